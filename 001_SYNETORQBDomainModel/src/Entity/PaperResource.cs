/*
 * Describes a file resource attached to a paper, whose bytes live in a separately loaded
 * ResourceData object. IsModified compares two versions of the same resource and refuses pairs
 * that differ in identity or link. SaveToFile and ExtractToPath hand the loaded content to
 * ResourceData. Unknown JSON members are kept in SchemaLessData.
 */
namespace SYNETOR.QB.DomainModel.Entity
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using SYNETOR.QB.DomainModel.Exception;

    public class PaperResource : BaseEntity, IAddUserInfo, IModifyUserInfo
    {
        public string Sid { get; set; }
        public ResourceType ResourceType { get; set; }
        public string PaperSid { get; set; }
        public int Seq { get; set; }
        public string FileName { get; set; }
        public string FileExt { get; set; }
        public string ResourceData { get; set; }
        public System.DateTime CreateTime { get; set; }
        public string CreatorSid { get; set; }
        public string CreatorCode { get; set; }
        public System.DateTime ModifyTime { get; set; }
        public string ModifierSid { get; set; }
        public string ModifierCode { get; set; }

        [JsonExtensionData]
        public IDictionary<string, object> SchemaLessData { get; set; }

        public virtual SYNETOR.QB.DomainModel.Entity.ResourceData ResourceDataObj { get; set; }
        public virtual SYNETOR.QB.DomainModel.Entity.Paper Paper { get; set; }

        /// <summary>
        /// 判断当前实例是否和指定实例不同（false 表示无差别；true 表示有差别）
        /// </summary>
        /// <param name="ir"></param>
        /// <returns></returns>
        public bool IsModified(PaperResource ir)
        {
            // A Sid mismatch raises a QBException with both keys filled into the message, and a
            // ResourceType or PaperSid mismatch raises another. Content fields are compared only
            // after both checks pass.
            if (ir == null) throw new System.ArgumentNullException();
            if (this.Sid != ir.Sid)
            {
                var e = QBErrorInfoManager.GetError("{BD5291FB-48FE-4963-9363-D40E7747484C}", "源对象标识{0}和目标对象标识{1}不一致");
                e.info = string.Format(e.info, this.Sid, ir.Sid);
                throw new QBException(e);
            }
            if (this.ResourceType != ir.ResourceType || this.PaperSid != ir.PaperSid)
            {
                var e = QBErrorInfoManager.GetError("{21486CAE-BAE5-48CA-9F8B-553FF755557D}", "源对象关联信息和目标对象关联信息不一致");
                throw new QBException(e);
            }
            // Only Seq, FileName, FileExt and ResourceData count as changes; audit fields and
            // ResourceDataObj are ignored.
            return this.Seq != ir.Seq || this.FileName != ir.FileName || this.FileExt != ir.FileExt || this.ResourceData != ir.ResourceData;
        }

        public string SaveToFile(string fullPath)
        {
            if (this.ResourceDataObj == null) throw new QBException(QBErrorInfoManager.GetError("{1BCD4AB4-6AF3-4974-BA3B-F50321ED8014}", "资源对象的内容尚未加载"));
            // A path ending in a slash is treated as a folder. For example, "out/" with Sid "a1"
            // and FileExt ".png" becomes "out/a1.png", and that final path is returned.
            if (fullPath[fullPath.Length - 1] == '\\' || fullPath[fullPath.Length - 1] == '/') fullPath += this.Sid + this.FileExt;
            this.ResourceDataObj.SaveDataToFile(fullPath);
            return fullPath;
        }

        public void ExtractToPath(string path, Func<string, bool> entryFilter = null,  string password = null)
        {
            this.ResourceDataObj.ExtractToPath(path, entryFilter ,password);
        }
    }
}
