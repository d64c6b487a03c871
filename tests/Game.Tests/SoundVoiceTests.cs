/*
 * Drives the sound manager, the voice manager and the hold-to-talk and signal-meter components
 * through Lua and simulated frames. The tests then check AudioSources, Lua callback results, log
 * lines and child activity. Each test first calls TestGame.Start, which builds the shared game
 * once per process, so manager singletons and the sound parent mLight carry state between tests.
 * The sound test therefore ends by clearing what it made. Lua functions come back in a table and
 * C# calls them in a fixed order, with Frames or RunUntil in between so per-frame updates can act.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SLua;
using UnityEngine;
using Xunit;

public class SoundVoiceTests
{
    [Fact]
    public void SoundsLoadOncePlayStopReplayMixVolumesFadeWhenWeakAndClear()
    {
        TestGame.Start();
        // Builds a looping variant of the shared SOUND bundle: the clip name is swapped and the
        // SoundPlayer gets playerMode LOOP, which the loop assertion below relies on.
        EffectTests.WriteBundle("wav_1_t_bg", EffectTests.SOUND.Replace("wav_t_hit", "wav_1_t_bg").Replace("'SoundPlayer'", "'SoundPlayer','fields':{'playerMode':'LOOP'}"));
        EffectTests.WriteBundle("wav_t_hit", EffectTests.SOUND);
        // Resources wav/ of a data folder made for this test.
        string data = TestGame.NewFolder();
        Directory.CreateDirectory(Path.Combine(data, "Resources", "wav"));
        // Written with real double quotes because this JSON goes straight to disk as the prefab
        // file read from Resources.
        File.WriteAllText(Path.Combine(data, "Resources", "wav", "wav_t_res.prefab"), EffectTests.SOUND.Replace("wav_t_hit", "wav_t_res").Replace('\'', '"'));
        // Each entry wraps manager calls so C# can fire them in a set order; wav_t_hit is
        // requested twice in play to test reuse of one object per name.
        LuaTable lua = (LuaTable)TestGame.RunLua("t_sound", @"
            local m = CSoundsManager.getInstance()
            return {m = m,
                play = function() m:playSound('wav_1_t_bg') m:playSound('wav_t_hit') m:playSound('wav_t_hit') end,
                res = function() m:PlaySoundByResource('wav_t_res') end,
                vol = function() m:setSoundVolume('wav_t_res', 0.5) end,
                mix = function() m.bgVolume = 0.5 m.normalVolume = 0.2 end,
                stop = function() m:stopSound('wav_1_t_bg') end,
                replay = function() m:RePlay() end,
                stopAll = function() m:StopAll() end,
                weak = function(on) m:SetSoundWeak(on) end,
                clear = function() m:ClearWavGameObject() m:clear() m.bgVolume = 1 m.normalVolume = 1 end}");
        CSoundsManager m = (CSoundsManager)lua["m"];
        // Returns null while a sound is not loaded yet or after it was removed, so it can be
        // polled inside RunUntil without throwing.
        Func<string, AudioSource> src = name => m.getSound(name) == null ? null : m.getSound(name).audioSource;
        ((LuaFunction)lua["play"]).call();
        // Loading is asynchronous; this waits until both names have an AudioSource, then two
        // frames let playback begin.
        TestGame.RunUntil(() => src("wav_1_t_bg") != null && src("wav_t_hit") != null);
        TestGame.Frames(2);
        // Two players, not three: the second wav_t_hit request reuses the first object.
        Assert.Equal(2, CSoundsManager.mLight.GetComponentsInChildren<SoundPlayer>(true).Length);
        Assert.Same(CSoundsManager.mLight.transform, m.getSound("wav_t_hit").transform.parent);
        Assert.True(src("wav_1_t_bg").isPlaying && src("wav_1_t_bg").loop && src("wav_t_hit").isPlaying);
        // The data path points at the test folder only for this call and is restored right after;
        // the sound is expected to be playing at once, with no frame in between.
        Environment.SetEnvironmentVariable("UNITY_DATA_PATH", data);
        ((LuaFunction)lua["res"]).call();
        Environment.SetEnvironmentVariable("UNITY_DATA_PATH", TestGame.Assets);
        Assert.True(src("wav_t_res").isPlaying);

        ((LuaFunction)lua["vol"]).call();
        TestGame.Frames(2);
        Assert.Equal(0.5f, src("wav_t_res").volume);
        ((LuaFunction)lua["mix"]).call();
        TestGame.Frames(2);
        Assert.Equal(0.5f, src("wav_1_t_bg").volume);
        // Volumes combine: wav_t_res was set to 0.5 and normalVolume is 0.2, so 0.5 × 0.2 = 0.1,
        // while the loop at its own volume of 1 gets 1 × 0.5 from bgVolume.
        Assert.Equal(0.1f, src("wav_t_res").volume);
        // A one-shot ends with its clip (1 s here) and hides itself; the loop goes on.
        TestGame.RunUntil(() => !m.getSound("wav_t_hit").gameObject.activeSelf, 5);
        // isPlay is cleared together with the object being hidden, while the looping sound is
        // unaffected.
        Assert.False(m.getSound("wav_t_hit").isPlay);
        Assert.True(src("wav_1_t_bg").isPlaying);

        ((LuaFunction)lua["stop"]).call();
        // stopSound stops only the named loop; RePlay restarts it and StopAll stops it again,
        // checked without running frames.
        Assert.False(src("wav_1_t_bg").isPlaying);
        ((LuaFunction)lua["replay"]).call();
        Assert.True(src("wav_1_t_bg").isPlaying);
        ((LuaFunction)lua["stopAll"]).call();
        Assert.False(src("wav_1_t_bg").isPlaying);
        ((LuaFunction)lua["replay"]).call();

        // Weak: every playing sound fades out by 0.03 a frame, then is removed.
        ((LuaFunction)lua["weak"]).call(true);
        // With bgVolume 0.5 and a 0.03 step, 5 frames give about 0.5 − 5 × 0.03 = 0.35, hence the
        // 0.3 to 0.4 range.
        TestGame.Frames(5);
        Assert.InRange(src("wav_1_t_bg").volume, 0.3f, 0.4f);
        TestGame.Frames(20);
        // After 25 frames in total the volume has passed zero (0.5 / 0.03 ≈ 17 frames) and the
        // sound is gone from the manager.
        Assert.Null(m.getSound("wav_1_t_bg"));
        ((LuaFunction)lua["weak"]).call(false);
        ((LuaFunction)lua["clear"]).call();
        TestGame.Frames(1);
        // The true argument includes inactive objects, so hidden one-shots must be gone as well.
        Assert.Empty(CSoundsManager.mLight.GetComponentsInChildren<SoundPlayer>(true));
        Assert.Null(m.getSound("wav_t_hit"));
    }

    [Fact]
    public void VoiceRecordUploadRecognisePlayReachVoiceMgrAndRoomCallsAnswer()
    {
        TestGame.Start();
        // voice_mgr is a global table of callbacks the voice manager calls; each stores its
        // arguments in T_voice for C# to read back.
        LuaTable lua = (LuaTable)TestGame.RunLua("t_voice", @"
            T_voice = {}
            voice_mgr = {
                OnRecordTimeLen = function(url, sec) T_voice.url, T_voice.sec = url, sec end,
                OnRecordAndUploadSucc = function(url, url2, path) T_voice.url2, T_voice.path = url2, path end,
                OnSpeechSucc = function(url, text) T_voice.speech = url .. '|' .. text end,
                OnRecordPlaySucc = function(json) T_voice.played = json end}
            local v = CVoiceManager.getInstance()
            v:Init()
            v:Login('nick', 'server1', 'token1')
            return {
                record = function() v:JoinRoom('room2') v:OpenMic() v:CloseSpeaker() v:RecordStart() end,
                stop = function(send) v:RecordStop(send) end,
                play = function() v:RecordStartPlay(T_voice.url) v:CloseMic() v:OpenSpeaker() v:ExitRoom('room2') end}");
        ((LuaFunction)lua["record"]).call();
        TestGame.Frames(3);
        ((LuaFunction)lua["stop"]).call(false);
        // RecordStop(false) ends recording without sending, so no time-length callback arrives and
        // url stays nil.
        TestGame.Frames(3);
        LuaTable t = (LuaTable)TestGame.RunLua("t_voice_get", "return T_voice");
        Assert.Null(t["url"]);
        ((LuaFunction)lua["stop"]).call(true);
        TestGame.Frames(2);
        string url = (string)t["url"];
        // With send true the chain runs: a 1.0 s length, upload success passing the same URL
        // twice, a local path equal to the URL's LocalPath that exists on disk, then recognition
        // with empty text.
        Assert.Equal(1.0, Convert.ToDouble(t["sec"]));
        Assert.Equal(url, t["url2"]);
        Assert.Equal(new Uri(url).LocalPath, t["path"]);
        Assert.True(File.Exists((string)t["path"]));
        // Empty recognised text leaves the joined string as the URL followed by a bare separator.
        Assert.Equal(url + "|", t["speech"]);
        ((LuaFunction)lua["play"]).call();
        TestGame.Frames(2);
        // The play callback receives a prefixed JSON with result 0 and the same voiceUrl.
        Assert.StartsWith("播放url完成:{\"result\":0,\"voiceUrl\":\"" + url, (string)t["played"]);
        // These log checks show the login token is used as userId and that joining, the mic and
        // leaving all target room2.
        Assert.True(TestGame.Logged("\"userId\":\"token1\",\"roomId\":\"room2\""));
        Assert.True(TestGame.Logged("\"mic\":true,\"roomId\":\"room2\""));
        Assert.True(TestGame.Logged("登出队伍{\"result\":0,\"userId\":\"token1\",\"roomId\":\"room2\"}"));
    }

    [Fact]
    public void HoldToTalkSendsStartGestureEndSendAndClickAndMeterLightsAPrefix()
    {
        TestGame.Start();
        GameObject btn = new GameObject("btn_voice");
        CPressRecVoice press = btn.AddComponent<CPressRecVoice>();
        press.pressEventID = "voice_press";
        press.clickEventID = "voice_click";
        press.gestureEventID = "voice_gesture";
        // maxTime 1 s bounds one hold; the 50-frame hold further down is expected to reach it and
        // send SEND before the release's END.
        press.maxTime = 1f;
        TestGame.Frames(1);
        // HandleEvent is replaced by a recorder of "id:key" strings; the returned function
        // restores the original and gives back the record, so one call both ends and reads the
        // capture.
        LuaFunction restore = (LuaFunction)TestGame.RunLua("t_press", @"
            T_press = {}
            local old = HandleEvent
            HandleEvent = function(id, p) table.insert(T_press, id .. ':' .. p.m_strTargetKey) end
            return function() HandleEvent = old return table.concat(T_press, ' ') end");
        // One finger at x 100 and the given height, or no input when down is false; the mouse
        // position matches so either input path sees the same point.
        Action<float, bool> touch = (y, down) => Input.Simulate(down
            ? new InputState { mousePosition = new Vector3(100, y), touches = { new Touch { fingerId = 0, position = new Vector2(100, y) } } }
            : new InputState());
        touch(100, true);
        TestGame.Frames(1);
        btn.SendMessage("OnPress", true);
        // Six frames after the press yield START; moving to 200 then back to 120 yields gesture 1
        // then 0, and the release gives END.
        TestGame.Frames(6);
        touch(200, true);
        TestGame.Frames(2);
        touch(120, true);
        TestGame.Frames(2);
        btn.SendMessage("OnPress", false);
        touch(0, false);
        TestGame.Frames(2);
        // Press and release with no frame between produce only CLICK.
        btn.SendMessage("OnPress", true);
        btn.SendMessage("OnPress", false);
        btn.SendMessage("OnPress", true);
        TestGame.Frames(50);
        btn.SendMessage("OnPress", false);
        TestGame.Frames(1);
        Assert.Equal("voice_press:START voice_gesture:1 voice_gesture:0 voice_press:END voice_click:CLICK voice_press:START voice_press:SEND voice_press:END",
            restore.call());

        GameObject meter = new GameObject("meter");
        for (int i = 0; i < 6; i++)
        {
            new GameObject("bar" + i).transform.SetParent(meter.transform, false);
        }
        meter.AddComponent<CVoiceSignAnim>();
        HashSet<int> seen = new HashSet<int>();
        // Runs up to 4000 frames until five different lit counts were seen, checking every frame
        // that lit bars form a prefix: once one is off, all later ones are off.
        for (int f = 0; f < 4000 && seen.Count < 5; f++)
        {
            TestGame.Frames(1);
            int lit = 0;
            while (lit < 6 && meter.transform.GetChild(lit).gameObject.activeSelf)
            {
                lit++;
            }
            for (int i = lit; i < 6; i++)
            {
                Assert.False(meter.transform.GetChild(i).gameObject.activeSelf);
            }
            seen.Add(lit);
        }
        // Across the frames run, the meter showed 1 to 5 bars but never 0 or all 6.
        Assert.Equal(new[] { 1, 2, 3, 4, 5 }, new SortedSet<int>(seen));
        UnityEngine.Object.Destroy(btn);
        UnityEngine.Object.Destroy(meter);
    }
}
