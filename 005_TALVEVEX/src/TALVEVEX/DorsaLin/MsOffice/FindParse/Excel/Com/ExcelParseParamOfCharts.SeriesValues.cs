/*
 * Turns a chart series' value or category arrays into comma-separated text, and picks a chart
 * element based on the labels found in Define1. GetSeriesValues and GetSeriesXValues walk the
 * array, skip null cells and pass each entry to JoinToString, which appends it with a trailing
 * comma. RemoveLastSplitChar then trims that final comma. GetChartObject tests the labels in a
 * fixed order, so the first match wins.
 */
using System;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com
{
    public partial class ExcelParseParamOfCharts : ExcelParseParam.AbstracExcelParseParamOfCharts
    {
        private string GetSeriesValues(Microsoft.Office.Interop.Excel.Series ArrySeries)
        {
            System.Text.StringBuilder sbTemp = new System.Text.StringBuilder(string.Empty);
            string strSource = string.Empty;
            System.Array arry = ArrySeries.Values as System.Array;
            foreach (object item in arry)
            {
                // Null cells are dropped, so no empty field appears between commas.
                if (item != null)
                    JoinToString(sbTemp, item);
            }
            strSource = RemoveLastSplitChar(sbTemp.ToString());
            return strSource;
        }
        private string GetSeriesXValues(Microsoft.Office.Interop.Excel.Series ArrySeries)
        {
            string strSource = string.Empty;
            System.Text.StringBuilder sbTemp = new System.Text.StringBuilder(string.Empty);
            System.Array arry = ArrySeries.XValues as System.Array;
            foreach (object item in arry)
            {
                if (item != null)
                    JoinToString(sbTemp, item);
            }
            strSource = RemoveLastSplitChar(sbTemp.ToString());
            return strSource;
        }
        private void JoinToString(System.Text.StringBuilder sb, object item)
        {
            if (IsNumeric(item.ToString()))
            {
                // The text is parsed again and rounded to two places, so 3.14159 becomes "3.14,"
                // and 2.5 stays "2.5,".
                sb.Append(Math.Round(double.Parse(item.ToString()), 2).ToString() + ",");
            }
            else
                sb.Append(item.ToString() + ",");
        }

        public static string RemoveLastSplitChar(string strSrc)
        {
            if (string.IsNullOrWhiteSpace(strSrc))
                return strSrc;

            // Only one trailing comma is removed, so "1,2,," becomes "1,2,". Empty or white-space
            // input comes back unchanged.
            if (strSrc.EndsWith(","))
                return strSrc.Substring(0, strSrc.Length - 1);
            else return strSrc;
        }
        /// <summary>
        /// 判断字符串是否为数字
        /// </summary>
        public static bool IsNumeric(string strSrc)
        {
            bool result = false;
            if (string.IsNullOrEmpty(strSrc)) return result;

            double resut;
            // Parsing uses the current culture, the same culture double.Parse uses in
            // JoinToString, so the two calls agree on what counts as a number.
            result = double.TryParse(strSrc, out resut); // 判断是不是数字
            return result;
        }

        private dynamic GetChartObject(Microsoft.Office.Interop.Excel.Chart chartObj, ref string type)
        {
            object chartNodeObj = null;
            // A Define1 value that contains several labels resolves to the earliest branch here.
            if (Define1.Contains("绘图区："))
            {
                chartNodeObj = chartObj.PlotArea;
                type = "绘图区";
            }
            else if (Define1.Contains("背景墙："))
            {
                chartNodeObj = chartObj.BackWall;
                type = "背景墙";
            }
            else if (Define1.Contains("图表区："))
                chartNodeObj = chartObj.ChartArea;
            else if (Define1.Contains("系列："))
            {
                // Series and points are fetched through the _Chart interface, using
                // Find_SeriesIndex and Find_SeriesPoints as indexes.
                chartNodeObj = (chartObj as Microsoft.Office.Interop.Excel._Chart).SeriesCollection(Find_SeriesIndex);
            }
            else if (Define1.Contains("数据点："))
                chartNodeObj = (chartObj as Microsoft.Office.Interop.Excel._Chart).SeriesCollection(Find_SeriesIndex).Points(Find_SeriesPoints);
            else if (Define1.Contains("数据标签："))
                chartNodeObj = (chartObj as Microsoft.Office.Interop.Excel._Chart).SeriesCollection(Find_SeriesIndex).Points(Find_SeriesPoints).DataLabel;
            // Returns null when no label matches. The type argument is set only for the first two
            // branches and is left unchanged for the others.
            return chartNodeObj;
        }
    }
}
