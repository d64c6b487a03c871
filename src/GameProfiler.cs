/*
 * Measures frame rate once per interval, raises Lua events when low frame rates repeat, and can
 * append per-device performance rows to a text file under the persistent data path. Update drives
 * everything: it computes FPS, feeds the two low-FPS counters, adds log entries, picks the
 * platform recorder, and adds or removes a GameProfilerGUI component that calls DrawFPS and
 * DrawLog from OnGUI through the static Instance set in Awake. The recorders share mIsInited so
 * the device header and column titles are written once before data rows. CheckPing separately
 * resolves a host, pings it and reports the time to Lua.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Net;
using System.IO;
using System.Text;
using SLua;

/// <summary>
/// 游戏性能检测， 包括帧率和手机资源。
/// 注意： 检测收集的资料将记录到 Application.persistentDataPath 下的文件，需自行拷贝保存
/// </summary>
[CustomLuaClass]
public class GameProfiler : MonoBehaviour
{
    /// <summary>
    /// 单例
    /// </summary>
    public static GameProfiler Instance = null;

    /// <summary>
    /// 检测出低帧率后的 记录数据的保存地址
    /// </summary>
    public string LOG_FILE_PATH = "_profiler_log.txt";
    /// <summary>
    /// 1M  mem 的字节量
    /// </summary>
    public const float UNIT_MEM = 1024f * 1024f;

    /// <summary>
    /// 帧率统计刷新时间
    /// </summary>
    private float mUpdateInterval = 1f;

    /// <summary>
    /// 开始统计的时间
    /// </summary>
    private float mLastInterval;

    /// <summary>
    /// 当前间隔时间内的帧数
    /// </summary>
    private int mFrames;

    /// <summary>
    /// 帧率统计值
    /// </summary>
    private float mFps;

    /// <summary>
    /// fps  第一个监控临界值 低于这个值将记录log，收集的最新一个log 将输出
    /// </summary>
    public int FPS_LIMIT_FIRST = 30;

    /// <summary>
    /// 低于第一个临界值的次数达到这个值的倍数时触发事件
    /// </summary>
    public int FPS_LIMIT_FIRST_TIME = 10;

    /// <summary>
    /// 第二个监控临界值 低于这个值将记录log，收集的最新一个log 将输出
    /// </summary>
    public int FPS_LIMIT_SECOND = 20;

    /// <summary>
    /// 低于第二个临界值的次数达到这个值的倍数时触发事件
    /// </summary>
    public int FPS_LIMIT_SECOND_TIME = 5;

    /// <summary>
    /// 每帧时间(ms)
    /// </summary>
    private float mMs;

    /// <summary>
    /// 低帧率记录列表
    /// </summary>
    private List<string> mLogList = new List<string>();

    /// <summary>
    /// log滑动显示区域
    /// </summary>
    private Vector2 mLogScroll = Vector2.zero;

    /// <summary>
    /// 用于交替写入性能记录
    /// </summary>
    private bool mLastLog;

    /// <summary>
    /// Event names passed as the first argument to the Lua HandleEvent function when low frame
    /// rates repeat; eventSecond belongs to the lower threshold.
    /// </summary>
    public string eventFirst = "EVT_LESS_FPS_FIRST";
    public string eventSecond = "EVT_LESS_FPS_SECOND";

    //GUI字体大小
    public int fontSizeFps = 30;
    public int fontSizeLog = 20;

    //FPS计数器
    private List<float> mFpsLimitFirst = new List<float>();
    /// <summary>
    /// Each list holds consecutive low FPS samples; only their Count is used, to fire an event on
    /// every multiple of the matching _TIME value, and Update clears both on the first interval
    /// that does not qualify.
    /// </summary>
    private List<float> mFpsLimitSecond = new List<float>();

    void Awake()
    {
        // The last profiler to wake becomes the instance that GameProfilerGUI draws from.
        Instance = this;
    }

    //Ping时间
    public int pingTime;
    /// <summary>
    /// GUI样式
    /// </summary>
    private GUIStyle mStyle = new GUIStyle();

    /// <summary>
    /// 是否已写入设备信息
    /// </summary>
    private bool mIsInited = false;

    //低帧率监听
    public bool isStartListener = false;
    /// <summary>
    /// When true, samples are still counted and logged but neither Lua event is raised.
    /// </summary>
    public bool isEnergyCons = false;

    //是否记录低帧率日志
    public bool isOpenRecord = false;

    //是否显示GUI
    public bool isOpenGUI = false;
    /// <summary>
    /// Added to and destroyed from this GameObject by Update to follow isOpenGUI.
    /// </summary>
    private GameProfilerGUI compGUI = null;

    /// <summary>
    /// Start runs once, so the file name becomes a full path under Application.persistentDataPath
    /// before any record is written, and FPS timing begins here.
    /// </summary>
    void Start()
    {
        //初始化日志存放位置
        LOG_FILE_PATH = Application.persistentDataPath + "/" + LOG_FILE_PATH;

        mLastInterval = Time.realtimeSinceStartup;
        mFrames = 0;
    }

    void Update()
    {
        mFrames++;
        float nTime = Time.realtimeSinceStartup;
        // FPS is the frame count over the real time elapsed, measured once more than
        // mUpdateInterval seconds have passed; for example 45 frames over 1.5 s gives 30 FPS and
        // an mMs of about 33.33.
        if (nTime > mLastInterval + mUpdateInterval)
        {
            mFps = mFrames / (nTime - mLastInterval);
            mMs = 1000f / Mathf.Max(mFps, 0.00001f);
            mFrames = 0;
            mLastInterval = nTime;

            //判断Fps是否达到报错标准
            if (isStartListener && FPS_LIMIT_FIRST > 0 && mFps < FPS_LIMIT_FIRST)
            {
                //打开计数器
                bool isBroke = false;
                // A sample below FPS_LIMIT_SECOND is counted in both lists; when it triggers
                // eventSecond, isBroke suppresses eventFirst for the same interval. With
                // FPS_LIMIT_SECOND_TIME 5, the fifth, tenth and later consecutive samples below 20
                // fire eventSecond.
                if (mFps < FPS_LIMIT_SECOND)
                {
                    //第二数据储存区
                    mFpsLimitSecond.Add(mFps);
                    //处理事件函数
                    if (mFpsLimitSecond.Count % FPS_LIMIT_SECOND_TIME == 0 && !isEnergyCons)
                    {
                        CLuaManager.getInstance().callFunction("HandleEvent", new object[] { eventSecond, null });
                        isBroke = true;
                    }
                }

                //第一数据储存区
                mFpsLimitFirst.Add(mFps);
                //处理第一区帧数率
                if (mFpsLimitFirst.Count % FPS_LIMIT_FIRST_TIME == 0 && !isEnergyCons && !isBroke)
                {
                    CLuaManager.getInstance().callFunction("HandleEvent", new object[] { eventFirst, null });
                }

                //开始记录数据
                if (isOpenRecord)
                {
                    // Each qualifying interval adds an entry whose text after '|' is the raw FPS
                    // that DrawLog parses; mLastLog alternates, so only every second such interval
                    // (first, third, fifth...) writes a row to the file. Other platforms record
                    // nothing.
                    if (Application.platform == RuntimePlatform.WindowsEditor)
                    {
                        mLogList.Add(DateTime.Now.ToString() + "  " + mFps.ToString("f2") + "/" + FPS_LIMIT_FIRST + "|" + mFps);
                        if (!mLastLog)
                        {
                            this.recordProfilerWindows();
                            mLastLog = true;
                        }
                        else
                        {
                            mLastLog = false;
                        }
                    }
                    else if (Application.platform == RuntimePlatform.Android)
                    {
                        mLogList.Add(DateTime.Now.ToString() + "  " + mFps.ToString("f2") + "/" + FPS_LIMIT_FIRST + "|" + mFps);
                        if (!mLastLog)
                        {
                            this.recordProfilerAndroid();
                            mLastLog = true;
                        }
                        else
                        {
                            mLastLog = false;
                        }
                    }
                    else if (Application.platform == RuntimePlatform.IPhonePlayer)
                    {
                        mLogList.Add(DateTime.Now.ToString() + "  " + mFps.ToString("f2") + "/" + FPS_LIMIT_FIRST + "|" + mFps);
                        if (!mLastLog)
                        {
                            this.recordProfilerIOS();
                            mLastLog = true;
                        }
                        else
                        {
                            mLastLog = false;
                        }
                    }
                }
            }
            else
            {
                // An interval at or above FPS_LIMIT_FIRST, or with the listener off, resets both
                // counters, so events need consecutive low samples.
                if (mFpsLimitFirst.Count > 0)
                {
                    mFpsLimitFirst.Clear();
                }
                if (mFpsLimitSecond.Count > 0)
                {
                    mFpsLimitSecond.Clear();
                }
            }
        }

        //监测当前脚本挂载对象
        if (isOpenGUI)
        {
            // After Destroy, compGUI compares equal to null under Unity's object equality, so
            // turning isOpenGUI back on adds a fresh component.
            if (compGUI == null)
            {
                compGUI = this.gameObject.AddComponent<GameProfilerGUI>();
            }
        }
        else
        {
            if (compGUI != null)
            {
                Destroy(compGUI);
            }
        }
    }

    /// <summary>
    /// 绘制FPS帧数
    /// </summary>
    public void DrawFPS()
    {
        ////修改Fps显示色
        if (mFps < FPS_LIMIT_SECOND)
        {
            // Red below FPS_LIMIT_SECOND, yellow below FPS_LIMIT_FIRST, white otherwise; with
            // limits 30 and 20, 25 FPS shows yellow.
            mStyle.normal.textColor = Color.red;
        }
        else if (mFps < FPS_LIMIT_FIRST)
        {
            mStyle.normal.textColor = Color.yellow;
        }
        else
        {
            mStyle.normal.textColor = Color.white;
        }

        mStyle.fontSize = fontSizeFps;

        GUILayout.BeginVertical("Box");
        // These labels use fixed rectangles rather than the layout, spaced 30 pixels apart
        // starting at y 100.
        GUI.Label(new Rect(0, 100, 200, 20), mFps.ToString("f2") + "FPS", mStyle);
        GUI.Label(new Rect(0, 130, 200, 20), Screen.width + "x" + Screen.height, mStyle);

        // Index 0 is all counted players and index 1 those on the visible layers, as
        // GetPlayerCount builds them.
        Int32[] numPlayer = GetPlayerCount();
        // 视野角色统计
        GUI.Label(new Rect(0, 160, 200, 20), "视野玩家：" + numPlayer[1], mStyle);

        // 内存角色统计
        GUI.Label(new Rect(0, 190, 200, 20), "全部玩家：" + numPlayer[0], mStyle);

        GUILayout.EndVertical();
    }

    /// <summary>
    /// 绘制log信息
    /// </summary>
    public void DrawLog()
    {
        // GameProfilerGUI calls this only when isOpenRecord is set; nothing is drawn until a
        // low-FPS entry exists.
        if (mLogList == null || mLogList.Count == 0)
        {
            return;
        }

        mStyle.fontSize = fontSizeLog;

        GUILayout.Space(140);

        //显示log路径
        GUILayout.Label("log path == " + LOG_FILE_PATH, mStyle);

        GUILayout.BeginVertical("Box");
        mLogScroll = GUILayout.BeginScrollView(mLogScroll);

        int nLessFirst = 0;
        int nLessSecond = 0;
        // Every entry is recounted on each GUI pass by parsing the FPS after '|'; with limits 30
        // and 20, an entry of 18.5 counts toward the lower band and 25 toward the upper.
        for (int i = 0; i < mLogList.Count; i++)
        {
            var item = mLogList[i];
            var parts = item.Split('|');
            var fps = float.Parse(parts[1]);

            if (fps < FPS_LIMIT_SECOND)
            {
                nLessSecond++;
            }
            else if (fps < FPS_LIMIT_FIRST)
            {
                nLessFirst++;
            }
        }

        mStyle.normal.textColor = Color.yellow;
        GUILayout.Label("less " + FPS_LIMIT_FIRST + " fps count == " + nLessFirst, mStyle);
        mStyle.normal.textColor = Color.red;
        GUILayout.Label("less " + FPS_LIMIT_SECOND + " fps count == " + nLessSecond, mStyle);

        GUILayout.EndScrollView();
        GUILayout.EndVertical();
    }

    #region 记录windows平台性能
    /// <summary>
    /// 记录windows平台的性能
    /// </summary>
    private void recordProfilerWindows()
    {
        // The device header and column titles go to the file once per component, before the first
        // data row; the Windows recorder writes fixed values instead of querying the machine.
        if (!mIsInited)
        {
            this.writeDevice(
                this.size2string(8589934592),
                "Windows",
                "Windows",
                "Windows",
                Enum.GetName(typeof(DeviceType), DeviceType.Unknown),
                "Windows");
            this.writeTitle();
            mIsInited = true;
        }

        this.writeLog(
            mFps.ToString("f2"),
            mMs.ToString("f2"),
            this.size2string(8589934592),
            this.size2string(8589934592),
            Enum.GetName(typeof(NetworkReachability), NetworkReachability.ReachableViaLocalAreaNetwork),
            "100%");
    }
    #endregion

    #region 记录安卓平台性能
    /// <summary>
    /// 记录安卓平台的性能
    /// </summary>
    private void recordProfilerAndroid()
    {
        if (!mIsInited)
        {
            this.writeDevice(
                this.size2string(AndroidUtil.GetTotalMemory()),
                AndroidUtil.GetOperatingSystem(),
                AndroidUtil.GetDeviceModel(),
                AndroidUtil.GetDeviceName(),
                Enum.GetName(typeof(DeviceType), AndroidUtil.GetDeviceType()),
                AndroidUtil.GetDeviceUID());
            this.writeTitle();
            mIsInited = true;
        }

        this.writeLog(
            mFps.ToString("f2"),
            mMs.ToString("f2"),
            this.size2string(AndroidUtil.GetCurProgressUsedMemory()),
            this.size2string(AndroidUtil.GetAvailableMemory()),
            Enum.GetName(typeof(NetworkReachability), AndroidUtil.GetNetworkReachability()),
            AndroidUtil.GetBatteryLevel().ToString() + "%");
    }
    #endregion

    #region 记录苹果平台性能
    /// <summary>
    /// 记录苹果平台的性能
    /// </summary>
    private void recordProfilerIOS()
    {
        if (!mIsInited)
        {
            this.writeDevice(
                this.size2string(iosUtil.GetTotalMemory()),
                iosUtil.GetOperatingSystem(),
                iosUtil.GetDeviceModel(),
                iosUtil.GetDeviceName(),
                Enum.GetName(typeof(DeviceType), iosUtil.GetDeviceType()),
                iosUtil.GetDeviceUID());
            this.writeTitle();
            mIsInited = true;
        }

        // iosUtil returns battery as a float that is multiplied by 100 and truncated, so 0.456
        // becomes 45%, while the Android value is written unscaled.
        this.writeLog(
            mFps.ToString("f2"),
            mMs.ToString("f2"),
            this.size2string(iosUtil.GetCurProgressUsedMemory()),
            this.size2string(iosUtil.GetAvailableMemory()),
            Enum.GetName(typeof(NetworkReachability), iosUtil.GetNetworkReachability()),
            ((Int32)(iosUtil.GetBatteryLevel() * 100)).ToString() + "%");
    }
    #endregion

    #region 设备与log输出
    /// <summary>
    /// 写入设备信息
    /// </summary>
    /// <param name="memTolStr">内存大小</param>
    /// <param name="deviceSystemStr">系统</param>
    /// <param name="deviceModelStr">设备型号</param>
    /// <param name="deviceNameStr">设备名称</param>
    private void writeDevice(String memTolStr, String deviceSystemStr, String deviceModelStr, String deviceNameStr, String deviceTypeStr, String deviceUIDStr)
    {
        string all = string.Empty;
        all += string.Format("\n=======================================================================");
        // Builds one block framed by separator lines with total memory, system, model, name,
        // device type and UID.
        all += string.Format("\n总内存：" +
            memTolStr + "   系统：" +
            deviceSystemStr + "   型号：" +
            deviceModelStr + "   名称：" +
            deviceNameStr + "   类型：" +
            deviceTypeStr + "   UID：" +
            deviceUIDStr);
        all += string.Format("\n=======================================================================");

        this.saveLog(all);
    }

    /// <summary>
    /// 输出日志细节：标题
    /// </summary>
    private void writeTitle()
    {
        // Each {n, -w} left-aligns its value and pads it to w characters.
        const string FORMAT = "\n{0, -26}{1, -18}{2, -18}{3, -16}{4, -16}{5, -38}{6, -18}";
        string log = string.Format(
            FORMAT,
            "当前时间",
            "FPS帧率",
            "CPU时间(ms)",
            "占用内存",
            "可用内存",
            "网络",
            "电量");
        this.saveLog(log);
    }

    /// <summary>
    /// 输出日志细节: 数据
    /// </summary>
    private void writeLog(String strFPS, String strCPU, String strMemUse, String strMemAva, String strDeviceNet, String strBattery)
    {
        const string FORMAT = "\n{0, -30}{1, -20}{2, -20}{3, -20}{4, -20}{5, -40}{6, -20}";
        // DateTime.Now is formatted by the current culture and padded to 30 characters, followed
        // by the six supplied strings.
        string log = string.Format(FORMAT, DateTime.Now, strFPS, strCPU, strMemUse, strMemAva, strDeviceNet, strBattery);
        this.saveLog(log);
    }

    /// <summary>
    /// 保存log
    /// </summary>
    /// <param name="log"></param>
    private void saveLog(string log)
    {
        // A missing file is first created with a creation-time line; each call then opens the
        // file, appends the UTF-8 bytes and closes it again.
        if (!File.Exists(LOG_FILE_PATH))
        {
            File.WriteAllText(LOG_FILE_PATH, "Create Time =============== " + DateTime.Now + "\n\n", Encoding.UTF8);
        }

        using (FileStream fs = new FileStream(LOG_FILE_PATH, FileMode.Append))
        {
            var bytes = Encoding.UTF8.GetBytes(log);
            fs.Write(bytes, 0, bytes.Length);
        }
    }

    /// <summary>
    /// 字节转换文字
    /// </summary>
    /// <param name="size"></param>
    /// <returns></returns>
    private String size2string(long size)
    {
        String strMem = String.Empty;
        // Sizes above 1 MiB print in megabytes and above 1024 bytes in kilobytes, with at most two
        // decimals; 1572864 gives 1.5M, 1536 gives 1.5K, and exactly 1024 stays 1024B because the
        // tests are strict.
        if (size > UNIT_MEM)
        {
            strMem = string.Format("{0:###.##}", (float)size / UNIT_MEM) + "M";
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
    #endregion

    #region 取安卓系统性能信息，IOS/Android
    /// <summary>
    /// Returns the Android value as is, the iOS fraction scaled by 100 and truncated, and 100 on
    /// every other platform.
    /// </summary>
    public static int GetBattery()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            return AndroidUtil.GetBatteryLevel();
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return (Int32)(iosUtil.GetBatteryLevel() * 100);
        }
        else
        {
            return 100;
        }
    }

    /// <summary>
    /// Returns 4 when the helper on Android or iOS reports local-area reachability and 1 in every
    /// other case, including other platforms.
    /// </summary>
    public static int GetWifi()
    {
        if (Application.platform == RuntimePlatform.Android && AndroidUtil.GetNetworkReachability() == NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            return 4;
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer && iosUtil.GetNetworkReachability() == NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            return 4;
        }
        else
        {
            return 1;
        }
    }
    #endregion

    //检测可视玩家数量
    public static int[] GetPlayerCount()
    {
        // Slot 0 counts avatars whose avatarType is 1, and slot 1 those among them whose
        // GameObject is on layer 14 or 18; without a manager both stay 0.
        List<int> numPlayer = new List<int>();
        numPlayer.Add(0); //全部玩家
        numPlayer.Add(0); //视线玩家

        CAvatarManager mMgr = CAvatarManager.getInstance();
        if (mMgr != null)
        {
            foreach (KeyValuePair<uint, CAvatar> it in mMgr.m_dicAvatar)
            {
                if (it.Value.avatarType == 1)
                {
                    numPlayer[0] += 1;
                    if (it.Value.gameObject.layer == 14 || it.Value.gameObject.layer == 18)
                    {
                        numPlayer[1] += 1;
                    }
                }
            }
        }
        return numPlayer.ToArray();
    }

    #region 判断主机连通
    //检查网络连接情况-Ping连接
    /// <summary>检查Ping连接情况
    /// </summary>
    public void CheckPing(string host)
    {
        // StopAllCoroutines ends any earlier ping, and any other coroutine running on this
        // component, before the new one starts.
        this.StopAllCoroutines();
        StartCoroutine(PingConnect(host));
    }

    //Ping连接协程
    IEnumerator PingConnect(string host)
    {
        //连接域名
        System.Net.IPAddress[] serverIPs;
        try
        {
            // A failed lookup logs an error and ends the coroutine without an event; otherwise
            // only the first resolved address is pinged.
            serverIPs = Dns.GetHostAddresses(host);
        }
        catch (Exception)
        {
            //域名连接错误
            DB.LogError("ping...有异常", 0);
            yield break;
        }
        //获取远程服务器网络 
        string sIp = serverIPs[0].ToString();
        Ping ping = new Ping(sIp);

        //尝试几次
        int nTry = 0;
        while (!ping.isDone)
        {
            yield return new WaitForSeconds(0.1f);
            // The check runs after each 0.1 s wait and before the increment, so the coroutine
            // gives up with no event on the wait after nTry reaches 21, about 2.2 s after
            // starting.
            if (nTry > 20)
            {
                //Ping连接失败 ,放弃本次请求
                nTry = 0;
                yield break;
            }
            nTry++;
        }

        if (ping.isDone)
        {
            // pingTime keeps the last result, and Lua receives it through HandleEvent under the
            // MAINVIEW_SHOW_PING name.
            pingTime = ping.time;
            CLuaManager.getInstance().callFunction("HandleEvent", new object[] { "MAINVIEW_SHOW_PING", pingTime });
            yield return ping.time;
        }
    }
    #endregion
}
