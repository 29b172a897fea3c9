/*
 * Combines a PrecisionSlider, a text box and an exponent readout into one control for editing a
 * double. Slider changes copy the value into the text box and raise Change, and slider exponent
 * changes refresh the exponent label. Typed text is filtered key by key, then parsed on Enter or
 * when focus leaves. The parsed value goes into the slider, and when AutomaticExponent is on, the
 * slider's exponent is set from the text's least significant digit. A mouse press and release on
 * the slider that ends on a different value raises PostDragChange.
 */
namespace ValueSlider
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Globalization;
  using System.Runtime.CompilerServices;
  using System.Windows.Forms;

  public class ParameterSlider : UserControl
  {
    /// <summary>
    /// CheckKeyValid sets this on KeyDown for Backspace and Enter, so the KeyPress that follows
    /// skips the character filter.
    /// </summary>
    private bool haveAllowedKey;

    /// <summary>
    /// Holds the text of the last entry that parsed; an entry that fails to parse is replaced by
    /// it.
    /// </summary>
    private string lastValidValueString;

    /// <summary>
    /// Holds the slider value captured on mouse down, which is compared on mouse up.
    /// </summary>
    private double dragBeginValue;

    private string parameterName;

    private bool automaticExponent;

    private PrecisionSlider precisionSlider1;

    private Label label2;

    private Label exponentLabel;

    private Label valueLabel;

    private TableLayoutPanel tableLayoutPanel1;

    private TextBox valueText;

    private Container components;

    private EventHandler changeHandler;

    private EventHandler postDragChangeHandler;

    public ParameterSlider()
    {
      // If any step throws, the finally block disposes the half-built control before the exception
      // leaves the constructor.
      var constructed = false;
      try
      {
        this.InitializeComponent();
        // The label and text box are filled from the slider first, so ValidateTextEntry below
        // records the slider's value text as the first lastValidValueString.
        this.DoExponentChange(this, EventArgs.Empty);
        this.DoSliderChange(this, EventArgs.Empty);
        this.ValidateTextEntry();
        // AutomaticExponent is turned on only after ValidateTextEntry, so that call leaves the
        // exponent unchanged during construction.
        this.AutomaticExponent = true;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          base.Dispose(true);
      }
    }

    private void DisposeComponents()
    {
      if (this.components == null)
        return;
      this.components.Dispose();
    }

    [Bindable(true)]
    [DefaultValue("")]
    [Category("Behavior")]
    [Description("Parameter name associated with this control.")]
    public string ParameterName
    {
      get => this.parameterName;
      set => this.parameterName = value;
    }

    [Bindable(true)]
    [Category("Behavior")]
    [DefaultValue(0f)]
    [Description("The floating point value this control represents.")]
    public double Value
    {
      get => this.precisionSlider1.Value;
      set
      {
        this.precisionSlider1.Value = value;
        if (!this.AutomaticExponent)
          return;
        // Sets the exponent one below the value's least significant digit: 1.25 gives -2, so the
        // exponent becomes -3. Text committed through ValidateTextEntry uses the digit without the
        // -1.
        this.precisionSlider1.ScaleExponent = this.GetLeastSignificantDigit(value.ToString(), NumberFormatInfo.CurrentInfo.NumberDecimalSeparator) - 1;
      }
    }

    [Description("If this reference is set, use it as upper valid bound.")]
    [Category("Behavior")]
    [Bindable(true)]
    [DefaultValue(0)]
    public ValueType Maximum
    {
      get => this.precisionSlider1.Maximum;
      set => this.precisionSlider1.Maximum = value;
    }

    [Description("If this reference is set, use it as lower valid bound.")]
    [Category("Behavior")]
    [Bindable(true)]
    [DefaultValue(0)]
    public ValueType Minimum
    {
      get => this.precisionSlider1.Minimum;
      set => this.precisionSlider1.Minimum = value;
    }

    [Category("Behavior")]
    [Bindable(true)]
    [DefaultValue(0)]
    [Description("Determines the current scale of the slider (10^Exp).")]
    public short Exponent
    {
      get => (short) this.precisionSlider1.ScaleExponent;
      set => this.precisionSlider1.ScaleExponent = value;
    }

    [Bindable(true)]
    [Category("Behavior")]
    [DefaultValue("Value:")]
    [Description("String appearing in label.")]
    public string LabelText
    {
      get => this.valueLabel.Text;
      set => this.valueLabel.Text = value ?? "";
    }

    [Description("Spacing between minor units.")]
    [Category("Behavior")]
    [Bindable(true)]
    [DefaultValue(0)]
    public ushort PixelsPerUnit
    {
      get => this.precisionSlider1.PixelsPerUnit;
      set => this.precisionSlider1.PixelsPerUnit = value;
    }

    [DefaultValue(true)]
    [Bindable(true)]
    [Category("Behavior")]
    [Description("If true, set Exponent automatically to least significant digit.")]
    public bool AutomaticExponent
    {
      get => this.automaticExponent;
      set => this.automaticExponent = value;
    }

    private void InitializeComponent()
    {
      label2 = new Label();
      exponentLabel = new Label();
      valueLabel = new Label();
      tableLayoutPanel1 = new TableLayoutPanel();
      valueText = new TextBox();
      precisionSlider1 = new PrecisionSlider();
      tableLayoutPanel1.SuspendLayout();
      SuspendLayout();
      label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      label2.AutoSize = true;
      label2.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
      label2.Location = new Point(166, 22);
      label2.Margin = new Padding(2, 0, 2, 0);
      label2.Name = "label2";
      label2.Size = new Size(27, 20);
      label2.TabIndex = 2;
      label2.Text = "10";
      label2.MouseClick += ExpLabelClicked;
      exponentLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      exponentLabel.AutoSize = true;
      exponentLabel.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
      exponentLabel.Location = new Point(188, 20);
      exponentLabel.Margin = new Padding(2, 0, 2, 0);
      exponentLabel.Name = "exponentLabel";
      exponentLabel.Size = new Size(24, 13);
      exponentLabel.TabIndex = 3;
      exponentLabel.Text = "exp";
      exponentLabel.MouseClick += ExpLabelClicked;
      valueLabel.AutoSize = true;
      valueLabel.Dock = DockStyle.Fill;
      valueLabel.Location = new Point(2, 0);
      valueLabel.Margin = new Padding(2, 0, 2, 0);
      valueLabel.Name = "valueLabel";
      valueLabel.Size = new Size(37, 20);
      valueLabel.TabIndex = 7;
      valueLabel.Text = "Value:";
      tableLayoutPanel1.ColumnCount = 2;
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
      tableLayoutPanel1.Controls.Add(valueLabel, 0, 0);
      tableLayoutPanel1.Controls.Add(valueText, 1, 0);
      tableLayoutPanel1.Dock = DockStyle.Top;
      tableLayoutPanel1.Location = new Point(0, 0);
      tableLayoutPanel1.Margin = new Padding(0);
      tableLayoutPanel1.Name = "tableLayoutPanel1";
      tableLayoutPanel1.RowCount = 1;
      tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
      tableLayoutPanel1.Size = new Size(211, 20);
      tableLayoutPanel1.TabIndex = 8;
      valueText.AcceptsReturn = true;
      valueText.Dock = DockStyle.Fill;
      valueText.Font = new Font("Courier New", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
      valueText.Location = new Point(43, 2);
      valueText.Margin = new Padding(2);
      valueText.Name = "valueText";
      valueText.Size = new Size(175, 20);
      valueText.TabIndex = 8;
      valueText.KeyDown += CheckKeyValid;
      valueText.Leave += valueText_Leave;
      valueText.KeyPress += CheckKeyInput;
      precisionSlider1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      precisionSlider1.Cursor = Cursors.Hand;
      precisionSlider1.Location = new Point(2, 22);
      precisionSlider1.Margin = new Padding(2);
      precisionSlider1.Maximum = null;
      precisionSlider1.Minimum = null;
      precisionSlider1.Name = "precisionSlider1";
      precisionSlider1.PixelsPerUnit = 3;
      precisionSlider1.Size = new Size(160, 24);
      precisionSlider1.TabIndex = 0;
      precisionSlider1.Value = 0.0;
      precisionSlider1.Change += DoSliderChange;
      precisionSlider1.MouseDown += DoMouseDown;
      precisionSlider1.MouseUp += DoMouseUp;
      precisionSlider1.ExponentChange += DoExponentChange;
      AutoScaleDimensions = new SizeF(6f, 13f);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(tableLayoutPanel1);
      Controls.Add(exponentLabel);
      Controls.Add(label2);
      Controls.Add(precisionSlider1);
      Margin = new Padding(2);
      Name = "ParameterSlider";
      Size = new Size(211, 42);
      tableLayoutPanel1.ResumeLayout(false);
      tableLayoutPanel1.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }

    /// <summary>
    /// Runs for every slider Change and once from the constructor; the text box is updated with the
    /// current culture's formatting before listeners are notified.
    /// </summary>
    private void DoSliderChange(object sender, EventArgs e)
    {
      this.valueText.Text = this.precisionSlider1.Value.ToString();
      this.OnChange(e);
    }

    private void DoExponentChange(object sender, EventArgs e) => this.exponentLabel.Text = this.precisionSlider1.ScaleExponent.ToString();

    /// <summary>
    /// Both the "10" label and the exponent label pass the clicked label and mouse data to the
    /// slider's ShowContextMenu.
    /// </summary>
    private void ExpLabelClicked(object sender, MouseEventArgs e) => this.precisionSlider1.ShowContextMenu(sender as Control, e);

    /// <summary>
    /// This KeyPress filter runs after CheckKeyValid for the same key. Only the first character of
    /// each culture separator is admitted, together with digits, e, E and minus; any other key is
    /// marked handled and not inserted. Order is not checked, so text like "1-2" gets through and
    /// is later reverted by ValidateTextEntry.
    /// </summary>
    private void CheckKeyInput(object sender, KeyPressEventArgs e)
    {
      if (this.haveAllowedKey)
        return;
      // Bit 1 of SeparatorsRead marks DecimalSeparator as filled from the current culture; if the
      // lookup throws, the bit is cleared so the next key press retries.
      if ((TextEntryState.SeparatorsRead & 1U) == 0U)
      {
        TextEntryState.SeparatorsRead |= 1U;
        var read = false;
        try
        {
          TextEntryState.DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
          read = true;
        }
        finally
        {
          if (!read)
            TextEntryState.SeparatorsRead &= ~1U;
        }
      }
      // Bit 2 plays the same role for GroupSeparator.
      if ((TextEntryState.SeparatorsRead & 2U) == 0U)
      {
        TextEntryState.SeparatorsRead |= 2U;
        var read = false;
        try
        {
          TextEntryState.GroupSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator[0];
          read = true;
        }
        finally
        {
          if (!read)
            TextEntryState.SeparatorsRead &= ~2U;
        }
      }
      if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == TextEntryState.DecimalSeparator || e.KeyChar == TextEntryState.GroupSeparator || e.KeyChar == 'e' || e.KeyChar == 'E' || e.KeyChar == '-')
        return;
      e.Handled = true;
    }

    /// <summary>
    /// Every KeyDown resets the flag, so the bypass covers only the key just pressed; Enter also
    /// commits the text at once.
    /// </summary>
    private void CheckKeyValid(object sender, KeyEventArgs e)
    {
      this.haveAllowedKey = false;
      if (e.KeyCode == Keys.Back)
      {
        this.haveAllowedKey = true;
      }
      else
      {
        if (e.KeyCode != Keys.Return)
          return;
        this.haveAllowedKey = true;
        this.ValidateTextEntry();
      }
    }

    /// <summary>
    /// Returns the power of ten of the last non-zero digit of a mantissa with an optional e/E
    /// exponent. With a separator, trailing zeros are skipped and the power is the separator index
    /// minus the digit index, so "1.50" gives 1 - 2 = -1. Without a separator, each trailing zero
    /// adds one, so "1200" gives 2. The exponent part is then added: "1.5E3" gives 2 and "1E-05"
    /// gives -5.
    /// </summary>
    private short GetLeastSignificantDigit(string s, string sep)
    {
      var parts = s.Split(new[]
      {
        'e',
        'E'
      }, StringSplitOptions.RemoveEmptyEntries);
      var mantissa = parts[0];
      var separatorIndex = (short) mantissa.LastIndexOf(sep);
      short power;
      if (separatorIndex != -1)
      {
        var digitIndex = (short) (mantissa.Length - 1);
        if (digitIndex >= 0)
        {
          while (mantissa[digitIndex] == '0')
          {
            digitIndex = (short) (digitIndex - 1);
            if (digitIndex < 0)
              break;
          }
        }
        power = (short) (separatorIndex - digitIndex);
      }
      else
      {
        var digitIndex = (short) (mantissa.Length - 1);
        power = 0;
        if (digitIndex >= 0)
        {
          while (mantissa[digitIndex] == '0')
          {
            digitIndex = (short) (digitIndex - 1);
            power = (short) (power + 1);
            if (digitIndex < 0)
              break;
          }
        }
      }
      if (parts.Length > 1)
        power = (short) (short.Parse(parts[1]) + power);
      return power;
    }

    /// <summary>
    /// Each commit increments the shared CommitCount, then parses with the current culture.
    /// </summary>
    private void ValidateTextEntry()
    {
      TextEntryState.CommitCount++;
      var decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
      var text = valueText.Text;
      // A trailing separator gets a 0 appended, so "3." parses as "3.0" and yields an exponent of
      // 0.
      if (text.EndsWith(decimalSeparator))
        text += "0";
      double value;
      if (double.TryParse(text, out value))
      {
        lastValidValueString = text;
        precisionSlider1.Value = value;
        if (!AutomaticExponent)
          return;
        precisionSlider1.ScaleExponent = GetLeastSignificantDigit(text, decimalSeparator);
      }
      else
      {
        // Text that does not parse is replaced with the last parsed entry, and the slider is left
        // unchanged.
        valueText.Text = lastValidValueString;
      }
    }

    private void valueText_Leave(object sender, EventArgs e) => this.ValidateTextEntry();

    [Category("Action")]
    [Description("Event is raised when Slider value changes.")]
    [Bindable(true)]
    public event EventHandler Change
    {
      // The add and remove accessors lock on the instance, so concurrent subscriptions do not lose
      // a handler.
      [MethodImpl(MethodImplOptions.Synchronized)] add => this.changeHandler = (EventHandler) Delegate.Combine(this.changeHandler, value);
      [MethodImpl(MethodImplOptions.Synchronized)] remove => this.changeHandler = (EventHandler) Delegate.Remove(this.changeHandler, value);
    }

    [SpecialName]
    protected void raise_Change(object sender, EventArgs e)
    {
      // Copying the delegate to a local makes the null check and the call use the same handler
      // list, even if a handler is removed in between.
      var eventHandler = this.changeHandler;
      if (eventHandler == null)
        return;
      eventHandler(sender, e);
    }

    [Description("Event is raised after the slider has been dragged to a new position.")]
    [Category("Action")]
    [Bindable(true)]
    public event EventHandler PostDragChange
    {
      [MethodImpl(MethodImplOptions.Synchronized)] add => this.postDragChangeHandler = (EventHandler) Delegate.Combine(this.postDragChangeHandler, value);
      [MethodImpl(MethodImplOptions.Synchronized)] remove => this.postDragChangeHandler = (EventHandler) Delegate.Remove(this.postDragChangeHandler, value);
    }

    [SpecialName]
    protected void raise_PostDragChange(object sender, EventArgs e)
    {
      var eventHandler = this.postDragChangeHandler;
      if (eventHandler == null)
        return;
      eventHandler(sender, e);
    }

    protected virtual void OnChange(EventArgs e) => this.raise_Change(this, e);

    public void SetToolTip(ToolTip toolTip, string text)
    {
      toolTip.SetToolTip(this.valueLabel, text);
      toolTip.SetToolTip(this.precisionSlider1, text);
    }

    private void DoMouseDown(object sender, MouseEventArgs e) => this.dragBeginValue = this.precisionSlider1.Value;

    private void DoMouseUp(object sender, MouseEventArgs e)
    {
      // A click that leaves the value unchanged raises nothing; the event fires only on release,
      // never while the mouse moves.
      if (this.precisionSlider1.Value == this.dragBeginValue)
        return;
      this.raise_PostDragChange(this, EventArgs.Empty);
    }

    protected override void Dispose(bool disposing)
    {
      if (!disposing)
      {
        base.Dispose(false);
      }
      else
      {
        try
        {
          this.DisposeComponents();
        }
        finally
        {
          base.Dispose(true);
        }
      }
    }
  }
}
