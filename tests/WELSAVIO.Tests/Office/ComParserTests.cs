using System;
using System.IO;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.Com;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com;
using TALVEVEX.DorsaLin.MsOffice.QuestXmlParse;
using Xunit;

namespace WELSAVIO.Tests.Office
{
    /// <summary>
    /// J27: with ParseType 1 the factories give the COM parsers, and marking a valid document, workbook or
    /// presentation on this machine, where Office is not installed, ends at COM creation in the clean
    /// scoring-file error: no points and the error detail.
    /// </summary>
    public class ComParserTests : OfficeTestBase
    {
        private static readonly string[] FileNames = { "", "答题.docx", "答题.xlsx", "答题.pptx" };

        [Theory]
        [InlineData(1, "ParaFind", "Para=\"1\" Find=\"标题\" PropKey=\"FillTextEffect\"", typeof(WordParseParamOfParaFindCom))]
        [InlineData(1, "TextFrameFind", "Find=\"标题\" PropKey=\"PresetTextWrap\"", typeof(WordParseParamOfTextFrameFindCom))]
        [InlineData(1, "Document", "Find=\"标题\" PropKey=\"ParaTitleFind\"", typeof(WordParseParamOfDocumentCom))]
        [InlineData(1, "FormatParaGraph", "Para=\"1\" PropKey=\"Alignment\"", typeof(WordParseParamOfFormatParaGraphCom))]
        [InlineData(1, "TableTestRowCol", "TableNo=\"1\" Find=\"甲\" Count=\"1\" PropKey=\"FindTableInnerText\"", typeof(WordParseParamOfTableTestRowColCom))]
        [InlineData(2, "Chart", "SheetName=\"Sheet1\" FndChartIndex=\"1\" PropKey=\"SeriesInteriorSolidThemeColor\"", typeof(ExcelParseParamOfCharts))]
        [InlineData(2, "ParaFind", "SheetName=\"Sheet1\" Row=\"B2\" PropKey=\"FindContent\"", typeof(ExcelParseParamOfParaFindCom))]
        [InlineData(2, "ParaFont", "SheetName=\"Sheet1\" PropKey=\"FilterDatabaseRange\"", typeof(ExcelParseParamOfParaFont))]
        [InlineData(2, "PivotTable", "SheetName=\"Sheet1\" PropKey=\"HasPivotTable\"", typeof(ExcelParseParamOfPivotTableCom))]
        [InlineData(2, "Table", "SheetName=\"Sheet1\" PropKey=\"FndTable\"", typeof(ExcelParseParamOfTableCom))]
        [InlineData(3, "CustShow", "CustShowName=\"放映1\" PropKey=\"IsExists\"", typeof(PptParseParamOfCustShowCom))]
        public void ComParser_WithoutOffice_EndsInTheCleanComError(int officeType, string wepType, string findParams, Type parser)
        {
            string dir = NewDir();
            string path = Path.Combine(dir, FileNames[officeType]);
            if (officeType == 1)
            {
                OfficeKit.Docx(path, "<w:body><w:p><w:r><w:t>标题</w:t></w:r></w:p></w:body>");
            }
            else if (officeType == 2)
            {
                OfficeKit.Xlsx(path, "Sheet1", "<x:sheetData/>");
            }
            else
            {
                OfficeKit.Pptx(path, OfficeKit.SpTree(OfficeKit.SlideShape("标题")));
            }
            var quest = new OfficeParseQuestScoreXml().ParseXml(OfficeKit.ScoringXml(officeType, 1, Path.GetFileName(path), wepType, findParams, "true"));
            IScoringRule rule = quest.SpGroupLst[0].ScorePointDefineLst[0].GetScoringRule();
            while (rule.FindParseParam == null)
            {
                rule = ((ScoringRuleBase)rule).GetSubScoringRule()[0];
            }
            Assert.IsType(parser, rule.FindParseParam);

            var error = Assert.Throws<ScoringFileErrorException>(() =>
                quest.Mark(dir, dir, new FileOperationMarkOption(), new Progress<string>(), null));

            Assert.Equal(path, error.FileName);
            Assert.False(string.IsNullOrEmpty(error.ErrMsg));
            Assert.Equal(0, quest.GetMarkScore());
        }
    }
}
