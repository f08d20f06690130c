/*
 * Pairs a sequence number with a content string.
 */
namespace SYNETOR.QB.DomainModel.Entity
{
    public class ExportInfo : BaseEntity
    {
        /// <summary>
        /// 序列号
        /// </summary>
        public int Seq { get; set; }

        public string Content { get; set; }
    }
}
