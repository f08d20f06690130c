/*
 * Reads 3-D format settings of a chart part through COM and returns them as one pipe-separated
 * text. GetChartFormat gets the part and its name from GetChartObject, then adds one
 * "label:value|" entry for each keyword that Define1 contains. Any failure while reading turns the
 * result into a message naming the part, and the trailing separator is trimmed at the end.
 */
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    using System;
    using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;

    /// <summary>
    /// COM方式解析Word参数工具类-图表格式信息
    /// </summary>
    public partial class WordParseParamOfChartCom : AbstractWordParseParamOfChart
    {
        /// <summary>
        /// 获取图表三维格式参数
        /// </summary>
        /// <param name="chartObj">The chart object.</param>
        /// <returns></returns>
        private string GetChartFormat(Microsoft.Office.Interop.Word.Chart chartObj)
        {
            string chartPartName = "";
            // GetChartObject fills chartPartName through ref, so the failure message below can
            // name the part.
            dynamic chartPart = this.GetChartObject(chartObj, ref chartPartName);
            string re = "";
            // When no part is found, nothing is read and an empty string is returned.
            if (chartPart != null)
            {
                try
                {
                    // Keywords are matched as substrings, so the type, width and height checks
                    // apply under each bevel that Define1 names: with both bevels and width, both
                    // width entries are written.
                    if (this.Define1.Contains("三维格式"))
                    {
                        if (this.Define1.Contains("顶部棱台"))
                        {
                            if (this.Define1.Contains("类型"))
                            {
                                // The value is cast to MsoBevelType so the enum member name is
                                // written instead of its number.
                                re += string.Format("顶部棱台类型:{0}|", ((Microsoft.Office.Core.MsoBevelType)chartPart.Format.ThreeD.BevelTopType).ToString());
                            }
                            if (this.Define1.Contains("宽度"))
                            {
                                re += string.Format("顶部棱台宽度:{0}|", chartPart.Format.ThreeD.BevelTopInset.ToString());
                            }
                            if (this.Define1.Contains("高度"))
                            {
                                re += string.Format("顶部棱台高度:{0}|", chartPart.Format.ThreeD.BevelTopDepth.ToString());
                            }
                        }
                        if (this.Define1.Contains("底部棱台"))
                        {
                            if (this.Define1.Contains("类型"))
                            {
                                re += string.Format("底部棱台类型:{0}|", ((Microsoft.Office.Core.MsoBevelType)chartPart.Format.ThreeD.BevelBottomType).ToString());
                            }
                            if (this.Define1.Contains("宽度"))
                            {
                                re += string.Format("底部棱台宽度:{0}|", chartPart.Format.ThreeD.BevelBottomInset.ToString());
                            }
                            if (this.Define1.Contains("高度"))
                            {
                                re += string.Format("底部棱台高度:{0}|", chartPart.Format.ThreeD.BevelBottomDepth.ToString());
                            }
                        }
                        if (this.Define1.Contains("深度"))
                        {
                            // Depth is written only when Define1 contains 棱台深度, which itself
                            // contains 深度.
                            if (this.Define1.Contains("棱台深度"))
                            {
                                re += string.Format("深度:{0}|", chartPart.Format.ThreeD.Depth.ToString());
                            }
                        }
                        if (this.Define1.Contains("材料"))
                        {
                            re += string.Format("材料:{0}|", chartPart.Format.ThreeD.PresetMaterial.ToString());
                        }
                    }
                }
                catch
                {
                    // An exception from any dynamic COM call drops entries already added and
                    // leaves only this message.
                    re = string.Format("图表{0}无效果", chartPartName);

                }
            }
            // Trim removes the trailing separator, so "材料:x|" becomes "材料:x".
            return re.Trim('|');
        }

    }
}
