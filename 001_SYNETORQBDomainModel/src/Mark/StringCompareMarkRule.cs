/*
 * Judges a single string reply against a list of target values. Evaluate(List) requires exactly
 * one item and casts it to string. Evaluate(string) answers the True and False types directly;
 * otherwise it normalizes the reply and each target with PreProcess before an Equal or Contain
 * test, while Match applies each target as a regex pattern to the normalized reply. The
 * description methods render the operator and the targets, wrapping the operator as 不(...) when
 * the owner is a MarkRuleNotWrapper.
 */
using SYNETOR.Infrastructure.Basic;
using SYNETOR.Infrastructure.Text;
using SYNETOR.QB.DomainModel.Exception;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;


namespace SYNETOR.QB.DomainModel.Mark
{
    public class StringCompareMarkRule : IMarkRule
    {
        public enum StringCompareType
        {
            [Description("等于")]
            Equal = 1,

            [Description("包含")]
            Contain = 2,

            [Description("正则匹配")]
            Match = 3,

            [Description("永远为真")]
            True = 4,

            [Description("永远为假")]
            False = 5,
        }

        /// <summary>
        /// The values are distinct bits, so options combine with |; for example, Trim | IgnoreCase
        /// is 10.
        /// </summary>
        [Flags]
        public enum PreProcessOption
        {
            /// <summary>
            /// 全角转半角
            /// </summary>
            IgnoreFullWidth = 1,

            /// <summary>
            /// 前后去空格
            /// </summary>
            Trim = 2,

            /// <summary>
            /// 去除所有符号
            /// </summary>
            NoPunctuation = 4,

            /// <summary>
            /// 忽略大小写
            /// </summary>
            IgnoreCase = 8,

            /// <summary>
            /// 去除所有空格
            /// </summary>
            NoWhiteSpace = 16,

            /// <summary>
            /// 多个连续的空格变为一个
            /// </summary>
            UniqueBlank = 32,
        }

        /// <summary>
        /// The default value 0 applies no preprocessing.
        /// </summary>
        public PreProcessOption PreProcessOptions { get; set; }

        public List<string> TargetValues { get; set; }

        public StringCompareType CompareType { get; set; }

        public bool Evaluate(string value)
        {
            switch (CompareType)
            {
                case StringCompareType.True:
                    {
                        return true;
                    }

                case StringCompareType.False:
                    {
                        return false;
                    }

                default:
                    {
                        // The True and False types were answered above, so a null or empty reply
                        // still passes under True but fails Equal, Contain and Match.
                        if (string.IsNullOrEmpty(value))
                        {
                            return false;
                        }

                        // The reply is processed once, but each target is processed again on every
                        // comparison. TargetValues must be non-null for the Equal, Contain and
                        // Match types.
                        value = PreProcess(value);

                        switch (CompareType)
                        {
                            case StringCompareType.Equal:
                                {
                                    // Under Trim | IgnoreCase, the reply " ABC " and the target
                                    // "abc" both become "abc", so the test returns true.
                                    foreach (string tv in TargetValues)
                                    {
                                        if (value == PreProcess(tv))
                                        {
                                            return true;
                                        }
                                    }
                                    return false;
                                }

                            case StringCompareType.Contain:
                                {
                                    foreach (string tv in TargetValues)
                                    {
                                        if (value.Contains(PreProcess(tv)))
                                        {
                                            return true;
                                        }
                                    }
                                    return false;
                                }

                            case StringCompareType.Match:
                                {
                                    // The pattern is used as written, not preprocessed. IsMatch
                                    // succeeds on a match anywhere in the processed reply unless
                                    // the pattern is anchored, and an invalid pattern throws
                                    // ArgumentException.
                                    foreach (string tv in TargetValues)
                                    {
                                        if (Regex.IsMatch(value, tv))
                                        {
                                            return true;
                                        }
                                    }
                                    return false;
                                }

                            default:
                                {
                                    return false;
                                }
                        }
                    }
            }
        }

        /// <summary>
        /// The steps run in a fixed order: full-width conversion, trim, punctuation removal,
        /// lowercase, whitespace removal, then blank collapsing. ToLower uses the current culture.
        /// </summary>
        protected string PreProcess(string value)
        {
            string processed = value;

            if (PreProcessOptions.HasFlag(PreProcessOption.IgnoreFullWidth))
            {
                processed = processed.IgnoreFullWidth();
            }

            if (PreProcessOptions.HasFlag(PreProcessOption.Trim))
            {
                processed = processed.Trim();
            }

            if (PreProcessOptions.HasFlag(PreProcessOption.NoPunctuation))
            {
                processed = processed.NoPunctuation();
            }

            if (PreProcessOptions.HasFlag(PreProcessOption.IgnoreCase))
            {
                processed = processed.ToLower();
            }

            if (PreProcessOptions.HasFlag(PreProcessOption.NoWhiteSpace))
            {
                processed = processed.RemoveWhitespace();
            }

            if (PreProcessOptions.HasFlag(PreProcessOption.UniqueBlank))
            {
                processed = processed.OnlyOneWhitespace();
            }

            return processed;
        }


        public bool Evaluate(List<object> data)
        {
            // A null list, or any count other than one, raises QBException. A non-string element
            // makes the cast throw InvalidCastException, and a null element evaluates as an empty
            // reply.
            if (data == null || data.Count != 1)
            {
                throw new QBException(QBErrorInfoManager.GetError("{D552A4A3-42F4-4E41-A89E-5B67CE800DEA}", "传入的数据数量不匹配规则要求的数量", ""));
            }

            return Evaluate((string)data[0]);
        }

        public string GetHtmlDescription(int interactionSeq, IMarkRule owner)
        {
            string op = owner is MarkRuleNotWrapper ? string.Format("不({0})", CompareType.GetDescription()) : CompareType.GetDescription();
            // The join separator closes one value span and opens the next, so targets ["a","b"]
            // become two quoted spans separated by a comma.
            return string.Format("<span class='re-interaction'>交互{0}</span> <span class='re-operation'>{1}</span> '<span class='re-value'>{2}</span>'", interactionSeq, op, string.Join("</span>','<span class='re-value'>", TargetValues));
        }

        public string GetTextDescription(int interactionSeq, IMarkRule owner)
        {
            string op = owner is MarkRuleNotWrapper ? string.Format("不({0})", CompareType.GetDescription()) : CompareType.GetDescription();
            return string.Format("交互{0} {1} '{2}'", interactionSeq, op, string.Join("','", TargetValues));
        }

        public string GetShortTextDescription(int startInteraction, IMarkRule owner)
        {
            string op = owner is MarkRuleNotWrapper ? string.Format("不({0})", CompareType.GetDescription()) : CompareType.GetDescription();
            // The short form has no interaction number; the operator is followed directly by the
            // targets joined with commas.
            return string.Format("{0}{1}", op, string.Join(",", TargetValues));
        }
    }
}
