/*
 * Unsigned enum of three styles numbered by declaration order; default(TfLBBalloonStyle) is
 * TF_LB_BALLOON_RECO.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
    [Guid("F399A969-9E97-4DDD-B974-2BFB934CFBC9")]
    public enum TfLBBalloonStyle : uint
    {
        TF_LB_BALLOON_RECO /* = 0 */,
        TF_LB_BALLOON_SHOW /* = 1 */,
        TF_LB_BALLOON_MISS /* = 2 */
    }
}
