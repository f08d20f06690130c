/*
 * Declares the COM interface through which managed code reads and changes one Excel drawing shape:
 * its shape type, position and size, and the objects it leads to, such as its text effect,
 * hyperlink, corner cells and SmartArt. Every call goes through IDispatch by the DispId on each
 * accessor, so those numbers, not the order of the members, pick the Excel member that runs.
 * ComImport, Guid and TypeIdentifier let this local interface match the Excel type with the same
 * identifier.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[ComImport]
	[Guid("00024439-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Shape
	{
		Microsoft.Office.Core.MsoAutoShapeType AutoShapeType
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(1693)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(1693)]
			[param: In]
			set;
		}

		/// <summary>
		/// Height, Width, Left and Top each pair a getter and a setter under one DispId. The two
		/// halves must keep the same id, or a read and a write would reach different Excel members.
		/// </summary>
		float Height
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(123)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(123)]
			[param: In]
			set;
		}

		float Left
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(127)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(127)]
			[param: In]
			set;
		}

		TextEffectFormat TextEffect { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(1702)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		float Top
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(126)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(126)]
			[param: In]
			set;
		}

		Microsoft.Office.Core.MsoShapeType Type { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(108)] get; }

		float Width
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(122)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(122)]
			[param: In]
			set;
		}

		Hyperlink Hyperlink { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(1706)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		Range TopLeftCell { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(620)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		Range BottomRightCell { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(615)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		Microsoft.Office.Core.SmartArt SmartArt { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(2919)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
