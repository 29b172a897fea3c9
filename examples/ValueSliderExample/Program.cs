// Example: the three ValueSlider controls, each printing its new value to the console when it
// changes. Drag a scale or use the mouse wheel; right-click it for the exponent menu; type a value
// and press Return in the ParameterSlider.
using System;
using System.Drawing;
using System.Windows.Forms;
using ValueSlider;

static class Program
{
	[STAThread]
	static void Main()
	{
		PrecisionSlider precision = new PrecisionSlider();
		precision.Dock = DockStyle.Top;
		precision.Change += (sender, e) => Console.WriteLine("PrecisionSlider Change: " + precision.Value);

		ParameterSlider parameter = new ParameterSlider();
		parameter.Dock = DockStyle.Top;
		parameter.LabelText = "Sigma:";
		parameter.Change += (sender, e) => Console.WriteLine("ParameterSlider Change: " + parameter.Value);
		parameter.PostDragChange += (sender, e) => Console.WriteLine("ParameterSlider PostDragChange: " + parameter.Value);

		ValueSliderControl levels = new ValueSliderControl();
		levels.Dock = DockStyle.Top;
		levels.ParameterString = "QuantLevels";
		levels.Label = "Levels: ";
		levels.SetMinMax(2, 15);
		levels.MyPropertyChanged += (sender, e) => Console.WriteLine("ValueSliderControl MyPropertyChanged: " + e + " = " + e.GetValue());

		Form form = new Form();
		form.Text = "ValueSlider example";
		form.ClientSize = new Size(400, 160);
		form.Controls.Add(levels);
		form.Controls.Add(parameter);
		form.Controls.Add(precision);
		Application.Run(form);
	}
}
