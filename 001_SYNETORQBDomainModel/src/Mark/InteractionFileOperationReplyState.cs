/*
 * Captures the state of an answer directory as a list of entry records and compares such states.
 * GetReplyState walks the directory tree and keeps the directories and files matched by the
 * watched entries. For each it records the relative name, attributes, size, content hash and a
 * modification time; Office files supported by OpenXMLPkgSignService take their time from the
 * package instead. States are saved as one JSON line per entry by ConvertToString and rebuilt with
 * CreateFromString. IsSame compares two saved states, while IsSameState rescans a directory and
 * checks it against a saved one.
 */
using SYNETOR.Infrastructure.Basic;
using SYNETOR.Infrastructure.Configuration;
using SYNETOR.Infrastructure.EncriptAndCompress;
using SYNETOR.Infrastructure.IO;
using SYNETOR.Infrastructure.Office;
using SYNETOR.Infrastructure.XmlSerialization;
using SYNETOR.QB.DomainModel.Exception;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SYNETOR.QB.DomainModel.Mark
{
    /// <summary>
    /// 来自文档型题目的作答状态对象
    /// </summary>
    public class InteractionFileOperationReplyState
    {
        /// <summary>
        /// 全部文件项的作答状态列表
        /// </summary>
        public List<EntryState> EntryStates { get; private set; } = new List<EntryState>();
        /// <summary>
        /// Entries are paired by lower-cased relative name, so their order in the lists does not
        /// matter. ToDictionary throws if the other state has two names that differ only by case.
        /// </summary>
        public bool IsSame(InteractionFileOperationReplyState state)
        {
            if (EntryStates.Count != state.EntryStates.Count)
            {
                return false;
            }

            var compareEntryStateDict = state.EntryStates.ToDictionary(x => x.FullName.ToLower());
            foreach (var thisEntryState in EntryStates)
            {
                if (!compareEntryStateDict.TryGetValue(thisEntryState.FullName.ToLower(), out var compareState))
                {
                    return false;
                }

                if (!thisEntryState.IsSame(compareState))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 将作答状态的内容转换为字符串，便于保持到数据库
        /// </summary>
        /// <returns></returns>
        public string ConvertToString()
        {
            // Each entry becomes one JSON line, with null properties such as a missing DataHash
            // left out.
            StringBuilder builder = new StringBuilder();
            foreach (var item in EntryStates)
            {
                builder.AppendLine(item.ConvertToString());
            }
            return builder.ToString();
        }

        public static InteractionFileOperationReplyState CreateFromString(string value)
        {
            InteractionFileOperationReplyState state = new InteractionFileOperationReplyState();
            // Splitting on both CR and LF and removing empty entries accepts either line ending.
            // Each remaining line must be one entry's JSON.
            foreach (var str in value.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
            {
                state.EntryStates.Add(EntryState.CreateFromString(str));
            }

            return state;
        }



        /// <summary>
        /// With computeHash false, DataHash stays null for every file; IsSameState relies on this
        /// to skip reading file contents during its rescan.
        /// </summary>
        public static InteractionFileOperationReplyState GetReplyState(string directory, List<DetermineFileEntry> determineFileEntryList, bool computeHash = true)
        {
            // A missing directory, including a null or empty path, yields a state with no entries
            // rather than an error.
            if (!System.IO.Directory.Exists(directory))
            {
                return new InteractionFileOperationReplyState();
            }
            // Without a watch list, one "*" entry of each type is used as the default.
            if (determineFileEntryList == null || determineFileEntryList.Count == 0)
            {
                determineFileEntryList = new List<DetermineFileEntry>() { new DetermineFileEntry() { FullName = "*", FileEntryType = DetermineFileEntry.EntryType.File },
                        new DetermineFileEntry() { FullName = "*", FileEntryType = DetermineFileEntry.EntryType.Directory }};
            }

            var fileDetermines = determineFileEntryList.Where(x => x.FileEntryType == DetermineFileEntry.EntryType.File).ToList();
            var dirDetermines = determineFileEntryList.Where(x => x.FileEntryType == DetermineFileEntry.EntryType.Directory).ToList();
            //确定文件状态
            InteractionFileOperationReplyState state = new InteractionFileOperationReplyState();
            DirectoryInfo dir = new DirectoryInfo(directory);
            // The trailing separator is trimmed and one is added back, so relative names start
            // after it. For C:\ans\ the base length is 7, and C:\ans\sub\a.txt becomes sub\a.txt.
            int baseLength = dir.FullName.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar).Length + 1;
            // Directories are matched only against directory entries. They record name, hidden
            // flag and creation time; size and hash stay at their defaults.
            foreach (var item in dir.EnumerateDirectories("*", SearchOption.AllDirectories))
            {
                var name = item.FullName.Substring(baseLength);
                if (dirDetermines.Any(x => x.Match(name)))
                {
                    state.EntryStates.Add(new EntryState()
                    {
                        FullName = name,
                        IsFile = false,
                        IsOfficeFile = false,
                        Hidden = (item.Attributes & FileAttributes.Hidden) > 0,
                        ModifyTime = item.CreationTime.ToString("yyyyMMddHHmmss")
                    });
                }
            }
            foreach (var item in dir.EnumerateFiles("*", SearchOption.AllDirectories))
            {
                var name = item.FullName.Substring(baseLength);
                if (fileDetermines.Any(x => x.Match(name)))
                {
                    long size = 0;
                    bool hidden = false;
                    bool readOnly = false;
                    // If the attributes or length cannot be read, the entry is still recorded with
                    // size 0 and both flags false, and a warning is logged.
                    try
                    {
                        size = item.Length;
                        hidden = ((item.Attributes & FileAttributes.Hidden) > 0);
                        readOnly = ((item.Attributes & FileAttributes.ReadOnly) > 0);
                    }
                    catch (System.Exception e)
                    {
                        if (log.IsWarnEnabled)
                        {
                            log.Warn(e.Message, e);
                        }
                    }


                    string hash = null;
                    if (computeHash)
                    {
                        // When hashing fails, the hash becomes the current timestamp string
                        // instead of a content hash, and the entry is still listed.
                        try
                        {
                            hash = EncryptHelper.EncryptSHA1(FileUtils.ReadAllBytesShareWrite(item.FullName));
                        }
                        catch (System.Exception e)
                        {
                            hash = DateTime.Now.ToString("yyyyMMddHHmmss");
                            if (log.IsWarnEnabled)
                            {
                                log.Warn(e.Message, e);
                            }
                        }
                    }

                    EntryState eState = new EntryState()
                    {
                        FullName = name,
                        IsFile = true,
                        //支持的Office文件，不使用整个文件的hash，因为每次保存时文件hash会发生变化
                        Size = size,
                        Hidden = hidden,
                        ReadOnly = readOnly,
                        DataHash = hash
                    };

                    // Supported Office files take ModifyTime from
                    // OpenXMLPkgSignService.GetLastSavedTime; EntryState.IsSame compares that time
                    // instead of their size and hash. Other files use LastWriteTime.
                    if (OpenXMLPkgSignService.SupportFile(name))
                    {
                        eState.IsOfficeFile = true;
                        eState.ModifyTime = OpenXMLPkgSignService.GetLastSavedTime(item.FullName);
                    }
                    else
                    {
                        eState.IsOfficeFile = false;
                        eState.ModifyTime = item.LastWriteTime.ToString("yyyyMMddHHmmss");
                    }

                    state.EntryStates.Add(eState);

                }
            }

            return state;
        }

        public static bool IsSameState(string directory, List<DetermineFileEntry> determineFileEntryList, InteractionFileOperationReplyState state, bool compareFileHash = true)
        {
            // The rescan skips hashing; hashes are computed further down, only for the entries
            // that need them.
            var current = GetReplyState(directory, determineFileEntryList, false);
            if (current.EntryStates.Count != state.EntryStates.Count)
            {
                return false;
            }

            var compareEntryStateDict = state.EntryStates.ToDictionary(x => x.FullName.ToLower());
            // Every rescanned entry must have a counterpart with the same lower-cased name. Extra
            // or missing entries have already failed the count check.
            foreach (var thisEntryState in current.EntryStates)
            {
                if (!compareEntryStateDict.TryGetValue(thisEntryState.FullName.ToLower(), out var compareState))
                {
                    return false;
                }
                // The stored hash is copied into the fresh entry, so IsSame checks name, type,
                // size and flags (or the Office save time) without a hash. File content is
                // verified separately below.
                thisEntryState.DataHash = compareState.DataHash;
                if (!thisEntryState.IsSame(compareState))
                {
                    return false;
                }


                //非Office文件，重算hash，以便验证文件内容是否被修改
                if (thisEntryState.IsFile && !thisEntryState.IsOfficeFile && compareFileHash)
                {
                    try
                    {
                        // FullName is stored with backslashes, so they are converted to the
                        // platform separator before being joined with the directory.
                        string thisHash = EncryptHelper.EncryptSHA1(FileUtils.ReadAllBytesShareWrite(Path.Combine(directory, thisEntryState.FullName.Replace('\\', Path.DirectorySeparatorChar))));
                        if (thisHash != compareState.DataHash)
                        {
                            return false;
                        }
                    }
                    catch (System.Exception e)
                    {
                        if (log.IsWarnEnabled)
                        {
                            log.Warn(e.Message, e);
                        }
                        // A file that cannot be read makes the states differ instead of throwing.
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 为了程序测试方便，测试代码使用，并不影响正常业务
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public static InteractionFileOperationReplyState GenerateSample(int count)
        {
            // Entries get random .docx names, sizes and 40-character hashes with the current time;
            // names can repeat.
            InteractionFileOperationReplyState state = new InteractionFileOperationReplyState();
            Random rand = new Random();
            for (int i = 0; i < count; i++)
            {
                state.EntryStates.Add(new EntryState()
                {
                    IsFile = true,
                    FullName = rand.Next(100000).ToString() + ".docx",
                    Size = rand.Next(1000000),
                    Hidden = false,
                    ReadOnly = false,
                    DataHash = RandomUtils.GetStringWithNumberAndUpperLetter(40),
                    ModifyTime = DateTime.Now.ToString("yyyyMMddHHmmss")
                });
            }

            return state;
        }

        /// <summary>
        /// Shared logger for the warnings written when file attributes, contents or hashes cannot
        /// be read.
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(InteractionFileOperationReplyState));
        public class EntryState
        {
            /// <summary>
            /// Null properties are left out of each serialized line, for example DataHash on
            /// directories or when hashing was skipped.
            /// </summary>
            private static JsonSerializerSettings settings = new JsonSerializerSettings()
            {
                NullValueHandling = NullValueHandling.Ignore
            };
            private string _fullName;
            public string FullName
            {
                get
                {
                    return _fullName;
                }
                set
                {
                    // Forward slashes are turned into backslashes, so a/b and a\b give the same
                    // stored name.
                    _fullName = value.Replace("/", "\\");
                }
            }
            public bool IsFile { get; set; }
            public bool IsOfficeFile { get; set; }
            public long Size { get; set; }
            public string DataHash { get; set; }
            public string ModifyTime { get; set; }
            public bool ReadOnly { get; set; }
            public bool Hidden { get; set; }

            public bool IsSame(EntryState state)
            {
                if (state == null)
                {
                    return false;
                }
                if (!string.Equals(this.FullName, state.FullName, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
                if (this.IsFile != state.IsFile)
                {
                    return false;
                }
                // When both entries are Office files, only ModifyTime is compared; size, flags and
                // hash are ignored.
                if (this.IsOfficeFile && state.IsOfficeFile)
                {
                    return this.ModifyTime == state.ModifyTime;
                }

                // Otherwise ModifyTime is ignored. Directories, with zero size and no hash, differ
                // only by their hidden and read-only flags. Two missing or empty hashes count as
                // equal.
                return this.Size == state.Size
                    && this.ReadOnly == state.ReadOnly
                    && this.Hidden == state.Hidden
                    && ((string.IsNullOrEmpty(this.DataHash) && string.IsNullOrEmpty(state.DataHash)) || this.DataHash == state.DataHash);
            }

            public string ConvertToString()
            {
                return JsonConvert.SerializeObject(this, settings);
            }

            /// <summary>
            /// Expects one line produced by ConvertToString; properties absent from it keep their
            /// defaults.
            /// </summary>
            public static EntryState CreateFromString(string value)
            {
                return JsonConvert.DeserializeObject<EntryState>(value, settings);
            }
        }
    }
}
