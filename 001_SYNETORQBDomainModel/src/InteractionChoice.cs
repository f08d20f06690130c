/*
 * Models a multiple-choice interaction whose options are HTML fragments. Parameters are serialized
 * to JSON either as they are or, for duplication, with cloned options whose content has old Sids
 * replaced by new ones. Shuffling runs in two steps: Adaptive builds an OrderAdaptiveParameter
 * from ShuffleSetting, and Adjust applies such parameters by remapping AnswerText and reordering
 * OptionList in place. CheckData validates the selection limit and rejects options with identical
 * plain text. CreateReply builds replies from a string or an index array, and GenerateReplySample
 * produces a random, sorted letter answer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

using SYNETOR.QB.DomainModel.Mark;
using System;
using SYNETOR.QB.DomainModel.Entity;

using SYNETOR.QB.DomainModel.Exception;
using HtmlAgilityPack;
using SYNETOR.Infrastructure.Text;

namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 选择题交互。
    /// </summary>
    public class InteractionChoice : IConcreteInteraction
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
        /// 填写的答案最多有几个选项。比如四选二，就是指最多填“选了哪两项”。
        /// </summary>
        public int MaxSelectCount { get; set; }

        /// <summary>
        /// 随机(0表示不随机,1表示随机,每一次都重新计算)
        /// </summary>
        public string ShuffleSetting { get; set; }

        /// <summary>
        /// 选项的排列方式 (0表示按行顺序靠左排列;1表示按列顺序靠上排列;2表示按行顺序靠右排列;3表示按列顺序靠下排列)
        /// </summary>
        public int OptionLayout { get; set; }


        /// <summary>
        /// 答案，是排序好的。
        /// </summary>
        public string AnswerText { get; set; }

        /// <summary>
        /// 选项。
        /// </summary>
        public List<HtmlResource> OptionList { get; set; }

        /// <summary>
        /// 返回实际可以填写的最大选项数。
        /// </summary>
        public int AllowMaxSelectCount
        {
            get
            {
                // A MaxSelectCount of 0 means no explicit limit, so every option may be picked;
                // with 4 options and a limit of 0 the result is 4.
                if (this.MaxSelectCount != 0)
                {
                    return MaxSelectCount;
                }
                else
                {
                    return this.OptionList.Count;
                }
            }
        }

        /// <summary>
        /// 构建Param
        /// </summary>
        /// <returns></returns>
        public string ConvertConcreteParams()
        {
            // The anonymous object fixes the JSON field names; each option is written with its Sid
            // and Content.
            var param = new { MaxSelectCount = MaxSelectCount, ShuffleSetting = ShuffleSetting, OptionLayout = OptionLayout, AnswerText = AnswerText, OptionList = OptionList };
            return JsonConvert.SerializeObject(param);
        }

        /// <summary>
        /// 复制一个交互参数，替换材料Sid
        /// </summary>
        /// <param name="sidMapping">Key是旧的材料Sid</param>
        /// <returns></returns>
        public string DuplicateConcreteParams(IEnumerable<KeyValuePair<string, string>> sidMapping)
        {
            // If OptionList is null, the JSON gets an empty array here, while
            // ConvertConcreteParams writes null.
            List<HtmlResource> options = new List<HtmlResource>();
            if (OptionList != null)
            {
                // The mapping is materialized once so it is not re-enumerated for every option.
                var list = sidMapping.ToList();
                foreach (HtmlResource option in OptionList)
                {
                    // Clone gives each copied option a new Sid, so the duplicate does not share
                    // option identities with the source.
                    HtmlResource o = (HtmlResource)option.Clone();
                    foreach (var x in list)
                    {
                        // Each old Sid string found in the content is replaced by its new Sid, in
                        // mapping order.
                        o.Content = o.Content.Replace(x.Key, x.Value);
                    }
                    options.Add(o);
                }
            }
            var param = new { MaxSelectCount = MaxSelectCount, ShuffleSetting = ShuffleSetting, OptionLayout = OptionLayout, AnswerText = AnswerText, OptionList = options };
            return JsonConvert.SerializeObject(param);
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
            // Any resource that is not HTML counts as referenced; only HTML resources are checked
            // against option content.
            if (resource.ResourceType != ResourceType.Html)
            {
                return true;
            }
            if (OptionList == null)
            {
                return false;
            }
            foreach (HtmlResource hr in OptionList)
            {
                // Null options are skipped so one missing entry does not break the scan.
                if (hr == null)
                {
                    continue;
                }
                if (hr.HasRef(resource))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 是否需要打乱
        /// </summary>
        /// <returns></returns>
        public bool CanShuffle()
        {
            if (string.IsNullOrEmpty(ShuffleSetting))
            {
                return false;
            }
            // Any character other than '0' turns shuffling on; for example "00" gives false and
            // "01" gives true.
            return ShuffleSetting.Any(x => x != '0');
        }

        /// <summary>
        /// 设置自适应参数回到交互上
        /// 此操作一般发生在作答初始化之后
        /// 对应Adaptive(bool doAdaptiveAction = true) 不为null的情况
        /// </summary>
        /// <param name="adaptiveParams">自适应参数</param>
        public void Adjust(List<IAdaptiveParameter> adaptiveParams)
        {
            // A null list means there is nothing to apply, which matches interactions whose
            // Adaptive returns null.
            if (adaptiveParams == null)
            {
                return;
            }
            foreach (var param in adaptiveParams)
            {                
                // Only order parameters are applied. AnswerText is translated first, and then the
                // options are reordered in place, so both stay consistent under the same
                // permutation.
                if (param is OrderAdaptiveParameter)
                {
                    this.AnswerText =((OrderAdaptiveParameter) param).TransString(this.AnswerText);
                    ((OrderAdaptiveParameter)param).ReArrange<HtmlResource>(this.OptionList);
                }
            }
        }

        /// <summary>
        /// 获得自适应参数
        /// </summary>
        /// <param name="doAdaptiveAction">是否真实调整组合顺序如果为true需要调用Adjust(IList<IAdaptiveParameter> adaptiveParams)方法</param>
        /// <returns>自适应参数</returns>
        public List<IAdaptiveParameter> Adaptive(bool doAdaptiveAction = true)
        {
            // One parameter is always returned, even when CanShuffle is false and no shuffle was
            // done.
            var adaptiveParam = new OrderAdaptiveParameter();
            if (CanShuffle())
            {
                adaptiveParam.Shuffle<HtmlResource>(this.OptionList, this.ShuffleSetting, doAdaptiveAction);
                if (doAdaptiveAction == true)
                {
                    adaptiveParam.TransString(this.AnswerText);
                }
            }
            return new List<IAdaptiveParameter>(){adaptiveParam};
        }

        /// <summary>
        /// 检查数据的合法性
        /// </summary>
        public void CheckData()
        {
            // MaxSelectCount must lie between 0 and the option count; 0 is accepted and means no
            // limit (see AllowMaxSelectCount).
            if (this.MaxSelectCount < 0 || this.MaxSelectCount > this.OptionList.Count)
            {
                var error = QBErrorInfoManager.GetError("{876D6142-07E8-4F49-8BE0-4D0C39236000}", "选择交互允许的最大选项数量{0}错误");
                error.info = string.Format(error.info, this.MaxSelectCount);
                throw new QBException(error);
            }
            // With fewer than two options, no duplicate can exist, so the HTML parsing is skipped.
            if (this.OptionList.Count > 1)
            {
                // 对于每个材料，先从 html 中去除 img 标签，然后变成纯文本，检查纯文本不能有重复的。
                HashSet<string> optionsContent = new HashSet<string>();
                for (int i = 0; i < this.OptionList.Count; i++)
                {
                    var item = this.OptionList[i];
                    HtmlDocument htmlDoc = new HtmlDocument();
                    htmlDoc.LoadHtml(item.Content);
                    // Each img tag is replaced by a node built from its src value, so image-only
                    // options differ when their sources differ.
                    var imgTags = htmlDoc.DocumentNode.SelectNodes("//img");
                    if (imgTags != null)
                    {
                        foreach (var tag in imgTags)
                        {
                            HtmlNode newNode = HtmlNode.CreateNode(tag.GetAttributeValue("src", ""));//新建节点
                            tag.ParentNode.ReplaceChild(newNode, tag); //替换图片节点
                        }
                    }

                    string plainText = HtmlUtils.GetPlainText(htmlDoc).Trim();
                    // The set is still empty at i = 0, so the first option is never compared. For
                    // options "A", "B", "A", the third throws.
                    if (i != 0 && optionsContent.Contains(plainText))
                    {
                        throw new QBException(QBErrorInfoManager.GetError("{90B09512-BE24-4AF2-B455-F9687011653B}", "选择交互的选项内容存在重复"));
                    }

                    // The last option is never added, because nothing after it is compared against
                    // the set.
                    if (i != this.OptionList.Count - 1)
                    {
                        optionsContent.Add(plainText);
                    }
                }
            }
        }

        /// <summary>
        /// A single Random shared by all instances avoids repeated seeds when many samples are
        /// generated in quick succession.
        /// </summary>
        private static Random _rnd = new Random();
        /// <summary>
        /// 构造一个交互的自适应参数
        /// </summary>
        /// <param name="args">
        /// 如果为string则是AnswerText；
        /// 如果为int[]则是种子+选项内容文本的字符串连接起来之后的hash%组合数而得到的组合结果组成个下标集合(Permutation/Combination)
        /// </param>
        /// <returns>一个交互的自适应参数</returns>
        public IInteractionReply CreateReply(params object[] args)
        {
            InteractionChoiceReply reply = new InteractionChoiceReply(this);
            // No arguments gives an unparsed reply. One string or null is parsed as answer text,
            // and one int[] is parsed as indices. Any other argument, or more than one, throws
            // QBException.
            if (args.Length > 1)
            {
                throw new QBException(QBErrorInfoManager.GetError("{84FBF7A6-DD3B-45DA-A253-852DA5F792E3}", "无效的调用参数"));
            }
            if (args.Length == 1)
            {
                if (args[0] is string || args[0] == null)
                {
                    reply.ParseValue((string)args[0]);
                }
                else if (args[0] is int[])
                {
                    reply.ParseValue((int[])args[0]);
                }
                else
                {
                    throw new QBException(QBErrorInfoManager.GetError("{84FBF7A6-DD3B-45DA-A253-852DA5F792E3}", "无效的调用参数"));
                }
            }
            return reply;
        }

        /// <summary>
        /// 根据两个选择交互的Option绑定的HtmlResource的Sid 生成可以匹配的Sid字典
        /// </summary>
        /// <param name="oldInteractionChoice"></param>
        /// <returns></returns>
        public IEnumerable<KeyValuePair<string, string>> GetOptionSidMapping(InteractionChoice oldInteractionChoice)
        {
            var result = new List<KeyValuePair<string, string>>();
            // Options are paired by position up to the shorter list, mapping old Sid to new Sid; 4
            // old and 3 new options give 3 pairs.
            if (this.OptionList != null & oldInteractionChoice.OptionList != null)
            {
                for (int i = 0; i < this.OptionList.Count && i < oldInteractionChoice.OptionList.Count; i++)
                {
                    result.Add(new KeyValuePair<string, string>(oldInteractionChoice.OptionList[i].Sid, this.OptionList[i].Sid));
                }
            }
            return result;
        }

        /// <summary>
        /// 生成回答作答正确的字符串，正确的意思是并不真实
        /// </summary>
        /// <returns>
        /// 作答正确的字符串
        /// </returns>
        public string GenerateReplySample()
        {
            // The count is drawn from 0 through AllowMaxSelectCount inclusive, so an empty answer
            // is possible.
            var replyCount = _rnd.Next(this.AllowMaxSelectCount + 1);
            char[] options = new char[this.OptionList.Count];
            // Each option gets its letter in order: A for index 0, B for index 1, and so on.
            for (int index = 0; index < options.Length; index++)
            {
                options[index] = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz"[index];
            }
            // A Fisher–Yates pass swaps each position with a random earlier or equal one, giving a
            // uniform random order of the letters.
            for (int i = options.Length; i > 0; i--)
            {
                int targetIndex = _rnd.Next(i);
                char temp = options[i - 1];
                options[i - 1] = options[targetIndex];
                options[targetIndex] = temp;
            }
            var sb = new StringBuilder();
            // Taking the first replyCount letters and sorting them gives an answer in the sorted
            // form AnswerText uses; with 4 options, a shuffle "CADB" and a count of 2, the result
            // is "AC".
            foreach (var c in options.Take(replyCount).OrderBy(x => x))
            {
                sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
