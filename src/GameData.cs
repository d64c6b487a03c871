/*
 * Keeps the game's key-value settings as a JSON object in two copies: one bundled as a Unity text
 * resource and only read, and one file under the persistent data path that Save and Delete
 * rewrite. Init must run before any other instance method. It loads the bundled copy, then loads
 * the persistent file if it exists, or else adopts the bundled data and writes it out as the first
 * persistent file. Each Save or Delete re-encodes the whole dictionary and overwrites that file.
 * GetLocalValue reads the persistent copy and GetSourceValue the bundled one; both return strings,
 * or null for a missing key.
 */
using BestHTTP.JSON;
using System.IO;
using System.Collections.Generic;
using SLua;

/// <summary>
/// 本地数据
/// 1.程序制出包时，必须包含一份资源目录下的配置文件
/// 2.程序运行时，读取的先是活动目录，如果没有，再去读取资源
/// 3.存、删除操作，只操作活动目录，资源目录只用于读取
/// 
/// 4.资源目录下对应的是母包文件
/// 5.活动目录下对应的是小包文件
/// </summary>
[CustomLuaClass]
public class GameData
{
	/// <summary>
	/// Key names looked up in the JSON object; GlobalPath reads packgeType, platformMacro,
	/// hotfix_flag, external_test and bigVersion through GetLocalValue.
	/// </summary>
	public static string key_bigVersion = "bigVersion";
	public static string key_miniVersion = "miniVersion";
	public static string key_auditVersion = "auditVersion";
	public static string key_bundleVersionCode = "bundleVersionCode";
	public static string key_hotfix_flag = "hotfix_flag";
	public static string key_packgeType = "packgeType";
	public static string key_platformMacro = "platformMacro";
	public static string key_subpackageIndex = "subpackageIndex";
	public static string key_subpackageTotal = "subpackageTotal";
	public static string key_debug_log_local = "debug_log_local";
	public static string key_debug_log_https = "debug_log_https";
	public static string key_external_test = "external_test";
	public static string key_external_channel_id = "external_channel_id";
	public static string key_internal_channel_id = "internal_channel_id";

	/// <summary>
	/// Both dictionaries are static, so every GameData instance, including the one from
	/// getInstance, sees the same data.
	/// </summary>
	private static Dictionary<string, object> m_gameData; //本地数据
	static Dictionary<string, object> m_sourceData; //源数据

	static GameData m_instance;

	public GameData()
	{
	}

	/// <summary>
	/// Lazily creates the shared instance on first call; it holds no state of its own because all
	/// data lives in static fields.
	/// </summary>
	public static GameData getInstance()
	{
		if (m_instance == null)
		{
			m_instance = new GameData();
		}
		return m_instance;
	}

	/// <summary>
	/// func is optional and runs synchronously at the end, after both dictionaries have been
	/// assigned.
	/// </summary>
	public void Init(EVENT_VOID func)
	{
		UnityEngine.Debug.Log("GameData.Init");

		//先读取源
		m_sourceData = ReadFileBySource();

		bool isDataGamePath = GlobalPath.CheckDataGamePath();
		if(isDataGamePath)
		{
			m_gameData = ReadFileByLocal();
		}
		else
		{
			m_gameData = m_sourceData;
			// First launch with no persistent file: writing the bundled data out makes
			// CheckDataGamePath true on later runs, so those runs read the local file instead.
			WriteFile();
		}

		if (func != null)
		{
			func();
		}
	}

	/// <summary>
	/// 从资源读取数据
	/// </summary>
	private Dictionary<string, object> ReadFileBySource()
	{
		string filePath = GlobalPath.PATH_GAME_DATA_RESOURCE;
		// Resources.Load takes a path relative to a Resources folder without the file extension.
		UnityEngine.TextAsset textAsset = UnityEngine.Resources.Load<UnityEngine.TextAsset>(filePath);
		if (textAsset == null)
		{
			UnityEngine.Debug.LogError("Load Path: " + filePath + "fail.");
			return null;
		}

		// The as cast yields null when the decoded JSON top level is not an object.
		return Json.Decode(textAsset.text) as Dictionary<string, object>;
	}

	/// <summary>
	/// 从活动目录读取数据
	/// </summary>
	private Dictionary<string, object> ReadFileByLocal()
	{
		// Reached only after CheckDataGamePath found the file; reads it whole and decodes it the
		// same way as the bundled copy.
		string text = File.ReadAllText(GlobalPath.PATH_GAME_DATA_ROOT);
		return Json.Decode(text) as Dictionary<string, object>;
	}


	private void WriteFile()
	{
		string filePath = GlobalPath.PATH_GAME_DATA_ROOT;
		UnityEngine.Debug.Log("WriteFile: " + filePath);

		string text = Json.Encode(m_gameData);
		// FileMode.Create truncates an existing file, so after each write the file holds exactly
		// the current dictionary.
		FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite);
		StreamWriter sw = new StreamWriter(fs);
		sw.Write(text);
		sw.Flush();
		sw.Close();
		fs.Close();

		UnityEngine.Debug.Log("GameData.WriteFile Succeed");
	}

	/// <summary>
	/// Inserts or overwrites the key, then persists immediately; obj is serialized by Json.Encode
	/// on that write.
	/// </summary>
	public void Save(string key, object obj)
	{
		if (m_gameData.ContainsKey(key))
		{
			m_gameData[key] = obj;
		}
		else
		{
			m_gameData.Add(key, obj);
		}

		WriteFile();
	}

	/// <summary>
	/// A missing key is ignored, but the file is rewritten either way.
	/// </summary>
	public void Delete(string key)
	{
		if (m_gameData.ContainsKey(key))
		{
			m_gameData.Remove(key);
		}

		WriteFile();
	}

	/// <summary>
	/// 从本地动态目录获取数据
	/// </summary>
	public string GetLocalValue(string key)
	{
		if (m_gameData.ContainsKey(key))
		{
			// Values come back through ToString, so a stored JSON number 3 is returned as "3".
			return m_gameData[key].ToString();
		}
		return null;
	}

	/// <summary>
	/// 从配置表中获得静态数据
	/// </summary>
	public string GetSourceValue(string key)
	{
		// Checks for null because ReadFileBySource returns null when the resource cannot be
		// loaded.
		if (m_sourceData != null && m_sourceData.ContainsKey(key))
		{
			return m_sourceData[key].ToString();
		}

		return null;
	}

	/// <summary>
	/// Drops local changes: the persistent copy is replaced by the bundled data and the file is
	/// rewritten. Hidden from Lua.
	/// </summary>
	[DoNotToLua]
	public void ReplaceSourceToLocal()
	{
		m_gameData = m_sourceData;
		WriteFile();
	}
}
