using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Ixromex.nvLitPhase
{
	internal partial class vLitPhase : Form
	{
		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.
		// Do not modify it using the code editor.
		[DebuggerStepThrough()] private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vLitPhase));
      this.picPalette = new System.Windows.Forms.PictureBox();
      this.imlExpandCollapse = new System.Windows.Forms.ImageList(this.components);
      this.panOffset = new CustomPanel.cusPanel();
      this.btnUpdatePhaseOffset = new System.Windows.Forms.Button();
      this.tstOffsetPanel = new CustomToolStrip.cusToolStrip();
      this.toolStripLabel15 = new System.Windows.Forms.ToolStripLabel();
      this.btnOffsetExpandCollapse = new System.Windows.Forms.ToolStripButton();
      this.btnPhaseOffsetHelp = new System.Windows.Forms.ToolStripButton();
      this.chkOffsetEnable = new System.Windows.Forms.CheckBox();
      this.Label11 = new System.Windows.Forms.Label();
      this.nudPhaseOffset = new System.Windows.Forms.NumericUpDown();
      this.panNoise = new CustomPanel.cusPanel();
      this.btnUpdateNoiseThreshold = new System.Windows.Forms.Button();
      this.btnZeroNoiseReduction = new System.Windows.Forms.Button();
      this.tstNoisePanel = new CustomToolStrip.cusToolStrip();
      this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
      this.btnNoiseExpandCollapse = new System.Windows.Forms.ToolStripButton();
      this.btnNoiseReductionHelp = new System.Windows.Forms.ToolStripButton();
      this.cboNoiseThreshInc = new System.Windows.Forms.ComboBox();
      this.Label15 = new System.Windows.Forms.Label();
      this.Label3 = new System.Windows.Forms.Label();
      this.chkNoiseReductionEnable = new System.Windows.Forms.CheckBox();
      this.Label2 = new System.Windows.Forms.Label();
      this.nudNoiseThreshold = new System.Windows.Forms.NumericUpDown();
      this.panRegion = new CustomPanel.cusPanel();
      this.cusToolStrip1 = new CustomToolStrip.cusToolStrip();
      this.btnRegColorBlack = new System.Windows.Forms.ToolStripButton();
      this.btnShowScaleLegend = new System.Windows.Forms.ToolStripButton();
      this.btnShowCenter = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.btnMeasure = new System.Windows.Forms.ToolStripButton();
      this.tstRegPanel = new CustomToolStrip.cusToolStrip();
      this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
      this.btnRegExpandCollapse = new System.Windows.Forms.ToolStripButton();
      this.btnRegToolsHelp = new System.Windows.Forms.ToolStripButton();
      this.lblTempMeanDeg = new System.Windows.Forms.Label();
      this.tstRegionTools = new CustomToolStrip.cusToolStrip();
      this.btnPointer = new System.Windows.Forms.ToolStripButton();
      this.sepRegionPoint = new System.Windows.Forms.ToolStripSeparator();
      this.btnPoint = new System.Windows.Forms.ToolStripButton();
      this.btnLine = new System.Windows.Forms.ToolStripButton();
      this.btnRectangle = new System.Windows.Forms.ToolStripButton();
      this.btnEllipse = new System.Windows.Forms.ToolStripButton();
      this.btnPolyline = new System.Windows.Forms.ToolStripButton();
      this.btnPolygon = new System.Windows.Forms.ToolStripButton();
      this.sepDeleteRegion = new System.Windows.Forms.ToolStripSeparator();
      this.btnDeleteRegion = new System.Windows.Forms.ToolStripButton();
      this.radTransferLockin = new System.Windows.Forms.RadioButton();
      this.radTransferMain = new System.Windows.Forms.RadioButton();
      this.lblTempMinDeg = new System.Windows.Forms.Label();
      this.btnSendRegion = new System.Windows.Forms.Button();
      this.btnGetRegion = new System.Windows.Forms.Button();
      this.lblTempMaxDeg = new System.Windows.Forms.Label();
      this.lblMaxVal = new System.Windows.Forms.Label();
      this.label17 = new System.Windows.Forms.Label();
      this.lblMinVal = new System.Windows.Forms.Label();
      this.lblMeanVal = new System.Windows.Forms.Label();
      this.label16 = new System.Windows.Forms.Label();
      this.label13 = new System.Windows.Forms.Label();
      this.panSlider = new CustomPanel.cusPanel();
      this.chkAutoScaleEach = new System.Windows.Forms.CheckBox();
      this.chkScalePalToRegion = new System.Windows.Forms.CheckBox();
      this.tstSliderPanel = new CustomToolStrip.cusToolStrip();
      this.toolStripLabel19 = new System.Windows.Forms.ToolStripLabel();
      this.btnSliderExpandCollapse = new System.Windows.Forms.ToolStripButton();
      this.btnPaletteHelp = new System.Windows.Forms.ToolStripButton();
      this.picSliderHi = new System.Windows.Forms.PictureBox();
      this.picSliderLow = new System.Windows.Forms.PictureBox();
      this.picSliderScale = new System.Windows.Forms.PictureBox();
      this.btnSliderAuto = new System.Windows.Forms.Button();
      this.btnSliderFineAdjust = new System.Windows.Forms.Button();
      this.btnSliderCourseAdjust = new System.Windows.Forms.Button();
      this.lblSliderMaxDefault = new System.Windows.Forms.Label();
      this.btnRestoreSliderDefaults = new System.Windows.Forms.Button();
      this.nudSliderMax = new System.Windows.Forms.NumericUpDown();
      this.lblSliderMinDefault = new System.Windows.Forms.Label();
      this.btnSetSliderDefaults = new System.Windows.Forms.Button();
      this.nudSliderMin = new System.Windows.Forms.NumericUpDown();
      this.panCursor = new CustomPanel.cusPanel();
      this.tstCursorPanel = new CustomToolStrip.cusToolStrip();
      this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
      this.btnCursorExpandCollapse = new System.Windows.Forms.ToolStripButton();
      this.btnCursorInfoHelp = new System.Windows.Forms.ToolStripButton();
      this.lblCursorTempDeg = new System.Windows.Forms.Label();
      this.lblCursorPosition = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.lblCursorVal = new System.Windows.Forms.Label();
      this.mstLitPhase = new CustomMenuStrip.cusMenuStrip();
      this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuExportPhase = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuPrintPhase = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuFileHelp = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuSetup = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuLargeImageSize = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuSetupHelp = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
      this.panDisplay = new System.Windows.Forms.Panel();
      this.picPaletteScale = new System.Windows.Forms.PictureBox();
      this.panOverlay = new CustomPanel.cusPanel();
      this.chkOverlayPic = new System.Windows.Forms.CheckBox();
      this.chkOverlayContrast = new System.Windows.Forms.CheckBox();
      this.btnAutoScale = new System.Windows.Forms.Button();
      this.btnOverlayScale = new System.Windows.Forms.Button();
      this.lblOverlayMax = new System.Windows.Forms.Label();
      this.lblOverlayMin = new System.Windows.Forms.Label();
      this.tstOverlayPanel = new CustomToolStrip.cusToolStrip();
      this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
      this.btnOverlayExpandCollapse = new System.Windows.Forms.ToolStripButton();
      this.btnThermalOverlayHelp = new System.Windows.Forms.ToolStripButton();
      this.label4 = new System.Windows.Forms.Label();
      this.chkOverlayShow = new System.Windows.Forms.CheckBox();
      this.label1 = new System.Windows.Forms.Label();
      this.btnRefreshOverlay = new System.Windows.Forms.Button();
      this.trbOverlayMax = new System.Windows.Forms.TrackBar();
      this.trbOverlayMin = new System.Windows.Forms.TrackBar();
      this.tstTools = new CustomToolStrip.cusToolStrip();
      this.toolStripLabel9 = new System.Windows.Forms.ToolStripLabel();
      this.btnSetupHelp = new System.Windows.Forms.ToolStripButton();
      this.btnLargeImageSize = new System.Windows.Forms.ToolStripButton();
      this.sepZoomButtons = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripLabel8 = new System.Windows.Forms.ToolStripLabel();
      this.btnZoomHelp = new System.Windows.Forms.ToolStripButton();
      this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
      this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
      this.btnZoomOutFull = new System.Windows.Forms.ToolStripButton();
      this.lblZoomLevel = new System.Windows.Forms.ToolStripLabel();
      this.btnPan = new System.Windows.Forms.ToolStripButton();
      this.cmsForm = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.cmsAutoScale = new System.Windows.Forms.ToolStripMenuItem();
      ((System.ComponentModel.ISupportInitialize)(this.picPalette)).BeginInit();
      this.panOffset.SuspendLayout();
      this.tstOffsetPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudPhaseOffset)).BeginInit();
      this.panNoise.SuspendLayout();
      this.tstNoisePanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudNoiseThreshold)).BeginInit();
      this.panRegion.SuspendLayout();
      this.cusToolStrip1.SuspendLayout();
      this.tstRegPanel.SuspendLayout();
      this.tstRegionTools.SuspendLayout();
      this.panSlider.SuspendLayout();
      this.tstSliderPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picSliderHi)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picSliderLow)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picSliderScale)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudSliderMax)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudSliderMin)).BeginInit();
      this.panCursor.SuspendLayout();
      this.tstCursorPanel.SuspendLayout();
      this.mstLitPhase.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picPaletteScale)).BeginInit();
      this.panOverlay.SuspendLayout();
      this.tstOverlayPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trbOverlayMax)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trbOverlayMin)).BeginInit();
      this.tstTools.SuspendLayout();
      this.cmsForm.SuspendLayout();
      this.SuspendLayout();
      // 
      // picPalette
      // 
      this.picPalette.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.picPalette.Location = new System.Drawing.Point(654, 56);
      this.picPalette.Name = "picPalette";
      this.picPalette.Size = new System.Drawing.Size(17, PANEL_SLIDER_HEIGHT);
      this.picPalette.TabIndex = 86;
      this.picPalette.TabStop = false;
      // 
      // imlExpandCollapse
      // 
      this.imlExpandCollapse.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlExpandCollapse.ImageStream")));
      this.imlExpandCollapse.TransparentColor = System.Drawing.Color.Transparent;
      this.imlExpandCollapse.Images.SetKeyName(0, "collapse.ico");
      this.imlExpandCollapse.Images.SetKeyName(1, "expand.ico");
      // 
      // panOffset
      // 
      this.panOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panOffset.Controls.Add(this.btnUpdatePhaseOffset);
      this.panOffset.Controls.Add(this.tstOffsetPanel);
      this.panOffset.Controls.Add(this.chkOffsetEnable);
      this.panOffset.Controls.Add(this.Label11);
      this.panOffset.Controls.Add(this.nudPhaseOffset);
      this.panOffset.Location = new System.Drawing.Point(8, 542);
      this.panOffset.Name = "panOffset";
      this.panOffset.Size = new System.Drawing.Size(235, PANEL_OFFSET_HEIGHT);
      this.panOffset.TabIndex = 1;
      this.panOffset.MouseLeave += new System.EventHandler(this.panOffset_MouseLeave);
      this.panOffset.MouseHover += new System.EventHandler(this.panOffset_MouseHover);
      // 
      // btnUpdatePhaseOffset
      // 
      this.btnUpdatePhaseOffset.Location = new System.Drawing.Point(144, 26);
      this.btnUpdatePhaseOffset.Name = "btnUpdatePhaseOffset";
      this.btnUpdatePhaseOffset.Size = new System.Drawing.Size(PANEL_CURSOR_HEIGHT, 23);
      this.btnUpdatePhaseOffset.TabIndex = 2;
      this.btnUpdatePhaseOffset.Text = "Update";
      this.btnUpdatePhaseOffset.UseVisualStyleBackColor = true;
      this.btnUpdatePhaseOffset.Click += new System.EventHandler(this.btnUpdatePhaseOffset_Click);
      // 
      // tstOffsetPanel
      // 
      this.tstOffsetPanel.GripStyle = ToolStripGripStyle.Hidden;
      this.tstOffsetPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel15,
            this.btnOffsetExpandCollapse,
            this.btnPhaseOffsetHelp});
      this.tstOffsetPanel.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
      this.tstOffsetPanel.Location = new System.Drawing.Point(0, 0);
      this.tstOffsetPanel.Name = "tstOffsetPanel";
      this.tstOffsetPanel.Size = new System.Drawing.Size(233, 25);
      this.tstOffsetPanel.TabIndex = 61;
      this.tstOffsetPanel.Text = "ToolStrip1";
      this.tstOffsetPanel.MouseHover += new System.EventHandler(this.tstOffsetPanel_MouseHover);
      // 
      // toolStripLabel15
      // 
      this.toolStripLabel15.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
      this.toolStripLabel15.Name = "toolStripLabel15";
      this.toolStripLabel15.Size = new System.Drawing.Size(73, 22);
      this.toolStripLabel15.Text = "Phase Offset";
      // 
      // btnOffsetExpandCollapse
      // 
      this.btnOffsetExpandCollapse.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.btnOffsetExpandCollapse.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnOffsetExpandCollapse.Image = ((System.Drawing.Image)(resources.GetObject("btnOffsetExpandCollapse.Image")));
      this.btnOffsetExpandCollapse.ImageScaling = ToolStripItemImageScaling.None;
      this.btnOffsetExpandCollapse.ImageTransparentColor = System.Drawing.Color.White;
      this.btnOffsetExpandCollapse.Name = "btnOffsetExpandCollapse";
      this.btnOffsetExpandCollapse.Size = new System.Drawing.Size(23, 22);
      this.btnOffsetExpandCollapse.Click += new System.EventHandler(this.btnOffsetExpandCollapse_Click);
      // 
      // btnPhaseOffsetHelp
      // 
      this.btnPhaseOffsetHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnPhaseOffsetHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnPhaseOffsetHelp.Image")));
      this.btnPhaseOffsetHelp.ImageScaling = ToolStripItemImageScaling.None;
      this.btnPhaseOffsetHelp.ImageTransparentColor = System.Drawing.Color.White;
      this.btnPhaseOffsetHelp.Name = "btnPhaseOffsetHelp";
      this.btnPhaseOffsetHelp.Size = new System.Drawing.Size(23, 22);
      this.btnPhaseOffsetHelp.ToolTipText = "thermal overlay help";
      this.btnPhaseOffsetHelp.Click += new System.EventHandler(this.btnPhaseOffsetHelp_Click);
      // 
      // chkOffsetEnable
      // 
      this.chkOffsetEnable.AutoCheck = false;
      this.chkOffsetEnable.AutoSize = true;
      this.chkOffsetEnable.Location = new System.Drawing.Point(11, 28);
      this.chkOffsetEnable.Name = "chkOffsetEnable";
      this.chkOffsetEnable.Size = new System.Drawing.Size(59, 17);
      this.chkOffsetEnable.TabIndex = 0;
      this.chkOffsetEnable.Text = "Enable";
      this.chkOffsetEnable.UseVisualStyleBackColor = true;
      this.chkOffsetEnable.Click += new System.EventHandler(this.chkPhaseOffsetEnable_Click);
      // 
      // Label11
      // 
      this.Label11.Location = new System.Drawing.Point(128, 29);
      this.Label11.Name = "Label11";
      this.Label11.Size = new System.Drawing.Size(10, 13);
      this.Label11.TabIndex = 2;
      this.Label11.Text = "°";
      // 
      // nudPhaseOffset
      // 
      this.nudPhaseOffset.Location = new System.Drawing.Point(76, 27);
      this.nudPhaseOffset.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
      this.nudPhaseOffset.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
      this.nudPhaseOffset.Name = "nudPhaseOffset";
      this.nudPhaseOffset.Size = new System.Drawing.Size(50, 20);
      this.nudPhaseOffset.TabIndex = 1;
      this.nudPhaseOffset.TextAlign = HorizontalAlignment.Right;
      this.nudPhaseOffset.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
      this.nudPhaseOffset.Value = new decimal(new int[] {
            178,
            0,
            0,
            -2147483648});
      this.nudPhaseOffset.ValueChanged += new System.EventHandler(this.nudPhaseOffset_ValueChanged);
      // 
      // panNoise
      // 
      this.panNoise.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panNoise.Controls.Add(this.btnUpdateNoiseThreshold);
      this.panNoise.Controls.Add(this.btnZeroNoiseReduction);
      this.panNoise.Controls.Add(this.tstNoisePanel);
      this.panNoise.Controls.Add(this.cboNoiseThreshInc);
      this.panNoise.Controls.Add(this.Label15);
      this.panNoise.Controls.Add(this.Label3);
      this.panNoise.Controls.Add(this.chkNoiseReductionEnable);
      this.panNoise.Controls.Add(this.Label2);
      this.panNoise.Controls.Add(this.nudNoiseThreshold);
      this.panNoise.Location = new System.Drawing.Point(8, 613);
      this.panNoise.Name = "panNoise";
      this.panNoise.Size = new System.Drawing.Size(235, PANEL_NOISE_HEIGHT);
      this.panNoise.TabIndex = 2;
      this.panNoise.MouseLeave += new System.EventHandler(this.panNoise_MouseLeave);
      this.panNoise.MouseHover += new System.EventHandler(this.panNoise_MouseHover);
      // 
      // btnUpdateNoiseThreshold
      // 
      this.btnUpdateNoiseThreshold.Location = new System.Drawing.Point(164, 44);
      this.btnUpdateNoiseThreshold.Name = "btnUpdateNoiseThreshold";
      this.btnUpdateNoiseThreshold.Size = new System.Drawing.Size(PANEL_CURSOR_HEIGHT, 23);
      this.btnUpdateNoiseThreshold.TabIndex = 3;
      this.btnUpdateNoiseThreshold.Text = "Update";
      this.btnUpdateNoiseThreshold.UseVisualStyleBackColor = true;
      this.btnUpdateNoiseThreshold.Click += new System.EventHandler(this.btnUpdateNoiseThreshold_Click);
      // 
      // btnZeroNoiseReduction
      // 
      this.btnZeroNoiseReduction.Location = new System.Drawing.Point(164, 89);
      this.btnZeroNoiseReduction.Name = "btnZeroNoiseReduction";
      this.btnZeroNoiseReduction.Size = new System.Drawing.Size(PANEL_CURSOR_HEIGHT, 23);
      this.btnZeroNoiseReduction.TabIndex = 4;
      this.btnZeroNoiseReduction.Text = "Zero";
      this.btnZeroNoiseReduction.UseVisualStyleBackColor = true;
      this.btnZeroNoiseReduction.Click += new System.EventHandler(this.btnZeroNoiseReduction_Click);
      // 
      // tstNoisePanel
      // 
      this.tstNoisePanel.GripStyle = ToolStripGripStyle.Hidden;
      this.tstNoisePanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.btnNoiseExpandCollapse,
            this.btnNoiseReductionHelp});
      this.tstNoisePanel.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
      this.tstNoisePanel.Location = new System.Drawing.Point(0, 0);
      this.tstNoisePanel.Name = "tstNoisePanel";
      this.tstNoisePanel.Size = new System.Drawing.Size(233, 25);
      this.tstNoisePanel.TabIndex = 62;
      this.tstNoisePanel.Text = "ToolStrip1";
      this.tstNoisePanel.MouseHover += new System.EventHandler(this.tstNoisePanel_MouseHover);
      // 
      // toolStripLabel1
      // 
      this.toolStripLabel1.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
      this.toolStripLabel1.Name = "toolStripLabel1";
      this.toolStripLabel1.Size = new System.Drawing.Size(94, 22);
      this.toolStripLabel1.Text = "Noise Reduction";
      // 
      // btnNoiseExpandCollapse
      // 
      this.btnNoiseExpandCollapse.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.btnNoiseExpandCollapse.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnNoiseExpandCollapse.Image = ((System.Drawing.Image)(resources.GetObject("btnNoiseExpandCollapse.Image")));
      this.btnNoiseExpandCollapse.ImageScaling = ToolStripItemImageScaling.None;
      this.btnNoiseExpandCollapse.ImageTransparentColor = System.Drawing.Color.White;
      this.btnNoiseExpandCollapse.Name = "btnNoiseExpandCollapse";
      this.btnNoiseExpandCollapse.Size = new System.Drawing.Size(23, 22);
      this.btnNoiseExpandCollapse.Click += new System.EventHandler(this.btnNoiseExpandCollapse_Click);
      // 
      // btnNoiseReductionHelp
      // 
      this.btnNoiseReductionHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnNoiseReductionHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnNoiseReductionHelp.Image")));
      this.btnNoiseReductionHelp.ImageScaling = ToolStripItemImageScaling.None;
      this.btnNoiseReductionHelp.ImageTransparentColor = System.Drawing.Color.White;
      this.btnNoiseReductionHelp.Name = "btnNoiseReductionHelp";
      this.btnNoiseReductionHelp.Size = new System.Drawing.Size(23, 22);
      this.btnNoiseReductionHelp.ToolTipText = "thermal overlay help";
      this.btnNoiseReductionHelp.Click += new System.EventHandler(this.btnNoiseReductionHelp_Click);
      // 
      // cboNoiseThreshInc
      // 
      this.cboNoiseThreshInc.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cboNoiseThreshInc.FormattingEnabled = true;
      this.cboNoiseThreshInc.Location = new System.Drawing.Point(76, 90);
      this.cboNoiseThreshInc.Name = "cboNoiseThreshInc";
      this.cboNoiseThreshInc.Size = new System.Drawing.Size(60, 21);
      this.cboNoiseThreshInc.TabIndex = 2;
      this.cboNoiseThreshInc.SelectionChangeCommitted += new System.EventHandler(this.cboPhaseNoiseThreshInc_SelectionChangeCommitted);
      // 
      // Label15
      // 
      this.Label15.AutoSize = true;
      this.Label15.Location = new System.Drawing.Point(73, 74);
      this.Label15.Name = "Label15";
      this.Label15.Size = new System.Drawing.Size(54, 13);
      this.Label15.TabIndex = 4;
      this.Label15.Text = "Increment";
      // 
      // Label3
      // 
      this.Label3.Location = new System.Drawing.Point(133, 48);
      this.Label3.Name = "Label3";
      this.Label3.Size = new System.Drawing.Size(PANEL_MIN_HEIGHT, 13);
      this.Label3.TabIndex = 3;
      this.Label3.Text = "mK";
      this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // chkNoiseReductionEnable
      // 
      this.chkNoiseReductionEnable.AutoCheck = false;
      this.chkNoiseReductionEnable.AutoSize = true;
      this.chkNoiseReductionEnable.Location = new System.Drawing.Point(11, 28);
      this.chkNoiseReductionEnable.Name = "chkNoiseReductionEnable";
      this.chkNoiseReductionEnable.Size = new System.Drawing.Size(59, 17);
      this.chkNoiseReductionEnable.TabIndex = 0;
      this.chkNoiseReductionEnable.Text = "Enable";
      this.chkNoiseReductionEnable.UseVisualStyleBackColor = true;
      this.chkNoiseReductionEnable.Click += new System.EventHandler(this.chkPhaseNoiseReductionEnable_Click);
      // 
      // Label2
      // 
      this.Label2.AutoSize = true;
      this.Label2.Location = new System.Drawing.Point(73, PANEL_MIN_HEIGHT);
      this.Label2.Name = "Label2";
      this.Label2.Size = new System.Drawing.Size(54, 13);
      this.Label2.TabIndex = 1;
      this.Label2.Text = "Threshold";
      // 
      // nudNoiseThreshold
      // 
      this.nudNoiseThreshold.DecimalPlaces = 3;
      this.nudNoiseThreshold.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
      this.nudNoiseThreshold.Location = new System.Drawing.Point(76, 46);
      this.nudNoiseThreshold.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nudNoiseThreshold.Name = "nudNoiseThreshold";
      this.nudNoiseThreshold.Size = new System.Drawing.Size(PANEL_CURSOR_HEIGHT, 20);
      this.nudNoiseThreshold.TabIndex = 1;
      this.nudNoiseThreshold.TextAlign = HorizontalAlignment.Right;
      this.nudNoiseThreshold.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
      this.nudNoiseThreshold.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudNoiseThreshold.ValueChanged += new System.EventHandler(this.nudNoiseThreshold_ValueChanged);
      // 
      // panRegion
      // 
      this.panRegion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panRegion.Controls.Add(this.cusToolStrip1);
      this.panRegion.Controls.Add(this.tstRegPanel);
      this.panRegion.Controls.Add(this.lblTempMeanDeg);
      this.panRegion.Controls.Add(this.tstRegionTools);
      this.panRegion.Controls.Add(this.radTransferLockin);
      this.panRegion.Controls.Add(this.radTransferMain);
      this.panRegion.Controls.Add(this.lblTempMinDeg);
      this.panRegion.Controls.Add(this.btnSendRegion);
      this.panRegion.Controls.Add(this.btnGetRegion);
      this.panRegion.Controls.Add(this.lblTempMaxDeg);
      this.panRegion.Controls.Add(this.lblMaxVal);
      this.panRegion.Controls.Add(this.label17);
      this.panRegion.Controls.Add(this.lblMinVal);
      this.panRegion.Controls.Add(this.lblMeanVal);
      this.panRegion.Controls.Add(this.label16);
      this.panRegion.Controls.Add(this.label13);
      this.panRegion.Location = new System.Drawing.Point(526, 603);
      this.panRegion.Name = "panRegion";
      this.panRegion.Size = new System.Drawing.Size(PANEL_REGION_WIDTH, PANEL_REGION_HEIGHT);
      this.panRegion.TabIndex = 5;
      this.panRegion.MouseLeave += new System.EventHandler(this.panRegion_MouseLeave);
      this.panRegion.MouseHover += new System.EventHandler(this.panRegion_MouseHover);
      // 
      // cusToolStrip1
      // 
      this.cusToolStrip1.Dock = DockStyle.None;
      this.cusToolStrip1.GripStyle = ToolStripGripStyle.Hidden;
      this.cusToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRegColorBlack,
            this.btnShowScaleLegend,
            this.btnShowCenter,
            this.toolStripSeparator6,
            this.btnMeasure});
      this.cusToolStrip1.Location = new System.Drawing.Point(11, 53);
      this.cusToolStrip1.Name = "cusToolStrip1";
      this.cusToolStrip1.Size = new System.Drawing.Size(101, 25);
      this.cusToolStrip1.TabIndex = PANEL_OFFSET_HEIGHT;
      this.cusToolStrip1.Text = "ToolStrip2";
      // 
      // btnRegColorBlack
      // 
      this.btnRegColorBlack.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnRegColorBlack.Image = ((System.Drawing.Image)(resources.GetObject("btnRegColorBlack.Image")));
      this.btnRegColorBlack.ImageScaling = ToolStripItemImageScaling.None;
      this.btnRegColorBlack.ImageTransparentColor = System.Drawing.Color.White;
      this.btnRegColorBlack.Name = "btnRegColorBlack";
      this.btnRegColorBlack.Size = new System.Drawing.Size(23, 22);
      this.btnRegColorBlack.ToolTipText = "invert region color";
      this.btnRegColorBlack.Click += new System.EventHandler(this.btnRegColorBlack_Click);
      // 
      // btnShowScaleLegend
      // 
      this.btnShowScaleLegend.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnShowScaleLegend.Image = ((System.Drawing.Image)(resources.GetObject("btnShowScaleLegend.Image")));
      this.btnShowScaleLegend.ImageScaling = ToolStripItemImageScaling.None;
      this.btnShowScaleLegend.ImageTransparentColor = System.Drawing.Color.White;
      this.btnShowScaleLegend.Name = "btnShowScaleLegend";
      this.btnShowScaleLegend.Size = new System.Drawing.Size(23, 22);
      this.btnShowScaleLegend.ToolTipText = "show scale Legend";
      this.btnShowScaleLegend.Click += new System.EventHandler(this.btnShowScaleLegend_Click);
      // 
      // btnShowCenter
      // 
      this.btnShowCenter.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnShowCenter.Image = ((System.Drawing.Image)(resources.GetObject("btnShowCenter.Image")));
      this.btnShowCenter.ImageScaling = ToolStripItemImageScaling.None;
      this.btnShowCenter.ImageTransparentColor = System.Drawing.Color.White;
      this.btnShowCenter.Name = "btnShowCenter";
      this.btnShowCenter.Size = new System.Drawing.Size(23, 22);
      this.btnShowCenter.ToolTipText = "show image center";
      this.btnShowCenter.Click += new System.EventHandler(this.btnShowCenter_Click);
      // 
      // toolStripSeparator6
      // 
      this.toolStripSeparator6.Name = "toolStripSeparator6";
      this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
      // 
      // btnMeasure
      // 
      this.btnMeasure.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnMeasure.Image = ((System.Drawing.Image)(resources.GetObject("btnMeasure.Image")));
      this.btnMeasure.ImageScaling = ToolStripItemImageScaling.None;
      this.btnMeasure.ImageTransparentColor = System.Drawing.Color.White;
      this.btnMeasure.Name = "btnMeasure";
      this.btnMeasure.Size = new System.Drawing.Size(23, 22);
      this.btnMeasure.ToolTipText = "measure";
      this.btnMeasure.Click += new System.EventHandler(this.btnMeasure_Click);
      // 
      // tstRegPanel
      // 
      this.tstRegPanel.GripStyle = ToolStripGripStyle.Hidden;
      this.tstRegPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel3,
            this.btnRegExpandCollapse,
            this.btnRegToolsHelp});
      this.tstRegPanel.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
      this.tstRegPanel.Location = new System.Drawing.Point(0, 0);
      this.tstRegPanel.Name = "tstRegPanel";
      this.tstRegPanel.Size = new System.Drawing.Size(348, 25);
      this.tstRegPanel.TabIndex = 64;
      this.tstRegPanel.Text = "ToolStrip1";
      this.tstRegPanel.MouseHover += new System.EventHandler(this.tstRegPanel_MouseHover);
      // 
      // toolStripLabel3
      // 
      this.toolStripLabel3.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
      this.toolStripLabel3.Name = "toolStripLabel3";
      this.toolStripLabel3.Size = new System.Drawing.Size(74, 22);
      this.toolStripLabel3.Text = "Region Tools";
      // 
      // btnRegExpandCollapse
      // 
      this.btnRegExpandCollapse.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.btnRegExpandCollapse.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnRegExpandCollapse.Image = ((System.Drawing.Image)(resources.GetObject("btnRegExpandCollapse.Image")));
      this.btnRegExpandCollapse.ImageScaling = ToolStripItemImageScaling.None;
      this.btnRegExpandCollapse.ImageTransparentColor = System.Drawing.Color.White;
      this.btnRegExpandCollapse.Name = "btnRegExpandCollapse";
      this.btnRegExpandCollapse.Size = new System.Drawing.Size(23, 22);
      this.btnRegExpandCollapse.Click += new System.EventHandler(this.btnRegExpandCollapse_Click);
      // 
      // btnRegToolsHelp
      // 
      this.btnRegToolsHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnRegToolsHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnRegToolsHelp.Image")));
      this.btnRegToolsHelp.ImageScaling = ToolStripItemImageScaling.None;
      this.btnRegToolsHelp.ImageTransparentColor = System.Drawing.Color.White;
      this.btnRegToolsHelp.Name = "btnRegToolsHelp";
      this.btnRegToolsHelp.Size = new System.Drawing.Size(23, 22);
      this.btnRegToolsHelp.ToolTipText = "region tools help";
      this.btnRegToolsHelp.Click += new System.EventHandler(this.btnRegToolsHelp_Click);
      // 
      // lblTempMeanDeg
      // 
      this.lblTempMeanDeg.Location = new System.Drawing.Point(331, 64);
      this.lblTempMeanDeg.Name = "lblTempMeanDeg";
      this.lblTempMeanDeg.Size = new System.Drawing.Size(10, 13);
      this.lblTempMeanDeg.TabIndex = 8;
      this.lblTempMeanDeg.Text = "°";
      this.lblTempMeanDeg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tstRegionTools
      // 
      this.tstRegionTools.Dock = DockStyle.None;
      this.tstRegionTools.GripStyle = ToolStripGripStyle.Hidden;
      this.tstRegionTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPointer,
            this.sepRegionPoint,
            this.btnPoint,
            this.btnLine,
            this.btnRectangle,
            this.btnEllipse,
            this.btnPolyline,
            this.btnPolygon,
            this.sepDeleteRegion,
            this.btnDeleteRegion});
      this.tstRegionTools.Location = new System.Drawing.Point(11, 28);
      this.tstRegionTools.Name = "tstRegionTools";
      this.tstRegionTools.Size = new System.Drawing.Size(199, 25);
      this.tstRegionTools.TabIndex = 0;
      this.tstRegionTools.Text = "ToolStrip2";
      // 
      // btnPointer
      // 
      this.btnPointer.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnPointer.Image = ((System.Drawing.Image)(resources.GetObject("btnPointer.Image")));
      this.btnPointer.ImageScaling = ToolStripItemImageScaling.None;
      this.btnPointer.ImageTransparentColor = System.Drawing.Color.White;
      this.btnPointer.Name = "btnPointer";
      this.btnPointer.Size = new System.Drawing.Size(23, 22);
      this.btnPointer.ToolTipText = "select";
      this.btnPointer.Click += new System.EventHandler(this.btnPointer_Click);
      // 
      // sepRegionPoint
      // 
      this.sepRegionPoint.Name = "sepRegionPoint";
      this.sepRegionPoint.Size = new System.Drawing.Size(6, 25);
      // 
      // btnPoint
      // 
      this.btnPoint.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnPoint.Image = ((System.Drawing.Image)(resources.GetObject("btnPoint.Image")));
      this.btnPoint.ImageScaling = ToolStripItemImageScaling.None;
      this.btnPoint.ImageTransparentColor = System.Drawing.Color.White;
      this.btnPoint.Name = "btnPoint";
      this.btnPoint.Size = new System.Drawing.Size(23, 22);
      this.btnPoint.ToolTipText = "point";
      this.btnPoint.Click += new System.EventHandler(this.btnPoint_Click);
      // 
      // btnLine
      // 
      this.btnLine.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnLine.Image = ((System.Drawing.Image)(resources.GetObject("btnLine.Image")));
      this.btnLine.ImageScaling = ToolStripItemImageScaling.None;
      this.btnLine.ImageTransparentColor = System.Drawing.Color.White;
      this.btnLine.Name = "btnLine";
      this.btnLine.Size = new System.Drawing.Size(23, 22);
      this.btnLine.ToolTipText = "line";
      this.btnLine.Click += new System.EventHandler(this.btnLine_Click);
      // 
      // btnRectangle
      // 
      this.btnRectangle.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnRectangle.Image = ((System.Drawing.Image)(resources.GetObject("btnRectangle.Image")));
      this.btnRectangle.ImageScaling = ToolStripItemImageScaling.None;
      this.btnRectangle.ImageTransparentColor = System.Drawing.Color.White;
      this.btnRectangle.Name = "btnRectangle";
      this.btnRectangle.Size = new System.Drawing.Size(23, 22);
      this.btnRectangle.ToolTipText = "rectangle";
      this.btnRectangle.Click += new System.EventHandler(this.btnRectangle_Click);
      // 
      // btnEllipse
      // 
      this.btnEllipse.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnEllipse.Image = ((System.Drawing.Image)(resources.GetObject("btnEllipse.Image")));
      this.btnEllipse.ImageScaling = ToolStripItemImageScaling.None;
      this.btnEllipse.ImageTransparentColor = System.Drawing.Color.White;
      this.btnEllipse.Name = "btnEllipse";
      this.btnEllipse.Size = new System.Drawing.Size(23, 22);
      this.btnEllipse.ToolTipText = "ellipse";
      this.btnEllipse.Click += new System.EventHandler(this.btnEllipse_Click);
      // 
      // btnPolyline
      // 
      this.btnPolyline.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnPolyline.Image = ((System.Drawing.Image)(resources.GetObject("btnPolyline.Image")));
      this.btnPolyline.ImageScaling = ToolStripItemImageScaling.None;
      this.btnPolyline.ImageTransparentColor = System.Drawing.Color.White;
      this.btnPolyline.Name = "btnPolyline";
      this.btnPolyline.Size = new System.Drawing.Size(23, 22);
      this.btnPolyline.ToolTipText = "polyline";
      this.btnPolyline.Click += new System.EventHandler(this.btnPolyline_Click);
      // 
      // btnPolygon
      // 
      this.btnPolygon.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnPolygon.Image = ((System.Drawing.Image)(resources.GetObject("btnPolygon.Image")));
      this.btnPolygon.ImageScaling = ToolStripItemImageScaling.None;
      this.btnPolygon.ImageTransparentColor = System.Drawing.Color.White;
      this.btnPolygon.Name = "btnPolygon";
      this.btnPolygon.Size = new System.Drawing.Size(23, 22);
      this.btnPolygon.ToolTipText = "polygon";
      this.btnPolygon.Click += new System.EventHandler(this.btnPolygon_Click);
      // 
      // sepDeleteRegion
      // 
      this.sepDeleteRegion.Name = "sepDeleteRegion";
      this.sepDeleteRegion.Size = new System.Drawing.Size(6, 25);
      // 
      // btnDeleteRegion
      // 
      this.btnDeleteRegion.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnDeleteRegion.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteRegion.Image")));
      this.btnDeleteRegion.ImageScaling = ToolStripItemImageScaling.None;
      this.btnDeleteRegion.ImageTransparentColor = System.Drawing.Color.White;
      this.btnDeleteRegion.Name = "btnDeleteRegion";
      this.btnDeleteRegion.Size = new System.Drawing.Size(23, 22);
      this.btnDeleteRegion.ToolTipText = "delete region";
      this.btnDeleteRegion.Click += new System.EventHandler(this.btnDeleteRegion_Click);
      // 
      // radTransferLockin
      // 
      this.radTransferLockin.AutoCheck = false;
      this.radTransferLockin.AutoSize = true;
      this.radTransferLockin.Location = new System.Drawing.Point(11, 105);
      this.radTransferLockin.Name = "radTransferLockin";
      this.radTransferLockin.Size = new System.Drawing.Size(134, 17);
      this.radTransferLockin.TabIndex = 1;
      this.radTransferLockin.TabStop = true;
      this.radTransferLockin.Text = "Lock-in Image Transfer";
      this.radTransferLockin.UseVisualStyleBackColor = true;
      this.radTransferLockin.Click += new System.EventHandler(this.radTransferLockin_Click);
      // 
      // radTransferMain
      // 
      this.radTransferMain.AutoCheck = false;
      this.radTransferMain.AutoSize = true;
      this.radTransferMain.Location = new System.Drawing.Point(11, 87);
      this.radTransferMain.Name = "radTransferMain";
      this.radTransferMain.Size = new System.Drawing.Size(122, 17);
      this.radTransferMain.TabIndex = 0;
      this.radTransferMain.TabStop = true;
      this.radTransferMain.Text = "Main Image Transfer";
      this.radTransferMain.UseVisualStyleBackColor = true;
      this.radTransferMain.Click += new System.EventHandler(this.radTransferMain_Click);
      // 
      // lblTempMinDeg
      // 
      this.lblTempMinDeg.Location = new System.Drawing.Point(331, 46);
      this.lblTempMinDeg.Name = "lblTempMinDeg";
      this.lblTempMinDeg.Size = new System.Drawing.Size(10, 13);
      this.lblTempMinDeg.TabIndex = 5;
      this.lblTempMinDeg.Text = "°";
      this.lblTempMinDeg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // btnSendRegion
      // 
      this.btnSendRegion.Location = new System.Drawing.Point(151, 98);
      this.btnSendRegion.Name = "btnSendRegion";
      this.btnSendRegion.Size = new System.Drawing.Size(50, 23);
      this.btnSendRegion.TabIndex = 2;
      this.btnSendRegion.Text = "Send";
      this.btnSendRegion.UseVisualStyleBackColor = true;
      this.btnSendRegion.Click += new System.EventHandler(this.btnSendRegion_Click);
      // 
      // btnGetRegion
      // 
      this.btnGetRegion.Location = new System.Drawing.Point(207, 98);
      this.btnGetRegion.Name = "btnGetRegion";
      this.btnGetRegion.Size = new System.Drawing.Size(50, 23);
      this.btnGetRegion.TabIndex = 3;
      this.btnGetRegion.Text = "Get";
      this.btnGetRegion.UseVisualStyleBackColor = true;
      this.btnGetRegion.Click += new System.EventHandler(this.btnGetRegion_Click);
      // 
      // lblTempMaxDeg
      // 
      this.lblTempMaxDeg.Location = new System.Drawing.Point(331, 29);
      this.lblTempMaxDeg.Name = "lblTempMaxDeg";
      this.lblTempMaxDeg.Size = new System.Drawing.Size(10, 13);
      this.lblTempMaxDeg.TabIndex = 2;
      this.lblTempMaxDeg.Text = "°";
      this.lblTempMaxDeg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblMaxVal
      // 
      this.lblMaxVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lblMaxVal.Location = new System.Drawing.Point(279, 28);
      this.lblMaxVal.Name = "lblMaxVal";
      this.lblMaxVal.Size = new System.Drawing.Size(50, 15);
      this.lblMaxVal.TabIndex = 1;
      this.lblMaxVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label17
      // 
      this.label17.AutoSize = true;
      this.label17.Location = new System.Drawing.Point(244, 64);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(34, 13);
      this.label17.TabIndex = 6;
      this.label17.Text = "Mean";
      this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblMinVal
      // 
      this.lblMinVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lblMinVal.Location = new System.Drawing.Point(279, 46);
      this.lblMinVal.Name = "lblMinVal";
      this.lblMinVal.Size = new System.Drawing.Size(50, 15);
      this.lblMinVal.TabIndex = 4;
      this.lblMinVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblMeanVal
      // 
      this.lblMeanVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lblMeanVal.Location = new System.Drawing.Point(279, 64);
      this.lblMeanVal.Name = "lblMeanVal";
      this.lblMeanVal.Size = new System.Drawing.Size(50, 15);
      this.lblMeanVal.TabIndex = 7;
      this.lblMeanVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label16
      // 
      this.label16.AutoSize = true;
      this.label16.Location = new System.Drawing.Point(254, 46);
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size(24, 13);
      this.label16.TabIndex = 3;
      this.label16.Text = "Min";
      this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label13
      // 
      this.label13.AutoSize = true;
      this.label13.Location = new System.Drawing.Point(251, 28);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(27, 13);
      this.label13.TabIndex = 0;
      this.label13.Text = "Max";
      this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // panSlider
      // 
      this.panSlider.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panSlider.Controls.Add(this.chkAutoScaleEach);
      this.panSlider.Controls.Add(this.chkScalePalToRegion);
      this.panSlider.Controls.Add(this.tstSliderPanel);
      this.panSlider.Controls.Add(this.picSliderHi);
      this.panSlider.Controls.Add(this.picSliderLow);
      this.panSlider.Controls.Add(this.picSliderScale);
      this.panSlider.Controls.Add(this.btnSliderAuto);
      this.panSlider.Controls.Add(this.btnSliderFineAdjust);
      this.panSlider.Controls.Add(this.btnSliderCourseAdjust);
      this.panSlider.Controls.Add(this.lblSliderMaxDefault);
      this.panSlider.Controls.Add(this.btnRestoreSliderDefaults);
      this.panSlider.Controls.Add(this.nudSliderMax);
      this.panSlider.Controls.Add(this.lblSliderMinDefault);
      this.panSlider.Controls.Add(this.btnSetSliderDefaults);
      this.panSlider.Controls.Add(this.nudSliderMin);
      this.panSlider.Location = new System.Drawing.Point(726, PANEL_CURSOR_HEIGHT);
      this.panSlider.Name = "panSlider";
      this.panSlider.Size = new System.Drawing.Size(PANEL_SLIDER_WIDTH, PANEL_SLIDER_HEIGHT);
      this.panSlider.TabIndex = 0;
      this.panSlider.MouseLeave += new System.EventHandler(this.panSlider_MouseLeave);
      this.panSlider.MouseHover += new System.EventHandler(this.panSlider_MouseHover);
      // 
      // chkAutoScaleEach
      // 
      this.chkAutoScaleEach.AutoCheck = false;
      this.chkAutoScaleEach.AutoSize = true;
      this.chkAutoScaleEach.Location = new System.Drawing.Point(7, 67);
      this.chkAutoScaleEach.Name = "chkAutoScaleEach";
      this.chkAutoScaleEach.Size = new System.Drawing.Size(106, 17);
      this.chkAutoScaleEach.TabIndex = 3;
      this.chkAutoScaleEach.Text = "Auto Scale Each";
      this.chkAutoScaleEach.UseVisualStyleBackColor = true;
      this.chkAutoScaleEach.Click += new System.EventHandler(this.chkAutoScaleEach_Click);
      // 
      // chkScalePalToRegion
      // 
      this.chkScalePalToRegion.AutoCheck = false;
      this.chkScalePalToRegion.AutoSize = true;
      this.chkScalePalToRegion.Location = new System.Drawing.Point(19, 90);
      this.chkScalePalToRegion.Name = "chkScalePalToRegion";
      this.chkScalePalToRegion.Size = new System.Drawing.Size(115, 17);
      this.chkScalePalToRegion.TabIndex = 4;
      this.chkScalePalToRegion.Text = "Auto Scale Region";
      this.chkScalePalToRegion.UseVisualStyleBackColor = true;
      this.chkScalePalToRegion.Click += new System.EventHandler(this.chkScalePalToRegion_Click);
      // 
      // tstSliderPanel
      // 
      this.tstSliderPanel.GripStyle = ToolStripGripStyle.Hidden;
      this.tstSliderPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel19,
            this.btnSliderExpandCollapse,
            this.btnPaletteHelp});
      this.tstSliderPanel.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
      this.tstSliderPanel.Location = new System.Drawing.Point(0, 0);
      this.tstSliderPanel.Name = "tstSliderPanel";
      this.tstSliderPanel.Size = new System.Drawing.Size(148, 25);
      this.tstSliderPanel.TabIndex = 61;
      this.tstSliderPanel.Text = "ToolStrip1";
      this.tstSliderPanel.MouseHover += new System.EventHandler(this.tstSliderPanel_MouseHover);
      // 
      // toolStripLabel19
      // 
      this.toolStripLabel19.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
      this.toolStripLabel19.Name = "toolStripLabel19";
      this.toolStripLabel19.Size = new System.Drawing.Size(75, 22);
      this.toolStripLabel19.Text = "Color Palette";
      // 
      // btnSliderExpandCollapse
      // 
      this.btnSliderExpandCollapse.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.btnSliderExpandCollapse.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnSliderExpandCollapse.Image = ((System.Drawing.Image)(resources.GetObject("btnSliderExpandCollapse.Image")));
      this.btnSliderExpandCollapse.ImageScaling = ToolStripItemImageScaling.None;
      this.btnSliderExpandCollapse.ImageTransparentColor = System.Drawing.Color.White;
      this.btnSliderExpandCollapse.Name = "btnSliderExpandCollapse";
      this.btnSliderExpandCollapse.Size = new System.Drawing.Size(23, 22);
      this.btnSliderExpandCollapse.Click += new System.EventHandler(this.btnSliderExpandCollapse_Click);
      // 
      // btnPaletteHelp
      // 
      this.btnPaletteHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnPaletteHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnPaletteHelp.Image")));
      this.btnPaletteHelp.ImageScaling = ToolStripItemImageScaling.None;
      this.btnPaletteHelp.ImageTransparentColor = System.Drawing.Color.White;
      this.btnPaletteHelp.Name = "btnPaletteHelp";
      this.btnPaletteHelp.Size = new System.Drawing.Size(23, 22);
      this.btnPaletteHelp.ToolTipText = "color palette help";
      this.btnPaletteHelp.Click += new System.EventHandler(this.btnPaletteHelp_Click);
      // 
      // picSliderHi
      // 
      this.picSliderHi.Image = ((System.Drawing.Image)(resources.GetObject("picSliderHi.Image")));
      this.picSliderHi.Location = new System.Drawing.Point(14, 153);
      this.picSliderHi.Name = "picSliderHi";
      this.picSliderHi.Size = new System.Drawing.Size(40, 20);
      this.picSliderHi.TabIndex = 58;
      this.picSliderHi.TabStop = false;
      this.picSliderHi.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picSliderHi_MouseDown);
      this.picSliderHi.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picSliderHi_MouseMove);
      // 
      // picSliderLow
      // 
      this.picSliderLow.Image = ((System.Drawing.Image)(resources.GetObject("picSliderLow.Image")));
      this.picSliderLow.Location = new System.Drawing.Point(14, 204);
      this.picSliderLow.Name = "picSliderLow";
      this.picSliderLow.Size = new System.Drawing.Size(40, 20);
      this.picSliderLow.TabIndex = 56;
      this.picSliderLow.TabStop = false;
      this.picSliderLow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picSliderLow_MouseDown);
      this.picSliderLow.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picSliderLow_MouseMove);
      // 
      // picSliderScale
      // 
      this.picSliderScale.Location = new System.Drawing.Point(69, 130);
      this.picSliderScale.Name = "picSliderScale";
      this.picSliderScale.Size = new System.Drawing.Size(60, 126);
      this.picSliderScale.TabIndex = 57;
      this.picSliderScale.TabStop = false;
      // 
      // btnSliderAuto
      // 
      this.btnSliderAuto.Location = new System.Drawing.Point(16, 38);
      this.btnSliderAuto.Name = "btnSliderAuto";
      this.btnSliderAuto.Size = new System.Drawing.Size(40, 23);
      this.btnSliderAuto.TabIndex = 0;
      this.btnSliderAuto.Text = "Auto";
      this.btnSliderAuto.UseVisualStyleBackColor = true;
      this.btnSliderAuto.Click += new System.EventHandler(this.btnSliderAuto_Click);
      // 
      // btnSliderFineAdjust
      // 
      this.btnSliderFineAdjust.Location = new System.Drawing.Point(62, 38);
      this.btnSliderFineAdjust.Name = "btnSliderFineAdjust";
      this.btnSliderFineAdjust.Size = new System.Drawing.Size(PANEL_MIN_HEIGHT, 23);
      this.btnSliderFineAdjust.TabIndex = 1;
      this.btnSliderFineAdjust.Text = "In";
      this.btnSliderFineAdjust.UseVisualStyleBackColor = true;
      this.btnSliderFineAdjust.Click += new System.EventHandler(this.btnSliderFineAdjust_Click);
      // 
      // btnSliderCourseAdjust
      // 
      this.btnSliderCourseAdjust.Location = new System.Drawing.Point(98, 38);
      this.btnSliderCourseAdjust.Name = "btnSliderCourseAdjust";
      this.btnSliderCourseAdjust.Size = new System.Drawing.Size(35, 23);
      this.btnSliderCourseAdjust.TabIndex = 2;
      this.btnSliderCourseAdjust.Text = "Out";
      this.btnSliderCourseAdjust.UseVisualStyleBackColor = true;
      this.btnSliderCourseAdjust.Click += new System.EventHandler(this.btnSliderCourseAdjust_Click);
      // 
      // lblSliderMaxDefault
      // 
      this.lblSliderMaxDefault.Location = new System.Drawing.Point(79, 337);
      this.lblSliderMaxDefault.Name = "lblSliderMaxDefault";
      this.lblSliderMaxDefault.Size = new System.Drawing.Size(50, 14);
      this.lblSliderMaxDefault.TabIndex = 11;
      this.lblSliderMaxDefault.Text = "-300.00";
      this.lblSliderMaxDefault.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // btnRestoreSliderDefaults
      // 
      this.btnRestoreSliderDefaults.Location = new System.Drawing.Point(16, 401);
      this.btnRestoreSliderDefaults.Name = "btnRestoreSliderDefaults";
      this.btnRestoreSliderDefaults.Size = new System.Drawing.Size(60, 23);
      this.btnRestoreSliderDefaults.TabIndex = 7;
      this.btnRestoreSliderDefaults.Text = "Restore";
      this.btnRestoreSliderDefaults.UseVisualStyleBackColor = true;
      this.btnRestoreSliderDefaults.Click += new System.EventHandler(this.btnRestoreSliderDefaults_Click);
      // 
      // nudSliderMax
      // 
      this.nudSliderMax.DecimalPlaces = 2;
      this.nudSliderMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.nudSliderMax.Location = new System.Drawing.Point(16, 336);
      this.nudSliderMax.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
      this.nudSliderMax.Name = "nudSliderMax";
      this.nudSliderMax.Size = new System.Drawing.Size(60, 20);
      this.nudSliderMax.TabIndex = 5;
      this.nudSliderMax.TextAlign = HorizontalAlignment.Right;
      this.nudSliderMax.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
      this.nudSliderMax.Value = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
      this.nudSliderMax.ValueChanged += new System.EventHandler(this.nudSliderMax_ValueChanged);
      // 
      // lblSliderMinDefault
      // 
      this.lblSliderMinDefault.Location = new System.Drawing.Point(79, 377);
      this.lblSliderMinDefault.Name = "lblSliderMinDefault";
      this.lblSliderMinDefault.Size = new System.Drawing.Size(50, 13);
      this.lblSliderMinDefault.TabIndex = 12;
      this.lblSliderMinDefault.Text = "200.00";
      this.lblSliderMinDefault.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // btnSetSliderDefaults
      // 
      this.btnSetSliderDefaults.Location = new System.Drawing.Point(89, 401);
      this.btnSetSliderDefaults.Name = "btnSetSliderDefaults";
      this.btnSetSliderDefaults.Size = new System.Drawing.Size(40, 23);
      this.btnSetSliderDefaults.TabIndex = 8;
      this.btnSetSliderDefaults.Text = "Set";
      this.btnSetSliderDefaults.UseVisualStyleBackColor = true;
      this.btnSetSliderDefaults.Click += new System.EventHandler(this.btnSetSliderDefaults_Click);
      // 
      // nudSliderMin
      // 
      this.nudSliderMin.DecimalPlaces = 2;
      this.nudSliderMin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.nudSliderMin.Location = new System.Drawing.Point(16, 375);
      this.nudSliderMin.Name = "nudSliderMin";
      this.nudSliderMin.Size = new System.Drawing.Size(60, 20);
      this.nudSliderMin.TabIndex = 6;
      this.nudSliderMin.TextAlign = HorizontalAlignment.Right;
      this.nudSliderMin.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
      this.nudSliderMin.ValueChanged += new System.EventHandler(this.nudSliderMin_ValueChanged);
      // 
      // panCursor
      // 
      this.panCursor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panCursor.Controls.Add(this.tstCursorPanel);
      this.panCursor.Controls.Add(this.lblCursorTempDeg);
      this.panCursor.Controls.Add(this.lblCursorPosition);
      this.panCursor.Controls.Add(this.label6);
      this.panCursor.Controls.Add(this.label10);
      this.panCursor.Controls.Add(this.lblCursorVal);
      this.panCursor.Location = new System.Drawing.Point(526, 542);
      this.panCursor.Name = "panCursor";
      this.panCursor.Size = new System.Drawing.Size(270, PANEL_CURSOR_HEIGHT);
      this.panCursor.TabIndex = 4;
      this.panCursor.MouseLeave += new System.EventHandler(this.panCursor_MouseLeave);
      this.panCursor.MouseHover += new System.EventHandler(this.panCursor_MouseHover);
      // 
      // tstCursorPanel
      // 
      this.tstCursorPanel.GripStyle = ToolStripGripStyle.Hidden;
      this.tstCursorPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.btnCursorExpandCollapse,
            this.btnCursorInfoHelp});
      this.tstCursorPanel.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
      this.tstCursorPanel.Location = new System.Drawing.Point(0, 0);
      this.tstCursorPanel.Name = "tstCursorPanel";
      this.tstCursorPanel.Size = new System.Drawing.Size(268, 25);
      this.tstCursorPanel.TabIndex = 63;
      this.tstCursorPanel.Text = "ToolStrip1";
      this.tstCursorPanel.MouseHover += new System.EventHandler(this.tstCursorPanel_MouseHover);
      // 
      // toolStripLabel2
      // 
      this.toolStripLabel2.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
      this.toolStripLabel2.Name = "toolStripLabel2";
      this.toolStripLabel2.Size = new System.Drawing.Size(66, 22);
      this.toolStripLabel2.Text = "Cursor Info";
      // 
      // btnCursorExpandCollapse
      // 
      this.btnCursorExpandCollapse.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.btnCursorExpandCollapse.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnCursorExpandCollapse.Image = ((System.Drawing.Image)(resources.GetObject("btnCursorExpandCollapse.Image")));
      this.btnCursorExpandCollapse.ImageScaling = ToolStripItemImageScaling.None;
      this.btnCursorExpandCollapse.ImageTransparentColor = System.Drawing.Color.White;
      this.btnCursorExpandCollapse.Name = "btnCursorExpandCollapse";
      this.btnCursorExpandCollapse.Size = new System.Drawing.Size(23, 22);
      this.btnCursorExpandCollapse.Click += new System.EventHandler(this.btnCursorExpandCollapse_Click);
      // 
      // btnCursorInfoHelp
      // 
      this.btnCursorInfoHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnCursorInfoHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnCursorInfoHelp.Image")));
      this.btnCursorInfoHelp.ImageScaling = ToolStripItemImageScaling.None;
      this.btnCursorInfoHelp.ImageTransparentColor = System.Drawing.Color.White;
      this.btnCursorInfoHelp.Name = "btnCursorInfoHelp";
      this.btnCursorInfoHelp.Size = new System.Drawing.Size(23, 22);
      this.btnCursorInfoHelp.ToolTipText = "cursor info help";
      this.btnCursorInfoHelp.Click += new System.EventHandler(this.btnCursorInfoHelp_Click);
      // 
      // lblCursorTempDeg
      // 
      this.lblCursorTempDeg.Location = new System.Drawing.Point(111, PANEL_MIN_HEIGHT);
      this.lblCursorTempDeg.Name = "lblCursorTempDeg";
      this.lblCursorTempDeg.Size = new System.Drawing.Size(10, 13);
      this.lblCursorTempDeg.TabIndex = 2;
      this.lblCursorTempDeg.Text = "°";
      this.lblCursorTempDeg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblCursorPosition
      // 
      this.lblCursorPosition.BackColor = System.Drawing.Color.Transparent;
      this.lblCursorPosition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lblCursorPosition.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblCursorPosition.Location = new System.Drawing.Point(194, PANEL_MIN_HEIGHT);
      this.lblCursorPosition.Name = "lblCursorPosition";
      this.lblCursorPosition.Size = new System.Drawing.Size(60, 15);
      this.lblCursorPosition.TabIndex = 4;
      this.lblCursorPosition.Text = "320,240";
      this.lblCursorPosition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(140, 31);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(48, 13);
      this.label6.TabIndex = 3;
      this.label6.Text = "Location";
      this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(16, 31);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(37, 13);
      this.label10.TabIndex = 0;
      this.label10.Text = "Phase";
      this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblCursorVal
      // 
      this.lblCursorVal.BackColor = System.Drawing.Color.Transparent;
      this.lblCursorVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lblCursorVal.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblCursorVal.Location = new System.Drawing.Point(59, PANEL_MIN_HEIGHT);
      this.lblCursorVal.Name = "lblCursorVal";
      this.lblCursorVal.Size = new System.Drawing.Size(50, 15);
      this.lblCursorVal.TabIndex = 1;
      this.lblCursorVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // mstLitPhase
      // 
      this.mstLitPhase.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuSetup,
            this.mnuHelp});
      this.mstLitPhase.Location = new System.Drawing.Point(0, 0);
      this.mstLitPhase.Name = "mstLitPhase";
      this.mstLitPhase.Size = new System.Drawing.Size(884, 24);
      this.mstLitPhase.TabIndex = 0;
      this.mstLitPhase.Text = "MenuStrip1";
      // 
      // mnuFile
      // 
      this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExportPhase,
            this.mnuPrintPhase,
            this.mnuPrintPreview,
            this.ToolStripSeparator2,
            this.mnuFileHelp,
            this.mnuExit});
      this.mnuFile.Name = "mnuFile";
      this.mnuFile.Size = new System.Drawing.Size(37, 20);
      this.mnuFile.Text = "&File";
      // 
      // mnuExportPhase
      // 
      this.mnuExportPhase.Name = "mnuExportPhase";
      this.mnuExportPhase.Size = new System.Drawing.Size(211, 22);
      this.mnuExportPhase.Text = "&Export (bmp, jpg, png, tif)";
      this.mnuExportPhase.Click += new System.EventHandler(this.mnuExportPhase_Click);
      // 
      // mnuPrintPhase
      // 
      this.mnuPrintPhase.Name = "mnuPrintPhase";
      this.mnuPrintPhase.Size = new System.Drawing.Size(211, 22);
      this.mnuPrintPhase.Text = "&Print";
      this.mnuPrintPhase.Click += new System.EventHandler(this.mnuPrintPhase_Click);
      // 
      // mnuPrintPreview
      // 
      this.mnuPrintPreview.Name = "mnuPrintPreview";
      this.mnuPrintPreview.Size = new System.Drawing.Size(211, 22);
      this.mnuPrintPreview.Text = "Print and Pre&view";
      this.mnuPrintPreview.Click += new System.EventHandler(this.mnuPrintPreview_Click);
      // 
      // ToolStripSeparator2
      // 
      this.ToolStripSeparator2.Name = "ToolStripSeparator2";
      this.ToolStripSeparator2.Size = new System.Drawing.Size(208, 6);
      // 
      // mnuFileHelp
      // 
      this.mnuFileHelp.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileHelp.Image")));
      this.mnuFileHelp.Name = "mnuFileHelp";
      this.mnuFileHelp.Size = new System.Drawing.Size(211, 22);
      this.mnuFileHelp.Text = "&Help";
      this.mnuFileHelp.Click += new System.EventHandler(this.mnuFileHelp_Click);
      // 
      // mnuExit
      // 
      this.mnuExit.Name = "mnuExit";
      this.mnuExit.Size = new System.Drawing.Size(211, 22);
      this.mnuExit.Text = "E&xit";
      this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
      // 
      // mnuSetup
      // 
      this.mnuSetup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLargeImageSize,
            this.toolStripSeparator1,
            this.mnuSetupHelp});
      this.mnuSetup.Name = "mnuSetup";
      this.mnuSetup.Size = new System.Drawing.Size(49, 20);
      this.mnuSetup.Text = "&Setup";
      // 
      // mnuLargeImageSize
      // 
      this.mnuLargeImageSize.Name = "mnuLargeImageSize";
      this.mnuLargeImageSize.Size = new System.Drawing.Size(162, 22);
      this.mnuLargeImageSize.Text = "&Large Image Size";
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(159, 6);
      // 
      // mnuSetupHelp
      // 
      this.mnuSetupHelp.Image = ((System.Drawing.Image)(resources.GetObject("mnuSetupHelp.Image")));
      this.mnuSetupHelp.Name = "mnuSetupHelp";
      this.mnuSetupHelp.Size = new System.Drawing.Size(162, 22);
      this.mnuSetupHelp.Text = "&Help";
      this.mnuSetupHelp.Click += new System.EventHandler(this.mnuSetupHelp_Click);
      // 
      // mnuHelp
      // 
      this.mnuHelp.Name = "mnuHelp";
      this.mnuHelp.Size = new System.Drawing.Size(44, 20);
      this.mnuHelp.Text = "&Help";
      this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
      // 
      // panDisplay
      // 
      this.panDisplay.BackColor = System.Drawing.Color.Black;
      this.panDisplay.BackgroundImageLayout = ImageLayout.None;
      this.panDisplay.Location = new System.Drawing.Point(8, 56);
      this.panDisplay.Name = "panDisplay";
      this.panDisplay.Size = new System.Drawing.Size(640, PANEL_SLIDER_HEIGHT);
      this.panDisplay.TabIndex = 94;
      this.panDisplay.Click += new System.EventHandler(this.panDisplay_Click);
      this.panDisplay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panDisplay_MouseDown);
      this.panDisplay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panDisplay_MouseMove);
      // 
      // picPaletteScale
      // 
      this.picPaletteScale.Location = new System.Drawing.Point(660, 109);
      this.picPaletteScale.Name = "picPaletteScale";
      this.picPaletteScale.Size = new System.Drawing.Size(60, 357);
      this.picPaletteScale.TabIndex = 95;
      this.picPaletteScale.TabStop = false;
      // 
      // panOverlay
      // 
      this.panOverlay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panOverlay.Controls.Add(this.chkOverlayPic);
      this.panOverlay.Controls.Add(this.chkOverlayContrast);
      this.panOverlay.Controls.Add(this.btnAutoScale);
      this.panOverlay.Controls.Add(this.btnOverlayScale);
      this.panOverlay.Controls.Add(this.lblOverlayMax);
      this.panOverlay.Controls.Add(this.lblOverlayMin);
      this.panOverlay.Controls.Add(this.tstOverlayPanel);
      this.panOverlay.Controls.Add(this.label4);
      this.panOverlay.Controls.Add(this.chkOverlayShow);
      this.panOverlay.Controls.Add(this.label1);
      this.panOverlay.Controls.Add(this.btnRefreshOverlay);
      this.panOverlay.Controls.Add(this.trbOverlayMax);
      this.panOverlay.Controls.Add(this.trbOverlayMin);
      this.panOverlay.Location = new System.Drawing.Point(250, 542);
      this.panOverlay.Name = "panOverlay";
      this.panOverlay.Size = new System.Drawing.Size(270, PANEL_OVERLAY_HEIGHT);
      this.panOverlay.TabIndex = 3;
      // 
      // chkOverlayPic
      // 
      this.chkOverlayPic.AutoCheck = false;
      this.chkOverlayPic.AutoSize = true;
      this.chkOverlayPic.Location = new System.Drawing.Point(8, 75);
      this.chkOverlayPic.Name = "chkOverlayPic";
      this.chkOverlayPic.Size = new System.Drawing.Size(59, 17);
      this.chkOverlayPic.TabIndex = 106;
      this.chkOverlayPic.Text = "Picture";
      this.chkOverlayPic.UseVisualStyleBackColor = true;
      this.chkOverlayPic.Click += new System.EventHandler(this.chkOverlayPic_Click);
      // 
      // chkOverlayContrast
      // 
      this.chkOverlayContrast.AutoCheck = false;
      this.chkOverlayContrast.AutoSize = true;
      this.chkOverlayContrast.Location = new System.Drawing.Point(8, 52);
      this.chkOverlayContrast.Name = "chkOverlayContrast";
      this.chkOverlayContrast.Size = new System.Drawing.Size(PANEL_OFFSET_HEIGHT, 17);
      this.chkOverlayContrast.TabIndex = 105;
      this.chkOverlayContrast.Text = "Contrast";
      this.chkOverlayContrast.UseVisualStyleBackColor = true;
      this.chkOverlayContrast.Click += new System.EventHandler(this.chkOverlayContrast_Click);
      // 
      // btnAutoScale
      // 
      this.btnAutoScale.FlatAppearance.BorderSize = 0;
      this.btnAutoScale.FlatStyle = FlatStyle.Flat;
      this.btnAutoScale.Image = ((System.Drawing.Image)(resources.GetObject("btnAutoScale.Image")));
      this.btnAutoScale.Location = new System.Drawing.Point(PANEL_NOISE_HEIGHT, 160);
      this.btnAutoScale.Name = "btnAutoScale";
      this.btnAutoScale.Size = new System.Drawing.Size(23, 23);
      this.btnAutoScale.TabIndex = 104;
      this.btnAutoScale.UseVisualStyleBackColor = true;
      this.btnAutoScale.Click += new System.EventHandler(this.btnAutoScale_Click);
      // 
      // btnOverlayScale
      // 
      this.btnOverlayScale.Location = new System.Drawing.Point(69, 160);
      this.btnOverlayScale.Name = "btnOverlayScale";
      this.btnOverlayScale.Size = new System.Drawing.Size(PANEL_CURSOR_HEIGHT, 23);
      this.btnOverlayScale.TabIndex = 2;
      this.btnOverlayScale.Text = "Scale";
      this.btnOverlayScale.UseVisualStyleBackColor = true;
      this.btnOverlayScale.Click += new System.EventHandler(this.btnOverlayScale_Click);
      // 
      // lblOverlayMax
      // 
      this.lblOverlayMax.Location = new System.Drawing.Point(31, 105);
      this.lblOverlayMax.Name = "lblOverlayMax";
      this.lblOverlayMax.Size = new System.Drawing.Size(35, 13);
      this.lblOverlayMax.TabIndex = 100;
      this.lblOverlayMax.Text = "26°";
      this.lblOverlayMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblOverlayMin
      // 
      this.lblOverlayMin.Location = new System.Drawing.Point(31, 133);
      this.lblOverlayMin.Name = "lblOverlayMin";
      this.lblOverlayMin.Size = new System.Drawing.Size(35, 13);
      this.lblOverlayMin.TabIndex = 101;
      this.lblOverlayMin.Text = "-324°";
      this.lblOverlayMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // tstOverlayPanel
      // 
      this.tstOverlayPanel.GripStyle = ToolStripGripStyle.Hidden;
      this.tstOverlayPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel7,
            this.btnOverlayExpandCollapse,
            this.btnThermalOverlayHelp});
      this.tstOverlayPanel.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
      this.tstOverlayPanel.Location = new System.Drawing.Point(0, 0);
      this.tstOverlayPanel.Name = "tstOverlayPanel";
      this.tstOverlayPanel.Size = new System.Drawing.Size(268, 25);
      this.tstOverlayPanel.TabIndex = 61;
      this.tstOverlayPanel.Text = "ToolStrip1";
      // 
      // toolStripLabel7
      // 
      this.toolStripLabel7.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
      this.toolStripLabel7.Name = "toolStripLabel7";
      this.toolStripLabel7.Size = new System.Drawing.Size(84, 22);
      this.toolStripLabel7.Text = "Overlay Merge";
      // 
      // btnOverlayExpandCollapse
      // 
      this.btnOverlayExpandCollapse.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.btnOverlayExpandCollapse.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnOverlayExpandCollapse.Image = ((System.Drawing.Image)(resources.GetObject("btnOverlayExpandCollapse.Image")));
      this.btnOverlayExpandCollapse.ImageScaling = ToolStripItemImageScaling.None;
      this.btnOverlayExpandCollapse.ImageTransparentColor = System.Drawing.Color.White;
      this.btnOverlayExpandCollapse.Name = "btnOverlayExpandCollapse";
      this.btnOverlayExpandCollapse.Size = new System.Drawing.Size(23, 22);
      this.btnOverlayExpandCollapse.Click += new System.EventHandler(this.btnOverlayExpandCollapse_Click);
      // 
      // btnThermalOverlayHelp
      // 
      this.btnThermalOverlayHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnThermalOverlayHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnThermalOverlayHelp.Image")));
      this.btnThermalOverlayHelp.ImageScaling = ToolStripItemImageScaling.None;
      this.btnThermalOverlayHelp.ImageTransparentColor = System.Drawing.Color.White;
      this.btnThermalOverlayHelp.Name = "btnThermalOverlayHelp";
      this.btnThermalOverlayHelp.Size = new System.Drawing.Size(23, 22);
      this.btnThermalOverlayHelp.ToolTipText = "thermal overlay help";
      this.btnThermalOverlayHelp.Click += new System.EventHandler(this.btnThermalOverlayHelp_Click);
      // 
      // label4
      // 
      this.label4.Location = new System.Drawing.Point(5, 133);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(PANEL_MIN_HEIGHT, 13);
      this.label4.TabIndex = 103;
      this.label4.Text = "min:";
      this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // chkOverlayShow
      // 
      this.chkOverlayShow.AutoCheck = false;
      this.chkOverlayShow.AutoSize = true;
      this.chkOverlayShow.Location = new System.Drawing.Point(8, 29);
      this.chkOverlayShow.Name = "chkOverlayShow";
      this.chkOverlayShow.Size = new System.Drawing.Size(53, 17);
      this.chkOverlayShow.TabIndex = 0;
      this.chkOverlayShow.Text = "Show";
      this.chkOverlayShow.UseVisualStyleBackColor = true;
      this.chkOverlayShow.Click += new System.EventHandler(this.chkOverlayShow_Click);
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(5, 105);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(PANEL_MIN_HEIGHT, 13);
      this.label1.TabIndex = 102;
      this.label1.Text = "max:";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // btnRefreshOverlay
      // 
      this.btnRefreshOverlay.Location = new System.Drawing.Point(8, 160);
      this.btnRefreshOverlay.Name = "btnRefreshOverlay";
      this.btnRefreshOverlay.Size = new System.Drawing.Size(PANEL_CURSOR_HEIGHT, 23);
      this.btnRefreshOverlay.TabIndex = 1;
      this.btnRefreshOverlay.Text = "Refresh";
      this.btnRefreshOverlay.UseVisualStyleBackColor = true;
      this.btnRefreshOverlay.Click += new System.EventHandler(this.btnRefreshOverlay_Click);
      // 
      // trbOverlayMax
      // 
      this.trbOverlayMax.AutoSize = false;
      this.trbOverlayMax.BackColor = System.Drawing.SystemColors.Control;
      this.trbOverlayMax.LargeChange = 4;
      this.trbOverlayMax.Location = new System.Drawing.Point(62, 102);
      this.trbOverlayMax.Maximum = 0;
      this.trbOverlayMax.Minimum = -360;
      this.trbOverlayMax.Name = "trbOverlayMax";
      this.trbOverlayMax.Size = new System.Drawing.Size(200, 25);
      this.trbOverlayMax.TabIndex = 3;
      this.trbOverlayMax.TickFrequency = 10;
      this.trbOverlayMax.TickStyle = System.Windows.Forms.TickStyle.None;
      this.trbOverlayMax.ValueChanged += new System.EventHandler(this.trbOverlayMax_ValueChanged);
      // 
      // trbOverlayMin
      // 
      this.trbOverlayMin.AutoSize = false;
      this.trbOverlayMin.BackColor = System.Drawing.SystemColors.Control;
      this.trbOverlayMin.LargeChange = 4;
      this.trbOverlayMin.Location = new System.Drawing.Point(62, 130);
      this.trbOverlayMin.Maximum = 0;
      this.trbOverlayMin.Minimum = -360;
      this.trbOverlayMin.Name = "trbOverlayMin";
      this.trbOverlayMin.Size = new System.Drawing.Size(200, 25);
      this.trbOverlayMin.TabIndex = 4;
      this.trbOverlayMin.TickFrequency = 10;
      this.trbOverlayMin.TickStyle = System.Windows.Forms.TickStyle.None;
      this.trbOverlayMin.ValueChanged += new System.EventHandler(this.trbOverlayMin_ValueChanged);
      // 
      // tstTools
      // 
      this.tstTools.GripStyle = ToolStripGripStyle.Hidden;
      this.tstTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel9,
            this.btnSetupHelp,
            this.btnLargeImageSize,
            this.sepZoomButtons,
            this.toolStripLabel8,
            this.btnZoomHelp,
            this.btnZoomIn,
            this.btnZoomOut,
            this.btnZoomOutFull,
            this.lblZoomLevel,
            this.btnPan});
      this.tstTools.Location = new System.Drawing.Point(0, 24);
      this.tstTools.Name = "tstTools";
      this.tstTools.Size = new System.Drawing.Size(884, 25);
      this.tstTools.TabIndex = 0;
      this.tstTools.Text = "ToolStrip1";
      // 
      // toolStripLabel9
      // 
      this.toolStripLabel9.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
      this.toolStripLabel9.Name = "toolStripLabel9";
      this.toolStripLabel9.Size = new System.Drawing.Size(37, 22);
      this.toolStripLabel9.Text = "Setup";
      // 
      // btnSetupHelp
      // 
      this.btnSetupHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnSetupHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnSetupHelp.Image")));
      this.btnSetupHelp.ImageScaling = ToolStripItemImageScaling.None;
      this.btnSetupHelp.ImageTransparentColor = System.Drawing.Color.White;
      this.btnSetupHelp.Name = "btnSetupHelp";
      this.btnSetupHelp.Size = new System.Drawing.Size(23, 22);
      this.btnSetupHelp.ToolTipText = "setup help";
      this.btnSetupHelp.Click += new System.EventHandler(this.btnSetupHelp_Click);
      // 
      // btnLargeImageSize
      // 
      this.btnLargeImageSize.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnLargeImageSize.Image = ((System.Drawing.Image)(resources.GetObject("btnLargeImageSize.Image")));
      this.btnLargeImageSize.ImageScaling = ToolStripItemImageScaling.None;
      this.btnLargeImageSize.ImageTransparentColor = System.Drawing.Color.White;
      this.btnLargeImageSize.Name = "btnLargeImageSize";
      this.btnLargeImageSize.Size = new System.Drawing.Size(23, 22);
      this.btnLargeImageSize.Text = "ToolStripButton2";
      this.btnLargeImageSize.ToolTipText = "image size";
      this.btnLargeImageSize.Click += new System.EventHandler(this.btnLargeImageSize_Click);
      // 
      // sepZoomButtons
      // 
      this.sepZoomButtons.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
      this.sepZoomButtons.Name = "sepZoomButtons";
      this.sepZoomButtons.Size = new System.Drawing.Size(6, 25);
      // 
      // toolStripLabel8
      // 
      this.toolStripLabel8.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
      this.toolStripLabel8.Name = "toolStripLabel8";
      this.toolStripLabel8.Size = new System.Drawing.Size(39, 22);
      this.toolStripLabel8.Text = "Zoom";
      // 
      // btnZoomHelp
      // 
      this.btnZoomHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnZoomHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomHelp.Image")));
      this.btnZoomHelp.ImageScaling = ToolStripItemImageScaling.None;
      this.btnZoomHelp.ImageTransparentColor = System.Drawing.Color.White;
      this.btnZoomHelp.Name = "btnZoomHelp";
      this.btnZoomHelp.Size = new System.Drawing.Size(23, 22);
      this.btnZoomHelp.ToolTipText = "setup help";
      this.btnZoomHelp.Click += new System.EventHandler(this.btnZoomHelp_Click);
      // 
      // btnZoomIn
      // 
      this.btnZoomIn.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.Image")));
      this.btnZoomIn.ImageScaling = ToolStripItemImageScaling.None;
      this.btnZoomIn.ImageTransparentColor = System.Drawing.Color.White;
      this.btnZoomIn.Name = "btnZoomIn";
      this.btnZoomIn.Size = new System.Drawing.Size(23, 22);
      this.btnZoomIn.ToolTipText = "zoom in";
      this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
      // 
      // btnZoomOut
      // 
      this.btnZoomOut.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.Image")));
      this.btnZoomOut.ImageScaling = ToolStripItemImageScaling.None;
      this.btnZoomOut.ImageTransparentColor = System.Drawing.Color.White;
      this.btnZoomOut.Name = "btnZoomOut";
      this.btnZoomOut.Size = new System.Drawing.Size(23, 22);
      this.btnZoomOut.ToolTipText = "zoom out";
      this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
      // 
      // btnZoomOutFull
      // 
      this.btnZoomOutFull.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnZoomOutFull.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomOutFull.Image")));
      this.btnZoomOutFull.ImageScaling = ToolStripItemImageScaling.None;
      this.btnZoomOutFull.ImageTransparentColor = System.Drawing.Color.White;
      this.btnZoomOutFull.Name = "btnZoomOutFull";
      this.btnZoomOutFull.Size = new System.Drawing.Size(23, 22);
      this.btnZoomOutFull.ToolTipText = "zoom out completely";
      this.btnZoomOutFull.Click += new System.EventHandler(this.btnZoomOutFull_Click);
      // 
      // lblZoomLevel
      // 
      this.lblZoomLevel.AutoSize = false;
      this.lblZoomLevel.BackColor = System.Drawing.SystemColors.Control;
      this.lblZoomLevel.Name = "lblZoomLevel";
      this.lblZoomLevel.Size = new System.Drawing.Size(40, 15);
      this.lblZoomLevel.Text = "4.5x";
      this.lblZoomLevel.ToolTipText = "current zoom level";
      // 
      // btnPan
      // 
      this.btnPan.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.btnPan.Image = ((System.Drawing.Image)(resources.GetObject("btnPan.Image")));
      this.btnPan.ImageScaling = ToolStripItemImageScaling.None;
      this.btnPan.ImageTransparentColor = System.Drawing.Color.White;
      this.btnPan.Name = "btnPan";
      this.btnPan.Size = new System.Drawing.Size(23, 22);
      this.btnPan.ToolTipText = "pan";
      this.btnPan.Click += new System.EventHandler(this.btnPan_Click);
      // 
      // cmsForm
      // 
      this.cmsForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsAutoScale});
      this.cmsForm.Name = "cmsForm";
      this.cmsForm.Size = new System.Drawing.Size(131, 26);
      // 
      // cmsAutoScale
      // 
      this.cmsAutoScale.Name = "cmsAutoScale";
      this.cmsAutoScale.Size = new System.Drawing.Size(130, 22);
      this.cmsAutoScale.Text = "&Auto Scale";
      this.cmsAutoScale.Click += new System.EventHandler(this.cmsAutoScale_Click);
      // 
      // vLitPhase
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(884, 747);
      this.ContextMenuStrip = this.cmsForm;
      this.Controls.Add(this.tstTools);
      this.Controls.Add(this.panOverlay);
      this.Controls.Add(this.panDisplay);
      this.Controls.Add(this.panOffset);
      this.Controls.Add(this.panNoise);
      this.Controls.Add(this.panRegion);
      this.Controls.Add(this.panSlider);
      this.Controls.Add(this.panCursor);
      this.Controls.Add(this.picPalette);
      this.Controls.Add(this.mstLitPhase);
      this.Controls.Add(this.picPaletteScale);
      this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
      this.KeyPreview = true;
      this.MainMenuStrip = this.mstLitPhase;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "vLitPhase";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Lock-in Phase Image";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vLitPhase_FormClosing);
      this.FormClosed += new FormClosedEventHandler(this.vLitPhase_FormClosed);
      this.Load += new System.EventHandler(this.vLitPhase_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vLitPhase_KeyDown);
      this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vLitPhase_KeyPress);
      this.MouseEnter += new System.EventHandler(this.vLitPhase_MouseEnter);
      ((System.ComponentModel.ISupportInitialize)(this.picPalette)).EndInit();
      this.panOffset.ResumeLayout(false);
      this.panOffset.PerformLayout();
      this.tstOffsetPanel.ResumeLayout(false);
      this.tstOffsetPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudPhaseOffset)).EndInit();
      this.panNoise.ResumeLayout(false);
      this.panNoise.PerformLayout();
      this.tstNoisePanel.ResumeLayout(false);
      this.tstNoisePanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudNoiseThreshold)).EndInit();
      this.panRegion.ResumeLayout(false);
      this.panRegion.PerformLayout();
      this.cusToolStrip1.ResumeLayout(false);
      this.cusToolStrip1.PerformLayout();
      this.tstRegPanel.ResumeLayout(false);
      this.tstRegPanel.PerformLayout();
      this.tstRegionTools.ResumeLayout(false);
      this.tstRegionTools.PerformLayout();
      this.panSlider.ResumeLayout(false);
      this.panSlider.PerformLayout();
      this.tstSliderPanel.ResumeLayout(false);
      this.tstSliderPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picSliderHi)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picSliderLow)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picSliderScale)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudSliderMax)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudSliderMin)).EndInit();
      this.panCursor.ResumeLayout(false);
      this.panCursor.PerformLayout();
      this.tstCursorPanel.ResumeLayout(false);
      this.tstCursorPanel.PerformLayout();
      this.mstLitPhase.ResumeLayout(false);
      this.mstLitPhase.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picPaletteScale)).EndInit();
      this.panOverlay.ResumeLayout(false);
      this.panOverlay.PerformLayout();
      this.tstOverlayPanel.ResumeLayout(false);
      this.tstOverlayPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trbOverlayMax)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trbOverlayMin)).EndInit();
      this.tstTools.ResumeLayout(false);
      this.tstTools.PerformLayout();
      this.cmsForm.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

		}
	}
}
