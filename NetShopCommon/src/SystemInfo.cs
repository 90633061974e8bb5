/*
 * Reads operating system, memory and processor figures through WMI queries, all run by the shared
 * Query helper, and classifies the Windows version from Environment.OSVersion. Results come back
 * through ref parameters. Except numberOfCores, which is reset to 0, they keep their incoming
 * values if a query yields no rows.
 */
using System;
using System.Management;

namespace NetShop.Common
{
    /// <summary>
    /// 操作系统
    /// </summary>
    public enum OperateSystemInfoEnum
    {
        Other = 0,
        Windows_XP = 1,
        Windows_2003 = 2,
        Windows_Vista = 3,
        Windows_2008 = 4
    }

    /// <summary>
    /// 读取本机的操作系统、内存和CPU信息(WMI)
    /// </summary>
    public class SystemInfo
    {
        /// <summary>
        /// 内存信息，单位G；availableMBytes单位M
        /// </summary>
        public void GetMemoryInfo(ref double freePhysicalMemory, ref double freeVirtualMemory, ref double availableMBytes, ref double totalMBytes)
        {
            // Each value is divided by 1024 once for M or twice for G. Example: 8388608 K of free
            // physical memory gives freePhysicalMemory 8 and availableMBytes 8192.
            foreach (ManagementObject mo in Query("select FreePhysicalMemory,FreeVirtualMemory,TotalVisibleMemorySize from Win32_OperatingSystem"))
            {
                //WMI中的单位为K
                freePhysicalMemory = Convert.ToDouble(mo["FreePhysicalMemory"]) / 1024 / 1024;
                freeVirtualMemory = Convert.ToDouble(mo["FreeVirtualMemory"]) / 1024 / 1024;
                availableMBytes = Convert.ToDouble(mo["FreePhysicalMemory"]) / 1024;
                totalMBytes = Convert.ToDouble(mo["TotalVisibleMemorySize"]) / 1024 / 1024;
            }
        }

        /// <summary>
        /// CPU信息：主频(MHz)，核数，占用率(%)
        /// </summary>
        public void GetCpuInfo(ref int MHz, ref int numberOfCores, ref int loadPercentage)
        {
            // Cores are summed over all processor rows, while MHz and load keep the last row's
            // values. Example: two rows with 4 cores each give 8.
            numberOfCores = 0;
            foreach (ManagementObject mo in Query("select CurrentClockSpeed,NumberOfCores,LoadPercentage from Win32_Processor"))
            {
                MHz = Convert.ToInt32(mo["CurrentClockSpeed"]);
                numberOfCores += Convert.ToInt32(mo["NumberOfCores"]);
                loadPercentage = Convert.ToInt32(mo["LoadPercentage"]);
            }
        }

        public string GetOpertatingSystemName()
        {
            // Returns the first row's caption, and falls back to the runtime version string when
            // WMI returns no row.
            foreach (ManagementObject mo in Query("select Caption from Win32_OperatingSystem"))
            {
                return Convert.ToString(mo["Caption"]).Trim();
            }
            return Environment.OSVersion.VersionString;
        }

        public OperateSystemInfoEnum GetOpertatingSystem()
        {
            OperatingSystem os = Environment.OSVersion;
            // Only NT-platform versions 5.1, 5.2 and 6.0 are mapped. Every other version, newer
            // ones included, is Other.
            if (os.Platform != PlatformID.Win32NT)
            {
                return OperateSystemInfoEnum.Other;
            }
            Version ver = os.Version;
            if (ver.Major == 5 && ver.Minor == 1)
            {
                return OperateSystemInfoEnum.Windows_XP;
            }
            if (ver.Major == 5 && ver.Minor == 2)
            {
                return OperateSystemInfoEnum.Windows_2003;
            }
            if (ver.Major == 6 && ver.Minor == 0)
            {
                //ProductType：1为工作站，其余为服务器
                foreach (ManagementObject mo in Query("select ProductType from Win32_OperatingSystem"))
                {
                    // Version 6.0 is shared by workstation and server editions, so ProductType
                    // decides. With no row the result is Vista.
                    if (Convert.ToInt32(mo["ProductType"]) != 1)
                    {
                        return OperateSystemInfoEnum.Windows_2008;
                    }
                }
                return OperateSystemInfoEnum.Windows_Vista;
            }
            return OperateSystemInfoEnum.Other;
        }

        private static ManagementObjectCollection Query(string wql)
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(wql))
            {
                return searcher.Get();
            }
        }
    }
}
