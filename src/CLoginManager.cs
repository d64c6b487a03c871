/*
 * Manages the login transition screen and two common alert popups. The first getInstance call
 * instantiates the "ui/ui_trans" prefab from Resources under the mask container. SetTransView and
 * SetTransTxt then set its background, image and progress text. ShowAlertUI and ShowAlertUIError
 * build popups through CMonUIManager under a fixed name. Each popup button destroys its popup and
 * then runs the caller's callback. Destroy removes the screen and clears the singleton, so the
 * next getInstance builds a new one.
 */
using System;
using SLua;
using UnityEngine;

[CustomLuaClass]
public class CLoginManager
{
    private static CLoginManager m_instance;

    public static CLoginManager getInstance()
    {
        if (m_instance == null)
        {
            m_instance = new CLoginManager();
            m_instance.CreateUI();
        }
        return m_instance;
    }

	[DoNotToLua]
    public static string logo_developers = "texture/logo_denglu";

    private void CreateUI()
    {
        string strName = "ui_trans";
        m_uiGo = UnityEngine.Object.Instantiate(Resources.Load("ui/" + strName)) as GameObject;
        m_uiGo.transform.parent = CCamera.getInstance().uiMask.transform;
        m_uiGo.transform.localScale = Vector3.one;
        m_uiGo.name = strName;
    }

    public void Destroy()
    {
        UnityEngine.Object.Destroy(m_uiGo);
        m_instance = null;
    }


    private GameObject m_uiGo = null;
    /// <summary>
    /// Finds a child of the transition screen by name or path; it needs CreateUI to have run.
    /// </summary>
    private GameObject GetGo(string strGoName)
    {
        return m_uiGo.transform.Find(strGoName).gameObject;
    }

	[DoNotToLua]
    public void SetTransView(string strTransImg, string strTransBg, string strTransTxt = "")
    {
        GameObject go = GetGo("trans_bg");
        if (go != null)
        {
            UITexture uiTexture = go.GetComponent<UITexture>();
            uiTexture.m_loadType = UITexture.TextureLoaderType.Resources;
            uiTexture.textureName = strTransBg;
        }

        go = GetGo("trans_img");
        if (go != null)
        {
            UITexture uiTexture = go.GetComponent<UITexture>();
            uiTexture.m_loadType = UITexture.TextureLoaderType.Resources;
            uiTexture.textureName = strTransImg;
        }

        if (strTransTxt != string.Empty)
        {
            go = GetGo("trans_txt");
            if (go != null)
            {
                UILabel uiLabel = go.GetComponent<UILabel>();
                uiLabel.text = strTransTxt;
            }
        }
    }

	[DoNotToLua]
    public void SetTransTxt(string strTransTxt)
    {
        GameObject go = GetGo("trans_txt");
        if (go != null)
        {
            UILabel uiLabel = go.GetComponent<UILabel>();
            uiLabel.text = strTransTxt;
        }
    }

    public void ShowAlertUI(string strContent, string strBtn,
            UIEventListener.VoidDelegate callOk, UIEventListener.VoidDelegate callCancel = null)
    {
        string strName = "ui_sure_alertWin_com";
        CMonUIManager monUIMgr = CMonUIManager.getInstance();
        // While a popup with this name exists, later calls return at once and their text and
        // callbacks are dropped.
        if (monUIMgr.getGameObject(strName, strName) != null)
        {
            return;
        }

        monUIMgr.createUIByResource(strName, strName);
        UILabel lbl1 = monUIMgr.getComponent("ui_noticeLb", strName, "UILabel") as UILabel;
        UILabel lbl2 = monUIMgr.getComponent("ui_lblOK", strName, "UILabel") as UILabel;

        lbl1.text = strContent;
        lbl2.text = strBtn;

        GameObject btnOk = monUIMgr.getGameObject("ui_btnOk", strName);
        // Clearing onClick before adding leaves only this handler on the button.
        UIEventListener.Get(btnOk).onClick = null;
        // The popup is destroyed before the callback runs, and the callback receives null instead
        // of the clicked object.
        UIEventListener.Get(btnOk).onClick += (go) =>
        {
            CMonUIManager.getInstance().destoryUI(strName, strName);
            if (callOk != null)
                callOk(null);
        };
        // Without a cancel callback, the OK button moves to x = 0 and the cancel button is hidden;
        // with one, OK sits at x = 135.
        btnOk.transform.localPosition = callCancel == null ? new Vector3(0, -130, 0) : new Vector3(135, -130, 0);

        GameObject btnCancel = monUIMgr.getGameObject("ui_btnCancel", strName);
        UIEventListener.Get(btnCancel).onClick = null;
        UIEventListener.Get(btnCancel).onClick += (go) =>
        {
            CMonUIManager.getInstance().destoryUI(strName, strName);

            if (callCancel != null)
                callCancel(null);

        };


        btnCancel.SetActive(callCancel != null);
    }

    /// <summary>
    /// 相应按钮不要绑定在close按钮上,
    /// 否则无法区分是刷新关闭UI还是关
    /// </summary>
    public void ShowAlertUIError(string strContent, string strBtn,
            UIEventListener.VoidDelegate btnFunc)
    {
        string strName = "ui_sure_alertWin_com_err";
        CMonUIManager monUIMgr = CMonUIManager.getInstance();
        if (monUIMgr.getGameObject(strName, strName) != null)
        {
            return;
        }

        // Unlike ShowAlertUI, this popup is created under the Container_Mask container and wires
        // only the OK button.
        monUIMgr.createUIByResource(strName, strName, "Container_Mask");

        UILabel lbl1 = monUIMgr.getComponent("ui_noticeLb", strName, "UILabel") as UILabel;
        UILabel lbl2 = monUIMgr.getComponent("ui_lblOK", strName, "UILabel") as UILabel;

        GameObject btnOk = monUIMgr.getGameObject("ui_btnOk", strName);

        lbl1.text = strContent;
        lbl2.text = strBtn;

        UIEventListener.Get(btnOk).onClick = null;
        UIEventListener.Get(btnOk).onClick += (go) =>
        {
            CMonUIManager.getInstance().destoryUI(strName, strName);
            if (btnFunc != null)
                btnFunc(null);
        };
    }
}
