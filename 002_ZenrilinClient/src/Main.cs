/*
 * Runs the client window of a Morse receiving competition. It connects to a server through the
 * User's socket, reacts to the server's commands in User_OnCommand, and forwards the user's state
 * changes to the server as StatusResult messages. Commands drive a chain of dialogs (login, speed
 * selection, answer, scores) and a StopWatcher countdown that starts playback once GenerateMorse
 * has built the sound. Restart closes any open dialog, resets the user and reruns the setup
 * sequence of Main_Shown, while CloseApplication ends the process. A background thread refreshes
 * the user panel about every 500 ms, and a global keyboard hook opens an admin dialog on
 * Ctrl+Alt+F12.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Zenrilin.Client.Properties;
using Zenrilin.Library.Controls;
using Zenrilin.Library.Extensions;
using Zenrilin.Library.Model;
using Zenrilin.Library.Sound;
using Zenrilin.Library.Xml;

namespace Zenrilin.Client
{
	/// <summary>
	/// Borderless, maximised form that hosts every step of a session; the other step forms are
	/// opened from here and tracked in fields so Restart can close them.
	/// </summary>
	public class Main : FormBase
	{
		/// <summary>
		/// Home in Personal mode and Client otherwise; it is sent to the server in the
		/// Identyfication reply.
		/// </summary>
		public ApplicationType ApplicationType { get; set; }

		/// <summary>
		/// The setter changes the panel directly, so it must run on the UI thread; Login calls it
		/// from inside Invoke.
		/// </summary>
		public bool UserInfoVisible
		{
			get
			{
				return this.userInfoVisible;
			}
			set
			{
				this.userInfoVisible = value;
				this.pnlUserInfo.Visible = value;
			}
		}

		public bool CompetitionInfoVisible
		{
			get
			{
				return this.competitionInfoVisible;
			}
			set
			{
				// BeginInvoke only queues the change, so the backing field and the getter show the
				// new value only after the UI thread processes it; a read right after a set can
				// still return the old value.
				base.BeginInvoke(new EventHandler(delegate(object e, EventArgs i)
				{
					this.competitionInfoVisible = value;
					this.pnlCompetitionInfo.Visible = value;
					this.systemVolumeControl1.Visible = value;
				}));
			}
		}

		public bool StopWatcherInfoVisible
		{
			get
			{
				return this.stopWatcherInfoVisible;
			}
			set
			{
				// Queued like CompetitionInfoVisible, so the getter lags the setter until the UI
				// thread runs the delegate.
				base.BeginInvoke(new EventHandler(delegate(object e, EventArgs i)
				{
					this.stopWatcherInfoVisible = value;
					this.pnlStopWatcherInfo.Visible = value;
				}));
			}
		}

		public string StopWatcherInfo
		{
			get
			{
				return this.stopWatcherInfo;
			}
			set
			{
				// Caption shown beside the countdown; callers copy it from
				// lblRemainingTimeToStartReceiving or lblReceiving, whose text comes from
				// resources.
				base.BeginInvoke(new EventHandler(delegate(object e, EventArgs i)
				{
					this.stopWatcherInfo = value;
					this.lblStopWatcherInfo.Text = value;
				}));
			}
		}

		public bool StepInfoVisible
		{
			get
			{
				return this.stepInfoVisible;
			}
			set
			{
				// Queued on the UI thread like the other panel flags, so several calls in a row
				// are applied in the order they were made.
				base.BeginInvoke(new EventHandler(delegate(object e, EventArgs i)
				{
					this.stepInfoVisible = value;
					this.pnlStepInfo.Visible = value;
				}));
			}
		}

		/// <summary>
		/// Set only in Personal mode and null otherwise; Restart checks it before resetting its
		/// users.
		/// </summary>
		public Competition VirtualCompetition
		{
			get
			{
				return this.competition;
			}
			set
			{
				this.competition = value;
			}
		}

		/// <summary>
		/// Probed once in the constructor and reported to the server in the Identyfication reply.
		/// </summary>
		public bool HasWriteAccessToFolder { get; set; }

		public Main()
		{
			this.InitializeComponent();
			// Settings are stored under the form's name; the constructor and the command handlers
			// read and save them through base.Configuration.
			base.Configuration.Load(base.Name);
			this.pnlCompetitionInfo.Visible = false;
			this.pnlUserInfo.Visible = false;
			this.pnlStopWatcherInfo.Visible = false;
			this.stopWatcherInfo = string.Empty;
			this.lblStepInfo.Visible = false;
			// The User events are wired before any connection attempt; the connect timer is
			// enabled only in Main_Shown.
			this.User = new User();
			this.User.OnDisconnected += this.User_OnDisconnected;
			this.User.OnNetworkStateChanged += this.User_OnNetworkStateChanged;
			this.User.OnCommand += this.User_OnCommand;
			this.User.OnUserStateChanged += this.User_OnUserStateChanged;
			bool isSystemLock;
			// A missing or unparsable SystemLock setting counts as true, so system locking is the
			// default.
			if (!bool.TryParse(ConfigurationManager.AppSettings["SystemLock"], out isSystemLock))
			{
				isSystemLock = true;
			}
			// The hook is static, so it is shared by every Main instance; system locking applies
			// only outside debug mode.
			Main._hook = new GlobalKeyboardHook();
			Main._hook.KeyDown += this._hook_KeyDown;
			Main._hook.IsSystemLock = (isSystemLock && !base.DebugMode);
			// Stopped first so it starts from a known state; it runs only when the form may not be
			// closed and debug mode is off.
			Main._hook.Stop();
			if (!base.AllowClose && !base.DebugMode)
			{
				Main._hook.Start();
			}
			ApplicationType appType = (Program.ApplicationMode == ApplicationMode.Personal) ? ApplicationType.Home : ApplicationType.Client;
			this.Text = string.Format("{0} ({1})", StringExtensions.GetApplicationTitle(), StringExtensions.GetVersion(appType));
			this.reportDirectoryPath = Path.Combine(Application.StartupPath, "Reports");
			// The probe targets a test.dat path inside Reports; the folder itself is created just
			// below when it does not exist.
			this.HasWriteAccessToFolder = FileExtensions.HasWriteAccessToFolder(Path.Combine(this.reportDirectoryPath, "test.dat"), System.Security.Permissions.FileIOPermissionAccess.Write);
			if (!Directory.Exists(this.reportDirectoryPath))
			{
				Directory.CreateDirectory(this.reportDirectoryPath);
			}
			if (base.DebugMode)
			{
				this.pnlDebugControls.Visible = true;
			}
			// Training runs a local Competition with one virtual user. It starts Letters, Digits
			// and Mixed once that user connects.
			if (Program.ApplicationMode == ApplicationMode.Personal)
			{
				User user = new User();
				user.OnUserStateChanged += this.VirtualUser_OnUserStateChanged;
				this.VirtualCompetition = new Competition(new User[]
				{
					user
				}, base.Configuration);
				this.VirtualCompetition.IsDebug = base.Configuration.DebugMode;
				this.VirtualCompetition.OnCompetitionComplete += this.VirtualCompetition_OnCompetitionComplete;
				this.VirtualCompetition.Open();
				this.btnExit.Visible = true;
			}
			this.ApplicationType = ((Program.ApplicationMode == ApplicationMode.Personal) ? ApplicationType.Home : ApplicationType.Client);
			// Background thread, so it does not keep the process alive after the main window ends.
			this.uiUpdater = new Thread(new ThreadStart(this.UpdateUi));
			this.uiUpdater.IsBackground = true;
			this.uiUpdater.Start();
		}

		private void VirtualCompetition_OnCompetitionComplete()
		{
		}

		/// <summary>
		/// Only StandBy starts the local competition; every other state of the virtual user is
		/// ignored.
		/// </summary>
		private void VirtualUser_OnUserStateChanged(User user)
		{
			if (user.State == UserStates.StandBy)
			{
				this.VirtualCompetition.Start(new CompetitionType[]
				{
					CompetitionType.Letters,
					CompetitionType.Digits,
					CompetitionType.Mixed
				});
			}
		}

		/// <summary>
		/// Hides Form.Show(owner) when called through a Main reference: it only reapplies the
		/// stored flags to the three panels and does not show the window.
		/// </summary>
		public void Show(IWin32Window owner)
		{
			this.pnlUserInfo.Visible = this.UserInfoVisible;
			this.pnlCompetitionInfo.Visible = this.CompetitionInfoVisible;
			this.pnlStopWatcherInfo.Visible = this.StopWatcherInfoVisible;
		}

		private void Main_Shown(object sender, EventArgs e)
		{
			// Language, settings and, in training, the mode dialog are modal and in that order.
			// Any non-OK result ends the sequence, and the state becomes StandBy only after all
			// are accepted. The connect timer runs meanwhile, so the server link is made during
			// setup.
			base.Invoke(new EventHandler(delegate(object o, EventArgs i)
			{
				this.connectTimer.Enabled = true;
				this.connectTimer.Start();
				this.User.State = UserStates.LanguageSelection;
				this.lang = new Welcome();
				// Exit on the language dialog closes the program, while exit on the later setup
				// dialogs restarts the sequence instead.
				this.lang.OnExit += this.Lang_OnExit;
				if (this.lang.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				this.User.State = UserStates.AdjustingSettings;
				this.userConfig = new UserConfig();
				this.userConfig.OnExit += this.UserConfig_OnExit;
				if (this.userConfig.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				if (Program.ApplicationMode == ApplicationMode.Personal)
				{
					this.trainingMode = new FrmTrainingMode();
					// The training dialog's exit is wired to the same handler as UserConfig's, so
					// it restarts rather than closing.
					trainingMode.OnExit += this.UserConfig_OnExit;
					// The training dialog is handed the already accepted UserConfig form.
					trainingMode.UserConfig = this.userConfig;
					if (trainingMode.ShowDialog(this) != DialogResult.OK)
					{
						return;
					}
				}

				this.lblTitle.Visible = true;
				this.User.State = UserStates.StandBy;
			}));
		}

		private void UserConfig_OnExit()
		{
			this.Restart();
		}

		private void Lang_OnExit()
		{
			this.CloseApplication();
		}

		/// <summary>
		/// Loops for the form's lifetime on the background thread. Each pass marshals to the UI
		/// thread with Invoke, which blocks until the update has run. Any exception, such as Invoke
		/// before the window handle exists, is swallowed and the loop tries again 500 ms later.
		/// </summary>
		private void UpdateUi()
		{
			while (true)
			{
				try
				{
					base.Invoke(new EventHandler(delegate (object e, EventArgs i)
					{
						// Guards the index against the current type's speed list before that entry
						// is read.
						if (this.User.SpeedIndex <= this.User.SpeedReceiving[this.User.CompetitionType].Count - 1)
						{
							this.User.SpeedReceiving[this.User.CompetitionType][this.User.SpeedIndex].ToString();
						}
						this.lblName.Text = this.User.Name;
						this.lblCategory.Text = StringExtensions.GetLabel(this.User.Category);
						this.lblCountry.Text = this.User.Country.Title;
						// While the user is in SelectedSpeed, the type label is blank and the
						// speed display gets -1 in place of an index.
						this.lblCompetitionType.Text = ((this.User.State == UserStates.SelectedSpeed) ? string.Empty : StringExtensions.GetLabel(this.User.CompetitionType));
						this.lblSpeed.CurrentSpeed = ((this.User.State == UserStates.SelectedSpeed) ? -1 : this.User.SpeedIndex);
						// The flag image is looked up by the country's region id at size 48.
						this.pbCountry.Image = ImageResources.Flags[this.User.Country.RegionId, 48];
					}));
				}
				catch
				{
				}
				Thread.Sleep(500);
			}
		}

		/// <summary>
		/// The one real user; its socket carries all traffic to and from the server.
		/// </summary>
		private User User { get; set; }

		/// <summary>
		/// Current sound generator, replaced by each GenerateMorse and detached and stopped by
		/// Restart.
		/// </summary>
		private IMorseGenerator Morse { get; set; }

		/// <summary>
		/// Last report received with ShowScores or ShowFinalyScores; the completion form prints it.
		/// </summary>
		private List<CompetitionReport> Report { get; set; }

		private void User_OnDisconnected(User user)
		{
		}

		private void User_OnUserStateChanged(User user)
		{
			this.SendState(user.State);
		}

		/// <summary>
		/// Marshalled because connectTimer is a Windows Forms timer. When the socket is Closed the
		/// timer restarts, and ConnectTimer_Tick retries the connection 5000 ms later. Exceptions,
		/// such as a disposed form, are ignored.
		/// </summary>
		private void User_OnNetworkStateChanged(User user)
		{
			try
			{
				base.Invoke(new EventHandler(delegate(object e, EventArgs i)
				{
					if (user.Socket.State == WinSocketStates.Closed)
					{
						this.connectTimer.Start();
					}
				}));
			}
			catch
			{
			}
		}

		/// <summary>
		/// Handshake order is Identyfication (send identity, keep the id, ask for config), then
		/// Configuration, then Login. After that come speed selection, sound, answer and result
		/// commands for each round.
		/// </summary>
		private void User_OnCommand(User user, UserCommand command)
		{
			switch (command.Command)
			{
			case UserCommandType.Identyfication:
				{
					// The reply carries the client version, the report folder write result and the
					// application type.
					UserIdentificationObject additionalData = new UserIdentificationObject
					{
						ApplicationVersion = StringExtensions.GetVersion(ApplicationType.Client),
						WriteAccessToReportFoler = this.HasWriteAccessToFolder,
						ApplicationType = this.ApplicationType
					};
					this.SendCommand(UserCommandType.Identyfication, additionalData);
					// The server's payload must be the user id as a boxed int; any other type
					// makes this cast throw.
					this.User.UserId = (int)command.AdditionalData;
					this.SendState(UserStates.Identified);
					return;
				}
			case UserCommandType.Configuration:
				this.SendState(UserStates.Configure);
				// Tournament takes the server's settings, saves them and may adjust the clock. Any
				// other mode uses fixed values with no save: a pause before receiving of 5 s in
				// debug mode and 60 s otherwise.
				if (Program.ApplicationMode == ApplicationMode.Tournament)
				{
					ConfiguractionResult configuractionResult = (ConfiguractionResult)command.AdditionalData;
					base.Configuration.ClientProtectionPasswordEnabled = configuractionResult.ClientProtectionEnabled;
					base.Configuration.ClientPassword = configuractionResult.Password;
					base.Configuration.PauseBeforeReceiving = configuractionResult.PauseBeforeReceiving;
					base.Configuration.TimeForResponding = configuractionResult.TimeForResponding;
					base.Configuration.TimeForPreviewResults = configuractionResult.TimeForPreviewResults;
					base.Configuration.RegistrationUsers = configuractionResult.RegistrationUsers;
					base.ConfigurationSave();
					this.SetLocalDateTime(configuractionResult);
				}
				else
				{
					base.Configuration.ClientProtectionPasswordEnabled = true;
					base.Configuration.ClientPassword = "CLIENT_PASSWORD";
					base.Configuration.PauseBeforeReceiving = (base.DebugMode ? 5 : 60);
					base.Configuration.TimeForResponding = 30;
					base.Configuration.TimeForPreviewResults = 15;
				}
				this.SendState(UserStates.ConfigureComplete);
				return;
			case UserCommandType.Login:
				this.Login();
				return;
			// SelectSpeedResult needs no action on the client.
			case UserCommandType.SelectSpeedResult:
				break;
			case UserCommandType.SelectSpeed:
				this.SelectSpeed((CompetitionType)command.AdditionalData);
				return;
			case UserCommandType.PlaySound:
				{
					PrepareSoundCommandData prepareSoundCommandData = (PrepareSoundCommandData)command.AdditionalData;
					this.User.State = UserStates.PauseBeforeReceiving;
					// Playback waits DelayMilliseconds minus the prefix length. For example, with
					// 3000 ms and a 500 ms prefix the countdown starts after 2500 ms; a zero or
					// negative result starts it at once, and a fraction is cut off by the int
					// cast.
					double waitBeforePlay = prepareSoundCommandData.DelayMilliseconds - prepareSoundCommandData.MorseCode.PrefixMilliseconds;
					this.PauseBeforeReceiving(new TimeSpan(0, 0, base.Configuration.PauseBeforeReceiving), new Action(this.PlayMorse), (int)waitBeforePlay);
					// Generation runs alongside the waiting thread; PlayMorse fires when the
					// StopWatcher countdown completes.
					this.GenerateMorse(prepareSoundCommandData);
					return;
				}
			case UserCommandType.Response:
				// Answers for the type set by the last PlaySound or SelectSpeed step.
				this.Answer(this.User.CompetitionType);
				return;
			case UserCommandType.ShowScores:
				{
					this.User.State = UserStates.Scores;
					this.Report = (List<CompetitionReport>)command.AdditionalData;
					// Unofficial report: the scores form's exit button stays hidden.
					this.ShowReport(this.Report, true);
					return;
				}
			case UserCommandType.ShutDownComputer:
				this.ShutDownComputer();
				return;
			case UserCommandType.CloseApplication:
				this.CloseApplication();
				return;
			case UserCommandType.Status:
				// Replies with the state held by the user that raised the event.
				this.SendState(user.State);
				return;
			case UserCommandType.ShowFinalyScores:
				{
					this.User.State = UserStates.OfficialScores;
					this.Report = (List<CompetitionReport>)command.AdditionalData;
					// Official report: in training the scores form gets its exit button.
					this.ShowReport(this.Report, false);
					return;
				}
			case UserCommandType.CompetitionComplete:
				this.User.State = UserStates.CompetitionCompleted;
				this.CompetitionComplete();
				return;
			case UserCommandType.Restart:
				this.Restart();
				return;
			case UserCommandType.CheatGetMorseData:
				{
					// A payload of another type yields null and the command is ignored.
					CheatCommandResponseData cheatCommandResponseData = command.AdditionalData as CheatCommandResponseData;
					if (cheatCommandResponseData != null)
					{
						this.CheatWriteMorseData(cheatCommandResponseData);
					}
					break;
				}
			default:
				return;
			}
		}

		private void SetLocalDateTime(ConfiguractionResult config)
		{
			try
			{
				// The system clock is set only when it differs from the server by more than 60 s;
				// for example, 90 s apart triggers it and 30 s does not. SetSystemTime takes UTC,
				// so the server's local time is converted first. Milliseconds and the day of week
				// stay zero, and any failure is ignored.
				if (Math.Abs(config.ServerDateTime.Subtract(DateTime.Now).TotalSeconds) > 60.0)
				{
					// ToUniversalTime treats a DateTime whose Kind is Unspecified as local time.
					DateTime utc = config.ServerDateTime.ToUniversalTime();
					WinApiExtensions.SYSTEMTIME st = default(WinApiExtensions.SYSTEMTIME);
					st.wYear = (short)utc.Year;
					st.wMonth = (short)utc.Month;
					st.wDay = (short)utc.Day;
					st.wHour = (short)utc.Hour;
					st.wMinute = (short)utc.Minute;
					st.wSecond = (short)utc.Second;
					WinApiExtensions.SetSystemTime(ref st);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Fills only an answer form that is still referenced; any error is ignored.
		/// </summary>
		private void CheatWriteMorseData(CheatCommandResponseData cheatData)
		{
			try
			{
				if (this.answerForm != null)
				{
					this.answerForm.FillFields(cheatData.Speed, cheatData.MorseData);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The lock is shared with WriteReportToFile, so a state message waits while a report file
		/// is being written.
		/// </summary>
		private void SendState(UserStates state)
		{
			lock (this.monitor)
			{
				this.User.SendCommand(new UserCommand
				{
					Command = UserCommandType.StatusResult,
					AdditionalData = state
				});
			}
		}

		/// <summary>
		/// Unlike SendState, this takes no lock.
		/// </summary>
		private void SendCommand(UserCommandType command, object additionalData = null)
		{
			this.User.SendCommand(new UserCommand
			{
				Command = command,
				AdditionalData = additionalData
			});
		}

		/// <summary>
		/// The timer is stopped on each tick, so one connection attempt is made per start, and
		/// User_OnNetworkStateChanged starts it again when the socket closes. RemotePort must parse
		/// as an int, or the tick throws.
		/// </summary>
		private void ConnectTimer_Tick(object sender, EventArgs e)
		{
			this.connectTimer.Stop();
			if (this.User.Socket.State == WinSocketStates.Closed)
			{
				this.User.Socket.Connect(ConfigurationManager.AppSettings["RemoteHost"], int.Parse(ConfigurationManager.AppSettings["RemotePort"]));
			}
		}

		/// <summary>
		/// Only OK copies the login data to User, shows the info panels and sends LoginResult; any
		/// other result just disposes the form. The dialog has no owner, unlike the setup dialogs.
		/// </summary>
		private void Login()
		{
			base.Invoke(new EventHandler(delegate(object e, EventArgs i)
			{
				try
				{
					this.User.State = UserStates.Logging;
					this.lblTitle.Visible = false;
					this.loginForm = new Login();
					this.loginForm.OnExit += this.LoginForm_OnExit;
					if (this.loginForm.ShowDialog() == DialogResult.OK)
					{
						this.User.Category = this.loginForm.User.Category;
						this.User.Name = this.loginForm.User.Name;
						this.User.Country = this.loginForm.User.Country;
						this.User.State = UserStates.Logged;
						// UserInfoVisible applies at once, while StepInfoVisible is queued behind
						// this block.
						this.UserInfoVisible = true;
						this.StepInfoVisible = true;
						this.User.SendCommand(new UserCommand
						{
							Command = UserCommandType.LoginResult,
							AdditionalData = new LoginResult
							{
								Country = this.loginForm.User.Country,
								Name = this.loginForm.User.Name,
								Category = this.loginForm.User.Category
							}
						});
					}
					this.loginForm.Dispose();
				}
				catch
				{
				}
			}));
		}

		private void LoginForm_OnExit()
		{
			this.Restart();
		}

		private void SelectSpeed(CompetitionType type)
		{
			base.Invoke(new EventHandler(delegate(object e, EventArgs i)
			{
				try
				{
					// The info panels stay hidden while the speed dialog is open.
					this.User.State = UserStates.SelectingSpeed;
					this.CompetitionInfoVisible = false;
					this.StopWatcherInfoVisible = false;
					this.StepInfoVisible = false;
					this.speedSelectorForm = new SpeedSelector();
					this.speedSelectorForm.OnExit += this.SpeedSelectorForm_OnExit;
					this.speedSelectorForm.CompetitionType = type;
					if (this.speedSelectorForm.ShowDialog() == DialogResult.OK)
					{
						this.User.State = UserStates.SelectedSpeed;
						// Stored under the form's type, which was set from the server's type
						// above; the speed display and SelectSpeedResult use the same list.
						this.User.SpeedReceiving[this.speedSelectorForm.CompetitionType] = this.speedSelectorForm.SpeedReceiving;
						this.lblSpeed.Init(this.speedSelectorForm.SpeedReceiving);
						this.StepInfoVisible = true;
						this.User.SendCommand(new UserCommand
						{
							Command = UserCommandType.SelectSpeedResult,
							AdditionalData = new SelectSpeedResult
							{
								CompetitionType = this.speedSelectorForm.CompetitionType,
								SelectedSpeeds = this.User.SpeedReceiving[this.speedSelectorForm.CompetitionType]
							}
						});
					}
					this.speedSelectorForm.Dispose();
				}
				catch
				{
				}
			}));
		}

		private void SpeedSelectorForm_OnExit()
		{
			this.Restart();
		}

		private void Answer(CompetitionType type)
		{
			base.Invoke(new EventHandler(delegate(object e, EventArgs i)
			{
				try
				{
					this.User.State = UserStates.ResponseWriting;
					this.CompetitionInfoVisible = false;
					this.answerForm = new Answer();
					this.answerForm.CompetitionType = type;
					// Speeds must already be stored for this type by SelectSpeed, or the lookup
					// throws and the catch swallows it.
					this.answerForm.Speeds = this.User.SpeedReceiving[type];
					this.answerForm.OnCheated += this.AnswerForm_OnCheated;
					if (this.answerForm.ShowDialog() == DialogResult.OK)
					{
						this.User.State = UserStates.ResponseCompleted;
						this.StepInfoVisible = true;
						// The answers are written to a local XML file on a background thread, then
						// sent to the server as ResponseResult.
						this.WriteReportToFile(this.answerForm.DataAnswer);
						this.User.SendCommand(new UserCommand
						{
							Command = UserCommandType.ResponseResult,
							AdditionalData = this.answerForm.DataAnswer
						});
					}
					this.answerForm.Dispose();
				}
				catch
				{
				}
			}));
		}

		/// <summary>
		/// The server answers with a CheatGetMorseData, which fills the open answer form.
		/// </summary>
		private void AnswerForm_OnCheated(int speed)
		{
			try
			{
				this.User.SendCommand(new UserCommand
				{
					Command = UserCommandType.CheatGetMorseData,
					AdditionalData = new CheatCommandRequestData
					{
						Speed = speed
					}
				});
			}
			catch
			{
			}
		}

		/// <summary>
		/// Starts a StopWatcher countdown of `time` (for example 60 s from the default setting) and
		/// has it call completeCallBack when it ends.
		/// </summary>
		private void PauseBeforeReceiving(TimeSpan time, Action completeCallBack, int delayPlay)
		{
			new Thread(delegate()
			{
				// The wait runs on this thread, so the window stays responsive meanwhile.
				if (delayPlay > 0)
				{
					Thread.Sleep(delayPlay);
				}
				base.Invoke(new EventHandler(delegate(object e, EventArgs i)
				{
					this.CompetitionInfoVisible = true;
					this.StopWatcherInfoVisible = true;
					this.StepInfoVisible = false;
					this.StopWatcher.TimeStart = time;
					this.StopWatcherInfo = this.lblRemainingTimeToStartReceiving.Text;
					if (completeCallBack != null)
					{
						// Removing the callback before adding it keeps a single subscription
						// across rounds, because delegates to the same target and method compare
						// equal.
						this.StopWatcher.Complete -= completeCallBack;
						this.StopWatcher.Complete += completeCallBack;
					}
					this.StopWatcher.Start();
				}));
			})
			{
				IsBackground = true
			}.Start();
		}

		/// <summary>
		/// Sets the current type and speed index off the UI thread, then builds and generates the
		/// sound on the UI thread. The speed is the chosen list entry at SpeedIndex; frequency,
		/// sample rate and wave type come from the UserConfig dialog accepted in Main_Shown.
		/// </summary>
		private void GenerateMorse(PrepareSoundCommandData data)
		{
			new Thread(delegate()
			{
				User.CompetitionType = data.CompetitionType;
				User.SpeedIndex = data.SpeedIndex;
				this.Invoke(new EventHandler((e,i) => {
					Morse = MorseGeneratorFactory.Create(User.CompetitionType, User.SpeedReceiving[User.CompetitionType][User.SpeedIndex], userConfig.Frequency, data.MorseCode.Data, data.MorseCode.PrefixData, data.MorseCode.SufixData, userConfig.SampleRate, userConfig.WaveType, WaveChannelType.Mono, false, Configuration.GeneratorVersion);
					// Handlers on the new generator; Restart detaches them again before stopping
					// it.
					Morse.OnStartingTransmission += Morse_OnStartingTransmission;
					Morse.OnStopped += MorseOnStopped;
					Morse.Generate();
					// In debug mode the wave is also saved under log, with rate, frequency, wave
					// type, speed and type in the name; save errors are ignored.
					if (DebugMode)
					{
						try
						{
							string logDirectoryPath = Path.Combine(Application.StartupPath, "log");
							Morse.SaveToFile(string.Format("{0}/zenrilin_rate{1}_freq{2}_type{3}_speed{4}_competion{5}.wav"
							, logDirectoryPath
							, userConfig.SampleRate
							, userConfig.Frequency
							, userConfig.WaveType
							, User.SpeedReceiving[User.CompetitionType][User.SpeedIndex]
							, User.CompetitionType
							));
						}
						catch { }
					}
				}));
			})
			{
				IsBackground = true
			}.Start();
		}

		/// <summary>
		/// Runs when the pre-receiving countdown completes.
		/// </summary>
		private void PlayMorse()
		{
			Morse.Play();
		}

		/// <summary>
		/// Switches the StopWatcher to the receiving countdown; ReceivingTimer removes PlayMorse
		/// from Complete, so the sound is not started again when this countdown ends.
		/// </summary>
		private void Morse_OnStartingTransmission()
		{
			this.StopWatcherInfo = this.lblReceiving.Text;
			this.ReceivingTimer(new Action(this.ReceivingTimerComplete), new Action(this.PlayMorse));
			this.User.State = UserStates.Receiving;
		}

		/// <summary>
		/// The generator is disposed here, but the Morse property keeps the reference until the
		/// next GenerateMorse.
		/// </summary>
		private void MorseOnStopped()
		{
			this.User.State = UserStates.ReceivingCompleted;
			this.StopWatcherInfoVisible = false;
			this.StepInfoVisible = true;
			this.Morse.Dispose();
		}

		/// <summary>
		/// Runs a fixed 60 s countdown. Only the backing field stopWatcherInfoVisible is written,
		/// so the panel stays as PauseBeforeReceiving left it.
		/// </summary>
		private void ReceivingTimer(Action callBack, Action unregisterCallBack)
		{
			base.Invoke(new EventHandler(delegate(object e, EventArgs i)
			{
				this.stopWatcherInfoVisible = true;
				this.StopWatcher.Complete -= unregisterCallBack;
				this.StopWatcher.Complete += callBack;
				this.StopWatcher.TimeStart = new TimeSpan(0, 0, 60);
				this.StopWatcher.Start();
			}));
		}

		private void ReceivingTimerComplete()
		{
			base.Invoke(new EventHandler(delegate(object e, EventArgs i)
			{
				this.stopWatcherInfoVisible = false;
			}));
		}

		/// <summary>
		/// The scores form is non-modal and reused. The first report creates and shows it, and
		/// later ones only update its data and the official flag.
		/// </summary>
		private void ShowReport(List<CompetitionReport> data, bool unofficial = true)
		{
			base.Invoke(new EventHandler(delegate(object e, EventArgs i)
			{
				if (this.scoresForm == null)
				{
					this.CompetitionInfoVisible = false;
					this.StepInfoVisible = false;
					this.scoresForm = new Scores();
					this.scoresForm.FormClosed += this.ScoresForm_FormClosed;
					this.scoresForm.User = this.User;
					this.scoresForm.DataReport = data;
					this.scoresForm.IsUnofficialResults = unofficial;
					this.scoresForm.Show(this);
				}
				else
				{
					this.scoresForm.UpdateData(data);
					this.scoresForm.IsUnofficialResults = unofficial;
				}
				// The exit button appears only for the official report in training mode.
				this.scoresForm.btnExit.Visible = (
					Program.ApplicationMode == ApplicationMode.Personal
					&& !unofficial
				);
			}));
		}

		private void ScoresForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// OfficialScoresCompleted is reported only when the form closes with OK. The field is
			// cleared so the next report opens a new form.
			if (this.scoresForm.DialogResult == DialogResult.OK)
			{
				this.User.State = UserStates.OfficialScoresCompleted;
			}
			this.scoresForm.Dispose();
			this.scoresForm = null;
		}

		/// <summary>
		/// The completion form is non-modal; its print, restart and exit controls are shown only in
		/// training mode.
		/// </summary>
		private void CompetitionComplete()
		{
			base.Invoke(new EventHandler(delegate(object e, EventArgs i)
			{
				this.competitionCompleteForm = new CompetitionComplete();
				this.competitionCompleteForm.tblControls.Visible = (Program.ApplicationMode == ApplicationMode.Personal);
				this.competitionCompleteForm.OnPrintReport += this.CompetitionCompleteForm_OnPrintReport;
				this.competitionCompleteForm.OnRestartCompetition += this.CompetitionCompleteForm_OnRestartCompetition;
				this.competitionCompleteForm.OnExit += this.CompetitionCompleteForm_OnExit;
				this.competitionCompleteForm.Show(this);
			}));
		}

		private void CompetitionCompleteForm_OnPrintReport()
		{
			ApplicationType appType = (Program.ApplicationMode == ApplicationMode.Personal) ? ApplicationType.Home : ApplicationType.Client;
			// Prints the last stored report, typed Home in training and Client otherwise, in the
			// configured report type.
			Zenrilin.Library.Report.ShowPrintReport(this.Report, null, appType, base.Configuration.ReportType);
		}

		private void CompetitionCompleteForm_OnRestartCompetition()
		{
			this.Restart();
		}

		private void CompetitionCompleteForm_OnExit()
		{
			this.CloseApplication();
		}

		/// <summary>
		/// Every open form gets AllowClose first so it can actually close. Welcome, UserConfig and
		/// the training dialog get Cancel so a pending ShowDialog in Main_Shown returns non-OK and
		/// leaves its sequence.
		/// Then the user is reset and the whole flow starts again.
		/// </summary>
		private void Restart()
		{
			// Invoke runs this block synchronously on the UI thread, so every form is closed
			// before the user is reset below.
			base.Invoke(new Action(delegate
			{
				this.pnlCompetitionInfo.Visible = false;
				this.pnlUserInfo.Visible = false;
				this.pnlStopWatcherInfo.Visible = false;
				this.pnlStepInfo.Visible = false;
				this.stopWatcherInfo = string.Empty;
				this.lblTitle.Visible = false;
				if (this.lang != null)
				{
					this.lang.AllowClose = true;
					this.lang.DialogResult = DialogResult.Cancel;
					this.lang.Close();
				}
				if (this.userConfig != null)
				{
					this.userConfig.AllowClose = true;
					this.userConfig.DialogResult = DialogResult.Cancel;
					this.userConfig.Close();
				}
				if (this.trainingMode != null)
				{
					this.trainingMode.AllowClose = true;
					this.trainingMode.DialogResult = DialogResult.Cancel;
					this.trainingMode.Close();
				}
				if (this.speedSelectorForm != null)
				{
					// These forms are closed without an explicit result; a modal form closed this
					// way returns Cancel from ShowDialog, so the pending Login, SelectSpeed or
					// Answer block skips its OK path.
					this.speedSelectorForm.AllowClose = true;
					this.speedSelectorForm.Close();
				}
				if (this.loginForm != null)
				{
					this.loginForm.AllowClose = true;
					this.loginForm.Close();
				}
				if (this.answerForm != null)
				{
					this.answerForm.AllowClose = true;
					this.answerForm.Close();
				}
				if (this.scoresForm != null)
				{
					this.scoresForm.AllowClose = true;
					this.scoresForm.Close();
				}
				if (this.competitionCompleteForm != null)
				{
					this.competitionCompleteForm.AllowClose = true;
					this.competitionCompleteForm.Close();
				}
				// Stopping the countdown keeps a pending PlayMorse from firing.
				if (this.StopWatcher != null)
				{
					this.StopWatcher.Stop();
				}
				if (this.Morse != null)
				{
					// Handlers are detached before Stop so stopping cannot run MorseOnStopped or a
					// new receiving countdown.
					this.Morse.OnStartingTransmission -= this.Morse_OnStartingTransmission;
					this.Morse.OnStopped -= this.MorseOnStopped;
					this.Morse.Stop();
				}
			}));
			// Runs after the Invoke returns, on the calling thread.
			this.User.Reset();
			// In training the seat of the client's own competition is reset too, as the server's Reset
			// states does, so the next run does not check the last run's answers again.
			if (this.VirtualCompetition != null && this.VirtualCompetition.Users != null)
			{
				this.VirtualCompetition.Users.ForEach(o => o.Reset());
			}
			// Reruns the setup sequence with null event args; Main_Shown marshals to the UI thread
			// itself.
			this.Main_Shown(this, null);
		}

		private void _hook_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl, Alt (Keys.Menu) and F12 held together open the admin dialog only while _isLock
			// is true, that is, when no admin dialog is already open. A separate named thread
			// opens it, so the hook callback returns at once.
			if (Main._hook.KeysState[Keys.Control] && Main._hook.KeysState[Keys.Menu] && Main._hook.KeysState[Keys.F12])
			{
				Main._hook.ResetKeyboardState();
				if (this._isLock)
				{
					new Thread(delegate()
					{
						this.OnUnlocked();
					})
					{
						Name = "Main_Unlocker",
						IsBackground = true
					}.Start();
				}
			}
		}

		/// <summary>
		/// _isLock is false while the dialog is open, so a repeated shortcut is ignored. Without
		/// password protection the dialog skips its login step and opens at Tools.
		/// </summary>
		public void OnUnlocked()
		{
			base.Invoke(new EventHandler(delegate(object e, EventArgs i)
			{
				this._isLock = false;
				Admin admin = new Admin();
				admin.OnAdminResult += this.Admin_OnAdminResult;
				if (!base.Configuration.ClientProtectionPasswordEnabled)
				{
					admin.Step = AdminSteps.Tools;
					admin.IsSystemWindowsLock = Main._hook.IsSystemLock;
				}
				admin.ShowDialog();
				this._isLock = true;
			}));
		}

		private void Admin_OnAdminResult(Admin form, AdminStepResult result, string value)
		{
			switch (result)
			{
			case AdminStepResult.Login:
				// A wrong password shows the message and clears the field, and the form stays at
				// its login step.
				if (value == base.Configuration.ClientPassword)
				{
					form.Step = AdminSteps.Tools;
					form.IsSystemWindowsLock = Main._hook.IsSystemLock;
				}
				else
				{
					form.ShowMessage = true;
					form.Password = string.Empty;
				}
				break;
			case AdminStepResult.SystemWindowsLock:
				// Each request flips the hook's system lock.
				Main._hook.IsSystemLock = !Main._hook.IsSystemLock;
				break;
			case AdminStepResult.ApplicationExit:
				this.CloseApplication();
				break;
			}
		}

		private void ShutDownComputer()
		{
			// The shutdown is requested first, then the application closes.
			WindowsTools.ShutDownWindows();
			this.CloseApplication();
		}

		/// <summary>
		/// Setting the state to Unknown sends it to the server before the socket closes. Stopping the
		/// hook releases the keyboard, and Environment.Exit ends the remaining background threads.
		/// </summary>
		private void CloseApplication()
		{
			// If any step throws, the remaining steps, the exit included, are skipped.
			try
			{
				User.State = UserStates.Unknown;

				User.Socket.Close();
				Main._hook.Stop();
				base.ConfigurationSave();
				Environment.Exit(0);
			}
			catch { }
		}

		private void WriteReportToFile(List<MorseData> response)
		{
			new Thread(delegate()
			{
				// Holds monitor for the whole write, so SendState calls wait until the file is
				// done.
				lock (this.monitor)
				{
					try
					{
						// The name is userId_name_country_category_type_timestamp.xml with a
						// timestamp to the second; the type keeps it apart from the report that
						// training's own competition writes beside it in the same second as
						// userId_name_country_category_timestamp.xml. Two answers of one type in the
						// same second overwrite each other because of FileMode.Create.
						string fileName = string.Format("{0}_{1}_{2}_{3}_{4}_{5}.xml", this.User.UserId, this.User.Name, this.User.Country, this.User.Category, this.User.CompetitionType, DateTime.Now.ToString("yyyyMMddHHmmss"));
						using (FileStream stream = new FileStream(Path.Combine(this.reportDirectoryPath, fileName), FileMode.Create))
						{
							// The serializer is built for the runtime type of the list.
							XmlSerializer serializer = new XmlSerializer(response.GetType());
							serializer.Serialize(stream, response);
						}
					}
					catch { }
				}
			})
			{
				IsBackground = true
			}.Start();
		}

		/// <summary>
		/// The debug panel buttons call the answer and speed steps directly for Mixed.
		/// </summary>
		private void Button4_Click(object sender, EventArgs e)
		{
			this.Answer(CompetitionType.Mixed);
		}

		private void Button3_Click(object sender, EventArgs e)
		{
			this.SelectSpeed(CompetitionType.Mixed);
		}

		private void Button5_Click(object sender, EventArgs e)
		{
			// Stops the current generator.
			this.Morse.Stop();
		}

		/// <summary>
		/// Shown only in training; it restarts the session rather than closing the program.
		/// </summary>
		private void BtnExit_Click(object sender, EventArgs e)
		{
			this.Restart();
		}

		private void Button1_Click(object sender, EventArgs e)
		{
			// Closes the socket; once the closed state is reported, the connect timer retries.
			this.User.Socket.Close();
		}

		/// <summary>
		/// Opens an answer form for Letters with fixed speeds 50 to 90; the result is read but not
		/// sent.
		/// </summary>
		private void Button2_Click(object sender, EventArgs e)
		{
			this.answerForm = new Answer();
			this.answerForm.CompetitionType = CompetitionType.Letters;
			this.answerForm.Speeds = new int[]
			{
				50,
				60,
				70,
				80,
				90
			};
			if (this.answerForm.ShowDialog() == DialogResult.OK)
			{
				List<MorseData> dataAnswer = this.answerForm.DataAnswer;
			}
			this.answerForm.Dispose();
		}

		private void StartDebuging()
		{

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout comes from resources. The connect timer ticks every 5000 ms, and pnlDefault holds
		/// user info, competition info, stopwatch, title and step info in rows 0 to 4.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Main));
			this.connectTimer = new System.Windows.Forms.Timer(this.components);
			this.cultureManager1 = new CultureManager(this.components);
			this.pnlUserInfo = new Panel();
			this.lblCaptionName = new Label();
			this.lblName = new Label();
			this.lblCountry = new Label();
			this.lblCaptionCategory = new Label();
			this.pbCountry = new PictureBox();
			this.lblCategory = new Label();
			this.pnlCompetitionInfo = new Panel();
			this.lblSpeed = new SpeedDisplay();
			this.lblCaptionCompetitionType = new Label();
			this.lblCompetitionType = new Label();
			this.lblCaptionSpeed = new Label();
			this.StopWatcher = new StopWatcher();
			this.lblStopWatcherInfo = new Label();
			this.pnlStopWatcherInfo = new Panel();
			this.pnlDefault = new TableLayoutPanel();
			this.lblTitle = new Label();
			this.pnlStepInfo = new Panel();
			this.lblStepInfo = new Label();
			this.lblRemainingTimeToStartReceiving = new Label();
			this.lblReceiving = new Label();
			this.button3 = new Button();
			this.button4 = new Button();
			this.button5 = new Button();
			this.pnlDebugControls = new Panel();
			this.button2 = new Button();
			this.button1 = new Button();
			this.btnExit = new Button();
			this.systemVolumeControl1 = new SystemVolumeControl();
			this.pnlUserInfo.SuspendLayout();
			((ISupportInitialize)this.pbCountry).BeginInit();
			this.pnlCompetitionInfo.SuspendLayout();
			this.pnlStopWatcherInfo.SuspendLayout();
			this.pnlDefault.SuspendLayout();
			this.pnlStepInfo.SuspendLayout();
			this.pnlDebugControls.SuspendLayout();
			base.SuspendLayout();
			this.connectTimer.Interval = 5000;
			this.connectTimer.Tick += this.ConnectTimer_Tick;
			this.cultureManager1.ManagedControl = this;
			resources.ApplyResources(this.pnlUserInfo, "pnlUserInfo");
			this.pnlUserInfo.BackColor = Color.Transparent;
			this.pnlUserInfo.Controls.Add(this.lblCaptionName);
			this.pnlUserInfo.Controls.Add(this.lblName);
			this.pnlUserInfo.Controls.Add(this.lblCountry);
			this.pnlUserInfo.Controls.Add(this.lblCaptionCategory);
			this.pnlUserInfo.Controls.Add(this.pbCountry);
			this.pnlUserInfo.Controls.Add(this.lblCategory);
			this.pnlUserInfo.Name = "pnlUserInfo";
			this.lblCaptionName.BackColor = Color.Transparent;
			resources.ApplyResources(this.lblCaptionName, "lblCaptionName");
			this.lblCaptionName.ForeColor = Color.Gainsboro;
			this.lblCaptionName.Name = "lblCaptionName";
			this.lblName.BackColor = Color.DimGray;
			resources.ApplyResources(this.lblName, "lblName");
			this.lblName.ForeColor = Color.Gainsboro;
			this.lblName.Name = "lblName";
			this.lblCountry.BackColor = Color.Transparent;
			resources.ApplyResources(this.lblCountry, "lblCountry");
			this.lblCountry.ForeColor = Color.LightGray;
			this.lblCountry.Name = "lblCountry";
			this.lblCaptionCategory.BackColor = Color.Transparent;
			resources.ApplyResources(this.lblCaptionCategory, "lblCaptionCategory");
			this.lblCaptionCategory.ForeColor = Color.Gainsboro;
			this.lblCaptionCategory.Name = "lblCaptionCategory";
			this.pbCountry.BackColor = Color.Transparent;
			resources.ApplyResources(this.pbCountry, "pbCountry");
			this.pbCountry.Name = "pbCountry";
			this.pbCountry.TabStop = false;
			this.lblCategory.BackColor = Color.DimGray;
			resources.ApplyResources(this.lblCategory, "lblCategory");
			this.lblCategory.ForeColor = Color.Gainsboro;
			this.lblCategory.Name = "lblCategory";
			resources.ApplyResources(this.pnlCompetitionInfo, "pnlCompetitionInfo");
			this.pnlCompetitionInfo.BackColor = Color.Transparent;
			this.pnlCompetitionInfo.Controls.Add(this.lblSpeed);
			this.pnlCompetitionInfo.Controls.Add(this.lblCaptionCompetitionType);
			this.pnlCompetitionInfo.Controls.Add(this.lblCompetitionType);
			this.pnlCompetitionInfo.Controls.Add(this.lblCaptionSpeed);
			this.pnlCompetitionInfo.Name = "pnlCompetitionInfo";
			this.lblSpeed.ActiveBackColor = Color.FromArgb(70, 70, 70);
			this.lblSpeed.ActiveFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.lblSpeed.ActiveForeColor = Color.Gainsboro;
			resources.ApplyResources(this.lblSpeed, "lblSpeed");
			this.lblSpeed.BackColor = Color.Transparent;
			this.lblSpeed.CurrentSpeed = 0;
			this.lblSpeed.IsSelected = false;
			this.lblSpeed.Margin = 1;
			this.lblSpeed.Name = "lblSpeed";
			this.lblSpeed.PanelWidth = 330;
			this.lblSpeed.UnActiveBackColor = Color.FromArgb(100, 100, 100);
			this.lblSpeed.UnActiveForeColor = Color.Silver;
			this.lblSpeed.WithType = SpeedDisplayWidthType.Auto;
			this.lblCaptionCompetitionType.BackColor = Color.Transparent;
			resources.ApplyResources(this.lblCaptionCompetitionType, "lblCaptionCompetitionType");
			this.lblCaptionCompetitionType.ForeColor = Color.Gainsboro;
			this.lblCaptionCompetitionType.Name = "lblCaptionCompetitionType";
			this.lblCompetitionType.BackColor = Color.DimGray;
			resources.ApplyResources(this.lblCompetitionType, "lblCompetitionType");
			this.lblCompetitionType.ForeColor = Color.Gainsboro;
			this.lblCompetitionType.Name = "lblCompetitionType";
			this.lblCaptionSpeed.BackColor = Color.Transparent;
			resources.ApplyResources(this.lblCaptionSpeed, "lblCaptionSpeed");
			this.lblCaptionSpeed.ForeColor = Color.Gainsboro;
			this.lblCaptionSpeed.Name = "lblCaptionSpeed";
			resources.ApplyResources(this.StopWatcher, "StopWatcher");
			this.StopWatcher.BackColor = Color.Transparent;
			this.StopWatcher.ForeColor = Color.Gray;
			this.StopWatcher.Name = "StopWatcher";
			this.StopWatcher.TimeStart = TimeSpan.Parse("00:00:00");
			resources.ApplyResources(this.lblStopWatcherInfo, "lblStopWatcherInfo");
			this.lblStopWatcherInfo.BackColor = Color.Transparent;
			this.lblStopWatcherInfo.ForeColor = Color.Gray;
			this.lblStopWatcherInfo.Name = "lblStopWatcherInfo";
			this.pnlStopWatcherInfo.BackColor = Color.Transparent;
			this.pnlStopWatcherInfo.Controls.Add(this.lblStopWatcherInfo);
			this.pnlStopWatcherInfo.Controls.Add(this.StopWatcher);
			resources.ApplyResources(this.pnlStopWatcherInfo, "pnlStopWatcherInfo");
			this.pnlStopWatcherInfo.Name = "pnlStopWatcherInfo";
			resources.ApplyResources(this.pnlDefault, "pnlDefault");
			this.pnlDefault.BackColor = Color.Transparent;
			this.pnlDefault.Controls.Add(this.lblTitle, 0, 3);
			this.pnlDefault.Controls.Add(this.pnlCompetitionInfo, 0, 1);
			this.pnlDefault.Controls.Add(this.pnlUserInfo, 0, 0);
			this.pnlDefault.Controls.Add(this.pnlStopWatcherInfo, 0, 2);
			this.pnlDefault.Controls.Add(this.pnlStepInfo, 0, 4);
			this.pnlDefault.Name = "pnlDefault";
			resources.ApplyResources(this.lblTitle, "lblTitle");
			this.lblTitle.BackColor = Color.Transparent;
			this.lblTitle.ForeColor = Color.Gray;
			this.lblTitle.Name = "lblTitle";
			resources.ApplyResources(this.pnlStepInfo, "pnlStepInfo");
			this.pnlStepInfo.Controls.Add(this.lblStepInfo);
			this.pnlStepInfo.Name = "pnlStepInfo";
			resources.ApplyResources(this.lblStepInfo, "lblStepInfo");
			this.lblStepInfo.BackColor = Color.Transparent;
			this.lblStepInfo.ForeColor = Color.Gray;
			this.lblStepInfo.Name = "lblStepInfo";
			resources.ApplyResources(this.lblRemainingTimeToStartReceiving, "lblRemainingTimeToStartReceiving");
			this.lblRemainingTimeToStartReceiving.BackColor = Color.Silver;
			this.lblRemainingTimeToStartReceiving.Name = "lblRemainingTimeToStartReceiving";
			resources.ApplyResources(this.lblReceiving, "lblReceiving");
			this.lblReceiving.BackColor = Color.Silver;
			this.lblReceiving.Name = "lblReceiving";
			resources.ApplyResources(this.button3, "button3");
			this.button3.Name = "button3";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += this.Button3_Click;
			resources.ApplyResources(this.button4, "button4");
			this.button4.Name = "button4";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += this.Button4_Click;
			resources.ApplyResources(this.button5, "button5");
			this.button5.Name = "button5";
			this.button5.UseVisualStyleBackColor = true;
			this.button5.Click += this.Button5_Click;
			this.pnlDebugControls.Controls.Add(this.button2);
			this.pnlDebugControls.Controls.Add(this.button1);
			this.pnlDebugControls.Controls.Add(this.button3);
			this.pnlDebugControls.Controls.Add(this.button5);
			this.pnlDebugControls.Controls.Add(this.button4);
			resources.ApplyResources(this.pnlDebugControls, "pnlDebugControls");
			this.pnlDebugControls.Name = "pnlDebugControls";
			resources.ApplyResources(this.button2, "button2");
			this.button2.Name = "button2";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += this.Button2_Click;
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += this.Button1_Click;
			resources.ApplyResources(this.btnExit, "btnExit");
			this.btnExit.ForeColor = SystemColors.ButtonFace;
			this.btnExit.Name = "btnExit";
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += this.BtnExit_Click;
			resources.ApplyResources(this.systemVolumeControl1, "systemVolumeControl1");
			this.systemVolumeControl1.BackColor = Color.Transparent;
			this.systemVolumeControl1.Name = "systemVolumeControl1";
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.DarkSlateGray;
			this.BackgroundGradienStartColor = Color.DarkGray;
			this.BackgroundGradientEnabled = true;
			base.Controls.Add(this.systemVolumeControl1);
			base.Controls.Add(this.btnExit);
			base.Controls.Add(this.pnlDebugControls);
			base.Controls.Add(this.lblReceiving);
			base.Controls.Add(this.lblRemainingTimeToStartReceiving);
			base.Controls.Add(this.pnlDefault);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "Main";
			base.WindowState = FormWindowState.Maximized;
			this.Shown += this.Main_Shown;
			this.pnlUserInfo.ResumeLayout(false);
			((ISupportInitialize)this.pbCountry).EndInit();
			this.pnlCompetitionInfo.ResumeLayout(false);
			this.pnlStopWatcherInfo.ResumeLayout(false);
			this.pnlDefault.ResumeLayout(false);
			this.pnlDefault.PerformLayout();
			this.pnlStepInfo.ResumeLayout(false);
			this.pnlStepInfo.PerformLayout();
			this.pnlDebugControls.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Lock shared by SendState and WriteReportToFile.
		/// </summary>
		private object monitor = new object();

		/// <summary>
		/// Dialog references kept so Restart can close whichever one is open.
		/// </summary>
		private Welcome lang;

		private UserConfig userConfig;

		private FrmTrainingMode trainingMode;

		private SpeedSelector speedSelectorForm;

		private Login loginForm;

		private Answer answerForm;

		private Scores scoresForm;

		private CompetitionComplete competitionCompleteForm;

		private bool stopWatcherInfoVisible;

		private bool userInfoVisible;

		private bool competitionInfoVisible;

		private bool stepInfoVisible;

		private string stopWatcherInfo;

		/// <summary>
		/// True while no admin dialog is open; the keyboard hook checks it.
		/// </summary>
		private bool _isLock = true;

		private static GlobalKeyboardHook _hook;

		private string reportDirectoryPath;

		/// <summary>
		/// Backing field of VirtualCompetition.
		/// </summary>
		private Competition competition;

		private Thread uiUpdater;

		private IContainer components;

		private System.Windows.Forms.Timer connectTimer;

		private CultureManager cultureManager1;

		private Panel pnlUserInfo;

		private Label lblCaptionName;

		private Label lblName;

		private Label lblCountry;

		private Label lblCaptionCategory;

		private PictureBox pbCountry;

		private Label lblCategory;

		private Panel pnlCompetitionInfo;

		private Label lblCaptionCompetitionType;

		private Label lblCompetitionType;

		private Label lblCaptionSpeed;

		/// <summary>
		/// Countdown whose Complete event drives playback and the receiving timer.
		/// </summary>
		public StopWatcher StopWatcher;

		private Label lblStopWatcherInfo;

		private Panel pnlStopWatcherInfo;

		private TableLayoutPanel pnlDefault;

		private Label lblTitle;

		private Panel pnlStepInfo;

		private Label lblStepInfo;

		/// <summary>
		/// Text sources copied into StopWatcherInfo for the receiving and pre-receiving phases.
		/// </summary>
		private Label lblReceiving;

		private Label lblRemainingTimeToStartReceiving;

		private Button button3;

		private Button button4;

		private Button button5;

		private Panel pnlDebugControls;

		public Button btnExit;

		private Button button1;

		private Button button2;

		private SpeedDisplay lblSpeed;

		private SystemVolumeControl systemVolumeControl1;
	}
}
