using System;
using System.IO;

namespace WELSAVIO.Base.Util.FS
{
    /// <summary>
    /// 尝试使用CRC64算法计算文件校验码，如果文件未被上传至OSS，则不能校验
    /// </summary>
    public class Crc64FileVerifier : IFileVerifier
    {
        public void Verify(RemoteFileInfo remoteFileInfo, Stream localStream)
        {
            if (localStream == null)
            {
                throw new Exception("尝试验证的流不能为空");
            }

            if (remoteFileInfo?.Extras == null || !remoteFileInfo.Extras.ContainsKey("x-oss-hash-crc64ecma"))
            {
                return;
            }

            var inOssCrc64 = ulong.Parse(remoteFileInfo.Extras["x-oss-hash-crc64ecma"]);
            //计算本地文件的CRC64
            var crc64 = Crc64Native.ComputeCrc64(localStream);

            if (inOssCrc64 != crc64)
            {
                throw new Exception("资源校验失败，请重新加载。");
            }
        }
    }
}
