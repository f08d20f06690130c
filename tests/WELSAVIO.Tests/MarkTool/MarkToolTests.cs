using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.FileOperationItem.Mark.Ext.MarkInfImpl;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using SYNETOR.QB.FileOperationItem.Mark.Interface.Ext.CommonData.Ext;
using WELSAVIO.Business;
using WELSAVIO.DomainModel.WELSAVIO.DomainModel.Mark;
using WELSAVIO.Tests.Office;
using Xunit;

namespace WELSAVIO.Tests.MarkTool
{
    /// <summary>
    /// J23: a file-operation item's mark standard (as the program receives it in JSON) marked through the mark tool
    /// that FileOperationMarkToolFactory makes: Word, Excel and PowerPoint through 005, Windows basics through 004.
    /// </summary>
    public class MarkToolTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "marktool-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        private string Dir(string name)
        {
            string dir = Path.Combine(root, name);
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static string Group(int officeType, int parseType, string fileName, string wepType, string findParams, string std)
        {
            return "<Group FileName='" + fileName + "' OfficeType='" + officeType + "' ParseType='" + parseType + "' DetermineFile=''>" +
                "<ScorePoint WepName='p1' WepType='" + wepType + "'><MarkRuleGroup LogicOper='And' FullScore='2'><MarkRule FullScore='2'>" +
                "<FindParams " + findParams + "/><OperatorParam ValueType='0'>0</OperatorParam><StdAnswer><Value>" + std +
                "</Value></StdAnswer></MarkRule></MarkRuleGroup></ScorePoint></Group>";
        }

        /// <summary>The item's mark standard from JSON; its mark file's data (the scoring XML) as the program syncs it.</summary>
        private static ItemMarkStandard Standard(FileOperationType type, params string[] groups)
        {
            string xml = "<RootNodeName QuestCode='Q1'>" + string.Concat(groups) + "</RootNodeName>";
            string json = "{'sid':'MS1','standardType':3,'interactions':'1','data':{'type':3,'fileOperationType':" + (int)type + "}," +
                "'resource':[{'sid':'R1','fileName':'score','fileExt':'.xml','resourceData':{'sid':'D1'}}]}";
            var standard = JsonConvert.DeserializeObject<ItemMarkStandard>(json);
            standard.Owner = new Item { Sid = "I1" };
            standard.Resource[0].ResourceData.Data = Encoding.UTF8.GetBytes(xml);
            return standard;
        }

        private FileOperationMarkStandard Initialize(ItemMarkStandard standard)
        {
            var fileOperation = (FileOperationMarkStandard)standard.MarkStandardInterface;
            fileOperation.InitializeMarkTool(Dir("work"));
            return fileOperation;
        }

        private static readonly Dictionary<FileOperationType, string> Groups = new Dictionary<FileOperationType, string>
        {
            { FileOperationType.Word, Group(1, 2, "答题.docx", "PageSetup", "PropKey='BackgroundFrameTitle'", "春天") },
            { FileOperationType.Excel, Group(2, 2, "答题.xlsx", "ParaFont", "SheetName='Sheet1' PropKey='FilterDatabaseRange'", "A1:C9") },
            { FileOperationType.Ppt, Group(3, 2, "答题.pptx", "SlideFind", "SlideNum='1' TextCharactor='目录' PropKey='ParagraphColumnCount'", "2") },
            { FileOperationType.WindowsBasic, Group(0, 0, "", "OperFileSys", "PropKey='FileIsExist' RelativePath='docs/a.txt'", "true") },
        };

        private string Candidate(FileOperationType type, bool right)
        {
            string dir = Dir(type + "-" + right);
            switch (type)
            {
                case FileOperationType.Word:
                    OfficeKit.Docx(Path.Combine(dir, "答题.docx"), "<w:background><v:background><v:fill type=\"frame\" o:title=\"" +
                        (right ? "春天" : "秋天") + "\"/></v:background></w:background><w:body><w:p/></w:body>");
                    break;
                case FileOperationType.Excel:
                    OfficeKit.Xlsx(Path.Combine(dir, "答题.xlsx"), "Sheet1", "<x:sheetData/>", "<x:definedNames><x:definedName name=\"_xlnm._FilterDatabase\"" +
                        " localSheetId=\"0\" hidden=\"1\">Sheet1!$A$1:$C$" + (right ? 9 : 5) + "</x:definedName></x:definedNames>");
                    break;
                case FileOperationType.Ppt:
                    OfficeKit.Pptx(Path.Combine(dir, "答题.pptx"), OfficeKit.SpTree(OfficeKit.SlideShape("目录", "<a:bodyPr numCol=\"" + (right ? 2 : 3) + "\"/>")));
                    break;
                default:
                    Directory.CreateDirectory(Path.Combine(dir, "docs"));
                    if (right)
                    {
                        File.WriteAllText(Path.Combine(dir, "docs", "a.txt"), "a");
                    }
                    break;
            }
            return dir;
        }

        [Theory]
        [InlineData(FileOperationType.Word)]
        [InlineData(FileOperationType.Excel)]
        [InlineData(FileOperationType.Ppt)]
        [InlineData(FileOperationType.WindowsBasic)]
        public void Mark_RightAndWrongAnswer_GivesScoreDetailsAndPointResults(FileOperationType type)
        {
            var standard = Standard(type, Groups[type]);
            Initialize(standard);
            Assert.Equal(2f, standard.GetFullScore());

            var right = standard.Mark(new List<string> { Candidate(type, true) }, out List<ScoringPointGroupResult> rightPoints);
            var wrong = standard.Mark(new List<string> { Candidate(type, false) }, out List<ScoringPointGroupResult> wrongPoints);

            Assert.Equal(2f, right.Score);
            Assert.Equal(((int)ReturnCodeEnum.Success).ToString(), right.MarkReturnCode);
            Assert.False(string.IsNullOrEmpty(right.MarkDescription));
            Assert.Equal(0f, wrong.Score);
            MarkRuleResult point = rightPoints.Single().ScorePointResults.Single().MarkRuleResults.Single();
            Assert.Equal(2, point.FullScore);
            Assert.Equal(2, point.Score);
            Assert.Equal("p1", rightPoints[0].ScorePointResults[0].Name);
            Assert.Equal(0, wrongPoints.Single().ScorePointResults.Single().MarkRuleResults.Single().Score);
        }

        [Fact]
        public void Mark_EmptyCandidateFolder_ScoresZeroWithMissingFileInEachPoint()
        {
            var standard = Standard(FileOperationType.Word, Groups[FileOperationType.Word]);
            Initialize(standard);

            var feedBack = standard.Mark(new List<string> { Dir("empty") }, out List<ScoringPointGroupResult> points);

            Assert.Equal(0f, feedBack.Score);
            Assert.Equal(((int)ReturnCodeEnum.PartFileScoring).ToString(), feedBack.MarkReturnCode);
            MarkRuleResult point = points.Single().ScorePointResults.Single().MarkRuleResults.Single();
            Assert.Equal(0, point.Score);
            Assert.Contains("不存在", point.Desc);
        }

        [Fact]
        public void Mark_FileThatCannotBeOpened_ScoresWhatWasMarkedAndTellsTheFile()
        {
            // ParseType 1 goes through Office's object model, which is not here: the file ends in an error.
            var standard = Standard(FileOperationType.Word, Group(1, 1, "答题.docx", "PageSetup", "PropKey='BackgroundFrameTitle'", "春天"),
                Groups[FileOperationType.Word]);
            Initialize(standard);

            var feedBack = standard.Mark(new List<string> { Candidate(FileOperationType.Word, true) }, out List<ScoringPointGroupResult> points);

            Assert.Equal(0f, feedBack.Score);
            Assert.Equal(((int)ReturnCodeEnum.PartFileScoring).ToString(), feedBack.MarkReturnCode);
            Assert.Contains("答题.docx", feedBack.MarkDescription);
            Assert.Equal(2, points.Count);
        }

        [Fact]
        public void DetermineFilesAndFullScoreOfAMarkFile()
        {
            var fileOperation = Initialize(Standard(FileOperationType.Word, Groups[FileOperationType.Word], Groups[FileOperationType.Ppt]));
            Assert.Equal(new[] { "答题.docx", "答题.pptx" }, fileOperation.GetReplyStateDetermineFiles().Select(x => x.FullName));
            Assert.Equal(new[] { "答题.docx", "答题.pptx" }, fileOperation.GetMarkDetermineFiles().Select(x => x.FullName));

            Assert.Equal(4, MarkUtil.ParseMarkFileFullScore(Path.Combine(root, "work", "MS1", "score.xml"), "Word"));
        }

        [Theory]
        [InlineData(FileOperationType.Python)]
        [InlineData(FileOperationType.Undefined)]
        public void CreateMarkTool_TypeWithoutScorer_IsRefused(FileOperationType type)
        {
            var standard = Standard(type, Groups[FileOperationType.Word]);
            Assert.Throws<IllegalMarkParamException>(() => Initialize(standard));
        }
    }
}
