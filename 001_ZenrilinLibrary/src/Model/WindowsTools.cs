/*
 * Shuts down or restarts the local Windows machine. Shutdown runs Shutdown.exe, forcing apps
 * closed with no delay, and reboot calls InitiateSystemShutdown with a 30-second timeout and
 * forced close.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Zenrilin.Library.Model
{
    public class WindowsTools
    {
        [DllImport("advapi32.dll", EntryPoint = "InitiateSystemShutdown")]
        public static extern bool InitiateSystemShutdownA(string lpMachineName, string lpMessage, int dwTimeout, int bForceAppsClosed, int bRebootAfterShutdown);

        public static void ShutDownWindows()
        {
            Process.Start("Shutdown.exe", "-s -f -t 00");
        }

        public static void RebootWindows()
        {
            InitiateSystemShutdownA(null, null, 30, 1, 1);
        }
    }
}
