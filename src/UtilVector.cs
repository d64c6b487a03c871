using UnityEngine;

/// <summary>
/// Vector helpers.
/// </summary>
public static class UtilVector
{
    // Moves x and z to the centre of their 1-unit grid cell (cell n has its centre at n + 0.5, as
    // in CAPathGrid.InitGrid); y is kept. Example: (3.2, y, 7.9) gives (3.5, y, 7.5).
    public static Vector3 NormalizeGrid(Vector3 pos)
    {
        pos.x = Mathf.Floor(pos.x) + 0.5f;
        pos.z = Mathf.Floor(pos.z) + 0.5f;
        return pos;
    }
}
