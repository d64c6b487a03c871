/*
 * Debug overlay that shows the values AndroidUtil reports, with a button that raises a test toast.
 * OnGUI refreshes the cached strings through UpdataInfo on every 60th frame, and draws labels from
 * them on every call, so the Android calls don't run on each GUI event. On any other platform the
 * component disables itself the first time OnGUI runs.
 */
using UnityEngine;
using System;
using SLua;

public class AndroidUtilGUI : MonoBehaviour
{
    /// <summary>
    /// Display strings stay empty until the first refresh at frame 60.
    /// </summary>
    string mDeviceUID = string.Empty;
    string mDeviceModel = string.Empty;
    string mDeviceName = string.Empty;
    string mDeviceType = string.Empty;
    string mDeviceSystem = string.Empty;
    string mDeviceMemSize = string.Empty;
    string mDeviceNet = string.Empty;
    string mBattery = string.Empty;
    string mMemAva = string.Empty;
    string mMemUse = string.Empty;
    string mMemTol = string.Empty;

    void OnGUI()
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            base.enabled = false;
            return;
        }
        // OnGUI runs for several GUI events per frame, so a refresh frame may call UpdataInfo more
        // than once.
        if (Time.frameCount % 60 == 0)
        {
            UpdataInfo();
        }

        GUILayout.Space(100);

        GUILayout.Label("Android提供====================");
        if (GUILayout.Button("测试冒泡提示", GUILayout.Height(50), GUILayout.Width(200)))
        {
            AndroidUtil.ToastText("这是一条短类型的冒泡提示");
        }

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
    private void UpdataInfo()
    {
        mBattery = AndroidUtil.GetBatteryLevel().ToString();
        mMemAva = size2string(AndroidUtil.GetAvailableMemory());
        mMemUse = size2string(AndroidUtil.GetCurProgressUsedMemory());
        mMemTol = size2string(AndroidUtil.GetTotalMemory());

        mDeviceUID = AndroidUtil.GetDeviceUID();
        mDeviceModel = AndroidUtil.GetDeviceModel();
        mDeviceName = AndroidUtil.GetDeviceName();
        // Enum.GetName turns the enum value into its name as text, e.g. Handheld.
        mDeviceType = Enum.GetName(typeof(DeviceType), AndroidUtil.GetDeviceType());
        mDeviceSystem = AndroidUtil.GetOperatingSystem();
        mDeviceMemSize = size2string(AndroidUtil.GetSystemMemorySize());
        mDeviceNet = Enum.GetName(typeof(NetworkReachability), AndroidUtil.GetNetworkReachability());
    }

    private string size2string(long size)
    {
        string str = string.Empty;
        // The thresholds are strict: exactly 1048576 bytes takes the K branch and prints "1024K",
        // while 1572864 bytes prints "1.5M". The "###.##" format keeps at most two decimals and
        // drops trailing zeros, so 2.0 prints "2". Sizes of 1024 or less, including the 0 that
        // failed memory reads return, print in bytes.
        if (size > 1024 * 1024)
        {
            str = string.Format("{0:###.##}", size / 1024f / 1024f) + "M";
        }
        else if (size > 1024)
        {
            str = string.Format("{0:###.##}", size / 1024f) + "K";
        }
        else
        {
            str = size + "B";
        }
        return str;
    }
}
