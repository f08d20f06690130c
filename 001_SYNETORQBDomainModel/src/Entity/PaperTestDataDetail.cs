/*
 * Stores section-level score data under a PaperTestData, with Section and Set numbers, the reply,
 * its score and count, and the same statistics fields the parent carries.
 */
namespace SYNETOR.QB.DomainModel.Entity
{
    using System;

    /// <summary>
    /// 考生的分节成绩存储表
    /// </summary>
    public class PaperTestDataDetail : BaseEntity
    {
        public string PtdSid { get; set; }
        public int Section { get; set; }
        public int Set { get; set; }
        public string ReplyText { get; set; }
        public string Reply { get; set; }
        public Nullable<decimal> Score { get; set; }
        public Nullable<long> Count { get; set; }
        public string ExtData { get; set; }
        public Nullable<long> Totals { get; set; }
        public Nullable<long> Marks { get; set; }
        public Nullable<decimal> ScoreFull { get; set; }
        public Nullable<decimal> ScoreAvg { get; set; }
        public Nullable<decimal> ScoreStd { get; set; }
        public Nullable<decimal> ScoreDis { get; set; }
        public Nullable<decimal> ScoreMax { get; set; }
        public Nullable<decimal> ScoreMin { get; set; }

        /// <summary>
        /// Navigation back to the owning PaperTestData, whose details collection holds this row.
        /// </summary>
        public virtual SYNETOR.QB.DomainModel.Entity.PaperTestData PaperTestData { get; set; }
    }
}
