/*
 * Scores replies with an ordered list of (rule, feedback) pairs. Mark evaluates each rule against
 * the replies and combines the feedbacks of matching rules according to Mode: the first match, the
 * maximum, or the sum. Max and Sum use aggregation delegates taken from the first feedback, and
 * GetFull combines every feedback to find the best attainable result. Verify checks the
 * preconditions that Mark and GetFull rely on. The description methods read Owner, so Owner must
 * be set before they are called.
 */
using SYNETOR.Infrastructure.Basic;
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.DomainModel.Exception;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;


namespace SYNETOR.QB.DomainModel.Mark
{
    public class RulesMarkStandard<T> : IMarkStandard
        where T : class, IFeedBack
    {
        /// <summary>
        /// Returned when no rule matches, when Sum or Max finds nothing, and for an unrecognised
        /// Mode.
        /// </summary>
        public T DefaultFeedBack { get; set; }
        public CombineMode Mode { get; set; }

        /// <summary>
        /// A list rather than a dictionary keeps insertion order, which FirstMatch depends on, and
        /// allows the same rule to appear more than once.
        /// </summary>
        public List<KeyValuePair<IMarkRule, T>> RuleSet { get; set; }

        public enum CombineMode
        {
            [Description("首个匹配")]
            FirstMatch = 1,

            [Description("最大结果")]
            Max = 2,

            [Description("结果求和")]
            Sum = 3,
        }

        [JsonIgnore]
        public MarkStandardType MarkStandardType
        {
            get
            {
                return MarkStandardType.Rules;
            }
        }

        /// <summary>
        /// Owner is not serialized, so it must be reassigned after deserialization before any
        /// description method runs.
        /// </summary>
        [JsonIgnore]
        public ItemMarkStandard Owner { get; set; }

        public RulesMarkStandard()
        {
            RuleSet = new List<KeyValuePair<IMarkRule, T>>();
        }

        public void AddRule(IMarkRule rule, T feedBack)
        {
            RuleSet.Add(new KeyValuePair<IMarkRule, T>(rule, feedBack));
        }

        public T Mark(List<object> replies)
        {
            switch (Mode)
            {
                // Pairs are checked in list order. For example, with [A→2, B→5] and both rules
                // true, the result is 2.
                case CombineMode.FirstMatch:
                    {
                        foreach (KeyValuePair<IMarkRule, T> rule in RuleSet)
                    {
                        if (rule.Key.Evaluate(replies))
                        {
                                return rule.Value;
                            }
                        }
                        return DefaultFeedBack;
                }
                case CombineMode.Sum:
                {
                        // The accumulator starts as null and is passed as the left operand of the
                        // first call. If matches give 2 and 3, the result is add(add(null,2),3);
                        // if nothing matches, it stays null and DefaultFeedBack is used.
                        // RuleSet[0] is read before the loop, so an empty RuleSet throws here.
                        T result = default(T);
                        var method = RuleSet[0].Value.GetAddMethod;
                        foreach (var rule in RuleSet)
                        {
                            if (rule.Key.Evaluate(replies))
                            {
                                result = (T)method(result, rule.Value);
                            }
                        }

                        return result ?? DefaultFeedBack;
                }

                case CombineMode.Max:
                    {
                        T result = default(T);
                        // This works the same way as Sum, but folds with the max delegate of the
                        // first feedback: with matches 2 and 5, the result is max(max(null,2),5).
                        var method = RuleSet[0].Value.GetMaxMethod;
                        foreach (var rule in RuleSet)
                        {
                            if (rule.Key.Evaluate(replies))
                            {
                                result = (T)method(result, rule.Value);
                            }
                        }
                        return result ?? DefaultFeedBack;
                }

                default:
                    break;
            }
            return DefaultFeedBack;
        }


        /// <summary>
        /// Every pair is folded in regardless of matching. FirstMatch and Max also fold in
        /// DefaultFeedBack: with 2 and 5 and a default of 0, the result is
        /// max(max(max(null,2),5),0). Sum adds every feedback and leaves out DefaultFeedBack.
        /// </summary>
        public T GetFull()
        {
            switch (Mode)
            {
                case CombineMode.FirstMatch:
                case CombineMode.Max:
                    {
                        T result = default(T);
                        var method = RuleSet[0].Value.GetMaxMethod;
                        foreach (var rule in RuleSet)
                        {
                            result = (T)method(result, rule.Value);
                        }
                        return (T)method(result, DefaultFeedBack);
                    }

                case CombineMode.Sum:
                    {
                        T result = default(T);
                        var method = RuleSet[0].Value.GetAddMethod;
                        foreach (var rule in RuleSet)
                        {
                            result = (T)method(result, rule.Value);
                        }

                        return result;
                    }
                default:
                    break;
            }
            return DefaultFeedBack;
        }

        /// <summary>
        /// Only the first feedback's delegates are checked, because Mark and GetFull use only that
        /// feedback's delegates.
        /// </summary>
        public void Verify()
        {
            if (RuleSet == null || !RuleSet.Any())
            {
                throw new QBException(QBErrorInfoManager.GetError("{651B270E-8715-41D5-81AA-7E3DE52A4922}", "RulesMarkStandard至少应包含一条Rule", ""));
            }

            foreach (var item in RuleSet)
            {
                if (item.Value == null)
                {
                    throw new QBException(QBErrorInfoManager.GetError("{3ACBB981-B362-44A2-BFF6-67656ED32E73}", "Rule对应的FeedBack不能为空", ""));
                }
            }

            if (Mode == CombineMode.Max)
            {
                if (RuleSet[0].Value.GetMaxMethod == null)
                {
                    throw new QBException(QBErrorInfoManager.GetError("{B8B5E34A-BD26-4960-8929-E8010F207E95}", "FeedBack不支持Max聚合", ""));
                }
            }

            if (Mode == CombineMode.Sum)
            {
                if (RuleSet[0].Value.GetAddMethod == null)
                {
                    throw new QBException(QBErrorInfoManager.GetError("{91F95DFC-2864-4BB7-9061-F7CC4291C491}", "FeedBack不支持Sum聚合", ""));
                }
            }
        }


        public void SetResources(IEnumerable<Resource> resourceList)
        {
        }

        public bool HasRef(Resource resource)
        {
            return false;
        }

        /// <summary>
        /// Only keys that are AndOrMarkRule instances are tidied; other rules and all feedbacks are
        /// left unchanged.
        /// </summary>
        public void TidyMarkRule()
        {
            foreach (IMarkRule r in RuleSet.Select(x => x.Key))
            {
                if (r is AndOrMarkRule a)
                {
                    a.ClearInvalidLogic();
                }
            }
        }

        public string GetDescription(MarkStandardDescriptionType type)
        {
            switch (type)
            {
                case MarkStandardDescriptionType.Html:
                    return GetHtmlDescription();
                case MarkStandardDescriptionType.Text:
                    return GetTextDescription();
            }

            // Any description type other than Html or Text ends here.
            throw new NotImplementedException("未实现的描述类型！");
        }

        private string GetTextDescription()
        {
            StringBuilder sb = new StringBuilder();

            int count = 0;

            // The header joins the owner's interaction numbers with the mode label. For example,
            // InteractionSeqList [1,2] under Max gives "交互1 & 交互2 [" followed by the Max label and
            // "]".
            if (RuleSet.Count > 0)
            {
                List<string> interaList = new List<string>();
                foreach (int iseq in Owner.InteractionSeqList)
                {
                    interaList.Add("交互" + iseq);
                }

                sb.Append(string.Format("{0} [{1}]{2}", string.Join(" & ", interaList), Mode.GetDescription(), Environment.NewLine));
                foreach (KeyValuePair<IMarkRule, T> markRule in RuleSet)
                {
                    IMarkRule r = markRule.Key;

                    string prfix = "";
                    // Only a ScoreFeedBack adds a prefix, made from its Score formatted with "r"
                    // followed by "分:". Other feedback types add no prefix.
                    if (markRule.Value is ScoreFeedBack)
                    {
                        ScoreFeedBack ft = markRule.Value as ScoreFeedBack;
                        prfix = ft.Score.ToString("r") + "分:" + Environment.NewLine;
                    }

                    // Passing a null owner means a rule such as StringCompareMarkRule does not
                    // wrap its operator in the 不(...) negation form.
                    string ruleStr = r.GetTextDescription(Owner.StartInteraction, null);
                    ruleStr = string.Format("{0}{1}{2}", prfix, ruleStr, Environment.NewLine);
                    sb.Append(ruleStr);
                    count++;
                }
            }

            return sb.ToString();
        }

        private string GetHtmlDescription(bool typebool = false)
        {
            StringBuilder sb = new StringBuilder();

            int count = 0;

            if (RuleSet.Count > 0)
            {
                List<string> interaList = new List<string>();
                foreach (int iseq in Owner.InteractionSeqList)
                {
                    interaList.Add("交互" + iseq);
                }

                // The HTML version builds the same header as one two-column row, then adds one row
                // per rule with the score prefix in the first cell and the rule text in the
                // second.
                sb.Append("<table class='ruledescription'>");
                sb.Append(string.Format("<tr><td colspan='2'>{0} [{1}]</td></tr>", string.Join(" & ", interaList), Mode.GetDescription()));
                foreach (KeyValuePair<IMarkRule, T> markRule in RuleSet)
                {
                    IMarkRule r = markRule.Key;

                    string prfix = "";
                    if (markRule.Value is ScoreFeedBack)
                    {
                        ScoreFeedBack ft = markRule.Value as ScoreFeedBack;
                        prfix = ft.Score.ToString("r") + "分:" + Environment.NewLine;
                    }

                    string ruleStr = r.GetHtmlDescription(Owner.StartInteraction, null);
                    ruleStr = string.Format("<tr><td class='rule-td-first'>{0}</td><td class='rule-td-second'>{1}</td></tr>", prfix, ruleStr);
                    sb.Append(ruleStr);
                    count++;
                }
                sb.Append("</table>");
            }

            return sb.ToString();
        }
    }
}
