/*
 * Plays the named sound through CSoundsManager when the effect starts and stops it when the effect
 * ends. An empty name plays nothing.
 */
using UnityEngine;

public class Efx_SoundPlayer : BaseEffect
{
    public string strName = string.Empty;

    protected override void onEffectPlay()//开始播放
    {
        if (strName != null && strName != string.Empty)
        {
            CSoundsManager.getInstance().playSound(strName);
        }
    }

    protected override void onEffectEnd()//结束播放
    {
        if (strName != null && strName != string.Empty)
        {
            CSoundsManager.getInstance().stopSound(strName);
        }
    }

    public override void stop()//停止
    {
        m_bIsStart = true;
        m_bIsPlay = false;
    }
}
