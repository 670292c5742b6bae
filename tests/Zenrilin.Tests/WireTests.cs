using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using Xunit;
using Zenrilin.Library.Model;
using Zenrilin.Library.Network;

namespace Zenrilin.Tests
{
    public class WireTests
    {
        /// <summary>
        /// The wire decodes and re-encodes binary payloads with Encoding.Default: run under a
        /// Latin-1 locale (Windows-1252 in Mono), as the programs are.
        /// </summary>
        [Fact]
        public void CommandWithPayloadGoesFromServerUserToClientUser()
        {
            var server = new WinSocket(31600, null);
            var seat = new User(1, null);
            var client = new User();
            var connected = new ManualResetEventSlim();
            var received = new ManualResetEventSlim();
            var command = new UserCommand();
            // As Competition.Server_ConnectionRequest: the seat's socket accepts the request.
            server.ConnectionRequest += (sender, socket) => seat.Socket.Accept(socket);
            seat.OnConnected += o => connected.Set();
            client.OnCommand += (o, c) => { command = c; received.Set(); };
            try
            {
                server.Listen();
                Assert.Equal(WinSocketStates.Listening, server.State);
                client.Socket.Connect("127.0.0.1", 31600);
                Assert.True(connected.Wait(5000));

                var reports = new List<CompetitionReport> { ReportTests.Answered("Żaneta", UserCategories.Females) };
                seat.SendCommand(new UserCommand { Command = UserCommandType.ShowScores, AdditionalData = reports });

                Assert.True(received.Wait(5000), "No command arrived: the payload needs a Latin-1 locale for Encoding.Default");
                Assert.Equal(UserCommandType.ShowScores, command.Command);
                var back = Assert.Single((List<CompetitionReport>)command.AdditionalData);
                Assert.Equal("Żaneta", back.Name);
                Assert.Equal(6, back.Errors);
                Assert.Equal(reports[0].GroupItems[CompetitionType.Letters][1].MapDifferences, back.GroupItems[CompetitionType.Letters][1].MapDifferences);
            }
            finally
            {
                client.Socket.Close();
                seat.Socket.Close();
                server.Close();
            }
        }
    }
}
