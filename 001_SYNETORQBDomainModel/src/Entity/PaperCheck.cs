/*
 * Holds one check of a paper: who checked it, when, with what flag and comment, plus the closing
 * details.
 */
namespace SYNETOR.QB.DomainModel.Entity
{
    using System;

    public class PaperCheck : BaseEntity
    {
        public string Sid { get; set; }
        public string Paper { get; set; }
        public bool CheckFlag { get; set; }
        public string CheckTask { get; set; }
        public string CheckComment { get; set; }
        public System.DateTime CheckTime { get; set; }
        public string CheckerSid { get; set; }
        public string CheckerCode { get; set; }
        /// <summary>
        /// Nullable, so a check can exist without any close information.
        /// </summary>
        public Nullable<System.DateTime> CloseTime { get; set; }
        public string CloseComment { get; set; }
        public string CloserSid { get; set; }
        public string CloserCode { get; set; }
    }
}
