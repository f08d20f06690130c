/*
 * Enumerates the kinds of files, folders and special locations an item can have. They are numbered
 * 0 to 25, with Other at 20 and further file formats placed after it.
 */
namespace TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.Utils
{
    /// <summary>
    /// 文件类型
    /// </summary>
    public enum FileType
    {
        /// <summary>
        /// Folder is the zero value, so an unset FileType defaults to Folder.
        /// </summary>
        Folder = 0,
        TXT = 1,
        Jnt = 2,
        Zip = 3,
        Rar = 4,
        Bmp = 5,
        ACCDB = 6,
        DOCX = 7,
        XLSX = 8,
        PPTX = 9,
        Briefcase = 10,
        Disk = 11,
        Favorites = 12,
        DeskTop = 13,
        //桌面下载目录
        DownLoad = 14,
        //桌面目录-我的视频
        Video = 15,
        //我的文档
        Document = 16,
        //我的音乐
        Music = 17,
        //我的图片
        Picture = 18,
        //我的电脑
        Computer = 19,
        //其他
        Other = 20,
        JPG = 21,
        MP3 = 22,
        EXE = 23,
        PDF = 24,
        MP4 = 25,
    }
}
