/*
 * Makes a workbook's data connections enumerable in foreach.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Collections;
  using System.Reflection;
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00024486-0000-0000-C000-000000000046"), TypeIdentifier, DefaultMember("_Default")]
  public interface Connections : IEnumerable
  {
    /// <summary>
    /// DispId -4 is the standard COM enumerator member. The custom marshaler turns the returned
    /// IEnumVARIANT into a .NET IEnumerator, and new hides IEnumerable.GetEnumerator so this
    /// version is called.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig), DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();
  }
}
