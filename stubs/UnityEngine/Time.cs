// Stand-in for UnityEngine.Time (engine not available here): game time advances by a fixed step
// per frame; realtimeSinceStartup is the real clock.
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        private static readonly Stopwatch s_clock = Stopwatch.StartNew();
        private static float s_time;
        private static int s_frameCount;

        public static float timeScale = 1f;

        /// <summary>The fixed step of a frame: 1 / Application.targetFrameRate, or 1/30 s when none is set.</summary>
        public static float deltaTime
        {
            get
            {
                int rate = Application.targetFrameRate;
                return (rate > 0 ? 1f / rate : 1f / 30f) * timeScale;
            }
        }

        public static float time
        {
            get { return s_time; }
        }

        public static int frameCount
        {
            get { return s_frameCount; }
        }

        public static float realtimeSinceStartup
        {
            get { return (float)s_clock.Elapsed.TotalSeconds; }
        }

        internal static void BeginFrame()
        {
            if (s_frameCount > 0)
            {
                s_time += deltaTime;
            }
            s_frameCount++;
        }

        internal static void ResetState()
        {
            s_time = 0f;
            s_frameCount = 0;
            timeScale = 1f;
        }
    }
}
