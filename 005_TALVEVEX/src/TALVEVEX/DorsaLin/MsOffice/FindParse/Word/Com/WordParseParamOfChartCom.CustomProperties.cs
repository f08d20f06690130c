/*
 * Builds a pipe-separated summary of pie-chart settings for a Word chart through COM interop,
 * picking which settings to report from the keywords in Define1 and reading the chart group and
 * series at SeriesIndex. When Define1 contains "是否设置", the first slice angle and explosion are
 * reported as True/False for whether each exceeds zero. Otherwise their raw values are reported,
 * along with the wrap style of the shape that holds the chart. Any exception replaces the whole
 * result with a "未设置" message.
 */
using Microsoft.Office.Interop.Word;
using TALVEVEX.DorsaLin.Common;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using System.Linq;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    #region class to be collapsed
    /// <summary>
    /// 图形属性参数获取(Com组件)
    /// </summary>
    public partial class WordParseParamOfChartCom : AbstractWordParseParamOfChart
    {
        #region 获取形状特定属性列表通用方法
        /// <summary>
        /// 获取形状特定属性列表通用方法
        /// </summary>
        /// <param name="chartObj">图形对象</param>
        /// <returns></returns>
        private string GetChartCustomProperties(Microsoft.Office.Interop.Word.Chart chartObj)
        {
            // Each requested setting appends "name:value|", so the parts build up in the order
            // angle, explosion, wrap.
            string tmp = "";
            try
            {
                #region 判断图形是否设置
                if (Define1.Contains("是否设置"))
                {
                    #region 第一扇区起始角度
                    if (Define1.Contains("第一扇区起始角度"))
                    {
                        // Only tells whether the angle is positive, so an angle of 0 yields
                        // "False" and cannot be told apart from an unset angle.
                        tmp += string.Format("第一扇区起始角度:{0}|", (chartObj.ChartGroups(SeriesIndex).FirstSliceAngle > 0).ToString());
                    }
                    #endregion
                    #region 饼图分离程度
                    if (Define1.Contains("饼图分离程度"))
                    {
                        tmp += string.Format("饼图分离程度:{0}|", (chartObj.SeriesCollection(SeriesIndex).Explosion > 0).ToString());
                    }
                    #endregion
                }
                else
                {
                    #region 第一扇区起始角度
                    if (Define1.Contains("第一扇区起始角度"))
                    {
                        tmp += string.Format("第一扇区起始角度:{0}|", chartObj.ChartGroups(SeriesIndex).FirstSliceAngle.ToString());
                    }
                    #endregion
                    #region 饼图分离程度
                    if (Define1.Contains("饼图分离程度"))
                    {
                        tmp += string.Format("饼图分离程度:{0}|", chartObj.SeriesCollection(SeriesIndex).Explosion.ToString());
                    }
                    #endregion
                    #region 环绕方式 
                    if (Define1.Contains("环绕方式")) 
                    {
                        string _inlineType = "";
                        // Inline charts get the fixed "嵌入型" label instead of a wrap type. A parent
                        // that is neither an InlineShape nor a Shape leaves the value empty.
                        if (chartObj.Parent is InlineShape)
                        {
                            InlineShape _inlineShape = chartObj.Parent as InlineShape;
                            _inlineType = "嵌入型";
                        }
                        else if (chartObj.Parent is Microsoft.Office.Interop.Word.Shape)
                        {
                            Microsoft.Office.Interop.Word.Shape _shapeChart = chartObj.Parent as Microsoft.Office.Interop.Word.Shape;
                            // Uses the enum member name of the floating shape's wrap type as the
                            // reported value.
                            _inlineType = _shapeChart.WrapFormat.Type.ToString();
                        }
                        tmp += string.Format("环绕方式:{0}|", _inlineType);
                    }
                    #endregion
                }
                #endregion
            }
            catch
            {
                // Throws away any parts already built, so one failing COM call hides every
                // requested setting.
                tmp = string.Format("未设置{0}", Define1);
            }
            // Drops the trailing separator, so "A:1|B:2|" becomes "A:1|B:2". If Define1 names none
            // of the settings, the result is an empty string.
            return tmp.Trim('|');
        }
        #endregion
    }
    #endregion
}
