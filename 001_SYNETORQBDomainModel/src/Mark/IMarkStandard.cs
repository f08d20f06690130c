using System.Collections.Generic;
using SYNETOR.QB.DomainModel.Entity;

namespace SYNETOR.QB.DomainModel.Mark
{
    /// <summary>
    /// 标记标准
    /// </summary>
    public interface IMarkStandard
    {
        /// <summary>
        /// 获取标记标准Vo
        /// </summary>
        MarkStandardType MarkStandardType { get;}

        /// <summary>
        /// 持有者（吸附）
        /// </summary>
        ItemMarkStandard Owner { get ; set; }

        /// <summary>
        /// 设置资源
        /// </summary>
        /// <param name="resourceList"></param>
        void SetResources(IEnumerable<Resource> resourceList);

        /// <summary>
        /// 整理评分标准
        /// </summary>
        void TidyMarkRule();

        /// <summary>
        /// 获取评分标准的描述文本
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        string GetDescription(MarkStandardDescriptionType type);

    }
}
