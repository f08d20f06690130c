/*
 * Packs folders, or comma-separated lists of files, into zip archives with SharpZipLib, and
 * unpacks zip archives from a file or a byte array into a folder. DirectoryToFile walks each
 * listed folder through PutDirectory, PutDirEntry and PutFileEntry, and counts folders and files
 * in a FileCompressorResult. FileToFile writes each listed file as a flat entry through one of the
 * PutFile overloads. Both UnpackFiles overloads share the same entry loop, and both call
 * IsInsideDirectory to drop entries that would land outside the target folder. CountSize and
 * RecoverSize turn byte counts into text such as "1.50 KB" and back; the packing progress messages
 * use CountSize.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;
using System.Linq;
using System.Threading;

namespace SYNETOR.Infrastructure.IO.Compression
{
    public class FileCompressorHelper
    {
        /// <summary>
        /// Tally filled during the folder walk. DirectoryCount counts every subfolder at any depth,
        /// but not the listed root folders themselves; FileCount counts every file written.
        /// </summary>
        public class FileCompressorResult
        {
            public int DirectoryCount;
            public int FileCount;
        }

        /// <summary>
        /// argSrcPaths is a comma-separated list of folders, and entries that are not existing
        /// folders are skipped without error. The password is set before any entry is written, so
        /// it is in force for every entry.
        /// </summary>
        public static FileCompressorResult DirectoryToFile(string argSrcPaths, string argDstFile,string password = null)
        {

            FileCompressorResult fr = new FileCompressorResult();

            //生成文件流
            FileStream fileStream = new FileStream(argDstFile, FileMode.Create, FileAccess.Write);
            ZipOutputStream zipOutStream = new ZipOutputStream(fileStream);

            if (!string.IsNullOrWhiteSpace(password))
            {
                zipOutStream.Password = password;
            }

            try
            {
                //递归压缩多个文件夹
                PutDirectory(zipOutStream, argSrcPaths, fr);
            }
            finally
            {
                // Closing the zip stream first writes the archive's central directory; only after that
                // is the underlying file stream closed.
                try
                {
                    zipOutStream.Close();
                }
                finally
                {
                    fileStream.Close();
                }
            }

            return fr;
        }

        /// <summary>
        /// Builds the same archive as the overload above, but the using blocks dispose the zip
        /// stream and then the file stream even when PutDirectory throws.
        /// </summary>
        public static FileCompressorResult DirectoryToFile(string argSrcPaths, string argDstFile, Action<String> percent, CancellationTokenSource cts = null,string password = null)
        {
            FileCompressorResult fr = new FileCompressorResult();
            //生成文件流
            using (FileStream fileStream = new FileStream(argDstFile, FileMode.Create, FileAccess.Write))
            {
                using (ZipOutputStream zipOutStream = new ZipOutputStream(fileStream))
                {
                    //压缩文件加密
                    if (!string.IsNullOrWhiteSpace(password))
                    {
                        zipOutStream.Password = password;
                    }
                    //递归压缩多个文件夹
                    PutDirectory(zipOutStream, argSrcPaths, fr);
                }
            }
            return fr;
        }

        /// <summary>
        /// Every listed folder is walked with an empty relative path, so its contents land at the
        /// archive root rather than under the folder's own name, and the contents of several
        /// folders are merged there. Because the list is split on ',', a path that itself contains
        /// a comma cannot be listed.
        /// </summary>
        private static void PutDirectory(ZipOutputStream zipOutStream, string argSrcPaths, FileCompressorResult fr, string path_relative="")
        {
            var arr = argSrcPaths.Split(',');
            foreach (var str in arr)
            {
                if (Directory.Exists(str))
                {
                    DirectoryInfo sourceDir = new DirectoryInfo(str);
                    PutDirEntry(zipOutStream, sourceDir, path_relative, fr);
                }
            }
        }

        /// <summary>
        /// Writes each file of the comma-separated argSrcFiles as one entry named by its file name
        /// alone, with no folder part and no password; missing files are skipped.
        /// </summary>
        public static void FileToFile(string argSrcFiles, string argDstFile)
        {
            //生成文件流
            FileStream fileStream = new FileStream(argDstFile, FileMode.Create, FileAccess.Write);
            ZipOutputStream zipOutStream = new ZipOutputStream(fileStream);
            try
            {
                PutFile(zipOutStream, argSrcFiles, argDstFile);
            }
            finally
            {
                try
                {
                    zipOutStream.Close();
                }
                finally
                {
                    fileStream.Close();
                }
            }
        }
        /// <summary>
        /// Works like the overload above, but adds an optional password and hands progress text and
        /// cancellation to PutFile.
        /// </summary>
        public static void FileToFile(string argSrcFiles, string argDstFile, Action<String> percent, CancellationTokenSource cts = null,string password = null)
        {
            //生成文件流
            using (FileStream fileStream = new FileStream(argDstFile, FileMode.Create, FileAccess.Write))
            {
                using (ZipOutputStream zipOutStream = new ZipOutputStream(fileStream))
                {
                    if (!string.IsNullOrWhiteSpace(password))
                    {
                        zipOutStream.Password = password;
                    }
                    PutFile(zipOutStream, argSrcFiles, argDstFile, percent, cts);
                    // Closing here writes the central directory before the file stream is closed;
                    // the enclosing using blocks then dispose the already closed streams.
                    zipOutStream.Close();
                    fileStream.Close();
                }
            }
        }

        /// <summary>
        /// Copies each existing file into its own entry in 4091-byte reads. Progress is reported
        /// and cancellation checked only when the running byte total is an exact multiple of 500.
        /// </summary>
        private static void PutFile(ZipOutputStream zipOutStream, string argSrcFiles, string argDstFile, Action<String> percent, CancellationTokenSource cts = null)
        {
            argDstFile = Path.Combine(Path.GetDirectoryName(argDstFile), Path.GetFileName(argDstFile).Trim());

            var arr = argSrcFiles.Split(',');
            foreach (var srcFile in arr)
            {
                if (File.Exists(srcFile))
                {
                    using (FileStream fileStream = new FileStream(srcFile, FileMode.Open, FileAccess.Read))
                    {
                        byte[] buffer = new byte[1024 * 4 - 5];
                        ZipEntry entry = new ZipEntry(Path.GetFileName(srcFile));
                        zipOutStream.PutNextEntry(entry);
                        long size = 0;
                        int sizeRead;
                        do
                        {
                            // The last pass reads 0 bytes and writes nothing, and the loop then
                            // ends because sizeRead is 0.
                            sizeRead = fileStream.Read(buffer, 0, buffer.Length);
                            size += sizeRead;
                            zipOutStream.Write(buffer, 0, sizeRead);
                            // size is the running total for the current file; for example, a
                            // 1000-byte file is read in one pass, size becomes 1000, and the check
                            // runs.
                            if (size % 500 == 0)
                            {
                                if (cts != null && cts.IsCancellationRequested)
                                {
                                    // Returning leaves PutFile entirely, so the remaining source
                                    // files are not added; the caller's using blocks still close
                                    // the archive.
                                    return;
                                }
                                if (percent != null)
                                {
                                    // Shows the bytes read so far against the file's total length,
                                    // both formatted by CountSize, e.g. "1.50 MB/3.00 MB".
                                    percent(String.Format("正在压缩数据库文件:{0}/{1}", CountSize(size), CountSize(fileStream.Length)));
                                }
                            }

                        } while (sizeRead > 0);
                        fileStream.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Streams the entries of the zip file at zipfile one by one and writes each file entry
        /// under packagePath, overwriting files that already exist. If key is not blank, it is used
        /// as the archive password. Folder entries are not created on their own; a file's folder is
        /// created when the file is written.
        /// </summary>
        public static void UnpackFiles(string zipfile, string packagePath, string key, Action<String> percent, CancellationTokenSource cts = null)
        {

            string fileName = Path.GetFileName(zipfile);
            if (percent != null)
            {
                percent(fileName + "正在解压数据文件...");
            }

            // packagePath is created up front, so it exists even when the archive holds no file
            // entries.
            if (!Directory.Exists(packagePath)) Directory.CreateDirectory(packagePath);

            using (ZipInputStream sm = new ZipInputStream(File.OpenRead(zipfile)))
            {
                if (!string.IsNullOrWhiteSpace(key))
                {
                    sm.Password = key;
                }

                ZipEntry item;
                while ((item = sm.GetNextEntry()) != null)
                {
                    // For an entry named "sub/a.txt", getFilePath is "sub", fullPath is
                    // packagePath\sub, and fullFileName joins packagePath with "sub/a.txt".
                    var getFilePath = Path.GetDirectoryName(item.Name);
                    var fullPath = Path.Combine(packagePath, getFilePath);
                    var fullFileName = Path.Combine(packagePath, item.Name);
                    // Entries whose resolved path leaves packagePath are skipped; with packagePath
                    // C:\pkg, an entry named "../x.txt" resolves to C:\x.txt and is dropped.
                    if (!IsInsideDirectory(packagePath, fullFileName))
                        continue;

                    // Folder entries end in '/', so their file-name part is empty and they are
                    // skipped here.
                    if (Path.GetFileName(item.Name) != string.Empty)
                    {
                        if (getFilePath != string.Empty)
                            Directory.CreateDirectory(fullPath);
                        // File.Create truncates an existing file, so if a name appears twice the
                        // file ends with the last entry's data.
                        using (FileStream fs = File.Create(fullFileName))
                        {
                            long size_used = 0;
                            int size;
                            byte[] data = new byte[1024 * 2];
                            while (true)
                            {
                                size = sm.Read(data, 0, data.Length);
                                if (size > 0)
                                {
                                    fs.Write(data, 0, size);
                                    size_used += size;
                                    // The progress and cancellation check runs only when the
                                    // running total is a multiple of 1000 times the latest read
                                    // size; with steady 2048-byte reads, that is every 1000 reads,
                                    // or 2,048,000 bytes.
                                    if (size_used % (size * 1000) == 0)
                                    {
                                        if (cts != null && cts.IsCancellationRequested)
                                        {
                                            // Returning ends the whole unpack: the current file
                                            // keeps the bytes written so far, and later entries
                                            // are not extracted.
                                            return;
                                        }
                                        if (percent != null)
                                        {
                                            // The percentage comes from integer division, so it is
                                            // truncated toward zero.
                                            percent(fileName + string.Format("正在解压文件。。。{0}%", (size_used * 100) / sm.Length));
                                        }
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                            fs.Close();
                        }
                    }
                }
                sm.Close();
            }
        }

        /// <summary>
        /// Runs the same entry loop as the file-based overload, reading the archive from
        /// zipFileData through a MemoryStream; the progress text leaves out the archive name.
        /// </summary>
        public static void UnpackFiles(byte[] zipFileData, string packagePath, string key = null, Action<String> percent = null, CancellationTokenSource cts = null)
        {

            if (percent != null)
            {
                percent("正在解压数据文件。。。");
            }

            if (!Directory.Exists(packagePath)) Directory.CreateDirectory(packagePath);

            using (ZipInputStream sm = new ZipInputStream(new MemoryStream(zipFileData)))
            {

                if (!string.IsNullOrWhiteSpace(key))
                {
                    sm.Password = key;
                }
                ZipEntry item;
                while ((item = sm.GetNextEntry()) != null)
                {
                    var getFilePath = Path.GetDirectoryName(item.Name);
                    var fullPath = Path.Combine(packagePath, getFilePath);
                    var fullFileName = Path.Combine(packagePath, item.Name);
                    if (!IsInsideDirectory(packagePath, fullFileName))
                        continue;

                    if (Path.GetFileName(item.Name) != string.Empty)
                    {
                        if (getFilePath != string.Empty)
                            Directory.CreateDirectory(fullPath);
                        using (FileStream fs = File.Create(fullFileName))
                        {
                            long size_used = 0;
                            int size;
                            byte[] data = new byte[1024 * 2];
                            while (true)
                            {
                                size = sm.Read(data, 0, data.Length);
                                if (size > 0)
                                {
                                    fs.Write(data, 0, size);
                                    size_used += size;
                                    if (size_used % (size * 1000) == 0)
                                    {
                                        if (cts != null && cts.IsCancellationRequested)
                                        {
                                            return;
                                        }
                                        if (percent != null)
                                        {
                                            percent(string.Format("正在解压文件。。。{0}%", (size_used * 100) / sm.Length));
                                        }
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                            fs.Close();
                        }
                    }
                }
                sm.Close();
            }
        }

        /// <summary>
        /// Resolves both paths to absolute form and compares them by prefix, ignoring case. The
        /// trailing separator stops a sibling folder from matching: without it, C:\pkg would also
        /// match C:\pkg2\a.txt. An empty baseDir stands for the current folder.
        /// </summary>
        private static bool IsInsideDirectory(string baseDir, string path)
        {
            var root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Writes each existing file as one entry named by its file name, copying in 4091-byte
        /// reads until a read returns 0.
        /// </summary>
        private static void PutFile(ZipOutputStream zipOutStream, string argSrcFiles, string argDstFile)
        {

            argDstFile = Path.Combine(Path.GetDirectoryName(argDstFile), Path.GetFileName(argDstFile).Trim());

            var arr = argSrcFiles.Split(',');
            foreach (var srcFile in arr)
            {
                if (File.Exists(srcFile))
                {
                    FileStream fileStream = new FileStream(srcFile, FileMode.Open, FileAccess.Read);
                    try
                    {
                    byte[] buffer = new byte[1024 * 4 - 5];
                    ZipEntry entry = new ZipEntry(Path.GetFileName(srcFile));
                    zipOutStream.PutNextEntry(entry);
                    int sizeRead;
                    do
                    {
                        sizeRead = fileStream.Read(buffer, 0, buffer.Length);
                        zipOutStream.Write(buffer, 0, sizeRead);

                    } while (sizeRead > 0);
                    }
                    finally
                    {
                        fileStream.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Recursive walk that writes a folder entry for every folder except the walk's root, which
        /// has an empty relative path. It then descends into the subfolders before adding this
        /// folder's files. Relative names are joined with '/', so the names passed to
        /// ZipEntry use the zip separator, e.g. sub/inner/a.txt.
        /// </summary>
        private static void PutDirEntry(ZipOutputStream zipOutputStream, DirectoryInfo srcDirInfo, string dirPath_relative, FileCompressorResult fr)
        {
            if (!string.IsNullOrWhiteSpace(dirPath_relative))
            {
                // The trailing '/' marks the entry as a folder, and because it is written even for
                // a folder that holds nothing, empty folders are kept.
                zipOutputStream.PutNextEntry(new ZipEntry(dirPath_relative + "/"));
            }

            foreach (var dir in srcDirInfo.GetDirectories())
            {
                PutDirEntry(zipOutputStream, dir, string.IsNullOrEmpty(dirPath_relative) ? dir.Name : dirPath_relative + "/" + dir.Name, fr);
                // The count is raised after the recursive call, so the tally includes every folder
                // below the root.
                fr.DirectoryCount += 1;
            }

            foreach (var file in srcDirInfo.GetFiles())
            {
                var partFileName = string.IsNullOrEmpty(dirPath_relative) ? file.Name : dirPath_relative + "/" + file.Name;
                PutFileEntry(zipOutputStream, file, partFileName);
                fr.FileCount += 1;
            }
        }

        private static void PutFileEntry(ZipOutputStream zipOutputStream, FileInfo srcFileInfo, string filePath_relative)
        {
            var entry = new ZipEntry(filePath_relative);
            zipOutputStream.PutNextEntry(entry);

            // FileShare.ReadWrite lets the file be read while another process has it open for
            // writing.
            using (var sourceStream = new FileStream(srcFileInfo.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                var buffer = new byte[1024 * 4 - 5];
                int readCount;
                while ((readCount = sourceStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    zipOutputStream.Write(buffer, 0, readCount);
                }

                zipOutputStream.Flush();
            }
        }


        /// <summary>
        /// 换算字节大小
        /// </summary>
        /// <param name="Size"></param>
        /// <returns></returns>
        public static string CountSize(long Size)
        {
            string m_strSize = "";
            long FactSize = Size;
            // Picks the largest unit that keeps the value at 1 or above, in 1024-based steps with
            // two decimals: 1536 gives "1.50 KB" and 500 gives "500.00 Byte". Negative sizes fall
            // into the Byte branch.
            if (FactSize < 1024.00)
                m_strSize = FactSize.ToString("F2") + " Byte";
            else if (FactSize >= 1024.00 && FactSize < 1048576)
                m_strSize = (FactSize / 1024.00).ToString("F2") + " KB";
            else if (FactSize >= 1048576 && FactSize < 1073741824)
                m_strSize = (FactSize / 1024.00 / 1024.00).ToString("F2") + " MB";
            else if (FactSize >= 1073741824)
                m_strSize = (FactSize / 1024.00 / 1024.00 / 1024.00).ToString("F2") + " GB";
            return m_strSize;
        }

        /// <summary>
        /// 换算字节大小
        /// </summary>
        /// <param name="m_strSize"></param>
        /// <returns></returns>
        public static long RecoverSize(string m_strSize)
        {
            long FactSize = 0;
            // Reverses CountSize: the unit is stripped, the number is parsed as a double and
            // scaled by 1024 per unit step, so "1.50 KB" gives 1536. Text with none of the four
            // units returns 0. Because CountSize rounds to two decimals, the value can shift; for
            // example, 1500 shows as "1.46 KB" and comes back as 1495.
            if (m_strSize.Contains("Byte"))
                FactSize = Convert.ToInt64(Convert.ToDouble(m_strSize.Replace("Byte", "")));
            else if (m_strSize.Contains("KB"))
                FactSize = Convert.ToInt64(Convert.ToDouble(m_strSize.Replace("KB", "")) * 1024);
            else if (m_strSize.Contains("MB"))
                FactSize = Convert.ToInt64(Convert.ToDouble(m_strSize.Replace("MB", "")) * 1024 * 1024);
            else if (m_strSize.Contains("GB"))
                FactSize = Convert.ToInt64(Convert.ToDouble(m_strSize.Replace("GB", "")) * 1024 * 1024 * 1024);
            return FactSize;
        }
    }
}
