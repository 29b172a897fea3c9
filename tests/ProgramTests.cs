/*
 * Runs the whole program inside the test process and drives it by name, through Form1's private
 * fields and its click and menu handlers. Install lays out a temporary install folder: an empty
 * help file, compile_window.exe copied from beside the test assembly, and a file-based registry
 * key holding the folder. MONO_REGISTRY_PATH is pointed at that key. Every test hands its steps to
 * Run, which creates and shows Form1, then disposes every open form and empties the test's folder
 * even when a step fails.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DualImageView;
using ToonFXGUI;
using ValueSlider;
using Xunit;

namespace Tests
{
	/// <summary>
	/// What the installer provides: an install folder with the help file and the video processor
	/// stand-in, and a Mono registry whose key points at it (MONO_IOMAP=all resolves the
	/// backslash paths Form1 builds).
	/// </summary>
	static class Install
	{
		/// <summary>
		/// A fresh GUID per run keeps each run's files and registry apart. The field initialisers
		/// run before the static constructor body, which uses them.
		/// </summary>
		public static readonly string Root = Path.Combine(Path.GetTempPath(), "toonfxgui-tests-" + Guid.NewGuid().ToString("N"));
		public static readonly string Folder = Path.Combine(Root, "install");
		public static readonly string HelpFile = Path.Combine(Folder, "docs", "toonhelp.chm");

		static Install()
		{
			// Run reads Install.Root before creating Form1, so this constructor, registry variable
			// included, has finished before any Form1 exists.
			Directory.CreateDirectory(Path.GetDirectoryName(HelpFile));
			File.WriteAllText(HelpFile, "");
			string fragments = Path.Combine(Folder, "ToonPhoto", "fragments");
			Directory.CreateDirectory(fragments);
			// compile_window.exe must be in the test assembly's output folder; File.Copy throws if
			// it is missing there.
			File.Copy(Path.Combine(Path.GetDirectoryName(typeof(Install).Assembly.Location), "compile_window.exe"), Path.Combine(fragments, "compile_window.exe"));
			string key = Path.Combine(Root, "registry", "LocalMachine", "software", "toonfx");
			Directory.CreateDirectory(key);
			// The key's values.xml holds one string value, the install folder, from which the help
			// path checked in the Help test is built.
			File.WriteAllText(Path.Combine(key, "values.xml"), "<values><value name=\"\" type=\"string\">" + Folder + "</value></values>");
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
			// Mono's file dialog hangs when the last folder it remembers is gone, and can
			// deadlock on the pictures there: it starts afresh.
			File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono", "mwf_config"));
		}
	}

	public class ProgramTests
	{
		Form1 form;
		List<string> startDialogs;
		string folder;

		/// <summary>
		/// Starts the program, runs the test's steps and closes every window, all on the thread
		/// that runs the test, which owns the windows' messages.
		/// </summary>
		void Run(Action steps)
		{
			// Each test keeps its files in a folder of its own, emptied at the end, so a file
			// dialog never opens on pictures left by another test.
			folder = Directory.CreateDirectory(Path.Combine(Install.Root, Guid.NewGuid().ToString("N"))).FullName;
			startDialogs = Ui.Answering(() => form = new Form1());
			form.Show();
			try
			{
				steps();
			}
			finally
			{
				// The forms are copied to a list first, because disposing a form removes it from
				// Application.OpenForms and changing a collection while enumerating it throws.
				foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
					open.Dispose();
				foreach (string file in Directory.GetFiles(folder))
					File.Delete(file);
			}
		}

		/// <summary>
		/// A picture with flat colours, hard edges and a gradient, saved as PNG.
		/// </summary>
		string Picture(int width, int height)
		{
			string path = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".png");
			using (Bitmap bitmap = new Bitmap(width, height))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.Clear(Color.White);
					// The ellipse and rectangle give flat colours with hard edges for the edge
					// filter to find; the strip below adds a horizontal gradient.
					g.FillEllipse(Brushes.DarkRed, width / 8, height / 8, width / 2, height / 2);
					g.FillRectangle(Brushes.SteelBlue, width / 2, height / 3, width / 3, height / 2);
					// Red runs from 0 to just under 255: at width 160, x 80 gives 255 * 80 / 160 =
					// 127 and x 159 gives 253. Multiplying before dividing keeps integer division
					// from rounding every step to 0.
					for (int x = 0; x < width; x++)
						g.DrawLine(new Pen(Color.FromArgb(255 * x / width, 160, 40)), x, height * 5 / 6, x, height);
				}
				bitmap.Save(path, ImageFormat.Png);
			}
			return path;
		}

		T F<T>(string field)
		{
			return Ui.Get<T>(form, field);
		}

		void Click(string button)
		{
			F<Button>(button).PerformClick();
		}

		List<string> Menu(string item, params object[] answers)
		{
			return Ui.Answering(() => Ui.Call(form, item + "_Click", form, EventArgs.Empty), answers);
		}

		/// <summary>
		/// The value last sent to the image library for a parameter.
		/// </summary>
		string Sent(string parameter)
		{
			object abstractor = F<object>("abstractor");
			// Parameters is looked up on the abstractor's runtime type and the name is parsed into
			// it, so a misspelt parameter fails with Enum.Parse's ArgumentException.
			Type names = abstractor.GetType().GetNestedType("Parameters");
			return (string)Ui.Call(abstractor, "GetLastParameterValue", Enum.Parse(names, parameter));
		}

		byte[] Shown(string pictureBox)
		{
			return Ui.Pixels(F<PictureBox>(pictureBox).Image);
		}

		void Scroll(string trackBar, int value)
		{
			// Setting Value in code raises ValueChanged but not Scroll, so the form's Scroll
			// handler is called next by name.
			F<TrackBar>(trackBar).Value = value;
			Ui.Call(form, trackBar + "_Scroll", form, EventArgs.Empty);
		}

		void Load(string path)
		{
			// Exactly one Open dialog is expected. The large-picture warning is a form rather than
			// a message box, so a large picture still passes here.
			Assert.Equal(new[] { "Open" }, Menu("loadToolStripMenuItem", path));
		}

		[Fact]
		public void Start_OpensWithTabsDisabled_NoImage_TrialMenusOff_AndSliderTooltipsFromTheLibrary()
		{
			Run(() =>
			{
				Assert.Empty(startDialogs);
				Assert.False(F<TabControl>("tabControl1").Enabled);
				Assert.True(F<Label>("noImageLabel").Visible);
				Assert.False(F<ToolStripMenuItem>("advancedModeToolStripMenuItem").Enabled);
				Assert.False(F<ToolStripMenuItem>("processVideoBetaToolStripMenuItem").Enabled);
				foreach (string name in new[] { "ADV_dogsigmaslider", "ADV_quantlevelslider", "ADV_warpsharpstrength" })
				{
					ParameterSlider slider = F<ParameterSlider>(name);
					// The tooltip belongs to the inner PrecisionSlider, not to the ParameterSlider
					// around it, and must equal the library's GetComment text for the slider's
					// parameter.
					string tip = F<ToolTip>("toolTip").GetToolTip(Ui.Get<PrecisionSlider>(slider, "precisionSlider1"));
					Assert.NotEqual("", tip);
					Assert.Equal(Ui.Call(F<object>("abstractor"), "GetComment", slider.ParameterName), tip);
				}
			});
		}

		[Fact]
		public void Start_WarnsWhenTheHelpFileIsMissing()
		{
			Run(() =>
			{
				File.Delete(Install.HelpFile);
				try
				{
					// A second Form1 is built while the help file is gone; the test's own form was
					// created before the deletion.
					List<string> dialogs = Ui.Answering(() => new Form1().Dispose());
					Assert.Equal(new[] { "Required file missing" }, dialogs);
				}
				finally
				{
					// Restoring the empty file keeps the missing-file warning out of every later
					// test.
					File.WriteAllText(Install.HelpFile, "");
				}
			});
		}

		[Fact]
		public void LoadImage_FillsThePreviewAndExamplesWithPicturesComputedFromIt()
		{
			Run(() =>
			{
				// 160 x 120 is 19200 pixels, well under the 307200 limit, so no warning appears.
				string path = Picture(160, 120);
				Load(path);

				Assert.True(F<TabControl>("tabControl1").Enabled);
				Assert.False(F<Label>("noImageLabel").Visible);
				Assert.Equal(new Size(160, 120), F<PictureBox>("imageTarget").Image.Size);
				byte[] preview = Shown("imageTarget");
				byte[] original = Ui.Pixels(Image.FromFile(path));
				Assert.NotEqual(original, preview);
				// The Edge Size tab shows edges only: grey lines on white.
				Assert.Contains(Enumerable.Range(0, preview.Length / 4), i => preview[4 * i] < 128);
				// With the line above, some pixel's first byte is below 128 and every four-byte
				// pixel has its first three bytes equal: grey edges and no colour.
				Assert.All(Enumerable.Range(0, preview.Length / 4), i => Assert.True(preview[4 * i] == preview[4 * i + 1] && preview[4 * i + 1] == preview[4 * i + 2]));
				Assert.NotEqual(Shown("img_example_edgeSizeLow"), Shown("img_example_edgeSizeHigh"));
				Assert.NotEqual(preview, Shown("img_example_edgeSizeLow"));

				// A file dropped on the window loads the same way.
				string other = Picture(120, 90);
				Ui.Call(form, "Form1_DragDrop", form, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { other }), 0, 0, 0, DragDropEffects.All, DragDropEffects.Move));
				Assert.Equal(new Size(120, 90), F<PictureBox>("imageTarget").Image.Size);
			});
		}

		[Fact]
		public void LoadImage_OfALargePicture_OffersAReducedCopy_TheOriginal_OrCancel()
		{
			Run(() =>
			{
				// 700 x 500 is 350000 pixels, over 307200, so every Load here shows the warning
				// instead of loading.
				string path = Picture(700, 500);
				perfWarning warning = F<perfWarning>("perfWarningWindow");
				// Snapshot of the temp folder's PNGs, compared after the reduced load to show that
				// its copy was deleted again.
				string[] tempPictures = Directory.GetFiles(Path.GetTempPath(), "*.png");

				Load(path);
				Assert.True(warning.Visible);
				Assert.False(F<TabControl>("tabControl1").Enabled);
				Ui.Get<Button>(warning, "cancelButton").PerformClick();
				Assert.False(warning.Visible);
				Assert.False(F<TabControl>("tabControl1").Enabled);

				Load(path);
				Ui.Get<Button>(warning, "reducedButton").PerformClick();
				Size reduced = F<PictureBox>("imageTarget").Image.Size;
				// The area must lie between 276480 and 307200; 700 x 500 scales to 655 x 468,
				// which is 306540 pixels with aspect 1.3996 against 1.4.
				Assert.InRange(reduced.Width * reduced.Height, perfWarning.MaxPixelsWithoutWarning * 9 / 10, perfWarning.MaxPixelsWithoutWarning);
				Assert.Equal(700 / 500.0, reduced.Width / (double)reduced.Height, 1);
				Assert.Equal(tempPictures, Directory.GetFiles(Path.GetTempPath(), "*.png"));

				Load(path);
				Ui.Get<Button>(warning, "originalButton").PerformClick();
				Assert.Equal(new Size(700, 500), F<PictureBox>("imageTarget").Image.Size);
				// The original file stays in place; only the reduced copy is deleted.
				Assert.True(File.Exists(path));
			});
		}

		[Fact]
		public void LoadImage_OfAFileThatIsNoPicture_IsReportedAndLoadsNothing()
		{
			Run(() =>
			{
				string path = Path.Combine(folder, "broken.png");
				File.WriteAllText(path, "not a picture");
				List<string> dialogs = Menu("loadToolStripMenuItem", path, DialogResult.OK);
				// The second dialog comes from the catch in perfWarning.OpenImage and is answered
				// with OK.
				Assert.Equal(new[] { "Open", "Cannot open image" }, dialogs);
				Assert.False(F<TabControl>("tabControl1").Enabled);
				Assert.True(F<Label>("noImageLabel").Visible);
			});
		}

		[Fact]
		public void EdgeSize_SliderSendsDoGSigmaAndChangesThePreview()
		{
			Run(() =>
			{
				Load(Picture(160, 120));
				byte[] before = Shown("imageTarget");
				Scroll("DoGSigmaSlider", 50);
				// The track value is divided by ten: 50 gives 5, the default 20 gives 2 and 35
				// gives 3.5.
				Assert.Equal("5", Sent("DoGSigma"));
				Assert.NotEqual(before, Shown("imageTarget"));
			});
		}

		[Fact]
		public void EdgeSensitivity_SliderFollowsTheTables_AndSmoothingButtonsAddAndDropPasses()
		{
			Run(() =>
			{
				Load(Picture(160, 120));
				F<TabControl>("tabControl1").SelectedIndex = 1;
				byte[] before = Shown("imageTarget");

				Scroll("edgeSensitivity", 70);
				// Position 70 maps through the sensitivity curves to 0.997 and 2.05; the ends, 0
				// and 100, give 0.83 and 4.
				Assert.Equal(0.997, double.Parse(Sent("DoGScaleSurround")), 5);
				Assert.Equal(2.05, double.Parse(Sent("DoGSoftness")), 5);
				Assert.NotEqual(before, Shown("imageTarget"));
				Scroll("edgeSensitivity", 0);
				Assert.Equal("0.83", Sent("DoGScaleSurround"));
				Scroll("edgeSensitivity", 100);
				Assert.Equal("4", Sent("DoGSoftness"));

				// One pass after loading; up to nine, and down to none.
				Click("moreSmoothingButton");
				// One click after loading makes two passes. Seven more reach nine, the most
				// allowed, which disables the More button.
				byte[] twoPasses = Shown("imageTarget");
				for (int i = 0; i < 7; i++)
					Click("moreSmoothingButton");
				Assert.False(F<Button>("moreSmoothingButton").Enabled);
				Assert.NotEqual(twoPasses, Shown("imageTarget"));
				for (int i = 0; i < 7; i++)
					Click("lessSmoothingButton");
				Assert.True(F<Button>("moreSmoothingButton").Enabled);
				// Going back down to two passes must give exactly the earlier pixels.
				Assert.Equal(twoPasses, Shown("imageTarget"));
				Click("resetSmoothing");
				Assert.False(F<Button>("lessSmoothingButton").Enabled);
				// Reset drops to zero passes, below the one made by loading, and disables the Less
				// button.
				Assert.Equal(0, F<int>("bilatIterations"));
				Assert.NotEqual(twoPasses, Shown("imageTarget"));
			});

			// Past a curve's last point, short of 1, the curve keeps that point's value.
			object curve = Activator.CreateInstance(typeof(Form1).Assembly.GetType("ToonFXGUI.Lerper"));
			Ui.Call(curve, "AddValue", 0f, 0f);
			Ui.Call(curve, "AddValue", 10f, 0.5f);
			Assert.Equal(10f, Ui.Call(curve, "GetValue", 0.75f));
		}

		[Fact]
		public void DualView_LetterboxesEachDeliveredImage_AtTheViewsOwnSize()
		{
			Run(() =>
			{
				Form host = new Form();
				DualImageViewControl view = new DualImageViewControl();
				view.BackColor = Color.Magenta;
				view.ShowDivider = false;
				host.Controls.Add(view);
				host.Show();
				view.Size = new Size(400, 300);
				Type type = typeof(Form1).Assembly.GetType("ToonFXGUI.AbstractorInterface");
				// The abstractor is used on its own here, with Init called before the view is
				// attached or any picture is loaded.
				object abstractor = Activator.CreateInstance(type);
				Ui.Call(abstractor, "Init");
				Ui.Call(abstractor, "SetTargetDual", view);
				object showEdges = Enum.Parse(type.GetNestedType("Parameters"), "DoGShow");

				// Loading sends the picture to Bmp2, and each parameter the rendered one to Bmp1.
				Ui.Call(abstractor, "LoadImage", Picture(160, 120));
				Ui.Call(abstractor, "SetParameter", showEdges, "True");
				// Delivering images leaves the view at its own size. 160 x 120 has the view's 4:3
				// aspect and fills it, so X 20 is image.
				Assert.Equal(new Size(400, 300), view.Size);
				using (Bitmap shot = Ui.Paint(view))
					Assert.NotEqual(Color.Magenta.ToArgb(), shot.GetPixel(20, 150).ToArgb());

				// A square picture in the same view is centred, 300 wide at X 50.
				Ui.Call(abstractor, "LoadImage", Picture(100, 100));
				Ui.Call(abstractor, "SetParameter", showEdges, "True");
				// Bmp1 keeps the picture's 100 x 100 size; the view scales it up to 300 x 300 when
				// drawing, which leaves X 20 in the side band.
				Assert.Equal(new Size(100, 100), view.Bmp1.Size);
				using (Bitmap shot = Ui.Paint(view))
				{
					Assert.Equal(Color.Magenta.ToArgb(), shot.GetPixel(20, 150).ToArgb());
					Assert.NotEqual(Color.Magenta.ToArgb(), shot.GetPixel(60, 150).ToArgb());
				}
			});
		}

		[Fact]
		public void Colors_SharpnessSendsQuantMinAndRange_AndSimplificationSendsLevels()
		{
			Run(() =>
			{
				Load(Picture(160, 120));
				F<TabControl>("tabControl1").SelectedIndex = 2;
				byte[] before = Shown("imageTarget");

				Scroll("colorSharpness", 80);
				// Sharpness 80 is sent as a minimum of 14 and a range of 30.
				Assert.Equal("14", Sent("QuantMin"));
				Assert.Equal("30", Sent("QuantRange"));
				byte[] sharp = Shown("imageTarget");
				Assert.NotEqual(before, sharp);

				Scroll("quantSlider", 3);
				Assert.Equal("3", Sent("QuantLevels"));
				Assert.NotEqual(sharp, Shown("imageTarget"));
				Assert.NotEqual(Shown("img_example_colorLow"), Shown("img_example_colorHigh"));
			});
		}

		[Fact]
		public void NextAndPrevious_MoveThePreviewAndButtons_AndTheFinalTabShowsFourStyles()
		{
			Run(() =>
			{
				Load(Picture(160, 120));
				TabControl tabs = F<TabControl>("tabControl1");
				Click("nextButton");
				Assert.Equal(1, tabs.SelectedIndex);
				// Switching tabs moves the single preview and the buttons into the new page, so
				// their Parent follows the selected tab.
				Assert.Same(F<TabPage>("edgeSenstab"), F<PictureBox>("imageTarget").Parent);
				Assert.Same(F<TabPage>("edgeSenstab"), F<Button>("moreSmoothingButton").Parent);
				Click("nextButton");
				Assert.Same(F<TabPage>("colorSharpnesstab"), F<Button>("nextButton").Parent);
				Click("previousButton");
				Click("previousButton");
				Assert.Equal(0, tabs.SelectedIndex);
				Assert.Same(F<TabPage>("edgestab"), F<PictureBox>("imageTarget").Parent);

				// Four Next clicks from the first tab stop on the last of the four tabs, index 3.
				for (int i = 0; i < 4; i++)
					Click("nextButton");
				Assert.Equal(3, tabs.SelectedIndex);
				// The four final styles are compared pairwise, six comparisons, and all must
				// differ.
				byte[][] styles = new[] { "finalClassic", "finalOutlines", "finalColors", "finalNoStylization" }.Select(Shown).ToArray();
				for (int i = 0; i < styles.Length; i++)
					for (int j = i + 1; j < styles.Length; j++)
						Assert.NotEqual(styles[i], styles[j]);
			});
		}

		[Fact]
		public void FinalImage_ClickedOpensEnlarged_AndSaveWritesItInTheNamedFormat()
		{
			Run(() =>
			{
				Load(Picture(160, 120));
				F<TabControl>("tabControl1").SelectedIndex = 3;
				Ui.Call(form, "finalClassic_Click", form, EventArgs.Empty);
				SaveWindow window = F<SaveWindow>("saveWindow");
				Assert.True(window.Visible);
				Assert.Equal(Shown("finalClassic"), Ui.Pixels(Ui.Get<PictureBox>(window, "picture").Image));

				string png = Path.Combine(folder, "classic.png");
				// The format follows the extension: .png is written as PNG and .jpg as JPEG, which
				// the RawFormat checks confirm.
				Assert.Equal(new[] { "Save As" }, Ui.Answering(() => Ui.Get<Button>(window, "saveButton").PerformClick(), png));
				using (Image saved = Image.FromFile(png))
				{
					Assert.Equal(ImageFormat.Png, saved.RawFormat);
					Assert.Equal(Shown("finalClassic"), Ui.Pixels(saved));
				}
				string jpeg = Path.Combine(folder, "classic.jpg");
				Ui.Answering(() => Ui.Get<Button>(window, "saveButton").PerformClick(), jpeg);
				using (Image saved = Image.FromFile(jpeg))
					Assert.Equal(ImageFormat.Jpeg, saved.RawFormat);

				// A closed window is made anew for the next click.
				window.Close();
				// Closing a form shown without ShowDialog disposes it, so this click must create a
				// new SaveWindow, which F reads afresh.
				Ui.Call(form, "finalColors_Click", form, EventArgs.Empty);
				Assert.Equal(Shown("finalColors"), Ui.Pixels(Ui.Get<PictureBox>(F<SaveWindow>("saveWindow"), "picture").Image));
			});
		}

		[Fact]
		public void ResetAllParams_RestoresTheDefaults()
		{
			Run(() =>
			{
				Load(Picture(160, 120));
				byte[] loaded = Shown("imageTarget");
				Scroll("DoGSigmaSlider", 50);
				Scroll("edgeSensitivity", 10);
				Scroll("quantSlider", 3);
				Click("moreSmoothingButton");

				// Defaults are Edge Size 20 (sent as 2), sensitivity 60, sharpness 40, nine colour
				// levels and one smoothing pass. Together they give back the preview seen right
				// after loading.
				Click("defaultsButton");
				Assert.Equal(20, F<TrackBar>("DoGSigmaSlider").Value);
				Assert.Equal(60, F<TrackBar>("edgeSensitivity").Value);
				Assert.Equal(40, F<TrackBar>("colorSharpness").Value);
				Assert.Equal("2", Sent("DoGSigma"));
				Assert.Equal("9", Sent("QuantLevels"));
				Assert.Equal(1, F<int>("bilatIterations"));
				Assert.Equal(loaded, Shown("imageTarget"));
			});
		}

		[Fact]
		public void Parameters_SavedToXml_LoadBackAndTheViewFollows()
		{
			Run(() =>
			{
				Load(Picture(160, 120));
				byte[] saved = Shown("imageTarget");
				string xml = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".xml");
				Assert.Equal(new[] { "Save As" }, Menu("saveParametersToolStripMenuItem", xml));
				Assert.Contains("name=\"DoGSigma\" value=\"2\"", File.ReadAllText(xml));

				Scroll("DoGSigmaSlider", 50);
				Click("resetSmoothing");
				// Both the sigma and the smoothing now differ; loading the file must bring the
				// preview back pixel for pixel.
				Assert.NotEqual(saved, Shown("imageTarget"));
				Assert.Equal(new[] { "Open" }, Menu("loadParametersToolStripMenuItem", xml));
				Assert.Equal(saved, Shown("imageTarget"));
			});
		}

		[Fact]
		public void Help_UsesTheTopicOfTheCurrentTab_AndTheHelpFileFromTheRegistry()
		{
			Run(() =>
			{
				// The registry's install folder is joined with backslash-separated docs and help
				// file names.
				Assert.Equal(Install.Folder + "\\docs\\toonhelp.chm", F<HelpProvider>("helpProvider").HelpNamespace);
				Load(Picture(160, 120));
				TabControl tabs = F<TabControl>("tabControl1");
				for (int tab = 0; tab < 4; tab++)
				{
					tabs.SelectedIndex = tab;
					// Topic ids follow the tab index from 2002, so tab 0 gives 2002 and the final
					// tab 2005. The help button is clicked on the first three tabs only.
					Assert.Equal(2002 + tab, (int)F<Form1.HelpTopicIds>("help_topic"));
					if (tab < 3)
						Click("helpButton");
				}
			});
		}

		[Fact]
		public void ExpertMode_BehindTheTrialCheck_StartsFromTheLastValuesAndAddsPostSharpening()
		{
			Run(() =>
			{
				Load(Picture(160, 120));
				Scroll("DoGSigmaSlider", 35);
				Assert.Empty(Menu("advancedModeToolStripMenuItem"));

				// The expert sliders start from the normal ones: track 35 becomes sigma 3.5, and
				// the levels stay at nine.
				Assert.Equal(3.5, F<ParameterSlider>("ADV_dogsigmaslider").Value);
				Assert.Equal(9, F<ParameterSlider>("ADV_quantlevelslider").Value);
				TabControl tabs = F<TabControl>("tabControl1");
				// Expert mode inserts the post-sharpening tab at index 3, which pushes the final
				// tab to index 4.
				Assert.Equal(new[] { "edgestab", "edgeSenstab", "colorSharpnesstab", "postsharptab", "finalImagetab" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Name));
				Assert.True(F<GroupBox>("edgeSizeAdvanced").Visible);

				byte[] before = Shown("imageTarget");
				F<ParameterSlider>("ADV_dogsigmaslider").Value = 1;
				Assert.Equal("1", Sent("DoGSigma"));
				Assert.NotEqual(before, Shown("imageTarget"));
				tabs.SelectedIndex = 3;
				Assert.Same(F<TabPage>("postsharptab"), F<PictureBox>("imageTarget").Parent);
				F<ParameterSlider>("ADV_warpsharpstrength").Value = 0.5;
				Assert.Equal("0.5", Sent("WarpSharpStrength"));

				// Leaving expert mode asks first: Cancel keeps all five tabs, and OK goes back to
				// four and hides the expert group.
				Assert.Equal(new[] { "Switch To Normal Mode?" }, Menu("advancedModeToolStripMenuItem", DialogResult.Cancel));
				Assert.Equal(5, tabs.TabCount);
				Menu("advancedModeToolStripMenuItem", DialogResult.OK);
				Assert.Equal(4, tabs.TabCount);
				Assert.False(F<GroupBox>("edgeSizeAdvanced").Visible);
			});
		}

		[Fact]
		public void ProcessVideo_BehindTheTrialCheck_NeedsAPicture_ThenStartsTheProcessorWithTheSettings()
		{
			Run(() =>
			{
				// Without a picture the menu only warns, and no style dialog opens.
				Assert.Equal(new[] { "No Image Loaded" }, Menu("processVideoBetaToolStripMenuItem", DialogResult.OK));
				Assert.Empty(Application.OpenForms.OfType<VideoToonTypeSelect>());

				Load(Picture(160, 120));
				Menu("processVideoBetaToolStripMenuItem");
				VideoToonTypeSelect select = Application.OpenForms.OfType<VideoToonTypeSelect>().Single();
				// EdgesOnly turns colour output off, as the settings file check below shows.
				Ui.Get<ListBox>(select, "modeList").SelectedIndex = (int)Form1.CartoonMode.EdgesOnly;
				string video = Path.Combine(folder, "clip.avi");
				File.WriteAllText(video, "");
				Assert.Equal(new[] { "Open" }, Ui.Answering(() => Ui.Get<Button>(select, "okButton").PerformClick(), video));
				// OK's click starts the processing, which asks for the video in an Open dialog,
				// and then closes the style dialog, which disposes it.
				Assert.True(select.IsDisposed);

				// The settings are written next to the video as clip.avi.xml.
				Assert.Contains("name=\"QuantColorShow\" value=\"False\"", File.ReadAllText(video + ".xml"));
				Stopwatch wait = Stopwatch.StartNew();
				// The report clip.avi.txt comes from the started process, so the test polls every
				// 100 ms for up to 30 seconds. If the report never appears, ReadAllLines throws
				// and the test fails.
				while (!File.Exists(video + ".txt") && wait.Elapsed < TimeSpan.FromSeconds(30))
					Thread.Sleep(100);
				string[] report = File.ReadAllLines(video + ".txt");
				Assert.Equal("Video: " + video, report[0]);
				Assert.Contains("QuantColorShow = False", report);
				Assert.Contains("DoGShow = True", report);
			});
		}

		/// <summary>
		/// Application.Exit leaves Mono's message loops ending at once for good, so this test
		/// runs after every other (see LastOrderer).
		/// </summary>
		[Fact]
		public void Quit_EndsTheProgram()
		{
			Run(() =>
			{
				Menu("quitToolStripMenuItem");
				Assert.True(form.IsDisposed || !form.Visible);
			});
		}
	}
}
