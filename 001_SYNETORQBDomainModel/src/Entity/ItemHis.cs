/*
 * Flat history row for an item at one Version, stamped with VersionTime. It keeps the item's
 * domain, code, layout and attribute strings, status and lock flag, counts, full points, shuffle
 * setting, and creator and modifier details, with Style and Status as plain integers.
 */
using System;

namespace SYNETOR.QB.DomainModel.Entity
{
    public class ItemHis : BaseEntity
    {
        public string Sid { get; set; }
        public string Domain { get; set; }
        public string Code { get; set; }
        public int Style { get; set; }
        public string Layout { get; set; }
        public string AttributeSet { get; set; }
        public int Status { get; set; }
        public bool LockFlag { get; set; }
        public int SubitemCount { get; set; }
        public int InteractionCount { get; set; }
        public decimal FullPoints { get; set; }
        public string Instructions { get; set; }
        public string SubitemShuffle { get; set; }
        public int Version { get; set; }
        public DateTime CreateTime { get; set; }
        public string CreatorSid { get; set; }
        public string CreatorCode { get; set; }
        public DateTime ModifyTime { get; set; }
        public string ModifierSid { get; set; }
        public string ModifierCode { get; set; }
        public DateTime VersionTime { get; set; }
    }
}
