/*
 * Finds and ends processes by name. A name may carry the ".exe" suffix or not: "WINWORD" and
 * "WINWORD.exe" name the same process. Also opens a folder in the Windows Explorer without
 * waiting for it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace SYNETOR.Infrastructure.SupportFunction
{
    public static class ProcessHelper
    {
        private static string ToProcessName(string name)
        {
            return name.EndsWith(".exe", StringComparison.OrdinalIgnoreCase) ? Path.GetFileNameWithoutExtension(name) : name;
        }

        /// <summary>
        /// 是否有这个名称的进程在运行
        /// </summary>
        public static bool ExitsProcess(string processName)
        {
            return Process.GetProcessesByName(ToProcessName(processName)).Length > 0;
        }

        /// <summary>
        /// 结束这个名称的所有进程
        /// </summary>
        public static void KillProcess(string processName)
        {
            KillProcess(processName, false);
        }

        /// <summary>
        /// 结束列表中各名称的所有进程
        /// </summary>
        /// <param name="waitForExit">是否等到进程退出</param>
        public static void KillProcesses(IEnumerable<string> processNames, bool waitForExit)
        {
            foreach (var name in processNames)
            {
                KillProcess(name, waitForExit);
            }
        }

        private static void KillProcess(string processName, bool waitForExit)
        {
            foreach (var process in Process.GetProcessesByName(ToProcessName(processName)))
            {
                process.Kill();
                if (waitForExit)
                {
                    process.WaitForExit();
                }
            }
        }

        /// <summary>
        /// 用资源管理器打开目录，不等待
        /// </summary>
        public static void ExecuteExplorerWithNotWait(string path)
        {
            Process.Start("explorer.exe", "\"" + path + "\"");
        }
    }
}
