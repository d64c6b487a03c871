// Stand-in for NGUI's UIScrollView, UIDragScrollView and UICenterOnChild (NGUI not available here):
// content moves by moving the panel and its clip offset; drags come as OnPress/OnDrag messages,
// their delta taken as UI units. Moves are immediate (no springs or momentum).
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public enum Movement
    {
        Horizontal,
        Vertical,
        Unrestricted,
        Custom,
    }

    public delegate void OnDragNotification();

    public Movement movement = Movement.Horizontal;
    public UIProgressBar horizontalScrollBar;

    /// <summary>Called when a drag ends (the press is released after dragging).</summary>
    public OnDragNotification onDragFinished;

    private bool mDragging;

    private UIPanel panel
    {
        get { return GetComponent<UIPanel>(); }
    }

    /// <summary>Moves the content by relative (panel local units): the clip region stays in place.</summary>
    public void MoveRelative(Vector3 relative)
    {
        UIPanel p = panel;
        if (p == null)
        {
            return;
        }
        p.cachedTransform.localPosition = p.cachedTransform.localPosition + relative;
        p.clipOffset = p.clipOffset - new Vector2(relative.x, relative.y);
    }

    /// <summary>
    /// Puts the content's top-left corner at the clip region's top-left (along the axes this view
    /// moves on).
    /// </summary>
    public void ResetPosition()
    {
        UIPanel p = panel;
        Vector3 lo, hi;
        if (p == null || !ContentBounds(p, out lo, out hi))
        {
            return;
        }
        Vector4 clip = p.finalClipRegion;
        Vector3 move = new Vector3(clip.x - clip.z * 0.5f - lo.x, clip.y + clip.w * 0.5f - hi.y, 0f);
        MoveRelative(Restrict(move));
    }

    internal void Press(bool pressed)
    {
        if (!pressed && mDragging)
        {
            mDragging = false;
            if (onDragFinished != null)
            {
                onDragFinished();
            }
        }
    }

    internal void Drag(Vector2 delta)
    {
        mDragging = true;
        MoveRelative(Restrict(new Vector3(delta.x, delta.y, 0f)));
    }

    internal Vector3 Restrict(Vector3 v)
    {
        if (movement == Movement.Horizontal)
        {
            v.y = 0f;
        }
        else if (movement == Movement.Vertical)
        {
            v.x = 0f;
        }
        v.z = 0f;
        return v;
    }

    // Lowest and highest corner of the active widgets under the view, in the panel's local space.
    private bool ContentBounds(UIPanel p, out Vector3 lo, out Vector3 hi)
    {
        bool any = false;
        lo = hi = Vector3.zero;
        foreach (UIWidget w in GetComponentsInChildren<UIWidget>())
        {
            if (!w.enabled)
            {
                continue;
            }
            foreach (Vector3 corner in w.worldCorners)
            {
                Vector3 c = p.cachedTransform.InverseTransformPoint(corner);
                lo = any ? new Vector3(Mathf.Min(lo.x, c.x), Mathf.Min(lo.y, c.y), 0f) : c;
                hi = any ? new Vector3(Mathf.Max(hi.x, c.x), Mathf.Max(hi.y, c.y), 0f) : c;
                any = true;
            }
        }
        return any;
    }
}

/// <summary>Hands the drag of the object it sits on to its scroll view.</summary>
public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;

    private UIScrollView view
    {
        get
        {
            if (scrollView == null)
            {
                scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
            }
            return scrollView;
        }
    }

    private void OnPress(bool pressed)
    {
        if (view != null && enabled)
        {
            view.Press(pressed);
        }
    }

    private void OnDrag(Vector2 delta)
    {
        if (view != null && enabled)
        {
            view.Drag(delta);
        }
    }
}

/// <summary>
/// Centres its scroll view on one of this object's children: on CenterOn, and on the child nearest
/// the clip centre when a drag ends.
/// </summary>
public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnCenterCallback(GameObject centeredObject);

    public OnCenterCallback onCenter;

    /// <summary>The project's member: set by a caller whose CenterOn comes from a toggle. Held only.</summary>
    public bool isToggle;

    private UIScrollView mScrollView;

    private void OnEnable()
    {
        mScrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
        if (mScrollView != null)
        {
            mScrollView.onDragFinished += Recenter;
        }
    }

    private void OnDisable()
    {
        if (mScrollView != null)
        {
            mScrollView.onDragFinished -= Recenter;
        }
    }

    /// <summary>Centres on the active child nearest the clip centre.</summary>
    public void Recenter()
    {
        UIPanel panel = ViewPanel();
        if (panel == null)
        {
            return;
        }
        Vector4 clip = panel.finalClipRegion;
        Vector3 centre = new Vector3(clip.x, clip.y, 0f);
        Transform best = null;
        float bestDist = float.MaxValue;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (!t.gameObject.activeInHierarchy)
            {
                continue;
            }
            Vector3 p = panel.cachedTransform.InverseTransformPoint(t.position);
            p.z = 0f;
            float d = Vector3.Distance(p, centre);
            if (d < bestDist)
            {
                bestDist = d;
                best = t;
            }
        }
        if (best != null)
        {
            CenterOn(best);
        }
    }

    /// <summary>Moves the scroll view so target sits at the clip centre, then calls onCenter.</summary>
    public void CenterOn(Transform target)
    {
        UIPanel panel = ViewPanel();
        if (panel == null || target == null)
        {
            return;
        }
        Vector4 clip = panel.finalClipRegion;
        Vector3 p = panel.cachedTransform.InverseTransformPoint(target.position);
        mScrollView.MoveRelative(mScrollView.Restrict(new Vector3(clip.x - p.x, clip.y - p.y, 0f)));
        if (onCenter != null)
        {
            onCenter(target.gameObject);
        }
    }

    private UIPanel ViewPanel()
    {
        if (mScrollView == null)
        {
            mScrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
        }
        return mScrollView != null ? mScrollView.GetComponent<UIPanel>() : null;
    }
}
