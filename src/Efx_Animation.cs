/*
 * Restarts an Animation each time the effect starts after its delay. Start takes the Animation
 * from this object, or else the first in its children; with none, nothing plays.
 */
using UnityEngine;
using SLua;

/// <summary>
/// 控制Animation播放
/// </summary>
public class Efx_Animation : BaseEffect
{
    private Animation m_animation;

    protected override void onEffectPlay()
    {
        if (m_animation != null)
        {
            // Stop before Play rewinds a clip that is still running.
            m_animation.Stop();
            m_animation.Play();
        }
    }

    #region Unity
    // Use this for initialization
    void Start()
    {
        if (m_animation == null)
        {
            if ((m_animation = gameObject.GetComponent<Animation>()) == null)
            {
                m_animation = gameObject.GetComponentInChildren<Animation>();
            }
        }
    }

    #endregion
}
