/*
 * While isTrigger is set, counts time down each frame and sends eventID once when it reaches zero;
 * giving time a positive value again rearms the send.
 */
using UnityEngine;

public class CSaveTime : MonoBehaviour
{
    public string targetKey = string.Empty;

    public string eventID = string.Empty;

    public float time;

    public bool isTrigger = true;

    bool isSend = false;

    void Update()
    {
        if (!isTrigger)
            return;

        if (!isSend && time <= 0)
        {
            isSend = true;
            CMonUIManager.getInstance().sendEvent(eventID,gameObject,targetKey,gameObject.name);
            return;
        }
        else if (time > 0)
        {
            isSend = false;
            time -= Time.deltaTime;
        }
    }
}
