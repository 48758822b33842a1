/*
 * Shows a live histogram of pixel temperatures inside one selected graphics region of the current
 * 16-bit image, drawn on a National Instruments waveform graph with a cursor readout of
 * temperature and pixel count. The public CalcAndGraphHistogram throttles itself with a call
 * counter derived from the frame rate and the chosen update rate. It then copies the region and
 * the image into per-task MIL buffers and awaits calcHist_Task, which computes the histogram on a
 * worker thread under a static lock and leaves the bin counts, start temperature and bin width in
 * static fields that the UI thread then plots. A static busy flag stops calls from overlapping and
 * makes FormClosing put off the close until the running calculation ends. Toolbar buttons, the
 * context menu and the mouse wheel switch between cursor, zoom and pan and turn autoscaling off
 * once the user changes the view, while the File menu exports or prints the window through a
 * shared export routine.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;

using Matrox.MatroxImagingLibrary;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using Ixromex.npHisto;
using Ixromex.npPerformance;
using Ixromex.nuCal;
using Ixromex.nuGraphics;
using Ixromex.nuImage;
using Ixromex.nuMil;
using Ixromex.nuUtility;

namespace Ixromex.nvHisto
{
	/// <summary>
	/// Tool window whose geometry, region, update rate and freeze state live in pHisto fields, so
	/// they outlast any one opening of the form.
	/// </summary>
	internal class vHisto : Form
	{
		#region Designer - fields
		internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
		private CustomMenuStrip.cusMenuStrip mstHisto;
		private System.Windows.Forms.ToolStripMenuItem ExportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mnuExport;
		private System.Windows.Forms.ToolStripMenuItem mnuPrint;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private CustomToolStrip.cusToolStrip tstTools;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripButton btnAutoRangeEnable;
		private System.Windows.Forms.ImageList imlOnOff;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripSeparator sepPrint;
		private System.Windows.Forms.ToolStripMenuItem mnuPrintPreview;
		private NationalInstruments.UI.YAxis yAxis1;
		private System.Windows.Forms.ToolStripButton btnZoomIn;
		private System.Windows.Forms.ToolStripButton btnZoomOutFull;
		private System.Windows.Forms.ToolStripButton btnPan;
		private System.Windows.Forms.ToolStripLabel toolStripLabel3;
		private System.Windows.Forms.ToolStripLabel toolStripLabel4;
		private System.Windows.Forms.ToolStripLabel toolStripLabel5;
		private System.Windows.Forms.ToolStripLabel toolStripLabel6;
		private NationalInstruments.UI.WindowsForms.WaveformGraph wfgHist;
		private NationalInstruments.UI.WaveformPlot waveformPlot1;
		private NationalInstruments.UI.XAxis xAxis2;
		private NationalInstruments.UI.YAxis yAxis2;
		private System.Windows.Forms.ToolStripButton btnCursor;
		private System.Windows.Forms.ToolStripButton btnZoomOut;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		private System.Windows.Forms.ContextMenuStrip cmsForm;
		private System.Windows.Forms.ToolStripMenuItem cmsZoomOutFull;
		private System.Windows.Forms.GroupBox grpCursor;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lblNumPixels;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lblDegreeCursor;
		private System.Windows.Forms.Label lblCursorTemp;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripComboBox cboRegion;
		private System.Windows.Forms.ToolStripComboBox cboUpdateRate;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripLabel toolStripLabel2;
		private System.Windows.Forms.ToolStripButton btnFreezeUpdates;
		private System.Windows.Forms.ToolStripMenuItem cmsFreezeUpdates;
		#endregion

		/// <summary>
		/// Capacity of the plot's history buffer; calcHist_Task produces at most 100 bins, so one
		/// histogram fits within it.
		/// </summary>
		private const int MAX_NUM_HIST_POINTS = 1000;
		/// <summary>
		/// Written by calcHist_Task on a worker thread and read by CalcAndGraphHistogram after the
		/// await; being static, they are shared by every instance of the form.
		/// </summary>
		private static double[] p_HistVals = null;
		private static double p_StartTempDeg = 0.0;
		private static double p_IncTempDeg = 0.0;

		/// <summary>
		/// Checked first in vHisto_Resize; while true, resizing skips both the minimum-size clamp
		/// and the layout.
		/// </summary>
		private bool p_IsInitializing;
		/// <summary>
		/// Raised by the IcboRegion_SelectedIndex and IcboUpdateRate_SelectedIndex setters so
		/// selections made by code don't run the SelectedIndexChanged handlers, which would store
		/// the setting again and, for the region, redraw.
		/// </summary>
		private bool p_cboIndexChangedByCode;

		/// <summary>
		/// Created in setupGraph; setAutoRanging, the zoom handlers and the cursor code all need
		/// it, so none of them may run before setupGraph.
		/// </summary>
		private WaveformPlot p_Plot;
		private XYCursor p_Cursor;
		/// <summary>
		/// Mirrors whether both axes are in loose autoscale mode; any manual zoom, pan or wheel
		/// step clears it.
		/// </summary>
		private bool p_AutoRangeEnable;

		/// <summary>
		/// p_UpdatePts is how many calls to CalcAndGraphHistogram make up one refresh;
		/// p_UpdateIndex counts the calls since the last refresh.
		/// </summary>
		private int p_UpdatePts;
		private int p_UpdateIndex;

		//these are used to wait for histogram completion before closing the form
		private static readonly object p_Histo_ThreadLock = new object();
		/// <summary>
		/// Static, so shared across instances; it is set for the whole calculation, including the
		/// await, and cleared on each exit path after being set.
		/// </summary>
		private static bool p_PlottingHistBusy = false;
		/// <summary>
		/// Set when FormClosing was cancelled because a calculation was running;
		/// CalcAndGraphHistogram calls Close once that calculation ends.
		/// </summary>
		private bool p_CloseForm;

		/// <summary>
		/// Created anew for each print request and disposed when showPrintDialog returns.
		/// </summary>
		private PrintDocument p_PrintDoc = null;

		/// <summary>
		/// Windows high-resolution counter calls, used to time the histogram in milliseconds for
		/// the readouts kept in pPerformance.
		/// </summary>
		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);
		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceFrequency(out long lpFrequency);

		#region Designer - code
		/// <summary>
		/// Disposes the designer container, which owns the image list and the context menu, before
		/// the base form disposes its controls.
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
		/// Creates and lays out the menu, toolbar, graph, context menu and cursor-info labels and
		/// connects every event handler below; setupGraph later replaces the plot and cursor placed
		/// on the graph here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vHisto));
			this.mstHisto = new CustomMenuStrip.cusMenuStrip();
			this.ExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExport = new System.Windows.Forms.ToolStripMenuItem();
			this.sepPrint = new System.Windows.Forms.ToolStripSeparator();
			this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.tstTools = new CustomToolStrip.cusToolStrip();
			this.cboRegion = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.cboUpdateRate = new System.Windows.Forms.ToolStripComboBox();
			this.btnFreezeUpdates = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.btnCursor = new System.Windows.Forms.ToolStripButton();
			this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
			this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
			this.btnZoomOutFull = new System.Windows.Forms.ToolStripButton();
			this.btnPan = new System.Windows.Forms.ToolStripButton();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.btnAutoRangeEnable = new System.Windows.Forms.ToolStripButton();
			this.imlOnOff = new System.Windows.Forms.ImageList(this.components);
			this.yAxis1 = new NationalInstruments.UI.YAxis();
			this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
			this.wfgHist = new NationalInstruments.UI.WindowsForms.WaveformGraph();
			this.waveformPlot1 = new NationalInstruments.UI.WaveformPlot();
			this.xAxis2 = new NationalInstruments.UI.XAxis();
			this.yAxis2 = new NationalInstruments.UI.YAxis();
			this.cmsForm = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cmsFreezeUpdates = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsZoomOutFull = new System.Windows.Forms.ToolStripMenuItem();
			this.grpCursor = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.lblNumPixels = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lblDegreeCursor = new System.Windows.Forms.Label();
			this.lblCursorTemp = new System.Windows.Forms.Label();
			this.mstHisto.SuspendLayout();
			this.tstTools.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.wfgHist)).BeginInit();
			this.cmsForm.SuspendLayout();
			this.grpCursor.SuspendLayout();
			this.SuspendLayout();
			// 
			// mstHisto
			// 
			this.mstHisto.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ExportToolStripMenuItem,
			this.mnuHelp});
			this.mstHisto.Location = new System.Drawing.Point(0, 0);
			this.mstHisto.Name = "mstHisto";
			this.mstHisto.Size = new System.Drawing.Size(506, 24);
			this.mstHisto.TabIndex = 0;
			this.mstHisto.Text = "MenuStrip1";
			// 
			// ExportToolStripMenuItem
			// 
			this.ExportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuExport,
			this.sepPrint,
			this.mnuPrint,
			this.mnuPrintPreview,
			this.ToolStripSeparator1,
			this.mnuExit});
			this.ExportToolStripMenuItem.Name = "ExportToolStripMenuItem";
			this.ExportToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.ExportToolStripMenuItem.Text = "&File";
			// 
			// mnuExport
			// 
			this.mnuExport.Name = "mnuExport";
			this.mnuExport.Size = new System.Drawing.Size(258, 22);
			this.mnuExport.Text = "&Export Window (bmp, jpg, png, tif)";
			this.mnuExport.Click += new System.EventHandler(this.mnuExport_Click);
			// 
			// sepPrint
			// 
			this.sepPrint.Name = "sepPrint";
			this.sepPrint.Size = new System.Drawing.Size(255, 6);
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
			// ToolStripSeparator1
			// 
			this.ToolStripSeparator1.Name = "ToolStripSeparator1";
			this.ToolStripSeparator1.Size = new System.Drawing.Size(255, 6);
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
			this.cboRegion,
			this.toolStripSeparator2,
			this.toolStripLabel2,
			this.cboUpdateRate,
			this.btnFreezeUpdates,
			this.toolStripSeparator4,
			this.btnCursor,
			this.btnZoomIn,
			this.btnZoomOut,
			this.btnZoomOutFull,
			this.btnPan,
			this.toolStripLabel1,
			this.btnAutoRangeEnable});
			this.tstTools.Location = new System.Drawing.Point(0, 24);
			this.tstTools.Name = "tstTools";
			this.tstTools.Size = new System.Drawing.Size(506, 25);
			this.tstTools.TabIndex = 0;
			this.tstTools.Text = "ToolStrip1";
			// 
			// cboRegion
			// 
			this.cboRegion.AutoSize = false;
			this.cboRegion.Margin = new System.Windows.Forms.Padding(10, 0, 1, 0);
			this.cboRegion.Name = "cboRegion";
			this.cboRegion.Size = new System.Drawing.Size(80, 23);
			this.cboRegion.SelectedIndexChanged += new System.EventHandler(this.cboRegion_SelectedIndexChanged);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripLabel2
			// 
			this.toolStripLabel2.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripLabel2.Size = new System.Drawing.Size(45, 22);
			this.toolStripLabel2.Text = "Update";
			// 
			// cboUpdateRate
			// 
			this.cboUpdateRate.AutoSize = false;
			this.cboUpdateRate.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.cboUpdateRate.Name = "cboUpdateRate";
			this.cboUpdateRate.Size = new System.Drawing.Size(70, 23);
			this.cboUpdateRate.SelectedIndexChanged += new System.EventHandler(this.cboUpdateRate_SelectedIndexChanged);
			// 
			// btnFreezeUpdates
			// 
			this.btnFreezeUpdates.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnFreezeUpdates.Image = ((System.Drawing.Image)(resources.GetObject("btnFreezeUpdates.Image")));
			this.btnFreezeUpdates.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnFreezeUpdates.ImageTransparentColor = System.Drawing.Color.White;
			this.btnFreezeUpdates.Name = "btnFreezeUpdates";
			this.btnFreezeUpdates.Size = new System.Drawing.Size(23, 22);
			this.btnFreezeUpdates.ToolTipText = "freeze updates";
			this.btnFreezeUpdates.Click += new System.EventHandler(this.btnFreezeUpdates_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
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
			// toolStripLabel1
			// 
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(33, 22);
			this.toolStripLabel1.Text = "Auto";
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
			// toolStripLabel3
			// 
			this.toolStripLabel3.Name = "toolStripLabel3";
			this.toolStripLabel3.Size = new System.Drawing.Size(23, 23);
			// 
			// toolStripLabel4
			// 
			this.toolStripLabel4.Name = "toolStripLabel4";
			this.toolStripLabel4.Size = new System.Drawing.Size(23, 23);
			// 
			// toolStripLabel5
			// 
			this.toolStripLabel5.Name = "toolStripLabel5";
			this.toolStripLabel5.Size = new System.Drawing.Size(23, 23);
			// 
			// toolStripLabel6
			// 
			this.toolStripLabel6.Name = "toolStripLabel6";
			this.toolStripLabel6.Size = new System.Drawing.Size(23, 23);
			// 
			// wfgHist
			// 
			this.wfgHist.Location = new System.Drawing.Point(12, 64);
			this.wfgHist.Name = "wfgHist";
			this.wfgHist.Plots.AddRange(new NationalInstruments.UI.WaveformPlot[] {
			this.waveformPlot1});
			this.wfgHist.Size = new System.Drawing.Size(323, 189);
			this.wfgHist.TabIndex = 0;
			this.wfgHist.UseColorGenerator = true;
			this.wfgHist.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
			this.xAxis2});
			this.wfgHist.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
			this.yAxis2});
			this.wfgHist.PlotAreaMouseDown += new System.Windows.Forms.MouseEventHandler(this.gphHist_PlotAreaMouseDown);
			this.wfgHist.PlotAreaMouseMove += new System.Windows.Forms.MouseEventHandler(this.gphHist_PlotAreaMouseMove);
			this.wfgHist.PlotAreaMouseWheel += new System.Windows.Forms.MouseEventHandler(this.wfgHist_PlotAreaMouseWheel);
			this.wfgHist.Zoom += new NationalInstruments.UI.ActionEventHandler(this.wfgHist_Zoom);
			this.wfgHist.Pan += new NationalInstruments.UI.ActionEventHandler(this.wfgHist_Pan);
			// 
			// waveformPlot1
			// 
			this.waveformPlot1.XAxis = this.xAxis2;
			this.waveformPlot1.YAxis = this.yAxis2;
			// 
			// cmsForm
			// 
			this.cmsForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.cmsFreezeUpdates,
			this.cmsZoomOutFull});
			this.cmsForm.Name = "cmsForm";
			this.cmsForm.Size = new System.Drawing.Size(154, 48);
			// 
			// cmsFreezeUpdates
			// 
			this.cmsFreezeUpdates.Name = "cmsFreezeUpdates";
			this.cmsFreezeUpdates.Size = new System.Drawing.Size(153, 22);
			this.cmsFreezeUpdates.Text = "&Freeze Updates";
			this.cmsFreezeUpdates.Click += new System.EventHandler(this.cmsFreezeUpdates_Click);
			// 
			// cmsZoomOutFull
			// 
			this.cmsZoomOutFull.Name = "cmsZoomOutFull";
			this.cmsZoomOutFull.Size = new System.Drawing.Size(153, 22);
			this.cmsZoomOutFull.Text = "Zoom Out &Full";
			this.cmsZoomOutFull.Click += new System.EventHandler(this.cmsZoomOutFull_Click);
			// 
			// grpCursor
			// 
			this.grpCursor.Controls.Add(this.label6);
			this.grpCursor.Controls.Add(this.lblNumPixels);
			this.grpCursor.Controls.Add(this.label5);
			this.grpCursor.Controls.Add(this.lblDegreeCursor);
			this.grpCursor.Controls.Add(this.lblCursorTemp);
			this.grpCursor.Location = new System.Drawing.Point(12, 259);
			this.grpCursor.Name = "grpCursor";
			this.grpCursor.Size = new System.Drawing.Size(270, 48);
			this.grpCursor.TabIndex = 12;
			this.grpCursor.TabStop = false;
			this.grpCursor.Text = "Cursor Info";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(9, 21);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(70, 13);
			this.label6.TabIndex = 51;
			this.label6.Text = "Temperature:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblNumPixels
			// 
			this.lblNumPixels.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblNumPixels.Location = new System.Drawing.Point(209, 20);
			this.lblNumPixels.Name = "lblNumPixels";
			this.lblNumPixels.Size = new System.Drawing.Size(50, 15);
			this.lblNumPixels.TabIndex = 50;
			this.lblNumPixels.Text = "999999";
			this.lblNumPixels.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(165, 20);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(40, 13);
			this.label5.TabIndex = 49;
			this.label5.Text = "Pixels:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDegreeCursor
			// 
			this.lblDegreeCursor.Location = new System.Drawing.Point(137, 20);
			this.lblDegreeCursor.Name = "lblDegreeCursor";
			this.lblDegreeCursor.Size = new System.Drawing.Size(20, 13);
			this.lblDegreeCursor.TabIndex = 48;
			this.lblDegreeCursor.Text = "°C";
			this.lblDegreeCursor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCursorTemp
			// 
			this.lblCursorTemp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblCursorTemp.Location = new System.Drawing.Point(83, 20);
			this.lblCursorTemp.Name = "lblCursorTemp";
			this.lblCursorTemp.Size = new System.Drawing.Size(50, 15);
			this.lblCursorTemp.TabIndex = 4;
			this.lblCursorTemp.Text = "3022.88";
			this.lblCursorTemp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// vHisto
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(506, 338);
			this.ContextMenuStrip = this.cmsForm;
			this.Controls.Add(this.grpCursor);
			this.Controls.Add(this.wfgHist);
			this.Controls.Add(this.tstTools);
			this.Controls.Add(this.mstHisto);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.KeyPreview = true;
			this.MainMenuStrip = this.mstHisto;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vHisto";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Histogram";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vHisto_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vHisto_FormClosed);
			this.Load += new System.EventHandler(this.vHisto_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vHisto_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vHisto_KeyPress);
			this.Resize += new System.EventHandler(this.vHisto_Resize);
			this.mstHisto.ResumeLayout(false);
			this.mstHisto.PerformLayout();
			this.tstTools.ResumeLayout(false);
			this.tstTools.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.wfgHist)).EndInit();
			this.cmsForm.ResumeLayout(false);
			this.grpCursor.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Only builds the controls; graph setup and the first calculation wait for Load.
		/// </summary>
		public vHisto()
		{
			InitializeComponent();

			this.Text = "Histogram";
			ShowInTaskbar = false;
		}

		#region Code - main
		/// <summary>
		/// setupGraph must run before initControls, because setAutoRanging and AddRemoveCursor use
		/// the p_Plot and p_Cursor it creates. The loaded flag and the main window's histogram
		/// button are set here and reset in vHisto_FormClosed.
		/// </summary>
		private void vHisto_Load(object sender, EventArgs e)
		{
			try
			{
				KeyPreview = true;

				setFormSizeAndLocation();

				pHisto.g_FLoaded = true;
				uMain.VUi.IbtnHistogram_Checked = true;

				populateControls();	
	
				initVariables();
				setupGraph();
				initControls();

				pHisto.SetIni_vHisto();
				pHisto.Set_FreezeUpdates(pHisto.g_FreezeUpdates);

				// First drawing; freeze, the busy flag or the update counter can skip it, leaving
				// the graph empty until the next call.
				CalcAndGraphHistogram();
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// The remembered size is used only when remembering is enabled and it is at least 450 wide
		/// and 350 high; otherwise the form is 450 by 350.
		/// </summary>
		private void setFormSizeAndLocation()
		{
			Point point = new Point();
			Point screenLocation = new Point();

			try
			{
				// set height and width
				if ((npUserPref.pUserPref.g_RemWindowLocAndSize) && (pHisto.g_WindowHeight >= 350) && (pHisto.g_WindowWidth >= 450))
				{
					this.Height = pHisto.g_WindowHeight;
					this.Width = pHisto.g_WindowWidth;
				}
				else
				{
					this.Height = 350;
					this.Width = 450;
				}

				// set top and left
				if ((npUserPref.pUserPref.g_RemWindowLocAndSize) && (pHisto.g_WindowTop >= 0) && (pHisto.g_WindowLeft >= 0) &&
					(pHisto.g_WindowTop <= (uMain.VUi.Height - this.Height)) && (pHisto.g_WindowLeft <= (uMain.VUi.Width - this.Width)))
				{
					// The remembered position is used only when it keeps the form inside the main
					// window's width and height; e.g. with a main window 1200 high and a form 350
					// high, a stored top of 900 fails the test.
					this.Top = pHisto.g_WindowTop;
					this.Left = pHisto.g_WindowLeft;
				}
				else
				{
					// Falls back to the right edge of the main window's slider panel, converted
					// from the main window's client coordinates to screen coordinates since
					// StartPosition is Manual; the size goes back to the default here even if a
					// valid remembered size was applied above.
					point = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
					screenLocation = uMain.VUi.PointToScreen(point);
					this.Location = screenLocation;

					this.Height = 350;
					this.Width = 450;
				}
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Saves geometry on every close attempt, including one that is then cancelled. While a
		/// calculation is in flight the close is cancelled and left to the end of
		/// CalcAndGraphHistogram, so the awaited continuation does not run against a closed form.
		/// </summary>
		private void vHisto_FormClosing(object sender, FormClosingEventArgs e)
		{
			pHisto.g_WindowTop = this.Top;
			pHisto.g_WindowLeft = this.Left;
			pHisto.g_WindowHeight = this.Height;
			pHisto.g_WindowWidth = this.Width;

			//wait for histogram to finish before closing form
			if (p_PlottingHistBusy)
			{
				e.Cancel = true;
				p_CloseForm = true;
			}			
		}

		/// <summary>
		/// Runs only for a close that went through; releases the loaded flag and unchecks the main
		/// window's histogram button.
		/// </summary>
		private void vHisto_FormClosed(object sender, FormClosedEventArgs e)
		{
			pHisto.g_FLoaded = false;
			uMain.VUi.IbtnHistogram_Checked = false;
		}

		/// <summary>
		/// Enforces a 450 by 350 minimum by resetting the size, then stacks the graph under the
		/// toolbar and the cursor group under the graph. Example: client height 311, menu 24,
		/// toolbar 25 and group 48 give the graph 311 - 24 - 25 - 48 - 15 = 199 pixels.
		/// </summary>
		private void vHisto_Resize(object sender, EventArgs e)
		{
			try
			{
				//if initializing don't do anything else
				if (p_IsInitializing)
				{
					return;
				}

				//set minimum height and width
				if (this.Height < 350)
				{
					this.Height = 350;
				}
				if (this.Width < 450)
				{
					this.Width = 450;
				}

				if (this.Height >= 350)
				{
					wfgHist.Top = tstTools.Top + tstTools.Height + 5;
					wfgHist.Height = ClientRectangle.Height - mstHisto.Height - tstTools.Height - grpCursor.Height - 15;

					grpCursor.Top = wfgHist.Top + wfgHist.Height + 5;
				}
				if (this.Width >= 450)
				{
					wfgHist.Left = ClientRectangle.Left + 5;
					wfgHist.Width = ClientRectangle.Width - 10;

					grpCursor.Left = wfgHist.Left;
				}
			}
			catch (Exception ep)
			{
				npException.pException.ProcessException(ep, true);
			}
		}

		/// <summary>
		/// Keys go to shared handling in uUtility; KeyPreview lets the form see them before the
		/// focused control does.
		/// </summary>
		private void vHisto_KeyDown(object sender, KeyEventArgs e)
		{
			uUtility.KeyIsDown(e);
		}

		private void vHisto_KeyPress(object sender, KeyPressEventArgs e)
		{
			uUtility.KeyIsPress(e);
		}

		/// <summary>
		/// Item index 0 is labelled Region 1, so a combo index is passed on unchanged as the region
		/// index; the three rate entries are in the order that cboUpdateRate_SelectedIndexChanged
		/// casts to E_UpdateRate.
		/// </summary>
		private void populateControls()
		{
			int index = 0;

			try
			{
				// populate region combo box
				cboRegion.Items.Clear();

				for (index = 0; index < 10; index++)
				{
					cboRegion.Items.Add("Region " + (index + 1).ToString());
				}

				// populate histogram updates combo box
				cboUpdateRate.Items.Clear();

				cboUpdateRate.Items.Add("1/sec");
				cboUpdateRate.Items.Add("10/sec");
				cboUpdateRate.Items.Add("max");
			}
			catch (Exception e)
			{
				npException.pException.ProcessException(e, true);
			}
		}

		private void initVariables()
		{
			p_CloseForm = false;
		}

		/// <summary>
		/// Starts with autoscaling on and cursor mode selected; the cursor is attached to the plot
		/// only when uImage.g_Capturing is false.
		/// </summary>
		private void initControls()
		{
			setAutoRanging(true);
			btnCursor_Click(null, null);

			AddRemoveCursor(!uImage.g_Capturing);
			cursorVisible(true);
		}

		/// <summary>
		/// Rebuilds the graph's single plot and single cursor from scratch and turns graph
		/// interaction off until a toolbar mode sets a default. X gets a major tick every 1 unit
		/// labelled with one decimal and minor ticks every 0.1; Y gets a major tick every 1 count.
		/// </summary>
		private void setupGraph()
		{
			Size cursorHandleSize = new Size();

			try
			{
				wfgHist.ImmediateUpdates = false;
				wfgHist.TabStop = false;

				// set graph properties
				wfgHist.UseColorGenerator = false;
				wfgHist.PlotAreaColor = Color.White;
				wfgHist.InteractionMode = GraphInteractionModes.None;
				wfgHist.ZoomAnimation = false;
				wfgHist.SelectionColor = Color.LightBlue;

				// create plot
				wfgHist.Plots.Clear();
				p_Plot = null;

				p_Plot = new WaveformPlot();
				wfgHist.Plots.Add(p_Plot);
				p_Plot.HistoryCapacity = MAX_NUM_HIST_POINTS;
				p_Plot.LineToBaseStyle = LineStyle.None;
				p_Plot.LineToBaseWidth = 4;
				p_Plot.FillMode = PlotFillMode.None;

				// set plot properties
				p_Plot.LineStyle = LineStyle.Solid;
				p_Plot.LineColor = Color.DarkRed;
				p_Plot.FillToBaseStyle = FillStyle.None;

				// set X axis properties
				p_Plot.XAxis.AutoSpacing = false;
				p_Plot.XAxis.MajorDivisions.Base = 0.0;
				p_Plot.XAxis.MajorDivisions.Interval = 1.0;
				p_Plot.XAxis.MajorDivisions.LabelFormat = new FormatString(FormatStringMode.Numeric, "0.0");
				p_Plot.XAxis.MinorDivisions.TickVisible = true;
				p_Plot.XAxis.MinorDivisions.Base = 0.0;
				p_Plot.XAxis.MinorDivisions.Interval = 0.1;

				// set Y axis properties
				p_Plot.YAxis.AutoSpacing = false;
				p_Plot.YAxis.MajorDivisions.Base = 0.0;
				p_Plot.YAxis.MajorDivisions.Interval = 1.0;
				p_Plot.YAxis.MajorDivisions.LabelFormat = new FormatString(FormatStringMode.Numeric, "0");
				p_Plot.YAxis.MinorDivisions.TickVisible = false;

				// create cursor
				wfgHist.Cursors.Clear();
				p_Cursor = null;

				p_Cursor = new XYCursor();
				wfgHist.Cursors.Add(p_Cursor);

				// set cursor properties
				p_Cursor.Color = Color.Black;
				p_Cursor.HorizontalCrosshairMode = CursorCrosshairMode.None;
				p_Cursor.VerticalCrosshairMode = CursorCrosshairMode.FullSize;
				// Snapping to the plot makes YPosition the histogram count at the cursor's X,
				// which displayCursorValue shows as the pixel count.
				p_Cursor.SnapMode = CursorSnapMode.ToPlot;
				p_Cursor.PointStyle = PointStyle.None;
				// A zero-size point hides the cursor handle, leaving only the full-height vertical
				// line.
				cursorHandleSize.Height = 0;
				cursorHandleSize.Width = 0;
				p_Cursor.PointSize = cursorHandleSize;

				// set units
				SetTempScale();
				p_Plot.YAxis.Caption = "Number of Pixels";

				p_Plot.XAxis.EndLabelsAlwaysVisible = false;
				p_Plot.YAxis.EndLabelsAlwaysVisible = false;
			}
			catch (Exception e)
			{
				npException.pException.ProcessException(e, true);
			}
		}

		/// <summary>
		/// Switches both axes together between loose autoscaling and a fixed range, and keeps the
		/// button's checked state and image (index 1 for on, 0 for off, as keyed in imlOnOff) in
		/// step with p_AutoRangeEnable.
		/// </summary>
		private void setAutoRanging(bool autoScale_)
		{
			try
			{
				if (autoScale_)
				{
					p_Plot.XAxis.Mode = AxisMode.AutoScaleLoose;
					p_Plot.YAxis.Mode = AxisMode.AutoScaleLoose;
				}
				else
				{
					p_Plot.XAxis.Mode = AxisMode.Fixed;
					p_Plot.YAxis.Mode = AxisMode.Fixed;
				}

				p_AutoRangeEnable = autoScale_;
				btnAutoRangeEnable.Checked = p_AutoRangeEnable;

				if (p_AutoRangeEnable)
				{
					btnAutoRangeEnable.Image = imlOnOff.Images[1];
				}
				else
				{
					btnAutoRangeEnable.Image = imlOnOff.Images[0];
				}

			}
			catch (Exception e)
			{
				npException.pException.ProcessException(e, true);
			}
		}

		/// <summary>
		/// Builds the X caption from uUtility.g_DegreeString; it needs p_Plot, so it only works
		/// after setupGraph.
		/// </summary>
		public void SetTempScale()
		{
			try
			{
				p_Plot.XAxis.Caption = "Temperature " + uUtility.g_DegreeString;
			}
			catch (Exception e)
			{
				npException.pException.ProcessException(e, true);
			}
		}

		/// <summary>
		/// Sets p_UpdatePts to the frames in one update period, at least 1, or to 1 when not
		/// capturing. At 30 frames per second, 1/sec gives 30, 10/sec gives 3 and max gives 1.
		/// </summary>
		private void calcUpdatePoints()
		{
			double updatePeriod_sec = 0;
			// Photon emission frames come at the photon emission camera's own rate.
			double rate = uImage.g_CaptureType == uImage.E_CaptureType.pem ? npPemGeni.pPemGeni.g_AcqFrameRate : uCal.g_FrameRate;

			try
			{
				if (uImage.g_Capturing)
				{
					switch (pHisto.g_UpdateRate)
					{
						case uUtility.E_UpdateRate.onePerSec:
							updatePeriod_sec = 1;
							break;
						case uUtility.E_UpdateRate.tenPerSec:
							updatePeriod_sec = 0.1;
							break;
						case uUtility.E_UpdateRate.max:
							// One update per frame, so rate times period comes back to 1 for any
							// positive rate.
							updatePeriod_sec = 1 / rate;
							break;
					}

					// number of update points must be greater than or equal to 1
					p_UpdatePts = Convert.ToInt32(rate * updatePeriod_sec);
					if (p_UpdatePts < 1)
					{
						p_UpdatePts = 1;
					}
				}
				else
				{
					p_UpdatePts = 1;
				}
			}
			catch (Exception e)
			{
				npException.pException.ProcessException(e, true);
			}
		}

		/// <summary>
		/// async void, so callers neither wait for it nor see its failures. When called on the
		/// form's thread, the code after the await resumes there through the WinForms
		/// synchronization context, which the graph calls rely on.
		/// </summary>
		public async void CalcAndGraphHistogram()
		{
			MIL_INT[] region = new MIL_INT[1];
			MIL_INT regAllocStatus = 0;

			try
			{
				//check for disable conditions
				if (pHisto.g_FreezeUpdates)
				{
					// Frozen updates skip the refresh and leave the last plot on screen; the busy
					// check below likewise drops, rather than queues, a call that arrives during a
					// running calculation.
					return;
				}

				//wait until our current histogram processing is completed
				if (p_PlottingHistBusy)
				{
					return;
				}
				//set flag to let other threads know to wait until we complete this process
				p_PlottingHistBusy = true;

				//performance info - histogram
				long countFreq_ = 0, countsBefore = 0, countsAfter = 0;

				// The counter frequency is read only while the performance form is loaded; the
				// counts are read only while histogram timing is enabled.
				if (pPerformance.g_FLoaded)
				{
					QueryPerformanceFrequency(out countFreq_);  //get frequency of performance counter, this should stay constant
				}

				if (pPerformance.g_HistogramEnable)
				{
					QueryPerformanceCounter(out countsBefore);
				}

				calcUpdatePoints();

				// Refreshes only on every p_UpdatePts-th call. With p_UpdatePts 3 and the index at
				// 0, the first call moves it to 1 and returns, the second to 2, and the third
				// finds 2 >= 2, resets it to 0 and computes; with p_UpdatePts 1 every call
				// computes. Skipped calls must clear the busy flag themselves.
				if (p_UpdateIndex >= p_UpdatePts - 1)
				{
					p_UpdateIndex = 0;
				}
				else
				{
					p_UpdateIndex++;
					p_PlottingHistBusy = false;
					return;
				}

				// A region index at or beyond g_NumRegions, or a region whose inquiry returns the
				// status tested below, clears the graph instead; ClearData runs only when there is
				// data, and the readout is then refreshed from the emptied plot.
				if (pHisto.g_Region < uGraphics.g_NumRegions)
				{
					//test if region is allocated
					MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX((MIL_INT)pHisto.g_Region), MIL.M_DEFAULT, 1518L, ref regAllocStatus);

					if (regAllocStatus != (MIL_INT)1506)
					{
						// copy region to graphics list
						MIL.MgraClear(MIL.M_DEFAULT, pHisto.g_glSglReg_task);
						// The single-region list is cleared and refilled with only the selected
						// region's graphic, and calcHist_Task uses that list as the analysis
						// region.
						region[0] = pHisto.g_Region;
						MIL.MgraCopy(uGraphics.g_glGraphics, pHisto.g_glSglReg_task, 131289L, (MIL_INT)67108864, (MIL_INT)1, region, MIL.M_NULL, MIL.M_DEFAULT);

						//copy buffer to temporary buffer so it isn't changed by another thread during histogram calculation
						MIL.MbufCopy(uImage.g_milFinalU16, pHisto.g_milDspImgU16_task);

						//calculate histogram
						await calcHist_Task(uGraphics.g_RegPixelArea[pHisto.g_Region]);

						// plot histogram
						wfgHist.BeginUpdate();
						// PlotY places bin i at p_StartTempDeg + i × p_IncTempDeg, so the X axis
						// reads as temperature and Y as the pixel count of each bin.
						wfgHist.PlotY(p_HistVals, p_StartTempDeg, p_IncTempDeg);
						wfgHist.EndUpdate();

						// The readout is refreshed only while a cursor is attached, which
						// AddRemoveCursor controls.
						if (wfgHist.Cursors.Count == 1)
						{
							displayCursorValue();
						}
					}
					else
					{
						if (p_Plot.HistoryCount > 0)
						{
							wfgHist.ClearData();

							if (wfgHist.Cursors.Count == 1)
							{
								displayCursorValue();
							}
						}
					}
				}
				else
				{
					if (p_Plot.HistoryCount > 0)
					{
						wfgHist.ClearData();

						if (wfgHist.Cursors.Count == 1)
						{
							displayCursorValue();
						}
					}
				}

				if (pPerformance.g_HistogramEnable)
				{
					QueryPerformanceCounter(out countsAfter);
					// Milliseconds are 1000 × counts ÷ frequency; e.g. 50,000 counts at 10,000,000
					// counts per second gives 5 ms.
					pPerformance.g_Histogram = 1000 * (countsAfter - countsBefore) / ((double)countFreq_);
				}

				// Busy is cleared before the put-off close so the FormClosing raised by Close is
				// not cancelled again.
				p_PlottingHistBusy = false;
				if (p_CloseForm)
				{
					Close();
				}
			}
			catch (Exception e)
			{
				npException.pException.ProcessException(e, true);
				// Clearing the flag here keeps one failed refresh from blocking all later ones.
				p_PlottingHistBusy = false;
			}
		}

		/// <summary>
		/// Runs the MIL histogram on a thread-pool thread and returns the task for
		/// CalcAndGraphHistogram to await. The lock serializes overlapping runs, since the per-task
		/// MIL buffers and the static results are shared. The locals above are captured by the
		/// lambda, so the finally block sees the result id assigned inside it. Exceptions are
		/// reported inside the task, so the awaiting code always gets a completed task and plots
		/// whatever the static fields hold.
		/// </summary>
		private static Task calcHist_Task(int regArea_)
		{
			MIL_ID histResult_ = MIL.M_NULL;
			MIL_INT[] histOffset_ = new MIL_INT[1];
			MIL_INT[] histRange_ = new MIL_INT[1];

			int histNumIntensities_ = 0;
			double incrementU16_ = 0;

			return Task.Run(() =>
			{
				try
				{
					lock (p_Histo_ThreadLock)
					{
						// Counts lock entries for the performance readout when that counter is
						// enabled.
						if (pPerformance.g_HistoLockEnable) pPerformance.g_HistoLock++;

						//performance - histogram internal
						long countFreq_ = 0, countsBefore = 0, countsAfter = 0;

						if (pPerformance.g_FLoaded)
						{
							QueryPerformanceFrequency(out countFreq_);  //get frequency of performance counter, this should stay constant
						}

						if (pPerformance.g_HistogramInternalEnable)
						{
							QueryPerformanceCounter(out countsBefore);
						}

						//set buffer to analysis region
						MIL.MbufSetRegion(pHisto.g_milDspImgU16_task, pHisto.g_glSglReg_task, MIL.M_DEFAULT, 525703L, MIL.M_DEFAULT);

						//allocate result buffer
						if (regArea_ < 100) histNumIntensities_ = regArea_;  // don't want more intensity levels than the number of pixels in the analysis region
						else histNumIntensities_ = 100;

						// The bin count is the region's pixel area capped at 100: a 40-pixel
						// region gets 40 bins, a 5,000-pixel region gets 100.
						p_HistVals = new double[histNumIntensities_];

						// The result buffer holds one entry per bin; it is freed in the finally
						// block.
						MIL.MimAllocResult(uMil.g_milSystem, histNumIntensities_, MIL.M_HIST_LIST, ref histResult_);

						MIL.MimControl(histResult_, 400L, (MIL_INT)2);

						//calculate histogram
						MIL.MimHistogram(pHisto.g_milDspImgU16_task, histResult_);

						//restore buffer for full-buffer functions
						MIL.MbufSetRegion(pHisto.g_milDspImgU16_task, MIL.M_NULL, MIL.M_DEFAULT, 3L, MIL.M_DEFAULT);

						// copy results to variables used to draw graph
						MIL.MimGetResult(histResult_, 343597383680L, p_HistVals);
						// histOffset_ is used below as the raw value of the first bin, and
						// histRange_ divided by bins - 1 as the raw step between bins.
						MIL.MimGetResult(histResult_, 549755813991L, histOffset_);
						MIL.MimGetResult(histResult_, 549755813992L, histRange_);

						if (uCal.g_RawDataDisplayOn)
						{
							// In raw-data mode the raw value is only divided by g_16BitResolution;
							// otherwise g_16Bit0 is subtracted first. With resolution 100 and
							// g_16Bit0 10,000, an offset of 12,000 gives 20 before unit conversion
							// in normal mode and 120 in raw mode.
							p_StartTempDeg = uUtility.MetricToCurrUnits_Temp((double)histOffset_[0] / uCal.g_16BitResolution);
							incrementU16_ = (double)histRange_[0] / (histNumIntensities_ - 1);
							p_IncTempDeg = uUtility.MetricToCurrUnits_TempDelta((double)incrementU16_ / uCal.g_16BitResolution);
						}
						else
						{
							p_StartTempDeg = uUtility.MetricToCurrUnits_Temp((double)(histOffset_[0] - uCal.g_16Bit0) / uCal.g_16BitResolution);
							// g_16Bit0 is added here and subtracted again on the next line, so in
							// both modes the step is range ÷ (bins - 1) ÷ resolution: a range of
							// 990 over 100 bins is 10 raw counts, or 0.1 at resolution 100.
							incrementU16_ = (double)histRange_[0] / (histNumIntensities_ - 1) + uCal.g_16Bit0;
							p_IncTempDeg = uUtility.MetricToCurrUnits_TempDelta((double)(incrementU16_ - uCal.g_16Bit0) / uCal.g_16BitResolution);
						}

						if (pPerformance.g_HistogramInternalEnable)
						{
							QueryPerformanceCounter(out countsAfter);
							pPerformance.g_HistogramInternal =  1000 * (countsAfter - countsBefore) / ((double)countFreq_);
						}
					}
				}
				catch (Exception e)
				{
					npException.pException.ProcessException(e, true);
				}
				finally
				{
					// Frees the result on every path, including an exception thrown after
					// allocation.
					if (histResult_ != MIL.M_NULL)
					{
						MIL.MimFree(histResult_);
					}
				}
			});
		}

		/// <summary>
		/// Ignored when code set the index; otherwise saves the region through pHisto and redraws
		/// at once, subject to the same freeze, busy and update-count checks.
		/// </summary>
		private void cboRegion_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (p_cboIndexChangedByCode) return;

			//store parameters
			pHisto.SetIni_Region(cboRegion.SelectedIndex);

			CalcAndGraphHistogram();
		}

		/// <summary>
		/// The index is cast straight to E_UpdateRate, so the item order in populateControls must
		/// match the enum; the new rate takes effect at the next refresh through calcUpdatePoints.
		/// </summary>
		private void cboUpdateRate_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (p_cboIndexChangedByCode) return;

			//store parameters
			pHisto.SetIni_UpdateRate((uUtility.E_UpdateRate)cboUpdateRate.SelectedIndex);
		}

		/// <summary>
		/// Toggles the freeze flag through pHisto; CalcAndGraphHistogram checks that flag before
		/// anything else.
		/// </summary>
		private void btnFreezeUpdates_Click(object sender, EventArgs e)
		{
			pHisto.Set_FreezeUpdates(! pHisto.g_FreezeUpdates);
		}

		/// <summary>
		/// Toggling autorange also puts the mouse back in cursor mode.
		/// </summary>
		private void btnAutoRangeEnable_Click(object sender, EventArgs e)
		{
			setAutoRanging(!p_AutoRangeEnable);
			btnCursor_Click(null, null);
		}

		/// <summary>
		/// Clears the three mode buttons; the zoom-out buttons are one-off actions and keep no
		/// checked state.
		/// </summary>
		private void uncheckAllButtons()
		{
			btnCursor.Checked = false;
			btnPan.Checked = false;
			btnZoomIn.Checked = false;
		}

		/// <summary>
		/// Cursor mode gives the graph no default drag interaction, so left-button presses and
		/// drags reach the plot-area mouse handlers that move the cursor.
		/// </summary>
		private void btnCursor_Click(object sender, EventArgs e)
		{
			uncheckAllButtons();

			wfgHist.InteractionModeDefault = GraphDefaultInteractionMode.None;
			btnCursor.Checked = true;
		}

		/// <summary>
		/// A finished zoom raises wfgHist_Zoom, which fixes the axes and returns to cursor mode.
		/// </summary>
		private void btnZoomIn_Click(object sender, EventArgs e)
		{
			wfgHist.InteractionModeDefault = GraphDefaultInteractionMode.ZoomXY;
			uncheckAllButtons();

			btnZoomIn.Checked = true;
		}

		/// <summary>
		/// Widens each axis by a quarter of its span on both sides, so the span grows by half: X
		/// 10..20 becomes 7.5..22.5. Autoranging is switched off first so the new ranges stay.
		/// </summary>
		private void btnZoomOut_Click(object sender, EventArgs e)
		{
			double lengthToChange = 0;

			try
			{
				if (p_AutoRangeEnable)
				{
					setAutoRanging(false);
				}

				lengthToChange = (p_Plot.XAxis.Range.Maximum - p_Plot.XAxis.Range.Minimum) / 4;
				p_Plot.XAxis.Range = new Range(p_Plot.XAxis.Range.Minimum - lengthToChange, p_Plot.XAxis.Range.Maximum + lengthToChange);

				lengthToChange = (p_Plot.YAxis.Range.Maximum - p_Plot.YAxis.Range.Minimum) / 4;
				p_Plot.YAxis.Range = new Range(p_Plot.YAxis.Range.Minimum - lengthToChange, p_Plot.YAxis.Range.Maximum + lengthToChange);

				btnCursor_Click(null, null);
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Switching both axes to loose autoscale and then back to fixed fits the axes to the
		/// current data and then holds that range, with autoranging of new data left off.
		/// </summary>
		private void btnZoomOutFull_Click(object sender, EventArgs e)
		{
			if (p_AutoRangeEnable)
			{
				setAutoRanging(false);
			}

			p_Plot.XAxis.Mode = AxisMode.AutoScaleLoose;
			p_Plot.YAxis.Mode = AxisMode.AutoScaleLoose;

			p_Plot.XAxis.Mode = AxisMode.Fixed;
			p_Plot.YAxis.Mode = AxisMode.Fixed;

			btnCursor_Click(null, null);
		}

		/// <summary>
		/// Pan stays selected after a drag; wfgHist_Pan only switches autoranging off.
		/// </summary>
		private void btnPan_Click(object sender, EventArgs e)
		{
			wfgHist.InteractionModeDefault = GraphDefaultInteractionMode.PanXY;
			uncheckAllButtons();

			btnPan.Checked = true;
		}

		/// <summary>
		/// Any user zoom or pan turns autoranging off so the next histogram keeps the chosen view.
		/// </summary>
		private void wfgHist_Zoom(object sender, ActionEventArgs e)
		{
			if (p_AutoRangeEnable)
			{
				setAutoRanging(false);
			}

			uncheckAllButtons();
			btnCursor_Click(null, null);
		}

		private void wfgHist_Pan(object sender, ActionEventArgs e)
		{
			if (p_AutoRangeEnable)
			{
				setAutoRanging(false);
			}
		}

		/// <summary>
		/// Each wheel step moves one end of one axis by a fraction of that axis's span; a zero
		/// delta does nothing.
		/// </summary>
		private void wfgHist_PlotAreaMouseWheel(object sender, MouseEventArgs e)
		{
			double zoomFactor = 0;
			double deltaX = 0;
			double temp = 0;

			try
			{
				if (e.Delta == 0)
				{
					return;
				}

				if (p_AutoRangeEnable)
				{
					setAutoRanging(false);
				}

				// Ctrl gives a fine 1% step, otherwise 4%; a negative delta reverses the
				// direction.
				if (ModifierKeys == Keys.Control || ModifierKeys == (Keys.Shift | Keys.Control))
				{
					zoomFactor = .01;
				}
				else
				{
					zoomFactor = .04;
				}

				if (e.Delta < 0)
				{
					zoomFactor = -zoomFactor;
				}

				// Shift acts on the X axis, otherwise on Y; Ctrl and Shift together give fine X
				// steps.
				if (ModifierKeys == Keys.Shift || ModifierKeys == (Keys.Shift | Keys.Control))
				{
					deltaX = wfgHist.XAxes[0].Range.Maximum - wfgHist.XAxes[0].Range.Minimum;
					// Only the end on the pointer's side moves. Example: X 0..50 and a positive
					// step with the pointer on the right half gives 0..52, on the left half 2..50.
					// A step that would make the ends meet or cross is ignored.
					if (e.X > wfgHist.PlotAreaBounds.Width / 2)
					{
						temp = wfgHist.XAxes[0].Range.Maximum + (zoomFactor * deltaX);
						if (temp > wfgHist.XAxes[0].Range.Minimum)
						{
							wfgHist.XAxes[0].Range = new Range(wfgHist.XAxes[0].Range.Minimum, temp);
						}
					}
					else
					{
						temp = wfgHist.XAxes[0].Range.Minimum + (zoomFactor * deltaX);
						if (temp < wfgHist.XAxes[0].Range.Maximum)
						{
							wfgHist.XAxes[0].Range = new Range(temp, wfgHist.XAxes[0].Range.Maximum);
						}
					}
				}
				else
				{
					deltaX = wfgHist.YAxes[0].Range.Maximum - wfgHist.YAxes[0].Range.Minimum;
					// For Y, the top half of the plot area (smaller e.Y) moves the maximum and the
					// bottom half moves the minimum.
					if (e.Y <= wfgHist.PlotAreaBounds.Height / 2)
					{
						temp = wfgHist.YAxes[0].Range.Maximum + (zoomFactor * deltaX);
						if (temp > wfgHist.YAxes[0].Range.Minimum)
						{
							wfgHist.YAxes[0].Range = new Range(wfgHist.YAxes[0].Range.Minimum, temp);
						}
					}
					else
					{
						temp = wfgHist.YAxes[0].Range.Minimum + (zoomFactor * deltaX);
						if (temp < wfgHist.YAxes[0].Range.Maximum)
						{
							wfgHist.YAxes[0].Range = new Range(temp, wfgHist.YAxes[0].Range.Maximum);
						}
					}
				}
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Attaches the single cursor to the plot and puts it on the graph, or detaches and removes
		/// it; elsewhere Cursors.Count == 1 is the test for an attached cursor. The readout labels
		/// are blanked either way and refill on the next click, drag or refresh.
		/// </summary>
		public void AddRemoveCursor(bool add_)
		{
			try
			{
				if (add_)
				{
					p_Cursor.Plot = p_Plot;
					wfgHist.Cursors.Clear();
					wfgHist.Cursors.Add(p_Cursor);
				}
				else
				{
					p_Cursor.Plot = null;
					wfgHist.Cursors.Clear();
				}
				lblCursorTemp.Text = "";
				lblNumPixels.Text = "";
			}
			catch (Exception e)
			{
				npException.pException.ProcessException(e, true);
			}
		}

		private void cursorVisible(bool visible_)
		{
			try
			{
				p_Cursor.Visible = visible_;
			}
			catch (Exception e)
			{
				npException.pException.ProcessException(e, true);
			}
		}

		#region Code - cursor
		/// <summary>
		/// Left-button presses move the cursor only in cursor mode; in zoom or pan mode the graph's
		/// own interaction takes the mouse.
		/// </summary>
		private void gphHist_PlotAreaMouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button != MouseButtons.Left || btnZoomIn.Checked || btnPan.Checked)
				{
					return;
				}

				if (wfgHist.Cursors.Count == 1)
				{
					calcCursorPosition(e);
					displayCursorValue();
				}
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Same rules as a press, so a left-button drag keeps the cursor under the pointer.
		/// </summary>
		private void gphHist_PlotAreaMouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button != MouseButtons.Left || btnZoomIn.Checked || btnPan.Checked)
				{
					return;
				}

				if (wfgHist.Cursors.Count == 1)
				{
					calcCursorPosition(e);
					displayCursorValue();
				}
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Maps the pointer's X linearly from the plot area's pixel span onto the X axis range.
		/// Example: a plot area from 50 to 350 pixels, an axis of 20..50 and the pointer at 200
		/// give (200 - 50) × 30 / 300 + 20 = 35.
		/// </summary>
		private void calcCursorPosition(MouseEventArgs e)
		{
			double scalePosition = 0;

			try
			{
				scalePosition = (((double)e.X - (double)wfgHist.PlotAreaBounds.Left) * (p_Plot.XAxis.Range.Maximum - p_Plot.XAxis.Range.Minimum) / 
					((double)wfgHist.PlotAreaBounds.Right - (double)wfgHist.PlotAreaBounds.Left)) + p_Plot.XAxis.Range.Minimum;

				p_Cursor.XPosition = scalePosition;
			}
			catch (Exception ep)
			{
				npException.pException.ProcessException(ep, true);
			}
		}

		/// <summary>
		/// Shows X with two decimals and Y as a whole number; nothing is written while the cursor
		/// is hidden, so earlier values stay.
		/// </summary>
		private void displayCursorValue()
		{
			string cursorX_xformat = "";
			string cursorY_xformat = "";

			try
			{
				if (p_Cursor.Visible)
				{					
					cursorX_xformat = string.Format("{0:0.00}", p_Cursor.XPosition);
					cursorY_xformat = string.Format("{0:0}", p_Cursor.YPosition);

					lblCursorTemp.Text = cursorX_xformat;
					lblNumPixels.Text = cursorY_xformat;
				}
			}
			catch (Exception e)
			{
				npException.pException.ProcessException(e, true);
			}
		}
		#endregion
		#endregion

		#region Code - menu strip
		private void mnuExport_Click(object sender, EventArgs e)
		{
			showExportDialog();
		}

		/// <summary>
		/// Nothing is exported while the plot holds no data. The dialog starts in the last export
		/// folder or, the first time, an Export folder under uUtility.g_FileDir, which is created
		/// if missing.
		/// </summary>
		private void showExportDialog()
		{
			SaveFileDialog exportWindowDialog = new SaveFileDialog();
			string initialDir_ = "";
			string extension_ = "";

			try
			{
				if (p_Plot.HistoryCount == 0)
				{
					uUtility.ShowInfoMessage("No histogram data is available.", "Export Histogram Window");
					return;
				}

				// set up dialog options
				initialDir_ = uUtility.g_FileDir + "Export\\";
				exportWindowDialog.DefaultExt = "bmp";
				exportWindowDialog.AddExtension = true;
				exportWindowDialog.CheckFileExists = false;
				exportWindowDialog.CheckPathExists = true;
				if (pHisto.g_ExportDir != "")
				{
					exportWindowDialog.InitialDirectory = pHisto.g_ExportDir;
				}
				else
				{
					exportWindowDialog.InitialDirectory = initialDir_;
				}
				uUtility.MakeSureDirectoryExists(exportWindowDialog.InitialDirectory);

				exportWindowDialog.FileName = "";
				exportWindowDialog.OverwritePrompt = true;
				exportWindowDialog.RestoreDirectory = false;

				exportWindowDialog.Filter = "image (*.bmp,*.jpg,*.png,*.tif)|*.bmp;*.jpg;*.png;*.tif";
				exportWindowDialog.FilterIndex = 1;

				exportWindowDialog.CreatePrompt = false;
				exportWindowDialog.ShowHelp = false;
				exportWindowDialog.Title = "Export Histogram Window";

				exportWindowDialog.AutoUpgradeEnabled = true;
				exportWindowDialog.DereferenceLinks = true;
				exportWindowDialog.SupportMultiDottedExtensions = false;

				exportWindowDialog.ValidateNames = true;

				if (exportWindowDialog.ShowDialog() == DialogResult.OK)
				{
					// cancel if not an image file
					extension_ = System.IO.Path.GetExtension(exportWindowDialog.FileName);
					// The check is case-insensitive and repeats the filter, because a typed name
					// can carry any extension; only an accepted file updates the remembered export
					// folder.
					if (String.Equals(extension_, ".bmp", StringComparison.OrdinalIgnoreCase) ||
						String.Equals(extension_, ".jpg", StringComparison.OrdinalIgnoreCase) ||
						String.Equals(extension_, ".png", StringComparison.OrdinalIgnoreCase) ||
						String.Equals(extension_, ".tif", StringComparison.OrdinalIgnoreCase))
					{
						// save file
						pHisto.g_ExportDir = System.IO.Path.GetDirectoryName(exportWindowDialog.FileName);
						exportWindow(exportWindowDialog.FileName);
					}
					else
					{
						uUtility.ShowInfoMessage("Cannot save file: " + exportWindowDialog.FileName + "\r\n\nOnly files with extension .bmp, .jpg, .png, and .tif can be saved.","Export Histogram Window");						
					}
				}
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Shows a wait cursor during the export and puts the previous cursor back in finally, even
		/// if the export throws.
		/// </summary>
		private void exportWindow(string filename_)
		{
			System.Windows.Forms.Cursor origCursor = null;

			try
			{
				origCursor = System.Windows.Forms.Cursor.Current;
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

				nuExport.uExport.ExportFormContents(filename_, nuExport.uExport.E_Form.vHisto, this, false,null);
			}
			catch (Exception e)
			{
				npException.pException.ProcessException(e, true);
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = origCursor;
			}
		}

		private void mnuPrint_Click(object sender, EventArgs e)
		{
			showPrintDialog(false);
		}

		private void mnuPrintPreview_Click(object sender, EventArgs e)
		{
			showPrintDialog(true);
		}

		/// <summary>
		/// A new PrintDocument is built for each call and disposed in finally, after the modal
		/// dialog or preview is done with it. Nothing prints while the graph's first plot, the one
		/// added in setupGraph, holds no data.
		/// </summary>
		private void showPrintDialog(bool showPrintPreview_)
		{
			PrintDialog printDialog = new PrintDialog();
			PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();

			p_PrintDoc = new PrintDocument();
			p_PrintDoc.PrintPage += new PrintPageEventHandler(p_PrintDoc_PrintPage);

			try
			{
				if (wfgHist.Plots[0].HistoryCount == 0)
				{
					uUtility.ShowInfoMessage("No histogram data is available.", "Print Histogram Window");
					return;
				}

				p_PrintDoc.DocumentName = "Print Histogram Window";
				p_PrintDoc.OriginAtMargins = true;

				printDialog.Document = p_PrintDoc;
				printDialog.AllowPrintToFile = true;
				printDialog.AllowSelection = false;
				printDialog.AllowSomePages = false;
				printDialog.PrintToFile = false;
				printDialog.ShowHelp = false;
				printDialog.ShowNetwork = false;

				printDialog.PrinterSettings.Collate = false;
				printDialog.PrinterSettings.Copies = 1;
				printDialog.PrinterSettings.Duplex = Duplex.Default;
				printDialog.PrinterSettings.PrintRange = PrintRange.AllPages;
				printDialog.PrinterSettings.PrintToFile = false;

				if (printDialog.ShowDialog() == DialogResult.OK)
				{
					if (showPrintPreview_)
					{
						printPreviewDialog.Document = p_PrintDoc;
						printPreviewDialog.ShowDialog();
					}
					else
					{
						p_PrintDoc.Print();
					}
				}
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
			finally
			{
				if (p_PrintDoc != null)
				{
					p_PrintDoc.Dispose();
				}				
			}
		}

		/// <summary>
		/// Draws the form onto the page through ExportFormContents in print mode with no file name,
		/// and reports a single page.
		/// </summary>
		private void p_PrintDoc_PrintPage(object sender, PrintPageEventArgs e)
		{
			try
			{
                nuExport.uExport.ExportFormContents("", nuExport.uExport.E_Form.vHisto, this, true, e);
                e.HasMorePages = false;
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Write-only; keeps the toolbar button and the context-menu item showing the same freeze
		/// state.
		/// </summary>
		public bool IbtnFreezeUpdates_Checked
		{
			set
			{
				btnFreezeUpdates.Checked = value;
				cmsFreezeUpdates.Checked = value;
			}
		}

		/// <summary>
		/// The guard flag stops the change handler from saving and redrawing; an index the combo
		/// box rejects throws, is swallowed, and still resets the flag.
		/// </summary>
		public int IcboRegion_SelectedIndex
		{
			set
			{
				try
				{
					p_cboIndexChangedByCode = true;

					cboRegion.SelectedIndex = value;

					p_cboIndexChangedByCode = false;
				}
				catch
				{
					p_cboIndexChangedByCode = false;
				}
			}
		}

		/// <summary>
		/// Same guard as the region setter, so setting the rate from code does not store it again.
		/// </summary>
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

		private void mnuExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Opens this window's topic in the help file named by uUtility.g_HelpFile.
		/// </summary>
		private void mnuHelp_Click(object sender, EventArgs e)
		{
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "graphs_histogram.html");
		}
		#endregion

		#region Code - context menu strip
		/// <summary>
		/// Context-menu entries call the toolbar handlers so both paths behave the same.
		/// </summary>
		private void cmsFreezeUpdates_Click(object sender, EventArgs e)
		{
			btnFreezeUpdates_Click(null, null);
		}

		private void cmsZoomOutFull_Click(object sender, EventArgs e)
		{
			btnZoomOutFull_Click(null, null);
		}
		#endregion
	}
}
