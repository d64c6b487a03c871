/*
 * Drives localScale from `from` to `to` along scaleCurve while the effect runs, and each play
 * restarts at `from`.
 */
using UnityEngine;

public class Efx_TramsScale : BaseEffect
{
    //当前变化率
    private float m_fCureFactor;

    public Vector3 from = Vector3.zero;         // 初始缩放状态
    public Vector3 to = Vector3.zero;           // 到达缩放状态
    public AnimationCurve scaleCure = AnimationCurve.Linear(0f, 0f, 1f, 1f);

    //临时变量
    private Vector3 m_tScale = Vector3.zero;

    private void Start()
    {
        m_transform = gameObject.transform;
    }

    protected override void onEffectPlay()//开始播放
    {
        m_fCureFactor = 0f;
        m_tScale = from;
        m_transform.localScale = m_tScale;
    }

    protected override void onUpdate()//更新
    {
        m_fCureFactor = scaleCure.Evaluate(DurationRate);
        // A curve value of 0 gives `from` and 1 gives `to`. Curve values outside 0 to 1 overshoot.
        m_tScale = m_fCureFactor * to + (1f - m_fCureFactor) * from;

        m_transform.localScale = m_tScale;
    }
}
