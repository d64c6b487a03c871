/*
 * Sends the text link under a click on this label as a UI event, with the screen position of the
 * last press appended as comma-separated x, y and z.
 */
using UnityEngine;

public class CSendLinkAndPosEvent : MonoBehaviour {

    public string textLinkEvent = "TEXT_LINK_POS_EVENT";
    
    public bool triggerByThis = true;

    private UILabel mLabel;
    private Vector3 mClickPos;
    // Use this for initialization
    void Start()
    {
        mLabel = GetComponent<UILabel>();
    }

    /// <summary>
    /// 获取点击坐标
    /// </summary>
    void Update()
    {
        if (InputMotion.DeviceInputDown() && triggerByThis)
        {
            // Recorded on every press anywhere while triggerByThis is set, so OnClick uses the
            // latest press position.
            mClickPos = InputMotion.DeviceInputPosition;
        }
    }

    void OnClick()
    {
        if (!string.IsNullOrEmpty(textLinkEvent))
        {
            string url = mLabel.GetUrlAtPosition(UICamera.lastWorldPosition);
            if (!string.IsNullOrEmpty(url))
            {
                // For example, link "item" pressed at (100, 200, 0) is sent as "item,100,200,0".
                url += "," + mClickPos.x + "," + mClickPos.y + "," + mClickPos.z;
                CMonUIManager.getInstance().sendEvent(textLinkEvent, gameObject, url, name);
            }
        }
    }
}
