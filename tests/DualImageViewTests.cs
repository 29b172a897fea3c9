/*
 * Checks DualImageViewControl on a form that is really shown, so painting and mouse handling run
 * as they do in the program. xUnit makes a new instance for each test, so every test starts with a
 * fresh form and control, and Dispose closes the form afterwards. Each test sets both bitmaps and
 * a size, then compares painted pixel colours, or the DividerPos that setters and mouse moves
 * leave behind.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DualImageView;
using Xunit;

namespace Tests
{
	public class DualImageViewTests : IDisposable
	{
		readonly Form host = new Form();
		readonly DualImageViewControl view = new DualImageViewControl();

		public DualImageViewTests()
		{
			host.Controls.Add(view);
			host.Show();
		}

		public void Dispose()
		{
			host.Dispose();
		}

		static Bitmap Filled(int width, int height, Color color)
		{
			Bitmap bitmap = new Bitmap(width, height);
			using (Graphics g = Graphics.FromImage(bitmap))
				g.Clear(color);
			return bitmap;
		}

		/// <summary>
		/// Sets the images, then a size with the same aspect as the images, so drawRect is the
		/// whole control and the divider sits at its centre.
		/// </summary>
		void Show(Bitmap bmp1, Bitmap bmp2, Size size)
		{
			view.Bmp1 = bmp1;
			view.Bmp2 = bmp2;
			view.Size = size;
			// Set after Size, so it is half the control's width: a control 200 wide gives 100.
			view.DividerPos = (ushort)(size.Width / 2);
		}

		/// <summary>
		/// MouseButtons.None stands for hovering and Left for dragging in the tests below.
		/// </summary>
		void Mouse(MouseButtons button, int x, int y)
		{
			Ui.Call(view, "OnMouseMove", new MouseEventArgs(button, 0, x, y, 0));
		}

		[Fact]
		public void PaintsBmp1LeftAndBmp2RightOfTheDivider_AndTheOtherWayAfterSwap()
		{
			Show(Filled(200, 100, Color.Red), Filled(200, 100, Color.Blue), new Size(200, 100));
			view.DividerColor = Color.Green;

			using (Bitmap shot = Ui.Paint(view))
			{
				Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(50, 50).ToArgb());
				Assert.Equal(Color.Blue.ToArgb(), shot.GetPixel(150, 50).ToArgb());
				// The bar: light edge, face in the divider colour, dark edge.
				Assert.Equal(ControlPaint.Light(Color.Green).ToArgb(), shot.GetPixel(96, 50).ToArgb());
				Assert.Equal(Color.Green.ToArgb(), shot.GetPixel(100, 50).ToArgb());
				Assert.Equal(ControlPaint.Dark(Color.Green).ToArgb(), shot.GetPixel(103, 50).ToArgb());
			}

			view.SwapBitmaps();
			view.ShowDivider = false;
			using (Bitmap shot = Ui.Paint(view))
			{
				Assert.Equal(Color.Blue.ToArgb(), shot.GetPixel(50, 50).ToArgb());
				Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(150, 50).ToArgb());
				// Without the bar, the column at the divider itself shows the right-hand image,
				// which is now red.
				Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(100, 50).ToArgb());
			}
		}

		[Fact]
		public void PaintsOnlyTheBackground_WithoutBmp1_AndLeavesAMissingBmp2SideEmpty()
		{
			view.BackColor = Color.White;
			Show(null, Filled(200, 100, Color.Blue), new Size(200, 100));
			using (Bitmap shot = Ui.Paint(view))
			{
				// With no Bmp1, even the Bmp2 side shows only the background.
				Assert.Equal(Color.White.ToArgb(), shot.GetPixel(150, 50).ToArgb());
				Assert.Equal(Color.White.ToArgb(), shot.GetPixel(100, 50).ToArgb());
			}

			Show(Filled(200, 100, Color.Red), null, new Size(200, 100));
			using (Bitmap shot = Ui.Paint(view))
			{
				Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(50, 50).ToArgb());
				Assert.Equal(Color.White.ToArgb(), shot.GetPixel(150, 50).ToArgb());
			}
		}

		[Fact]
		public void DragsTheDividerOnlyAfterHoveringNearIt_AndNotOutsideTheImage()
		{
			Show(Filled(200, 100, Color.Red), Filled(200, 100, Color.Blue), new Size(200, 100));

			// Hovering far from the divider does not arm a drag.
			Mouse(MouseButtons.None, 150, 50);
			// The hover at 150 was 50 pixels from the divider at 100, so this left-button move
			// changes nothing.
			Mouse(MouseButtons.Left, 160, 50);
			Assert.Equal(100, view.DividerPos);

			Mouse(MouseButtons.None, 105, 50);
			// The hover at 105, 5 pixels away, armed the drag, so the divider follows to 140 and
			// pixel 120 falls on the red left image.
			Mouse(MouseButtons.Left, 140, 50);
			Assert.Equal(140, view.DividerPos);
			using (Bitmap shot = Ui.Paint(view))
				Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(120, 50).ToArgb());

			// A move that would leave the image is ignored.
			Mouse(MouseButtons.Left, 260, 50);
			// 260 is past the right edge of the 200-pixel image.
			Assert.Equal(140, view.DividerPos);
		}

		[Fact]
		public void LetterboxesOnResize_AndKeepsDividerPosRelativeToTheImageAndWithinIt()
		{
			view.BackColor = Color.White;
			view.ShowDivider = false;
			// A square image in a wide control is centred: 300 wide at X 50.
			Show(Filled(100, 100, Color.Red), Filled(100, 100, Color.Blue), new Size(400, 300));
			// The 300 x 300 image spans X 50 to 350, so 20 and 380 are background, while 60 and
			// 340 fall on the two images either side of the split.
			using (Bitmap shot = Ui.Paint(view))
			{
				Assert.Equal(Color.White.ToArgb(), shot.GetPixel(20, 150).ToArgb());
				Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(60, 150).ToArgb());
				Assert.Equal(Color.Blue.ToArgb(), shot.GetPixel(340, 150).ToArgb());
				Assert.Equal(Color.White.ToArgb(), shot.GetPixel(380, 150).ToArgb());
			}

			view.DividerPos = 1000;
			// 1000 is clamped to 300, the width the image is drawn at, not the control's 400.
			Assert.Equal(300, view.DividerPos);

			// A wide image in a tall control keeps the width and is centred vertically.
			Show(Filled(200, 100, Color.Red), Filled(200, 100, Color.Blue), new Size(200, 300));
			// The 200 x 100 image keeps its width and spans Y 100 to 200, so Y 50 is background
			// and Y 150 is image.
			using (Bitmap shot = Ui.Paint(view))
			{
				Assert.Equal(Color.White.ToArgb(), shot.GetPixel(50, 50).ToArgb());
				Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(50, 150).ToArgb());
			}
		}

		[Fact]
		public void RefusesDividerWidthBelowThree_KeepingTheOldWidth()
		{
			view.DividerWidth = 10;
			// Assert.Throws matches the exact type, so the setter must throw a plain Exception,
			// not a subclass.
			Assert.Throws<Exception>(() => view.DividerWidth = 2);
			Assert.Equal(10, view.DividerWidth);
		}
	}
}
