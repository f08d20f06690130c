using System;
using System.Collections.Generic;
using SYNETOR.QB.DomainModel;
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.DomainModel.Exception;
using SYNETOR.QB.DomainModel.Mark;
using Xunit;
using static WELSAVIO.Tests.DomainModel.DomainKit;

namespace WELSAVIO.Tests.DomainModel
{
    /// <summary>J13: rule marking through ItemMarkStandard.Mark of a standard read from JSON.</summary>
    public class RuleMarkingTests
    {
        private static readonly string NL = Environment.NewLine;

        [Fact]
        public void Mark_ScoresTheReplyWithTheRulesReadFromJson()
        {
            var standard = RulesStandard("{'Type':2,'Mode':1,'DefaultFeedBack':{'Score':0,'MarkDescription':'wrong'}," +
                "'RuleSet':[{'Key':{'Type':2,'CompareType':1,'TargetString':'AB'},'Value':{'Score':2,'MarkDescription':'right'}}]}");

            var right = standard.Mark(new List<string> { "BA" });
            Assert.Equal(2f, right.Score);
            Assert.Equal("right", right.MarkDescription);
            Assert.Equal("wrong", standard.Mark(new List<string> { "A" }).MarkDescription);
            Assert.Equal(2f, standard.GetFullScore());
            Assert.Equal("交互1 [首个匹配]" + NL + "2分:" + NL + "交互 1 等于 'AB'" + NL,
                standard.MarkStandardInterface.GetDescription(MarkStandardDescriptionType.Text));
        }

        [Theory]
        [InlineData(1, "AB", "BA", true)]
        [InlineData(1, "AB", "A", false)]
        [InlineData(2, "ABC", "AC", true)]
        [InlineData(2, "AB", "AB", false)]
        [InlineData(3, "A", "AC", true)]
        [InlineData(3, "AB", "AB", false)]
        [InlineData(4, "A", "", true)]
        [InlineData(5, "A", "A", false)]
        [InlineData(1, "A", "", false)]
        public void ChoiceRule_EqualInContainTrueFalse(int compareType, string target, string reply, bool matches)
        {
            var rule = Rule("{'Type':2,'CompareType':" + compareType + ",'TargetString':'" + target + "'}");
            Assert.Equal(matches, Eval(rule, reply));
        }

        [Theory]
        [InlineData(1, 0, "Hello World", " hello world ", false)]
        [InlineData(1, 2 | 8, "Hello World", " hello world ", true)]
        [InlineData(1, 16, "a b", "ab", true)]
        [InlineData(1, 32, "a b", "a \t  b", true)]
        [InlineData(1, 4, "a,b.", "ab", true)]
        [InlineData(1, 1, "ＡＢ１", "AB1", true)]
        [InlineData(2, 8, "WORLD", "Hello world", true)]
        [InlineData(2, 0, "WORLD", "Hello world", false)]
        [InlineData(3, 0, "^\\\\d{3}$", "123", true)]
        [InlineData(3, 0, "^\\\\d{3}$", "12a", false)]
        [InlineData(1, 0, "x", "", false)]
        public void StringRule_PreProcessesBothSidesBeforeComparing(int compareType, int options, string target, string reply, bool matches)
        {
            var rule = Rule("{'Type':7,'CompareType':" + compareType + ",'PreProcessOptions':" + options + ",'TargetValues':['" + target + "']}");
            Assert.Equal(matches, Eval(rule, reply));
        }

        [Fact]
        public void IntAndFloatRules_ReadTheirIntervalsFromJson()
        {
            var intRule = Rule("{'Type':5,'TargetValues':[{'LowerBound':1,'ContainLower':true,'UpperBound':5,'ContainUpper':false},{'LowerBound':10}]}");
            Assert.True(Eval(intRule, "1"));
            Assert.True(Eval(intRule, "4"));
            Assert.False(Eval(intRule, "5"));
            Assert.False(Eval(intRule, "10"));
            Assert.True(Eval(intRule, "11"));
            Assert.Equal("交互1 在其中之一 '1~5','10~'", intRule.GetTextDescription(1, null));

            var floatRule = Rule("{'Type':4,'TargetValues':[{'LowerBound':1.5,'UpperBound':2.5}]}");
            Assert.True(Eval(floatRule, "2.5"));
            Assert.False(Eval(floatRule, "2.6"));
            Assert.False(Eval(floatRule, "1.4"));
        }

        [Fact]
        public void CombineRule_MatchesTheRepliesInAnyOrderUnlessSorted()
        {
            const string rules = "'Rules':[{'Type':2,'CompareType':1,'TargetString':'A'},{'Type':7,'CompareType':1,'TargetValues':['x']}]}";
            var anyOrder = Rule("{'Type':3,'SortFlag':false," + rules);
            var sorted = Rule("{'Type':3,'SortFlag':true," + rules);

            Assert.True(Eval(anyOrder, "x", "A"));
            Assert.False(Eval(sorted, "x", "A"));
            Assert.True(Eval(sorted, "A", "x"));
            Assert.False(Eval(sorted, "A"));
            Assert.Equal("交互 3 等于 'A'" + NL + "交互4 等于 'x'" + NL, sorted.GetTextDescription(3, null));
        }

        [Fact]
        public void AndOrAndNotRules_CombineTheirSubRules()
        {
            const string rules = "'Rules':[{'Type':2,'CompareType':3,'TargetString':'A'},{'Type':6,'Rule':{'Type':2,'CompareType':2,'TargetString':'ABC'}}]}";
            var and = Rule("{'Type':1,'Operation':1," + rules);
            var or = Rule("{'Type':1,'Operation':2," + rules);

            Assert.True(Eval(and, "AD"));
            Assert.False(Eval(and, "AB"));
            Assert.True(Eval(or, "AB"));
            Assert.False(Eval(or, "B"));
            Assert.Equal("交互 1 真包含 'A' 和 交互 1 不(真包含于) 'ABC'", and.GetTextDescription(1, null));
            Assert.Equal("交互1 真包含 'A' 或 交互1 不(真包含于) 'ABC'",
                or.GetHtmlDescription(1, null).Replace("<span class='re-interaction'>", "").Replace("<span class='re-operation'>", "")
                    .Replace("<span class='re-value'>", "").Replace("<span class='re-group'>", "").Replace("</span>", ""));
        }

        [Fact]
        public void SumAndMaxModes_AddOrTakeTheBestOfTheMatchedRules()
        {
            const string ruleSet = "'RuleSet':[{'Key':{'Type':2,'CompareType':3,'TargetString':'A'},'Value':{'Score':1}}," +
                "{'Key':{'Type':2,'CompareType':3,'TargetString':'B'},'Value':{'Score':2}}]}";
            var sum = RulesStandard("{'Type':2,'Mode':3," + ruleSet);
            var max = RulesStandard("{'Type':2,'Mode':2," + ruleSet);

            Assert.Equal(3f, sum.Mark(new List<string> { "AB" }).Score);
            Assert.Equal(1f, sum.Mark(new List<string> { "AC" }).Score);
            Assert.Null(sum.Mark(new List<string> { "CD" }));
            Assert.Equal(3f, sum.GetFullScore());
            Assert.Equal(2f, max.Mark(new List<string> { "AB" }).Score);
            Assert.Equal(2f, max.GetFullScore());
        }

        [Fact]
        public void Mark_RefusesWrongReplyCountsManualStandardsAndBadInteractionLists()
        {
            var standard = RulesStandard("{'Type':2,'Mode':1,'RuleSet':[{'Key':{'Type':2,'CompareType':1,'TargetString':'A'},'Value':{'Score':1}}]}");
            var countError = Assert.Throws<QBException>(() => standard.Mark(new List<string> { "A", "B" }));
            Assert.Equal("传入的数据数量不匹配规则要求的数量", countError.Message);

            var manual = new ItemMarkStandard { StandardType = MarkStandardType.Manual, Data = "{'Type':1}" };
            Assert.Throws<NotSupportedException>(() => manual.Mark(new List<string> { "A" }));
            Assert.Throws<NotSupportedException>(() => manual.GetFullScore());

            Assert.Equal("必须为评分标准设置关联的交互", Assert.ThrowsAny<System.Exception>(() => new ItemMarkStandard().StartInteraction).Message);
            Assert.Equal("无效的交互序号：x", Assert.ThrowsAny<System.Exception>(() => new ItemMarkStandard { Interactions = "1,x" }.StartInteraction).Message);
            Assert.Equal("重复包含的交互序号：1", Assert.ThrowsAny<System.Exception>(() => new ItemMarkStandard { Interactions = "1,1" }.StartInteraction).Message);

            Assert.Throws<NotSupportedException>(() => Rule("{'Type':9}"));
            Assert.Throws<QBException>(() => new RulesMarkStandard<ScoreFeedBack>().Verify());
        }
    }
}
