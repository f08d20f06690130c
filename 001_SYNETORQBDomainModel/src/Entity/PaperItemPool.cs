/*
 * Links a paper to an item in its pool, both by key and by navigation.
 */
namespace SYNETOR.QB.DomainModel.Entity
{
    public class PaperItemPool : BaseEntity
    {
        public virtual Paper Owner { get; set; }
        public Item PoolItem { get; set; }
        public string Paper { get; set; }
        public string Item { get; set; }
    }
}
