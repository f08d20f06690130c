/*
 * Stores a document template for printing papers as raw bytes in Data, with FileExt giving the
 * file type and the Modify fields recording the last change.
 */
namespace SYNETOR.QB.DomainModel.Entity
{
    using System;

    /// <summary>
    /// 打印套题文档模板
    /// </summary>
    public class PaperDoc : BaseEntity
    {
        public string DeriveSid { get; set; }
        public string Name { get; set; }
        public string FileExt { get; set; }
        public string Memo { get; set; }
        public string Template { get; set; }
        public byte[] Data { get; set; }
        public System.DateTime ModifyTime { get; set; }
        public string ModifierSid { get; set; }
        public string ModifierCode { get; set; }
    }
}
