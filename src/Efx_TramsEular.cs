/*
 * Rotates this transform from from to to, in world or local Euler angles, along eularCure over the
 * base duration; onEffectPlay snaps the rotation to from.
 */
using UnityEngine;
using SLua;

/// <summary>
/// 插值欧拉角
/// </summary>
public class Efx_TramsEular : BaseEffect
{
    public Vector3 from = Vector3.zero;
    public Vector3 to = Vector3.zero;
    private float m_fCureFactor = 0f;
    public bool spaceWorld = true;
    public AnimationCurve eularCure = AnimationCurve.Linear(0f, 0f, 1f, 1f);

    private Vector3 m_tEular = Vector3.zero;

    // Use this for initialization
    void Start()
    {
        m_transform = gameObject.transform;
    }

    protected override void onEffectPlay()
    {
        m_fCureFactor = 0f;
        m_tEular = from;

        if (spaceWorld)
        {
            m_transform.eulerAngles = m_tEular;
        }
        else
        {
            m_transform.localEulerAngles = m_tEular;
        }
    }

    protected override void onUpdate()
    {
        m_fCureFactor = eularCure.Evaluate(DurationRate);
        // Angles blend per component, not as rotations: (0,0,0) to (0,90,0) at factor 0.5 gives
        // (0,45,0), and 350 to 10 turns the long way.
        m_tEular = m_fCureFactor * to + (1 - m_fCureFactor) * from;
        if (spaceWorld)
        {
            m_transform.eulerAngles = m_tEular;
        }
        else
        {
            m_transform.localEulerAngles = m_tEular;
        }
    }
}
