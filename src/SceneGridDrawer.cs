/*
 * An editor gizmo view for a scene's map data. Init reads a walkability grid and a height grid
 * from two Lua map files named after the scene into 2D arrays. OnDrawGizmos then draws a small
 * green cube at the height of each walkable cell, and it also runs in edit mode. Heights of 0 or 1
 * are replaced by a downward raycast against the Map layer.
 */
using System.IO;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

[ExecuteInEditMode]
public class SceneGridDrawer : MonoBehaviour {
    private int[,] m_gridWalkble;
    private float[,] m_gridHeight;
    public string sceName;

    private RaycastHit m_tmpHit;
    private Vector3 m_tmpVec = new Vector3();
    private Ray m_tmpRay = new Ray();
    private LayerMask m_tmpMapMask = -1;
    /// <summary>
    /// Result of the last raycast hit; returned unchanged on a miss, 30 before any hit.
    /// </summary>
    private float m_tmpY = 30;
    /// <summary>
    /// Init must run before anything is drawn; both files must exist or ReadAllBytes throws.
    /// </summary>
    public void Init(string sceName)
    {
        this.sceName = sceName;
        InitGrid();
        InitGridHeight();
    }
    private void InitGrid() {
        Debug.Log("初始化格子InitGrid   ");
        byte[] data = File.ReadAllBytes(Application.dataPath + @"/Code/luaScript/public/map/" + sceName + ".lua");
        string content = System.Text.Encoding.UTF8.GetString(data);

        string[] strsByLine = content.Split(new string[] { "\n" }, System.StringSplitOptions.None);
        List<string> listStrs = new List<string>(strsByLine);

        // Drops the first line and the last two pieces of the split, so the file needs at least
        // three lines.
        string[] strRemoveHead = listStrs.GetRange(1, listStrs.Count - 3).ToArray();

        if(strRemoveHead.Length == 0) {
            return;
        }


        int height = strRemoveHead.Length;
        // Width comes from the first row; every later row must hold no more values than that.
        int width = strRemoveHead[0].Split(',').Length;

        m_gridWalkble = new int[height, width];
        for (int i = 0; i < strRemoveHead.Length; i += 1)
        {
            string line = strRemoveHead[i];

            // Strips the first character and the last two: a row "{1,0,1}," yields "1,0,1".
            string[] strNums = line.Substring(1, line.Length - 3).Split(',');

            for(int j = 0; j < strNums.Length; j++)
            {
                m_gridWalkble[i,j] = int.Parse(strNums[j]);
            }
        }

        Debug.Log("InitGrid Succ");
    }

    private void InitGridHeight()
    {
        Debug.Log("初始化格子InitHeightGrid   ");
        // Same layout as the walkability file, under the "_height" name.
        byte[] data = File.ReadAllBytes(Application.dataPath + @"/Code/luaScript/public/map/" + sceName + "_height.lua");
        string content = System.Text.Encoding.UTF8.GetString(data);

        string[] strsByLine = content.Split(new string[] { "\n" }, System.StringSplitOptions.None);

        List<string> listStrs = new List<string>(strsByLine);

        string[] strRemoveHead = listStrs.GetRange(1, listStrs.Count - 3).ToArray();

        if(strRemoveHead.Length == 0) {
            return;
        }

        int height = strRemoveHead.Length;
        int width = strRemoveHead[0].Split(',').Length;

        m_gridHeight = new float[height, width];
        for (int i = 0; i < strRemoveHead.Length; i += 1) {
            string line = strRemoveHead[i];

            string[] strNums = line.Substring(1, line.Length - 3).Split(',');

            for (int j = 0; j < strNums.Length; j++) {
                m_gridHeight[i, j] = float.Parse(strNums[j]);
            }
        }

        Debug.Log("InitHeightGrid Succ");
    }

    /// <summary>
    /// Row index i maps to x and column j to z, each centered with +0.5; the height grid must be at
    /// least as large as the walkability grid.
    /// </summary>
    private void OnDrawGizmos() {
        if (m_gridWalkble == null || m_gridHeight == null) {
            return;
        }
        Vector3 point = new Vector3();
        for (int i = 0; i < m_gridWalkble.GetLength(0); i += 1) {
            point.x = i + 0.5f;
            for (int j = 0; j < m_gridWalkble.GetLength(1); j += 1) {
                point.z = j + 0.5f;
                if (m_gridWalkble[i, j] == 1) {
                    point.y = m_gridHeight[i, j];
                    // Heights of exactly 0 or 1 are resolved by raycast instead of the stored
                    // value.
                    if (point.y == 0 || point.y == 1) {
                        point.y = getFloorYByRay(point.x, point.z);
                    }

                    Gizmos.color = Color.green;
                    Gizmos.DrawCube(point, new Vector3(0.1f, 0.2f, 0.1f));
                }
            }
        }
    }

    /// <summary>
    /// Casts from y 200 downward for 2000 units against the Map layer only, and returns the hit
    /// height.
    /// </summary>
    public float getFloorYByRay(float x, float z) {
        m_tmpVec.Set(x, 200, z);
        m_tmpRay.origin = m_tmpVec;
        m_tmpRay.direction = Vector3.down;
        m_tmpMapMask = 1 << LayerMask.NameToLayer("Map");
        if (Physics.Raycast(m_tmpRay, out m_tmpHit, 2000, m_tmpMapMask.value)) {
            m_tmpY = m_tmpHit.point.y;
        }
        return m_tmpY;
    }
}
