/*
 * File and folder helpers. The Ensure* members make the named state true: a folder that exists,
 * a folder or file that is gone, a folder that is empty; read-only attributes are cleared before
 * deleting. With ignoreError the folder members swallow what they cannot remove; otherwise they
 * throw. EnsureFileDeleted retries a locked file the given number of times.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;

namespace SYNETOR.Infrastructure.IO
{
    public static class FileUtils
    {
        /// <summary>
        /// 路径是否为已存在的目录
        /// </summary>
        public static bool IsDir(string path)
        {
            return Directory.Exists(path);
        }

        public static void EnsureDirectoryExists(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// 创建（覆盖）文件，所在目录不存在时先创建
        /// </summary>
        public static FileStream EnsureFileCreate(string path)
        {
            var dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir))
            {
                EnsureDirectoryExists(dir);
            }
            if (File.Exists(path))
            {
                File.SetAttributes(path, FileAttributes.Normal);
            }
            return File.Create(path);
        }

        /// <summary>
        /// 删除文件，被占用时重试
        /// </summary>
        /// <param name="path">文件</param>
        /// <param name="retryTimes">重试次数</param>
        public static void EnsureFileDeleted(string path, int retryTimes)
        {
            for (int i = 0; ; i++)
            {
                try
                {
                    if (File.Exists(path))
                    {
                        File.SetAttributes(path, FileAttributes.Normal);
                        File.Delete(path);
                    }
                    return;
                }
                catch (IOException)
                {
                    if (i >= retryTimes)
                    {
                        throw;
                    }
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// 清空目录下的所有文件和子目录，目录本身保留
        /// </summary>
        public static void EnsureDirectoryEmpty(string path, bool ignoreError)
        {
            if (!Directory.Exists(path))
            {
                return;
            }
            foreach (var file in Directory.GetFiles(path))
            {
                try
                {
                    EnsureFileDeleted(file, 0);
                }
                catch (Exception)
                {
                    if (!ignoreError)
                    {
                        throw;
                    }
                }
            }
            foreach (var dir in Directory.GetDirectories(path))
            {
                EnsureDirectoryDeleted(dir, ignoreError);
            }
        }

        /// <summary>
        /// 删除目录及其下所有内容
        /// </summary>
        public static void EnsureDirectoryDeleted(string path, bool ignoreError)
        {
            if (!Directory.Exists(path))
            {
                return;
            }
            EnsureDirectoryEmpty(path, ignoreError);
            try
            {
                Directory.Delete(path, false);
            }
            catch (Exception)
            {
                if (!ignoreError)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// 把源目录下的文件和子目录移到目标目录中，源目录保留
        /// </summary>
        /// <param name="overwrite">目标中已有同名文件时覆盖</param>
        public static void MoveDirectoryContents(string sourceDir, string destDir, bool overwrite)
        {
            EnsureDirectoryExists(destDir);
            foreach (var file in Directory.GetFiles(sourceDir))
            {
                var target = Path.Combine(destDir, Path.GetFileName(file));
                if (File.Exists(target))
                {
                    if (!overwrite)
                    {
                        continue;
                    }
                    EnsureFileDeleted(target, 0);
                }
                File.Move(file, target);
            }
            foreach (var dir in Directory.GetDirectories(sourceDir))
            {
                var target = Path.Combine(destDir, Path.GetFileName(dir));
                if (Directory.Exists(target))
                {
                    MoveDirectoryContents(dir, target, overwrite);
                    if (Directory.GetFileSystemEntries(dir).Length == 0)
                    {
                        Directory.Delete(dir);
                    }
                }
                else
                {
                    Directory.Move(dir, target);
                }
            }
        }

        /// <summary>
        /// 读取文件全部内容，允许其它程序同时在写这个文件
        /// </summary>
        public static byte[] ReadAllBytesShareWrite(string path)
        {
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var ms = new MemoryStream())
            {
                fs.CopyTo(ms);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 让所有用户可读写目录及其下的文件：去掉只读属性，并在 Windows 上给 Everyone 加上可继承的修改权限。
        /// </summary>
        public static void SetFileReadAndWriteForEveryOne(string path)
        {
            var dirInfo = new DirectoryInfo(path);
            foreach (var file in dirInfo.GetFiles("*", SearchOption.AllDirectories))
            {
                if (file.IsReadOnly)
                {
                    file.IsReadOnly = false;
                }
            }
            // 访问控制列表只在 Windows 上有（Mono 在其它系统上不支持）
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return;
            }
            var security = dirInfo.GetAccessControl();
            security.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                FileSystemRights.Modify, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                PropagationFlags.None, AccessControlType.Allow));
            dirInfo.SetAccessControl(security);
        }
    }
}
