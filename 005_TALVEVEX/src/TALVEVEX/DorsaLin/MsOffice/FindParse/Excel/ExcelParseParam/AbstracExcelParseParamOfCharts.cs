namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam
{
    /// <summary>
    /// 查找Excel的图表--其中的系列，返回指定系列的前N个点
    /// </summary>
    public abstract class AbstracExcelParseParamOfCharts : DorsaLinRule.BaseClass.AbstractFindParseParam
    {
        public string SheetName { get; set; }
        /// <summary>
        /// 查找的位置索引编号
        /// </summary>
        public int FndChartIndex { get; set; }
        /// <summary>
        /// 系列的编号
        /// </summary>
        public int Find_SeriesIndex { get; set; }
        /// <summary>
        /// 系列的前N个点
        /// </summary>
        public int Find_SeriesPoints { get; set; }
        /// <summary>
        /// 关于系列点的格式，比如 xy
        /// </summary>
        public string Find_SeriesPointsFormat { get; set; }

        public string SeriesName { get; set;}

        public int SheetNameAlias { get; set; }
        /// <summary>
        /// 排序的索引编号
        /// </summary>
        public int SortIndexNum { get; set; }
    }
}
