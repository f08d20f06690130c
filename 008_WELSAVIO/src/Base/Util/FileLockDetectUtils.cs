using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace WELSAVIO.Base.Util
{
    /// <summary>
    /// 通过 Windows 重启管理器（rstrtmgr）查找占用文件的进程
    /// </summary>
    public static class FileLockDetectUtils
    {
        private const int CCH_RM_MAX_APP_NAME = 255;
        private const int CCH_RM_MAX_SVC_NAME = 63;
        private const int ERROR_MORE_DATA = 234;

        [StructLayout(LayoutKind.Sequential)]
        private struct RM_UNIQUE_PROCESS
        {
            public int dwProcessId;
            public System.Runtime.InteropServices.ComTypes.FILETIME ProcessStartTime;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct RM_PROCESS_INFO
        {
            public RM_UNIQUE_PROCESS Process;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CCH_RM_MAX_APP_NAME + 1)]
            public string strAppName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CCH_RM_MAX_SVC_NAME + 1)]
            public string strServiceShortName;

            public int ApplicationType;
            public uint AppStatus;
            public uint TSSessionId;

            [MarshalAs(UnmanagedType.Bool)]
            public bool bRestartable;
        }

        [DllImport("rstrtmgr.dll", CharSet = CharSet.Unicode)]
        private static extern int RmStartSession(out uint pSessionHandle, int dwSessionFlags, string strSessionKey);

        [DllImport("rstrtmgr.dll")]
        private static extern int RmEndSession(uint pSessionHandle);

        [DllImport("rstrtmgr.dll", CharSet = CharSet.Unicode)]
        private static extern int RmRegisterResources(uint pSessionHandle, uint nFiles, string[] rgsFilenames,
            uint nApplications, [In] RM_UNIQUE_PROCESS[] rgApplications, uint nServices, string[] rgsServiceNames);

        [DllImport("rstrtmgr.dll")]
        private static extern int RmGetList(uint dwSessionHandle, out uint pnProcInfoNeeded, ref uint pnProcInfo,
            [In, Out] RM_PROCESS_INFO[] rgAffectedApps, ref uint lpdwRebootReasons);

        /// <summary>
        /// 返回占用目录（含子目录）中文件的进程的可执行文件路径
        /// </summary>
        public static List<string> GetExecutableByLockingFile(string directory)
        {
            var result = new List<string>();
            var files = Directory.GetFiles(directory, "*", SearchOption.AllDirectories);
            if (files.Length == 0)
            {
                return result;
            }

            var code = RmStartSession(out var handle, 0, Guid.NewGuid().ToString());
            if (code != 0)
            {
                throw new Exception("Could not begin restart session, error " + code);
            }

            try
            {
                code = RmRegisterResources(handle, (uint) files.Length, files, 0, null, 0, null);
                if (code != 0)
                {
                    throw new Exception("Could not register resources, error " + code);
                }

                uint needed;
                uint count = 0;
                uint rebootReasons = 0;
                code = RmGetList(handle, out needed, ref count, null, ref rebootReasons);
                if (code == ERROR_MORE_DATA)
                {
                    var infos = new RM_PROCESS_INFO[needed];
                    count = needed;
                    code = RmGetList(handle, out needed, ref count, infos, ref rebootReasons);
                    if (code != 0)
                    {
                        throw new Exception("Could not list processes locking resources, error " + code);
                    }

                    for (var i = 0; i < count; i++)
                    {
                        try
                        {
                            var fileName = Process.GetProcessById(infos[i].Process.dwProcessId).MainModule?.FileName;
                            if (fileName != null && !result.Contains(fileName))
                            {
                                result.Add(fileName);
                            }
                        }
                        catch (Exception)
                        {
                            // 进程已退出或无权访问
                        }
                    }
                }
                else if (code != 0)
                {
                    throw new Exception("Could not list processes locking resources, error " + code);
                }
            }
            finally
            {
                RmEndSession(handle);
            }

            return result;
        }
    }
}
