using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zenrilin.Client;
using Zenrilin.Library.Extensions;
using Zenrilin.Library.Model;
using Zenrilin.Library.Sound;

namespace Zenrilin.Tests
{
    /// <summary>
    /// The client's dialogs as Main uses them. They need a display: run under xvfb-run.
    /// </summary>
    public class ClientFormsTests
    {
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void WelcomeOkSetsTheChosenCulture()
        {
            var form = new Welcome();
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
                CultureManager.ApplicationUICulture = new CultureInfo("en-US");
            }
        }

        [Fact]
        public void UserConfigGivesTheEditedSoundSettings()
        {
            var form = new UserConfig();
            form.Shown += (s, e) =>
            {
                Find<NumericUpDown>(form, "nudFrequency").Value = 850;
                Find<ComboBox>(form, "cmbSampleRate").SelectedValue = WaveSampleRate.Rate44100;
                Find<ComboBox>(form, "cmbWaveType").SelectedItem = WaveType.Square;
                Find<Button>(form, "btnOK").PerformClick();
            };
            Assert.Equal(DialogResult.OK, form.ShowDialog());
            Assert.Equal(850, form.Frequency);
            Assert.Equal(WaveSampleRate.Rate44100, form.SampleRate);
            Assert.Equal(WaveType.Square, form.WaveType);
        }

        [Fact]
        public void TrainingModeExitRaisesOnExit()
        {
            var form = new FrmTrainingMode { UserConfig = new UserConfig() };
            bool exited = false;
            form.OnExit += () => exited = true;
            form.Shown += (s, e) => Find<Button>(form, "btnExit").PerformClick();
            Assert.Equal(DialogResult.Cancel, form.ShowDialog());
            Assert.True(exited);
        }

        [Fact]
        public void AnswerGivesOneMorseDataPerSpeedWithTheFilledBlocks()
        {
            var form = new Answer { CompetitionType = CompetitionType.Digits, Speeds = new[] { 50, 60 } };
            form.FillFields(60, "12345 67890 11111 22222 33333 44444 55555 66666 77777 88888 99999 00000");
            List<MorseData> answer = form.DataAnswer;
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
            form.Show();
            Find<Button>(form, "btnPrintReport").PerformClick();
            Find<Button>(form, "btnRestart").PerformClick();
            Find<Button>(form, "btnExit").PerformClick();
            form.AllowClose = true;
            form.Close();
            Assert.Equal(new[] { "print", "restart", "exit" }, raised);
        }

        [Fact]
        public void AdminRaisesTheTypedPasswordThenTheTools()
        {
            var form = new Admin();
            var results = new List<string>();
            form.OnAdminResult += (f, result, obj) =>
            {
                results.Add(result + ":" + obj);
                if (result == AdminStepResult.Login)
                    f.Step = AdminSteps.Tools;
            };
            form.Shown += (s, e) =>
            {
                Find<TextBox>(form, "txtPassword").Text = "secret";
                Find<Button>(form, "btnLogin").PerformClick();
                Find<Button>(form, "btnCloseApplication").PerformClick();
                Find<Button>(form, "btnClose").PerformClick();
            };
            form.ShowDialog();
            Assert.Equal(new[] { "Login:secret", "ApplicationExit:" }, results);
        }
    }
}
