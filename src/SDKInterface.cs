using UnityEngine;

/// <summary>
/// The game's side of the native SDK bridge: the shipped sdk config and the SDK log.
/// </summary>
public static class SDKInterface
{
	// "<bool IsPackageAll> <SDKPlatformType name | nosdk> [<channel> <market>]", parsed by SDKPlatform.Init.
	private const string CONFIG_PATH = "txt/sdk_config";

	private static string m_sdkConfig = null;

	/// <summary>
	/// Null until Create has read the config, or when no config is shipped.
	/// </summary>
	public static string SdkConfig { get { return m_sdkConfig; } }

	public static void Create()
	{
		TextAsset config = Resources.Load<TextAsset>(CONFIG_PATH);
		// Trimmed so a trailing line break does not stick to the last word.
		m_sdkConfig = config == null ? null : config.text.Trim();
	}

	public static void Print(string msg)
	{
		Debug.Log("SDK: " + msg);
	}

	/// <summary>
	/// Goes to GlobalPath.isOpenPush. No push service runs on this side, so push stays closed.
	/// </summary>
	public static bool GetShieldPush()
	{
		return false;
	}
}
