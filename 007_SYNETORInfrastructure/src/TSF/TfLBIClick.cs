/*
 * Values are explicit and there is no zero member, so default(TfLBIClick) names no member.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
    [Guid("8FB5F0CE-DFDD-4F0A-85B9-8988D8DD8FF2")]
    public enum TfLBIClick : uint
    {
        TF_LBI_CLK_LEFT = 2,
        TF_LBI_CLK_RIGHT = 1
    }
}
