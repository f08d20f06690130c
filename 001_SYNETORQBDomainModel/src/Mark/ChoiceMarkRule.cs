/*
 * Checks a choice interaction's answer string against TargetString, comparing the characters
 * without regard to order, as with selected option letters. CompareType selects the test:
 * equality, proper containment in the target, proper containment of the target, or a constant true
 * or false. The list overload is the IMarkRule entry point; it requires exactly one value and
 * casts it to string. The description methods render the interaction number, the comparison and
 * the target, and prefix 不(...) when the owner is a MarkRuleNotWrapper.
 */
using System.ComponentModel;
using System.Linq;

using SYNETOR.Infrastructure.Basic;
using SYNETOR.QB.DomainModel.Exception;

namespace SYNETOR.QB.DomainModel.Mark
{
	/// <summary>
	/// 选择题交互项的规则
	/// </summary>
	public class ChoiceMarkRule : IMarkRule
    {
        #region Public Properties

        /// <summary>
        /// 比较方法
        /// </summary>
        public ChoiceCompareType CompareType;
		/// <summary>
		/// 目标值
		/// </summary>
	    public string TargetString
	    {
	        get;
	        set;
	    }

        /// <summary>
        /// 规则求值
        /// </summary>
        /// <param name="data">值需和目标值对比</param>
        /// <returns>满足规则时返回true</returns>
        public bool Evaluate(string data)
        {
            // The constant outcomes are checked before the empty-answer test, so True also passes
            // for a null or empty answer.
            if (CompareType == ChoiceCompareType.True)
            {
                return true;
            }
            else if (CompareType == ChoiceCompareType.False)
            {
                return false;
            }

            // Every comparison below fails on a missing or empty answer.
            if (string.IsNullOrEmpty(data))
                return false;
            // 精确比较
            switch (CompareType)
            {
                case ChoiceCompareType.Equal:
                    {
                        if (data == TargetString)
                        {
                            return true;
                        }
                        // 长度不等则计算错误
                        if (data.Length != TargetString.Length)
                            return false;
                        // 检查是否都存在于目标串
                        foreach (char c in data)
                        {
                            if (!TargetString.Contains(c))
                                return false;
                        }
                        return true;
                    }
                // 真包含于
                case ChoiceCompareType.In:
                    {
                        // A proper subset requires a strictly shorter answer whose characters all
                        // occur in the target. "A" is in "AB", but "AB" is not.
                        if (data.Length >= TargetString.Length)
                            return false;
                        foreach (char c in data)
                        {
                            if (!TargetString.Contains(c))
                                return false;
                        }
                        return true;
                    }
                // 真包含
                case ChoiceCompareType.Contain:
                    {
                        // The reverse test: the answer must be strictly longer and contain every
                        // target character. "ABC" contains "AB", but "AB" does not.
                        if (data.Length <= TargetString.Length)
                            return false;
                        foreach (char c in TargetString)
                        {
                            if (!data.Contains(c))
                                return false;
                        }
                        return true;
                    }
                default:
                    return false;
            }
        }

        /// <summary>
        /// 规则求值
        /// </summary>
        /// <param name="data"></param>
        /// <exception cref="SYNETOR.QB.DomainModel.Exception.QBException">输入的数据数量不确定时抛出</exception>
        /// <returns></returns>
        public bool Evaluate(System.Collections.Generic.List<object> data)
        {
            // A null list, an empty list or more than one value raises QBException. A non-string
            // value raises InvalidCastException at the cast, while a null value reaches the string
            // overload and fails unless the type is True.
            if (data == null || data.Count != 1)
            {
                throw new QBException(QBErrorInfoManager.GetError("{D552A4A3-42F4-4E41-A89E-5B67CE800DEA}", "传入的数据数量不匹配规则要求的数量", ""));
            }
            else
            {
                return Evaluate((string)data[0]);
            }
        }
        
        /// <summary>
        /// 获取目标值
        /// </summary>
        /// <returns></returns>
        public string GetTargetString()
        {
            return TargetString;
        }
        #endregion
        #region Constructors
        public ChoiceMarkRule()
        {

        }

        /// <summary>
        /// 获取Html描述
        /// </summary>
        /// <param name="interactionSeq"></param>
        /// <returns></returns>
        public string GetHtmlDescription(int interactionSeq, IMarkRule owner)
        {
            string operation = owner is MarkRuleNotWrapper ? string.Format("不({0})", this.CompareType.GetDescription()) : this.CompareType.GetDescription();
            return string.Format("<span class='re-interaction'>交互{0}</span> <span class='re-operation'>{1}</span> '<span class='re-value'>{2}</span>'", interactionSeq, operation, this.TargetString);
        }
        /// <summary>
        /// 获取文本描述
        /// </summary>
        /// <param name="interactionSeq"></param>
        /// <returns></returns>
        public string GetTextDescription(int interactionSeq, IMarkRule owner)
        {
            string operation = owner is MarkRuleNotWrapper ? string.Format("不({0})", this.CompareType.GetDescription()) : this.CompareType.GetDescription();
            return string.Format("交互 {0} {1} '{2}'", interactionSeq, operation, this.TargetString);
        }

        public string GetShortTextDescription(int startInteraction, IMarkRule owner)
        {
            // The short form drops the comparison name unless the rule is negated, giving just
            // "AB" or "不(等于)AB".
            string operation = owner is MarkRuleNotWrapper ? string.Format("不({0})", this.CompareType.GetDescription()) : "";
            return string.Format("{0}{1}", operation, this.TargetString);
        }
        #endregion

        public enum ChoiceCompareType
        {
            /// <summary>
            /// 等于
            /// </summary>
            [Description("等于")]
            Equal = 1,
            /// <summary>
            /// 真包含于
            /// </summary>
            [Description("真包含于")]
            In = 2,
            /// <summary>
            /// 真包含
            /// </summary>
            [Description("真包含")]
            Contain = 3,

            /// <summary>
            /// 永远为真
            /// </summary>
            [Description("永远为真")]
            True = 4,
            /// <summary>
            /// 永远为假
            /// </summary>
            [Description("永远为假")]
            False = 5
        }
    }
}
