/*
 * Base form that keeps one static Configuration shared by all its instances, reloads it from the
 * file on every form load and saves it when a form closes. A form class marked with UseConfig also
 * gets its size, position and maximized state restored in OnLoad, captured in the FormClosing
 * handler and written under its Name on save. The FormClosing handler runs before OnClosed, so the
 * captured bounds reach the file. The same handler blocks user and task-manager closes unless
 * AllowClose is set, and debug mode forces AllowClose on. Gradient background painting and
 * WS_EX_COMPOSITED double buffering are set through designer properties, and setting a gradient
 * property repaints at once.
 */
#region

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Zenrilin.Library.Attributes;

#endregion

namespace Zenrilin.Library.Model
{
    /// <summary>
    /// Base for config form
    /// </summary>
    public class FormBase : Form
    {
        #region Private variables

        /// <summary>
        /// Setting any gradient property repaints the form at once through DrawGradient, even while
        /// the gradient is disabled.
        /// </summary>
        [DefaultValue(typeof (Color), "#FFD3D3D3")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Category("Appearance")]
        public Color BackgroundGradienStartColor
        {
            get
            {
                return _backgroundGradientBeginColor;
            }

            set
            {
                _backgroundGradientBeginColor = value;
                DrawGradient();
            }
        }

        private Color _backgroundGradientBeginColor = Color.LightGray;
        private Color _backgroundGradientEndColor = Color.Black;
        private float _backgroundGradientAngle = 65;
        private bool _doubleBuffer = true;
        private bool _isDesignMode;
        private bool _isDebugMode;
        /// <summary>
        /// Set once in the constructor from the UseConfig attribute; it decides whether window
        /// bounds are restored, captured and saved.
        /// </summary>
        private bool useConfiguration;
        private bool _backgroundGradientEnabled;
        private bool _allowClose;
        private bool _isTopMost;
        /// <summary>
        /// Static, so every form reads and writes the same settings object: each load replaces its
        /// values from the file, and each close writes all of them back.
        /// </summary>
        private static Configuration _configuration;

        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets the configuration.
        /// </summary>
        /// <value>The configuration.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Configuration Configuration
        {
            get
            {
                // Created lazily, so reading the property never returns null.
                if (_configuration == null)
                {
                    _configuration = new Configuration();
                }

                // In debug mode each read overwrites the response and preview times on the shared
                // object with 3 and 1, so those are the values any later Save writes.
                if (DebugMode)
                {
                    _configuration.TimeForResponding = 3;
                    _configuration.TimeForPreviewResults = 1;
                }

                return _configuration;
            }

            set { _configuration = value; }
        }

        /// <summary>
        /// Gets or sets the log.
        /// </summary>
        /// <value>The log.</value>
        public Log Log { get; set; }

        /// <summary>
        /// Define si esta en modo debug
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DebugMode
        {
            get
            {
                // Reads the field without creating it, so this is false until a configuration
                // exists, whether the Configuration getter or ConfigurationLoad created it.
                return _configuration != null && _configuration.DebugMode;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [background gradient enable].
        /// </summary>
        /// <value>
        /// <c>true</c> if [background gradient enable]; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Category("Appearance")]
        public bool BackgroundGradientEnabled
        {
            get
            {
                return _backgroundGradientEnabled;
            }

            set
            {
                _backgroundGradientEnabled = value;
                DrawGradient();
            }
        }

        [DefaultValue(typeof (Color), "#FF000000")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Category("Appearance")]
        public Color BackgroundGradienEndColor
        {
            get
            {
                return _backgroundGradientEndColor;
            }

            set
            {
                _backgroundGradientEndColor = value;
                DrawGradient();
            }
        }

        [DefaultValue(65f)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Category("Appearance")]
        public float BackgroundGradientAngle
        {
            get
            {
                return _backgroundGradientAngle;
            }

            set
            {
                _backgroundGradientAngle = value;
                DrawGradient();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="FormBase"/> is cerrable.
        /// </summary>
        /// <value><c>true</c> if cerrable; otherwise, <c>false</c>.</value>
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AllowClose
        {
            get
            {
                // Debug mode lets the user close the form whatever the stored flag says.
                return _allowClose || DebugMode;
            }

            set
            {
                _allowClose = value;
            }
        }

        [DefaultValue(true)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Category("Behavior")]
        public bool DoubleBufferedFix
        {
            get
            {
                return _doubleBuffer;
            }

            set
            {
                _doubleBuffer = value;
            }
        }

        #endregion

        #region Constructors and destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FormBase"/> class.
        /// </summary>
        public FormBase()
        {
            Log = new Log(null);
            // LicenseManager reports design time while the designer constructs the form; this flag
            // later keeps composited painting off there.
            _isDesignMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            FormClosing += FormBase_FormClosing;
            // GetType returns the runtime type, so the attribute is looked up on the derived form
            // class, and inherited attributes count too.
            useConfiguration = CheckAttributeUseConfig();
            TopMost = _isTopMost;
        }

        #endregion

        #region Protected methods

        protected void ConfigurationSave()
        {
            // Needs the configuration to exist already, as it does after OnLoad; passing null
            // makes Save write no window element for this form.
            _configuration.Save(useConfiguration ? Name : null);
        }

        protected void ConfigurationLoad()
        {
            if (_configuration == null)
            {
                _configuration = new Configuration();
            }

            // Always passes Name; the loaded bounds are applied only when useConfiguration is set.
            _configuration.Load(Name);
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Load"></see> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"></see> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Loads before base.OnLoad so that Load event handlers already see the file's
            // settings.
            ConfigurationLoad();

            base.OnLoad(e);

            if (useConfiguration && _configuration.IsLoaded)
            {
                SuspendLayout();

                // A saved size smaller than MinimumSize is ignored and the designed size stays.
                if (_configuration.Width >= MinimumSize.Width)
                {
                    Width = _configuration.Width;
                }

                if (_configuration.Height >= MinimumSize.Height)
                {
                    Height = _configuration.Height;
                }

                // Position is applied only when strictly between 0 and the virtual screen extent:
                // with a 1920-wide virtual screen, X = 2500 or X = 0 leaves the start position
                // unchanged.
                if (SystemInformation.VirtualScreen.Width > _configuration.PositionX && _configuration.PositionX > 0)
                {
                    Left = _configuration.PositionX;
                }

                if (SystemInformation.VirtualScreen.Height > _configuration.PositionY && _configuration.PositionY > 0)
                {
                    Top = _configuration.PositionY;
                }

                // Maximized is applied after the normal bounds, so those bounds stay as the
                // restore bounds.
                WindowState = _configuration.FullScreen ? FormWindowState.Maximized : FormWindowState.Normal;
                ResumeLayout();
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // Runs after the FormClosing handler has captured the bounds, so the save includes
            // them.
            ConfigurationSave();
            base.OnClosed(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Drawn after the base paint so it covers the plain background.
            if (_backgroundGradientEnabled)
            {
                using (var b = new LinearGradientBrush(ClientRectangle, _backgroundGradientBeginColor, _backgroundGradientEndColor, _backgroundGradientAngle))
                {
                    e.Graphics.FillRectangle(b, ClientRectangle);
                }
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Invalidating makes the gradient repaint at the new client size.
            Invalidate();
        }

        #endregion

        #region Protected properties

        protected override CreateParams CreateParams
        {
            get
            {
                // CreateParams is read when the window handle is created, so changing
                // DoubleBufferedFix afterwards has no effect until the handle is recreated.
                if (_isDesignMode || !_doubleBuffer)
                {
                    return base.CreateParams;
                }

                var cp = base.CreateParams;
                // WS_EX_COMPOSITED paints the window and its child controls bottom-to-top with
                // double buffering.
                cp.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        #endregion

        #region Private methods

        private void FormBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user and task-manager closes can be cancelled here; other reasons, such as
            // application exit, go ahead and record bounds.
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.TaskManagerClosing)
            {
                if (!AllowClose)
                {
                    // A cancelled close returns before recording bounds, so the configuration
                    // stays unchanged.
                    e.Cancel = true;
                    return;
                }
            }

            if (useConfiguration)
            {
                // Size and position are stored only from the Normal state, so maximized or
                // minimized bounds never replace the restore size and position.
                _configuration.Width = WindowState == FormWindowState.Normal ? Width : _configuration.Width;
                _configuration.Height = WindowState == FormWindowState.Normal ? Height : _configuration.Height;
                _configuration.FullScreen = WindowState == FormWindowState.Maximized;
                _configuration.PositionX = WindowState == FormWindowState.Normal ? Left : _configuration.PositionX;
                _configuration.PositionY = WindowState == FormWindowState.Normal ? Top : _configuration.PositionY;
            }
        }

        private void DrawGradient()
        {
            // Refresh invalidates and repaints at once, so each property change shows immediately.
            Refresh();
        }
        
        private bool CheckAttributeUseConfig()
        {
            foreach (Attribute attr in GetType().GetCustomAttributes(true))
            {
                if (attr is UseConfig)
                {
                    return true;
                }
            }

            return false;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ClientSize = new System.Drawing.Size(284, 261);
            Name = "FormBase";
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }
        #endregion
    }
}
