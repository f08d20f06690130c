// Interop stand-in for the Office object model (Excel; Office itself is not here): the interfaces and enums that
// 005's code names and its embedded interop types lack, members the code calls only; members the code uses
// late-bound return dynamic. Worksheet.Range[...] is an indexed property in Office, which C# source cannot
// declare, so it is late-bound (dynamic) here. Guids are the Office type-library IIDs/CLSIDs for the well-known
// types; the f0b4b1a4-... ones are placeholders.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[ComImport, TypeIdentifier, Guid("000208D5-0000-0000-C000-000000000046")]
	public interface _Application
	{
		dynamic Workbooks { get; }
		void Quit();
	}

	[ComImport, Guid("000208D5-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
	public interface Application : _Application
	{
	}

	[ComImport, Guid("00024500-0000-0000-C000-000000000046")]
	public class ApplicationClass
	{
	}

	[ComImport, TypeIdentifier, Guid("000208DA-0000-0000-C000-000000000046")]
	public interface _Workbook
	{
		string Path { get; }
		bool HasPassword { get; }
		dynamic CustomDocumentProperties { get; }
		dynamic Names { get; }
		Sheets Sheets { get; }
		Sheets Worksheets { get; }
		dynamic Windows { get; }
		void Close([Optional] object SaveChanges, [Optional] object Filename, [Optional] object RouteWorkbook);
	}

	[ComImport, TypeIdentifier, Guid("000208D8-0000-0000-C000-000000000046")]
	public interface _Worksheet
	{
		string Name { get; }
		XlSheetVisibility Visible { get; }
		Tab Tab { get; }
		dynamic Range { get; }
		Shapes Shapes { get; }
		dynamic ListObjects { get; }
		dynamic ChartObjects([Optional] object Index);
		dynamic PivotTables([Optional] object Index);
		void Activate();
	}

	[ComImport, TypeIdentifier, Guid("000208D8-0000-0000-C000-000000000046")]
	public interface Worksheet : _Worksheet
	{
	}

	[ComImport, TypeIdentifier, Guid("000208D6-0000-0000-C000-000000000046")]
	public interface _Chart
	{
		string Name { get; }
		Tab Tab { get; }
		dynamic ChartArea { get; }
		dynamic PlotArea { get; }
		dynamic BackWall { get; }
		dynamic ChartGroups([Optional] object Index);
		dynamic SeriesCollection([Optional] object Index);
	}

	[ComImport, TypeIdentifier, Guid("000208D6-0000-0000-C000-000000000046")]
	public interface Chart : _Chart
	{
	}

	[ComImport, TypeIdentifier, Guid("00020846-0000-0000-C000-000000000046")]
	public interface Range
	{
		dynamic Text { get; }
		dynamic Value2 { get; }
		dynamic HasFormula { get; }
		Borders Borders { get; }
		dynamic Validation { get; }
	}

	[ComImport, TypeIdentifier, Guid("000208B4-0000-0000-C000-000000000046")]
	public interface PageSetup
	{
		double LeftMargin { get; }
		double RightMargin { get; }
		double TopMargin { get; }
		double BottomMargin { get; }
		double HeaderMargin { get; }
		double FooterMargin { get; }
		string LeftHeader { get; }
		string CenterHeader { get; }
		string RightHeader { get; }
		string LeftFooter { get; }
		string CenterFooter { get; }
		string RightFooter { get; }
		bool CenterHorizontally { get; }
		bool CenterVertically { get; }
		dynamic Orientation { get; }
		dynamic PaperSize { get; }
		dynamic Zoom { get; }
		dynamic FitToPagesWide { get; }
		dynamic FitToPagesTall { get; }
		string PrintArea { get; }
		string PrintTitleRows { get; }
		string PrintTitleColumns { get; }
	}

	[ComImport, TypeIdentifier, Guid("0002086B-0000-0000-C000-000000000046")]
	public interface Series
	{
		dynamic Values { get; }
		dynamic XValues { get; }
	}

	[ComImport, TypeIdentifier, Guid("00020870-0000-0000-C000-000000000046")]
	public interface Interior
	{
	}

	[ComImport, TypeIdentifier, Guid("00024431-0000-0000-C000-000000000046")]
	public interface Hyperlink
	{
		string Address { get; }
	}

	[ComImport, TypeIdentifier, Guid("000C0317-0000-0000-C000-000000000046")]
	public interface LineFormat
	{
	}

	[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlAutoFilterOperator")]
	public enum XlAutoFilterOperator
	{
	}

	[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlBordersIndex")]
	public enum XlBordersIndex
	{
		xlDiagonalDown = 5,
		xlDiagonalUp = 6,
		xlEdgeLeft = 7,
		xlEdgeTop = 8,
		xlEdgeBottom = 9,
		xlEdgeRight = 10,
		xlInsideVertical = 11,
		xlInsideHorizontal = 12,
	}

	[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlColorIndex")]
	public enum XlColorIndex
	{
	}

	[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlFormatConditionOperator")]
	public enum XlFormatConditionOperator
	{
		xlBetween = 1,
		xlNotBetween = 2,
		xlEqual = 3,
		xlNotEqual = 4,
		xlGreater = 5,
		xlLess = 6,
		xlGreaterEqual = 7,
		xlLessEqual = 8,
	}

	[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlHAlign")]
	public enum XlHAlign
	{
	}

	[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlSheetVisibility")]
	public enum XlSheetVisibility
	{
		xlSheetVisible = -1,
		xlSheetHidden = 0,
		xlSheetVeryHidden = 2,
	}

	[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlSortOrder")]
	public enum XlSortOrder
	{
	}

	[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlSparkType")]
	public enum XlSparkType
	{
	}

	[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlVAlign")]
	public enum XlVAlign
	{
	}
}
