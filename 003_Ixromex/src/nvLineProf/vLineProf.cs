using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using System.Threading.Tasks;

using Matrox.MatroxImagingLibrary;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using Ixromex.nvLineProf;

namespace Ixromex.nvLineProf
{
    /// <summary>
    /// Tool window that holds one ScatterPlot and two XYCursor objects, all created in setupGraph,
    /// and reads and writes its settings through static members of npLineProf.pLineProf.
    /// </summary>
    internal class vLineProf : System.Windows.Forms.Form
    {
        /// <summary>
        /// Native high-resolution counter. A reading taken before a calculation and one taken after
        /// it give elapsed counts, which become milliseconds for npPerformance when divided by the
        /// counter frequency.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);
        /// <summary>
        /// Counts per second of the performance counter. It is the divisor when a counter
        /// difference is converted to milliseconds.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);

        #region " WINDOWS FORM DESIGNER GENERATED CODE "
        // This form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container, which owns imlOnOff and cmsForm, before
            // the base form releases its own resources. The finally makes base.Dispose run even if
            // that disposal throws.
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

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuExportTemps;
        private System.Windows.Forms.ToolStripMenuItem mnuExport;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.GroupBox grpMeas;
        private CustomMenuStrip.cusMenuStrip mstLineProfile;
        private System.Windows.Forms.ToolStripButton btnAutoRangeEnable;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ImageList imlOnOff;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripSeparator sepPrint;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintPreview;
        private CustomToolStrip.cusToolStrip tstTools;
        private System.Windows.Forms.ToolStripButton btnCursor;
        private System.Windows.Forms.ToolStripButton btnZoomIn;
        private System.Windows.Forms.ToolStripButton btnZoomOutFull;
        private System.Windows.Forms.ToolStripButton btnPan;
        private System.Windows.Forms.ToolStripButton btnZoomOut;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ContextMenuStrip cmsForm;
        private System.Windows.Forms.ToolStripMenuItem cmsZoomOutFull;
        private System.Windows.Forms.Label lblCursor1Y;
        private System.Windows.Forms.Label lblCursor1X;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripComboBox cboRegion;
        private System.Windows.Forms.ToolStripComboBox cboUpdateRate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripButton btnFreezeUpdates;
        private System.Windows.Forms.ToolStripMenuItem cmsFreezeUpdates;
        /// <summary>
        /// setupGraph clears the designer plot scatterPlot1 from this graph and adds p_Plot in its
        /// place.
        /// </summary>
        private NationalInstruments.UI.WindowsForms.ScatterGraph scgLine;
        private NationalInstruments.UI.ScatterPlot scatterPlot1;
        private NationalInstruments.UI.XAxis xAxis2;
        private NationalInstruments.UI.YAxis yAxis2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCursor2X;
        private System.Windows.Forms.Label lblCursor2Y;
        private System.Windows.Forms.Label lblDeltaX;
        private System.Windows.Forms.Label lblDeltaY;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblDegDelta;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Both cursor radio buttons have AutoCheck turned off in InitializeComponent, so their
        /// checked state changes only through the IMoveCursor setter.
        /// </summary>
        private System.Windows.Forms.RadioButton radCursor2;
        private System.Windows.Forms.RadioButton radCursor1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vLineProf));
            this.mstLineProfile = new CustomMenuStrip.cusMenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportTemps = new System.Windows.Forms.ToolStripMenuItem();
            this.sepPrint = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.grpMeas = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.radCursor2 = new System.Windows.Forms.RadioButton();
            this.radCursor1 = new System.Windows.Forms.RadioButton();
            this.lblDegDelta = new System.Windows.Forms.Label();
            this.lblDeltaX = new System.Windows.Forms.Label();
            this.lblDeltaY = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblCursor2X = new System.Windows.Forms.Label();
            this.lblCursor1Y = new System.Windows.Forms.Label();
            this.lblCursor2Y = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCursor1X = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tstTools = new CustomToolStrip.cusToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.cboRegion = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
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
            this.cmsForm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsFreezeUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsZoomOutFull = new System.Windows.Forms.ToolStripMenuItem();
            this.scgLine = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.scatterPlot1 = new NationalInstruments.UI.ScatterPlot();
            this.xAxis2 = new NationalInstruments.UI.XAxis();
            this.yAxis2 = new NationalInstruments.UI.YAxis();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.mstLineProfile.SuspendLayout();
            this.grpMeas.SuspendLayout();
            this.tstTools.SuspendLayout();
            this.cmsForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scgLine)).BeginInit();
            this.SuspendLayout();
            // 
            // mstLineProfile
            // 
            this.mstLineProfile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.mnuHelp});
            this.mstLineProfile.Location = new System.Drawing.Point(0, 0);
            this.mstLineProfile.Name = "mstLineProfile";
            this.mstLineProfile.Size = new System.Drawing.Size(462, 24);
            this.mstLineProfile.TabIndex = 0;
            this.mstLineProfile.Text = "MenuStrip1";
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExport,
            this.mnuExportTemps,
            this.sepPrint,
            this.mnuPrint,
            this.mnuPrintPreview,
            this.ToolStripSeparator2,
            this.mnuExit});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.FileToolStripMenuItem.Text = "&File";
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
            this.mnuExportTemps.Text = "Export &Temperatures (txt)";
            this.mnuExportTemps.Click += new System.EventHandler(this.mnuExportTemps_Click);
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
            // grpMeas
            // 
            this.grpMeas.Controls.Add(this.label6);
            this.grpMeas.Controls.Add(this.label1);
            this.grpMeas.Controls.Add(this.label2);
            this.grpMeas.Controls.Add(this.label5);
            this.grpMeas.Controls.Add(this.radCursor2);
            this.grpMeas.Controls.Add(this.radCursor1);
            this.grpMeas.Controls.Add(this.lblDegDelta);
            this.grpMeas.Controls.Add(this.lblDeltaX);
            this.grpMeas.Controls.Add(this.lblDeltaY);
            this.grpMeas.Controls.Add(this.label11);
            this.grpMeas.Controls.Add(this.lblCursor2X);
            this.grpMeas.Controls.Add(this.lblCursor1Y);
            this.grpMeas.Controls.Add(this.lblCursor2Y);
            this.grpMeas.Controls.Add(this.label4);
            this.grpMeas.Controls.Add(this.lblCursor1X);
            this.grpMeas.Controls.Add(this.label3);
            this.grpMeas.Location = new System.Drawing.Point(9, 234);
            this.grpMeas.Name = "grpMeas";
            this.grpMeas.Size = new System.Drawing.Size(440, 75);
            this.grpMeas.TabIndex = 1;
            this.grpMeas.TabStop = false;
            this.grpMeas.Text = "Measurement";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(387, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 61;
            this.label2.Text = "microns";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 13);
            this.label5.TabIndex = 62;
            this.label5.Text = "Position";
            // 
            // radCursor2
            // 
            this.radCursor2.AutoCheck = false;
            this.radCursor2.AutoSize = true;
            this.radCursor2.Location = new System.Drawing.Point(14, 50);
            this.radCursor2.Name = "radCursor2";
            this.radCursor2.Size = new System.Drawing.Size(64, 17);
            this.radCursor2.TabIndex = 61;
            this.radCursor2.TabStop = true;
            this.radCursor2.Text = "Cursor 2";
            this.radCursor2.UseVisualStyleBackColor = true;
            this.radCursor2.Click += new System.EventHandler(this.radCursor2_Click);
            // 
            // radCursor1
            // 
            this.radCursor1.AutoCheck = false;
            this.radCursor1.AutoSize = true;
            this.radCursor1.Location = new System.Drawing.Point(14, 29);
            this.radCursor1.Name = "radCursor1";
            this.radCursor1.Size = new System.Drawing.Size(64, 17);
            this.radCursor1.TabIndex = 60;
            this.radCursor1.TabStop = true;
            this.radCursor1.Text = "Cursor 1";
            this.radCursor1.UseVisualStyleBackColor = true;
            this.radCursor1.Click += new System.EventHandler(this.radCursor1_Click);
            // 
            // lblDegDelta
            // 
            this.lblDegDelta.AutoSize = true;
            this.lblDegDelta.Location = new System.Drawing.Point(387, 31);
            this.lblDegDelta.Name = "lblDegDelta";
            this.lblDegDelta.Size = new System.Drawing.Size(18, 13);
            this.lblDegDelta.TabIndex = 59;
            this.lblDegDelta.Text = "°C";
            // 
            // lblDeltaX
            // 
            this.lblDeltaX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDeltaX.Location = new System.Drawing.Point(314, 52);
            this.lblDeltaX.Name = "lblDeltaX";
            this.lblDeltaX.Size = new System.Drawing.Size(70, 15);
            this.lblDeltaX.TabIndex = 58;
            this.lblDeltaX.Text = "999999.1";
            this.lblDeltaX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDeltaY
            // 
            this.lblDeltaY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDeltaY.Location = new System.Drawing.Point(314, 30);
            this.lblDeltaY.Name = "lblDeltaY";
            this.lblDeltaY.Size = new System.Drawing.Size(70, 15);
            this.lblDeltaY.TabIndex = 57;
            this.lblDeltaY.Text = "3022.88";
            this.lblDeltaY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(311, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 13);
            this.label11.TabIndex = 56;
            this.label11.Text = "Delta";
            // 
            // lblCursor2X
            // 
            this.lblCursor2X.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCursor2X.Location = new System.Drawing.Point(233, 52);
            this.lblCursor2X.Name = "lblCursor2X";
            this.lblCursor2X.Size = new System.Drawing.Size(70, 15);
            this.lblCursor2X.TabIndex = 55;
            this.lblCursor2X.Text = "999999.1";
            this.lblCursor2X.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCursor1Y
            // 
            this.lblCursor1Y.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCursor1Y.Location = new System.Drawing.Point(152, 30);
            this.lblCursor1Y.Name = "lblCursor1Y";
            this.lblCursor1Y.Size = new System.Drawing.Size(70, 15);
            this.lblCursor1Y.TabIndex = 4;
            this.lblCursor1Y.Text = "3022.89";
            this.lblCursor1Y.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCursor2Y
            // 
            this.lblCursor2Y.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCursor2Y.Location = new System.Drawing.Point(233, 30);
            this.lblCursor2Y.Name = "lblCursor2Y";
            this.lblCursor2Y.Size = new System.Drawing.Size(70, 15);
            this.lblCursor2Y.TabIndex = 54;
            this.lblCursor2Y.Text = "3022.89";
            this.lblCursor2Y.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(230, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 53;
            this.label4.Text = "Cursor 2";
            // 
            // lblCursor1X
            // 
            this.lblCursor1X.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCursor1X.Location = new System.Drawing.Point(152, 52);
            this.lblCursor1X.Name = "lblCursor1X";
            this.lblCursor1X.Size = new System.Drawing.Size(70, 15);
            this.lblCursor1X.TabIndex = 50;
            this.lblCursor1X.Text = "999999.1";
            this.lblCursor1X.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(149, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 52;
            this.label3.Text = "Cursor 1";
            // 
            // tstTools
            // 
            this.tstTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.cboRegion,
            this.toolStripSeparator1,
            this.toolStripLabel4,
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
            this.tstTools.Size = new System.Drawing.Size(462, 25);
            this.tstTools.TabIndex = 0;
            this.tstTools.Text = "ToolStrip1";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(44, 22);
            this.toolStripLabel2.Text = "Region";
            // 
            // cboRegion
            // 
            this.cboRegion.AutoSize = false;
            this.cboRegion.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.cboRegion.Name = "cboRegion";
            this.cboRegion.Size = new System.Drawing.Size(45, 23);
            this.cboRegion.SelectedIndexChanged += new System.EventHandler(this.cboRegion_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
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
            this.cboUpdateRate.BackColor = System.Drawing.SystemColors.Window;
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
            // cmsForm
            // 
            this.cmsForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsFreezeUpdates,
            this.cmsZoomOutFull});
            this.cmsForm.Name = "cmsForm";
            this.cmsForm.Size = new System.Drawing.Size(152, 48);
            // 
            // cmsFreezeUpdates
            // 
            this.cmsFreezeUpdates.Name = "cmsFreezeUpdates";
            this.cmsFreezeUpdates.Size = new System.Drawing.Size(151, 22);
            this.cmsFreezeUpdates.Text = "&Freeze";
            this.cmsFreezeUpdates.Click += new System.EventHandler(this.cmsFreezeUpdates_Click);
            // 
            // cmsZoomOutFull
            // 
            this.cmsZoomOutFull.Name = "cmsZoomOutFull";
            this.cmsZoomOutFull.Size = new System.Drawing.Size(151, 22);
            this.cmsZoomOutFull.Text = "Zoom Out &Full";
            this.cmsZoomOutFull.Click += new System.EventHandler(this.cmsZoomOutFull_Click);
            // 
            // scgLine
            // 
            this.scgLine.Location = new System.Drawing.Point(9, 52);
            this.scgLine.Name = "scgLine";
            this.scgLine.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlot1});
            this.scgLine.Size = new System.Drawing.Size(263, 166);
            this.scgLine.TabIndex = 60;
            this.scgLine.UseColorGenerator = true;
            this.scgLine.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis2});
            this.scgLine.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis2});
            this.scgLine.PlotAreaMouseDown += new System.Windows.Forms.MouseEventHandler(this.scgLine_PlotAreaMouseDown);
            this.scgLine.PlotAreaMouseMove += new System.Windows.Forms.MouseEventHandler(this.scgLine_PlotAreaMouseMove);
            this.scgLine.PlotAreaMouseWheel += new System.Windows.Forms.MouseEventHandler(this.scgLine_PlotAreaMouseWheel);
            this.scgLine.Zoom += new NationalInstruments.UI.ActionEventHandler(this.scgLine_Zoom);
            this.scgLine.Pan += new NationalInstruments.UI.ActionEventHandler(this.scgLine_Pan);
            // 
            // scatterPlot1
            // 
            this.scatterPlot1.XAxis = this.xAxis2;
            this.scatterPlot1.YAxis = this.yAxis2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(84, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 63;
            this.label1.Text = "Temperature";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(107, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 13);
            this.label6.TabIndex = 64;
            this.label6.Text = "Position";
            // 
            // vLineProf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 321);
            this.ContextMenuStrip = this.cmsForm;
            this.Controls.Add(this.scgLine);
            this.Controls.Add(this.tstTools);
            this.Controls.Add(this.grpMeas);
            this.Controls.Add(this.mstLineProfile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mstLineProfile;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vLineProf";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Line Profile";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vLineProf_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vLineProf_FormClosed);
            this.Load += new System.EventHandler(this.vLineProf_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vLineProf_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vLineProf_KeyPress);
            this.Resize += new System.EventHandler(this.vLineProf_Resize);
            this.mstLineProfile.ResumeLayout(false);
            this.mstLineProfile.PerformLayout();
            this.grpMeas.ResumeLayout(false);
            this.grpMeas.PerformLayout();
            this.tstTools.ResumeLayout(false);
            this.tstTools.PerformLayout();
            this.cmsForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scgLine)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// True only while the I*_SelectedIndex setters change a combo box. While it is set, the
        /// SelectedIndexChanged handlers skip writing the value back to the settings and skip
        /// recomputing.
        /// </summary>
        private bool p_cboIndexChangedByCode;
        /// <summary>
        /// The only plot on scgLine, created in setupGraph. Its HistoryCount serves throughout as
        /// the number of plotted samples and as the test for whether any profile is shown.
        /// </summary>
        private NationalInstruments.UI.ScatterPlot p_Plot;
        /// <summary>
        /// Vertical line cursors on p_Plot. Their XPosition is in the same units as p_XPts, and
        /// g_MoveCursor decides which one mouse clicks move.
        /// </summary>
        private NationalInstruments.UI.XYCursor p_Cursor1;
        private NationalInstruments.UI.XYCursor p_Cursor2;
        /// <summary>
        /// Mirrors the auto-range toolbar button. True means both axes use AutoScaleLoose; false
        /// means Fixed ranges that zoom, pan and the wheel can edit.
        /// </summary>
        private bool p_AutoRangeEnable;
        /// <summary>
        /// Profile samples written by calcLineProf, possibly on a thread-pool thread, and read on
        /// the UI thread for plotting, cursor readout and export. X holds signed distances and Y
        /// holds temperatures in current units; both arrays have numPts_ elements.
        /// </summary>
        private double[] p_XPts;
        private double[] p_YPts;
        /// <summary>
        /// Straight-line distance in pixels between the clamped end points, set by calcLineProf.
        /// </summary>
        private double p_LinePixLength;
        /// <summary>
        /// Spacing multiplier between samples, equal to 1/max(|cos|,|sin|) of the line angle.
        /// Dividing an X position by this factor and by the pixel size recovers the sample index.
        /// </summary>
        private double p_LengthFactor;
        /// <summary>
        /// +1 when the line runs toward larger coordinates and -1 when it runs toward smaller ones.
        /// With +1, p_XPts ascends from 0; with -1, it descends from 0. The cursor index formulas
        /// multiply by this value so the resulting index is non-negative.
        /// </summary>
        private int p_LinePolarity;
        /// <summary>
        /// Number of CalcAndGraphLineProfile calls that make up one plotted update. p_UpdateIndex
        /// counts the calls since the last plotted one.
        /// </summary>
        private int p_UpdatePts;
        private int p_UpdateIndex;
        /// <summary>
        /// Set for the whole of CalcAndGraphLineProfile, including the awaited background
        /// calculation. A second call during the await therefore returns at once, and FormClosing
        /// postpones closing.
        /// </summary>
        private bool p_PlottingLineProfBusy;
        /// <summary>
        /// Set by FormClosing when a close was cancelled because plotting was busy.
        /// CalcAndGraphLineProfile calls Close once it finishes.
        /// </summary>
        private bool p_CloseForm;
        /// <summary>
        /// Created anew on every print request and disposed at the end of showPrintDialog.
        /// </summary>
        private System.Drawing.Printing.PrintDocument p_PrintDoc;

        /// <summary>
        /// Serializes calcLineProf, so two runs never execute its body at the same time, whether
        /// they come from the thread pool or the UI thread.
        /// </summary>
        private readonly object p_LineProfile_ThreadLock = new object();

        /// <summary>
        /// Builds only the designer controls. Graph setup, cursors and stored settings are deferred
        /// to vLineProf_Load.
        /// </summary>
        public vLineProf()
        {
            this.InitializeComponent();

            this.Text = "Line Profile";
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// Order matters here. populateControls fills the combo boxes before stored settings are
        /// applied. setupGraph creates p_Plot and the cursors that setAutoRanging and the cursor
        /// calls in initControls use. Updates are unfrozen before the first profile is computed,
        /// because CalcAndGraphLineProfile returns immediately while g_FreezeUpdates is true.
        /// </summary>
        private void vLineProf_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                this.KeyPreview = true; //so the form can process key events before the control in focus

                this.setFormSizeAndLocation();

                // Marks the window as open and checks the main window's line-profile button;
                // vLineProf_FormClosed reverses both.
                npLineProf.pLineProf.g_FLoaded = true;
                uMain.VUi.IbtnLineProfile_Checked = true;

                this.populateControls();
                this.initVariables();
                this.setupGraph();
                this.initControls();

                npLineProf.pLineProf.SetIni_vLineProfile();
                npLineProf.pLineProf.Set_FreezeUpdates(false);
                this.CalcAndGraphLineProfile();
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Restores a remembered size only when remembering is enabled and the saved size is at
        /// least the 480 by 360 minimum that vLineProf_Resize enforces. Otherwise the window takes
        /// that minimum.
        /// </summary>
        private void setFormSizeAndLocation()
        {
            System.Drawing.Point pnt = new System.Drawing.Point();
            System.Drawing.Point screenPnt = new System.Drawing.Point();

            try
            {
                if (npUserPref.pUserPref.g_RemWindowLocAndSize && npLineProf.pLineProf.g_WindowHeight >= 360 && npLineProf.pLineProf.g_WindowWidth >= 480)
                {
                    this.Height = npLineProf.pLineProf.g_WindowHeight;
                    this.Width = npLineProf.pLineProf.g_WindowWidth;
                }
                else
                {
                    this.Height = 360;
                    this.Width = 480;
                }

                // The saved position is reused only if it is non-negative and the window would fit
                // within the main window's height and width. For example, with a main window 1000
                // wide and this form 480 wide, a saved Left of 600 fails the test and the default
                // placement is used.
                if (npUserPref.pUserPref.g_RemWindowLocAndSize && npLineProf.pLineProf.g_WindowTop >= 0 && npLineProf.pLineProf.g_WindowLeft >= 0 &&
                    npLineProf.pLineProf.g_WindowTop <= uMain.VUi.Height - this.Height && npLineProf.pLineProf.g_WindowLeft <= uMain.VUi.Width - this.Width)
                {
                    this.Top = npLineProf.pLineProf.g_WindowTop;
                    this.Left = npLineProf.pLineProf.g_WindowLeft;
                }
                else
                {
                    // Default placement puts the top-left corner at the right edge of the main
                    // window's slider panel. The point is converted from the main window's client
                    // coordinates to screen coordinates because StartPosition is Manual.
                    pnt = new System.Drawing.Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
                    screenPnt = uMain.VUi.PointToScreen(pnt);
                    this.Location = screenPnt;

                    // The size is reset here too, so a saved size is dropped whenever the saved
                    // position is rejected.
                    this.Height = 360;
                    this.Width = 480;
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Saves the geometry on every close attempt, even one cancelled below, so
        /// setFormSizeAndLocation can restore it when the window reopens.
        /// </summary>
        private void vLineProf_FormClosing(object sender, FormClosingEventArgs e)
        {
            npLineProf.pLineProf.g_WindowTop = this.Top;
            npLineProf.pLineProf.g_WindowLeft = this.Left;
            npLineProf.pLineProf.g_WindowHeight = this.Height;
            npLineProf.pLineProf.g_WindowWidth = this.Width;

            // A close requested while CalcAndGraphLineProfile awaits its background calculation is
            // postponed. The close is cancelled, and p_CloseForm makes that method call Close when
            // it finishes.
            if (p_PlottingLineProfBusy == true)
            {
                e.Cancel = true;
                p_CloseForm = true;
            }
        }

        /// <summary>
        /// Clears the open flag and the stored form reference, and unchecks the main window's
        /// button, undoing what vLineProf_Load set.
        /// </summary>
        private void vLineProf_FormClosed(object sender, FormClosedEventArgs e)
        {
            npLineProf.pLineProf.g_FLoaded = false;
            npLineProf.pLineProf.g_Form = null;
            uMain.VUi.IbtnLineProfile_Checked = false;
        }

        /// <summary>
        /// Enforces the 480 by 360 minimum, then lays out the graph and the measurement group. The
        /// graph sits 5 pixels below the toolbar, the group sits 5 pixels below the graph, and the
        /// graph takes the remaining client height.
        /// </summary>
        private void vLineProf_Resize(object sender, System.EventArgs e)
        {
            try
            {
                if (this.Height < 360)
                {
                    this.Height = 360;
                }

                if (this.Width < 480)
                {
                    this.Width = 480;
                }

                if (this.Height >= 360)
                {
                    this.scgLine.Top = this.tstTools.Top + this.tstTools.Height + 5;
                    // Example: a client height of 300, with a 24 menu, 25 toolbar and 75 group,
                    // leaves 300-24-25-75-15 = 161 for the graph. The group's bottom then lands at
                    // 49+5+161+5+75 = 295, which leaves a 5-pixel bottom margin.
                    this.scgLine.Height = this.ClientRectangle.Height - this.mstLineProfile.Height - this.tstTools.Height - this.grpMeas.Height - 15;
                    this.grpMeas.Top = this.scgLine.Top + this.scgLine.Height + 5;
                }

                if (this.Width >= 480)
                {
                    // Horizontally the graph keeps a 5-pixel margin on each side, and the group
                    // aligns with the graph's left edge.
                    this.scgLine.Left = this.ClientRectangle.Left + 5;
                    this.scgLine.Width = this.ClientRectangle.Width - 10;
                    this.grpMeas.Left = this.scgLine.Left;
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Forwards key events to the shared utility handlers. Because KeyPreview is set, they
        /// arrive here whichever control has focus.
        /// </summary>
        private void vLineProf_KeyPress(object sender, KeyPressEventArgs e)
        {
            nuUtility.uUtility.KeyIsPress(e);
        }

        private void vLineProf_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            nuUtility.uUtility.KeyIsDown(e);
        }

        /// <summary>
        /// Region items are the strings 1 to 10, so SelectedIndex 0 to 9 is the value handed to
        /// SetIni_Region.
        /// </summary>
        private void populateControls()
        {
            int i = 0;

            try
            {
                this.cboRegion.Items.Clear();
                for (i = 0; i < 10; i++)
                {
                    this.cboRegion.Items.Add((i + 1).ToString());
                }

                // cboUpdateRate_SelectedIndexChanged casts the item index straight to
                // E_UpdateRate, so these three items must stay in that enum's value order.
                this.cboUpdateRate.Items.Clear();
                this.cboUpdateRate.Items.Add("1/sec");
                this.cboUpdateRate.Items.Add("10/sec");
                this.cboUpdateRate.Items.Add("max");
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        private void initVariables()
        {
        }

        /// <summary>
        /// Starts with auto-ranging on, cursor mode selected, and both cursors attached and
        /// visible. It then checks the radio button for the cursor stored in g_MoveCursor and
        /// blanks the cursor 1 readouts until a profile is plotted.
        /// </summary>
        private void initControls()
        {
            setAutoRanging(true);
            this.btnCursor_Click(null, null);
            this.addRemoveCursors(true);
            this.cursorsVisible(true);
            this.IMoveCursor = npLineProf.pLineProf.g_MoveCursor;
            this.lblCursor1Y.Text = "";
            this.lblCursor1X.Text = "";
        }

        /// <summary>
        /// Rebuilds the graph for a single profile. The designer plot is replaced by p_Plot, and
        /// built-in interaction is switched off; btnCursor, btnZoomIn and btnPan later set
        /// InteractionModeDefault. The two cursors are created here but attached later by
        /// addRemoveCursors.
        /// </summary>
        private void setupGraph()
        {
            System.Drawing.Size pntSize = new System.Drawing.Size();

            try
            {
                this.scgLine.ImmediateUpdates = false;
                this.scgLine.TabStop = false;
                this.scgLine.UseColorGenerator = false;
                this.scgLine.PlotAreaColor = Color.White;
                this.scgLine.InteractionMode = GraphInteractionModes.None;
                this.scgLine.ZoomAnimation = false;
                this.scgLine.SelectionColor = Color.LightBlue;

                this.scgLine.Plots.Clear();
                this.p_Plot = null;
                this.p_Plot = new ScatterPlot();
                this.scgLine.Plots.Add(this.p_Plot);

                this.p_Plot.FillMode = PlotFillMode.None;
                this.p_Plot.LineStyle = LineStyle.Solid;
                this.p_Plot.LineColor = Color.DarkBlue;
                this.p_Plot.XAxis.AutoSpacing = true;
                this.p_Plot.XAxis.AutoMinorDivisionFrequency = 1;
                this.p_Plot.XAxis.MinorDivisions.TickVisible = false;
                this.p_Plot.YAxis.AutoSpacing = true;
                this.p_Plot.YAxis.AutoMinorDivisionFrequency = 1;
                this.p_Plot.YAxis.MinorDivisions.TickVisible = true;

                // Each cursor shows only a full-height vertical line with no point marker.
                // Floating snap lets the code place it anywhere, and calcAndSetCursorPosition does
                // its own snapping to multiples of the pixel size.
                this.p_Cursor1 = null;
                this.p_Cursor1 = new XYCursor();
                this.p_Cursor1.Color = Color.Black;
                this.p_Cursor1.HorizontalCrosshairMode = CursorCrosshairMode.None;
                this.p_Cursor1.VerticalCrosshairMode = CursorCrosshairMode.FullSize;
                this.p_Cursor1.SnapMode = CursorSnapMode.Floating;
                this.p_Cursor1.PointStyle = PointStyle.None;
                pntSize.Height = 0;
                pntSize.Width = 0;
                this.p_Cursor1.PointSize = pntSize;

                this.p_Cursor2 = null;
                this.p_Cursor2 = new XYCursor();
                this.p_Cursor2.Color = Color.Black;
                this.p_Cursor2.HorizontalCrosshairMode = CursorCrosshairMode.None;
                this.p_Cursor2.VerticalCrosshairMode = CursorCrosshairMode.FullSize;
                this.p_Cursor2.SnapMode = CursorSnapMode.Floating;
                this.p_Cursor2.PointStyle = PointStyle.None;
                pntSize.Height = 0;
                pntSize.Width = 0;
                this.p_Cursor2.PointSize = pntSize;

                // Sets the Y caption and the degree label from the current temperature unit.
                // SetTempScale is public and can be called again after setup to refresh that text.
                this.SetTempScale();

                this.p_Plot.XAxis.Caption = "Pixel Position";

                this.p_Plot.XAxis.EndLabelsAlwaysVisible = false;
                this.p_Plot.YAxis.EndLabelsAlwaysVisible = false;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Switches both axes between AutoScaleLoose and Fixed and keeps p_AutoRangeEnable, the
        /// button's Checked state and its image in step. By the image list keys in
        /// InitializeComponent, image 1 is on-button.ico and image 0 is off-button.ico.
        /// </summary>
        private void setAutoRanging(bool autoScale_)
        {
            try
            {
                if (autoScale_ == true)
                {
                    this.p_Plot.XAxis.Mode = AxisMode.AutoScaleLoose;
                    this.p_Plot.YAxis.Mode = AxisMode.AutoScaleLoose;
                }
                else
                {
                    this.p_Plot.XAxis.Mode = AxisMode.Fixed;
                    this.p_Plot.YAxis.Mode = AxisMode.Fixed;
                }

                this.p_AutoRangeEnable = autoScale_;
                this.btnAutoRangeEnable.Checked = this.p_AutoRangeEnable;
                if (this.p_AutoRangeEnable)
                {
                    this.btnAutoRangeEnable.Image = this.imlOnOff.Images[1];
                }
                else
                {
                    this.btnAutoRangeEnable.Image = this.imlOnOff.Images[0];
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        public void SetTempScale()
        {
            try
            {
                this.p_Plot.YAxis.Caption = "Temperature " + nuUtility.uUtility.g_DegreeString;
                this.lblDegDelta.Text = nuUtility.uUtility.g_DegreeString;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Turns the chosen update rate into a number of frames per plotted update. At 30 frames
        /// per second, 1/sec gives 30*1.0 = 30, 10/sec gives 30*0.1 = 3, and max gives 1.
        /// Convert.ToInt32 rounds halves to even, so 25 frames per second at 10/sec gives 2.5,
        /// which becomes 2. When not capturing, or when the product rounds below 1, every call
        /// plots.
        /// </summary>
        private void calcUpdatePoints()
        {
            double updateInterval = 0;
            // Photon emission frames come at the photon emission camera's own rate.
            double rate = nuImage.uImage.g_CaptureType == nuImage.uImage.E_CaptureType.pem ? npPemGeni.pPemGeni.g_AcqFrameRate : nuCal.uCal.g_FrameRate;

            try
            {
                if (nuImage.uImage.g_Capturing == true)
                {
                    switch (npLineProf.pLineProf.g_UpdateRate)
                    {
                        case nuUtility.uUtility.E_UpdateRate.onePerSec:
                            updateInterval = 1.0;
                            break;
                        case nuUtility.uUtility.E_UpdateRate.tenPerSec:
                            updateInterval = 1.0 / 10.0;
                            break;
                        case nuUtility.uUtility.E_UpdateRate.max:
                            updateInterval = 1.0 / rate;
                            break;
                    }

                    this.p_UpdatePts = System.Convert.ToInt32(rate * updateInterval);
                    if (this.p_UpdatePts < 1)
                    {
                        this.p_UpdatePts = 1;
                    }
                }
                else
                {
                    this.p_UpdatePts = 1;
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Public entry point; within this form it runs on load and on a region change. It returns
        /// early when frozen or already busy, and it plots only on every p_UpdatePts-th call.
        /// Otherwise it recomputes and plots the profile of the selected region, or clears the
        /// graph when that region has no line.
        /// </summary>
        public async void CalcAndGraphLineProfile()
        {
            MIL_INT regMarked = 0;
            MIL_INT[] regionIndex = new MIL_INT[1];

            try
            {
                // While frozen nothing changes, including p_UpdateIndex.
                if (npLineProf.pLineProf.g_FreezeUpdates == true)
                {
                    return;
                }

                // The method is async void and contains an await. Without this guard, a call
                // arriving during the background calculation would copy into the task buffers
                // while the first calculation is still reading them.
                if (this.p_PlottingLineProfBusy == true)
                {
                    return;
                }
                this.p_PlottingLineProfBusy = true;

                long countFreq_ = 0;
                long afterCounts_ = 0;
                // Elapsed milliseconds equal 1000 times the counter difference divided by the
                // counts per second. For example, 50,000 counts at 10,000,000 per second is 5 ms.
                if (npPerformance.pPerformance.g_FLoaded == true)
                {
                    QueryPerformanceFrequency(out countFreq_);
                }

                long beforeCounts_ = 0;
                if (npPerformance.pPerformance.g_LineProfileEnable == true)
                {
                    QueryPerformanceCounter(out beforeCounts_);
                }

                this.calcUpdatePoints();
                // Example with p_UpdatePts = 3: the index goes from 0 to 1 (skip), then 1 to 2
                // (skip), then 2 ≥ 2 resets it to 0 and the profile is plotted, so one call in
                // three draws. With p_UpdatePts = 1 the test 0 ≥ 0 always passes.
                if (this.p_UpdateIndex >= this.p_UpdatePts - 1)
                {
                    this.p_UpdateIndex = 0;
                }
                else
                {
                    this.p_UpdateIndex++;
                    // The busy flag must be cleared on this early return, or every later call
                    // would stop at the guard above.
                    this.p_PlottingLineProfBusy = false;
                    return;
                }

                // Only region slots below g_NumRegions are looked at. The selected slot's graphic
                // is inquired and the result is compared with a fixed code; only a matching slot
                // produces a profile.
                if (npLineProf.pLineProf.g_Region < nuGraphics.uGraphics.g_NumRegions)
                {
                    MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(npLineProf.pLineProf.g_Region), MIL.M_DEFAULT, 1518, ref regMarked);
                    if (regMarked == 1508)
                    {

                        // The task graphics list is emptied and then receives only the selected
                        // region's graphic, and the final 16-bit image is copied into the task
                        // image. calcLineProf therefore reads only these task buffers, not
                        // g_glGraphics or g_milFinalU16.
                        MIL.MgraClear(MIL.M_DEFAULT, npLineProf.pLineProf.g_glSglReg_task);
                        regionIndex[0] = npLineProf.pLineProf.g_Region;
                        MIL.MgraCopy(nuGraphics.uGraphics.g_glGraphics, npLineProf.pLineProf.g_glSglReg_task, 131289, 67108864,
                            1, regionIndex, MIL.M_NULL, MIL.M_DEFAULT);
                        MIL.MbufCopy(nuImage.uImage.g_milFinalU16, npLineProf.pLineProf.g_milDspImgU16_task);

                        // During capture the calculation is awaited on the thread pool. When this
                        // method is called from the UI thread, the continuation resumes there,
                        // where scgLine is used. Without capture the calculation runs
                        // synchronously.
                        if (nuImage.uImage.g_Capturing == true)
                        {
                            await this.calcLineProf_Task();
                        }
                        else
                        {
                            this.calcLineProf();
                        }

                        // BeginUpdate and EndUpdate bracket PlotXY so the new data is drawn in one
                        // pass. The cursors are then clamped to the new X range before the
                        // readouts index p_YPts, because a shorter line can leave a cursor beyond
                        // the last sample.
                        this.scgLine.BeginUpdate();
                        this.scgLine.PlotXY(this.p_XPts, this.p_YPts);
                        this.scgLine.EndUpdate();

                        this.LimitCursorPositions();
                        this.displayCursorValues();
                    }
                    else
                    {
                        // No usable region. Existing data is cleared only once, because the
                        // HistoryCount test prevents repeated clears; displayCursorValues then
                        // sees HistoryCount 0 and blanks the readouts.
                        if (this.p_Plot.HistoryCount > 0)
                        {
                            this.scgLine.ClearData();
                            this.displayCursorValues();
                            this.lblCursor1Y.Text = "";
                            this.lblCursor1X.Text = "";
                        }
                    }
                }
                else
                {
                    if (this.p_Plot.HistoryCount > 0)
                    {
                        this.scgLine.ClearData();
                        this.displayCursorValues();
                        this.lblCursor1Y.Text = "";
                        this.lblCursor1X.Text = "";
                    }
                }

                if (npPerformance.pPerformance.g_LineProfileEnable == true)
                {
                    QueryPerformanceCounter(out afterCounts_);
                    npPerformance.pPerformance.g_LineProfile = (double)(1000 * (afterCounts_ - beforeCounts_)) / (double)countFreq_;
                }

                this.p_PlottingLineProfBusy = false;

                // A close requested during plotting is carried out here, after the busy flag has
                // been cleared, so FormClosing lets it through.
                if (this.p_CloseForm == true)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // The busy flag is released on failure too, so later updates are not blocked at
                // the guard.
                npException.pException.ProcessException(ex, true);
                this.p_PlottingLineProfBusy = false;
            }
        }

        /// <summary>
        /// Runs calcLineProf on the thread pool. Exceptions are handled inside the task, so the
        /// awaiting caller's await completes normally.
        /// </summary>
        private Task calcLineProf_Task()
        {
            return Task.Run(() =>
            {
                try
                {
                    this.calcLineProf();
                }
                catch (Exception ex)
                {
                    npException.pException.ProcessException(ex, true);
                }
            });
        }

        /// <summary>
        /// Reads the two end points and the angle of the single region graphic in the task list,
        /// then rounds and clamps the points to the image. It samples the 16-bit task image along
        /// that line and turns the samples into p_XPts (signed distance) and p_YPts (temperature).
        /// </summary>
        private void calcLineProf()
        {
            double topY_ = 0;
            double botY_ = 0;
            double leftX_ = 0;
            double rightX_ = 0;
            double deg_ = 0;
            double sin_ = 0;
            double cos_ = 0;

            double xDelta_ = 0;
            double yDelta_ = 0;
            MIL_INT numPts_ = 0;
            int i = 0;
            UInt16[] pixVals_ = null;
            double pixelSize_ = 0;

            try
            {
                // The lock is held for the whole calculation. g_LineProfLock counts entries when
                // that diagnostic is enabled.
                lock (this.p_LineProfile_ThreadLock)
                {
                    if (npPerformance.pPerformance.g_LineProfLockEnable == true)
                    {
                        npPerformance.pPerformance.g_LineProfLock++;
                    }

                    long countFreq_ = 0;
                    long afterCounts_ = 0;
                    if (npPerformance.pPerformance.g_FLoaded == true)
                    {
                        QueryPerformanceFrequency(out countFreq_);
                    }

                    long beforeCounts_ = 0;
                    if (npPerformance.pPerformance.g_LineProfileInternalEnable == true)
                    {
                        QueryPerformanceCounter(out beforeCounts_);
                    }

                    // The region graphic is attached to the task image here. Further down it is
                    // detached with a null graphics list, before the line is sampled.
                    MIL.MbufSetRegion(npLineProf.pLineProf.g_milDspImgU16_task, npLineProf.pLineProf.g_glSglReg_task, MIL.M_DEFAULT,
                        525703, MIL.M_DEFAULT);

                    // Point 0 of graphic 0 fills leftX_ and topY_, and point 1 fills rightX_ and
                    // botY_. Despite the names, point 1 can lie left of or above point 0;
                    // p_LinePolarity handles that case.
                    MIL.MgraInquireList(npLineProf.pLineProf.g_glSglReg_task, MIL.M_GRAPHIC_INDEX(0), 0, 13312, ref leftX_);
                    MIL.MgraInquireList(npLineProf.pLineProf.g_glSglReg_task, MIL.M_GRAPHIC_INDEX(0), 0, 17408, ref topY_);
                    MIL.MgraInquireList(npLineProf.pLineProf.g_glSglReg_task, MIL.M_GRAPHIC_INDEX(0), 1, 13312, ref rightX_);
                    MIL.MgraInquireList(npLineProf.pLineProf.g_glSglReg_task, MIL.M_GRAPHIC_INDEX(0), 1, 17408, ref botY_);

                    // The inquired angle deg_ is converted to radians, and the larger of |cos| and
                    // |sin| sets the factor. At 0° cos is 1, giving a factor of 1. At 30° cos is
                    // 0.866, giving 1.155. At 45° both are 0.7071, giving 1.414. At 90° sin is 1,
                    // giving 1.
                    MIL.MgraInquireList(npLineProf.pLineProf.g_glSglReg_task, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, 2048, ref deg_);
                    double rad_ = 0.017453292519943295 * deg_;
                    cos_ = System.Math.Abs(System.Math.Cos(rad_));
                    sin_ = System.Math.Abs(System.Math.Sin(rad_));
                    if (cos_ > sin_)
                    {
                        this.p_LengthFactor = 1.0 / cos_;
                    }
                    else
                    {
                        this.p_LengthFactor = 1.0 / sin_;
                    }

                    MIL.MbufSetRegion(npLineProf.pLineProf.g_milDspImgU16_task, MIL.M_NULL, MIL.M_DEFAULT, 3, MIL.M_DEFAULT);
                    // Adding 0.5 and later truncating with (long) rounds non-negative coordinates
                    // to the nearest pixel: 10.6 becomes 11.1 and then 11, while 10.4 becomes 10.9
                    // and then 10. The clamps keep each end within 0 to size−1, so MbufGetLine
                    // gets in-image coordinates.
                    leftX_ = leftX_ + 0.5;
                    topY_ = topY_ + 0.5;
                    rightX_ = rightX_ + 0.5;
                    botY_ = botY_ + 0.5;
                    if (leftX_ < 0)
                        leftX_ = 0;
                    if (leftX_ >= nuCal.uCal.g_ImageSizeX)
                        leftX_ = nuCal.uCal.g_ImageSizeX - 1;
                    if (rightX_ < 0)
                        rightX_ = 0;
                    if (rightX_ >= nuCal.uCal.g_ImageSizeX)
                        rightX_ = nuCal.uCal.g_ImageSizeX - 1;
                    if (topY_ < 0)
                        topY_ = 0;
                    if (topY_ >= nuCal.uCal.g_ImageSizeY)
                        topY_ = nuCal.uCal.g_ImageSizeY - 1;
                    if (botY_ < 0)
                        botY_ = 0;
                    if (botY_ >= nuCal.uCal.g_ImageSizeY)
                        botY_ = nuCal.uCal.g_ImageSizeY - 1;

                    xDelta_ = rightX_ - leftX_;
                    yDelta_ = botY_ - topY_;
                    // Straight-line length in pixels between the clamped ends; ends 3 apart in x
                    // and 4 apart in y give 5.
                    this.p_LinePixLength = System.Math.Sqrt(xDelta_ * xDelta_ + yDelta_ * yDelta_);

                    // The first call passes M_NULL to obtain only the sample count; the array is
                    // then sized, and a second call fills it. A zero count returns here, leaving
                    // p_XPts and p_YPts as they were, and leaving the lock block releases the
                    // lock.
                    MIL.MbufGetLine(npLineProf.pLineProf.g_milDspImgU16_task, (long)leftX_, (long)topY_, (long)rightX_, (long)botY_, MIL.M_DEFAULT, ref numPts_, MIL.M_NULL);

                    if (numPts_ == 0)
                    {
                        return;
                    }
                    pixVals_ = new UInt16[(long)numPts_];

                    MIL.MbufGetLine(npLineProf.pLineProf.g_milDspImgU16_task, (long)leftX_, (long)topY_, (long)rightX_, (long)botY_, MIL.M_DEFAULT, ref numPts_, pixVals_);

                    this.p_XPts = new double[(long)numPts_];
                    this.p_YPts = new double[(long)numPts_];

                    // Direction is decided by x first, and by y only when the line is vertical.
                    // Ends (50,10)→(20,40) give -1, (30,80)→(30,20) give -1, and (30,20)→(30,80)
                    // give +1.
                    if (leftX_ < rightX_)
                    {
                        this.p_LinePolarity = 1;
                    }
                    else if (leftX_ > rightX_)
                    {
                        this.p_LinePolarity = -1;
                    }
                    else if (topY_ < botY_)
                    {
                        this.p_LinePolarity = 1;
                    }
                    else if (topY_ > botY_)
                    {
                        this.p_LinePolarity = -1;
                    }

                    // A pixel size of 0 is treated as 1, so X values fall back to pixel units
                    // rather than all becoming 0. The same substitution appears in every method
                    // here that converts between X positions and indexes.
                    if (npMeasure.pMeasure.g_PixelSize == 0)
                    {
                        pixelSize_ = 1;
                    }
                    else
                    {
                        pixelSize_ = npMeasure.pMeasure.g_PixelSize;
                    }
                    // X for sample i is polarity × i × pixel size × length factor; polarity -1,
                    // pixel size 2, factor 1.25 and i = 3 give -7.5. Y is the raw count divided by
                    // the 16-bit resolution, with the zero offset g_16Bit0 subtracted first unless
                    // raw display is on, then converted to the current temperature unit. A count
                    // of 3500, offset 1000 and resolution 100 give 25 before unit conversion.
                    if (nuCal.uCal.g_RawDataDisplayOn == true)
                    {
                        for (i = 0; i < numPts_; i++)
                        {
                            p_XPts[i] = (double)this.p_LinePolarity * (double)i * pixelSize_ * this.p_LengthFactor;
                            p_YPts[i] = nuUtility.uUtility.MetricToCurrUnits_Temp(((double)pixVals_[i]) / (double)nuCal.uCal.g_16BitResolution);
                        }
                    }
                    else
                    {
                        for (i = 0; i < numPts_; i++)
                        {
                            p_XPts[i] = (double)this.p_LinePolarity * (double)i * pixelSize_ * this.p_LengthFactor;
                            p_YPts[i] = nuUtility.uUtility.MetricToCurrUnits_Temp(((double)pixVals_[i] - nuCal.uCal.g_16Bit0) / (double)nuCal.uCal.g_16BitResolution);
                        }
                    }

                    if (npPerformance.pPerformance.g_LineProfileInternalEnable == true)
                    {
                        QueryPerformanceCounter(out afterCounts_);
                        npPerformance.pPerformance.g_LineProfileInternal = (double)(1000 * (afterCounts_ - beforeCounts_)) / (double)countFreq_;
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Public form of the index calculation in displayCursorValues. Each cursor's X position is
        /// divided by the length factor and the pixel size, rounded, and multiplied by the polarity
        /// to give a non-negative sample index. numPts_ reports the plotted sample count.
        /// </summary>
        public void GetCursorIndexes(ref int curs1Index_, ref int curs2Index_, ref int numPts_)
        {
            double pixelSize_ = 0;

            try
            {
                if (npMeasure.pMeasure.g_PixelSize == 0)
                {
                    pixelSize_ = 1;
                }
                else
                {
                    pixelSize_ = npMeasure.pMeasure.g_PixelSize;
                }

                // Example: polarity -1, factor 1.25, pixel size 2 and XPosition -7.5 give
                // -7.5/1.25/2 = -3, which rounds to -3 and times -1 gives index 3.
                curs1Index_ = this.p_LinePolarity * (int)(System.Math.Round(this.p_Cursor1.XPosition / this.p_LengthFactor / pixelSize_, 0));
                curs2Index_ = this.p_LinePolarity * (int)(System.Math.Round(this.p_Cursor2.XPosition / this.p_LengthFactor / pixelSize_, 0));
                numPts_ = this.p_Plot.HistoryCount;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// User region change. It stores the zero-based index, recomputes the profile and, when not
        /// capturing, redraws all image graphics at once.
        /// </summary>
        private void cboRegion_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (this.p_cboIndexChangedByCode == true)
            {
                return;
            }

            npLineProf.pLineProf.SetIni_Region(this.cboRegion.SelectedIndex);
            this.CalcAndGraphLineProfile();

            if (nuImage.uImage.g_Capturing == false)
            {
                nuGraphics.uGraphics.CreateAllGraphicsUI(nuGraphics.uGraphics.E_FailSites.viewAll);
            }
        }

        /// <summary>
        /// The combo index is cast directly to E_UpdateRate and stored; calcUpdatePoints picks it
        /// up on the next CalcAndGraphLineProfile call.
        /// </summary>
        private void cboUpdateRate_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (this.p_cboIndexChangedByCode == true)
            {
                return;
            }

            npLineProf.pLineProf.SetIni_UpdateRate((nuUtility.uUtility.E_UpdateRate)this.cboUpdateRate.SelectedIndex);
        }

        /// <summary>
        /// Flips the global freeze flag through Set_FreezeUpdates. The context-menu Freeze item
        /// calls this same handler.
        /// </summary>
        private void btnFreezeUpdates_Click(object sender, EventArgs e)
        {
            npLineProf.pLineProf.Set_FreezeUpdates(!npLineProf.pLineProf.g_FreezeUpdates);
        }

        /// <summary>
        /// Stores which cursor later clicks and drags move, and sets both radio buttons through
        /// IMoveCursor, which is needed because AutoCheck is off.
        /// </summary>
        private void radCursor1_Click(object sender, EventArgs e)
        {
            npLineProf.pLineProf.g_MoveCursor = npLineProf.pLineProf.E_Cursor.cursor1;
            this.IMoveCursor = npLineProf.pLineProf.g_MoveCursor;
        }

        private void radCursor2_Click(object sender, EventArgs e)
        {
            npLineProf.pLineProf.g_MoveCursor = npLineProf.pLineProf.E_Cursor.cursor2;
            this.IMoveCursor = npLineProf.pLineProf.g_MoveCursor;
        }

        /// <summary>
        /// Toggling auto-range also returns the toolbar to cursor mode.
        /// </summary>
        private void btnAutoRangeEnable_Click(System.Object sender, System.EventArgs e)
        {
            this.setAutoRanging(!this.p_AutoRangeEnable);
            this.btnCursor_Click(null, null);
        }

        /// <summary>
        /// Clears the three mode buttons. Zoom out and zoom out full are one-shot actions, and no
        /// code here sets them checked.
        /// </summary>
        private void uncheckAllButtons()
        {
            this.btnCursor.Checked = false;
            this.btnPan.Checked = false;
            this.btnZoomIn.Checked = false;
        }

        /// <summary>
        /// Cursor mode turns off the graph's own default interaction so left clicks reach
        /// scgLine_PlotAreaMouseDown and scgLine_PlotAreaMouseMove. Those handlers also ignore
        /// clicks while zoom-in or pan is checked.
        /// </summary>
        private void btnCursor_Click(System.Object sender, System.EventArgs e)
        {
            this.uncheckAllButtons();
            this.scgLine.InteractionModeDefault = GraphDefaultInteractionMode.None;
            this.btnCursor.Checked = true;
        }

        /// <summary>
        /// Rectangle zoom in both axes is left to the graph. After a zoom completes, scgLine_Zoom
        /// switches back to cursor mode.
        /// </summary>
        private void btnZoomIn_Click(System.Object sender, System.EventArgs e)
        {
            this.scgLine.InteractionModeDefault = GraphDefaultInteractionMode.ZoomXY;
            this.uncheckAllButtons();
            this.btnZoomIn.Checked = true;
        }

        /// <summary>
        /// Turns auto-ranging off first so the widened range is kept. Each axis then grows by a
        /// quarter of its span on both sides, so an X range of 0–100 becomes −25–125, a span 1.5
        /// times larger.
        /// </summary>
        private void btnZoomOut_Click(System.Object sender, System.EventArgs e)
        {
            double diff_ = 0;

            try
            {
                if (this.p_AutoRangeEnable == true)
                {
                    this.setAutoRanging(false);
                }
                diff_ = (this.p_Plot.XAxis.Range.Maximum - this.p_Plot.XAxis.Range.Minimum) / 4.0;
                this.p_Plot.XAxis.Range = new NationalInstruments.UI.Range(this.p_Plot.XAxis.Range.Minimum - diff_, 
                    this.p_Plot.XAxis.Range.Maximum + diff_);
                diff_ = (this.p_Plot.YAxis.Range.Maximum - this.p_Plot.YAxis.Range.Minimum) / 4.0;
                this.p_Plot.YAxis.Range = new NationalInstruments.UI.Range(this.p_Plot.YAxis.Range.Minimum - diff_, 
                    this.p_Plot.YAxis.Range.Maximum + diff_);
                this.btnCursor_Click(null, null);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Ends with both axes Fixed and auto-ranging off, after briefly setting AutoScaleLoose.
        /// Unlike the auto-range button, it does not leave auto-ranging on for later data.
        /// </summary>
        private void btnZoomOutFull_Click(System.Object sender, System.EventArgs e)
        {
            if (this.p_AutoRangeEnable == true)
            {
                this.setAutoRanging(false);
            }
            this.p_Plot.XAxis.Mode = AxisMode.AutoScaleLoose;
            this.p_Plot.YAxis.Mode = AxisMode.AutoScaleLoose;
            this.p_Plot.XAxis.Mode = AxisMode.Fixed;
            this.p_Plot.YAxis.Mode = AxisMode.Fixed;
            this.btnCursor_Click(null, null);
        }

        /// <summary>
        /// Pan mode hands dragging to the graph; scgLine_Pan turns auto-ranging off after each pan.
        /// </summary>
        private void btnPan_Click(System.Object sender, System.EventArgs e)
        {
            this.scgLine.InteractionModeDefault = GraphDefaultInteractionMode.PanXY;
            this.uncheckAllButtons();
            this.btnPan.Checked = true;
        }

        /// <summary>
        /// Runs after the graph finishes a user zoom. Auto-ranging is turned off so the next
        /// plotted profile does not rescale the axes, and cursor mode is restored, so each zoom
        /// needs a fresh click on zoom in.
        /// </summary>
        private void scgLine_Zoom(object sender, ActionEventArgs e)
        {
            if (this.p_AutoRangeEnable == true)
            {
                this.setAutoRanging(false);
            }
            this.uncheckAllButtons();
            this.btnCursor_Click(null, null);
        }

        /// <summary>
        /// Only disables auto-ranging; pan mode stays active for further drags.
        /// </summary>
        private void scgLine_Pan(object sender, ActionEventArgs e)
        {
            if (this.p_AutoRangeEnable == true)
            {
                this.setAutoRanging(false);
            }
        }

        /// <summary>
        /// Moves one end of one axis by the step times the current span. Shift selects the X axis
        /// instead of Y, and Control selects a 1% step instead of 4%. A positive wheel delta moves
        /// that end toward larger values, and a negative delta moves it toward smaller ones. With Y
        /// at 20–40, a wheel-up in the upper half gives 20–40.8, and in the lower half gives
        /// 20.8–40.
        /// </summary>
        private void scgLine_PlotAreaMouseWheel(object sender, MouseEventArgs e)
        {
            double zoomRate_ = 0;
            double range_ = 0;
            double newMax_ = 0;

            try
            {
                if (e.Delta == 0)
                {
                    return;
                }
                if (this.p_AutoRangeEnable == true)
                {
                    setAutoRanging(false);
                }

                // ModifierKeys must equal Control or Shift+Control exactly, so Alt held together
                // with Control falls back to the 4% step.
                if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control ||
                    System.Windows.Forms.Control.ModifierKeys == (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control))
                {
                    zoomRate_ = 0.01;
                }
                else
                {
                    zoomRate_ = 0.04;
                }
                if (e.Delta < 0)
                {
                    zoomRate_ = -zoomRate_;
                }

                if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift ||
                    System.Windows.Forms.Control.ModifierKeys == (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control))
                {
                    range_ = this.scgLine.XAxes[0].Range.Maximum - this.scgLine.XAxes[0].Range.Minimum;
                    // The mouse X is compared with half the plot-area width: the right half moves
                    // the maximum and the left half moves the minimum. The guards keep the minimum
                    // below the maximum, so a step that would cross is ignored.
                    if (e.X > this.scgLine.PlotAreaBounds.Width / 2)
                    {
                        newMax_ = this.scgLine.XAxes[0].Range.Maximum + (zoomRate_ * range_);
                        if (newMax_ > this.scgLine.XAxes[0].Range.Minimum)
                        {
                            this.scgLine.XAxes[0].Range = new NationalInstruments.UI.Range(this.scgLine.XAxes[0].Range.Minimum, newMax_);
                        }
                    }
                    else
                    {
                        newMax_ = this.scgLine.XAxes[0].Range.Minimum + zoomRate_ * range_;
                        if (newMax_ < this.scgLine.XAxes[0].Range.Maximum)
                        {
                            this.scgLine.XAxes[0].Range = new NationalInstruments.UI.Range(newMax_, this.scgLine.XAxes[0].Range.Maximum);
                        }
                    }
                }
                else
                {
                    range_ = this.scgLine.YAxes[0].Range.Maximum - this.scgLine.YAxes[0].Range.Minimum;
                    // A mouse Y at or above the middle, where smaller values are higher on screen,
                    // moves the maximum; the lower half moves the minimum. The same crossing guard
                    // applies.
                    if (e.Y <= this.scgLine.PlotAreaBounds.Height / 2)
                    {
                        newMax_ = this.scgLine.YAxes[0].Range.Maximum + (zoomRate_ * range_);
                        if (newMax_ > this.scgLine.YAxes[0].Range.Minimum)
                        {
                            this.scgLine.YAxes[0].Range = new NationalInstruments.UI.Range(this.scgLine.YAxes[0].Range.Minimum, newMax_);
                        }
                    }
                    else
                    {
                        newMax_ = this.scgLine.YAxes[0].Range.Minimum + zoomRate_ * range_;
                        if (newMax_ < this.scgLine.YAxes[0].Range.Maximum)
                        {
                            this.scgLine.YAxes[0].Range = new NationalInstruments.UI.Range(newMax_, this.scgLine.YAxes[0].Range.Maximum);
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
        /// Attaching sets each cursor's Plot and rebuilds the graph's cursor collection with
        /// exactly these two cursors, which the mouse handlers require through their Cursors.Count
        /// == 2 test. Detaching empties the collection, so those handlers then do nothing.
        /// </summary>
        private void addRemoveCursors(bool add_)
        {
            try
            {
                if (add_ == true)
                {
                    this.p_Cursor1.Plot = this.p_Plot;
                    this.p_Cursor2.Plot = this.p_Plot;
                    this.scgLine.Cursors.Clear();
                    this.scgLine.Cursors.Add(this.p_Cursor1);
                    this.scgLine.Cursors.Add(this.p_Cursor2);
                }
                else
                {
                    this.p_Cursor1.Plot = null;
                    this.p_Cursor2.Plot = null;
                    this.scgLine.Cursors.Clear();
                }

                this.lblCursor1Y.Text = "";
                this.lblCursor1X.Text = "";
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        private void cursorsVisible(bool visible_)
        {
            try
            {
                this.p_Cursor1.Visible = visible_;
                this.p_Cursor2.Visible = visible_;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// A left click in cursor mode moves the selected cursor to the click, clamps it to the
        /// profile and refreshes the readouts. While not capturing, the image graphics are redrawn
        /// immediately.
        /// </summary>
        private void scgLine_PlotAreaMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Button != System.Windows.Forms.MouseButtons.Left || this.btnZoomIn.Checked == true || this.btnPan.Checked == true)
                {
                    return;
                }

                if (this.scgLine.Cursors.Count == 2)
                {
                    this.calcAndSetCursorPosition(e.X);
                    this.LimitCursorPositions();
                    this.displayCursorValues();
                    if (nuImage.uImage.g_Capturing == false)
                    {
                        nuGraphics.uGraphics.CreateAllGraphicsUI(nuGraphics.uGraphics.E_FailSites.viewAll);
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Same steps as MouseDown, but for moves with the left button held, so dragging keeps the
        /// selected cursor under the mouse.
        /// </summary>
        private void scgLine_PlotAreaMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Button != System.Windows.Forms.MouseButtons.Left || this.btnZoomIn.Checked == true || this.btnPan.Checked == true)
                {
                    return;
                }

                if (this.scgLine.Cursors.Count == 2)
                {
                    this.calcAndSetCursorPosition(e.X);
                    this.LimitCursorPositions();
                    this.displayCursorValues();
                    if (nuImage.uImage.g_Capturing == false)
                    {
                        nuGraphics.uGraphics.CreateAllGraphicsUI(nuGraphics.uGraphics.E_FailSites.viewAll);
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Converts a control x in pixels to an axis value by linear interpolation across the plot
        /// area, then snaps it to a multiple of the pixel size. With no data, the selected cursor
        /// is placed at 0.
        /// </summary>
        private void calcAndSetCursorPosition(int controlX_)
        {
            double controlWidth_ = 0;
            double scaleWidth_ = 0;
            double controlFactor_ = 0;
            double dblXDatapos_ = 0;
            double pixelSize_ = 0;
            double dblXDataSnapped_ = 0;

            try
            {
                if (this.p_Plot.HistoryCount == 0)
                {
                    if (npLineProf.pLineProf.g_MoveCursor == npLineProf.pLineProf.E_Cursor.cursor1)
                    {
                        this.p_Cursor1.XPosition = 0;
                    }
                    else
                    {
                        this.p_Cursor2.XPosition = 0;
                    }
                    return;
                }

                scaleWidth_ = scgLine.XAxes[0].Range.Maximum - scgLine.XAxes[0].Range.Minimum;
                controlWidth_ = this.scgLine.PlotAreaBounds.Right - this.scgLine.PlotAreaBounds.Left;
                controlFactor_ = scaleWidth_ / controlWidth_;

                // Example: X range 0–200, plot area from 50 to 450 (400 wide), click at 250. The
                // factor is 0.5, so the position is (250−50)×0.5+0 = 100, and a pixel size of 3
                // snaps it to 99.
                dblXDatapos_ = (double)(controlX_ - this.scgLine.PlotAreaBounds.Left) * controlFactor_ + this.scgLine.XAxes[0].Range.Minimum;

                if (npMeasure.pMeasure.g_PixelSize == 0)
                {
                    pixelSize_ = 1;
                }
                else
                {
                    pixelSize_ = npMeasure.pMeasure.g_PixelSize;
                }

                dblXDataSnapped_ = setToNearestMultiple(dblXDatapos_, pixelSize_);

                if (npLineProf.pLineProf.g_MoveCursor == npLineProf.pLineProf.E_Cursor.cursor1)
                {
                    this.p_Cursor1.XPosition = dblXDataSnapped_;
                }
                else
                {
                    this.p_Cursor2.XPosition = dblXDataSnapped_;
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// The quotient is computed in decimal. For example, 100.4 with multiple 3 gives 33.47,
        /// which rounds to 33, giving 99; 4.5 with multiple 1 gives 5, and −4.5 gives −5. A zero
        /// multiple would throw, and callers avoid it by substituting 1.
        /// </summary>
        private double setToNearestMultiple(double val_, double multipleOf_)
        {
            // Round(XDataPos / pixelSize, AwayFromZero) * pixelSize
            return (double)System.Math.Round((decimal)val_ / (decimal)multipleOf_, System.MidpointRounding.AwayFromZero) * multipleOf_;
        }

        /// <summary>
        /// Clamps both cursors to the span of p_XPts. Its first element is 0 and its last, at
        /// HistoryCount−1, is the far end; for polarity −1 the values run downward, so the
        /// comparisons flip. Example with polarity −1 and X values 0, −1, …, −4: a cursor at 2
        /// moves to 0, and one at −7 moves to −4.
        /// </summary>
        public void LimitCursorPositions()
        {
            int i = 0;

            try
            {
                i = this.p_Plot.HistoryCount - 1;
                if (p_LinePolarity == 1)
                {
                    if (this.p_Cursor1.XPosition < this.p_XPts[0])
                    {
                        this.p_Cursor1.XPosition = this.p_XPts[0];
                    }
                    else if (this.p_Cursor1.XPosition > this.p_XPts[i])
                    {
                        this.p_Cursor1.XPosition = this.p_XPts[i];
                    }
                }
                else if (p_LinePolarity == -1)
                {
                    if (this.p_Cursor1.XPosition > this.p_XPts[0])
                    {
                        this.p_Cursor1.XPosition = this.p_XPts[0];
                    }
                    else if (this.p_Cursor1.XPosition < this.p_XPts[i])
                    {
                        this.p_Cursor1.XPosition = this.p_XPts[i];
                    }
                }

                if (p_LinePolarity == 1)
                {
                    if (this.p_Cursor2.XPosition < this.p_XPts[0])
                    {
                        this.p_Cursor2.XPosition = this.p_XPts[0];
                    }
                    else if (this.p_Cursor2.XPosition > this.p_XPts[i])
                    {
                        this.p_Cursor2.XPosition = this.p_XPts[i];
                    }
                }
                else if (p_LinePolarity == -1)
                {
                    if (this.p_Cursor2.XPosition > this.p_XPts[0])
                    {
                        this.p_Cursor2.XPosition = this.p_XPts[0];
                    }
                    else if (this.p_Cursor2.XPosition < this.p_XPts[i])
                    {
                        this.p_Cursor2.XPosition = this.p_XPts[i];
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Maps each cursor's X back to a sample index, as GetCursorIndexes does. X is shown with
        /// one decimal and Y with the user's temperature format. Deltas are cursor 1 minus cursor
        /// 2, so cursor 1 at 25.4 and cursor 2 at 30.1 show −4.7. With no plotted data, all six
        /// readouts are blanked.
        /// </summary>
        private void displayCursorValues()
        {
            int cursor1Idx_ = 0;
            int cursor2Idx_ = 0;
            double pixelSize_ = 0;

            try
            {
                if (this.p_Plot.HistoryCount == 0)
                {
                    this.lblCursor1Y.Text = "";
                    this.lblCursor1X.Text = "";
                    this.lblCursor2Y.Text = "";
                    this.lblCursor2X.Text = "";
                    this.lblDeltaY.Text = "";
                    this.lblDeltaX.Text = "";
                    return;
                }
                if (npMeasure.pMeasure.g_PixelSize == 0)
                {
                    pixelSize_ = 1;
                }
                else
                {
                    pixelSize_ = npMeasure.pMeasure.g_PixelSize;
                }

                cursor1Idx_ = this.p_LinePolarity * (int)(System.Math.Round(this.p_Cursor1.XPosition / this.p_LengthFactor / pixelSize_, 0));
                cursor2Idx_ = this.p_LinePolarity * (int)(System.Math.Round(this.p_Cursor2.XPosition / this.p_LengthFactor / pixelSize_, 0));

                this.lblCursor1Y.Text = string.Format(npUserPref.pUserPref.g_TempResString, this.p_YPts[cursor1Idx_]);
                this.lblCursor1X.Text = string.Format("{0:0.0}", this.p_XPts[cursor1Idx_]);
                this.lblCursor2Y.Text = string.Format(npUserPref.pUserPref.g_TempResString, this.p_YPts[cursor2Idx_]);
                this.lblCursor2X.Text = string.Format("{0:0.0}", this.p_XPts[cursor2Idx_]);
                this.lblDeltaY.Text = string.Format(npUserPref.pUserPref.g_TempResString, this.p_YPts[cursor1Idx_] - this.p_YPts[cursor2Idx_]);
                this.lblDeltaX.Text = string.Format("{0:0.0}", p_XPts[cursor1Idx_] - p_XPts[cursor2Idx_]);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        private void mnuExport_Click(System.Object sender, System.EventArgs e)
        {
            this.showExportDialog();
        }

        /// <summary>
        /// Refuses when nothing is plotted. The dialog starts in the last export folder, or else in
        /// an Export subfolder of g_FileDir, which is created if needed. Only the four image
        /// extensions are accepted, because the user can type any name, and the chosen folder is
        /// remembered for the next export.
        /// </summary>
        private void showExportDialog()
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            string dir_ = "";
            string ext_ = "";

            try
            {
                if (this.p_Plot.HistoryCount == 0)
                {
                    nuUtility.uUtility.ShowInfoMessage("No line profile data is available.", "Export Line Profile Window");
                    return;
                }

                dir_ = nuUtility.uUtility.g_FileDir + "Export\\";
                saveFileDialog1.DefaultExt = "bmp";
                saveFileDialog1.AddExtension = true;
                saveFileDialog1.CheckFileExists = false;
                saveFileDialog1.CheckPathExists = true;
                if (npLineProf.pLineProf.g_ExportDir != "")
                {
                    saveFileDialog1.InitialDirectory = npLineProf.pLineProf.g_ExportDir;
                }
                else
                {
                    saveFileDialog1.InitialDirectory = dir_;
                }
                nuUtility.uUtility.MakeSureDirectoryExists(saveFileDialog1.InitialDirectory);

                saveFileDialog1.FileName = "";
                saveFileDialog1.OverwritePrompt = true;
                saveFileDialog1.RestoreDirectory = false;
                saveFileDialog1.Filter = "image (*.bmp,*.jpg,*.png,*.tif)|*.bmp;*.jpg;*.png;*.tif";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.CreatePrompt = false;
                saveFileDialog1.ShowHelp = false;
                saveFileDialog1.Title = "Export Line Profile Window";
                saveFileDialog1.AutoUpgradeEnabled = true;
                saveFileDialog1.DereferenceLinks = true;
                saveFileDialog1.SupportMultiDottedExtensions = false;
                saveFileDialog1.ValidateNames = true;
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    ext_ = System.IO.Path.GetExtension(saveFileDialog1.FileName);
                    if (string.Equals(ext_, ".bmp", System.StringComparison.OrdinalIgnoreCase) || 
                        string.Equals(ext_, ".jpg", System.StringComparison.OrdinalIgnoreCase) || 
                        string.Equals(ext_, ".png", System.StringComparison.OrdinalIgnoreCase) || 
                        string.Equals(ext_, ".tif", System.StringComparison.OrdinalIgnoreCase))
                    {
                        npLineProf.pLineProf.g_ExportDir = System.IO.Path.GetDirectoryName(saveFileDialog1.FileName);
                        this.exportWindow(saveFileDialog1.FileName);
                    }
                    else
                    {
                        nuUtility.uUtility.ShowInfoMessage("Cannot save file: " + saveFileDialog1.FileName + 
                            "\r\n" + "\nOnly files with extension .bmp, .jpg, .png, and .tif can be saved.", "Export Line Profile Window");
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Renders the form through the shared export routine under a wait cursor; the finally
        /// restores the previous cursor even on failure.
        /// </summary>
        private void exportWindow(string filename_)
        {
            System.Windows.Forms.Cursor oldCursor_ = null;

            try
            {
                //Set hourglass cursor
                oldCursor_ = System.Windows.Forms.Cursor.Current;
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                nuExport.uExport.ExportFormContents(filename_, nuExport.uExport.E_Form.vLineProf, this, false, null);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
            finally
            {
                //Restore Cursor
                System.Windows.Forms.Cursor.Current = oldCursor_;
            }
        }

        private void mnuExportTemps_Click(System.Object sender, System.EventArgs e)
        {
            this.showExportTemperaturesDialog();
        }

        /// <summary>
        /// Same dialog flow as showExportDialog, but it checks the sample array rather than the
        /// plot, uses a Line Profiles subfolder and a separate remembered folder, and accepts only
        /// .txt.
        /// </summary>
        private void showExportTemperaturesDialog()
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            string dir_ = "";

            try
            {
                if (this.p_YPts == null || this.p_YPts.Length == 0)
                {
                    nuUtility.uUtility.ShowInfoMessage("No line profile data is available.", "Export Line Profile Temperatures");
                    return;
                }

                dir_ = nuUtility.uUtility.g_FileDir + "Export\\" + "Line Profiles\\";
                saveFileDialog1.DefaultExt = "txt";
                saveFileDialog1.AddExtension = true;
                saveFileDialog1.CheckFileExists = false;
                saveFileDialog1.CheckPathExists = true;
                if (npLineProf.pLineProf.g_ExportTempsDir != "")
                {
                    saveFileDialog1.InitialDirectory = npLineProf.pLineProf.g_ExportTempsDir;
                }
                else
                {
                    saveFileDialog1.InitialDirectory = dir_;
                }
                nuUtility.uUtility.MakeSureDirectoryExists(saveFileDialog1.InitialDirectory);

                saveFileDialog1.FileName = "";
                saveFileDialog1.OverwritePrompt = true;
                saveFileDialog1.RestoreDirectory = false;
                saveFileDialog1.Filter = "text file (*.txt)|*.txt";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.CreatePrompt = false;
                saveFileDialog1.ShowHelp = false;
                saveFileDialog1.Title = "Export Line Profile Temperatures";
                saveFileDialog1.AutoUpgradeEnabled = true;
                saveFileDialog1.DereferenceLinks = true;
                saveFileDialog1.SupportMultiDottedExtensions = false;
                saveFileDialog1.ValidateNames = true;
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (string.Equals(System.IO.Path.GetExtension(saveFileDialog1.FileName), ".txt", System.StringComparison.OrdinalIgnoreCase))
                    {
                        npLineProf.pLineProf.g_ExportTempsDir = System.IO.Path.GetDirectoryName(saveFileDialog1.FileName);
                        this.exportTemperatures(saveFileDialog1.FileName);
                    }
                    else
                    {
                        nuUtility.uUtility.ShowInfoMessage("Cannot save file: " + saveFileDialog1.FileName + "\r\n" + 
                            "\nOnly files with extension .txt can be saved.", "Export Line Profile Temperatures");
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Writes one line per sample: the zero-based sample index, a tab, and the temperature
        /// rounded to two decimals, for example 3, a tab, then 25.47. The index is not the X
        /// distance. FileMode.Create replaces any existing file.
        /// </summary>
        private void exportTemperatures(string filename_)
        {
            System.Windows.Forms.Cursor oldCursor_ = null;
            System.IO.FileStream fs_ = null;
            System.IO.TextWriter tw_ = null;
            int i = 0;

            try
            {
                //Set hourglass cursor
                oldCursor_ = System.Windows.Forms.Cursor.Current;
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                fs_ = new System.IO.FileStream(filename_, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
                tw_ = new System.IO.StreamWriter(fs_);
                for (i = 0; i < p_YPts.Length; i++)
                {
                    tw_.WriteLine(i + "\t" + System.Math.Round(p_YPts[i], 2));
                }
                tw_.Close();
                fs_.Close();
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
            finally
            {
                //Restore Cursor
                System.Windows.Forms.Cursor.Current = oldCursor_;
                //Dispose
                if (tw_ != null)
                    tw_.Dispose();
                if (fs_ != null)
                    fs_.Dispose();
            }
        }

        private void mnuPrint_Click(System.Object sender, System.EventArgs e)
        {
            showPrintDialog(false);
        }

        private void mnuPrintPreview_Click(System.Object sender, System.EventArgs e)
        {
            showPrintDialog(true);
        }

        /// <summary>
        /// Each call wires a new PrintDocument to p_PrintDoc_PrintPage and disposes it in the
        /// finally, which also runs on the early return when nothing is plotted. When a preview is
        /// requested, it appears only after the printer dialog is confirmed, and it prints through
        /// the same document.
        /// </summary>
        private void showPrintDialog(bool showPrintPreview_)
        {
            PrintDialog printDialog1 = new PrintDialog();
            PrintPreviewDialog printPreviewDialog_ = new PrintPreviewDialog();

            this.p_PrintDoc = new System.Drawing.Printing.PrintDocument();
            this.p_PrintDoc.PrintPage += p_PrintDoc_PrintPage;

            try
            {
                if (this.p_Plot.HistoryCount == 0)
                {
                    nuUtility.uUtility.ShowInfoMessage("No line profile data is available.", "Print Line Profile Window");
                    return;
                }

                this.p_PrintDoc.DocumentName = "Print Line Profile Window";
                this.p_PrintDoc.OriginAtMargins = true;

                printDialog1.Document = this.p_PrintDoc;
                printDialog1.AllowPrintToFile = true;
                printDialog1.AllowSelection = false;
                printDialog1.AllowSomePages = false;
                printDialog1.PrintToFile = false;
                printDialog1.ShowHelp = false;
                printDialog1.ShowNetwork = false;
                printDialog1.PrinterSettings.Collate = false;
                printDialog1.PrinterSettings.Copies = 1;
                printDialog1.PrinterSettings.Duplex = Duplex.Default;
                printDialog1.PrinterSettings.PrintRange = PrintRange.AllPages;
                printDialog1.PrinterSettings.PrintToFile = false;
                if (printDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (showPrintPreview_ == true)
                    {
                        printPreviewDialog_.Document = this.p_PrintDoc;
                        printPreviewDialog_.ShowDialog();
                    }
                    else
                    {
                        this.p_PrintDoc.Print();
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
            finally
            {
                if (this.p_PrintDoc != null)
                    this.p_PrintDoc.Dispose();
            }
        }

        /// <summary>
        /// Draws the form contents onto the page through the same export routine used for image
        /// files, with an empty file name and the print flag set, and always reports a single page.
        /// </summary>
        private void p_PrintDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                nuExport.uExport.ExportFormContents("", nuExport.uExport.E_Form.vLineProf, this, true, e);
                e.HasMorePages = false;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Lets outside code select a region without triggering cboRegion_SelectedIndexChanged. The
        /// flag is cleared on both paths, including when an out-of-range index throws; that
        /// exception is not passed on.
        /// </summary>
        public int IcboRegion_SelectedIndex
        {
            set
            {
                try
                {
                    this.p_cboIndexChangedByCode = true;
                    this.cboRegion.SelectedIndex = value;
                    this.p_cboIndexChangedByCode = false;
                }
                catch
                {
                    this.p_cboIndexChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Same pattern as IcboRegion_SelectedIndex, for the update-rate combo box.
        /// </summary>
        public int IcboUpdateRate_SelectedIndex
        {
            set
            {
                try
                {
                    this.p_cboIndexChangedByCode = true;
                    this.cboUpdateRate.SelectedIndex = value;
                    this.p_cboIndexChangedByCode = false;
                }
                catch
                {
                    this.p_cboIndexChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Sets the toolbar button and the context-menu item together, so both show the same freeze
        /// state.
        /// </summary>
        public bool IbtnFreezeUpdates_Checked
        {
            set
            {
                this.btnFreezeUpdates.Checked = value;
                this.cmsFreezeUpdates.Checked = value;
            }
        }

        /// <summary>
        /// Checks exactly one radio button for cursor1 or cursor2; any other value leaves both
        /// unchecked.
        /// </summary>
        public npLineProf.pLineProf.E_Cursor IMoveCursor
        {
            set
            {
                this.radCursor1.Checked = (value == npLineProf.pLineProf.E_Cursor.cursor1);
                this.radCursor2.Checked = (value == npLineProf.pLineProf.E_Cursor.cursor2);
            }
        }

        private void mnuExit_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the line-graph topic of the application help file.
        /// </summary>
        private void mnuHelp_Click(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "graphs_line.html");
        }

        /// <summary>
        /// The context-menu items reuse the toolbar handlers, so both routes behave identically.
        /// </summary>
        private void cmsFreezeUpdates_Click(System.Object sender, System.EventArgs e)
        {
            this.btnFreezeUpdates_Click(null, null);
        }

        private void cmsZoomOutFull_Click(System.Object sender, System.EventArgs e)
        {
            this.btnZoomOutFull_Click(null, null);
        }
    }
}
