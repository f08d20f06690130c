using System;
using System.Collections.Generic;
using System.IO;

namespace SYNETOR.Infrastructure.IO.Compression
{
    /// <summary>
    /// 压缩和解压操作.
    /// </summary>
    public interface ICompressHandler
    {
        void CompressArchive(string destArchiveFileName, string sourcePath, Func<DirectoryInfo, bool> dirFilter,
            Func<FileInfo, bool> fileFilter, CompressArchiveSettings settings);

        MemoryStream CompressMemoryArchive(string entryName, MemoryStream sourceMemoryStream, CompressArchiveSettings settings);

        void UnpackArchive(string sourceArchiveFileName, string destDir, Func<string, bool> entryFilter, string password);

        List<string> UnpackStreamArchive(Stream sourceStream, string destDir, Func<string, bool> entryFilter, string password);

        void Entries(Stream input, string password, Func<string, bool, bool> visitor);
    }
}
