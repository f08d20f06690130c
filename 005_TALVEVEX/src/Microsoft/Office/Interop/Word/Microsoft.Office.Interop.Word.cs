/*
 * Declares type-equivalent COM interfaces for the word processor's chart axes, borders and
 * building blocks, matched to the real types by Guid through ComImport and TypeIdentifier. An Axis
 * leads to its AxisTitle and BuildingBlockEntries indexes to BuildingBlock items, while Border
 * stands alone. Each accessor repeats its property's DispId, so get and set reach the same member
 * of the server.
 */
using System.Reflection;
using System.Runtime.InteropServices;
namespace Microsoft.Office.Interop.Word
{
	/// <summary>
	/// Scale, gridline and title settings of a chart axis. Scale values are doubles, and the
	/// gridline and title flags are plain bools rather than tri-state values.
	/// </summary>
	[TypeIdentifier]
	[Guid("7EBC66BD-F788-42C3-91F4-E8C841A69005")]
	[ComImport]
	public interface Axis
	{
		[DispId(1610743811)]
		AxisTitle AxisTitle
		{
			[DispId(1610743811)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610743816)]
		double CrossesAt
		{
			[DispId(1610743816)]
			get;
			[DispId(1610743816)]
			[param: In]
			set;
		}

		[DispId(1610743819)]
		bool HasMajorGridlines
		{
			[DispId(1610743819)]
			get;
			[DispId(1610743819)]
			[param: In]
			set;
		}

		[DispId(1610743821)]
		bool HasMinorGridlines
		{
			[DispId(1610743821)]
			get;
			[DispId(1610743821)]
			[param: In]
			set;
		}

		[DispId(1610743823)]
		bool HasTitle
		{
			[DispId(1610743823)]
			get;
			[DispId(1610743823)]
			[param: In]
			set;
		}

		[DispId(1610743828)]
		double MajorUnit
		{
			[DispId(1610743828)]
			get;
			[DispId(1610743828)]
			[param: In]
			set;
		}

		[DispId(1610743830)]
		double LogBase
		{
			[DispId(1610743830)]
			get;
			[DispId(1610743830)]
			[param: In]
			set;
		}

		[DispId(1610743836)]
		double MaximumScale
		{
			[DispId(1610743836)]
			get;
			[DispId(1610743836)]
			[param: In]
			set;
		}

		[DispId(1610743840)]
		double MinimumScale
		{
			[DispId(1610743840)]
			get;
			[DispId(1610743840)]
			[param: In]
			set;
		}

		[DispId(1610743879)]
		XlDisplayUnit DisplayUnit
		{
			[DispId(1610743879)]
			get;
			[param: In]
			[DispId(1610743879)]
			set;
		}

		[DispId(1610743883)]
		bool HasDisplayUnitLabel
		{
			[DispId(1610743883)]
			get;
			[param: In]
			[DispId(1610743883)]
			set;
		}
	}
	[Guid("8B0E45DB-3A7B-42EE-9D17-A92AF69B79C1")]
	[TypeIdentifier]
	[ComImport]
	public interface AxisTitle
	{
		[DispId(1610743820)]
		string Text
		{
			[DispId(1610743820)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1610743820)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
	}
	/// <summary>
	/// DefaultMember Visible has DispId 0, the dispatch default value, so a late-bound read of a
	/// border gives its visibility.
	/// </summary>
	[Guid("0002093B-0000-0000-C000-000000000046")]
	[ComImport]
	[DefaultMember("Visible")]
	[TypeIdentifier]
	public interface Border
	{
		[DispId(0)]
		bool Visible
		{
			[DispId(0)]
			get;
			[DispId(0)]
			[param: In]
			set;
		}

		[DispId(1)]
		WdColorIndex ColorIndex
		{
			[DispId(1)]
			get;
			[param: In]
			[DispId(1)]
			set;
		}

		[DispId(3)]
		WdLineStyle LineStyle
		{
			[DispId(3)]
			get;
			[param: In]
			[DispId(3)]
			set;
		}

		[DispId(4)]
		WdLineWidth LineWidth
		{
			[DispId(4)]
			get;
			[DispId(4)]
			[param: In]
			set;
		}

		[DispId(5)]
		WdPageBorderArt ArtStyle
		{
			[DispId(5)]
			get;
			[DispId(5)]
			[param: In]
			set;
		}

		[DispId(6)]
		int ArtWidth
		{
			[DispId(6)]
			get;
			[DispId(6)]
			[param: In]
			set;
		}

		/// <summary>
		/// Color takes a WdColor while ColorIndex takes a WdColorIndex. They are separate
		/// properties with separate DispIds, and each has its own setter.
		/// </summary>
		[DispId(7)]
		WdColor Color
		{
			[DispId(7)]
			get;
			[param: In]
			[DispId(7)]
			set;
		}
	}
	[DefaultMember("Value")]
	[Guid("BFD3FC23-F763-4FF8-826E-1AFBF598A4E7")]
	[ComImport]
	[TypeIdentifier]
	public interface BuildingBlock
	{
		[DispId(2)]
		string Name
		{
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(2)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
	}
	/// <summary>
	/// Count and Item allow index loops over the entries, and Item is the default member at DispId
	/// 0.
	/// </summary>
	[TypeIdentifier]
	[DefaultMember("Item")]
	[Guid("39709229-56A0-4E29-9112-B31DD067EBFD")]
	[ComImport]
	public interface BuildingBlockEntries
	{
		[DispId(1)]
		int Count
		{
			[DispId(1)]
			get;
		}

		/// <summary>
		/// Index is passed by reference as a VARIANT, so callers need an object variable holding
		/// the index, for example object i = 1; entries.Item(ref i).
		/// </summary>
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		BuildingBlock Item([In] [MarshalAs(UnmanagedType.Struct)] ref object Index);
	}
}
