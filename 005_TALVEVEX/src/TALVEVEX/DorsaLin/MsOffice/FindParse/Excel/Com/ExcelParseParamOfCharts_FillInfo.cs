/*
 * Builds a text summary of an Excel chart part's fill through COM late binding, picking which
 * properties to include from the labels found in Define1. GetChartFill resolves the part with
 * GetChartObject, then appends each requested value plus a "|" separator in a fixed order:
 * pattern, foreground color, fill type, border color. An invisible fill or any failure yields a
 * "no fill" message naming the part.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using TALVEVEX.DorsaLin.Excel.Interface;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com
{
    public partial class ExcelParseParamOfCharts : AbstracExcelParseParamOfCharts
    {
        /// <summary>
        /// Returns an empty string when GetChartObject yields null, since nothing is read in that
        /// case.
        /// </summary>
        private string GetChartFill(Chart chartObj)
        {
            string result = "";
            #region GetChartFillInfo

            string chartPartName = "";
            // chartPartName is filled by reference so the no-fill messages can name the part.
            dynamic chart = GetChartObject(chartObj, ref chartPartName);

            if (chart != null)
            {
                try
                {
                    if (chart.Fill.Visible != 0)
                    {


                        if (Define1.Contains("图案填充"))
                        {
                            // Enum.Parse turns the numeric pattern string back into the
                            // MsoPatternType member name, ignoring case; this assigns rather than
                            // appends because it is the first segment.
                            result = Microsoft.Office.Core.MsoPatternType.Parse(
                                typeof(Microsoft.Office.Core.MsoPatternType),
                                chart.Fill.Pattern.ToString(), true).ToString() + "|";
                        }
                        if (Define1.Contains("前景色"))
                        {
                            result += (chart.Fill.ForeColor.RGB.ToString()) + "|";
                        }
                        if (Define1.Contains("填充类型"))
                        {
                            string fillType = chart.Fill.Type.ToString();
                            string fillTypeInfo = "";
                            // Codes follow MsoFillType: 1 solid, 2 pattern, 3 gradient, 4 and 6
                            // texture or picture; e.g. Type 3 appends "渐变填充|", while an unlisted
                            // code such as 5 appends "5|".
                            switch (fillType)
                            {
                                case "1":
                                    fillTypeInfo = "纯色填充";
                                    break;
                                case "2":
                                    fillTypeInfo = "图案填充";
                                    break;
                                case "3":
                                    fillTypeInfo = "渐变填充";
                                    break;
                                case "4":
                                case "6":
                                    fillTypeInfo = "图片或纹理填充";
                                    break;
                                default:
                                    fillTypeInfo = fillType;
                                    break;
                            }
                            result += fillTypeInfo + "|";
                        }

                        if (Define1.Contains("边框"))
                        {
                            // Border color is read only when Define1 matches both the border label
                            // and the border-color label.
                            if (Define1.Contains("边框颜色"))
                            {
                                result += chart.Border.Color.ToString() + "|";
                            }

                        }
                    }
                    else
                    {
                        result = string.Format("图表{0}无填充", chartPartName);
                    }



                }
                catch
                {
                    // Any exception while reading the COM properties discards the partly built
                    // result and reports no fill instead.
                    result = string.Format("图表{0}无填充", chartPartName);

                }
            }
            return result;
            #endregion
        }
    }
}
