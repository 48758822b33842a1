/*
 * Hosts the strip chart window, which samples up to four region temperature statistics over time
 * and draws them as scatter plots against elapsed seconds. Each call to the public
 * CalcAndGraphStripChart throttles itself by elapsed performance-counter time, appends one point
 * in metric units to the shared pStripChart lists, and passes values converted to the current
 * units to the graph in batches sized by the update rate. The pStripChart lists are the lasting
 * record: crop, unit change, file open and form load all clear the graph and redraw it from them
 * through plotAllLists. When plotting is off, four linked cursors are attached so a click reads
 * every visible plot at one time. The File menu saves or opens .ocht charts, exports the window
 * image or the raw temperatures, and prints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;
using System.Collections.Generic;

using Ixromex.nuCal;
using Ixromex.nuUtility;
using Ixromex.nuSeq;
using Ixromex.nuFile;
using Ixromex.nuImage;
using Ixromex.nuExport;
using Ixromex.nuGraphics;
using Ixromex.npUserPref;
using Ixromex.npRegSettings;
using Ixromex.npStripChart;
using Ixromex.npPerformance;
using Ixromex.npException;
using Ixromex.npMsgBox; 

namespace Ixromex.nvStripChart
{
	/// <summary>
	/// Tool-window form whose data and settings live mostly in static pStripChart fields, so a
	/// newly loaded instance rebuilds its graph from whatever those lists already hold.
	/// </summary>
	internal class vStripChart : Form
	{
		#region " Windows Form Designer generated code "

		/// <summary>
		/// Container for the image lists and context menu created in InitializeComponent; Dispose
		/// releases it together with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox cboReg3;
		private System.Windows.Forms.ComboBox cboReg2;
		private System.Windows.Forms.ComboBox cboReg1;
		private System.Windows.Forms.ComboBox cboReg0;
		private System.Windows.Forms.Label Label2;
		private System.Windows.Forms.Label Label1;
		private System.Windows.Forms.ComboBox cboTestStat3;
		private System.Windows.Forms.ComboBox cboTestStat2;
		private System.Windows.Forms.ComboBox cboTestStat1;
		private System.Windows.Forms.ComboBox cboTestStat0;
		private System.Windows.Forms.ToolStripButton btnClearChart;
		/// <summary>
		/// The four show-plot boxes have AutoCheck off, so a click never flips them; their Checked
		/// state changes only through the IchkShowPlotN setters, while the click handlers toggle
		/// the stored setting.
		/// </summary>
		private System.Windows.Forms.CheckBox chkShowPlot1;
		private System.Windows.Forms.CheckBox chkShowPlot0;
		private System.Windows.Forms.Label lblShow;
		private System.Windows.Forms.CheckBox chkShowPlot3;
		private System.Windows.Forms.CheckBox chkShowPlot2;
		private System.Windows.Forms.StatusStrip StaStripchart;
		private System.Windows.Forms.ToolStripStatusLabel lblFileNameLabel;
		private CustomMenuStrip.cusMenuStrip mstStripChart;
		private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mnuSave;
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mnuExport;
		private System.Windows.Forms.ToolStripMenuItem mnuPrint;
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private System.Windows.Forms.ToolStripStatusLabel lblFileName;
		private System.Windows.Forms.ToolStripButton btnPlot;
		private System.Windows.Forms.ToolStripButton btnCropLeft;
		private System.Windows.Forms.ToolStripButton btnCropRight;
		/// <summary>
		/// Filled in populateControls with a list that depends on the camera core; its
		/// SelectedIndex is cast to uSeq.E_RecRateInd, so item order carries meaning.
		/// </summary>
		private System.Windows.Forms.ToolStripComboBox cboPlotRate;
		private System.Windows.Forms.ToolStripLabel ToolStripLabel1;
		/// <summary>
		/// Image 0 is shown on btnPlot while not plotting and image 1 while plotting; see
		/// btnPlot_Click.
		/// </summary>
		private System.Windows.Forms.ImageList imlRecord;
		private System.Windows.Forms.GroupBox grpDataToPlot;
		/// <summary>
		/// Image 1 marks auto range on and image 0 marks it off; setAutoRanging swaps them.
		/// </summary>
		private System.Windows.Forms.ImageList imlOnOff;
		private System.Windows.Forms.ToolStripLabel toolStripLabel2;
		private System.Windows.Forms.ToolStripButton btnAutoRangeEnable;
		private System.Windows.Forms.ToolStripLabel toolStripLabel3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem mnuOpen;
		private CustomToolStrip.cusToolStrip tstTools;
		private System.Windows.Forms.ToolStripButton btnCursor;
		private System.Windows.Forms.ToolStripButton btnZoomIn;
		private System.Windows.Forms.ToolStripButton btnPan;
		private System.Windows.Forms.ToolStripButton btnZoomOutFull;
		/// <summary>
		/// The designer gives this graph one plot and one pair of axes; setupGraph clears the plots
		/// and cursors and replaces them with four styled series.
		/// </summary>
		private NationalInstruments.UI.WindowsForms.ScatterGraph scgStrip;
		private NationalInstruments.UI.ScatterPlot scatterPlot1;
		private NationalInstruments.UI.XAxis xAxis1;
		private NationalInstruments.UI.YAxis yAxis1;
		private System.Windows.Forms.ToolStripButton btnZoomOut;
		private System.Windows.Forms.ToolStripMenuItem mnuPrintPreview;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.GroupBox grpCursorTemps;
		private System.Windows.Forms.Label lblPlot0;
		private System.Windows.Forms.Label lblDegreePlot3;
		private System.Windows.Forms.Label lblPlot3;
		private System.Windows.Forms.Label lblPlot3Label;
		private System.Windows.Forms.Label lblDegreePlot2;
		private System.Windows.Forms.Label lblPlot2;
		private System.Windows.Forms.Label lblPlot2Label;
		private System.Windows.Forms.Label lblDegreePlot1;
		private System.Windows.Forms.Label lblPlot1;
		private System.Windows.Forms.Label lblPlot1Label;
		private System.Windows.Forms.Label lblDegreePlot0;
		private System.Windows.Forms.Label lblPlot0Label;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblTime;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ContextMenuStrip cmsForm;
		private System.Windows.Forms.ToolStripMenuItem cmsSaveChart;
		private System.Windows.Forms.ToolStripMenuItem cmsZoomOutFull;
		private System.Windows.Forms.ToolStripMenuItem cmsOpenChart;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripMenuItem cmsClearChart;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		/// <summary>
		/// Shows how many points the pStripChart lists hold; it is refreshed after every append,
		/// crop, clear and file open.
		/// </summary>
		private System.Windows.Forms.ToolStripLabel lblNumPts;
		/// <summary>
		/// Holds three update-rate items whose index is cast to uUtility.E_UpdateRate in the change
		/// handler.
		/// </summary>
		private System.Windows.Forms.ToolStripComboBox cboUpdateRate;
		private System.Windows.Forms.ToolStripLabel toolStripLabel4;
		private System.Windows.Forms.ToolStripMenuItem mnuExportTemps;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;

		/// <summary>
		/// The finally block runs base disposal even if disposing the component container throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Besides layout, this wires every event handler in the form, including the graph's
		/// plot-area mouse, zoom and pan events and the form's Load, Resize, closing and key
		/// events.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vStripChart));
			this.chkShowPlot3 = new System.Windows.Forms.CheckBox();
			this.chkShowPlot2 = new System.Windows.Forms.CheckBox();
			this.chkShowPlot1 = new System.Windows.Forms.CheckBox();
			this.chkShowPlot0 = new System.Windows.Forms.CheckBox();
			this.lblShow = new System.Windows.Forms.Label();
			this.cboTestStat3 = new System.Windows.Forms.ComboBox();
			this.cboTestStat2 = new System.Windows.Forms.ComboBox();
			this.cboTestStat1 = new System.Windows.Forms.ComboBox();
			this.cboTestStat0 = new System.Windows.Forms.ComboBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.cboReg3 = new System.Windows.Forms.ComboBox();
			this.cboReg2 = new System.Windows.Forms.ComboBox();
			this.cboReg1 = new System.Windows.Forms.ComboBox();
			this.cboReg0 = new System.Windows.Forms.ComboBox();
			this.StaStripchart = new System.Windows.Forms.StatusStrip();
			this.lblFileNameLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblFileName = new System.Windows.Forms.ToolStripStatusLabel();
			this.mstStripChart = new CustomMenuStrip.cusMenuStrip();
			this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSave = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuExport = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExportTemps = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.tstTools = new CustomToolStrip.cusToolStrip();
			this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
			this.btnPlot = new System.Windows.Forms.ToolStripButton();
			this.cboPlotRate = new System.Windows.Forms.ToolStripComboBox();
			this.lblNumPts = new System.Windows.Forms.ToolStripLabel();
			this.btnClearChart = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
			this.cboUpdateRate = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.btnCursor = new System.Windows.Forms.ToolStripButton();
			this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
			this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
			this.btnZoomOutFull = new System.Windows.Forms.ToolStripButton();
			this.btnPan = new System.Windows.Forms.ToolStripButton();
			this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.btnAutoRangeEnable = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.btnCropLeft = new System.Windows.Forms.ToolStripButton();
			this.btnCropRight = new System.Windows.Forms.ToolStripButton();
			this.imlRecord = new System.Windows.Forms.ImageList(this.components);
			this.grpDataToPlot = new System.Windows.Forms.GroupBox();
			this.imlOnOff = new System.Windows.Forms.ImageList(this.components);
			this.scgStrip = new NationalInstruments.UI.WindowsForms.ScatterGraph();
			this.scatterPlot1 = new NationalInstruments.UI.ScatterPlot();
			this.xAxis1 = new NationalInstruments.UI.XAxis();
			this.yAxis1 = new NationalInstruments.UI.YAxis();
			this.grpCursorTemps = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.lblTime = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lblDegreePlot3 = new System.Windows.Forms.Label();
			this.lblPlot3 = new System.Windows.Forms.Label();
			this.lblPlot3Label = new System.Windows.Forms.Label();
			this.lblDegreePlot2 = new System.Windows.Forms.Label();
			this.lblPlot2 = new System.Windows.Forms.Label();
			this.lblPlot2Label = new System.Windows.Forms.Label();
			this.lblDegreePlot1 = new System.Windows.Forms.Label();
			this.lblPlot1 = new System.Windows.Forms.Label();
			this.lblPlot1Label = new System.Windows.Forms.Label();
			this.lblDegreePlot0 = new System.Windows.Forms.Label();
			this.lblPlot0 = new System.Windows.Forms.Label();
			this.lblPlot0Label = new System.Windows.Forms.Label();
			this.cmsForm = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cmsOpenChart = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsSaveChart = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.cmsZoomOutFull = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.cmsClearChart = new System.Windows.Forms.ToolStripMenuItem();
			this.StaStripchart.SuspendLayout();
			this.mstStripChart.SuspendLayout();
			this.tstTools.SuspendLayout();
			this.grpDataToPlot.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scgStrip)).BeginInit();
			this.grpCursorTemps.SuspendLayout();
			this.cmsForm.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkShowPlot3
			// 
			this.chkShowPlot3.AutoCheck = false;
			this.chkShowPlot3.AutoSize = true;
			this.chkShowPlot3.Checked = true;
			this.chkShowPlot3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkShowPlot3.Location = new System.Drawing.Point(300, 23);
			this.chkShowPlot3.Name = "chkShowPlot3";
			this.chkShowPlot3.Size = new System.Drawing.Size(53, 17);
			this.chkShowPlot3.TabIndex = 4;
			this.chkShowPlot3.Text = "Plot 4";
			this.chkShowPlot3.UseVisualStyleBackColor = true;
			this.chkShowPlot3.Click += new System.EventHandler(this.chkShowPlot3_Click);
			// 
			// chkShowPlot2
			// 
			this.chkShowPlot2.AutoCheck = false;
			this.chkShowPlot2.AutoSize = true;
			this.chkShowPlot2.Checked = true;
			this.chkShowPlot2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkShowPlot2.Location = new System.Drawing.Point(220, 23);
			this.chkShowPlot2.Name = "chkShowPlot2";
			this.chkShowPlot2.Size = new System.Drawing.Size(53, 17);
			this.chkShowPlot2.TabIndex = 3;
			this.chkShowPlot2.Text = "Plot 3";
			this.chkShowPlot2.UseVisualStyleBackColor = true;
			this.chkShowPlot2.Click += new System.EventHandler(this.chkShowPlot2_Click);
			// 
			// chkShowPlot1
			// 
			this.chkShowPlot1.AutoCheck = false;
			this.chkShowPlot1.AutoSize = true;
			this.chkShowPlot1.Checked = true;
			this.chkShowPlot1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkShowPlot1.Location = new System.Drawing.Point(140, 23);
			this.chkShowPlot1.Name = "chkShowPlot1";
			this.chkShowPlot1.Size = new System.Drawing.Size(53, 17);
			this.chkShowPlot1.TabIndex = 2;
			this.chkShowPlot1.Text = "Plot 2";
			this.chkShowPlot1.UseVisualStyleBackColor = true;
			this.chkShowPlot1.Click += new System.EventHandler(this.chkShowPlot1_Click);
			// 
			// chkShowPlot0
			// 
			this.chkShowPlot0.AutoCheck = false;
			this.chkShowPlot0.AutoSize = true;
			this.chkShowPlot0.BackColor = System.Drawing.SystemColors.Control;
			this.chkShowPlot0.Checked = true;
			this.chkShowPlot0.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkShowPlot0.Location = new System.Drawing.Point(60, 23);
			this.chkShowPlot0.Name = "chkShowPlot0";
			this.chkShowPlot0.Size = new System.Drawing.Size(53, 17);
			this.chkShowPlot0.TabIndex = 1;
			this.chkShowPlot0.Text = "Plot 1";
			this.chkShowPlot0.UseVisualStyleBackColor = false;
			this.chkShowPlot0.Click += new System.EventHandler(this.chkShowPlot0_Click);
			// 
			// lblShow
			// 
			this.lblShow.Location = new System.Drawing.Point(11, 21);
			this.lblShow.Name = "lblShow";
			this.lblShow.Size = new System.Drawing.Size(40, 18);
			this.lblShow.TabIndex = 0;
			this.lblShow.Text = "Show";
			this.lblShow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboTestStat3
			// 
			this.cboTestStat3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTestStat3.FormattingEnabled = true;
			this.cboTestStat3.Location = new System.Drawing.Point(300, 83);
			this.cboTestStat3.Name = "cboTestStat3";
			this.cboTestStat3.Size = new System.Drawing.Size(70, 21);
			this.cboTestStat3.TabIndex = 14;
			this.cboTestStat3.SelectionChangeCommitted += new System.EventHandler(this.cboTestStat3_SelectionChangeCommitted);
			// 
			// cboTestStat2
			// 
			this.cboTestStat2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTestStat2.FormattingEnabled = true;
			this.cboTestStat2.Location = new System.Drawing.Point(220, 83);
			this.cboTestStat2.Name = "cboTestStat2";
			this.cboTestStat2.Size = new System.Drawing.Size(70, 21);
			this.cboTestStat2.TabIndex = 13;
			this.cboTestStat2.SelectionChangeCommitted += new System.EventHandler(this.cboTestStat2_SelectionChangeCommitted);
			// 
			// cboTestStat1
			// 
			this.cboTestStat1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTestStat1.FormattingEnabled = true;
			this.cboTestStat1.Location = new System.Drawing.Point(140, 83);
			this.cboTestStat1.Name = "cboTestStat1";
			this.cboTestStat1.Size = new System.Drawing.Size(70, 21);
			this.cboTestStat1.TabIndex = 12;
			this.cboTestStat1.SelectionChangeCommitted += new System.EventHandler(this.cboTestStat1_SelectionChangeCommitted);
			// 
			// cboTestStat0
			// 
			this.cboTestStat0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTestStat0.FormattingEnabled = true;
			this.cboTestStat0.Location = new System.Drawing.Point(60, 83);
			this.cboTestStat0.Name = "cboTestStat0";
			this.cboTestStat0.Size = new System.Drawing.Size(70, 21);
			this.cboTestStat0.TabIndex = 11;
			this.cboTestStat0.SelectionChangeCommitted += new System.EventHandler(this.cboTestStat0_SelectionChangeCommitted);
			// 
			// Label2
			// 
			this.Label2.Location = new System.Drawing.Point(5, 83);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(46, 18);
			this.Label2.TabIndex = 10;
			this.Label2.Text = "Statistic";
			this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(8, 51);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(43, 18);
			this.Label1.TabIndex = 5;
			this.Label1.Text = "Region";
			this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboReg3
			// 
			this.cboReg3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboReg3.FormattingEnabled = true;
			this.cboReg3.Location = new System.Drawing.Point(300, 51);
			this.cboReg3.Name = "cboReg3";
			this.cboReg3.Size = new System.Drawing.Size(45, 21);
			this.cboReg3.TabIndex = 9;
			this.cboReg3.SelectionChangeCommitted += new System.EventHandler(this.cboReg3_SelectionChangeCommitted);
			// 
			// cboReg2
			// 
			this.cboReg2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboReg2.FormattingEnabled = true;
			this.cboReg2.Location = new System.Drawing.Point(220, 51);
			this.cboReg2.Name = "cboReg2";
			this.cboReg2.Size = new System.Drawing.Size(45, 21);
			this.cboReg2.TabIndex = 8;
			this.cboReg2.SelectionChangeCommitted += new System.EventHandler(this.cboReg2_SelectionChangeCommitted);
			// 
			// cboReg1
			// 
			this.cboReg1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboReg1.FormattingEnabled = true;
			this.cboReg1.Location = new System.Drawing.Point(140, 51);
			this.cboReg1.Name = "cboReg1";
			this.cboReg1.Size = new System.Drawing.Size(45, 21);
			this.cboReg1.TabIndex = 7;
			this.cboReg1.SelectionChangeCommitted += new System.EventHandler(this.cboReg1_SelectionChangeCommitted);
			// 
			// cboReg0
			// 
			this.cboReg0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboReg0.FormattingEnabled = true;
			this.cboReg0.Location = new System.Drawing.Point(60, 51);
			this.cboReg0.Name = "cboReg0";
			this.cboReg0.Size = new System.Drawing.Size(45, 21);
			this.cboReg0.TabIndex = 6;
			this.cboReg0.SelectionChangeCommitted += new System.EventHandler(this.cboReg0_SelectionChangeCommitted);
			// 
			// StaStripchart
			// 
			this.StaStripchart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.lblFileNameLabel,
			this.lblFileName});
			this.StaStripchart.Location = new System.Drawing.Point(0, 349);
			this.StaStripchart.Name = "StaStripchart";
			this.StaStripchart.Size = new System.Drawing.Size(690, 22);
			this.StaStripchart.SizingGrip = false;
			this.StaStripchart.TabIndex = 4;
			this.StaStripchart.Text = "StatusStrip1";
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
			// mstStripChart
			// 
			this.mstStripChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.FileToolStripMenuItem,
			this.mnuHelp});
			this.mstStripChart.Location = new System.Drawing.Point(0, 0);
			this.mstStripChart.Name = "mstStripChart";
			this.mstStripChart.Size = new System.Drawing.Size(690, 24);
			this.mstStripChart.TabIndex = 0;
			this.mstStripChart.Text = "MenuStrip1";
			// 
			// FileToolStripMenuItem
			// 
			this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuOpen,
			this.mnuSave,
			this.ToolStripSeparator1,
			this.mnuExport,
			this.mnuExportTemps,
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
			this.mnuOpen.Text = "&Open Chart (ocht)";
			this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
			// 
			// mnuSave
			// 
			this.mnuSave.Name = "mnuSave";
			this.mnuSave.Size = new System.Drawing.Size(258, 22);
			this.mnuSave.Text = "&Save Chart (ocht)";
			this.mnuSave.Click += new System.EventHandler(this.mnuSave_Click);
			// 
			// ToolStripSeparator1
			// 
			this.ToolStripSeparator1.Name = "ToolStripSeparator1";
			this.ToolStripSeparator1.Size = new System.Drawing.Size(255, 6);
			// 
			// mnuExport
			// 
			this.mnuExport.Name = "mnuExport";
			this.mnuExport.Size = new System.Drawing.Size(258, 22);
			this.mnuExport.Text = "&Export Window (bmp, jpg, png, tif)";
			this.mnuExport.Click += new System.EventHandler(this.mnuExport_Click);
			// 
			// mnuExportTemps
			// 
			this.mnuExportTemps.Name = "mnuExportTemps";
			this.mnuExportTemps.Size = new System.Drawing.Size(258, 22);
			this.mnuExportTemps.Text = "Export &Temperatures (txt, imb)";
			this.mnuExportTemps.Click += new System.EventHandler(this.mnuExportTemps_Click);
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
			this.btnPlot,
			this.cboPlotRate,
			this.lblNumPts,
			this.btnClearChart,
			this.toolStripSeparator5,
			this.toolStripLabel4,
			this.cboUpdateRate,
			this.toolStripSeparator11,
			this.btnCursor,
			this.btnZoomIn,
			this.btnZoomOut,
			this.btnZoomOutFull,
			this.btnPan,
			this.toolStripLabel2,
			this.btnAutoRangeEnable,
			this.toolStripSeparator3,
			this.ToolStripLabel1,
			this.btnCropLeft,
			this.btnCropRight});
			this.tstTools.Location = new System.Drawing.Point(0, 24);
			this.tstTools.Name = "tstTools";
			this.tstTools.Size = new System.Drawing.Size(690, 25);
			this.tstTools.TabIndex = 1;
			this.tstTools.Text = "ToolStrip1";
			// 
			// toolStripLabel3
			// 
			this.toolStripLabel3.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
			this.toolStripLabel3.Name = "toolStripLabel3";
			this.toolStripLabel3.Size = new System.Drawing.Size(28, 22);
			this.toolStripLabel3.Text = "Plot";
			// 
			// btnPlot
			// 
			this.btnPlot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnPlot.Image = ((System.Drawing.Image)(resources.GetObject("btnPlot.Image")));
			this.btnPlot.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnPlot.ImageTransparentColor = System.Drawing.Color.White;
			this.btnPlot.Name = "btnPlot";
			this.btnPlot.Size = new System.Drawing.Size(23, 22);
			this.btnPlot.ToolTipText = "plot data";
			this.btnPlot.Click += new System.EventHandler(this.btnPlot_Click);
			// 
			// cboPlotRate
			// 
			this.cboPlotRate.AutoSize = false;
			this.cboPlotRate.Name = "cboPlotRate";
			this.cboPlotRate.Size = new System.Drawing.Size(70, 23);
			this.cboPlotRate.ToolTipText = "plot rate";
			this.cboPlotRate.SelectedIndexChanged += new System.EventHandler(this.cboPlotRate_SelectedIndexChanged);
			// 
			// lblNumPts
			// 
			this.lblNumPts.AutoSize = false;
			this.lblNumPts.Name = "lblNumPts";
			this.lblNumPts.Size = new System.Drawing.Size(50, 22);
			this.lblNumPts.Text = "100,000";
			this.lblNumPts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnClearChart
			// 
			this.btnClearChart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnClearChart.Image = ((System.Drawing.Image)(resources.GetObject("btnClearChart.Image")));
			this.btnClearChart.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnClearChart.ImageTransparentColor = System.Drawing.Color.WhiteSmoke;
			this.btnClearChart.Name = "btnClearChart";
			this.btnClearChart.Size = new System.Drawing.Size(23, 22);
			this.btnClearChart.ToolTipText = "clear all data";
			this.btnClearChart.Click += new System.EventHandler(this.btnClearChart_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripLabel4
			// 
			this.toolStripLabel4.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
			this.toolStripLabel4.Name = "toolStripLabel4";
			this.toolStripLabel4.Size = new System.Drawing.Size(45, 22);
			this.toolStripLabel4.Text = "Update";
			// 
			// cboUpdateRate
			// 
			this.cboUpdateRate.AutoSize = false;
			this.cboUpdateRate.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.cboUpdateRate.Name = "cboUpdateRate";
			this.cboUpdateRate.Size = new System.Drawing.Size(70, 23);
			this.cboUpdateRate.SelectedIndexChanged += new System.EventHandler(this.cboUpdateRate_SelectedIndexChanged);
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
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// ToolStripLabel1
			// 
			this.ToolStripLabel1.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
			this.ToolStripLabel1.Name = "ToolStripLabel1";
			this.ToolStripLabel1.Size = new System.Drawing.Size(33, 22);
			this.ToolStripLabel1.Text = "Crop";
			// 
			// btnCropLeft
			// 
			this.btnCropLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCropLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnCropLeft.Image")));
			this.btnCropLeft.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnCropLeft.ImageTransparentColor = System.Drawing.Color.White;
			this.btnCropLeft.Name = "btnCropLeft";
			this.btnCropLeft.Size = new System.Drawing.Size(23, 22);
			this.btnCropLeft.ToolTipText = "crop left of crop line";
			this.btnCropLeft.Click += new System.EventHandler(this.btnCropLeft_Click);
			// 
			// btnCropRight
			// 
			this.btnCropRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCropRight.Image = ((System.Drawing.Image)(resources.GetObject("btnCropRight.Image")));
			this.btnCropRight.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnCropRight.ImageTransparentColor = System.Drawing.Color.White;
			this.btnCropRight.Name = "btnCropRight";
			this.btnCropRight.Size = new System.Drawing.Size(23, 22);
			this.btnCropRight.ToolTipText = "crop right of crop line";
			this.btnCropRight.Click += new System.EventHandler(this.btnCropRight_Click);
			// 
			// imlRecord
			// 
			this.imlRecord.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlRecord.ImageStream")));
			this.imlRecord.TransparentColor = System.Drawing.Color.Transparent;
			this.imlRecord.Images.SetKeyName(0, "record-off.ico");
			this.imlRecord.Images.SetKeyName(1, "record-on.ico");
			// 
			// grpDataToPlot
			// 
			this.grpDataToPlot.Controls.Add(this.chkShowPlot3);
			this.grpDataToPlot.Controls.Add(this.lblShow);
			this.grpDataToPlot.Controls.Add(this.chkShowPlot2);
			this.grpDataToPlot.Controls.Add(this.cboReg0);
			this.grpDataToPlot.Controls.Add(this.chkShowPlot1);
			this.grpDataToPlot.Controls.Add(this.cboReg1);
			this.grpDataToPlot.Controls.Add(this.chkShowPlot0);
			this.grpDataToPlot.Controls.Add(this.cboReg2);
			this.grpDataToPlot.Controls.Add(this.cboReg3);
			this.grpDataToPlot.Controls.Add(this.cboTestStat3);
			this.grpDataToPlot.Controls.Add(this.Label1);
			this.grpDataToPlot.Controls.Add(this.cboTestStat2);
			this.grpDataToPlot.Controls.Add(this.Label2);
			this.grpDataToPlot.Controls.Add(this.cboTestStat1);
			this.grpDataToPlot.Controls.Add(this.cboTestStat0);
			this.grpDataToPlot.Location = new System.Drawing.Point(12, 224);
			this.grpDataToPlot.Name = "grpDataToPlot";
			this.grpDataToPlot.Size = new System.Drawing.Size(382, 115);
			this.grpDataToPlot.TabIndex = 58;
			this.grpDataToPlot.TabStop = false;
			this.grpDataToPlot.Text = "Data to Plot";
			// 
			// imlOnOff
			// 
			this.imlOnOff.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlOnOff.ImageStream")));
			this.imlOnOff.TransparentColor = System.Drawing.Color.Transparent;
			this.imlOnOff.Images.SetKeyName(0, "off-button.ico");
			this.imlOnOff.Images.SetKeyName(1, "on-button.ico");
			// 
			// scgStrip
			// 
			this.scgStrip.Location = new System.Drawing.Point(20, 52);
			this.scgStrip.Name = "scgStrip";
			this.scgStrip.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
			this.scatterPlot1});
			this.scgStrip.Size = new System.Drawing.Size(466, 166);
			this.scgStrip.TabIndex = 59;
			this.scgStrip.UseColorGenerator = true;
			this.scgStrip.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
			this.xAxis1});
			this.scgStrip.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
			this.yAxis1});
			this.scgStrip.PlotAreaMouseDown += new System.Windows.Forms.MouseEventHandler(this.scgStrip_PlotAreaMouseDown);
			this.scgStrip.PlotAreaMouseMove += new System.Windows.Forms.MouseEventHandler(this.scgStrip_PlotAreaMouseMove);
			this.scgStrip.PlotAreaMouseWheel += new System.Windows.Forms.MouseEventHandler(this.scgStrip_PlotAreaMouseWheel);
			this.scgStrip.Zoom += new NationalInstruments.UI.ActionEventHandler(this.scgStrip_Zoom);
			this.scgStrip.Pan += new NationalInstruments.UI.ActionEventHandler(this.scgStrip_Pan);
			// 
			// scatterPlot1
			// 
			this.scatterPlot1.XAxis = this.xAxis1;
			this.scatterPlot1.YAxis = this.yAxis1;
			// 
			// grpCursorTemps
			// 
			this.grpCursorTemps.Controls.Add(this.label3);
			this.grpCursorTemps.Controls.Add(this.lblTime);
			this.grpCursorTemps.Controls.Add(this.label5);
			this.grpCursorTemps.Controls.Add(this.lblDegreePlot3);
			this.grpCursorTemps.Controls.Add(this.lblPlot3);
			this.grpCursorTemps.Controls.Add(this.lblPlot3Label);
			this.grpCursorTemps.Controls.Add(this.lblDegreePlot2);
			this.grpCursorTemps.Controls.Add(this.lblPlot2);
			this.grpCursorTemps.Controls.Add(this.lblPlot2Label);
			this.grpCursorTemps.Controls.Add(this.lblDegreePlot1);
			this.grpCursorTemps.Controls.Add(this.lblPlot1);
			this.grpCursorTemps.Controls.Add(this.lblPlot1Label);
			this.grpCursorTemps.Controls.Add(this.lblDegreePlot0);
			this.grpCursorTemps.Controls.Add(this.lblPlot0);
			this.grpCursorTemps.Controls.Add(this.lblPlot0Label);
			this.grpCursorTemps.Location = new System.Drawing.Point(400, 224);
			this.grpCursorTemps.Name = "grpCursorTemps";
			this.grpCursorTemps.Size = new System.Drawing.Size(135, 115);
			this.grpCursorTemps.TabIndex = 60;
			this.grpCursorTemps.TabStop = false;
			this.grpCursorTemps.Text = "Cursor Temp";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(107, 18);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(25, 13);
			this.label3.TabIndex = 59;
			this.label3.Text = "sec";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTime
			// 
			this.lblTime.BackColor = System.Drawing.SystemColors.Control;
			this.lblTime.Location = new System.Drawing.Point(46, 16);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(60, 17);
			this.lblTime.TabIndex = 58;
			this.lblTime.Text = "100";
			this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(11, 18);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(33, 13);
			this.label5.TabIndex = 60;
			this.label5.Text = "Time:";
			// 
			// lblDegreePlot3
			// 
			this.lblDegreePlot3.Location = new System.Drawing.Point(86, 92);
			this.lblDegreePlot3.Name = "lblDegreePlot3";
			this.lblDegreePlot3.Size = new System.Drawing.Size(20, 13);
			this.lblDegreePlot3.TabIndex = 56;
			this.lblDegreePlot3.Text = "°C";
			this.lblDegreePlot3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPlot3
			// 
			this.lblPlot3.BackColor = System.Drawing.SystemColors.Control;
			this.lblPlot3.Location = new System.Drawing.Point(46, 90);
			this.lblPlot3.Name = "lblPlot3";
			this.lblPlot3.Size = new System.Drawing.Size(40, 17);
			this.lblPlot3.TabIndex = 55;
			this.lblPlot3.Text = "100";
			this.lblPlot3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPlot3Label
			// 
			this.lblPlot3Label.AutoSize = true;
			this.lblPlot3Label.Location = new System.Drawing.Point(11, 92);
			this.lblPlot3Label.Name = "lblPlot3Label";
			this.lblPlot3Label.Size = new System.Drawing.Size(37, 13);
			this.lblPlot3Label.TabIndex = 57;
			this.lblPlot3Label.Text = "Plot 4:";
			// 
			// lblDegreePlot2
			// 
			this.lblDegreePlot2.Location = new System.Drawing.Point(86, 74);
			this.lblDegreePlot2.Name = "lblDegreePlot2";
			this.lblDegreePlot2.Size = new System.Drawing.Size(20, 13);
			this.lblDegreePlot2.TabIndex = 53;
			this.lblDegreePlot2.Text = "°C";
			this.lblDegreePlot2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPlot2
			// 
			this.lblPlot2.BackColor = System.Drawing.SystemColors.Control;
			this.lblPlot2.Location = new System.Drawing.Point(46, 72);
			this.lblPlot2.Name = "lblPlot2";
			this.lblPlot2.Size = new System.Drawing.Size(40, 17);
			this.lblPlot2.TabIndex = 52;
			this.lblPlot2.Text = "100";
			this.lblPlot2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPlot2Label
			// 
			this.lblPlot2Label.AutoSize = true;
			this.lblPlot2Label.Location = new System.Drawing.Point(11, 74);
			this.lblPlot2Label.Name = "lblPlot2Label";
			this.lblPlot2Label.Size = new System.Drawing.Size(37, 13);
			this.lblPlot2Label.TabIndex = 54;
			this.lblPlot2Label.Text = "Plot 3:";
			// 
			// lblDegreePlot1
			// 
			this.lblDegreePlot1.Location = new System.Drawing.Point(86, 56);
			this.lblDegreePlot1.Name = "lblDegreePlot1";
			this.lblDegreePlot1.Size = new System.Drawing.Size(20, 13);
			this.lblDegreePlot1.TabIndex = 50;
			this.lblDegreePlot1.Text = "°C";
			this.lblDegreePlot1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPlot1
			// 
			this.lblPlot1.BackColor = System.Drawing.SystemColors.Control;
			this.lblPlot1.Location = new System.Drawing.Point(46, 54);
			this.lblPlot1.Name = "lblPlot1";
			this.lblPlot1.Size = new System.Drawing.Size(40, 17);
			this.lblPlot1.TabIndex = 49;
			this.lblPlot1.Text = "100";
			this.lblPlot1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPlot1Label
			// 
			this.lblPlot1Label.AutoSize = true;
			this.lblPlot1Label.Location = new System.Drawing.Point(11, 56);
			this.lblPlot1Label.Name = "lblPlot1Label";
			this.lblPlot1Label.Size = new System.Drawing.Size(37, 13);
			this.lblPlot1Label.TabIndex = 51;
			this.lblPlot1Label.Text = "Plot 2:";
			// 
			// lblDegreePlot0
			// 
			this.lblDegreePlot0.Location = new System.Drawing.Point(86, 38);
			this.lblDegreePlot0.Name = "lblDegreePlot0";
			this.lblDegreePlot0.Size = new System.Drawing.Size(20, 13);
			this.lblDegreePlot0.TabIndex = 47;
			this.lblDegreePlot0.Text = "°C";
			this.lblDegreePlot0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPlot0
			// 
			this.lblPlot0.BackColor = System.Drawing.SystemColors.Control;
			this.lblPlot0.Location = new System.Drawing.Point(46, 36);
			this.lblPlot0.Name = "lblPlot0";
			this.lblPlot0.Size = new System.Drawing.Size(40, 17);
			this.lblPlot0.TabIndex = 0;
			this.lblPlot0.Text = "100";
			this.lblPlot0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPlot0Label
			// 
			this.lblPlot0Label.AutoSize = true;
			this.lblPlot0Label.Location = new System.Drawing.Point(11, 38);
			this.lblPlot0Label.Name = "lblPlot0Label";
			this.lblPlot0Label.Size = new System.Drawing.Size(37, 13);
			this.lblPlot0Label.TabIndex = 48;
			this.lblPlot0Label.Text = "Plot 1:";
			// 
			// cmsForm
			// 
			this.cmsForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.cmsOpenChart,
			this.cmsSaveChart,
			this.toolStripSeparator10,
			this.cmsZoomOutFull,
			this.toolStripSeparator4,
			this.cmsClearChart});
			this.cmsForm.Name = "cmsForm";
			this.cmsForm.Size = new System.Drawing.Size(152, 104);
			// 
			// cmsOpenChart
			// 
			this.cmsOpenChart.Name = "cmsOpenChart";
			this.cmsOpenChart.Size = new System.Drawing.Size(151, 22);
			this.cmsOpenChart.Text = "&Open Chart";
			this.cmsOpenChart.Click += new System.EventHandler(this.cmsOpenChart_Click);
			// 
			// cmsSaveChart
			// 
			this.cmsSaveChart.Name = "cmsSaveChart";
			this.cmsSaveChart.Size = new System.Drawing.Size(151, 22);
			this.cmsSaveChart.Text = "&Save Chart";
			this.cmsSaveChart.Click += new System.EventHandler(this.cmsSaveChart_Click);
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
			// cmsClearChart
			// 
			this.cmsClearChart.Name = "cmsClearChart";
			this.cmsClearChart.Size = new System.Drawing.Size(151, 22);
			this.cmsClearChart.Text = "&Clear Chart";
			this.cmsClearChart.Click += new System.EventHandler(this.cmsClearChart_Click);
			// 
			// vStripChart
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(690, 371);
			this.ContextMenuStrip = this.cmsForm;
			this.Controls.Add(this.grpCursorTemps);
			this.Controls.Add(this.scgStrip);
			this.Controls.Add(this.grpDataToPlot);
			this.Controls.Add(this.StaStripchart);
			this.Controls.Add(this.tstTools);
			this.Controls.Add(this.mstStripChart);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.KeyPreview = true;
			this.MainMenuStrip = this.mstStripChart;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vStripChart";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Strip Chart";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vStripChart_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vStripChart_FormClosed);
			this.Load += new System.EventHandler(this.vStripChart_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vStripChart_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vStripChart_KeyPress);
			this.Resize += new System.EventHandler(this.vStripChart_Resize);
			this.StaStripchart.ResumeLayout(false);
			this.StaStripchart.PerformLayout();
			this.mstStripChart.ResumeLayout(false);
			this.mstStripChart.PerformLayout();
			this.tstTools.ResumeLayout(false);
			this.tstTools.PerformLayout();
			this.grpDataToPlot.ResumeLayout(false);
			this.grpDataToPlot.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.scgStrip)).EndInit();
			this.grpCursorTemps.ResumeLayout(false);
			this.grpCursorTemps.PerformLayout();
			this.cmsForm.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region " fields "

		/// <summary>
		/// Raised around code-driven SelectedIndex changes in the rate setters, so the
		/// SelectedIndexChanged handlers return early instead of writing the same value back to the
		/// settings.
		/// </summary>
		private bool p_cboIndexChangedByCode;
		/// <summary>
		/// The four series built in setupGraph; index n lines up with g_ShowPlot[n], g_Region[n],
		/// g_TestStat[n], List_PlotYPtsN, row n of p_YPts and p_CursorN.
		/// </summary>
		private ScatterPlot p_Plot0;
		private ScatterPlot p_Plot1;
		private ScatterPlot p_Plot2;
		private ScatterPlot p_Plot3;
		/// <summary>
		/// One cursor per plot; all four share the single XPosition set in
		/// snapAndCalcCursorPosition, and only p_Cursor0 draws a vertical line.
		/// </summary>
		private XYCursor p_Cursor0;
		private XYCursor p_Cursor1;
		private XYCursor p_Cursor2;
		private XYCursor p_Cursor3;
		/// <summary>
		/// Mirrors the axis mode set in setAutoRanging; any manual zoom, pan, zoom-out or wheel
		/// action turns it off before changing ranges.
		/// </summary>
		private bool p_AutoRangeEnable;
		/// <summary>
		/// Time in seconds of the most recent point; displayCursorValues shows it while plotting.
		/// </summary>
		private double p_XTimeSec;
		/// <summary>
		/// Batch buffer of x values waiting to be appended to the graph; checkAndSetupArraysDims
		/// keeps its length equal to p_UpdatePts.
		/// </summary>
		private double[] p_XPtsSec;
		/// <summary>
		/// Batch buffer of y values with one row per plot and one column per batch slot, already
		/// converted to the current temperature units.
		/// </summary>
		private double[,] p_YPts;
		/// <summary>
		/// Number of points collected before one append to the graph, worked out in
		/// checkAndSetupArraysDims.
		/// </summary>
		private int p_UpdatePts;
		/// <summary>
		/// Next free column in the batch buffers; it returns to 0 after each append and whenever
		/// the buffers are resized, the graph is cleared or plotting starts.
		/// </summary>
		private int p_PlotIndex;
		/// <summary>
		/// A new document is made for each print request and disposed when showPrintDialog returns.
		/// </summary>
		private System.Drawing.Printing.PrintDocument p_PrintDoc;

		/// <summary>
		/// High-resolution counter; a difference of two readings divided by the counter frequency
		/// gives elapsed time, used both to throttle plotting and to time it.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint = "QueryPerformanceCounter")]
		private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);
		/// <summary>
		/// Counts per second of the performance counter.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint = "QueryPerformanceFrequency")]
		private static extern bool QueryPerformanceFrequency(out long lpFrequency);

		#endregion

		/// <summary>
		/// All graph and control setup waits for the Load event; the constructor only builds the
		/// designer layout and restates the title and taskbar settings.
		/// </summary>
		public vStripChart() 
		{
			InitializeComponent();
			this.Text = "Strip Chart";
			this.ShowInTaskbar = false;
		}

		#region " Form Events "	

		/// <summary>
		/// Load runs a fixed order: size and place the window, flag it open, fill the combo items,
		/// reset plotting state, build the graph, style the controls, apply stored settings, then
		/// redraw any data already in the lists.
		/// </summary>
		private void vStripChart_Load(System.Object sender, System.EventArgs e)
		{  
			  try
			  {
				  KeyPreview = true;
				  setFormSizeAndLocation();

				  // Marks the window open in shared state; FormClosed clears it again.
				  pStripChart.g_FLoaded = true;
				  uMain.VUi.IbtnStripChart_Checked = true; // check the toolbar button that launches this opening form
          SetupTopMenubarVisibility();
				  populateControls(); 
				  // This sets g_Plotting to false, so initControls below always takes its branch
				  // that attaches the cursors.
				  initVariables();
          // Must run before initControls, which reads each plot's LineColor and attaches the
          // p_CursorN objects created here.
          setupGraph();
          initControls();
				  // read the .ini file
				  pStripChart.SetIni_vStripChart();
				  // Data left in the static lists by an earlier session is redrawn from scratch
				  // and the axes are fitted to it.
				  if(pStripChart.List_PlotXPts.Count != 0)
				  {
					  clearStripChart();
					  plotAllLists();
					  btnZoomOutFull_Click(null,null);  
				  }
          // Cursors are present only when not plotting; snapping them to pixel x 100 puts the line
          // near the left of the plot area and fills the readout labels.
          if(scgStrip.Cursors.Count==4)
          {
            snapAndCalcCursorPosition(100);
            displayCursorValues();
          }
			  }
			  catch(Exception ex)
			  {
				  // Exceptions from any step are passed to pException instead of stopping the form
				  // from loading.
				  pException.ProcessException(ex,true);
			  }  
		}
	    /// <summary>
	    /// Restores the remembered size only when it is at least 400 high and 650 wide, and the
	    /// remembered top-left only when the window would fit inside the main window's dimensions;
	    /// otherwise it falls back to 650x400 beside the main window's slider panel.
	    /// </summary>
	    private void setFormSizeAndLocation()
	    {
		    // form size and location ----------------
		    System.Drawing.Point controlLocation = new System.Drawing.Point(0,0);
		    System.Drawing.Point upperLeftPoint = new System.Drawing.Point(0,0);
		    try
		    {
			    // Example: a remembered height of 380 fails the check, so the window opens at 400
			    // by 650 regardless of the stored width.
			    if(pUserPref.g_RemWindowLocAndSize && pStripChart.g_WindowHeight>=400 && pStripChart.g_WindowWidth>=650)
			    {
				    Height = pStripChart.g_WindowHeight;
				    Width = pStripChart.g_WindowWidth;
			    }
			    else
			    {
				    Height = 400;
				    Width = 650;
			    }
			    // Example: with the main window 1000 wide and this window 650 wide, a remembered
			    // Left from 0 to 350 is accepted and 351 falls through to the default placement.
			    if(pUserPref.g_RemWindowLocAndSize && pStripChart.g_WindowTop>=0 && pStripChart.g_WindowLeft>=0 && 
				    pStripChart.g_WindowTop<=uMain.VUi.Height-Height && pStripChart.g_WindowLeft<=uMain.VUi.Width-Width)
			    {
				    Top = pStripChart.g_WindowTop;
				    Left = pStripChart.g_WindowLeft;
			    }
			    else
			    {
				    // The point at the right edge of the slider panel is in the main window's
				    // client coordinates, so it is converted to screen coordinates before becoming
				    // this form's Location.
				    controlLocation = 
					    new System.Drawing.Point(
					    uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width,
					    uMain.VUi.IpanSlider_Top);
				    upperLeftPoint = uMain.VUi.PointToScreen(controlLocation);	
				    Location = upperLeftPoint;
				    // The fallback placement also resets the size to 650x400, even when a valid
				    // remembered size was applied above.
				    Height = 400;
				    Width = 650;
			    }
		    }
		    catch(Exception ex)
		    {
			    pException.ProcessException(ex,true);
		    }  
	    }
	    /// <summary>
	    /// Stores the current bounds in pStripChart so setFormSizeAndLocation can restore them next
	    /// time the window opens.
	    /// </summary>
	    private void vStripChart_FormClosing(object sender, FormClosingEventArgs e)
	    {
			// save window location
			pStripChart.g_WindowTop = Top;
			pStripChart.g_WindowLeft = Left;
			pStripChart.g_WindowHeight = Height;
			pStripChart.g_WindowWidth = Width;
	    }
	    private void vStripChart_FormClosed(object sender, FormClosedEventArgs e)
	    {
			  // Clearing these flags tells the rest of the program the window is gone and unchecks
			  // the main toolbar button that launched it.
			  pStripChart.g_FLoaded = false;
			  uMain.VUi.IbtnStripChart_Checked = false; // uncheck the button that launches this form				
	    }
	    /// <summary>
	    /// Enforces a 650x400 minimum and then lays out the graph between the tool strip and the
	    /// two group boxes, which sit side by side along the bottom.
	    /// </summary>
	    private void vStripChart_Resize(System.Object sender, System.EventArgs e)
	    {
			  try
			  {
				  if (Height < 400) Height = 400;
				  if (Width < 650) Width = 650;

				  if (Height >= 400)
				  {
            scgStrip.Top = tstTools.Top + tstTools.Height + 5;
					  // Graph height is the client height minus the menu, tool strip, data group
					  // and status strip heights and 15 pixels of gaps; for example 371 - 24 - 25
					  // - 115 - 22 - 15 = 170.
					  scgStrip.Height = ClientRectangle.Height - mstStripChart.Height - tstTools.Height - 
						  grpDataToPlot.Height - StaStripchart.Height - 15;
					  // Both group boxes sit 5 pixels below the graph, sharing one top edge.
					  grpDataToPlot.Top = scgStrip.Top + scgStrip.Height + 5;
					  grpCursorTemps.Top = grpDataToPlot.Top;
				  }
				  
				  if (Width >= 650)
				  {
					  scgStrip.Left = ClientRectangle.Left + 5;
					  // The graph spans the client width with a 5-pixel margin on each side.
					  scgStrip.Width = ClientRectangle.Width - 10;
					  grpDataToPlot.Left = scgStrip.Left;
					  // The cursor-readout box follows the data box with a 5-pixel gap.
					  grpCursorTemps.Left = grpDataToPlot.Left + grpDataToPlot.Width + 5; 
				  }
			  }
			  catch (Exception ex)
			  {
				  pException.ProcessException(ex,true);
			  }
	    }
	    private void vStripChart_KeyDown(object sender, KeyEventArgs e)
	    {
			  // Key handling is shared with other windows through uUtility; KeyPreview lets the
			  // form see keys before its child controls do.
			  uUtility.KeyIsDown(e);
	    }
	    private void vStripChart_KeyPress(object sender, KeyPressEventArgs e)
	    {
		    uUtility.KeyIsPress(e);
	    }

    #endregion

    #region " popXXXsettings "

    public void SetupTopMenubarVisibility()
    {
    }
		  /// <summary>
		  /// Fills every combo box's items; the plot-rate list starts with three fast rates chosen
		  /// by camera core, then always ends with 1/sec, 10/min and 1/min.
		  /// </summary>
		  private void populateControls()
		  {
			  int i = 0;
			  try
			  {
				  cboPlotRate.Items.Clear();
				  // The same index means different rates on different cores: index 0 is "60/sec"
				  // on the L3320 group but "8/sec" on the Atom640_75 group, and a core in neither
				  // group gets only the three slow items.
				  switch(uCal.g_Core)  // max rates on all camera gig settings
				  {
				  case uCal.E_Core.L3320:  // take possible plots every 16.7, 33.3, 100, 1000, 6000, 60000 msec
				  case uCal.E_Core.Atom640:
				  case uCal.E_Core.Pico640: 
				  case uCal.E_Core.Atto320:
				  case uCal.E_Core.Atto640:
				  case uCal.E_Core.Atto1280:
					  cboPlotRate.Items.Add("60/sec");
					  cboPlotRate.Items.Add("30/sec");
					  cboPlotRate.Items.Add("10/sec");
					  break;
				  case uCal.E_Core.Atom640_75:  // take possible plots every 125, 250, 500, 1000, 6000, 60000 msec
				  case uCal.E_Core.Atom640_75_Sim:
					  cboPlotRate.Items.Add("8/sec");
					  cboPlotRate.Items.Add("4/sec");
					  cboPlotRate.Items.Add("2/sec");
					  break;
				  }
				  cboPlotRate.Items.Add("1/sec");
				  cboPlotRate.Items.Add("10/min");
				  cboPlotRate.Items.Add("1/min");

				  // The handler casts SelectedIndex directly to uUtility.E_UpdateRate, so this
				  // item order must match that enum.
				  cboUpdateRate.Items.Clear();
				  cboUpdateRate.Items.Add("1/sec");
				  cboUpdateRate.Items.Add("10/sec");
				  cboUpdateRate.Items.Add("max");

				  cboReg0.Items.Clear();
				  // Items show 1 to 10, but the handlers store the zero-based SelectedIndex, which
				  // CalcAndGraphStripChart compares with uGraphics.g_NumRegions.
				  for(i = 0; i<10; i++)  // there can only be 10 regions
				  {
					  cboReg0.Items.Add((i+1).ToString());
					  cboReg1.Items.Add((i+1).ToString());
					  cboReg2.Items.Add((i+1).ToString());
					  cboReg3.Items.Add((i+1).ToString());
				  }
				  // The order Max, Min, Mean matters because the handlers cast SelectedIndex to
				  // E_StripTestStat and the plotting code treats 0 as the maximum.
				  cboTestStat0.Items.Clear();
				  cboTestStat0.Items.Add("Max");
				  cboTestStat1.Items.Add("Max");
				  cboTestStat2.Items.Add("Max");
				  cboTestStat3.Items.Add("Max");
				  cboTestStat0.Items.Add("Min");
				  cboTestStat1.Items.Add("Min");
				  cboTestStat2.Items.Add("Min");
				  cboTestStat3.Items.Add("Min");
				  cboTestStat0.Items.Add("Mean");
				  cboTestStat1.Items.Add("Mean");
				  cboTestStat2.Items.Add("Mean");
				  cboTestStat3.Items.Add("Mean");
			  }
			  catch(Exception ex)
			  {
				  pException.ProcessException(ex,true);
			  }
      }
    #endregion 
    #region " initXXXX "

    /// <summary>
    /// Also used as each plot's HistoryCapacity; CalcAndGraphStripChart stops plotting once the
    /// lists reach this count.
    /// </summary>
    private const int MAX_DATA_PTS = 100000; // do not allow more plot pts than this (gives 2mb per plot)
    private readonly object p_Plotting_ThreadLock = new object();
		  /// <summary>
		  /// Resets shared plotting state; setting g_LastPlotCounts to 0 makes the next plotting
		  /// call restart its timing, and the one-slot buffers guarantee checkAndSetupArraysDims
		  /// sizes them on the first point.
		  /// </summary>
		  private void initVariables()
		  {
			  npStripChart.pStripChart.g_Plotting = false;
			  npStripChart.pStripChart.g_LastPlotCounts = 0;
			  p_PlotIndex = 0;
        p_XPtsSec = new double[1];
        p_YPts = new double[4, 1];
		  }
		  /// <summary>
		  /// Styles the controls after setupGraph: auto range on, pointer mode selected, file name
		  /// shown, legend colors copied from the plots, readouts blank, and cursors attached or
		  /// detached to match g_Plotting.
		  /// </summary>
		  private void initControls()
        {
            setAutoRanging(true);
            btnCursor_Click(null, null);
            lblFileName.Text = pStripChart.g_FilenameLabel;
            // The check boxes and readout labels take each plot's line color with white text, so
            // they double as the chart legend.
            chkShowPlot0.BackColor = p_Plot0.LineColor;
            chkShowPlot1.BackColor = p_Plot1.LineColor;
            chkShowPlot2.BackColor = p_Plot2.LineColor;
            chkShowPlot3.BackColor = p_Plot3.LineColor;
            chkShowPlot0.ForeColor = Color.White;
            chkShowPlot1.ForeColor = Color.White;
            chkShowPlot2.ForeColor = Color.White;
            chkShowPlot3.ForeColor = Color.White;
            lblPlot0Label.BackColor = p_Plot0.LineColor;
            lblPlot1Label.BackColor = p_Plot1.LineColor;
            lblPlot2Label.BackColor = p_Plot2.LineColor;
            lblPlot3Label.BackColor = p_Plot3.LineColor;
            lblPlot0Label.ForeColor = Color.White;
            lblPlot1Label.ForeColor = Color.White;
            lblPlot2Label.ForeColor = Color.White;
            lblPlot3Label.ForeColor = Color.White;
				  // Readouts stay blank until displayCursorValues has data to show.
				  lblPlot0.Text = "";
				  lblPlot1.Text = "";
				  lblPlot2.Text = "";
				  lblPlot3.Text = "";
				  lblTime.Text = "";
				  // Same rule as btnPlot_Click: cursors are detached and hidden while plotting and
				  // attached and shown otherwise.
				  if (pStripChart.g_Plotting)
				  {
					  removeCursors();
					  setAllCursorsVisibility(false);
				  }
				  else
				  {
					  addCursors();
					  setAllCursorsVisibility(true);
				  }
          lblNumPts.Text = Convert.ToString(pStripChart.List_PlotXPts.Count);
        }
		  /// <summary>
		  /// Rebuilds the graph's four series and cursors from scratch and fixes their colors,
		  /// history capacity and axis formatting; both Load and initControls depend on the objects
		  /// created here.
		  /// </summary>
		  private void setupGraph()
		  {
			  Size cursorWidth = new Size();
			  int i = 0;
			  ScatterPlot plot = null;

			  try
			  {
				  scgStrip.ImmediateUpdates = false;
          scgStrip.TabStop = false;
				  scgStrip.UseColorGenerator = false;
				  scgStrip.PlotAreaColor = Color.White;
				  scgStrip.InteractionMode = GraphInteractionModes.PointSelection;
				  scgStrip.ZoomAnimation = false;
				  scgStrip.SelectionColor = Color.LightBlue;

				  // Clearing the plot collection drops the designer's single plot; the loop below
				  // adds the four new series in index order.
				  scgStrip.Plots.Clear();
				  p_Plot0 = null;
				  p_Plot1 = null;
				  p_Plot2 = null;
				  p_Plot3 = null;
				  p_Plot0 = new ScatterPlot();
				  p_Plot1 = new ScatterPlot();
				  p_Plot2 = new ScatterPlot();
				  p_Plot3 = new ScatterPlot();
				  scgStrip.Cursors.Clear();
				  p_Cursor0 = null;
				  p_Cursor1 = null;
				  p_Cursor2 = null;
				  p_Cursor3 = null;
				  p_Cursor0 = new XYCursor();
				  p_Cursor1 = new XYCursor();
				  p_Cursor2 = new XYCursor();
				  p_Cursor3 = new XYCursor();
				  // The switch selects each plot in turn so the same style is applied to all four;
				  // HistoryCapacity caps how many points each series keeps.
				  for(i = 0; i<4; i++)
				  {
					  switch(i)
					  {
					  case 0: plot = p_Plot0; break;
					  case 1: plot = p_Plot1; break;
					  case 2: plot = p_Plot2; break;
					  case 3: plot = p_Plot3; break;
					  }
					  plot.HistoryCapacity = MAX_DATA_PTS; 
					  plot.LineToBaseStyle = LineStyle.None;
					  plot.FillMode = PlotFillMode.NoFill;
					  plot.FillToBaseStyle = FillStyle.None;
					  plot.LineStyle = LineStyle.Solid;
					  scgStrip.Plots.Add(plot);
				  }
				  // Only cursor 0 draws a large vertical line and snaps to the nearest x index;
				  // cursors 1 to 3 draw nothing and only report their own plot's y value at the
				  // shared x position.
				  p_Cursor0.Color = Color.Black;
				  p_Cursor0.HorizontalCrosshairMode = CursorCrosshairMode.None;
				  p_Cursor0.VerticalCrosshairMode = CursorCrosshairMode.Large;
				  p_Cursor0.SnapMode = CursorSnapMode.SnapToNearestXIndex;
				  p_Cursor0.PointStyle = PointStyle.None;
				  // A zero point size hides cursor 0's marker, leaving just the line.
				  cursorWidth.Height = 0;
				  cursorWidth.Width = 0;
				  p_Cursor0.PointSize = cursorWidth;
				  p_Cursor1.PointStyle = PointStyle.None;
				  p_Cursor2.PointStyle = PointStyle.None;
				  p_Cursor3.PointStyle = PointStyle.None;
				  p_Cursor1.HorizontalCrosshairMode = CursorCrosshairMode.None;
				  p_Cursor2.HorizontalCrosshairMode = CursorCrosshairMode.None;
				  p_Cursor3.HorizontalCrosshairMode = CursorCrosshairMode.None;
				  p_Cursor1.VerticalCrosshairMode = CursorCrosshairMode.None;
				  p_Cursor2.VerticalCrosshairMode = CursorCrosshairMode.None;
				  p_Cursor3.VerticalCrosshairMode = CursorCrosshairMode.None;
				  // These colors are copied to the legend controls in initControls, so that method
				  // must run after this one.
				  p_Plot0.LineColor = Color.DarkBlue;
				  p_Plot1.LineColor = Color.DarkRed;
				  p_Plot2.LineColor = Color.DarkGreen;
				  p_Plot3.LineColor = Color.DarkOrange;
				  // With AutoSpacing off, the x axis puts a major tick every 1 second from base 0,
				  // labels it as integers and hides minor ticks.
				  p_Plot0.XAxis.AutoSpacing = false;
				  p_Plot0.XAxis.MajorDivisions.Base = 0;
				  p_Plot0.XAxis.MajorDivisions.Interval = 1;
				  p_Plot0.XAxis.MajorDivisions.LabelFormat = new FormatString(FormatStringMode.Numeric, "0");
				  p_Plot0.XAxis.MinorDivisions.TickVisible = false;
				  // The y axis gets a major tick every 0.1 degree with two-decimal labels and a
				  // minor tick every 0.01.
				  p_Plot0.YAxis.AutoSpacing = false;
				  p_Plot0.YAxis.MajorDivisions.Base = 0;
				  p_Plot0.YAxis.MajorDivisions.Interval = 0.1;
				  p_Plot0.YAxis.MajorDivisions.LabelFormat = new FormatString(FormatStringMode.Numeric, "0.00");
				  p_Plot0.YAxis.MinorDivisions.TickVisible = true;
				  p_Plot0.YAxis.MinorDivisions.Base = 0;
				  p_Plot0.YAxis.MinorDivisions.Interval = 0.01;
				  SetTempScale();
				  p_Plot0.XAxis.Caption = "Time [sec]";
				  p_Plot0.XAxis.EndLabelsAlwaysVisible = false;
				  p_Plot0.YAxis.EndLabelsAlwaysVisible = false;
			  }
			  catch (Exception ex)
			  {
				  pException.ProcessException(ex,true);
			  }
		  }
		  /// <summary>
		  /// Switches both axes of p_Plot0 between PermanentAutoScale and Fixed and keeps the flag,
		  /// the button's checked state and its on/off image in step.
		  /// </summary>
		  private void setAutoRanging(bool autoScale_)
		  {
			  AxisMode autoScaleMode = AxisMode.Fixed;
			  try
			  {
				  if(autoScale_)autoScaleMode = AxisMode.PermanentAutoScale;
				  else autoScaleMode = AxisMode.Fixed;
				  p_Plot0.XAxis.Mode = autoScaleMode;
				  p_Plot0.YAxis.Mode = autoScaleMode;
				  p_AutoRangeEnable = autoScale_;
				  btnAutoRangeEnable.Checked = p_AutoRangeEnable;
				  if(p_AutoRangeEnable) btnAutoRangeEnable.Image = imlOnOff.Images[1];
				  else btnAutoRangeEnable.Image = imlOnOff.Images[0];
			  }
			  catch (Exception ex)
			  {
				  pException.ProcessException(ex,true);
			  }
		  }
        /// <summary>
        /// Public so unit changes elsewhere can relabel the y axis; PlotAfterUnitChange also calls
        /// it before redrawing.
        /// </summary>
        public void SetTempScale()
        {
            try
            {
                p_Plot0.YAxis.Caption = "Temperature " + uUtility.g_DegreeString;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex,true);
            }
        }
		  /// <summary>
		  /// Applies the four stored show-plot flags to the series; hidden series keep their data
		  /// and reappear unchanged when shown again.
		  /// </summary>
		  public void SetChartSeriesVisibility()
		  {
			  try
			  {
                  // Returns quietly when the graph has no plots yet, for example before setupGraph
                  // has run.
                  if (scgStrip.Plots.Count == 0) return; // return if called when XY series has not been created 
                  p_Plot0.Visible = pStripChart.g_ShowPlot[0];
                  p_Plot1.Visible = pStripChart.g_ShowPlot[1];
                  p_Plot2.Visible = pStripChart.g_ShowPlot[2];
                  p_Plot3.Visible = pStripChart.g_ShowPlot[3];
              }
			  catch (Exception ex)
			  {				  
					  pException.ProcessException(ex,true);
			  }
		  }
    #endregion
    #region " plotting calc and data management "

    /// <summary>
    /// Works out how many points to collect before each graph append: plot rate in Hz times the
    /// update interval, or one point per append when not capturing.
    /// </summary>
    private void checkAndSetupArraysDims()
		  {
			  double timeInSec = 0d;
			  try
			  {
				  if(uImage.g_Capturing) // updating image
				  {
					  // Example: at a 30 Hz plot rate with the tenPerSec setting, 30 * 0.1 = 3
					  // points go into each append; with onePerSec the batch is 30 points.
					  switch (pStripChart.g_UpdateRate)
					  {
						  case uUtility.E_UpdateRate.onePerSec:
							  timeInSec = 1;
							  break;
						  case uUtility.E_UpdateRate.tenPerSec:
							  timeInSec = 0.1;
							  break;
						  case uUtility.E_UpdateRate.max:
							  timeInSec = 1.0/uCal.g_FrameRate;
							  break;
					  }
					  p_UpdatePts = Convert.ToInt32(pStripChart.g_PlotRateHz*timeInSec);
					  // Slow plot rates round to zero, so the batch is clamped to one; for example
					  // 2 Hz * 0.1 = 0.2 rounds to 0 and becomes 1.
					  if(p_UpdatePts<1) p_UpdatePts=1;
				  }
				  else  // not updating image, so set up for plotting every point as it it calculated
				  {
					  // Without image capture every point is appended as soon as it is computed.
					  p_UpdatePts = 1;
				  }
				  // Buffers are reallocated only when the batch size changes; the reset index
				  // discards a partly filled batch from the graph, though those points remain in
				  // the lists and return whenever the graph is redrawn from them.
				  if(p_XPtsSec.Length != p_UpdatePts) // check if need to redim
				  {
					  p_XPtsSec = new double[p_UpdatePts];
					  p_YPts = new double[4,p_UpdatePts];
					  p_PlotIndex = 0;
				  }
			  }
			  catch (Exception ex)
			  {
				  pException.ProcessException(ex,true);
			  }
		  }
	      /// <summary>
	      /// Takes one sample per call: stops at the point limit, waits until the plot period has
	      /// passed, computes the point's time, reads the chosen statistic for each shown plot,
	      /// buffers converted values for the graph and stores metric values in the lists.
	      /// </summary>
	      public void CalcAndGraphStripChart()
	      {
            int i = 0;
            bool firstPoint_ = false;
            long startPerfCount_ = 0, endPerfCount_ = 0;
            double periodInSec_ = 0;
            double calcPeriodInSec_ = 0;
            double[] currPlotYPts = new double[4];

            try
            {
                // hard to get fine timer acuracy when timing receive utilities - have to keep separate timer
                long perfFreqPerSec_ = 0, intervalPerf_ = 0;
                // These counter readings only feed the timing figure written to
                // pPerformance.g_StripChart at the end.
                if (pPerformance.g_FLoaded) QueryPerformanceFrequency(out perfFreqPerSec_);  // counts per sec
                long perfStripChartCount_ = 0;
                if (pPerformance.g_StripChartEnable) QueryPerformanceCounter(out perfStripChartCount_);  // counts now
                // limit number of points that can be plotted
                if (pStripChart.List_PlotXPts.Count >= MAX_DATA_PTS)
                {
                    // btnPlot_Click flips g_Plotting, which switches plotting off and reattaches
                    // the cursors before the message appears.
                    btnPlot_Click(null, null); // turn off plotting
                    uUtility.ShowInfoMessage("The maximum number (" + MAX_DATA_PTS.ToString() +
                        " for each plot) of plotted points has been reached.  You must clear all chart data or crop the chart in order to plot additional data.", "Plot Strip Chart Point");
                    return;
                }
                // determine test time difference
                QueryPerformanceFrequency(out intervalPerf_); // counts per sec
                QueryPerformanceCounter(out endPerfCount_); // counts now
                // The first call after a reset uses the current count as its reference, so the
                // measured period comes out as zero.
                if (pStripChart.g_LastPlotCounts == 0) pStripChart.g_LastPlotCounts = endPerfCount_; 
                // Despite its name this holds milliseconds: for example 500,000 counts at
                // 10,000,000 counts per second gives 1000 * 500000 / 10000000 = 50 ms.
                periodInSec_ = 1000.0*(endPerfCount_-pStripChart.g_LastPlotCounts)/intervalPerf_;
                // need to wait for passage of time that corresponds to plot rate?
                if (!uSeq.g_IsPlaying)
                {
                    // When no sequence is playing, the minimum gap in milliseconds is looked up
                    // per plot-rate and frame-rate pair; several entries sit below the nominal
                    // 1000/rate, such as 25 ms for 30/sec at 60 frames per second versus a nominal
                    // 33.3 ms.
                    if(pStripChart.g_PlotRateHz == (double)uCal.g_FrameRate)// no wait necessary for max plotting rate
                    {
                        calcPeriodInSec_=0;
                    }
                    // getting the exact plot rate correct is not trivial because of time delays
                    else if(pStripChart.g_PlotRateHz==30 && uCal.g_FrameRate==60) //30/sec plotting 
                    {
                        calcPeriodInSec_ = 25;
                    }
                    else if(pStripChart.g_PlotRateHz==10 && uCal.g_FrameRate==60) //10/sec plotting
                    {
                        calcPeriodInSec_ = 92;
                    }
                    else if(pStripChart.g_PlotRateHz==10 && uCal.g_FrameRate==30) //10/sec plotting 
                    {
                        calcPeriodInSec_ = 83;
                    }
                    else if(pStripChart.g_PlotRateHz==4 && uCal.g_FrameRate==8) //4/sec plotting 
                    {
                        calcPeriodInSec_ = 200;  
                    }
                    else if(pStripChart.g_PlotRateHz==2 && uCal.g_FrameRate==8) //2/sec plotting 
                    {
                        calcPeriodInSec_ = 466.66;  
                    }
                    else if(pStripChart.g_PlotRateHz==1 && uCal.g_FrameRate==60) //1/sec plotting 
                    {
                        calcPeriodInSec_ = 992;
                    }
                    else if(pStripChart.g_PlotRateHz==1 && uCal.g_FrameRate==30) //1/sec plotting 
                    {
                        calcPeriodInSec_ = 983;
                    }
                    else if(pStripChart.g_PlotRateHz==1 && uCal.g_FrameRate==8) //1/sec plotting 
                    {
                        calcPeriodInSec_ = 1000;
                    }
                    else
                    {
                        // Any other pairing uses the nominal period; for example a 2 Hz plot rate
                        // needs 1000 / 2 = 500 ms between points.
                        calcPeriodInSec_ = 1000 / pStripChart.g_PlotRateHz;
                    }
                    // The first point is always taken; otherwise the call returns without moving
                    // the reference count, so the measured gap keeps growing until it reaches the
                    // threshold.
                    if (pStripChart.List_PlotXPts.Count>0 && periodInSec_ < calcPeriodInSec_) return; //not time to even look at whether to get pt yet
                }
                // During sequence playback the spacing comes from the sequence rate rather than
                // wall-clock time; for example 20 Hz gives 1000 / 20 = 50 ms per point, and the
                // first point sits at 0.
                if (uSeq.g_IsPlaying)
                {
                    if (pStripChart.List_PlotXPts.Count == 0) periodInSec_ = 0;  //needed for first time
                    else periodInSec_ = 1000.0/uSeq.g_CurrentRateHz;
                }
                // The reference moves to this sample so the next period is measured from here.
                pStripChart.g_LastPlotCounts = endPerfCount_;
                // calculate the time
                if (pStripChart.List_PlotXPts.Count == 0)
                {
                    // The first point's time is the measured period in seconds, which is 0 right
                    // after a reset; the image sub-mode is recorded with it.
                    p_XTimeSec = periodInSec_/1000.0;  // msec to sec
                    pStripChart.g_PlotSubMode = uImage.g_SubMode; // don't save more points if mode goes into int trig, for example
                    firstPoint_ = true;
                } 
                else
                { 
                    // Times accumulate from the last stored point; for example 12.5 s plus a 50 ms
                    // period gives 12.55 s, so pauses between plotting sessions never show on the
                    // time axis.
                    p_XTimeSec = pStripChart.List_PlotXPts[pStripChart.List_PlotXPts.Count-1] + (periodInSec_ / 1000.0);
                    firstPoint_ = false;
                }
                // decide whether to update the chart
                checkAndSetupArraysDims();
                p_XPtsSec[p_PlotIndex] = p_XTimeSec; 
                for (i = 0; i < 4; i++)
                {
                    // Only shown plots with a region below the region count are sampled; for any
                    // other plot currPlotYPts keeps its initial 0, and that 0 is what the list
                    // receives.
                    if (pStripChart.g_ShowPlot[i] &&
                        pStripChart.g_Region[i] < uGraphics.g_NumRegions)
                    {
                        if (pStripChart.g_TestStat[i] == 0)
                            currPlotYPts[i] = pRegSettings.g_MaxC[pStripChart.g_Region[i]];
                        else if (pStripChart.g_TestStat[i] == pStripChart.E_StripTestStat.min)
                            currPlotYPts[i] = pRegSettings.g_MinC[pStripChart.g_Region[i]];
                        else if (pStripChart.g_TestStat[i] == pStripChart.E_StripTestStat.mean)
                            currPlotYPts[i] = pRegSettings.g_MeanC[pStripChart.g_Region[i]];
                        // The graph buffer holds values in the current units, while the lists
                        // below receive the metric value, which plotAllLists converts again when
                        // redrawing.
                        p_YPts[i, p_PlotIndex] = uUtility.MetricToCurrUnits_Temp(currPlotYPts[i]);
                    }
                }
                // When the last slot is filled the whole batch is appended with one row per plot;
                // with p_UpdatePts of 3, slots 0 and 1 only advance the index and slot 2 triggers
                // the append.
                if (p_PlotIndex >= p_UpdatePts - 1)
                {
                    scgStrip.PlotXYAppendMultiple(p_XPtsSec, p_YPts, DataOrientation.DataInRows);
                    p_PlotIndex = 0;

                }
                else
                {
                    p_PlotIndex++;
                }
                // always add it to the list for possible saving
                pStripChart.List_PlotXPts.Add(p_XTimeSec);
                pStripChart.List_PlotYPts0.Add(currPlotYPts[0]);
                pStripChart.List_PlotYPts1.Add(currPlotYPts[1]);
                pStripChart.List_PlotYPts2.Add(currPlotYPts[2]);
                pStripChart.List_PlotYPts3.Add(currPlotYPts[3]);
                lblNumPts.Text = Convert.ToString(pStripChart.List_PlotXPts.Count);
                displayCursorValues();
                // Records which units the lists were last plotted in.
                pStripChart.g_ChartUnits = pUserPref.g_Units;
                // this is helpful for going in an out of plot after forming chart to help sync up
                if(firstPoint_)
                {
                    firstPoint_ = false;
                }
                // end timer
                if(pPerformance.g_StripChartEnable)
                {
                    QueryPerformanceCounter(out endPerfCount_);  // counts now
                    // Elapsed milliseconds for this call, measured from the counter read at the
                    // start.
                    pPerformance.g_StripChart = 1000.0*(endPerfCount_-perfStripChartCount_)/perfFreqPerSec_; // local - overall in main
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex,true);
                return;
            }
	      }
        /// <summary>
        /// Redraws the whole chart in the new units: because the lists hold metric values, clearing
        /// the graph and replotting them through plotAllLists converts every point again.
        /// </summary>
        public void PlotAfterUnitChange()
        {
            try
            {
                clearStripChart();
                SetTempScale();
                displayCursorValues();
                plotAllLists();
                displayCursorValues();
                btnZoomOutFull_Click(null, null);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex,true);
            }
        }
        /// <summary>
        /// Copies the five lists into arrays, converts the y values to current units and replaces
        /// each series' data; BeginUpdate and EndUpdate group the four replots into one redraw.
        /// Returns false after reporting an exception, and empty lists simply produce empty plots.
        /// </summary>
        private bool plotAllLists()
        {
            int i = 0;
            int count = 0;
            double[] xPt = null;
            double[] yPt0 = null;
            double[] yPt1 = null;
            double[] yPt2 = null;
            double[] yPt3 = null;

            try
            {
                count = pStripChart.List_PlotXPts.Count;
                xPt = new double[count];
                yPt0 = new double[count];
                yPt1 = new double[count];
                yPt2 = new double[count];
                yPt3 = new double[count];
                for (i = 0; i < count; i++)
                {
                    xPt[i] = pStripChart.List_PlotXPts[i];
                    yPt0[i] = uUtility.MetricToCurrUnits_Temp(pStripChart.List_PlotYPts0[i]);
                    yPt1[i] = uUtility.MetricToCurrUnits_Temp(pStripChart.List_PlotYPts1[i]);
                    yPt2[i] = uUtility.MetricToCurrUnits_Temp(pStripChart.List_PlotYPts2[i]);
                    yPt3[i] = uUtility.MetricToCurrUnits_Temp(pStripChart.List_PlotYPts3[i]);
                }
                scgStrip.BeginUpdate();
                p_Plot0.PlotXY(xPt, yPt0);
                p_Plot1.PlotXY(xPt, yPt1);
                p_Plot2.PlotXY(xPt, yPt2);
                p_Plot3.PlotXY(xPt, yPt3);
                scgStrip.EndUpdate();
                pStripChart.g_ChartUnits = pUserPref.g_Units;
                return true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex,true);
                return false;
            }
        }
        #endregion
        #region " settings "

        private void cboPlotRate_SelectedIndexChanged(object sender, System.EventArgs e)
		  {
			  // Skips changes made by the IcboStripPlotRate_SelectedIndex setter so the stored
			  // value isn't written back.
			  if(p_cboIndexChangedByCode) return;
			  // The rate can't change during sequence playback because the point spacing then
			  // comes from the sequence rate.
			  if(uSeq.g_IsPlaying)
			  {
				  uUtility.ShowInfoMessage("The strip chart plot rate cannot be changed while playing an image sequence.",
											  "Set Strip Chart Plot Rate");
				  return;
			  }
			  pStripChart.SetIni_StripPlotRateIndex((uSeq.E_RecRateInd)cboPlotRate.SelectedIndex);
		  }
		  private void cboUpdateRate_SelectedIndexChanged(object sender, System.EventArgs e)
		  {
			  // Same guard as the plot-rate handler; the stored rate is read by
			  // checkAndSetupArraysDims when it next sizes the buffers.
			  if(p_cboIndexChangedByCode) return;
			  pStripChart.SetIni_UpdateRate((uUtility.E_UpdateRate)cboUpdateRate.SelectedIndex);
		  }
		  private void btnAutoRangeEnable_Click(object sender, System.EventArgs e)
		  {
			  setAutoRanging(!p_AutoRangeEnable);
		  }
        #endregion
        #region " toolbar events "

        /// <summary>
        /// The pointer, pan and zoom-in buttons act as one mode group; each mode handler unchecks
        /// all three and then checks its own.
        /// </summary>
        private void uncheckAllButtons()
        {
            btnCursor.Checked = false;
            btnPan.Checked = false;
            btnZoomIn.Checked = false;
        }
		  private void btnCursor_Click(System.Object sender, System.EventArgs e)
		  {
			  uncheckAllButtons();
			  scgStrip.InteractionModeDefault = GraphDefaultInteractionMode.PointSelection;
			  btnCursor.Checked = true;
		  }
		  private void btnZoomIn_Click(System.Object sender, System.EventArgs e)
		  {
			scgStrip.InteractionModeDefault = GraphDefaultInteractionMode.RectangleZoom;
			uncheckAllButtons();
			btnZoomIn.Checked = true;
		  }
		  /// <summary>
		  /// Widens each axis by a quarter of its span at both ends; for example an x range of 10
		  /// to 30 becomes 5 to 35, 1.5 times as wide. Auto range goes off first so the axes stay
		  /// in Fixed mode with the new ranges.
		  /// </summary>
		  private void btnZoomOut_Click(System.Object sender, System.EventArgs e)
		  {
			  double displayAdjust = 0;
			  try
			  {
				  if(p_AutoRangeEnable) setAutoRanging(false);
				  displayAdjust = (scgStrip.XAxes[0].Range.Maximum - scgStrip.XAxes[0].Range.Minimum) / 4;
				  scgStrip.XAxes[0].Range = 
					  new NationalInstruments.UI.Range(scgStrip.XAxes[0].Range.Minimum - displayAdjust, 
					  scgStrip.XAxes[0].Range.Maximum + displayAdjust);
				  displayAdjust = (scgStrip.YAxes[0].Range.Maximum - scgStrip.YAxes[0].Range.Minimum) / 4;
				  scgStrip.YAxes[0].Range = 
					  new NationalInstruments.UI.Range(scgStrip.YAxes[0].Range.Minimum - displayAdjust, 
					  scgStrip.YAxes[0].Range.Maximum + displayAdjust);
				  // Returns to pointer mode after the zoom-out.
				  btnCursor_Click(null,null);
			  }
			  catch (Exception ex)
			  {
				  pException.ProcessException(ex,true);
			  }
		  }
		  /// <summary>
		  /// Switching both axes to PermanentAutoScale and straight back to Fixed fits them to the
		  /// current data once, then freezes that range so later points don't rescale the view.
		  /// </summary>
		  private void btnZoomOutFull_Click(System.Object sender, System.EventArgs e)
		  {
			  try
			  {
				  if(p_AutoRangeEnable) setAutoRanging(false);
				  p_Plot0.XAxis.Mode = AxisMode.PermanentAutoScale; 
				  p_Plot0.YAxis.Mode = AxisMode.PermanentAutoScale;
				  p_Plot0.XAxis.Mode = AxisMode.Fixed; 
				  p_Plot0.YAxis.Mode = AxisMode.Fixed;
				  btnCursor_Click(null,null);
			  }
			  catch (Exception ex)
			  {
				  pException.ProcessException(ex,true);
			  }
		  }
		  private void btnPan_Click(System.Object sender, System.EventArgs e)
		  {
			scgStrip.InteractionModeDefault = GraphDefaultInteractionMode.Pan;
			uncheckAllButtons();
			btnPan.Checked = true;
		  }
		  /// <summary>
		  /// After a rectangle zoom the graph returns to pointer mode, so each zoom-in needs a
		  /// fresh click on the zoom button.
		  /// </summary>
		  private void scgStrip_Zoom(System.Object sender, ActionEventArgs e)
		  {
			  if(p_AutoRangeEnable) setAutoRanging(false);
			  uncheckAllButtons();
			  btnCursor_Click(null,null);
		  }
		  /// <summary>
		  /// A manual pan leaves auto range off so the next appended batch doesn't pull the view
		  /// back.
		  /// </summary>
		  private void scgStrip_Pan(System.Object sender, ActionEventArgs e)
		  {
			  if(p_AutoRangeEnable) setAutoRanging(false);
		  }
		  /// <summary>
		  /// The wheel moves one end of an axis: plain or Ctrl scrolling moves the y axis, and
		  /// Shift or Shift+Ctrl moves the x axis. Ctrl selects a 1% step instead of 4%.
		  /// </summary>
		  private void scgStrip_PlotAreaMouseWheel(object sender, MouseEventArgs e)
		  {
			  double displayAdjust = 0;
			  double displayFactor = 0;
			  double displayPos = 0;
			  try
			  {
				  if(e.Delta == 0) return;
				  if(p_AutoRangeEnable) setAutoRanging(false);
				  
				  // set mode
				  if(ModifierKeys == Keys.Control || ModifierKeys == (Keys.Shift | Keys.Control))
				  {
					  displayFactor = 0.01;
				  }
				  else
				  {
					  displayFactor = 0.04;
				  }
				  // Wheeling down reverses the step.
				  if(e.Delta < 0) displayFactor = -displayFactor;
				  // do wheel
				  if(ModifierKeys == Keys.Shift || ModifierKeys == (Keys.Shift | Keys.Control))
				  {  
					  // pan horizontally
					  displayAdjust = scgStrip.XAxes[0].Range.Maximum - scgStrip.XAxes[0].Range.Minimum;
					  // The pointer's half of the plot area picks which end moves; for example on
					  // an x range of 0 to 100 a 4% step on the right half makes it 0 to 104, and
					  // wheeling down makes it 0 to 96.
					  if(e.X > scgStrip.PlotAreaBounds.Width / 2)
					  {// increment
						  displayPos = scgStrip.XAxes[0].Range.Maximum + (displayFactor*displayAdjust);
						  // The new end is only applied while it stays on its own side of the
						  // other end, so the range can never invert.
						  if(displayPos > scgStrip.XAxes[0].Range.Minimum)
						  {
							  scgStrip.XAxes[0].Range = new NationalInstruments.UI.Range(scgStrip.XAxes[0].Range.Minimum,displayPos);
						  }
					  }
					  else
					  {// decrement
						  displayPos = scgStrip.XAxes[0].Range.Minimum + (displayFactor*displayAdjust);
						  if(displayPos < scgStrip.XAxes[0].Range.Maximum)
						  {
							  scgStrip.XAxes[0].Range = new NationalInstruments.UI.Range(displayPos,scgStrip.XAxes[0].Range.Maximum);
						  }
					  }
				  }
				  else
				  {
					  // vertically
					  displayAdjust = scgStrip.YAxes[0].Range.Maximum - scgStrip.YAxes[0].Range.Minimum;
					  // The upper half of the plot area moves the top of the y axis and the lower
					  // half moves the bottom.
					  if(e.Y <= scgStrip.PlotAreaBounds.Height / 2)
					  {// inrement
						  displayPos = scgStrip.YAxes[0].Range.Maximum + (displayFactor*displayAdjust);
						  if(displayPos > scgStrip.YAxes[0].Range.Minimum)
						  {
							  scgStrip.YAxes[0].Range = new NationalInstruments.UI.Range(scgStrip.YAxes[0].Range.Minimum,displayPos);
						  }
					  }
					  else
					  {// decrement
						  displayPos = scgStrip.YAxes[0].Range.Minimum + (displayFactor*displayAdjust);
						  if(displayPos < scgStrip.YAxes[0].Range.Maximum)
						  {
							  scgStrip.YAxes[0].Range = new NationalInstruments.UI.Range(displayPos,scgStrip.YAxes[0].Range.Maximum);
						  }
					  }
				  }
			  }
			  catch (Exception ex)
			  {
				  pException.ProcessException(ex,true);
			  }
		  }
        #endregion
        #region " cursors "

        /// <summary>
        /// Binds each cursor to its plot and re-adds all four in a fixed order; the Cursors.Count
        /// == 4 checks elsewhere rely on this to tell whether cursors are active.
        /// </summary>
        private void addCursors()
        {
            try
            {
                p_Cursor0.Plot = p_Plot0;
                p_Cursor1.Plot = p_Plot1;
                p_Cursor2.Plot = p_Plot2;
                p_Cursor3.Plot = p_Plot3;
                scgStrip.Cursors.Clear();
                scgStrip.Cursors.Add(p_Cursor0);
                scgStrip.Cursors.Add(p_Cursor1);
                scgStrip.Cursors.Add(p_Cursor2);
                scgStrip.Cursors.Add(p_Cursor3);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex,true);
            }
        }
        /// <summary>
        /// Detaches the cursors while plotting, leaving the collection empty so the mouse handlers
        /// and readouts skip cursor work.
        /// </summary>
        private void removeCursors()
        {
            try
            {
                p_Cursor0.Plot = null;
                p_Cursor1.Plot = null;
                p_Cursor2.Plot = null;
                p_Cursor3.Plot = null;
                scgStrip.Cursors.Clear();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex,true);
            }
        }
        private void setAllCursorsVisibility(bool visible_)
        {
            try
            {
                p_Cursor0.Visible = visible_;
                p_Cursor1.Visible = visible_;
                p_Cursor2.Visible = visible_;
                p_Cursor3.Visible = visible_;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex,true);
            }
        }
        private void scgStrip_PlotAreaMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a left-button press in pointer mode moves the cursors; in zoom or pan mode
                // the graph's own interaction handles the mouse.
                if (e.Button != MouseButtons.Left) return;
                if (btnZoomIn.Checked || btnPan.Checked) return;
                if (scgStrip.Cursors.Count == 4)
                {
                    snapAndCalcCursorPosition(e.X);
                    displayCursorValues();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex,true);
            }
        }
        private void scgStrip_PlotAreaMouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Dragging with the left button keeps moving the cursors, under the same rules as
                // a single click.
                if (e.Button != MouseButtons.Left) return;
                if (btnZoomIn.Checked || btnPan.Checked) return;
                if (scgStrip.Cursors.Count == 4)
                {
                    snapAndCalcCursorPosition(e.X);
                    displayCursorValues();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex,true);
            }
        }
        /// <summary>
        /// Converts a control x pixel to an x-axis value and moves all four cursors there together;
        /// for example a range of 0 to 50 over a 500-pixel plot area starting at pixel 40 gives 0.1
        /// s per pixel, so pixel 290 maps to (290 - 40) * 0.1 + 0 = 25 s.
        /// </summary>
        private void snapAndCalcCursorPosition(int controlX_)
        {
            double graphWidthInPix = 0;
            double conversionScale = 0;
            double plotValue = 0;
            double graphHeight = 0;

            try
            {
                graphHeight = scgStrip.XAxes[0].Range.Maximum-scgStrip.XAxes[0].Range.Minimum;
                graphWidthInPix = scgStrip.PlotAreaBounds.Right - scgStrip.PlotAreaBounds.Left;
                conversionScale = graphHeight/graphWidthInPix;
                plotValue = (controlX_-scgStrip.PlotAreaBounds.Left) *
                    conversionScale + scgStrip.XAxes[0].Range.Minimum;
                // move all cursors together
                scgStrip.BeginUpdate();
                p_Cursor0.XPosition = plotValue;
                p_Cursor1.XPosition = plotValue;
                p_Cursor2.XPosition = plotValue;
                p_Cursor3.XPosition = plotValue;
                scgStrip.EndUpdate();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex,true);
            }
        }
        /// <summary>
        /// Fills the readouts: cursor y values when not plotting, or column 0 of the batch buffer
        /// while plotting. Every label is blanked when the graph holds no points, and a hidden
        /// plot's label stays empty.
        /// </summary>
        private void displayCursorValues()
        {
            string cursorValue = "";
            bool showWhenNoPlot = false;
            try
            {
                // An empty first series means nothing has been plotted, so all readouts are
                // cleared before any cursor is read.
                if (p_Plot0.HistoryCount == 0)
                {
                    lblPlot0.Text = "";
                    lblPlot1.Text = "";
                    lblPlot2.Text = "";
                    lblPlot3.Text = "";
                    lblTime.Text = "";
                    return;
                }
                if (pStripChart.g_ShowPlot[0]) 
                { 
                    if (!pStripChart.g_Plotting) lblPlot0.Text = String.Format(pUserPref.g_TempResString,p_Cursor0.YPosition);
                    else lblPlot0.Text = String.Format(pUserPref.g_TempResString,p_YPts[0,0]);
                    showWhenNoPlot = true;
                }
                else lblPlot0.Text = "";
                if (pStripChart.g_ShowPlot[1])
                {
                    if (!pStripChart.g_Plotting) lblPlot1.Text = String.Format(pUserPref.g_TempResString,p_Cursor1.YPosition);
                    else lblPlot1.Text = String.Format(pUserPref.g_TempResString,p_YPts[1,0]);
                    showWhenNoPlot = true;
                }
                else lblPlot1.Text = "";
                if (pStripChart.g_ShowPlot[2])
                {
                    if (!pStripChart.g_Plotting) lblPlot2.Text = String.Format(pUserPref.g_TempResString,p_Cursor2.YPosition);
                    else lblPlot2.Text = String.Format(pUserPref.g_TempResString,p_YPts[2,0]);
                    showWhenNoPlot = true;
                }
                else lblPlot2.Text = "";
                if (pStripChart.g_ShowPlot[3])
                {
                    if (!pStripChart.g_Plotting) lblPlot3.Text = String.Format(pUserPref.g_TempResString,p_Cursor3.YPosition);
                    else lblPlot3.Text = String.Format(pUserPref.g_TempResString,p_YPts[3,0]);
                    showWhenNoPlot = true;
                }
                else lblPlot3.Text = ""; 
                // The time is shown only when at least one plot is visible: the cursor's x
                // position when not plotting, or the latest sample time while plotting.
                if (showWhenNoPlot)  // can only get time if a point is plotted
                {
                    if (!pStripChart.g_Plotting)
                    {
                        cursorValue = String.Format("{0:0.000}", p_Cursor0.XPosition);
                        lblTime.Text = cursorValue;
                    }
                    else
                    {
                        cursorValue = String.Format("{0:0.000}", p_XTimeSec);
                        lblTime.Text = cursorValue;
                    } 
                }
                else lblTime.Text = "";  
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex,true);
            }
        }
		  /// <summary>
		  /// Toggles plotting: opening a chart from the context menu is disabled while plotting,
		  /// and cursors are hidden and detached while plotting, then shown and reattached when it
		  /// stops.
		  /// </summary>
		  private void btnPlot_Click(object sender, System.EventArgs e)
		  {
			  pStripChart.g_Plotting = !pStripChart.g_Plotting;
			  btnPlot.Checked = pStripChart.g_Plotting;
			  cmsOpenChart.Enabled = !pStripChart.g_Plotting;
			  if (pStripChart.g_Plotting)
			  {
				  btnPlot.Image = imlRecord.Images[1];
				  setAllCursorsVisibility(false);
				  removeCursors();
			  }
			  else
			  {
				  btnPlot.Image = imlRecord.Images[0];
				  setAllCursorsVisibility(true);
				  addCursors();
			  }
			  // Starting resets the reference count and batch index, so the first call only sets
			  // the timer and the next accepted point continues from the last stored time plus one
			  // period.
			  if(pStripChart.g_Plotting)
			  {
				  pStripChart.g_LastPlotCounts = 0;
				  p_PlotIndex = 0;
			  }
		  }
		  private void btnClearChart_Click(object sender, System.EventArgs e)
		  {
			  // A return of 0 from the confirmation box is taken as OK; anything else leaves the
			  // data untouched.
			  if(pMsgBox.ShowformInvoke("Are you sure you want to delete all strip chart data?",
																	"Delete Strip Chart Data",
																	pMsgBox.E_Buttons.okCancel,
																	pMsgBox.E_AlertType.exclamation,
																	pMsgBox.E_Default.button2,
																	false,
																	pMsgBox.E_DoNoShowType.deleteAllReg) == 0)
			  {
				  clearStripChartLists();
				  clearStripChart();
				  displayCursorValues();
				  btnZoomOutFull_Click(null,null);
			  }
		  }
		  /// <summary>
		  /// Clears only the graph and the plotting timer and index; the lists are untouched, so
		  /// callers that want the data gone also call clearStripChartLists.
		  /// </summary>
		  private void clearStripChart()
		  {
			  scgStrip.ClearData();
			  pStripChart.g_LastPlotCounts = 0;
			  p_PlotIndex = 0;
		  }
		  /// <summary>
		  /// Empties all five lists together so they stay index-aligned.
		  /// </summary>
		  private void clearStripChartLists()
		  {
			  pStripChart.List_PlotXPts.Clear();
			  pStripChart.List_PlotYPts0.Clear();
			  pStripChart.List_PlotYPts1.Clear();
			  pStripChart.List_PlotYPts2.Clear();
			  pStripChart.List_PlotYPts3.Clear();
			  lblNumPts.Text = "0";
		  }
		  /// <summary>
		  /// Deletes every stored point before the crop line after guard checks and a confirmation,
		  /// then redraws from the shortened lists; this can't be undone.
		  /// </summary>
		  private void btnCropLeft_Click(object sender, System.EventArgs e)
		  {
			  int i = 0;
			  int ptPosition_ = 0;
			  bool shownChartSeries = false;
			  //show at least one series?
			  shownChartSeries = pStripChart.g_ShowPlot[0] || pStripChart.g_ShowPlot[1] || pStripChart.g_ShowPlot[2] || pStripChart.g_ShowPlot[3];
			  if(pStripChart.List_PlotXPts.Count==0)
			  {
				  uUtility.ShowInfoMessage("No strip chart data has been plotted.",
											  "Crop Left of Cursor");
				  return;
			  }
			  if(pStripChart.g_Plotting)
			  {
				  uUtility.ShowInfoMessage("The strip chart cannot be cropped while plotting data.",
											  "Crop Left of Cursor");
				  return;
			  }
			  if(p_Plot0.HistoryCount == 0)
			  {
				  uUtility.ShowInfoMessage("No strip chart data has been plotted.",
											  "Crop Left of Cursor");
				  return;
			  }

			  if(!shownChartSeries)
			  {
				  uUtility.ShowInfoMessage("No strip chart plot is shown.",
											  "Crop Left of Cursor");
				  return;
			  }

			  // Nothing lies left of a crop line at or before the first stored time.
			  if(scgStrip.Cursors[0].XPosition <= pStripChart.List_PlotXPts[0])
			  {
				  uUtility.ShowInfoMessage("The crop line is at the beginning of the chart.",
											  "Crop Left of Cursor");
				  return;
			  }

			  if(pMsgBox.ShowformInvoke("Cropping strip chart data cannot be reversed.\r\n\nAre you sure you want to continue?",
											  "Crop Strip Chart Data",
											  pMsgBox.E_Buttons.okCancel,
											  pMsgBox.E_AlertType.exclamation,
											  pMsgBox.E_Default.button2,
											  false,
											  pMsgBox.E_DoNoShowType.deleteAllReg) != 0)
			  {
				  return;
			  }
			  // look for first point after crop position
			  for(i = 0;i < pStripChart.List_PlotXPts.Count; i++)
			  {
				  if(pStripChart.List_PlotXPts[i] >= scgStrip.Cursors[0].XPosition)
				  {
					  ptPosition_ = i;
					  break;
				  }
			  }
			  // remove the point to the left of the cursor
			  pStripChart.List_PlotXPts.RemoveRange(0,ptPosition_);
			  pStripChart.List_PlotYPts0.RemoveRange(0,ptPosition_);
			  pStripChart.List_PlotYPts1.RemoveRange(0,ptPosition_);
			  pStripChart.List_PlotYPts2.RemoveRange(0,ptPosition_);
			  pStripChart.List_PlotYPts3.RemoveRange(0,ptPosition_);
			  lblNumPts.Text = Convert.ToString(pStripChart.List_PlotXPts.Count);

			  // plot points without cleanup of histories
			  scgStrip.ClearData();
			  displayCursorValues();
			  plotAllLists();
			  displayCursorValues();
			  btnZoomOutFull_Click(null,null);
		  }
		  /// <summary>
		  /// Mirror of btnCropLeft_Click that deletes the crop line's point and everything after
		  /// it.
		  /// </summary>
		  private void btnCropRight_Click(object sender, System.EventArgs e)
		  {
			  int i = 0;
			  int ptPosition_ = 0;
			  bool shownChartSeries = false;
			  //show at least one series?
			  shownChartSeries = pStripChart.g_ShowPlot[0] || pStripChart.g_ShowPlot[1] || pStripChart.g_ShowPlot[2] || pStripChart.g_ShowPlot[3];
			  if(pStripChart.List_PlotXPts.Count==0)
			  {
				  uUtility.ShowInfoMessage("No strip chart data has been plotted.",
											  "Crop Right of Cursor");
				  return;
			  }
			  if(pStripChart.g_Plotting)
			  {
				  uUtility.ShowInfoMessage("The strip chart cannot be cropped while plotting data.",
											  "Crop Right of Cursor");
				  return;
			  }
			  if(p_Plot0.HistoryCount == 0)
			  {
				  uUtility.ShowInfoMessage("No strip chart data has been plotted.",
											  "Crop Right of Cursor");
				  return;
			  }

			  if(!shownChartSeries)
			  {
				  uUtility.ShowInfoMessage("No strip chart plot is shown.",
											  "Crop Right of Cursor");
				  return;
			  }

			  // Nothing lies right of a crop line at or beyond the last stored time.
			  if(scgStrip.Cursors[0].XPosition >= pStripChart.List_PlotXPts[pStripChart.List_PlotXPts.Count-1])
			  {
				  uUtility.ShowInfoMessage("The crop line is at the end of the chart.",
											  "Crop Right of Cursor");
				  return;
			  }

			  if(pMsgBox.ShowformInvoke("Cropping strip chart data cannot be reversed.\r\n\nAre you sure you want to continue?",
											  "Crop Strip Chart Data",
											  pMsgBox.E_Buttons.okCancel,
											  pMsgBox.E_AlertType.exclamation,
											  pMsgBox.E_Default.button2,
											  false,
											  pMsgBox.E_DoNoShowType.deleteAllReg) != 0)
			  {
				  return;
			  }
			  // look for first point after crop position
			  for(i = 0;i < pStripChart.List_PlotXPts.Count; i++)
			  {
				  if(pStripChart.List_PlotXPts[i] >= scgStrip.Cursors[0].XPosition)
				  {
					  ptPosition_ = i;
					  break;
				  }
			  }
			  // remove the point to the right of the cursor
			  pStripChart.List_PlotXPts.RemoveRange(ptPosition_,pStripChart.List_PlotXPts.Count - ptPosition_);
			  pStripChart.List_PlotYPts0.RemoveRange(ptPosition_,pStripChart.List_PlotYPts0.Count - ptPosition_);
			  pStripChart.List_PlotYPts1.RemoveRange(ptPosition_,pStripChart.List_PlotYPts1.Count - ptPosition_);
			  pStripChart.List_PlotYPts2.RemoveRange(ptPosition_,pStripChart.List_PlotYPts2.Count - ptPosition_);
			  pStripChart.List_PlotYPts3.RemoveRange(ptPosition_,pStripChart.List_PlotYPts3.Count - ptPosition_);
			  lblNumPts.Text = Convert.ToString(pStripChart.List_PlotXPts.Count);

			  // plot points without cleanup of histories
			  scgStrip.ClearData();
              displayCursorValues();
			  plotAllLists();
			  displayCursorValues();
			  btnZoomOutFull_Click(null,null);
		  }
		  private void chkShowPlot0_Click(object sender, System.EventArgs e)
		  {
			  // Stores the inverted setting for plot 0, then applies it to the series and
			  // refreshes the readouts.
			  pStripChart.SetIni_StripShowPlot(!pStripChart.g_ShowPlot[0],0);
			  SetChartSeriesVisibility();
			  displayCursorValues();
		  }
		  private void chkShowPlot1_Click(object sender, System.EventArgs e)
		  {
			  pStripChart.SetIni_StripShowPlot(!pStripChart.g_ShowPlot[1],1);
			  SetChartSeriesVisibility();
			  displayCursorValues();
		  }
		  private void chkShowPlot2_Click(object sender, System.EventArgs e)
		  {
			  pStripChart.SetIni_StripShowPlot(!pStripChart.g_ShowPlot[2],2);
			  SetChartSeriesVisibility();
			  displayCursorValues();
		  }
		  private void chkShowPlot3_Click(object sender, System.EventArgs e)
		  {
			  pStripChart.SetIni_StripShowPlot(!pStripChart.g_ShowPlot[3],3);
			  SetChartSeriesVisibility();
			  displayCursorValues();
		  }
		  private void cboReg0_SelectionChangeCommitted(object sender, System.EventArgs e)
		  {
			  // Stores the zero-based region index for plot 0; the plotting code then samples that
			  // region's statistics.
			  pStripChart.SetIni_StripRegion(cboReg0.SelectedIndex,0);
		  }
		  private void cboReg1_SelectionChangeCommitted(object sender, System.EventArgs e)
		  {
			  pStripChart.SetIni_StripRegion(cboReg1.SelectedIndex,1);
		  }
		  private void cboReg2_SelectionChangeCommitted(object sender, System.EventArgs e)
		  {
			  pStripChart.SetIni_StripRegion(cboReg2.SelectedIndex,2);
		  }
		  private void cboReg3_SelectionChangeCommitted(object sender, System.EventArgs e)
		  {
			  pStripChart.SetIni_StripRegion(cboReg3.SelectedIndex,3);
		  }
		  private void cboTestStat0_SelectionChangeCommitted(object sender, System.EventArgs e)
		  {
			  // The selected index is cast straight to the statistic enum, relying on the Max,
			  // Min, Mean item order.
			  pStripChart.SetIni_StripTestStat((pStripChart.E_StripTestStat)cboTestStat0.SelectedIndex,0);
		  }
		  private void cboTestStat1_SelectionChangeCommitted(object sender, System.EventArgs e)
		  {
			  pStripChart.SetIni_StripTestStat((pStripChart.E_StripTestStat)cboTestStat1.SelectedIndex,1);
		  }
		  private void cboTestStat2_SelectionChangeCommitted(object sender, System.EventArgs e)
		  {
			  pStripChart.SetIni_StripTestStat((pStripChart.E_StripTestStat)cboTestStat2.SelectedIndex,2);
		  }
		  private void cboTestStat3_SelectionChangeCommitted(object sender, System.EventArgs e)
		  {
			  pStripChart.SetIni_StripTestStat((pStripChart.E_StripTestStat)cboTestStat3.SelectedIndex,3);
		  }
        #endregion  
        #region " file menu events "

		  private void mnuSave_Click(object sender, EventArgs e)
		  {
			  showSaveDialog();
		  }
		  /// <summary>
		  /// Asks for an .ocht file name and saves the stored chart; it refuses while plotting or
		  /// when the lists are empty, and starts in the last save folder or in "Strip Charts"
		  /// under uUtility.g_FileDir.
		  /// </summary>
		  private void showSaveDialog()
		  {
			  SaveFileDialog saveChooser = new SaveFileDialog();
			  string initialDir_ = "";

			  try
			  {
				  //check for data to save
				  if(pStripChart.List_PlotXPts.Count == 0)
				  {
					  uUtility.ShowInfoMessage("No strip chart data has been plotted.",
												  "Save Strip Chart");
					  return;
				  }
				  if(pStripChart.g_Plotting)
				  {
					  uUtility.ShowInfoMessage("A strip chart cannot be saved while plotting data.",
												  "Save Strip Chart");
					  return;
				  }
				  // assemble initial directory
				  initialDir_ = uUtility.g_FileDir + @"Strip Charts\";
				  // settings
				  saveChooser.DefaultExt = "ocht";
				  saveChooser.AddExtension = true;  // add extension to filename if user does not type it
				  saveChooser.CheckFileExists = false;//  false is for save dialog
				  saveChooser.CheckPathExists = true;
				  if(pStripChart.g_SaveDir!="") saveChooser.InitialDirectory = pStripChart.g_SaveDir;
				  else saveChooser.InitialDirectory = initialDir_;
				  // The starting folder is created first if it doesn't exist.
				  uUtility.MakeSureDirectoryExists(saveChooser.InitialDirectory);
				  saveChooser.FileName = "";
				  saveChooser.OverwritePrompt = true;
				  saveChooser.RestoreDirectory = false;
				  saveChooser.Filter = "text file (*.ocht)|*.ocht";
				  saveChooser.FilterIndex = 1;
				  saveChooser.CreatePrompt = false;
				  saveChooser.ShowHelp = false;
				  saveChooser.Title = "Save Strip Chart";
				  saveChooser.AutoUpgradeEnabled = true;
				  saveChooser.DereferenceLinks = true;
				  saveChooser.SupportMultiDottedExtensions = false;
				  saveChooser.ValidateNames = true;
				  if(saveChooser.ShowDialog() == DialogResult.OK)
				  {
					  // The extension is compared case-insensitively; any other extension is
					  // rejected with a message and nothing is written.
					  if (String.Equals(System.IO.Path.GetExtension(saveChooser.FileName),
							  ".ocht",System.StringComparison.OrdinalIgnoreCase) )
					  {
						  pStripChart.g_SaveDir = 
							  System.IO.Path.GetDirectoryName(saveChooser.FileName);
						  saveStrip(saveChooser.FileName);
						  pStripChart.g_FilenameLabel = 
							  System.IO.Path.GetFileName(saveChooser.FileName);
						  lblFileName.Text = pStripChart.g_FilenameLabel;
					  }
					  else
					  {
						  uUtility.ShowInfoMessage("Cannot save file: " + saveChooser.FileName + 
							  "\r\n\nOnly files with extension " + 
							  ".ocht can be saved.", "Save Strip Chart");
					  }
				  }
			  }
			  catch (Exception ex)
			  {
				  pException.ProcessException(ex,true);
			  }
		  }
		  /// <summary>
		  /// Writes the file through uFile in a set order (open, general header, strip header,
		  /// strip data, close) with a wait cursor that the finally block restores. Returns false
		  /// without writing when the target folder doesn't exist or an exception occurs.
		  /// </summary>
		  private bool saveStrip(string filename_)
		  {
			  System.Windows.Forms.Cursor userCursor = null;
			  try
			  {
				  if(!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(filename_))) 
					  return false;
				  userCursor = System.Windows.Forms.Cursor.Current;
				  System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				  uFile.OpenFileStreamForWrite(filename_);
				  uFile.WriteFileHeader(uUtility.g_FileVerMaj,uUtility.g_FileVerMin, uUtility.g_FileVerBld, 
									  uUtility.g_FileVerRev, DateTime.Now,Convert.ToSingle(uImage.g_BkgndTempCImage),
									  0,0,0,0,1,0,0,0,0);
				  uFile.WriteStripHeader();
				  uFile.WriteStrip();
				  uFile.CloseFileStreamForWrite();
				  return true;
			  }
			  catch (Exception ex)
			  {
				  pException.ProcessException(ex,true);
				  return false;
			  }
			  finally
			  {
				  System.Windows.Forms.Cursor.Current = userCursor;
			  }
		  }
		  private void mnuOpen_Click(object sender, EventArgs e)
		  {
			  showOpenDialog();
		  }
		  /// <summary>
		  /// Asks for an .ocht file to load, preselecting the last file opened; loading is refused
		  /// while plotting.
		  /// </summary>
		  private void showOpenDialog()
		  {
			  OpenFileDialog openChooser = new OpenFileDialog();
			  string initialDir_ = "";

			  try
			  {
				  if(pStripChart.g_Plotting)
				  {
					  uUtility.ShowInfoMessage("A strip chart cannot be opened while plotting data.",
												  "Open Strip Chart");
					  return;
				  }
				  // assemble initial directory
				  initialDir_ = uUtility.g_FileDir + @"Strip Charts\";
				  // settings
				  openChooser.DefaultExt = "ocht";
				  openChooser.AddExtension = true;  //  add extension to filename if user does not type it
				  openChooser.CheckFileExists = true;
				  openChooser.CheckPathExists = true;
				  if(pStripChart.g_OpenFilename!="")
				  {
					  openChooser.InitialDirectory = 
						  System.IO.Path.GetDirectoryName(pStripChart.g_OpenFilename);
					  openChooser.FileName = 
						  pStripChart.g_OpenFilename;
				  }
				  else
				  {
					  openChooser.InitialDirectory = initialDir_;
					  openChooser.FileName = "";
				  }
				  uUtility.MakeSureDirectoryExists(openChooser.InitialDirectory);
				  openChooser.RestoreDirectory = false;
				  openChooser.Filter = "strip chart (*.ocht)|*.ocht";
				  openChooser.FilterIndex = 1;
				  openChooser.Multiselect = false;
				  openChooser.ShowReadOnly = false;
				  openChooser.ReadOnlyChecked = false;
				  openChooser.ShowHelp = false;
				  openChooser.Title = "Open Strip Chart";
				  openChooser.AutoUpgradeEnabled = true;
				  openChooser.DereferenceLinks = true;
				  openChooser.SupportMultiDottedExtensions = false;
				  openChooser.ValidateNames = true;
				  if(openChooser.ShowDialog() == DialogResult.OK)
				  {
					  if (String.Equals(System.IO.Path.GetExtension(openChooser.FileName),
											  ".ocht",System.StringComparison.OrdinalIgnoreCase) )
					  {
						  // The chosen path is remembered so the next open dialog starts at it.
						  pStripChart.g_OpenFilename = openChooser.FileName;
						  openStrip(openChooser.FileName);
						  pStripChart.g_FilenameLabel = 
							  System.IO.Path.GetFileName(openChooser.FileName);
						  lblFileName.Text = pStripChart.g_FilenameLabel;
					  }
					  else
					  {
						  uUtility.ShowInfoMessage("Cannot open file: " + openChooser.FileName + 
													  "\r\n\nOnly files with extension " + 
													  ".ocht can be opened.", "Open Strip Chart");
					  }
				  }
			  }
			  catch (Exception ex)
			  {
				  pException.ProcessException(ex,true);
			  }
		  }
		  /// <summary>
		  /// Loads a saved chart: clears the lists and graph first, reads the headers, reports
		  /// files without strip data, then reads the data, reapplies settings, redraws and fits
		  /// the axes. Because clearing comes first, a file that fails to load leaves an empty
		  /// chart.
		  /// </summary>
		  private void openStrip(string filename_)
		  {
			  System.Windows.Forms.Cursor userCursor = null;

			  try
			  {
				  if(!System.IO.File.Exists(filename_)) return;
				  userCursor = System.Windows.Forms.Cursor.Current;
				  System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				  clearStripChartLists();
				  clearStripChart();
				  displayCursorValues();

				  uFile.OpenFileStreamForRead(filename_);
				  uFile.ReadFileHeader();
				  // A file holding no strip chart data is closed and reported, leaving the chart
				  // empty.
				  if (uFile.g_StripExistsRead == 0) { // no strip chart data  
					  uFile.CloseFileStreamForRead();
					  uUtility.ShowExclamMessage("No strip chart data is contained in the file.",
						  "\r\n\n" + filename_, "Open Strip Chart", true);
					  return;
				  }
				  uFile.ReadStripHeader();
				  uFile.ReadStrip();
				  uFile.CloseFileStreamForRead();
				  lblNumPts.Text = Convert.ToString(pStripChart.List_PlotXPts.Count);
				  pStripChart.g_ChartUnits = pUserPref.g_Units;
				  // Reapplies the stored chart settings after reading, as Load does.
				  pStripChart.SetIni_vStripChart();
				  if(pStripChart.List_PlotXPts.Count!=0)
				  {
					  plotAllLists();
				  }
                  // With cursors attached, they are placed near the left edge so the readouts show
                  // the loaded data.
                  if (scgStrip.Cursors.Count == 4)
                  {
                      snapAndCalcCursorPosition(100);
                      displayCursorValues();
                  }
				  btnZoomOutFull_Click(null,null);
				  return;
			  }
			  catch (Exception ex)
			  {
				  pException.ProcessException(ex,true);
				  return;
			  }
			  finally
			  {
				  System.Windows.Forms.Cursor.Current = userCursor;
			  }
		  }
		  private void mnuExport_Click(object sender, EventArgs e)
		  {
			  showExportDialog();
		  }
		  /// <summary>
		  /// Asks for an image file name and saves a picture of the window; only .bmp, .jpg, .png
		  /// and .tif are accepted, case-insensitively.
		  /// </summary>
		  private void showExportDialog()
		  {
			  SaveFileDialog saveChooser = new SaveFileDialog();
			  string initialDir_ = "";
			  string ext_ = "";

			  try
			  {
				  // assemble initial directory
				  initialDir_ = uUtility.g_FileDir + @"Export\";
				  // settings
				  saveChooser.DefaultExt = "bmp";
				  saveChooser.AddExtension = true;  // add extension to filename if user does not type it
				  saveChooser.CheckFileExists = false; //  false is for save dialog
				  saveChooser.CheckPathExists = true;
				  if(pStripChart.g_ExportDir!="") saveChooser.InitialDirectory = pStripChart.g_ExportDir;
				  else saveChooser.InitialDirectory = initialDir_;
				  uUtility.MakeSureDirectoryExists(saveChooser.InitialDirectory);
				  saveChooser.FileName = "";
				  saveChooser.OverwritePrompt = true;
				  saveChooser.RestoreDirectory = false;
				  saveChooser.Filter = "image (*.bmp;*.jpg;*.png;*.tif)|*.bmp;*.jpg;*.png;*.tif";
				  saveChooser.FilterIndex = 1;
				  saveChooser.CreatePrompt = false;
				  saveChooser.ShowHelp = false;
				  saveChooser.Title = "Export Strip Chart Window";
				  saveChooser.AutoUpgradeEnabled = true;
				  saveChooser.DereferenceLinks = true;
				  saveChooser.SupportMultiDottedExtensions = false;
				  saveChooser.ValidateNames = true;
				  if(saveChooser.ShowDialog() == DialogResult.OK)
				  {
					  ext_ = System.IO.Path.GetExtension(saveChooser.FileName);
					  if (String.Equals(ext_,".bmp",System.StringComparison.OrdinalIgnoreCase)
						  || String.Equals(ext_,".jpg",System.StringComparison.OrdinalIgnoreCase)
						  || String.Equals(ext_,".png",System.StringComparison.OrdinalIgnoreCase)
						  || String.Equals(ext_,".tif",System.StringComparison.OrdinalIgnoreCase))
					  {
						  pStripChart.g_ExportDir = System.IO.Path.GetDirectoryName(saveChooser.FileName);
						  exportWindow(saveChooser.FileName);
					  }
					  else
					  {
						  uUtility.ShowInfoMessage("Cannot save file: " + saveChooser.FileName + 
							  "\r\n\nOnly files with extension " + 
							  ".bmp, .jpg, .png, and .tif can be saved.",
							  "Export Strip Chart Window");
					  }
				  }
			  }
			  catch(Exception ex)
			  {
				  pException.ProcessException(ex,true);
			  }
		  }
		  /// <summary>
		  /// Hands the form to uExport to render into the chosen file, with a wait cursor restored
		  /// in the finally block.
		  /// </summary>
		  private void exportWindow(string filename_)
		  {
			  System.Windows.Forms.Cursor userCursor = null;
			  try
			  {
				  userCursor = System.Windows.Forms.Cursor.Current;
				  System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				  uExport.ExportFormContents(filename_,
					  uExport.E_Form.vStripChart,this,false,null);
			  }
			  catch(Exception ex)
			  {
				  pException.ProcessException(ex,true);
			  }
			  finally
			  {
				  System.Windows.Forms.Cursor.Current = userCursor;
			  }
		  }
		  private void mnuExportTemps_Click(System.Object sender, System.EventArgs e)
		  {
			  showExportTemperaturesDialog();
		  }
		  /// <summary>
		  /// Asks for a .txt or .imb file name and exports the stored points; it reports an empty
		  /// or null list instead of opening the dialog.
		  /// </summary>
		  private void showExportTemperaturesDialog()
		  {
			  SaveFileDialog saveChooser = new SaveFileDialog();
			  string initialDir_ = "";
			  string ext_ = "";

			  try
			  {
				  //check for data to save
				  if(pStripChart.List_PlotXPts == null || pStripChart.List_PlotXPts.Count == 0)
				  {
					  uUtility.ShowInfoMessage("No strip chart data data is available.",
												  "Export Strip Chart Temperatures");
					  return;
				  }
				  // assemble initial directory
				  initialDir_ = uUtility.g_FileDir + @"Export\Strip Chart\";
				  // settings
				  saveChooser.DefaultExt = "txt";
				  saveChooser.AddExtension = true;  // add extension to filename if user does not type it
				  saveChooser.CheckFileExists = false;  //  false is for save dialog
				  saveChooser.CheckPathExists = true;
				  if(pStripChart.g_ExportTempsDir!="") saveChooser.InitialDirectory = pStripChart.g_ExportTempsDir;
				  else saveChooser.InitialDirectory = initialDir_;
				  uUtility.MakeSureDirectoryExists(saveChooser.InitialDirectory);
				  saveChooser.FileName = "";
				  saveChooser.OverwritePrompt = true;
				  saveChooser.RestoreDirectory = false;
				  saveChooser.Filter = "text or binary file (*.txt;*.imb)|*.txt;*.imb";
				  saveChooser.FilterIndex = 1;
				  saveChooser.CreatePrompt = false;
				  saveChooser.ShowHelp = false;
				  saveChooser.Title = "Export Strip Chart Temperatures";
				  saveChooser.AutoUpgradeEnabled = true;
				  saveChooser.DereferenceLinks = true;
				  saveChooser.SupportMultiDottedExtensions = false;
				  saveChooser.ValidateNames = true;
				  if(saveChooser.ShowDialog() == DialogResult.OK)
				  {
					  ext_ = System.IO.Path.GetExtension(saveChooser.FileName);
					  if (String.Equals(ext_,".txt",System.StringComparison.OrdinalIgnoreCase)
						  || String.Equals(ext_,".imb",System.StringComparison.OrdinalIgnoreCase))
					  {
						  pStripChart.g_ExportTempsDir = System.IO.Path.GetDirectoryName(saveChooser.FileName);
						  exportTemperatures(saveChooser.FileName);
                      }
					  else
					  {
						  uUtility.ShowInfoMessage("Cannot save file: " + saveChooser.FileName + 
							  "\r\n\nOnly files with extension " + 
							  ".txt or .imb can be saved.",
							  "Export Strip Chart Temperatures");
					  }
				  }		   
			  }
			  catch(Exception ex)
			  {
				  pException.ProcessException(ex,true);
			  }
		  }
		  /// <summary>
		  /// Writes every stored point as time and four metric temperatures. Text rows are
		  /// tab-separated with time rounded to 3 decimals and temperatures to 2, using the current
		  /// culture's number format. Binary rows are five 4-byte floats, so 1000 points produce
		  /// 20,000 bytes.
		  /// </summary>
		  private void exportTemperatures(string filename_)
		  {
			  System.Windows.Forms.Cursor userCursor = null;
			  System.IO.FileStream fileStram = null;
			  System.IO.TextWriter fileTxtWriter = null;
			  System.IO.BinaryWriter fileBinWriter = null;
			  int i = 0;
			  string ext_ = "";
			  try
			  {
				  userCursor = System.Windows.Forms.Cursor.Current;
				  System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				  ext_ = System.IO.Path.GetExtension(filename_);
				  if (String.Equals(ext_,".txt",System.StringComparison.OrdinalIgnoreCase) )
				  {
					  fileStram = new System.IO.FileStream(filename_, System.IO.FileMode.Create, 
														  System.IO.FileAccess.Write, System.IO.FileShare.None);
					  fileTxtWriter = new System.IO.StreamWriter(fileStram);
					  for (i = 0; i < pStripChart.List_PlotXPts.Count; i++)
					  {
						  fileTxtWriter.WriteLine(
							  Math.Round(pStripChart.List_PlotXPts[i],3).ToString() + "\t" + 
							  Math.Round(pStripChart.List_PlotYPts0[i],2).ToString() + "\t" +
							  Math.Round(pStripChart.List_PlotYPts1[i],2).ToString() + "\t" +
							  Math.Round(pStripChart.List_PlotYPts2[i],2).ToString() + "\t" +
							  Math.Round(pStripChart.List_PlotYPts3[i],2).ToString());
					  }
					  fileTxtWriter.Close();
					  fileStram.Close();
				  }
				  else if (String.Equals(ext_,".imb",System.StringComparison.OrdinalIgnoreCase))
				  {
					  fileStram = new System.IO.FileStream(filename_, System.IO.FileMode.Create, 
						  System.IO.FileAccess.Write, System.IO.FileShare.None);
					  fileBinWriter = new System.IO.BinaryWriter(fileStram);
                      for (i = 0; i < pStripChart.List_PlotXPts.Count; i++)
					  {
						  fileBinWriter.Write(Convert.ToSingle(pStripChart.List_PlotXPts[i]));
						  fileBinWriter.Write(Convert.ToSingle(pStripChart.List_PlotYPts0[i]));
						  fileBinWriter.Write(Convert.ToSingle(pStripChart.List_PlotYPts1[i]));
						  fileBinWriter.Write(Convert.ToSingle(pStripChart.List_PlotYPts2[i]));
						  fileBinWriter.Write(Convert.ToSingle(pStripChart.List_PlotYPts3[i]));
					  }
					  fileBinWriter.Close();
					  fileStram.Close(); 
				  }
				  return;
			  }
			  catch(Exception ex)
			  {
				  pException.ProcessException(ex,true);
				  return;
			  }
			  finally
			  {
				  System.Windows.Forms.Cursor.Current = userCursor;
				  // The finally block disposes whichever writer and stream were created, covering
				  // the case where writing threw before the explicit Close calls.
				  if(fileTxtWriter != null) fileTxtWriter.Dispose();
				  if(fileStram != null) fileStram.Dispose();
				  if(fileBinWriter != null) ((IDisposable)fileBinWriter).Dispose();
			  }
		  }
      private void mnuPrint_Click(object sender, EventArgs e)
		  {
			  showPrintDialog(false);
		  }
		  private void mnuPrintPreview_Click(System.Object sender, System.EventArgs e)
		  {
			  showPrintDialog(true);
		  }
		  /// <summary>
		  /// Builds a new print document wired to p_PrintDoc_PrintPage, refuses to print while
		  /// plotting or with no data, shows the printer dialog, then either previews or prints.
		  /// The document is disposed when the method returns.
		  /// </summary>
		  private void showPrintDialog(bool showPrintPreview_)
		  {
			  PrintDialog printChooser = new PrintDialog();
			  PrintPreviewDialog printPreview = new PrintPreviewDialog();
			  p_PrintDoc = new System.Drawing.Printing.PrintDocument();
			  p_PrintDoc.PrintPage += 
				  new System.Drawing.Printing.PrintPageEventHandler(p_PrintDoc_PrintPage);

			  try
			  {
				  // check for ok to print
				  if(pStripChart.List_PlotXPts.Count == 0)
				  {
					  uUtility.ShowInfoMessage("No strip chart data has been plotted.",
												  "Print Strip Chart Window");
					  return;
				  }
				  if(pStripChart.g_Plotting)
				  {
					  uUtility.ShowInfoMessage("A strip chart cannot be printed while plotting data.",
												  "Print Strip Chart Window");
					  return;
				  }

				  // setup print dialog
				  p_PrintDoc.DocumentName = "Print Strip Chart Window";
				  p_PrintDoc.OriginAtMargins = true;
				  printChooser.Document = p_PrintDoc;
				  printChooser.AllowPrintToFile = true;
				  printChooser.AllowSelection = false;
				  printChooser.AllowSomePages = false;
				  printChooser.PrintToFile = false;
				  printChooser.ShowHelp = false;
				  printChooser.ShowNetwork = false;
				  printChooser.PrinterSettings.Collate = false;
				  printChooser.PrinterSettings.Copies = 1;
				  printChooser.PrinterSettings.Duplex = System.Drawing.Printing.Duplex.Default;
				  printChooser.PrinterSettings.PrintRange = System.Drawing.Printing.PrintRange.AllPages;
				  printChooser.PrinterSettings.PrintToFile = false;
				  // show form
				  if(printChooser.ShowDialog() == DialogResult.OK) 
				  {
					  if(showPrintPreview_) 
					  {
						  printPreview.Document = p_PrintDoc;
						  printPreview.ShowDialog();
					  }
					  else 
					  {
						  p_PrintDoc.Print();
					  }
				  }	
				  return;
			  }
			  catch(Exception ex)
			  {
				  pException.ProcessException(ex,true);
				  return;
			  }
			  finally
			  {
				  if(p_PrintDoc!=null)p_PrintDoc.Dispose();
			  }
		  }
		  /// <summary>
		  /// Renders the form onto the page through uExport and always stops after a single page.
		  /// </summary>
		  private void p_PrintDoc_PrintPage(object sender, 
			  System.Drawing.Printing.PrintPageEventArgs e)
		  {
			  try
			  {
				  // call printing routine
				  uExport.ExportFormContents("",uExport.E_Form.vStripChart,
					  this,true,e);
				  // go with one page
				  e.HasMorePages = false;
			  }
			  catch(Exception ex)
			  {
				  pException.ProcessException(ex,true);
			  }
		  }
		    #endregion
		    #region " interthread property setting "

		  /// <summary>
		  /// Public accessors that let outside code read and set this form's controls without
		  /// touching them directly.
		  /// </summary>
		  public bool IbtnPlot_Checked
		  {
			  get
			  {
				  return btnPlot.Checked;
			  }
		  }
		  public int IcboStripPlotRate_SelectedIndex 
		  { 
			  set 
			  {
				  try
				  {
					  // The flag mutes cboPlotRate_SelectedIndexChanged for this assignment; the
					  // catch also clears it, so a bad index can't leave the handler muted.
					  p_cboIndexChangedByCode = true;
					  cboPlotRate.SelectedIndex = value;
					  p_cboIndexChangedByCode = false;
				  }
				  catch
				  {
					  p_cboIndexChangedByCode = false;
				  }
			  }
		  }
		  public int IcboUpdateRate_SelectedIndex 
		  { 
			  set 
			  {
				  try
				  {
					  p_cboIndexChangedByCode = true;
					  cboUpdateRate.SelectedIndex = value;
					  p_cboIndexChangedByCode = false;
				  }
				  catch
				  {
					  p_cboIndexChangedByCode = false;
				  }
			  }
		  }
		  public bool IchkShowPlot0_Checked 
		  { 
			  set 
			  {
				  // Because AutoCheck is off, these setters are the only way the show-plot boxes
				  // change state.
				  chkShowPlot0.Checked = value;
			  }
		  }
		  public bool IchkShowPlot1_Checked 
		  { 
			  set 
			  {
				  chkShowPlot1.Checked = value;
			  }
		  }
		  public bool IchkShowPlot2_Checked 
		  { 
			  set 
			  {
				  chkShowPlot2.Checked = value;
			  }
		  }
		  public bool IchkShowPlot3_Checked 
		  { 
			  set 
			  {
				  chkShowPlot3.Checked = value;
			  }
		  }
		  public int IcboReg0_SelectedIndex 
		  { 
			  set 
			  {
				  // Setting SelectedIndex from code doesn't raise SelectionChangeCommitted, so the
				  // region and statistic setters need no guard flag.
				  cboReg0.SelectedIndex = value;
			  }
		  }
		  public int IcboReg1_SelectedIndex 
		  { 
			  set 
			  {
				  cboReg1.SelectedIndex = value;
			  }
		  }
		  public int IcboReg2_SelectedIndex 
		  { 
			  set 
			  {
				  cboReg2.SelectedIndex = value;
			  }
		  }
		  public int IcboReg3_SelectedIndex 
		  { 
			  set 
			  {
				  cboReg3.SelectedIndex = value;
			  }
		  }
		  public int IcboTestStat0_SelectedIndex 
		  { 
			  set 
			  {
				  cboTestStat0.SelectedIndex = value;
			  }
		  }
		  public int IcboTestStat1_SelectedIndex 
		  { 
			  set 
			  {
				  cboTestStat1.SelectedIndex = value;
			  }
		  }
		  public int IcboTestStat2_SelectedIndex 
		  { 
			  set 
			  {
				  cboTestStat2.SelectedIndex = value;
			  }
		  }
		  public int IcboTestStat3_SelectedIndex 
		  { 
			  set 
			  {
				  cboTestStat3.SelectedIndex = value;
			  }
		  }
		    #endregion

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void mnuHelp_Click(object sender, EventArgs e)
        {
            // Opens the strip chart topic in the application's help file.
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "graphs_strip.html");
        }

        /// <summary>
        /// Context-menu items reuse the matching menu and toolbar handlers, so they follow the same
        /// guards and prompts.
        /// </summary>
        private void cmsOpenChart_Click(object sender, EventArgs e)
        {
            mnuOpen_Click(null, null);
        }

        private void cmsSaveChart_Click(object sender, EventArgs e)
        {
            mnuSave_Click(null, null);
        }

        private void cmsClearChart_Click(object sender, EventArgs e)
        {
            btnClearChart_Click(null, null);
        }

        private void cmsZoomOutFull_Click(object sender, EventArgs e)
        {
            btnZoomOutFull_Click(null, null);
        }

    }
}
