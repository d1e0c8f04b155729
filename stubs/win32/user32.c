/* Stand-in for the Windows API user32 functions ThirdRails calls, built into libuser32.so next to
   the program. There is no Windows desktop here: hot keys are accepted but never fire (no Windows
   message loop), there are no windows to enumerate, name or focus, and no key is down. */
#include <stdint.h>

typedef int (*EnumWindowsProc)(void *hwnd, intptr_t lparam);

int RegisterHotKey(void *hwnd, int id, unsigned int modifiers, unsigned int vk) { return 1; }

int UnregisterHotKey(void *hwnd, int id) { return 1; }

int EnumWindows(EnumWindowsProc proc, intptr_t lparam) { return 1; }

int GetWindowText(void *hwnd, char *text, int max)
{
    if (text && max > 0) text[0] = 0;
    return 0;
}

int SetForegroundWindow(void *hwnd) { return 0; }

/* A fixed handle, as Windows always has a desktop window. */
void *GetDesktopWindow(void) { return (void *)0x10010; }

short GetAsyncKeyState(int key) { return 0; }
