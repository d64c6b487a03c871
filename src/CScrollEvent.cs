using UnityEngine;

/// <summary>
/// 滑动事件
/// </summary>
public class CScrollEvent : MonoBehaviour
{
	/// <summary>
	/// 控件名
	/// </summary>
	public string btnKey = "";
	/// <summary>
	/// 事件GUID
	/// </summary>
	public string eventID = "";

	void OnDrag()
	{
        CMonUIManager.getInstance().sendEvent(eventID, gameObject, btnKey, gameObject.name);
	}
}
