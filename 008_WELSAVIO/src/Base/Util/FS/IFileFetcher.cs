using System.IO;

namespace WELSAVIO.Base.Util.FS
{
    /// <summary>
    /// 获取远程文件的内容流及其信息
    /// </summary>
    public interface IFileFetcher
    {
        Stream Fetch(string remoteFileUrl, out RemoteFileInfo remoteFileInfo);
    }
}
