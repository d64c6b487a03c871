/*
 * Initializes platform settings once from a space-separated SDK config string and builds the login
 * check URL. Init first loads local defaults into ServerConfig, then reads the config. The first
 * token sets IsPackageAll, the second picks the platform unless it is "nosdk", and optional third
 * and fourth tokens set channel and market. analytical and GetPackageName then read the platform
 * and market that Init leaves behind.
 */
using UnityEngine;

public class SDKPlatform
{
	public static SDKPlatformType CUR_PLATFORM { get { return _CUR_PLATFORM; } set { _CUR_PLATFORM = value; } }
	static SDKPlatformType _CUR_PLATFORM = SDKPlatformType.MAN;

	static bool _isPackageAll = false;
	public static bool IsPackageAll { get { return _isPackageAll; } set { _isPackageAll = value; } }	// 是否支持所有SDK

	static bool isInit = false;
	public static void Init()
	{
		if (isInit)
		{
			return;
		}
		ServerConfig.initLocalTest ();
		
		
		// The flag is set before the config is read, so a missing config still counts as
		// initialized and any later call returns early.
		isInit = true;

		Debug.Log ("ServerConfig isInit");
		
		SDKInterface.Create();
		if (string.IsNullOrEmpty(SDKInterface.SdkConfig))
		{
			SDKInterface.Print("未读取到sdkConfig配置文件");
			return;
		}
		// Needs at least two tokens. For example "true nosdk" sets IsPackageAll and keeps the MAN
		// default. A non-boolean first token makes bool.Parse throw.
		string[] cs = SDKInterface.SdkConfig.Split(' ');
			IsPackageAll = bool.Parse(cs[0]);
	
		if (!cs[1].ToLower().Equals("nosdk"))
		{
			// The parse ignores case. A name that matches no SDKPlatformType value throws
			// ArgumentException.
			CUR_PLATFORM = (SDKPlatformType)System.Enum.Parse(typeof(SDKPlatformType), cs[1], true);
			//如果有第三个值表示 是渠道打包
			if (cs.Length > 2)
			{
				ServerConfig.channel = cs[2];
				if (cs.Length > 3)
				{
					ServerConfig.market = int.Parse(cs[3]);
				}
			}
		}
			
		// ChannelID stays null if Init returned early because the config was missing.
		ChannelID = ServerConfig.market + "";

		J8SDKCallback.getInstance().OnInitSuc();
	}

	/// <summary>
	/// 解析登陆返回协议
	/// </summary>
	/// <param name="info">Info.</param>
	public static bool analytical(string info)
	{
		string a = null;
		string suffix = "&package=" + ServerConfig.market + "&v=" + GameData.getInstance().GetLocalValue(GameData.key_bigVersion);
		
		SDKPlatformType platform = CUR_PLATFORM;
		
		// The MAN platform builds the query from the stored userID. Every other platform uses the
		// SDK's login info as the query unchanged.
		if (platform == SDKPlatformType.MAN)
		{
			a = "r=guozhan&sid=" + ServerConfig.userID;
		}
		else
		{
			a = info;
		}
		
		ServerConfig.serverURL = "http://" + ServerConfig.center_server + "/hhsy/api/check_session.php?" + a + suffix;
		
		ServerConfig.ip = Network.player.ipAddress;
		
		Debug.Log("login-==" + ServerConfig.serverURL);
		SDKInterface.Print("Login--" + ServerConfig.serverURL);
		return true;
	}

	public static string GetPackageName()
	{
		string packageName = string.Empty;
		
		// For example, MAN with market 0 yields "nosdk", and a platform named X with market 5
		// yields "X_5".
		packageName = CUR_PLATFORM == SDKPlatformType.MAN ? "nosdk" : CUR_PLATFORM.ToString();
		if (ServerConfig.market != 0)
		{
			packageName = packageName + "_" + ServerConfig.market;
		}
		return packageName;
	}

	private static string channelID;
	
	public static string ChannelID
	{
		get
		{
			return channelID;
		}
		set
		{
			channelID = value;
		}
	}
}
