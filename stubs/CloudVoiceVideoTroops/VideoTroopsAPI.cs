// Stand-in for the CloudVoiceVideoTroops voice SDK's API (SDK not available here): no audio and no
// network. Results are JSON built from the calls, delivered on the main thread (next frame); a
// recording is a small placeholder file under Application.persistentDataPath/voice, "uploaded" as
// its file:// URL.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.Json;
using UnityEngine;

namespace CloudVoiceVideoTroops
{
    public class VideoTroopsAPI
    {
        // AMR file magic: the placeholder recording holds no audio frames.
        private static readonly byte[] AMR_HEADER = { 0x23, 0x21, 0x41, 0x4D, 0x52, 0x0A };

        private static VideoTroopsAPI s_instance;

        private string m_appId;
        private string m_userId;
        private string m_roomId;
        private bool m_micOn;
        private bool m_realAudioPaused;

        // The recording in progress, if any.
        private Stopwatch m_recordClock;
        private long m_recordStartMs;
        private Action<string> m_onRecorded;
        private Action<string> m_onUploaded;
        private Action<string> m_onRecognised;

        public static VideoTroopsAPI Instance
        {
            get
            {
                if (s_instance == null)
                {
                    s_instance = new VideoTroopsAPI();
                }
                return s_instance;
            }
        }

        public void ChatSDKInit(int mode, string appId, int option, Action<string> callback)
        {
            m_appId = appId;
            Reply(callback, Json("result", 0, "appId", appId));
        }

        /// <summary>
        /// Enters the room roomId as the user named by token (leaving a room already joined).
        /// </summary>
        public void ChatSDKLogin(string token, string roomId, Action<string> callback)
        {
            if (m_appId == null)
            {
                Reply(callback, Json("result", 1, "msg", "not initialised"));
                return;
            }
            if (m_roomId != null)
            {
                LeaveRoom();
            }
            m_userId = token;
            m_roomId = roomId;
            string json = Json("result", 0, "userId", m_userId, "roomId", m_roomId);
            Reply(callback, json);
            FrameDriver.Post(() => CvEventListenerManager.Notify(CvListenerEven.LoginNotify, json));
        }

        public void Logout(Action<string> callback)
        {
            if (m_roomId == null)
            {
                Reply(callback, Json("result", 1, "msg", "not logged in"));
                return;
            }
            string json = Json("result", 0, "userId", m_userId, "roomId", m_roomId);
            LeaveRoom();
            Reply(callback, json);
        }

        public void ChatMic(bool on, Action<string> callback)
        {
            if (m_roomId == null)
            {
                Reply(callback, Json("result", 1, "msg", "not in a room"));
                return;
            }
            m_micOn = on;
            Reply(callback, Json("result", 0, "mic", m_micOn, "roomId", m_roomId));
        }

        public void SetPausePlayRealAudio(bool pause)
        {
            m_realAudioPaused = pause;
        }

        /// <summary>
        /// Starts a recording (a new start drops one in progress); AudioToolsStopRecord ends it and
        /// answers the three callbacks. The record type is not used: there is no audio.
        /// </summary>
        public void AudioToolsStartRecord(int type, Action<string> onRecorded, Action<string> onUploaded, Action<string> onRecognised)
        {
            m_recordClock = Stopwatch.StartNew();
            m_recordStartMs = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            m_onRecorded = onRecorded;
            m_onUploaded = onUploaded;
            m_onRecognised = onRecognised;
        }

        /// <summary>
        /// Writes the recording file and answers, in order: its path and length in ms, its upload
        /// URL, and the recognised text (none, as nothing was heard).
        /// </summary>
        public void AudioToolsStopRecord()
        {
            if (m_recordClock == null)
            {
                return;
            }
            long durationMs = m_recordClock.ElapsedMilliseconds;
            m_recordClock = null;

            string dir = Path.Combine(Application.persistentDataPath, "voice");
            Directory.CreateDirectory(dir);
            string filePath = Path.Combine(dir, m_recordStartMs + ".amr");
            File.WriteAllBytes(filePath, AMR_HEADER);
            string url = new Uri(filePath).AbsoluteUri;

            Reply(m_onRecorded, Json("result", 0, "filePath", filePath, "voiceDuration", durationMs));
            Reply(m_onUploaded, Json("result", 0, "voiceUrl", url));
            Reply(m_onRecognised, Json("result", 0, "text", string.Empty, "voiceUrl", url));
            m_onRecorded = null;
            m_onUploaded = null;
            m_onRecognised = null;
        }

        /// <summary>
        /// "Plays" the voice at url: finished at once when it names an existing recording file.
        /// </summary>
        public void AudioToolsPlayOnlineAudio(string url, Action<string> callback)
        {
            Uri uri;
            bool found = Uri.TryCreate(url, UriKind.Absolute, out uri) && uri.IsFile && File.Exists(uri.LocalPath);
            Reply(callback, found ? Json("result", 0, "voiceUrl", url) : Json("result", 1, "voiceUrl", url, "msg", "voice not found"));
        }

        private void LeaveRoom()
        {
            string json = Json("result", 0, "userId", m_userId, "roomId", m_roomId);
            m_userId = null;
            m_roomId = null;
            m_micOn = false;
            FrameDriver.Post(() => CvEventListenerManager.Notify(CvListenerEven.LogoutNotify, json));
        }

        // Answers on the main thread at the start of the next frame.
        private static void Reply(Action<string> callback, string json)
        {
            if (callback != null)
            {
                FrameDriver.Post(() => callback(json));
            }
        }

        // A JSON object from key, value pairs.
        private static string Json(params object[] pairs)
        {
            Dictionary<string, object> obj = new Dictionary<string, object>();
            for (int i = 0; i + 1 < pairs.Length; i += 2)
            {
                obj[(string)pairs[i]] = pairs[i + 1];
            }
            return JsonSerializer.Serialize(obj);
        }
    }
}
