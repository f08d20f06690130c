/*
 * Holds a resource's stored bytes with its Url, zip info, hash and size, and writes them to disk
 * or unpacks them as an archive.
 */
namespace SYNETOR.QB.DomainModel.Entity
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using System.IO;
    using SYNETOR.Infrastructure.IO.Compression;

    public class ResourceData
    {
        public string Sid { get; set; }
        public string Url { get; set; }
        public string ZipInfo { get; set; }
        public string DataHash { get; set; }
       

        /// <summary>
        /// Excluded from JSON, so serialized copies carry only the metadata.
        /// </summary>
        [JsonIgnore]
        public Byte[] Data { get; set; }
        public System.Int32 Size { get; set; }

        public void SaveDataToFile(string fileName)
        {
            System.IO.File.WriteAllBytes(fileName, this.Data);
        }

        public List<string> ExtractToPath(string path,Func<string,bool> entryFilter = null,string password = null)
        {
            var handler = WinzipCompressHandler.Instance;
            // A read-only stream over Data feeds the archive handler, whose returned list is
            // passed on. The stream is disposed once unpacking returns.
            using (var ms = new MemoryStream(this.Data,false))
            {
                return handler.UnpackStreamArchive(ms,path,entryFilter,password);
            }
        }
    }
}
