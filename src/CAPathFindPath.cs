/*
 * Lua-facing singleton that forwards path queries to the CAStar.CAPathFindPath singleton, creating
 * that inner instance on first use; FindingPath hands back its list as returned.
 */
using System.Collections.Generic;
using CAStar;
using SLua;
using UnityEngine;

[CustomLuaClass]
public class CAPathFindPath
{
    static CAPathFindPath g_instance;

    public static CAPathFindPath getInstance()
    {
        if (g_instance == null)
        {
            g_instance = new CAPathFindPath();
            CAStar.CAPathFindPath.GetInstance();
        }
        return g_instance;
    }

    public List<Vector3> FindingPath(Vector3 s, Vector3 e)
    {
        return CAStar.CAPathFindPath.GetInstance().FindingPath(s, e);
    }
}
