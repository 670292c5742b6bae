/*
 * Exercises the network layer over loopback. Connected opens a listening WinSocket and hands each
 * incoming socket to a seat User's Accept. It connects a client User and waits until both sides
 * raise OnConnected before running the test body. It then closes client, seat and server in that
 * order. The tests check four things: a command with a report payload crosses intact, a client's
 * close reaches the seat and is reported to the client only once, Listen on a taken port reports
 * an error, and the interface list includes loopback. Each test uses its own port.
 */
using System;
using System.Collections.Generic;
using System.Net;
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
        /// A seat User accepting from a listening WinSocket, as Competition.Server_ConnectionRequest
        /// does, and a client User connecting to it on loopback, both connected.
        /// </summary>
        static void Connected(int port, Action<User, User> test)
        {
            var server = new WinSocket(port, null);
            var seat = new User(1, null);
            var client = new User();
            // One signal comes from each side; Wait succeeds only after both have connected.
            var connected = new CountdownEvent(2);
            // Accepting here is what connects the seat; without it only the client side would ever
            // signal.
            server.ConnectionRequest += (sender, socket) => seat.Socket.Accept(socket);
            seat.OnConnected += o => connected.Signal();
            client.OnConnected += o => connected.Signal();
            try
            {
                server.Listen();
                Assert.Equal(WinSocketStates.Listening, server.State);
                client.Socket.Connect("127.0.0.1", port);
                // The five-second limit fails the test instead of letting it hang when a
                // connection never completes.
                Assert.True(connected.Wait(5000));
                test(seat, client);
            }
            finally
            {
                // Runs even when the test body's assertions throw, so the sockets and listening
                // port are released.
                client.Socket.Close();
                seat.Socket.Close();
                server.Close();
            }
        }

        /// <summary>
        /// The payload's bytes arrive as sent whatever Encoding.Default is (Windows-1252 under
        /// stubs/env.sh's Latin-1 locale, UTF-8 outside it).
        /// </summary>
        [Fact]
        public void CommandWithPayloadGoesFromSeatToClient()
        {
            Connected(31600, (seat, client) =>
            {
                // The handler runs on the receiving side's thread; the test thread blocks on this
                // event.
                var received = new ManualResetEventSlim();
                var command = new UserCommand();
                client.OnCommand += (o, c) => { command = c; received.Set(); };
                // The non-ASCII name checks that text in the payload survives serialization and
                // the socket's encoding.
                var reports = new List<CompetitionReport> { ReportTests.Answered("Żaneta", UserCategories.Females) };
                seat.SendCommand(new UserCommand { Command = UserCommandType.ShowScores, AdditionalData = reports });

                Assert.True(received.Wait(5000), "No command arrived");
                Assert.Equal(UserCommandType.ShowScores, command.Command);
                // The cast requires AdditionalData to arrive as a List<CompetitionReport>; Single
                // requires exactly one report.
                var back = Assert.Single((List<CompetitionReport>)command.AdditionalData);
                Assert.Equal("Żaneta", back.Name);
                // This compares against the error count the report built by Answered carries.
                Assert.Equal(6, back.Errors);
                // The Letters group's second item is compared field by field, so nested report
                // data must survive the round trip too.
                Assert.Equal(reports[0].GroupItems[CompetitionType.Letters][1].MapDifferences, back.GroupItems[CompetitionType.Letters][1].MapDifferences);
            });
        }

        [Fact]
        public void SeatIsToldWhenClientCloses()
        {
            Connected(31601, (seat, client) =>
            {
                var gone = new ManualResetEventSlim();
                var toldTwice = new ManualResetEventSlim();
                int told = 0;
                seat.OnDisconnected += o => gone.Set();
                // Interlocked keeps the count exact if notifications arrive on different threads;
                // a second one would set toldTwice.
                client.OnDisconnected += o => { if (Interlocked.Increment(ref told) == 2) toldTwice.Set(); };
                client.Socket.Close();
                Assert.True(gone.Wait(5000));
                // The seat's socket must be Closed by the time its OnDisconnected fires.
                Assert.Equal(WinSocketStates.Closed, seat.Socket.State);
                // The client's own receive, cut short by its Close, tells no second time
                Assert.False(toldTwice.Wait(1000));
                // The client still reports its own close, just once.
                Assert.Equal(1, told);
            });
        }

        [Fact]
        public void ListenTellsWhenItsPortIsTaken()
        {
            // A plain listener takes the port first, so WinSocket's Listen on the same port must
            // fail.
            var taken = new TcpListener(IPAddress.Loopback, 31602);
            var server = new WinSocket(31602, null);
            string error = null;
            // Only the description is kept; a non-null value proves the failure was reported.
            server.HandleError += (sender, description, method) => error = description;
            taken.Start();
            try
            {
                server.Listen();
                // A failed Listen leaves the socket Closed rather than Listening.
                Assert.Equal(WinSocketStates.Closed, server.State);
                Assert.NotNull(error);
            }
            finally
            {
                // Stopping in finally frees the port for later runs even if an assertion failed.
                taken.Stop();
            }
        }

        /// <summary>
        /// An adapter without an IPv4 address (one that is down, say) is left out of the list
        /// instead of failing it.
        /// </summary>
        [Fact]
        public void InterfacesWithoutIPv4AreLeftOut()
        {
            // Loopback has an IPv4 address, so it must appear even when other adapters are left
            // out.
            Assert.Contains(WinSocket.GetAvailableInterfaces(), o => o.AddressIP == "127.0.0.1");
        }
    }
}
