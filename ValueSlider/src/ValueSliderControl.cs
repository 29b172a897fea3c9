/*
 * Maps the integer positions 0..Steps of a TrackBar linearly onto the float range Minimum..Maximum
 * and shows the result after a prefix label. Every trackbar value change recomputes the float
 * value, rewrites the label and raises MyPropertyChanged with ParameterString and the value. The
 * range setters throw unless Minimum stays below Maximum, and they pull the value back inside the
 * range. The constructor sets Steps first, while both bounds are still 0, then Maximum, Minimum
 * and Value, in an order each check accepts.
 */
namespace ValueSlider
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Runtime.CompilerServices;
  using System.Windows.Forms;

  public class ValueSliderControl : UserControl
  {
    public int everythingworks;

    private TrackBar trackBar1;

    private Label label1;

    protected float maxi;

    protected float mini;

    protected float myValue;

    protected int steps;

    protected string lblStr;

    private string parameterString;

    private ToolTip toolTip1;

    private IContainer components;

    private EventHandler propertyChangedHandler;

    public ValueSliderControl()
    {
      var constructed = false;
      try
      {
        this.InitializeComponent();
        this.trackBar1.Minimum = 0;
        this.Steps = 100;
        this.Maximum = 1f;
        this.Minimum = 0.0f;
        this.Value = 0.5f;
        this.Label = "SliderValue: ";
        this.ToolTip = "Move the trackbar to change the associated value";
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

    [Category("Appearance")]
    [DefaultValue("1.0")]
    [Description("The maximum value the control can represent.")]
    [Bindable(true)]
    public float Maximum
    {
      get => this.maxi;
      set
      {
        if (value <= this.mini)
          throw new Exception(string.Format("{0}: Maximum (={1}) must be greater than Minimum (={2})!", this.ParameterString, value, this.mini));
        this.maxi = value;
        // A value not above the new bound is assigned again unchanged, which moves the thumb to
        // its position on the new scale.
        if (this.myValue > value)
          this.Value = value;
        else
          this.Value = this.myValue;
      }
    }

    [DefaultValue("0")]
    [Description("The minimum value the control can represent.")]
    [Category("Appearance")]
    [Bindable(true)]
    public float Minimum
    {
      get => this.mini;
      set
      {
        if (value >= this.maxi)
          throw new Exception(string.Format("{0}: Minimum (={1}) must be smaller than Maximum (={2})!", this.ParameterString, value, this.maxi));
        this.mini = value;
        if (this.myValue < value)
          this.Value = value;
        else
          this.Value = this.myValue;
      }
    }

    [Category("Appearance")]
    [DefaultValue("100")]
    [Description("Number of discrete steps available with this control.")]
    [Bindable(true)]
    public int Steps
    {
      get => this.steps;
      set
      {
        if (value <= 1)
          throw new Exception("Steps required to be >1");
        this.steps = value;
        this.trackBar1.Maximum = value;
        // The value is put back on the new scale, once the constructor has set a range.
        if (this.maxi > this.mini)
          this.Value = this.myValue;
      }
    }

    /// <summary>
    /// Setting both bounds together allows a jump past the old range: moving from 0..1 to 5..10 by
    /// setting Minimum first would throw, because 5 is not below 1.
    /// </summary>
    public void SetMinMax(float _mini, float _maxi)
    {
      if (_mini >= _maxi)
        throw new Exception(string.Format("ValueSliderControl::SetMinMax({0}): Minimum (={1}) must be smaller than Maximum (={2})!", this.ParameterString, _mini, _maxi));
      this.mini = _mini;
      this.maxi = _maxi;
      if (this.myValue < _mini)
        this.Value = _mini;
      else if (this.myValue > _maxi)
        this.Value = _maxi;
      else
        this.Value = this.myValue;
    }

    [Category("Appearance")]
    [DefaultValue("")]
    [Description("Tooltip will pop up when mouse hovers over control.")]
    [Bindable(true)]
    public string ToolTip
    {
      set => this.toolTip1.SetToolTip(this.trackBar1, value);
      get => this.toolTip1.GetToolTip(this.trackBar1);
    }

    [Description("This text precedes the numeric value shown by the control.")]
    [Category("Appearance")]
    [Bindable(true)]
    [DefaultValue("")]
    public string Label
    {
      get => this.lblStr;
      set
      {
        this.lblStr = value;
        // Called directly with null arguments to refresh the label; it also recomputes the value
        // from the thumb position and raises MyPropertyChanged.
        this.trackBar1_ValueChanged(this, null);
      }
    }

    public string ParameterString
    {
      get => this.parameterString;
      set => this.parameterString = value;
    }

    private void InitializeComponent()
    {
      components = new Container();
      trackBar1 = new TrackBar();
      label1 = new Label();
      toolTip1 = new ToolTip(components);
      ((ISupportInitialize)trackBar1).BeginInit();
      SuspendLayout();
      trackBar1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      trackBar1.AutoSize = false;
      trackBar1.Location = new Point(0, 20);
      trackBar1.Maximum = 100;
      trackBar1.Name = "trackBar1";
      trackBar1.Size = new Size(304, 22);
      trackBar1.TabIndex = 0;
      trackBar1.TickFrequency = 5;
      trackBar1.ValueChanged += trackBar1_ValueChanged;
      label1.AutoSize = true;
      label1.Location = new Point(3, 0);
      label1.Name = "label1";
      label1.Size = new Size(111, 17);
      label1.TabIndex = 1;
      label1.Text = "ValueSliderText:";
      label1.TextAlign = ContentAlignment.TopRight;
      toolTip1.IsBalloon = true;
      AutoScaleDimensions = new SizeF(8f, 16f);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(label1);
      Controls.Add(trackBar1);
      Name = "ValueSliderControl";
      Size = new Size(304, 50);
      ((ISupportInitialize)trackBar1).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }

    private void trackBar1_ValueChanged(object sender, EventArgs e)
    {
      // For example, position 25 of 100 steps on -1..1 gives 0.25 * 2 - 1 = -0.5. After this runs,
      // myValue is quantized to a step, overwriting any finer value that Value stored.
      var value = (float) ((float) ((double) trackBar1.Value / steps) * ((double) maxi - mini) + mini);
      myValue = value;
      label1.Text = lblStr + value;
      OnPropertyChanged();
    }

    [Category("Appearance")]
    [DefaultValue("0.5")]
    [Bindable(true)]
    [Description("The current value the control represents. Must be between Minimum and Maximum.")]
    public float Value
    {
      set
      {
        // Values outside the range are clamped rather than rejected.
        if (value > this.maxi)
          value = this.maxi;
        if (value < this.mini)
          value = this.mini;
        this.myValue = value;
        // This is the inverse of the mapping in trackBar1_ValueChanged, truncated by the int cast:
        // -0.5 on -1..1 with 100 steps gives 25, and 0.337 on 0..1 gives 33, which a later
        // ValueChanged reads back as 0.33.
        this.trackBar1.Value = (int) (((double) value - this.mini) * this.steps / ((double) this.maxi - this.mini));
      }
      get => this.myValue;
    }

    /// <summary>
    /// The arguments carry the current ParameterString and value, and the sender is this control.
    /// </summary>
    protected virtual void OnPropertyChanged() => this.raise_MyPropertyChanged(this, new MyPropertyChangedEventArgs(this.ParameterString, this.myValue));

    [Bindable(true)]
    [Category("Action")]
    [Description("Fires when the slider is moved.")]
    public event EventHandler MyPropertyChanged
    {
      [MethodImpl(MethodImplOptions.Synchronized)] add => this.propertyChangedHandler = (EventHandler) Delegate.Combine(this.propertyChangedHandler, value);
      [MethodImpl(MethodImplOptions.Synchronized)] remove => this.propertyChangedHandler = (EventHandler) Delegate.Remove(this.propertyChangedHandler, value);
    }

    [SpecialName]
    protected void raise_MyPropertyChanged(object sender, MyPropertyChangedEventArgs e)
    {
      // The local copy keeps the null check and the call on the same delegate.
      var eventHandler = this.propertyChangedHandler;
      if (eventHandler == null)
        return;
      eventHandler(sender, e);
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

    /// <summary>
    /// Inside this class, EventHandler names this delegate rather than System.EventHandler, so
    /// MyPropertyChanged handlers receive MyPropertyChangedEventArgs.
    /// </summary>
    public delegate void EventHandler(object sender, MyPropertyChangedEventArgs e);
  }
}
