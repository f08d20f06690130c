using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using SYNETOR.Infrastructure.EncriptAndCompress;

namespace WELSAVIO.Base.Util
{
    /// <summary>
    /// 运行环境与本机信息
    /// </summary>
    public static class NativeUtils
    {
        /// <summary>
        /// 以程序所在目录为当前目录，程序按相对路径读取的文件（如 ./log4net.xml）都在此目录
        /// </summary>
        public static void InitEnvironment()
        {
            Environment.CurrentDirectory = Application.StartupPath;
        }

        /// <summary>
        /// 本程序的进程（含当前进程）：按进程名查找；Mono 下其他进程的进程名是运行时的名称，改按命令行中的程序文件查找
        /// </summary>
        public static Process[] GetProgramProcesses()
        {
            var current = Process.GetCurrentProcess();
            if (Type.GetType("Mono.Runtime") == null)
            {
                return Process.GetProcessesByName(current.ProcessName);
            }

            var program = Path.GetFileName(Assembly.GetEntryAssembly().Location);
            return Process.GetProcesses().Where(p => p.Id == current.Id || RunsProgram(p.Id, program)).ToArray();
        }

        private static bool RunsProgram(int processId, string program)
        {
            try
            {
                // /proc/<pid>/cmdline: mono [运行时选项] 程序文件 [参数]
                var args = File.ReadAllText("/proc/" + processId + "/cmdline").Split('\0');
                return Path.GetFileName(args[0]).StartsWith("mono")
                       && Path.GetFileName(args.Skip(1).FirstOrDefault(arg => !arg.StartsWith("-")) ?? "") == program;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 本机指纹：计算机名与各网卡物理地址的 SHA1
        /// </summary>
        public static string GetClientFingerprint()
        {
            var macs = NetworkInterface.GetAllNetworkInterfaces()
                .Select(nic => nic.GetPhysicalAddress().ToString())
                .Where(mac => mac.Length > 0)
                .OrderBy(mac => mac, StringComparer.Ordinal);
            return EncryptHelper.EncryptSHA1(Environment.MachineName + "|" + string.Join(",", macs));
        }
    }
}
