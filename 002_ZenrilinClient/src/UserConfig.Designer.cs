namespace Zenrilin.Client
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class UserConfig
    {
        private Panel pnlDefault;
        private Label label1;
        private NumericUpDown nudFrequency;
        private Label label2;
        private ComboBox cmbSampleRate;
        private Label label3;
        private ComboBox cmbWaveType;
        private Button btnOK;
        private Label lblTitle;
        public Button btnExit;

        private void InitializeComponent()
        {
            this.pnlDefault = new Panel();
            this.label1 = new Label();
            this.nudFrequency = new NumericUpDown();
            this.label2 = new Label();
            this.cmbSampleRate = new ComboBox();
            this.label3 = new Label();
            this.cmbWaveType = new ComboBox();
            this.btnOK = new Button();
            this.lblTitle = new Label();
            this.btnExit = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudFrequency)).BeginInit();
            this.pnlDefault.SuspendLayout();
            this.SuspendLayout();

            this.pnlDefault.Anchor = AnchorStyles.None;
            this.pnlDefault.BackColor = Color.Transparent;
            this.pnlDefault.Controls.Add(this.label1);
            this.pnlDefault.Controls.Add(this.nudFrequency);
            this.pnlDefault.Controls.Add(this.label2);
            this.pnlDefault.Controls.Add(this.cmbSampleRate);
            this.pnlDefault.Controls.Add(this.label3);
            this.pnlDefault.Controls.Add(this.cmbWaveType);
            this.pnlDefault.Controls.Add(this.btnOK);
            this.pnlDefault.Location = new Point(200, 170);
            this.pnlDefault.Name = "pnlDefault";
            this.pnlDefault.Size = new Size(400, 260);
            this.pnlDefault.TabIndex = 0;

            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Gainsboro;
            this.label1.Location = new Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Text = "Frequency [Hz]";

            this.nudFrequency.Increment = 10;
            this.nudFrequency.Location = new Point(10, 35);
            this.nudFrequency.Maximum = 2000;
            this.nudFrequency.Minimum = 200;
            this.nudFrequency.Name = "nudFrequency";
            this.nudFrequency.Size = new Size(380, 26);
            this.nudFrequency.TabIndex = 0;
            this.nudFrequency.Value = 700;

            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Gainsboro;
            this.label2.Location = new Point(10, 75);
            this.label2.Name = "label2";
            this.label2.Text = "Sample rate";

            this.cmbSampleRate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSampleRate.Location = new Point(10, 100);
            this.cmbSampleRate.Name = "cmbSampleRate";
            this.cmbSampleRate.Size = new Size(380, 28);
            this.cmbSampleRate.TabIndex = 1;

            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Gainsboro;
            this.label3.Location = new Point(10, 140);
            this.label3.Name = "label3";
            this.label3.Text = "Wave type";

            this.cmbWaveType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbWaveType.Location = new Point(10, 165);
            this.cmbWaveType.Name = "cmbWaveType";
            this.cmbWaveType.Size = new Size(380, 28);
            this.cmbWaveType.TabIndex = 2;

            this.btnOK.Location = new Point(290, 215);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(100, 35);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);

            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 24F);
            this.lblTitle.ForeColor = Color.Gray;
            this.lblTitle.Location = new Point(20, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Sound settings";

            this.btnExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExit.ForeColor = SystemColors.ButtonFace;
            this.btnExit.Location = new Point(680, 20);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(100, 35);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.BtnExit_Click);

            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.DarkSlateGray;
            this.BackgroundGradienStartColor = Color.DarkGray;
            this.BackgroundGradientEnabled = true;
            this.ClientSize = new Size(800, 600);
            this.Font = new Font("Microsoft Sans Serif", 12F);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pnlDefault);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserConfig";
            this.Text = "Sound settings";
            this.WindowState = FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.nudFrequency)).EndInit();
            this.pnlDefault.ResumeLayout(false);
            this.pnlDefault.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
