using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit.Sdk;
using Zenrilin.Library.Model;

[assembly: Zenrilin.Tests.NoConfigXml]

namespace Zenrilin.Tests
{
    /// <summary>
    /// config.xml lies beside the test host (Application.StartupPath, the SDK's test-host folder,
    /// shared by every run on the machine) and the forms share one configuration (FormBase's static
    /// field): every test starts with neither, and what config.xml held is put back after it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class NoConfigXml : BeforeAfterTestAttribute
    {
        private static readonly string ConfigPath = Path.Combine(Application.StartupPath, "config.xml");
        private string before;

        public override void Before(MethodInfo methodUnderTest)
        {
            before = File.Exists(ConfigPath) ? File.ReadAllText(ConfigPath) : null;
            File.Delete(ConfigPath);
            typeof(FormBase).GetField("_configuration", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        public override void After(MethodInfo methodUnderTest)
        {
            if (before == null)
                File.Delete(ConfigPath);
            else
                File.WriteAllText(ConfigPath, before);
        }
    }

    /// <summary>
    /// Drives the programs' forms on the test's thread, which runs their messages. Needs a
    /// display: run under Xvfb.
    /// </summary>
    public static class Forms
    {
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static T Property<T>(object owner, string name)
        {
            return (T)owner.GetType().GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Runs the messages until the condition holds, at most the given time.
        /// </summary>
        public static bool Until(Func<bool> condition, int milliseconds = 10000)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                if (clock.ElapsedMilliseconds > milliseconds)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Runs the action while each modal dialog that opens meanwhile (a message box, a file
        /// dialog, a print preview, a form shown with ShowDialog) is handed to answer, once.
        /// </summary>
        public static void Answering(Action<Form> answer, Action action)
        {
            var answered = new List<Form>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Modal && !answered.Contains(o));
                    if (dialog == null)
                        return;
                    answered.Add(dialog);
                    answer(dialog);
                };
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// Clicks the dialog's button of that name or text.
        /// </summary>
        public static void Press(Form dialog, string button)
        {
            Controls(dialog).OfType<Button>().First(o => o.Name == button || o.Text == button).PerformClick();
        }

        public static IEnumerable<Control> Controls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(o => new[] { o }.Concat(Controls(o)));
        }

        /// <summary>
        /// Types the path into a file dialog of Mono's and presses its Open or Save button.
        /// </summary>
        public static void ChooseFile(Form dialog, string path)
        {
            Controls(dialog).OfType<ComboBox>().First(o => o.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Controls(dialog).OfType<Button>().First(o => o.Text == "Open" || o.Text == "Save").PerformClick();
        }
    }
}
