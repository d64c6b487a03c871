/*
 * Wraps Android platform calls made through Unity's JNI bridge (AndroidJavaClass and
 * AndroidJavaObject), plus a few Unity SystemInfo reads, all as static methods. Most Android calls
 * go through the lazily cached current activity, but SetBrightness looks the activity up again
 * itself. UI work (the toast and window attributes) is posted with runOnUiThread. Battery, Wi-Fi
 * and memory readings run synchronously on the caller's thread. Failed readings come back as -1
 * for battery and Wi-Fi, and as 0 for the memory values.
 */
using UnityEngine;

public class AndroidUtil
{
    /// <summary>
    /// Filled once by currentActivity and reused for every later call; nothing in this class resets
    /// it.
    /// </summary>
    static AndroidJavaObject mCurrentActivity;

    /// <summary>
    /// 用来获取Android上下文对象
    /// </summary>
    static AndroidJavaObject currentActivity
    {
        get
        {
            // Only the first access reads UnityPlayer's static field; every later access returns
            // the cached object.
            if (mCurrentActivity == null)
            {
                AndroidJavaClass UPC = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                mCurrentActivity = UPC.GetStatic<AndroidJavaObject>("currentActivity");
            }
            return mCurrentActivity;
        }
    }

    #region 吐丝
    /// <summary>
    /// 显示Toast，用于在安卓上弹出Toast
    /// </summary>
    /// <param name="str">要弹出的文字</param>
    public static void ToastText(object str)
    {
        AndroidJavaClass Toast = new AndroidJavaClass("android.widget.Toast");

        var context = currentActivity.Call<AndroidJavaObject>("getApplicationContext");
        // Android toasts must be created and shown on the UI thread, so the toast is built inside
        // the runnable rather than here.
        currentActivity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
        {
            // str.ToString() runs inside the runnable on the UI thread, so a null argument throws
            // there rather than at the call.
            AndroidJavaObject tString = new AndroidJavaObject("java.lang.String", str.ToString());
            Toast.CallStatic<AndroidJavaObject>("makeText", context, tString, Toast.GetStatic<int>("LENGTH_SHORT")).Call("show");
        }));
    }
    #endregion

    #region 电池
    /// <summary>
    /// 获取电池的当前电量 (int 范围是0-100)  安卓手机适用
    /// </summary>
    /// <returns>获取电池的当前电量 </returns>
    public static int GetBatteryLevel()
    {
        int level = -1;
        AndroidJavaObject action = new AndroidJavaObject("android.content.IntentFilter", new object[] { "android.intent.action.BATTERY_CHANGED" });
        var context = currentActivity.Call<AndroidJavaObject>("getApplicationContext");
        // Registering with a null receiver subscribes to nothing and returns the last sticky
        // BATTERY_CHANGED intent, which carries the extras read below.
        AndroidJavaObject battery = context.Call<AndroidJavaObject>("registerReceiver", null, action);

        int mLevel = battery.Call<int>("getIntExtra", "level", 0);      //电池的现在电量。
        int mScale = battery.Call<int>("getIntExtra", "scale", 0);      //电池的满度电量。

        // The level is scaled to a percentage with integer division. For example, level 7 of scale
        // 9 gives 700 / 9 = 77. A level or scale of 0 leaves the result at -1.
        if (mLevel > 0 && mScale > 0)
        {
            level = mLevel * 100 / mScale;
        }
        return level;
    }
    #endregion

    #region wifi信号强度
    /// <summary>
    /// 获取当前WIFI的信号强度
    /// </summary>
    /// <returns>WIFI的信号强度  如果为-1  则表示获取失败</returns>
    public static int GetWifiLevel()
    {
        int level = -1;
        AndroidJavaObject WifiServiceObj = currentActivity.Call<AndroidJavaObject>("getSystemService", "wifi");
        if (WifiServiceObj != null)
        {
            AndroidJavaObject wifiInfoObj = WifiServiceObj.Call<AndroidJavaObject>("getConnectionInfo");
            if (wifiInfoObj != null)
            {
                // getRssi is the received signal strength of the current connection, in dBm.
                level = wifiInfoObj.Call<int>("getRssi");
            }
        }
        return level;
    }
    #endregion

    #region 内存信息
    /// <summary>
    /// 获取系统可用内存
    /// </summary>
    /// <returns></returns>
    public static long GetAvailableMemory()
    {
        long availablememory = 0;
        AndroidJavaObject activityManager = currentActivity.Call<AndroidJavaObject>("getSystemService", "activity");
        if (activityManager != null)
        {
            // getMemoryInfo fills this object in place, and availMem is then read from it in
            // bytes.
            AndroidJavaObject memoryInfo = new AndroidJavaObject("android.app.ActivityManager$MemoryInfo");
            activityManager.Call("getMemoryInfo", new object[] { memoryInfo });
            availablememory = memoryInfo.Get<long>("availMem");
        }
        return availablememory;
    }
    /// <summary>
    /// 获取当前应用程序占用内存
    /// </summary>
    /// <returns></returns>
    public static long GetCurProgressUsedMemory()
    {
        long getCurProgressUsedMemory = 0;
        AndroidJavaObject activityManager = currentActivity.Call<AndroidJavaObject>("getSystemService", "activity");
        if (activityManager != null)
        {
            // The app's own process is the one whose processName equals the package name. If no
            // process matches, the result stays 0.
            string packageName = currentActivity.Call<AndroidJavaObject>("getApplicationInfo").Get<string>("packageName");
            AndroidJavaObject mRunningProcess = activityManager.Call<AndroidJavaObject>("getRunningAppProcesses");
            int count = mRunningProcess.Call<int>("size");
            for (int i = 0; i < count; i++)
            {
                AndroidJavaObject mRunningProcessObject = mRunningProcess.Call<AndroidJavaObject>("get", i);
                int mRunningProcessObjectPid = mRunningProcessObject.Get<int>("pid");
                string mRunningProcessObjectProcessName = mRunningProcessObject.Get<string>("processName");
                int[] pid = { mRunningProcessObjectPid };
                // PSS is queried for each process visited, one pid at a time, until the matching
                // process is reached.
                AndroidJavaObject[] processMemoryInfo = activityManager.Call<AndroidJavaObject[]>("getProcessMemoryInfo", new object[] { pid });
                int Pss = processMemoryInfo[0].Call<int>("getTotalPss");
                if (mRunningProcessObjectProcessName.Equals(packageName))
                {
                    // TotalPss is in kB. The cast to long comes first, so the multiplication does
                    // not overflow int above roughly 2 GB.
                    getCurProgressUsedMemory = (long)Pss * 1024;
                    break;
                }
            }
        }
        return getCurProgressUsedMemory;
    }

    /// <summary>
    /// 获取系统总内存
    /// </summary>
    /// <returns></returns>
    public static long GetTotalMemory()
    {
        long totalmemory = 0;
        string path = "/proc/meminfo";
        string content = string.Empty;
        try
        {
            AndroidJavaObject FileReader = new AndroidJavaObject("java.io.FileReader", path);
            AndroidJavaObject bufferedReader = new AndroidJavaObject("java.io.BufferedReader", FileReader, 8192);
            // Only the first line is read, which in /proc/meminfo is the MemTotal entry, e.g.
            // "MemTotal:  3809036 kB". Splitting at ':' and removing "kB" leaves "  3809036 ",
            // which long.Parse accepts with its surrounding spaces, giving 3809036 * 1024 bytes.
            // Any exception is logged and 0 is returned.
            content = bufferedReader.Call<string>("readLine");
            content = content.Split(':')[1].Replace("kB", string.Empty);
            totalmemory = long.Parse(content) * 1024;
            bufferedReader.Call("close");
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }
        return totalmemory;
    }
    #endregion
    #region 屏幕
    public static void SetBrightness(float Brightness)
    {
        AndroidJavaObject Activity = null;
        // Looked up afresh here instead of through the cached currentActivity.
        Activity = (new AndroidJavaClass("com.unity3d.player.UnityPlayer")).GetStatic<AndroidJavaObject>("currentActivity");
        Activity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
        {
            AndroidJavaObject window = null;
            AndroidJavaObject layoutParams = null;

            window = Activity.Call<AndroidJavaObject>("getWindow");
            layoutParams = window.Call<AndroidJavaObject>("getAttributes");
            // In Android's WindowManager.LayoutParams, screenBrightness ranges from 0 to 1, and a
            // negative value falls back to the system brightness. Window attributes must be
            // changed on the UI thread, hence the runnable.
            layoutParams.Set<float>("screenBrightness", Brightness);
            window.Call("setAttributes", layoutParams);
        }));
    }
    #endregion

    #region Unity

    /// <summary>设备UID</summary>
    public static string GetDeviceUID()
    {
        return SystemInfo.deviceUniqueIdentifier;
    }

    /// <summary>设备型号</summary>
    public static string GetDeviceModel()
    {
        return SystemInfo.deviceModel;
    }

    /// <summary>设备名称</summary>
    public static string GetDeviceName()
    {
        return SystemInfo.deviceName;
    }

    /// <summary>设备类型</summary>
    public static DeviceType GetDeviceType()
    {
        return SystemInfo.deviceType;
    }

    /// <summary>操作系统</summary>
    public static string GetOperatingSystem()
    {
        return SystemInfo.operatingSystem;
    }

    /// <summary>系统内存大小</summary>
    public static long GetSystemMemorySize()
    {
        // systemMemorySize is in megabytes. The cast to long comes before the multiplications, so
        // 4096 MB gives 4294967296 bytes, which is beyond int's range.
        return (long)SystemInfo.systemMemorySize * 1024 * 1024;
    }

    /// <summary>网络连接状态</summary>
    public static NetworkReachability GetNetworkReachability()
    {
        return Application.internetReachability;
    }

    #endregion
}
