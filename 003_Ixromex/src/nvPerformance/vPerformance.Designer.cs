using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;

namespace Ixromex.nvPerformance
{
    internal partial class vPerformance : Form
    {

        //Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vPerformance));
            this.mstPerformance = new CustomMenuStrip.cusMenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.lblProcessImage = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkTestAllRegions = new System.Windows.Forms.CheckBox();
            this.chkRegStats = new System.Windows.Forms.CheckBox();
            this.chkSmoothing = new System.Windows.Forms.CheckBox();
            this.chkEmissTable = new System.Windows.Forms.CheckBox();
            this.chkAllRegionsMask = new System.Windows.Forms.CheckBox();
            this.chkPrepCaptured = new System.Windows.Forms.CheckBox();
            this.chkProcessImage = new System.Windows.Forms.CheckBox();
            this.chkFreeTime = new System.Windows.Forms.CheckBox();
            this.lblFreeTime = new System.Windows.Forms.Label();
            this.lblTestAllRegions = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.chkRegStatsInternal = new System.Windows.Forms.CheckBox();
            this.lblRegStatsInternal1 = new System.Windows.Forms.Label();
            this.lblRegStatsInternal0 = new System.Windows.Forms.Label();
            this.lblRegStats = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.chkSmoothingInternal = new System.Windows.Forms.CheckBox();
            this.lblSmoothingInternal = new System.Windows.Forms.Label();
            this.lblSmoothing = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkEmissTableInternal = new System.Windows.Forms.CheckBox();
            this.lblEmissTableInternal = new System.Windows.Forms.Label();
            this.lblEmissTable = new System.Windows.Forms.Label();
            this.lblAllRegionsMask = new System.Windows.Forms.Label();
            this.lblPrepCaptured = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkImageMean = new System.Windows.Forms.CheckBox();
            this.chkImageAveraging = new System.Windows.Forms.CheckBox();
            this.chkCalImage = new System.Windows.Forms.CheckBox();
            this.chkPrepCapturedInternal = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkLensCal = new System.Windows.Forms.CheckBox();
            this.lblLensCal = new System.Windows.Forms.Label();
            this.chkApplyUniCorr = new System.Windows.Forms.CheckBox();
            this.lblApplyUniCorr = new System.Windows.Forms.Label();
            this.chkBackgroundComp = new System.Windows.Forms.CheckBox();
            this.chkStrayComp = new System.Windows.Forms.CheckBox();
            this.chkLensSpanOffset = new System.Windows.Forms.CheckBox();
            this.chkRawMinMax = new System.Windows.Forms.CheckBox();
            this.chkApplyLookup = new System.Windows.Forms.CheckBox();
            this.chkApplyBpr = new System.Windows.Forms.CheckBox();
            this.chkApplyNuc = new System.Windows.Forms.CheckBox();
            this.lblApplyBpr = new System.Windows.Forms.Label();
            this.lblRawMinMax = new System.Windows.Forms.Label();
            this.lblBackgroundComp = new System.Windows.Forms.Label();
            this.lblStrayComp = new System.Windows.Forms.Label();
            this.lblLensSpanOffset = new System.Windows.Forms.Label();
            this.lblApplyLookup = new System.Windows.Forms.Label();
            this.lblApplyNuc = new System.Windows.Forms.Label();
            this.lblImageMean = new System.Windows.Forms.Label();
            this.lblImageAveraging = new System.Windows.Forms.Label();
            this.lblCalImage = new System.Windows.Forms.Label();
            this.lblPrepCapturedInternal = new System.Windows.Forms.Label();
            this.lblCreateGraphics = new System.Windows.Forms.Label();
            this.lblMergeOverlay = new System.Windows.Forms.Label();
            this.lblSpotCursor = new System.Windows.Forms.Label();
            this.lblUpdateGraphs = new System.Windows.Forms.Label();
            this.tstTools = new CustomToolStrip.cusToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.btnFreezeUpdates = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEnableAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDisableAll = new System.Windows.Forms.ToolStripButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.chkDisplayGraphicsUpdate = new System.Windows.Forms.CheckBox();
            this.chkDisplayImageUpdate = new System.Windows.Forms.CheckBox();
            this.lblDisplayGraphicsUpdate = new System.Windows.Forms.Label();
            this.lblDisplayImageUpdate = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.chkShutterlessComp = new System.Windows.Forms.CheckBox();
            this.lblShutterlessComp = new System.Windows.Forms.Label();
            this.chkCreateLensCalLookup = new System.Windows.Forms.CheckBox();
            this.lblCreateLensCalLookup = new System.Windows.Forms.Label();
            this.chkCreateLookup = new System.Windows.Forms.CheckBox();
            this.chkNucInterpolation = new System.Windows.Forms.CheckBox();
            this.lblCreateLookup = new System.Windows.Forms.Label();
            this.lblNucInterpolation = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.chkStripChart = new System.Windows.Forms.CheckBox();
            this.chkLineProfile = new System.Windows.Forms.CheckBox();
            this.chkHistogram = new System.Windows.Forms.CheckBox();
            this.lblStripChart = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.chkLineProfileInternal = new System.Windows.Forms.CheckBox();
            this.lblLineProfileInternal = new System.Windows.Forms.Label();
            this.lblLineProfile = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.chkHistogramInternal = new System.Windows.Forms.CheckBox();
            this.lblHistogramInternal = new System.Windows.Forms.Label();
            this.lblHistogram = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.chkCreateGraphics = new System.Windows.Forms.CheckBox();
            this.chkMergeOverlay = new System.Windows.Forms.CheckBox();
            this.chkSpotCursor = new System.Windows.Forms.CheckBox();
            this.chkUpdateGraphs = new System.Windows.Forms.CheckBox();
            this.chkImageStability = new System.Windows.Forms.CheckBox();
            this.chkProcessingRate = new System.Windows.Forms.CheckBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.chkImageStabilityInternal = new System.Windows.Forms.CheckBox();
            this.lblImageStabilityInternal = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.chkProcessingRateInternal = new System.Windows.Forms.CheckBox();
            this.lblProcessingRateInternal = new System.Windows.Forms.Label();
            this.lblImageStability = new System.Windows.Forms.Label();
            this.lblProcessingRate = new System.Windows.Forms.Label();
            this.lblProcessThreads = new System.Windows.Forms.Label();
            this.chkProcessThreads = new System.Windows.Forms.CheckBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.chkShutterlessCompLock = new System.Windows.Forms.CheckBox();
            this.lblShutterlessCompLock = new System.Windows.Forms.Label();
            this.chkLensCalLookupLock = new System.Windows.Forms.CheckBox();
            this.lblLensCalLookupLock = new System.Windows.Forms.Label();
            this.chkTouchupLock = new System.Windows.Forms.CheckBox();
            this.lblTouchupLock = new System.Windows.Forms.Label();
            this.chkBprLock = new System.Windows.Forms.CheckBox();
            this.lblBprLock = new System.Windows.Forms.Label();
            this.chkNucLock = new System.Windows.Forms.CheckBox();
            this.lblNucLock = new System.Windows.Forms.Label();
            this.chkLookupLock = new System.Windows.Forms.CheckBox();
            this.lblLookupLock = new System.Windows.Forms.Label();
            this.chkDeleteAllGraphicsLock = new System.Windows.Forms.CheckBox();
            this.lblDeleteAllGraphicsLock = new System.Windows.Forms.Label();
            this.chkLineProfLock = new System.Windows.Forms.CheckBox();
            this.lblLineProfLock = new System.Windows.Forms.Label();
            this.chkHistoLock = new System.Windows.Forms.CheckBox();
            this.lblHistoLock = new System.Windows.Forms.Label();
            this.chkEmissLookupLock = new System.Windows.Forms.CheckBox();
            this.lblEmissLookupLock = new System.Windows.Forms.Label();
            this.chkUpdateDisplayGraphicsLock = new System.Windows.Forms.CheckBox();
            this.lblUpdateDisplayGraphicsLock = new System.Windows.Forms.Label();
            this.chkUpdateDisplayImageLock = new System.Windows.Forms.CheckBox();
            this.lblUpdateDisplayImageLock = new System.Windows.Forms.Label();
            this.chkProcessHandles = new System.Windows.Forms.CheckBox();
            this.lblProcessHandles = new System.Windows.Forms.Label();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.chkMsmqMessages = new System.Windows.Forms.CheckBox();
            this.lblMsmqMessages = new System.Windows.Forms.Label();
            this.mstPerformance.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tstTools.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.SuspendLayout();
            // 
            // mstPerformance
            // 
            this.mstPerformance.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile});
            this.mstPerformance.Location = new System.Drawing.Point(0, 0);
            this.mstPerformance.Name = "mstPerformance";
            this.mstPerformance.Size = new System.Drawing.Size(695, 24);
            this.mstPerformance.TabIndex = 7;
            this.mstPerformance.Text = "MenuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(37, 20);
            this.mnuFile.Text = "&File";
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(93, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // lblProcessImage
            // 
            this.lblProcessImage.AutoSize = true;
            this.lblProcessImage.Location = new System.Drawing.Point(120, 39);
            this.lblProcessImage.Name = "lblProcessImage";
            this.lblProcessImage.Size = new System.Drawing.Size(35, 13);
            this.lblProcessImage.TabIndex = 17;
            this.lblProcessImage.Text = "label2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkTestAllRegions);
            this.groupBox1.Controls.Add(this.chkRegStats);
            this.groupBox1.Controls.Add(this.chkSmoothing);
            this.groupBox1.Controls.Add(this.chkEmissTable);
            this.groupBox1.Controls.Add(this.chkAllRegionsMask);
            this.groupBox1.Controls.Add(this.chkPrepCaptured);
            this.groupBox1.Controls.Add(this.chkProcessImage);
            this.groupBox1.Controls.Add(this.chkFreeTime);
            this.groupBox1.Controls.Add(this.lblFreeTime);
            this.groupBox1.Controls.Add(this.lblTestAllRegions);
            this.groupBox1.Controls.Add(this.groupBox6);
            this.groupBox1.Controls.Add(this.lblRegStats);
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.lblSmoothing);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.lblEmissTable);
            this.groupBox1.Controls.Add(this.lblAllRegionsMask);
            this.groupBox1.Controls.Add(this.lblPrepCaptured);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.lblProcessImage);
            this.groupBox1.Location = new System.Drawing.Point(12, 141);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(239, 675);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Process Image";
            // 
            // chkTestAllRegions
            // 
            this.chkTestAllRegions.AutoCheck = false;
            this.chkTestAllRegions.AutoSize = true;
            this.chkTestAllRegions.Location = new System.Drawing.Point(15, 645);
            this.chkTestAllRegions.Name = "chkTestAllRegions";
            this.chkTestAllRegions.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkTestAllRegions.Size = new System.Drawing.Size(103, 17);
            this.chkTestAllRegions.TabIndex = 68;
            this.chkTestAllRegions.Text = "Test All Regions";
            this.chkTestAllRegions.UseVisualStyleBackColor = true;
            this.chkTestAllRegions.Click += new System.EventHandler(this.chkTestAllRegions_Click);
            // 
            // chkRegStats
            // 
            this.chkRegStats.AutoCheck = false;
            this.chkRegStats.AutoSize = true;
            this.chkRegStats.Location = new System.Drawing.Point(14, 570);
            this.chkRegStats.Name = "chkRegStats";
            this.chkRegStats.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkRegStats.Size = new System.Drawing.Size(87, 17);
            this.chkRegStats.TabIndex = 67;
            this.chkRegStats.Text = "Region Stats";
            this.chkRegStats.UseVisualStyleBackColor = true;
            this.chkRegStats.Click += new System.EventHandler(this.chkRegStats_Click);
            // 
            // chkSmoothing
            // 
            this.chkSmoothing.AutoCheck = false;
            this.chkSmoothing.AutoSize = true;
            this.chkSmoothing.Location = new System.Drawing.Point(14, 495);
            this.chkSmoothing.Name = "chkSmoothing";
            this.chkSmoothing.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkSmoothing.Size = new System.Drawing.Size(76, 17);
            this.chkSmoothing.TabIndex = 64;
            this.chkSmoothing.Text = "Smoothing";
            this.chkSmoothing.UseVisualStyleBackColor = true;
            this.chkSmoothing.Click += new System.EventHandler(this.chkSmoothing_Click);
            // 
            // chkEmissTable
            // 
            this.chkEmissTable.AutoCheck = false;
            this.chkEmissTable.AutoSize = true;
            this.chkEmissTable.Location = new System.Drawing.Point(14, 420);
            this.chkEmissTable.Name = "chkEmissTable";
            this.chkEmissTable.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkEmissTable.Size = new System.Drawing.Size(101, 17);
            this.chkEmissTable.TabIndex = 62;
            this.chkEmissTable.Text = "Emissivity Table";
            this.chkEmissTable.UseVisualStyleBackColor = true;
            this.chkEmissTable.Click += new System.EventHandler(this.chkEmissTable_Click);
            // 
            // chkAllRegionsMask
            // 
            this.chkAllRegionsMask.AutoCheck = false;
            this.chkAllRegionsMask.AutoSize = true;
            this.chkAllRegionsMask.Location = new System.Drawing.Point(14, 402);
            this.chkAllRegionsMask.Name = "chkAllRegionsMask";
            this.chkAllRegionsMask.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkAllRegionsMask.Size = new System.Drawing.Size(108, 17);
            this.chkAllRegionsMask.TabIndex = 61;
            this.chkAllRegionsMask.Text = "All Regions Mask";
            this.chkAllRegionsMask.UseVisualStyleBackColor = true;
            this.chkAllRegionsMask.Click += new System.EventHandler(this.chkAllRegionsMask_Click);
            // 
            // chkPrepCaptured
            // 
            this.chkPrepCaptured.AutoCheck = false;
            this.chkPrepCaptured.AutoSize = true;
            this.chkPrepCaptured.Location = new System.Drawing.Point(6, 56);
            this.chkPrepCaptured.Name = "chkPrepCaptured";
            this.chkPrepCaptured.Size = new System.Drawing.Size(109, 17);
            this.chkPrepCaptured.TabIndex = 48;
            this.chkPrepCaptured.Text = "Prepare Captured";
            this.chkPrepCaptured.UseVisualStyleBackColor = true;
            this.chkPrepCaptured.Click += new System.EventHandler(this.chkPrepCaptured_Click);
            // 
            // chkProcessImage
            // 
            this.chkProcessImage.AutoCheck = false;
            this.chkProcessImage.AutoSize = true;
            this.chkProcessImage.Location = new System.Drawing.Point(6, 38);
            this.chkProcessImage.Name = "chkProcessImage";
            this.chkProcessImage.Size = new System.Drawing.Size(61, 17);
            this.chkProcessImage.TabIndex = 47;
            this.chkProcessImage.Text = "Internal";
            this.chkProcessImage.UseVisualStyleBackColor = true;
            this.chkProcessImage.Click += new System.EventHandler(this.chkProcessImage_Click);
            // 
            // chkFreeTime
            // 
            this.chkFreeTime.AutoCheck = false;
            this.chkFreeTime.AutoSize = true;
            this.chkFreeTime.Location = new System.Drawing.Point(6, 20);
            this.chkFreeTime.Name = "chkFreeTime";
            this.chkFreeTime.Size = new System.Drawing.Size(73, 17);
            this.chkFreeTime.TabIndex = 37;
            this.chkFreeTime.Text = "Free Time";
            this.chkFreeTime.UseVisualStyleBackColor = true;
            this.chkFreeTime.Click += new System.EventHandler(this.chkFreeTime_Click);
            // 
            // lblFreeTime
            // 
            this.lblFreeTime.AutoSize = true;
            this.lblFreeTime.Location = new System.Drawing.Point(120, 21);
            this.lblFreeTime.Name = "lblFreeTime";
            this.lblFreeTime.Size = new System.Drawing.Size(35, 13);
            this.lblFreeTime.TabIndex = 33;
            this.lblFreeTime.Text = "label2";
            // 
            // lblTestAllRegions
            // 
            this.lblTestAllRegions.AutoSize = true;
            this.lblTestAllRegions.Location = new System.Drawing.Point(121, 646);
            this.lblTestAllRegions.Name = "lblTestAllRegions";
            this.lblTestAllRegions.Size = new System.Drawing.Size(35, 13);
            this.lblTestAllRegions.TabIndex = 43;
            this.lblTestAllRegions.Text = "label2";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.chkRegStatsInternal);
            this.groupBox6.Controls.Add(this.lblRegStatsInternal1);
            this.groupBox6.Controls.Add(this.lblRegStatsInternal0);
            this.groupBox6.Location = new System.Drawing.Point(14, 592);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(214, 46);
            this.groupBox6.TabIndex = 41;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Region Stats - Task";
            // 
            // chkRegStatsInternal
            // 
            this.chkRegStatsInternal.AutoCheck = false;
            this.chkRegStatsInternal.AutoSize = true;
            this.chkRegStatsInternal.Location = new System.Drawing.Point(13, 20);
            this.chkRegStatsInternal.Name = "chkRegStatsInternal";
            this.chkRegStatsInternal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkRegStatsInternal.Size = new System.Drawing.Size(61, 17);
            this.chkRegStatsInternal.TabIndex = 66;
            this.chkRegStatsInternal.Text = "Internal";
            this.chkRegStatsInternal.UseVisualStyleBackColor = true;
            this.chkRegStatsInternal.Click += new System.EventHandler(this.chkRegStatsInternal_Click);
            // 
            // lblRegStatsInternal1
            // 
            this.lblRegStatsInternal1.AutoSize = true;
            this.lblRegStatsInternal1.Location = new System.Drawing.Point(173, 21);
            this.lblRegStatsInternal1.Name = "lblRegStatsInternal1";
            this.lblRegStatsInternal1.Size = new System.Drawing.Size(35, 13);
            this.lblRegStatsInternal1.TabIndex = 35;
            this.lblRegStatsInternal1.Text = "label2";
            // 
            // lblRegStatsInternal0
            // 
            this.lblRegStatsInternal0.AutoSize = true;
            this.lblRegStatsInternal0.Location = new System.Drawing.Point(120, 21);
            this.lblRegStatsInternal0.Name = "lblRegStatsInternal0";
            this.lblRegStatsInternal0.Size = new System.Drawing.Size(35, 13);
            this.lblRegStatsInternal0.TabIndex = 34;
            this.lblRegStatsInternal0.Text = "label2";
            // 
            // lblRegStats
            // 
            this.lblRegStats.AutoSize = true;
            this.lblRegStats.Location = new System.Drawing.Point(120, 571);
            this.lblRegStats.Name = "lblRegStats";
            this.lblRegStats.Size = new System.Drawing.Size(35, 13);
            this.lblRegStats.TabIndex = 40;
            this.lblRegStats.Text = "label2";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.chkSmoothingInternal);
            this.groupBox5.Controls.Add(this.lblSmoothingInternal);
            this.groupBox5.Location = new System.Drawing.Point(15, 517);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(214, 46);
            this.groupBox5.TabIndex = 38;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Smoothing - Task";
            // 
            // chkSmoothingInternal
            // 
            this.chkSmoothingInternal.AutoCheck = false;
            this.chkSmoothingInternal.AutoSize = true;
            this.chkSmoothingInternal.Location = new System.Drawing.Point(10, 20);
            this.chkSmoothingInternal.Name = "chkSmoothingInternal";
            this.chkSmoothingInternal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkSmoothingInternal.Size = new System.Drawing.Size(61, 17);
            this.chkSmoothingInternal.TabIndex = 65;
            this.chkSmoothingInternal.Text = "Internal";
            this.chkSmoothingInternal.UseVisualStyleBackColor = true;
            this.chkSmoothingInternal.Click += new System.EventHandler(this.chkSmoothingInternal_Click);
            // 
            // lblSmoothingInternal
            // 
            this.lblSmoothingInternal.AutoSize = true;
            this.lblSmoothingInternal.Location = new System.Drawing.Point(120, 21);
            this.lblSmoothingInternal.Name = "lblSmoothingInternal";
            this.lblSmoothingInternal.Size = new System.Drawing.Size(35, 13);
            this.lblSmoothingInternal.TabIndex = 34;
            this.lblSmoothingInternal.Text = "label2";
            // 
            // lblSmoothing
            // 
            this.lblSmoothing.AutoSize = true;
            this.lblSmoothing.Location = new System.Drawing.Point(121, 496);
            this.lblSmoothing.Name = "lblSmoothing";
            this.lblSmoothing.Size = new System.Drawing.Size(35, 13);
            this.lblSmoothing.TabIndex = 37;
            this.lblSmoothing.Text = "label2";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkEmissTableInternal);
            this.groupBox4.Controls.Add(this.lblEmissTableInternal);
            this.groupBox4.Location = new System.Drawing.Point(14, 442);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(214, 46);
            this.groupBox4.TabIndex = 35;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Emiss Table - Task";
            // 
            // chkEmissTableInternal
            // 
            this.chkEmissTableInternal.AutoCheck = false;
            this.chkEmissTableInternal.AutoSize = true;
            this.chkEmissTableInternal.Location = new System.Drawing.Point(11, 20);
            this.chkEmissTableInternal.Name = "chkEmissTableInternal";
            this.chkEmissTableInternal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkEmissTableInternal.Size = new System.Drawing.Size(61, 17);
            this.chkEmissTableInternal.TabIndex = 63;
            this.chkEmissTableInternal.Text = "Internal";
            this.chkEmissTableInternal.UseVisualStyleBackColor = true;
            this.chkEmissTableInternal.Click += new System.EventHandler(this.chkEmissTableInternal_Click);
            // 
            // lblEmissTableInternal
            // 
            this.lblEmissTableInternal.AutoSize = true;
            this.lblEmissTableInternal.Location = new System.Drawing.Point(120, 21);
            this.lblEmissTableInternal.Name = "lblEmissTableInternal";
            this.lblEmissTableInternal.Size = new System.Drawing.Size(35, 13);
            this.lblEmissTableInternal.TabIndex = 34;
            this.lblEmissTableInternal.Text = "label2";
            // 
            // lblEmissTable
            // 
            this.lblEmissTable.AutoSize = true;
            this.lblEmissTable.Location = new System.Drawing.Point(120, 421);
            this.lblEmissTable.Name = "lblEmissTable";
            this.lblEmissTable.Size = new System.Drawing.Size(35, 13);
            this.lblEmissTable.TabIndex = 32;
            this.lblEmissTable.Text = "label2";
            // 
            // lblAllRegionsMask
            // 
            this.lblAllRegionsMask.AutoSize = true;
            this.lblAllRegionsMask.Location = new System.Drawing.Point(120, 403);
            this.lblAllRegionsMask.Name = "lblAllRegionsMask";
            this.lblAllRegionsMask.Size = new System.Drawing.Size(35, 13);
            this.lblAllRegionsMask.TabIndex = 30;
            this.lblAllRegionsMask.Text = "label2";
            // 
            // lblPrepCaptured
            // 
            this.lblPrepCaptured.AutoSize = true;
            this.lblPrepCaptured.Location = new System.Drawing.Point(120, 57);
            this.lblPrepCaptured.Name = "lblPrepCaptured";
            this.lblPrepCaptured.Size = new System.Drawing.Size(35, 13);
            this.lblPrepCaptured.TabIndex = 28;
            this.lblPrepCaptured.Text = "label2";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkImageMean);
            this.groupBox2.Controls.Add(this.chkImageAveraging);
            this.groupBox2.Controls.Add(this.chkCalImage);
            this.groupBox2.Controls.Add(this.chkPrepCapturedInternal);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.lblImageMean);
            this.groupBox2.Controls.Add(this.lblImageAveraging);
            this.groupBox2.Controls.Add(this.lblCalImage);
            this.groupBox2.Controls.Add(this.lblPrepCapturedInternal);
            this.groupBox2.Location = new System.Drawing.Point(14, 78);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(214, 316);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Prepare Captured - Task";
            // 
            // chkImageMean
            // 
            this.chkImageMean.AutoCheck = false;
            this.chkImageMean.AutoSize = true;
            this.chkImageMean.Location = new System.Drawing.Point(14, 292);
            this.chkImageMean.Name = "chkImageMean";
            this.chkImageMean.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkImageMean.Size = new System.Drawing.Size(85, 17);
            this.chkImageMean.TabIndex = 60;
            this.chkImageMean.Text = "Image Mean";
            this.chkImageMean.UseVisualStyleBackColor = true;
            this.chkImageMean.Click += new System.EventHandler(this.chkImageMean_Click);
            // 
            // chkImageAveraging
            // 
            this.chkImageAveraging.AutoCheck = false;
            this.chkImageAveraging.AutoSize = true;
            this.chkImageAveraging.Location = new System.Drawing.Point(14, 274);
            this.chkImageAveraging.Name = "chkImageAveraging";
            this.chkImageAveraging.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkImageAveraging.Size = new System.Drawing.Size(106, 17);
            this.chkImageAveraging.TabIndex = 59;
            this.chkImageAveraging.Text = "Image Averaging";
            this.chkImageAveraging.UseVisualStyleBackColor = true;
            this.chkImageAveraging.Click += new System.EventHandler(this.chkImageAveraging_Click);
            // 
            // chkCalImage
            // 
            this.chkCalImage.AutoCheck = false;
            this.chkCalImage.AutoSize = true;
            this.chkCalImage.Location = new System.Drawing.Point(14, 38);
            this.chkCalImage.Name = "chkCalImage";
            this.chkCalImage.Size = new System.Drawing.Size(73, 17);
            this.chkCalImage.TabIndex = 50;
            this.chkCalImage.Text = "Cal Image";
            this.chkCalImage.UseVisualStyleBackColor = true;
            this.chkCalImage.Click += new System.EventHandler(this.chkCalImage_Click);
            // 
            // chkPrepCapturedInternal
            // 
            this.chkPrepCapturedInternal.AutoCheck = false;
            this.chkPrepCapturedInternal.AutoSize = true;
            this.chkPrepCapturedInternal.Location = new System.Drawing.Point(14, 20);
            this.chkPrepCapturedInternal.Name = "chkPrepCapturedInternal";
            this.chkPrepCapturedInternal.Size = new System.Drawing.Size(61, 17);
            this.chkPrepCapturedInternal.TabIndex = 49;
            this.chkPrepCapturedInternal.Text = "Internal";
            this.chkPrepCapturedInternal.UseVisualStyleBackColor = true;
            this.chkPrepCapturedInternal.Click += new System.EventHandler(this.chkPrepCapturedInternal_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkLensCal);
            this.groupBox3.Controls.Add(this.lblLensCal);
            this.groupBox3.Controls.Add(this.chkApplyUniCorr);
            this.groupBox3.Controls.Add(this.lblApplyUniCorr);
            this.groupBox3.Controls.Add(this.chkBackgroundComp);
            this.groupBox3.Controls.Add(this.chkStrayComp);
            this.groupBox3.Controls.Add(this.chkLensSpanOffset);
            this.groupBox3.Controls.Add(this.chkRawMinMax);
            this.groupBox3.Controls.Add(this.chkApplyLookup);
            this.groupBox3.Controls.Add(this.chkApplyBpr);
            this.groupBox3.Controls.Add(this.chkApplyNuc);
            this.groupBox3.Controls.Add(this.lblApplyBpr);
            this.groupBox3.Controls.Add(this.lblRawMinMax);
            this.groupBox3.Controls.Add(this.lblBackgroundComp);
            this.groupBox3.Controls.Add(this.lblStrayComp);
            this.groupBox3.Controls.Add(this.lblLensSpanOffset);
            this.groupBox3.Controls.Add(this.lblApplyLookup);
            this.groupBox3.Controls.Add(this.lblApplyNuc);
            this.groupBox3.Location = new System.Drawing.Point(14, 60);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(184, 208);
            this.groupBox3.TabIndex = 26;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Cal Image";
            // 
            // chkLensCal
            // 
            this.chkLensCal.AutoCheck = false;
            this.chkLensCal.AutoSize = true;
            this.chkLensCal.Location = new System.Drawing.Point(14, 92);
            this.chkLensCal.Name = "chkLensCal";
            this.chkLensCal.Size = new System.Drawing.Size(67, 17);
            this.chkLensCal.TabIndex = 53;
            this.chkLensCal.Text = "Lens Cal";
            this.chkLensCal.UseVisualStyleBackColor = true;
            this.chkLensCal.Click += new System.EventHandler(this.chkLensCal_Click);
            // 
            // lblLensCal
            // 
            this.lblLensCal.AutoSize = true;
            this.lblLensCal.Location = new System.Drawing.Point(143, 93);
            this.lblLensCal.Name = "lblLensCal";
            this.lblLensCal.Size = new System.Drawing.Size(35, 13);
            this.lblLensCal.TabIndex = 52;
            this.lblLensCal.Text = "label2";
            // 
            // chkApplyUniCorr
            // 
            this.chkApplyUniCorr.AutoCheck = false;
            this.chkApplyUniCorr.AutoSize = true;
            this.chkApplyUniCorr.Location = new System.Drawing.Point(14, 110);
            this.chkApplyUniCorr.Name = "chkApplyUniCorr";
            this.chkApplyUniCorr.Size = new System.Drawing.Size(128, 17);
            this.chkApplyUniCorr.TabIndex = 59;
            this.chkApplyUniCorr.Text = "Apply Uniform Correct";
            this.chkApplyUniCorr.UseVisualStyleBackColor = true;
            this.chkApplyUniCorr.Click += new System.EventHandler(this.chkApplyUniCorr_Click);
            // 
            // lblApplyUniCorr
            // 
            this.lblApplyUniCorr.AutoSize = true;
            this.lblApplyUniCorr.Location = new System.Drawing.Point(143, 111);
            this.lblApplyUniCorr.Name = "lblApplyUniCorr";
            this.lblApplyUniCorr.Size = new System.Drawing.Size(35, 13);
            this.lblApplyUniCorr.TabIndex = 58;
            this.lblApplyUniCorr.Text = "label2";
            // 
            // chkBackgroundComp
            // 
            this.chkBackgroundComp.AutoCheck = false;
            this.chkBackgroundComp.AutoSize = true;
            this.chkBackgroundComp.Location = new System.Drawing.Point(14, 164);
            this.chkBackgroundComp.Name = "chkBackgroundComp";
            this.chkBackgroundComp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkBackgroundComp.Size = new System.Drawing.Size(114, 17);
            this.chkBackgroundComp.TabIndex = 57;
            this.chkBackgroundComp.Text = "Background Comp";
            this.chkBackgroundComp.UseVisualStyleBackColor = true;
            this.chkBackgroundComp.Click += new System.EventHandler(this.chkBackgroundComp_Click);
            // 
            // chkStrayComp
            // 
            this.chkStrayComp.AutoCheck = false;
            this.chkStrayComp.AutoSize = true;
            this.chkStrayComp.Location = new System.Drawing.Point(14, 146);
            this.chkStrayComp.Name = "chkStrayComp";
            this.chkStrayComp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkStrayComp.Size = new System.Drawing.Size(80, 17);
            this.chkStrayComp.TabIndex = 56;
            this.chkStrayComp.Text = "Stray Comp";
            this.chkStrayComp.UseVisualStyleBackColor = true;
            this.chkStrayComp.Click += new System.EventHandler(this.chkStrayComp_Click);
            // 
            // chkLensSpanOffset
            // 
            this.chkLensSpanOffset.AutoCheck = false;
            this.chkLensSpanOffset.AutoSize = true;
            this.chkLensSpanOffset.Location = new System.Drawing.Point(14, 128);
            this.chkLensSpanOffset.Name = "chkLensSpanOffset";
            this.chkLensSpanOffset.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkLensSpanOffset.Size = new System.Drawing.Size(108, 17);
            this.chkLensSpanOffset.TabIndex = 55;
            this.chkLensSpanOffset.Text = "Lens Span Offset";
            this.chkLensSpanOffset.UseVisualStyleBackColor = true;
            this.chkLensSpanOffset.Click += new System.EventHandler(this.chkLensSpanOffset_Click);
            // 
            // chkRawMinMax
            // 
            this.chkRawMinMax.AutoCheck = false;
            this.chkRawMinMax.AutoSize = true;
            this.chkRawMinMax.Location = new System.Drawing.Point(14, 20);
            this.chkRawMinMax.Name = "chkRawMinMax";
            this.chkRawMinMax.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkRawMinMax.Size = new System.Drawing.Size(91, 17);
            this.chkRawMinMax.TabIndex = 54;
            this.chkRawMinMax.Text = "Raw Min Max";
            this.chkRawMinMax.UseVisualStyleBackColor = true;
            this.chkRawMinMax.Click += new System.EventHandler(this.chkRawMinMax_Click);
            // 
            // chkApplyLookup
            // 
            this.chkApplyLookup.AutoCheck = false;
            this.chkApplyLookup.AutoSize = true;
            this.chkApplyLookup.Location = new System.Drawing.Point(14, 74);
            this.chkApplyLookup.Name = "chkApplyLookup";
            this.chkApplyLookup.Size = new System.Drawing.Size(91, 17);
            this.chkApplyLookup.TabIndex = 53;
            this.chkApplyLookup.Text = "Apply Lookup";
            this.chkApplyLookup.UseVisualStyleBackColor = true;
            this.chkApplyLookup.Click += new System.EventHandler(this.chkApplyLookup_Click);
            // 
            // chkApplyBpr
            // 
            this.chkApplyBpr.AutoCheck = false;
            this.chkApplyBpr.AutoSize = true;
            this.chkApplyBpr.Location = new System.Drawing.Point(14, 56);
            this.chkApplyBpr.Name = "chkApplyBpr";
            this.chkApplyBpr.Size = new System.Drawing.Size(77, 17);
            this.chkApplyBpr.TabIndex = 52;
            this.chkApplyBpr.Text = "Apply BPR";
            this.chkApplyBpr.UseVisualStyleBackColor = true;
            this.chkApplyBpr.Click += new System.EventHandler(this.chkApplyBpr_Click);
            // 
            // chkApplyNuc
            // 
            this.chkApplyNuc.AutoCheck = false;
            this.chkApplyNuc.AutoSize = true;
            this.chkApplyNuc.Location = new System.Drawing.Point(14, 38);
            this.chkApplyNuc.Name = "chkApplyNuc";
            this.chkApplyNuc.Size = new System.Drawing.Size(78, 17);
            this.chkApplyNuc.TabIndex = 51;
            this.chkApplyNuc.Text = "Apply NUC";
            this.chkApplyNuc.UseVisualStyleBackColor = true;
            this.chkApplyNuc.Click += new System.EventHandler(this.chkApplyNuc_Click);
            // 
            // lblApplyBpr
            // 
            this.lblApplyBpr.AutoSize = true;
            this.lblApplyBpr.Location = new System.Drawing.Point(143, 57);
            this.lblApplyBpr.Name = "lblApplyBpr";
            this.lblApplyBpr.Size = new System.Drawing.Size(35, 13);
            this.lblApplyBpr.TabIndex = 41;
            this.lblApplyBpr.Text = "label2";
            // 
            // lblRawMinMax
            // 
            this.lblRawMinMax.AutoSize = true;
            this.lblRawMinMax.Location = new System.Drawing.Point(143, 21);
            this.lblRawMinMax.Name = "lblRawMinMax";
            this.lblRawMinMax.Size = new System.Drawing.Size(35, 13);
            this.lblRawMinMax.TabIndex = 39;
            this.lblRawMinMax.Text = "label2";
            // 
            // lblBackgroundComp
            // 
            this.lblBackgroundComp.AutoSize = true;
            this.lblBackgroundComp.Location = new System.Drawing.Point(143, 165);
            this.lblBackgroundComp.Name = "lblBackgroundComp";
            this.lblBackgroundComp.Size = new System.Drawing.Size(35, 13);
            this.lblBackgroundComp.TabIndex = 35;
            this.lblBackgroundComp.Text = "label2";
            // 
            // lblStrayComp
            // 
            this.lblStrayComp.AutoSize = true;
            this.lblStrayComp.Location = new System.Drawing.Point(143, 147);
            this.lblStrayComp.Name = "lblStrayComp";
            this.lblStrayComp.Size = new System.Drawing.Size(35, 13);
            this.lblStrayComp.TabIndex = 33;
            this.lblStrayComp.Text = "label2";
            // 
            // lblLensSpanOffset
            // 
            this.lblLensSpanOffset.AutoSize = true;
            this.lblLensSpanOffset.Location = new System.Drawing.Point(143, 129);
            this.lblLensSpanOffset.Name = "lblLensSpanOffset";
            this.lblLensSpanOffset.Size = new System.Drawing.Size(35, 13);
            this.lblLensSpanOffset.TabIndex = 31;
            this.lblLensSpanOffset.Text = "label2";
            // 
            // lblApplyLookup
            // 
            this.lblApplyLookup.AutoSize = true;
            this.lblApplyLookup.Location = new System.Drawing.Point(143, 75);
            this.lblApplyLookup.Name = "lblApplyLookup";
            this.lblApplyLookup.Size = new System.Drawing.Size(35, 13);
            this.lblApplyLookup.TabIndex = 29;
            this.lblApplyLookup.Text = "label2";
            // 
            // lblApplyNuc
            // 
            this.lblApplyNuc.AutoSize = true;
            this.lblApplyNuc.Location = new System.Drawing.Point(143, 39);
            this.lblApplyNuc.Name = "lblApplyNuc";
            this.lblApplyNuc.Size = new System.Drawing.Size(35, 13);
            this.lblApplyNuc.TabIndex = 27;
            this.lblApplyNuc.Text = "label2";
            // 
            // lblImageMean
            // 
            this.lblImageMean.AutoSize = true;
            this.lblImageMean.Location = new System.Drawing.Point(128, 293);
            this.lblImageMean.Name = "lblImageMean";
            this.lblImageMean.Size = new System.Drawing.Size(35, 13);
            this.lblImageMean.TabIndex = 25;
            this.lblImageMean.Text = "label2";
            // 
            // lblImageAveraging
            // 
            this.lblImageAveraging.AutoSize = true;
            this.lblImageAveraging.Location = new System.Drawing.Point(128, 275);
            this.lblImageAveraging.Name = "lblImageAveraging";
            this.lblImageAveraging.Size = new System.Drawing.Size(35, 13);
            this.lblImageAveraging.TabIndex = 23;
            this.lblImageAveraging.Text = "label2";
            // 
            // lblCalImage
            // 
            this.lblCalImage.AutoSize = true;
            this.lblCalImage.Location = new System.Drawing.Point(126, 39);
            this.lblCalImage.Name = "lblCalImage";
            this.lblCalImage.Size = new System.Drawing.Size(35, 13);
            this.lblCalImage.TabIndex = 21;
            this.lblCalImage.Text = "label2";
            // 
            // lblPrepCapturedInternal
            // 
            this.lblPrepCapturedInternal.AutoSize = true;
            this.lblPrepCapturedInternal.Location = new System.Drawing.Point(126, 21);
            this.lblPrepCapturedInternal.Name = "lblPrepCapturedInternal";
            this.lblPrepCapturedInternal.Size = new System.Drawing.Size(35, 13);
            this.lblPrepCapturedInternal.TabIndex = 19;
            this.lblPrepCapturedInternal.Text = "label2";
            // 
            // lblCreateGraphics
            // 
            this.lblCreateGraphics.AutoSize = true;
            this.lblCreateGraphics.Location = new System.Drawing.Point(130, 226);
            this.lblCreateGraphics.Name = "lblCreateGraphics";
            this.lblCreateGraphics.Size = new System.Drawing.Size(35, 13);
            this.lblCreateGraphics.TabIndex = 51;
            this.lblCreateGraphics.Text = "label2";
            // 
            // lblMergeOverlay
            // 
            this.lblMergeOverlay.AutoSize = true;
            this.lblMergeOverlay.Location = new System.Drawing.Point(130, 207);
            this.lblMergeOverlay.Name = "lblMergeOverlay";
            this.lblMergeOverlay.Size = new System.Drawing.Size(35, 13);
            this.lblMergeOverlay.TabIndex = 49;
            this.lblMergeOverlay.Text = "label2";
            // 
            // lblSpotCursor
            // 
            this.lblSpotCursor.AutoSize = true;
            this.lblSpotCursor.Location = new System.Drawing.Point(130, 189);
            this.lblSpotCursor.Name = "lblSpotCursor";
            this.lblSpotCursor.Size = new System.Drawing.Size(35, 13);
            this.lblSpotCursor.TabIndex = 47;
            this.lblSpotCursor.Text = "label2";
            // 
            // lblUpdateGraphs
            // 
            this.lblUpdateGraphs.AutoSize = true;
            this.lblUpdateGraphs.Location = new System.Drawing.Point(130, 171);
            this.lblUpdateGraphs.Name = "lblUpdateGraphs";
            this.lblUpdateGraphs.Size = new System.Drawing.Size(35, 13);
            this.lblUpdateGraphs.TabIndex = 45;
            this.lblUpdateGraphs.Text = "label2";
            // 
            // tstTools
            // 
            this.tstTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.btnFreezeUpdates,
            this.toolStripSeparator1,
            this.btnEnableAll,
            this.toolStripSeparator2,
            this.btnDisableAll});
            this.tstTools.Location = new System.Drawing.Point(0, 24);
            this.tstTools.Name = "tstTools";
            this.tstTools.Size = new System.Drawing.Size(695, 25);
            this.tstTools.TabIndex = 27;
            this.tstTools.Text = "ToolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(86, 22);
            this.toolStripLabel1.Text = "Freeze Updates";
            // 
            // btnFreezeUpdates
            // 
            this.btnFreezeUpdates.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFreezeUpdates.Image = ((System.Drawing.Image)(resources.GetObject("btnFreezeUpdates.Image")));
            this.btnFreezeUpdates.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnFreezeUpdates.ImageTransparentColor = System.Drawing.Color.White;
            this.btnFreezeUpdates.Name = "btnFreezeUpdates";
            this.btnFreezeUpdates.Size = new System.Drawing.Size(23, 22);
            this.btnFreezeUpdates.ToolTipText = "select";
            this.btnFreezeUpdates.Click += new System.EventHandler(this.btnFreezeUpdates_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnEnableAll
            // 
            this.btnEnableAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnEnableAll.Image = ((System.Drawing.Image)(resources.GetObject("btnEnableAll.Image")));
            this.btnEnableAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEnableAll.Name = "btnEnableAll";
            this.btnEnableAll.Size = new System.Drawing.Size(63, 22);
            this.btnEnableAll.Text = "Enable All";
            this.btnEnableAll.Click += new System.EventHandler(this.btnEnableAll_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnDisableAll
            // 
            this.btnDisableAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnDisableAll.Image = ((System.Drawing.Image)(resources.GetObject("btnDisableAll.Image")));
            this.btnDisableAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDisableAll.Name = "btnDisableAll";
            this.btnDisableAll.Size = new System.Drawing.Size(66, 22);
            this.btnDisableAll.Text = "Disable All";
            this.btnDisableAll.Click += new System.EventHandler(this.btnDisableAll_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.chkDisplayGraphicsUpdate);
            this.groupBox7.Controls.Add(this.chkDisplayImageUpdate);
            this.groupBox7.Controls.Add(this.lblDisplayGraphicsUpdate);
            this.groupBox7.Controls.Add(this.lblDisplayImageUpdate);
            this.groupBox7.Location = new System.Drawing.Point(256, 306);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(214, 68);
            this.groupBox7.TabIndex = 28;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Display Updates";
            // 
            // chkDisplayGraphicsUpdate
            // 
            this.chkDisplayGraphicsUpdate.AutoCheck = false;
            this.chkDisplayGraphicsUpdate.AutoSize = true;
            this.chkDisplayGraphicsUpdate.Location = new System.Drawing.Point(14, 38);
            this.chkDisplayGraphicsUpdate.Name = "chkDisplayGraphicsUpdate";
            this.chkDisplayGraphicsUpdate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkDisplayGraphicsUpdate.Size = new System.Drawing.Size(105, 17);
            this.chkDisplayGraphicsUpdate.TabIndex = 76;
            this.chkDisplayGraphicsUpdate.Text = "Display Graphics";
            this.chkDisplayGraphicsUpdate.UseVisualStyleBackColor = true;
            this.chkDisplayGraphicsUpdate.Click += new System.EventHandler(this.chkDisplayGraphicsUpdate_Click);
            // 
            // chkDisplayImageUpdate
            // 
            this.chkDisplayImageUpdate.AutoCheck = false;
            this.chkDisplayImageUpdate.AutoSize = true;
            this.chkDisplayImageUpdate.Location = new System.Drawing.Point(14, 20);
            this.chkDisplayImageUpdate.Name = "chkDisplayImageUpdate";
            this.chkDisplayImageUpdate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkDisplayImageUpdate.Size = new System.Drawing.Size(92, 17);
            this.chkDisplayImageUpdate.TabIndex = 75;
            this.chkDisplayImageUpdate.Text = "Display Image";
            this.chkDisplayImageUpdate.UseVisualStyleBackColor = true;
            this.chkDisplayImageUpdate.Click += new System.EventHandler(this.chkDisplayImageUpdate_Click);
            // 
            // lblDisplayGraphicsUpdate
            // 
            this.lblDisplayGraphicsUpdate.AutoSize = true;
            this.lblDisplayGraphicsUpdate.Location = new System.Drawing.Point(131, 39);
            this.lblDisplayGraphicsUpdate.Name = "lblDisplayGraphicsUpdate";
            this.lblDisplayGraphicsUpdate.Size = new System.Drawing.Size(35, 13);
            this.lblDisplayGraphicsUpdate.TabIndex = 21;
            this.lblDisplayGraphicsUpdate.Text = "label2";
            // 
            // lblDisplayImageUpdate
            // 
            this.lblDisplayImageUpdate.AutoSize = true;
            this.lblDisplayImageUpdate.Location = new System.Drawing.Point(131, 21);
            this.lblDisplayImageUpdate.Name = "lblDisplayImageUpdate";
            this.lblDisplayImageUpdate.Size = new System.Drawing.Size(35, 13);
            this.lblDisplayImageUpdate.TabIndex = 19;
            this.lblDisplayImageUpdate.Text = "label2";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.chkShutterlessComp);
            this.groupBox8.Controls.Add(this.lblShutterlessComp);
            this.groupBox8.Controls.Add(this.chkCreateLensCalLookup);
            this.groupBox8.Controls.Add(this.lblCreateLensCalLookup);
            this.groupBox8.Controls.Add(this.chkCreateLookup);
            this.groupBox8.Controls.Add(this.chkNucInterpolation);
            this.groupBox8.Controls.Add(this.lblCreateLookup);
            this.groupBox8.Controls.Add(this.lblNucInterpolation);
            this.groupBox8.Location = new System.Drawing.Point(256, 380);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(214, 98);
            this.groupBox8.TabIndex = 29;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Calibration Updates";
            // 
            // chkShutterlessComp
            // 
            this.chkShutterlessComp.AutoCheck = false;
            this.chkShutterlessComp.AutoSize = true;
            this.chkShutterlessComp.Location = new System.Drawing.Point(15, 74);
            this.chkShutterlessComp.Name = "chkShutterlessComp";
            this.chkShutterlessComp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkShutterlessComp.Size = new System.Drawing.Size(108, 17);
            this.chkShutterlessComp.TabIndex = 82;
            this.chkShutterlessComp.Text = "Shutterless Comp";
            this.chkShutterlessComp.UseVisualStyleBackColor = true;
            this.chkShutterlessComp.Click += new System.EventHandler(this.chkShutterlessComp_Click);
            // 
            // lblShutterlessComp
            // 
            this.lblShutterlessComp.AutoSize = true;
            this.lblShutterlessComp.Location = new System.Drawing.Point(144, 75);
            this.lblShutterlessComp.Name = "lblShutterlessComp";
            this.lblShutterlessComp.Size = new System.Drawing.Size(35, 13);
            this.lblShutterlessComp.TabIndex = 81;
            this.lblShutterlessComp.Text = "label2";
            // 
            // chkCreateLensCalLookup
            // 
            this.chkCreateLensCalLookup.AutoCheck = false;
            this.chkCreateLensCalLookup.AutoSize = true;
            this.chkCreateLensCalLookup.Location = new System.Drawing.Point(15, 56);
            this.chkCreateLensCalLookup.Name = "chkCreateLensCalLookup";
            this.chkCreateLensCalLookup.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkCreateLensCalLookup.Size = new System.Drawing.Size(140, 17);
            this.chkCreateLensCalLookup.TabIndex = 80;
            this.chkCreateLensCalLookup.Text = "Create Lens Cal Lookup";
            this.chkCreateLensCalLookup.UseVisualStyleBackColor = true;
            this.chkCreateLensCalLookup.Click += new System.EventHandler(this.chkCreateLensCalLookup_Click);
            // 
            // lblCreateLensCalLookup
            // 
            this.lblCreateLensCalLookup.AutoSize = true;
            this.lblCreateLensCalLookup.Location = new System.Drawing.Point(161, 56);
            this.lblCreateLensCalLookup.Name = "lblCreateLensCalLookup";
            this.lblCreateLensCalLookup.Size = new System.Drawing.Size(35, 13);
            this.lblCreateLensCalLookup.TabIndex = 79;
            this.lblCreateLensCalLookup.Text = "label2";
            // 
            // chkCreateLookup
            // 
            this.chkCreateLookup.AutoCheck = false;
            this.chkCreateLookup.AutoSize = true;
            this.chkCreateLookup.Location = new System.Drawing.Point(15, 38);
            this.chkCreateLookup.Name = "chkCreateLookup";
            this.chkCreateLookup.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkCreateLookup.Size = new System.Drawing.Size(96, 17);
            this.chkCreateLookup.TabIndex = 78;
            this.chkCreateLookup.Text = "Create Lookup";
            this.chkCreateLookup.UseVisualStyleBackColor = true;
            this.chkCreateLookup.Click += new System.EventHandler(this.chkCreateLookup_Click);
            // 
            // chkNucInterpolation
            // 
            this.chkNucInterpolation.AutoCheck = false;
            this.chkNucInterpolation.AutoSize = true;
            this.chkNucInterpolation.Location = new System.Drawing.Point(15, 20);
            this.chkNucInterpolation.Name = "chkNucInterpolation";
            this.chkNucInterpolation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkNucInterpolation.Size = new System.Drawing.Size(110, 17);
            this.chkNucInterpolation.TabIndex = 77;
            this.chkNucInterpolation.Text = "NUC Interpolation";
            this.chkNucInterpolation.UseVisualStyleBackColor = true;
            this.chkNucInterpolation.Click += new System.EventHandler(this.chkNucInterpolation_Click);
            // 
            // lblCreateLookup
            // 
            this.lblCreateLookup.AutoSize = true;
            this.lblCreateLookup.Location = new System.Drawing.Point(131, 38);
            this.lblCreateLookup.Name = "lblCreateLookup";
            this.lblCreateLookup.Size = new System.Drawing.Size(35, 13);
            this.lblCreateLookup.TabIndex = 21;
            this.lblCreateLookup.Text = "label2";
            // 
            // lblNucInterpolation
            // 
            this.lblNucInterpolation.AutoSize = true;
            this.lblNucInterpolation.Location = new System.Drawing.Point(131, 21);
            this.lblNucInterpolation.Name = "lblNucInterpolation";
            this.lblNucInterpolation.Size = new System.Drawing.Size(35, 13);
            this.lblNucInterpolation.TabIndex = 19;
            this.lblNucInterpolation.Text = "label2";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.chkStripChart);
            this.groupBox9.Controls.Add(this.chkLineProfile);
            this.groupBox9.Controls.Add(this.chkHistogram);
            this.groupBox9.Controls.Add(this.lblStripChart);
            this.groupBox9.Controls.Add(this.groupBox11);
            this.groupBox9.Controls.Add(this.lblLineProfile);
            this.groupBox9.Controls.Add(this.groupBox10);
            this.groupBox9.Controls.Add(this.lblHistogram);
            this.groupBox9.Location = new System.Drawing.Point(257, 484);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(214, 198);
            this.groupBox9.TabIndex = 30;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Graphing";
            // 
            // chkStripChart
            // 
            this.chkStripChart.AutoCheck = false;
            this.chkStripChart.AutoSize = true;
            this.chkStripChart.Location = new System.Drawing.Point(14, 170);
            this.chkStripChart.Name = "chkStripChart";
            this.chkStripChart.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkStripChart.Size = new System.Drawing.Size(75, 17);
            this.chkStripChart.TabIndex = 82;
            this.chkStripChart.Text = "Strip Chart";
            this.chkStripChart.UseVisualStyleBackColor = true;
            this.chkStripChart.Click += new System.EventHandler(this.chkStripChart_Click);
            // 
            // chkLineProfile
            // 
            this.chkLineProfile.AutoCheck = false;
            this.chkLineProfile.AutoSize = true;
            this.chkLineProfile.Location = new System.Drawing.Point(14, 95);
            this.chkLineProfile.Name = "chkLineProfile";
            this.chkLineProfile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkLineProfile.Size = new System.Drawing.Size(78, 17);
            this.chkLineProfile.TabIndex = 81;
            this.chkLineProfile.Text = "Line Profile";
            this.chkLineProfile.UseVisualStyleBackColor = true;
            this.chkLineProfile.Click += new System.EventHandler(this.chkLineProfile_Click);
            // 
            // chkHistogram
            // 
            this.chkHistogram.AutoCheck = false;
            this.chkHistogram.AutoSize = true;
            this.chkHistogram.Location = new System.Drawing.Point(14, 20);
            this.chkHistogram.Name = "chkHistogram";
            this.chkHistogram.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkHistogram.Size = new System.Drawing.Size(73, 17);
            this.chkHistogram.TabIndex = 79;
            this.chkHistogram.Text = "Histogram";
            this.chkHistogram.UseVisualStyleBackColor = true;
            this.chkHistogram.Click += new System.EventHandler(this.chkHistogram_Click);
            // 
            // lblStripChart
            // 
            this.lblStripChart.AutoSize = true;
            this.lblStripChart.Location = new System.Drawing.Point(120, 171);
            this.lblStripChart.Name = "lblStripChart";
            this.lblStripChart.Size = new System.Drawing.Size(35, 13);
            this.lblStripChart.TabIndex = 41;
            this.lblStripChart.Text = "label2";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.chkLineProfileInternal);
            this.groupBox11.Controls.Add(this.lblLineProfileInternal);
            this.groupBox11.Location = new System.Drawing.Point(14, 117);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(184, 46);
            this.groupBox11.TabIndex = 39;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Line Profile - Task";
            // 
            // chkLineProfileInternal
            // 
            this.chkLineProfileInternal.AutoCheck = false;
            this.chkLineProfileInternal.AutoSize = true;
            this.chkLineProfileInternal.Location = new System.Drawing.Point(14, 20);
            this.chkLineProfileInternal.Name = "chkLineProfileInternal";
            this.chkLineProfileInternal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkLineProfileInternal.Size = new System.Drawing.Size(61, 17);
            this.chkLineProfileInternal.TabIndex = 81;
            this.chkLineProfileInternal.Text = "Internal";
            this.chkLineProfileInternal.UseVisualStyleBackColor = true;
            this.chkLineProfileInternal.Click += new System.EventHandler(this.chkLineProfileInternal_Click);
            // 
            // lblLineProfileInternal
            // 
            this.lblLineProfileInternal.AutoSize = true;
            this.lblLineProfileInternal.Location = new System.Drawing.Point(116, 21);
            this.lblLineProfileInternal.Name = "lblLineProfileInternal";
            this.lblLineProfileInternal.Size = new System.Drawing.Size(35, 13);
            this.lblLineProfileInternal.TabIndex = 34;
            this.lblLineProfileInternal.Text = "label2";
            // 
            // lblLineProfile
            // 
            this.lblLineProfile.AutoSize = true;
            this.lblLineProfile.Location = new System.Drawing.Point(120, 96);
            this.lblLineProfile.Name = "lblLineProfile";
            this.lblLineProfile.Size = new System.Drawing.Size(35, 13);
            this.lblLineProfile.TabIndex = 38;
            this.lblLineProfile.Text = "label2";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.chkHistogramInternal);
            this.groupBox10.Controls.Add(this.lblHistogramInternal);
            this.groupBox10.Location = new System.Drawing.Point(14, 42);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(184, 46);
            this.groupBox10.TabIndex = 36;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Histogram - Task";
            // 
            // chkHistogramInternal
            // 
            this.chkHistogramInternal.AutoCheck = false;
            this.chkHistogramInternal.AutoSize = true;
            this.chkHistogramInternal.Location = new System.Drawing.Point(14, 20);
            this.chkHistogramInternal.Name = "chkHistogramInternal";
            this.chkHistogramInternal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkHistogramInternal.Size = new System.Drawing.Size(61, 17);
            this.chkHistogramInternal.TabIndex = 80;
            this.chkHistogramInternal.Text = "Internal";
            this.chkHistogramInternal.UseVisualStyleBackColor = true;
            this.chkHistogramInternal.Click += new System.EventHandler(this.chkHistogramInternal_Click);
            // 
            // lblHistogramInternal
            // 
            this.lblHistogramInternal.AutoSize = true;
            this.lblHistogramInternal.Location = new System.Drawing.Point(116, 20);
            this.lblHistogramInternal.Name = "lblHistogramInternal";
            this.lblHistogramInternal.Size = new System.Drawing.Size(35, 13);
            this.lblHistogramInternal.TabIndex = 34;
            this.lblHistogramInternal.Text = "label2";
            // 
            // lblHistogram
            // 
            this.lblHistogram.AutoSize = true;
            this.lblHistogram.Location = new System.Drawing.Point(120, 21);
            this.lblHistogram.Name = "lblHistogram";
            this.lblHistogram.Size = new System.Drawing.Size(35, 13);
            this.lblHistogram.TabIndex = 19;
            this.lblHistogram.Text = "label2";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.chkCreateGraphics);
            this.groupBox12.Controls.Add(this.chkMergeOverlay);
            this.groupBox12.Controls.Add(this.chkSpotCursor);
            this.groupBox12.Controls.Add(this.chkUpdateGraphs);
            this.groupBox12.Controls.Add(this.chkImageStability);
            this.groupBox12.Controls.Add(this.chkProcessingRate);
            this.groupBox12.Controls.Add(this.groupBox14);
            this.groupBox12.Controls.Add(this.groupBox13);
            this.groupBox12.Controls.Add(this.lblCreateGraphics);
            this.groupBox12.Controls.Add(this.lblImageStability);
            this.groupBox12.Controls.Add(this.lblMergeOverlay);
            this.groupBox12.Controls.Add(this.lblProcessingRate);
            this.groupBox12.Controls.Add(this.lblSpotCursor);
            this.groupBox12.Controls.Add(this.lblUpdateGraphs);
            this.groupBox12.Location = new System.Drawing.Point(257, 51);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(214, 249);
            this.groupBox12.TabIndex = 31;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Process Image - Continued";
            // 
            // chkCreateGraphics
            // 
            this.chkCreateGraphics.AutoCheck = false;
            this.chkCreateGraphics.AutoSize = true;
            this.chkCreateGraphics.Location = new System.Drawing.Point(13, 224);
            this.chkCreateGraphics.Name = "chkCreateGraphics";
            this.chkCreateGraphics.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkCreateGraphics.Size = new System.Drawing.Size(102, 17);
            this.chkCreateGraphics.TabIndex = 74;
            this.chkCreateGraphics.Text = "Create Graphics";
            this.chkCreateGraphics.UseVisualStyleBackColor = true;
            this.chkCreateGraphics.Click += new System.EventHandler(this.chkCreateGraphics_Click);
            // 
            // chkMergeOverlay
            // 
            this.chkMergeOverlay.AutoCheck = false;
            this.chkMergeOverlay.AutoSize = true;
            this.chkMergeOverlay.Location = new System.Drawing.Point(13, 206);
            this.chkMergeOverlay.Name = "chkMergeOverlay";
            this.chkMergeOverlay.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkMergeOverlay.Size = new System.Drawing.Size(95, 17);
            this.chkMergeOverlay.TabIndex = 73;
            this.chkMergeOverlay.Text = "Merge Overlay";
            this.chkMergeOverlay.UseVisualStyleBackColor = true;
            this.chkMergeOverlay.Click += new System.EventHandler(this.chkMergeOverlay_Click);
            // 
            // chkSpotCursor
            // 
            this.chkSpotCursor.AutoCheck = false;
            this.chkSpotCursor.AutoSize = true;
            this.chkSpotCursor.Location = new System.Drawing.Point(13, 188);
            this.chkSpotCursor.Name = "chkSpotCursor";
            this.chkSpotCursor.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkSpotCursor.Size = new System.Drawing.Size(81, 17);
            this.chkSpotCursor.TabIndex = 72;
            this.chkSpotCursor.Text = "Spot Cursor";
            this.chkSpotCursor.UseVisualStyleBackColor = true;
            this.chkSpotCursor.Click += new System.EventHandler(this.chkSpotCursor_Click);
            // 
            // chkUpdateGraphs
            // 
            this.chkUpdateGraphs.AutoCheck = false;
            this.chkUpdateGraphs.AutoSize = true;
            this.chkUpdateGraphs.Location = new System.Drawing.Point(13, 170);
            this.chkUpdateGraphs.Name = "chkUpdateGraphs";
            this.chkUpdateGraphs.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkUpdateGraphs.Size = new System.Drawing.Size(98, 17);
            this.chkUpdateGraphs.TabIndex = 71;
            this.chkUpdateGraphs.Text = "Update Graphs";
            this.chkUpdateGraphs.UseVisualStyleBackColor = true;
            this.chkUpdateGraphs.Click += new System.EventHandler(this.chkUpdateGraphs_Click);
            // 
            // chkImageStability
            // 
            this.chkImageStability.AutoCheck = false;
            this.chkImageStability.AutoSize = true;
            this.chkImageStability.Location = new System.Drawing.Point(14, 95);
            this.chkImageStability.Name = "chkImageStability";
            this.chkImageStability.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkImageStability.Size = new System.Drawing.Size(94, 17);
            this.chkImageStability.TabIndex = 69;
            this.chkImageStability.Text = "Image Stability";
            this.chkImageStability.UseVisualStyleBackColor = true;
            this.chkImageStability.Click += new System.EventHandler(this.chkImageStability_Click);
            // 
            // chkProcessingRate
            // 
            this.chkProcessingRate.AutoCheck = false;
            this.chkProcessingRate.AutoSize = true;
            this.chkProcessingRate.Location = new System.Drawing.Point(13, 20);
            this.chkProcessingRate.Name = "chkProcessingRate";
            this.chkProcessingRate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkProcessingRate.Size = new System.Drawing.Size(104, 17);
            this.chkProcessingRate.TabIndex = 67;
            this.chkProcessingRate.Text = "Processing Rate";
            this.chkProcessingRate.UseVisualStyleBackColor = true;
            this.chkProcessingRate.Click += new System.EventHandler(this.chkProcessingRate_Click);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.chkImageStabilityInternal);
            this.groupBox14.Controls.Add(this.lblImageStabilityInternal);
            this.groupBox14.Location = new System.Drawing.Point(14, 117);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(184, 46);
            this.groupBox14.TabIndex = 53;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Image Stability - Task";
            // 
            // chkImageStabilityInternal
            // 
            this.chkImageStabilityInternal.AutoCheck = false;
            this.chkImageStabilityInternal.AutoSize = true;
            this.chkImageStabilityInternal.Location = new System.Drawing.Point(14, 20);
            this.chkImageStabilityInternal.Name = "chkImageStabilityInternal";
            this.chkImageStabilityInternal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkImageStabilityInternal.Size = new System.Drawing.Size(61, 17);
            this.chkImageStabilityInternal.TabIndex = 70;
            this.chkImageStabilityInternal.Text = "Internal";
            this.chkImageStabilityInternal.UseVisualStyleBackColor = true;
            this.chkImageStabilityInternal.Click += new System.EventHandler(this.chkImageStabilityInternal_Click);
            // 
            // lblImageStabilityInternal
            // 
            this.lblImageStabilityInternal.AutoSize = true;
            this.lblImageStabilityInternal.Location = new System.Drawing.Point(120, 21);
            this.lblImageStabilityInternal.Name = "lblImageStabilityInternal";
            this.lblImageStabilityInternal.Size = new System.Drawing.Size(35, 13);
            this.lblImageStabilityInternal.TabIndex = 34;
            this.lblImageStabilityInternal.Text = "label2";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.chkProcessingRateInternal);
            this.groupBox13.Controls.Add(this.lblProcessingRateInternal);
            this.groupBox13.Location = new System.Drawing.Point(14, 42);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(184, 46);
            this.groupBox13.TabIndex = 52;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Processing Rate - Task";
            // 
            // chkProcessingRateInternal
            // 
            this.chkProcessingRateInternal.AutoCheck = false;
            this.chkProcessingRateInternal.AutoSize = true;
            this.chkProcessingRateInternal.Location = new System.Drawing.Point(14, 20);
            this.chkProcessingRateInternal.Name = "chkProcessingRateInternal";
            this.chkProcessingRateInternal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkProcessingRateInternal.Size = new System.Drawing.Size(61, 17);
            this.chkProcessingRateInternal.TabIndex = 68;
            this.chkProcessingRateInternal.Text = "Internal";
            this.chkProcessingRateInternal.UseVisualStyleBackColor = true;
            this.chkProcessingRateInternal.Click += new System.EventHandler(this.chkProcessingRateInternal_Click);
            // 
            // lblProcessingRateInternal
            // 
            this.lblProcessingRateInternal.AutoSize = true;
            this.lblProcessingRateInternal.Location = new System.Drawing.Point(120, 21);
            this.lblProcessingRateInternal.Name = "lblProcessingRateInternal";
            this.lblProcessingRateInternal.Size = new System.Drawing.Size(35, 13);
            this.lblProcessingRateInternal.TabIndex = 34;
            this.lblProcessingRateInternal.Text = "label2";
            // 
            // lblImageStability
            // 
            this.lblImageStability.AutoSize = true;
            this.lblImageStability.Location = new System.Drawing.Point(120, 96);
            this.lblImageStability.Name = "lblImageStability";
            this.lblImageStability.Size = new System.Drawing.Size(35, 13);
            this.lblImageStability.TabIndex = 21;
            this.lblImageStability.Text = "label2";
            // 
            // lblProcessingRate
            // 
            this.lblProcessingRate.AutoSize = true;
            this.lblProcessingRate.Location = new System.Drawing.Point(120, 21);
            this.lblProcessingRate.Name = "lblProcessingRate";
            this.lblProcessingRate.Size = new System.Drawing.Size(35, 13);
            this.lblProcessingRate.TabIndex = 19;
            this.lblProcessingRate.Text = "label2";
            // 
            // lblProcessThreads
            // 
            this.lblProcessThreads.AutoSize = true;
            this.lblProcessThreads.Location = new System.Drawing.Point(131, 20);
            this.lblProcessThreads.Name = "lblProcessThreads";
            this.lblProcessThreads.Size = new System.Drawing.Size(35, 13);
            this.lblProcessThreads.TabIndex = 35;
            this.lblProcessThreads.Text = "label2";
            // 
            // chkProcessThreads
            // 
            this.chkProcessThreads.AutoCheck = false;
            this.chkProcessThreads.AutoSize = true;
            this.chkProcessThreads.Location = new System.Drawing.Point(11, 19);
            this.chkProcessThreads.Name = "chkProcessThreads";
            this.chkProcessThreads.Size = new System.Drawing.Size(106, 17);
            this.chkProcessThreads.TabIndex = 36;
            this.chkProcessThreads.Text = "Process Threads";
            this.chkProcessThreads.UseVisualStyleBackColor = true;
            this.chkProcessThreads.Click += new System.EventHandler(this.chkProcessThreads_Click);
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.chkShutterlessCompLock);
            this.groupBox15.Controls.Add(this.lblShutterlessCompLock);
            this.groupBox15.Controls.Add(this.chkLensCalLookupLock);
            this.groupBox15.Controls.Add(this.lblLensCalLookupLock);
            this.groupBox15.Controls.Add(this.chkTouchupLock);
            this.groupBox15.Controls.Add(this.lblTouchupLock);
            this.groupBox15.Controls.Add(this.chkBprLock);
            this.groupBox15.Controls.Add(this.lblBprLock);
            this.groupBox15.Controls.Add(this.chkNucLock);
            this.groupBox15.Controls.Add(this.lblNucLock);
            this.groupBox15.Controls.Add(this.chkLookupLock);
            this.groupBox15.Controls.Add(this.lblLookupLock);
            this.groupBox15.Controls.Add(this.chkDeleteAllGraphicsLock);
            this.groupBox15.Controls.Add(this.lblDeleteAllGraphicsLock);
            this.groupBox15.Controls.Add(this.chkLineProfLock);
            this.groupBox15.Controls.Add(this.lblLineProfLock);
            this.groupBox15.Controls.Add(this.chkHistoLock);
            this.groupBox15.Controls.Add(this.lblHistoLock);
            this.groupBox15.Controls.Add(this.chkEmissLookupLock);
            this.groupBox15.Controls.Add(this.lblEmissLookupLock);
            this.groupBox15.Controls.Add(this.chkUpdateDisplayGraphicsLock);
            this.groupBox15.Controls.Add(this.lblUpdateDisplayGraphicsLock);
            this.groupBox15.Controls.Add(this.chkUpdateDisplayImageLock);
            this.groupBox15.Controls.Add(this.lblUpdateDisplayImageLock);
            this.groupBox15.Location = new System.Drawing.Point(476, 52);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(209, 297);
            this.groupBox15.TabIndex = 37;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Thread Locks";
            // 
            // chkShutterlessCompLock
            // 
            this.chkShutterlessCompLock.AutoCheck = false;
            this.chkShutterlessCompLock.AutoSize = true;
            this.chkShutterlessCompLock.Location = new System.Drawing.Point(11, 271);
            this.chkShutterlessCompLock.Name = "chkShutterlessCompLock";
            this.chkShutterlessCompLock.Size = new System.Drawing.Size(108, 17);
            this.chkShutterlessCompLock.TabIndex = 60;
            this.chkShutterlessCompLock.Text = "Shutterless Comp";
            this.chkShutterlessCompLock.UseVisualStyleBackColor = true;
            this.chkShutterlessCompLock.Click += new System.EventHandler(this.chkShutterlessCompLock_Click);
            // 
            // lblShutterlessCompLock
            // 
            this.lblShutterlessCompLock.AutoSize = true;
            this.lblShutterlessCompLock.Location = new System.Drawing.Point(161, 272);
            this.lblShutterlessCompLock.Name = "lblShutterlessCompLock";
            this.lblShutterlessCompLock.Size = new System.Drawing.Size(35, 13);
            this.lblShutterlessCompLock.TabIndex = 59;
            this.lblShutterlessCompLock.Text = "label2";
            // 
            // chkLensCalLookupLock
            // 
            this.chkLensCalLookupLock.AutoCheck = false;
            this.chkLensCalLookupLock.AutoSize = true;
            this.chkLensCalLookupLock.Location = new System.Drawing.Point(11, 89);
            this.chkLensCalLookupLock.Name = "chkLensCalLookupLock";
            this.chkLensCalLookupLock.Size = new System.Drawing.Size(106, 17);
            this.chkLensCalLookupLock.TabIndex = 58;
            this.chkLensCalLookupLock.Text = "Lens Cal Lookup";
            this.chkLensCalLookupLock.UseVisualStyleBackColor = true;
            this.chkLensCalLookupLock.Click += new System.EventHandler(this.chkLensCalLookupLock_Click);
            // 
            // lblLensCalLookupLock
            // 
            this.lblLensCalLookupLock.AutoSize = true;
            this.lblLensCalLookupLock.Location = new System.Drawing.Point(161, 90);
            this.lblLensCalLookupLock.Name = "lblLensCalLookupLock";
            this.lblLensCalLookupLock.Size = new System.Drawing.Size(35, 13);
            this.lblLensCalLookupLock.TabIndex = 57;
            this.lblLensCalLookupLock.Text = "label2";
            // 
            // chkTouchupLock
            // 
            this.chkTouchupLock.AutoCheck = false;
            this.chkTouchupLock.AutoSize = true;
            this.chkTouchupLock.Location = new System.Drawing.Point(11, 135);
            this.chkTouchupLock.Name = "chkTouchupLock";
            this.chkTouchupLock.Size = new System.Drawing.Size(69, 17);
            this.chkTouchupLock.TabIndex = 56;
            this.chkTouchupLock.Text = "Touchup";
            this.chkTouchupLock.UseVisualStyleBackColor = true;
            this.chkTouchupLock.Click += new System.EventHandler(this.chkTouchupLock_Click);
            // 
            // lblTouchupLock
            // 
            this.lblTouchupLock.AutoSize = true;
            this.lblTouchupLock.Location = new System.Drawing.Point(161, 136);
            this.lblTouchupLock.Name = "lblTouchupLock";
            this.lblTouchupLock.Size = new System.Drawing.Size(35, 13);
            this.lblTouchupLock.TabIndex = 55;
            this.lblTouchupLock.Text = "label2";
            // 
            // chkBprLock
            // 
            this.chkBprLock.AutoCheck = false;
            this.chkBprLock.AutoSize = true;
            this.chkBprLock.Location = new System.Drawing.Point(11, 43);
            this.chkBprLock.Name = "chkBprLock";
            this.chkBprLock.Size = new System.Drawing.Size(48, 17);
            this.chkBprLock.TabIndex = 54;
            this.chkBprLock.Text = "BPR";
            this.chkBprLock.UseVisualStyleBackColor = true;
            this.chkBprLock.Click += new System.EventHandler(this.chkBprLock_Click);
            // 
            // lblBprLock
            // 
            this.lblBprLock.AutoSize = true;
            this.lblBprLock.Location = new System.Drawing.Point(161, 44);
            this.lblBprLock.Name = "lblBprLock";
            this.lblBprLock.Size = new System.Drawing.Size(35, 13);
            this.lblBprLock.TabIndex = 53;
            this.lblBprLock.Text = "label2";
            // 
            // chkNucLock
            // 
            this.chkNucLock.AutoCheck = false;
            this.chkNucLock.AutoSize = true;
            this.chkNucLock.Location = new System.Drawing.Point(11, 20);
            this.chkNucLock.Name = "chkNucLock";
            this.chkNucLock.Size = new System.Drawing.Size(49, 17);
            this.chkNucLock.TabIndex = 52;
            this.chkNucLock.Text = "NUC";
            this.chkNucLock.UseVisualStyleBackColor = true;
            this.chkNucLock.Click += new System.EventHandler(this.chkNucLock_Click);
            // 
            // lblNucLock
            // 
            this.lblNucLock.AutoSize = true;
            this.lblNucLock.Location = new System.Drawing.Point(161, 21);
            this.lblNucLock.Name = "lblNucLock";
            this.lblNucLock.Size = new System.Drawing.Size(35, 13);
            this.lblNucLock.TabIndex = 51;
            this.lblNucLock.Text = "label2";
            // 
            // chkLookupLock
            // 
            this.chkLookupLock.AutoCheck = false;
            this.chkLookupLock.AutoSize = true;
            this.chkLookupLock.Location = new System.Drawing.Point(11, 66);
            this.chkLookupLock.Name = "chkLookupLock";
            this.chkLookupLock.Size = new System.Drawing.Size(62, 17);
            this.chkLookupLock.TabIndex = 50;
            this.chkLookupLock.Text = "Lookup";
            this.chkLookupLock.UseVisualStyleBackColor = true;
            this.chkLookupLock.Click += new System.EventHandler(this.chkLookupLock_Click);
            // 
            // lblLookupLock
            // 
            this.lblLookupLock.AutoSize = true;
            this.lblLookupLock.Location = new System.Drawing.Point(161, 67);
            this.lblLookupLock.Name = "lblLookupLock";
            this.lblLookupLock.Size = new System.Drawing.Size(35, 13);
            this.lblLookupLock.TabIndex = 49;
            this.lblLookupLock.Text = "label2";
            // 
            // chkDeleteAllGraphicsLock
            // 
            this.chkDeleteAllGraphicsLock.AutoCheck = false;
            this.chkDeleteAllGraphicsLock.AutoSize = true;
            this.chkDeleteAllGraphicsLock.Location = new System.Drawing.Point(11, 203);
            this.chkDeleteAllGraphicsLock.Name = "chkDeleteAllGraphicsLock";
            this.chkDeleteAllGraphicsLock.Size = new System.Drawing.Size(116, 17);
            this.chkDeleteAllGraphicsLock.TabIndex = 48;
            this.chkDeleteAllGraphicsLock.Text = "Delete All Graphics";
            this.chkDeleteAllGraphicsLock.UseVisualStyleBackColor = true;
            this.chkDeleteAllGraphicsLock.Click += new System.EventHandler(this.chkDeleteAllGraphicsLock_Click);
            // 
            // lblDeleteAllGraphicsLock
            // 
            this.lblDeleteAllGraphicsLock.AutoSize = true;
            this.lblDeleteAllGraphicsLock.Location = new System.Drawing.Point(161, 204);
            this.lblDeleteAllGraphicsLock.Name = "lblDeleteAllGraphicsLock";
            this.lblDeleteAllGraphicsLock.Size = new System.Drawing.Size(35, 13);
            this.lblDeleteAllGraphicsLock.TabIndex = 47;
            this.lblDeleteAllGraphicsLock.Text = "label2";
            // 
            // chkLineProfLock
            // 
            this.chkLineProfLock.AutoCheck = false;
            this.chkLineProfLock.AutoSize = true;
            this.chkLineProfLock.Location = new System.Drawing.Point(11, 248);
            this.chkLineProfLock.Name = "chkLineProfLock";
            this.chkLineProfLock.Size = new System.Drawing.Size(78, 17);
            this.chkLineProfLock.TabIndex = 46;
            this.chkLineProfLock.Text = "Line Profile";
            this.chkLineProfLock.UseVisualStyleBackColor = true;
            this.chkLineProfLock.Click += new System.EventHandler(this.chkLineProfLock_Click);
            // 
            // lblLineProfLock
            // 
            this.lblLineProfLock.AutoSize = true;
            this.lblLineProfLock.Location = new System.Drawing.Point(161, 249);
            this.lblLineProfLock.Name = "lblLineProfLock";
            this.lblLineProfLock.Size = new System.Drawing.Size(35, 13);
            this.lblLineProfLock.TabIndex = 45;
            this.lblLineProfLock.Text = "label2";
            // 
            // chkHistoLock
            // 
            this.chkHistoLock.AutoCheck = false;
            this.chkHistoLock.AutoSize = true;
            this.chkHistoLock.Location = new System.Drawing.Point(11, 226);
            this.chkHistoLock.Name = "chkHistoLock";
            this.chkHistoLock.Size = new System.Drawing.Size(73, 17);
            this.chkHistoLock.TabIndex = 44;
            this.chkHistoLock.Text = "Histogram";
            this.chkHistoLock.UseVisualStyleBackColor = true;
            this.chkHistoLock.Click += new System.EventHandler(this.chkHistoLock_Click);
            // 
            // lblHistoLock
            // 
            this.lblHistoLock.AutoSize = true;
            this.lblHistoLock.Location = new System.Drawing.Point(161, 227);
            this.lblHistoLock.Name = "lblHistoLock";
            this.lblHistoLock.Size = new System.Drawing.Size(35, 13);
            this.lblHistoLock.TabIndex = 43;
            this.lblHistoLock.Text = "label2";
            // 
            // chkEmissLookupLock
            // 
            this.chkEmissLookupLock.AutoCheck = false;
            this.chkEmissLookupLock.AutoSize = true;
            this.chkEmissLookupLock.Location = new System.Drawing.Point(11, 112);
            this.chkEmissLookupLock.Name = "chkEmissLookupLock";
            this.chkEmissLookupLock.Size = new System.Drawing.Size(110, 17);
            this.chkEmissLookupLock.TabIndex = 42;
            this.chkEmissLookupLock.Text = "Emissivity Lookup";
            this.chkEmissLookupLock.UseVisualStyleBackColor = true;
            this.chkEmissLookupLock.Click += new System.EventHandler(this.chkEmissLookupLock_Click);
            // 
            // lblEmissLookupLock
            // 
            this.lblEmissLookupLock.AutoSize = true;
            this.lblEmissLookupLock.Location = new System.Drawing.Point(161, 113);
            this.lblEmissLookupLock.Name = "lblEmissLookupLock";
            this.lblEmissLookupLock.Size = new System.Drawing.Size(35, 13);
            this.lblEmissLookupLock.TabIndex = 41;
            this.lblEmissLookupLock.Text = "label2";
            // 
            // chkUpdateDisplayGraphicsLock
            // 
            this.chkUpdateDisplayGraphicsLock.AutoCheck = false;
            this.chkUpdateDisplayGraphicsLock.AutoSize = true;
            this.chkUpdateDisplayGraphicsLock.Location = new System.Drawing.Point(11, 180);
            this.chkUpdateDisplayGraphicsLock.Name = "chkUpdateDisplayGraphicsLock";
            this.chkUpdateDisplayGraphicsLock.Size = new System.Drawing.Size(143, 17);
            this.chkUpdateDisplayGraphicsLock.TabIndex = 40;
            this.chkUpdateDisplayGraphicsLock.Text = "Update Display Graphics";
            this.chkUpdateDisplayGraphicsLock.UseVisualStyleBackColor = true;
            this.chkUpdateDisplayGraphicsLock.Click += new System.EventHandler(this.chkUpdateDisplayGraphicsLock_Click);
            // 
            // lblUpdateDisplayGraphicsLock
            // 
            this.lblUpdateDisplayGraphicsLock.AutoSize = true;
            this.lblUpdateDisplayGraphicsLock.Location = new System.Drawing.Point(161, 181);
            this.lblUpdateDisplayGraphicsLock.Name = "lblUpdateDisplayGraphicsLock";
            this.lblUpdateDisplayGraphicsLock.Size = new System.Drawing.Size(35, 13);
            this.lblUpdateDisplayGraphicsLock.TabIndex = 39;
            this.lblUpdateDisplayGraphicsLock.Text = "label2";
            // 
            // chkUpdateDisplayImageLock
            // 
            this.chkUpdateDisplayImageLock.AutoCheck = false;
            this.chkUpdateDisplayImageLock.AutoSize = true;
            this.chkUpdateDisplayImageLock.Location = new System.Drawing.Point(11, 158);
            this.chkUpdateDisplayImageLock.Name = "chkUpdateDisplayImageLock";
            this.chkUpdateDisplayImageLock.Size = new System.Drawing.Size(130, 17);
            this.chkUpdateDisplayImageLock.TabIndex = 38;
            this.chkUpdateDisplayImageLock.Text = "Update Display Image";
            this.chkUpdateDisplayImageLock.UseVisualStyleBackColor = true;
            this.chkUpdateDisplayImageLock.Click += new System.EventHandler(this.chkUpdateDisplayImageLock_Click);
            // 
            // lblUpdateDisplayImageLock
            // 
            this.lblUpdateDisplayImageLock.AutoSize = true;
            this.lblUpdateDisplayImageLock.Location = new System.Drawing.Point(161, 159);
            this.lblUpdateDisplayImageLock.Name = "lblUpdateDisplayImageLock";
            this.lblUpdateDisplayImageLock.Size = new System.Drawing.Size(35, 13);
            this.lblUpdateDisplayImageLock.TabIndex = 37;
            this.lblUpdateDisplayImageLock.Text = "label2";
            // 
            // chkProcessHandles
            // 
            this.chkProcessHandles.AutoCheck = false;
            this.chkProcessHandles.AutoSize = true;
            this.chkProcessHandles.Location = new System.Drawing.Point(11, 36);
            this.chkProcessHandles.Name = "chkProcessHandles";
            this.chkProcessHandles.Size = new System.Drawing.Size(106, 17);
            this.chkProcessHandles.TabIndex = 39;
            this.chkProcessHandles.Text = "Process Handles";
            this.chkProcessHandles.UseVisualStyleBackColor = true;
            this.chkProcessHandles.Click += new System.EventHandler(this.chkProcessHandles_Click);
            // 
            // lblProcessHandles
            // 
            this.lblProcessHandles.AutoSize = true;
            this.lblProcessHandles.Location = new System.Drawing.Point(131, 37);
            this.lblProcessHandles.Name = "lblProcessHandles";
            this.lblProcessHandles.Size = new System.Drawing.Size(35, 13);
            this.lblProcessHandles.TabIndex = 38;
            this.lblProcessHandles.Text = "label2";
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.chkMsmqMessages);
            this.groupBox16.Controls.Add(this.lblMsmqMessages);
            this.groupBox16.Controls.Add(this.chkProcessThreads);
            this.groupBox16.Controls.Add(this.chkProcessHandles);
            this.groupBox16.Controls.Add(this.lblProcessThreads);
            this.groupBox16.Controls.Add(this.lblProcessHandles);
            this.groupBox16.Location = new System.Drawing.Point(12, 52);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(239, 87);
            this.groupBox16.TabIndex = 40;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Process";
            // 
            // chkMsmqMessages
            // 
            this.chkMsmqMessages.AutoCheck = false;
            this.chkMsmqMessages.AutoSize = true;
            this.chkMsmqMessages.Location = new System.Drawing.Point(11, 54);
            this.chkMsmqMessages.Name = "chkMsmqMessages";
            this.chkMsmqMessages.Size = new System.Drawing.Size(110, 17);
            this.chkMsmqMessages.TabIndex = 41;
            this.chkMsmqMessages.Text = "MSMQ Messages";
            this.chkMsmqMessages.UseVisualStyleBackColor = true;
            this.chkMsmqMessages.Click += new System.EventHandler(this.chkMsmqMessages_Click);
            // 
            // lblMsmqMessages
            // 
            this.lblMsmqMessages.AutoSize = true;
            this.lblMsmqMessages.Location = new System.Drawing.Point(131, 55);
            this.lblMsmqMessages.Name = "lblMsmqMessages";
            this.lblMsmqMessages.Size = new System.Drawing.Size(35, 13);
            this.lblMsmqMessages.TabIndex = 40;
            this.lblMsmqMessages.Text = "label2";
            // 
            // vPerformance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(695, 828);
            this.Controls.Add(this.groupBox16);
            this.Controls.Add(this.groupBox15);
            this.Controls.Add(this.groupBox12);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.tstTools);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.mstPerformance);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MainMenuStrip = this.mstPerformance;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vPerformance";
            this.ShowInTaskbar = false;
            this.Text = "Performance";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vPerformance_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vPerformance_FormClosed);
            this.Load += new System.EventHandler(this.vPerformance_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vPerformance_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vPerformance_KeyPress);
            this.mstPerformance.ResumeLayout(false);
            this.mstPerformance.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tstTools.ResumeLayout(false);
            this.tstTools.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        internal CustomMenuStrip.cusMenuStrip mstPerformance;
        internal ToolStripMenuItem mnuFile;
        internal ToolStripMenuItem mnuExit;
        internal Label lblProcessImage;
        internal GroupBox groupBox1;
        internal GroupBox groupBox2;
        internal Label lblPrepCapturedInternal;
        internal Label lblPrepCaptured;
        internal CustomToolStrip.cusToolStrip tstTools;
        internal ToolStripButton btnFreezeUpdates;
        internal GroupBox groupBox3;
        internal Label lblApplyNuc;
        internal Label lblApplyLookup;
        internal Label lblLensSpanOffset;
        internal Label lblStrayComp;
        internal Label lblBackgroundComp;
        internal Label lblRawMinMax;
        internal Label lblApplyBpr;
        internal Label lblAllRegionsMask;
        internal Label lblEmissTable;
        internal Label lblEmissTableInternal;
        internal GroupBox groupBox4;
        internal GroupBox groupBox5;
        internal Label lblSmoothingInternal;
        internal Label lblSmoothing;
        internal GroupBox groupBox6;
        internal Label lblRegStatsInternal0;
        internal Label lblRegStats;
        internal Label lblRegStatsInternal1;
        internal Label lblTestAllRegions;
        internal Label lblCalImage;
        internal Label lblImageAveraging;
        internal Label lblImageMean;
        internal Label lblUpdateGraphs;
        internal Label lblSpotCursor;
        internal Label lblMergeOverlay;
        internal Label lblCreateGraphics;
        internal GroupBox groupBox7;
        internal Label lblDisplayImageUpdate;
        internal Label lblDisplayGraphicsUpdate;
        internal GroupBox groupBox8;
        internal Label lblCreateLookup;
        internal Label lblNucInterpolation;
        internal GroupBox groupBox9;
        internal Label lblHistogram;
        internal GroupBox groupBox10;
        internal Label lblHistogramInternal;
        internal GroupBox groupBox11;
        internal Label lblLineProfileInternal;
        internal Label lblLineProfile;
        internal Label lblStripChart;
        internal GroupBox groupBox12;
        internal ToolStripLabel toolStripLabel1;
        internal CheckBox chkProcessThreads;
        internal CheckBox chkFreeTime;
        internal CheckBox chkProcessImage;
        internal CheckBox chkPrepCaptured;
        internal CheckBox chkPrepCapturedInternal;
        internal CheckBox chkCalImage;
        internal CheckBox chkApplyNuc;
        internal CheckBox chkApplyBpr;
        internal CheckBox chkApplyLookup;
        internal CheckBox chkRawMinMax;
        internal CheckBox chkLensSpanOffset;
        internal CheckBox chkStrayComp;
        internal CheckBox chkBackgroundComp;
        internal CheckBox chkImageAveraging;
        internal CheckBox chkImageMean;
        internal CheckBox chkAllRegionsMask;
        internal CheckBox chkEmissTable;
        internal CheckBox chkEmissTableInternal;
        internal CheckBox chkSmoothing;
        internal CheckBox chkSmoothingInternal;
        internal CheckBox chkRegStatsInternal;
        internal CheckBox chkRegStats;
        internal CheckBox chkTestAllRegions;
        internal CheckBox chkUpdateGraphs;
        internal CheckBox chkSpotCursor;
        internal CheckBox chkMergeOverlay;
        internal CheckBox chkCreateGraphics;
        internal CheckBox chkDisplayImageUpdate;
        internal CheckBox chkDisplayGraphicsUpdate;
        internal CheckBox chkNucInterpolation;
        internal CheckBox chkCreateLookup;
        internal CheckBox chkHistogram;
        internal CheckBox chkHistogramInternal;
        internal CheckBox chkLineProfile;
        internal CheckBox chkLineProfileInternal;
        internal CheckBox chkStripChart;
        internal ToolStripButton btnEnableAll;
        internal GroupBox groupBox14;
        internal CheckBox chkImageStabilityInternal;
        internal Label lblImageStabilityInternal;
        internal GroupBox groupBox13;
        internal CheckBox chkProcessingRateInternal;
        internal Label lblProcessingRateInternal;
        internal CheckBox chkImageStability;
        internal CheckBox chkProcessingRate;
        internal Label lblImageStability;
        internal Label lblProcessingRate;
        internal ToolStripSeparator toolStripSeparator1;
        internal ToolStripSeparator toolStripSeparator2;
        internal ToolStripButton btnDisableAll;
        internal GroupBox groupBox15;
        internal CheckBox chkShutterlessCompLock;
        internal Label lblShutterlessCompLock;
        internal CheckBox chkLensCalLookupLock;
        internal Label lblLensCalLookupLock;
        internal CheckBox chkTouchupLock;
        internal Label lblTouchupLock;
        internal CheckBox chkBprLock;
        internal Label lblBprLock;
        internal CheckBox chkNucLock;
        internal Label lblNucLock;
        internal CheckBox chkLookupLock;
        internal Label lblLookupLock;
        internal CheckBox chkDeleteAllGraphicsLock;
        internal Label lblDeleteAllGraphicsLock;
        internal CheckBox chkLineProfLock;
        internal Label lblLineProfLock;
        internal CheckBox chkHistoLock;
        internal Label lblHistoLock;
        internal CheckBox chkEmissLookupLock;
        internal Label lblEmissLookupLock;
        internal CheckBox chkUpdateDisplayGraphicsLock;
        internal Label lblUpdateDisplayGraphicsLock;
        internal CheckBox chkUpdateDisplayImageLock;
        internal Label lblUpdateDisplayImageLock;
        internal CheckBox chkProcessHandles;
        internal Label lblProcessHandles;
        internal Label lblProcessThreads;
        internal Label lblFreeTime;
        internal GroupBox groupBox16;
        internal CheckBox chkMsmqMessages;
        internal Label lblMsmqMessages;
        internal CheckBox chkApplyUniCorr;
        internal Label lblApplyUniCorr;
        internal CheckBox chkLensCal;
        internal Label lblLensCal;
        internal CheckBox chkCreateLensCalLookup;
        internal Label lblCreateLensCalLookup;
        internal CheckBox chkShutterlessComp;
        internal Label lblShutterlessComp;
    }
}
