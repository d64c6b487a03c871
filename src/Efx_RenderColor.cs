/*
 * Blends _Color on every shared material under this object from from to to along colorCure over
 * the base duration, recomputed each frame from DurationRate. Materials are gathered from all
 * child renderers, active or not. There is no stop override, so the last color stays after the
 * effect ends.
 */
using UnityEngine;
using System.Collections.Generic;
using SLua;

/// <summary>
/// 插值Color
/// </summary>
public class Efx_RenderColor : BaseEffect
{
    public Color from = Color.white;
    public Color to = Color.white;
    private float m_fCureFactor = 0f;
    public AnimationCurve colorCure = AnimationCurve.Linear(0f, 0f, 1f, 1f);
    private Color m_Color = Color.white;
    public List<Material> m_material = new List<Material>();
    public Renderer[] m_render;
    private int length = 0;
    private string colorStr = "_Color";

    protected override void onEffectPlay()
    {
        m_fCureFactor = 0f;
        m_Color = from;
    }

    protected override void onUpdate()
    {
        if (m_render != null)
        {
            // Lazy set-up for when Start found renderers already set and skipped onInit.
            if (length == 0)
            {
                onInit();
            }
            m_fCureFactor = colorCure.Evaluate(DurationRate);
            // Per-channel blend: white to red at factor 0.5 gives (1, 0.5, 0.5, 1).
            m_Color = (1 - m_fCureFactor) * from + m_fCureFactor * to;
            int i = 0;
            for (; i < length; i++)
            {
                if (m_material[i])
                {
                    m_material[i].SetColor(colorStr, m_Color);
                }
            }
        }
    }

    protected override void onInit()
    {
        m_render = gameObject.GetComponentsInChildren<Renderer>(true);
        int len = m_render.Length;
        m_material.Clear();
        for (int i = 0; i < len; i++)
        {
            // Shared materials are edited directly, so the color appears on every renderer that
            // uses the same material.
            for (int j = 0; j < m_render[i].sharedMaterials.Length; j++)
                m_material.Add(m_render[i].sharedMaterials[j]);
        }

        length = m_material.Count;
    }

    #region Unity
    // Use this for initialization
    void Start()
    {
        if (m_render == null || m_render.Length == 0)
        {
            onInit();
        }
    }
    #endregion
}
