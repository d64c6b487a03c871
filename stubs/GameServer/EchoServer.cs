// Stand-in for the game server (not rebuilt here): a TCP server on 127.0.0.1 that sends every frame
// back unchanged (frame = 4-byte big-endian length of the rest, 4-byte key, message bytes).
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServer
{
    public class EchoServer
    {
        private readonly List<TcpClient> m_clients = new List<TcpClient>();
        private TcpListener m_listener;
        private int m_port;

        // Port 0 takes a free port; Port tells which after Start.
        public EchoServer(int port = 0)
        {
            m_port = port;
        }

        public int Port
        {
            get { return m_port; }
        }

        public void Start()
        {
            m_listener = new TcpListener(IPAddress.Loopback, m_port);
            m_listener.Start();
            m_port = ((IPEndPoint)m_listener.LocalEndpoint).Port;
            Thread t = new Thread(AcceptLoop);
            t.IsBackground = true;
            t.Start();
        }

        public void Stop()
        {
            if (m_listener != null)
            {
                m_listener.Stop();
            }
            lock (m_clients)
            {
                foreach (TcpClient c in m_clients)
                {
                    c.Close();
                }
                m_clients.Clear();
            }
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = m_listener.AcceptTcpClient();
                    lock (m_clients)
                    {
                        m_clients.Add(client);
                    }
                    Thread t = new Thread(() => Echo(client));
                    t.IsBackground = true;
                    t.Start();
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        private void Echo(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                byte[] head = new byte[4];
                while (ReadFull(stream, head, 0, 4))
                {
                    int len = BinaryPrimitives.ReadInt32BigEndian(head);
                    byte[] frame = new byte[4 + len];
                    Buffer.BlockCopy(head, 0, frame, 0, 4);
                    if (!ReadFull(stream, frame, 4, len))
                    {
                        break;
                    }
                    stream.Write(frame, 0, frame.Length);
                }
            }
            catch (Exception)
            {
                // The client went away or the server was stopped.
            }
            client.Close();
            lock (m_clients)
            {
                m_clients.Remove(client);
            }
        }

        private static bool ReadFull(NetworkStream stream, byte[] buf, int offset, int count)
        {
            while (count > 0)
            {
                int n = stream.Read(buf, offset, count);
                if (n == 0)
                {
                    return false;
                }
                offset += n;
                count -= n;
            }
            return true;
        }
    }
}
