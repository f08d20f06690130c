/*
 * Data-only record linked to a paper through PaperSid. It stores a name, a memo, a TransferData
 * string and creator information.
 */
using System;
using Newtonsoft.Json;

namespace SYNETOR.QB.DomainModel.Entity
{
    public class DerivePaper : BaseEntity
    {
        public string Sid { get; set; }

        public string PaperSid { get; set; }

        public string Name { get; set; }

        public string Memo { get; set; }

        public string TransferData { get; set; }

        public string CreatorSid { get; set; }
        public string CreatorCode { get; set; }

        public DateTime CreateTime { get; set; }
    }
}
