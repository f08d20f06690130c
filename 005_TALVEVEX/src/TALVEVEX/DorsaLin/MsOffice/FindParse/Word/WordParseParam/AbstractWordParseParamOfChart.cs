/*
 * Stores settings shared by Word chart find parameters: the chart's position in InlineShapes, the
 * series number, a custom chart-property key and two series-point values, each a private field
 * behind a plain get/set property.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.ScoringUtil.ParseUtil;


namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam
{
    /// <summary>
    /// 自定义Word图表的参数
    /// </summary>
    public abstract class AbstractWordParseParamOfChart : AbstractFindParseParam
    {
        /// <summary>
        /// Both indexes default to 1, so a subclass that sets nothing targets the first chart and
        /// the first series.
        /// </summary>
        public AbstractWordParseParamOfChart()
        {
            ChartNum = 1;
            SeriesIndex = 1;
        }

        /// <summary>
        /// 图表在InlineShapes中的序号
        /// </summary>
        int chartNum;

        public int ChartNum
        {
            get { return chartNum; }
            set { chartNum = value; }
        }
        /// <summary>
        /// 系列的序号
        /// </summary>
        int seriesIndex;
        public int SeriesIndex
        {
            get { return seriesIndex; }
            set { seriesIndex = value; }
        }
        /// <summary>
        /// 图表自定义的属性.可定义当前图表唯一操作的对象，例如当前图表中数据标志的序号。在查找端必须有与存储图表属性的Hashtable中
        /// key相同的变量。
        /// </summary>
        string extendDefine;
        public string ExtendDefine
        {
            get { return extendDefine; }
            set { extendDefine = value; }
        }

        /// <summary>
        /// Unlike the two indexes, this and Find_SeriesPoints are not set by the constructor, so
        /// they start as null and 0.
        /// </summary>
        string find_SeriesPointsFormat;
        public string Find_SeriesPointsFormat
        {
            get { return find_SeriesPointsFormat; }
            set { find_SeriesPointsFormat = value; }
        }

        int find_SeriesPoints;
        public int Find_SeriesPoints
        {
            get { return find_SeriesPoints; }
            set { find_SeriesPoints = value; }
        }

    }
}
