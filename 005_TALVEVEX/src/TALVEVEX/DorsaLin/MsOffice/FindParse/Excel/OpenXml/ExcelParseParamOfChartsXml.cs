/*
 * Reads the theme fill color of one data series in one chart on a worksheet of an OpenXml
 * spreadsheet and returns it as Chinese answer text. GetKsAnswer first parses the property key
 * from OpvbKey and resolves the sheet. It then picks the chart and the series by the one-based
 * indexes FndChartIndex and Find_SeriesIndex, and stores the workbook and worksheet parts in the
 * two fields for the rest of the call. The fill's scheme color is turned into two labels by
 * TestExcelContentChange_xml: one comes from a fixed theme-color table, the other from a table
 * chosen by the workbook theme's name. A wrong document type throws, while lookup failures are
 * reported through ErrInfo on the returned answer.
 */
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Linq;
using Chart = DocumentFormat.OpenXml.Drawing.Charts.Chart;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.OpenXml
{
    public class ExcelParseParamOfChartsXml : AbstracExcelParseParamOfCharts
    {
        ILogger log = LoggerClient.GetLogger("ExcelParseParamOfChartsXml");
        /// <summary>
        /// Set on each GetKsAnswer call and passed to TestExcelContentChange_xml, where the
        /// SchemeColorName2 table reads the theme name from it.
        /// </summary>
        private WorkbookPart wbPart = null;
        /// <summary>
        /// Worksheet part resolved from the matched sheet's relationship id; its drawings part
        /// holds the chart parts.
        /// </summary>
        private WorksheetPart sp = null;
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            // The as-cast yields null for a null argument and for any other type, so both cases
            // end in IllegalMarkParamException.
            SpreadsheetDocument sd = obj as SpreadsheetDocument;
            if (sd == null)
                throw new IllegalMarkParamException("ExcelParseParamOfChartsXml", "不是要求的SpreadsheetDocument类型");

            ExcelChartsEnu excelParaFindEnu = ExcelChartsEnu.NotSupport;

            try
            {
                // Parses the property key case-insensitively. Any exception, for example from a
                // null or unknown name, leaves the value at NotSupport, which returns the error
                // below before the document is read.
                excelParaFindEnu = (ExcelChartsEnu)Enum.Parse(typeof(ExcelChartsEnu), base.OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                excelParaFindEnu = ExcelChartsEnu.NotSupport;
            }

            KsAnswerOfString ksAnswerOfString = new KsAnswerOfString();

            if (excelParaFindEnu == ExcelChartsEnu.NotSupport)
            {
                    ksAnswerOfString.ErrInfo = "不支持的属性类型！";
                    return ksAnswerOfString;
            }

            wbPart = sd.WorkbookPart;
            // The sheet is matched by its display name first.
            var theSheet = wbPart.Workbook.Descendants<Sheet>().Where(s => s.Name == SheetName).FirstOrDefault();
            if (theSheet == null)
            {
                // Fallback: SheetNameAlias is treated as a relationship number, so an alias of 2
                // matches the sheet whose Id is "rId2".
                theSheet = wbPart.Workbook.Descendants<Sheet>().Where(s => (string)s.Id == "rId" + SheetNameAlias.ToString()).FirstOrDefault();
                if (theSheet == null)
                {
                    ksAnswerOfString.ErrInfo = "不存在'" + SheetName + "'Sheet";
                    return ksAnswerOfString;
                }
            }

            // The sheet element stores only a relationship id; GetPartById follows that id to the
            // worksheet part.
            sp = (WorksheetPart)wbPart.GetPartById(theSheet.Id);

            //获取chart数量
            int chartCont = sp.DrawingsPart == null ? 0 : sp.DrawingsPart.ChartParts.Count();
            // FndChartIndex is one-based: with 2 charts, index 2 passes and index 3 returns the
            // not-found message.
            if(chartCont<this.FndChartIndex)
            {
                ksAnswerOfString.ErrInfo = "没有找到第"+this.FndChartIndex+"个Chart";
                return ksAnswerOfString;
            }

            //根据index获取相应的chart
            var wsChart = sp.DrawingsPart.ChartParts.ElementAtOrDefault(this.FndChartIndex-1);

            // Takes the first chart element inside the chart space; the plot area searched below
            // belongs to it.
            Chart chart = wsChart.ChartSpace.Descendants<Chart>().FirstOrDefault();

            BarChartSeries seriesData = null;
            // A 3D bar chart is checked before a 2D one, and any other chart type leaves
            // seriesData null. Find_SeriesIndex is one-based, and an out-of-range index in a 3D
            // chart leaves seriesData null without setting a message here.
            if (chart.PlotArea.Descendants<Bar3DChart>().FirstOrDefault() != null)
            {
                seriesData = chart.PlotArea.Descendants<Bar3DChart>().FirstOrDefault().Descendants<BarChartSeries>().ElementAtOrDefault(Find_SeriesIndex - 1);
            }
            else if (chart.PlotArea.Descendants<BarChart>().FirstOrDefault() != null)
            {
                // For a 2D bar chart the series is looked up before it is assigned, so a missing
                // series records a message.
                if (chart.PlotArea.Descendants<BarChart>().FirstOrDefault().Descendants<BarChartSeries>().ElementAtOrDefault(Find_SeriesIndex - 1) != null)
                {
                    seriesData = chart.PlotArea.Descendants<BarChart>().FirstOrDefault().Descendants<BarChartSeries>().ElementAtOrDefault(Find_SeriesIndex - 1);
                }
                else
                {
                    // Execution continues after this, and the theme-color branch below replaces
                    // this message with its own when seriesData is null.
                    ksAnswerOfString.ErrInfo = "未设置过图表系列格式";
                }
            }

            //取数据系列主题颜色
            if (excelParaFindEnu == ExcelChartsEnu.SeriesInteriorSolidThemeColor)
            {
                string theColor = "";
                string seriNameEnu = "";
                string cl = "";
                string toneStr = "";
                if (seriesData == null)
                {
                    ksAnswerOfString.ErrInfo = "未设置过图表系列格式";
                }
                else if (seriesData.ChartShapeProperties != null)
                {
                    // Takes the first solid fill found anywhere under the series shape properties.
                    SolidFill solidFill = seriesData.ChartShapeProperties.Descendants<SolidFill>().FirstOrDefault();
                    if (solidFill != null)
                    {
                        if (solidFill.SchemeColor != null)
                        {
                            // Lower-cased name of the scheme color value, such as accent1, which
                            // is the key form the ThemeColorName1 table matches.
                            theColor = solidFill.SchemeColor.Val.Value.ToString().ToLower();
                            // The numeric value of the same scheme color, as a decimal string, is
                            // the key for the SchemeColorName2 table.
                            seriNameEnu = System.Convert.ToInt32(solidFill.SchemeColor.Val.Value).ToString();
                            // Luminance values are in thousandths of a percent. A modulation
                            // without an offset is a shade of 100 minus that percent: lumMod 75000
                            // gives 100 - 75 = 25 and the text 深色 25%. Integer division drops
                            // fractions, so 74500 gives 100 - 74 = 26.
                            if (solidFill.SchemeColor.Descendants<LuminanceModulation>().FirstOrDefault() != null && solidFill.SchemeColor.Descendants<LuminanceOffset>().FirstOrDefault() == null)
                            {
                                int LuminanceModulationVal = solidFill.SchemeColor.Descendants<LuminanceModulation>().FirstOrDefault().Val.Value;
                                LuminanceModulationVal = 100 - LuminanceModulationVal / 1000;
                                //降低彩色的亮度，获得深色
                                cl = "深色 " + LuminanceModulationVal.ToString() + "%";
                            }
                            else if (solidFill.SchemeColor.Descendants<LuminanceOffset>().FirstOrDefault() != null)
                            {
                                // Inside the scope of the local variable named LuminanceOffset,
                                // that simple name means the variable, so the type is written with
                                // its full namespace here.
                                int LuminanceOffset = solidFill.SchemeColor.Descendants<DocumentFormat.OpenXml.Drawing.LuminanceOffset>().FirstOrDefault().Val.Value;
                                LuminanceOffset = LuminanceOffset / 1000;
                                //提高彩色的亮度，获得淡色
                                toneStr = "淡色 " + LuminanceOffset.ToString() + "%";
                            }

                             
                            // Both raw values are replaced by labels, and a value absent from its
                            // table becomes an empty string.
                            theColor = TestExcelContentChange_xml("ThemeColorName1", wbPart, theColor);
                            seriNameEnu = TestExcelContentChange_xml("SchemeColorName2", wbPart, seriNameEnu);
                            // The answer is the palette label, a space, the theme label, and then
                            // a comma with the shade or tint text when one was set. For example,
                            // labels A and B with lumMod 75000 give "A B,深色 25%", and with no
                            // luminance the result is "A B".
                            ksAnswerOfString.KsAnswerTxt = seriNameEnu + " " + theColor + (string.IsNullOrWhiteSpace(cl + toneStr) ? "" : "," + cl + toneStr);
                        }
                        else
                         ksAnswerOfString.ErrInfo = "第 " + Find_SeriesIndex + " 个数据系列的底纹颜色未设置成主题颜色";
                    }
                    else
                    ksAnswerOfString.ErrInfo = "第 " + Find_SeriesIndex + " 个数据系列的底纹主题颜色未设置成纯色填充";
                }
                else
                ksAnswerOfString.ErrInfo = "未设置过第 " + Find_SeriesIndex + " 个数据系列的底纹的主题颜色";
            }

            // The same answer object is returned on every path that does not throw; KsAnswerTxt,
            // ErrInfo, or both may be filled.
            return ksAnswerOfString;
        }

        /// <summary>
        /// Translates a raw color value into a Chinese label using the table chosen by tTestSource.
        /// An unknown source, or a value absent from the chosen table, returns an empty string.
        /// wbPart is read only for SchemeColorName2, which requires the workbook to have a theme
        /// part.
        /// </summary>
        public string TestExcelContentChange_xml(string tTestSource, WorkbookPart wbPart, string tTestContent)
        {
            string answer = "";
            switch (tTestSource)
            {
                // 获取图表——数据系列——主题颜色
                case "ThemeColorName1":
                    // Long and short scheme color names, such as dark1 and dk1, map to the same
                    // label.
                    switch (tTestContent)
                    {
                        case "none":
                            answer = "无";
                            break;
                        case "accent1":
                            answer = "强调文字颜色 1";
                            break;
                        case "accent2":
                            answer = "强调文字颜色 2";
                            break;
                        case "accent3":
                            answer = "强调文字颜色 3";
                            break;
                        case "accent4":
                            answer = "强调文字颜色 4";
                            break;
                        case "accent5":
                            answer = "强调文字颜色 5";
                            break;
                        case "accent6":
                            answer = "强调文字颜色 6";
                            break;
                        case "background1":
                            answer = "背景 1";
                            break;
                        case "bg1":
                            answer = "背景 1";
                            break;
                        case "background2":
                            answer = "背景 2";
                            break;
                        case "bg2":
                            answer = "背景 2";
                            break;
                        case "hyperlink":
                            answer = "超链接颜色";
                            break;
                        case "followedHyperlink":
                            answer = "已访问的超链接颜色";
                            break;
                        case "dark1":
                            answer = "深色主色 1";
                            break;
                        case "dk1":
                            answer = "深色主色 1";
                            break;
                        case "dark2":
                            answer = "深色主色 2";
                            break;
                        case "dk2":
                            answer = "深色主色 2";
                            break;
                        case "light1":
                            answer = "浅色主色 1";
                            break;
                        case "lt1":
                            answer = "浅色主色 1";
                            break;
                        case "light2":
                            answer = "浅色主色 2";
                            break;
                        case "lt2":
                            answer = "浅色主色 2";
                            break;
                        case "text1":
                            answer = "文本 1";
                            break;
                        case "tx1":
                            answer = "文本 1";
                            break;
                        case "text2":
                            answer = "文本 2";
                            break;
                        case "tx2":
                            answer = "文本 2";
                            break;
                    }

                    break;
                case "SchemeColorName2":
                    // The labels for a numeric value depend on the theme's name read through
                    // ThemePart, so the same number can yield a color name or a column position.
                    switch (wbPart.ThemePart.Theme.Name.ToString())
                    {
                        // 按主题名称对应成调色板颜色名称
                        case "Office 主题":
                            switch (tTestContent)
                            {
                                case "0":
                                    answer = "白色";
                                    break;
                                case "1":
                                    answer = "黑色";
                                    break;
                                case "2":
                                    answer = "茶色";
                                    break;
                                case "3":
                                    answer = "深蓝";
                                    break;
                                case "4":
                                    answer = "蓝色";
                                    break;
                                case "5":
                                    answer = "红色";
                                    break;
                                case "6":
                                    answer = "橄榄色";
                                    break;
                                case "7":
                                    answer = "紫色";
                                    break;
                                case "8":
                                    answer = "水绿色";
                                    break;
                                case "9":
                                    answer = "橙色";
                                    break;
                            }
                            break;
                        // Same table as the previous case, for a theme name that ends in two
                        // zero-width spaces (U+200B); such a name would not equal the plain one.
                        case "Office 主题\u200B\u200B":
                            switch (tTestContent)
                            {
                                case "0":
                                    answer = "白色";
                                    break;
                                case "1":
                                    answer = "黑色";
                                    break;
                                case "2":
                                    answer = "茶色";
                                    break;
                                case "3":
                                    answer = "深蓝";
                                    break;
                                case "4":
                                    answer = "蓝色";
                                    break;
                                case "5":
                                    answer = "红色";
                                    break;
                                case "6":
                                    answer = "橄榄色";
                                    break;
                                case "7":
                                    answer = "紫色";
                                    break;
                                case "8":
                                    answer = "水绿色";
                                    break;
                                case "9":
                                    answer = "橙色";
                                    break;
                            }
                            break;
                        // Any other theme name gets position labels, one column per value: 0 maps
                        // to 第一列 and 9 to 第十列.
                        default:
                            switch (tTestContent)
                            {
                                case "0":
                                    answer = "第一列";
                                    break;
                                case "1":
                                    answer = "第二列";
                                    break;
                                case "2":
                                    answer = "第三列";
                                    break;
                                case "3":
                                    answer = "第四列";
                                    break;
                                case "4":
                                    answer = "第五列";
                                    break;
                                case "5":
                                    answer = "第六列";
                                    break;
                                case "6":
                                    answer = "第七列";
                                    break;
                                case "7":
                                    answer = "第八列";
                                    break;
                                case "8":
                                    answer = "第九列";
                                    break;
                                case "9":
                                    answer = "第十列";
                                    break;
                            }
                            break;
                    }
                    break;
            }
            return answer;
        }
    }
}
