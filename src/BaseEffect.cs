/*
 * Base timing for effect components. play() arms an effect. Update then waits delay seconds, calls
 * onEffectPlay, and counts duration, calling onUpdate each frame until duration has passed. At the
 * end a Once effect calls onEffectEnd and, with DisableOnFinish, calls stop() and deactivates its
 * object. A Loop effect calls play() again, which rewinds both timers so the delay and
 * onEffectPlay repeat. Subclasses hook in through the protected virtual methods, and FXController
 * calls play and stop from outside.
 */
using UnityEngine;
using SLua;

/// <summary>
/// 特效基类
/// </summary>
public class BaseEffect : MonoBehaviour, IEffect
{
    public enum ModeType
    {
        Once = 0,   // 自身播放一次
        Loop,       // 自身循环播放
    }

    public ModeType modeType = ModeType.Once;
    public string NameEffect = "effect";
    public string layer = "Effect";
    public float delay = 0f;
    public float duration = 2f;

    public bool DisableOnFinish = true;

    protected float m_fDelayBuf = 0f;
    protected float m_fDurationBuf = 0f;
    protected bool m_bIsPlay = false;
    protected bool m_bIsStart = false;

    public bool IsPlay
    {
        get { return m_bIsPlay; }
        set { m_bIsPlay = value; }
    }

    /// <summary>
    /// Fraction of duration elapsed, clamped to 0..1: with duration 2 and 0.5 s counted it is 0.25.
    /// Subclasses feed it into their curves.
    /// </summary>
    public float DurationRate { get { return Mathf.Clamp01(m_fDurationBuf / duration); } }

    protected Transform m_transform;
    #region Call Back
    public virtual void play()
    {
        if (m_transform == null)
        {
            m_transform = transform;
        }
        if (!m_transform.gameObject.activeSelf)
        {
            m_transform.gameObject.SetActive(true);
        }
        // Rewrites the layer only when the object's layer differs from the one named by layer,
        // which FXController may change before play.
        if (m_transform.gameObject.layer != LayerMask.NameToLayer(layer))
        {
            Util.ChangeLayer(m_transform.gameObject, layer);
        }
        m_bIsPlay = true;
        // Clearing m_bIsStart sends Update back to the delay phase, so onEffectPlay fires again
        // after delay.
        m_bIsStart = false;
        m_fDelayBuf = 0f;
        m_fDurationBuf = 0f;
    }
    public virtual void stop()
    {
        
    }

    protected virtual void onEffectPlay()
    {

    }
    protected virtual void onEffectEnd()
    {

    }
    protected virtual void onUpdate()//每帧更新特效表现
    {

    }
    protected virtual void onDestroy()
    {

    }
    protected virtual void onInit()
    {

    }
    #endregion

    public void Init()
    {
        onInit();
    }

    // Update is called once per frame
    void Update()
    {
        // The delay phase does not check m_bIsPlay, so onEffectPlay fires even if play was never
        // called; onUpdate runs only once m_bIsPlay is set.
        if (m_bIsStart)
        {
            if (m_bIsPlay)
            {
                m_fDurationBuf += Time.deltaTime;
                // The frame that passes duration calls no onUpdate, so subclasses may last see
                // DurationRate a little under 1.
                if (m_fDurationBuf > duration)
                {
                    switch (modeType)
                    {
                        case ModeType.Once:
                            m_bIsPlay = false;
                            onEffectEnd();
                            if (DisableOnFinish)
                            {
                                stop();
                                gameObject.SetActive(false);
                            }
                            break;
                        case ModeType.Loop:
                            play();
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    onUpdate();
                }
            }
        }
        else
        {
            //延时播放
            m_fDelayBuf += Time.deltaTime;
            if (m_fDelayBuf > delay)
            {
                onEffectPlay();
                m_bIsStart = true;
            }
        }
    }

    void OnDestroy()
    {
        onDestroy();
    }
}
