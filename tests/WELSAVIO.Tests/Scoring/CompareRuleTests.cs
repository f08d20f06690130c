using System.Collections.Generic;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.DorsaLinRule.StdAnswer;
using TALVEVEX.DorsaLin.ScoringRule;
using Xunit;

namespace WELSAVIO.Tests.Scoring
{
    /// <summary>
    /// J29: the comparison under WordSimpleScoringRule (StringCompareUtils): compare types, value types and operator flags.
    /// </summary>
    [Collection("Scoring")]
    public class CompareRuleTests
    {
        private static WordSimpleScoringRule Rule(int oper, int valueType, params string[] std)
        {
            return new WordSimpleScoringRule
            {
                SrOperator = new StringOperatorParams { OperType = oper, ValueType = valueType },
                StdAnswer = std.Length == 1
                    ? (TALVEVEX.DorsaLin.DorsaLinRule.IStdAnswer)new OfficeStdAnswer { StdAnswerText = std[0] }
                    : new StringListStdAnswer { StdAnswerLst = new List<string>(std) }
            };
        }

        private static bool Match(WordSimpleScoringRule rule, string ks)
        {
            return rule.IsMatchRule(new KsAnswerOfString { KsAnswerTxt = ks });
        }

        [Fact]
        public void EqualString_MatchesAnswerIgnoringCaseAndGivesDetails()
        {
            var rule = Rule(ScoringConst.Compare_Equal, ScoringConst.ValueType_String, "Aero");
            Assert.True(Match(rule, "aero"));
            Assert.Contains("标准答案为：'Aero'", rule.GetScoringDetails());
            Assert.Contains("比较结果：'匹配'", rule.GetScoringDetails());
            Assert.False(Match(rule, "Aero2"));
            Assert.Contains("比较结果：'不匹配'", rule.GetScoringDetails());
        }

        [Theory]
        [InlineData(ScoringConst.Compare_Grt, ScoringConst.ValueType_Int, "10", "9", true)]
        [InlineData(ScoringConst.Compare_Grt, ScoringConst.ValueType_String, "10", "9", false)]
        [InlineData(ScoringConst.Compare_GrtEqual, ScoringConst.ValueType_Int, "9", "9", true)]
        [InlineData(ScoringConst.Compare_Less, ScoringConst.ValueType_Double, "2.5", "10", true)]
        [InlineData(ScoringConst.Compare_LessEqual, ScoringConst.ValueType_Int, "11", "10", false)]
        [InlineData(ScoringConst.Compare_NotEqual, ScoringConst.ValueType_Int, "3", "3.0", false)]
        [InlineData(ScoringConst.Compare_Equal, ScoringConst.ValueType_Double, "1.004", "1", true)]
        [InlineData(ScoringConst.Compare_Equal, ScoringConst.ValueType_Double, "1.02", "1", false)]
        [InlineData(ScoringConst.Compare_Equal, ScoringConst.ValueType_Int, "1.004", "1", false)]
        [InlineData(ScoringConst.Compare_Equal, ScoringConst.ValueType_Int, "abc", "1", false)]
        [InlineData(ScoringConst.Compare_Equal, ScoringConst.ValueType_Bool, "-1", "true", true)]
        [InlineData(ScoringConst.Compare_Equal, ScoringConst.ValueType_Bool, "0", "true", false)]
        [InlineData(ScoringConst.Compare_Contains, ScoringConst.ValueType_String, "abcdef", "CD", true)]
        [InlineData(ScoringConst.Compare_NotContains, ScoringConst.ValueType_String, "abcdef", "xy", true)]
        [InlineData(ScoringConst.Compare_Between, ScoringConst.ValueType_Int, "5", "1-10", true)]
        [InlineData(ScoringConst.Compare_Between, ScoringConst.ValueType_Int, "11", "1-10", false)]
        [InlineData(ScoringConst.Compare_Between, ScoringConst.ValueType_Double, "5", "10-1", false)]
        [InlineData(ScoringConst.Compare_Between, ScoringConst.ValueType_Double, "-3", "-5-5", true)]
        [InlineData(9, ScoringConst.ValueType_String, "a", "a", false)]
        public void CompareTypes_NumbersAndStrings(int oper, int valueType, string ks, string std, bool expected)
        {
            Assert.Equal(expected, Match(Rule(oper, valueType, std), ks));
        }

        [Theory]
        [InlineData("CaseSensitive", "Hello", "hello", false)]
        [InlineData("IgnoreAllBlanks", "a b\tc\r\n", "abc", true)]
        [InlineData("", "a b", "ab", false)]
        [InlineData("IgnorePunctuations", "你好，世界！", "你好世界", true)]
        [InlineData("IgnorePuncStrings", "a，b。", "ab。", true)]
        [InlineData("IgnoreQuotesCase", "“x”", "\"x\"", true)]
        [InlineData("IsVfpAbbreviatedKeyWord", "MODI STRU", "modify structure", true)]
        [InlineData("IsVfpAbbreviatedKeyWord", "MOD STRU", "modify structure", false)]
        [InlineData("IsTrueOrFalseToInt", "true", "1", true)]
        public void OperatorFlags(string flag, string ks, string std, bool expected)
        {
            var rule = Rule(ScoringConst.Compare_Equal, ScoringConst.ValueType_String, std);
            var op = (StringOperatorParams)rule.SrOperator;
            op.CaseSensitive = flag == "CaseSensitive";
            op.IgnoreAllBlanks = flag == "IgnoreAllBlanks";
            op.IgnorePunctuations = flag == "IgnorePunctuations" || flag == "IgnorePuncStrings";
            op.IgnorePuncStrings = flag == "IgnorePuncStrings" ? "，" : "";
            op.IgnoreQuotesCase = flag == "IgnoreQuotesCase";
            op.IsVfpAbbreviatedKeyWord = flag == "IsVfpAbbreviatedKeyWord";
            op.IsTrueOrFalseToInt = flag == "IsTrueOrFalseToInt" ? 1 : 0;
            Assert.Equal(expected, Match(rule, ks));
        }

        [Fact]
        public void SeveralStdAnswers_AnyMatchesButNotEqualNeedsAll()
        {
            Assert.True(Match(Rule(ScoringConst.Compare_Equal, ScoringConst.ValueType_String, "a", "b"), "b"));
            Assert.False(Match(Rule(ScoringConst.Compare_NotEqual, ScoringConst.ValueType_String, "a", "b"), "b"));
            Assert.True(Match(Rule(ScoringConst.Compare_NotEqual, ScoringConst.ValueType_String, "a", "b"), "c"));
        }

        [Fact]
        public void ListAnswer_ComparedItemByItemOrByMembership()
        {
            var ks = new KsAnswerOfStringList { LstResult = new List<string> { "男", "女" } };
            Assert.True(Rule(ScoringConst.Compare_Equal, ScoringConst.ValueType_String, "男,女").IsMatchRule(ks));
            Assert.False(Rule(ScoringConst.Compare_Equal, ScoringConst.ValueType_String, "女,男").IsMatchRule(ks));
            Assert.True(Rule(ScoringConst.Compare_Contains, ScoringConst.ValueType_String, "女").IsMatchRule(ks));
            Assert.False(Rule(ScoringConst.Compare_Contains, ScoringConst.ValueType_String, "女", "未知").IsMatchRule(ks));
        }

        [Fact]
        public void ReadErrorAndWrongOperator_DoNotMatch()
        {
            var rule = Rule(ScoringConst.Compare_Equal, ScoringConst.ValueType_String, "");
            Assert.False(rule.IsMatchRule(new KsAnswerOfString { ErrInfo = "目标文件不存在" }));
            Assert.Contains("读取作答属性出错：'目标文件不存在'", rule.GetScoringDetails());

            rule.SrOperator = null;
            Assert.Throws<IllegalMarkParamException>(() => Match(rule, ""));
        }
    }
}
