using System.IO;
using DocumentFormat.OpenXml.Packaging;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using TALVEVEX.DorsaLin.MsOffice.QuestXmlParse;
using Xunit;

namespace WELSAVIO.Tests.Office
{
    /// <summary>
    /// J27, Word half: the Word COM parsers (ParseType 1) reach COM creation, which ends here, where Office is not
    /// installed, in the clean scoring-file error with 0 points.
    /// </summary>
    public class ComWordTests : OfficeTestBase
    {
        private const string Body = "<w:body><w:p><w:r><w:t>标题</w:t></w:r></w:p><w:tbl><w:tr><w:tc><w:p><w:r><w:t>甲</w:t></w:r></w:p></w:tc></w:tr></w:tbl></w:body>";

        [Theory]
        [InlineData("ParaFind", "Para=\"1\" Find=\"标题\" PropKey=\"FillTextEffect\"")]
        [InlineData("TextFrameFind", "Find=\"标题\" PropKey=\"PresetTextWrap\"")]
        [InlineData("Document", "Find=\"标题\" PropKey=\"ParaTitleFind\"")]
        [InlineData("FormatParaGraph", "Para=\"1\" PropKey=\"Alignment\"")]
        [InlineData("TableTestRowCol", "TableNo=\"1\" Find=\"甲\" Count=\"1\" PropKey=\"FindTableInnerText\"")]
        public void ComParser_WithoutOffice_EndsInTheScoringFileError_WithNoPoints(string wepType, string findParams)
        {
            string dir = NewDir();
            string path = Path.Combine(dir, "答题.docx");
            OfficeKit.Docx(path, Body);
            var quest = new OfficeParseQuestScoreXml().ParseXml(OfficeKit.ScoringXml(1, MsOfficeConst.ParseType_COM, "答题.docx", wepType, findParams, "true"));

            var error = Assert.Throws<ScoringFileErrorException>(() =>
                quest.Mark(dir, dir, new FileOperationMarkOption(), new System.Progress<string>(), null));

            Assert.Equal(path, error.FileName);
            Assert.False(string.IsNullOrEmpty(error.ErrMsg));
            Assert.Equal(0, quest.GetMarkScore());
        }

        [Fact]
        public void PageFormatSetting_GivenTheOpenXmlDocument_RefusesItAsNotAComDocument()
        {
            string dir = NewDir();
            string path = Path.Combine(dir, "答题.docx");
            OfficeKit.Docx(path, Body);
            var parser = ParseTypeFactory.GetParserOfFormatSettingByType(MsOfficeConst.ParseType_COM);

            using (var doc = WordprocessingDocument.Open(path, false))
            {
                var error = Assert.Throws<IllegalMarkParamException>(() => parser.GetKsAnswer(doc.MainDocumentPart, dir));
                Assert.Equal("WordParseParamOfPageFormatSetting", error.Code);
            }
        }
    }
}
