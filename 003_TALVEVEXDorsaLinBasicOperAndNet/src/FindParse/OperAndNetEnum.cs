/*
 * Lists the file and folder property checks, such as existence, read-only, hidden and archive
 * flags, with zero reserved for an unsupported value.
 */
using System.IO;
using File = System.IO.File;
using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.Utils;

namespace TALVEVEX.DorsaLin.BasicOperAndNet.FindParse
{
    /// <summary>
    /// 操作及网络相关部分
    /// 内部自定义属性枚举
    /// </summary>
    public enum OperAndNetEnum
    {
        /// <summary>
        /// 不支持
        /// </summary>
        NotSupport = 0,
        FileIsExist = 1,
        FolderIsExist = 2,
        FileIsReadOnly = 3,
        FileIsHidden = 4,
        FileIsArchive = 5,
        FolderIsHidden = 6,
        FileShortCut = 7,
    }
}
