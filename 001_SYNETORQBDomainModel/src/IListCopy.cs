/*
 * Updates a list in place so that it matches another keyed list, and reports what was added,
 * modified and deleted. Matching is by GetKeyString only. Items with a known key overwrite the
 * existing slot, unknown keys are appended, and a final backward pass drops items whose key no
 * longer appears. For example, [a,b] synchronized from [b,c] becomes [b,c], with c added, b
 * modified and a deleted.
 */
using System;
using System.Collections.Generic;

namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 用于刷新。主要是为了不让引用 IList 的 UI 进行大的调整，故修改 IList 的内容。
    /// </summary>
    public static class IListCopy
    {
        /// <summary>
        /// 从另一个集合里删除和增加，修改等价于修改
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="fromList"></param>
        /// <returns>增加，修改，删除，的IList</returns>
        public static Tuple<List<T>, List<T>, List<T>> SynchronizeFrom<T>(this IList<T> list, IList<T> fromList) where T : IKeyString
        {
            // Item1 collects added items, Item2 collects replaced (modified) items and Item3
            // collects removed items.
            var result = new Tuple<List<T>, List<T>, List<T>>(new List<T>(), new List<T>(),new List<T>());
            var dicSelf = new Dictionary<string, int>();
            var dicFrom = new Dictionary<string, int>();
            int i = 0;
            foreach (var item in list)
            {
                // Remove before Add lets a duplicate key overwrite the earlier entry instead of
                // throwing, so the last index of a key wins.
                dicSelf.Remove(item.GetKeyString());
                dicSelf.Add(item.GetKeyString(), i);
                i++;
            }
            i = 0;
            // When fromList is null, dicFrom stays empty and the removal pass below deletes every
            // item, reporting all of them in Item3.
            if (fromList != null)
                foreach (var item in fromList)
                {
                    // Keys recorded here protect both replaced and newly appended items from the
                    // removal pass.
                    dicFrom.Remove(item.GetKeyString());
                    dicFrom.Add(item.GetKeyString(), i);
                    int index = 0;
                    // dicSelf is never updated with appended items, so a key repeated in fromList
                    // but absent from the list is appended once per occurrence.
                    if (dicSelf.TryGetValue(item.GetKeyString(), out index))
                    {
                        list[index] = item;
                        result.Item2.Add(item);
                    }
                    else
                    {
                        list.Add(item);
                        result.Item1.Add(item);
                    }
                    i++;
                }
            // Iterating from the end keeps RemoveAt from shifting the indices that are still to be
            // visited.
            for (int j = list.Count - 1; j >= 0; j--)
            {
                if (!dicFrom.ContainsKey(list[j].GetKeyString()))
                {
                    result.Item3.Add(list[j]);
                    list.RemoveAt(j);
                }
            }
            return result;
        }
    }
}
