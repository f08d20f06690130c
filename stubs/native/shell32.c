/*
 * Stand-in for the shell32.dll entry points the program calls: SHAppBarMessage (008
 * ApplicationBar registers the exam's top bar; 007 WinTaskBar reads and sets the taskbar state)
 * and ExtractIcon (007 WinImm). It plays a desktop without a taskbar: application bars register
 * and are given the place they ask for (nothing else is on the screen edge to push them aside),
 * the taskbar position cannot be had, and the taskbar state set by ABM_SETSTATE is kept and read
 * back by ABM_GETSTATE (at first always-on-top, not auto-hide). No icons are extracted.
 */
#include <pthread.h>
#include "standin.h"

enum {
    ABM_NEW, ABM_REMOVE, ABM_QUERYPOS, ABM_SETPOS, ABM_GETSTATE, ABM_GETTASKBARPOS, ABM_ACTIVATE,
    ABM_GETAUTOHIDEBAR, ABM_SETAUTOHIDEBAR, ABM_WINDOWPOSCHANGED, ABM_SETSTATE
};

#define ABS_AUTOHIDE 0x1
#define ABS_ALWAYSONTOP 0x2
#define MAX_BARS 32

/* The APPBARDATA both callers declare (cbSize, hWnd, uCallbackMessage, uEdge, rc, lParam as int). */
typedef struct {
    uint32_t cbSize;
    HWND hWnd;
    uint32_t uCallbackMessage;
    uint32_t uEdge;
    int32_t rc[4];
    int32_t lParam;
} APPBARDATA;

static pthread_mutex_t bar_lock = PTHREAD_MUTEX_INITIALIZER;
static HWND bars[MAX_BARS];
static uint32_t taskbar_state = ABS_ALWAYSONTOP;

static int find_bar(HWND hWnd)
{
    for (int i = 0; i < MAX_BARS; i++)
        if (bars[i] == hWnd)
            return i;
    return -1;
}

EXPORT uintptr_t WINAPI SHAppBarMessage(uint32_t message, APPBARDATA *data)
{
    uintptr_t result = FALSE;
    int i;

    pthread_mutex_lock(&bar_lock);
    switch (message) {
    case ABM_NEW:
        if (data->hWnd != NULL && find_bar(data->hWnd) < 0 && (i = find_bar(NULL)) >= 0) {
            bars[i] = data->hWnd;
            result = TRUE;
        }
        break;
    case ABM_REMOVE:
        if ((i = find_bar(data->hWnd)) >= 0)
            bars[i] = NULL;
        result = TRUE;
        break;
    case ABM_QUERYPOS: /* the proposed rectangle in data->rc stands as it is */
    case ABM_SETPOS:
        result = data->hWnd != NULL && find_bar(data->hWnd) >= 0;
        break;
    case ABM_GETSTATE:
        result = taskbar_state;
        break;
    case ABM_SETSTATE:
        taskbar_state = (uint32_t)data->lParam & (ABS_AUTOHIDE | ABS_ALWAYSONTOP);
        result = TRUE;
        break;
    case ABM_ACTIVATE:
    case ABM_WINDOWPOSCHANGED:
        result = TRUE;
        break;
    default: /* ABM_GETTASKBARPOS, ABM_GETAUTOHIDEBAR, ABM_SETAUTOHIDEBAR: no taskbar */
        break;
    }
    pthread_mutex_unlock(&bar_lock);
    return result;
}

EXPORT HANDLE WINAPI ExtractIcon(HANDLE instance, const char *exeFileName, UINT iconIndex)
{
    return NULL;
}
