/*
 * Finds where installed software lives by reading a string value under a registry key. It returns
 * true and sets exePath only when the key exists and the value is a non-empty string; in every
 * other case exePath stays null and it returns false. The first overload looks under App Paths in
 * HKEY_LOCAL_MACHINE for the given program name and appends that name only on request. The second
 * takes any root, subkey and value name and always appends the exe name.
 */
using Microsoft.Win32;
using System.IO;

namespace SYNETOR.Infrastructure.OS
{
    /// <summary>
    /// 软件安装路径帮助类
    /// </summary>
    public class WinSoftware
    {
        /// <summary>
        /// 获取软件路径
        /// </summary>
        public static bool TryGetSoftwarePath(string softName, out string exePath, bool isCombine = false)
        {
            //测试软件有没有安装
            const string Ly = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\" + @"{0}";
            // An empty value name reads the key's default value.
            const string Name = @"";//按照默认字符串值
            // For example, softName app.exe gives SOFTWARE\Microsoft\Windows\CurrentVersion\App
            // Paths\app.exe.
            var subKey = string.Format(Ly, softName);
            var regKey = Registry.LocalMachine;
            exePath = null;
            string path = string.Empty;

            //查询注册表，可能存在32位软件在64位系统或者相反
            var key = regKey.OpenSubKey(subKey);
            if (key == null)
            {
                return false;
            }
            // The "as string" cast turns a non-string value into null, so such a value is treated
            // as not found.
            path = key.GetValue(Name) as string;
            key.Close();
            if (!string.IsNullOrEmpty(path))
            {
                if (isCombine)
                {
                    // For example, C:\Tools combined with app.exe gives C:\Tools\app.exe.
                    path = Path.Combine(path, softName);
                }
                exePath = path;
                return true;
            }

            return false;
        }
        /// <summary>
        /// 获取软件路径
        /// </summary>
        public static bool TryGetSoftwarePath(RegistryKey root, string regPath, string exeName, out string exePath, string keyName = "")
        {
            //测试软件有没有安装
            var subKey = regPath;
            exePath = null;
            string path = string.Empty;

            //查询注册表，可能存在32位软件在64位系统或者相反
            var key = root.OpenSubKey(subKey);
            if (key == null)
            {
                return false;
            }
            // keyName defaults to empty, which reads the key's default value.
            path = key.GetValue(keyName) as string;
            key.Close();
            if (!string.IsNullOrEmpty(path))
            {
                // The exe name is always appended, so the stored value must be a folder.
                path = Path.Combine(path, exeName);
                exePath = path;
                return true;
            }
            return false;
        }
    }
}
