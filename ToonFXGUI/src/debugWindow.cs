using System;
using System.Windows.Forms;

namespace ToonFXGUI
{
	/// <summary>
	/// Collects the lines Form1 writes while the sliders move.
	/// </summary>
	public class debugWindow : Form
	{
		private TextBox outputText;

		public debugWindow()
		{
			outputText = new TextBox();
			outputText.Multiline = true;
			outputText.ReadOnly = true;
			outputText.ScrollBars = ScrollBars.Vertical;
			outputText.Dock = DockStyle.Fill;
			Controls.Add(outputText);
			Text = "Debug Output";
		}

		public void DebugOutput(string line)
		{
			outputText.AppendText(line + Environment.NewLine);
		}
	}
}
