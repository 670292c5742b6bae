namespace Zenrilin.Client
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class CompetitionComplete
    {
        private Label lblInfo;
        public TableLayoutPanel tblControls;
        private Button btnPrintReport;
        private Button btnRestart;
        private Button btnExit;

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.tblControls = new TableLayoutPanel();
            this.btnPrintReport = new Button();
            this.btnRestart = new Button();
            this.btnExit = new Button();
            this.tblControls.SuspendLayout();
            this.SuspendLayout();

            this.lblInfo.Anchor = AnchorStyles.None;
            this.lblInfo.BackColor = Color.Transparent;
            this.lblInfo.Font = new Font("Microsoft Sans Serif", 28F);
            this.lblInfo.ForeColor = Color.WhiteSmoke;
            this.lblInfo.Location = new Point(50, 200);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(700, 80);
            this.lblInfo.Text = "The competition is complete";
            this.lblInfo.TextAlign = ContentAlignment.MiddleCenter;

            this.tblControls.Anchor = AnchorStyles.None;
            this.tblControls.BackColor = Color.Transparent;
            this.tblControls.ColumnCount = 3;
            this.tblControls.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3F));
            this.tblControls.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3F));
            this.tblControls.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3F));
            this.tblControls.Controls.Add(this.btnPrintReport, 0, 0);
            this.tblControls.Controls.Add(this.btnRestart, 1, 0);
            this.tblControls.Controls.Add(this.btnExit, 2, 0);
            this.tblControls.Location = new Point(175, 320);
            this.tblControls.Name = "tblControls";
            this.tblControls.RowCount = 1;
            this.tblControls.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblControls.Size = new Size(450, 50);

            this.btnPrintReport.Dock = DockStyle.Fill;
            this.btnPrintReport.Name = "btnPrintReport";
            this.btnPrintReport.TabIndex = 0;
            this.btnPrintReport.Text = "Print report";
            this.btnPrintReport.UseVisualStyleBackColor = true;
            this.btnPrintReport.Click += new System.EventHandler(this.BtnPrintReport_Click);

            this.btnRestart.Dock = DockStyle.Fill;
            this.btnRestart.Name = "btnRestart";
            this.btnRestart.TabIndex = 1;
            this.btnRestart.Text = "Restart";
            this.btnRestart.UseVisualStyleBackColor = true;
            this.btnRestart.Click += new System.EventHandler(this.BtnRestart_Click);

            this.btnExit.Dock = DockStyle.Fill;
            this.btnExit.Name = "btnExit";
            this.btnExit.TabIndex = 2;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.BtnExit_Click);

            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.DarkSlateGray;
            this.BackgroundGradienStartColor = Color.DarkGray;
            this.BackgroundGradientEnabled = true;
            this.ClientSize = new Size(800, 600);
            this.Font = new Font("Microsoft Sans Serif", 12F);
            this.Controls.Add(this.tblControls);
            this.Controls.Add(this.lblInfo);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CompetitionComplete";
            this.Text = "Competition complete";
            this.WindowState = FormWindowState.Maximized;
            this.tblControls.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
