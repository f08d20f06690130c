namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 具有字符串类型的键
    /// </summary>
    public interface IKeyString
    {
        /// <summary>
        /// 获取键(字符串)
        /// </summary>
        /// <returns></returns>
        string GetKeyString();
    }
}
