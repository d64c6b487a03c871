using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

namespace CAStar
{
    /// <summary>
    /// The walk grid of the loaded scene, read from its map file: a header line, then one row
    /// "{v,v,...}," per world x, one value per world z, 1 walkable, then the closing lines.
    /// </summary>
    public class CAPathGrid
    {
        private static CAPathGrid g_instance;

        private NodeItem[,] m_grid;
        private int m_width;
        private int m_height;

        public static CAPathGrid GetInstance()
        {
            if (g_instance == null)
            {
                g_instance = new CAPathGrid();
            }
            return g_instance;
        }

        /// <summary>
        /// Replaces the grid with the map text. A text without rows or with a value that is not a
        /// number leaves an empty grid and returns false. Short rows are blocked past their end.
        /// </summary>
        public bool InitGrid(byte[] mapText)
        {
            m_grid = null;
            m_width = 0;
            m_height = 0;
            if (mapText == null)
            {
                return false;
            }

            string[] lines = Encoding.UTF8.GetString(mapText).TrimStart('\uFEFF').Split('\n');
            List<int[]> rows = new List<int[]>();
            int height = 0;
            // Line 0 is the header; after it every line opening with a brace is a row.
            for (int i = 1; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (!line.StartsWith("{"))
                {
                    continue;
                }
                string[] items = line.Trim('{', '}', ',', ' ', '\t').Split(',');
                int[] row = new int[items.Length];
                for (int j = 0; j < items.Length; j++)
                {
                    if (!int.TryParse(items[j].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out row[j]))
                    {
                        return false;
                    }
                }
                rows.Add(row);
                height = Mathf.Max(height, row.Length);
            }
            if (rows.Count == 0 || height == 0)
            {
                return false;
            }

            NodeItem[,] grid = new NodeItem[rows.Count, height];
            for (int x = 0; x < rows.Count; x++)
            {
                for (int z = 0; z < height; z++)
                {
                    bool walkable = z < rows[x].Length && rows[x][z] == 1;
                    grid[x, z] = new NodeItem(x, z, !walkable);
                }
            }
            m_grid = grid;
            m_width = rows.Count;
            m_height = height;
            return true;
        }

        /// <summary>Cells along world x.</summary>
        public int GetWidth()
        {
            return m_width;
        }

        /// <summary>Cells along world z.</summary>
        public int GetHeight()
        {
            return m_height;
        }

        public NodeItem GetItem(int x, int z)
        {
            if (x < 0 || z < 0 || x >= m_width || z >= m_height)
            {
                return null;
            }
            return m_grid[x, z];
        }

        public NodeItem GetItem(Vector3 position)
        {
            return GetItem(Mathf.FloorToInt(position.x), Mathf.FloorToInt(position.z));
        }

        public void ChangeItemPos(int x, int z, float wx, float wy, float wz)
        {
            NodeItem node = GetItem(x, z);
            if (node != null)
            {
                node.pos = new Vector3(wx, wy, wz);
            }
        }

        /// <summary>Marks or clears a dynamic block; a static wall stays blocked.</summary>
        public void ChangeItemWall(int x, int z, bool isWall)
        {
            NodeItem node = GetItem(x, z);
            if (node != null)
            {
                node.isWall = isWall || node.isWallStatic;
            }
        }

        public void ChangeItemUID(int x, int z, uint uid)
        {
            NodeItem node = GetItem(x, z);
            if (node != null)
            {
                node.uid = uid;
            }
        }

        /// <summary>The up to eight cells around the node that lie on the map, walls included.</summary>
        public List<NodeItem> GetNeibourhood(NodeItem node)
        {
            List<NodeItem> list = new List<NodeItem>(8);
            for (int dx = -1; dx <= 1; dx++)
            {
                for (int dz = -1; dz <= 1; dz++)
                {
                    if (dx == 0 && dz == 0)
                    {
                        continue;
                    }
                    NodeItem item = GetItem(node.x + dx, node.y + dz);
                    if (item != null)
                    {
                        list.Add(item);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// A point to walk to near "to": "to" itself when its cell is free, else the centre of the
        /// free cell within dis cells (square) that is nearest to "to", ties going to the cell
        /// nearer "from". With no free cell around, "from" is returned (stay).
        /// </summary>
        public Vector3 GetNearbyGrid(Vector3 from, Vector3 to, int dis)
        {
            NodeItem target = GetItem(to);
            if (target != null && !target.isWall)
            {
                return to;
            }

            int cx = Mathf.FloorToInt(to.x);
            int cz = Mathf.FloorToInt(to.z);
            NodeItem best = null;
            float bestTo = 0f;
            float bestFrom = 0f;
            for (int x = cx - dis; x <= cx + dis; x++)
            {
                for (int z = cz - dis; z <= cz + dis; z++)
                {
                    NodeItem node = GetItem(x, z);
                    if (node == null || node.isWall)
                    {
                        continue;
                    }
                    float dTo = SqrDistance(x + 0.5f, z + 0.5f, to);
                    float dFrom = SqrDistance(x + 0.5f, z + 0.5f, from);
                    if (best == null || dTo < bestTo || (dTo == bestTo && dFrom < bestFrom))
                    {
                        best = node;
                        bestTo = dTo;
                        bestFrom = dFrom;
                    }
                }
            }
            return best != null ? best.pos : from;
        }

        private static float SqrDistance(float x, float z, Vector3 p)
        {
            float dx = x - p.x;
            float dz = z - p.z;
            return dx * dx + dz * dz;
        }
    }
}
