/*
 * Two-member unsigned enum; backward is zero, so it is the default value.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
    [Guid("DAA8601E-7695-426F-9BB7-498A6AA64B68")]
    public enum TsGravity : uint
    {
        TS_GR_BACKWARD /* = 0 */,
        TS_GR_FORWARD /* = 1 */
    }
}
