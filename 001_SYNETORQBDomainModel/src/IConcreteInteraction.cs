using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.DomainModel.Mark;
using System.Collections.Generic;

namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 交互方式
    /// </summary>
    public interface IConcreteInteraction
    {
        SYNETOR.QB.DomainModel.Entity.Interaction Owner { get; set; }

        /// <summary>
        /// 标记标准
        /// </summary>
        SYNETOR.QB.DomainModel.Mark.IMarkStandard MarkStandard { get; set; }

        /// <summary>
        ///  转化成XML字符串
        /// </summary>
        /// <returns></returns>
        string ConvertConcreteParams();

        string DuplicateConcreteParams(IEnumerable<KeyValuePair<string, string>> sidMapping);

        /// <summary>
        /// 设置资源列表
        /// </summary>
        /// <param name="resourceList"></param>
        void SetResources(IEnumerable<Resource> resourceList);

        /// <summary>
        /// 指定资源是否被做为参数引用
        /// </summary>
        /// <param name="resource"></param>
        /// <returns></returns>
        bool HasRef(Resource resource);

        /// <summary>
        /// 调整参数
        /// </summary>
        void Adjust(List<IAdaptiveParameter> adaptiveParams);

        /// <summary>
        /// 自适应生成参数
        /// </summary>
        /// <returns></returns>
        List<IAdaptiveParameter> Adaptive(bool doAdaptiveAction = true);


        /// <summary>
        /// 数据（参数等）校验。若失败抛出异常
        /// </summary>
        void CheckData();


        /// <summary>
        /// 建立答案
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        IInteractionReply CreateReply(params object[] args);


        /// <summary>
        /// 生成示范性回答
        /// </summary>
        /// <returns></returns>
        string GenerateReplySample();

    }

}
