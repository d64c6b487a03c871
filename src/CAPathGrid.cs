/*
 * Keeps the CAStar pathfinding grid in step with the scene and with moving characters. getInstance
 * attaches one component to the main camera, and InitGrid loads the map bytes for the loaded
 * level, once per level name, then lifts each cell to the floor height at its center. Each frame,
 * Update clears dynamic walls in a square window around the player and records which character
 * uids owned them. It then re-marks the cells under those characters, the player and every managed
 * avatar. The remaining methods forward lookups to the CAStar grid.
 */
using System;
using System.Collections.Generic;
using CAStar;
using SLua;
using UnityEngine;

[CustomLuaClass]
public class CAPathGrid : MonoBehaviour
{
    /// <summary>
    /// Set in Awake from the layer named "Wall"; NameToLayer gives -1 when no such layer exists,
    /// and then no avatar ever matches in MarkAvatarCell.
    /// </summary>
    public int LAYER_WALL;
    private static CAPathGrid g_Instance;

    private int mapWidth;
    private int mapHeight;
    /// <summary>
    /// Name of the last level InitGrid ran for; InitGrid returns at once while it matches the
    /// current level.
    /// </summary>
    private string sceName;

    /// <summary>
    /// 每帧只检测玩家周围37*37格
    /// </summary>
    public int UPDATE_RANGE = 18;

    /// <summary>
    /// Inclusive window bounds from the latest Update, clamped to the map; MarkAvatarCell marks
    /// only cells inside them.
    /// </summary>
    private int zStartX;
    private int zStartZ;
    private int zEndX;
    private int zEndZ;
    private List<uint> zLastAvatarUids = new List<uint>();

    public static CAPathGrid getInstance()
    {
        if (g_Instance == null)
        {
            // The component lives on the main camera's GameObject, and the CAStar grid singleton
            // is created along with it.
            g_Instance = CCamera.getInstance().mainCamera.gameObject.AddComponent<CAPathGrid>();
            CAStar.CAPathGrid.GetInstance();
        }
        return g_Instance;
    }

    void Awake()
    {
        LAYER_WALL = LayerMask.NameToLayer("Wall");
    }

    public void InitGrid()
    {
        if (sceName == Application.loadedLevelName)
        {
            return;
        }

        // Stored before loading, so a level with no map or a failed parse is not tried again until
        // the level name changes.
        sceName = Application.loadedLevelName;
        byte[] obj = CLuaManager.getInstance().LuaLoader("public/map/" + sceName);
        if (obj == null)
        {
            // No map for this scene: the last scene's grid is dropped.
            CAStar.CAPathGrid.GetInstance().InitGrid(null);
            Debug.Log("初始化格子InitGrid 失败");
            return;
        }
        if (CAStar.CAPathGrid.GetInstance().InitGrid(obj))
        {
            Debug.Log("初始化格子InitGrid 成功");
            CAStar.CAPathGrid grid = CAStar.CAPathGrid.GetInstance();
            mapWidth = grid.GetWidth();
            mapHeight = grid.GetHeight();
            // Cell (x, y) is sampled at its center: cell (3, 7) takes the floor height at (3.5,
            // 7.5) from CSceneManager.getFloorY.
            for (int x = 0; x < mapWidth; x++)
            {
                for (int y = 0; y < mapHeight; y++)
                {
                    float x2 = x + 0.5f;
                    float y2 = y + 0.5f;
                    grid.ChangeItemPos(x, y, x2, CSceneManager.getFloorY(x2, y2), y2);
                }
            }
        }
        else
        {
            Debug.Log("初始化格子InitGrid 失败");
        }
    }

    public NodeItem getItem(Vector3 position)
    {
        return CAStar.CAPathGrid.GetInstance().GetItem(position);
    }

    public NodeItem getItem(int x, int y)
    {
        return CAStar.CAPathGrid.GetInstance().GetItem(x, y);
    }

    public List<NodeItem> getNeibourhood(NodeItem node)
    {
        return CAStar.CAPathGrid.GetInstance().GetNeibourhood(node);
    }

    public Vector3 GetNearbyGrid(Vector3 from, Vector3 to, int dis)
    {
        return CAStar.CAPathGrid.GetInstance().GetNearbyGrid(from, to, dis);
    }

    void Update()
    {
        // mapWidth and mapHeight stay zero until a successful InitGrid, so no scanning happens
        // before a map is loaded.
        if (CAvatarManager.getInstance() == null || mapWidth <= 0 || mapHeight <= 0)
        {
            return;
        }

        CAvatar myself = CAvatarManager.getInstance().GetMyself();
        if (myself == null)
        {
            return;
        }

        // The (int) cast truncates toward zero, so a player at x = 5.7 with range 18 gives zStartX
        // = max(0, 5 - 18) = 0 and zEndX = min(mapWidth - 1, 23).
        zStartX = Mathf.Max(0, (int)myself.m_transform.position.x - UPDATE_RANGE);
        zStartZ = Mathf.Max(0, (int)myself.m_transform.position.z - UPDATE_RANGE);
        zEndX = Mathf.Min(mapWidth - 1, (int)myself.m_transform.position.x + UPDATE_RANGE);
        zEndZ = Mathf.Min(mapHeight - 1, (int)myself.m_transform.position.z + UPDATE_RANGE);

        zLastAvatarUids.Clear();
        CAStar.CAPathGrid grid = CAStar.CAPathGrid.GetInstance();
        for (int x = zStartX; x <= zEndX; x++)
        {
            for (int z = zStartZ; z <= zEndZ; z++)
            {
                NodeItem node = getItem(x, z);
                if (node != null)
                {
                    // Static walls from the map stay; only dynamic walls are cleared, and the uid
                    // a cleared cell held is recorded so its owner is re-marked first.
                    if (!node.isWallStatic && node.isWall)
                    {
                        grid.ChangeItemWall(x, z, false);
                        if (node.uid != 0)
                        {
                            zLastAvatarUids.Add(node.uid);
                        }
                        grid.ChangeItemUID(x, z, 0);
                    }
                }
            }
        }


        // Owners of cleared cells are marked first, then the player, then every other avatar not
        // yet handled; a cell already holding a uid keeps it, so this order decides which
        // character holds a shared cell.
        foreach (uint id in zLastAvatarUids)
        {
            // A null result from GetCAvatar is rejected by MarkAvatarCell's own check.
            CAvatar cAvatar = CAvatarManager.getInstance().GetCAvatar(id);
            MarkAvatarCell(cAvatar);
        }

        if (!zLastAvatarUids.Contains(myself.avatarUid))
        {
            MarkAvatarCell(myself);
        }

        Dictionary<uint, CAvatar>.Enumerator enumerator = CAvatarManager.getInstance().m_dicAvatar.GetEnumerator();
        while (enumerator.MoveNext())
        {
            if (!zLastAvatarUids.Contains(enumerator.Current.Key))
            {
                MarkAvatarCell(enumerator.Current.Value);
            }
        }
    }

    /// <summary>
    /// Only characters on the Wall layer block, and only inside the window that Update clears. A
    /// cell already holding a static wall or another character keeps what it has.
    /// </summary>
    void MarkAvatarCell(CAvatar zCAvatar)
    {
        if (zCAvatar && zCAvatar.transform && zCAvatar.gameObject.layer == LAYER_WALL)
        {
            NodeItem item = getItem(zCAvatar.transform.position);
            // Grid y is the world z axis here, so the cell is tested against zStartZ and zEndZ.
            if (item != null && !item.isWallStatic && item.uid == 0 && item.x >= zStartX && item.x <= zEndX && item.y >= zStartZ && item.y <= zEndZ)
            {
                CAStar.CAPathGrid.GetInstance().ChangeItemWall(item.x, item.y, true);
                CAStar.CAPathGrid.GetInstance().ChangeItemUID(item.x, item.y, zCAvatar.avatarUid);
            }
        }
    }
}
