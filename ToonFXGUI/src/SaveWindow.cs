using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace ToonFXGUI
{
	/// <summary>
	/// Shows a final image enlarged and saves it as PNG, JPEG or BMP.
	/// </summary>
	public class SaveWindow : Form
	{
		private PictureBox picture;
		private Button saveButton;
		private SaveFileDialog saveImageDialog;

		public SaveWindow()
		{
			picture = new PictureBox();
			picture.Dock = DockStyle.Fill;
			picture.SizeMode = PictureBoxSizeMode.Zoom;
			saveButton = new Button();
			saveButton.Text = "Save";
			saveButton.Dock = DockStyle.Bottom;
			saveButton.Click += saveButton_Click;
			saveImageDialog = new SaveFileDialog();
			saveImageDialog.Filter = "PNG Image|*.png|JPEG Image|*.jpg;*.jpeg|Bitmap Image|*.bmp";
			saveImageDialog.DefaultExt = "png";
			saveImageDialog.FileOk += saveImageDialog_FileOk;
			Controls.Add(picture);
			Controls.Add(saveButton);
			ClientSize = new Size(640, 560);
			Text = "Final Image";
		}

		/// <summary>
		/// Shows a copy, since the preview's own bitmap is disposed when a picture of another size
		/// replaces it.
		/// </summary>
		public void setImage(Image image)
		{
			Image shown = picture.Image;
			picture.Image = new Bitmap(image);
			if (shown != null)
				shown.Dispose();
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			saveImageDialog.ShowDialog(this);
		}

		private void saveImageDialog_FileOk(object sender, CancelEventArgs e)
		{
			// The extension names the format; any other extension is saved as PNG.
			string fileName = saveImageDialog.FileName;
			ImageFormat format = ImageFormat.Png;
			switch (Path.GetExtension(fileName).ToLowerInvariant())
			{
				case ".jpg":
				case ".jpeg":
					format = ImageFormat.Jpeg;
					break;
				case ".bmp":
					format = ImageFormat.Bmp;
					break;
			}
			picture.Image.Save(fileName, format);
		}
	}
}
