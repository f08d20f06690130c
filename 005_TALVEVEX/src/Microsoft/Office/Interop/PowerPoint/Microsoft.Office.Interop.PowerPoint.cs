namespace Microsoft.Office.Interop.PowerPoint {
    
    
    /// <summary>
    /// Chart
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("92D41A55-F07E-4CA4-AF6F-BEF486AA4E6F")]
    public interface Chart {
        
        /// <summary>
        /// Parent
        /// </summary>
        dynamic Parent { [System.Runtime.InteropServices.DispIdAttribute(150)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        get; }
        
        /// <summary>
        /// ChartType
        /// </summary>
        Microsoft.Office.Core.XlChartType ChartType { [System.Runtime.InteropServices.DispIdAttribute(1400)]
        get; [System.Runtime.InteropServices.DispIdAttribute(1400)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
        
        /// <summary>
        /// HasDataTable
        /// </summary>
        bool HasDataTable { [System.Runtime.InteropServices.DispIdAttribute(1396)]
        get; [System.Runtime.InteropServices.DispIdAttribute(1396)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
        
        /// <summary>
        /// SideWall
        /// </summary>
        Walls SideWall { [System.Runtime.InteropServices.DispIdAttribute(2377)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// BackWall
        /// </summary>
        Walls BackWall { [System.Runtime.InteropServices.DispIdAttribute(2378)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// Floor
        /// </summary>
        dynamic Floor { get; }
        
        /// <summary>
        /// ChartStyle
        /// </summary>
        object ChartStyle { [System.Runtime.InteropServices.DispIdAttribute(2465)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2465)]
        [param: System.Runtime.InteropServices.InAttribute()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        set; }
        
        /// <summary>
        /// HasPivotFields
        /// </summary>
        bool HasPivotFields { [System.Runtime.InteropServices.DispIdAttribute(1815)]
        get; [System.Runtime.InteropServices.DispIdAttribute(1815)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
        
        /// <summary>
        /// Shapes
        /// </summary>
        Shapes Shapes { [System.Runtime.InteropServices.DispIdAttribute(2012)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// Axes
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2016)]
        [System.Runtime.InteropServices.LCIDConversionAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Axes([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Type, [System.Runtime.InteropServices.InAttribute()] XlAxisGroup AxisGroup = XlAxisGroup.xlPrimary);
        
        /// <summary>
        /// ChartArea
        /// </summary>
        ChartArea ChartArea { [System.Runtime.InteropServices.LCIDConversionAttribute(0)]
        [System.Runtime.InteropServices.DispIdAttribute(2017)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// ChartTitle
        /// </summary>
        ChartTitle ChartTitle { [System.Runtime.InteropServices.DispIdAttribute(2019)]
        [System.Runtime.InteropServices.LCIDConversionAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// GapDepth
        /// </summary>
        int GapDepth { [System.Runtime.InteropServices.LCIDConversionAttribute(0)]
        [System.Runtime.InteropServices.DispIdAttribute(2030)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2030)]
        [System.Runtime.InteropServices.LCIDConversionAttribute(0)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
        
        /// <summary>
        /// HasLegend
        /// </summary>
        bool HasLegend { [System.Runtime.InteropServices.LCIDConversionAttribute(0)]
        [System.Runtime.InteropServices.DispIdAttribute(2032)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2032)]
        [System.Runtime.InteropServices.LCIDConversionAttribute(0)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
        
        /// <summary>
        /// HasTitle
        /// </summary>
        bool HasTitle { [System.Runtime.InteropServices.LCIDConversionAttribute(0)]
        [System.Runtime.InteropServices.DispIdAttribute(2033)]
        get; [System.Runtime.InteropServices.LCIDConversionAttribute(0)]
        [System.Runtime.InteropServices.DispIdAttribute(2033)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
        
        /// <summary>
        /// HeightPercent
        /// </summary>
        int HeightPercent { [System.Runtime.InteropServices.LCIDConversionAttribute(0)]
        [System.Runtime.InteropServices.DispIdAttribute(2034)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2034)]
        [System.Runtime.InteropServices.LCIDConversionAttribute(0)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
        
        /// <summary>
        /// Legend
        /// </summary>
        Legend Legend { [System.Runtime.InteropServices.DispIdAttribute(2035)]
        [System.Runtime.InteropServices.LCIDConversionAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// PlotArea
        /// </summary>
        PlotArea PlotArea { [System.Runtime.InteropServices.LCIDConversionAttribute(0)]
        [System.Runtime.InteropServices.DispIdAttribute(2038)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// SeriesCollection
        /// </summary>
        [System.Runtime.InteropServices.LCIDConversionAttribute(1)]
        [System.Runtime.InteropServices.DispIdAttribute(2043)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        dynamic SeriesCollection([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
    }
    
    /// <summary>
    /// ChartArea
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("92D41A58-F07E-4CA4-AF6F-BEF486AA4E6F")]
    public interface ChartArea {
        
        /// <summary>
        /// Format
        /// </summary>
        ChartFormat Format { [System.Runtime.InteropServices.DispIdAttribute(2001)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; }
    }
    
    /// <summary>
    /// ChartFont
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("92D41A69-F07E-4CA4-AF6F-BEF486AA4E6F")]
    public interface ChartFont {
        
        /// <summary>
        /// Name
        /// </summary>
        object Name { [System.Runtime.InteropServices.DispIdAttribute(2007)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2007)]
        [param: System.Runtime.InteropServices.InAttribute()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        set; }
        
        /// <summary>
        /// Size
        /// </summary>
        object Size { [System.Runtime.InteropServices.DispIdAttribute(2010)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2010)]
        [param: System.Runtime.InteropServices.InAttribute()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        set; }
    }
    
    /// <summary>
    /// ChartFormat
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("92D41A5C-F07E-4CA4-AF6F-BEF486AA4E6F")]
    public interface ChartFormat {
        
        /// <summary>
        /// Line
        /// </summary>
        LineFormat Line { [System.Runtime.InteropServices.DispIdAttribute(2003)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; }
    }
    
    /// <summary>
    /// ChartTitle
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("92D41A5F-F07E-4CA4-AF6F-BEF486AA4E6F")]
    public interface ChartTitle {
        
        /// <summary>
        /// Top
        /// </summary>
        double Top { [System.Runtime.InteropServices.DispIdAttribute(2009)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2009)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
        
        /// <summary>
        /// Height
        /// </summary>
        double Height { [System.Runtime.InteropServices.DispIdAttribute(2022)]
        get; }
        
        /// <summary>
        /// Text
        /// </summary>
        string Text { get; }
    }
    
    /// <summary>
    /// ColorFormat
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Reflection.DefaultMemberAttribute("RGB")]
    [System.Runtime.InteropServices.GuidAttribute("91493452-5A91-11CF-8700-00AA0060263B")]
    public interface ColorFormat {
        
        /// <summary>
        /// RGB
        /// </summary>
        int RGB { [System.Runtime.InteropServices.DispIdAttribute(0)]
        get; [System.Runtime.InteropServices.DispIdAttribute(0)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
        
        /// <summary>
        /// SchemeColor
        /// </summary>
        PpColorSchemeIndex SchemeColor { [System.Runtime.InteropServices.DispIdAttribute(2003)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2003)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
        
        /// <summary>
        /// ObjectThemeColor
        /// </summary>
        Microsoft.Office.Core.MsoThemeColorIndex ObjectThemeColor { [System.Runtime.InteropServices.DispIdAttribute(104)]
        get; [System.Runtime.InteropServices.DispIdAttribute(104)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
    }
    
    /// <summary>
    /// Column
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("914934C5-5A91-11CF-8700-00AA0060263B")]
    public interface Column {
        
        /// <summary>
        /// Width
        /// </summary>
        float Width { [System.Runtime.InteropServices.DispIdAttribute(2006)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2006)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
    }
    
    /// <summary>
    /// Columns
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("914934C4-5A91-11CF-8700-00AA0060263B")]
    public interface Columns : Collection, System.Collections.IEnumerable {
        
        /// <summary>
        /// Count
        /// </summary>
        int Count { [System.Runtime.InteropServices.DispIdAttribute(11)]
        get; }
        
        /// <summary>
        /// Item
        /// </summary>
        Column this[[System.Runtime.InteropServices.InAttribute()] int Index] { [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; }
    }
    
    /// <summary>
    /// Comment
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("914934D5-5A91-11CF-8700-00AA0060263B")]
    public interface Comment {
        
        /// <summary>
        /// Text
        /// </summary>
        string Text { [System.Runtime.InteropServices.DispIdAttribute(2005)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get; }
    }

    /// <summary>
    /// Comments
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.GuidAttribute("914934D4-5A91-11CF-8700-00AA0060263B")]
    public interface Comments : Collection, System.Collections.IEnumerable {
        
        /// <summary>
        /// _NewEnum
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, " +
            "Version=2.0.0.0, " +
            "Culture=neutral, " +
            "PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// CustomLayout
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("914934F3-5A91-11CF-8700-00AA0060263B")]
    public interface CustomLayout {
        
        /// <summary>
        /// Shapes
        /// </summary>
        Shapes Shapes { [System.Runtime.InteropServices.DispIdAttribute(2003)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// Background
        /// </summary>
        ShapeRange Background { [System.Runtime.InteropServices.DispIdAttribute(2005)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// Name
        /// </summary>
        string Name { [System.Runtime.InteropServices.DispIdAttribute(2006)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2006)]
        [param: System.Runtime.InteropServices.InAttribute()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set; }
        
        /// <summary>
        /// Height
        /// </summary>
        float Height { [System.Runtime.InteropServices.DispIdAttribute(2008)]
        get; }
        
        /// <summary>
        /// Width
        /// </summary>
        float Width { [System.Runtime.InteropServices.DispIdAttribute(2009)]
        get; }
        
        /// <summary>
        /// Index
        /// </summary>
        int Index { get; }
        
        /// <summary>
        /// TimeLine
        /// </summary>
        TimeLine TimeLine { [System.Runtime.InteropServices.DispIdAttribute(2012)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// DisplayMasterShapes
        /// </summary>
        Microsoft.Office.Core.MsoTriState DisplayMasterShapes { [System.Runtime.InteropServices.DispIdAttribute(2022)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2022)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
    }
    
    /// <summary>
    /// CustomLayouts
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("914934F2-5A91-11CF-8700-00AA0060263B")]
    public interface CustomLayouts : Collection, System.Collections.IEnumerable {
        
        /// <summary>
        /// _NewEnum
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, " +
            "Version=2.0.0.0, " +
            "Culture=neutral, " +
            "PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Count
        /// </summary>
        int Count { [System.Runtime.InteropServices.DispIdAttribute(11)]
        get; }
        
        /// <summary>
        /// Item
        /// </summary>
        CustomLayout this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index] { [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; }
    }
    
    /// <summary>
    /// Design
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("914934D7-5A91-11CF-8700-00AA0060263B")]
    public interface Design {
        
        /// <summary>
        /// SlideMaster
        /// </summary>
        Master SlideMaster { [System.Runtime.InteropServices.DispIdAttribute(2003)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// Name
        /// </summary>
        string Name { [System.Runtime.InteropServices.DispIdAttribute(2008)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2008)]
        [param: System.Runtime.InteropServices.InAttribute()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set; }
    }
    
    /// <summary>
    /// Designs
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("914934D6-5A91-11CF-8700-00AA0060263B")]
    public interface Designs : Collection, System.Collections.IEnumerable {
        
        /// <summary>
        /// _NewEnum
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, " +
            "Version=2.0.0.0, " +
            "Culture=neutral, " +
            "PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Count
        /// </summary>
        int Count { [System.Runtime.InteropServices.DispIdAttribute(11)]
        get; }
        
        /// <summary>
        /// Item
        /// </summary>
        Design this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index] { [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; }
    }
    
    /// <summary>
    /// Effect
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("914934DF-5A91-11CF-8700-00AA0060263B")]
    public interface Effect {
        
        /// <summary>
        /// Shape
        /// </summary>
        Shape Shape { [System.Runtime.InteropServices.DispIdAttribute(2003)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2003)]
        [param: System.Runtime.InteropServices.InAttribute()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        set; }
        
        /// <summary>
        /// Timing
        /// </summary>
        Timing Timing { [System.Runtime.InteropServices.DispIdAttribute(2009)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// EffectType
        /// </summary>
        MsoAnimEffect EffectType { [System.Runtime.InteropServices.DispIdAttribute(2010)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2010)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
        
        /// <summary>
        /// EffectParameters
        /// </summary>
        EffectParameters EffectParameters { [System.Runtime.InteropServices.DispIdAttribute(2011)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// DisplayName
        /// </summary>
        string DisplayName { [System.Runtime.InteropServices.DispIdAttribute(2015)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get; }
        
        /// <summary>
        /// Exit
        /// </summary>
        Microsoft.Office.Core.MsoTriState Exit { [System.Runtime.InteropServices.DispIdAttribute(2016)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2016)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
        
        /// <summary>
        /// Behaviors
        /// </summary>
        AnimationBehaviors Behaviors { [System.Runtime.InteropServices.DispIdAttribute(2017)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// EffectInformation
        /// </summary>
        EffectInformation EffectInformation { [System.Runtime.InteropServices.DispIdAttribute(2018)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; }
    }
    
    /// <summary>
    /// EffectInformation
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("914934E2-5A91-11CF-8700-00AA0060263B")]
    public interface EffectInformation {
        
        /// <summary>
        /// AfterEffect
        /// </summary>
        MsoAnimAfterEffect AfterEffect { [System.Runtime.InteropServices.DispIdAttribute(2003)]
        get; }
        
        /// <summary>
        /// AnimateTextInReverse
        /// </summary>
        Microsoft.Office.Core.MsoTriState AnimateTextInReverse { [System.Runtime.InteropServices.DispIdAttribute(2005)]
        get; }
        
        /// <summary>
        /// BuildByLevelEffect
        /// </summary>
        MsoAnimateByLevel BuildByLevelEffect { [System.Runtime.InteropServices.DispIdAttribute(2006)]
        get; }
        
        /// <summary>
        /// Dim
        /// </summary>
        ColorFormat Dim { [System.Runtime.InteropServices.DispIdAttribute(2007)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// SoundEffect
        /// </summary>
        SoundEffect SoundEffect { [System.Runtime.InteropServices.DispIdAttribute(2009)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// TextUnitEffect
        /// </summary>
        MsoAnimTextUnitEffect TextUnitEffect { [System.Runtime.InteropServices.DispIdAttribute(2010)]
        get; }
    }

    /// <summary>
    /// EffectParameters
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("914934E1-5A91-11CF-8700-00AA0060263B")]
    public interface EffectParameters {
        
        /// <summary>
        /// Direction
        /// </summary>
        MsoAnimDirection Direction { [System.Runtime.InteropServices.DispIdAttribute(2003)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2003)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
        
        /// <summary>
        /// Amount
        /// </summary>
        float Amount { [System.Runtime.InteropServices.DispIdAttribute(2004)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2004)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
    }
    
    /// <summary>
    /// FillFormat
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9149347E-5A91-11CF-8700-00AA0060263B")]
    public interface FillFormat {
        
        /// <summary>
        /// BackColor
        /// </summary>
        ColorFormat BackColor { [System.Runtime.InteropServices.DispIdAttribute(100)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; [System.Runtime.InteropServices.DispIdAttribute(100)]
        [param: System.Runtime.InteropServices.InAttribute()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        set; }
        
        /// <summary>
        /// ForeColor
        /// </summary>
        ColorFormat ForeColor { [System.Runtime.InteropServices.DispIdAttribute(101)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; [System.Runtime.InteropServices.DispIdAttribute(101)]
        [param: System.Runtime.InteropServices.InAttribute()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        set; }
        
        /// <summary>
        /// GradientColorType
        /// </summary>
        Microsoft.Office.Core.MsoGradientColorType GradientColorType { [System.Runtime.InteropServices.DispIdAttribute(102)]
        get; }
        
        /// <summary>
        /// Pattern
        /// </summary>
        Microsoft.Office.Core.MsoPatternType Pattern { [System.Runtime.InteropServices.DispIdAttribute(106)]
        get; }
        
        /// <summary>
        /// PresetGradientType
        /// </summary>
        Microsoft.Office.Core.MsoPresetGradientType PresetGradientType { [System.Runtime.InteropServices.DispIdAttribute(107)]
        get; }
        
        /// <summary>
        /// PresetTexture
        /// </summary>
        Microsoft.Office.Core.MsoPresetTexture PresetTexture { [System.Runtime.InteropServices.DispIdAttribute(108)]
        get; }
        
        /// <summary>
        /// TextureType
        /// </summary>
        Microsoft.Office.Core.MsoTextureType TextureType { [System.Runtime.InteropServices.DispIdAttribute(110)]
        get; }
        
        /// <summary>
        /// Transparency
        /// </summary>
        float Transparency { [System.Runtime.InteropServices.DispIdAttribute(111)]
        get; [System.Runtime.InteropServices.DispIdAttribute(111)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
        
        /// <summary>
        /// Type
        /// </summary>
        Microsoft.Office.Core.MsoFillType Type { [System.Runtime.InteropServices.DispIdAttribute(112)]
        get; }
        
        /// <summary>
        /// TextureAlignment
        /// </summary>
        Microsoft.Office.Core.MsoTextureAlignment TextureAlignment { [System.Runtime.InteropServices.DispIdAttribute(117)]
        get; [System.Runtime.InteropServices.DispIdAttribute(117)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
        
        /// <summary>
        /// PictureEffects
        /// </summary>
        Microsoft.Office.Core.PictureEffects PictureEffects { [System.Runtime.InteropServices.DispIdAttribute(122)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; }
    }
    
    /// <summary>
    /// Font
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("91493495-5A91-11CF-8700-00AA0060263B")]
    public interface Font {
        
        /// <summary>
        /// Color
        /// </summary>
        ColorFormat Color { [System.Runtime.InteropServices.DispIdAttribute(2003)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// Bold
        /// </summary>
        Microsoft.Office.Core.MsoTriState Bold { [System.Runtime.InteropServices.DispIdAttribute(2004)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2004)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
        
        /// <summary>
        /// Shadow
        /// </summary>
        Microsoft.Office.Core.MsoTriState Shadow { [System.Runtime.InteropServices.DispIdAttribute(2006)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2006)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
        
        /// <summary>
        /// Underline
        /// </summary>
        Microsoft.Office.Core.MsoTriState Underline { [System.Runtime.InteropServices.DispIdAttribute(2008)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2008)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
        
        /// <summary>
        /// Superscript
        /// </summary>
        Microsoft.Office.Core.MsoTriState Superscript { [System.Runtime.InteropServices.DispIdAttribute(2010)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2010)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
        
        /// <summary>
        /// Size
        /// </summary>
        float Size { [System.Runtime.InteropServices.DispIdAttribute(2014)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2014)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
        
        /// <summary>
        /// Name
        /// </summary>
        string Name { [System.Runtime.InteropServices.DispIdAttribute(2015)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2015)]
        [param: System.Runtime.InteropServices.InAttribute()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set; }
        
        /// <summary>
        /// NameFarEast
        /// </summary>
        string NameFarEast { [System.Runtime.InteropServices.DispIdAttribute(2016)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2016)]
        [param: System.Runtime.InteropServices.InAttribute()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set; }
        
        /// <summary>
        /// NameAscii
        /// </summary>
        string NameAscii { [System.Runtime.InteropServices.DispIdAttribute(2017)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2017)]
        [param: System.Runtime.InteropServices.InAttribute()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set; }
    }

    /// <summary>
    /// GroupShapes
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9149347B-5A91-11CF-8700-00AA0060263B")]
    public interface GroupShapes : System.Collections.IEnumerable {
        
        /// <summary>
        /// Count
        /// </summary>
        int Count { [System.Runtime.InteropServices.DispIdAttribute(2)]
        get; }
        
        /// <summary>
        /// Item
        /// </summary>
        Shape this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index] { [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// _NewEnum
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, " +
            "Version=2.0.0.0, " +
            "Culture=neutral, " +
            "PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// HeaderFooter
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9149349C-5A91-11CF-8700-00AA0060263B")]
    public interface HeaderFooter {
        
        /// <summary>
        /// Visible
        /// </summary>
        Microsoft.Office.Core.MsoTriState Visible { [System.Runtime.InteropServices.DispIdAttribute(2003)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2003)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
        
        /// <summary>
        /// Text
        /// </summary>
        string Text { [System.Runtime.InteropServices.DispIdAttribute(2004)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2004)]
        [param: System.Runtime.InteropServices.InAttribute()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set; }
        
        /// <summary>
        /// UseFormat
        /// </summary>
        Microsoft.Office.Core.MsoTriState UseFormat { [System.Runtime.InteropServices.DispIdAttribute(2005)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2005)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
        
        /// <summary>
        /// Format
        /// </summary>
        PpDateTimeFormat Format { [System.Runtime.InteropServices.DispIdAttribute(2006)]
        get; [System.Runtime.InteropServices.DispIdAttribute(2006)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set; }
    }
}
