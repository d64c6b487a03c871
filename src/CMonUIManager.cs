/*
 * Creates, shows, hides and destroys UI views under the camera's UI root and lets Lua reach their
 * widgets by name. Loaded views are parented under a container, UIContainer.MAIN by default, and
 * indexed in m_uiPools, where each view name maps to a Hashtable from child name to GameObject
 * covering the root and descendants named with a "ui_" prefix. getGameObject looks names up there
 * and falls back to Transform.Find under the UI root; every other lookup goes through it. Event
 * ids reach Lua through HandleEvent from showUI, or through sendEvent from closeUI and destoryUI.
 */
using SLua;
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

[CustomLuaClass]
public class CMonUIManager : ICViewBase
{
	[DoNotToLuaAttribute]
    public static CMonUIManager g_instance;

    private Transform m_uiRootTF;

    /// <summary>
    /// View name to that view's Hashtable of widgets; getGameObject also accepts a plain GameObject
    /// value here, though this class adds only Hashtables.
    /// </summary>
    private Hashtable m_uiPools;

    public static CMonUIManager getInstance()
    {
        if (g_instance == null)
        {
            g_instance = new CMonUIManager();
            // init reads CCamera's uiRoot, so the first getInstance call needs the camera and its
            // UI root in place.
            g_instance.init();
        }
        return g_instance;
    }

    [DoNotToLuaAttribute]
    public void init()
    {
        m_uiPools = new Hashtable();
        m_uiRootTF = CCamera.getInstance().uiRoot.transform;
    }

    public Texture GetTextureByResource(string path)
    {
        return CLoaderManager.GetInstance().LoadTextureByResources(path);
    }

    public GameObject createUIByResource(string strAssestName, string strViewName, string strParentName = null, string strEventID = null)
    {
        // Passing the view name as both view and parent finds the view's own root in its table; a
        // view that exists is shown again rather than loaded again.
        GameObject gameObject = getGameObject(strViewName, strViewName);
        if (gameObject != null) {
            showUI( strViewName, strViewName, strEventID);
            return gameObject;
        }

        // Loaded synchronously from the "ui/" resources path and set up at once, unlike createUI.
        gameObject = CLoaderManager.GetInstance().LoadByResources("ui/"+strAssestName);
        if (gameObject != null)
        {
            TOptViewData optData = new TOptViewData();
            optData.m_strAssestName = strAssestName;
            optData.m_strViewName = strViewName;
            optData.m_strParentName = strParentName;
            optData.m_strEventID = strEventID;
            initView(gameObject, optData);
        }
        return gameObject;
    }

    public void createUI(string strAssestName, string strViewName, string strParentName = null, string strEventID = null)
    {
        GameObject gameObject = getGameObject(strViewName, strViewName);
        if (gameObject != null) {         
            showUI(strViewName, strViewName, strEventID);
            return;
        }

        TOptViewData optData = new TOptViewData();
        optData.m_strAssestName = strAssestName;
        optData.m_strViewName = strViewName;
        optData.m_strParentName = strParentName;
        optData.m_strEventID = strEventID;
        // Asynchronous load; initView runs later in onAssestLoadedCallBack, with optData handed
        // back as the param.
        CLoaderManager.GetInstance().LoadAsyn(strAssestName, onAssestLoadedCallBack, true, false, optData, true);
    }

    private void onAssestLoadedCallBack(string assetName, UnityEngine.Object obj, object param)
    {
        // The casts expect the loader to return the GameObject and the boxed TOptViewData given to
        // LoadAsyn.
        initView((GameObject)obj, (TOptViewData)param);
    }

    private void initView(GameObject go, TOptViewData data)
    {
        if (go == null)
        {
            DB.LogError("CMonUIManager.initView go is null");
            return;
        }

        Transform childTransform = go.transform;
        NGUITools.CreateUI(childTransform, false, go.layer);
        go.name = data.m_strViewName;
        // An empty parent name picks "Container_Main", looked up through getGameObject with no
        // parent, so either a pool entry or a root child at that path.
        string parentName = string.IsNullOrEmpty(data.m_strParentName) ? UIContainer.MAIN : data.m_strParentName;
        GameObject goFather = getGameObject(parentName, null);
        if (goFather != null)
        {
            childTransform.SetParent(goFather.transform, false);
        }
        else
        {
            DB.LogError("Can not find the ui parent : " + data.m_strParentName);
            // With no parent found, the view stays loaded but unparented, unregistered and hidden
            // from showUI.
            return;
        }
        

        // A second view with the same name reuses the existing table, and names already in it are
        // not replaced.
        Hashtable hsTable = (Hashtable)m_uiPools[data.m_strViewName];
        if(hsTable == null)
        {
            hsTable = new Hashtable();
            m_uiPools.Add(data.m_strViewName, hsTable);
        }

        // Inactive children are included, so hidden widgets are still registered. The root is
        // registered under the view name whatever its prefix, so createUI finds it again.
        Transform[] lstTransfor = go.GetComponentsInChildren<Transform>(true);
        foreach (Transform tran in lstTransfor)
        {
            if ((tran.name.StartsWith("ui_") || tran == childTransform) && hsTable[tran.name] == null)
            {
                hsTable.Add(tran.name, tran.gameObject);
            }
        }
        showUI(data.m_strViewName, data.m_strViewName, data.m_strEventID);
    }

    public void showUI(string strViewName, string strParentName = null, string strEventID = null)
    {
        // A view that cannot be found is neither activated nor reported to Lua.
        GameObject go = getGameObject(strViewName, strParentName);
        if (go != null)
        {
            go.SetActive(true);
            if (!string.IsNullOrEmpty(strEventID))
            {
                TEventData eventData = new TEventData();
                eventData.m_objTarget = go;
                eventData.m_strTargetKey = string.Empty;
                eventData.m_strViewName = strViewName;
                CLuaManager.getInstance().callFunction("HandleEvent", strEventID, eventData);
            }
        }
    }

    public void closeUI(string strViewName, string strParentName = null, string strEventID = null)
    {
        GameObject go = getGameObject(strViewName, strParentName);

        if (go != null)
        {
            go.SetActive(false);
        }

        // Unlike showUI, the event is sent even when the view was not found, with a null target.
        sendEvent(strEventID, go,string.Empty, strViewName);
    }


    public void destoryUI(string strViewName, string strParentName = null, string strEventID = null)
    {
        GameObject go = getGameObject(strViewName, strParentName);
        
        if (go != null)
        {
            // Removing the view's table forgets every widget registered for it; Destroy takes
            // effect after the current frame's update, so go is still valid for the event below.
            if (m_uiPools.ContainsKey(strViewName))
            {
                m_uiPools.Remove(strViewName);
            }

            UnityEngine.Object.Destroy(go);
        }

        sendEvent(strEventID, go,string.Empty, strViewName);
    }

    public Component getComponent(string strViewName, string strParentName, string strCom)
    {
        GameObject go = getGameObject(strViewName, strParentName);

        if (go == null)
        {
            return null;
        }

        // GetComponent by type name returns null when the object has no component of that name.
        return go.GetComponent(strCom);
    }

    public GameObject getGameObject(string strViewName, string strParentName)
    {
        GameObject goTarget = null;
        object go = null;
        // With a parent, the view name is looked up in the parent's table: ("btn_ok", "login")
        // reads m_uiPools["login"]["btn_ok"]; without one, the view's own table is found and the
        // view name inside it gives the root that initView registered.
        if (!string.IsNullOrEmpty(strParentName))
        {
            go = m_uiPools[strParentName];
        }
        else
        {
            go = m_uiPools[strViewName];
        }

        if (go != null)
        {
            if (go.GetType() == typeof(Hashtable))
            {
                goTarget = (GameObject)((Hashtable)go)[strViewName];
            }
            else
            {
                goTarget = (GameObject)go;
            }
        }

        if (goTarget == null)
        {
            // The fallback path is relative to the UI root, such as "Container_Main/login" for
            // view login under parent Container_Main.
            string path = string.IsNullOrEmpty(strParentName) ? strViewName : strParentName + "/" + strViewName;
            Transform tf = m_uiRootTF.Find(path);
            if (tf != null)
            {
                goTarget = tf.gameObject;
            }
        }

        return goTarget;
    }

    [CustomLuaClass]
    public struct TEventData
    {
        public object m_objTarget;
        public string m_strTargetKey;
        public string m_strViewName;
    }

    private struct UIContainer
    {
        public const string GAME = "Container_Game";
        public const string MAIN = "Container_Main";
        public const string ALERT= "Container_Alert";
        public const string FLOAT = "Container_Float";
        public const string MASK = "Container_Mask";
    }

	private struct TOptViewData
    {
        public string m_strAssestName;
        public string m_strViewName;
        public string m_strParentName;
        public string m_strEventID;
    }

	[DoNotToLuaAttribute]
    public void sendEvent(string strEventID, object objTarget, string strTargetKey, string strViewName)
    {
        if (string.IsNullOrEmpty(strEventID))
        {
            return;
        }

        TEventData eventData = new TEventData();
        eventData.m_objTarget = objTarget;
        eventData.m_strTargetKey = strTargetKey;
        eventData.m_strViewName = strViewName;
        // Whereas showUI calls the Lua function HandleEvent with the id as argument, this calls
        // the Lua function named by the event id itself.
        CLuaManager.getInstance().callLuaFunc(strEventID, eventData);
    }

    public void setValue(string strViewName, string strParentName, string strCom, string strPro, object objValue)
    {
        Component com = getComponent(strViewName, strParentName, strCom);
        if (com == null)
        {
            return;
        }
        TargetValue.setValue(com, strCom, strPro, objValue);
    }
}
