using System.Collections.Generic;
using UnityEngine;

namespace CLoader
{
    /// <summary>
    /// Pools keyed by asset name: loaded assets kept for the next load (temp pool), spare GameObject
    /// instances parked inactive under "CacheGoContainer", and objects kept across scenes.
    /// </summary>
    public class CPoolManager
    {
        private static CPoolManager m_instance;

        private Dictionary<string, Object> m_tempObjPool = new Dictionary<string, Object>();
        private Dictionary<string, Object> m_dontDestroyPool = new Dictionary<string, Object>();
        private Dictionary<string, List<GameObject>> m_goPool = new Dictionary<string, List<GameObject>>();
        private GameObject m_cacheGoContainer;
        private GameObject m_usingGoContainer;

        public static CPoolManager GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new CPoolManager();
            }
            return m_instance;
        }

        private CPoolManager()
        {
            GetContainer(ref m_cacheGoContainer, "CacheGoContainer");
        }

        // Created once and kept across scenes; made again only if something destroyed it.
        private Transform GetContainer(ref GameObject container, string name)
        {
            if (container == null)
            {
                container = new GameObject(name);
                Object.DontDestroyOnLoad(container);
            }
            return container.transform;
        }

        /// <summary>
        /// Returns an instance to the pool: it is parked inactive and given back by GetGameObject(key).
        /// </summary>
        public void CacheGameObject(string key, GameObject go)
        {
            if (go == null || string.IsNullOrEmpty(key))
            {
                return;
            }
            List<GameObject> list;
            if (!m_goPool.TryGetValue(key, out list))
            {
                list = new List<GameObject>();
                m_goPool.Add(key, list);
            }
            if (!list.Contains(go))
            {
                list.Add(go);
            }
            AddCacheGoContainer(go);
        }

        /// <summary>
        /// Takes a pooled instance out (detached, active), or null when none is left.
        /// </summary>
        public GameObject GetGameObject(string key)
        {
            List<GameObject> list;
            if (key == null || !m_goPool.TryGetValue(key, out list))
            {
                return null;
            }
            while (list.Count > 0)
            {
                GameObject go = list[list.Count - 1];
                list.RemoveAt(list.Count - 1);
                if (go != null)
                {
                    go.transform.SetParent(null, false);
                    go.SetActive(true);
                    return go;
                }
            }
            return null;
        }

        public int CountGameObject(string key)
        {
            List<GameObject> list;
            if (key == null || !m_goPool.TryGetValue(key, out list))
            {
                return 0;
            }
            list.RemoveAll(go => go == null);
            return list.Count;
        }

        /// <summary>
        /// Parks an object inactive under "CacheGoContainer" (kept across scenes).
        /// </summary>
        public void AddCacheGoContainer(GameObject go)
        {
            if (go == null)
            {
                return;
            }
            go.SetActive(false);
            go.transform.SetParent(GetContainer(ref m_cacheGoContainer, "CacheGoContainer"), false);
        }

        /// <summary>
        /// Keeps an object in use under "UsingGoContainer" (kept across scenes until it is pooled).
        /// </summary>
        public void AddUsingGoContainer(GameObject go)
        {
            if (go == null)
            {
                return;
            }
            go.transform.SetParent(GetContainer(ref m_usingGoContainer, "UsingGoContainer"), true);
        }

        public void CacheTempObj(string key, Object obj)
        {
            if (obj != null && !string.IsNullOrEmpty(key))
            {
                m_tempObjPool[key] = obj;
            }
        }

        public Object GetTempObj(string key)
        {
            Object obj;
            if (key != null && m_tempObjPool.TryGetValue(key, out obj) && obj != null)
            {
                return obj;
            }
            return null;
        }

        public Dictionary<string, Object> GetTempObjPool()
        {
            return m_tempObjPool;
        }

        public void CacheDontDestroyObj(string key, Object obj)
        {
            if (string.IsNullOrEmpty(key))
            {
                return;
            }
            if (obj == null)
            {
                m_dontDestroyPool.Remove(key);
                return;
            }
            m_dontDestroyPool[key] = obj;
        }

        public Object GetDontDestroyObj(string key)
        {
            Object obj;
            if (key != null && m_dontDestroyPool.TryGetValue(key, out obj) && obj != null)
            {
                return obj;
            }
            return null;
        }

        public Dictionary<string, Object> GetDontDestroyPool()
        {
            return m_dontDestroyPool;
        }

        public void CleanDontDestroyObj(string key)
        {
            if (key != null)
            {
                m_dontDestroyPool.Remove(key);
            }
        }

        /// <summary>
        /// Forgets the kept assets (the objects themselves are left to whoever still uses them).
        /// </summary>
        public void CleanTempObjectPool()
        {
            m_tempObjPool.Clear();
        }

        /// <summary>
        /// Destroys the parked spare instances and empties the pool.
        /// </summary>
        public void CleanGameObjectPool()
        {
            foreach (List<GameObject> list in m_goPool.Values)
            {
                foreach (GameObject go in list)
                {
                    if (go != null)
                    {
                        Object.Destroy(go);
                    }
                }
            }
            m_goPool.Clear();
        }
    }
}
