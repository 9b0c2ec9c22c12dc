/*
 * Stand-in for the two kernel32 calls that PcHardwareInfo makes (CreateFile, DeviceIoControl).
 * Mono resolves kernel32.dll inside its own process, where these Windows functions do not exist;
 * this library, loaded with LD_PRELOAD, answers as Windows does when no physical drive can be
 * opened: an invalid handle, and a failed device query.
 */
#include <stdint.h>

intptr_t CreateFile(const char *lpFileName, unsigned dwDesiredAccess, unsigned dwShareMode,
                    void *lpSecurityAttributes, unsigned dwCreationDisposition,
                    unsigned dwFlagsAndAttributes, void *hTemplateFile)
{
    return -1; /* INVALID_HANDLE_VALUE */
}

int DeviceIoControl(intptr_t hDevice, unsigned dwIoControlCode, void *lpInBuffer, int nInBufferSize,
                    void *lpOutBuffer, int nOutBufferSize, int *lpBytesReturned, void *lpOverlapped)
{
    if (lpBytesReturned) *lpBytesReturned = 0;
    return 0; /* FALSE */
}
