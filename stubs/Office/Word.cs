// Interop stand-in for the Office object model (Word; Office itself is not here): the interfaces and enums that
// 005's code names and its embedded interop types lack, members the code calls only; members the code uses
// late-bound return dynamic. Guids are the Office type-library IIDs/CLSIDs for the well-known types; the
// f0b4b1a4-... ones are placeholders.
using System.Collections;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
	[ComImport, TypeIdentifier, Guid("00020970-0000-0000-C000-000000000046")]
	public interface _Application
	{
		dynamic Documents { get; }
		dynamic MailingLabel { get; }
		dynamic ActiveWindow { get; }
		void Quit([Optional] ref object SaveChanges, [Optional] ref object OriginalFormat, [Optional] ref object RouteDocument);
	}

	[ComImport, Guid("00020970-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
	public interface Application : _Application
	{
	}

	[ComImport, Guid("000209FF-0000-0000-C000-000000000046")]
	public class ApplicationClass
	{
	}

	[ComImport, TypeIdentifier, Guid("0002096B-0000-0000-C000-000000000046")]
	public interface _Document
	{
		Application Application { get; }
		dynamic BuiltInDocumentProperties { get; }
		Range Content { get; }
		dynamic ContentControls { get; }
		dynamic DocumentTheme { get; }
		dynamic Fields { get; }
		dynamic Footnotes { get; }
		dynamic Hyperlinks { get; }
		dynamic InlineShapes { get; }
		dynamic ListTemplates { get; }
		dynamic MailMerge { get; }
		dynamic OMaths { get; }
		dynamic PageSetup { get; }
		dynamic Paragraphs { get; }
		dynamic Sections { get; }
		Shapes Shapes { get; }
		dynamic Tables { get; }
		dynamic TablesOfContents { get; }
		dynamic TablesOfFigures { get; }
		string WordOpenXML { get; }
		void Activate();
		void Close([Optional] ref object SaveChanges, [Optional] ref object OriginalFormat, [Optional] ref object RouteDocument);
		int ComputeStatistics(WdStatistic Statistic, [Optional] ref object IncludeFootnotesAndEndnotes);
		Range Range([Optional] ref object Start, [Optional] ref object End);
	}

	[ComImport, TypeIdentifier, Guid("0002096B-0000-0000-C000-000000000046")]
	public interface Document : _Document
	{
	}

	[ComImport, TypeIdentifier, Guid("0002095E-0000-0000-C000-000000000046")]
	public interface Range
	{
		int Start { get; }
		int End { get; }
		string Text { get; }
		dynamic Font { get; }
		dynamic Paragraphs { get; }
		dynamic ParagraphStyle { get; }
		dynamic get_Information(WdInformation Type);
	}

	[ComImport, TypeIdentifier, Guid("00020957-0000-0000-C000-000000000046")]
	public interface Paragraph
	{
		dynamic Alignment { get; }
	}

	[ComImport, TypeIdentifier, Guid("00020959-0000-0000-C000-000000000046")]
	public interface Section
	{
		dynamic Headers { get; }
		dynamic PageSetup { get; }
	}

	[ComImport, TypeIdentifier, Guid("0002092F-0000-0000-C000-000000000046")]
	public interface Field
	{
		Range Code { get; }
		Range Result { get; }
	}

	[ComImport, TypeIdentifier, Guid("0002099F-0000-0000-C000-000000000046")]
	public interface Shapes : IEnumerable
	{
		int Count { get; }
		ShapeRange Range(ref object Index);
	}

	[ComImport, TypeIdentifier, Guid("000209A0-0000-0000-C000-000000000046")]
	public interface Shape
	{
		string Name { get; }
		MsoShapeType Type { get; }
		float Left { get; set; }
		float Top { get; set; }
		float Width { get; }
		float Height { get; }
		float Rotation { get; }
		MsoTriState Visible { get; }
		MsoTriState VerticalFlip { get; }
		MsoTriState LockAspectRatio { get; }
		int LockAnchor { get; }
		WdRelativeHorizontalPosition RelativeHorizontalPosition { get; set; }
		WdRelativeVerticalPosition RelativeVerticalPosition { get; set; }
		dynamic Fill { get; }
		dynamic GroupItems { get; }
		dynamic PictureFormat { get; }
		ReflectionFormat Reflection { get; }
		dynamic TextEffect { get; }
		dynamic TextFrame { get; }
		dynamic WrapFormat { get; }
	}

	[ComImport, TypeIdentifier, Guid("000209B5-0000-0000-C000-000000000046")]
	public interface ShapeRange : IEnumerable
	{
		MsoShapeType Type { get; }
		float Left { get; }
		float Top { get; }
		WdRelativeHorizontalPosition RelativeHorizontalPosition { get; }
		WdRelativeVerticalPosition RelativeVerticalPosition { get; }
		dynamic GroupItems { get; }
		dynamic WrapFormat { get; }
		InlineShape ConvertToInlineShape();
	}

	[ComImport, TypeIdentifier, Guid("000209A8-0000-0000-C000-000000000046")]
	public interface InlineShape
	{
		Range Range { get; }
		WdInlineShapeType Type { get; }
		float Width { get; }
		float Height { get; }
		Shape ConvertToShape();
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6e01")]
	public interface ContentControl
	{
		string Title { get; }
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6e02")]
	public interface ContentControls : IEnumerable
	{
		int Count { get; }
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6e03")]
	public interface CustomLabel
	{
		string Name { get; }
		float Height { get; }
		float Width { get; }
		float HorizontalPitch { get; }
		float VerticalPitch { get; }
		float SideMargin { get; }
		float TopMargin { get; }
		int NumberAcross { get; }
		int NumberDown { get; }
		WdCustomLabelPageSize PageSize { get; }
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6e04")]
	public interface Chart
	{
		dynamic Parent { get; }
		XlChartType ChartType { get; }
		dynamic ChartStyle { get; }
		bool HasTitle { get; }
		bool HasLegend { get; }
		dynamic ChartTitle { get; }
		dynamic Legend { get; }
		dynamic ChartArea { get; }
		dynamic PlotArea { get; }
		dynamic BackWall { get; }
		dynamic Axes([Optional] object Type, XlAxisGroup AxisGroup = XlAxisGroup.xlPrimary);
		dynamic ChartGroups([Optional] object Index);
		dynamic SeriesCollection([Optional] object Index);
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6e05")]
	public interface ChartGroup
	{
		int GapWidth { get; }
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6e06")]
	public interface Series
	{
		dynamic MarkerStyle { get; }
		dynamic Values { get; }
		dynamic XValues { get; }
		dynamic Points([Optional] object Index);
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6e07")]
	public interface Point
	{
		bool SecondaryPlot { get; }
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6e08")]
	public interface DataLabel
	{
		dynamic NumberFormat { get; }
		dynamic Position { get; }
		dynamic Separator { get; }
		bool ShowCategoryName { get; }
		bool ShowLegendKey { get; }
		bool ShowPercentage { get; }
		bool ShowRange { get; }
		bool ShowSeriesName { get; }
		bool ShowValue { get; }
	}

	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdBorderType")]
	public enum WdBorderType
	{
		wdBorderBottom = -3,
	}

	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdColor")]
	public enum WdColor
	{
	}

	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdInformation")]
	public enum WdInformation
	{
		wdActiveEndAdjustedPageNumber = 1,
		wdActiveEndSectionNumber = 2,
		wdActiveEndPageNumber = 3,
	}

	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdInlineShapeType")]
	public enum WdInlineShapeType
	{
		wdInlineShapePicture = 3,
	}

	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdLineStyle")]
	public enum WdLineStyle
	{
	}

	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdLineWidth")]
	public enum WdLineWidth
	{
	}

	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdNumberingRule")]
	public enum WdNumberingRule
	{
		wdRestartContinuous = 0,
		wdRestartSection = 1,
		wdRestartPage = 2,
	}

	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdPageBorderArt")]
	public enum WdPageBorderArt
	{
	}

	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdParagraphAlignment")]
	public enum WdParagraphAlignment
	{
		wdAlignParagraphLeft = 0,
		wdAlignParagraphCenter = 1,
		wdAlignParagraphRight = 2,
		wdAlignParagraphJustify = 3,
		wdAlignParagraphDistribute = 4,
		wdAlignParagraphJustifyMed = 5,
		wdAlignParagraphJustifyHi = 7,
		wdAlignParagraphJustifyLow = 8,
		wdAlignParagraphThaiJustify = 9,
	}

	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdRelativeHorizontalPosition")]
	public enum WdRelativeHorizontalPosition
	{
	}

	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdRelativeVerticalPosition")]
	public enum WdRelativeVerticalPosition
	{
	}

	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdSaveOptions")]
	public enum WdSaveOptions
	{
		wdDoNotSaveChanges = 0,
	}

	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdStatistic")]
	public enum WdStatistic
	{
		wdStatisticPages = 2,
	}

	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdWrapType")]
	public enum WdWrapType
	{
	}

	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.XlAxisGroup")]
	public enum XlAxisGroup
	{
		xlPrimary = 1,
		xlSecondary = 2,
	}

	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.XlAxisType")]
	public enum XlAxisType
	{
		xlValue = 2,
	}

	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.XlDisplayUnit")]
	public enum XlDisplayUnit
	{
	}
}
