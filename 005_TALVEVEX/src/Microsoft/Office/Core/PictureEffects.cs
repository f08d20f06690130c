namespace Microsoft.Office.Core
{


    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Represents a single picture effect.
    /// </summary>
    [Guid("000C03D1-0000-0000-C000-000000000046")]
    [DefaultMemberAttribute("Type")]
    [TypeIdentifier()]
    [ComImport()]
    public interface PictureEffect : _IMsoDispObj
    {
        /// <summary>
        /// Returns a value that represents the picture effect type.
        /// </summary>
        [DispId(0)]
        MsoPictureEffectType Type { get; }

        /// <summary>
        /// Returns an object that specifies the field names used for the EffectParameters property.
        /// </summary>
        [DispId(3)]
        EffectParameters EffectParameters { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Represents a collection of <see cref="PictureEffect"/> objects.
    /// </summary>
    [Guid("000C03D2-0000-0000-C000-000000000046")]
    [DefaultMemberAttribute("Item")]
    [TypeIdentifier()]
    [ComImport()]
    public interface PictureEffects : _IMsoDispObj, IEnumerable
    {
        /// <summary>
        /// Creates and returns an enumerator for the collection.
        /// </summary>
        /// <remarks>
        /// The identifier of this method is DISPID_NEWENUM.
        /// </remarks>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        new IEnumerator GetEnumerator();
    }

}
