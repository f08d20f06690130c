/*
 * Two-member unsigned enum; backward is zero, so it is the default value.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
    [Guid("CF610F06-2882-46F6-ABE5-298568B664C4")]
    public enum TfGravity : uint
    {
        TF_GRAVITY_BACKWARD /* = 0 */,
        TF_GRAVITY_FORWARD /* = 1 */
    }
}
