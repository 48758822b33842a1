namespace Ixromex.nvUi
{
    partial class vUi
    {
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblCursorTemp = new System.Windows.Forms.Label();
            this.panSlider = new CustomPanel.cusPanel();
            this.tstSliderPanel = new CustomToolStrip.cusToolStrip();
            this.tstPalette = new CustomToolStrip.cusToolStrip();
            this.btnSliderAuto = new System.Windows.Forms.Button();
            this.btnSliderFineAdjust = new System.Windows.Forms.Button();
            this.btnSliderCourseAdjust = new System.Windows.Forms.Button();
            this.chkAutoScaleEach = new System.Windows.Forms.CheckBox();
            this.chkScaleToRegion = new System.Windows.Forms.CheckBox();
            this.picSliderHi = new System.Windows.Forms.PictureBox();
            this.picSliderLow = new System.Windows.Forms.PictureBox();
            this.picSliderScale = new System.Windows.Forms.PictureBox();
            this.chkMoveTogether = new System.Windows.Forms.CheckBox();
            this.nudSliderMax = new System.Windows.Forms.NumericUpDown();
            this.nudSliderMin = new System.Windows.Forms.NumericUpDown();
            this.lblSliderMaxDefault = new System.Windows.Forms.Label();
            this.lblSliderMinDefault = new System.Windows.Forms.Label();
            this.btnRestoreSliderDefaults = new System.Windows.Forms.Button();
            this.btnSetSliderDefaults = new System.Windows.Forms.Button();
            this.panZoom = new CustomPanel.cusPanel();
            this.tstZoomPanel = new CustomToolStrip.cusToolStrip();
            this.tstZoom = new CustomToolStrip.cusToolStrip();
            this.panOverlay = new CustomPanel.cusPanel();
            this.tstPicPanel = new CustomToolStrip.cusToolStrip();
            this.btnShowOverlay = new System.Windows.Forms.Button();
            this.btnThermalOverlay = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.trbOverlayMax = new System.Windows.Forms.TrackBar();
            this.lblOverlayMax = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.trbOverlayMin = new System.Windows.Forms.TrackBar();
            this.lblOverlayMin = new System.Windows.Forms.Label();
            this.panSubtract = new CustomPanel.cusPanel();
            this.tstSubtractPanel = new CustomToolStrip.cusToolStrip();
            this.btnSubtractReference = new System.Windows.Forms.Button();
            this.btnSetReference = new System.Windows.Forms.Button();
            this.btnZeroReference = new System.Windows.Forms.Button();
            this.panSequence = new CustomPanel.cusPanel();
            this.tstSeqPanel = new CustomToolStrip.cusToolStrip();
            this.tstSequenceTools = new CustomToolStrip.cusToolStrip();
            this.lblSeqRecordCount = new System.Windows.Forms.Label();
            this.lblSeqRecordRate = new System.Windows.Forms.Label();
            this.lblSeqIndex = new System.Windows.Forms.Label();
            this.trbSeq = new System.Windows.Forms.TrackBar();
            this.staSeq = new System.Windows.Forms.StatusStrip();
            this.panRegion = new CustomPanel.cusPanel();
            this.tstRegPanel = new CustomToolStrip.cusToolStrip();
            this.tstRegAdvTools = new CustomToolStrip.cusToolStrip();
            this.tstRegionTools = new CustomToolStrip.cusToolStrip();
            this.dgvDataGrid = new System.Windows.Forms.DataGridView();
            this.panDisplay = new System.Windows.Forms.Panel();
            this.picPalette = new System.Windows.Forms.PictureBox();
            this.picPaletteScale = new System.Windows.Forms.PictureBox();
            this.staImage = new System.Windows.Forms.StatusStrip();
            this.lblMainImage = new System.Windows.Forms.Label();
            this.staMain = new System.Windows.Forms.StatusStrip();
            this.tstShortcuts = new CustomToolStrip.cusToolStrip();
            this.tstTop = new CustomToolStrip.cusToolStrip();
            this.mstMainMenu = new CustomMenuStrip.cusMenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportThermal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportVisual = new System.Windows.Forms.ToolStripMenuItem();
            this.sepFilePrint = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPrintThermal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintVisual = new System.Windows.Forms.ToolStripMenuItem();
            this.sepFileExit = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.sepSaveStartupSettings = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSaveStartupSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.sepUserPref = new System.Windows.Forms.ToolStripSeparator();
            this.mnuUserPreferences = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPasswordProtection = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShortcuts = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLargeImageSize = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNetwork = new System.Windows.Forms.ToolStripMenuItem();
            this.sepShowMessages = new System.Windows.Forms.ToolStripSeparator();
            this.mnuShowMessages = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowMsgGeni = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.sepBpr = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBpr = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLensCal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenImage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenImageAndPal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenImageFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.sepImageSave = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSaveImage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveProcessedImage = new System.Windows.Forms.ToolStripMenuItem();
            this.sepImageExport = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExportImage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportImageTemperature = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportImageRadiance = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportImageAndData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportScreenshot = new System.Windows.Forms.ToolStripMenuItem();
            this.sepImagePrint = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPrintImage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintPreviewImage = new System.Windows.Forms.ToolStripMenuItem();
            this.sepImageProcessing = new System.Windows.Forms.ToolStripSeparator();
            this.mnuImageProcessing = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSequence = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenSequence = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenSeqAndPal = new System.Windows.Forms.ToolStripMenuItem();
            this.sepSeqSave = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSaveSequence = new System.Windows.Forms.ToolStripMenuItem();
            this.sepSeqExport = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExportSeqMovie = new System.Windows.Forms.ToolStripMenuItem();
            this.sepInst = new System.Windows.Forms.ToolStripSeparator();
            this.mnuInst = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSeqRelays = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRegions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenRegions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveRegions = new System.Windows.Forms.ToolStripMenuItem();
            this.sepRegSettings = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRegSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRegInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.sepMeasure = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMeasure = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGraphs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLineProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHistogram = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStripChart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu3DView = new System.Windows.Forms.ToolStripMenuItem();
            this.sepCamSetup = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCamSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCamOperation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAtomSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAtomSDK = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCalL3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCalibration = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCalStation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPlanck = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChangeLens = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLensCoef = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLensCorrect = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHiddenSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNoise = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPerformance = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuJunction = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPemUi = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTestCode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEmiss = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEmissSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEmissTables = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTestSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuThermalStage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVideoCamera = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPosBlocks = new System.Windows.Forms.ToolStripMenuItem();
            this.sepNotes = new System.Windows.Forms.ToolStripSeparator();
            this.mnuNotes = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTesting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMc = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTestTools = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOverlay = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImageMean = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFeverScreening = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuScreeningSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuScreeningAdvSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuScreeningHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDisplayVisualVideo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDisplayViolationReview = new System.Windows.Forms.ToolStripMenuItem();
            this.sepHeightScale = new System.Windows.Forms.ToolStripSeparator();
            this.mnuShowHeightScale = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViolations = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenViolation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportViolation = new System.Windows.Forms.ToolStripMenuItem();
            this.sepViolationPrint = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPrintViolation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintPreviewViolation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpContents = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.sepHelpSDK = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHelpApi = new System.Windows.Forms.ToolStripMenuItem();
            this.sepHelpAbout = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsForm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsOpenImage = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSaveImge = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsCamCom = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsThermalCapture = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsQuickCapture = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsImageAvgEnable = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsAutoScale = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsPointer = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsLine = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsRectangle = new System.Windows.Forms.ToolStripMenuItem();
            this.lblThermalButtons = new System.Windows.Forms.ToolStripLabel();
            this.btnCamCom = new System.Windows.Forms.ToolStripButton();
            this.btnThermalCapture = new System.Windows.Forms.ToolStripButton();
            this.btnCloseShutter = new System.Windows.Forms.ToolStripButton();
            this.sepCamCom = new System.Windows.Forms.ToolStripSeparator();
            this.btnCamLinkInit = new System.Windows.Forms.ToolStripButton();
            this.btnCamLinkPower = new System.Windows.Forms.ToolStripButton();
            this.btnAtomSettings = new System.Windows.Forms.ToolStripButton();
            this.btnCameraHelp = new System.Windows.Forms.ToolStripButton();
            this.sepPemButtons = new System.Windows.Forms.ToolStripSeparator();
            this.lblPemButtons = new System.Windows.Forms.ToolStripLabel();
            this.cboPemType = new System.Windows.Forms.ToolStripComboBox();
            this.btnPemList = new System.Windows.Forms.ToolStripButton();
            this.cboPemIndex = new System.Windows.Forms.ToolStripComboBox();
            this.btnPemCapture = new System.Windows.Forms.ToolStripButton();
            this.btnPemSettings = new System.Windows.Forms.ToolStripButton();
            this.sepTouchupButtons = new System.Windows.Forms.ToolStripSeparator();
            this.lblTouchupButtons = new System.Windows.Forms.ToolStripLabel();
            this.btnTouchupEnable = new System.Windows.Forms.ToolStripButton();
            this.btnPerformTouchup = new System.Windows.Forms.ToolStripButton();
            this.sepUniformityButtons = new System.Windows.Forms.ToolStripSeparator();
            this.lblUniformityButtons = new System.Windows.Forms.ToolStripLabel();
            this.btnUnifCorrectSetup = new System.Windows.Forms.ToolStripButton();
            this.btnUnifCorrectEnable = new System.Windows.Forms.ToolStripButton();
            this.sepAveragingButtons = new System.Windows.Forms.ToolStripSeparator();
            this.lblAveragingButtons = new System.Windows.Forms.ToolStripLabel();
            this.btnImageAvgEnable = new System.Windows.Forms.ToolStripButton();
            this.cboImageAvgLevel = new System.Windows.Forms.ToolStripComboBox();
            this.sepLensButtons = new System.Windows.Forms.ToolStripSeparator();
            this.lblLensButtons = new System.Windows.Forms.ToolStripLabel();
            this.cboLens = new System.Windows.Forms.ToolStripComboBox();
            this.sepRangeButtons = new System.Windows.Forms.ToolStripSeparator();
            this.lblRangeButtons = new System.Windows.Forms.ToolStripLabel();
            this.cboRange = new System.Windows.Forms.ToolStripComboBox();
            this.lblSetupButtons = new System.Windows.Forms.ToolStripLabel();
            this.btnOpenSettings = new System.Windows.Forms.ToolStripButton();
            this.btnSaveSettings = new System.Windows.Forms.ToolStripButton();
            this.btnUserPreferences = new System.Windows.Forms.ToolStripButton();
            this.btnShortcuts = new System.Windows.Forms.ToolStripButton();
            this.btnLargeImageSize = new System.Windows.Forms.ToolStripButton();
            this.btnShowMessages = new System.Windows.Forms.ToolStripButton();
            this.btnShowMsgGeni = new System.Windows.Forms.ToolStripButton();
            this.btnProgramSetupHelp = new System.Windows.Forms.ToolStripButton();
            this.sepImageButtons = new System.Windows.Forms.ToolStripSeparator();
            this.lblImageButtons = new System.Windows.Forms.ToolStripLabel();
            this.btnOpenImage = new System.Windows.Forms.ToolStripButton();
            this.btnOpenImageFolder = new System.Windows.Forms.ToolStripButton();
            this.btnSaveImage = new System.Windows.Forms.ToolStripButton();
            this.btnImageProcessing = new System.Windows.Forms.ToolStripButton();
            this.btnImageHelp = new System.Windows.Forms.ToolStripButton();
            this.sepGraphButtons = new System.Windows.Forms.ToolStripSeparator();
            this.lblGraphButtons = new System.Windows.Forms.ToolStripLabel();
            this.btnLineProfile = new System.Windows.Forms.ToolStripButton();
            this.btnHistogram = new System.Windows.Forms.ToolStripButton();
            this.btnStripChart = new System.Windows.Forms.ToolStripButton();
            this.btn3DView = new System.Windows.Forms.ToolStripButton();
            this.btnGraphsHelp = new System.Windows.Forms.ToolStripButton();
            this.sepEmissButtons = new System.Windows.Forms.ToolStripSeparator();
            this.lblEmissButtons = new System.Windows.Forms.ToolStripLabel();
            this.btnEmissSettings = new System.Windows.Forms.ToolStripButton();
            this.btnEmissTables = new System.Windows.Forms.ToolStripButton();
            this.btnEmissHelp = new System.Windows.Forms.ToolStripButton();
            this.sepTestSetupButtons = new System.Windows.Forms.ToolStripSeparator();
            this.lblTestSetupButtons = new System.Windows.Forms.ToolStripLabel();
            this.btnStage = new System.Windows.Forms.ToolStripButton();
            this.btnPosBlocks = new System.Windows.Forms.ToolStripButton();
            this.btnThermalStage = new System.Windows.Forms.ToolStripButton();
            this.btnVideoCamera = new System.Windows.Forms.ToolStripButton();
            this.btnNotes = new System.Windows.Forms.ToolStripButton();
            this.sepTestingButtons = new System.Windows.Forms.ToolStripSeparator();
            this.lblTestingButtons = new System.Windows.Forms.ToolStripLabel();
            this.btnLit = new System.Windows.Forms.ToolStripButton();
            this.btnTmc = new System.Windows.Forms.ToolStripButton();
            this.sepTestToolsButton = new System.Windows.Forms.ToolStripSeparator();
            this.lblTestToolsButtons = new System.Windows.Forms.ToolStripLabel();
            this.btnOverlay = new System.Windows.Forms.ToolStripButton();
            this.btnImageMean = new System.Windows.Forms.ToolStripButton();
            this.sepScreeningButtons = new System.Windows.Forms.ToolStripSeparator();
            this.lblFeverScreeningButtons = new System.Windows.Forms.ToolStripLabel();
            this.btnScreeningSetup = new System.Windows.Forms.ToolStripButton();
            this.btnScreeningHistory = new System.Windows.Forms.ToolStripButton();
            this.btnDisplayVisualVideo = new System.Windows.Forms.ToolStripButton();
            this.btnShowViolationReview = new System.Windows.Forms.ToolStripButton();
            this.btnShowHeightScale = new System.Windows.Forms.ToolStripButton();
            this.sepHelpButtons = new System.Windows.Forms.ToolStripSeparator();
            this.btnHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel19 = new System.Windows.Forms.ToolStripLabel();
            this.btnSliderExpandCollapse = new System.Windows.Forms.ToolStripButton();
            this.btnPaletteHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel17 = new System.Windows.Forms.ToolStripLabel();
            this.btnZoomExpandCollapse = new System.Windows.Forms.ToolStripButton();
            this.btnZoomHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel16 = new System.Windows.Forms.ToolStripLabel();
            this.btnPicExpandCollapse = new System.Windows.Forms.ToolStripButton();
            this.btnOverlayHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel18 = new System.Windows.Forms.ToolStripLabel();
            this.btnSubExpandCollapse = new System.Windows.Forms.ToolStripButton();
            this.btnSubtractHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel15 = new System.Windows.Forms.ToolStripLabel();
            this.btnSeqExpandCollapse = new System.Windows.Forms.ToolStripButton();
            this.btnSequenceHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.btnRegExpandCollapse = new System.Windows.Forms.ToolStripButton();
            this.btnRegionHelp = new System.Windows.Forms.ToolStripButton();
            this.btnGray = new System.Windows.Forms.ToolStripButton();
            this.btnTemperature = new System.Windows.Forms.ToolStripButton();
            this.btnSpectrum = new System.Windows.Forms.ToolStripButton();
            this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.btnZoomOutFull = new System.Windows.Forms.ToolStripButton();
            this.btnPan = new System.Windows.Forms.ToolStripButton();
            this.btnCursorTemp = new System.Windows.Forms.ToolStripButton();
            this.lblZoomLevel = new System.Windows.Forms.ToolStripLabel();
            this.btnOpenSequence = new System.Windows.Forms.ToolStripButton();
            this.btnSaveSequence = new System.Windows.Forms.ToolStripButton();
            this.btnCreateSeqMovie = new System.Windows.Forms.ToolStripButton();
            this.sepInstButton = new System.Windows.Forms.ToolStripSeparator();
            this.btnInst = new System.Windows.Forms.ToolStripButton();
            this.btnSeqRelays = new System.Windows.Forms.ToolStripButton();
            this.sepSeqRecButtons = new System.Windows.Forms.ToolStripSeparator();
            this.lblSeqRecButtons = new System.Windows.Forms.ToolStripLabel();
            this.btnSeqRecord = new System.Windows.Forms.ToolStripButton();
            this.cboSeqRecordRate = new System.Windows.Forms.ToolStripComboBox();
            this.btnSeqAppend = new System.Windows.Forms.ToolStripButton();
            this.sepSeqRemoveButtons = new System.Windows.Forms.ToolStripSeparator();
            this.btnSeqRemoveImage = new System.Windows.Forms.ToolStripButton();
            this.btnSeqRemoveAll = new System.Windows.Forms.ToolStripButton();
            this.sepSeqPlayButtons = new System.Windows.Forms.ToolStripSeparator();
            this.lblSeqPlayButtons = new System.Windows.Forms.ToolStripLabel();
            this.cboSeqPlaySpeed = new System.Windows.Forms.ToolStripComboBox();
            this.btnSeqStart = new System.Windows.Forms.ToolStripButton();
            this.btnSeqReverseOne = new System.Windows.Forms.ToolStripButton();
            this.btnSeqReverse = new System.Windows.Forms.ToolStripButton();
            this.btnSeqStop = new System.Windows.Forms.ToolStripButton();
            this.btnSeqForward = new System.Windows.Forms.ToolStripButton();
            this.btnSeqForwardOne = new System.Windows.Forms.ToolStripButton();
            this.btnSeqEnd = new System.Windows.Forms.ToolStripButton();
            this.btnSeqContinuousPlay = new System.Windows.Forms.ToolStripButton();
            this.sepSeqCropButtons = new System.Windows.Forms.ToolStripSeparator();
            this.btnSeqCropLeft = new System.Windows.Forms.ToolStripButton();
            this.btnSeqCropRight = new System.Windows.Forms.ToolStripButton();
            this.btnSeqReduce = new System.Windows.Forms.ToolStripButton();
            this.btnRegSettings = new System.Windows.Forms.ToolStripButton();
            this.btnRegInfo = new System.Windows.Forms.ToolStripButton();
            this.btnMeasure = new System.Windows.Forms.ToolStripButton();
            this.sepRegSettingsButton = new System.Windows.Forms.ToolStripSeparator();
            this.btnShowCenter = new System.Windows.Forms.ToolStripButton();
            this.btnRegColorBlack = new System.Windows.Forms.ToolStripButton();
            this.sepShowScaleLegendButton = new System.Windows.Forms.ToolStripSeparator();
            this.btnShowScaleLegend = new System.Windows.Forms.ToolStripButton();
            this.sepRegMaxButton = new System.Windows.Forms.ToolStripSeparator();
            this.btnShowRegStats = new System.Windows.Forms.ToolStripButton();
            this.btnLocateRegMax = new System.Windows.Forms.ToolStripButton();
            this.btnOpenRegions = new System.Windows.Forms.ToolStripButton();
            this.btnSaveRegions = new System.Windows.Forms.ToolStripButton();
            this.sepRegPointerButton = new System.Windows.Forms.ToolStripSeparator();
            this.btnPointer = new System.Windows.Forms.ToolStripButton();
            this.sepRegPointButton = new System.Windows.Forms.ToolStripSeparator();
            this.btnPoint = new System.Windows.Forms.ToolStripButton();
            this.btnLine = new System.Windows.Forms.ToolStripButton();
            this.btnPolyline = new System.Windows.Forms.ToolStripButton();
            this.btnRectangle = new System.Windows.Forms.ToolStripButton();
            this.btnRectFullScreen = new System.Windows.Forms.ToolStripButton();
            this.btnEllipse = new System.Windows.Forms.ToolStripButton();
            this.btnPolygon = new System.Windows.Forms.ToolStripButton();
            this.sepRegMoveButtons = new System.Windows.Forms.ToolStripSeparator();
            this.btnMoveRegLeft = new System.Windows.Forms.ToolStripButton();
            this.btnMoveRegRight = new System.Windows.Forms.ToolStripButton();
            this.btnMoveRegUp = new System.Windows.Forms.ToolStripButton();
            this.btnMoveRegDown = new System.Windows.Forms.ToolStripButton();
            this.sepRegCutButton = new System.Windows.Forms.ToolStripSeparator();
            this.btnCutRegion = new System.Windows.Forms.ToolStripButton();
            this.btnCopyRegion = new System.Windows.Forms.ToolStripButton();
            this.btnPasteRegion = new System.Windows.Forms.ToolStripButton();
            this.sepRegDeleteButton = new System.Windows.Forms.ToolStripSeparator();
            this.btnDeleteRegion = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteAllRegions = new System.Windows.Forms.ToolStripButton();
            this.sepRegShiftButtons = new System.Windows.Forms.ToolStripSeparator();
            this.btnShiftRegionUp = new System.Windows.Forms.ToolStripButton();
            this.btnShiftRegionDown = new System.Windows.Forms.ToolStripButton();
            this.lblStatusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblProcRateLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblProcessingRate = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblDetLive = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblDetAvg = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblDetSlope = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblCalDetSlopeLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblCalDetSlope = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblCalDetCountLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblCalDetCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblRegSlopeLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblRegSlope = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblRegCountLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblRegCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel7 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblBayoLive = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel11 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblBayoAvg = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel12 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblBayoDetDelta = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblLicSerNumLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblLicSerNum = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblDebug0 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblDebug1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblDebug2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblDebug3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblImageFiletitle = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblImageDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblImageBackgroundTempLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblImageBackgroundTemp = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblSeqFiletitle = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel8 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblSeqDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel10 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblSeqBackgroundTemp = new System.Windows.Forms.ToolStripStatusLabel();
            this.imlExpandCollapse = new System.Windows.Forms.ImageList(this.components);
            this.imlOnOff = new System.Windows.Forms.ImageList(this.components);
            this.imlRecord = new System.Windows.Forms.ImageList(this.components);
            this.imlOnOffLarge = new System.Windows.Forms.ImageList(this.components);
            this.panSlider.SuspendLayout();
            this.tstSliderPanel.SuspendLayout();
            this.tstPalette.SuspendLayout();
            this.panZoom.SuspendLayout();
            this.tstZoomPanel.SuspendLayout();
            this.tstZoom.SuspendLayout();
            this.panOverlay.SuspendLayout();
            this.tstPicPanel.SuspendLayout();
            this.panSubtract.SuspendLayout();
            this.tstSubtractPanel.SuspendLayout();
            this.panSequence.SuspendLayout();
            this.tstSeqPanel.SuspendLayout();
            this.tstSequenceTools.SuspendLayout();
            this.staSeq.SuspendLayout();
            this.panRegion.SuspendLayout();
            this.tstRegPanel.SuspendLayout();
            this.tstRegAdvTools.SuspendLayout();
            this.tstRegionTools.SuspendLayout();
            this.staImage.SuspendLayout();
            this.staMain.SuspendLayout();
            this.tstShortcuts.SuspendLayout();
            this.tstTop.SuspendLayout();
            this.mstMainMenu.SuspendLayout();
            this.cmsForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSliderHi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSliderLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSliderScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSliderMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSliderMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOverlayMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOverlayMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbSeq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPalette)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPaletteScale)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCursorTemp
            // 
            this.lblCursorTemp.AutoSize = true;
            this.lblCursorTemp.BackColor = System.Drawing.Color.White;
            this.lblCursorTemp.Location = new System.Drawing.Point(5, 80);
            this.lblCursorTemp.Name = "lblCursorTemp";
            this.lblCursorTemp.Text = "";
            this.lblCursorTemp.Visible = false;
            // 
            // panSlider
            // 
            this.panSlider.Controls.Add(this.btnSliderAuto);
            this.panSlider.Controls.Add(this.btnSliderFineAdjust);
            this.panSlider.Controls.Add(this.btnSliderCourseAdjust);
            this.panSlider.Controls.Add(this.chkAutoScaleEach);
            this.panSlider.Controls.Add(this.chkScaleToRegion);
            this.panSlider.Controls.Add(this.picSliderHi);
            this.panSlider.Controls.Add(this.picSliderLow);
            this.panSlider.Controls.Add(this.picSliderScale);
            this.panSlider.Controls.Add(this.chkMoveTogether);
            this.panSlider.Controls.Add(this.nudSliderMax);
            this.panSlider.Controls.Add(this.nudSliderMin);
            this.panSlider.Controls.Add(this.lblSliderMaxDefault);
            this.panSlider.Controls.Add(this.lblSliderMinDefault);
            this.panSlider.Controls.Add(this.btnRestoreSliderDefaults);
            this.panSlider.Controls.Add(this.btnSetSliderDefaults);
            this.panSlider.Controls.Add(this.tstPalette);
            this.panSlider.Controls.Add(this.tstSliderPanel);
            this.panSlider.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panSlider.Location = new System.Drawing.Point(737, 80);
            this.panSlider.Size = new System.Drawing.Size(PANEL_SMALL_WIDTH, PANEL_MIN_HEIGHT);
            this.panSlider.Name = "panSlider";
            this.panSlider.MouseHover += new System.EventHandler(this.panSlider_MouseHover);
            this.panSlider.MouseLeave += new System.EventHandler(this.panSlider_MouseLeave);
            // 
            // tstSliderPanel
            // 
            this.tstSliderPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel19, this.btnSliderExpandCollapse, this.btnPaletteHelp});
            this.tstSliderPanel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstSliderPanel.ImageList = this.imlExpandCollapse;
            this.tstSliderPanel.Size = new System.Drawing.Size(148, 25);
            this.tstSliderPanel.Name = "tstSliderPanel";
            this.tstSliderPanel.MouseHover += new System.EventHandler(this.tstSliderPanel_MouseHover);
            // 
            // tstPalette
            // 
            this.tstPalette.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnGray, this.btnTemperature, this.btnSpectrum});
            this.tstPalette.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstPalette.Size = new System.Drawing.Size(148, 25);
            this.tstPalette.Name = "tstPalette";
            // 
            // btnSliderAuto
            // 
            this.btnSliderAuto.Location = new System.Drawing.Point(20, 60);
            this.btnSliderAuto.Size = new System.Drawing.Size(40, 23);
            this.btnSliderAuto.Name = "btnSliderAuto";
            this.btnSliderAuto.Text = "Auto";
            this.btnSliderAuto.Click += new System.EventHandler(this.btnSliderAuto_Click);
            // 
            // btnSliderFineAdjust
            // 
            this.btnSliderFineAdjust.Location = new System.Drawing.Point(65, 60);
            this.btnSliderFineAdjust.Size = new System.Drawing.Size(30, 23);
            this.btnSliderFineAdjust.Name = "btnSliderFineAdjust";
            this.btnSliderFineAdjust.Text = "In";
            this.btnSliderFineAdjust.Click += new System.EventHandler(this.btnSliderFineAdjust_Click);
            // 
            // btnSliderCourseAdjust
            // 
            this.btnSliderCourseAdjust.Location = new System.Drawing.Point(100, 60);
            this.btnSliderCourseAdjust.Size = new System.Drawing.Size(35, 23);
            this.btnSliderCourseAdjust.Name = "btnSliderCourseAdjust";
            this.btnSliderCourseAdjust.Text = "Out";
            this.btnSliderCourseAdjust.Click += new System.EventHandler(this.btnSliderCourseAdjust_Click);
            // 
            // chkAutoScaleEach
            // 
            this.chkAutoScaleEach.AutoCheck = false;
            this.chkAutoScaleEach.AutoSize = true;
            this.chkAutoScaleEach.Location = new System.Drawing.Point(20, 88);
            this.chkAutoScaleEach.Name = "chkAutoScaleEach";
            this.chkAutoScaleEach.Text = "Auto Scale Each";
            this.chkAutoScaleEach.Click += new System.EventHandler(this.chkAutoScaleEach_Click);
            // 
            // chkScaleToRegion
            // 
            this.chkScaleToRegion.AutoCheck = false;
            this.chkScaleToRegion.AutoSize = true;
            this.chkScaleToRegion.Location = new System.Drawing.Point(20, 110);
            this.chkScaleToRegion.Name = "chkScaleToRegion";
            this.chkScaleToRegion.Text = "Auto Scale Region";
            this.chkScaleToRegion.Click += new System.EventHandler(this.chkScaleToRegion_Click);
            // 
            // picSliderHi
            // 
            this.picSliderHi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSliderHi.Location = new System.Drawing.Point(20, 132);
            this.picSliderHi.Size = new System.Drawing.Size(40, 20);
            this.picSliderHi.Name = "picSliderHi";
            this.picSliderHi.TabStop = false;
            this.picSliderHi.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picSliderHi_MouseDown);
            this.picSliderHi.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picSliderHi_MouseMove);
            // 
            // picSliderLow
            // 
            this.picSliderLow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSliderLow.Location = new System.Drawing.Point(20, 340);
            this.picSliderLow.Size = new System.Drawing.Size(40, 20);
            this.picSliderLow.Name = "picSliderLow";
            this.picSliderLow.TabStop = false;
            this.picSliderLow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picSliderLow_MouseDown);
            this.picSliderLow.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picSliderLow_MouseMove);
            // 
            // picSliderScale
            // 
            this.picSliderScale.Location = new System.Drawing.Point(60, 142);
            this.picSliderScale.Size = new System.Drawing.Size(60, 218);
            this.picSliderScale.Name = "picSliderScale";
            this.picSliderScale.TabStop = false;
            // 
            // chkMoveTogether
            // 
            this.chkMoveTogether.AutoCheck = false;
            this.chkMoveTogether.AutoSize = true;
            this.chkMoveTogether.Location = new System.Drawing.Point(20, 375);
            this.chkMoveTogether.Name = "chkMoveTogether";
            this.chkMoveTogether.Text = "Move Together";
            this.chkMoveTogether.Click += new System.EventHandler(this.chkMoveTogether_Click);
            // 
            // nudSliderMax
            // 
            this.nudSliderMax.DecimalPlaces = 2;
            this.nudSliderMax.Location = new System.Drawing.Point(20, 397);
            this.nudSliderMax.Size = new System.Drawing.Size(60, 20);
            this.nudSliderMax.Minimum = new decimal(-100);
            this.nudSliderMax.Name = "nudSliderMax";
            this.nudSliderMax.ValueChanged += new System.EventHandler(this.nudSliderMax_ValueChanged);
            // 
            // nudSliderMin
            // 
            this.nudSliderMin.DecimalPlaces = 2;
            this.nudSliderMin.Location = new System.Drawing.Point(20, 422);
            this.nudSliderMin.Size = new System.Drawing.Size(60, 20);
            this.nudSliderMin.Minimum = new decimal(-100);
            this.nudSliderMin.Name = "nudSliderMin";
            this.nudSliderMin.ValueChanged += new System.EventHandler(this.nudSliderMin_ValueChanged);
            // 
            // lblSliderMaxDefault
            // 
            this.lblSliderMaxDefault.Location = new System.Drawing.Point(80, 399);
            this.lblSliderMaxDefault.Size = new System.Drawing.Size(50, 14);
            this.lblSliderMaxDefault.Name = "lblSliderMaxDefault";
            this.lblSliderMaxDefault.Text = "0.00";
            // 
            // lblSliderMinDefault
            // 
            this.lblSliderMinDefault.Location = new System.Drawing.Point(80, 424);
            this.lblSliderMinDefault.Size = new System.Drawing.Size(50, 14);
            this.lblSliderMinDefault.Name = "lblSliderMinDefault";
            this.lblSliderMinDefault.Text = "0.00";
            // 
            // btnRestoreSliderDefaults
            // 
            this.btnRestoreSliderDefaults.Location = new System.Drawing.Point(20, 447);
            this.btnRestoreSliderDefaults.Size = new System.Drawing.Size(60, 23);
            this.btnRestoreSliderDefaults.Name = "btnRestoreSliderDefaults";
            this.btnRestoreSliderDefaults.Text = "Restore";
            this.btnRestoreSliderDefaults.Click += new System.EventHandler(this.btnRestoreSliderDefaults_Click);
            // 
            // btnSetSliderDefaults
            // 
            this.btnSetSliderDefaults.Location = new System.Drawing.Point(85, 447);
            this.btnSetSliderDefaults.Size = new System.Drawing.Size(40, 23);
            this.btnSetSliderDefaults.Name = "btnSetSliderDefaults";
            this.btnSetSliderDefaults.Text = "Set";
            this.btnSetSliderDefaults.Click += new System.EventHandler(this.btnSetSliderDefaults_Click);
            // 
            // panZoom
            // 
            this.panZoom.Controls.Add(this.tstZoom);
            this.panZoom.Controls.Add(this.tstZoomPanel);
            this.panZoom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panZoom.Location = new System.Drawing.Point(737, 115);
            this.panZoom.Size = new System.Drawing.Size(PANEL_SMALL_WIDTH, PANEL_MIN_HEIGHT);
            this.panZoom.Name = "panZoom";
            this.panZoom.MouseHover += new System.EventHandler(this.panZoom_MouseHover);
            this.panZoom.MouseLeave += new System.EventHandler(this.panZoom_MouseLeave);
            // 
            // tstZoomPanel
            // 
            this.tstZoomPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel17, this.btnZoomExpandCollapse, this.btnZoomHelp});
            this.tstZoomPanel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstZoomPanel.ImageList = this.imlExpandCollapse;
            this.tstZoomPanel.Size = new System.Drawing.Size(148, 25);
            this.tstZoomPanel.Name = "tstZoomPanel";
            this.tstZoomPanel.MouseHover += new System.EventHandler(this.tstZoomPanel_MouseHover);
            // 
            // tstZoom
            // 
            this.tstZoom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnZoomIn, this.btnZoomOut, this.btnZoomOutFull, this.btnPan, this.btnCursorTemp,
            this.lblZoomLevel});
            this.tstZoom.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstZoom.Size = new System.Drawing.Size(148, 25);
            this.tstZoom.Name = "tstZoom";
            // 
            // panOverlay
            // 
            this.panOverlay.Controls.Add(this.btnShowOverlay);
            this.panOverlay.Controls.Add(this.btnThermalOverlay);
            this.panOverlay.Controls.Add(this.label2);
            this.panOverlay.Controls.Add(this.trbOverlayMax);
            this.panOverlay.Controls.Add(this.lblOverlayMax);
            this.panOverlay.Controls.Add(this.label4);
            this.panOverlay.Controls.Add(this.trbOverlayMin);
            this.panOverlay.Controls.Add(this.lblOverlayMin);
            this.panOverlay.Controls.Add(this.tstPicPanel);
            this.panOverlay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panOverlay.Location = new System.Drawing.Point(737, 150);
            this.panOverlay.Size = new System.Drawing.Size(PANEL_SMALL_WIDTH, PANEL_MIN_HEIGHT);
            this.panOverlay.Name = "panOverlay";
            this.panOverlay.MouseHover += new System.EventHandler(this.panOverlay_MouseHover);
            this.panOverlay.MouseLeave += new System.EventHandler(this.panOverlay_MouseLeave);
            // 
            // tstPicPanel
            // 
            this.tstPicPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel16, this.btnPicExpandCollapse, this.btnOverlayHelp});
            this.tstPicPanel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstPicPanel.ImageList = this.imlExpandCollapse;
            this.tstPicPanel.Size = new System.Drawing.Size(148, 25);
            this.tstPicPanel.Name = "tstPicPanel";
            this.tstPicPanel.MouseHover += new System.EventHandler(this.tstPicPanel_MouseHover);
            // 
            // btnShowOverlay
            // 
            this.btnShowOverlay.Location = new System.Drawing.Point(10, 35);
            this.btnShowOverlay.Size = new System.Drawing.Size(60, 30);
            this.btnShowOverlay.Name = "btnShowOverlay";
            this.btnShowOverlay.Text = "Show";
            this.btnShowOverlay.Click += new System.EventHandler(this.btnShowOverlay_Click);
            // 
            // btnThermalOverlay
            // 
            this.btnThermalOverlay.Location = new System.Drawing.Point(80, 35);
            this.btnThermalOverlay.Size = new System.Drawing.Size(60, 30);
            this.btnThermalOverlay.Name = "btnThermalOverlay";
            this.btnThermalOverlay.Text = "Thermal";
            this.btnThermalOverlay.Click += new System.EventHandler(this.btnThermalOverlay_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 80);
            this.label2.Name = "label2";
            this.label2.Text = "Max";
            // 
            // trbOverlayMax
            // 
            this.trbOverlayMax.Location = new System.Drawing.Point(35, 75);
            this.trbOverlayMax.Size = new System.Drawing.Size(80, 45);
            this.trbOverlayMax.Maximum = 100;
            this.trbOverlayMax.TickFrequency = 10;
            this.trbOverlayMax.Name = "trbOverlayMax";
            this.trbOverlayMax.ValueChanged += new System.EventHandler(this.trbOverlayMax_ValueChanged);
            // 
            // lblOverlayMax
            // 
            this.lblOverlayMax.AutoSize = true;
            this.lblOverlayMax.Location = new System.Drawing.Point(115, 80);
            this.lblOverlayMax.Name = "lblOverlayMax";
            this.lblOverlayMax.Text = "80";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 135);
            this.label4.Name = "label4";
            this.label4.Text = "Min";
            // 
            // trbOverlayMin
            // 
            this.trbOverlayMin.Location = new System.Drawing.Point(35, 130);
            this.trbOverlayMin.Size = new System.Drawing.Size(80, 45);
            this.trbOverlayMin.Maximum = 100;
            this.trbOverlayMin.TickFrequency = 10;
            this.trbOverlayMin.Name = "trbOverlayMin";
            this.trbOverlayMin.ValueChanged += new System.EventHandler(this.trbOverlayMin_ValueChanged);
            // 
            // lblOverlayMin
            // 
            this.lblOverlayMin.AutoSize = true;
            this.lblOverlayMin.Location = new System.Drawing.Point(115, 135);
            this.lblOverlayMin.Name = "lblOverlayMin";
            this.lblOverlayMin.Text = "20";
            // 
            // panSubtract
            // 
            this.panSubtract.Controls.Add(this.btnSubtractReference);
            this.panSubtract.Controls.Add(this.btnSetReference);
            this.panSubtract.Controls.Add(this.btnZeroReference);
            this.panSubtract.Controls.Add(this.tstSubtractPanel);
            this.panSubtract.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panSubtract.Location = new System.Drawing.Point(737, 185);
            this.panSubtract.Size = new System.Drawing.Size(PANEL_SMALL_WIDTH, PANEL_MIN_HEIGHT);
            this.panSubtract.Name = "panSubtract";
            this.panSubtract.MouseHover += new System.EventHandler(this.panSubtract_MouseHover);
            this.panSubtract.MouseLeave += new System.EventHandler(this.panSubtract_MouseLeave);
            // 
            // tstSubtractPanel
            // 
            this.tstSubtractPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel18, this.btnSubExpandCollapse, this.btnSubtractHelp});
            this.tstSubtractPanel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstSubtractPanel.ImageList = this.imlExpandCollapse;
            this.tstSubtractPanel.Size = new System.Drawing.Size(148, 25);
            this.tstSubtractPanel.Name = "tstSubtractPanel";
            this.tstSubtractPanel.MouseHover += new System.EventHandler(this.tstSubtractPanel_MouseHover);
            // 
            // btnSubtractReference
            // 
            this.btnSubtractReference.Location = new System.Drawing.Point(10, 35);
            this.btnSubtractReference.Size = new System.Drawing.Size(60, 30);
            this.btnSubtractReference.Name = "btnSubtractReference";
            this.btnSubtractReference.Text = "Subtract";
            this.btnSubtractReference.Click += new System.EventHandler(this.btnSubtractReference_Click);
            // 
            // btnSetReference
            // 
            this.btnSetReference.Location = new System.Drawing.Point(10, 75);
            this.btnSetReference.Size = new System.Drawing.Size(130, 25);
            this.btnSetReference.Name = "btnSetReference";
            this.btnSetReference.Text = "Set Reference";
            this.btnSetReference.Click += new System.EventHandler(this.btnSetReference_Click);
            // 
            // btnZeroReference
            // 
            this.btnZeroReference.Location = new System.Drawing.Point(10, 105);
            this.btnZeroReference.Size = new System.Drawing.Size(130, 25);
            this.btnZeroReference.Name = "btnZeroReference";
            this.btnZeroReference.Text = "Zero Reference";
            this.btnZeroReference.Click += new System.EventHandler(this.btnZeroReference_Click);
            // 
            // panSequence
            // 
            this.panSequence.Controls.Add(this.lblSeqRecordCount);
            this.panSequence.Controls.Add(this.lblSeqRecordRate);
            this.panSequence.Controls.Add(this.lblSeqIndex);
            this.panSequence.Controls.Add(this.trbSeq);
            this.panSequence.Controls.Add(this.staSeq);
            this.panSequence.Controls.Add(this.tstSequenceTools);
            this.panSequence.Controls.Add(this.tstSeqPanel);
            this.panSequence.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panSequence.Location = new System.Drawing.Point(5, 592);
            this.panSequence.Size = new System.Drawing.Size(PANEL_LARGE_WIDTH, PANEL_MIN_HEIGHT);
            this.panSequence.Name = "panSequence";
            this.panSequence.MouseHover += new System.EventHandler(this.panSequence_MouseHover);
            this.panSequence.MouseLeave += new System.EventHandler(this.panSequence_MouseLeave);
            // 
            // tstSeqPanel
            // 
            this.tstSeqPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel15, this.btnSeqExpandCollapse, this.btnSequenceHelp});
            this.tstSeqPanel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstSeqPanel.ImageList = this.imlExpandCollapse;
            this.tstSeqPanel.Size = new System.Drawing.Size(713, 25);
            this.tstSeqPanel.Name = "tstSeqPanel";
            this.tstSeqPanel.MouseHover += new System.EventHandler(this.tstSeqPanel_MouseHover);
            // 
            // tstSequenceTools
            // 
            this.tstSequenceTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnOpenSequence, this.btnSaveSequence, this.btnCreateSeqMovie, this.sepInstButton, this.btnInst,
            this.btnSeqRelays, this.sepSeqRecButtons, this.lblSeqRecButtons, this.btnSeqRecord, this.cboSeqRecordRate,
            this.btnSeqAppend, this.sepSeqRemoveButtons, this.btnSeqRemoveImage, this.btnSeqRemoveAll, this.sepSeqPlayButtons,
            this.lblSeqPlayButtons, this.cboSeqPlaySpeed, this.btnSeqStart, this.btnSeqReverseOne, this.btnSeqReverse,
            this.btnSeqStop, this.btnSeqForward, this.btnSeqForwardOne, this.btnSeqEnd, this.btnSeqContinuousPlay,
            this.sepSeqCropButtons, this.btnSeqCropLeft, this.btnSeqCropRight, this.btnSeqReduce});
            this.tstSequenceTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstSequenceTools.Size = new System.Drawing.Size(713, 25);
            this.tstSequenceTools.Name = "tstSequenceTools";
            // 
            // lblSeqRecordCount
            // 
            this.lblSeqRecordCount.AutoSize = true;
            this.lblSeqRecordCount.Location = new System.Drawing.Point(5, 60);
            this.lblSeqRecordCount.Name = "lblSeqRecordCount";
            this.lblSeqRecordCount.Text = "0";
            // 
            // lblSeqRecordRate
            // 
            this.lblSeqRecordRate.AutoSize = true;
            this.lblSeqRecordRate.Location = new System.Drawing.Point(60, 60);
            this.lblSeqRecordRate.Name = "lblSeqRecordRate";
            this.lblSeqRecordRate.Text = "";
            // 
            // lblSeqIndex
            // 
            this.lblSeqIndex.AutoSize = true;
            this.lblSeqIndex.Location = new System.Drawing.Point(160, 60);
            this.lblSeqIndex.Name = "lblSeqIndex";
            this.lblSeqIndex.Text = "0";
            // 
            // trbSeq
            // 
            this.trbSeq.Location = new System.Drawing.Point(5, 75);
            this.trbSeq.Size = new System.Drawing.Size(705, 44);
            this.trbSeq.Name = "trbSeq";
            this.trbSeq.Scroll += new System.EventHandler(this.trbSeq_Scroll);
            this.trbSeq.ValueChanged += new System.EventHandler(this.trbSeq_ValueChanged);
            // 
            // staSeq
            // 
            this.staSeq.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel5, this.lblSeqFiletitle, this.toolStripStatusLabel8, this.lblSeqDate, this.toolStripStatusLabel10,
            this.lblSeqBackgroundTemp});
            this.staSeq.Dock = System.Windows.Forms.DockStyle.None;
            this.staSeq.Location = new System.Drawing.Point(10, 114);
            this.staSeq.Size = new System.Drawing.Size(695, 22);
            this.staSeq.SizingGrip = false;
            this.staSeq.Name = "staSeq";
            // 
            // panRegion
            // 
            this.panRegion.Controls.Add(this.dgvDataGrid);
            this.panRegion.Controls.Add(this.tstRegionTools);
            this.panRegion.Controls.Add(this.tstRegAdvTools);
            this.panRegion.Controls.Add(this.tstRegPanel);
            this.panRegion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panRegion.Location = new System.Drawing.Point(5, 627);
            this.panRegion.Size = new System.Drawing.Size(PANEL_LARGE_WIDTH, PANEL_MIN_HEIGHT);
            this.panRegion.Name = "panRegion";
            this.panRegion.MouseHover += new System.EventHandler(this.panRegion_MouseHover);
            this.panRegion.MouseLeave += new System.EventHandler(this.panRegion_MouseLeave);
            // 
            // tstRegPanel
            // 
            this.tstRegPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel6, this.btnRegExpandCollapse, this.btnRegionHelp});
            this.tstRegPanel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstRegPanel.ImageList = this.imlExpandCollapse;
            this.tstRegPanel.Size = new System.Drawing.Size(713, 25);
            this.tstRegPanel.Name = "tstRegPanel";
            this.tstRegPanel.MouseHover += new System.EventHandler(this.tstRegPanel_MouseHover);
            // 
            // tstRegAdvTools
            // 
            this.tstRegAdvTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRegSettings, this.btnRegInfo, this.btnMeasure, this.sepRegSettingsButton, this.btnShowCenter,
            this.btnRegColorBlack, this.sepShowScaleLegendButton, this.btnShowScaleLegend, this.sepRegMaxButton, this.btnShowRegStats,
            this.btnLocateRegMax});
            this.tstRegAdvTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstRegAdvTools.Size = new System.Drawing.Size(713, 25);
            this.tstRegAdvTools.Name = "tstRegAdvTools";
            // 
            // tstRegionTools
            // 
            this.tstRegionTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnOpenRegions, this.btnSaveRegions, this.sepRegPointerButton, this.btnPointer, this.sepRegPointButton,
            this.btnPoint, this.btnLine, this.btnPolyline, this.btnRectangle, this.btnRectFullScreen,
            this.btnEllipse, this.btnPolygon, this.sepRegMoveButtons, this.btnMoveRegLeft, this.btnMoveRegRight,
            this.btnMoveRegUp, this.btnMoveRegDown, this.sepRegCutButton, this.btnCutRegion, this.btnCopyRegion,
            this.btnPasteRegion, this.sepRegDeleteButton, this.btnDeleteRegion, this.btnDeleteAllRegions, this.sepRegShiftButtons,
            this.btnShiftRegionUp, this.btnShiftRegionDown});
            this.tstRegionTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstRegionTools.Size = new System.Drawing.Size(713, 25);
            this.tstRegionTools.Name = "tstRegionTools";
            // 
            // dgvDataGrid
            // 
            this.dgvDataGrid.AllowUserToAddRows = false;
            this.dgvDataGrid.AllowUserToDeleteRows = false;
            this.dgvDataGrid.ColumnCount = DATA_GRID_COLUMNS;
            this.dgvDataGrid.Columns[0].HeaderText = "#";
            this.dgvDataGrid.Columns[1].HeaderText = "Name";
            this.dgvDataGrid.Columns[2].HeaderText = "High Limit";
            this.dgvDataGrid.Columns[3].HeaderText = "Low Limit";
            this.dgvDataGrid.Columns[4].HeaderText = "Emissivity";
            this.dgvDataGrid.Columns[5].HeaderText = "Area";
            this.dgvDataGrid.Columns[6].HeaderText = "Max";
            this.dgvDataGrid.Columns[7].HeaderText = "Min";
            this.dgvDataGrid.Columns[8].HeaderText = "Mean";
            this.dgvDataGrid.Location = new System.Drawing.Point(10, 85);
            this.dgvDataGrid.Size = new System.Drawing.Size(695, 195);
            this.dgvDataGrid.MultiSelect = false;
            this.dgvDataGrid.Name = "dgvDataGrid";
            this.dgvDataGrid.ReadOnly = true;
            this.dgvDataGrid.RowCount = Ixromex.nuGraphics.uGraphics.MAX_REGIONS;
            this.dgvDataGrid.RowHeadersVisible = false;
            this.dgvDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDataGrid.SelectionChanged += new System.EventHandler(this.dgvDataGrid_SelectionChanged);
            this.dgvDataGrid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDataGrid_ColumnHeaderMouseClick);
            this.dgvDataGrid.DoubleClick += new System.EventHandler(this.dgvDataGrid_DoubleClick);
            this.dgvDataGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDataGrid_KeyDown);
            // 
            // panDisplay
            // 
            this.panDisplay.BackColor = System.Drawing.Color.Black;
            this.panDisplay.ContextMenuStrip = this.cmsForm;
            this.panDisplay.Location = new System.Drawing.Point(5, 80);
            this.panDisplay.Size = new System.Drawing.Size(640, 480);
            this.panDisplay.Name = "panDisplay";
            this.panDisplay.MouseEnter += new System.EventHandler(this.panDisplay_MouseEnter);
            this.panDisplay.MouseLeave += new System.EventHandler(this.panDisplay_MouseLeave);
            this.panDisplay.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.panDisplay_PreviewKeyDown);
            this.panDisplay.Click += new System.EventHandler(this.panDisplay_Click);
            this.panDisplay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panDisplay_MouseDown);
            this.panDisplay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panDisplay_MouseUp);
            this.panDisplay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panDisplay_MouseMove);
            // 
            // picPalette
            // 
            this.picPalette.Location = new System.Drawing.Point(650, 80);
            this.picPalette.Size = new System.Drawing.Size(17, 480);
            this.picPalette.Name = "picPalette";
            this.picPalette.TabStop = false;
            // 
            // picPaletteScale
            // 
            this.picPaletteScale.Location = new System.Drawing.Point(672, 80);
            this.picPaletteScale.Size = new System.Drawing.Size(60, 480);
            this.picPaletteScale.Name = "picPaletteScale";
            this.picPaletteScale.TabStop = false;
            // 
            // staImage
            // 
            this.staImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel4, this.lblImageFiletitle, this.toolStripStatusLabel6, this.lblImageDate, this.lblImageBackgroundTempLabel,
            this.lblImageBackgroundTemp});
            this.staImage.Dock = System.Windows.Forms.DockStyle.None;
            this.staImage.Location = new System.Drawing.Point(5, 560);
            this.staImage.Size = new System.Drawing.Size(640, 22);
            this.staImage.SizingGrip = false;
            this.staImage.Name = "staImage";
            // 
            // lblMainImage
            // 
            this.lblMainImage.AutoSize = true;
            this.lblMainImage.Location = new System.Drawing.Point(5, 65);
            this.lblMainImage.Name = "lblMainImage";
            this.lblMainImage.Text = "Main Image";
            this.lblMainImage.Visible = false;
            // 
            // staMain
            // 
            this.staMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatusInfo, this.lblProcRateLabel, this.lblProcessingRate, this.toolStripStatusLabel1, this.lblDetLive,
            this.toolStripStatusLabel2, this.lblDetAvg, this.toolStripStatusLabel3, this.lblDetSlope, this.lblCalDetSlopeLabel,
            this.lblCalDetSlope, this.lblCalDetCountLabel, this.lblCalDetCount, this.lblRegSlopeLabel, this.lblRegSlope,
            this.lblRegCountLabel, this.lblRegCount, this.toolStripStatusLabel7, this.lblBayoLive, this.toolStripStatusLabel11,
            this.lblBayoAvg, this.toolStripStatusLabel12, this.lblBayoDetDelta, this.lblLicSerNumLabel, this.lblLicSerNum,
            this.lblDebug0, this.lblDebug1, this.lblDebug2, this.lblDebug3});
            this.staMain.Name = "staMain";
            // 
            // tstShortcuts
            // 
            this.tstShortcuts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblSetupButtons, this.btnOpenSettings, this.btnSaveSettings, this.btnUserPreferences, this.btnShortcuts,
            this.btnLargeImageSize, this.btnShowMessages, this.btnShowMsgGeni, this.btnProgramSetupHelp, this.sepImageButtons,
            this.lblImageButtons, this.btnOpenImage, this.btnOpenImageFolder, this.btnSaveImage, this.btnImageProcessing,
            this.btnImageHelp, this.sepGraphButtons, this.lblGraphButtons, this.btnLineProfile, this.btnHistogram,
            this.btnStripChart, this.btn3DView, this.btnGraphsHelp, this.sepEmissButtons, this.lblEmissButtons,
            this.btnEmissSettings, this.btnEmissTables, this.btnEmissHelp, this.sepTestSetupButtons, this.lblTestSetupButtons,
            this.btnStage, this.btnPosBlocks, this.btnThermalStage, this.btnVideoCamera, this.btnNotes,
            this.sepTestingButtons, this.lblTestingButtons, this.btnLit, this.btnTmc, this.sepTestToolsButton,
            this.lblTestToolsButtons, this.btnOverlay, this.btnImageMean, this.sepScreeningButtons, this.lblFeverScreeningButtons,
            this.btnScreeningSetup, this.btnScreeningHistory, this.btnDisplayVisualVideo, this.btnShowViolationReview, this.btnShowHeightScale,
            this.sepHelpButtons, this.btnHelp});
            this.tstShortcuts.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstShortcuts.Name = "tstShortcuts";
            // 
            // tstTop
            // 
            this.tstTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblThermalButtons, this.btnCamCom, this.btnThermalCapture, this.btnCloseShutter, this.sepCamCom,
            this.btnCamLinkInit, this.btnCamLinkPower, this.btnAtomSettings, this.btnCameraHelp, this.sepPemButtons,
            this.lblPemButtons, this.cboPemType, this.btnPemList, this.cboPemIndex, this.btnPemCapture,
            this.btnPemSettings, this.sepTouchupButtons, this.lblTouchupButtons, this.btnTouchupEnable, this.btnPerformTouchup,
            this.sepUniformityButtons, this.lblUniformityButtons, this.btnUnifCorrectSetup, this.btnUnifCorrectEnable, this.sepAveragingButtons,
            this.lblAveragingButtons, this.btnImageAvgEnable, this.cboImageAvgLevel, this.sepLensButtons, this.lblLensButtons,
            this.cboLens, this.sepRangeButtons, this.lblRangeButtons, this.cboRange});
            this.tstTop.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstTop.Name = "tstTop";
            // 
            // mstMainMenu
            // 
            this.mstMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile, this.mnuSetup, this.mnuImage, this.mnuSequence, this.mnuRegions,
            this.mnuGraphs, this.mnuEmiss, this.mnuTestSetup, this.mnuTesting, this.mnuTestTools,
            this.mnuFeverScreening, this.mnuViolations, this.mnuHelp});
            this.mstMainMenu.Name = "mstMainMenu";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExportThermal, this.mnuExportVisual, this.sepFilePrint, this.mnuPrintThermal, this.mnuPrintVisual,
            this.sepFileExit, this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Text = "&File";
            // 
            // mnuExportThermal
            // 
            this.mnuExportThermal.Name = "mnuExportThermal";
            this.mnuExportThermal.Text = "Export Thermal";
            this.mnuExportThermal.Click += new System.EventHandler(this.mnuExportThermal_Click);
            // 
            // mnuExportVisual
            // 
            this.mnuExportVisual.Name = "mnuExportVisual";
            this.mnuExportVisual.Text = "Export Visual";
            this.mnuExportVisual.Click += new System.EventHandler(this.mnuExportVisual_Click);
            // 
            // sepFilePrint
            // 
            this.sepFilePrint.Name = "sepFilePrint";
            // 
            // mnuPrintThermal
            // 
            this.mnuPrintThermal.Name = "mnuPrintThermal";
            this.mnuPrintThermal.Text = "Print Thermal";
            this.mnuPrintThermal.Click += new System.EventHandler(this.mnuPrintThermal_Click);
            // 
            // mnuPrintVisual
            // 
            this.mnuPrintVisual.Name = "mnuPrintVisual";
            this.mnuPrintVisual.Text = "Print Visual";
            this.mnuPrintVisual.Click += new System.EventHandler(this.mnuPrintVisual_Click);
            // 
            // sepFileExit
            // 
            this.sepFileExit.Name = "sepFileExit";
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuSetup
            // 
            this.mnuSetup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpenSettings, this.mnuSaveSettings, this.sepSaveStartupSettings, this.mnuSaveStartupSettings, this.sepUserPref,
            this.mnuUserPreferences, this.mnuPasswordProtection, this.mnuShortcuts, this.mnuLargeImageSize, this.mnuNetwork,
            this.sepShowMessages, this.mnuShowMessages, this.mnuShowMsgGeni, this.mnuStatus, this.sepBpr,
            this.mnuBpr, this.mnuLensCal, this.sepCamSetup, this.mnuCamSetup, this.mnuCamOperation, this.mnuAtomSetup, this.mnuAtomSDK, this.mnuCalL3, this.mnuCalibration, this.mnuCalStation, this.mnuPlanck, this.mnuChangeLens, this.mnuLensCoef, this.mnuLensCorrect, this.mnuHiddenSettings});
            this.mnuSetup.Name = "mnuSetup";
            this.mnuSetup.Text = "Set&up";
            // 
            // mnuOpenSettings
            // 
            this.mnuOpenSettings.Name = "mnuOpenSettings";
            this.mnuOpenSettings.Text = "Open Settings";
            this.mnuOpenSettings.Click += new System.EventHandler(this.mnuOpenSettings_Click);
            // 
            // mnuSaveSettings
            // 
            this.mnuSaveSettings.Name = "mnuSaveSettings";
            this.mnuSaveSettings.Text = "Save Settings";
            this.mnuSaveSettings.Click += new System.EventHandler(this.mnuSaveSettings_Click);
            // 
            // sepSaveStartupSettings
            // 
            this.sepSaveStartupSettings.Name = "sepSaveStartupSettings";
            // 
            // mnuSaveStartupSettings
            // 
            this.mnuSaveStartupSettings.Name = "mnuSaveStartupSettings";
            this.mnuSaveStartupSettings.Text = "Save Startup Settings";
            this.mnuSaveStartupSettings.Click += new System.EventHandler(this.mnuSaveStartupSettings_Click);
            // 
            // sepUserPref
            // 
            this.sepUserPref.Name = "sepUserPref";
            // 
            // mnuUserPreferences
            // 
            this.mnuUserPreferences.Name = "mnuUserPreferences";
            this.mnuUserPreferences.Text = "User Preferences";
            this.mnuUserPreferences.Click += new System.EventHandler(this.mnuUserPreferences_Click);
            // 
            // mnuPasswordProtection
            // 
            this.mnuPasswordProtection.Name = "mnuPasswordProtection";
            this.mnuPasswordProtection.Text = "Password Protection";
            this.mnuPasswordProtection.Click += new System.EventHandler(this.mnuPasswordProtection_Click);
            // 
            // mnuShortcuts
            // 
            this.mnuShortcuts.Name = "mnuShortcuts";
            this.mnuShortcuts.Text = "Shortcuts";
            this.mnuShortcuts.Click += new System.EventHandler(this.mnuShortcuts_Click);
            // 
            // mnuLargeImageSize
            // 
            this.mnuLargeImageSize.Name = "mnuLargeImageSize";
            this.mnuLargeImageSize.Text = "Large Image Size";
            this.mnuLargeImageSize.Click += new System.EventHandler(this.mnuLargeImageSize_Click);
            // 
            // mnuNetwork
            // 
            this.mnuNetwork.Name = "mnuNetwork";
            this.mnuNetwork.Text = "Network";
            this.mnuNetwork.Click += new System.EventHandler(this.mnuNetwork_Click);
            // 
            // sepShowMessages
            // 
            this.sepShowMessages.Name = "sepShowMessages";
            // 
            // mnuShowMessages
            // 
            this.mnuShowMessages.Name = "mnuShowMessages";
            this.mnuShowMessages.Text = "Show Messages";
            this.mnuShowMessages.Click += new System.EventHandler(this.mnuShowMessages_Click);
            // 
            // mnuShowMsgGeni
            // 
            this.mnuShowMsgGeni.Name = "mnuShowMsgGeni";
            this.mnuShowMsgGeni.Text = "Show GenICam Messages";
            this.mnuShowMsgGeni.Click += new System.EventHandler(this.mnuShowMsgGeni_Click);
            // 
            // mnuStatus
            // 
            this.mnuStatus.Name = "mnuStatus";
            this.mnuStatus.Text = "Status";
            this.mnuStatus.Click += new System.EventHandler(this.mnuStatus_Click);
            // 
            // sepBpr
            // 
            this.sepBpr.Name = "sepBpr";
            // 
            // mnuBpr
            // 
            this.mnuBpr.Name = "mnuBpr";
            this.mnuBpr.Text = "Bad Pixel Replacement";
            this.mnuBpr.Click += new System.EventHandler(this.mnuBpr_Click);
            // 
            // mnuLensCal
            // 
            this.mnuLensCal.Name = "mnuLensCal";
            this.mnuLensCal.Text = "Lens Calibration";
            this.mnuLensCal.Click += new System.EventHandler(this.mnuLensCal_Click);
            // 
            // mnuImage
            // 
            this.mnuImage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpenImage, this.mnuOpenImageAndPal, this.mnuOpenImageFolder, this.sepImageSave, this.mnuSaveImage,
            this.mnuSaveProcessedImage, this.sepImageExport, this.mnuExportImage, this.mnuExportImageTemperature, this.mnuExportImageRadiance,
            this.mnuExportImageAndData, this.mnuExportScreenshot, this.sepImagePrint, this.mnuPrintImage, this.mnuPrintPreviewImage,
            this.sepImageProcessing, this.mnuImageProcessing});
            this.mnuImage.Name = "mnuImage";
            this.mnuImage.Text = "&Image";
            // 
            // mnuOpenImage
            // 
            this.mnuOpenImage.Name = "mnuOpenImage";
            this.mnuOpenImage.Text = "Open Image";
            this.mnuOpenImage.Click += new System.EventHandler(this.mnuOpenImage_Click);
            // 
            // mnuOpenImageAndPal
            // 
            this.mnuOpenImageAndPal.Name = "mnuOpenImageAndPal";
            this.mnuOpenImageAndPal.Text = "Open Image And Palette";
            this.mnuOpenImageAndPal.Click += new System.EventHandler(this.mnuOpenImageAndPal_Click);
            // 
            // mnuOpenImageFolder
            // 
            this.mnuOpenImageFolder.Name = "mnuOpenImageFolder";
            this.mnuOpenImageFolder.Text = "Open Image Folder";
            this.mnuOpenImageFolder.Click += new System.EventHandler(this.mnuOpenImageFolder_Click);
            // 
            // sepImageSave
            // 
            this.sepImageSave.Name = "sepImageSave";
            // 
            // mnuSaveImage
            // 
            this.mnuSaveImage.Name = "mnuSaveImage";
            this.mnuSaveImage.Text = "Save Image";
            this.mnuSaveImage.Click += new System.EventHandler(this.mnuSaveImage_Click);
            // 
            // mnuSaveProcessedImage
            // 
            this.mnuSaveProcessedImage.Name = "mnuSaveProcessedImage";
            this.mnuSaveProcessedImage.Text = "Save Processed Image";
            this.mnuSaveProcessedImage.Click += new System.EventHandler(this.mnuSaveProcessedImage_Click);
            // 
            // sepImageExport
            // 
            this.sepImageExport.Name = "sepImageExport";
            // 
            // mnuExportImage
            // 
            this.mnuExportImage.Name = "mnuExportImage";
            this.mnuExportImage.Text = "Export Image";
            this.mnuExportImage.Click += new System.EventHandler(this.mnuExportImage_Click);
            // 
            // mnuExportImageTemperature
            // 
            this.mnuExportImageTemperature.Name = "mnuExportImageTemperature";
            this.mnuExportImageTemperature.Text = "Export Image Temperature";
            this.mnuExportImageTemperature.Click += new System.EventHandler(this.mnuExportImageTemperature_Click);
            // 
            // mnuExportImageRadiance
            // 
            this.mnuExportImageRadiance.Name = "mnuExportImageRadiance";
            this.mnuExportImageRadiance.Text = "Export Image Radiance";
            this.mnuExportImageRadiance.Click += new System.EventHandler(this.mnuExportImageRadiance_Click);
            // 
            // mnuExportImageAndData
            // 
            this.mnuExportImageAndData.Name = "mnuExportImageAndData";
            this.mnuExportImageAndData.Text = "Export Image And Data";
            this.mnuExportImageAndData.Click += new System.EventHandler(this.mnuExportImageAndData_Click);
            // 
            // mnuExportScreenshot
            // 
            this.mnuExportScreenshot.Name = "mnuExportScreenshot";
            this.mnuExportScreenshot.Text = "Export Screenshot";
            this.mnuExportScreenshot.Click += new System.EventHandler(this.mnuExportScreenshot_Click);
            // 
            // sepImagePrint
            // 
            this.sepImagePrint.Name = "sepImagePrint";
            // 
            // mnuPrintImage
            // 
            this.mnuPrintImage.Name = "mnuPrintImage";
            this.mnuPrintImage.Text = "Print Image";
            this.mnuPrintImage.Click += new System.EventHandler(this.mnuPrintImage_Click);
            // 
            // mnuPrintPreviewImage
            // 
            this.mnuPrintPreviewImage.Name = "mnuPrintPreviewImage";
            this.mnuPrintPreviewImage.Text = "Print Preview Image";
            this.mnuPrintPreviewImage.Click += new System.EventHandler(this.mnuPrintPreviewImage_Click);
            // 
            // sepImageProcessing
            // 
            this.sepImageProcessing.Name = "sepImageProcessing";
            // 
            // mnuImageProcessing
            // 
            this.mnuImageProcessing.Name = "mnuImageProcessing";
            this.mnuImageProcessing.Text = "Image Processing";
            this.mnuImageProcessing.Click += new System.EventHandler(this.mnuImageProcessing_Click);
            // 
            // mnuSequence
            // 
            this.mnuSequence.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpenSequence, this.mnuOpenSeqAndPal, this.sepSeqSave, this.mnuSaveSequence, this.sepSeqExport,
            this.mnuExportSeqMovie, this.sepInst, this.mnuInst, this.mnuSeqRelays});
            this.mnuSequence.Name = "mnuSequence";
            this.mnuSequence.Text = "&Sequence";
            // 
            // mnuOpenSequence
            // 
            this.mnuOpenSequence.Name = "mnuOpenSequence";
            this.mnuOpenSequence.Text = "Open Sequence";
            this.mnuOpenSequence.Click += new System.EventHandler(this.mnuOpenSequence_Click);
            // 
            // mnuOpenSeqAndPal
            // 
            this.mnuOpenSeqAndPal.Name = "mnuOpenSeqAndPal";
            this.mnuOpenSeqAndPal.Text = "Open Sequence And Palette";
            this.mnuOpenSeqAndPal.Click += new System.EventHandler(this.mnuOpenSeqAndPal_Click);
            // 
            // sepSeqSave
            // 
            this.sepSeqSave.Name = "sepSeqSave";
            // 
            // mnuSaveSequence
            // 
            this.mnuSaveSequence.Name = "mnuSaveSequence";
            this.mnuSaveSequence.Text = "Save Sequence";
            this.mnuSaveSequence.Click += new System.EventHandler(this.mnuSaveSequence_Click);
            // 
            // sepSeqExport
            // 
            this.sepSeqExport.Name = "sepSeqExport";
            // 
            // mnuExportSeqMovie
            // 
            this.mnuExportSeqMovie.Name = "mnuExportSeqMovie";
            this.mnuExportSeqMovie.Text = "Export Sequence Movie";
            this.mnuExportSeqMovie.Click += new System.EventHandler(this.mnuExportSeqMovie_Click);
            // 
            // sepInst
            // 
            this.sepInst.Name = "sepInst";
            // 
            // mnuInst
            // 
            this.mnuInst.Name = "mnuInst";
            this.mnuInst.Text = "Instruments";
            this.mnuInst.Click += new System.EventHandler(this.mnuInst_Click);
            // 
            // mnuSeqRelays
            // 
            this.mnuSeqRelays.Name = "mnuSeqRelays";
            this.mnuSeqRelays.Text = "Sequence Relays";
            this.mnuSeqRelays.Click += new System.EventHandler(this.mnuSeqRelays_Click);
            // 
            // mnuRegions
            // 
            this.mnuRegions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpenRegions, this.mnuSaveRegions, this.sepRegSettings, this.mnuRegSettings, this.mnuRegInfo,
            this.sepMeasure, this.mnuMeasure});
            this.mnuRegions.Name = "mnuRegions";
            this.mnuRegions.Text = "&Regions";
            // 
            // mnuOpenRegions
            // 
            this.mnuOpenRegions.Name = "mnuOpenRegions";
            this.mnuOpenRegions.Text = "Open Regions";
            this.mnuOpenRegions.Click += new System.EventHandler(this.mnuOpenRegions_Click);
            // 
            // mnuSaveRegions
            // 
            this.mnuSaveRegions.Name = "mnuSaveRegions";
            this.mnuSaveRegions.Text = "Save Regions";
            this.mnuSaveRegions.Click += new System.EventHandler(this.mnuSaveRegions_Click);
            // 
            // sepRegSettings
            // 
            this.sepRegSettings.Name = "sepRegSettings";
            // 
            // mnuRegSettings
            // 
            this.mnuRegSettings.Name = "mnuRegSettings";
            this.mnuRegSettings.Text = "Region Settings";
            this.mnuRegSettings.Click += new System.EventHandler(this.mnuRegSettings_Click);
            // 
            // mnuRegInfo
            // 
            this.mnuRegInfo.Name = "mnuRegInfo";
            this.mnuRegInfo.Text = "Region Info";
            this.mnuRegInfo.Click += new System.EventHandler(this.mnuRegInfo_Click);
            // 
            // sepMeasure
            // 
            this.sepMeasure.Name = "sepMeasure";
            // 
            // mnuMeasure
            // 
            this.mnuMeasure.Name = "mnuMeasure";
            this.mnuMeasure.Text = "Measure";
            this.mnuMeasure.Click += new System.EventHandler(this.mnuMeasure_Click);
            // 
            // mnuGraphs
            // 
            this.mnuGraphs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLineProfile, this.mnuHistogram, this.mnuStripChart, this.mnu3DView, this.mnuNoise, this.mnuPerformance});
            this.mnuGraphs.Name = "mnuGraphs";
            this.mnuGraphs.Text = "&Graphs";
            // 
            // mnuLineProfile
            // 
            this.mnuLineProfile.Name = "mnuLineProfile";
            this.mnuLineProfile.Text = "Line Profile";
            this.mnuLineProfile.Click += new System.EventHandler(this.mnuLineProfile_Click);
            // 
            // mnuHistogram
            // 
            this.mnuHistogram.Name = "mnuHistogram";
            this.mnuHistogram.Text = "Histogram";
            this.mnuHistogram.Click += new System.EventHandler(this.mnuHistogram_Click);
            // 
            // mnuStripChart
            // 
            this.mnuStripChart.Name = "mnuStripChart";
            this.mnuStripChart.Text = "Strip Chart";
            this.mnuStripChart.Click += new System.EventHandler(this.mnuStripChart_Click);
            // 
            // mnu3DView
            // 
            this.mnu3DView.Name = "mnu3DView";
            this.mnu3DView.Text = "3D View";
            this.mnu3DView.Click += new System.EventHandler(this.mnu3DView_Click);
            // 
            // mnuEmiss
            // 
            this.mnuEmiss.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEmissSettings, this.mnuEmissTables});
            this.mnuEmiss.Name = "mnuEmiss";
            this.mnuEmiss.Text = "&Emissivity";
            // 
            // mnuEmissSettings
            // 
            this.mnuEmissSettings.Name = "mnuEmissSettings";
            this.mnuEmissSettings.Text = "Emissivity Settings";
            this.mnuEmissSettings.Click += new System.EventHandler(this.mnuEmissSettings_Click);
            // 
            // mnuEmissTables
            // 
            this.mnuEmissTables.Name = "mnuEmissTables";
            this.mnuEmissTables.Text = "Emissivity Tables";
            this.mnuEmissTables.Click += new System.EventHandler(this.mnuEmissTables_Click);
            // 
            // mnuTestSetup
            // 
            this.mnuTestSetup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStage, this.mnuThermalStage, this.mnuVideoCamera, this.mnuPosBlocks, this.sepNotes,
            this.mnuNotes});
            this.mnuTestSetup.Name = "mnuTestSetup";
            this.mnuTestSetup.Text = "Test Set&up";
            // 
            // mnuStage
            // 
            this.mnuStage.Name = "mnuStage";
            this.mnuStage.Text = "Stage";
            this.mnuStage.Click += new System.EventHandler(this.mnuStage_Click);
            // 
            // mnuThermalStage
            // 
            this.mnuThermalStage.Name = "mnuThermalStage";
            this.mnuThermalStage.Text = "Thermal Stage";
            this.mnuThermalStage.Click += new System.EventHandler(this.mnuThermalStage_Click);
            // 
            // mnuVideoCamera
            // 
            this.mnuVideoCamera.Name = "mnuVideoCamera";
            this.mnuVideoCamera.Text = "Video Camera";
            this.mnuVideoCamera.Click += new System.EventHandler(this.mnuVideoCamera_Click);
            // 
            // mnuPosBlocks
            // 
            this.mnuPosBlocks.Name = "mnuPosBlocks";
            this.mnuPosBlocks.Text = "Position Blocks";
            this.mnuPosBlocks.Click += new System.EventHandler(this.mnuPosBlocks_Click);
            // 
            // sepNotes
            // 
            this.sepNotes.Name = "sepNotes";
            // 
            // mnuNotes
            // 
            this.mnuNotes.Name = "mnuNotes";
            this.mnuNotes.Text = "Notes";
            this.mnuNotes.Click += new System.EventHandler(this.mnuNotes_Click);
            // 
            // mnuTesting
            // 
            this.mnuTesting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLit, this.mnuMc});
            this.mnuTesting.Name = "mnuTesting";
            this.mnuTesting.Text = "&Testing";
            // 
            // mnuLit
            // 
            this.mnuLit.Name = "mnuLit";
            this.mnuLit.Text = "Lock-in Thermography";
            this.mnuLit.Click += new System.EventHandler(this.mnuLit_Click);
            // 
            // mnuMc
            // 
            this.mnuMc.Name = "mnuMc";
            this.mnuMc.Text = "Thermal Model Comparison";
            this.mnuMc.Click += new System.EventHandler(this.mnuTmc_Click);
            // 
            // mnuTestTools
            // 
            this.mnuTestTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOverlay, this.mnuImageMean, this.mnuJunction, this.mnuPemUi, this.mnuTestCode});
            this.mnuTestTools.Name = "mnuTestTools";
            this.mnuTestTools.Text = "Test T&ools";
            // 
            // mnuOverlay
            // 
            this.mnuOverlay.Name = "mnuOverlay";
            this.mnuOverlay.Text = "Overlay";
            this.mnuOverlay.Click += new System.EventHandler(this.mnuOverlay_Click);
            // 
            // mnuImageMean
            // 
            this.mnuImageMean.Name = "mnuImageMean";
            this.mnuImageMean.Text = "Image Mean";
            this.mnuImageMean.Click += new System.EventHandler(this.mnuImageMean_Click);
            // 
            // mnuFeverScreening
            // 
            this.mnuFeverScreening.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuScreeningSetup, this.mnuScreeningAdvSettings, this.mnuScreeningHistory, this.mnuDisplayVisualVideo, this.mnuDisplayViolationReview, this.sepHeightScale,
            this.mnuShowHeightScale});
            this.mnuFeverScreening.Name = "mnuFeverScreening";
            this.mnuFeverScreening.Text = "Fever Screening";
            // 
            // mnuScreeningSetup
            // 
            this.mnuScreeningSetup.Name = "mnuScreeningSetup";
            this.mnuScreeningSetup.Text = "Screening Setup";
            this.mnuScreeningSetup.Click += new System.EventHandler(this.mnuScreeningSetup_Click);
            // 
            // mnuScreeningAdvSettings
            // 
            this.mnuScreeningAdvSettings.Name = "mnuScreeningAdvSettings";
            this.mnuScreeningAdvSettings.Text = "Screening Advanced Settings";
            this.mnuScreeningAdvSettings.Click += new System.EventHandler(this.mnuScreeningAdvSettings_Click);
            // 
            // mnuScreeningHistory
            // 
            this.mnuScreeningHistory.Name = "mnuScreeningHistory";
            this.mnuScreeningHistory.Text = "Screening History";
            this.mnuScreeningHistory.Click += new System.EventHandler(this.mnuScreeningHistory_Click);
            // 
            // mnuDisplayVisualVideo
            // 
            this.mnuDisplayVisualVideo.Name = "mnuDisplayVisualVideo";
            this.mnuDisplayVisualVideo.Text = "Display Visual Video";
            this.mnuDisplayVisualVideo.Click += new System.EventHandler(this.mnuDisplayVisualVideo_Click);
            // 
            // mnuDisplayViolationReview
            // 
            this.mnuDisplayViolationReview.Name = "mnuDisplayViolationReview";
            this.mnuDisplayViolationReview.Text = "Display Violation Review";
            this.mnuDisplayViolationReview.Click += new System.EventHandler(this.mnuDisplayViolationReview_Click);
            // 
            // sepHeightScale
            // 
            this.sepHeightScale.Name = "sepHeightScale";
            // 
            // mnuShowHeightScale
            // 
            this.mnuShowHeightScale.Name = "mnuShowHeightScale";
            this.mnuShowHeightScale.Text = "Show Height Scale";
            this.mnuShowHeightScale.Click += new System.EventHandler(this.mnuShowHeightScale_Click);
            // 
            // mnuViolations
            // 
            this.mnuViolations.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpenViolation, this.mnuExportViolation, this.sepViolationPrint, this.mnuPrintViolation, this.mnuPrintPreviewViolation});
            this.mnuViolations.Name = "mnuViolations";
            this.mnuViolations.Text = "Violations";
            // 
            // mnuOpenViolation
            // 
            this.mnuOpenViolation.Name = "mnuOpenViolation";
            this.mnuOpenViolation.Text = "Open Violation";
            // 
            // mnuExportViolation
            // 
            this.mnuExportViolation.Name = "mnuExportViolation";
            this.mnuExportViolation.Text = "Export Violation";
            // 
            // sepViolationPrint
            // 
            this.sepViolationPrint.Name = "sepViolationPrint";
            // 
            // mnuPrintViolation
            // 
            this.mnuPrintViolation.Name = "mnuPrintViolation";
            this.mnuPrintViolation.Text = "Print Violation";
            // 
            // mnuPrintPreviewViolation
            // 
            this.mnuPrintPreviewViolation.Name = "mnuPrintPreviewViolation";
            this.mnuPrintPreviewViolation.Text = "Print Preview Violation";
            // 
            // sepCamSetup
            // 
            this.sepCamSetup.Name = "sepCamSetup";
            // 
            // mnuCamSetup
            // 
            this.mnuCamSetup.Name = "mnuCamSetup";
            this.mnuCamSetup.Text = "Camera Setup";
            this.mnuCamSetup.Click += new System.EventHandler(this.mnuCamSetup_Click);
            // 
            // mnuCamOperation
            // 
            this.mnuCamOperation.Name = "mnuCamOperation";
            this.mnuCamOperation.Text = "Camera Operation";
            this.mnuCamOperation.Click += new System.EventHandler(this.mnuCamOperation_Click);
            // 
            // mnuAtomSetup
            // 
            this.mnuAtomSetup.Name = "mnuAtomSetup";
            this.mnuAtomSetup.Text = "Atom Setup";
            this.mnuAtomSetup.Click += new System.EventHandler(this.mnuAtomSetup_Click);
            // 
            // mnuAtomSDK
            // 
            this.mnuAtomSDK.Name = "mnuAtomSDK";
            this.mnuAtomSDK.Text = "Atom SDK";
            this.mnuAtomSDK.Click += new System.EventHandler(this.mnuAtomSDK_Click);
            // 
            // mnuCalL3
            // 
            this.mnuCalL3.Name = "mnuCalL3";
            this.mnuCalL3.Text = "L3 Calibration";
            this.mnuCalL3.Click += new System.EventHandler(this.mnuCalL3_Click);
            // 
            // mnuCalibration
            // 
            this.mnuCalibration.Name = "mnuCalibration";
            this.mnuCalibration.Text = "Calibration";
            this.mnuCalibration.Click += new System.EventHandler(this.mnuCalibration_Click);
            // 
            // mnuCalStation
            // 
            this.mnuCalStation.Name = "mnuCalStation";
            this.mnuCalStation.Text = "Calibration Station";
            this.mnuCalStation.Click += new System.EventHandler(this.mnuCalStation_Click);
            // 
            // mnuPlanck
            // 
            this.mnuPlanck.Name = "mnuPlanck";
            this.mnuPlanck.Text = "Planck";
            this.mnuPlanck.Click += new System.EventHandler(this.mnuPlanck_Click);
            // 
            // mnuChangeLens
            // 
            this.mnuChangeLens.Name = "mnuChangeLens";
            this.mnuChangeLens.Text = "Change Lens";
            this.mnuChangeLens.Click += new System.EventHandler(this.mnuChangeLens_Click);
            // 
            // mnuLensCoef
            // 
            this.mnuLensCoef.Name = "mnuLensCoef";
            this.mnuLensCoef.Text = "Lens Coefficients";
            this.mnuLensCoef.Click += new System.EventHandler(this.mnuLensCoef_Click);
            // 
            // mnuLensCorrect
            // 
            this.mnuLensCorrect.Name = "mnuLensCorrect";
            this.mnuLensCorrect.Text = "Lens Correction";
            this.mnuLensCorrect.Click += new System.EventHandler(this.mnuLensCorrect_Click);
            // 
            // mnuHiddenSettings
            // 
            this.mnuHiddenSettings.Name = "mnuHiddenSettings";
            this.mnuHiddenSettings.Text = "Hidden Settings";
            this.mnuHiddenSettings.Click += new System.EventHandler(this.mnuHiddenSettings_Click);
            // 
            // mnuNoise
            // 
            this.mnuNoise.Name = "mnuNoise";
            this.mnuNoise.Text = "Noise";
            this.mnuNoise.Click += new System.EventHandler(this.mnuNoise_Click);
            // 
            // mnuPerformance
            // 
            this.mnuPerformance.Name = "mnuPerformance";
            this.mnuPerformance.Text = "Performance";
            this.mnuPerformance.Click += new System.EventHandler(this.mnuPerformance_Click);
            // 
            // mnuJunction
            // 
            this.mnuJunction.Name = "mnuJunction";
            this.mnuJunction.Text = "Junction";
            this.mnuJunction.Click += new System.EventHandler(this.mnuJunction_Click);
            // 
            // mnuPemUi
            // 
            this.mnuPemUi.Name = "mnuPemUi";
            this.mnuPemUi.Text = "Photon Emission";
            this.mnuPemUi.Click += new System.EventHandler(this.mnuPemUi_Click);
            // 
            // mnuTestCode
            // 
            this.mnuTestCode.Name = "mnuTestCode";
            this.mnuTestCode.Text = "Test Code";
            this.mnuTestCode.Click += new System.EventHandler(this.mnuTestCode_Click);
            // 
            // mnuLicense
            // 
            this.mnuLicense.Name = "mnuLicense";
            this.mnuLicense.Text = "License";
            this.mnuLicense.Click += new System.EventHandler(this.mnuLicense_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpContents, this.mnuHelpSearch, this.sepHelpSDK, this.mnuHelpApi, this.sepHelpAbout,
            this.mnuAbout, this.mnuLicense});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Text = "&Help";
            // 
            // mnuHelpContents
            // 
            this.mnuHelpContents.Name = "mnuHelpContents";
            this.mnuHelpContents.Text = "Contents";
            this.mnuHelpContents.Click += new System.EventHandler(this.mnuHelpContents_Click);
            // 
            // mnuHelpSearch
            // 
            this.mnuHelpSearch.Name = "mnuHelpSearch";
            this.mnuHelpSearch.Text = "Search";
            this.mnuHelpSearch.Click += new System.EventHandler(this.mnuHelpSearch_Click);
            // 
            // sepHelpSDK
            // 
            this.sepHelpSDK.Name = "sepHelpSDK";
            // 
            // mnuHelpApi
            // 
            this.mnuHelpApi.Name = "mnuHelpApi";
            this.mnuHelpApi.Text = "API";
            this.mnuHelpApi.Click += new System.EventHandler(this.mnuHelpApi_Click);
            // 
            // sepHelpAbout
            // 
            this.sepHelpAbout.Name = "sepHelpAbout";
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Text = "About";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // cmsForm
            // 
            this.cmsForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsOpenImage, this.cmsSaveImge, this.toolStripSeparator1, this.cmsCamCom, this.cmsThermalCapture,
            this.cmsQuickCapture, this.toolStripSeparator11, this.cmsImageAvgEnable, this.cmsAutoScale, this.toolStripSeparator3,
            this.cmsPointer, this.cmsLine, this.cmsRectangle});
            this.cmsForm.Name = "cmsForm";
            // 
            // cmsOpenImage
            // 
            this.cmsOpenImage.Name = "cmsOpenImage";
            this.cmsOpenImage.Text = "Open Image";
            this.cmsOpenImage.Click += new System.EventHandler(this.cmsOpenImage_Click);
            // 
            // cmsSaveImge
            // 
            this.cmsSaveImge.Name = "cmsSaveImge";
            this.cmsSaveImge.Text = "Save Image";
            this.cmsSaveImge.Click += new System.EventHandler(this.cmsSaveImge_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // cmsCamCom
            // 
            this.cmsCamCom.Name = "cmsCamCom";
            this.cmsCamCom.Text = "Camera Com";
            this.cmsCamCom.Click += new System.EventHandler(this.cmsCamCom_Click);
            // 
            // cmsThermalCapture
            // 
            this.cmsThermalCapture.Name = "cmsThermalCapture";
            this.cmsThermalCapture.Text = "Thermal Capture";
            this.cmsThermalCapture.Click += new System.EventHandler(this.cmsThermalCapture_Click);
            // 
            // cmsQuickCapture
            // 
            this.cmsQuickCapture.Name = "cmsQuickCapture";
            this.cmsQuickCapture.Text = "Quick Capture";
            this.cmsQuickCapture.Click += new System.EventHandler(this.cmsQuickCapture_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            // 
            // cmsImageAvgEnable
            // 
            this.cmsImageAvgEnable.Name = "cmsImageAvgEnable";
            this.cmsImageAvgEnable.Text = "Image Averaging Enable";
            this.cmsImageAvgEnable.Click += new System.EventHandler(this.cmsImageAvgEnable_Click);
            // 
            // cmsAutoScale
            // 
            this.cmsAutoScale.Name = "cmsAutoScale";
            this.cmsAutoScale.Text = "Auto Scale";
            this.cmsAutoScale.Click += new System.EventHandler(this.cmsAutoScale_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // cmsPointer
            // 
            this.cmsPointer.Name = "cmsPointer";
            this.cmsPointer.Text = "Pointer";
            this.cmsPointer.Click += new System.EventHandler(this.cmsPointer_Click);
            // 
            // cmsLine
            // 
            this.cmsLine.Name = "cmsLine";
            this.cmsLine.Text = "Line";
            this.cmsLine.Click += new System.EventHandler(this.cmsLine_Click);
            // 
            // cmsRectangle
            // 
            this.cmsRectangle.Name = "cmsRectangle";
            this.cmsRectangle.Text = "Rectangle";
            this.cmsRectangle.Click += new System.EventHandler(this.cmsRectangle_Click);
            // 
            // lblThermalButtons
            // 
            this.lblThermalButtons.Name = "lblThermalButtons";
            this.lblThermalButtons.Text = "Camera:";
            // 
            // btnCamCom
            // 
            this.btnCamCom.Name = "btnCamCom";
            this.btnCamCom.Text = "Camera Com";
            this.btnCamCom.Click += new System.EventHandler(this.btnCamCom_Click);
            // 
            // btnThermalCapture
            // 
            this.btnThermalCapture.Name = "btnThermalCapture";
            this.btnThermalCapture.Text = "Thermal Capture";
            this.btnThermalCapture.Click += new System.EventHandler(this.btnThermalCapture_Click);
            // 
            // btnCloseShutter
            // 
            this.btnCloseShutter.Name = "btnCloseShutter";
            this.btnCloseShutter.Text = "Close Shutter";
            this.btnCloseShutter.Click += new System.EventHandler(this.btnCloseShutter_Click);
            // 
            // sepCamCom
            // 
            this.sepCamCom.Name = "sepCamCom";
            // 
            // btnCamLinkInit
            // 
            this.btnCamLinkInit.Name = "btnCamLinkInit";
            this.btnCamLinkInit.Text = "CamLink Init";
            this.btnCamLinkInit.Click += new System.EventHandler(this.btnCamLinkInit_Click);
            // 
            // btnCamLinkPower
            // 
            this.btnCamLinkPower.Name = "btnCamLinkPower";
            this.btnCamLinkPower.Text = "CamLink Power";
            this.btnCamLinkPower.Click += new System.EventHandler(this.btnCamLinkPower_Click);
            // 
            // btnAtomSettings
            // 
            this.btnAtomSettings.Name = "btnAtomSettings";
            this.btnAtomSettings.Text = "Atom Settings";
            this.btnAtomSettings.Click += new System.EventHandler(this.btnAtomSettings_Click);
            // 
            // btnCameraHelp
            // 
            this.btnCameraHelp.Name = "btnCameraHelp";
            this.btnCameraHelp.Text = "Camera Help";
            this.btnCameraHelp.Click += new System.EventHandler(this.btnCameraHelp_Click);
            // 
            // sepPemButtons
            // 
            this.sepPemButtons.Name = "sepPemButtons";
            // 
            // lblPemButtons
            // 
            this.lblPemButtons.Name = "lblPemButtons";
            this.lblPemButtons.Text = "PEM:";
            // 
            // cboPemType
            // 
            this.cboPemType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPemType.Items.AddRange(new object[] {"USB3", "GigE"});
            this.cboPemType.Name = "cboPemType";
            this.cboPemType.Size = new System.Drawing.Size(75, 25);
            this.cboPemType.SelectedIndexChanged += new System.EventHandler(this.cboPemType_SelectedIndexChanged);
            // 
            // btnPemList
            // 
            this.btnPemList.Name = "btnPemList";
            this.btnPemList.Text = "PEM List";
            this.btnPemList.Click += new System.EventHandler(this.btnPemList_Click);
            // 
            // cboPemIndex
            // 
            this.cboPemIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPemIndex.Name = "cboPemIndex";
            this.cboPemIndex.Size = new System.Drawing.Size(75, 25);
            this.cboPemIndex.SelectedIndexChanged += new System.EventHandler(this.cboPemIndex_SelectedIndexChanged);
            // 
            // btnPemCapture
            // 
            this.btnPemCapture.Name = "btnPemCapture";
            this.btnPemCapture.Text = "PEM Capture";
            this.btnPemCapture.Click += new System.EventHandler(this.btnPemCapture_Click);
            // 
            // btnPemSettings
            // 
            this.btnPemSettings.Name = "btnPemSettings";
            this.btnPemSettings.Text = "PEM Settings";
            this.btnPemSettings.Click += new System.EventHandler(this.btnPemSettings_Click);
            // 
            // sepTouchupButtons
            // 
            this.sepTouchupButtons.Name = "sepTouchupButtons";
            // 
            // lblTouchupButtons
            // 
            this.lblTouchupButtons.Name = "lblTouchupButtons";
            this.lblTouchupButtons.Text = "Touchup:";
            // 
            // btnTouchupEnable
            // 
            this.btnTouchupEnable.Name = "btnTouchupEnable";
            this.btnTouchupEnable.Text = "Touchup";
            this.btnTouchupEnable.Click += new System.EventHandler(this.btnTouchupEnable_Click);
            // 
            // btnPerformTouchup
            // 
            this.btnPerformTouchup.Name = "btnPerformTouchup";
            this.btnPerformTouchup.Text = "Perform Touchup";
            this.btnPerformTouchup.Click += new System.EventHandler(this.btnPerformTouchup_Click);
            // 
            // sepUniformityButtons
            // 
            this.sepUniformityButtons.Name = "sepUniformityButtons";
            // 
            // lblUniformityButtons
            // 
            this.lblUniformityButtons.Name = "lblUniformityButtons";
            this.lblUniformityButtons.Text = "Uniformity:";
            // 
            // btnUnifCorrectSetup
            // 
            this.btnUnifCorrectSetup.Name = "btnUnifCorrectSetup";
            this.btnUnifCorrectSetup.Text = "Uniformity Setup";
            this.btnUnifCorrectSetup.Click += new System.EventHandler(this.btnUnifCorrectSetup_Click);
            // 
            // btnUnifCorrectEnable
            // 
            this.btnUnifCorrectEnable.Name = "btnUnifCorrectEnable";
            this.btnUnifCorrectEnable.Text = "Uniformity Correction";
            this.btnUnifCorrectEnable.Click += new System.EventHandler(this.btnUnifCorrectEnable_Click);
            // 
            // sepAveragingButtons
            // 
            this.sepAveragingButtons.Name = "sepAveragingButtons";
            // 
            // lblAveragingButtons
            // 
            this.lblAveragingButtons.Name = "lblAveragingButtons";
            this.lblAveragingButtons.Text = "Averaging:";
            // 
            // btnImageAvgEnable
            // 
            this.btnImageAvgEnable.Name = "btnImageAvgEnable";
            this.btnImageAvgEnable.Text = "Averaging";
            this.btnImageAvgEnable.Click += new System.EventHandler(this.btnImageAvgEnable_Click);
            // 
            // cboImageAvgLevel
            // 
            this.cboImageAvgLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImageAvgLevel.Items.AddRange(new object[] {"2", "4", "8", "16", "32", "64", "128"});
            this.cboImageAvgLevel.Name = "cboImageAvgLevel";
            this.cboImageAvgLevel.Size = new System.Drawing.Size(75, 25);
            this.cboImageAvgLevel.SelectedIndexChanged += new System.EventHandler(this.cboImageAvgLevel_SelectedIndexChanged);
            // 
            // sepLensButtons
            // 
            this.sepLensButtons.Name = "sepLensButtons";
            // 
            // lblLensButtons
            // 
            this.lblLensButtons.Name = "lblLensButtons";
            this.lblLensButtons.Text = "Lens:";
            // 
            // cboLens
            // 
            this.cboLens.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLens.Name = "cboLens";
            this.cboLens.Size = new System.Drawing.Size(120, 25);
            this.cboLens.SelectedIndexChanged += new System.EventHandler(this.cboLens_SelectedIndexChanged);
            // 
            // sepRangeButtons
            // 
            this.sepRangeButtons.Name = "sepRangeButtons";
            // 
            // lblRangeButtons
            // 
            this.lblRangeButtons.Name = "lblRangeButtons";
            this.lblRangeButtons.Text = "Range:";
            // 
            // cboRange
            // 
            this.cboRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRange.Name = "cboRange";
            this.cboRange.Size = new System.Drawing.Size(120, 25);
            this.cboRange.SelectedIndexChanged += new System.EventHandler(this.cboRange_SelectedIndexChanged);
            // 
            // lblSetupButtons
            // 
            this.lblSetupButtons.Name = "lblSetupButtons";
            this.lblSetupButtons.Text = "Setup:";
            // 
            // btnOpenSettings
            // 
            this.btnOpenSettings.Name = "btnOpenSettings";
            this.btnOpenSettings.Text = "Open Settings";
            this.btnOpenSettings.Click += new System.EventHandler(this.btnOpenSettings_Click);
            // 
            // btnSaveSettings
            // 
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.Text = "Save Settings";
            this.btnSaveSettings.Click += new System.EventHandler(this.btnSaveSettings_Click);
            // 
            // btnUserPreferences
            // 
            this.btnUserPreferences.Name = "btnUserPreferences";
            this.btnUserPreferences.Text = "User Preferences";
            this.btnUserPreferences.Click += new System.EventHandler(this.btnUserPreferences_Click);
            // 
            // btnShortcuts
            // 
            this.btnShortcuts.Name = "btnShortcuts";
            this.btnShortcuts.Text = "Shortcuts";
            this.btnShortcuts.Click += new System.EventHandler(this.btnShortcuts_Click);
            // 
            // btnLargeImageSize
            // 
            this.btnLargeImageSize.Name = "btnLargeImageSize";
            this.btnLargeImageSize.Text = "Large Image Size";
            this.btnLargeImageSize.Click += new System.EventHandler(this.btnLargeImageSize_Click);
            // 
            // btnShowMessages
            // 
            this.btnShowMessages.Name = "btnShowMessages";
            this.btnShowMessages.Text = "Show Messages";
            this.btnShowMessages.Click += new System.EventHandler(this.btnShowMessages_Click);
            // 
            // btnShowMsgGeni
            // 
            this.btnShowMsgGeni.Name = "btnShowMsgGeni";
            this.btnShowMsgGeni.Text = "GenICam Messages";
            this.btnShowMsgGeni.Click += new System.EventHandler(this.btnShowMsgGeni_Click);
            // 
            // btnProgramSetupHelp
            // 
            this.btnProgramSetupHelp.Name = "btnProgramSetupHelp";
            this.btnProgramSetupHelp.Text = "Program Setup Help";
            this.btnProgramSetupHelp.Click += new System.EventHandler(this.btnProgramSetupHelp_Click);
            // 
            // sepImageButtons
            // 
            this.sepImageButtons.Name = "sepImageButtons";
            // 
            // lblImageButtons
            // 
            this.lblImageButtons.Name = "lblImageButtons";
            this.lblImageButtons.Text = "Image:";
            // 
            // btnOpenImage
            // 
            this.btnOpenImage.Name = "btnOpenImage";
            this.btnOpenImage.Text = "Open Image";
            this.btnOpenImage.Click += new System.EventHandler(this.btnOpenImage_Click);
            // 
            // btnOpenImageFolder
            // 
            this.btnOpenImageFolder.Name = "btnOpenImageFolder";
            this.btnOpenImageFolder.Text = "Open Image Folder";
            this.btnOpenImageFolder.Click += new System.EventHandler(this.btnOpenImageFolder_Click);
            // 
            // btnSaveImage
            // 
            this.btnSaveImage.Name = "btnSaveImage";
            this.btnSaveImage.Text = "Save Image";
            this.btnSaveImage.Click += new System.EventHandler(this.btnSaveImage_Click);
            // 
            // btnImageProcessing
            // 
            this.btnImageProcessing.Name = "btnImageProcessing";
            this.btnImageProcessing.Text = "Image Processing";
            this.btnImageProcessing.Click += new System.EventHandler(this.btnImageProcessing_Click);
            // 
            // btnImageHelp
            // 
            this.btnImageHelp.Name = "btnImageHelp";
            this.btnImageHelp.Text = "Image Help";
            this.btnImageHelp.Click += new System.EventHandler(this.btnImageHelp_Click);
            // 
            // sepGraphButtons
            // 
            this.sepGraphButtons.Name = "sepGraphButtons";
            // 
            // lblGraphButtons
            // 
            this.lblGraphButtons.Name = "lblGraphButtons";
            this.lblGraphButtons.Text = "Graphs:";
            // 
            // btnLineProfile
            // 
            this.btnLineProfile.Name = "btnLineProfile";
            this.btnLineProfile.Text = "Line Profile";
            this.btnLineProfile.Click += new System.EventHandler(this.btnLineProfile_Click);
            // 
            // btnHistogram
            // 
            this.btnHistogram.Name = "btnHistogram";
            this.btnHistogram.Text = "Histogram";
            this.btnHistogram.Click += new System.EventHandler(this.btnHistogram_Click);
            // 
            // btnStripChart
            // 
            this.btnStripChart.Name = "btnStripChart";
            this.btnStripChart.Text = "Strip Chart";
            this.btnStripChart.Click += new System.EventHandler(this.btnStripChart_Click);
            // 
            // btn3DView
            // 
            this.btn3DView.Name = "btn3DView";
            this.btn3DView.Text = "3D View";
            this.btn3DView.Click += new System.EventHandler(this.btn3DView_Click);
            // 
            // btnGraphsHelp
            // 
            this.btnGraphsHelp.Name = "btnGraphsHelp";
            this.btnGraphsHelp.Text = "Graphs Help";
            this.btnGraphsHelp.Click += new System.EventHandler(this.btnGraphsHelp_Click);
            // 
            // sepEmissButtons
            // 
            this.sepEmissButtons.Name = "sepEmissButtons";
            // 
            // lblEmissButtons
            // 
            this.lblEmissButtons.Name = "lblEmissButtons";
            this.lblEmissButtons.Text = "Emissivity:";
            // 
            // btnEmissSettings
            // 
            this.btnEmissSettings.Name = "btnEmissSettings";
            this.btnEmissSettings.Text = "Emissivity Settings";
            this.btnEmissSettings.Click += new System.EventHandler(this.btnEmissSettings_Click);
            // 
            // btnEmissTables
            // 
            this.btnEmissTables.Name = "btnEmissTables";
            this.btnEmissTables.Text = "Emissivity Tables";
            this.btnEmissTables.Click += new System.EventHandler(this.btnEmissTables_Click);
            // 
            // btnEmissHelp
            // 
            this.btnEmissHelp.Name = "btnEmissHelp";
            this.btnEmissHelp.Text = "Emissivity Help";
            this.btnEmissHelp.Click += new System.EventHandler(this.btnEmissHelp_Click);
            // 
            // sepTestSetupButtons
            // 
            this.sepTestSetupButtons.Name = "sepTestSetupButtons";
            // 
            // lblTestSetupButtons
            // 
            this.lblTestSetupButtons.Name = "lblTestSetupButtons";
            this.lblTestSetupButtons.Text = "Test Setup:";
            // 
            // btnStage
            // 
            this.btnStage.Name = "btnStage";
            this.btnStage.Text = "Stage";
            this.btnStage.Click += new System.EventHandler(this.btnStage_Click);
            // 
            // btnPosBlocks
            // 
            this.btnPosBlocks.Name = "btnPosBlocks";
            this.btnPosBlocks.Text = "Position Blocks";
            this.btnPosBlocks.Click += new System.EventHandler(this.btnPosBlocks_Click);
            // 
            // btnThermalStage
            // 
            this.btnThermalStage.Name = "btnThermalStage";
            this.btnThermalStage.Text = "Thermal Stage";
            this.btnThermalStage.Click += new System.EventHandler(this.btnThermalStage_Click);
            // 
            // btnVideoCamera
            // 
            this.btnVideoCamera.Name = "btnVideoCamera";
            this.btnVideoCamera.Text = "Video Camera";
            this.btnVideoCamera.Click += new System.EventHandler(this.btnVideoCamera_Click);
            // 
            // btnNotes
            // 
            this.btnNotes.Name = "btnNotes";
            this.btnNotes.Text = "Notes";
            this.btnNotes.Click += new System.EventHandler(this.btnNotes_Click);
            // 
            // sepTestingButtons
            // 
            this.sepTestingButtons.Name = "sepTestingButtons";
            // 
            // lblTestingButtons
            // 
            this.lblTestingButtons.Name = "lblTestingButtons";
            this.lblTestingButtons.Text = "Testing:";
            // 
            // btnLit
            // 
            this.btnLit.Name = "btnLit";
            this.btnLit.Text = "LIT";
            this.btnLit.Click += new System.EventHandler(this.btnLit_Click);
            // 
            // btnTmc
            // 
            this.btnTmc.Name = "btnTmc";
            this.btnTmc.Text = "TMC";
            this.btnTmc.Click += new System.EventHandler(this.btnTmc_Click);
            // 
            // sepTestToolsButton
            // 
            this.sepTestToolsButton.Name = "sepTestToolsButton";
            // 
            // lblTestToolsButtons
            // 
            this.lblTestToolsButtons.Name = "lblTestToolsButtons";
            this.lblTestToolsButtons.Text = "Test Tools:";
            // 
            // btnOverlay
            // 
            this.btnOverlay.Name = "btnOverlay";
            this.btnOverlay.Text = "Overlay";
            this.btnOverlay.Click += new System.EventHandler(this.btnOverlay_Click);
            // 
            // btnImageMean
            // 
            this.btnImageMean.Name = "btnImageMean";
            this.btnImageMean.Text = "Image Mean";
            this.btnImageMean.Click += new System.EventHandler(this.btnImageMean_Click);
            // 
            // sepScreeningButtons
            // 
            this.sepScreeningButtons.Name = "sepScreeningButtons";
            // 
            // lblFeverScreeningButtons
            // 
            this.lblFeverScreeningButtons.Name = "lblFeverScreeningButtons";
            this.lblFeverScreeningButtons.Text = "Fever Screening:";
            // 
            // btnScreeningSetup
            // 
            this.btnScreeningSetup.Name = "btnScreeningSetup";
            this.btnScreeningSetup.Text = "Screening Setup";
            this.btnScreeningSetup.Click += new System.EventHandler(this.btnScreeningSetup_Click);
            // 
            // btnScreeningHistory
            // 
            this.btnScreeningHistory.Name = "btnScreeningHistory";
            this.btnScreeningHistory.Text = "Screening History";
            this.btnScreeningHistory.Click += new System.EventHandler(this.btnScreeningHistory_Click);
            // 
            // btnDisplayVisualVideo
            // 
            this.btnDisplayVisualVideo.Name = "btnDisplayVisualVideo";
            this.btnDisplayVisualVideo.Text = "Display Visual Video";
            this.btnDisplayVisualVideo.Click += new System.EventHandler(this.btnDisplayVisualVideo_Click);
            // 
            // btnShowViolationReview
            // 
            this.btnShowViolationReview.Name = "btnShowViolationReview";
            this.btnShowViolationReview.Text = "Show Violation Review";
            this.btnShowViolationReview.Click += new System.EventHandler(this.btnShowViolationReview_Click);
            // 
            // btnShowHeightScale
            // 
            this.btnShowHeightScale.Name = "btnShowHeightScale";
            this.btnShowHeightScale.Text = "Show Height Scale";
            this.btnShowHeightScale.Click += new System.EventHandler(this.btnShowHeightScale_Click);
            // 
            // sepHelpButtons
            // 
            this.sepHelpButtons.Name = "sepHelpButtons";
            // 
            // btnHelp
            // 
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // toolStripLabel19
            // 
            this.toolStripLabel19.Name = "toolStripLabel19";
            this.toolStripLabel19.Text = "Color Palette";
            // 
            // btnSliderExpandCollapse
            // 
            this.btnSliderExpandCollapse.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnSliderExpandCollapse.ImageIndex = 1;
            this.btnSliderExpandCollapse.Name = "btnSliderExpandCollapse";
            this.btnSliderExpandCollapse.Text = "+";
            this.btnSliderExpandCollapse.Click += new System.EventHandler(this.btnSliderExpandCollapse_Click);
            // 
            // btnPaletteHelp
            // 
            this.btnPaletteHelp.Name = "btnPaletteHelp";
            this.btnPaletteHelp.Text = "?";
            this.btnPaletteHelp.Click += new System.EventHandler(this.btnPaletteHelp_Click);
            // 
            // toolStripLabel17
            // 
            this.toolStripLabel17.Name = "toolStripLabel17";
            this.toolStripLabel17.Text = "Zoom/Pan";
            // 
            // btnZoomExpandCollapse
            // 
            this.btnZoomExpandCollapse.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnZoomExpandCollapse.ImageIndex = 1;
            this.btnZoomExpandCollapse.Name = "btnZoomExpandCollapse";
            this.btnZoomExpandCollapse.Text = "+";
            this.btnZoomExpandCollapse.Click += new System.EventHandler(this.btnZoomExpandCollapse_Click);
            // 
            // btnZoomHelp
            // 
            this.btnZoomHelp.Name = "btnZoomHelp";
            this.btnZoomHelp.Text = "?";
            this.btnZoomHelp.Click += new System.EventHandler(this.btnZoomHelp_Click);
            // 
            // toolStripLabel16
            // 
            this.toolStripLabel16.Name = "toolStripLabel16";
            this.toolStripLabel16.Text = "Overlay";
            // 
            // btnPicExpandCollapse
            // 
            this.btnPicExpandCollapse.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnPicExpandCollapse.ImageIndex = 1;
            this.btnPicExpandCollapse.Name = "btnPicExpandCollapse";
            this.btnPicExpandCollapse.Text = "+";
            this.btnPicExpandCollapse.Click += new System.EventHandler(this.btnPicExpandCollapse_Click);
            // 
            // btnOverlayHelp
            // 
            this.btnOverlayHelp.Name = "btnOverlayHelp";
            this.btnOverlayHelp.Text = "?";
            this.btnOverlayHelp.Click += new System.EventHandler(this.btnOverlayHelp_Click);
            // 
            // toolStripLabel18
            // 
            this.toolStripLabel18.Name = "toolStripLabel18";
            this.toolStripLabel18.Text = "Subtract";
            // 
            // btnSubExpandCollapse
            // 
            this.btnSubExpandCollapse.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnSubExpandCollapse.ImageIndex = 1;
            this.btnSubExpandCollapse.Name = "btnSubExpandCollapse";
            this.btnSubExpandCollapse.Text = "+";
            this.btnSubExpandCollapse.Click += new System.EventHandler(this.btnSubExpandCollapse_Click);
            // 
            // btnSubtractHelp
            // 
            this.btnSubtractHelp.Name = "btnSubtractHelp";
            this.btnSubtractHelp.Text = "?";
            this.btnSubtractHelp.Click += new System.EventHandler(this.btnSubtractHelp_Click);
            // 
            // toolStripLabel15
            // 
            this.toolStripLabel15.Name = "toolStripLabel15";
            this.toolStripLabel15.Text = "Sequence";
            // 
            // btnSeqExpandCollapse
            // 
            this.btnSeqExpandCollapse.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnSeqExpandCollapse.ImageIndex = 1;
            this.btnSeqExpandCollapse.Name = "btnSeqExpandCollapse";
            this.btnSeqExpandCollapse.Text = "+";
            this.btnSeqExpandCollapse.Click += new System.EventHandler(this.btnSeqExpandCollapse_Click);
            // 
            // btnSequenceHelp
            // 
            this.btnSequenceHelp.Name = "btnSequenceHelp";
            this.btnSequenceHelp.Text = "?";
            this.btnSequenceHelp.Click += new System.EventHandler(this.btnSequenceHelp_Click);
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Text = "Regions";
            // 
            // btnRegExpandCollapse
            // 
            this.btnRegExpandCollapse.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnRegExpandCollapse.ImageIndex = 1;
            this.btnRegExpandCollapse.Name = "btnRegExpandCollapse";
            this.btnRegExpandCollapse.Text = "+";
            this.btnRegExpandCollapse.Click += new System.EventHandler(this.btnRegExpandCollapse_Click);
            // 
            // btnRegionHelp
            // 
            this.btnRegionHelp.Name = "btnRegionHelp";
            this.btnRegionHelp.Text = "?";
            this.btnRegionHelp.Click += new System.EventHandler(this.btnRegionHelp_Click);
            // 
            // btnGray
            // 
            this.btnGray.Name = "btnGray";
            this.btnGray.Text = "Gray";
            this.btnGray.Click += new System.EventHandler(this.btnGray_Click);
            // 
            // btnTemperature
            // 
            this.btnTemperature.Name = "btnTemperature";
            this.btnTemperature.Text = "Temperature";
            this.btnTemperature.Click += new System.EventHandler(this.btnTemperature_Click);
            // 
            // btnSpectrum
            // 
            this.btnSpectrum.Name = "btnSpectrum";
            this.btnSpectrum.Text = "Spectrum";
            this.btnSpectrum.Click += new System.EventHandler(this.btnSpectrum_Click);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Text = "Zoom In";
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Text = "Zoom Out";
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // btnZoomOutFull
            // 
            this.btnZoomOutFull.Name = "btnZoomOutFull";
            this.btnZoomOutFull.Text = "Zoom Out Full";
            this.btnZoomOutFull.Click += new System.EventHandler(this.btnZoomOutFull_Click);
            // 
            // btnPan
            // 
            this.btnPan.Name = "btnPan";
            this.btnPan.Text = "Pan";
            this.btnPan.Click += new System.EventHandler(this.btnPan_Click);
            // 
            // btnCursorTemp
            // 
            this.btnCursorTemp.Name = "btnCursorTemp";
            this.btnCursorTemp.Text = "Cursor Temp";
            this.btnCursorTemp.Click += new System.EventHandler(this.btnCursorTemp_Click);
            // 
            // lblZoomLevel
            // 
            this.lblZoomLevel.Name = "lblZoomLevel";
            this.lblZoomLevel.Text = "100%";
            // 
            // btnOpenSequence
            // 
            this.btnOpenSequence.Name = "btnOpenSequence";
            this.btnOpenSequence.Text = "Open Sequence";
            this.btnOpenSequence.Click += new System.EventHandler(this.btnOpenSequence_Click);
            // 
            // btnSaveSequence
            // 
            this.btnSaveSequence.Name = "btnSaveSequence";
            this.btnSaveSequence.Text = "Save Sequence";
            this.btnSaveSequence.Click += new System.EventHandler(this.btnSaveSequence_Click);
            // 
            // btnCreateSeqMovie
            // 
            this.btnCreateSeqMovie.Name = "btnCreateSeqMovie";
            this.btnCreateSeqMovie.Text = "Create Movie";
            this.btnCreateSeqMovie.Click += new System.EventHandler(this.btnCreateSeqMovie_Click);
            // 
            // sepInstButton
            // 
            this.sepInstButton.Name = "sepInstButton";
            // 
            // btnInst
            // 
            this.btnInst.Name = "btnInst";
            this.btnInst.Text = "Instruments";
            this.btnInst.Click += new System.EventHandler(this.btnInst_Click);
            // 
            // btnSeqRelays
            // 
            this.btnSeqRelays.Name = "btnSeqRelays";
            this.btnSeqRelays.Text = "Relays";
            this.btnSeqRelays.Click += new System.EventHandler(this.btnSeqRelays_Click);
            // 
            // sepSeqRecButtons
            // 
            this.sepSeqRecButtons.Name = "sepSeqRecButtons";
            // 
            // lblSeqRecButtons
            // 
            this.lblSeqRecButtons.Name = "lblSeqRecButtons";
            this.lblSeqRecButtons.Text = "Record:";
            // 
            // btnSeqRecord
            // 
            this.btnSeqRecord.Name = "btnSeqRecord";
            this.btnSeqRecord.Text = "Record";
            this.btnSeqRecord.Click += new System.EventHandler(this.btnSeqRecord_Click);
            // 
            // cboSeqRecordRate
            // 
            this.cboSeqRecordRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeqRecordRate.Items.AddRange(new object[] {"60/sec", "30/sec", "10/sec", "1/sec", "10/min", "1/min"});
            this.cboSeqRecordRate.Name = "cboSeqRecordRate";
            this.cboSeqRecordRate.Size = new System.Drawing.Size(75, 25);
            this.cboSeqRecordRate.SelectedIndexChanged += new System.EventHandler(this.cboSeqRecordRate_SelectedIndexChanged);
            // 
            // btnSeqAppend
            // 
            this.btnSeqAppend.Name = "btnSeqAppend";
            this.btnSeqAppend.Text = "Append";
            this.btnSeqAppend.Click += new System.EventHandler(this.btnSeqAppend_Click);
            // 
            // sepSeqRemoveButtons
            // 
            this.sepSeqRemoveButtons.Name = "sepSeqRemoveButtons";
            // 
            // btnSeqRemoveImage
            // 
            this.btnSeqRemoveImage.Name = "btnSeqRemoveImage";
            this.btnSeqRemoveImage.Text = "Remove Image";
            this.btnSeqRemoveImage.Click += new System.EventHandler(this.btnSeqRemoveImage_Click);
            // 
            // btnSeqRemoveAll
            // 
            this.btnSeqRemoveAll.Name = "btnSeqRemoveAll";
            this.btnSeqRemoveAll.Text = "Remove All";
            this.btnSeqRemoveAll.Click += new System.EventHandler(this.btnSeqRemoveAll_Click);
            // 
            // sepSeqPlayButtons
            // 
            this.sepSeqPlayButtons.Name = "sepSeqPlayButtons";
            // 
            // lblSeqPlayButtons
            // 
            this.lblSeqPlayButtons.Name = "lblSeqPlayButtons";
            this.lblSeqPlayButtons.Text = "Play:";
            // 
            // cboSeqPlaySpeed
            // 
            this.cboSeqPlaySpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeqPlaySpeed.Items.AddRange(new object[] {"1/8x", "1/4x", "1/2x", "1x", "2x", "4x", "8x", "Fastest"});
            this.cboSeqPlaySpeed.Name = "cboSeqPlaySpeed";
            this.cboSeqPlaySpeed.Size = new System.Drawing.Size(75, 25);
            this.cboSeqPlaySpeed.SelectedIndexChanged += new System.EventHandler(this.cboSeqPlaySpeed_SelectedIndexChanged);
            // 
            // btnSeqStart
            // 
            this.btnSeqStart.Name = "btnSeqStart";
            this.btnSeqStart.Text = "Start";
            this.btnSeqStart.Click += new System.EventHandler(this.btnSeqStart_Click);
            // 
            // btnSeqReverseOne
            // 
            this.btnSeqReverseOne.Name = "btnSeqReverseOne";
            this.btnSeqReverseOne.Text = "Reverse One";
            this.btnSeqReverseOne.Click += new System.EventHandler(this.btnSeqReverseOne_Click);
            // 
            // btnSeqReverse
            // 
            this.btnSeqReverse.Name = "btnSeqReverse";
            this.btnSeqReverse.Text = "Reverse";
            this.btnSeqReverse.Click += new System.EventHandler(this.btnSeqReverse_Click);
            // 
            // btnSeqStop
            // 
            this.btnSeqStop.Name = "btnSeqStop";
            this.btnSeqStop.Text = "Stop";
            this.btnSeqStop.Click += new System.EventHandler(this.btnSeqStop_Click);
            // 
            // btnSeqForward
            // 
            this.btnSeqForward.Name = "btnSeqForward";
            this.btnSeqForward.Text = "Forward";
            this.btnSeqForward.Click += new System.EventHandler(this.btnSeqForward_Click);
            // 
            // btnSeqForwardOne
            // 
            this.btnSeqForwardOne.Name = "btnSeqForwardOne";
            this.btnSeqForwardOne.Text = "Forward One";
            this.btnSeqForwardOne.Click += new System.EventHandler(this.btnSeqForwardOne_Click);
            // 
            // btnSeqEnd
            // 
            this.btnSeqEnd.Name = "btnSeqEnd";
            this.btnSeqEnd.Text = "End";
            this.btnSeqEnd.Click += new System.EventHandler(this.btnSeqEnd_Click);
            // 
            // btnSeqContinuousPlay
            // 
            this.btnSeqContinuousPlay.Name = "btnSeqContinuousPlay";
            this.btnSeqContinuousPlay.Text = "Continuous Play";
            this.btnSeqContinuousPlay.Click += new System.EventHandler(this.btnSeqContinuousPlay_Click);
            // 
            // sepSeqCropButtons
            // 
            this.sepSeqCropButtons.Name = "sepSeqCropButtons";
            // 
            // btnSeqCropLeft
            // 
            this.btnSeqCropLeft.Name = "btnSeqCropLeft";
            this.btnSeqCropLeft.Text = "Crop Left";
            this.btnSeqCropLeft.Click += new System.EventHandler(this.btnSeqCropLeft_Click);
            // 
            // btnSeqCropRight
            // 
            this.btnSeqCropRight.Name = "btnSeqCropRight";
            this.btnSeqCropRight.Text = "Crop Right";
            this.btnSeqCropRight.Click += new System.EventHandler(this.btnSeqCropRight_Click);
            // 
            // btnSeqReduce
            // 
            this.btnSeqReduce.Name = "btnSeqReduce";
            this.btnSeqReduce.Text = "Reduce";
            this.btnSeqReduce.Click += new System.EventHandler(this.btnSeqReduce_Click);
            // 
            // btnRegSettings
            // 
            this.btnRegSettings.Name = "btnRegSettings";
            this.btnRegSettings.Text = "Region Settings";
            this.btnRegSettings.Click += new System.EventHandler(this.btnRegSettings_Click);
            // 
            // btnRegInfo
            // 
            this.btnRegInfo.Name = "btnRegInfo";
            this.btnRegInfo.Text = "Region Info";
            this.btnRegInfo.Click += new System.EventHandler(this.btnRegInfo_Click);
            // 
            // btnMeasure
            // 
            this.btnMeasure.Name = "btnMeasure";
            this.btnMeasure.Text = "Measure";
            this.btnMeasure.Click += new System.EventHandler(this.btnMeasure_Click);
            // 
            // sepRegSettingsButton
            // 
            this.sepRegSettingsButton.Name = "sepRegSettingsButton";
            // 
            // btnShowCenter
            // 
            this.btnShowCenter.Name = "btnShowCenter";
            this.btnShowCenter.Text = "Show Center";
            this.btnShowCenter.Click += new System.EventHandler(this.btnShowCenter_Click);
            // 
            // btnRegColorBlack
            // 
            this.btnRegColorBlack.Name = "btnRegColorBlack";
            this.btnRegColorBlack.Text = "Region Color Black";
            this.btnRegColorBlack.Click += new System.EventHandler(this.btnRegColorBlack_Click);
            // 
            // sepShowScaleLegendButton
            // 
            this.sepShowScaleLegendButton.Name = "sepShowScaleLegendButton";
            // 
            // btnShowScaleLegend
            // 
            this.btnShowScaleLegend.Name = "btnShowScaleLegend";
            this.btnShowScaleLegend.Text = "Show Scale Legend";
            this.btnShowScaleLegend.Click += new System.EventHandler(this.btnShowScaleLegend_Click);
            // 
            // sepRegMaxButton
            // 
            this.sepRegMaxButton.Name = "sepRegMaxButton";
            // 
            // btnShowRegStats
            // 
            this.btnShowRegStats.Name = "btnShowRegStats";
            this.btnShowRegStats.Text = "Show Region Stats";
            this.btnShowRegStats.Click += new System.EventHandler(this.btnShowRegStats_Click);
            // 
            // btnLocateRegMax
            // 
            this.btnLocateRegMax.Name = "btnLocateRegMax";
            this.btnLocateRegMax.Text = "Locate Region Max";
            this.btnLocateRegMax.Click += new System.EventHandler(this.btnLocateRegMax_Click);
            // 
            // btnOpenRegions
            // 
            this.btnOpenRegions.Name = "btnOpenRegions";
            this.btnOpenRegions.Text = "Open Regions";
            this.btnOpenRegions.Click += new System.EventHandler(this.btnOpenRegions_Click);
            // 
            // btnSaveRegions
            // 
            this.btnSaveRegions.Name = "btnSaveRegions";
            this.btnSaveRegions.Text = "Save Regions";
            this.btnSaveRegions.Click += new System.EventHandler(this.btnSaveRegions_Click);
            // 
            // sepRegPointerButton
            // 
            this.sepRegPointerButton.Name = "sepRegPointerButton";
            // 
            // btnPointer
            // 
            this.btnPointer.Name = "btnPointer";
            this.btnPointer.Text = "Pointer";
            this.btnPointer.Click += new System.EventHandler(this.btnPointer_Click);
            // 
            // sepRegPointButton
            // 
            this.sepRegPointButton.Name = "sepRegPointButton";
            // 
            // btnPoint
            // 
            this.btnPoint.Name = "btnPoint";
            this.btnPoint.Text = "Point";
            this.btnPoint.Click += new System.EventHandler(this.btnPoint_Click);
            // 
            // btnLine
            // 
            this.btnLine.Name = "btnLine";
            this.btnLine.Text = "Line";
            this.btnLine.Click += new System.EventHandler(this.btnLine_Click);
            // 
            // btnPolyline
            // 
            this.btnPolyline.Name = "btnPolyline";
            this.btnPolyline.Text = "Polyline";
            this.btnPolyline.Click += new System.EventHandler(this.btnPolyline_Click);
            // 
            // btnRectangle
            // 
            this.btnRectangle.Name = "btnRectangle";
            this.btnRectangle.Text = "Rectangle";
            this.btnRectangle.Click += new System.EventHandler(this.btnRectangle_Click);
            // 
            // btnRectFullScreen
            // 
            this.btnRectFullScreen.Name = "btnRectFullScreen";
            this.btnRectFullScreen.Text = "Full Screen Rectangle";
            this.btnRectFullScreen.Click += new System.EventHandler(this.btnRectFullScreen_Click);
            // 
            // btnEllipse
            // 
            this.btnEllipse.Name = "btnEllipse";
            this.btnEllipse.Text = "Ellipse";
            this.btnEllipse.Click += new System.EventHandler(this.btnEllipse_Click);
            // 
            // btnPolygon
            // 
            this.btnPolygon.Name = "btnPolygon";
            this.btnPolygon.Text = "Polygon";
            this.btnPolygon.Click += new System.EventHandler(this.btnPolygon_Click);
            // 
            // sepRegMoveButtons
            // 
            this.sepRegMoveButtons.Name = "sepRegMoveButtons";
            // 
            // btnMoveRegLeft
            // 
            this.btnMoveRegLeft.Name = "btnMoveRegLeft";
            this.btnMoveRegLeft.Text = "Move Region Left";
            this.btnMoveRegLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMoveRegLeft_MouseDown);
            // 
            // btnMoveRegRight
            // 
            this.btnMoveRegRight.Name = "btnMoveRegRight";
            this.btnMoveRegRight.Text = "Move Region Right";
            this.btnMoveRegRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMoveRegRight_MouseDown);
            // 
            // btnMoveRegUp
            // 
            this.btnMoveRegUp.Name = "btnMoveRegUp";
            this.btnMoveRegUp.Text = "Move Region Up";
            this.btnMoveRegUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMoveRegUp_MouseDown);
            // 
            // btnMoveRegDown
            // 
            this.btnMoveRegDown.Name = "btnMoveRegDown";
            this.btnMoveRegDown.Text = "Move Region Down";
            this.btnMoveRegDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMoveRegDown_MouseDown);
            // 
            // sepRegCutButton
            // 
            this.sepRegCutButton.Name = "sepRegCutButton";
            // 
            // btnCutRegion
            // 
            this.btnCutRegion.Name = "btnCutRegion";
            this.btnCutRegion.Text = "Cut Region";
            this.btnCutRegion.Click += new System.EventHandler(this.btnCutRegion_Click);
            // 
            // btnCopyRegion
            // 
            this.btnCopyRegion.Name = "btnCopyRegion";
            this.btnCopyRegion.Text = "Copy Region";
            this.btnCopyRegion.Click += new System.EventHandler(this.btnCopyRegion_Click);
            // 
            // btnPasteRegion
            // 
            this.btnPasteRegion.Name = "btnPasteRegion";
            this.btnPasteRegion.Text = "Paste Region";
            this.btnPasteRegion.Click += new System.EventHandler(this.btnPasteRegion_Click);
            // 
            // sepRegDeleteButton
            // 
            this.sepRegDeleteButton.Name = "sepRegDeleteButton";
            // 
            // btnDeleteRegion
            // 
            this.btnDeleteRegion.Name = "btnDeleteRegion";
            this.btnDeleteRegion.Text = "Delete Region";
            this.btnDeleteRegion.Click += new System.EventHandler(this.btnDeleteRegion_Click);
            // 
            // btnDeleteAllRegions
            // 
            this.btnDeleteAllRegions.Name = "btnDeleteAllRegions";
            this.btnDeleteAllRegions.Text = "Delete All Regions";
            this.btnDeleteAllRegions.Click += new System.EventHandler(this.btnDeleteAllRegions_Click);
            // 
            // sepRegShiftButtons
            // 
            this.sepRegShiftButtons.Name = "sepRegShiftButtons";
            // 
            // btnShiftRegionUp
            // 
            this.btnShiftRegionUp.Name = "btnShiftRegionUp";
            this.btnShiftRegionUp.Text = "Shift Region Up";
            this.btnShiftRegionUp.Click += new System.EventHandler(this.btnShiftRowUp_Click);
            // 
            // btnShiftRegionDown
            // 
            this.btnShiftRegionDown.Name = "btnShiftRegionDown";
            this.btnShiftRegionDown.Text = "Shift Region Down";
            this.btnShiftRegionDown.Click += new System.EventHandler(this.btnShiftRowDown_Click);
            // 
            // lblStatusInfo
            // 
            this.lblStatusInfo.Name = "lblStatusInfo";
            this.lblStatusInfo.Text = "Ready";
            this.lblStatusInfo.Spring = true;
            this.lblStatusInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblProcRateLabel
            // 
            this.lblProcRateLabel.Name = "lblProcRateLabel";
            this.lblProcRateLabel.Text = "";
            // 
            // lblProcessingRate
            // 
            this.lblProcessingRate.Name = "lblProcessingRate";
            this.lblProcessingRate.Text = "";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "Det Live:";
            // 
            // lblDetLive
            // 
            this.lblDetLive.Name = "lblDetLive";
            this.lblDetLive.Text = "";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Text = "Det Avg:";
            // 
            // lblDetAvg
            // 
            this.lblDetAvg.Name = "lblDetAvg";
            this.lblDetAvg.Text = "";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Text = "Det Slope:";
            // 
            // lblDetSlope
            // 
            this.lblDetSlope.Name = "lblDetSlope";
            this.lblDetSlope.Text = "";
            // 
            // lblCalDetSlopeLabel
            // 
            this.lblCalDetSlopeLabel.Name = "lblCalDetSlopeLabel";
            this.lblCalDetSlopeLabel.Text = "";
            // 
            // lblCalDetSlope
            // 
            this.lblCalDetSlope.Name = "lblCalDetSlope";
            this.lblCalDetSlope.Text = "";
            // 
            // lblCalDetCountLabel
            // 
            this.lblCalDetCountLabel.Name = "lblCalDetCountLabel";
            this.lblCalDetCountLabel.Text = "";
            // 
            // lblCalDetCount
            // 
            this.lblCalDetCount.Name = "lblCalDetCount";
            this.lblCalDetCount.Text = "";
            // 
            // lblRegSlopeLabel
            // 
            this.lblRegSlopeLabel.Name = "lblRegSlopeLabel";
            this.lblRegSlopeLabel.Text = "";
            // 
            // lblRegSlope
            // 
            this.lblRegSlope.Name = "lblRegSlope";
            this.lblRegSlope.Text = "";
            // 
            // lblRegCountLabel
            // 
            this.lblRegCountLabel.Name = "lblRegCountLabel";
            this.lblRegCountLabel.Text = "";
            // 
            // lblRegCount
            // 
            this.lblRegCount.Name = "lblRegCount";
            this.lblRegCount.Text = "";
            // 
            // toolStripStatusLabel7
            // 
            this.toolStripStatusLabel7.Name = "toolStripStatusLabel7";
            this.toolStripStatusLabel7.Text = "Bayo Live:";
            // 
            // lblBayoLive
            // 
            this.lblBayoLive.Name = "lblBayoLive";
            this.lblBayoLive.Text = "";
            // 
            // toolStripStatusLabel11
            // 
            this.toolStripStatusLabel11.Name = "toolStripStatusLabel11";
            this.toolStripStatusLabel11.Text = "Bayo Avg:";
            // 
            // lblBayoAvg
            // 
            this.lblBayoAvg.Name = "lblBayoAvg";
            this.lblBayoAvg.Text = "";
            // 
            // toolStripStatusLabel12
            // 
            this.toolStripStatusLabel12.Name = "toolStripStatusLabel12";
            this.toolStripStatusLabel12.Text = "Bayo Det Delta:";
            // 
            // lblBayoDetDelta
            // 
            this.lblBayoDetDelta.Name = "lblBayoDetDelta";
            this.lblBayoDetDelta.Text = "";
            // 
            // lblLicSerNumLabel
            // 
            this.lblLicSerNumLabel.Name = "lblLicSerNumLabel";
            this.lblLicSerNumLabel.Text = "";
            // 
            // lblLicSerNum
            // 
            this.lblLicSerNum.Name = "lblLicSerNum";
            this.lblLicSerNum.Text = "";
            // 
            // lblDebug0
            // 
            this.lblDebug0.Name = "lblDebug0";
            // 
            // lblDebug1
            // 
            this.lblDebug1.Name = "lblDebug1";
            // 
            // lblDebug2
            // 
            this.lblDebug2.Name = "lblDebug2";
            // 
            // lblDebug3
            // 
            this.lblDebug3.Name = "lblDebug3";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Text = "Image:";
            // 
            // lblImageFiletitle
            // 
            this.lblImageFiletitle.Name = "lblImageFiletitle";
            this.lblImageFiletitle.Text = "";
            // 
            // toolStripStatusLabel6
            // 
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            this.toolStripStatusLabel6.Text = "Date:";
            // 
            // lblImageDate
            // 
            this.lblImageDate.Name = "lblImageDate";
            this.lblImageDate.Text = "";
            // 
            // lblImageBackgroundTempLabel
            // 
            this.lblImageBackgroundTempLabel.Name = "lblImageBackgroundTempLabel";
            this.lblImageBackgroundTempLabel.Text = "Background:";
            // 
            // lblImageBackgroundTemp
            // 
            this.lblImageBackgroundTemp.Name = "lblImageBackgroundTemp";
            this.lblImageBackgroundTemp.Text = "";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Text = "Sequence:";
            // 
            // lblSeqFiletitle
            // 
            this.lblSeqFiletitle.Name = "lblSeqFiletitle";
            this.lblSeqFiletitle.Text = "";
            // 
            // toolStripStatusLabel8
            // 
            this.toolStripStatusLabel8.Name = "toolStripStatusLabel8";
            this.toolStripStatusLabel8.Text = "Date:";
            // 
            // lblSeqDate
            // 
            this.lblSeqDate.Name = "lblSeqDate";
            this.lblSeqDate.Text = "";
            // 
            // toolStripStatusLabel10
            // 
            this.toolStripStatusLabel10.Name = "toolStripStatusLabel10";
            this.toolStripStatusLabel10.Text = "Background:";
            // 
            // lblSeqBackgroundTemp
            // 
            this.lblSeqBackgroundTemp.Name = "lblSeqBackgroundTemp";
            this.lblSeqBackgroundTemp.Text = "";
            // 
            // imlExpandCollapse
            // 
            this.imlExpandCollapse.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imlExpandCollapse.Images.Add(new System.Drawing.Bitmap(16, 16));
            // 
            // imlOnOff
            // 
            this.imlOnOff.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imlOnOff.Images.Add(new System.Drawing.Bitmap(16, 16));
            // 
            // imlRecord
            // 
            this.imlRecord.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imlRecord.Images.Add(new System.Drawing.Bitmap(16, 16));
            // 
            // imlOnOffLarge
            // 
            this.imlOnOffLarge.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imlOnOffLarge.Images.Add(new System.Drawing.Bitmap(16, 16));
            // 
            // vUi
            // 
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(900, 720);
            this.ContextMenuStrip = this.cmsForm;
            this.Controls.Add(this.lblCursorTemp);
            this.Controls.Add(this.panSlider);
            this.Controls.Add(this.panZoom);
            this.Controls.Add(this.panOverlay);
            this.Controls.Add(this.panSubtract);
            this.Controls.Add(this.panSequence);
            this.Controls.Add(this.panRegion);
            this.Controls.Add(this.panDisplay);
            this.Controls.Add(this.picPalette);
            this.Controls.Add(this.picPaletteScale);
            this.Controls.Add(this.staImage);
            this.Controls.Add(this.lblMainImage);
            this.Controls.Add(this.staMain);
            this.Controls.Add(this.tstShortcuts);
            this.Controls.Add(this.tstTop);
            this.Controls.Add(this.mstMainMenu);
            this.MainMenuStrip = this.mstMainMenu;
            this.Name = "vUi";
            this.Text = "Ixromex";
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vUi_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vUi_KeyPress);
            this.MouseEnter += new System.EventHandler(this.vUi_MouseEnter);
            this.Load += new System.EventHandler(this.vUi_Load);
            this.Shown += new System.EventHandler(this.vUi_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vUi_FormClosing);
            this.panSlider.ResumeLayout(false);
            this.panSlider.PerformLayout();
            this.tstSliderPanel.ResumeLayout(false);
            this.tstPalette.ResumeLayout(false);
            this.panZoom.ResumeLayout(false);
            this.panZoom.PerformLayout();
            this.tstZoomPanel.ResumeLayout(false);
            this.tstZoom.ResumeLayout(false);
            this.panOverlay.ResumeLayout(false);
            this.panOverlay.PerformLayout();
            this.tstPicPanel.ResumeLayout(false);
            this.panSubtract.ResumeLayout(false);
            this.panSubtract.PerformLayout();
            this.tstSubtractPanel.ResumeLayout(false);
            this.panSequence.ResumeLayout(false);
            this.panSequence.PerformLayout();
            this.tstSeqPanel.ResumeLayout(false);
            this.tstSequenceTools.ResumeLayout(false);
            this.staSeq.ResumeLayout(false);
            this.staSeq.PerformLayout();
            this.panRegion.ResumeLayout(false);
            this.panRegion.PerformLayout();
            this.tstRegPanel.ResumeLayout(false);
            this.tstRegAdvTools.ResumeLayout(false);
            this.tstRegionTools.ResumeLayout(false);
            this.staImage.ResumeLayout(false);
            this.staImage.PerformLayout();
            this.staMain.ResumeLayout(false);
            this.staMain.PerformLayout();
            this.tstShortcuts.ResumeLayout(false);
            this.tstShortcuts.PerformLayout();
            this.tstTop.ResumeLayout(false);
            this.tstTop.PerformLayout();
            this.mstMainMenu.ResumeLayout(false);
            this.mstMainMenu.PerformLayout();
            this.cmsForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSliderHi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSliderLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSliderScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSliderMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSliderMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOverlayMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOverlayMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbSeq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPalette)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPaletteScale)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStripMenuItem mnu3DView;
        private System.Windows.Forms.ToolStripSeparator sepCamSetup;
        private System.Windows.Forms.ToolStripMenuItem mnuCamSetup;
        private System.Windows.Forms.ToolStripMenuItem mnuCamOperation;
        private System.Windows.Forms.ToolStripMenuItem mnuAtomSetup;
        private System.Windows.Forms.ToolStripMenuItem mnuAtomSDK;
        private System.Windows.Forms.ToolStripMenuItem mnuCalL3;
        private System.Windows.Forms.ToolStripMenuItem mnuCalibration;
        private System.Windows.Forms.ToolStripMenuItem mnuCalStation;
        private System.Windows.Forms.ToolStripMenuItem mnuPlanck;
        private System.Windows.Forms.ToolStripMenuItem mnuChangeLens;
        private System.Windows.Forms.ToolStripMenuItem mnuLensCoef;
        private System.Windows.Forms.ToolStripMenuItem mnuLensCorrect;
        private System.Windows.Forms.ToolStripMenuItem mnuHiddenSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuNoise;
        private System.Windows.Forms.ToolStripMenuItem mnuPerformance;
        private System.Windows.Forms.ToolStripMenuItem mnuJunction;
        private System.Windows.Forms.ToolStripMenuItem mnuPemUi;
        private System.Windows.Forms.ToolStripMenuItem mnuTestCode;
        private System.Windows.Forms.ToolStripMenuItem mnuLicense;
        private System.Windows.Forms.ToolStripButton btn3DView;
        private System.Windows.Forms.ToolStripButton btnCloseShutter;
        private System.Windows.Forms.ToolStripMenuItem cmsQuickCapture;
        private System.Windows.Forms.ToolStripMenuItem cmsCamCom;
        private System.Windows.Forms.ToolStripMenuItem mnuNetwork;
        private System.Windows.Forms.ToolStripMenuItem mnuPasswordProtection;
    }
}
