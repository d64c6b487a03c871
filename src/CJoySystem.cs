using UnityEngine;

/// <summary>
/// On-screen joystick on the stick's NGUI object (it takes the OnPress/OnDrag messages). While it
/// is pushed, the local player runs toward the pushed direction, seen from the main camera.
/// </summary>
public class CJoySystem : MonoBehaviour
{
    private static CJoySystem g_instance;

    /// <summary>The knob moved with the finger; optional.</summary>
    public Transform thumb;
    /// <summary>How far the knob travels from the centre, in drag pixels.</summary>
    public float radius = 60f;
    /// <summary>Pushes shorter than this give no direction.</summary>
    public float deadRadius = 10f;
    /// <summary>How far ahead of the player each frame's target is set.</summary>
    public float stepDistance = 1f;

    private bool m_isPress;
    private bool m_isCanMove = true;
    private Vector2 m_offset = Vector2.zero;
    private Vector3 m_direction = Vector3.zero;

    /// <summary>The joystick on screen, or null when none is.</summary>
    public static CJoySystem getInstance()
    {
        return g_instance;
    }

    public bool IsActive
    {
        get { return isActiveAndEnabled; }
    }

    public bool IsPress
    {
        get { return m_isPress; }
    }

    /// <summary>Scripts turn movement off (for example while a skill plays).</summary>
    public bool IsCanMove
    {
        get { return m_isCanMove; }
        set { m_isCanMove = value; }
    }

    /// <summary>Unit push direction on the screen (x right, y up); zero inside the dead zone.</summary>
    public Vector3 Direction
    {
        get { return m_direction; }
    }

    /// <summary>True while the stick is pushed: the player's arrival waits for the next step.</summary>
    public bool HasNextTarget()
    {
        return m_isPress && m_isCanMove && m_direction != Vector3.zero;
    }

    void Awake()
    {
        g_instance = this;
    }

    void OnDestroy()
    {
        if (g_instance == this)
        {
            g_instance = null;
        }
    }

    void OnDisable()
    {
        OnPress(false);
    }

    void OnPress(bool isPressed)
    {
        m_isPress = isPressed;
        m_offset = Vector2.zero;
        m_direction = Vector3.zero;
        if (thumb != null)
        {
            thumb.localPosition = Vector3.zero;
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (!m_isPress)
        {
            return;
        }
        m_offset += delta;
        if (m_offset.magnitude > radius)
        {
            m_offset = m_offset.normalized * radius;
        }
        m_direction = m_offset.magnitude > deadRadius ? (Vector3)m_offset.normalized : Vector3.zero;
        if (thumb != null)
        {
            thumb.localPosition = m_offset;
        }
    }

    void Update()
    {
        if (!HasNextTarget())
        {
            return;
        }
        CAvatar myself = CAvatarManager.getInstance().GetMyself();
        Camera cam = Camera.main;
        if (myself == null || cam == null)
        {
            return;
        }

        // Screen up is the camera's forward on the ground, screen right its right.
        Vector3 forward = cam.transform.forward;
        forward.y = 0f;
        Vector3 right = cam.transform.right;
        right.y = 0f;
        Vector3 dir = (right.normalized * m_direction.x + forward.normalized * m_direction.y).normalized;
        if (dir == Vector3.zero)
        {
            return;
        }

        Vector3 target = myself.m_transform.position + dir * stepDistance;
        CAStar.CAPathGrid grid = CAStar.CAPathGrid.GetInstance();
        if (grid.GetWidth() > 0)
        {
            CAStar.NodeItem node = grid.GetItem(target);
            if (node == null || node.isWall)
            {
                return;
            }
        }
        target.y = CSceneManager.getFloorY(target.x, target.z);
        myself.moveMotion.setMotionRun(target, 0f, false);
    }
}
