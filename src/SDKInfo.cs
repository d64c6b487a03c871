/*
 * Holds device and network state in static fields: the network type, phone model, OS version, MAC
 * address, memory, battery and wifi level. Values are pushed in from outside, through the setters
 * or through SetPhoneInfo, which splits a '~'-separated string. isWifi compares the stored network
 * state with the wifi constant.
 */
using UnityEngine;

public class SDKInfo  
{
	public const string NO_NET = "null";
	public const string NET_WIFT = "wifi";
	public const string NET_2G = "2g";
	public const string NET_3G = "3g";
	public const string NET_4G = "4g";
	/// <summary>
	/// Defaults to wifi until a network-change message overwrites it.
	/// </summary>
	public static string netState = NET_WIFT;
	public static bool isIPv4 = true;

	public static string NetState
	{
		set { netState = value; }
		get { return netState; }
	}

	static string phoneModel;
	public static string PhoneModel
	{
		set { phoneModel = value;}
		get { return phoneModel;}
	}
	
	static string systemVersion;
	public static string SystemVersion
	{
		set { systemVersion = value; }
		get { return systemVersion;}
	}
	
	static string macAddress;
	public static string MACAddress
	{
		set { macAddress = value; }
		get { return macAddress; }
	}
	
	static int availMemory;
	public static int AvailMemory
	{
		set { availMemory = value; }
		get { return availMemory; }
	}
	
	static int totalMemory;
	public static int TotalMemory
	{
		set { totalMemory = value; }
		get { return totalMemory; }
	}
	
	static int batteryLevel = 0;
	public static int BatteryLevel
	{
		set { batteryLevel = value; }
		get { return batteryLevel; }
	}

	static int wifiLevel = 0;
	public static int WifiLevel
	{
		set { wifiLevel = value; }
		get { return wifiLevel; }
	}

	public static bool isWifi()
	{
		return NetState == NET_WIFT;
	}

	public static void SetPhoneInfo(string phoneInfo)
	{
		// Needs at least four fields. Fewer throw IndexOutOfRangeException, and a non-numeric
		// fourth field makes int.Parse throw after the first three fields are already stored. For
		// example "A~B~C~512" sets AvailMemory to 512, and a fifth field sets ServerConfig.IMEI.
		string[] list = phoneInfo.Split('~');
		PhoneModel = list[0];
		SystemVersion = list[1];
		MACAddress = list[2];
		AvailMemory = int.Parse(list[3]);
		// Total memory comes from Unity's SystemInfo, not from the input string.
		TotalMemory = SystemInfo.systemMemorySize;
		
		if (list.Length > 4)
		{
			ServerConfig.IMEI = list[4];
		}
	}
}
