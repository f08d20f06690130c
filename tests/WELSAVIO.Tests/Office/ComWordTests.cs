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
    /// J27, Word: a Word COM parser refuses a document that is not a COM document.
    /// </summary>
    public class ComWordTests : OfficeTestBase
    {
        private const string Body = "<w:body><w:p><w:r><w:t>标题</w:t></w:r></w:p><w:tbl><w:tr><w:tc><w:p><w:r><w:t>甲</w:t></w:r></w:p></w:tc></w:tr></w:tbl></w:body>";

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
