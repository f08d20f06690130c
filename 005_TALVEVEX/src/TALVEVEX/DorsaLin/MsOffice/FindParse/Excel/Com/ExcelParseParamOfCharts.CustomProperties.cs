/*
 * Reads pie-related settings from an Excel interop chart and returns them as a string of
 * label:value| entries. Which settings are read depends on which labels the Define1 text contains.
 */
using TALVEVEX.DorsaLin.Com.Excel;
using TALVEVEX.DorsaLin.Common;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;
using System;
using System.Linq;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com
{
    #region --解析"其他控件"
    public partial class ExcelParseParamOfCharts : AbstracExcelParseParamOfCharts
    {
        #region --解析将其他类型的通用控件--
        /// <summary>
        /// 获取控件自定义属性
        /// </summary>
        /// <param name="chartObj"></param>
        /// <returns></returns>
        private string GetChartCustomProperties(Microsoft.Office.Interop.Excel.Chart chartObj)
        {
            string chartPartName = "";
            // GetChartObject also fills chartPartName through ref, but only the returned dynamic
            // object is used here. A null result returns the empty string.
            dynamic objChart = this.GetChartObject(chartObj, ref chartPartName);

            string strChartCustomProperties = "";

            if (objChart != null)
            {
                try
                {
                    //第一扇区起始角度
                    #region --第一扇区起始角度--
                    if (Define1.Contains("第一扇区起始角度"))
                    {
                        // Entries are appended in order and each ends with a pipe, so an angle of
                        // 90 adds 第一扇区起始角度:90| after any earlier text.
                        strChartCustomProperties =
                              string.Format(@"{0}第一扇区起始角度:{1}|", strChartCustomProperties,
                                objChart.FirstSliceAngle.ToString());
                    }
                    #endregion

                    //饼图分离程度
                    #region --饼图分离程度--
                    if (Define1.Contains("饼图分离程度"))
                    {
                        strChartCustomProperties =
                                 string.Format(@"{0}饼图分离程度:{1}|", strChartCustomProperties,
                                     objChart.Explosion.ToString());
                    }
                    #endregion
                }
                catch
                {

                    // An exception from either read discards any entry already built and returns
                    // 未设置 followed by the whole Define1 text.
                    strChartCustomProperties = string.Format("未设置{0}", Define1);

                }
            }


            return strChartCustomProperties;
         }
        #endregion
 
    }
    #endregion
}
