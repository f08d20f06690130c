/*
 * Reads chart details through Word interop: one helper appends an axis title to a shared
 * StringBuilder, and another picks the chart sub-object named by the label found in Define1.
 */
using Microsoft.Office.Interop.Word;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using System;
using System.Linq;
using System.Text;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    /// <summary>
    /// Microsoft Office Word 中含统计图的参数及解析（Interop.Word实现）
    /// </summary>
    public partial class WordParseParamOfChartCom : AbstractWordParseParamOfChart
    {
        /// <summary>
        /// Appends nothing when the axis has no title; each entry ends with a semicolon and three
        /// spaces, so repeated calls build one line.
        /// </summary>
        private void GetAxisTitle(StringBuilder sb, Chart chart, int axisType, XlAxisGroup ag)
        {
            Axis axis = chart.Axes(axisType, ag);
            if (axis.HasTitle)
            {
                string param = string.Format("XlAxisType={0} XlAxisGroup={1} AxisTitle={2};   ", axisType.ToString(), ag.ToString(), axis.AxisTitle.Text);
                sb.Append(param);
            }

        }
        /// <summary>
        /// Labels are tested in order and the first match in Define1 wins; returns null if none
        /// match. type is set only for the plot area and back wall, otherwise left as the caller
        /// passed it.
        /// </summary>
        private object GetChartObject(Chart chartObj, ref string type)
        {
            object tempChartObj = null;
            if (Define1.Contains("绘图区："))
            {
                tempChartObj = chartObj.PlotArea;
                type = "绘图区";
            }
            else if (Define1.Contains("背景墙："))
            {
                tempChartObj = chartObj.BackWall;
                type = "背景墙";
            }
            else if (Define1.Contains("图表区："))
            {
                tempChartObj = chartObj.ChartArea;
            }
            else if (Define1.Contains("系列："))
            {
                tempChartObj = chartObj.SeriesCollection(SeriesIndex);
            }
            else if (Define1.Contains("数据点："))
            {
                // Late-bound through dynamic to reach point Find_SeriesPoints of series
                // SeriesIndex.
                tempChartObj = ((dynamic)chartObj.SeriesCollection(SeriesIndex)).Points(Find_SeriesPoints);
            }
            else if (Define1.Contains("数据标签："))
            {
                tempChartObj = ((dynamic)(((dynamic)chartObj.SeriesCollection(SeriesIndex)).Points(Find_SeriesPoints))).DataLabel;
            }
            return tempChartObj;

        }
    }
}
