/*
 * Figures for one interaction of one item version within a test and subject, linked by sid to the
 * interaction and its mark standard. The score figures, Totals and Marks are all nullable, and
 * ExtData carries extra data as a string.
 */
namespace SYNETOR.QB.DomainModel.Entity
{
    public class ItemTestData : BaseEntity
    {
        public string Sid { get; set; }
        public string TestCode { get; set; }
        public string SubjectCode { get; set; }
        public string SubjectName { get; set; }
        public string ItemSid { get; set; }
        public int ItemVersion { get; set; }
        public int InteractionSeq { get; set; }
        public string InteractionSid { get; set; }
        public string MarkstandardSid { get; set; }
        public string AnswerText { get; set; }
        public decimal? ScoreFull { get; set; }
        public long? Totals { get; set; }
        public long? Marks { get; set; }
        public decimal? ScoreAvg { get; set; }
        public decimal? ScoreStd { get; set; }
        public decimal? ScoreDis { get; set; }
        public decimal? ScoreMax { get; set; }
        public decimal? ScoreMin { get; set; }
        public string ExtData { get; set; }
    }
}
