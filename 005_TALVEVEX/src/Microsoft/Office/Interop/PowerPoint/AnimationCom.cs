/*
 * Declares COM interface definitions for PowerPoint animation scale effects, sections, effect
 * sequences, chart series, shadows, shape nodes, shapes, slide show settings and transitions,
 * slides, sounds and tables. [ComImport] together with [TypeIdentifier] and a [Guid] lets the
 * runtime treat each definition as the same type as the interop interface with that GUID, so
 * objects returned by the running application can be used through them. Every member carries a
 * DispId that selects the dispatch member it reaches, so renumbering one sends the call to a
 * different property or method. Collections expose typed indexers and enumerators, so a caller can
 * go from Slides to Shapes to a slide's Sequence and its Effect objects.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint
{
	/// <summary>
	/// Each float property pairs a getter and a setter under one DispId, and [param:In] marks the
	/// assigned value as passed only into the call, never copied back.
	/// </summary>
	[ComImport]
	[Guid("914934E7-5A91-11CF-8700-00AA0060263B")]
	[TypeIdentifier]
	public interface ScaleEffect
	{
		float ByX
		{
			[DispId(2003)] get;
			[DispId(2003)] [param:In] set;
		}

		float ByY
		{
			[DispId(2004)] get;
			[DispId(2004)] [param:In] set;
		}

		float FromX
		{
			[DispId(2005)] get;
			[DispId(2005)] [param:In] set;
		}

		float FromY
		{
			[DispId(2006)] get;
			[DispId(2006)] [param:In] set;
		}

		float ToX
		{
			[DispId(2007)] get;
			[DispId(2007)] [param:In] set;
		}

		float ToY
		{
			[DispId(2008)] get;
			[DispId(2008)] [param:In] set;
		}
	}

	/// <summary>
	/// Every method takes a section index, so a caller reads Count first and loops over section
	/// indexes within that range.
	/// </summary>
	[ComImport]
	[Guid("BA72E551-4FF5-48F4-8215-5505F990966F")]
	[TypeIdentifier]
	public interface SectionProperties
	{
		int Count
		{
			[DispId(2003)] get;
		}

		/// <summary>
		/// The string returns as a BSTR and is converted to a managed string by the marshaler.
		/// </summary>
		[DispId(2004)]
		[return:MarshalAs(UnmanagedType.BStr)]
		string Name([In] int sectionIndex);

		/// <summary>
		/// A caller can combine this with FirstSlide to get a section's slide range; for example,
		/// FirstSlide 4 with SlidesCount 3 would cover slides 4, 5 and 6.
		/// </summary>
		[DispId(2006)]
		int SlidesCount([In] int sectionIndex);

		[DispId(2007)]
		int FirstSlide([In] int sectionIndex);
	}

	/// <summary>
	/// The new modifier hides the inherited Count and indexer from Collection, so calls made
	/// through Sequence use DispId 11 and 0 and return a typed Effect instead of the base member's
	/// result.
	/// </summary>
	[ComImport]
	[Guid("914934DE-5A91-11CF-8700-00AA0060263B")]
	[TypeIdentifier]
	public interface Sequence : Collection, System.Collections.IEnumerable
	{
		new int Count
		{
			[DispId(11)] get;
		}

		new Effect this[[In] int Index]
		{
			[DispId(0)] [return:MarshalAs(UnmanagedType.Interface)] get;
		}

		/// <summary>
		/// The Shape argument is passed as a COM interface pointer, so it must be an object
		/// obtained from the application and not a managed implementation.
		/// </summary>
		[DispId(2005)]
		[return:MarshalAs(UnmanagedType.Interface)]
		Effect FindFirstAnimationFor([In] [MarshalAs(UnmanagedType.Interface)] Shape Shape);
	}

	/// <summary>
	/// Like Sequence, this hides the inherited Count and indexer so that the indexer hands back a
	/// typed Sequence.
	/// </summary>
	[ComImport]
	[TypeIdentifier]
	[Guid("914934DD-5A91-11CF-8700-00AA0060263B")]
	public interface Sequences : Collection, System.Collections.IEnumerable
	{
		new int Count
		{
			[DispId(11)] get;
		}

		new Sequence this[[In] int Index]
		{
			[DispId(0)] [return:MarshalAs(UnmanagedType.Interface)] get;
		}
	}

	[ComImport]
	[TypeIdentifier]
	[Guid("92D41A75-F07E-4CA4-AF6F-BEF486AA4E6F")]
	public interface Series
	{
		/// <summary>
		/// Index is an optional VARIANT, so C# may omit it and Type.Missing is sent, and the
		/// IDispatch result comes back as dynamic and is used late-bound.
		/// </summary>
		[DispId(157)]
		[return:MarshalAs(UnmanagedType.IDispatch)]
		dynamic DataLabels([In]
			[Optional]
			[MarshalAs(UnmanagedType.Struct)] object Index);

		bool HasDataLabels
		{
			[DispId(78)] get;
			[DispId(78)] [param:In] set;
		}

		int MarkerBackgroundColor
		{
			[DispId(73)] get;
			[DispId(73)] [param:In] set;
		}

		int MarkerSize
		{
			[DispId(231)] get;
			[DispId(231)] [param:In] set;
		}

		XlMarkerStyle MarkerStyle
		{
			[DispId(72)] get;
			[DispId(72)] [param:In] set;
		}

		string Name
		{
			[DispId(110)] [return:MarshalAs(UnmanagedType.BStr)] get;
			[DispId(110)] [param:In] [param:MarshalAs(UnmanagedType.BStr)] set;
		}

		[DispId(70)]
		[return:MarshalAs(UnmanagedType.IDispatch)]
		dynamic Points([In]
			[Optional]
			[MarshalAs(UnmanagedType.Struct)] object Index);

		Microsoft.Office.Core.XlChartType ChartType
		{
			[DispId(1400)] get;
			[DispId(1400)] [param:In] set;
		}

		/// <summary>
		/// Values and XValues cross as VARIANTs, so the getter returns whatever the application
		/// packs into the variant, and the setter accepts any object the marshaler can convert.
		/// </summary>
		object Values
		{
			[DispId(164)] [return:MarshalAs(UnmanagedType.Struct)] get;
			[DispId(164)] [param:In] [param:MarshalAs(UnmanagedType.Struct)] set;
		}

		object XValues
		{
			[DispId(1111)] [return:MarshalAs(UnmanagedType.Struct)] get;
			[DispId(1111)] [param:In] [param:MarshalAs(UnmanagedType.Struct)] set;
		}
	}

	[ComImport]
	[TypeIdentifier]
	[Guid("91493480-5A91-11CF-8700-00AA0060263B")]
	public interface ShadowFormat
	{
		ColorFormat ForeColor
		{
			[DispId(100)] [return:MarshalAs(UnmanagedType.Interface)] get;
			[DispId(100)] [param:In] [param:MarshalAs(UnmanagedType.Interface)] set;
		}

		float OffsetX
		{
			[DispId(102)] get;
			[DispId(102)] [param:In] set;
		}

		float OffsetY
		{
			[DispId(103)] get;
			[DispId(103)] [param:In] set;
		}

		float Transparency
		{
			[DispId(104)] get;
			[DispId(104)] [param:In] set;
		}

		/// <summary>
		/// MsoShadowType and MsoShadowStyle come from the shared Office core library, not from this
		/// namespace.
		/// </summary>
		Microsoft.Office.Core.MsoShadowType Type
		{
			[DispId(105)] get;
			[DispId(105)] [param:In] set;
		}

		Microsoft.Office.Core.MsoShadowStyle Style
		{
			[DispId(107)] get;
			[DispId(107)] [param:In] set;
		}

		float Blur
		{
			[DispId(108)] get;
			[DispId(108)] [param:In] set;
		}
	}

	[ComImport]
	[TypeIdentifier]
	[Guid("91493487-5A91-11CF-8700-00AA0060263B")]
	public interface ShapeNode
	{
		Microsoft.Office.Core.MsoSegmentType SegmentType
		{
			[DispId(102)] get;
		}
	}

	/// <summary>
	/// DefaultMember names Item for late-bound default access, while foreach uses the GetEnumerator
	/// declared below.
	/// </summary>
	[ComImport]
	[DefaultMember("Item")]
	[TypeIdentifier]
	[Guid("91493486-5A91-11CF-8700-00AA0060263B")]
	public interface ShapeNodes : System.Collections.IEnumerable
	{
		int Count
		{
			[DispId(2)] get;
		}

		/// <summary>
		/// DispId -4 is the standard new-enumerator member; the custom marshaler wraps the returned
		/// IEnumVARIANT as an IEnumerator so foreach works over the nodes.
		/// </summary>
		[DispId(-4)]
		[return:MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
	}

	[ComImport]
	[TypeIdentifier]
	[Guid("9149347A-5A91-11CF-8700-00AA0060263B")]
	[DefaultMember("Item")]
	public interface ShapeRange : System.Collections.IEnumerable
	{
		FillFormat Fill
		{
			[DispId(107)] [return:MarshalAs(UnmanagedType.Interface)] get;
		}
	}

	[ComImport]
	[Guid("91493475-5A91-11CF-8700-00AA0060263B")]
	[TypeIdentifier]
	public interface Shapes : System.Collections.IEnumerable
	{
		int Count
		{
			[DispId(2)] get;
		}

		/// <summary>
		/// The index is marshalled as a VARIANT, so a caller can pass either an integer position or
		/// a shape name as a string.
		/// </summary>
		Shape this[[In]
			[MarshalAs(UnmanagedType.Struct)] object Index]
		{
			[DispId(0)] [return:MarshalAs(UnmanagedType.Interface)] get;
		}

		[DispId(-4)]
		[return:MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// HasTitle is an MsoTriState rather than a bool, so compare it with MsoTriState.msoTrue
		/// instead of treating it as true or false.
		/// </summary>
		Microsoft.Office.Core.MsoTriState HasTitle
		{
			[DispId(2004)] get;
		}

		Shape Title
		{
			[DispId(2006)] [return:MarshalAs(UnmanagedType.Interface)] get;
		}
	}

	[ComImport]
	[TypeIdentifier]
	[Guid("9149345A-5A91-11CF-8700-00AA0060263B")]
	public interface SlideShowSettings
	{
		/// <summary>
		/// PointerColor and NamedSlideShows have getters only; a caller changes the returned
		/// objects in place instead of assigning new ones.
		/// </summary>
		ColorFormat PointerColor
		{
			[DispId(2003)] [return:MarshalAs(UnmanagedType.Interface)] get;
		}

		NamedSlideShows NamedSlideShows
		{
			[DispId(2004)] [return:MarshalAs(UnmanagedType.Interface)] get;
		}

		PpSlideShowAdvanceMode AdvanceMode
		{
			[DispId(2007)] get;
			[DispId(2007)] [param:In] set;
		}

		/// <summary>
		/// These tri-state flags should be set with msoTrue or msoFalse, since a plain bool cast
		/// does not match the enum's values.
		/// </summary>
		Microsoft.Office.Core.MsoTriState LoopUntilStopped
		{
			[DispId(2009)] get;
			[DispId(2009)] [param:In] set;
		}

		PpSlideShowType ShowType
		{
			[DispId(2010)] get;
			[DispId(2010)] [param:In] set;
		}

		Microsoft.Office.Core.MsoTriState ShowWithNarration
		{
			[DispId(2011)] get;
			[DispId(2011)] [param:In] set;
		}

		Microsoft.Office.Core.MsoTriState ShowWithAnimation
		{
			[DispId(2012)] get;
			[DispId(2012)] [param:In] set;
		}

		/// <summary>
		/// The name is only meaningful when RangeType selects a named show; both are independent
		/// settings that callers must set together.
		/// </summary>
		string SlideShowName
		{
			[DispId(2013)] [return:MarshalAs(UnmanagedType.BStr)] get;
			[DispId(2013)] [param:In] [param:MarshalAs(UnmanagedType.BStr)] set;
		}

		PpSlideShowRangeType RangeType
		{
			[DispId(2014)] get;
			[DispId(2014)] [param:In] set;
		}
	}

	[ComImport]
	[TypeIdentifier]
	[Guid("91493471-5A91-11CF-8700-00AA0060263B")]
	public interface SlideShowTransition
	{
		Microsoft.Office.Core.MsoTriState AdvanceOnTime
		{
			[DispId(2004)] get;
			[DispId(2004)] [param:In] set;
		}

		float AdvanceTime
		{
			[DispId(2005)] get;
			[DispId(2005)] [param:In] set;
		}

		PpEntryEffect EntryEffect
		{
			[DispId(2006)] get;
			[DispId(2006)] [param:In] set;
		}

		Microsoft.Office.Core.MsoTriState Hidden
		{
			[DispId(2007)] get;
			[DispId(2007)] [param:In] set;
		}

		/// <summary>
		/// There is no setter; the sound is changed through the Name and Type of the returned
		/// SoundEffect.
		/// </summary>
		SoundEffect SoundEffect
		{
			[DispId(2009)] [return:MarshalAs(UnmanagedType.Interface)] get;
		}

		float Duration
		{
			[DispId(2011)] get;
			[DispId(2011)] [param:In] set;
		}
	}

	[ComImport]
	[Guid("91493469-5A91-11CF-8700-00AA0060263B")]
	[TypeIdentifier]
	public interface Slides : Collection, System.Collections.IEnumerable
	{
		/// <summary>
		/// As with ShapeNodes, this enumerator wraps IEnumVARIANT, and new hides the enumerator
		/// inherited through Collection.
		/// </summary>
		[DispId(-4)]
		[return:MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();

		new int Count
		{
			[DispId(11)] get;
		}

		/// <summary>
		/// The VARIANT index accepts a number or a name, and the result is a typed Slide in place
		/// of the base indexer's result.
		/// </summary>
		new Slide this[[In]
			[MarshalAs(UnmanagedType.Struct)] object Index]
		{
			[DispId(0)] [return:MarshalAs(UnmanagedType.Interface)] get;
		}
	}

	[ComImport]
	[Guid("91493472-5A91-11CF-8700-00AA0060263B")]
	[TypeIdentifier]
	public interface SoundEffect
	{
		string Name
		{
			[DispId(2003)] [return:MarshalAs(UnmanagedType.BStr)] get;
			[DispId(2003)] [param:In] [param:MarshalAs(UnmanagedType.BStr)] set;
		}

		PpSoundEffectType Type
		{
			[DispId(2004)] get;
			[DispId(2004)] [param:In] set;
		}
	}

	[ComImport]
	[TypeIdentifier]
	[Guid("914934C3-5A91-11CF-8700-00AA0060263B")]
	public interface Table
	{
		Columns Columns
		{
			[DispId(2003)] [return:MarshalAs(UnmanagedType.Interface)] get;
		}

		Rows Rows
		{
			[DispId(2004)] [return:MarshalAs(UnmanagedType.Interface)] get;
		}

		/// <summary>
		/// The row index comes first and the column index second, so Cell(2, 3) is the cell in row
		/// 2, column 3.
		/// </summary>
		[DispId(2005)]
		[return:MarshalAs(UnmanagedType.Interface)]
		Cell Cell([In] int Row,
			[In] int Column);

		bool FirstRow
		{
			[DispId(2008)] get;
			[DispId(2008)] [param:In] set;
		}

		bool HorizBanding
		{
			[DispId(2012)] get;
			[DispId(2012)] [param:In] set;
		}

		bool VertBanding
		{
			[DispId(2013)] get;
			[DispId(2013)] [param:In] set;
		}

		/// <summary>
		/// Style and Background have getters only and return COM objects that the caller works on
		/// directly.
		/// </summary>
		TableStyle Style
		{
			[DispId(2014)] [return:MarshalAs(UnmanagedType.Interface)] get;
		}

		TableBackground Background
		{
			[DispId(2015)] [return:MarshalAs(UnmanagedType.Interface)] get;
		}
	}

}
