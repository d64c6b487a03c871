// Stand-in for NGUI's UIWidgetContainer, UIButtonColor, UIButton, UIToggle, UIProgressBar, UISlider
// and UIDragDropItem (NGUI not available here): their state and the NGUI messages (OnClick,
// OnDragStart, OnDrag, OnDragEnd) they answer, sent through GameObject.SendMessage.
using System.Collections.Generic;
using UnityEngine;

public abstract class UIWidgetContainer : MonoBehaviour
{
}

public class UIButtonColor : UIWidgetContainer
{
    private Color mDefaultColor;
    private bool mInitDone;

    /// <summary>The normal-state colour; starts as the widget's colour, and setting it recolours the widget.</summary>
    public Color defaultColor
    {
        get
        {
            Init();
            return mDefaultColor;
        }
        set
        {
            Init();
            mDefaultColor = value;
            UIWidget w = GetComponent<UIWidget>();
            if (w != null)
            {
                w.color = value;
            }
        }
    }

    private void Init()
    {
        if (!mInitDone)
        {
            mInitDone = true;
            UIWidget w = GetComponent<UIWidget>();
            mDefaultColor = w != null ? w.color : Color.white;
        }
    }
}

public class UIButton : UIButtonColor
{
    /// <summary>The project's member: the key this button stands for.</summary>
    public string btnKey;
}

/// <summary>
/// A checkbox or tab. A click flips it (a toggle of a group is only turned on; turning one on turns
/// the group's others off); every change runs onChange.
/// </summary>
public class UIToggle : UIWidgetContainer
{
    private static readonly List<UIToggle> s_list = new List<UIToggle>();

    /// <summary>Toggles sharing a non-zero group are exclusive.</summary>
    public int group;

    /// <summary>The state the toggle starts in.</summary>
    public bool startsActive;

    public List<EventDelegate> onChange = new List<EventDelegate>();

    private bool mIsActive;
    private bool mStarted;

    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        set
        {
            if (!mStarted)
            {
                startsActive = value;
            }
            else if (mIsActive != value)
            {
                Set(value);
            }
        }
    }

    private void OnEnable()
    {
        s_list.Add(this);
    }

    private void OnDisable()
    {
        s_list.Remove(this);
    }

    private void Start()
    {
        if (!mStarted)
        {
            mStarted = true;
            mIsActive = startsActive;
        }
    }

    private void OnClick()
    {
        if (enabled && !(group != 0 && value))
        {
            value = !value;
        }
    }

    private void Set(bool state)
    {
        mIsActive = state;
        if (state && group != 0)
        {
            foreach (UIToggle t in s_list.ToArray())
            {
                if (t != null && t != this && t.group == group && t.value)
                {
                    t.value = false;
                }
            }
        }
        EventDelegate.Execute(onChange);
    }
}

public class UIProgressBar : UIWidgetContainer
{
    [SerializeField] private float mValue = 1f;

    /// <summary>Between 0 and 1.</summary>
    public float value
    {
        get { return mValue; }
        set { Set(value); }
    }

    public void Set(float val)
    {
        mValue = Mathf.Clamp01(val);
    }
}

public class UISlider : UIProgressBar
{
}

/// <summary>
/// An item dragged by NGUI's drag messages: it follows the drag deltas (UI units) and on release
/// calls OnDragDropRelease with the object under the touch (UICamera.hoveredObject), which puts it
/// back where it was.
/// </summary>
public class UIDragDropItem : MonoBehaviour
{
    private bool mDragging;
    private Transform mParent;
    private Vector3 mStartPos;

    protected virtual void OnDragStart()
    {
        if (!enabled)
        {
            return;
        }
        mDragging = true;
        mParent = transform.parent;
        mStartPos = transform.localPosition;
    }

    protected virtual void OnDrag(Vector2 delta)
    {
        if (mDragging)
        {
            transform.localPosition = transform.localPosition + new Vector3(delta.x, delta.y, 0f);
        }
    }

    protected virtual void OnDragEnd()
    {
        if (mDragging)
        {
            mDragging = false;
            OnDragDropRelease(UICamera.hoveredObject);
        }
    }

    protected virtual void OnDragDropRelease(GameObject surface)
    {
        transform.parent = mParent;
        transform.localPosition = mStartPos;
    }
}
