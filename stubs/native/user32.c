/* Stand-in for the user32.dll and kernel32.dll functions the program imports, for Mono where the
 * OS is not Windows: built beside the exe as libuser32.so, and kernel32.dll is sent here by the
 * exe's config. It returns what lets the code run (handles that are not zero, the same message
 * number for the same name, success) and delivers no keys and no messages. */
#include <stdint.h>

typedef void *(*HookProc)(int code, void *wparam, void *lparam);

void *SetWindowsHookEx(int idHook, HookProc proc, void *module, unsigned int threadId)
{
    return (void *)(intptr_t)idHook;
}

int UnhookWindowsHookEx(void *hook)
{
    return 1;
}

void *CallNextHookEx(void *hook, int code, void *wparam, void *lparam)
{
    return 0;
}

void *GetModuleHandle(const char *name)
{
    return (void *)1;
}

int PostMessage(void *hwnd, int msg, void *wparam, void *lparam)
{
    return 1;
}

/* Registered message numbers lie from 0xC000 to 0xFFFF on Windows; a hash of the name keeps
 * the same name on the same number. */
int RegisterWindowMessage(const char *name)
{
    unsigned int hash = 5381;
    while (*name) hash = hash * 33 + (unsigned char)*name++;
    return 0xC000 + (int)(hash % 0x4000);
}
