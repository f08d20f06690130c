/*
 * Models a free-text interaction whose parameters are a maximum length and view settings. It
 * serializes those four fields to JSON, needs no shuffling or Sid remapping, and counts every
 * non-HTML resource as referenced. CreateReply accepts at most one string argument, and
 * GenerateReplySample builds a random letter string capped at 128 characters.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Newtonsoft.Json;

using SYNETOR.QB.DomainModel.Mark;
using SYNETOR.QB.DomainModel.Exception;
using SYNETOR.QB.DomainModel.Entity;

namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 纯文本交互。
    /// </summary>
    public class InteractionPlainText : IConcreteInteraction
    {
        /// <summary>
        /// 所属交互。
        /// </summary>
        public Interaction Owner { get; set; }

        /// <summary>
        /// 标准。
        /// </summary>
        public IMarkStandard MarkStandard { get; set; }

        /// <summary>
        /// 最大长度。
        /// </summary>
        public int MaxLength { get; set; }

        /// <summary>
        /// 视图长度。
        /// </summary>
        public int ViewLength { get; set; }

        /// <summary>
        /// 视图行数。
        /// </summary>
        public int ViewRows { get; set; }

        /// <summary>
        /// 视图类型。
        /// </summary>
        public InteractionPlainTextType ViewType { get; set; }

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
            // Null tells callers there is nothing to shuffle, so Adjust is a no-op.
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
            // The anonymous object fixes the JSON field names; ViewType is written with Json.NET's
            // default enum handling.
            var param = new { MaxLength = MaxLength, ViewLength = ViewLength, ViewRows = ViewRows, ViewType = ViewType };
            return JsonConvert.SerializeObject(param);
        }

        /// <summary>
        /// 复制一个交互参数，替换材料Sid
        /// </summary>
        /// <param name="sidMapping">Key是旧的材料Sid</param>
        /// <returns></returns>
        public string DuplicateConcreteParams(IEnumerable<KeyValuePair<string, string>> sidMapping)
        {
            // No option content holds material Sids, so a duplicate is just the same parameters.
            return ConvertConcreteParams();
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
            // True for any resource that is not HTML and false for HTML resources; the text itself
            // is never inspected.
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
            // Zero arguments returns an unparsed reply. One string or null is parsed as answer
            // text. A non-string argument or more than one argument throws QBException.
            InteractionPlainTextReply reply = new InteractionPlainTextReply(this);
            if (args.Length > 1)
            {
                throw new QBException(QBErrorInfoManager.GetError("{84FBF7A6-DD3B-45DA-A253-852DA5F792E3}", "无效的调用参数"));
            }
            if (args.Length == 1)
            {
                if (!(args[0] is string || args[0] == null))
                {
                    throw new QBException(QBErrorInfoManager.GetError("{84FBF7A6-DD3B-45DA-A253-852DA5F792E3}", "无效的调用参数"));
                }
                else
                {
                    reply.ParseValue((string)args[0]);
                }
            }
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
            // There are 52 candidate letters, used as the upper bound for the random index.
            int replyLength = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz".Length;
            // A MaxLength of 0 means unlimited and gives 128. Otherwise the smaller value is used,
            // so 50 gives 50 and 300 gives 128.
            int length = this.MaxLength == 0 ? 128 : Math.Min(128, this.MaxLength);
            var sb = new StringBuilder();
            for (int i = 0; i < length; i++)
            {
                // Each character is drawn independently and uniformly from the 52 letters.
                sb.Append("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz"[_rnd.Next(replyLength)]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// A single shared Random avoids identical sequences from instances created in quick
        /// succession.
        /// </summary>
        private static Random _rnd = new Random();
    }
}
