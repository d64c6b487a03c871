/*
 * Fires a named Lua callback at most once until it is reset. CallEvent passes the uid and the
 * parameter set to the function named by m_strEventID, and then latches until reset is called.
 */
using System;
using UnityEngine;

[System.Serializable]
public class CClipEvent
{
    [HideInInspector]
    public string m_strName = "event";

    [global::SLua.CustomLuaClass()]
    public class ClipSata
    {
        public uint uid;
        public string[] ParamSe;
    }
    // event id name for guidance
    public string m_strEventID;
    public float m_fRateTrigger;
    public string[] m_strParamSet;
    private bool m_bIsTriggered;

    public CClipEvent(string strName, string strEventID, float fTriggerRatio)
	{
        m_strName = strName;
        m_strEventID = strEventID;
        m_fRateTrigger = fTriggerRatio;
        // Negative trigger ratios are clamped to 0, and no upper bound is applied.
        if (m_fRateTrigger < 0f)
            m_fRateTrigger = 0f;

	}

    
    public bool IsTriggered
    {
        get
        {
            return m_bIsTriggered;
        }
    }

    [SLua.DoNotToLua]
    public void CallEvent(uint pUid)
    {
        if (!m_bIsTriggered)
        {
            ClipSata data = new ClipSata();
            data.uid = pUid;
            // The array itself is shared, not copied, so Lua sees later changes to m_strParamSet.
            data.ParamSe = m_strParamSet;
            CLuaManager.getInstance().callLuaFunc(m_strEventID, data);
            m_bIsTriggered = true;
        }
    }

    [SLua.DoNotToLua]
    public void reset()
    {
        m_bIsTriggered = false;
    }
}
