/*
 * Counts down from a set start time and shows the time left as minutes and seconds in a docked
 * label. The designer-wired timer calls timer_Tick, which adds to the elapsed time, redraws the
 * label and, at zero, stops and raises Complete. Setting TimeStart or calling Start resets the
 * elapsed time.
 */
using System;
using System.Windows.Forms;

namespace Zenrilin.Library.Model
{
    public partial class StopWatcher : UserControl
    {
        private TimeSpan _timeStart;
        private TimeSpan _timePassed;

        public TimeSpan TimeStart
        {
            get
            {
                return this._timeStart;
            }
            set
            {
                this._timeStart = value;
                // A running timer keeps ticking against the new start time.
                this._timePassed = new TimeSpan();
                this.WriteLabel();
            }
        }

        public TimeSpan TimeLeft
        {
            get
            {
                return this._timeStart.Subtract(this._timePassed);
            }
        }

        public StopWatcher()
        {
            InitializeComponent();
        }

        public void Start()
        {
            this._timePassed = new TimeSpan();
            this.WriteLabel();

            this.timer.Start();
        }

        public void Stop()
        {
            this.timer.Stop();
        }

        public event Action Complete;

        private void timer_Tick(object sender, EventArgs e)
        {
            // Each tick adds exactly one second, so the count follows the timer's 1000 ms
            // interval.
            this._timePassed = this._timePassed.Add(new TimeSpan(0, 0, 1));
            this.WriteLabel();

            // For example, a 3-second start reaches zero on the third tick and stops.
            if (this.TimeLeft.TotalSeconds <= 0)
            {
                this.Stop();
                if (this.Complete != null)
                {
                    this.Complete();
                }
            }
        }

        private void WriteLabel()
        {
            // Updates from another thread are marshalled onto the UI thread.
            if(this.InvokeRequired)
            {
                this.Invoke(new EventHandler((a, b) => this.lblLabel.Text = this.TimeLeft.ToString(@"mm\:ss")));
                return;
            }
            // The mm\:ss format keeps only the minutes component, so 15 minutes shows "15:00".
            this.lblLabel.Text = this.TimeLeft.ToString(@"mm\:ss");
        }

        private void StopWatcher_FontChanged(object sender, EventArgs e)
        {
            this.SetCustomStyle();
        }

        private void StopWatcher_ForeColorChanged(object sender, EventArgs e)
        {
            this.SetCustomStyle();
        }

        private void StopWatcher_BackColorChanged(object sender, EventArgs e)
        {
            this.SetCustomStyle();
        }

        private void SetCustomStyle()
        {
            this.lblLabel.Font = this.Font;
            this.lblLabel.ForeColor = this.ForeColor;
        }
    }
}
