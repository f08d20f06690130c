using System.IO;
using System.Xml;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.MsOffice.QuestXmlParse;
using Xunit;

namespace WELSAVIO.Tests.Office
{
    /// <summary>
    /// The checks QuestOfOffice.Mark makes before and while opening a file, and the COM path (ParseType 1, and the
    /// renamed-extension check on an unreadable file) ending in a catchable error where Office is not installed.
    /// </summary>
    public class QuestOfOfficeTests : OfficeTestBase
    {
        private const string Body = "<w:body><w:p><w:r><w:rPr><w:sz w:val=\"32\"/></w:rPr><w:t>标题</w:t></w:r></w:p></w:body>";
        private const string Points = "Para=\"1\" Find=\"标题\" PropKey=\"Points\"";

        private static XmlDocument Groups(params string[] fileNames)
        {
            XmlDocument xml = OfficeKit.ScoringXml(1, 2, fileNames[0], "ParaFind", Points, "16", 0, 2);
            for (int i = 1; i < fileNames.Length; i++)
            {
                XmlNode group = OfficeKit.ScoringXml(1, 2, fileNames[i], "ParaFind", Points, "16", 0, 2).DocumentElement.FirstChild;
                xml.DocumentElement.AppendChild(xml.ImportNode(group, true));
            }
            return xml;
        }

        private static string Flag(XmlDocument details, string fileName)
        {
            return details.SelectSingleNode("//File[@FileName='" + fileName + "']/@Flag").Value;
        }

        [Fact]
        public void MissingEmptyAndOversizedFiles_AreFlagged_AndTheOtherGroupsAreStillMarked()
        {
            string dir = NewDir();
            File.WriteAllBytes(Path.Combine(dir, "空.docx"), new byte[0]);
            using (var big = File.Create(Path.Combine(dir, "大.docx")))
            {
                big.SetLength(11L * 1024 * 1024);
            }
            OfficeKit.Docx(Path.Combine(dir, "答题.docx"), Body);

            var result = OfficeKit.Mark(dir, Groups("缺.docx", "空.docx", "大.docx", "答题.docx"));

            var details = OfficeKit.Details(result);
            Assert.Equal("NotExist", Flag(details, "缺.docx"));
            Assert.Equal("SizeZero", Flag(details, "空.docx"));
            Assert.Equal("SuperLarge", Flag(details, "大.docx"));
            Assert.Equal("Normal", Flag(details, "答题.docx"));
            Assert.Equal(2, result.Score);
            Assert.Equal(ReturnCodeEnum.MissingFiles, result.RcEnu);
        }

        [Fact]
        public void FileSavedWithItsExtensionDoubled_IsFoundAndMarked()
        {
            string dir = NewDir();
            OfficeKit.Docx(Path.Combine(dir, "答题.v2.docx.docx"), Body);

            var result = OfficeKit.Mark(dir, Groups("答题.v2.docx"));

            Assert.Equal("Normal", Flag(OfficeKit.Details(result), "答题.v2.docx"));
            Assert.Equal(2, result.Score);
        }

        [Fact]
        public void KeyTheParserDoesNotSupport_ScoresZero_WithTheReason()
        {
            string dir = NewDir();
            OfficeKit.Docx(Path.Combine(dir, "答题.docx"), Body);

            var result = OfficeKit.Mark(dir, OfficeKit.ScoringXml(1, 2, "答题.docx", "ParaFind", "Para=\"1\" PropKey=\"NoSuchKey\"", "16"));

            Assert.Equal(0, result.Score);
            Assert.Equal(ReturnCodeEnum.OK, result.RcEnu);
            Assert.Contains("不支持的属性类型", OfficeKit.Details(result).SelectSingleNode("//ScorePoint").InnerText);
        }

        [Fact]
        public void UnreadableFile_FallsBackToComAndEndsInACatchableScoringFileError()
        {
            string dir = NewDir();
            string path = Path.Combine(dir, "答题.docx");
            File.WriteAllText(path, "这不是一个Word文档");
            var quest = new OfficeParseQuestScoreXml().ParseXml(OfficeKit.ScoringXml(1, 2, "答题.docx", "ParaFind", Points, "16", 0, 2));

            var error = Assert.Throws<ScoringFileErrorException>(() =>
                quest.Mark(dir, dir, new FileOperationMarkOption(), new System.Progress<string>(), null));

            Assert.Equal(path, error.FileName);
            Assert.False(string.IsNullOrEmpty(error.ErrMsg));
            Assert.Equal(0, quest.GetMarkScore());
        }
    }
}
