/*
 * Two-way direction enum numbered by position; backward is zero and the default value.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
    [Guid("898E19DF-4FB4-4AF3-8DAF-9B3C1145C79D")]
    public enum TsShiftDir : uint
    {
        TS_SD_BACKWARD /* = 0 */,
        TS_SD_FORWARD /* = 1 */
    }
}
