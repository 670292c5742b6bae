/*
 * Drives the server's Configuration dialog the way a user would. Each Shown handler runs inside
 * ShowDialog's modal loop. It sets private controls fetched by name through Forms.Field and then
 * clicks a button, which closes the dialog and lets ShowDialog return its result. The OK test then
 * reads the saved settings back through a fresh Library.Model.Configuration. The last test writes
 * config.xml itself and runs Main's load through reflection, then checks the Competition that load
 * built.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Zenrilin.Tests
{
    /// <summary>
    /// The server's Configuration dialog (S4), shown modally as Main shows it. Needs a display:
    /// run under Xvfb (xvfb-run -a dotnet test). The dialog saves config.xml beside the test
    /// host (NoConfigXml puts back what was there).
    /// </summary>
    public class ServerConfigurationTests
    {
        /// <summary>
        /// The third test overwrites the file at this path with its own content.
        /// </summary>
        private readonly string configPath = Path.Combine(Application.StartupPath, "config.xml");

        [Fact]
        public void OkSavesWhatTheDialogWasGiven()
        {
            var form = new Server.Configuration();
            // The controls exist and are shown only once the dialog is up, so the edits and the
            // closing click happen here rather than before ShowDialog.
            form.Shown += (s, e) =>
            {
                Forms.Field<CheckBox>(form, "chbClientProtection").Checked = true;
                Forms.Field<TextBox>(form, "txtPassword").Text = "Secret1";
                Forms.Field<NumericUpDown>(form, "numNumberClients").Value = 7;
                Forms.Field<TextBox>(form, "txtName").Text = "Jan Test";
                // The click adds one user from txtName; Assert.Single below fails if the list
                // holds none or more than one.
                Forms.Field<Button>(form, "btnAddUser").PerformClick();
                Forms.Field<Button>(form, "btnOK").PerformClick();
            };

            Assert.Equal(DialogResult.OK, form.ShowDialog());

            // A new object loaded from storage makes the assertions check what OK persisted, not
            // the dialog's in-memory state.
            var saved = new Library.Model.Configuration();
            saved.Load("Configuration");
            Assert.True(saved.ClientProtectionPasswordEnabled);
            Assert.Equal("Secret1", saved.ClientPassword);
            Assert.Equal(7, saved.NumberClients);
            Assert.Equal("Jan Test", Assert.Single(saved.RegistrationUsers).Name);
        }

        [Fact]
        public void CancelLeavesTheConfigurationAsItWas()
        {
            var form = new Server.Configuration();
            int? before = null;
            form.Shown += (s, e) =>
            {
                // The value is read at show time, after the dialog has loaded its configuration.
                before = form.Configuration.NumberClients;
                Forms.Field<NumericUpDown>(form, "numNumberClients").Value = 3;
                Forms.Field<Button>(form, "btnCancel").PerformClick();
            };

            Assert.Equal(DialogResult.Cancel, form.ShowDialog());
            // The 3 set on the control must not have reached the dialog's Configuration once
            // Cancel closes it.
            Assert.Equal(before, form.Configuration.NumberClients);
        }

        [Fact]
        public void DebugModeSavedInConfigXmlReachesTheCompetitionAtStart()
        {
            // Only DebugMode is given, so any other setting comes from whatever defaults loading
            // applies.
            File.WriteAllText(configPath, "<Configuration><DebugMode>true</DebugMode></Configuration>");
            using (var main = new Server.Main())
            {
                // The form's load as Show runs it: config.xml is read, then Main_Load builds the
                // Competition.
                typeof(Form).GetMethod("OnLoad", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { EventArgs.Empty });
                // The property is read by name through the Forms helper.
                var competition = Forms.Property<Library.Model.Competition>(main, "Competition");
                Assert.True(competition.IsDebug);
            }
        }
    }
}
