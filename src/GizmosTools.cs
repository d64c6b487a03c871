/*
 * Static helpers that approximate circles, cylinders and capsules with Gizmos.DrawLine segments in
 * the current Gizmos.color, for use from gizmo-drawing callbacks.
 */
using UnityEngine;

public class GizmosTools{

    /// <summary>
    /// 绘制圆（半径）
    /// </summary>
    public static void DrawCircle(Vector3 center, float radius)
    {
        // Traces one-degree steps in the horizontal XZ plane from center + (0, 0, radius); i = 0
        // and i = 360 both land on that start point, which closes the loop.
        float x = 0;
        float y = 0;
        Vector3 temp = new Vector3(0, 0, radius) + center;
        Vector3 pos = Vector3.zero + center;
        for (int i = 0; i <= 360; i++)
        {
            x = radius * Mathf.Sin(Mathf.Deg2Rad * i);
            y = radius * Mathf.Cos(Mathf.Deg2Rad * i);
            pos = center + new Vector3(x, 0, y);
            Gizmos.DrawLine(temp, pos);
            temp = pos;
        }
    }

    public static void DrawCylinder(Vector3 center, float radius, float height)
    {
        // height is the full cylinder height, so the rim circles sit at center ± height/2 and are
        // joined by four vertical lines at the front, back, right and left.
        Vector3 upPoint = center + height * Vector3.up / 2;
        Vector3 downPoint = center - height * Vector3.up / 2;

        Vector3 o1 = Vector3.forward * radius;
        Vector3 o2 = Vector3.right * radius;

        DrawCircle(upPoint, radius);
        DrawCircle(downPoint, radius);

        Gizmos.DrawLine(o1 + upPoint, o1 + downPoint);
        Gizmos.DrawLine(-o1 + upPoint, -o1 + downPoint);
        Gizmos.DrawLine(o2 + upPoint, o2 + downPoint);
        Gizmos.DrawLine(-o2 + upPoint, -o2 + downPoint);
    }

    

    public static void DrawCapsule(Vector3 center, float radius, float height)
    {
        // height includes both caps, so the hemisphere centres sit radius inside each end: height
        // 4 with radius 1 puts them at center ± 1.
        height -= radius * 2;
        Vector3 upPoint = center + height * Vector3.up / 2;
        Vector3 downPoint = center - height * Vector3.up / 2;

        DrawCircle(upPoint, radius);
        DrawCircle(downPoint, radius);

        float x = 0;
        float y = 0;
        Vector3 temp = new Vector3(0, 0, radius) + upPoint;
        Vector3 pos = Vector3.zero + upPoint;
        // Draws one profile in the YZ plane. Angles 0 to 180 sweep a half circle around upPoint
        // and 181 to 360 one around downPoint, and the jumps between the two centres at 181 and
        // 361 draw the straight sides.
        for (int i = 0; i <= 361; i++)
        {
            x = radius * Mathf.Sin(Mathf.Deg2Rad * i);
            y = radius * Mathf.Cos(Mathf.Deg2Rad * i);
            if(i > 180 && i < 361)
            {
                pos = downPoint + new Vector3(0, x, y);
            }
            else
            {
                pos = upPoint + new Vector3(0, x, y);
            }
            Gizmos.DrawLine(temp, pos);
            temp = pos;
        }

        temp = new Vector3(radius, 0, 0) + upPoint;
        pos = Vector3.zero + upPoint;
        // The same profile in the XY plane, starting from upPoint + (radius, 0, 0).
        for (int i = 0; i <= 361; i++)
        {
            x = radius * Mathf.Sin(Mathf.Deg2Rad * i);
            y = radius * Mathf.Cos(Mathf.Deg2Rad * i);
            if (i > 180 && i < 361)
            {
                pos = downPoint + new Vector3(y, x, 0);
            }
            else
            {
                pos = upPoint + new Vector3(y, x, 0);
            }
            Gizmos.DrawLine(temp, pos);
            temp = pos;
        }
    }
}
