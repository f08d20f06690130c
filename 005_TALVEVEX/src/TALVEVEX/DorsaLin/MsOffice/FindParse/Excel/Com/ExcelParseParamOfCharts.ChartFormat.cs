/*
 * Builds a pipe-delimited text summary of a chart part's 3-D format settings, choosing which
 * properties to read by finding keywords in the inherited Define1 string. GetChartFormat resolves
 * the part through GetChartObject, which also fills in a part name by reference, then appends one
 * "label:value|" entry for each requested property. An exception while reading through the dynamic
 * object replaces the whole result with a message naming that part.
 */
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com
{
    using Common.Utility;
    using Model;
    using ExcelParseParam;
    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.Excel;
    using System;

    public partial class ExcelParseParamOfCharts : AbstracExcelParseParamOfCharts
    {
        private string GetChartFormat(Chart chartObj)
        {
            string chartPartName = "";
            // chartPartName is passed by ref so the catch message can name the part GetChartObject
            // resolved; a null part skips all reads and yields an empty string.
            dynamic chart = GetChartObject(chartObj, ref chartPartName);
            string format = "";
            if (chart != null)
            {
                try
                {
                    // Keywords are matched as substrings, so one Define1 can request several
                    // entries at once; nothing is read unless the 3-D format keyword is present.
                    if (base.Define1.Contains("三维格式"))
                    {
                        if (base.Define1.Contains("顶部棱台"))
                        {
                            // The type, width and height keywords are shared by the top and bottom
                            // bevel blocks, so a Define1 naming both bevels and width yields two
                            // width entries.
                            if (base.Define1.Contains("类型"))
                            {
                                // The cast turns the number returned through the dynamic call into
                                // its MsoBevelType enum name.
                                format = format + string.Format("顶部棱台类型:{0}|", ((MsoBevelType)chart.Format.ThreeD.BevelTopType).ToString());
                            }
                            if (base.Define1.Contains("宽度"))
                            {
                                format = format + string.Format("顶部棱台宽度:{0}|", chart.Format.ThreeD.BevelTopInset.ToString());
                            }
                            if (base.Define1.Contains("高度"))
                            {
                                format = format + string.Format("顶部棱台高度:{0}|", chart.Format.ThreeD.BevelTopDepth.ToString());
                            }
                        }
                        if (base.Define1.Contains("底部棱台"))
                        {
                            if (base.Define1.Contains("类型"))
                            {
                                format = format + string.Format("底部棱台类型:{0}|", ((MsoBevelType)chart.Format.ThreeD.BevelBottomType).ToString());
                            }
                            if (base.Define1.Contains("宽度"))
                            {
                                format = format + string.Format("底部棱台宽度:{0}|", chart.Format.ThreeD.BevelBottomInset.ToString());
                            }
                            if (base.Define1.Contains("高度"))
                            {
                                format = format + string.Format("底部棱台高度:{0}|", chart.Format.ThreeD.BevelBottomDepth.ToString());
                            }
                        }
                        if (base.Define1.Contains("深度"))
                        {
                            // The inner keyword contains the outer one, so only the inner check
                            // decides whether depth is written.
                            if (base.Define1.Contains("棱台深度"))
                            {
                                format = format + string.Format("深度:{0}|", chart.Format.ThreeD.Depth.ToString());
                            }
                        }
                        if (base.Define1.Contains("曲面图"))
                        {
                            if (base.Define1.Contains("曲面图大小"))
                            {
                                format = format + string.Format("曲面图大小:{0}|", chart.Format.ThreeD.ContourWidth.ToString());
                            }
                            if (base.Define1.Contains("曲面图颜色"))
                            {
                                // The colour is written as its integer RGB value, not as a name.
                                format = format + string.Format("曲面图颜色:{0}|", chart.Format.ThreeD.ContourColor.RGB.ToString());
                            }
                        }
                        if (base.Define1.Contains("材料"))
                        {
                            format = format + string.Format("材料:{0}|", chart.Format.ThreeD.PresetMaterial.ToString());
                        }
                    }
                    // An empty result here means no keyword matched, which is distinct from the
                    // failure message.
                    return format;
                }
                catch
                {
                    return string.Format("图表{0}无效果", chartPartName);
                }
            }
            return format;
        }
    }
}
