#region

using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Zenrilin.Library.Model
{
    /// <summary>
    /// EXTrackBar
    /// </summary>
    public class EXTrackBar : TrackBar
    {
        #region Constructors and destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="EXTrackBar"/> class.
        /// </summary>
        public EXTrackBar()
        {
            // Without SupportsTransparentBackColor, setting BackColor to Transparent on the next
            // line throws. Opaque stops the control painting its own background.
            SetStyle(ControlStyles.Opaque | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }

        #endregion

        #region Protected properties

        /// <summary>
        /// When overridden in a derived class, gets the required creation parameters when the control handle is created.
        /// </summary>
        /// <returns>A <see cref="T:System.Windows.Forms.CreateParams"></see> that contains the required creation parameters when the handle to the control is created.</returns>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // An extra extended window style bit is added each time the handle is created.
                cp.ExStyle |= 0x20;
                return cp;
            }
        }

        #endregion
    }
}
