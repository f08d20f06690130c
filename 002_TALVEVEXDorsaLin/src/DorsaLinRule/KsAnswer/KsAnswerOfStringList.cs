/*
 * Holds an answer as a list of strings plus an optional description and error text.
 */
using System.Collections.Generic;

namespace TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer
{
    public class KsAnswerOfStringList : IKsAnswer
    {
        public List<string> LstResult { get; set; }
        public string KsAnswerDescription { get; set; }
        public string ErrInfo { get; set; }
        public string GetKsAnswerDesc()
        {
            return KsAnswerDescription;
        }

        /// <summary>
        /// 获取KsAnswer的答案,经过拼接成字符串返回
        /// </summary>
        public string GetKsAnswerInfo()
        {
            // For example, ["a","b"] with description "x" gives "a||b【x】". A null or empty list
            // leaves only the bracketed description, or "" when there is none.
            string answerInfo = "";
            if (LstResult != null && LstResult.Count > 0)
            {
                answerInfo = string.Join("||", LstResult.ToArray());
            }
            if (!string.IsNullOrEmpty(KsAnswerDescription))
            {
                answerInfo += "【" + KsAnswerDescription + "】";
            }

            return answerInfo;
        }
    }
}
