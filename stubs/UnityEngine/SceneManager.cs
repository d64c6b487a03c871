// Stand-in for UnityEngine.SceneManagement.SceneManager (engine not available here): switches
// scenes by name; a scene's objects come from a loaded scene bundle; DontDestroyOnLoad objects stay.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        private class Pending
        {
            public string name;
            public AsyncOperation op;
            public int stage;
        }

        private static readonly Dictionary<string, Action> s_builders = new Dictionary<string, Action>();
        private static readonly List<string> s_indices = new List<string>();
        private static readonly List<Pending> s_pending = new List<Pending>();

        internal static string activeSceneName = string.Empty;

        /// <summary>Makes a scene loadable by name; build creates its objects (a scene bundle does this).</summary>
        internal static void RegisterScene(string name, Action build)
        {
            s_builders[name] = build;
        }

        internal static void UnregisterScene(string name)
        {
            s_builders.Remove(name);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            if (!s_builders.ContainsKey(sceneName))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                return null;
            }
            Pending p = new Pending { name = sceneName, op = new AsyncOperation() };
            s_pending.Add(p);
            return p.op;
        }

        // Called by the frame driver at the start of each frame: one frame of progress, then the switch.
        internal static void ProcessPending()
        {
            foreach (Pending p in s_pending.ToArray())
            {
                if (p.stage == 0)
                {
                    p.stage = 1;
                    p.op.progress = 0.5f;
                    continue;
                }
                s_pending.Remove(p);
                FrameDriver.DestroySceneObjects();
                activeSceneName = p.name;
                Action build;
                if (s_builders.TryGetValue(p.name, out build))
                {
                    build();
                }
                if (!s_indices.Contains(p.name))
                {
                    s_indices.Add(p.name);
                }
                p.op.progress = 1f;
                p.op.isDone = true;
                FrameDriver.BroadcastWith("OnLevelWasLoaded", s_indices.IndexOf(p.name) + 1);
            }
        }

        internal static void ResetState()
        {
            s_pending.Clear();
            s_builders.Clear();
            activeSceneName = string.Empty;
        }
    }
}
