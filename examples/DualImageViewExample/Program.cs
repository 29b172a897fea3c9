// Example: a DualImageViewControl comparing a gradient with its inverted copy. Drag the divider
// with the left mouse button; the button swaps the two sides.
using System;
using System.Drawing;
using System.Windows.Forms;
using DualImageView;

static class Program
{
	[STAThread]
	static void Main()
	{
		Bitmap gradient = new Bitmap(400, 300), inverted = new Bitmap(400, 300);
		for (int y = 0; y < 300; y++)
			for (int x = 0; x < 400; x++)
			{
				Color c = Color.FromArgb(x * 255 / 400, y * 255 / 300, 160);
				gradient.SetPixel(x, y, c);
				inverted.SetPixel(x, y, Color.FromArgb(255 - c.R, 255 - c.G, 255 - c.B));
			}

		DualImageViewControl view = new DualImageViewControl();
		view.Bmp1 = gradient;
		view.Bmp2 = inverted;
		view.Dock = DockStyle.Fill;
		Button swap = new Button();
		swap.Text = "Swap Bitmaps";
		swap.Dock = DockStyle.Bottom;
		swap.Click += (sender, e) => view.SwapBitmaps();

		Form form = new Form();
		form.Text = "DualImageView example";
		form.ClientSize = new Size(400, 330);
		form.Controls.Add(view);
		form.Controls.Add(swap);
		Application.Run(form);
	}
}
