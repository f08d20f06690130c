/*
 * Represents a stored file with its type, name, extension and loaded ResourceData, and works with
 * that content on disk. It saves the data, lists zip entries, and extracts zip content with
 * filters that include or exclude entries whose names contain _website. TransferMaterialFile
 * separately rewrites a fixed path inside C and C++ sources to the real material folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using SYNETOR.Infrastructure.IO;
using SYNETOR.Infrastructure.IO.Compression;
using SYNETOR.QB.DomainModel.Exception;

namespace SYNETOR.QB.DomainModel.Entity
{
    public class Resource
    {
        /// <summary>
        /// Case-insensitive match against .txt, .xml and .ini; the extension must include its
        /// leading dot.
        /// </summary>
        public bool IsTextFile(string fileExt)
        {
            return
                new[] { ".txt", ".xml" , ".ini" }.Any(
                    x => string.Compare(x, fileExt, StringComparison.OrdinalIgnoreCase) == 0);
        }

        private bool IsZipFile(string fileExt)
        {
            return fileExt.Equals(".zip", StringComparison.OrdinalIgnoreCase);
        }

        public bool IsZipFile()
        {
            return IsZipFile(this.FileExt);
        }

        public string SaveToFile(string fullPath)
        {
            if (this.ResourceData == null)
            {
                throw new QBException(QBErrorInfoManager.GetError("{1BCD4AB4-6AF3-4974-BA3B-F50321ED8014}", "资源对象的内容尚未加载"));
            }

            // A path ending in / or \ is treated as a folder and gets Sid plus FileExt appended,
            // e.g. C:\out\ with sid r1 and .png gives C:\out\r1.png; the final path is returned.
            if (fullPath.EndsWith("\\") || fullPath.EndsWith("/"))
            {
                fullPath = fullPath + this.Sid + this.FileExt;
            }

            this.ResourceData.SaveDataToFile(fullPath);

            return fullPath;
        }

        public List<string> ExtractToPath(string path,MaterialExtractOption materialExtractOption = MaterialExtractOption.All,
            Func<string,bool> extraEntryFilter=null,string password=null)
        {
            // A null filter accepts every entry, and the chosen option then narrows that.
            var extract = extraEntryFilter==null?new Func<string, bool>(x=>true):extraEntryFilter;
            switch (materialExtractOption)
            {

                case MaterialExtractOption.All:
                    return this.ResourceData.ExtractToPath(path, extract,password);
                case MaterialExtractOption.WithoutExclude:
                    // Entries whose names contain _website are skipped here; under OnlyExclude
                    // they are the only ones kept.
                    return this.ResourceData.ExtractToPath(path, x => !dz(x) && extract(x), password);
                case MaterialExtractOption.OnlyExclude:
                    var result = this.ResourceData.ExtractToPath(path, x =>
                    {
                        return dz(x) && extract(x);
                    }, password);

                    // The first top-level folder ending in _website has its contents moved up into
                    // path and is then deleted, so those files end up directly in path.
                    var websitefd = Directory.GetDirectories(path, "*_website");
                    if (websitefd.Length >= 1)
                    {
                        FileUtils.MoveDirectoryContents(websitefd[0], path, true);
                        FileUtils.EnsureDirectoryDeleted(websitefd[0],true);
                    }
                    return result;
                case MaterialExtractOption.Flat:
                    // Extracts into a fresh GUID-named subfolder, copies every file into path by
                    // bare file name with overwrite, then deletes the subfolder. When two folders
                    // hold files with the same name, the last one copied remains.
                    var flatDir = Path.Combine(path, Guid.NewGuid().ToString("N"));
                    var flatResult = this.ResourceData.ExtractToPath(flatDir, extract, password);
                    FileUtils.EnsureDirectoryExists(flatDir);
                    foreach (var file in Directory.GetFiles(flatDir, "*", SearchOption.AllDirectories))
                    {
                        File.Copy(file, Path.Combine(path, Path.GetFileName(file)), true);
                    }
                    FileUtils.EnsureDirectoryDeleted(flatDir, true);
                    // Returned names are mapped to their flattened places, e.g. "src/a/main.c"
                    // becomes path joined with "main.c".
                    return flatResult.Select(x => Path.Combine(path, Path.GetFileName(x))).ToList();

   
            }
            // Any other option extracts nothing and returns an empty list.
            return new List<string>();
        }

        /// <summary>
        /// 转换素材中部分类型文件的格式，不能影响文件中非文本内容
        /// </summary>
        public static void TransferMaterialFile(string path,params string[] contexts)
        {
            if (!Directory.Exists(path))
                return;

            DirectoryInfo directory = new DirectoryInfo(path);

            foreach (var fileInfo in directory.EnumerateFiles("*",SearchOption.AllDirectories))
            {
                if (".c".Equals(fileInfo.Extension, StringComparison.OrdinalIgnoreCase)
                    || ".cpp".Equals(fileInfo.Extension, StringComparison.OrdinalIgnoreCase))
                {
                    // Only .c and .cpp files under 100000 bytes are read, in the encoding
                    // FileEncodingDetect reports, and written back in that same encoding.
                    if (fileInfo.Length < 100000)
                    {
                        var fe = FileEncodingDetect.GetType(fileInfo.FullName);
                        var context = File.ReadAllText(fileInfo.FullName, fe);
                        // The text searched for is c:\\test\\, with backslashes doubled as inside
                        // a C string literal.
                        if (context.IndexOf("c:\\\\test\\\\", StringComparison.OrdinalIgnoreCase) >= 0)
                        {

                            var folder = "";
                               
                            // The target is contexts[0] when given, otherwise the scanned folder;
                            // joining it with an empty folder leaves it unchanged.
                            string abc = Path.Combine(contexts.Length > 0 ? contexts[0] : directory.FullName, folder);
                            // Backslashes in the target are doubled, and a doubled trailing
                            // backslash is added when missing, so the targets D:\m and D:\m\ both
                            // become D:\\m\\ in the file.
                            if (!abc.EndsWith("\\"))
                            {
                                context = Regex.Replace(context, @"c:\\\\test\\\\", abc.Replace(@"\", @"\\") + @"\\",
                                    RegexOptions.IgnoreCase);
                            }
                            else
                            {
                                context = Regex.Replace(context, @"c:\\\\test\\\\", abc.Replace(@"\", @"\\"),
                                    RegexOptions.IgnoreCase);
                            }

                            File.WriteAllText(fileInfo.FullName, context, fe);
                        }
                    }
                }
            }
        }

        internal static bool dz(string x)
        {
            // True when the entry name contains _website anywhere, ignoring case, e.g.
            // "Site_WEBSITE/index.html"; the pattern has no regex metacharacters, so this is a
            // plain substring test.
            return x.Equals("_website", StringComparison.OrdinalIgnoreCase) || Regex.IsMatch(x, "_website", RegexOptions.IgnoreCase);
        }

        public virtual ResourceData ResourceData { get; set; }

        public string Sid { get; set; }
        public ResourceType ResourceType { get; set; }
        public string FileName { get; set; }
        public string FileExt { get; set; }

        /// <summary>
        /// 读取文件列表，如果文件类型是压缩文件，转入到Entries列表中
        /// </summary>
        public List<string> LoadZipEntries(bool includeDirectory = false)
        {
            List<string> zipEntries = new List<string>();
            // Needs ResourceData with its Data bytes loaded, since the archive is read from
            // memory.
            using (var reader = new MemoryStream(ResourceData.Data))
            {
                
                WinzipCompressHandler.Instance.Entries(reader, null, (string entryName,bool isFile) =>
                {
                    // Files are always listed; directory entries are listed only when
                    // includeDirectory is true.
                    if (!isFile&&includeDirectory)
                    {
                        zipEntries.Add(entryName);
                    }else if(isFile)
                    {
                        zipEntries.Add(entryName);
                    }
                    return true;
                });
            }

            return zipEntries;
        }
    }

}
