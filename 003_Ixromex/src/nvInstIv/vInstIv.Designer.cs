namespace Ixromex.nvInstIv
{
	partial class vInstIv
	{
		private System.ComponentModel.IContainer components;

		[System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vInstIv));
			this.StaIvCurve = new System.Windows.Forms.StatusStrip();
			this.lblFileNameLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblFileName = new System.Windows.Forms.ToolStripStatusLabel();
			this.mstIvCurve = new CustomMenuStrip.cusMenuStrip();
			this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSave = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuExportWindow = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExportData = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.tstTools = new CustomToolStrip.cusToolStrip();
			this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
			this.lblNumDataPts = new System.Windows.Forms.ToolStripLabel();
			this.btnClearCurves = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.btnCursor = new System.Windows.Forms.ToolStripButton();
			this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
			this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
			this.btnZoomOutFull = new System.Windows.Forms.ToolStripButton();
			this.btnPan = new System.Windows.Forms.ToolStripButton();
			this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.btnAutoRangeEnable = new System.Windows.Forms.ToolStripButton();
			this.imlOnOff = new System.Windows.Forms.ImageList(this.components);
			this.scgCurves = new NationalInstruments.UI.WindowsForms.ScatterGraph();
			this.scatterPlot1 = new NationalInstruments.UI.ScatterPlot();
			this.xAxis1 = new NationalInstruments.UI.XAxis();
			this.yAxis1 = new NationalInstruments.UI.YAxis();
			this.grpCursorData = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.lblVolts = new System.Windows.Forms.Label();
			this.lblCurve0mA = new System.Windows.Forms.Label();
			this.lblCurrent = new System.Windows.Forms.Label();
			this.cmsForm = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cmsOpenCurve = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsSaveCurve = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.cmsZoomOutFull = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.cmsClearCurves = new System.Windows.Forms.ToolStripMenuItem();
			this.grpSetup = new System.Windows.Forms.GroupBox();
			this.lblStepSizeLabel = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.nudStepDelay = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.nudVoltSteps = new System.Windows.Forms.NumericUpDown();
			this.btnStop = new System.Windows.Forms.Button();
			this.btnStart = new System.Windows.Forms.Button();
			this.StaIvCurve.SuspendLayout();
			this.mstIvCurve.SuspendLayout();
			this.tstTools.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scgCurves)).BeginInit();
			this.grpCursorData.SuspendLayout();
			this.cmsForm.SuspendLayout();
			this.grpSetup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudStepDelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudVoltSteps)).BeginInit();
			this.SuspendLayout();
			// 
			// StaIvCurve
			// 
			this.StaIvCurve.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.lblFileNameLabel,
			this.lblFileName});
			this.StaIvCurve.Location = new System.Drawing.Point(0, 290);
			this.StaIvCurve.Name = "StaIvCurve";
			this.StaIvCurve.Size = new System.Drawing.Size(517, 22);
			this.StaIvCurve.SizingGrip = false;
			this.StaIvCurve.TabIndex = 4;
			this.StaIvCurve.Text = "StatusStrip1";
			// 
			// lblFileNameLabel
			// 
			this.lblFileNameLabel.Name = "lblFileNameLabel";
			this.lblFileNameLabel.Size = new System.Drawing.Size(63, 17);
			this.lblFileNameLabel.Text = "File Name:";
			// 
			// lblFileName
			// 
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.Size = new System.Drawing.Size(70, 17);
			this.lblFileName.Text = "filename.txt";
			// 
			// mstIvCurve
			// 
			this.mstIvCurve.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.FileToolStripMenuItem,
			this.mnuHelp});
			this.mstIvCurve.Location = new System.Drawing.Point(0, 0);
			this.mstIvCurve.Name = "mstIvCurve";
			this.mstIvCurve.Size = new System.Drawing.Size(517, 24);
			this.mstIvCurve.TabIndex = 0;
			this.mstIvCurve.Text = "MenuStrip1";
			// 
			// FileToolStripMenuItem
			// 
			this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuOpen,
			this.mnuSave,
			this.ToolStripSeparator1,
			this.mnuExportWindow,
			this.mnuExportData,
			this.toolStripSeparator8,
			this.mnuPrint,
			this.mnuPrintPreview,
			this.ToolStripSeparator2,
			this.mnuExit});
			this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
			this.FileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.FileToolStripMenuItem.Text = "&File";
			// 
			// mnuOpen
			// 
			this.mnuOpen.Name = "mnuOpen";
			this.mnuOpen.Size = new System.Drawing.Size(258, 22);
			this.mnuOpen.Text = "&Open Curve (oivc)";
			this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
			// 
			// mnuSave
			// 
			this.mnuSave.Name = "mnuSave";
			this.mnuSave.Size = new System.Drawing.Size(258, 22);
			this.mnuSave.Text = "&Save Curve (oivc)";
			this.mnuSave.Click += new System.EventHandler(this.mnuSave_Click);
			// 
			// ToolStripSeparator1
			// 
			this.ToolStripSeparator1.Name = "ToolStripSeparator1";
			this.ToolStripSeparator1.Size = new System.Drawing.Size(255, 6);
			// 
			// mnuExportWindow
			// 
			this.mnuExportWindow.Name = "mnuExportWindow";
			this.mnuExportWindow.Size = new System.Drawing.Size(258, 22);
			this.mnuExportWindow.Text = "&Export Window (bmp, jpg, png, tif)";
			this.mnuExportWindow.Click += new System.EventHandler(this.mnuExportWindow_Click);
			// 
			// mnuExportData
			// 
			this.mnuExportData.Name = "mnuExportData";
			this.mnuExportData.Size = new System.Drawing.Size(258, 22);
			this.mnuExportData.Text = "Export &Data (txt, imb)";
			this.mnuExportData.Click += new System.EventHandler(this.mnuExportData_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(255, 6);
			// 
			// mnuPrint
			// 
			this.mnuPrint.Name = "mnuPrint";
			this.mnuPrint.Size = new System.Drawing.Size(258, 22);
			this.mnuPrint.Text = "&Print";
			this.mnuPrint.Click += new System.EventHandler(this.mnuPrint_Click);
			// 
			// mnuPrintPreview
			// 
			this.mnuPrintPreview.Name = "mnuPrintPreview";
			this.mnuPrintPreview.Size = new System.Drawing.Size(258, 22);
			this.mnuPrintPreview.Text = "Print with Pre&view";
			this.mnuPrintPreview.Click += new System.EventHandler(this.mnuPrintPreview_Click);
			// 
			// ToolStripSeparator2
			// 
			this.ToolStripSeparator2.Name = "ToolStripSeparator2";
			this.ToolStripSeparator2.Size = new System.Drawing.Size(255, 6);
			// 
			// mnuExit
			// 
			this.mnuExit.Name = "mnuExit";
			this.mnuExit.Size = new System.Drawing.Size(258, 22);
			this.mnuExit.Text = "E&xit";
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			// 
			// mnuHelp
			// 
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.Size = new System.Drawing.Size(44, 20);
			this.mnuHelp.Text = "&Help";
			this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
			// 
			// tstTools
			// 
			this.tstTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tstTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripLabel3,
			this.lblNumDataPts,
			this.btnClearCurves,
			this.toolStripSeparator11,
			this.btnCursor,
			this.btnZoomIn,
			this.btnZoomOut,
			this.btnZoomOutFull,
			this.btnPan,
			this.toolStripLabel2,
			this.btnAutoRangeEnable});
			this.tstTools.Location = new System.Drawing.Point(0, 24);
			this.tstTools.Name = "tstTools";
			this.tstTools.Size = new System.Drawing.Size(517, 25);
			this.tstTools.TabIndex = 0;
			this.tstTools.Text = "ToolStrip1";
			// 
			// toolStripLabel3
			// 
			this.toolStripLabel3.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
			this.toolStripLabel3.Name = "toolStripLabel3";
			this.toolStripLabel3.Size = new System.Drawing.Size(67, 22);
			this.toolStripLabel3.Text = "Data Points";
			// 
			// lblNumDataPts
			// 
			this.lblNumDataPts.AutoSize = false;
			this.lblNumDataPts.Name = "lblNumDataPts";
			this.lblNumDataPts.Size = new System.Drawing.Size(40, 22);
			this.lblNumDataPts.Text = "0";
			this.lblNumDataPts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnClearCurves
			// 
			this.btnClearCurves.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnClearCurves.Image = ((System.Drawing.Image)(resources.GetObject("btnClearCurves.Image")));
			this.btnClearCurves.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnClearCurves.ImageTransparentColor = System.Drawing.Color.WhiteSmoke;
			this.btnClearCurves.Name = "btnClearCurves";
			this.btnClearCurves.Size = new System.Drawing.Size(23, 22);
			this.btnClearCurves.ToolTipText = "clear all data";
			this.btnClearCurves.Click += new System.EventHandler(this.btnClearCurves_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
			// 
			// btnCursor
			// 
			this.btnCursor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCursor.Image = ((System.Drawing.Image)(resources.GetObject("btnCursor.Image")));
			this.btnCursor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnCursor.ImageTransparentColor = System.Drawing.Color.White;
			this.btnCursor.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
			this.btnCursor.Name = "btnCursor";
			this.btnCursor.Size = new System.Drawing.Size(23, 22);
			this.btnCursor.ToolTipText = "select";
			this.btnCursor.Click += new System.EventHandler(this.btnCursor_Click);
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
			// toolStripLabel2
			// 
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripLabel2.Size = new System.Drawing.Size(33, 22);
			this.toolStripLabel2.Text = "Auto";
			// 
			// btnAutoRangeEnable
			// 
			this.btnAutoRangeEnable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnAutoRangeEnable.Image = ((System.Drawing.Image)(resources.GetObject("btnAutoRangeEnable.Image")));
			this.btnAutoRangeEnable.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnAutoRangeEnable.ImageTransparentColor = System.Drawing.Color.White;
			this.btnAutoRangeEnable.Name = "btnAutoRangeEnable";
			this.btnAutoRangeEnable.Size = new System.Drawing.Size(23, 22);
			this.btnAutoRangeEnable.ToolTipText = "auto range new data";
			this.btnAutoRangeEnable.Click += new System.EventHandler(this.btnAutoRangeEnable_Click);
			// 
			// imlOnOff
			// 
			this.imlOnOff.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlOnOff.ImageStream")));
			this.imlOnOff.TransparentColor = System.Drawing.Color.Transparent;
			this.imlOnOff.Images.SetKeyName(0, "off-button.ico");
			this.imlOnOff.Images.SetKeyName(1, "on-button.ico");
			// 
			// scgCurves
			// 
			this.scgCurves.Location = new System.Drawing.Point(5, 129);
			this.scgCurves.Name = "scgCurves";
			this.scgCurves.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
			this.scatterPlot1});
			this.scgCurves.Size = new System.Drawing.Size(454, 156);
			this.scgCurves.TabIndex = 4;
			this.scgCurves.UseColorGenerator = true;
			this.scgCurves.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
			this.xAxis1});
			this.scgCurves.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
			this.yAxis1});
			this.scgCurves.PlotAreaMouseDown += new System.Windows.Forms.MouseEventHandler(this.scgCurves_PlotAreaMouseDown);
			this.scgCurves.PlotAreaMouseMove += new System.Windows.Forms.MouseEventHandler(this.scgCurves_PlotAreaMouseMove);
			this.scgCurves.PlotAreaMouseWheel += new System.Windows.Forms.MouseEventHandler(this.scgCurves_PlotAreaMouseWheel);
			this.scgCurves.Zoom += new NationalInstruments.UI.ActionEventHandler(this.scgCurves_Zoom);
			this.scgCurves.Pan += new NationalInstruments.UI.ActionEventHandler(this.scgCurves_Pan);
			// 
			// scatterPlot1
			// 
			this.scatterPlot1.XAxis = this.xAxis1;
			this.scatterPlot1.YAxis = this.yAxis1;
			// 
			// grpCursorData
			// 
			this.grpCursorData.Controls.Add(this.label3);
			this.grpCursorData.Controls.Add(this.lblVolts);
			this.grpCursorData.Controls.Add(this.lblCurve0mA);
			this.grpCursorData.Controls.Add(this.lblCurrent);
			this.grpCursorData.Location = new System.Drawing.Point(388, 54);
			this.grpCursorData.Name = "grpCursorData";
			this.grpCursorData.Size = new System.Drawing.Size(113, 68);
			this.grpCursorData.TabIndex = 3;
			this.grpCursorData.TabStop = false;
			this.grpCursorData.Text = "Cursor Data";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(73, 23);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(12, 13);
			this.label3.TabIndex = 59;
			this.label3.Text = "V";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblVolts
			// 
			this.lblVolts.BackColor = System.Drawing.SystemColors.Control;
			this.lblVolts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblVolts.Location = new System.Drawing.Point(11, 21);
			this.lblVolts.Name = "lblVolts";
			this.lblVolts.Size = new System.Drawing.Size(60, 17);
			this.lblVolts.TabIndex = 58;
			this.lblVolts.Text = "100";
			this.lblVolts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCurve0mA
			// 
			this.lblCurve0mA.Location = new System.Drawing.Point(73, 42);
			this.lblCurve0mA.Name = "lblCurve0mA";
			this.lblCurve0mA.Size = new System.Drawing.Size(25, 13);
			this.lblCurve0mA.TabIndex = 47;
			this.lblCurve0mA.Text = "mA";
			this.lblCurve0mA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCurrent
			// 
			this.lblCurrent.BackColor = System.Drawing.SystemColors.Control;
			this.lblCurrent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblCurrent.Location = new System.Drawing.Point(11, 40);
			this.lblCurrent.Name = "lblCurrent";
			this.lblCurrent.Size = new System.Drawing.Size(60, 17);
			this.lblCurrent.TabIndex = 0;
			this.lblCurrent.Text = "100";
			this.lblCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmsForm
			// 
			this.cmsForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.cmsOpenCurve,
			this.cmsSaveCurve,
			this.toolStripSeparator10,
			this.cmsZoomOutFull,
			this.toolStripSeparator4,
			this.cmsClearCurves});
			this.cmsForm.Name = "cmsForm";
			this.cmsForm.Size = new System.Drawing.Size(152, 104);
			// 
			// cmsOpenCurve
			// 
			this.cmsOpenCurve.Name = "cmsOpenCurve";
			this.cmsOpenCurve.Size = new System.Drawing.Size(151, 22);
			this.cmsOpenCurve.Text = "&Open Chart";
			this.cmsOpenCurve.Click += new System.EventHandler(this.cmsOpenCurve_Click);
			// 
			// cmsSaveCurve
			// 
			this.cmsSaveCurve.Name = "cmsSaveCurve";
			this.cmsSaveCurve.Size = new System.Drawing.Size(151, 22);
			this.cmsSaveCurve.Text = "&Save Chart";
			this.cmsSaveCurve.Click += new System.EventHandler(this.cmsSaveCurve_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(148, 6);
			// 
			// cmsZoomOutFull
			// 
			this.cmsZoomOutFull.Name = "cmsZoomOutFull";
			this.cmsZoomOutFull.Size = new System.Drawing.Size(151, 22);
			this.cmsZoomOutFull.Text = "Zoom Out &Full";
			this.cmsZoomOutFull.Click += new System.EventHandler(this.cmsZoomOutFull_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(148, 6);
			// 
			// cmsClearCurves
			// 
			this.cmsClearCurves.Name = "cmsClearCurves";
			this.cmsClearCurves.Size = new System.Drawing.Size(151, 22);
			this.cmsClearCurves.Text = "&Clear Chart";
			this.cmsClearCurves.Click += new System.EventHandler(this.cmsClearCurves_Click);
			// 
			// grpSetup
			// 
			this.grpSetup.Controls.Add(this.lblStepSizeLabel);
			this.grpSetup.Controls.Add(this.label4);
			this.grpSetup.Controls.Add(this.label2);
			this.grpSetup.Controls.Add(this.nudStepDelay);
			this.grpSetup.Controls.Add(this.label1);
			this.grpSetup.Controls.Add(this.label6);
			this.grpSetup.Controls.Add(this.nudVoltSteps);
			this.grpSetup.Location = new System.Drawing.Point(12, 54);
			this.grpSetup.Name = "grpSetup";
			this.grpSetup.Size = new System.Drawing.Size(258, 68);
			this.grpSetup.TabIndex = 0;
			this.grpSetup.TabStop = false;
			this.grpSetup.Text = "Setup";
			// 
			// lblStepSizeLabel
			// 
			this.lblStepSizeLabel.AutoSize = true;
			this.lblStepSizeLabel.Location = new System.Drawing.Point(90, 39);
			this.lblStepSizeLabel.Name = "lblStepSizeLabel";
			this.lblStepSizeLabel.Size = new System.Drawing.Size(70, 13);
			this.lblStepSizeLabel.TabIndex = 144;
			this.lblStepSizeLabel.Text = "0.505000 mV";
			this.lblStepSizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(229, 39);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(20, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "ms";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(173, 21);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(59, 13);
			this.label2.TabIndex = 7;
			this.label2.Text = "Step Delay";
			// 
			// nudStepDelay
			// 
			this.nudStepDelay.Location = new System.Drawing.Point(176, 37);
			this.nudStepDelay.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.nudStepDelay.Name = "nudStepDelay";
			this.nudStepDelay.Size = new System.Drawing.Size(50, 20);
			this.nudStepDelay.TabIndex = 2;
			this.nudStepDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudStepDelay.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudStepDelay.Value = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.nudStepDelay.ValueChanged += new System.EventHandler(this.nudStepDelay_ValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(90, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(52, 13);
			this.label1.TabIndex = 5;
			this.label1.Text = "Step Size";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(11, 21);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(73, 13);
			this.label6.TabIndex = 3;
			this.label6.Text = "Voltage Steps";
			// 
			// nudVoltSteps
			// 
			this.nudVoltSteps.Location = new System.Drawing.Point(14, 37);
			this.nudVoltSteps.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.nudVoltSteps.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudVoltSteps.Name = "nudVoltSteps";
			this.nudVoltSteps.Size = new System.Drawing.Size(50, 20);
			this.nudVoltSteps.TabIndex = 0;
			this.nudVoltSteps.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudVoltSteps.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudVoltSteps.Value = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.nudVoltSteps.ValueChanged += new System.EventHandler(this.nudVoltSteps_ValueChanged);
			// 
			// btnStop
			// 
			this.btnStop.Location = new System.Drawing.Point(332, 59);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(50, 23);
			this.btnStop.TabIndex = 2;
			this.btnStop.Text = "Stop";
			this.btnStop.UseVisualStyleBackColor = true;
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// btnStart
			// 
			this.btnStart.Location = new System.Drawing.Point(276, 59);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(50, 23);
			this.btnStart.TabIndex = 1;
			this.btnStart.Text = "Start";
			this.btnStart.UseVisualStyleBackColor = true;
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// vInstIv
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(517, 312);
			this.ContextMenuStrip = this.cmsForm;
			this.Controls.Add(this.btnStop);
			this.Controls.Add(this.btnStart);
			this.Controls.Add(this.grpSetup);
			this.Controls.Add(this.grpCursorData);
			this.Controls.Add(this.scgCurves);
			this.Controls.Add(this.StaIvCurve);
			this.Controls.Add(this.tstTools);
			this.Controls.Add(this.mstIvCurve);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.KeyPreview = true;
			this.MainMenuStrip = this.mstIvCurve;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vInstIv";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "IV Curve";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vInstIv_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vInstIv_FormClosed);
			this.Load += new System.EventHandler(this.vInstIv_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vInstIv_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vInstIv_KeyPress);
			this.Resize += new System.EventHandler(this.vInstIv_Resize);
			this.StaIvCurve.ResumeLayout(false);
			this.StaIvCurve.PerformLayout();
			this.mstIvCurve.ResumeLayout(false);
			this.mstIvCurve.PerformLayout();
			this.tstTools.ResumeLayout(false);
			this.tstTools.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.scgCurves)).EndInit();
			this.grpCursorData.ResumeLayout(false);
			this.cmsForm.ResumeLayout(false);
			this.grpSetup.ResumeLayout(false);
			this.grpSetup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudStepDelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudVoltSteps)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ToolStripButton btnClearCurves;
		private System.Windows.Forms.StatusStrip StaIvCurve;
		private System.Windows.Forms.ToolStripStatusLabel lblFileNameLabel;
		private CustomMenuStrip.cusMenuStrip mstIvCurve;
		private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mnuSave;
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mnuExportWindow;
		private System.Windows.Forms.ToolStripMenuItem mnuPrint;
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private System.Windows.Forms.ToolStripStatusLabel lblFileName;
		private System.Windows.Forms.ImageList imlOnOff;
		private System.Windows.Forms.ToolStripLabel toolStripLabel2;
		private System.Windows.Forms.ToolStripButton btnAutoRangeEnable;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		private System.Windows.Forms.ToolStripMenuItem mnuOpen;
		private CustomToolStrip.cusToolStrip tstTools;
		private System.Windows.Forms.ToolStripButton btnCursor;
		private System.Windows.Forms.ToolStripButton btnZoomIn;
		private System.Windows.Forms.ToolStripButton btnPan;
		private System.Windows.Forms.ToolStripButton btnZoomOutFull;
		private NationalInstruments.UI.WindowsForms.ScatterGraph scgCurves;
		private NationalInstruments.UI.ScatterPlot scatterPlot1;
		private NationalInstruments.UI.XAxis xAxis1;
		private NationalInstruments.UI.YAxis yAxis1;
		private System.Windows.Forms.ToolStripButton btnZoomOut;
		private System.Windows.Forms.ToolStripMenuItem mnuPrintPreview;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.GroupBox grpCursorData;
		private System.Windows.Forms.Label lblCurrent;
		private System.Windows.Forms.Label lblCurve0mA;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblVolts;
		private System.Windows.Forms.ContextMenuStrip cmsForm;
		private System.Windows.Forms.ToolStripMenuItem cmsSaveCurve;
		private System.Windows.Forms.ToolStripMenuItem cmsZoomOutFull;
		private System.Windows.Forms.ToolStripMenuItem cmsOpenCurve;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripMenuItem cmsClearCurves;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripMenuItem mnuExportData;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.GroupBox grpSetup;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown nudStepDelay;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown nudVoltSteps;
		private System.Windows.Forms.Label lblStepSizeLabel;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.ToolStripLabel toolStripLabel3;
		private System.Windows.Forms.ToolStripLabel lblNumDataPts;
	}
}
