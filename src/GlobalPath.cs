/*
 * Collects file paths, platform flags and server URLs, exposed to Lua except for members marked
 * DoNotToLua. Package type, platform macro, hotfix flag and external-test flag are read lazily
 * from GameData's local values, so GameData.Init has to run before any of them, or any URL built
 * from them, is first read. Package type and external_test choose the host of every URL, and
 * platType and mark feed the query strings. Paths are fixed when the static fields initialise:
 * persistent-data locations hold updated Lua and asset bundles, and streaming-assets locations
 * hold those shipped with the build.
 */
using System.IO;
using UnityEngine;
using SLua;

[CustomLuaClass]
public class GlobalPath
{
    [DoNotToLua]
    public const string TAG_AVA_PART = "part";
    [DoNotToLua]
    public const string TAG_AVATAR = "ava";
    [DoNotToLua]
    public const string TAG_EFFECT = "efx";
    [DoNotToLua]
    public const string TAG_SCENE = "sce";
    [DoNotToLua]
    public const string TAG_WAV = "wav";
    [DoNotToLua]
    public const string TAG_FONT = "font";
    [DoNotToLua]
    public const string TAG_UI = "ui";
    [DoNotToLua]
    public const string TAG_TT_EFX = "te";
    [DoNotToLua]
    public const string TAG_TT_SCE = "ts";
    [DoNotToLua]
    public const string TAG_TT_UI = "tu";
    /// <summary>
    /// supportted package type
    /// </summary>
    public enum PACKAGE_TYPE
    {
        /// <summary>
        /// Values match the packgeType setting. AND, IOS_L and IOS_P take their host from
        /// external_test, while the three INT_ types always get the same host as an external-test
        /// package.
        /// </summary>
        INT_N = 1,
        INT_A = 2,
        INT_I = 3,
        AND = 4,
        IOS_L = 5,
        IOS_P = 6,
    }
    /// <summary>
    /// supportted platform
    /// </summary>
    public enum PLATFORM
    {
        /// <summary>
        /// Compared against the platformMacro setting in GetPlantformName.
        /// </summary>
        PLAT_WIN = 5,
        PLAT_IOS = 9,
        PLAT_AND = 13,
    }

    /// <summary>
    /// 0 marks the value as not yet loaded, so a result of 0 is not cached and is looked up again
    /// on the next access.
    /// </summary>
    static int m_package_type = 0;
    public static int package_type
    {
        get
        {
            if (m_package_type == 0)
            {
                m_package_type = UtilObject.ToInt32(GameData.getInstance().GetLocalValue(GameData.key_packgeType));
            }
			return m_package_type;
        }
    }
    static int m_platform_macro = 0;
    public static int platform_macro
    {
        get
        {
            if (m_platform_macro == 0)
            {
                m_platform_macro = UtilObject.ToInt32(GameData.getInstance().GetLocalValue(GameData.key_platformMacro));
            }
            return m_platform_macro;
        }
    }
    /// <summary>
    /// Only true is cached. While the setting reads false, each access asks GameData again, so a
    /// later change to true is picked up but a change back to false is not.
    /// </summary>
    [DoNotToLua]
    private static bool m_hotfix_flag = false;
    public static bool hotfix_flag//是否热更标识，默认为False
    {
        get
        {
            if (!m_hotfix_flag)
            {
                m_hotfix_flag = UtilObject.ToBool(GameData.getInstance().GetLocalValue(GameData.key_hotfix_flag));
            }
            return m_hotfix_flag;
        }
    }
    static bool m_external_test = false;
    public static bool external_test
    {
        get
        {
            if (!m_external_test)
            {
                // Only the exact string "1" counts as true, and, as with hotfix_flag, only a true
                // result is cached.
                m_external_test = GameData.getInstance().GetLocalValue(GameData.key_external_test) == "1";
            }
            return m_external_test;
        }
    }

    [DoNotToLua]
    public static string GetPlantformName
    {
        get
        {
            // Anything else, including an unset 0, falls back to "windows".
            switch (platform_macro)
            {
                case (int)PLATFORM.PLAT_WIN:
                    return "windows";
                case (int)PLATFORM.PLAT_IOS:
                    return "ios";
                case (int)PLATFORM.PLAT_AND:
                    return "android";
                default:
                    return "windows";
            }
        }
    }

    public static int frameLimit = 40;

    /// <summary>
    /// lua加密开关
    /// </summary>
    public static bool is_lua_encry = true;
    /// <summary>
    /// lua加密秘钥
    /// </summary>
    public static string lua_encry_key = "LUA_ENCRYPT_KEY_PLACEHOLDER";

    //是否当前有角色登陆了
    public static bool isReLogin = false;
    /// <summary>
    /// 是否选择角色
    /// </summary>
    public static bool isReSelect = false;
    //是否是跨平台、跨语言模式
    public static bool isRelease = true;
    /// <summary>
    /// 是否切到后台处理
    /// </summary>
    public static bool isBackground = false;
    /// <summary>
    /// 开启推送
    /// </summary>
    public static bool isOpenPush = true;

    //平台判定
    public static int platform = Application.platform.GetHashCode();

    [DoNotToLua]
    public static string Extension_Asset = ".asset";
    [DoNotToLua]
    public static string Extension_Lua = ".lua";

    [DoNotToLua]
    public static int GetNowBuildTarget()
    {
        return platform_macro;
    }

    #region 资源路径
    /// <summary>
    /// Evaluated once during static initialisation; the path fields below are built from these
    /// values and do not change afterwards.
    /// </summary>
    [DoNotToLua]
    public static string PATH_PERSISIONTENTDATA = Application.persistentDataPath;
    [DoNotToLua]
    public static string PATH_STREAMINGASSETS = Application.streamingAssetsPath;
    [DoNotToLua]
    public static string PATH_DATA = Application.dataPath;
    /// <summary>
    /// 动态路径
    /// </summary>
    public static string PATH_LUA = PATH_PERSISIONTENTDATA + "/lua/";
    public static string PATH_ASSETBUNDLE = PATH_PERSISIONTENTDATA + "/assets/";
    /// <summary>
    /// 静态路径（程序包自带路径）
    /// </summary>
    [DoNotToLua]
    public static string PATH_LUA_STREAMING = PATH_STREAMINGASSETS + "/luaScript/";
    [DoNotToLua]
    public static string PATH_ASSETBUNDLE_STREAMING = PATH_STREAMINGASSETS + "/assets/";


    [DoNotToLua]
    public static string PATH_CONFIGURE = PATH_LUA + "public/";

    /// <summary>
    /// A Resources.Load path, relative to a Resources folder and without the .txt extension, used
    /// by GameData for the bundled copy; PATH_GAME_DATA_ROOT is the writable copy.
    /// </summary>
    [DoNotToLua]
    public static string PATH_GAME_DATA_RESOURCE = "txt/data_game";
    [DoNotToLua]
    public static string PATH_GAME_DATA_ROOT = PATH_PERSISIONTENTDATA + "/data_game.txt";
    [DoNotToLua]
    public static string PATH_GAME_DATA_STREAMING = PATH_STREAMINGASSETS + "/data_game.txt";
    #endregion
    [DoNotToLua]
    public static string AssetRoot//获取根目录
    {
        get { return Application.persistentDataPath + "/"; }
    }

    [DoNotToLua]
    public static string ParsePathWWW(string path)
    {
        return path;
    }

    /// <summary>
    /// The same directories as PATH_LUA and PATH_ASSETBUNDLE without the trailing slash, used for
    /// the Directory.Exists checks below.
    /// </summary>
    [DoNotToLua]
    public static string targetLuaPath = AssetRoot + "lua";
    [DoNotToLua]
    public static string targetAssetPath = AssetRoot + "assets";

    /// <summary>
    /// 获取asset资源路径，取决于这个文件是否被更新过
    /// </summary>
    [DoNotToLua]
    public static string GetPathAssetBundle(string fileName)
    {
        // An updated file in persistent data takes precedence; otherwise the streaming-assets path
        // is returned without checking that the file exists there.
        string path = PATH_ASSETBUNDLE + fileName;
        if (File.Exists(path))
        {
            return path;
        }
        return PATH_ASSETBUNDLE_STREAMING + fileName;
    }

    [DoNotToLua]
    public static bool checkAssetLuaPath()
    {
        return Directory.Exists(targetLuaPath) && Directory.Exists(targetAssetPath);
    }

    [DoNotToLua]
    public static bool CheckLuaPath()
    {
        return Directory.Exists(targetLuaPath);
    }

    [DoNotToLua]
    public static bool CheckAssetPath()
    {
        return Directory.Exists(targetAssetPath);
    }

    [DoNotToLua]
    public static bool CheckDataGamePath()
    {
        return File.Exists(PATH_GAME_DATA_ROOT);
    }

    /// <summary>
    /// mark is ServerConfig.market followed by the stored bigVersion, and chid is the channel ID
    /// from J8SDKInterface.
    /// </summary>
    [DoNotToLua]
    public static string ApplyHotfixUrl { get { return protocol + domain + "/cq/serverNew2/mark?mark=" + mark + "&chid=" + J8SDKInterface.Instance.GetChannelID(); } }

    public static string HotfixUrl
    {
        get
        {
            string d;
            // Host choice matches domain; for example, package type 4 with external_test off gives
            // protocol, then the non-test host, then "/cq/version?plat=a".
            if (package_type == (int)PACKAGE_TYPE.AND || package_type == (int)PACKAGE_TYPE.IOS_L || package_type == (int)PACKAGE_TYPE.IOS_P)
            {
                if (external_test)
                {
                    d = "test.server.example";
                }
                else
                {
                    d = "center.server.example";
                }
            }
            else
            {
                d = "test.server.example";
            }

            return protocol + d + "/cq/version?plat=" + platType;
        }
    }

    public static string HotfixUrlDownload
    {
        get
        {
            string d;
            // Differs from domain only in the host used for the three store package types when
            // external_test is off; SubPackageUrl below uses the same choice.
            if (package_type == (int)PACKAGE_TYPE.AND || package_type == (int)PACKAGE_TYPE.IOS_L || package_type == (int)PACKAGE_TYPE.IOS_P)
            {
                if (external_test)
                {
                    d = "test.server.example";
                }
                else
                {
                    d = "cdn.download.example";
                }
            }
            else
            {
                d = "test.server.example";
            }
            return protocol + d + "/data/cqvernew/" + platType + "/";
        }
    }

    public static string SubPackageUrl
    {
        get
        {
            string d;
            if (package_type == (int)PACKAGE_TYPE.AND || package_type == (int)PACKAGE_TYPE.IOS_L || package_type == (int)PACKAGE_TYPE.IOS_P)
            {
                if (external_test)
                {
                    d = "test.server.example";
                }
                else
                {
                    d = "cdn.download.example";
                }
            }
            else
            {
                d = "test.server.example";
            }
            return protocol + d + "/data/subpver/" + platType + "/";
        }
    }
    public static string PackageTypeLink { get { return protocol + domain + "/szry/server/checksvns?svncode=" + mark + "&chid=" + J8SDKInterface.Instance.GetChannelID(); } }
    /// <summary>
    /// 服务器列表地址 1.审核服
    /// </summary>
    public static string ServerListLink_Examine
    {
        get
        {
            // Maps package type to the plat query value: 5 gives 1, 6 gives 2, and types 1 to 4 or
            // any unknown type give 0.
            uint platValue = 0;
            switch (package_type)
            {
                case (int)PACKAGE_TYPE.INT_N:
                case (int)PACKAGE_TYPE.INT_A:
                case (int)PACKAGE_TYPE.INT_I:
                case (int)PACKAGE_TYPE.AND:
                    platValue = 0;
                    break;
                case (int)PACKAGE_TYPE.IOS_L:
                    platValue = 1;
                    break;
                case (int)PACKAGE_TYPE.IOS_P:
                    platValue = 2;
                    break;
            }
            return protocol + domain + "/szry/server/serversck?plat=" + platValue + "&chid=" + J8SDKInterface.Instance.GetChannelID();
        }
    }
    /// <summary>
    /// 服务器列表地址 2.默认
    /// </summary>
    public static string ServerListLink_Default { get { return protocol + domain + "/cq/serverNew2/serversrecom?mark=" + mark + "&chid=" + J8SDKInterface.Instance.GetChannelID(); } }
    [DoNotToLua]
    private static string m_serverList = string.Empty;
    /// <summary>
    /// Plain static holder with no loading logic of its own; starts as an empty string.
    /// </summary>
    public static string ServerListCache
    {
        get
        {
            return m_serverList;
        }
        set
        {
            m_serverList = value;
        }
    }
    public static string ServerGroupLink { get { return protocol + domain + "/cq/serverNew2/serverstype?mark=" + mark + "&chid=" + J8SDKInterface.Instance.GetChannelID(); } }
    public static string ServerDetailLink { get { return protocol + domain + "/cq/serverNew2/server?mark=" + mark + "&chid=" + J8SDKInterface.Instance.GetChannelID(); } }
    public static string ServerConnectSuc { get { return protocol + domain + "/cq/serverLast?channelid=" + J8SDKInterface.Instance.GetChannelID(); } }
	/// <summary>
	/// t is 1 for the two iOS package types and 2 otherwise, and p and s are appended only when
	/// non-empty, so ("", "9") ends in login_notice?t=2&amp;s=9.
	/// </summary>
	public static string NoticeListLink(string channel, string server)
    {
		int t = 2;
		string link = protocol + domain + "/cq/notice/login_notice";
		if(package_type==(int)PACKAGE_TYPE.IOS_L||package_type==(int)PACKAGE_TYPE.IOS_P)
		{
			t = 1;
		}
		link += "?t=" + t;
		if(!string.IsNullOrEmpty(channel))
		{
			link += "&p=" + channel;
			
		}
		if(!string.IsNullOrEmpty(server))
		{
			link += "&s=" + server;
		}
        return link;
    }

    /// <summary>
    /// Types 1, 3 and 4 share the same endpoint, and any other value returns an empty string; each
    /// URL ends in "?" so the caller can append its query.
    /// </summary>
    public static string GetStatisticsLink(int pType)
    {
        switch (pType)
        {
            case 1:
                return protocol + domain + "/api/tj.php?";//版号激活
            case 2:
                return protocol + domain + "/api/register.php?";//注册
            case 3:
                return protocol + domain + "/api/tj.php?";//加载进入登录界面，切换帐号,孩子进入登录界面
            case 4:
                return protocol + domain + "/api/tj.php?";// 获得sdk登录成功
        }
        return string.Empty;
    }

    /// <summary>
    /// Builds a fresh URL on each call, reading the device ID and Util.getMs() each time.
    /// </summary>
    public static string GetPointLink(int pStep)
    {
        string deviceId = PhoneInfo.Instance.GetDeviceID();
        return protocol + domain + "/cq/logClient/step?device_id=" + deviceId + "&chid=" + J8SDKInterface.Instance.GetChannelID() + "&step=" + pStep + "&tid=" + Util.getMs();
    }
    public static string LogUrl
    {
        get
        {
            return protocol + domain + "/cq/logClient/";
        }
    }
    /// <summary>
    /// True only for package type 1.
    /// </summary>
    [DoNotToLua]
    public static bool IsInternalNotSDK { get { if (package_type == (int)PACKAGE_TYPE.INT_N) { return true; } return false; } }
    private static string protocol
    {
        get
        {
            return "https://";
        }
    }
    /// <summary>
    /// Package types 4 to 6 use external_test to choose between two hosts; every other type,
    /// including an unset 0, gets the external-test host.
    /// </summary>
    private static string domain
    {
        get
        {
            string d;
            if (package_type == (int)PACKAGE_TYPE.AND || package_type == (int)PACKAGE_TYPE.IOS_L || package_type == (int)PACKAGE_TYPE.IOS_P)
            {
                if (external_test)
                {
                    d = "test.server.example";
                }
                else
                {
                    d = "center.server.example";
                }
            }
            else
            {
                d = "test.server.example";
            }
            return d;
        }
    }
    /// <summary>
    /// 热更新-获得包类型
    /// </summary>
    public static string platType
    {
        get
        {
            // Single-letter code used in hotfix URLs: types 1, 2 and 4 give "a", 3 and 5 give "i",
            // 6 gives "y", and anything else gives an empty string.
            switch (package_type)
            {
                case (int)PACKAGE_TYPE.INT_N:
                case (int)PACKAGE_TYPE.INT_A:
                case (int)PACKAGE_TYPE.AND:
                    //安卓平台
                    return "a";
                case (int)PACKAGE_TYPE.INT_I:
                case (int)PACKAGE_TYPE.IOS_L:
                    //苹果框平台
                    return "i";
                case (int)PACKAGE_TYPE.IOS_P:
                    //苹果原生平台
                    return "y";
                default:
                    return string.Empty;
            }
        }
    }

    /// <summary>
    /// 增加标志
    /// </summary>
    public static string mark
    {
        get
        {
            // Read from GameData on every access, not cached like package_type.
            string bigVersionStr = GameData.getInstance().GetLocalValue(GameData.key_bigVersion);
			return ServerConfig.market + bigVersionStr;
        }
    }
}
