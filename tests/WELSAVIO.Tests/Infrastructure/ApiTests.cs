using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using SYNETOR.Infrastructure.EncriptAndCompress;
using SYNETOR.Infrastructure.Json;
using SYNETOR.Infrastructure.Linq.DynamicQuery;
using Xunit;

namespace WELSAVIO.Tests.Infrastructure
{
    public class ApiTests
    {
        [Fact]
        public void EncryptSHA1_IsUpperHexOfUtf8Bytes()
        {
            Assert.Equal("A9993E364706816ABA3E25717850C26C9CD0D89D", EncryptHelper.EncryptSHA1("abc"));
            Assert.Equal(EncryptHelper.EncryptSHA1(System.Text.Encoding.UTF8.GetBytes("中文")), EncryptHelper.EncryptSHA1("中文"));
        }

        [Fact]
        public void CamelCompatibleGet_ReadsEitherCase_PreferringTheGivenOne()
        {
            var jo = JObject.Parse("{\"Type\":1,\"rules\":\"r\",\"operation\":2,\"Operation\":3}");
            Assert.Equal(1, JsonUtils.CamelCompatibleGet(jo, "type").Value<int>());
            Assert.Equal("r", JsonUtils.CamelCompatibleGet(jo, "Rules").Value<string>());
            Assert.Equal(2, JsonUtils.CamelCompatibleGet(jo, "operation").Value<int>());
            Assert.Null(JsonUtils.CamelCompatibleGet(jo, "missing"));
        }

        public class Row
        {
            public string Sid { get; set; }
            public int Level { get; set; }
        }

        [Fact]
        public void Filters_JoinCommonConditions()
        {
            var rows = new List<Row>
            {
                new Row { Sid = "A", Level = 1 }, new Row { Sid = "B", Level = 2 }, new Row { Sid = "C", Level = 3 }
            }.AsQueryable();
            var sidIsAOrC = new CommonFilter { Key = "Sid", Operator = FilterOperator.Equal, Value = new object[] { "A", "C" } };
            var levelAbove1 = new CommonFilter { Key = "Level", Operator = FilterOperator.GreaterThan, Value = new object[] { 1 } };

            Assert.Equal(new[] { "C" }, new AndFilter(sidIsAOrC, levelAbove1).FilterQuery(rows).Select(x => x.Sid));
            Assert.Equal(new[] { "A", "B", "C" }, new OrFilter(sidIsAOrC, levelAbove1).FilterQuery(rows).Select(x => x.Sid));
            Assert.Equal(new[] { "B" }, rows.Where(sidIsAOrC.ParseLambda<Row>(FilterMode.MustNot)).Select(x => x.Sid));
            Assert.Empty(new OrFilter().FilterQuery(rows));
        }
    }
}
