/*
 * A scoring-rule node that marks itself as a composite group by clearing IsSingleSr.
 * IsMatchRuleGroup therefore walks its sub-rules under the node's operator instead of evaluating
 * it as one rule.
 */
using System.Collections.Generic;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
namespace TALVEVEX.DorsaLin.DorsaLinRule
{
    /// <summary>
    /// 定义该小题的评分规则，如果不是最小评分规则单元，其同样包含多个评分规则。
    /// </summary>
    public class ScoringRuleOfMulti:ScoringRuleBase
    {
        List<IScoringRule> ScoreRuleLst = new List<IScoringRule>();
        public ScoringRuleOfMulti()
        {
            IsSingleSr = false;
        }
    }

   
}
