// Stand-in for the Unity player loop (engine not available here): the one frame driver that a
// host calls. It runs Awake/OnEnable/Start/Update/coroutines/LateUpdate/OnGUI/end-of-frame work,
// destruction, scene switches and actions posted from other threads.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class FrameDriver
    {
        private static readonly List<GameObject> s_objects = new List<GameObject>();
        private static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        private static readonly List<MonoBehaviour> s_pendingStart = new List<MonoBehaviour>();
        private static readonly HashSet<MonoBehaviour> s_started = new HashSet<MonoBehaviour>();
        private static readonly List<KeyValuePair<Object, float>> s_destroyQueue = new List<KeyValuePair<Object, float>>();
        private static readonly ConcurrentQueue<Action> s_posted = new ConcurrentQueue<Action>();
        private static readonly Dictionary<string, MethodInfo> s_methods = new Dictionary<string, MethodInfo>();
        private static bool s_quitting;

        /// <summary>Queues an action to run on the main thread at the start of the next frame. Thread-safe.</summary>
        public static void Post(Action action)
        {
            s_posted.Enqueue(action);
        }

        public static bool QuitRequested
        {
            get { return s_quitting; }
        }

        internal static void RequestQuit()
        {
            s_quitting = true;
        }

        /// <summary>Runs one frame.</summary>
        public static void Step()
        {
            Time.BeginFrame();
            Action a;
            int n = s_posted.Count;
            while (n-- > 0 && s_posted.TryDequeue(out a))
            {
                try
                {
                    a();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
            SceneManager.ProcessPending();
            RunStarts();
            // Sent exactly once per frame with no physics step after it; Unity runs FixedUpdate on
            // a fixed timestep, zero or several times a frame.
            Broadcast("FixedUpdate", true);
            Broadcast("Update", true);
            TickCoroutines(false);
            Broadcast("LateUpdate", true);
            // Sent once per frame as a plain message; Unity calls OnGUI once per GUI event, so
            // usually several times a frame.
            Broadcast("OnGUI", true);
            TickCoroutines(true);
            RunDestroyQueue();
        }

        /// <summary>Runs frames until Application.Quit is called or the count is reached (negative: no limit).</summary>
        public static int Run(int frames)
        {
            int i = 0;
            while (!s_quitting && (frames < 0 || i < frames))
            {
                Step();
                i++;
            }
            return i;
        }

        /// <summary>Ends the program's life: OnApplicationQuit, then every object is destroyed.</summary>
        public static void Shutdown()
        {
            Broadcast("OnApplicationQuit", false);
            foreach (GameObject go in s_objects.ToArray())
            {
                if (!go.m_destroyed && go.transform.parent == null)
                {
                    DestroyNow(go);
                }
            }
        }

        /// <summary>Destroys everything and starts a fresh, empty world (used between tests).</summary>
        public static void Reset()
        {
            Shutdown();
            Action a;
            while (s_posted.TryDequeue(out a))
            {
            }
            s_objects.Clear();
            s_behaviours.Clear();
            s_pendingStart.Clear();
            s_started.Clear();
            s_destroyQueue.Clear();
            s_quitting = false;
            SceneManager.ResetState();
            Resources.ClearCache();
            AssetBundle.ResetState();
            Input.ResetState();
            Time.ResetState();
        }

        internal static IEnumerable<GameObject> SceneObjects
        {
            get { return s_objects; }
        }

        internal static void AddToScene(GameObject go)
        {
            Mark(go);
            if (go.activeInHierarchy)
            {
                Activate(go);
            }
        }

        private static void Mark(GameObject go)
        {
            if (!go.m_inScene)
            {
                go.m_inScene = true;
                s_objects.Add(go);
            }
            foreach (Transform c in go.transform.children.ToArray())
            {
                Mark(c.gameObject);
            }
        }

        // Awake (first time) or OnEnable for the components of an object that became active, then
        // its active children.
        private static void Activate(GameObject go)
        {
            foreach (Component c in go.m_components.ToArray())
            {
                if (c.m_destroyed || !go.activeInHierarchy)
                {
                    continue;
                }
                if (!c.m_awoken)
                {
                    Awake(c);
                }
                else if (c is Behaviour && ((Behaviour)c).m_enabled)
                {
                    SendEnableMessage((Behaviour)c, true);
                }
            }
            foreach (Transform t in go.transform.children.ToArray())
            {
                if (t.gameObject.m_activeSelf && go.activeInHierarchy)
                {
                    Activate(t.gameObject);
                }
            }
        }

        private static void Deactivate(GameObject go)
        {
            foreach (Transform t in go.transform.children.ToArray())
            {
                if (t.gameObject.m_activeSelf)
                {
                    Deactivate(t.gameObject);
                }
            }
            foreach (Component c in go.m_components.ToArray())
            {
                if (c.m_awoken && !c.m_destroyed && c is Behaviour && ((Behaviour)c).m_enabled)
                {
                    SendEnableMessage((Behaviour)c, false);
                }
                if (c is MonoBehaviour)
                {
                    ((MonoBehaviour)c).StopAllCoroutines();
                }
            }
        }

        internal static void ActivationChanged(GameObject go, bool nowActive)
        {
            if (nowActive)
            {
                Activate(go);
            }
            else
            {
                Deactivate(go);
            }
        }

        internal static void ParentChanged(GameObject go, bool wasActive)
        {
            if (!go.m_inScene && go.transform.parent != null && go.transform.parent.gameObject.m_inScene)
            {
                AddToScene(go);
                return;
            }
            bool now = go.activeInHierarchy;
            if (now != wasActive)
            {
                ActivationChanged(go, now);
            }
        }

        internal static void ComponentAdded(Component c)
        {
            if (c.gameObject.m_inScene && c.gameObject.activeInHierarchy)
            {
                Awake(c);
            }
        }

        private static void Awake(Component c)
        {
            c.m_awoken = true;
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null)
            {
                return;
            }
            s_behaviours.Add(mb);
            s_pendingStart.Add(mb);
            Send(mb, "Awake");
            if (mb.m_enabled && !mb.m_destroyed)
            {
                Send(mb, "OnEnable");
            }
        }

        internal static void SendEnableMessage(Behaviour b, bool enabled)
        {
            if (b is MonoBehaviour)
            {
                Send((MonoBehaviour)b, enabled ? "OnEnable" : "OnDisable");
            }
        }

        private static void RunStarts()
        {
            bool ran = true;
            while (ran)
            {
                ran = false;
                foreach (MonoBehaviour mb in s_pendingStart.ToArray())
                {
                    if (mb.m_destroyed)
                    {
                        s_pendingStart.Remove(mb);
                    }
                    else if (mb.m_enabled && mb.gameObject.activeInHierarchy)
                    {
                        s_pendingStart.Remove(mb);
                        s_started.Add(mb);
                        Send(mb, "Start");
                        ran = true;
                    }
                }
            }
        }

        // Sends a per-frame message to every live, enabled, started behaviour on an active object.
        internal static void Broadcast(string message, bool onlyStarted)
        {
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
            {
                if (mb.m_destroyed || !mb.m_enabled || !mb.gameObject.activeInHierarchy)
                {
                    continue;
                }
                if (onlyStarted && !s_started.Contains(mb))
                {
                    continue;
                }
                Send(mb, message);
            }
        }

        /// <summary>Sends a message with one argument to every live behaviour (OnLevelWasLoaded, OnApplicationPause).</summary>
        internal static void BroadcastWith(string message, object arg)
        {
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
            {
                if (!mb.m_destroyed && mb.gameObject.activeInHierarchy)
                {
                    MethodInfo m = FindMethod(mb.GetType(), message);
                    if (m != null)
                    {
                        Invoke(mb, m, m.GetParameters().Length == 1 ? new object[] { arg } : null);
                    }
                }
            }
        }

        private static void Send(MonoBehaviour mb, string message)
        {
            MethodInfo m = FindMethod(mb.GetType(), message);
            if (m != null && m.GetParameters().Length == 0)
            {
                Invoke(mb, m, null);
            }
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            string key = type.FullName + ":" + name;
            MethodInfo found;
            if (s_methods.TryGetValue(key, out found))
            {
                return found;
            }
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length <= 1 && (found == null || m.GetParameters().Length == 0))
                    {
                        found = m;
                    }
                }
                if (found != null)
                {
                    break;
                }
            }
            s_methods[key] = found;
            return found;
        }

        internal static object Invoke(object target, MethodInfo m, object[] args)
        {
            try
            {
                object r = m.Invoke(target, args);
                // Any message method returning IEnumerator is started as a coroutine here, Update
                // included; Unity does this for Start and some event messages, but Update cannot
                // be a coroutine there.
                if (r is IEnumerator && target is MonoBehaviour && m.ReturnType == typeof(IEnumerator))
                {
                    ((MonoBehaviour)target).StartCoroutine((IEnumerator)r);
                }
                return r;
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
            catch (ArgumentException e)
            {
                Debug.LogException(e);
            }
            return null;
        }

        private static void TickCoroutines(bool endOfFrame)
        {
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
            {
                if (mb.m_coroutines.Count == 0)
                {
                    continue;
                }
                foreach (Coroutine c in mb.m_coroutines.ToArray())
                {
                    if (!c.m_done && c.m_waitEndOfFrame == endOfFrame && c.Ready())
                    {
                        c.Step();
                    }
                }
            }
        }

        internal static void ScheduleDestroy(Object obj, float t)
        {
            s_destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        private static void RunDestroyQueue()
        {
            foreach (KeyValuePair<Object, float> kv in s_destroyQueue.ToArray())
            {
                if (kv.Value <= Time.time + 1e-4f)
                {
                    s_destroyQueue.Remove(kv);
                    if (!kv.Key.m_destroyed)
                    {
                        DestroyNow(kv.Key);
                    }
                }
            }
        }

        internal static void DestroyNow(Object obj)
        {
            obj.OnDestroyInternal();
        }

        internal static void DestroyGameObject(GameObject go)
        {
            if (go.m_destroyed)
            {
                return;
            }
            if (go.activeInHierarchy)
            {
                Deactivate(go);
            }
            DestroyTree(go);
            go.transform.SetParentRaw(null);
        }

        private static void DestroyTree(GameObject go)
        {
            foreach (Transform t in go.transform.children.ToArray())
            {
                DestroyTree(t.gameObject);
            }
            foreach (Component c in go.m_components.ToArray())
            {
                FinishComponent(c);
            }
            go.m_destroyed = true;
            s_objects.Remove(go);
        }

        internal static void DestroyComponent(Component c)
        {
            if (c.m_destroyed)
            {
                return;
            }
            if (c is Behaviour && c.m_awoken && ((Behaviour)c).m_enabled && c.gameObject.activeInHierarchy)
            {
                SendEnableMessage((Behaviour)c, false);
            }
            FinishComponent(c);
            c.gameObject.m_components.Remove(c);
        }

        private static void FinishComponent(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                mb.StopAllCoroutines();
                if (mb.m_awoken)
                {
                    Send(mb, "OnDestroy");
                }
                s_behaviours.Remove(mb);
                s_pendingStart.Remove(mb);
                s_started.Remove(mb);
            }
            c.m_destroyed = true;
        }

        internal static GameObject FindByName(string name)
        {
            if (name.Contains("/"))
            {
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string rootName = path.Substring(0, slash);
                foreach (GameObject go in s_objects)
                {
                    if (!go.m_destroyed && go.transform.parent == null && go.name == rootName)
                    {
                        Transform t = go.transform.Find(path.Substring(slash + 1));
                        if (t != null && t.gameObject.activeInHierarchy)
                        {
                            return t.gameObject;
                        }
                    }
                }
                return null;
            }
            foreach (GameObject go in s_objects)
            {
                if (!go.m_destroyed && go.name == name && go.activeInHierarchy)
                {
                    return go;
                }
            }
            return null;
        }

        // Scene switch: everything not marked DontDestroyOnLoad goes.
        internal static void DestroySceneObjects()
        {
            foreach (GameObject go in s_objects.ToArray())
            {
                if (!go.m_destroyed && go.transform.parent == null && !go.m_dontDestroy)
                {
                    DestroyNow(go);
                }
            }
        }
    }
}
