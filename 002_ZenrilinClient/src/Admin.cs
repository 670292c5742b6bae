namespace Zenrilin.Client
{
    using Library.Model;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// The administrator dialog (Ctrl+Alt+F12): a password step, then the tools (system lock on or
    /// off, close the application). Main decides on each result.
    /// </summary>
    public partial class Admin : FormBase
    {
        public event Action<Admin, AdminStepResult, string> OnAdminResult;

        public AdminSteps Step
        {
            set
            {
                pnlLogin.Visible = value == AdminSteps.Login;
                pnlTools.Visible = value == AdminSteps.Tools;
                AcceptButton = value == AdminSteps.Login ? btnLogin : null;
            }
        }

        /// <summary>
        /// Focus goes back to the field for another try (Mono leaves it on the OK button).
        /// </summary>
        public string Password
        {
            set
            {
                txtPassword.Text = value;
                txtPassword.Focus();
            }
        }

        public bool ShowMessage
        {
            set { lblMessage.Visible = value; }
        }

        /// <summary>
        /// Only shows the current lock; Main toggles the lock itself on each click.
        /// </summary>
        public bool IsSystemWindowsLock
        {
            set { chkSystemLock.Checked = value; }
        }

        public Admin()
        {
            InitializeComponent();
            Step = AdminSteps.Login;
        }

        private void RaiseAdminResult(AdminStepResult result, string value)
        {
            if (OnAdminResult != null)
                OnAdminResult(this, result, value);
        }

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            RaiseAdminResult(AdminStepResult.Login, txtPassword.Text);
        }

        private void ChkSystemLock_Click(object sender, EventArgs e)
        {
            RaiseAdminResult(AdminStepResult.SystemWindowsLock, chkSystemLock.Checked.ToString());
        }

        private void BtnCloseApplication_Click(object sender, EventArgs e)
        {
            RaiseAdminResult(AdminStepResult.ApplicationExit, string.Empty);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            AllowClose = true;
            DialogResult = DialogResult.Cancel;
        }
    }
}
