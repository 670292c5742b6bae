/*
 * Displays the sound settings the training will use and closes as a modal dialog: Start returns
 * OK, and Exit raises OnExit before returning Cancel.
 */
namespace Zenrilin.Client
{
    using Library.Extensions;
    using Library.Model;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// The training start dialog: shows the sound settings the training will use.
    /// </summary>
    public partial class FrmTrainingMode : FormBase
    {
        public event Action OnExit;

        public UserConfig UserConfig
        {
            set
            {
                // The settings are only formatted into the label; the UserConfig object itself is
                // not kept by the form.
                lblSound.Text = string.Format("{0} Hz, {1}, {2}", value.Frequency, value.SampleRate.GetLabel(), value.WaveType);
            }
        }

        public FrmTrainingMode()
        {
            InitializeComponent();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            this.AllowClose = true;
            this.DialogResult = DialogResult.OK;
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            // OnExit runs before the dialog result is set, so subscribers act while the form is
            // still open.
            if (OnExit != null)
                OnExit();

            AllowClose = true;
            DialogResult = DialogResult.Cancel;
        }
    }
}
