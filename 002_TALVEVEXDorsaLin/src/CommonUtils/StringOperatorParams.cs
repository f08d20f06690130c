using TALVEVEX.DorsaLin.DorsaLinRule;

namespace TALVEVEX.DorsaLin.CommonUtils
{
    /// <summary>
    /// 字符串比较的操作参数（评分规则OperatorParam节点）
    /// </summary>
    public class StringOperatorParams : IScoringRuleOperator
    {
        /// <summary>
        /// 区分大小写
        /// </summary>
        public bool CaseSensitive { get; set; }

        /// <summary>
        /// 忽略所有空白字符
        /// </summary>
        public bool IgnoreAllBlanks { get; set; }

        /// <summary>
        /// 忽略标点符号：IgnorePuncStrings为空时忽略所有标点，否则只忽略其中的字符
        /// </summary>
        public bool IgnorePunctuations { get; set; }

        /// <summary>
        /// 不区分中英文引号
        /// </summary>
        public bool IgnoreQuotesCase { get; set; }

        /// <summary>
        /// VFP关键字可缩写为前4个字母
        /// </summary>
        public bool IsVfpAbbreviatedKeyWord { get; set; }

        /// <summary>
        /// 要忽略的标点字符
        /// </summary>
        public string IgnorePuncStrings { get; set; }

        /// <summary>
        /// 要忽略的词，以ScoringConst.StringSplitConst分隔
        /// </summary>
        public string IgnorePuncWordStrings { get; set; }

        /// <summary>
        /// 值类型，见ScoringConst.ValueType_*
        /// </summary>
        public int ValueType { get; set; }

        /// <summary>
        /// 不为0时，true/false按1/0比较
        /// </summary>
        public int IsTrueOrFalseToInt { get; set; }

        /// <summary>
        /// 比较操作符，见ScoringConst.Compare_*
        /// </summary>
        public int OperType { get; set; }
    }
}
