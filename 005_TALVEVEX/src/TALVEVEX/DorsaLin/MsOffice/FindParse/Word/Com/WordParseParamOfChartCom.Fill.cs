/*
 * Builds a pipe-separated text summary of the fill of a Word chart part chosen by GetChartObject.
 * Only the properties whose Chinese labels appear in Define1 are included. If the fill is hidden,
 * or any COM access throws, the result becomes a "no fill" message that names the part.
 */
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using System;
using System.Linq;
using Microsoft.Office.Interop.Word;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    public partial class WordParseParamOfChartCom : AbstractWordParseParamOfChart
    {
                #region 填充属性
        private string GetChartFill(Microsoft.Office.Interop.Word.Chart chartObj)
        {
            string FillStr = "";
            string chartPartName = "";
            // GetChartObject sets chartPartName by reference. A null part yields an empty string.
            dynamic chartPart = GetChartObject(chartObj, ref chartPartName);
            if (chartPart == null) { return FillStr; }
            try
            {
                // Any nonzero Visible value counts as visible.
                if (chartPart.Fill.Visible != 0)
                {
                    if (Define1.Contains("图案填充"))
                    {
                        // The numeric pattern is turned into its MsoPatternType name by parsing
                        // its string form, ignoring case.
                        string fillpattern = Enum.Parse(typeof(Microsoft.Office.Core.MsoPatternType), chartPart.Fill.Pattern.ToString(), true).ToString();
                        FillStr += fillpattern + "|";
                    }
                    if (Define1.Contains("前景色"))
                    {
                        // Each value ends with "|", so an RGB of 255 alone gives "255|".
                        FillStr += chartPart.Fill.ForeColor.RGB.ToString() + "|";
                    }
                    if (Define1.Contains("填充类型"))
                    {
                        var t = (string)chartPart.Fill.Type.ToString();
                        string ret = "";
                        // Codes 4 and 6 share a label, and any unlisted code is kept as its raw
                        // number.
                        switch (t)
                        {
                            case "1": ret = "纯色填充"; break;
                            case "3": ret = "渐变填充"; break;
                            case "4": case "6": ret = "图片或纹理填充"; break;
                            case "2": ret = "图案填充"; break;
                            default: ret = t; break;
                        }
                        FillStr += ret + "|";
                    }
                    if (Define1.Contains("边框"))
                    {
                        // The border color is added only when Define1 contains both labels.
                        if (Define1.Contains("边框颜色"))
                        {
                            FillStr += chartPart.Border.Color.ToString() + "|";

                        }
                    }
                }
                else
                {
                    FillStr = string.Format("图表{0}无填充", chartPartName);
                }
            }
            catch
            {
                // This discards any text already collected before the failure.
                FillStr = string.Format("图表{0}无填充", chartPartName);
            }
            return FillStr;
        }
        #endregion
    }
}
