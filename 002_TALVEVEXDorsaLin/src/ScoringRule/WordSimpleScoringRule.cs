/*
 * Default leaf rule built by ParseScoringRuleBase. It checks a candidate's text or text-list
 * answer against StdAnswer using the StringOperatorParams options and records its steps in
 * ScoringDetail. It runs the same steps as DBComScoringRule without logging. Wrong operator or
 * answer types throw IllegalMarkParamException, and a read error returns false. Otherwise it
 * returns the StringCompareUtils result and appends its details.
 */
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;
namespace TALVEVEX.DorsaLin.ScoringRule
{
    public class WordSimpleScoringRule : ScoringRuleBase
    {


        public override bool IsMatchRule(IKsAnswer ksAnswer)
        {
            StringOperatorParams strOperParams = SrOperator as StringOperatorParams;
            if (strOperParams == null)
            {
                throw new IllegalMarkParamException("WordSimpleScoringRule", "不是要求的StringOperatorParams类型");
            }
            var ksAnswerOfStr = ksAnswer as KsAnswerOfString;
            var ksAnswerOfStrList = ksAnswer as KsAnswerOfStringList;

            if (ksAnswerOfStr == null && ksAnswerOfStrList == null)
            {
                throw new IllegalMarkParamException("WordSimpleScoringRule", "不是要求的KsAnswerOfString类型");
            }

            // Reset only after both type checks pass, so a throw above leaves the previous call's
            // text in place.
            ScoringDetail = "标准答案为：'" + StdAnswer.GetStdAnswerToString() + "'\r\n";

            if (ksAnswerOfStr != null)
            {

                // The text is compared as is; the description shown through GetKsAnswerInfo plays
                // no part in the match.
                string dbAns = ksAnswerOfStr.KsAnswerTxt;

                if (!string.IsNullOrEmpty(ksAnswerOfStr.ErrInfo))
                {
                    ScoringDetail += "读取作答属性出错：'" + ksAnswerOfStr.ErrInfo + "'。\r\n";
                    return false;
                }

                ScoringDetail += "考生作答为：'" + ksAnswerOfStr.GetKsAnswerInfo() + "'\r\n";

                var compareRet = StringCompareUtils.IsEqualStdAnswer(strOperParams, dbAns, this.StdAnswer);
                ScoringDetail += compareRet.CompareDetails;

                return compareRet.Result;
            }
            else
            {
                // A read error on the list returns a non-match before any comparison, the same as
                // in the single-text branch.
                if (!string.IsNullOrEmpty(ksAnswerOfStrList.ErrInfo))
                {
                    ScoringDetail += "读取作答属性出错：'" + ksAnswerOfStrList.ErrInfo + "'。\r\n";
                    return false;
                }
                ScoringDetail += "考生作答为：'" + ksAnswerOfStrList.GetKsAnswerInfo() + "'\r\n";

                var ksAnsLst = ksAnswerOfStrList;

                var compareRet = StringCompareUtils.IsEqualStdAnswerLst(strOperParams, ksAnsLst, this.StdAnswer);
                ScoringDetail += compareRet.CompareDetails;

                return compareRet.Result;
            }
        }


    }
}
