using UnityEngine;

/// <summary>
/// Loading progress view: the progress bar under this object moves smoothly toward the progress
/// that scripts report.
/// </summary>
public class UILoadProgress : MonoBehaviour
{
    /// <summary>Seconds the bar takes to fill from empty to full, unless a view sets its own.</summary>
    public static float INTERVAL = 1f;

    private float m_interval = -1f;
    private float m_target = 0f;
    private float m_value = 0f;
    private UIProgressBar m_bar;

    private UIProgressBar Bar
    {
        get
        {
            if (m_bar == null)
            {
                m_bar = GetComponentInChildren<UIProgressBar>(true);
            }
            return m_bar;
        }
    }

    /// <summary>Target progress 0..1; a lower value than shown moves the bar back at once.</summary>
    public void updateProgress(float progress)
    {
        m_target = Mathf.Clamp01(progress);
        if (m_target < m_value)
        {
            Show(m_target);
        }
    }

    /// <summary>Fill time for this view; 0 shows each progress at once.</summary>
    public void SetInterval(float interval)
    {
        m_interval = Mathf.Max(0f, interval);
    }

    public void ResetInterval()
    {
        m_interval = -1f;
    }

    /// <summary>Shows or hides the view; showing it again starts from empty.</summary>
    public bool IsActive
    {
        get { return gameObject.activeSelf; }
        set
        {
            if (value && !gameObject.activeSelf)
            {
                m_target = 0f;
                Show(0f);
            }
            gameObject.SetActive(value);
        }
    }

    void Update()
    {
        if (m_value < m_target)
        {
            float interval = m_interval >= 0f ? m_interval : INTERVAL;
            Show(interval > 0f ? Mathf.MoveTowards(m_value, m_target, Time.deltaTime / interval) : m_target);
        }
    }

    private void Show(float value)
    {
        m_value = value;
        if (Bar != null)
        {
            Bar.value = value;
        }
    }
}
