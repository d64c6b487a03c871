// Stand-in for NGUI's UIRect, UIWidget, UIBasicSprite, UISprite and UITexture (NGUI not available
// here): widget state (colour, depth, size) and visibility against the panel's clip region; nothing is drawn.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    private Transform mTrans;

    public Transform cachedTransform
    {
        get
        {
            if (mTrans == null)
            {
                mTrans = transform;
            }
            return mTrans;
        }
    }

    public abstract float alpha { get; set; }
}

/// <summary>
/// A rectangle of mWidth x mHeight centred on its transform (NGUI's default centre pivot).
/// </summary>
public class UIWidget : UIRect
{
    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;
    [SerializeField] protected int mDepth;

    public Color color
    {
        get { return mColor; }
        set
        {
            if (mColor != value)
            {
                Color previous = mColor;
                mColor = value;
                OnColorChanged(previous);
            }
        }
    }

    public override float alpha
    {
        get { return mColor.a; }
        set
        {
            Color c = mColor;
            c.a = value;
            color = c;
        }
    }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }

    /// <summary>
    /// Active, enabled, not transparent, and (under a clipping panel) overlapping its clip region.
    /// </summary>
    public bool isVisible
    {
        get
        {
            if (!isActiveAndEnabled || mColor.a <= 0.001f)
            {
                return false;
            }
            UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
            return panel == null || panel.IsVisible(this);
        }
    }

    internal virtual void OnColorChanged(Color previous)
    {
    }

    /// <summary>The four corners in world space: bottom-left, top-left, top-right, bottom-right.</summary>
    internal Vector3[] worldCorners
    {
        get
        {
            float x = mWidth * 0.5f, y = mHeight * 0.5f;
            Transform t = cachedTransform;
            return new Vector3[]
            {
                t.TransformPoint(new Vector3(-x, -y, 0f)),
                t.TransformPoint(new Vector3(-x, y, 0f)),
                t.TransformPoint(new Vector3(x, y, 0f)),
                t.TransformPoint(new Vector3(x, -y, 0f)),
            };
        }
    }

    internal int width
    {
        get { return mWidth; }
    }

    internal int height
    {
        get { return mHeight; }
    }
}

public abstract class UIBasicSprite : UIWidget
{
}

public class UISprite : UIBasicSprite
{
    // The project's own members: the grey state's colour and switch, and resize/pixel-perfect
    // requests for when the sprite's atlas arrives. Held here; nothing is drawn or resized.
    public Color spriteColor = Color.white;
    public bool colorChange;
    public bool m_isMakePixelPerfectByLoad;
    public bool isResize;
}

public class UITexture : UIBasicSprite
{
    /// <summary>Where textureName is loaded from (the project's member; only Resources is used).</summary>
    public enum TextureLoaderType
    {
        Resources,
    }

    public TextureLoaderType m_loadType = TextureLoaderType.Resources;

    [SerializeField] private Texture mTexture;
    [SerializeField] private string mTextureName;

    public Texture mainTexture
    {
        get { return mTexture; }
        set { mTexture = value; }
    }

    /// <summary>
    /// Setting a name loads it with the loader type: Resources.Load&lt;Texture&gt;(name), a path
    /// under Resources such as "texture/logo_denglu". A null or empty name clears the texture.
    /// </summary>
    public string textureName
    {
        get { return mTextureName; }
        set
        {
            mTextureName = value;
            mTexture = string.IsNullOrEmpty(value) ? null : Resources.Load<Texture>(value);
        }
    }
}
