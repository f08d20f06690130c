/*
 * Describes one block of a paper section: its identity, order, name, fill settings and an optional
 * JSON filter, plus a list of set blocks created on first read. ResolveItemsFilter combines the
 * block's own filter with the set blocks' filters to select items, and TemplateClone copies the
 * structure under new ids.
 */
using System.Collections.Generic;
using System.Linq;
using SYNETOR.Infrastructure.Linq.DynamicQuery;

namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 试卷章节分块的结构信息
    /// </summary>
    public class PaperSectionPart
    {
        /// <summary>
        /// 标识
        /// </summary>
        public string Sid { get; set; }

        /// <summary>
        /// 展示顺序
        /// </summary>
        public int Seq { get; set; }

        /// <summary>
        /// 名字
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 题库筛选条件信息，序列化后的值
        /// 默认为null值，代表自然分块
        /// </summary>
        public string Filter { get; set; }

        /// <summary>
        /// 固定的套题的数量，0代表不固定
        /// </summary>
        public int FixedSetsCount { get; set; }

        /// <summary>
        /// 固定的题目固定容器的数量，0代表不固定
        /// </summary>
        public int FixedItemHolderCount { get; set; }

        /// <summary>
        /// 章填充策略
        /// </summary>
        public SectionFillStrategyType FillStrategyType { get; set; }

        /// <summary>
        /// 章填充策略参数
        /// </summary>
        public string FillStrategyParam { get; set; }

        /// <summary>
        /// 是否允许题目容器跨页出现
        /// </summary>
        public bool AllowItemBreakPos { get; set; }

        private List<PaperSectionSetPart> _setParts;

        public List<PaperSectionSetPart> SetParts
        {
            get
            {
                // Created on first read, so callers never see null and can add to the list
                // directly.
                if(_setParts == null)
                {
                    _setParts = new List<PaperSectionSetPart>();
                }
                return _setParts;
            }
        }

        /// <summary>
        /// 试题筛选条件
        /// 譬如知识点或题型等条件
        /// </summary>
        public IFilter ResolveFilter()
        {
            // A null or empty Filter means the block has no condition of its own, and null is
            // returned.
            if (string.IsNullOrEmpty(this.Filter))
                return null;

            var filterGroup = FilterGroups.FromJsonStr(this.Filter);
            return filterGroup.ResolveFilter();
        }

        /// <summary>
        /// 构造一个根据限制条件查询题目行为的筛选条件
        /// </summary>
        /// <returns></returns>
        public IFilter ResolveItemsFilter()
        {
            //先查询当前章节需要查询题目的条件
            var andFilter = new AndFilter();

            // The block's own filter must hold together with at least one set block's filter:
            // filter F with set blocks S1 and S2 gives F AND (S1 OR S2). Either part is left out
            // when it is absent.
            var baseFilter = this.ResolveFilter();
            if (baseFilter != null)
            {
                andFilter.SubFilters.Add(baseFilter);
            }

            //查询套题分块展示的题目条件
            var orFilter = new OrFilter();
            foreach(var setPart in this.SetParts)
            {
                orFilter.SubFilters.Add(setPart.ResolveItemsFilter());
            }
             
            // An OR with no members is not added, so a block without set blocks is filtered by its
            // own condition alone.
            if(orFilter.SubFilters.Count > 0)
                andFilter.SubFilters.Add(orFilter);

            return andFilter;
        }

        /// <summary>
        /// 生成当前结构的模板副本
        /// </summary>
        /// <returns></returns>
        public PaperSectionPart TemplateClone()
        {
            // Seq is not copied and stays 0, the Sid is new, and each set block is copied through
            // its own TemplateClone. Reading SetParts here creates an empty list on this instance
            // if it had none.
            return new PaperSectionPart()
            {
                Sid = DomainModel.Entity.BaseEntity.NewGuidStr(),
                Name = this.Name,
                AllowItemBreakPos = this.AllowItemBreakPos,
                FillStrategyType = this.FillStrategyType,
                FillStrategyParam = this.FillStrategyParam,
                FixedItemHolderCount = this.FixedItemHolderCount,
                FixedSetsCount = this.FixedSetsCount,
                Filter = this.Filter,
                _setParts = this.SetParts.Select(set => set.TemplateClone()).ToList()
            };
        }
    }
}
