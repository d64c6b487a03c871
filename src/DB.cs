using System;
using BestHTTP;
using SLua;
using UnityEngine;

/// <summary>
/// Debug log: prints through UnityEngine.Debug when IsActive, and posts logs to the log server
/// (GlobalPath.LogUrl) when IsActiveHttp, at most HTTP_COUNT_MAX posts every HTTP_INTERVAL seconds.
/// </summary>
[CustomLuaClass]
public class DB : MonoBehaviour
{
    private static DB m_instance;

    // Print switch (data_game debug_log_local).
    public static bool IsActive = false;
    // Log server switch (data_game debug_log_https).
    public static bool IsActiveHttp = false;
    // Posts allowed in one interval, and the interval in seconds.
    public static int HTTP_COUNT_MAX = 10;
    public static int HTTP_INTERVAL = 60;

    // Set by FilterLogType: only errors print.
    private static bool m_errorsOnly = false;

    private float m_intervalStart;
    private int m_httpCount;

    public static DB getInstance()
    {
        // Lives on the main camera like the other managers; null until the camera exists.
        if (m_instance == null && CCamera.getInstance() != null)
        {
            m_instance = CCamera.getInstance().mainCamera.gameObject.AddComponent<DB>();
        }
        return m_instance;
    }

    // channel: the caller's log channel, 0 for general; any other channel is shown before the text.
    public static void Log(string msg, int channel = 0)
    {
        if (IsActive && !m_errorsOnly)
        {
            Debug.Log(Format(msg, channel));
        }
    }

    public static void LogWarning(string msg, int channel = 0)
    {
        if (IsActive && !m_errorsOnly)
        {
            Debug.LogWarning(Format(msg, channel));
        }
    }

    public static void LogError(string msg, int channel = 0)
    {
        if (IsActive)
        {
            Debug.LogError(Format(msg, channel));
        }
    }

    // From now on only LogError prints.
    public static void FilterLogType()
    {
        m_errorsOnly = true;
    }

    // Turns printing on or off, every kind again.
    public static void EnableDebug(bool enable)
    {
        IsActive = enable;
        m_errorsOnly = false;
    }

    // Unity's own errors and exceptions go to the log server too.
    public void AddListener()
    {
        Application.logMessageReceived -= OnLogMessage;
        Application.logMessageReceived += OnLogMessage;
    }

    public void RemoveListener()
    {
        Application.logMessageReceived -= OnLogMessage;
    }

    // Posts "<LogUrl>?tag=..&msg=.." when IsActiveHttp and the interval's count is not used up.
    public void SendLogByHttp(string tag, string msg)
    {
        if (!IsActiveHttp)
        {
            return;
        }

        float now = Time.realtimeSinceStartup;
        if (now - m_intervalStart >= HTTP_INTERVAL)
        {
            m_intervalStart = now;
            m_httpCount = 0;
        }
        if (m_httpCount >= HTTP_COUNT_MAX)
        {
            return;
        }
        m_httpCount++;

        string url = GlobalPath.LogUrl + "?tag=" + Uri.EscapeDataString(tag ?? string.Empty)
            + "&msg=" + Uri.EscapeDataString(msg ?? string.Empty);
        HTTPRequest request = new HTTPRequest(new Uri(url), HTTPMethods.Post, OnLogPosted);
        request.Send();
    }

    private void OnLogPosted(HTTPRequest req, HTTPResponse resp)
    {
        // A warning, so it is not posted again by the listener.
        if (req.State != HTTPRequestStates.Finished || !resp.IsSuccess)
        {
            LogWarning("DB.SendLogByHttp failed: " + req.State + (resp != null ? " " + resp.StatusCode : string.Empty));
        }
    }

    private void OnLogMessage(string condition, string stackTrace, LogType type)
    {
        if (type == LogType.Error || type == LogType.Exception || type == LogType.Assert)
        {
            SendLogByHttp(type.ToString(), condition + "\n" + stackTrace);
        }
    }

    void OnDestroy()
    {
        RemoveListener();
    }

    private static string Format(string msg, int channel)
    {
        return channel == 0 ? msg : "[" + channel + "] " + msg;
    }
}
