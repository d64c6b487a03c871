using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Click-to-move for the local player, on the main camera: a press on the ground (layer "Map")
/// walks the player there along an A* path, and while the press is held the target follows the
/// pointer. Clicked characters (from CAvatar through CRayCastManager) are passed on to scripts.
/// </summary>
public class COnClick : MonoBehaviour
{
    private static COnClick g_instance;

    /// <summary>Script event (HandleEvent) sent with the uid of a clicked character; empty sends none.</summary>
    public string eventID = string.Empty;

    private const float RAY_DISTANCE = 100f;
    /// <summary>Cells searched around a blocked ground point for a free one.</summary>
    private const int NEARBY_CELLS = 3;

    private uint m_clickAvatarUid;
    private bool m_isHold;
    private int m_targetX;
    private int m_targetZ;

    public static COnClick getInstance()
    {
        if (g_instance == null && CCamera.getInstance() != null)
        {
            g_instance = CCamera.getInstance().mainCamera.gameObject.AddComponent<COnClick>();
        }
        return g_instance;
    }

    /// <summary>The character clicked last, 0 for none.</summary>
    public uint clickAvatarUid
    {
        get { return m_clickAvatarUid; }
    }

    public void SetClickAvatar(uint uid)
    {
        m_clickAvatarUid = uid;
        if (!string.IsNullOrEmpty(eventID))
        {
            CLuaManager.getInstance().callLuaFunc(eventID, uid);
        }
    }

    /// <summary>True while a ground press is held: the player's target keeps changing.</summary>
    public bool HasNextTarget()
    {
        return m_isHold;
    }

    void OnDisable()
    {
        m_isHold = false;
    }

    void Update()
    {
        if (InputMotion.TouchInputDown())
        {
            Vector3 pos = InputMotion.DeviceInputPosition;
            // A press on NGUI belongs to the UI.
            m_isHold = !UICamera.Raycast(pos) && MoveTo(pos, true);
        }
        else if (m_isHold)
        {
            if (InputMotion.TouchInput())
            {
                m_isHold = false;
            }
            else
            {
                MoveTo(InputMotion.DeviceInputPosition, false);
            }
        }
    }

    /// <summary>
    /// Walks the player to the ground under the screen point. Returns false when the point is not
    /// ground (the nearest hit is a character or nothing) or no path leads there. A held press
    /// only re-plans when the pointer reaches another cell.
    /// </summary>
    private bool MoveTo(Vector3 screenPos, bool isNewPress)
    {
        CAvatar myself = CAvatarManager.getInstance().GetMyself();
        Camera cam = Camera.main;
        if (myself == null || cam == null)
        {
            return false;
        }

        int layerMap = LayerMask.NameToLayer("Map");
        int mask = (1 << layerMap) | (1 << LayerMask.NameToLayer("Avatar")) |
            (1 << LayerMask.NameToLayer("AvatarHide")) | (1 << LayerMask.NameToLayer("Wall"));
        RaycastHit hit;
        if (!Physics.Raycast(cam.ScreenPointToRay(screenPos), out hit, RAY_DISTANCE, mask) ||
            hit.transform.gameObject.layer != layerMap)
        {
            return false;
        }

        Vector3 target = hit.point;
        int x = Mathf.FloorToInt(target.x);
        int z = Mathf.FloorToInt(target.z);
        if (!isNewPress && x == m_targetX && z == m_targetZ)
        {
            return true;
        }
        m_targetX = x;
        m_targetZ = z;

        Vector3 from = myself.m_transform.position;
        List<Vector3> path;
        CAStar.CAPathGrid grid = CAStar.CAPathGrid.GetInstance();
        if (grid.GetWidth() > 0)
        {
            target = grid.GetNearbyGrid(from, target, NEARBY_CELLS);
            path = CAPathFindPath.getInstance().FindingPath(from, target);
            if (path == null)
            {
                return false;
            }
            // The first point is where the player stands.
            path.RemoveAt(0);
        }
        else
        {
            // No walk grid for this scene: straight to the point.
            path = new List<Vector3>();
            path.Add(target);
        }

        float length = 0f;
        Vector3 last = from;
        foreach (Vector3 point in path)
        {
            length += Vector3.Distance(last, point);
            last = point;
        }
        myself.moveMotion.setMovePath(path, 0f, length);
        CAnimationMotion anim = myself.animationMotion;
        if (anim.CurrentAnimation != null && anim.CurrentAnimation.name != "run")
        {
            anim.play("run");
        }
        return true;
    }
}
