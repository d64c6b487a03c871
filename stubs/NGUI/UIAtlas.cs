// Stand-in for NGUI's UIAtlas, UISpriteData and UIFont (NGUI not available here): an atlas is its
// material and its list of sprite rects; a bitmap font is a plain component (nothing is drawn).
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
    [SerializeField] private Material material;
    [SerializeField] private List<UISpriteData> mSprites = new List<UISpriteData>();

    public Material spriteMaterial
    {
        get { return material; }
        set { material = value; }
    }

    public List<UISpriteData> spriteList
    {
        get { return mSprites; }
        set { mSprites = value; }
    }

    /// <summary>The material's main texture.</summary>
    public Texture texture
    {
        get { return material != null ? material.mainTexture : null; }
    }
}

/// <summary>One sprite of an atlas: its name and pixel rect in the atlas texture (y from the top).</summary>
[System.Serializable]
public class UISpriteData
{
    public string name = "Sprite";
    public int x;
    public int y;
    public int width;
    public int height;
}

public class UIFont : MonoBehaviour
{
}
