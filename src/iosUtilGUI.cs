/*
 * Shows an on-screen panel of device values from iosUtil and Unity's SystemInfo on iPhone builds,
 * refreshing cached strings every 60th frame from OnGUI. On any other platform the component
 * disables itself at its first GUI pass.
 */
using UnityEngine;
using System;

public class iosUtilGUI : MonoBehaviour
{
    private String mDeviceUID = String.Empty;
    private String mDeviceModel = String.Empty;
    private String mDeviceName = String.Empty;
    private String mDeviceType = String.Empty;
    private String mDeviceSystem = String.Empty;
    private String mDeviceMemSize = String.Empty;
    private String mDeviceNet = String.Empty;
    private String mBattery = String.Empty;
    private String mMemAva = String.Empty;
    private String mMemUse = String.Empty;
    private String mMemTol = String.Empty;

    void OnGUI()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // The labels read cached fields, so they show empty strings until the first frame
            // count divisible by 60.
            if (Time.frameCount % 60 == 0)
            {
                this.UpdataInfo();
            }

            GUILayout.Space(100);
            GUILayout.Label("IOS提供====================");
            GUILayout.Label("电池比例：" + mBattery, GUILayout.Height(25));
            GUILayout.Label("可用内存：" + mMemAva, GUILayout.Height(25));
            GUILayout.Label("占用内存：" + mMemUse, GUILayout.Height(25));
            GUILayout.Label("总内存：" + mMemTol, GUILayout.Height(25));
            GUILayout.Space(20);
            
            GUILayout.Label("Unity提供====================");
            GUILayout.Label("设备UID：" + mDeviceUID, GUILayout.Height(25));
            GUILayout.Label("设备型号：" + mDeviceModel, GUILayout.Height(25));
            GUILayout.Label("设备名称：" + mDeviceName, GUILayout.Height(25));
            GUILayout.Label("设备类型：" + mDeviceType, GUILayout.Height(25));
            GUILayout.Label("操作系统：" + mDeviceSystem, GUILayout.Height(25));
            GUILayout.Label("设备内存：" + mDeviceMemSize, GUILayout.Height(25));
            GUILayout.Label("网络状态：" + mDeviceNet, GUILayout.Height(25));
        }
        else
        {
            // Disabling stops further OnGUI calls, so the panel never appears off iPhone.
            this.enabled = false;
        }
    }

    /// <summary>
    /// 更新信息
    /// </summary>
    private void UpdataInfo()
    {
        // The battery value is shown as iosUtil returns it, unscaled, whereas GameProfiler
        // multiplies it by 100.
        mBattery = iosUtil.GetBatteryLevel().ToString();
        mMemAva = this.size2string(iosUtil.GetAvailableMemory());
        mMemUse = this.size2string(iosUtil.GetCurProgressUsedMemory());
        mMemTol = this.size2string(iosUtil.GetTotalMemory());

        mDeviceUID = iosUtil.GetDeviceUID();
        mDeviceModel = iosUtil.GetDeviceModel();
        mDeviceName = iosUtil.GetDeviceName();
        mDeviceType = Enum.GetName(typeof(DeviceType), iosUtil.GetDeviceType());
        mDeviceSystem = iosUtil.GetOperatingSystem();
        // GetSystemMemorySize converts SystemInfo's megabyte figure to bytes so it goes through
        // the same size2string formatting.
        mDeviceMemSize = this.size2string(iosUtil.GetSystemMemorySize());
        mDeviceNet = Enum.GetName(typeof(NetworkReachability), iosUtil.GetNetworkReachability());
    }

    /// <summary>
    /// 字节转换文字
    /// </summary>
    /// <param name="size"></param>
    /// <returns></returns>
    private String size2string(long size)
    {
        String strMem = String.Empty;
        // Same thresholds as GameProfiler.size2string: above 1 MiB in M, above 1024 bytes in K
        // with up to two decimals, else the raw byte count; 2097152 gives 2M and 512 gives 512B.
        if (size > 1024 * 1024)
        {
            strMem = string.Format("{0:###.##}", (float)size / 1024.0f / 1024.0f) + "M";
        }
        else if (size > 1024)
        {
            strMem = string.Format("{0:###.##}", (float)size / 1024.0f) + "K";
        }
        else
        {
            strMem = size + "B";
        }

        return strMem;
    }
}
