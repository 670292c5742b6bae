/*
 * Declares Win32 calls for setting the system clock and for telling whether this process owns the
 * foreground window.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Zenrilin.Library.Extensions
{
    public static class WinApiExtensions
    {
        /// <summary>
        /// Sequential layout with eight shorts matches the Win32 SYSTEMTIME structure field for
        /// field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SYSTEMTIME
        {
            public short wYear;
            public short wMonth;
            public short wDayOfWeek;
            public short wDay;
            public short wHour;
            public short wMinute;
            public short wSecond;
            public short wMilliseconds;
        }

        /// <summary>
        /// Win32 SetSystemTime takes the time in UTC; SetLastError lets Marshal.GetLastWin32Error
        /// report why a call failed.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool SetSystemTime(ref SYSTEMTIME time);

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        private static extern int GetWindowThreadProcessId(IntPtr handle, out int processId);

        /// <summary>
        /// True while the foreground window belongs to this process.
        /// </summary>
        public static bool ApplicationIsActivated()
        {
            var window = GetForegroundWindow();
            // When there is no foreground window, for example while activation passes between
            // windows, the process counts as not active.
            if (window == IntPtr.Zero)
                return false;

            int processId;
            GetWindowThreadProcessId(window, out processId);
            return processId == Process.GetCurrentProcess().Id;
        }
    }
}
