/*
 * Two-way direction enum; backward is zero and the default, matching TsShiftDir's numbering.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
    [Guid("1E512533-BBDC-4530-9A8E-A1DC0AF67468")]
    public enum TfShiftDir : uint
    {
        TF_SD_BACKWARD /* = 0 */,
        TF_SD_FORWARD /* = 1 */
    }
}
