/*
 * Holds server connection and login settings as process-wide static state, read and written by the
 * SDK classes. Most values are properties that wrap m_ fields. serverId and serverName instead
 * query Lua on every read. initLocalTest fills in local defaults, and SDKPlatform.Init runs it
 * before reading the SDK config, which may then override channel and market.
 */
using UnityEngine;

class ServerConfig
{
	public static string sId { get { return m_sId; } set { m_sId = value; } }

	public static string serverURL { get { return m_serverURL; } set { m_serverURL = value; } }

	public static string key { get { return m_key; } set { m_key = value; } }

	public static int market { get { return m_market; } set { m_market = value; } }

	public static string channel { get { return m_channel; } set { m_channel = value; } }
	
	public static string paltform { get { return m_paltform; } set { m_paltform = value; } }

	public static string sign { get { return m_sign; } set { m_sign = value; } }
	
	public static int isp { get { return m_isp; } set { m_isp = value; } }

	public static string ip { get { return m_ip; } set { m_ip = value; } }
	
	public static string flag { get { return m_flag; } set { m_flag = value; } }

	public static string time { get { return m_time; } set { m_time = value; } }

	public static int single_chatPort { get { return m_single_chatPort; } set { m_single_chatPort = value; } }

	public static int single_port { get { return m_single_port; } set { m_single_port = value; } }

	public static string single_chatServer { get { return m_single_chatServer; } set { m_single_chatServer = value; } }

	public static string single_server { get { return m_single_server; } set { m_single_server = value; } }

	public static string cdn_server { get { return m_cdn_server; } set { m_cdn_server = value; } }

	public static string center_server { get { return m_center_server; } set { m_center_server = value; } }
	public static string userID { get { return m_userID; } set { m_userID = value; } }

	public static int accID = -1;
	/// <summary>
	/// Nothing is stored for serverId or serverName; each read calls the Lua manager again.
	/// </summary>
	public static int serverId{
		get{
			return UtilObject.ToInt32(CLuaManager.getInstance().callFunctionByName("biz_createRole_mgr.GetSerId",null));
		}
		
	}
	public static string serverName{
		get{
			return CLuaManager.getInstance().callFunctionByName("biz_createRole_mgr.GetSerNickName",null).ToString();
		}
	}
	public static int reg_sdk_type = -1;
	public static int sdk_type = -1;
	public static int fc_type = -1;
	public static string adv_type = string.Empty;
	public static string reg_area = string.Empty;
	public static string clientPath = string.Empty;
	public static string IMEI;
	public static string switchingUserInfo;

	/// <summary>
	/// Only m_sId is private. The other backing fields are public, so code can write them directly
	/// without going through their properties.
	/// </summary>
	private static string m_sId;
	public static string m_serverURL;
	public static string m_key;
	public static int m_market;
	public static string m_channel;
	public static string m_paltform;
	public static string m_sign;
	public static int m_isp;
	public static string m_ip;
	public static string m_flag;
	public static string m_time;
	public static int m_single_chatPort;
	public static int m_single_port;
	public static string m_single_chatServer;
	public static string m_single_server;
	public static string m_cdn_server;
	public static string m_center_server;
	public static string m_userID;

	public static void initLocalTest()
	{
		// Reads the saved login name, and falls back to "fk" when none is stored.
		ServerConfig.userID = PlayerPrefs.GetString("login_username", "fk");
		ServerConfig.center_server = "203.0.113.10";
		ServerConfig.cdn_server = "203.0.113.10";
		ServerConfig.single_port = 8080;
		ServerConfig.time = "1234214";
		ServerConfig.flag = "hi";
		ServerConfig.ip = "10.21.210.235";
		ServerConfig.isp = 0;
		ServerConfig.sign = "test";
		ServerConfig.paltform = "test";
		ServerConfig.channel = "guozhan";
		// With market 0, GetPackageName adds no market suffix.
		ServerConfig.market = 0;
		ServerConfig.key = "YOUR_SERVER_KEY";
		// The {0}-{6} placeholders are not filled in here. For the login, analytical replaces
		// serverURL with a complete URL rather than formatting this one.
		ServerConfig.serverURL = "http://" + ServerConfig.center_server + "/hhsy/api/check_session.php?" +
			"r=guozhan&platform={0}&channel={1}&timestamp={2}&openid={3}&sign={4}&flag={5}&v={6}"; 
		ServerConfig.sId = string.Empty;
		ServerConfig.clientPath = "F:\\GzSVN\\Client\\client_lua\\GZLua";
	}

}
