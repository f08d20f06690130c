/*
 * Builds exam papers by picking one set in each section and then one distinct item for each item
 * holder in the chosen sets. Initialize builds the exclusion state that the binding calls read: it
 * reloads excluded sets and items and excludes any set that has a holder with no usable item.
 * BindWithSetSelectOnly draws set indexes through each section's SetSelector.
 * BindWithoutConstraint adds one random duplicate-free item assignment. ExhaustBindResultIterator
 * enumerates every set combination and, optionally, every item assignment. A section that refers
 * to another section copies that section's set index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SYNETOR.QB.DomainModel.Entity;

namespace SYNETOR.QB.DomainModel.PaperBind
{
    public class PaperBindAlgorithm
    {
        public Section[] Sections { get; set; }


        public List<string> ExcludeItems { get; set; }
        /// <summary>
        /// One list of excluded set indexes per section, indexed like Sections. A null array means
        /// no section exclusions.
        /// </summary>
        public List<int>[] ExcludeSectionSets { get; set; } = null;

        public void Initialize()
        {
            for (int i = 0; i < Sections.Length; i++)
            {
                Section section = Sections[i];
                // When the array is present, it needs an entry for each section, and a null entry
                // means nothing is excluded for that section.
                List<int> excludeSets = ExcludeSectionSets?[i];
                section.ResetExclude(excludeSets);
                // A referring section always takes the referenced section's set index, so an index
                // excluded here must be excluded there too. These exclusions last only if the
                // referenced section has the lower index, as binding requires; otherwise its own
                // ResetExclude later in this loop clears them.
                if (section.RefOtherSection)
                {
                    // 排除被关联的板块中对应的组
                    excludeSets?.ForEach(setIndex =>
                    {
                        Sections[section.RefSection].Exclude(setIndex);
                    });
                }
                for (int j = 0; j < section.Sets.Length; j++)
                {
                    Set set = section.Sets[j];
                    bool foundExcludeSet = false;
                    foreach (ItemHolder item in set.ItemHolders)
                    {
                        // Item exclusions are rebuilt from ExcludeItems, which drops any state
                        // left over from an earlier bind.
                        item.ResetExclude(ExcludeItems);
                        if (item.ValidAcceptItemsCount == 0)
                        {
                            // A holder whose accepted items are all excluded can never be filled,
                            // so its whole set is unusable.
                            foundExcludeSet = true;
                        }
                    }
                    if (foundExcludeSet)
                    {
                        section.Exclude(j);
                        if (section.RefOtherSection)
                        {
                            // 排除被关联的板块中对应的组
                            Sections[section.RefSection].Exclude(j);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 随机组卷 - 仅限制强制选组
        /// </summary>
        /// <param name="selectedSets">强制选组</param>
        /// <returns></returns>
        public BindResult BindWithSetSelectOnly(int[] selectedSets = null)
        {
            // If selectedSets is given, it must have an entry for each section. A forced index is
            // used only when it lies in range and is not excluded; otherwise the section's
            // selector draws an index.
            BindResult result = new BindResult()
            {
                SelectedSets = new int[Sections.Length]
            };


            for (int i = 0; i < Sections.Length; i++)
            {
                if (Sections[i].RefOtherSection)
                {
                    // The referenced section must come earlier, so its index is already in the
                    // result when it is copied. A forced index given for a referring section is
                    // ignored.
                    if (i <= Sections[i].RefSection)
                    {
                        throw new ArgumentException();
                    }
                    result.SelectedSets[i] = result.SelectedSets[Sections[i].RefSection];
                }
                else
                {

                    // 是否强制选择板块
                    if (selectedSets != null && Sections[i].IsValidSetIndex(selectedSets[i])
                     && !Sections[i].IsExcluded(selectedSets[i]))
                    {
                        result.SelectedSets[i] = selectedSets[i];
                    }
                    else
                    {
                        // With the shown selectors, this throws ArgumentOutOfRangeException when
                        // every set of the section is excluded.
                        result.SelectedSets[i] = Sections[i].SetSelector.SelectSet();
                    }
                }
            }
            return result;

        }
        /// <summary>
        /// 随机组卷 - 不限制约束
        /// </summary>
        /// <param name="oldBind"></param>
        /// <returns></returns>
        public BindResult BindWithoutConstraint(BindResult oldBind = null)
        {
            // The previous result's sets are reused as forced choices, so only invalid or excluded
            // sets are drawn again.
            int[] selectedSets = null;
            if(oldBind != null)
            {
                selectedSets = oldBind.SelectedSets;
            }
            BindResult result = BindWithSetSelectOnly(selectedSets);
            List<ItemHolder> itemHolders = new List<ItemHolder>();
            int itemHolderIndex = 0;
            for (int i = 0; i < Sections.Length; i++)
            {
                var selectedItemHolders = Sections[i].Sets[result.SelectedSets[i]].ItemHolders;
                foreach (var item in selectedItemHolders)
                {
                    // Each holder is reset, shuffled and then has its earlier item moved to the
                    // front. The first assignment found therefore keeps the old items where they
                    // are still free and still fit. itemHolderIndex counts holders across all
                    // sections, matching the order of SelectedItems.
                    item.ResetExclude(ExcludeItems);
                    item.ShuffleItems(true);
                    if(oldBind?.SelectedItems != null && itemHolderIndex < oldBind.SelectedItems.Length)
                    {
                        item.MoveToFirst(oldBind.SelectedItems[itemHolderIndex]);
                    }
                    itemHolderIndex++;
                }
                itemHolders.AddRange(selectedItemHolders);
            }
            // Only the first duplicate-free assignment is taken. The method returns null when none
            // exists.
            var iterator = AcceptItemsIterator(itemHolders).GetEnumerator();
            if(iterator.MoveNext())
            {
                result.SelectedItems = iterator.Current;
                return result;
            }
            return null;
        }

        /// <summary>
        /// 穷举试题
        /// </summary>
        /// <param name="iterateItem"></param>
        /// <returns></returns>
        public IEnumerable<BindResult> ExhaustBindResultIterator(bool iterateItem = true)
        {
            // Set combinations come from SectionSetIterator. Each combination's item holders are
            // reset and searched with AcceptItemsIterator.
            var sectionSetIterator = SectionSetIterator(Sections).GetEnumerator();
            List<ItemHolder> itemHolders = new List<ItemHolder>();

            while (sectionSetIterator.MoveNext())
            {
                var selectedSets = sectionSetIterator.Current;
                // SelectedSets and SelectedItems are arrays that the iterators reuse and overwrite
                // on the next step, so a caller who keeps a result must copy them. With
                // iterateItem true, the same BindResult object is yielded for each item assignment
                // of a combination.
                BindResult result = new BindResult()
                {
                    SelectedSets = selectedSets
                };
                if (iterateItem)
                {
                    itemHolders.Clear();
                    // 收集复选条目
                    for (int i = 0; i < selectedSets.Length; i++)
                    {
                        var set = Sections[i].Sets[selectedSets[i]];
                        // Holders are collected in section order, which fixes the order of
                        // SelectedItems.
                        itemHolders.AddRange(set.ItemHolders);
                    }
                    itemHolders.ForEach(item => item.ResetExclude(ExcludeItems));
                    var accptItemIterator = AcceptItemsIterator(itemHolders).GetEnumerator();
                    while (accptItemIterator.MoveNext())
                    {
                        result.SelectedItems = accptItemIterator.Current;
                        yield return result;
                    }
                }
                else
                {
                    yield return result;
                }
            }

        }
        /// <summary>
        /// section-set maping iterator
        /// </summary>
        /// <param name="sections"></param>
        /// <returns>section-set maping</returns>
        private IEnumerable<int[]> SectionSetIterator(Section[] sections)
        {
            int[] sectionSetList = new int[sections.Length];
            var enumeratorList = new IEnumerator<int>[sections.Length];
            for (int i = 0; i < sections.Length; i++)
            {
                if (!sections[i].RefOtherSection)
                {
                    enumeratorList[i] = sections[i].SetIterator();
                }
                else
                {
                    // A referring section gets a one-value iterator, so it adds exactly one step
                    // and does not multiply the combinations.
                    enumeratorList[i] = Section.FixedCountIterator();
                }
            }
            const int first = 0;
            int level = first;
            while (level >= first)
            {
                for (int i = level; i < sections.Length; i++)
                {
                    level = i;
                    if (!enumeratorList[i].MoveNext())
                    {
                        if (!sections[i].RefOtherSection)
                        {
                            enumeratorList[i] = sections[i].SetIterator();
                        }
                        else
                        {
                            enumeratorList[i] = Section.FixedCountIterator();
                        }
                        level--;
                        break;
                    }
                    if (sections[i].RefOtherSection)
                    {
                        // This copies the referenced section's current index, which is set earlier
                        // in the same pass only when the referenced section has the lower index.
                        sectionSetList[i] = sectionSetList[sections[i].RefSection];
                    }
                    else
                    {
                        sectionSetList[i] = enumeratorList[i].Current;
                    }
                }
                // A pass that ends by backtracking has not assigned every section, so nothing is
                // yielded for it.
                if (level == sections.Length - 1)
                {
                    yield return sectionSetList;
                }
            }
        }

        /// <summary>
        /// Backtracking search that gives each holder a distinct item Sid, in each holder's current
        /// shuffle order. A null or empty list yields nothing. The same result array is yielded
        /// each time, and the holders' exclusion sets are changed as the search runs.
        /// </summary>
        private IEnumerable<string[]> AcceptItemsIterator(List<ItemHolder> itemHolders)
        {
            if (itemHolders == null || itemHolders.Count == 0)
            {
                yield break;
            }
            string[] result = new string[itemHolders.Count];
            IEnumerator<string>[] enumeratorList = new IEnumerator<string>[itemHolders.Count];
            enumeratorList[0] = itemHolders[0].ItemSidIterator();
            const int first = 0;
            int level = first;
            while (level >= first)
            {
                for (int i = level; i < itemHolders.Count; i++)
                {
                    level = i;
                    if (!enumeratorList[i].MoveNext())
                    {
                        level--;
                        break;
                    }
                    for (int j = i + 1; j < itemHolders.Count; j++)
                    {
                        // When holder i changes its pick, its previous pick is released for every
                        // later holder and the new pick is excluded from them. A later slot that
                        // held the new pick is cleared. Include ignores the null left by a first
                        // pick.
                        itemHolders[j].Include(result[i]);
                        itemHolders[j].Exclude(enumeratorList[i].Current);
                        if (result[j] == enumeratorList[i].Current)
                        {
                            result[j] = null;
                        }
                    }
                    result[i] = enumeratorList[i].Current;
                    if (i + 1 < itemHolders.Count)
                    {
                        // The next holder's enumerator is created only after this pick, so it
                        // reflects the exclusions just made.
                        enumeratorList[i + 1] = itemHolders[i + 1].ItemSidIterator();
                    }
                }

                if (level == itemHolders.Count - 1)
                {
                    yield return result;
                }
            }
        }

        /// <summary>
        /// Returns 0..count-1, shuffled in place by Fisher–Yates when flag is true. Each step swaps
        /// a random slot in [0, i) into slot i-1. With flag false the order is unchanged.
        /// </summary>
        private static int[] Shuffle(int count, bool flag = true)
        {
            int[] result = new int[count];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = i;
            }
            if (flag)
            {
                Random r = new Random();
                for (int i = result.Length; i > 0; i--)
                {
                    int t = r.Next(i);
                    int temp = result[t];
                    result[t] = result[i - 1];
                    result[i - 1] = temp;
                }
            }
            return result;
        }

        public class Section
        {
            public Set[] Sets { get; set; }
            /// <summary>
            /// -1, set by the constructor, means the section refers to no other section. Any other
            /// value is an index into Sections.
            /// </summary>
            public int RefSection { get; set; }
            public SectionSetSelector SetSelector { get; set; }

            public bool RefOtherSection
            {
                get
                {
                    return RefSection >= 0;
                }
            }

            public int ValidSetCount
            {
                get
                {
                    return Sets.Length - ExcludeSets.Count;
                }
            }

            /// <summary>
            /// The indexes of this section's excluded sets. Being a set, an index is counted once
            /// in ValidSetCount even if excluded twice.
            /// </summary>
            private SortedSet<int> ExcludeSets = new SortedSet<int>();

            public Section()
            {
                RefSection = -1;
            }

            /// <summary>
            /// Yields 0 to count-1. With the default 1, it serves as a single-step iterator for
            /// referring sections.
            /// </summary>
            public static IEnumerator<int> FixedCountIterator(int count = 1)
            {
                for (int i = 0; i < count; i++)
                {
                    yield return i;
                }
            }

            /// <summary>
            /// Yields the non-excluded indexes in ascending order. The exclusion set is read
            /// lazily, as the enumeration advances.
            /// </summary>
            public IEnumerator<int> SetIterator()
            {
                for (int i = 0; i < Sets.Length; i++)
                {
                    if (!IsExcluded(i))
                    {
                        yield return i;
                    }
                }
            }

            /// <summary>
            /// Returns false when the index is already excluded. An index outside Sets throws.
            /// </summary>
            public bool Exclude(int setIndex)
            {
                if (setIndex < 0 || setIndex >= Sets.Length)
                {
                    throw new ArgumentOutOfRangeException();
                }
                return ExcludeSets.Add(setIndex);
            }

            public bool Include(int setIndex)
            {
                if (setIndex < 0 || setIndex >= Sets.Length)
                {
                    throw new ArgumentOutOfRangeException();
                }
                return ExcludeSets.Remove(setIndex);
            }

            public bool IsExcluded(int setIndex)
            {
                return ExcludeSets.Contains(setIndex);
            }

            public bool IsValidSetIndex(int setIndex)
            {
                return setIndex >= 0 && setIndex < Sets.Length;
            }

            /// <summary>
            /// Exclusions are added one by one, so an index out of range throws after the earlier
            /// indexes have already been excluded.
            /// </summary>
            public void ResetExclude(List<int> excludeSets = null)
            {
                ExcludeSets.Clear();
                if (excludeSets != null)
                {
                    excludeSets.ForEach(x =>
                    {
                        Exclude(x);
                    });
                }
            }
        }

        public class Set
        {
            public ItemHolder[] ItemHolders { get; set; }

            /// <summary>
            /// Uses the same test that Initialize applies when it excludes sets.
            /// </summary>
            public bool CanSelect
            {
                get
                {
                    foreach (ItemHolder item in ItemHolders)
                    {
                        if (item.ValidAcceptItemsCount == 0)
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
        }

        /// <summary>
        /// Holds the candidate items for one question slot. AcceptItemsIndexSet maps each Sid to
        /// its position in AcceptItems. ExcludeItemsIndexSet stores excluded positions, and
        /// AcceptItemsShuffle is a permutation of the positions that sets the order of
        /// ItemSidIterator.
        /// </summary>
        public class ItemHolder
        {
            public IList<Item> AcceptItems { get; private set; }
            public Dictionary<string, int> AcceptItemsIndexSet { get; private set; }
            public SortedSet<int> ExcludeItemsIndexSet { get; private set; }
            public int[] AcceptItemsShuffle { get; private set; }

            /// <summary>
            /// Walks the shuffle order and skips excluded positions, checking exclusion lazily at
            /// each step.
            /// </summary>
            public IEnumerator<string> ItemSidIterator()
            {
                for (int i = 0; i < AcceptItems.Count; i++)
                {
                    if (!ExcludeItemsIndexSet.Contains(AcceptItemsShuffle[i]))
                    {
                        yield return AcceptItems[AcceptItemsShuffle[i]].Sid;
                    }
                }
            }

            public void ShuffleItems(bool flag = true)
            {
                AcceptItemsShuffle = Shuffle(AcceptItems.Count, flag);
            }

            /// <summary>
            /// Swaps the item's position into slot 0 of the shuffle. For a shuffle of [2,0,1] and
            /// an item at position 1, the result is [1,0,2]. Returns false if the Sid is unknown.
            /// </summary>
            public bool MoveToFirst(string itemSid)
            {
                int index = 0;
                if (!AcceptItemsIndexSet.TryGetValue(itemSid, out index))
                {
                    return false;
                }
                for (int i = 0; i < AcceptItemsShuffle.Length; i++)
                {
                    if (AcceptItemsShuffle[i] == index)
                    {
                        AcceptItemsShuffle[i] = AcceptItemsShuffle[0];
                        AcceptItemsShuffle[0] = index;
                        return true;
                    }
                }
                return false;
            }

            public int ValidAcceptItemsCount
            {
                get
                {
                    return AcceptItems.Count - ExcludeItemsIndexSet.Count;
                }
            }

            /// <summary>
            /// The item list is kept by reference. A duplicate Sid makes Dictionary.Add throw. The
            /// shuffle order starts as the identity.
            /// </summary>
            public ItemHolder(IList<Item> items)
            {
                AcceptItems = items;
                AcceptItemsIndexSet = new Dictionary<string, int>();
                for (int i = 0; i < items.Count; i++)
                {
                    AcceptItemsIndexSet.Add(items[i].Sid, i);
                }
                ExcludeItemsIndexSet = new SortedSet<int>();
                AcceptItemsShuffle = new int[items.Count];
                for (int i = 0; i < items.Count; i++)
                {
                    AcceptItemsShuffle[i] = i;
                }
            }

            public bool Exclude(string itemSid)
            {
                int index = 0;
                // An unknown Sid returns false. A position that is already excluded also returns
                // false, because SortedSet.Add returns false.
                return AcceptItemsIndexSet.TryGetValue(itemSid, out index) && ExcludeItemsIndexSet.Add(index);
            }

            public bool Include(string itemSid)
            {
                // The empty-Sid guard lets the search call this with a slot that has not yet been
                // picked.
                if (string.IsNullOrEmpty(itemSid))
                {
                    return false;
                }
                int index = 0;
                return AcceptItemsIndexSet.TryGetValue(itemSid, out index) && ExcludeItemsIndexSet.Remove(index);
            }

            public void ResetExclude(List<string> excludeItems = null)
            {
                ExcludeItemsIndexSet.Clear();
                if (excludeItems != null)
                {
                    excludeItems.ForEach(itemSid =>
                    {
                        Exclude(itemSid);
                    });
                }
            }
        }
    }
}
