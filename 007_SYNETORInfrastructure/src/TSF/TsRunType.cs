/*
 * Run kind stored in TS_RUNINFO.type as a four-byte value; plain is zero and the default.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
    [Guid("033B0DF0-F193-4170-B47B-141AFC247878")]
    public enum TsRunType : uint
    {
        TS_RT_PLAIN /* = 0 */,
        TS_RT_HIDDEN /* = 1 */,
        TS_RT_OPAQUE /* = 2 */
    }
}
