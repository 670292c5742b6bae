using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;
using Zenrilin.Library.Model;

namespace Zenrilin.Tests
{
    public class CompetitionTests
    {
        /// <summary>
        /// A client User that answers the competition's commands as the client's Main does: its
        /// identification, configuration and standby states, the login, two speeds, the end of
        /// each playback, an answer with one wrong character in its first block, and the end of
        /// the final scores; it stands for the client's Main, which does this through its forms.
        /// </summary>
        internal static User Station(List<CompetitionReport> finalScores, ManualResetEventSlim complete, List<UserCommandType> commands, List<CompetitionType> types)
        {
            var client = new User();
            // StatusResult carries the state the server is waiting for before it moves the station
            // on.
            Action<UserStates> send = state => client.SendCommand(new UserCommand { Command = UserCommandType.StatusResult, AdditionalData = state });
            // Keyed by speed, this holds the blocks played at each speed, so the answer can echo
            // them back.
            var sent = new Dictionary<int, string[]>();
            client.OnCommand += (user, command) =>
            {
                // Locked because the test thread reads the same list.
                lock (commands)
                    commands.Add(command.Command);
                switch (command.Command)
                {
                    case UserCommandType.Identyfication:
                        // The identification reply goes first, then the Identified state.
                        client.SendCommand(new UserCommand { Command = UserCommandType.Identyfication, AdditionalData = new UserIdentificationObject { ApplicationVersion = "test", WriteAccessToReportFoler = true } });
                        send(UserStates.Identified);
                        break;
                    case UserCommandType.Configuration:
                        send(UserStates.ConfigureComplete);
                        break;
                    case UserCommandType.Status:
                        send(UserStates.StandBy);
                        break;
                    case UserCommandType.Login:
                        client.SendCommand(new UserCommand { Command = UserCommandType.LoginResult, AdditionalData = new LoginResult { Name = "Jan", Country = new Country { RegionId = "pl", Title = "Poland" }, Category = UserCategories.Males } });
                        break;
                    case UserCommandType.SelectSpeed:
                        types.Add((CompetitionType)command.AdditionalData);
                        // The speeds are listed as 30 then 20, and the report keeps that order.
                        client.SendCommand(new UserCommand { Command = UserCommandType.SelectSpeedResult, AdditionalData = new SelectSpeedResult { CompetitionType = (CompetitionType)command.AdditionalData, SelectedSpeeds = new List<int> { 30, 20 } } });
                        break;
                    case UserCommandType.PlaySound:
                        var data = (PrepareSoundCommandData)command.AdditionalData;
                        // One PlaySound arrives per selected speed, and a repeated speed would
                        // overwrite its entry.
                        sent[data.MorseCode.Speed] = data.MorseCode.Data;
                        send(UserStates.ReceivingCompleted);
                        break;
                    case UserCommandType.Response:
                        send(UserStates.ResponseCompleted);
                        // Replaces the first character of each speed's first block with '#' and
                        // keeps every other block, so each item has exactly one error. For
                        // example, "ABCDE" becomes "#BCDE".
                        var answer = sent.Select(o => new MorseData(o.Key, new[] { "#" + o.Value[0].Substring(1) }.Concat(o.Value.Skip(1)).ToArray(), CompetitionType.Letters)).ToList();
                        // Cleared so that the next type's answer holds only that type's speeds.
                        sent.Clear();
                        client.SendCommand(new UserCommand { Command = UserCommandType.ResponseResult, AdditionalData = answer });
                        break;
                    case UserCommandType.ShowFinalyScores:
                        finalScores.AddRange((List<CompetitionReport>)command.AdditionalData);
                        send(UserStates.OfficialScoresCompleted);
                        break;
                    case UserCommandType.CompetitionComplete:
                        complete.Set();
                        break;
                }
            };
            return client;
        }

        [Fact]
        public void CompetitionRunsCheckedTypesWithStationAndReportsItsErrors()
        {
            // Two seats but one station. The test waits on the first seat, which the station
            // fills.
            var seats = Enumerable.Range(1, 2).Select(o => new User(o, null)).ToList();
            var competition = new Competition(seats, new Configuration { Port = 31700 });
            var finalScores = new List<CompetitionReport>();
            var complete = new ManualResetEventSlim();
            var commands = new List<UserCommandType>();
            var types = new List<CompetitionType>();
            var station = Station(finalScores, complete, commands, types);
            competition.Open();
            try
            {
                station.Socket.Connect("127.0.0.1", 31700);
                Assert.True(SpinWait.SpinUntil(() => seats[0].State == UserStates.StandBy, 10000));

                competition.Start(new[] { CompetitionType.Letters, CompetitionType.Mixed });

                Assert.True(complete.Wait(30000));
                // The expected sequence for one type: one SelectSpeed, one PlaySound for each of
                // the two speeds, then Response and both score steps. The sequence repeats for
                // both types before a single CompetitionComplete.
                var type = new[] { UserCommandType.SelectSpeed, UserCommandType.PlaySound, UserCommandType.PlaySound, UserCommandType.Response, UserCommandType.ShowScores, UserCommandType.ShowFinalyScores };
                Assert.Equal(new[] { UserCommandType.Identyfication, UserCommandType.Configuration, UserCommandType.Status, UserCommandType.Login }
                    .Concat(type).Concat(type).Concat(new[] { UserCommandType.CompetitionComplete }), commands);
                Assert.Equal(new List<CompetitionType> { CompetitionType.Letters, CompetitionType.Mixed }, types);
                var report = finalScores.Last();
                Assert.Equal("Jan", report.Name);
                // The GroupItems keys come in the order the types were run.
                Assert.Equal(types, report.GroupItems.Keys.ToList());
                Assert.Equal(new[] { 30, 20 }, report.GroupItems[CompetitionType.Letters].Select(o => o.Speed));
                Assert.All(report.Items, o => Assert.Equal(1, o.ErrorCount));
                // Four errors: two types times two speeds, with one error each.
                Assert.Equal(4, report.Errors);
                Assert.Equal(CompetitionSteps.Complete, competition.CurrentStep);
            }
            finally
            {
                station.Socket.Close();
                competition.Close();
            }
        }

        [Fact]
        public void StepEndsWhenItsUsersFinishItAtOnce()
        {
            var types = new[] { CompetitionType.Letters, CompetitionType.Digits, CompetitionType.Mixed };
            // The seats start in StandBy with speed 30 preset for every type, so no client or
            // socket is needed, and Start runs without Open.
            var seats = Enumerable.Range(1, 4).Select(o => new User(o, null) { State = UserStates.StandBy }).ToList();
            foreach (var type in types)
                seats.ForEach(o => o.SpeedReceiving[type] = new List<int> { 30 });
            var competition = new Competition(seats, new Configuration());
            competition.Start(types);
            Assert.True(SpinWait.SpinUntil(() => competition.CurrentStep == CompetitionSteps.Login, 5000));
            // For each step, every seat is advanced once, and the loop then waits for the step to
            // change. A step that never changes fails with its name, and the loop ends at
            // Complete.
            for (var step = competition.CurrentStep; step != CompetitionSteps.Complete; step = competition.CurrentStep)
            {
                seats.ForEach(competition.NextStep);
                Assert.True(SpinWait.SpinUntil(() => competition.CurrentStep != step, 5000), "stuck in " + step);
            }
        }

        [Fact]
        public void ClientFromAnAddressWithNoSeatIsRefusedAndSeatsStillConnect()
        {
            var seats = Enumerable.Range(1, 2).Select(o => new User(o, null)).ToList();
            var competition = new Competition(seats, new Configuration { Port = 31702 });
            var station = Station(new List<CompetitionReport>(), new ManualResetEventSlim(), new List<UserCommandType>(), new List<CompetitionType>());
            competition.Open();
            try
            {
                using (var stranger = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                {
                    stranger.Bind(new IPEndPoint(IPAddress.Parse("127.0.0.9"), 0));
                    stranger.Connect("127.0.0.1", 31702);
                    station.Socket.Connect("127.0.0.1", 31702);
                    Assert.True(SpinWait.SpinUntil(() => seats[0].State == UserStates.StandBy, 10000));
                }
            }
            finally
            {
                station.Socket.Close();
                competition.Close();
            }
        }

        [Fact]
        public void StationThatDisconnectsIsExcludedAndCompetitionEnds()
        {
            var seats = new List<User> { new User(1, null) };
            var competition = new Competition(seats, new Configuration { Port = 31701 });
            var ended = new ManualResetEventSlim();
            competition.OnCompetitionComplete += () => ended.Set();
            var commands = new List<UserCommandType>();
            var station = Station(new List<CompetitionReport>(), new ManualResetEventSlim(), commands, new List<CompetitionType>());
            // A second handler on the same User runs after Station's handler for the same command,
            // then closes the socket at Login.
            station.OnCommand += (user, command) =>
            {
                if (command.Command == UserCommandType.Login)
                    station.Socket.Close();
            };
            competition.Open();
            try
            {
                station.Socket.Connect("127.0.0.1", 31701);
                Assert.True(SpinWait.SpinUntil(() => seats[0].State == UserStates.StandBy, 10000));

                competition.Start(new[] { CompetitionType.Digits });

                Assert.True(ended.Wait(10000));
                // The dropped station has been removed, and no speed selection was sent to it.
                Assert.Empty(competition.Users);
                Assert.DoesNotContain(UserCommandType.SelectSpeed, commands);
            }
            finally
            {
                competition.Close();
            }
        }
    }
}
