/*
 * Implements a composite scoring rule. A rule is either a leaf, tagged "MarkRule", with its own
 * full score, or a group whose child rules are combined by RuleOperType: 0 means "and" and 1 means
 * "or". GetDesc and GetFullScore walk the children recursively; IsMatchRule is left to subclasses.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;

namespace TALVEVEX.DorsaLin.DorsaLinRule.BaseClass
{
    /// <summary>
    /// 评分规则每个基类，所有评分规则都必须继承此类
    /// </summary>
    public class ScoringRuleBase : IScoringRule
    {
        /// <summary>
        /// Child rules in insertion order. GetSubScoringRule hands out this same list, so changes a
        /// caller makes to it alter the rule.
        /// </summary>
        private readonly List<IScoringRule> _lstScoringRule = new List<IScoringRule>();
        public ScoringRuleBase()
        {
            IsSingleSr = true;
        }

        public string ScoringDetail { get; set; }
        public int RuleOperType { get; set; }
        public IScoringRuleOperator SrOperator { get; set; }
        public IStdAnswer StdAnswer { get; set; }
        public IFindParseParam FindParseParam { get; set; }
        public bool IsSingleSr { get; set; }
        public string TagName { get; set; }

        public object KsAnsOperObject { get; set; }
        /// <summary>
        /// 当前规则的满分
        /// </summary> 
        public double FullScoreOfScoringRule { get; set; }

        public string GetScoringDetails()
        {
            return ScoringDetail;
        }

        /// <summary>
        /// 考生作答是否满足规则，由具体规则（WordSimpleScoringRule等）重写；规则组由ScorePointDefineOfMsOffice逐条判断
        /// </summary>
        public virtual bool IsMatchRule(IKsAnswer ksAnswer)
        {
            // The base rule never matches; a rule can match only when a subclass overrides this
            // method.
            return false;
        }

        public void AddScoringRule(IScoringRule sr)
        {
            _lstScoringRule.Add(sr);
        }


        public List<IScoringRule> GetSubScoringRule()
        {
            return _lstScoringRule;
        }

        public string GetDesc()
        {
            // A standard answer takes precedence, so a rule that has one never describes its
            // children.
            if (StdAnswer != null)
            {
                return StdAnswer.GetStdAnswerToString();
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                List<IScoringRule> lst = GetSubScoringRule();
                for (int i = 0; i < lst.Count; i++)
                {
                    // Separators go only between children: three children under RuleOperType 1
                    // give "A或B或C". Any RuleOperType other than 0 or 1 joins them with no
                    // separator.
                    bool ok = (i + 1) >= lst.Count;
                    IScoringRule rule = lst[i];
                    sb.Append(rule.GetDesc());
                    if (!ok)
                    {
                        if (RuleOperType == 0)
                        {
                            sb.Append("并且");
                        }
                        else if (RuleOperType == 1)
                        {
                            sb.Append("或");
                        }
                    }
                }

                return sb.ToString();
            }

        }
        /// <summary>
        /// 为了应付同一个DOC等客观题多种答案给出计算规制，采用最大公约数原则。题目满分均指当前评分组的分数。<para></para>
        /// 如果不为数组并且不为单条Mark的，得分等于这组评分规则的得分.即 MarkGroup的总得分。-----不存在这种情况。
        /// 如果是单条Mark，得分等于MarkRule.Mark<para></para>
        /// 如果跟随数组，则得分等于 下属的每个子节点中规则满分最高的值下属必须为Mark
        /// </summary>
        public double GetFullScore()
        {

            List<IScoringRule> lstScoringRule = GetSubScoringRule();
            // The comparison ignores case, so "markrule" also counts as a leaf.
            if ("MarkRule".Equals(TagName, StringComparison.OrdinalIgnoreCase))
            {
                return FullScoreOfScoringRule;
            }
            else if (lstScoringRule != null && lstScoringRule.Count > 0)
            {
                if (lstScoringRule.Count == 1)//子节点中只有一个，得分就是子节点下的得分。
                {
                    return lstScoringRule[0].GetFullScore();
                }
                //随机数组等测得分取最大值的情况。
                else
                {
                    if (RuleOperType == 0)//数组为并且关系
                    {
                        return FullScoreOfScoringRule; //数组中评分规则下还有评分规则
                    }
                    //如果数组下一个评分组规则超过了1个，而且为随机数组，得分为其中得分的最大的一个 
                    else
                    {
                        // Takes the largest child full score, each computed recursively by these
                        // same rules: children worth 2, 5 and 3 give 5.
                        double score = -99;
                        foreach (IScoringRule ruleBase in lstScoringRule)
                        {
                            score = Math.Max(ruleBase.GetFullScore(), score);
                        }
                        return score;
                    }
                }
            }
            // A rule that is not a MarkRule and has no children falls back to its own
            // FullScoreOfScoringRule.
            return FullScoreOfScoringRule;

        }
    }
}
