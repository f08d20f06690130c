/*
 * Scores one point by evaluating the rule tree in ScoringRule against the candidate's work object
 * and the scoring resource path. Each leaf uses its FindParseParam to pull an answer out of obj,
 * then its IsMatchRule to compare it. Groups combine sub-rules with AND (operator 0) or OR
 * (operator 1), recursing through IsMatchRuleGroup for nested groups. GetScore returns a full
 * score or 0, never a partial sum, and writes its decisions into ScoringDetails. Exceptions from
 * sub-rules escape in the AND path but are logged and skipped in the top-level OR path.
 */
using System;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.Welsavio12Quest;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;
namespace TALVEVEX.DorsaLin.ScoringRule
{
    public class ScorePointDefineOfMsOffice : AbstractScorePointDefine
    {
        private ILogger log = LoggerClient.GetLogger("ScorePointDefineOfMsOffice");

        /// <summary>
        /// The root must be a ScoringRuleBase with at least one sub-rule, or
        /// IllegalMarkParamException is thrown before any answer is read.
        /// </summary>
        public override double GetScore(object obj, string scoringResourcePath)
        {
            int zero = 0;
            ScoringRuleBase BaseSr = this.ScoringRule as ScoringRuleBase;

            if (BaseSr == null)
            {
                throw new IllegalMarkParamException("ScorePointDefineOfMsOffice", "不是要求的ScoringRuleBase类型");
            }
            int opType = BaseSr.RuleOperType;
            var lstScoringRule = BaseSr.GetSubScoringRule();

            if (lstScoringRule == null || lstScoringRule.Count == 0)
            {
                throw new IllegalMarkParamException("ScorePointDefineOfMsOffice", "没有定义评分规则");
            }

            // A root with one sub-rule ignores the operator and scores that rule directly, using
            // its own full score. ScoringDetails is replaced here, whereas the group branches
            // below append to it.
            if (lstScoringRule.Count == 1)
            {
                var sr = lstScoringRule[0];
                var ksAnswer = sr.FindParseParam.GetKsAnswer(obj, scoringResourcePath);
             
                var isMatch =sr.IsMatchRule(ksAnswer);

                ScoringDetails = sr.GetScoringDetails() + "\r\n";
                if (isMatch)
                {
                    ScoringDetails += "【正确】---得分为：" + sr.FullScoreOfScoringRule.ToString() + "\r\n";

                    return sr.FullScoreOfScoringRule;
                }
                else
                {
                    ScoringDetails += "【错误】---得分为：0\r\n";
                    return zero;
                }
            }

            string checkInfo = "";
            // Under AND the reward is the root group's full score, not a sum of sub-rule scores.
            // For example, in a group worth 5 with sub-rules worth 2 and 3, all matching gives 5
            // and any miss gives 0.
            if (opType == 0)//表示“&&” 满足所有规则
            {
                bool allIsCorrect = true;
                foreach (var sr in lstScoringRule)
                {
                    //单个sr也会被封装在 ScoringRuleBase中，采用统一的检测方法
                    var isMatch = IsMatchRuleGroup(sr, scoringResourcePath, obj, out string msg);

                    checkInfo += msg;
                    // Evaluation stops at the first miss, so later sub-rules are neither read nor
                    // reported. Exceptions in this loop are not caught and leave GetScore.
                    if (!isMatch)
                    {
                        allIsCorrect = false;
                        break;
                    }
                }
                if (allIsCorrect)
                {
                    checkInfo += "【正确】---得分为：" + BaseSr.FullScoreOfScoringRule.ToString() + "\r\n";
                    ScoringDetails += checkInfo;

                    return BaseSr.FullScoreOfScoringRule;
                }
                else
                {
                    checkInfo += "【错误:其中一条不满足评分规则】---得分为：0\r\n";
                    ScoringDetails += checkInfo;
                    return zero;
                }


            }
            else if (opType == 1)//表示“||” 只要满足任意一个规则就返回满分
            {
                //检测规则组
                foreach (var sr in lstScoringRule)
                {
                    //找到满足任意一条规则即返回，否则返回0
                    string msg = "";
                    var isMatch = false;
                    // A throwing sub-rule is logged and treated as a non-match, so the remaining
                    // alternatives are still tried.
                    try
                    {
                        isMatch = IsMatchRuleGroup(sr, scoringResourcePath, obj, out msg);
                    }
                    catch (IllegalMarkParamException ex)
                    {

                        log.Info("判定规则时发生异常，程序继续，详细信息：'" + ex.Msg);
                    }
                    catch (Exception ex)
                    {

                        log.Error("判定规则时发生异常，程序继续，详细信息：'" + ex.Message + "'");
                    }
                    finally
                    {
                        // This runs even after an exception. Because out arguments are written
                        // through directly, msg then holds whatever text the check had gathered
                        // before throwing.
                        checkInfo += (msg + "\r\n");
                    }

                    // OR returns the first matching sub-rule's own full score, not the root's. For
                    // example, with sub-rules worth 3 and 5 where only the second matches, the
                    // point scores 5.
                    if (isMatch)
                    {
                        checkInfo += "【正确:满足上述规则,返回】---得分为：" + sr.FullScoreOfScoringRule.ToString() + "\r\n";
                        ScoringDetails += checkInfo;
                        return sr.FullScoreOfScoringRule;
                    }

                    checkInfo += "【不满足上述规则,继续判定其它规则】\r\n";
                }

                checkInfo += "【错误:任意规则都不满足】---得分为：0\r\n";
                ScoringDetails += checkInfo;

                return zero;
            }
            else
            {
                // An operator other than 0 or 1 scores 0 and adds nothing to ScoringDetails.
                return zero;
            }
        }


        /// <summary>
        /// 检测子规则是否匹配，如果subSr是一个复合规则需要递归检测
        /// </summary>
        /// <param name="subSr">子规则对象</param>
        /// <param name="scoringResourcePath">评分资源路径</param>
        /// <param name="obj">考生作答对象</param>
        /// <param name="scoringMsg">一致性输出评分细节</param>
        private bool IsMatchRuleGroup(IScoringRule subSr, string scoringResourcePath, object obj, out string scoringMsg)
        {
            // Cleared first so the caller's variable holds only text from this check, including
            // when a later step throws.
            scoringMsg = "";
            // Composite nodes are walked with the same operator rules as GetScore but yield only a
            // match flag; nested full scores play no part.
            if (!subSr.IsSingleSr)//子规则是复合规则
            {
                ScoringRuleBase BaseSr = subSr as ScoringRuleBase;
                if (BaseSr == null)
                {
                    throw new IllegalMarkParamException("ScorePointDefineOfMsOffice", "不是要求的ScoringRuleBase类型");
                }

                int opType = BaseSr.RuleOperType;
                var lstScoringRule = BaseSr.GetSubScoringRule();

                if (lstScoringRule == null || lstScoringRule.Count == 0)
                {
                    throw new IllegalMarkParamException("ScorePointDefineOfMsOffice", "没有定义评分规则");
                }
                // A group with a single entry evaluates it as a leaf through that entry's
                // FindParseParam, whatever the operator.
                if (lstScoringRule.Count == 1)
                {
                    var sr2 = lstScoringRule[0];
                    var ksAnswer = sr2.FindParseParam.GetKsAnswer(obj, scoringResourcePath);
                    var isMatch = sr2.IsMatchRule(ksAnswer);
                    scoringMsg = sr2.GetScoringDetails() + "\r\n";


                    return isMatch;
                }

                if (opType == 0)//表示“&&” 满足所有规则
                {
                    bool allIsCorrect = true;
                    foreach (var sr in lstScoringRule)
                    {
                        //单个sr也会被封装在 ScoringRuleBase中，采用统一的检测方法
                        var isMatch = IsMatchRuleGroup(sr, scoringResourcePath, obj, out string msg);
                        // Stops at the first miss, and each evaluated entry's text is prefixed
                        // with whether it held.
                        if (!isMatch)
                        {
                            scoringMsg += ("本规则不满足。" + msg);
                            allIsCorrect = false;
                            break;
                        }
                        else
                        {
                            scoringMsg += ("本规则满足。" + msg);
                        }
                    }

                    if (allIsCorrect)
                    {
                        scoringMsg += ("满足本复合规则所有规则【AND操作符】。\r\n");
                    }
                    else
                    {
                        scoringMsg += ("不满足本复合规则所要求规则【AND操作符】。\r\n");
                    }

                    return allIsCorrect;
                }
                else if (opType == 1)//表示“||” 只要满足任意一个规则就返回满分
                {
                    //检测规则组
                    foreach (var sr in lstScoringRule)
                    {
                        //找到满足任意一条规则即返回，否则返回0
                        var isMatch = IsMatchRuleGroup(sr, scoringResourcePath, obj, out string msg);
                        scoringMsg += msg;

                        // Returns at the first match. Unlike the top-level OR, exceptions from
                        // entries are not caught here and reach the caller.
                        if (isMatch)
                        {
                            scoringMsg += "满足本条规则【OR操作符】。";
                            return true;
                        }
                    }
                    return false;
                }
                else
                {
                    // Unknown operators count as a non-match.
                    return false;
                }
            }
            else
            {
                // A leaf without find parameters counts as a non-match and adds no details.
                if (subSr.FindParseParam == null)
                {
                    return false;
                }
                var ksAnswer = subSr.FindParseParam.GetKsAnswer(obj, scoringResourcePath);
                
                var isMatch = subSr.IsMatchRule(ksAnswer);
                scoringMsg+=(subSr.GetScoringDetails() + "\r\n");

                return isMatch;
            }
        }

    }
}
