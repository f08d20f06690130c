/*
 * Standard answer holding one expected text and an optional description. ParseAnswer creates it
 * when exactly one Value is defined.
 */
namespace TALVEVEX.DorsaLin.DorsaLinRule.StdAnswer
{
    /// <summary>
    /// 一般情况下的标准答案
    /// </summary>
    public class OfficeStdAnswer : IStdAnswer
    {
        public string StdAnswerText { get; set; }

        public string StdAnswerValueDesc { get; set; }

        public string GetStdAnswerToString()
        {
            if (!string.IsNullOrEmpty(this.StdAnswerValueDesc))
            {
                // For example, text "12" with description "font size" prints as 12【答案描述：'font
                // size'】. With no description, only the text is returned.
                return StdAnswerText + "【答案描述：'" + this.StdAnswerValueDesc + "'】";
            }
            else
            {
                return StdAnswerText;
            }
        }
    }
}
