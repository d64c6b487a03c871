using UnityEngine;

namespace CAStar
{
    /// <summary>
    /// One cell of the walk grid. x is the map row (world x), y the column (world z).
    /// </summary>
    public class NodeItem
    {
        public int x;
        public int y;

        /// <summary>Blocked by the map file; never cleared.</summary>
        public bool isWallStatic;

        /// <summary>Blocked now: a static wall or a character standing on the cell.</summary>
        public bool isWall;

        /// <summary>Character holding the cell, 0 for none.</summary>
        public uint uid;

        /// <summary>World centre of the cell with its floor height.</summary>
        public Vector3 pos;

        public NodeItem(int x, int y, bool isWallStatic)
        {
            this.x = x;
            this.y = y;
            this.isWallStatic = isWallStatic;
            isWall = isWallStatic;
            pos = new Vector3(x + 0.5f, 0f, y + 0.5f);
        }
    }
}
