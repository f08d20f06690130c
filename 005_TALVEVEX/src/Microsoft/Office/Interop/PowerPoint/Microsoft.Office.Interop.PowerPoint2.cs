/*
 * Declares COM interop views of PowerPoint automation objects: header and footer settings,
 * hyperlinks, chart legends, line, link, media, motion, paragraph, picture and placeholder
 * formats, page setup, named slide shows and OLE objects, plus the integer enumerations used for
 * animation settings. Nothing here creates objects; each interface is marked ComImport with a
 * GUID, so the runtime casts a COM pointer obtained from some other call to it and forwards each
 * property access to the native object. Objects flow downward by navigation, for example OLEFormat
 * hands out an ObjectVerbs collection, and HeadersFooters and ParagraphFormat hand out further
 * format interfaces. Strings cross the boundary as BSTR, object results as interface pointers or
 * IDispatch, and enum values as their plain integers, so those integers must equal the native
 * ones.
 */
namespace Microsoft.Office.Interop.PowerPoint
{
    /// <summary>
    /// The GUID is the identity the runtime uses for QueryInterface and for type equivalence; with
    /// TypeIdentifier, another interface carrying the same GUID in a different assembly is treated
    /// as this same type, so changing the GUID breaks both casts and equivalence.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.Guid("91493474-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.ComImport()]
    public interface HeadersFooters
    {
        /// <summary>
        /// Each of the three HeaderFooter getters returns its own interface pointer marshaled as a
        /// COM interface, so date, slide number and footer settings are read and changed through
        /// that returned object, never through this one.
        /// </summary>
        HeaderFooter DateAndTime
        {
            [System.Runtime.InteropServices.DispId(2003)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        HeaderFooter SlideNumber
        {
            [System.Runtime.InteropServices.DispId(2004)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        HeaderFooter Footer
        {
            [System.Runtime.InteropServices.DispId(2006)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Uses the Office tri-state enum instead of bool, and the value crosses COM as that enum's
        /// integer; compare against MsoTriState members rather than casting the result to bool.
        /// </summary>
        Microsoft.Office.Core.MsoTriState DisplayOnTitleSlide
        {
            [System.Runtime.InteropServices.DispId(2007)]
            get;
            // Getter and setter share DispId 2007; a late-bound caller picks get or put through
            // the IDispatch invoke flags, not through a different ID.
            [System.Runtime.InteropServices.DispId(2007)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }

    /// <summary>
    /// Represents one hyperlink; its three string properties are read and written independently,
    /// each by its own DispId.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.Guid("91493465-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.ComImport()]
    public interface Hyperlink
    {
        /// <summary>
        /// Returned as IDispatch and typed dynamic, so member lookups on the parent are resolved at
        /// run time through the dispatch interface, and a wrong member name fails only when the
        /// call runs.
        /// </summary>
        dynamic Parent
        {
            [System.Runtime.InteropServices.DispId(2002)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Marshaled as BSTR in both directions; a .NET null string is sent as a null BSTR, which
        /// is distinct from an empty one.
        /// </summary>
        string Address
        {
            [System.Runtime.InteropServices.DispId(2004)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(2004)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Kept separate from Address; writing one of the two leaves the other as it is on this
        /// interface's side.
        /// </summary>
        string SubAddress
        {
            [System.Runtime.InteropServices.DispId(2005)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(2005)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Also a BSTR property with matching get and put DispIds (2009), so reading after writing
        /// goes through the same dispatch member.
        /// </summary>
        string TextToDisplay
        {
            [System.Runtime.InteropServices.DispId(2009)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(2009)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }

    /// <summary>
    /// A COM collection of Hyperlink objects; DefaultMember names Item as the default member for
    /// reflection-based and Visual Basic late-bound callers.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.Guid("91493464-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.ComImport()]
    public interface Hyperlinks : Collection, System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM; the custom marshaler wraps the native
        /// IEnumVARIANT as a .NET IEnumerator so foreach walks the items the COM object supplies,
        /// and new hides the inherited GetEnumerator so this marshaled one is bound.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Redeclared with new so calls bind to DispId 11 on this interface instead of the
        /// inherited Count; it is read-only.
        /// </summary>
        new int Count
        {
            [System.Runtime.InteropServices.DispId(11)]
            get;
        }
    }

    /// <summary>
    /// Wraps a chart legend; the only member shown here moves the legend.
    /// </summary>
    [System.Runtime.InteropServices.Guid("92D41A6E-F07E-4CA4-AF6F-BEF486AA4E6F")]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.ComImport()]
    public interface Legend
    {
        /// <summary>
        /// The XlLegendPosition value is sent as its integer, so any int cast to the enum reaches
        /// the native setter unchecked on the .NET side.
        /// </summary>
        XlLegendPosition Position
        {
            [System.Runtime.InteropServices.DispId(133)]
            get;
            [System.Runtime.InteropServices.DispId(133)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }

    /// <summary>
    /// Line formatting of a shape; early-bound calls through a ComImport interface use vtable slots
    /// assigned in declaration order, so inserting or reordering properties here would send calls
    /// to other native methods.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.Guid("9149347F-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.ComImport()]
    public interface LineFormat
    {
        /// <summary>
        /// Dash style and line style are distinct Office enums with their own DispIds (104 and
        /// 110); setting one does not set the other through this interface.
        /// </summary>
        Microsoft.Office.Core.MsoLineDashStyle DashStyle
        {
            [System.Runtime.InteropServices.DispId(104)]
            get;
            [System.Runtime.InteropServices.DispId(104)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Both directions marshal as a COM interface pointer, so the value assigned must be a COM
        /// object implementing ColorFormat rather than a plain managed class.
        /// </summary>
        ColorFormat ForeColor
        {
            [System.Runtime.InteropServices.DispId(108)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [System.Runtime.InteropServices.DispId(108)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        Microsoft.Office.Core.MsoLineStyle Style
        {
            [System.Runtime.InteropServices.DispId(110)]
            get;
            [System.Runtime.InteropServices.DispId(110)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Weight crosses COM as a 4-byte float with no unit conversion on the .NET side.
        /// </summary>
        float Weight
        {
            [System.Runtime.InteropServices.DispId(113)]
            get;
            [System.Runtime.InteropServices.DispId(113)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }

    /// <summary>
    /// Link information for a linked object; SourceFullName is a BSTR property readable and
    /// writable through DispId 2003.
    /// </summary>
    [System.Runtime.InteropServices.Guid("91493489-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.ComImport()]
    public interface LinkFormat
    {
        string SourceFullName
        {
            [System.Runtime.InteropServices.DispId(2003)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(2003)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }

    /// <summary>
    /// Playback settings of a media item; Length is read-only while the other three members can
    /// also be set.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.Guid("BA72E550-4FF5-48F4-8215-5505F990966F")]
    [System.Runtime.InteropServices.ComImport()]
    public interface MediaFormat
    {
        /// <summary>
        /// Volume is a float passed through unchanged; no range is enforced by this declaration.
        /// </summary>
        float Volume
        {
            [System.Runtime.InteropServices.DispId(2002)]
            get;
            [System.Runtime.InteropServices.DispId(2002)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// A bool without MarshalAs in a COM interface is marshaled by default as VARIANT_BOOL,
        /// where true is -1 and false is 0, and the runtime converts that to a .NET bool.
        /// </summary>
        bool Muted
        {
            [System.Runtime.InteropServices.DispId(2003)]
            get;
            [System.Runtime.InteropServices.DispId(2003)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Read-only; it has a getter only, so assigning it does not compile.
        /// </summary>
        int Length
        {
            [System.Runtime.InteropServices.DispId(2004)]
            get;
        }
        /// <summary>
        /// EndPoint is an int settable through DispId 2006, distinct from Length's DispId 2004.
        /// </summary>
        int EndPoint
        {
            [System.Runtime.InteropServices.DispId(2006)]
            get;
            [System.Runtime.InteropServices.DispId(2006)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }

    /// <summary>
    /// A motion animation effect; Path is its one member here, a BSTR string read and written
    /// through DispId 2009.
    /// </summary>
    [System.Runtime.InteropServices.Guid("914934E5-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.ComImport()]
    public interface MotionEffect
    {
        /// <summary>
        /// The path is exchanged as text; this interface does not parse or validate it.
        /// </summary>
        string Path
        {
            [System.Runtime.InteropServices.DispId(2009)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(2009)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }

    /// <summary>
    /// TypeIdentifier with a scope and a full name lets the runtime match this enum with equivalent
    /// declarations elsewhere; every enum here shares that scope string, so the scope and name must
    /// stay unchanged to remain equivalent.
    /// </summary>
    [System.Runtime.InteropServices.Guid("6BF95896-A5B8-44C5-81E1-03D78481C890")]
    [System.Runtime.InteropServices.TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.MsoAnimAfterEffect")]
    public enum MsoAnimAfterEffect
    {
        /// <summary>
        /// Mixed is -1, outside the 0 to 3 range of real after-effects, so a range check on 0..3
        /// excludes it.
        /// </summary>
        msoAnimAfterEffectMixed = -1,
        msoAnimAfterEffectNone = 0,
        msoAnimAfterEffectDim = 1,
        msoAnimAfterEffectHide = 2,
        msoAnimAfterEffectHideOnNextClick = 3,
    }

    /// <summary>
    /// Values run from 0 to 44 with no gaps and the enum has no Flags attribute, so each value is a
    /// separate code, not a bit to combine; for example 8 maps to msoAnimDirectionDownRight.
    /// </summary>
    [System.Runtime.InteropServices.Guid("9D777915-EB83-4F30-AAE5-D96DB9A3CF7A")]
    [System.Runtime.InteropServices.TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.MsoAnimDirection")]
    public enum MsoAnimDirection
    {
        msoAnimDirectionNone = 0,
        msoAnimDirectionUp = 1,
        msoAnimDirectionRight = 2,
        msoAnimDirectionDown = 3,
        msoAnimDirectionLeft = 4,
        /// <summary>
        /// Despite its name this is the plain value 5 in the sequence, between Left (4) and UpLeft
        /// (6), not a bit mask.
        /// </summary>
        msoAnimDirectionOrdinalMask = 5,
        msoAnimDirectionUpLeft = 6,
        msoAnimDirectionUpRight = 7,
        msoAnimDirectionDownRight = 8,
        msoAnimDirectionDownLeft = 9,
        msoAnimDirectionTop = 10,
        msoAnimDirectionBottom = 11,
        msoAnimDirectionTopLeft = 12,
        msoAnimDirectionTopRight = 13,
        msoAnimDirectionBottomRight = 14,
        msoAnimDirectionBottomLeft = 15,
        msoAnimDirectionHorizontal = 16,
        msoAnimDirectionVertical = 17,
        msoAnimDirectionAcross = 18,
        msoAnimDirectionIn = 19,
        msoAnimDirectionOut = 20,
        msoAnimDirectionClockwise = 21,
        msoAnimDirectionCounterclockwise = 22,
        msoAnimDirectionHorizontalIn = 23,
        msoAnimDirectionHorizontalOut = 24,
        msoAnimDirectionVerticalIn = 25,
        msoAnimDirectionVerticalOut = 26,
        msoAnimDirectionSlightly = 27,
        msoAnimDirectionCenter = 28,
        msoAnimDirectionInSlightly = 29,
        msoAnimDirectionInCenter = 30,
        msoAnimDirectionInBottom = 31,
        msoAnimDirectionOutSlightly = 32,
        msoAnimDirectionOutCenter = 33,
        msoAnimDirectionOutBottom = 34,
        /// <summary>
        /// The Font codes 35 to 40 sit in one contiguous block, so a check such as 35 &lt;= v
        /// &amp;&amp; v &lt;= 40 selects exactly these six values.
        /// </summary>
        msoAnimDirectionFontBold = 35,
        msoAnimDirectionFontItalic = 36,
        msoAnimDirectionFontUnderline = 37,
        msoAnimDirectionFontStrikethrough = 38,
        msoAnimDirectionFontShadow = 39,
        msoAnimDirectionFontAllCaps = 40,
        msoAnimDirectionInstant = 41,
        msoAnimDirectionGradual = 42,
        msoAnimDirectionCycleClockwise = 43,
        msoAnimDirectionCycleCounterclockwise = 44,
    }

    /// <summary>
    /// Values run from 0 (Custom) to 150 with no gaps; each cast int maps to exactly one effect, so
    /// 23 maps to msoAnimEffectZoom.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.MsoAnimEffect")]
    [System.Runtime.InteropServices.Guid("4927EA82-23FB-4F6F-9C8B-4204CEB23D21")]
    public enum MsoAnimEffect
    {
        msoAnimEffectCustom = 0,
        msoAnimEffectAppear = 1,
        msoAnimEffectFly = 2,
        msoAnimEffectBlinds = 3,
        msoAnimEffectBox = 4,
        msoAnimEffectCheckerboard = 5,
        msoAnimEffectCircle = 6,
        msoAnimEffectCrawl = 7,
        msoAnimEffectDiamond = 8,
        msoAnimEffectDissolve = 9,
        msoAnimEffectFade = 10,
        msoAnimEffectFlashOnce = 11,
        msoAnimEffectPeek = 12,
        msoAnimEffectPlus = 13,
        msoAnimEffectRandomBars = 14,
        msoAnimEffectSpiral = 15,
        msoAnimEffectSplit = 16,
        msoAnimEffectStretch = 17,
        msoAnimEffectStrips = 18,
        msoAnimEffectSwivel = 19,
        msoAnimEffectWedge = 20,
        msoAnimEffectWheel = 21,
        msoAnimEffectWipe = 22,
        msoAnimEffectZoom = 23,
        msoAnimEffectRandomEffects = 24,
        msoAnimEffectBoomerang = 25,
        msoAnimEffectBounce = 26,
        msoAnimEffectColorReveal = 27,
        msoAnimEffectCredits = 28,
        msoAnimEffectEaseIn = 29,
        msoAnimEffectFloat = 30,
        msoAnimEffectGrowAndTurn = 31,
        msoAnimEffectLightSpeed = 32,
        msoAnimEffectPinwheel = 33,
        msoAnimEffectRiseUp = 34,
        msoAnimEffectSwish = 35,
        msoAnimEffectThinLine = 36,
        msoAnimEffectUnfold = 37,
        msoAnimEffectWhip = 38,
        msoAnimEffectAscend = 39,
        msoAnimEffectCenterRevolve = 40,
        msoAnimEffectFadedSwivel = 41,
        msoAnimEffectDescend = 42,
        msoAnimEffectSling = 43,
        msoAnimEffectSpinner = 44,
        msoAnimEffectStretchy = 45,
        msoAnimEffectZip = 46,
        msoAnimEffectArcUp = 47,
        msoAnimEffectFadedZoom = 48,
        msoAnimEffectGlide = 49,
        msoAnimEffectExpand = 50,
        msoAnimEffectFlip = 51,
        msoAnimEffectShimmer = 52,
        msoAnimEffectFold = 53,
        msoAnimEffectChangeFillColor = 54,
        msoAnimEffectChangeFont = 55,
        msoAnimEffectChangeFontColor = 56,
        msoAnimEffectChangeFontSize = 57,
        msoAnimEffectChangeFontStyle = 58,
        msoAnimEffectGrowShrink = 59,
        msoAnimEffectChangeLineColor = 60,
        msoAnimEffectSpin = 61,
        msoAnimEffectTransparency = 62,
        msoAnimEffectBoldFlash = 63,
        msoAnimEffectBlast = 64,
        msoAnimEffectBoldReveal = 65,
        msoAnimEffectBrushOnColor = 66,
        msoAnimEffectBrushOnUnderline = 67,
        msoAnimEffectColorBlend = 68,
        msoAnimEffectColorWave = 69,
        msoAnimEffectComplementaryColor = 70,
        msoAnimEffectComplementaryColor2 = 71,
        msoAnimEffectContrastingColor = 72,
        msoAnimEffectDarken = 73,
        msoAnimEffectDesaturate = 74,
        msoAnimEffectFlashBulb = 75,
        msoAnimEffectFlicker = 76,
        msoAnimEffectGrowWithColor = 77,
        msoAnimEffectLighten = 78,
        msoAnimEffectStyleEmphasis = 79,
        msoAnimEffectTeeter = 80,
        msoAnimEffectVerticalGrow = 81,
        msoAnimEffectWave = 82,
        /// <summary>
        /// The three media commands occupy 83 to 85, right before the motion-path block.
        /// </summary>
        msoAnimEffectMediaPlay = 83,
        msoAnimEffectMediaPause = 84,
        msoAnimEffectMediaStop = 85,
        /// <summary>
        /// Every value from 86 to 149 is a Path effect, so a range check 86 &lt;= v &amp;&amp; v
        /// &lt;= 149 identifies exactly the motion-path members of this enum.
        /// </summary>
        msoAnimEffectPathCircle = 86,
        msoAnimEffectPathRightTriangle = 87,
        msoAnimEffectPathDiamond = 88,
        msoAnimEffectPathHexagon = 89,
        msoAnimEffectPath5PointStar = 90,
        msoAnimEffectPathCrescentMoon = 91,
        msoAnimEffectPathSquare = 92,
        msoAnimEffectPathTrapezoid = 93,
        msoAnimEffectPathHeart = 94,
        msoAnimEffectPathOctagon = 95,
        msoAnimEffectPath6PointStar = 96,
        msoAnimEffectPathFootball = 97,
        msoAnimEffectPathEqualTriangle = 98,
        msoAnimEffectPathParallelogram = 99,
        msoAnimEffectPathPentagon = 100,
        msoAnimEffectPath4PointStar = 101,
        msoAnimEffectPath8PointStar = 102,
        msoAnimEffectPathTeardrop = 103,
        msoAnimEffectPathPointyStar = 104,
        msoAnimEffectPathCurvedSquare = 105,
        msoAnimEffectPathCurvedX = 106,
        msoAnimEffectPathVerticalFigure8 = 107,
        msoAnimEffectPathCurvyStar = 108,
        msoAnimEffectPathLoopdeLoop = 109,
        msoAnimEffectPathBuzzsaw = 110,
        msoAnimEffectPathHorizontalFigure8 = 111,
        msoAnimEffectPathPeanut = 112,
        msoAnimEffectPathFigure8Four = 113,
        msoAnimEffectPathNeutron = 114,
        msoAnimEffectPathSwoosh = 115,
        msoAnimEffectPathBean = 116,
        msoAnimEffectPathPlus = 117,
        msoAnimEffectPathInvertedTriangle = 118,
        msoAnimEffectPathInvertedSquare = 119,
        msoAnimEffectPathLeft = 120,
        msoAnimEffectPathTurnRight = 121,
        msoAnimEffectPathArcDown = 122,
        msoAnimEffectPathZigzag = 123,
        msoAnimEffectPathSCurve2 = 124,
        msoAnimEffectPathSineWave = 125,
        msoAnimEffectPathBounceLeft = 126,
        msoAnimEffectPathDown = 127,
        msoAnimEffectPathTurnUp = 128,
        msoAnimEffectPathArcUp = 129,
        msoAnimEffectPathHeartbeat = 130,
        msoAnimEffectPathSpiralRight = 131,
        msoAnimEffectPathWave = 132,
        msoAnimEffectPathCurvyLeft = 133,
        msoAnimEffectPathDiagonalDownRight = 134,
        msoAnimEffectPathTurnDown = 135,
        msoAnimEffectPathArcLeft = 136,
        msoAnimEffectPathFunnel = 137,
        msoAnimEffectPathSpring = 138,
        msoAnimEffectPathBounceRight = 139,
        msoAnimEffectPathSpiralLeft = 140,
        msoAnimEffectPathDiagonalUpRight = 141,
        msoAnimEffectPathTurnUpRight = 142,
        msoAnimEffectPathArcRight = 143,
        msoAnimEffectPathSCurve1 = 144,
        msoAnimEffectPathDecayingWave = 145,
        msoAnimEffectPathCurvyRight = 146,
        msoAnimEffectPathStairsDown = 147,
        msoAnimEffectPathUp = 148,
        msoAnimEffectPathRight = 149,
        /// <summary>
        /// The bookmark media command is 150, after the path block and not next to the other media
        /// values at 83 to 85, so a media range test must include it separately.
        /// </summary>
        msoAnimEffectMediaPlayFromBookmark = 150,
    }

    /// <summary>
    /// Mixed is -1; the three real units are 0 for paragraph, 1 for character and 2 for word.
    /// </summary>
    [System.Runtime.InteropServices.Guid("8BA1E4A7-C122-4400-AF6B-6905A8863766")]
    [System.Runtime.InteropServices.TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.MsoAnimTextUnitEffect")]
    public enum MsoAnimTextUnitEffect
    {
        msoAnimTextUnitEffectMixed = -1,
        msoAnimTextUnitEffectByParagraph = 0,
        msoAnimTextUnitEffectByCharacter = 1,
        msoAnimTextUnitEffectByWord = 2,
    }

    /// <summary>
    /// Triggers are numbered 0 to 5 with -1 for mixed, so a value read as int can be cast back
    /// without loss.
    /// </summary>
    [System.Runtime.InteropServices.Guid("45F2ED98-F126-47EF-9521-420DD5D364AF")]
    [System.Runtime.InteropServices.TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.MsoAnimTriggerType")]
    public enum MsoAnimTriggerType
    {
        msoAnimTriggerMixed = -1,
        msoAnimTriggerNone = 0,
        msoAnimTriggerOnPageClick = 1,
        msoAnimTriggerWithPrevious = 2,
        msoAnimTriggerAfterPrevious = 3,
        msoAnimTriggerOnShapeClick = 4,
        msoAnimTriggerOnMediaBookmark = 5,
    }

    /// <summary>
    /// Here Mixed is -2, not -1 as in the neighboring enums, so code that tests for -1 as the mixed
    /// marker fails to recognize it for this type.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.MsoAnimType")]
    [System.Runtime.InteropServices.Guid("6B9EFDD2-199B-41A0-8192-6A50CD6E521F")]
    public enum MsoAnimType
    {
        msoAnimTypeMixed = -2,
        msoAnimTypeNone = 0,
        msoAnimTypeMotion = 1,
        msoAnimTypeColor = 2,
        msoAnimTypeScale = 3,
        msoAnimTypeRotation = 4,
        msoAnimTypeProperty = 5,
        msoAnimTypeCommand = 6,
        msoAnimTypeFilter = 7,
        msoAnimTypeSet = 8,
    }

    /// <summary>
    /// Values fall into three contiguous blocks: text levels at 1 to 6, chart modes at 7 to 11 and
    /// diagram modes at 12 to 26.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.MsoAnimateByLevel")]
    [System.Runtime.InteropServices.Guid("4290D45B-433A-452F-8402-447FD15187E0")]
    public enum MsoAnimateByLevel
    {
        msoAnimateLevelMixed = -1,
        msoAnimateLevelNone = 0,
        msoAnimateTextByAllLevels = 1,
        /// <summary>
        /// Text level n for n from 1 to 5 maps to n + 1, so the fifth level is 5 + 1 = 6,
        /// msoAnimateTextByFifthLevel.
        /// </summary>
        msoAnimateTextByFirstLevel = 2,
        msoAnimateTextBySecondLevel = 3,
        msoAnimateTextByThirdLevel = 4,
        msoAnimateTextByFourthLevel = 5,
        msoAnimateTextByFifthLevel = 6,
        /// <summary>
        /// Chart modes start at 7; a test such as 7 &lt;= v &amp;&amp; v &lt;= 11 selects exactly
        /// the five chart members.
        /// </summary>
        msoAnimateChartAllAtOnce = 7,
        msoAnimateChartByCategory = 8,
        msoAnimateChartByCategoryElements = 9,
        msoAnimateChartBySeries = 10,
        msoAnimateChartBySeriesElements = 11,
        /// <summary>
        /// Diagram modes run from 12 to 26, a block of 15 values ending the enum.
        /// </summary>
        msoAnimateDiagramAllAtOnce = 12,
        msoAnimateDiagramDepthByNode = 13,
        msoAnimateDiagramDepthByBranch = 14,
        msoAnimateDiagramBreadthByNode = 15,
        msoAnimateDiagramBreadthByLevel = 16,
        msoAnimateDiagramClockwise = 17,
        msoAnimateDiagramClockwiseIn = 18,
        msoAnimateDiagramClockwiseOut = 19,
        msoAnimateDiagramCounterClockwise = 20,
        msoAnimateDiagramCounterClockwiseIn = 21,
        msoAnimateDiagramCounterClockwiseOut = 22,
        msoAnimateDiagramInByRing = 23,
        msoAnimateDiagramOutByRing = 24,
        msoAnimateDiagramUp = 25,
        msoAnimateDiagramDown = 26,
    }

    /// <summary>
    /// One named slide show; both members are read-only.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.Guid("9149345C-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.ComImport()]
    public interface NamedSlideShow
    {
        string Name
        {
            [System.Runtime.InteropServices.DispId(2003)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Marshaled as a VARIANT into object; the runtime turns a VARIANT holding a SAFEARRAY into
        /// a .NET array, so callers cast the result, and the element type is not fixed by this
        /// declaration.
        /// </summary>
        object SlideIDs
        {
            [System.Runtime.InteropServices.DispId(2005)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
        }
    }

    /// <summary>
    /// COM collection of NamedSlideShow objects laid out like Hyperlinks: a DISPID_NEWENUM
    /// enumerator plus a Count at DispId 11.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.Guid("9149345B-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.ComImport()]
    public interface NamedSlideShows : Collection, System.Collections.IEnumerable
    {
        /// <summary>
        /// The custom marshaler converts the native enumerator into an IEnumerator so foreach
        /// works; its type string names the marshaler assembly by full identity, and any change to
        /// that text prevents the marshaler from loading.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// new hides the inherited Count so the call binds to DispId 11 on this interface.
        /// </summary>
        new int Count
        {
            [System.Runtime.InteropServices.DispId(11)]
            get;
        }
    }

    /// <summary>
    /// Entry point for an embedded or linked OLE object: ObjectVerbs leads to the collection
    /// declared below, Object exposes the server object late-bound, and ProgID names its class as a
    /// string.
    /// </summary>
    [System.Runtime.InteropServices.Guid("91493488-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.ComImport()]
    public interface OLEFormat
    {
        /// <summary>
        /// Returned as a COM interface pointer, typed as the ObjectVerbs collection declared below.
        /// </summary>
        ObjectVerbs ObjectVerbs
        {
            [System.Runtime.InteropServices.DispId(2003)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Typed dynamic from IDispatch, so calls on the returned server object are resolved at run
        /// time against whatever that object implements.
        /// </summary>
        dynamic Object
        {
            [System.Runtime.InteropServices.DispId(2004)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        string ProgID
        {
            [System.Runtime.InteropServices.DispId(2005)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }

    /// <summary>
    /// Unlike Hyperlinks and NamedSlideShows it redeclares no GetEnumerator, so foreach binds to
    /// the GetEnumerator inherited from the base interfaces rather than to a DispId -4 member
    /// declared here.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.Guid("9149348A-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.ComImport()]
    public interface ObjectVerbs : Collection, System.Collections.IEnumerable
    {
        /// <summary>
        /// Read-only count at DispId 11, hidden with new over the inherited member.
        /// </summary>
        new int Count
        {
            [System.Runtime.InteropServices.DispId(11)]
            get;
        }
    }

    /// <summary>
    /// Slide and notes page settings; every property here can be both read and written.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.Guid("91493466-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.ComImport()]
    public interface PageSetup
    {
        /// <summary>
        /// A plain int passed through unchanged; no range is enforced by this declaration.
        /// </summary>
        int FirstSlideNumber
        {
            [System.Runtime.InteropServices.DispId(2003)]
            get;
            [System.Runtime.InteropServices.DispId(2003)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Height and width are separate float properties (DispIds 2004 and 2005), each set with
        /// its own call.
        /// </summary>
        float SlideHeight
        {
            [System.Runtime.InteropServices.DispId(2004)]
            get;
            [System.Runtime.InteropServices.DispId(2004)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        float SlideWidth
        {
            [System.Runtime.InteropServices.DispId(2005)]
            get;
            [System.Runtime.InteropServices.DispId(2005)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// The size preset is an enum sent as its integer; the declaration does not tie it to the
        /// height and width values.
        /// </summary>
        PpSlideSizeType SlideSize
        {
            [System.Runtime.InteropServices.DispId(2006)]
            get;
            [System.Runtime.InteropServices.DispId(2006)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Notes and slide orientation are independent properties sharing the Office orientation
        /// enum.
        /// </summary>
        Microsoft.Office.Core.MsoOrientation NotesOrientation
        {
            [System.Runtime.InteropServices.DispId(2007)]
            get;
            [System.Runtime.InteropServices.DispId(2007)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        Microsoft.Office.Core.MsoOrientation SlideOrientation
        {
            [System.Runtime.InteropServices.DispId(2008)]
            get;
            [System.Runtime.InteropServices.DispId(2008)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }

    /// <summary>
    /// Paragraph-level text formatting; alignment and the three spacing values are settable, while
    /// Bullet only hands out a nested object.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.Guid("91493496-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.ComImport()]
    public interface ParagraphFormat
    {
        PpParagraphAlignment Alignment
        {
            [System.Runtime.InteropServices.DispId(2003)]
            get;
            [System.Runtime.InteropServices.DispId(2003)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Read-only getter that returns a BulletFormat interface; bullet settings are changed
        /// through that object, not by assigning this property.
        /// </summary>
        BulletFormat Bullet
        {
            [System.Runtime.InteropServices.DispId(2004)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Spacing values use consecutive DispIds 2008 to 2010 and pass floats through unchanged.
        /// </summary>
        float SpaceBefore
        {
            [System.Runtime.InteropServices.DispId(2008)]
            get;
            [System.Runtime.InteropServices.DispId(2008)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        float SpaceAfter
        {
            [System.Runtime.InteropServices.DispId(2009)]
            get;
            [System.Runtime.InteropServices.DispId(2009)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        float SpaceWithin
        {
            [System.Runtime.InteropServices.DispId(2010)]
            get;
            [System.Runtime.InteropServices.DispId(2010)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }

    /// <summary>
    /// Picture adjustments of an image shape: brightness and contrast as floats, the color mode as
    /// an Office enum, and a transparency color as an int.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.Guid("9149347D-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.ComImport()]
    public interface PictureFormat
    {
        /// <summary>
        /// Brightness and Contrast are plain floats with no range checked on the .NET side;
        /// out-of-range values are left to the native object.
        /// </summary>
        float Brightness
        {
            [System.Runtime.InteropServices.DispId(100)]
            get;
            [System.Runtime.InteropServices.DispId(100)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        Microsoft.Office.Core.MsoPictureColorType ColorType
        {
            [System.Runtime.InteropServices.DispId(101)]
            get;
            [System.Runtime.InteropServices.DispId(101)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        float Contrast
        {
            [System.Runtime.InteropServices.DispId(102)]
            get;
            [System.Runtime.InteropServices.DispId(102)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// The color is held as a plain int and passed through as is; this interface does not
        /// interpret it.
        /// </summary>
        int TransparencyColor
        {
            [System.Runtime.InteropServices.DispId(107)]
            get;
            [System.Runtime.InteropServices.DispId(107)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }

    /// <summary>
    /// Describes a placeholder shape; both members are read-only, so the type cannot be changed
    /// through this interface.
    /// </summary>
    [System.Runtime.InteropServices.Guid("91493477-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.ComImport()]
    public interface PlaceholderFormat
    {
        PpPlaceholderType Type
        {
            [System.Runtime.InteropServices.DispId(2003)]
            get;
        }

        /// <summary>
        /// Reports the shape type held inside the placeholder as an Office MsoShapeType value,
        /// separate from the placeholder's own PpPlaceholderType.
        /// </summary>
        Microsoft.Office.Core.MsoShapeType ContainedType
        {
            [System.Runtime.InteropServices.DispId(2005)]
            get;
        }
    }
}
