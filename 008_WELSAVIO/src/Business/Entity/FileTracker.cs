/*
 * Records file modification times as a baseline and later reports whether a file was added or
 * modified since then. AddTraceableFile sets the baseline, IsChanged compares against it and Clear
 * drops every baseline. Paths are keyed in lower case, so paths that differ only in casing match
 * the same entry.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace WELSAVIO.Business.Entity
{
    public class FileTracker
    {
        private readonly Dictionary<string, TFileInfo> _trackedInfo = new Dictionary<string, TFileInfo>();

        public bool IsChanged(string absFile)
        {
            var fileInfo = new FileInfo(absFile);
            absFile = absFile.ToLower();
            var tracked = _trackedInfo.ContainsKey(absFile);
            if (fileInfo.Exists && !tracked)
            {
                // 新增文件
                return true;
            }

            // Missing files compare as DateTime.MinValue. A file tracked while present and now
            // gone counts as changed; one tracked while absent and still absent does not.
            if (tracked && _trackedInfo[absFile].CreationTime != (fileInfo.Exists ? fileInfo.LastWriteTime : DateTime.MinValue))
            {
                // 修改状态
                return true;
            }
            return false;
        }

        public void AddTraceableFile(params string[] absFileList)
        {
            foreach (var file in absFileList)
            {
                var absFile = file.ToLower();
                var fileInfo = new FileInfo(file);
                var time = fileInfo.Exists ? fileInfo.LastWriteTime : DateTime.MinValue;
                _trackedInfo[absFile] = new TFileInfo
                {
                    CreationTime = time
                };
            }
        }

        public void Clear()
        {
            _trackedInfo.Clear();
        }
    }

    class TFileInfo
    {
        public DateTime CreationTime { get; set; }
    }
}
