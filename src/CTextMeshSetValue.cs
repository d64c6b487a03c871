/*
 * Keeps a group of TextMesh components showing the same text with one shared font. Awake fills the
 * list from the children when none is set and, in play mode, applies the font from the pool or
 * from Resources. ClearReference strips fonts and materials from all children so GetFont can put
 * them back.
 */
using UnityEngine;
using CLoader;
using SLua;
using System.Collections.Generic;

[CustomLuaClassAttribute]
[ExecuteInEditMode]
[RequireComponent(typeof(TextMesh))]
public class CTextMeshSetValue : MonoBehaviour {
    public List<TextMesh> tms;

    public bool resetShadow = false;
    public Vector2 shadowOffset = new Vector2(0f, 0f);

    /// <summary>
    /// Resource name under font/; an empty name makes GetFont do nothing.
    /// </summary>
    private string m_strFontName = "ui_font_system";

    void Awake()
    {
        if (UtilArray.IsNullOrEmpty(tms))
        {
            // A null or empty list (no meshes set in the inspector) is filled from the children,
            // including inactive ones.
            tms = new List<TextMesh>(GetComponentsInChildren<TextMesh>(true));
        }

        if (Application.isPlaying)
        {
            GetFont();
        }
    }

    public string text
    {
        get
        {
            return GetText();
        }

        set
        {
            SetText(value);
        }
    }

    /// <summary>
    /// The first mesh is the reference one: text is read from it and the colour setters change only
    /// it.
    /// </summary>
    public string GetText()
    {
        return tms[0].text;
    }

    public void SetText(string text)
    {
        // Text containing both < and > goes unchanged only to the first mesh; the others get
        // Util.Ckeditor's result for it.
        if (text.Contains("<") && text.Contains(">"))
        {
            tms[0].text = text;
            string noTag = Util.Ckeditor(text);
            for (int i = 1; i < tms.Count; ++i)
            {
                tms[i].text = noTag;
            }
        }
        else
        {
            for (int i = 0; i < tms.Count; ++i)
            {
                tms[i].text = text;
            }
        }
    }

    public void GetFont()
    {
        if (m_strFontName != string.Empty)
        {
            Font font = CPoolManager.GetInstance().GetDontDestroyObj(m_strFontName) as Font;
            // On a pool miss the font is loaded from Resources and cached, so later instances take
            // it from the pool.
            if (font == null)
            {
                font = (Font)Resources.Load("font/" + m_strFontName);
                CPoolManager.GetInstance().CacheDontDestroyObj(m_strFontName, font);
            }

            for (int i = 0; i < tms.Count; ++i)
            {
                tms[i].font = font;
            }

            // Every child MeshRenderer, inactive ones included, gets the font material, not just
            // those in tms.
            MeshRenderer[] mrs = GetComponentsInChildren<MeshRenderer>(true);
            foreach (MeshRenderer mr in mrs)
            {
                mr.sharedMaterial = font.material;
            }
        }
    }

    public void SetColorHex(string hex)
    {
        tms[0].color = Util.HexToColor(hex);
    }

    public void SetColor(Color color)
    {
        tms[0].color = color;
    }

    public void SaveFont()
    {
        if (UtilArray.IsNullOrEmpty(tms))
        {
            tms = new List<TextMesh>(GetComponentsInChildren<TextMesh>(true));
        }
    }

    public void ClearReference()
    {
        tms = new List<TextMesh>(GetComponentsInChildren<TextMesh>(true));

        for (int i = 0; i < tms.Count; i++)
        {
            tms[i].font = null;
        }

        MeshRenderer[] mrs = GetComponentsInChildren<MeshRenderer>(true);
        foreach (MeshRenderer mr in mrs)
        {
            mr.sharedMaterial = null;
        }
    }
}
