using System;
using System.Collections.Generic;
using System.Linq;
using SYNETOR.QB.DomainModel;
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.DomainModel.Exception;
using SYNETOR.QB.DomainModel.PaperBind;
using Xunit;
using ItemHolder = SYNETOR.QB.DomainModel.PaperBind.PaperBindAlgorithm.ItemHolder;
using Section = SYNETOR.QB.DomainModel.PaperBind.PaperBindAlgorithm.Section;
using Set = SYNETOR.QB.DomainModel.PaperBind.PaperBindAlgorithm.Set;

namespace WELSAVIO.Tests.DomainModel
{
    /// <summary>J17: paper binding from item pools.</summary>
    public class PaperBindTests
    {
        private static ItemHolder Holder(params string[] sids)
        {
            return new ItemHolder(sids.Select(x => new Item { Sid = x }).ToList());
        }

        private static Section NewSection(params ItemHolder[][] sets)
        {
            var section = new Section { Sets = sets.Select(x => new Set { ItemHolders = x }).ToArray() };
            section.SetSelector = new RandomSectionSetSelector(section);
            return section;
        }

        // section 0: set 0 holds one place from {A,B}, set 1 one place from {C}; section 1: one place from {A,E}
        private static PaperBindAlgorithm Algorithm(List<string> excludeItems = null)
        {
            var algorithm = new PaperBindAlgorithm
            {
                Sections = new[] { NewSection(new[] { Holder("A", "B") }, new[] { Holder("C") }), NewSection(new[] { Holder("A", "E") }) },
                ExcludeItems = excludeItems
            };
            algorithm.Initialize();
            return algorithm;
        }

        [Fact]
        public void Bind_PicksASetPerSectionAndDistinctItems_AndTheResultRoundTrips()
        {
            var result = Algorithm().BindWithoutConstraint();

            Assert.Equal(2, result.SelectedItems.Length);
            Assert.NotEqual(result.SelectedItems[0], result.SelectedItems[1]);
            Assert.Contains(result.SelectedItems[0], result.SelectedSets[0] == 0 ? new[] { "A", "B" } : new[] { "C" });
            var copy = BindResult.CreateFromString(result.ConvertToString());
            Assert.Equal(result.SelectedSets, copy.SelectedSets);
            Assert.Equal(result.SelectedItems, copy.SelectedItems);
            Assert.True(copy.IsCompatible(result));
        }

        [Fact]
        public void Exhaust_IteratesEverySetAndItemCombination()
        {
            var all = Algorithm().ExhaustBindResultIterator()
                .Select(x => string.Join(",", x.SelectedSets) + "|" + string.Join(",", x.SelectedItems)).ToList();

            Assert.Equal(new[] { "0,0|A,E", "0,0|B,A", "0,0|B,E", "1,0|C,A", "1,0|C,E" }, all.OrderBy(x => x));
            Assert.Equal(2, Algorithm().ExhaustBindResultIterator(false).Count());
        }

        [Fact]
        public void Exhaust_StartsEachSetCombinationWithFreshExclusions()
        {
            // sections: A|B, C|D (tied to the first), (E,E)|F; A1 excluded
            var linked = NewSection(new[] { Holder("C1") }, new[] { Holder("D1") });
            linked.RefSection = 0;
            var algorithm = new PaperBindAlgorithm
            {
                Sections = new[] { NewSection(new[] { Holder("A1", "A2") }, new[] { Holder("B1") }), linked,
                    NewSection(new[] { Holder("E1", "E2", "E3"), Holder("E1", "E2", "E3") }, new[] { Holder("F1") }) },
                ExcludeItems = new List<string> { "A1" }
            };
            algorithm.Initialize();

            var all = algorithm.ExhaustBindResultIterator().Select(x => string.Join(",", x.SelectedItems)).ToList();

            Assert.Equal(14, all.Count);
            Assert.Contains("B1,D1,E1,E3", all);
            Assert.Contains("B1,D1,E2,E3", all);
        }

        [Fact]
        public void ExcludedItems_RuleOutTheSetsThatCannotBeFilled()
        {
            var algorithm = Algorithm(new List<string> { "C" });
            for (int i = 0; i < 10; i++)
            {
                var result = algorithm.BindWithoutConstraint();
                Assert.Equal(0, result.SelectedSets[0]);
                Assert.DoesNotContain("C", result.SelectedItems);
            }
            Assert.Equal(new[] { 0, 0 }, algorithm.BindWithSetSelectOnly(new[] { 1, 0 }).SelectedSets);
        }

        [Fact]
        public void Selectors_Random_LeastUsed_Probability()
        {
            var section = NewSection(new[] { Holder("A") }, new[] { Holder("B") }, new[] { Holder("C") });
            section.Exclude(2);
            Assert.All(Enumerable.Range(0, 20).Select(x => section.SetSelector.SelectSet()), x => Assert.NotEqual(2, x));

            var leastUsed = new LeastUsedSectionSetSelector(section);
            Assert.Equal(new[] { 0, 1 }, new[] { leastUsed.SelectSet(), leastUsed.SelectSet() }.OrderBy(x => x));
            Assert.Equal("1,1,0", leastUsed.ReadStatusData());
            leastUsed.RestoreStatus("5,2");
            Assert.Equal(1, leastUsed.SelectSet());

            Assert.Equal(1, new ProbabilitySectionSetSelector(section, new[] { 0, 3, 9 }).SelectSet());
            Assert.Throws<ArgumentException>(() => new ProbabilitySectionSetSelector(section, new[] { 1 }));
            Assert.Throws<ArgumentOutOfRangeException>(() => new ProbabilitySectionSetSelector(section, new[] { 0, 0, 1 }).SelectSet());
        }

        [Fact]
        public void AdaptiveOrders_RoundTripAndReorderTheOptions()
        {
            var data = new PaperAdaptiveData
            {
                PartsAdaptiveData = new List<string> { null, "BCA" },
                SectionsAdaptiveData = new List<string> { "BA" },
                ItemsAdaptiveData = new Dictionary<string, List<string>>()
            };
            data.AddItemAdaptiveData("I1", new List<IAdaptiveParameter> { new OrderAdaptiveParameter("CAB") });
            var copy = PaperAdaptiveData.CreateFromString(data.ConvertToString());

            var order = (OrderAdaptiveParameter)copy.GetItemsAdaptiveParameter()["I1"].Single();
            var options = new List<string> { "x", "y", "z" };
            order.ReArrange(options);
            Assert.Equal(new[] { "z", "x", "y" }, options);
            Assert.Equal("B", order.TransString("A"));
            Assert.Equal("A", order.RestoreString("B"));
            Assert.Equal("BCA", copy.GetPartsAdaptiveParameter()[1].ConvertToString());
            Assert.True(copy.GetPartsAdaptiveParameter()[0].IsOriginalOrder());
            for (int i = 0; i < 20; i++)
            {
                var fixedFirst = new List<string> { "a", "b", "c", "d" };
                new OrderAdaptiveParameter().Shuffle(fixedFirst, "0011");
                Assert.Equal(new[] { "a", "b" }, fixedFirst.Take(2));
            }

            Assert.Throws<QBException>(() => new OrderAdaptiveParameter("ABD"));
            Assert.Throws<QBException>(() => order.ReArrange(new List<string> { "x" }));
            Assert.Throws<QBException>(() => order.TransString("D"));
        }

        [Fact]
        public void ItemHolderFilter_SelectsThePoolItemsToBindFrom()
        {
            var pool = Enumerable.Range(1, 4).Select(x => new Item { Sid = "I" + x, Seq = x }).ToList();
            var holder = new SYNETOR.QB.DomainModel.ItemHolder
            {
                Filter = "[{'FilterType':'And','SubFilters':[{'FilterType':'Common','Key':'Seq','Operator':2,'Value':[2]}]}]"
            };

            var accepted = holder.ResolveItemsFilter().FilterQuery(pool.AsQueryable()).ToList();
            Assert.Equal(new[] { "I3", "I4" }, accepted.Select(x => x.Sid));
            Assert.Equal(new[] { "I3", "I4" }, new ItemHolder(accepted).AcceptItems.Select(x => x.Sid));

            holder.ItemSid = "I2";
            Assert.Equal(new[] { "I2" }, holder.ResolveItemsFilter().FilterQuery(pool.AsQueryable()).Select(x => x.Sid));
        }
    }
}
