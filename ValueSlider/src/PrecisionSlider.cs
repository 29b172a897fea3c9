using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ValueSlider
{
	// /// <summary>
	// /// This is a replacement for the .NET 3.5 TrackBar control. Differences include:
	// /// <list type="bullet">
	// /// <item>Value property is an actual floating-point value.</item>
	// /// <item>Minimum and Maximum need not be round numbers, and are not required.</item>
	// /// <item>A Change event.</item>
	// /// <item>A context menu for quickly changing the displayed scale.</item>
	// /// </list>
	// /// </summary>
	public class PrecisionSlider : UserControl
	{

		// /// <summary>
		// /// Default constructor
		// /// </summary>
		public PrecisionSlider()
		{
			// This call is required by the Windows.Forms Designer.
			this.InitializeComponent();

			// add code to fill the context menu for this class
			this.exponentMenu = new ContextMenuStrip();
			this.exponentMenu.ItemClicked += this.ExponentMenu_ItemClicked;
			this.exponentMenu.Items.Clear();
			// Items run from exponent +3 down to -3, with the 10^ up-down host at index 3.
			// UpdateContextMenu and ExponentMenu_ItemClicked depend on this order.
			for (int i = ExponentRange; i >= -ExponentRange; i--)
			{
				if (i != 0)
				{
					int curExp = this.scaleExponent + i;
					this.exponentMenu.Items.Add(ExponentToString((short)curExp));
				}
				else
				{
					this.upDown = new NumericUpDown();
					NumericUpDown u = this.upDown;
					u.ValueChanged += this.ExponentMenu_UpDownChanged;
					u.Value = this.scaleExponent;
					u.Minimum = -100;
					u.Maximum = 100;
					u.Width = u.Font.Height * 3;
					FlowLayoutPanel cp = new FlowLayoutPanel();
					cp.FlowDirection = FlowDirection.LeftToRight;
					cp.SuspendLayout();
					Label l = new Label();
					l.AutoSize = true;
					l.Text = "10^";
					cp.Controls.Add(l);
					cp.Controls.Add(u);
					cp.ResumeLayout();
					this.exponentMenu.Items.Add(new ToolStripControlHost(cp));
				}
			}

			// Assign proper event listeners.
			this.MouseMove += this.mouseMoveListener = this.MouseMoved;

			this.mouseDown = false;
			this.pixelsPerUnit = 3;

			// size, cursor, tick font
			this.DoubleBuffered = true;
			this.Cursor = Cursors.Hand;
			this.scaleFont = new Font("Courier New", 6f);

			// per-pixel values, color of scale, highlight ("value") bar
			ScaleFontColor = Color.DarkBlue;
			ScaleColorMajor = Color.Black;
			ScaleColorMinor = Color.Gray;
			MarkerColor = Color.Red;

			this.Value = 0;
			// Must stay after the menu is built, because the setter writes to upDown.
			this.ScaleExponent = 0;
		}

		void UpdateValueInternal(short delta)
		{
			// Snaps the current value to the nearest whole step before adding delta steps. For
			// example, with Value 1.27, scale 0.1 and delta 2, it snaps to 1.3 and then sets 1.5.
			double curVal = Math.Round(Value/scale) * scale;
			Value = scale * delta + curVal;
		}

		/// <summary>
		/// Used as lower bound for Value.
		/// </summary>
		[DefaultValue(0)]
		[Bindable(true)]
		[Category("Behavior")]
		[Description("If this reference is set, use it as lower valid bound.")]
		public ValueType Minimum
		{
			get
			{
				return this.minimum;
			}
			set
			{
				if (value != null)
				{
					ValueType max = this.maximum;
					// The casts unbox, so the bound must be a boxed double.
					if (max != null && (double)value > (double)max)
					{
						throw new Exception("Minimum cannot be larger than Maximum!");
					}
					this.minimum = value;
					// Raising the minimum above the current value pulls Value up to it.
					if (this.value < (double)value)
					{
						Value = (double)value;
					}
				}
				else
				{
					this.minimum = value;
				}
			}
		}

		/// <summary>
		/// Used as upper bound for Value.
		/// </summary>
		[DefaultValue(0)]
		[Bindable(true)]
		[Category("Behavior")]
		[Description("If this reference is set, use it as upper valid bound.")]
		public ValueType Maximum
		{
			get
			{
				return this.maximum;
			}
			set
			{
				if (value != null)
				{
					ValueType min = this.minimum;
					if (min != null && (double)value < (double)min)
					{
						throw new Exception("Maximum cannot be smaller than Minimum!");
					}
					this.maximum = value;
					// Lowering the maximum below the current value pulls Value down to it.
					if (this.value > (double)value)
					{
						Value = (double)value;
					}
				}
				else
				{
					this.maximum = value;
				}
			}
		}

		// /// <summary>
		// /// Convenience method setting both bounds at once.
		// /// </summary>
		public void SetMinMax(double min, double max)
		{
			// Equal bounds are rejected as well.
			if (min >= max)
			{
				throw new Exception("It must be that min<max!");
			}
			// A range wholly above the current maximum needs the new maximum first, or the
			// Minimum setter refuses min.
			if (this.maximum != null && min > (double)this.maximum)
			{
				Maximum = max;
			}
			Minimum = min;
			Maximum = max;
		}

		/// <summary>
		/// The actual floating point value this control represents.
		/// </summary>
		[DefaultValue(0.0f)]
		[Bindable(true)]
		[Category("Behavior")]
		[Description("The floating point value this control represents.")]
		public double Value
		{
			get
			{
				return this.value;
			}
			set
			{
				ValueType max = this.maximum;
				// A value outside either bound leaves Value unchanged, with no repaint and no
				// Change event.
				if (max != null && value > (double)max)
				{
				}
				else
				{
					ValueType min = this.minimum;
					if (min != null && value < (double)min)
					{
					}
					else
					{
						this.value = value;
						// Tick index of the value, taken modulo 100. For example, 12.34 at scale
						// 0.1 gives floor 123, so position 23. C# % keeps the sign, so negative
						// values give -99..0.
						this.position = (short)((long)Math.Floor(value / this.scale) % 100L);
						this.Invalidate();
						OnChange(EventArgs.Empty);
					}
				}
			}
		}

		// /// <summary>
		// /// Raised as an event to indicate that Value has changed.
		// /// </summary>
		[Bindable(true)]
		[Category("Action")]
		[Description("Event is raised when Slider value changes.")]
		public event EventHandler Change;

		protected void raise_Change(object sender, EventArgs e)
		{
			EventHandler handler = this.Change;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		// /// <summary>
		// /// Current exponent of units in the scale.
		// /// </summary>
		[DefaultValue(0)]
		[Bindable(true)]
		[Category("Behavior")]
		[Description("The power (base 10) at which value is currently adjusted.")]
		public int ScaleExponent
		{
			get
			{
				return this.scaleExponent;
			}
			set
			{
				this.scaleExponent = value;
				this.scale = Math.Pow(10d, value);
				this.position = (short)((long)Math.Floor(this.value / this.scale) % 100L);
				UpdateContextMenu();
				// NumericUpDown raises ValueChanged only when the value actually differs, and the
				// handler calls back into ScaleExponent only for an exponent not yet set here, so
				// ExponentChange is raised once.
				this.upDown.Value = value;
				OnExponentChange(EventArgs.Empty);
				this.Invalidate();
			}
		}

		// /// <summary>
		// /// Raised as an event to indicate that ScaleExponent has been manipulated.
		// /// </summary>
		[Category("Action")]
		[Bindable(true)]
		[Description("Event raised when ExponentScale is changed.")]
		public event EventHandler ExponentChange;

		protected void raise_ExponentChange(object sender, EventArgs e)
		{
			EventHandler handler = this.ExponentChange;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		// /// <summary>
		// /// Number of pixels in horizontal distance between scale units.
		// /// </summary>
		[DefaultValue(3)]
		[Bindable(true)]
		[Category("Appearance")]
		[Description("Spacing between minor units.")]
		public ushort PixelsPerUnit
		{
			get
			{
				return this.pixelsPerUnit;
			}
			set
			{
				// Spacing below 3 pixels is refused.
				if (value < 3)
				{
					throw new Exception("Value must be >=3.");
				}
				this.pixelsPerUnit = value;
				this.Invalidate();
			}
		}

		// /// <summary>
		// /// Text color of scale numerals.
		// /// </summary>
		[DefaultValue(typeof(Color), "DarkBlue")]
		[Bindable(true)]
		[Category("Appearance")]
		[Description("Color of scale font.")]
		public Color ScaleFontColor
		{
			get;
			set;
		}

		// /// <summary>
		// /// Tick mark color for bold scale units.
		// /// </summary>
		[DefaultValue(typeof(Color), "Black")]
		[Bindable(true)]
		[Category("Appearance")]
		[Description("Color of major scale units.")]
		public Color ScaleColorMajor
		{
			get;
			set;
		}

		// /// <summary>
		// /// Tick mark color for all non-bold scale units.
		// /// </summary>
		[DefaultValue(typeof(Color), "Gray")]
		[Bindable(true)]
		[Category("Appearance")]
		[Description("Color of minor scale units.")]
		public Color ScaleColorMinor
		{
			get;
			set;
		}

		// /// <summary>
		// /// Color of the "value" center bar. Actually not part of the scale.
		// /// </summary>
		[DefaultValue(typeof(Color), "Red")]
		[Bindable(true)]
		[Category("Appearance")]
		[Description("Color of central marker.")]
		public Color MarkerColor
		{
			get;
			set;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
					// The menu disposes its items, and so the hosted panel with the up-down control.
					this.exponentMenu.Dispose();
					this.scaleFont.Dispose();
				}
				finally
				{
					// Called in both branches so the base releases its resources even if component
					// disposal throws.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private void DisposeComponents()
		{
			IContainer container = this.components;
			if (container != null)
			{
				container.Dispose();
			}
		}

		// /// <summary>
		// /// Required method for Designer support - do not modify
		// /// the contents of this method with the code editor.
		// /// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// PrecisionSlider
			// 
			this.AutoScaleDimensions = new SizeF(8f, 16f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Name = "PrecisionSlider";
			this.Size = new Size(379, 105);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Recalculates the context menu when exponent changes.
		/// </summary>
		void UpdateContextMenu()
		{
			if (this.exponentMenu != null)
			{
				int items = this.exponentMenu.Items.Count;
				this.exponentMenu.SuspendLayout();
				// Index 3 holds the up-down host. Its text is not an exponent label.
				const int centerInd = ExponentRange;
				for (int i = 0; i < items; i++)
				{
					if (i != centerInd)
					{
						int curExp = this.scaleExponent + (ExponentRange - i);
						this.exponentMenu.Items[i].Text = ExponentToString((short)curExp);
					}
				}
				this.exponentMenu.ResumeLayout();
			}
		}

		static string ExponentToString(short exp)
		{
			// The ushort cast wraps negative sums to large numbers, so this is true only for exp
			// outside -4..4. Those exponents are shown as "10^n", and the rest as plain decimals
			// such as 0.001.
			if ((ushort)(exp + 4) > 8)
			{
				return string.Format("10^{0}", exp);
			}
			double d = Math.Pow(10, exp);
			return d.ToString();
		}

		const int ExponentRange = 3;

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			ushort centerMarkerOffset;
			Graphics renderer = e.Graphics;
			Pen ticMajor = new Pen(ScaleColorMajor, 1.5f);
			Pen ticMinor = new Pen(ScaleColorMinor);
			Pen centerMarker = new Pen(MarkerColor);
			Brush scaleFontBrush = new SolidBrush(ScaleFontColor);
			ushort sPPU = this.pixelsPerUnit;
			ushort capWidth = (ushort)this.ClientRectangle.Width;
			ushort capHeight = (ushort)this.ClientRectangle.Height;
			// Number of ticks across the width. For example, 379 / 3 gives 126.
			short totalUnits = (short)(capWidth / sPPU);
			ushort centerMarkerLocation = (ushort)(capWidth >> 1);
			ushort halfSpaceTicks;

			// Measure "00" to decide which tic labels fit
			bool showNextTics;
			bool numberSpaceOkay;   // add "10" style values when true
			SizeF szLargestNumeral = renderer.MeasureString("00", this.scaleFont);
			float numWidth = szLargestNumeral.Width;
			// Number of ticks left of the center, so tick halfSpaceTicks lands on position.
			halfSpaceTicks = (ushort)(centerMarkerLocation / sPPU);
			// Minor ticks get labels only when the tick spacing is wider than a two-digit numeral.
			numberSpaceOkay = (sPPU > numWidth);
			// Every major tick (every 5) is labelled when five spacings fit a numeral. Otherwise
			// only every tenth tick is labelled.
			showNextTics = (sPPU*5) > numWidth;
			for(short p = 0; p <= totalUnits; p++)
			{
				// Scale index of this tick relative to the value's position at the center.
				short scalePos = (short)(this.position + (p - halfSpaceTicks));
				ushort x = (ushort)(this.pixelsPerUnit * p);
				if((scalePos % 5) != 0)
				{
					// Minor tick unit
					renderer.DrawLine(ticMinor, x, 0, x, 6);
					if(numberSpaceOkay)
					{
						DrawString(renderer, scaleFontBrush, scalePos, x, 10);
					}
				}
					else
				{
					// Major tick unit
					renderer.DrawLine(ticMajor, x, 0, x, 10);
					if(showNextTics || (scalePos % 10) == 0)
					{
						DrawString(renderer, scaleFontBrush, scalePos, x, 10);
					}
				}
			}
			// Rounds the marker down onto a tick. For example, width 379 gives center 189, which
			// is already a multiple of 3.
			centerMarkerOffset = (ushort)(centerMarkerLocation - centerMarkerLocation%(pixelsPerUnit));
			renderer.DrawLine(centerMarker, centerMarkerOffset, 0, centerMarkerOffset, capHeight);

			// dispose of temporary GDI objects
			if(ticMajor != null) ticMajor.Dispose();
			if(ticMinor != null) ticMinor.Dispose();
			if(centerMarker != null) centerMarker.Dispose();
			if(scaleFontBrush != null) scaleFontBrush.Dispose();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				this.Cursor = Cursors.SizeWE;
				this.lastMousePos = (short)e.X;
				this.mouseDown = true;
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				int halfHeight = this.exponentMenu.Height / 2;
				int halfWidth = this.exponentMenu.Width / 2;
				// Opens the menu centred on the click point.
				this.exponentMenu.Show(this, e.X - halfWidth, e.Y - halfHeight);
			}
			else
			if (e.Button == MouseButtons.Left)
			{
				this.Cursor = Cursors.Hand;
				this.mouseDown = false;
			}
			base.OnMouseUp(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			const int divisor = 40;
			// A standard notch of 120 gives 3 here. At 3 pixels per unit that is one step; at 4 or
			// more a single notch does nothing.
			short delta = (short)(e.Delta / divisor);
			ushort pixelDelta = this.pixelsPerUnit;

			// The wheel step count is divided by the tick spacing, mirroring dragging.
			if (Math.Abs(delta) >= pixelDelta)
			{
				// only update when delta is sufficient to make meaningful shift
				this.UpdateValueInternal((short)(delta / pixelDelta));
			}
			base.OnMouseWheel(e);
		}

		protected virtual void OnChange(EventArgs e)
		{
			this.raise_Change(this, e);
		}

		protected virtual void OnExponentChange(EventArgs e)
		{
			this.raise_ExponentChange(this, e);
		}

		protected override void OnResize(EventArgs e)
		{
			// Height is pinned to 24. Setting it raises another resize, which reaches the else
			// branch.
			if (base.Height != 24)
			{
				base.Height = 24;
			}
			else
			{
				base.OnResize(e);
				base.Invalidate();
			}
		}

		ValueType minimum;
		ValueType maximum;
		double value = 0.0;              // actual floating point number represented (day number, dB, etc.)
		short position = 0;              // scale position of value (mod 100)
		protected short lastMousePos;
		protected bool mouseDown;
		protected ushort pixelsPerUnit;
		int scaleExponent = 0;           // e.g., -3 is milli and 3 is kilo
		double scale = 1.0;              // multiplier for current exponent
		protected ContextMenuStrip exponentMenu; // context menu allows selection of exponent
		protected NumericUpDown upDown;  // for custom exponent selection
		protected MouseEventHandler mouseMoveListener;

		// graphics rendering state
		protected Font scaleFont;   // current rendering typeface for scale

		void MouseMoved(object sender, MouseEventArgs e)
		{
			if (this.mouseDown)
			{
				// lastMousePos moves only when at least one full tick is crossed, so slow drags
				// accumulate. The remainder beyond whole steps is dropped: an offset of 7 at 3
				// pixels per unit gives 2 steps.
				short offsetX = (short)(e.X - this.lastMousePos);
				if (Math.Abs(offsetX) >= this.pixelsPerUnit)
				{
					this.lastMousePos = (short)e.X;
					UpdateValueInternal((short)(offsetX / this.pixelsPerUnit));
				}
			}
		}

		void ExponentMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			ToolStripItem tsi = e.ClickedItem;
			if (tsi != null)
			{
				// With 7 items, center is 3. Clicking index i changes the exponent by 3 - i, so
				// index 0 adds 3. The change goes through upDown, so ScaleExponent and its event
				// follow from ValueChanged.
				int center = this.exponentMenu.Items.Count / 2;
				int itemPos = this.exponentMenu.Items.IndexOf(tsi);
				decimal offset = itemPos - center;
				this.upDown.Value -= offset;
			}
		}

		void ExponentMenu_UpDownChanged(object sender, EventArgs e)
		{
			decimal choice = this.upDown.Value;
			if ((int)choice != this.scaleExponent)
			{
				this.ScaleExponent = (int)choice;
			}
			UpdateContextMenu();
			this.exponentMenu.Invalidate();
		}

		public void ShowContextMenu(Control sender, MouseEventArgs e)
		{
			int halfHeight = this.exponentMenu.Height / 2;
			int halfWidth = this.exponentMenu.Width / 2;
			this.exponentMenu.Show(sender, e.X - halfWidth, e.Y - halfHeight);
		}

		void DrawString(Graphics g, Brush brush, int pos, ushort x, ushort y)
		{
			string number;
			// Signed remainder by 100. Negative results get 100 added, so labels always read
			// 0..99; for example, -7 shows as 93.
			short inlineScalePos = (short)(pos - (pos / 100) * 100);
			if (inlineScalePos >= 0)
			{
				number = inlineScalePos.ToString();
			}
			else
			{
				number = (inlineScalePos + 100).ToString();
			}
			SizeF szScalePos = g.MeasureString(number, this.scaleFont);
			float postScaleSpacingX = szScalePos.Width;
			g.DrawString(number, this.scaleFont, brush, x - postScaleSpacingX * 0.5f, y);
		}

		System.ComponentModel.Container components = null;
	}
}
