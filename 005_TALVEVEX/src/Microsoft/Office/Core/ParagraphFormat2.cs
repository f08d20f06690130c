namespace Microsoft.Office.Core
{


    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Represents the paragraph formatting for a text range.
    /// </summary>
    [Guid("000C0399-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public interface ParagraphFormat2 : _IMsoDispObj
    {
        /// <summary>
        /// Performs as described for <see cref="MsoParagraphAlignment"/> for the ParagraphFormat.Alignment property.
        /// </summary>
        [DispId(2)]
        MsoParagraphAlignment Alignment { get; [param: In] set; }

        /// <summary>
        /// Returns or sets the point size of the first line in the paragraph, measured from the left indent.
        /// </summary>
        /// <remarks>
        /// The identifier of this property is DISPID_PARAGRAPHFORMAT_FIRSTLINEINDENT.
        /// </remarks>
        [DispId(6)]
        float FirstLineIndent { get; [param: In] set; }

        /// <summary>
        /// Returns or sets the indentation of the entire paragraph except for the first line, in points (1 point = 1/72 inch).
        /// </summary>
        /// <remarks>
        /// The identifier of this property is DISPID_PARAGRAPHFORMAT_LEFTINDENT.
        /// </remarks>
        [DispId(9)]
        float LeftIndent { get; [param: In] set; }
    }
}
