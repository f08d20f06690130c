using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using SYNETOR.QB.FileOperationItem.Mark.Interface.Ext.CommonData.Ext;
using TALVEVEX.DorsaLin.Welsavio12Quest;
using Xunit;
using Ext = SYNETOR.QB.FileOperationItem.Mark.BasicOperAndNet.Ext.XmlParseOfOperNet;
using Oan = TALVEVEX.DorsaLin.BasicOperAndNet.XmlParseOfOperNet;

namespace WELSAVIO.Tests.Scoring
{
    /// <summary>
    /// J28: Windows-basics and Internet scoring of a candidate folder made here, through the scoring XML parsers of 004 and 003.
    /// </summary>
    [Collection("Scoring")]
    public class OperNetMarkTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "scoring-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (!Directory.Exists(root))
            {
                return;
            }
            foreach (var file in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
            {
                File.SetAttributes(file, FileAttributes.Normal);
            }
            Directory.Delete(root, true);
        }

        private static string Point(string name, string wepType, string findAttrs, string std, int oper = 0)
        {
            return "<ScorePoint WepName='" + name + "' WepType='" + wepType + "'><MarkRuleGroup LogicOper='And' FullScore='2'>"
                + "<MarkRule FullScore='2'><FindParams " + findAttrs + "/><OperatorParam ValueType='0'>" + oper + "</OperatorParam>"
                + "<StdAnswer><Value>" + std + "</Value></StdAnswer></MarkRule></MarkRuleGroup></ScorePoint>";
        }

        private static readonly string[] Points =
        {
            Point("exists", "OperFileSys", "PropKey='FileIsExist' RelativePath='docs/a.txt'", "true"),
            Point("readonly", "OperFileSys", "PropKey='FileIsReadOnly' RelativePath='docs/a.txt'", "true"),
            Point("theme", "WinOs", "PropKey='ThemeType'", "Aero"),
            Point("mail", "Outlook", "PropKey='SmtpReply' FileName='Outlook.data' To='boss@example.com' Subject='会议' MailContent='明天$###$开会'", "true"),
            Point("homepage", "Http", "PropKey='HomePageUrl'", "http://www.example.com/"),
            Point("text", "Http", "PropKey='IsContainsInTxtFile' FileName='note.txt' PropKeyParam='HELLO SCORING'", "true"),
        };

        private static XmlDocument ScoringXml(string determineFile, params string[] points)
        {
            var doc = new XmlDocument();
            doc.LoadXml("<RootNodeName QuestCode='Q1'><Group FileName='' ParseType='0' DetermineFile='" + determineFile + "'>"
                + string.Concat(points) + "</Group></RootNodeName>");
            return doc;
        }

        /// <summary>
        /// A candidate folder: right answers, or wrong ones; a null file content leaves that file out.
        /// </summary>
        private string Candidate(string name, bool right, string osFile = "", string outlookFile = "")
        {
            string dir = Path.Combine(root, name);
            Directory.CreateDirectory(Path.Combine(dir, "docs"));
            if (right)
            {
                File.WriteAllText(Path.Combine(dir, "docs", "a.txt"), "a");
                new FileInfo(Path.Combine(dir, "docs", "a.txt")).IsReadOnly = true;
            }
            if (osFile != null)
            {
                File.WriteAllText(Path.Combine(dir, "OsSimult.data"),
                    osFile != "" ? osFile : "<OsSimulator><SysTheme ThemeType='" + (right ? "Aero" : "Classic") + "' ThemeIndex='2'/></OsSimulator>");
            }
            if (outlookFile != null)
            {
                File.WriteAllText(Path.Combine(dir, "Outlook.data"), outlookFile != "" ? outlookFile
                    : "<Outlook Receive='1'><Sendboxs><Mail From='ks@example.com' To='boss@example.com' Cc='' Subject='" + (right ? "会议通知" : "周报")
                      + "' Attach=''>明天下午开会</Mail></Sendboxs></Outlook>");
            }
            File.WriteAllText(Path.Combine(dir, "IESimult.data"), "<WinIE><IEOptions><InternetOptionsGeneral HomePageUrl='"
                + (right ? "http://www.example.com/" : "about:blank") + "' IsDelViewHistoryWhenQuit='1'/></IEOptions></WinIE>");
            File.WriteAllText(Path.Combine(dir, "note.txt"), right ? "Hello World\r\nhello scoring" : "Hello World");
            return dir;
        }

        private static FileOperationMarkResult Mark(Quest quest, string ksPath, out List<ScoringPointGroupResult> results)
        {
            return quest.Mark(ksPath, ksPath, new FileOperationMarkOption(), new Progress<string>(), null, out results);
        }

        [Fact]
        public void Mark_RightAndWrongCandidate_GivesTotalDetailsAndPointResults()
        {
            Quest quest = new Ext.OperNetParseQuestScoreXml().ParseXml(ScoringXml("OsSimult.data", Points));

            var right = Mark(quest, Candidate("right", true), out var rightResults);
            Assert.Equal(12d, right.Score);
            Assert.Equal(ReturnCodeEnum.Success, right.RcEnu);
            var rightPoints = rightResults.Single().ScorePointResults;
            Assert.Equal(new[] { "exists", "readonly", "theme", "mail", "homepage", "text" }, rightPoints.Select(p => p.Name));
            Assert.All(rightPoints, p => Assert.Equal(2d, p.MarkRuleResults.Single().Score));
            Assert.All(rightPoints, p => Assert.Equal(2d, p.MarkRuleResults.Single().FullScore));
            Assert.Equal("http://www.example.com/", rightPoints[4].MarkRuleResults[0].Desc);
            Assert.Equal(6, CountOf(right.MarkDetails, "【正确】"));

            var wrong = Mark(quest, Candidate("wrong", false), out var wrongResults);
            Assert.Equal(0d, wrong.Score);
            Assert.Equal(ReturnCodeEnum.Success, wrong.RcEnu);
            Assert.All(wrongResults.Single().ScorePointResults, p => Assert.Equal(0d, p.MarkRuleResults.Single().Score));
            Assert.Equal(6, CountOf(wrong.MarkDetails, "【错误】"));
            Assert.Contains("目标文件不存在", wrong.MarkDetails);
            Assert.Contains("考生作答为：'Classic'", wrong.MarkDetails);
        }

        [Fact]
        public void Mark_Through003_WritesXmlDetailsAndFlagsMissingOsFile()
        {
            Quest quest = new Oan.OperNetParseQuestScoreXml().ParseXml(ScoringXml("OsSimult.data", Points));

            var right = quest.Mark(Candidate("right", true), "", new FileOperationMarkOption(), new Progress<string>(), null);
            Assert.Equal(12d, right.Score);
            Assert.Equal(ReturnCodeEnum.Normal, right.RcEnu);
            var points = XElement.Parse(right.MarkDetails).Element("File").Elements("ScorePoint").ToList();
            Assert.Equal(6, points.Count);
            Assert.All(points, p => Assert.Equal("2", (string)p.Attribute("Score")));
            Assert.All(points, p => Assert.Equal("Normal", (string)p.Attribute("Flag")));

            var missing = quest.Mark(Candidate("noos", true, osFile: null), "", new FileOperationMarkOption(), new Progress<string>(), null);
            Assert.Equal(0d, missing.Score);
            Assert.Equal(ReturnCodeEnum.FileMissing, missing.RcEnu);
            var file = XElement.Parse(missing.MarkDetails).Element("File");
            Assert.Equal("NotExist", (string)file.Attribute("Flag"));
            Assert.Empty(file.Elements("ScorePoint"));
        }

        [Fact]
        public void Mark_PointThatThrowsScoresZeroAndTheRestGoOn()
        {
            Quest quest = new Ext.OperNetParseQuestScoreXml().ParseXml(ScoringXml("", Points));

            // No OS simulator file: the Windows point throws; no Outlook answer file: the mail point reads an error.
            var missing = Mark(quest, Candidate("missing", true, osFile: null, outlookFile: null), out var results);
            Assert.Equal(8d, missing.Score);
            Assert.Equal(ReturnCodeEnum.ParamOfMarkError, missing.RcEnu);
            Assert.Equal(new[] { 2d, 2d, 0d, 0d, 2d, 2d }, results.Single().ScorePointResults.Select(p => p.MarkRuleResults[0].Score));
            Assert.Contains("未找到Os仿真配置文件", missing.MarkDetails);
            Assert.Contains("未找到作答文件", missing.MarkDetails);

            // An answer file that is neither the plain mail XML nor base64 makes the point fail with an exception.
            var broken = Mark(quest, Candidate("broken", true, outlookFile: "not a mail file"), out results);
            Assert.Equal(10d, broken.Score);
            Assert.Equal(ReturnCodeEnum.MarkError, broken.RcEnu);
            Assert.Contains("【错误】---得分为：0", broken.MarkDetails);
        }

        [Fact]
        public void Mark_WinOsListsReadTheirOwnSlicesAndSeparators()
        {
            var range = string.Concat(Enumerable.Range(0, 7).Select(d => new string((char)('0' + d), 24)));
            Quest quest = new Ext.OperNetParseQuestScoreXml().ParseXml(ScoringXml("OsSimult.data",
                Point("time", "WinOs", "PropKey='PcTimeControlRange' Define1='kid' Define2='1'", new string('1', 24)),
                Point("time6", "WinOs", "PropKey='PcTimeControlRange' Define1='kid' Define2='6'", new string('6', 24)),
                Point("bin", "WinOs", "PropKey='RecycleResource'", "a.txt,1|b,0")));
            var osFile = "<OsSimulator><UserAccount Name='kid' SID='S1'/><ParentCtrl ParentID='S1' PcTimeControlRange='" + range + "'/>"
                + "<RecResource Name='a.txt' Type='1'/><RecResource Name='b' Type='0'/></OsSimulator>";

            var result = Mark(quest, Candidate("os", true, osFile), out var results);

            Assert.Equal(6d, result.Score);
            Assert.Equal("a.txt,1|b,0", results.Single().ScorePointResults[2].MarkRuleResults[0].Desc);
        }

        [Fact]
        public void Mark_WinOsSettingsNeverMade_AnswerFalseOrNotSet()
        {
            Quest quest = new Ext.OperNetParseQuestScoreXml().ParseXml(ScoringXml("OsSimult.data",
                Point("printer", "WinOs", "PropKey='DefaultPrinter'", "false"),
                Point("lang", "WinOs", "PropKey='DefaultInputLang'", "1"),
                Point("caps", "WinOs", "PropKey='CloseCapsLockType'", "1")));

            var result = Mark(quest, Candidate("unset", true, "<OsSimulator/>"), out var results);

            Assert.Equal(new[] { 2d, 0d, 0d }, results.Single().ScorePointResults.Select(p => p.MarkRuleResults[0].Score));
            Assert.Contains("未设置-文本服务和输入语言-常规", result.MarkDetails);
            Assert.Contains("未设置-文本服务和输入语言-高级键设置", result.MarkDetails);
        }

        [Fact]
        public void ParseXml_UnknownWepTypeIsRefused()
        {
            var ex = Assert.Throws<IllegalMarkParamException>(() =>
                new Ext.OperNetParseQuestScoreXml().ParseXml(ScoringXml("", Point("x", "Excel", "PropKey='A'", "1"))));
            Assert.Contains("暂不支持题型'Excel'", ex.Msg);
        }

        private static int CountOf(string text, string part)
        {
            return (text.Length - text.Replace(part, "").Length) / part.Length;
        }
    }
}
