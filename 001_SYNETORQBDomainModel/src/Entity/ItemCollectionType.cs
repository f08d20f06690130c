namespace SYNETOR.QB.DomainModel.Entity
{
    /// <summary>
    ///  部件集合类型 
    /// </summary>
    public enum ItemCollectionType
    {
        Default = 0
    }
}
