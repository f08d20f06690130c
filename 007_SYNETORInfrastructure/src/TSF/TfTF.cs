/*
 * Three unsigned flag sets whose members are single bits to OR together; only
 * TF_TRANSITORYEXTENSION defines a zero member.
 */
using System;

namespace SYNETOR.Infrastructure.TSF
{
    [Flags]
    public enum TF_URP : uint
    {
        TF_URP_ALLPROFILES = 2,
        TF_URP_LOCALPROCESS = 4,
        TF_URP_LOCALTHREAD = 8
    }
    [Flags]
    public enum TF_TRANSITORYEXTENSION : uint
    {
        TF_TRANSITORYEXTENSION_NONE = 0,
        TF_TRANSITORYEXTENSION_FLOATING = 1,
        TF_TRANSITORYEXTENSION_ATSELECTION = 2,
    }

    [Flags]
    public enum TF_TU : uint
    {
        TF_TU_CORRECTION = 1
    }
}
