/*
 * Shared declarations of the native stand-ins in this folder (built with gcc by native.targets and
 * mapped by the <dllmap> entries of WELSAVIO.exe.config): Win32 type names, the WINAPI calling
 * convention, and the last-error code. Under Mono a P/Invoke declared with SetLastError = true
 * reads errno after the call, so a stand-in reports its Win32 error code through errno.
 */
#ifndef STANDIN_H
#define STANDIN_H

#include <errno.h>
#include <stdint.h>
#include <stddef.h>

#if defined(__i386__)
#define WINAPI __attribute__((stdcall))
#else
#define WINAPI
#endif

#define EXPORT __attribute__((visibility("default")))

typedef int32_t BOOL;
typedef uint32_t UINT;
typedef int32_t HRESULT;
typedef void *HANDLE;
typedef void *HWND;

#define TRUE 1
#define FALSE 0

#define SET_LAST_ERROR(code) (errno = (code))

#define ERROR_INVALID_HANDLE 6
#define ERROR_INVALID_PARAMETER 87
#define ERROR_MOD_NOT_FOUND 126
#define ERROR_BAD_EXE_FORMAT 193
#define ERROR_PRIVILEGE_NOT_HELD 1314
#define ERROR_INVALID_WINDOW_HANDLE 1400
#define ERROR_INVALID_HOOK_HANDLE 1404
#define ERROR_INVALID_HOOK_FILTER 1426
#define ERROR_INVALID_FILTER_PROC 1427
#define ERROR_RESOURCE_DATA_NOT_FOUND 1812

#endif
