/*
 * Hosts the SLua state and is the bridge from C# into Lua. initLua closes any earlier state and
 * starts LuaSvr, reporting progress on the login screen. When startup completes, it hooks the
 * module loader and error handler onto LuaState.main and runs the named entry script. callLuaFunc
 * queues events, and onUpdate, driven each LateUpdate by CUpdatework, passes them to the Lua
 * function HandleEvent. callFunction and callFunctionByName look up global Lua functions and log
 * exceptions instead of rethrowing.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections;

using UnityEngine;

using SLua;

using RC4Crypto;
using Zentetra.Util;

/// <summary>
/// Pooled record of one queued Lua event: an event id and its parameter object.
/// </summary>
internal class UILuaCall
{
    public string strEventID;
    public object oParams;
}

[CustomLuaClass]
public class CLuaManager : MonoBehaviour
{
    [DoNotToLua]
    public static CLuaManager g_instance;

    [DoNotToLua]
    public LuaState m_LuaState;

	#region private members

    private string m_strLua = string.Empty;
    private LuaSvr m_luaSvr;
    private bool m_bBuild = false;
    private List<UILuaCall> m_lstUILuaCall = new List<UILuaCall>();
    private List<UILuaCall> m_lstUILuaCallFree = new List<UILuaCall>();
    private int m_len;
    private LuaFunction m_luaFun;

    private string EventStr = "HandleEvent";

    [DoNotToLua]
    private IEnumerator dotask(LuaFunction fun){
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame ();
        fun.call ();
    }
    
    #endregion

    void OnDestroy()
    {
        CloseState();
        Debug.Log("CLuamanager was destroyed ");
    }




    /// <summary>
    /// The state is never disposed in the editor; in a build it is disposed only after initLua has
    /// run at least once.
    /// </summary>
    private void CloseState()
    {
        if (Application.isEditor)
        {
            return;
        }
        if (m_bBuild)
        {
            if (m_LuaState != null)
            {
                m_LuaState.Dispose();
                m_LuaState = null;
            }
        }
    }




    #region singlenton

    public static CLuaManager getInstance()
    {
        if (g_instance == null)
        {
            GameObject mainObj = CCamera.getInstance().mainCamera.gameObject;

            g_instance = mainObj.AddComponent<CLuaManager>();
        }

        return g_instance;
    }

    #endregion

    public void reInitLua()
    {
        StartCoroutine(resetLua(m_strLua));
    }



    /// <summary>
    /// Keeps the cameras, UI root and light across scene loads, then restarts Lua at the end of the
    /// frame with the last entry file; before any initLua that file is an empty string.
    /// </summary>
    private IEnumerator resetLua(string luaFile)
    {
        CCamera ccamera = CCamera.getInstance();
        GameObject.DontDestroyOnLoad(ccamera.mainCamera.gameObject);
        GameObject.DontDestroyOnLoad(ccamera.headCamera.gameObject);
        GameObject.DontDestroyOnLoad(ccamera.uiRoot);
        GameObject.DontDestroyOnLoad(ccamera.mLight);

        yield return new WaitForEndOfFrame();
        initLua(luaFile);
    }

    [DoNotToLua]
    public void initLua(string _luaFile)
    {
        CloseState();

        m_strLua = _luaFile;

        m_luaSvr = new LuaSvr();
        m_luaSvr.init(InitProgress, InitComplete, LuaSvrFlag.LSF_BASIC);
        m_bBuild = true;
    }

    private void InitProgress(int p)
    {
        if (CHotfixManager.isCanHotfix)
        {
            // p is a percentage shown on the login screen, for example "正在进入游戏中...50%".
            CLoginManager.getInstance().SetTransTxt("正在进入游戏中..." + p + "%");
        }
        else
        {
            CLoginManager.getInstance().SetTransTxt(string.Empty);
        }
    }

    private void InitComplete()
    {
        if (CHotfixManager.isCanHotfix)
        {
            CLoginManager.getInstance().SetTransTxt("载入游戏完毕，获取服务器列表中，请耐心等待...");
        }
        else
        {
            CLoginManager.getInstance().SetTransTxt(string.Empty);
        }

        // The loader and error handler must be attached before start runs the entry script, so its
        // require calls and errors go through them.
        LuaState.main.loaderDelegate += LuaLoader;
        LuaState.main.errorDelegate += LuaError;
        m_LuaState = LuaState.main;
        m_luaSvr.start(m_strLua);
    }

    /// <summary>
    /// 添加一个lua请求
    /// </summary>
    [DoNotToLua]
    public void callLuaFunc(string strEventID, object oParams)
    {

        UILuaCall call;
        // Entries are reused from the free list filled by onUpdate, which avoids allocating one
        // per event.
        if (m_lstUILuaCallFree.Count > 0)
        {
            call = m_lstUILuaCallFree[0];
            m_lstUILuaCallFree.RemoveAt(0);
        }
        else
        {
            call = new UILuaCall();
        }

        call.strEventID = strEventID;
        call.oParams = oParams;

        m_lstUILuaCall.Add(call);
    }

    [DoNotToLua]
    public void onUpdate()
    {        
        // The count is taken once, so events queued by Lua handlers during this pass stay for the
        // next pass. For example, with two queued events whose handlers add one more, two are
        // handled and one waits.
        m_len = m_lstUILuaCall.Count;
        while (m_len > 0)
        {
            callFunction(EventStr, m_lstUILuaCall[0].strEventID, m_lstUILuaCall[0].oParams);

            m_lstUILuaCallFree.Add(m_lstUILuaCall[0]);
            m_lstUILuaCall.RemoveAt(0);
            --m_len;
        }
    }

    public void doTaskNextFrame(LuaFunction fun){
        StartCoroutine (dotask (fun));
    }

    #region

    [DoNotToLua]
    public void callFunction(string strFunction, params object[] oParams)
    {
        if (m_LuaState == null)
        {
            Debug.LogWarning("m_luastate is null, callfunction returned;");
            return;
        }

        try
        {
            m_luaFun = m_LuaState.getFunction(strFunction);
            if (m_luaFun != null)
            {
                // oParams is null only when a caller explicitly passes a null array; calling with
                // no extra arguments gives an empty array and takes the other branch.
                if (oParams == null)
                {
                    m_luaFun.call();
                }
                else
                {
                    m_luaFun.call(oParams);
                }
            }
            else
            {
                Debug.LogError("Can not find the lua function :" + strFunction);
            }
        }
        catch (Exception ex)
        {
            Debug.LogError("error fun : " + strFunction);
            Debug.LogError("error message : " + ex.Message);
            Debug.LogError("error message : " + ex.StackTrace);
        }
    }

    [DoNotToLua]
    public byte[] LuaLoader(string fn)
    {
        // A module name such as "a.b" becomes PATH_LUA + "a/b" + the Lua extension. A file found
        // on disk is RC4-decrypted when encryption is on. Otherwise the Resources asset
        // "luaScript/a/b" is used, and null is returned when neither exists.
        string strFile = fn.Replace(".", "/");
        string strPath = GlobalPath.PATH_LUA + strFile + GlobalPath.Extension_Lua;

        byte[] buff = null;

        if (File.Exists(strPath))
        {
            buff = File.ReadAllBytes(strPath);

            if (buff != null && GlobalPath.is_lua_encry)
            {
                buff = RC4.DecryptEx(buff, GlobalPath.lua_encry_key);
            }
        }
        else
        {
            TextAsset lua = Resources.Load<TextAsset>("luaScript/" + strFile);
            if (lua != null)
            {
                buff = lua.bytes;
            }
        }

        return buff;
    }

    [DoNotToLua]
    public void LuaError(string errorStr)
    {
        // The error popup appears only in the package type matching INT_N; the HTTP log report is
        // sent in any package type when DB has an instance.
        if (GlobalPath.package_type == UtilObject.ToInt32(GlobalPath.PACKAGE_TYPE.INT_N))
        {
            CLoginManager.getInstance().ShowAlertUIError(errorStr, "确定", null);
        }

        //lua错误信息时，发送http日志服务器
        if (DB.getInstance() != null)
        {
            DB.getInstance().SendLogByHttp("lua errorReport", errorStr);
        }
    }

	[DoNotToLua]
    public object callFunctionByName(string strFunction, object name)
    {
        if (m_LuaState == null)
        {
            Debug.LogWarning("m_luastate is null, callfunction returned;");
            return null;
        }

        try
        {
            LuaFunction fun = m_LuaState.getFunction(strFunction);
            if (fun != null)
            {
                // Returns whatever the Lua function returns; a missing function or an exception
                // gives null.
                return fun.call(name);
            }
            Debug.LogError("Can not find the lua function :" + strFunction);

        }
        catch (Exception ex)
        {
            Debug.LogError("error fun : " + strFunction);
            Debug.LogError("error message : " + ex.Message);
            Debug.LogError("error message : " + ex.StackTrace);
        }

        return null;
    }

    #endregion

    [DoNotToLua]
    public int GetMemory()
    {
        if (m_LuaState == null)
        {
            return 0;
        }
        // LUA_GCCOUNT reports the Lua heap size in kilobytes.
        return LuaDLL.lua_gc(m_LuaState.L, LuaGCOptions.LUA_GCCOUNT, 0);
    }

    [DoNotToLua]
    public void GCAll()
    {
        if (m_LuaState == null)
        {
            return;
        }
        LuaDLL.lua_gc(m_LuaState.L, LuaGCOptions.LUA_GCCOLLECT, 0);
    }

    public void QuitGame()
    {
        Application.Quit();
    }

    
}
