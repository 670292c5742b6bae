/*
 * Stand-in for Windows' user32.dll (built as libuser32.so, which Mono loads for
 * DllImport("user32.dll")). Only the calls the library makes in GlobalKeyboardHook.cs and
 * WinApiExtensions.cs. It answers as Windows would on a desktop with no taskbar: FindWindow finds
 * no Shell_TrayWnd, and the foreground window belongs to the calling process. The keyboard hook is
 * a thread that polls the keys of the X display named by DISPLAY (XQueryKeymap) and calls the
 * callback for each key that goes down or up; keys it does not map are skipped. On X a key cannot
 * be swallowed, so whatever the callback returns, the key still reaches the window. Without a
 * display the hook sees no keys.
 */
#include <stdint.h>
#include <string.h>
#include <pthread.h>
#include <unistd.h>
#include <sys/syscall.h>
#include <X11/Xlib.h>
#include <X11/XKBlib.h>
#include <X11/keysym.h>

/* The hook's callers read only vkCode; flags, time and dwExtraInfo stay 0. */
typedef struct {
    int vkCode, scanCode, flags, time, dwExtraInfo;
} KBDLLHOOKSTRUCT;
typedef int (*HOOKPROC)(int code, int wParam, KBDLLHOOKSTRUCT *lParam);

enum { WM_KEYDOWN = 0x100, WM_KEYUP = 0x101, WM_SYSKEYDOWN = 0x104, WM_SYSKEYUP = 0x105 };

static int hook;
static int foreground;
static HOOKPROC hookCallback;
static pthread_t hookThread;
static volatile int hookRunning;

static int VirtualKey(KeySym keysym)
{
    if (keysym >= XK_a && keysym <= XK_z)
        return 'A' + (int)(keysym - XK_a);
    if (keysym >= XK_0 && keysym <= XK_9)
        return '0' + (int)(keysym - XK_0);
    if (keysym >= XK_F1 && keysym <= XK_F24)
        return 0x70 + (int)(keysym - XK_F1);
    switch (keysym) {
    case XK_Control_L: return 0xA2;
    case XK_Control_R: return 0xA3;
    case XK_Alt_L: return 0xA4;
    case XK_Alt_R: return 0xA5;
    case XK_Shift_L: return 0xA0;
    case XK_Shift_R: return 0xA1;
    case XK_Super_L: return 0x5B;
    case XK_Super_R: return 0x5C;
    case XK_Tab: return 0x09;
    case XK_Escape: return 0x1B;
    case XK_Return: return 0x0D;
    case XK_space: return 0x20;
    case XK_BackSpace: return 0x08;
    case XK_Left: return 0x25;
    case XK_Up: return 0x26;
    case XK_Right: return 0x27;
    case XK_Down: return 0x28;
    }
    return 0;
}

static void *WatchKeys(void *unused)
{
    Display *display = XOpenDisplay(NULL);
    char previous[32] = {0}, current[32];
    int altDown = 0;

    while (display && hookRunning) {
        XQueryKeymap(display, current);
        for (int keycode = 8; keycode < 256; keycode++) {
            int down = (current[keycode / 8] >> (keycode % 8)) & 1;
            if (down == ((previous[keycode / 8] >> (keycode % 8)) & 1))
                continue;
            int vkCode = VirtualKey(XkbKeycodeToKeysym(display, keycode, 0, 0));
            if (vkCode == 0xA4 || vkCode == 0xA5)
                altDown = down;
            if (!vkCode)
                continue;
            KBDLLHOOKSTRUCT key = { vkCode, keycode - 8, 0, 0, 0 };
            hookCallback(0, altDown ? (down ? WM_SYSKEYDOWN : WM_SYSKEYUP)
                                    : (down ? WM_KEYDOWN : WM_KEYUP), &key);
        }
        memcpy(previous, current, sizeof previous);
        usleep(5000);
    }
    if (display)
        XCloseDisplay(display);
    return NULL;
}

void *SetWindowsHookEx(int idHook, void *callback, void *hInstance, uint32_t threadId)
{
    hookCallback = (HOOKPROC)callback;
    hookRunning = 1;
    pthread_create(&hookThread, NULL, WatchKeys, NULL);
    return &hook;
}

int UnhookWindowsHookEx(void *hhk)
{
    if (hhk != &hook || !hookRunning)
        return 0;
    hookRunning = 0;
    pthread_join(hookThread, NULL);
    return 1;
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
