/*
 * Builds a grid of 80 entry boxes of up to seven characters each, enables a leading run of them
 * according to Speed, and exposes their contents as a string array. The constructor gathers the
 * designer-made boxes into _textBoxes in tab order and wires two handlers once. After that, each
 * property setter reruns SetControls, which reapplies type, casing, length limit, enabled state
 * and colours to the boxes. Editing goes through BlockTextChanged, which recolours the box by its
 * length, moves focus forward when the box is full, and raises OnCheated when the first three
 * boxes hold one of two fixed word sequences. GetValues and SetValues read and write only the
 * enabled boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Zenrilin.Library.Model
{
  public class TextBoxList : UserControl
  {
    public TextBoxList()
    {
      // With this style on, the control accepts a BackColor that has an alpha component; WinForms
      // rejects such a colour without it.
      SetStyle(ControlStyles.SupportsTransparentBackColor, true);

      // Must run before the next line, because Controls is empty until the designer code adds the
      // boxes.
      InitializeComponent();

      // The designer adds the boxes in reverse order (textBoxEx80 first), so the list is sorted by
      // TabIndex instead. textBoxExN has TabIndex 79+N, so textBoxEx1 (top-left) lands at index 0
      // and the list runs row by row, five per row.
      _textBoxes = Controls.Cast<Control>().Where(o => o is TextBoxEx).Cast<TextBoxEx>().OrderBy(o => o.TabIndex).ToList();

      // Only this call registers handlers. At this point _speed is 0 and every colour field holds
      // its default, so all boxes start disabled until Speed is assigned.
      SetControls(true);
    }

    private Color _backgroundColorDisabledBlock;
    private Color _foregroundColorDisabledBlock;
    private Color _backgroundColorNotValidBlockLess;
    private Color _foregroundColorNotValidBlockLess;
    private Color _backgroundColorNotValidBlockMore;
    private Color _foregroundColorNotValidBlockMore;
    private Color _backgroundColorValidBlock;
    private Color _foregroundColorValidBlock;
    private Color _backgroundColorBlankBlock;
    private Color _foregroundColorBlankBlock;
    private BorderStyle _borderEnabledBlock;
    private BorderStyle _borderDisabledBlock;
    private int _speed;
    
    public Color BackgroundColorDisabledBlock
    {
      get { return _backgroundColorDisabledBlock; }
      set { _backgroundColorDisabledBlock = value; SetControls(); }
    }

    public Color ForegroundColorDisabledBlock
    {
      get { return _foregroundColorDisabledBlock; }
      set { _foregroundColorDisabledBlock = value; SetControls(); }
    }

    public Color BackgroundColorNotValidBlockLess
    {
      get { return _backgroundColorNotValidBlockLess; }
      set { _backgroundColorNotValidBlockLess = value; SetControls(); }
    }

    public Color ForeColorNotValidBlockLess
    {
      get { return _foregroundColorNotValidBlockLess; }
      set { _foregroundColorNotValidBlockLess = value; SetControls(); }
    }

    public Color BackgroundColorNotValidBlockMore
    {
      get { return _backgroundColorNotValidBlockMore; }
      set { _backgroundColorNotValidBlockMore = value; SetControls(); }
    }

    public Color ForegroundColorNotValidBlockMore
    {
      get { return _foregroundColorNotValidBlockMore; }
      set { _foregroundColorNotValidBlockMore = value; SetControls(); }
    }

    public Color BackgroundColorValidBlock
    {
      get { return _backgroundColorValidBlock; }
      set { _backgroundColorValidBlock = value; SetControls(); }
    }

    public Color ForegroundColorValidBlock
    {
      get { return _foregroundColorValidBlock; }
      set { _foregroundColorValidBlock = value; SetControls(); }
    }

    public Color BackgroundColorBlankBlock
    {
      get { return _backgroundColorBlankBlock; }
      set { _backgroundColorBlankBlock = value; SetControls(); }
    }

    public Color ForeColorBlankBlock
    {
      get { return _foregroundColorBlankBlock; }
      set { _foregroundColorBlankBlock = value; SetControls(); }
    }

    public BorderStyle BorderEnabledBlock
    {
      get { return _borderEnabledBlock; }
      set { _borderEnabledBlock = value; SetControls(); }
    }

    public BorderStyle BorderDisabledBlock
    {
      get { return _borderDisabledBlock; }
      set { _borderDisabledBlock = value; SetControls(); }
    }


    /// <summary>
    /// Character limit for each box; SetBlockColor treats exactly maxLength - 2 = 5 characters as
    /// the valid length.
    /// </summary>
    private const int maxLength = 7;
    private TextBoxExType _type;

    public TextBoxExType Type
    {
      get { return _type; }
      set { _type = value; SetControls(); }
    }

    public int Speed
    {
      get { return _speed; }
      // Values above 400 are capped because 400 / 5 = 80 is the number of boxes. Lower values are
      // stored as given; for example, 37 enables 37 / 5 = 7 boxes.
      set { if (value > 400) value = 400; _speed = value; SetControls(); }
    }


    /// <summary>
    /// Raised from BlockTextChanged after every text change for which IsCheat holds, so it can fire
    /// repeatedly while the first three boxes keep a matching sequence.
    /// </summary>
    public event Action OnCheated;


    private List<TextBoxEx> _textBoxes = new List<TextBoxEx>();
    private List<TextBoxEx> TextBoxes
    {
      get { return _textBoxes; }

    }


    /// <summary>
    /// Applies the current settings to boxes 0 to 79, so _textBoxes must hold at least 80 entries.
    /// Pass true only once, as the constructor does; a second true call would subscribe each
    /// handler again, and every keystroke would then be handled twice.
    /// </summary>
    private void SetControls(bool registerEvents = false)
    {
      for (int i = 0; i < 80; i++)
      {
        var textBox = _textBoxes[i];



        // Overwrites the SpecificType chosen in the designer with the control-wide Type.
        textBox.SpecificType = _type;
        textBox.TextAlign = HorizontalAlignment.Center;
        textBox.CharacterCasing = CharacterCasing.Upper;
        textBox.MaxLength = maxLength;

        // Integer division turns Speed into a count of leading enabled boxes. With Speed 12, 12 /
        // 5 = 2, so only indexes 0 and 1 are enabled. Any Speed below 5 disables all boxes.
        textBox.Enabled = ((_speed / 5) > i);

        if (registerEvents)
        {
          textBox.TextChanged += BlockTextChanged;
          textBox.KeyDown += BlockKeyDown;
        }

        // Runs after Enabled is set, because SetBlockColor picks the disabled colours and border
        // from that flag.
        SetBlockColor(textBox);


      }
    }

    /// <summary>
    /// Moves focus forward on Enter, Space, or Right when the caret is at the end of the text. It
    /// moves focus backward on Backspace in an empty box, or Left when the caret is at the start.
    /// GetNextControl walks the TabIndex order, so navigation follows the same order as _textBoxes.
    /// </summary>
    private void BlockKeyDown(object sender, KeyEventArgs e)
    {
      var textBox = sender as TextBoxEx;
      
      if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Space) || ((e.KeyCode == Keys.Right) && textBox.SelectionStart == textBox.Text.Length))
      {
        Control nextControl = null;
        nextControl = GetNextControl(textBox, true);

        // Focus moves only to another entry box, so the first and last boxes never pass focus
        // outside the grid.
        if ((nextControl != null) && (nextControl is TextBoxEx))
        {
          nextControl.Focus();
        }


      }
      else if (((e.KeyCode == Keys.Back) && (textBox.Text.Length == 0)) || ((e.KeyCode == Keys.Left) && (textBox.SelectionStart == 0)))
      {
        Control nextControl = null;
        nextControl = GetNextControl(textBox, false);

        if ((nextControl != null) && (nextControl is TextBoxEx))
        {
          nextControl.Focus();
        }
      }    
      
    }

    private void BlockKeyPress(object sender, KeyPressEventArgs e)
    {
      if ((e.KeyChar == 13) || (e.KeyChar == '\r'))
      {
        var textBox = sender as TextBoxEx;

        Control nextControl = null;
        nextControl = GetNextControl(textBox, true);

        if ((nextControl != null) && (nextControl is TextBoxEx))
        {
          nextControl.Focus();
        }
      }
    }


    /// <summary>
    /// Recolours the box first, then advances focus, then runs the sequence check. All three steps
    /// also happen when SetValues assigns text programmatically.
    /// </summary>
    private void BlockTextChanged(object sender, EventArgs e)
    {
      var textBox = sender as TextBoxEx;
      SetBlockColor(textBox);

      Control nextControl = null;
      // A box reaching the 7-character limit automatically sends focus to the next box in tab
      // order.
      if (textBox.Text.Length == maxLength)
        nextControl = GetNextControl(textBox, true);

      if ((nextControl != null) && (nextControl is TextBoxEx))
      {
        nextControl.Focus();
      }

      if(IsCheat())
      {
        if (OnCheated != null)
          OnCheated();
      }

      
    }



    

    /// <summary>
    /// Hides Control.Text with an array view. Reading returns one entry per enabled box; writing
    /// goes through SetValues.
    /// </summary>
    public new string[] Text
    {
      get
      {
        return GetValues(); 
      }
      set
      {
        SetValues(value);
      }
    }
   
    


    /// <summary>
    /// Enabled boxes are coloured by text length against 5. For example: "" gives blank, "ABCD" (4)
    /// gives less, "ABCDE" (5) gives valid, and "ABCDEF" (6) gives more. Disabled boxes always get
    /// the disabled colours and border, whatever their text.
    /// </summary>
    private void SetBlockColor(TextBoxEx control)
    {
      if (control.Enabled)
      {
        if (control.Text.Length == 0)
        {
          control.BackColor = _backgroundColorBlankBlock;
          control.ForeColor = _foregroundColorBlankBlock;
        }
        else if (control.Text.Length < maxLength - 2)
        {
          control.BackColor = _backgroundColorNotValidBlockLess;
          control.ForeColor = _foregroundColorNotValidBlockLess;
        }
        else if (control.Text.Length > maxLength - 2)
        {
          control.BackColor = _backgroundColorNotValidBlockMore;
          control.ForeColor = _foregroundColorNotValidBlockMore;
        }
        else
        {
          control.BackColor = _backgroundColorValidBlock;
          control.ForeColor = _foregroundColorValidBlock;
        }

        control.BorderStyle = _borderEnabledBlock;
      }
      else
      {
        control.BackColor = _backgroundColorDisabledBlock;
        control.ForeColor = _foregroundColorDisabledBlock;
        control.BorderStyle = _borderDisabledBlock;
      }
    }


   
    /// <summary>
    /// Returns without changing anything when fewer strings are given than there are enabled boxes;
    /// a null array throws on the Length access. The index i advances for every box, disabled ones
    /// included, so blocks is read by box position. Because SetControls enables a leading run, the
    /// positions match GetValues: with 7 enabled boxes, blocks[0] through blocks[6] are written.
    /// Each assignment raises TextChanged, which recolours and may move focus.
    /// </summary>
    private void SetValues(String[] blocks)
    {      
      int i = 0;

      if (blocks.Length < _textBoxes.Where(o => o.Enabled).Count()) return;


      foreach (var textBox in _textBoxes)
      {
        if (textBox.Enabled)
          textBox.Text = blocks[i];
        i++;
      }


    }

    /// <summary>
    /// The result is compacted to the enabled boxes in list order. With Speed 15, it returns the
    /// texts of indexes 0, 1 and 2.
    /// </summary>
    public String[] GetValues()
    {
      String[] values = new String[_textBoxes.Where(o => o.Enabled).Count()];
      
      int i = 0;

      foreach (var textBox in _textBoxes)
      {
        if (textBox.Enabled)
        {
          values[i] = textBox.Text;
          i++;
        }
      }

      return values;
    }


    /// <summary>
    /// Only the first three boxes are examined. Enabled boxes whose whole text is in the word list
    /// are appended with a leading space, and others are skipped. Both target phrases have three
    /// words, so all three boxes must be enabled and match in order. For example, "01", "10", "01"
    /// builds " 01 10 01", which matches the second phrase.
    /// </summary>
    private bool IsCheat()
    {
      string sequence = string.Empty;
      var words = new string[] { "ZENRILIN", "GOOD", "IDEA", "01", "10" };
      foreach (var item in _textBoxes.Take(3))
      {
        if(item.Enabled && words.Contains(item.Text))
          sequence += " " + item.Text;
      }

      if (sequence.EndsWith("ZENRILIN GOOD IDEA")) return true;
      return sequence.EndsWith("01 10 01");
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required designer variable.
    /// </summary> 
    private IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Releases the designer container when disposing; the child boxes are disposed through the
      // Controls collection by base.Dispose.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.textBoxEx80 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx79 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx78 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx77 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx76 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx75 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx74 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx73 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx72 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx71 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx70 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx69 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx68 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx67 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx66 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx65 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx64 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx63 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx62 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx61 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx60 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx59 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx58 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx57 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx56 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx55 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx54 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx53 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx52 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx51 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx50 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx49 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx48 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx47 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx46 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx45 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx44 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx43 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx42 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx41 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx40 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx39 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx38 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx37 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx36 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx35 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx34 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx33 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx32 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx31 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx30 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx29 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx28 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx27 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx26 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx25 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx24 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx23 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx22 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx21 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx20 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx19 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx18 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx17 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx16 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx15 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx14 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx13 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx12 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx11 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx10 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx9 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx8 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx7 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx6 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx5 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx4 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx3 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx2 = new Zenrilin.Library.Model.TextBoxEx();
      this.textBoxEx1 = new Zenrilin.Library.Model.TextBoxEx();
      this.SuspendLayout();
      // 
      // textBoxEx80
      // 
      this.textBoxEx80.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx80.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.textBoxEx80.Location = new System.Drawing.Point(255, 363);
      this.textBoxEx80.Name = "textBoxEx80";
      this.textBoxEx80.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx80.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx80.TabIndex = 159;
      this.textBoxEx80.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx79
      // 
      this.textBoxEx79.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx79.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx79.Location = new System.Drawing.Point(192, 363);
      this.textBoxEx79.Name = "textBoxEx79";
      this.textBoxEx79.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx79.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx79.TabIndex = 158;
      this.textBoxEx79.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx78
      // 
      this.textBoxEx78.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx78.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx78.Location = new System.Drawing.Point(129, 363);
      this.textBoxEx78.Name = "textBoxEx78";
      this.textBoxEx78.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx78.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx78.TabIndex = 157;
      this.textBoxEx78.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx77
      // 
      this.textBoxEx77.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx77.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx77.Location = new System.Drawing.Point(66, 363);
      this.textBoxEx77.Name = "textBoxEx77";
      this.textBoxEx77.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx77.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx77.TabIndex = 156;
      this.textBoxEx77.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx76
      // 
      this.textBoxEx76.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx76.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx76.Location = new System.Drawing.Point(3, 363);
      this.textBoxEx76.Name = "textBoxEx76";
      this.textBoxEx76.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx76.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx76.TabIndex = 155;
      this.textBoxEx76.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx75
      // 
      this.textBoxEx75.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx75.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx75.Location = new System.Drawing.Point(255, 339);
      this.textBoxEx75.Name = "textBoxEx75";
      this.textBoxEx75.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx75.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx75.TabIndex = 154;
      this.textBoxEx75.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx74
      // 
      this.textBoxEx74.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx74.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx74.Location = new System.Drawing.Point(192, 339);
      this.textBoxEx74.Name = "textBoxEx74";
      this.textBoxEx74.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx74.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx74.TabIndex = 153;
      this.textBoxEx74.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx73
      // 
      this.textBoxEx73.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx73.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx73.Location = new System.Drawing.Point(129, 339);
      this.textBoxEx73.Name = "textBoxEx73";
      this.textBoxEx73.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx73.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx73.TabIndex = 152;
      this.textBoxEx73.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx72
      // 
      this.textBoxEx72.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx72.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx72.Location = new System.Drawing.Point(66, 339);
      this.textBoxEx72.Name = "textBoxEx72";
      this.textBoxEx72.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx72.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx72.TabIndex = 151;
      this.textBoxEx72.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx71
      // 
      this.textBoxEx71.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx71.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx71.Location = new System.Drawing.Point(3, 339);
      this.textBoxEx71.Name = "textBoxEx71";
      this.textBoxEx71.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx71.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx71.TabIndex = 150;
      this.textBoxEx71.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx70
      // 
      this.textBoxEx70.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx70.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx70.Location = new System.Drawing.Point(255, 315);
      this.textBoxEx70.Name = "textBoxEx70";
      this.textBoxEx70.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx70.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx70.TabIndex = 149;
      this.textBoxEx70.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx69
      // 
      this.textBoxEx69.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx69.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx69.Location = new System.Drawing.Point(192, 315);
      this.textBoxEx69.Name = "textBoxEx69";
      this.textBoxEx69.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx69.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx69.TabIndex = 148;
      this.textBoxEx69.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx68
      // 
      this.textBoxEx68.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx68.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx68.Location = new System.Drawing.Point(129, 315);
      this.textBoxEx68.Name = "textBoxEx68";
      this.textBoxEx68.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx68.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx68.TabIndex = 147;
      this.textBoxEx68.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx67
      // 
      this.textBoxEx67.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx67.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx67.Location = new System.Drawing.Point(66, 315);
      this.textBoxEx67.Name = "textBoxEx67";
      this.textBoxEx67.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx67.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx67.TabIndex = 146;
      this.textBoxEx67.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx66
      // 
      this.textBoxEx66.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx66.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx66.Location = new System.Drawing.Point(3, 315);
      this.textBoxEx66.Name = "textBoxEx66";
      this.textBoxEx66.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx66.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx66.TabIndex = 145;
      this.textBoxEx66.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx65
      // 
      this.textBoxEx65.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx65.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx65.Location = new System.Drawing.Point(255, 291);
      this.textBoxEx65.Name = "textBoxEx65";
      this.textBoxEx65.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx65.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx65.TabIndex = 144;
      this.textBoxEx65.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx64
      // 
      this.textBoxEx64.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx64.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx64.Location = new System.Drawing.Point(192, 291);
      this.textBoxEx64.Name = "textBoxEx64";
      this.textBoxEx64.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx64.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx64.TabIndex = 143;
      this.textBoxEx64.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx63
      // 
      this.textBoxEx63.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx63.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx63.Location = new System.Drawing.Point(129, 291);
      this.textBoxEx63.Name = "textBoxEx63";
      this.textBoxEx63.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx63.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx63.TabIndex = 142;
      this.textBoxEx63.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx62
      // 
      this.textBoxEx62.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx62.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx62.Location = new System.Drawing.Point(66, 291);
      this.textBoxEx62.Name = "textBoxEx62";
      this.textBoxEx62.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx62.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx62.TabIndex = 141;
      this.textBoxEx62.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx61
      // 
      this.textBoxEx61.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx61.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx61.Location = new System.Drawing.Point(3, 291);
      this.textBoxEx61.Name = "textBoxEx61";
      this.textBoxEx61.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx61.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx61.TabIndex = 140;
      this.textBoxEx61.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx60
      // 
      this.textBoxEx60.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx60.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx60.Location = new System.Drawing.Point(255, 267);
      this.textBoxEx60.Name = "textBoxEx60";
      this.textBoxEx60.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx60.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx60.TabIndex = 139;
      this.textBoxEx60.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx59
      // 
      this.textBoxEx59.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx59.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx59.Location = new System.Drawing.Point(192, 267);
      this.textBoxEx59.Name = "textBoxEx59";
      this.textBoxEx59.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx59.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx59.TabIndex = 138;
      this.textBoxEx59.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx58
      // 
      this.textBoxEx58.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx58.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx58.Location = new System.Drawing.Point(129, 267);
      this.textBoxEx58.Name = "textBoxEx58";
      this.textBoxEx58.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx58.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx58.TabIndex = 137;
      this.textBoxEx58.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx57
      // 
      this.textBoxEx57.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx57.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx57.Location = new System.Drawing.Point(66, 267);
      this.textBoxEx57.Name = "textBoxEx57";
      this.textBoxEx57.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx57.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx57.TabIndex = 136;
      this.textBoxEx57.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx56
      // 
      this.textBoxEx56.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx56.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx56.Location = new System.Drawing.Point(3, 267);
      this.textBoxEx56.Name = "textBoxEx56";
      this.textBoxEx56.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx56.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx56.TabIndex = 135;
      this.textBoxEx56.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx55
      // 
      this.textBoxEx55.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx55.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx55.Location = new System.Drawing.Point(255, 243);
      this.textBoxEx55.Name = "textBoxEx55";
      this.textBoxEx55.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx55.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx55.TabIndex = 134;
      this.textBoxEx55.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx54
      // 
      this.textBoxEx54.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx54.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx54.Location = new System.Drawing.Point(192, 243);
      this.textBoxEx54.Name = "textBoxEx54";
      this.textBoxEx54.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx54.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx54.TabIndex = 133;
      this.textBoxEx54.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx53
      // 
      this.textBoxEx53.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx53.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx53.Location = new System.Drawing.Point(129, 243);
      this.textBoxEx53.Name = "textBoxEx53";
      this.textBoxEx53.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx53.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx53.TabIndex = 132;
      this.textBoxEx53.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx52
      // 
      this.textBoxEx52.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx52.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx52.Location = new System.Drawing.Point(66, 243);
      this.textBoxEx52.Name = "textBoxEx52";
      this.textBoxEx52.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx52.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx52.TabIndex = 131;
      this.textBoxEx52.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx51
      // 
      this.textBoxEx51.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx51.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx51.Location = new System.Drawing.Point(3, 243);
      this.textBoxEx51.Name = "textBoxEx51";
      this.textBoxEx51.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx51.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx51.TabIndex = 130;
      this.textBoxEx51.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx50
      // 
      this.textBoxEx50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx50.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx50.Location = new System.Drawing.Point(255, 219);
      this.textBoxEx50.Name = "textBoxEx50";
      this.textBoxEx50.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx50.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx50.TabIndex = 129;
      this.textBoxEx50.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx49
      // 
      this.textBoxEx49.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx49.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx49.Location = new System.Drawing.Point(192, 219);
      this.textBoxEx49.Name = "textBoxEx49";
      this.textBoxEx49.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx49.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx49.TabIndex = 128;
      this.textBoxEx49.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx48
      // 
      this.textBoxEx48.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx48.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx48.Location = new System.Drawing.Point(129, 219);
      this.textBoxEx48.Name = "textBoxEx48";
      this.textBoxEx48.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx48.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx48.TabIndex = 127;
      this.textBoxEx48.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx47
      // 
      this.textBoxEx47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx47.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx47.Location = new System.Drawing.Point(66, 219);
      this.textBoxEx47.Name = "textBoxEx47";
      this.textBoxEx47.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx47.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx47.TabIndex = 126;
      this.textBoxEx47.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx46
      // 
      this.textBoxEx46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx46.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx46.Location = new System.Drawing.Point(3, 219);
      this.textBoxEx46.Name = "textBoxEx46";
      this.textBoxEx46.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx46.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx46.TabIndex = 125;
      this.textBoxEx46.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx45
      // 
      this.textBoxEx45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx45.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx45.Location = new System.Drawing.Point(255, 195);
      this.textBoxEx45.Name = "textBoxEx45";
      this.textBoxEx45.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx45.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx45.TabIndex = 124;
      this.textBoxEx45.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx44
      // 
      this.textBoxEx44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx44.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx44.Location = new System.Drawing.Point(192, 195);
      this.textBoxEx44.Name = "textBoxEx44";
      this.textBoxEx44.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx44.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx44.TabIndex = 123;
      this.textBoxEx44.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx43
      // 
      this.textBoxEx43.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx43.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx43.Location = new System.Drawing.Point(129, 195);
      this.textBoxEx43.Name = "textBoxEx43";
      this.textBoxEx43.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx43.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx43.TabIndex = 122;
      this.textBoxEx43.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx42
      // 
      this.textBoxEx42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx42.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx42.Location = new System.Drawing.Point(66, 195);
      this.textBoxEx42.Name = "textBoxEx42";
      this.textBoxEx42.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx42.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx42.TabIndex = 121;
      this.textBoxEx42.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx41
      // 
      this.textBoxEx41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx41.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx41.Location = new System.Drawing.Point(3, 195);
      this.textBoxEx41.Name = "textBoxEx41";
      this.textBoxEx41.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx41.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx41.TabIndex = 120;
      this.textBoxEx41.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx40
      // 
      this.textBoxEx40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx40.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx40.Location = new System.Drawing.Point(255, 171);
      this.textBoxEx40.Name = "textBoxEx40";
      this.textBoxEx40.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx40.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx40.TabIndex = 119;
      this.textBoxEx40.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx39
      // 
      this.textBoxEx39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx39.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx39.Location = new System.Drawing.Point(192, 171);
      this.textBoxEx39.Name = "textBoxEx39";
      this.textBoxEx39.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx39.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx39.TabIndex = 118;
      this.textBoxEx39.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx38
      // 
      this.textBoxEx38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx38.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx38.Location = new System.Drawing.Point(129, 171);
      this.textBoxEx38.Name = "textBoxEx38";
      this.textBoxEx38.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx38.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx38.TabIndex = 117;
      this.textBoxEx38.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx37
      // 
      this.textBoxEx37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx37.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx37.Location = new System.Drawing.Point(66, 171);
      this.textBoxEx37.Name = "textBoxEx37";
      this.textBoxEx37.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx37.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx37.TabIndex = 116;
      this.textBoxEx37.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx36
      // 
      this.textBoxEx36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx36.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx36.Location = new System.Drawing.Point(3, 171);
      this.textBoxEx36.Name = "textBoxEx36";
      this.textBoxEx36.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx36.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx36.TabIndex = 115;
      this.textBoxEx36.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx35
      // 
      this.textBoxEx35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx35.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx35.Location = new System.Drawing.Point(255, 147);
      this.textBoxEx35.Name = "textBoxEx35";
      this.textBoxEx35.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx35.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx35.TabIndex = 114;
      this.textBoxEx35.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx34
      // 
      this.textBoxEx34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx34.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx34.Location = new System.Drawing.Point(192, 147);
      this.textBoxEx34.Name = "textBoxEx34";
      this.textBoxEx34.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx34.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx34.TabIndex = 113;
      this.textBoxEx34.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx33
      // 
      this.textBoxEx33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx33.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx33.Location = new System.Drawing.Point(129, 147);
      this.textBoxEx33.Name = "textBoxEx33";
      this.textBoxEx33.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx33.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx33.TabIndex = 112;
      this.textBoxEx33.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx32
      // 
      this.textBoxEx32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx32.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx32.Location = new System.Drawing.Point(66, 147);
      this.textBoxEx32.Name = "textBoxEx32";
      this.textBoxEx32.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx32.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx32.TabIndex = 111;
      this.textBoxEx32.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx31
      // 
      this.textBoxEx31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx31.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx31.Location = new System.Drawing.Point(3, 147);
      this.textBoxEx31.Name = "textBoxEx31";
      this.textBoxEx31.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx31.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx31.TabIndex = 110;
      this.textBoxEx31.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx30
      // 
      this.textBoxEx30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx30.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx30.Location = new System.Drawing.Point(255, 123);
      this.textBoxEx30.Name = "textBoxEx30";
      this.textBoxEx30.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx30.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx30.TabIndex = 109;
      this.textBoxEx30.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx29
      // 
      this.textBoxEx29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx29.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx29.Location = new System.Drawing.Point(192, 123);
      this.textBoxEx29.Name = "textBoxEx29";
      this.textBoxEx29.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx29.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx29.TabIndex = 108;
      this.textBoxEx29.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx28
      // 
      this.textBoxEx28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx28.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx28.Location = new System.Drawing.Point(129, 123);
      this.textBoxEx28.Name = "textBoxEx28";
      this.textBoxEx28.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx28.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx28.TabIndex = 107;
      this.textBoxEx28.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx27
      // 
      this.textBoxEx27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx27.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx27.Location = new System.Drawing.Point(66, 123);
      this.textBoxEx27.Name = "textBoxEx27";
      this.textBoxEx27.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx27.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx27.TabIndex = 106;
      this.textBoxEx27.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx26
      // 
      this.textBoxEx26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx26.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx26.Location = new System.Drawing.Point(3, 123);
      this.textBoxEx26.Name = "textBoxEx26";
      this.textBoxEx26.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx26.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx26.TabIndex = 105;
      this.textBoxEx26.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx25
      // 
      this.textBoxEx25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx25.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx25.Location = new System.Drawing.Point(255, 99);
      this.textBoxEx25.Name = "textBoxEx25";
      this.textBoxEx25.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx25.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx25.TabIndex = 104;
      this.textBoxEx25.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx24
      // 
      this.textBoxEx24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx24.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx24.Location = new System.Drawing.Point(192, 99);
      this.textBoxEx24.Name = "textBoxEx24";
      this.textBoxEx24.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx24.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx24.TabIndex = 103;
      this.textBoxEx24.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx23
      // 
      this.textBoxEx23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx23.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx23.Location = new System.Drawing.Point(129, 99);
      this.textBoxEx23.Name = "textBoxEx23";
      this.textBoxEx23.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx23.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx23.TabIndex = 102;
      this.textBoxEx23.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx22
      // 
      this.textBoxEx22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx22.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx22.Location = new System.Drawing.Point(66, 99);
      this.textBoxEx22.Name = "textBoxEx22";
      this.textBoxEx22.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx22.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx22.TabIndex = 101;
      this.textBoxEx22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx21
      // 
      this.textBoxEx21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx21.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx21.Location = new System.Drawing.Point(3, 99);
      this.textBoxEx21.Name = "textBoxEx21";
      this.textBoxEx21.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx21.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx21.TabIndex = 100;
      this.textBoxEx21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx20
      // 
      this.textBoxEx20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx20.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx20.Location = new System.Drawing.Point(255, 75);
      this.textBoxEx20.Name = "textBoxEx20";
      this.textBoxEx20.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx20.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx20.TabIndex = 99;
      this.textBoxEx20.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx19
      // 
      this.textBoxEx19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx19.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx19.Location = new System.Drawing.Point(192, 75);
      this.textBoxEx19.Name = "textBoxEx19";
      this.textBoxEx19.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx19.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx19.TabIndex = 98;
      this.textBoxEx19.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx18
      // 
      this.textBoxEx18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx18.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx18.Location = new System.Drawing.Point(129, 75);
      this.textBoxEx18.Name = "textBoxEx18";
      this.textBoxEx18.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx18.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx18.TabIndex = 97;
      this.textBoxEx18.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx17
      // 
      this.textBoxEx17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx17.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx17.Location = new System.Drawing.Point(66, 75);
      this.textBoxEx17.Name = "textBoxEx17";
      this.textBoxEx17.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx17.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx17.TabIndex = 96;
      this.textBoxEx17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx16
      // 
      this.textBoxEx16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx16.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx16.Location = new System.Drawing.Point(3, 75);
      this.textBoxEx16.Name = "textBoxEx16";
      this.textBoxEx16.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx16.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx16.TabIndex = 95;
      this.textBoxEx16.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx15
      // 
      this.textBoxEx15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx15.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx15.Location = new System.Drawing.Point(255, 51);
      this.textBoxEx15.Name = "textBoxEx15";
      this.textBoxEx15.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx15.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx15.TabIndex = 94;
      this.textBoxEx15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx14
      // 
      this.textBoxEx14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx14.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx14.Location = new System.Drawing.Point(192, 51);
      this.textBoxEx14.Name = "textBoxEx14";
      this.textBoxEx14.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx14.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx14.TabIndex = 93;
      this.textBoxEx14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx13
      // 
      this.textBoxEx13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx13.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx13.Location = new System.Drawing.Point(129, 51);
      this.textBoxEx13.Name = "textBoxEx13";
      this.textBoxEx13.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx13.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx13.TabIndex = 92;
      this.textBoxEx13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx12
      // 
      this.textBoxEx12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx12.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx12.Location = new System.Drawing.Point(66, 51);
      this.textBoxEx12.Name = "textBoxEx12";
      this.textBoxEx12.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx12.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx12.TabIndex = 91;
      this.textBoxEx12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx11
      // 
      this.textBoxEx11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx11.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx11.Location = new System.Drawing.Point(3, 51);
      this.textBoxEx11.Name = "textBoxEx11";
      this.textBoxEx11.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx11.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx11.TabIndex = 90;
      this.textBoxEx11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx10
      // 
      this.textBoxEx10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx10.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx10.Location = new System.Drawing.Point(255, 27);
      this.textBoxEx10.Name = "textBoxEx10";
      this.textBoxEx10.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx10.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx10.TabIndex = 89;
      this.textBoxEx10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx9
      // 
      this.textBoxEx9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx9.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx9.Location = new System.Drawing.Point(192, 27);
      this.textBoxEx9.Name = "textBoxEx9";
      this.textBoxEx9.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx9.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx9.TabIndex = 88;
      this.textBoxEx9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx8
      // 
      this.textBoxEx8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx8.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx8.Location = new System.Drawing.Point(129, 27);
      this.textBoxEx8.Name = "textBoxEx8";
      this.textBoxEx8.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx8.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx8.TabIndex = 87;
      this.textBoxEx8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx7
      // 
      this.textBoxEx7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx7.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx7.Location = new System.Drawing.Point(66, 27);
      this.textBoxEx7.Name = "textBoxEx7";
      this.textBoxEx7.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx7.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx7.TabIndex = 86;
      this.textBoxEx7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx6
      // 
      this.textBoxEx6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx6.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx6.Location = new System.Drawing.Point(3, 27);
      this.textBoxEx6.Name = "textBoxEx6";
      this.textBoxEx6.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx6.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx6.TabIndex = 85;
      this.textBoxEx6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx5
      // 
      this.textBoxEx5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx5.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx5.Location = new System.Drawing.Point(255, 3);
      this.textBoxEx5.Name = "textBoxEx5";
      this.textBoxEx5.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx5.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx5.TabIndex = 84;
      this.textBoxEx5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx4
      // 
      this.textBoxEx4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx4.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx4.Location = new System.Drawing.Point(192, 3);
      this.textBoxEx4.Name = "textBoxEx4";
      this.textBoxEx4.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx4.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx4.TabIndex = 83;
      this.textBoxEx4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx3
      // 
      this.textBoxEx3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx3.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx3.Location = new System.Drawing.Point(129, 3);
      this.textBoxEx3.Name = "textBoxEx3";
      this.textBoxEx3.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx3.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx3.TabIndex = 82;
      this.textBoxEx3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx2
      // 
      this.textBoxEx2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx2.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx2.Location = new System.Drawing.Point(66, 3);
      this.textBoxEx2.Name = "textBoxEx2";
      this.textBoxEx2.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx2.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx2.TabIndex = 81;
      this.textBoxEx2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxEx1
      // 
      this.textBoxEx1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxEx1.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
      this.textBoxEx1.Location = new System.Drawing.Point(3, 3);
      this.textBoxEx1.Name = "textBoxEx1";
      this.textBoxEx1.Size = new System.Drawing.Size(63, 22);
      this.textBoxEx1.SpecificType = Zenrilin.Library.Model.TextBoxExType.MixedChars;
      this.textBoxEx1.TabIndex = 80;
      this.textBoxEx1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // TextBoxList
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
      this.BackColor = System.Drawing.Color.DarkGray;
      this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.Controls.Add(this.textBoxEx80);
      this.Controls.Add(this.textBoxEx79);
      this.Controls.Add(this.textBoxEx78);
      this.Controls.Add(this.textBoxEx77);
      this.Controls.Add(this.textBoxEx76);
      this.Controls.Add(this.textBoxEx75);
      this.Controls.Add(this.textBoxEx74);
      this.Controls.Add(this.textBoxEx73);
      this.Controls.Add(this.textBoxEx72);
      this.Controls.Add(this.textBoxEx71);
      this.Controls.Add(this.textBoxEx70);
      this.Controls.Add(this.textBoxEx69);
      this.Controls.Add(this.textBoxEx68);
      this.Controls.Add(this.textBoxEx67);
      this.Controls.Add(this.textBoxEx66);
      this.Controls.Add(this.textBoxEx65);
      this.Controls.Add(this.textBoxEx64);
      this.Controls.Add(this.textBoxEx63);
      this.Controls.Add(this.textBoxEx62);
      this.Controls.Add(this.textBoxEx61);
      this.Controls.Add(this.textBoxEx60);
      this.Controls.Add(this.textBoxEx59);
      this.Controls.Add(this.textBoxEx58);
      this.Controls.Add(this.textBoxEx57);
      this.Controls.Add(this.textBoxEx56);
      this.Controls.Add(this.textBoxEx55);
      this.Controls.Add(this.textBoxEx54);
      this.Controls.Add(this.textBoxEx53);
      this.Controls.Add(this.textBoxEx52);
      this.Controls.Add(this.textBoxEx51);
      this.Controls.Add(this.textBoxEx50);
      this.Controls.Add(this.textBoxEx49);
      this.Controls.Add(this.textBoxEx48);
      this.Controls.Add(this.textBoxEx47);
      this.Controls.Add(this.textBoxEx46);
      this.Controls.Add(this.textBoxEx45);
      this.Controls.Add(this.textBoxEx44);
      this.Controls.Add(this.textBoxEx43);
      this.Controls.Add(this.textBoxEx42);
      this.Controls.Add(this.textBoxEx41);
      this.Controls.Add(this.textBoxEx40);
      this.Controls.Add(this.textBoxEx39);
      this.Controls.Add(this.textBoxEx38);
      this.Controls.Add(this.textBoxEx37);
      this.Controls.Add(this.textBoxEx36);
      this.Controls.Add(this.textBoxEx35);
      this.Controls.Add(this.textBoxEx34);
      this.Controls.Add(this.textBoxEx33);
      this.Controls.Add(this.textBoxEx32);
      this.Controls.Add(this.textBoxEx31);
      this.Controls.Add(this.textBoxEx30);
      this.Controls.Add(this.textBoxEx29);
      this.Controls.Add(this.textBoxEx28);
      this.Controls.Add(this.textBoxEx27);
      this.Controls.Add(this.textBoxEx26);
      this.Controls.Add(this.textBoxEx25);
      this.Controls.Add(this.textBoxEx24);
      this.Controls.Add(this.textBoxEx23);
      this.Controls.Add(this.textBoxEx22);
      this.Controls.Add(this.textBoxEx21);
      this.Controls.Add(this.textBoxEx20);
      this.Controls.Add(this.textBoxEx19);
      this.Controls.Add(this.textBoxEx18);
      this.Controls.Add(this.textBoxEx17);
      this.Controls.Add(this.textBoxEx16);
      this.Controls.Add(this.textBoxEx15);
      this.Controls.Add(this.textBoxEx14);
      this.Controls.Add(this.textBoxEx13);
      this.Controls.Add(this.textBoxEx12);
      this.Controls.Add(this.textBoxEx11);
      this.Controls.Add(this.textBoxEx10);
      this.Controls.Add(this.textBoxEx9);
      this.Controls.Add(this.textBoxEx8);
      this.Controls.Add(this.textBoxEx7);
      this.Controls.Add(this.textBoxEx6);
      this.Controls.Add(this.textBoxEx5);
      this.Controls.Add(this.textBoxEx4);
      this.Controls.Add(this.textBoxEx3);
      this.Controls.Add(this.textBoxEx2);
      this.Controls.Add(this.textBoxEx1);
      this.Name = "TextBoxList";
      this.Size = new System.Drawing.Size(321, 388);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    /// <summary>
    /// Designer references, used only inside InitializeComponent. Runtime code reaches the boxes
    /// through _textBoxes, where textBoxExN sits at index N-1.
    /// </summary>
    private Zenrilin.Library.Model.TextBoxEx textBoxEx80;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx79;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx78;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx77;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx76;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx75;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx74;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx73;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx72;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx71;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx70;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx69;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx68;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx67;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx66;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx65;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx64;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx63;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx62;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx61;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx60;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx59;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx58;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx57;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx56;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx55;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx54;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx53;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx52;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx51;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx50;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx49;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx48;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx47;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx46;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx45;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx44;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx43;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx42;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx41;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx40;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx39;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx38;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx37;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx36;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx35;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx34;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx33;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx32;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx31;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx30;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx29;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx28;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx27;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx26;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx25;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx24;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx23;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx22;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx21;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx20;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx19;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx18;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx17;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx16;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx15;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx14;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx13;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx12;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx11;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx10;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx9;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx8;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx7;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx6;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx5;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx4;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx3;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx2;
    private Zenrilin.Library.Model.TextBoxEx textBoxEx1;

  }
}
