/*
 * Wraps SharpZipLib zip reading and writing behind one shared WinzipCompressHandler instance.
 * CompressArchive passes a folder or a single file to DoCompress, which names entries relative to
 * the source folder and applies the optional folder and file filters. CompressMemoryArchive zips
 * one in-memory stream into a new MemoryStream. UnpackArchive and Entries read an archive through
 * ZipFile, while UnpackStreamArchive reads it in sequence through ZipInputStream. Both extraction
 * methods use IsInsideDirectory to skip entries that would land outside the target folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

namespace SYNETOR.Infrastructure.IO.Compression
{
    /// <summary>
    /// 基于 SharpZipLib 进行压缩和解压操作.
    /// </summary>
    public class WinzipCompressHandler : ICompressHandler
    {
        /// <summary>
        /// In its default mode, Lazy creates the single instance once, on the first use of
        /// Instance, even when several threads ask at the same time; the private constructor stops
        /// other code from making more.
        /// </summary>
        private static readonly Lazy<WinzipCompressHandler> lazy =
            new Lazy<WinzipCompressHandler>(() => new WinzipCompressHandler());

        private WinzipCompressHandler()
        {
        }

        public static WinzipCompressHandler Instance
        {
            get { return lazy.Value; }
        }

        /// <summary>
        /// 将指定的目录中的所有文件全部压缩到一个压缩文件(Zip包中).
        /// </summary>
        /// <param name="destArchiveFileName">压缩后的输出Zip格式压缩包路径.</param>
        /// <param name="sourcePath">源文件夹路径.</param>
        /// <param name="dirFilter">文件夹的过滤器,返回false表示被过滤掉不进行压缩,可以为null表示不进行过滤.</param>
        /// <param name="fileFilter">文件的过滤器,返回false表示被过滤掉不进行压缩,可以为null表示不进行过滤.</param>
        /// <param name="settings">压缩设置.</param>
        public void CompressArchive(string destArchiveFileName, string sourcePath, Func<DirectoryInfo, bool> dirFilter,
             Func<FileInfo, bool> fileFilter, CompressArchiveSettings settings)
        {
            // The zip stream wraps the file stream from File.Create, and IsStreamOwner is set to
            // true before Close so that closing the zip also closes the file.
            var zipStream = new ZipOutputStream(File.Create(destArchiveFileName));
            try
            {
                zipStream.SetLevel(settings.CompressLevel);
                zipStream.Password = settings.UncpackPassword;

                var folderOffset = 0;
                if (FileUtils.IsDir(sourcePath))
                {
                    // folderOffset is the number of leading characters to cut from each file path. For
                    // sourcePath C:\src it is 7, so C:\src\a\b.txt becomes the entry a/b.txt once
                    // CleanName turns backslashes into slashes. For a single file the offset stays 0,
                    // and CleanName strips the drive from the full path.
                    folderOffset = sourcePath.Length + (sourcePath.EndsWith(@"\") ? 0 : 1);
                }

                DoCompress(sourcePath, zipStream, folderOffset, dirFilter, fileFilter);
            }
            finally
            {
                zipStream.IsStreamOwner = true;
                zipStream.Close();
            }
        }

        /// <summary>
        /// 执行真正的压缩.
        /// </summary>
        /// <param name="folderOffset">文件夹相对于根目录的偏移位置.</param>
        /// <param name="zipStream">Zip压缩的输出流.</param>
        /// <param name="path">源文件或目录的全路径.</param>
        /// <param name="dirFilter">文件夹的过滤器,返回false表示被过滤掉不进行压缩,可以为null表示不进行过滤.</param>
        /// <param name="fileFilter">文件的过滤器,返回false表示被过滤掉不进行压缩,可以为null表示不进行过滤.</param>
        private static void DoCompress(string path, ZipOutputStream zipStream, int folderOffset,
            Func<DirectoryInfo, bool> dirFilter, Func<FileInfo, bool> fileFilter)
        {
            // This folder's files are written first, then each subfolder is handled recursively
            // with the same folderOffset, so every name stays relative to the top source folder. A
            // folder rejected by dirFilter is skipped together with everything beneath it. Folders
            // get no entries of their own, so an empty folder leaves nothing in the archive.
            var shouldCompressFolder = FileUtils.IsDir(path);
            var filesPath = shouldCompressFolder ? Directory.GetFiles(path) : new[] { path };
            foreach (var file in filesPath)
            {
                var fileInfo = new FileInfo(file);
                if (fileFilter != null && !fileFilter(fileInfo))
                {
                    continue;
                }

                var zipEntryName = ZipEntry.CleanName(file.Substring(folderOffset));
                // The entry header records the file's last write time and its length.
                zipStream.PutNextEntry(new ZipEntry(zipEntryName) { DateTime = fileInfo.LastWriteTime, Size = fileInfo.Length });
                // copies the contents of the file into our zip stream
                var buffer = new byte[4096];
                using (var fs = File.OpenRead(file))
                {
                    StreamUtils.Copy(fs, zipStream, buffer);
                }
     
                // CloseEntry finishes this entry before the next PutNextEntry begins another.
                zipStream.CloseEntry();
            }

            if (shouldCompressFolder)
            {
                var dirs = Directory.GetDirectories(path);
                foreach (var d in dirs)
                {
                    if (dirFilter != null && !dirFilter(new DirectoryInfo(d)))
                    {
                        continue;
                    }

                    DoCompress(d, zipStream, folderOffset, dirFilter, fileFilter);
                }
            }
        }

        /// <summary>
        /// use MemoryStream zip a file.
        /// </summary>
        /// <param name="entryName"></param>
        /// <param name="sourceMemoryStream"></param>
        /// <param name="settings"></param>
        /// <returns></returns>
        public MemoryStream CompressMemoryArchive(string entryName, MemoryStream sourceMemoryStream, CompressArchiveSettings settings)
        {
            // Zips the bytes of sourceMemoryStream into one entry named entryName, reading from
            // the stream's current position, so the caller must position it first.
            var outMemoryStream = new MemoryStream();

            var zipStream = new ZipOutputStream(outMemoryStream);
            zipStream.SetLevel(settings.CompressLevel);
            zipStream.Password = settings.UncpackPassword;

            zipStream.PutNextEntry(new ZipEntry(entryName) { DateTime = DateTime.Now });
            // copies the contents of the file into our zip stream
            var buffer = new byte[4096];

            StreamUtils.Copy(sourceMemoryStream, zipStream, buffer);

            zipStream.CloseEntry();

            // With IsStreamOwner false, Close writes the archive's central directory but leaves
            // outMemoryStream open for the caller, who then owns and disposes it.
            zipStream.IsStreamOwner = false;
            zipStream.Close();

            // Rewinds the stream so the caller reads the archive from its start.
            outMemoryStream.Position = 0;

            return outMemoryStream;
        }

        /// <summary>
        /// 解压参数中指定的Zip格式的压缩文件(压缩包)到指定的目录.
        /// </summary>
        /// <param name="sourceArchiveFileName">Zip格式的压缩文件(压缩包)全路径.</param>
        /// <param name="destDir">解压到的文件夹路径.</param>
        /// <param name="entryFilter">压缩包中的条目(文件或者一级文件夹二级文件夹等)路径的过滤器,返回false表示当前条目被过滤掉不进行解压,可以为null表示不进行过滤.</param>
        /// <param name="password">解压密码,可以为空.</param>
        public void UnpackArchive(string sourceArchiveFileName, string destDir, 
            Func<string, bool> entryFilter,string password)
        {
            // ZipFile reads the archive's central directory, so entries are visited in that order.
            // Folder entries are skipped, and folders are created only as file paths need them.
            ZipFile archive = null;
            try
            {
                archive = new ZipFile(File.OpenRead(sourceArchiveFileName));
                //允许解压加密
                if (!string.IsNullOrEmpty(password))
                {
                    archive.Password = password;
                }
                foreach (ZipEntry entry in archive)
                {
                    if (!entry.IsFile)
                    {
                        continue;
                    }
                    var entryName = entry.Name;
                    // entryFilter sees the raw entry name, e.g. "sub/a.txt", before any path
                    // check.
                    if (entryFilter != null && !entryFilter(entryName))
                    {
                        continue;
                    }

                    var buffer = new byte[4096];
                    var inputStream = archive.GetInputStream(entry);

                    // Manipulate the output filename here as desired.
                    var fullZipToPath = Path.Combine(destDir, entryName);
                    // Entries that would resolve outside destDir, such as "../x.txt", are skipped.
                    if (!IsInsideDirectory(destDir, fullZipToPath))
                    {
                        continue;
                    }
                    var directoryName = Path.GetDirectoryName(fullZipToPath);
                    if (directoryName.Length > 0)
                    {
                        FileUtils.EnsureDirectoryExists(directoryName);
                    }

                    // Unzip file in buffered chunks. This is just as fast as unpacking
                    // to a buffer the full size of the file, but does not waste memory.
                    // The "using" will close the stream even if an exception occurs.
                    using (var streamWriter = FileUtils.EnsureFileCreate(fullZipToPath))
                    {
                        StreamUtils.Copy(inputStream, streamWriter, buffer);
                    }
                }
            }
            finally
            {
                if (archive != null)
                {
                    // Setting IsStreamOwner before Close makes it also close the file stream from
                    // File.OpenRead, even when extraction throws.
                    archive.IsStreamOwner = true;
                    archive.Close();
                }
            }
        }


        /// <summary>
        /// Compares absolute paths by prefix, ignoring case, and adds a trailing separator so that
        /// C:\out does not match C:\out2\a.txt.
        /// </summary>
        private static bool IsInsideDirectory(string baseDir, string path)
        {
            var root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Calls visitor with each entry's name and whether the entry is a file; a false return
        /// stops the walk early. Because IsStreamOwner is set to true in finally, the caller's
        /// input stream is closed when this method returns.
        /// </summary>
        public void Entries(Stream input, string password, Func<string, bool, bool> visitor)
        {

            ZipFile archive = null;
            try
            {
                archive = new ZipFile(input);
                if (!string.IsNullOrEmpty(password))
                {
                    archive.Password = password;
                }
                foreach (ZipEntry entry in archive)
                {
                    if (entry == null)
                        continue;

                    if (!visitor(entry.Name,entry.IsFile))
                    {
                        return;
                    }
                }
            }
            finally
            {
                if (archive != null)
                {
                    archive.IsStreamOwner = true;
                    archive.Close();
                }
            }
        }


        public List<string> UnpackStreamArchive(System.IO.Stream sourceStream,string destDir,
            Func<string, bool> entryFilter, string password)
        {


            // The returned list holds the destination paths of the entries entryFilter rejected;
            // files that are extracted are not added to it.
            var extractFiles = new List<string>();

            ZipInputStream zipInputStream = new ZipInputStream(sourceStream);
            zipInputStream.Password = password;
            var zipEntry = zipInputStream.GetNextEntry();
            while (zipEntry != null)
            {
                var entryName = zipEntry.Name;
                if (entryFilter != null && !entryFilter(entryName))
                {
                    extractFiles.Add(Path.Combine(destDir, entryName));
                    zipEntry = zipInputStream.GetNextEntry();
                    continue;
                }
                // Folder entries get their folder created under destDir, after the same
                // outside-path check.
                if (zipEntry.IsDirectory)
                {
                    var fullZipToPath = Path.Combine(destDir, entryName);
                    if (!IsInsideDirectory(destDir, fullZipToPath))
                    {
                        zipEntry = zipInputStream.GetNextEntry();
                        continue;
                    }
                    if (fullZipToPath.Length > 0)
                    {
                        FileUtils.EnsureDirectoryExists(fullZipToPath);
                    }
                    zipEntry = zipInputStream.GetNextEntry();
                    continue;
                }

                var buffer = new byte[4096];
                // Manipulate the output filename here as desired.
                var fullZipToPath2 = Path.Combine(destDir, entryName);
                if (!IsInsideDirectory(destDir, fullZipToPath2))
                {
                    zipEntry = zipInputStream.GetNextEntry();
                    continue;
                }
                var directoryName = Path.GetDirectoryName(fullZipToPath2);
                if (directoryName.Length > 0)
                {
                    Directory.CreateDirectory(directoryName);
                }
                // An existing file is removed through FileUtils.EnsureFileDeleted before it is
                // created again.
                if (File.Exists(fullZipToPath2))
                {
                    FileUtils.EnsureFileDeleted(fullZipToPath2, 5);
                }

                using (var streamWriter = FileUtils.EnsureFileCreate(fullZipToPath2))
                {
                    // Copy reads from zipInputStream until the current entry's data ends, and
                    // GetNextEntry then moves on to the next entry.
                    StreamUtils.Copy(zipInputStream, streamWriter, buffer);
                }
                zipEntry = zipInputStream.GetNextEntry();
            }
            return extractFiles;
        }
    }
}
