/*
 * Declares four int-backed enums whose members are named property selectors: one for Word tables
 * (cells, borders, shading, numbering, layout), one for Word text frames and shapes, and two for
 * worksheet or chart-sheet tabs. Each enum fixes NotSupport at 0, so default(T) and an unset field
 * fall to it. Every other member counts up by one from the last explicit value.
 */
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey
{
    /// <summary>
    /// Values run 0 to 85 with no gaps. The explicit 25, 35 and 77 equal what counting would give
    /// anyway, so inserting a member above one of them without renumbering makes two names share a
    /// value.
    /// </summary>
    public enum WordTableTestRowColEnum
    {
        NotSupport=0,
        IsExistsTable,
        HasTab_Style,
        IsExistsLinkedOleExcelTable,
        ExcelTableWidth,
        ExcelTableHeight,
        FindTableAlignmentInDoc,
        FindCellText,
        FindCellVerticalAlignment,
        FindCellParagraphFormatAlignment,
        FindCellTextFontName,
        FindCellTextFontSize,
        FindCellTextFontBold,
        HorizontalPositionRelativeToPage,
        HeadingFormat,
        IsRowBorderTopVisible,
        IsRowBorderBottomVisible,
        IsRowBorderLeftVisible,
        IsRowBorderRightVisible,
        RowBorderLeftWidth,
        RowBorderTopWidth,
        RowBorderRightWidth,
        RowBorderBottomWidth,
        FindCellFieldData,
        IsExistsTableWithRowsColumnsCount,
        /// <summary>
        /// IsExistsTableWithRowsColumnsCount counts to 24, so 25 simply continues the run.
        /// </summary>
        TableSectionNumber = 25,
        RowHeight,
        Table_Shading_BackColor,
        Table_Shading_Texture,
        Cell_Shading_BackColor,
        Cell_Shading_BackColorIndex,
        CellBordersLineStyle,
        Cell_Shading_BackColor_Characters,
        Cell_Shading_Texture,
        Cell_Shading_ForeColor,
        CellNotExistMayBeCellIsMerge = 35,
        ParaNumberStyle,
        ParaNumberText,
        ParaNumber_TrailingCharacter,
        ParaNumberStyleAlignment,
        AllowAutoFit,
        PreferredWidth,
        ColumnWidth,
        Tab_Style,
        OutsideLineStyle,
        OutsideLineWidth,
        OutsideLineColor,
        InsideLineStyle,
        InsideLineWidth,
        InsideLineColor,
        LineSpacing,
        CellWidth,
        CellHeight,
        RowBorderBottomStyle,
        RowBorderBottomColor,
        ColumnBorderRightColor,
        ColumnBorderRightStyle,
        ColumnBorderRightWidth,
        Cell_LineStyle,
        Cell_LineWidth,
        Cell_Color,
        Cell_ColorIndex,
        Tab_LineSpacing,
        CellTopPadding,
        CellBottomPadding,
        CellLeftPadding,
        CellRightPadding,
        Tab_AutoFormatType,
        AutoFitContent,
        IsCellWidthEqual,
        TableRowCount,
        TotalColumnsWidth_CM,
        BaseLineAlignment,
        FindTableText,
        FindCellTextOrientation,
        FindTableTextLst,
        FindTableInnerText,
        TableWidth = 77,

        TableLayout,
        TableTitle,

        ApplyStyleFirstColumn,

        ApplyStyleHeadingRows,

        CellShapeCount,

        WrapAroundText,

        TableStyleOptions,
        
        TableCustomAttr,



    }

    /// <summary>
    /// No member takes 9 or 10: IsExists is 8 and LineUnitBefore jumps to 11, so casting 9 to this
    /// type yields an unnamed value that matches no member.
    /// </summary>
    public enum WordTextFrameFindEnum
    {
        NotSupport = 0,
        Points,
        Font,
        FontColor,
        ColorIndex,
        Bold,
        Italic,
        Underline,
        IsExists,

        LineUnitBefore = 11,
        LineUnitAfter,
        DropCap_LinesToDrop,
        ParaStyle,
        CharacterFirstIndent,
        Alignment,
        LineSpacingRule_1,
        /// <summary>
        /// This is 18 here but 13 in WordTableTestRowColEnum, so members with the same name in
        /// different enums must be converted by name, not by integer cast.
        /// </summary>
        HorizontalPositionRelativeToPage,
        MarginAll,
        TextPositionRelativeToPage,
        TextOrientation,
        ShapeFillForeColor,
        AutoShapeType,
        PresetTextWrap,
        ParaNumberStyle,
        WrapFormat,

        LockAnchor,

        SectionNumber,
        Height,
        Content,
        GetCanvasText,
        Left = 32,

        FindTextStyle,

        FindShapeStyle,
        ShapeCustomAttr,


    }


    /// <summary>
    /// Values run 0 to 5. WookbookNum is 4 here but 3 in WorkSheetTabEnu, so a cast between the two
    /// sheet enums maps by number and lands on a different name.
    /// </summary>
    public enum WorkOrChartSheetTabEnu 
    {
        NotSupport = 0,
        SheetTabColor,
        Wookbook,
        WookbookType,
        WookbookNum,
        WookbookName,


    }


    /// <summary>
    /// Values run 0 to 8 with no explicit numbers after NotSupport, so reordering members renumbers
    /// them.
    /// </summary>
    public enum WorkSheetTabEnu
    {
        NotSupport = 0,
        WorkSheetTabColor,
        Wookbook,
        WookbookNum,
        DisplayGridlines,
        IsHide,
        WookbookLst,
        DisplayWorkbookTabs,
        ActivateSheetName,



    }
}
