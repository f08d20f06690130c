namespace TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey
{
    public enum WordShapeEnu
    {
        NotSupport,
        FillForeColor,// 查找主文档或文本框中形状是包含了形状填充色
        ShapeWidth_CM, //形状宽度（以CM为单位）,考察主文档或文本框中的绘图画布尺寸
        ShapeAndPageEqualsWidth,//形状和页面等宽
        ShapeHeight_CM,//形状高度（以CM为单位）考察主文档或文本框的绘图画布尺寸
        AutoShapeType_LineDashStyle, //   对于WordMsoAutoShapeType自动图形的线条类型样式查找 比如给定msoShapeBevel的线条类型值来查找指定文档绘图画布中是否存在指定点线条类型的指定的边框条线图形

        AutoShapeType_FillForeColor, //  对于WordMsoAutoShapeType自动图形类型设置相匹配的选中颜色的填充颜色查找 比如给定msoShapeBevel的填充颜色值来查找指定文档绘图画布中是否存在指定点线条类型的指定的边框条线图形


        ShapeType,
        EndArrowheadStyle_LineForeColor,
        IsCanvasContainsItems,//绘图区包含了指定的跟随绘图项目 比如独立图片 

        GetAllCanvasItemsName, // 获取绘图区域下的所有跟随绘图项目
        IsCanvasItemsContainText,//绘图项目的组件图形内含文字
        IsDocContainShapeOfMsoLine,//存在至少一根MsoLine类型的形状直线

        /// <summary>
        /// 所查找的绘图项目的宽度
        /// </summary>
        CanvasShapeWidth_CM, /// <summary>
        /// 所查找的绘图项目的高度
        /// </summary>
        CanvasShapeHeight_CM, /// <summary>
        /// 通过指定名称获取指定的画布上的具有独立形状的文本框的水平对齐方式
        /// </summary>
        ShapeAlign,
        ShapeAttr // 针对文档或文本框中的形状
    }
}
