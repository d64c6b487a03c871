// Stand-in for UnityEngine.Input, Touch, TouchPhase and KeyCode (engine not available here): no
// device; the host or a test sets what is held through Input.Simulate, frame-accurately.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4
    }

    public enum KeyCode
    {
        Escape = 27,
        A = 97,
        D = 100,
        S = 115,
        W = 119,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276
    }

    public struct Touch
    {
        public int fingerId { get; set; }

        public Vector2 position { get; set; }

        public Vector2 deltaPosition { get; set; }

        public TouchPhase phase { get; set; }

        public int tapCount { get; set; }
    }

    /// <summary>What is held at one moment: mouse position and buttons, keys, touching fingers
    /// (fingerId, position, tapCount; Input works out phase and deltaPosition).</summary>
    public sealed class InputState
    {
        public Vector3 mousePosition;
        public List<int> mouseButtons = new List<int>();
        public List<KeyCode> keys = new List<KeyCode>();
        public List<Touch> touches = new List<Touch>();
    }

    public static class Input
    {
        private static InputState s_before = new InputState();
        private static InputState s_after = new InputState();
        private static Touch[] s_touchesBefore = new Touch[0];
        private static Touch[] s_touchesFresh = new Touch[0];
        private static Touch[] s_touchesSettled = new Touch[0];
        private static int s_frame;

        /// <summary>
        /// Sets the held state for the next frame that FrameDriver.Step runs (Time.frameCount + 1).
        /// Changes against what is seen now give the Down/Up queries and touch phases of that frame
        /// only; afterwards touches are Stationary and lifted fingers are gone.
        /// </summary>
        public static void Simulate(InputState state)
        {
            if (Time.frameCount >= s_frame)
            {
                // What is seen now becomes the reference; a second call before the frame replaces the first.
                s_touchesBefore = touches;
                s_before = Visible;
            }
            s_after = new InputState
            {
                mousePosition = state.mousePosition,
                mouseButtons = new List<int>(state.mouseButtons),
                keys = new List<KeyCode>(state.keys),
                touches = new List<Touch>(state.touches)
            };
            s_frame = Time.frameCount + 1;

            List<Touch> fresh = new List<Touch>();
            List<Touch> settled = new List<Touch>();
            foreach (Touch t in s_after.touches)
            {
                Touch n = t;
                int i = FindFinger(s_touchesBefore, t.fingerId);
                if (i < 0)
                {
                    n.phase = TouchPhase.Began;
                    n.deltaPosition = Vector2.zero;
                }
                else
                {
                    n.deltaPosition = t.position - s_touchesBefore[i].position;
                    n.phase = n.deltaPosition == Vector2.zero ? TouchPhase.Stationary : TouchPhase.Moved;
                }
                fresh.Add(n);
                n.phase = TouchPhase.Stationary;
                n.deltaPosition = Vector2.zero;
                settled.Add(n);
            }
            foreach (Touch t in s_touchesBefore)
            {
                if (t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled && FindFinger(fresh.ToArray(), t.fingerId) < 0)
                {
                    Touch n = t;
                    n.phase = TouchPhase.Ended;
                    n.deltaPosition = Vector2.zero;
                    fresh.Add(n);
                }
            }
            s_touchesFresh = fresh.ToArray();
            s_touchesSettled = settled.ToArray();
        }

        internal static void ResetState()
        {
            s_before = new InputState();
            s_after = new InputState();
            s_touchesBefore = s_touchesFresh = s_touchesSettled = new Touch[0];
            s_frame = 0;
        }

        private static int FindFinger(Touch[] list, int fingerId)
        {
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].fingerId == fingerId)
                {
                    return i;
                }
            }
            return -1;
        }

        private static InputState Visible
        {
            get { return Time.frameCount >= s_frame ? s_after : s_before; }
        }

        private static bool Changed(bool nowHeld, bool wasHeld)
        {
            return Time.frameCount == s_frame && nowHeld && !wasHeld;
        }

        public static Vector3 mousePosition
        {
            get { return Visible.mousePosition; }
        }

        public static bool GetMouseButton(int button)
        {
            return Visible.mouseButtons.Contains(button);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return Changed(s_after.mouseButtons.Contains(button), s_before.mouseButtons.Contains(button));
        }

        public static bool GetMouseButtonUp(int button)
        {
            return Changed(s_before.mouseButtons.Contains(button), s_after.mouseButtons.Contains(button));
        }

        public static bool GetKey(KeyCode key)
        {
            return Visible.keys.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return Changed(s_before.keys.Contains(key), s_after.keys.Contains(key));
        }

        /// <summary>Unity's default "Horizontal"/"Vertical" axes from the arrow and WASD keys (no smoothing).</summary>
        public static float GetAxis(string axisName)
        {
            if (axisName == "Horizontal")
            {
                return (GetKey(KeyCode.RightArrow) || GetKey(KeyCode.D) ? 1f : 0f) - (GetKey(KeyCode.LeftArrow) || GetKey(KeyCode.A) ? 1f : 0f);
            }
            if (axisName == "Vertical")
            {
                return (GetKey(KeyCode.UpArrow) || GetKey(KeyCode.W) ? 1f : 0f) - (GetKey(KeyCode.DownArrow) || GetKey(KeyCode.S) ? 1f : 0f);
            }
            // Any other name throws here, including axes such as Mouse X or Jump that Unity's
            // default input settings define.
            throw new System.ArgumentException("Input Axis " + axisName + " is not setup.");
        }

        public static Touch[] touches
        {
            get
            {
                Touch[] t = Time.frameCount < s_frame ? s_touchesBefore : Time.frameCount == s_frame ? s_touchesFresh : s_touchesSettled;
                return (Touch[])t.Clone();
            }
        }

        public static int touchCount
        {
            get { return Time.frameCount < s_frame ? s_touchesBefore.Length : Time.frameCount == s_frame ? s_touchesFresh.Length : s_touchesSettled.Length; }
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }
    }
}
