/*
 * Runs the startup hot-update flow. It first sends an audit request, then sends an update check
 * that carries the local big and mini versions. The reply can lead to an app-store prompt, or to
 * downloading an assets zip and a lua zip for each listed minor version, unpacking them under the
 * asset root and saving the last version as the new mini version. Requests, their callbacks,
 * coroutines and Update share the fields below, and m_updateStage tells Update whether to draw
 * progress or finish. Most paths that end the flow call m_hotfixFn, and a download failure or a
 * finished update also closes the load slider and destroys the component.
 */
using System.Collections;
using System.Security.Cryptography;
using System.Collections.Generic;
using System;
using UnityEngine;
using System.IO;
using System.Linq;

public class CHotfixManager : MonoBehaviour
{
    /// <summary>
    /// Lazily created single instance, attached to the main camera's GameObject.
    /// </summary>
    static CHotfixManager m_instance;
    /// <summary>
    /// Set from the audit reply, and true only when its "res" field is 0.
    /// </summary>
    public static bool isCanHotfix = true;

    /// <summary>
    /// Continuation passed to BeginHotfix and called when the flow stops, with or without an
    /// update.
    /// </summary>
    EVENT_VOID m_hotfixFn;

    #region 下载
    /// <summary>
    /// Local paths of the finished downloads, in download order. They are unpacked in this order
    /// and deleted after the last unpack.
    /// </summary>
    List<string> m_savePathList = new List<string>();
    /// <summary>
    /// Pipe-separated check reply: [0] "1" means an update exists, [1] is the size text shown to
    /// the user, [2] the comma-separated versions, [3] the server big version, [4] the app download
    /// URL and [5] the prompt mode.
    /// </summary>
    private string[] m_hotfixArgs;
    /// <summary>
    /// Versions from [2], walked in order by GetNextHotfixVersion.
    /// </summary>
    private string[] m_hotfixVers;
    private string m_currenVersion;             // 当前从哪个版本开始升级
    private string m_hotfixVersion;             // 当前升级大版本到哪个版本
    /// <summary>
    /// Progress of the current download or unpack, from 0 to 1.
    /// </summary>
    private float m_rate;

    /// <summary>
    /// Entry count of the zip being unpacked, and the denominator for unpack progress.
    /// </summary>
    int m_numZipFile = 0;
    int m_numUnpackZip = 0;
    int m_updateStage = 0;  // 1.下载 2.解压 3.结束

    string m_strNotice = string.Empty;
    /// <summary>
    /// Starts as two zips per version and is multiplied by the version count, so versions "5,6,7"
    /// give 6 downloads.
    /// </summary>
    int m_totalLoadZip = 2; // lua assets
    /// <summary>
    /// Downloads started so far. Its parity picks an assets zip or a lua zip.
    /// </summary>
    int m_numLoadZip = 0;  

    public static string LUA = "lua";
    public static string ASSET = "assets";
    #endregion

    #region 下载相关
    /// <summary>
    /// Taken from content-length with the first streamed fragments. It stays 0 until then.
    /// </summary>
    long m_fileLen;
    long m_curProgress;
    BestHTTP.HTTPRequest m_request = null;
    /// <summary>
    /// Time in milliseconds of the last fragment write. At 0 no speed is computed for the first
    /// batch.
    /// </summary>
    long m_lastSpeedTime = 0L;
    int m_currSpeed = 0;
    #endregion

    /// <summary>
    /// The component is added disabled, so its Update stays idle until DownloadZip enables it.
    /// </summary>
    public static CHotfixManager GetInstance()
    {
        if (m_instance == null)
        {
            GameObject go = CCamera.getInstance().mainCamera.gameObject;
            m_instance = go.AddComponent<CHotfixManager>();
            m_instance.enabled = false;
        }
        return m_instance;
    }

    /// <summary>
    /// Stores the continuation and sends the audit request, whose reply goes to ReCheckAudit.
    /// </summary>
    public void BeginHotfix(EVENT_VOID pFun)
    {
        m_hotfixFn = pFun;
        string URL = GlobalPath.ApplyHotfixUrl;
        BestHTTP.HTTPRequest request = new BestHTTP.HTTPRequest(new Uri(URL), ReCheckAudit);
        request.Send();
    }

    /// <summary>
    /// A request that did not finish, a reply that fails to parse, or a nonzero "res" skips the
    /// update and calls the continuation. Only "res" == 0 moves on to RequestHotfixCheck.
    /// </summary>
    void ReCheckAudit(BestHTTP.HTTPRequest req, BestHTTP.HTTPResponse resp)
    {
        if (req.State != BestHTTP.HTTPRequestStates.Finished)
        {
            m_hotfixFn();
            return;
        }
        try
        {
            Dictionary<string, object> dic = Util.Decode(resp.DataAsText);
            Debug.Log("ReCheckAudit.DataAsText: " + dic["res"]);

            isCanHotfix = (UtilObject.ToInt32(dic["res"]) == 0);
            if (isCanHotfix)
            {
                RequestHotfixCheck();
            }
            else
            {
                m_hotfixFn();
            }
        }
        catch
        {
            m_hotfixFn();
        }       
    }

    /// <summary>
    /// In external test builds the channel id is fixed to 3. The r parameter joins market, big
    /// version and mini version. The reply goes to ReHttpHotfixCheck.
    /// </summary>
    void RequestHotfixCheck()
    {
        CLoginManager.getInstance().SetTransView(null, CLoginManager.logo_developers, "拼命检查更新中，请耐心等待...");

        int bigVersion = int.Parse(GameData.getInstance().GetLocalValue(GameData.key_bigVersion));
        int miniVersion = int.Parse(GameData.getInstance().GetLocalValue(GameData.key_miniVersion));
        string URL = string.Empty;
        if (!GlobalPath.external_test)
        {
            URL = GlobalPath.HotfixUrl + "&channelid=" + (int)SDKPlatform.CUR_PLATFORM+"&lastsvn=" + miniVersion + "&flag=1?r=" + ServerConfig.market + bigVersion + miniVersion;
        }
        else
        {
            URL = GlobalPath.HotfixUrl + "&channelid=" + 3 + "&lastsvn=" + miniVersion + "&flag=1?r=" + ServerConfig.market + bigVersion + miniVersion;
        }
        BestHTTP.HTTPRequest request = new BestHTTP.HTTPRequest(new Uri(URL), ReHttpHotfixCheck);
        request.Send();

        Debug.Log("BeginHotfix Path: " + URL);
        CSendPoint.SendPointData(UtilObject.ToInt32(CSendPoint.POINT_TYPE.CHECK_HOTFIX));
    }

    void ReHttpHotfixCheck(BestHTTP.HTTPRequest req, BestHTTP.HTTPResponse resp)
    {
        CLoginManager.getInstance().SetTransTxt(string.Empty);
        if(req.State != BestHTTP.HTTPRequestStates.Finished)
        {
            m_hotfixFn();
            return;
        }


        Debug.Log("ReHttpHotfixCheck.DataAsText: " + resp.DataAsText);

        m_hotfixArgs = resp.DataAsText.Split('|');
        // Any reply that is not exactly six fields starting with "1" means nothing to update.
        if (m_hotfixArgs.Length != 6 || m_hotfixArgs[0] != "1")
        {
            m_hotfixFn();
            return;
        }

        string bigVersion = GameData.getInstance().GetLocalValue(GameData.key_bigVersion);
        // A server big version above the local one, such as 3 against 2, needs a new app rather
        // than patch zips.
        if (int.Parse(m_hotfixArgs[3]) > int.Parse(bigVersion))
        {
            // 大版本更新
            string url = m_hotfixArgs[4];
            if (!string.IsNullOrEmpty(url))
            {
                // Mode "1" offers only the app download. Mode "2" also wires DownLoadHotfixZip to
                // the alert's second callback slot. Other modes go straight to the game.
                if (m_hotfixArgs[5] == "1")
                {
                    CLoginManager.getInstance().ShowAlertUI("有新版本啦！\n更多的玩法和内容等着你哦！", "前往下载", OnDownLoadApp, null);
                }
                else if (m_hotfixArgs[5] == "2")
                {
                    CLoginManager.getInstance().ShowAlertUI("有新版本啦！\n更多的玩法和内容等着你哦！", "前往下载", OnDownLoadApp, DownLoadHotfixZip);
                }
                else
                {
                    m_hotfixFn();
                }
                return;
            }
            else
            {
                m_hotfixFn();
                Debug.LogError("Have big version but the url is null or not http: " + url);
                return;
            }
        }

        // Same or older big version: offer the minor patch.
        DownLoadHotfixZip(null);
    }

    void DownLoadHotfixZip(GameObject go)
    {
        // The size text "0 B" means the patch is empty, so there is nothing to download.
        if(m_hotfixArgs[1] == "0 B")
        {
            m_hotfixFn();
            return;
        }
        CLoginManager.getInstance().ShowAlertUI("检查到有[00FF00]" + m_hotfixArgs[1] + "[-]可更新资源包\n请点击更新", "更新", OnDownLoadHotfixZip, null);
    }

    void OnEnterGame(GameObject go)
    {
        m_hotfixFn();
    }

    /// <summary>
    /// Opens the app download URL and quits, so the flow never returns to the game.
    /// </summary>
    void OnDownLoadApp(GameObject go)
    {
        string url = m_hotfixArgs[4];
        Application.OpenURL(url);
        Application.Quit();
    }

    void OnDownLoadHotfixZip(GameObject go)
    {
         CSendPoint.SendPointData(UtilObject.ToInt32(CSendPoint.POINT_TYPE.CHECK_HOTFIX_START));
       

        // 处理版本
        m_hotfixVers = m_hotfixArgs[2].Split(',');

        // The two-per-version zip count becomes the total for this run.
        m_totalLoadZip = m_hotfixVers.Length * m_totalLoadZip;

        DownloadZip();
    }

    #region 解压更新 下载

    /// <summary>
    /// Each call starts one download. Odd-numbered downloads move to the next version and
    /// even-numbered ones reuse it. With versions "5,6", download 1 is 5/assets, 2 is 5/lua, 3 is
    /// 6/assets and 4 is 6/lua. m_numLoadZip is bumped after the request starts.
    /// </summary>
    void DownloadZip()//下载
    {
        CLoadSlider.Instance().CreateLoadSliderUI();
        m_instance.enabled = true;
        m_rate = 0f;
        m_updateStage = 1;
        m_strNotice = "正在拼命下载资源: " + (m_numLoadZip + 1) + "/" + m_totalLoadZip;

        if (((m_numLoadZip + 1) % 2) != 0)
        {
            if(m_numLoadZip == 0)
            {
                m_currenVersion = GameData.getInstance().GetLocalValue(GameData.key_miniVersion);
            }
            else
            {
                m_currenVersion = m_hotfixVersion;
            }

            m_hotfixVersion = GetNextHotfixVersion(m_hotfixVersion);
        }
        string url = GetDownloadURL(m_currenVersion, m_hotfixVersion, m_numLoadZip + 1);
        AsyncDownloadZip(url, GlobalPath.AssetRoot);

        m_numLoadZip++;
    }

    /// <summary>
    /// The save name joins the last two URL segments, so ".../5/assets.zip" becomes "5_assets.zip"
    /// under rootPath. Any old copy is deleted first because fragments are appended. The callback
    /// runs repeatedly while streaming in 4096-byte fragments.
    /// </summary>
    void AsyncDownloadZip(string URL, string rootPath)
    {
        string[] strArr = URL.Split('/');
        string persistName = strArr[strArr.Length - 2] + "_" + strArr[strArr.Length - 1];
        string savePath = rootPath + persistName;
        if (File.Exists(savePath))
            File.Delete(savePath);

        m_fileLen = 0;
        m_curProgress = 0;

        Debug.Log("Hotfix AsyncDownloadZip : " + URL);

        m_request = new BestHTTP.HTTPRequest(new Uri(URL), (req, resp) => 
        {
            // A final URI that differs from the requested one, for example after a redirect,
            // counts as a failure. It is reported only after the request leaves Processing, so it
            // fails once.
            if(!req.CurrentUri.AbsoluteUri.Equals(URL))
            {
                Debug.LogError(string.Format("Request finished Fail Maybe is 404 {0}",req.CurrentUri.AbsoluteUri));
                if (req.State != BestHTTP.HTTPRequestStates.Processing)
                {
                    DownloadZipFail();
                }
                return;
            }
            switch (req.State)
            {
                // The request is currently processed, streamed fragments arrive here.
                case BestHTTP.HTTPRequestStates.Processing:
                    // Read only once. It sets the denominator of m_rate for the whole file.
                    if (m_fileLen == 0L)
                    {
                        var len = resp.GetFirstHeaderValue("content-length");
                        m_fileLen = int.Parse(len);
                    }

                    UpdateDownLoadProgress(resp.GetStreamedFragments(), savePath);
                    break;

                // The request finished without any problem.
                case BestHTTP.HTTPRequestStates.Finished:
                    if (resp.IsSuccess)
                    {
                        UpdateDownLoadProgress(resp.GetStreamedFragments(), savePath);
                        // The request is released only after the last streamed fragment has been
                        // written.
                        if (resp.IsStreamingFinished)
                        {
                            m_request = null;
                        }
                    }
                    else
                    {
                        Debug.LogWarning(string.Format("Request finished Successfully, but the server sent an error. Status Code: {0}-{1} Message: {2}",resp.StatusCode,resp.Message,resp.DataAsText));
                        m_request = null;
                        DownloadZipFail();
                    }
                    break;

                    // The request finished with an unexpected error. The request's Exception property may contain more info about the error.
                case BestHTTP.HTTPRequestStates.Error:
                    Debug.LogError("Request Finished with Error! " + (req.Exception != null ? (req.Exception.Message + "\n" + req.Exception.StackTrace) : "No Exception"));
                    m_request = null;
                    DownloadZipFail();
                    break;

                    // The request aborted, initiated by the user.
                case BestHTTP.HTTPRequestStates.Aborted:
                    Debug.LogWarning("Request Aborted!");
                    m_request = null;
                    DownloadZipFail();
                    break;

                    // Connecting to the server is timed out.
                case BestHTTP.HTTPRequestStates.ConnectionTimedOut:
                    Debug.LogError("Connection Timed Out!");
                    m_request = null;
                    DownloadZipFail();
                    break;

                    // The request didn't finished in the given time.
                case BestHTTP.HTTPRequestStates.TimedOut:
                    Debug.LogError("Processing the request Timed Out!");
                    m_request = null;
                    DownloadZipFail();
                    break;
            }
        });  
        m_request.DisableCache = true;
        m_request.UseStreaming = true;
        m_request.StreamFragmentSize = 4096;
        m_request.Send();

    }

    // A zip that cannot be had ends the update: the game starts on the version it has.
    void DownloadZipFail()
    {
        m_hotfixFn();
        CLoadSlider.Instance().CloseLoadSliderUI();
        Destroy(m_instance);
    }

    /// <summary>
    /// Appends the batch to the file, then computes speed as bytes over elapsed seconds, with
    /// elapsed time no shorter than one frame. For example, 8192 bytes over 0.5 s is 16384 B/s,
    /// shown as 16 KB/S. When the written bytes reach m_fileLen, the next download starts, or
    /// unpacking begins after the last one.
    /// </summary>
    private void UpdateDownLoadProgress(List<byte[]> fragments, string savePath)
    {
        if (fragments == null || fragments.Count <= 0)
        {
            return;
        }
        int writeLen = 0;
        using (FileStream fs = new FileStream(savePath, FileMode.Append))
        {
            for (int i = 0; i < fragments.Count; i++)
            {
                fs.Write(fragments[i], 0, fragments[i].Length);
                writeLen += fragments[i].Length;
            }
        }
        if(m_lastSpeedTime > 0)
        {
            long delta = Math.Max(Util.getMs() - m_lastSpeedTime, UtilObject.ToInt64(Time.deltaTime * 1000f));
            float cost = UtilObject.ToFloat(delta) / 1000f;
            m_currSpeed = (int)(writeLen / cost);
        }
        m_lastSpeedTime = Util.getMs();

        m_curProgress += writeLen;
        m_rate = 1f * m_curProgress / m_fileLen;
        
        if (m_rate >= 1f)
        {
            m_savePathList.Add(savePath);
            //解压
            if (m_numLoadZip < m_totalLoadZip)
            {
                DownloadZip();
            }
            else
            {
                UnpackZip();
            }  
        }
    }
   
    #endregion

    #region 解压

    /// <summary>
    /// Unpacks the saved zip at index m_numUnpackZip.
    /// </summary>
    void UnpackZip()
    {
        m_updateStage = 2;
        UnpackFun(m_savePathList[m_numUnpackZip], GlobalPath.AssetRoot);
    }

    /// <summary>
    /// The target subfolder comes from the file name. A name containing "assets", like "5_assets",
    /// unpacks into root/assets/, and one containing "lua" into root/lua/. Assets is checked first.
    /// </summary>
    public void UnpackFun(string filePath, string unpackPath)   // 解压
    {
        m_instance.enabled = true;
        m_rate = 0f;

        m_numZipFile = Util.GetZipFilenum(filePath);
        m_strNotice = "正在解压文件(" + (m_numUnpackZip+1) + "/" + m_savePathList.Count + ")";

        string fileName = Path.GetFileNameWithoutExtension(filePath);
        if (fileName.Contains(ASSET))
        {
            unpackPath = unpackPath + "/" + ASSET + "/";
        }
        else if (fileName.Contains(LUA))
        {
            unpackPath = unpackPath + "/" + LUA + "/";
        }

        StartCoroutine(UnpackCoroutine(filePath, unpackPath, UnpackCB));
    }

    /// <summary>
    /// Waits for the end of a frame before and after unpacking. UnpackFiles reports the count of
    /// finished entries through cb.
    /// </summary>
    IEnumerator UnpackCoroutine(string filePath, string unpackPath, EVENT_ELEMENT cb)
    {
        yield return new WaitForEndOfFrame();
        Util.UnpackFiles(filePath, unpackPath, 0, cb);  // 解压
        yield return new WaitForEndOfFrame();
    }

    /// <summary>
    /// Acts only once the count reaches the zip's entry count. After the last zip it deletes the
    /// zips, saves m_hotfixVersion as the mini version and sets stage 3, so Update finishes next
    /// frame. Otherwise it moves on to the next zip.
    /// </summary>
    void UnpackCB(object obj)
    {
        int curCnt = (int)obj;
        m_rate = 1f * curCnt / m_numZipFile;

        if (curCnt < m_numZipFile)
        {
            return;
        }

        if (m_numUnpackZip == m_totalLoadZip - 1)
        {
            CLoadSlider.Instance().SetTextTips("解压完毕，正在进入游戏...");
            ClearHotfixFile();
            GameData.getInstance().Save(GameData.key_miniVersion, m_hotfixVersion);

            if (m_updateStage == 2)
            {
                m_updateStage = 3;
            }
        }
        else
        {
            m_rate = 0f;
            m_numUnpackZip++;

            m_strNotice = "正在解压文件(" + (m_numUnpackZip + 1) + "/" + m_savePathList.Count + ")";
            UnpackZip();
        }
    }

    #endregion

    void Update()
    {
        if (m_updateStage == 1 || m_updateStage == 2)
        {
            float rate = 0;
            if(m_updateStage == 1)
            {
                // The overall bar shows downloads or unpacks counted against the total.
                // m_numLoadZip already counts the download in progress.
                rate = 1f * m_numLoadZip / m_totalLoadZip;
            }
            if(m_updateStage == 2)
            {
                rate = 1f * m_numUnpackZip / m_totalLoadZip;
            }
        
            CLoadSlider.Instance().UpdateProgress(rate);
            // The tip text is refreshed every 20 frames, with the speed rounded up to KB/s.
            if(Time.frameCount % 20 == 0)
            {
                string str = m_strNotice;
                str += "(" + Mathf.CeilToInt(m_currSpeed / 1024f) + "KB/S)";
                CLoadSlider.Instance().SetTextTips(str);
            }
        }
        else if (m_updateStage == 3)
        {
            // Stage 3: report success, continue into the game, close the slider and remove this
            // component.
            CSendPoint.SendPointData(UtilObject.ToInt32(CSendPoint.POINT_TYPE.CHECK_HOTFIX_SUCC));
            m_hotfixFn();
            CLoadSlider.Instance().CloseLoadSliderUI();
            Destroy(m_instance);
        }
    }

    void ClearHotfixFile()
    {
        //删除热更新文件
        for (int i = 0; i < m_savePathList.Count; i++)
        {
            File.Delete(m_savePathList[i]);
        }

        m_savePathList.Clear();
    }

    /// <summary>
    /// null gives the first version, and otherwise the one after curVer. It returns null when
    /// curVer is last or not in the list.
    /// </summary>
    private string GetNextHotfixVersion(string curVer)
    {
        string nextVer = null;
        if(curVer == null)
        {
            nextVer = m_hotfixVers[0];
        }
        else
        {
            for (int i = 0; i < m_hotfixVers.Length; i++)
            {
                if(curVer == m_hotfixVers[i] && i + 1 < m_hotfixVers.Length)
                {
                    nextVer = m_hotfixVers[i + 1];
                    break;
                }
            }
        }
        return nextVer;
    }

    /// <summary>
    /// Odd cnt gives toVer/assets.zip and even cnt gives toVer/lua.zip under the download base. For
    /// example, cnt 3 with toVer "6" gives base + "6/assets.zip".
    /// </summary>
    private string GetDownloadURL(string fromVer, string toVer, int cnt)
    {
        string URL = GlobalPath.HotfixUrlDownload;
        if(cnt % 2 != 0)//asset
        {
            URL += toVer + "/" + ASSET + ".zip";
        }
        else//lua
        {
            URL += toVer + "/" + LUA + ".zip";
        }
        return URL;
    }
}
