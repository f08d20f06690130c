/*
 * Picks a set for a section by balancing usage. Each call chooses among the non-excluded sets with
 * the lowest count so far and then increments the count of the chosen set. The counts can be saved
 * as a comma-joined string and restored later.
 */
using System;
using System.Linq;
using SYNETOR.QB.DomainModel.PaperBind;

namespace SYNETOR.QB.DomainModel.PaperBind
{
	public class LeastUsedSectionSetSelector:SectionSetSelector
	{
		const string _separator = ",";
		int[] usedCount;

		public LeastUsedSectionSetSelector(PaperBindAlgorithm.Section section):
			base(section)
		{
			usedCount = new int[section.Sets.Length];
		}

		public override string ReadStatusData()
		{
			return string.Join(_separator, usedCount);
		}

		public override void RestoreStatus(string data)
		{
			// If the data has too few values, the remaining counts keep their current values;
			// extra values are ignored.
			string[] dataParts = data.Split(new string[] { _separator }, StringSplitOptions.None);
			for (int i = 0; i < usedCount.Length; i++)
			{
				if (i >= dataParts.Length)
				{
					return;
				}
				usedCount[i] = int.Parse(dataParts[i]);
			}
		}

		public override int SelectSet()
		{
			// 在排他数组里面选出已使用次数最少的n个
			var selectArr = new int[section.Sets.Length]; // 是否被选中的标记,1为选中
			// Example: counts [2,1,1] with set 1 excluded give a minimum of 1, so only set 2 is
			// marked with 1.
			int minUsedCount = int.MaxValue;
			for (int i = 0; i < section.Sets.Length; ++i)
			{
				if (minUsedCount > usedCount[i])
				{
					if (!section.IsExcluded(i))
					{
						minUsedCount = usedCount[i];
					}
				}
			}

			for (int i = 0; i < selectArr.Length; i++)
			{
				selectArr[i] = (section.IsExcluded(i) || usedCount[i] > minUsedCount) ? 0 : 1;
			}

			// The returned index is counted, so the next call leans towards the other sets.
			int selectIndex = SelectSetIndex(section.Sets.Length, selectArr);

			usedCount[selectIndex]++;
			return selectIndex;
		}

	}
}
