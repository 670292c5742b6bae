/*
 * Starts the server's main window and sends every failure down one path. Exceptions on the UI
 * thread arrive through Application.ThreadException, those on other threads through
 * AppDomain.UnhandledException, and anything that escapes Application.Run lands in the catch. All
 * three end in LogFatalException, which logs at Fatal level with the product version and then
 * calls Application.Exit.
 */
using System;
using System.Windows.Forms;
using Zenrilin.Library.Extensions;
using Zenrilin.Library.Model;

namespace Zenrilin.Server
{
    static class Program
    {
        public static Log Logger = new Log();

        /// <summary>
        ///   Entry point of the server application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Both handlers are registered before Application.Run, so exceptions raised while the
            // Main form runs are caught.
            Application.ThreadException += OnThreadException;
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
            try
            {
                Logger.Write(LogLevel.Info, "Application {0} start", ApplicationType.Server.GetVersion());
                Application.Run(new Main());
            }
            catch (Exception e)
            {
                LogFatalException(e);
                MessageBox.Show("An error has occurred.\nPlease see the log file or event log for more details.",
                                "An error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        static void LogFatalException(Exception exc)
        {
            var message = String.Format("(Application version {0}) {1}", Application.ProductVersion, exc.Message);
            Logger.Write(LogLevel.Fatal, exc, message);
            Application.Exit();
        }
        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // When IsTerminating is true, the process ends after this handler returns, so the Info
            // line records why it ended.
            if (e.IsTerminating)
            {
                Logger.Write(LogLevel.Info, "Application is terminating due to an unhandled exception in a secondary thread.");
            }
            LogFatalException(e.ExceptionObject as Exception);
        }
        private static void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            LogFatalException(e.Exception);
        }
    }
}
