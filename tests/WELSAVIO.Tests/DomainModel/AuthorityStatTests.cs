using System.Linq;
using SYNETOR.Infrastructure.Linq.DynamicQuery;
using SYNETOR.QB.DomainModel;
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.DomainModel.Exception;
using Xunit;

namespace WELSAVIO.Tests.DomainModel
{
    /// <summary>J22: an authority filter over items and the average statistic.</summary>
    public class AuthorityStatTests
    {
        [Fact]
        public void QuestionManageAuthority_FiltersTheItemsItAllows()
        {
            var authority = new Authority
            {
                Domain = "D1",
                Item = AuthorityItemType.QuestionManage,
                Params = "[{'Filter':[{'FilterType':'And','SubFilters':[{'FilterType':'Common','Key':'Seq','Operator':4,'Value':[3]}]}],'AllowEdit':true}]"
            };
            var items = Enumerable.Range(1, 4).Select(x => new Item { Sid = "I" + x, Seq = x }).AsQueryable();

            var allowed = (QuestionManageAuthorityItem)new AuthorityItemCollection().CreateAuthorityItem(authority);

            Assert.Equal(new[] { "I1", "I2" }, allowed.FilterQuery(items).Select(x => x.Sid));
            Assert.Empty(allowed.FilterQuery(items, allowEdit: false));
            Assert.Equal(4, QuestionManageAuthorityItem.CreateUnlimited().FilterQuery(items).Count());
        }

        [Fact]
        public void QuestionManageAuthority_DeleteFilterReadsAllowDelete()
        {
            var authority = new Authority
            {
                Domain = "D1",
                Item = AuthorityItemType.QuestionManage,
                Params = "[{'Filter':[{'FilterType':'And','SubFilters':[{'FilterType':'Common','Key':'Seq','Operator':4,'Value':[3]}]}],'AllowEdit':true}," +
                    "{'Filter':[{'FilterType':'And','SubFilters':[{'FilterType':'Common','Key':'Seq','Operator':2,'Value':[2]}]}],'AllowDelete':true}]"
            };
            var items = Enumerable.Range(1, 4).Select(x => new Item { Sid = "I" + x, Seq = x }).AsQueryable();

            var allowed = (QuestionManageAuthorityItem)new AuthorityItemCollection().CreateAuthorityItem(authority);

            Assert.Equal(new[] { "I3", "I4" }, allowed.FilterQuery(items, allowDelete: true).Select(x => x.Sid));
            Assert.Equal(new[] { "I3", "I4" }, items.Where(allowed.ParseLambda(FilterMode.Must, allowDelete: true)).Select(x => x.Sid));
        }

        [Fact]
        public void AuthorityCollection_RefusesItemsOutOfTheirDomain()
        {
            var collection = new AuthorityItemCollection();
            Assert.Equal(AuthorityItemType.UserManage, collection.CreateAuthorityItem(new Authority { Item = AuthorityItemType.UserManage }).GetItemType());
            Assert.Throws<QBException>(() => collection.CreateAuthorityItem(new Authority { Item = AuthorityItemType.QuestionManage }));
        }

        [Fact]
        public void AverageRule_ChecksTheMeanAgainstItsInterval()
        {
            var rule = new StatRuleAvg { TargetValue = FloatIntervalSetting.CreateFromString("60~80") };
            Assert.Equal(80f, rule.Calculate(new[] { 70f, 80f, 90f }));
            Assert.True(rule.Check(new[] { 70f, 80f, 90f }));
            Assert.False(rule.Check(new[] { 90f, 95f }));
            Assert.False(rule.Check(new[] { 10f, 20f }));
        }
    }
}
