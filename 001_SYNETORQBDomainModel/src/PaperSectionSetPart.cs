/*
 * Describes one part of a paper section: an Sid, a sort number, a break flag and a list of item
 * holders. ResolveItemsFilter joins the holders' own filters into one OR filter. TemplateClone
 * builds a copy with a fresh Sid and clones each holder through its own TemplateClone.
 */
using SYNETOR.Infrastructure.Linq.DynamicQuery;
using SYNETOR.Library.Pattern.MarkItem;
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.FileOperationItem.Mark.Entity;
using System.Collections.Generic;
using System.Linq;

namespace SYNETOR.QB.DomainModel
{
	public class PaperSectionSetPart
	{
		/// <summary>
		/// 部件Sid
		/// </summary>
		public string Sid { get; set; }

		/// <summary>
		/// 部件排序号
		/// </summary>
		public int Seq { get; set; }

		/// <summary>
		/// 是否允许休息
		/// </summary>
		public bool AllowBreakPos { get; set; }

		private List<ItemHolder> _itemHolders = new List<ItemHolder>();

		/// <summary>
		/// 所包含的试题组合
		/// </summary>
		public List<ItemHolder> ItemHolders
		{
			get
			{
				// Recreates the list if the field is ever null, so callers always get a list to
				// read or add to.
				if (_itemHolders == null)
					_itemHolders = new List<ItemHolder>();
				return _itemHolders;
			}
		}

		/// <summary>
		/// 获取该部件下的所有题目的过滤表达式
		/// </summary>
		/// <returns>包含该部件下的所有题目的过滤表达式</returns>
		public IFilter ResolveItemsFilter()
		{
			var result = new OrFilter();

			foreach (var itemHolder in this.ItemHolders)
			{
				var filter = itemHolder.ResolveItemsFilter();

				// Holders that give no filter are skipped; with no holders the OrFilter comes back
				// with no sub filters.
				if (filter != null)
					result.SubFilters.Add(filter);
			}

			return result;
		}

		/// <summary>
		/// 克隆模板，将模板标记清除
		/// </summary>
		/// <returns>克隆后的部件</returns>
		public PaperSectionSetPart TemplateClone()
		{
			return new PaperSectionSetPart
			{
				Sid = BaseEntity.NewGuidStr(),
				AllowBreakPos = this.AllowBreakPos,
				Seq = this.Seq,
				_itemHolders = this.ItemHolders.Select(ip => ip.TemplateClone()).ToList()
			};
		}
	}
}
