/* Stand-in for the Windows kernel32 library, built as libkernel32.so so that .NET finds it for
 * DllImport("kernel32"). Only the three calls TORNERIALogger makes: LoadLibrary, GetProcAddress
 * and FreeLibrary, over dlopen, dlsym and dlclose. */
#include <dlfcn.h>
#include <stdlib.h>
#include <string.h>

/* The path comes as TORNERIALogger builds it, "<folder>\TORNERIACoreWrp.dll": backslash
 * separators become '/'. */
void *LoadLibrary(const char *lpFileName)
{
    char *path = strdup(lpFileName);
    void *handle;
    if (path == NULL)
        return NULL;
    for (char *p = path; *p; p++)
        if (*p == '\\')
            *p = '/';
    handle = dlopen(path, RTLD_NOW | RTLD_LOCAL);
    free(path);
    return handle;
}

void *GetProcAddress(void *hModule, const char *lpProcName)
{
    return dlsym(hModule, lpProcName);
}

int FreeLibrary(void *hModule)
{
    return dlclose(hModule) == 0;
}
