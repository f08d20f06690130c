using WELSAVIO.Business;
using Xunit;

namespace WELSAVIO.Tests.Program
{
    /// <summary>J9: the teacher's page tools on a paper's JSON.</summary>
    public class TeacherToolsTests
    {
        private static string Item(string sid, int score)
        {
            return "{ 'Sid': '" + sid + "', 'Seq': 1, 'SubItemList': [], 'MarkStandardList': [ { 'Sid': 'MS" + sid + "', 'StandardType': 2, 'Interactions': '1'," +
                   " 'Data': { 'Type': 2, 'Mode': 1, 'RuleSet': [ { 'Key': { 'Type': 2, 'CompareType': 1, 'TargetString': 'A' }, 'Value': { 'Score': " + score + " } } ] } } ] }";
        }

        private static readonly string PaperJson = ("{ 'Sid': 'P1', 'Parts': [" +
            " { 'Sid': 'PT1', 'Name': '选择题', 'Items': [ " + Item("IT1", 2) + ", " + Item("IT2", 3) + " ] }," +
            " { 'Sid': 'PT2', 'Name': '字处理', 'Items': [ " + Item("IT3", 5) + " ] } ] }").Replace('\'', '"');

        [Fact]
        public void PaperTotalScore_AddsTheFullScoreOfEveryItem()
        {
            Assert.Equal(10d, PaperUtilExport.Instance.ComputePaperTotalScore(PaperJson));
            Assert.Equal(0d, PaperUtilExport.Instance.ComputePaperTotalScore(null));
            Assert.Equal("[\"IT1\",\"IT2\",\"IT3\"]", PaperUtilExport.Instance.GetPaperItemIds(PaperJson));
            Assert.Equal("[]", PaperUtilExport.Instance.GetPaperItemIds(null));
        }
    }
}
