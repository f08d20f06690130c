/*
 * Declares type-equivalent COM interfaces and chart enumerations for the presentation application.
 * Each is marked ComImport and TypeIdentifier and is matched to the real type by its Guid or by
 * its scope and name, so objects the application returns can be cast to these types. Control runs
 * from _Application through Presentations to a _Presentation, whose Slides, SlideMaster and other
 * properties lead on. Separately, TextFrame and TextFrame2 lead to text ranges, and TextFrame2
 * also leads to ThreeDFormat. Every getter and setter repeats its property's DispId, so both
 * accessors resolve to the same member of the server.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
namespace Microsoft.Office.Interop.PowerPoint
{
	/// <summary>
	/// Gives read-only access to a table background's FillFormat; there is no setter, so fill
	/// changes go through the returned object.
	/// </summary>
	[Guid("914934F8-5A91-11CF-8700-00AA0060263B")]
	[TypeIdentifier]
	[ComImport]
	public interface TableBackground
	{
		[DispId(2001)]
		FillFormat Fill
		{
			[DispId(2001)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
	/// <summary>
	/// Exposes only the table style name, read-only, marshaled from a BSTR to a .NET string.
	/// </summary>
	[Guid("914934F5-5A91-11CF-8700-00AA0060263B")]
	[ComImport]
	[TypeIdentifier]
	public interface TableStyle
	{
		[DispId(2001)]
		string Name
		{
			[DispId(2001)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
	}
	/// <summary>
	/// Text effect settings: three properties read and write Office enumerations, and Text reads
	/// and writes a BSTR string.
	/// </summary>
	[Guid("91493482-5A91-11CF-8700-00AA0060263B")]
	[TypeIdentifier]
	[ComImport]
	public interface TextEffectFormat
	{
		[DispId(100)]
		MsoTextEffectAlignment Alignment
		{
			[DispId(100)]
			get;
			[DispId(100)]
			[param: In]
			set;
		}

		[DispId(107)]
		MsoPresetTextEffectShape PresetShape
		{
			[DispId(107)]
			get;
			[DispId(107)]
			[param: In]
			set;
		}

		[DispId(108)]
		MsoPresetTextEffect PresetTextEffect
		{
			[DispId(108)]
			get;
			[DispId(108)]
			[param: In]
			set;
		}

		[DispId(110)]
		string Text
		{
			[DispId(110)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(110)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
	}
	/// <summary>
	/// Text container of a shape: TextRange is the way in to its characters, while AutoSize,
	/// VerticalAnchor and Orientation control how the frame lays that text out.
	/// </summary>
	[Guid("91493484-5A91-11CF-8700-00AA0060263B")]
	[ComImport]
	[TypeIdentifier]
	public interface TextFrame
	{
		[DispId(104)]
		MsoTextOrientation Orientation
		{
			[DispId(104)]
			get;
			[DispId(104)]
			[param: In]
			set;
		}

		/// <summary>
		/// Returned as MsoTriState rather than bool, so callers compare with MsoTriState.msoTrue
		/// instead of converting to bool.
		/// </summary>
		[DispId(2003)]
		MsoTriState HasText
		{
			[DispId(2003)]
			get;
		}

		[DispId(2004)]
		TextRange TextRange
		{
			[DispId(2004)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2007)]
		MsoVerticalAnchor VerticalAnchor
		{
			[DispId(2007)]
			get;
			[DispId(2007)]
			[param: In]
			set;
		}

		[DispId(2008)]
		PpAutoSize AutoSize
		{
			[DispId(2008)]
			get;
			[DispId(2008)]
			[param: In]
			set;
		}
	}
	/// <summary>
	/// A second text frame interface whose DispIds differ from TextFrame's (VerticalAnchor is 106
	/// here and 2007 there). The two are separate types and cannot stand in for each other even
	/// where member names match.
	/// </summary>
	[Guid("914934F9-5A91-11CF-8700-00AA0060263B")]
	[TypeIdentifier]
	[ComImport]
	public interface TextFrame2
	{
		[DispId(106)]
		MsoVerticalAnchor VerticalAnchor
		{
			[DispId(106)]
			get;
			[DispId(106)]
			[param: In]
			set;
		}

		[DispId(109)]
		MsoPresetTextEffect WordArtFormat
		{
			[DispId(109)]
			get;
			[DispId(109)]
			[param: In]
			set;
		}

		/// <summary>
		/// Returns the ThreeDFormat declared below, giving 3-D depth, bevel and rotation settings
		/// for this frame.
		/// </summary>
		[DispId(112)]
		ThreeDFormat ThreeD
		{
			[DispId(112)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(113)]
		MsoTriState HasText
		{
			[DispId(113)]
			get;
		}

		/// <summary>
		/// Returns a TextRange2, not the TextRange declared below, so code written against
		/// TextRange does not apply to it.
		/// </summary>
		[DispId(114)]
		TextRange2 TextRange
		{
			[DispId(114)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(115)]
		TextColumn2 Column
		{
			[DispId(115)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
	/// <summary>
	/// DefaultMember names Text, which carries DispId 0, the dispatch default value, so a
	/// late-bound read of the range yields its text.
	/// </summary>
	[DefaultMember("Text")]
	[Guid("9149348F-5A91-11CF-8700-00AA0060263B")]
	[TypeIdentifier]
	[ComImport]
	public interface TextRange : Collection, IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard new-enum member. The custom marshaler turns the returned
		/// enumerator into an IEnumerator so foreach works over the range, and new hides the
		/// GetEnumerator inherited from Collection so this marshaled version is used.
		/// </summary>
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[DispId(2003)]
		ActionSettings ActionSettings
		{
			[DispId(2003)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Omitting both arguments sends -1 for Start and for Length. The result is another
		/// TextRange, so calls can chain, for example Paragraphs(2, 1).Characters(1, 5).
		/// </summary>
		[DispId(2010)]
		[return: MarshalAs(UnmanagedType.Interface)]
		TextRange Paragraphs([In] int Start = -1, [In] int Length = -1);

		[DispId(2013)]
		[return: MarshalAs(UnmanagedType.Interface)]
		TextRange Characters([In] int Start = -1, [In] int Length = -1);

		[DispId(0)]
		string Text
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(0)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(2022)]
		Font Font
		{
			[DispId(2022)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2023)]
		ParagraphFormat ParagraphFormat
		{
			[DispId(2023)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[DispId(2024)]
		int IndentLevel
		{
			[DispId(2024)]
			get;
			[DispId(2024)]
			[param: In]
			set;
		}

		/// <summary>
		/// With only FindWhat supplied, After is 0 and both MatchCase and WholeWords are msoFalse.
		/// The result is a TextRange that can be read or edited like any other.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(2033)]
		TextRange Find([In] [MarshalAs(UnmanagedType.BStr)] string FindWhat, [In] int After = 0, [In] MsoTriState MatchCase = MsoTriState.msoFalse, [In] MsoTriState WholeWords = MsoTriState.msoFalse);
	}
	/// <summary>
	/// Holds 3-D settings as floats and Office enumerations. PresetThreeDFormat and PresetCamera
	/// have no setters, so those presets can be read but not applied through this interface.
	/// </summary>
	[Guid("91493483-5A91-11CF-8700-00AA0060263B")]
	[ComImport]
	[TypeIdentifier]
	public interface ThreeDFormat
	{
		[DispId(100)]
		float Depth
		{
			[DispId(100)]
			get;
			[DispId(100)]
			[param: In]
			set;
		}

		[DispId(101)]
		ColorFormat ExtrusionColor
		{
			[DispId(101)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(107)]
		MsoPresetMaterial PresetMaterial
		{
			[DispId(107)]
			get;
			[DispId(107)]
			[param: In]
			set;
		}

		[DispId(108)]
		MsoPresetThreeDFormat PresetThreeDFormat
		{
			[DispId(108)]
			get;
		}

		[DispId(109)]
		float RotationX
		{
			[DispId(109)]
			get;
			[DispId(109)]
			[param: In]
			set;
		}

		/// <summary>
		/// Top and bottom bevels each have their own type, inset and depth properties with separate
		/// DispIds, so setting one side leaves the other unchanged.
		/// </summary>
		[DispId(114)]
		MsoBevelType BevelTopType
		{
			[DispId(114)]
			get;
			[DispId(114)]
			[param: In]
			set;
		}

		[DispId(115)]
		float BevelTopInset
		{
			[DispId(115)]
			get;
			[DispId(115)]
			[param: In]
			set;
		}

		[DispId(116)]
		float BevelTopDepth
		{
			[DispId(116)]
			get;
			[DispId(116)]
			[param: In]
			set;
		}

		[DispId(117)]
		MsoBevelType BevelBottomType
		{
			[DispId(117)]
			get;
			[DispId(117)]
			[param: In]
			set;
		}

		[DispId(118)]
		float BevelBottomInset
		{
			[DispId(118)]
			get;
			[DispId(118)]
			[param: In]
			set;
		}

		[DispId(119)]
		float BevelBottomDepth
		{
			[DispId(119)]
			get;
			[DispId(119)]
			[param: In]
			set;
		}

		[DispId(120)]
		MsoPresetCamera PresetCamera
		{
			[DispId(120)]
			get;
		}

		[DispId(121)]
		float RotationZ
		{
			[DispId(121)]
			get;
			[DispId(121)]
			[param: In]
			set;
		}

		[DispId(122)]
		float ContourWidth
		{
			[DispId(122)]
			get;
			[DispId(122)]
			[param: In]
			set;
		}

		[DispId(123)]
		ColorFormat ContourColor
		{
			[DispId(123)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
	/// <summary>
	/// Chart axis tick labels: NumberFormat is a format string passed as a BSTR, and Font returns
	/// the ChartFont used to style the labels.
	/// </summary>
	[ComImport]
	[TypeIdentifier]
	[Guid("92D41A78-F07E-4CA4-AF6F-BEF486AA4E6F")]
	public interface TickLabels
	{
		[DispId(2003)]
		ChartFont Font
		{
			[DispId(2003)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2005)]
		string NumberFormat
		{
			[DispId(2005)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(2005)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
	}
	/// <summary>
	/// Animation timeline of a slide: MainSequence and InteractiveSequences are read-only handles
	/// to the sequence objects.
	/// </summary>
	[TypeIdentifier]
	[Guid("914934DC-5A91-11CF-8700-00AA0060263B")]
	[ComImport]
	public interface TimeLine
	{
		[DispId(2003)]
		Sequence MainSequence
		{
			[DispId(2003)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2004)]
		Sequences InteractiveSequences
		{
			[DispId(2004)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
	/// <summary>
	/// Enum values cross to the server unchanged, so each member must keep its exact number. The
	/// TypeIdentifier scope and name make this enum type-equivalent to the one of that name.
	/// </summary>
	[Guid("9F3A2942-5BA4-4578-B6E3-4819C4CAD7B0")]
	[TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.XlAxisGroup")]
	public enum XlAxisGroup
	{
		xlPrimary = 1,
		xlSecondary = 2
	}
	[TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.XlLegendPosition")]
	[Guid("DB4B1313-F371-453B-9ECA-9C9495FC23AD")]
	public enum XlLegendPosition
	{
		/// <summary>
		/// Values are neither contiguous nor ordered, and most are negative. Members must keep
		/// these exact numbers, so none may be renumbered or given a value by position.
		/// </summary>
		xlLegendPositionBottom = -4107,
		xlLegendPositionCorner = 2,
		xlLegendPositionLeft = -4131,
		xlLegendPositionRight = -4152,
		xlLegendPositionTop = -4160,
		xlLegendPositionCustom = -4161
	}
	[Guid("12B55737-A883-42FF-B5F7-D7360E7B97B4")]
	[TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.XlMarkerStyle")]
	public enum XlMarkerStyle
	{
		xlMarkerStyleAutomatic = -4105,
		xlMarkerStyleCircle = 8,
		xlMarkerStyleDash = -4115,
		xlMarkerStyleDiamond = 2,
		xlMarkerStyleDot = -4118,
		/// <summary>
		/// Shares -4142 with xlTickMarkNone below; the enums stay separate types, so moving a value
		/// between them needs an explicit cast.
		/// </summary>
		xlMarkerStyleNone = -4142,
		xlMarkerStylePicture = -4147,
		xlMarkerStylePlus = 9,
		xlMarkerStyleSquare = 1,
		xlMarkerStyleStar = 5,
		xlMarkerStyleTriangle = 3,
		xlMarkerStyleX = -4168
	}
	[Guid("6D1EDF65-FB90-465C-8777-015D7028E975")]
	[TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.XlTickMark")]
	public enum XlTickMark
	{
		xlTickMarkCross = 4,
		xlTickMarkInside = 2,
		xlTickMarkNone = -4142,
		xlTickMarkOutside = 3
	}
	/// <summary>
	/// Root of the automation flow. Quit asks the application to exit, so it comes last, after work
	/// on the presentations reached through Presentations.
	/// </summary>
	[TypeIdentifier]
	[Guid("91493442-5A91-11CF-8700-00AA0060263B")]
	[DefaultMember("Name")]
	[ComImport]
	public interface _Application
	{
		[DispId(2001)]
		Presentations Presentations
		{
			[DispId(2001)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2021)]
		void Quit();
	}
	/// <summary>
	/// One open presentation. Slides, SlideMaster, PageSetup, Designs and SectionProperties are
	/// read-only entry points, and Close takes no arguments and returns nothing.
	/// </summary>
	[TypeIdentifier]
	[Guid("9149349D-5A91-11CF-8700-00AA0060263B")]
	[ComImport]
	public interface _Presentation
	{
		[DispId(2003)]
		Master SlideMaster
		{
			[DispId(2003)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2008)]
		string TemplateName
		{
			[DispId(2008)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(2011)]
		Slides Slides
		{
			[DispId(2011)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2012)]
		PageSetup PageSetup
		{
			[DispId(2012)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2015)]
		SlideShowSettings SlideShowSettings
		{
			[DispId(2015)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2039)]
		void Close();

		[DispId(2063)]
		Designs Designs
		{
			[DispId(2063)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2111)]
		SectionProperties SectionProperties
		{
			[DispId(2111)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
