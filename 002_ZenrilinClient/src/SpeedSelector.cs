/*
 * A full-screen dialog lets the user pick up to ten receiving speeds for a competition from four
 * checked lists, whose item texts are loaded from resources. The SpeedReceiving getter parses the
 * checked items of all four lists into integers, and the setter maps each speed back to an item
 * index by arithmetic and checks it. A shared ItemCheck handler on all four lists enforces the
 * ten-item cap by reading the getter before each change. OK accepts the dialog only when at least
 * one speed is checked, while Exit just raises OnExit for the caller.
 */
namespace Zenrilin.Client
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Linq;
  using System.Text;
  using System.Windows.Forms;
  using Zenrilin.Library.Extensions;
  using Zenrilin.Library.Model;

  /// <summary>
  /// Okno wyboru prędkości odbioru dla konkursu
  /// </summary>
  public class SpeedSelector : FormBase
  {
    #region Event

    /// <summary>
    /// Zdarzenie wywolane po kliknięciu przycisku wyjścia.
    /// </summary>
    public event Action OnExit;

    #endregion Event

    #region Properties

    /// <summary>
    /// pobierz lub ustaw wybrane prędkości odbioru
    /// </summary>
    public List<int> SpeedReceiving
    {
      // Rebuilds the list on every call, in list order 1 to 4 and item order within each list;
      // int.Parse throws FormatException if any checked item text is not an integer.
      get
      {
        List<int> competitionSpeed = new List<int>();

        IEnumerable<int> speedPart1 = cblPart1.CheckedItems.Cast<string>().Select(o => int.Parse(o));
        IEnumerable<int> speedPart2 = cblPart2.CheckedItems.Cast<string>().Select(o => int.Parse(o));
        IEnumerable<int> speedPart3 = cblPart3.CheckedItems.Cast<string>().Select(o => int.Parse(o));
        IEnumerable<int> speedPart4 = cblPart4.CheckedItems.Cast<string>().Select(o => int.Parse(o));

        competitionSpeed.AddRange(speedPart1);
        competitionSpeed.AddRange(speedPart2);
        competitionSpeed.AddRange(speedPart3);
        competitionSpeed.AddRange(speedPart4);

        return competitionSpeed;
      }

      // Only adds checks and never clears existing ones; a null value does nothing and speeds
      // above 400 are skipped. Because SetItemChecked raises ItemCheck, the ten-item cap also
      // applies to speeds set here.
      set
      {
        if (value != null)
        {
          foreach (int speed in value)
          {
            if (speed <= 100)
            {
              // Speeds up to 100 map to a cblPart1 index by integer division; 70 gives 7 - 2 =
              // index 5. Speeds below 20 give a negative index, and SetItemChecked throws
              // ArgumentOutOfRangeException.
              this.cblPart1.SetItemChecked((speed / 10) - 2, true);
            }
            else if (speed <= 200)
            {
              // 150 gives 15 - 11 = index 4 and 200 gives index 9, the last of the ten items; 155
              // lands on the same index as 150, and 101 to 109 give -1, which throws.
              this.cblPart2.SetItemChecked((speed / 10) - 11, true);
            }
            else if (speed <= 300)
            {
              // 300 gives 30 - 21 = index 9, the last item, and 210 gives index 0.
              this.cblPart3.SetItemChecked((speed / 10) - 21, true);
            }
            else if (speed <= 400)
            {
              // 400 gives 40 - 31 = index 9, and 310 gives index 0.
              this.cblPart4.SetItemChecked((speed / 10) - 31, true);
            }
          }
        }
      }
    }

    /// <summary>
    /// pobierz typ konkursu
    /// </summary>
    public CompetitionType CompetitionType
    {
      get
      {
        return this.competitionType;
      }

      set
      {
        this.competitionType = value;
        // The label shows the upper-cased text from the GetLabel extension, so it is refreshed on
        // each assignment.
        this.lblCompetitionName.Text = value.GetLabel().ToUpper();
      }
    }

    #endregion Properties
  
    /// <summary>
    /// inicializcja konstruktora
    /// </summary>
    public SpeedSelector()
    {
      InitializeComponent();
      // The exit button is visible only in Personal mode.
      btnExit.Visible = Program.ApplicationMode == ApplicationMode.Personal;
     
    }

    /// <summary>
    /// Ogranicza liczbę zaznaczonych prędkości do 10.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ItemCheck(object sender, ItemCheckEventArgs e)
    {
      // ItemCheck fires before the check state changes, so the count covers only items already
      // checked; at ten, a new check is turned back to Unchecked, while unchecking still works
      // because its NewValue is already Unchecked.
      if (this.SpeedReceiving.Count >= 10)
      {
        e.NewValue = CheckState.Unchecked;
      }

      ((CheckedListBox)sender).SelectedItems.Clear();
    }

    /// <summary>
    /// Zatwierdza okno.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The e.</param>
    private void btnOK_Click(object sender, EventArgs e)
    {
      // With nothing checked, the warning text held in lblWarningInfo is shown and the dialog
      // stays open.
      if (this.SpeedReceiving.Count < 1)
      {
        System.Windows.Forms.MessageBox.Show(this.lblWarningInfo.Text , "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
      else
      {
        // AllowClose, a FormBase member, is set before DialogResult, whose assignment closes the
        // form when it is shown modally.
        this.AllowClose = true;
        this.DialogResult = DialogResult.OK;
      }
    }

    /// <summary>
    /// Wywołuje zdarzenie OnExit.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The e.</param>
    private void btnExit_Click(object sender, EventArgs e)
    {
      // The null check skips the call when nobody has subscribed; the form itself is not closed
      // here.
      if (this.OnExit != null)
      {
        this.OnExit();
      }
    }

    /// <summary>
    /// Zwalnia zasoby okna.
    /// </summary>
    /// <param name="disposing">true, gdy zwalniane są zasoby zarządzane</param>
    protected override void Dispose(bool disposing)
    {
      // components owns the ErrorProvider and ToolTip created in InitializeComponent, so disposing
      // it releases them too.
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Inicjalizuje komponenty okna.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(SpeedSelector));
      this.Validator = new ErrorProvider(this.components);
      this.pnlDefault = new Panel();
      this.panel2 = new Panel();
      this.cblPart1 = new CheckedListBox();
      this.cblPart2 = new CheckedListBox();
      this.cblPart3 = new CheckedListBox();
      this.cblPart4 = new CheckedListBox();
      this.btnOK = new Button();
      this.label4 = new System.Windows.Forms.Label();
      this.lblCompetitionName = new Label();
      this.label1 = new Label();
      this.lblWarningInfo = new Label();
      this.toolTip = new ToolTip(this.components);
      this.btnExit = new Button();
      ((ISupportInitialize)this.Validator).BeginInit();
      this.pnlDefault.SuspendLayout();
      this.panel2.SuspendLayout();
      this.SuspendLayout();

      // Validator
      this.Validator.BlinkStyle = ErrorBlinkStyle.NeverBlink;
      this.Validator.ContainerControl = this;

      // pnlDefault
      resources.ApplyResources(this.pnlDefault, "pnlDefault");
      this.pnlDefault.BackColor = Color.Transparent;
      this.pnlDefault.Controls.Add(this.panel2);
      this.pnlDefault.Controls.Add(this.btnOK);
      this.pnlDefault.Controls.Add(this.label4);
      this.pnlDefault.Controls.Add(this.lblCompetitionName);
      this.pnlDefault.Name = "pnlDefault";

      // panel2
      this.panel2.BackColor = Color.DimGray;
      this.panel2.Controls.Add(this.cblPart1);
      this.panel2.Controls.Add(this.cblPart2);
      this.panel2.Controls.Add(this.cblPart3);
      this.panel2.Controls.Add(this.cblPart4);
      resources.ApplyResources(this.panel2, "panel2");
      this.panel2.Name = "panel2";

      // cblPart1
      resources.ApplyResources(this.cblPart1, "cblPart1");
      this.cblPart1.BackColor = Color.DimGray;
      this.cblPart1.BorderStyle = BorderStyle.None;
      this.cblPart1.CheckOnClick = true;
      this.cblPart1.ForeColor = Color.Gainsboro;
      this.cblPart1.FormattingEnabled = true;
      this.cblPart1.Items.AddRange(new object[]
      {
        resources.GetString("cblPart1.Items"),
        resources.GetString("cblPart1.Items1"),
        resources.GetString("cblPart1.Items2"),
        resources.GetString("cblPart1.Items3"),
        resources.GetString("cblPart1.Items4"),
        resources.GetString("cblPart1.Items5"),
        resources.GetString("cblPart1.Items6"),
        resources.GetString("cblPart1.Items7"),
        resources.GetString("cblPart1.Items8")
      });
      this.cblPart1.MultiColumn = true;
      this.cblPart1.Name = "cblPart1";
      this.cblPart1.ItemCheck += new ItemCheckEventHandler(this.ItemCheck);

      // cblPart2
      resources.ApplyResources(this.cblPart2, "cblPart2");
      this.cblPart2.BackColor = Color.DimGray;
      this.cblPart2.BorderStyle = BorderStyle.None;
      this.cblPart2.CheckOnClick = true;
      this.cblPart2.ForeColor = Color.Gainsboro;
      this.cblPart2.FormattingEnabled = true;
      this.cblPart2.Items.AddRange(new object[]
      {
        resources.GetString("cblPart2.Items"),
        resources.GetString("cblPart2.Items1"),
        resources.GetString("cblPart2.Items2"),
        resources.GetString("cblPart2.Items3"),
        resources.GetString("cblPart2.Items4"),
        resources.GetString("cblPart2.Items5"),
        resources.GetString("cblPart2.Items6"),
        resources.GetString("cblPart2.Items7"),
        resources.GetString("cblPart2.Items8"),
        resources.GetString("cblPart2.Items9")
      });
      this.cblPart2.MultiColumn = true;
      this.cblPart2.Name = "cblPart2";
      this.cblPart2.ItemCheck += new ItemCheckEventHandler(this.ItemCheck);

      // cblPart3
      resources.ApplyResources(this.cblPart3, "cblPart3");
      this.cblPart3.BackColor = Color.DimGray;
      this.cblPart3.BorderStyle = BorderStyle.None;
      this.cblPart3.CheckOnClick = true;
      this.cblPart3.ForeColor = Color.Gainsboro;
      this.cblPart3.FormattingEnabled = true;
      this.cblPart3.Items.AddRange(new object[]
      {
        resources.GetString("cblPart3.Items"),
        resources.GetString("cblPart3.Items1"),
        resources.GetString("cblPart3.Items2"),
        resources.GetString("cblPart3.Items3"),
        resources.GetString("cblPart3.Items4"),
        resources.GetString("cblPart3.Items5"),
        resources.GetString("cblPart3.Items6"),
        resources.GetString("cblPart3.Items7"),
        resources.GetString("cblPart3.Items8"),
        resources.GetString("cblPart3.Items9")
      });
      this.cblPart3.MultiColumn = true;
      this.cblPart3.Name = "cblPart3";
      this.cblPart3.ItemCheck += new ItemCheckEventHandler(this.ItemCheck);

      // cblPart4
      resources.ApplyResources(this.cblPart4, "cblPart4");
      this.cblPart4.BackColor = Color.DimGray;
      this.cblPart4.BorderStyle = BorderStyle.None;
      this.cblPart4.CheckOnClick = true;
      this.cblPart4.ForeColor = Color.Gainsboro;
      this.cblPart4.FormattingEnabled = true;
      this.cblPart4.Items.AddRange(new object[]
      {
        resources.GetString("cblPart4.Items"),
        resources.GetString("cblPart4.Items1"),
        resources.GetString("cblPart4.Items2"),
        resources.GetString("cblPart4.Items3"),
        resources.GetString("cblPart4.Items4"),
        resources.GetString("cblPart4.Items5"),
        resources.GetString("cblPart4.Items6"),
        resources.GetString("cblPart4.Items7"),
        resources.GetString("cblPart4.Items8"),
        resources.GetString("cblPart4.Items9")
      });
      this.cblPart4.MultiColumn = true;
      this.cblPart4.Name = "cblPart4";
      this.cblPart4.ItemCheck += new ItemCheckEventHandler(this.ItemCheck);

      // btnOK
      resources.ApplyResources(this.btnOK, "btnOK");
      this.btnOK.Name = "btnOK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new EventHandler(this.btnOK_Click);

      // label4
      resources.ApplyResources(this.label4, "label4");
      this.label4.ForeColor = Color.Gainsboro;
      this.label4.Name = "label4";

      // lblCompetitionName
      this.lblCompetitionName.BackColor = Color.Transparent;
      resources.ApplyResources(this.lblCompetitionName, "lblCompetitionName");
      this.lblCompetitionName.ForeColor = Color.WhiteSmoke;
      this.lblCompetitionName.Name = "lblCompetitionName";
      this.lblCompetitionName.Tag = "LITERY;LICZBY;MIESZANE";

      // label1
      resources.ApplyResources(this.label1, "label1");
      this.label1.BackColor = Color.Transparent;
      this.label1.ForeColor = Color.Gray;
      this.label1.Name = "label1";

      // lblWarningInfo
      resources.ApplyResources(this.lblWarningInfo, "lblWarningInfo");
      this.lblWarningInfo.BackColor = Color.Silver;
      this.lblWarningInfo.Name = "lblWarningInfo";

      // toolTip
      this.toolTip.AutomaticDelay = 0;
      this.toolTip.AutoPopDelay = 3000;
      this.toolTip.InitialDelay = 1000;
      this.toolTip.IsBalloon = true;
      this.toolTip.ReshowDelay = 1000;
      this.toolTip.ToolTipIcon = ToolTipIcon.Info;
      this.toolTip.ToolTipTitle = "Information";
      this.toolTip.UseAnimation = false;

      // btnExit
      resources.ApplyResources(this.btnExit, "btnExit");
      this.btnExit.ForeColor = SystemColors.ButtonFace;
      this.btnExit.Name = "btnExit";
      this.btnExit.UseVisualStyleBackColor = true;
      this.btnExit.Click += new EventHandler(this.btnExit_Click);

      // SpeedSelector
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.AutoValidate = AutoValidate.EnableAllowFocusChange;
      this.BackColor = Color.DarkSlateGray;
      this.BackgroundGradienStartColor = Color.DarkGray;
      this.BackgroundGradientEnabled = true;
      this.Controls.Add(this.btnExit);
      this.Controls.Add(this.lblWarningInfo);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.pnlDefault);
      this.FormBorderStyle = FormBorderStyle.None;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SpeedSelector";
      this.WindowState = FormWindowState.Maximized;
      ((ISupportInitialize)this.Validator).EndInit();
      this.pnlDefault.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #region Window's components

    /// <summary>
    /// kolekcja komponentów
    /// </summary>
    private IContainer components;

    /// <summary>
    /// The validator
    /// </summary>
    private ErrorProvider Validator;

    /// <summary>
    /// tooltip
    /// </summary>
    private ToolTip toolTip;

    /// <summary>
    /// default panel
    /// </summary>
    private Panel pnlDefault;

    /// <summary>
    /// panel z listami prędkości
    /// </summary>
    private Panel panel2;

    /// <summary>
    /// pierwszy zakres prędkości
    /// </summary>
    private CheckedListBox cblPart1;

    /// <summary>
    /// drugi zakres prędkości
    /// </summary>
    private CheckedListBox cblPart2;

    /// <summary>
    /// trzeci zakres prędkości
    /// </summary>
    private CheckedListBox cblPart3;

    /// <summary>
    /// czwarty zakres prędkości
    /// </summary>
    private CheckedListBox cblPart4;

    /// <summary>
    /// zatwierdź okno
    /// </summary>
    private Button btnOK;

    /// <summary>
    /// etykieta
    /// </summary>
    private System.Windows.Forms.Label label4;

    /// <summary>
    /// tytuł zawodów
    /// </summary>
    private Label lblCompetitionName;

    /// <summary>
    /// etykieta
    /// </summary>
    private Label label1;

    /// <summary>
    /// treść ostrzeżenia o braku wybranej prędkości
    /// </summary>
    private Label lblWarningInfo;

    /// <summary>
    /// wyjście z okna
    /// </summary>
    public Button btnExit;

    /// <summary>
    /// typ konkursu
    /// </summary>
    private CompetitionType competitionType;

    #endregion Window's components
  }
}
