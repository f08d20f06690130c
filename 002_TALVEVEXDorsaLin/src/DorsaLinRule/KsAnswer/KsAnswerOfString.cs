/*
 * Wraps one text answer read from the candidate's work, with an optional description and an error
 * text. Scoring rules compare KsAnswerTxt itself, show GetKsAnswerInfo in their details, and skip
 * the comparison when ErrInfo is non-empty.
 */
namespace TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer
{
    /// <summary>
    /// 字符数组类型的考生作答数据
    /// </summary>
    public class KsAnswerOfString:IKsAnswer
    {
        /// <summary>
        ///  获取考生作答信息
        /// </summary>
        public string KsAnswerTxt { get; set; }

        /// <summary>
        /// 描述作答文本是什么意思
        /// </summary>
        public string KsAnswerDescription { get; set; }

        /// <summary>
        /// 访问的时候出现的错误查看
        /// </summary>
        public string ErrInfo { get; set; }


        public string GetKsAnswerDesc()
        {
            return this.KsAnswerDescription;
        }


        /// <summary>
        /// The description is added in 【】 brackets only when it is non-empty. For example, text
        /// "12" with description "font size" gives "12【font size】", while an empty description
        /// returns the text unchanged, even if that text is null.
        /// </summary>
        public string GetKsAnswerInfo()
        {
            string strInfo = KsAnswerTxt;
            if (!string.IsNullOrEmpty(KsAnswerDescription))
            {
                strInfo += "【" + KsAnswerDescription + "】";
            }
            return strInfo;
        }
    }
}
