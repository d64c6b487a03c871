/*
 * Keeps one TCP connection to a server and moves length-prefixed frames over it in both
 * directions. Connect resolves the address, connects within the timeout, sets the open flag and
 * starts a background receive thread; after that Send may be called from any thread and writes
 * whole frames under a lock. The receive thread grows one buffer, cuts complete frames from it and
 * pushes each non-heartbeat frame to the monitor as a pooled package. A send failure, a close by
 * the server, bad data and Close all end in Shut, which uses the open flag so the socket is closed
 * and logged only once.
 */
using System;
using System.Buffers.Binary;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

namespace CNet
{
    /// <summary>
    /// One TCP connection to a server. A frame is a 4-byte big-endian length of the rest, a 4-byte
    /// big-endian server key, then the message bytes. A receive thread cuts the stream into frames
    /// and hands each as a pooled CDataPackage to the monitor's queue; an empty key-0 frame is a
    /// heartbeat and is not handed on.
    /// </summary>
    public class CSocket
    {
        public const int CONNECT_TIMEOUT_MS = 5000;

        private readonly string m_ip;
        private readonly int m_port;
        private readonly CNetMonitor m_monitor;
        /// <summary>
        /// Serializes Send so frames written from different threads never interleave their bytes on
        /// the stream.
        /// </summary>
        private readonly object m_sendLock = new object();
        private Socket m_socket;
        /// <summary>
        /// 1 from a successful Connect until the first Shut, 0 otherwise; Shut swaps it atomically
        /// so only one caller tears the socket down.
        /// </summary>
        private int m_open;

        public CSocket(string ip, int port, CNetMonitor monitor)
        {
            m_ip = ip;
            m_port = port;
            m_monitor = monitor;
        }

        public string ip
        {
            get { return m_ip; }
        }

        public int port
        {
            get { return m_port; }
        }

        public bool isConnected
        {
            get { return Volatile.Read(ref m_open) == 1; }
        }

        /// <summary>
        /// Connects (waiting at most CONNECT_TIMEOUT_MS) and starts the receive thread; a failure
        /// is logged and gives false.
        /// </summary>
        public bool Connect()
        {
            try
            {
                IPAddress addr;
                if (!IPAddress.TryParse(m_ip, out addr))
                {
                    // A host name is resolved and its first address is used.
                    addr = Dns.GetHostAddresses(m_ip)[0];
                }
                m_socket = new Socket(addr.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                m_socket.NoDelay = true;
                // Wait returns false when the connect has not finished after the timeout; a failed
                // connect throws an AggregateException from Wait, which is why the log uses
                // GetBaseException.
                if (!m_socket.ConnectAsync(new IPEndPoint(addr, m_port)).Wait(CONNECT_TIMEOUT_MS))
                {
                    throw new TimeoutException("timed out");
                }
            }
            catch (Exception e)
            {
                Debug.LogError("CSocket connect to " + Addr() + " failed: " + e.GetBaseException().Message);
                if (m_socket != null)
                {
                    // Releases the half-made socket so a failed attempt holds no handle.
                    m_socket.Close();
                }
                return false;
            }

            // Set before the thread starts so isConnected is true and the receive thread's Shut
            // can act.
            m_open = 1;
            Thread t = new Thread(ReceiveLoop);
            t.IsBackground = true;
            t.Name = "CSocket " + Addr();
            t.Start();
            Debug.Log("CSocket connected to " + Addr());
            return true;
        }

        /// <summary>
        /// Sends one frame carrying key and the buffer's bytes (a null buffer sends none).
        /// </summary>
        public bool Send(int key, CByteBuffer buffer)
        {
            int len = buffer == null ? 0 : buffer.Length;
            // Layout example: a 10-byte buffer gives an 18-byte frame whose first int is 14 (key
            // plus message), then the key, then the 10 bytes.
            byte[] frame = new byte[8 + len];
            BinaryPrimitives.WriteInt32BigEndian(frame.AsSpan(0), 4 + len);
            BinaryPrimitives.WriteInt32BigEndian(frame.AsSpan(4), key);
            if (len > 0)
            {
                buffer.CopyTo(frame, 8);
            }

            if (!isConnected)
            {
                Debug.LogError("CSocket send to " + Addr() + " dropped: not connected");
                return false;
            }
            try
            {
                lock (m_sendLock)
                {
                    int sent = 0;
                    while (sent < frame.Length)
                    {
                        // Socket.Send may accept fewer bytes than asked, so the loop continues
                        // from the offset reached until the whole frame is out.
                        sent += m_socket.Send(frame, sent, frame.Length - sent, SocketFlags.None);
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                // A send error ends the connection and is logged as a warning.
                Shut("send failed: " + e.Message, true);
                return false;
            }
        }

        public void Close()
        {
            Shut("closed", false);
        }

        private void ReceiveLoop()
        {
            byte[] data = new byte[8192];
            int count = 0;
            try
            {
                while (true)
                {
                    // Keeps at least 4096 free bytes for each Receive; for example 8192 bytes with
                    // count 5000 leaves 3192 free, so the buffer doubles to 16384. A frame larger
                    // than the buffer makes it keep doubling until the frame fits.
                    if (data.Length - count < 4096)
                    {
                        Array.Resize(ref data, data.Length * 2);
                    }
                    int n = m_socket.Receive(data, count, data.Length - count, SocketFlags.None);
                    // A read of 0 bytes means the server closed the connection in an orderly way.
                    if (n == 0)
                    {
                        Shut("closed by the server", true);
                        return;
                    }
                    count += n;

                    // Takes every whole frame; a partial one waits for the next read.
                    int used = 0;
                    while (count - used >= 4)
                    {
                        int len = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(used));
                        // The length includes the 4-byte key, so anything below 4 cannot be a
                        // frame; the exception ends the loop through Shut.
                        if (len < 4)
                        {
                            throw new InvalidDataException("bad frame length " + len);
                        }
                        // Example: 10 bytes left and len 14 means the frame needs 18 bytes, so it
                        // waits for more data.
                        if (count - used - 4 < len)
                        {
                            break;
                        }
                        int key = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(used + 4));
                        // Only a key-0 frame with no message is a heartbeat; a key-0 frame with
                        // data is still delivered.
                        if (key != 0 || len != 4)
                        {
                            CDataPackage pack = CByteBufferPool.getInstance().popDp();
                            pack.key = key;
                            pack.buffer.Append(data, used + 8, len - 4);
                            m_monitor.PushReceived(pack);
                        }
                        used += 4 + len;
                    }
                    if (used > 0)
                    {
                        // Moves the leftover partial frame to the start so the next read appends
                        // after it.
                        Buffer.BlockCopy(data, used, data, 0, count - used);
                        count -= used;
                    }
                }
            }
            catch (Exception e)
            {
                // A local Close also lands here, because closing the socket makes the blocked
                // Receive throw; Shut then finds the flag already 0 and logs nothing more.
                Shut("receive failed: " + e.Message, true);
            }
        }

        // Closes once; later calls (a local Close racing the receive thread) do nothing.
        private void Shut(string reason, bool error)
        {
            if (Interlocked.Exchange(ref m_open, 0) == 0)
            {
                return;
            }
            try
            {
                // Shutdown throws when the socket is no longer connected; that is ignored so Close
                // still runs.
                m_socket.Shutdown(SocketShutdown.Both);
            }
            catch (SocketException)
            {
            }
            m_socket.Close();
            string msg = "CSocket " + Addr() + " " + reason;
            if (error)
            {
                Debug.LogWarning(msg);
            }
            else
            {
                Debug.Log(msg);
            }
        }

        private string Addr()
        {
            return m_ip + ":" + m_port;
        }
    }
}
