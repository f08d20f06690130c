/*
 * Declares seventeen int-backed enums that pair names with fixed integer codes; the file holds no
 * logic. Every value is written out explicitly, and each enum runs from 0 upward with no gaps or
 * repeats. BorderEnu sits in its own namespace and starts at XlInBorder = 0. All sixteen enums in
 * QuestPropKey reserve 0 for NotSupport, which is also what default(T), an unassigned field or a
 * fresh array element of that type holds. QuestPropKey is opened twice, and C# merges both blocks
 * into one namespace, so moving an enum between them changes nothing.
 */
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam
{
    /// <summary>
    /// Here 0 is a named member, XlInBorder, so default(BorderEnu) or an uninitialised field reads
    /// as XlInBorder rather than as a separate marker. Member names differ in case, for example
    /// xlInsideHorizontal against xlinsidevertical. Enum.Parse and Enum.TryParse compare names
    /// case-sensitively unless ignoreCase is passed, so text must match each spelling exactly.
    /// </summary>
    public enum BorderEnu
    {
        XlInBorder = 0,
        
        xlInsideHorizontal = 1,
        
        xlinsidevertical = 2,
        
        xldiagonaldown = 3,
        
        xldiagonalup = 4,
        
        xledgebottom = 5,
        
        xledgeleft = 6,
        
        xledgeright = 7,
        
        xledgetop = 8,
    }
}
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey
{
    /// <summary>
    /// Has two members only. BorderSize is 1 here but 36 in ExcelParaFindEnum, so an integer taken
    /// from one enum and cast to the other lands on a different member.
    /// </summary>
    public enum ExcelBorderEnu
    {
        
        /// <summary>
        /// Zero is the default value of the enum, so an ExcelBorderEnu that is never assigned reads
        /// as NotSupport; each NotSupport = 0 below behaves the same way.
        /// </summary>
        NotSupport = 0,
        
        BorderSize = 1,
    }
    
    /// <summary>
    /// Has sixty-three members numbered 0 to 62 in declaration order, and ChartRange_1 (6) and
    /// ChartRange (29) are separate values. Because every value is explicit, a member inserted
    /// without an initializer after GetChartTitle = 8 would take 9 and silently duplicate
    /// ChartLocked, which C# allows. Any new member therefore needs the next free number, 63.
    /// </summary>
    public enum ExcelChartsEnu
    {
        
        NotSupport = 0,
        
        ChartType = 1,
        
        SeriesChartType = 2,
        
        SeriesValue = 3,
        
        SeriesFormula = 4,
        
        SeriesXValues = 5,
        
        ChartRange_1 = 6,
        
        HasChart = 7,
        
        GetChartTitle = 8,
        
        ChartLocked = 9,
        
        GetChartName = 10,
        
        GetChartTitleFormula = 11,
        
        GetChartTitleFormat = 12,
        
        GapWidth = 13,
        
        GetPrimarySecondaryAxisOfSeries = 14,
        
        GetPrimarySecondaryAxis = 15,
        
        GetMinimumScale = 16,
        
        GetMaximumScale = 17,
        
        GerMajorTickMark = 18,
        
        GetMajorUnit = 19,
        
        GetMinorUnit = 20,
        
        FormatAxis = 21,
        
        GetAxesLine = 22,
        
        GetNumberFormat = 23,
        
        GetCrossesAt = 24,
        
        GetGridlines = 25,
        
        AxisTitle = 26,
        
        AxisTitleOrientation = 27,
        
        IsExistAxes = 28,
        
        ChartRange = 29,
        
        IsExistChartOfRange = 30,
        
        GetHasLegend = 31,
        
        GetHasLegendBorderLine = 32,
        
        GetPlotBy = 33,
        
        SeriesName = 34,
        
        SeriesAllName = 35,
        
        SeriesLine = 36,
        
        FormatDataSeries = 37,
        
        GetChartStyle = 38,
        
        GetTitleOverlay = 39,
        
        GetHasDataLabel = 40,
        
        SeriesPointsHasDataLabel = 41,
        
        SeriesPointsDataLabelStyle = 42,
        
        SeriesPointsDataLabelValue = 43,
        
        SeriesInteriorSolidThemeColor = 44,
        
        /// <summary>
        /// Trendlines (45) and its two suffixed variants (46, 47) are independent consecutive
        /// values; nothing in the enum links them.
        /// </summary>
        Trendlines = 45,
        
        Trendlines_DisplayRSquared = 46,
        
        Trendlines_DisplayEquation = 47,
        
        GetChartDataRange = 48,
        
        MarkerStyle = 49,
        
        MarkerSize = 50,
        
        ChartFillForeColor = 51,
        
        ChartFill = 52,
        
        ChartFormat = 53,
        
        ChartCustomProperties = 54,
        
        GetHasDataTable = 55,
        
        GetDataTableShowType = 56,
        
        ChartShapes = 57,
        
        ShowAllFieldButtons = 58,
        
        ShowReportFilterFieldButtons = 59,
        
        ShowLegendFieldButtons = 60,
        
        ShowAxisFieldButtons = 61,
        
        ShowValueFieldButtons = 62,
    }
    
    /// <summary>
    /// Has sixteen members, 0 to 15. None of these enums carries [Flags], and their values are
    /// consecutive rather than powers of two, so combining members with | produces another member:
    /// PaperSize | PaperOrientation is 1 | 2 = 3, which is FitToPagesWide.
    /// </summary>
    public enum ExcelPageSetupEnum
    {
        
        NotSupport = 0,
        
        PaperSize = 1,
        
        PaperOrientation = 2,
        
        FitToPagesWide = 3,
        
        FitToPagesTall = 4,
        
        CenterHorizontally = 5,
        
        CenterVertically = 6,
        
        PrintArea = 7,
        
        PrintTitleRows = 8,
        
        PrintTitleColumns = 9,
        
        Header = 10,
        
        Footer = 11,
        
        Zoom = 12,
        
        HeaderMargin = 13,
        
        FooterMargin = 14,
        
        Margin = 15,
    }
    
    /// <summary>
    /// The largest enum here, with 104 members numbered 0 to 103. Several names also appear in
    /// other enums with different numbers: HasFormula is 19 here and 3 in ExcelParaFontEnu, and
    /// GetCellValueLst is 70 here and 26 there. Converting between enums by name, with Enum.Parse
    /// of ToString(), keeps the meaning; converting through the integer does not.
    /// </summary>
    public enum ExcelParaFindEnum
    {
        
        NotSupport = 0,
        
        NumberFormat = 1,
        
        RowHeight = 2,
        
        ColWidth = 3,
        
        FormulaRange = 4,
        
        Formula = 5,
        
        FindSheetName = 6,
        
        FindContent = 7,
        
        AutoFillValue = 8,
        
        Alignment = 9,
        
        V_Alignment = 10,
        
        Orientation = 11,
        
        NotFont = 12,
        
        NotFontColor = 13,
        
        Points = 14,
        
        Bold = 15,
        
        ShapeName = 16,
        
        FindTextOfRangeExists = 17,
        
        FindTextFormulaOfRangeExists = 18,
        
        HasFormula = 19,
        
        ExcelStyleDesc = 20,
        
        ExcelCellStyle = 21,
        
        IsExistTable = 22,
        
        TableAddress = 23,
        
        ExcelTableStyle = 24,
        
        ExcelTableName = 25,
        
        ExcelCellFontColor = 26,
        
        ExcelCellFillColor = 27,
        
        IsWrapText = 28,
        
        IsColAutoFilter = 29,
        
        ShowTableStyleRowStripes = 30,
        
        ShowTableStyleColumnStripes = 31,
        
        ShowTableStyleFirstColumn = 32,
        
        ShowTableStyleLastColumn = 33,
        
        ShowHeaders = 34,
        
        ShowTotals = 35,
        
        BorderSize = 36,
        
        DisplayBorderSize = 37,
        
        DisplayBorderColor = 38,
        
        GetCellValue = 39,
        
        DisplayFontColor = 40,
        
        /// <summary>
        /// GetSparklineGroupSourceData (41) and GetSparklineGroupSourceData_All (42) differ only by
        /// the suffix, so parsing text without "_All" yields 41.
        /// </summary>
        GetSparklineGroupSourceData = 41,
        
        GetSparklineGroupSourceData_All = 42,
        
        GetSparklineGroupType = 43,
        
        GetSparklineGroup_HighpointColor = 44,
        
        GetSparklineGroupAttr = 45,
        
        InteriorThemeColor = 46,
        
        InteriorTintAndShade = 47,
        
        GetCellTextAndRemoveAllComma = 48,
        
        MergeCells = 49,
        
        IsLocked = 50,
        
        FormulaHidden = 51,
        
        ExcelProtect = 52,
        
        GetValueOccurrenceNumber = 53,
        
        IsShowComment = 54,
        
        CommentText = 55,
        
        FreezePanesPosition = 56,
        
        IsFreezePanes = 57,
        
        FormulaNames = 58,
        
        FormulaNamesReferValue = 59,
        
        IsFormulaNames = 60,
        
        IsFormulaNameAndRef = 61,
        
        IsScenariosNames = 62,
        
        ScenariosValue = 63,
        
        FormulaNameCount = 64,
        
        IsBackgroundPic = 65,
        
        IsFormatConditionsFormula = 66,
        
        FormatConditionsFormula = 67,
        
        NumberFormatLst = 68,
        
        FindNumberFormatLst = 69,
        
        GetCellValueLst = 70,
        
        FindCellValueRange = 71,
        
        IsCellValueNullRange = 72,
        
        GetCellTextLst = 73,
        
        FindCellTextLst = 74,
        
        FindCellTextRange = 75,
        
        ExcelCellFontColorLst = 76,
        
        CellDisplayFormat_ColorLst = 77,
        
        ExcelCellFillColorLst = 78,
        
        IsEqualsTwoFillDisplayFormat = 79,
        
        CellDisplayFormat_FillColorLst = 80,
        
        CellAlignLst = 81,
        
        HasFormulaLst = 82,
        
        FindFormulaLst = 83,
        
        CellDisplayFormat = 84,
        
        RowHeight_Compare = 85,
        
        PivotShowDrillIndicators = 86,
        
        PivotMergeLabels = 87,
        
        PivotNullString = 88,
        
        PivotGrand = 89,
        
        PivotItemsVisible = 90,
        
        IsExistMacro = 91,
        
        MacroCode = 92,
        
        Hyperlinks = 93,
        
        IsExistShape = 94,
        
        ShapeProperties = 95,
        
        WorkBookConnections = 96,
        
        RangeConnection = 97,
        
        WorkBookModel = 98,
        
        ModelRelationships = 99,
        
        IsSmartArtOfRange = 100,
        
        SmartArtAttr = 101,
        
        SmartArtNodeAttr = 102,
        
        /// <summary>
        /// SlicerCaches is the highest value, 103. Enum.IsDefined returns false for 104 and above,
        /// yet a cast such as (ExcelParaFindEnum)104 still compiles and runs, giving an unnamed
        /// value whose ToString() is "104".
        /// </summary>
        SlicerCaches = 103,
    }
    
    /// <summary>
    /// Has twenty-seven members, 0 to 26. LabelRange, DataRange and DataItems are 8, 9 and 10 here
    /// but 6, 7 and 8 in ExcelPivoTableEnu. Casting ExcelParaFontEnu.LabelRange through int to
    /// ExcelPivoTableEnu therefore gives 8, which is DataItems there.
    /// </summary>
    public enum ExcelParaFontEnu
    {
        
        NotSupport = 0,
        
        FindFormula = 1,
        
        FindNumberFormat = 2,
        
        HasFormula = 3,
        
        Alignment = 4,
        
        V_Alignment = 5,
        
        SortFieldKey = 6,
        
        SortFieldOrder = 7,
        
        LabelRange = 8,
        
        DataRange = 9,
        
        DataItems = 10,
        
        AdvancedFiltCriteria = 11,
        
        AdvancedFiltCriteriaAll = 12,
        
        IsAdvancedFilt = 13,
        
        FiltCriteria = 14,
        
        RangeFiltCriteria = 15,
        
        IsFiltCriteria = 16,
        
        CellRowHeightOfRange = 17,
        
        CellColWidthOfRange = 18,
        
        FilterDatabaseRange = 19,
        
        CriteriaRange = 20,
        
        DataValidationType = 21,
        
        DataValidationFormula = 22,
        
        DataValidationShowDropDown = 23,
        
        DataValidationContent = 24,
        
        DataValidationDesc = 25,
        
        GetCellValueLst = 26,
    }
    
    /// <summary>
    /// Has three members, 0 to 2, with 0 again reserved for NotSupport.
    /// </summary>
    public enum ExcelParaTitleFindEnu
    {
        
        NotSupport = 0,
        
        FindHasTitleFormula = 1,
        
        Find_Value = 2,
    }
    
    /// <summary>
    /// Has twenty-six members, 0 to 25. Three names are shared with ExcelParaFontEnu at different
    /// numbers, so integer casts between the two shift meaning.
    /// </summary>
    public enum ExcelPivoTableEnu
    {
        
        NotSupport = 0,
        
        HasPivotTable = 1,
        
        PivoTableRow = 2,
        
        PivoTableCol = 3,
        
        PivoTableData = 4,
        
        PivoTablePage = 5,
        
        LabelRange = 6,
        
        DataRange = 7,
        
        DataItems = 8,
        
        PivotFiltersDataField = 9,
        
        PivotFiltersValue = 10,
        
        PivotSortOrder = 11,
        
        PivotSortField = 12,
        
        IsExistRowField = 13,
        
        IsExistColField = 14,
        
        IsExistDataField = 15,
        
        DataFieldFunction = 16,
        
        PivotTableStyle = 17,
        
        DataRangeAlignment = 18,
        
        LabelRangeAlignment = 19,
        
        DataRangeNumberFormat = 20,
        
        ShowDrillIndicators = 21,
        
        IsExistPivotOfRange = 22,
        
        GetPivotCellValueLst = 23,
        
        GetPivotCellTextLst = 24,
        
        PivotRange = 25,
    }
    
    /// <summary>
    /// Has five members, 0 to 4, numbered in declaration order.
    /// </summary>
    public enum ExcelSubtotalEnu
    {
        
        NotSupport = 0,
        
        SummaryItem = 1,
        
        SummaryWay = 2,
        
        CategoryField = 3,
        
        SubTotalDataShowPosition = 4,
    }
    
    /// <summary>
    /// Has seven members, 0 to 6. ExcelTableStyle and ExcelTableName are 2 and 4 here but 24 and 25
    /// in ExcelParaFindEnum.
    /// </summary>
    public enum ExcelTableEnu
    {
        
        NotSupport = 0,
        
        FndTable = 1,
        
        ExcelTableStyle = 2,
        
        ColAutoFilter = 3,
        
        ExcelTableName = 4,
        
        ExcelTableRange = 5,
        
        ExcelTableShowHeaders = 6,
    }
    
    /// <summary>
    /// Has seven members, 0 to 6. IsExistFile is 1 here and 18 in PptBodyEnum, another shared name
    /// that maps correctly only by name.
    /// </summary>
    public enum ExcelWorkbookEnum
    {
        
        NotSupport = 0,
        
        IsExistFile = 1,
        
        IsExistSheet = 2,
        
        Theme = 3,
        
        CustomDocumentProperties = 4,
        
        PackageProperties = 5,
        
        IsPassWord = 6,
    }
    
    /// <summary>
    /// Has seventeen members, 0 to 16. FormatConditionsFormula and IsFormatConditionsFormula are 1
    /// and 10 here but 67 and 66 in ExcelParaFindEnum, where their relative order is also reversed.
    /// </summary>
    public enum FormatConditionEnu
    {
        
        NotSupport = 0,
        
        FormatConditionsFormula = 1,
        
        FormatConditionsInteriorColor = 2,
        
        FormatConditionsInteriorTintAndShade = 3,
        
        FormatConditionsColor = 4,
        
        FormatConditionsBold = 5,
        
        FormatConditionsRank = 6,
        
        FormatConditionsRange = 7,
        
        FormatConditionsBarFillType = 8,
        
        FormatConditionsColorScaleType = 9,
        
        IsFormatConditionsFormula = 10,
        
        FormatConditionsBarColor = 11,
        
        FormatConditionsIconSetType = 12,
        
        FormatConditionsIconSetIcon = 13,
        
        FormatConditionsIconSetValue = 14,
        
        FormatConditionsBorderColor = 15,
        
        FormatConditionsShowValue = 16,
    }
}
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey
{
    /// <summary>
    /// Has forty-eight members, 0 to 47. The RotationEffect_* group runs 35 to 38 and the
    /// ScaleEffect_* group 39 to 45. The _All members are ordinary values, not unions of their
    /// neighbours: 35 | 36 | 37 is 39, which is ScaleEffect_ByX, not RotationEffect_All (38).
    /// </summary>
    public enum PptAnimationSettingEnum
    {
        
        NotSupport = 0,
        
        HasAnimEffect = 1,
        
        AnimBuildByLevelEffect = 2,
        
        IsExistAnimOfTextFrame = 3,
        
        MainSequence_Direction = 4,
        
        MainSequence_DisplayName = 5,
        
        MainSequence_EffectType = 6,
        
        MainSequence_RepeatCount = 7,
        
        MainSequence_SoundEffect = 8,
        
        MainSequence_BuildByLevelEffect = 9,
        
        MainSequence_AfterEffect = 10,
        
        MainSequence_TextUnitEffect = 11,
        
        MainSequence_Amount = 12,
        
        MainSequence_AnimateTextInReverse = 13,
        
        MainSequence_TriggerType = 14,
        
        MainSequence_ShapeText = 15,
        
        AnimEffectNum = 16,
        
        AnimationOrder = 17,
        
        AnimationDisplayNameOrder = 18,
        
        AnimEffect = 19,
        
        AnimDirection = 20,
        
        AnimDuration = 21,
        
        AnimTriggerType = 22,
        
        AnimSpeed = 23,
        
        AnimTriggerDelayTime = 24,
        
        AnimRotation = 25,
        
        AnimEffectFilter = 26,
        
        HasAnimEffectOfFind = 27,
        
        IsQuitAnimEffectOfFind = 28,
        
        AnimEffect2 = 29,
        
        AnimDuration2 = 30,
        
        AnimTriggerDelayTime2 = 31,
        
        AnimTriggerType2 = 32,
        
        AnimDirection2 = 33,
        
        AnimEffectOptions2_BehaviorType = 34,
        
        AnimEffectOptions2_RotationEffect_By = 35,
        
        AnimEffectOptions2_RotationEffect_From = 36,
        
        AnimEffectOptions2_RotationEffect_To = 37,
        
        AnimEffectOptions2_RotationEffect_All = 38,
        
        AnimEffectOptions2_ScaleEffect_ByX = 39,
        
        AnimEffectOptions2_ScaleEffect_ByY = 40,
        
        AnimEffectOptions2_ScaleEffect_FromX = 41,
        
        AnimEffectOptions2_ScaleEffect_FromY = 42,
        
        AnimEffectOptions2_ScaleEffect_ToX = 43,
        
        AnimEffectOptions2_ScaleEffect_ToY = 44,
        
        AnimEffectOptions2_ScaleEffect_All = 45,
        
        AnimEffect_FadeTextType = 46,
        
        AnimEffect_FadeDelayTimePerc = 47,
    }
    
    /// <summary>
    /// Has fifty-one members, 0 to 50. ThemeNotRepeatNums (16), ThemeNottRepeatNames (17) and
    /// ThemeRepeatNums (36) are three distinct values, and parsing must match each name exactly as
    /// it is spelled.
    /// </summary>
    public enum PptBodyEnum
    {
        
        NotSupport = 0,
        
        SlideCountNums = 1,
        
        TimeLineNums = 2,
        
        TimeLineNotRepeatNums = 3,
        
        EntryEffectNums = 4,
        
        EntryEffectNotRepeatNums = 5,
        
        SlidesHyperlinkNums = 6,
        
        SlideByIndexHyperlinkNums = 7,
        
        LayoutNums = 8,
        
        TextSchemeColorNums = 9,
        
        MediaTypeSoundAutoLoopPlayNums = 10,
        
        PicNums = 11,
        
        GradientNumRange = 12,
        
        HyperlinkContent = 13,
        
        FindSlidesTitle = 14,
        
        DisplayOnTitleSlide = 15,
        
        ThemeNotRepeatNums = 16,
        
        ThemeNottRepeatNames = 17,
        
        IsExistFile = 18,
        
        FindSectionName = 19,
        
        SectionSlidesCount = 20,
        
        SlideNumberVisible = 21,
        
        AutoTransitionTime = 22,
        
        IsAdvanceOnTime = 23,
        
        AutoTransitionDuration = 24,
        
        AutoTransitionSoundName = 25,
        
        GetAllMediaFile = 26,
        
        GetObjectNameByType = 27,
        
        GetObjectOleValueByType = 28,
        
        IsExistsMediaTypeSound = 29,
        
        MediaVideoName = 30,
        
        MediaVideoProps = 31,
        
        HideWhileNotPlaying = 32,
        
        DateAndTimeVisible = 33,
        
        SectionCount = 34,
        
        SectionFirstSlideIndex = 35,
        
        ThemeRepeatNums = 36,
        
        PicTxtTimeLinesOrder = 37,
        
        PicTimeLinesOrderShapeLeft = 38,
        
        HasSlideAnimEffect_In = 39,
        
        HasSlideAnimEffect_Out = 40,
        
        SlideAnimEffect_Out_In_Order = 41,
        
        IsEqualBackground = 42,
        
        HasBackgroundPr = 43,
        
        FirstSlideNumber = 44,
        
        SlideSize = 45,
        
        SlideWidth = 46,
        
        SlideHeight = 47,
        
        SlideOrientation = 48,
        
        NotesOrientation = 49,
        
        SlideThemeFontSchemeName = 50,
    }
    
    /// <summary>
    /// Has forty members, 0 to 39. ChartType, SeriesChartType, SeriesValue and SeriesXValues are 6,
    /// 7, 17 and 18 here but 1, 2, 3 and 5 in ExcelChartsEnu, so an integer from one chart enum
    /// names a different member in the other.
    /// </summary>
    public enum PptChartEnum
    {
        
        NotSupport = 0,
        
        HasChart = 1,
        
        ChartCount = 2,
        
        IsSeriesXValuesContainText = 3,
        
        ChartAnimationEffect = 4,
        
        TextLevelEffect = 5,
        
        ChartType = 6,
        
        SeriesChartType = 7,
        
        ChartStyle = 8,
        
        HasDataTable = 9,
        
        HasLegend = 10,
        
        HasTitle = 11,
        
        ChartTitle = 12,
        
        ChartTitleOverlay = 13,
        
        HasPivotFields = 14,
        
        HeightPercent = 15,
        
        GapDepth = 16,
        
        SeriesValue = 17,
        
        SeriesXValues = 18,
        
        MarkerStyle = 19,
        
        MarkerSize = 20,
        
        MarkerBackgroundColor = 21,
        
        ChartShapeText = 22,
        
        ChartAreaLineColor = 23,
        
        ChartGridlines = 24,
        
        ChartAxis = 25,
        
        ChartAxisTitles = 26,
        
        ChartAxisTickMarkSpacing = 27,
        
        ChartDataLabelValue = 28,
        
        ChartSeriesPointsDataLabelStyle = 29,
        
        ChartSeriesName = 30,
        
        ChartLegendPosition = 31,
        
        ChartAnimationEffectOptions_Sequence = 32,
        
        ChartAxisMinScale = 33,
        
        ChartAxisMaxScale = 34,
        
        ChartAxisMajorUnit = 35,
        
        ChartAxisHasMajorGridlines = 36,
        
        ChartBackWall = 37,
        
        FormatAxis = 38,
        
        FormatDataSeries = 39,
    }
    
    /// <summary>
    /// Has fourteen members, 0 to 13, numbered in declaration order.
    /// </summary>
    public enum PptCustShowEnum
    {
        
        NotSupport = 0,
        
        IsExists = 1,
        
        CustShowSlideNum = 2,
        
        CustShowSlideIDsLst = 3,
        
        CustShowSlideOrderLst = 4,
        
        SlideShowName = 5,
        
        ShowOptions_LoopContinueUntilEsc = 6,
        
        ShowOptions_ShowWithoutNarr = 7,
        
        ShowOptions_ShowWithoutAnima = 8,
        
        UsingTimingIfPresent = 9,
        
        SlideShowType = 10,
        
        SlideShowManualAdvance = 11,
        
        SlideShowRangeType = 12,
        
        PointerColor = 13,
    }
    
    /// <summary>
    /// Has thirty-six members, 0 to 35. Several near-identical names are distinct values:
    /// AutoShapeType is 6 and Shape_AutoShapeType 33, Shape_FillType 17 and ShapeFillType 25, and
    /// Line_Weight 8 and Shape_LineWeight 32. Parsing by name therefore depends on the exact
    /// underscores.
    /// </summary>
    public enum PptShapeEnum
    {
        
        NotSupport = 0,
        
        ShapeLeft = 1,
        
        ShapeTop = 2,
        
        ShapeWidth = 3,
        
        ShapeHeight = 4,
        
        ShapeStyle = 5,
        
        AutoShapeType = 6,
        
        GrpItemShapeType = 7,
        
        Line_Weight = 8,
        
        Shape_Fill_TextureType = 9,
        
        Shape_Fill_PresetTextured = 10,
        
        Shape_Text = 11,
        
        Shape_Text_All = 12,
        
        ShapeGradientTypeByFind = 13,
        
        /// <summary>
        /// ShapeFill_BackColorByFind (14) and ShapeFillBackColorByFindTxt (24) are separate
        /// members; the underscore and the Txt suffix both matter when matching by name.
        /// </summary>
        ShapeFill_BackColorByFind = 14,
        
        AutoShapeTypeByFind = 15,
        
        Shape_Fill_PresetTexturedByFind = 16,
        
        Shape_FillType = 17,
        
        ShapeVertCenter = 18,
        
        ShapeHoriCenter = 19,
        
        ShapeLeftByFindTxt = 20,
        
        ShapeTopByFindTxt = 21,
        
        ShapeWidthByFindTxt = 22,
        
        ShapeHeightByFindTxt = 23,
        
        ShapeFillBackColorByFindTxt = 24,
        
        ShapeFillType = 25,
        
        ShapeStyleByFindTxt = 26,
        
        Shape_Reflection = 27,
        
        Shape_Rotation = 28,
        
        Shape_LineStyle = 29,
        
        Shape_DashStyle = 30,
        
        Shape_LineForeColor = 31,
        
        Shape_LineWeight = 32,
        
        Shape_AutoShapeType = 33,
        
        ShapeHyperlinkSoundEffectName = 34,
        
        /// <summary>
        /// This is the highest value, 35. A new member added after it as 36 keeps the sequence free
        /// of gaps and duplicates.
        /// </summary>
        GetShapePropValsByShpType = 35,
    }
}
