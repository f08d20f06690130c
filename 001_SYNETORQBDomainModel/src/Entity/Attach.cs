/*
 * Holds one uploaded file's bytes together with the object it is attached to, given by TargetType
 * and TargetSid. LoadDataFromFile fills Data from disk and sets FileSize and FileHash from those
 * bytes. SaveToFile and ExtractToPath both read Data, so Data must be loaded or assigned before
 * either is called.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using SYNETOR.Infrastructure.IO.Compression;
using SYNETOR.Infrastructure.EncriptAndCompress;
using System.IO;
using SYNETOR.QB.DomainModel.Exception;

namespace SYNETOR.QB.DomainModel.Entity
{
    public class Attach : BaseEntity, IAddUserInfo
    {
        public string Sid { get; set; }

        public string Domain { get; set; }

        public BizObjectType TargetType { get; set; }

        public string TargetSid { get; set; }

        public byte[] Data { get; set; }

        public string Fullpath { get; set; }

        public string ZipInfo { get; set; }

        public string FileName { get; set; }

        public string FileExt { get; set; }

        public long FileSize { get; set; }

        public string FileHash { get; set; }

        public DateTime CreateTime { get; set; }

        public string CreatorSid { get; set; }
        public string CreatorCode { get; set; }


        /// <summary>
        /// Newtonsoft collects JSON members that match no property into this dictionary on
        /// deserialization and writes them back out on serialization.
        /// </summary>
        [JsonExtensionData]
        public IDictionary<string, object> DynamicProperties { get; set; }

        public void LoadDataFromFile(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                // A byte array is indexed by int, so a longer file is refused; GetError returns a
                // clone, so filling the {0} placeholder with int.MaxValue leaves the registered
                // message text unchanged.
                if (stream.Length > int.MaxValue)
                {
                    QBErrorInfo info = QBErrorInfoManager.GetError("{2317B0C8-D2AA-4E66-869C-F6EDA4687AE6}", "不能处理超过{0}字节的资源数据", "");
                    info.info = string.Format(info.info, int.MaxValue);
                    throw new QBException(info);
                }

                int len = (int)stream.Length;
                FileSize = (int)stream.Length;
                Data = new byte[len];
                stream.Read(Data, 0, len);

                // Only the first 32 characters of the string that EncryptHelper.EncryptSHA1
                // returns are stored.
                FileHash = EncryptHelper.EncryptSHA1(Data).Substring(0, 32);
            }

            // The extension is taken from the last dot of the whole path and compared ignoring
            // case, so "a.ZIP" matches while "a.zip.bak" does not.
            int index = fileName.LastIndexOf(".");
            if (index >= 0 && ".zip".Equals(fileName.Substring(index), StringComparison.OrdinalIgnoreCase))
            {
                LoadFileEntryFromZipFile(fileName);
            }
        }

        private void LoadFileEntryFromZipFile(string fileName)
        {
            StringBuilder sbFileList = new StringBuilder();
            ZipInfo = sbFileList.ToString();
        }

        public string SaveToFile(string fullPath)
        {
            // Data is set only by LoadDataFromFile or by a caller; writing without it would have
            // nothing to save.
            if (Data == null)
            {
                throw new QBException(QBErrorInfoManager.GetError("{986BF37B-D9D6-4CAC-9394-F2AB8728051B}", "附件对象的内容尚未加载", ""));
            }

            // A path that ends in a separator is treated as a folder and the file is named Sid +
            // FileExt, so "d:\out\" becomes "d:\out\" + Sid + FileExt; the final path is returned.
            if (fullPath.EndsWith("\\") || fullPath.EndsWith("/"))
            {
                fullPath = fullPath + Sid + FileExt;
            }

            // FileMode.Create overwrites an existing file of the same name.
            FileStream fs = new FileStream(fullPath, FileMode.Create);
            fs.Write(Data, 0, Data.Length);
            fs.Close();
            return fullPath;
        }

        public void ExtractToPath(string path, string password = null)
        {
            WinzipCompressHandler handler = WinzipCompressHandler.Instance;
            // The archive is read straight from the in-memory bytes through a non-writable
            // MemoryStream; the password is passed through and may be null.
            using (MemoryStream ms = new MemoryStream(Data, false))
            {
                handler.UnpackStreamArchive(ms, path, null, password);
            }
        }
    }
}
