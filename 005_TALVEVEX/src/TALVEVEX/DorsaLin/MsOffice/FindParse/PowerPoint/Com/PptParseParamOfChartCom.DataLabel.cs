/*
 * Reads one property of a single data label on a PowerPoint chart point through Office COM interop
 * and stores it as text in an answer object. The caller passes the answer, the chart, 1-based
 * series and point indexes as COM collections expect, and a label name that picks which property
 * to read. Any failure while reading is turned into an error message on the same answer object
 * instead of an exception.
 */
using System;
using TALVEVEX.DorsaLin.DorsaLinRule.KsGroup;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.Com
{
    public partial class PptParseParamOfChartCom : AbstractPptParseParamOfChart
    {
        /// <summary>
        /// 获取数据标签的格式
        /// </summary>
        /// <param name="ksResult"></param>
        /// <param name="chart"></param>
        /// <param name="seriesIndex"></param>
        /// <param name="seriesPoint"></param>
        /// <param name="dataLabelName"></param>
        private void GetSeriesPointDataLabelStyle(TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer.KsAnswerOfString ksResult, Microsoft.Office.Interop.PowerPoint.Chart chart, int seriesIndex, int seriesPoint, string dataLabelName)
        {
            // Any exception from the COM calls lands in the catch, such as an out-of-range series
            // or point index; KsAnswerTxt then keeps its earlier value.
            try
            {
                // Each case walks the same chain from series to point to DataLabel and reads one
                // property from it.
                switch (dataLabelName)
                {
                    // The Show flags are booleans, so the answer text is "True" or "False".
                    case "显示范围":
                        ksResult.KsAnswerTxt = chart.SeriesCollection(seriesIndex).Points(seriesPoint).DataLabel.ShowRange.ToString();
                        break;
                    case "系列名称":
                        ksResult.KsAnswerTxt = chart.SeriesCollection(seriesIndex).Points(seriesPoint).DataLabel.ShowSeriesName.ToString();
                        break;
                    case "类别名称":
                        ksResult.KsAnswerTxt = chart.SeriesCollection(seriesIndex).Points(seriesPoint).DataLabel.ShowCategoryName.ToString();
                        break;
                    case "值":
                        ksResult.KsAnswerTxt = chart.SeriesCollection(seriesIndex).Points(seriesPoint).DataLabel.ShowValue.ToString();
                        break;
                    case "百分比":
                        ksResult.KsAnswerTxt = chart.SeriesCollection(seriesIndex).Points(seriesPoint).DataLabel.ShowPercentage.ToString();
                        break;
                    case "图例项标示":
                        ksResult.KsAnswerTxt = chart.SeriesCollection(seriesIndex).Points(seriesPoint).DataLabel.ShowLegendKey.ToString();
                        break;
                    case "标签位置":
                        // Position is converted to an int so its enum value can be matched as a
                        // number; for example, 2 maps to "数据标签外".
                        int XlLabelPosition = Convert.ToInt32(chart.SeriesCollection(seriesIndex).Points(seriesPoint).DataLabel.Position);
                        // Positions not listed here match no case, so KsAnswerTxt is left
                        // unchanged and no error is set.
                        switch (XlLabelPosition)
                        {
                            case -4108: // xlLabelPositionCenter;
                                ksResult.KsAnswerTxt = "居中";
                                break;
                            case 2: // xlLabelPositionOutsideEnd;
                                ksResult.KsAnswerTxt = "数据标签外";
                                break;
                            case 3: // xlLabelPositionInsideEnd;
                                ksResult.KsAnswerTxt = "数据标签内";
                                break;
                            case 5: // xlLabelPositionBestFit;
                                ksResult.KsAnswerTxt = "最佳匹配";
                                break;
                        }
                        break;
                    case "数据标签位置":
                        // Unlike the mapped case above, this returns the Position value's own text
                        // instead of a Chinese label.
                        ksResult.KsAnswerTxt = chart.SeriesCollection(seriesIndex).Points(seriesPoint).DataLabel.Position.ToString();
                        break;
                    case "数据标签字体大小":
                        // Font.Size gives its number as text, for example "12".
                        ksResult.KsAnswerTxt = chart.SeriesCollection(seriesIndex).Points(seriesPoint).DataLabel.Font.Size.ToString();
                        break;
                    default:
                        // Any other name, including an empty string, returns the label's number
                        // format string.
                        ksResult.KsAnswerTxt = chart.SeriesCollection(seriesIndex).Points(seriesPoint).DataLabel.NumberFormat.ToString();
                        break;
                }
            }
            catch
            {
                ksResult.ErrInfo = "未设置数据标签格式!";
            }
        }
    }
}
