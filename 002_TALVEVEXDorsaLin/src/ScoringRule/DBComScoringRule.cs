/*
 * Decides whether a candidate's text answer, or list of answers, meets the standard answer. It
 * writes a readable trace to ScoringDetail and the debug log. The operator must be
 * StringOperatorParams and the answer a KsAnswerOfString or KsAnswerOfStringList; anything else,
 * null included, throws IllegalMarkParamException. StringCompareUtils does the comparison and
 * returns a CompareResultInfo: its flag becomes the result and its details are appended.
 */
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;

namespace TALVEVEX.DorsaLin.ScoringRule
{
    public class DBComScoringRule : ScoringRuleBase
    {
        private ILogger log = LoggerClient.GetLogger("DBComScoringRule");

        public override bool IsMatchRule(IKsAnswer ksAnswer)
        {
            StringOperatorParams strOperParams = SrOperator as StringOperatorParams;
            if (strOperParams == null)
            {
                throw new IllegalMarkParamException("DBComScoringRule", "不是要求的StringOperatorParams类型");

            }
            var ksAnswerOfStr = ksAnswer as KsAnswerOfString;
            var ksAnswerOfKvtList = ksAnswer as KsAnswerOfStringList;

            if (ksAnswerOfStr == null && ksAnswerOfKvtList == null)
            {
                string errMsg = "考生作答为空或不是指定的对象";
                log.Debug(errMsg);
                throw new IllegalMarkParamException("DBComScoringRule", errMsg);
            }

            // ScoringDetail is reset only after the type checks pass. A throw above therefore
            // leaves the previous call's text in place. StdAnswer is dereferenced without a check,
            // so it must already be set.
            ScoringDetail = "标准答案为：'" + StdAnswer.GetStdAnswerToString() + "'\r\n";

            if (ksAnswerOfStr != null)
            {
                string dbAns = ksAnswerOfStr.KsAnswerTxt;
                // A read error short-circuits to a non-match without any comparison, and the error
                // text goes into the details.
                if (!string.IsNullOrEmpty(ksAnswerOfStr.ErrInfo))
                {
                    ScoringDetail += "读取作答属性出错：'" + ksAnswerOfStr.ErrInfo + "'。\r\n";
                    log.Debug(ScoringDetail);
                    return false;
                }
                ScoringDetail += "考生作答为：'" + ksAnswerOfStr.GetKsAnswerInfo() + "'\r\n";

                // The raw KsAnswerTxt is compared, not the GetKsAnswerInfo text with its appended
                // description.
                var compareRet = StringCompareUtils.IsEqualStdAnswer(strOperParams, dbAns, this.StdAnswer);
                ScoringDetail += compareRet.CompareDetails;

                log.Debug(ScoringDetail);

                return compareRet.Result;
            }
            else
            {
                if (!string.IsNullOrEmpty(ksAnswerOfKvtList.ErrInfo))
                {
                    ScoringDetail += "读取作答属性出错：'" + ksAnswerOfKvtList.ErrInfo + "'。\r\n";
                    log.Debug(ScoringDetail);
                    return false;
                }
                ScoringDetail += "考生作答为：'" + ksAnswerOfKvtList.GetKsAnswerInfo() + "'\r\n";
                log.Debug(ScoringDetail);

                var compareRet = StringCompareUtils.IsEqualStdAnswerLst(strOperParams, ksAnswerOfKvtList, StdAnswer);
                ScoringDetail += compareRet.CompareDetails;

                return compareRet.Result;
            }
        }
    }
}
