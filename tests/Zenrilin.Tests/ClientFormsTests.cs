/*
 * Drives the client dialogs through their real controls. Find locates a control by name at any
 * depth of nesting. Each test either shows the form and clicks its buttons, or calls the form's
 * members directly and checks the events and data that result. Modal flows act inside the Shown
 * handler, so the clicks happen while ShowDialog's loop is running, and ShowDialog then returns
 * the result.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zenrilin.Client;
using Zenrilin.Library.Extensions;
using Zenrilin.Library.Model;

namespace Zenrilin.Tests
{
    /// <summary>
    /// The client's dialogs as Main uses them. They need a display: run under xvfb-run.
    /// </summary>
    public class ClientFormsTests
    {
        private static T Find<T>(Form form, string name) where T : Control
        {
            // Single throws unless exactly one control has the name, so a renamed or duplicated
            // control fails the test at this point.
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void WelcomeOkSetsTheChosenCulture()
        {
            var form = new Welcome();
            // Without this handler, ShowDialog would block with nobody to press OK.
            form.Shown += (s, e) =>
            {
                var combo = Find<ComboBox>(form, "cmbLanguage");
                combo.SelectedItem = combo.Items.Cast<LanguageDropDownItem>().Single(o => o.LanguageId == "fr-FR");
                Find<Button>(form, "btnOK").PerformClick();
            };
            try
            {
                Assert.Equal(DialogResult.OK, form.ShowDialog());
                Assert.Equal("fr-FR", CultureManager.ApplicationUICulture.Name);
            }
            finally
            {
                // ApplicationUICulture is static, so it is reset to en-US even if an assertion
                // fails, which keeps later tests unaffected.
                CultureManager.ApplicationUICulture = new CultureInfo("en-US");
            }
        }

        [Fact]
        public void AnswerGivesOneMorseDataPerSpeedWithTheFilledBlocks()
        {
            var form = new Answer { CompetitionType = CompetitionType.Digits, Speeds = new[] { 50, 60 } };
            // Only the grid for speed 60 is filled. The 50 entry is still returned, with ten empty
            // blocks.
            form.FillFields(60, "12345 67890 11111 22222 33333 44444 55555 66666 77777 88888 99999 00000");
            List<MorseData> answer = form.DataAnswer;
            // The returned list follows the order of Speeds, not the order in which grids were
            // filled.
            Assert.Equal(new[] { 50, 60 }, answer.Select(o => o.Speed));
            Assert.All(answer, o => Assert.Equal(CompetitionType.Digits, o.CompetitionType));
            Assert.Equal(Enumerable.Repeat("", 10), answer[0].Data);
            Assert.Equal(new[] { "12345", "67890", "11111" }, answer[1].Data.Take(3));
        }

        [Fact]
        public void AnswerRaisesOnCheatedWithTheGridsSpeed()
        {
            var form = new Answer { CompetitionType = CompetitionType.Mixed, Speeds = new List<int> { 50, 70 } };
            var speeds = new List<int>();
            form.OnCheated += speeds.Add;
            form.FillFields(70, "01 10 01 A B C D E F G H I J K");
            // OnCheated may fire more than once, but every call must report 70.
            Assert.Equal(70, speeds.Distinct().Single());
        }

        [Fact]
        public void CompetitionCompleteButtonsRaiseTheirEvents()
        {
            var form = new CompetitionComplete();
            var raised = new List<string>();
            form.OnPrintReport += () => raised.Add("print");
            form.OnRestartCompetition += () => raised.Add("restart");
            form.OnExit += () => raised.Add("exit");
            // Show makes the buttons visible, which PerformClick needs before it raises Click.
            form.Show();
            Find<Button>(form, "btnPrintReport").PerformClick();
            Find<Button>(form, "btnRestart").PerformClick();
            Find<Button>(form, "btnExit").PerformClick();
            // AllowClose is set first, so Close actually closes the form.
            form.AllowClose = true;
            form.Close();
            Assert.Equal(new[] { "print", "restart", "exit" }, raised);
        }

        [Fact]
        public void AdminRefusesAWrongPasswordThenShowsTheToolsForTheRightOne()
        {
            using (var main = new Main())
            {
                // Reading Handle creates the window without showing it.
                _ = main.Handle;
                main.Configuration.ClientProtectionPasswordEnabled = true;
                main.Configuration.ClientPassword = "secret";
                var seen = new List<object>();
                // As Ctrl+Alt+F12 opens it.
                Forms.Answering(admin =>
                {
                    Find<TextBox>(admin, "txtPassword").Text = "wrong";
                    Forms.Press(admin, "btnLogin");
                    // After the wrong password, the message shows, the password box is cleared and
                    // the tools stay hidden.
                    seen.AddRange(new object[] { Find<Label>(admin, "lblMessage").Visible, Find<TextBox>(admin, "txtPassword").Text, Find<Panel>(admin, "pnlTools").Visible });
                    Find<TextBox>(admin, "txtPassword").Text = "secret";
                    Forms.Press(admin, "btnLogin");
                    seen.Add(Find<Panel>(admin, "pnlTools").Visible);
                    Forms.Press(admin, "btnClose");
                }, main.OnUnlocked);
                Assert.Equal(new object[] { true, "", false, true }, seen);
            }
        }

        [Fact]
        public void AnswerSubmitsItselfWhenTheTimeRunsOut()
        {
            var form = new Answer { CompetitionType = CompetitionType.Digits, Speeds = new[] { 50 } };
            // Zero minutes lets the answer time expire right away.
            form.Configuration.TimeForResponding = 0;
            // Main shows it with ShowDialog, which returns this result.
            form.Show();
            // The result is awaited because the form submits itself after Show has returned.
            Assert.True(Forms.Until(() => form.DialogResult == DialogResult.OK, 5000));
            form.Dispose();
        }
    }
}
