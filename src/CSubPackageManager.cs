/*
 * Downloads one sub-package of asset bundles into PATH_ASSETBUNDLE and reports progress and error
 * codes to Lua callbacks. BeginSubPackage fetches a version file of six |-separated fields. After
 * validation, the package's asset list file is queued first, and parseAseetList then replaces the
 * queue with the bundle names the list gives. A coroutine on CSubPackageRequest fetches each file,
 * and its callback only parks the bytes in m_buff; Update writes them out, advances the byte
 * counters and starts the next file. DownLoadFinish re-queues listed files still missing and, when
 * none remain, saves the package id and clears state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;
using SLua;
using BestHTTP;
using CLoader;
using CSubpackageRequest;

[CustomLuaClass]
public class CSubPackageManager : MonoBehaviour
{

    // For use in Unity, sort of a singleton
    public static CSubPackageManager m_instance;
    private LuaFunction m_luaFnProgress;
    private LuaFunction m_luaFnError;
    private string[] m_respArgs;
    private CSubPackageRequest m_request;
    private int m_currFileLen;
    private int m_currFileNum;
    private float m_currFileRat;
    private Queue<string> m_notDownQueue = new Queue<string>();
    private Queue<string> m_hasDownQueue = new Queue<string>();
    /// <summary>
    /// Holds downloaded files waiting to be written, keyed by save path, then by file length, with
    /// the bytes as the value. AsyncDownloadCallBack fills it and Update drains it.
    /// </summary>
    private Dictionary<string, Dictionary<int, byte[]>> m_buff = new Dictionary<string, Dictionary<int, byte[]>>();
    private bool m_isPause = false;
    private int m_pauseSize = 0;
    /// <summary>
    /// m_totalSize comes from the version file. m_hasSize counts bytes written for bundle files,
    /// and m_hasSizeLast holds its value at the previous CallProgress, which the speed figure uses.
    /// </summary>
    private long m_totalSize = 0;
    private long m_hasSize = 0;
    private long m_hasSizeLast = 0;
    private long m_lastUpdateTime = 0;
    private string m_assetListTxtName;

    public static CSubPackageManager getInstance()
    {
        if (m_instance == null)
        {
            GameObject goCamera = CCamera.getInstance().mainCamera.gameObject;
            // The component starts disabled, so Unity does not call Update until DownloadAsset
            // enables it.
            m_instance = goCamera.AddComponent<CSubPackageManager>();
            //停用检测
            m_instance.enabled = false;
        }
        return m_instance;
    }

    [DoNotToLua]
    public void Log(string log)
    {
        DB.LogError(log);
    }

    [DoNotToLua]
    public void Error(int code)
    {
        if (m_luaFnError != null)
        {
            m_luaFnError.call(code);
        }
    }

    /** 
    Callback that notify Lua the downloading progress
    This will be called each second.
    */
    [DoNotToLua]
    public void CallProgress()
    {
        if (m_luaFnProgress != null)
        {
            //获取下载进度，如果所有配置表都已经待完成配置表的key值必定为0，需要进行判定
            float progress = 0;
            // Progress is the written fraction of m_totalSize. It is forced to 1 once nothing is
            // queued and at least one file is done. With a total of 0 it stays 0 and no division
            // happens.
            if (m_totalSize > 0)
            {
                progress = System.Convert.ToSingle(m_hasSize) / System.Convert.ToSingle(m_totalSize);
                if (UtilArray.IsNullOrEmpty(m_notDownQueue) && !UtilArray.IsNullOrEmpty(m_hasDownQueue))
                {
                    progress = 1.0f;
                }
            }

            int speed = 0;
            if (m_lastUpdateTime > 0)
            {
                // Speed is the bytes gained since the previous call divided by the elapsed
                // seconds, where elapsed is never shorter than the last frame. For example, 500000
                // more bytes over 500 ms gives 1000000 bytes per second. The first call after a
                // reset reports 0 because m_lastUpdateTime is 0.
                long tm = Math.Max(Util.getMs() - m_lastUpdateTime, System.Convert.ToInt64(Time.deltaTime * 1000));
                float deltaTime = System.Convert.ToSingle(tm) / 1000f;
                speed = (int)((m_hasSize - m_hasSizeLast) / deltaTime);
            }

            m_hasSizeLast = m_hasSize;
            m_lastUpdateTime = Util.getMs();

            m_luaFnProgress.call(progress, speed);
        }
    }

    /// <summary>
    /// Stores the Lua callbacks and requests
    /// SubPackageUrl/&lt;version&gt;/&lt;index&gt;/&lt;platform&gt;/&lt;version&gt;_ver.txt, where
    /// version is the stored big version and must parse as an integer. For example, version 3,
    /// index 2 and platform 1 give .../3/2/1/3_ver.txt.
    /// </summary>
    public void BeginSubPackage(int index, LuaFunction fnProgress, LuaFunction fnError)
    {
        this.m_luaFnProgress = fnProgress;
        this.m_luaFnError = fnError;

        int version = int.Parse(GameData.getInstance().GetLocalValue(GameData.key_bigVersion));
        string param = ServerConfig.market + "" + version;
        string url = GlobalPath.SubPackageUrl + version + "/" + index + "/" + GlobalPath.platform_macro + "/"
            + version + "_ver.txt?r=" + param;

        HTTPRequest reqSubPackage = new HTTPRequest(new Uri(url), (req, resp) => ReHttpSubPackageCheck(req, resp));
        reqSubPackage.Send();
        DB.Log("@@@@@subpackage_mgr =============== BeginSubPackage Url: " + url);
    }

    /// <summary>
    /// A request that did not finish reports 400. Otherwise the file must have exactly six fields
    /// with status 1 (else 404), a big version equal to the local one (else 403), a platform equal
    /// to platform_macro (else 500), and a list name inside the bundle folder (else 404). Field 1
    /// is the total size, 2 the base URL and 3 the package id.
    /// </summary>
    private void ReHttpSubPackageCheck(HTTPRequest req, HTTPResponse resp)
    {
        if (req.State == HTTPRequestStates.Finished)
        {
            DB.Log("@@@@@subpackage_mgr =============== ReHttpSubPackageCheck.DataAsText: " + resp.DataAsText);

            this.m_respArgs = resp.DataAsText.Split('|');

            if (m_respArgs.Length != 6 || m_respArgs[0] != "1")
            {
                DB.LogError("@@@@@subpackage_mgr =============== SubPackage Request Fail: 404");
                Error(404);
                return;
            }

            m_totalSize = System.Convert.ToInt64(m_respArgs[1]);
            m_hasSize = 0;
            m_hasSizeLast = 0;

            string bigversion = GameData.getInstance().GetLocalValue(GameData.key_bigVersion);
            if (int.Parse(m_respArgs[4]) != int.Parse(bigversion))
            {
                DB.LogError("@@@@@subpackage_mgr =============== SubPackage Request Fail: 403");
                Error(403);
                return;
            }
            if (int.Parse(m_respArgs[5]) != GlobalPath.platform_macro)
            {
                DB.LogError("@@@@@subpackage_mgr =============== SubPackage Request Fail: 500");
                Error(500);
                return;
            }
            m_notDownQueue = new Queue<string>();
            m_hasDownQueue = new Queue<string>();
            // The list file is named <big version>_<package id>.asset, for example 3_7.asset. Any
            // old copy is deleted so that it is downloaded fresh.
            m_assetListTxtName = m_respArgs[4] + "_" + m_respArgs[3] + ".asset";
            if (!IsInBundleFolder(m_assetListTxtName))
            {
                DB.LogError("@@@@@subpackage_mgr =============== SubPackage Request Fail: 404");
                Error(404);
                return;
            }
            m_notDownQueue.Enqueue(m_assetListTxtName);
            if (!Directory.Exists(GlobalPath.PATH_ASSETBUNDLE))
            {
                Directory.CreateDirectory(GlobalPath.PATH_ASSETBUNDLE);
            }
            else
            {
                string assetListTxtPath = GlobalPath.PATH_ASSETBUNDLE + m_assetListTxtName;
                if (File.Exists(assetListTxtPath))
                {
                    File.Delete(assetListTxtPath);
                }
            }
            DownloadAsset();
        }
        else
        {
            DB.LogError("@@@@@subpackage_mgr =============== SubPackage Request Fail: 400");
            Error(400);
        }
    }

    /// <summary>
    /// Starts the next queued file and enables Update so its buffered result gets processed. With
    /// nothing queued, it disables Update and calls DownLoadFinish, which may re-queue files and
    /// enable Update again.
    /// </summary>
    private void DownloadAsset()
    {
        if (!UtilArray.IsNullOrEmpty(m_notDownQueue))
        {
            //允许检测
            m_instance.enabled = true;
            //提起下载队列中的一个文件
            string fileName = m_notDownQueue.Dequeue();
            AsyncDownloadAsset(fileName, GlobalPath.PATH_ASSETBUNDLE);//下载文件并放到指定路径中
        }
        else
        {
            m_instance.enabled = false;
            // 下载完毕，最后一个asset不会在下次检查的时候通知 所以要强制通知一下
            DownLoadFinish();
        }
    }

    private void AsyncDownloadAsset(string fileName, string rootPath)
    {
        string strUrl = EscapeCharacter(m_respArgs[2] + fileName + "?r=" + ServerConfig.market + "" +
            GameData.getInstance().GetLocalValue(GameData.key_bigVersion));
        // The URL is the base URL plus the file name and r query, escaped by EscapeCharacter. An
        // existing file at the save path is deleted and the per-file counters are reset before the
        // download starts.
        string strSavePath = rootPath + fileName;
        if (File.Exists(strSavePath))
        {
            File.Delete(strSavePath);
        }
        m_currFileLen = 0;
        m_currFileNum = 0;
        m_currFileRat = 0;
        if (m_request == null)
        {
            m_request = new CSubPackageRequest(strUrl.Split('/')[2], 80);
        }
        else
        {
            m_request.Dispose();
        }
        StartCoroutine(m_request.RequestDownload(strUrl,
            AsyncDownloadCallBack, new string[] { fileName, strSavePath }));
    }

    /// <summary>
    /// param holds the file name and the save path. Any failure puts the file back at the head of
    /// the queue, except a null request while paused. Success only buffers the bytes. If the same
    /// save path is already buffered, Add throws and the catch re-queues the file.
    /// </summary>
    private void AsyncDownloadCallBack(object param)
    {
        string[] paramsArgs = param as string[];
        try
        {
            if (m_request == null || !UtilString.IsNullOrEmpty(m_request.error))
            {
                if (m_request == null)
                {
                    if (!m_isPause)
                    {
                        Debug.LogError(string.Format("@@@@@subpackage_mgr =============== AsyncDownloadAsset fail : {0}", "m_request is null"));
                        reEnqueue(paramsArgs[0]);
                    }
                }
                else
                {
                    Debug.LogError(string.Format("@@@@@subpackage_mgr =============== AsyncDownloadAsset fail : {0}", m_request.error));
                    reEnqueue(paramsArgs[0]);
                }
            }
            else if (m_request.isDone)
            {
                this.m_currFileLen = m_request.fileLength;
                m_buff.Add(paramsArgs[1], new Dictionary<int, byte[]>());
                m_buff[paramsArgs[1]].Add(m_request.fileLength, m_request.bytes);
            }
            else
            {
                Debug.LogError(string.Format("@@@@@subpackage_mgr =============== AsyncDownloadAsset is not done ", m_request.url));
                reEnqueue(paramsArgs[0]);
            }
        }
        catch (Exception e)
        {
            Debug.LogError(string.Format("@@@@@subpackage_mgr =============== AsyncDownloadAsset exception : {0}{1}", e, m_request.url));
            reEnqueue(paramsArgs[0]);
        }
    }

    void Update()
    {
        if (!UtilArray.IsNullOrEmpty(m_buff))
        {
            if (m_buff.Count > 1)
            {
                Error(500);
            }
            // Swapping in a fresh dictionary before iterating means results that arrive during
            // processing go to the new one and the enumerated one is never modified. Several
            // buffered files report error 500, but every entry is still written.
            Dictionary<string, Dictionary<int, byte[]>> buffCopy = m_buff;
            m_buff = new Dictionary<string, Dictionary<int, byte[]>>();
            foreach (KeyValuePair<string, Dictionary<int, byte[]>> kvp in buffCopy)
            {
                foreach (KeyValuePair<int, byte[]> kvpSub in kvp.Value)
                {
                    UpdateDownLoadProgress(kvpSub.Key, kvpSub.Value, kvp.Key);
                }
            }
        }
        else
        {
            // With nothing buffered, an idle request that is not paused starts the next file.
            if (m_request != null && !m_request.isLoading && !m_isPause)
            {
                DownloadAsset();
            }
        }
    }

    /// <summary>
    /// A file already present at the path counts as complete: its whole length is added and the
    /// next download starts. Otherwise only bytes not yet counted are added, and the list file
    /// never counts toward m_hasSize. For example, a 3000-byte file with m_currFileNum at 0 adds
    /// 3000; after a pause with 1000 bytes counted, it adds 2000.
    /// </summary>
    private void UpdateDownLoadProgress(int fragmentsLength, byte[] fragments, string savePath)
    {
        if (UtilArray.IsNullOrEmpty(fragments))
        {
            return;
        }
        string fileName = Path.GetFileName(savePath);

        if (File.Exists(savePath))
        {
            m_hasSize += m_currFileLen;
            m_hasDownQueue.Enqueue(fileName);
            CallProgress();
            DownloadAsset();
            return;
        }

        using (FileStream txt = new FileStream(savePath, FileMode.Create))
        {
            txt.Write(fragments, 0, fragmentsLength);
        }

        int hasLoad = fragmentsLength;
        if (m_pauseSize > 0)
        {
            if (m_pauseSize < hasLoad)
            {
                if (fileName != m_assetListTxtName)
                {
                    m_hasSize += (hasLoad - m_pauseSize);
                }
                m_pauseSize = 0;
            }
        }
        else
        {
            if (fileName != m_assetListTxtName)
            {
                m_hasSize += (hasLoad - m_currFileNum);
            }
        }
        CallProgress();
        m_currFileNum = hasLoad;
        m_currFileRat = System.Convert.ToSingle(m_currFileNum) / System.Convert.ToSingle(m_currFileLen);
        // The ratio reaches 1 when the written length equals the announced length, for example
        // 3000 of 3000. A finished list file is parsed into the queue, and a finished bundle is
        // recorded as done.
        if (m_currFileRat >= 1)
        {
            if (fileName != m_assetListTxtName)
            {
                m_hasDownQueue.Enqueue(fileName);
            }
            else
            {
                parseAseetList();
            }

            DownloadAsset();
        }
    }

    /// <summary>
    /// checkFinish runs first, so the run only finishes when every listed bundle is on disk;
    /// otherwise Update is re-enabled to fetch the missing files. On success it saves the package
    /// id, sends a final progress, and releases the callbacks, response fields, queues, timer and
    /// request before a new BeginSubPackage.
    /// </summary>
    private void DownLoadFinish()
    {
        checkFinish();

        if (!UtilArray.IsNullOrEmpty(m_notDownQueue))
        {
            //允许检测
            m_instance.enabled = true;
            return;
        }

        DB.Log("@@@@@subpackage_mgr =============== DownLoadFinish package id: " + m_respArgs[3]);
        GameData.getInstance().Save(GameData.key_subpackageIndex, m_respArgs[3]);
        CallProgress();
        if (m_luaFnProgress != null)
        {
            m_luaFnProgress = null;
        }
        if (m_luaFnError != null)
        {
            m_luaFnError = null;
        }
        if (m_respArgs != null)
        {
            m_respArgs = null;
        }
        if (!UtilArray.IsNullOrEmpty(m_notDownQueue))
        {
            m_notDownQueue = new Queue<string>();
        }
        if (!UtilArray.IsNullOrEmpty(m_hasDownQueue))
        {
            m_hasDownQueue = new Queue<string>();
        }
        if (m_lastUpdateTime != 0)
        {
            m_lastUpdateTime = 0;
        }
        if (m_request != null)
        {
            m_request.Release();
            m_request = null;
        }
    }

    public void Pause(bool pause)
    {
        DB.Log("@@@@@subpackage_mgr =============== Pause: " + pause);
        // Pausing stops every coroutine, including the running download, and records the current
        // file's counted bytes in m_pauseSize; Update starts nothing while paused. Resuming calls
        // DownloadAsset when a request exists.
        this.m_isPause = pause;
        if (m_isPause)
        {
            StopAllCoroutines();
            if (m_request != null)
            {
                m_pauseSize = m_currFileNum;
                m_request.Pause();
            }
        }
        else if (m_request != null)
        {
            DownloadAsset();
        }
    }

    /// <summary>
    /// A failed file goes to the head of the queue with the rest kept in order: failing a while b
    /// and c are queued gives a, b, c.
    /// </summary>
    private void reEnqueue(string fileName)
    {
        Queue<string> notDownQueueCopy = m_notDownQueue;
        m_notDownQueue = new Queue<string>();
        //把下载失败的文件名放到下载队列的最前面；
        m_notDownQueue.Enqueue(fileName);
        foreach (string key in notDownQueueCopy)
        {
            m_notDownQueue.Enqueue(key);
        }
    }

    /// <summary>
    /// The list is comma-separated. Names outside the bundle folder, including the empty name after
    /// a trailing comma, are logged and skipped, and an empty result reports error 100.
    /// </summary>
    private void parseAseetList()
    {
        string txtPath = GlobalPath.PATH_ASSETBUNDLE + m_assetListTxtName;
        string content = System.IO.File.ReadAllText(txtPath);
        string[] files = content.Split(',');
        List<string> bundleFiles = new List<string>();
        foreach (string name in files)
        {
            if (IsInBundleFolder(name))
            {
                bundleFiles.Add(name);
            }
            else
            {
                DB.LogError("@@@@@subpackage_mgr =============== skip asset name: " + name);
            }
        }
        m_notDownQueue = new Queue<string>(bundleFiles);
        if (UtilArray.IsNullOrEmpty(m_notDownQueue))
        {
            Error(100);
        }
    }

    /// <summary>
    /// Uses the same filter as parseAseetList and enqueues each listed bundle that has no file on
    /// disk.
    /// </summary>
    private void checkFinish()
    {
        string txtPath = GlobalPath.PATH_ASSETBUNDLE + m_assetListTxtName;
        string content = System.IO.File.ReadAllText(txtPath);
        string[] files = content.Split(',');
        for (int i = 0; i < files.Length; i++)
        {
            if (!IsInBundleFolder(files[i]))
            {
                continue;
            }
            txtPath = GlobalPath.PATH_ASSETBUNDLE + files[i];
            if (!System.IO.File.Exists(txtPath))
            {
                m_notDownQueue.Enqueue(files[i]);
            }
        }
    }

    public bool IsCanDownloadPackage()
    {
        return CHotfixManager.isCanHotfix;
    }

    /// <summary>
    /// Returns true only for names that resolve strictly inside the bundle folder. The separator
    /// appended to the root stops /data/ab2/x from matching root /data/ab, and the length check
    /// rejects the root itself. With root /data/ab/, a.asset passes, while ../x.asset resolves to
    /// /data/x.asset and fails. Empty or invalid names give false.
    /// </summary>
    private static bool IsInBundleFolder(string fileName)
    {
        if (string.IsNullOrEmpty(fileName))
        {
            return false;
        }
        try
        {
            string rootPath = GlobalPath.PATH_ASSETBUNDLE;
            string root = Path.GetFullPath(string.IsNullOrEmpty(rootPath) ? "." : rootPath);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()) && !root.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string full = Path.GetFullPath(rootPath + fileName);
            return full.Length > root.Length && full.StartsWith(root, StringComparison.Ordinal);
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Escapes %, +, # and space, with % first so the % signs added for the others are not escaped
    /// again. For example, a+b c becomes a%2Bb%20c. The whole URL, query included, is processed.
    /// </summary>
    private string EscapeCharacter(string url)
    {
        if (url.Contains("%"))
        {
            url = url.Replace("%", "%25");
        }
        //+号转义再URL中代表空格 转成%2B
        if (url.Contains("+"))
        {
            url = url.Replace("+", "%2B");
        }

        if (url.Contains("#"))
        {
            url = url.Replace("#", "%23");
        }

        if (url.Contains(" "))
        {
            url = url.Replace(" ", "%20");
        }

        return url;
    }
}
