/*
 * Reads, writes and deletes registry values and keys from one full path such as
 * HKEY_LOCAL_MACHINE\SOFTWARE\Test. Each path-based public method first splits the path with
 * ParseKeyPath and maps the root name to a predefined RegistryKey with GetRootKey. It then opens
 * the subkey, acts on it, and closes it in a finally block, so it never hands an open key back to
 * the caller. The typed string and DWORD getters and setters are thin wrappers over
 * GetRegistryKeyValue and SetRegistryKeyValue. OpenSubKey is the exception: it takes a key that is
 * already open plus a relative path, and the caller owns what it returns.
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
    public class WinRegistry
    {
        /// <summary>
        /// 根注册表项 HKEY_CLASSES_ROOT
        /// </summary>
        public const string HKEY_CLASSES_ROOT = "HKEY_CLASSES_ROOT";
        /// <summary>
        /// 根注册表项 HKEY_CURRENT_USER
        /// </summary>
        public const string HKEY_CURRENT_USER = "HKEY_CURRENT_USER";
        /// <summary>
        /// 根注册表项 HKEY_LOCAL_MACHINE
        /// </summary>
        public const string HKEY_LOCAL_MACHINE = "HKEY_LOCAL_MACHINE";
        /// <summary>
        /// 根注册表项 HKEY_USERS
        /// </summary>
        public const string HKEY_USERS = "HKEY_USERS";
        /// <summary>
        /// 根注册表项 HKEY_CURRENT_CONFIG
        /// </summary>
        public const string HKEY_CURRENT_CONFIG = "HKEY_CURRENT_CONFIG";

        /// <summary>
        /// 使用默认方式解析注册表表项路径，路径格式为:HKEY_LOCAL_MACHINE\SOFTWARE\Test    
        /// </summary>
        /// <param name="keyPath">注册表项路径</param>
        /// <param name="rootKey">如：HKEY_LOCAL_MACHINE</param>
        /// <param name="subKey">如：SOFTWARE\Test</param>
        private static void ParseKeyPath(string keyPath, out string rootKey, out string subKey)
        {
            // The split happens at the first backslash only, so HKEY_LOCAL_MACHINE\SOFTWARE\Test
            // gives rootKey HKEY_LOCAL_MACHINE and leaves any later backslashes in subKey. A path
            // with no backslash makes IndexOf return -1, and Substring then throws
            // ArgumentOutOfRangeException.
            rootKey = keyPath.Substring(0, keyPath.IndexOf(@"\")); //获得根注册表项名称
            // The count is the number of characters after the separator. For the example, the
            // index is 18 and the length is 32, so 32 - 18 - 1 = 13 characters, which is exactly
            // SOFTWARE\Test. A trailing backslash gives an empty subKey.
            subKey = keyPath.Substring(keyPath.IndexOf(@"\") + 1, keyPath.Length - keyPath.IndexOf(@"\") - 1); //获得根注册表项中的子表项路径名称
        }

        /// <summary>
        /// 获得根注册表项
        /// </summary>
        /// <param name="rootKey">根注册表项名称</param>
        private static RegistryKey GetRootKey(string rootKey)
        {
            // Upper-casing makes the match case-insensitive, so hkey_current_user is accepted. Any
            // name other than the five constants falls through to the exception.
            string rootKeyTemp = rootKey.ToUpper();
            if (rootKeyTemp.Equals(HKEY_CLASSES_ROOT))
                return Registry.ClassesRoot;
            if (rootKeyTemp.Equals(HKEY_CURRENT_USER))
                return Registry.CurrentUser;
            if (rootKeyTemp.Equals(HKEY_LOCAL_MACHINE))
                return Registry.LocalMachine;
            if (rootKeyTemp.Equals(HKEY_USERS))
                return Registry.Users;
            if (rootKeyTemp.Equals(HKEY_CURRENT_CONFIG))
                return Registry.CurrentConfig;
            throw new ArgumentOutOfRangeException("rootKey");
        }
        /// <summary>
        /// 访问root注册表项中得子表项
        /// </summary>
        /// <param name="root">root注册表项</param>
        /// <param name="path">子表项路径</param>
        /// <param name="option_createNew">子表项路径不存在时，是否创建新路径  true创建新路径，false不创建新路径</param>
        public static RegistryKey OpenSubKey(RegistryKey root, string path, bool option_createNew = false)
        {
            RegistryKey subKey = null;
            try
            {
                // The key is opened read-only. Any exception from opening, such as a permission
                // error, is treated like a missing key. With option_createNew set, the method then
                // falls through to CreateSubKey, whose own exceptions are not caught.
                subKey = root.OpenSubKey(path);
            }
            catch (Exception)
            {
                subKey = null;
            }
            // The result is null when the key is absent and option_createNew is false. Otherwise
            // the returned key belongs to the caller, who must close it.
            if (subKey == null && option_createNew)
                subKey = root.CreateSubKey(path);
            return subKey;
        }


        /// <summary>
        /// 获得指定keyPath路径下name的注册表键值
        /// </summary>
        /// <param name="keyPath">注册表项路径，路径格式为:HKEY_LOCAL_MACHINE\SOFTWARE\Test </param>
        /// <param name="name">注册表名称</param>
        /// <returns>返回注册表键值</returns>
        public static object GetRegistryKeyValue(string keyPath, string name)
        {
            //计算路径
            string rootKey, subKey;
            ParseKeyPath(keyPath, out rootKey, out subKey);
            //获得注册表键值
            using (RegistryKey rootRegistryKey = GetRootKey(rootKey))
            {
                RegistryKey registryKey = null;
                try
                {
                    // The key is opened read-only, so reading a value needs only read rights on
                    // the key.
                    registryKey = rootRegistryKey.OpenSubKey(subKey); //打开子表项
                    if (registryKey == null) return null;
                    // GetValue returns null for a value name that does not exist, so a null result
                    // means either a missing key or a missing value.
                    return registryKey.GetValue(name); //返回子表项下得指定名称的键值
                }
                finally
                {
                    // The finally block runs on every exit, including the early null return and
                    // the return of the value, so the subkey is always closed.
                    if (registryKey != null) registryKey.Close();
                }
            }

        }
        /// <summary>
        /// 设置指定keyPath路径下name的注册表键值
        /// </summary>
        /// <param name="keyPath">注册表组完整路径 </param>
        /// <param name="name">注册表名称 </param>
        /// <param name="value">注册表值</param>
        /// <param name="valueKind">注册值类型（string,dword)</param>
        /// <param name="option_createNew">如果注册表表项不存在是否创建新的注册表项,true创建，false不在创建</param>
        public static void SetRegistryKeyValue(string keyPath, string name, object value, RegistryValueKind valueKind, bool option_createNew = false)
        {
            //计算路径
            string rootKey, subKey;
            ParseKeyPath(keyPath, out rootKey, out subKey);
            using (RegistryKey rootRegistryKey = GetRootKey(rootKey))
            {
                RegistryKey registryKey = null;
                try
                {
                    registryKey = rootRegistryKey.OpenSubKey(subKey, true);//打开subKey子表项，并其为其设置写权限
                    // When the key is absent and option_createNew is false, the method returns
                    // without writing and without reporting anything. CreateSubKey builds any
                    // missing intermediate keys and returns the key writable.
                    if (registryKey == null && option_createNew)
                        registryKey = rootRegistryKey.CreateSubKey(subKey);
                    if (registryKey == null)
                        return;
                    // SetValue stores the value as valueKind. A value that cannot be represented
                    // as that kind makes SetValue throw, and the finally block still closes the
                    // key.
                    registryKey.SetValue(name, value, valueKind); //设置指定名称的注册表值
                }
                finally
                {
                    if (registryKey != null) registryKey.Close();
                }
            }
        }
        /// <summary>
        /// 删除注册表项
        /// </summary>
        /// <param name="keyPath">注册表项路径 </param>
        public static void DeleteRegistryKey(string keyPath, bool deleteSubKeyTree = false)
        {
            //计算路径
            string rootKey, subKey;
            ParseKeyPath(keyPath, out rootKey, out subKey);
            using (RegistryKey rootRegistryKey = GetRootKey(rootKey))
            {
                RegistryKey registryKey = null;
                try
                {
                    // With deleteSubKeyTree set, the whole tree is removed first, so the following
                    // DeleteSubKey finds nothing and, with throwOnMissing false, does nothing.
                    // Without it, DeleteSubKey removes only a key that has no subkeys and throws
                    // InvalidOperationException otherwise.
                    if (deleteSubKeyTree)
                        rootRegistryKey.DeleteSubKeyTree(subKey, false);
                    rootRegistryKey.DeleteSubKey(subKey, false); //删除指定名称的注册表子项
                }
                finally
                {
                    if (registryKey != null) registryKey.Close();
                }
            }
        }
        /// <summary>
        /// 删除注册表值
        /// </summary>
        /// <param name="keyPath">注册表组完整路径 </param>
        /// <param name="valueName">注册表名称 </param>
        public static void DeleteRegistryKeyValue(string keyPath, string valueName)
        {
            //计算路径
            string rootKey, subKey;
            ParseKeyPath(keyPath, out rootKey, out subKey);
            using (RegistryKey rootRegistryKey = GetRootKey(rootKey))
            {
                RegistryKey registryKey = null;
                try
                {
                    registryKey = rootRegistryKey.OpenSubKey(subKey, true);//打开subKey子表项，并其为其设置写权限
                    // A missing key skips the delete, and DeleteValue with false does not throw
                    // for a missing value, so deleting something absent is silently a no-op.
                    if (registryKey != null)
                        registryKey.DeleteValue(valueName, false); //删除指定名称的注册表值       
                }
                finally
                {
                    if (registryKey != null) registryKey.Close();
                }
            }
        }
        #region 返回指定类型注册表表项的值
        /// <summary>
        /// 获得指定keyPath路径下name的字符串型注册表键值
        /// </summary>
        /// <param name="keyPath">注册表项路径，路径格式为:HKEY_LOCAL_MACHINE\SOFTWARE\Test </param>
        /// <param name="name">注册表名称</param>
        /// <returns>返回注册表键值</returns>
        public static string GetStringValue(string keyPath, string name)
        {
            // A missing key or value gives null. Any other value goes through Convert.ToString, so
            // a DWORD 5 becomes "5".
            object registryValue = GetRegistryKeyValue(keyPath, name);
            if (registryValue == null)
                return null;
            return Convert.ToString(registryValue);
        }
        /// <summary>
        /// 设置指定keyPath路径下name的注册表字符串键值，如果keyPath不存在则不会更新值
        /// </summary>
        /// <param name="keyPath">注册表项路径，路径格式为:HKEY_LOCAL_MACHINE\SOFTWARE\Test </param>
        /// <param name="name">注册表名称</param>
        /// <param name="value">要更新的注册表键值</param>
        /// <param name="option_createNew">如果注册表表项不存在是否创建新的注册表项,true创建，false不在创建</param>
        public static void SetStringValue(string keyPath, string name, string value, bool option_createNew = false)
        {
            // The value is stored as REG_SZ. With option_createNew true, the whole subkey chain is
            // created first when it is missing.
            SetRegistryKeyValue(keyPath, name, value, RegistryValueKind.String, option_createNew);
        }

        /// <summary>
        /// 获得指定keyPath路径下name的dword类型注册表键值
        /// </summary>
        /// <param name="keyPath">注册表项路径，路径格式为:HKEY_LOCAL_MACHINE\SOFTWARE\Test </param>
        /// <param name="name">注册表名称</param>
        /// <returns>返回注册表Int32类型键值</returns>
        public static uint? GetDWordValue(string keyPath, string name)
        {
            // Convert.ToUInt32 turns the boxed registry value into a uint. A string value such as
            // "12" is parsed to 12, and a string that cannot be parsed throws FormatException.
            object registryValue = GetRegistryKeyValue(keyPath, name);
            if (registryValue is int)
                return unchecked((uint)(int)registryValue);
            if (registryValue != null)
                return Convert.ToUInt32(registryValue);
            return null;
        }
        /// <summary>
        /// 设置指定keyPath路径下name的dword类型注册表键值，如果keyPath不存在则不会更新值
        /// </summary>
        /// <param name="keyPath">注册表项路径，路径格式为:HKEY_LOCAL_MACHINE\SOFTWARE\Test </param>
        /// <param name="name">注册表名称</param>
        /// <param name="value">要更新的注册表键值为Int32类型</param>
        /// <param name="option_createNew">如果注册表表项不存在是否创建新的注册表项,true创建，false不在创建</param>
        public static void SetDWordValue(string keyPath, string name, uint value, bool option_createNew = false)
        {
            SetRegistryKeyValue(keyPath, name, unchecked((int)value), RegistryValueKind.DWord, option_createNew);
        }
        #endregion
    }
}
