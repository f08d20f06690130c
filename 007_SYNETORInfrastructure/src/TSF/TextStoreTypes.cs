/*
 * Managed mirrors of the flag sets, status words and interop structs used to exchange text,
 * selection, attribute and change data with native code. Flag enums are meant to be OR-combined,
 * and some members are unions of others. Structs use sequential layout with fixed packing, so
 * field offsets stay fixed when marshalled.
 */
using System;
using System.Runtime.InteropServices;
using SYNETOR.Infrastructure.TSF;

namespace SYNETOR.Infrastructure.TSF
{
    [Flags]
    public enum TS_AS : uint
    {
        TS_AS_TEXT_CHANGE = 1,
        TS_AS_SEL_CHANGE = 2,
        TS_AS_LAYOUT_CHANGE = 4,
        TS_AS_ATTR_CHANGE = 8,
        TS_AS_STATUS_CHANGE = 16,
        /// <summary>
        /// 31 = 1|2|4|8|16, every other member combined.
        /// </summary>
        TS_AS_ALL_SINKS = 31
    }

    [Flags]
    public enum TS_IAS : uint
    {
        TS_IAS_NOQUERY = 1,
        TS_IAS_QUERYONLY = 2
    }

    /// <summary>
    /// Packed at 8 bytes, wider than the 4 used by the other structs here, because the object field
    /// below is marshalled as a VARIANT.
    /// </summary>
    [Guid("2CC2B33F-1174-4507-B8D9-5BC0EB37C197")]
    [StructLayout(LayoutKind.Sequential, Pack = 8)] //packing size taken from Standard Layout
    public struct TS_ATTRVAL
    {
        public Guid idAttr; // has value equal to GUID Static Attribute
        public uint dwOverlapId;
        /// <summary>
        /// UnmanagedType.Struct on an object marshals it as a VARIANT, so the value must be a type
        /// that converts to one.
        /// </summary>
        [MarshalAs(UnmanagedType.Struct)]
        public object varValue;
    }

    [Flags]
    public enum TS_ATTR_FIND : uint
    {
        TS_ATTR_FIND_BACKWARDS = 1,
        TS_ATTR_FIND_WANT_OFFSET = 2,
        TS_ATTR_FIND_UPDATESTART = 4,
        TS_ATTR_FIND_WANT_VALUE = 8,
        TS_ATTR_FIND_WANT_END = 16,
        TS_ATTR_FIND_HIDDEN = 32
    }

    [Flags]
    public enum TS_CH : uint
    {
        TS_CH_PRECEDING_DEL = 1,
        TS_CH_FOLLOWING_DEL = 2
    }

    /// <summary>
    /// Not marked Flags, so members are single choices; referencing the obsolete one gives a
    /// compile-time warning.
    /// </summary>
    public enum TS_IE : uint
    {
        TS_IE_CORRECTION = 1,
        [Obsolete("Not used.")]
        TS_IE_COMPOSITION = 2,
    }

    [Flags]
    public enum TS_LF : uint
    {
        TS_LF_SYNC = 1,
        TS_LF_READ = 2,
        /// <summary>
        /// 6 contains the READ bit (2), so a test for TS_LF_READ also succeeds for read-write
        /// requests.
        /// </summary>
        TS_LF_READWRITE = 6
    }

    [Guid("A6231949-37C5-4B74-A24E-2A26C327201D")]
    [StructLayout(LayoutKind.Sequential, Pack = 4)] //packing size taken from Standard Layout
    public struct TS_RUNINFO
    {
        public uint uCount;
        /// <summary>
        /// Marshalled as its underlying uint, so the struct is 8 bytes.
        /// </summary>
        public TsRunType type;
    }

    [Flags]
    public enum TS_SD : uint
    {
        TS_SD_READONLY = 1,
        TS_SD_LOADING = 2,
        /// <summary>
        /// 3 = READONLY | LOADING, both dynamic flags.
        /// </summary>
        TS_SD_MASKALL = 3
    }

    [Guid("7ECC3FFA-8F73-4D91-98ED-76F8AC5B1600")]
    [StructLayout(LayoutKind.Sequential, Pack = 4)] //packing size taken from Standard Layout
    public struct TS_SELECTIONSTYLE
    {
        public TsActiveSelEnd ase;
        /// <summary>
        /// Marshalled as a four-byte Win32 BOOL, not a one-byte value, giving an 8-byte struct.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)]
        public bool fInterimChar;
    }

    [Guid("C4B9C33B-8A0D-4426-BEBE-D444A4701FE9")]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct TS_SELECTION_ACP
    {
        /// <summary>
        /// Signed Int32 offsets followed by the 8-byte style inline, for 16 bytes in all.
        /// </summary>
        public Int32 acpStart;
        public Int32 acpEnd;
        public TS_SELECTIONSTYLE style;
    }

    [Guid("B03413D2-0723-4C4E-9E08-2E9C1FF3772B")]
    [StructLayout(LayoutKind.Sequential, Pack = 4)] //packing size taken from Standard Layout
    public struct TS_SELECTION_ANCHOR
    {

        /// <summary>
        /// Both ends cross as COM interface pointers rather than offsets.
        /// </summary>
        [MarshalAs(UnmanagedType.Interface)]
        public IAnchor paStart;
        [MarshalAs(UnmanagedType.Interface)]
        public IAnchor paEnd;
        public TS_SELECTIONSTYLE style;
    }

    [Flags]
    public enum TS_SHIFT : uint
    {
        TS_SHIFT_COUNT_HIDDEN = 1,
        /// <summary>
        /// Not used.
        /// </summary>
        [Obsolete("Not used.")]
        TS_SHIFT_HALT_HIDDEN = 2,
        TS_SHIFT_HALT_VISIBLE = 4,
        TS_SHIFT_COUNT_ONLY = 8
    }

    [Flags]
    public enum TS_SS : uint
    {
        TS_SS_DISJOINTSEL = 1,
        TS_SS_REGIONS = 2,
        TS_SS_TRANSITORY = 4,
        TS_SS_NOHIDDENTEXT = 8
    }

    [Flags]
    public enum TS_ST : uint
    {
        /// <summary>
        /// Zero member: Enum.HasFlag(TS_ST_NONE) is true for every value, so compare with == to
        /// test for it.
        /// </summary>
        TS_ST_NONE = 0,
        TS_ST_CORRECTION = 1
    }

    [Guid("FEC4F516-C503-45B1-A5FD-7A3D8AB07049")]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct TS_STATUS
    {
        /// <summary>
        /// Two 4-byte uint flag sets, making an 8-byte struct.
        /// </summary>
        public TS_SD dwDynamicFlags;
        public TS_SS dwStaticFlags;
    }

    [Flags]
    public enum TS_TC : uint
    {
        /// <summary>
        /// As with TS_ST_NONE, test for this zero value with equality, not HasFlag.
        /// </summary>
        TS_TC_NONE = 0,
        TS_TC_CORRECTION = 1
    }

    [Guid("F3181BD6-BCF0-41D3-A81C-474B17EC38FB")]
    [StructLayout(LayoutKind.Sequential, Pack = 4)] //packing size taken from Standard Layout
    public struct TS_TEXTCHANGE
    {
        /// <summary>
        /// Three signed Int32 positions back to back, 12 bytes under Pack = 4.
        /// </summary>
        public Int32 acpStart;
        public Int32 acpOldEnd;
        public Int32 acpNewEnd;
    }

    [Flags()]
    public enum TYMED : uint
    {
        /// <summary>
        /// Zero means no medium bit is set; the others are single bits.
        /// </summary>
        TYMED_NULL = 0,
        TYMED_HGLOBAL = 1,
        TYMED_FILE = 2,
        TYMED_ISTREAM = 4,
        TYMED_ISTORAGE = 8,
        TYMED_GDI = 16,
        TYMED_MFPICT = 32,
        TYMED_ENHMF = 64
    }

}
