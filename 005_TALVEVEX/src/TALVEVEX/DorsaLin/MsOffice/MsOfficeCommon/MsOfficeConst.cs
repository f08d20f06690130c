/*
 * Holds string constants naming the kinds of check points for Word, Excel and PowerPoint, plus the
 * two integer parse types. Several string values repeat across applications, for example
 * "ParaFind", "PageSetup", "Chart", "Table", "SmartArt", "Shape" and "Custom". A value therefore
 * identifies a kind only together with the application it belongs to.
 */
namespace TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon
{
    public class MsOfficeConst
    {
        #region Word
        public const string WordType_ParaFind = "ParaFind";

        public const string WordType_TextFrameFind = "TextFrameFind";

        public const string WordType_PageSetup = "PageSetup";

        public const string WordType_FormatParaGraph = "FormatParaGraph";

        public const string WordType_Document = "Document";

        public const string WordType_TableTestRowCol = "TableTestRowCol";

        public const string WordType_TableSelectRowCol = "TableSelectRowCol";

        public const string WordType_FormatPicture = "FormatPicture";

        public const string WordType_SmartArt = "SmartArt";

        public const string WordType_Chart = "Chart";

        public const string WordType_Shape = "Shape";

        public const string WordType_TableTest = "TableTest";
        /// <summary>
        /// 如果扣分点类型为Custom，则是自定义扣分点。
        /// </summary>
        public const string WordType_Custom = "Custom";
        /// <summary>
        /// Holds a single space character rather than a check-point type name.
        /// </summary>
        public const string SplitString_Blank = " ";
        #endregion

        #region Excel
        public const string ExcelType_ParaFind = "ParaFind";

        public const string ExcelType_Border = "Border";

        /// <summary>
        /// The value is singular, "FormatCondition", so comparisons must use this constant and not
        /// the plural spelling of its name.
        /// </summary>
        public const string ExcelType_FormatConditions = "FormatCondition";

        /// <summary>
        /// The value is "WorksheetTab", which differs from the constant's name.
        /// </summary>
        public const string ExcelType_WorkSheetName = "WorksheetTab";

        public const string ExcelType_Charts = "Chart";

        public const string ExcelType_ParaFont = "ParaFont";

        public const string ExcelType_Subtotal = "Subtotal";

        public const string ExcelType_Table = "Table";

        public const string ExcelType_PageSetup = "PageSetup";

        /// <summary>
        /// This and the next three Excel constants leave out the Type_ part of the name used by the
        /// others; their values are still plain type names.
        /// </summary>
        public const string ExcelPivoTable = "PivotTable";

        public const string ExcelParaTitleFind = "ParaTitleFind";

        public const string ExcelWorkbook = "Workbook";

        public const string ExcelSheet = "Sheet";
        /// <summary>
        /// 如果扣分点类型为Custom，则是自定义扣分点。
        /// </summary>
        public const string ExcelType_Custom = "Custom";
        #endregion

        #region Ppt
        public const string PptType_SlideFind = "SlideFind";

        public const string PptType_Body = "Body";

        public const string PptType_Transition = "Transition";

        public const string PptType_Table = "Table";

        public const string PptType_SmartArt = "SmartArt";

        public const string PptType_Chart = "Chart";

        public const string PptType_Shape = "Shape";

        public const string PptType_CustShow = "CustShow";

        public const string PptType_AnimationSetting = "AnimationSetting";

        public const string PptType_SlideMasterEffect = "SlideMasterEffect";

        public const string PptType_TextEffect = "TextEffect";

        public const string PptType_ShapePicExist = "ShapePicExist";

        public const string PptType_SlideCustom = "SlideCustom";
        #endregion


        /// <summary>
        /// ParseTypeFactory tests only this value, and any parse type that is not 1 takes the
        /// OpenXml path there.
        /// </summary>
        public const int ParseType_COM = 1;

        /// <summary>
        /// ParseTypeFactory never tests this value directly, so 2 behaves there like any other
        /// number that is not 1.
        /// </summary>
        public const int ParseType_XML = 2;
    } 
}
