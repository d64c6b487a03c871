/*
 * Sends START on press and END on release. While held it sends ING once, after Duration seconds of
 * real time, so time scale has no effect.
 */
using UnityEngine;

public class CLongPress : MonoBehaviour
{
    public ICViewBase m_UIManager = null;
    public string EventID;
    private bool m_bPress = false;
    public float Duration = 2f;
    private float _lastPress = -1f;

    //---------------------------------------------------------------------
    void Start()
    {
    }

    //---------------------------------------------------------------------
    void Update()
    {
        // Clearing m_bPress makes ING fire once per press; a Duration of zero or less turns it
        // off. END is still sent on release.
        if (m_bPress && Duration > 0 && Time.realtimeSinceStartup - _lastPress > Duration)
        {
            if (!string.IsNullOrEmpty(EventID))
            {
                CMonUIManager.getInstance().sendEvent(EventID, gameObject, "ING", gameObject.name);
            }
            m_bPress = false;
        }
    }

    //---------------------------------------------------------------------
    void OnPress(bool pressed)
    {
        m_bPress = pressed;
        if (pressed)
        {
            _lastPress = Time.realtimeSinceStartup;
            if (!string.IsNullOrEmpty(EventID))
            {
                CMonUIManager.getInstance().sendEvent(EventID, gameObject, "START", gameObject.name);
            }
        }
        else
        {
            if (!string.IsNullOrEmpty(EventID))
            {
                CMonUIManager.getInstance().sendEvent(EventID, gameObject, "END", gameObject.name);
            }
        }
    }
}
