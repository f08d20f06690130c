namespace SYNETOR.QB.DomainModel.Entity
{
    public class ItemRefDef : BaseEntity
    {
        /// <summary>
        ///     关系类型
        /// </summary>
        public string RefType { get; set; }

        /// <summary>
        ///     泛型可用于记录注释，如
        ///     上移前导
        ///     下移后继
        /// </summary>
        public string Memo { get; set; }
    }
}
