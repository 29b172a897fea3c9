using ValueSlider;

namespace ToonFXGUI
{
	partial class Form1
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.DoGSigmaSlider = new System.Windows.Forms.TrackBar();
			this.edgeSensitivity = new System.Windows.Forms.TrackBar();
			this.colorSharpness = new System.Windows.Forms.TrackBar();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.edgestab = new System.Windows.Forms.TabPage();
			this.defaultsButton = new System.Windows.Forms.Button();
			this.helpButton = new System.Windows.Forms.Button();
			this.noImageLabel = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.richTextBox3 = new System.Windows.Forms.RichTextBox();
			this.edgeSizeExamplePanel = new System.Windows.Forms.Panel();
			this.img_example_edgeSizeHigh = new System.Windows.Forms.PictureBox();
			this.img_example_edgeSizeLow = new System.Windows.Forms.PictureBox();
			this.nextButton = new System.Windows.Forms.Button();
			this.previousButton = new System.Windows.Forms.Button();
			this.imageTarget = new System.Windows.Forms.PictureBox();
			this.edgeSenstab = new System.Windows.Forms.TabPage();
			this.edgeSensitivityExamplePanel = new System.Windows.Forms.Panel();
			this.img_example_edgeSenHigh = new System.Windows.Forms.PictureBox();
			this.img_example_edgeSenLow = new System.Windows.Forms.PictureBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.resetSmoothing = new System.Windows.Forms.Button();
			this.moreSmoothingButton = new System.Windows.Forms.Button();
			this.lessSmoothingButton = new System.Windows.Forms.Button();
			this.colorSharpnesstab = new System.Windows.Forms.TabPage();
			this.colorLabel = new System.Windows.Forms.Label();
			this.binsLabel = new System.Windows.Forms.Label();
			this.quantSlider = new System.Windows.Forms.TrackBar();
			this.panel6 = new System.Windows.Forms.Panel();
			this.richTextBox5 = new System.Windows.Forms.RichTextBox();
			this.colorSharpnessExamplePanel = new System.Windows.Forms.Panel();
			this.img_example_colorHigh = new System.Windows.Forms.PictureBox();
			this.img_example_colorLow = new System.Windows.Forms.PictureBox();
			this.postsharptab = new System.Windows.Forms.TabPage();
			this.panel2 = new System.Windows.Forms.Panel();
			this.richTextBox6 = new System.Windows.Forms.RichTextBox();
			this.finalImagetab = new System.Windows.Forms.TabPage();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.finalNoStylization = new System.Windows.Forms.PictureBox();
			this.finalColors = new System.Windows.Forms.PictureBox();
			this.finalOutlines = new System.Windows.Forms.PictureBox();
			this.finalClassic = new System.Windows.Forms.PictureBox();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.processVideoBetaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loadParametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveParametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.advancedModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openImageDialog = new System.Windows.Forms.OpenFileDialog();
			this.richTextBox2 = new System.Windows.Forms.RichTextBox();
			this.richTextBox4 = new System.Windows.Forms.RichTextBox();
			this.saveParametersDialog = new System.Windows.Forms.SaveFileDialog();
			this.loadParametersDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.ADV_blacklevelslider = new ValueSlider.ParameterSlider();
			this.ADV_whitelevelslider = new ValueSlider.ParameterSlider();
			this.ADV_dogsigmaslider = new ValueSlider.ParameterSlider();
			this.edgeSizeAdvanced = new System.Windows.Forms.GroupBox();
			this.edgeSensitivityAdvanced = new System.Windows.Forms.GroupBox();
			this.ADV_dogzeroslider = new ValueSlider.ParameterSlider();
			this.ADV_dogsoftnessslider = new ValueSlider.ParameterSlider();
			this.ADV_dogscaleslider = new ValueSlider.ParameterSlider();
			this.colorAdvanced = new System.Windows.Forms.GroupBox();
			this.ADV_quantrangeslider = new ValueSlider.ParameterSlider();
			this.ADV_quantminslider = new ValueSlider.ParameterSlider();
			this.ADV_quantlevelslider = new ValueSlider.ParameterSlider();
			this.warpsharpAdvanced = new System.Windows.Forms.GroupBox();
			this.ADV_warpsharpstrength = new ValueSlider.ParameterSlider();
			this.ADV_warpsharpblur = new ValueSlider.ParameterSlider();
			this.openVideoDialog = new System.Windows.Forms.OpenFileDialog();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.DoGSigmaSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edgeSensitivity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorSharpness)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.edgestab.SuspendLayout();
			this.panel4.SuspendLayout();
			this.edgeSizeExamplePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.img_example_edgeSizeHigh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.img_example_edgeSizeLow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageTarget)).BeginInit();
			this.edgeSenstab.SuspendLayout();
			this.edgeSensitivityExamplePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.img_example_edgeSenHigh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.img_example_edgeSenLow)).BeginInit();
			this.panel1.SuspendLayout();
			this.colorSharpnesstab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.quantSlider)).BeginInit();
			this.panel6.SuspendLayout();
			this.colorSharpnessExamplePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.img_example_colorHigh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.img_example_colorLow)).BeginInit();
			this.postsharptab.SuspendLayout();
			this.panel2.SuspendLayout();
			this.finalImagetab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.finalNoStylization)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.finalColors)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.finalOutlines)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.finalClassic)).BeginInit();
			this.menuStrip1.SuspendLayout();
			this.edgeSizeAdvanced.SuspendLayout();
			this.edgeSensitivityAdvanced.SuspendLayout();
			this.colorAdvanced.SuspendLayout();
			this.warpsharpAdvanced.SuspendLayout();
			this.SuspendLayout();
			// 
			// DoGSigmaSlider
			// 
			this.DoGSigmaSlider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DoGSigmaSlider.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.DoGSigmaSlider.Location = new System.Drawing.Point(395, 257);
			this.DoGSigmaSlider.Maximum = 60;
			this.DoGSigmaSlider.MinimumSize = new System.Drawing.Size(0, 45);
			this.DoGSigmaSlider.Name = "DoGSigmaSlider";
			this.DoGSigmaSlider.Size = new System.Drawing.Size(358, 42);
			this.DoGSigmaSlider.TabIndex = 21;
			this.DoGSigmaSlider.TickFrequency = 5;
			this.toolTip.SetToolTip(this.DoGSigmaSlider, "Changes the size of the edges");
			this.DoGSigmaSlider.Scroll += new System.EventHandler(this.DoGSigmaSlider_Scroll);
			// 
			// edgeSensitivity
			// 
			this.edgeSensitivity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.edgeSensitivity.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.edgeSensitivity.Location = new System.Drawing.Point(395, 257);
			this.edgeSensitivity.Maximum = 100;
			this.edgeSensitivity.MinimumSize = new System.Drawing.Size(0, 45);
			this.edgeSensitivity.Name = "edgeSensitivity";
			this.edgeSensitivity.Size = new System.Drawing.Size(358, 42);
			this.edgeSensitivity.TabIndex = 22;
			this.edgeSensitivity.TickFrequency = 5;
			this.toolTip.SetToolTip(this.edgeSensitivity, "Changes the sensitivity of the edges");
			this.edgeSensitivity.Scroll += new System.EventHandler(this.edgeSensitivity_Scroll);
			// 
			// colorSharpness
			// 
			this.colorSharpness.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.colorSharpness.AutoSize = false;
			this.colorSharpness.BackColor = System.Drawing.SystemColors.Control;
			this.colorSharpness.Location = new System.Drawing.Point(395, 260);
			this.colorSharpness.Maximum = 100;
			this.colorSharpness.Name = "colorSharpness";
			this.colorSharpness.Size = new System.Drawing.Size(250, 35);
			this.colorSharpness.TabIndex = 23;
			this.colorSharpness.TickFrequency = 5;
			this.toolTip.SetToolTip(this.colorSharpness, "Changes the sharpness of the colors");
			this.colorSharpness.Scroll += new System.EventHandler(this.colorSharpness_Scroll);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.edgestab);
			this.tabControl1.Controls.Add(this.edgeSenstab);
			this.tabControl1.Controls.Add(this.colorSharpnesstab);
			this.tabControl1.Controls.Add(this.postsharptab);
			this.tabControl1.Controls.Add(this.finalImagetab);
			this.tabControl1.Location = new System.Drawing.Point(9, 55);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(792, 530);
			this.tabControl1.TabIndex = 25;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// edgestab
			// 
			this.edgestab.BackColor = System.Drawing.Color.White;
			this.edgestab.Controls.Add(this.defaultsButton);
			this.edgestab.Controls.Add(this.helpButton);
			this.edgestab.Controls.Add(this.noImageLabel);
			this.edgestab.Controls.Add(this.panel4);
			this.edgestab.Controls.Add(this.edgeSizeExamplePanel);
			this.edgestab.Controls.Add(this.nextButton);
			this.edgestab.Controls.Add(this.previousButton);
			this.edgestab.Controls.Add(this.imageTarget);
			this.edgestab.Controls.Add(this.DoGSigmaSlider);
			this.edgestab.Location = new System.Drawing.Point(4, 22);
			this.edgestab.Name = "edgestab";
			this.edgestab.Padding = new System.Windows.Forms.Padding(3);
			this.edgestab.Size = new System.Drawing.Size(784, 504);
			this.edgestab.TabIndex = 0;
			this.edgestab.Text = "Edge Size";
			this.edgestab.UseVisualStyleBackColor = true;
			// 
			// defaultsButton
			// 
			this.defaultsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.defaultsButton.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.helpProvider.SetHelpString(this.defaultsButton, "Set all the parameters to their default values ");
			this.defaultsButton.Location = new System.Drawing.Point(397, 419);
			this.defaultsButton.Name = "defaultsButton";
			this.helpProvider.SetShowHelp(this.defaultsButton, true);
			this.defaultsButton.Size = new System.Drawing.Size(105, 23);
			this.defaultsButton.TabIndex = 42;
			this.defaultsButton.Text = "Reset All Params";
			this.toolTip.SetToolTip(this.defaultsButton, "Set all the cartooning parameters to their default values ");
			this.defaultsButton.UseVisualStyleBackColor = false;
			this.defaultsButton.Click += new System.EventHandler(this.defaultsButton_Click);
			// 
			// helpButton
			// 
			this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.helpButton.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.helpButton.Location = new System.Drawing.Point(675, 419);
			this.helpButton.Name = "helpButton";
			this.helpButton.Size = new System.Drawing.Size(75, 23);
			this.helpButton.TabIndex = 41;
			this.helpButton.Text = "Help";
			this.toolTip.SetToolTip(this.helpButton, "Open the help window");
			this.helpButton.UseVisualStyleBackColor = false;
			this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
			// 
			// noImageLabel
			// 
			this.noImageLabel.AutoSize = true;
			this.noImageLabel.Location = new System.Drawing.Point(144, 190);
			this.noImageLabel.Name = "noImageLabel";
			this.noImageLabel.Size = new System.Drawing.Size(92, 13);
			this.noImageLabel.TabIndex = 40;
			this.noImageLabel.Text = "No Image Loaded";
			// 
			// panel4
			// 
			this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panel4.BackColor = System.Drawing.SystemColors.Control;
			this.panel4.Controls.Add(this.richTextBox3);
			this.panel4.Location = new System.Drawing.Point(395, 308);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(358, 105);
			this.panel4.TabIndex = 38;
			// 
			// richTextBox3
			// 
			this.richTextBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.richTextBox3.BackColor = System.Drawing.SystemColors.Control;
			this.richTextBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox3.Location = new System.Drawing.Point(4, 4);
			this.richTextBox3.Name = "richTextBox3";
			this.richTextBox3.ReadOnly = true;
			this.richTextBox3.Size = new System.Drawing.Size(351, 98);
			this.richTextBox3.TabIndex = 0;
			this.richTextBox3.Text = "Edge Size:\n\nThis adjusts the size of edges. Small values produce many fine edges. " +
				"Larger values produce wider lines, and leads to a more abstract result.";
			// 
			// edgeSizeExamplePanel
			// 
			this.edgeSizeExamplePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.edgeSizeExamplePanel.BackColor = System.Drawing.SystemColors.Control;
			this.edgeSizeExamplePanel.Controls.Add(this.img_example_edgeSizeHigh);
			this.edgeSizeExamplePanel.Controls.Add(this.img_example_edgeSizeLow);
			this.edgeSizeExamplePanel.Location = new System.Drawing.Point(395, 20);
			this.edgeSizeExamplePanel.Name = "edgeSizeExamplePanel";
			this.edgeSizeExamplePanel.Size = new System.Drawing.Size(358, 231);
			this.edgeSizeExamplePanel.TabIndex = 37;
			// 
			// img_example_edgeSizeHigh
			// 
			this.img_example_edgeSizeHigh.Location = new System.Drawing.Point(182, 31);
			this.img_example_edgeSizeHigh.Name = "img_example_edgeSizeHigh";
			this.img_example_edgeSizeHigh.Size = new System.Drawing.Size(160, 168);
			this.img_example_edgeSizeHigh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.img_example_edgeSizeHigh.TabIndex = 1;
			this.img_example_edgeSizeHigh.TabStop = false;
			// 
			// img_example_edgeSizeLow
			// 
			this.img_example_edgeSizeLow.Location = new System.Drawing.Point(16, 31);
			this.img_example_edgeSizeLow.Name = "img_example_edgeSizeLow";
			this.img_example_edgeSizeLow.Size = new System.Drawing.Size(160, 168);
			this.img_example_edgeSizeLow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.img_example_edgeSizeLow.TabIndex = 0;
			this.img_example_edgeSizeLow.TabStop = false;
			// 
			// nextButton
			// 
			this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.nextButton.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.nextButton.Location = new System.Drawing.Point(703, 475);
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new System.Drawing.Size(75, 23);
			this.nextButton.TabIndex = 35;
			this.nextButton.Text = "Next";
			this.toolTip.SetToolTip(this.nextButton, "Go to the next tooning step");
			this.nextButton.UseVisualStyleBackColor = false;
			this.nextButton.Click += new System.EventHandler(this.nextButton_Click_1);
			// 
			// previousButton
			// 
			this.previousButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.previousButton.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.previousButton.Location = new System.Drawing.Point(6, 475);
			this.previousButton.Name = "previousButton";
			this.previousButton.Size = new System.Drawing.Size(75, 23);
			this.previousButton.TabIndex = 34;
			this.previousButton.Text = "Previous";
			this.toolTip.SetToolTip(this.previousButton, "Go back to the previous tooning step");
			this.previousButton.UseVisualStyleBackColor = false;
			this.previousButton.Click += new System.EventHandler(this.previousButton_Click_1);
			// 
			// imageTarget
			// 
			this.imageTarget.BackColor = System.Drawing.SystemColors.Control;
			this.imageTarget.Location = new System.Drawing.Point(20, 20);
			this.imageTarget.Name = "imageTarget";
			this.imageTarget.Size = new System.Drawing.Size(347, 377);
			this.imageTarget.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.imageTarget.TabIndex = 31;
			this.imageTarget.TabStop = false;
			// 
			// edgeSenstab
			// 
			this.edgeSenstab.BackColor = System.Drawing.Color.White;
			this.edgeSenstab.Controls.Add(this.edgeSensitivityExamplePanel);
			this.edgeSenstab.Controls.Add(this.panel1);
			this.edgeSenstab.Controls.Add(this.edgeSensitivity);
			this.edgeSenstab.Controls.Add(this.resetSmoothing);
			this.edgeSenstab.Controls.Add(this.moreSmoothingButton);
			this.edgeSenstab.Controls.Add(this.lessSmoothingButton);
			this.edgeSenstab.Location = new System.Drawing.Point(4, 22);
			this.edgeSenstab.Name = "edgeSenstab";
			this.edgeSenstab.Padding = new System.Windows.Forms.Padding(3);
			this.edgeSenstab.Size = new System.Drawing.Size(784, 504);
			this.edgeSenstab.TabIndex = 1;
			this.edgeSenstab.Text = "Edge Sensitivity";
			this.edgeSenstab.UseVisualStyleBackColor = true;
			// 
			// edgeSensitivityExamplePanel
			// 
			this.edgeSensitivityExamplePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.edgeSensitivityExamplePanel.BackColor = System.Drawing.SystemColors.Control;
			this.edgeSensitivityExamplePanel.Controls.Add(this.img_example_edgeSenHigh);
			this.edgeSensitivityExamplePanel.Controls.Add(this.img_example_edgeSenLow);
			this.edgeSensitivityExamplePanel.Location = new System.Drawing.Point(395, 20);
			this.edgeSensitivityExamplePanel.Name = "edgeSensitivityExamplePanel";
			this.edgeSensitivityExamplePanel.Size = new System.Drawing.Size(358, 231);
			this.edgeSensitivityExamplePanel.TabIndex = 32;
			// 
			// img_example_edgeSenHigh
			// 
			this.img_example_edgeSenHigh.Location = new System.Drawing.Point(182, 31);
			this.img_example_edgeSenHigh.Name = "img_example_edgeSenHigh";
			this.img_example_edgeSenHigh.Size = new System.Drawing.Size(160, 168);
			this.img_example_edgeSenHigh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.img_example_edgeSenHigh.TabIndex = 3;
			this.img_example_edgeSenHigh.TabStop = false;
			// 
			// img_example_edgeSenLow
			// 
			this.img_example_edgeSenLow.Location = new System.Drawing.Point(16, 31);
			this.img_example_edgeSenLow.Name = "img_example_edgeSenLow";
			this.img_example_edgeSenLow.Size = new System.Drawing.Size(160, 168);
			this.img_example_edgeSenLow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.img_example_edgeSenLow.TabIndex = 2;
			this.img_example_edgeSenLow.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.Controls.Add(this.richTextBox1);
			this.panel1.Location = new System.Drawing.Point(395, 308);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(358, 105);
			this.panel1.TabIndex = 31;
			// 
			// richTextBox1
			// 
			this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
			this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox1.Location = new System.Drawing.Point(4, 4);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(351, 98);
			this.richTextBox1.TabIndex = 0;
			this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
			// 
			// resetSmoothing
			// 
			this.resetSmoothing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.resetSmoothing.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.resetSmoothing.Location = new System.Drawing.Point(220, 403);
			this.resetSmoothing.Name = "resetSmoothing";
			this.resetSmoothing.Size = new System.Drawing.Size(97, 23);
			this.resetSmoothing.TabIndex = 39;
			this.resetSmoothing.Text = "No Smoothing";
			this.toolTip.SetToolTip(this.resetSmoothing, "Set the number of bilateral passes to zero");
			this.resetSmoothing.UseVisualStyleBackColor = false;
			this.resetSmoothing.Click += new System.EventHandler(this.resetSmoothing_Click);
			// 
			// moreSmoothingButton
			// 
			this.moreSmoothingButton.AllowDrop = true;
			this.moreSmoothingButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.moreSmoothingButton.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.moreSmoothingButton.Location = new System.Drawing.Point(117, 403);
			this.moreSmoothingButton.Name = "moreSmoothingButton";
			this.moreSmoothingButton.Size = new System.Drawing.Size(97, 23);
			this.moreSmoothingButton.TabIndex = 33;
			this.moreSmoothingButton.Text = "More Smoothing";
			this.toolTip.SetToolTip(this.moreSmoothingButton, "Increase the number of bilateral passes");
			this.moreSmoothingButton.UseVisualStyleBackColor = false;
			this.moreSmoothingButton.Click += new System.EventHandler(this.moreSmoothingButton_Click);
			// 
			// lessSmoothingButton
			// 
			this.lessSmoothingButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lessSmoothingButton.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.lessSmoothingButton.Location = new System.Drawing.Point(20, 403);
			this.lessSmoothingButton.Name = "lessSmoothingButton";
			this.lessSmoothingButton.Size = new System.Drawing.Size(91, 23);
			this.lessSmoothingButton.TabIndex = 32;
			this.lessSmoothingButton.Text = "Less Smoothing";
			this.toolTip.SetToolTip(this.lessSmoothingButton, "Decrease the number of bilateral passes (can be slow)");
			this.lessSmoothingButton.UseVisualStyleBackColor = false;
			this.lessSmoothingButton.Click += new System.EventHandler(this.lessSmoothingButton_Click);
			// 
			// colorSharpnesstab
			// 
			this.colorSharpnesstab.BackColor = System.Drawing.Color.White;
			this.colorSharpnesstab.Controls.Add(this.colorLabel);
			this.colorSharpnesstab.Controls.Add(this.binsLabel);
			this.colorSharpnesstab.Controls.Add(this.quantSlider);
			this.colorSharpnesstab.Controls.Add(this.panel6);
			this.colorSharpnesstab.Controls.Add(this.colorSharpnessExamplePanel);
			this.colorSharpnesstab.Controls.Add(this.colorSharpness);
			this.colorSharpnesstab.Location = new System.Drawing.Point(4, 22);
			this.colorSharpnesstab.Name = "colorSharpnesstab";
			this.colorSharpnesstab.Padding = new System.Windows.Forms.Padding(3);
			this.colorSharpnesstab.Size = new System.Drawing.Size(784, 504);
			this.colorSharpnesstab.TabIndex = 2;
			this.colorSharpnesstab.Text = "Colors";
			this.colorSharpnesstab.UseVisualStyleBackColor = true;
			// 
			// colorLabel
			// 
			this.colorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.colorLabel.BackColor = System.Drawing.SystemColors.Control;
			this.colorLabel.Location = new System.Drawing.Point(645, 260);
			this.colorLabel.Name = "colorLabel";
			this.colorLabel.Size = new System.Drawing.Size(108, 35);
			this.colorLabel.TabIndex = 37;
			this.colorLabel.Text = "Color Sharpness";
			this.colorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// binsLabel
			// 
			this.binsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.binsLabel.BackColor = System.Drawing.SystemColors.Control;
			this.binsLabel.Location = new System.Drawing.Point(645, 298);
			this.binsLabel.Name = "binsLabel";
			this.binsLabel.Size = new System.Drawing.Size(108, 35);
			this.binsLabel.TabIndex = 36;
			this.binsLabel.Text = "Color Simplification";
			this.binsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// quantSlider
			// 
			this.quantSlider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.quantSlider.AutoSize = false;
			this.quantSlider.BackColor = System.Drawing.SystemColors.Control;
			this.quantSlider.Location = new System.Drawing.Point(395, 298);
			this.quantSlider.Maximum = 15;
			this.quantSlider.Minimum = 2;
			this.quantSlider.Name = "quantSlider";
			this.quantSlider.Size = new System.Drawing.Size(250, 35);
			this.quantSlider.TabIndex = 35;
			this.toolTip.SetToolTip(this.quantSlider, "Changes the number of colors used in the simplification");
			this.quantSlider.Value = 9;
			this.quantSlider.Scroll += new System.EventHandler(this.quantSlider_Scroll);
			// 
			// panel6
			// 
			this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panel6.BackColor = System.Drawing.SystemColors.Control;
			this.panel6.Controls.Add(this.richTextBox5);
			this.panel6.Location = new System.Drawing.Point(395, 337);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(358, 70);
			this.panel6.TabIndex = 34;
			// 
			// richTextBox5
			// 
			this.richTextBox5.BackColor = System.Drawing.SystemColors.Control;
			this.richTextBox5.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox5.Location = new System.Drawing.Point(4, 4);
			this.richTextBox5.Name = "richTextBox5";
			this.richTextBox5.ReadOnly = true;
			this.richTextBox5.Size = new System.Drawing.Size(351, 63);
			this.richTextBox5.TabIndex = 0;
			this.richTextBox5.Text = "Colors:\n\nThis adjusts the color flattening applied by the cartoon stylization eff" +
				"ect. Lower sharpness values result in a more \"painterly\" look.";
			// 
			// colorSharpnessExamplePanel
			// 
			this.colorSharpnessExamplePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.colorSharpnessExamplePanel.BackColor = System.Drawing.SystemColors.Control;
			this.colorSharpnessExamplePanel.Controls.Add(this.img_example_colorHigh);
			this.colorSharpnessExamplePanel.Controls.Add(this.img_example_colorLow);
			this.colorSharpnessExamplePanel.Location = new System.Drawing.Point(395, 20);
			this.colorSharpnessExamplePanel.Name = "colorSharpnessExamplePanel";
			this.colorSharpnessExamplePanel.Size = new System.Drawing.Size(358, 231);
			this.colorSharpnessExamplePanel.TabIndex = 33;
			// 
			// img_example_colorHigh
			// 
			this.img_example_colorHigh.Location = new System.Drawing.Point(182, 31);
			this.img_example_colorHigh.Name = "img_example_colorHigh";
			this.img_example_colorHigh.Size = new System.Drawing.Size(160, 168);
			this.img_example_colorHigh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.img_example_colorHigh.TabIndex = 3;
			this.img_example_colorHigh.TabStop = false;
			// 
			// img_example_colorLow
			// 
			this.img_example_colorLow.Location = new System.Drawing.Point(16, 31);
			this.img_example_colorLow.Name = "img_example_colorLow";
			this.img_example_colorLow.Size = new System.Drawing.Size(160, 168);
			this.img_example_colorLow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.img_example_colorLow.TabIndex = 2;
			this.img_example_colorLow.TabStop = false;
			// 
			// postsharptab
			// 
			this.postsharptab.Controls.Add(this.panel2);
			this.postsharptab.Location = new System.Drawing.Point(4, 22);
			this.postsharptab.Name = "postsharptab";
			this.postsharptab.Padding = new System.Windows.Forms.Padding(3);
			this.postsharptab.Size = new System.Drawing.Size(784, 504);
			this.postsharptab.TabIndex = 4;
			this.postsharptab.Text = "Post Sharpening";
			this.postsharptab.UseVisualStyleBackColor = true;
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.BackColor = System.Drawing.SystemColors.Control;
			this.panel2.Controls.Add(this.richTextBox6);
			this.panel2.Location = new System.Drawing.Point(395, 308);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(358, 105);
			this.panel2.TabIndex = 39;
			// 
			// richTextBox6
			// 
			this.richTextBox6.BackColor = System.Drawing.SystemColors.Control;
			this.richTextBox6.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox6.Location = new System.Drawing.Point(4, 4);
			this.richTextBox6.Name = "richTextBox6";
			this.richTextBox6.ReadOnly = true;
			this.richTextBox6.Size = new System.Drawing.Size(351, 98);
			this.richTextBox6.TabIndex = 0;
			this.richTextBox6.Text = "Post Sharpening: \n\nThis adjusts final edge layout.  Use to fill any gaps created b" +
				"y smoothing of edges and color quantization.";
			// 
			// finalImagetab
			// 
			this.finalImagetab.BackColor = System.Drawing.Color.White;
			this.finalImagetab.Controls.Add(this.label5);
			this.finalImagetab.Controls.Add(this.label4);
			this.finalImagetab.Controls.Add(this.label3);
			this.finalImagetab.Controls.Add(this.label2);
			this.finalImagetab.Controls.Add(this.label1);
			this.finalImagetab.Controls.Add(this.finalNoStylization);
			this.finalImagetab.Controls.Add(this.finalColors);
			this.finalImagetab.Controls.Add(this.finalOutlines);
			this.finalImagetab.Controls.Add(this.finalClassic);
			this.finalImagetab.Location = new System.Drawing.Point(4, 22);
			this.finalImagetab.Name = "finalImagetab";
			this.finalImagetab.Padding = new System.Windows.Forms.Padding(3);
			this.finalImagetab.Size = new System.Drawing.Size(784, 504);
			this.finalImagetab.TabIndex = 3;
			this.finalImagetab.Text = "Final Image";
			this.finalImagetab.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(576, 42);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(60, 13);
			this.label5.TabIndex = 33;
			this.label5.Text = "Colors Only";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(391, 42);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(76, 13);
			this.label4.TabIndex = 32;
			this.label4.Text = "Stylized Edges";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(206, 42);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 13);
			this.label3.TabIndex = 31;
			this.label3.Text = "Outline Only";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(17, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 13);
			this.label2.TabIndex = 30;
			this.label2.Text = "Classic Cartoon";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(17, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(166, 13);
			this.label1.TabIndex = 29;
			this.label1.Text = "Click images to enlarge and save.";
			// 
			// finalNoStylization
			// 
			this.finalNoStylization.BackColor = System.Drawing.SystemColors.Control;
			this.finalNoStylization.Location = new System.Drawing.Point(394, 58);
			this.finalNoStylization.Name = "finalNoStylization";
			this.finalNoStylization.Size = new System.Drawing.Size(179, 227);
			this.finalNoStylization.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.finalNoStylization.TabIndex = 28;
			this.finalNoStylization.TabStop = false;
			this.finalNoStylization.Click += new System.EventHandler(this.finalNoStylization_Click);
			// 
			// finalColors
			// 
			this.finalColors.BackColor = System.Drawing.SystemColors.Control;
			this.finalColors.Location = new System.Drawing.Point(579, 58);
			this.finalColors.Name = "finalColors";
			this.finalColors.Size = new System.Drawing.Size(185, 227);
			this.finalColors.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.finalColors.TabIndex = 27;
			this.finalColors.TabStop = false;
			this.finalColors.Click += new System.EventHandler(this.finalColors_Click);
			// 
			// finalOutlines
			// 
			this.finalOutlines.BackColor = System.Drawing.SystemColors.Control;
			this.finalOutlines.Location = new System.Drawing.Point(209, 58);
			this.finalOutlines.Name = "finalOutlines";
			this.finalOutlines.Size = new System.Drawing.Size(179, 227);
			this.finalOutlines.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.finalOutlines.TabIndex = 26;
			this.finalOutlines.TabStop = false;
			this.finalOutlines.Click += new System.EventHandler(this.finalOutlines_Click);
			// 
			// finalClassic
			// 
			this.finalClassic.BackColor = System.Drawing.SystemColors.Control;
			this.finalClassic.Location = new System.Drawing.Point(18, 58);
			this.finalClassic.Name = "finalClassic";
			this.finalClassic.Size = new System.Drawing.Size(185, 227);
			this.finalClassic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.finalClassic.TabIndex = 25;
			this.finalClassic.TabStop = false;
			this.finalClassic.Click += new System.EventHandler(this.finalClassic_Click);
			// 
			// menuStrip1
			// 
			this.menuStrip1.BackColor = System.Drawing.SystemColors.MenuBar;
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionsToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1217, 24);
			this.menuStrip1.TabIndex = 26;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripMenuItem,
            this.processVideoBetaToolStripMenuItem,
            this.loadParametersToolStripMenuItem,
            this.saveParametersToolStripMenuItem,
            this.quitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
			this.fileToolStripMenuItem.Text = "File";
			// 
			// loadToolStripMenuItem
			// 
			this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
			this.loadToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
			this.loadToolStripMenuItem.Text = "Load Image";
			this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
			// 
			// processVideoBetaToolStripMenuItem
			// 
			this.processVideoBetaToolStripMenuItem.Name = "processVideoBetaToolStripMenuItem";
			this.processVideoBetaToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
			this.processVideoBetaToolStripMenuItem.Text = "Process Video (Beta)";
			this.processVideoBetaToolStripMenuItem.Click += new System.EventHandler(this.processVideoBetaToolStripMenuItem_Click);
			// 
			// loadParametersToolStripMenuItem
			// 
			this.loadParametersToolStripMenuItem.Name = "loadParametersToolStripMenuItem";
			this.loadParametersToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
			this.loadParametersToolStripMenuItem.Text = "Load Parameters";
			this.loadParametersToolStripMenuItem.Click += new System.EventHandler(this.loadParametersToolStripMenuItem_Click);
			// 
			// saveParametersToolStripMenuItem
			// 
			this.saveParametersToolStripMenuItem.Name = "saveParametersToolStripMenuItem";
			this.saveParametersToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
			this.saveParametersToolStripMenuItem.Text = "Save Parameters";
			this.saveParametersToolStripMenuItem.Click += new System.EventHandler(this.saveParametersToolStripMenuItem_Click);
			// 
			// quitToolStripMenuItem
			// 
			this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
			this.quitToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
			this.quitToolStripMenuItem.Text = "Quit";
			this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
			// 
			// optionsToolStripMenuItem
			// 
			this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.advancedModeToolStripMenuItem});
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
			this.optionsToolStripMenuItem.Text = "Options";
			// 
			// advancedModeToolStripMenuItem
			// 
			this.advancedModeToolStripMenuItem.Name = "advancedModeToolStripMenuItem";
			this.advancedModeToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
			this.advancedModeToolStripMenuItem.Text = "Expert Mode";
			this.advancedModeToolStripMenuItem.Click += new System.EventHandler(this.advancedModeToolStripMenuItem_Click);
			// 
			// openImageDialog
			// 
			this.openImageDialog.Filter = "Image Files|*.bmp;*.jpg;*.gif;*.png;*.jpeg";
			this.openImageDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openImageDialog_FileOk);
			// 
			// richTextBox2
			// 
			this.richTextBox2.BackColor = System.Drawing.SystemColors.Control;
			this.richTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox2.Location = new System.Drawing.Point(4, 4);
			this.richTextBox2.Name = "richTextBox2";
			this.richTextBox2.Size = new System.Drawing.Size(351, 98);
			this.richTextBox2.TabIndex = 0;
			this.richTextBox2.Text = "Edge Size:\n\nThis adjusts the size of edges. Small values produce many fine edges. " +
				"Larger values produce wider lines, and leads to a more abstract result.";
			// 
			// richTextBox4
			// 
			this.richTextBox4.BackColor = System.Drawing.SystemColors.Control;
			this.richTextBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox4.Location = new System.Drawing.Point(4, 4);
			this.richTextBox4.Name = "richTextBox4";
			this.richTextBox4.Size = new System.Drawing.Size(351, 98);
			this.richTextBox4.TabIndex = 0;
			this.richTextBox4.Text = "Edge Size:\n\nThis adjusts the size of edges. Small values produce many fine edges. " +
				"Larger values produce wider lines, and leads to a more abstract result.";
			// 
			// saveParametersDialog
			// 
			this.saveParametersDialog.DefaultExt = "xml";
			this.saveParametersDialog.Filter = "XML|*.xml";
			this.saveParametersDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveParametersDialog_FileOk);
			// 
			// loadParametersDialog1
			// 
			this.loadParametersDialog1.DefaultExt = "xml";
			this.loadParametersDialog1.Filter = "XML|*.xml";
			this.loadParametersDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.loadParametersDialog1_FileOk);
			// 
			// ADV_blacklevelslider
			// 
			this.ADV_blacklevelslider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ADV_blacklevelslider.Exponent = ((short)(0));
			this.ADV_blacklevelslider.LabelText = "Black Level:";
			this.ADV_blacklevelslider.Location = new System.Drawing.Point(5, 118);
			this.ADV_blacklevelslider.Margin = new System.Windows.Forms.Padding(2);
			this.ADV_blacklevelslider.Maximum = null;
			this.ADV_blacklevelslider.Minimum = null;
			this.ADV_blacklevelslider.Name = "ADV_blacklevelslider";
			this.ADV_blacklevelslider.ParameterName = "DoGBlackValue";
			this.ADV_blacklevelslider.PixelsPerUnit = ((ushort)(3));
			this.ADV_blacklevelslider.Size = new System.Drawing.Size(317, 45);
			this.ADV_blacklevelslider.TabIndex = 44;
			this.ADV_blacklevelslider.Value = 0D;
			this.ADV_blacklevelslider.Change += new System.EventHandler(this.ADV_blacklevelslider_Change);
			// 
			// ADV_whitelevelslider
			// 
			this.ADV_whitelevelslider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ADV_whitelevelslider.Exponent = ((short)(0));
			this.ADV_whitelevelslider.LabelText = "White Level:";
			this.ADV_whitelevelslider.Location = new System.Drawing.Point(5, 67);
			this.ADV_whitelevelslider.Margin = new System.Windows.Forms.Padding(2);
			this.ADV_whitelevelslider.Maximum = null;
			this.ADV_whitelevelslider.Minimum = null;
			this.ADV_whitelevelslider.Name = "ADV_whitelevelslider";
			this.ADV_whitelevelslider.ParameterName = "DoGWhiteValue";
			this.ADV_whitelevelslider.PixelsPerUnit = ((ushort)(3));
			this.ADV_whitelevelslider.Size = new System.Drawing.Size(317, 45);
			this.ADV_whitelevelslider.TabIndex = 43;
			this.ADV_whitelevelslider.Value = 0D;
			this.ADV_whitelevelslider.Change += new System.EventHandler(this.ADV_whitelevelslider_Change);
			// 
			// ADV_dogsigmaslider
			// 
			this.ADV_dogsigmaslider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ADV_dogsigmaslider.Exponent = ((short)(0));
			this.ADV_dogsigmaslider.LabelText = "DoG Sigma:";
			this.ADV_dogsigmaslider.Location = new System.Drawing.Point(5, 18);
			this.ADV_dogsigmaslider.Margin = new System.Windows.Forms.Padding(2);
			this.ADV_dogsigmaslider.Maximum = null;
			this.ADV_dogsigmaslider.Minimum = null;
			this.ADV_dogsigmaslider.Name = "ADV_dogsigmaslider";
			this.ADV_dogsigmaslider.ParameterName = "DoGSigma";
			this.ADV_dogsigmaslider.PixelsPerUnit = ((ushort)(3));
			this.ADV_dogsigmaslider.Size = new System.Drawing.Size(317, 45);
			this.ADV_dogsigmaslider.TabIndex = 42;
			this.ADV_dogsigmaslider.Value = 0D;
			this.ADV_dogsigmaslider.Change += new System.EventHandler(this.ADV_dogsigmaslider_Change);
			// 
			// edgeSizeAdvanced
			// 
			this.edgeSizeAdvanced.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.edgeSizeAdvanced.Controls.Add(this.ADV_blacklevelslider);
			this.edgeSizeAdvanced.Controls.Add(this.ADV_dogsigmaslider);
			this.edgeSizeAdvanced.Controls.Add(this.ADV_whitelevelslider);
			this.edgeSizeAdvanced.Location = new System.Drawing.Point(848, 12);
			this.edgeSizeAdvanced.Name = "edgeSizeAdvanced";
			this.edgeSizeAdvanced.Size = new System.Drawing.Size(358, 231);
			this.edgeSizeAdvanced.TabIndex = 27;
			this.edgeSizeAdvanced.TabStop = false;
			this.edgeSizeAdvanced.Text = "Advanced";
			// 
			// edgeSensitivityAdvanced
			// 
			this.edgeSensitivityAdvanced.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.edgeSensitivityAdvanced.Controls.Add(this.ADV_dogzeroslider);
			this.edgeSensitivityAdvanced.Controls.Add(this.ADV_dogsoftnessslider);
			this.edgeSensitivityAdvanced.Controls.Add(this.ADV_dogscaleslider);
			this.edgeSensitivityAdvanced.Location = new System.Drawing.Point(848, 249);
			this.edgeSensitivityAdvanced.Name = "edgeSensitivityAdvanced";
			this.edgeSensitivityAdvanced.Size = new System.Drawing.Size(358, 231);
			this.edgeSensitivityAdvanced.TabIndex = 28;
			this.edgeSensitivityAdvanced.TabStop = false;
			this.edgeSensitivityAdvanced.Text = "Advanced";
			// 
			// ADV_dogzeroslider
			// 
			this.ADV_dogzeroslider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ADV_dogzeroslider.Exponent = ((short)(-1));
			this.ADV_dogzeroslider.LabelText = "DoG Zero";
			this.ADV_dogzeroslider.Location = new System.Drawing.Point(5, 117);
			this.ADV_dogzeroslider.Margin = new System.Windows.Forms.Padding(2);
			this.ADV_dogzeroslider.Maximum = null;
			this.ADV_dogzeroslider.Minimum = null;
			this.ADV_dogzeroslider.Name = "ADV_dogzeroslider";
			this.ADV_dogzeroslider.ParameterName = "DoGZero";
			this.ADV_dogzeroslider.PixelsPerUnit = ((ushort)(3));
			this.ADV_dogzeroslider.Size = new System.Drawing.Size(317, 45);
			this.ADV_dogzeroslider.TabIndex = 24;
			this.ADV_dogzeroslider.Value = 0D;
			this.ADV_dogzeroslider.Change += new System.EventHandler(this.ADV_dogzeroslider_Change);
			// 
			// ADV_dogsoftnessslider
			// 
			this.ADV_dogsoftnessslider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ADV_dogsoftnessslider.Exponent = ((short)(0));
			this.ADV_dogsoftnessslider.LabelText = "Edge Softness:";
			this.ADV_dogsoftnessslider.Location = new System.Drawing.Point(5, 68);
			this.ADV_dogsoftnessslider.Margin = new System.Windows.Forms.Padding(2);
			this.ADV_dogsoftnessslider.Maximum = null;
			this.ADV_dogsoftnessslider.Minimum = null;
			this.ADV_dogsoftnessslider.Name = "ADV_dogsoftnessslider";
			this.ADV_dogsoftnessslider.ParameterName = "DoGSoftness";
			this.ADV_dogsoftnessslider.PixelsPerUnit = ((ushort)(3));
			this.ADV_dogsoftnessslider.Size = new System.Drawing.Size(317, 45);
			this.ADV_dogsoftnessslider.TabIndex = 23;
			this.ADV_dogsoftnessslider.Value = 0D;
			this.ADV_dogsoftnessslider.Change += new System.EventHandler(this.ADV_dogsoftnessslider_Change);
			// 
			// ADV_dogscaleslider
			// 
			this.ADV_dogscaleslider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ADV_dogscaleslider.Exponent = ((short)(0));
			this.ADV_dogscaleslider.LabelText = "Surround Multiplier:";
			this.ADV_dogscaleslider.Location = new System.Drawing.Point(5, 18);
			this.ADV_dogscaleslider.Margin = new System.Windows.Forms.Padding(2);
			this.ADV_dogscaleslider.Maximum = null;
			this.ADV_dogscaleslider.Minimum = null;
			this.ADV_dogscaleslider.Name = "ADV_dogscaleslider";
			this.ADV_dogscaleslider.ParameterName = "DoGScaleSurround";
			this.ADV_dogscaleslider.PixelsPerUnit = ((ushort)(3));
			this.ADV_dogscaleslider.Size = new System.Drawing.Size(317, 45);
			this.ADV_dogscaleslider.TabIndex = 22;
			this.ADV_dogscaleslider.Value = 0D;
			this.ADV_dogscaleslider.Change += new System.EventHandler(this.ADV_dogscaleslider_Change);
			// 
			// colorAdvanced
			// 
			this.colorAdvanced.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.colorAdvanced.Controls.Add(this.ADV_quantrangeslider);
			this.colorAdvanced.Controls.Add(this.ADV_quantminslider);
			this.colorAdvanced.Controls.Add(this.ADV_quantlevelslider);
			this.colorAdvanced.Location = new System.Drawing.Point(848, 486);
			this.colorAdvanced.Name = "colorAdvanced";
			this.colorAdvanced.Size = new System.Drawing.Size(358, 231);
			this.colorAdvanced.TabIndex = 29;
			this.colorAdvanced.TabStop = false;
			this.colorAdvanced.Text = "Advanced";
			// 
			// ADV_quantrangeslider
			// 
			this.ADV_quantrangeslider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ADV_quantrangeslider.Exponent = ((short)(0));
			this.ADV_quantrangeslider.LabelText = "Range:";
			this.ADV_quantrangeslider.Location = new System.Drawing.Point(5, 119);
			this.ADV_quantrangeslider.Margin = new System.Windows.Forms.Padding(2);
			this.ADV_quantrangeslider.Maximum = null;
			this.ADV_quantrangeslider.Minimum = null;
			this.ADV_quantrangeslider.Name = "ADV_quantrangeslider";
			this.ADV_quantrangeslider.ParameterName = "QuantRange";
			this.ADV_quantrangeslider.PixelsPerUnit = ((ushort)(3));
			this.ADV_quantrangeslider.Size = new System.Drawing.Size(317, 45);
			this.ADV_quantrangeslider.TabIndex = 18;
			this.ADV_quantrangeslider.Value = 0D;
			this.ADV_quantrangeslider.Change += new System.EventHandler(this.ADV_quantrangeslider_Change);
			// 
			// ADV_quantminslider
			// 
			this.ADV_quantminslider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ADV_quantminslider.Exponent = ((short)(0));
			this.ADV_quantminslider.LabelText = "Minimum:";
			this.ADV_quantminslider.Location = new System.Drawing.Point(5, 68);
			this.ADV_quantminslider.Margin = new System.Windows.Forms.Padding(2);
			this.ADV_quantminslider.Maximum = null;
			this.ADV_quantminslider.Minimum = null;
			this.ADV_quantminslider.Name = "ADV_quantminslider";
			this.ADV_quantminslider.ParameterName = "QuantMin";
			this.ADV_quantminslider.PixelsPerUnit = ((ushort)(3));
			this.ADV_quantminslider.Size = new System.Drawing.Size(317, 46);
			this.ADV_quantminslider.TabIndex = 17;
			this.ADV_quantminslider.Value = 0D;
			this.ADV_quantminslider.Change += new System.EventHandler(this.ADV_quantminslider_Change);
			// 
			// ADV_quantlevelslider
			// 
			this.ADV_quantlevelslider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ADV_quantlevelslider.Exponent = ((short)(0));
			this.ADV_quantlevelslider.LabelText = "Levels:";
			this.ADV_quantlevelslider.Location = new System.Drawing.Point(5, 18);
			this.ADV_quantlevelslider.Margin = new System.Windows.Forms.Padding(2);
			this.ADV_quantlevelslider.Maximum = null;
			this.ADV_quantlevelslider.Minimum = null;
			this.ADV_quantlevelslider.Name = "ADV_quantlevelslider";
			this.ADV_quantlevelslider.ParameterName = "QuantLevels";
			this.ADV_quantlevelslider.PixelsPerUnit = ((ushort)(3));
			this.ADV_quantlevelslider.Size = new System.Drawing.Size(317, 45);
			this.ADV_quantlevelslider.TabIndex = 16;
			this.ADV_quantlevelslider.Value = 0D;
			this.ADV_quantlevelslider.Change += new System.EventHandler(this.ADV_quantlevelslider_Change);
			// 
			// warpsharpAdvanced
			// 
			this.warpsharpAdvanced.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.warpsharpAdvanced.Controls.Add(this.ADV_warpsharpstrength);
			this.warpsharpAdvanced.Controls.Add(this.ADV_warpsharpblur);
			this.warpsharpAdvanced.Location = new System.Drawing.Point(848, 723);
			this.warpsharpAdvanced.Name = "warpsharpAdvanced";
			this.warpsharpAdvanced.Size = new System.Drawing.Size(358, 231);
			this.warpsharpAdvanced.TabIndex = 30;
			this.warpsharpAdvanced.TabStop = false;
			this.warpsharpAdvanced.Text = "Advanced";
			// 
			// ADV_warpsharpstrength
			// 
			this.ADV_warpsharpstrength.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ADV_warpsharpstrength.Exponent = ((short)(0));
			this.ADV_warpsharpstrength.LabelText = "Warp Strength";
			this.ADV_warpsharpstrength.Location = new System.Drawing.Point(5, 68);
			this.ADV_warpsharpstrength.Margin = new System.Windows.Forms.Padding(2);
			this.ADV_warpsharpstrength.Maximum = null;
			this.ADV_warpsharpstrength.Minimum = null;
			this.ADV_warpsharpstrength.Name = "ADV_warpsharpstrength";
			this.ADV_warpsharpstrength.ParameterName = "WarpSharpStrength";
			this.ADV_warpsharpstrength.PixelsPerUnit = ((ushort)(3));
			this.ADV_warpsharpstrength.Size = new System.Drawing.Size(317, 46);
			this.ADV_warpsharpstrength.TabIndex = 17;
			this.ADV_warpsharpstrength.Value = 0D;
			this.ADV_warpsharpstrength.Change += new System.EventHandler(this.ADV_warpsharpstrength_Change);
			// 
			// ADV_warpsharpblur
			// 
			this.ADV_warpsharpblur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ADV_warpsharpblur.Exponent = ((short)(0));
			this.ADV_warpsharpblur.LabelText = "Warp Blur";
			this.ADV_warpsharpblur.Location = new System.Drawing.Point(5, 18);
			this.ADV_warpsharpblur.Margin = new System.Windows.Forms.Padding(2);
			this.ADV_warpsharpblur.Maximum = null;
			this.ADV_warpsharpblur.Minimum = null;
			this.ADV_warpsharpblur.Name = "ADV_warpsharpblur";
			this.ADV_warpsharpblur.ParameterName = "WarpSharpBlur";
			this.ADV_warpsharpblur.PixelsPerUnit = ((ushort)(3));
			this.ADV_warpsharpblur.Size = new System.Drawing.Size(317, 45);
			this.ADV_warpsharpblur.TabIndex = 16;
			this.ADV_warpsharpblur.Value = 0D;
			this.ADV_warpsharpblur.Change += new System.EventHandler(this.ADV_warpsharpblur_Change);
			// 
			// openVideoDialog
			// 
			this.openVideoDialog.Filter = "Video files (*.avi)|*.avi|All files (*.*)|*.*";
			// 
			// helpProvider
			// 
			this.helpProvider.HelpNamespace = "";
			// 
			// Form1
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1217, 793);
			this.Controls.Add(this.warpsharpAdvanced);
			this.Controls.Add(this.colorAdvanced);
			this.Controls.Add(this.edgeSensitivityAdvanced);
			this.Controls.Add(this.edgeSizeAdvanced);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.menuStrip1);
			this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TableOfContents);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = System.Windows.Forms.ImeMode.On;
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Form1";
			this.helpProvider.SetShowHelp(this, true);
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "ToonFX";
			this.DragLeave += new System.EventHandler(this.Form1_DragLeave);
			this.Activated += new System.EventHandler(this.Form1_Activated);
			this.Enter += new System.EventHandler(this.Form1_Enter);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
			this.Resize += new System.EventHandler(this.Form1_Resize);
			((System.ComponentModel.ISupportInitialize)(this.DoGSigmaSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edgeSensitivity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorSharpness)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.edgestab.ResumeLayout(false);
			this.edgestab.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.edgeSizeExamplePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.img_example_edgeSizeHigh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.img_example_edgeSizeLow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageTarget)).EndInit();
			this.edgeSenstab.ResumeLayout(false);
			this.edgeSenstab.PerformLayout();
			this.edgeSensitivityExamplePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.img_example_edgeSenHigh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.img_example_edgeSenLow)).EndInit();
			this.panel1.ResumeLayout(false);
			this.colorSharpnesstab.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.quantSlider)).EndInit();
			this.panel6.ResumeLayout(false);
			this.colorSharpnessExamplePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.img_example_colorHigh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.img_example_colorLow)).EndInit();
			this.postsharptab.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.finalImagetab.ResumeLayout(false);
			this.finalImagetab.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.finalNoStylization)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.finalColors)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.finalOutlines)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.finalClassic)).EndInit();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.edgeSizeAdvanced.ResumeLayout(false);
			this.edgeSensitivityAdvanced.ResumeLayout(false);
			this.colorAdvanced.ResumeLayout(false);
			this.warpsharpAdvanced.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
