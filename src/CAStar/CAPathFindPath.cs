/*
 * Finds a walking route over the shared CAPathGrid singleton, which InitGrid must have filled; on
 * an empty grid every cell lookup is null and FindingPath returns null. FindingPath turns both
 * world points into cells and runs A* using per-call cost, parent and closed arrays indexed by
 * Index. When the goal cell is dequeued, BuildPath turns the parent chain into waypoints. No
 * search state outlives a call.
 */
using System.Collections.Generic;
using UnityEngine;

namespace CAStar
{
    /// <summary>
    /// A* over CAPathGrid: eight directions, no diagonal step past a blocked side cell, octile
    /// distance (10 straight, 14 diagonal).
    /// </summary>
    public class CAPathFindPath
    {
        private const int COST_STRAIGHT = 10;
        private const int COST_DIAGONAL = 14;

        private static CAPathFindPath g_instance;

        public static CAPathFindPath GetInstance()
        {
            if (g_instance == null)
            {
                g_instance = new CAPathFindPath();
            }
            return g_instance;
        }

        /// <summary>
        /// World waypoints from start to end: start itself, the cell centres where the path turns,
        /// then end. Null when either point is off the map, end is blocked or cannot be reached.
        /// The start cell may be blocked (a character standing there).
        /// </summary>
        public List<Vector3> FindingPath(Vector3 start, Vector3 end)
        {
            CAPathGrid grid = CAPathGrid.GetInstance();
            NodeItem startNode = grid.GetItem(start);
            NodeItem endNode = grid.GetItem(end);
            if (startNode == null || endNode == null || endNode.isWall)
            {
                return null;
            }

            List<Vector3> path = new List<Vector3>();
            path.Add(start);
            // Both points fall in the same cell, so the route is just [start, end] with no search.
            if (startNode == endNode)
            {
                path.Add(end);
                return path;
            }

            int width = grid.GetWidth();
            int count = width * grid.GetHeight();
            int[] cost = new int[count];
            NodeItem[] parent = new NodeItem[count];
            bool[] closed = new bool[count];
            for (int i = 0; i < count; i++)
            {
                // MaxValue marks a cell not reached yet, so the first cost found for it always
                // wins the comparison at the relaxation step.
                cost[i] = int.MaxValue;
            }

            // Priority is (f, h): among equal f the node nearer the goal goes first.
            PriorityQueue<NodeItem, (int, int)> open = new PriorityQueue<NodeItem, (int, int)>();
            cost[Index(startNode, width)] = 0;
            int h0 = Heuristic(startNode, endNode);
            // The start has g = 0, so both f and h equal the heuristic.
            open.Enqueue(startNode, (h0, h0));

            NodeItem node;
            while (open.TryDequeue(out node, out _))
            {
                int index = Index(node, width);
                // A cell can be queued several times when cheaper costs are found later. Only its
                // first dequeue counts, and older queue entries are skipped here.
                if (closed[index])
                {
                    continue;
                }
                closed[index] = true;
                if (node == endNode)
                {
                    return BuildPath(path, parent, endNode, width, end);
                }

                foreach (NodeItem next in grid.GetNeibourhood(node))
                {
                    int nextIndex = Index(next, width);
                    if (next.isWall || closed[nextIndex])
                    {
                        continue;
                    }
                    int dx = next.x - node.x;
                    int dz = next.y - node.y;
                    bool diagonal = dx != 0 && dz != 0;
                    // Both side cells lie on the map, because one shares next's x and node's y,
                    // the other node's x and next's y. GetItem therefore cannot return null here.
                    if (diagonal && (grid.GetItem(node.x + dx, node.y).isWall || grid.GetItem(node.x, node.y + dz).isWall))
                    {
                        continue;
                    }
                    int g = cost[index] + (diagonal ? COST_DIAGONAL : COST_STRAIGHT);
                    if (g < cost[nextIndex])
                    {
                        cost[nextIndex] = g;
                        parent[nextIndex] = node;
                        int h = Heuristic(next, endNode);
                        open.Enqueue(next, (g + h, h));
                    }
                }
            }
            return null;
        }

        private static int Index(NodeItem node, int width)
        {
            return node.y * width + node.x;
        }

        private static int Heuristic(NodeItem a, NodeItem b)
        {
            int dx = Mathf.Abs(a.x - b.x);
            int dz = Mathf.Abs(a.y - b.y);
            // Example: dx = 3, dz = 1 gives 10*3 + 4*1 = 34, which is one diagonal (14) plus two
            // straight steps (20).
            return COST_STRAIGHT * Mathf.Max(dx, dz) + (COST_DIAGONAL - COST_STRAIGHT) * Mathf.Min(dx, dz);
        }

        /// <summary>Walks back from the goal and keeps only the cells where the direction changes.</summary>
        private static List<Vector3> BuildPath(List<Vector3> path, NodeItem[] parent, NodeItem endNode, int width, Vector3 end)
        {
            List<NodeItem> cells = new List<NodeItem>();
            // The start cell's parent is never set, because no g can be below its cost of 0. The
            // walk therefore stops after adding the start.
            for (NodeItem n = endNode; n != null; n = parent[Index(n, width)])
            {
                cells.Add(n);
            }
            cells.Reverse();

            // The first and last cells are skipped because start and end are added as given.
            // Example: cells (0,0),(1,0),(2,0),(2,1) turn at (2,0), so the path is start, centre
            // of (2,0), end.
            for (int i = 1; i < cells.Count - 1; i++)
            {
                int inX = cells[i].x - cells[i - 1].x;
                int inZ = cells[i].y - cells[i - 1].y;
                int outX = cells[i + 1].x - cells[i].x;
                int outZ = cells[i + 1].y - cells[i].y;
                if (inX != outX || inZ != outZ)
                {
                    path.Add(cells[i].pos);
                }
            }
            path.Add(end);
            return path;
        }
    }
}
