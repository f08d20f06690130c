/*
 * Log entry for one item, recording an info text with its creation time and the creator's sid and
 * code.
 */
using System;

namespace SYNETOR.QB.DomainModel.Entity
{
    public class ItemLog : BaseEntity, IAddUserInfo
    {
        public string Sid { get; set; }
        public string Item { get; set; }
        public string Info { get; set; }
        public DateTime CreateTime { get; set; }
        public string CreatorSid { get; set; }
        public string CreatorCode { get; set; }
    }
}
