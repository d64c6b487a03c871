/*
 * Drives game startup. Awake sets screen, frame rate and background options and fills the byte
 * buffer pool. Start keeps the cameras, UI root and light across scene loads, shows the developer
 * logo, and loads game data with LoadFileFinish as the callback. From there, external tests go
 * straight to CheckHotfix; other builds go through InitSDK, which goes to InitGame on relogin, to
 * CheckHotfix without the SDK, or waits for the SDK's callback. CheckHotfix clears downloaded Lua
 * and assets when the big version changed and may run the hotfix before InitGame. InitGame creates
 * the managers, starts Lua at "main" and adds the per-frame CUpdatework driver.
 */
using System;
using System.IO;
using UnityEngine;

public class CMainwork : MonoBehaviour
{
	private static CMainwork m_instance = null;

	public static CMainwork getInstance()
	{
		if (m_instance == null)
		{
			GameObject mainObj = CCamera.getInstance().mainCamera.gameObject;
			m_instance = mainObj.AddComponent<CMainwork>();
		}

		return m_instance;
	}

	private void Awake()
	{
		Debug.Log("CMainwork.Awake");

		m_instance = this;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Application.runInBackground = true;
		Application.targetFrameRate = GlobalPath.frameLimit;
		CByteBufferPool.getInstance().initPool();
	}

	private void Start()
	{
		Debug.Log("CMainwork.Start");

		CCamera cam = CCamera.getInstance();
		DontDestroyOnLoad(cam.mainCamera.gameObject);
		DontDestroyOnLoad(cam.headCamera.gameObject);
		DontDestroyOnLoad(cam.uiRoot);
		DontDestroyOnLoad(cam.mLight);

		CLoginManager.getInstance().SetTransView(null, CLoginManager.logo_developers);
		GameData.getInstance().Init(LoadFileFinish);
	}

	private void LoadFileFinish()
	{
		Debug.Log("CMainwork.LoadFileFinish");

		CSendPoint.SendPointData((int)CSendPoint.POINT_TYPE.START_GAME);

		if (!Directory.Exists(GlobalPath.PATH_LUA))
		{
			Directory.CreateDirectory(GlobalPath.PATH_LUA);
		}

		if (!Directory.Exists(GlobalPath.PATH_ASSETBUNDLE))
		{
			Directory.CreateDirectory(GlobalPath.PATH_ASSETBUNDLE);
		}

		DB.IsActive = UtilObject.ToBool(GameData.getInstance().GetLocalValue(GameData.key_debug_log_local));
		DB.IsActiveHttp = UtilObject.ToBool(GameData.getInstance().GetLocalValue(GameData.key_debug_log_https));

		if (GlobalPath.external_test)
		{
			CheckHotfix();
		}
		else
		{
			InitSDK();
		}
	}

	private void InitSDK()
	{
		Debug.Log("CMainwork.InitSDK");

		GlobalPath.isOpenPush = SDKInterface.GetShieldPush();
		J8SDKCallback.getInstance();

		if (!GlobalPath.isReLogin)
		{
			CLoginManager.getInstance().SetTransView(null, CLoginManager.logo_developers);

			if (GlobalPath.IsInternalNotSDK)
			{
				CheckHotfix();
			}
			else
			{
				J8SDKInterface.Instance.Init();
				CSendPoint.SendPointData((int)CSendPoint.POINT_TYPE.INIT_SDK);
				// The SDK layer reads its config and answers through J8SDKCallback.OnInitSuc, which
				// goes on to CheckHotfix.
				SDKPlatform.Init();
			}
		}
		else
		{
			InitGame();
		}
	}

	public void CheckHotfix()
	{
		Debug.Log("CMainwork.CheckHotfix");

		// Int32.Parse throws if either stored big version is missing or not a number.
		int local = Int32.Parse(GameData.getInstance().GetLocalValue(GameData.key_bigVersion));
		int source = Int32.Parse(GameData.getInstance().GetSourceValue(GameData.key_bigVersion));

		if (local != source)//大版本不同，删除内置更新资源
		{
			if (GlobalPath.CheckLuaPath())
			{
				Util.DeleteDirectory(GlobalPath.targetLuaPath, true);
			}

			if (GlobalPath.CheckAssetPath())
			{
				Util.DeleteDirectory(GlobalPath.targetAssetPath, true);
			}

			//覆盖本地配置属性
			GameData.getInstance().ReplaceSourceToLocal();
		}
		Debug.Log("local big version: " + local + ", streaming big version: " + source);

		if (GlobalPath.hotfix_flag)
		{
			// InitGame runs only when the hotfix manager calls it back.
			CHotfixManager.GetInstance().BeginHotfix(InitGame);
		}
		else
		{
			InitGame();
		}
	}

	public void AppQuit(GameObject go)
	{
		Application.Quit();
	}

	//初始化游戏
	private void InitGame()
	{
		Debug.Log("CMainwork.InitGame");

		// The managers are created before Lua starts, so the entry script finds them already made.
		DB.getInstance();
		CNetMonitor.getInstance();
		CAvatarManager.getInstance();
		CPlayerStep.getInstance();
		CLoaderManager.GetInstance();
		CBattleManager.getInstance();
		CMonUIManager.getInstance();
		CSoundsManager.getInstance();
		CRayCastManager.getInstance();

		//lua入口函数.
		CLuaManager.getInstance().initLua("main");
		CCamera.getInstance().mainCamera.gameObject.AddComponent<CUpdatework>();

		GlobalPath.isReLogin = false;

		CSendPoint.SendPointData((int)CSendPoint.POINT_TYPE.LUA_SUCC);
	}

	void OnApplicationQuit()
	{
		CNetMonitor.getInstance().Release();
	}

	private static int scaleWidth;
	private static int scaleHeight;
	/// <summary>
	/// Only on Android, and only the first time, this picks a resolution that keeps the 1280x720
	/// design height or width while matching the device aspect ratio. For a 2340x1080 screen, the
	/// ratio 2.1667 exceeds 1.7778, so the width becomes floor(720 * 2.1667) = 1560. Because 1560 /
	/// 2340 ≤ 1, 1560x720 is stored. A device smaller than the result stores nothing and keeps its
	/// resolution.
	/// </summary>
	public static void SetDesignContentScale()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			if (scaleWidth == 0 && scaleHeight == 0)
			{
				int xresolution = Screen.currentResolution.width;
				int yresolution = Screen.currentResolution.height;

				int targetWidth = 1280;
				int targetHeight = 720;
				float designSplitScale = targetWidth / (float)targetHeight;
				float deviceSplitScale = xresolution / (float)yresolution;

				if (designSplitScale < deviceSplitScale)
				{
					targetWidth = Mathf.FloorToInt(targetHeight * deviceSplitScale);
				}
				else if (designSplitScale > deviceSplitScale)
				{
					targetHeight = Mathf.FloorToInt(targetWidth / deviceSplitScale);
				}

				float scale = targetWidth / (float)xresolution;
				if (scale <= 1)
				{
					scaleWidth = targetWidth;
					scaleHeight = targetHeight;
				}
			}

			if (scaleWidth > 0 && scaleHeight > 0)
			{
				//安卓上statusBar.barHeight不准，所以这里模拟黑边：
				if (scaleWidth % 2 == 0)
				{
					scaleWidth += 1;
				}
				else
				{
					scaleWidth -= 1;
				}
				Screen.SetResolution(scaleWidth, scaleHeight, true, GlobalPath.frameLimit);
			}
		}
	}

	void OnApplicationPause(bool paused)
	{
		// Any code can read this flag to tell whether the app is currently paused in the
		// background.
		GlobalPath.isBackground = paused;
	}

}
