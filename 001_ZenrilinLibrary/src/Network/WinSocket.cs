/*
 * Wraps TCP sockets in one event-driven object that works either as a server or as a client, with
 * a state field that Listen and Connect check before doing anything. As a server, Listen binds one
 * listening socket per selected local address and raises ConnectionRequest for every accepted
 * socket. The owner passes that socket to Accept to make it the active connection. As a client,
 * Connect parses or resolves the host and starts an asynchronous connect whose callback begins
 * receiving. Senders end each message with an <EOF> marker, and the receive callback buffers bytes
 * until a marker appears, raising DataArrival once per complete message.
 */
#region Using Directives

using Zenrilin.Library.Extensions;
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using Zenrilin.Library.Model;

#endregion

namespace Zenrilin.Library.Network
{
    /// <summary>
    ///     Interace class
    /// </summary>
    public struct WinSocketInterface
    {
        /// <summary>
        ///     Get/Set Id
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string Id { get; set; }

        /// <summary>
        ///     Get/Set InterfaceName
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string InterfaceName { get; set; }

        /// <summary>
        ///     Get/Set Description
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string Description { get; set; }

        /// <summary>
        ///     Get/Set Type
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public NetworkInterfaceType Type { get; set; }

        /// <summary>
        ///     Get/Set AddressIP
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string AddressIP { get; set; }

        /// <summary>
        ///     Generates a user readable text for the winsocketinterface instance
        /// </summary>
        /// <remarks>
        ///     This concept simulates the old VB Structure
        /// </remarks>
        /// <returns>The string representation of the current object.</returns>
        public override string ToString()
        {
            return string.Format("{0}  ({1})", AddressIP.PadRight(15, ' '), InterfaceName);
        }
    }


    /// <summary>
    ///     Simulate the old TCP/IP VB Winsock Control. Allow to create server and client connections as well as sending and
    ///     receiving data over the control without the need of multiple asynchronous calls.
    /// </summary>
    public class WinSocket
    {
        #region Events

        /// <summary>
        ///     Connect Eventhandler
        /// </summary>
        /// <param name="sender"></param>
        public delegate void ConnectedEventHandler(WinSocket sender);

        /// <summary>
        ///     Disconnect Eventhandler
        /// </summary>
        /// <param name="sender"></param>
        public delegate void DisconnectedEventHandler(WinSocket sender);

        /// <summary>
        ///     DataArrival Eventhandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="data"></param>
        public delegate void DataArrivalEventHandler(WinSocket sender, byte[] data);

        /// <summary>
        ///     ConnectionRequest Eventhandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="requestID"></param>
        public delegate void ConnectionRequestEventHandler(WinSocket sender, System.Net.Sockets.Socket requestID);

        /// <summary>
        ///     HandleError Eventhandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="description"></param>
        /// <param name="method"></param>
        public delegate void HandleErrorEventHandler(WinSocket sender, string description, string method);

        /// <summary>
        ///     SendComplete Eventhandler
        /// </summary>
        /// <param name="sender"></param>
        public delegate void SendCompleteEventHandler(WinSocket sender);

        /// <summary>
        ///     StateChanged Eventhandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="state"></param>
        public delegate void StateChangedEventHandler(WinSocket sender, WinSocketStates state);

        /// <summary>
        ///     Trigger when the control connected completely with another Client
        /// </summary>
        public event ConnectedEventHandler Connected;

        /// <summary>
        ///     Trigger when the control disconnected completely with another Client
        /// </summary>
        public event DisconnectedEventHandler Disconnected;

        /// <summary>
        ///     Trigger when the Client receive Data from another Client
        /// </summary>
        public event DataArrivalEventHandler DataArrival;

        /// <summary>
        ///     Trigger when the server receive a connection request from another Client
        /// </summary>
        public event ConnectionRequestEventHandler ConnectionRequest;

        /// <summary>
        ///     Trigger when an General Error were received
        /// </summary>
        public event HandleErrorEventHandler HandleError;

        /// <summary>
        ///     Trigger when the State of control will changed
        /// </summary>
        public event StateChangedEventHandler StateChanged;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <remarks>
        ///     This concept simulates the old VB Structure
        /// </remarks>        
        public WinSocket()
            : this(0, null)
        {
        }

        /// <summary>
        ///     Primary-Constructor
        /// </summary>
        /// <remarks>
        ///     This concept simulates the old VB Structure
        /// </remarks>
        public WinSocket(int port, List<string> networkInterfaceIds = null)
        {
            // Both ports start at the given value. Connect, Accept or an incoming request later
            // replace the remote port, and OnConnected replaces the local port once a client
            // connection completes.
            _localPort = port;
            _remotePort = port;
            // One buffer is reused by every BeginReceive, so DoStreamReceive copies its bytes into
            // _bufferData before it starts the next read.
            _buffer = new byte[_bufferSize];

            // A null list becomes empty, which makes GetLocalAvailableAddressIps fall back to the
            // loopback addresses.
            _networkInterfaceIds = networkInterfaceIds == null ? new List<string>() : networkInterfaceIds;
            // Runs once in the constructor, so the addresses Listen binds to are fixed for the
            // life of the instance.
            GetLocalAvailableAddressIps();
        }

        #endregion

        #region Members

        private WinSocketStates _state;

        #region Send/Receive Buffers

        /// <summary>
        ///     Buffer for stream connections
        /// </summary>
        private byte[] _buffer;

        /// <summary>
        /// Also the largest number of bytes a single read can deliver.
        /// </summary>
        private const int _bufferSize = 1024;

        /// <summary>
        ///     Conatins all server listisen instances
        /// </summary>
        private List<Socket> _sockList;

        /// <summary>
        ///     Contains the client connection
        /// </summary>
        private Socket _client;

        /// <summary>
        ///     Lock monitor
        /// </summary>
        private object monitor = new object();

        #endregion

        #region Local Control Variables

        /// <summary>
        ///     Local ip address
        /// </summary>
        private string _localAddressIp = string.Empty;

        /// <summary>
        ///     Local Port
        /// </summary>
        private int _localPort = 12345;

        /// <summary>
        /// Holds the text given to Connect, then the resolved IPv4 text. When listening, it holds
        /// the peer address of the latest accepted or requested connection.
        /// </summary>
        private string _remoteAddressIp = string.Empty;

        /// <summary>
        /// The initializer is overwritten by the constructor with the given port.
        /// </summary>
        private int _remotePort = 12346;

        private bool _supportIPv6;

        #endregion

        /// <summary>
        ///     Contains the last incoming data
        /// </summary>
        private StringBuilder _bufferData = new StringBuilder();

        /// <summary>
        ///     Contains the fetched data from the buffer
        /// </summary>
        private string content = string.Empty;

        /// <summary>
        /// The addresses Listen binds to, one socket each, filled by GetLocalAvailableAddressIps.
        /// </summary>
        private List<IPAddress> _localhostAddresses = new List<IPAddress>();

        /// <summary>
        /// Static, so every instance shares one adapter snapshot taken on first access.
        /// </summary>
        private static NetworkInterface[] _networkInterfaces;

        /// <summary>
        /// Adapter ids, compared with WinSocketInterface.Id, that select which adapters' IPv4
        /// addresses are listened on.
        /// </summary>
        private List<string> _networkInterfaceIds = new List<string>();

        #endregion

        #region Properties

        /// <summary>
        ///     LocalAvailableIps
        /// </summary>
        /// <remarks>
        ///     List of all IP Addresses of the local PC,
        ///     which can be used for a server connection
        /// </remarks>
        /// <value></value>
        /// <returns></returns>
        public IList<string> LocalAvailableAddressIps
        {
            // Builds a new list on each call, so changing the returned list does not affect the
            // addresses Listen uses.
            get { return _localhostAddresses.Select(o => o.ToString()).ToList(); }
        }

        /// <summary>
        ///     Get the local IP Address
        /// </summary>
        public string LocalAddressIp
        {
            get { return _localAddressIp; }
        }

        /// <summary>
        ///     Get the local port
        /// </summary>
        public int LocalPort
        {
            get { return _localPort; }
        }

        /// <summary>
        ///     Get Remote Port if it's connected
        /// </summary>
        public int RemotePort
        {
            get { return _remotePort; }
        }

        /// <summary>
        ///     Get the remote IP Address if it's connected
        /// </summary>
        public string RemoteAddressIp
        {
            get { return _remoteAddressIp; }
        }

        /// <summary>
        ///     Get the remote IP Address and port of the socket in a seperated string
        /// </summary>
        public string RemoteAddressIpAndPort
        {
            // Before any connection the address part is empty, giving ":" followed by the
            // constructor's port.
            get { return string.Format("{0}:{1}", _remoteAddressIp, _remotePort); }
        }

        /// <summary>
        ///     Get the current WinSocket state
        /// </summary>
        public WinSocketStates State
        {
            get { return _state; }
        }

        /// <summary>
        ///     Support IPv6
        /// </summary>
        public bool SupportIPv6
        {
            get { return _supportIPv6; }
            set { _supportIPv6 = value; }
        }

        private static NetworkInterface[] NetworkInterfaces
        {
            get
            {
                // The operating system is queried only on the first access. Later calls return the
                // same array even if adapters change.
                if (_networkInterfaces == null)
                    _networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

                return _networkInterfaces;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Start listening for incoming connections via the local port
        /// </summary>
        public void Listen()
        {
            // Only a Closed instance can start listening. In any other state the call returns
            // without raising HandleError.
            if (State != WinSocketStates.Closed)
            {
                return;
            }

            try
            {
                // A fresh list is created on each call, because Close has already closed the
                // sockets in the previous one.
                _sockList = new List<Socket>();

                foreach (IPAddress adr in _localhostAddresses)
                {
                    IPEndPoint localEP = new IPEndPoint(IPAddress.Parse(adr.ToString()), _localPort);
                    // The socket family follows the address. Every address here is IPv4 from
                    // GetLocalAvailableAddressIps.
                    var sock = new Socket(adr.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    sock.Bind(localEP);
                    // A backlog of one means at most one pending connection is queued per socket
                    // until OnClientConnect accepts it.
                    sock.Listen(1);
                    // The state must be set before BeginAccept, because OnClientConnect ignores
                    // completions unless the state is Listening. This line runs once per address,
                    // so StateChanged fires once per socket.
                    ChangeState(WinSocketStates.Listening);
                    // The socket itself is passed as the async state, so OnClientConnect finishes
                    // the accept on the right socket and restarts accepting on it.
                    sock.BeginAccept(OnClientConnect, sock);
                    _sockList.Add(sock);
                }
            }
            catch (Exception ex)
            {
                // A bind or listen failure, for example a port already in use, closes the sockets
                // already added to _sockList and returns to Closed.
                ChangeState(WinSocketStates.Closed);
                foreach (Socket socket in _sockList)
                {
                    socket.Close();
                }
                Console.WriteLine(ex.ToString());
                if (HandleError != null)
                {
                    // Handlers receive the short message as the description and the full exception
                    // text as the method argument.
                    HandleError(this, ex.Message, ex.ToString());
                }
            }
        }

        /// <summary>
        ///     Close the client/server connection depending on the current WinSocket state
        /// </summary>
        public void Close()
        {
            // Works from any state: Listening closes every listener, connection states close the
            // client socket, and Closed or Closing goes straight to the final state change.
            switch (State)
            {
                case WinSocketStates.Listening:
                    ChangeState(WinSocketStates.Closing);
                    foreach (Socket socket in _sockList)
                    {
                        // Closing a listener completes its pending BeginAccept. OnClientConnect
                        // then sees a state other than Listening and does nothing.
                        socket.Close();
                    }
                    break;

                case WinSocketStates.Open:
                case WinSocketStates.ConnectionPending:
                case WinSocketStates.ResolvingHost:
                case WinSocketStates.HostResolved:
                case WinSocketStates.Connecting:
                case WinSocketStates.Connected:
                case WinSocketStates.Error:
                    ChangeState(WinSocketStates.Closing);
                    // Closing the client ends any pending receive with an exception.
                    // DoStreamReceive's catch does not call Close again, because the state is
                    // already Closing or Closed.
                    _client.Close();
                    break;
            }

            // Closed and Disconnected are raised on every call, even when nothing was open.
            ChangeState(WinSocketStates.Closed);

            if (Disconnected != null)
            {
                Disconnected(this);
            }
        }

        /// <summary>
        ///     Accept the connection from other client
        /// </summary>
        /// <param name="request">requesting socket</param>
        public void Accept(Socket request)
        {
            // Accept does not check the current state. Any listening sockets stay open and keep
            // accepting.
            ChangeState(WinSocketStates.ConnectionPending);

            _client = request;
            // The request must already be connected, because its RemoteEndPoint is read directly.
            _remoteAddressIp = ((IPEndPoint) _client.RemoteEndPoint).Address.ToString();
            _remotePort = ((IPEndPoint) _client.RemoteEndPoint).Port;

            ChangeState(WinSocketStates.Connected);

            if (Connected != null)
            {
                Connected(this);
            }

            // Receiving starts only after the Connected handlers return, so they can prepare
            // before the first DataArrival.
            _client.BeginReceive(_buffer, 0, _bufferSize, SocketFlags.None, DoStreamReceive, null);
        }

        /// <summary>
        ///     Initialize a connection to another client / server instance
        /// </summary>
        /// <param name="address">IP address</param>
        /// <param name="port">Port</param>
        public void Connect(string address, int port)
        {
            // As in Listen, a second Connect while connecting or connected is ignored.
            if (State != WinSocketStates.Closed)
            {
                return;
            }

            // Stored before resolution, so RemoteAddressIp shows the given text even if resolution
            // fails.
            _remoteAddressIp = address;
            _remotePort = port;

            if (State == WinSocketStates.Connected || State == WinSocketStates.Listening)
            {
                new Exception("Already open, must be closed first");
            }

            IPAddress ipAddress = null;
            ChangeState(WinSocketStates.ResolvingHost);

            try
            {
                // A literal IPv4 or IPv6 address is used as is; any other text throws and falls
                // through to DNS.
                ipAddress = IPAddress.Parse(_remoteAddressIp);
            }
            catch
            {
                try
                {
                    // Parsing failed. Resolve the host name
                    ipAddress = Dns.GetHostEntry(_remoteAddressIp).AddressList
                        .Where(o => o.AddressFamily == AddressFamily.InterNetwork).First();

                    // A host name is replaced by the first IPv4 address DNS returns. A name with
                    // only IPv6 addresses makes First throw and lands in the catch below.
                    _remoteAddressIp = ipAddress.ToString();
                }
                catch (Exception ex)
                {
                    // Error and then Closed are both raised, so handlers see the failure and the
                    // instance can run Connect again.
                    ChangeState(WinSocketStates.Error);
                    if (HandleError != null)
                    {
                        HandleError(this, ex.Message, ex.ToString());
                    }
                    ChangeState(WinSocketStates.Closed);
                    return;
                }
            }

            ChangeState(WinSocketStates.HostResolved);

            // A literal IPv6 address yields an IPv6 socket, while a resolved name always yields
            // IPv4.
            _client = new Socket(ipAddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            var ip = new IPEndPoint(ipAddress, _remotePort);

            ChangeState(WinSocketStates.Connecting);
            // Returns at once, and OnConnected completes the connect later. Until then the state
            // is Connecting, and SendData drops any data.
            _client.BeginConnect(ip, OnConnected, null);
        }

        /// <summary>
        ///     Send data to the client / server instance
        /// </summary>
        /// <param name="data"></param>
        public void SendData(string data)
        {
            // The text is encoded with Encoding.Default and followed by the <EOF> marker that
            // DoStreamReceive splits on. The receiver passes on raw bytes, so handlers must decode
            // with the same encoding.
            byte[] dataBytes = Encoding.Default.GetBytes(data + "<EOF>");
            SendData(dataBytes);
        }

        /// <summary>
        /// Frames a text header and a binary payload as header, '|', payload, &lt;EOF&gt;; for
        /// example "IMG" with three bytes gives I M G | b1 b2 b3 &lt; E O F &gt;. The receiver gets
        /// all of it in one DataArrival array and splits at the first '|'.
        /// </summary>
        public void SendData(string data, byte[] dataBytes)
        {
            // Prefix and suffux
            byte[] prefix = Encoding.Default.GetBytes(data + "|");
            byte[] suffix = Encoding.Default.GetBytes("<EOF>");

            SendData(ObjectExtensions.Combine(prefix, dataBytes, suffix));
        }

        /// <summary>
        /// Bytes go out exactly as given with no marker added, so the caller must append
        /// &lt;EOF&gt; for the peer to raise DataArrival.
        /// </summary>
        public void SendData(byte[] dataBytes)
        {
            // Outside Connected, the data is dropped with no error or event.
            if (State == WinSocketStates.Connected)
            {
                try
                {
                    // Socket.Send is synchronous and blocks the caller until the data is handed to
                    // the operating system.
                    _client.Send(dataBytes);
                }
                catch (Exception ex)
                {
                    // Handle error
                    ChangeState(WinSocketStates.Error);
                    // After a failed send the state is Error, so further SendData calls do nothing
                    // until Close and a new Connect or Accept.
                    if (HandleError != null)
                    {
                        HandleError(this, ex.Message, ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        ///     Get available network interfaces that have an IPv4 address
        /// </summary>
        /// <returns>Available network interfaces</returns>
        public static List<WinSocketInterface> GetAvailableInterfaces(bool onlyActive = false)
        {
            // With onlyActive set, keeps only adapters that are up. It keeps the Ethernet, Wi-Fi,
            // loopback and gigabit types, takes each adapter's first IPv4 unicast address, and
            // drops adapters without one, all from the cached NetworkInterfaces array.
            return NetworkInterfaces
                .Where(o => !onlyActive || o.OperationalStatus == OperationalStatus.Up)
                .Where(o =>
                       o.NetworkInterfaceType == NetworkInterfaceType.Ethernet
                       || o.NetworkInterfaceType == NetworkInterfaceType.Wireless80211
                       || o.NetworkInterfaceType == NetworkInterfaceType.Loopback
                       || o.NetworkInterfaceType == NetworkInterfaceType.GigabitEthernet)
                .Select(o => new WinSocketInterface
                             {
                                 Id = o.Id,
                                 Type = o.NetworkInterfaceType,
                                 InterfaceName = o.Name,
                                 Description = o.Description,
                                 AddressIP =
                                     o.GetIPProperties().UnicastAddresses.Cast<UnicastIPAddressInformation>()
                                      .Where(p => p.Address.AddressFamily == AddressFamily.InterNetwork)
                                      .Select(p => p.Address.ToString()).FirstOrDefault()
                             })
                .Where(o => o.AddressIP != null)
                .ToList();
        }

        #endregion

        #region Private section

        /// <summary>
        ///     Change the state of the control and fire the event
        /// </summary>
        /// <param name="state"></param>
        private void ChangeState(WinSocketStates state)
        {
            // Every state change goes through here, so StateChanged handlers also see passing
            // states such as ResolvingHost and Closing. They run on whichever thread made the
            // change, including socket callback threads.
            _state = state;

            if (StateChanged != null)
            {
                StateChanged(this, _state);
            }
        }

        /// <summary>
        ///     Accecting client connection
        /// </summary>
        /// <param name="ar"></param>
        private void OnClientConnect(IAsyncResult ar)
        {
            // After Close the state is no longer Listening, so the completion caused by closing a
            // listener is dropped without EndAccept, and no new accept starts.
            if (State == WinSocketStates.Listening)
            {
                var sock = (Socket) ar.AsyncState;
                // The accepted socket does not become this instance's connection. It is only
                // passed to ConnectionRequest and is not read until some handler calls Accept with
                // it.
                Socket clientSocket = sock.EndAccept(ar);

                var clientEp = (IPEndPoint) clientSocket.RemoteEndPoint;
                // Overwrites the remote address and port while the instance stays Listening, so
                // they describe the latest request.
                _remoteAddressIp = clientEp.Address.ToString();
                _remotePort = clientEp.Port;

                if (ConnectionRequest != null)
                {
                    ConnectionRequest(this, clientSocket);
                }

                // Recursive
                sock.BeginAccept(OnClientConnect, sock);
            }
        }

        /// <summary>
        ///     Fetch incoming data
        /// </summary>
        /// <param name="ar"></param>
        private void DoStreamReceive(IAsyncResult ar)
        {
            //
            // Make sure only one instance of this method is running
            //
            lock (monitor)
            {
                string content = string.Empty;
                try
                {
                    // EndReceive returns the byte count of this read, and zero means the peer shut
                    // down the connection.
                    int bytesRead = _client.EndReceive(ar);

                    if (bytesRead > 0)
                    {
                        // Latin-1 gives one char per byte and back, so a binary payload, or a character
                        // split between two reads, is handed on with its bytes unchanged
                        _bufferData.Append(Encoding.GetEncoding("ISO-8859-1").GetString(_buffer, 0, bytesRead));
                        Array.Clear(_buffer, 0, bytesRead);

                        // The whole accumulated text, including any partial message left over from
                        // earlier reads.
                        content = _bufferData.ToString();

                        if (content.IndexOf("<EOF>") > -1)
                        {
                            // Trace for "A<EOF>BC<EOF>D": firstIndex is 1, so "A" is raised and
                            // lastIndex becomes 6. The next marker is at 8, so Substring(6, 2)
                            // raises "BC" and lastIndex becomes 13. No marker follows, so
                            // Remove(0, 13) leaves "D" for the next read.
                            int lastIndex = 0;
                            int firstIndex = content.IndexOf("<EOF>");
                            bool foundNext = (firstIndex > -1);

                            // Check if another EOF tag exists and capture all messages that was already received
                            while (foundNext)
                            {
                                string data = content.Substring(lastIndex, firstIndex - lastIndex);

                                // Raise complete message
                                if (DataArrival != null)
                                {
                                    // Converts the characters back into the exact received bytes,
                                    // so handlers decode the payload themselves.
                                    DataArrival(this, Encoding.GetEncoding("ISO-8859-1").GetBytes(data));
                                }

                                // 5 is the length of "<EOF>", so the next search starts just past
                                // the marker.
                                lastIndex = firstIndex + 5;
                                int pos = content.IndexOf("<EOF>", lastIndex);

                                if (pos > -1)
                                {
                                    foundNext = true;
                                    firstIndex = pos;
                                }
                                else
                                {
                                    foundNext = false;
                                    // Removes everything up to and including the last marker, and
                                    // any unterminated remainder stays buffered.
                                    _bufferData.Remove(0, firstIndex + 5);
                                }
                            }

                            // The next read starts inside the lock after DataArrival handlers have
                            // run, so messages reach handlers in order and one at a time.
                            _client.BeginReceive(_buffer, 0, _bufferSize, SocketFlags.None, DoStreamReceive, null);
                        }
                        else
                        {
                            // Get the rest of the data.
                            _client.BeginReceive(_buffer, 0, _bufferSize, SocketFlags.None, DoStreamReceive, null);
                        }
                    }
                    else
                    {
                        // Nothing read: the other side closed the connection
                        Close();
                    }
                }
                catch
                {
                    // Connection lost possibly, unless Close itself ended the pending receive
                    if (State != WinSocketStates.Closing && State != WinSocketStates.Closed)
                    {
                        // Any other failure, including an exception thrown by a DataArrival
                        // handler, closes the connection and raises Disconnected.
                        Close();
                    }
                }
            }
        }

        /// <summary>
        ///     Client got connected
        /// </summary>
        /// <param name="ar"></param>
        private void OnConnected(IAsyncResult ar)
        {
            try
            {
                // EndConnect throws if the connection was refused or failed, which leads to the
                // catch.
                _client.EndConnect(ar);

                // Records the local address and port the operating system picked for this
                // connection, replacing the constructor's port.
                _localAddressIp = ((IPEndPoint) _client.LocalEndPoint).Address.ToString();
                _localPort = ((IPEndPoint) _client.LocalEndPoint).Port;

                // The Connected state is set and the first receive started before the Connected
                // handlers run.
                ClientFinalizeConnection();

                if (Connected != null)
                {
                    Connected(this);
                }
            }
            catch (Exception ex)
            {
                // A failed connect goes straight from Connecting to Closed without passing through
                // Error, and is reported only through HandleError.
                if (HandleError != null)
                    HandleError(this, ex.Message, ex.ToString());

                _client.Close();
                ChangeState(WinSocketStates.Closed);
            }
        }

        /// <summary>
        ///     Validate the client connection and start receiving
        /// </summary>
        private void ClientFinalizeConnection()
        {
            // Must be set before the first read completes, because SendData only sends in the
            // Connected state.
            ChangeState(WinSocketStates.Connected);

            _client.BeginReceive(_buffer, 0, _bufferSize, SocketFlags.None, DoStreamReceive, null);
        }

        /// <summary>
        ///     Get all available IP addresses
        /// </summary>
        private void GetLocalAvailableAddressIps()
        {
            // Look for defined network IDs
            List<WinSocketInterface> interfaces = GetAvailableInterfaces(true)
                .Where(o => _networkInterfaceIds.Contains(o.Id))
                .ToList();

            // Only active adapters whose Id is in the given list add an address, each its first
            // IPv4 address. Ids with no match are ignored.
            _localhostAddresses = interfaces.Select(o => IPAddress.Parse(o.AddressIP)).ToList();

            // If no IDs are available take all network interfaces (most likely only loopback)
            if (!_localhostAddresses.Any())
            {
                // This fallback covers both an empty id list and ids that match no active adapter.
                // It takes the first IPv4 address of every loopback adapter, whether up or not.
                _localhostAddresses = NetworkInterfaces
                        .Where(o => o.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                        .Select(o =>
                                o.GetIPProperties().UnicastAddresses.Cast<UnicastIPAddressInformation>()
                                 .Where(p => p.Address.AddressFamily == AddressFamily.InterNetwork)
                                 .Select(p => p.Address.ToString()).First()).Select(o => IPAddress.Parse(o))
                        .ToList();
            }
        }

        #endregion
    }
}
