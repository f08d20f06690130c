/*
 * Stand-in for the imm32.dll entry points 007 WinImm calls. No input method editor (IME) is
 * installed here: an input language has no IME description and no IME file, so both calls copy
 * nothing and return length 0 (WinImm then falls back to the layout name and shows no icon).
 */
#include "standin.h"

EXPORT uint32_t WINAPI ImmGetDescription(HANDLE hkl, char *description, uint32_t bufferLength)
{
    if (description != NULL && bufferLength > 0)
        description[0] = '\0';
    return 0;
}

EXPORT uint32_t WINAPI ImmGetIMEFileName(HANDLE hkl, char *fileName, uint32_t bufferLength)
{
    if (fileName != NULL && bufferLength > 0)
        fileName[0] = '\0';
    return 0;
}
