using IWshRuntimeLibrary;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace WELSAVIO.Base.Util.SYNETOR.CBT.Core.ClientBiz.Utils
{
    public static class LocalComputer
    {

        /// <summary>
        /// 重置最近使用的文件
        /// </summary>
        /// <param name="files"></param>
        public static void ResetRecentFiles(List<string> files)
        {
            var folder = Environment.GetFolderPath(Environment.SpecialFolder.Recent);
            if (folder == "") folder = Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Microsoft", "Windows", "Recent")).FullName;
            foreach (var item in Directory.EnumerateFiles(folder))
            {
                System.IO.File.Delete(item);
            }
            foreach (var file in files)
            {
                var fileName = Path.GetFileName(file);
                var shortcutPath = Path.Combine(folder, $"{fileName}.lnk");
                WshShell shell = new WshShellClass();
                var shortcut = (IWshShortcut) shell.CreateShortcut(shortcutPath);
                shortcut.TargetPath = file;
                shortcut.Save();
            }
        }
    }
}
