/*
 * Runs a tabbed wizard that turns a loaded photo into cartoon-style pictures by sending parameter
 * strings to the one AbstractorInterface held in the abstractor field. Each tab is one step: edge
 * size, edge sensitivity, colors, optional post sharpening, then final images. A tab change moves
 * the shared buttons and the main picture box onto the new page, sets display flags through
 * SetMode and, in normal mode, redraws two example pictures at a low and a high setting.
 * SetParameter calls always follow a SetTargetSingle call that names the picture box they are
 * meant for, so every render sequence picks its target first and ends by pointing back at
 * imageTarget or a final-image box. Normal mode maps a few coarse sliders onto several engine
 * parameters through Lerper tables, while advanced mode shows one ParameterSlider per engine
 * parameter and adds the post-sharpening tab.
 */
#define TRIAL_VERSION

using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

using ValueSlider;


namespace ToonFXGUI
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : Form
	{
		#region CartoonMode enum
		/// <summary>
		/// Display combinations applied by SetMode; each value sets DoGShow and QuantColorShow, and
		/// all but EdgesOnly also set QuantActive.
		/// </summary>
		public enum CartoonMode
		{
			EdgesOnly,
			ColorsOnly,
			ClassicCartoon,
			SoftCartoon
		};
		#endregion

		#region HelpTopicIds enum
		/// <summary>
		/// Topic numbers handed as strings to Help.ShowHelp with HelpNavigator.TopicId in
		/// helpButton_Click; help_topic holds the one for the current tab, and IDH_PHOTO_EXPERT
		/// replaces it in advanced mode.
		/// </summary>
		public enum HelpTopicIds
		{
			IDH_PHOTO_OVERVIEW			= 2001,
			IDH_EDGE_SIZE				= 2002,
			IDH_EDGE_SENSITIVITY		= 2003,
			IDH_EDGE_COLOR				= 2004,
			IDH_PHOTO_FINAL				= 2005,
			IDH_PHOTO_EXPERT			= 2006
		};
		#endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TrackBar DoGSigmaSlider;
		private System.Windows.Forms.TrackBar edgeSensitivity;
		private System.Windows.Forms.TrackBar colorSharpness;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage edgestab;
		private System.Windows.Forms.TabPage edgeSenstab;
		private System.Windows.Forms.TabPage colorSharpnesstab;
		private System.Windows.Forms.TabPage finalImagetab;
		private System.Windows.Forms.PictureBox finalClassic;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
		private System.Windows.Forms.OpenFileDialog openImageDialog;
		private System.Windows.Forms.PictureBox finalNoStylization;
		private System.Windows.Forms.PictureBox finalColors;
		private System.Windows.Forms.PictureBox finalOutlines;
		private System.Windows.Forms.Panel edgeSensitivityExamplePanel;
		private Panel panel1;
		private RichTextBox richTextBox1;
		private Button moreSmoothingButton;
		private Button lessSmoothingButton;
		private PictureBox imageTarget;
		private Button nextButton;
		private Button previousButton;
		private Panel edgeSizeExamplePanel;
		private Panel panel4;
		private RichTextBox richTextBox3;
		private PictureBox img_example_edgeSizeHigh;
		private PictureBox img_example_edgeSizeLow;
		private RichTextBox richTextBox2;
		private Panel colorSharpnessExamplePanel;
		private Panel panel6;
		private RichTextBox richTextBox5;
		private RichTextBox richTextBox4;
		private PictureBox img_example_edgeSenHigh;
		private PictureBox img_example_edgeSenLow;
		private PictureBox img_example_colorHigh;
		private PictureBox img_example_colorLow;
		private ToolStripMenuItem saveParametersToolStripMenuItem;
		private SaveFileDialog saveParametersDialog;
		private Button resetSmoothing;
		private Label label1;
		private Label noImageLabel;
		private Label label5;
		private Label label4;
		private Label label3;
		private Label label2;
		private Button helpButton;
		private ToolStripMenuItem loadParametersToolStripMenuItem;
		private OpenFileDialog loadParametersDialog1;
		private ParameterSlider ADV_blacklevelslider;
		private ParameterSlider ADV_whitelevelslider;
		private ParameterSlider ADV_dogsigmaslider;
		private GroupBox edgeSizeAdvanced;
		private GroupBox edgeSensitivityAdvanced;
		private ParameterSlider ADV_dogsoftnessslider;
		private ParameterSlider ADV_dogscaleslider;
		private GroupBox colorAdvanced;
		private ParameterSlider ADV_quantrangeslider;
		private ParameterSlider ADV_quantminslider;
		private ParameterSlider ADV_quantlevelslider;
		private ToolStripMenuItem optionsToolStripMenuItem;
		private ToolStripMenuItem advancedModeToolStripMenuItem;
		private TabPage postsharptab;
		private GroupBox warpsharpAdvanced;
		private ParameterSlider ADV_warpsharpstrength;
		private ParameterSlider ADV_warpsharpblur;
		private ParameterSlider ADV_dogzeroslider;
		private Panel panel2;
		private RichTextBox richTextBox6;
		private Button defaultsButton;
		private Label binsLabel;
		private TrackBar quantSlider;
		private Label colorLabel;
		private ToolStripMenuItem processVideoBetaToolStripMenuItem;
		private OpenFileDialog openVideoDialog;
		private HelpProvider helpProvider;
		/// <summary>
		/// Engine instance shared by every render; the constructor's tooltip loop reads comments
		/// from this field-initialized instance before the constructor replaces it with a new one
		/// and calls Init.
		/// </summary>
		private AbstractorInterface abstractor = new AbstractorInterface();
		/// <summary>
		/// Number of smoothing passes currently applied, kept between 0 and 9 by the smoothing
		/// buttons, which enable and disable each other at those ends.
		/// </summary>
		private int bilatIterations = 1;
		/// <summary>
		/// Color level count last sent as QuantLevels from the simple slider; SetDefaults resets it
		/// to 9.
		/// </summary>
		private int quantLevels = 9;
		private perfWarning perfWarningWindow;
		private loadingScreen loadingWindow;
		private debugWindow debug;
		private SaveWindow saveWindow;
		private HelpWindow helpWindow;
		private ToolTip toolTip;
		private HelpTopicIds help_topic;
		/// <summary>
		/// Tables filled in the constructor that turn a slider fraction from 0 to 1 into engine
		/// values: the two edge tables feed DoGScaleSurround and DoGSoftness, and the two quant
		/// tables feed QuantMin and QuantRange.
		/// </summary>
		private Lerper edgeSensitivityScaleLerp;
		private Lerper edgeSensitivitySoftnessLerp;
		private Lerper quantMin;
		private Lerper quantRange;
		private List<UserControl> helpPanels = new List<UserControl>();
		/// <summary>
		/// True while advanced mode is shown; it changes tab numbering, the help topic and whether
		/// example images are redrawn.
		/// </summary>
		private bool AdvancedMode;
		/// <summary>
		/// Tab indexes that shift when advanced mode inserts postsharptab at index 3: the final
		/// image is tab 3 in normal mode and tab 4 in advanced mode. postSharpTabIndex is set to -1
		/// in normal mode so it matches no tab, and its initial 3 only counts while AdvancedMode is
		/// true.
		/// </summary>
		private int finalImageTabIndex = 3;
		private int postSharpTabIndex = 3;

		public Form1()
		{
			InitializeComponent();
			
			// Tooltips are attached while the advanced GroupBoxes are still direct children of the
			// form, as InitializeComponent left them; once they move into tab pages below, a loop
			// over this.Controls would no longer reach them.
			foreach (Control c in this.Controls)
			{
				if (c is GroupBox)
				{
					foreach (Control d in c.Controls)
					{
						if (d is ParameterSlider)
						{
							ParameterSlider slider = (ParameterSlider)d;
							slider.SetToolTip(toolTip, abstractor.GetComment(slider.ParameterName));
						}
					}
				}
			}

			loadingWindow = new loadingScreen(this);
			perfWarningWindow = new perfWarning(this);
			// Normal mode starts without the post-sharpening tab, so the final-image tab sits at
			// index 3, matching finalImageTabIndex.
			tabControl1.Controls.Remove(postsharptab);

			// Shrinks the window so that the designer's column of advanced group boxes at x=848
			// lies outside it; those boxes are hidden and reparented just below in any case.
			this.Size = new Size(819, 635);
			this.edgeSizeAdvanced.Visible = false;
			this.edgeSensitivityAdvanced.Visible = false;
			this.colorAdvanced.Visible = false;
			this.warpsharpAdvanced.Visible = false;

			// Each advanced group box moves onto its tab at (395, 20), the spot that tab's example
			// panel uses, so the two can be swapped by visibility alone.
			this.edgestab.Controls.Add(this.edgeSizeAdvanced);
			this.edgeSizeAdvanced.Location = new System.Drawing.Point(395, 20);

			this.edgeSenstab.Controls.Add(this.edgeSensitivityAdvanced);
			this.edgeSensitivityAdvanced.Location = new System.Drawing.Point(395, 20);

			this.colorSharpnesstab.Controls.Add(this.colorAdvanced);
			this.colorAdvanced.Location = new System.Drawing.Point(395, 20);

			this.postsharptab.Controls.Add(this.warpsharpAdvanced);
			this.warpsharpAdvanced.Location = new System.Drawing.Point(395, 20);

			// Tabs stay disabled until LoadImage enables them;
			// processVideoBetaToolStripMenuItem_Click also reads this flag to tell whether an
			// image is loaded.
			this.tabControl1.Enabled = false ;

			// Adding a control to a new parent takes it off its old one, so the previous button
			// leaves the first tab, where there is nothing to go back to.
			this.edgeSenstab.Controls.Add(previousButton);
			
			abstractor = new AbstractorInterface();
			abstractor.Init();
			abstractor.SetTargetSingle(imageTarget);
			// QuantLevels starts at 18 here; SetDefaults replaces it with 9 when an image loads.
			abstractor.SetParameter(AbstractorInterface.Parameters.QuantLevels, "18");

			// The second argument is the slider fraction later passed to GetValue, and the first
			// is the engine value paired with it. For example, the sensitivity slider's default of
			// 60 gives fraction 0.6, which this table pairs with 0.995 and the softness table
			// pairs with 1.1.
			edgeSensitivityScaleLerp = new Lerper();
			edgeSensitivityScaleLerp.AddValue((float)0.83, (float)0);
			edgeSensitivityScaleLerp.AddValue((float)0.95, (float)0.2);
			edgeSensitivityScaleLerp.AddValue((float)0.98, (float)0.4);
			edgeSensitivityScaleLerp.AddValue((float)0.995, (float)0.6);
			edgeSensitivityScaleLerp.AddValue((float)0.999, (float)0.8);
			edgeSensitivityScaleLerp.AddValue((float)0.9999, (float)1.0);

			edgeSensitivitySoftnessLerp = new Lerper();
			edgeSensitivitySoftnessLerp.AddValue((float)0.1, (float)0);
			edgeSensitivitySoftnessLerp.AddValue((float)0.28, (float)0.2);
			edgeSensitivitySoftnessLerp.AddValue((float)0.6, (float)0.4);
			edgeSensitivitySoftnessLerp.AddValue((float)1.1, (float)0.6);
			edgeSensitivitySoftnessLerp.AddValue((float)3.0, (float)0.8);
			edgeSensitivitySoftnessLerp.AddValue((float)4.0, (float)1.0);

			// Results from the color tables are always cast to int before use. At the default
			// sharpness of 40, fraction 0.4 is paired with QuantMin 3 here and QuantRange 6 in the
			// next table.
			quantMin = new Lerper();
			quantMin.AddValue((float)2, (float)0);
			quantMin.AddValue((float)2, (float)0.2);
			quantMin.AddValue((float)3, (float)0.4);
			quantMin.AddValue((float)8, (float)0.6);
			quantMin.AddValue((float)14, (float)0.8);
			quantMin.AddValue((float)40, (float)1);

			quantRange = new Lerper();
			quantRange.AddValue((float)0, (float)0);
			quantRange.AddValue((float)4, (float)0.2);
			quantRange.AddValue((float)6, (float)0.4);
			quantRange.AddValue((float)6, (float)0.6);
			quantRange.AddValue((float)30, (float)0.8);
			quantRange.AddValue((float)40, (float)1);

			debug = new debugWindow();

			saveWindow = new SaveWindow();
			helpWindow = new HelpWindow();

			helpPanels.Add(new HelpEdgeSize());
			helpPanels.Add(new HelpEdgeSensitivity());
			helpPanels.Add(new HelpColor());

			DisableFeaturesInTrial();

			#region Exception handling for correct help file.

			string help_file_path = "";
			try
			{
				//Get the software registry path
				string reg_entry_string = "Software\\ToonFX";

				// The default value of HKLM\Software\ToonFX holds the install folder; if the key
				// is absent, OpenSubKey returns null and the GetValue call throws, landing in the
				// catch.
				RegistryKey software_registry_key = Registry.LocalMachine.OpenSubKey(reg_entry_string);
				string software_folder_path = software_registry_key.GetValue("").ToString();
				software_registry_key.Close();
				help_file_path = software_folder_path + "\\docs\\toonhelp.chm";  
			}
			catch(Exception)
			{
				// After a failed lookup help_file_path stays empty, so the File.Exists check below
				// also fails and the user sees both warnings.
				System.Windows.Forms.MessageBox.Show("We couldn't find any ToonFX registry information on your machine.  Reinstalling the application should fix this error.\n\n",
					"Failed to get ToonFX registry info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				SetCurrentViewParams();
			}
			
			//Check if help file really exists
			if(!File.Exists(help_file_path))
			{
				System.Windows.Forms.MessageBox.Show("The help file seems to be missing.  Reinstalling the application should fix this error.\n\n",
					"Required file missing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			// An empty or missing path is still stored here; helpButton_Click passes it on
			// unchanged.
			helpProvider.HelpNamespace = help_file_path;

			#endregion

			help_topic = HelpTopicIds.IDH_EDGE_SIZE;

			//Change the slider ranges
			ADV_quantlevelslider.Minimum = 0d;
			// The levels slider gets a fixed range of 0 to 1000 with an exponent of 0; the other
			// advanced sliders get their exponents in SetDefaults.
			ADV_quantlevelslider.Maximum = 1000d;
			ADV_quantlevelslider.Exponent = 0;
		}

		#region feature-changing methods
		/// <summary>
		/// Turns off the expert-mode and video menu items; because of the Conditional attribute,
		/// calls to it exist only in builds where TRIAL_VERSION is defined, as it is at the top of
		/// this file.
		/// </summary>
		[Conditional("TRIAL_VERSION")]
		public void DisableFeaturesInTrial()
		{
			// only run the next line in the trial version
			advancedModeToolStripMenuItem.Enabled = false;

			// this is also experimental
			processVideoBetaToolStripMenuItem.Enabled = false;
		}
		#endregion

		/// <summary>
		/// Redraws the current tab's two example pictures, one at 20% and one at 80% of the setting
		/// that tab controls. It then points the abstractor back at imageTarget and replays the
		/// tab's slider handler, so the main view again uses the user's own value. Tabs 3 and 4
		/// have no examples and are left alone.
		/// </summary>
		public void UpdateSampleImages()
		{
			switch (tabControl1.SelectedIndex)
			{
				case 0:
					abstractor.SetTargetSingle(img_example_edgeSizeLow);
					SetMode(CartoonMode.EdgesOnly);
					// With Minimum 0 and Maximum 60, the low example gets 60 * 0.2 / 10 = 1.2 and
					// the high one 60 * 0.8 / 10 = 4.8, on the same value / 10 scale that
					// DoGSigmaSlider_Scroll uses.
					abstractor.SetParameter(AbstractorInterface.Parameters.DoGSigma, (DoGSigmaSlider.Minimum + (DoGSigmaSlider.Maximum - DoGSigmaSlider.Minimum) * 0.2f/ 10f ).ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
					abstractor.SetTargetSingle(img_example_edgeSizeHigh);
					abstractor.SetParameter(AbstractorInterface.Parameters.DoGSigma, (DoGSigmaSlider.Minimum + (DoGSigmaSlider.Maximum - DoGSigmaSlider.Minimum) * 0.8f/ 10f ).ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
					abstractor.SetTargetSingle(imageTarget);
					DoGSigmaSlider_Scroll(null, null);
					break;
				case 1:
					// No SetMode here; the display flags left by SetCurrentViewParams or
					// SetDefaults stay in force for these examples.
					abstractor.SetTargetSingle(img_example_edgeSenLow);
					abstractor.SetParameter(AbstractorInterface.Parameters.DoGScaleSurround, edgeSensitivityScaleLerp.GetValue(.2f).ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
					abstractor.SetParameter(AbstractorInterface.Parameters.DoGSoftness, edgeSensitivitySoftnessLerp.GetValue(.2f).ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
					abstractor.SetTargetSingle(img_example_edgeSenHigh);
					abstractor.SetParameter(AbstractorInterface.Parameters.DoGScaleSurround, edgeSensitivityScaleLerp.GetValue(.8f).ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
					abstractor.SetParameter(AbstractorInterface.Parameters.DoGSoftness, edgeSensitivitySoftnessLerp.GetValue(.8f).ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
					abstractor.SetTargetSingle(imageTarget);
					edgeSensitivity_Scroll(null, null);
					break;
				case 2:
					abstractor.SetTargetSingle(img_example_colorLow);
					SetMode(CartoonMode.ColorsOnly);				
					// Quant table results are cut to whole numbers before they are sent as
					// strings.
					abstractor.SetParameter(AbstractorInterface.Parameters.QuantMin, "" + (int)quantMin.GetValue(.2f));
					abstractor.SetParameter(AbstractorInterface.Parameters.QuantRange, "" + (int)quantRange.GetValue(.2f));
					abstractor.SetTargetSingle(img_example_colorHigh);
					abstractor.SetParameter(AbstractorInterface.Parameters.QuantMin, "" + (int)quantMin.GetValue(.8f));
					abstractor.SetParameter(AbstractorInterface.Parameters.QuantRange, "" + (int)quantRange.GetValue(.8f));
					abstractor.SetTargetSingle(imageTarget);
					colorSharpness_Scroll(null, null);
					break;
			}
		}

		/// <summary>
		/// Restores every parameter to fixed starting values, covering both the advanced sliders
		/// and the engine values behind the simple sliders; LoadImage runs it for each new image,
		/// and the defaults button runs it on demand.
		/// </summary>
		public void SetDefaults()
		{

			ADV_blacklevelslider.Value = 0.2;
			ADV_whitelevelslider.Value = 1.0;
			ADV_dogscaleslider.Value = 0.98125;
			ADV_dogsigmaslider.Value = 2.0;
			ADV_dogzeroslider.Value = 0;
			ADV_quantrangeslider.Value = 2;
			ADV_quantminslider.Value = 3;
			ADV_quantlevelslider.Value = 8;
			ADV_dogsoftnessslider.Value = 0.6;
			ADV_warpsharpblur.Value = 0.04;
			ADV_warpsharpstrength.Value = 0.001;

			ADV_dogsoftnessslider.Exponent = -1;
			ADV_blacklevelslider.Exponent = -2;
			ADV_whitelevelslider.Exponent = -2;
			ADV_dogscaleslider.Exponent = -3;
			ADV_dogsigmaslider.Exponent = -1;
			ADV_dogzeroslider.Exponent = -1;
			ADV_quantrangeslider.Exponent = 0;
			ADV_quantminslider.Exponent = 0;
			ADV_quantlevelslider.Exponent = 0;
			ADV_warpsharpblur.Exponent = -1;
			ADV_warpsharpstrength.Exponent = -3;

			abstractor.SetParameter(AbstractorInterface.Parameters.DoGShow, "" + true);
			// The simple slider holds ten times DoGSigma, so 20 here matches the "2" sent next.
			DoGSigmaSlider.Value = 20;
			abstractor.SetParameter(AbstractorInterface.Parameters.DoGSigma, "2");

			abstractor.SetParameter(AbstractorInterface.Parameters.QuantColorShow, "" + false);
			// Sensitivity 0.6 and sharpness 0.4 are written to the sliders as whole percents (60
			// and 40) and also through the tables to the engine, so slider and engine agree
			// without a scroll event.
			float percent = 0.6f;
			edgeSensitivity.Value = (int)(100*percent);

			abstractor.SetParameter(AbstractorInterface.Parameters.DoGScaleSurround, edgeSensitivityScaleLerp.GetValue(percent).ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
			abstractor.SetParameter(AbstractorInterface.Parameters.DoGSoftness, edgeSensitivitySoftnessLerp.GetValue(percent).ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
			percent = 0.4f;
			colorSharpness.Value = (int)(100 * percent);
			abstractor.SetParameter(AbstractorInterface.Parameters.QuantMin, "" + (int)quantMin.GetValue(percent));
			abstractor.SetParameter(AbstractorInterface.Parameters.QuantRange, "" + (int)quantRange.GetValue(percent));
			abstractor.SetParameter(AbstractorInterface.Parameters.QuantActive, "" + true);
			bilatIterations = 1;
			// Smoothing is rebuilt from scratch: BilatReset clears it, then one BilatIterate is
			// sent per pass, the same replay lessSmoothingButton_Click uses.
			abstractor.SetParameter(AbstractorInterface.Parameters.BilatReset, "" + 1);
			for (int i = 0; i < bilatIterations; i++)
			{
				abstractor.SetParameter(AbstractorInterface.Parameters.BilatIterate, "" + 1);
			}
			moreSmoothingButton.Enabled = true;
			lessSmoothingButton.Enabled = true;

			quantLevels = 9;
			abstractor.SetParameter(AbstractorInterface.Parameters.QuantLevels, "" + quantLevels);
        }
		#region slider scrolling methods

		/// <summary>
		/// Slider steps are tenths of DoGSigma, so 0 to 60 on the slider gives 0.0 to 6.0, and 25
		/// sends "2.5". Invariant-culture formatting keeps the decimal separator a dot whatever the
		/// user's locale.
		/// </summary>
		private void DoGSigmaSlider_Scroll(object sender, EventArgs e)
		{
			abstractor.SetParameter(AbstractorInterface.Parameters.DoGSigma, (DoGSigmaSlider.Value / 10.0f).ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
		}

		/// <summary>
		/// The slider's 0 to 100 becomes a fraction that both edge tables turn into engine values;
		/// UpdateSampleImages also calls this handler with null arguments.
		/// </summary>
		private void edgeSensitivity_Scroll(object sender, EventArgs e)
		{
			float percent = edgeSensitivity.Value / 100.0f;
			debug.DebugOutput("edge sensitivity:" + edgeSensitivityScaleLerp.GetValue(percent) + " " + edgeSensitivitySoftnessLerp.GetValue(percent).ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
			abstractor.SetParameter(AbstractorInterface.Parameters.DoGScaleSurround, edgeSensitivityScaleLerp.GetValue(percent).ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
			abstractor.SetParameter(AbstractorInterface.Parameters.DoGSoftness, edgeSensitivitySoftnessLerp.GetValue(percent).ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
		}

		/// <summary>
		/// Sends the same fraction through the quant tables; the (int) casts drop any fractional
		/// part, so QuantMin and QuantRange always arrive as whole numbers.
		/// </summary>
		private void colorSharpness_Scroll(object sender, EventArgs e)
		{
			float percent = colorSharpness.Value / 100.0f;
			debug.DebugOutput("quant min " + (int)quantMin.GetValue(percent) + " quant range: " + (int)quantRange.GetValue(percent));
			abstractor.SetParameter(AbstractorInterface.Parameters.QuantMin, "" + (int)quantMin.GetValue(percent ));
			abstractor.SetParameter(AbstractorInterface.Parameters.QuantRange, "" + (int)quantRange.GetValue(percent ));
		}

		/// <summary>
		/// quantSlider runs from 2 to 15, and its value is sent unchanged as QuantLevels.
		/// </summary>
		private void quantSlider_Scroll(object sender, EventArgs e)
		{
			quantLevels = quantSlider.Value;
			abstractor.SetParameter(AbstractorInterface.Parameters.QuantLevels, "" + quantLevels);
		}
		#endregion

		#region tab view methods
		/// <summary>
		/// Moves the shared controls onto the newly selected page, then re-applies display flags
		/// and the help topic. Index 3 means post sharpening in advanced mode and the final tab in
		/// normal mode, because postsharptab is in the tab list only in advanced mode.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			TabPage tab = null;

			switch (tabControl1.SelectedIndex)
			{
				case 0:
					tab = edgestab;
					help_topic = HelpTopicIds.IDH_EDGE_SIZE;
					break;
				case 1:
					tab = edgeSenstab;
					help_topic = HelpTopicIds.IDH_EDGE_SENSITIVITY;
					break;
				case 2:
					tab = colorSharpnesstab;
					help_topic = HelpTopicIds.IDH_EDGE_COLOR;
					break;
				case 3:
					if (AdvancedMode)
					{
						// help_topic is not changed for post sharpening; helpButton_Click uses the
						// expert topic in advanced mode anyway.
						tab = postsharptab;
					}
					else
					{
						tab = finalImagetab;
						help_topic = HelpTopicIds.IDH_PHOTO_FINAL;
					}
					break;
				case 4:
					tab = finalImagetab;
					help_topic = HelpTopicIds.IDH_PHOTO_FINAL;
					break;
			}

			if (tab != null)
			{
				// Only one instance of each shared button and of imageTarget exists; Controls.Add
				// reparents it onto this page and takes it off the page it was on.
				if (tabControl1.SelectedIndex > 0)
				{
					tab.Controls.Add(previousButton);
				}
				// Pages before the final-image tab get the main preview and the navigation
				// buttons; the final tab shows its own four pictures instead.
				if (tabControl1.SelectedIndex < finalImageTabIndex)
				{
					tab.Controls.Add(imageTarget);
					tab.Controls.Add(nextButton);
					tab.Controls.Add(helpButton);
					tab.Controls.Add(defaultsButton);
					abstractor.SetTargetSingle(imageTarget);
				}
				// Smoothing buttons appear only on the edge-sensitivity and color tabs.
				if (tabControl1.SelectedIndex == 1 || tabControl1.SelectedIndex == 2)
				{
					tab.Controls.Add(moreSmoothingButton);
					tab.Controls.Add(lessSmoothingButton);
					tab.Controls.Add(resetSmoothing);
				}
			}
			SetCurrentViewParams();
			// Example panels are hidden in advanced mode, so they are not redrawn.
			if (!AdvancedMode)
			{
				UpdateSampleImages();
			}
		}

		/// <summary>
		/// Sets the display flags for the selected tab. On the final tab it renders all four
		/// variants by choosing each picture box and then its mode, so it ends with
		/// finalNoStylization as the target and SoftCartoon flags active. Leaving that tab
		/// re-targets imageTarget in tabControl1_SelectedIndexChanged.
		/// </summary>
		public void SetCurrentViewParams()
		{
			// Tabs 2 and up default to ColorsOnly; the checks below override that for post
			// sharpening and the final tab.
			if (tabControl1.SelectedIndex == 0 || tabControl1.SelectedIndex == 1)
			{
				SetMode(CartoonMode.EdgesOnly);
			}
			else
			{
				SetMode(CartoonMode.ColorsOnly);
			}
			if (AdvancedMode && tabControl1.SelectedIndex == postSharpTabIndex)
			{
				SetMode(CartoonMode.ClassicCartoon);
			}
			if (tabControl1.SelectedIndex == finalImageTabIndex)
			{
				abstractor.SetTargetSingle(finalClassic);
				SetMode(CartoonMode.ClassicCartoon);
				abstractor.SetTargetSingle(finalOutlines);
				SetMode(CartoonMode.EdgesOnly);
				abstractor.SetTargetSingle(finalColors);
				SetMode(CartoonMode.ColorsOnly);
				abstractor.SetTargetSingle(finalNoStylization);
				SetMode(CartoonMode.SoftCartoon);
			}
		}

		public void SetMode(CartoonMode mode)
		{
			switch (mode)
			{
				case CartoonMode.ClassicCartoon:
					abstractor.SetParameter(AbstractorInterface.Parameters.DoGShow, "" + true);
					abstractor.SetParameter(AbstractorInterface.Parameters.QuantColorShow, "" + true);
					abstractor.SetParameter(AbstractorInterface.Parameters.QuantActive, "" + true);
					break;
				case CartoonMode.ColorsOnly:
					abstractor.SetParameter(AbstractorInterface.Parameters.DoGShow, "" + false);
					abstractor.SetParameter(AbstractorInterface.Parameters.QuantColorShow, "" + true);
					abstractor.SetParameter(AbstractorInterface.Parameters.QuantActive, "" + true);
					break;
				// EdgesOnly leaves QuantActive as the previous mode set it.
				case CartoonMode.EdgesOnly:
					abstractor.SetParameter(AbstractorInterface.Parameters.DoGShow, "" + true);
					abstractor.SetParameter(AbstractorInterface.Parameters.QuantColorShow, "" + false);
					break;
				// SoftCartoon shows edges and colors with QuantActive off; it feeds
				// finalNoStylization, the box under the Stylized Edges label on the final tab.
				case CartoonMode.SoftCartoon:
					abstractor.SetParameter(AbstractorInterface.Parameters.DoGShow, "" + true);
					abstractor.SetParameter(AbstractorInterface.Parameters.QuantColorShow, "" + true);
					abstractor.SetParameter(AbstractorInterface.Parameters.QuantActive, "" + false);
					break;
			}
		}
		#endregion

		#region File menu methods
		private void quitToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		private void loadToolStripMenuItem_Click(Object sender, System.EventArgs e)
		{
			openImageDialog.ShowDialog();
		}

		/// <summary>
		/// A closed window is disposed and cannot be shown again, so a new one is made before it is
		/// handed the chosen file.
		/// </summary>
		private void openImageDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (perfWarningWindow.IsDisposed)
			{
				perfWarningWindow = new perfWarning(this);
			}
			perfWarningWindow.OpenImage(openImageDialog.FileName);
		}

		public void LoadImageWithLoadingWindow(String filename)
		{
			LoadImageWithLoadingWindow(filename, false);
		}

		/// <summary>
		/// Applies the same recreate-if-disposed step to the loading screen, which is then given
		/// the file and the delete flag.
		/// </summary>
		public void LoadImageWithLoadingWindow(String filename, bool deleteAfterOpen)
		{
			if (loadingWindow.IsDisposed)
			{
				loadingWindow = new loadingScreen(this);
			}
			loadingWindow.LoadImage(filename, deleteAfterOpen);
		}

		/// <summary>
		/// Loads the file into the engine and deletes it only after loading, when asked to. It then
		/// resets all parameters, unlocks the tabs and redraws the examples. SelectedIndex is set
		/// last; if tab 0 is already selected, no SelectedIndexChanged event follows.
		/// </summary>
		public void LoadImage(String filename, bool deleteAfterOpen)
		{
			Stopwatch sw = new Stopwatch();
			sw.Start();
			abstractor.LoadImage(filename);

			if (deleteAfterOpen)
			{
				File.Delete(filename);
			}
			SetDefaults();
			tabControl1.Enabled = true;
			noImageLabel.Visible = false;
			UpdateSampleImages();
			sw.Stop();
			tabControl1.SelectedIndex = 0;
		}

		private void processVideoBetaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// tabControl1.Enabled is set true only in LoadImage, so it doubles as the image-loaded
			// test; the video takes its settings from the current image.
			if (tabControl1.Enabled == false)
			{
				MessageBox.Show("The video processing settings are copied from the currently loaded image, so you\nmust load an image prior to processing a video.\n\nWe recommend loading a single frame captured from the video you plan to process.\nFind settings that work well for that frame, then try processing the entire video.", "No Image Loaded", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			VideoToonTypeSelect select = new VideoToonTypeSelect(this);
			select.Show();
			select.Center();
		}

		/// <summary>
		/// Saves the current parameters beside a chosen video and starts the external renderer on
		/// both files. Every exit path calls SetCurrentViewParams so the display flags match the
		/// selected tab again.
		/// </summary>
		public void ProcessVideo()
		{
			string filename, workingDirectory;
			try
			{                   //Find path in registry
				string reg_entry_string = "Software\\ToonFX";
				RegistryKey software_registry_key = Registry.LocalMachine.OpenSubKey(reg_entry_string);
				string software_folder_path = software_registry_key.GetValue("").ToString();
				software_registry_key.Close();
				// Both the renderer executable and its working directory lie under the install
				// folder read from the registry.
				filename = software_folder_path + "\\ToonPhoto\\fragments\\compile_window.exe";

				//Set working directory of ToonVideo
				workingDirectory = software_folder_path + "\\ToonPhoto\\fragments";
			}
			catch(Exception)
			{
                                System.Windows.Forms.MessageBox.Show("We couldn't find any ToonFX registry information on your machine.  Reinstalling the application should fix this error.\n\n",
					"Failed to get ToonFX registry info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				SetCurrentViewParams();
				return;
			}

			//Check if ToonVideo really exists
			if (!File.Exists(filename))
			{
				System.Windows.Forms.MessageBox.Show("The video processing component seems to be missing.  Reinstalling the application should fix this error.\n\n",
					"Required file missing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				SetCurrentViewParams();
				return;
			}

			DialogResult result = openVideoDialog.ShowDialog();
			if (result == DialogResult.OK)
			{
				string videoName = openVideoDialog.FileName;
				// Parameters go to the video path plus .xml, so clip.avi gets clip.avi.xml beside
				// it.
				string paramName = videoName + ".xml";
				abstractor.SaveParams(paramName);
				// Both paths are quoted so that spaces survive and each path stays a single
				// argument: "clip.avi" "clip.avi.xml".
				string arguments = "\"" + videoName + "\" \"" + paramName + "\" ";
				
				ProcessStartInfo startInfo = new ProcessStartInfo(filename);
				// UseShellExecute must be false for the EnvironmentVariables change below to reach
				// the started process.
				startInfo.UseShellExecute = false;
				startInfo.WorkingDirectory = workingDirectory;

				//Avoid fragments of fragments
				startInfo.EnvironmentVariables.Remove("FRAGMENT_SOURCES");

				startInfo.Arguments = arguments;
				try
				{
					// A start failure is reported in a message box instead of propagating.
					Process.Start(startInfo);
				}
				catch (Exception exception)
				{
					MessageBox.Show("Failed to start the program \"" + filename + "\" with argument:\n\""
						+ arguments + "\"\n\n" + exception.Message, "This is a strange error.",
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			SetCurrentViewParams();
		}
		#endregion

		#region button pressing methods
		private void nextButton_Click_1(object sender, EventArgs e)
		{
			// Normal mode stops at index 3, the final tab; advanced mode goes one step further to
			// reach its final tab at 4.
			if (tabControl1.SelectedIndex < 3 || (AdvancedMode && tabControl1.SelectedIndex < 4))
			{
				tabControl1.SelectedIndex += 1;
			}
		}

		private void previousButton_Click_1(object sender, EventArgs e)
		{
			if (tabControl1.SelectedIndex > 0)
			{
				tabControl1.SelectedIndex -= 1;
			}
		}

		/// <summary>
		/// Lowers the count by rebuilding the smoothing: one BilatReset, then one BilatIterate for
		/// each remaining pass. From 3 passes, that sends a reset and two iterations. At 0 the
		/// button disables itself, so the count never goes negative.
		/// </summary>
		private void lessSmoothingButton_Click(object sender, EventArgs e)
		{
			moreSmoothingButton.Enabled = true;
			bilatIterations--;
			if (bilatIterations == 0)
			{
				lessSmoothingButton.Enabled = false;
			}
			abstractor.SetParameter(AbstractorInterface.Parameters.BilatReset, "" + 1);
			for (int i = 0; i < bilatIterations; i++)
			{
				abstractor.SetParameter(AbstractorInterface.Parameters.BilatIterate, "" + 1);
			}
		}

		/// <summary>
		/// Adds a single pass on top of the current ones; at 9 passes this button disables itself.
		/// </summary>
		private void moreSmoothingButton_Click(object sender, EventArgs e)
		{
			lessSmoothingButton.Enabled = true;
			bilatIterations++;
			if (bilatIterations == 9)
			{
				moreSmoothingButton.Enabled = false;
			}
			abstractor.SetParameter(AbstractorInterface.Parameters.BilatIterate, "" + 1);
		}
		#endregion

		#region Save/load parameters
		private void loadParametersToolStripMenuItem_Click(object sender, EventArgs e)
		{
			loadParametersDialog1.ShowDialog();
		}

		private void saveParametersToolStripMenuItem_Click(object sender, EventArgs e)
		{
			saveParametersDialog.ShowDialog();
		}
		private void saveParametersDialog_FileOk(object sender, CancelEventArgs e)
		{
			abstractor.SaveParams(saveParametersDialog.FileName);
		}

		/// <summary>
		/// Clears every pass and leaves only More Smoothing enabled.
		/// </summary>
		private void resetSmoothing_Click(object sender, EventArgs e)
		{
			moreSmoothingButton.Enabled = true;
			bilatIterations = 0;
			if (bilatIterations == 0)
			{
				lessSmoothingButton.Enabled = false;
			}
			abstractor.SetParameter(AbstractorInterface.Parameters.BilatReset, "" + 1);
		}
		#endregion

		#region image showing methods
		private void finalClassic_Click(object sender, EventArgs e)
		{
			showImageInSaveWindow(finalClassic.Image);
		}

		private void finalOutlines_Click(object sender, EventArgs e)
		{
			showImageInSaveWindow(finalOutlines.Image);
		}

		private void finalNoStylization_Click(object sender, EventArgs e)
		{
			showImageInSaveWindow(finalNoStylization.Image);
		}

		private void finalColors_Click(object sender, EventArgs e)
		{
			showImageInSaveWindow(finalColors.Image);
		}
		
		/// <summary>
		/// Reuses the save window unless it has been closed and disposed, then shows the given
		/// image in it.
		/// </summary>
		public void showImageInSaveWindow(Image image)
		{			
			if (saveWindow.IsDisposed)
			{
				saveWindow = new SaveWindow();
			}
			saveWindow.setImage(image);
			saveWindow.Show();
		}
		#endregion

		private void helpButton_Click(object sender, EventArgs e)
		{
			int help_id = (int)help_topic;
			if (AdvancedMode)
			{
				// In advanced mode every tab opens the same topic.
				help_id = (int)HelpTopicIds.IDH_PHOTO_EXPERT;
			}
			// The topic number is passed as a string, with HelpNavigator.TopicId, to the help file
			// stored in helpProvider.
			Help.ShowHelp(this, helpProvider.HelpNamespace, HelpNavigator.TopicId, help_id.ToString());
		}

		private void loadParametersDialog1_FileOk(object sender, CancelEventArgs e)
		{
			// Re-applies the current tab's display flags after the file's values are loaded.
			abstractor.LoadParams(loadParametersDialog1.FileName);
			SetCurrentViewParams();
		}

		private void advancedModeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!AdvancedMode)
			{
				ShowAdvancedMode();
			}
			else
			{
				// Leaving advanced mode asks first; Cancel keeps advanced mode.
				if (MessageBox.Show("Changes made in advanced mode will be lost if you switch back to normal mode. Ok to Switch, Cancel to remain in advanced mode", "Switch To Normal Mode?", MessageBoxButtons.OKCancel) == DialogResult.OK)
				{
					ShowNormalMode();
				}
			}
		}

		/// <summary>
		/// Swaps the simple sliders and examples for the advanced group boxes, loads each
		/// ParameterSlider from the engine's last value, and inserts postsharptab.
		/// </summary>
		private void ShowAdvancedMode()
		{
			AdvancedMode = true;
			edgeSizeExamplePanel.Visible = false;
			edgeSensitivityExamplePanel.Visible = false;
			colorSharpnessExamplePanel.Visible = false;
			edgeSizeAdvanced.Visible = true;
			edgeSensitivityAdvanced.Visible = true;
			colorAdvanced.Visible = true;
			warpsharpAdvanced.Visible = true;
			DoGSigmaSlider.Visible = false;
			edgeSensitivity.Visible = false;
			colorSharpness.Visible = false;
			quantSlider.Visible = false;
			binsLabel.Visible = false;
			colorLabel.Visible = false;
			SetSliderValue(ADV_dogsigmaslider, AbstractorInterface.Parameters.DoGSigma);
			SetSliderValue(ADV_whitelevelslider, AbstractorInterface.Parameters.DoGWhiteValue);
			SetSliderValue(ADV_blacklevelslider, AbstractorInterface.Parameters.DoGBlackValue);
			SetSliderValue(ADV_dogscaleslider, AbstractorInterface.Parameters.DoGScaleSurround);
			SetSliderValue(ADV_dogsoftnessslider, AbstractorInterface.Parameters.DoGSoftness);
			SetSliderValue(ADV_quantlevelslider, AbstractorInterface.Parameters.QuantLevels);
			SetSliderValue(ADV_quantminslider, AbstractorInterface.Parameters.QuantMin);
			SetSliderValue(ADV_quantrangeslider, AbstractorInterface.Parameters.QuantRange);
			SetSliderValue(ADV_dogzeroslider, AbstractorInterface.Parameters.DoGZero);
			SetSliderValue(ADV_warpsharpblur, AbstractorInterface.Parameters.WarpSharpBlur);
			SetSliderValue(ADV_warpsharpstrength, AbstractorInterface.Parameters.WarpSharpStrength);
			advancedModeToolStripMenuItem.Text = "Normal Mode";
			// Removing and re-adding the final tab puts post sharpening before it at index 3, with
			// the final tab at 4.
			tabControl1.Controls.Remove(finalImagetab);
			tabControl1.Controls.Add(postsharptab);
			tabControl1.Controls.Add(finalImagetab);
			finalImageTabIndex = 4;
			postSharpTabIndex = 3;
		}

		private void SetSliderValue(ParameterSlider slider, AbstractorInterface.Parameters paramName)
		{
			// A null last value leaves the slider where it is; otherwise the string is parsed with
			// invariant culture, matching how values are sent.
			string lastValue = abstractor.GetLastParameterValue(paramName);
			slider.Value = lastValue == null ? slider.Value : double.Parse(lastValue, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
		}

		private void ShowNormalMode()
		{
			AdvancedMode = false;
			edgeSizeExamplePanel.Visible = true;
			edgeSensitivityExamplePanel.Visible = true;
			colorSharpnessExamplePanel.Visible = true;
			edgeSizeAdvanced.Visible = false;
			edgeSensitivityAdvanced.Visible = false;
			colorAdvanced.Visible = false;
			warpsharpAdvanced.Visible = false;
			DoGSigmaSlider.Visible = true;
			edgeSensitivity.Visible = true;
			colorSharpness.Visible = true;
			quantSlider.Visible = true;
			binsLabel.Visible = true;
			colorLabel.Visible = true;
			// Dropping postsharptab brings the final tab back to index 3.
			tabControl1.Controls.Remove(postsharptab);
			advancedModeToolStripMenuItem.Text = "Advanced Mode";
			finalImageTabIndex = 3;
			postSharpTabIndex = -1;
		}

		/// <summary>
		/// Each advanced slider handler sends its value straight to the matching engine parameter,
		/// formatted with invariant culture.
		/// </summary>
		private void ADV_dogsigmaslider_Change(object sender, EventArgs e)
		{
			abstractor.SetParameter(AbstractorInterface.Parameters.DoGSigma, ADV_dogsigmaslider.Value.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
		}
		private void ADV_whitelevelslider_Change(object sender, EventArgs e)
		{
			abstractor.SetParameter(AbstractorInterface.Parameters.DoGWhiteValue, ADV_whitelevelslider.Value.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
		}

		private void ADV_blacklevelslider_Change(object sender, EventArgs e)
		{
			abstractor.SetParameter(AbstractorInterface.Parameters.DoGBlackValue, ADV_blacklevelslider.Value.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
		}

		private void ADV_dogscaleslider_Change(object sender, EventArgs e)
		{
			abstractor.SetParameter(AbstractorInterface.Parameters.DoGScaleSurround, ADV_dogscaleslider.Value.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
		}

		private void ADV_dogsoftnessslider_Change(object sender, EventArgs e)
		{
			abstractor.SetParameter(AbstractorInterface.Parameters.DoGSoftness, ADV_dogsoftnessslider.Value.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
		}

		private void ADV_quantlevelslider_Change(object sender, EventArgs e)
		{
			abstractor.SetParameter(AbstractorInterface.Parameters.QuantLevels, ADV_quantlevelslider.Value.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
		}

		private void ADV_quantminslider_Change(object sender, EventArgs e)
		{
			abstractor.SetParameter(AbstractorInterface.Parameters.QuantMin, ADV_quantminslider.Value.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
		}

		private void ADV_quantrangeslider_Change(object sender, EventArgs e)
		{
			abstractor.SetParameter(AbstractorInterface.Parameters.QuantRange, ADV_quantrangeslider.Value.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
		}

		private void ADV_dogzeroslider_Change(object sender, EventArgs e)
		{
			abstractor.SetParameter(AbstractorInterface.Parameters.DoGZero, ADV_dogzeroslider.Value.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
		}

		private void ADV_warpsharpblur_Change(object sender, EventArgs e)
		{
			abstractor.SetParameter(AbstractorInterface.Parameters.WarpSharpBlur, ADV_warpsharpblur.Value.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
		}

		private void ADV_warpsharpstrength_Change(object sender, EventArgs e)
		{
			abstractor.SetParameter(AbstractorInterface.Parameters.WarpSharpStrength, ADV_warpsharpstrength.Value.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
		}

		#region drag-drop windows
		/// <summary>
		/// Keeps the tab control 25 pixels from the right edge of the window and 50 from the
		/// bottom: at 819 by 635 it becomes 785 by 530.
		/// </summary>
		private void Form1_Resize(object sender, EventArgs e)
		{
			int kStandardSpacing = 25;
			tabControl1.Width = this.Width - tabControl1.Location.X - kStandardSpacing;
			tabControl1.Height = this.Height - tabControl1.Location.Y - kStandardSpacing * 2;

			int preferredSpacing = 15;
			// The preview gets the width left after the 358-pixel example panel plus 75, and its
			// own left offset plus 15: 819 - 433 - 35 = 351. Its height ends 5 pixels above the
			// smoothing buttons' row: 403 - 25 = 378.
			imageTarget.Width = this.Width - (edgeSensitivityExamplePanel.Width + 75) - (preferredSpacing + imageTarget.Location.X);
			int minSpacing = 5;
			imageTarget.Height = lessSmoothingButton.Location.Y - (minSpacing + imageTarget.Location.Y);
		}

		private void Form1_DragEnter(object sender, DragEventArgs e)
		{
			// Only file drops get an effect; any other data keeps the default of none, so the drop
			// is refused.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Move;
			}
		}

		private void Form1_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				String[] files = (String[])e.Data.GetData(DataFormats.FileDrop);
				e.Effect = DragDropEffects.None;
				this.Focus();
				// Only the first of several dropped files is opened.
				perfWarningWindow.OpenImage(files[0]);
			}
		}

		private void Form1_DragLeave(object sender, EventArgs e)
		{
			
		}

		/// <summary>
		/// Enter and Activated both recreate closed helper windows and move focus to whichever of
		/// them is visible, keeping those windows in front of the main form while they are open.
		/// </summary>
		private void Form1_Enter(object sender, EventArgs e)
		{
			if (perfWarningWindow.IsDisposed)
			{
				perfWarningWindow = new perfWarning(this);
			}
			if (loadingWindow.IsDisposed)
			{
				loadingWindow = new loadingScreen(this);
			}
			if (perfWarningWindow.Visible)
			{
				perfWarningWindow.Focus();
			}
			if (loadingWindow.Visible)
			{
				loadingWindow.Focus();
			}
		}
		private void Form1_Activated(object sender, EventArgs e)
		{
			if (perfWarningWindow.IsDisposed)
			{
				perfWarningWindow = new perfWarning(this);
			}
			if (loadingWindow.IsDisposed)
			{
				loadingWindow = new loadingScreen(this);
			}
			if (perfWarningWindow.Visible)
			{
				perfWarningWindow.Focus();
			}
			if (loadingWindow.Visible)
			{
				loadingWindow.Focus();
			}
		}
		#endregion

		/// <summary>
		/// Resets everything, then redraws the examples so they reflect the defaults.
		/// </summary>
		private void defaultsButton_Click(object sender, EventArgs e)
		{
			SetDefaults();
			UpdateSampleImages();
		}
	}
}
