/*
 * Three-member unsigned enum numbered by position; its values match TfLayoutCode's one for one.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
    [Guid("7899D7C4-5F07-493C-A89A-FAC8E777F476")]
    public enum TsLayoutCode : uint
    {
        TS_LC_CREATE /* = 0 */,
        TS_LC_CHANGE /* = 1 */,
        TS_LC_DESTROY /* = 2, */
    }
}
