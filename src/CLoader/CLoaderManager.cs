/*
 * Loads assets from Resources, plain files and per-name asset bundles, either at once (ABLoadSync)
 * or a frame later in a coroutine (ABLoadAsyn). Async requests for one name merge into a single
 * LoadRequest whose waiters all get the same loaded asset, or an instance taken from
 * CPoolManager's GameObject pool or cloned from it. The temp pool is checked before any bundle
 * file and is filled when a caller asks to cache. PermitLoad can hold new requests back, and
 * CleanLoaderList abandons pending ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Object = UnityEngine.Object;

namespace CLoader
{
    /// <summary>
    /// Loads from Resources, from files and from asset bundles (`assets/<name>.asset`, the asset
    /// inside has the bundle's name). Added to the main camera by the global CLoaderManager.
    /// </summary>
    public class CLoaderManager : MonoBehaviour
    {
        /// <summary>
        /// Set by Awake, so GetInstance returns null until a CLoaderManager component has woken;
        /// the last one to wake replaces any earlier one.
        /// </summary>
        private static CLoaderManager m_instance;

        // One pending async load per name; everyone asking for it meanwhile waits on it.
        private class LoadRequest
        {
            public string name;
            /// <summary>
            /// Fixed by the first caller for the name; later callers joining the same request get
            /// its handling even if they pass another LoadType.
            /// </summary>
            public LoadType type;
            public List<Waiter> waiters = new List<Waiter>();
        }

        private class Waiter
        {
            public EVENT_ELEMENT_LOAD callback;
            public bool isClone;
            public bool isCache;
            public object param;
        }

        /// <summary>
        /// An entry lives from the first ABLoadAsyn for a name until its routine delivers, or until
        /// CleanLoaderList clears it; the routine compares entries by reference to tell which
        /// happened.
        /// </summary>
        private Dictionary<string, LoadRequest> m_loading = new Dictionary<string, LoadRequest>();
        private List<LoadRequest> m_waitPermit = new List<LoadRequest>();
        // Bundles open while an async load reads them, so a sync load of the same name can share them.
        private Dictionary<string, AssetBundle> m_openBundles = new Dictionary<string, AssetBundle>();
        private bool m_permitLoad = true;

        public static CLoaderManager GetInstance()
        {
            return m_instance;
        }

        void Awake()
        {
            m_instance = this;
        }

        /// <summary>
        /// false holds new async loads back until loading is permitted again.
        /// </summary>
        public void PermitLoad(bool permit)
        {
            m_permitLoad = permit;
            if (permit && m_waitPermit.Count > 0)
            {
                // The list is swapped out before the loop, so a request held back during it goes
                // to the fresh list rather than the one being enumerated.
                List<LoadRequest> list = m_waitPermit;
                m_waitPermit = new List<LoadRequest>();
                foreach (LoadRequest req in list)
                {
                    StartCoroutine(LoadAsynRoutine(req));
                }
            }
        }

        #region Resources / IO
        public GameObject ResourcesLoadGameObject(string path)
        {
            GameObject prefab = Resources.Load<GameObject>(path);
            if (prefab == null)
            {
                Debug.LogError("ResourcesLoadGameObject: can not load " + path);
                return null;
            }
            return Object.Instantiate(prefab);
        }

        public Texture ResourcesLoadTexture(string path)
        {
            return Resources.Load<Texture>(path);
        }

        public TextAsset ResourcesLoadText(string path)
        {
            return Resources.Load<TextAsset>(path);
        }

        public byte[] IOLoad(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return null;
            }
            return File.ReadAllBytes(path);
        }
        #endregion

        #region AssetBundle
        /// <summary>
        /// Loads the asset now: a pooled instance or a clone when isClone, the kept asset or the
        /// bundle's asset otherwise; null when there is none.
        /// </summary>
        public T ABLoadSync<T>(string name, bool isClone, bool isCache) where T : Object
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            // True for T of GameObject or any base of it, such as Object, so ABLoadSync<Object>
            // with isClone also draws from the pool.
            if (isClone && typeof(T).IsAssignableFrom(typeof(GameObject)))
            {
                GameObject pooled = CPoolManager.GetInstance().GetGameObject(name);
                if (pooled != null)
                {
                    return pooled as T;
                }
            }
            // A kept asset of another type than T gives null here, without a look at the bundle.
            Object asset = LoadAsset(name, typeof(T));
            if (asset == null)
            {
                return null;
            }
            if (isCache)
            {
                // The uncloned asset is kept, so later loads of this name skip the bundle file.
                CPoolManager.GetInstance().CacheTempObj(name, asset);
            }
            return (isClone ? Clone(name, asset) : asset) as T;
        }

        /// <summary>
        /// Loads in a later frame and calls back on the main thread with the result (null on
        /// failure). A scene bundle is called back as the AssetBundle itself, left loaded for the
        /// scene switch (CSceneManager unloads it).
        /// </summary>
        public void ABLoadAsyn(string name, EVENT_ELEMENT_LOAD callback, LoadType type, bool isClone, bool isCache, object param)
        {
            if (name == null)
            {
                // A null name cannot be a dictionary key, so it is merged with the empty name.
                name = string.Empty;
            }
            Waiter waiter = new Waiter();
            waiter.callback = callback;
            waiter.isClone = isClone;
            waiter.isCache = isCache;
            waiter.param = param;

            LoadRequest req;
            if (!m_loading.TryGetValue(name, out req))
            {
                req = new LoadRequest();
                req.name = name;
                req.type = type;
                m_loading.Add(name, req);
                req.waiters.Add(waiter);
                if (m_permitLoad)
                {
                    StartCoroutine(LoadAsynRoutine(req));
                }
                else
                {
                    m_waitPermit.Add(req);
                }
                return;
            }
            // A request already pending, even one held back by PermitLoad(false), just gets
            // another waiter; the routine serves all waiters together.
            req.waiters.Add(waiter);
        }

        private IEnumerator LoadAsynRoutine(LoadRequest req)
        {
            // never call back from inside ABLoadAsyn
            yield return null;

            // Because of the yield above, every ABLoadAsyn for this name in the current frame has
            // joined before NeedAsset counts the waiters.
            string name = req.name;
            bool isScene = req.type == LoadType.Scene;
            Object asset = null;
            AssetBundle sceneBundle = null;
            if (isScene || NeedAsset(req))
            {
                asset = isScene ? null : CPoolManager.GetInstance().GetTempObj(name);
                string path = BundlePath(name);
                // Another routine is reading this bundle right now; LoadAsset reads from that open
                // bundle instead of opening the file again.
                if (asset == null && !isScene && m_openBundles.ContainsKey(name))
                {
                    asset = LoadAsset(name, typeof(Object));
                }
                else if (asset == null && File.Exists(path))
                {
                    AssetBundleCreateRequest bundleReq = AssetBundle.LoadFromFileAsync(path);
                    yield return bundleReq;
                    AssetBundle bundle = bundleReq.assetBundle;
                    if (bundle != null && isScene)
                    {
                        sceneBundle = bundle;
                    }
                    else if (bundle != null)
                    {
                        // Registered while the asset is read so ABLoadSync and other routines of
                        // this name use this bundle; Unload(false) afterwards releases the bundle
                        // but keeps the loaded asset.
                        m_openBundles[name] = bundle;
                        AssetBundleRequest assetReq = bundle.LoadAssetAsync(AssetName(name), typeof(Object));
                        yield return assetReq;
                        asset = assetReq.asset;
                        m_openBundles.Remove(name);
                        bundle.Unload(false);
                    }
                }
            }

            LoadRequest current;
            // Besides a clear, the entry may now be a newer request of the same name made after
            // the clear; that one is left alone and this routine's waiters are not called.
            if (!m_loading.TryGetValue(name, out current) || current != req)
            {
                // dropped by CleanLoaderList
                if (sceneBundle != null)
                {
                    sceneBundle.Unload(false);
                }
                yield break;
            }
            // Removed before any callback runs, so a callback asking for the same name starts a
            // fresh request instead of joining this finished one.
            m_loading.Remove(name);

            if (isScene)
            {
                if (sceneBundle == null)
                {
                    Debug.LogError("ABLoadAsyn: can not load scene bundle " + name);
                }
                foreach (Waiter w in req.waiters)
                {
                    Call(w, name, sceneBundle);
                }
                yield break;
            }
            // NeedAsset now counts the waiters as they stand after the yields, which can differ
            // from the first check.
            if (asset == null && NeedAsset(req))
            {
                // someone joined after the pool check, or the pool ran dry meanwhile
                asset = LoadAsset(name, typeof(Object));
            }
            if (asset == null && NeedAsset(req))
            {
                Debug.LogError("ABLoadAsyn: can not load asset " + name);
            }
            if (asset != null && req.waiters.Exists(w => w.isCache))
            {
                CPoolManager.GetInstance().CacheTempObj(name, asset);
            }
            foreach (Waiter w in req.waiters)
            {
                Object result = asset;
                if (w.isClone)
                {
                    // Pooled instances are used first, then clones: with three clone waiters and
                    // one pooled instance, the first gets it and the other two get clones, or null
                    // if loading failed.
                    result = CPoolManager.GetInstance().GetGameObject(name);
                    if (result == null && asset != null)
                    {
                        result = Clone(name, asset);
                    }
                }
                Call(w, name, result);
            }
        }

        // The asset must be read unless every waiter gets a pooled instance.
        private bool NeedAsset(LoadRequest req)
        {
            // With two clone-only waiters, two pooled instances give false and no read; one pooled
            // instance gives 1 < 2, true. A waiter that wants the asset or caches it ends the
            // check at once.
            int clones = 0;
            foreach (Waiter w in req.waiters)
            {
                if (!w.isClone || w.isCache)
                {
                    return true;
                }
                clones++;
            }
            return CPoolManager.GetInstance().CountGameObject(req.name) < clones;
        }

        private void Call(Waiter w, string name, Object obj)
        {
            if (w.callback == null)
            {
                return;
            }
            // Each callback is isolated, so one that throws still lets the remaining waiters be
            // called.
            try
            {
                w.callback(name, obj, w.param);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        // Kept asset, else the bundle's asset (the bundle is unloaded again, the asset stays).
        private Object LoadAsset(string name, Type type)
        {
            Object asset = CPoolManager.GetInstance().GetTempObj(name);
            if (asset != null)
            {
                // A kept asset takes precedence; one of the wrong type yields null rather than a
                // bundle read.
                return type.IsInstanceOfType(asset) ? asset : null;
            }
            AssetBundle bundle;
            if (m_openBundles.TryGetValue(name, out bundle))
            {
                return bundle.LoadAsset(AssetName(name), type);
            }
            string path = BundlePath(name);
            if (!File.Exists(path))
            {
                return null;
            }
            bundle = AssetBundle.LoadFromFile(path);
            if (bundle == null)
            {
                return null;
            }
            asset = bundle.LoadAsset(AssetName(name), type);
            bundle.Unload(false);
            return asset;
        }

        private static Object Clone(string name, Object asset)
        {
            GameObject prefab = asset as GameObject;
            if (prefab == null)
            {
                // Non-GameObject assets are shared, not copied, even when a clone is asked for.
                return asset;
            }
            GameObject go = Object.Instantiate(prefab);
            go.name = AssetName(name);
            return go;
        }

        private static string AssetName(string name)
        {
            // A name with or without the extension gives the same asset and bundle path, but
            // m_loading and the pools key on the raw name, so the two spellings are separate
            // requests and pool entries.
            return name.EndsWith(GlobalPath.Extension_Asset) ? name.Substring(0, name.Length - GlobalPath.Extension_Asset.Length) : name;
        }

        private static string BundlePath(string name)
        {
            return GlobalPath.GetPathAssetBundle(AssetName(name) + GlobalPath.Extension_Asset);
        }
        #endregion

        #region Clean
        public void GCAll()
        {
            Resources.UnloadUnusedAssets();
            GC.Collect();
        }

        public void CleanTempObjectPool()
        {
            CPoolManager.GetInstance().CleanTempObjectPool();
        }

        public void CleanGameObjectPool()
        {
            CPoolManager.GetInstance().CleanGameObjectPool();
        }

        /// <summary>
        /// Drops the pending async loads: their callbacks are not made.
        /// </summary>
        public void CleanLoaderList()
        {
            // Running routines are not stopped: they finish their reads, then find their entry
            // gone and end without callbacks.
            m_loading.Clear();
            m_waitPermit.Clear();
        }
        #endregion
    }
}
