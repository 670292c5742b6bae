using System.Drawing;
using Zenrilin.Library.Controls;


namespace Zenrilin.Client
{
    partial class Scores
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana dla obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Scores));
            this.SplitContainer = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.lvGlobalResults = new Zenrilin.Library.Controls.EXListView();
            this.chLp = new System.Windows.Forms.ColumnHeader();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chLettersSpeed = new System.Windows.Forms.ColumnHeader();
            this.chLettersErr = new System.Windows.Forms.ColumnHeader();
            this.chLettersPoints = new System.Windows.Forms.ColumnHeader();
            this.chNumbersSpeed = new System.Windows.Forms.ColumnHeader();
            this.chNumbersErr = new System.Windows.Forms.ColumnHeader();
            this.chNumbersPoints = new System.Windows.Forms.ColumnHeader();
            this.chMixedSpeed = new System.Windows.Forms.ColumnHeader();
            this.chMixedErr = new System.Windows.Forms.ColumnHeader();
            this.chMixedPoints = new System.Windows.Forms.ColumnHeader();
            this.chTotal = new System.Windows.Forms.ColumnHeader();
            this.lblListNumbers = new System.Windows.Forms.Label();
            this.lblListLetters = new System.Windows.Forms.Label();
            this.lblListMixed = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbBestSpeed3 = new System.Windows.Forms.RadioButton();
            this.rbBestSpeed2 = new System.Windows.Forms.RadioButton();
            this.rbBestSpeed1 = new System.Windows.Forms.RadioButton();
            this.rbCompetitionType3 = new System.Windows.Forms.RadioButton();
            this.rbCompetitionType2 = new System.Windows.Forms.RadioButton();
            this.rbCompetitionType1 = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.lvDetailsResults = new System.Windows.Forms.ListView();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rbDetailsResults = new System.Windows.Forms.RadioButton();
            this.rbGlobalResults = new System.Windows.Forms.RadioButton();
            this.stopWatcher1 = new Zenrilin.Library.Model.StopWatcher();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblUnofficialResult = new System.Windows.Forms.Label();
            this.lblOfficialResults = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer)).BeginInit();
            this.SplitContainer.Panel1.SuspendLayout();
            this.SplitContainer.Panel2.SuspendLayout();
            this.SplitContainer.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // SplitContainer
            // 
            resources.ApplyResources(this.SplitContainer, "SplitContainer");
            this.SplitContainer.Name = "SplitContainer";
            // 
            // SplitContainer.Panel1
            // 
            resources.ApplyResources(this.SplitContainer.Panel1, "SplitContainer.Panel1");
            this.SplitContainer.Panel1.Controls.Add(this.label1);
            this.SplitContainer.Panel1.Controls.Add(this.lvGlobalResults);
            this.SplitContainer.Panel1.Controls.Add(this.lblListNumbers);
            this.SplitContainer.Panel1.Controls.Add(this.lblListLetters);
            this.SplitContainer.Panel1.Controls.Add(this.lblListMixed);
            // 
            // SplitContainer.Panel2
            // 
            resources.ApplyResources(this.SplitContainer.Panel2, "SplitContainer.Panel2");
            this.SplitContainer.Panel2.Controls.Add(this.groupBox1);
            this.SplitContainer.Panel2.Controls.Add(this.rbCompetitionType3);
            this.SplitContainer.Panel2.Controls.Add(this.rbCompetitionType2);
            this.SplitContainer.Panel2.Controls.Add(this.rbCompetitionType1);
            this.SplitContainer.Panel2.Controls.Add(this.label4);
            this.SplitContainer.Panel2.Controls.Add(this.lvDetailsResults);
            this.SplitContainer.Panel2Collapsed = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Gainsboro;
            this.label1.Name = "label1";
            // 
            // lvGlobalResults
            // 
            resources.ApplyResources(this.lvGlobalResults, "lvGlobalResults");
            this.lvGlobalResults.BackColor = System.Drawing.SystemColors.Window;
            this.lvGlobalResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chLp,
            this.chName,
            this.chLettersSpeed,
            this.chLettersErr,
            this.chLettersPoints,
            this.chNumbersSpeed,
            this.chNumbersErr,
            this.chNumbersPoints,
            this.chMixedSpeed,
            this.chMixedErr,
            this.chMixedPoints,
            this.chTotal});
            this.lvGlobalResults.ControlPadding = 4;
            this.lvGlobalResults.FullRowSelect = true;
            this.lvGlobalResults.GridLines = true;
            this.lvGlobalResults.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvGlobalResults.Name = "lvGlobalResults";
            this.lvGlobalResults.OwnerDraw = true;
            this.lvGlobalResults.UseCompatibleStateImageBehavior = false;
            this.lvGlobalResults.View = System.Windows.Forms.View.Details;
            // 
            // chLp
            // 
            resources.ApplyResources(this.chLp, "chLp");
            // 
            // chName
            // 
            resources.ApplyResources(this.chName, "chName");
            // 
            // chLettersSpeed
            // 
            resources.ApplyResources(this.chLettersSpeed, "chLettersSpeed");
            // 
            // chLettersErr
            // 
            resources.ApplyResources(this.chLettersErr, "chLettersErr");
            // 
            // chLettersPoints
            // 
            resources.ApplyResources(this.chLettersPoints, "chLettersPoints");
            // 
            // chNumbersSpeed
            // 
            resources.ApplyResources(this.chNumbersSpeed, "chNumbersSpeed");
            // 
            // chNumbersErr
            // 
            resources.ApplyResources(this.chNumbersErr, "chNumbersErr");
            // 
            // chNumbersPoints
            // 
            resources.ApplyResources(this.chNumbersPoints, "chNumbersPoints");
            // 
            // chMixedSpeed
            // 
            resources.ApplyResources(this.chMixedSpeed, "chMixedSpeed");
            // 
            // chMixedErr
            // 
            resources.ApplyResources(this.chMixedErr, "chMixedErr");
            // 
            // chMixedPoints
            // 
            resources.ApplyResources(this.chMixedPoints, "chMixedPoints");
            // 
            // chTotal
            // 
            resources.ApplyResources(this.chTotal, "chTotal");
            // 
            // lblListNumbers
            // 
            resources.ApplyResources(this.lblListNumbers, "lblListNumbers");
            this.lblListNumbers.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblListNumbers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblListNumbers.ForeColor = System.Drawing.Color.Black;
            this.lblListNumbers.Name = "lblListNumbers";
            // 
            // lblListLetters
            // 
            resources.ApplyResources(this.lblListLetters, "lblListLetters");
            this.lblListLetters.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblListLetters.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblListLetters.ForeColor = System.Drawing.Color.Black;
            this.lblListLetters.Name = "lblListLetters";
            // 
            // lblListMixed
            // 
            resources.ApplyResources(this.lblListMixed, "lblListMixed");
            this.lblListMixed.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblListMixed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblListMixed.ForeColor = System.Drawing.Color.Black;
            this.lblListMixed.Name = "lblListMixed";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.rbBestSpeed3);
            this.groupBox1.Controls.Add(this.rbBestSpeed2);
            this.groupBox1.Controls.Add(this.rbBestSpeed1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rbBestSpeed3
            // 
            resources.ApplyResources(this.rbBestSpeed3, "rbBestSpeed3");
            this.rbBestSpeed3.ForeColor = System.Drawing.Color.Gainsboro;
            this.rbBestSpeed3.Name = "rbBestSpeed3";
            this.rbBestSpeed3.TabStop = true;
            this.rbBestSpeed3.Tag = "Third speed ({0})";
            this.rbBestSpeed3.UseVisualStyleBackColor = true;
            this.rbBestSpeed3.CheckedChanged += new System.EventHandler(this.rbBestSpeed3_CheckedChanged);
            // 
            // rbBestSpeed2
            // 
            resources.ApplyResources(this.rbBestSpeed2, "rbBestSpeed2");
            this.rbBestSpeed2.ForeColor = System.Drawing.Color.Gainsboro;
            this.rbBestSpeed2.Name = "rbBestSpeed2";
            this.rbBestSpeed2.TabStop = true;
            this.rbBestSpeed2.Tag = "Second speed ({0})";
            this.rbBestSpeed2.UseVisualStyleBackColor = true;
            this.rbBestSpeed2.CheckedChanged += new System.EventHandler(this.rbBestSpeed2_CheckedChanged);
            // 
            // rbBestSpeed1
            // 
            resources.ApplyResources(this.rbBestSpeed1, "rbBestSpeed1");
            this.rbBestSpeed1.ForeColor = System.Drawing.Color.Gainsboro;
            this.rbBestSpeed1.Name = "rbBestSpeed1";
            this.rbBestSpeed1.TabStop = true;
            this.rbBestSpeed1.Tag = "Pierwsza szybkość ({0})";
            this.rbBestSpeed1.UseVisualStyleBackColor = true;
            this.rbBestSpeed1.CheckedChanged += new System.EventHandler(this.rbBestSpeed1_CheckedChanged);
            // 
            // rbCompetitionType3
            // 
            resources.ApplyResources(this.rbCompetitionType3, "rbCompetitionType3");
            this.rbCompetitionType3.Name = "rbCompetitionType3";
            this.rbCompetitionType3.UseVisualStyleBackColor = true;
            this.rbCompetitionType3.CheckedChanged += new System.EventHandler(this.rbCompetitionType3_CheckedChanged);
            // 
            // rbCompetitionType2
            // 
            resources.ApplyResources(this.rbCompetitionType2, "rbCompetitionType2");
            this.rbCompetitionType2.Name = "rbCompetitionType2";
            this.rbCompetitionType2.UseVisualStyleBackColor = true;
            this.rbCompetitionType2.CheckedChanged += new System.EventHandler(this.rbCompetitionType2_CheckedChanged);
            // 
            // rbCompetitionType1
            // 
            resources.ApplyResources(this.rbCompetitionType1, "rbCompetitionType1");
            this.rbCompetitionType1.Checked = true;
            this.rbCompetitionType1.Name = "rbCompetitionType1";
            this.rbCompetitionType1.TabStop = true;
            this.rbCompetitionType1.UseVisualStyleBackColor = true;
            this.rbCompetitionType1.CheckedChanged += new System.EventHandler(this.rbCompetitionType1_CheckedChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Gainsboro;
            this.label4.Name = "label4";
            // 
            // lvDetailsResults
            // 
            resources.ApplyResources(this.lvDetailsResults, "lvDetailsResults");
            this.lvDetailsResults.BackColor = System.Drawing.SystemColors.Window;
            this.lvDetailsResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader14,
            this.columnHeader18,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17});
            this.lvDetailsResults.FullRowSelect = true;
            this.lvDetailsResults.GridLines = true;
            this.lvDetailsResults.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvDetailsResults.Name = "lvDetailsResults";
            this.lvDetailsResults.UseCompatibleStateImageBehavior = false;
            this.lvDetailsResults.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader14
            // 
            resources.ApplyResources(this.columnHeader14, "columnHeader14");
            // 
            // columnHeader18
            // 
            resources.ApplyResources(this.columnHeader18, "columnHeader18");
            // 
            // columnHeader15
            // 
            resources.ApplyResources(this.columnHeader15, "columnHeader15");
            // 
            // columnHeader16
            // 
            resources.ApplyResources(this.columnHeader16, "columnHeader16");
            // 
            // columnHeader17
            // 
            resources.ApplyResources(this.columnHeader17, "columnHeader17");
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Controls.Add(this.stopWatcher1);
            this.panel1.Controls.Add(this.SplitContainer);
            this.panel1.Name = "panel1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.rbDetailsResults, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.rbGlobalResults, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // rbDetailsResults
            // 
            resources.ApplyResources(this.rbDetailsResults, "rbDetailsResults");
            this.rbDetailsResults.Name = "rbDetailsResults";
            this.rbDetailsResults.UseVisualStyleBackColor = true;
            this.rbDetailsResults.CheckedChanged += new System.EventHandler(this.rbDetailsResults_CheckedChanged);
            // 
            // rbGlobalResults
            // 
            resources.ApplyResources(this.rbGlobalResults, "rbGlobalResults");
            this.rbGlobalResults.Checked = true;
            this.rbGlobalResults.Name = "rbGlobalResults";
            this.rbGlobalResults.TabStop = true;
            this.rbGlobalResults.UseVisualStyleBackColor = true;
            this.rbGlobalResults.CheckedChanged += new System.EventHandler(this.rbGlobalResults_CheckedChanged);
            // 
            // stopWatcher1
            // 
            resources.ApplyResources(this.stopWatcher1, "stopWatcher1");
            this.stopWatcher1.BackColor = System.Drawing.Color.Transparent;
            this.stopWatcher1.ForeColor = System.Drawing.Color.Gainsboro;
            this.stopWatcher1.Name = "stopWatcher1";
            this.stopWatcher1.TimeStart = System.TimeSpan.Parse("00:01:00");
            this.stopWatcher1.Complete += new System.Action(this.stopWatcher1_Complete);
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.ForeColor = System.Drawing.Color.Gray;
            this.lblTitle.Name = "lblTitle";
            // 
            // lblUnofficialResult
            // 
            resources.ApplyResources(this.lblUnofficialResult, "lblUnofficialResult");
            this.lblUnofficialResult.BackColor = System.Drawing.Color.Gainsboro;
            this.lblUnofficialResult.Name = "lblUnofficialResult";
            // 
            // lblOfficialResults
            // 
            resources.ApplyResources(this.lblOfficialResults, "lblOfficialResults");
            this.lblOfficialResults.BackColor = System.Drawing.Color.Gainsboro;
            this.lblOfficialResults.Name = "lblOfficialResults";
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkSlateGray;
            this.BackgroundGradienStartColor = System.Drawing.Color.DarkGray;
            this.BackgroundGradientEnabled = true;
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lblOfficialResults);
            this.Controls.Add(this.lblUnofficialResult);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Scores";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ScoreResult_Load);
            this.Shown += new System.EventHandler(this.ScoreResult_Shown);
            this.SplitContainer.Panel1.ResumeLayout(false);
            this.SplitContainer.Panel1.PerformLayout();
            this.SplitContainer.Panel2.ResumeLayout(false);
            this.SplitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer)).EndInit();
            this.SplitContainer.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Zenrilin.Library.Model.StopWatcher stopWatcher1;
        private System.Windows.Forms.SplitContainer SplitContainer;
        private System.Windows.Forms.Label label1;
        private EXListView lvGlobalResults;
        private System.Windows.Forms.ColumnHeader chLp;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chLettersSpeed;
        private System.Windows.Forms.ColumnHeader chLettersErr;
        private System.Windows.Forms.ColumnHeader chNumbersSpeed;
        private System.Windows.Forms.ColumnHeader chNumbersErr;
        private System.Windows.Forms.ColumnHeader chMixedSpeed;
        private System.Windows.Forms.ColumnHeader chMixedErr;
        private System.Windows.Forms.Label lblListNumbers;
        private System.Windows.Forms.Label lblListLetters;
        private System.Windows.Forms.Label lblListMixed;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbBestSpeed3;
        private System.Windows.Forms.RadioButton rbBestSpeed2;
        private System.Windows.Forms.RadioButton rbBestSpeed1;
        private System.Windows.Forms.RadioButton rbCompetitionType3;
        private System.Windows.Forms.RadioButton rbCompetitionType2;
        private System.Windows.Forms.RadioButton rbCompetitionType1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListView lvDetailsResults;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.RadioButton rbDetailsResults;
        private System.Windows.Forms.RadioButton rbGlobalResults;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblUnofficialResult;
        private System.Windows.Forms.Label lblOfficialResults;
        public System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ColumnHeader chLettersPoints;
        private System.Windows.Forms.ColumnHeader chNumbersPoints;
        private System.Windows.Forms.ColumnHeader chMixedPoints;
        private System.Windows.Forms.ColumnHeader chTotal;
    }
}
