/*
 * Unsigned enum of three layout kinds, where zero is the undefined kind.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
    [Guid("5F309A41-590A-4ACC-A97F-D8EFFF13FDFC")]
    public enum TKBLayoutType : uint
    {
        TKBLT_UNDEFINED = 0,
        TKBLT_CLASSIC = 1,
        /// <summary>
        /// Implicitly 2.
        /// </summary>
        TKBLT_OPTIMIZED
    }
}
