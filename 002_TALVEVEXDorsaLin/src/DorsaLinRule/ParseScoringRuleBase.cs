/*
 * Turns a scoring-rule XML element into a tree of ScoringRuleBase nodes, which
 * ScorePointDefineOfMsOffice later evaluates. PaseSrXml reads a group's operator, full score and
 * leaf flag. It recurses into MarkRuleGroup children and hands MarkRule children to
 * buildSocringRule, which by default builds a WordSimpleScoringRule from its FindParams,
 * OperatorParam and StdAnswer children. Find parameters come from the abstract ParseFindParam, so
 * each subclass decides how answers are located; the operator and answer parsers are virtual too.
 * FullScore, ValueType and the operator text are read with Convert, so a missing or non-numeric
 * value throws a FormatException rather than defaulting.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using TALVEVEX.DorsaLin.ScoringRule;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using SYNETOR.QB.FileOperationItem.Mark;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.DorsaLinRule.Office;
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;
using TALVEVEX.DorsaLin.DorsaLinRule.StdAnswer;
using TALVEVEX.DorsaLin.CommonUtils;

namespace TALVEVEX.DorsaLin.DorsaLinRule
{
    public abstract class ParseScoringRuleBase
    {
        public int ParseType { get; set; }//解析规则的类型，具体在派生类中定义；

        /// <summary>
        /// Builds one group node from xe and its children, depth first, adding them in document
        /// order. Nested groups and leaves sit side by side in the returned node's sub-rule list.
        /// </summary>
        public IScoringRule PaseSrXml(XmlElement xe)
        {
            var srBase = new ScoringRuleBase();
            string logType = xe.GetAttribute(XmlScoringResource.LogicOper);
            // Only "And", in any letter case, gives 0, meaning all sub-rules must match. Any other
            // value gives 1, meaning one match is enough; this includes an empty or missing
            // attribute. For example, "AND" gives 0, while "Or" or "" gives 1.
            srBase.RuleOperType = "And".Equals(logType, StringComparison.OrdinalIgnoreCase) ? 0 : 1;

            srBase.FullScoreOfScoringRule = Convert.ToDouble(xe.GetAttribute(XmlScoringResource.FullScore));

            // Only the exact string "1" marks the node as a composite group. Values such as "true"
            // or " 1", or a missing attribute, leave it flagged as a single rule.
            srBase.IsSingleSr = !("1".Equals(xe.GetAttribute(XmlScoringResource.NotLeaf)));

            // Children that are neither MarkRuleGroup nor MarkRule elements are passed over, such
            // as comments or other element names.
            foreach (var node in xe.ChildNodes)
            {
                XmlNode childNode = (XmlNode)node;

                if (childNode.Name.Equals(XmlScoringResource.MarkRuleGroup, StringComparison.OrdinalIgnoreCase))
                {
                    XmlElement childElement = childNode as XmlElement;

                    // Recursion gives each nested group its own operator, full score and leaf
                    // flag, read from its own attributes.
                    var subSr = PaseSrXml(childElement);

                    srBase.AddScoringRule(subSr);

                    continue;
                }

                if (!childNode.Name.Equals(XmlScoringResource.MarkRule, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                XmlElement childEle = childNode as XmlElement;
                if (childEle != null)
                {
                    IScoringRule rule =buildSocringRule(childEle);

                    // This is set after the build, so the MarkRule element's FullScore attribute
                    // replaces any score the builder assigned. The same FormatException rule
                    // applies as for the group score.
                    rule.FullScoreOfScoringRule = Convert.ToDouble(childEle.GetAttribute(XmlScoringResource.FullScore));

                    srBase.AddScoringRule(rule);
                }
            }

            return srBase;
        }

        /// <summary>
        /// 需要
        /// 子类重新定义该方法，或构建ScoringRule对象及相关内容
        /// </summary>
        protected virtual IScoringRule buildSocringRule(XmlElement xe)
        {
            // Each recognised child sets one part of the rule. If a child name repeats, the last
            // one wins; a missing child leaves that part as the new rule had it.
            var sr = new WordSimpleScoringRule();

            foreach (var node in xe.ChildNodes)
            {
                XmlNode childNode = (XmlNode)node;
                XmlElement childEle = childNode as XmlElement;
                if (childEle == null)
                {
                    continue;
                }
                if (childNode.Name.Equals(XmlScoringResource.FindParams, StringComparison.OrdinalIgnoreCase))
                {
                    // This dispatches to the subclass's ParseFindParam. GetScore later calls
                    // GetKsAnswer on the result to extract the candidate answer.
                    sr.FindParseParam = ParseFindParam(childEle);
                }
                else if (childNode.Name.Equals(XmlScoringResource.OperatorParam, StringComparison.OrdinalIgnoreCase))
                {
                    sr.SrOperator = ParseSrOperator(childEle);
                }
                else if (childNode.Name.Equals(XmlScoringResource.StdAnswer, StringComparison.OrdinalIgnoreCase))
                {
                    sr.StdAnswer = ParseAnswer(childEle);
                }
            }
            return sr;
        }


        /// <summary>
        /// 解析FindParam节点信息
        /// </summary>
        /// <param name="xe">FindParam节点对象</param>
        /// <returns></returns>
        protected abstract IFindParseParam ParseFindParam(XmlElement xe);

        /// <summary>
        /// 将FindParam节点转换为查找解析参数
        /// </summary>
        public IFindParseParam ConvertParseFindParam(XmlElement xe)
        {
            // Public route to the protected abstract parser, for callers outside the class
            // hierarchy that need find parameters from a FindParam element.
            return ParseFindParam(xe);
        }

        /// <summary>
        /// 解析一般评分规则细则中StdAnswer节点信息
        /// </summary>
        /// <param name="xe">StdAnswer节点对象</param>
        /// <returns></returns>
        protected virtual IStdAnswer ParseAnswer(XmlElement xe)
        {
            // Every Value child is kept in document order, and only the last ValueDesc counts.
            // Zero values throw IllegalMarkParamException and one value yields an OfficeStdAnswer.
            // Two or more values yield a StringListStdAnswer, so <Value>A</Value><Value>B</Value>
            // later prints as "A||B".
            var lstStdAns = new List<string>();
            string desc = string.Empty;
            foreach (var node in xe.ChildNodes)
            {
                XmlNode childNode = (XmlNode)node;
                XmlElement childEle = childNode as XmlElement;
                if (childEle == null)
                {
                    continue;
                }

                if (childNode.Name.Equals(XmlScoringResource.Value, StringComparison.OrdinalIgnoreCase))
                {
                    lstStdAns.Add(childNode.InnerText);
                }
                else if (childNode.Name.Equals(XmlScoringResource.ValueDesc, StringComparison.OrdinalIgnoreCase))
                {
                    desc = childNode.InnerText;
                }
            }

            if (lstStdAns.Count == 0)
            {
                throw new IllegalMarkParamException("ParseScoringRuleBase", "未定义标准作答");
            }

            if (lstStdAns.Count == 1)
            {
                IStdAnswer stdAnswer = new OfficeStdAnswer()
                {
                     StdAnswerText=lstStdAns[0],
                     StdAnswerValueDesc=desc
                 };

                return stdAnswer;
            }
            else
            {
                IStdAnswer stdAnswer = new StringListStdAnswer(){
                   StdAnswerLst=lstStdAns,
                    StdAnswerValueDesc=desc
                };
                return stdAnswer;
            }
        }

        /// <summary>
        /// 解析一般评分规则细则中StdAnswer节点信息
        /// </summary>
        /// <param name="xes">StdAnswer节点对象</param>
        /// <returns></returns>
        protected virtual OfficeStdAnswer ParseStdAnswer(XmlElement xes)
        {
            // Unlike ParseAnswer, this keeps only the last Value child. It does not throw when
            // there is none; it leaves StdAnswerText unset.
            var stdAnswer = new OfficeStdAnswer();
            foreach (var node in xes.ChildNodes)
            {
                XmlNode childNode = (XmlNode)node;
                XmlElement childEle = childNode as XmlElement;
                if (childEle == null)
                {
                    continue;
                }

                if (childNode.Name.Equals(XmlScoringResource.Value, StringComparison.OrdinalIgnoreCase))
                {
                    stdAnswer.StdAnswerText = childNode.InnerText;
                }
                else if (childNode.Name.Equals(XmlScoringResource.ValueDesc, StringComparison.OrdinalIgnoreCase))
                {
                    stdAnswer.StdAnswerValueDesc = childNode.InnerText;
                }
            }

            return stdAnswer;
        }

        /// <summary>
        /// 解析列表规则细则中StdAnswer节点信息
        /// </summary>
        /// <param name="xes">StdAnswer节点对象</param>
        /// <returns></returns>
        protected virtual StringListStdAnswer ParseStdAnswerList(XmlElement xes)
        {
            // Every Value child is collected in order, and the last ValueDesc wins. With no Value
            // children the list is simply empty and nothing is thrown.
            var stdAnswer = new StringListStdAnswer();
            List<string> lstStr = new List<string>();

            foreach (var node in xes.ChildNodes)
            {
                XmlNode childNode = (XmlNode)node;
                XmlElement childEle = childNode as XmlElement;
                if (childEle == null)
                {
                    continue;
                }

                if (childNode.Name.Equals(XmlScoringResource.Value, StringComparison.OrdinalIgnoreCase))
                {
                    lstStr.Add(childNode.InnerText);
                }
                else if (childNode.Name.Equals(XmlScoringResource.ValueDesc, StringComparison.OrdinalIgnoreCase))
                {
                    stdAnswer.StdAnswerValueDesc = childNode.InnerText;
                }
            }
            stdAnswer.StdAnswerLst = lstStr;
            return stdAnswer;
        }

        /// <summary>
        /// 构建一个OfficePropValueBase对象
        /// </summary>
        protected OfficePropValueBase SetStdAnswer(XmlElement xe)
        {
            // Only the key and its description come from the attributes. The value, enum number,
            // info and sequence keep their defaults for the caller to fill.
            return new OfficePropValueBase
            {
                PropKey = xe.GetAttribute(XmlScoringResource.PropKey),
                PropDesc = xe.GetAttribute(XmlScoringResource.PropKeyDesc),
            };
        }

        /// <summary>
        /// 构建一般评分规则的操作参数SrOperator
        /// </summary>
        /// <param name="xe">SrOperator节点元素对象</param>
        /// <returns></returns>
        protected virtual IScoringRuleOperator ParseSrOperator(XmlElement xe)
        {
            // Each flag is true only when its attribute equals XmlScoringResource.IsTrue exactly,
            // compared ordinally and case-sensitively; anything else gives false. ValueType comes
            // from an attribute and OperType from the element's inner text; both must be integers,
            // or an empty or non-numeric value throws a FormatException. An empty
            // IsTrueOrFalseToInt becomes 0.
            return new StringOperatorParams()
            {

                CaseSensitive = XmlScoringResource.IsTrue.Equals(xe.GetAttribute(XmlScoringResource.CaseSensitive)),
                IgnoreAllBlanks = XmlScoringResource.IsTrue.Equals(xe.GetAttribute(XmlScoringResource.IgnoreAllBlanks)),
                IgnorePunctuations = XmlScoringResource.IsTrue.Equals(xe.GetAttribute(XmlScoringResource.IgnorePunctuations)),
                IgnoreQuotesCase = XmlScoringResource.IsTrue.Equals(xe.GetAttribute(XmlScoringResource.IgnoreQuotesCase)),
                IsVfpAbbreviatedKeyWord = XmlScoringResource.IsTrue.Equals(xe.GetAttribute(XmlScoringResource.IsVfpAbbreviatedKeyWord)),
                IgnorePuncStrings = xe.GetAttribute(XmlScoringResource.IgnorePuncStrings),
                IgnorePuncWordStrings = xe.GetAttribute(XmlScoringResource.IgnorePuncWordStrings),

                ValueType = Convert.ToInt32(xe.GetAttribute(XmlScoringResource.ValueType)),
                IsTrueOrFalseToInt = (xe.GetAttribute(XmlScoringResource.IsTrueOrFalseToInt)==""?0:Convert.ToInt32(xe.GetAttribute(XmlScoringResource.IsTrueOrFalseToInt))),
                OperType = Convert.ToInt32(xe.InnerText),
            }; 
        }
    }

   
}
