/*
 * Describes one domain by Sid and Name, with its Db setting and a memo.
 */
namespace SYNETOR.QB.DomainModel.Entity
{
    public class QbDomain:BaseEntity
    {
        public string Sid { get; set; }
        public string Name { get; set; }
        public string Db { get; set; }
        public string Memo { get; set; }
    }
}
