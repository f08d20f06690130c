/*
 * Declares the managed view of the text range interface: reading and writing text, inserting
 * embedded objects, moving each anchor, comparing ranges and reaching the owning context. Every
 * member except GetGravity, Clone and GetContext takes ec first. PreserveSig on every method hands
 * the HRESULT back instead of throwing, so callers must check it. The runtime maps members to
 * vtable slots by position, so they must keep this order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace SYNETOR.Infrastructure.TSF
{
    /// <summary>
    /// The Guid must equal the native interface identifier. ComImport with InterfaceIsIUnknown
    /// makes the runtime treat the type as an IUnknown-based vtable rather than IDispatch.
    /// </summary>
    [Guid("AA80E7FF-2021-11D2-93E0-0060B067B86E"), ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfRange
    {
        /// <summary>
        /// SizeParamIndex = 3 ties pchText's length to cchMax, and U2 marshals each char as a
        /// 16-bit UTF-16 unit. pcch reports how many characters were written, which can be fewer
        /// than cchMax.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetText([In] UInt32 ec, [In] TF_TF dwFlags, [Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeParamIndex = 3)] Char[] pchText, [In] UInt32 cchMax, out UInt32 pcch);
        /// <summary>
        /// Here the length comes from cch, so cch must match the number of characters in pchText
        /// that are meant to be written.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT SetText([In] UInt32 ec, [In] TS_ST dwFlags, [In, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeParamIndex = 3)] Char[] pchText, [In] int cch);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetFormattedText([In] UInt32 ec, [MarshalAs(UnmanagedType.Interface)]out IDataObject ppDataObject);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetEmbedded([In] UInt32 ec, [In] ref Guid rguidService, [In] ref Guid riid, [MarshalAs(UnmanagedType.IUnknown)] out Object ppunk);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT InsertEmbedded([In] UInt32 ec, [In] TS_IE dwFlags, [In, MarshalAs(UnmanagedType.Interface)] IDataObject pDataObject);
        /// <summary>
        /// pHalt is passed by reference to the native call. pcch returns how far the anchor
        /// actually moved, which can differ from cchReq.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT ShiftStart([In] UInt32 ec, [In] int cchReq, out int pcch, [In] ref TF_HALTCOND pHalt);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT ShiftEnd([In] UInt32 ec, [In] int cchReq, out int pcch, [In] ref TF_HALTCOND pHalt);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT ShiftStartToRange([In] UInt32 ec, [In,MarshalAs(UnmanagedType.Interface)] ITfRange pRange, [In] TfAnchor aPos);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT ShiftEndToRange([In] UInt32 ec, [In, MarshalAs(UnmanagedType.Interface)]ITfRange pRange, [In] TfAnchor aPos);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT ShiftStartRegion([In] UInt32 ec, [In] TfShiftDir dir, [MarshalAs(UnmanagedType.Bool)] out bool pfNoRegion);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT ShiftEndRegion([In] UInt32 ec, [In] TfShiftDir dir, [MarshalAs(UnmanagedType.Bool)] out bool pfNoRegion);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT IsEmpty([In] UInt32 ec, [MarshalAs(UnmanagedType.Bool)] out bool pfEmpty);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT Collapse([In] UInt32 ec, [In] TfAnchor aPos);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT IsEqualStart([In] UInt32 ec, [In, MarshalAs(UnmanagedType.Interface)] ITfRange pWith, [In] TfAnchor aPos, [MarshalAs(UnmanagedType.Bool)] out bool pfEqual);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT IsEqualEnd([In] UInt32 ec, [In, MarshalAs(UnmanagedType.Interface)] ITfRange pWith, [In] TfAnchor aPos, [MarshalAs(UnmanagedType.Bool)] out bool pfEqual);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT CompareStart([In] UInt32 ec, [In, MarshalAs(UnmanagedType.Interface)] ITfRange pWith, [In] TfAnchor aPos, out int plResult);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT CompareEnd([In] UInt32 ec, [In, MarshalAs(UnmanagedType.Interface)] ITfRange pWith, [In] TfAnchor aPos, out int plResult);
        /// <summary>
        /// pfInsertOk comes back as a 4-byte Win32 BOOL through UnmanagedType.Bool, as do the other
        /// out bool parameters in this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT AdjustForInsert([In] UInt32 ec, [In] UInt32 cchInsert, [MarshalAs(UnmanagedType.Bool)] out bool pfInsertOk);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetGravity(out TfGravity pgStart, out TfGravity pgEnd);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT SetGravity([In] UInt32 ec, [In] TfGravity gStart, [In] TfGravity gEnd);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT Clone([MarshalAs(UnmanagedType.Interface)]out ITfRange ppClone);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetContext([MarshalAs(UnmanagedType.Interface)]out ITfContext ppContext);
    }
}
