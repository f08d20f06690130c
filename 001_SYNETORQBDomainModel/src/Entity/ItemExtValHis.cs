using System;

namespace SYNETOR.QB.DomainModel.Entity
{
    public class ItemExtValHis : BaseEntity
    {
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
        public int TargetType { get; set; }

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

        /// <summary>
        ///     试题版本
        /// </summary>
        public int Version { get; set; }
    }
}
