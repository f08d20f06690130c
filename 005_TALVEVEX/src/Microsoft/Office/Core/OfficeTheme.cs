namespace Microsoft.Office.Core
{


    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Root theme object that defines a set of theme properties that control the appearance
    /// of document elements, fills, lines, fonts, and effects.
    /// </summary>
    [Guid("000C03A0-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public interface OfficeTheme : _IMsoDispObj
    {
        /// <summary>
        /// Read-only ThemeColorScheme object represents a collection of RGB values assigned to
        /// colors for use in content such as tables, shapes, and text.
        /// </summary>
        [DispId(2)]
        ThemeColorScheme ThemeColorScheme { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
