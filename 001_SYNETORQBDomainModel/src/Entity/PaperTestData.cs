/*
 * Stores a candidate's per-question score data for a paper within a test and subject. It has
 * nullable fields for totals, marks and score statistics, plus a collection of section-level
 * details.
 */
namespace SYNETOR.QB.DomainModel.Entity
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 考生的小题级成绩存储表
    /// </summary>
    public class PaperTestData : BaseEntity
    {
        public string Sid { get; set; }
        public string TestCode { get; set; }
        public string SubjectCode { get; set; }
        public string SubjectName { get; set; }
        public int ViewOrder { get; set; }
        public string Paper { get; set; }
        public int Seq { get; set; }
        public string RefData { get; set; }
        public string AnswerText { get; set; }
        public Nullable<long> Totals { get; set; }
        public Nullable<long> Marks { get; set; }
        public Nullable<decimal> ScoreFull { get; set; }
        public Nullable<decimal> ScoreAvg { get; set; }
        public Nullable<decimal> ScoreStd { get; set; }
        public Nullable<decimal> ScoreDis { get; set; }
        public Nullable<decimal> ScoreMax { get; set; }
        public Nullable<decimal> ScoreMin { get; set; }
        public string ExtData { get; set; }

        public virtual ICollection<SYNETOR.QB.DomainModel.Entity.PaperTestDataDetail> PaperTestDataDetails { get; set; }

        public PaperTestData()
        {
            // Defaults ViewOrder and Seq to 1 and starts with an empty details list, so a new
            // instance can take details without a null check.
            this.ViewOrder = 1;
            this.Seq = 1;
            this.PaperTestDataDetails = new List<PaperTestDataDetail>();
        }
    }
}
