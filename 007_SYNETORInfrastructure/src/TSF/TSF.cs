/*
 * Declares COM interop views of the Windows Text Services Framework interfaces. They let managed
 * code implement or call an anchor-based text store and its change sink, a language-profile
 * notification sink and the candidate-list interfaces. Each interface is ComImport with an IID and
 * an IUnknown-only layout, so calls are dispatched by vtable slot, and the order of methods in
 * each declaration is the binary contract that must not be changed. Every method keeps its native
 * HRESULT signature through PreserveSig, so failures come back as values the caller must check
 * instead of as exceptions. A store and its sink work as a pair: AdviseSink registers the sink,
 * RequestLock leads to OnLockGranted on that sink, and edits are reported back through the sink's
 * change callbacks.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace SYNETOR.Infrastructure.TSF
{
	/// <summary>
	/// Anchor-based text store: positions are IAnchor objects rather than character offsets, and
	/// text is read and written while a lock obtained through RequestLock is held.
	/// </summary>
	[ComImport]
	[Guid("9B2077B0-5F18-4DEC-BEE9-3CC722F5DFE0")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ITextStoreAnchor
	{
		/// <summary>
		/// riid names the interface punk is offered as, and dwMask filters which change
		/// notifications the store delivers to it.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT AdviseSink([In] ref Guid riid, [In] [MarshalAs(UnmanagedType.IUnknown)] object punk, [In] TS_AS dwMask);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT UnadviseSink([In] [MarshalAs(UnmanagedType.IUnknown)] object punk);

		/// <summary>
		/// The returned HRESULT only says whether the request was accepted; the outcome of the lock
		/// session itself arrives separately in phrSession, marshaled from an HRESULT into
		/// TextStoreReturnValues.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT RequestLock([In] TS_LF dwLockFlags, [MarshalAs(UnmanagedType.Error)] out TextStoreReturnValues phrSession);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT GetStatus(out TS_STATUS pdcs);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT QueryInsert([In] [MarshalAs(UnmanagedType.Interface)] IAnchor paTestStart, [In] [MarshalAs(UnmanagedType.Interface)] IAnchor paTestEnd, [In] uint cch, [MarshalAs(UnmanagedType.Interface)] out IAnchor ppaResultStart, [MarshalAs(UnmanagedType.Interface)] out IAnchor ppaResultEnd);

		/// <summary>
		/// Writes up to ulCount entries into pSelection, starting at selection ulIndex, and reports
		/// in pcFetched how many were written, so only that many elements hold data; the array must
		/// have at least ulCount elements.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT GetSelection([In] uint ulIndex, [In] uint ulCount, [Out] TS_SELECTION_ANCHOR[] pSelection, [NullAllowed] out uint pcFetched);

		/// <summary>
		/// pSelection is passed by reference to its first element, so the native side reads ulCount
		/// consecutive structures from that address; for ulCount 1 a single structure is enough.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT SetSelection([In] uint ulCount, [In] ref TS_SELECTION_ANCHOR pSelection);

		/// <summary>
		/// SizeParamIndex 4 refers to cchReq, so the character buffer is marshaled with cchReq
		/// elements, and pcch gives how many were filled. For example, with cchReq 64 and pcch 10,
		/// only the first 10 characters are text.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT GetText([In] uint dwFlags, [In] [MarshalAs(UnmanagedType.Interface)] IAnchor paStart, [In] [MarshalAs(UnmanagedType.Interface)] IAnchor paEnd, [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeParamIndex = 4)] char[] pchText, [In] uint cchReq, out uint pcch, [In] [MarshalAs(UnmanagedType.Bool)] bool fUpdateAnchor);

		/// <summary>
		/// Here SizeParamIndex 4 refers to cch, so exactly cch characters of pchText are sent to
		/// replace the range between paStart and paEnd.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT SetText([In] TS_ST dwFlags, [In] [MarshalAs(UnmanagedType.Interface)] IAnchor paStart, [In] [MarshalAs(UnmanagedType.Interface)] IAnchor paEnd, [In] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeParamIndex = 4)] char[] pchText, [In] uint cch);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT GetFormattedText([In] [MarshalAs(UnmanagedType.Interface)] IAnchor paStart, [In] [MarshalAs(UnmanagedType.Interface)] IAnchor paEnd, [MarshalAs(UnmanagedType.Interface)] out IDataObject ppDataObject);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT GetEmbedded([In] uint dwFlags, [In] [MarshalAs(UnmanagedType.Interface)] IAnchor paPos, [In] ref Guid rguidService, [In] ref Guid riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppunk);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT InsertEmbedded([In] TS_IE dwFlags, [In] [MarshalAs(UnmanagedType.Interface)] IAnchor paStart, [In] [MarshalAs(UnmanagedType.Interface)] IAnchor paEnd, [In] [MarshalAs(UnmanagedType.Interface)] IDataObject pDataObject);

		/// <summary>
		/// paFilterAttrs is a reference to the first of cFilterAttrs attribute GUIDs laid out
		/// contiguously, a pattern shared by the other attribute methods; their results are
		/// collected afterwards with RetrieveRequestedAttrs.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT RequestSupportedAttrs([In] uint dwFlags, [In] uint cFilterAttrs, [In] ref Guid paFilterAttrs);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT RequestAttrsAtPosition([In] [MarshalAs(UnmanagedType.Interface)] IAnchor paPos, [In] uint cFilterAttrs, [In] ref Guid paFilterAttrs, [In] uint dwFlags);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT RequestAttrsTransitioningAtPosition([In] [MarshalAs(UnmanagedType.Interface)] IAnchor paPos, [In] uint cFilterAttrs, [In] ref Guid paFilterAttrs, [In] TS_ATTR_FIND dwFlags);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT FindNextAttrTransition([In] [MarshalAs(UnmanagedType.Interface)] IAnchor paStart, [In] [MarshalAs(UnmanagedType.Interface)] IAnchor paHalt, [In] uint cFilterAttrs, [In] ref Guid paFilterAttrs, [In] uint dwFlags, [MarshalAs(UnmanagedType.Bool)] out bool pfFound, out int plFoundOffset);

		/// <summary>
		/// Returns up to ulCount values buffered by the preceding attribute request and gives the
		/// actual number in pcFetched.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT RetrieveRequestedAttrs([In] uint ulCount, [Out] TS_ATTRVAL[] paAttrVals, [NullAllowed] out uint pcFetched);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT GetStart([MarshalAs(UnmanagedType.Interface)] out IAnchor ppaStart);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT GetEnd([MarshalAs(UnmanagedType.Interface)] out IAnchor ppaEnd);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT GetActiveView(out uint pvcView);

		/// <summary>
		/// vcView is a view cookie of the kind GetActiveView returns, and ptScreen is in screen
		/// coordinates.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT GetAnchorFromPoint([In] uint vcView, [In] ref POINT ptScreen, [In] uint dwFlags, [MarshalAs(UnmanagedType.Interface)] out IAnchor ppaSite);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT GetTextExt([In] uint vcView, [In] [MarshalAs(UnmanagedType.Interface)] IAnchor paStart, [In] [MarshalAs(UnmanagedType.Interface)] IAnchor paEnd, out RECT prc, [MarshalAs(UnmanagedType.Bool)] out bool pfClipped);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT GetScreenExt([In] uint vcView, out RECT prc);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT GetWnd([In] uint vcView, out IntPtr phwnd);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT QueryInsertEmbedded([In] ref Guid pguidService, [In] ref FORMATETC pformatetc, [MarshalAs(UnmanagedType.Bool)] out bool pfInsertable);

		/// <summary>
		/// pchText refers to the first UTF-16 code unit of a buffer holding cch units, and ppaStart
		/// and ppaEnd return the anchors that bound the inserted text.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT InsertTextAtSelection([In] TS_IAS dwFlags, [In] ref ushort pchText, [In] uint cch, [MarshalAs(UnmanagedType.Interface)] out IAnchor ppaStart, [MarshalAs(UnmanagedType.Interface)] out IAnchor ppaEnd);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT InsertEmbeddedAtSelection([In] TS_IAS dwFlags, [In] [MarshalAs(UnmanagedType.Interface)] IDataObject pDataObject, [MarshalAs(UnmanagedType.Interface)] out IAnchor ppaStart, [MarshalAs(UnmanagedType.Interface)] out IAnchor ppaEnd);
	}

	/// <summary>
	/// A separate extension interface that is reached by QueryInterface rather than through
	/// inheritance; dwPosition selects where the anchored range is placed relative to rc.
	/// </summary>
	[ComImport]
	[Guid("A2DE3BC1-3D8E-11d3-81A9-F753FBE61A00")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ITextStoreAnchorEx
	{
		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT ScrollToRect([In] [MarshalAs(UnmanagedType.Interface)] IAnchor pStart, [In] [MarshalAs(UnmanagedType.Interface)] IAnchor pEnd, [In] ref RECT rc, [In] uint dwPosition);
	}
	/// <summary>
	/// Callback interface the store invokes after AdviseSink; its methods must stay in native slot
	/// order because they are called by position.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("AA80E905-2021-11D2-93E0-0060B067B86E")]
	public interface ITextStoreAnchorSink
	{
		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT OnTextChange([In] TS_TC dwFlags, [In] [MarshalAs(UnmanagedType.Interface)] IAnchor paStart, [In] [MarshalAs(UnmanagedType.Interface)] IAnchor paEnd);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT OnSelectionChange();

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT OnLayoutChange([In] TsLayoutCode lcode, [In] uint vcView);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT OnStatusChange([In] uint dwFlags);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT OnAttrsChange([In] [MarshalAs(UnmanagedType.Interface)] IAnchor paStart, [In] [MarshalAs(UnmanagedType.Interface)] IAnchor paEnd, [In] uint cAttrs, [In] ref Guid paAttrs);

		/// <summary>
		/// dwLockFlags reports the lock actually granted, and store access is valid only while this
		/// call is running.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT OnLockGranted([In] uint dwLockFlags);

		/// <summary>
		/// OnStartEditTransaction and OnEndEditTransaction bracket a group of changes that are
		/// reported together.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT OnStartEditTransaction();

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT OnEndEditTransaction();
	}
	/// <summary>
	/// An interop interface derived from another ComImport interface does not inherit its vtable
	/// slots. For that reason every ITextStoreAnchorSink method is declared again here, in the same
	/// order, so that OnDisconnect lands in the slot after them.
	/// </summary>
	[ComImport]
	[Guid("25642426-028d-4474-977b-111bb114fe3e")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ITextStoreAnchorSinkEx : ITextStoreAnchorSink
	{
		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT OnTextChange([In] TS_TC dwFlags, [In] [MarshalAs(UnmanagedType.Interface)] IAnchor paStart, [In] [MarshalAs(UnmanagedType.Interface)] IAnchor paEnd);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT OnSelectionChange();

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT OnLayoutChange([In] TsLayoutCode lcode, [In] uint vcView);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT OnStatusChange([In] uint dwFlags);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT OnAttrsChange([In] [MarshalAs(UnmanagedType.Interface)] IAnchor paStart, [In] [MarshalAs(UnmanagedType.Interface)] IAnchor paEnd, [In] uint cAttrs, [In] ref Guid paAttrs);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT OnLockGranted([In] uint dwLockFlags);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT OnStartEditTransaction();

		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT OnEndEditTransaction();

		/// <summary>
		/// The only member this interface adds beyond the repeated base slots.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT OnDisconnect();
	}
	/// <summary>
	/// Called when the input profile identified by clsid and guidProfile is switched; fActivated is
	/// an integer BOOL that is nonzero on activation.
	/// </summary>
	[ComImport]
	[Guid("B246CB75-A93E-4652-BF8C-B3FE0CFD7E57")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ITfActiveLanguageProfileNotifySink
	{
		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT OnActivated([In] ref Guid clsid, [In] ref Guid guidProfile, [In] int fActivated);
	}

	/// <summary>
	/// Candidates can be walked with EnumCandidates or fetched by index from 0 to GetCandidateNum
	/// minus 1, and SetResult reports which index was chosen and how.
	/// </summary>
	[ComImport]
	[Guid("A3AD50FB-9BDB-49E3-A843-6C76520FBF5D")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ITfCandidateList
	{
		[PreserveSig]
		HRESULT EnumCandidates([MarshalAs(UnmanagedType.Interface)] out IEnumTfCandidates ppEnum);

		[PreserveSig]
		HRESULT GetCandidate([In] uint nIndex, [MarshalAs(UnmanagedType.Interface)] out ITfCandidateString ppCand);

		[PreserveSig]
		HRESULT GetCandidateNum(out uint pnCnt);

		[PreserveSig]
		HRESULT SetResult([In] uint nIndex, [In] TfCandidateResult imcr);
	}

	/// <summary>
	/// The first four methods repeat the base UI element methods so that they occupy the leading
	/// vtable slots, and the candidate-list members follow them.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("EA1EA138-19DF-11D7-A6D2-00065B84435C")]
	public interface ITfCandidateListUIElement : ITfUIElement
	{
		[PreserveSig]
		HRESULT GetDescription([MarshalAs(UnmanagedType.BStr)] out string pbstrDescription);

		[PreserveSig]
		HRESULT GetGUID(out Guid pguid);

		[PreserveSig]
		HRESULT Show([In] [MarshalAs(UnmanagedType.Bool)] bool bShow);

		[PreserveSig]
		HRESULT IsShown([Out] [MarshalAs(UnmanagedType.Bool)] out bool pbShow);

		/// <summary>
		/// The TF_CLUIE bits tell which parts have changed, so a UI can redraw only those parts.
		/// </summary>
		[PreserveSig]
		HRESULT GetUpdatedFlags(out TF_CLUIE pdwFlags);

		[PreserveSig]
		HRESULT GetDocumentMgr([MarshalAs(UnmanagedType.Interface)] out ITfDocumentMgr ppdim);

		[PreserveSig]
		HRESULT GetCount(out uint puCount);

		[PreserveSig]
		HRESULT GetSelection(out uint puIndex);

		[PreserveSig]
		HRESULT GetString([In] uint uIndex, [MarshalAs(UnmanagedType.BStr)] out string pstr);

		/// <summary>
		/// uSize, named by SizeParamIndex 1, sizes pIndex; it receives the starting candidate index
		/// of each page, and puPageCnt returns the number of pages.
		/// </summary>
		[PreserveSig]
		HRESULT GetPageIndex([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] uint[] pIndex, [In] uint uSize, out uint puPageCnt);

		/// <summary>
		/// pIndex is a reference to the first of uPageCnt page start indices. For example, 20
		/// candidates in pages of 9 give 0, 9 and 18 with uPageCnt 3.
		/// </summary>
		[PreserveSig]
		HRESULT SetPageIndex([In] ref uint pIndex, [In] uint uPageCnt);

		[PreserveSig]
		HRESULT GetCurrentPage(out uint puPage);
	}

	/// <summary>
	/// Repeats every inherited slot with new so that the vtable order matches the native layout,
	/// then adds SetSelection, Finalize and Abort at the end.
	/// </summary>
	[ComImport]
	[Guid("85FAD185-58CE-497A-9460-355366B64B9A")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ITfCandidateListUIElementBehavior : ITfCandidateListUIElement, ITfUIElement
	{
		[PreserveSig]
		new HRESULT GetDescription([MarshalAs(UnmanagedType.BStr)] out string pbstrDescription);

		[PreserveSig]
		new HRESULT GetGUID(out Guid pguid);

		[PreserveSig]
		new HRESULT Show([In] [MarshalAs(UnmanagedType.Bool)] bool bShow);

		[PreserveSig]
		new HRESULT IsShown([Out] [MarshalAs(UnmanagedType.Bool)] out bool pbShow);

		[PreserveSig]
		new HRESULT GetUpdatedFlags(out TF_CLUIE pdwFlags);

		[PreserveSig]
		new HRESULT GetDocumentMgr([MarshalAs(UnmanagedType.Interface)] out ITfDocumentMgr ppdim);

		[PreserveSig]
		new HRESULT GetCount(out uint puCount);

		[PreserveSig]
		new HRESULT GetSelection(out uint puIndex);

		[PreserveSig]
		new HRESULT GetString([In] uint uIndex, [MarshalAs(UnmanagedType.BStr)] out string pstr);

		[PreserveSig]
		new HRESULT GetPageIndex([Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] uint[] pIndex, [In] uint uSize, out uint puPageCnt);

		[PreserveSig]
		new HRESULT SetPageIndex([In] ref uint pIndex, [In] uint uPageCnt);

		[PreserveSig]
		new HRESULT GetCurrentPage(out uint puPage);

		/// <summary>
		/// nIndex is a candidate index in the same range as GetCount reports.
		/// </summary>
		[PreserveSig]
		HRESULT SetSelection([In] uint nIndex);

		/// <summary>
		/// Finalize and Abort are the last two slots, so nothing may be declared between them and
		/// SetSelection.
		/// </summary>
		[PreserveSig]
		HRESULT Finalize();

		[PreserveSig]
		HRESULT Abort();
	}
}
