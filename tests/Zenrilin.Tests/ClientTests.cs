using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zenrilin.Client;
using Zenrilin.Library.Model;

namespace Zenrilin.Tests
{
    /// <summary>
    /// The client's forms as Main opens them; they need a display (Xvfb).
    /// </summary>
    public class ClientTests : IDisposable
    {
        private readonly string configPath = Path.Combine(Application.StartupPath, "config.xml");
        private readonly string configBefore;

        public ClientTests()
        {
            configBefore = File.Exists(configPath) ? File.ReadAllText(configPath) : null;
            File.Delete(configPath);
        }

        public void Dispose()
        {
            if (configBefore == null)
                File.Delete(configPath);
            else
                File.WriteAllText(configPath, configBefore);
        }

        [Fact]
        public void SpeedSelectorTakesAtMostTenSpeeds()
        {
            using (var form = new SpeedSelector())
            {
                // Eleven speeds from the second list on: the eleventh tick is refused.
                form.SpeedReceiving = Enumerable.Range(11, 11).Select(o => o * 10).ToList();

                Assert.Equal(Enumerable.Range(11, 10).Select(o => o * 10), form.SpeedReceiving);
            }
        }

        [Fact]
        public void SpeedSelectorListsEverySpeedFrom20To400()
        {
            using (var form = new SpeedSelector())
            {
                var lists = form.Controls.Find("panel2", true).Single().Controls.Cast<CheckedListBox>().OrderBy(o => o.Name);

                Assert.Equal(Enumerable.Range(2, 39).Select(o => (o * 10).ToString()), lists.SelectMany(o => o.Items.Cast<string>()));
            }
        }

        [Fact]
        public void LoginRefusesTheUnknownCategoryWithItsMessage()
        {
            var form = new Login();
            string error = null;
            form.Shown += (s, e) => form.BeginInvoke(new MethodInvoker(() =>
            {
                var category = (ComboBox)form.Controls.Find("cmbCategory", true).Single();
                var login = (Button)form.Controls.Find("btnLogin", true).Single();
                form.Controls.Find("txtName", true).Single().Text = "ANNA NOWAK";
                ((ComboBox)form.Controls.Find("cmbCountry", true).Single()).SelectedIndex = 1;
                // The first category, Unknown, counts as no choice.
                login.PerformClick();
                error = ((ErrorProvider)typeof(Login).GetField("Validator", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).GetError(category);

                category.SelectedIndex = 1;
                login.PerformClick();
            }));

            // The first click is refused (the form stays open), the second logs in.
            Assert.Equal(DialogResult.OK, form.ShowDialog());
            Assert.Equal("Select your category.", error);
            Assert.Equal(UserCategories.YoungsterFemales, form.User.Category);
        }

        /// <summary>
        /// In training the client's own competition writes its report into the client's Reports
        /// folder in the same second as the client saves the answer: both files stay.
        /// </summary>
        [Fact]
        public void TrainingAnswerFileAndCompetitionReportBothStay()
        {
            var reports = Path.Combine(Application.StartupPath, "Reports");
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            using (var main = new Main())
            {
                var user = (User)typeof(Main).GetProperty("User", flags).GetValue(main);
                user.UserId = 77;
                user.Name = "JAN";
                user.Category = UserCategories.Males;
                var competition = new Competition(new[] { user }, main.Configuration);
                foreach (var file in Directory.GetFiles(reports, "77_*.xml"))
                    File.Delete(file);

                typeof(Main).GetMethod("WriteReportToFile", flags).Invoke(main, new object[] { new List<MorseData>() });
                typeof(Competition).GetMethod("WriteReportToFile", flags).Invoke(competition, new object[] { new CompetitionReport { UserId = 77, Name = "JAN", Country = user.Country, Category = UserCategories.Males } });

                // Both are written on their own threads.
                for (int i = 0; i < 50 && Directory.GetFiles(reports, "77_*.xml").Length < 2; i++)
                    Thread.Sleep(100);
                Assert.Equal(2, Directory.GetFiles(reports, "77_*.xml").Length);
            }
        }
    
        /// <summary>
        /// Training in debug mode: the cheat request goes to Main's own competition, which answers
        /// with the sent text, and Main puts it into that speed's grid.
        /// </summary>
        [Fact]
        public void TrainingInDebugModeFillsTheGridWithTheSentText()
        {
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            var mode = typeof(Main).Assembly.GetType("Zenrilin.Client.Program").GetField("applicationMode", BindingFlags.NonPublic | BindingFlags.Static);
            File.WriteAllText(configPath, "<Configuration><Port>31720</Port><DebugMode>true</DebugMode></Configuration>");
            mode.SetValue(null, ApplicationMode.Personal);
            var station = new User();
            string[] sent = null;
            CheatCommandResponseData cheat = null;
            var answered = new ManualResetEventSlim();
            station.OnCommand += (user, command) =>
            {
                switch (command.Command)
                {
                    case UserCommandType.Identyfication:
                        station.SendCommand(new UserCommand { Command = UserCommandType.StatusResult, AdditionalData = UserStates.StandBy });
                        break;
                    case UserCommandType.Login:
                        station.SendCommand(new UserCommand { Command = UserCommandType.LoginResult, AdditionalData = new LoginResult { Name = "JAN", Country = new Country { RegionId = "pl", Title = "Poland" }, Category = UserCategories.Males } });
                        break;
                    case UserCommandType.SelectSpeed:
                        station.SendCommand(new UserCommand { Command = UserCommandType.SelectSpeedResult, AdditionalData = new SelectSpeedResult { CompetitionType = (CompetitionType)command.AdditionalData, SelectedSpeeds = new List<int> { 20 } } });
                        break;
                    case UserCommandType.PlaySound:
                        sent = ((PrepareSoundCommandData)command.AdditionalData).MorseCode.Data;
                        station.SendCommand(new UserCommand { Command = UserCommandType.CheatGetMorseData, AdditionalData = new CheatCommandRequestData { Speed = 20 } });
                        break;
                    case UserCommandType.CheatGetMorseData:
                        cheat = (CheatCommandResponseData)command.AdditionalData;
                        answered.Set();
                        break;
                }
            };
            try
            {
                using (var main = new Main())
                using (var answer = new Answer { CompetitionType = CompetitionType.Letters, Speeds = new[] { 20 } })
                {
                    station.Socket.Connect("127.0.0.1", 31720);
                    Assert.True(answered.Wait(20000));
                    typeof(Main).GetField("answerForm", flags).SetValue(main, answer);
                    typeof(Main).GetMethod("CheatWriteMorseData", flags).Invoke(main, new object[] { cheat });

                    Assert.Equal(sent, answer.DataAnswer.Single().Data);
                }
            }
            finally
            {
                station.Socket.Close();
                mode.SetValue(null, ApplicationMode.Tournament);
            }
        }

        /// <summary>
        /// With the client password off, Ctrl+Alt+F12 opens the tools at once, showing the system
        /// lock as it is.
        /// </summary>
        [Fact]
        public void AdminToolsWithThePasswordOffShowTheLockAsItIs()
        {
            using (var main = new Main())
            {
                var hook = (GlobalKeyboardHook)typeof(Main).GetField("_hook", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                bool? shown = null;
                EventHandler idle = null;
                idle = (s, e) =>
                {
                    var admin = Application.OpenForms.OfType<Admin>().FirstOrDefault();
                    if (admin == null)
                        return;
                    Application.Idle -= idle;
                    shown = ((CheckBox)admin.Controls.Find("chkSystemLock", true).Single()).Checked;
                    ((Button)admin.Controls.Find("btnClose", true).Single()).PerformClick();
                };
                Application.Idle += idle;
                // OnUnlocked goes through Invoke, which needs the window.
                var handle = main.Handle;

                main.OnUnlocked();

                Assert.True(hook.IsSystemLock);
                Assert.Equal(true, shown);
            }
        }
    }
}
