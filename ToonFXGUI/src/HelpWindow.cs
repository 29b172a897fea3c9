using System.Windows.Forms;

namespace ToonFXGUI
{
	/// <summary>
	/// Form1 creates the help window and the help panels and calls nothing on them: the help
	/// itself is shown from the help file by helpButton_Click.
	/// </summary>
	public class HelpWindow : Form
	{
	}

	public class HelpEdgeSize : UserControl
	{
	}

	public class HelpEdgeSensitivity : UserControl
	{
	}

	public class HelpColor : UserControl
	{
	}
}
