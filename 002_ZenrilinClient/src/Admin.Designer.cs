namespace Zenrilin.Client
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class Admin
    {
        private Label lblTitle;
        private Panel pnlLogin;
        private Label label1;
        private TextBox txtPassword;
        private Button btnLogin;
        private Label lblMessage;
        private Panel pnlTools;
        private CheckBox chkSystemLock;
        private Button btnCloseApplication;
        private Button btnClose;

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.pnlLogin = new Panel();
            this.label1 = new Label();
            this.txtPassword = new TextBox();
            this.btnLogin = new Button();
            this.lblMessage = new Label();
            this.pnlTools = new Panel();
            this.chkSystemLock = new CheckBox();
            this.btnCloseApplication = new Button();
            this.btnClose = new Button();
            this.pnlLogin.SuspendLayout();
            this.pnlTools.SuspendLayout();
            this.SuspendLayout();

            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 16F);
            this.lblTitle.ForeColor = Color.Gainsboro;
            this.lblTitle.Location = new Point(15, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(370, 30);
            this.lblTitle.Text = "Administration";

            this.pnlLogin.BackColor = Color.Transparent;
            this.pnlLogin.Controls.Add(this.label1);
            this.pnlLogin.Controls.Add(this.txtPassword);
            this.pnlLogin.Controls.Add(this.btnLogin);
            this.pnlLogin.Controls.Add(this.lblMessage);
            this.pnlLogin.Location = new Point(15, 50);
            this.pnlLogin.Name = "pnlLogin";
            this.pnlLogin.Size = new Size(370, 120);
            this.pnlLogin.TabIndex = 0;

            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Gainsboro;
            this.label1.Location = new Point(0, 5);
            this.label1.Name = "label1";
            this.label1.Text = "Password";

            this.txtPassword.Location = new Point(0, 30);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(250, 26);
            this.txtPassword.TabIndex = 0;
            this.txtPassword.UseSystemPasswordChar = true;

            this.btnLogin.Location = new Point(260, 27);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(100, 32);
            this.btnLogin.TabIndex = 1;
            this.btnLogin.Text = "OK";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.BtnLogin_Click);

            this.lblMessage.AutoSize = true;
            this.lblMessage.ForeColor = Color.LightSalmon;
            this.lblMessage.Location = new Point(0, 70);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Text = "Wrong password";
            this.lblMessage.Visible = false;

            this.pnlTools.BackColor = Color.Transparent;
            this.pnlTools.Controls.Add(this.chkSystemLock);
            this.pnlTools.Controls.Add(this.btnCloseApplication);
            this.pnlTools.Location = new Point(15, 50);
            this.pnlTools.Name = "pnlTools";
            this.pnlTools.Size = new Size(370, 120);
            this.pnlTools.TabIndex = 1;

            this.chkSystemLock.AutoSize = true;
            this.chkSystemLock.ForeColor = Color.Gainsboro;
            this.chkSystemLock.Location = new Point(0, 10);
            this.chkSystemLock.Name = "chkSystemLock";
            this.chkSystemLock.TabIndex = 0;
            this.chkSystemLock.Text = "System lock";
            this.chkSystemLock.Click += new System.EventHandler(this.ChkSystemLock_Click);

            this.btnCloseApplication.Location = new Point(0, 50);
            this.btnCloseApplication.Name = "btnCloseApplication";
            this.btnCloseApplication.Size = new Size(200, 32);
            this.btnCloseApplication.TabIndex = 1;
            this.btnCloseApplication.Text = "Close application";
            this.btnCloseApplication.UseVisualStyleBackColor = true;
            this.btnCloseApplication.Click += new System.EventHandler(this.BtnCloseApplication_Click);

            this.btnClose.Location = new Point(285, 180);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 32);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);

            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.DarkSlateGray;
            this.BackgroundGradienStartColor = Color.DarkGray;
            this.BackgroundGradientEnabled = true;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(400, 225);
            this.Font = new Font("Microsoft Sans Serif", 12F);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pnlTools);
            this.Controls.Add(this.pnlLogin);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Admin";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Administration";
            this.TopMost = true;
            this.pnlLogin.ResumeLayout(false);
            this.pnlLogin.PerformLayout();
            this.pnlTools.ResumeLayout(false);
            this.pnlTools.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
