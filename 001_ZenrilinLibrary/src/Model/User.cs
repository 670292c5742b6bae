/*
 * Holds the state of one remote participant: identity, category, per-competition speed lists and
 * Morse results, a WinSocket and a list view row. Incoming socket bytes are parsed into a
 * UserCommand and raised through OnCommand on a new background thread, while SendCommand writes
 * commands back over the same socket. Socket events are raised again as User events, so listeners
 * receive the User rather than the socket. Reset clears identity and competition progress but
 * keeps the socket, Guid, UserId, row, AppVersion, Report and PrintedReports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Zenrilin.Library.Controls;
using Zenrilin.Library.Extensions;
using Zenrilin.Library.Network;

namespace Zenrilin.Library.Model
{
    public sealed class User
    {
        #region Private Fields
        
        /// <summary>
        /// SendCommand and the data-arrival handler both lock this object, so sending and parsing
        /// for this user never overlap. OnCommand handlers run only after the lock is released.
        /// </summary>
        private Object monitor = new Object();

        private string _name = string.Empty;
        private string _surname = string.Empty;
        private UserCategories _category;

        private Language _language = new Language();
        private Country _country = new Country();
        private UserStates _state;
        /// <summary>
        /// Keyed by competition type. The constructor and Reset both pre-add empty lists for
        /// Letters, Digits and Mixed, so indexing by those types does not throw.
        /// </summary>
        private Dictionary<CompetitionType, List<int>> _speedReceiving = new Dictionary<CompetitionType, List<int>>();
        /// <summary>
        /// Starts with no keys, and Reset empties it again, so an entry must be added before it can
        /// be indexed by type.
        /// </summary>
        private Dictionary<CompetitionType, List<MorseData>> _responseResult = new Dictionary<CompetitionType, List<MorseData>>();

        private WinSocket _socket;
        private EXListViewItem _listViewItem;
        private List<CompetitionType> _printedReports = new List<CompetitionType>();
        private CompetitionType _competitionType;
        private int _speedIndex = 0;
        private CompetitionReport _report;

        /// <summary>
        /// Set once per instance and left unchanged by Reset, so it identifies this object across
        /// resets.
        /// </summary>
        private Guid _guid = Guid.NewGuid();

        private string _appVersion = "Unknown";
        #endregion

        #region Public Constructors

        /// <summary>
        /// Creates a user with id 0 and no list view row.
        /// </summary>
        public User()
            : this(0, null)
        { }

        public User(int userId, EXListViewItem item)
        {
            UserId = userId;
            _listViewItem = item;
            // Each user owns its own WinSocket, and the four handlers below forward that socket's
            // events as User events.
            _socket = new WinSocket(12345, null);

            _socket.StateChanged += new WinSocket.StateChangedEventHandler(_socket_NetworkStateChanged);
            _socket.Connected += new WinSocket.ConnectedEventHandler(_socket_Connected);
            _socket.Disconnected += new WinSocket.DisconnectedEventHandler(_socket_Disconnected);
            _socket.DataArrival += new WinSocket.DataArrivalEventHandler(_socket_DataArrival);

            _speedReceiving.Add(CompetitionType.Letters, new List<int>());
            _speedReceiving.Add(CompetitionType.Digits, new List<int>());
            _speedReceiving.Add(CompetitionType.Mixed, new List<int>());
        }
        #endregion Public Constructors

        #region Public Properties

        public int UserId { get; set; }

        public Guid Guid { get { return _guid; } }

        public string AppVersion { get { return _appVersion; } set { _appVersion = value; } }

        /// <summary>
        /// Returns an empty string whenever the IsNullOrEmpty check on _name holds; otherwise it
        /// returns the stored name.
        /// </summary>
        public string Name
        {
            get
            {
                if (!_name.IsNullOrEmpty())
                    return _name;
                else
                    return "";
            }
            set { _name = value; }
        }

        public Country Country { get { return _country; } set { _country = value; } }

        public UserCategories Category { get { return _category; } set { _category = value; } }

        public Dictionary<CompetitionType, List<int>> SpeedReceiving { get { return _speedReceiving; } set { _speedReceiving = value; } }

        public Dictionary<CompetitionType, List<MorseData>> ResponseResult { get { return _responseResult; } set { _responseResult = value; } }
        
        /// <summary>
        /// Actual test on progress
        /// </summary>
        public CompetitionType CompetitionType { get { return _competitionType; } set { _competitionType = value; } }

        /// <summary>
        /// Index of _selectedSpeeds or ResponseResult arrays
        /// </summary>
        public int SpeedIndex { get { return _speedIndex; } set { _speedIndex = value; } }

        public CompetitionReport Report { get { return _report; } set { _report = value; } }

        public UserStates State
        {
            get { return _state; }
            // Raises OnUserStateChanged synchronously on the caller's thread, and only when the
            // value actually changes. Assigning the same state raises nothing.
            set 
            { 
                if (_state != value)
                {
                    _state = value;

                    if (OnUserStateChanged != null)
                        OnUserStateChanged.Invoke(this);
                }
                
            }
        }

        public WinSocket Socket { get { return _socket; } }

        public EXListViewItem ListViewItem { get { return _listViewItem; } }

        public List<CompetitionType> PrintedReports { get { return _printedReports; } private set { _printedReports = value; } }
        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Sends the command number as a two-digit string, so 7 becomes "07", followed by the
        /// converted payload when AdditionalData is set. The lock stops concurrent sends for this
        /// user from interleaving.
        /// </summary>
        public void SendCommand(UserCommand command)
        {
            lock (monitor)
            {
                // Convert current value of Command to two digit string format
                var commandString = ((int)command.Command).ToString("#00");

                if (command.AdditionalData != null)
                    Socket.SendData(commandString, command.AdditionalData.ConvertToArray());
                else
                    Socket.SendData(commandString);
            }
        }

        /// <summary>
        /// Returns the user to a fresh state. It writes _state directly, so OnUserStateChanged is
        /// not raised.
        /// </summary>
        public void Reset()
        {
            _name = string.Empty;

            _language = new Language();
            _country = new Country();
            _state = UserStates.Unknown;
            _category = UserCategories.Unknown;

            _speedReceiving = new Dictionary<CompetitionType, List<int>>();
            _speedReceiving.Add(CompetitionType.Letters, new List<int>());
            _speedReceiving.Add(CompetitionType.Digits, new List<int>());
            _speedReceiving.Add(CompetitionType.Mixed, new List<int>());

            // Competition progress restarts at Letters, with the speed index at 0 and no stored
            // results.
            _competitionType = CompetitionType.Letters;
            _responseResult = new Dictionary<CompetitionType, List<MorseData>>();
            _speedIndex = 0;
        }
        #endregion Public Methods

       #region Private Methods
        /// <summary>
        /// Runs when the socket delivers bytes. If no OnCommand handler is attached, nothing is
        /// parsed.
        /// </summary>
        private void _socket_DataArrival(WinSocket sender, byte[] data)
        {
            lock (monitor)
            {
                if (OnCommand != null)
                {
                    UserCommand command;
                    var message = System.Text.Encoding.Default.GetString(data);

                    #region Parse
                    // The first two characters must be digits, so a message starting "12" yields
                    // command 12. int.Parse throws on anything else, and Substring throws on a
                    // message shorter than two characters.
                    command = new UserCommand();

                    // Get command number
                    command.Command = (UserCommandType)int.Parse(message.Substring(0, 2));

                    // The payload starts at index 3, so the third byte is skipped. A message of
                    // three bytes or fewer leaves AdditionalData null.
                    if (data.Length > 3)
                    {
                        command.AdditionalData = data.Skip(3).ToArray().ConvertToObject();
                    }
                    #endregion

                    // Each command is handled on its own background thread, so the socket callback
                    // returns at once. Successive commands may therefore run concurrently and
                    // finish out of order, and these threads do not keep the process alive.
                    new Thread(() =>
                    {
                        OnCommand.Invoke(this, command);

                    }) { IsBackground = true }.Start();
                }
            }
        }

        private void _socket_Connected(WinSocket sender)
        {
            if (OnConnected != null)
                OnConnected.Invoke(this);
        }

        private void _socket_Disconnected(WinSocket sender)
        {
            if (OnDisconnected != null)
                OnDisconnected.Invoke(this);
        }

        /// <summary>
        /// The socket's state argument is not passed on; listeners read the state through Socket.
        /// </summary>
        private void _socket_NetworkStateChanged(WinSocket sender, WinSocketStates state)
        {
            if (OnNetworkStateChanged != null) OnNetworkStateChanged.Invoke(this);
        }
        #endregion

        #region Events

        public event Action<User> OnUserStateChanged;

        public event Action<User> OnNetworkStateChanged;

        public event Action<User> OnConnected;

        public event Action<User> OnDisconnected;

        /// <summary>
        /// Raised on a new background thread for each parsed incoming command.
        /// </summary>
        public event Action<User, UserCommand> OnCommand;
        #endregion
    }

    /// <summary>
    /// An incoming or outgoing command: a UserCommandType plus an optional payload object, which is
    /// null when nothing followed the command number.
    /// </summary>
    public struct UserCommand
    {
        #region Public Properties

        public UserCommandType Command { get; set; }

        public object AdditionalData { get; set; }

        #endregion Public Properties
    }
}
