/*
 * Stand-in for Windows' kernel32.dll (built as libkernel32.so, which Mono loads for
 * DllImport("kernel32.dll")). Only the calls the library makes: LoadLibrary (GlobalKeyboardHook.cs)
 * gives a non-zero module handle; SetSystemTime (WinApiExtensions.cs) reports on stderr the UTC
 * time it was asked to set and leaves the machine's clock alone, returning success.
 */
#include <stdio.h>

typedef struct
{
    short wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
} SYSTEMTIME;

static int module;

void *LoadLibrary(const char *fileName)
{
    return &module;
}

int SetSystemTime(const SYSTEMTIME *t)
{
    fprintf(stderr, "kernel32 stand-in: SetSystemTime %04d-%02d-%02d %02d:%02d:%02d UTC (clock not changed)\n",
        t->wYear, t->wMonth, t->wDay, t->wHour, t->wMinute, t->wSecond);
    return 1;
}
