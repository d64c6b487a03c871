/*
 * On click, finds the link URL in the label at the last touch position and, if one is found, sends
 * the textLinkEvent event through CMonUIManager with the URL and object name. An empty event name
 * turns clicks off.
 */
using UnityEngine;

public class CLinkEvent : MonoBehaviour {

    private UILabel lbl;
    public ICViewBase m_UIManager = null;
    public string textLinkEvent = "TEXT_LINK_EVENT";
	// Use this for initialization
	void Start () {
        lbl = GetComponent<UILabel>();
	}

    void OnClick()
    {
        if (!string.IsNullOrEmpty(textLinkEvent))
        {
            string url = lbl.GetUrlAtPosition(UICamera.lastWorldPosition);
            if (!string.IsNullOrEmpty(url))
            {
                CMonUIManager.getInstance().sendEvent(textLinkEvent, gameObject, url, gameObject.name);
            }
        }
    }
}
