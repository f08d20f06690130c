/*
 * Data-only record holding a sequence number, version string, source tag, memo and creation date.
 */
using System;

namespace SYNETOR.QB.DomainModel.Entity
{
    public class DbVersion : BaseEntity
    {
        public int Seq { get; set; }

        public string Version { get; set; }

        public string SourceTag { get; set; }

        public string Memo { get; set; }

        public DateTime CreateDate { get; set; }
    }
}
