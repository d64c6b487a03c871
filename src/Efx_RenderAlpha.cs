/*
 * Fades the alpha of _TintColor on every material of this object's renderers, including inactive
 * children, along alphaCure over the base duration. Each frame the curve value of DurationRate
 * blends from into to. RGB is kept, and materials without _TintColor are left alone. stop() sets
 * that alpha to 0.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using SLua;

public class Efx_RenderAlpha : BaseEffect {
    [Range(0,1)]
    public float from = 1f;
    [Range(0,1)]
    public float to = 1f;
    private float m_fCureFactor = 0f;
    public AnimationCurve alphaCure = AnimationCurve.Linear(0f, 0f, 1f, 1f);
    private float m_alpha;
    public List<Material> m_material = new List<Material>();
    public Renderer[] m_render;
    private int length = 0;
    private Color m_Color = new Color(1,1,1);
    private string colorStr = "_TintColor";

    protected override void onEffectPlay()
    {
        m_fCureFactor = 0f;
    }

    protected override void onUpdate()
    {
        if (m_render != null)
        {
            if (length == 0)
            {
                // Builds the material cache when Start skipped onInit because renderers were
                // already assigned.
                onInit();
            }
            // Example: from 1, to 0, linear curve and DurationRate 0.25 give alpha 0.75.
            m_fCureFactor = alphaCure.Evaluate(DurationRate);
            int i = 0;
            for (; i < length; i++)
            {
                if (m_material[i])
                {
                    m_alpha = from * (1 - m_fCureFactor) + to * m_fCureFactor;
                    if (m_material[i].HasProperty(colorStr))
                    {
                        m_Color = m_material[i].GetColor(colorStr);
                        // A curve value outside 0..1 can push the blend below 0, which is clamped;
                        // values above 1 are written as they are.
                        m_Color.a = m_alpha < 0 ? 0 : m_alpha;
                        m_material[i].SetColor(colorStr, m_Color);
                    }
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
            // sharedMaterials are the material assets themselves, so every other renderer using
            // them shows the same alpha change.
            for (int j = 0; j < m_render[i].sharedMaterials.Length; j++)
                m_material.Add(m_render[i].sharedMaterials[j]);
        }

        length = m_material.Count;
    }

    public override void stop()
    {
        for (int i = 0; i < length; i++)
        {
            if (m_material[i] != null && m_material[i].HasProperty(colorStr))
            {
                m_Color = m_material[i].GetColor(colorStr);
                m_Color.a = 0;
                m_material[i].SetColor(colorStr, m_Color);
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
