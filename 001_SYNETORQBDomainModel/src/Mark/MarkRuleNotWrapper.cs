/*
 * Wraps another mark rule, inverts its result and forwards description requests to it.
 */
using System;
using System.Collections.Generic;
using SYNETOR.QB.DomainModel.Exception;
using SYNETOR.QB.DomainModel.Entity;


namespace SYNETOR.QB.DomainModel.Mark
{
    /// <summary>
    /// 取反规则
    /// 如果条件满足则不满足，如果条件不满足则满足
    /// </summary>
    public sealed class MarkRuleNotWrapper : IMarkRule
    {
        public IMarkRule Rule
        {
            get;set;
        }

        /// <summary>
        /// The wrapped rule can also be replaced later through the Rule property.
        /// </summary>
        public MarkRuleNotWrapper(IMarkRule rule)
        {
            this.Rule = rule;
        }
        public bool Evaluate(List<Object> data)
        {
            // Rule is not checked for null here, so it must be set before evaluation.
            return !this.Rule.Evaluate(data);
        }




        public string GetHtmlDescription(int interactionSeq, IMarkRule owner)
        {
            // All three description methods pass the wrapper itself as owner, in place of the
            // owner they receive.
            return this.Rule.GetHtmlDescription(interactionSeq, this);
        }

        public string GetTextDescription(int interactionSeq, IMarkRule owner)
        {
            return this.Rule.GetTextDescription(interactionSeq, this);
        }

        public string GetShortTextDescription(int startInteraction, IMarkRule owner)
        {
            return Rule.GetShortTextDescription(startInteraction, this);
        }
    }
}
