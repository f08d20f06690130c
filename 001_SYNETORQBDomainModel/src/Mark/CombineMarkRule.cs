/*
 * Matches a list of answer values against a list of child rules, with each child evaluated on one
 * value. With SortFlag set, value i goes to rule i in order. Otherwise the code tries ordered
 * selections of indexes, so any one-to-one pairing between values and rules can satisfy the rule,
 * and it returns true at the first pairing that passes. Permutation and ReIndex produce these
 * selections lazily, and EvaluateSort checks each candidate position by position. The descriptions
 * list the children with consecutive interaction numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SYNETOR.QB.DomainModel.Mark
{
    /// <summary>
    /// 组合规则
    /// </summary>
    public class CombineMarkRule : IMarkRule
    {
        #region Public Method
        /// <summary>
        /// When true, values and rules are paired strictly by position and no pairings are tried.
        /// </summary>
        public bool SortFlag { get; set; }
        public List<IMarkRule> Rules { get; set; }

        /// <summary>
        /// 求值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool Evaluate(List<object> data)
        {
            if (SortFlag)
                return EvaluateSort(data, this.Rules);
            else
            {
                // With at least as many values as rules, the code picks which values, and in which
                // order, feed the rules, and extra values are ignored. With fewer values, it picks
                // which rules receive the values, so only data.Count of the rules need to pass.
                if (data.Count >= this.Rules.Count)
                {
                    // 对data进行重排
                    foreach (var reIndex in Permutation(this.Rules.Count, data.Count))
                    {
                        if (EvaluateByReArrangeData(data, this.Rules, reIndex))
                        {
                            return true;
                        }
                    }
                    return false;
                }
                else
                {
                    // 对this.Rules进行重排
                    foreach (var reIndex in Permutation(data.Count, this.Rules.Count))
                    {
                        if (EvaluateByReArrangeRule(data, this.Rules, reIndex))
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// Builds the candidate value list in the order given by reIndex, one value per rule.
        /// </summary>
        private bool EvaluateByReArrangeData(List<object> data, List<IMarkRule> rules, int[] reIndex)
        {
            List<object> reArrangeData = new List<object>();
            for (int i = 0; i < reIndex.Length; i++)
            {
                reArrangeData.Add(data[reIndex[i]]);
            }
            return EvaluateSort(reArrangeData, rules);
        }

        private bool EvaluateByReArrangeRule(List<object> data, List<IMarkRule> rules, int[] reIndex)
        {
            List<IMarkRule> reArrangeRule = new List<IMarkRule>();
            for (int i = 0; i < reIndex.Length; i++)
            {
                reArrangeRule.Add(rules[reIndex[i]]);
            }
            // Here the chosen rules are as many as the values, so EvaluateSort compares equal
            // counts.
            return EvaluateSort(data, reArrangeRule);
        }

        /// <summary>
        /// 选出m个数
        /// 从n个数中选择出m个数的排列组合的下标
        /// </summary>
        /// <param name="m"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        private IEnumerable<int[]> Permutation(int m, int n)
        {
            //指针数组
            int[] ptr = new int[m];
            //指针数组中每个指针的上界
            int[] ptrUpperBound = new int[m];
            //初始化指针数组和上界数组
            for (int i = 0; i < ptrUpperBound.Length; i++)
            {
                ptr[i] = 0;
                ptrUpperBound[i] = n - 1 - i;
            }
            //指针数组下标
            int index = 0;
            while (index != -1)
            {
                int[] reIndex = ReIndex(ptr);
                yield return reIndex;
                // If every digit is at its upper bound, each one is reset and index stays -1,
                // which ends the enumeration after the last state.
                index = -1;
                for (int i = 0; i < ptr.Length; i++)
                {
                    if (ptr[i] != ptrUpperBound[i])
                    {
                        ptr[i]++;
                        index = i;
                        break;
                    }
                    ptr[i] = 0;
                }
            }
        }

        /// <summary>
        /// Turns a counter state into distinct indexes by moving each digit past the values taken
        /// before it. With two digits, (0,0) gives (0,1), (1,1) gives (1,2) and (2,1) gives (2,1),
        /// so n=3 yields all six ordered pairs.
        /// </summary>
        private int[] ReIndex(int[] ptr)
        {
            int[] reIndex = new int[ptr.Length];
            for (int i = 0; i < ptr.Length; i++)
            {
                reIndex[i] = ptr[i];
                for (int j = i - 1; j >= 0; j--)
                {
                    if (ptr[j] <= reIndex[i])
                    {
                        reIndex[i]++;
                    }
                }
            }
            return reIndex;
        }

        /// <summary>
        /// Rule i gets value i wrapped in a one-element list, because child rules such as
        /// ChoiceMarkRule reject any other count. The single list is reused and its slot is
        /// overwritten on each step. Values after rules.Count are never looked at.
        /// </summary>
        private static bool EvaluateSort(List<object> data, List<IMarkRule> rules)
        {
            if (data.Count < rules.Count)
            {
                return false;
            }
            List<object> dataList = new List<object>
            {
                null
            };
            for (int i = 0; i < rules.Count; i++)
            {
                dataList[0] = data[i];
                if (!rules[i].Evaluate(dataList))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion
        #region Constructor
        public CombineMarkRule()
        {
            this.Rules = new List<IMarkRule>();
        }
        #endregion

        public string GetHtmlDescription(int interactionSeq, IMarkRule owner)
        {
            List<string> subDescription = new List<string>();
            int j = 0;
            foreach (var rule in this.Rules)
            {
                // Children get a null owner, so they print without parentheses or a negation
                // prefix. The interaction number grows by one per child, starting at
                // interactionSeq.
                string desc = rule.GetHtmlDescription(interactionSeq + j, null);
                desc = string.Format("<div>{0}</div>", desc);
                subDescription.Add(desc);
                j++;
            }
            string description = string.Join("", subDescription);
            return description;
        }

        public string GetTextDescription(int interactionSeq, IMarkRule owner)
        {
            List<string> subDescription = new List<string>();
            int j = 0;
            foreach (var rule in this.Rules)
            {
                string desc = rule.GetTextDescription(interactionSeq + j, null);
                desc = string.Format("{0}{1}", desc, System.Environment.NewLine);
                subDescription.Add(desc);
                j++;
            }
            string description = string.Join("", subDescription);
            return description;
        }

        public string GetShortTextDescription(int startInteraction, IMarkRule owner)
        {
            // There is no shorter form: the short description is the full multi-line text.
            return this.GetTextDescription(startInteraction, owner);
        }
    }
}
