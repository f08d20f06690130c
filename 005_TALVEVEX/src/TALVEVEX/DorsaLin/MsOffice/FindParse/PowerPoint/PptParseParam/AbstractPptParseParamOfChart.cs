/*
 * Abstract parameter holder that names a PowerPoint chart series by slide, chart and series
 * numbers, plus a search string.
 */
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam
{
    public abstract class AbstractPptParseParamOfChart : TALVEVEX.DorsaLin.DorsaLinRule.BaseClass.AbstractFindParseParam
    {
        public int SlideNum { get; set; }

        public int ChartNum { get; set; }

        public int SeriesIndex { get; set; }

        public string Find { get; set; }
    }
}
