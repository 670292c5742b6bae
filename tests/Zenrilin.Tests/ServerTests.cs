/*
 * Drives the server's Control Panel form from end to end. Started shows a Main with its own port
 * and three seats, presses Start, runs the test body, and always presses Stop and disposes the
 * form. Completed also connects one station from CompetitionTests and runs a competition to its
 * end before the body runs. The helpers reach controls by their field names through Forms, and
 * Forms.Answering handles the dialog that a click opens. Each test uses a different port, and
 * state that changes after socket traffic is checked through Forms.Until instead of being read
 * once.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;
using Zenrilin.Library.Model;

namespace Zenrilin.Tests
{
    /// <summary>
    /// The server's Control Panel, shown as its Program shows it and driven through its buttons;
    /// clients on loopback. Needs a display: run under Xvfb.
    /// </summary>
    public class ServerTests
    {
        /// <summary>
        /// The Control Panel with a configuration of its own (the port, three seats), started.
        /// </summary>
        static void Started(int port, Action<Server.Main> test)
        {
            // The configuration is set before Show, and the three seat rows the tests expect come
            // from NumberClients.
            var main = new Server.Main { Configuration = new Configuration { Port = port, NumberClients = 3 } };
            main.Show();
            try
            {
                // Start is pressed inside try, so Stop and Dispose still run if starting or the
                // test body fails.
                Button(main, "btnServerStart").PerformClick();
                test(main);
            }
            finally
            {
                Button(main, "btnServerStop").PerformClick();
                main.Dispose();
            }
        }

        /// <summary>
        /// Letters and Mixed (Digits unchecked) run from Start Competition with one station
        /// (CompetitionTests.Station) on seat 1.
        /// </summary>
        static void Completed(int port, Action<Server.Main> test)
        {
            Started(port, main =>
            {
                // The station receives this event, and it is waited on below to tell when the
                // competition is over.
                var complete = new ManualResetEventSlim();
                var station = CompetitionTests.Station(new List<CompetitionReport>(), complete, new List<UserCommandType>(), new List<CompetitionType>());
                try
                {
                    station.Socket.Connect("127.0.0.1", port);
                    // The station has joined once seat 1's column 6 reads StandBy, and only then
                    // can the competition start.
                    Assert.True(Forms.Until(() => Cell(main, 0, 6) == "StandBy"));
                    // Item 1 is unchecked, so only two of the three types run.
                    Forms.Field<CheckedListBox>(main, "cblCompetitionTypes").SetItemChecked(1, false);
                    Button(main, "btnStartCompetition").PerformClick();
                    // Both conditions must hold: the station has finished, and the form has
                    // enabled saving the report.
                    Assert.True(Forms.Until(() => complete.IsSet && Button(main, "btnSaveReportToFile").Enabled));
                    test(main);
                }
                finally
                {
                    station.Socket.Close();
                }
            });
        }

        static Button Button(Server.Main main, string name)
        {
            return Forms.Field<Button>(main, name);
        }

        static IEnumerable<string> Rows(Server.Main main)
        {
            // ToList takes a snapshot of the row texts, so later comparisons are not affected by
            // rows changing.
            return Forms.Field<ListView>(main, "lvUsers").Items.Cast<ListViewItem>().Select(o => o.Text).ToList();
        }

        static string Cell(Server.Main main, int row, int column)
        {
            // In these tests, column 6 holds a seat's competition state and column 7 its socket
            // state.
            return Forms.Field<ListView>(main, "lvUsers").Items[row].SubItems[column].Text;
        }

        [Fact]
        public void StartAndStopFollowTheListeningSocket()
        {
            Started(31711, main =>
            {
                var state = Forms.Field<Label>(main, "lblServerState");
                var closed = new List<WinSocketStates>();
                // Collects every state passed to OnCompetitionClosed, and exactly one Closed is
                // expected after Stop.
                Forms.Property<Competition>(main, "Competition").OnCompetitionClosed += closed.Add;
                Assert.Equal(new object[] { "Listening", false, true }, new object[] { state.Text, Button(main, "btnServerStart").Enabled, Button(main, "btnServerStop").Enabled });
                // A probe connection shows the port accepts connections while the label reads
                // Listening.
                using (var probe = new TcpClient())
                    probe.Connect("127.0.0.1", 31711);

                Button(main, "btnServerStop").PerformClick();

                Assert.Equal(new object[] { "Closed", true, false }, new object[] { state.Text, Button(main, "btnServerStart").Enabled, Button(main, "btnServerStop").Enabled });
                Assert.Equal(WinSocketStates.Closed, closed.Single());
                // After Stop nothing listens on the port, so a connection is refused with a
                // SocketException.
                Assert.Throws<SocketException>(() => new TcpClient().Connect("127.0.0.1", 31711));

                // Starting again must bring back the same label and buttons, so Stop leaves the
                // form able to restart.
                Button(main, "btnServerStart").PerformClick();
                Assert.Equal(new object[] { "Listening", false, true }, new object[] { state.Text, Button(main, "btnServerStart").Enabled, Button(main, "btnServerStop").Enabled });
            });
        }

        [Fact]
        public void SeatsFollowNumberClientsAndShowOnlyConnected()
        {
            Started(31712, main =>
            {
                var onlyConnected = Forms.Field<CheckBox>(main, "chbOnlyConnected");
                Assert.Equal(new[] { "1", "2", "3" }, Rows(main));
                onlyConnected.Checked = true;
                // The filter hides all three seats while no client is connected.
                Assert.Empty(Rows(main));

                var client = new User();
                // A bare User socket, with no station behind it, is enough to appear as seat 1.
                client.Socket.Connect("127.0.0.1", 31712);
                Assert.True(Forms.Until(() => Rows(main).SequenceEqual(new[] { "1" })));
                // Keeps the row object, so its column 7 can be watched after the filter changes.
                var seat = Forms.Field<ListView>(main, "lvUsers").Items[0];

                // With the filter off, a seat whose client leaves stays listed.
                onlyConnected.Checked = false;
                client.Socket.Close();
                Assert.True(Forms.Until(() => seat.SubItems[7].Text == "Closed"));
                Assert.Equal(new[] { "1", "2", "3" }, Rows(main));
            });
        }

        [Fact]
        public void StartCompetitionWithNoClientStandingByRefuses()
        {
            Started(31713, main =>
            {
                string warning = null;
                // Answering runs the click and handles the dialog it opens. With no seat standing
                // by, the form warns and leaves Start Competition enabled.
                Forms.Answering(dialog => { warning = dialog.Text; Forms.Press(dialog, "OK"); }, Button(main, "btnStartCompetition").PerformClick);

                Assert.Equal("Warning", warning);
                Assert.True(Button(main, "btnStartCompetition").Enabled);
            });
        }

        [Fact]
        public void IndividualReportAfterTheCompetitionHoldsEveryType()
        {
            Completed(31714, main =>
            {
                var pages = 0;
                Forms.Answering(dialog => pages = Pages(dialog), Button(main, "btnShowIndividualReport").PerformClick);

                // The split report of a new configuration: a page for each speed of Letters and Mixed.
                Assert.Equal(4, pages);
            });
        }

        /// <summary>
        /// The pages of a print preview's document; closes the preview.
        /// </summary>
        static int Pages(Form preview)
        {
            // Prints into a PreviewPrintController to count pages without a printer. Closing the
            // dialog ends the modal preview.
            var controller = new PreviewPrintController();
            var document = ((PrintPreviewDialog)preview).Document;
            document.PrintController = controller;
            document.Print();
            preview.Close();
            return controller.GetPreviewPageInfo().Length;
        }

        [Fact]
        public void PrintReportFromFileShowsTheSavedReportInBothVersions()
        {
            // A new GUID file name, so no earlier file is read by mistake.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            var report = ReportTests.Answered("Anna", UserCategories.JuniorFemales);
            using (var stream = new FileStream(path, FileMode.Create))
                new XmlSerializer(report.GetType()).Serialize(stream, report);
            var pages = new List<int>();
            try
            {
                Started(31717, main =>
                {
                    // Each menu item first opens a file dialog, answered with the saved path, and
                    // then a print preview, whose pages are counted.
                    foreach (var item in new[] { "mnuPrintReportFromFileV1", "mnuPrintReportFromFileV2" })
                        Forms.Answering(dialog =>
                        {
                            if (dialog is PrintPreviewDialog)
                                pages.Add(Pages(dialog));
                            else
                                Forms.ChooseFile(dialog, path);
                        }, Forms.Field<ToolStripMenuItem>(main, item).PerformClick);
                });
            }
            finally
            {
                File.Delete(path);
            }

            // Its two speeds on one page in Version 1, a page for each line of blocks in Version 2.
            Assert.Equal(new[] { 1, 3 }, pages);
        }

        [Fact]
        public void SaveReportToFileWritesTheReportsAsCsv()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            try
            {
                // The save dialog, then the message that the file was saved.
                Completed(31715, main => Forms.Answering(dialog =>
                {
                    // The dialog titled Zenrilin is the message that follows the save, and any
                    // other dialog is the save dialog itself.
                    if (dialog.Text == "Zenrilin")
                        Forms.Press(dialog, "OK");
                    else
                        Forms.ChooseFile(dialog, path);
                }, Button(main, "btnSaveReportToFile").PerformClick));

                // The station answers two speeds of each type with an error in each.
                Assert.Equal(@"F - Males;1;Jan;30;1;20;1;n\a;n\a;n\a;n\a;n\a;n\a;n\a;n\a;30;1;20;1;n\a;n\a", File.ReadAllLines(path)[1]);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ResetCloseAndShutdownReachAConnectedClient()
        {
            Started(31716, main =>
            {
                var client = new User();
                var commands = new List<UserCommandType>();
                // The list is locked both where the handler fills it and where the check reads it,
                // so the two never touch it at once.
                client.OnCommand += (user, command) => { lock (commands) commands.Add(command.Command); };
                client.Socket.Connect("127.0.0.1", 31716);
                try
                {
                    // Column 7 must read Connected before the buttons are pressed, or the commands
                    // could reach no one.
                    Assert.True(Forms.Until(() => Cell(main, 0, 7) == "Connected"));
                    foreach (var button in new[] { "btnReset", "btnCloseApplications", "btnShutdownComputers" })
                        Forms.Answering(dialog => Forms.Press(dialog, "Yes"), Button(main, button).PerformClick);

                    var expected = new[] { UserCommandType.Restart, UserCommandType.CloseApplication, UserCommandType.ShutDownComputer };
                    // Where drops any other commands the client receives, then checks that the
                    // three arrived in the order the buttons were pressed.
                    Assert.True(Forms.Until(() => { lock (commands) return commands.Where(expected.Contains).SequenceEqual(expected); }));
                }
                finally
                {
                    client.Socket.Close();
                }
            });
        }

        [Fact]
        public void ExitClosesTheControlPanelOnlyWhenTheQuestionIsAnsweredYes()
        {
            // No port and no Start, so the exit question is asked on a form that has no listener.
            var main = new Server.Main { Configuration = new Configuration { NumberClients = 3 } };
            main.Show();
            try
            {
                var exit = Forms.Field<ToolStripMenuItem>(main, "mnuExit");
                string question = null;
                Forms.Answering(dialog => { question = dialog.Text; Forms.Press(dialog, "No"); }, exit.PerformClick);
                // Answering No leaves the form shown. Answering Yes below must dispose it.
                Assert.Equal(new object[] { "Question", true }, new object[] { question, main.Visible });

                Forms.Answering(dialog => Forms.Press(dialog, "Yes"), exit.PerformClick);
                Assert.True(main.IsDisposed);
            }
            finally
            {
                // Disposing again in finally covers an assertion failing before Yes was pressed.
                main.Dispose();
            }
        }
    }
}
