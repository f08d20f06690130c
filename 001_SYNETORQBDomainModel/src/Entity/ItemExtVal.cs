namespace SYNETOR.QB.DomainModel.Entity
{
    public class ItemExtVal : BaseEntity
    {
        /// <summary>
        ///     扩展属性所对应的对象，比如试题是个BizObjectType.Item类型对象
        /// </summary>
        public virtual object TargetObject { get; set; }

        /// <summary>
        ///     扩展属性定义实体
        /// </summary>
        public virtual Attr Attr { get; set; }

        /// <summary>
        ///     扩展属性对应目标对象SID
        /// </summary>
        public string TargetSid { get; set; }

        /// <summary>
        ///     扩展属性定义对应的SID
        /// </summary>
        public string AttrSid { get; set; }

        /// <summary>
        ///     扩展属性对应目标对象类型
        /// </summary>
        public BizObjectType TargetType { get; set; }

        /// <summary>
        ///     扩展属性所在试题SID
        /// </summary>
        public string TargetItem { get; set; }

        /// <summary>
        ///     String类型值
        /// </summary>
        public string ValString { get; set; }

        /// <summary>
        ///     Numeric类型值
        /// </summary>
        public decimal? ValNumeric { get; set; }
    }
}
