// Stand-in for UnityEngine.Debug (engine not available here): prints to the console and raises
// Application.logMessageReceived.
using System;

namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Write(LogType.Log, message);
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, message);
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, message);
        }

        public static void LogFormat(string format, params object[] args)
        {
            Write(LogType.Log, string.Format(format, args));
        }

        public static void LogException(Exception e)
        {
            Write(LogType.Exception, e);
        }

        private static void Write(LogType type, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            // Listeners get the current call stack here, and none for logs and warnings; Unity
            // passes an exception's own stack trace.
            string trace = type == LogType.Exception || type == LogType.Error ? Environment.StackTrace : string.Empty;
            if (type == LogType.Log)
            {
                Console.WriteLine(text);
            }
            else
            {
                Console.WriteLine("[" + type + "] " + text);
            }
            Application.RaiseLog(text, trace, type);
        }
    }
}
