using UnityEngine;

/// <summary>
/// Static pointer and key helpers for scripts and UI components. The editor and desktop players
/// read the mouse, other platforms read touches. Positions and deltas are in screen pixels.
/// </summary>
public class InputMotion
{
    /// <summary>Drag and pinch changes smaller than this many pixels count as none.</summary>
    public static float deadZoom = 2f;

    /// <summary>Screen position of the last press of the first pointer; scripts may set it.</summary>
    public static Vector2 pos_screenTouch = Vector2.zero;

    /// <summary>Factor from pinch pixels to the value GetMovDelta returns.</summary>
    public static float touchDeltaZoom = 0.02f;

    /// <summary>Two presses of the same pointer within this time make a double press.</summary>
    private const float DOUBLE_DOWN_TIME = 0.3f;
    private const int POINTERS = 3;

    private static int s_sampleFrame = -1;
    private static Vector3 s_lastMouse;
    private static Vector3 s_mouseDelta;
    private static Vector3 s_lastPosition;
    private static float[] s_downTime = { -1f, -1f, -1f };
    private static float[] s_prevDownTime = { -1f, -1f, -1f };

    private static bool IsDesktop
    {
        get
        {
            return Application.isEditor || Application.platform == RuntimePlatform.WindowsPlayer ||
                Application.platform == RuntimePlatform.OSXPlayer;
        }
    }

    /// <summary>
    /// Once per frame, on the first query: mouse movement since the previous frame (none when the
    /// previous frame was not sampled), press times for double presses, the last pointer position.
    /// </summary>
    private static void Sample()
    {
        int frame = Time.frameCount;
        if (frame == s_sampleFrame)
        {
            return;
        }
        Vector3 mouse = Input.mousePosition;
        s_mouseDelta = s_sampleFrame == frame - 1 ? mouse - s_lastMouse : Vector3.zero;
        s_lastMouse = mouse;
        s_sampleFrame = frame;

        for (int i = 0; i < POINTERS; i++)
        {
            if (IsDown(i))
            {
                s_prevDownTime[i] = s_downTime[i];
                s_downTime[i] = Time.time;
                if (i == 0)
                {
                    pos_screenTouch = PointerPosition(0);
                }
            }
        }
        if (IsDesktop || Input.touchCount > 0)
        {
            s_lastPosition = PointerPosition(0);
        }
    }

    private static bool IsDown(int index)
    {
        if (IsDesktop)
        {
            return Input.GetMouseButtonDown(index);
        }
        return Input.touchCount > index && Input.GetTouch(index).phase == TouchPhase.Began;
    }

    private static bool IsUp(int index)
    {
        if (IsDesktop)
        {
            return Input.GetMouseButtonUp(index);
        }
        if (Input.touchCount <= index)
        {
            return false;
        }
        TouchPhase phase = Input.GetTouch(index).phase;
        return phase == TouchPhase.Ended || phase == TouchPhase.Canceled;
    }

    private static bool IsHeld()
    {
        if (IsDesktop)
        {
            return Input.GetMouseButton(0);
        }
        return Input.touchCount == 1 && Input.GetTouch(0).phase != TouchPhase.Ended && Input.GetTouch(0).phase != TouchPhase.Canceled;
    }

    /// <summary>The mouse, or the touch with that index (zero when there is none).</summary>
    private static Vector3 PointerPosition(int index)
    {
        if (IsDesktop)
        {
            return Input.mousePosition;
        }
        return Input.touchCount > index ? (Vector3)Input.GetTouch(index).position : Vector3.zero;
    }

    private static float DeadZone(float value)
    {
        return Mathf.Abs(value) < deadZoom ? 0f : value;
    }

    /// <summary>Vertical drag of the first pointer this frame while it is held by itself.</summary>
    public static float TouchDeltaUpDown()
    {
        return IsHeld() ? DeadZone(DeviceDeltaPosition().y) : 0f;
    }

    /// <summary>Horizontal drag of the first pointer this frame while it is held by itself.</summary>
    public static float TouchDeltaLeftRight()
    {
        return IsHeld() ? DeadZone(DeviceDeltaPosition().x) : 0f;
    }

    /// <summary>The first pointer was released this frame (the end of a click or tap).</summary>
    public static bool TouchInput()
    {
        Sample();
        return IsUp(0);
    }

    public static bool TouchInputDown()
    {
        return DeviceInputDown(0);
    }

    public static bool TouchInputDoubleDown()
    {
        return DeviceInputDoubleDown(0);
    }

    /// <summary>Mouse button or touch "index" went down this frame.</summary>
    public static bool DeviceInputDown(int index = 0)
    {
        Sample();
        return IsDown(index);
    }

    public static bool DeviceInputUp(int index)
    {
        Sample();
        return IsUp(index);
    }

    /// <summary>Pointer "index" went down this frame, shortly after its previous press.</summary>
    public static bool DeviceInputDoubleDown(int index)
    {
        Sample();
        if (index < 0 || index >= POINTERS || !IsDown(index) || s_prevDownTime[index] < 0f)
        {
            return false;
        }
        return s_downTime[index] - s_prevDownTime[index] <= DOUBLE_DOWN_TIME;
    }

    /// <summary>Movement of the first pointer this frame.</summary>
    public static Vector3 DeviceDeltaPosition()
    {
        Sample();
        if (IsDesktop)
        {
            return s_mouseDelta;
        }
        return Input.touchCount > 0 ? (Vector3)Input.GetTouch(0).deltaPosition : Vector3.zero;
    }

    /// <summary>Pinch this frame scaled by touchDeltaZoom: positive when the fingers spread.</summary>
    public static float GetMovDelta()
    {
        return DeadZone(MoveDelta_touch) * touchDeltaZoom;
    }

    /// <summary>Change of the distance between the first two touches this frame, in pixels.</summary>
    public static float MoveDelta_touch
    {
        get
        {
            if (IsDesktop || Input.touchCount < 2)
            {
                return 0f;
            }
            Touch a = Input.GetTouch(0);
            Touch b = Input.GetTouch(1);
            float now = Vector2.Distance(a.position, b.position);
            float before = Vector2.Distance(a.position - a.deltaPosition, b.position - b.deltaPosition);
            return now - before;
        }
    }

    /// <summary>Where the first pointer went down this frame, zero otherwise.</summary>
    public static Vector3 TouchDownPosition
    {
        get { return TouchInputDown() ? PointerPosition(0) : Vector3.zero; }
    }

    /// <summary>The first finger, or the mouse.</summary>
    public static Vector3 TouchPosition0
    {
        get { return PointerPosition(0); }
    }

    /// <summary>Last known position of the first pointer; kept after the finger lifts.</summary>
    public static Vector3 DevicePosition
    {
        get
        {
            Sample();
            return s_lastPosition;
        }
    }

    /// <summary>The pointer now: the mouse, or the first touch (zero without one).</summary>
    public static Vector3 DeviceInputPosition
    {
        get { return PointerPosition(0); }
    }

    public static float DeviceGetAxisVertical
    {
        get { return Input.GetAxis("Vertical"); }
    }

    public static float DeviceGetAxisHorizontal
    {
        get { return Input.GetAxis("Horizontal"); }
    }

    public static bool DeviceKeyInputUp
    {
        get { return Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W); }
    }

    public static bool DeviceKeyInputDown
    {
        get { return Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.S); }
    }

    public static bool DeviceKeyInputLeft
    {
        get { return Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A); }
    }

    public static bool DeviceKeyInputRight
    {
        get { return Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D); }
    }
}
