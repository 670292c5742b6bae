/*
 * Stand-in for Windows' user32.dll (built as libuser32.so, which Mono loads for
 * DllImport("user32.dll")). Only the calls the library makes in GlobalKeyboardHook.cs and
 * WinApiExtensions.cs. It answers as Windows would on a desktop with no taskbar where no key is
 * ever pressed: the hook is installed (a non-zero handle) but never called, FindWindow finds no
 * Shell_TrayWnd, and the foreground window belongs to the calling process.
 */
#include <stdint.h>
#include <unistd.h>
#include <sys/syscall.h>

static int hook;
static int foreground;

void *SetWindowsHookEx(int idHook, void *callback, void *hInstance, uint32_t threadId)
{
    return &hook;
}

int UnhookWindowsHookEx(void *hhk)
{
    return hhk == &hook;
}

int CallNextHookEx(void *hhk, int nCode, int wParam, void *lParam)
{
    return 0;
}

int FindWindow(const char *className, const char *windowText)
{
    return 0;
}

int ShowWindow(int hwnd, int command)
{
    return 0;
}

void *GetForegroundWindow(void)
{
    return &foreground;
}

int GetWindowThreadProcessId(void *hwnd, int *processId)
{
    if (hwnd != &foreground)
        return 0;
    if (processId)
        *processId = getpid();
    return (int)syscall(SYS_gettid);
}
