/*
 * Standard answer listing several accepted texts, produced by ParseAnswer when two or more Value
 * children exist. Its text joins the entries with "||" and adds the description when one is set.
 */
using System.Collections.Generic;
using System.Linq;

using TALVEVEX.DorsaLin.ScoringRule;

namespace TALVEVEX.DorsaLin.DorsaLinRule.StdAnswer
{
    /// <summary>
    /// 答案为列表的标准答案。
    /// </summary>
    public class StringListStdAnswer:IStdAnswer
    {
        public List<string> StdAnswerLst = new List<string>();

        /// <summary>
        /// 与StdAnswerLst中的各分项对应的描述
        /// </summary>
        public string StdAnswerValueDesc { get; set; }

        public string GetStdAnswerToString()
        {
            if (!string.IsNullOrEmpty(this.StdAnswerValueDesc))
            {
                // For example, ["A","B"] with description "x" gives A||B'(x). An empty list with
                // that description gives only '(x).
                return string.Join("||", StdAnswerLst.ToArray()) + "'(" + this.StdAnswerValueDesc + ")";
            }
            return string.Join("||", StdAnswerLst.ToArray());
            
        }
    }
}
