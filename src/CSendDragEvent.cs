/*
 * Forwards each drag delta to the Lua function named by eventID, and on release calls it with
 * Vector2.zero, but only when triggerByThis is set and eventID is non-empty.
 */
using UnityEngine;

/// <summary>
/// 向lua发送触控事件
/// </summary>
public class CSendDragEvent : MonoBehaviour {
	/// <summary>
	/// 延伸触控代理的widget
	/// </summary>
	private string targetKey = "";
	/// <summary>
	/// 事件GUID
	/// </summary>
	public string eventID = "";
	/// <summary>
	/// 是否由该对象触发
	/// </summary>
	public bool triggerByThis = true;

	void OnDrag(Vector2 delta)
	{
        if (triggerByThis && !UtilString.IsNullOrEmpty(this.eventID))
        {
            CLuaManager.getInstance().callLuaFunc(this.eventID,delta);
        }
	}

	void OnPress(bool isPressed)
	{
		if (triggerByThis && !UtilString.IsNullOrEmpty(this.eventID) && !isPressed) 
		{
            // A release is reported through the same function as a zero delta.
            CLuaManager.getInstance().callLuaFunc(this.eventID, Vector2.zero);
		}
	}
}
