/*
 * Extends the text range contract with offset-based extent access through GetExtent and SetExtent.
 * COM interop does not carry a ComImport base interface's slots into a derived one. For that
 * reason every ITfRange member is declared again with new, in the same order, ahead of the two
 * added methods. Dropping or reordering any of them would shift GetExtent and SetExtent onto the
 * wrong vtable slots. Results stay as HRESULT values through PreserveSig.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace SYNETOR.Infrastructure.TSF
{
    /// <summary>
    /// Listing ITfRange as a base lets an ITfRangeACP reference be used where ITfRange is expected.
    /// The vtable layout still comes only from the members declared in this interface.
    /// </summary>
    [Guid("057A6296-029B-4154-B79A-0D461D4EA94C"), ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfRangeACP : ITfRange
    {
        /// <summary>
        /// This block repeats ITfRange exactly, including the marshalling attributes. A mismatch in
        /// any signature here would change what the native side receives, even though the base
        /// interface is declared correctly.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        new HRESULT GetText([In] UInt32 ec, [In] TF_TF dwFlags, [Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeParamIndex = 3)] Char[] pchText, [In] UInt32 cchMax, out UInt32 pcch);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        new HRESULT SetText([In] UInt32 ec, [In] TS_ST dwFlags, [In, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeParamIndex = 3)] Char[] pchText, [In] int cch);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        new HRESULT GetFormattedText([In] UInt32 ec, [MarshalAs(UnmanagedType.Interface)]out IDataObject ppDataObject);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        new HRESULT GetEmbedded([In] UInt32 ec, [In] ref Guid rguidService, [In] ref Guid riid, [MarshalAs(UnmanagedType.IUnknown)] out Object ppunk);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        new HRESULT InsertEmbedded([In] UInt32 ec, [In] TS_IE dwFlags, [In, MarshalAs(UnmanagedType.Interface)] IDataObject pDataObject);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        new HRESULT ShiftStart([In] UInt32 ec, [In] int cchReq, out int pcch, [In] ref TF_HALTCOND pHalt);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        new HRESULT ShiftEnd([In] UInt32 ec, [In] int cchReq, out int pcch, [In] ref TF_HALTCOND pHalt);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        new HRESULT ShiftStartToRange([In] UInt32 ec, [In, MarshalAs(UnmanagedType.Interface)] ITfRange pRange, [In] TfAnchor aPos);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        new HRESULT ShiftEndToRange([In] UInt32 ec, [In, MarshalAs(UnmanagedType.Interface)] ITfRange pRange, [In] TfAnchor aPos);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        new HRESULT ShiftStartRegion([In] UInt32 ec, [In] TfShiftDir dir, [MarshalAs(UnmanagedType.Bool)] out bool pfNoRegion);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        new HRESULT ShiftEndRegion([In] UInt32 ec, [In] TfShiftDir dir, [MarshalAs(UnmanagedType.Bool)] out bool pfNoRegion);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        new HRESULT IsEmpty([In] UInt32 ec, [MarshalAs(UnmanagedType.Bool)] out bool pfEmpty);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        new HRESULT Collapse([In] UInt32 ec, [In] TfAnchor aPos);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        new HRESULT IsEqualStart([In] UInt32 ec, [In, MarshalAs(UnmanagedType.Interface)] ITfRange pWith, [In] TfAnchor aPos, [MarshalAs(UnmanagedType.Bool)] out bool pfEqual);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        new HRESULT IsEqualEnd([In] UInt32 ec, [In, MarshalAs(UnmanagedType.Interface)] ITfRange pWith, [In] TfAnchor aPos, [MarshalAs(UnmanagedType.Bool)] out bool pfEqual);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        new HRESULT CompareStart([In] UInt32 ec, [In, MarshalAs(UnmanagedType.Interface)] ITfRange pWith, [In] TfAnchor aPos, out int plResult);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        new HRESULT CompareEnd([In] UInt32 ec, [In, MarshalAs(UnmanagedType.Interface)] ITfRange pWith, [In] TfAnchor aPos, out int plResult);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        new HRESULT AdjustForInsert([In] UInt32 ec, [In] UInt32 cchInsert, [MarshalAs(UnmanagedType.Bool)] out bool pfInsertOk);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        new HRESULT GetGravity(out TfGravity pgStart, out TfGravity pgEnd);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        new HRESULT SetGravity([In] UInt32 ec, [In] TfGravity gStart, [In] TfGravity gEnd);
        /// <summary>
        /// Clone still returns ITfRange rather than ITfRangeACP. A caller that needs the extent
        /// methods must cast the result, which makes the runtime query for this interface's Guid.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        new HRESULT Clone([MarshalAs(UnmanagedType.Interface)]out ITfRange ppClone);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        new HRESULT GetContext([MarshalAs(UnmanagedType.Interface)]out ITfContext ppContext);

        /// <summary>
        /// GetExtent returns a start offset in pacpAnchor and a character count in pcch. For
        /// example, a range starting at offset 5 and spanning four characters comes back as 5 and
        /// 4, ending before offset 9.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetExtent(out int pacpAnchor, out int pcch);
        /// <summary>
        /// SetExtent takes the same pair, so passing back the values read from GetExtent leaves the
        /// range unchanged. Unlike most members above, neither extent method takes ec.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT SetExtent([In] int acpAnchor, [In] int cch);
    }
}
