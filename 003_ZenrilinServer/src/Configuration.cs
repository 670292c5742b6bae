/*
 * Server settings dialog whose Load event fills one control per configuration value and takes a
 * working copy of the registered users. Add and Remove change only that copy, and each change
 * rebuilds the list view from it. The list view's item Tags point back into the copy, and the
 * suggested next Id is recomputed on every rebuild. The layout is built in code, and AddLabel puts
 * each caption beside its control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Zenrilin.Library.Model;
using Zenrilin.Library.Network;

namespace Zenrilin.Server
{
	/// <summary>
	/// Dialog editing the shared FormBase.Configuration. OK copies the values into it and FormBase
	/// saves config.xml when the dialog closes; Cancel leaves it as it was.
	/// </summary>
	public class Configuration : FormBase
	{
		private CheckBox chbClientProtection;
		private TextBox txtPassword;
		private NumericUpDown numPort;
		private NumericUpDown numNumberClients;
		private NumericUpDown numPauseBeforeReceiving;
		private NumericUpDown numTimeForResponding;
		private NumericUpDown numTimeForPreviewResults;
		private ComboBox cmbReportType;
		private ComboBox cmbGeneratorVersion;
		private CheckBox chbDebugMode;
		private CheckBox chbAutoPrint;
		private ComboBox cmbPrinter;
		private CheckedListBox clbNetworkInterfaces;
		private ListView lvRegistrationUsers;
		private NumericUpDown numUserId;
		private TextBox txtCall;
		private TextBox txtName;
		private CountryComboBox cmbCountry;
		private ComboBox cmbCategory;
		private Button btnAddUser;
		private Button btnRemoveUser;
		private Button btnOK;
		private Button btnCancel;

		/// <summary>
		/// Registered users as edited; copied into the configuration only on OK.
		/// </summary>
		private List<RegistrationUser> registrationUsers;

		public Configuration()
		{
			// Set up front, so Cancel, Escape and the window's close box can all close the dialog
			// without an extra handler.
			AllowClose = true;
			InitializeComponent();
		}

		private void Configuration_Load(object sender, EventArgs e)
		{
			chbClientProtection.Checked = Configuration.ClientProtectionPasswordEnabled;
			txtPassword.Text = Configuration.ClientPassword;
			// Port and NumberClients are nullable. When they are unset, the form shows 31421 and
			// 20, and OK then stores those values.
			numPort.Value = Configuration.Port ?? 31421;
			numNumberClients.Value = Configuration.NumberClients ?? 20;
			// These stored values must lie within the control's range of 0 to 3600, because
			// setting NumericUpDown.Value outside Minimum and Maximum throws.
			numPauseBeforeReceiving.Value = Configuration.PauseBeforeReceiving;
			numTimeForResponding.Value = Configuration.TimeForResponding;
			numTimeForPreviewResults.Value = Configuration.TimeForPreviewResults;
			cmbReportType.DataSource = Enum.GetValues(typeof(ReportTypes));
			// SelectedItem is set after DataSource, so it can match one of the bound enum values.
			cmbReportType.SelectedItem = Configuration.ReportType;
			cmbGeneratorVersion.DataSource = Enum.GetValues(typeof(GeneratorVersion));
			cmbGeneratorVersion.SelectedItem = Configuration.GeneratorVersion;
			chbDebugMode.Checked = Configuration.DebugMode;
			chbAutoPrint.Checked = Configuration.AutoPrintReport;

			foreach (var printer in PrinterDevice.GetPrinters())
			{
				cmbPrinter.Items.Add(printer);
				// The printer is matched by Name. If no printer matches, nothing is selected, and
				// OK then stores null.
				if (printer.Name == Configuration.Printer)
					cmbPrinter.SelectedItem = printer;
			}

			// Active interfaces only, as WinSocket takes when it listens; with none checked it
			// listens on loopback.
			foreach (var networkInterface in WinSocket.GetAvailableInterfaces(true))
				clbNetworkInterfaces.Items.Add(networkInterface, Configuration.NetworkInterfaces != null && Configuration.NetworkInterfaces.Contains(networkInterface.Id));

			foreach (var country in Country.GetCountries())
				cmbCountry.Items.Add(country);
			cmbCountry.SelectedIndex = 0;
			cmbCategory.DataSource = UserCategory.GetFromEnums(true, false);
			cmbCategory.DisplayMember = "Title";

			// ToList makes a separate list, so Add and Remove leave
			// Configuration.RegistrationUsers untouched until OK.
			registrationUsers = Configuration.RegistrationUsers.ToList();
			RefreshRegistrationUsers();
		}

		private void RefreshRegistrationUsers()
		{
			lvRegistrationUsers.Items.Clear();
			foreach (var user in registrationUsers)
			{
				var item = lvRegistrationUsers.Items.Add(user.Id.ToString());
				item.SubItems.Add(user.Call);
				item.SubItems.Add(user.Name);
				item.SubItems.Add(user.Country.Title);
				item.SubItems.Add(user.Category.Title);
				item.Tag = user;
			}
			// This suggests the next Id as the highest Id plus one. For Ids 3 and 7 it suggests 8,
			// and for an empty list it suggests 1. The field stays editable, and Add takes
			// whatever it holds.
			numUserId.Value = registrationUsers.Any() ? registrationUsers.Max(o => o.Id) + 1 : 1;
		}

		private void btnAddUser_Click(object sender, EventArgs e)
		{
			// A name that is blank after trimming adds nothing. The call sign may be blank.
			if (txtName.Text.Trim().Length == 0)
				return;

			registrationUsers.Add(new RegistrationUser
			{
				Id = (int)numUserId.Value,
				Call = txtCall.Text.Trim(),
				Name = txtName.Text.Trim(),
				Country = (CountryDropDownItem)cmbCountry.SelectedItem,
				Category = (UserCategory)cmbCategory.SelectedItem
			});
			txtCall.Clear();
			txtName.Clear();
			RefreshRegistrationUsers();
		}

		private void btnRemoveUser_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in lvRegistrationUsers.SelectedItems)
				registrationUsers.Remove((RegistrationUser)item.Tag);
			RefreshRegistrationUsers();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			Configuration.ClientProtectionPasswordEnabled = chbClientProtection.Checked;
			Configuration.ClientPassword = txtPassword.Text;
			Configuration.Port = (int)numPort.Value;
			Configuration.NumberClients = (int)numNumberClients.Value;
			Configuration.PauseBeforeReceiving = (int)numPauseBeforeReceiving.Value;
			Configuration.TimeForResponding = (int)numTimeForResponding.Value;
			Configuration.TimeForPreviewResults = (int)numTimeForPreviewResults.Value;
			Configuration.ReportType = (ReportTypes)cmbReportType.SelectedItem;
			Configuration.GeneratorVersion = (GeneratorVersion)cmbGeneratorVersion.SelectedItem;
			Configuration.DebugMode = chbDebugMode.Checked;
			Configuration.AutoPrintReport = chbAutoPrint.Checked;
			Configuration.Printer = cmbPrinter.SelectedItem == null ? null : ((PrinterDevice)cmbPrinter.SelectedItem).Name;
			// Only the Ids of the checked interfaces are stored, and with none checked the list is
			// empty.
			Configuration.NetworkInterfaces = clbNetworkInterfaces.CheckedItems.Cast<WinSocketInterface>().Select(o => o.Id).ToList();
			// The working list itself is stored, not a copy.
			Configuration.RegistrationUsers = registrationUsers;
			// FormBase.OnClosed saves config.xml.
			DialogResult = DialogResult.OK;
		}

		private void AddLabel(Control parent, string text, int top)
		{
			// The label sits 3 pixels below the top passed in, to line up with the taller control
			// that shares that row.
			parent.Controls.Add(new Label { Text = text, Location = new Point(10, top + 3), AutoSize = true });
		}

		/// <summary>
		/// The group boxes are locals, because only their child controls are used after
		/// construction.
		/// </summary>
		private void InitializeComponent()
		{
			var grpSettings = new GroupBox();
			var grpNetworkInterfaces = new GroupBox();
			var grpRegistrationUsers = new GroupBox();
			this.chbClientProtection = new CheckBox();
			this.txtPassword = new TextBox();
			this.numPort = new NumericUpDown();
			this.numNumberClients = new NumericUpDown();
			this.numPauseBeforeReceiving = new NumericUpDown();
			this.numTimeForResponding = new NumericUpDown();
			this.numTimeForPreviewResults = new NumericUpDown();
			this.cmbReportType = new ComboBox();
			this.cmbGeneratorVersion = new ComboBox();
			this.chbDebugMode = new CheckBox();
			this.chbAutoPrint = new CheckBox();
			this.cmbPrinter = new ComboBox();
			this.clbNetworkInterfaces = new CheckedListBox();
			this.lvRegistrationUsers = new ListView();
			this.numUserId = new NumericUpDown();
			this.txtCall = new TextBox();
			this.txtName = new TextBox();
			this.cmbCountry = new CountryComboBox();
			this.cmbCategory = new ComboBox();
			this.btnAddUser = new Button();
			this.btnRemoveUser = new Button();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			// 
			// grpSettings
			// 
			grpSettings.Location = new Point(12, 12);
			grpSettings.Size = new Size(300, 325);
			grpSettings.Text = "Settings";
			this.chbClientProtection.Text = "Client password";
			this.chbClientProtection.Location = new Point(10, 20);
			this.chbClientProtection.AutoSize = true;
			this.txtPassword.Location = new Point(170, 20);
			this.txtPassword.Size = new Size(120, 20);
			AddLabel(grpSettings, "Port", 47);
			this.numPort.Location = new Point(170, 47);
			this.numPort.Size = new Size(120, 20);
			this.numPort.Minimum = 1;
			this.numPort.Maximum = 65535;
			AddLabel(grpSettings, "Number of clients", 74);
			this.numNumberClients.Location = new Point(170, 74);
			this.numNumberClients.Size = new Size(120, 20);
			this.numNumberClients.Minimum = 1;
			this.numNumberClients.Maximum = 254;
			AddLabel(grpSettings, "Pause before receiving (s)", 101);
			this.numPauseBeforeReceiving.Location = new Point(170, 101);
			this.numPauseBeforeReceiving.Size = new Size(120, 20);
			this.numPauseBeforeReceiving.Maximum = 3600;
			AddLabel(grpSettings, "Time for responding (min)", 128);
			this.numTimeForResponding.Location = new Point(170, 128);
			this.numTimeForResponding.Size = new Size(120, 20);
			this.numTimeForResponding.Maximum = 3600;
			AddLabel(grpSettings, "Time for preview results (min)", 155);
			this.numTimeForPreviewResults.Location = new Point(170, 155);
			this.numTimeForPreviewResults.Size = new Size(120, 20);
			this.numTimeForPreviewResults.Maximum = 3600;
			AddLabel(grpSettings, "Report type", 182);
			this.cmbReportType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbReportType.Location = new Point(130, 182);
			this.cmbReportType.Size = new Size(160, 21);
			AddLabel(grpSettings, "Generator version", 209);
			this.cmbGeneratorVersion.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbGeneratorVersion.Location = new Point(130, 209);
			this.cmbGeneratorVersion.Size = new Size(160, 21);
			this.chbDebugMode.Text = "Debug mode";
			this.chbDebugMode.Location = new Point(10, 236);
			this.chbDebugMode.AutoSize = true;
			this.chbAutoPrint.Text = "Print each report automatically";
			this.chbAutoPrint.Location = new Point(10, 263);
			this.chbAutoPrint.AutoSize = true;
			AddLabel(grpSettings, "Printer", 290);
			this.cmbPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbPrinter.Location = new Point(130, 290);
			this.cmbPrinter.Size = new Size(160, 21);
			grpSettings.Controls.AddRange(new Control[] {
				this.chbClientProtection, this.txtPassword, this.numPort, this.numNumberClients,
				this.numPauseBeforeReceiving, this.numTimeForResponding, this.numTimeForPreviewResults,
				this.cmbReportType, this.cmbGeneratorVersion, this.chbDebugMode, this.chbAutoPrint, this.cmbPrinter});
			// 
			// grpNetworkInterfaces
			// 
			grpNetworkInterfaces.Location = new Point(324, 12);
			grpNetworkInterfaces.Size = new Size(304, 325);
			grpNetworkInterfaces.Text = "Network interfaces";
			this.clbNetworkInterfaces.Dock = DockStyle.Fill;
			this.clbNetworkInterfaces.CheckOnClick = true;
			this.clbNetworkInterfaces.IntegralHeight = false;
			grpNetworkInterfaces.Controls.Add(this.clbNetworkInterfaces);
			// 
			// grpRegistrationUsers
			// 
			grpRegistrationUsers.Location = new Point(12, 345);
			grpRegistrationUsers.Size = new Size(616, 210);
			grpRegistrationUsers.Text = "Registered users";
			this.lvRegistrationUsers.Location = new Point(10, 20);
			this.lvRegistrationUsers.Size = new Size(596, 120);
			this.lvRegistrationUsers.View = View.Details;
			this.lvRegistrationUsers.FullRowSelect = true;
			this.lvRegistrationUsers.HideSelection = false;
			this.lvRegistrationUsers.Columns.Add("Id", 50);
			this.lvRegistrationUsers.Columns.Add("Call", 80);
			this.lvRegistrationUsers.Columns.Add("Name", 160);
			this.lvRegistrationUsers.Columns.Add("Country", 160);
			this.lvRegistrationUsers.Columns.Add("Category", 142);
			this.numUserId.Location = new Point(10, 146);
			this.numUserId.Size = new Size(50, 20);
			this.numUserId.Maximum = 100000;
			this.txtCall.Location = new Point(60, 146);
			this.txtCall.Size = new Size(80, 20);
			this.txtName.Location = new Point(140, 146);
			this.txtName.Size = new Size(160, 20);
			this.cmbCountry.DrawMode = DrawMode.OwnerDrawFixed;
			this.cmbCountry.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbCountry.Location = new Point(300, 146);
			this.cmbCountry.Size = new Size(160, 21);
			this.cmbCategory.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbCategory.Location = new Point(460, 146);
			this.cmbCategory.Size = new Size(146, 21);
			this.btnAddUser.Text = "Add";
			this.btnAddUser.Location = new Point(450, 175);
			this.btnAddUser.Size = new Size(75, 23);
			this.btnAddUser.Click += new EventHandler(this.btnAddUser_Click);
			this.btnRemoveUser.Text = "Remove";
			this.btnRemoveUser.Location = new Point(531, 175);
			this.btnRemoveUser.Size = new Size(75, 23);
			this.btnRemoveUser.Click += new EventHandler(this.btnRemoveUser_Click);
			grpRegistrationUsers.Controls.AddRange(new Control[] {
				this.lvRegistrationUsers, this.numUserId, this.txtCall, this.txtName, this.cmbCountry,
				this.cmbCategory, this.btnAddUser, this.btnRemoveUser});
			// 
			// btnOK
			// 
			this.btnOK.Text = "OK";
			this.btnOK.Location = new Point(472, 565);
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Text = "Cancel";
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(553, 565);
			this.btnCancel.Size = new Size(75, 23);
			// 
			// Configuration
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(640, 600);
			this.Controls.Add(grpSettings);
			this.Controls.Add(grpNetworkInterfaces);
			this.Controls.Add(grpRegistrationUsers);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Configuration";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Configuration";
			this.Load += new EventHandler(this.Configuration_Load);
			this.ResumeLayout(false);
		}
	}
}
