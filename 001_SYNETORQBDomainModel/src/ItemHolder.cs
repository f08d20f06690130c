/*
 * Describes one slot in a composed paper. The slot is either pinned to a specific item by ItemSid
 * or selected by a JSON Filter, and carries its sequence and full points. ResolveItemsFilter gives
 * the pinned Sid priority and otherwise falls back to the parsed filter. TemplateClone copies the
 * slot under a new Sid.
 */
using SYNETOR.Infrastructure.Linq.DynamicQuery;
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.DomainModel.Exception;
using Newtonsoft.Json;


namespace SYNETOR.QB.DomainModel
{
    public class ItemHolder
    {
        public string Sid { get; set; }

        public int Seq { get; set; }

        /// <summary>
        /// 超级多态题元素。
        /// 超级多态题，这个 Filter 不用赋值。另外在生成超级多态题时，FullPoints 可以是 null。
        /// </summary>
        public string Filter { get; set; }

        /// <summary>
        /// 题对象（用于指定使用具体题组卷）。
        /// 如果为 null 则是普通合成Item。
        /// 如果不为 null，一定是 SubItem 题型。
        /// </summary>
        public string ItemSid { get; set; }

        /// <summary>
        /// (全对)分值
        /// 例如
        /// 20分的选择填空题，这个值是20
        /// 超级多态题，这个值是 null
        /// 【注意】这个属性是从 Item.FullPoints (1) 改来的，(1)里表示分值是 decimal。
        /// </summary>
        public decimal? FullPoints { get; set; }

        /// <summary>
        /// Excluded from JSON so the bound item is not serialized along with the holder.
        /// </summary>
        [JsonIgnore]
        public Item BoundedItem { get; set; }

        public IFilter ResolveFilter()
        {
            // A null or empty Filter yields null, meaning no filter applies.
            if (!string.IsNullOrEmpty(Filter))
            {
                var filterGroups = FilterGroups.FromJsonStr(Filter);
                return filterGroups.ResolveFilter();
            }
            return null;
        }

        /// <summary>
        /// 返回带配置的ItemsFilter, 如果没有ItemSid不带配置
        /// </summary>
        /// <returns></returns>
        public IFilter ResolveItemsFilter()
        {
            // A pinned ItemSid takes priority over Filter and becomes a single Sid-equals
            // condition.
            if (!string.IsNullOrEmpty(ItemSid))
            {
                CommonFilter cf = new CommonFilter();
                cf.Key = "Sid";
                cf.Operator = FilterOperator.Equal;
                cf.Value = new object[] { ItemSid };
                return cf;
            }
            else
            {
                return ResolveFilter();
            }
        }

        public ItemHolder TemplateClone()
        {
            // The copy gets a fresh Sid and keeps Filter, FullPoints, ItemSid and Seq, but
            // BoundedItem is not carried over.
            return new ItemHolder() { Sid = BaseEntity.NewGuidStr(), Filter = this.Filter, FullPoints = this.FullPoints, ItemSid = this.ItemSid, Seq = this.Seq };
        }
    }
}
