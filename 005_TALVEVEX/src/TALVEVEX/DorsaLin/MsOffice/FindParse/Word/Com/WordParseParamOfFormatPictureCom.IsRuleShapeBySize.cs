/*
 * Decides whether a Word shape's size falls inside configured ranges, converting its width and
 * height from points to centimetres with MsOfficeConvert.PToCm. Each range is a "start-end"
 * string; width is checked only when Define2 is set, height only when Define3 is set.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using System;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Common;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    public partial class WordParseParamOfFormatPictureCom : AbstractWordParseParamOfFormatPicture
    {
        /// <summary>
        /// 判断形状是否符合规则尺寸
        /// </summary>
        /// <param name="s">图形</param>
        /// <param name="ruleWidth">规则宽</param>
        /// <param name="ruleHeight">规则高</param>
        /// <returns></returns>
        private bool IsRuleShapeBySize(dynamic s,
            string ruleWidth, //规则宽度
            string ruleHeight) //规则高度 
        {
            // Starts true, so a shape passes when neither Define2 nor Define3 is set.
            bool flag = true;
            if (!string.IsNullOrEmpty(Define2))
            {
                //判断宽度规则
                double width = MsOfficeConvert.PToCm(s.Width);
                // Splits at the first hyphen: "2.5-4" gives start 2.5 and end 4.
                double ruleWidthStart = Convert.ToDouble(ruleWidth.Substring(0, ruleWidth.IndexOf("-")));
                double ruleWidthEnd = Convert.ToDouble(ruleWidth.Substring(ruleWidth.IndexOf("-") + 1));
                // Both bounds are inclusive, so a width of exactly 4.0 cm passes the range
                // "2.5-4".
                if (!(width >= ruleWidthStart) || !(width <= ruleWidthEnd))//宽度偏差大则不是图形
                {
                    flag = false;
                }
            }
            // Height is checked even after width has failed; either failure makes the result
            // false.
            if (!string.IsNullOrEmpty(Define3))
            {
                //判断高度规则
                double height = MsOfficeConvert.PToCm(s.Height);
                double ruleHeightStart = Convert.ToDouble(ruleHeight.Substring(0, ruleHeight.IndexOf("-")));
                double ruleHeightEnd = Convert.ToDouble(ruleHeight.Substring(ruleHeight.IndexOf("-") + 1));
                if (!(height >= ruleHeightStart) || !(height <= ruleHeightEnd))//高度偏差大则不是图片
                {
                    flag = false;
                }
            }
            return flag;
        }
    }
}
