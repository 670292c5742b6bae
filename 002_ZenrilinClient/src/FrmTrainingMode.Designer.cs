namespace Zenrilin.Client
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class FrmTrainingMode
    {
        private Panel pnlDefault;
        private Label lblInfo;
        private Label label1;
        private Label lblSound;
        private Button btnOK;
        private Label lblTitle;
        public Button btnExit;

        private void InitializeComponent()
        {
            this.pnlDefault = new Panel();
            this.lblInfo = new Label();
            this.label1 = new Label();
            this.lblSound = new Label();
            this.btnOK = new Button();
            this.lblTitle = new Label();
            this.btnExit = new Button();
            this.pnlDefault.SuspendLayout();
            this.SuspendLayout();

            this.pnlDefault.Anchor = AnchorStyles.None;
            this.pnlDefault.BackColor = Color.Transparent;
            this.pnlDefault.Controls.Add(this.lblInfo);
            this.pnlDefault.Controls.Add(this.label1);
            this.pnlDefault.Controls.Add(this.lblSound);
            this.pnlDefault.Controls.Add(this.btnOK);
            this.pnlDefault.Location = new Point(150, 190);
            this.pnlDefault.Name = "pnlDefault";
            this.pnlDefault.Size = new Size(500, 220);
            this.pnlDefault.TabIndex = 0;

            this.lblInfo.ForeColor = Color.Gainsboro;
            this.lblInfo.Location = new Point(10, 10);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(480, 60);
            this.lblInfo.Text = "The training runs as a competition: Letters, Digits and Mixed, at the speeds you choose.";

            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Gainsboro;
            this.label1.Location = new Point(10, 85);
            this.label1.Name = "label1";
            this.label1.Text = "Sound";

            this.lblSound.BackColor = Color.DimGray;
            this.lblSound.ForeColor = Color.Gainsboro;
            this.lblSound.Location = new Point(10, 110);
            this.lblSound.Name = "lblSound";
            this.lblSound.Size = new Size(480, 30);
            this.lblSound.TextAlign = ContentAlignment.MiddleLeft;

            this.btnOK.Location = new Point(390, 175);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(100, 35);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Start";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);

            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 24F);
            this.lblTitle.ForeColor = Color.Gray;
            this.lblTitle.Location = new Point(20, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Training";

            this.btnExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExit.ForeColor = SystemColors.ButtonFace;
            this.btnExit.Location = new Point(680, 20);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(100, 35);
            this.btnExit.TabIndex = 1;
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
            this.Name = "FrmTrainingMode";
            this.Text = "Training";
            this.WindowState = FormWindowState.Maximized;
            this.pnlDefault.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
