/*
 * Operation log record. Its constructor stamps CreateTime with local time, assigns a new Sid and
 * sets a fixed default Domain. Object initializer values run after the constructor, so callers can
 * override any of these.
 */
using System;

namespace SYNETOR.QB.DomainModel.Entity
{
    public class OpLog : BaseEntity
    {
        public string Sid { get; set; }
        public OpLogType OpType { get; set; }
        public string Domain { get; set; }
        public string Data { get; set; }
        public string Info { get; set; }
        public OpLogFlag Flag { get; set; }
        public string UserSid { get; set; }
        public string UserCode { get; set; }
        public string UserIp { get; set; }
        public DateTime CreateTime { get; set; }

        public OpLog()
        {
            this.InitializePartial();
        }

        private void InitializePartial()
        {
            this.CreateTime = DateTime.Now;
            this.Sid = NewGuidStr();
            this.Domain = "FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF";
        }
    }
}
