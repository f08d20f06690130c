namespace SYNETOR.QB.DomainModel.Entity
{
    public class ExtVal : BaseEntity
    {
        ///<summary>
        ///对应的业务对象Sid
        ///</summary>
        public string TargetSid { get; set; }

        ///<summary>
        ///属性Sid
        ///</summary>
        public string AttrSid { get; set; }

        ///<summary>
        ///业务域
        ///</summary>
        public string Domain { get; set; }

        ///<summary>
        ///对象类型
        ///</summary>
        public BizObjectType TargetType { get; set; }

        /// <summary>
        /// String型属性值
        /// </summary>
        public string ValString { get; set; }

        /// <summary>
        /// Decimal型属性值
        /// </summary>
        public decimal? ValNumeric { get; set; }
    }
}
