using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

namespace CNet
{
    /// <summary>
    /// Socket manager: keeps the open connections by address, sends messages on them, and hands the
    /// packages their receive threads queue to onReceivePack from onUpdate, on the main thread.
    /// </summary>
    public class CNetMonitor : MonoBehaviour
    {
        public static CNetMonitor g_instance;

        // Time between heartbeats (an empty key-0 frame on every open socket).
        public static int HEART_BEAT_MS = 5000;

        public CNetPackageEvent onReceivePack;

        private readonly List<CSocket> m_sockets = new List<CSocket>();
        private readonly Queue<CDataPackage> m_received = new Queue<CDataPackage>();
        private Timer m_heartBeat;

        public static CNetMonitor getInstance()
        {
            if (g_instance == null)
            {
                GameObject go = new GameObject("CNetMonitor");
                DontDestroyOnLoad(go);
                go.AddComponent<CNetMonitor>().onInit();
            }
            return g_instance;
        }

        /// <summary>
        /// Resolves host; gives its IPv6 address when it has no IPv4 one (an IPv6-only network),
        /// otherwise host unchanged. The port is not needed for the lookup.
        /// </summary>
        public static string GetIPv6(string host, string port)
        {
            try
            {
                IPAddress[] addrs = Dns.GetHostAddresses(host);
                if (!Array.Exists(addrs, a => a.AddressFamily == AddressFamily.InterNetwork))
                {
                    IPAddress v6 = Array.Find(addrs, a => a.AddressFamily == AddressFamily.InterNetworkV6);
                    if (v6 != null)
                    {
                        return v6.ToString();
                    }
                }
            }
            catch (Exception e)
            {
                Debug.LogError("GetIPv6 " + host + ": " + e.Message);
            }
            return host;
        }

        public virtual void onInit()
        {
            g_instance = this;
        }

        /// <summary>
        /// Delivers the packages received so far to onReceivePack, then gives each back to the
        /// pool (a handler that keeps data copies it out); drops closed connections.
        /// </summary>
        public virtual void onUpdate()
        {
            int count;
            lock (m_received)
            {
                count = m_received.Count;
            }
            for (int i = 0; i < count; i++)
            {
                CDataPackage pack;
                lock (m_received)
                {
                    pack = m_received.Dequeue();
                }
                if (onReceivePack != null)
                {
                    onReceivePack(pack.key, pack);
                }
                CByteBufferPool.getInstance().pushDp(pack);
            }
            lock (m_sockets)
            {
                m_sockets.RemoveAll(s => !s.isConnected);
            }
        }

        /// <summary>
        /// Sends the buffer's bytes as one frame with key pServerName on the connection to
        /// strIp:nPort (an empty ip or port 0 matches any). The buffer stays the caller's.
        /// </summary>
        public void SendMessage(int pServerName, CByteBuffer pBuffer, string strIp = "", int nPort = 0)
        {
            CSocket sock = GetSocketByAddr(strIp, nPort);
            if (sock == null)
            {
                Debug.LogError("CNetMonitor.SendMessage: no connection to " + strIp + ":" + nPort);
                return;
            }
            sock.Send(pServerName, pBuffer);
        }

        /// <summary>
        /// Connects to strIP:nPort unless already connected; false (and a logged error) when the
        /// connection cannot be made.
        /// </summary>
        public bool AddSocketConnect(string strIP, int nPort)
        {
            if (GetSocketByAddr(strIP, nPort) != null)
            {
                return true;
            }
            CSocket sock = new CSocket(strIP, nPort, this);
            if (!sock.Connect())
            {
                return false;
            }
            lock (m_sockets)
            {
                m_sockets.Add(sock);
            }
            return true;
        }

        /// <summary>
        /// The first open connection to strIp:nPort (an empty ip or port 0 matches any), or null.
        /// </summary>
        public CSocket GetSocketByAddr(string strIp, int nPort)
        {
            lock (m_sockets)
            {
                foreach (CSocket s in m_sockets)
                {
                    if (s.isConnected && (string.IsNullOrEmpty(strIp) || s.ip == strIp) && (nPort == 0 || s.port == nPort))
                    {
                        return s;
                    }
                }
            }
            return null;
        }

        public bool CloseSocketByAddr(string strIp, int nPort = 0)
        {
            CSocket sock = GetSocketByAddr(strIp, nPort);
            if (sock == null)
            {
                return false;
            }
            lock (m_sockets)
            {
                m_sockets.Remove(sock);
            }
            sock.Close();
            return true;
        }

        public void ClearSocketConnect()
        {
            CSocket[] all;
            lock (m_sockets)
            {
                all = m_sockets.ToArray();
                m_sockets.Clear();
            }
            foreach (CSocket s in all)
            {
                s.Close();
            }
        }

        /// <summary>
        /// On quit: stops heartbeats, closes every connection and drops undelivered packages.
        /// </summary>
        public void Release()
        {
            EnableHeartBeatsTimer(false);
            ClearSocketConnect();
            lock (m_received)
            {
                while (m_received.Count > 0)
                {
                    CByteBufferPool.getInstance().pushDp(m_received.Dequeue());
                }
            }
            if (g_instance == this)
            {
                g_instance = null;
            }
        }

        public void EnableHeartBeatsTimer(bool enable)
        {
            if (m_heartBeat != null)
            {
                m_heartBeat.Dispose();
                m_heartBeat = null;
            }
            if (enable)
            {
                m_heartBeat = new Timer(SendHeartBeats, null, HEART_BEAT_MS, HEART_BEAT_MS);
            }
        }

        internal void PushReceived(CDataPackage pack)
        {
            lock (m_received)
            {
                m_received.Enqueue(pack);
            }
        }

        private void SendHeartBeats(object state)
        {
            CSocket[] all;
            lock (m_sockets)
            {
                all = m_sockets.ToArray();
            }
            foreach (CSocket s in all)
            {
                if (s.isConnected)
                {
                    s.Send(0, null);
                }
            }
        }
    }
}
