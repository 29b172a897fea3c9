using System.Drawing;
using System.Windows.Forms;

namespace ToonFXGUI
{
	/// <summary>
	/// Small window shown while Form1 loads a picture and sends it its parameters.
	/// </summary>
	public class loadingScreen : Form
	{
		private Form1 mainForm;

		public loadingScreen(Form1 form)
		{
			mainForm = form;
			Label message = new Label();
			message.Text = "Loading image, please wait...";
			message.TextAlign = ContentAlignment.MiddleCenter;
			message.Dock = DockStyle.Fill;
			Controls.Add(message);
			ClientSize = new Size(260, 70);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Loading";
		}

		public void LoadImage(string path, bool deleteAfterOpen)
		{
			Show();
			// The load blocks the message loop, so the window is painted before it starts.
			Refresh();
			try
			{
				mainForm.LoadImage(path, deleteAfterOpen);
			}
			finally
			{
				Hide();
			}
		}
	}
}
