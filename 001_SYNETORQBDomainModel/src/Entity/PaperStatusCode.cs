/*
 * Defines one paper status code, with its name and memo, within a domain.
 */
namespace SYNETOR.QB.DomainModel.Entity
{
    public class PaperStatusCode:BaseEntity
    {
        public string Domain { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public string Memo { get; set; }
    }
}
