/*
 * Stand-in for ole32.dll's CoCreateInstance: COM creation on a machine where the class's server
 * (Word, Excel, PowerPoint, WScript.Shell, the text services) is not installed.
 *
 * Mono's runtime creates every COM object through this entry point (System.__ComObject calls
 * ole32 CoCreateInstance for IUnknown). The program creates Office objects with
 * Activator.CreateInstance(Type.GetTypeFromCLSID(...)), and under Mono 6.8 any failure inside that
 * creation (REGDB_E_CLASSNOTREG included) trips an assertion that aborts the whole runtime. So the
 * creation itself succeeds with an object that has no server behind it: it answers IUnknown only
 * and refuses every other interface (E_NOINTERFACE). The caller's first use of it as Word,
 * Excel, ... (a cast, a method call or a late-bound call) then fails with a catchable
 * InvalidCastException or binder error, and its error handling takes over. A caller asking
 * directly for another interface gets E_NOINTERFACE and no object.
 *
 * The library's soname is "ole32.dll": once the program has loaded it (NativeStandIns.cs does at
 * start), Mono's own search for "ole32.dll" from mscorlib finds it already loaded.
 */
#include <stdlib.h>
#include <string.h>
#include "standin.h"

#define S_OK 0
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_POINTER ((HRESULT)0x80004003)
#define E_OUTOFMEMORY ((HRESULT)0x8007000E)

typedef struct {
    uint32_t data1;
    uint16_t data2, data3;
    uint8_t data4[8];
} GUID;

static const GUID IID_IUnknown = { 0x00000000, 0x0000, 0x0000, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };

typedef struct Unknown {
    const void *const *vtbl;
    uint32_t refs;
} Unknown;

static HRESULT WINAPI unknown_query_interface(Unknown *self, const GUID *iid, void **object);
static uint32_t WINAPI unknown_add_ref(Unknown *self);
static uint32_t WINAPI unknown_release(Unknown *self);

static const void *const unknown_vtbl[] = {
    (const void *)unknown_query_interface, (const void *)unknown_add_ref, (const void *)unknown_release
};

static HRESULT WINAPI unknown_query_interface(Unknown *self, const GUID *iid, void **object)
{
    if (object == NULL)
        return E_POINTER;
    if (iid == NULL || memcmp(iid, &IID_IUnknown, sizeof(GUID)) != 0) {
        *object = NULL;
        return E_NOINTERFACE;
    }
    unknown_add_ref(self);
    *object = self;
    return S_OK;
}

static uint32_t WINAPI unknown_add_ref(Unknown *self)
{
    return __atomic_add_fetch(&self->refs, 1, __ATOMIC_SEQ_CST);
}

static uint32_t WINAPI unknown_release(Unknown *self)
{
    uint32_t refs = __atomic_sub_fetch(&self->refs, 1, __ATOMIC_SEQ_CST);
    if (refs == 0)
        free(self);
    return refs;
}

EXPORT HRESULT WINAPI CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **object)
{
    Unknown *created;
    HRESULT hr;

    if (object == NULL)
        return E_POINTER;
    *object = NULL;
    created = malloc(sizeof *created);
    if (created == NULL)
        return E_OUTOFMEMORY;
    created->vtbl = unknown_vtbl;
    created->refs = 1;
    hr = unknown_query_interface(created, iid, object);
    unknown_release(created);
    return hr;
}
