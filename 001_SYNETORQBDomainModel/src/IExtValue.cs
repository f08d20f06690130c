namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    ///     扩展属性值（ExtCharValue、ExtNumValue、ExtListValue、ExtTreeValue）
    /// </summary>
    public interface IExtValue
    {
    }
}
