/*
 * Stand-in for gdi32.dll's GetDeviceCaps, which UiUtil.GetScaleFactor (008) calls on the screen's
 * device context to get the logical DPI. The screen here runs at the standard 96 DPI (100%
 * scaling, what Mono's own System.Drawing reports under X); capabilities this stand-in does not
 * know read as 0, as for an index the device does not support.
 */
#include "standin.h"

#define LOGPIXELSX 88
#define LOGPIXELSY 90
#define STANDARD_DPI 96

EXPORT int WINAPI GetDeviceCaps(HANDLE hdc, int index)
{
    if (hdc == NULL)
        return 0;
    switch (index) {
    case LOGPIXELSX:
    case LOGPIXELSY:
        return STANDARD_DPI;
    default:
        return 0;
    }
}
