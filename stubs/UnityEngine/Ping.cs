// Stand-in for UnityEngine.Ping and the legacy Network.player address (engine not available
// here): a real ICMP echo on a background task; this machine's own IPv4 address.
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class Ping
    {
        private volatile bool m_isDone;
        private volatile int m_time = -1;
        private readonly string m_ip;

        public Ping(string address)
        {
            m_ip = address;
            Task.Run(() =>
            {
                try
                {
                    using (System.Net.NetworkInformation.Ping p = new System.Net.NetworkInformation.Ping())
                    {
                        PingReply r = p.Send(address);
                        m_time = r.Status == IPStatus.Success ? (int)r.RoundtripTime : -1;
                    }
                }
                catch (System.Exception)
                {
                    m_time = -1;
                }
                m_isDone = true;
            });
        }

        public bool isDone
        {
            get { return m_isDone; }
        }

        /// <summary>Round trip in ms; -1 until done, or when the host did not answer.</summary>
        public int time
        {
            get { return m_time; }
        }

        public string ip
        {
            get { return m_ip; }
        }
    }

    public struct NetworkPlayer
    {
        private readonly string m_ip;

        internal NetworkPlayer(string ip)
        {
            m_ip = ip;
        }

        public string ipAddress
        {
            get { return m_ip; }
        }
    }

    public static class Network
    {
        /// <summary>This machine: the IPv4 address of the first interface that is up and not loopback, else 127.0.0.1.</summary>
        public static NetworkPlayer player
        {
            get
            {
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (ni.OperationalStatus != OperationalStatus.Up || ni.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    {
                        continue;
                    }
                    foreach (UnicastIPAddressInformation a in ni.GetIPProperties().UnicastAddresses)
                    {
                        if (a.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a.Address))
                        {
                            return new NetworkPlayer(a.Address.ToString());
                        }
                    }
                }
                return new NetworkPlayer("127.0.0.1");
            }
        }
    }
}
