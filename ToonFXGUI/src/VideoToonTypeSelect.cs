/*
 * Lets the user pick the cartoon style for video processing, then hands control back to the main
 * form. The list index is cast straight to Form1.CartoonMode and starts on the classic style. OK
 * calls SetMode with that mode, then ProcessVideo, and only then closes, so processing starts
 * while the dialog is still open. Cancel only closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ToonFXGUI
{
	/// <summary>
	/// Asks which of Form1's cartoon styles a video is processed with, then starts the processing.
	/// </summary>
	public class VideoToonTypeSelect : Form
	{
		private Form1 mainForm;
		private ListBox modeList;
		private Button okButton;
		private Button cancelButton;

		public VideoToonTypeSelect(Form1 form)
		{
			mainForm = form;
			modeList = new ListBox();
			// Listed in the order of Form1.CartoonMode, so the index is the mode.
			modeList.Items.AddRange(new object[] { "Edges Only", "Colors Only", "Classic Cartoon", "Soft Cartoon" });
			modeList.SelectedIndex = (int)Form1.CartoonMode.ClassicCartoon;
			modeList.Location = new Point(12, 12);
			modeList.Size = new Size(236, 70);
			okButton = new Button();
			okButton.Text = "OK";
			okButton.Location = new Point(92, 92);
			okButton.Click += okButton_Click;
			cancelButton = new Button();
			cancelButton.Text = "Cancel";
			cancelButton.Location = new Point(173, 92);
			cancelButton.Click += cancelButton_Click;
			Controls.Add(modeList);
			Controls.Add(okButton);
			Controls.Add(cancelButton);
			AcceptButton = okButton;
			CancelButton = cancelButton;
			ClientSize = new Size(260, 126);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			// With manual placement the dialog sits wherever Location says, and Center is what
			// sets it.
			StartPosition = FormStartPosition.Manual;
			Text = "Video Cartoon Style";
		}

		public void Center()
		{
			// Centres on the main form: a 280-wide dialog over an 800-wide form at X 100 lands at
			// X 100 + (800 - 280) / 2 = 360.
			Location = new Point(mainForm.Left + (mainForm.Width - Width) / 2, mainForm.Top + (mainForm.Height - Height) / 2);
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			mainForm.SetMode((Form1.CartoonMode)modeList.SelectedIndex);
			mainForm.ProcessVideo();
			Close();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
