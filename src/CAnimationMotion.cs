/*
 * Wraps a Unity Animation component for one character identified by uid. It builds UnitAnimation
 * entries from the component's clips, indexes them by full clip name and by the text after the
 * last underscore, and plays, pauses, resumes or stops a single current clip. onAwake must run
 * before play, because play looks only in the two dictionaries onAwake fills. Each onUpdate
 * advances the current UnitAnimation unless paused and, once it reports IsOver, invokes the
 * completion callback a single time.
 */
using System;
using System.Collections.Generic;
using SLua;
using UnityEngine;

[System.Serializable]
[CustomLuaClass]
public class CAnimationMotion : IBehaviour
{
	/// <summary>
	/// Given to each UnitAnimation that bulid creates and passed to the completion callback; setUid
	/// copies a later change into the existing entries.
	/// </summary>
	public uint uid;
	[DoNotToLuaAttribute]
    public List<UnitAnimation> lstAniamtion = new List<UnitAnimation>();
    /// <summary>
    /// Clip name to entry, filled by onAwake only with entries whose name has a state on the
    /// component.
    /// </summary>
    private Dictionary<string, UnitAnimation> m_dicAnimation = new Dictionary<string, UnitAnimation>();
    /// <summary>
    /// Text after the last underscore to entry: "role_run" has its last underscore at index 4 and
    /// is stored under "run".
    /// </summary>
    private Dictionary<string, UnitAnimation> m_dicTagAnimation = new Dictionary<string, UnitAnimation>();
    private List<UnitAnimation> m_playList = new List<UnitAnimation>();
    private bool m_bIsPlaying;
    private bool m_bIsPause;

    [DoNotToLuaAttribute]
    public bool isDie;

	[DoNotToLuaAttribute]
    public bool IsPlaying
    {
        get { return m_bIsPlaying; }
    }

    private Animation m_Animation;
	[DoNotToLuaAttribute]
    public Animation animation
    {
        get { return m_Animation; }
        set { m_Animation = value; }
    }

    //动作序列
    public int lstAniamtionCount
    {
        get
        {
            return lstAniamtion.Count;
        }
    }

    private UnitAnimation m_curAnimation;

    public UnitAnimation CurrentAnimation
    {
        get { return m_curAnimation; }
    }

    private EVENT_ELEMENT m_callBack;

	[DoNotToLuaAttribute]
    public void bulid()
    {
        lstAniamtion.Clear();
        if (m_Animation == null)
        {
            return;
        }
        // Each AnimationState on the component becomes one entry carrying its clip name and clip
        // length.
        foreach (AnimationState obj in m_Animation)
        {
            lstAniamtion.Add(new UnitAnimation(obj.clip.name, obj.clip.length, this.uid));
        }
    }

	[DoNotToLuaAttribute]
    public void onAwake()
    {
        m_dicAnimation.Clear();
        m_dicTagAnimation.Clear();
        // A serialized list that already has entries is kept as it is; bulid runs only when the
        // list is null or empty.
        if (UtilArray.IsNullOrEmpty(lstAniamtion))
        {
            bulid();
        }

		// An exception, such as Dictionary.Add throwing on a duplicate clip name, is logged and
		// ends indexing of the entries after it.
		try
		{
			for (int i = 0; i < lstAniamtion.Count; i++)
			{
                // Entries without a matching state stay out of both dictionaries, though
                // getAnimation can still find them by its list scan.
                if (m_Animation[lstAniamtion[i].name] == null)
				{
					continue;
				}
                m_Animation[lstAniamtion[i].name].wrapMode = lstAniamtion[i].wrapMode;
				m_dicAnimation.Add(lstAniamtion[i].name, lstAniamtion[i]);
				string nameTag = lstAniamtion[i].name;
				int lastIndex = nameTag.LastIndexOf('_');
                //动作无后缀的时候lastIndex == -1
                if (lastIndex < 0)
                {
                    lastIndex = 0;
                }
				nameTag = nameTag.Substring(lastIndex + 1);
				// Of two clips with the same suffix, the first keeps the tag.
				if (!m_dicTagAnimation.ContainsKey(nameTag))
				{
					m_dicTagAnimation.Add(nameTag, lstAniamtion[i]);
				}
			}
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError(e);
		}
    }
	[DoNotToLuaAttribute]
    public void onUpdate()
    {
        //播放
        updateAnimation();
    }
    
    private void updateAnimation()
    {
        if (m_bIsPlaying)
        {
            // The callback is cleared before it is invoked, so it fires once per play even though
            // IsOver stays true and m_bIsPlaying stays set on later frames.
            if (m_curAnimation.IsOver)
            {
                if (m_callBack != null)
                {
                    EVENT_ELEMENT call = m_callBack;
                    m_callBack = null;
                    call(uid);
                }
                return;
            }

            //如果没有暂停
            if(m_bIsPause == false) 
                m_curAnimation.update();
        }
    }

	[DoNotToLuaAttribute]
    public void setInvalid()
    {
        m_bIsPlaying = false;
    }

	[DoNotToLuaAttribute]
    public void setUid()
    {
        for (int i = 0; i < lstAniamtion.Count; i++)
        {
            lstAniamtion[i].m_uid = uid;
        }
    }

	public UnitAnimation getAnimation(string strName)
    {
        if (m_dicAnimation.ContainsKey(strName))
        {
            return m_dicAnimation[strName];
        }
        
        if (m_dicTagAnimation.ContainsKey(strName))
        {
            return m_dicTagAnimation[strName];
        }

        for (int i = 0; i < lstAniamtion.Count; ++i)
        {
            if (lstAniamtion[i].name == strName)
            {
                return lstAniamtion[i];
            }
        }
        return null;
    }

    public UnitAnimation getAnimationByIndex(int index)
    {
        if (lstAniamtionCount > index)
        {
            return lstAniamtion[index];
        }
        return null;
    }

    public UnitAnimation[] getAnimationAll()
    {
        return lstAniamtion.ToArray();
    }
	[DoNotToLuaAttribute]
    public void playQueueParse(string strParse)
    {
        // Splits on ';' and drops empty pieces, so "a;;b;" queues a and b.
        string[] lstAnima = strParse.Split(new char[1] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        playQueue(lstAnima);
    }

	[DoNotToLuaAttribute]
    public void playQueue(params string[] lstAnima)
    {
        if (lstAnima == null)
        {
            return;
        }

        m_playList.Clear();

        for (int i = 0; i < lstAnima.Length; i++)
        {
            // Names resolve as in getAnimation, full name first, then tag, then list scan; unknown
            // names are dropped without notice.
            UnitAnimation anima = getAnimation(lstAnima[i]);
            if (anima != null)
            {
                m_playList.Add(anima);
            }
        }
    }

    public void play(string strName, EVENT_ELEMENT eCall = null)
    {
        // Only the two dictionaries are consulted, so for an unknown name the method returns
        // before touching the current clip, queue or callback.
        if (m_dicAnimation.ContainsKey(strName))
        {
            m_bIsPause = false;
            //停止之前的动作
            if (m_curAnimation != null && m_curAnimation.IsOver == false)
                    m_curAnimation.reset();
            m_curAnimation = m_dicAnimation[strName];
        }
        else if (m_dicTagAnimation.ContainsKey(strName))
        {
            m_bIsPause = false;
            //停止之前的动作
            if (m_curAnimation != null && m_curAnimation.IsOver == false)
                m_curAnimation.reset();
            m_curAnimation = m_dicTagAnimation[strName];
        }
        else
        {
            return;
        }

        // Starting a clip clears any queued list and replaces an earlier callback without invoking
        // it.
        m_playList.Clear();
        m_curAnimation.reset();
        m_callBack = eCall;
        playAniamtionClip();
    }

	[DoNotToLuaAttribute]
    public void continueAnimation()
    {
        if (m_curAnimation != null && m_curAnimation.IsOver == false && m_bIsPause == true)
        {
            m_bIsPause = false;
            // Re-enabling the state lets Unity advance it again, and clearing m_bIsPause lets
            // updateAnimation advance the entry again.
            m_Animation[m_curAnimation.name].enabled = true;
        }
    }

	[DoNotToLuaAttribute]
    public void pauseAnimation()
    {
        if (m_curAnimation != null && m_curAnimation.IsOver == false)
        {
            m_bIsPause = true;
            // A disabled state keeps its time, so the clip resumes where it paused.
            m_Animation[m_curAnimation.name].enabled = false;
        }
    }

	[DoNotToLuaAttribute]
    public void stopAnimation()
    {
        if (m_curAnimation != null)
        {
            m_curAnimation.reset();
        }
        m_bIsPlaying = false;
    }

    protected void playAniamtionClip()
    {
        if (m_Animation == null)
        {
            return;
        }

        // The component's wrap mode is set back to the entry's if it differs, since it can change
        // after onAwake.
        if (m_Animation[m_curAnimation.name].wrapMode != m_curAnimation.wrapMode)
        {
            m_Animation[m_curAnimation.name].wrapMode = m_curAnimation.wrapMode;
        }

        // A non-looping clip restarts from time zero; a looping clip keeps its current time.
        if (m_curAnimation.wrapMode != WrapMode.Loop)
        {
            m_Animation[m_curAnimation.name].time = 0.0f;
        }

        m_bIsPlaying = true;
        m_curAnimation.setLoopTime();
        // Entries with isCrossMode blend in over m_FadeFactor through CrossFade; the rest switch
        // at once through Play.
        if (m_curAnimation.isCrossMode)
        {
            m_Animation.CrossFade(m_curAnimation.name, m_curAnimation.m_FadeFactor);
        }
        else
        {
            m_Animation.Play(m_curAnimation.name);
        }
    }

	[DoNotToLuaAttribute]
    public void reset()
    {
        if (m_dicAnimation == null)
        {
            return;
        }
        m_bIsPlaying = false;
        if (m_curAnimation != null)
        {
            m_curAnimation.reset();
        }
    }

	[DoNotToLuaAttribute]
    public void dispose()
    {
        // After this, onAwake sees an empty list and runs bulid again, and play finds nothing
        // until it has.
        m_dicAnimation.Clear();
        m_dicTagAnimation.Clear();
        lstAniamtion.Clear();
    }
}
