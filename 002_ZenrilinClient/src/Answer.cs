/*
 * Builds the answer sheet from CompetitionType and then Speeds, adding one colour-coded
 * TextBoxList grid per speed, each inside a GroupBox in the flow panel. When the form is shown,
 * the stopwatch is set to Configuration.TimeForResponding minutes. Either its Complete event or
 * the OK button calls Submit, which stops the clock and closes the form with OK. Callers then read
 * DataAnswer, which holds one MorseData per grid, in the order the speeds were given.
 * CompetitionType must be set before Speeds, because each grid's input type is fixed from it when
 * the grid is added.
 */
namespace Zenrilin.Client
{
    using Library.Extensions;
    using Library.Model;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// The answer sheet: one block grid per chosen speed, sent when OK is pressed or when the time
    /// for responding runs out.
    /// </summary>
    public partial class Answer : FormBase
    {
        private CompetitionType competitionType;
        /// <summary>
        /// Grids in the order they were added; DataAnswer reads them in this order, and FillFields
        /// looks them up by Speed.
        /// </summary>
        private readonly List<TextBoxList> grids = new List<TextBoxList>();

        /// <summary>
        /// Raised with the grid's speed when the cheat words are typed into it.
        /// </summary>
        public event Action<int> OnCheated;

        public CompetitionType CompetitionType
        {
            set
            {
                competitionType = value;
                lblCompetitionName.Text = value.GetLabel().ToUpper();
            }
        }

        /// <summary>
        /// One grid is added per speed, in the order given.
        /// </summary>
        public IEnumerable<int> Speeds
        {
            set
            {
                // Each assignment only appends grids and never removes existing ones, so setting
                // Speeds twice gives duplicate speeds, and FillFields then reaches only the first
                // grid of that speed.
                foreach (int speed in value)
                    AddGrid(speed);
            }
        }

        public List<MorseData> DataAnswer
        {
            // Built fresh on each read from the grids' current Text, so it holds whatever is typed
            // at the moment of the call.
            get { return grids.Select(o => new MorseData(o.Speed, o.Text, competitionType)).ToList(); }
        }

        public Answer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Puts the space-separated groups into the grid of the given speed.
        /// </summary>
        public void FillFields(int speed, string morseData)
        {
            // First throws InvalidOperationException when no grid has this speed; "ABCDE FGHIJ"
            // becomes two groups, "ABCDE" and "FGHIJ".
            grids.First(o => o.Speed == speed).Text = morseData.Split(' ');
        }

        private void AddGrid(int speed)
        {
            // Letters and Digits map to their own block types; every other competition type gets
            // MixedChars.
            var grid = new TextBoxList
            {
                Location = new Point(6, 22),
                Type = competitionType == CompetitionType.Letters ? TextBoxExType.Letters : competitionType == CompetitionType.Digits ? TextBoxExType.Numbers : TextBoxExType.MixedChars,
                Speed = speed,
                BackgroundColorBlankBlock = Color.White,
                ForeColorBlankBlock = Color.Black,
                BackgroundColorNotValidBlockLess = Color.Khaki,
                ForeColorNotValidBlockLess = Color.Black,
                BackgroundColorNotValidBlockMore = Color.LightSalmon,
                ForegroundColorNotValidBlockMore = Color.Black,
                BackgroundColorValidBlock = Color.PaleGreen,
                ForegroundColorValidBlock = Color.Black,
                BackgroundColorDisabledBlock = Color.DimGray,
                ForegroundColorDisabledBlock = Color.DimGray,
                BorderEnabledBlock = BorderStyle.FixedSingle,
                BorderDisabledBlock = BorderStyle.None
            };
            // The handler captures speed, so the form's event reports which grid raised it; with
            // no subscriber nothing happens.
            grid.OnCheated += () =>
            {
                if (OnCheated != null)
                    OnCheated(speed);
            };

            // Sized to the grid plus room for the border and caption: a 300x100 grid gives a
            // 312x128 box.
            var box = new GroupBox
            {
                ForeColor = Color.Gainsboro,
                Size = new Size(grid.Width + 12, grid.Height + 28),
                Text = speed.ToString()
            };
            box.Controls.Add(grid);
            flpAnswers.Controls.Add(box);
            grids.Add(grid);
        }

        private void Submit()
        {
            // Stopping first means the countdown no longer runs once the answer has been sent.
            stopWatcher.Stop();
            // AllowClose is set before DialogResult, because setting DialogResult closes the modal
            // dialog.
            AllowClose = true;
            DialogResult = DialogResult.OK;
        }

        private void Answer_Shown(object sender, EventArgs e)
        {
            // The configured value counts whole minutes: 3 gives a TimeStart of 00:03:00.
            stopWatcher.TimeStart = new TimeSpan(0, Configuration.TimeForResponding, 0);
            stopWatcher.Start();
        }

        private void StopWatcher_Complete()
        {
            Submit();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            Submit();
        }
    }
}
