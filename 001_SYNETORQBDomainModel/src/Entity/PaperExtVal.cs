/*
 * Holds one extended attribute value for a paper, linking Paper and Attr by key and by navigation,
 * with the value kept as text or as a nullable number.
 */
namespace SYNETOR.QB.DomainModel.Entity
{
    using System;

    public class PaperExtVal : BaseEntity
    {
        public virtual SYNETOR.QB.DomainModel.Entity.Paper Owner { get; set; }
        public virtual Attr Attr { get; set; }
        public string PaperSid { get; set; }
        public string AttrSid { get; set; }
        public string ValString { get; set; }
        public Nullable<decimal> ValNumeric { get; set; }
    }
}
