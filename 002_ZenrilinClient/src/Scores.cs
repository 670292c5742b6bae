/*
 * Shows competition results in a borderless, maximized form with two views. The global list groups
 * competitors by category and gives each row the best-scoring attempt for letters, digits and
 * mixed, plus a total. The details list shows the blocks of one of the current user's attempts. A
 * caller sets User, DataReport and IsUnofficialResults, then calls Show, or later UpdateData, and
 * both paths end in SetControls; User and DataReport must be set first, because SetControls reads
 * both. SetControls fills the global list and calls SetFilterControls, whose radio buttons carry
 * the user's attempts in their Tag and, once checked, lead to ShowMainReport. For official results
 * a countdown closes the form, as does the exit button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Zenrilin.Library.Extensions;
using Zenrilin.Library.Model;

namespace Zenrilin.Client
{
    /// <summary>
    /// Klasa z logiką okna pozwalającego na wyświetlanie wyników w formie globalnej i szczegółowej
    /// </summary>
    public partial class Scores : FormBase
    {
        /// <summary>
        /// Backing field for IsUnofficialResults; only the property setter restyles the form,
        /// writing this field alone changes nothing on screen.
        /// </summary>
        bool isUnofficialResults;
        /// <summary>
        /// Set while SetFilterControls runs. Checking a radio button there raises CheckedChanged,
        /// whose handler calls SetFilterControls again; with the flag set, that nested call only
        /// logs and returns.
        /// </summary>
        bool lockRecurcive;

        /// <summary>
        /// Ustawia lub zwraca informację czy pokazano wyniki ostateczne
        /// </summary>
        public bool IsUnofficialResults
        {
            get { return this.isUnofficialResults; }
            // Applies the mode at once, so setting the same value twice repeats the styling, and
            // each assignment of false starts the countdown again.
            set
            {
                this.isUnofficialResults = value;
                // The title text is copied from one of two labels, lblUnofficialResult or
                // lblOfficialResults, whose text is loaded from the form's resources.
                this.lblTitle.Text = this.isUnofficialResults ? this.lblUnofficialResult.Text : this.lblOfficialResults.Text;
                // Unofficial results keep the gray styling the designer sets; official ones switch
                // the title and the gradient start to saddle brown.
                this.lblTitle.ForeColor = IsUnofficialResults ? Color.Gray : Color.SaddleBrown;
                this.BackgroundGradienStartColor = IsUnofficialResults ? Color.DarkGray : Color.SaddleBrown  ;
                this.BackgroundGradienEndColor = Color.Black;
                // Unofficial results hide the view switch and the countdown, so only the global
                // list can be seen.
                this.rbDetailsResults.Visible = !value;
                this.rbGlobalResults.Visible = !value;
                this.stopWatcher1.Visible = !value;
                if (!value)
                {
                    // TimeSpan(hours, minutes, seconds): a setting of 2 gives 00:02:00, replacing
                    // the one minute set by the designer. When the countdown completes,
                    // stopWatcher1_Complete closes the form.
                    this.stopWatcher1.TimeStart = new TimeSpan(0, Configuration.TimeForPreviewResults, 0);
                    this.stopWatcher1.Start();
                }
            }
        }



        /// <summary>
        /// Inicjalizuje standardowe kontrolki formy
        /// </summary>
        public Scores()
        {
            // Assigned before InitializeComponent, so the log exists before any handler wired up
            // there can run.
            Log = new Log(null);
            this.InitializeComponent();
            Log.Write(LogLevel.Debug, "Contructor", new object[] { });
        }

        /// <summary>
        /// Wypełnia kontrolki danymi i pokazuje okno
        /// </summary>
        /// <param name="owner">właściciel okna</param>
        public void Show(IWin32Window owner)
        {
            Log.Write(LogLevel.Debug, "Show() Start", new object[] { });
            SetControls();
            // Controls are filled before the form appears. If showing with the owner throws, it
            // tries again without one; if that also throws, the failure is only logged, the form
            // stays hidden and the caller gets no exception.
            try { base.Show(owner); }
            catch
            {
                Log.Write(LogLevel.Warning, "base.Show(owner), probuje bez podania ownera", new object[] { });
                try { base.Show(); }
                catch (Exception ex) { Log.Write(LogLevel.Warning, "base.Show(). błąd {0}", new object[] { ex.Message }); }
            }
            Log.Write(LogLevel.Debug, "Show() Stop", new object[] { });
        }

        /// <summary>
        /// Metoda wykonujca odświerzenie danych
        /// </summary>
        /// <param name="data">nowe dane wyników</param>
        public void UpdateData(List<CompetitionReport> data)
        {
            Log.Write(LogLevel.Debug, "UpdateData() Start", new object[] { });

            // The list is replaced, not merged, and SetControls rebuilds the global list from it.
            DataReport = data;
            // Controls must be changed on the thread that created the form; from another thread,
            // Invoke runs SetControls there and blocks this thread until it returns.
            if (!InvokeRequired)
                SetControls();
            else
                Invoke(new EventHandler((object e, EventArgs i) => SetControls()));

            Log.Write(LogLevel.Debug, "UpdateData() Stop", new object[] { });
        }

        /// <summary>
        /// One report per competitor; SetControls and the type handlers need exactly one entry
        /// whose UserId matches User.
        /// </summary>
        private List<CompetitionReport> m_DataReport;
        /// <summary>
        /// Ustawia lub zwraca dane wyników
        /// </summary>
        public List<CompetitionReport> DataReport
        {
            get { return this.m_DataReport; }
            set { this.m_DataReport = value; }
        }

        /// <summary>
        /// Competitor whose row is drawn in blue and whose attempts fill the filter buttons; its
        /// CompetitionType picks the type selected first.
        /// </summary>
        private User m_User;
        /// <summary>
        /// Ustawia lub zwraca dane użytkownika dla którego pokazać wyniki
        /// </summary>
        public User User
        {
            get { return this.m_User; }
            set { this.m_User = value; }
        }

        /// <summary>
        /// zarządza nową listą
        /// wypełniając dane zgodnie z filtrem
        /// </summary>
        private void SetControls()
        {
            Log.Write(LogLevel.Debug, "SetControls() Start", new object[] { });

            // Layout is suspended while the list is rebuilt and resumed once, after all rows
            // exist.
            this.SuspendLayout();
            // globals
            lvGlobalResults.SuspendLayout();
            lvGlobalResults.Items.Clear();

            var dane = DataReport.GetAsGrouped();
            // Groups are sorted by category label, and each gets a ListView group keyed by the
            // category's ToString value.
            foreach (var gr in dane.OrderBy(o => o.Category.GetLabel()))
            {
                var grItem = this.lvGlobalResults.Groups.Add(gr.Category.ToString(), gr.Category.GetLabel());
                // Rank restarts at 1 in each group and follows the order of gr.Items, so the first
                // row of every category is numbered 1.
                int index = 1;
                foreach (var result in gr.Items)
                {
                    // The current user's row is drawn in blue, every other row in black.
                    Color color = (result.UserId == this.User.UserId ? foreColorMarkCell : foreColorCell);

                    var item = this.lvGlobalResults.Items.Add(new Zenrilin.Library.Controls.EXListViewItem(index.ToString()));
                    item.Group = grItem;
                    item.UseItemStyleForSubItems = false;
                    item.ForeColor = color;
                    // The flag is looked up by lower-cased region id at size 16 and scaled to 18
                    // by 18 for the name cell.
                    var image = global::Zenrilin.Library.Model.ImageResources.Flags[result.Country.RegionId.ToLower(), 16].ResizeImage(18, 18);
                    var sub = new Zenrilin.Library.Controls.EXImageListViewSubItem(result.Name, image, color, backroundCell);
                    item.SubItems.Add(sub);

                    // Each type fills three cells, speed, errors and points, from the attempt with
                    // the most points. OrderByDescending keeps list order among ties, so for
                    // points 5.0, 8.5 and 8.5 the first 8.5 wins. The Count check means best comes
                    // from a non-empty list.
                    if (result.GroupItems.ContainsKey(CompetitionType.Letters) && result.GroupItems[CompetitionType.Letters].Count > 0)
                    {
                        var best = result.GroupItems[CompetitionType.Letters].OrderByDescending(o => o.Points).FirstOrDefault();
                        item.SubItems.Add(best.Speed.ToString(), color, backroundCell, fontPoints);
                        item.SubItems.Add(best.ErrorCount.ToString(), color, backroundCell, fontPoints);
                        // The format "#0.0" gives one decimal, for example 12 becomes "12.0" and
                        // 0.5 stays "0.5"; the points cell is shaded with backroundMarkCell.
                        item.SubItems.Add(best.Points.ToString("#0.0"), color, backroundMarkCell, fontPoints);
                    }
                    else
                    {
                        // A type with no attempts still adds three dash cells, so every row has
                        // twelve cells and the later values stay under their own columns.
                        item.SubItems.Add("-", color, backroundCell, item.Font);
                        item.SubItems.Add("-", color, backroundCell, item.Font);
                        item.SubItems.Add("-", color, backroundMarkCell, item.Font);
                    }

                    if (result.GroupItems.ContainsKey(CompetitionType.Digits) && result.GroupItems[CompetitionType.Digits].Count > 0)
                    {
                        var best = result.GroupItems[CompetitionType.Digits].OrderByDescending(o => o.Points).FirstOrDefault();
                        item.SubItems.Add(best.Speed.ToString(), color, backroundCell, fontPoints);
                        item.SubItems.Add(best.ErrorCount.ToString(), color, backroundCell, fontPoints);
                        item.SubItems.Add(best.Points.ToString("#0.0"), color, backroundMarkCell, fontPoints);
                    }
                    else
                    {
                        item.SubItems.Add("-", color, backroundCell, item.Font);
                        item.SubItems.Add("-", color, backroundCell, item.Font);
                        item.SubItems.Add("-", color, backroundMarkCell, item.Font);
                    }

                    if (result.GroupItems.ContainsKey(CompetitionType.Mixed) && result.GroupItems[CompetitionType.Mixed].Count > 0)
                    {
                        var best = result.GroupItems[CompetitionType.Mixed].OrderByDescending(o => o.Points).FirstOrDefault();
                        item.SubItems.Add(best.Speed.ToString(), color, backroundCell, fontPoints);
                        item.SubItems.Add(best.ErrorCount.ToString(), color, backroundCell, fontPoints);
                        item.SubItems.Add(best.Points.ToString("#0.0"), color, backroundMarkCell, fontPoints);
                    }
                    else
                    {
                        item.SubItems.Add("-", color, backroundCell, item.Font);
                        item.SubItems.Add("-", color, backroundCell, item.Font);
                        item.SubItems.Add("-", color, backroundMarkCell, item.Font);
                    }
                    // The last cell holds the competitor's overall result.Points, in bold with the
                    // darker backroundMarkCell2 shade.
                    item.SubItems.Add(result.Points.ToString("#0.0"), color, backroundMarkCell2, fontBoldPoints);
                    index++;
                }
            }

            lvGlobalResults.ResumeLayout();
            this.ResumeLayout();

            // Single throws unless exactly one report belongs to the current user. The user's own
            // CompetitionType decides which type's attempts fill the filter buttons first.
            var rep = DataReport.Where(o => o.UserId == User.UserId).Single();
            SetFilterControls(rep, this.User.CompetitionType);

            Log.Write(LogLevel.Debug, "SetControls() Stop", new object[] { });

        }

        /// <summary>
        /// Fonts and colours shared by both lists: backroundMarkCell shades points and error cells,
        /// backroundMarkCell2 the total, and foreColorMarkCell marks the current user.
        /// </summary>
        Font fontPoints = new Font(FontFamily.GenericMonospace, 9, FontStyle.Regular);
        Font fontBoldPoints = new Font(FontFamily.GenericMonospace, 9, FontStyle.Bold);
        Color backroundMarkCell = Color.FromArgb(248, 248, 248);
        Color backroundMarkCell2 = Color.FromArgb(238, 238, 238);
        Color backroundCell = Color.White;
        Color foreColorCell = Color.Black;
        Color foreColorMarkCell = Color.Blue;

        /// <summary>
        /// Buduje szczegółowy raport bloków
        /// dla wybranego wyniku użytkownika
        /// </summary>
        /// <param name="reportItem"></param>
        private void ShowMainReport(CompetitionReportItem reportItem)
        {
            Log.Write(LogLevel.Debug, "ShowMainReport() Start", new object[] { });

            // Any exception is swallowed, leaving the list with whatever rows were added before
            // it; only the Stop line is logged afterwards.
            try
            {
                // One row per block, numbered from 1, holding the received text, the response
                // text, the differences and that block's error count.
                this.lvDetailsResults.Items.Clear();
                int id = 1;
                foreach (var data in reportItem.Blocks)
                {
                    var itemLv = this.lvDetailsResults.Items.Add(new System.Windows.Forms.ListViewItem(id.ToString()));
                    itemLv.UseItemStyleForSubItems = false;
                    itemLv.Font = fontPoints;
                    itemLv.SubItems.Add(data.ReceivedData, foreColorCell, Color.Transparent, fontPoints);
                    itemLv.SubItems.Add(data.ResponseData, foreColorCell, Color.Transparent, fontPoints);
                    itemLv.SubItems.Add(data.MapDifferences, foreColorCell, Color.Transparent, fontPoints);
                    itemLv.SubItems.Add(data.ErrorCount.ToString(), foreColorCell, backroundMarkCell, fontPoints);
                    id++;
                }

                // An empty spacer row, then a total row whose first three cells are blank, with
                // "Total:" in the fourth column and the attempt's ErrorCount in the fifth.
                this.lvDetailsResults.Items.Add("");
                var itemTotal = this.lvDetailsResults.Items.Add(new System.Windows.Forms.ListViewItem(""));
                itemTotal.Font = fontPoints;
                itemTotal.UseItemStyleForSubItems = false;
                itemTotal.SubItems.Add("");
                itemTotal.SubItems.Add("");
                itemTotal.SubItems.Add("Total:", foreColorCell, Color.Transparent, fontBoldPoints);
                itemTotal.SubItems.Add(reportItem.ErrorCount.ToString(), foreColorCell, backroundMarkCell, fontBoldPoints);
            }
            catch { }
            Log.Write(LogLevel.Debug, "ShowMainReport() Stop", new object[] { });

        }

        /// <summary>
        /// Ustawia sterowniki filtra dostepne dla
        /// wyszczególnionego raportu i typu rankingu
        /// </summary>
        /// <param name="report"></param>
        /// <param name="type"></param>
        private void SetFilterControls(CompetitionReport report, CompetitionType type)
        {
            Log.Write(LogLevel.Debug, "SetFilterControls() Start", new object[] { });
            // A nested call, made while lockRecurcive is set, skips everything below.
            if (!lockRecurcive)
            {
                SuspendLayout();
                lockRecurcive = true;
                // reset
                this.rbCompetitionType1.Enabled = false;
                this.rbCompetitionType2.Enabled = false;
                this.rbCompetitionType3.Enabled = false;

                // Tags are reset to format strings before Checked is cleared, so the
                // CheckedChanged raised by unchecking finds a string rather than an attempt, and
                // the speed handlers do nothing. The format string is needed again because a
                // previous run replaced each filled Tag with an attempt.
                this.rbBestSpeed1.Enabled = false;
                this.rbBestSpeed1.Tag = "First speed ({0})"; 
                this.rbBestSpeed1.Checked = false;
                this.rbBestSpeed2.Enabled = false;
                this.rbBestSpeed2.Tag = "Second speed ({0})"; 
                this.rbBestSpeed2.Checked = false;
                this.rbBestSpeed3.Enabled = false;
                this.rbBestSpeed3.Tag = "Third speed ({0})"; 
                this.rbBestSpeed3.Checked = false;

                // Only types with at least one attempt get their button enabled. The requested
                // type is also checked, and its first three attempts fill the speed buttons in
                // list order.
                foreach (var itemType in report.GroupItems.Keys)
                {
                    if (report.GroupItems[itemType].Count > 0)
                    {
                        // The enum's integer value plus one must name an existing radio button.
                        // This must agree with the handlers, which map rbCompetitionType1 to
                        // Letters, rbCompetitionType2 to Digits and rbCompetitionType3 to Mixed.
                        // Find searches nested containers, and Single throws if no control
                        // matches.
                        var rb = (RadioButton)base.Controls.Find(string.Format("rbCompetitionType{0}", (int)itemType + 1), true).Single();
                        rb.Enabled = true;

                        // If the requested type has no attempts, no type button is checked and all
                        // three speed buttons stay disabled.
                        if (itemType == type)
                        {
                            rb.Checked = true;
                            int index = 0;
                            foreach (var item in report.GroupItems[itemType].Take(3))
                            {
                                // Only rbBestSpeed1 to rbBestSpeed3 exist, so only the first
                                // three items of a type get a button.
                                var rbs = (RadioButton)base.Controls.Find(string.Format("rbBestSpeed{0}", index + 1), true).Single();
                                rbs.Enabled = true;
                                // The text is built from the format in Tag before Tag is replaced
                                // by the attempt; with a speed of 240, the first button reads
                                // "First speed (240)".
                                rbs.Text = string.Format(rbs.Tag.ToString() , item.Speed);
                                rbs.Tag = item;
                                // Every speed button was unchecked during the reset, so checking
                                // the first one raises CheckedChanged, and its handler shows this
                                // attempt's blocks.
                                if (index == 0) rbs.Checked = true;

                                index++;
                            }
                        }
                    }
                }
                ResumeLayout();
                // Released at the end, so later clicks on the type buttons run SetFilterControls
                // in full.
                lockRecurcive = false;
            }

            Log.Write(LogLevel.Debug, "SetFilterControls() Stop", new object[] { });

        }


        private void lvResults_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            Log.Write(LogLevel.Debug, "lvResults_ColumnWidthChanging() Start", new object[] { });

            SetLabels();

            Log.Write(LogLevel.Debug, "lvResults_ColumnWidthChanging() Stop", new object[] { });
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Log.Write(LogLevel.Debug, "button1_Click() Start", new object[] { });

            this.AllowClose = true;
            this.Close();

            Log.Write(LogLevel.Debug, "button1_Click() Stop", new object[] { });
        }

        /// <summary>
        /// Positions the header labels once the column widths have been loaded from resources, and
        /// opens on the global view.
        /// </summary>
        private void ScoreResult_Load(object sender, EventArgs e)
        {
            Log.Write(LogLevel.Debug, "ScoreResult_Load() Start", new object[] { });

            SetLabels();
            this.SplitContainer.Panel2Collapsed = true;

            Log.Write(LogLevel.Debug, "ScoreResult_Load() Stop", new object[] { });
        }
          
        /// <summary>
        /// Lines up the Letters, Digits and Mixed labels above their columns, each starting where
        /// the previous one ends, so it must run again whenever a column width changes.
        /// </summary>
        private void SetLabels()
        {
            Log.Write(LogLevel.Debug, "SetLabels() Start", new object[] { });

            // Each header label spans the three columns of its type and sits after the rank and
            // name columns. For example, with chLp 40, chName 200, list Left 10 and three 60-wide
            // letter columns, Letters starts at 250 with width 180, and Digits starts at 430.
            this.lblListLetters.Width = this.chLettersErr.Width + this.chLettersSpeed.Width + this.chLettersPoints.Width;
            // The labels and lvGlobalResults share SplitContainer.Panel1, so the list's Left is in
            // the same coordinates as the labels' Left.
            this.lblListLetters.Left = this.chLp.Width + this.chName.Width + this.lvGlobalResults.Left;

            this.lblListNumbers.Width = this.chNumbersErr.Width + this.chNumbersSpeed.Width + this.chNumbersPoints.Width;
            this.lblListNumbers.Left = this.chLp.Width + this.chName.Width + this.lvGlobalResults.Left + this.lblListLetters.Width;

            this.lblListMixed.Width = this.chMixedErr.Width + this.chMixedSpeed.Width + this.chMixedPoints.Width;
            this.lblListMixed.Left = this.chLp.Width + this.chName.Width + this.lvGlobalResults.Left + this.lblListLetters.Width + this.lblListNumbers.Width;

            Log.Write(LogLevel.Debug, "SetLabels() Stop", new object[] { });

        }

        private void lvResults_SizeChanged(object sender, EventArgs e)
        {
            Log.Write(LogLevel.Debug, "lvResults_SizeChanged() Start", new object[] { });

            SetLabels();

            Log.Write(LogLevel.Debug, "lvResults_SizeChanged() Stop", new object[] { });
        }

        private void lvResults_ClientSizeChanged(object sender, EventArgs e)
        {
            Log.Write(LogLevel.Debug, "lvResults_ClientSizeChanged() Start", new object[] { });

            SetLabels();

            Log.Write(LogLevel.Debug, "lvResults_ClientSizeChanged() Stop", new object[] { });
        }

        private void lvResults_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            Log.Write(LogLevel.Debug, "lvResults_ColumnWidthChanged() Start", new object[] { });

            SetLabels();

            Log.Write(LogLevel.Debug, "lvResults_ColumnWidthChanged() Stop", new object[] { });
        }

        private void rbGlobalResults_CheckedChanged(object sender, EventArgs e)
        {
            Log.Write(LogLevel.Debug, "rbGlobalResults_CheckedChanged() Start", new object[] { });

            // This and the next handler switch between the global list and the details. Each shows
            // its panel too: Mono's SplitContainer, unlike .NET's, can collapse both.
            this.SplitContainer.Panel2Collapsed = true;
            this.SplitContainer.Panel1Collapsed = false;

            Log.Write(LogLevel.Debug, "rbGlobalResults_CheckedChanged() Stop", new object[] { });
        }

        private void rbDetailsResults_CheckedChanged(object sender, EventArgs e)
        {
            Log.Write(LogLevel.Debug, "rbDetailsResults_CheckedChanged() Start", new object[] { });

            this.SplitContainer.Panel1Collapsed = true;
            this.SplitContainer.Panel2Collapsed = false;

            Log.Write(LogLevel.Debug, "rbDetailsResults_CheckedChanged() Stop", new object[] { });
        }

        private void rbCompetitionType1_CheckedChanged(object sender, EventArgs e)
        {
            Log.Write(LogLevel.Debug, "rbCompetitionType1_CheckedChanged() Start", new object[] { });

            // Runs on both checking and unchecking, and rebuilds the filter for Letters. The
            // user's report is looked up again each time, and Single throws unless there is
            // exactly one. Inside SetFilterControls, the lock turns this call into a no-op.
            var report = DataReport.Where(o => o.UserId == User.UserId).Single();

            SetFilterControls(report, CompetitionType.Letters);

            Log.Write(LogLevel.Debug, "rbCompetitionType1_CheckedChanged() Stop", new object[] { });
        }

        private void rbCompetitionType2_CheckedChanged(object sender, EventArgs e)
        {
            Log.Write(LogLevel.Debug, "rbCompetitionType2_CheckedChanged() Start", new object[] { });

            // Same as the Letters handler, for Digits.
            var report = DataReport.Where(o => o.UserId == User.UserId).Single();

            SetFilterControls(report, CompetitionType.Digits);

            Log.Write(LogLevel.Debug, "rbCompetitionType2_CheckedChanged() Stop", new object[] { });
        }

        private void rbCompetitionType3_CheckedChanged(object sender, EventArgs e)
        {
            Log.Write(LogLevel.Debug, "rbCompetitionType3_CheckedChanged() Start", new object[] { });

            // Same as the Letters handler, for Mixed.
            var report = DataReport.Where(o => o.UserId == User.UserId).Single();

            SetFilterControls(report, CompetitionType.Mixed);

            Log.Write(LogLevel.Debug, "rbCompetitionType3_CheckedChanged() Stop", new object[] { });
        }

        private void rbBestSpeed1_CheckedChanged(object sender, EventArgs e)
        {
            // Tag holds an attempt only after SetFilterControls has filled this button; while it
            // still holds the format string, nothing happens. ShowMainReport clears and refills
            // the details list on each call.
            if (((RadioButton)sender).Tag != null && ((RadioButton)sender).Tag is CompetitionReportItem)
                ShowMainReport((CompetitionReportItem)((RadioButton)sender).Tag);
        }

        private void rbBestSpeed2_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as the first speed button.
            if (((RadioButton)sender).Tag != null && ((RadioButton)sender).Tag is CompetitionReportItem)
                ShowMainReport((CompetitionReportItem)((RadioButton)sender).Tag);
        }

        private void rbBestSpeed3_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as the first speed button.
            if (((RadioButton)sender).Tag != null && ((RadioButton)sender).Tag is CompetitionReportItem)
                ShowMainReport((CompetitionReportItem)((RadioButton)sender).Tag);
        }

        private void stopWatcher1_Complete()
        {
            Log.Write(LogLevel.Debug, "stopWatcher1_Complete() Start", new object[] { });

            // Sets DialogResult to OK before Close, whether the countdown ran out or btnExit_Click
            // called this method.
            AllowClose = true;
            DialogResult = DialogResult.OK;
            this.Close();

            Log.Write(LogLevel.Debug, "stopWatcher1_Complete() Stop", new object[] { });

        }
        private void ScoreResult_Shown(object sender, EventArgs e)
        {
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // The countdown is stopped first, then the form closes the same way as when the
            // countdown completes.
            this.stopWatcher1.Stop();
            this.stopWatcher1_Complete();
        }
    }
}
