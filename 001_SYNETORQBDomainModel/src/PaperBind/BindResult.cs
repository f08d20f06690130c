/*
 * Holds which set is chosen at each fixed position of a bound paper and which item is chosen at
 * each item position. A negative set index, or a null or empty item string, marks a position that
 * is still open. IsCompatible checks that two results agree wherever both have made a choice, and
 * CopyFrom then fills this instance's open positions from the other. The object travels as JSON,
 * with null properties omitted.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace SYNETOR.QB.DomainModel.PaperBind
{
	public class BindResult
	{
		/// <summary>
		/// Shared by both directions. A null array is left out when writing and stays null when
		/// read back, and IsCompatible and CopyFrom treat a null array as placing no constraint.
		/// </summary>
		private static JsonSerializerSettings settings = new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore };

		public int[] SelectedSets { get; set; }

		public string[] SelectedItems { get; set; }

		public string ConvertToString()
		{
			return JsonConvert.SerializeObject(this, settings);
		}

		public static BindResult CreateFromString(string data)
		{
			return JsonConvert.DeserializeObject<BindResult>(data, settings);
		}

		/// <summary>
		/// 两个绑定结果可以兼容，表示在任意固定位置选择的套卷以及小题都是同一个，可以组成为一张新的试卷
		/// </summary>
		public static bool IsCompatible(BindResult br1, BindResult br2)
		{
			if (br1 == null || br2 == null)
			{
				throw new ArgumentNullException();
			}

			// A null array on either side constrains nothing. Example: [2,-1,5] and [2,3,-1] are
			// compatible, because only index 0 is set on both sides and it agrees. [4,...] against
			// [2,...] is not compatible.
			if (br1.SelectedSets != null && br2.SelectedSets != null)
			{
				// 两个数组长度不一致，应该是某个错误
				if (br1.SelectedSets.Length != br2.SelectedSets.Length)
				{
					return false;
				}

				for (var i = 0; i < br1.SelectedSets.Length; ++i)
				{
					// 任意一个下标同时有值，他们需要是一致的
					if (br1.SelectedSets[i] >= 0 && br2.SelectedSets[i] >= 0)
					{
						if (br1.SelectedSets[i] != br2.SelectedSets[i])
						{
							return false;
						}
					}
				}
			}

			// Items follow the same rule, with null or empty as the open marker; the != on strings
			// compares values ordinally.
			if (br1.SelectedItems != null && br2.SelectedItems != null)
			{
				if (br1.SelectedItems.Length != br2.SelectedItems.Length)
				{
					return false;
				}

				for (int i = 0; i < br1.SelectedItems.Length; i++)
				{
					if (!string.IsNullOrEmpty(br1.SelectedItems[i]) && !string.IsNullOrEmpty(br2.SelectedItems[i]))
					{
						if (br1.SelectedItems[i] != br2.SelectedItems[i])
						{
							return false;
						}
					}
				}
			}

			return true;
		}

		public bool IsCompatible(BindResult bindResult)
		{
			return IsCompatible(this, bindResult);
		}

		/// <summary>
		/// 将 SelectedSets 中的元素(==-1)以及 SelectedItems 中的元素(=="")从另一个 BindResult 中拷贝
		/// </summary>
		public void CopyFrom(BindResult bindResult)
		{
			// When this side has no sets it takes the other's array reference itself, so later
			// in-place fills through either object change both.
			if (SelectedSets == null)
			{
				SelectedSets = bindResult.SelectedSets;
			}
			else if (bindResult.SelectedSets != null)
			{
				// Set arrays of different lengths are rejected, whereas item arrays below are only
				// compared over their shorter length.
				if (SelectedSets.Length != bindResult.SelectedSets.Length)
				{
					throw new ArgumentException("BindResult.SelectedSets数组的长度不一致");
				}

				for (var i = 0; i < SelectedSets.Length; ++i)
				{
					if (SelectedSets[i] < 0)
					{
						SelectedSets[i] = bindResult.SelectedSets[i];
					}
				}
			}

			if (bindResult.SelectedItems == null || bindResult.SelectedItems.Length == 0)
			{
				return;
			}

			if (SelectedItems == null)
			{
				SelectedItems = bindResult.SelectedItems;
				return;
			}

			// Only the common length is filled. For example, 5 local items and 3 incoming ones
			// fill indices 0 to 2 and leave indices 3 and 4 untouched.
			var maxIndex = Math.Min(SelectedItems.Length, bindResult.SelectedItems.Length);
			for (var i = 0; i < maxIndex; ++i)
			{
				if (string.IsNullOrEmpty(SelectedItems[i]))
				{
					SelectedItems[i] = bindResult.SelectedItems[i];
				}
			}
		}


	}
}
