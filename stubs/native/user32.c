/*
 * Stand-in for the user32.dll entry points the program calls (007 OS: WinTaskBar, WinKeyboard,
 * WinImm, the hook classes; 008: ApplicationBar through APIClassUser32, the engines). It plays a
 * desktop that has no Win32 window manager: the program's windows are Mono's own (they place and
 * show themselves), there are no other top-level windows such as a taskbar to find, no system-wide
 * hook ever receives input, and no key is reported down.
 */
#include <pthread.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include "standin.h"

/* No other top-level windows (no "Shell_TrayWnd", no tray button): nothing is found. */
EXPORT HWND WINAPI FindWindow(const char *className, const char *windowName)
{
    return NULL;
}

EXPORT HWND WINAPI FindWindowEx(HWND parent, HWND childAfter, const char *className, const char *windowName)
{
    return NULL;
}

/* Returns whether the window was visible before; a window that cannot be found was not. */
EXPORT BOOL WINAPI ShowWindow(HWND hWnd, int nCmdShow)
{
    if (hWnd == NULL)
        SET_LAST_ERROR(ERROR_INVALID_WINDOW_HANDLE);
    return FALSE;
}

/* The program's windows are Mono's; placing and raising them is left to Mono and the X server. */
EXPORT BOOL WINAPI SetWindowPos(HWND hWnd, HWND insertAfter, int x, int y, int cx, int cy, UINT flags)
{
    if (hWnd == NULL) {
        SET_LAST_ERROR(ERROR_INVALID_WINDOW_HANDLE);
        return FALSE;
    }
    return TRUE;
}

EXPORT BOOL WINAPI SetForegroundWindow(HWND hWnd)
{
    return hWnd != NULL;
}

/* No key is down or toggled. Returned as int: callers declare it both as short and as int. */
EXPORT int WINAPI GetKeyState(int virtKey)
{
    return 0;
}

/* No resources are loaded from modules here (see LoadLibraryEx in kernel32.c). */
EXPORT HANDLE WINAPI LoadIcon(HANDLE instance, const char *iconName)
{
    SET_LAST_ERROR(ERROR_RESOURCE_DATA_NOT_FOUND);
    return NULL;
}

EXPORT HANDLE WINAPI LoadImage(HANDLE instance, const char *name, UINT type, int cx, int cy, UINT load)
{
    SET_LAST_ERROR(ERROR_RESOURCE_DATA_NOT_FOUND);
    return NULL;
}

/*
 * RegisterWindowMessage: a message id in 0xC000..0xFFFF unique to the name for the life of the
 * process; the same name (compared case-insensitively) always gets the same id.
 */
#define FIRST_REGISTERED_MESSAGE 0xC000
#define REGISTERED_MESSAGE_COUNT 0x4000

static pthread_mutex_t message_lock = PTHREAD_MUTEX_INITIALIZER;
static char *message_names[REGISTERED_MESSAGE_COUNT];
static UINT message_count;

EXPORT UINT WINAPI RegisterWindowMessage(const char *name)
{
    UINT id = 0;

    if (name == NULL || *name == '\0') {
        SET_LAST_ERROR(ERROR_INVALID_PARAMETER);
        return 0;
    }
    pthread_mutex_lock(&message_lock);
    for (UINT i = 0; i < message_count && id == 0; i++)
        if (strcasecmp(message_names[i], name) == 0)
            id = FIRST_REGISTERED_MESSAGE + i;
    if (id == 0 && message_count < REGISTERED_MESSAGE_COUNT) {
        message_names[message_count] = strdup(name);
        id = FIRST_REGISTERED_MESSAGE + message_count++;
    }
    pthread_mutex_unlock(&message_lock);
    return id;
}

/*
 * Hooks: a hook of a valid type with a procedure is installed and gets a handle, and unhooking
 * that handle removes it; as in Win32, a system-wide hook (thread 0) needs a module handle and the
 * low-level, journal and system-message hooks are system-wide only. No input passes through Win32
 * here, so an installed procedure is never called, and a hook has no next hook to pass a message
 * on to.
 */
#define WH_MIN (-1)
#define WH_MAX 14
#define WH_JOURNALRECORD 0
#define WH_JOURNALPLAYBACK 1
#define WH_SYSMSGFILTER 6
#define WH_KEYBOARD_LL 13
#define WH_MOUSE_LL 14
#define ERROR_HOOK_NEEDS_HMOD 1428
#define ERROR_GLOBAL_ONLY_HOOK 1429
#define HOOK_SLOTS 64

static pthread_mutex_t hook_lock = PTHREAD_MUTEX_INITIALIZER;
static void *hook_procs[HOOK_SLOTS];

EXPORT HANDLE WINAPI SetWindowsHookEx(int idHook, void *proc, HANDLE module, uint32_t threadId)
{
    HANDLE hook = NULL;

    if (idHook < WH_MIN || idHook > WH_MAX) {
        SET_LAST_ERROR(ERROR_INVALID_HOOK_FILTER);
        return NULL;
    }
    if (proc == NULL) {
        SET_LAST_ERROR(ERROR_INVALID_FILTER_PROC);
        return NULL;
    }
    if (threadId == 0 && module == NULL) {
        SET_LAST_ERROR(ERROR_HOOK_NEEDS_HMOD);
        return NULL;
    }
    if (threadId != 0 && (idHook == WH_JOURNALRECORD || idHook == WH_JOURNALPLAYBACK || idHook == WH_SYSMSGFILTER
                          || idHook == WH_KEYBOARD_LL || idHook == WH_MOUSE_LL)) {
        SET_LAST_ERROR(ERROR_GLOBAL_ONLY_HOOK);
        return NULL;
    }
    pthread_mutex_lock(&hook_lock);
    for (int i = 0; i < HOOK_SLOTS && hook == NULL; i++)
        if (hook_procs[i] == NULL) {
            hook_procs[i] = proc;
            hook = (HANDLE)(intptr_t)(0x10000 + i);
        }
    pthread_mutex_unlock(&hook_lock);
    return hook;
}

EXPORT BOOL WINAPI UnhookWindowsHookEx(HANDLE hook)
{
    intptr_t i = (intptr_t)hook - 0x10000;
    BOOL removed = FALSE;

    pthread_mutex_lock(&hook_lock);
    if (i >= 0 && i < HOOK_SLOTS && hook_procs[i] != NULL) {
        hook_procs[i] = NULL;
        removed = TRUE;
    }
    pthread_mutex_unlock(&hook_lock);
    if (!removed)
        SET_LAST_ERROR(ERROR_INVALID_HOOK_HANDLE);
    return removed;
}

EXPORT intptr_t WINAPI CallNextHookEx(HANDLE hook, int code, intptr_t wParam, intptr_t lParam)
{
    return 0;
}
