/*
 * Two-valued unsigned enum numbered by position, so TF_ANCHOR_START must stay first.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
    [Guid("5A886226-AE9A-489B-B991-2B1E25EE59A9")]
    public enum TfAnchor : uint
    {
        TF_ANCHOR_START /* = 0 */,
        TF_ANCHOR_END /* = 1 */
    }
}
