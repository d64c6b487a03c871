/*
 * Tests the SDK start-up and its messages, TimeManager schedules, the bad-word checker, the
 * profiler, device-info overlays, small Lua-facing tools and the editor map drawers. Events hooks
 * Lua's HandleEvent to record raised events, and each call returns and clears what was recorded
 * since the last one. AssertInOrder checks the order of log lines, Config reads internal
 * ServerConfig values by reflection, and Errors counts error log lines. Tests that rewrite
 * start-up files or set UNITY_DATA_PATH run in their own process through TestGame.Isolated, so the
 * change does not reach other tests.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using SLua;
using UnityEngine;
using Xunit;

public class SdkToolsTests
{
    /// <summary>
    /// Counter that gives each Lua chunk run by Events and Values a distinct name.
    /// </summary>
    private static int s_module;

    // Wraps Lua's HandleEvent (once per Lua state) so each event is also recorded; returns and clears them, "id=param|...".
    private static string Events()
    {
        // The T_events guard wraps HandleEvent only once per Lua state, so repeated calls never
        // nest wrappers. Each call still returns a new closure that drains the shared list.
        LuaFunction take = (LuaFunction)TestGame.RunLua("t_sdk_events" + s_module++, @"
            if not T_events then
                T_events = {}
                local shown = HandleEvent
                HandleEvent = function(id, param)
                    T_events[#T_events + 1] = tostring(id) .. '=' .. tostring(param)
                    shown(id, param)
                end
            end
            return function() local s = table.concat(T_events, '|') T_events = {} return s end");
        return (string)take.call();
    }

    private static void AssertInOrder(params string[] parts)
    {
        lock (TestGame.Log)
        {
            string all = string.Join("\n", TestGame.Log);
            int at = 0;
            foreach (string part in parts)
            {
                // The search resumes at the previous match's start, so a part found only before it
                // fails the assert.
                int i = all.IndexOf(part, at);
                Assert.True(i >= 0, part + " missing or out of order:\n" + all);
                at = i;
            }
        }
    }

    // ServerConfig is internal to the game.
    private static object Config(string name)
    {
        // The property is static, so it is read with a null target.
        return typeof(CMainwork).Assembly.GetType("ServerConfig").GetProperty(name).GetValue(null);
    }

    private static int Errors()
    {
        lock (TestGame.Log)
        {
            // Tests compare this count before and after, so errors logged earlier do not matter.
            return TestGame.Log.FindAll(l => l.StartsWith("Error") || l.StartsWith("Exception")).Count;
        }
    }

    [Fact]
    public void ChannelPackageStartsThroughSdkInitAndItsLoginReachesLua()
    {
        ChannelPackage(nameof(ChannelStart));
    }

    // Runs the named start in its own process, as a channel package with no hot update.
    private static void ChannelPackage(string start)
    {
        string dir = TestGame.NewFolder();
        // The settings file goes into the new folder before the isolated process starts from it.
        File.WriteAllText(Path.Combine(dir, "data_game.txt"), "{\"bigVersion\":1,\"miniVersion\":0,\"packgeType\":4,\"platformMacro\":5,\"hotfix_flag\":false}");
        TestGame.Isolated(typeof(SdkToolsTests), start, dir);
    }

    // A channel package's SDK config, in a copy of the shipped data.
    private static void SdkConfigAssets(string config)
    {
        string assets = TestGame.NewFolder();
        // Copies every shipped file with its relative path, so only the copy's SDK config changes
        // and the shipped data stays as it was.
        foreach (string f in Directory.GetFiles(TestGame.Assets, "*", SearchOption.AllDirectories))
        {
            string to = Path.Combine(assets, Path.GetRelativePath(TestGame.Assets, f));
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            File.Copy(f, to);
        }
        File.WriteAllText(Path.Combine(assets, "Resources/txt/sdk_config.txt"), config);
        // The variable stays set for the rest of the process, one reason callers run in isolation.
        Environment.SetEnvironmentVariable("UNITY_DATA_PATH", assets);
    }

    private static void ChannelStart()
    {
        // Four space-separated values; the test expects platform J8 and channel id 12 from them.
        SdkConfigAssets("false J8 guozhan 12\n");
        Program.BuildScene();
        TestGame.RunUntil(() => TestGame.Logged("main.lua HandleEvent: SDK_INIT_SUC"));
        // SDK init must succeed before the hot-update check, game init and the start of main.lua.
        AssertInOrder("CMainwork.InitSDK", "J8SDKCallback.OnInitSuc", "CMainwork.CheckHotfix", "CMainwork.InitGame", "main.lua: main started");
        Assert.Equal(SDKPlatformType.J8, SDKPlatform.CUR_PLATFORM);
        Assert.Equal("12", SDKPlatform.ChannelID);

        // Drains the start-up events so only the login event is compared.
        Events();
        // The number before the semicolon picks the message kind; the test expects kind 1 to pass
        // the rest to Lua unchanged as the login parameter.
        J8SDKCallback.getInstance().OnSDKMessage("1;openid=7&sign=x");
        TestGame.Frames(1);
        Assert.Equal("SDK_LOGIN_SUC=openid=7&sign=x", Events());
        // A channel SDK's login answer is the session query (nothing is requested here).
        Assert.EndsWith("/hhsy/api/check_session.php?openid=7&sign=x&package=12&v=1", (string)Config("serverURL"));
    }

    [Fact]
    public void ChannelPackageWithoutMarketStillStarts()
    {
        ChannelPackage(nameof(ChannelStartWithoutMarket));
    }

    private static void ChannelStartWithoutMarket()
    {
        // Three values: the channel comes without a market number, which stays 0.
        SdkConfigAssets("false J8 yyb\n");
        Program.BuildScene();
        TestGame.RunUntil(() => TestGame.Logged("main.lua HandleEvent: SDK_INIT_SUC"));
        // The third value becomes the channel.
        Assert.Equal("yyb", Config("channel"));
        Assert.Equal("0", SDKPlatform.ChannelID);
    }

    [Fact]
    public void SdkMessagesBackKeyAndScriptCallsReachTheirEnds()
    {
        TestGame.Start();
        Events();
        J8SDKCallback cb = J8SDKCallback.getInstance();
        // The word after the semicolon sets the network kind; "4g" is not wifi.
        cb.OnSDKMessage("0;4g");
        Assert.False(SDKInfo.isWifi());
        cb.OnSDKMessage("0;wifi");
        // Tilde-separated device fields: the test reads the first as the model, the fourth as
        // available memory and the fifth as the IMEI.
        cb.OnSDKMessage("3;Pixel~14~aa:bb~2048~IMEI-9");
        Assert.Equal("Pixel", SDKInfo.PhoneModel);
        Assert.Equal(2048, SDKInfo.AvailMemory);
        Assert.Equal("IMEI-9", typeof(CMainwork).Assembly.GetType("ServerConfig").GetField("IMEI").GetValue(null));
        cb.OnSDKMessage("1;sid=42");
        // After a kind 1 message, the server URL carries the session query with the sid.
        Assert.Contains("/hhsy/api/check_session.php?r=guozhan&sid=", (string)Config("serverURL"));
        // Kind 5 is expected to raise the same login event as kind 1.
        cb.OnSDKMessage("5;sid=43");
        cb.OnSDKMessage("4;");
        // A message without a semicolon is only logged as unhandled.
        cb.OnSDKMessage("no type");
        Assert.True(TestGame.Logged("unhandled SDK message no type"));
        // Escape is held for one frame and then released, which should raise one back-press event.
        Input.Simulate(new InputState { keys = { KeyCode.Escape } });
        TestGame.Frames(1);
        Input.Simulate(new InputState());
        TestGame.Frames(2);
        Assert.Equal("SDK_BATTERY=0|SDK_LOGIN_SUC=sid=42|SDK_LOGIN_SUC=sid=43|SDK_LOGOUT=nil|SDK_BACK_PRESSED=nil", Events());

        // The sign-in and billing calls of the scripts; no SDK is here, so Pay answers nothing: unpaid.
        LuaFunction calls = (LuaFunction)TestGame.RunLua("t_sdk_calls", @"
            return function()
                local sdk = J8SDKInterface.Instance
                sdk:Init()
                sdk:Login()
                local role = J8ExtraGameData.New('1', 's1', 'r9', 'hero', 10, 0, 'guild')
                sdk:CreateRole(role)
                sdk:UpdatePlayerInfo(role)
                sdk:UpdateLevel(role)
                local p = J8Params()
                p.productId, p.price, p.roleId = 'gem60', 600, 'r9'
                sdk:Pay(p)
                sdk:QuitApplication()
                sdk:Logout()
                return sdk
            end");
        // Off Android, Instance gives the default implementation, whose calls raise no events and
        // request no quit.
        Assert.IsType<J8SDKInterfaceDefault>(calls.call());
        TestGame.Frames(3);
        Assert.Equal("", Events());
        Assert.False(FrameDriver.QuitRequested);
        Application.platform = RuntimePlatform.Android;
        try
        {
            // Instance is resolved on each call, so the same Lua function returns the Android
            // implementation once the platform says Android.
            Assert.IsType<J8SDKInterfaceAndroid>(calls.call());
            Assert.Equal(SystemInfo.deviceUniqueIdentifier, ((LuaFunction)TestGame.RunLua("t_phone_id", "return function() return PhoneInfo.Instance:GetDeviceID() end")).call());
        }
        finally
        {
            // Restored in finally so later tests run as WindowsPlayer even if an assert fails.
            Application.platform = RuntimePlatform.WindowsPlayer;
        }
        TestGame.Frames(2);
        // The Android calls raise no events either.
        Assert.Equal("", Events());
    }

    [Fact]
    public void ScriptSchedulesByFrameAndTimeAndSeesCallbacksInOrder()
    {
        TestGame.Start();
        LuaTable r = (LuaTable)TestGame.RunLua("t_schedule", @"
            local r, log = {}, {}
            local function add(a) log[#log + 1] = a end
            globalValue = { GetServerTime = function() return 1000 end }
            r.server = TimeManager.GetServerTime()
            r.past = TimeManager.ScheduleFrame(0, 1, 1, add, 'never')
            local now = TimeManager.RunTimeEvery(30, add, 'now')
            r.removed = TimeManager.RemoveSchedule(now)
            r.again = TimeManager.RemoveSchedule(now)
            TimeManager.RunAtServerTime(999, add, 'late')
            TimeManager.RunAtServerTime(1001, add, 'server')
            TimeManager.RunAfterTime(0.3, add, 'time')
            TimeManager.RunAfterFrame(3, add, 'frame3')
            TimeManager.RunAfterFrame(1, add, 'frame1')
            local n, every = 0, nil
            every = TimeManager.RunFrameEvery(2, function(a)
                n = n + 1
                add(a .. n)
                if n == 2 then TimeManager.RemoveSchedule(every) end
            end, 'every')
            r.log = function() return table.concat(log, '|') end
            return r");
        // The server time comes from the Lua globalValue stub.
        Assert.Equal(1000, Convert.ToInt32(r["server"]));
        // A frame schedule asked for 0 frames is expected to give id 0 and never run.
        Assert.Equal(0, Convert.ToInt32(r["past"]));
        // The first removal succeeds and the second reports that the id is already gone, yet "now"
        // still opens the log below, so it ran when scheduled.
        Assert.True((bool)r["removed"]);
        Assert.False((bool)r["again"]);
        LuaFunction log = (LuaFunction)r["log"];
        TestGame.RunUntil(() => ((string)log.call()).EndsWith("server"));
        TestGame.Frames(6);
        // The frame callbacks come in frame order. The repeating one stops after its second run,
        // when it removes itself. The 0.3 s timer comes next, and the server-time one fires one
        // second after the stubbed time of 1000; "late" (999) runs before any frame callback.
        Assert.Equal("now|late|frame1|every1|frame3|every2|time|server", log.call());
    }

    [Fact]
    public void NewDayScheduleIsDueAtMidnight()
    {
        TestGame.Start();
        // Long enough after startup to tell seconds-until-midnight from the clock time of midnight.
        TestGame.RunUntil(() => Time.realtimeSinceStartup > 2);
        int id = TimeManager.RunAtNewDay(o => { }, null);
        // Midnight in realtimeSinceStartup terms: now plus the seconds until the next 00:00:00.
        float midnight = Time.realtimeSinceStartup + (UtilTime.GetNextTimeStamp(0, 0, 0) - UtilTime.GetTimeStamp());
        // Reads the private schedule table by id to inspect the entry's timing fields.
        object schedule = ((System.Collections.IDictionary)typeof(TimeManager).GetField("timeScheduleDic", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(TimeManager.Instance))[id];
        Func<string, float> field = name => (float)schedule.GetType().GetField(name).GetValue(schedule);
        // Removed before the asserts, so a failure leaves no schedule behind.
        TimeManager.RemoveSchedule(id);
        // The 1.1 s margin covers the time between scheduling and computing midnight here.
        Assert.InRange(field("startTime"), midnight - 1.1f, midnight + 1.1f);
        // The first run is due at the start, the next a day later.
        Assert.Equal(field("startTime") - 86400f, field("lastDealTime"), 0.1f);
    }

    [Fact]
    public void ScheduleCallbackMayCancelAnotherDueInTheSamePass()
    {
        TestGame.Start();
        int frames = 0, times = 0, f1 = 0, f2 = 0, t1 = 0, t2 = 0;
        // Both zero-frame schedules fall due in the same pass; whichever runs first removes the
        // other, so exactly one runs. The timed pair works the same way.
        f1 = TimeManager.RunAfterFrame(0, o => { frames++; TimeManager.RemoveSchedule(f2); }, null);
        f2 = TimeManager.RunAfterFrame(0, o => { frames++; TimeManager.RemoveSchedule(f1); }, null);
        t1 = TimeManager.RunAfterTime(0.05f, o => { times++; TimeManager.RemoveSchedule(t2); }, null);
        t2 = TimeManager.RunAfterTime(0.05f, o => { times++; TimeManager.RemoveSchedule(t1); }, null);
        TestGame.RunUntil(() => times > 0);
        // Extra frames show the removed schedule does not run later either.
        TestGame.Frames(3);
        Assert.Equal(1, frames);
        Assert.Equal(1, times);
    }

    [Fact]
    public void BadWordsLoadOverFramesFromTheWordFileAndAreFoundAndMasked()
    {
        TestGame.Start();
        StringBuilder words = new StringBuilder();
        // Five hundred filler lines make loading span several frames.
        for (int i = 0; i < 500; i++)
        {
            words.Append("filler").Append(i).Append('\n');
        }
        // The empty lines must not become words.
        words.Append("\n坏蛋\nbadword\n");
        Directory.CreateDirectory(GlobalPath.PATH_LUA + "public");
        File.WriteAllText(GlobalPath.PATH_LUA + "public/txt_BadWord.txt", words.ToString());

        LuaTable r = (LuaTable)TestGame.RunLua("t_badword", @"
            local c = CBadWordChecker.getInstance()
            c:InitWord()
            local r = { early = c:HasBadWord('badword') }
            r.check = function()
                return c:HasBadWord('你是坏蛋吗'), c:IndexOfFirstBadWord('你是坏蛋吗'), c:replaceBadWord('a badword 坏蛋!'),
                    c:HasBadWord('clean'), c:IndexOfFirstBadWord('clean'), c:HasBadWord('')
            end
            r.kind = function() return c:CheckStrType('abc中文123'), c:CheckStrType('a b'), c:GetStrLen('中文a') end
            r.again = function() c:InitWord() return c:HasBadWord('坏蛋') end
            return r");
        // Checked right after InitWord, before loading has finished, so the word is not yet known.
        Assert.False((bool)r["early"]);
        TestGame.Frames(4);
        // Index 2 is the zero-based position of the first bad-word character. Each character of a
        // match is masked with one '*', so "badword" becomes seven stars and the two-character
        // word becomes two.
        Assert.Equal("True 2 a ******* **! False -1 False", Values(r, "check"));
        Assert.Equal("True False 5.34", Values(r, "kind"));
        // A second InitWord keeps the loaded words; replacing before any init loads like the checks do.
        Assert.Equal("True", Values(r, "again"));
        Assert.Equal("clean", new CBadWordChecker().replaceBadWord("clean"));
    }

    // Every result of a Lua function of the table, space separated (numbers as %g, booleans as True/False).
    private static string Values(LuaTable r, string fn)
    {
        // table.pack keeps the result count in n, so nil results still take their place. The outer
        // parentheses drop gsub's second return value.
        LuaFunction join = (LuaFunction)TestGame.RunLua("t_values" + s_module++, @"
            return function(f)
                local t = table.pack(f())
                for i = 1, t.n do t[i] = type(t[i]) == 'number' and string.format('%g', t[i]) or tostring(t[i]) end
                return (table.concat(t, ' ', 1, t.n):gsub('true', 'True'):gsub('false', 'False'))
            end");
        return (string)join.call(r[fn]);
    }

    [Fact]
    public void ProfilerRaisesLowFpsEventsLogsAndPings()
    {
        TestGame.Start();
        Events();
        int errors = Errors();
        GameObject go = new GameObject("profiler");
        GameProfiler p = go.AddComponent<GameProfiler>();
        p.isStartListener = true;
        p.isOpenRecord = true;
        p.isOpenGUI = true;
        // Limits of one second, so slow frames trigger events quickly.
        p.FPS_LIMIT_FIRST_TIME = 1;
        p.FPS_LIMIT_SECOND_TIME = 1;
        string file = Path.Combine(Application.persistentDataPath, "_profiler_log.txt");
        // Deleted so the log read below comes from this run only.
        File.Delete(file);
        Application.platform = RuntimePlatform.Android;
        try
        {
            // Fast frames for over a second: no event.
            float until = Time.realtimeSinceStartup + 1.2f;
            // More than a second of fast frames must raise no low-FPS event.
            TestGame.RunUntil(() => Time.realtimeSinceStartup > until);
            Assert.Equal("", Events());
            Assert.NotNull(go.GetComponent<GameProfilerGUI>());

            // Slow frames first raise the second-limit event; after FPS_LIMIT_SECOND is set to 1,
            // the same pacing raises the first-limit event.
            Slow("EVT_LESS_FPS_SECOND=nil");
            p.FPS_LIMIT_SECOND = 1;
            Slow("EVT_LESS_FPS_FIRST=nil");
            p.isOpenGUI = false;
            TestGame.Frames(2);
            // Turning the GUI flag off removes the GUI component within two frames.
            Assert.Null(go.GetComponent<GameProfilerGUI>());
        }
        finally
        {
            Application.platform = RuntimePlatform.WindowsPlayer;
        }
        string text = File.ReadAllText(file);
        Assert.Contains("UID：" + SystemInfo.deviceUniqueIdentifier, text);
        Assert.Contains("FPS帧率", text);
        // The whole profiler run must add no error log line.
        Assert.Equal(errors, Errors());

        // Frames paced to real time: the ping's give-up is counted in game time.
        p.CheckPing("127.0.0.1");
        // Sleeping 20 ms per check paces frames close to real time.
        TestGame.RunUntil(() => { Thread.Sleep(20); return Events().Contains("MAINVIEW_SHOW_PING="); }, 8);
        UnityEngine.Object.Destroy(go);
        TestGame.Frames(1);
    }

    // Frames about 100 ms apart (near 10 FPS) until the event is raised.
    private static void Slow(string evt)
    {
        string seen = "";
        // At most 40 frames, about four seconds; the seen text must equal exactly one event.
        for (int i = 0; i < 40 && !seen.Contains(evt); i++)
        {
            Thread.Sleep(100);
            TestGame.Frames(1);
            seen += Events();
        }
        Assert.Equal(evt, seen);
    }

    [Fact]
    public void DeviceInfoAndOverlaysRunOnTheirPlatforms()
    {
        TestGame.Start();
        int errors = Errors();
        GameObject go = new GameObject("overlays");
        AndroidUtilGUI android = go.AddComponent<AndroidUtilGUI>();
        go.AddComponent<iosUtilGUI>();
        Application.platform = RuntimePlatform.Android;
        try
        {
            // Total memory must be at most 1 << 20 above the system memory size and never below
            // it.
            Assert.InRange(AndroidUtil.GetTotalMemory() - AndroidUtil.GetSystemMemorySize(), 0, 1 << 20);
            Assert.InRange(AndroidUtil.GetAvailableMemory(), 1, AndroidUtil.GetTotalMemory());
            Assert.True(AndroidUtil.GetCurProgressUsedMemory() > 0);
            Assert.InRange(AndroidUtil.GetBatteryLevel(), -1, 100);
            Assert.Equal(-1, AndroidUtil.GetWifiLevel());
            AndroidUtil.ToastText("toast-7");
            Assert.True(TestGame.Logged("Toast: toast-7"));
            AndroidUtil.SetBrightness(0.5f);
            // On Android the profiler reports wifi as 4; on WindowsPlayer below it reports 1.
            Assert.Equal(4, GameProfiler.GetWifi());
            TestGame.Frames(61);
            // After 61 frames on Android the Android overlay is still enabled.
            Assert.True(android.enabled);
            Application.platform = RuntimePlatform.IPhonePlayer;
            // iPhone reports battery 0 and WindowsPlayer reports 100.
            Assert.Equal(0, GameProfiler.GetBattery());
            TestGame.Frames(61);
            Application.platform = RuntimePlatform.WindowsPlayer;
            Assert.Equal(100, GameProfiler.GetBattery());
            Assert.Equal(1, GameProfiler.GetWifi());
            TestGame.Frames(1);
            // One frame off Android is enough for the Android overlay to disable itself.
            Assert.False(android.enabled);
        }
        finally
        {
            Application.platform = RuntimePlatform.WindowsPlayer;
            UnityEngine.Object.Destroy(go);
        }
        // The platform switches must add no error log line.
        Assert.Equal(errors, Errors());
    }

    [Fact]
    public void SmallToolsPullFromLuaAndReadMaps()
    {
        TestGame.Start();
        LuaTable r = (LuaTable)TestGame.RunLua("t_tools", @"
            ava_myself = { GetUid = function() return 77 end, GetName = function() return '名字' end, GetLevel = function() return 12 end,
                GetVIP = function() return 3 end, GetGuildName = function() return 'g' end }
            biz_money = { getMoney = function(kind) return kind * 100 end }
            biz_createRole_mgr = { GetSerId = function() return 5 end, GetSerNickName = function() return 's5' end }
            CMovieManager.getInstance():PlayMovie('intro')
            return { bits = CMathX.bit_and(12, 10) + CMathX.bit_left(1, 4) + CMathX.bit_right(64, 3) + CMathX.bit_or(1, 2),
                dist = CMathX.DistanceOfHorizontal({ x = 3, y = 9, z = 4 }, { x = 0, y = 0, z = 0 }) }");
        // 12 and 10 is 8, 1 shifted left by 4 is 16, 64 shifted right by 3 is 8, and 1 or 2 is 3,
        // so the sum is 35.
        Assert.Equal(8 + 16 + 8 + 3, Convert.ToInt32(r["bits"]));
        // Horizontal distance ignores y: sqrt(3² + 4²) = 5.
        Assert.Equal(5.0, Convert.ToDouble(r["dist"]), 3);
        // PlayMovie appends ".mp4" to the movie name.
        Assert.True(TestGame.Logged("Handheld.PlayFullScreenMovie: intro.mp4"));
        // Gold is 100 because the stub returns kind * 100 and is asked for kind 1.
        Assert.Equal("77 名字 12 100 3 g", string.Join(" ", RoleData.roleId, RoleData.nickname, RoleData.level, RoleData.gold, RoleData.vip, RoleData.factionName));
        Assert.Equal(5, Config("serverId"));
        Assert.Equal("s5", Config("serverName"));
    }

    [Fact]
    public void EditorDrawersReadTheSceneMaps()
    {
        // Isolated because the test sets UNITY_DATA_PATH for its process.
        TestGame.Isolated(typeof(SdkToolsTests), nameof(ReadMaps), TestGame.NewFolder());
    }

    private static void ReadMaps()
    {
        // Map files: a Lua table, one "{a,b,...}," row a line between the first line and the last two.
        string map = "local map = {\n{1,0,1},\n{0,1,1},\n}\nreturn map";
        string data = TestGame.NewFolder();
        // The same map goes to both the Lua path and the data folder's Lua script tree, which the
        // drawers read.
        Directory.CreateDirectory(GlobalPath.PATH_LUA + "public/map");
        File.WriteAllText(GlobalPath.PATH_LUA + "public/map/sce_t.lua", map);
        Directory.CreateDirectory(data + "/Code/luaScript/public/map");
        File.WriteAllText(data + "/Code/luaScript/public/map/sce_t.lua", map);
        // The height file has the same shape, with 2.5 as its first cell.
        File.WriteAllText(data + "/Code/luaScript/public/map/sce_t_height.lua", map.Replace("{1,0,1}", "{2.5,0,1}"));
        File.WriteAllText(data + "/sce_t.asset", "{\"scenes\":{\"sce_t\":[]}}");
        Environment.SetEnvironmentVariable("UNITY_DATA_PATH", data);
        AssetBundle.LoadFromFile(data + "/sce_t.asset");
        Application.LoadLevelAsync("sce_t");
        // Two frames let the async load of the empty scene finish.
        TestGame.Frames(2);

        GameObject go = new GameObject("gizmos");
        GizmosMap gizmos = go.AddComponent<GizmosMap>();
        gizmos.OnDrawGizmos();
        // The walk grid is read by reflection: 2 rows of 3 columns, rows in file order.
        int[,] walk = (int[,])typeof(GizmosMap).GetField("mConfig", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(gizmos);
        Assert.Equal(2, walk.GetLength(0));
        Assert.Equal("1 0 1 0 1 1", string.Join(" ", walk[0, 0], walk[0, 1], walk[0, 2], walk[1, 0], walk[1, 1], walk[1, 2]));
        go.AddComponent<SceneGridDrawer>().Init("sce_t");
        go.SendMessage("OnDrawGizmos");
        // The drawer is expected to log the walk grid's success before the height grid's.
        AssertInOrder("InitGrid Succ", "InitHeightGrid Succ");
    }
}
