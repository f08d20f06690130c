/*
 * Unsigned enum with two styles; an uninitialized field defaults to STYLE_ACTIVE_SELECTION, the
 * zero member.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
    [Guid("AF8F5D86-0615-4af3-90FA-5DCBB407A5D4")]
    public enum TfIntegratableCandidateListSelectionStyle : uint
    {
        STYLE_ACTIVE_SELECTION /* = 0 */,
        STYLE_IMPLIED_SELECTION /* = 1 , */
    }
}
