/*
 * Reports startup milestones to a tracking link by HTTP, at most once per device and step. It
 * returns early when platform_macro is 5 or when the key deviceID + "_step_" + step already holds
 * a local value. The step is saved before the link is looked up, so a step with no link is still
 * marked as sent. The request is sent without a callback.
 */
using SLua;
using BestHTTP;
using UnityEngine;

[CustomLuaClass]
public class CSendPoint
{
	public enum POINT_TYPE
	{
		START_GAME					= 10,	// 游戏启动
		INIT_SDK					= 20,	// 开始初始化SDK
		INIT_SDK_SUCC				= 25,	// SDK初始化完成
		CHECK_HOTFIX				= 30,	// 请求版本配置
		CHECK_HOTFIX_START			= 31,	// 开始更新资源
		CHECK_HOTFIX_SUCC			= 35,	// 资源更新完成
		
		LUA_SUCC					= 40,	// 进入Lua
	};

	private static string m_deviceID = null;

	public static void SendPointData(int pStep)
	{
		//android内制不需要发送点
		if (GlobalPath.platform_macro == 5)
		{
			return;
		}

		//获得deviceID
		if (UtilString.IsNullOrEmpty(m_deviceID))
		{
			m_deviceID = PhoneInfo.Instance.GetDeviceID();
		}

		//key
		string key = m_deviceID + "_step_" + pStep;
		if (!UtilString.IsNullOrEmpty(GameData.getInstance().GetLocalValue(key)))
		{
			return;
		}

		//存储
		GameData.getInstance().Save(key, pStep);

		//url
		string sendLink = GlobalPath.GetPointLink(pStep);
		if (UtilString.IsNullOrEmpty(sendLink))
		{
			return;
		}

		//发送
		HTTPRequest request = new HTTPRequest(new System.Uri(sendLink));
		request.Send();

		DB.Log("CSendPoint SendPointData link: " + sendLink, 0);
	}
}
