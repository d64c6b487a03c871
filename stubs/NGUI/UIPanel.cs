// Stand-in for NGUI's UIPanel and UIRoot (NGUI not available here): depth, alpha, the clip region
// with its offset (used for widget visibility and scrolling) and the root's height; nothing is drawn.
using UnityEngine;

public class UIPanel : UIRect
{
    [SerializeField] private float mAlpha = 1f;
    [SerializeField] private int mDepth;
    [SerializeField] private Vector2 mClipOffset = Vector2.zero;
    // Clip centre (x, y) and size (z, w) in the panel's local space; a zero size means no clipping.
    [SerializeField] private Vector4 mClipRange = Vector4.zero;

    public override float alpha
    {
        get { return mAlpha; }
        set { mAlpha = Mathf.Clamp01(value); }
    }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }

    public Vector2 clipOffset
    {
        get { return mClipOffset; }
        set { mClipOffset = value; }
    }

    private bool clips
    {
        get { return mClipRange.z > 0f && mClipRange.w > 0f; }
    }

    /// <summary>
    /// The clip region moved by clipOffset (centre x, y; size z, w). Without clipping: the screen in
    /// UI units (the root's activeHeight per screen height) around clipOffset.
    /// </summary>
    public Vector4 finalClipRegion
    {
        get
        {
            if (clips)
            {
                return new Vector4(mClipRange.x + mClipOffset.x, mClipRange.y + mClipOffset.y, mClipRange.z, mClipRange.w);
            }
            UIRoot root = NGUITools.FindInParents<UIRoot>(gameObject);
            float scale = root != null && Screen.height > 0 ? (float)root.activeHeight / Screen.height : 1f;
            return new Vector4(mClipOffset.x, mClipOffset.y, Screen.width * scale, Screen.height * scale);
        }
    }

    /// <summary>finalClipRegion as centre and half size.</summary>
    public Vector4 drawCallClipRange
    {
        get
        {
            Vector4 r = finalClipRegion;
            r.z *= 0.5f;
            r.w *= 0.5f;
            return r;
        }
    }

    // A widget is visible when its rect overlaps the clip region in this panel's space.
    internal bool IsVisible(UIWidget w)
    {
        if (!clips)
        {
            return true;
        }
        Vector4 r = finalClipRegion;
        float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
        foreach (Vector3 corner in w.worldCorners)
        {
            Vector3 p = cachedTransform.InverseTransformPoint(corner);
            minX = Mathf.Min(minX, p.x);
            maxX = Mathf.Max(maxX, p.x);
            minY = Mathf.Min(minY, p.y);
            maxY = Mathf.Max(maxY, p.y);
        }
        return maxX > r.x - r.z * 0.5f && minX < r.x + r.z * 0.5f
            && maxY > r.y - r.w * 0.5f && minY < r.y + r.w * 0.5f;
    }
}

public class UIRoot : MonoBehaviour
{
    /// <summary>The height the UI is laid out for (NGUI's default 720).</summary>
    public int manualHeight = 720;

    public int activeHeight
    {
        get { return manualHeight; }
    }
}
