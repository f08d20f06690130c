/*
 * Logs one download of a PaperPackage: the package key, the downloading user, the time and the
 * client IP address.
 */
namespace SYNETOR.QB.DomainModel.Entity
{
    using System;

    /// <summary>
    /// 打印套题数据包下载记录
    /// </summary>
    public class PaperPackageDl : BaseEntity
    {
        public virtual PaperPackage Owner { get; set; }
        public string Sid { get; set; }
        public string PackageSid { get; set; }
        public string UserSid { get; set; }
        public string UserCode { get; set; }
        public System.DateTime CreateTime { get; set; }
        public string DownloadIp { get; set; }
    }
}
