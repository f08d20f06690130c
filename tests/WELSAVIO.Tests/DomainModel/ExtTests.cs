using System.Linq;
using SYNETOR.QB.DomainModel;
using Xunit;

namespace WELSAVIO.Tests.DomainModel
{
    /// <summary>J19: extended attributes: prompt, verify, compress, parse.</summary>
    public class ExtTests
    {
        [Fact]
        public void ExtAttributes_VerifyCompressAndParse()
        {
            string msg;
            var num = new ExtNum(new ExtNumType("score") { MinValue = 0, MaxValue = 10 });
            Assert.Equal("范围0~10", num.GetTypePrompt());
            Assert.True(num.TrySetValue("7,5"));
            Assert.Equal("7.5", num.TakeValueAsString());
            Assert.True(num.VerifyValue(out msg));

            var ip = new ExtChar(new ExtCharType("ip") { HandleMode = ExtCharHandleMode.IPV4, MaxLength = 15 });
            Assert.Equal("IPV4;最大长度15", ip.GetTypePrompt());
            Assert.False(ip.HasValue);
            Assert.True(ip.TrySetValue("10.0.0.1"));
            Assert.Equal("10.0.0.1", ip.TakeValueAsString());
            Assert.True(ip.VerifyValue(out msg));
            Assert.Equal("10.0.0.1", ((ExtChar)ip.Clone()).TakeValueAsString());

            var list = new ExtListType("tags") { ListRef = "a\nb\nc", MaxCount = 2 };
            Assert.Equal(new[] { "a", "b" }, ((ExtListValue)list.ParseValueFromString("a\nb", true)).InnerValue);

            var tree = new ExtTreeType("area");
            var value = (ExtTreeValue)tree.ParseValueFromString("east\nshanghai\n#east\nhangzhou\n#");
            Assert.Equal(new[] { "east\nshanghai\n", "east\nhangzhou\n" }, tree.GetValueNodePaths(value));
            Assert.Equal("east\nshanghai\n#east\nhangzhou\n#", tree.CompressValueToString(value));
        }

        [Theory]
        [InlineData(ExtCharHandleMode.IPV4, "10.0.1", "错误:属性值不是有效的IPV4。")]
        [InlineData(ExtCharHandleMode.IPV6, "10.0.0.1", "错误:属性值不是有效的IPV6。")]
        [InlineData(ExtCharHandleMode.Date, "2024-02-30", "错误:属性值不是有效的日期。")]
        [InlineData(ExtCharHandleMode.Date, "2024-02-28 10:00", "错误:属性值不是有效的日期。")]
        [InlineData(ExtCharHandleMode.Time, "25:00", "错误:属性值不是有效的时间。")]
        [InlineData(ExtCharHandleMode.DateTime, "yesterday", "错误:属性值不是有效的日期时间。")]
        [InlineData(ExtCharHandleMode.Noting, "toolongvalue", "错误:属性值长度超出最大长度:8。")]
        [InlineData(ExtCharHandleMode.Noting, "ab", "错误:属性值长度低于最小长度:3。")]
        [InlineData(ExtCharHandleMode.Noting, "abc-1", "错误:属性值不符合规定的格式。")]
        [InlineData(ExtCharHandleMode.Time, "23:59", "")]
        [InlineData(ExtCharHandleMode.Noting, "", "错误:属性值长度低于最小长度:3。")]
        public void CharType_VerifiesLengthFormatAndPattern(ExtCharHandleMode mode, string str, string expected)
        {
            var type = new ExtCharType("c") { HandleMode = mode, MinLength = 3, MaxLength = mode == ExtCharHandleMode.Noting ? 8 : 20, Regx = mode == ExtCharHandleMode.Noting ? "^[a-z]+$" : null };
            string msg;
            Assert.Equal(expected.Length == 0, type.VerifyString(str, out msg));
            Assert.Equal(expected, msg);
            Assert.Equal(expected.Length == 0, type.ParseValueFromString(str, true) != null);
        }

        [Fact]
        public void OtherTypes_ReportTheirVerifyErrors()
        {
            string msg;
            Assert.False(new ExtNumType { MaxValue = 10 }.VerifyString("11", out msg));
            Assert.Equal("错误:不能大于最大值。", msg);
            Assert.False(new ExtNumType { MinValue = 1, AllowBoundary = false }.VerifyString("1", out msg));
            Assert.Equal("错误:不能小于或等于最小值。", msg);
            Assert.False(new ExtNumType { NumRef = new double[] { 1, 2 } }.VerifyString("3", out msg));
            Assert.Equal("错误:属性值不在参照之中。", msg);
            Assert.False(new ExtNumType { NumRef = new double[] { 1, 2 } }.VerifyString("", out msg));
            Assert.False(new ExtNumType().VerifyString("abc", out msg));
            Assert.Equal("无法识别的字符格式", msg);
            Assert.False(new ExtNum(new ExtNumType()).TrySetValue("x"));

            var list = new ExtListType { ListRef = "a\nb\nc", MaxCount = 2 };
            Assert.False(list.VerifyString("a\nd", out msg));
            Assert.Equal("错误:属性值第2个元素不在参照之中。", msg);
            Assert.False(list.VerifyString("a\nb\nc", out msg));
            Assert.Equal("错误:属性值条目数量超出最大值:2。", msg);
            Assert.Null(list.ParseValueFromString("a\nd", true));

            var tree = new ExtTreeType { TreeRef = new[] { new ExtTreeValue.Node("east", new[] { new ExtTreeValue.Node("shanghai") }) } };
            Assert.True(tree.VerifyString("east\nshanghai\n#", out msg));
            Assert.False(tree.VerifyString("east\nhangzhou\n#", out msg));
            Assert.Equal("属性值含有非匹配参照的节点!", msg);
        }
    }
}
