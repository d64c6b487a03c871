using System;
using System.Text;
using UnityEngine;
using SLua;
using BestHTTP;

/// <summary>
/// Static HTTP helpers callable from Lua. Each request retries itself from its completion callback
/// on timeout or error, and never gives up.
/// </summary>
[CustomLuaClass]
public class CHttpWebResponseUtility : MonoBehaviour
{
    /// <summary>
    /// HttpGet下载
    /// </summary>
    /// <param name="url">URL.</param>
    public static void HttpGet(string url)
    {
        if (string.IsNullOrEmpty(url))
        {
            return;
        }
        DB.LogError("HttpGet: " + url);
        // The callback owns the retry. A failed GET calls HttpGet again with the same URI, so a
        // host that never answers keeps producing new requests.
        HTTPRequest mHttpGetReq = new HTTPRequest(new Uri(url), HTTPMethods.Get, HttpRespGetDelegate);
        mHttpGetReq.Send();
    }

    /// <summary>
    /// Only Finished, TimedOut, ConnectionTimedOut and Error are handled. Aborted and any other
    /// state end the request silently. Finished is logged as success whatever the HTTP status code.
    /// </summary>
    private static void HttpRespGetDelegate(HTTPRequest pResq, HTTPResponse pResp)
    {
        if (pResq.State == HTTPRequestStates.Finished)
        {
            DB.LogError("请求成功===" + pResq.CurrentUri.ToString());
        }
        else if (pResq.State == HTTPRequestStates.TimedOut ||
            pResq.State == HTTPRequestStates.ConnectionTimedOut || pResq.State == HTTPRequestStates.Error)
        {
            UnityEngine.Debug.LogError("Http connect is timeout. reconnecting!!!");
            string url = pResq.CurrentUri.ToString();
            // The retry rebuilds the URI from CurrentUri. After a redirect this is the redirected
            // address, not the one originally passed in.
            HttpGet(url);
        }
    }

    /// <summary>
    /// HttpPost下载
    /// </summary>
    /// <param name="url">URL.</param>
    public static void HttpPost(string url)
    {
        if (string.IsNullOrEmpty(url))
        {
            return;
        }
        DB.LogError("HttpPost: " + url);
        HTTPRequest mHttpPostReq = new HTTPRequest(new Uri(url), HTTPMethods.Post, HttpRespPostDelegate);
        mHttpPostReq.Send();
    }

    private static void HttpRespPostDelegate(HTTPRequest pResq, HTTPResponse pResp)
    {
        if (pResq.State == HTTPRequestStates.Finished)
        {
            DB.LogError("请求成功===" + pResq.CurrentUri.ToString());
        }
        else if (pResq.State == HTTPRequestStates.TimedOut ||
            pResq.State == HTTPRequestStates.ConnectionTimedOut || pResq.State == HTTPRequestStates.Error)
        {
            UnityEngine.Debug.LogError("Http connect is timeout. reconnecting!!!");
            string url = pResq.CurrentUri.ToString();
            // Same unbounded retry as the GET path. The POST carries no body in either attempt.
            HttpPost(url);
        }
    }

    /// <summary>
    /// Lua table entries become "key=value" pairs joined by '&amp;' and appended after '?'. For
    /// example {a=1,b=2} gives "url?a=1&amp;b=2", in table iteration order, without URL-encoding. A
    /// URL that already has a query string gets a second '?'.
    /// </summary>
    public static void HttpPostLua(string url, LuaTable tbl)
    {
        if (string.IsNullOrEmpty(url))
        {
            UnityEngine.Debug.LogError("HttpPostLua url is null!");
            return;
        }

        // The cast to LuaVar makes the null check go through LuaVar's comparison rather than
        // LuaTable's.
        if ((LuaVar)tbl != null)
        {
            StringBuilder data = new StringBuilder();
            bool isFirst = true;
            foreach (LuaTable.TablePair kv in tbl)
            {
                if (isFirst)
                {
                    isFirst = false;
                    data.AppendFormat("{0}={1}", kv.key, kv.value);
                }
                else
                {
                    data.AppendFormat("&{0}={1}", kv.key, kv.value);
                }
            }
            // With an empty table this still appends a bare "?".
            url += ("?" + data.ToString());
        }

        DB.Log("HttpPostLua url : " + url);
        HTTPRequest www = new HTTPRequest(new Uri(url), HTTPMethods.Post, HttpPostLuaRespDelegate);

        www.Send();
    }

    private static void HttpPostLuaRespDelegate(HTTPRequest pResq, HTTPResponse pResp)
    {
        if (pResq.State == HTTPRequestStates.Finished)
        {
            DB.Log("HttpPostLuaRespDelegate connect succeed: " + pResq.CurrentUri.ToString());
        }
        else if (pResq.State == HTTPRequestStates.TimedOut ||
            pResq.State == HTTPRequestStates.ConnectionTimedOut || pResq.State == HTTPRequestStates.Error)
        {
            DB.LogError("HttpPostLuaRespDelegate connect fail. reconnecting!!!");
            string url = pResq.CurrentUri.ToString();
            // The retry passes null for the table, because CurrentUri already holds the query
            // string built on the first attempt.
            HttpPostLua(url, null);
        }
    }

    /// <summary>
    /// HttpGetLua下载
    /// </summary>
    /// <param name="url">URL.</param>
    public static void HttpGetLua(string url, LuaTable tbl)
    {
        // Builds the query string the same way as HttpPostLua, but sends a GET.
        if (string.IsNullOrEmpty(url))
        {
            UnityEngine.Debug.LogError("HttpGetLua url is null!");
            return;
        }

        if ((LuaVar)tbl != null)
        {
            StringBuilder data = new StringBuilder();
            bool isFirst = true;
            foreach (LuaTable.TablePair kv in tbl)
            {
                if (isFirst)
                {
                    isFirst = false;
                    data.AppendFormat("{0}={1}", kv.key, kv.value);
                }
                else
                {
                    data.AppendFormat("&{0}={1}", kv.key, kv.value);
                }
            }
            url += ("?" + data.ToString());
        }

        DB.Log("HttpGetLua url : " + url);
        HTTPRequest www = new HTTPRequest(new Uri(url), HTTPMethods.Get, HttpGetLuaRespDelegate);

        www.Send();
    }

    private static void HttpGetLuaRespDelegate(HTTPRequest pResq, HTTPResponse pResp)
    {
        if (pResq.State == HTTPRequestStates.Finished)
        {
            DB.Log("HttpGetLuaRespDelegate connect succeed: " + pResq.CurrentUri.ToString());
        }
        else if (pResq.State == HTTPRequestStates.TimedOut ||
            pResq.State == HTTPRequestStates.ConnectionTimedOut || pResq.State == HTTPRequestStates.Error)
        {
            DB.LogError("HttpGetLuaRespDelegate connect fail. reconnecting!!!");
            string url = pResq.CurrentUri.ToString();
            // As with POST, the parameters travel inside CurrentUri, so the table is not needed
            // again.
            HttpGetLua(url, null);
        }
    }
}
