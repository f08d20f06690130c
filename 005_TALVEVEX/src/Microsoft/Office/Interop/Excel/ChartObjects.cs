/*
 * Lets callers count the embedded charts on a sheet and enumerate them through the IEnumerable
 * base.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Collections;
  using System.Reflection;
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Count is read-only and fetched through DispId 118.
  /// </summary>
  [ComImport, TypeIdentifier, Guid("000208D0-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), DefaultMember("_Default")]
  public interface ChartObjects : IEnumerable
  {
    // Methods, properties, and events
    int Count { [MethodImpl(MethodImplOptions.PreserveSig), DispId(118)] get; }
  }
}
