namespace TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey
{
    public enum WordChartEnu
    {
        NotSupport,
        ChartType,// 图表类型
        SeriesValues,// QP_Chart_SeriesValues Word中插入的图表区上，进行设置Y值表格显示范围
        SeriesXValues,// QP_Chart_SeriesXValues Word中插入的图表区上，进行设置X值表格显示范围
        DataLabel, // 指定图表区的数据标签
        SeriesPointsDataLabelStyle, //指定图表区，并且根据提供的指定的点序列找到值
        SeriesPointsDataLabelValue,
        HasChartTypeContent, // 指定文档中图表是否存在评分对象
        ChartTitleCaption,//图表标题及内容
        ChartTitleIncludeInLayout,//图例是否同意布局覆盖标题
        ChartPrimaryAxisMaxScale,// 图表主纵坐标轴-最大值
        ChartPrimaryAxisUnit,// 图表主纵坐标轴-大单位
        MarkerStyle,// 指定图表区图表主标题+具有数据标记的图表+折线图+样式
        SecondaryPlotCount,
        HasTitle, // QP_Chart_Format_hasTitle,是否含标题 
        HasLegend,// 是否含有图例 
        GetHasLegend,// 是否含有图例 
        GapWidth, // 得到图表区间距 
        ChartGridlines,// 得到网格线属性（空白网格） 
        ChartSeriesTilte,// 得到系列标题格式 
        AxisCustomAttr,// 坐标轴自定义属性值 
        ChartStyle, // 图表样式 
        ChartBgFillType, // 图表格式（图表背景纹理）
        ChartFormat, // QP_ShapeStyle 要达到效果与QP_Chart_Format非常类似。 
        ChartCustomProperties// 自定义属性
    }
}
