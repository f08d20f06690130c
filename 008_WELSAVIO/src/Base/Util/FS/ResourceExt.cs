/*
 * Extension methods that bring a Resource's file into the local cache and export it for the exam
 * client. Sync fills ResourceData.Data, which ExportToKsDirectory then re-hashes and either writes
 * out or unpacks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SYNETOR.Infrastructure.EncriptAndCompress;
using SYNETOR.Infrastructure.IO;
using SYNETOR.QB.DomainModel.Entity;

namespace WELSAVIO.Base.Util.FS
{
    public static class ResourceExt
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(ResourceExt));
        /// <summary>
        /// The cached copy is named FileName plus FileExt, and its SHA1 is compared with DataHash.
        /// A download into that file happens only when the file is missing, which leaves the hash
        /// null, or when the hashes differ. Either way the file is then read back into
        /// ResourceData.Data and its path is returned.
        /// </summary>
        public static string Sync(this Resource resource)
        {
            string fileName = resource.FileName + resource.FileExt;
            DateTime time = DateTime.Now;
            Log.Info("准备获取获取资源 " + fileName);
            var v = FileSynchronizer.AppCacheDir;
            var vFile = new WELSAVIO.Base.VFS.VFile(v, fileName);
            string localFileHash = null;
            if (vFile.Exists())
            {
                localFileHash = EncryptHelper.EncryptSHA1(vFile.ReadAllBytes());
            }

            if (localFileHash != resource.ResourceData.DataHash)
            {
                using (var stream = vFile.CreateStream())
                {
                    FileSynchronizer.Sync(resource.ResourceData.Url, stream);
                    stream.Flush();
                }
            }
            else
            {
                Log.Info($"文件{vFile.Path()}已缓存，跳过此次同步");
            }

            resource.ResourceData.Data = vFile.ReadAllBytes();
            var timeSpan = (DateTime.Now - time);
            Log.Info($"资源 {fileName} 获取完成，耗时：{timeSpan.TotalMilliseconds}ms");
            return vFile.Path();
        }

        /// <summary>
        /// 导出某个资源到考试客户端指定目录
        /// </summary>
        public static List<string> ExportToKsDirectory(this Resource resource,string ksDirectory= null,
            MaterialExtractOption option = MaterialExtractOption.Overwrite)
        {
            List<string> filesFullName = new List<string>();
            if (ksDirectory == null)
            {
                ksDirectory = FileSynchronizer.KsFileDirectory;
            }


            if (!Directory.Exists(ksDirectory))
            {
                Directory.CreateDirectory(ksDirectory);
            }
            //校验文件SHA1是否一致
            var calDataHash = EncryptHelper.EncryptSHA1(resource.ResourceData.Data);
            // Re-hashes the in-memory bytes, so any Data that doesn't match DataHash is rejected
            // with an exception before anything is written.
            if (calDataHash != resource.ResourceData.DataHash)
            {
                throw new Exception("文件已损坏，请重新下载。");
            }
            // For a zip, the returned list holds the expected entries that extraction did not
            // produce. For any other file, it holds the single path written.
            if (resource.IsZipFile())
            {
                //获取zip文件里现在包含的文件有哪些
                var extractToPath = resource.ExtractToPath(ksDirectory,
                    option);
                //获取应有的文件有哪些
                var zipEntries = resource.LoadZipEntries();
                foreach (var zipEntry in zipEntries)
                {
                    // Each entry name is joined to the target folder so it can be compared with
                    // the paths ExtractToPath returned.
                    string file = Path.Combine(ksDirectory, zipEntry);
                    if (!extractToPath.Contains(file))
                    {
                        //需要的文件，但是还没解压
                        filesFullName.Add(file);
                    }
                }
            }
            else
            {
                string fileName = resource.FileName + (!(String.IsNullOrEmpty(resource.FileExt))
                    ? resource.FileExt
                    : "");

                string file = Path.Combine(ksDirectory, fileName);
                resource.SaveToFile(file);
                filesFullName.Add(file);
            }

            // Applied to the whole target folder after writing.
            FileUtils.SetFileReadAndWriteForEveryOne(ksDirectory);

            return filesFullName;
        }
    }
}
