/*
 * Lets the user choose the tone frequency, sample rate and wave shape, and exposes each choice as
 * a read-only property that reads its control directly, so the values are only valid while the
 * form exists. The sample-rate list shows each rate's label but returns the enum. OK and Exit both
 * close the dialog, and Exit raises OnExit before it returns Cancel.
 */
namespace Zenrilin.Client
{
    using Library.Extensions;
    using Library.Model;
    using Library.Sound;
    using System;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// The sound settings the Morse generator is built with.
    /// </summary>
    public partial class UserConfig : FormBase
    {
        public event Action OnExit;

        public int Frequency
        {
            get { return (int)nudFrequency.Value; }
        }

        public WaveSampleRate SampleRate
        {
            // SelectedValue resolves through ValueMember "Rate", so this returns the enum and not
            // the anonymous item that holds it.
            get { return (WaveSampleRate)cmbSampleRate.SelectedValue; }
        }

        public WaveType WaveType
        {
            // The enum values themselves were added as items, so SelectedItem casts directly.
            get { return (WaveType)cmbWaveType.SelectedItem; }
        }

        public UserConfig()
        {
            InitializeComponent();

            cmbSampleRate.DataSource = Enum.GetValues(typeof(WaveSampleRate)).Cast<WaveSampleRate>().Select(o => new { Title = o.GetLabel(), Rate = o }).ToList();
            cmbSampleRate.DisplayMember = "Title";
            cmbSampleRate.ValueMember = "Rate";

            foreach (WaveType type in Enum.GetValues(typeof(WaveType)))
                cmbWaveType.Items.Add(type);

            // The defaults are those of MorseGeneratorFactory.Create.
            cmbSampleRate.SelectedValue = WaveSampleRate.Rate16000;
            cmbWaveType.SelectedItem = WaveType.Sine;

            btnExit.Visible = Program.ApplicationMode == ApplicationMode.Personal;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // AllowClose is set before DialogResult, because assigning DialogResult is what closes
            // a modal form.
            this.AllowClose = true;
            this.DialogResult = DialogResult.OK;
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            if (OnExit != null)
                OnExit();

            AllowClose = true;
            DialogResult = DialogResult.Cancel;
        }
    }
}
