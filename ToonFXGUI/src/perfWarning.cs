/*
 * Checks a picture's size before the main form loads it. OpenImage opens the file only to read its
 * dimensions. An unreadable file is reported and dropped, and a picture within the pixel limit
 * goes straight to the main form. For a larger one, the path and a reduced size are kept in fields
 * and the dialog is shown. Its buttons then hide the dialog and load a downscaled PNG copy written
 * to the temp folder, load the original, or do nothing. The form is only hidden, never closed, so
 * one instance serves every picture.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace ToonFXGUI
{
	/// <summary>
	/// Opens a picture for Form1, first warning when it is large enough to be slow to process.
	/// </summary>
	public class perfWarning : Form
	{
		/// <summary>
		/// Pictures with more pixels than this get the warning; a reduced copy is scaled to it.
		/// </summary>
		public const int MaxPixelsWithoutWarning = 640 * 480;

		private Form1 mainForm;
		private Label messageLabel;
		private Button reducedButton;
		private Button originalButton;
		private Button cancelButton;
		private string imagePath;
		private Size reducedSize;

		public perfWarning(Form1 form)
		{
			mainForm = form;
			messageLabel = new Label();
			messageLabel.Location = new Point(12, 12);
			messageLabel.Size = new Size(396, 80);
			reducedButton = AddButton("Open Reduced Copy", 12, reducedButton_Click);
			originalButton = AddButton("Open Original", 148, originalButton_Click);
			cancelButton = AddButton("Cancel", 284, cancelButton_Click);
			Controls.Add(messageLabel);
			AcceptButton = reducedButton;
			CancelButton = cancelButton;
			ClientSize = new Size(420, 140);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Large Image";
		}

		private Button AddButton(string text, int x, EventHandler click)
		{
			Button button = new Button();
			button.Text = text;
			button.Location = new Point(x, 100);
			button.Size = new Size(124, 26);
			button.Click += click;
			Controls.Add(button);
			return button;
		}

		public void OpenImage(string path)
		{
			Size size;
			try
			{
				using (Image image = Image.FromFile(path))
				{
					size = image.Size;
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("\"" + path + "\" could not be opened as a picture.\n\n" + e.Message,
					"Cannot open image", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Multiplying as long avoids int overflow: 50000 x 50000 pixels is 2.5 billion, past
			// int.MaxValue.
			if ((long)size.Width * size.Height <= MaxPixelsWithoutWarning)
			{
				mainForm.LoadImageWithLoadingWindow(path);
				return;
			}

			imagePath = path;
			// Scaling both sides by the square root of the pixel ratio keeps the aspect and brings
			// the area to the limit. For example, 700 x 500 has 350000 pixels and the factor is
			// about 0.937. Truncation then gives 655 x 468, which is 306540 pixels, just under
			// 307200.
			double scale = Math.Sqrt(MaxPixelsWithoutWarning / ((double)size.Width * size.Height));
			// Math.Max keeps a very thin picture at least one pixel wide or high.
			reducedSize = new Size(Math.Max(1, (int)(size.Width * scale)), Math.Max(1, (int)(size.Height * scale)));
			messageLabel.Text = string.Format("This image is {0} x {1} pixels. Large images are slow to process, " +
				"and every change of a setting is applied to the whole image.\n\nOpen a copy reduced to {2} x {3} pixels, " +
				"or the original anyway?", size.Width, size.Height, reducedSize.Width, reducedSize.Height);
			Show();
		}

		private void reducedButton_Click(object sender, EventArgs e)
		{
			Hide();
			// Form1.LoadImage deletes the copy once it is loaded.
			string tempPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
			// The picture is read again from imagePath because OpenImage disposed the one it
			// measured.
			using (Image image = Image.FromFile(imagePath))
			using (Bitmap reduced = new Bitmap(image, reducedSize))
			{
				reduced.Save(tempPath, ImageFormat.Png);
			}
			mainForm.LoadImageWithLoadingWindow(tempPath, true);
		}

		private void originalButton_Click(object sender, EventArgs e)
		{
			Hide();
			mainForm.LoadImageWithLoadingWindow(imagePath);
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			Hide();
		}
	}
}
