/*
 * Runs callbacks at a frame count or at a Time.realtimeSinceStartup value, polled from Update. The
 * static Schedule and Run methods register a FrameSchedule or TimeSchedule under an id from one
 * shared counter, so ids are unique across both dictionaries and RemoveSchedule can look in
 * either; an id of 0 means nothing was registered. Each Update walks a snapshot of the keys, fires
 * schedules whose interval has elapsed since their last run, counts down runCnt and removes
 * finished entries after the pass. A negative runCnt repeats until the schedule is removed.
 */
using System.Collections.Generic;
using UnityEngine;
using SLua;

/// <summary>
/// 计时器
/// </summary>
[CustomLuaClass]
public class TimeManager : SingletonMono<TimeManager>
{
    /// <summary>
    /// Starts at 0 and is incremented before use, so the first id is 1 and 0 never names a
    /// schedule.
    /// </summary>
    int scheduleId;
    Dictionary<int, FrameSchedule> frameScheduleDic = new Dictionary<int, FrameSchedule>();
    Dictionary<int, TimeSchedule> timeScheduleDic = new Dictionary<int, TimeSchedule>();

    int GetNextScheduleId()
    {
        scheduleId++;
        return scheduleId;
    }

    void DealWithFrameSchedule()
    {
        if (UtilArray.IsNullOrEmpty(frameScheduleDic)) return;

        int nowFrame = Time.frameCount;
        List<int> removeList = new List<int>();
        // Iterates a copy of the keys so that callbacks can add or remove schedules during the
        // pass; entries already removed come back null and only queue a no-op removal.
        List<int> keyList = new List<int>(frameScheduleDic.Keys);
        for (int idx = 0; idx < keyList.Count; idx++)
        {
            int id = keyList[idx];
            FrameSchedule schedule;
            frameScheduleDic.TryGetValue(id, out schedule);
            if (schedule == null)
            {
                removeList.Add(id);
                continue;
            }
            if (schedule.startFrame > nowFrame)
                continue;
            // lastDealFrame starts equal to startFrame, so the first run comes intervalFrame
            // frames after startFrame; with interval 0 it fires on every frame from startFrame on.
            int offset = nowFrame - schedule.lastDealFrame;
            if (offset < 0)
            {
                removeList.Add(id);
                continue;
            }
            if (offset >= schedule.intervalFrame)
            {
                // A runCnt of 1 fires once and is removed, 0 behaves the same way, and a negative
                // count is never decremented, so it never reaches 0.
                if (schedule.runCnt > 0)
                    schedule.runCnt--;
                if (schedule.runCnt == 0)
                {
                    removeList.Add(id);
                }
                else
                {
                    schedule.lastDealFrame = nowFrame;
                }
                // The callback runs after the bookkeeping, and it still fires on the final run
                // even though the id is already queued for removal.
                if (schedule.callback != null)
                    schedule.callback(schedule.args);
            }
        }
        foreach (var item in removeList)
        {
            frameScheduleDic.Remove(item);
        }
    }

    void DealWithTimeSchedule()
    {
        if (UtilArray.IsNullOrEmpty(timeScheduleDic)) return;

        float nowTime = Time.realtimeSinceStartup;
        List<int> removeList = new List<int>();
        List<int> keyList = new List<int>(timeScheduleDic.Keys);
        for (int idx = 0; idx < keyList.Count; idx++)
        {
            int id = keyList[idx];
            TimeSchedule schedule;
            timeScheduleDic.TryGetValue(id, out schedule);
            if (schedule == null)
            {
                removeList.Add(id);
                continue;
            }
            if (schedule.startTime > nowTime)
                continue;
            // Same rules as the frame pass, measured in seconds.
            float offset = nowTime - schedule.lastDealTime;
            if (offset < 0)
            {
                removeList.Add(id);
                continue;
            }
            if (offset >= schedule.intervalTime)
            {
                if (schedule.runCnt > 0)
                    schedule.runCnt--;
                if (schedule.runCnt == 0)
                {
                    removeList.Add(id);
                }
                else
                {
                    schedule.lastDealTime = nowTime;
                }
                if (schedule.callback != null)
                    schedule.callback(schedule.args);
            }
        }
        foreach(var item in removeList)
        {
            timeScheduleDic.Remove(item);
        }
    }
    
    void Update()
    {
        DealWithFrameSchedule();
        DealWithTimeSchedule();
    }

    /// <summary>
    /// Calls the Lua function globalValue.GetServerTime and parses its result as an int.
    /// </summary>
    public static int GetServerTime()
    {
        object time = CLuaManager.getInstance().callFunctionByName("globalValue.GetServerTime", null);
        return int.Parse(time.ToString());
    }

    /// <summary>
    /// 按帧计划
    /// </summary>
    public static int ScheduleFrame(int startFrame, int intervalFrame, int runCnt, ScheduleCallback callback, object args)
    {
        // A start earlier than the current frame is rejected with id 0; the current frame itself
        // is accepted.
        if (startFrame < Time.frameCount)
        {
            DB.LogWarning("schedule frame should big than Time.frameCount");
            return 0;
        }
        int id = SingletonMono<TimeManager>.Instance.GetNextScheduleId();
        FrameSchedule schedule = new FrameSchedule(startFrame, intervalFrame, runCnt, callback, args, startFrame);
        SingletonMono<TimeManager>.Instance.frameScheduleDic[id] = schedule;
        return id;
    }

    public static int ScheduleTime(float startTime, float intervalTime, int runCnt, ScheduleCallback callback, object args,bool fixTime)
    {
        if (startTime < Time.realtimeSinceStartup)
        {
            // With fixTime a past start fires the callback right away as the first of its runs,
            // then schedules the rest from now.
            if (!fixTime)
            {
                DB.LogWarning("schedule time should big than Time.realtimeSinceStartup");
                return 0;
            }
            callback(args);
            // A runCnt of 1 is used up by that immediate call, so nothing is registered; a
            // negative count is left as it is.
            if (runCnt > 0 && --runCnt == 0)
            {
                return 0;
            }
            // Rebasing to now puts the next run one intervalTime later, so with interval 5 the
            // second call comes 5 seconds after this one.
            startTime = Time.realtimeSinceStartup;
        }
        int id = SingletonMono<TimeManager>.Instance.GetNextScheduleId();
        TimeSchedule schedule = new TimeSchedule(startTime, intervalTime, runCnt, callback, args, startTime);
        SingletonMono<TimeManager>.Instance.timeScheduleDic[id] = schedule;
        return id;
    }

    /// <summary>
    /// 移除计划
    /// </summary>
    public static bool RemoveSchedule(int id)
    {
        if (id <= 0)
            return false;
        if (SingletonMono<TimeManager>.Instance.frameScheduleDic.ContainsKey(id))
        {
            SingletonMono<TimeManager>.Instance.frameScheduleDic.Remove(id);
            return true;
        }
        if (SingletonMono<TimeManager>.Instance.timeScheduleDic.ContainsKey(id))
        {
            SingletonMono<TimeManager>.Instance.timeScheduleDic.Remove(id);
            return true;
        }

        return false;
    }

    /// <summary>
    /// 经过时间（秒）运行
    /// </summary>
    public static int RunAfterTime(float afterTime, ScheduleCallback callback, object args)
    {
        // Interval 0 with a single run: it fires on the first Update at or after the target time,
        // and a negative afterTime fires at once through the fixTime path.
        return ScheduleTime(Time.realtimeSinceStartup + afterTime, 0, 1, callback, args, true);
    }

    /// <summary>
    /// 经过帧数运行
    /// </summary>
    public static int RunAfterFrame(int afterFrame, ScheduleCallback callback, object args)
    {
        return ScheduleFrame(Time.frameCount + afterFrame, 0, 1, callback, args);
    }
    
    /// <summary>
    /// 按时间间隔（秒）运行（没有次数限制）
    /// </summary>
    public static int RunTimeEvery(float intervalTime, ScheduleCallback callback, object args)
    {
        // A start time of 0 is always in the past, so the fixTime path calls back immediately and
        // then repeats every intervalTime seconds from now.
        return ScheduleTime(0, intervalTime, -1, callback, args, true);
    }

    /// <summary>
    /// 按帧数间隔运行（没有次数限制）
    /// </summary>
    public static int RunFrameEvery(int interval, ScheduleCallback callback, object args)
    {
        // Starts on the current frame; the first call comes once interval frames have passed since
        // then.
        return ScheduleFrame(Time.frameCount, interval, -1, callback, args);
    }

    public static int RunAtServerTime(int serverTime, ScheduleCallback callback, object args)
    {
        // The server-time difference is passed straight to RunAfterTime as seconds, so a target
        // already in the past fires immediately.
        float offset = serverTime - GetServerTime();
        return RunAfterTime(offset, callback, args);
    }

    public static int RunAtNewDay(ScheduleCallback callback, object args)
    {
        int offset = UtilTime.GetNextTimeStamp(0, 0, 0) - UtilTime.GetTimeStamp();
        // Starts at midnight on the realtimeSinceStartup clock; the first run is due at the start
        // (not one interval after it), then it repeats every 86400 seconds.
        int id = ScheduleTime(Time.realtimeSinceStartup + offset, 86400f, -1, callback, args, true);
        // With start time S, lastDealTime becomes S − 86400, so at S the offset is already 86400
        // and the run fires; after that, lastDealTime resets to each fire time.
        SingletonMono<TimeManager>.Instance.timeScheduleDic[id].lastDealTime -= 86400f;
        return id;
    }

    /// <summary>
    /// Mutable per-schedule state; runCnt and lastDealFrame change as the schedule fires.
    /// </summary>
    private class FrameSchedule
    {
        public int startFrame;
        public int intervalFrame;
        public int runCnt;
        public ScheduleCallback callback;
        public object args;
        public int lastDealFrame;
        public FrameSchedule(int startFrame, int intervalFrame, int runCnt, ScheduleCallback callback, object args, int lastDealFrame)
        {
            this.startFrame = startFrame;
            this.intervalFrame = intervalFrame;
            this.runCnt = runCnt;
            this.callback = callback;
            this.args = args;
            this.lastDealFrame = lastDealFrame;
        }
    }

    /// <summary>
    /// Time-based counterpart of FrameSchedule, with times in seconds of Time.realtimeSinceStartup.
    /// </summary>
    private class TimeSchedule
    {
        public float startTime;
        public float intervalTime;
        public int runCnt;
        public ScheduleCallback callback;
        public object args;
        public float lastDealTime;
        public TimeSchedule(float startTime, float intervalTime, int runCnt, ScheduleCallback callback, object args, float lastDealTime)
        {
            this.startTime = startTime;
            this.intervalTime = intervalTime;
            this.runCnt = runCnt;
            this.callback = callback;
            this.args = args;
            this.lastDealTime = lastDealTime;
        }
    }
}


public class TimeManagerTest
{
    public void Test()
    {
    }

    /// <summary>
    /// Each handler logs the args it was given beside the current time or frame count.
    /// </summary>
    void runAfterTime(object obj)
    {
        Debug.Log("RunAfterTime 开始时间 " + obj + " ，结束时间" + Time.realtimeSinceStartup);
    }

    void runAfterFrame(object obj)
    {
        Debug.Log("RunAfterFrame 开始帧 " + obj + " ，结束帧" + Time.frameCount);
    }

    void runTimeEvery(object obj)
    {
        Debug.Log("RunTimeEvery 开始时间 " + obj + " ，当前时间" + Time.realtimeSinceStartup);
    }

    void runFrameEvery(object obj)
    {
        Debug.Log("RunFrameEvery 开始帧 " + obj + " ，当前帧" + Time.frameCount);
    }

}
