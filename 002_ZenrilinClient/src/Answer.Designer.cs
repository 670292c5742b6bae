namespace Zenrilin.Client
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class Answer
    {
        private Panel pnlTop;
        private Label lblCompetitionName;
        private Library.Model.StopWatcher stopWatcher;
        private FlowLayoutPanel flpAnswers;
        private Panel pnlBottom;
        private Button btnOK;

        private void InitializeComponent()
        {
            this.pnlTop = new Panel();
            this.lblCompetitionName = new Label();
            this.stopWatcher = new Library.Model.StopWatcher();
            this.flpAnswers = new FlowLayoutPanel();
            this.pnlBottom = new Panel();
            this.btnOK = new Button();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();

            this.pnlTop.BackColor = Color.Transparent;
            this.pnlTop.Controls.Add(this.lblCompetitionName);
            this.pnlTop.Controls.Add(this.stopWatcher);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(800, 60);

            this.lblCompetitionName.AutoSize = true;
            this.lblCompetitionName.BackColor = Color.Transparent;
            this.lblCompetitionName.Font = new Font("Microsoft Sans Serif", 24F);
            this.lblCompetitionName.ForeColor = Color.WhiteSmoke;
            this.lblCompetitionName.Location = new Point(20, 12);
            this.lblCompetitionName.Name = "lblCompetitionName";

            this.stopWatcher.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.stopWatcher.BackColor = Color.Transparent;
            this.stopWatcher.Font = new Font("Microsoft Sans Serif", 24F);
            this.stopWatcher.ForeColor = Color.Gainsboro;
            this.stopWatcher.Location = new Point(660, 8);
            this.stopWatcher.Name = "stopWatcher";
            this.stopWatcher.Size = new Size(120, 45);
            this.stopWatcher.Complete += new System.Action(this.StopWatcher_Complete);

            this.flpAnswers.AutoScroll = true;
            this.flpAnswers.BackColor = Color.Transparent;
            this.flpAnswers.Dock = DockStyle.Fill;
            this.flpAnswers.Name = "flpAnswers";
            this.flpAnswers.Padding = new Padding(10);

            this.pnlBottom.BackColor = Color.Transparent;
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(800, 60);

            this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOK.Location = new Point(680, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(100, 35);
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);

            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.DarkSlateGray;
            this.BackgroundGradienStartColor = Color.DarkGray;
            this.BackgroundGradientEnabled = true;
            this.ClientSize = new Size(800, 600);
            this.Font = new Font("Microsoft Sans Serif", 12F);
            this.Controls.Add(this.flpAnswers);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Answer";
            this.Text = "Answer";
            this.WindowState = FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.Answer_Shown);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
