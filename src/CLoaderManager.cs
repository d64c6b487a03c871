/*
 * Exposes loading to Lua by forwarding to CLoader.CLoaderManager, a separate class with the same
 * name that GetInstance attaches to the main camera. When a synchronous or asynchronous bundle
 * load returns null, the name is passed through CDefaultAssetManager.ReplaceToDefault, then
 * ReplaceToDefaultElement, and the substitute is loaded instead. Loaded GameObjects are activated
 * or deactivated according to isShow before the caller gets them.
 */
using CLoader;
using SLua;
using System;
using System.IO;
using UnityEngine;

[CustomLuaClass]
public class CLoaderManager
{
    public static CLoaderManager m_instance;

    public CLoaderManager()
    {

    }

    /// <summary>
    /// 单例方法
    /// </summary>
    /// <returns></returns>
    public static CLoaderManager GetInstance()
    {
        // The first call needs CCamera's main camera to exist. It adds the loader component there
        // and disables it so Unity skips its per-frame callbacks. It then permits loading and
        // creates the pool manager.
        if (m_instance == null)
        {
            m_instance = new CLoaderManager();
            //挂在loader
            GameObject goCamera = CCamera.getInstance().mainCamera.gameObject;
            goCamera.AddComponent<CLoader.CLoaderManager>();
            CLoader.CLoaderManager.GetInstance().enabled = false;
            //加载功能默认开启
            CLoader.CLoaderManager.GetInstance().PermitLoad(true);
            //初始化对象池
            CPoolManager.GetInstance();
        }
        return m_instance;
    }



    /// <summary>
    /// Res加载GameObject
    /// </summary>
    /// <param name="pathName"></param>
    /// <returns></returns>
    public GameObject LoadByResources(string pathName)
    {
        return CLoader.CLoaderManager.GetInstance().ResourcesLoadGameObject(pathName);
    }

    /// <summary>
    /// Res加载图片
    /// </summary>
    /// <param name="pathName"></param>
    /// <returns></returns>
    public Texture LoadTextureByResources(string pathName)
    {
        return CLoader.CLoaderManager.GetInstance().ResourcesLoadTexture(pathName);
    }

    /// <summary>
    /// 加载文本脚本
    /// </summary>
    /// <param name="fn"></param>
    /// <param name="extension"></param>
    /// <returns></returns>
    public byte[] LoadTxtBytes(string fn, string extension = ".lua")
    {
        // Tries three locations and returns the first hit: fn plus extension as given, the same
        // under PATH_LUA, and the Resources path luaScript/fn without extension. For fn main these
        // are main.lua, PATH_LUA plus main.lua, and luaScript/main. If all three fail, it logs an
        // error and returns null.
        string fullPath = fn + extension;
        byte[] bytes = CLoader.CLoaderManager.GetInstance().IOLoad(fullPath);
        if (bytes != null)
            return bytes;

        fullPath = GlobalPath.PATH_LUA + fn + extension;
        bytes = CLoader.CLoaderManager.GetInstance().IOLoad(fullPath);
        if (bytes != null)
            return bytes;

        fullPath = "luaScript/" + fn;
        TextAsset ta = CLoader.CLoaderManager.GetInstance().ResourcesLoadText(fullPath);
        if (ta != null)
            return ta.bytes;

        Debug.LogError("LoadTxtBytes(); File at path : " + fn + extension + "is can not be load");
        return null;
    }

    /// <summary>
    /// 同步加载Asset，这是ab加载类中的方式，该方式会检测asset是存在
    /// </summary>
    /// <param name="assetName">asset名字</param>
    /// <param name="isClone">是否创建实例</param>
    /// <param name="isCache">是否进池</param>
    public T LoadSync<T>(string assetName,
        bool isClone,
        bool isCache,
        bool isShow = false) where T : UnityEngine.Object
    {
        //加载原始资源
        T result = CLoader.CLoaderManager.GetInstance().ABLoadSync<T>(assetName, isClone, isCache);
        // ReplaceToDefault is tried first; only when it leaves the name unchanged is the element
        // rule tried. If neither rule changes the name, the same name is loaded a second time.
        if (result == null)
        {
            //加载默认或者替换资源
            string newAssetName = CDefaultAssetManager.getInstance().ReplaceToDefault(assetName);
            if (newAssetName == assetName)
            {
                newAssetName = CDefaultAssetManager.getInstance().ReplaceToDefaultElement(assetName);
            }
            result = CLoader.CLoaderManager.GetInstance().ABLoadSync<T>(newAssetName, isClone, isCache);
        }
        //加载类型必须是gameobjeect
        if (result != null && result.GetType() == typeof(GameObject))
        {
            (result as GameObject).SetActive(isShow);
        }

        // Only results whose exact type is GameObject were shown or hidden above. isShow defaults
        // to false here, so a synchronously loaded object comes back inactive unless the caller
        // asks otherwise.
        return result;
    }

    /// <summary>
    /// 使用异步加载Asset，这是ab加载类中的方式，该方式会检测asset是否存在
    /// </summary>
    /// <param name="assetName">asset名字</param>
    /// <param name="eCall">回调函数, 回调函数格式 callBack(string assetName, object[] lua参数数组)</param>
    /// <param name="param">辅助参数，在回调函数中返回</param>
    /// <param name="isClone">是否创建实例</param>
    /// <param name="isCache">是否进池</param>
    public void LoadAsyn(string assetName, EVENT_ELEMENT_LOAD eCall,
        bool isClone, bool isCache, object param = null, bool isShow = true)
    {
        // Names starting with sce load as Scene, names starting with ui load as Atlas, and all
        // others load as Common.
        LoadType loadType = LoadType.Common;
        if (assetName.IndexOf("sce") == 0)
        {
            loadType = LoadType.Scene;
        }
        if (assetName.IndexOf("ui") == 0)
        {
            loadType = LoadType.Atlas;
        }
        //单这个事件没发生之前不想有delay的表现
        object[] newParam = new object[] { eCall, isClone, isCache, param, isShow };
        // The caller's callback and flags travel through the loader as one array, and
        // LoadAsynCallBack reads them back by position, so the element order must match in both
        // places.
        CLoader.CLoaderManager.GetInstance().ABLoadAsyn(assetName, LoadAsynCallBack, loadType, isClone, isCache, newParam);
    }


    /// <summary>
    /// A loaded object is shown or hidden and passed to the caller's callback. A null result gets
    /// one substitute name; the retry goes back through LoadAsyn, so its result returns here and
    /// the caller's callback receives the substitute's name, with the load type recomputed from
    /// that name.
    /// </summary>
    private void LoadAsynCallBack(string assetName, UnityEngine.Object obj, object param)
    {
        object[] array = param as object[];
        EVENT_ELEMENT_LOAD fnELoad = (EVENT_ELEMENT_LOAD)array[0];
        bool isClone = (bool)array[1];
        bool isCache = (bool)array[2];
        object actualParam = array[3];
        bool isShow = (bool)array[4];

        if (obj == null)
        {
            string newAssetName = CDefaultAssetManager.getInstance().ReplaceToDefault(assetName);
            if (newAssetName == assetName)
            {
                newAssetName = CDefaultAssetManager.getInstance().ReplaceToDefaultElement(assetName);
            }
            // No other name to try: the caller gets null rather than the same load again every frame.
            if (newAssetName == assetName)
            {
                fnELoad(assetName, null, actualParam);
                return;
            }
            LoadAsyn(newAssetName, fnELoad, isClone, isCache, actualParam, isShow);
        }
        else
        {
            if (obj is UnityEngine.GameObject)
            {
                (obj as UnityEngine.GameObject).SetActive(isShow);
            }
            fnELoad(assetName, obj, actualParam);
        }
    }

    public void GCAll()
    {
        CLoader.CLoaderManager.GetInstance().GCAll();
    }

    /// <summary>
    /// 缓存索引清空，不释放内存
    /// </summary>
    public void CleanTempObjectPool()
    {
        CLoader.CLoaderManager.GetInstance().CleanTempObjectPool();
    }

    /// <summary>
    /// 缓存索引清空，不释放内存
    /// </summary>
    public void CleanGoPool()
    {
        CLoader.CLoaderManager.GetInstance().CleanGameObjectPool();
    }

    /// <summary>
    /// 清除下载列表
    /// </summary>
    public void CleanQueue()
    {
        CLoader.CLoaderManager.GetInstance().CleanLoaderList();
    }

    public void CleanDontDestroyObj(string key)
    {
        CPoolManager.GetInstance().CleanDontDestroyObj(key);
    }

}
