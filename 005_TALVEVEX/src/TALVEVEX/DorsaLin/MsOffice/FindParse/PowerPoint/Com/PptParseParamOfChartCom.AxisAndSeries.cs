/*
 * Reads chart axis settings and series data from a PowerPoint chart through Office COM interop and
 * writes them into a string answer object, setting both its answer text and a short description.
 * The axis reader takes an axis number from Define1 and a primary or secondary group from Define2.
 * The property selected by the chart enum decides the text, and for axis formatting Define2 also
 * picks which parts are reported. The series readers fetch one series by index, or all series
 * names, from the chart's series collection.
 */
using System;
using System.Linq;
using System.Text;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.Com
{
    public partial class PptParseParamOfChartCom : FindParse.PowerPoint.PptParseParam.AbstractPptParseParamOfChart
    {
        #region 图表坐标轴属性
        /// <summary>
        /// 获取图表坐标轴属性
        /// </summary>
        /// <param name="ksResult"></param>
        /// <param name="pptEnum"></param>
        /// <param name="chart"></param>
        private void GetChartAxisProps(DorsaLinRule.KsAnswer.KsAnswerOfString ksResult, QuestPropKey.PptChartEnum pptEnum, Microsoft.Office.Interop.PowerPoint.Chart chart)
        {
            // Stays 1 when Define1 is empty or not an integer; for example Define1 "2" gives 2,
            // and Define1 "abc" leaves 1.
            int seriesIndex = 1;
            if (!string.IsNullOrEmpty(Define1) && CommonUtils.StringUtils.IsInteger(Define1))
            {
                seriesIndex = Convert.ToInt32(Define1);
            }
            Microsoft.Office.Interop.PowerPoint.Axis axis = null;
            // This is a plain substring test, so any Define2 text holding that phrase selects the
            // secondary group and all other text falls back to the primary group.
            if (Define2.Contains("次要坐标轴"))
            {
                // The integer is passed as the axis type argument of Axes, so 1 asks for the
                // category axis and 2 for the value axis of the chosen group.
                axis = (Microsoft.Office.Interop.PowerPoint.Axis)chart.Axes(seriesIndex, Microsoft.Office.Interop.PowerPoint.XlAxisGroup.xlSecondary);
            }
            else
            {
                axis = (Microsoft.Office.Interop.PowerPoint.Axis)chart.Axes(seriesIndex, Microsoft.Office.Interop.PowerPoint.XlAxisGroup.xlPrimary);
            }

            // Only one branch writes the answer text; an enum value matching none of them leaves
            // KsAnswerTxt as it was, though the description is still set below.
            if (pptEnum == QuestPropKey.PptChartEnum.ChartAxisMinScale)
            {
                ksResult.KsAnswerTxt = axis.MinimumScale.ToString();
            }
            else if (pptEnum == QuestPropKey.PptChartEnum.ChartAxisMaxScale)
            {
                ksResult.KsAnswerTxt = axis.MaximumScale.ToString();
            }
            else if (pptEnum == QuestPropKey.PptChartEnum.ChartAxisMajorUnit)
            {
                ksResult.KsAnswerTxt = axis.MajorUnit.ToString();
            }
            else if (pptEnum == QuestPropKey.PptChartEnum.ChartAxisHasMajorGridlines)
            {
                ksResult.KsAnswerTxt = axis.HasMajorGridlines.ToString();
            }
            else if (pptEnum == QuestPropKey.PptChartEnum.FormatAxis)
            {
                // Each section is added only when Define2 contains its keyword, and the sections
                // are joined in the fixed order tick marks, position, font, number format.
                string strItem = Define2;
                string strValue = "";
                //刻度线标记
                if (strItem.Contains("刻度线标记"))
                {
                    strValue += "刻度线标记（";
                    // Example: Define2 holding the tick mark phrase plus both type words yields
                    // the tick mark label, an opening bracket, the major type followed by a pipe,
                    // the minor type, then a closing bracket.
                    if (strItem.Contains("主要类型"))
                    {
                        strValue += string.Format("主要类型:{0}|", axis.MajorTickMark.ToString());
                    }
                    if (strItem.Contains("次要类型"))
                    {
                        strValue += string.Format("次要类型:{0}", axis.MinorTickMark.ToString());
                    }
                    strValue += "）";
                }
                //坐标轴位置
                if (strItem.Contains("坐标轴位置"))
                {
                    // Any exception while reading AxisBetweenCategories is caught, and a fixed
                    // text is added in its place, so the remaining sections still run.
                    try
                    {
                        strValue += string.Format("坐标轴位置是否在刻度线之间:{0}|", axis.AxisBetweenCategories.ToString());
                    }
                    catch
                    {
                        strValue += "未找到坐标轴位置属性|";
                    }
                }
                //坐标轴字体设置
                if (strItem.Contains("坐标轴字体设置"))
                {
                    // Contains matches the asterisk literally, so Define2 must hold the asterisk
                    // together with the word for the font name to be reported.
                    if (strItem.Contains("*字体"))
                    {
                        strValue = string.Format("{0}{1}",strValue, string.Format("字体:{0}|", axis.TickLabels.Font.Name));
                    }
                    if (strItem.Contains("字号"))
                    {
                        strValue = string.Format("{0}{1}", strValue, string.Format("字号:{0}|", axis.TickLabels.Font.Size));
                    }
                }
                //数字格式
                if (strItem.Contains("数字格式"))
                {
                    strValue += string.Format("数字格式：{0}|", axis.TickLabels.NumberFormat.ToString());
                }
                // Trim removes pipe characters only at the two ends, so the separators between
                // sections stay in place.
                ksResult.KsAnswerTxt = strValue.Trim(new char[] {'|'});
            }
            // Any axis number other than 1 is labelled as the second axis.
            ksResult.KsAnswerDescription = seriesIndex == 1 ? "X轴" : "Y轴";
        }
        #endregion
        #region 系列数据属性
        /// <summary>
        /// 获取系列数据属性
        /// </summary>
        /// <param name="chart"></param>
        /// <param name="seriesIndex"></param>
        /// <param name="seriesPoint"></param>
        /// <param name="propName"></param>
        /// <returns></returns>
        private void GetChartSeriesProps(DorsaLinRule.KsAnswer.KsAnswerOfString ksResult, Microsoft.Office.Interop.PowerPoint.Chart chart, int seriesIndex, int seriesPoint, string propName)
        {
            int seriesCount = chart.SeriesCollection().count;
            // Series and point indexes are passed straight to the 1-based Office collections, so
            // seriesPoint 1 means the first data point of the series.
            Microsoft.Office.Interop.PowerPoint.Series pptSeries = (Microsoft.Office.Interop.PowerPoint.Series)chart.SeriesCollection(seriesIndex);
            Microsoft.Office.Interop.PowerPoint.Point pptPoint = (Microsoft.Office.Interop.PowerPoint.Point)pptSeries.Points(seriesPoint);
            string strValue = "";
            // Text is built only when propName contains both the line word and the dash type word;
            // any other propName gives an empty answer text.
            if (propName.Contains("线条"))
            {
                if (propName.Contains("短划线类型"))
                {
                    strValue += "短划线类型:";
                    // The dash style is compared as an integer against the listed MsoLineDashStyle
                    // values, and every other value falls into the default label.
                    switch (Convert.ToInt32(pptPoint.Format.Line.DashStyle))
                    {
                        case (int)Microsoft.Office.Core.MsoLineDashStyle.msoLineSolid :
                            strValue += "实线";
                            break;
                        case (int)Microsoft.Office.Core.MsoLineDashStyle.msoLineSquareDot:
                            strValue += "方点";
                            break;
                        case (int)Microsoft.Office.Core.MsoLineDashStyle.msoLineRoundDot:
                            strValue += "圆点";
                            break;
                        case (int)Microsoft.Office.Core.MsoLineDashStyle.msoLineDash:
                            strValue += "短划线";
                            break;
                        case (int)Microsoft.Office.Core.MsoLineDashStyle.msoLineDashDot:
                            strValue += "划线-点";
                            break;
                        case (int)Microsoft.Office.Core.MsoLineDashStyle.msoLineLongDash:
                            strValue += "长线划";
                            break;
                        case (int)Microsoft.Office.Core.MsoLineDashStyle.msoLineLongDashDot:
                            strValue += "长线划-点";
                            break;
                        case (int)Microsoft.Office.Core.MsoLineDashStyle.msoLineLongDashDotDot:
                            strValue += "长划线-点-点";
                            break;
                        default:
                            strValue += "无";
                            break;
                    }
                    // This trailing pipe is kept, because the answer text is not trimmed.
                    strValue += "|";
                }
                
            }
            ksResult.KsAnswerTxt =strValue;
            // The description repeats both indexes, so series 2 point 3 yields a description
            // naming series 2 and data point 3.
            ksResult.KsAnswerDescription = string.Format("系列{0}第{1}个数据点格式", seriesIndex.ToString(), seriesPoint.ToString() );
        }
        #endregion
        #region 系列数据数
        /// <summary>
        /// 获取系列数据数名称
        /// </summary>
        /// <param name="ksResult"></param>
        /// <param name="chart"></param>
        private void GetChartSeriesName(DorsaLinRule.KsAnswer.KsAnswerOfString ksResult, Microsoft.Office.Interop.PowerPoint.Chart chart)
        {
            int seriesCount = chart.SeriesCollection().count;
            // When Define1 is empty every series name is listed, and each name is followed by a
            // semicolon; series A and B give "A;B;".
            if (string.IsNullOrEmpty(Define1))
            {
                StringBuilder strSeriesName=new StringBuilder();
                foreach (Microsoft.Office.Interop.PowerPoint.Series sr in chart.SeriesCollection())
                {
                    strSeriesName.Append(sr.Name + ";");
                }
                ksResult.KsAnswerTxt = strSeriesName.ToString();
            }
            else
            {
                int seriesIndex = 1;
                // A Define1 that is not an integer falls back to the first series rather than the
                // full name list.
                if (CommonUtils.StringUtils.IsInteger(Define1))
                {
                    seriesIndex = Convert.ToInt32(Define1);
                }

                Microsoft.Office.Interop.PowerPoint.Series pptSeries = (Microsoft.Office.Interop.PowerPoint.Series)chart.SeriesCollection(seriesIndex);
                ksResult.KsAnswerTxt = pptSeries.Name;
            }
            
        }
        #endregion
    }
}
