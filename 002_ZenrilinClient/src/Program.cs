/*
 * Starts the client: it sets the UI culture, hooks both unhandled-exception events, reads an
 * optional APPMODE from the first command-line argument, then runs the Main form until it closes.
 * Exceptions that escape Application.Run, UI-thread exceptions and AppDomain unhandled exceptions
 * all go to LogFatalException, which writes a Fatal entry and calls Application.Exit. The
 * ApplicationMode property only reads the static field, which Main sets before the form is
 * created.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Zenrilin.Library.Extensions;
using Zenrilin.Library.Model;

namespace Zenrilin.Client
{
    static class Program
    {
        public static Log Logger = new Log();

        /// <summary>
        /// Has no storage of its own; reads and writes go straight to
        /// CultureManager.ApplicationUICulture.
        /// </summary>
        public static CultureInfo GlobalUICulture
        {
            get { return CultureManager.ApplicationUICulture; }
            set { CultureManager.ApplicationUICulture = value; }
        }

        public static ApplicationMode ApplicationMode
        {
            get { return applicationMode; }
            private set { applicationMode = value; }
        }

        /// <summary>
        /// Stays Tournament when no APPMODE argument is given.
        /// </summary>
        static ApplicationMode applicationMode = ApplicationMode.Tournament;

        /// <summary>
        ///   Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            CultureManager.ApplicationUICulture = new CultureInfo("en-US");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Both handlers are attached before Application.Run, so failures during the run reach
            // LogFatalException.
            Application.ThreadException += OnThreadException;
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
            var appArguments = new Dictionary<string, string>();
            // Index 0 of GetCommandLineArgs is the executable path, so a count above 1 means there
            // is at least one user argument.
            if (Environment.GetCommandLineArgs().Count() > 1)
            {
                // Only the first argument is parsed, as "key=value;key=value". Keys are
                // upper-cased, so "appmode=Debug" matches APPMODE. A repeated key (in any case)
                // takes its last value.
                appArguments = Regex.Matches(Environment.GetCommandLineArgs()[1], "(?<Key>[^=;]*)=(?<Value>[^;]*)").Cast<Match>(). 
                    Where(o => o.Success).
                    GroupBy(o => o.Groups["Key"].Value.ToUpper()).
                    ToDictionary(
                    o => o.Key,
                    o => o.Last().Groups["Value"].Value);
                if (appArguments.ContainsKey("APPMODE"))
                {
                    // Case-insensitive parse; if the value names no member, TryParse still writes
                    // default(ApplicationMode) into the field, so a bad APPMODE need not leave
                    // Tournament in place.
                    Enum.TryParse(appArguments["APPMODE"], true, out applicationMode);
                }
            }
            try
            {
                Logger.Write(LogLevel.Info, "Application {0} start", ApplicationType.Client.GetVersion());
                // Blocks until the Main form closes, so the catch below sees only exceptions that
                // escape the message loop.
                Application.Run(new Main());
            }
            catch (Exception e)
            {
                LogFatalException(e);
                // Runs after logging, and LogFatalException has already called Application.Exit.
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
            // When IsTerminating is true, the process ends after this handler, so this Info line
            // comes before the Fatal entry.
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
