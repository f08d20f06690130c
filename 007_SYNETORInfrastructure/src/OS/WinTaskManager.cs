/*
 * Blocks or restores Ctrl+Alt+Del options for the current user by writing DWORD policy values
 * under HKEY_CURRENT_USER, reads them back, and launches the task manager. The name of each
 * CADType member is used directly as the registry value name, so renaming a member changes which
 * value is written. StartShielding writes 1 and StopShielding writes 0 for each given type, and
 * the All variants pass every enum member. Write errors are swallowed, so IsShielding is the only
 * way to check the result.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace SYNETOR.Infrastructure.OS
{
    /// <summary>
    /// 任务管理器及Ctrl + Alt + Del选项帮助类.
    /// </summary>
    public class WinTaskManager
    {
        private const string KEY_PATH_System = @"Software\Microsoft\Windows\CurrentVersion\Policies\System";
        private const string KEY_PATH_Explorer = @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer";

        /// <summary>
        /// NoLogoff is stored under the Explorer policies key, and every other type under the
        /// System policies key.
        /// </summary>
        private static string GetPath(CADType type) => type == CADType.NoLogoff ? KEY_PATH_Explorer : KEY_PATH_System;

        /// <summary>
        /// Ctrl + Alt + Del类型.
        /// </summary>
        public enum CADType
        {
            /// <summary>
            /// 禁用任务管理器
            /// </summary>
            DisableTaskMgr,
            /// <summary>
            /// 禁用锁定工作站
            /// </summary>
            DisableLockWorkstation,
            /// <summary>
            /// 禁用更改密码
            /// </summary>
            DisableChangePassword,
            /// <summary>
            /// 禁用切换用户选项
            /// </summary>
            DisableSwitchUserOption,
            /// <summary>
            /// 禁用“注销”命令
            /// </summary>
            NoLogoff
        }

        /// <summary>
        /// 开启
        /// </summary>
        public static void StartShieldingAll()
        {
            // Enum.GetValues returns all five members, and OfType converts them to a typed array
            // for the params call.
            StartShielding(Enum.GetValues(typeof(CADType)).OfType<CADType>().ToArray());
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public static void StopShieldingAll()
        {
            StopShielding(Enum.GetValues(typeof(CADType)).OfType<CADType>().ToArray());
        }


        /// <summary>
        /// 开启
        /// </summary>
        /// <param name="typeArray"></param>
        public static void StartShielding(params CADType[] typeArray)
        {
            // Each type is written separately, so one failed write does not stop the rest. An
            // empty array writes nothing.
            foreach (CADType keyWriteType in typeArray)
            {
                WirteValue(keyWriteType, 1);
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="typeArray"></param>
        public static void StopShielding(params CADType[] typeArray)
        {
            foreach (CADType keyWriteType in typeArray)
            {
                WirteValue(keyWriteType, 0);
            }
        }

        private static void WirteValue(CADType key, int value)
        {
            // Registry.CurrentUser is the hive of the user running the process, so these values
            // affect only that user.
            using (var root = Registry.CurrentUser)
            {
                RegistryKey registryKey = null;
                try
                {
                    var tempKeyPath = GetPath(key);
                    // The key is opened writable, or created along with its parents when it is
                    // missing.
                    registryKey = root.OpenSubKey(tempKeyPath, true) ?? root.CreateSubKey(tempKeyPath);
                    // For example, DisableTaskMgr is written as the DWORD 1 or 0.
                    registryKey.SetValue(key.ToString(), value, RegistryValueKind.DWord);
                }
                catch (Exception)
                {
                }
                finally
                {
                    // The key is closed even when opening or writing threw. The null check covers
                    // a failed open.
                    registryKey?.Close();
                }
            }
        }

        /// <summary>
        /// 是否已经屏蔽
        /// </summary>
        /// <param name="type"></param>
        public static bool IsShielding(CADType type)
        {
            bool result;
            using (var root = Registry.CurrentUser)
            {
                RegistryKey registryKey = null;
                try
                {
                    var tempKeyPath = GetPath(type);
                    registryKey = root.OpenSubKey(tempKeyPath);
                    // The result is true only when the stored value is exactly 1. A missing value
                    // converts from null to 0, and any other number such as 2 also gives false.
                    if (registryKey == null)
                        result = false;
                    else
                        result = Convert.ToInt32(registryKey.GetValue(type.ToString())) == 1;
                }
                catch (Exception)
                {
                    // Any failure, such as a value that cannot be converted to an integer, is
                    // reported as not shielded.
                    result = false;
                }
                finally
                {
                    registryKey?.Close();
                }
            }

            return result;
        }

        public static void Show()
        {
            // The task manager starts from a fixed path, and the method returns without waiting
            // for it.
            ExecuteWithNotWait(@"C:\WINDOWS\system32\taskmgr.exe");
        }

        /// <summary>
        /// 执行外部程序
        /// </summary>
        /// <param name="exePath">程序完整路径（不可缺失扩展名）</param>
        /// <param name="paramString">启动参数</param>
        private static void ExecuteWithNotWait(string exePath, string paramString = "", string[] inputInfo = null)
        {
            // The process starts without the shell, with no window, and with all three standard
            // streams redirected. Output and error are decoded with the system's default encoding.
            var proc = new Process
            {
                StartInfo =
                {
                    UseShellExecute = false,
                    // 不重定向Input流会导致程序检查该流时始终返回——16进制：0xC0000005的错误（即无法定位到内存）
                    RedirectStandardInput = true,
                    // 不重定向Error流会导致程序检查该流时出现：0x80131501的错误（即无法找到标准流）
                    RedirectStandardError = true,
                    // 相反的，重定向Output这一行为可以通过展示启动设定的程序运行的结果来判断是否有错误出现
                    RedirectStandardOutput = true,
                    StandardOutputEncoding = Encoding.Default,
                    StandardErrorEncoding = Encoding.Default,
                    CreateNoWindow = true,
                    Verb = "runas",
                    FileName = exePath,
                    Arguments = paramString,
                }
            };
            // Start returns as soon as the process has launched. Nothing waits for it to exit or
            // reads its output.
            proc.Start();//非阻塞

            // Each entry is written to standard input as its own line, in array order. A null or
            // empty array writes nothing.
            if (inputInfo != null && inputInfo.Length > 0)
            {
                foreach (string param in inputInfo)
                {
                    proc.StandardInput.WriteLine(param);
                }
            }
            proc.Dispose();
        }
    }
}
