using UnityEngine;

/// <summary>
/// 点击发送事件
/// </summary>
public class CSendEvent : MonoBehaviour {

	/// <summary>
	/// 推送参数1
	/// </summary>
	public string targetKey = "";

	/// <summary>
	/// 事件
	/// </summary>
	public string eventID= "";

	/// <summary>
	/// 是否由该对象触发
	/// </summary>
	public bool triggerByThis = true;

	public void sendEvent()
	{
		CMonUIManager.getInstance().sendEvent(eventID, gameObject, targetKey, gameObject.name);
	}

	/// <summary>
	/// 解决多指点击问题
	/// </summary>
	virtual protected void OnClick()
	{
		if (triggerByThis) {
			sendEvent ();
		}
	}
}
