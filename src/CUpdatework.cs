/*
 * Drives per-frame updates for the core managers. It is added to the main camera by
 * CMainwork.InitGame after Lua starts. Start caches the singletons. Update ticks networking and
 * avatars and passes the Escape key to the SDK callback. LateUpdate then drains the Lua event
 * queue, so events queued during Update reach Lua in the same frame, before player step and scene
 * updates.
 */
using UnityEngine;


public class CUpdatework : UnityEngine.MonoBehaviour
{
    #region Private Members
    private CNetMonitor m_netMonitor;
    private CAvatarManager m_avatarManager;
    private CLuaManager m_luaManager;
    private CPlayerStep m_playerStep;
    private CSceneManager m_sceneManager;
    #endregion

    void Start()
    {        
        m_netMonitor = CNetMonitor.getInstance();
        m_luaManager = CLuaManager.getInstance();
        m_avatarManager = CAvatarManager.getInstance();
        m_playerStep = CPlayerStep.getInstance();
        m_sceneManager = CSceneManager.getInstance();
    }


    void Update()
    {       
        m_netMonitor.onUpdate();
        m_avatarManager.onUpdate();

        //Android返回键事件注册捕获
        if (Input.GetKeyUp(KeyCode.Escape))
        {
        	J8SDKCallback.getInstance().OnBackPressed();
        }
    }


    void LateUpdate()
    {
        m_luaManager.onUpdate();   
        m_playerStep.onUpdate();      
        m_sceneManager.onUpdate();
    }
}
