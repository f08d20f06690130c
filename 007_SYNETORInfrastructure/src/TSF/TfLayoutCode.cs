/*
 * Three-member unsigned enum numbered by position; its values match TsLayoutCode's one for one.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
    [Guid("603553CF-9EDD-4CC1-9ECC-069E4A427734")]
    public enum TfLayoutCode : uint
    {
        TF_LC_CREATE /* = 0 */,
        TF_LC_CHANGE /* = 1 */,
        TF_LC_DESTROY /* = 2, */
    }
}
