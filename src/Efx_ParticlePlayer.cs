/*
 * Restarts a set of particle systems each time the effect starts after its delay: Clear drops live
 * particles, then Play starts emitting again.
 */
using UnityEngine;
using SLua;

/// <summary>
/// 特效粒子播放
/// </summary>
public class Efx_ParticlePlayer : BaseEffect {

    public ParticleSystem[] m_particleArray;

    protected override void onEffectPlay()
    {
        if (m_particleArray != null)
        {
            for (int i = 0; i < m_particleArray.Length; i++)
            {
                m_particleArray[i].Clear();
                m_particleArray[i].Play();
            }
        }
    }

    protected override void onDestroy()
    {
        if (m_particleArray != null)
        {
            for (int i = 0; i < m_particleArray.Length; i++)
            {
                m_particleArray[i] = null;
            }
        }
    }

    protected override void onInit()
    {
        // Includes inactive children; Start runs this only when the array was left empty, and Init
        // can run it again.
        m_particleArray = gameObject.GetComponentsInChildren<ParticleSystem>(true);
    }

    // Use this for initialization
    void Start ()
    {
        if (m_particleArray == null || m_particleArray.Length == 0)
        {
            onInit();
        }
    }
}
