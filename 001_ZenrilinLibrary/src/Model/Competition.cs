/*
 * Runs a multi-station Morse receiving competition as a network server: it accepts client
 * connections, moves all stand-by users through login, speed selection, playback, response writing
 * and score display for each competition type, and writes data and reports to disk. Open must run
 * first so clients can connect; Start then launches a background loop (DoWork) that holds syncRoot
 * and waits on it. Each client completion or exclusion reaches that loop through NextStep or
 * ExcludeUser, which pulse the lock. PrepareNextStep chooses the next step, and ExecuteNextStep
 * and CompetitionStepChange send the matching commands to clients on a fresh thread. Client
 * replies arrive through User_OnCommand, which records results and reports completion, and
 * everything the host sees goes out through the events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Zenrilin.Library.Network;
using System.Net.Sockets;
using Zenrilin.Library.TextGenerators;
using System.IO;
using System.Xml.Serialization;
using Zenrilin.Library.Extensions;

namespace Zenrilin.Library.Model
{
    public class Competition
    {
        #region fileds

        /// <summary>
        /// Number of users that have finished the current step, refreshed from usersStepComplete
        /// each time DoWork wakes; DoWork advances when it equals UsersInStep.Count.
        /// </summary>
        int counter;

        /// <summary>
        /// Lock taken only by the report-writing threads, so reports are saved and printed one at a
        /// time.
        /// </summary>
        object monitor = new object();
        /// <summary>
        /// Lock shared by DoWork, Next and Exclude; DoWork waits on it and the other two pulse it
        /// after changing the completion or user lists.
        /// </summary>
        object syncRoot = new object();

        /// <summary>
        /// Loop thread started by Start; it is a background thread, so it does not keep the process
        /// alive.
        /// </summary>
        Thread competitionThread;

        /// <summary>
        /// Generated Morse tables per competition type; a speed selects its entry through (speed -
        /// 20) / 10.
        /// </summary>
        Dictionary<CompetitionType, List<MorseData>> morseData;

        string reportDirectoryPath;

        /// <summary>
        /// Every station passed to the constructor, in order; a client with station number n is
        /// served by the entry at index n - 1.
        /// </summary>
        List<User> allUsers;
        /// <summary>
        /// Users that have reported the current step as done; cleared when DoWork starts a new step
        /// and only touched under syncRoot.
        /// </summary>
        List<User> usersStepComplete = new List<User>();

        /// <summary>
        /// Listening socket created by Open; Close uses it, so Open must have run first.
        /// </summary>
        WinSocket server;
        #endregion fileds

        #region properties

        public ICompetitionConfiguration Configuration { get; private set; }

        public Dictionary<CompetitionType, List<MorseData>> MorseData
        {
            get
            {
                // Generated on first read if Start has not done so yet; Start always regenerates
                // it anyway.
                if (morseData == null)
                {
                    GenerateMorseData();
                }
                return morseData;
            }
        }
        /// <summary>
        /// Users taking part, fixed at Start from those in StandBy and shrunk by Exclude.
        /// </summary>
        public List<User> Users { get; private set; }
        public List<CompetitionType> CompetitionTypes { get; private set; }
        public CompetitionType CurrentCompetitionType { get; private set; }
        /// <summary>
        /// Position in each user's chosen speed list during PlayingSpeed; reset to 0 when a type or
        /// the response step begins.
        /// </summary>
        public int CurrentSpeedIndex { get; private set; }
        /// <summary>
        /// Start resets it to Unknown; ChangeConfiguration only applies while it is Unknown.
        /// </summary>
        public CompetitionSteps CurrentStep { get; set; }
        /// <summary>
        /// Users the current step waits for; in later PlayingSpeed rounds only those that still
        /// have speeds left.
        /// </summary>
        public List<User> UsersInStep { get; private set; }

        bool isDebug;
        /// <summary>
        /// Enables answering CheatGetMorseData requests in User_OnCommand.
        /// </summary>
        public bool IsDebug
        {
            get { return isDebug; }
            set
            {
                isDebug = value;
            }
        }
        /// <summary>
        /// Resolves to a Reports folder beside the application executable, creating it on first use
        /// and caching the path.
        /// </summary>
        private string ReportDirectoryPath
        {
            get
            {
                if (string.IsNullOrWhiteSpace(reportDirectoryPath))
                {
                    reportDirectoryPath = Path.Combine(Application.StartupPath, "Reports");
                    if (!Directory.Exists(reportDirectoryPath))
                        Directory.CreateDirectory(reportDirectoryPath);
                }

                return reportDirectoryPath;
            }
        } 
        #endregion properties

        #region delegates

        public delegate void CompetitionStepEventHandler(CompetitionStepEventArgs e);

        #endregion delegates

        #region events
        public event Action<CompetitionSteps> OnChangeCompetitionStep;
        public event Action<User> OnChangeUserState;
        public event Action OnCompetitionComplete;
        /// <summary>
        /// Receives the format string and its arguments unformatted; formatting is left to the
        /// handler.
        /// </summary>
        public event Action<LogLevel, string, object[]> OnWriteLogMessage;
        /// <summary>
        /// Raised with None when a speed selection begins, and with Indyvidual, plus Final after
        /// the last type, when final scores are shown.
        /// </summary>
        public event Action<ReportAvailableFlags> OnPrintReportAvailable;
        public event Action<WinSocketStates> OnCompetitionOpened;
        public event Action<WinSocketStates> OnCompetitionClosed;
        public event Action<CompetitionReport> Print;
        public event Action<User, List<int>> OnSelectedSpeed;
        #endregion events

        #region constructors

        public Competition(IEnumerable<User> users, ICompetitionConfiguration configuration)
        {
            // The users are copied into a list, so later changes to the passed collection are not
            // seen; event handlers are attached to each user once here.
            allUsers = users.ToList();

            Configuration = configuration;
            foreach (var user in users)
            {
                user.OnConnected += User_OnConnected;
                user.OnNetworkStateChanged += User_OnNetworkStateChanged; 
                user.OnDisconnected += User_OnDisconnected;
                user.OnCommand += User_OnCommand;
            }
        }

        #endregion constructors

        #region public methods

        public void Open()
        {
            // Uses port 31421 when the configuration gives none.
            server = new WinSocket(Configuration.Port ?? 31421, Configuration.NetworkInterfaces);
            server.StateChanged += Server_StateChanged;
            server.ConnectionRequest += Server_ConnectionRequest;
            server.Listen();
            LogWrite(LogLevel.Info, "Serwer uruchomiony i oczekuje na połączenia. Dostępne adresy:");
            // Logs every local address together with the listening port.
            foreach (var ip in server.LocalAvailableAddressIps)
            {
                LogWrite(LogLevel.Info, "{0}:{1}", ip, server.LocalPort);
            }
        }

        public void Start(IEnumerable<CompetitionType> competitionTypes)
        {
            // Only users already in StandBy join; users reaching that state later stay out of this
            // run.
            var users = allUsers.Where(o => o.State == UserStates.StandBy).ToList();

            if (users.Count == 0)
            {
                throw new Exception("To run the competition must be at least one user on standby");
            }

            LogWrite(LogLevel.Info, "Przygotowanie danych do turnieju");
            // Regenerates the tables even if MorseData was read before, then saves a copy of
            // exactly these tables.
            GenerateMorseData();
            WriteMorseDataToFile();
            Users = users;
            // Users and UsersInStep start as the same list; Exclude replaces both with new lists
            // instead of editing them.
            UsersInStep = users;
            CompetitionTypes = competitionTypes.ToList();
            // Unknown makes the loop's first PrepareNextStep move to Login.
            CurrentStep = CompetitionSteps.Unknown;

            competitionThread = new Thread(() => DoWork())
                {
                    Name = "CompetitionThread",
                    IsBackground = true
                };
            competitionThread.Start();

        }

        public void Close()
        {
            // Only stops the listening socket; user sockets already connected are not closed here.
            server.Close();
            LogWrite(LogLevel.Info, "Serwer zatrzymany");
        }

        #endregion public methods

        #region server events

        private void Server_ConnectionRequest(WinSocket sender, Socket requestID)
        {
            LogWrite(LogLevel.Info, "Próba nawiązania połączenia IP: {0}", sender.RemoteAddressIpAndPort);
            // The station number is the last octet of the remote IPv4 address: an address ending
            // in .5 maps to station 5, the allUsers entry at index 4.
            string userIdFromIp = sender.RemoteAddressIp.Split('.')[3];
            int userId = int.Parse(userIdFromIp);
            // ElementAtOrDefault yields null for numbers past the list and for 0 (index -1), so
            // those requests are rejected below.
            var user = allUsers.ElementAtOrDefault(userId-1);
            if (user == null)
            {
                LogWrite(LogLevel.Info, "Próba nawiązania połączenia IP: {0} została odrzucona. Brak stanowiska o numerze {1}", sender.RemoteAddressIpAndPort, userId);
            }
            else if (user.Socket.State == WinSocketStates.Closed)
            {
                user.UserId = userId;
                user.Socket.Accept(requestID);
            }
            else
            {
                LogWrite(LogLevel.Info, "Próba nawiązania połączenia IP: {0} została odrzucona. Użytkownik na tym kanale już istnieje", sender.RemoteAddressIpAndPort);
            }
        }

        private void Server_StateChanged(WinSocket sender, WinSocketStates state)
        {
            switch (state)
            {
                // Closed is reported through OnCompetitionClosed; every other listed state,
                // Closing included, goes through OnCompetitionOpened.
                case WinSocketStates.Closed:
                    if (OnCompetitionClosed != null)
                        OnCompetitionClosed(state);
                    break;
                case WinSocketStates.Listening:
                case WinSocketStates.ConnectionPending:
                case WinSocketStates.ResolvingHost:
                case WinSocketStates.HostResolved:
                case WinSocketStates.Connecting:
                case WinSocketStates.Connected:
                case WinSocketStates.Closing:
                    if (OnCompetitionOpened != null)
                        OnCompetitionOpened(state);
                    break;
                default:
                    break;
            }
        }

        #endregion server events

        /// <summary>
        /// Runs on a new thread so the caller, often a command handler holding the user lock, does
        /// not wait for syncRoot.
        /// </summary>
        public void NextStep(User user)
        {
            new Thread(() => Next(user)) { Name = "NextStep", IsBackground = true }.Start();
        }

        /// <summary>
        /// Same pattern as NextStep; the removal itself happens under syncRoot on the new thread.
        /// </summary>
        public void ExcludeUser(User user)
        {
            new Thread(() => Exclude(user)) { Name = "ExcludeUser" ,IsBackground = true }.Start();
        }

        public void ChangeConfiguration(ICompetitionConfiguration configuration)
        {
            // Changes are accepted only while no step has started, and are pushed at once to every
            // connected client.
            if (CurrentStep == CompetitionSteps.Unknown)
            {
                Configuration = configuration;
                
                foreach (var user in allUsers.Where(o => o.Socket.State == WinSocketStates.Connected).ToList())
                {
                    SendConfiguration(user);
                }
            }
        }



        #region private methods

        private void Next(User user)
        {
            lock (syncRoot)
            {
                // A user reporting twice is added twice, since DoWork compares only the count.
                usersStepComplete.Add(user);
                // Wakes DoWork, which recounts completions once this lock is released.
                Monitor.Pulse(syncRoot);
            }
        }

        private void DoWork()
        {
            lock (syncRoot)
            {
                // Starting the counter at the step's size makes the first pass prepare and launch
                // the Login step at once.
                counter = UsersInStep.Count;
                while (true)
                {
                    // Everyone in the step has finished: the next step is chosen here and run on
                    // its own thread, so the loop can return to waiting.
                    if (UsersInStep.Count == counter)
                    {
                        counter = 0;
                        // Cleared before PrepareNextStep so completions from the old step are not
                        // counted for the new one.
                        usersStepComplete.Clear();
                        PrepareNextStep();
                        new Thread(ExecuteNextStep) { IsBackground = true }.Start();
                    }
                    else if (CurrentStep == CompetitionSteps.ResponseWriting)
                    {
                        new Thread(ShowScores) { IsBackground = true }.Start();
                    }

                    // The loop ends once Complete is chosen, whose commands the thread just
                    // started still sends, or when every user was excluded.
                    if (CurrentStep == CompetitionSteps.Complete || Users.Count == 0)
                    {
                        break;
                    }

                    // Releases syncRoot until Next or Exclude pulses it.
                    Monitor.Wait(syncRoot);
                    // After an exclusion UsersInStep is smaller, so the same count can now match
                    // it.
                    counter = usersStepComplete.Count;
                }
                // The Complete step raises it itself, after the users are told.
                if (OnCompetitionComplete != null && CurrentStep != CompetitionSteps.Complete)
                    OnCompetitionComplete();
            }
        }

        /// <summary>
        /// Runs the step PrepareNextStep just chose; Unknown sends nothing.
        /// </summary>
        private void ExecuteNextStep()
        {
            if (CurrentStep != CompetitionSteps.ShowFinallyScores && CurrentStep != CompetitionSteps.Unknown)
            {
                CompetitionStepChange(new CompetitionStepEventArgs() { Step = CurrentStep, Users = UsersInStep, CompetitionType = CurrentCompetitionType, SpeedIndex = CurrentSpeedIndex });
            }
            else if (CurrentStep == CompetitionSteps.ShowFinallyScores)
            {
                CompetitionStepChange(new CompetitionStepEventArgs() { Step = CompetitionSteps.ShowScores, Users = UsersInStep.Where(o => o.State == UserStates.Scores || o.State == UserStates.ResponseCompleted).ToList(), CompetitionType = CurrentCompetitionType, SpeedIndex = CurrentSpeedIndex });
                CompetitionStepChange(new CompetitionStepEventArgs() { Step = CurrentStep, Users = UsersInStep, CompetitionType = CurrentCompetitionType, SpeedIndex = CurrentSpeedIndex });
            }
        }

        /// <summary>
        /// Sends the step's command to each user given and then raises OnChangeCompetitionStep.
        /// </summary>
        private void CompetitionStepChange(CompetitionStepEventArgs e)
        {
            switch (e.Step)
            {
                case CompetitionSteps.Login:
                    foreach (var user in e.Users)
                    {
                        // Login and ResponseWriting skip users that are null or not connected; the
                        // other steps send to every user given.
                        if (user != null && user.Socket.State == WinSocketStates.Connected)
                        {
                            user.SendCommand(new UserCommand() { Command = UserCommandType.Login });
                        }
                    }
                    break;
                case CompetitionSteps.SelectSpeed:
                    // Clears any report availability while the speeds for a type are chosen.
                    if (OnPrintReportAvailable != null)
                        OnPrintReportAvailable(ReportAvailableFlags.None);
                    foreach (var user in e.Users)
                    {
                        user.CompetitionType = e.CompetitionType;
                        user.SendCommand(new UserCommand() { Command = UserCommandType.SelectSpeed, AdditionalData = e.CompetitionType });
                    }
                    break;
                case CompetitionSteps.PlayingSpeed:
                    // Each user's speed at this index picks a table entry through (speed - 20) /
                    // 10: 50 gives entry 3, and 45 gives entry 2 by integer division.
                    var selectedSpeeds = e.Users.Select(o => (o.SpeedReceiving[e.CompetitionType][e.SpeedIndex] - 20) / 10).Select(o => MorseData[e.CompetitionType][o].PrefixMilliseconds).ToList();
                    // Every client receives the largest prefix among the users playing, so all get
                    // the same delay value; zero when there are no users.
                    double delayMilliseconds = selectedSpeeds.Count > 0 ? selectedSpeeds.Max(o => o) : 0;
                    foreach (var user in e.Users)
                    {
                        var index = (user.SpeedReceiving[e.CompetitionType][e.SpeedIndex] - 20) / 10;
                        user.SpeedIndex = e.SpeedIndex;
                        user.CompetitionType = e.CompetitionType;
                        var prepareSoundCommandData = new PrepareSoundCommandData()
                        {
                            CompetitionType = user.CompetitionType,
                            SpeedIndex = user.SpeedIndex,
                            MorseCode = MorseData[e.CompetitionType][index],
                            DelayMilliseconds = delayMilliseconds
                        };
                        user.SendCommand(new UserCommand() { Command = UserCommandType.PlaySound, AdditionalData = prepareSoundCommandData });
                    }
                    if (OnChangeCompetitionStep != null)
                        OnChangeCompetitionStep(CompetitionSteps.PlayingSpeed);
                    break;
                case CompetitionSteps.ResponseWriting:
                    foreach (var user in e.Users)
                    {
                        if (user != null && user.Socket.State == WinSocketStates.Connected)
                        {
                            user.SendCommand(new UserCommand() { Command = UserCommandType.Response });
                        }
                    }
                    break;
                case CompetitionSteps.ShowScores:
                    // Holds only reports of the given users, sorted by category; users without a
                    // report are left out.
                    var reports = PrepareReport(e.Users);
                    foreach (var user in e.Users)
                    {
                        user.SendCommand(new UserCommand() { Command = UserCommandType.ShowScores, AdditionalData = reports });
                    }
                    break;
                case CompetitionSteps.ShowFinallyScores:
                    var data = PrepareReport(e.Users);
                    foreach (var user in e.Users)
                    {
                        user.SendCommand(new UserCommand() { Command = UserCommandType.ShowFinalyScores, AdditionalData = data });
                    }

                    // True when the current type is the highest-valued type in the list, which
                    // adds the Final flag below.
                    var result = CompetitionTypes.OrderByDescending(o => (int)o).FirstOrDefault() == CurrentCompetitionType;
                    if (OnPrintReportAvailable != null)
                        OnPrintReportAvailable(ReportAvailableFlags.Indyvidual | (result ? ReportAvailableFlags.Final : ReportAvailableFlags.None));
                    break;
                case CompetitionSteps.Complete:
                    foreach (var user in e.Users)
                    {
                        user.State = UserStates.CompetitionCompleted;
                        user.SendCommand(new UserCommand() { Command = UserCommandType.CompetitionComplete });
                    }
                    if (OnChangeCompetitionStep != null)
                        OnChangeCompetitionStep(e.Step);
                    if (OnCompetitionComplete != null)
                        OnCompetitionComplete();
                    // Returns so OnChangeCompetitionStep is not raised a second time after the
                    // switch.
                    return;
            }
            if (OnChangeCompetitionStep != null)
                OnChangeCompetitionStep(e.Step);
        }

        /// <summary>
        /// Started from DoWork to show partial results during response writing.
        /// </summary>
        private void ShowScores()
        {
            CompetitionStepChange(new CompetitionStepEventArgs() { Step = CompetitionSteps.ShowScores, Users = UsersInStep.Where(o => o.State == UserStates.Scores || o.State == UserStates.ResponseCompleted).ToList(), CompetitionType = CurrentCompetitionType, SpeedIndex = CurrentSpeedIndex });
        }

        /// <summary>
        /// Takes the user out of the completion list and both user lists, then wakes DoWork so a
        /// step waiting on that user can finish.
        /// </summary>
        private void Exclude(User user)
        {
            lock (syncRoot)
            {
                usersStepComplete.Remove(user);
                // New lists, so a step thread still looping over the old ones is not disturbed.
                Users = Users.Where(o => o != user).ToList();
                UsersInStep = UsersInStep.Where(o => o != user).ToList();
                Monitor.Pulse(syncRoot);
            }
        }

        /// <summary>
        /// Moves CurrentStep through Login, SelectSpeed, one or more PlayingSpeed rounds,
        /// ResponseWriting and ShowFinallyScores for each competition type, then Complete.
        /// </summary>
        private void PrepareNextStep()
        {
            if (CurrentStep == CompetitionSteps.Unknown)
            {
                UsersInStep = Users;
                CurrentCompetitionType = CompetitionTypes.First();
                CurrentSpeedIndex = 0;
                CurrentStep = CompetitionSteps.Login;
            }
            else if (CurrentStep == CompetitionSteps.Login)
            {
                UsersInStep = Users;
                CurrentSpeedIndex = 0;
                CurrentStep = CompetitionSteps.SelectSpeed;
            }
            else if (CurrentStep == CompetitionSteps.SelectSpeed)
            {
                UsersInStep = Users;
                CurrentStep = CompetitionSteps.PlayingSpeed;
            }
            else if ((CurrentStep == CompetitionSteps.PlayingSpeed) && Users.Where(o => o.SpeedReceiving[CurrentCompetitionType].Count - 1 >= CurrentSpeedIndex + 1).Any())
            {
                UsersInStep = Users.Where(o => o.SpeedReceiving[CurrentCompetitionType].Count - 1 >= CurrentSpeedIndex + 1).ToList();
                CurrentSpeedIndex++;
                CurrentStep = CompetitionSteps.PlayingSpeed;
            }
            else if (CurrentStep == CompetitionSteps.PlayingSpeed)
            {
                UsersInStep = Users;
                CurrentStep = CompetitionSteps.ResponseWriting;
                CurrentSpeedIndex = 0;
            }
            else if (CurrentStep == CompetitionSteps.ResponseWriting)
            {
                UsersInStep = Users;
                CurrentStep = CompetitionSteps.ShowFinallyScores;
            }
            else if (CurrentStep == CompetitionSteps.ShowFinallyScores && CompetitionTypes.Select(o => (int)o).OrderByDescending(o => o).First() > (int)CurrentCompetitionType)
            {
                UsersInStep = Users;
                CurrentCompetitionType = CompetitionTypes.Where(o => o > CurrentCompetitionType).Min();
                CurrentSpeedIndex = 0;
                CurrentStep = CompetitionSteps.SelectSpeed;
            }
            else
            {
                UsersInStep = Users;
                CurrentStep = CompetitionSteps.Complete;
                CurrentCompetitionType = CompetitionType.Unknown;
            }
        }

        private List<CompetitionReport> PrepareReport(IEnumerable<User> users)
        {
            var result = new List<CompetitionReport>();
            foreach (var user in users)
            {
                // Users that are null or have no report yet are skipped.
                if (user != null && user.Report != null)
                {
                    result.Add(user.Report);
                }
            }
            result.SortReportByCategory();
            return result;
        }

        /// <summary>
        /// Builds the letters, digits and mixed tables over the same speed range taken from
        /// GeneratorSpeedLimits.
        /// </summary>
        private void GenerateMorseData()
        {
            morseData = Generator.GenerateMorseData(
                lettersMinSpeed: (int)GeneratorSpeedLimits.Min, lettersMaxSpeed: (int)GeneratorSpeedLimits.Max,
                digitsMinSpeed: (int)GeneratorSpeedLimits.Min, digitsMaxSpeed: (int)GeneratorSpeedLimits.Max,
                mixedMinSpeed: (int)GeneratorSpeedLimits.Min, mixedMaxSpeed: (int)GeneratorSpeedLimits.Max
                );
            LogWrite(LogLevel.Info, "Wygenerowano tablicę znaków morsa");
        }

        private void User_OnNetworkStateChanged(User user)
        {
            UserChangeState(user);
        }

        private void User_OnCommand(User user, UserCommand command)
        {
            // Locking on the user stops commands from one client from being handled at the same
            // time; different users are still handled in parallel.
            lock (user)
            {
                try
                {
                    LogWrite(LogLevel.Info, string.Format("Odebrano polecenie: {0}, IP: {1}, Data: {2}", command.Command, user.Socket.RemoteAddressIpAndPort, command.AdditionalData));
                    switch (command.Command)
                    {
                        case UserCommandType.LoginResult:
                            // The AdditionalData casts throw on an unexpected payload; the catch
                            // below logs it and the step is not counted as done.
                            user.Name = ((LoginResult)command.AdditionalData).Name;
                            user.Country = ((LoginResult)command.AdditionalData).Country;
                            user.Category = ((LoginResult)command.AdditionalData).Category;
                            NextStep(user);
                            break;
                        case UserCommandType.SelectSpeedResult:
                            var selectSpeedResult = (SelectSpeedResult)command.AdditionalData;
                            // Replaces the user's speed list for that type; PlayingSpeed reads it
                            // later by CurrentSpeedIndex.
                            user.SpeedReceiving[selectSpeedResult.CompetitionType] = selectSpeedResult.SelectedSpeeds;

                            if (OnSelectedSpeed != null)
                                OnSelectedSpeed(user, selectSpeedResult.SelectedSpeeds);
                            NextStep(user);
                            break;
                        case UserCommandType.ResponseResult:
                            // Stored under the type last set on the user by the SelectSpeed or
                            // PlayingSpeed step.
                            user.ResponseResult[user.CompetitionType] = (List<MorseData>)command.AdditionalData;
                            // Scores every answer stored so far against the generated tables, then
                            // saves and prints the report in the background before counting the
                            // step done.
                            user.Report = CalculateUserPoints(user, user.ResponseResult);
                            WriteReportToFile(user.Report);
                            NextStep(user);
                            break;
                        case UserCommandType.Identyfication:
                            var idObject = command.AdditionalData as UserIdentificationObject;
                            if (idObject != null)
                            {
                                user.AppVersion = idObject.ApplicationVersion;
                                if (!idObject.WriteAccessToReportFoler)
                                {
                                    LogWrite(LogLevel.Warning, string.Format("Uwaga. Klient IP: {0} brak uprawnień do zapisu w folderze Reports", user.Socket.RemoteAddressIpAndPort));
                                }
                            }
                            break;
                        case UserCommandType.StatusResult:
                            // Status replies update the state and, for some states, drive the
                            // handshake: Identified gets the configuration, ConfigureComplete is
                            // asked for status again, and the listed completion states count as
                            // finishing the step.
                            user.State = (UserStates)command.AdditionalData;
                            switch (user.State)
                            {
                                case UserStates.Identified:
                                    SendConfiguration(user);
                                    break;
                                case UserStates.ConfigureComplete:
                                    user.SendCommand(new UserCommand() { Command = UserCommandType.Status });
                                    break;
                                case UserStates.ReceivingCompleted:
                                case UserStates.PrepareSoundCompleted:
                                case UserStates.OfficialScoresCompleted:
                                    NextStep(user);
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case UserCommandType.CheatGetMorseData:
                            var cheatRequestData = command.AdditionalData as CheatCommandRequestData;
                            // Answered only when IsDebug is set and the payload has the expected
                            // type.
                            if (cheatRequestData != null && isDebug)
                            {
                                Cheat_GetMorseData(user, cheatRequestData);
                            }
                            break;
                    }
                    // Raised after every command, unknown command types included.
                    UserChangeState(user);
                }
                catch (Exception x)
                {
                    // The handler never throws; failures are only logged.
                    LogWrite(LogLevel.Error, string.Format("{0}: {1}", "user_OnCommand", x.Message));
                }
            }
        }

        private void User_OnDisconnected(User user)
        {
            LogWrite(LogLevel.Info, "Utrata połączenia z klientem IP: {0}", user.Socket.RemoteAddressIpAndPort);
            UserChangeState(user);
            // Only a running competition drops a disconnected user; before Start or after Complete
            // the user stays in the lists.
            if (CurrentStep != CompetitionSteps.Complete && CurrentStep != CompetitionSteps.Unknown)
            {
                ExcludeUser(user); 
            }
        }

        private void User_OnConnected(User user)
        {
            // Only a user without a state yet is asked to identify, with its station number; a
            // reconnecting user keeps its state.
            if (user.State == UserStates.Unknown)
            {
                user.SendCommand(new UserCommand() { Command = UserCommandType.Identyfication, AdditionalData = user.UserId });
            }
            LogWrite(LogLevel.Info, "Klient połączony IP: {0}", user.Socket.RemoteAddressIpAndPort);
            UserChangeState(user);

        }

        private void User_OnStateChanged(User user)
        {
            LogWrite(LogLevel.Info, "Status użytkownika został zmianiony na: {1}, IP: {0}", user.Socket.RemoteAddressIpAndPort, user.State.GetLabel());
            UserChangeState(user);
        }

        /// <summary>
        /// Reads Configuration at send time, so users get what ChangeConfiguration last set, along
        /// with the server clock.
        /// </summary>
        private void SendConfiguration(User user)
        {
            user.SendCommand(new UserCommand()
            {
                Command = UserCommandType.Configuration,
                AdditionalData = new ConfiguractionResult()
                {
                    ClientProtectionEnabled = Configuration.ClientProtectionPasswordEnabled,
                    Password = Configuration.ClientPassword,
                    PauseBeforeReceiving = Configuration.PauseBeforeReceiving,
                    TimeForResponding = Configuration.TimeForResponding,
                    TimeForPreviewResults = Configuration.TimeForPreviewResults,
                    RegistrationUsers = Configuration.RegistrationUsers,
                    ServerDateTime = DateTime.Now
                }
            });
        }

        /// <summary>
        /// Sends the generated characters for the requested speed, using the same (speed - 20) / 10
        /// mapping as playback; any error, such as an index out of range, is ignored.
        /// </summary>
        private void Cheat_GetMorseData(User user, CheatCommandRequestData cheatData)
        {
            try
            {
                var data = MorseData[user.CompetitionType][(cheatData.Speed - 20) / 10].Data;
                user.SendCommand(new UserCommand()
                 {
                     Command = UserCommandType.CheatGetMorseData,
                     AdditionalData = new CheatCommandResponseData() { Speed = cheatData.Speed, MorseData = string.Join(" ", data) }
                 });
            }
            catch { }
        }

        private CompetitionReport CalculateUserPoints(User user, Dictionary<CompetitionType, List<MorseData>> userData)
        {
            return CompetitionReport.Create(user, userData, MorseData);
        }

        /// <summary>
        /// Saves the tables just generated, named by the current time to the second.
        /// </summary>
        private void WriteMorseDataToFile()
        {
            string typePath = "txt";

            var path = Path.Combine(ReportDirectoryPath, string.Format("competition_data_{0}.{1}", DateTime.Now.ToString("yyyyMMddHHmmss"), typePath));
            // Flattens the lists of every type in dictionary order.
            var data = MorseData.Select(o => o.Value).SelectMany(o => o.DefaultIfEmpty()).ToList();
            // Deleting first matters because the text branch appends, so a file left from the same
            // second would otherwise be extended.
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            // With typePath fixed to txt, the text branch below is the one that runs.
            if (typePath.Equals("xml", StringComparison.InvariantCultureIgnoreCase))
            {
                using (FileStream stream = new FileStream(path, FileMode.Create))
                {
                    XmlSerializer serializer = new XmlSerializer(data.GetType());
                    serializer.Serialize(stream, data);
                }
            }
            else
            {
                foreach (var item in data)
                {
                    // Each entry becomes the speed, a semicolon, its characters joined by spaces,
                    // another semicolon and a line break, e.g. speed 40 with A and B gives "40;A
                    // B;".
                    File.AppendAllText(path, string.Join(";", item.Speed, string.Join(" ", item.Data), "\r\n"));
                }
            }
            LogWrite(LogLevel.Info, string.Format("Utworzono kopię tabliczy znaków do pliku {0}", path));
        }

        /// <summary>
        /// Runs on a background thread so the command handler is not held up; monitor keeps saves
        /// and prints of different reports from overlapping.
        /// </summary>
        private void WriteReportToFile(CompetitionReport report)
        {
            new Thread(() =>
            {
                lock (monitor)
                {
                    try
                    {
                        // Name parts are user id, name, country, category and timestamp, each
                        // cleaned by ToFileNamePart; FileMode.Create overwrites a file of the same
                        // name from the same second.
                        var pathFileName = string.Format("{0}_{1}_{2}_{3}_{4}.xml", report.UserId, ToFileNamePart(report.Name), ToFileNamePart(report.Country), ToFileNamePart(report.Category), DateTime.Now.ToString("yyyyMMddHHmmss"));
                        using (FileStream stream = new FileStream(Path.Combine(ReportDirectoryPath, pathFileName), FileMode.Create))
                        {
                            XmlSerializer serializer = new XmlSerializer(report.GetType());
                            serializer.Serialize(stream, report);
                            LogWrite(LogLevel.Info, "Kopia raportu użytkownika {0} wykonana poprawnie", report.Name);
                        }
                    }
                    catch (Exception x)
                    {
                        var ex = x.InnerException == null ? null : x.InnerException.Message;
                        LogWrite(LogLevel.Error, "Wystąpił błąd podczas tworzenia kopii zapasowej raportu użytkownika {0}. Błąd: {1}. {2}", report.Name, x.Message, ex);
                    }
                    // Printing is tried even when saving failed, and each failure is logged on its
                    // own.
                    try
                    {
                        if (Print != null)
                        {
                            Print(report);
                            LogWrite(LogLevel.Info, "Drukowanie raportu użytkownika {0}", report.Name);
                        }
                    }
                    catch (Exception x)
                    {
                        var ex = x.InnerException == null ? null : x.InnerException.Message;
                        LogWrite(LogLevel.Error, "Wystąpił błąd podczas drukowania raportu {0}. Błąd: {1}. {2}", report.Name, x.Message, ex);
                    }
                }
            }) { IsBackground = true }.Start();
        }

        

        /// <summary>
        /// Replaces every character not allowed in file names with an underscore, e.g. "A/B"
        /// becomes "A_B"; a null value comes back as an empty string.
        /// </summary>
        private static string ToFileNamePart(object value)
        {
            var text = Convert.ToString(value);
            if (string.IsNullOrEmpty(text))
                return text;
            foreach (var c in Path.GetInvalidFileNameChars())
            {
                text = text.Replace(c, '_');
            }
            return text;
        }

        private void UserChangeState(User user)
        {
            if (OnChangeUserState != null)
                OnChangeUserState(user);
        }

        /// <summary>
        /// Does nothing without a subscriber.
        /// </summary>
        private void LogWrite(LogLevel level, string format, params object[] args)
        {
            if (OnWriteLogMessage != null)
            {
                OnWriteLogMessage(level, format, args);
            }
        }

        #endregion private methods
    }
}
