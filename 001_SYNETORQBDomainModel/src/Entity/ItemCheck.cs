/*
 * Record of one check on an item at a given ItemVersion: flag, task, comment, time, and the
 * checker's sid and code. A nullable CloseTime sits with the closer's comment, sid and code.
 */
using System;

namespace SYNETOR.QB.DomainModel.Entity
{
    public class ItemCheck : BaseEntity
    {
        public string Sid { get; set; }
        
        public string Item { get; set; }

        public int ItemVersion { get; set; }

        public bool CheckFlag { get; set; }

        public string CheckTask { get; set; }

        public string CheckComment { get; set; }

        public DateTime CheckTime { get; set; }

        public string CheckerSid { get; set; }

        public string CheckerCode { get; set; }

        public DateTime? CloseTime { get; set; }

        public string CloseComment { get; set; }

        public string CloserSid { get; set; }

        public string CloserCode { get; set; }
    }
}
