using UnityEngine;

/// <summary>
/// Progress view of the hotfix download and unpack: Resources "ui/ui_loadslider" under the UI
/// mask container, with a progress bar and a tips label.
/// </summary>
public class CLoadSlider
{
    private const string UI_NAME = "ui_loadslider";

    private static CLoadSlider g_instance;

    private GameObject m_uiGo;
    private UIProgressBar m_bar;
    private UILabel m_tips;

    public static CLoadSlider Instance()
    {
        if (g_instance == null)
        {
            g_instance = new CLoadSlider();
        }
        return g_instance;
    }

    /// <summary>Creates the view once; later calls keep the open one.</summary>
    public void CreateLoadSliderUI()
    {
        if (m_uiGo != null)
        {
            return;
        }
        m_uiGo = Object.Instantiate(Resources.Load("ui/" + UI_NAME)) as GameObject;
        m_uiGo.transform.parent = CCamera.getInstance().uiMask.transform;
        m_uiGo.transform.localPosition = Vector3.zero;
        m_uiGo.transform.localScale = Vector3.one;
        m_uiGo.name = UI_NAME;
        m_bar = m_uiGo.GetComponentInChildren<UIProgressBar>(true);
        m_tips = m_uiGo.GetComponentInChildren<UILabel>(true);
        UpdateProgress(0f);
        SetTextTips(string.Empty);
    }

    /// <summary>Progress 0..1.</summary>
    public void UpdateProgress(float rate)
    {
        if (m_bar != null)
        {
            m_bar.value = Mathf.Clamp01(rate);
        }
    }

    public void SetTextTips(string tips)
    {
        if (m_tips != null)
        {
            m_tips.text = tips;
        }
    }

    public void CloseLoadSliderUI()
    {
        if (m_uiGo != null)
        {
            Object.Destroy(m_uiGo);
        }
        m_uiGo = null;
        m_bar = null;
        m_tips = null;
    }
}
