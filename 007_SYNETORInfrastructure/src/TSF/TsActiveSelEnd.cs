/*
 * Unsigned enum used as TS_SELECTIONSTYLE.ase; it marshals as a four-byte value numbered by
 * position.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
    [Guid("05FCF85B-5E9C-4C3E-AB71-29471D4F38E7")]
    public enum TsActiveSelEnd : uint
    {
        TS_AE_NONE /* = 0 */,
        TS_AE_START /* = 1 */,
        TS_AE_END /* = 2 */
    }
}
