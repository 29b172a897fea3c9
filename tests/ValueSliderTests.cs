/*
 * Tests the ValueSlider controls one behaviour at a time. Each test class builds its control in a
 * field, so xUnit's new instance per test gives every test a fresh control. Bounds are checked by
 * setting values past them and reading what is kept. Drags and wheel turns are checked by calling
 * the mouse overrides with chosen coordinates, and the text box by pressing keys and leaving it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValueSlider;
using Xunit;

namespace Tests
{
	public class PrecisionSliderTests
	{
		readonly PrecisionSlider slider = new PrecisionSlider();

		[Fact]
		public void KeepsValueWithinTheOptionalBounds()
		{
			int changes = 0;
			slider.Change += (s, e) => changes++;
			slider.Value = -50;
			slider.SetMinMax(-10, 10);
			// Setting the bounds pulls the held -50 up to -10.
			Assert.Equal(-10, slider.Value);

			changes = 0;
			slider.Value = 11;
			slider.Value = -11;
			Assert.Equal(-10, slider.Value);
			// Values past the bounds are clamped to -10, the value already held, so no Change is
			// raised.
			Assert.Equal(0, changes);

			slider.Value = 5;
			Assert.Equal(1, changes);
			slider.Maximum = 2.0;
			// Lowering the maximum below the value pulls 5 down to 2.
			Assert.Equal(2, slider.Value);

			Assert.Throws<Exception>(() => slider.Minimum = 3.0);
			Assert.Throws<Exception>(() => slider.Maximum = -20.0);
			Assert.Throws<Exception>(() => slider.SetMinMax(1, 1));
			// Crossing or equal bounds throw and leave the old minimum of -10 in place.
			Assert.Equal(-10.0, slider.Minimum);

			slider.Minimum = null;
			// A null minimum removes the lower bound.
			slider.Value = -1000;
			Assert.Equal(-1000, slider.Value);

			// A range wholly above the old maximum is taken, and pulls the value up into it.
			slider.SetMinMax(20, 30);
			Assert.Equal(20, slider.Value);
		}

		[Fact]
		public void DragAndWheelStepByTenToTheScaleExponent()
		{
			slider.ScaleExponent = -1;
			slider.Value = 1.27;
			Ui.Call(slider, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 5, 0));
			// 7 pixels at 3 pixels per unit are two whole steps; the value first snaps to 1.3.
			Ui.Call(slider, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 107, 5, 0));
			Ui.Call(slider, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 107, 5, 0));
			// Exponent -1 makes each step 0.1.
			Assert.Equal(1.5, slider.Value, 9);

			// Moves after the button is up do nothing.
			Ui.Call(slider, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 150, 5, 0));
			Assert.Equal(1.5, slider.Value, 9);

			// One wheel notch down, delta -120, takes one step: 1.5 to 1.4.
			Ui.Call(slider, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
			Assert.Equal(1.4, slider.Value, 9);
			slider.PixelsPerUnit = 4;
			Ui.Call(slider, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
			Assert.Equal(1.4, slider.Value, 9);
		}

		[Fact]
		public void ExponentMenuChangesScaleExponent()
		{
			int events = 0;
			slider.ExponentChange += (s, e) => events++;
			ContextMenuStrip menu = Ui.Get<ContextMenuStrip>(slider, "exponentMenu");
			Assert.Equal("1000", menu.Items[0].Text);

			Ui.Call(slider, "ExponentMenu_ItemClicked", menu, new ToolStripItemClickedEventArgs(menu.Items[0]));
			// The first item reads 1000, and choosing it sets exponent 3. Items count down from
			// 10^(exponent+3), so at exponent 3 item 5 is 10^1, which gives exponent 1 below.
			Assert.Equal(3, slider.ScaleExponent);
			Assert.True(events > 0);
			// The labels follow the new exponent; beyond 10^4 they are written as powers.
			Assert.Equal("10^6", menu.Items[0].Text);

			Ui.Call(slider, "ExponentMenu_ItemClicked", menu, new ToolStripItemClickedEventArgs(menu.Items[5]));
			Assert.Equal(1, slider.ScaleExponent);
			Assert.Throws<Exception>(() => slider.PixelsPerUnit = 2);
		}
	}

	public class ParameterSliderTests
	{
		readonly ParameterSlider slider = new ParameterSlider();

		TextBox Text
		{
			get { return Ui.Get<TextBox>(slider, "valueText"); }
		}

		bool Press(Keys key, char c)
		{
			Ui.Call(slider, "CheckKeyValid", Text, new KeyEventArgs(key));
			KeyPressEventArgs press = new KeyPressEventArgs(c);
			Ui.Call(slider, "CheckKeyInput", Text, press);
			// True when the character was not marked Handled, meaning the text box would take it.
			return !press.Handled;
		}

		[Fact]
		public void CommitsTypedTextOnReturnOrLeave_AndRestoresBadText()
		{
			Text.Text = "1.5";
			Press(Keys.Return, '\r');
			Assert.Equal(1.5, slider.Value);
			// Typed text sets the exponent at its last digit: 1.5 gives -1 and 1200 gives 2. The
			// Value setter goes one place lower.
			Assert.Equal(-1, slider.Exponent);

			Text.Text = "2.";
			Ui.Call(slider, "valueText_Leave", Text, EventArgs.Empty);
			Assert.Equal(2.0, slider.Value);

			Text.Text = "abc";
			Ui.Call(slider, "valueText_Leave", Text, EventArgs.Empty);
			// Text that does not parse is replaced by the current value, shown as 2.0, and the
			// value is kept.
			Assert.Equal("2.0", Text.Text);
			Assert.Equal(2.0, slider.Value);

			Text.Text = "1200";
			Press(Keys.Return, '\r');
			Assert.Equal(2, slider.Exponent);
		}

		[Fact]
		public void SetsTheExponentOneBelowTheLastDigitOfValue_UnlessTurnedOff()
		{
			slider.Value = 1.25;
			// 1.25 ends at 10^-2, so the exponent is -3; 1500 ends at 10^2, giving 1.
			Assert.Equal(-3, slider.Exponent);
			Assert.Equal("1.25", Text.Text);
			slider.Value = 1.5e3;
			Assert.Equal(1, slider.Exponent);

			slider.AutomaticExponent = false;
			slider.Value = 0.001;
			Assert.Equal(1, slider.Exponent);
		}

		[Fact]
		public void RaisesChange_AndPostDragChangeOnlyWhenADragMovedTheValue()
		{
			List<string> events = new List<string>();
			slider.Change += (s, e) => events.Add("change");
			slider.PostDragChange += (s, e) => events.Add("drag");
			PrecisionSlider inner = Ui.Get<PrecisionSlider>(slider, "precisionSlider1");
			slider.Exponent = 0;

			Ui.Call(inner, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 50, 5, 0));
			Ui.Call(inner, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 50, 5, 0));
			// A click without movement raises neither event.
			Assert.Empty(events);

			Ui.Call(inner, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 50, 5, 0));
			Ui.Call(inner, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 56, 5, 0));
			Ui.Call(inner, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 56, 5, 0));
			// Six pixels at 3 pixels per unit and exponent 0 are two steps, 0 to 2. Change comes
			// during the drag and PostDragChange after the release.
			Assert.Equal(new[] { "change", "drag" }, events);
			Assert.Equal(2, slider.Value);
			Assert.Equal("2", Text.Text);
		}

		[Fact]
		public void AcceptsOnlyDigitsSeparatorsExponentAndMinusAsKeys()
		{
			Assert.True(Press(Keys.D5, '5'));
			Assert.True(Press(Keys.OemPeriod, '.'));
			Assert.True(Press(Keys.Oemcomma, ','));
			Assert.True(Press(Keys.E, 'e'));
			Assert.True(Press(Keys.E, 'E'));
			Assert.True(Press(Keys.OemMinus, '-'));
			Assert.False(Press(Keys.A, 'a'));
			Assert.False(Press(Keys.Space, ' '));
			// Backspace passes so that typed text can be edited.
			Assert.True(Press(Keys.Back, '\b'));
		}
	}

	public class ValueSliderControlTests
	{
		readonly ValueSliderControl slider = new ValueSliderControl();

		[Fact]
		public void MapsTheTrackOntoTheRange_AndReportsNameAndValue()
		{
			List<MyPropertyChangedEventArgs> events = new List<MyPropertyChangedEventArgs>();
			slider.ParameterString = "DoGSigma";
			slider.Label = "Sigma: ";
			slider.SetMinMax(1, 3);
			slider.MyPropertyChanged += (s, e) => events.Add(e);

			Ui.Get<TrackBar>(slider, "trackBar1").Value = 25;
			// With bounds 1 to 3, track position 25 of the default 100 gives 1 + 0.25 x 2 = 1.5.
			Assert.Equal(1.5f, slider.Value);
			Assert.Equal("Sigma: 1.5", Ui.Get<Label>(slider, "label1").Text);
			Assert.Equal("DoGSigma", events[0].ToString());
			// The event's ToString is the parameter name, and GetValue is the new value.
			Assert.Equal(1.5f, events[0].GetValue());

			slider.Steps = 4;
			slider.Value = 2.6f;
			// Positions run 0 to Steps, so 2.6 lands on the lower step, 2.5.
			Assert.Equal(3, Ui.Get<TrackBar>(slider, "trackBar1").Value);
			Assert.Equal(2.5f, events[events.Count - 1].GetValue());

			// More steps move the track to where the value lies on the finer scale.
			slider.Steps = 8;
			// At 8 steps each is 0.25, so 2.5 sits at position 6 and stays 2.5.
			Assert.Equal(6, Ui.Get<TrackBar>(slider, "trackBar1").Value);
			Assert.Equal(2.5f, slider.Value);
		}

		[Fact]
		public void ClampsValues_AndRefusesBoundsThatCross()
		{
			slider.SetMinMax(-1, 1);
			slider.Value = 5;
			Assert.Equal(1f, slider.Value);
			slider.Value = -5;
			Assert.Equal(-1f, slider.Value);

			Assert.Throws<Exception>(() => slider.Minimum = 1);
			Assert.Throws<Exception>(() => slider.Maximum = -2);
			Assert.Throws<Exception>(() => slider.SetMinMax(2, 2));
			Assert.Throws<Exception>(() => slider.Steps = 1);

			slider.Value = 0.5f;
			slider.Maximum = 0.25f;
			// Lowering the maximum pulls 0.5 down to 0.25; a new range above it then pulls the
			// value up to 0.5.
			Assert.Equal(0.25f, slider.Value);
			slider.SetMinMax(0.5f, 2);
			Assert.Equal(0.5f, slider.Value);
		}
	}
}
