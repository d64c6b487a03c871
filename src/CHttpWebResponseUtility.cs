using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using SLua;
using BestHTTP;

/// <summary>
/// Static HTTP helpers callable from Lua. Each request retries itself from its completion callback
/// on timeout, error or an error status, at most RETRY_MAX times.
/// </summary>
[CustomLuaClass]
public class CHttpWebResponseUtility : MonoBehaviour
{
    private const int RETRY_MAX = 3;
    // Failed attempts of each address since its last success.
    private static Dictionary<string, int> s_retryTimes = new Dictionary<string, int>();

    // Counts a failed attempt of url; false, and the count dropped, once it has been sent again RETRY_MAX times.
    private static bool CanRetry(string url)
    {
        int times;
        s_retryTimes.TryGetValue(url, out times);
        if (times >= RETRY_MAX)
        {
            s_retryTimes.Remove(url);
            return false;
        }
        s_retryTimes[url] = times + 1;
        return true;
    }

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
        // The callback owns the retry. A failed GET calls HttpGet again with the same URI, up to
        // RETRY_MAX times.
        HTTPRequest mHttpGetReq = new HTTPRequest(new Uri(url), HTTPMethods.Get, HttpRespGetDelegate);
        mHttpGetReq.Send();
    }

    /// <summary>
    /// Only Finished, TimedOut, ConnectionTimedOut and Error are handled. Aborted and any other
    /// state end the request silently. Finished with an error status code counts as a failure.
    /// </summary>
    private static void HttpRespGetDelegate(HTTPRequest pResq, HTTPResponse pResp)
    {
        if (pResq.State == HTTPRequestStates.Finished && pResp.IsSuccess)
        {
            s_retryTimes.Remove(pResq.CurrentUri.ToString());
            DB.LogError("请求成功===" + pResq.CurrentUri.ToString());
        }
        else if ((pResq.State == HTTPRequestStates.TimedOut || pResq.State == HTTPRequestStates.Finished ||
            pResq.State == HTTPRequestStates.ConnectionTimedOut || pResq.State == HTTPRequestStates.Error)
            && CanRetry(pResq.CurrentUri.ToString()))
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
        if (pResq.State == HTTPRequestStates.Finished && pResp.IsSuccess)
        {
            s_retryTimes.Remove(pResq.CurrentUri.ToString());
            DB.LogError("请求成功===" + pResq.CurrentUri.ToString());
        }
        else if ((pResq.State == HTTPRequestStates.TimedOut || pResq.State == HTTPRequestStates.Finished ||
            pResq.State == HTTPRequestStates.ConnectionTimedOut || pResq.State == HTTPRequestStates.Error)
            && CanRetry(pResq.CurrentUri.ToString()))
        {
            UnityEngine.Debug.LogError("Http connect is timeout. reconnecting!!!");
            string url = pResq.CurrentUri.ToString();
            // Same bounded retry as the GET path. The POST carries no body in either attempt.
            HttpPost(url);
        }
    }

    /// <summary>
    /// Lua table entries become "key=value" pairs joined by '&amp;' and appended after '?'. For
    /// example {a=1,b=2} gives "url?a=1&amp;b=2", in table iteration order, values URL-encoded. A
    /// URL that already has a query string gets them after '&amp;'.
    /// </summary>
    public static void HttpPostLua(string url, LuaTable tbl)
    {
        if (string.IsNullOrEmpty(url))
        {
            UnityEngine.Debug.LogError("HttpPostLua url is null!");
            return;
        }

        if (tbl != null)
        {
            StringBuilder data = new StringBuilder();
            bool isFirst = true;
            foreach (LuaTable.TablePair kv in tbl)
            {
                if (isFirst)
                {
                    isFirst = false;
                    data.AppendFormat("{0}={1}", kv.key, Uri.EscapeDataString(kv.value.ToString()));
                }
                else
                {
                    data.AppendFormat("&{0}={1}", kv.key, Uri.EscapeDataString(kv.value.ToString()));
                }
            }
            // With an empty table this still appends a bare "?" (or "&").
            url += ((url.Contains("?") ? "&" : "?") + data.ToString());
        }

        DB.Log("HttpPostLua url : " + url);
        HTTPRequest www = new HTTPRequest(new Uri(url), HTTPMethods.Post, HttpPostLuaRespDelegate);

        www.Send();
    }

    private static void HttpPostLuaRespDelegate(HTTPRequest pResq, HTTPResponse pResp)
    {
        if (pResq.State == HTTPRequestStates.Finished && pResp.IsSuccess)
        {
            s_retryTimes.Remove(pResq.CurrentUri.ToString());
            DB.Log("HttpPostLuaRespDelegate connect succeed: " + pResq.CurrentUri.ToString());
        }
        else if ((pResq.State == HTTPRequestStates.TimedOut || pResq.State == HTTPRequestStates.Finished ||
            pResq.State == HTTPRequestStates.ConnectionTimedOut || pResq.State == HTTPRequestStates.Error)
            && CanRetry(pResq.CurrentUri.ToString()))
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

        if (tbl != null)
        {
            StringBuilder data = new StringBuilder();
            bool isFirst = true;
            foreach (LuaTable.TablePair kv in tbl)
            {
                if (isFirst)
                {
                    isFirst = false;
                    data.AppendFormat("{0}={1}", kv.key, Uri.EscapeDataString(kv.value.ToString()));
                }
                else
                {
                    data.AppendFormat("&{0}={1}", kv.key, Uri.EscapeDataString(kv.value.ToString()));
                }
            }
            url += ((url.Contains("?") ? "&" : "?") + data.ToString());
        }

        DB.Log("HttpGetLua url : " + url);
        HTTPRequest www = new HTTPRequest(new Uri(url), HTTPMethods.Get, HttpGetLuaRespDelegate);

        www.Send();
    }

    private static void HttpGetLuaRespDelegate(HTTPRequest pResq, HTTPResponse pResp)
    {
        if (pResq.State == HTTPRequestStates.Finished && pResp.IsSuccess)
        {
            s_retryTimes.Remove(pResq.CurrentUri.ToString());
            DB.Log("HttpGetLuaRespDelegate connect succeed: " + pResq.CurrentUri.ToString());
        }
        else if ((pResq.State == HTTPRequestStates.TimedOut || pResq.State == HTTPRequestStates.Finished ||
            pResq.State == HTTPRequestStates.ConnectionTimedOut || pResq.State == HTTPRequestStates.Error)
            && CanRetry(pResq.CurrentUri.ToString()))
        {
            DB.LogError("HttpGetLuaRespDelegate connect fail. reconnecting!!!");
            string url = pResq.CurrentUri.ToString();
            // As with POST, the parameters travel inside CurrentUri, so the table is not needed
            // again.
            HttpGetLua(url, null);
        }
    }
}
