using UnityEngine;
using System;

public class iosUtil
{
    #region 获取对应信息
    /// <summary>
    /// 检测电量剩余比
    /// </summary>
    public static float GetBatteryLevel()
    {
        // Return value is scaled by 100 in GameProfiler.GetBattery, so it is read as a
        // fraction 0 to 1.
        return 0;
    }

    /// <summary>
    /// 获取可用内存
    /// </summary>
    /// <returns></returns>
    public static long GetAvailableMemory()
    {
        // The iOS memory getters return 0, which size2string shows as "0B".
        return 0l;
    }

    /// <summary>
    /// 获取已使用内存
    /// </summary>
    /// <returns></returns>
    public static long GetCurProgressUsedMemory()
    {
        return 0l;
    }

    /// <summary>
    /// 获取总内存
    /// </summary>
    /// <returns></returns>
    public static long GetTotalMemory()
    {
        return 0l;
    }

    /// <summary>
    /// 获取设备UID
    /// </summary>
    /// <returns></returns>
    public static String GetDeviceUID()
    {
        return SystemInfo.deviceUniqueIdentifier;
    }

    /// <summary>
    /// 获取设备型号
    /// </summary>
    /// <returns></returns>
    public static String GetDeviceModel()
    {
        return SystemInfo.deviceModel;
    }

    /// <summary>
    /// 获取设备名称
    /// </summary>
    /// <returns></returns>
    public static String GetDeviceName()
    {
        return SystemInfo.deviceName;
    }

    /// <summary>
    /// 获取设备类型
    /// </summary>
    /// <returns></returns>
    public static DeviceType GetDeviceType()
    {
        return SystemInfo.deviceType;
    }

    /// <summary>
    /// 获取操作系统
    /// </summary>
    /// <returns></returns>
    public static String GetOperatingSystem()
    {
        return SystemInfo.operatingSystem;
    }

    /// <summary>
    /// 获取游戏可用内存
    /// </summary>
    /// <returns></returns>
    public static long GetSystemMemorySize()
    {
        // systemMemorySize is in megabytes; the cast to long before multiplying keeps large
        // devices from overflowing int.
        return (long)SystemInfo.systemMemorySize * 1024 * 1024;
    }

    /// <summary>
    /// 获取系统网络是否可用
    /// </summary>
    /// <returns></returns>
    public static NetworkReachability GetNetworkReachability()
    {
        return Application.internetReachability;
    }
    #endregion
}
