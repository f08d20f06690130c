/*
 * Gives the same full-path string access as WinRegistry but opens each hive through
 * RegistryKey.OpenBaseKey with an explicit view: the 64-bit view on a 64-bit OS, the 32-bit view
 * otherwise. ParseKeyPath splits the path, GetRootKey maps the root name to a RegistryHive, and
 * OpenRegistryKey or CreateRegistryKey returns the key that the getter and setter work on. The
 * getter leaves a missing key alone and returns null, while the setter creates the missing key
 * before writing.
 */
using Microsoft.Win32;
using System;

namespace SYNETOR.Infrastructure.OS
{
    /// <summary>
    /// 注册表帮助类
    /// 一般情况下AnyCPU的程序也不建议让程序keyPath硬编码为WOW6432Node的方式来访问注册表项，代表你没有自己管理自己
    /// 当你程序安装或者注册注册表项时，就不存在字符串不知道是注册表32位还是64位表项，当程序移植硬编码也是方便点
    /// </summary>
    public class WinRegistryHive
    {

        /// <summary>
        /// 使用默认方式解析注册表表项路径，路径格式为:HKEY_LOCAL_MACHINE\SOFTWARE\Test    
        /// </summary>
        /// <param name="keyPath">注册表项路径</param>
        /// <param name="rootKey">如：HKEY_LOCAL_MACHINE</param>
        /// <param name="subKey">如：SOFTWARE\Test</param>
        private static void ParseKeyPath(string keyPath, out string rootKey, out string subKey)
        {
            // The split is at the first backslash, so HKEY_CURRENT_USER\Software\App gives
            // HKEY_CURRENT_USER and Software\App. A path with no backslash throws
            // ArgumentOutOfRangeException from Substring.
            rootKey = keyPath.Substring(0, keyPath.IndexOf(@"\")); //获得根注册表项名称
            subKey = keyPath.Substring(keyPath.IndexOf(@"\") + 1, keyPath.Length - keyPath.IndexOf(@"\") - 1); //获得根注册表项中的子表项路径名称
        }

        /// <summary>
        /// 获得根注册表项
        /// </summary>
        /// <param name="rootKey">根注册表项名称</param>
        private static RegistryHive GetRootKey(string rootKey)
        {
            // The root name is matched case-insensitively against WinRegistry's root-name
            // constants, so both classes accept the same five names. Any other name throws.
            string rootKeyTemp = rootKey.ToUpper();
            if (rootKeyTemp.Equals(WinRegistry.HKEY_CLASSES_ROOT))
                return RegistryHive.ClassesRoot;
            if (rootKeyTemp.Equals(WinRegistry.HKEY_CURRENT_USER))
                return RegistryHive.CurrentUser;
            if (rootKeyTemp.Equals(WinRegistry.HKEY_LOCAL_MACHINE))
                return RegistryHive.LocalMachine;
            if (rootKeyTemp.Equals(WinRegistry.HKEY_USERS))
                return RegistryHive.Users;
            if (rootKeyTemp.Equals(WinRegistry.HKEY_CURRENT_CONFIG))
                return RegistryHive.CurrentConfig;
            throw new ArgumentOutOfRangeException("rootKey");
        }
        /// <summary>
        /// 打开指定hive上的注册表项
        /// </summary>
        static RegistryKey OpenRegistryKey(RegistryHive registryHive, string keyPath = null)
        {
            // The view follows the bitness of the operating system, not of the process. A 32-bit
            // process on 64-bit Windows therefore reads the 64-bit view and is not redirected to
            // WOW6432Node.
            RegistryKey root = RegistryKey.OpenBaseKey(registryHive, Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32);
            // A null or empty keyPath returns the hive root itself, for example when the full path
            // was HKEY_CURRENT_USER\ with nothing after the backslash.
            if (string.IsNullOrEmpty(keyPath))
                return root;
            // The subkey is opened read-only, and the result is null when the key does not exist.
            return root.OpenSubKey(keyPath);
        }
        /// <summary>
        /// 创建指定hive上的注册表项
        /// </summary>
        static RegistryKey CreateRegistryKey(RegistryHive registryHive, string keyPath = null)
        {
            RegistryKey root = RegistryKey.OpenBaseKey(registryHive, Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32);
            if (string.IsNullOrEmpty(keyPath))
                return root;
            // CreateSubKey opens the key if it exists, otherwise creates it along with any missing
            // parents, and returns it writable.
            return root.CreateSubKey(keyPath);
        }

        /// <summary>
        /// 获得指定keyPath路径下name的字符串型注册表键值
        /// </summary>
        /// <param name="keyPath">注册表项路径，路径格式为:HKEY_LOCAL_MACHINE\SOFTWARE\Test </param>
        /// <param name="keyName">注册表名称</param>
        /// <returns>返回注册表键值</returns>
        public static string GetStringValue(string keyPath, string keyName)
        {
            //计算路径
            string rootKey, subKey;
            ParseKeyPath(keyPath, out rootKey, out subKey);

            string registryValue;
            using (RegistryKey registryKey = OpenRegistryKey(GetRootKey(rootKey), subKey))
            {
                // A missing key yields null, but a missing value yields an empty string, because
                // Convert.ToString(null) returns String.Empty.
                registryValue = registryKey != null ? Convert.ToString(registryKey.GetValue(keyName)) : null;
            }
            return registryValue;
        }
        /// <summary>
        /// 设置指定keyPath路径下name的注册表字符串键值，如果keyPath不存在则创建
        /// </summary>
        /// <param name="keyPath">注册表项路径，路径格式为:HKEY_LOCAL_MACHINE\SOFTWARE\Test </param>
        /// <param name="name">注册表名称</param>
        /// <param name="value">要更新的注册表键值</param>
        public static void SetStringValue(string keyPath, string name, string value)
        {
            //计算路径
            string rootKey, subKey;
            ParseKeyPath(keyPath, out rootKey, out subKey);

            RegistryHive registryHive = GetRootKey(rootKey);
            // CreateRegistryKey opens an existing key writable, or creates it.
            RegistryKey registryKey = CreateRegistryKey(registryHive, subKey);
            try
            {
                registryKey.SetValue(name, value, RegistryValueKind.String);
            }
            finally
            {
                // The finally block closes whichever key ended up in registryKey, whether it was
                // opened or newly created.
                if (registryKey != null)
                {
                    registryKey.Close();
                }
            }
        }
    }
}
