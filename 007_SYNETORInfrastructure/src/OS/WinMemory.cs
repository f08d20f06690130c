using System.Management;

namespace SYNETOR.Infrastructure.OS
{
    /// <summary>
    /// ﻿内存助手类。
    /// </summary>
    public class WinMemory
    {
        /// <summary>
        /// ﻿获取操作系统实际可用内存大小
        /// </summary>
        /// <returns></returns>
        public static ulong GetPhysicalMemorySizeWithOS()
        {
            ulong capability = 0;
            using (var searcher =new ManagementClass("Win32_OperatingSystem").GetInstances().GetEnumerator()) {
                if(searcher.MoveNext())
                {
                    ManagementObject queryObj = (ManagementObject)searcher.Current;
                    if (queryObj["TotalVisibleMemorySize"] != null)
                    {
                        capability = (ulong)queryObj["TotalVisibleMemorySize"];
                    }
                    if (queryObj["TotalVirtualMemorySize"] != null)
                    {
                        ulong virtualMemory = (ulong)queryObj["TotalVirtualMemorySize"];
                    }
                    if (queryObj["FreePhysicalMemory"] != null)
                    {
                        ulong freeMemory = (ulong)queryObj["FreePhysicalMemory"];
                    }
                }
            }
            return capability;
        }

        /// <summary>
        /// 获取内存物理容量。
        /// </summary>
        /// <returns></returns>
        public static ulong GetPhysicalMemorySize()
        {
            ulong capability = 0;
            foreach (ManagementObject queryObj in new ManagementClass("Win32_PhysicalMemory").GetInstances())
            {
                if (queryObj["Capacity"] != null)
                {
                    capability += (ulong)queryObj["Capacity"];
                }
            }
            return capability;
        }

    }
}
