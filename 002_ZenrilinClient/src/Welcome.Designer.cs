namespace Zenrilin.Client
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class Welcome
    {
        private Panel pnlDefault;
        private Label label1;
        private Library.Model.LanguageComboBox cmbLanguage;
        private Button btnOK;
        private Label lblTitle;
        public Button btnExit;

        private void InitializeComponent()
        {
            this.pnlDefault = new Panel();
            this.label1 = new Label();
            this.cmbLanguage = new Library.Model.LanguageComboBox();
            this.btnOK = new Button();
            this.lblTitle = new Label();
            this.btnExit = new Button();
            this.pnlDefault.SuspendLayout();
            this.SuspendLayout();

            this.pnlDefault.Anchor = AnchorStyles.None;
            this.pnlDefault.BackColor = Color.Transparent;
            this.pnlDefault.Controls.Add(this.label1);
            this.pnlDefault.Controls.Add(this.cmbLanguage);
            this.pnlDefault.Controls.Add(this.btnOK);
            this.pnlDefault.Location = new Point(200, 220);
            this.pnlDefault.Name = "pnlDefault";
            this.pnlDefault.Size = new Size(400, 160);
            this.pnlDefault.TabIndex = 0;

            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Gainsboro;
            this.label1.Location = new Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Text = "Language";

            this.cmbLanguage.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbLanguage.DropDownHeight = 350;
            this.cmbLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLanguage.ItemHeight = 26;
            this.cmbLanguage.Location = new Point(10, 35);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new Size(380, 32);
            this.cmbLanguage.TabIndex = 0;

            this.btnOK.Location = new Point(290, 110);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(100, 35);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);

            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 24F);
            this.lblTitle.ForeColor = Color.Gray;
            this.lblTitle.Location = new Point(20, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Welcome";

            this.btnExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExit.ForeColor = SystemColors.ButtonFace;
            this.btnExit.Location = new Point(680, 20);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(100, 35);
            this.btnExit.TabIndex = 2;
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
            this.Name = "Welcome";
            this.Text = "Welcome";
            this.WindowState = FormWindowState.Maximized;
            this.pnlDefault.ResumeLayout(false);
            this.pnlDefault.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
