/*
 * Slides mainTextureOffset on every shared material under this object from from to to, following
 * uvCure over the base duration. onEffectPlay and stop both reset the offset to from. stop also
 * writes it back, so a stopped effect shows its starting frame. FXController raises the render
 * queue by one for skinned renderers that carry this component.
 */
using UnityEngine;
using System.Collections.Generic;
using SLua;

/// <summary>
/// UVOffset插值
/// </summary>
public class Efx_RenderUVOffset : BaseEffect
{
    public Vector2 from;
    public Vector2 to;
    private float m_fCureFactor = 0f;
    public AnimationCurve uvCure = AnimationCurve.Linear(0f, 0f, 1f, 1f);
    public Vector2 m_offset = Vector2.zero;
    public List<Material> m_material = new List<Material>();
    public Renderer[] m_render;
    private int length = 0;

    protected override void onEffectPlay()
    {
        m_fCureFactor = 0f;
        m_offset = from;
    }

    protected override void onUpdate()
    {
        if (m_render != null)
        {
            if (length == 0)
            {
                onInit();
            }
            m_fCureFactor = uvCure.Evaluate(DurationRate);
            // Example: from (0,0), to (1,0) and curve value 0.3 give (0.3, 0).
            m_offset.x = (1 - m_fCureFactor) * from.x + m_fCureFactor * to.x;
            m_offset.y = (1 - m_fCureFactor) * from.y + m_fCureFactor * to.y;
            int i = 0;
            for (; i < length; i++)
            {
                if (m_material[i])
                {
                    m_material[i].mainTextureOffset = m_offset;
                }
            }
        }
    }

    protected override void onInit()
    {
        // Includes inactive children; the list is rebuilt from scratch on each call.
        m_render = gameObject.GetComponentsInChildren<Renderer>(true);
        int len = m_render.Length;
        m_material.Clear();
        for (int i = 0; i < len; i++)
        {
            for (int j = 0; j < m_render[i].sharedMaterials.Length; j++)
                m_material.Add(m_render[i].sharedMaterials[j]);
        }

        length = m_material.Count;
    }

    public override void stop()
    {
        m_offset = from;
        for (int i = 0; i < length; i++)
        {
            if (m_material[i])
            {
                m_material[i].mainTextureOffset = m_offset;
            }
        }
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
