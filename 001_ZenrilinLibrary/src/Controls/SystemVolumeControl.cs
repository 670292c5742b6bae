/*
 * Hosts a 0–100 track bar tied to the system volume in both directions: moving the bar sets the
 * volume, and volume changes reported by SystemVolume move the bar.
 */
using System;
using System.Windows.Forms;
using Zenrilin.Library.Model;
using Zenrilin.Library.Sound.Classes;

namespace Zenrilin.Library.Controls
{
    /// <summary>
    /// Shows and sets the system volume through ISystemVolume; where no audio endpoint opens,
    /// it stays disabled.
    /// </summary>
    public class SystemVolumeControl : UserControl
    {
        private readonly EXTrackBar trackBar = new EXTrackBar();
        private ISystemVolume systemVolume;

        public SystemVolumeControl()
        {
            trackBar.Minimum = 0;
            trackBar.Maximum = 100;
            trackBar.TickFrequency = 10;
            trackBar.Dock = DockStyle.Fill;
            Controls.Add(trackBar);

            try
            {
                var volume = new SystemVolume();
                volume.OnChangeVolume += Volume_OnChangeVolume;
                systemVolume = volume;
                // The bar takes the current volume before the ValueChanged handler is attached, so
                // this first value is not written back to the system.
                trackBar.Value = systemVolume.GetVolume();
                trackBar.ValueChanged += TrackBar_ValueChanged;
            }
            catch (Exception)
            {
                systemVolume = null;
                // Any failure above leaves the control disabled; the ValueChanged handler is
                // attached only as the last step, so systemVolume is not used while it is null.
                Enabled = false;
            }
        }

        private void TrackBar_ValueChanged(object sender, EventArgs e)
        {
            systemVolume.SetVolume(trackBar.Value);
        }

        private void Volume_OnChangeVolume(int value)
        {
            // The change may be reported on another thread, so it is posted to the UI thread;
            // before the window handle exists BeginInvoke cannot be used, and the change is
            // dropped.
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(() => trackBar.Value = value));
        }
    }
}
