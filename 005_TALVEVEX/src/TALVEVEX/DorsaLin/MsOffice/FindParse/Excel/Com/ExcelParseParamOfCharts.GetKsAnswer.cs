using System;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.OpenXml;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using MsExcel = Microsoft.Office.Interop.Excel;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com
{
    public partial class ExcelParseParamOfCharts : AbstracExcelParseParamOfCharts
    {
        private ILogger log = LoggerClient.GetLogger("ExcelParseParamOfCharts");

        /// <summary>
        /// MsoThemeColorIndex(1..16)对应的OpenXml方案颜色名称（小写）与其序号
        /// </summary>
        private static readonly string[] ThemeColorKeys = { "", "dark1", "light1", "dark2", "light2", "accent1", "accent2", "accent3", "accent4", "accent5", "accent6", "hyperlink", "followedhyperlink", "text1", "background1", "text2", "background2" };
        private static readonly int[] SchemeColorIndexes = { -1, 13, 14, 15, 16, 4, 5, 6, 7, 8, 9, 10, 11, 1, 0, 3, 2 };
        /// <summary>
        /// Office 主题调色板的颜色名称（按方案颜色序号）
        /// </summary>
        private static readonly string[] SchemeColorNames = { "白色", "黑色", "茶色", "深蓝", "蓝色", "红色", "橄榄色", "紫色", "水绿色", "橙色" };

        /// <summary>
        /// 获取考生答案：与ExcelParseParamOfChartsXml相同的属性（数据系列的主题颜色）
        /// </summary>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            var book = obj as MsExcel._Workbook;
            if (book == null)
            {
                throw new IllegalMarkParamException("ExcelParseParamOfCharts", "不是要求的MSExcel._Workbook类型！");
            }
            ExcelChartsEnu chartsEnu;
            try
            {
                chartsEnu = (ExcelChartsEnu)Enum.Parse(typeof(ExcelChartsEnu), OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                chartsEnu = ExcelChartsEnu.NotSupport;
            }
            KsAnswerOfString ksAnswerOfString = new KsAnswerOfString();
            if (chartsEnu != ExcelChartsEnu.SeriesInteriorSolidThemeColor)
            {
                ksAnswerOfString.ErrInfo = "不支持的属性类型！";
                return ksAnswerOfString;
            }
            MsExcel.Worksheet sheet = ExcelComUtils.FindSheet(book, SheetName, SheetNameAlias);
            if (sheet == null)
            {
                ksAnswerOfString.ErrInfo = "不存在'" + SheetName + "'Sheet";
                return ksAnswerOfString;
            }
            int chartCont = sheet.ChartObjects().Count;
            log.Debug("Sheet'" + sheet.Name + "'中的图表数量为：'" + chartCont + "'");
            if (chartCont < this.FndChartIndex)
            {
                ksAnswerOfString.ErrInfo = "没有找到第" + this.FndChartIndex + "个Chart";
                return ksAnswerOfString;
            }
            MsExcel._Chart chart = ((MsExcel.ChartObject)sheet.ChartObjects(this.FndChartIndex)).Chart;
            //取数据系列主题颜色
            dynamic fill = chart.SeriesCollection(Find_SeriesIndex).Format.Fill;
            if ((int)fill.Type != (int)Microsoft.Office.Core.MsoFillType.msoFillSolid)
            {
                ksAnswerOfString.ErrInfo = "第 " + Find_SeriesIndex + " 个数据系列的底纹主题颜色未设置成纯色填充";
                return ksAnswerOfString;
            }
            int themeColor = (int)fill.ForeColor.ObjectThemeColor;
            if (themeColor <= 0 || themeColor >= ThemeColorKeys.Length)
            {
                ksAnswerOfString.ErrInfo = "第 " + Find_SeriesIndex + " 个数据系列的底纹颜色未设置成主题颜色";
                return ksAnswerOfString;
            }
            //与OpenXml一致：调亮(lumMod+lumOff)记作“淡色 n%”，调暗(lumMod)记作“深色 n%”
            double brightness = (double)fill.ForeColor.Brightness;
            string cl = brightness == 0 ? "" : (brightness > 0 ? "淡色 " : "深色 ") + Math.Round(Math.Abs(brightness) * 100).ToString() + "%";
            string theColor = new ExcelParseParamOfChartsXml().TestExcelContentChange_xml("ThemeColorName1", null, ThemeColorKeys[themeColor]);
            int schemeIndex = SchemeColorIndexes[themeColor];
            string seriNameEnu = schemeIndex < SchemeColorNames.Length ? SchemeColorNames[schemeIndex] : "";
            ksAnswerOfString.KsAnswerTxt = seriNameEnu + " " + theColor + (string.IsNullOrWhiteSpace(cl) ? "" : "," + cl);
            return ksAnswerOfString;
        }
    }
}
