/*
 * Gives read-only access to the TextRange2 of a text frame through dispatch member 114. The
 * interface derives from _IMsoDispObj and is dual by default.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[TypeIdentifier]
	[Guid("000C0398-0000-0000-C000-000000000046")]
	[ComImport]
	public interface TextFrame2 : Microsoft.Office.Core._IMsoDispObj
	{
		Microsoft.Office.Core.TextRange2 TextRange { [return: MarshalAs(UnmanagedType.Interface)] [DispId(114)] get; }
	}
}
