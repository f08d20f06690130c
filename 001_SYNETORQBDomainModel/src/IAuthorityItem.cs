namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 权限条目 接口
    /// </summary>
    public interface IAuthorityItem
    {
        /// <summary>
        /// 获取对象类型
        /// </summary>
        /// <returns></returns>
        AuthorityItemType GetItemType();

        /// <summary>
        /// 获取 序列化字符串
        /// </summary>
        /// <returns></returns>
        string GetParams();

        /// <summary>
        /// 载入字符串
        /// </summary>
        /// <param name="s"></param>
        void ResolveParams(string s);

        /// <summary>
        /// 合并 权限
        /// </summary>
        /// <param name="authItems"></param>
        void Merge(params IAuthorityItem[] authItems);
    }    
        
}
