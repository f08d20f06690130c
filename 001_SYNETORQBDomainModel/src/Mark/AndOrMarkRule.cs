/*
 * Combines child mark rules with a logical AND or OR and evaluates every child against the same
 * data list. Nested instances form a tree. ClearInvalidLogic flattens levels that do not change
 * the logic. The three description methods walk the tree recursively and pass the current node as
 * owner, so every nested group is wrapped in parentheses while the root group is not.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using SYNETOR.Infrastructure.Basic;

namespace SYNETOR.QB.DomainModel.Mark
{
    public sealed class AndOrMarkRule : WELSAVIO.DomainModel.WELSAVIO.DomainModel.Mark.INestedMarkRule, IMarkRule
    {
        #region Public Properties
        /// <summary>
        /// 逻辑类型
        /// </summary>
        public LogicType Operation
        {
            get;
            set;
        }

        /// <summary>
        /// 规则集
        /// </summary>
        public List<IMarkRule> Rules
        {
            get;
            set;
        }
        #endregion

        #region Constructors
        public AndOrMarkRule()
        {
            // Rules starts as an empty list, but Operation stays at 0, which is neither And nor
            // Or, so a freshly built rule evaluates to false until Operation is set.
            Rules = new List<IMarkRule>();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// 逻辑求值
        /// </summary>
        /// <param name="data">包含的所有的交互项的值</param>
        /// <returns>满足规则逻辑返回true</returns>
        public bool Evaluate(List<object> data)
        {
            // And stops at the first child that fails and Or stops at the first child that passes.
            // With no rules, And returns true and Or returns false.
            switch (Operation)
            {
                case LogicType.And:
                    foreach (var rule in Rules)
                    {
                        // Null entries in Rules are skipped, so they neither fail an And nor
                        // satisfy an Or.
                        if (rule != null && !rule.Evaluate(data))
                            return false;
                    }
                    return true;
                case LogicType.Or:
                    foreach (var rule in Rules)
                    {
                        if (rule != null && rule.Evaluate(data))
                            return true;
                    }
                    return false;
            }

            // Reached for any Operation value other than And or Or, including the default 0.
            return false;
        }
        /// <summary>
        /// 清逻辑
        /// </summary>
        public void ClearInvalidLogic()
        {
            // The loop index is moved back after a merge, so the inserted rules are visited next
            // and any group among them is checked in turn.
            for (int l = 0; l < this.Rules.Count; l++)
            {
                AndOrMarkRule sub;
                if ((sub = this.Rules[l] as AndOrMarkRule) != null)
                {
                    // A child group is merged into this one when it is empty, when it uses the
                    // same operation (A and (B and C) becomes A and B and C), or when it holds a
                    // single rule, where its operation has no effect. For example, Or over [X, (Y
                    // or Z)] becomes Or over [X, Y, Z].
                    bool clearLogic = sub.Rules.Count == 0
                        || sub.Operation == this.Operation
                        || (sub.Operation != this.Operation && sub.Rules.Count == 1);
                    if (clearLogic)
                    {
                        this.Rules.Remove(sub);
                        // The child's rules go in at the position the child held, so the order of
                        // the rules is kept. An empty child is simply removed.
                        this.Rules.InsertRange(l, sub.Rules);
                        l--;
                    }
                    else
                    {
                        // A group that cannot be merged keeps its own operation, but its own
                        // children may still be flattenable.
                        sub.ClearInvalidLogic();
                    }
                }
            }
        }

        /// <summary>
        /// 获取Html描述
        /// </summary>
        /// <returns></returns>
        public string GetHtmlDescription(int interactionSeq, IMarkRule owner)
        {
            List<string> subDescription = new List<string>();
            foreach (var rule in this.Rules)
            {
                // Passing this as owner tells each child it is nested, which makes nested groups
                // add parentheses.
                string desc = rule.GetHtmlDescription(interactionSeq, this);
                subDescription.Add(desc);
            }
            // The children's descriptions are joined with the operation's description text,
            // wrapped in a re-group span.
            string description = string.Join(string.Format(" <span class='re-group'>{0}</span> ", this.Operation.GetDescription()), subDescription);
            // Only the root call, with a null owner, leaves out the surrounding parentheses.
            if (owner != null)
            {
                description = string.Format("({0})", description);
            }
            return description;
        }
        /// <summary>
        /// 获取文本描述
        /// </summary>
        /// <param name="interactionSeq"></param>
        /// <returns></returns>
        public string GetTextDescription(int interactionSeq, IMarkRule owner)
        {
            List<string> subDescription = new List<string>();
            foreach (var rule in this.Rules)
            {
                string desc = rule.GetTextDescription(interactionSeq, this);
                subDescription.Add(desc);
            }
            string description = string.Join(string.Format(" {0} ", this.Operation.GetDescription()), subDescription);
            if (owner != null)
            {
                description = string.Format("({0})", description);
            }
            return description;
        }
        public string GetShortTextDescription(int startInteraction, IMarkRule owner)
        {
            List<string> subDescription = new List<string>();
            foreach (var rule in this.Rules)
            {
                string desc = rule.GetShortTextDescription(startInteraction, this);
                subDescription.Add(desc);
            }
            string description = string.Join(string.Format(" {0} ", this.Operation.GetDescription()), subDescription);
            if (owner != null)
            {
                description = string.Format("({0})", description);
            }
            return description;
        }
        #endregion

        /// <summary>
        /// The values start at 1, so the default 0 is not a named member.
        /// </summary>
        public enum LogicType
        {
            [Description("和")]
            And = 1,
            [Description("或")]
            Or = 2
        }
    }
}
