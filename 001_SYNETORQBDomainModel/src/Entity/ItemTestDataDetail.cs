/*
 * One numbered reply under ItdSid, held as text or as a file, with a nullable score and total.
 */
namespace SYNETOR.QB.DomainModel.Entity
{
    public class ItemTestDataDetail : BaseEntity
    {
        public string ItdSid { get; set; }
        public int Seq { get; set; }
        public string ReplyText { get; set; }
        public string ReplyFile { get; set; }
        public decimal? Score { get; set; }
        public long? Totals { get; set; }
        public string ExtData { get; set; }
    }
}
