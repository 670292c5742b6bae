namespace Zenrilin.Client
{
    using System.Windows.Forms;

    partial class Login
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private TextBox txtName;
        private Label label3;
        private Button btnLogin;
        private ErrorProvider Validator;
        private ToolTip toolTip;
        private Library.Model.CountryComboBox cmbCountry;
        private Label label5;
        private ComboBox cmbCategory;
        private Panel pnlDefault;
        private Library.Extensions.CultureManager cultureManager1;
        private Label lblTitle;
        public Button btnExit;
        private Button btnSelectUser;
        private Library.Controls.EXListView lvRegistrationUsers;
        private ColumnHeader lvcCategory;
        private ColumnHeader lvcName;
        private ColumnHeader lvcCountry;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.label1 = new Label();
            this.txtName = new TextBox();
            this.label3 = new Label();
            this.btnLogin = new Button();
            this.Validator = new ErrorProvider(this.components);
            this.cmbCategory = new ComboBox();
            this.cmbCountry = new Library.Model.CountryComboBox();
            this.label5 = new Label();
            this.pnlDefault = new Panel();
            this.btnSelectUser = new Button();
            this.lblTitle = new Label();
            this.toolTip = new ToolTip(this.components);
            this.cultureManager1 = new Library.Extensions.CultureManager(this.components);
            this.btnExit = new Button();
            this.lvRegistrationUsers = new Library.Controls.EXListView();
            this.lvcCategory = ((ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.lvcName = ((ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.lvcCountry = ((ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            ((System.ComponentModel.ISupportInitialize)(this.Validator)).BeginInit();
            this.pnlDefault.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Gainsboro;
            this.label1.Name = "label1";

            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;

            this.txtName.Name = "txtName";
            this.toolTip.SetToolTip(this.txtName, resources.GetString("txtName.ToolTip"));
            this.txtName.Enter += new System.EventHandler(this.TxtName_Enter);
            this.txtName.Validating += new System.ComponentModel.CancelEventHandler(this.TxtName_Validating);

            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Gainsboro;
            this.label3.Name = "label3";

            resources.ApplyResources(this.btnLogin, "btnLogin");
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.BtnLogin_Click);

            this.Validator.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.Validator.ContainerControl = this;

            resources.ApplyResources(this.cmbCategory, "cmbCategory");
            this.cmbCategory.BackColor = System.Drawing.SystemColors.Window;
            this.cmbCategory.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCategory.DropDownHeight = 200;
            this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory.FormattingEnabled = true;
            this.cmbCategory.Name = "cmbCategory";
            this.toolTip.SetToolTip(this.cmbCategory, resources.GetString("cmbCategory.ToolTip"));
            this.cmbCategory.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.CmbCategory_DrawItem);
            this.cmbCategory.Validating += new System.ComponentModel.CancelEventHandler(this.CmbCategory_Validating);

            resources.ApplyResources(this.cmbCountry, "cmbCountry");
            this.cmbCountry.BackColor = System.Drawing.SystemColors.Window;
            this.cmbCountry.DisplayMember = "Title";
            this.cmbCountry.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCountry.DropDownHeight = 350;
            this.cmbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCountry.FormattingEnabled = true;
            this.cmbCountry.Name = "cmbCountry";
            this.toolTip.SetToolTip(this.cmbCountry, resources.GetString("cmbCountry.ToolTip"));
            this.cmbCountry.ValueMember = "RegionId";
            this.cmbCountry.Validating += new System.ComponentModel.CancelEventHandler(this.CmbCountry_Validating);

            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Gainsboro;
            this.label5.Name = "label5";

            resources.ApplyResources(this.pnlDefault, "pnlDefault");
            this.pnlDefault.BackColor = System.Drawing.Color.Transparent;
            this.pnlDefault.Controls.Add(this.btnSelectUser);
            this.pnlDefault.Controls.Add(this.cmbCategory);
            this.pnlDefault.Controls.Add(this.label1);
            this.pnlDefault.Controls.Add(this.label5);
            this.pnlDefault.Controls.Add(this.txtName);
            this.pnlDefault.Controls.Add(this.label3);
            this.pnlDefault.Controls.Add(this.cmbCountry);
            this.pnlDefault.Controls.Add(this.btnLogin);
            this.pnlDefault.Name = "pnlDefault";

            this.btnSelectUser.BackColor = System.Drawing.Color.White;
            this.btnSelectUser.BackgroundImage = global::Zenrilin.Client.Properties.Resources.magnifier;
            resources.ApplyResources(this.btnSelectUser, "btnSelectUser");
            this.btnSelectUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectUser.Name = "btnSelectUser";
            this.btnSelectUser.UseVisualStyleBackColor = false;
            this.btnSelectUser.Click += new System.EventHandler(this.BtnSelectUser_Click);

            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.ForeColor = System.Drawing.Color.Gray;
            this.lblTitle.Name = "lblTitle";

            this.toolTip.AutomaticDelay = 0;
            this.toolTip.AutoPopDelay = 3000;
            this.toolTip.InitialDelay = 1000;
            this.toolTip.IsBalloon = true;
            this.toolTip.ReshowDelay = 1000;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip.ToolTipTitle = "Information";
            this.toolTip.UseAnimation = false;
            this.cultureManager1.ManagedControl = this;
            this.cultureManager1.PreserveFormLocation = false;

            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.BtnExit_Click);

            resources.ApplyResources(this.lvRegistrationUsers, "lvRegistrationUsers");
            this.lvRegistrationUsers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvRegistrationUsers.Columns.AddRange(new ColumnHeader[] {
            this.lvcCategory,
            this.lvcName,
            this.lvcCountry});
            this.lvRegistrationUsers.ControlPadding = 4;
            this.lvRegistrationUsers.FullRowSelect = true;
            this.lvRegistrationUsers.GridLines = true;
            this.lvRegistrationUsers.MultiSelect = false;
            this.lvRegistrationUsers.Name = "lvRegistrationUsers";
            this.lvRegistrationUsers.OwnerDraw = true;
            this.lvRegistrationUsers.View = View.Details;
            this.lvRegistrationUsers.UseCompatibleStateImageBehavior = false;
            this.lvRegistrationUsers.DoubleClick += new System.EventHandler(this.LvRegistrationUsers_DoubleClick);
            this.lvRegistrationUsers.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.LvRegistrationUsers_PreviewKeyDown);
            this.lvRegistrationUsers.SelectedIndexChanged += new System.EventHandler(this.LvRegistrationUsers_SelectedIndexChanged);

            resources.ApplyResources(this.lvcCategory, "lvcCategory");

            resources.ApplyResources(this.lvcName, "lvcName");

            resources.ApplyResources(this.lvcCountry, "lvcCountry");

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.Color.DarkSlateGray;
            this.BackgroundGradienStartColor = System.Drawing.Color.DarkGray;
            this.BackgroundGradientEnabled = true;
            this.Controls.Add(this.lvRegistrationUsers);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pnlDefault);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.WindowState = FormWindowState.Maximized;
            this.PreviewKeyDown += new PreviewKeyDownEventHandler(this.Login_PreviewKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.Validator)).EndInit();
            this.pnlDefault.ResumeLayout(false);
            this.pnlDefault.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
