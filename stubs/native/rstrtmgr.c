/*
 * Stand-in for rstrtmgr.dll (the Windows Restart Manager), with the four calls
 * FileLockDetectUtils.GetExecutableByLockingFile (008) makes to find the processes that hold an
 * answer file open:
 *   RmStartSession: opens a session in this process (at most 64 at once, as on Windows).
 *   RmRegisterResources: keeps the file names (UTF-16, '\' or '/' separated), resolved to full
 *       paths; applications and services are not asked for by the caller and are not kept.
 *   RmGetList: the processes that have one of those files open, found through /proc/<pid>/fd.
 *       With no room for them (a null array or a count too small) it answers ERROR_MORE_DATA with
 *       the count needed, and the caller asks again with an array of that size.
 *   RmEndSession: forgets the session.
 */
#include "standin.h"
#include <ctype.h>
#include <dirent.h>
#include <limits.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define CCH_RM_MAX_APP_NAME 255
#define CCH_RM_MAX_SVC_NAME 63
#define MAX_SESSIONS 64
#define ERROR_OUTOFMEMORY 14
#define ERROR_MORE_DATA 234
#define ERROR_MAX_SESSIONS_REACHED 353

typedef uint16_t WCHAR;

typedef struct {
    uint32_t dwLowDateTime;
    uint32_t dwHighDateTime;
} FILETIME;

typedef struct {
    uint32_t dwProcessId;
    FILETIME ProcessStartTime;
} RM_UNIQUE_PROCESS;

typedef struct {
    RM_UNIQUE_PROCESS Process;
    WCHAR strAppName[CCH_RM_MAX_APP_NAME + 1];
    WCHAR strServiceShortName[CCH_RM_MAX_SVC_NAME + 1];
    int32_t ApplicationType; /* RmUnknownApp = 0 */
    uint32_t AppStatus;
    uint32_t TSSessionId;
    BOOL bRestartable;
} RM_PROCESS_INFO;

typedef struct {
    int used;
    char **files;
    size_t count;
} SESSION;

static SESSION sessions[MAX_SESSIONS];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* UTF-16 to UTF-8, with '\' turned into '/'; the caller frees the result. */
static char *to_utf8_path(const WCHAR *s)
{
    size_t n = 0;
    while (s[n])
        n++;
    char *out = malloc(n * 3 + 1), *p = out;
    if (out == NULL)
        return NULL;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c == '\\')
            c = '/';
        if (c < 0x80) {
            *p++ = (char)c;
        } else if (c < 0x800) {
            *p++ = (char)(0xC0 | (c >> 6));
            *p++ = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            *p++ = (char)(0xE0 | (c >> 12));
            *p++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *p++ = (char)(0x80 | (c & 0x3F));
        } else {
            *p++ = (char)(0xF0 | (c >> 18));
            *p++ = (char)(0x80 | ((c >> 12) & 0x3F));
            *p++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *p++ = (char)(0x80 | (c & 0x3F));
        }
    }
    *p = '\0';
    return out;
}

static SESSION *find_session(uint32_t handle)
{
    return handle >= 1 && handle <= MAX_SESSIONS && sessions[handle - 1].used ? &sessions[handle - 1] : NULL;
}

EXPORT uint32_t WINAPI RmStartSession(uint32_t *pSessionHandle, uint32_t dwSessionFlags, WCHAR *strSessionKey)
{
    if (pSessionHandle == NULL)
        return ERROR_INVALID_PARAMETER;
    pthread_mutex_lock(&lock);
    for (uint32_t i = 0; i < MAX_SESSIONS; i++) {
        if (!sessions[i].used) {
            sessions[i].used = 1;
            *pSessionHandle = i + 1;
            pthread_mutex_unlock(&lock);
            return 0;
        }
    }
    pthread_mutex_unlock(&lock);
    return ERROR_MAX_SESSIONS_REACHED;
}

EXPORT uint32_t WINAPI RmRegisterResources(uint32_t dwSessionHandle, uint32_t nFiles, const WCHAR **rgsFilenames,
    uint32_t nApplications, const RM_UNIQUE_PROCESS *rgApplications, uint32_t nServices, const WCHAR **rgsServiceNames)
{
    pthread_mutex_lock(&lock);
    SESSION *session = find_session(dwSessionHandle);
    uint32_t rc = session == NULL ? ERROR_INVALID_HANDLE : 0;
    if (rc == 0 && nFiles > 0) {
        char **files = realloc(session->files, (session->count + nFiles) * sizeof(char *));
        if (files == NULL)
            rc = ERROR_OUTOFMEMORY;
        else
            session->files = files;
    }
    for (uint32_t i = 0; rc == 0 && i < nFiles; i++) {
        char *name = to_utf8_path(rgsFilenames[i]);
        char *full = name == NULL ? NULL : realpath(name, NULL);
        if (name == NULL) {
            rc = ERROR_OUTOFMEMORY;
        } else if (full != NULL) {
            free(name);
            name = full;
        }
        if (name != NULL)
            session->files[session->count++] = name;
    }
    pthread_mutex_unlock(&lock);
    return rc;
}

static int holds_session_file(const SESSION *session, const char *pid)
{
    char dir[64], target[PATH_MAX];
    snprintf(dir, sizeof dir, "/proc/%s/fd", pid);
    DIR *fds = opendir(dir);
    if (fds == NULL)
        return 0;
    int found = 0;
    struct dirent *fd;
    while (!found && (fd = readdir(fds)) != NULL) {
        ssize_t len = readlinkat(dirfd(fds), fd->d_name, target, sizeof target - 1);
        if (len <= 0)
            continue;
        target[len] = '\0';
        for (size_t i = 0; !found && i < session->count; i++)
            found = strcmp(target, session->files[i]) == 0;
    }
    closedir(fds);
    return found;
}

static void fill_info(RM_PROCESS_INFO *info, uint32_t pid)
{
    char path[64], name[CCH_RM_MAX_APP_NAME + 1] = "";
    memset(info, 0, sizeof *info);
    info->Process.dwProcessId = pid;
    snprintf(path, sizeof path, "/proc/%u/comm", pid);
    FILE *comm = fopen(path, "r");
    if (comm != NULL) {
        if (fgets(name, sizeof name, comm) != NULL)
            name[strcspn(name, "\n")] = '\0';
        fclose(comm);
    }
    for (size_t i = 0; name[i]; i++)
        info->strAppName[i] = (unsigned char)name[i];
}

EXPORT uint32_t WINAPI RmGetList(uint32_t dwSessionHandle, uint32_t *pnProcInfoNeeded, uint32_t *pnProcInfo,
    RM_PROCESS_INFO *rgAffectedApps, uint32_t *lpdwRebootReasons)
{
    if (pnProcInfoNeeded == NULL || pnProcInfo == NULL || lpdwRebootReasons == NULL)
        return ERROR_INVALID_PARAMETER;
    pthread_mutex_lock(&lock);
    SESSION *session = find_session(dwSessionHandle);
    if (session == NULL) {
        pthread_mutex_unlock(&lock);
        return ERROR_INVALID_HANDLE;
    }
    uint32_t *pids = NULL, count = 0;
    DIR *proc = opendir("/proc");
    struct dirent *entry;
    while (proc != NULL && (entry = readdir(proc)) != NULL) {
        if (!isdigit((unsigned char)entry->d_name[0]) || !holds_session_file(session, entry->d_name))
            continue;
        uint32_t *more = realloc(pids, (count + 1) * sizeof *pids);
        if (more == NULL)
            break;
        pids = more;
        pids[count++] = (uint32_t)strtoul(entry->d_name, NULL, 10);
    }
    if (proc != NULL)
        closedir(proc);
    pthread_mutex_unlock(&lock);

    uint32_t rc = 0;
    *pnProcInfoNeeded = count;
    *lpdwRebootReasons = 0;
    if (count > 0 && (rgAffectedApps == NULL || *pnProcInfo < count)) {
        *pnProcInfo = 0;
        rc = ERROR_MORE_DATA;
    } else {
        for (uint32_t i = 0; i < count; i++)
            fill_info(&rgAffectedApps[i], pids[i]);
        *pnProcInfo = count;
    }
    free(pids);
    return rc;
}

EXPORT uint32_t WINAPI RmEndSession(uint32_t dwSessionHandle)
{
    pthread_mutex_lock(&lock);
    SESSION *session = find_session(dwSessionHandle);
    if (session != NULL) {
        for (size_t i = 0; i < session->count; i++)
            free(session->files[i]);
        free(session->files);
        memset(session, 0, sizeof *session);
    }
    pthread_mutex_unlock(&lock);
    return session == NULL ? ERROR_INVALID_HANDLE : 0;
}
