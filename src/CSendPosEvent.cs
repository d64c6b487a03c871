/*
 * When this object is clicked, calls the Lua function named by eventID with the last press
 * position and targetKey.
 */
using UnityEngine;

public class CSendPosEvent : MonoBehaviour {

    public string targetKey = string.Empty;
    public string eventID = string.Empty;

    public bool triggerByThis = true;

    private Vector3 mClickPos;
    private bool isClickPos = false;
    /// <summary>
    /// Argument array reused across calls: slot 0 holds the Vector3 position and slot 1 holds
    /// targetKey.
    /// </summary>
    private object[] param = { string.Empty, string.Empty };

    /// <summary>
    /// 获取点击坐标
    /// </summary>
    void Update()
    {
        if (InputMotion.DeviceInputDown() && triggerByThis)
        {
            mClickPos = InputMotion.DeviceInputPosition;
            isClickPos = true;
        }
    }

    void OnClick()
    {
        if (triggerByThis && isClickPos)
        {
            param[0] = mClickPos;
            param[1] = targetKey;
            CLuaManager.getInstance().callLuaFunc(eventID, param);
            // Cleared so another press is needed before the next call.
            isClickPos = false;
        }
    }
}
