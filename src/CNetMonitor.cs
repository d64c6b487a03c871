/*
 * Lua-facing subclass of the CNet socket monitor that also fetches HTTP links with per-link
 * retries. getInstance creates a single instance as a component on the main camera and routes each
 * received socket package to the Lua function HandleSocketData. The members declared with new only
 * call their base implementations. GetHtml, SendHttp and HttpRespDelegate share m_dicHttp: a link
 * stays in it from request until success or spent retries. Release aborts any request still stored
 * there.
 */
using UnityEngine;
using System;
using System.Net.Sockets;
using System.Collections;
using CDataPackage = CNet.CDataPackage;
using CNetPackageEvent = CNet.CNetPackageEvent;
using SLua;
using CNet;
using System.Collections.Generic;
using BestHTTP;


[CustomLuaClass]
public class CNetMonitor : CNet.CNetMonitor
{
    public static new CNetMonitor g_instance;

    /// <summary>
    /// Keyed by link. Each value holds, by index: 0 the Lua function name, 1 the retries allowed, 2
    /// the retries used, 3 the current HTTPRequest (null until SendHttp stores it).
    /// </summary>
    private Dictionary<string, ArrayList> m_dicHttp = new Dictionary<string, ArrayList>();
    public static new CNetMonitor getInstance()
    {
        if (g_instance == null)
        {
            g_instance = CCamera.getInstance().mainCamera.gameObject.AddComponent<CNetMonitor>();
            // onInit runs before the package handler is set, and both happen only on this first
            // creation.
            g_instance.onInit();
            g_instance.onReceivePack = g_instance.onHandlePack;
        }
        return g_instance;
    }

    public static new string GetIPv6(string mHost, string mPort)
    {
        return CNet.CNetMonitor.GetIPv6(mHost, mPort);        
    }

    [DoNotToLua]
    public override void onUpdate()
    {
        base.onUpdate();
    }

    private void onHandlePack(int key, CDataPackage pack)
    {
        CLuaManager.getInstance().callFunction("HandleSocketData", new object[] { key, pack });
    }

    public new void SendMessage(int pServerName, CByteBuffer pBuffer, string strIp = "", int nPort = 0)
    {
        base.SendMessage(pServerName, pBuffer, strIp, nPort);
    }

    public new bool AddSocketConnect(string strIP, int nPort)
    {
        return base.AddSocketConnect(strIP, nPort);
    }

    public new CSocket GetSocketByAddr(string strIp, int nPort)
    {
        return base.GetSocketByAddr(strIp, nPort);
    }

    public new bool CloseSocketByAddr(string strIp, int nPort = 0)
    {
        return base.CloseSocketByAddr(strIp, nPort);
    }

    public new void ClearSocketConnect()
    {
        base.ClearSocketConnect();
    }

    public new void Release()
    {
        base.Release();

        foreach (ArrayList d in m_dicHttp.Values)
        {
            if (d != null && d[3] != null)
            {
                (d[3] as HTTPRequest).Abort();
            }
        }
        // After this, HttpRespDelegate returns early for any callback that still arrives.
        m_dicHttp = null;

        g_instance = null;
    }

    public new void EnableHeartBeatsTimer(bool enable)
    {
        base.EnableHeartBeatsTimer(enable);
    }

    public void GetHtml(string pStrEvent, string pStrLink, int pReTime)
    {
        // A link that is already pending is ignored, so its event name and retry count stay as
        // first given.
        if (m_dicHttp.ContainsKey(pStrLink))
        {
            return;
        }

        m_dicHttp.Add(pStrLink, new ArrayList() { pStrEvent, pReTime, 0, null });
        SendHttp(pStrLink);
    }

    private void SendHttp(string pStrLink)
    {
        HTTPRequest www = new HTTPRequest(new Uri(pStrLink), HttpRespDelegate);
        // Each attempt gets its own 10-second timeout, and the new request replaces the previous
        // one in slot 3.
        www.Timeout = TimeSpan.FromSeconds(10d);
        www.Send();
        m_dicHttp[pStrLink][3] = www;
    }

    private void HttpRespDelegate(HTTPRequest pResq, HTTPResponse pResp)
    {
        if (m_dicHttp == null)
        {
            return;
        }

        // The entry is stored under the link given to GetHtml, which the request keeps as written.
        string url = pResq.Uri.OriginalString;
        ArrayList ar;
        if (!m_dicHttp.TryGetValue(url, out ar) || ar == null)
        {
            return;
        }

        // Finished covers any completed response, whatever its status code. Its text goes to the
        // Lua function named in slot 0, and the entry is dropped so the link can be requested
        // again.
        if (pResq.State == HTTPRequestStates.Finished)
        {
            CLuaManager.getInstance().callLuaFunc((string)ar[0], pResp.DataAsText);
            m_dicHttp.Remove(url);
        }
        else if (pResq.State == HTTPRequestStates.TimedOut ||
            pResq.State == HTTPRequestStates.ConnectionTimedOut
            || pResq.State == HTTPRequestStates.Error || pResq.State == HTTPRequestStates.Aborted)
        {
            int times = (int)ar[2];
            // With pReTime 2, the first failure sends again with the count at 1, the second sends
            // again with it at 2, and the third removes the entry, so there are three sends in
            // all. pReTime 0 means a single attempt.
            if (times < (int)ar[1])
            {
                times++;
                ar[2] = times;
                SendHttp(url);
                Debug.LogError("Http connect fail, reconnecting. url : " + url);
            }
            else
            {
                m_dicHttp.Remove(url);
                Debug.LogError("Http reconnect time is zero. url : " + url);
            }
        }
    }
}
