using System.IO;

namespace WELSAVIO.Base.Util.FS
{
    /// <summary>
    /// 校验下载内容与远程文件信息是否一致，不一致时抛出异常
    /// </summary>
    public interface IFileVerifier
    {
        void Verify(RemoteFileInfo remoteFileInfo, Stream localStream);
    }
}
