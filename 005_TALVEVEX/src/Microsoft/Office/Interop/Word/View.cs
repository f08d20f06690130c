/*
 * Declares a COM-imported Word view interface whose only member, Zoom, is read through dispatch ID
 * 10 and marshalled as a COM interface.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [TypeIdentifier]
    [Guid("000209A5-0000-0000-C000-000000000046")]
    [ComImport]
    [DefaultMember("Type")]
    public interface View
    {
        Zoom Zoom { [DispId(10)]  [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
