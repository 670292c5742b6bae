using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zenrilin.Client;
using Zenrilin.Library.Extensions;
using Zenrilin.Library.Model;
using Zenrilin.Library.Network;
using Zenrilin.Library.Sound;
using Zenrilin.Library.TextGenerators;

namespace Zenrilin.Tests
{
    /// <summary>
    /// The client's forms as Main opens them; they need a display (Xvfb).
    /// </summary>
    public class ClientTests
    {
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

                // A stored selection ticks the items of its speeds, the first list's too.
                form.SpeedReceiving = new List<int> { 20, 70, 100 };
                Assert.Equal(new[] { "20", "70", "100" }, lists.SelectMany(o => o.CheckedItems.Cast<string>()));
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

        static void Command(Main main, UserCommandType command, object data)
        {
            typeof(Main).GetMethod("User_OnCommand", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { Forms.Property<User>(main, "User"), new UserCommand { Command = command, AdditionalData = data } });
        }

        /// <summary>
        /// Main as Program runs it: the language and the sound dialogs in turn, then standing by;
        /// meanwhile it connects to RemoteHost:RemotePort of its config file (the tests' App.config),
        /// again 5 s after finding no server, and takes the server's configuration. The server's
        /// Restart runs the dialogs again.
        /// </summary>
        [Fact]
        public void MainStartsUpConnectsAndRestartsOnTheServersCommand()
        {
            var seat = new User(1, null);
            var server = new Competition(new[] { seat }, new Configuration { Port = 31718, TimeForResponding = 7, RegistrationUsers = { new RegistrationUser { Name = "Anna" } } });
            var dialogs = new List<string>();
            using (var main = new Main())
            {
                try
                {
                    Forms.Answering(dialog => { dialogs.Add(dialog.Name); Forms.Press(dialog, "btnOK"); }, () =>
                    {
                        main.Show();
                        // The first attempt, 5 s after the start, finds no server.
                        Forms.Until(() => false, 6000);
                        server.Open();
                        Assert.True(Forms.Until(() => seat.State == UserStates.StandBy));
                        Assert.Equal(ApplicationType.Client.GetVersion(), seat.AppVersion);
                        Assert.Equal(7, main.Configuration.TimeForResponding);
                        Assert.Equal("Anna", main.Configuration.RegistrationUsers.Single().Name);

                        seat.SendCommand(new UserCommand { Command = UserCommandType.Restart });
                        Assert.True(Forms.Until(() => dialogs.Count == 4 && seat.State == UserStates.StandBy));
                    });
                    Assert.Equal(new[] { "Welcome", "UserConfig", "Welcome", "UserConfig" }, dialogs);
                }
                finally
                {
                    Forms.Property<User>(main, "User").Socket.Close();
                    server.Close();
                }
            }
        }

        /// <summary>
        /// The client program itself, started as the README starts it from a copy whose config
        /// file names the test's port: the server's ShutDownComputer runs Shutdown.exe (the
        /// stand-in that stubs/env.sh puts on the PATH records it in its shutdown.log) and ends
        /// the program.
        /// </summary>
        [Fact]
        public void ShutDownComputerRunsShutdownAndEndsTheProgram()
        {
            var bin = AppDomain.CurrentDomain.BaseDirectory;
            var copy = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            foreach (var file in Directory.GetFiles(bin, "*.dll").Concat(new[] { Path.Combine(bin, "Zenrilin.Client.exe") }))
                File.Copy(file, Path.Combine(copy, Path.GetFileName(file)));
            File.WriteAllText(Path.Combine(copy, "Zenrilin.Client.exe.config"), File.ReadAllText(Path.Combine(bin, "Zenrilin.Client.exe.config")).Replace("31421", "31719"));
            var log = Environment.GetEnvironmentVariable("PATH").Split(':').Where(o => File.Exists(Path.Combine(o, "Shutdown.exe"))).Select(o => Path.Combine(o, "shutdown.log")).First();
            var requests = File.Exists(log) ? File.ReadAllLines(log).Length : 0;
            var server = new WinSocket(31719, null);
            var seat = new User(1, null);
            server.ConnectionRequest += (sender, socket) => seat.Socket.Accept(socket);
            server.Listen();
            var program = Process.Start(new ProcessStartInfo("mono", Path.Combine(copy, "Zenrilin.Client.exe")) { UseShellExecute = false });
            try
            {
                Assert.True(SpinWait.SpinUntil(() => seat.Socket.State == WinSocketStates.Connected, 20000));
                seat.SendCommand(new UserCommand { Command = UserCommandType.ShutDownComputer });
                Assert.True(program.WaitForExit(10000));
                Assert.Equal(requests + 1, File.ReadAllLines(log).Length);
            }
            finally
            {
                if (!program.HasExited)
                    program.Kill();
                seat.Socket.Close();
                server.Close();
                Directory.Delete(copy, true);
            }
        }

        /// <summary>
        /// A sent text after the pause before receiving: played with the settings of the sound
        /// dialog (as the start-up leaves them) while its minute counts down, then received when
        /// the sound stops.
        /// </summary>
        [Fact]
        public void PlaySoundPausesThenPlaysTheSentText()
        {
            using (var main = new Main())
            {
                _ = main.Handle;
                main.Configuration.PauseBeforeReceiving = 1;
                var sound = new UserConfig();
                Forms.Answering(dialog => Forms.Press(dialog, "btnOK"), () => sound.ShowDialog());
                typeof(Main).GetField("userConfig", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, sound);
                var user = Forms.Property<User>(main, "User");
                user.SpeedReceiving[CompetitionType.Letters] = new List<int> { 400 };
                var states = new List<UserStates>();
                user.OnUserStateChanged += o => { lock (states) states.Add(o.State); };

                Command(main, UserCommandType.PlaySound, new PrepareSoundCommandData { CompetitionType = CompetitionType.Letters, MorseCode = Generator.GenerateMorseData(20, 400, 20, 400, 20, 400)[CompetitionType.Letters][38] });

                Assert.True(Forms.Until(() => user.State == UserStates.Receiving));
                Assert.InRange(main.StopWatcher.TimeLeft.TotalSeconds, 58, 60);
                Forms.Property<IMorseGenerator>(main, "Morse").Stop();
                Assert.True(Forms.Until(() => user.State == UserStates.ReceivingCompleted));
                Assert.Equal(new List<UserStates> { UserStates.PauseBeforeReceiving, UserStates.Receiving, UserStates.ReceivingCompleted }, states);
            }
        }

        /// <summary>
        /// The scores of real reports: unofficial first (the global view), then final (with the
        /// detail view) until the countdown of the preview time ends them.
        /// </summary>
        [Fact]
        public void ScoresShowUnofficialThenFinalResults()
        {
            using (var main = new Main())
            {
                _ = main.Handle;
                main.Configuration.TimeForPreviewResults = 0;
                var reports = new List<CompetitionReport> { ReportTests.Answered("Anna", UserCategories.JuniorFemales), ReportTests.Answered("Jan", UserCategories.Males) };
                reports[1].UserId = 5;
                // Four Letters answers for Anna; the filter has buttons for three.
                reports[0].GroupItems[CompetitionType.Letters].AddRange(reports[1].GroupItems[CompetitionType.Letters]);

                Command(main, UserCommandType.ShowScores, reports);
                var scores = Forms.Field<Scores>(main, "scoresForm");
                var global = Forms.Field<ListView>(scores, "lvGlobalResults");
                var details = Forms.Field<RadioButton>(scores, "rbDetailsResults");
                // Each competitor's best Letters answer by points: Anna's at 20, without errors.
                Assert.Equal(new[] { "Anna", "20", "0" }, global.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Take(3).Select(o => o.Text));
                Assert.Equal(2, global.Items.Count);
                Assert.False(details.Visible);

                Command(main, UserCommandType.ShowFinalyScores, reports);
                Assert.Same(scores, Forms.Field<Scores>(main, "scoresForm"));
                details.Checked = true;
                Forms.Field<RadioButton>(scores, "rbBestSpeed2").Checked = true;
                var blocks = Forms.Field<ListView>(scores, "lvDetailsResults").Items.Cast<ListViewItem>().ToList();
                Assert.Equal("6", blocks.Last().SubItems[4].Text);
                Assert.Equal("_____", blocks[1].SubItems[3].Text);

                // The countdown closes the scores; the station has seen them.
                Assert.True(Forms.Until(() => scores.IsDisposed));
                Assert.Equal(UserStates.OfficialScoresCompleted, Forms.Property<User>(main, "User").State);
            }
        }
    
        /// <summary>
        /// Training in debug mode: the cheat request goes to Main's own competition, which answers
        /// with the sent text, and Main puts it into that speed's grid.
        /// </summary>
        [Fact]
        public void TrainingInDebugModeFillsTheGridWithTheSentText()
        {
            var mode = typeof(Main).Assembly.GetType("Zenrilin.Client.Program").GetField("applicationMode", BindingFlags.NonPublic | BindingFlags.Static);
            File.WriteAllText(Path.Combine(Application.StartupPath, "config.xml"), "<Configuration><Port>31720</Port><DebugMode>true</DebugMode></Configuration>");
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
                    typeof(Main).GetField("answerForm", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, answer);
                    typeof(Main).GetMethod("CheatWriteMorseData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { cheat });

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
            var hookField = typeof(Main).GetField("_hook", BindingFlags.NonPublic | BindingFlags.Static);
            // One hook a process: as at the program's start, the last test's Main has none running.
            ((GlobalKeyboardHook)hookField.GetValue(null))?.Stop();
            using (var main = new Main())
            {
                _ = main.Handle;
                bool? shown = null;
                Forms.Answering(admin =>
                {
                    shown = Forms.Field<CheckBox>(admin, "chkSystemLock").Checked;
                    Forms.Press(admin, "btnClose");
                }, main.OnUnlocked);

                Assert.True(((GlobalKeyboardHook)hookField.GetValue(null)).IsSystemLock);
                Assert.Equal(true, shown);
            }
        }

        /// <summary>
        /// A second hook stopped (or finalized) while the first runs leaves the first hooked, so
        /// the first one's Stop still unhooks and turns the lock off.
        /// </summary>
        [Fact]
        public void StoppingAHookThatNeverStartedLeavesTheRunningOne()
        {
            ((GlobalKeyboardHook)typeof(Main).GetField("_hook", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))?.Stop();
            var running = new GlobalKeyboardHook();
            running.Start();
            new GlobalKeyboardHook().Stop();

            running.Stop();
            Assert.False(running.IsSystemLock);
        }
    }
}
