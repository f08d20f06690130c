namespace TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey
{
    public enum PptTableEnum
    {
        /// <summary>
        /// 没有该枚举值
        /// </summary>
        NotSupport,
        /// <summary>
        /// 是否有表格
        /// </summary>
        HasTable,
        /// <summary>
        /// 表格宽度
        /// </summary>
        TableWidth,
        /// <summary>
        /// 表格高度
        /// </summary>
        TableHeight,
        /// <summary>
        /// 指定表格的行宽
        /// </summary>
        Cell,
        /// <summary>
        /// 指定表格中指定单元格，是否启动指定的指定行样式
        /// </summary>
        Cell_LineStyleVisible,
        Cell_LineProps, // 指定表格中指定单元格，位置处是否是明显边框线条的属性
        IsExistsLinkedOleExcelTable, /// <summary>
        /// OLE对象查找-链接的OLE对象是否是OLE excel表格对象
        /// </summary>
        IsExistsLinkedOleObject, /// <summary>
        /// OLE对象查找-指定幻灯片的尺寸
        /// </summary>
        GetPptOleObjectSildeSize, /// <summary>
        /// OLE对象查找-是否加载有图片或者剪贴画
        /// </summary>
        IsExistsPptOleObjectPics, /// <summary>
        /// OLE对象查找-嵌入或链接的OLE对象的形状属性组集合QuestPro.Core.Home.PptKeys.PptOleObjectShapeProps
        /// </summary>
        PptOleObjectShapeProps, /// <summary>
        /// OLE对象查找-嵌入或链接的OLE对象的背景填充颜色 
        /// </summary>
        PptOleObjectBgFillType, /// <summary>
        /// OLE对象查找-嵌入或链接的OLE对象的背景填充类型
        /// </summary>
        PptOleObjectBgFillForeColor, /// <summary>
        /// OLE对象查找-获取嵌入或链接的OLE对象的名称 Briefcase Package - wps.txt.ole
        /// </summary>
        GetLinkedOLEObjectName, /// <summary>
        /// 表格单元格水平方向的对齐方式
        /// </summary>
        TableCellHorizontalAlign, /// <summary>
        /// 表格单元格竖直方向的对齐方式
        /// </summary>
        TableCellVerticalAlign, /// <summary>
        /// 表格样式（存在表格可以设置选项）
        /// </summary>
        TableStyle, /// <summary>
        /// 表格-单元格的宽高
        /// </summary>
        CellSize, /// <summary>
        /// 表格查找单元格的部分字体格式
        /// </summary>
        CellFontProps, /// <summary>
        /// 表格行高
        /// </summary>
        RowHeight, /// <summary>
        /// 表格列宽
        /// </summary>
        TblColumnWidth, /// <summary>
        /// 表格是否启用-第一列
        /// </summary>
        TableStyleOptions_BandedRows, /// <summary>
        /// 表格是否启用-镶边列
        /// </summary>
        TableStyleOptions_BandedColumns, /// <summary>
        /// 表格快速效果-镶边行
        /// </summary>
        TableStyleOptions_HeaderRow, /// <summary>
        /// 表格是否设置填充格式
        /// </summary>
        TableBackgroundFillType, /// <summary>
        /// 表格-单独设置了单元格的
        /// </summary>
        TableCellBevelTopStyle, TableCellBevelBottomStyle, IsSameOfCellStyle_Bevel, Cell_Props
    }
}
