/*
 * Standard answer made of several key/value pairs, rendered as each pair's ToString text joined by
 * "||". GetStdAnswerToString and GetKsAnswerInfo produce the same text.
 */
using System.Collections.Generic;
using System.Linq;
using TALVEVEX.DorsaLin.ScoringRule;

using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;

namespace TALVEVEX.DorsaLin.DorsaLinRule.StdAnswer
{
    /// <summary>
    /// 键值对列表的标准答案。
    /// </summary>
    public class KeyPairListStdAnswer :IStdAnswer,IKsAnswer
    {
        public List<KeyPairStdAnswer> StdAnswerLst = new List<KeyPairStdAnswer>();

        public string StdAnswerValueDesc { get; set; }

        public  string GetStdAnswerToString()
        {
            // For example, pairs bold=1 and size=12 give
            // "[Key=Value]:bold=1||[Key=Value]:size=12", and an empty list gives an empty string.
            return string.Join("||", StdAnswerLst.Select(p => p.ToString()).ToArray());
        }


        public string GetKsAnswerDesc()
        {
            return this.StdAnswerValueDesc;
        }


        public string GetKsAnswerInfo()
        {
            return string.Join("||", StdAnswerLst.Select(p => p.ToString()).ToArray());
        }
    }
}
