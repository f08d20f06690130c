using SYNETOR.QB.DomainModel.Entity;
using System.Collections.Generic;

namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 子题
    /// </summary>
    public interface IConcreteSubItem
    {
        /// <summary>
        /// 拥有者
        /// </summary>
        SYNETOR.QB.DomainModel.Entity.SubItem Owner { get; set; }

        /// <summary>
        ///  转化成XML字符串
        /// </summary>
        /// <returns></returns>
        string ConvertConcreteParams();

        /// <summary>
        /// 设置资源列表
        /// </summary>
        /// <param name="resourceList"></param>
        void SetResources(IEnumerable<Resource> resourceList);

        /// <summary>
        /// 创建HTML片断
        /// </summary>
        /// <returns></returns>
        System.IO.Stream CreateHtmlFrag(int startSnSeq = 1, IHtmlFragGenEngine htmlFragGenEngine = null);

        /// <summary>
        /// 获取文本快照
        /// </summary>
        string GetTextSnapShot();
    }

}
