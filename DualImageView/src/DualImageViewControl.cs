/*
 * A WinForms user control that shows two bitmaps split at a vertical divider, which the user can
 * drag with the left mouse button. Both images are stretched into one letterboxed rectangle,
 * drawRect, sized from Bmp1's aspect ratio, and each is clipped to its own side of the divider.
 * The divider position pos and drawRect are shared state: Resize and the Bmp1 setter recompute
 * drawRect, MouseMove moves pos, and Paint reads both. No image or divider is drawn while Bmp1 is
 * null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DualImageView
{
  public partial class DualImageViewControl : System.Windows.Forms.UserControl
  {
    public DualImageViewControl()
    {
      bool constructed = false;
      try
      {
        InitializeComponent();

        // Construct a new object.
        pos = new Point(ClientSize.Width / 2,
                        ClientSize.Height / 2);
        mousePos = pos + new Size(0, 3);
        dragRadius = 10;
        DoubleBuffered = true;
        // drawRect starts as the whole client area and is letterboxed only once Bmp1 is set.
        drawRect = ClientRectangle;

        // Values.
        DividerColor = System.Drawing.SystemColors.Control;
        // Going through the setter also sets the bevel strip width: 8 gives 2, since 0.3 * 8 = 2.4
        // truncates to 2.
        DividerWidth = 8;
        ShowDivider = true;
        Bmp1IsLeft = true;
        constructed = true;
      }
      finally
      {
        // If any step above threw, the half-built control is disposed before the exception
        // propagates.
        if (!constructed)
          base.Dispose(true);
      }
    }

    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // DualImageViewControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
      this.Name = "DualImageViewControl";
      this.Size = new System.Drawing.Size(363, 338);
      this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DualImageViewControl_MouseMove);
      this.Resize += new System.EventHandler(this.DualImageViewControl_Resize);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.DualImageViewControl_Paint);
      this.ResumeLayout(false);
    }

    bool CenterDraggable
    {
      get
      {
        return centerDraggable;
      }
      set
      {
        if (centerDraggable != value)
        {
          centerDraggable = value;
          // The cursor changes only when the state actually flips, not on every mouse move.
          Cursor = value ? Cursors.VSplit : Cursors.Arrow;
        }
      }
    }

    private void DualImageViewControl_MouseMove
       (object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (ShowDivider)
      {
        if (e.Button == System.Windows.Forms.MouseButtons.None)
        {
          // Only horizontal distance counts. For example, with the divider at 150 and the mouse at
          // 158, 64 <= 100, so dragging is enabled.
          int dx = pos.X - e.X;
          CenterDraggable = dx*dx <= dragRadius*dragRadius;
        }
        else if (e.Button == System.Windows.Forms.MouseButtons.Left)
        {
          // CenterDraggable is not updated while a button is held, so a drag keeps going even when
          // the pointer gets ahead of the divider.
          if (CenterDraggable)
          {
            // Drag!
            Size diff = new Size(e.X - pos.X, e.Y - pos.Y);
            Point newPos = pos + diff;
            // newPos equals the mouse point, so moves outside the letterbox are ignored rather
            // than clamped, and the divider stays at its last position inside.
            if (drawRect.Contains(newPos))
            {
              pos = newPos;
              mousePos = mousePos + diff;
              Invalidate();
            }
          }
        }
      }
    }

    private void DualImageViewControl_Paint(object sender, PaintEventArgs e)
    {
      if (Bmp1 == null)
        return;
      Graphics g = e.Graphics;
      Bitmap left = Bmp1IsLeft ? Bmp1 : Bmp2,
             right = Bmp1IsLeft ? Bmp2 : Bmp1;

      // Both images are drawn into the whole of drawRect, each clipped to its side of the
      // divider, so the two halves line up pixel for pixel.
      DrawHalf(g, left, Rectangle.FromLTRB(drawRect.Left, drawRect.Top, pos.X, drawRect.Bottom));
      DrawHalf(g, right, Rectangle.FromLTRB(pos.X, drawRect.Top, drawRect.Right, drawRect.Bottom));

      if (ShowDivider)
      {
        // The bar is centred on pos.X; with width 8 it starts at pos.X - 4.
        int x = pos.X - DividerWidth / 2;
        using (Brush face = new SolidBrush(DividerColor),
                     light = new SolidBrush(ControlPaint.Light(DividerColor)),
                     dark = new SolidBrush(ControlPaint.Dark(DividerColor)))
        {
          g.FillRectangle(face, x, drawRect.Top, DividerWidth, drawRect.Height);
          // A light strip on the left edge and a dark strip on the right give the bar a bevelled
          // look.
          g.FillRectangle(light, x, drawRect.Top, dividerEdgeWidth, drawRect.Height);
          g.FillRectangle(dark, x + DividerWidth - dividerEdgeWidth, drawRect.Top, dividerEdgeWidth, drawRect.Height);
        }
      }
    }

    private void DrawHalf(Graphics g, Bitmap bmp, Rectangle clip)
    {
      if (bmp == null)
        return;
      g.SetClip(clip);
      g.DrawImage(bmp, drawRect);
      // The clip is cleared so the divider bar drawn afterwards is not confined to one half.
      g.ResetClip();
    }

    private void DualImageViewControl_Resize(object sender, System.EventArgs e)
    {
      // While Bmp1 is null, drawRect keeps its previous value.
      if (Bmp1 != null)
      {
        drawRect = ClientRectangle;

        float imageAspect = Bmp1.Width / (float)Bmp1.Height,
              controlAspect = Width / (float)Height;

        // Image narrower than the control: the height is kept and the width is scaled down, then
        // centred. For example, a 400x300 control with a 100x100 image gives width 300 at X 50.
        if (imageAspect < controlAspect)
        {
          int newWidth = (int)Math.Round(drawRect.Height * imageAspect);

          drawRect.X = (drawRect.Width - newWidth) / 2;
          drawRect.Width = newWidth;
          // The divider is clamped into the narrowed letterbox so it cannot sit in the empty
          // margin.
          pos.X = Math.Min(Math.Max(drawRect.Left, pos.X), drawRect.Right);
        }
        else
        {
          // For an image as wide as the control or wider, the width is kept and the height is
          // scaled, then centred. For example, a 400x300 control with a 200x100 image gives height
          // 200 at Y 50.
          int newHeight = (int)Math.Round(Width / imageAspect);

          drawRect.Y = (Height - newHeight) / 2;
          drawRect.Height = newHeight;
        }
        Invalidate();
      }
    }

    [Bindable(true), Category("Appearance"), Description("Image displayed on the left hand side.")]
    public System.Drawing.Bitmap Bmp1
    {
      get
      {
        return bmp1;
      }
      set
      {
        bmp1 = value;
        // The letterbox follows Bmp1's aspect, so it is worked out again for the new image.
        DualImageViewControl_Resize(this, EventArgs.Empty);
      }
    }

    [Bindable(true), Category("Appearance"), Description("Image displayed on the right hand side.")]
    public System.Drawing.Bitmap Bmp2
    {
      get
      {
        return bmp2;
      }
      set
      {
        // Setting Bmp2 neither recomputes the layout nor repaints; the new image appears at the
        // next paint.
        bmp2 = value;
      }
    }

    [Bindable(true), DefaultValue("Green"), 
    Category("Appearance"), Description("Base color of center divider.")]
    public System.Drawing.Color DividerColor
    {
      get
      {
        return dividerColor;
      }
      set
      {
        dividerColor = value;
      }
    }

    [Bindable(true), Category("Appearance"), Description("Position of the divider.")]
    public ushort DividerPos
    {
      get
      {
        // Measured from the letterbox's left edge rather than the control's.
        return (ushort)(pos.X - drawRect.Left);
      }
      set
      {
        // The value is clamped to the letterbox width. For example, with width 300 at X 50, a
        // value of 500 puts pos.X at 350.
        pos.X = drawRect.Left + Math.Min(value, drawRect.Width);
        Invalidate();
      }
    }

    [Bindable(true), DefaultValue("true"), 
    Category("Appearance"), Description("If true, show divider bar.")]
    public bool ShowDivider
    {
      get
      {
        return showDivider;
      }
      set
      {
        if (value != showDivider)
        {
          showDivider = value;
          Invalidate();
        }
      }
    }

    [Bindable(true), DefaultValue("true"), 
    Category("Appearance"), Description("If true, show Bmp1 on left, else on right.")]
    public bool Bmp1IsLeft
    {
      get
      {
        return bmp1IsLeft;
      }
      set
      {
        if (value != bmp1IsLeft)
        {
          bmp1IsLeft = value;
          Invalidate();
        }
      }
    }

    public void SwapBitmaps()
    {
      // The setter repaints, so the images trade sides at once.
      Bmp1IsLeft = !Bmp1IsLeft;
    }

    [Bindable(true), DefaultValue("8"), 
    Category("Appearance"), Description("Width of divider bar.")]
    public ushort DividerWidth
    {
      get
      {
        return dividerWidth;
      }
      set
      {
        if (value < 3)
        {
          throw new Exception("DividerWidth must be >= 3!");
        }
        // Each edge strip is 30% of the bar, truncated, and never less than 1. For example, 3
        // gives 1 and 10 gives 3.
        dividerEdgeWidth = (ushort)Math.Max(1, (int)(0.3 * value));
        dividerWidth = value;
      }
    }

    protected override void Dispose( bool disposing )
    {
      try
      {
        if(disposing && components != null)
          components.Dispose();
      }
      finally
      {
        base.Dispose(disposing);
      }
    }

    private Container components = null;
    private bool centerDraggable;

    private Point pos,
                  mousePos;
    private Rectangle drawRect;

    private int dragRadius;
    private Bitmap bmp1;
    private Bitmap bmp2;
    private Color dividerColor;
    private bool showDivider;
    private bool bmp1IsLeft;
    private ushort dividerWidth,
                   dividerEdgeWidth;
  }
}
