/*
 * Holds an avatar id, a position and a distance, which setData fills in together.
 */
using UnityEngine;

internal class dataMove {
    public uint uid = 0;
    public float dis = 0;
    public Vector3 pos = Vector3.zero;
    public void setData(uint pUid, Vector3 pPos, float pDis)
    {
        uid = pUid;
        pos = pPos;
        dis = pDis;
    }
}
