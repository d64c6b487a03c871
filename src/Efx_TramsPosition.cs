/*
 * Moves the object from `from` to `to` along positionCurve over the effect's duration, in world
 * space or local space as spaceWorld selects. Enabling the object starts playback, and disabling
 * it resets the position to `from`.
 */
using UnityEngine;

public class Efx_TramsPosition : BaseEffect
{
    //当前变化率
    private float m_fCureFactor;

    public Vector3 from = Vector3.zero;         // 初始位置状态
    public Vector3 to = Vector3.zero;           // 到达位置状态
    public bool spaceWorld = true;
    public AnimationCurve positionCure = AnimationCurve.Linear(0f, 0f, 1f, 1f);

    //临时变量
    private Vector3 m_tPosition = Vector3.zero;

    private void Start()
    {
        m_transform = gameObject.transform;
    }

    /// <summary>
    /// Skipped before Start has cached the transform.
    /// </summary>
    private void OnDisable()
    {
        if (m_transform == null)
        {
            return;
        }
        m_fCureFactor = 0f;
        m_tPosition = from;

        if (spaceWorld)
        {
            m_transform.position = m_tPosition;
        }
        else
        {
            m_transform.localPosition = m_tPosition;
        }
    }

    private void OnEnable()
    {
        play();
    }

    protected override void onEffectPlay()//开始播放
    {
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
    }

    protected override void onUpdate()//更新
    {
        m_fCureFactor = positionCure.Evaluate(DurationRate);
        // A curve value of 0.25 gives 75% of `from` plus 25% of `to`.
        m_tPosition = m_fCureFactor * to + (1f - m_fCureFactor) * from;

        if (spaceWorld)
        {
            m_transform.position = m_tPosition;
        }
        else
        {
            m_transform.localPosition = m_tPosition;
        }
    }
}
