/*
 * Passes a single numeric answer when it lies in any of the float intervals in TargetValues. The
 * list overload requires exactly one value and converts it with Convert.ToSingle. The descriptions
 * show the intervals after the operator "在其中之一", negated when the owner is a MarkRuleNotWrapper.
 */
using System.Collections.Generic;
using System.Linq;

using SYNETOR.QB.DomainModel.Exception;

namespace SYNETOR.QB.DomainModel.Mark
{
    /// <summary>
    /// 实数比较规则
    /// </summary>
    public class FloatCompareMarkRule : IMarkRule
    {
        #region Public Properties

        public List<FloatIntervalSetting> TargetValues
        {
            get;
            set;
        }
        /// <summary>
        /// 规则求值
        /// </summary>
        /// <param name="data">实数</param>
        /// <returns>满足规则时返回true</returns>
        public bool Evaluate(List<object> data)
        {
            if (data == null || data.Count != 1)
            {
                throw new QBException(QBErrorInfoManager.GetError("{D552A4A3-42F4-4E41-A89E-5B67CE800DEA}", "传入的数据数量不匹配规则要求的数量", ""));
            }
            else
            {
                // A null value fails without conversion. A string is parsed, and one that is not a
                // number makes Convert.ToSingle throw FormatException.
                return data[0] != null && Evaluate(System.Convert.ToSingle(data[0]));
            }
        }
        /// <summary>
        /// 规则求值
        /// </summary>
        /// <param name="value">实数</param>
        /// <returns>满足规则时返回true</returns>
        public bool Evaluate(float value)
        {
            // An empty TargetValues list always fails. Whether an interval's bounds count is
            // decided by FloatIntervalSetting.ContainValue.
            foreach (var interval in TargetValues)
            {
                if (interval.ContainValue(value))
                    return true;
            }
            return false;
        }
        #endregion


        public string GetHtmlDescription(int interactionSeq, IMarkRule owner)
        {
            string operation = owner is MarkRuleNotWrapper ? string.Format("不({0})", "在其中之一") : "在其中之一";
            // Each interval is rendered by its string form. The separator closes and reopens the
            // value span, so every interval gets its own re-value span.
            return string.Format("<span class='re-interaction'>交互{0}</span> <span class='re-operation'>{1}</span> '<span class='re-value'>{2}</span>'", interactionSeq, operation, string.Join("</span>','<span class='re-value'>", this.TargetValues));
        }

        public string GetTextDescription(int interactionSeq, IMarkRule owner)
        {
            string operation = owner is MarkRuleNotWrapper ? string.Format("不({0})", "在其中之一") : "在其中之一";
            return string.Format("交互{0} {1} '{2}'", interactionSeq, operation, string.Join("','", this.TargetValues));
        }

        public string GetShortTextDescription(int startInteraction, IMarkRule owner)
        {
            string operation = owner is MarkRuleNotWrapper ? string.Format("不({0})", "在其中之一") : "在其中之一";
            return string.Format("{0} {1} ", operation, string.Join(",", this.TargetValues));
        }
    }
}
