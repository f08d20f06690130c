/*
 * Unsigned enum whose values come from declaration order, so reordering members changes their
 * numbers.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
    [Guid("1690BE9B-D3E9-49F6-8D8B-51B905AF4C43")]
    public enum TfActiveSelEnd : uint
    {
        TF_AE_NONE /* = 0 */,
        TF_AE_START /* = 1 */,
        TF_AE_END /* = 2 */
    }
}
