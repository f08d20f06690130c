/*
 * History row of an interaction at one Version, keyed to its item and sub-item, with the
 * interaction type stored as a plain integer.
 */
using System;

namespace SYNETOR.QB.DomainModel.Entity
{
    public class InteractionHis : BaseEntity
    {
        public string Sid { get; set; }
        public string Item { get; set; }
        public string Subitem { get; set; }
        public int Seq { get; set; }
        public int InteractionType { get; set; }
        public decimal? FullPoints { get; set; }
        public string Data { get; set; }
        public int Version { get; set; }

    }
}
