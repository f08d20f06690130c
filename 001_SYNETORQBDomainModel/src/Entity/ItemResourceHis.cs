/*
 * History row for an item's resource at one Version. Resource and target types are integers, the
 * file name and extension are kept as given, ResourceData is stored as a string, and creator
 * details are included. ModifyTime and the modifier fields may be null.
 */
using System;

namespace SYNETOR.QB.DomainModel.Entity
{
    public class ItemResourceHis : BaseEntity
    {
        public string Sid { get; set; }
        public int ResourceType { get; set; }
        public string Item { get; set; }
        public int TargetType { get; set; }
        public string TargetSid { get; set; }
        public int Seq { get; set; }
        public string FileName { get; set; }
        public string FileExt { get; set; }
        public string ResourceData { get; set; }
        public DateTime CreateTime { get; set; }
        public string CreatorSid { get; set; }
        public string CreatorCode { get; set; }
        public DateTime? ModifyTime { get; set; }
        public string ModifierSid { get; set; }
        public string ModifierCode { get; set; }
        public int Version { get; set; }
    }
}
