namespace Ixromex.nvLitUi
{
    partial class vLitUi: System.Windows.Forms.Form
    {
        [System.Diagnostics.DebuggerStepThrough]
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vLitUi));
            this.picPalette = new System.Windows.Forms.PictureBox();
            this.StaFileInfo = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblTestFileDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblTestFileTitle = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblSpacer4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.imlExpandCollapse = new System.Windows.Forms.ImageList(this.components);
            this.panDisplay = new System.Windows.Forms.Panel();
            this.imlOnOff = new System.Windows.Forms.ImageList(this.components);
            this.imlOnOffLarge = new System.Windows.Forms.ImageList(this.components);
            this.picPaletteScale = new System.Windows.Forms.PictureBox();
            this.panTestInfo = new CustomPanel.cusPanel();
            this.tstInfoPanel = new CustomToolStrip.cusToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.btnInfoExpandCollapse = new System.Windows.Forms.ToolStripButton();
            this.btnTestInfoHelp = new System.Windows.Forms.ToolStripButton();
            this.lblRejected = new System.Windows.Forms.Label();
            this.Label16 = new System.Windows.Forms.Label();
            this.lblInitializeCycles = new System.Windows.Forms.Label();
            this.Label17 = new System.Windows.Forms.Label();
            this.Label21 = new System.Windows.Forms.Label();
            this.lblNoiseReal = new System.Windows.Forms.Label();
            this.Label18 = new System.Windows.Forms.Label();
            this.lblNoiseTheory = new System.Windows.Forms.Label();
            this.Label20 = new System.Windows.Forms.Label();
            this.lblAccepted = new System.Windows.Forms.Label();
            this.lbl141 = new System.Windows.Forms.Label();
            this.lbl131 = new System.Windows.Forms.Label();
            this.panTesting = new CustomPanel.cusPanel();
            this.picStateLow = new System.Windows.Forms.PictureBox();
            this.picStateHi = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tstTestingPanel = new CustomToolStrip.cusToolStrip();
            this.toolStripLabel15 = new System.Windows.Forms.ToolStripLabel();
            this.btnTestExpandCollapse = new System.Windows.Forms.ToolStripButton();
            this.btnTestingHelp = new System.Windows.Forms.ToolStripButton();
            this.btnTestStatus = new System.Windows.Forms.Button();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.lblTimeElapsed = new System.Windows.Forms.Label();
            this.lblFilledBins = new System.Windows.Forms.Label();
            this.proFilledBins = new System.Windows.Forms.ProgressBar();
            this.btnClearTestData = new System.Windows.Forms.Button();
            this.lblCyclesCompleted = new System.Windows.Forms.Label();
            this.panCycleSequence = new CustomPanel.cusPanel();
            this.lblLockinSeqImage = new System.Windows.Forms.Label();
            this.btnCycleImageRight = new System.Windows.Forms.Button();
            this.btnCycleImageLeft = new System.Windows.Forms.Button();
            this.btnShowCycleImage = new System.Windows.Forms.Button();
            this.trbCycleImage = new System.Windows.Forms.TrackBar();
            this.tstCycleSequencePanel = new CustomToolStrip.cusToolStrip();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.btnCycleExpandCollapse = new System.Windows.Forms.ToolStripButton();
            this.btnCycleSeqHelp = new System.Windows.Forms.ToolStripButton();
            this.panSinglePhase = new CustomPanel.cusPanel();
            this.lblSinglePhaseAngle = new System.Windows.Forms.Label();
            this.btnSingleRight = new System.Windows.Forms.Button();
            this.btnSingleLeft = new System.Windows.Forms.Button();
            this.btnShowSingle = new System.Windows.Forms.Button();
            this.trbSinglePhaseAngle = new System.Windows.Forms.TrackBar();
            this.tstSinglePhasePanel = new CustomToolStrip.cusToolStrip();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.btnSingleExpandCollapse = new System.Windows.Forms.ToolStripButton();
            this.btnSinglePhaseHelp = new System.Windows.Forms.ToolStripButton();
            this.panUpdate = new CustomPanel.cusPanel();
            this.btnShowAmplitude = new System.Windows.Forms.Button();
            this.btnShowPhase = new System.Windows.Forms.Button();
            this.chkUpdatePhase = new System.Windows.Forms.CheckBox();
            this.radUpdateAmplitude = new System.Windows.Forms.RadioButton();
            this.radUpdateSingle = new System.Windows.Forms.RadioButton();
            this.tstUpdatePanel = new CustomToolStrip.cusToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.btnResultExpandCollapse = new System.Windows.Forms.ToolStripButton();
            this.btnUpdateHelp = new System.Windows.Forms.ToolStripButton();
            this.lblOverlayRange = new System.Windows.Forms.Label();
            this.trbOverlayRange = new System.Windows.Forms.TrackBar();
            this.chkOverlayShow = new System.Windows.Forms.CheckBox();
            this.panCursor = new CustomPanel.cusPanel();
            this.tstCursorPanel = new CustomToolStrip.cusToolStrip();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.btnCursorExpandCollapse = new System.Windows.Forms.ToolStripButton();
            this.btnCursorInfoHelp = new System.Windows.Forms.ToolStripButton();
            this.lblCursorTempDeg = new System.Windows.Forms.Label();
            this.lblCursorPosition = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.lblCursorVal = new System.Windows.Forms.Label();
            this.panRegion = new CustomPanel.cusPanel();
            this.lblHotSpotLoc = new System.Windows.Forms.Label();
            this.tstRegMeasTools = new CustomToolStrip.cusToolStrip();
            this.btnRegColorBlack = new System.Windows.Forms.ToolStripButton();
            this.btnShowScaleLegend = new System.Windows.Forms.ToolStripButton();
            this.btnShowCenter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.btnMeasure = new System.Windows.Forms.ToolStripButton();
            this.btnHotSpotLoc = new System.Windows.Forms.ToolStripButton();
            this.tstRegionPanel = new CustomToolStrip.cusToolStrip();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.btnRegExpandCollapse = new System.Windows.Forms.ToolStripButton();
            this.btnRegToolsHelp = new System.Windows.Forms.ToolStripButton();
            this.tstRegionTools = new CustomToolStrip.cusToolStrip();
            this.btnPointer = new System.Windows.Forms.ToolStripButton();
            this.sepRegionShapeButtons = new System.Windows.Forms.ToolStripSeparator();
            this.btnPoint = new System.Windows.Forms.ToolStripButton();
            this.btnLine = new System.Windows.Forms.ToolStripButton();
            this.btnRectangle = new System.Windows.Forms.ToolStripButton();
            this.btnEllipse = new System.Windows.Forms.ToolStripButton();
            this.btnPolyline = new System.Windows.Forms.ToolStripButton();
            this.btnPolygon = new System.Windows.Forms.ToolStripButton();
            this.sepRegionDelete = new System.Windows.Forms.ToolStripSeparator();
            this.btnDeleteRegion = new System.Windows.Forms.ToolStripButton();
            this.radTransferPhase = new System.Windows.Forms.RadioButton();
            this.radTransferMain = new System.Windows.Forms.RadioButton();
            this.btnSendRegion = new System.Windows.Forms.Button();
            this.btnGetRegion = new System.Windows.Forms.Button();
            this.lblTempMeanDeg = new System.Windows.Forms.Label();
            this.lblMaxVal = new System.Windows.Forms.Label();
            this.lblTempMinDeg = new System.Windows.Forms.Label();
            this.Label9 = new System.Windows.Forms.Label();
            this.lblTempMaxDeg = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.lblMeanVal = new System.Windows.Forms.Label();
            this.lblMinVal = new System.Windows.Forms.Label();
            this.Label8 = new System.Windows.Forms.Label();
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
            this.mstLitUI = new CustomMenuStrip.cusMenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenTest = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveTest = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAdvSaveExp = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExportWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportImageTemperature = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTestSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInst = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLockinRelays = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAdvancedSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuLargeImageSize = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSetupHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowAmplitude = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowPhase = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowSingle = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowCycleImage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuShowHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransfer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransferImage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransferOverlayAsImage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransferOverlayAsOverlay = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransferSequence = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuTransferHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDefectDepth = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpOverview = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHelpTesting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpTestingSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpTestingPerformTest = new System.Windows.Forms.ToolStripMenuItem();
            this.panOverlay = new CustomPanel.cusPanel();
            this.chkOverlayPic = new System.Windows.Forms.CheckBox();
            this.chkOverlayContrast = new System.Windows.Forms.CheckBox();
            this.btnAutoScale = new System.Windows.Forms.Button();
            this.btnRefreshOverlay = new System.Windows.Forms.Button();
            this.btnOverlayScale = new System.Windows.Forms.Button();
            this.tstOverlayPanel = new CustomToolStrip.cusToolStrip();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.btnOverlayExpandCollapse = new System.Windows.Forms.ToolStripButton();
            this.btnThermalOverlayHelp = new System.Windows.Forms.ToolStripButton();
            this.tstTools = new CustomToolStrip.cusToolStrip();
            this.toolStripLabel10 = new System.Windows.Forms.ToolStripLabel();
            this.btnFileHelp = new System.Windows.Forms.ToolStripButton();
            this.btnOpenTest = new System.Windows.Forms.ToolStripButton();
            this.btnSaveTest = new System.Windows.Forms.ToolStripButton();
            this.sepSetupButtons = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel9 = new System.Windows.Forms.ToolStripLabel();
            this.btnSetupHelp = new System.Windows.Forms.ToolStripButton();
            this.btnTestSetup = new System.Windows.Forms.ToolStripButton();
            this.btnInst = new System.Windows.Forms.ToolStripButton();
            this.btnLockinRelays = new System.Windows.Forms.ToolStripButton();
            this.btnAdvancedSettings = new System.Windows.Forms.ToolStripButton();
            this.btnLargeImageSize = new System.Windows.Forms.ToolStripButton();
            this.sepToolsButtons = new System.Windows.Forms.ToolStripSeparator();
            this.lblToolsButtons = new System.Windows.Forms.ToolStripLabel();
            this.btnDefectDepth = new System.Windows.Forms.ToolStripButton();
            this.sepZoomButtons = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel8 = new System.Windows.Forms.ToolStripLabel();
            this.btnZoomHelp = new System.Windows.Forms.ToolStripButton();
            this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.btnZoomOutFull = new System.Windows.Forms.ToolStripButton();
            this.lblZoomLevel = new System.Windows.Forms.ToolStripLabel();
            this.btnPan = new System.Windows.Forms.ToolStripButton();
            this.cmsForm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsOpenTest = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSaveTest = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsAutoScale = new System.Windows.Forms.ToolStripMenuItem();
            this.staTestInfo = new System.Windows.Forms.StatusStrip();
            this.btnStatusHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblFrequency = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblResolution = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblCurrent = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblVoltage = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblPower = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblResistance = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.picPalette)).BeginInit();
            this.StaFileInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPaletteScale)).BeginInit();
            this.panTestInfo.SuspendLayout();
            this.tstInfoPanel.SuspendLayout();
            this.panTesting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStateLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStateHi)).BeginInit();
            this.tstTestingPanel.SuspendLayout();
            this.panCycleSequence.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbCycleImage)).BeginInit();
            this.tstCycleSequencePanel.SuspendLayout();
            this.panSinglePhase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbSinglePhaseAngle)).BeginInit();
            this.tstSinglePhasePanel.SuspendLayout();
            this.panUpdate.SuspendLayout();
            this.tstUpdatePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbOverlayRange)).BeginInit();
            this.panCursor.SuspendLayout();
            this.tstCursorPanel.SuspendLayout();
            this.panRegion.SuspendLayout();
            this.tstRegMeasTools.SuspendLayout();
            this.tstRegionPanel.SuspendLayout();
            this.tstRegionTools.SuspendLayout();
            this.panSlider.SuspendLayout();
            this.tstSliderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSliderHi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSliderLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSliderScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSliderMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSliderMin)).BeginInit();
            this.mstLitUI.SuspendLayout();
            this.panOverlay.SuspendLayout();
            this.tstOverlayPanel.SuspendLayout();
            this.tstTools.SuspendLayout();
            this.cmsForm.SuspendLayout();
            this.staTestInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // picPalette
            // 
            this.picPalette.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPalette.Location = new System.Drawing.Point(654, 56);
            this.picPalette.Name = "picPalette";
            this.picPalette.Size = new System.Drawing.Size(17, PANEL_SLIDER_HEIGHT);
            this.picPalette.TabIndex = 84;
            this.picPalette.TabStop = false;
            // 
            // StaFileInfo
            // 
            this.StaFileInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel2,
            this.lblTestFileDate,
            this.lblTestFileTitle,
            this.lblSpacer4});
            this.StaFileInfo.Location = new System.Drawing.Point(0, 789);
            this.StaFileInfo.Name = "StaFileInfo";
            this.StaFileInfo.Size = new System.Drawing.Size(884, 22);
            this.StaFileInfo.SizingGrip = false;
            this.StaFileInfo.TabIndex = 96;
            this.StaFileInfo.Text = "StatusStrip2";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.AutoSize = false;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(103, 17);
            this.toolStripStatusLabel2.Text = "File Info:";
            this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTestFileDate
            // 
            this.lblTestFileDate.AutoSize = false;
            this.lblTestFileDate.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.lblTestFileDate.Name = "lblTestFileDate";
            this.lblTestFileDate.Size = new System.Drawing.Size(120, 17);
            this.lblTestFileDate.Text = "02/12/16 3:34:34 PM";
            this.lblTestFileDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTestFileTitle
            // 
            this.lblTestFileTitle.Margin = new System.Windows.Forms.Padding(20, 3, 0, 2);
            this.lblTestFileTitle.Name = "lblTestFileTitle";
            this.lblTestFileTitle.Size = new System.Drawing.Size(84, 17);
            this.lblTestFileTitle.Text = "testFiletitle.olit";
            // 
            // lblSpacer4
            // 
            this.lblSpacer4.AutoSize = false;
            this.lblSpacer4.Name = "lblSpacer4";
            this.lblSpacer4.Size = new System.Drawing.Size(10, 17);
            // 
            // imlExpandCollapse
            // 
            this.imlExpandCollapse.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlExpandCollapse.ImageStream")));
            this.imlExpandCollapse.TransparentColor = System.Drawing.Color.Transparent;
            this.imlExpandCollapse.Images.SetKeyName(0, "collapse.ico");
            this.imlExpandCollapse.Images.SetKeyName(1, "expand.ico");
            // 
            // panDisplay
            // 
            this.panDisplay.BackColor = System.Drawing.Color.Black;
            this.panDisplay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panDisplay.Location = new System.Drawing.Point(8, 56);
            this.panDisplay.Name = "panDisplay";
            this.panDisplay.Size = new System.Drawing.Size(640, PANEL_SLIDER_HEIGHT);
            this.panDisplay.TabIndex = 93;
            this.panDisplay.Click += new System.EventHandler(this.panDisplay_Click);
            this.panDisplay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panDisplay_MouseDown);
            this.panDisplay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panDisplay_MouseMove);
            // 
            // imlOnOff
            // 
            this.imlOnOff.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlOnOff.ImageStream")));
            this.imlOnOff.TransparentColor = System.Drawing.Color.Transparent;
            this.imlOnOff.Images.SetKeyName(0, "green-led-off.jpg");
            this.imlOnOff.Images.SetKeyName(1, "green-led-on.jpg");
            // 
            // imlOnOffLarge
            // 
            this.imlOnOffLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlOnOffLarge.ImageStream")));
            this.imlOnOffLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.imlOnOffLarge.Images.SetKeyName(0, "off-large.jpg");
            this.imlOnOffLarge.Images.SetKeyName(1, "on-large.jpg");
            // 
            // picPaletteScale
            // 
            this.picPaletteScale.Location = new System.Drawing.Point(668, 109);
            this.picPaletteScale.Name = "picPaletteScale";
            this.picPaletteScale.Size = new System.Drawing.Size(60, 357);
            this.picPaletteScale.TabIndex = 94;
            this.picPaletteScale.TabStop = false;
            // 
            // panTestInfo
            // 
            this.panTestInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panTestInfo.Controls.Add(this.tstInfoPanel);
            this.panTestInfo.Controls.Add(this.lblRejected);
            this.panTestInfo.Controls.Add(this.Label16);
            this.panTestInfo.Controls.Add(this.lblInitializeCycles);
            this.panTestInfo.Controls.Add(this.Label17);
            this.panTestInfo.Controls.Add(this.Label21);
            this.panTestInfo.Controls.Add(this.lblNoiseReal);
            this.panTestInfo.Controls.Add(this.Label18);
            this.panTestInfo.Controls.Add(this.lblNoiseTheory);
            this.panTestInfo.Controls.Add(this.Label20);
            this.panTestInfo.Controls.Add(this.lblAccepted);
            this.panTestInfo.Controls.Add(this.lbl141);
            this.panTestInfo.Controls.Add(this.lbl131);
            this.panTestInfo.Location = new System.Drawing.Point(8, 659);
            this.panTestInfo.Name = "panTestInfo";
            this.panTestInfo.Size = new System.Drawing.Size(290, 100);
            this.panTestInfo.TabIndex = 2;
            this.panTestInfo.MouseLeave += new System.EventHandler(this.panTestInfo_MouseLeave);
            this.panTestInfo.MouseHover += new System.EventHandler(this.panTestInfo_MouseHover);
            // 
            // tstInfoPanel
            // 
            this.tstInfoPanel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstInfoPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.btnInfoExpandCollapse,
            this.btnTestInfoHelp});
            this.tstInfoPanel.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tstInfoPanel.Location = new System.Drawing.Point(0, 0);
            this.tstInfoPanel.Name = "tstInfoPanel";
            this.tstInfoPanel.Size = new System.Drawing.Size(288, 25);
            this.tstInfoPanel.TabIndex = 130;
            this.tstInfoPanel.Text = "ToolStrip1";
            this.tstInfoPanel.MouseHover += new System.EventHandler(this.tstInfoPanel_MouseHover);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(51, 22);
            this.toolStripLabel1.Text = "Test Info";
            // 
            // btnInfoExpandCollapse
            // 
            this.btnInfoExpandCollapse.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnInfoExpandCollapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnInfoExpandCollapse.Image = ((System.Drawing.Image)(resources.GetObject("btnInfoExpandCollapse.Image")));
            this.btnInfoExpandCollapse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnInfoExpandCollapse.ImageTransparentColor = System.Drawing.Color.White;
            this.btnInfoExpandCollapse.Name = "btnInfoExpandCollapse";
            this.btnInfoExpandCollapse.Size = new System.Drawing.Size(23, 22);
            this.btnInfoExpandCollapse.Click += new System.EventHandler(this.btnInfoExpandCollapse_Click);
            // 
            // btnTestInfoHelp
            // 
            this.btnTestInfoHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTestInfoHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnTestInfoHelp.Image")));
            this.btnTestInfoHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnTestInfoHelp.ImageTransparentColor = System.Drawing.Color.White;
            this.btnTestInfoHelp.Name = "btnTestInfoHelp";
            this.btnTestInfoHelp.Size = new System.Drawing.Size(23, 22);
            this.btnTestInfoHelp.ToolTipText = "test info help";
            this.btnTestInfoHelp.Click += new System.EventHandler(this.btnTestInfoHelp_Click);
            // 
            // lblRejected
            // 
            this.lblRejected.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRejected.Location = new System.Drawing.Point(64, 78);
            this.lblRejected.Name = "lblRejected";
            this.lblRejected.Size = new System.Drawing.Size(60, 15);
            this.lblRejected.TabIndex = 9;
            this.lblRejected.Text = "1000";
            this.lblRejected.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.Location = new System.Drawing.Point(130, 57);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(71, 13);
            this.Label16.TabIndex = 10;
            this.Label16.Text = "Noise (image)";
            // 
            // lblInitializeCycles
            // 
            this.lblInitializeCycles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblInitializeCycles.Location = new System.Drawing.Point(64, 29);
            this.lblInitializeCycles.Name = "lblInitializeCycles";
            this.lblInitializeCycles.Size = new System.Drawing.Size(40, 15);
            this.lblInitializeCycles.TabIndex = 5;
            this.lblInitializeCycles.Text = "100";
            this.lblInitializeCycles.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label17
            // 
            this.Label17.AutoSize = true;
            this.Label17.Location = new System.Drawing.Point(256, 57);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(22, 13);
            this.Label17.TabIndex = 129;
            this.Label17.Text = "mK";
            this.Label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label21
            // 
            this.Label21.AutoSize = true;
            this.Label21.Location = new System.Drawing.Point(8, PANEL_MIN_HEIGHT);
            this.Label21.Name = "Label21";
            this.Label21.Size = new System.Drawing.Size(55, 13);
            this.Label21.TabIndex = 4;
            this.Label21.Text = "Init Cycles";
            // 
            // lblNoiseReal
            // 
            this.lblNoiseReal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNoiseReal.Location = new System.Drawing.Point(203, 56);
            this.lblNoiseReal.Name = "lblNoiseReal";
            this.lblNoiseReal.Size = new System.Drawing.Size(PANEL_CURSOR_HEIGHT, 15);
            this.lblNoiseReal.TabIndex = 11;
            this.lblNoiseReal.Text = "100.000";
            this.lblNoiseReal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label18
            // 
            this.Label18.AutoSize = true;
            this.Label18.Location = new System.Drawing.Point(256, 79);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(22, 13);
            this.Label18.TabIndex = 127;
            this.Label18.Text = "mK";
            this.Label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNoiseTheory
            // 
            this.lblNoiseTheory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNoiseTheory.Location = new System.Drawing.Point(203, 78);
            this.lblNoiseTheory.Name = "lblNoiseTheory";
            this.lblNoiseTheory.Size = new System.Drawing.Size(PANEL_CURSOR_HEIGHT, 15);
            this.lblNoiseTheory.TabIndex = 13;
            this.lblNoiseTheory.Text = "100.000";
            this.lblNoiseTheory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label20
            // 
            this.Label20.AutoSize = true;
            this.Label20.Location = new System.Drawing.Point(129, 79);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(72, 13);
            this.Label20.TabIndex = 12;
            this.Label20.Text = "Noise (theory)";
            // 
            // lblAccepted
            // 
            this.lblAccepted.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAccepted.Location = new System.Drawing.Point(64, 55);
            this.lblAccepted.Name = "lblAccepted";
            this.lblAccepted.Size = new System.Drawing.Size(60, 15);
            this.lblAccepted.TabIndex = 7;
            this.lblAccepted.Text = "1000000";
            this.lblAccepted.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl141
            // 
            this.lbl141.AutoSize = true;
            this.lbl141.Location = new System.Drawing.Point(13, 79);
            this.lbl141.Name = "lbl141";
            this.lbl141.Size = new System.Drawing.Size(PANEL_CURSOR_HEIGHT, 13);
            this.lbl141.TabIndex = 8;
            this.lbl141.Text = "Rejected";
            // 
            // lbl131
            // 
            this.lbl131.AutoSize = true;
            this.lbl131.Location = new System.Drawing.Point(10, 56);
            this.lbl131.Name = "lbl131";
            this.lbl131.Size = new System.Drawing.Size(53, 13);
            this.lbl131.TabIndex = 6;
            this.lbl131.Text = "Accepted";
            // 
            // panTesting
            // 
            this.panTesting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panTesting.Controls.Add(this.picStateLow);
            this.panTesting.Controls.Add(this.picStateHi);
            this.panTesting.Controls.Add(this.label10);
            this.panTesting.Controls.Add(this.label4);
            this.panTesting.Controls.Add(this.tstTestingPanel);
            this.panTesting.Controls.Add(this.btnTestStatus);
            this.panTesting.Controls.Add(this.Label2);
            this.panTesting.Controls.Add(this.Label6);
            this.panTesting.Controls.Add(this.lblTimeElapsed);
            this.panTesting.Controls.Add(this.lblFilledBins);
            this.panTesting.Controls.Add(this.proFilledBins);
            this.panTesting.Controls.Add(this.btnClearTestData);
            this.panTesting.Controls.Add(this.lblCyclesCompleted);
            this.panTesting.Location = new System.Drawing.Point(8, 544);
            this.panTesting.Name = "panTesting";
            this.panTesting.Size = new System.Drawing.Size(290, 110);
            this.panTesting.TabIndex = 1;
            this.panTesting.MouseLeave += new System.EventHandler(this.panTest_MouseLeave);
            this.panTesting.MouseHover += new System.EventHandler(this.panTest_MouseHover);
            // 
            // picStateLow
            // 
            this.picStateLow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picStateLow.Image = ((System.Drawing.Image)(resources.GetObject("picStateLow.Image")));
            this.picStateLow.Location = new System.Drawing.Point(47, 89);
            this.picStateLow.Name = "picStateLow";
            this.picStateLow.Size = new System.Drawing.Size(16, 16);
            this.picStateLow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picStateLow.TabIndex = 148;
            this.picStateLow.TabStop = false;
            // 
            // picStateHi
            // 
            this.picStateHi.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picStateHi.Image = ((System.Drawing.Image)(resources.GetObject("picStateHi.Image")));
            this.picStateHi.Location = new System.Drawing.Point(25, 89);
            this.picStateHi.Name = "picStateHi";
            this.picStateHi.Size = new System.Drawing.Size(16, 16);
            this.picStateHi.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picStateHi.TabIndex = 147;
            this.picStateHi.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(42, 76);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(27, 13);
            this.label10.TabIndex = 145;
            this.label10.Text = "Low";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 144;
            this.label4.Text = "High";
            // 
            // tstTestingPanel
            // 
            this.tstTestingPanel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstTestingPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel15,
            this.btnTestExpandCollapse,
            this.btnTestingHelp});
            this.tstTestingPanel.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tstTestingPanel.Location = new System.Drawing.Point(0, 0);
            this.tstTestingPanel.Name = "tstTestingPanel";
            this.tstTestingPanel.Size = new System.Drawing.Size(288, 25);
            this.tstTestingPanel.TabIndex = 140;
            this.tstTestingPanel.Text = "ToolStrip1";
            this.tstTestingPanel.MouseHover += new System.EventHandler(this.tstTestPanel_MouseHover);
            // 
            // toolStripLabel15
            // 
            this.toolStripLabel15.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolStripLabel15.Name = "toolStripLabel15";
            this.toolStripLabel15.Size = new System.Drawing.Size(44, 22);
            this.toolStripLabel15.Text = "Testing";
            // 
            // btnTestExpandCollapse
            // 
            this.btnTestExpandCollapse.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnTestExpandCollapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTestExpandCollapse.Image = ((System.Drawing.Image)(resources.GetObject("btnTestExpandCollapse.Image")));
            this.btnTestExpandCollapse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnTestExpandCollapse.ImageTransparentColor = System.Drawing.Color.White;
            this.btnTestExpandCollapse.Name = "btnTestExpandCollapse";
            this.btnTestExpandCollapse.Size = new System.Drawing.Size(23, 22);
            this.btnTestExpandCollapse.Click += new System.EventHandler(this.btnTestExpandCollapse_Click);
            // 
            // btnTestingHelp
            // 
            this.btnTestingHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTestingHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnTestingHelp.Image")));
            this.btnTestingHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnTestingHelp.ImageTransparentColor = System.Drawing.Color.White;
            this.btnTestingHelp.Name = "btnTestingHelp";
            this.btnTestingHelp.Size = new System.Drawing.Size(23, 22);
            this.btnTestingHelp.ToolTipText = "testing help";
            this.btnTestingHelp.Click += new System.EventHandler(this.btnTestingHelp_Click);
            // 
            // btnTestStatus
            // 
            this.btnTestStatus.Image = ((System.Drawing.Image)(resources.GetObject("btnTestStatus.Image")));
            this.btnTestStatus.Location = new System.Drawing.Point(11, 28);
            this.btnTestStatus.Name = "btnTestStatus";
            this.btnTestStatus.Size = new System.Drawing.Size(64, 48);
            this.btnTestStatus.TabIndex = 0;
            this.btnTestStatus.UseVisualStyleBackColor = true;
            this.btnTestStatus.Click += new System.EventHandler(this.btnTestStatus_Click);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(85, 88);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(PANEL_MIN_HEIGHT, 13);
            this.Label2.TabIndex = 16;
            this.Label2.Text = "Time";
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(77, 61);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(38, 13);
            this.Label6.TabIndex = 14;
            this.Label6.Text = "Cycles";
            // 
            // lblTimeElapsed
            // 
            this.lblTimeElapsed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTimeElapsed.Location = new System.Drawing.Point(116, 87);
            this.lblTimeElapsed.Name = "lblTimeElapsed";
            this.lblTimeElapsed.Size = new System.Drawing.Size(60, 15);
            this.lblTimeElapsed.TabIndex = 17;
            this.lblTimeElapsed.Text = "1000";
            this.lblTimeElapsed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFilledBins
            // 
            this.lblFilledBins.AutoSize = true;
            this.lblFilledBins.Location = new System.Drawing.Point(197, 41);
            this.lblFilledBins.Name = "lblFilledBins";
            this.lblFilledBins.Size = new System.Drawing.Size(65, 13);
            this.lblFilledBins.TabIndex = 2;
            this.lblFilledBins.Text = "Cycle: 100%";
            // 
            // proFilledBins
            // 
            this.proFilledBins.Location = new System.Drawing.Point(200, 55);
            this.proFilledBins.Name = "proFilledBins";
            this.proFilledBins.Size = new System.Drawing.Size(68, 19);
            this.proFilledBins.TabIndex = 3;
            // 
            // btnClearTestData
            // 
            this.btnClearTestData.Location = new System.Drawing.Point(199, 80);
            this.btnClearTestData.Name = "btnClearTestData";
            this.btnClearTestData.Size = new System.Drawing.Size(70, 23);
            this.btnClearTestData.TabIndex = 1;
            this.btnClearTestData.Text = "Clear Test";
            this.btnClearTestData.UseVisualStyleBackColor = true;
            this.btnClearTestData.Click += new System.EventHandler(this.btnClearTestData_Click);
            // 
            // lblCyclesCompleted
            // 
            this.lblCyclesCompleted.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCyclesCompleted.Location = new System.Drawing.Point(116, 60);
            this.lblCyclesCompleted.Name = "lblCyclesCompleted";
            this.lblCyclesCompleted.Size = new System.Drawing.Size(60, 15);
            this.lblCyclesCompleted.TabIndex = 15;
            this.lblCyclesCompleted.Text = "1000000";
            this.lblCyclesCompleted.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panCycleSequence
            // 
            this.panCycleSequence.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panCycleSequence.Controls.Add(this.lblLockinSeqImage);
            this.panCycleSequence.Controls.Add(this.btnCycleImageRight);
            this.panCycleSequence.Controls.Add(this.btnCycleImageLeft);
            this.panCycleSequence.Controls.Add(this.btnShowCycleImage);
            this.panCycleSequence.Controls.Add(this.trbCycleImage);
            this.panCycleSequence.Controls.Add(this.tstCycleSequencePanel);
            this.panCycleSequence.Location = new System.Drawing.Point(454, 659);
            this.panCycleSequence.Name = "panCycleSequence";
            this.panCycleSequence.Size = new System.Drawing.Size(145, 100);
            this.panCycleSequence.TabIndex = 6;
            this.panCycleSequence.MouseLeave += new System.EventHandler(this.panCycleSequence_MouseLeave);
            this.panCycleSequence.MouseHover += new System.EventHandler(this.panCycleSequence_MouseHover);
            // 
            // lblLockinSeqImage
            // 
            this.lblLockinSeqImage.Location = new System.Drawing.Point(7, 31);
            this.lblLockinSeqImage.Name = "lblLockinSeqImage";
            this.lblLockinSeqImage.Size = new System.Drawing.Size(113, 18);
            this.lblLockinSeqImage.TabIndex = 0;
            this.lblLockinSeqImage.Text = "Image #: 3 of 30";
            this.lblLockinSeqImage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCycleImageRight
            // 
            this.btnCycleImageRight.Location = new System.Drawing.Point(109, 71);
            this.btnCycleImageRight.Name = "btnCycleImageRight";
            this.btnCycleImageRight.Size = new System.Drawing.Size(25, 23);
            this.btnCycleImageRight.TabIndex = 3;
            this.btnCycleImageRight.Text = ">";
            this.btnCycleImageRight.UseVisualStyleBackColor = true;
            this.btnCycleImageRight.Click += new System.EventHandler(this.btnCycleImageRight_Click);
            // 
            // btnCycleImageLeft
            // 
            this.btnCycleImageLeft.Location = new System.Drawing.Point(78, 71);
            this.btnCycleImageLeft.Name = "btnCycleImageLeft";
            this.btnCycleImageLeft.Size = new System.Drawing.Size(25, 23);
            this.btnCycleImageLeft.TabIndex = 2;
            this.btnCycleImageLeft.Text = "<";
            this.btnCycleImageLeft.UseVisualStyleBackColor = true;
            this.btnCycleImageLeft.Click += new System.EventHandler(this.btnCycleImageLeft_Click);
            // 
            // btnShowCycleImage
            // 
            this.btnShowCycleImage.Location = new System.Drawing.Point(10, 71);
            this.btnShowCycleImage.Name = "btnShowCycleImage";
            this.btnShowCycleImage.Size = new System.Drawing.Size(PANEL_CURSOR_HEIGHT, 23);
            this.btnShowCycleImage.TabIndex = 1;
            this.btnShowCycleImage.Text = "Show";
            this.btnShowCycleImage.UseVisualStyleBackColor = true;
            this.btnShowCycleImage.Click += new System.EventHandler(this.btnShowCycleImage_Click);
            // 
            // trbCycleImage
            // 
            this.trbCycleImage.BackColor = System.Drawing.SystemColors.Control;
            this.trbCycleImage.LargeChange = 1;
            this.trbCycleImage.Location = new System.Drawing.Point(0, 47);
            this.trbCycleImage.Maximum = 0;
            this.trbCycleImage.Minimum = -60;
            this.trbCycleImage.Name = "trbCycleImage";
            this.trbCycleImage.Size = new System.Drawing.Size(143, 45);
            this.trbCycleImage.TabIndex = 0;
            this.trbCycleImage.TickFrequency = 4;
            this.trbCycleImage.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbCycleImage.ValueChanged += new System.EventHandler(this.trbCycleImage_ValueChanged);
            // 
            // tstCycleSequencePanel
            // 
            this.tstCycleSequencePanel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstCycleSequencePanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel4,
            this.btnCycleExpandCollapse,
            this.btnCycleSeqHelp});
            this.tstCycleSequencePanel.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tstCycleSequencePanel.Location = new System.Drawing.Point(0, 0);
            this.tstCycleSequencePanel.Name = "tstCycleSequencePanel";
            this.tstCycleSequencePanel.Size = new System.Drawing.Size(143, 25);
            this.tstCycleSequencePanel.TabIndex = 62;
            this.tstCycleSequencePanel.Text = "ToolStrip1";
            this.tstCycleSequencePanel.MouseHover += new System.EventHandler(this.tstCycleSequencePanel_MouseHover);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(58, 22);
            this.toolStripLabel4.Text = "Cycle Seq";
            // 
            // btnCycleExpandCollapse
            // 
            this.btnCycleExpandCollapse.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnCycleExpandCollapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCycleExpandCollapse.Image = ((System.Drawing.Image)(resources.GetObject("btnCycleExpandCollapse.Image")));
            this.btnCycleExpandCollapse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCycleExpandCollapse.ImageTransparentColor = System.Drawing.Color.White;
            this.btnCycleExpandCollapse.Name = "btnCycleExpandCollapse";
            this.btnCycleExpandCollapse.Size = new System.Drawing.Size(23, 22);
            this.btnCycleExpandCollapse.Click += new System.EventHandler(this.btnCycleExpandCollapse_Click);
            // 
            // btnCycleSeqHelp
            // 
            this.btnCycleSeqHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCycleSeqHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnCycleSeqHelp.Image")));
            this.btnCycleSeqHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCycleSeqHelp.ImageTransparentColor = System.Drawing.Color.White;
            this.btnCycleSeqHelp.Name = "btnCycleSeqHelp";
            this.btnCycleSeqHelp.Size = new System.Drawing.Size(23, 22);
            this.btnCycleSeqHelp.ToolTipText = "cycle sequence help";
            this.btnCycleSeqHelp.Click += new System.EventHandler(this.btnCycleSeqHelp_Click);
            // 
            // panSinglePhase
            // 
            this.panSinglePhase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panSinglePhase.Controls.Add(this.lblSinglePhaseAngle);
            this.panSinglePhase.Controls.Add(this.btnSingleRight);
            this.panSinglePhase.Controls.Add(this.btnSingleLeft);
            this.panSinglePhase.Controls.Add(this.btnShowSingle);
            this.panSinglePhase.Controls.Add(this.trbSinglePhaseAngle);
            this.panSinglePhase.Controls.Add(this.tstSinglePhasePanel);
            this.panSinglePhase.Location = new System.Drawing.Point(304, 659);
            this.panSinglePhase.Name = "panSinglePhase";
            this.panSinglePhase.Size = new System.Drawing.Size(145, 100);
            this.panSinglePhase.TabIndex = 4;
            this.panSinglePhase.MouseLeave += new System.EventHandler(this.panSinglePhase_MouseLeave);
            this.panSinglePhase.MouseHover += new System.EventHandler(this.panSinglePhase_MouseHover);
            // 
            // lblSinglePhaseAngle
            // 
            this.lblSinglePhaseAngle.Location = new System.Drawing.Point(6, 31);
            this.lblSinglePhaseAngle.Name = "lblSinglePhaseAngle";
            this.lblSinglePhaseAngle.Size = new System.Drawing.Size(130, 18);
            this.lblSinglePhaseAngle.TabIndex = 0;
            this.lblSinglePhaseAngle.Text = "Phase Angle: -90°";
            this.lblSinglePhaseAngle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSingleRight
            // 
            this.btnSingleRight.Location = new System.Drawing.Point(109, 71);
            this.btnSingleRight.Name = "btnSingleRight";
            this.btnSingleRight.Size = new System.Drawing.Size(25, 23);
            this.btnSingleRight.TabIndex = 3;
            this.btnSingleRight.Text = ">";
            this.btnSingleRight.UseVisualStyleBackColor = true;
            this.btnSingleRight.Click += new System.EventHandler(this.btnSingleRight_Click);
            // 
            // btnSingleLeft
            // 
            this.btnSingleLeft.Location = new System.Drawing.Point(78, 71);
            this.btnSingleLeft.Name = "btnSingleLeft";
            this.btnSingleLeft.Size = new System.Drawing.Size(25, 23);
            this.btnSingleLeft.TabIndex = 2;
            this.btnSingleLeft.Text = "<";
            this.btnSingleLeft.UseVisualStyleBackColor = true;
            this.btnSingleLeft.Click += new System.EventHandler(this.btnSingleLeft_Click);
            // 
            // btnShowSingle
            // 
            this.btnShowSingle.Location = new System.Drawing.Point(9, 71);
            this.btnShowSingle.Name = "btnShowSingle";
            this.btnShowSingle.Size = new System.Drawing.Size(PANEL_CURSOR_HEIGHT, 23);
            this.btnShowSingle.TabIndex = 1;
            this.btnShowSingle.Text = "Show";
            this.btnShowSingle.UseVisualStyleBackColor = true;
            this.btnShowSingle.Click += new System.EventHandler(this.btnShowSingle_Click);
            // 
            // trbSinglePhaseAngle
            // 
            this.trbSinglePhaseAngle.BackColor = System.Drawing.SystemColors.Control;
            this.trbSinglePhaseAngle.LargeChange = 1;
            this.trbSinglePhaseAngle.Location = new System.Drawing.Point(0, 47);
            this.trbSinglePhaseAngle.Maximum = 0;
            this.trbSinglePhaseAngle.Minimum = -60;
            this.trbSinglePhaseAngle.Name = "trbSinglePhaseAngle";
            this.trbSinglePhaseAngle.Size = new System.Drawing.Size(143, 45);
            this.trbSinglePhaseAngle.TabIndex = 0;
            this.trbSinglePhaseAngle.TickFrequency = 4;
            this.trbSinglePhaseAngle.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbSinglePhaseAngle.ValueChanged += new System.EventHandler(this.trbSinglePhaseAngle_ValueChanged);
            // 
            // tstSinglePhasePanel
            // 
            this.tstSinglePhasePanel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstSinglePhasePanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel3,
            this.btnSingleExpandCollapse,
            this.btnSinglePhaseHelp});
            this.tstSinglePhasePanel.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tstSinglePhasePanel.Location = new System.Drawing.Point(0, 0);
            this.tstSinglePhasePanel.Name = "tstSinglePhasePanel";
            this.tstSinglePhasePanel.Size = new System.Drawing.Size(143, 25);
            this.tstSinglePhasePanel.TabIndex = 62;
            this.tstSinglePhasePanel.Text = "ToolStrip1";
            this.tstSinglePhasePanel.MouseHover += new System.EventHandler(this.tstSinglePhasePanel_MouseHover);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(73, 22);
            this.toolStripLabel3.Text = "Single Phase";
            // 
            // btnSingleExpandCollapse
            // 
            this.btnSingleExpandCollapse.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnSingleExpandCollapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSingleExpandCollapse.Image = ((System.Drawing.Image)(resources.GetObject("btnSingleExpandCollapse.Image")));
            this.btnSingleExpandCollapse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSingleExpandCollapse.ImageTransparentColor = System.Drawing.Color.White;
            this.btnSingleExpandCollapse.Name = "btnSingleExpandCollapse";
            this.btnSingleExpandCollapse.Size = new System.Drawing.Size(23, 22);
            this.btnSingleExpandCollapse.Click += new System.EventHandler(this.btnSingleExpandCollapse_Click);
            // 
            // btnSinglePhaseHelp
            // 
            this.btnSinglePhaseHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSinglePhaseHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnSinglePhaseHelp.Image")));
            this.btnSinglePhaseHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSinglePhaseHelp.ImageTransparentColor = System.Drawing.Color.White;
            this.btnSinglePhaseHelp.Name = "btnSinglePhaseHelp";
            this.btnSinglePhaseHelp.Size = new System.Drawing.Size(23, 22);
            this.btnSinglePhaseHelp.ToolTipText = "single phase image help";
            this.btnSinglePhaseHelp.Click += new System.EventHandler(this.btnSinglePhaseHelp_Click);
            // 
            // panUpdate
            // 
            this.panUpdate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panUpdate.Controls.Add(this.btnShowAmplitude);
            this.panUpdate.Controls.Add(this.btnShowPhase);
            this.panUpdate.Controls.Add(this.chkUpdatePhase);
            this.panUpdate.Controls.Add(this.radUpdateAmplitude);
            this.panUpdate.Controls.Add(this.radUpdateSingle);
            this.panUpdate.Controls.Add(this.tstUpdatePanel);
            this.panUpdate.Location = new System.Drawing.Point(304, 544);
            this.panUpdate.Name = "panUpdate";
            this.panUpdate.Size = new System.Drawing.Size(145, 110);
            this.panUpdate.TabIndex = 3;
            this.panUpdate.MouseLeave += new System.EventHandler(this.panUpdate_MouseLeave);
            this.panUpdate.MouseHover += new System.EventHandler(this.panUpdate_MouseHover);
            // 
            // btnShowAmplitude
            // 
            this.btnShowAmplitude.Location = new System.Drawing.Point(10, 81);
            this.btnShowAmplitude.Name = "btnShowAmplitude";
            this.btnShowAmplitude.Size = new System.Drawing.Size(70, 23);
            this.btnShowAmplitude.TabIndex = 3;
            this.btnShowAmplitude.Text = "Amplitude";
            this.btnShowAmplitude.UseVisualStyleBackColor = true;
            this.btnShowAmplitude.Click += new System.EventHandler(this.btnShowAmplitude_Click);
            // 
            // btnShowPhase
            // 
            this.btnShowPhase.Location = new System.Drawing.Point(86, 81);
            this.btnShowPhase.Name = "btnShowPhase";
            this.btnShowPhase.Size = new System.Drawing.Size(PANEL_CURSOR_HEIGHT, 23);
            this.btnShowPhase.TabIndex = 4;
            this.btnShowPhase.Text = "Phase";
            this.btnShowPhase.UseVisualStyleBackColor = true;
            this.btnShowPhase.Click += new System.EventHandler(this.btnShowPhase_Click);
            // 
            // chkUpdatePhase
            // 
            this.chkUpdatePhase.AutoCheck = false;
            this.chkUpdatePhase.AutoSize = true;
            this.chkUpdatePhase.Location = new System.Drawing.Point(86, 48);
            this.chkUpdatePhase.Name = "chkUpdatePhase";
            this.chkUpdatePhase.Size = new System.Drawing.Size(56, 17);
            this.chkUpdatePhase.TabIndex = 2;
            this.chkUpdatePhase.Text = "Phase";
            this.chkUpdatePhase.UseVisualStyleBackColor = true;
            this.chkUpdatePhase.Click += new System.EventHandler(this.chkUpdatePhase_Click);
            // 
            // radUpdateAmplitude
            // 
            this.radUpdateAmplitude.AutoCheck = false;
            this.radUpdateAmplitude.AutoSize = true;
            this.radUpdateAmplitude.Location = new System.Drawing.Point(10, 47);
            this.radUpdateAmplitude.Name = "radUpdateAmplitude";
            this.radUpdateAmplitude.Size = new System.Drawing.Size(71, 17);
            this.radUpdateAmplitude.TabIndex = 1;
            this.radUpdateAmplitude.TabStop = true;
            this.radUpdateAmplitude.Text = "Amplitude";
            this.radUpdateAmplitude.UseVisualStyleBackColor = true;
            this.radUpdateAmplitude.Click += new System.EventHandler(this.radUpdateAmplitude_Click);
            // 
            // radUpdateSingle
            // 
            this.radUpdateSingle.AutoCheck = false;
            this.radUpdateSingle.AutoSize = true;
            this.radUpdateSingle.Location = new System.Drawing.Point(10, 28);
            this.radUpdateSingle.Name = "radUpdateSingle";
            this.radUpdateSingle.Size = new System.Drawing.Size(87, 17);
            this.radUpdateSingle.TabIndex = 0;
            this.radUpdateSingle.TabStop = true;
            this.radUpdateSingle.Text = "Single Phase";
            this.radUpdateSingle.UseVisualStyleBackColor = true;
            this.radUpdateSingle.Click += new System.EventHandler(this.radUpdateSingle_Click);
            // 
            // tstUpdatePanel
            // 
            this.tstUpdatePanel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstUpdatePanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.btnResultExpandCollapse,
            this.btnUpdateHelp});
            this.tstUpdatePanel.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tstUpdatePanel.Location = new System.Drawing.Point(0, 0);
            this.tstUpdatePanel.Name = "tstUpdatePanel";
            this.tstUpdatePanel.Size = new System.Drawing.Size(143, 25);
            this.tstUpdatePanel.TabIndex = 61;
            this.tstUpdatePanel.Text = "ToolStrip1";
            this.tstUpdatePanel.MouseHover += new System.EventHandler(this.tstUpdatePanel_MouseHover);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(45, 22);
            this.toolStripLabel2.Text = "Update";
            // 
            // btnResultExpandCollapse
            // 
            this.btnResultExpandCollapse.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnResultExpandCollapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnResultExpandCollapse.Image = ((System.Drawing.Image)(resources.GetObject("btnResultExpandCollapse.Image")));
            this.btnResultExpandCollapse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnResultExpandCollapse.ImageTransparentColor = System.Drawing.Color.White;
            this.btnResultExpandCollapse.Name = "btnResultExpandCollapse";
            this.btnResultExpandCollapse.Size = new System.Drawing.Size(23, 22);
            this.btnResultExpandCollapse.Click += new System.EventHandler(this.btnResultsExpandCollapse_Click);
            // 
            // btnUpdateHelp
            // 
            this.btnUpdateHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUpdateHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateHelp.Image")));
            this.btnUpdateHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnUpdateHelp.ImageTransparentColor = System.Drawing.Color.White;
            this.btnUpdateHelp.Name = "btnUpdateHelp";
            this.btnUpdateHelp.Size = new System.Drawing.Size(23, 22);
            this.btnUpdateHelp.ToolTipText = "display results help";
            this.btnUpdateHelp.Click += new System.EventHandler(this.btnUpdateHelp_Click);
            // 
            // lblOverlayRange
            // 
            this.lblOverlayRange.AutoSize = true;
            this.lblOverlayRange.Location = new System.Drawing.Point(69, 46);
            this.lblOverlayRange.Name = "lblOverlayRange";
            this.lblOverlayRange.Size = new System.Drawing.Size(65, 13);
            this.lblOverlayRange.TabIndex = 64;
            this.lblOverlayRange.Text = "Range: 50%";
            this.lblOverlayRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // trbOverlayRange
            // 
            this.trbOverlayRange.BackColor = System.Drawing.SystemColors.Control;
            this.trbOverlayRange.LargeChange = 1;
            this.trbOverlayRange.Location = new System.Drawing.Point(0, 60);
            this.trbOverlayRange.Maximum = 100;
            this.trbOverlayRange.Name = "trbOverlayRange";
            this.trbOverlayRange.Size = new System.Drawing.Size(143, 45);
            this.trbOverlayRange.TabIndex = 2;
            this.trbOverlayRange.TickFrequency = 10;
            this.trbOverlayRange.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbOverlayRange.Value = 20;
            this.trbOverlayRange.ValueChanged += new System.EventHandler(this.trbOverlayRange_ValueChanged);
            // 
            // chkOverlayShow
            // 
            this.chkOverlayShow.AutoCheck = false;
            this.chkOverlayShow.AutoSize = true;
            this.chkOverlayShow.Location = new System.Drawing.Point(8, 28);
            this.chkOverlayShow.Name = "chkOverlayShow";
            this.chkOverlayShow.Size = new System.Drawing.Size(53, 17);
            this.chkOverlayShow.TabIndex = 0;
            this.chkOverlayShow.Text = "Show";
            this.chkOverlayShow.UseVisualStyleBackColor = true;
            this.chkOverlayShow.Click += new System.EventHandler(this.chkOverlayShow_Click);
            // 
            // panCursor
            // 
            this.panCursor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panCursor.Controls.Add(this.tstCursorPanel);
            this.panCursor.Controls.Add(this.lblCursorTempDeg);
            this.panCursor.Controls.Add(this.lblCursorPosition);
            this.panCursor.Controls.Add(this.Label1);
            this.panCursor.Controls.Add(this.Label5);
            this.panCursor.Controls.Add(this.lblCursorVal);
            this.panCursor.Location = new System.Drawing.Point(605, 544);
            this.panCursor.Name = "panCursor";
            this.panCursor.Size = new System.Drawing.Size(270, PANEL_CURSOR_HEIGHT);
            this.panCursor.TabIndex = 7;
            this.panCursor.MouseLeave += new System.EventHandler(this.panCursor_MouseLeave);
            this.panCursor.MouseHover += new System.EventHandler(this.panCursor_MouseHover);
            // 
            // tstCursorPanel
            // 
            this.tstCursorPanel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstCursorPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel5,
            this.btnCursorExpandCollapse,
            this.btnCursorInfoHelp});
            this.tstCursorPanel.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tstCursorPanel.Location = new System.Drawing.Point(0, 0);
            this.tstCursorPanel.Name = "tstCursorPanel";
            this.tstCursorPanel.Size = new System.Drawing.Size(268, 25);
            this.tstCursorPanel.TabIndex = 63;
            this.tstCursorPanel.Text = "ToolStrip1";
            this.tstCursorPanel.MouseHover += new System.EventHandler(this.tstCursorPanel_MouseHover);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(66, 22);
            this.toolStripLabel5.Text = "Cursor Info";
            // 
            // btnCursorExpandCollapse
            // 
            this.btnCursorExpandCollapse.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnCursorExpandCollapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCursorExpandCollapse.Image = ((System.Drawing.Image)(resources.GetObject("btnCursorExpandCollapse.Image")));
            this.btnCursorExpandCollapse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCursorExpandCollapse.ImageTransparentColor = System.Drawing.Color.White;
            this.btnCursorExpandCollapse.Name = "btnCursorExpandCollapse";
            this.btnCursorExpandCollapse.Size = new System.Drawing.Size(23, 22);
            this.btnCursorExpandCollapse.Click += new System.EventHandler(this.btnCursorExpandCollapse_Click);
            // 
            // btnCursorInfoHelp
            // 
            this.btnCursorInfoHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCursorInfoHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnCursorInfoHelp.Image")));
            this.btnCursorInfoHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCursorInfoHelp.ImageTransparentColor = System.Drawing.Color.White;
            this.btnCursorInfoHelp.Name = "btnCursorInfoHelp";
            this.btnCursorInfoHelp.Size = new System.Drawing.Size(23, 22);
            this.btnCursorInfoHelp.ToolTipText = "cursor info help";
            this.btnCursorInfoHelp.Click += new System.EventHandler(this.btnCursorInfoHelp_Click);
            // 
            // lblCursorTempDeg
            // 
            this.lblCursorTempDeg.AutoSize = true;
            this.lblCursorTempDeg.Location = new System.Drawing.Point(100, 28);
            this.lblCursorTempDeg.Name = "lblCursorTempDeg";
            this.lblCursorTempDeg.Size = new System.Drawing.Size(22, 13);
            this.lblCursorTempDeg.TabIndex = 2;
            this.lblCursorTempDeg.Text = "mK";
            this.lblCursorTempDeg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCursorPosition
            // 
            this.lblCursorPosition.BackColor = System.Drawing.Color.Transparent;
            this.lblCursorPosition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCursorPosition.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCursorPosition.Location = new System.Drawing.Point(189, 28);
            this.lblCursorPosition.Name = "lblCursorPosition";
            this.lblCursorPosition.Size = new System.Drawing.Size(60, 15);
            this.lblCursorPosition.TabIndex = 4;
            this.lblCursorPosition.Text = "320,240";
            this.lblCursorPosition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(140, 28);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(48, 13);
            this.Label1.TabIndex = 3;
            this.Label1.Text = "Location";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(13, 28);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(34, 13);
            this.Label5.TabIndex = 0;
            this.Label5.Text = "Temp";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCursorVal
            // 
            this.lblCursorVal.BackColor = System.Drawing.Color.Transparent;
            this.lblCursorVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCursorVal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCursorVal.Location = new System.Drawing.Point(48, 28);
            this.lblCursorVal.Name = "lblCursorVal";
            this.lblCursorVal.Size = new System.Drawing.Size(PANEL_CURSOR_HEIGHT, 15);
            this.lblCursorVal.TabIndex = 1;
            this.lblCursorVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panRegion
            // 
            this.panRegion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panRegion.Controls.Add(this.lblHotSpotLoc);
            this.panRegion.Controls.Add(this.tstRegMeasTools);
            this.panRegion.Controls.Add(this.tstRegionPanel);
            this.panRegion.Controls.Add(this.tstRegionTools);
            this.panRegion.Controls.Add(this.radTransferPhase);
            this.panRegion.Controls.Add(this.radTransferMain);
            this.panRegion.Controls.Add(this.btnSendRegion);
            this.panRegion.Controls.Add(this.btnGetRegion);
            this.panRegion.Controls.Add(this.lblTempMeanDeg);
            this.panRegion.Controls.Add(this.lblMaxVal);
            this.panRegion.Controls.Add(this.lblTempMinDeg);
            this.panRegion.Controls.Add(this.Label9);
            this.panRegion.Controls.Add(this.lblTempMaxDeg);
            this.panRegion.Controls.Add(this.Label7);
            this.panRegion.Controls.Add(this.lblMeanVal);
            this.panRegion.Controls.Add(this.lblMinVal);
            this.panRegion.Controls.Add(this.Label8);
            this.panRegion.Location = new System.Drawing.Point(605, 599);
            this.panRegion.Name = "panRegion";
            this.panRegion.Size = new System.Drawing.Size(270, PANEL_REGION_HEIGHT);
            this.panRegion.TabIndex = 8;
            this.panRegion.MouseLeave += new System.EventHandler(this.panRegion_MouseLeave);
            this.panRegion.MouseHover += new System.EventHandler(this.panRegion_MouseHover);
            // 
            // lblHotSpotLoc
            // 
            this.lblHotSpotLoc.AutoSize = true;
            this.lblHotSpotLoc.Location = new System.Drawing.Point(138, 57);
            this.lblHotSpotLoc.Name = "lblHotSpotLoc";
            this.lblHotSpotLoc.Size = new System.Drawing.Size(118, 13);
            this.lblHotSpotLoc.TabIndex = 67;
            this.lblHotSpotLoc.Text = "hot spot loc instructions";
            // 
            // tstRegMeasTools
            // 
            this.tstRegMeasTools.Dock = System.Windows.Forms.DockStyle.None;
            this.tstRegMeasTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstRegMeasTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRegColorBlack,
            this.btnShowScaleLegend,
            this.btnShowCenter,
            this.toolStripSeparator10,
            this.btnMeasure,
            this.btnHotSpotLoc});
            this.tstRegMeasTools.Location = new System.Drawing.Point(11, 53);
            this.tstRegMeasTools.Name = "tstRegMeasTools";
            this.tstRegMeasTools.Size = new System.Drawing.Size(124, 25);
            this.tstRegMeasTools.TabIndex = 66;
            this.tstRegMeasTools.Text = "ToolStrip2";
            // 
            // btnRegColorBlack
            // 
            this.btnRegColorBlack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRegColorBlack.Image = ((System.Drawing.Image)(resources.GetObject("btnRegColorBlack.Image")));
            this.btnRegColorBlack.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRegColorBlack.ImageTransparentColor = System.Drawing.Color.White;
            this.btnRegColorBlack.Name = "btnRegColorBlack";
            this.btnRegColorBlack.Size = new System.Drawing.Size(23, 22);
            this.btnRegColorBlack.ToolTipText = "invert region color";
            this.btnRegColorBlack.Click += new System.EventHandler(this.btnRegColorBlack_Click);
            // 
            // btnShowScaleLegend
            // 
            this.btnShowScaleLegend.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowScaleLegend.Image = ((System.Drawing.Image)(resources.GetObject("btnShowScaleLegend.Image")));
            this.btnShowScaleLegend.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnShowScaleLegend.ImageTransparentColor = System.Drawing.Color.White;
            this.btnShowScaleLegend.Name = "btnShowScaleLegend";
            this.btnShowScaleLegend.Size = new System.Drawing.Size(23, 22);
            this.btnShowScaleLegend.ToolTipText = "show scale legend";
            this.btnShowScaleLegend.Click += new System.EventHandler(this.btnShowScaleLegend_Click);
            // 
            // btnShowCenter
            // 
            this.btnShowCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowCenter.Image = ((System.Drawing.Image)(resources.GetObject("btnShowCenter.Image")));
            this.btnShowCenter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnShowCenter.ImageTransparentColor = System.Drawing.Color.White;
            this.btnShowCenter.Name = "btnShowCenter";
            this.btnShowCenter.Size = new System.Drawing.Size(23, 22);
            this.btnShowCenter.ToolTipText = "show image center";
            this.btnShowCenter.Click += new System.EventHandler(this.btnShowCenter_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // btnMeasure
            // 
            this.btnMeasure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMeasure.Image = ((System.Drawing.Image)(resources.GetObject("btnMeasure.Image")));
            this.btnMeasure.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnMeasure.ImageTransparentColor = System.Drawing.Color.White;
            this.btnMeasure.Name = "btnMeasure";
            this.btnMeasure.Size = new System.Drawing.Size(23, 22);
            this.btnMeasure.ToolTipText = "measure";
            this.btnMeasure.Click += new System.EventHandler(this.btnMeasure_Click);
            // 
            // btnHotSpotLoc
            // 
            this.btnHotSpotLoc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnHotSpotLoc.Image = ((System.Drawing.Image)(resources.GetObject("btnHotSpotLoc.Image")));
            this.btnHotSpotLoc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnHotSpotLoc.ImageTransparentColor = System.Drawing.Color.White;
            this.btnHotSpotLoc.Name = "btnHotSpotLoc";
            this.btnHotSpotLoc.Size = new System.Drawing.Size(23, 22);
            this.btnHotSpotLoc.ToolTipText = "locate hot spot";
            this.btnHotSpotLoc.Click += new System.EventHandler(this.btnHotSpotLoc_Click);
            // 
            // tstRegionPanel
            // 
            this.tstRegionPanel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstRegionPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel6,
            this.btnRegExpandCollapse,
            this.btnRegToolsHelp});
            this.tstRegionPanel.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tstRegionPanel.Location = new System.Drawing.Point(0, 0);
            this.tstRegionPanel.Name = "tstRegionPanel";
            this.tstRegionPanel.Size = new System.Drawing.Size(268, 25);
            this.tstRegionPanel.TabIndex = 64;
            this.tstRegionPanel.Text = "ToolStrip1";
            this.tstRegionPanel.MouseHover += new System.EventHandler(this.tstRegionPanel_MouseHover);
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(74, 22);
            this.toolStripLabel6.Text = "Region Tools";
            // 
            // btnRegExpandCollapse
            // 
            this.btnRegExpandCollapse.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnRegExpandCollapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRegExpandCollapse.Image = ((System.Drawing.Image)(resources.GetObject("btnRegExpandCollapse.Image")));
            this.btnRegExpandCollapse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRegExpandCollapse.ImageTransparentColor = System.Drawing.Color.White;
            this.btnRegExpandCollapse.Name = "btnRegExpandCollapse";
            this.btnRegExpandCollapse.Size = new System.Drawing.Size(23, 22);
            this.btnRegExpandCollapse.Click += new System.EventHandler(this.btnRegExpandCollapse_Click);
            // 
            // btnRegToolsHelp
            // 
            this.btnRegToolsHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRegToolsHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnRegToolsHelp.Image")));
            this.btnRegToolsHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRegToolsHelp.ImageTransparentColor = System.Drawing.Color.White;
            this.btnRegToolsHelp.Name = "btnRegToolsHelp";
            this.btnRegToolsHelp.Size = new System.Drawing.Size(23, 22);
            this.btnRegToolsHelp.ToolTipText = "region tools help";
            this.btnRegToolsHelp.Click += new System.EventHandler(this.btnRegToolsHelp_Click);
            // 
            // tstRegionTools
            // 
            this.tstRegionTools.Dock = System.Windows.Forms.DockStyle.None;
            this.tstRegionTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstRegionTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPointer,
            this.sepRegionShapeButtons,
            this.btnPoint,
            this.btnLine,
            this.btnRectangle,
            this.btnEllipse,
            this.btnPolyline,
            this.btnPolygon,
            this.sepRegionDelete,
            this.btnDeleteRegion});
            this.tstRegionTools.Location = new System.Drawing.Point(11, 28);
            this.tstRegionTools.Name = "tstRegionTools";
            this.tstRegionTools.Size = new System.Drawing.Size(199, 25);
            this.tstRegionTools.TabIndex = 20;
            this.tstRegionTools.Text = "ToolStrip2";
            // 
            // btnPointer
            // 
            this.btnPointer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPointer.Image = ((System.Drawing.Image)(resources.GetObject("btnPointer.Image")));
            this.btnPointer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPointer.ImageTransparentColor = System.Drawing.Color.White;
            this.btnPointer.Name = "btnPointer";
            this.btnPointer.Size = new System.Drawing.Size(23, 22);
            this.btnPointer.ToolTipText = "select";
            this.btnPointer.Click += new System.EventHandler(this.btnPointer_Click);
            // 
            // sepRegionShapeButtons
            // 
            this.sepRegionShapeButtons.Name = "sepRegionShapeButtons";
            this.sepRegionShapeButtons.Size = new System.Drawing.Size(6, 25);
            // 
            // btnPoint
            // 
            this.btnPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPoint.Image = ((System.Drawing.Image)(resources.GetObject("btnPoint.Image")));
            this.btnPoint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPoint.ImageTransparentColor = System.Drawing.Color.White;
            this.btnPoint.Name = "btnPoint";
            this.btnPoint.Size = new System.Drawing.Size(23, 22);
            this.btnPoint.ToolTipText = "point";
            this.btnPoint.Click += new System.EventHandler(this.btnPoint_Click);
            // 
            // btnLine
            // 
            this.btnLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLine.Image = ((System.Drawing.Image)(resources.GetObject("btnLine.Image")));
            this.btnLine.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnLine.ImageTransparentColor = System.Drawing.Color.White;
            this.btnLine.Name = "btnLine";
            this.btnLine.Size = new System.Drawing.Size(23, 22);
            this.btnLine.ToolTipText = "line";
            this.btnLine.Click += new System.EventHandler(this.btnLine_Click);
            // 
            // btnRectangle
            // 
            this.btnRectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRectangle.Image = ((System.Drawing.Image)(resources.GetObject("btnRectangle.Image")));
            this.btnRectangle.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRectangle.ImageTransparentColor = System.Drawing.Color.White;
            this.btnRectangle.Name = "btnRectangle";
            this.btnRectangle.Size = new System.Drawing.Size(23, 22);
            this.btnRectangle.ToolTipText = "rectangle";
            this.btnRectangle.Click += new System.EventHandler(this.btnRectangle_Click);
            // 
            // btnEllipse
            // 
            this.btnEllipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEllipse.Image = ((System.Drawing.Image)(resources.GetObject("btnEllipse.Image")));
            this.btnEllipse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnEllipse.ImageTransparentColor = System.Drawing.Color.White;
            this.btnEllipse.Name = "btnEllipse";
            this.btnEllipse.Size = new System.Drawing.Size(23, 22);
            this.btnEllipse.ToolTipText = "ellipse";
            this.btnEllipse.Click += new System.EventHandler(this.btnEllipse_Click);
            // 
            // btnPolyline
            // 
            this.btnPolyline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPolyline.Image = ((System.Drawing.Image)(resources.GetObject("btnPolyline.Image")));
            this.btnPolyline.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPolyline.ImageTransparentColor = System.Drawing.Color.White;
            this.btnPolyline.Name = "btnPolyline";
            this.btnPolyline.Size = new System.Drawing.Size(23, 22);
            this.btnPolyline.ToolTipText = "polyline";
            this.btnPolyline.Click += new System.EventHandler(this.btnPolyline_Click);
            // 
            // btnPolygon
            // 
            this.btnPolygon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPolygon.Image = ((System.Drawing.Image)(resources.GetObject("btnPolygon.Image")));
            this.btnPolygon.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPolygon.ImageTransparentColor = System.Drawing.Color.White;
            this.btnPolygon.Name = "btnPolygon";
            this.btnPolygon.Size = new System.Drawing.Size(23, 22);
            this.btnPolygon.ToolTipText = "polygon";
            this.btnPolygon.Click += new System.EventHandler(this.btnPolygon_Click);
            // 
            // sepRegionDelete
            // 
            this.sepRegionDelete.Name = "sepRegionDelete";
            this.sepRegionDelete.Size = new System.Drawing.Size(6, 25);
            // 
            // btnDeleteRegion
            // 
            this.btnDeleteRegion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDeleteRegion.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteRegion.Image")));
            this.btnDeleteRegion.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDeleteRegion.ImageTransparentColor = System.Drawing.Color.White;
            this.btnDeleteRegion.Name = "btnDeleteRegion";
            this.btnDeleteRegion.Size = new System.Drawing.Size(23, 22);
            this.btnDeleteRegion.ToolTipText = "delete region";
            this.btnDeleteRegion.Click += new System.EventHandler(this.btnDeleteRegion_Click);
            // 
            // radTransferPhase
            // 
            this.radTransferPhase.AutoCheck = false;
            this.radTransferPhase.AutoSize = true;
            this.radTransferPhase.Location = new System.Drawing.Point(130, 108);
            this.radTransferPhase.Name = "radTransferPhase";
            this.radTransferPhase.Size = new System.Drawing.Size(129, 17);
            this.radTransferPhase.TabIndex = 1;
            this.radTransferPhase.TabStop = true;
            this.radTransferPhase.Text = "Phase Image Transfer";
            this.radTransferPhase.UseVisualStyleBackColor = true;
            this.radTransferPhase.Click += new System.EventHandler(this.radTransferPhase_Click);
            // 
            // radTransferMain
            // 
            this.radTransferMain.AutoCheck = false;
            this.radTransferMain.AutoSize = true;
            this.radTransferMain.Location = new System.Drawing.Point(130, 90);
            this.radTransferMain.Name = "radTransferMain";
            this.radTransferMain.Size = new System.Drawing.Size(122, 17);
            this.radTransferMain.TabIndex = 0;
            this.radTransferMain.TabStop = true;
            this.radTransferMain.Text = "Main Image Transfer";
            this.radTransferMain.UseVisualStyleBackColor = true;
            this.radTransferMain.Click += new System.EventHandler(this.radTransferMain_Click);
            // 
            // btnSendRegion
            // 
            this.btnSendRegion.Location = new System.Drawing.Point(130, 130);
            this.btnSendRegion.Name = "btnSendRegion";
            this.btnSendRegion.Size = new System.Drawing.Size(PANEL_CURSOR_HEIGHT, 23);
            this.btnSendRegion.TabIndex = 2;
            this.btnSendRegion.Text = "Send";
            this.btnSendRegion.UseVisualStyleBackColor = true;
            this.btnSendRegion.Click += new System.EventHandler(this.btnSendRegion_Click);
            // 
            // btnGetRegion
            // 
            this.btnGetRegion.Location = new System.Drawing.Point(186, 130);
            this.btnGetRegion.Name = "btnGetRegion";
            this.btnGetRegion.Size = new System.Drawing.Size(PANEL_CURSOR_HEIGHT, 23);
            this.btnGetRegion.TabIndex = 3;
            this.btnGetRegion.Text = "Get";
            this.btnGetRegion.UseVisualStyleBackColor = true;
            this.btnGetRegion.Click += new System.EventHandler(this.btnGetRegion_Click);
            // 
            // lblTempMeanDeg
            // 
            this.lblTempMeanDeg.AutoSize = true;
            this.lblTempMeanDeg.Location = new System.Drawing.Point(94, 133);
            this.lblTempMeanDeg.Name = "lblTempMeanDeg";
            this.lblTempMeanDeg.Size = new System.Drawing.Size(22, 13);
            this.lblTempMeanDeg.TabIndex = 8;
            this.lblTempMeanDeg.Text = "mK";
            this.lblTempMeanDeg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMaxVal
            // 
            this.lblMaxVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMaxVal.Location = new System.Drawing.Point(42, 92);
            this.lblMaxVal.Name = "lblMaxVal";
            this.lblMaxVal.Size = new System.Drawing.Size(PANEL_CURSOR_HEIGHT, 15);
            this.lblMaxVal.TabIndex = 1;
            this.lblMaxVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTempMinDeg
            // 
            this.lblTempMinDeg.AutoSize = true;
            this.lblTempMinDeg.Location = new System.Drawing.Point(94, 112);
            this.lblTempMinDeg.Name = "lblTempMinDeg";
            this.lblTempMinDeg.Size = new System.Drawing.Size(22, 13);
            this.lblTempMinDeg.TabIndex = 5;
            this.lblTempMinDeg.Text = "mK";
            this.lblTempMinDeg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(14, 92);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(27, 13);
            this.Label9.TabIndex = 0;
            this.Label9.Text = "Max";
            this.Label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTempMaxDeg
            // 
            this.lblTempMaxDeg.AutoSize = true;
            this.lblTempMaxDeg.Location = new System.Drawing.Point(94, 92);
            this.lblTempMaxDeg.Name = "lblTempMaxDeg";
            this.lblTempMaxDeg.Size = new System.Drawing.Size(22, 13);
            this.lblTempMaxDeg.TabIndex = 2;
            this.lblTempMaxDeg.Text = "mK";
            this.lblTempMaxDeg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(17, 112);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(24, 13);
            this.Label7.TabIndex = 3;
            this.Label7.Text = "Min";
            this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMeanVal
            // 
            this.lblMeanVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMeanVal.Location = new System.Drawing.Point(42, 132);
            this.lblMeanVal.Name = "lblMeanVal";
            this.lblMeanVal.Size = new System.Drawing.Size(PANEL_CURSOR_HEIGHT, 15);
            this.lblMeanVal.TabIndex = 7;
            this.lblMeanVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMinVal
            // 
            this.lblMinVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMinVal.Location = new System.Drawing.Point(42, 112);
            this.lblMinVal.Name = "lblMinVal";
            this.lblMinVal.Size = new System.Drawing.Size(PANEL_CURSOR_HEIGHT, 15);
            this.lblMinVal.TabIndex = 4;
            this.lblMinVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(7, 132);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(34, 13);
            this.Label8.TabIndex = 6;
            this.Label8.Text = "Mean";
            this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.panSlider.Location = new System.Drawing.Point(725, 56);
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
            this.chkAutoScaleEach.Location = new System.Drawing.Point(10, 83);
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
            this.chkScalePalToRegion.Location = new System.Drawing.Point(8, 106);
            this.chkScalePalToRegion.Name = "chkScalePalToRegion";
            this.chkScalePalToRegion.Size = new System.Drawing.Size(115, 17);
            this.chkScalePalToRegion.TabIndex = 4;
            this.chkScalePalToRegion.Text = "Auto Scale Region";
            this.chkScalePalToRegion.UseVisualStyleBackColor = true;
            this.chkScalePalToRegion.Click += new System.EventHandler(this.chkScalePalToRegion_Click);
            // 
            // tstSliderPanel
            // 
            this.tstSliderPanel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstSliderPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel19,
            this.btnSliderExpandCollapse,
            this.btnPaletteHelp});
            this.tstSliderPanel.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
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
            this.btnSliderExpandCollapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSliderExpandCollapse.Image = ((System.Drawing.Image)(resources.GetObject("btnSliderExpandCollapse.Image")));
            this.btnSliderExpandCollapse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSliderExpandCollapse.ImageTransparentColor = System.Drawing.Color.White;
            this.btnSliderExpandCollapse.Name = "btnSliderExpandCollapse";
            this.btnSliderExpandCollapse.Size = new System.Drawing.Size(23, 22);
            this.btnSliderExpandCollapse.Click += new System.EventHandler(this.btnSliderExpandCollapse_Click);
            // 
            // btnPaletteHelp
            // 
            this.btnPaletteHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPaletteHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnPaletteHelp.Image")));
            this.btnPaletteHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPaletteHelp.ImageTransparentColor = System.Drawing.Color.White;
            this.btnPaletteHelp.Name = "btnPaletteHelp";
            this.btnPaletteHelp.Size = new System.Drawing.Size(23, 22);
            this.btnPaletteHelp.ToolTipText = "color palette help";
            this.btnPaletteHelp.Click += new System.EventHandler(this.btnPaletteHelp_Click);
            // 
            // picSliderHi
            // 
            this.picSliderHi.Image = ((System.Drawing.Image)(resources.GetObject("picSliderHi.Image")));
            this.picSliderHi.Location = new System.Drawing.Point(14, 172);
            this.picSliderHi.Name = "picSliderHi";
            this.picSliderHi.Size = new System.Drawing.Size(40, 20);
            this.picSliderHi.TabIndex = 55;
            this.picSliderHi.TabStop = false;
            this.picSliderHi.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picSliderHi_MouseDown);
            this.picSliderHi.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picSliderHi_MouseMove);
            // 
            // picSliderLow
            // 
            this.picSliderLow.Image = ((System.Drawing.Image)(resources.GetObject("picSliderLow.Image")));
            this.picSliderLow.Location = new System.Drawing.Point(14, 223);
            this.picSliderLow.Name = "picSliderLow";
            this.picSliderLow.Size = new System.Drawing.Size(40, 20);
            this.picSliderLow.TabIndex = 53;
            this.picSliderLow.TabStop = false;
            this.picSliderLow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picSliderLow_MouseDown);
            this.picSliderLow.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picSliderLow_MouseMove);
            // 
            // picSliderScale
            // 
            this.picSliderScale.Location = new System.Drawing.Point(69, 149);
            this.picSliderScale.Name = "picSliderScale";
            this.picSliderScale.Size = new System.Drawing.Size(60, 126);
            this.picSliderScale.TabIndex = 54;
            this.picSliderScale.TabStop = false;
            // 
            // btnSliderAuto
            // 
            this.btnSliderAuto.Location = new System.Drawing.Point(12, 54);
            this.btnSliderAuto.Name = "btnSliderAuto";
            this.btnSliderAuto.Size = new System.Drawing.Size(40, 23);
            this.btnSliderAuto.TabIndex = 0;
            this.btnSliderAuto.Text = "Auto";
            this.btnSliderAuto.UseVisualStyleBackColor = true;
            this.btnSliderAuto.Click += new System.EventHandler(this.btnSliderAuto_Click);
            // 
            // btnSliderFineAdjust
            // 
            this.btnSliderFineAdjust.Location = new System.Drawing.Point(58, 54);
            this.btnSliderFineAdjust.Name = "btnSliderFineAdjust";
            this.btnSliderFineAdjust.Size = new System.Drawing.Size(PANEL_MIN_HEIGHT, 23);
            this.btnSliderFineAdjust.TabIndex = 1;
            this.btnSliderFineAdjust.Text = "In";
            this.btnSliderFineAdjust.UseVisualStyleBackColor = true;
            this.btnSliderFineAdjust.Click += new System.EventHandler(this.btnSliderFineAdjust_Click);
            // 
            // btnSliderCourseAdjust
            // 
            this.btnSliderCourseAdjust.Location = new System.Drawing.Point(94, 54);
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
            this.lblSliderMaxDefault.Size = new System.Drawing.Size(PANEL_CURSOR_HEIGHT, 14);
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
            this.nudSliderMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
            this.lblSliderMinDefault.Size = new System.Drawing.Size(PANEL_CURSOR_HEIGHT, 13);
            this.lblSliderMinDefault.TabIndex = 12;
            this.lblSliderMinDefault.Text = "200.00";
            this.lblSliderMinDefault.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSetSliderDefaults
            // 
            this.btnSetSliderDefaults.Location = new System.Drawing.Point(82, 401);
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
            this.nudSliderMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudSliderMin.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudSliderMin.ValueChanged += new System.EventHandler(this.nudSliderMin_ValueChanged);
            // 
            // mstLitUI
            // 
            this.mstLitUI.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuSetup,
            this.mnuShow,
            this.mnuTransfer,
            this.mnuTools,
            this.mnuHelp});
            this.mstLitUI.Location = new System.Drawing.Point(0, 0);
            this.mstLitUI.Name = "mstLitUI";
            this.mstLitUI.Size = new System.Drawing.Size(884, 24);
            this.mstLitUI.TabIndex = 0;
            this.mstLitUI.Text = "MenuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpenTest,
            this.mnuSaveTest,
            this.toolStripSeparator9,
            this.mnuAdvSaveExp,
            this.ToolStripSeparator3,
            this.mnuExportWindow,
            this.mnuExportImageTemperature,
            this.toolStripSeparator11,
            this.mnuPrint,
            this.mnuPrintPreview,
            this.ToolStripSeparator2,
            this.mnuFileHelp,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(37, 20);
            this.mnuFile.Text = "&File";
            // 
            // mnuOpenTest
            // 
            this.mnuOpenTest.Name = "mnuOpenTest";
            this.mnuOpenTest.Size = new System.Drawing.Size(265, 22);
            this.mnuOpenTest.Text = "&Open Test (olit)";
            this.mnuOpenTest.Click += new System.EventHandler(this.mnuOpenTest_Click);
            // 
            // mnuSaveTest
            // 
            this.mnuSaveTest.Name = "mnuSaveTest";
            this.mnuSaveTest.Size = new System.Drawing.Size(265, 22);
            this.mnuSaveTest.Text = "&Save Test (olit)";
            this.mnuSaveTest.Click += new System.EventHandler(this.mnuSaveTest_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(262, 6);
            // 
            // mnuAdvSaveExp
            // 
            this.mnuAdvSaveExp.Name = "mnuAdvSaveExp";
            this.mnuAdvSaveExp.Size = new System.Drawing.Size(265, 22);
            this.mnuAdvSaveExp.Text = "&Advanced Save and Export ";
            this.mnuAdvSaveExp.Click += new System.EventHandler(this.mnuAdvSaveExp_Click);
            // 
            // ToolStripSeparator3
            // 
            this.ToolStripSeparator3.Name = "ToolStripSeparator3";
            this.ToolStripSeparator3.Size = new System.Drawing.Size(262, 6);
            // 
            // mnuExportWindow
            // 
            this.mnuExportWindow.Name = "mnuExportWindow";
            this.mnuExportWindow.Size = new System.Drawing.Size(265, 22);
            this.mnuExportWindow.Text = "&Export Window (bmp, jpg, png, tif)";
            this.mnuExportWindow.Click += new System.EventHandler(this.mnuExportWindow_Click);
            // 
            // mnuExportImageTemperature
            // 
            this.mnuExportImageTemperature.Name = "mnuExportImageTemperature";
            this.mnuExportImageTemperature.Size = new System.Drawing.Size(265, 22);
            this.mnuExportImageTemperature.Text = "Export Image Temperature (txt, imb)";
            this.mnuExportImageTemperature.Click += new System.EventHandler(this.mnuExportImageTemperature_Click);
            // 
            // mnuPrint
            // 
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Size = new System.Drawing.Size(265, 22);
            this.mnuPrint.Text = "&Print";
            this.mnuPrint.Click += new System.EventHandler(this.mnuPrint_Click);
            // 
            // mnuPrintPreview
            // 
            this.mnuPrintPreview.Name = "mnuPrintPreview";
            this.mnuPrintPreview.Size = new System.Drawing.Size(265, 22);
            this.mnuPrintPreview.Text = "Print and Pre&view";
            this.mnuPrintPreview.Click += new System.EventHandler(this.mnuPrintPreview_Click);
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            this.ToolStripSeparator2.Size = new System.Drawing.Size(262, 6);
            // 
            // mnuFileHelp
            // 
            this.mnuFileHelp.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileHelp.Image")));
            this.mnuFileHelp.Name = "mnuFileHelp";
            this.mnuFileHelp.Size = new System.Drawing.Size(265, 22);
            this.mnuFileHelp.Text = "&Help";
            this.mnuFileHelp.Click += new System.EventHandler(this.mnuFileHelp_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(265, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuSetup
            // 
            this.mnuSetup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTestSetup,
            this.mnuInst,
            this.mnuLockinRelays,
            this.mnuAdvancedSettings,
            this.toolStripSeparator5,
            this.mnuLargeImageSize,
            this.toolStripSeparator8,
            this.mnuSetupHelp});
            this.mnuSetup.Name = "mnuSetup";
            this.mnuSetup.Size = new System.Drawing.Size(49, 20);
            this.mnuSetup.Text = "&Setup";
            // 
            // mnuTestSetup
            // 
            this.mnuTestSetup.Name = "mnuTestSetup";
            this.mnuTestSetup.Size = new System.Drawing.Size(175, 22);
            this.mnuTestSetup.Text = "Test &Setup";
            this.mnuTestSetup.Click += new System.EventHandler(this.mnuTestSetup_Click);
            // 
            // mnuInst
            // 
            this.mnuInst.Name = "mnuInst";
            this.mnuInst.Size = new System.Drawing.Size(175, 22);
            this.mnuInst.Text = "&Instrument Control";
            this.mnuInst.Click += new System.EventHandler(this.mnuInst_Click);
            // 
            // mnuLockinRelays
            // 
            this.mnuLockinRelays.Name = "mnuLockinRelays";
            this.mnuLockinRelays.Size = new System.Drawing.Size(175, 22);
            this.mnuLockinRelays.Text = "&Relay Setup";
            this.mnuLockinRelays.Click += new System.EventHandler(this.mnuLockinRelays_Click);
            // 
            // mnuAdvancedSettings
            // 
            this.mnuAdvancedSettings.Name = "mnuAdvancedSettings";
            this.mnuAdvancedSettings.Size = new System.Drawing.Size(175, 22);
            this.mnuAdvancedSettings.Text = "&Advanced Settings";
            this.mnuAdvancedSettings.Click += new System.EventHandler(this.mnuAdvancedSettings_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(172, 6);
            // 
            // mnuLargeImageSize
            // 
            this.mnuLargeImageSize.Name = "mnuLargeImageSize";
            this.mnuLargeImageSize.Size = new System.Drawing.Size(175, 22);
            this.mnuLargeImageSize.Text = "&Large Image Size";
            this.mnuLargeImageSize.Click += new System.EventHandler(this.mnuLargeImageSize_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(172, 6);
            // 
            // mnuSetupHelp
            // 
            this.mnuSetupHelp.Image = ((System.Drawing.Image)(resources.GetObject("mnuSetupHelp.Image")));
            this.mnuSetupHelp.Name = "mnuSetupHelp";
            this.mnuSetupHelp.Size = new System.Drawing.Size(175, 22);
            this.mnuSetupHelp.Text = "&Help";
            this.mnuSetupHelp.Click += new System.EventHandler(this.mnuSetupHelp_Click);
            // 
            // mnuShow
            // 
            this.mnuShow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuShowAmplitude,
            this.mnuShowPhase,
            this.mnuShowSingle,
            this.mnuShowCycleImage,
            this.toolStripSeparator4,
            this.mnuShowHelp});
            this.mnuShow.Name = "mnuShow";
            this.mnuShow.Size = new System.Drawing.Size(48, 20);
            this.mnuShow.Text = "Sho&w";
            // 
            // mnuShowAmplitude
            // 
            this.mnuShowAmplitude.Name = "mnuShowAmplitude";
            this.mnuShowAmplitude.Size = new System.Drawing.Size(140, 22);
            this.mnuShowAmplitude.Text = "&Amplitude";
            this.mnuShowAmplitude.Click += new System.EventHandler(this.mnuShowAmplitude_Click);
            // 
            // mnuShowPhase
            // 
            this.mnuShowPhase.Name = "mnuShowPhase";
            this.mnuShowPhase.Size = new System.Drawing.Size(140, 22);
            this.mnuShowPhase.Text = "&Phase";
            this.mnuShowPhase.Click += new System.EventHandler(this.mnuShowPhase_Click);
            // 
            // mnuShowSingle
            // 
            this.mnuShowSingle.Name = "mnuShowSingle";
            this.mnuShowSingle.Size = new System.Drawing.Size(140, 22);
            this.mnuShowSingle.Text = "&Single Phase";
            this.mnuShowSingle.Click += new System.EventHandler(this.mnuShowSingle_Click);
            // 
            // mnuShowCycleImage
            // 
            this.mnuShowCycleImage.Name = "mnuShowCycleImage";
            this.mnuShowCycleImage.Size = new System.Drawing.Size(140, 22);
            this.mnuShowCycleImage.Text = "&Cycle Image";
            this.mnuShowCycleImage.Click += new System.EventHandler(this.mnuShowCycleImage_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(137, 6);
            // 
            // mnuShowHelp
            // 
            this.mnuShowHelp.Image = ((System.Drawing.Image)(resources.GetObject("mnuShowHelp.Image")));
            this.mnuShowHelp.Name = "mnuShowHelp";
            this.mnuShowHelp.Size = new System.Drawing.Size(140, 22);
            this.mnuShowHelp.Text = "&Help";
            this.mnuShowHelp.Click += new System.EventHandler(this.mnuShowHelp_Click);
            // 
            // mnuTransfer
            // 
            this.mnuTransfer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTransferImage,
            this.mnuTransferOverlayAsImage,
            this.mnuTransferOverlayAsOverlay,
            this.mnuTransferSequence,
            this.toolStripSeparator6,
            this.mnuTransferHelp});
            this.mnuTransfer.Name = "mnuTransfer";
            this.mnuTransfer.Size = new System.Drawing.Size(60, 20);
            this.mnuTransfer.Text = "&Transfer";
            // 
            // mnuTransferImage
            // 
            this.mnuTransferImage.Name = "mnuTransferImage";
            this.mnuTransferImage.Size = new System.Drawing.Size(217, 22);
            this.mnuTransferImage.Text = "&Displayed Image";
            this.mnuTransferImage.Click += new System.EventHandler(this.mnuTransferImage_Click);
            // 
            // mnuTransferOverlayAsImage
            // 
            this.mnuTransferOverlayAsImage.Name = "mnuTransferOverlayAsImage";
            this.mnuTransferOverlayAsImage.Size = new System.Drawing.Size(217, 22);
            this.mnuTransferOverlayAsImage.Text = "Thermal Overlay as &Image";
            this.mnuTransferOverlayAsImage.Click += new System.EventHandler(this.mnuTransferOverlayAsImage_Click);
            // 
            // mnuTransferOverlayAsOverlay
            // 
            this.mnuTransferOverlayAsOverlay.Name = "mnuTransferOverlayAsOverlay";
            this.mnuTransferOverlayAsOverlay.Size = new System.Drawing.Size(217, 22);
            this.mnuTransferOverlayAsOverlay.Text = "Thermal Overlay as &Overlay";
            this.mnuTransferOverlayAsOverlay.Click += new System.EventHandler(this.mnuTransferOverlayAsOverlay_Click);
            // 
            // mnuTransferSequence
            // 
            this.mnuTransferSequence.Name = "mnuTransferSequence";
            this.mnuTransferSequence.Size = new System.Drawing.Size(217, 22);
            this.mnuTransferSequence.Text = "&Cycle Sequence";
            this.mnuTransferSequence.Click += new System.EventHandler(this.mnuTransferSequence_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(214, 6);
            // 
            // mnuTransferHelp
            // 
            this.mnuTransferHelp.Image = ((System.Drawing.Image)(resources.GetObject("mnuTransferHelp.Image")));
            this.mnuTransferHelp.Name = "mnuTransferHelp";
            this.mnuTransferHelp.Size = new System.Drawing.Size(217, 22);
            this.mnuTransferHelp.Text = "&Help";
            this.mnuTransferHelp.Click += new System.EventHandler(this.mnuTransferHelp_Click);
            // 
            // mnuTools
            // 
            this.mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDefectDepth});
            this.mnuTools.Name = "mnuTools";
            this.mnuTools.Size = new System.Drawing.Size(46, 20);
            this.mnuTools.Text = "T&ools";
            // 
            // mnuDefectDepth
            // 
            this.mnuDefectDepth.Name = "mnuDefectDepth";
            this.mnuDefectDepth.Size = new System.Drawing.Size(189, 22);
            this.mnuDefectDepth.Text = "&Defect Depth Analysis";
            this.mnuDefectDepth.Click += new System.EventHandler(this.mnuDefectDepth_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpOverview,
            this.mnuHelpWindow,
            this.toolStripSeparator1,
            this.mnuHelpTesting});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(44, 20);
            this.mnuHelp.Text = "&Help";
            // 
            // mnuHelpOverview
            // 
            this.mnuHelpOverview.Name = "mnuHelpOverview";
            this.mnuHelpOverview.Size = new System.Drawing.Size(123, 22);
            this.mnuHelpOverview.Text = "&Overview";
            this.mnuHelpOverview.Click += new System.EventHandler(this.mnuHelpOverview_Click);
            // 
            // mnuHelpWindow
            // 
            this.mnuHelpWindow.Name = "mnuHelpWindow";
            this.mnuHelpWindow.Size = new System.Drawing.Size(123, 22);
            this.mnuHelpWindow.Text = "&Window";
            this.mnuHelpWindow.Click += new System.EventHandler(this.mnuHelpWindow_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(120, 6);
            // 
            // mnuHelpTesting
            // 
            this.mnuHelpTesting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpTestingSetup,
            this.mnuHelpTestingPerformTest});
            this.mnuHelpTesting.Name = "mnuHelpTesting";
            this.mnuHelpTesting.Size = new System.Drawing.Size(123, 22);
            this.mnuHelpTesting.Text = "&Testing";
            // 
            // mnuHelpTestingSetup
            // 
            this.mnuHelpTestingSetup.Name = "mnuHelpTestingSetup";
            this.mnuHelpTestingSetup.Size = new System.Drawing.Size(144, 22);
            this.mnuHelpTestingSetup.Text = "Testing &Setup";
            this.mnuHelpTestingSetup.Click += new System.EventHandler(this.mnuHelpTestingSetup_Click);
            // 
            // mnuHelpTestingPerformTest
            // 
            this.mnuHelpTestingPerformTest.Name = "mnuHelpTestingPerformTest";
            this.mnuHelpTestingPerformTest.Size = new System.Drawing.Size(144, 22);
            this.mnuHelpTestingPerformTest.Text = "&Perform Test";
            this.mnuHelpTestingPerformTest.Click += new System.EventHandler(this.mnuHelpTestingPerformTest_Click);
            // 
            // panOverlay
            // 
            this.panOverlay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panOverlay.Controls.Add(this.chkOverlayPic);
            this.panOverlay.Controls.Add(this.chkOverlayContrast);
            this.panOverlay.Controls.Add(this.lblOverlayRange);
            this.panOverlay.Controls.Add(this.btnAutoScale);
            this.panOverlay.Controls.Add(this.btnRefreshOverlay);
            this.panOverlay.Controls.Add(this.btnOverlayScale);
            this.panOverlay.Controls.Add(this.tstOverlayPanel);
            this.panOverlay.Controls.Add(this.chkOverlayShow);
            this.panOverlay.Controls.Add(this.trbOverlayRange);
            this.panOverlay.Location = new System.Drawing.Point(454, 544);
            this.panOverlay.Name = "panOverlay";
            this.panOverlay.Size = new System.Drawing.Size(145, 110);
            this.panOverlay.TabIndex = 5;
            this.panOverlay.MouseLeave += new System.EventHandler(this.panOverlay_MouseLeave);
            this.panOverlay.MouseHover += new System.EventHandler(this.panOverlay_MouseHover);
            // 
            // chkOverlayPic
            // 
            this.chkOverlayPic.AutoCheck = false;
            this.chkOverlayPic.AutoSize = true;
            this.chkOverlayPic.Location = new System.Drawing.Point(71, 28);
            this.chkOverlayPic.Name = "chkOverlayPic";
            this.chkOverlayPic.Size = new System.Drawing.Size(59, 17);
            this.chkOverlayPic.TabIndex = 67;
            this.chkOverlayPic.Text = "Picture";
            this.chkOverlayPic.UseVisualStyleBackColor = true;
            this.chkOverlayPic.Click += new System.EventHandler(this.chkOverlayPic_Click);
            // 
            // chkOverlayContrast
            // 
            this.chkOverlayContrast.AutoCheck = false;
            this.chkOverlayContrast.AutoSize = true;
            this.chkOverlayContrast.Location = new System.Drawing.Point(8, 45);
            this.chkOverlayContrast.Name = "chkOverlayContrast";
            this.chkOverlayContrast.Size = new System.Drawing.Size(65, 17);
            this.chkOverlayContrast.TabIndex = 66;
            this.chkOverlayContrast.Text = "Contrast";
            this.chkOverlayContrast.UseVisualStyleBackColor = true;
            this.chkOverlayContrast.Click += new System.EventHandler(this.chkOverlayContrast_Click);
            // 
            // btnAutoScale
            // 
            this.btnAutoScale.FlatAppearance.BorderSize = 0;
            this.btnAutoScale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAutoScale.Image = ((System.Drawing.Image)(resources.GetObject("btnAutoScale.Image")));
            this.btnAutoScale.Location = new System.Drawing.Point(117, 81);
            this.btnAutoScale.Name = "btnAutoScale";
            this.btnAutoScale.Size = new System.Drawing.Size(23, 23);
            this.btnAutoScale.TabIndex = 65;
            this.btnAutoScale.UseVisualStyleBackColor = true;
            this.btnAutoScale.Click += new System.EventHandler(this.btnAutoScale_Click);
            // 
            // btnRefreshOverlay
            // 
            this.btnRefreshOverlay.Location = new System.Drawing.Point(10, 81);
            this.btnRefreshOverlay.Name = "btnRefreshOverlay";
            this.btnRefreshOverlay.Size = new System.Drawing.Size(52, 23);
            this.btnRefreshOverlay.TabIndex = 3;
            this.btnRefreshOverlay.Text = "Refresh";
            this.btnRefreshOverlay.UseVisualStyleBackColor = true;
            this.btnRefreshOverlay.Click += new System.EventHandler(this.btnRefreshOverlay_Click);
            // 
            // btnOverlayScale
            // 
            this.btnOverlayScale.Location = new System.Drawing.Point(71, 81);
            this.btnOverlayScale.Name = "btnOverlayScale";
            this.btnOverlayScale.Size = new System.Drawing.Size(45, 23);
            this.btnOverlayScale.TabIndex = 1;
            this.btnOverlayScale.Text = "Scale";
            this.btnOverlayScale.UseVisualStyleBackColor = true;
            this.btnOverlayScale.Click += new System.EventHandler(this.btnOverlayScale_Click);
            // 
            // tstOverlayPanel
            // 
            this.tstOverlayPanel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstOverlayPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel7,
            this.btnOverlayExpandCollapse,
            this.btnThermalOverlayHelp});
            this.tstOverlayPanel.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tstOverlayPanel.Location = new System.Drawing.Point(0, 0);
            this.tstOverlayPanel.Name = "tstOverlayPanel";
            this.tstOverlayPanel.Size = new System.Drawing.Size(143, 25);
            this.tstOverlayPanel.TabIndex = 61;
            this.tstOverlayPanel.Text = "ToolStrip1";
            this.tstOverlayPanel.MouseHover += new System.EventHandler(this.tstOverlayPanel_MouseHover);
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
            this.btnOverlayExpandCollapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOverlayExpandCollapse.Image = ((System.Drawing.Image)(resources.GetObject("btnOverlayExpandCollapse.Image")));
            this.btnOverlayExpandCollapse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOverlayExpandCollapse.ImageTransparentColor = System.Drawing.Color.White;
            this.btnOverlayExpandCollapse.Name = "btnOverlayExpandCollapse";
            this.btnOverlayExpandCollapse.Size = new System.Drawing.Size(23, 22);
            this.btnOverlayExpandCollapse.Click += new System.EventHandler(this.btnOverlayExpandCollapse_Click);
            // 
            // btnThermalOverlayHelp
            // 
            this.btnThermalOverlayHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnThermalOverlayHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnThermalOverlayHelp.Image")));
            this.btnThermalOverlayHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnThermalOverlayHelp.ImageTransparentColor = System.Drawing.Color.White;
            this.btnThermalOverlayHelp.Name = "btnThermalOverlayHelp";
            this.btnThermalOverlayHelp.Size = new System.Drawing.Size(23, 22);
            this.btnThermalOverlayHelp.ToolTipText = "thermal overlay help";
            this.btnThermalOverlayHelp.Click += new System.EventHandler(this.btnThermalOverlayHelp_Click);
            // 
            // tstTools
            // 
            this.tstTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel10,
            this.btnFileHelp,
            this.btnOpenTest,
            this.btnSaveTest,
            this.sepSetupButtons,
            this.toolStripLabel9,
            this.btnSetupHelp,
            this.btnTestSetup,
            this.btnInst,
            this.btnLockinRelays,
            this.btnAdvancedSettings,
            this.btnLargeImageSize,
            this.sepToolsButtons,
            this.lblToolsButtons,
            this.btnDefectDepth,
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
            // toolStripLabel10
            // 
            this.toolStripLabel10.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.toolStripLabel10.Name = "toolStripLabel10";
            this.toolStripLabel10.Size = new System.Drawing.Size(25, 22);
            this.toolStripLabel10.Text = "File";
            // 
            // btnFileHelp
            // 
            this.btnFileHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFileHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnFileHelp.Image")));
            this.btnFileHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnFileHelp.ImageTransparentColor = System.Drawing.Color.White;
            this.btnFileHelp.Name = "btnFileHelp";
            this.btnFileHelp.Size = new System.Drawing.Size(23, 22);
            this.btnFileHelp.ToolTipText = "file help";
            this.btnFileHelp.Click += new System.EventHandler(this.btnFileHelp_Click);
            // 
            // btnOpenTest
            // 
            this.btnOpenTest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOpenTest.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenTest.Image")));
            this.btnOpenTest.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOpenTest.ImageTransparentColor = System.Drawing.Color.White;
            this.btnOpenTest.Name = "btnOpenTest";
            this.btnOpenTest.Size = new System.Drawing.Size(23, 22);
            this.btnOpenTest.Text = "ToolStripButton3";
            this.btnOpenTest.ToolTipText = "open test";
            this.btnOpenTest.Click += new System.EventHandler(this.btnOpenTest_Click);
            // 
            // btnSaveTest
            // 
            this.btnSaveTest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSaveTest.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveTest.Image")));
            this.btnSaveTest.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSaveTest.ImageTransparentColor = System.Drawing.Color.White;
            this.btnSaveTest.Name = "btnSaveTest";
            this.btnSaveTest.Size = new System.Drawing.Size(23, 22);
            this.btnSaveTest.Text = "ToolStripButton2";
            this.btnSaveTest.ToolTipText = "save test";
            this.btnSaveTest.Click += new System.EventHandler(this.btnSaveTest_Click);
            // 
            // sepSetupButtons
            // 
            this.sepSetupButtons.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.sepSetupButtons.Name = "sepSetupButtons";
            this.sepSetupButtons.Size = new System.Drawing.Size(6, 25);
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
            this.btnSetupHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSetupHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnSetupHelp.Image")));
            this.btnSetupHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSetupHelp.ImageTransparentColor = System.Drawing.Color.White;
            this.btnSetupHelp.Name = "btnSetupHelp";
            this.btnSetupHelp.Size = new System.Drawing.Size(23, 22);
            this.btnSetupHelp.ToolTipText = "setup help";
            this.btnSetupHelp.Click += new System.EventHandler(this.btnSetupHelp_Click);
            // 
            // btnTestSetup
            // 
            this.btnTestSetup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTestSetup.Image = ((System.Drawing.Image)(resources.GetObject("btnTestSetup.Image")));
            this.btnTestSetup.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnTestSetup.ImageTransparentColor = System.Drawing.Color.White;
            this.btnTestSetup.Name = "btnTestSetup";
            this.btnTestSetup.Size = new System.Drawing.Size(23, 22);
            this.btnTestSetup.ToolTipText = "test setup";
            this.btnTestSetup.Click += new System.EventHandler(this.btnTestSetup_Click);
            // 
            // btnInst
            // 
            this.btnInst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnInst.Image = ((System.Drawing.Image)(resources.GetObject("btnInst.Image")));
            this.btnInst.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnInst.ImageTransparentColor = System.Drawing.Color.White;
            this.btnInst.Name = "btnInst";
            this.btnInst.Size = new System.Drawing.Size(23, 22);
            this.btnInst.ToolTipText = "instrument control";
            this.btnInst.Click += new System.EventHandler(this.btnInst_Click);
            // 
            // btnLockinRelays
            // 
            this.btnLockinRelays.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLockinRelays.Image = ((System.Drawing.Image)(resources.GetObject("btnLockinRelays.Image")));
            this.btnLockinRelays.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnLockinRelays.ImageTransparentColor = System.Drawing.Color.White;
            this.btnLockinRelays.Name = "btnLockinRelays";
            this.btnLockinRelays.Size = new System.Drawing.Size(23, 22);
            this.btnLockinRelays.ToolTipText = "relay setup";
            this.btnLockinRelays.Click += new System.EventHandler(this.btnLockinRelays_Click);
            // 
            // btnAdvancedSettings
            // 
            this.btnAdvancedSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAdvancedSettings.Image = ((System.Drawing.Image)(resources.GetObject("btnAdvancedSettings.Image")));
            this.btnAdvancedSettings.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAdvancedSettings.ImageTransparentColor = System.Drawing.Color.White;
            this.btnAdvancedSettings.Name = "btnAdvancedSettings";
            this.btnAdvancedSettings.Size = new System.Drawing.Size(23, 22);
            this.btnAdvancedSettings.ToolTipText = "advanced settings";
            this.btnAdvancedSettings.Click += new System.EventHandler(this.btnAdvancedSettings_Click);
            // 
            // btnLargeImageSize
            // 
            this.btnLargeImageSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLargeImageSize.Image = ((System.Drawing.Image)(resources.GetObject("btnLargeImageSize.Image")));
            this.btnLargeImageSize.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnLargeImageSize.ImageTransparentColor = System.Drawing.Color.White;
            this.btnLargeImageSize.Name = "btnLargeImageSize";
            this.btnLargeImageSize.Size = new System.Drawing.Size(23, 22);
            this.btnLargeImageSize.Text = "ToolStripButton2";
            this.btnLargeImageSize.ToolTipText = "image size";
            this.btnLargeImageSize.Click += new System.EventHandler(this.btnLargeImageSize_Click);
            // 
            // sepToolsButtons
            // 
            this.sepToolsButtons.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.sepToolsButtons.Name = "sepToolsButtons";
            this.sepToolsButtons.Size = new System.Drawing.Size(6, 25);
            // 
            // lblToolsButtons
            // 
            this.lblToolsButtons.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.lblToolsButtons.Name = "lblToolsButtons";
            this.lblToolsButtons.Size = new System.Drawing.Size(34, 22);
            this.lblToolsButtons.Text = "Tools";
            // 
            // btnDefectDepth
            // 
            this.btnDefectDepth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDefectDepth.Image = ((System.Drawing.Image)(resources.GetObject("btnDefectDepth.Image")));
            this.btnDefectDepth.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDefectDepth.ImageTransparentColor = System.Drawing.Color.White;
            this.btnDefectDepth.Name = "btnDefectDepth";
            this.btnDefectDepth.Size = new System.Drawing.Size(23, 22);
            this.btnDefectDepth.Text = "ToolStripButton2";
            this.btnDefectDepth.ToolTipText = "defect depth analysis";
            this.btnDefectDepth.Click += new System.EventHandler(this.btnDefectDepth_Click);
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
            this.btnZoomHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomHelp.Image")));
            this.btnZoomHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnZoomHelp.ImageTransparentColor = System.Drawing.Color.White;
            this.btnZoomHelp.Name = "btnZoomHelp";
            this.btnZoomHelp.Size = new System.Drawing.Size(23, 22);
            this.btnZoomHelp.ToolTipText = "zoom/pan help";
            this.btnZoomHelp.Click += new System.EventHandler(this.btnZoomHelp_Click);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.Image")));
            this.btnZoomIn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnZoomIn.ImageTransparentColor = System.Drawing.Color.White;
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(23, 22);
            this.btnZoomIn.ToolTipText = "zoom in";
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.Image")));
            this.btnZoomOut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnZoomOut.ImageTransparentColor = System.Drawing.Color.White;
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(23, 22);
            this.btnZoomOut.ToolTipText = "zoom out";
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // btnZoomOutFull
            // 
            this.btnZoomOutFull.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomOutFull.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomOutFull.Image")));
            this.btnZoomOutFull.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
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
            this.btnPan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPan.Image = ((System.Drawing.Image)(resources.GetObject("btnPan.Image")));
            this.btnPan.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPan.ImageTransparentColor = System.Drawing.Color.White;
            this.btnPan.Name = "btnPan";
            this.btnPan.Size = new System.Drawing.Size(23, 22);
            this.btnPan.ToolTipText = "pan";
            this.btnPan.Click += new System.EventHandler(this.btnPan_Click);
            // 
            // cmsForm
            // 
            this.cmsForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsOpenTest,
            this.cmsSaveTest,
            this.toolStripSeparator7,
            this.cmsAutoScale});
            this.cmsForm.Name = "cmsForm";
            this.cmsForm.Size = new System.Drawing.Size(131, 76);
            // 
            // cmsOpenTest
            // 
            this.cmsOpenTest.Name = "cmsOpenTest";
            this.cmsOpenTest.Size = new System.Drawing.Size(130, 22);
            this.cmsOpenTest.Text = "&Open Test";
            this.cmsOpenTest.Click += new System.EventHandler(this.cmsOpenTest_Click);
            // 
            // cmsSaveTest
            // 
            this.cmsSaveTest.Name = "cmsSaveTest";
            this.cmsSaveTest.Size = new System.Drawing.Size(130, 22);
            this.cmsSaveTest.Text = "&Save Test";
            this.cmsSaveTest.Click += new System.EventHandler(this.cmsSaveTest_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(127, 6);
            // 
            // cmsAutoScale
            // 
            this.cmsAutoScale.Name = "cmsAutoScale";
            this.cmsAutoScale.Size = new System.Drawing.Size(130, 22);
            this.cmsAutoScale.Text = "&Auto Scale";
            this.cmsAutoScale.Click += new System.EventHandler(this.cmsAutoScale_Click);
            // 
            // staTestInfo
            // 
            this.staTestInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnStatusHelp,
            this.toolStripStatusLabel1,
            this.lblFrequency,
            this.lblResolution,
            this.lblCurrent,
            this.lblVoltage,
            this.lblPower,
            this.lblResistance});
            this.staTestInfo.Location = new System.Drawing.Point(0, 767);
            this.staTestInfo.Name = "staTestInfo";
            this.staTestInfo.Size = new System.Drawing.Size(884, 22);
            this.staTestInfo.SizingGrip = false;
            this.staTestInfo.TabIndex = 95;
            this.staTestInfo.Text = "StatusStrip1";
            // 
            // btnStatusHelp
            // 
            this.btnStatusHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnStatusHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnStatusHelp.Image")));
            this.btnStatusHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnStatusHelp.ImageTransparentColor = System.Drawing.Color.White;
            this.btnStatusHelp.Margin = new System.Windows.Forms.Padding(10, 2, 0, 0);
            this.btnStatusHelp.Name = "btnStatusHelp";
            this.btnStatusHelp.Size = new System.Drawing.Size(23, 20);
            this.btnStatusHelp.ToolTipText = "status bar help";
            this.btnStatusHelp.Click += new System.EventHandler(this.btnStatusHelp_Click);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(70, 17);
            this.toolStripStatusLabel1.Text = "Test Info:";
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFrequency
            // 
            this.lblFrequency.AutoSize = false;
            this.lblFrequency.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(70, 17);
            this.lblFrequency.Text = "cyc/2 sec";
            this.lblFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblResolution
            // 
            this.lblResolution.AutoSize = false;
            this.lblResolution.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.lblResolution.Name = "lblResolution";
            this.lblResolution.Size = new System.Drawing.Size(40, 17);
            this.lblResolution.Text = "10 uK";
            this.lblResolution.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCurrent
            // 
            this.lblCurrent.AutoSize = false;
            this.lblCurrent.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(140, 17);
            this.lblCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVoltage
            // 
            this.lblVoltage.AutoSize = false;
            this.lblVoltage.Margin = new System.Windows.Forms.Padding(20, 3, 0, 2);
            this.lblVoltage.Name = "lblVoltage";
            this.lblVoltage.Size = new System.Drawing.Size(140, 17);
            this.lblVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPower
            // 
            this.lblPower.AutoSize = false;
            this.lblPower.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.lblPower.Name = "lblPower";
            this.lblPower.Size = new System.Drawing.Size(140, 17);
            this.lblPower.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblResistance
            // 
            this.lblResistance.AutoSize = false;
            this.lblResistance.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.lblResistance.Name = "lblResistance";
            this.lblResistance.Size = new System.Drawing.Size(140, 17);
            this.lblResistance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(262, 6);
            // 
            // vLitUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 811);
            this.ContextMenuStrip = this.cmsForm;
            this.Controls.Add(this.staTestInfo);
            this.Controls.Add(this.tstTools);
            this.Controls.Add(this.panOverlay);
            this.Controls.Add(this.panDisplay);
            this.Controls.Add(this.panTestInfo);
            this.Controls.Add(this.panTesting);
            this.Controls.Add(this.panCycleSequence);
            this.Controls.Add(this.panSinglePhase);
            this.Controls.Add(this.panUpdate);
            this.Controls.Add(this.panCursor);
            this.Controls.Add(this.panRegion);
            this.Controls.Add(this.panSlider);
            this.Controls.Add(this.StaFileInfo);
            this.Controls.Add(this.picPalette);
            this.Controls.Add(this.mstLitUI);
            this.Controls.Add(this.picPaletteScale);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mstLitUI;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vLitUi";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Lock-in Thermography";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vLitUi_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vLitUi_FormClosed);
            this.Load += new System.EventHandler(this.vLitUi_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vLitUi_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vLitUi_KeyPress);
            this.MouseEnter += new System.EventHandler(this.vLit_MouseEnter);
            ((System.ComponentModel.ISupportInitialize)(this.picPalette)).EndInit();
            this.StaFileInfo.ResumeLayout(false);
            this.StaFileInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPaletteScale)).EndInit();
            this.panTestInfo.ResumeLayout(false);
            this.panTestInfo.PerformLayout();
            this.tstInfoPanel.ResumeLayout(false);
            this.tstInfoPanel.PerformLayout();
            this.panTesting.ResumeLayout(false);
            this.panTesting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStateLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStateHi)).EndInit();
            this.tstTestingPanel.ResumeLayout(false);
            this.tstTestingPanel.PerformLayout();
            this.panCycleSequence.ResumeLayout(false);
            this.panCycleSequence.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbCycleImage)).EndInit();
            this.tstCycleSequencePanel.ResumeLayout(false);
            this.tstCycleSequencePanel.PerformLayout();
            this.panSinglePhase.ResumeLayout(false);
            this.panSinglePhase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbSinglePhaseAngle)).EndInit();
            this.tstSinglePhasePanel.ResumeLayout(false);
            this.tstSinglePhasePanel.PerformLayout();
            this.panUpdate.ResumeLayout(false);
            this.panUpdate.PerformLayout();
            this.tstUpdatePanel.ResumeLayout(false);
            this.tstUpdatePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbOverlayRange)).EndInit();
            this.panCursor.ResumeLayout(false);
            this.panCursor.PerformLayout();
            this.tstCursorPanel.ResumeLayout(false);
            this.tstCursorPanel.PerformLayout();
            this.panRegion.ResumeLayout(false);
            this.panRegion.PerformLayout();
            this.tstRegMeasTools.ResumeLayout(false);
            this.tstRegMeasTools.PerformLayout();
            this.tstRegionPanel.ResumeLayout(false);
            this.tstRegionPanel.PerformLayout();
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
            this.mstLitUI.ResumeLayout(false);
            this.mstLitUI.PerformLayout();
            this.panOverlay.ResumeLayout(false);
            this.panOverlay.PerformLayout();
            this.tstOverlayPanel.ResumeLayout(false);
            this.tstOverlayPanel.PerformLayout();
            this.tstTools.ResumeLayout(false);
            this.tstTools.PerformLayout();
            this.cmsForm.ResumeLayout(false);
            this.staTestInfo.ResumeLayout(false);
            this.staTestInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
