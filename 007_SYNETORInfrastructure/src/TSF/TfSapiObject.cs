/*
 * Unsigned enum selecting one of six objects, numbered 0 to 5 by declaration order; appending
 * keeps existing values stable, but inserting does not.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
    [Guid("36ADB6D9-DA1F-45D8-A499-86167E0F936B")]
    public enum TfSapiObject : uint
    {
        GETIF_RESMGR /* = 0 */,
        GETIF_RECOCONTEXT /* = 1 */,
        GETIF_RECOGNIZER /* = 2 */,
        GETIF_VOICE /* = 3 */,
        GETIF_DICTGRAM /* = 4 */,
        GETIF_RECOGNIZERNOINIT /* = 5, */
    }
}
