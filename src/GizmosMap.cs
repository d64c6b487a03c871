/*
 * Draws a map's walkable grid as gizmos for the currently loaded level. OnDrawGizmos reloads the
 * grid only when the loaded level name changes, parsing a Lua file named after the level under the
 * persistent Lua directory into a 2D int array in which 1 marks a walkable cell. It then draws
 * every cell as a solid cube and, around the local player, a flat wire grid. When the file is
 * missing, mConfig stays null and nothing is drawn.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using System.Text;

public class GizmosMap : MonoBehaviour
{
    /// <summary>
    /// Indexed [x, z]: the first dimension is the row index in the file and maps to world x, the
    /// second to world z.
    /// </summary>
    int[,] mConfig;
    /// <summary>
    /// Starts empty so the first OnDrawGizmos call always loads a grid.
    /// </summary>
    string mCurrMapName = string.Empty;

    private int[,] readMapWalkableConfig(string pCurrMapName)
    {
        string nLuaPath = GlobalPath.PATH_LUA + "public/map/" + pCurrMapName + GlobalPath.Extension_Lua;
        if (!File.Exists(nLuaPath))
        {
            return null;
        }
        List<string> nLines = new List<string>(File.ReadAllLines(nLuaPath, Encoding.UTF8));
        string[] nData = nLines.GetRange(1, nLines.Count - 3).ToArray();
        if (nData.Length == 0) return null;
        int[,] nConfig;
        // Every row is sized to the number of comma-separated fields in the first data row.
        nConfig = new int[nData.Length, nData[0].Split(new char[] { ',' }).Length];
        for (int nL = 0; nL < nData.Length; nL++)
        {
            string nLine = nData[nL];
            // Drops one leading character and two trailing ones, so a row such as {1,0,1}, becomes
            // "1,0,1" and parses to 1, 0, 1.
            string[] nWalks = nLine.Substring(1, nLine.Length - 3).Split(new char[] { ',' });
            for (int nR = 0; nR < nWalks.Length; nR++)
            {
                nConfig[nL, nR] = int.Parse(nWalks[nR]);
            }
        }
        return nConfig;
    }

    public void OnDrawGizmos()
    {
        // Comparing level names keeps file parsing out of every repaint; parsing happens again
        // only after a level change.
        if (mCurrMapName != Application.loadedLevelName)
        {
            mCurrMapName = Application.loadedLevelName;
            mConfig = readMapWalkableConfig(mCurrMapName);
        }
        if (mConfig == null) return;

        drawGridAll();
        drawGridNear();
    }

    private void drawGridAll()
    {
        Vector3 nPoint = new Vector3(0.5f, 0, 0.5f);
        for (int i = 0; i < mConfig.GetLength(0); i++)
        {
            // Cell (i, j) is centred at (i + 0.5, j + 0.5), so cell (3, 7) is drawn at x 3.5, z
            // 7.5.
            nPoint.x = i + 0.5f;
            for (int j = 0; j < mConfig.GetLength(1); j++)
            {
                nPoint.z = j + 0.5f;
                // A walkable cell casts a ray down from height 50, up to 200 units, against the
                // Map layer only, and its cube sits at the hit height. When nothing is hit, and
                // for every blocked cell, the cube sits at y 0.
                if (mConfig[i, j] == 1)
                {
                    Gizmos.color = Color.green;
                    RaycastHit hitInfo = new RaycastHit();
                    Ray ray = new Ray();
                    ray.origin = new Vector3(nPoint.x, 50, nPoint.z);
                    ray.direction = Vector3.down;
                    LayerMask mask = 1 << LayerMask.NameToLayer("Map");
                    if (Physics.Raycast(ray, out hitInfo, 200, mask))
                    {
                        nPoint.y = hitInfo.point.y;
                    }
                    else
                    {
                        nPoint.y = 0;
                    }
                }
                else
                {
                    Gizmos.color = Color.red;
                    nPoint.y = 0;
                }
                Gizmos.DrawCube(nPoint, new Vector3(1, 1, 1));
            }
        }
    }

    /// <summary>
    /// 绘制可视地图 
    /// </summary>
    private void drawGridNear()
    {
        // Needs the local avatar; with none, only the full grid is drawn.
        CAvatar nPlayer = CAvatarManager.getInstance().GetMyself();
        if (nPlayer == null) return;

        Vector3 nLocation = nPlayer.m_transform.position;
        // Covers a 41 by 41 cell square. A player at x 100.7 truncates to 100, giving columns 80
        // through 120.
        int nMinX = (int)nLocation.x - 20;
        int nMinZ = (int)nLocation.z - 20;

        int nMaxX = (int)nLocation.x + 20;
        int nMaxZ = (int)nLocation.z + 20;

        for (int x = nMinX; x <= nMaxX; x++)
        {
            for (int z = nMinZ; z <= nMaxZ; z++)
            {
                Vector3 nPoint = new Vector3(x + 0.5f, nLocation.y, z + 0.5f);
                // Indices outside the array throw, and the catch paints those cells red, the same
                // as blocked ones.
                try
                {
                    if (mConfig[x, z] == 1)
                    {
                        Gizmos.color = Color.green;
                    }
                    else
                    {
                        Gizmos.color = Color.red;
                    }
                }
                catch
                {
                    Gizmos.color = Color.red;
                }
                // Flat boxes 0.01 high at the player's own height, so this outline follows the
                // player rather than the terrain.
                Gizmos.DrawWireCube(nPoint, new Vector3(1, 0.01f, 1));
            }
        }
    }

}
