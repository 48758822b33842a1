/*
 * Shows a screening history file as a line profile or a histogram, with summary statistics, and
 * lets the user pick a date range and inspect single screenings. Almost all state is shared
 * through static fields of pTsHist: the loaded lists, the open flag, the plot type, the range, the
 * visibility flags and the saved window geometry. When a file is opened or a range is applied,
 * setHistoryRange clamps and stores the range, and PlotAllLists calls plotListsInRange. That
 * method copies the lists for the range, computes statistics and histograms with MIL, and fills
 * the graph for the current plot type. DisplayScreeningRangeResults and displayLineCursorValues
 * then show the numbers. The toolbar, the context menu and the mouse handlers change graph
 * interaction modes, axis ranges and the cursor position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;
using System.IO;
using Ixromex.nuUtility;
using Ixromex.npProgress;
using Ixromex.nuCal;
using Ixromex.nuMil;
using Ixromex.npUserPref;
using Ixromex.nuExport;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Ixromex.npException;
using Ixromex.npTsHist;
using System.Drawing;
using System.Drawing.Printing;


namespace Ixromex.nvTsHist
{
    /// <summary>
    /// Tool window for screening history. Its graphs and labels read from and write to pTsHist
    /// globals, so the form can be closed and reopened without losing the file, the range or the
    /// display choices.
    /// </summary>
    internal class vTsHist : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        private GroupBox grpScreeningRange;

        private DateTimePicker dtpDateStart;
        private Label Label1;
        private DateTimePicker dtpTimeEnd;
        private DateTimePicker dtpTimeStart;
        private DateTimePicker dtpDateEnd;
        private Label Label2;
        /// <summary>
        /// Main menu with a single File menu holding open, export, print, print preview and exit.
        /// </summary>
        private CustomMenuStrip.cusMenuStrip mstTsHist;
        private ToolStripMenuItem FileToolStripMenuItem;
        private ToolStripMenuItem mnuOpen;
        private ToolStripSeparator ToolStripSeparator1;
        private ToolStripMenuItem mnuExport;
        private ToolStripMenuItem mnuPrint;
        private ToolStripSeparator ToolStripSeparator2;
        private ToolStripMenuItem mnuExit;
        private StatusStrip staTsHistory;
        private ToolStripStatusLabel lblFileNameLabel;
        private ToolStripStatusLabel lblFileName;
        private Label lblFails;
        private Label Label5;
        private Label lblPasses;
        private Label Label4;
        private Label lblScreenings;
        private Label Label3;
        private Label lblFailPercent;
        private Label lblPassPercent;
        private GroupBox grpRangeStatistics;
        private ToolStripStatusLabel ToolStripStatusLabel1;
        private ToolStripStatusLabel lblFileDateStart;
        private ToolStripStatusLabel ToolStripStatusLabel3;
        private ToolStripStatusLabel lblFileDateEnd;
        private Button btnShowAllDates;
        private Button btnApplyDates;
        private ToolStripButton btnLineProfile;
        private ToolStripButton btnHistogram;
        private ToolStripLabel ToolStripLabel3;
        private Label Label12;
        private Label lblDegreeMeanBC;
        private Label lblBodyCoreMean;
        private Label lblDegreeStdDevBC;
        private Label lblBodyCoreStdDev;
        /// <summary>
        /// The four data check boxes have AutoCheck turned off in the designer, so a click does not
        /// toggle them by itself. Each click handler flips the matching pTsHist flag and then
        /// copies it back into Checked.
        /// </summary>
        private CheckBox chkShowSkinTemp;
        private CheckBox chkShowThreshold;
        private CheckBox chkShowBodyCore;
        private GroupBox grpDataToPlot;
        private CheckBox chkShowSkinOffset;
        private Label lblDegreeStdDevFT;
        private Label lblThreshStdDev;
        private Label lblDegreeMeanFT;
        private Label lblThreshMean;
        private Label label11;
        private Label lblDegreeStdDevSO;
        private Label lblSkinOffsetStdDev;
        private Label lblDegreeMeanSO;
        private Label lblSkinOffsetMean;
        private Label label19;
        private Label lblDegreeStdDevST;
        private Label lblSkinTempStdDev;
        private Label lblDegreeMeanST;
        private Label lblSkinTempMean;
        private Label label25;
        private Label label10;
        private Label label7;
        private CustomToolStrip.cusToolStrip tstTools;
        /// <summary>
        /// Line-profile graph. setupLineGraph replaces its designer plot with four plots and one
        /// cursor, and only one of wfgLine and wfgHist is visible at a time.
        /// </summary>
        private WaveformGraph wfgLine;
        private WaveformPlot waveformPlot1;
        private XAxis xAxis1;
        private YAxis yAxis1;
        /// <summary>
        /// Mode buttons: select (cursor), zoom in and pan are mutually exclusive checked states,
        /// while zoom out and zoom out full are one-shot actions.
        /// </summary>
        private ToolStripButton btnCursor;
        private ToolStripButton btnZoomIn;
        private ToolStripButton btnZoomOut;
        private ToolStripButton btnPan;
        private ToolStripButton btnZoomOutFull;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem mnuPrintPreview;
        private GroupBox grpScreeningSelected;
        private Label lblScreenDate;
        private Label lblSkinOffset;
        private Label lblSkinTemp;
        private Label lblThresh;
        private Label lblBodyCore;
        private Label label8;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label lblResult;
        private Label label27;
        private Label lblTestNum;
        private Label lblTestNumLabel;
        private Label lblDegreeSO;
        private Label lblDegreeST;
        private Label lblDegreeFT;
        private Label lblDegreeBC;
        /// <summary>
        /// Histogram graph, rebuilt by setupHistGraph with four bar-style plots and no cursor.
        /// </summary>
        private WaveformGraph wfgHist;
        private WaveformPlot waveformPlot2;
        private XAxis xAxis2;
        private YAxis yAxis2;
        private ToolStripLabel toolStripLabel1;
        /// <summary>
        /// Cursor step buttons for the line profile; setPlotType disables them while the histogram
        /// is shown.
        /// </summary>
        private ToolStripButton btnCursorLeftFull;
        private ToolStripButton btnCursorLeft;
        private ToolStripButton btnCursorRight;
        private ToolStripButton btnCursorRightFull;
        private ToolStripLabel toolStripLabel2;
        /// <summary>
        /// Context menu whose items forward to the matching toolbar handlers, and whose check marks
        /// are kept in step with the toolbar buttons.
        /// </summary>
        private ContextMenuStrip cmsForm;
        private ToolStripMenuItem cmsLineProfile;
        private ToolStripMenuItem cmsHistogram;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem cmsCursor;
        private ToolStripMenuItem cmsZoomIn;
        private ToolStripMenuItem cmsZoomOut;
        private ToolStripMenuItem cmsZoomOutFull;
        private ToolStripMenuItem cmsPan;

        // max number of screening list points to plot
        private const int MAX_NUM_LINE_POINTS = 1500000;
        /// <summary>
        /// History capacity of each histogram plot; plotListsInRange produces at most 100 bins,
        /// which stays below this capacity.
        /// </summary>
        private const int MAX_NUM_HIST_POINTS = 2000;

        /// <summary>
        /// The four line plots share one x axis and one y axis. Axis setup is done through
        /// p_LinePlotCore, and the cursor is attached to that plot.
        /// </summary>
        private WaveformPlot p_LinePlotCore;
        private WaveformPlot p_LinePlotThreshold;
        private WaveformPlot p_LinePlotSkinTemp;
        private WaveformPlot p_LinePlotSkinOffset;

        /// <summary>
        /// The four histogram plots share their axes, which are configured through p_HistPlotCore.
        /// </summary>
        private WaveformPlot p_HistPlotCore;
        private WaveformPlot p_HistPlotThreshold;
        private WaveformPlot p_HistPlotSkinTemp;
        private WaveformPlot p_HistPlotSkinOffset;

        /// <summary>
        /// Vertical cursor on the line graph. Its XPosition is an index within the plotted range,
        /// not an index into the whole file.
        /// </summary>
        private XYCursor p_LineCursor;

        /// <summary>
        /// Number of screenings in the current range. setCursorPosition and displayLineCursorValues
        /// use it as the upper bound for cursor indices.
        /// </summary>
        private int p_RangeScreenings;
        /// <summary>
        /// Count of entries with result code 2 in the range; passes are derived as
        /// p_RangeScreenings minus this count.
        /// </summary>
        private int p_RangeFails;
        /// <summary>
        /// Index in the full pTsHist lists of the first screening in the range;
        /// displayLineCursorValues adds it to the cursor position to reach the real list entry.
        /// </summary>
        private int p_RangeStartIndex;

        /// <summary>
        /// Range statistics, written by plotListsInRange from MIL results and shown by
        /// DisplayScreeningRangeResults. They are kept in metric units and converted only when
        /// displayed.
        /// </summary>
        private double p_CoreMean;
        private double p_CoreStdDev;
        private double p_ThresholdMean;
        private double p_ThresholdStdDev;
        private double p_SkinTempMean;
        private double p_SkinTempStdDev;
        private double p_SkinOffsetMean;
        private double p_SkinOffsetStdDev;

        /// <summary>
        /// These flags record whether each graph already holds the data for the current file and
        /// range. setPlotType replots on a switch only when the target graph's flag is false, and
        /// PlotAllLists(true) clears the other graph's flag so that the next switch rebuilds it.
        /// </summary>
        private bool p_LineHasNewData;
        private bool p_HistHasNewData;

        /// <summary>
        /// Static print document, recreated on every print request and disposed when that request
        /// ends.
        /// </summary>
        private static PrintDocument p_PrintDoc;

        // dispose
        // ---------------------------------------------------------------------------------------
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components container before the base form disposes itself; the
            // finally block ensures the base Dispose runs even if the container throws.
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // init components
        // ---------------------------------------------------------------------------------------
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {            
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vTsHist));
            this.grpScreeningRange = new System.Windows.Forms.GroupBox();
            this.btnApplyDates = new System.Windows.Forms.Button();
            this.btnShowAllDates = new System.Windows.Forms.Button();
            this.dtpTimeEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpTimeStart = new System.Windows.Forms.DateTimePicker();
            this.dtpDateEnd = new System.Windows.Forms.DateTimePicker();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.dtpDateStart = new System.Windows.Forms.DateTimePicker();
            this.staTsHistory = new System.Windows.Forms.StatusStrip();
            this.lblFileNameLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblFileName = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblFileDateStart = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblFileDateEnd = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblFails = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.lblPasses = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.lblScreenings = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.lblPassPercent = new System.Windows.Forms.Label();
            this.lblFailPercent = new System.Windows.Forms.Label();
            this.grpRangeStatistics = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblDegreeStdDevSO = new System.Windows.Forms.Label();
            this.lblSkinOffsetStdDev = new System.Windows.Forms.Label();
            this.lblDegreeMeanSO = new System.Windows.Forms.Label();
            this.lblSkinOffsetMean = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblDegreeStdDevST = new System.Windows.Forms.Label();
            this.lblSkinTempStdDev = new System.Windows.Forms.Label();
            this.lblDegreeMeanST = new System.Windows.Forms.Label();
            this.lblSkinTempMean = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.lblDegreeStdDevFT = new System.Windows.Forms.Label();
            this.lblThreshStdDev = new System.Windows.Forms.Label();
            this.lblDegreeMeanFT = new System.Windows.Forms.Label();
            this.lblThreshMean = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblDegreeStdDevBC = new System.Windows.Forms.Label();
            this.lblBodyCoreStdDev = new System.Windows.Forms.Label();
            this.lblDegreeMeanBC = new System.Windows.Forms.Label();
            this.lblBodyCoreMean = new System.Windows.Forms.Label();
            this.Label12 = new System.Windows.Forms.Label();
            this.ToolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.btnLineProfile = new System.Windows.Forms.ToolStripButton();
            this.btnHistogram = new System.Windows.Forms.ToolStripButton();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mstTsHist = new CustomMenuStrip.cusMenuStrip();
            this.tstTools = new CustomToolStrip.cusToolStrip();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.btnCursor = new System.Windows.Forms.ToolStripButton();
            this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.btnZoomOutFull = new System.Windows.Forms.ToolStripButton();
            this.btnPan = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.btnCursorLeftFull = new System.Windows.Forms.ToolStripButton();
            this.btnCursorLeft = new System.Windows.Forms.ToolStripButton();
            this.btnCursorRight = new System.Windows.Forms.ToolStripButton();
            this.btnCursorRightFull = new System.Windows.Forms.ToolStripButton();
            this.chkShowSkinTemp = new System.Windows.Forms.CheckBox();
            this.chkShowThreshold = new System.Windows.Forms.CheckBox();
            this.chkShowBodyCore = new System.Windows.Forms.CheckBox();
            this.grpDataToPlot = new System.Windows.Forms.GroupBox();
            this.chkShowSkinOffset = new System.Windows.Forms.CheckBox();
            this.wfgLine = new NationalInstruments.UI.WindowsForms.WaveformGraph();
            this.waveformPlot1 = new NationalInstruments.UI.WaveformPlot();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this.grpScreeningSelected = new System.Windows.Forms.GroupBox();
            this.lblDegreeSO = new System.Windows.Forms.Label();
            this.lblDegreeST = new System.Windows.Forms.Label();
            this.lblDegreeFT = new System.Windows.Forms.Label();
            this.lblDegreeBC = new System.Windows.Forms.Label();
            this.lblResult = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lblTestNum = new System.Windows.Forms.Label();
            this.lblTestNumLabel = new System.Windows.Forms.Label();
            this.lblScreenDate = new System.Windows.Forms.Label();
            this.lblSkinOffset = new System.Windows.Forms.Label();
            this.lblSkinTemp = new System.Windows.Forms.Label();
            this.lblThresh = new System.Windows.Forms.Label();
            this.lblBodyCore = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.wfgHist = new NationalInstruments.UI.WindowsForms.WaveformGraph();
            this.waveformPlot2 = new NationalInstruments.UI.WaveformPlot();
            this.xAxis2 = new NationalInstruments.UI.XAxis();
            this.yAxis2 = new NationalInstruments.UI.YAxis();
            this.cmsForm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsLineProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsHistogram = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsCursor = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsZoomOutFull = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsPan = new System.Windows.Forms.ToolStripMenuItem();
            this.grpScreeningRange.SuspendLayout();
            this.staTsHistory.SuspendLayout();
            this.grpRangeStatistics.SuspendLayout();
            this.mstTsHist.SuspendLayout();
            this.tstTools.SuspendLayout();
            this.grpDataToPlot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wfgLine)).BeginInit();
            this.grpScreeningSelected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wfgHist)).BeginInit();
            this.cmsForm.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpScreeningRange
            // 
            this.grpScreeningRange.Controls.Add(this.btnApplyDates);
            this.grpScreeningRange.Controls.Add(this.btnShowAllDates);
            this.grpScreeningRange.Controls.Add(this.dtpTimeEnd);
            this.grpScreeningRange.Controls.Add(this.dtpTimeStart);
            this.grpScreeningRange.Controls.Add(this.dtpDateEnd);
            this.grpScreeningRange.Controls.Add(this.Label2);
            this.grpScreeningRange.Controls.Add(this.Label1);
            this.grpScreeningRange.Controls.Add(this.dtpDateStart);
            this.grpScreeningRange.Location = new System.Drawing.Point(12, 295);
            this.grpScreeningRange.Name = "grpScreeningRange";
            this.grpScreeningRange.Size = new System.Drawing.Size(178, 174);
            this.grpScreeningRange.TabIndex = 2;
            this.grpScreeningRange.TabStop = false;
            this.grpScreeningRange.Text = "Screening Period to Plot";
            // 
            // btnApplyDates
            // 
            this.btnApplyDates.Location = new System.Drawing.Point(21, 139);
            this.btnApplyDates.Name = "btnApplyDates";
            this.btnApplyDates.Size = new System.Drawing.Size(70, 23);
            this.btnApplyDates.TabIndex = 6;
            this.btnApplyDates.Text = "Apply";
            this.btnApplyDates.UseVisualStyleBackColor = true;
            this.btnApplyDates.Click += new System.EventHandler(this.btnApplyDates_Click);
            // 
            // btnShowAllDates
            // 
            this.btnShowAllDates.Location = new System.Drawing.Point(97, 139);
            this.btnShowAllDates.Name = "btnShowAllDates";
            this.btnShowAllDates.Size = new System.Drawing.Size(70, 23);
            this.btnShowAllDates.TabIndex = 7;
            this.btnShowAllDates.Text = "Show All";
            this.btnShowAllDates.UseVisualStyleBackColor = true;
            this.btnShowAllDates.Click += new System.EventHandler(this.btnShowAllDates_Click);
            // 
            // dtpTimeEnd
            // 
            this.dtpTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpTimeEnd.Location = new System.Drawing.Point(45, 108);
            this.dtpTimeEnd.Name = "dtpTimeEnd";
            this.dtpTimeEnd.ShowUpDown = true;
            this.dtpTimeEnd.Size = new System.Drawing.Size(100, 20);
            this.dtpTimeEnd.TabIndex = 5;
            // 
            // dtpTimeStart
            // 
            this.dtpTimeStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpTimeStart.Location = new System.Drawing.Point(45, 51);
            this.dtpTimeStart.Name = "dtpTimeStart";
            this.dtpTimeStart.ShowUpDown = true;
            this.dtpTimeStart.Size = new System.Drawing.Size(100, 20);
            this.dtpTimeStart.TabIndex = 2;
            // 
            // dtpDateEnd
            // 
            this.dtpDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDateEnd.Location = new System.Drawing.Point(45, 82);
            this.dtpDateEnd.Name = "dtpDateEnd";
            this.dtpDateEnd.Size = new System.Drawing.Size(100, 20);
            this.dtpDateEnd.TabIndex = 4;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(21, 86);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(23, 13);
            this.Label2.TabIndex = 3;
            this.Label2.Text = "To:";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(11, 28);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(33, 13);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "From:";
            // 
            // dtpDateStart
            // 
            this.dtpDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDateStart.Location = new System.Drawing.Point(45, 25);
            this.dtpDateStart.Name = "dtpDateStart";
            this.dtpDateStart.Size = new System.Drawing.Size(100, 20);
            this.dtpDateStart.TabIndex = 1;
            // 
            // staTsHistory
            // 
            this.staTsHistory.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblFileNameLabel,
            this.lblFileName,
            this.ToolStripStatusLabel1,
            this.lblFileDateStart,
            this.ToolStripStatusLabel3,
            this.lblFileDateEnd});
            this.staTsHistory.Location = new System.Drawing.Point(0, 476);
            this.staTsHistory.Name = "staTsHistory";
            this.staTsHistory.Size = new System.Drawing.Size(704, 22);
            this.staTsHistory.SizingGrip = false;
            this.staTsHistory.TabIndex = 7;
            this.staTsHistory.Text = "StatusStrip1";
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
            // ToolStripStatusLabel1
            // 
            this.ToolStripStatusLabel1.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.ToolStripStatusLabel1.Name = "ToolStripStatusLabel1";
            this.ToolStripStatusLabel1.Size = new System.Drawing.Size(38, 17);
            this.ToolStripStatusLabel1.Text = "From:";
            // 
            // lblFileDateStart
            // 
            this.lblFileDateStart.Name = "lblFileDateStart";
            this.lblFileDateStart.Size = new System.Drawing.Size(131, 17);
            this.lblFileDateStart.Text = "11/16/1966 12:45:43 PM";
            // 
            // ToolStripStatusLabel3
            // 
            this.ToolStripStatusLabel3.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.ToolStripStatusLabel3.Name = "ToolStripStatusLabel3";
            this.ToolStripStatusLabel3.Size = new System.Drawing.Size(22, 17);
            this.ToolStripStatusLabel3.Text = "To:";
            // 
            // lblFileDateEnd
            // 
            this.lblFileDateEnd.Name = "lblFileDateEnd";
            this.lblFileDateEnd.Size = new System.Drawing.Size(131, 17);
            this.lblFileDateEnd.Text = "11/17/1966 12:45:43 PM";
            // 
            // lblFails
            // 
            this.lblFails.Location = new System.Drawing.Point(51, 57);
            this.lblFails.Name = "lblFails";
            this.lblFails.Size = new System.Drawing.Size(50, 13);
            this.lblFails.TabIndex = 6;
            this.lblFails.Text = "576";
            this.lblFails.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(22, 57);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(31, 13);
            this.Label5.TabIndex = 5;
            this.Label5.Text = "Fails:";
            // 
            // lblPasses
            // 
            this.lblPasses.Location = new System.Drawing.Point(51, 39);
            this.lblPasses.Name = "lblPasses";
            this.lblPasses.Size = new System.Drawing.Size(50, 13);
            this.lblPasses.TabIndex = 3;
            this.lblPasses.Text = "583,576";
            this.lblPasses.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(9, 39);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(44, 13);
            this.Label4.TabIndex = 2;
            this.Label4.Text = "Passes:";
            // 
            // lblScreenings
            // 
            this.lblScreenings.Location = new System.Drawing.Point(51, 21);
            this.lblScreenings.Name = "lblScreenings";
            this.lblScreenings.Size = new System.Drawing.Size(50, 13);
            this.lblScreenings.TabIndex = 1;
            this.lblScreenings.Text = "533,460";
            this.lblScreenings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(7, 21);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(46, 13);
            this.Label3.TabIndex = 0;
            this.Label3.Text = "# Tests:";
            // 
            // lblPassPercent
            // 
            this.lblPassPercent.AutoSize = true;
            this.lblPassPercent.Location = new System.Drawing.Point(102, 39);
            this.lblPassPercent.Name = "lblPassPercent";
            this.lblPassPercent.Size = new System.Drawing.Size(48, 13);
            this.lblPassPercent.TabIndex = 4;
            this.lblPassPercent.Text = "(100.0%)";
            this.lblPassPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFailPercent
            // 
            this.lblFailPercent.AutoSize = true;
            this.lblFailPercent.Location = new System.Drawing.Point(102, 57);
            this.lblFailPercent.Name = "lblFailPercent";
            this.lblFailPercent.Size = new System.Drawing.Size(36, 13);
            this.lblFailPercent.TabIndex = 7;
            this.lblFailPercent.Text = "(2.3%)";
            this.lblFailPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpRangeStatistics
            // 
            this.grpRangeStatistics.Controls.Add(this.label10);
            this.grpRangeStatistics.Controls.Add(this.label7);
            this.grpRangeStatistics.Controls.Add(this.lblDegreeStdDevSO);
            this.grpRangeStatistics.Controls.Add(this.lblSkinOffsetStdDev);
            this.grpRangeStatistics.Controls.Add(this.lblDegreeMeanSO);
            this.grpRangeStatistics.Controls.Add(this.lblSkinOffsetMean);
            this.grpRangeStatistics.Controls.Add(this.label19);
            this.grpRangeStatistics.Controls.Add(this.lblDegreeStdDevST);
            this.grpRangeStatistics.Controls.Add(this.lblSkinTempStdDev);
            this.grpRangeStatistics.Controls.Add(this.lblDegreeMeanST);
            this.grpRangeStatistics.Controls.Add(this.lblSkinTempMean);
            this.grpRangeStatistics.Controls.Add(this.label25);
            this.grpRangeStatistics.Controls.Add(this.lblDegreeStdDevFT);
            this.grpRangeStatistics.Controls.Add(this.lblThreshStdDev);
            this.grpRangeStatistics.Controls.Add(this.lblDegreeMeanFT);
            this.grpRangeStatistics.Controls.Add(this.lblThreshMean);
            this.grpRangeStatistics.Controls.Add(this.label11);
            this.grpRangeStatistics.Controls.Add(this.lblDegreeStdDevBC);
            this.grpRangeStatistics.Controls.Add(this.lblBodyCoreStdDev);
            this.grpRangeStatistics.Controls.Add(this.lblDegreeMeanBC);
            this.grpRangeStatistics.Controls.Add(this.lblBodyCoreMean);
            this.grpRangeStatistics.Controls.Add(this.Label12);
            this.grpRangeStatistics.Controls.Add(this.lblFailPercent);
            this.grpRangeStatistics.Controls.Add(this.Label3);
            this.grpRangeStatistics.Controls.Add(this.lblPassPercent);
            this.grpRangeStatistics.Controls.Add(this.lblScreenings);
            this.grpRangeStatistics.Controls.Add(this.lblFails);
            this.grpRangeStatistics.Controls.Add(this.Label4);
            this.grpRangeStatistics.Controls.Add(this.lblPasses);
            this.grpRangeStatistics.Controls.Add(this.Label5);
            this.grpRangeStatistics.Location = new System.Drawing.Point(347, 295);
            this.grpRangeStatistics.Name = "grpRangeStatistics";
            this.grpRangeStatistics.Size = new System.Drawing.Size(199, 174);
            this.grpRangeStatistics.TabIndex = 3;
            this.grpRangeStatistics.TabStop = false;
            this.grpRangeStatistics.Text = "Screening Range Statistics";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(146, 80);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(46, 13);
            this.label10.TabIndex = 39;
            this.label10.Text = "Std Dev";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(90, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(34, 13);
            this.label7.TabIndex = 38;
            this.label7.Text = "Mean";
            // 
            // lblDegreeStdDevSO
            // 
            this.lblDegreeStdDevSO.Location = new System.Drawing.Point(176, 152);
            this.lblDegreeStdDevSO.Name = "lblDegreeStdDevSO";
            this.lblDegreeStdDevSO.Size = new System.Drawing.Size(20, 13);
            this.lblDegreeStdDevSO.TabIndex = 37;
            this.lblDegreeStdDevSO.Text = "°C";
            this.lblDegreeStdDevSO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSkinOffsetStdDev
            // 
            this.lblSkinOffsetStdDev.Location = new System.Drawing.Point(136, 152);
            this.lblSkinOffsetStdDev.Name = "lblSkinOffsetStdDev";
            this.lblSkinOffsetStdDev.Size = new System.Drawing.Size(40, 13);
            this.lblSkinOffsetStdDev.TabIndex = 36;
            this.lblSkinOffsetStdDev.Text = "104.6";
            this.lblSkinOffsetStdDev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDegreeMeanSO
            // 
            this.lblDegreeMeanSO.Location = new System.Drawing.Point(114, 152);
            this.lblDegreeMeanSO.Name = "lblDegreeMeanSO";
            this.lblDegreeMeanSO.Size = new System.Drawing.Size(20, 13);
            this.lblDegreeMeanSO.TabIndex = 34;
            this.lblDegreeMeanSO.Text = "°C";
            this.lblDegreeMeanSO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSkinOffsetMean
            // 
            this.lblSkinOffsetMean.Location = new System.Drawing.Point(74, 152);
            this.lblSkinOffsetMean.Name = "lblSkinOffsetMean";
            this.lblSkinOffsetMean.Size = new System.Drawing.Size(40, 13);
            this.lblSkinOffsetMean.TabIndex = 33;
            this.lblSkinOffsetMean.Text = "104.6";
            this.lblSkinOffsetMean.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(16, 152);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(62, 13);
            this.label19.TabIndex = 32;
            this.label19.Text = "Skin Offset:";
            // 
            // lblDegreeStdDevST
            // 
            this.lblDegreeStdDevST.Location = new System.Drawing.Point(176, 134);
            this.lblDegreeStdDevST.Name = "lblDegreeStdDevST";
            this.lblDegreeStdDevST.Size = new System.Drawing.Size(20, 13);
            this.lblDegreeStdDevST.TabIndex = 31;
            this.lblDegreeStdDevST.Text = "°C";
            this.lblDegreeStdDevST.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSkinTempStdDev
            // 
            this.lblSkinTempStdDev.Location = new System.Drawing.Point(136, 134);
            this.lblSkinTempStdDev.Name = "lblSkinTempStdDev";
            this.lblSkinTempStdDev.Size = new System.Drawing.Size(40, 13);
            this.lblSkinTempStdDev.TabIndex = 30;
            this.lblSkinTempStdDev.Text = "104.6";
            this.lblSkinTempStdDev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDegreeMeanST
            // 
            this.lblDegreeMeanST.Location = new System.Drawing.Point(114, 134);
            this.lblDegreeMeanST.Name = "lblDegreeMeanST";
            this.lblDegreeMeanST.Size = new System.Drawing.Size(20, 13);
            this.lblDegreeMeanST.TabIndex = 28;
            this.lblDegreeMeanST.Text = "°C";
            this.lblDegreeMeanST.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSkinTempMean
            // 
            this.lblSkinTempMean.Location = new System.Drawing.Point(74, 134);
            this.lblSkinTempMean.Name = "lblSkinTempMean";
            this.lblSkinTempMean.Size = new System.Drawing.Size(40, 13);
            this.lblSkinTempMean.TabIndex = 27;
            this.lblSkinTempMean.Text = "104.6";
            this.lblSkinTempMean.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(17, 134);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(61, 13);
            this.label25.TabIndex = 26;
            this.label25.Text = "Skin Temp:";
            // 
            // lblDegreeStdDevFT
            // 
            this.lblDegreeStdDevFT.Location = new System.Drawing.Point(176, 116);
            this.lblDegreeStdDevFT.Name = "lblDegreeStdDevFT";
            this.lblDegreeStdDevFT.Size = new System.Drawing.Size(20, 13);
            this.lblDegreeStdDevFT.TabIndex = 25;
            this.lblDegreeStdDevFT.Text = "°C";
            this.lblDegreeStdDevFT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblThreshStdDev
            // 
            this.lblThreshStdDev.Location = new System.Drawing.Point(136, 116);
            this.lblThreshStdDev.Name = "lblThreshStdDev";
            this.lblThreshStdDev.Size = new System.Drawing.Size(40, 13);
            this.lblThreshStdDev.TabIndex = 24;
            this.lblThreshStdDev.Text = "104.6";
            this.lblThreshStdDev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDegreeMeanFT
            // 
            this.lblDegreeMeanFT.Location = new System.Drawing.Point(114, 116);
            this.lblDegreeMeanFT.Name = "lblDegreeMeanFT";
            this.lblDegreeMeanFT.Size = new System.Drawing.Size(20, 13);
            this.lblDegreeMeanFT.TabIndex = 22;
            this.lblDegreeMeanFT.Text = "°C";
            this.lblDegreeMeanFT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblThreshMean
            // 
            this.lblThreshMean.Location = new System.Drawing.Point(74, 116);
            this.lblThreshMean.Name = "lblThreshMean";
            this.lblThreshMean.Size = new System.Drawing.Size(40, 13);
            this.lblThreshMean.TabIndex = 21;
            this.lblThreshMean.Text = "104.6";
            this.lblThreshMean.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(5, 116);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(73, 13);
            this.label11.TabIndex = 20;
            this.label11.Text = "Fever Thresh:";
            // 
            // lblDegreeStdDevBC
            // 
            this.lblDegreeStdDevBC.Location = new System.Drawing.Point(176, 98);
            this.lblDegreeStdDevBC.Name = "lblDegreeStdDevBC";
            this.lblDegreeStdDevBC.Size = new System.Drawing.Size(20, 13);
            this.lblDegreeStdDevBC.TabIndex = 13;
            this.lblDegreeStdDevBC.Text = "°C";
            this.lblDegreeStdDevBC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBodyCoreStdDev
            // 
            this.lblBodyCoreStdDev.Location = new System.Drawing.Point(136, 98);
            this.lblBodyCoreStdDev.Name = "lblBodyCoreStdDev";
            this.lblBodyCoreStdDev.Size = new System.Drawing.Size(40, 13);
            this.lblBodyCoreStdDev.TabIndex = 12;
            this.lblBodyCoreStdDev.Text = "104.6";
            this.lblBodyCoreStdDev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDegreeMeanBC
            // 
            this.lblDegreeMeanBC.Location = new System.Drawing.Point(114, 98);
            this.lblDegreeMeanBC.Name = "lblDegreeMeanBC";
            this.lblDegreeMeanBC.Size = new System.Drawing.Size(20, 13);
            this.lblDegreeMeanBC.TabIndex = 10;
            this.lblDegreeMeanBC.Text = "°C";
            this.lblDegreeMeanBC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBodyCoreMean
            // 
            this.lblBodyCoreMean.Location = new System.Drawing.Point(74, 98);
            this.lblBodyCoreMean.Name = "lblBodyCoreMean";
            this.lblBodyCoreMean.Size = new System.Drawing.Size(40, 13);
            this.lblBodyCoreMean.TabIndex = 9;
            this.lblBodyCoreMean.Text = "104.6";
            this.lblBodyCoreMean.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Location = new System.Drawing.Point(19, 98);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(59, 13);
            this.Label12.TabIndex = 8;
            this.Label12.Text = "Body Core:";
            // 
            // ToolStripLabel3
            // 
            this.ToolStripLabel3.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.ToolStripLabel3.Name = "ToolStripLabel3";
            this.ToolStripLabel3.Size = new System.Drawing.Size(28, 22);
            this.ToolStripLabel3.Text = "Plot";
            // 
            // btnLineProfile
            // 
            this.btnLineProfile.AutoSize = false;
            this.btnLineProfile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLineProfile.Image = ((System.Drawing.Image)(resources.GetObject("btnLineProfile.Image")));
            this.btnLineProfile.ImageTransparentColor = System.Drawing.Color.White;
            this.btnLineProfile.Name = "btnLineProfile";
            this.btnLineProfile.Size = new System.Drawing.Size(23, 22);
            this.btnLineProfile.ToolTipText = "plot data in line profile";
            this.btnLineProfile.Click += new System.EventHandler(this.btnLineProfile_Click);
            // 
            // btnHistogram
            // 
            this.btnHistogram.AutoSize = false;
            this.btnHistogram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnHistogram.Image = ((System.Drawing.Image)(resources.GetObject("btnHistogram.Image")));
            this.btnHistogram.ImageTransparentColor = System.Drawing.Color.White;
            this.btnHistogram.Name = "btnHistogram";
            this.btnHistogram.Size = new System.Drawing.Size(23, 22);
            this.btnHistogram.ToolTipText = "plot data in histogram";
            this.btnHistogram.Click += new System.EventHandler(this.btnHistogram_Click);
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpen,
            this.ToolStripSeparator1,
            this.mnuExport,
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
            this.mnuOpen.Text = "&Open History File (imb)";
            this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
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
            // mstTsHist
            // 
            this.mstTsHist.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem});
            this.mstTsHist.Location = new System.Drawing.Point(0, 0);
            this.mstTsHist.Name = "mstTsHist";
            this.mstTsHist.Size = new System.Drawing.Size(704, 24);
            this.mstTsHist.TabIndex = 0;
            this.mstTsHist.Text = "MenuStrip1";
            // 
            // tstTools
            // 
            this.tstTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripLabel3,
            this.btnLineProfile,
            this.btnHistogram,
            this.toolStripSeparator4,
            this.toolStripLabel2,
            this.btnCursor,
            this.btnZoomIn,
            this.btnZoomOut,
            this.btnZoomOutFull,
            this.btnPan,
            this.toolStripSeparator3,
            this.toolStripLabel1,
            this.btnCursorLeftFull,
            this.btnCursorLeft,
            this.btnCursorRight,
            this.btnCursorRightFull});
            this.tstTools.Location = new System.Drawing.Point(0, 24);
            this.tstTools.Name = "tstTools";
            this.tstTools.Size = new System.Drawing.Size(704, 25);
            this.tstTools.TabIndex = 1;
            this.tstTools.Text = "ToolStrip1";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(39, 22);
            this.toolStripLabel2.Text = "Zoom";
            // 
            // btnCursor
            // 
            this.btnCursor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCursor.Image = ((System.Drawing.Image)(resources.GetObject("btnCursor.Image")));
            this.btnCursor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCursor.ImageTransparentColor = System.Drawing.Color.White;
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
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(42, 22);
            this.toolStripLabel1.Text = "Cursor";
            // 
            // btnCursorLeftFull
            // 
            this.btnCursorLeftFull.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCursorLeftFull.Image = ((System.Drawing.Image)(resources.GetObject("btnCursorLeftFull.Image")));
            this.btnCursorLeftFull.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCursorLeftFull.ImageTransparentColor = System.Drawing.Color.White;
            this.btnCursorLeftFull.Name = "btnCursorLeftFull";
            this.btnCursorLeftFull.Size = new System.Drawing.Size(23, 22);
            this.btnCursorLeftFull.ToolTipText = "zoom out completely";
            this.btnCursorLeftFull.Click += new System.EventHandler(this.btnCursorLeftFull_Click);
            // 
            // btnCursorLeft
            // 
            this.btnCursorLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCursorLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnCursorLeft.Image")));
            this.btnCursorLeft.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCursorLeft.ImageTransparentColor = System.Drawing.Color.White;
            this.btnCursorLeft.Name = "btnCursorLeft";
            this.btnCursorLeft.Size = new System.Drawing.Size(23, 22);
            this.btnCursorLeft.ToolTipText = "zoom out completely";
            this.btnCursorLeft.Click += new System.EventHandler(this.btnCursorLeft_Click);
            // 
            // btnCursorRight
            // 
            this.btnCursorRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCursorRight.Image = ((System.Drawing.Image)(resources.GetObject("btnCursorRight.Image")));
            this.btnCursorRight.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCursorRight.ImageTransparentColor = System.Drawing.Color.White;
            this.btnCursorRight.Name = "btnCursorRight";
            this.btnCursorRight.Size = new System.Drawing.Size(23, 22);
            this.btnCursorRight.ToolTipText = "zoom out completely";
            this.btnCursorRight.Click += new System.EventHandler(this.btnCursorRight_Click);
            // 
            // btnCursorRightFull
            // 
            this.btnCursorRightFull.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCursorRightFull.Image = ((System.Drawing.Image)(resources.GetObject("btnCursorRightFull.Image")));
            this.btnCursorRightFull.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCursorRightFull.ImageTransparentColor = System.Drawing.Color.White;
            this.btnCursorRightFull.Name = "btnCursorRightFull";
            this.btnCursorRightFull.Size = new System.Drawing.Size(23, 22);
            this.btnCursorRightFull.ToolTipText = "zoom out completely";
            this.btnCursorRightFull.Click += new System.EventHandler(this.btnCursorRightFull_Click);
            // 
            // chkShowSkinTemp
            // 
            this.chkShowSkinTemp.AutoCheck = false;
            this.chkShowSkinTemp.AutoSize = true;
            this.chkShowSkinTemp.Checked = true;
            this.chkShowSkinTemp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowSkinTemp.Location = new System.Drawing.Point(16, 66);
            this.chkShowSkinTemp.Name = "chkShowSkinTemp";
            this.chkShowSkinTemp.Size = new System.Drawing.Size(110, 17);
            this.chkShowSkinTemp.TabIndex = 10;
            this.chkShowSkinTemp.Text = "Skin Temperature";
            this.chkShowSkinTemp.UseVisualStyleBackColor = true;
            this.chkShowSkinTemp.Click += new System.EventHandler(this.chkShowSkinTemp_Click);
            // 
            // chkShowThreshold
            // 
            this.chkShowThreshold.AutoCheck = false;
            this.chkShowThreshold.AutoSize = true;
            this.chkShowThreshold.Checked = true;
            this.chkShowThreshold.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowThreshold.Location = new System.Drawing.Point(16, 45);
            this.chkShowThreshold.Name = "chkShowThreshold";
            this.chkShowThreshold.Size = new System.Drawing.Size(103, 17);
            this.chkShowThreshold.TabIndex = 9;
            this.chkShowThreshold.Text = "Fever Threshold";
            this.chkShowThreshold.UseVisualStyleBackColor = true;
            this.chkShowThreshold.Click += new System.EventHandler(this.chkShowThreshold_Click);
            // 
            // chkShowBodyCore
            // 
            this.chkShowBodyCore.AutoCheck = false;
            this.chkShowBodyCore.AutoSize = true;
            this.chkShowBodyCore.BackColor = System.Drawing.SystemColors.Control;
            this.chkShowBodyCore.Checked = true;
            this.chkShowBodyCore.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowBodyCore.Location = new System.Drawing.Point(16, 24);
            this.chkShowBodyCore.Name = "chkShowBodyCore";
            this.chkShowBodyCore.Size = new System.Drawing.Size(75, 17);
            this.chkShowBodyCore.TabIndex = 8;
            this.chkShowBodyCore.Text = "Body Core";
            this.chkShowBodyCore.UseVisualStyleBackColor = false;
            this.chkShowBodyCore.Click += new System.EventHandler(this.chkShowBodyCore_Click);
            // 
            // grpDataToPlot
            // 
            this.grpDataToPlot.Controls.Add(this.chkShowSkinTemp);
            this.grpDataToPlot.Controls.Add(this.chkShowSkinOffset);
            this.grpDataToPlot.Controls.Add(this.chkShowBodyCore);
            this.grpDataToPlot.Controls.Add(this.chkShowThreshold);
            this.grpDataToPlot.Location = new System.Drawing.Point(196, 295);
            this.grpDataToPlot.Name = "grpDataToPlot";
            this.grpDataToPlot.Size = new System.Drawing.Size(145, 174);
            this.grpDataToPlot.TabIndex = 12;
            this.grpDataToPlot.TabStop = false;
            this.grpDataToPlot.Text = "Data to Plot";
            // 
            // chkShowSkinOffset
            // 
            this.chkShowSkinOffset.AutoCheck = false;
            this.chkShowSkinOffset.AutoSize = true;
            this.chkShowSkinOffset.Checked = true;
            this.chkShowSkinOffset.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowSkinOffset.Location = new System.Drawing.Point(16, 87);
            this.chkShowSkinOffset.Name = "chkShowSkinOffset";
            this.chkShowSkinOffset.Size = new System.Drawing.Size(78, 17);
            this.chkShowSkinOffset.TabIndex = 11;
            this.chkShowSkinOffset.Text = "Skin Offset";
            this.chkShowSkinOffset.UseVisualStyleBackColor = true;
            this.chkShowSkinOffset.Click += new System.EventHandler(this.chkShowSkinOffset_Click);
            // 
            // wfgLine
            // 
            this.wfgLine.Location = new System.Drawing.Point(50, 68);
            this.wfgLine.Name = "wfgLine";
            this.wfgLine.Plots.AddRange(new NationalInstruments.UI.WaveformPlot[] {
            this.waveformPlot1});
            this.wfgLine.Size = new System.Drawing.Size(272, 221);
            this.wfgLine.TabIndex = 13;
            this.wfgLine.UseColorGenerator = true;
            this.wfgLine.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.wfgLine.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            this.wfgLine.PlotAreaMouseDown += new System.Windows.Forms.MouseEventHandler(this.wfgLine_PlotAreaMouseDown);
            this.wfgLine.PlotAreaMouseMove += new System.Windows.Forms.MouseEventHandler(this.wfgLine_PlotAreaMouseMove);
            this.wfgLine.PlotAreaMouseWheel += new System.Windows.Forms.MouseEventHandler(this.wfgLine_PlotAreaMouseWheel);
            this.wfgLine.Zoom += new NationalInstruments.UI.ActionEventHandler(this.wfgLine_Zoom);
            // 
            // waveformPlot1
            // 
            this.waveformPlot1.XAxis = this.xAxis1;
            this.waveformPlot1.YAxis = this.yAxis1;
            // 
            // xAxis1
            // 
            this.xAxis1.Caption = "hello";
            // 
            // grpScreeningSelected
            // 
            this.grpScreeningSelected.Controls.Add(this.lblDegreeSO);
            this.grpScreeningSelected.Controls.Add(this.lblDegreeST);
            this.grpScreeningSelected.Controls.Add(this.lblDegreeFT);
            this.grpScreeningSelected.Controls.Add(this.lblDegreeBC);
            this.grpScreeningSelected.Controls.Add(this.lblResult);
            this.grpScreeningSelected.Controls.Add(this.label27);
            this.grpScreeningSelected.Controls.Add(this.lblTestNum);
            this.grpScreeningSelected.Controls.Add(this.lblTestNumLabel);
            this.grpScreeningSelected.Controls.Add(this.lblScreenDate);
            this.grpScreeningSelected.Controls.Add(this.lblSkinOffset);
            this.grpScreeningSelected.Controls.Add(this.lblSkinTemp);
            this.grpScreeningSelected.Controls.Add(this.lblThresh);
            this.grpScreeningSelected.Controls.Add(this.lblBodyCore);
            this.grpScreeningSelected.Controls.Add(this.label8);
            this.grpScreeningSelected.Controls.Add(this.label14);
            this.grpScreeningSelected.Controls.Add(this.label15);
            this.grpScreeningSelected.Controls.Add(this.label16);
            this.grpScreeningSelected.Location = new System.Drawing.Point(552, 295);
            this.grpScreeningSelected.Name = "grpScreeningSelected";
            this.grpScreeningSelected.Size = new System.Drawing.Size(138, 174);
            this.grpScreeningSelected.TabIndex = 14;
            this.grpScreeningSelected.TabStop = false;
            this.grpScreeningSelected.Text = "Screening Selected";
            // 
            // lblDegreeSO
            // 
            this.lblDegreeSO.Location = new System.Drawing.Point(115, 152);
            this.lblDegreeSO.Name = "lblDegreeSO";
            this.lblDegreeSO.Size = new System.Drawing.Size(20, 13);
            this.lblDegreeSO.TabIndex = 49;
            this.lblDegreeSO.Text = "°C";
            this.lblDegreeSO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDegreeST
            // 
            this.lblDegreeST.Location = new System.Drawing.Point(115, 134);
            this.lblDegreeST.Name = "lblDegreeST";
            this.lblDegreeST.Size = new System.Drawing.Size(20, 13);
            this.lblDegreeST.TabIndex = 48;
            this.lblDegreeST.Text = "°C";
            this.lblDegreeST.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDegreeFT
            // 
            this.lblDegreeFT.Location = new System.Drawing.Point(115, 116);
            this.lblDegreeFT.Name = "lblDegreeFT";
            this.lblDegreeFT.Size = new System.Drawing.Size(20, 13);
            this.lblDegreeFT.TabIndex = 47;
            this.lblDegreeFT.Text = "°C";
            this.lblDegreeFT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDegreeBC
            // 
            this.lblDegreeBC.Location = new System.Drawing.Point(115, 98);
            this.lblDegreeBC.Name = "lblDegreeBC";
            this.lblDegreeBC.Size = new System.Drawing.Size(20, 13);
            this.lblDegreeBC.TabIndex = 46;
            this.lblDegreeBC.Text = "°C";
            this.lblDegreeBC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResult
            // 
            this.lblResult.BackColor = System.Drawing.Color.Black;
            this.lblResult.Location = new System.Drawing.Point(51, 57);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(40, 13);
            this.lblResult.TabIndex = 45;
            this.lblResult.Text = "date";
            this.lblResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(8, 57);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(40, 13);
            this.label27.TabIndex = 44;
            this.label27.Text = "Result:";
            // 
            // lblTestNum
            // 
            this.lblTestNum.AutoSize = true;
            this.lblTestNum.Location = new System.Drawing.Point(52, 39);
            this.lblTestNum.Name = "lblTestNum";
            this.lblTestNum.Size = new System.Drawing.Size(28, 13);
            this.lblTestNum.TabIndex = 43;
            this.lblTestNum.Text = "date";
            // 
            // lblTestNumLabel
            // 
            this.lblTestNumLabel.AutoSize = true;
            this.lblTestNumLabel.Location = new System.Drawing.Point(8, 39);
            this.lblTestNumLabel.Name = "lblTestNumLabel";
            this.lblTestNumLabel.Size = new System.Drawing.Size(41, 13);
            this.lblTestNumLabel.TabIndex = 42;
            this.lblTestNumLabel.Text = "Test #:";
            // 
            // lblScreenDate
            // 
            this.lblScreenDate.AutoSize = true;
            this.lblScreenDate.Location = new System.Drawing.Point(8, 21);
            this.lblScreenDate.Name = "lblScreenDate";
            this.lblScreenDate.Size = new System.Drawing.Size(28, 13);
            this.lblScreenDate.TabIndex = 41;
            this.lblScreenDate.Text = "date";
            // 
            // lblSkinOffset
            // 
            this.lblSkinOffset.Location = new System.Drawing.Point(74, 152);
            this.lblSkinOffset.Name = "lblSkinOffset";
            this.lblSkinOffset.Size = new System.Drawing.Size(40, 13);
            this.lblSkinOffset.TabIndex = 40;
            this.lblSkinOffset.Text = "104.6";
            this.lblSkinOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSkinTemp
            // 
            this.lblSkinTemp.Location = new System.Drawing.Point(74, 134);
            this.lblSkinTemp.Name = "lblSkinTemp";
            this.lblSkinTemp.Size = new System.Drawing.Size(40, 13);
            this.lblSkinTemp.TabIndex = 39;
            this.lblSkinTemp.Text = "104.6";
            this.lblSkinTemp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblThresh
            // 
            this.lblThresh.Location = new System.Drawing.Point(74, 116);
            this.lblThresh.Name = "lblThresh";
            this.lblThresh.Size = new System.Drawing.Size(40, 13);
            this.lblThresh.TabIndex = 38;
            this.lblThresh.Text = "104.6";
            this.lblThresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBodyCore
            // 
            this.lblBodyCore.Location = new System.Drawing.Point(74, 98);
            this.lblBodyCore.Name = "lblBodyCore";
            this.lblBodyCore.Size = new System.Drawing.Size(40, 13);
            this.lblBodyCore.TabIndex = 37;
            this.lblBodyCore.Text = "104.6";
            this.lblBodyCore.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(16, 152);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 13);
            this.label8.TabIndex = 36;
            this.label8.Text = "Skin Offset:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(17, 134);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(61, 13);
            this.label14.TabIndex = 35;
            this.label14.Text = "Skin Temp:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(5, 116);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(73, 13);
            this.label15.TabIndex = 34;
            this.label15.Text = "Fever Thresh:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(19, 98);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 13);
            this.label16.TabIndex = 33;
            this.label16.Text = "Body Core:";
            // 
            // wfgHist
            // 
            this.wfgHist.Location = new System.Drawing.Point(348, 68);
            this.wfgHist.Name = "wfgHist";
            this.wfgHist.Plots.AddRange(new NationalInstruments.UI.WaveformPlot[] {
            this.waveformPlot2});
            this.wfgHist.Size = new System.Drawing.Size(287, 221);
            this.wfgHist.TabIndex = 15;
            this.wfgHist.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis2});
            this.wfgHist.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis2});
            this.wfgHist.PlotAreaMouseWheel += new System.Windows.Forms.MouseEventHandler(this.wfgHist_PlotAreaMouseWheel);
            // 
            // waveformPlot2
            // 
            this.waveformPlot2.XAxis = this.xAxis2;
            this.waveformPlot2.YAxis = this.yAxis2;
            // 
            // cmsForm
            // 
            this.cmsForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsLineProfile,
            this.cmsHistogram,
            this.toolStripSeparator10,
            this.cmsCursor,
            this.cmsZoomIn,
            this.cmsZoomOut,
            this.cmsZoomOutFull,
            this.cmsPan});
            this.cmsForm.Name = "cmsForm";
            this.cmsForm.Size = new System.Drawing.Size(152, 164);
            // 
            // cmsLineProfile
            // 
            this.cmsLineProfile.Name = "cmsLineProfile";
            this.cmsLineProfile.Size = new System.Drawing.Size(151, 22);
            this.cmsLineProfile.Text = "&Line Profile";
            this.cmsLineProfile.Click += new System.EventHandler(this.cmsLineProfile_Click);
            // 
            // cmsHistogram
            // 
            this.cmsHistogram.Name = "cmsHistogram";
            this.cmsHistogram.Size = new System.Drawing.Size(151, 22);
            this.cmsHistogram.Text = "&Histogram";
            this.cmsHistogram.Click += new System.EventHandler(this.cmsHistogram_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(148, 6);
            // 
            // cmsCursor
            // 
            this.cmsCursor.Name = "cmsCursor";
            this.cmsCursor.Size = new System.Drawing.Size(151, 22);
            this.cmsCursor.Text = "&Select";
            this.cmsCursor.Click += new System.EventHandler(this.cmsCursor_Click);
            // 
            // cmsZoomIn
            // 
            this.cmsZoomIn.Name = "cmsZoomIn";
            this.cmsZoomIn.Size = new System.Drawing.Size(151, 22);
            this.cmsZoomIn.Text = "&Zoom &In";
            this.cmsZoomIn.Click += new System.EventHandler(this.cmsZoomIn_Click);
            // 
            // cmsZoomOut
            // 
            this.cmsZoomOut.Name = "cmsZoomOut";
            this.cmsZoomOut.Size = new System.Drawing.Size(151, 22);
            this.cmsZoomOut.Text = "Zoom &Out";
            this.cmsZoomOut.Click += new System.EventHandler(this.cmsZoomOut_Click);
            // 
            // cmsZoomOutFull
            // 
            this.cmsZoomOutFull.Name = "cmsZoomOutFull";
            this.cmsZoomOutFull.Size = new System.Drawing.Size(151, 22);
            this.cmsZoomOutFull.Text = "Zoom Out &Full";
            this.cmsZoomOutFull.Click += new System.EventHandler(this.cmsZoomOutFull_Click);
            // 
            // cmsPan
            // 
            this.cmsPan.Name = "cmsPan";
            this.cmsPan.Size = new System.Drawing.Size(151, 22);
            this.cmsPan.Text = "&Pan";
            this.cmsPan.Click += new System.EventHandler(this.cmsPan_Click);
            // 
            // vTsHist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 498);
            this.Controls.Add(this.wfgHist);
            this.Controls.Add(this.grpScreeningSelected);
            this.Controls.Add(this.wfgLine);
            this.Controls.Add(this.grpDataToPlot);
            this.Controls.Add(this.tstTools);
            this.Controls.Add(this.mstTsHist);
            this.Controls.Add(this.grpRangeStatistics);
            this.Controls.Add(this.staTsHistory);
            this.Controls.Add(this.grpScreeningRange);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MainMenuStrip = this.mstTsHist;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vTsHist";
            this.ShowInTaskbar = false;
            this.Text = "Screening History";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vTsHist_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vTsHist_FormClosed);
            this.Load += new System.EventHandler(this.vTsHist_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vTsHist_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vTsHist_KeyPress);
            this.Resize += new System.EventHandler(this.vTsHist_Resize);
            this.grpScreeningRange.ResumeLayout(false);
            this.grpScreeningRange.PerformLayout();
            this.staTsHistory.ResumeLayout(false);
            this.staTsHistory.PerformLayout();
            this.grpRangeStatistics.ResumeLayout(false);
            this.grpRangeStatistics.PerformLayout();
            this.mstTsHist.ResumeLayout(false);
            this.mstTsHist.PerformLayout();
            this.tstTools.ResumeLayout(false);
            this.tstTools.PerformLayout();
            this.grpDataToPlot.ResumeLayout(false);
            this.grpDataToPlot.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wfgLine)).EndInit();
            this.grpScreeningSelected.ResumeLayout(false);
            this.grpScreeningSelected.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wfgHist)).EndInit();
            this.cmsForm.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        // constructor
        // ---------------------------------------------------------------------------------------
        public vTsHist()
        {
            // Builds the designer controls; the title and taskbar settings repeat what the
            // designer sets.
            this.InitializeComponent();
            this.Text = "Screening History";
            this.ShowInTaskbar = false;
        }

        // form load
        // ---------------------------------------------------------------------------------------
        private void vTsHist_Load(object sender, System.EventArgs e)
        {
            // Load order matters: the graphs must be built before initControls, because
            // initControls reads the line plots' colours and would fail on null plots otherwise.
            try
            {
                // With KeyPreview on, the form receives key events before the focused control, so
                // the KeyDown and KeyPress handlers can forward every key to uUtility.
                this.KeyPreview = true;
                this.setFormSizeAndLocation();
                // Marks the window as open for other code and checks the main window's
                // screening-history button; vTsHist_FormClosed undoes both.
                pTsHist.g_FLoaded = true;
                uMain.VUi.IbtnScreeningHistory_Checked = true;

                // Both graphs are rebuilt even though only one is shown, so switching plot type
                // later only needs to fill data.
                this.setupLineGraph();
                this.setupHistGraph();
                this.setGraphPlotsVisibility();
                this.SetupTopMenubarVisibility();
                // initControls also applies the stored range and plot type, which toggles graph
                // visibility and may already plot.
                this.initControls();

                // Reopening the window with a file still loaded in pTsHist replots it immediately;
                // otherwise the statistics and selected-screening panels are blanked.
                if (pTsHist.g_FileIsOpen)
                {
                    this.PlotAllLists(true);
                }
                else
                {
                    // With no file open, both calls take their "file not open" branches and clear
                    // their labels.
                    this.DisplayScreeningRangeResults();
                    this.displayLineCursorValues();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // form location and size
        // ---------------------------------------------------------------------------------------
        private void setFormSizeAndLocation()
        {
            Point pnt = new Point();
            Point scrnPnt = new Point();

            // Places the window from the saved geometry when the user preference allows it and the
            // saved values pass sanity checks; otherwise it falls back to defaults.
            try
            {
                // set value of height and width
                if (pUserPref.g_RemWindowLocAndSize && pTsHist.g_WindowHeight >= 540 && pTsHist.g_WindowWidth >= 705)
                {
                    // Saved sizes are used only if they are at least 705 by 540, the same minimum
                    // that vTsHist_Resize enforces.
                    this.Height = pTsHist.g_WindowHeight;
                    this.Width = pTsHist.g_WindowWidth;
                }
                else
                {
                    // Default size, used when geometry is not remembered or the saved size is
                    // below the minimum.
                    this.Height = 540;
                    this.Width = 705;
                }

                // set value of top and left
                if (pUserPref.g_RemWindowLocAndSize && pTsHist.g_WindowTop >= 0 && pTsHist.g_WindowLeft >= 0 &&
                    pTsHist.g_WindowTop <= (uMain.VUi.Height - this.Height) && pTsHist.g_WindowLeft <= (uMain.VUi.Width - this.Width))
                {
                    // The saved position is accepted only if the window, at its new size, would
                    // fit within the width and height of the main window; for example, with a main
                    // window 1280 wide and this form 705 wide, any left value up to 575 is kept.
                    this.Top = pTsHist.g_WindowTop;
                    this.Left = pTsHist.g_WindowLeft;
                }
                else
                {
                    // Fallback position: just right of the main window's slider panel, at its top
                    // edge, converted from main-window client coordinates to screen coordinates.
                    pnt = new Point((uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width), uMain.VUi.IpanSlider_Top);
                    scrnPnt = uMain.VUi.PointToScreen(pnt);

                    this.Location = scrnPnt;
                    // The fallback also resets the size, discarding a remembered size even when it
                    // was valid.
                    this.Height = 540;
                    this.Width = 705;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // form close
        // ---------------------------------------------------------------------------------------
        private void vTsHist_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // save top and left of form before closing
            pTsHist.g_WindowTop = this.Top;
            // The saved values are read back by setFormSizeAndLocation the next time the window
            // loads.
            pTsHist.g_WindowLeft = this.Left;
            // Height and width are saved too, although the preceding comment names only top and
            // left.
            pTsHist.g_WindowHeight = this.Height;
            pTsHist.g_WindowWidth = this.Width;
        }

        // form closed
        // ---------------------------------------------------------------------------------------
        private void vTsHist_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Clears the open flag and unchecks the main window's button so the window can be
            // opened again from there.
            pTsHist.g_FLoaded = false;
            uMain.VUi.IbtnScreeningHistory_Checked = false;
        }

        // form resize
        // ---------------------------------------------------------------------------------------
        private void vTsHist_Resize(object sender, System.EventArgs e)
        {
            try
            {
                // set the minimum height of the form and move the controls
                if (this.Height < 540)
                {
                    // Enforces the minimum size of 705 by 540; the assignment raises Resize again,
                    // and that nested call lays out the controls at the corrected size.
                    this.Height = 540;
                }
                if (this.Width < 705)
                {
                    this.Width = 705;
                }

                // After the clamp above, this condition is always true; the graphs take all
                // vertical space between the toolbar and the bottom group boxes.
                if (this.Height >= 540)
                {
                    this.wfgLine.Top = this.tstTools.Top + this.tstTools.Height + 5;
                    // Graph height is the client height minus the menu, the toolbar, the status
                    // bar, the group-box row and 15 pixels of gaps. Both graphs get the same size
                    // because they occupy the same place and only one is visible.
                    this.wfgLine.Height = this.ClientRectangle.Height - this.mstTsHist.Height - this.tstTools.Height - this.staTsHistory.Height - this.grpScreeningRange.Height - 15;
                    this.wfgHist.Top = this.tstTools.Top + this.tstTools.Height + 5;
                    this.wfgHist.Height = this.ClientRectangle.Height - this.mstTsHist.Height - this.tstTools.Height - this.staTsHistory.Height - this.grpScreeningRange.Height - 15;
                    // The four group boxes share one row placed 5 pixels under the graph.
                    this.grpScreeningRange.Top = this.wfgLine.Top + this.wfgLine.Height + 5;
                    this.grpDataToPlot.Top = this.grpScreeningRange.Top;
                    this.grpRangeStatistics.Top = this.grpScreeningRange.Top;
                    this.grpScreeningSelected.Top = this.grpScreeningRange.Top;
                }

                if (this.Width >= 705)
                {
                    // Both graphs span the client width with a 5-pixel margin on each side.
                    this.wfgLine.Left = this.ClientRectangle.Left + 5;
                    this.wfgLine.Width = this.ClientRectangle.Width - 10;
                    this.wfgHist.Left = this.ClientRectangle.Left + 5;
                    this.wfgHist.Width = this.ClientRectangle.Width - 10;
                    this.grpScreeningRange.Left = this.wfgLine.Left;
                    // Group boxes are chained left to right with 5-pixel gaps, each starting where
                    // the previous one ends.
                    this.grpDataToPlot.Left = this.grpScreeningRange.Left + this.grpScreeningRange.Width + 5;
                    this.grpRangeStatistics.Left = this.grpDataToPlot.Left + this.grpDataToPlot.Width + 5;
                    this.grpScreeningSelected.Left = this.grpRangeStatistics.Left + this.grpRangeStatistics.Width + 5;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // capture down
        // ---------------------------------------------------------------------------------------
        private void vTsHist_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key handling is delegated to shared utility code, which lets this form take part in
            // whatever global key state uUtility keeps.
            uUtility.KeyIsDown(e);
        }

        // capture press
        // ---------------------------------------------------------------------------------------
        private void vTsHist_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        //=======================================================================================
        // PUBLIC SUBS & FUNCTIONS
        //=======================================================================================

        // top menubar
        // ---------------------------------------------------------------------------------------
        public void SetupTopMenubarVisibility()
        {
        }

        //=======================================================================================
        // GRAPH SUBS & FUNCTIONS
        //=======================================================================================

        // initialize controls
        // ---------------------------------------------------------------------------------------
        private void initControls()
        {
            try
            {
                // The status bar shows the file name and its first and last timestamps, using the
                // short date and long time formats of the current culture.
                if (pTsHist.g_FileIsOpen)
                {
                    this.lblFileName.Text = pTsHist.g_FileTitle;
                    this.lblFileDateStart.Text = pTsHist.g_FileDateStart.ToString("d") + " " + pTsHist.g_FileDateStart.ToString("T");
                    this.lblFileDateEnd.Text = pTsHist.g_FileDateEnd.ToString("d") + " " + pTsHist.g_FileDateEnd.ToString("T");
                }
                else
                {
                    this.lblFileName.Text = "";
                    this.lblFileDateStart.Text = "";
                    this.lblFileDateEnd.Text = "";
                }

                // The check boxes mirror the global visibility flags, because their AutoCheck is
                // off and they never change state by themselves.
                this.chkShowBodyCore.Checked = pTsHist.g_ShowCore;
                this.chkShowThreshold.Checked = pTsHist.g_ShowThreshold;
                this.chkShowSkinTemp.Checked = pTsHist.g_ShowSkinTemp;
                this.chkShowSkinOffset.Checked = pTsHist.g_ShowSkinOffset;

                // Each check box is coloured like its line plot so it doubles as a legend. This
                // needs setupLineGraph to have run first.
                this.chkShowBodyCore.BackColor = p_LinePlotCore.LineColor;
                this.chkShowThreshold.BackColor = p_LinePlotThreshold.LineColor;
                this.chkShowSkinTemp.BackColor = p_LinePlotSkinTemp.LineColor;
                this.chkShowSkinOffset.BackColor = p_LinePlotSkinOffset.LineColor;

                // White text keeps the labels readable on the dark plot colours.
                this.chkShowBodyCore.ForeColor = System.Drawing.Color.White;
                this.chkShowThreshold.ForeColor = System.Drawing.Color.White;
                this.chkShowSkinTemp.ForeColor = System.Drawing.Color.White;
                this.chkShowSkinOffset.ForeColor = System.Drawing.Color.White;

                // Passing the stored range through setHistoryRange re-clamps it against the file
                // dates and refreshes the date pickers' limits and values.
                this.setHistoryRange(pTsHist.g_RangeStart, pTsHist.g_RangeEnd);
                // Applies the stored plot type: this sets the button checks and graph visibility,
                // and replots if a file is open and the target graph lacks data.
                this.setPlotType(pTsHist.g_PlotType);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // set the visibility of graph
        // ---------------------------------------------------------------------------------------
        private void setGraphVisibility()
        {
            // Only one graph is visible at a time, and its Visible property is changed only when
            // needed.
            if (pTsHist.g_PlotType == pTsHist.E_PlotType.lineProf)
            {
                if (wfgHist.Visible)
                {
                    wfgHist.Visible = false;
                }
                if (!wfgLine.Visible)
                {
                    wfgLine.Visible = true;
                }
            }
            else
            {
                if (wfgLine.Visible)
                {
                    wfgLine.Visible = false;
                }
                if (!wfgHist.Visible)
                {
                    wfgHist.Visible = true;
                }
            }
        }

        // line graph
        // ---------------------------------------------------------------------------------------
        private void setupLineGraph()
        {
            try
            {
                // Batches all changes between BeginUpdate and EndUpdate so the graph redraws once;
                // the finally block guarantees EndUpdate runs even after an exception.
                this.wfgLine.ImmediateUpdates = false;
                this.wfgLine.BeginUpdate();

                // Removes plots from the end so that removal does not shift the indices still to
                // be visited; this also drops the designer's single plot.
                for (int i = (this.wfgLine.Plots.Count - 1); i >= 0; i--)
                {
                    this.wfgLine.Plots.Remove(this.wfgLine.Plots[i]);
                }
                // Fresh plots discard any old data, so calling this method also clears the line
                // graph.
                this.p_LinePlotCore = null;
                this.p_LinePlotThreshold = null;
                this.p_LinePlotSkinTemp = null;
                this.p_LinePlotSkinOffset = null;

                this.p_LinePlotCore = new WaveformPlot();
                this.p_LinePlotThreshold = new WaveformPlot();
                this.p_LinePlotSkinTemp = new WaveformPlot();
                this.p_LinePlotSkinOffset = new WaveformPlot();

                this.wfgLine.Plots.Add(this.p_LinePlotCore);
                this.wfgLine.Plots.Add(this.p_LinePlotThreshold);
                this.wfgLine.Plots.Add(this.p_LinePlotSkinTemp);
                this.wfgLine.Plots.Add(this.p_LinePlotSkinOffset);

                this.wfgLine.TabStop = false;
                // Colours are set explicitly below, so the automatic colour generator is turned
                // off.
                this.wfgLine.UseColorGenerator = false;
                this.wfgLine.PlotAreaColor = System.Drawing.Color.White;
                // Disables built-in interaction; btnZoomIn_Click and btnPan_Click enable zooming
                // or panning by setting InteractionModeDefault.
                this.wfgLine.InteractionMode = GraphInteractionModes.None;
                this.wfgLine.ZoomAnimation = false;
                this.wfgLine.SelectionColor = Color.LightBlue;

                for (int i = (this.wfgLine.Cursors.Count - 1); i >= 0; i--)
                {
                    this.wfgLine.Cursors.Remove(this.wfgLine.Cursors[i]);
                }
                this.p_LineCursor = null;

                // Old cursors are removed first so there is exactly one cursor, and p_LineCursor
                // always refers to it.
                this.p_LineCursor = new XYCursor();

                this.wfgLine.Cursors.Add(this.p_LineCursor);
                this.p_LineCursor.Visible = true;
                this.p_LineCursor.Color = System.Drawing.Color.Black;
                this.p_LineCursor.HorizontalCrosshairMode = CursorCrosshairMode.None;
                // Only a vertical line is drawn, spanning the specified axis; no horizontal
                // crosshair or point marker is drawn.
                this.p_LineCursor.VerticalCrosshairMode = CursorCrosshairMode.SpecifiedAxis;
                // Initial snap mode; snapAndCalcLineCursorPosition switches between
                // high-resolution and interpolating snapping depending on the zoom level and the
                // mouse position.
                this.p_LineCursor.SnapMode = CursorSnapMode.HighResolutionSnapping;
                this.p_LineCursor.PointStyle = PointStyle.None;
                // A zero-size point hides the cursor's marker, so only the vertical line remains.
                System.Drawing.Size CursorPtSize = new System.Drawing.Size();
                CursorPtSize.Height = 0;
                CursorPtSize.Width = 0;
                this.p_LineCursor.PointSize = CursorPtSize;
                // The cursor follows the core plot, so its x positions use that plot's axis, which
                // all four plots share.
                this.p_LineCursor.Plot = this.p_LinePlotCore;

                // set plot attributes
                for (int i = 0; i < 4; i++)
                {
                    WaveformPlot currentPlot = null;
                    switch (i)
                    {
                        case 0:
                            currentPlot = this.p_LinePlotCore;
                            break;
                        case 1:
                            currentPlot = this.p_LinePlotThreshold;
                            break;
                        case 2:
                            currentPlot = this.p_LinePlotSkinTemp;
                            break;
                        case 3:
                            currentPlot = this.p_LinePlotSkinOffset;
                            break;
                    }
                    // Each line plot can hold up to MAX_NUM_LINE_POINTS values; the plots are
                    // drawn as solid lines with no fill or base lines.
                    currentPlot.HistoryCapacity = MAX_NUM_LINE_POINTS;
                    currentPlot.LineToBaseStyle = LineStyle.None;
                    currentPlot.FillMode = PlotFillMode.None;
                    currentPlot.FillToBaseStyle = FillStyle.None;
                    currentPlot.LineStyle = LineStyle.Solid;
                }

                // These colours also tint the check boxes in initControls; setupHistGraph uses the
                // same four colours for its bars.
                this.p_LinePlotCore.LineColor = System.Drawing.Color.DarkBlue;
                this.p_LinePlotThreshold.LineColor = System.Drawing.Color.DarkRed;
                this.p_LinePlotSkinTemp.LineColor = System.Drawing.Color.DarkGreen;
                this.p_LinePlotSkinOffset.LineColor = System.Drawing.Color.DarkOrange;

                // The shared x axis counts screenings, because plotListsInRange plots point i at x
                // = i.
                this.p_LinePlotCore.XAxis.Caption = "Screenings";
                this.setTempScaleOnLineYAxis();

                // X-axis major ticks fall on whole screenings (base 0, step 1), with integer
                // labels.
                this.p_LinePlotCore.XAxis.AutoSpacing = false;
                this.p_LinePlotCore.XAxis.MajorDivisions.Base = 0;
                this.p_LinePlotCore.XAxis.MajorDivisions.Interval = 1;
                this.p_LinePlotCore.XAxis.MajorDivisions.LabelFormat = new FormatString(FormatStringMode.Numeric, "0");

                // make x minor tick marks invisible
                this.p_LinePlotCore.XAxis.MinorDivisions.TickVisible = false;

                // Y-axis major ticks are every whole degree with one decimal in the label; minor
                // divisions are every 0.1 degree but hidden.
                this.p_LinePlotCore.YAxis.AutoSpacing = false;
                this.p_LinePlotCore.YAxis.MajorDivisions.Base = 0;
                this.p_LinePlotCore.YAxis.MajorDivisions.Interval = 1;
                this.p_LinePlotCore.YAxis.MajorDivisions.LabelFormat = new FormatString(FormatStringMode.Numeric, "0.0");

                // setup minor divisions on y axis
                this.p_LinePlotCore.YAxis.MinorDivisions.TickVisible = false;
                // Minor divisions start at 0 with a 0.1 step, so they fall on tenths of a degree.
                this.p_LinePlotCore.YAxis.MinorDivisions.Base = 0;
                this.p_LinePlotCore.YAxis.MinorDivisions.Interval = 0.1;

                // Fixed mode stops the axes from rescaling on every update; btnZoomOutFull_Click
                // briefly switches to autoscale to fit the data.
                this.p_LinePlotCore.XAxis.Mode = AxisMode.Fixed;
                this.p_LinePlotCore.YAxis.Mode = AxisMode.Fixed;

                // make x & y axes end labels invisible
                this.p_LinePlotCore.XAxis.EndLabelsAlwaysVisible = false;
                this.p_LinePlotCore.YAxis.EndLabelsAlwaysVisible = false;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                this.wfgLine.EndUpdate();
            }
        }

        // hist graph
        // ---------------------------------------------------------------------------------------
        private void setupHistGraph()
        {
            try
            {
                // Uses the same batched-update and finally pattern as setupLineGraph.
                this.wfgHist.ImmediateUpdates = false;
                this.wfgHist.BeginUpdate();

                // Removes old plots in reverse order; the new plots are added inside the attribute
                // loop below.
                for (int i = (this.wfgHist.Plots.Count - 1); i >= 0; i--)
                {
                    this.wfgHist.Plots.Remove(this.wfgHist.Plots[i]);
                }
                this.p_HistPlotCore = null;
                this.p_HistPlotThreshold = null;
                this.p_HistPlotSkinTemp = null;
                this.p_HistPlotSkinOffset = null;

                // Creating new plot objects discards any previous histogram data.
                this.p_HistPlotCore = new WaveformPlot();
                this.p_HistPlotThreshold = new WaveformPlot();
                this.p_HistPlotSkinTemp = new WaveformPlot();
                this.p_HistPlotSkinOffset = new WaveformPlot();

                // Disables the colour generator and the built-in interaction, as for the line
                // graph.
                this.wfgHist.TabStop = false;
                this.wfgHist.UseColorGenerator = false;
                this.wfgHist.PlotAreaColor = System.Drawing.Color.White;
                this.wfgHist.InteractionMode = GraphInteractionModes.None;
                this.wfgHist.ZoomAnimation = false;
                this.wfgHist.SelectionColor = Color.LightBlue;

                // set plot attributes
                for (int i = 0; i < 4; i++)
                {
                    WaveformPlot currentPlot = null;
                    switch (i)
                    {
                        case 0:
                            currentPlot = this.p_HistPlotCore;
                            break;
                        case 1:
                            currentPlot = this.p_HistPlotThreshold;
                            break;
                        case 2:
                            currentPlot = this.p_HistPlotSkinTemp;
                            break;
                        case 3:
                            currentPlot = this.p_HistPlotSkinOffset;
                            break;
                    }
                    // Each histogram plot holds up to MAX_NUM_HIST_POINTS values; the bins are
                    // drawn as 5-wide lines to the base with no connecting line, which gives a
                    // bar-chart look.
                    currentPlot.HistoryCapacity = MAX_NUM_HIST_POINTS;
                    // Bars are drawn with the LineToBase settings, so the colours below are set on
                    // LineToBaseColor rather than LineColor.
                    currentPlot.LineToBaseStyle = LineStyle.Solid;
                    currentPlot.LineToBaseWidth = 5.0F;
                    currentPlot.FillMode = PlotFillMode.ToBase;
                    currentPlot.FillToBaseStyle = FillStyle.None;
                    currentPlot.LineStyle = LineStyle.None;
                    // Each plot is added only after it has been configured, unlike the line graph,
                    // which adds its plots before setting attributes.
                    this.wfgHist.Plots.Add(currentPlot);
                }
                // Bar colours match the line plots, so the check-box colours work as a legend in
                // both modes.
                this.p_HistPlotCore.LineToBaseColor = System.Drawing.Color.DarkBlue;
                this.p_HistPlotThreshold.LineToBaseColor = System.Drawing.Color.DarkRed;
                this.p_HistPlotSkinTemp.LineToBaseColor = System.Drawing.Color.DarkGreen;
                this.p_HistPlotSkinOffset.LineToBaseColor = System.Drawing.Color.DarkOrange;

                // The x axis here is temperature and the y axis is a count, the reverse of the
                // line graph.
                this.setTempScaleOnHistXAxis();
                
                this.p_HistPlotCore.YAxis.Caption = "Number of Screenings";

                // Range editing shows two decimals for temperatures and none for counts.
                this.p_HistPlotCore.XAxis.EditRangeNumericFormatMode = NumericFormatMode.CreateSimpleDoubleMode(2);
                this.p_HistPlotCore.YAxis.EditRangeNumericFormatMode = NumericFormatMode.CreateSimpleDoubleMode(0);

                // Major ticks fall every whole degree on x and every whole count on y, with minor
                // ticks hidden.
                this.p_HistPlotCore.XAxis.AutoSpacing = false;
                this.p_HistPlotCore.XAxis.MajorDivisions.Base = 0;
                this.p_HistPlotCore.XAxis.MajorDivisions.Interval = 1;
                this.p_HistPlotCore.XAxis.MajorDivisions.LabelFormat = new FormatString(FormatStringMode.Numeric, "0.0");

                // make x minor tick marks invisible
                this.p_HistPlotCore.XAxis.MinorDivisions.TickVisible = false;

                this.p_HistPlotCore.YAxis.AutoSpacing = false;
                this.p_HistPlotCore.YAxis.MajorDivisions.Base = 0;
                this.p_HistPlotCore.YAxis.MajorDivisions.Interval = 1;
                this.p_HistPlotCore.YAxis.MajorDivisions.LabelFormat = new FormatString(FormatStringMode.Numeric, "0");

                // make y minor tick marks invisible
                this.p_HistPlotCore.YAxis.MinorDivisions.TickVisible = false;

                // Axes stay fixed until btnZoomOutFull_Click autoscales them to the data.
                this.p_HistPlotCore.XAxis.Mode = AxisMode.Fixed;
                this.p_HistPlotCore.YAxis.Mode = AxisMode.Fixed;

                // make x & y axes end labels invisible
                this.p_HistPlotCore.XAxis.EndLabelsAlwaysVisible = false;
                this.p_HistPlotCore.YAxis.EndLabelsAlwaysVisible = false;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                this.wfgHist.EndUpdate();
            }
        }

        // temperature scale
        // ---------------------------------------------------------------------------------------
        private void setTempScaleOnHistXAxis()
        {
            try
            {
                // The caption uses the current degree string, so PlotAllLists calls this again
                // before each replot to follow unit changes.
                this.p_HistPlotCore.XAxis.Caption = "Temperature " + uUtility.g_DegreeString;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // temperature scale
        // ---------------------------------------------------------------------------------------
        private void setTempScaleOnLineYAxis()
        {
            try
            {
                // Same as for the histogram, but on the line graph's y axis.
                this.p_LinePlotCore.YAxis.Caption = "Temperature " + uUtility.g_DegreeString;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // set visibility of plots
        // ---------------------------------------------------------------------------------------
        private void setGraphPlotsVisibility()
        {
            try
            {
                // set the visibility of core, threshold, & skin plots
                if (pTsHist.g_PlotType == pTsHist.E_PlotType.lineProf)
                {
                    // Returns early if the graph has no plots yet, which guards against being
                    // called before setupLineGraph has populated it.
                    if (this.wfgLine.Plots.Count == 0)
                    {
                        return;
                    }
                    // Applies the four pTsHist visibility flags in one redraw.
                    this.wfgLine.BeginUpdate();
                    this.p_LinePlotCore.Visible = pTsHist.g_ShowCore;
                    this.p_LinePlotThreshold.Visible = pTsHist.g_ShowThreshold;
                    this.p_LinePlotSkinTemp.Visible = pTsHist.g_ShowSkinTemp;
                    this.p_LinePlotSkinOffset.Visible = pTsHist.g_ShowSkinOffset;
                    this.wfgLine.EndUpdate();
                }
                else
                {
                    // The histogram branch applies the same flags to the bar plots.
                    if (this.wfgHist.Plots.Count == 0)
                    {
                        return;
                    }
                    this.wfgHist.BeginUpdate();
                    this.p_HistPlotCore.Visible = pTsHist.g_ShowCore;
                    this.p_HistPlotThreshold.Visible = pTsHist.g_ShowThreshold;
                    this.p_HistPlotSkinTemp.Visible = pTsHist.g_ShowSkinTemp;
                    this.p_HistPlotSkinOffset.Visible = pTsHist.g_ShowSkinOffset;
                    this.wfgHist.EndUpdate();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // line graph
        // ---------------------------------------------------------------------------------------
        private void btnLineProfile_Click(System.Object sender, System.EventArgs e)
        {
            // Both the toolbar button and the context menu item end here, with setPlotType doing
            // the work.
            setPlotType(pTsHist.E_PlotType.lineProf);
        }

        // hist graph
        // ---------------------------------------------------------------------------------------
        private void btnHistogram_Click(System.Object sender, System.EventArgs e)
        {
            setPlotType(pTsHist.E_PlotType.histogram);
        }

        // set plot type
        // ---------------------------------------------------------------------------------------
        private void setPlotType(pTsHist.E_PlotType newPlotType_)
        {
            try
            {
                // Stores the plot type globally first, because setGraphVisibility,
                // setGraphPlotsVisibility and plotListsInRange all read pTsHist.g_PlotType rather
                // than the argument.
                pTsHist.g_PlotType = newPlotType_;

                // update plot type controls
                if (newPlotType_ == pTsHist.E_PlotType.lineProf)
                {
                    // Keeps the toolbar and context-menu check marks in step for both plot types.
                    this.btnLineProfile.Checked = true;
                    this.btnHistogram.Checked = false;
                    this.cmsLineProfile.Checked = true;
                    this.cmsHistogram.Checked = false;
                }
                else
                {
                    this.btnHistogram.Checked = true;
                    this.btnLineProfile.Checked = false;
                    this.cmsHistogram.Checked = true;
                    this.cmsLineProfile.Checked = false;
                }

                // Switches which graph is visible, then applies the data check boxes to the newly
                // shown graph's plots.
                this.setGraphVisibility();
                this.setGraphPlotsVisibility();

                // enable or disable the cursors and cursor frame
                if (newPlotType_ == pTsHist.E_PlotType.lineProf)
                {
                    // The selected-screening panel and cursor buttons apply only to the line
                    // profile, so they are disabled for the histogram.
                    this.grpScreeningSelected.Enabled = true;
                    this.btnCursorLeftFull.Enabled = true;
                    this.btnCursorLeft.Enabled = true;
                    this.btnCursorRight.Enabled = true;
                    this.btnCursorRightFull.Enabled = true;
                }
                else
                {
                    this.grpScreeningSelected.Enabled = false;
                    this.btnCursorLeftFull.Enabled = false;
                    this.btnCursorLeft.Enabled = false;
                    this.btnCursorRight.Enabled = false;
                    this.btnCursorRightFull.Enabled = false;
                }

                // if there is data, then plot in the new mode
                if (pTsHist.g_FileIsOpen)
                {
                    // Replots only if the target graph lacks the current data. For example, after
                    // opening a file in line mode, the first switch to histogram plots it, and
                    // later switches back and forth reuse both graphs.
                    if (pTsHist.g_PlotType == pTsHist.E_PlotType.lineProf)
                    {
                        // PlotAllLists(false) keeps the other graph's data flag set, so switching
                        // back costs nothing.
                        if (! this.p_LineHasNewData)
                        {
                            this.PlotAllLists(false);
                        }
                    }
                    else
                    {
                        if (! this.p_HistHasNewData)
                        {
                            this.PlotAllLists(false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // plot lists in range
        // ---------------------------------------------------------------------------------------
        private void plotListsInRange()
        {
            // Copies the range's slice of the pTsHist lists into arrays, computes per-series
            // statistics, and plots either four line profiles or four histograms. A progress form
            // with cancel runs across three steps, and every MIL object is freed in the finally
            // block.
            int numPts = 0;
            int tempNumItems = 0;
            float[] coreSGL = null;
            float[] thresholdSGL = null;
            float[] skinTempSGL = null;
            float[] skinOffsetSGL = null;
            int[] screenResultArray = null;

            MIL_ID coreMIL = MIL.M_NULL;
            MIL_ID thresholdMIL = MIL.M_NULL;
            MIL_ID skinTempMIL = MIL.M_NULL;
            MIL_ID skinOffsetMIL = MIL.M_NULL;
            MIL_ID scaledCoreMIL = MIL.M_NULL;
            MIL_ID scaledThresholdMIL = MIL.M_NULL;
            MIL_ID scaledSkinTempMIL = MIL.M_NULL;
            MIL_ID scaledSkinOffsetMIL = MIL.M_NULL;
            bool IsThereNewData = false;
            MIL_ID StatContext = MIL.M_NULL;
            MIL_ID StatResult = MIL.M_NULL;
            MIL_ID Histo_Result = MIL.M_NULL;
            double[] vHistogram = null;
            // Single-element arrays receive the histogram's first-bin and step results from MIL.
            MIL_INT[] nMinBin = new MIL_INT[1];
            MIL_INT[] nStep = new MIL_INT[1];
            double[] coreXValues = null;
            double[] thresholdXValues = null;
            double[] skinTempXValues = null;
            double[] skinOffsetXValues = null;
            // dBase and dInterval give the x value of the first histogram bar and the spacing
            // between bars.
            double dBase = 0;
            double dInterval = 0;

            // make up the new lists using dynamic arrays
            try
            {
                // The file is treated as closed while plotting. When DoEvents pumps messages,
                // handlers that check this flag show "no file" messages instead of starting
                // another plot, and the finally block sets it back to true on every exit.
                pTsHist.g_FileIsOpen = false;
                // Shows the progress form with a range of 0 to 3, advanced after selection, after
                // statistics and after plotting.
                pProgress.ShowformInvoke("Graphing Screening History", true, false, 0, 3, 0);
                // DoEvents lets the progress form paint and its cancel button register before the
                // flag is checked.
                Application.DoEvents();
                // A cancel is consumed by resetting the flag, so the next operation does not see
                // it.
                if (pProgress.g_OperationWasCanceled)
                {
                    pProgress.g_OperationWasCanceled = false;
                    return;
                }
                pProgress.SetValueInvoke(1);

                // determine the index numbers of the data within range
                if (pTsHist.g_RangeStart != pTsHist.g_FileDateStart || pTsHist.g_RangeEnd != pTsHist.g_FileDateEnd)
                {
                    // A narrowed range needs a linear search for its bounds; a range equal to the
                    // file's full span takes the else branch and copies everything from index 0.
                    this.p_RangeStartIndex = -1;
                    int rangeEndIndex = -1;
                    // Example: for screenings at 10:00, 11:00, 12:00 and 13:00 and a range from
                    // 10:30 to 12:30, the start index becomes 1 and the end index 2, which gives 2
                    // items.
                    for (int i = 0; i < pTsHist.List_ScreenDate.Count(); i++)
                    {
                        // The start index is the first entry at or after the range start.
                        if (p_RangeStartIndex == -1 && pTsHist.List_ScreenDate[i] >= pTsHist.g_RangeStart)
                        {
                            p_RangeStartIndex = i;
                        }
                        // After the start is found, every later entry at or before the range end
                        // moves the end index forward, so with sorted dates it ends on the last
                        // entry in range.
                        if (p_RangeStartIndex != -1 && pTsHist.List_ScreenDate[i] <= pTsHist.g_RangeEnd)
                        {
                            rangeEndIndex = i;
                        }
                    }

                    // if range end is not set, then there is no data in the range
                    if (rangeEndIndex != -1)
                    {
                        // Inclusive count, end minus start plus one.
                        tempNumItems = rangeEndIndex - p_RangeStartIndex + 1;
                        coreSGL = new float[tempNumItems];
                        thresholdSGL = new float[tempNumItems];
                        skinTempSGL = new float[tempNumItems];
                        skinOffsetSGL = new float[tempNumItems];
                        screenResultArray = new int[tempNumItems];

                        // Each list is converted to an array and the range slice copied out. The
                        // five parallel lists must have equal lengths, or the copy fails.
                        Array.Copy(pTsHist.List_Core.ToArray<float>(), p_RangeStartIndex, coreSGL, 0, tempNumItems);
                        Array.Copy(pTsHist.List_Threshold.ToArray<float>(), p_RangeStartIndex, thresholdSGL, 0, tempNumItems);
                        Array.Copy(pTsHist.List_SkinTemp.ToArray<float>(), p_RangeStartIndex, skinTempSGL, 0, tempNumItems);
                        Array.Copy(pTsHist.List_SkinOffset.ToArray<float>(), p_RangeStartIndex, skinOffsetSGL, 0, tempNumItems);
                        Array.Copy(pTsHist.List_ScreenResult.ToArray(), p_RangeStartIndex, screenResultArray, 0, tempNumItems);
                        // Marks that arrays were filled, which enables the plotting block below.
                        IsThereNewData = true;
                    }
                    else
                    {
                        // When the range holds no data but the file does, the current graph is
                        // rebuilt empty, the user is told, and the method returns. The finally
                        // block still closes the progress form and sets the open flag.
                        if (pTsHist.List_ScreenResult.Count > 0)
                        {
                            if (pTsHist.g_PlotType == pTsHist.E_PlotType.lineProf)
                            {
                                this.setupLineGraph();
                            }
                            else
                            {
                                this.setupHistGraph();
                            }
                            this.setGraphPlotsVisibility();
                            // The message follows the graph reset so the user sees the emptied
                            // graph behind it.
                            uUtility.ShowInfoMessage("There is no screening data within this date and time range.", "Plot Screening History Range");
                            return;
                        }
                    }
                }
                else
                {
                    // Full-range path: the range starts at index 0 and its size is the whole list
                    // length.
                    p_RangeStartIndex = 0;
                    tempNumItems = pTsHist.List_ScreenDate.Count();
                    coreSGL = new float[tempNumItems];
                    thresholdSGL = new float[tempNumItems];
                    skinTempSGL = new float[tempNumItems];
                    skinOffsetSGL = new float[tempNumItems];
                    screenResultArray = new int[tempNumItems];

                    // This overload copies from index 0 of both arrays.
                    Array.Copy(pTsHist.List_Core.ToArray<float>(), coreSGL, tempNumItems);
                    Array.Copy(pTsHist.List_Threshold.ToArray<float>(), thresholdSGL, tempNumItems);
                    Array.Copy(pTsHist.List_SkinTemp.ToArray<float>(), skinTempSGL, tempNumItems);
                    Array.Copy(pTsHist.List_SkinOffset.ToArray<float>(), skinOffsetSGL, tempNumItems);
                    Array.Copy(pTsHist.List_ScreenResult.ToArray(), screenResultArray, tempNumItems);
                    IsThereNewData = true;
                }

                // calculate statistics
                MIL.MbufAlloc1d(uMil.g_milSystem, (MIL_INT)(coreSGL.Count()), 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref coreMIL);
                // Each series goes into its own one-dimensional 32-bit float MIL buffer, sized
                // from the core array, since all five arrays share the same length.
                MIL.MbufPut(coreMIL, coreSGL);
                // A single statistics context and a single result buffer are reused for all four
                // series; each calculation overwrites the previous results before they are read
                // back.
                MIL.MimAlloc(uMil.g_milSystem, 16L, MIL.M_DEFAULT, ref StatContext);
                MIL.MimControl(StatContext, 2509L, MIL.M_ENABLE);
                MIL.MimControl(StatContext, 2510L, MIL.M_ENABLE);
                MIL.MimAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, 281474976710656L, ref StatResult);
                // The two values read back are stored in the p_...Mean and p_...StdDev fields,
                // which DisplayScreeningRangeResults shows after unit conversion.
                MIL.MimStatCalculate(StatContext, coreMIL, StatResult, MIL.M_DEFAULT);
                MIL.MimGetResult(StatResult, 343597386189L, ref p_CoreMean);
                MIL.MimGetResult(StatResult, 343597386190L, ref p_CoreStdDev);

                // Repeats the statistics for the threshold series using the same context and
                // result buffer.
                MIL.MbufAlloc1d(uMil.g_milSystem, (MIL_INT)(coreSGL.Count()), 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref thresholdMIL);
                MIL.MbufPut(thresholdMIL, thresholdSGL);
                MIL.MimStatCalculate(StatContext, thresholdMIL, StatResult, MIL.M_DEFAULT);
                MIL.MimGetResult(StatResult, 343597386189L, ref p_ThresholdMean);
                MIL.MimGetResult(StatResult, 343597386190L, ref p_ThresholdStdDev);

                MIL.MbufAlloc1d(uMil.g_milSystem, (MIL_INT)(coreSGL.Count()), 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref skinTempMIL);
                MIL.MbufPut(skinTempMIL, skinTempSGL);
                MIL.MimStatCalculate(StatContext, skinTempMIL, StatResult, MIL.M_DEFAULT);
                MIL.MimGetResult(StatResult, 343597386189L, ref p_SkinTempMean);
                MIL.MimGetResult(StatResult, 343597386190L, ref p_SkinTempStdDev);

                MIL.MbufAlloc1d(uMil.g_milSystem, (MIL_INT)(coreSGL.Count()), 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref skinOffsetMIL);
                MIL.MbufPut(skinOffsetMIL, skinOffsetSGL);
                MIL.MimStatCalculate(StatContext, skinOffsetMIL, StatResult, MIL.M_DEFAULT);
                MIL.MimGetResult(StatResult, 343597386189L, ref p_SkinOffsetMean);
                MIL.MimGetResult(StatResult, 343597386190L, ref p_SkinOffsetStdDev);

                // Second cancel checkpoint, after statistics and before plotting.
                Application.DoEvents();
                if (pProgress.g_OperationWasCanceled)
                {
                    pProgress.g_OperationWasCanceled = false;
                    return;
                }
                pProgress.SetValueInvoke(2);

                // plot the data
                if (IsThereNewData)
                {
                    // These arrays hold converted y values for the line plot and are sized to the
                    // range. Despite their names, they are not x coordinates.
                    coreXValues = new double[coreSGL.Count()];
                    thresholdXValues = new double[coreSGL.Count()];
                    skinTempXValues = new double[coreSGL.Count()];
                    skinOffsetXValues = new double[coreSGL.Count()];

                    // In line mode each raw float is converted from metric to the current display
                    // units before plotting.
                    if (pTsHist.g_PlotType == pTsHist.E_PlotType.lineProf)
                    {
                        for (int ptNum = 0; ptNum < coreSGL.Count(); ptNum++)
                        {
                            // Absolute temperatures use the full temperature conversion.
                            coreXValues[ptNum] = uUtility.MetricToCurrUnits_Temp(coreSGL[ptNum]);
                            thresholdXValues[ptNum] = uUtility.MetricToCurrUnits_Temp(thresholdSGL[ptNum]);
                            skinTempXValues[ptNum] = uUtility.MetricToCurrUnits_Temp(skinTempSGL[ptNum]);
                            // The skin offset is a difference, so it uses the delta conversion,
                            // which has no zero-point shift; for example, a 1.0 °C offset becomes
                            // 1.8 °F, not 33.8 °F.
                            skinOffsetXValues[ptNum] = uUtility.MetricToCurrUnits_TempDelta(skinOffsetSGL[ptNum]);
                        }

                        this.wfgLine.BeginUpdate();
                        // PlotY with start 0 and increment 1 puts point i at x = i, so x is a
                        // screening index within the range, which the cursor code depends on.
                        this.p_LinePlotCore.PlotY(coreXValues, 0, 1);
                        this.p_LinePlotThreshold.PlotY(thresholdXValues, 0, 1);
                        this.p_LinePlotSkinTemp.PlotY(skinTempXValues, 0, 1);
                        this.p_LinePlotSkinOffset.PlotY(skinOffsetXValues, 0, 1);
                        this.wfgLine.EndUpdate();
                        // Records that the line graph now holds this data, so setPlotType can skip
                        // replotting it.
                        p_LineHasNewData = true;
                    }
                    else
                    {
                        // Uses up to 100 bins, or one bin per screening for fewer than 100; for
                        // example, 37 screenings give 37 bins and 5000 give 100.
                        if (coreSGL.Count() < 100)
                        {
                            numPts = coreSGL.Count();
                        }
                        else
                        {
                            numPts = 100;
                        }
                        // One array receives the bin counts for each series in turn.
                        vHistogram = new double[numPts];

                        // Unsigned 16-bit buffers receive the scaled copies of each series,
                        // because the histogram here is built from integer pixel values.
                        MIL.MbufAlloc1d(uMil.g_milSystem, (MIL_INT)(coreSGL.Count()), 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref scaledCoreMIL);
                        MIL.MbufAlloc1d(uMil.g_milSystem, (MIL_INT)(coreSGL.Count()), 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref scaledThresholdMIL);
                        MIL.MbufAlloc1d(uMil.g_milSystem, (MIL_INT)(coreSGL.Count()), 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref scaledSkinTempMIL);
                        MIL.MbufAlloc1d(uMil.g_milSystem, (MIL_INT)(coreSGL.Count()), 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref scaledSkinOffsetMIL);

                        // scale the temperatures to 16 bit values
                        MIL.MimArith(coreMIL, uCal.g_16BitResolution, scaledCoreMIL, 1073783040L);
                        // Each float series is combined with g_16BitResolution and then g_16Bit0
                        // into 16-bit values. The dBase formula below reverses this as (bin -
                        // g_16Bit0) / g_16BitResolution.
                        MIL.MimArith(thresholdMIL, uCal.g_16BitResolution, scaledThresholdMIL, 1073783040L);
                        MIL.MimArith(skinTempMIL, uCal.g_16BitResolution, scaledSkinTempMIL, 1073783040L);
                        MIL.MimArith(skinOffsetMIL, uCal.g_16BitResolution, scaledSkinOffsetMIL, 1073783040L);

                        // The second pass applies g_16Bit0 in place in each scaled buffer.
                        MIL.MimArith(scaledCoreMIL, uCal.g_16Bit0, scaledCoreMIL, 40960L);
                        MIL.MimArith(scaledThresholdMIL, uCal.g_16Bit0, scaledThresholdMIL, 40960L);
                        MIL.MimArith(scaledSkinTempMIL, uCal.g_16Bit0, scaledSkinTempMIL, 40960L);
                        MIL.MimArith(scaledSkinOffsetMIL, uCal.g_16Bit0, scaledSkinOffsetMIL, 40960L);

                        // All four histograms are added within one batched update, which ends at
                        // EndUpdate after the last plot.
                        this.wfgHist.BeginUpdate();

                        // Histogram result buffer with numPts entries, configured before
                        // MimHistogram fills it from the scaled core buffer.
                        MIL.MimAllocResult(uMil.g_milSystem, (MIL_INT)numPts, 8192L, ref Histo_Result);
                        MIL.MimControl(Histo_Result, 400L, (MIL_INT)2);
                        MIL.MimHistogram(scaledCoreMIL, Histo_Result);
                        // Reads the bin counts, then the first bin value and the step, which give
                        // the position and spacing of the bars.
                        MIL.MimGetResult1d(Histo_Result, 0, numPts, 343597383680L, vHistogram);
                        MIL.MimGetResult(Histo_Result, 549755813991L, nMinBin);
                        MIL.MimGetResult(Histo_Result, 549755813992L, nStep);
                        // First bar position: the bin value minus g_16Bit0, divided by
                        // g_16BitResolution, then converted to display units. For example, with a
                        // resolution of 100 and a zero of 1000, bin 4700 maps to 37.0.
                        dBase = uUtility.MetricToCurrUnits_Temp((double)(nMinBin[0] - (MIL_INT)uCal.g_16Bit0) / uCal.g_16BitResolution);
                        // Bar spacing: the step divided by numPts - 1 (the added and subtracted
                        // g_16Bit0 cancel out), divided by the resolution, then converted as a
                        // delta. For example, step 495 over 100 bins at resolution 100 gives 0.05.
                        dInterval = uUtility.MetricToCurrUnits_TempDelta(((double)nStep[0] / (numPts - 1) + uCal.g_16Bit0 - uCal.g_16Bit0) / uCal.g_16BitResolution);
                        // Draws bar i at dBase + i * dInterval.
                        this.p_HistPlotCore.PlotY(vHistogram, dBase, dInterval);
                        // The result buffer is freed and nulled after each series so the next
                        // allocation can reuse the variable and the finally block does not free it
                        // twice.
                        if (Histo_Result != MIL.M_NULL)
                        {
                            MIL.MimFree(Histo_Result);
                            Histo_Result = MIL.M_NULL;
                        }

                        // The same histogram sequence is repeated for the threshold series.
                        MIL.MimAllocResult(uMil.g_milSystem, (MIL_INT)numPts, 8192L, ref Histo_Result);
                        MIL.MimControl(Histo_Result, 400L, (MIL_INT)2);
                        MIL.MimHistogram(scaledThresholdMIL, Histo_Result);
                        // Bin counts overwrite the shared vHistogram array, which is safe because
                        // PlotY has already taken the previous series.
                        MIL.MimGetResult(Histo_Result, 343597383680L, vHistogram);
                        MIL.MimGetResult(Histo_Result, 549755813991L, nMinBin);
                        MIL.MimGetResult(Histo_Result, 549755813992L, nStep);
                        dBase = uUtility.MetricToCurrUnits_Temp((double)(nMinBin[0] - (MIL_INT)uCal.g_16Bit0) / uCal.g_16BitResolution);
                        dInterval = uUtility.MetricToCurrUnits_TempDelta(((double)nStep[0] / (numPts - 1) + uCal.g_16Bit0 - uCal.g_16Bit0) / uCal.g_16BitResolution);
                        this.p_HistPlotThreshold.PlotY(vHistogram, dBase, dInterval);
                        if (Histo_Result != MIL.M_NULL)
                        {
                            MIL.MimFree(Histo_Result);
                            Histo_Result = MIL.M_NULL;
                        }
            
                        MIL.MimAllocResult(uMil.g_milSystem, (MIL_INT)numPts, 8192L, ref Histo_Result);
                        MIL.MimControl(Histo_Result, 400L, (MIL_INT)2);
                        MIL.MimHistogram(scaledSkinTempMIL, Histo_Result);
                        MIL.MimGetResult(Histo_Result, 343597383680L, vHistogram);
                        MIL.MimGetResult(Histo_Result, 549755813991L, nMinBin);
                        MIL.MimGetResult(Histo_Result, 549755813992L, nStep);
                        dBase = uUtility.MetricToCurrUnits_Temp((double)(nMinBin[0] - (MIL_INT)uCal.g_16Bit0) / uCal.g_16BitResolution);
                        dInterval = uUtility.MetricToCurrUnits_TempDelta(((double)nStep[0] / (numPts - 1) + uCal.g_16Bit0 - uCal.g_16Bit0) / uCal.g_16BitResolution);
                        this.p_HistPlotSkinTemp.PlotY(vHistogram, dBase, dInterval);
                        if (Histo_Result != MIL.M_NULL)
                        {
                            MIL.MimFree(Histo_Result);
                            Histo_Result = MIL.M_NULL;
                        }
            
                        MIL.MimAllocResult(uMil.g_milSystem, (MIL_INT)numPts, 8192L, ref Histo_Result);
                        MIL.MimControl(Histo_Result, 400L, (MIL_INT)2);
                        MIL.MimHistogram(scaledSkinOffsetMIL, Histo_Result);
                        MIL.MimGetResult(Histo_Result, 343597383680L, vHistogram);
                        MIL.MimGetResult(Histo_Result, 549755813991L, nMinBin);
                        MIL.MimGetResult(Histo_Result, 549755813992L, nStep);
                        // Skin offset is a difference, so even its base uses the delta conversion.
                        dBase = uUtility.MetricToCurrUnits_TempDelta((double)(nMinBin[0] - (MIL_INT)uCal.g_16Bit0) / uCal.g_16BitResolution);
                        dInterval = uUtility.MetricToCurrUnits_TempDelta(((double)nStep[0] / (numPts - 1) + uCal.g_16Bit0 - uCal.g_16Bit0) / uCal.g_16BitResolution);
                        this.p_HistPlotSkinOffset.PlotY(vHistogram, dBase, dInterval);
                        // The last result buffer is not freed here; the finally block releases it.
                        this.wfgHist.EndUpdate();
                        // Records that the histogram graph holds this data.
                        p_HistHasNewData = true;
                    }
                }
                
                // update range statistics
                Application.DoEvents();
                // Third cancel checkpoint; a cancel here skips updating the counts, so
                // p_RangeScreenings and p_RangeFails keep their previous values.
                if (pProgress.g_OperationWasCanceled)
                {
                    pProgress.g_OperationWasCanceled = false;
                    return;
                }
                pProgress.SetValueInvoke(3);
                // Marks the file as open again; the finally block repeats this for the exit paths
                // that skip this line.
                pTsHist.g_FileIsOpen = true;

                // calculate number of screenings and fails
                p_RangeScreenings = tempNumItems;
                // Counts entries with result code 2; displayLineCursorValues shows code 2 as FAIL
                // and code 1 as PASS.
                this.p_RangeFails = 0;
                foreach (int result in screenResultArray)
                {
                    if (result == 2)
                    {
                        p_RangeFails += 1;
                    }
                }
            }
            catch ( Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                // Runs on every exit, including cancel, the empty-range return and exceptions, so
                // the progress form is always closed.
                pProgress.CloseformInvoke();
                // Restores the open flag cleared at the start of the method.
                pTsHist.g_FileIsOpen = true;

                // Each MIL buffer is freed only if it was allocated; buffers for the other plot
                // type remain M_NULL and are skipped.
                if (coreMIL != MIL.M_NULL)
                {
                    MIL.MbufFree(coreMIL);
                }
                if (thresholdMIL != MIL.M_NULL)
                {
                    MIL.MbufFree(thresholdMIL);
                }
                if (skinTempMIL != MIL.M_NULL)
                {
                    MIL.MbufFree(skinTempMIL);
                }
                if (skinOffsetMIL != MIL.M_NULL)
                {
                    MIL.MbufFree(skinOffsetMIL);
                }
                if (scaledCoreMIL != MIL.M_NULL)
                {
                    MIL.MbufFree(scaledCoreMIL);
                }
                if (scaledThresholdMIL != MIL.M_NULL)
                {
                    MIL.MbufFree(scaledThresholdMIL);
                }
                if (scaledSkinTempMIL != MIL.M_NULL)
                {
                    MIL.MbufFree(scaledSkinTempMIL);
                }
                if (scaledSkinOffsetMIL != MIL.M_NULL)
                {
                    MIL.MbufFree(scaledSkinOffsetMIL);
                }
                if (StatResult != MIL.M_NULL)
                {
                    MIL.MimFree(StatResult);
                }
                if (StatContext != MIL.M_NULL)
                {
                    MIL.MimFree(StatContext);
                }
                // Frees the last histogram result buffer, or one left allocated by an exception
                // partway through.
                if (Histo_Result != MIL.M_NULL)
                {
                    MIL.MimFree(Histo_Result);
                }
            }
        }

        // generate line and hist plots
        // ---------------------------------------------------------------------------------------
        public void PlotAllLists(Boolean newData_)
        {
            try
            {
                // Clears the current graph's data, refreshes its temperature caption to the
                // current units, and rebuilds from the lists.
                if (pTsHist.g_PlotType == pTsHist.E_PlotType.lineProf)
                {
                    this.wfgLine.ClearData();
                    this.setTempScaleOnLineYAxis();
                    this.displayLineCursorValues();
                    // After plotting, the cursor panel is refreshed, because p_RangeStartIndex and
                    // p_RangeScreenings may have changed.
                    this.plotListsInRange();
                    this.displayLineCursorValues();
                    // With new data, the histogram is marked stale so the next switch to it
                    // replots; a plain plot-type switch passes false and leaves the flag alone.
                    if (newData_)
                    {
                        this.p_HistHasNewData = false;
                    }
                }
                else
                {
                    this.wfgHist.ClearData();
                    this.setTempScaleOnHistXAxis();
                    this.plotListsInRange();
                    if (newData_)
                    {
                        this.p_LineHasNewData = false;
                    }
                }
                // Fits both axes to the new data and returns the graph to cursor mode.
                this.btnZoomOutFull_Click(null, null);
                // Refreshes the statistics labels from the values that plotListsInRange just
                // stored.
                this.DisplayScreeningRangeResults();

                // Records the units the graph was drawn in.
                pTsHist.g_GraphUnits = pUserPref.g_Units;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // display screening range results
        // ---------------------------------------------------------------------------------------
        public void DisplayScreeningRangeResults()
        {
            // With no file open, every count and statistic label is blanked; the degree labels
            // below are updated in both cases.
            if (!pTsHist.g_FileIsOpen)
            {
                this.lblScreenings.Text = "";
                this.lblPasses.Text = "";
                this.lblFails.Text = "";
                this.lblPassPercent.Text = "";
                this.lblFailPercent.Text = "";
                this.lblBodyCoreMean.Text = "";
                this.lblBodyCoreStdDev.Text = "";
                this.lblThreshMean.Text = "";
                this.lblThreshStdDev.Text = "";
                this.lblSkinTempMean.Text = "";
                this.lblSkinTempStdDev.Text = "";
                this.lblSkinOffsetMean.Text = "";
                this.lblSkinOffsetStdDev.Text = "";
            }
            else
            {
                // The format inserts group separators; for example, 533460 shows as "533,460".
                this.lblScreenings.Text = p_RangeScreenings.ToString(",###,##0");
                this.lblPasses.Text = (p_RangeScreenings - p_RangeFails).ToString(",###,##0");
                this.lblFails.Text = p_RangeFails.ToString(",###,##0");
                // Percentages are computed from the range counts; for example, 1000 screenings
                // with 23 fails show "(97.7 %)" and "(2.3 %)".
                this.lblPassPercent.Text = "(" + (100.0 * ((double)(p_RangeScreenings - p_RangeFails) / (double)p_RangeScreenings)).ToString("0.0") + " %)";
                this.lblFailPercent.Text = "(" + (100.0 * ((double)p_RangeFails / (double)p_RangeScreenings)).ToString("0.0") + " %)";
                // Means are absolute temperatures and use the full conversion; standard deviations
                // are spreads and use the delta conversion.
                this.lblBodyCoreMean.Text = uUtility.MetricToCurrUnits_Temp(p_CoreMean).ToString("0.0");
                this.lblBodyCoreStdDev.Text = uUtility.MetricToCurrUnits_TempDelta(p_CoreStdDev).ToString("0.0");
                this.lblThreshMean.Text = uUtility.MetricToCurrUnits_Temp(p_ThresholdMean).ToString("0.0");
                this.lblThreshStdDev.Text = uUtility.MetricToCurrUnits_TempDelta(p_ThresholdStdDev).ToString("0.0");
                this.lblSkinTempMean.Text = uUtility.MetricToCurrUnits_Temp(p_SkinTempMean).ToString("0.0");
                this.lblSkinTempStdDev.Text = uUtility.MetricToCurrUnits_TempDelta(p_SkinTempStdDev).ToString("0.0");
                // The skin offset mean is itself a difference, so unlike the other means it is
                // converted as a delta.
                this.lblSkinOffsetMean.Text = uUtility.MetricToCurrUnits_TempDelta(p_SkinOffsetMean).ToString("0.0");
                this.lblSkinOffsetStdDev.Text = uUtility.MetricToCurrUnits_TempDelta(p_SkinOffsetStdDev).ToString("0.0");
            }
            // The degree labels follow the current unit string, including the ones in the
            // selected-screening panel.
            lblDegreeMeanBC.Text = uUtility.g_DegreeString;
            lblDegreeMeanFT.Text = uUtility.g_DegreeString;
            lblDegreeMeanST.Text = uUtility.g_DegreeString;
            lblDegreeMeanSO.Text = uUtility.g_DegreeString;
            lblDegreeStdDevBC.Text = uUtility.g_DegreeString;
            lblDegreeStdDevFT.Text = uUtility.g_DegreeString;
            lblDegreeStdDevST.Text = uUtility.g_DegreeString;
            lblDegreeStdDevSO.Text = uUtility.g_DegreeString;
            lblDegreeBC.Text = uUtility.g_DegreeString;
            lblDegreeFT.Text = uUtility.g_DegreeString;
            lblDegreeST.Text = uUtility.g_DegreeString;
            lblDegreeSO.Text = uUtility.g_DegreeString;
        }

        // graph menu and tools operations
        // ---------------------------------------------------------------------------------------
        private void uncheckAllButtons()
        {
            // Clears only the mode buttons (select, pan, zoom in); zoom out and zoom out full
            // never stay checked.
            this.btnCursor.Checked = false;
            this.btnPan.Checked = false;
            this.btnZoomIn.Checked = false;

            this.cmsCursor.Checked = false;
            this.cmsPan.Checked = false;
            this.cmsZoomIn.Checked = false;
        }

        /// <summary>
        /// Select mode turns off the graph's own mouse interaction, so left clicks and drags reach
        /// the PlotAreaMouseDown and PlotAreaMouseMove handlers that move the cursor.
        /// </summary>
        private void btnCursor_Click(System.Object sender, System.EventArgs e)
        {
            this.uncheckAllButtons();
            if (pTsHist.g_PlotType == pTsHist.E_PlotType.lineProf)
            {
                // Only the visible graph's mode changes; the hidden graph keeps whatever mode it
                // had.
                this.wfgLine.InteractionModeDefault = GraphDefaultInteractionMode.None;
            }
            else
            {
                this.wfgHist.InteractionModeDefault = GraphDefaultInteractionMode.None;
            }
            this.btnCursor.Checked = true;
            this.cmsCursor.Checked = true;
        }

        /// <summary>
        /// Lets the graph draw a zoom rectangle in both x and y; wfgLine_Zoom returns to select
        /// mode after one zoom.
        /// </summary>
        private void btnZoomIn_Click(System.Object sender, System.EventArgs e)
        {
            if (pTsHist.g_PlotType == pTsHist.E_PlotType.lineProf)
            {
                this.wfgLine.InteractionModeDefault = GraphDefaultInteractionMode.ZoomXY;
            }
            else
            {
                this.wfgHist.InteractionModeDefault = GraphDefaultInteractionMode.ZoomXY;
            }
            // The button state is updated after the graph mode, so both the toolbar and the
            // context menu show zoom in as the active mode.
            this.uncheckAllButtons();
            this.btnZoomIn.Checked = true;
            this.cmsZoomIn.Checked = true;
        }

        /// <summary>
        /// Widens both axes of the visible graph by a quarter of their span on each side, which
        /// makes the visible span 1.5 times larger.
        /// </summary>
        private void btnZoomOut_Click(System.Object sender, System.EventArgs e)
        {
            double deltaValue = 0;

            try
            {
                if (pTsHist.g_PlotType == pTsHist.E_PlotType.lineProf)
                {
                    // Example: an x range of 0 to 100 gives a delta of 25 and a new range of -25
                    // to 125.
                    deltaValue = (this.wfgLine.XAxes[0].Range.Maximum - this.wfgLine.XAxes[0].Range.Minimum) / 4.0;
                    this.wfgLine.XAxes[0].Range = new Range(this.wfgLine.XAxes[0].Range.Minimum - deltaValue, this.wfgLine.XAxes[0].Range.Maximum + deltaValue);

                    deltaValue = (this.wfgLine.YAxes[0].Range.Maximum - this.wfgLine.YAxes[0].Range.Minimum) / 4.0;
                    this.wfgLine.YAxes[0].Range = new Range(this.wfgLine.YAxes[0].Range.Minimum - deltaValue, this.wfgLine.YAxes[0].Range.Maximum + deltaValue);
                }
                else
                {
                    deltaValue = (this.wfgHist.XAxes[0].Range.Maximum - this.wfgHist.XAxes[0].Range.Minimum) / 4.0;
                    this.wfgHist.XAxes[0].Range = new Range(this.wfgHist.XAxes[0].Range.Minimum - deltaValue, this.wfgHist.XAxes[0].Range.Maximum + deltaValue);

                    deltaValue = (this.wfgHist.YAxes[0].Range.Maximum - this.wfgHist.YAxes[0].Range.Minimum) / 4.0;
                    this.wfgHist.YAxes[0].Range = new Range(this.wfgHist.YAxes[0].Range.Minimum - deltaValue, this.wfgHist.YAxes[0].Range.Maximum + deltaValue);
                }
                // Zooming out also returns to select mode.
                this.btnCursor_Click(null, null);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Fits the visible graph's axes to its data and then fixes them.
        /// </summary>
        private void btnZoomOutFull_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (pTsHist.g_PlotType == pTsHist.E_PlotType.lineProf)
                {
                    this.wfgLine.BeginUpdate();
                    // Autoscale computes a fitting range from the data; switching back to Fixed
                    // keeps that range and stops further rescaling.
                    this.p_LinePlotCore.XAxis.Mode = AxisMode.AutoScaleLoose;
                    this.p_LinePlotCore.YAxis.Mode = AxisMode.AutoScaleLoose;
                    this.p_LinePlotCore.XAxis.Mode = AxisMode.Fixed;
                    this.p_LinePlotCore.YAxis.Mode = AxisMode.Fixed;
                    this.wfgLine.EndUpdate();
                }
                else
                {
                    this.wfgHist.BeginUpdate();
                    this.p_HistPlotCore.XAxis.Mode = AxisMode.AutoScaleLoose;
                    this.p_HistPlotCore.YAxis.Mode = AxisMode.AutoScaleLoose;
                    this.p_HistPlotCore.XAxis.Mode = AxisMode.Fixed;
                    this.p_HistPlotCore.YAxis.Mode = AxisMode.Fixed;
                    this.wfgHist.EndUpdate();
                }
                this.btnCursor_Click(null, null);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Lets the user drag the visible graph in both directions; it stays active until another
        /// mode is chosen.
        /// </summary>
        private void btnPan_Click(System.Object sender, System.EventArgs e)
        {
            if (pTsHist.g_PlotType == pTsHist.E_PlotType.lineProf)
            {
                this.wfgLine.InteractionModeDefault = GraphDefaultInteractionMode.PanXY;
            }
            else
            {
                this.wfgHist.InteractionModeDefault = GraphDefaultInteractionMode.PanXY;
            }
            this.uncheckAllButtons();
            this.btnPan.Checked = true;
            this.cmsPan.Checked = true;
        }

        /// <summary>
        /// Fired when the user finishes a zoom on the line graph; going back to select mode makes
        /// zoom in a one-shot tool.
        /// </summary>
        private void wfgLine_Zoom(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            this.uncheckAllButtons();
            this.btnCursor_Click(null, null);
        }

        // mouse wheel - line graph
        // ---------------------------------------------------------------------------------------
        private void wfgLine_PlotAreaMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Mouse-wheel zoom that moves one end of one axis. Ctrl gives a fine step and Shift
            // picks the x axis instead of y.
            double deltaValue = 0;
            double length = 0;
            double newValue = 0;

            try
            {
                // do nothing if wheel was not moved
                if (e.Delta == 0)
                {
                    // A zero delta carries no direction, so nothing changes.
                    return;
                }

                // calculate delta value for zooming
                if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) || (Control.ModifierKeys == (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))
                {
                    // Ctrl, alone or with Shift, uses 1% of the span per wheel notch; otherwise
                    // the step is 4%.
                    deltaValue = 0.01;
                }
                else
                {
                    deltaValue = 0.04;
                }
                // Scrolling toward the user makes the step negative, which moves the chosen axis
                // end down.
                if (e.Delta < 0)
                {
                    deltaValue = -deltaValue;
                }

                if (Control.ModifierKeys == System.Windows.Forms.Keys.Shift || (Control.ModifierKeys == (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))
                {
                    // With Shift held, the x axis changes; the mouse position decides which end
                    // moves.
                    length = this.wfgLine.XAxes[0].Range.Maximum - this.wfgLine.XAxes[0].Range.Minimum;
                    // In the right half, the maximum moves; in the left half, the minimum moves.
                    if (e.X > (this.wfgLine.PlotAreaBounds.Width / 2))
                    {
                        newValue = this.wfgLine.XAxes[0].Range.Maximum + deltaValue * length;
                        // The guard keeps the maximum above the minimum, so a long run of negative
                        // steps cannot invert or collapse the axis.
                        if (newValue > this.wfgLine.XAxes[0].Range.Minimum)
                        {
                            this.wfgLine.XAxes[0].Range = new Range(this.wfgLine.XAxes[0].Range.Minimum, newValue);
                        }
                    }
                    else
                    {
                        newValue = this.wfgLine.XAxes[0].Range.Minimum + deltaValue * length;
                        if (newValue < this.wfgLine.XAxes[0].Range.Maximum)
                        {
                            this.wfgLine.XAxes[0].Range = new Range(newValue, this.wfgLine.XAxes[0].Range.Maximum);
                        }
                    }
                }
                else
                {
                    // Without Shift, the y axis changes. For example, with a range of 30 to 40, a
                    // Ctrl-free upward wheel step in the upper half sets the maximum to 40 + 0.04
                    // × 10 = 40.4.
                    length = this.wfgLine.YAxes[0].Range.Maximum - this.wfgLine.YAxes[0].Range.Minimum;
                    // Mouse positions in the upper half move the maximum; those in the lower half
                    // move the minimum.
                    if (e.Y <= (this.wfgLine.PlotAreaBounds.Height / 2))
                    {
                        newValue = this.wfgLine.YAxes[0].Range.Maximum + deltaValue * length;
                        if (newValue > this.wfgLine.YAxes[0].Range.Minimum)
                        {
                            this.wfgLine.YAxes[0].Range = new Range(this.wfgLine.YAxes[0].Range.Minimum, newValue);
                        }
                    }
                    else
                    {
                        newValue = this.wfgLine.YAxes[0].Range.Minimum + deltaValue * length;
                        if (newValue < this.wfgLine.YAxes[0].Range.Maximum)
                        {
                            this.wfgLine.YAxes[0].Range = new Range(newValue, this.wfgLine.YAxes[0].Range.Maximum);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // mouse wheel - hist graph
        // ---------------------------------------------------------------------------------------
        private void wfgHist_PlotAreaMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Same wheel behaviour as wfgLine_PlotAreaMouseWheel, applied to the histogram's axes.
            double deltaValue = 0;
            double length = 0;
            double newValue = 0;

            try
            {
                // do nothing if wheel was not moved
                if (e.Delta == 0)
                {
                    return;
                }

                // calculate delta value for zooming
                if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) || (Control.ModifierKeys == (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))
                {
                    deltaValue = 0.01;
                }
                else
                {
                    deltaValue = 0.04;
                }
                if (e.Delta < 0)
                {
                    deltaValue = -deltaValue;
                }

                if (Control.ModifierKeys == System.Windows.Forms.Keys.Shift || (Control.ModifierKeys == (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))
                {
                    // With Shift held, the temperature axis changes; otherwise the count axis
                    // does.
                    length = this.wfgHist.XAxes[0].Range.Maximum - this.wfgHist.XAxes[0].Range.Minimum;
                    if (e.X > (this.wfgHist.PlotAreaBounds.Width / 2))
                    {
                        newValue = this.wfgHist.XAxes[0].Range.Maximum + deltaValue * length;
                        if (newValue > this.wfgHist.XAxes[0].Range.Minimum)
                        {
                            this.wfgHist.XAxes[0].Range = new Range(this.wfgHist.XAxes[0].Range.Minimum, newValue);
                        }
                    }
                    else
                    {
                        newValue = this.wfgHist.XAxes[0].Range.Minimum + deltaValue * length;
                        if (newValue < this.wfgHist.XAxes[0].Range.Maximum)
                        {
                            this.wfgHist.XAxes[0].Range = new Range(newValue, this.wfgHist.XAxes[0].Range.Maximum);
                        }
                    }
                }
                else
                {
                    length = this.wfgHist.YAxes[0].Range.Maximum - this.wfgHist.YAxes[0].Range.Minimum;
                    if (e.Y <= (this.wfgHist.PlotAreaBounds.Height / 2))
                    {
                        newValue = this.wfgHist.YAxes[0].Range.Maximum + deltaValue * length;
                        if (newValue > this.wfgHist.YAxes[0].Range.Minimum)
                        {
                            this.wfgHist.YAxes[0].Range = new Range(this.wfgHist.YAxes[0].Range.Minimum, newValue);
                        }
                    }
                    else
                    {
                        newValue = this.wfgHist.YAxes[0].Range.Minimum + deltaValue * length;
                        if (newValue < this.wfgHist.YAxes[0].Range.Maximum)
                        {
                            this.wfgHist.YAxes[0].Range = new Range(newValue, this.wfgHist.YAxes[0].Range.Maximum);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // move cursor buttons - line graph
        // ---------------------------------------------------------------------------------------
        private void btnCursorLeftFull_Click(System.Object sender, System.EventArgs e)
        {
            // Jumps to the first screening in the range.
            this.setCursorPosition(0);
        }

        private void btnCursorLeft_Click(System.Object sender, System.EventArgs e)
        {
            // Steps one screening left; setCursorPosition ignores the step when it would leave the
            // range.
            this.setCursorPosition(this.p_LineCursor.XPosition - 1);
        }

        private void btnCursorRight_Click(System.Object sender, System.EventArgs e)
        {
            this.setCursorPosition(this.p_LineCursor.XPosition + 1);
        }

        private void btnCursorRightFull_Click(System.Object sender, System.EventArgs e)
        {
            // Jumps to the last screening in the range, at index p_RangeScreenings - 1.
            this.setCursorPosition(p_RangeScreenings - 1);
        }

        /// <summary>
        /// Moves the cursor to a whole screening index and refreshes the panel, but only for
        /// positions inside the current range.
        /// </summary>
        private void setCursorPosition(double xPos_)
        {
            int xPos = 0;

            try
            {
                // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                // neighbour, so an interpolated position of 4.6 steps from 5, not 4.
                xPos = Convert.ToInt32(xPos_);
                // Out-of-range targets are ignored silently; for example, stepping left from 0
                // gives -1 and the cursor stays put.
                if ((xPos >= 0) && (xPos < p_RangeScreenings))
                {
                    this.p_LineCursor.XPosition = xPos;
                    this.displayLineCursorValues();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // mouse down - line graph
        // ---------------------------------------------------------------------------------------
        private void wfgLine_PlotAreaMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Only left-button presses in select mode move the cursor; in zoom or pan mode the
                // graph handles the mouse itself.
                if (e.Button != System.Windows.Forms.MouseButtons.Left || this.btnZoomIn.Checked || this.btnPan.Checked)
                {
                    return;
                }
                this.snapAndCalcLineCursorPosition(e);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // mouse drag - line graph
        // ---------------------------------------------------------------------------------------
        private void wfgLine_PlotAreaMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Dragging with the left button held moves the cursor continuously; the same mode
                // checks apply.
                if (e.Button != System.Windows.Forms.MouseButtons.Left || this.btnZoomIn.Checked || this.btnPan.Checked)
                {
                    return;
                }
                this.snapAndCalcLineCursorPosition(e);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // snap and calculate line cursor position
        // ---------------------------------------------------------------------------------------
        private void snapAndCalcLineCursorPosition(System.Windows.Forms.MouseEventArgs e)
        {
            // Converts the mouse x pixel into an x data value, picks a snap mode, moves the cursor
            // there, and refreshes the panel.
            double xDataRange = 0;
            double xPixelRange = 0;
            double xDataPerPixel = 0;
            double xPosDataFinal = 0;

            try
            {
                // calculate ratio of x data range to x pixels range in plot area.
                // first calc difference between data at left and right of x axis
                xDataRange = this.p_LinePlotCore.XAxis.Range.Maximum - this.p_LinePlotCore.XAxis.Range.Minimum;

                // then calc difference between left and right of plot area
                xPixelRange = this.wfgLine.PlotAreaBounds.Right - this.wfgLine.PlotAreaBounds.Left;

                // then calc ratio of data vs pixels (i.e. how many screenings per pixel)
                xDataPerPixel = xDataRange / xPixelRange;

                // calculate final x data positioning
                xPosDataFinal = ((double)(e.X - this.wfgLine.PlotAreaBounds.Left) * xDataPerPixel) + this.wfgLine.XAxes[0].Range.Minimum;

                // set cursor snap mode based on whether outside area or not
                if (xPixelRange > xDataRange || xPosDataFinal < 0 || xPosDataFinal > this.p_LinePlotCore.HistoryCount)
                {
                    // When the data range spans fewer values than the plot has pixels (zoomed in),
                    // or the mouse lies outside the data, interpolating snapping is used;
                    // otherwise high-resolution snapping is used. Example: 1000 screenings over
                    // 500 pixels gives 2 per pixel, and a click 150 pixels from the left edge maps
                    // to the axis minimum + 300.
                    if (this.p_LineCursor.SnapMode != CursorSnapMode.InterpolatingSnapping)
                    {
                        this.p_LineCursor.SnapMode = CursorSnapMode.InterpolatingSnapping;
                    }
                }
                else if (this.p_LineCursor.SnapMode != CursorSnapMode.HighResolutionSnapping)
                {
                    this.p_LineCursor.SnapMode = CursorSnapMode.HighResolutionSnapping;
                }

                // move cursor
                this.wfgLine.BeginUpdate();
                // The cursor position is set inside a batched update so the graph redraws once.
                this.p_LineCursor.XPosition = xPosDataFinal;
                this.wfgLine.EndUpdate();

                // Refreshes the selected-screening panel for the new position.
                this.displayLineCursorValues();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // display line cursor values
        // ---------------------------------------------------------------------------------------
        private void displayLineCursorValues()
        {
            // Shows the date, index, result and values of the screening under the cursor. The
            // cursor's x is an index within the range, so p_RangeStartIndex is added to get the
            // index in the full lists.
            double xPos = 0;
            int ptIndex = 0;                 // marker (index no) of pt within range

            try
            {
                xPos = this.p_LineCursor.XPosition;
                // check that x axis does not exceed arraysize
                if (pTsHist.List_ScreenDate.Count > 0 && xPos >= pTsHist.List_ScreenDate.Count)
                {
                    // Clamps the position to the last list index so that a cursor beyond the data
                    // cannot read past the lists.
                    xPos = pTsHist.List_ScreenDate.Count - 1;
                }

                // calculate array index and add data range start index (if working on data range only)
                ptIndex = Convert.ToInt32(xPos) + this.p_RangeStartIndex;

                // With no file open, the panel is blanked and the result label reset to white
                // text.
                if (pTsHist.g_FileIsOpen == false)
                {
                    this.lblScreenDate.Text = "";
                    this.lblTestNum.Text = "";
                    this.lblResult.Text = "";
                    this.lblResult.ForeColor = System.Drawing.Color.White;
                    this.lblBodyCore.Text = "";
                    this.lblThresh.Text = "";
                    this.lblSkinTemp.Text = "";
                    this.lblSkinOffset.Text = "";
                }
                else if (ptIndex >= 0 && ptIndex >= this.p_RangeStartIndex && ptIndex < this.p_RangeStartIndex + this.p_RangeScreenings)
                {
                    // Shows the screening's timestamp in short date and long time format.
                    this.lblScreenDate.Text = pTsHist.List_ScreenDate[ptIndex].ToString("d") + " " + pTsHist.List_ScreenDate[ptIndex].ToString("T");
                    // The test number shown is the index in the full file, not the position within
                    // the range.
                    this.lblTestNum.Text = ptIndex.ToString(",###,##0");
                    // Result code 1 shows as a green PASS and code 2 as a red FAIL.
                    if (pTsHist.List_ScreenResult[ptIndex] == 1)
                    {
                        this.lblResult.Text = "PASS";
                        this.lblResult.ForeColor = Color.Lime;
                    }
                    else if (pTsHist.List_ScreenResult[ptIndex] == 2)
                    {
                        this.lblResult.Text = "FAIL";
                        this.lblResult.ForeColor = Color.Red;
                    }
                    else
                    {
                        // Any other code clears the text but leaves the previous colour.
                        this.lblResult.Text = "";
                    }
                    // Values are read from the full lists, not the plotted copies, and converted
                    // to current units; the offset uses the delta conversion as elsewhere.
                    this.lblBodyCore.Text = uUtility.MetricToCurrUnits_TempNoSub(pTsHist.List_Core[ptIndex]).ToString("0.0");
                    this.lblThresh.Text = uUtility.MetricToCurrUnits_TempNoSub(pTsHist.List_Threshold[ptIndex]).ToString("0.0");
                    this.lblSkinTemp.Text = uUtility.MetricToCurrUnits_TempNoSub(pTsHist.List_SkinTemp[ptIndex]).ToString("0.0");
                    // An index outside the range leaves the previous values on screen, because no
                    // branch matches it.
                    this.lblSkinOffset.Text = uUtility.MetricToCurrUnits_TempDelta(pTsHist.List_SkinOffset[ptIndex]).ToString("0.0");
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //=======================================================================================
        // SHOW DATA TO PLOT OPERATIONS
        //=======================================================================================

        // checkbox clicks
        // ---------------------------------------------------------------------------------------
        private void chkShowBodyCore_Click(System.Object sender, System.EventArgs e)
        {
            // Flips the global flag rather than reading Checked, because AutoCheck is off and the
            // control does not change on its own.
            pTsHist.g_ShowCore = !pTsHist.g_ShowCore;
            // Copies the flag back so the box shows the new state.
            this.chkShowBodyCore.Checked = pTsHist.g_ShowCore;
            this.setGraphPlotsVisibility();
            if (pTsHist.g_PlotType == pTsHist.E_PlotType.lineProf)
            {
                // Refreshes the cursor panel after a visibility change in line mode.
                this.displayLineCursorValues();
            }
        }

        private void chkShowThreshold_Click(System.Object sender, System.EventArgs e)
        {
            pTsHist.g_ShowThreshold = !pTsHist.g_ShowThreshold;
            this.chkShowThreshold.Checked = pTsHist.g_ShowThreshold;
            this.setGraphPlotsVisibility();
            if (pTsHist.g_PlotType == pTsHist.E_PlotType.lineProf)
            {
                this.displayLineCursorValues();
            }
        }

        private void chkShowSkinTemp_Click(System.Object sender, System.EventArgs e)
        {
            pTsHist.g_ShowSkinTemp = ! pTsHist.g_ShowSkinTemp;
            this.chkShowSkinTemp.Checked = pTsHist.g_ShowSkinTemp;
            this.setGraphPlotsVisibility();
            if (pTsHist.g_PlotType == pTsHist.E_PlotType.lineProf)
            {
                this.displayLineCursorValues();
            }
        }

        private void chkShowSkinOffset_Click(System.Object sender, System.EventArgs e)
        {
            pTsHist.g_ShowSkinOffset = ! pTsHist.g_ShowSkinOffset;
            this.chkShowSkinOffset.Checked = pTsHist.g_ShowSkinOffset;
            this.setGraphPlotsVisibility();
            if (pTsHist.g_PlotType == pTsHist.E_PlotType.lineProf)
            {
                this.displayLineCursorValues();
            }
        }

        //=======================================================================================
        // SHOW HISTORY RANGE OPERATIONS
        //=======================================================================================

        // apply dates
        // ---------------------------------------------------------------------------------------
        private void btnApplyDates_Click(System.Object sender, System.EventArgs e)
        {
            // check that a file is open
            if (! pTsHist.g_FileIsOpen)
            {
                // Without a file there is no range to apply, so the user is told and nothing
                // changes.
                uUtility.ShowInfoMessage("No screening history file has been opened.", "Apply Dates");
                return;
            }

            // Combines the date part of each date picker with the time of day from its time picker
            // into full start and end timestamps.
            this.setHistoryRange(dtpDateStart.Value.Date + dtpTimeStart.Value.TimeOfDay, dtpDateEnd.Value.Date + dtpTimeEnd.Value.TimeOfDay);
            // This check is still true here; the block rebuilds the visible graph empty and
            // replots the new range.
            if (pTsHist.g_FileIsOpen)
            {
                if (pTsHist.g_PlotType == pTsHist.E_PlotType.lineProf)
                {
                    // Rebuilding the graph first discards the old plots, zoom and cursor before
                    // the new data arrives.
                    this.setupLineGraph();
                }
                else
                {
                    this.setupHistGraph();
                }
                this.setGraphPlotsVisibility();
                // Passing true marks the hidden graph stale so it replots on the next switch.
                this.PlotAllLists(true);
            }
        }

        // show all dates
        // ---------------------------------------------------------------------------------------
        private void btnShowAllDates_Click(System.Object sender, System.EventArgs e)
        {
            // check that a file is open
            if (pTsHist.g_FileIsOpen == false)
            {
                uUtility.ShowInfoMessage("No screening history file has been opened.", "Show All Dates");
                return;
            }

            // check that dates are not all ready displayed
            if (pTsHist.g_RangeStart == pTsHist.g_FileDateStart && pTsHist.g_RangeEnd == pTsHist.g_FileDateEnd)
            {
                // Avoids a full replot when the range already covers the whole file.
                uUtility.ShowInfoMessage("All screening history is currently displayed.", "Show All Dates");
                return;
            }

            // set range of dates to all dates
            this.setHistoryRange(pTsHist.g_FileDateStart, pTsHist.g_FileDateEnd);
            // Resets to the full span, rebuilds the visible graph, and replots, as in
            // btnApplyDates_Click.
            if (pTsHist.g_FileIsOpen)
            {
                if (pTsHist.g_PlotType == pTsHist.E_PlotType.lineProf)
                {
                    this.setupLineGraph();
                }
                else
                {
                    this.setupHistGraph();
                }
                this.setGraphPlotsVisibility();
                this.PlotAllLists(true);
            }
        }

        // set history range dates and times
        // ---------------------------------------------------------------------------------------
        private void setHistoryRange(DateTime newDateStart_, DateTime newDateEnd_)
        {
            // Clamps the file span to a fixed window and validates and clamps the requested range
            // into the file span. It then updates the pickers' limits and values from the stored
            // globals.
            try
            {
                // check whether plot dates are within range of min & max
                if (pTsHist.g_FileIsOpen)
                {
                    // init min and max of plot range
                    if (pTsHist.g_FileDateStart < DateTime.Parse("1/1/2000"))
                    {
                        // File start and end timestamps are each forced into the fixed window
                        // between a lower and an upper bound date.
                        pTsHist.g_FileDateStart = DateTime.Parse("1/1/2000");
                    }
                    if (pTsHist.g_FileDateStart > new DateTime(2100, 12, 31))
                    {
                        pTsHist.g_FileDateStart = new DateTime(2100, 12, 31);
                    }

                    if (pTsHist.g_FileDateEnd < DateTime.Parse("1/1/2000"))
                    {
                        pTsHist.g_FileDateEnd = DateTime.Parse("1/1/2000");
                    }
                    if (pTsHist.g_FileDateEnd > new DateTime(2100, 12, 31))
                    {
                        pTsHist.g_FileDateEnd = new DateTime(2100, 12, 31);
                    }

                    // An empty or reversed file span is replaced by the whole fixed window.
                    if (pTsHist.g_FileDateStart >= pTsHist.g_FileDateEnd)
                    {
                        pTsHist.g_FileDateStart = DateTime.Parse("1/1/2000");
                        pTsHist.g_FileDateEnd = new DateTime(2100, 12, 31);
                    }

                    // if range start is not later than range end, then use these dates
                    if (newDateStart_ < newDateEnd_)
                    {
                        // if plot start is earlier than start of file, then use date of file start
                        // if plot start is later than end of file, then use date of file end
                        if (newDateStart_ < pTsHist.g_FileDateStart)
                        {
                            // Each end of the requested range is clamped into the file span; for
                            // example, a start before the file start becomes the file start.
                            newDateStart_ = pTsHist.g_FileDateStart;
                        }
                        if (newDateStart_ > pTsHist.g_FileDateEnd)
                        {
                            newDateStart_ = pTsHist.g_FileDateEnd;
                        }

                        // if plot end is earlier than start of file, then use date of file start
                        // if plot end is later than end of file, then use date of file end
                        if (newDateEnd_ < pTsHist.g_FileDateStart)
                        {
                            newDateEnd_ = pTsHist.g_FileDateStart;
                        }
                        if (newDateEnd_ > pTsHist.g_FileDateEnd)
                        {
                            newDateEnd_ = pTsHist.g_FileDateEnd;
                        }

                        // Only a valid, clamped range is stored; an invalid request leaves the
                        // previous range unchanged.
                        pTsHist.g_RangeStart = newDateStart_;
                        pTsHist.g_RangeEnd = newDateEnd_;
                    }
                    else
                    {
                        // A start equal to or after the end is rejected with a message, and the
                        // pickers are then reset below to the stored range.
                        uUtility.ShowInfoMessage("Please select another date as the From: date is later than (or equal to) the To: date.", "Screening History Date");
                    }
                }
                else
                {
                    // With no file, the file span and the range both become the whole fixed
                    // window.
                    pTsHist.g_FileDateStart = DateTime.Parse("1/1/2000");
                    pTsHist.g_FileDateEnd = new DateTime(2100, 12, 31);
                    pTsHist.g_RangeStart = DateTime.Parse("1/1/2000");
                    pTsHist.g_RangeEnd = new DateTime(2100, 12, 31);
                }

                // determine if the maximum & minimum of date/time pickers are invalid.  if so, then reset them
                if (pTsHist.g_FileDateStart > this.dtpDateStart.MaxDate || pTsHist.g_FileDateEnd < this.dtpDateStart.MinDate)
                {
                    // When the new file span lies outside the pickers' current limits, all pickers
                    // are widened to the fixed window first. DateTimePicker rejects a MinDate
                    // above its current MaxDate, so narrowing directly could fail.
                    this.dtpDateStart.MaxDate = new DateTime(2100, 12, 31);
                    this.dtpDateStart.MinDate = DateTime.Parse("1/1/2000");
                    this.dtpTimeStart.MaxDate = new DateTime(2100, 12, 31);
                    this.dtpTimeStart.MinDate = DateTime.Parse("1/1/2000");
                    this.dtpDateEnd.MaxDate = new DateTime(2100, 12, 31);
                    this.dtpDateEnd.MinDate = DateTime.Parse("1/1/2000");
                    this.dtpTimeEnd.MaxDate = new DateTime(2100, 12, 31);
                    this.dtpTimeEnd.MinDate = DateTime.Parse("1/1/2000");
                }

                // set max, min, and value of the start and end date and time
                this.dtpDateStart.MinDate = pTsHist.g_FileDateStart;
                // Only the date pickers are limited to the file span; the time pickers keep their
                // wider limits.
                this.dtpDateStart.MaxDate = pTsHist.g_FileDateEnd;
                this.dtpDateEnd.MinDate = pTsHist.g_FileDateStart;
                this.dtpDateEnd.MaxDate = pTsHist.g_FileDateEnd;
                // The pickers show the stored range, whether or not the request was accepted.
                this.dtpDateStart.Value = pTsHist.g_RangeStart;
                this.dtpTimeStart.Value = pTsHist.g_RangeStart;
                this.dtpDateEnd.Value = pTsHist.g_RangeEnd;
                this.dtpTimeEnd.Value = pTsHist.g_RangeEnd;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //=======================================================================================
        // FILE OPERATIONS
        //=======================================================================================

        // load opendialog form
        // ---------------------------------------------------------------------------------------
        private void mnuOpen_Click(System.Object sender, System.EventArgs e)
        {
            // Menu entry point for choosing and loading a history file.
            this.showOpenDialog();
        }

        // show opendialog form
        // ---------------------------------------------------------------------------------------
        private void showOpenDialog()
        {
            // Lets the user choose a history file with the .imb extension, starting in the last
            // file's folder or in the default history folder under the application's file
            // directory.
            OpenFileDialog myDialog = new OpenFileDialog();
            string directory = "";

            try
            {
                // init dialog
                directory = uUtility.g_FileDir + @"Screening History\";
                myDialog.DefaultExt = "imb";
                myDialog.AddExtension = true;
                myDialog.CheckFileExists = true;
                myDialog.CheckPathExists = true;

                // If a file was opened before, the dialog starts in its folder with that file
                // preselected.
                if (pTsHist.g_OpenFilename != "")
                {
                    myDialog.InitialDirectory = Path.GetDirectoryName(pTsHist.g_OpenFilename);
                    myDialog.FileName = pTsHist.g_OpenFilename;
                }
                else
                {
                    myDialog.InitialDirectory = directory;
                    myDialog.FileName = "";
                }

                // make sure the directory exists, then set filter
                uUtility.MakeSureDirectoryExists(myDialog.InitialDirectory);
                // The folder is created if it is missing, because a missing InitialDirectory would
                // not open where intended.
                myDialog.RestoreDirectory = false;
                myDialog.Filter = "screening history file (*.imb)|*.imb";
                myDialog.FilterIndex = 1;
                myDialog.Multiselect = false;
                myDialog.ShowReadOnly = false;
                myDialog.ReadOnlyChecked = false;
                myDialog.ShowHelp = false;
                myDialog.Title = "Open Screening History File";
                myDialog.AutoUpgradeEnabled = true;
                myDialog.DereferenceLinks = true;
                myDialog.SupportMultiDottedExtensions = false;
                myDialog.ValidateNames = true;

                // show the dialog
                if (myDialog.ShowDialog() == DialogResult.OK)
                {
                    // make sure the file is a valid file
                    if (string.Equals(Path.GetExtension(myDialog.FileName), ".imb", StringComparison.OrdinalIgnoreCase))
                    {
                        // The path is remembered before loading, so the next dialog starts there
                        // even if the file turns out to hold no data.
                        pTsHist.g_OpenFilename = myDialog.FileName;
                        this.openFile(myDialog.FileName);
                    }
                    else
                    {
                        // Files without the .imb extension are refused with a message; the
                        // comparison ignores case.
                        uUtility.ShowInfoMessage("Cannot open file: " + myDialog.FileName + "\r\n\nOnly files with extension .imb can be opened.", "Open Screening History File");
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // open and plot file
        // ---------------------------------------------------------------------------------------
        private void openFile(string filename_)
        {
            // Loads the file through pTsHist.OpenHistoryFile and either plots it or resets the
            // window to the empty state.
            System.Windows.Forms.Cursor oldCursor = null;

            try
            {
                // check that the file name exists
                if (! File.Exists(filename_))
                {
                    // A file that disappeared after selection is skipped without a message.
                    return;
                }

                // set mouse cursor to wait
                oldCursor = System.Windows.Forms.Cursor.Current;
                // Shows a wait cursor during loading; the finally block restores the previous
                // cursor.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // open the screening history file
                pTsHist.OpenHistoryFile(filename_);

                // if a history file could be loaded, then plot
                if (pTsHist.g_FileIsOpen)
                {
                    // pTsHist.g_FileIsOpen, set by OpenHistoryFile, decides success; the title is
                    // stored globally so initControls can show it when the window reopens.
                    pTsHist.g_FileTitle = Path.GetFileName(filename_);
                    // The range is reset to the whole new file before plotting, discarding any
                    // earlier narrower range.
                    this.setHistoryRange(pTsHist.g_FileDateStart, pTsHist.g_FileDateEnd);
                    // Plots with newData_ true, so the hidden graph is also marked for replotting.
                    this.PlotAllLists(true);
                    this.lblFileName.Text = Path.GetFileName(filename_);
                    this.lblFileDateStart.Text = pTsHist.g_FileDateStart.ToString("d") + " " +  pTsHist.g_FileDateStart.ToString("T");
                    this.lblFileDateEnd.Text = pTsHist.g_FileDateEnd.ToString("d") + " " + pTsHist.g_FileDateEnd.ToString("T");
                }
                else
                {
                    // On failure the status bar is cleared and the visible graph is rebuilt empty.
                    this.lblFileName.Text = "";
                    this.lblFileDateStart.Text = "";
                    this.lblFileDateEnd.Text = "";
                    if (pTsHist.g_PlotType == pTsHist.E_PlotType.lineProf)
                    {
                        this.setupLineGraph();
                    }
                    else
                    {
                        this.setupHistGraph();
                    }
                    this.setGraphPlotsVisibility();
                    this.DisplayScreeningRangeResults();
                    // The user is told that the file held no screening data, and its path is
                    // shown.
                    uUtility.ShowExclamMessage("No screening data is contained in the file.", "\r\n\n" + filename_, "Open Screening History File", true);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                // restore the mouse cursor
                System.Windows.Forms.Cursor.Current = oldCursor;
            }
        }

        //=======================================================================================
        // EXPORT OPERATIONS
        //=======================================================================================

        // load savefiledialog form
        // ---------------------------------------------------------------------------------------
        private void mnuExport_Click(System.Object sender, System.EventArgs e)
        {
            this.showExportDialog();
        }

        // show export dialog form
        // ---------------------------------------------------------------------------------------
        private void showExportDialog()
        {
            // Saves an image of the window to a .bmp, .jpg, .png or .tif file, starting in the
            // last export folder or the default export folder.
            SaveFileDialog myDialog = new SaveFileDialog();
            string directory = "";
            string extension = "";

            try
            {
                // check that a file is open
                if (pTsHist.g_FileIsOpen == false)
                {
                    // Exporting needs loaded data, so the dialog is not shown without it.
                    uUtility.ShowInfoMessage("No screening data exists.", "Export Screening History Window");
                    return;
                }

                // init dialog
                directory = uUtility.g_FileDir + @"Export\";
                myDialog.DefaultExt = "png";
                myDialog.AddExtension = true;
                myDialog.CheckFileExists = false;
                myDialog.CheckPathExists = true;

                // The last export folder is reused when one exists.
                if (pTsHist.g_ExportDir != "")
                {
                    myDialog.InitialDirectory = pTsHist.g_ExportDir;
                }
                else
                {
                    myDialog.InitialDirectory = directory;
                }

                // make sure the directory exists, then set filter
                uUtility.MakeSureDirectoryExists(myDialog.InitialDirectory);
                // OverwritePrompt asks before replacing an existing file.
                myDialog.FileName = "";
                myDialog.OverwritePrompt = true;
                myDialog.RestoreDirectory = false;
                myDialog.Filter = "image (*.bmp,*.jpg,*.png,*.tif)|*.bmp;*.jpg;*.png;*.tif";
                myDialog.FilterIndex = 1;
                myDialog.CreatePrompt = false;
                myDialog.ShowHelp = false;
                myDialog.Title = "Export Screening History Window";
                myDialog.AutoUpgradeEnabled = true;
                myDialog.DereferenceLinks = true;
                myDialog.SupportMultiDottedExtensions = false;
                myDialog.ValidateNames = true;

                // show the dialog
                if (myDialog.ShowDialog() == DialogResult.OK)
                {
                    // make sure the file is a valid file
                    extension = Path.GetExtension(myDialog.FileName);
                    if (string.Equals(extension, ".bmp", StringComparison.OrdinalIgnoreCase) || string.Equals(extension, ".jpg", StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(extension, ".png", StringComparison.OrdinalIgnoreCase) || string.Equals(extension, ".tif", StringComparison.OrdinalIgnoreCase))
                    {
                        // The folder is remembered only for accepted extensions, then the window
                        // is rendered to the file.
                        pTsHist.g_ExportDir = Path.GetDirectoryName(myDialog.FileName);
                        this.exportWindow(myDialog.FileName);
                    }
                    else
                    {
                        // Other extensions are refused with a message listing the four allowed
                        // types.
                        uUtility.ShowInfoMessage("Cannot save file: " + myDialog.FileName + "\r\n\nOnly files with extension .bmp, .jpg, .png, and .tif can be saved.", "Export Screening History Window");
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // export screening history window
        // ---------------------------------------------------------------------------------------
        private void exportWindow(string filename_)
        {
            System.Windows.Forms.Cursor oldCursor = null;

            try
            {
                // set mouse cursor to wait
                oldCursor = System.Windows.Forms.Cursor.Current;
                // A wait cursor is shown while uExport renders the form to the file; the false
                // flag and null page arguments select file output rather than printing.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // export the form
                uExport.ExportFormContents(filename_, uExport.E_Form.vTsHistory, this, false, null);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                // restore the mouse cursor
                System.Windows.Forms.Cursor.Current = oldCursor;
            }
        }

        //=======================================================================================
        // PRINT OPERATIONS
        //=======================================================================================

        // print form
        // ---------------------------------------------------------------------------------------
        private void mnuPrint_Click(System.Object sender, System.EventArgs e)
        {
            // Print and print preview share showPrintDialog and differ only in its flag.
            showPrintDialog(false);
        }

        // print preview form
        // ---------------------------------------------------------------------------------------
        private void mnuPrintPreview_Click(System.Object sender, System.EventArgs e)
        {
            showPrintDialog(true);
        }

        // show the print dialog
        // ---------------------------------------------------------------------------------------
        private void showPrintDialog(Boolean showPrintPreview_)
        {
            // Prints the window after the user confirms the print dialog, or shows a preview of
            // it.
            PrintDialog myPrintDialog = new PrintDialog();
            PrintPreviewDialog myPrintPreviewDialog = new PrintPreviewDialog();
            // A new document is created and its page handler wired for each request, because the
            // finally block disposes it at the end.
            p_PrintDoc = new PrintDocument();
            // The page handler draws the form through uExport.
            p_PrintDoc.PrintPage += new PrintPageEventHandler(p_PrintDoc_PrintPage);

            try
            {
                // check that a file is open
                if (pTsHist.g_FileIsOpen == false)
                {
                    uUtility.ShowInfoMessage("No screening data exists.", "Print Screening History Window");
                    return;
                }

                // prepare the print and print preview dialogs
                p_PrintDoc.DocumentName = "Print Overlay Window";
                // Drawing starts at the page margins rather than at the paper edge.
                p_PrintDoc.OriginAtMargins = true;
                // The dialog edits the settings of this document, so choices such as the printer
                // apply to the print or preview that follows.
                myPrintDialog.Document = p_PrintDoc;
                myPrintDialog.AllowPrintToFile = true;
                myPrintDialog.AllowSelection = false;
                myPrintDialog.AllowSomePages = false;
                myPrintDialog.PrintToFile = false;
                myPrintDialog.ShowHelp = false;
                myPrintDialog.ShowNetwork = false;
                myPrintDialog.PrinterSettings.Collate = false;
                myPrintDialog.PrinterSettings.Copies = 1;
                myPrintDialog.PrinterSettings.Duplex = Duplex.Default;
                myPrintDialog.PrinterSettings.PrintRange = PrintRange.AllPages;
                myPrintDialog.PrinterSettings.PrintToFile = false;

                // show the dialog
                if (myPrintDialog.ShowDialog() == DialogResult.OK)
                {
                    // Preview renders through the same PrintPage handler as printing.
                    if (showPrintPreview_)
                    {
                        myPrintPreviewDialog.Document = p_PrintDoc;
                        myPrintPreviewDialog.ShowDialog();
                    }
                    else
                    {
                        // Prints directly with the settings chosen in the dialog.
                        p_PrintDoc.Print();
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                // The document is disposed after every request, including the early return when no
                // file is open.
                if (p_PrintDoc != null)
                {
                    p_PrintDoc.Dispose();
                }
            }
        }

        // handle printing for printDocument control
        // ---------------------------------------------------------------------------------------
        private void p_PrintDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                // Draws the window onto the page; the true flag and the page arguments make
                // uExport print rather than write a file.
                uExport.ExportFormContents("", uExport.E_Form.vTsHistory, this, true, e);
                // The whole window fits on one page, so printing stops after it.
                e.HasMorePages = false;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //=======================================================================================
        // EXIT OPERATIONS
        //=======================================================================================

        // exit
        // ---------------------------------------------------------------------------------------
        private void mnuExit_Click(System.Object sender, System.EventArgs e)
        {
            // Closing runs FormClosing, which saves the geometry, and FormClosed, which clears the
            // open flag.
            this.Close();
        }

        //=======================================================================================
        // CONTEXT MENU OPERATIONS
        //=======================================================================================

        // plot profiles
        // ---------------------------------------------------------------------------------------
        private void cmsLineProfile_Click(object sender, EventArgs e)
        {
            // Context-menu items forward to the toolbar handlers with null arguments, which these
            // handlers do not use.
            this.btnLineProfile_Click(null, null);
        }
        private void cmsHistogram_Click(object sender, EventArgs e)
        {
            this.btnHistogram_Click(null, null);
        }

        // graph tools
        // ---------------------------------------------------------------------------------------
        private void cmsCursor_Click(object sender, EventArgs e)
        {
            // Mode items forward to the same handlers, which also update these items' check marks.
            this.btnCursor_Click(null, null);
        }
        private void cmsZoomIn_Click(object sender, EventArgs e)
        {
            this.btnZoomIn_Click(null, null);
        }
        private void cmsZoomOut_Click(object sender, EventArgs e)
        {
            this.btnZoomOut_Click(null, null);
        }
        private void cmsZoomOutFull_Click(object sender, EventArgs e)
        {
            this.btnZoomOutFull_Click(null, null);
        }
        private void cmsPan_Click(object sender, EventArgs e)
        {
            this.btnPan_Click(null, null);
        }
    }
}
