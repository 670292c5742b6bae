/*
 * Runs the server control panel for a competition. Main_Load builds one list row and one User per
 * configured client and creates the Competition over that shared Users list. Competition events
 * are relayed back here and update rows, buttons and the log, marshalled onto the UI thread
 * through Invoke or BeginInvoke. The buttons send commands to connected clients or build reports
 * from Competition.Users. Competition is null until Main_Load has run, so every handler that
 * touches it depends on the form having loaded.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using Zenrilin.Library;
using Zenrilin.Library.Controls;
using Zenrilin.Library.Attributes;
using Zenrilin.Library.Model;
using Zenrilin.Library.Extensions;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Zenrilin.Server
{
	[UseConfig]
	public class Main : FormBase
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Its columns are, in order, Id, Name, Country, Category, Current speed, Selected speeds,
		/// State, Network State and Version, so sub-item indexes 0 to 8 in
		/// Competition_OnChangeUserState refer to those columns.
		/// </summary>
		private EXListView lvUsers;
		private SplitContainer splitMain;
		private MenuStrip menu;
		private ToolStripMenuItem toolProgram;
		private ToolStripMenuItem helpToolStripMenuItem;
		private ToolStripMenuItem mnuPrintReportFromFile;
		private StatusStrip status;
		private ColumnHeader Lp;
		private ColumnHeader UserName;
		private ColumnHeader Country;
		private ColumnHeader State;
		private ColumnHeader LanState;
		private ToolStripMenuItem mnuExit;
		private GroupBox groupBox1;
		private ImageList images;
		private ToolStripMenuItem mnuConfiguration;
		private ToolStripSeparator toolStripMenuItem1;
		private Label lblServerState;
		private Button btnServerStop;
		private Button btnServerStart;
		private ColumnHeader Category;
		private Button btnStartCompetition;
		private SplitContainer splitContainer1;
		private RichTextBox txtLog;
		private GroupBox groupBox2;
		private CheckedListBox cblCompetitionTypes;
		private Button btnShutdownComputers;
		private Button btnShowIndividualReport;
		private Button btnReset;
		private Button btnCloseApplications;
		private OpenFileDialog openFileDialog1;
		private Button btnShowFinalReport;
		private Button btnSaveReportToFile;
		private ColumnHeader Version;
		private ToolStripMenuItem mnuPrintReportFromFileV1;
		private ToolStripMenuItem mnuPrintReportFromFileV2;
		private ToolStripMenuItem mnuResetStateOnSelectedComputerToolStripMenuItem;
		private ContextMenuStrip contextMenu;
		private ToolStripMenuItem mnuResetStateOnSelectedTheComputersToolStripMenuItem;
		private CheckBox chbOnlyConnected;
		private ColumnHeader userSpeed;
		private ColumnHeader columnHeader1;

		/// <summary>
		/// Set only in Main_Load, and null before the form loads.
		/// </summary>
		private Competition Competition { get; set; }
		/// <summary>
		/// Holds every configured client in id order whatever the filter is; lvUsers may show only
		/// part of it.
		/// </summary>
		private List<User> Users { get; set; }

		/// <summary>
		/// The socket states that "Show only connected" treats as connected; Connecting and
		/// ConnectionPending pass the filter even though they get the offline icon.
		/// </summary>
		private readonly WinSocketStates[] userStatesAsConnected = new []
		                                                          	{
																		WinSocketStates.Connected,
																		WinSocketStates.Connecting,
																		WinSocketStates.ConnectionPending,
																	};

		public Main()
		{
			AllowClose = true;
			// Must run before the Log is built, because txtLog is created inside
			// InitializeComponent.
			InitializeComponent();
			Log = new Log(txtLog);
			Text = String.Format("{0} ({1})", StringExtensions.GetApplicationTitle(), StringExtensions.GetVersion(ApplicationType.Server));

			Users = new List<User>();
		}

		private void Main_ResizeBegin(object sender, EventArgs e)
		{
		}

		private void Main_ResizeEnd(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Every way of closing passes through here, mnuExit included; answering No cancels the
		/// close.
		/// </summary>
		private void Main_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (MessageBox.Show(this, "Do you want to quit this program?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				e.Cancel = true;
		}

		private void Main_Load(object sender, EventArgs e)
		{
			SuspendLayout();
			// Ids run from 1 to NumberClients, or 1 to 20 when it is null; with NumberClients 8
			// the rows are 1..8.
			for (int i = 1; i <= (Configuration.NumberClients ?? 20); i++)
			{
				//Users
				var item = new EXImageListViewItem(i.ToString(), ImageResources.Icons["status_offline"].ResizeImage(16, 16));
				
				// The item and the user point at each other: Tag leads back to the User, and the
				// handlers cast Tag to find it.
				var user = new User(i, item);
				item.Tag = user;
				
				// Sub-items are added in column order, and "-" stands in for an empty name or
				// country.
				item.SubItems.Add(user.Name.IsNullOrEmpty() ? "-" : user.Name);
				item.SubItems.Add(new EXImageListViewSubItem(user.Country.Title.IsNullOrEmpty() ? "-" : user.Country.Title, ImageResources.Flags[user.Country.RegionId, 16]));
				item.SubItems.Add(user.Category.GetLabel());
				// Current speed and Selected speeds both start out as "-".
				item.SubItems.Add("-");
				item.SubItems.Add("-");
				item.SubItems.Add(user.State.ToString());
				item.SubItems.Add(user.Socket.State.ToString());
				item.SubItems.Add(user.AppVersion);

				Users.Add(user);

				// When the filter is already on at load, rows are left out here and are inserted
				// later by Competition_OnChangeUserState once the socket state qualifies.
				if (!chbOnlyConnected.Checked)
					lvUsers.Items.Add(item);
			}

			// All three types start out checked; btnStartCompetition_Click passes the checked ones
			// in list order.
			cblCompetitionTypes.Items.Add(CompetitionType.Letters, true);
			cblCompetitionTypes.Items.Add(CompetitionType.Digits, true);
			cblCompetitionTypes.Items.Add(CompetitionType.Mixed, true);

			splitMain.Panel1.Padding = new Padding(3, 3, 3, status.Height);

			//Создание конкурса
			Competition = new Competition(Users, Configuration);
			// mnuConfiguration_Click copies this flag again after the configuration is edited.
			Competition.IsDebug = Configuration.DebugMode;
			Competition.OnCompetitionComplete += Competition_OnComplete;
			Competition.OnPrintReportAvailable += Competition_OnPrintReportAvailable;
			Competition.OnWriteLogMessage += Competition_OnWriteLogMessage;
			Competition.OnChangeUserState += Competition_OnChangeUserState;
			Competition.OnCompetitionOpened += Competition_OnCompetitionOpened;
			Competition.OnCompetitionClosed += Competition_OnCompetitionClosed;
			Competition.Print += Competition_Print;
			Competition.OnSelectedSpeed += Competition_OnSelectedSpeed;
			ResumeLayout();
		}

		void Competition_OnSelectedSpeed(User user, List<int> speeds)
		{
			// The update is queued onto the UI thread, and the row is found by UserId rather than
			// through the passed object; ids are unique because Main_Load numbers them 1..N.
			BeginInvoke((Action)(() => 
			{
				var selectedUser = Users.Where(o => o.UserId == user.UserId).SingleOrDefault();
				// The speeds go into the tooltip of the whole row, so [40, 50, 60] shows as "40,
				// 50, 60".
				if (selectedUser != null && selectedUser.ListViewItem.SubItems[4] != null)
					selectedUser.ListViewItem.ToolTipText = String.Join(", ", speeds);
			}));
		}

		void Competition_Print(CompetitionReport report)
		{
			// Prints only when AutoPrintReport is set, and only for the current competition type.
			if (Configuration.AutoPrintReport)
				Report.Print(report, new List<CompetitionType> { Competition.CurrentCompetitionType }, ApplicationType.Server, Configuration.ReportType, Configuration.Printer);
		}

		private void CloseClientApplication(User user)
		{
			// Sends whatever the socket state; callers pick only Connected users.
			user.SendCommand(new UserCommand { Command = UserCommandType.CloseApplication });
		}

		private void ShutDownClientComputer(User user)
		{
			user.SendCommand(new UserCommand { Command = UserCommandType.ShutDownComputer });
		}

		/// <summary>
		/// Rewrites one user's row and adds or removes it according to the filter. Competition
		/// calls it, and so does ResetStateOnComputers. The outer catch sees only errors raised
		/// while queuing the BeginInvoke, not errors inside the queued lambda.
		/// </summary>
		void Competition_OnChangeUserState(User user)
		{
			try
			{
				BeginInvoke((Action) (() =>
				                          {
				                          	// Only Connected gets the online icon.
				                          	var image = user.Socket.State == WinSocketStates.Connected
				                          	              ? ImageResources.Icons["status_online"]
				                          	              : ImageResources.Icons["status_offline"];
				                          	( (EXImageListViewItem) user.ListViewItem ).MyImage =
				                          		image.ResizeImage(16, 16);


				                          	user.ListViewItem.SubItems[1].Text = user.Name.IsNullOrEmpty()
				                          	                                     	? "-"
				                          	                                     	: user.Name;

				                          	( (EXImageListViewSubItem) user.ListViewItem.SubItems[2] ).MyImage =
				                          		ImageResources.Flags[user.Country.RegionId, 16].ResizeImage(16, 16);
				                          	user.ListViewItem.SubItems[2].Text = user.Country.Title.IsNullOrEmpty()
				                          	                                     	? "-"
				                          	                                     	: user.Country.Title;

				                          	user.ListViewItem.SubItems[3].Text = user.Category.GetLabel();
				                          	// When the speed lookups throw, such as a missing type
				                          	// or an index out of range, both speed columns fall
				                          	// back to "-".
				                          	try
				                          	{
				                          		// Clears the current speed once the last speed is
				                          		// done: with 3 speeds and SpeedIndex 2, 3 == 2 + 1.
				                          		if (user.State == UserStates.ResponseWriting
				                          		    && user.SpeedReceiving[user.CompetitionType].Count == user.SpeedIndex + 1)
				                          			user.ListViewItem.SubItems[4].Text = "-";

				                          		// At the start of a round (CurrentSpeedIndex 0) the
				                          		// Selected speeds column is cleared.
				                          		if (user.State == UserStates.SelectedSpeed && Competition.CurrentSpeedIndex == 0)
				                          			user.ListViewItem.SubItems[5].Text = "-";

				                          		if (new[]
				                          		    	{
				                          		    		UserStates.ReceivingCompleted, UserStates.Receiving,
				                          		    		UserStates.PrepareSound, UserStates.PauseBeforeReceiving
				                          		    	}.Contains(user.State))
				                          		{
				                          			// With speeds [40, 50, 60] and SpeedIndex 1, column
				                          			// 4 reads "50\t (2 of 3)" and column 5 reads "<type
				                          			// label>: 40, 50, 60".
				                          			var currentResult = user.SpeedReceiving[user.CompetitionType][user.SpeedIndex];
				                          			user.ListViewItem.SubItems[4].Text =
				                          				String.Format("{0}\t ({1} of {2})", currentResult, user.SpeedIndex + 1,
				                          				              user.SpeedReceiving[user.CompetitionType].Count);
                                                    user.ListViewItem.SubItems[5].Text = string.Format("{0}: {1}", user.CompetitionType.GetLabel(), String.Join(", ", user.SpeedReceiving[user.CompetitionType]));
				                          		}
				                          		// StandBy clears both speed columns.
				                          		if (user.State == UserStates.StandBy)
				                          		{
				                          		    user.ListViewItem.SubItems[4].Text = "-";
				                          		    user.ListViewItem.SubItems[5].Text = "-";
				                          		}
				                          	}
				                          	catch
				                          	{
				                          		user.ListViewItem.SubItems[4].Text = "-";
				                          		user.ListViewItem.SubItems[5].Text = "-";
				                          	}

				                          	user.ListViewItem.SubItems[6].Text = user.State.ToString();
				                          	user.ListViewItem.SubItems[7].Text = user.Socket.State.ToString();
				                          	user.ListViewItem.SubItems[8].Text = user.AppVersion;

                                            // Connecting and ConnectionPending count as
                                            // connected for the list, although only Connected gets
                                            // the online icon. With "Show only connected" off
                                            // every row stays listed.
                                            if (!chbOnlyConnected.Checked || userStatesAsConnected.Contains(user.Socket.State))
				                          	{
				                          		// Inserts only rows that are not already listed, and
				                          		// keeps the list sorted by UserId by placing the row
				                          		// before the first one with a larger id. With rows
				                          		// 1, 3 and 7, user 5 goes in at index 2.
				                          		if (
				                          			!lvUsers.Items.Cast<EXListViewItem>().Where(o => o == user.ListViewItem).Any()
				                          			)
				                          		{
				                          			var inserted = false;
				                          			// When Insert throws, inserted stays false and the
				                          			// row is appended below instead.
				                          			try
				                          			{
				                          				for (int i = 0; i < lvUsers.Items.Count; i++)
				                          				{
				                          					if (((User) lvUsers.Items[i].Tag).UserId > user.UserId)
				                          					{
				                          						lvUsers.Items.Insert(i, user.ListViewItem);
				                          						inserted = true;
				                          						break;
				                          					}
				                          				}
				                          			}
				                          			catch
				                          			{}

				                          			if (!inserted)
				                          				lvUsers.Items.Add(user.ListViewItem);
				                          		}
				                          	}
				                          	else
				                          	{
				                          		// Rows that fail the filter are removed, and errors
				                          		// from removing them are ignored.
				                          		try
				                          		{
				                          			lvUsers.Items.Remove(user.ListViewItem);
				                          		}
				                          		catch
				                          		{}
				                          	}
				                          }));
			}
			catch (Exception e)
			{
				// Logged as "RefreshUi: <message>".
				Competition_OnWriteLogMessage(LogLevel.Error, String.Format("{0}: {1}", "RefreshUi", e.Message));
			}
		}

		private void Competition_OnWriteLogMessage(LogLevel level, string message, params object[] args)
		{
            // Can be called from any thread; Invoke is synchronous, so a background caller waits
            // until the message is written.
            if (InvokeRequired)
                Invoke(new Action(() => Log.Write(level, message, args)));
            else 
                Log.Write(level, message, args);  
        }

		private void Competition_OnStepChange(CompetitionSteps step)
		{
			switch (step)
			{
				case CompetitionSteps.Unknown:
                    break;
                case CompetitionSteps.Login:
                    break;
                case CompetitionSteps.SelectSpeed:
					break;
				case CompetitionSteps.PauseBeforPlaying:
					break;
				case CompetitionSteps.PlayingSpeed:
                    break;
                case CompetitionSteps.ResponseWriting:
                    break;
                case CompetitionSteps.ShowScores:
                    break;
                case CompetitionSteps.ShowFinallyScores:
                    break;
                case CompetitionSteps.Complete:
					break;
			}
		}

        private void Competition_OnPrintReportAvailable(ReportAvailableFlags flags)
        {
            // The individual button follows the Indyvidual flag, while the final report and the
            // save buttons both follow Final.
            BeginInvoke((EventHandler)((e,o) => 
            {
                btnShowIndividualReport.Enabled = flags.HasFlag(ReportAvailableFlags.Indyvidual);
                btnShowFinalReport.Enabled = flags.HasFlag(ReportAvailableFlags.Final);
                btnSaveReportToFile.Enabled = flags.HasFlag(ReportAvailableFlags.Final);
            }));
        }

		private void Competition_OnComplete()
		{
			// Re-enables the controls once the competition has finished.
			SetButtonControls(true);
		}

		private void Competition_OnCompetitionClosed(WinSocketStates state)
		{
			// Invoke blocks the raising thread until the buttons and the label are updated.
			Invoke(new Action(() =>
			{
				btnServerStart.Enabled = true;
				btnServerStop.Enabled = false;
				lblServerState.Text = state.GetLabel();
			}));
		}
		private void Competition_OnCompetitionOpened(WinSocketStates state)
		{
			Invoke(new Action(() =>
			{
				btnServerStart.Enabled = false;
				btnServerStop.Enabled = true;
				lblServerState.Text = state.GetLabel();
			}));
		}

		/// <summary>
		/// Passing false calls Competition.Close first and then disables the controls. Passing true
		/// only enables them and does not reopen anything. btnServerStop is never touched here.
		/// </summary>
		private void SetButtonControls(bool enabled)
		{
			Invoke(new EventHandler((e, o) =>
			{
				if (!enabled)
					Competition.Close();

				btnStartCompetition.Enabled = enabled;
				btnShutdownComputers.Enabled = enabled;
				btnCloseApplications.Enabled = enabled;
				btnShowIndividualReport.Enabled = enabled;
				btnShowFinalReport.Enabled = enabled;
                btnSaveReportToFile.Enabled = enabled;
				btnReset.Enabled = enabled;
				btnServerStart.Enabled = enabled;
				cblCompetitionTypes.Enabled = enabled;
			}));
		}

		private void btnStartCompetition_Click(object sender, EventArgs e)
		{
			try
			{
                // The types are passed in checked-list order.
                var types = ( cblCompetitionTypes.CheckedItems ).Cast<CompetitionType>().ToList();
				Competition.Start(types);
				// Runs only when Start returns, so if Start throws the warning appears and the
				// controls stay enabled.
				SetButtonControls(false);
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Do you want to continue the reset state on all computers?", "Reset states", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;

			// Acts only on the rows currently listed, so with the filter on, hidden offline users
			// are not reset. Every row is an EXImageListViewItem, as Main_Load creates them.
			var users = lvUsers.Items.Cast<EXImageListViewItem>().Select(o => (User)o.Tag).ToList();

			ResetStateOnComputers(users);
		}

		private void btnServerStart_Click(object sender, EventArgs e)
		{
			Competition.Open();
		}

		private void btnServerStop_Click(object sender, EventArgs e)
		{
			Competition.Close();
		}

		private void btnShutdownComputers_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Do you want to continue the shutdown all computers?", "Shutdown computers", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;

			// Only rows that are listed and Connected are included; Connecting and
			// ConnectionPending rows are shown but skipped.
			var users = lvUsers.Items.Cast<ListViewItem>().Select(o => (User)o.Tag).Where(o => o.Socket.State == WinSocketStates.Connected).ToList();

			foreach (var user in users)
				ShutDownClientComputer(user);
		}

		private void btnCloseApplications_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Do you want to continue closing the program on all computers?", "Close applications", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;

			// Uses the same selection as shutdown: listed rows whose socket is Connected.
			var users = lvUsers.Items.Cast<ListViewItem>().Select(o => (User)o.Tag).Where(o => o.Socket.State == WinSocketStates.Connected).ToList();

			foreach (var user in users)
				CloseClientApplication(user);
		}

		private void btnShowIndividualReport_Click(object sender, EventArgs e)
		{
			var reports = new List<CompetitionReport>();
			foreach (var user in Competition.Users)
				reports.Add(user.Report);
			// The individual report covers only the current round's type (every type once the
			// competition is complete and the type is Unknown) and the configured report type; the
			// final report passes no type list and always uses Full.
			Report.ShowPrintReport(reports, Competition.CurrentCompetitionType == CompetitionType.Unknown ? null : new List<CompetitionType> { Competition.CurrentCompetitionType }, ApplicationType.Server, Configuration.ReportType);
		}

		private void btnShowFinalReport_Click(object sender, EventArgs e)
		{
			var reports = new List<CompetitionReport>();
			foreach (var user in Competition.Users)
				reports.Add(user.Report);
			// No type list is passed, and the report type is FinalReport rather than the
			// configured one.
			Report.ShowPrintReport(reports, null, ApplicationType.Server, ReportTypes.FinalReport);
		}

        private void btnSaveReportToFile_Click(object sender, EventArgs e)
        {
            var reports = new List<CompetitionReport>();
            var builder = new StringBuilder();
            
            foreach (var user in Competition.Users)
                reports.Add(user.Report);

            // The keys are "<type as int>_<id>" for ids 0..2 of each of the three types, nine in
            // all, and each key becomes one speed;errors pair of fields in the row.
            var reportHeader = new[] 
            { 
                string.Format("{0}_{1}", (int)CompetitionType.Letters, 0),
                string.Format("{0}_{1}", (int)CompetitionType.Letters, 1),
                string.Format("{0}_{1}", (int)CompetitionType.Letters, 2),
                string.Format("{0}_{1}", (int)CompetitionType.Digits, 0),
                string.Format("{0}_{1}", (int)CompetitionType.Digits, 1),
                string.Format("{0}_{1}", (int)CompetitionType.Digits, 2),
                string.Format("{0}_{1}", (int)CompetitionType.Mixed, 0),
                string.Format("{0}_{1}", (int)CompetitionType.Mixed, 1),
                string.Format("{0}_{1}", (int)CompetitionType.Mixed, 2)
            };

            // The header names Category, CompetitorID and Name, then 18 speed and error columns,
            // with ";" as the separator.
            builder.Append("Category;CompetitorID;Name;LetterSpeed1;LetterErrors1;LetterSpeed2;LetterErrors2;LetterSpeed3;LetterErrors3;FiguresSpeed1;FiguresErrors1;FiguresSpeed2;FiguresErrors2;FiguresSpeed3;FiguresErrors3;MixedSpeed1;MixedErrors1;MixedSpeed2;MixedErrors2;MixedSpeed3;MixedErrors3\n");
            // Reports are sorted by the string form of the category label; LINQ orderby is stable,
            // so reports with the same category keep their Competition.Users order.
            foreach (var item in from o in reports
                                 orderby o.Category.GetLabel()
                                 select o)
            {
                // A left join of the nine keys against the report's items; a key with no item
                // gives "n\a;n\a". The results are ordered by the key string, so the field order
                // follows the string order of the keys.
                var competitions = (from cr in reportHeader
                                    join r in item.Items on cr equals string.Format("{0}_{1}", (int)r.CompetitionType, r.Id) into g
                                    from joined in g.DefaultIfEmpty()
                                    orderby cr
                                    select joined == null ? "n\\a;n\\a" : string.Format("{0};{1}", joined.Speed, joined.ErrorCount)).ToList();

                // One line per competitor: category label, UserId, Name, then the joined pairs.
                builder.AppendFormat("{0};{1};{2};{3}\n", item.Category.GetLabel(), item.UserId, item.Name, string.Join(";", competitions));
            }

            var data = builder.ToString();

            // The data is built before the dialog opens; Cancel returns without writing anything.
            var saveFileDialog = new SaveFileDialog { Filter = "CSV file|*.csv|TXT File|*.txt" };
            if (saveFileDialog.ShowDialog() == DialogResult.Cancel)
                return;

            // Each failed write offers Retry, which tries the same path again, or Cancel, which
            // gives up without saving.
            while (true)
            {
                try
                {
                    File.WriteAllText(saveFileDialog.FileName, data, Encoding.UTF8);
                    MessageBox.Show("The file has been saved successfully", "Zenrilin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                }
                catch (Exception ex)
                {
                    if (MessageBox.Show(ex.Message, "Zenrilin", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry)
                        continue;
                    break;
                }
            }
        }

		/// <summary>
		/// Loads one CompetitionReport from an XML file with DTDs prohibited and no XmlResolver, so
		/// no DTD or external resource is processed. A null result or any exception ends in the
		/// "Unsupported file format" message, and exceptions are also logged together with the
		/// inner message.
		/// </summary>
		private void printReport(ReportTypes reportType)
		{
			openFileDialog1.Filter = "Report file|*.xml";
			openFileDialog1.CheckFileExists = true;
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				try
				{
					using (var stream = new FileStream(openFileDialog1.FileName, FileMode.Open, FileAccess.Read))
					using (var reader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
					{
						var serializer = new XmlSerializer(typeof(CompetitionReport));
						var report = serializer.Deserialize(reader) as CompetitionReport;
						if (report == null)
						{
							MessageBox.Show("Unsupported file format!", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}

						// The report is shown with no type list, in the report type chosen by the
						// menu item.
						Report.ShowPrintReport(report, null, ApplicationType.Server, reportType);
					}
				}
				catch (Exception exception)
				{
					Log.Write(LogLevel.Error, "{0}. {1}", exception.Message, exception.InnerException != null ? exception.InnerException.Message : "");
                    MessageBox.Show("Unsupported file format !!!", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Each user is reset locally, and only Connected users also get Restart. The row is then
		/// refreshed through Competition_OnChangeUserState, which queues its update.
		/// </summary>
		private void ResetStateOnComputers(List<User> users)
		{
			foreach (var user in users)
			{
				user.Reset();

				if (user.Socket.State == WinSocketStates.Connected)
					user.SendCommand(new UserCommand { Command = UserCommandType.Restart });
				Competition_OnChangeUserState(user);
			}
		}

		private void mnuConfiguration_Click(object sender, EventArgs e)
		{
			// Here Configuration names a form, whereas in the lines below it is the form's
			// Configuration property, which is read again after OK.
			var form = new Configuration();
			if (form.ShowDialog() == DialogResult.OK)
			{
				// Rows are built only in Main_Load, so a changed NumberClients does not add or
				// remove rows here.
				Competition.ChangeConfiguration(Configuration);
				Competition.IsDebug = Configuration.DebugMode;
			}
		}

		private void mnuExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void mnuPrintReportFromFileV1_Click(object sender, EventArgs e)
		{
			printReport(ReportTypes.IndividualReport);
		}

		private void mnuPrintReportFromFileV2_Click(object sender, EventArgs e)
		{
			printReport(ReportTypes.IndividualSplitedReport);
		}

		private void lvUsers_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Both reset menu items are enabled only while at least one row is selected.
			mnuResetStateOnSelectedTheComputersToolStripMenuItem.Enabled = mnuResetStateOnSelectedComputerToolStripMenuItem.Enabled = lvUsers.SelectedItems.Count > 0;
		}

		private void mnuResetStateOnSelectedComputerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Do you want to continue the reset state on selected computers?", "Reset states", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;

			// Resets the selected rows only.
			var users = lvUsers.SelectedItems.Cast<EXImageListViewItem>().Select(o => (User)o.Tag).ToList();

			ResetStateOnComputers(users);
		}

		private void mnuResetStateOnSelectedTheComputersToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The context menu item runs the same confirmation and reset as the Tools menu item.
			mnuResetStateOnSelectedComputerToolStripMenuItem_Click(sender, e);
		}

        private void chbOnlyConnected_CheckedChanged(object sender, EventArgs e)
		{
            // Rebuilds the list from Users, so the rows come back in id order and only those whose
            // socket state is in userStatesAsConnected remain when the filter is checked.
            lvUsers.Items.Clear();
			if (chbOnlyConnected.Checked)
				lvUsers.Items.AddRange(Users.Where(o => userStatesAsConnected.Contains(o.Socket.State)).Select(o => o.ListViewItem).ToArray());
			else
                lvUsers.Items.AddRange(Users.Select(o => o.ListViewItem).ToArray());
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires the events. The order of lvUsers.Columns fixes the sub-item
		/// indexes that the row code relies on.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
			this.splitMain = new SplitContainer();
			this.lvUsers = new EXListView();
			this.Lp = new ColumnHeader();
			this.UserName = new ColumnHeader();
			this.Country = new ColumnHeader();
			this.Category = new ColumnHeader();
			this.userSpeed = new ColumnHeader();
			this.State = new ColumnHeader();
			this.LanState = new ColumnHeader();
			this.Version = new ColumnHeader();
			this.contextMenu = new ContextMenuStrip(this.components);
			this.mnuResetStateOnSelectedTheComputersToolStripMenuItem = new ToolStripMenuItem();
			this.images = new ImageList(this.components);
			this.btnSaveReportToFile = new Button();
			this.btnShowFinalReport = new Button();
			this.btnReset = new Button();
			this.btnShutdownComputers = new Button();
			this.btnCloseApplications = new Button();
			this.btnShowIndividualReport = new Button();
			this.groupBox2 = new GroupBox();
			this.cblCompetitionTypes = new CheckedListBox();
			this.btnStartCompetition = new Button();
			this.groupBox1 = new GroupBox();
			this.lblServerState = new Label();
			this.btnServerStop = new Button();
			this.btnServerStart = new Button();
			this.menu = new MenuStrip();
			this.toolProgram = new ToolStripMenuItem();
			this.mnuConfiguration = new ToolStripMenuItem();
			this.toolStripMenuItem1 = new ToolStripSeparator();
			this.mnuExit = new ToolStripMenuItem();
			this.helpToolStripMenuItem = new ToolStripMenuItem();
			this.mnuPrintReportFromFile = new ToolStripMenuItem();
			this.mnuPrintReportFromFileV1 = new ToolStripMenuItem();
			this.mnuPrintReportFromFileV2 = new ToolStripMenuItem();
			this.mnuResetStateOnSelectedComputerToolStripMenuItem = new ToolStripMenuItem();
			this.status = new StatusStrip();
			this.splitContainer1 = new SplitContainer();
			this.txtLog = new RichTextBox();
			this.openFileDialog1 = new OpenFileDialog();
			this.chbOnlyConnected = new CheckBox();
			this.columnHeader1 = new ColumnHeader();
			((System.ComponentModel.ISupportInitialize)(this.splitMain)).BeginInit();
			this.splitMain.Panel1.SuspendLayout();
			this.splitMain.Panel2.SuspendLayout();
			this.splitMain.SuspendLayout();
			this.contextMenu.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.menu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitMain
			// 
			this.splitMain.Dock = DockStyle.Fill;
			this.splitMain.FixedPanel = FixedPanel.Panel2;
			this.splitMain.IsSplitterFixed = true;
			this.splitMain.Location = new Point(0, 0);
			this.splitMain.MinimumSize = new Size(0, 400);
			this.splitMain.Name = "splitMain";
			this.splitMain.Panel1.Controls.Add(this.lvUsers);
			this.splitMain.Panel2.Controls.Add(this.btnSaveReportToFile);
			this.splitMain.Panel2.Controls.Add(this.btnShowFinalReport);
			this.splitMain.Panel2.Controls.Add(this.btnReset);
			this.splitMain.Panel2.Controls.Add(this.btnShutdownComputers);
			this.splitMain.Panel2.Controls.Add(this.btnCloseApplications);
			this.splitMain.Panel2.Controls.Add(this.btnShowIndividualReport);
			this.splitMain.Panel2.Controls.Add(this.groupBox2);
			this.splitMain.Panel2.Controls.Add(this.btnStartCompetition);
			this.splitMain.Panel2.Controls.Add(this.groupBox1);
			this.splitMain.Panel2.Padding = new Padding(5);
			this.splitMain.Panel2MinSize = 250;
			this.splitMain.Size = new Size(1058, 428);
			this.splitMain.SplitterDistance = 804;
			this.splitMain.TabIndex = 1;
			// 
			// lvUsers
			// 
			this.lvUsers.Columns.AddRange(new ColumnHeader[] {
				this.Lp,
				this.UserName,
				this.Country,
				this.Category,
				this.userSpeed,
				this.columnHeader1,
				this.State,
				this.LanState,
				this.Version});
			this.lvUsers.ContextMenuStrip = this.contextMenu;
			this.lvUsers.ControlPadding = 4;
			this.lvUsers.Dock = DockStyle.Fill;
			this.lvUsers.FullRowSelect = true;
			this.lvUsers.GridLines = true;
			this.lvUsers.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.lvUsers.HideSelection = false;
			this.lvUsers.Location = new Point(0, 0);
			this.lvUsers.MinimumSize = new Size(4, 400);
			this.lvUsers.Name = "lvUsers";
			this.lvUsers.OwnerDraw = true;
			this.lvUsers.Size = new Size(804, 428);
			this.lvUsers.SmallImageList = this.images;
			this.lvUsers.TabIndex = 0;
			this.lvUsers.UseCompatibleStateImageBehavior = false;
			this.lvUsers.View = View.Details;
			this.lvUsers.SelectedIndexChanged += new EventHandler(this.lvUsers_SelectedIndexChanged);
			// 
			// Lp
			// 
			this.Lp.Text = "Id";
			this.Lp.Width = 50;
			// 
			// UserName
			// 
			this.UserName.Text = "Name";
			this.UserName.Width = 120;
			// 
			// Country
			// 
			this.Country.Text = "Country";
			this.Country.Width = 107;
			// 
			// Category
			// 
			this.Category.Text = "Category";
			this.Category.Width = 120;
			// 
			// userSpeed
			// 
			this.userSpeed.Text = "Current speed";
			this.userSpeed.Width = 120;
			// 
			// State
			// 
			this.State.Text = "State";
			this.State.Width = 117;
			// 
			// LanState
			// 
			this.LanState.Text = "Network State";
			this.LanState.TextAlign = HorizontalAlignment.Center;
			this.LanState.Width = 100;
			// 
			// Version
			// 
			this.Version.Text = "Version";
			this.Version.TextAlign = HorizontalAlignment.Center;
			this.Version.Width = 120;
			// 
			// contextMenu
			// 
			this.contextMenu.Items.AddRange(new ToolStripItem[] {
				this.mnuResetStateOnSelectedTheComputersToolStripMenuItem});
			this.contextMenu.Name = "contextMenu";
			this.contextMenu.Size = new Size(274, 26);
			// 
			// mnuResetStateOnSelectedTheComputersToolStripMenuItem
			// 
			this.mnuResetStateOnSelectedTheComputersToolStripMenuItem.Enabled = false;
			this.mnuResetStateOnSelectedTheComputersToolStripMenuItem.Name = "mnuResetStateOnSelectedTheComputersToolStripMenuItem";
			this.mnuResetStateOnSelectedTheComputersToolStripMenuItem.Size = new Size(273, 22);
			this.mnuResetStateOnSelectedTheComputersToolStripMenuItem.Text = "Reset state on selected the computers";
			this.mnuResetStateOnSelectedTheComputersToolStripMenuItem.Click += new EventHandler(this.mnuResetStateOnSelectedTheComputersToolStripMenuItem_Click);
			// 
			// images
			// 
			this.images.ImageStream = ((ImageListStreamer)(resources.GetObject("images.ImageStream")));
			this.images.TransparentColor = Color.Transparent;
			this.images.Images.SetKeyName(0, "online");
			this.images.Images.SetKeyName(1, "offline");
			// 
			// btnSaveReportToFile
			// 
			this.btnSaveReportToFile.Enabled = false;
			this.btnSaveReportToFile.Location = new Point(57, 287);
			this.btnSaveReportToFile.Name = "btnSaveReportToFile";
			this.btnSaveReportToFile.Size = new Size(134, 23);
			this.btnSaveReportToFile.TabIndex = 9;
			this.btnSaveReportToFile.Text = "Save report to file";
			this.btnSaveReportToFile.UseVisualStyleBackColor = true;
			this.btnSaveReportToFile.Click += new EventHandler(this.btnSaveReportToFile_Click);
			// 
			// btnShowFinalReport
			// 
			this.btnShowFinalReport.Enabled = false;
			this.btnShowFinalReport.Location = new Point(57, 258);
			this.btnShowFinalReport.Name = "btnShowFinalReport";
			this.btnShowFinalReport.Size = new Size(134, 23);
			this.btnShowFinalReport.TabIndex = 8;
			this.btnShowFinalReport.Text = "Final report";
			this.btnShowFinalReport.UseVisualStyleBackColor = true;
			this.btnShowFinalReport.Click += new EventHandler(this.btnShowFinalReport_Click);
			// 
			// btnReset
			// 
			this.btnReset.ForeColor = Color.Red;
			this.btnReset.Location = new Point(57, 383);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new Size(134, 23);
			this.btnReset.TabIndex = 7;
			this.btnReset.Text = "Reset states";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new EventHandler(this.btnReset_Click);
			// 
			// btnShutdownComputers
			// 
			this.btnShutdownComputers.ForeColor = Color.Red;
			this.btnShutdownComputers.Location = new Point(57, 325);
			this.btnShutdownComputers.Name = "btnShutdownComputers";
			this.btnShutdownComputers.Size = new Size(134, 23);
			this.btnShutdownComputers.TabIndex = 5;
			this.btnShutdownComputers.Text = "Shutdown computers";
			this.btnShutdownComputers.UseVisualStyleBackColor = true;
			this.btnShutdownComputers.Click += new EventHandler(this.btnShutdownComputers_Click);
			// 
			// btnCloseApplications
			// 
			this.btnCloseApplications.ForeColor = Color.Red;
			this.btnCloseApplications.Location = new Point(57, 354);
			this.btnCloseApplications.Name = "btnCloseApplications";
			this.btnCloseApplications.Size = new Size(134, 23);
			this.btnCloseApplications.TabIndex = 7;
			this.btnCloseApplications.Text = "Close applications";
			this.btnCloseApplications.UseVisualStyleBackColor = true;
			this.btnCloseApplications.Click += new EventHandler(this.btnCloseApplications_Click);
			// 
			// btnShowIndividualReport
			// 
			this.btnShowIndividualReport.Enabled = false;
			this.btnShowIndividualReport.Location = new Point(57, 229);
			this.btnShowIndividualReport.Name = "btnShowIndividualReport";
			this.btnShowIndividualReport.Size = new Size(134, 23);
			this.btnShowIndividualReport.TabIndex = 4;
			this.btnShowIndividualReport.Text = "Individual report";
			this.btnShowIndividualReport.UseVisualStyleBackColor = true;
			this.btnShowIndividualReport.Click += new EventHandler(this.btnShowIndividualReport_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cblCompetitionTypes);
			this.groupBox2.Location = new Point(8, 108);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(234, 88);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Custom settings competition";
			// 
			// cblCompetitionTypes
			// 
			this.cblCompetitionTypes.BackColor = SystemColors.Control;
			this.cblCompetitionTypes.BorderStyle = BorderStyle.None;
			this.cblCompetitionTypes.CheckOnClick = true;
			this.cblCompetitionTypes.FormattingEnabled = true;
			this.cblCompetitionTypes.Location = new Point(35, 26);
			this.cblCompetitionTypes.Name = "cblCompetitionTypes";
			this.cblCompetitionTypes.Size = new Size(90, 45);
			this.cblCompetitionTypes.TabIndex = 2;
			// 
			// btnStartCompetition
			// 
			this.btnStartCompetition.Location = new Point(57, 200);
			this.btnStartCompetition.Name = "btnStartCompetition";
			this.btnStartCompetition.Size = new Size(134, 23);
			this.btnStartCompetition.TabIndex = 1;
			this.btnStartCompetition.Text = "Start Competition";
			this.btnStartCompetition.UseVisualStyleBackColor = true;
			this.btnStartCompetition.Click += new EventHandler(this.btnStartCompetition_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblServerState);
			this.groupBox1.Controls.Add(this.btnServerStop);
			this.groupBox1.Controls.Add(this.btnServerStart);
			this.groupBox1.Location = new Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(234, 83);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "State server";
			// 
			// lblServerState
			// 
			this.lblServerState.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.lblServerState.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.lblServerState.ForeColor = Color.Red;
			this.lblServerState.Location = new Point(6, 20);
			this.lblServerState.Name = "lblServerState";
			this.lblServerState.Size = new Size(222, 26);
			this.lblServerState.TabIndex = 2;
			this.lblServerState.Text = "Closed";
			this.lblServerState.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// btnServerStop
			// 
			this.btnServerStop.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnServerStop.Enabled = false;
			this.btnServerStop.Location = new Point(119, 54);
			this.btnServerStop.Name = "btnServerStop";
			this.btnServerStop.Size = new Size(64, 23);
			this.btnServerStop.TabIndex = 1;
			this.btnServerStop.Text = "Stop";
			this.btnServerStop.UseVisualStyleBackColor = true;
			this.btnServerStop.Click += new EventHandler(this.btnServerStop_Click);
			// 
			// btnServerStart
			// 
			this.btnServerStart.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnServerStart.Location = new Point(49, 54);
			this.btnServerStart.Name = "btnServerStart";
			this.btnServerStart.Size = new Size(64, 23);
			this.btnServerStart.TabIndex = 0;
			this.btnServerStart.Text = "Start";
			this.btnServerStart.UseVisualStyleBackColor = true;
			this.btnServerStart.Click += new EventHandler(this.btnServerStart_Click);
			// 
			// menu
			// 
			this.menu.Items.AddRange(new ToolStripItem[] {
				this.toolProgram,
				this.helpToolStripMenuItem});
			this.menu.Location = new Point(0, 0);
			this.menu.Name = "menu";
			this.menu.Size = new Size(1058, 24);
			this.menu.TabIndex = 2;
			this.menu.Text = "menuStrip1";
			// 
			// toolProgram
			// 
			this.toolProgram.DropDownItems.AddRange(new ToolStripItem[] {
				this.mnuConfiguration,
				this.toolStripMenuItem1,
				this.mnuExit});
			this.toolProgram.Name = "toolProgram";
			this.toolProgram.Size = new Size(65, 20);
			this.toolProgram.Text = "Program";
			// 
			// mnuConfiguration
			// 
			this.mnuConfiguration.Name = "mnuConfiguration";
			this.mnuConfiguration.Size = new Size(148, 22);
			this.mnuConfiguration.Text = "Configuration";
			this.mnuConfiguration.Click += new EventHandler(this.mnuConfiguration_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new Size(145, 6);
			// 
			// mnuExit
			// 
			this.mnuExit.Name = "mnuExit";
			this.mnuExit.Size = new Size(148, 22);
			this.mnuExit.Text = "Exit";
			this.mnuExit.Click += new EventHandler(this.mnuExit_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.mnuPrintReportFromFile,
				this.mnuResetStateOnSelectedComputerToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new Size(48, 20);
			this.helpToolStripMenuItem.Text = "Tools";
			// 
			// mnuPrintReportFromFile
			// 
			this.mnuPrintReportFromFile.DropDownItems.AddRange(new ToolStripItem[] {
				this.mnuPrintReportFromFileV1,
				this.mnuPrintReportFromFileV2});
			this.mnuPrintReportFromFile.Name = "mnuPrintReportFromFile";
			this.mnuPrintReportFromFile.Size = new Size(268, 22);
			this.mnuPrintReportFromFile.Text = "Print report from file";
			// 
			// mnuPrintReportFromFileV1
			// 
			this.mnuPrintReportFromFileV1.Name = "mnuPrintReportFromFileV1";
			this.mnuPrintReportFromFileV1.Size = new Size(122, 22);
			this.mnuPrintReportFromFileV1.Text = "Version 1";
			this.mnuPrintReportFromFileV1.Click += new EventHandler(this.mnuPrintReportFromFileV1_Click);
			// 
			// mnuPrintReportFromFileV2
			// 
			this.mnuPrintReportFromFileV2.Name = "mnuPrintReportFromFileV2";
			this.mnuPrintReportFromFileV2.Size = new Size(122, 22);
			this.mnuPrintReportFromFileV2.Text = "Version 2";
			this.mnuPrintReportFromFileV2.Click += new EventHandler(this.mnuPrintReportFromFileV2_Click);
			// 
			// mnuResetStateOnSelectedComputerToolStripMenuItem
			// 
			this.mnuResetStateOnSelectedComputerToolStripMenuItem.Enabled = false;
			this.mnuResetStateOnSelectedComputerToolStripMenuItem.Name = "mnuResetStateOnSelectedComputerToolStripMenuItem";
			this.mnuResetStateOnSelectedComputerToolStripMenuItem.Size = new Size(268, 22);
			this.mnuResetStateOnSelectedComputerToolStripMenuItem.Text = "Reset state on selected the computer";
			this.mnuResetStateOnSelectedComputerToolStripMenuItem.Click += new EventHandler(this.mnuResetStateOnSelectedComputerToolStripMenuItem_Click);
			// 
			// status
			// 
			this.status.Location = new Point(0, 506);
			this.status.Name = "status";
			this.status.Size = new Size(1058, 22);
			this.status.TabIndex = 3;
			this.status.Text = "statusStrip1";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.Location = new Point(0, 24);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.splitMain);
			this.splitContainer1.Panel1MinSize = 80;
			this.splitContainer1.Panel2.Controls.Add(this.txtLog);
			this.splitContainer1.Size = new Size(1058, 482);
			this.splitContainer1.SplitterDistance = 428;
			this.splitContainer1.TabIndex = 4;
			// 
			// txtLog
			// 
			this.txtLog.Dock = DockStyle.Fill;
			this.txtLog.Location = new Point(0, 0);
			this.txtLog.MinimumSize = new Size(888, 4);
			this.txtLog.Name = "txtLog";
			this.txtLog.ReadOnly = true;
			this.txtLog.Size = new Size(1058, 50);
			this.txtLog.TabIndex = 0;
			this.txtLog.Text = "";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// chbOnlyConnected
			// 
			this.chbOnlyConnected.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.chbOnlyConnected.AutoSize = true;
			this.chbOnlyConnected.BackColor = Color.Transparent;
			this.chbOnlyConnected.Location = new Point(926, 5);
			this.chbOnlyConnected.Name = "chbOnlyConnected";
			this.chbOnlyConnected.Size = new Size(129, 17);
			this.chbOnlyConnected.TabIndex = 5;
			this.chbOnlyConnected.Text = "Show only connected";
			this.chbOnlyConnected.UseVisualStyleBackColor = false;
			this.chbOnlyConnected.CheckedChanged += new EventHandler(this.chbOnlyConnected_CheckedChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Selected speeds";
			this.columnHeader1.Width = 140;
			// 
			// Main
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1058, 528);
			this.Controls.Add(this.chbOnlyConnected);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.menu);
			this.Controls.Add(this.status);
			this.DoubleBufferedFix = false;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menu;
			this.MinimumSize = new Size(900, 550);
			this.Name = "Main";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Control Panel";
			this.FormClosing += new FormClosingEventHandler(this.Main_FormClosing);
			this.Load += new EventHandler(this.Main_Load);
			this.ResizeBegin += new EventHandler(this.Main_ResizeBegin);
			this.ResizeEnd += new EventHandler(this.Main_ResizeEnd);
			this.splitMain.Panel1.ResumeLayout(false);
			this.splitMain.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitMain)).EndInit();
			this.splitMain.ResumeLayout(false);
			this.contextMenu.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.menu.ResumeLayout(false);
			this.menu.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
