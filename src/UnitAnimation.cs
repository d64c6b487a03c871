/*
 * Tracks the play time of one named animation clip for a unit and fires clip events as the clip
 * passes their trigger points. update advances time each frame and turns elapsed time into a play
 * ratio from 0 to 1. At the end of the clip it repeats the clip a counted number of times, loops
 * it without end, or marks it over. Clip events live in m_lstClipEvent; they are looked up and
 * removed by name, and duplicates are detected by event ID plus parameter set when added.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SLua;

[Serializable]
[CustomLuaClass]
public class UnitAnimation
{
    #region ׼׼׼׼׼׼
    [HideInInspector]
    [SerializeField]
    private string m_strNames;

    [HideInInspector]
    public float m_fLength;

    [HideInInspector]
    public float m_fTimePlay;

    public WrapMode wrapMode;

    /// <summary>
    /// Set through CrossMode; true means the clip cross-fades rather than switching directly.
    /// </summary>
    public bool isCrossMode;

    /// <summary>
    /// Number of plays before the clip is over; 0 leaves it to wrapMode. It is copied into the
    /// m_loopTime counter only by setLoopTime, addClipEvent or a finished count, so set it first,
    /// then call setLoopTime.
    /// </summary>
    public int loopTime;

    public uint m_uid;

    bool m_bIsOver = false;

    private string CM_DIRECT = "DIRECT";
    [HideInInspector]
    public string crossMode = "DIRECT";
    private string CM_CROSSFABE = "CROSSFABE";

    public float m_FadeFactor = 0.1f;



    public List<CClipEvent> m_lstClipEvent = new List<CClipEvent>();

    /// <summary>
    /// Counter for the remaining plays; update decrements it.
    /// </summary>
    private float m_loopTime = 0;
    #endregion

    #region ł婷
    public UnitAnimation(string strName, float fClipLength,uint pUid)
    {
        m_strNames = strName;
        m_fLength = fClipLength;
        m_uid = pUid;
        // At this point loopTime still holds its default 0, so the counter starts at 0.
        m_loopTime = loopTime;
    }
    #endregion
    #region ׃悘内䱶
    public string name
    {
        get
        {
            return m_strNames;
        }

        set
        {
            m_strNames = value;
        }
    }

    public float animationRatio
    {
        get
        {
            return m_fPlayRate;
        }
    }

    public bool IsPlaying
    {
        get
        {
            return !m_bIsOver;
        }
    }
    public bool IsOver
    {
        get
        {
            return m_bIsOver;
        }
    }

    private float m_fPlayRate
    {
        get
        {
            // Clamped at 1 once past the clip length; e.g. 0.5 s into a 2 s clip gives 0.25.
            if (m_fTimePlay > m_fLength)
            {
                return 1f;
            }

            return m_fTimePlay / m_fLength;
        }
    }

    public string CrossMode
    {
        get
        {
            return isCrossMode ? CM_CROSSFABE : CM_DIRECT;
        }

        set
        {
            // Any string other than "CROSSFABE" means direct mode, and a clip named "idle" always
            // cross-fades, whatever value is assigned.
            isCrossMode = value == CM_CROSSFABE ? true : false;
            if (m_strNames == "idle")
            {
                isCrossMode = true;
            }
        }
    }
    #endregion


    public void setClipLength(float fLen)
    {
        m_fLength = fLen;

    }

    public void setLoopTime()
    {
        m_loopTime = loopTime;
    }

    #region ׊冁牷
    public CClipEvent getClipEvent(string strName)
    {
        if (m_lstClipEvent == null)
        {
            return null;
        }
        for (int i = 0; i < m_lstClipEvent.Count; i++)
        {
            // Returns the first event with the given name.
            if (m_lstClipEvent[i].m_strName == strName)
            {
                return m_lstClipEvent[i];
            }
        }

        return null;
    }
    public void ClearClipEvent()
    {
        if (m_lstClipEvent != null)
        {
            m_lstClipEvent.Clear();
        }
    }
    public void addClipEvent(string strName, string strEventID, float fTriggerRatio, string strEfxset = "")
    {
        if (m_lstClipEvent == null)
        {
            m_lstClipEvent = new List<CClipEvent>();
        }
        CClipEvent cClip = new CClipEvent(strName, strEventID, fTriggerRatio);

        bool isRepeated = false;

        bool isRepeatedPs = false;

        // The parameter string is split on ';' with empty pieces dropped, so "a;;b" gives
        // ["a","b"].
        if (strEfxset != null && strEfxset != string.Empty)
        {
            string[] ps = strEfxset.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (ps != null)
            {
                cClip.m_strParamSet = ps;
            }
        }

        for (int i = 0; i < m_lstClipEvent.Count; i++)
        {
            isRepeatedPs = false;
            // Two events count as duplicates only if both have parameter sets of equal length with
            // identical entries in order. An event without parameters never counts as a duplicate
            // and is always appended.
            if (m_lstClipEvent[i].m_strParamSet != null && cClip.m_strParamSet != null && m_lstClipEvent[i].m_strParamSet.Length == cClip.m_strParamSet.Length)
            {
                isRepeatedPs = true;
                for (int k = 0; k < m_lstClipEvent[i].m_strParamSet.Length; k++)
                {
                    if (m_lstClipEvent[i].m_strParamSet[k] != cClip.m_strParamSet[k])
                    {
                        isRepeatedPs = false;
                        break;
                    }
                }
            }
            if (m_lstClipEvent[i].m_strEventID == strEventID && isRepeatedPs)
            {
                isRepeated = true;
                // Replacing in place keeps the list position, so the order of events stays the
                // same.
                m_lstClipEvent[i] = cClip;
                break;
            }
        }
        if (!isRepeated)
        {
            m_lstClipEvent.Add(cClip);
        }

        // Adding an event also reloads the play counter from loopTime.
        m_loopTime = loopTime;
    }

    public void removeClipEvent(string strName)
    {
        if (m_lstClipEvent == null)
        {
            return;
        }
        for (int i = 0; i < m_lstClipEvent.Count; i++)
        {
            if (m_lstClipEvent[i].m_strName == strName)
            {
                m_lstClipEvent.RemoveAt(i);
                // Steps back after a removal, so the element that moved into slot i is also
                // checked.
                i--;
            }
        }
    }

    public void clearClipEvent()
    {
        if (m_lstClipEvent == null)
        {
            return;
        }
        m_lstClipEvent.Clear();
    }
    #endregion

    public void update()
    {
        // The ratio is tested before time advances, so the frame that crosses the end still fires
        // events, and the next frame takes the end branch.
        if (m_fPlayRate < 1f)
        {
            m_fTimePlay += Time.deltaTime;
            for (int i = 0; i < m_lstClipEvent.Count; i++)
            {
                // Events fire on every frame after their trigger ratio of the clip is reached;
                // CClipEvent.reset is how they are re-armed.
                if (m_fPlayRate >= m_lstClipEvent[i].m_fRateTrigger)
                {
                    m_lstClipEvent[i].CallEvent(m_uid);
                }
            }
        }
        else
        {
            {
                // Each finished play decrements the counter and restarts at time zero. With
                // loopTime 3, the clip is over after its third finish and the counter is reloaded
                // to 3. This branch only zeroes the time; it does not call reset.
                if (loopTime > 0)
                {
                    m_loopTime--;
                    m_fTimePlay = 0f;
                    if (m_loopTime <= 0f)
                    {
                        m_bIsOver = true;
                        m_loopTime = loopTime;
                    }
                }
                else if (wrapMode == WrapMode.Loop)
                {
                    // Endless looping restarts through reset, which also clears the over flag and
                    // re-arms every clip event.
                    m_fTimePlay = 0f;
                    reset();
                }
                else
                {
                    // IsPlaying stays false until reset is called.
                    m_bIsOver = true;
                    m_loopTime = loopTime;
                }
            }
        }
    }

    public void reset()
    {
        m_bIsOver = false;
        m_fTimePlay = 0f;
        for (int i = 0; i < m_lstClipEvent.Count; i++)
        {
            m_lstClipEvent[i].reset();
        }
    }
}
