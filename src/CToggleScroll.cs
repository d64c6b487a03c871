/*
 * Keeps a UIToggle in step with one page of a UICenterOnChild scroll. Centring on the page turns
 * the toggle on and sends eventID, and turning the toggle on centres the page. Start wires both
 * handlers only when the toggle, page and center references are all present.
 */
using UnityEngine;

public class CToggleScroll : MonoBehaviour {
    
    public UICenterOnChild center;
    public GameObject page;
    public string targetKey = string.Empty;
    public string eventID = string.Empty;
    
    private UIToggle toggle;
    
	// Use this for initialization
	void Start () {
        toggle = GetComponent<UIToggle>();

        if (toggle == null)
        {
            DB.LogError("No UIToggle in this gameObject!");
            return;
        }

        if (page == null)
        {
            DB.LogError("No page object reference!");
            return;
        }

        if (center == null)
        {
            DB.LogError("No UICenterOnChild object reference!");
            return;
        }

        center.onCenter += onCenter;
        toggle.onChange.Add(new EventDelegate(onToggleChangeHandler));
	}

    /// <summary>
    /// onCenter
    /// </summary>
    /// <param name="centeredObject">centeredObject</param>
    private void onCenter(GameObject centeredObject)
    {
        if (centeredObject == page)
        {
            toggle.value = true;
            // Sent every time the page is centred, even if the toggle was already on.
            if (eventID != string.Empty)
            {
                CMonUIManager.getInstance().sendEvent(eventID, gameObject, targetKey, name);
            }
        }
    }

    /// <summary>
    /// onToggleChangeHandler
    /// </summary>
    private void onToggleChangeHandler()
    {
        // Only switching on reacts; switching off leaves the scroll where it is.
        if (toggle.value)
        {
            center.isToggle = true;
            center.CenterOn(page.transform);
        }
    }
}
