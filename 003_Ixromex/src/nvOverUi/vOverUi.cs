using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using Matrox.MatroxImagingLibrary;
using Ixromex.npOverUi;

namespace Ixromex.nvOverUi
{
    /// <summary>
    /// Most state lives in pOverUi's static fields; an instance keeps only the selected mouse tool,
    /// the running nudge and rotation counts, the last pan mouse position and the print document.
    /// </summary>
    internal class vOverUi : Form
    {
        #region  Members
        private const int SRCCOPY = 13369376;

        /// <summary>
        /// Upper bound on regions in the overlay graphics list; maxRegionsCreated compares
        /// pOverUi.g_NumRegions with it, so with the value 1 every drawing tool is refused once a
        /// region exists.
        /// </summary>
        private const int MAX_OVERLAY_REGIONS = 1;

        /// <summary>
        /// Codes passed to MdispInquire and MdispControl on the overlay display; the zoom, pan,
        /// flip and crop code reads the current zoom factor and pan offsets through the first
        /// three, and CreateAllGraphics suspends and resumes graphics updates through the fourth.
        /// </summary>
        private const long DISP_PAN_OFFSET_X = 6603;
        private const long DISP_PAN_OFFSET_Y = 6604;
        private const long DISP_ZOOM_FACTOR_X = 6605;
        private const long DISP_UPDATE_GRAPHICS = 10564;

        /// <summary>
        /// Codes for MimFlip and MbufClone, and the interpolation mode shared by MimRotate,
        /// MimTranslate and McalTransformImage.
        /// </summary>
        private const long FLIP_VERTICAL = 1;
        private const long FLIP_HORIZONTAL = 2;
        private const long CLONE_COPY_DATA = 1;
        private const long IMAGE_INTERPOLATION = 136;

        /// <summary>
        /// Codes for MgraInquireList, MgraControlList and MgraControl. The three type codes are
        /// both passed to MgraInteractive to start drawing a region and compared with the type read
        /// back from the list, so one value names a region kind in both directions.
        /// </summary>
        private const long GRA_LIST = 134217728;
        private const long GRA_TYPE = 1518;
        private const long GRA_NUMBER_OF_GRAPHICS = 1519;
        private const long GRA_NUMBER_OF_VERTICES = 1525;
        private const long GRA_LAST_LABEL = 1746;
        private const long GRA_NO_LABEL = 1754;
        private const long GRA_TYPE_DOT = 1506;
        private const long GRA_TYPE_LINE = 1508;
        private const long GRA_TYPE_POLYLINE = 1511;
        private const long GRA_POSITION_X = 13312;
        private const long GRA_POSITION_Y = 17408;
        private const long GRA_DELETE = 3;
        private const long GRA_COLOR = 256;
        /// <summary>
        /// Color used for regions and their marks when g_RegColorBlack is false; the dark
        /// alternative is built with M_RGB888(1, 1, 1) where the color is chosen.
        /// </summary>
        private const long REGION_COLOR_LIGHT = 1090519039;

        /// <summary>
        /// Calibration codes used only by autoAlign, for allocating the calibration, fitting it to
        /// a point list, reading its status, setting a relative origin and transforming the image.
        /// </summary>
        private const long CAL_MODE = 2;
        private const long CAL_LIST_OPERATION = 257;
        private const long CAL_STATUS = 549755814047L;
        private const long CAL_CALIBRATED = 768;
        private const long CAL_RELATIVE_ORIGIN_CONTROL = 256;
        private const long CAL_TRANSFORM_OPERATION = 1;
        private const long CAL_TRANSFORM_CONTROL = 65;

        /// <summary>
        /// Current mouse mode of the display panel. zoomOut and zoomOutFull act at once and store
        /// pointer instead, so the stored value is one of pointer, point, line, polyline, zoomIn or
        /// pan.
        /// </summary>
        pOverUi.E_SelectedTool p_SelectedTool;

        /// <summary>
        /// Running nudge totals in button presses (negative for left or up), counted since the base
        /// copy g_milOverlayToNudgeU8 was taken; nudgeOverlay multiplies them by the current
        /// increment.
        /// </summary>
        int p_NudgeTotalX;
        int p_NudgeTotalY;
        /// <summary>
        /// Running rotation step count since the base copy g_milOverlayToRotateU8 was taken;
        /// counter-clockwise clicks add one and clockwise clicks subtract one.
        /// </summary>
        int p_NumRotationSteps;

        /// <summary>
        /// Last mouse position, in panel pixels, seen during a pan drag; each move pans by the
        /// difference from it and then overwrites it.
        /// </summary>
        Point p_PanPrevious;
        /// <summary>
        /// Print document made fresh for each print request and disposed when that request ends.
        /// </summary>
        PrintDocument p_PrintDoc;
        #endregion

        #region  Construction / Destruction
        [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "BitBlt", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        private static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc,
            int nXSrc, int nYSrc, int dwRop);
        #region  Windows Form Designer generated code
        /// <summary>
        /// Releases the designer components; base.Dispose runs in finally so the form itself is
        /// disposed even if component disposal throws.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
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

        /// <summary>
        /// Designer-built layout: a menu strip, three tool strips (file and setup; zoom, regions
        /// and align; flip, rotate, shift and undo), a status strip, a black 640 x 480 display
        /// panel and a context menu, with each item's Click wired to a handler below. Several menu,
        /// context-menu and toolbar items reach one worker through handlers that call each other.
        /// KeyPreview is on, so the form sees key events before the focused control.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vOverUi));
            this.mstOverlay = new CustomMenuStrip.cusMenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetupGetThermal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetupGetVideo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSetupSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSetupHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpControls = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHelpAlignment = new System.Windows.Forms.ToolStripMenuItem();
            this.StaBottom = new System.Windows.Forms.StatusStrip();
            this.btnStatusHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblOverlaySize = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblFileNameLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblFiletitle = new System.Windows.Forms.ToolStripStatusLabel();
            this.tstOverlayFile = new CustomToolStrip.cusToolStrip();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.btnFileHelp = new System.Windows.Forms.ToolStripButton();
            this.btnOpen = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnClearOverlay = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel9 = new System.Windows.Forms.ToolStripLabel();
            this.btnSetupHelp = new System.Windows.Forms.ToolStripButton();
            this.btnGetThermalImage = new System.Windows.Forms.ToolStripButton();
            this.btnGetVideoImage = new System.Windows.Forms.ToolStripButton();
            this.btnSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel10 = new System.Windows.Forms.ToolStripLabel();
            this.btnLargeImageSize = new System.Windows.Forms.ToolStripButton();
            this.tstOverlayZoom = new CustomToolStrip.cusToolStrip();
            this.ToolStripLabel11 = new System.Windows.Forms.ToolStripLabel();
            this.btnZoomHelp = new System.Windows.Forms.ToolStripButton();
            this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.btnZoomOutFull = new System.Windows.Forms.ToolStripButton();
            this.lblZoomLevel = new System.Windows.Forms.ToolStripLabel();
            this.btnPan = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCrop = new System.Windows.Forms.ToolStripButton();
            this.ToolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.btnRegionsHelp = new System.Windows.Forms.ToolStripButton();
            this.btnPointer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnPoint = new System.Windows.Forms.ToolStripButton();
            this.btnLine = new System.Windows.Forms.ToolStripButton();
            this.btnPolyline = new System.Windows.Forms.ToolStripButton();
            this.sepRegColor = new System.Windows.Forms.ToolStripSeparator();
            this.btnRegColor = new System.Windows.Forms.ToolStripButton();
            this.sepRegDelete = new System.Windows.Forms.ToolStripSeparator();
            this.btnDeleteRegion = new System.Windows.Forms.ToolStripButton();
            this.ToolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.btnAlignHelp = new System.Windows.Forms.ToolStripButton();
            this.btnAutoAlign = new System.Windows.Forms.ToolStripButton();
            this.btnManualAlign = new System.Windows.Forms.ToolStripButton();
            this.tstOverlayAdjust = new CustomToolStrip.cusToolStrip();
            this.ToolStripLabel8 = new System.Windows.Forms.ToolStripLabel();
            this.btnFlipHelp = new System.Windows.Forms.ToolStripButton();
            this.btnFlipHoriz = new System.Windows.Forms.ToolStripButton();
            this.btnFlipVert = new System.Windows.Forms.ToolStripButton();
            this.ToolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.btnRotateCCW = new System.Windows.Forms.ToolStripButton();
            this.btnRotateCW = new System.Windows.Forms.ToolStripButton();
            this.cboRotationIncrement = new System.Windows.Forms.ToolStripComboBox();
            this.ToolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.btnNudgeLeft = new System.Windows.Forms.ToolStripButton();
            this.btnNudgeRight = new System.Windows.Forms.ToolStripButton();
            this.btnNudgeUp = new System.Windows.Forms.ToolStripButton();
            this.btnNudgeDown = new System.Windows.Forms.ToolStripButton();
            this.cboNudgeIncrement = new System.Windows.Forms.ToolStripComboBox();
            this.ToolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.btnUndo = new System.Windows.Forms.ToolStripButton();
            this.btnRedo = new System.Windows.Forms.ToolStripButton();
            this.btnSetUndoPic = new System.Windows.Forms.ToolStripButton();
            this.panDisplay = new System.Windows.Forms.Panel();
            this.cmsForm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsGetThermalImage = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsGetVideoImage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsLargeImageSize = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSetUndoPic = new System.Windows.Forms.ToolStripMenuItem();
            this.mstOverlay.SuspendLayout();
            this.StaBottom.SuspendLayout();
            this.tstOverlayFile.SuspendLayout();
            this.tstOverlayZoom.SuspendLayout();
            this.tstOverlayAdjust.SuspendLayout();
            this.cmsForm.SuspendLayout();
            this.SuspendLayout();
            // 
            // mstOverlay
            // 
            this.mstOverlay.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.FileToolStripMenuItem, this.mnuSetup, this.mnuHelp });
            this.mstOverlay.Location = new System.Drawing.Point(0, 0);
            this.mstOverlay.Name = "mstOverlay";
            this.mstOverlay.Size = new System.Drawing.Size(654, 24);
            this.mstOverlay.TabIndex = 0;
            this.mstOverlay.Text = "MenuStrip1";
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuOpen, this.mnuSave, this.ToolStripSeparator2, this.mnuExport, this.mnuPrint, this.mnuPrintPreview, this.ToolStripSeparator1, this.mnuFileHelp, this.mnuExit });
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.FileToolStripMenuItem.Text = "&File";
            // 
            // mnuOpen
            // 
            this.mnuOpen.Name = "mnuOpen";
            this.mnuOpen.Size = new System.Drawing.Size(258, 22);
            this.mnuOpen.Text = "&Open Overlay (bmp, jpg, png, tif) ";
            this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
            // 
            // mnuSave
            // 
            this.mnuSave.Name = "mnuSave";
            this.mnuSave.Size = new System.Drawing.Size(258, 22);
            this.mnuSave.Text = "&Save Overlay (bmp, jpg, png, tif)";
            this.mnuSave.Click += new System.EventHandler(this.mnuSave_Click);
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            this.ToolStripSeparator2.Size = new System.Drawing.Size(255, 6);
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
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new System.Drawing.Size(255, 6);
            // 
            // mnuFileHelp
            // 
            this.mnuFileHelp.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileHelp.Image")));
            this.mnuFileHelp.Name = "mnuFileHelp";
            this.mnuFileHelp.Size = new System.Drawing.Size(258, 22);
            this.mnuFileHelp.Text = "&Help";
            this.mnuFileHelp.Click += new System.EventHandler(this.mnuFileHelp_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(258, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuSetup
            // 
            this.mnuSetup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuSetupGetThermal, this.mnuSetupGetVideo, this.toolStripSeparator7, this.mnuSetupSettings, this.toolStripSeparator5, this.mnuSetupHelp });
            this.mnuSetup.Name = "mnuSetup";
            this.mnuSetup.Size = new System.Drawing.Size(49, 20);
            this.mnuSetup.Text = "&Setup";
            // 
            // mnuSetupGetThermal
            // 
            this.mnuSetupGetThermal.Name = "mnuSetupGetThermal";
            this.mnuSetupGetThermal.Size = new System.Drawing.Size(174, 22);
            this.mnuSetupGetThermal.Text = "Get &Thermal Image";
            this.mnuSetupGetThermal.Click += new System.EventHandler(this.mnuSetupGetThermal_Click);
            // 
            // mnuSetupGetVideo
            // 
            this.mnuSetupGetVideo.Name = "mnuSetupGetVideo";
            this.mnuSetupGetVideo.Size = new System.Drawing.Size(174, 22);
            this.mnuSetupGetVideo.Text = "Get &Video Image";
            this.mnuSetupGetVideo.Click += new System.EventHandler(this.mnuSetupGetVideo_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(171, 6);
            // 
            // mnuSetupSettings
            // 
            this.mnuSetupSettings.Name = "mnuSetupSettings";
            this.mnuSetupSettings.Size = new System.Drawing.Size(174, 22);
            this.mnuSetupSettings.Text = "&Settings";
            this.mnuSetupSettings.Click += new System.EventHandler(this.mnuSetupSettings_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(171, 6);
            // 
            // mnuSetupHelp
            // 
            this.mnuSetupHelp.Image = ((System.Drawing.Image)(resources.GetObject("mnuSetupHelp.Image")));
            this.mnuSetupHelp.Name = "mnuSetupHelp";
            this.mnuSetupHelp.Size = new System.Drawing.Size(174, 22);
            this.mnuSetupHelp.Text = "&Help";
            this.mnuSetupHelp.Click += new System.EventHandler(this.mnuSetupHelp_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuHelpControls, this.mnuHelpWindow, this.toolStripSeparator3, this.mnuHelpAlignment });
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(44, 20);
            this.mnuHelp.Text = "&Help";
            // 
            // mnuHelpControls
            // 
            this.mnuHelpControls.Name = "mnuHelpControls";
            this.mnuHelpControls.Size = new System.Drawing.Size(173, 22);
            this.mnuHelpControls.Text = "&Overview";
            this.mnuHelpControls.Click += new System.EventHandler(this.mnuHelpControls_Click);
            // 
            // mnuHelpWindow
            // 
            this.mnuHelpWindow.Name = "mnuHelpWindow";
            this.mnuHelpWindow.Size = new System.Drawing.Size(173, 22);
            this.mnuHelpWindow.Text = "&Window";
            this.mnuHelpWindow.Click += new System.EventHandler(this.mnuHelpWindow_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(170, 6);
            // 
            // mnuHelpAlignment
            // 
            this.mnuHelpAlignment.Name = "mnuHelpAlignment";
            this.mnuHelpAlignment.Size = new System.Drawing.Size(173, 22);
            this.mnuHelpAlignment.Text = "Overlay &Alignment";
            this.mnuHelpAlignment.Click += new System.EventHandler(this.mnuHelpAlignment_Click);
            // 
            // StaBottom
            // 
            this.StaBottom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.btnStatusHelp, this.toolStripStatusLabel1, this.lblOverlaySize, this.toolStripStatusLabel3, this.lblFileNameLabel, this.lblFiletitle });
            this.StaBottom.Location = new System.Drawing.Point(0, 604);
            this.StaBottom.Name = "StaBottom";
            this.StaBottom.Size = new System.Drawing.Size(654, 22);
            this.StaBottom.SizingGrip = false;
            this.StaBottom.TabIndex = 3;
            this.StaBottom.Text = "StatusStrip1";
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
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(30, 17);
            this.toolStripStatusLabel1.Text = "Size:";
            // 
            // lblOverlaySize
            // 
            this.lblOverlaySize.Name = "lblOverlaySize";
            this.lblOverlaySize.Size = new System.Drawing.Size(55, 17);
            this.lblOverlaySize.Text = "160 x 120";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(13, 17);
            this.toolStripStatusLabel3.Text = "  ";
            // 
            // lblFileNameLabel
            // 
            this.lblFileNameLabel.Name = "lblFileNameLabel";
            this.lblFileNameLabel.Size = new System.Drawing.Size(58, 17);
            this.lblFileNameLabel.Text = "Filename:";
            // 
            // lblFiletitle
            // 
            this.lblFiletitle.Name = "lblFiletitle";
            this.lblFiletitle.Size = new System.Drawing.Size(71, 17);
            this.lblFiletitle.Text = "filetitle.bmp";
            // 
            // tstOverlayFile
            // 
            this.tstOverlayFile.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstOverlayFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripLabel3, this.btnFileHelp, this.btnOpen, this.btnSave, this.btnClearOverlay, this.toolStripLabel9, this.btnSetupHelp, this.btnGetThermalImage, this.btnGetVideoImage, this.btnSettings, this.toolStripLabel10, this.btnLargeImageSize });
            this.tstOverlayFile.Location = new System.Drawing.Point(0, 24);
            this.tstOverlayFile.Name = "tstOverlayFile";
            this.tstOverlayFile.Size = new System.Drawing.Size(654, 25);
            this.tstOverlayFile.TabIndex = 1;
            this.tstOverlayFile.Text = "ToolStrip1";
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(25, 22);
            this.toolStripLabel3.Text = "File";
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
            // btnOpen
            // 
            this.btnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen.Image")));
            this.btnOpen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOpen.ImageTransparentColor = System.Drawing.Color.White;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(23, 22);
            this.btnOpen.ToolTipText = "open picture";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSave
            // 
            this.btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSave.ImageTransparentColor = System.Drawing.Color.White;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(23, 22);
            this.btnSave.ToolTipText = "save picture";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClearOverlay
            // 
            this.btnClearOverlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnClearOverlay.Image = ((System.Drawing.Image)(resources.GetObject("btnClearOverlay.Image")));
            this.btnClearOverlay.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnClearOverlay.ImageTransparentColor = System.Drawing.Color.White;
            this.btnClearOverlay.Name = "btnClearOverlay";
            this.btnClearOverlay.Size = new System.Drawing.Size(23, 22);
            this.btnClearOverlay.ToolTipText = "clear overlay";
            this.btnClearOverlay.Click += new System.EventHandler(this.btnClearOverlay_Click);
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
            // btnGetThermalImage
            // 
            this.btnGetThermalImage.AutoSize = false;
            this.btnGetThermalImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnGetThermalImage.Image = ((System.Drawing.Image)(resources.GetObject("btnGetThermalImage.Image")));
            this.btnGetThermalImage.ImageTransparentColor = System.Drawing.Color.White;
            this.btnGetThermalImage.Name = "btnGetThermalImage";
            this.btnGetThermalImage.Size = new System.Drawing.Size(23, 22);
            this.btnGetThermalImage.ToolTipText = "get thermal image";
            this.btnGetThermalImage.Click += new System.EventHandler(this.btnGetThermalImage_Click);
            // 
            // btnGetVideoImage
            // 
            this.btnGetVideoImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnGetVideoImage.Image = ((System.Drawing.Image)(resources.GetObject("btnGetVideoImage.Image")));
            this.btnGetVideoImage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnGetVideoImage.ImageTransparentColor = System.Drawing.Color.White;
            this.btnGetVideoImage.Name = "btnGetVideoImage";
            this.btnGetVideoImage.Size = new System.Drawing.Size(23, 22);
            this.btnGetVideoImage.ToolTipText = "get video image";
            this.btnGetVideoImage.Click += new System.EventHandler(this.btnGetVideoImage_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSettings.Image = ((System.Drawing.Image)(resources.GetObject("btnSettings.Image")));
            this.btnSettings.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSettings.ImageTransparentColor = System.Drawing.Color.White;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(23, 22);
            this.btnSettings.ToolTipText = "overlay settings";
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // toolStripLabel10
            // 
            this.toolStripLabel10.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.toolStripLabel10.Name = "toolStripLabel10";
            this.toolStripLabel10.Size = new System.Drawing.Size(63, 22);
            this.toolStripLabel10.Text = "Image Size";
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
            this.btnLargeImageSize.ToolTipText = "large image size";
            this.btnLargeImageSize.Click += new System.EventHandler(this.btnLargeImageSize_Click);
            // 
            // tstOverlayZoom
            // 
            this.tstOverlayZoom.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstOverlayZoom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripLabel11, this.btnZoomHelp, this.btnZoomIn, this.btnZoomOut, this.btnZoomOutFull, this.lblZoomLevel, this.btnPan, this.toolStripSeparator6, this.btnCrop, this.ToolStripLabel5, this.btnRegionsHelp, this.btnPointer, this.toolStripSeparator4, this.btnPoint, this.btnLine, this.btnPolyline, this.sepRegColor, this.btnRegColor, this.sepRegDelete, this.btnDeleteRegion, this.ToolStripLabel4, this.btnAlignHelp, this.btnAutoAlign, this.btnManualAlign });
            this.tstOverlayZoom.Location = new System.Drawing.Point(0, 49);
            this.tstOverlayZoom.Name = "tstOverlayZoom";
            this.tstOverlayZoom.Size = new System.Drawing.Size(654, 25);
            this.tstOverlayZoom.TabIndex = 2;
            this.tstOverlayZoom.Text = "ToolStrip1";
            // 
            // ToolStripLabel11
            // 
            this.ToolStripLabel11.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.ToolStripLabel11.Name = "ToolStripLabel11";
            this.ToolStripLabel11.Size = new System.Drawing.Size(39, 22);
            this.ToolStripLabel11.Text = "Zoom";
            // 
            // btnZoomHelp
            // 
            this.btnZoomHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomHelp.Image")));
            this.btnZoomHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnZoomHelp.ImageTransparentColor = System.Drawing.Color.White;
            this.btnZoomHelp.Name = "btnZoomHelp";
            this.btnZoomHelp.Size = new System.Drawing.Size(23, 22);
            this.btnZoomHelp.ToolTipText = "zoom/pan/crop help";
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
            this.lblZoomLevel.Name = "lblZoomLevel";
            this.lblZoomLevel.Size = new System.Drawing.Size(40, 22);
            this.lblZoomLevel.Text = "1x";
            this.lblZoomLevel.ToolTipText = "zoom level";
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
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // btnCrop
            // 
            this.btnCrop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCrop.Image = ((System.Drawing.Image)(resources.GetObject("btnCrop.Image")));
            this.btnCrop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCrop.ImageTransparentColor = System.Drawing.Color.White;
            this.btnCrop.Name = "btnCrop";
            this.btnCrop.Size = new System.Drawing.Size(23, 22);
            this.btnCrop.ToolTipText = "crop";
            this.btnCrop.Click += new System.EventHandler(this.btnCrop_Click);
            // 
            // ToolStripLabel5
            // 
            this.ToolStripLabel5.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.ToolStripLabel5.Name = "ToolStripLabel5";
            this.ToolStripLabel5.Size = new System.Drawing.Size(49, 22);
            this.ToolStripLabel5.Text = "Regions";
            // 
            // btnRegionsHelp
            // 
            this.btnRegionsHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRegionsHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnRegionsHelp.Image")));
            this.btnRegionsHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRegionsHelp.ImageTransparentColor = System.Drawing.Color.White;
            this.btnRegionsHelp.Name = "btnRegionsHelp";
            this.btnRegionsHelp.Size = new System.Drawing.Size(23, 22);
            this.btnRegionsHelp.ToolTipText = "regions help";
            this.btnRegionsHelp.Click += new System.EventHandler(this.btnRegionsHelp_Click);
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
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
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
            // sepRegColor
            // 
            this.sepRegColor.Name = "sepRegColor";
            this.sepRegColor.Size = new System.Drawing.Size(6, 25);
            // 
            // btnRegColor
            // 
            this.btnRegColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRegColor.Image = ((System.Drawing.Image)(resources.GetObject("btnRegColor.Image")));
            this.btnRegColor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRegColor.ImageTransparentColor = System.Drawing.Color.White;
            this.btnRegColor.Name = "btnRegColor";
            this.btnRegColor.Size = new System.Drawing.Size(23, 22);
            this.btnRegColor.ToolTipText = "invert region color";
            this.btnRegColor.Click += new System.EventHandler(this.btnRegColor_Click);
            // 
            // sepRegDelete
            // 
            this.sepRegDelete.Name = "sepRegDelete";
            this.sepRegDelete.Size = new System.Drawing.Size(6, 25);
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
            // ToolStripLabel4
            // 
            this.ToolStripLabel4.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.ToolStripLabel4.Name = "ToolStripLabel4";
            this.ToolStripLabel4.Size = new System.Drawing.Size(35, 22);
            this.ToolStripLabel4.Text = "Align";
            // 
            // btnAlignHelp
            // 
            this.btnAlignHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAlignHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnAlignHelp.Image")));
            this.btnAlignHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAlignHelp.ImageTransparentColor = System.Drawing.Color.White;
            this.btnAlignHelp.Name = "btnAlignHelp";
            this.btnAlignHelp.Size = new System.Drawing.Size(23, 22);
            this.btnAlignHelp.ToolTipText = "alignment help";
            this.btnAlignHelp.Click += new System.EventHandler(this.btnAlignHelp_Click);
            // 
            // btnAutoAlign
            // 
            this.btnAutoAlign.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAutoAlign.Image = ((System.Drawing.Image)(resources.GetObject("btnAutoAlign.Image")));
            this.btnAutoAlign.ImageTransparentColor = System.Drawing.Color.White;
            this.btnAutoAlign.Name = "btnAutoAlign";
            this.btnAutoAlign.Size = new System.Drawing.Size(23, 22);
            this.btnAutoAlign.ToolTipText = "automatic alignment";
            this.btnAutoAlign.Click += new System.EventHandler(this.btnAutoAlign_Click);
            // 
            // btnManualAlign
            // 
            this.btnManualAlign.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnManualAlign.Image = ((System.Drawing.Image)(resources.GetObject("btnManualAlign.Image")));
            this.btnManualAlign.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnManualAlign.ImageTransparentColor = System.Drawing.Color.White;
            this.btnManualAlign.Name = "btnManualAlign";
            this.btnManualAlign.Size = new System.Drawing.Size(23, 22);
            this.btnManualAlign.ToolTipText = "manual alignment";
            this.btnManualAlign.Click += new System.EventHandler(this.btnManualAlign_Click);
            // 
            // tstOverlayAdjust
            // 
            this.tstOverlayAdjust.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstOverlayAdjust.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripLabel8, this.btnFlipHelp, this.btnFlipHoriz, this.btnFlipVert, this.ToolStripLabel6, this.btnRotateCCW, this.btnRotateCW, this.cboRotationIncrement, this.ToolStripLabel7, this.btnNudgeLeft, this.btnNudgeRight, this.btnNudgeUp, this.btnNudgeDown, this.cboNudgeIncrement, this.ToolStripLabel2, this.btnUndo, this.btnRedo, this.btnSetUndoPic });
            this.tstOverlayAdjust.Location = new System.Drawing.Point(0, 74);
            this.tstOverlayAdjust.Name = "tstOverlayAdjust";
            this.tstOverlayAdjust.Size = new System.Drawing.Size(654, 25);
            this.tstOverlayAdjust.TabIndex = 3;
            this.tstOverlayAdjust.Text = "ToolStrip1";
            // 
            // ToolStripLabel8
            // 
            this.ToolStripLabel8.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.ToolStripLabel8.Name = "ToolStripLabel8";
            this.ToolStripLabel8.Size = new System.Drawing.Size(26, 22);
            this.ToolStripLabel8.Text = "Flip";
            // 
            // btnFlipHelp
            // 
            this.btnFlipHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFlipHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnFlipHelp.Image")));
            this.btnFlipHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnFlipHelp.ImageTransparentColor = System.Drawing.Color.White;
            this.btnFlipHelp.Name = "btnFlipHelp";
            this.btnFlipHelp.Size = new System.Drawing.Size(23, 22);
            this.btnFlipHelp.ToolTipText = "flip/rotate/shift/undo help";
            this.btnFlipHelp.Click += new System.EventHandler(this.btnFlipHelp_Click);
            // 
            // btnFlipHoriz
            // 
            this.btnFlipHoriz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFlipHoriz.Image = ((System.Drawing.Image)(resources.GetObject("btnFlipHoriz.Image")));
            this.btnFlipHoriz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnFlipHoriz.ImageTransparentColor = System.Drawing.Color.White;
            this.btnFlipHoriz.Name = "btnFlipHoriz";
            this.btnFlipHoriz.Size = new System.Drawing.Size(23, 22);
            this.btnFlipHoriz.ToolTipText = "flip horizontally";
            this.btnFlipHoriz.Click += new System.EventHandler(this.btnFlipHoriz_Click);
            // 
            // btnFlipVert
            // 
            this.btnFlipVert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFlipVert.Image = ((System.Drawing.Image)(resources.GetObject("btnFlipVert.Image")));
            this.btnFlipVert.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnFlipVert.ImageTransparentColor = System.Drawing.Color.White;
            this.btnFlipVert.Name = "btnFlipVert";
            this.btnFlipVert.Size = new System.Drawing.Size(23, 22);
            this.btnFlipVert.ToolTipText = "flip vertically";
            this.btnFlipVert.Click += new System.EventHandler(this.btnFlipVert_Click);
            // 
            // ToolStripLabel6
            // 
            this.ToolStripLabel6.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.ToolStripLabel6.Name = "ToolStripLabel6";
            this.ToolStripLabel6.Size = new System.Drawing.Size(41, 22);
            this.ToolStripLabel6.Text = "Rotate";
            // 
            // btnRotateCCW
            // 
            this.btnRotateCCW.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRotateCCW.Image = ((System.Drawing.Image)(resources.GetObject("btnRotateCCW.Image")));
            this.btnRotateCCW.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRotateCCW.ImageTransparentColor = System.Drawing.Color.White;
            this.btnRotateCCW.Name = "btnRotateCCW";
            this.btnRotateCCW.Size = new System.Drawing.Size(23, 22);
            this.btnRotateCCW.ToolTipText = "rotate counter clockwise";
            this.btnRotateCCW.Click += new System.EventHandler(this.btnRotateCCW_Click);
            // 
            // btnRotateCW
            // 
            this.btnRotateCW.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRotateCW.Image = ((System.Drawing.Image)(resources.GetObject("btnRotateCW.Image")));
            this.btnRotateCW.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRotateCW.ImageTransparentColor = System.Drawing.Color.White;
            this.btnRotateCW.Name = "btnRotateCW";
            this.btnRotateCW.Size = new System.Drawing.Size(23, 22);
            this.btnRotateCW.ToolTipText = "rotate clockwise";
            this.btnRotateCW.Click += new System.EventHandler(this.btnRotateCW_Click);
            // 
            // cboRotationIncrement
            // 
            this.cboRotationIncrement.AutoSize = false;
            this.cboRotationIncrement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRotationIncrement.DropDownWidth = 50;
            this.cboRotationIncrement.Name = "cboRotationIncrement";
            this.cboRotationIncrement.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.cboRotationIncrement.Size = new System.Drawing.Size(50, 23);
            this.cboRotationIncrement.ToolTipText = "rotation increment";
            this.cboRotationIncrement.SelectedIndexChanged += new System.EventHandler(this.cboRotationIncrement_SelectedIndexChanged);
            // 
            // ToolStripLabel7
            // 
            this.ToolStripLabel7.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.ToolStripLabel7.Name = "ToolStripLabel7";
            this.ToolStripLabel7.Size = new System.Drawing.Size(31, 22);
            this.ToolStripLabel7.Text = "Shift";
            // 
            // btnNudgeLeft
            // 
            this.btnNudgeLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNudgeLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnNudgeLeft.Image")));
            this.btnNudgeLeft.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnNudgeLeft.ImageTransparentColor = System.Drawing.Color.White;
            this.btnNudgeLeft.Name = "btnNudgeLeft";
            this.btnNudgeLeft.Size = new System.Drawing.Size(23, 22);
            this.btnNudgeLeft.ToolTipText = "shift left one pixel";
            this.btnNudgeLeft.Click += new System.EventHandler(this.btnNudgeLeft_Click);
            // 
            // btnNudgeRight
            // 
            this.btnNudgeRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNudgeRight.Image = ((System.Drawing.Image)(resources.GetObject("btnNudgeRight.Image")));
            this.btnNudgeRight.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnNudgeRight.ImageTransparentColor = System.Drawing.Color.White;
            this.btnNudgeRight.Name = "btnNudgeRight";
            this.btnNudgeRight.Size = new System.Drawing.Size(23, 22);
            this.btnNudgeRight.ToolTipText = "shift right one pixel";
            this.btnNudgeRight.Click += new System.EventHandler(this.btnNudgeRight_Click);
            // 
            // btnNudgeUp
            // 
            this.btnNudgeUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNudgeUp.Image = ((System.Drawing.Image)(resources.GetObject("btnNudgeUp.Image")));
            this.btnNudgeUp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnNudgeUp.ImageTransparentColor = System.Drawing.Color.White;
            this.btnNudgeUp.Name = "btnNudgeUp";
            this.btnNudgeUp.Size = new System.Drawing.Size(23, 22);
            this.btnNudgeUp.ToolTipText = "shift up one pixel";
            this.btnNudgeUp.Click += new System.EventHandler(this.btnNudgeUp_Click);
            // 
            // btnNudgeDown
            // 
            this.btnNudgeDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNudgeDown.Image = ((System.Drawing.Image)(resources.GetObject("btnNudgeDown.Image")));
            this.btnNudgeDown.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnNudgeDown.ImageTransparentColor = System.Drawing.Color.White;
            this.btnNudgeDown.Name = "btnNudgeDown";
            this.btnNudgeDown.Size = new System.Drawing.Size(23, 22);
            this.btnNudgeDown.ToolTipText = "shift down one pixel";
            this.btnNudgeDown.Click += new System.EventHandler(this.btnNudgeDown_Click);
            // 
            // cboNudgeIncrement
            // 
            this.cboNudgeIncrement.AutoSize = false;
            this.cboNudgeIncrement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNudgeIncrement.DropDownWidth = 40;
            this.cboNudgeIncrement.Name = "cboNudgeIncrement";
            this.cboNudgeIncrement.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.cboNudgeIncrement.Size = new System.Drawing.Size(50, 23);
            this.cboNudgeIncrement.ToolTipText = "shift increment";
            this.cboNudgeIncrement.SelectedIndexChanged += new System.EventHandler(this.cboNudgeIncrement_SelectedIndexChanged);
            // 
            // ToolStripLabel2
            // 
            this.ToolStripLabel2.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.ToolStripLabel2.Name = "ToolStripLabel2";
            this.ToolStripLabel2.Size = new System.Drawing.Size(36, 22);
            this.ToolStripLabel2.Text = "Undo";
            // 
            // btnUndo
            // 
            this.btnUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
            this.btnUndo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnUndo.ImageTransparentColor = System.Drawing.Color.White;
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(23, 22);
            this.btnUndo.ToolTipText = "undo changes";
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnRedo
            // 
            this.btnRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRedo.Image = ((System.Drawing.Image)(resources.GetObject("btnRedo.Image")));
            this.btnRedo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRedo.ImageTransparentColor = System.Drawing.Color.White;
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.Size = new System.Drawing.Size(23, 22);
            this.btnRedo.ToolTipText = "redo changes";
            this.btnRedo.Click += new System.EventHandler(this.btnRedo_Click);
            // 
            // btnSetUndoPic
            // 
            this.btnSetUndoPic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSetUndoPic.Image = ((System.Drawing.Image)(resources.GetObject("btnSetUndoPic.Image")));
            this.btnSetUndoPic.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSetUndoPic.ImageTransparentColor = System.Drawing.Color.White;
            this.btnSetUndoPic.Name = "btnSetUndoPic";
            this.btnSetUndoPic.Size = new System.Drawing.Size(23, 22);
            this.btnSetUndoPic.ToolTipText = "set undo picture";
            this.btnSetUndoPic.Click += new System.EventHandler(this.btnSetUndoOverlay_Click);
            // 
            // panDisplay
            // 
            this.panDisplay.BackColor = System.Drawing.Color.Black;
            this.panDisplay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panDisplay.Location = new System.Drawing.Point(8, 112);
            this.panDisplay.Name = "panDisplay";
            this.panDisplay.Size = new System.Drawing.Size(640, 480);
            this.panDisplay.TabIndex = 4;
            this.panDisplay.Click += new System.EventHandler(this.panDisplay_Click);
            this.panDisplay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panDisplay_MouseDown);
            this.panDisplay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panDisplay_MouseMove);
            // 
            // cmsForm
            // 
            this.cmsForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.cmsOpen, this.cmsSave, this.toolStripSeparator8, this.cmsGetThermalImage, this.cmsGetVideoImage, this.toolStripSeparator9, this.cmsLargeImageSize, this.toolStripSeparator10, this.cmsUndo, this.cmsRedo, this.cmsSetUndoPic });
            this.cmsForm.Name = "cmsForm";
            this.cmsForm.Size = new System.Drawing.Size(175, 198);
            // 
            // cmsOpen
            // 
            this.cmsOpen.Name = "cmsOpen";
            this.cmsOpen.Size = new System.Drawing.Size(174, 22);
            this.cmsOpen.Text = "&Open Picture";
            this.cmsOpen.Click += new System.EventHandler(this.cmsOpen_Click);
            // 
            // cmsSave
            // 
            this.cmsSave.Name = "cmsSave";
            this.cmsSave.Size = new System.Drawing.Size(174, 22);
            this.cmsSave.Text = "&Save Picture";
            this.cmsSave.Click += new System.EventHandler(this.cmsSave_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(171, 6);
            // 
            // cmsGetThermalImage
            // 
            this.cmsGetThermalImage.Name = "cmsGetThermalImage";
            this.cmsGetThermalImage.Size = new System.Drawing.Size(174, 22);
            this.cmsGetThermalImage.Text = "Get &Thermal Image";
            this.cmsGetThermalImage.Click += new System.EventHandler(this.cmsGetThermalImage_Click);
            // 
            // cmsGetVideoImage
            // 
            this.cmsGetVideoImage.Name = "cmsGetVideoImage";
            this.cmsGetVideoImage.Size = new System.Drawing.Size(174, 22);
            this.cmsGetVideoImage.Text = "Get &Video Image";
            this.cmsGetVideoImage.Click += new System.EventHandler(this.cmsGetVideoImage_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(171, 6);
            // 
            // cmsLargeImageSize
            // 
            this.cmsLargeImageSize.Name = "cmsLargeImageSize";
            this.cmsLargeImageSize.Size = new System.Drawing.Size(174, 22);
            this.cmsLargeImageSize.Text = "&Image Size";
            this.cmsLargeImageSize.Click += new System.EventHandler(this.cmsLargeImageSize_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(171, 6);
            // 
            // cmsUndo
            // 
            this.cmsUndo.Name = "cmsUndo";
            this.cmsUndo.Size = new System.Drawing.Size(174, 22);
            this.cmsUndo.Text = "&Undo";
            this.cmsUndo.Click += new System.EventHandler(this.cmsUndo_Click);
            // 
            // cmsRedo
            // 
            this.cmsRedo.Name = "cmsRedo";
            this.cmsRedo.Size = new System.Drawing.Size(174, 22);
            this.cmsRedo.Text = "&Redo";
            this.cmsRedo.Click += new System.EventHandler(this.cmsRedo_Click);
            // 
            // cmsSetUndoPic
            // 
            this.cmsSetUndoPic.Name = "cmsSetUndoPic";
            this.cmsSetUndoPic.Size = new System.Drawing.Size(174, 22);
            this.cmsSetUndoPic.Text = "Set U&ndo";
            this.cmsSetUndoPic.Click += new System.EventHandler(this.cmsSetUndoOverlay_Click);
            // 
            // vOverUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(654, 626);
            this.ContextMenuStrip = this.cmsForm;
            this.Controls.Add(this.tstOverlayAdjust);
            this.Controls.Add(this.tstOverlayZoom);
            this.Controls.Add(this.panDisplay);
            this.Controls.Add(this.StaBottom);
            this.Controls.Add(this.tstOverlayFile);
            this.Controls.Add(this.mstOverlay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mstOverlay;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vOverUi";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Overlay";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vOverUi_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vOverUi_FormClosed);
            this.Load += new System.EventHandler(this.vOverUi_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vOverUi_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vOverUi_KeyPress);
            this.mstOverlay.ResumeLayout(false);
            this.mstOverlay.PerformLayout();
            this.StaBottom.ResumeLayout(false);
            this.StaBottom.PerformLayout();
            this.tstOverlayFile.ResumeLayout(false);
            this.tstOverlayFile.PerformLayout();
            this.tstOverlayZoom.ResumeLayout(false);
            this.tstOverlayZoom.PerformLayout();
            this.tstOverlayAdjust.ResumeLayout(false);
            this.tstOverlayAdjust.PerformLayout();
            this.cmsForm.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Designer-declared controls. The ones code reads or writes are panDisplay, which hosts
        /// the MIL display, the two increment combo boxes, the checkable tool buttons,
        /// lblZoomLevel, lblOverlaySize and lblFiletitle.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel lblOverlaySize;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripComboBox cboRotationIncrement;
        private ToolStripComboBox cboNudgeIncrement;
        private ToolStripButton btnRotateCCW;
        private ToolStripButton btnRotateCW;
        private ToolStripButton btnZoomIn;
        private ToolStripButton btnZoomOut;
        private ToolStripButton btnZoomOutFull;
        private ToolStripButton btnPan;
        private ToolStripLabel lblZoomLevel;
        private ToolStripButton btnPolyline;
        private ToolStripLabel ToolStripLabel5;
        private ToolStripLabel ToolStripLabel4;
        private ToolStripButton btnPointer;
        private ToolStripButton btnLine;
        private ToolStripButton btnPoint;
        private ToolStripButton btnDeleteRegion;
        private ToolStripButton btnCrop;
        private ToolStripMenuItem FileToolStripMenuItem;
        private ToolStripMenuItem mnuOpen;
        private ToolStripMenuItem mnuSave;
        private ToolStripMenuItem mnuExit;
        private ToolStripMenuItem mnuExport;
        private ToolStripMenuItem mnuPrint;
        private ToolStripMenuItem mnuSetup;
        private ToolStripButton btnAutoAlign;
        private ToolStripButton btnManualAlign;
        private ToolStripLabel ToolStripLabel6;
        private ToolStripLabel ToolStripLabel7;
        private ToolStripButton btnNudgeLeft;
        private ToolStripButton btnNudgeRight;
        private ToolStripButton btnNudgeUp;
        private ToolStripButton btnNudgeDown;
        private ToolStripLabel ToolStripLabel8;
        private ToolStripButton btnFlipHoriz;
        private ToolStripButton btnFlipVert;
        private ToolStripLabel ToolStripLabel2;
        private ToolStripButton btnSetUndoPic;
        private ToolStripButton btnUndo;
        private ToolStripButton btnRedo;
        private ToolStripStatusLabel lblFileNameLabel;
        private ToolStripStatusLabel lblFiletitle;
        private CustomMenuStrip.cusMenuStrip mstOverlay;
        private ToolStripSeparator ToolStripSeparator1;
        private ToolStripSeparator ToolStripSeparator2;
        private StatusStrip StaBottom;
        private ToolStripLabel ToolStripLabel11;
        private Panel panDisplay;
        private ToolStripMenuItem mnuPrintPreview;
        private CustomToolStrip.cusToolStrip tstOverlayFile;
        private CustomToolStrip.cusToolStrip tstOverlayZoom;
        private CustomToolStrip.cusToolStrip tstOverlayAdjust;
        private ToolStripButton btnRegColor;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator sepRegColor;
        private ToolStripSeparator sepRegDelete;
        private ToolStripMenuItem mnuHelp;
        private ToolStripMenuItem mnuHelpControls;
        private ToolStripMenuItem mnuHelpWindow;
        private ToolStripMenuItem mnuHelpAlignment;
        private ToolStripMenuItem mnuSetupGetThermal;
        private ToolStripMenuItem mnuSetupGetVideo;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem mnuSetupSettings;
        private ToolStripLabel toolStripLabel3;
        private ToolStripLabel toolStripLabel9;
        private ToolStripButton btnGetThermalImage;
        private ToolStripButton btnGetVideoImage;
        private ToolStripButton btnSettings;
        private ToolStripButton btnOpen;
        private ToolStripButton btnSave;
        private ContextMenuStrip cmsForm;
        private System.ComponentModel.IContainer components;
        private ToolStripMenuItem cmsOpen;
        private ToolStripMenuItem cmsSave;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem cmsGetThermalImage;
        private ToolStripMenuItem cmsGetVideoImage;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem cmsUndo;
        private ToolStripMenuItem cmsRedo;
        private ToolStripMenuItem cmsSetUndoPic;
        private ToolStripLabel toolStripLabel10;
        private ToolStripMenuItem cmsLargeImageSize;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton btnFileHelp;
        private ToolStripMenuItem mnuFileHelp;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem mnuSetupHelp;
        private ToolStripButton btnSetupHelp;
        private ToolStripButton btnZoomHelp;
        private ToolStripButton btnRegionsHelp;
        private ToolStripButton btnAlignHelp;
        private ToolStripButton btnFlipHelp;
        private ToolStripButton btnStatusHelp;
        private ToolStripButton btnClearOverlay;
        private ToolStripButton btnLargeImageSize;
        #endregion
        #region  Public Subs & Functions/Properties

        /// <summary>
        /// Builds the controls; the title and taskbar setting are set again after
        /// InitializeComponent. Overlay buffers and the MIL display are not touched here but in the
        /// Load handler.
        /// </summary>
        public vOverUi()
        {
            //This call is required by the Windows Form Designer.
            this.InitializeComponent();

            // Add any initialization after the InitializeComponent() call
            this.Text = "Overlay";
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// Order matters here. The position is set before any drawing; g_FLoaded is set before the
        /// later steps because ZoomDisplay, crop, undo and redo update this form's labels only when
        /// it is true; the combo boxes are filled before initControls selects indexes in them; and
        /// the final zoomOutFull fits the overlay width into the panel. Any exception goes to the
        /// shared handler and leaves the form open.
        /// </summary>
        private void vOverUi_Load(object sender, EventArgs e)
        {
            try {
                this.KeyPreview = true;
                this.setFormSizeAndLocation();

                pOverUi.g_FLoaded = true;
                // Shows the main window's overlay button as checked while this form is open;
                // FormClosed clears it again.
                uMain.VUi.IbtnOverlay_Checked = true;

                this.initVariables();
                this.populateControls();
                this.initControls();
                pOverUi.SetIni_vOverUi();

                // Fits the whole overlay width into the panel and leaves the pointer tool
                // selected.
                this.SetDisplayTool(pOverUi.E_SelectedTool.zoomOutFull);
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Restores the saved top-left corner only when the user preference asks for it and both
        /// saved coordinates are non-negative and no larger than the main window's size minus this
        /// form's size; otherwise the form is placed at the right edge of the main window's slider
        /// panel. Example: a main window 1000 wide and this form 666 wide accept a saved left of 0
        /// to 334.
        /// </summary>
        private void setFormSizeAndLocation()
        {
            Point pt = default(Point);
            Point screenPt = default(Point);
            try {
                if (npUserPref.pUserPref.g_RemWindowLocAndSize & pOverUi.g_WindowTop >= 0 & pOverUi.g_WindowLeft >= 0 & pOverUi.g_WindowTop <= (uMain.VUi.Height - this.Height) & pOverUi.g_WindowLeft <= (uMain.VUi.Width - this.Width)) {
                    this.Top = pOverUi.g_WindowTop;
                    this.Left = pOverUi.g_WindowLeft;
                } else {
                    // The slider panel's left plus width and its top are client coordinates of the
                    // main window, so PointToScreen turns them into the screen position that
                    // Location needs for this top-level form.
                    pt = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
                    screenPt = uMain.VUi.PointToScreen(pt);
                    this.Location = screenPt;
                }
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Sets the panel to 1280 x 960 or 640 x 480 according to g_LargeImageSize and sizes the
        /// form around it. The frame size is measured as outer size minus client size before
        /// anything changes, so borders and title bar are kept whatever the window style.
        /// </summary>
        public void ResizeForm()
        {
            int windowRectWidth = 0;
            int windowRectHeight = 0;

            try {
                windowRectWidth = this.Width - this.ClientRectangle.Width;
                windowRectHeight = this.Height - this.ClientRectangle.Height;

                if (pOverUi.g_LargeImageSize) {
                    this.panDisplay.Width = 1280;
                    this.panDisplay.Height = 960;
                } else {
                    this.panDisplay.Width = 640;
                    this.panDisplay.Height = 480;
                }

                // Example: a measured frame width of 16 gives 640 + 16 + 10 = 666 for the small
                // panel and 1280 + 16 + 10 = 1306 for the large one.
                this.Width = this.panDisplay.Width + windowRectWidth + 10;
                // Height stacks the frame, the menu strip, the three tool strips, the status strip
                // and the panel, plus 10 pixels of spacing of which 5 sit above the panel.
                this.Height = ((this.panDisplay.Height + windowRectHeight) + this.mstOverlay.Height + this.tstOverlayFile.Height + this.tstOverlayZoom.Height + this.tstOverlayAdjust.Height + 10 + this.StaBottom.Height);

                this.panDisplay.Left = 5;
                // Puts the panel directly below the four strips with a 5-pixel gap, matching the
                // spacing added to the height.
                this.panDisplay.Top = this.mstOverlay.Height + this.tstOverlayFile.Height + this.tstOverlayZoom.Height + this.tstOverlayAdjust.Height + 5;
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Closes the settings and manual-alignment windows first, stores the corner for the next
        /// setFormSizeAndLocation, then detaches the overlay buffer from the display before the
        /// form's window is destroyed.
        /// </summary>
        private void vOverUi_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (npOverSettings.pOverSettings.g_FLoaded) {
                npOverSettings.pOverSettings.g_Form.Close();
            }
            if (npOverManual.pOverManual.g_FLoaded) {
                npOverManual.pOverManual.g_Form.Close();
            }

            pOverUi.g_WindowTop = this.Top;
            pOverUi.g_WindowLeft = this.Left;

            pOverUi.DisassociateOverlayDisplayImage();
        }

        /// <summary>
        /// Clears the loaded flag that other methods check before touching this form's controls,
        /// unchecks the main window's overlay button, and closes either child window again if it is
        /// still loaded.
        /// </summary>
        private void vOverUi_FormClosed(object sender, FormClosedEventArgs e)
        {
            pOverUi.g_FLoaded = false;
            uMain.VUi.IbtnOverlay_Checked = false;
            if (npOverManual.pOverManual.g_FLoaded) {
                npOverManual.pOverManual.g_Form.Close();
            }
            if (npOverSettings.pOverSettings.g_FLoaded) {
                npOverSettings.pOverSettings.g_Form.Close();
            }
        }

        /// <summary>
        /// Key events reach the form first because KeyPreview is on; the down event is handed
        /// unchanged to the shared utility.
        /// </summary>
        private void vOverUi_KeyDown(object sender, KeyEventArgs e)
        {
            nuUtility.uUtility.KeyIsDown(e);
        }

        /// <summary>
        /// The character event is handed unchanged to the shared utility as well.
        /// </summary>
        private void vOverUi_KeyPress(object sender, KeyPressEventArgs e)
        {
            nuUtility.uUtility.KeyIsPress(e);
        }

        /// <summary>
        /// When an overlay already exists as the form opens, both undo and redo availability flags
        /// are cleared, so performUndo and performRedo report that nothing is available until new
        /// snapshots are recorded.
        /// </summary>
        private void initVariables()
        {
            if (pOverUi.g_OverlayOpenedOrCreated) {
                pOverUi.g_UndoOverExists = false;
                pOverUi.g_RedoOverExists = false;
            }
        }

        /// <summary>
        /// Fills the two increment lists. Each SelectedIndex is cast straight to E_RotateIncrement
        /// or E_NudgeIncrement, so the item order decides which increment each entry selects. The
        /// lists are cleared first so a second call does not duplicate entries.
        /// </summary>
        private void populateControls()
        {
            this.cboRotationIncrement.Items.Clear();
            this.cboRotationIncrement.Items.Add("0.1" + '\u00B0');
            this.cboRotationIncrement.Items.Add("1" + '\u00B0');
            this.cboRotationIncrement.Items.Add("10" + '\u00B0');

            this.cboNudgeIncrement.Items.Clear();
            this.cboNudgeIncrement.Items.Add("1");
            this.cboNudgeIncrement.Items.Add("10");
            this.cboNudgeIncrement.Items.Add("100");
        }

        /// <summary>
        /// Selecting the stored indexes raises the SelectedIndexChanged handlers, which write the
        /// same values back and reset g_PrevOperation to other. The overlay buffer is then selected
        /// on the panel before the pointer tool is set and before the size label reads the buffer's
        /// dimensions.
        /// </summary>
        private void initControls()
        {
            MIL_INT overWidth = 0;
            MIL_INT overHeight = 0;

            try {
                // Setting SelectedIndex needs the items from populateControls; an index outside
                // the three items would throw and be reported by the catch below.
                this.cboRotationIncrement.SelectedIndex = (int)pOverUi.g_RotationIncrement;
                this.cboNudgeIncrement.SelectedIndex = (int)pOverUi.g_NudgeIncrement;

                panDisplay.BorderStyle = BorderStyle.None;
                panDisplay.TabStop = false;
                // Starts empty; other code can set it through IlblFiletitle_Text.
                this.lblFiletitle.Text = "";

                // Attaches the overlay buffer to the panel's window; later methods that free the
                // buffer detach it first and call this again afterwards.
                pOverUi.SelectOverlayDisplayImage(this.panDisplay.Handle);

                SetDisplayTool(pOverUi.E_SelectedTool.pointer);

                MIL.MbufInquire(pOverUi.g_milOverlayU8, MIL.M_SIZE_X, ref overWidth);
                MIL.MbufInquire(pOverUi.g_milOverlayU8, MIL.M_SIZE_Y, ref overHeight);
                // Example: a 160 x 120 buffer shows as "160 x 120".
                lblOverlaySize.Text = overWidth.ToString() + " x " + overHeight.ToString();

                // The toggle button mirrors g_RegColorBlack: checked means the dark region color.
                this.btnRegColor.Checked = pOverUi.g_RegColorBlack;
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Builds the overlay from the thermal image through pOverUi, then sets g_PrevOperation to
        /// other so the next rotate or nudge starts a new chain from the new image instead of
        /// restoring an older base copy.
        /// </summary>
        private void mnuSetupGetThermal_Click(System.Object sender, System.EventArgs e)
        {
            pOverUi.CreateThermalOverlay();

            pOverUi.g_PrevOperation = pOverUi.E_Operation.other;
        }

        /// <summary>
        /// Same as the thermal case but building the overlay from the video image.
        /// </summary>
        private void mnuSetupGetVideo_Click(System.Object sender, System.EventArgs e)
        {
            pOverUi.CreateVideoOverlay();
            pOverUi.g_PrevOperation = pOverUi.E_Operation.other;
        }

        /// <summary>
        /// Toolbar and context-menu entries reuse the menu handlers with null arguments, which
        /// those handlers do not read.
        /// </summary>
        private void btnGetThermalImage_Click(System.Object sender, System.EventArgs e)
        {
            mnuSetupGetThermal_Click(null, null);
        }

        private void btnGetVideoImage_Click(System.Object sender, System.EventArgs e)
        {
            mnuSetupGetVideo_Click(null, null);
        }

        /// <summary>
        /// Each branch first unchecks all tool buttons and cancels any interactive drawing in
        /// progress, so one mode is active at a time. Pointer and the three drawing tools leave
        /// region interaction enabled; zoomIn and pan disable it so clicks and drags on the panel
        /// do not move regions. zoomOut and zoomOutFull act once on the view and then behave like
        /// pointer. A value not listed leaves everything as it was.
        /// </summary>
        public void SetDisplayTool(pOverUi.E_SelectedTool newTool_)
        {
            try {
                switch (newTool_) {
                    case pOverUi.E_SelectedTool.pointer:
                        this.uncheckAllCheckableButtons();
                        pOverUi.CancelNonIdleInteraction();

                        p_SelectedTool = pOverUi.E_SelectedTool.pointer;
                        this.btnPointer.Checked = true;
                        this.panDisplay.Cursor = Cursors.Default;

                        pOverUi.EnableRegInteraction(MIL.M_ENABLE);
                        break;
                    case pOverUi.E_SelectedTool.point:
                        // Drawing tools are refused while a region exists; maxRegionsCreated shows
                        // the message and the current tool and button states stay unchanged.
                        if (!this.maxRegionsCreated()) {
                            this.uncheckAllCheckableButtons();
                            pOverUi.CancelNonIdleInteraction();

                            // Starts interactive creation of a dot graphic in pOverUi.g_glGraphics
                            // through the overlay graphics context.
                            this.interactivePointCreation();

                            p_SelectedTool = pOverUi.E_SelectedTool.point;
                            this.btnPoint.Checked = true;
                            this.panDisplay.Cursor = Cursors.Default;

                            pOverUi.EnableRegInteraction(MIL.M_ENABLE);
                        }
                        break;
                    case pOverUi.E_SelectedTool.line:
                        if (!this.maxRegionsCreated()) {
                            this.uncheckAllCheckableButtons();
                            pOverUi.CancelNonIdleInteraction();

                            // Starts interactive creation of a two-point line graphic in the same
                            // list.
                            this.interactiveLineCreation();

                            p_SelectedTool = pOverUi.E_SelectedTool.line;
                            this.btnLine.Checked = true;
                            this.panDisplay.Cursor = Cursors.Default;

                            pOverUi.EnableRegInteraction(MIL.M_ENABLE);
                        }
                        break;
                    case pOverUi.E_SelectedTool.polyline:
                        if (!this.maxRegionsCreated()) {
                            this.uncheckAllCheckableButtons();
                            pOverUi.CancelNonIdleInteraction();

                            // Starts interactive creation of a polyline graphic in the same list;
                            // autoAlign later expects it to have exactly 4 vertices.
                            this.interactivePolylineCreation();

                            p_SelectedTool = pOverUi.E_SelectedTool.polyline;
                            this.btnPolyline.Checked = true;
                            this.panDisplay.Cursor = Cursors.Default;

                            pOverUi.EnableRegInteraction(MIL.M_ENABLE);
                        }
                        break;
                    case pOverUi.E_SelectedTool.zoomIn:
                        this.uncheckAllCheckableButtons();
                        pOverUi.CancelNonIdleInteraction();

                        p_SelectedTool = pOverUi.E_SelectedTool.zoomIn;
                        this.btnZoomIn.Checked = true;
                        // The cursor file is loaded from the Cursors folder under the
                        // application's startup path; if it cannot be loaded the exception goes to
                        // the catch below.
                        this.panDisplay.Cursor = new Cursor(Application.StartupPath + @"\Cursors\magnify-glass.cur");

                        // With region interaction off, a click on the panel reaches
                        // panDisplay_Click and zooms instead of selecting a region.
                        pOverUi.EnableRegInteraction(MIL.M_DISABLE);
                        break;
                    case pOverUi.E_SelectedTool.zoomOut:
                        this.uncheckAllCheckableButtons();
                        pOverUi.CancelNonIdleInteraction();

                        // Halves the current zoom around the panel center.
                        this.clickToZoomOut();

                        p_SelectedTool = pOverUi.E_SelectedTool.pointer;
                        this.btnPointer.Checked = true;
                        this.panDisplay.Cursor = Cursors.Default;

                        pOverUi.EnableRegInteraction(MIL.M_ENABLE);
                        break;
                    case pOverUi.E_SelectedTool.zoomOutFull:
                        this.uncheckAllCheckableButtons();
                        pOverUi.CancelNonIdleInteraction();

                        // Fits the overlay width to the panel and pans to the top-left corner.
                        this.ZoomPanOutFull();

                        p_SelectedTool = pOverUi.E_SelectedTool.pointer;
                        this.btnPointer.Checked = true;
                        this.panDisplay.Cursor = Cursors.Default;

                        pOverUi.EnableRegInteraction(MIL.M_ENABLE);
                        break;
                    case pOverUi.E_SelectedTool.pan:
                        this.uncheckAllCheckableButtons();
                        pOverUi.CancelNonIdleInteraction();

                        p_SelectedTool = pOverUi.E_SelectedTool.pan;
                        this.btnPan.Checked = true;
                        // Pan mode is driven by panDisplay_MouseDown and panDisplay_MouseMove,
                        // which act only while this tool is stored.
                        this.panDisplay.Cursor = new Cursor(Application.StartupPath + @"\Cursors\open-hand.cur");

                        pOverUi.EnableRegInteraction(MIL.M_DISABLE);
                        break;
                }
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Clears the six mutually exclusive tool buttons; the two zoom-out buttons act once and
        /// are never checked by SetDisplayTool, so they are not listed.
        /// </summary>
        private void uncheckAllCheckableButtons()
        {
            this.btnPointer.Checked = false;
            this.btnPoint.Checked = false;
            this.btnLine.Checked = false;
            this.btnPolyline.Checked = false;
            this.btnZoomIn.Checked = false;
            this.btnPan.Checked = false;
        }

        private void btnPointer_Click(System.Object sender, System.EventArgs e)
        {
            SetDisplayTool(pOverUi.E_SelectedTool.pointer);
        }

        private void btnPoint_Click(System.Object sender, System.EventArgs e)
        {
            SetDisplayTool(pOverUi.E_SelectedTool.point);
        }

        private void btnLine_Click(System.Object sender, System.EventArgs e)
        {
            SetDisplayTool(pOverUi.E_SelectedTool.line);
        }

        private void btnPolyline_Click(System.Object sender, System.EventArgs e)
        {
            SetDisplayTool(pOverUi.E_SelectedTool.polyline);
        }

        /// <summary>
        /// Flips the stored preference, mirrors it on the button, then recolors the graphics
        /// context and every graphic already in the list.
        /// </summary>
        private void btnRegColor_Click(System.Object sender, System.EventArgs e)
        {
            pOverUi.g_RegColorBlack = !pOverUi.g_RegColorBlack;
            this.btnRegColor.Checked = pOverUi.g_RegColorBlack;

            this.setRegionColor();
        }

        private void btnDeleteRegion_Click(System.Object sender, System.EventArgs e)
        {
            // With no region this only shows a message; otherwise the whole list is cleared.
            this.deleteRegion();
        }

        private void btnZoomIn_Click(System.Object sender, System.EventArgs e)
        {
            SetDisplayTool(pOverUi.E_SelectedTool.zoomIn);
        }

        private void btnZoomOut_Click(System.Object sender, System.EventArgs e)
        {
            SetDisplayTool(pOverUi.E_SelectedTool.zoomOut);
        }

        private void btnZoomOutFull_Click(System.Object sender, System.EventArgs e)
        {
            SetDisplayTool(pOverUi.E_SelectedTool.zoomOutFull);
        }

        private void btnPan_Click(System.Object sender, System.EventArgs e)
        {
            SetDisplayTool(pOverUi.E_SelectedTool.pan);
        }

        /// <summary>
        /// Asks for confirmation; only a return of 0 from the message box proceeds. After cropping,
        /// the pointer tool is selected, which also ends any zoom-in or pan mode.
        /// </summary>
        private void btnCrop_Click(System.Object sender, System.EventArgs e)
        {
            if ((int)npMsgBox.pMsgBox.ShowformInvoke("Are you sure you want to crop the overlay?", "Crop Overlay", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.question, npMsgBox.pMsgBox.E_Default.button1, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) == 0) {
                this.cropOverlay();
                SetDisplayTool(pOverUi.E_SelectedTool.pointer);
            }
        }

        /// <summary>
        /// Click events carry no position, so the current cursor position is converted from screen
        /// to panel coordinates. Only the zoomIn tool acts on the click.
        /// </summary>
        private void panDisplay_Click(System.Object sender, System.EventArgs e)
        {
            Point panPoint = default(Point);
            panPoint = this.panDisplay.PointToClient(Cursor.Position);
            this.displayClicked(p_SelectedTool, panPoint.X, panPoint.Y);
        }

        /// <summary>
        /// Records where a pan drag starts; MouseDown fires before the drag's MouseMove events, so
        /// the first move is measured from this point.
        /// </summary>
        private void panDisplay_MouseDown(System.Object sender, MouseEventArgs e)
        {
            if (p_SelectedTool == pOverUi.E_SelectedTool.pan) {
                this.panMouseDown(e.Location);
            }
        }

        /// <summary>
        /// Pans only while the left button is held, so hovering in pan mode does nothing.
        /// </summary>
        private void panDisplay_MouseMove(System.Object sender, MouseEventArgs e)
        {
            if (p_SelectedTool == pOverUi.E_SelectedTool.pan & e.Button == MouseButtons.Left) {
                this.panMouseMove(e.Location);
            }
        }


        /// <summary>
        /// Passes the inverse of the stored large-size flag to pOverUi.SetIni_LargeImageSize.
        /// </summary>
        private void btnLargeImageSize_Click(System.Object sender, System.EventArgs e)
        {
            pOverUi.SetIni_LargeImageSize(!pOverUi.g_LargeImageSize);
        }

        /// <summary>
        /// Dispatch point for panel clicks; only zoomIn has click behavior, since the drawing tools
        /// get their input through MIL interaction and pan through the mouse handlers.
        /// </summary>
        private void displayClicked(pOverUi.E_SelectedTool tool_, double displayX_, double displayY_)
        {
            try {
                if (tool_ == pOverUi.E_SelectedTool.zoomIn) {
                    this.clickToZoomIn(displayX_, displayY_);
                }
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Doubles the zoom while keeping the clicked overlay pixel under the same panel point. The
        /// click is turned into an overlay coordinate with the old zoom and offset, and the new
        /// offset is chosen so the same panel point maps to that coordinate at the new zoom. The
        /// region marks are then redrawn at their new screen size.
        /// </summary>
        private void clickToZoomIn(double displayClickX_, double displayClickY_)
        {
            double displayZoom = 0;
            double pixelZoom = 0;
            double displayOffsetX = 0;
            double displayOffsetY = 0;
            double pixelClickX = 0;
            double pixelClickY = 0;
            double newOffsetX = 0;
            double newOffsetY = 0;

            try {
                // Fixed shifts are added to the panel coordinates before conversion; every later
                // step in this method uses the shifted values.
                displayClickX_ += 13;
                displayClickY_ += 15;

                MIL.MdispInquire(pOverUi.g_milOverlayDisplay, DISP_ZOOM_FACTOR_X, ref displayZoom);
                // pixelZoom holds the new zoom factor, twice the current one; repeated zoom-ins go
                // 1, 2, 4, 8 from a fitted zoom of 1.
                pixelZoom = 2 * displayZoom;

                MIL.MdispInquire(pOverUi.g_milOverlayDisplay, DISP_PAN_OFFSET_X, ref displayOffsetX);
                MIL.MdispInquire(pOverUi.g_milOverlayDisplay, DISP_PAN_OFFSET_Y, ref displayOffsetY);

                // Panel point divided by zoom plus offset gives the overlay coordinate. Example:
                // zoom 1, offset (0, 0), shifted click (100, 50) gives overlay pixel (100, 50).
                pixelClickX = displayClickX_ / displayZoom + displayOffsetX;
                pixelClickY = displayClickY_ / displayZoom + displayOffsetY;

                // Continuing the example at new zoom 2: offset (100 - 50, 50 - 25) = (50, 25), so
                // panel point (100, 50) still shows overlay pixel (100, 50).
                newOffsetX = pixelClickX - displayClickX_ / pixelZoom;
                newOffsetY = pixelClickY - displayClickY_ / pixelZoom;

                // Zoom is applied before panning because panTheDisplay reads the zoom back from
                // the display to compute its clamp limits.
                this.ZoomDisplay(pixelZoom);
                this.panTheDisplay(newOffsetX, newOffsetY);

                this.CreateAllGraphics();
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Halves the zoom around the panel center, keeping the overlay pixel at the center in
        /// place where the clamp allows. Example: panel 640 x 480, zoom 2, offset (50, 25): center
        /// pixel (160 + 50, 120 + 25) = (210, 145), new zoom 1, raw offset (210 - 320, 145 - 240) =
        /// (-110, -95), which panTheDisplay raises to (0, 0).
        /// </summary>
        private void clickToZoomOut()
        {
            double displayZoom = 0;
            double pixelZoom = 0;
            double displayOffsetX = 0;
            double displayOffsetY = 0;
            double pixelClickX = 0;
            double pixelClickY = 0;
            double newOffsetX = 0;
            double newOffsetY = 0;

            try {
                MIL.MdispInquire(pOverUi.g_milOverlayDisplay, DISP_ZOOM_FACTOR_X, ref displayZoom);
                // Halving from the fitted zoom gives a zoom below the fit, where the overlay no
                // longer fills the panel.
                pixelZoom = displayZoom / 2;

                MIL.MdispInquire(pOverUi.g_milOverlayDisplay, DISP_PAN_OFFSET_X, ref displayOffsetX);
                MIL.MdispInquire(pOverUi.g_milOverlayDisplay, DISP_PAN_OFFSET_Y, ref displayOffsetY);

                pixelClickX = panDisplay.Width / 2 / displayZoom + displayOffsetX;
                pixelClickY = panDisplay.Height / 2 / displayZoom + displayOffsetY;

                newOffsetX = pixelClickX - panDisplay.Width / 2 / pixelZoom;
                newOffsetY = pixelClickY - panDisplay.Height / 2 / pixelZoom;

                // As in clickToZoomIn, the zoom goes first so panTheDisplay clamps against the new
                // visible extent.
                this.ZoomDisplay(pixelZoom);
                this.panTheDisplay(newOffsetX, newOffsetY);

                this.CreateAllGraphics();
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Fits the full overlay width into the panel and shows it from the top-left corner. Only
        /// the width sets the zoom; the height follows from the overlay's proportions. Example: a
        /// 160-pixel-wide overlay in a 640-pixel panel gives zoom 4, which ZoomDisplay labels 1x.
        /// </summary>
        public void ZoomPanOutFull()
        {
            double fullZoom = 0;
            MIL_INT overWidth = 0;

            try {
                MIL.MbufInquire(pOverUi.g_milOverlayU8, MIL.M_SIZE_X, ref overWidth);
                fullZoom = panDisplay.Width / (double)overWidth;

                this.ZoomDisplay(fullZoom);
                this.panTheDisplay(0, 0);

                this.CreateAllGraphics();
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Replaces the overlay buffer with the part currently visible in the panel. It refuses
        /// when the view is the fitted view at the origin, and when the visible part would be under
        /// 40 x 30 pixels. Otherwise it allocates a new 3-band 8-bit buffer, copies the visible
        /// rectangle into it, frees the old buffer in finally, shifts the region by the crop origin
        /// and fits the new overlay to the panel.
        /// </summary>
        private void cropOverlay()
        {
            //sets overlay to the current displayed size
            MIL_ID newOverlay = MIL.M_NULL;
            //original overlay width/height
            MIL_INT overWidth = 0;
            MIL_INT overHeight = 0;
            double displayZoom = 0;
            double panX = 0;
            double panY = 0;
            double overlayZoom = 0;
            MIL_INT rightColOrHigh = 0;
            MIL_INT rightColOrWide = 0;

            try {
                //get original overlay width/height
                MIL.MbufInquire(pOverUi.g_milOverlayU8, MIL.M_SIZE_X, ref overWidth);
                MIL.MbufInquire(pOverUi.g_milOverlayU8, MIL.M_SIZE_Y, ref overHeight);

                MIL.MdispInquire(pOverUi.g_milOverlayDisplay, DISP_ZOOM_FACTOR_X, ref displayZoom);
                MIL.MdispInquire(pOverUi.g_milOverlayDisplay, DISP_PAN_OFFSET_X, ref panX);
                MIL.MdispInquire(pOverUi.g_milOverlayDisplay, DISP_PAN_OFFSET_Y, ref panY);
                // Fitted zoom for the current width; equality with it, together with a zero
                // offset, marks a view that shows the whole width and so has nothing to crop.
                overlayZoom = panDisplay.Width / (double)overWidth;

                // A view counts as croppable when it is panned away from the origin or its zoom
                // differs exactly from the fitted zoom.
                if (((panX > 0 | panY > 0)) | displayZoom != 1 * overlayZoom) {
                    // Negative offsets, reachable after zooming out below the fitted zoom, are
                    // treated as 0 so the copy starts inside the buffer.
                    if (panX < 0) {
                        panX = 0;
                    }
                    if (panY < 0) {
                        panY = 0;
                    }
                    // The kept size is the visible extent in overlay pixels, limited by what
                    // remains of the buffer past the offset. Example: 640 x 480 overlay and panel,
                    // zoom 2, offset (100, 60): width min(320, 540) = 320 and height min(240, 420)
                    // = 240. Convert.ToInt32 rounds rather than truncates.
                    rightColOrWide = Math.Min(Convert.ToInt32(panDisplay.Width / displayZoom), (int)overWidth - Convert.ToInt32(panX));
                    rightColOrHigh = Math.Min(Convert.ToInt32(panDisplay.Height / displayZoom), (int)overHeight - Convert.ToInt32(panY));

                    // Example: zoom 20 on a 640-pixel panel shows only 32 overlay pixels across,
                    // under the minimum of 40, so the crop stops here with the buffer untouched.
                    if (rightColOrWide < 40 | rightColOrHigh < 30) {
                        nuUtility.uUtility.ShowInfoMessage("Cannot crop the overlay.  Cropped overlays must remain at least 40 pixels in width and "
                        + "30 pixels in height.", "Crop Overlay");
                        return;
                    }

                    // Display updates stay off while the display is detached and the buffer
                    // swapped, and come back on only after the new buffer is selected.
                    MIL.MdispControl(pOverUi.g_milOverlayDisplay, MIL.M_UPDATE, MIL.M_DISABLE);

                    if ((pOverUi.g_FLoaded)) {
                        pOverUi.DisassociateOverlayDisplayImage();
                    }

                    // The old buffer's id is kept in newOverlay so the copy can read from it and
                    // finally can free it; on the early returns it is still M_NULL and nothing is
                    // freed.
                    newOverlay = pOverUi.g_milOverlayU8;

                    //allocate resized overlay
                    MIL.MbufAllocColor(nuMil.uMil.g_milSystem, 3, rightColOrWide, rightColOrHigh, 8, MIL.M_IMAGE + MIL.M_DISP + MIL.M_PROC, ref pOverUi.g_milOverlayU8);
                    // Copies all bands of the visible rectangle, starting at the rounded offset,
                    // to the origin of the new buffer.
                    MIL.MbufCopyColor2d(newOverlay, pOverUi.g_milOverlayU8, MIL.M_ALL_BANDS, Convert.ToInt32(panX), Convert.ToInt32(panY), MIL.M_ALL_BANDS, 0, 0, rightColOrWide, rightColOrHigh);

                    // Records the cropped buffer with SetRedoOverlay, as flip, rotate, nudge and
                    // auto-align do right after changing the buffer.
                    pOverUi.SetRedoOverlay();

                    if ((pOverUi.g_FLoaded)) {
                        lblOverlaySize.Text = rightColOrWide.ToString() + " x " + rightColOrHigh.ToString();
                    }

                    if ((pOverUi.g_FLoaded)) {
                        pOverUi.SelectOverlayDisplayImage(this.panDisplay.Handle);
                    }

                    MIL.MdispControl(pOverUi.g_milOverlayDisplay, MIL.M_UPDATE, MIL.M_ENABLE);

                    // With default scales ScaleRegion only subtracts the crop origin, moving the
                    // region to its place in the new buffer; a point region at x 150.5 with crop x
                    // 100 ends at 50.5.
                    this.ScaleRegion(panX, panY);
                    // The new buffer is smaller, so the fitted zoom rises; example: 320 wide in a
                    // 640 panel gives zoom 2, labeled 1x.
                    this.ZoomPanOutFull();
                    this.CreateAllGraphics();

                    // Breaks any rotate or nudge chain so the next one takes its base copy from
                    // the cropped image.
                    pOverUi.g_PrevOperation = pOverUi.E_Operation.other;

                    // The main display's scaled copy is rebuilt and, when shown, reapplied; the
                    // flip, rotate, nudge, undo, redo and auto-align paths end the same way.
                    if (pOverUi.g_OverlayOpenedOrCreated) {
                        //recreates images and start live display
                        nuDisplay.uDisplay.CreateScaledOverlay();

                        if (nuDisplay.uDisplay.g_ShowOverlay) {
                            //switches image to display
                            nuDisplay.uDisplay.Set_Overlay(true);
                        }
                    }

                    // Each of the two other windows that show the overlay refreshes it only if it
                    // is loaded.
                    if ((npLitUi.pLitUi.g_FLoaded)) {
                        npLitUi.pLitUi.SetIni_OverlayShow(npLitUi.pLitUi.g_OverlayShow, true, true);
                    }
                    if ((npLitPhase.pLitPhase.g_FLoaded)) {
                        npLitPhase.pLitPhase.SetIni_OverlayShow(npLitPhase.pLitPhase.g_OverlayShow, true, true);
                    }
                } else {
                    nuUtility.uUtility.ShowInfoMessage("The overlay must be zoomed or panned in order to be cropped.", "Crop Overlay");
                }
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            } finally {
                //deallocate original overlay
                if ((newOverlay != MIL.M_NULL)) {
                    MIL.MbufFree(newOverlay);
                }
            }
        }

        /// <summary>
        /// Applies the same zoom to both axes and labels it relative to the fitted zoom. Example:
        /// overlay 160 wide, panel 640, zoom 8: fitted zoom 4, label 2x in the highlight color;
        /// exactly 1x uses the normal text color. The format keeps at most one decimal, so 1.5
        /// shows as 1.5x and 2 as 2x.
        /// </summary>
        public void ZoomDisplay(double zoomLevel_)
        {
            MIL_INT overWidth = 0;
            double fullZoom = 0;
            double dispLevel = 0;

            try {
                MIL.MbufInquire(pOverUi.g_milOverlayU8, MIL.M_SIZE_X, ref overWidth);
                fullZoom = panDisplay.Width / (double)overWidth;

                MIL.MdispZoom(pOverUi.g_milOverlayDisplay, zoomLevel_, zoomLevel_);

                // The label is updated only while the form is loaded; the zoom itself is applied
                // either way.
                if (pOverUi.g_FLoaded) {
                    dispLevel = zoomLevel_ / fullZoom;
                    if (dispLevel == 1) {
                        lblZoomLevel.ForeColor = System.Drawing.SystemColors.ControlText;
                    } else {
                        lblZoomLevel.ForeColor = System.Drawing.SystemColors.MenuHighlight;
                    }
                    lblZoomLevel.Text = string.Format("{0:0.#}", dispLevel) + "x";
                }
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Clamps the requested top-left overlay coordinate so the view stays within the buffer,
        /// then pans. The lower bound 0 is applied first and the upper bound, overlay size minus
        /// visible extent, second. Example: overlay 160 x 120, zoom 8, panel 640 x 480: visible 80
        /// x 60, so offsets are limited to 0..80 and 0..60.
        /// </summary>
        private void panTheDisplay(double newOffsetX_, double newOffsetY_)
        {
            MIL_INT overWidth = 0;
            MIL_INT overHeight = 0;
            double offsetXLimit = 0;
            double offsetYLimit = 0;
            double displayZoom = 0;

            try {
                if (newOffsetX_ < 0) {
                    newOffsetX_ = 0;
                }
                if (newOffsetY_ < 0) {
                    newOffsetY_ = 0;
                }

                MIL.MbufInquire(pOverUi.g_milOverlayU8, MIL.M_SIZE_X, ref overWidth);
                MIL.MbufInquire(pOverUi.g_milOverlayU8, MIL.M_SIZE_Y, ref overHeight);
                MIL.MdispInquire(pOverUi.g_milOverlayDisplay, DISP_ZOOM_FACTOR_X, ref displayZoom);

                // When the overlay is smaller than the panel at the current zoom these limits are
                // negative, and since the upper bound is applied last the offset ends up negative.
                offsetXLimit = (double)overWidth - panDisplay.Width / displayZoom;
                offsetYLimit = (double)overHeight - panDisplay.Height / displayZoom;
                if (newOffsetX_ > offsetXLimit) {
                    newOffsetX_ = offsetXLimit;
                }
                if (newOffsetY_ > offsetYLimit) {
                    newOffsetY_ = offsetYLimit;
                }

                MIL.MdispPan(pOverUi.g_milOverlayDisplay, newOffsetX_, newOffsetY_);
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Stores the panel point where a pan drag starts.
        /// </summary>
        private void panMouseDown(Point displayPt_)
        {
            try {
                p_PanPrevious = displayPt_;
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Converts mouse movement in panel pixels to overlay pixels by dividing by the zoom and
        /// moves the offset the opposite way, so the image follows the pointer. The stored position
        /// is updated after each pan so movement is measured step by step.
        /// </summary>
        private void panMouseMove(Point displayPt_)
        {
            double displayZoom = 0;
            int deltaX = 0;
            int deltaY = 0;
            double deltaOffX = 0;
            double deltaOffY = 0;
            double displayOffsetX = 0;
            double displayOffsetY = 0;
            double newOffsetX = 0;
            double newOffsetY = 0;
            MIL_INT overWidth = 0;

            try {
                MIL.MbufInquire(pOverUi.g_milOverlayU8, MIL.M_SIZE_X, ref overWidth);
                MIL.MdispInquire(pOverUi.g_milOverlayDisplay, DISP_ZOOM_FACTOR_X, ref displayZoom);
                MIL.MdispInquire(pOverUi.g_milOverlayDisplay, DISP_PAN_OFFSET_X, ref displayOffsetX);
                MIL.MdispInquire(pOverUi.g_milOverlayDisplay, DISP_PAN_OFFSET_Y, ref displayOffsetY);

                deltaX = displayPt_.X - p_PanPrevious.X;
                deltaY = displayPt_.Y - p_PanPrevious.Y;

                // Example: zoom 4 and a drag of 8 panel pixels to the right give 2 overlay pixels,
                // so the offset drops by 2.
                deltaOffX = deltaX / displayZoom;
                deltaOffY = deltaY / displayZoom;

                newOffsetX = displayOffsetX - deltaOffX;
                newOffsetY = displayOffsetY - deltaOffY;

                this.panTheDisplay(newOffsetX, newOffsetY);
                p_PanPrevious = displayPt_;
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        private void btnFlipHoriz_Click(System.Object sender, System.EventArgs e)
        {
            this.flipHorizontally();
        }

        /// <summary>
        /// Mirrors the buffer left to right in place, then pans so the panel shows the mirror image
        /// of what was visible. The view center in overlay pixels is reflected across the width and
        /// the offset recomputed from it. MdispPan is called directly, without panTheDisplay's
        /// clamping.
        /// </summary>
        private void flipHorizontally()
        {
            MIL_INT overWidth = 0;
            double displayZoom = 0;
            double displayOffsetX = 0;
            double displayOffsetY = 0;
            double newCenterX = 0;
            double newOffsetX = 0;

            try {
                // Needs an opened or created overlay; without one only a message is shown.
                if (!pOverUi.g_OverlayOpenedOrCreated) {
                    nuUtility.uUtility.ShowInfoMessage("An overlay has not yet been opened or created.", "Flip Horizontally");
                    return;
                }

                MIL.MbufInquire(pOverUi.g_milOverlayU8, MIL.M_SIZE_X, ref overWidth);
                MIL.MdispInquire(pOverUi.g_milOverlayDisplay, DISP_ZOOM_FACTOR_X, ref displayZoom);
                MIL.MdispInquire(pOverUi.g_milOverlayDisplay, DISP_PAN_OFFSET_X, ref displayOffsetX);
                MIL.MdispInquire(pOverUi.g_milOverlayDisplay, DISP_PAN_OFFSET_Y, ref displayOffsetY);

                // Flips in place, with the same buffer as source and destination.
                MIL.MimFlip(pOverUi.g_milOverlayU8, pOverUi.g_milOverlayU8, FLIP_HORIZONTAL, MIL.M_DEFAULT);

                pOverUi.SetRedoOverlay();

                // Example: overlay 160 wide, zoom 8, panel 640, offset 0: center 0 + 40 = 40,
                // reflected center 120, new offset 120 - 40 = 80.
                newCenterX = displayOffsetX + this.panDisplay.Width / 2.0 / displayZoom;
                newOffsetX = ((double)overWidth - newCenterX) - this.panDisplay.Width / 2.0 / displayZoom;
                MIL.MdispPan(pOverUi.g_milOverlayDisplay, newOffsetX, displayOffsetY);

                // Region marks are redrawn, though the region itself is not mirrored with the
                // image.
                this.CreateAllGraphics();

                // Breaks any rotate or nudge chain so the next one takes its base copy from the
                // flipped image.
                pOverUi.g_PrevOperation = pOverUi.E_Operation.other;

                if (pOverUi.g_OverlayOpenedOrCreated) {
                    //recreates images and start live display
                    nuDisplay.uDisplay.CreateScaledOverlay();

                    if (nuDisplay.uDisplay.g_ShowOverlay) {
                        //switches image to display
                        nuDisplay.uDisplay.Set_Overlay(true);
                    }
                }

                if ((npLitUi.pLitUi.g_FLoaded)) {
                    npLitUi.pLitUi.SetIni_OverlayShow(npLitUi.pLitUi.g_OverlayShow, true, true);
                }
                if ((npLitPhase.pLitPhase.g_FLoaded)) {
                    npLitPhase.pLitPhase.SetIni_OverlayShow(npLitPhase.pLitPhase.g_OverlayShow, true, true);
                }
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        private void btnFlipVert_Click(System.Object sender, System.EventArgs e)
        {
            this.flipVertically();
        }

        /// <summary>
        /// Same as the horizontal flip, reflecting the view center across the height instead and
        /// keeping the horizontal offset.
        /// </summary>
        private void flipVertically()
        {
            MIL_INT overHeight = 0;
            double displayZoom = 0;
            double displayOffsetX = 0;
            double displayOffsetY = 0;
            double newCenterY = 0;
            double newOffsetY = 0;

            try {
                if (!pOverUi.g_OverlayOpenedOrCreated) {
                    nuUtility.uUtility.ShowInfoMessage("An overlay has not yet been opened or created.", "Flip Vertically");
                    return;
                }

                MIL.MbufInquire(pOverUi.g_milOverlayU8, MIL.M_SIZE_Y, ref overHeight);
                MIL.MdispInquire(pOverUi.g_milOverlayDisplay, DISP_ZOOM_FACTOR_X, ref displayZoom);
                MIL.MdispInquire(pOverUi.g_milOverlayDisplay, DISP_PAN_OFFSET_X, ref displayOffsetX);
                MIL.MdispInquire(pOverUi.g_milOverlayDisplay, DISP_PAN_OFFSET_Y, ref displayOffsetY);

                MIL.MimFlip(pOverUi.g_milOverlayU8, pOverUi.g_milOverlayU8, FLIP_VERTICAL, MIL.M_DEFAULT);

                pOverUi.SetRedoOverlay();

                // Example: overlay 120 high, zoom 8, panel 480, offset 20: center 20 + 30 = 50,
                // reflected center 70, new offset 70 - 30 = 40.
                newCenterY = displayOffsetY + this.panDisplay.Height / 2.0 / displayZoom;
                newOffsetY = ((double)overHeight - newCenterY) - this.panDisplay.Height / 2.0 / displayZoom;
                MIL.MdispPan(pOverUi.g_milOverlayDisplay, displayOffsetX, newOffsetY);

                this.CreateAllGraphics();

                pOverUi.g_PrevOperation = pOverUi.E_Operation.other;

                if (pOverUi.g_OverlayOpenedOrCreated) {
                    //recreates images and start live display
                    nuDisplay.uDisplay.CreateScaledOverlay();

                    if (nuDisplay.uDisplay.g_ShowOverlay) {
                        //switches image to display
                        nuDisplay.uDisplay.Set_Overlay(true);
                    }
                }

                if ((npLitUi.pLitUi.g_FLoaded)) {
                    npLitUi.pLitUi.SetIni_OverlayShow(npLitUi.pLitUi.g_OverlayShow, true, true);
                }
                if ((npLitPhase.pLitPhase.g_FLoaded)) {
                    npLitPhase.pLitPhase.SetIni_OverlayShow(npLitPhase.pLitPhase.g_OverlayShow, true, true);
                }
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        private void btnRotateCCW_Click(System.Object sender, System.EventArgs e)
        {
            this.rotateOverlay(false);
        }

        /// <summary>
        /// The index is cast to the increment enum. Resetting g_PrevOperation makes the next
        /// rotation take a new base copy and restart the count, since the count is multiplied by
        /// the increment.
        /// </summary>
        private void cboRotationIncrement_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            pOverUi.g_RotationIncrement = (pOverUi.E_RotateIncrement)this.cboRotationIncrement.SelectedIndex;
            pOverUi.g_PrevOperation = pOverUi.E_Operation.other;
        }

        private void btnRotateCW_Click(System.Object sender, System.EventArgs e)
        {
            this.rotateOverlay(true);
        }

        /// <summary>
        /// Rotates about a point taken from the single region: the position of a point region, or
        /// the first vertex of a two-vertex line region. Consecutive rotations are applied to the
        /// base copy taken at the first of them, using the total angle, rather than rotating the
        /// already rotated image again. Example: increment 1 degree and three clockwise clicks in a
        /// row give steps -3, and the base copy is rotated by -3 in one call.
        /// </summary>
        private void rotateOverlay(bool clockwise_)
        {
            double rotateIncr = 0;
            bool lineReg = false;
            MIL_INT inqType = 0;
            MIL_INT graphLabel = 0;
            double regCenterX = 0;
            double regCenterY = 0;

            try {
                if (!pOverUi.g_OverlayOpenedOrCreated) {
                    nuUtility.uUtility.ShowInfoMessage("An overlay has not yet been opened or created.", "Rotate Overlay");
                    return;
                }

                // A point region is checked silently first; only if that fails is a line checked
                // with messages, whose text names both kinds through the "point or line" argument.
                // lineReg is set when the point check passes.
                if (this.CheckIfCorrectPoint("rotate the overlay", "point or line", false, false)) {
                    lineReg = true;
                } else if (!this.CheckIfCorrectLine("rotate the overlay", "point or line", true, false)) {
                    return;
                }

                // Display updates are off while the buffer is reset and rotated, so the
                // intermediate restore is not shown.
                MIL.MdispControl(pOverUi.g_milOverlayDisplay, MIL.M_UPDATE, MIL.M_DISABLE);

                // Continuing a chain: the overlay is reset from the base copy so the total angle
                // replaces the previous result instead of adding to it.
                if (pOverUi.g_PrevOperation == pOverUi.E_Operation.rotated) {
                    MIL.MbufCopy(pOverUi.g_milOverlayToRotateU8, pOverUi.g_milOverlayU8);
                } else {
                    // Starting a chain: the count restarts and a fresh copy of the current overlay
                    // becomes the base, after any older base copy is freed.
                    p_NumRotationSteps = 0;
                    if (pOverUi.g_milOverlayToRotateU8 != MIL.M_NULL) {
                        MIL.MbufFree(pOverUi.g_milOverlayToRotateU8);
                        pOverUi.g_milOverlayToRotateU8 = MIL.M_NULL;
                    }
                    MIL.MbufClone(pOverUi.g_milOverlayU8, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, CLONE_COPY_DATA, ref pOverUi.g_milOverlayToRotateU8);
                }

                if (lineReg) {
                    // With a point region the rotation center is the point's own position.
                    MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, GRA_POSITION_X, ref regCenterX);
                    MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, GRA_POSITION_Y, ref regCenterY);
                } else {
                    // With a line region the center is vertex 0; CheckIfCorrectLine already
                    // required 2 vertices, and the center stays (0, 0) if the count read here
                    // differs.
                    MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, GRA_NUMBER_OF_VERTICES, ref inqType);
                    if (inqType == (MIL_INT)2) {
                        graphLabel = 0;
                        MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), graphLabel, GRA_POSITION_X, ref regCenterX);
                        MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), graphLabel, GRA_POSITION_Y, ref regCenterY);
                    }
                }

                if (clockwise_) {
                    p_NumRotationSteps -= 1;
                } else {
                    p_NumRotationSteps += 1;
                }

                // Step count times increment gives the total angle; for example 5 steps at the
                // smallest increment give 0.5.
                switch (pOverUi.g_RotationIncrement) {
                    case pOverUi.E_RotateIncrement.oneTenth:
                        rotateIncr = p_NumRotationSteps * 0.1;
                        break;
                    case pOverUi.E_RotateIncrement.one:
                        rotateIncr = p_NumRotationSteps;
                        break;
                    case pOverUi.E_RotateIncrement.ten:
                        rotateIncr = p_NumRotationSteps * 10;
                        break;
                }

                // Source and destination are the same buffer, and the center is given as both
                // source and destination point so it stays fixed.
                MIL.MimRotate(pOverUi.g_milOverlayU8, pOverUi.g_milOverlayU8, rotateIncr, regCenterX, regCenterY, regCenterX, regCenterY, IMAGE_INTERPOLATION);
                pOverUi.SetRedoOverlay();

                MIL.MdispControl(pOverUi.g_milOverlayDisplay, MIL.M_UPDATE, MIL.M_ENABLE);

                // Marks the chain so the next rotation continues from the base copy; other
                // operations set a different value and end it.
                pOverUi.g_PrevOperation = pOverUi.E_Operation.rotated;

                if (pOverUi.g_OverlayOpenedOrCreated) {
                    //recreates images and start live display
                    nuDisplay.uDisplay.CreateScaledOverlay();

                    if (nuDisplay.uDisplay.g_ShowOverlay) {
                        //switches image to display
                        nuDisplay.uDisplay.Set_Overlay(true);
                    }
                }

                if ((npLitUi.pLitUi.g_FLoaded)) {
                    npLitUi.pLitUi.SetIni_OverlayShow(npLitUi.pLitUi.g_OverlayShow, true, true);
                }
                if ((npLitPhase.pLitPhase.g_FLoaded)) {
                    npLitPhase.pLitPhase.SetIni_OverlayShow(npLitPhase.pLitPhase.g_OverlayShow, true, true);
                }
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        private void btnNudgeLeft_Click(System.Object sender, System.EventArgs e)
        {
            this.nudgeOverlay( - 1, 0);
        }

        private void btnNudgeRight_Click(System.Object sender, System.EventArgs e)
        {
            this.nudgeOverlay(1, 0);
        }

        private void btnNudgeUp_Click(System.Object sender, System.EventArgs e)
        {
            this.nudgeOverlay(0, - 1);
        }

        private void btnNudgeDown_Click(System.Object sender, System.EventArgs e)
        {
            this.nudgeOverlay(0, 1);
        }

        /// <summary>
        /// Shifts the overlay by the running total of nudges times the current increment, starting
        /// each time from the base copy taken at the first nudge of the chain. Example: increment
        /// 10 and nudges right, right, up give totals (2, -1) and a translation of (20, -10)
        /// applied to the base copy.
        /// </summary>
        private void nudgeOverlay(int deltaX_, int deltaY_)
        {
            // deltaX is pixel width change (negative going left)
            // deltaY is pixel height change (negative going up)
            int xDist = 0;
            int yDist = 0;

            try {
                // Needs an opened or created overlay; without one only a message is shown.
                if (!pOverUi.g_OverlayOpenedOrCreated) {
                    nuUtility.uUtility.ShowInfoMessage("An overlay has not yet been opened or created.", "Nudge Overlay");
                    return;
                }

                MIL.MdispControl(pOverUi.g_milOverlayDisplay, MIL.M_UPDATE, MIL.M_DISABLE);

                if (pOverUi.g_PrevOperation == pOverUi.E_Operation.nudged) {
                    //reset overlay image to undo changes
                    MIL.MbufCopy(pOverUi.g_milOverlayToNudgeU8, pOverUi.g_milOverlayU8);
                } else {
                    // New chain: totals restart and the current overlay is cloned as the base,
                    // after any older base copy is freed.
                    p_NudgeTotalX = 0;
                    p_NudgeTotalY = 0;

                    if (pOverUi.g_milOverlayToNudgeU8 != MIL.M_NULL) {
                        MIL.MbufFree(pOverUi.g_milOverlayToNudgeU8);
                        pOverUi.g_milOverlayToNudgeU8 = MIL.M_NULL;
                    }
                    MIL.MbufClone(pOverUi.g_milOverlayU8, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, CLONE_COPY_DATA, ref pOverUi.g_milOverlayToNudgeU8);
                }

                p_NudgeTotalX += deltaX_;
                p_NudgeTotalY += deltaY_;
                // A value outside the three cases leaves both distances 0, which restores the base
                // copy unshifted.
                switch (pOverUi.g_NudgeIncrement) {
                    case pOverUi.E_NudgeIncrement.one:
                        xDist = p_NudgeTotalX;
                        yDist = p_NudgeTotalY;
                        break;
                    case pOverUi.E_NudgeIncrement.ten:
                        xDist = p_NudgeTotalX * 10;
                        yDist = p_NudgeTotalY * 10;
                        break;
                    case pOverUi.E_NudgeIncrement.oneHundred:
                        xDist = p_NudgeTotalX * 100;
                        yDist = p_NudgeTotalY * 100;
                        break;
                }

                // Translates in place by the derived distances, with the same interpolation mode
                // as rotation.
                MIL.MimTranslate(pOverUi.g_milOverlayU8, pOverUi.g_milOverlayU8, (double)xDist, (double)yDist, IMAGE_INTERPOLATION);

                pOverUi.SetRedoOverlay();
                MIL.MdispControl(pOverUi.g_milOverlayDisplay, MIL.M_UPDATE, MIL.M_ENABLE);

                // Marks the chain so the next nudge restores the base copy and adds to the totals.
                pOverUi.g_PrevOperation = pOverUi.E_Operation.nudged;

                if (pOverUi.g_OverlayOpenedOrCreated) {
                    //recreates images and start live display
                    nuDisplay.uDisplay.CreateScaledOverlay();

                    if (nuDisplay.uDisplay.g_ShowOverlay) {
                        //switches image to display
                        nuDisplay.uDisplay.Set_Overlay(true);
                    }
                }

                if ((npLitUi.pLitUi.g_FLoaded)) {
                    npLitUi.pLitUi.SetIni_OverlayShow(npLitUi.pLitUi.g_OverlayShow, true, true);
                }
                if ((npLitPhase.pLitPhase.g_FLoaded)) {
                    npLitPhase.pLitPhase.SetIni_OverlayShow(npLitPhase.pLitPhase.g_OverlayShow, true, true);
                }
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// The index is cast to the increment enum. Ending the chain matters because totals are
        /// multiplied by the increment: after three 1-pixel nudges, switching to 10 starts a new
        /// base that already holds the 3-pixel shift, so one more nudge moves 10 further instead of
        /// jumping to 40.
        /// </summary>
        private void cboNudgeIncrement_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            pOverUi.g_NudgeIncrement = (pOverUi.E_NudgeIncrement)this.cboNudgeIncrement.SelectedIndex;
            pOverUi.g_PrevOperation = pOverUi.E_Operation.other;
        }

        /// <summary>
        /// Hands straight to pOverUi.SetUndoOverlay; the toolbar button and the context-menu item
        /// both end here.
        /// </summary>
        private void btnSetUndoOverlay_Click(System.Object sender, System.EventArgs e)
        {
            pOverUi.SetUndoOverlay();
        }

        private void btnUndo_Click(System.Object sender, System.EventArgs e)
        {
            this.performUndo();
        }

        /// <summary>
        /// Replaces the overlay buffer with a clone of g_milUndoU8, which can differ in size, for
        /// example after a crop. The display is detached before the old buffer is freed and
        /// reattached to the clone afterwards, with updates off in between. If the current zoom
        /// exceeds the fit for the restored width, the view is zoomed out fully.
        /// </summary>
        private void performUndo()
        {
            MIL_INT newWidth = 0;
            MIL_INT newHeight = 0;
            double displayZoom = 0;
            double overlayWidth = 0;

            try {
                if (!pOverUi.g_OverlayOpenedOrCreated) {
                    nuUtility.uUtility.ShowInfoMessage("An overlay has not yet been created or opened.", "Undo Change");
                    return;
                }
                // g_UndoOverExists must be true before g_milUndoU8 is read; initVariables clears
                // it when the form opens with an overlay.
                if (!pOverUi.g_UndoOverExists) {
                    nuUtility.uUtility.ShowInfoMessage("No change has yet been made to the overlay.", "Undo Change");
                    return;
                }

                // The size is read from the snapshot before anything is freed, for the label and
                // the zoom check.
                MIL.MbufInquire(pOverUi.g_milUndoU8, MIL.M_SIZE_X, ref newWidth);
                MIL.MbufInquire(pOverUi.g_milUndoU8, MIL.M_SIZE_Y, ref newHeight);

                MIL.MdispControl(pOverUi.g_milOverlayDisplay, MIL.M_UPDATE, MIL.M_DISABLE);

                if ((pOverUi.g_FLoaded)) {
                    pOverUi.DisassociateOverlayDisplayImage();
                }

                // The handle is reset to M_NULL after freeing so the clone below writes into an
                // empty id.
                if (pOverUi.g_milOverlayU8 != MIL.M_NULL) {
                    MIL.MbufFree(pOverUi.g_milOverlayU8);
                    pOverUi.g_milOverlayU8 = MIL.M_NULL;
                }

                MIL.MbufClone(pOverUi.g_milUndoU8, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, CLONE_COPY_DATA, ref pOverUi.g_milOverlayU8);

                if ((pOverUi.g_FLoaded)) {
                    lblOverlaySize.Text = newWidth.ToString() + " x " + newHeight.ToString();
                }

                if ((pOverUi.g_FLoaded)) {
                    pOverUi.SelectOverlayDisplayImage(this.panDisplay.Handle);
                }

                MIL.MdispControl(pOverUi.g_milOverlayDisplay, MIL.M_UPDATE, MIL.M_ENABLE);

                MIL.MdispInquire(pOverUi.g_milOverlayDisplay, DISP_ZOOM_FACTOR_X, ref displayZoom);
                overlayWidth = panDisplay.Width / (double)newWidth;
                // Example: undoing a crop from 320 back to 640 wide in a 640 panel: current zoom
                // 2, fit 1, so zoomOutFull runs; restoring a narrower image keeps the current
                // zoom.
                if (displayZoom > overlayWidth) {
                    if ((pOverUi.g_FLoaded)) {
                        this.SetDisplayTool(pOverUi.E_SelectedTool.zoomOutFull);
                    }
                }

                CreateAllGraphics();
                // Ends any rotate or nudge chain so the next one starts from the restored image.
                pOverUi.g_PrevOperation = pOverUi.E_Operation.other;

                if (pOverUi.g_OverlayOpenedOrCreated) {
                    //recreates images and start live display
                    nuDisplay.uDisplay.CreateScaledOverlay();

                    if (nuDisplay.uDisplay.g_ShowOverlay) {
                        //switches image to display
                        nuDisplay.uDisplay.Set_Overlay(true);
                    }
                }

                if ((npLitUi.pLitUi.g_FLoaded)) {
                    npLitUi.pLitUi.SetIni_OverlayShow(npLitUi.pLitUi.g_OverlayShow, true, true);
                }
                if ((npLitPhase.pLitPhase.g_FLoaded)) {
                    npLitPhase.pLitPhase.SetIni_OverlayShow(npLitPhase.pLitPhase.g_OverlayShow, true, true);
                }
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        private void btnRedo_Click(System.Object sender, System.EventArgs e)
        {
            this.performRedo();
        }

        /// <summary>
        /// Mirror of performUndo using g_milRedoU8 and g_RedoOverExists, with the same detach,
        /// free, clone and reattach order and the same zoom-out check.
        /// </summary>
        private void performRedo()
        {
            MIL_INT newWidth = 0;
            MIL_INT newHeight = 0;
            double displayZoom = 0;
            double overlayWidth = 0;

            try {
                if (!pOverUi.g_OverlayOpenedOrCreated) {
                    nuUtility.uUtility.ShowInfoMessage("An overlay has not yet been created or opened.", "Redo Change");
                    return;
                }
                if (!pOverUi.g_RedoOverExists) {
                    nuUtility.uUtility.ShowInfoMessage("An overlay change has not been undone.", "Redo Change");
                    return;
                }

                MIL.MbufInquire(pOverUi.g_milRedoU8, MIL.M_SIZE_X, ref newWidth);
                MIL.MbufInquire(pOverUi.g_milRedoU8, MIL.M_SIZE_Y, ref newHeight);

                MIL.MdispControl(pOverUi.g_milOverlayDisplay, MIL.M_UPDATE, MIL.M_DISABLE);

                if ((pOverUi.g_FLoaded)) {
                    pOverUi.DisassociateOverlayDisplayImage();
                }

                if (pOverUi.g_milOverlayU8 != MIL.M_NULL) {
                    MIL.MbufFree(pOverUi.g_milOverlayU8);
                    pOverUi.g_milOverlayU8 = MIL.M_NULL;
                }

                MIL.MbufClone(pOverUi.g_milRedoU8, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, CLONE_COPY_DATA, ref pOverUi.g_milOverlayU8);

                if ((pOverUi.g_FLoaded)) {
                    lblOverlaySize.Text = newWidth.ToString() + " x " + newHeight.ToString();
                }

                if ((pOverUi.g_FLoaded)) {
                    pOverUi.SelectOverlayDisplayImage(this.panDisplay.Handle);
                }

                MIL.MdispControl(pOverUi.g_milOverlayDisplay, MIL.M_UPDATE, MIL.M_ENABLE);

                MIL.MdispInquire(pOverUi.g_milOverlayDisplay, DISP_ZOOM_FACTOR_X, ref displayZoom);
                overlayWidth = panDisplay.Width / (double)newWidth;
                // As in undo, only a zoom above the fit for the restored width triggers the full
                // zoom-out.
                if (displayZoom > overlayWidth) {
                    if ((pOverUi.g_FLoaded)) {
                        this.SetDisplayTool(pOverUi.E_SelectedTool.zoomOutFull);
                    }
                }

                CreateAllGraphics();
                pOverUi.g_PrevOperation = pOverUi.E_Operation.other;

                if (pOverUi.g_OverlayOpenedOrCreated) {
                    //recreates images and start live display
                    nuDisplay.uDisplay.CreateScaledOverlay();

                    if (nuDisplay.uDisplay.g_ShowOverlay) {
                        //switches image to display
                        nuDisplay.uDisplay.Set_Overlay(true);
                    }
                }

                if ((npLitUi.pLitUi.g_FLoaded)) {
                    npLitUi.pLitUi.SetIni_OverlayShow(npLitUi.pLitUi.g_OverlayShow, true, true);
                }
                if ((npLitPhase.pLitPhase.g_FLoaded)) {
                    npLitPhase.pLitPhase.SetIni_OverlayShow(npLitPhase.pLitPhase.g_OverlayShow, true, true);
                }
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Returns true and shows a message when the region count has reached the limit; an error
        /// while checking is reported and counts as not reached.
        /// </summary>
        private bool maxRegionsCreated()
        {
            try {
                if (pOverUi.g_NumRegions == MAX_OVERLAY_REGIONS) {
                    nuUtility.uUtility.ShowInfoMessage("Only one overlay region can be created.", "Create Region");
                    return true;
                }
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
            return false;
        }

        private void interactivePointCreation()
        {
            try {
                MIL.MgraInteractive(pOverUi.g_gcGraphics, pOverUi.g_glGraphics, GRA_TYPE_DOT, MIL.M_DEFAULT, MIL.M_DEFAULT);
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        private void interactiveLineCreation()
        {
            try {
                MIL.MgraInteractive(pOverUi.g_gcGraphics, pOverUi.g_glGraphics, GRA_TYPE_LINE, MIL.M_DEFAULT, MIL.M_DEFAULT);
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        private void interactivePolylineCreation()
        {
            try {
                MIL.MgraInteractive(pOverUi.g_gcGraphics, pOverUi.g_glGraphics, GRA_TYPE_POLYLINE, MIL.M_DEFAULT, MIL.M_DEFAULT);
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Clears the whole graphics list, region and marks alike, and resets the count to 0 so
        /// drawing tools are allowed again; with no region it only shows a message.
        /// </summary>
        private void deleteRegion()
        {
            try {
                if (pOverUi.g_NumRegions == 0) {
                    nuUtility.uUtility.ShowInfoMessage("No region exists.", "Delete Region");
                } else {
                    MIL.MgraClear(MIL.M_DEFAULT, pOverUi.g_glGraphics);
                    pOverUi.g_NumRegions = 0;
                }
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Moves the single region by subtracting an offset and multiplying by optional scales,
        /// vertex by vertex; with the defaults it is a pure shift. Only a region count of exactly 1
        /// moves anything, but the marks are redrawn in every case.
        /// </summary>
        public void ScaleRegion(double offsetX_, double offsetY_, double scaleX_ = 1, double scaleY_ = 1)
        {
            //used when zooming to crop overlay
            MIL_INT numVertices = 0;
            MIL_INT inqType = 0;
            double x = 0;
            double y = 0;
            double newX = 0;
            double newY = 0;
            int n = 0;

            try {
                if (pOverUi.g_NumRegions == 1) {
                    MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, GRA_TYPE, ref inqType);
                    // Each region kind is read and written differently: a point by its position, a
                    // line by two vertices, a polyline by its reported vertex count.
                    if (inqType == (MIL_INT)GRA_TYPE_DOT) {
                        MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, GRA_POSITION_X, ref x);
                        MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, GRA_POSITION_Y, ref y);
                        newX = (x - offsetX_) * scaleX_;
                        newY = (y - offsetY_) * scaleY_;
                        // A point is placed on a pixel center: x 103.7 with offset 100 gives 3.7,
                        // truncated to 3 and set to 3.5. Line and polyline vertices are not
                        // snapped.
                        newX = Math.Truncate(newX) + 0.5;
                        newY = Math.Truncate(newY) + 0.5;
                        MIL.MgraControlList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, GRA_POSITION_X, newX);
                        MIL.MgraControlList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, GRA_POSITION_Y, newY);
                    } else if (inqType == (MIL_INT)GRA_TYPE_LINE) {
                        // Line endpoints are vertex indexes 0 and 1.
                        for (n = 0; n < 2; n++) {
                            MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), n, GRA_POSITION_X, ref x);
                            MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), n, GRA_POSITION_Y, ref y);
                            MIL.MgraControlList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), n, GRA_POSITION_X, (x - offsetX_) * scaleX_);
                            MIL.MgraControlList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), n, GRA_POSITION_Y, (y - offsetY_) * scaleY_);
                        }
                    } else if (inqType == (MIL_INT)GRA_TYPE_POLYLINE) {
                        // The vertex count is read once, so every vertex of the polyline is
                        // shifted by the same amount.
                        MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, GRA_NUMBER_OF_VERTICES, ref numVertices);
                        for (n = 0; (MIL_INT)n < numVertices; n++) {
                            MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), n, GRA_POSITION_X, ref x);
                            MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), n, GRA_POSITION_Y, ref y);
                            MIL.MgraControlList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), n, GRA_POSITION_X, (x - offsetX_) * scaleX_);
                            MIL.MgraControlList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), n, GRA_POSITION_Y, (y - offsetY_) * scaleY_);
                        }
                    }
                }
                this.CreateAllGraphics();
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Rebuilds the decorations around regions for the current zoom: everything after the first
        /// g_NumRegions graphics is deleted, then each point region gets four short marks to its
        /// left, right, top and bottom, in the current region color. Marks are 4 / zoom overlay
        /// pixels long and start 4 / zoom from the center, so their screen size stays fixed.
        /// Example: zoom 8 and a point at (20.5, 10.5): the left mark runs from x 19.5 to 20.0.
        /// </summary>
        public void CreateAllGraphics()
        {
            MIL_INT regsPlusIDs = 0;
            int n = 0;
            MIL_INT inqType = 0;
            double x = 0;
            double y = 0;
            double numPixels = 0;
            double numPixelsX = 0;
            double zoomX = 0;
            MIL_INT colorRGB = 0;

            try {
                //check if any graphics exist (to avoid generating error)
                MIL.MgraInquireList(pOverUi.g_glGraphics, GRA_LIST, MIL.M_DEFAULT, GRA_LAST_LABEL, ref regsPlusIDs);
                // An empty list returns here before display updates are suspended, so nothing
                // needs resuming.
                if (regsPlusIDs == (MIL_INT)GRA_NO_LABEL) {
                    return;
                }

                // Graphics updates stay off until all marks are drawn, and are turned back on at
                // the end of the try block.
                MIL.MdispControl(pOverUi.g_milOverlayDisplay, DISP_UPDATE_GRAPHICS, MIL.M_DISABLE);

                //delete all graphics except regions
                this.deleteAllGraphicsExceptRegions();

                // The graphics context is switched by pOverUi.SetupGraphicsContext around the
                // drawing, and its color set to match the region color chosen by g_RegColorBlack.
                pOverUi.SetupGraphicsContext(MIL.M_DISABLE);
                if (pOverUi.g_RegColorBlack) {
                    colorRGB = (MIL_INT)MIL.M_RGB888(1, 1, 1);
                } else {
                    colorRGB = (MIL_INT)REGION_COLOR_LIGHT;
                }
                MIL.MgraControl(pOverUi.g_gcGraphics, GRA_COLOR, colorRGB);

                // The zoom is read once and used for every mark, so the marks must be rebuilt
                // after each zoom change, as the zoom methods do.
                MIL.MdispInquire(pOverUi.g_milOverlayDisplay, DISP_ZOOM_FACTOR_X, ref zoomX);

                // Regions are the first g_NumRegions entries of the list, which
                // deleteAllGraphicsExceptRegions keeps; only dot regions get marks, and the new
                // marks are appended after them.
                for (n = 0; n < pOverUi.g_NumRegions; n++) {
                    MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(n), MIL.M_DEFAULT, GRA_TYPE, ref inqType);
                    if (inqType == (MIL_INT)GRA_TYPE_DOT) {
                        MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(n), MIL.M_DEFAULT, GRA_POSITION_X, ref x);
                        MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(n), MIL.M_DEFAULT, GRA_POSITION_Y, ref y);

                        //num pixels away from center and length of each mark, in display pixels
                        numPixels = 4 / zoomX;
                        numPixelsX = 4 / zoomX;

                        //left
                        MIL.MgraLine(pOverUi.g_gcGraphics, pOverUi.g_glGraphics, x - numPixels - numPixelsX, y, x - numPixels, y);
                        //right
                        MIL.MgraLine(pOverUi.g_gcGraphics, pOverUi.g_glGraphics, x + numPixels, y, x + numPixels + numPixelsX, y);
                        //above
                        MIL.MgraLine(pOverUi.g_gcGraphics, pOverUi.g_glGraphics, x, y - numPixels - numPixelsX, x, y - numPixels);
                        //below
                        MIL.MgraLine(pOverUi.g_gcGraphics, pOverUi.g_glGraphics, x, y + numPixels, x, y + numPixels + numPixelsX);
                    }
                }

                pOverUi.SetupGraphicsContext(MIL.M_ENABLE);

                MIL.MdispControl(pOverUi.g_milOverlayDisplay, DISP_UPDATE_GRAPHICS, MIL.M_ENABLE);
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Deletes list entries from the last down to index g_NumRegions, so the indexes still to
        /// be visited do not shift during the loop. Example: 5 graphics and 1 region delete indexes
        /// 4, 3, 2 and 1. With an empty list the count is 0, n starts at -1 and the loop does not
        /// run.
        /// </summary>
        private void deleteAllGraphicsExceptRegions()
        {
            MIL_INT numGraPlusIDs = 0;
            int n = 0;

            MIL.MgraInquireList(pOverUi.g_glGraphics, GRA_LIST, MIL.M_DEFAULT, GRA_NUMBER_OF_GRAPHICS, ref numGraPlusIDs);
            n = (int)numGraPlusIDs - 1;
            for (; n >= pOverUi.g_NumRegions; n -= 1) {
                MIL.MgraControlList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(n), MIL.M_DEFAULT, GRA_DELETE, MIL.M_DEFAULT);
            }
        }

        /// <summary>
        /// Sets the color on the graphics context for graphics drawn later and on every entry
        /// already in the list, marks included. An empty list returns after the context change.
        /// </summary>
        private void setRegionColor()
        {
            MIL_INT regsPlusIDs = 0;
            int n = 0;
            MIL_INT colorRGB = 0;

            if (pOverUi.g_RegColorBlack) {
                colorRGB = (MIL_INT)MIL.M_RGB888(1, 1, 1);
            } else {
                colorRGB = (MIL_INT)REGION_COLOR_LIGHT;
            }
            MIL.MgraControl(pOverUi.g_gcGraphics, GRA_COLOR, colorRGB);

            MIL.MgraInquireList(pOverUi.g_glGraphics, GRA_LIST, MIL.M_DEFAULT, GRA_NUMBER_OF_GRAPHICS, ref regsPlusIDs);
            if (regsPlusIDs == (MIL_INT)0) {
                return;
            }

            for (n = 0; n < (int)regsPlusIDs; n++) {
                MIL.MgraControlList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(n), MIL.M_DEFAULT, GRA_COLOR, colorRGB);
            }
        }

        /// <summary>
        /// True when the overlay holds exactly one region and it is a dot; with checkThermalImage_
        /// the thermal image's list in nuGraphics.uGraphics must also hold exactly one dot region.
        /// Messages appear only when showMessages_ is set, one for each image that fails, built
        /// from action_ and regionType_. An error returns false.
        /// </summary>
        public bool CheckIfCorrectPoint(string action_, string regionType_, bool showMessages_, bool checkThermalImage_)
        {
            MIL_INT regsPlusIDs = 0;
            bool pointReg = false;
            bool photonRegion = false;

            try {
                if (pOverUi.g_NumRegions == 1) {
                    MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, GRA_TYPE, ref regsPlusIDs);
                    if (regsPlusIDs == (MIL_INT)GRA_TYPE_DOT) {
                        pointReg = true;
                    }
                }
                if (!pointReg & showMessages_) {
                    nuUtility.uUtility.ShowInfoMessage("In order to " + action_ + ", there must exist only one region on the overlay which must be a " + regionType_ + " region.", "Align Overlay");
                }

                if (checkThermalImage_) {
                    if (nuGraphics.uGraphics.g_NumRegions == 1) {
                        MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, GRA_TYPE, ref regsPlusIDs);
                        if (regsPlusIDs == (MIL_INT)GRA_TYPE_DOT) {
                            photonRegion = true;
                        }
                    }
                    if (!photonRegion & showMessages_) {
                        nuUtility.uUtility.ShowInfoMessage("In order to " + action_ + ", there must exist only one region on the thermal image which must be a " + regionType_ + " region.", "Align Overlay");
                    }
                }

                // Both images are checked before the result is decided, so with messages on the
                // user can see both problems at once.
                if (checkThermalImage_) {
                    if (!pointReg || !photonRegion) {
                        return false;
                    }
                } else if (!pointReg) {
                    return false;
                }
                return true;
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
                return false;
            }
        }

        /// <summary>
        /// Same structure as CheckIfCorrectPoint for line regions, with two extra rules per image:
        /// the line must report 2 vertices and its endpoints must differ. Example: endpoints (10,
        /// 10) and (10, 10) fail with the overlap message; (10, 10) and (10, 11) pass. The thermal
        /// endpoints are read only when that image has a valid line.
        /// </summary>
        public bool CheckIfCorrectLine(string action_, string regionType_, bool showMessages_, bool checkThermalImage_)
        {
            MIL_INT regsPlusIDs = 0;
            MIL_INT inqLine = 0;
            MIL_INT regLabel = 0;
            double x = 0;
            double y = 0;
            double x2 = 0;
            double y2 = 0;
            bool lineReg = false;
            bool photonRegion = false;
            bool overPointsSepar = false;
            bool photonPointsSepar = false;

            try {
                if (pOverUi.g_NumRegions == 1) {
                    MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, GRA_TYPE, ref regsPlusIDs);
                    if (regsPlusIDs == (MIL_INT)GRA_TYPE_LINE) {
                        MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, GRA_NUMBER_OF_VERTICES, ref inqLine);
                        if (inqLine == 2) {
                            lineReg = true;
                        }
                    }
                }
                if (!lineReg & showMessages_) {
                    nuUtility.uUtility.ShowInfoMessage("In order to " + action_ + ", there must exist only one region on the overlay which must be a " + regionType_ + " region.", "Align Overlay");
                }

                if (lineReg) {
                    regLabel = 0;
                    MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), regLabel, GRA_POSITION_X, ref x);
                    MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), regLabel, GRA_POSITION_Y, ref y);
                    regLabel = 1;
                    MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), regLabel, GRA_POSITION_X, ref x2);
                    MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), regLabel, GRA_POSITION_Y, ref y2);

                    // Positions are compared exactly, so endpoints a fraction of a pixel apart
                    // count as separate.
                    if (x == x2 & y == y2) {
                        overPointsSepar = false;
                        if (showMessages_) {
                            nuUtility.uUtility.ShowInfoMessage("The start and end points of the overlay line region have the same location.\r\nPlease move one of the points so they do not overlap.", "Align Overlay");
                        }
                    } else {
                        overPointsSepar = true;
                    }
                }

                if (checkThermalImage_) {
                    if (nuGraphics.uGraphics.g_NumRegions == 1) {
                        MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, GRA_TYPE, ref regsPlusIDs);
                        if (regsPlusIDs == (MIL_INT)GRA_TYPE_LINE) {
                            MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, GRA_NUMBER_OF_VERTICES, ref inqLine);
                            if (inqLine == 2) {
                                photonRegion = true;
                            }
                        }
                    }
                    if (!photonRegion & showMessages_) {
                        nuUtility.uUtility.ShowInfoMessage("In order to " + action_ + ", there must exist only one region on the thermal image which must be a " + regionType_ + " region.", "Align Overlay");
                    }
                }

                if (photonRegion) {
                    regLabel = 0;
                    MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), regLabel, GRA_POSITION_X, ref x);
                    MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), regLabel, GRA_POSITION_Y, ref y);
                    regLabel = 1;
                    MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), regLabel, GRA_POSITION_X, ref x2);
                    MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), regLabel, GRA_POSITION_Y, ref y2);

                    if (x == x2 & y == y2) {
                        photonPointsSepar = false;
                        if (showMessages_) {
                            nuUtility.uUtility.ShowInfoMessage("The start and end points of the thermal image line region have the same location.\r\nPlease move one of the points so they do not overlap.", "Align Overlay");
                        }
                    } else {
                        photonPointsSepar = true;
                    }
                }

                // With the thermal check every one of the four conditions must hold; without it
                // only the overlay line and its separation count.
                if (checkThermalImage_) {
                    if (!lineReg || !photonRegion || !overPointsSepar || !photonPointsSepar) {
                        return false;
                    }
                } else if (!lineReg || !overPointsSepar) {
                    return false;
                }
                return true;
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
                return false;
            }
        }

        /// <summary>
        /// Auto-align precondition: the overlay and the thermal image must each hold exactly one
        /// polyline region with 4 vertices, and within each the 4 points must be pairwise distinct.
        /// Unlike the point and line checks, it always shows a message and returns at the first
        /// failure, checking the overlay first.
        /// </summary>
        public bool CheckIfCorrectPolyline()
        {
            MIL_INT regsPlusIDs = 0;
            MIL_INT inqLine = 0;
            double[] x = new double[4];
            double[] y = new double[4];
            bool lineReg = false;
            bool photonRegion = false;
            bool pointsSepar = false;
            bool photonPointsSepar = false;
            MIL_INT b = 0;
            MIL_INT n = 0;

            try {
                if (pOverUi.g_NumRegions == 1) {
                    MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, GRA_TYPE, ref regsPlusIDs);
                    if (regsPlusIDs == (MIL_INT)GRA_TYPE_POLYLINE) {
                        MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, GRA_NUMBER_OF_VERTICES, ref inqLine);
                        if (inqLine == 4) {
                            lineReg = true;
                        }
                    }
                }
                if (!lineReg) {
                    nuUtility.uUtility.ShowInfoMessage("In order to automatically align the overlay with the thermal image, there must exist only one region on the overlay which must be a polyline region with 4 vertices.", "Align Overlay");
                    return false;
                }

                for (n = 0; n <= (MIL_INT)3; n++) {
                    MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), n, GRA_POSITION_X, ref x[(int)n]);
                    MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), n, GRA_POSITION_Y, ref y[(int)n]);
                }

                pointsSepar = true;
                // Compares each pair once, 6 comparisons for 4 points; equal x and equal y
                // together mark a duplicate.
                for (n = 0; n <= (MIL_INT)3; n++) {
                    for (b = n + 1; b <= (MIL_INT)3; b++) {
                        if (x[(int)n] == x[(int)b]) {
                            if (y[(int)n] == y[(int)b]) {
                                pointsSepar = false;
                            }
                        }
                    }
                }
                if (!pointsSepar) {
                    nuUtility.uUtility.ShowInfoMessage("There are at least two points of the polyline region on the overlay that have the same location.\r\nPlease move one of the points so that each point has a different location.", "Align Overlay");
                    return false;
                }

                if (nuGraphics.uGraphics.g_NumRegions == 1) {
                    MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, GRA_TYPE, ref regsPlusIDs);
                    if (regsPlusIDs == (MIL_INT)GRA_TYPE_POLYLINE) {
                        MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, GRA_NUMBER_OF_VERTICES, ref inqLine);
                        if (inqLine == 4) {
                            photonRegion = true;
                        }
                    }
                }
                if (!photonRegion) {
                    nuUtility.uUtility.ShowInfoMessage("In order to automatically align the overlay with the thermal image, there must exist only one region on the thermal image which must be a polyline region with 4 vertices.", "Align Overlay");
                    return false;
                }

                // The coordinate arrays are reused for the thermal points, since the overlay
                // points are no longer needed once checked.
                if (photonRegion) {
                    for (n = 0; n <= (MIL_INT)3; n++) {
                        MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), n, GRA_POSITION_X, ref x[(int)n]);
                        MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), n, GRA_POSITION_Y, ref y[(int)n]);
                    }

                    photonPointsSepar = true;
                    for (n = 0; n <= (MIL_INT)3; n++) {
                        for (b = n + 1; b <= (MIL_INT)3; b++) {
                            if (x[(int)n] == x[(int)b]) {
                                if (y[(int)n] == y[(int)b]) {
                                    photonPointsSepar = false;
                                }
                            }
                        }
                    }
                }
                if (!photonPointsSepar) {
                    nuUtility.uUtility.ShowInfoMessage("There are at least two points of the polyline region on the thermal image that have the same location.\r\nPlease move one of the points so that each point has a different location.", "Align Overlay");
                    return false;
                }

                return true;
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
                return false;
            }
        }

        private void btnAutoAlign_Click(System.Object sender, System.EventArgs e)
        {
            this.autoAlign();
        }

        /// <summary>
        /// Aligns the overlay to the thermal image from the two 4-vertex polylines. Thermal
        /// coordinates are scaled by overlay size over the image size held in nuCal.uCal, a list
        /// calibration is built from the four point pairs, and the overlay is transformed through
        /// it into a clone with a uniform calibration that is then copied back. The cursor is
        /// restored and the calibration and clone freed in finally, also when an error occurs.
        /// </summary>
        private void autoAlign()
        {
            System.Windows.Forms.Cursor currCursor = null;
            MIL_ID milCal = MIL.M_NULL;
            double[] overlayPts = new double[4];
            double[] overlayPtsY = new double[4];
            double[] thermalPts = new double[4];
            double[] thermalPtsY = new double[4];
            double[] realPts = new double[4];
            double[] realPtsY = new double[4];
            MIL_INT n = 0;
            double overlayScaleX = 0;
            double overlayScaleY = 0;
            MIL_INT overlayWidth = 0;
            MIL_INT overlayHeight = 0;
            MIL_INT calInqStatus = 0;
            MIL_ID warpedOverlay = MIL.M_NULL;

            try {
                if (!this.CheckIfCorrectPolyline()) {
                    return;
                }

                MIL.McalAlloc(nuMil.uMil.g_milSystem, CAL_MODE, MIL.M_DEFAULT, ref milCal);
                MIL.MbufInquire(pOverUi.g_milOverlayU8, MIL.M_SIZE_X, ref overlayWidth);
                MIL.MbufInquire(pOverUi.g_milOverlayU8, MIL.M_SIZE_Y, ref overlayHeight);

                // Example: overlay 640 x 480 and image size 160 x 120 give scale 4 on both axes,
                // so thermal vertex (40, 30) becomes (160, 120).
                overlayScaleX = (double)overlayWidth / nuCal.uCal.g_ImageSizeX;
                overlayScaleY = (double)overlayHeight / nuCal.uCal.g_ImageSizeY;

                for (n = 0; n < 4; n++) {
                    MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), n, GRA_POSITION_X, ref overlayPts[(int)n]);
                    MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), n, GRA_POSITION_Y, ref overlayPtsY[(int)n]);
                    MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), n, GRA_POSITION_X, ref thermalPts[(int)n]);
                    MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), n, GRA_POSITION_Y, ref thermalPtsY[(int)n]);

                    realPts[(int)n] = thermalPts[(int)n] * overlayScaleX;
                    realPtsY[(int)n] = thermalPtsY[(int)n] * overlayScaleY;
                }

                currCursor = System.Windows.Forms.Cursor.Current;
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                // Vertex n of one polyline is paired with vertex n of the other, so both polylines
                // must be drawn in the same point order for the pairs to match.
                MIL.McalList(milCal, overlayPts, overlayPtsY, realPts, realPtsY, (IntPtr)MIL.M_NULL, 4, CAL_LIST_OPERATION, MIL.M_DEFAULT);
                MIL.McalInquire(milCal, CAL_STATUS, ref calInqStatus);

                // Only a calibrated status warps the overlay; otherwise a message is shown and the
                // buffer is unchanged.
                if (calInqStatus == (MIL_INT)CAL_CALIBRATED) {
                    // The clone takes the overlay's size and type, without its data, to receive
                    // the transformed image.
                    MIL.MbufClone(pOverUi.g_milOverlayU8, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, ref warpedOverlay);
                    // The calibration is attached to the overlay, and both the overlay and the
                    // uniformly calibrated clone get the same relative origin at the first scaled
                    // thermal point before the transform.
                    MIL.McalAssociate(milCal, pOverUi.g_milOverlayU8, MIL.M_DEFAULT);
                    MIL.McalRelativeOrigin(pOverUi.g_milOverlayU8, realPts[0], realPtsY[0], 0, 0, CAL_RELATIVE_ORIGIN_CONTROL);
                    MIL.McalUniform(warpedOverlay, 0, 0, 1, 1, 0, MIL.M_DEFAULT);
                    MIL.McalRelativeOrigin(warpedOverlay, realPts[0], realPtsY[0], 0, 0, CAL_RELATIVE_ORIGIN_CONTROL);
                    MIL.McalTransformImage(pOverUi.g_milOverlayU8, warpedOverlay, MIL.M_DEFAULT, IMAGE_INTERPOLATION, CAL_TRANSFORM_OPERATION, CAL_TRANSFORM_CONTROL);
                    // The calibration is detached from both buffers once the result has been
                    // copied into the overlay.
                    MIL.McalAssociate(MIL.M_NULL, warpedOverlay, MIL.M_DEFAULT);
                    MIL.MbufCopy(warpedOverlay, pOverUi.g_milOverlayU8);
                    MIL.McalAssociate(MIL.M_NULL, pOverUi.g_milOverlayU8, MIL.M_DEFAULT);
                    pOverUi.SetRedoOverlay();

                    if (pOverUi.g_OverlayOpenedOrCreated) {
                        nuDisplay.uDisplay.CreateScaledOverlay();

                        if (nuDisplay.uDisplay.g_ShowOverlay) {
                            nuDisplay.uDisplay.Set_Overlay(true);
                        }
                    }

                    if ((npLitUi.pLitUi.g_FLoaded)) {
                        npLitUi.pLitUi.SetIni_OverlayShow(npLitUi.pLitUi.g_OverlayShow, true, true);
                    }
                    if ((npLitPhase.pLitPhase.g_FLoaded)) {
                        npLitPhase.pLitPhase.SetIni_OverlayShow(npLitPhase.pLitPhase.g_OverlayShow, true, true);
                    }
                } else {
                    nuUtility.uUtility.ShowExclamMessage("A problem occurred while automatically aligning the overlay.", "", "Align Overlay", true);
                }

            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            } finally {
                System.Windows.Forms.Cursor.Current = currCursor;
                if (milCal != MIL.M_NULL) {
                    MIL.McalFree(milCal);
                }
                if (warpedOverlay != MIL.M_NULL) {
                    MIL.MbufFree(warpedOverlay);
                }
            }
        }

        /// <summary>
        /// Opens the manual alignment window, passing the main window.
        /// </summary>
        private void btnManualAlign_Click(System.Object sender, System.EventArgs e)
        {
            npOverManual.pOverManual.Showform(uMain.VUi);
        }

        /// <summary>
        /// After confirmation, replaces the overlay with a zeroed 3-band 8-bit 640 x 480 buffer and
        /// marks that no overlay is opened or created, so flip, rotate, nudge, undo, redo, save and
        /// export refuse to run. The display is detached before the free and reattached afterwards,
        /// and the view is then fitted to the new buffer.
        /// </summary>
        private void btnClearOverlay_Click(System.Object sender, System.EventArgs e)
        {
            try {
                if (!pOverUi.g_OverlayOpenedOrCreated) {
                    nuUtility.uUtility.ShowInfoMessage("An overlay has not yet been created or opened.", "Clear Overlay");
                    return;
                }

                if ((int)npMsgBox.pMsgBox.ShowformInvoke("Are you sure you want to clear the current overlay?", "Clear Overlay", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.question, npMsgBox.pMsgBox.E_Default.button1, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) == 0) {

                    if ((pOverUi.g_FLoaded)) {
                        pOverUi.DisassociateOverlayDisplayImage();
                    }
                    if (pOverUi.g_milOverlayU8 != MIL.M_NULL) {
                        MIL.MbufFree(pOverUi.g_milOverlayU8);
                    }
                    MIL.MbufAllocColor(nuMil.uMil.g_milSystem, 3, 640, 480, 8, MIL.M_IMAGE + MIL.M_DISP + MIL.M_PROC, ref pOverUi.g_milOverlayU8);
                    MIL.MbufClear(pOverUi.g_milOverlayU8, 0);
                    if ((pOverUi.g_FLoaded)) {
                        pOverUi.SelectOverlayDisplayImage(this.panDisplay.Handle);
                    }

                    pOverUi.g_OverlayOpenedOrCreated = false;
                    if ((pOverUi.g_FLoaded)) {
                        lblOverlaySize.Text = 640.ToString() + " x " + 480.ToString();
                    }
                    this.SetDisplayTool(pOverUi.E_SelectedTool.zoomOutFull);
                }
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }



        /// <summary>
        /// Checks the toolbar save button while the dialog is open so the menu action is echoed on
        /// the toolbar.
        /// </summary>
        private void mnuSave_Click(System.Object sender, System.EventArgs e)
        {
            this.btnSave.Checked = true;
            this.showSaveDialog();
            this.btnSave.Checked = false;
        }

        private void btnSave_Click(System.Object sender, System.EventArgs e)
        {
            this.showSaveDialog();
        }

        /// <summary>
        /// Starts in the last save folder, or in an Overlays folder under the application's file
        /// directory, creating it if needed. The extension is checked again after the dialog
        /// because the user can type any name; only .bmp, .jpg, .png and .tif in any letter case
        /// are saved. The chosen folder is stored in g_SaveDir before saving.
        /// </summary>
        private void showSaveDialog()
        {
            SaveFileDialog fileDlg = new SaveFileDialog();
            string initialDir = "";
            string fileExt = "";

            try {
                if (!pOverUi.g_OverlayOpenedOrCreated) {
                    nuUtility.uUtility.ShowInfoMessage("No overlay overlay exists.", "Save Overlay");
                    return;
                }

                initialDir = nuUtility.uUtility.g_FileDir + @"Overlays\";

                fileDlg.DefaultExt = "bmp";
                fileDlg.AddExtension = true;
                fileDlg.CheckFileExists = false;
                fileDlg.CheckPathExists = true;
                if (pOverUi.g_SaveDir != "") {
                    fileDlg.InitialDirectory = pOverUi.g_SaveDir;
                } else {
                    fileDlg.InitialDirectory = initialDir;
                }
                nuUtility.uUtility.MakeSureDirectoryExists(fileDlg.InitialDirectory);
                fileDlg.FileName = "";
                fileDlg.OverwritePrompt = true;
                fileDlg.RestoreDirectory = false;
                fileDlg.Filter = "image (*.bmp,*.jpg,*.png,*.tif)|*.bmp;*.jpg;*.png;*.tif";
                fileDlg.FilterIndex = 1;

                fileDlg.CreatePrompt = false;
                fileDlg.ShowHelp = false;
                fileDlg.Title = "Save Overlay";

                fileDlg.AutoUpgradeEnabled = true;
                fileDlg.DereferenceLinks = true;
                fileDlg.SupportMultiDottedExtensions = false;
                fileDlg.ValidateNames = true;

                if (fileDlg.ShowDialog() == DialogResult.OK) {
                    fileExt = Path.GetExtension(fileDlg.FileName);
                    // A name typed without an extension gets the default one through AddExtension,
                    // so it passes this check as .bmp.
                    if (string.Equals(fileExt, ".bmp", StringComparison.OrdinalIgnoreCase) || string.Equals(fileExt, ".jpg", StringComparison.OrdinalIgnoreCase) || string.Equals(fileExt, ".png", StringComparison.OrdinalIgnoreCase) || string.Equals(fileExt, ".tif", StringComparison.OrdinalIgnoreCase)) {
                        pOverUi.g_SaveDir = Path.GetDirectoryName(fileDlg.FileName);
                        pOverUi.SaveOverlay(fileDlg.FileName);
                    } else {
                        nuUtility.uUtility.ShowInfoMessage("Cannot save file: " + fileDlg.FileName + "\r\n\nOnly files with extension .bmp, .jpg, .png, and .tif can be saved.", "Save Overlay");
                    }
                }
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Checks the toolbar open button while the dialog is open, as mnuSave_Click does for
        /// saving.
        /// </summary>
        private void mnuOpen_Click(System.Object sender, System.EventArgs e)
        {
            this.btnOpen.Checked = true;
            this.showOpenDialog();
            this.btnOpen.Checked = false;
        }

        private void btnOpen_Click(System.Object sender, System.EventArgs e)
        {
            this.showOpenDialog();
        }

        /// <summary>
        /// Starts at the last opened file, or with an empty name in the Overlays folder. On a valid
        /// choice the path is stored before the overlay is loaded through pOverUi.OpenOverlay, and
        /// the undo and redo snapshots are then both taken from the new image.
        /// </summary>
        private void showOpenDialog()
        {
            OpenFileDialog fileDlg = new OpenFileDialog();
            string initialDir = "";
            string fileExt = "";

            try {
                initialDir = nuUtility.uUtility.g_FileDir + @"Overlays\";

                fileDlg.DefaultExt = "jpg";
                fileDlg.AddExtension = true;
                // CheckFileExists makes the dialog itself reject names of files that are not
                // there.
                fileDlg.CheckFileExists = true;
                fileDlg.CheckPathExists = true;
                if (pOverUi.g_OpenFilename != "") {
                    fileDlg.InitialDirectory = Path.GetDirectoryName(pOverUi.g_OpenFilename);
                    fileDlg.FileName = pOverUi.g_OpenFilename;
                } else {
                    fileDlg.InitialDirectory = initialDir;
                    fileDlg.FileName = "";
                }
                nuUtility.uUtility.MakeSureDirectoryExists(fileDlg.InitialDirectory);
                fileDlg.RestoreDirectory = false;
                fileDlg.Filter = "image (*.bmp,*.jpg,*.png,*.tif)|*.bmp;*.jpg;*.png;*.tif";
                fileDlg.FilterIndex = 1;
                fileDlg.Multiselect = false;
                fileDlg.ShowReadOnly = false;
                fileDlg.ReadOnlyChecked = false;
                fileDlg.ShowHelp = false;
                fileDlg.Title = "Open Overlay";

                fileDlg.AutoUpgradeEnabled = true;
                fileDlg.DereferenceLinks = true;
                fileDlg.SupportMultiDottedExtensions = false;
                fileDlg.ValidateNames = true;

                if (fileDlg.ShowDialog() == DialogResult.OK) {
                    fileExt = Path.GetExtension(fileDlg.FileName);
                    if (string.Equals(fileExt, ".bmp", StringComparison.OrdinalIgnoreCase) || string.Equals(fileExt, ".jpg", StringComparison.OrdinalIgnoreCase) || string.Equals(fileExt, ".png", StringComparison.OrdinalIgnoreCase) || string.Equals(fileExt, ".tif", StringComparison.OrdinalIgnoreCase)) {
                        pOverUi.g_OpenFilename = fileDlg.FileName;
                        pOverUi.OpenOverlay(fileDlg.FileName);
                        //clears undo history
                        pOverUi.SetUndoOverlay();
                        pOverUi.SetRedoOverlay();
                    } else {
                        nuUtility.uUtility.ShowInfoMessage("Cannot open file: " + fileDlg.FileName + "\r\n\nOnly files with extension .bmp, .jpg, .png, and .tif can be opened.", "Open Overlay");
                    }
                }
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        private void mnuExport_Click(System.Object sender, System.EventArgs e)
        {
            this.showExportDialog();
        }

        /// <summary>
        /// Same dialog flow as saving, with the Export folder and g_ExportDir; instead of the
        /// overlay buffer, this form is handed to the shared export routine.
        /// </summary>
        private void showExportDialog()
        {
            SaveFileDialog fileDlg = new SaveFileDialog();
            string initialDir = "";
            string fileExt = "";

            try {
                if (!pOverUi.g_OverlayOpenedOrCreated) {
                    nuUtility.uUtility.ShowInfoMessage("No overlay exists.", "Export Overlay Window");
                    return;
                }

                initialDir = nuUtility.uUtility.g_FileDir + @"Export\";

                fileDlg.DefaultExt = "bmp";
                fileDlg.AddExtension = true;
                fileDlg.CheckFileExists = false;
                fileDlg.CheckPathExists = true;
                if (pOverUi.g_ExportDir != "") {
                    fileDlg.InitialDirectory = pOverUi.g_ExportDir;
                } else {
                    fileDlg.InitialDirectory = initialDir;
                }
                nuUtility.uUtility.MakeSureDirectoryExists(fileDlg.InitialDirectory);
                fileDlg.FileName = "";
                fileDlg.OverwritePrompt = true;
                fileDlg.RestoreDirectory = false;
                fileDlg.Filter = "image (*.bmp,*.jpg,*.png,*.tif)|*.bmp;*.jpg;*.png;*.tif";
                fileDlg.FilterIndex = 1;

                fileDlg.CreatePrompt = false;
                fileDlg.ShowHelp = false;
                fileDlg.Title = "Export Overlay Window";

                fileDlg.AutoUpgradeEnabled = true;
                fileDlg.DereferenceLinks = true;
                fileDlg.SupportMultiDottedExtensions = false;
                fileDlg.ValidateNames = true;

                if (fileDlg.ShowDialog() == DialogResult.OK) {
                    fileExt = Path.GetExtension(fileDlg.FileName);
                    if (string.Equals(fileExt, ".bmp", StringComparison.OrdinalIgnoreCase) || string.Equals(fileExt, ".jpg", StringComparison.OrdinalIgnoreCase) || string.Equals(fileExt, ".png", StringComparison.OrdinalIgnoreCase) || string.Equals(fileExt, ".tif", StringComparison.OrdinalIgnoreCase)) {
                        pOverUi.g_ExportDir = Path.GetDirectoryName(fileDlg.FileName);
                        this.exportWindow(fileDlg.FileName);
                    } else {
                        nuUtility.uUtility.ShowInfoMessage("Cannot save file: " + fileDlg.FileName + "\r\n\nOnly files with extension .bmp, .jpg, .png, and .tif can be saved.", "Export Overlay Window");
                    }
                }
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Shows the wait cursor during the export and restores the previous cursor in finally.
        /// </summary>
        private void exportWindow(string filename_)
        {
            System.Windows.Forms.Cursor currCursor = null;

            try {
                //store current cursor
                currCursor = System.Windows.Forms.Cursor.Current;
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                nuExport.uExport.ExportFormContents(filename_, nuExport.uExport.E_Form.vOverUi, this, false, null);
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            } finally {
                //restore cursor
                System.Windows.Forms.Cursor.Current = currCursor;
            }
        }


        private void mnuPrint_Click(System.Object sender, System.EventArgs e)
        {
            this.showPrintDialog(false);
        }

        private void mnuPrintPreview_Click(System.Object sender, System.EventArgs e)
        {
            this.showPrintDialog(true);
        }

        /// <summary>
        /// A new PrintDocument with the page handler is made on each call and disposed in finally.
        /// When the print dialog returns OK the document is either shown in a preview dialog or
        /// printed directly; cancelling prints nothing.
        /// </summary>
        private void showPrintDialog(bool showPrintPreview_)
        {
            System.Windows.Forms.PrintDialog dlgPrint = new System.Windows.Forms.PrintDialog();
            PrintPreviewDialog dlgPrintPrvw = new PrintPreviewDialog();

            p_PrintDoc = new PrintDocument();
            p_PrintDoc.PrintPage += new PrintPageEventHandler(this.p_PrintDoc_PrintPage);

            try {
                p_PrintDoc.DocumentName = "Print Overlay Window";
                p_PrintDoc.OriginAtMargins = true;

                dlgPrint.Document = p_PrintDoc;
                dlgPrint.AllowPrintToFile = true;
                dlgPrint.AllowSelection = false;
                dlgPrint.AllowSomePages = false;
                dlgPrint.PrintToFile = false;
                dlgPrint.ShowHelp = false;
                dlgPrint.ShowNetwork = false;

                dlgPrint.PrinterSettings.Collate = false;
                dlgPrint.PrinterSettings.Copies = (short)1;
                dlgPrint.PrinterSettings.Duplex = System.Drawing.Printing.Duplex.Default;
                dlgPrint.PrinterSettings.PrintRange = System.Drawing.Printing.PrintRange.AllPages;
                dlgPrint.PrinterSettings.PrintToFile = false;

                if (dlgPrint.ShowDialog() == DialogResult.OK) {
                    if (showPrintPreview_) {
                        dlgPrintPrvw.Document = p_PrintDoc;
                        dlgPrintPrvw.ShowDialog();
                    } else {
                        p_PrintDoc.Print();
                    }
                }
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            } finally {
                if (p_PrintDoc != null) {
                    p_PrintDoc.Dispose();
                }
            }
        }

        /// <summary>
        /// Each page renders this form through the shared export routine in print mode with the
        /// page event arguments, and HasMorePages is false, so the output is one page.
        /// </summary>
        private void p_PrintDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            try {
                //print all forms to file
                nuExport.uExport.ExportFormContents("", nuExport.uExport.E_Form.vOverUi, this, true, e);
                e.HasMorePages = false;
            } catch (Exception ex) {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Closing runs FormClosing and FormClosed, which store the position and release the
        /// display image.
        /// </summary>
        private void mnuExit_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the overlay settings window, passing the main window.
        /// </summary>
        private void mnuSetupSettings_Click(System.Object sender, System.EventArgs e)
        {
            npOverSettings.pOverSettings.Showform(uMain.VUi);
        }

        private void btnSettings_Click(System.Object sender, System.EventArgs e)
        {
            this.mnuSetupSettings_Click(null, null);
        }

        /// <summary>
        /// Opens a topic of the application's help file; each help button or menu item names its
        /// own topic.
        /// </summary>
        private void mnuHelpControls_Click(System.Object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "overlay_controls.html");
        }

        private void mnuHelpWindow_Click(System.Object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "overlay_ui.html");
        }

        private void mnuHelpAlignment_Click(System.Object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "overlay_alignment.html");
        }
        /// <summary>
        /// Context-menu items reuse the menu and toolbar handlers, so the toolbar button checking
        /// in mnuOpen_Click and mnuSave_Click applies here too.
        /// </summary>
        private void cmsOpen_Click(System.Object sender, System.EventArgs e)
        {
            this.mnuOpen_Click(null, null);
        }

        private void cmsSave_Click(System.Object sender, System.EventArgs e)
        {
            this.mnuSave_Click(null, null);
        }

        private void cmsGetThermalImage_Click(System.Object sender, System.EventArgs e)
        {
            this.mnuSetupGetThermal_Click(null, null);
        }

        private void cmsGetVideoImage_Click(System.Object sender, System.EventArgs e)
        {
            this.mnuSetupGetVideo_Click(null, null);
        }

        /// <summary>
        /// Passes the inverse of the toolbar button's check state to pOverUi.SetIni_LargeImageSize.
        /// </summary>
        private void cmsLargeImageSize_Click(System.Object sender, System.EventArgs e)
        {
            pOverUi.SetIni_LargeImageSize(!this.btnLargeImageSize.Checked);
        }

        private void cmsUndo_Click(System.Object sender, System.EventArgs e)
        {
            this.btnUndo_Click(null, null);
        }

        private void cmsRedo_Click(System.Object sender, System.EventArgs e)
        {
            this.btnRedo_Click(null, null);
        }

        private void cmsSetUndoOverlay_Click(System.Object sender, System.EventArgs e)
        {
            this.btnSetUndoOverlay_Click(null, null);
        }
        private void mnuFileHelp_Click(System.Object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "overlay_ui.html#file");
        }

        private void mnuSetupHelp_Click(System.Object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "overlay_ui.html#setup");
        }

        private void btnFileHelp_Click(System.Object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "overlay_ui.html#file");
        }

        private void btnSetupHelp_Click(System.Object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "overlay_ui.html#setup");
        }

        private void btnZoomHelp_Click(System.Object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "overlay_ui.html#zoom");
        }

        private void btnRegionsHelp_Click(System.Object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "overlay_ui.html#regions");
        }

        private void btnAlignHelp_Click(System.Object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "overlay_ui.html#align");
        }

        private void btnFlipHelp_Click(System.Object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "overlay_ui.html#flip");
        }

        private void btnStatusHelp_Click(System.Object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "overlay_ui.html#status");
        }
        /// <summary>
        /// Accessors that let other modules read or set this form's controls. The panel handle is
        /// the window that SelectOverlayDisplayImage attaches the display to, as this form also
        /// does.
        /// </summary>
        public IntPtr IpanDisplay_Handle {
            get { return this.panDisplay.Handle; }
        }
        public string IlblFiletitle_Text {
            set { this.lblFiletitle.Text = value; }
        }
        public string IlblOverlaySize_Text {
            set { this.lblOverlaySize.Text = value; }
        }
        /// <summary>
        /// Keeps the settings toolbar button and the settings menu item checked together.
        /// </summary>
        public bool IbtnSettings_Checked {
            set { this.btnSettings.Checked = value; this.mnuSetupSettings.Checked = value; }
        }
        public bool IbtnManualAlign_Checked {
            set { this.btnManualAlign.Checked = value; }
        }
        public bool IbtnLargeImageSize_Checked {
            set { this.btnLargeImageSize.Checked = value; }
        }
        /// <summary>
        /// Panel width, 640 or 1280 after ResizeForm, is the width all zoom fitting in this form
        /// divides by.
        /// </summary>
        public int IpanDisplay_Width {
            get { return panDisplay.Width; }
        }
        public bool IcmsLargeImageSize_Checked {
            set { this.cmsLargeImageSize.Checked = value; }
        }
        #endregion
        #endregion

    }

}
