using System.Collections.Generic;

using Newtonsoft.Json;

using SYNETOR.QB.DomainModel.Mark;
using SYNETOR.QB.DomainModel.Exception;
using SYNETOR.QB.DomainModel.Entity;

namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 画图交互
    /// </summary>
    public class InteractionDiagram : IConcreteInteraction
    {
        /// <summary>
        /// 所属交互
        /// </summary>
        public Interaction Owner { get; set; }

        /// <summary>
        /// 标准。
        /// </summary>
        public IMarkStandard MarkStandard { get; set; }

        /// <summary>
        /// 调整顺序
        /// 此操作一般发生在作答初始化之后
        /// 对应Adaptive(bool doAdaptiveAction = true) 不为null的情况
        /// </summary>
        /// <param name="adaptiveParams">自适应参数</param>
        public void Adjust(List<IAdaptiveParameter> adaptiveParams)
        {

        }

        /// <summary>
        /// 获得自适应参数
        /// </summary>
        /// <param name="doAdaptiveAction">是否真实调整组合顺序如果为true需要调用Adjust(IList<IAdaptiveParameter> adaptiveParams)方法</param>
        /// <returns>自适应参数</returns>
        public List<IAdaptiveParameter> Adaptive(bool doAdaptiveAction = true)
        {
            return null;
        }

        /// <summary>
        /// 检查数据的合法性
        /// </summary>
        public void CheckData()
        {

        }
        /// <summary>
        /// 构建Param
        /// </summary>
        /// <returns></returns>
        public string ConvertConcreteParams()
        {
            var param = new { };
            return JsonConvert.SerializeObject(param);
        }

        /// <summary>
        /// 复制一个交互参数，替换材料Sid
        /// </summary>
        /// <param name="sidMapping">Key是旧的材料Sid</param>
        /// <returns></returns>
        public string DuplicateConcreteParams(IEnumerable<KeyValuePair<string, string>> sidMapping)
        {
            return this.ConvertConcreteParams();
        }

        /// <summary>
        /// 设置每个材料资源
        /// </summary>
        /// <param name="resourceList"></param>
        public void SetResources(IEnumerable<Resource> resourceList)
        {
        }

        /// <summary>
        /// 判断是否引用
        /// </summary>
        /// <returns></returns>
        public bool HasRef(Resource resource)
        {
            return resource.ResourceType != ResourceType.Html;
        }

        /// <summary>
        /// 构造一个交互的自适应参数
        /// </summary>
        /// <param name="args">
        /// 如果为string则是AnswerText；
        /// </param>
        /// <returns>一个交互的自适应参数</returns>
        public IInteractionReply CreateReply(params object[] args)
        {
            InteractionDiagramReply reply = new InteractionDiagramReply(this);
            if (args.Length != 1 || !(args[0] is string || args[0] == null))
            {
                throw new QBException(QBErrorInfoManager.GetError("{8FA0DFC5-5B16-428D-BEB8-ABFABFADA08E}", "无效的调用参数"));
            }
            reply.ParseValue((string)args[0]);
            return reply;
        }

        /// <summary>
        /// 生成回答作答正确的字符串，正确的意思是并不真实
        /// </summary>
        /// <returns>
        /// 作答正确的字符串
        /// </returns>
        public string GenerateReplySample()
        {
            // 这道题是没法得到正确作答的。甚至生成正确的作答示例的字符串，都有困难。所以只能返回 null
            // 因此我这里返回「null」，让界面按钮无效。
            return null;
        }
    }
}
