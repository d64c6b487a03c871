/*
 * When the effect starts after its delay, calls the Lua function named by m_strEventID with
 * m_strParamSet.
 */
using UnityEngine;
using SLua;

/// <summary>
/// 特效回调lua函数
/// </summary>
public class Efx_EventCall : BaseEffect
{
    public string m_strEventID = string.Empty;
    public string m_strParamSet = string.Empty;

    protected override void onEffectPlay()
    {
        CLuaManager.getInstance().callLuaFunc(m_strEventID, m_strParamSet);
    }
}
