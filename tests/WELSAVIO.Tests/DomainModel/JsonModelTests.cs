using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using SYNETOR.Infrastructure.Json;
using SYNETOR.Infrastructure.Linq.DynamicQuery;
using SYNETOR.QB.DomainModel;
using SYNETOR.QB.DomainModel.Converters;
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.DomainModel.Mark;
using Xunit;

namespace WELSAVIO.Tests.DomainModel
{
    /// <summary>J14: the JSON model through JsonUtils and the converters.</summary>
    public class JsonModelTests
    {
        private const string PaperJson = @"{
  'Sid': 'P1', 'Name': 'Paper', 'Duration': 60,
  'Parts': [ { 'Sid': 'PT1', 'Seq': 1, 'Name': 'Part 1', 'Items': [ {
    'Sid': 'IT1', 'Seq': 1, 'FullPoints': 2,
    'SubItemList': [ {
      'Sid': 'S1', 'Seq': 1, 'SubItemType': 11, 'Data': { 'Content': '<p>Pick</p>' },
      'Interaction': [ { 'Sid': 'I1', 'Seq': 1, 'InteractionType': 1,
                         'Data': { 'MaxSelectCount': 1, 'OptionList': [ { 'Sid': 'O1', 'Content': 'yes' }, { 'Sid': 'O2', 'Content': 'no' } ] } } ]
    } ],
    'MarkStandardList': [ { 'Sid': 'MS1', 'SubItemId': 'S1', 'StandardType': 2, 'Interactions': '1',
      'Data': { 'Type': 2, 'Mode': 1, 'RuleSet': [ { 'Key': { 'Type': 2, 'CompareType': 1, 'TargetString': 'A' }, 'Value': { 'Score': 2 } } ] } } ]
  } ] } ]
}";

        [Fact]
        public void Paper_RoundTripsWithItsSubItemsInteractionsAndStandards()
        {
            var paper = JsonUtils.Deserialize<Paper>(JsonUtils.Serialize(JsonUtils.Deserialize<Paper>(PaperJson)));

            var item = paper.Parts.Single().Items.Single();
            var subItem = item.SubItemList.Single();
            Assert.Equal("<p>Pick</p>", ((SubItemChoice)subItem.ConcreteSubItem).Content);
            var choice = (InteractionChoice)subItem.InteractionList.Single().ConcreteInteraction;
            Assert.Equal(new[] { "yes", "no" }, choice.OptionList.Select(x => x.Content));
            Assert.Same(subItem, choice.Owner.Owner);

            var standard = item.MarkStandardList.Single();
            Assert.IsType<RulesMarkStandard<ScoreFeedBack>>(standard.MarkStandardInterface);
            Assert.Equal(2f, standard.Mark(new List<string> { "A" }).Score);
        }

        [Fact]
        public void ExtTypesAndFilters_ReadThroughTheirConverters()
        {
            var types = JsonConvert.DeserializeObject<List<IExtType>>(
                "[{'Type':'字符','Name':'IP','HandleMode':4,'MaxLength':15},{'Type':'数值','Name':'N','MinValue':1,'MaxValue':9,'NumRef':[1,3]}," +
                "{'Type':'列表','Name':'L','ListRef':'a\\nb','MaxCount':1},{'Type':'树','Name':'T','TreeRef':[{'InnerValue':'A','Childs':[]}]},{'Type':'?'}]",
                new ExtTypeJsonConverter());
            var ip = Assert.IsType<ExtCharType>(types[0]);
            Assert.Equal(ExtCharHandleMode.IPV4, ip.HandleMode);
            Assert.Equal(15, ip.MaxLength);
            Assert.Equal(new double[] { 1, 3 }, Assert.IsType<ExtNumType>(types[1]).NumRef);
            Assert.Equal(1, Assert.IsType<ExtListType>(types[2]).MaxCount);
            Assert.Equal("A", Assert.IsType<ExtTreeType>(types[3]).TreeRef.Single().InnerValue);
            Assert.Null(types[4]);

            var groups = FilterGroups.FromJsonStr("[{'FilterType':'Or','SubFilters':[{'FilterType':'Common','Key':'Seq','Operator':2,'Value':[1]}]}," +
                "{'FilterType':'And','SubFilters':[{'FilterType':'Particular','FilterFormat':'Sid = @0','Value':['A']}]}]");
            Assert.Equal(new[] { "Or", "And" }, groups.GroupedFilters.Select(x => x.Item1));
            var items = new[] { new Item { Sid = "A", Seq = 1 }, new Item { Sid = "B", Seq = 2 }, new Item { Sid = "C", Seq = 0 } }.AsQueryable();
            Assert.Equal(new[] { "A", "B" }, groups.ResolveFilter().FilterQuery(items).Select(x => x.Sid));
        }
    }
}
