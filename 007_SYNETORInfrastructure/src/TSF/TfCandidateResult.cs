/*
 * Unsigned enum of three outcomes numbered by position; inserting a member shifts later values.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
    [Guid("BAA898F2-0207-4643-92CA-F3F7B0CF6F80")]
    public enum TfCandidateResult : uint
    {
        CAND_FINALIZED /* = 0 */,
        CAND_SELECTED /* = 1 */,
        CAND_CANCELED /* = 2 */
    }

}
