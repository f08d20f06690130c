/*
 * Stand-in for the kernel32.dll entry points the program calls (007 OS: WinTime, WinImm). The
 * clock is read for real; this process may not change the machine's clock (the call fails as for
 * a user without the right to). Windows modules and their resources (IME icon files) cannot be
 * loaded here; module handles and thread ids are the process's own (the hook classes' WinHookAPI).
 */
#include <dlfcn.h>
#include <sys/syscall.h>
#include <time.h>
#include <unistd.h>
#include "standin.h"

typedef struct {
    uint16_t wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
} SYSTEMTIME;

static void fill_time(SYSTEMTIME *st, int local)
{
    struct timespec ts;
    struct tm tm;

    clock_gettime(CLOCK_REALTIME, &ts);
    if (local)
        localtime_r(&ts.tv_sec, &tm);
    else
        gmtime_r(&ts.tv_sec, &tm);
    st->wYear = (uint16_t)(tm.tm_year + 1900);
    st->wMonth = (uint16_t)(tm.tm_mon + 1);
    st->wDayOfWeek = (uint16_t)tm.tm_wday;
    st->wDay = (uint16_t)tm.tm_mday;
    st->wHour = (uint16_t)tm.tm_hour;
    st->wMinute = (uint16_t)tm.tm_min;
    st->wSecond = (uint16_t)tm.tm_sec;
    st->wMilliseconds = (uint16_t)(ts.tv_nsec / 1000000);
}

EXPORT void WINAPI GetSystemTime(SYSTEMTIME *st)
{
    fill_time(st, 0);
}

EXPORT void WINAPI GetLocalTime(SYSTEMTIME *st)
{
    fill_time(st, 1);
}

EXPORT BOOL WINAPI SetSystemTime(const SYSTEMTIME *st)
{
    SET_LAST_ERROR(ERROR_PRIVILEGE_NOT_HELD);
    return FALSE;
}

EXPORT BOOL WINAPI SetLocalTime(const SYSTEMTIME *st)
{
    SET_LAST_ERROR(ERROR_PRIVILEGE_NOT_HELD);
    return FALSE;
}

/* A file that is there is not a loadable Windows module here; one that is not there is missing. */
EXPORT HANDLE WINAPI LoadLibraryEx(const char *fileName, HANDLE file, uint32_t flags)
{
    SET_LAST_ERROR(fileName != NULL && access(fileName, F_OK) == 0 ? ERROR_BAD_EXE_FORMAT : ERROR_MOD_NOT_FOUND);
    return NULL;
}

EXPORT BOOL WINAPI FreeLibrary(HANDLE module)
{
    SET_LAST_ERROR(ERROR_INVALID_HANDLE);
    return FALSE;
}

EXPORT BOOL WINAPI EnumResourceNames(HANDLE module, const char *type, void *enumFunc, intptr_t lParam)
{
    SET_LAST_ERROR(ERROR_RESOURCE_DATA_NOT_FOUND);
    return FALSE;
}

/* NULL: the program's executable; a name: that library if the process has loaded it. */
EXPORT HANDLE WINAPI GetModuleHandle(const char *moduleName)
{
    HANDLE module = dlopen(moduleName, RTLD_LAZY | RTLD_NOLOAD);

    if (module == NULL)
        SET_LAST_ERROR(ERROR_MOD_NOT_FOUND);
    else if (moduleName != NULL)
        dlclose(module); /* a module handle is not a reference: undo the count dlopen took */
    return module;
}

EXPORT uint32_t WINAPI GetCurrentThreadId(void)
{
    return (uint32_t)syscall(SYS_gettid);
}
