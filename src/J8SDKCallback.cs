using UnityEngine;

/// <summary>
/// Receives the SDK's results and hands each to Lua as a queued HandleEvent. The native side sends
/// its "<type>;<info>" strings to OnSDKMessage of the main camera (UnitySendMessage).
/// </summary>
public class J8SDKCallback : MonoBehaviour
{
	private const string EVT_INIT_SUC = "SDK_INIT_SUC";
	private const string EVT_LOGIN_SUC = "SDK_LOGIN_SUC";
	private const string EVT_LOGOUT = "SDK_LOGOUT";
	private const string EVT_BATTERY = "SDK_BATTERY";
	private const string EVT_BACK_PRESSED = "SDK_BACK_PRESSED";

	private static J8SDKCallback m_instance = null;

	public static J8SDKCallback getInstance()
	{
		if (m_instance == null)
		{
			GameObject mainObj = CCamera.getInstance().mainCamera.gameObject;
			m_instance = mainObj.AddComponent<J8SDKCallback>();
		}

		return m_instance;
	}

	/// <summary>
	/// Native message entry; SDKMessageHandle calls back OnLoginSuc, OnLogout or OnBatteryChanged.
	/// </summary>
	public void OnSDKMessage(string msg)
	{
		if (!SDKMessageHandle.HandleMessage(msg))
		{
			Debug.LogWarning("J8SDKCallback: unhandled SDK message " + msg);
		}
	}

	/// <summary>
	/// The SDK is up (SDKPlatform.Init): tell Lua and go on with the start.
	/// </summary>
	public void OnInitSuc()
	{
		Debug.Log("J8SDKCallback.OnInitSuc");
		CLuaManager.getInstance().callLuaFunc(EVT_INIT_SUC, null);
		CMainwork.getInstance().CheckHotfix();
	}

	/// <summary>
	/// info is the SDK's login answer; SDKPlatform.analytical has already set ServerConfig.serverURL.
	/// </summary>
	public void OnLoginSuc(string info)
	{
		CLuaManager.getInstance().callLuaFunc(EVT_LOGIN_SUC, info);
	}

	public void OnLogout()
	{
		CLuaManager.getInstance().callLuaFunc(EVT_LOGOUT, null);
	}

	public void OnBatteryChanged(int level)
	{
		CLuaManager.getInstance().callLuaFunc(EVT_BATTERY, level);
	}

	/// <summary>
	/// Escape / Android back key (CUpdatework).
	/// </summary>
	public void OnBackPressed()
	{
		CLuaManager.getInstance().callLuaFunc(EVT_BACK_PRESSED, null);
	}
}
