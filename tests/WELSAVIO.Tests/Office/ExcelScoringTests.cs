using System;
using System.IO;
using DocumentFormat.OpenXml.Packaging;
using Xunit;

namespace WELSAVIO.Tests.Office
{
    /// <summary>
    /// J25: Excel workbooks scored through OpenXml (ParseType 2) by OfficeParseQuestScoreXml and QuestOfOffice.Mark,
    /// one right and one wrong answer per parser.
    /// </summary>
    public class ExcelScoringTests : OfficeTestBase
    {
        private double MarkExcel(string sheetName, string worksheetInnerXml, string wepType, string findParams, string std,
            string workbookTail = "", Action<WorkbookPart, WorksheetPart> extra = null)
        {
            string dir = NewDir();
            OfficeKit.Xlsx(Path.Combine(dir, "答题.xlsx"), sheetName, worksheetInnerXml, workbookTail, extra);
            var result = OfficeKit.Mark(dir, OfficeKit.ScoringXml(2, 2, "答题.xlsx", wepType, findParams, std));
            Assert.Equal("Normal", OfficeKit.Details(result).SelectSingleNode("//ScorePoint/@Flag").Value);
            return result.Score;
        }

        [Theory]
        [InlineData("合计", 2)]
        [InlineData("小计", 0)]
        public void ParaFind_SharedStringContentOfTheCell(string text, double expected)
        {
            Assert.Equal(expected, MarkExcel("Sheet1", "<x:sheetData><x:row r=\"2\"><x:c r=\"B2\" t=\"s\"><x:v>0</x:v></x:c></x:row></x:sheetData>",
                "ParaFind", "SheetName=\"Sheet1\" Row=\"B2\" PropKey=\"FindContent\"", "合计",
                extra: (wb, ws) =>
                {
                    var sst = wb.AddNewPart<SharedStringTablePart>();
                    OfficeKit.Feed(sst, "<x:sst" + OfficeKit.Ns + "><x:si><x:t>" + text + "</x:t></x:si></x:sst>");
                }));
        }

        [Theory]
        [InlineData("FFFF0000", 2)]
        [InlineData("FF0000FF", 0)]
        public void FormatCondition_FontColorOfTheRule(string rgb, double expected)
        {
            Assert.Equal(expected, MarkExcel("Sheet1",
                "<x:sheetData/><x:conditionalFormatting sqref=\"A1:A5\"><x:cfRule type=\"cellIs\" dxfId=\"0\" priority=\"1\" operator=\"greaterThan\">" +
                "<x:formula>60</x:formula></x:cfRule></x:conditionalFormatting>",
                "FormatCondition", "SheetName=\"Sheet1\" Row=\"A1\" Range=\"A5\" Find_FormatConditionsIndex=\"1\" PropKey=\"FormatConditionsColor\"", "FFFF0000",
                extra: (wb, ws) =>
                {
                    var styles = wb.AddNewPart<WorkbookStylesPart>();
                    OfficeKit.Feed(styles, "<x:styleSheet" + OfficeKit.Ns + "><x:dxfs count=\"1\"><x:dxf><x:font><x:color rgb=\"" + rgb +
                        "\"/></x:font></x:dxf></x:dxfs></x:styleSheet>");
                }));
        }

        /// <summary>
        /// A workbook whose sheet holds one column chart with the given series (c:ser elements), marked for the series theme colour.
        /// </summary>
        private double MarkSeriesThemeColor(string findParams, string std, string series)
        {
            return MarkExcel("Sheet1", "<x:sheetData/><x:drawing r:id=\"rId9\"/>",
                "Chart", "SheetName=\"Sheet1\" FndChartIndex=\"1\" " + findParams + "PropKey=\"SeriesInteriorSolidThemeColor\"", std,
                extra: (wb, ws) =>
                {
                    var theme = wb.AddNewPart<ThemePart>();
                    OfficeKit.Feed(theme, "<a:theme" + OfficeKit.Ns + " name=\"Office 主题\"/>");
                    var drawing = ws.AddNewPart<DrawingsPart>("rId9");
                    OfficeKit.Feed(drawing, "<xdr:wsDr xmlns:xdr=\"http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing\"/>");
                    var chart = drawing.AddNewPart<ChartPart>();
                    OfficeKit.Feed(chart, "<c:chartSpace" + OfficeKit.Ns + "><c:chart><c:plotArea><c:barChart><c:barDir val=\"col\"/>" + series +
                        "</c:barChart></c:plotArea></c:chart></c:chartSpace>");
                });
        }

        [Theory]
        [InlineData("accent2", 2)]
        [InlineData("accent1", 0)]
        public void Chart_SeriesSolidThemeColor(string scheme, double expected)
        {
            Assert.Equal(expected, MarkSeriesThemeColor("", "红色 强调文字颜色 2",
                "<c:ser><c:idx val=\"0\"/><c:order val=\"0\"/><c:spPr><a:solidFill><a:schemeClr val=\"" + scheme + "\"/></a:solidFill></c:spPr></c:ser>"));
        }

        [Theory]
        [InlineData("$A$1:$C$10", 2)]
        [InlineData("$A$1:$B$5", 0)]
        public void ParaFont_AutoFilterRange(string range, double expected)
        {
            Assert.Equal(expected, MarkExcel("Sheet1", "<x:sheetData/>", "ParaFont", "SheetName=\"Sheet1\" PropKey=\"FilterDatabaseRange\"", "A1:C10",
                "<x:definedNames><x:definedName name=\"_xlnm._FilterDatabase\" localSheetId=\"0\" hidden=\"1\">Sheet1!" + range + "</x:definedName></x:definedNames>"));
        }

        [Theory]
        [InlineData(9, 2)]
        [InlineData(1, 0)]
        public void Subtotal_SummaryFunction(int function, double expected)
        {
            string sheet = "<x:dimension ref=\"A1:C4\"/><x:sheetData>" +
                "<x:row r=\"1\"><x:c r=\"A1\" t=\"inlineStr\"><x:is><x:t>部门</x:t></x:is></x:c><x:c r=\"C1\" t=\"inlineStr\"><x:is><x:t>金额</x:t></x:is></x:c></x:row>" +
                "<x:row r=\"2\"><x:c r=\"A2\" t=\"inlineStr\"><x:is><x:t>一部</x:t></x:is></x:c><x:c r=\"C2\"><x:v>10</x:v></x:c></x:row>" +
                "<x:row r=\"3\"><x:c r=\"A3\" t=\"inlineStr\"><x:is><x:t>一部</x:t></x:is></x:c><x:c r=\"C3\"><x:v>20</x:v></x:c></x:row>" +
                "<x:row r=\"4\"><x:c r=\"A4\" t=\"inlineStr\"><x:is><x:t>一部 汇总</x:t></x:is></x:c><x:c r=\"C4\"><x:f>SUBTOTAL(" + function +
                ",C2:C3)</x:f><x:v>30</x:v></x:c></x:row></x:sheetData>";
            Assert.Equal(expected, MarkExcel("Sheet1", sheet, "Subtotal", "SheetName=\"Sheet1\" PropKey=\"SummaryWay\"", "9"));
        }

        [Theory]
        [InlineData("成绩表", 2)]
        [InlineData("Sheet1", 0)]
        public void Workbook_SheetExists(string sheetName, double expected)
        {
            Assert.Equal(expected, MarkExcel(sheetName, "<x:sheetData/>", "Workbook", "Find=\"成绩表\" PropKey=\"IsExistSheet\"", "true"));
        }

        [Fact]
        public void FormatCondition_RuleWithoutConditionIndex()
        {
            Assert.Equal(2, MarkExcel("Sheet1",
                "<x:sheetData/><x:conditionalFormatting sqref=\"A1:A5\"><x:cfRule type=\"cellIs\" dxfId=\"0\" priority=\"1\" operator=\"greaterThan\">" +
                "<x:formula>60</x:formula></x:cfRule></x:conditionalFormatting>",
                "FormatCondition", "SheetName=\"Sheet1\" Row=\"A1\" Range=\"A5\" PropKey=\"FormatConditionsColor\"", "FFFF0000",
                extra: (wb, ws) =>
                {
                    var styles = wb.AddNewPart<WorkbookStylesPart>();
                    OfficeKit.Feed(styles, "<x:styleSheet" + OfficeKit.Ns + "><x:dxfs count=\"1\"><x:dxf><x:font><x:color rgb=\"FFFF0000\"/></x:font></x:dxf></x:dxfs></x:styleSheet>");
                }));
        }

        [Theory]
        [InlineData("<a:lumMod val=\"60000\"/><a:lumOff val=\"40000\"/>", "红色 强调文字颜色 2,淡色 40%")]
        [InlineData("<a:lumMod val=\"75000\"/>", "红色 强调文字颜色 2,深色 25%")]
        public void Chart_SecondSeriesThemeColorWithTint(string tint, string std)
        {
            Assert.Equal(2, MarkSeriesThemeColor("Find_SeriesIndex=\"2\" ", std,
                "<c:ser><c:idx val=\"0\"/><c:order val=\"0\"/><c:spPr><a:solidFill><a:schemeClr val=\"accent1\"/></a:solidFill></c:spPr></c:ser>" +
                "<c:ser><c:idx val=\"1\"/><c:order val=\"1\"/><c:spPr><a:solidFill><a:schemeClr val=\"accent2\">" + tint + "</a:schemeClr></a:solidFill></c:spPr></c:ser>"));
        }

        [Theory]
        [InlineData("SummaryWay", "9")]
        [InlineData("SummaryItem", "金额")]
        public void Subtotal_UsedRangeBeyondColumnZ(string key, string std)
        {
            string sheet = "<x:dimension ref=\"A1:AB4\"/><x:sheetData>" +
                "<x:row r=\"1\"><x:c r=\"A1\" t=\"inlineStr\"><x:is><x:t>部门</x:t></x:is></x:c><x:c r=\"C1\" t=\"inlineStr\"><x:is><x:t>金额</x:t></x:is></x:c><x:c r=\"AB1\" t=\"inlineStr\"><x:is><x:t>备注</x:t></x:is></x:c></x:row>" +
                "<x:row r=\"2\"><x:c r=\"A2\" t=\"inlineStr\"><x:is><x:t>一部</x:t></x:is></x:c><x:c r=\"C2\"><x:v>10</x:v></x:c></x:row>" +
                "<x:row r=\"3\"><x:c r=\"A3\" t=\"inlineStr\"><x:is><x:t>一部</x:t></x:is></x:c><x:c r=\"C3\"><x:v>20</x:v></x:c></x:row>" +
                "<x:row r=\"4\"><x:c r=\"A4\" t=\"inlineStr\"><x:is><x:t>一部 汇总</x:t></x:is></x:c><x:c r=\"C4\"><x:f>SUBTOTAL(9,C2:C3)</x:f><x:v>30</x:v></x:c></x:row></x:sheetData>";
            Assert.Equal(2, MarkExcel("Sheet1", sheet, "Subtotal", "SheetName=\"Sheet1\" PropKey=\"" + key + "\"", std));
        }
    }
}
