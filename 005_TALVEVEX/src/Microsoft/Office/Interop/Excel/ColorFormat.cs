/*
 * Exposes a shape color's RGB value as a read-write integer.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Reflection;
  using System.Runtime;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Unlike its neighbours, this interface has no InterfaceType attribute, derives from the Office
  /// _IMsoDispObj base and makes RGB the default member with DispId 0.
  /// </summary>
  [ComImport, TypeIdentifier, Guid("000C0312-0000-0000-C000-000000000046"), DefaultMember("RGB")]
  public interface ColorFormat : Microsoft.Office.Core._IMsoDispObj
  {
    // Methods, properties, and events
    int RGB { [DispId(0)] get; [DispId(0)] [param: In] set; }
  }
}
