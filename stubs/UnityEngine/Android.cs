// Stand-in for Unity's Android JNI bridge (AndroidJavaObject, AndroidJavaClass,
// AndroidJavaRunnable; engine not available here): no Java VM; the few Java classes the game calls
// answer from this machine (/proc, /sys, this process); other calls give null, 0 or false.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public delegate void AndroidJavaRunnable();

    public class AndroidJavaObject
    {
        private static AndroidJavaObject s_activity;
        private readonly string m_class;
        private readonly object[] m_args;
        private readonly Dictionary<string, object> m_fields = new Dictionary<string, object>();
        private StreamReader m_reader;

        public AndroidJavaObject(string className, params object[] args)
        {
            m_class = className;
            m_args = args ?? new object[0];
            if (className == "java.io.FileReader")
            {
                m_reader = new StreamReader((string)m_args[0]);
            }
            else if (className == "java.io.BufferedReader")
            {
                m_reader = ((AndroidJavaObject)m_args[0]).m_reader;
            }
        }

        public void Call(string methodName, params object[] args)
        {
            Invoke(methodName, args);
        }

        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            object r = Invoke(methodName, args);
            return r == null ? default(ReturnType) : (ReturnType)r;
        }

        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            return Call<ReturnType>(methodName, args);
        }

        public FieldType Get<FieldType>(string fieldName)
        {
            object v;
            return m_fields.TryGetValue(fieldName, out v) ? (FieldType)v : default(FieldType);
        }

        public void Set<FieldType>(string fieldName, FieldType val)
        {
            m_fields[fieldName] = val;
        }

        /// <summary>UnityPlayer.currentActivity; any other static field (Toast.LENGTH_SHORT, ...) is 0 or null.</summary>
        public FieldType GetStatic<FieldType>(string fieldName)
        {
            if (m_class == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
            {
                if (s_activity == null)
                {
                    s_activity = new AndroidJavaObject("android.app.Activity");
                    s_activity.m_fields["window"] = new AndroidJavaObject("android.view.Window");
                }
                return (FieldType)(object)s_activity;
            }
            return default(FieldType);
        }

        private static AndroidJavaObject Make(string className, string field, object value)
        {
            AndroidJavaObject o = new AndroidJavaObject(className);
            o.m_fields[field] = value;
            return o;
        }

        private object Invoke(string method, object[] args)
        {
            switch (method)
            {
                case "getApplicationContext":
                    return this;
                case "runOnUiThread":
                    ((AndroidJavaRunnable)args[0])();
                    return null;
                case "makeText":
                    // args[1] is the java.lang.String made from the text.
                    return Make("android.widget.Toast", "text", ((AndroidJavaObject)args[1]).m_args[0]);
                case "show":
                    // Writes the toast text to the log instead of showing anything on screen.
                    Debug.Log("Toast: " + Get<string>("text"));
                    return null;
                case "registerReceiver":
                    // Both arguments are ignored, so any registration gives the battery intent,
                    // where Android returns the sticky intent matching the filter, or null when
                    // there is none.
                    return BatteryIntent();
                case "getIntExtra":
                    object extra;
                    return m_fields.TryGetValue((string)args[0], out extra) ? extra : args[1];
                case "getSystemService":
                    // Only the activity manager exists here (no wifi service).
                    return (string)args[0] == "activity" ? new AndroidJavaObject("android.app.ActivityManager") : null;
                case "getMemoryInfo":
                    ((AndroidJavaObject)args[0]).m_fields["availMem"] = MemInfoKb("MemAvailable:") * 1024;
                    return null;
                case "getApplicationInfo":
                    return Make("android.content.pm.ApplicationInfo", "packageName", ProcessName());
                case "getRunningAppProcesses":
                    // Lists only this host process, not the device's running app processes.
                    AndroidJavaObject proc = Make("android.app.ActivityManager$RunningAppProcessInfo", "pid", System.Environment.ProcessId);
                    proc.m_fields["processName"] = ProcessName();
                    return Make("java.util.List", "items", new List<AndroidJavaObject> { proc });
                case "size":
                    return Get<List<AndroidJavaObject>>("items").Count;
                case "get":
                    return Get<List<AndroidJavaObject>>("items")[(int)args[0]];
                case "getProcessMemoryInfo":
                    int[] pids = (int[])args[0];
                    AndroidJavaObject[] infos = new AndroidJavaObject[pids.Length];
                    for (int i = 0; i < pids.Length; i++)
                    {
                        // Resident set size stands for the proportional set size.
                        infos[i] = Make("android.os.Debug$MemoryInfo", "pss", (int)(System.Diagnostics.Process.GetProcessById(pids[i]).WorkingSet64 / 1024));
                    }
                    return infos;
                case "getTotalPss":
                    return Get<int>("pss");
                case "readLine":
                    return m_reader.ReadLine();
                case "close":
                    m_reader.Dispose();
                    return null;
                case "getWindow":
                    return Get<AndroidJavaObject>("window");
                case "getAttributes":
                    // Until setAttributes stores one, each call gives a new LayoutParams, so
                    // changes made to it have no effect, whereas Android returns the window's
                    // current attributes.
                    return Get<AndroidJavaObject>("attributes") ?? new AndroidJavaObject("android.view.WindowManager$LayoutParams");
                case "setAttributes":
                    m_fields["attributes"] = args[0];
                    return null;
                default:
                    return null;
            }
        }

        // The sticky ACTION_BATTERY_CHANGED intent: level and scale of this machine's battery, none without one.
        private static AndroidJavaObject BatteryIntent()
        {
            AndroidJavaObject intent = new AndroidJavaObject("android.content.Intent");
            string dir = "/sys/class/power_supply";
            if (Directory.Exists(dir))
            {
                foreach (string supply in Directory.GetDirectories(dir))
                {
                    string capacity = Path.Combine(supply, "capacity");
                    if (File.Exists(capacity))
                    {
                        intent.m_fields["level"] = int.Parse(File.ReadAllText(capacity).Trim());
                        intent.m_fields["scale"] = 100;
                        break;
                    }
                }
            }
            return intent;
        }

        private static long MemInfoKb(string key)
        {
            foreach (string line in File.ReadLines("/proc/meminfo"))
            {
                if (line.StartsWith(key))
                {
                    return long.Parse(line.Substring(key.Length).Replace("kB", string.Empty).Trim());
                }
            }
            return 0;
        }

        private static string ProcessName()
        {
            return System.Diagnostics.Process.GetCurrentProcess().ProcessName;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
