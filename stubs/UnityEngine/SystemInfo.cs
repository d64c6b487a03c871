// Stand-in for UnityEngine.SystemInfo and DeviceType (engine not available here): reports this
// machine (machine id, host name, OS description, /proc/meminfo).
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public enum DeviceType
    {
        Unknown = 0,
        Handheld = 1,
        Console = 2,
        Desktop = 3
    }

    public static class SystemInfo
    {
        /// <summary>SHA-1 (hex) of /etc/machine-id, or of the host name where there is none: stable for this machine.</summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                string id = ReadFirstLine("/etc/machine-id") ?? Environment.MachineName;
                byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(id));
                return Convert.ToHexString(hash).ToLowerInvariant();
            }
        }

        /// <summary>The product name firmware reports (DMI), or "n/a" as Unity gives when unknown.</summary>
        public static string deviceModel
        {
            get { return ReadFirstLine("/sys/class/dmi/id/product_name") ?? "n/a"; }
        }

        public static string deviceName
        {
            get { return Environment.MachineName; }
        }

        /// <summary>Handheld when Application.platform is a phone player, else Desktop.</summary>
        public static DeviceType deviceType
        {
            get
            {
                RuntimePlatform p = Application.platform;
                return p == RuntimePlatform.Android || p == RuntimePlatform.IPhonePlayer ? DeviceType.Handheld : DeviceType.Desktop;
            }
        }

        public static string operatingSystem
        {
            get { return RuntimeInformation.OSDescription + (Environment.Is64BitOperatingSystem ? " 64bit" : " 32bit"); }
        }

        /// <summary>Physical memory in MB: MemTotal of /proc/meminfo, else what the runtime sees.</summary>
        public static int systemMemorySize
        {
            get
            {
                try
                {
                    foreach (string line in File.ReadLines("/proc/meminfo"))
                    {
                        if (line.StartsWith("MemTotal:"))
                        {
                            return (int)(long.Parse(line.Substring(9).Replace("kB", string.Empty).Trim()) / 1024);
                        }
                    }
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
                return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024));
            }
        }

        private static string ReadFirstLine(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    string s = File.ReadAllText(path).Trim();
                    return s.Length > 0 ? s : null;
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            return null;
        }
    }
}
