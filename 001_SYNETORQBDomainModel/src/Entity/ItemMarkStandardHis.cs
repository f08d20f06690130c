/*
 * History row for a mark standard at one Version. StandardType is an integer, and Data and
 * Interactions are the same raw strings that ItemMarkStandard parses, kept with memo, explanation,
 * and creator and modifier details.
 */
using System;

namespace SYNETOR.QB.DomainModel.Entity
{
    public class ItemMarkStandardHis : BaseEntity
    {
        public string Sid { get; set; }
        public int StandardType { get; set; }
        public string ItemSid { get; set; }
        public string Data { get; set; }
        public string Interactions { get; set; }
        public string Memo { get; set; }
        public string Explain { get; set; }
        public DateTime CreateTime { get; set; }
        public string CreatorSid { get; set; }
        public string CreatorCode { get; set; }
        public DateTime ModifyTime { get; set; }
        public string ModifierSid { get; set; }
        public string ModifierCode { get; set; }
        public int Version { get; set; }
    }
}
