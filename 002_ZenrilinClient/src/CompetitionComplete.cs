namespace Zenrilin.Client
{
    using Library.Model;
    using System;

    /// <summary>
    /// Shown when the competition is over. In training the buttons print the report, restart the
    /// competition or close the program.
    /// </summary>
    public partial class CompetitionComplete : FormBase
    {
        public event Action OnPrintReport;

        public event Action OnRestartCompetition;

        public event Action OnExit;

        public CompetitionComplete()
        {
            InitializeComponent();
        }

        private void BtnPrintReport_Click(object sender, EventArgs e)
        {
            if (OnPrintReport != null)
                OnPrintReport();
        }

        private void BtnRestart_Click(object sender, EventArgs e)
        {
            if (OnRestartCompetition != null)
                OnRestartCompetition();
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            if (OnExit != null)
                OnExit();
        }
    }
}
