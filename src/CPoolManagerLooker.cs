/*
 * Exposes the CLoader pool manager's temporary and don't-destroy dictionaries as properties of a
 * component; each property fetches the dictionary from the pool manager on every access.
 */
using System.Collections.Generic;
using UnityEngine;

public class CPoolManagerLooker : MonoBehaviour
{

    private static CPoolManagerLooker mInstance;

    public static CPoolManagerLooker GetInstance()
    {
        if (mInstance == null)
        {
            // GameObject.Find returns null when no active object named CacheGoContainer exists, so
            // that object must be in the scene before the first call.
            GameObject container = GameObject.Find("CacheGoContainer");
            mInstance = container.AddComponent<CPoolManagerLooker>();
        }

        return mInstance;
    }

    public Dictionary<string, Object> tempObjPool
    {
        get
        {
            return CLoader.CPoolManager.GetInstance().GetTempObjPool();
        }
    }

    public Dictionary<string, Object> dontDestroyPool
    {
        get
        {
            return CLoader.CPoolManager.GetInstance().GetDontDestroyPool();
        }
    }
}
