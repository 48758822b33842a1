using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace Ixromex.nvLitUi {
	partial class vLitUi : System.Windows.Forms.Form {
		
	#region  Calrolia Form Designer Generated Code 

		internal ToolStripMenuItem mnuExportWindow;
		internal ToolStripMenuItem mnuPrint;
		internal ToolStripSeparator ToolStripSeparator2;
		internal ToolStripMenuItem mnuExit;
		internal ToolStripMenuItem mnuTestSetup;
		internal ToolStripMenuItem mnuLockinRelays;
		internal ToolStripMenuItem mnuAdvancedSettings;
		internal ToolStripMenuItem mnuSaveTest;
		internal ToolStripSeparator ToolStripSeparator3;
		private ImageList imlExpandCollapse;
		private System.ComponentModel.IContainer components;
		private ToolStripMenuItem mnuFile;
		private PictureBox picPalette;
		private Label lblTimeElapsed;
		private Label Label2;
		private Label lblCyclesCompleted;
		private Label Label6;
		private Button btnSliderAuto;
		private Button btnSliderCourseAdjust;
		private Button btnSliderFineAdjust;
		private Button btnRestoreSliderDefaults;
		private Button btnSetSliderDefaults;
		private Label lblSliderMinDefault;
		private Label lblSliderMaxDefault;
		private NumericUpDown nudSliderMax;
		private NumericUpDown nudSliderMin;
		private Button btnClearTestData;
		private Label lblSinglePhaseAngle;
		private Label lblCursorPosition;
		private Label Label1;
		private Label lblCursorVal;
		private Label Label5;
		private Label lblMeanVal;
		private Label Label8;
		private Label lblMinVal;
		private Label Label7;
		private Label lblMaxVal;
		private Label Label9;
		private Label lblCursorTempDeg;
		private Label lblTempMeanDeg;
		private Label lblTempMinDeg;
		private Label lblTempMaxDeg;
		private ToolStripMenuItem mnuSetup;
		private Label Label16;
		private Label Label17;
		private Label lblNoiseReal;
		private Label Label18;
		private Label lblNoiseTheory;
		private Label Label20;
		private Label lblRejected;
		private Label lblAccepted;
		private Label lbl131;
		private Label lbl141;
		private Label lblInitializeCycles;
		private Label Label21;
		private Label lblFilledBins;
		private ProgressBar proFilledBins;
		private Button btnShowAmplitude;
		private Label lblLockinSeqImage;
		private RadioButton radUpdateAmplitude;
		private RadioButton radUpdateSingle;
		private Button btnShowSingle;
		private Button btnShowCycleImage;
		private StatusStrip StaFileInfo;
		private ToolStripStatusLabel lblTestFileTitle;
		private ToolStripStatusLabel lblSpacer4;
		private Button btnShowPhase;
		private CheckBox chkUpdatePhase;
		private RadioButton radTransferPhase;
		private RadioButton radTransferMain;
		private Button btnSendRegion;
		private Button btnGetRegion;
		private CustomPanel.cusPanel panSlider;
		private CustomPanel.cusPanel panRegion;
		private CustomPanel.cusPanel panCursor;
		private CustomPanel.cusPanel panUpdate;
		private CustomPanel.cusPanel panSinglePhase;
		private CustomPanel.cusPanel panCycleSequence;
		private CustomPanel.cusPanel panTesting;
		private CustomPanel.cusPanel panTestInfo;
		private CustomMenuStrip.cusMenuStrip mstLitUI;
		private Panel panDisplay;
		private ToolStripButton btnPoint;
		private ToolStripButton btnLine;
		private ToolStripButton btnRectangle;
		private ToolStripButton btnEllipse;
		private ToolStripButton btnPolyline;
		private ToolStripButton btnPolygon;
		private ToolStripSeparator sepRegionDelete;
		private ToolStripButton btnDeleteRegion;
		private ImageList imlOnOff;
		private ImageList imlOnOffLarge;
		private Button btnTestStatus;
		private PictureBox picPaletteScale;
		private PictureBox picSliderHi;
		private PictureBox picSliderLow;
		private PictureBox picSliderScale;
		private ToolStripMenuItem mnuOpenTest;
		private CustomToolStrip.cusToolStrip tstRegionTools;
		private ToolStripMenuItem mnuPrintPreview;
		private ToolStripMenuItem mnuHelp;
		private ToolStripMenuItem mnuHelpOverview;
		private ToolStripMenuItem mnuHelpWindow;
		private ToolStripMenuItem mnuHelpTesting;
		private ToolStripMenuItem mnuHelpTestingSetup;
		private ToolStripMenuItem mnuHelpTestingPerformTest;
		private CustomToolStrip.cusToolStrip tstTestingPanel;
		private ToolStripLabel toolStripLabel15;
		private ToolStripButton btnTestExpandCollapse;
		private CustomToolStrip.cusToolStrip tstInfoPanel;
		private ToolStripLabel toolStripLabel1;
		private ToolStripButton btnInfoExpandCollapse;
		private CustomToolStrip.cusToolStrip tstUpdatePanel;
		private ToolStripLabel toolStripLabel2;
		private ToolStripButton btnResultExpandCollapse;
		private CustomToolStrip.cusToolStrip tstSinglePhasePanel;
		private ToolStripLabel toolStripLabel3;
		private ToolStripButton btnSingleExpandCollapse;
		private CustomToolStrip.cusToolStrip tstCycleSequencePanel;
		private ToolStripLabel toolStripLabel4;
		private ToolStripButton btnCycleExpandCollapse;
		private CustomToolStrip.cusToolStrip tstCursorPanel;
		private ToolStripLabel toolStripLabel5;
		private ToolStripButton btnCursorExpandCollapse;
		private CustomToolStrip.cusToolStrip tstRegionPanel;
		private ToolStripLabel toolStripLabel6;
		private ToolStripButton btnRegExpandCollapse;
		private CustomToolStrip.cusToolStrip tstSliderPanel;
		private ToolStripLabel toolStripLabel19;
		private ToolStripButton btnSliderExpandCollapse;
		private CheckBox chkOverlayShow;
		private Label lblOverlayRange;
		private TrackBar trbOverlayRange;
		private CustomPanel.cusPanel panOverlay;
		private CustomToolStrip.cusToolStrip tstOverlayPanel;
		private ToolStripLabel toolStripLabel7;
		private CustomToolStrip.cusToolStrip tstTools;
		private ToolStripButton btnZoomIn;
		private ToolStripButton btnZoomOut;
		private ToolStripButton btnPan;
		private ToolStripButton btnZoomOutFull;
		private ToolStripLabel lblZoomLevel;
		private ToolStripLabel toolStripLabel8;
		private ToolStripButton btnLargeImageSize;
		private ToolStripLabel toolStripLabel9;
		private ToolStripButton btnOpenTest;
		private ToolStripLabel toolStripLabel10;
		private ToolStripButton btnSaveTest;
		private ToolStripButton btnLockinRelays;
		private ToolStripButton btnTestSetup;
		private ToolStripButton btnAdvancedSettings;
		private ToolStripMenuItem mnuLargeImageSize;
		private ToolStripSeparator sepSetupButtons;
		private ToolStripSeparator sepZoomButtons;
		private ToolStripMenuItem mnuTransfer;
		private ToolStripMenuItem mnuTransferImage;
		private ToolStripMenuItem mnuTransferOverlayAsImage;
		private ToolStripMenuItem mnuTransferSequence;
		private ToolStripButton btnOverlayExpandCollapse;
		private ContextMenuStrip cmsForm;
		private ToolStripMenuItem cmsOpenTest;
		private ToolStripMenuItem cmsSaveTest;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem cmsAutoScale;
		private ToolStripMenuItem mnuShow;
		private ToolStripMenuItem mnuShowAmplitude;
		private ToolStripMenuItem mnuShowPhase;
		private ToolStripMenuItem mnuShowSingle;
		private ToolStripMenuItem mnuShowCycleImage;
		private Button btnSingleLeft;
		private Button btnSingleRight;
		private TrackBar trbSinglePhaseAngle;
		private TrackBar trbCycleImage;
		private Button btnCycleImageRight;
		private Button btnCycleImageLeft;
		private CheckBox chkScalePalToRegion;
		private CheckBox chkAutoScaleEach;
		private ToolStripStatusLabel lblTestFileDate;
		private ToolStripButton btnPaletteHelp;
		private ToolStripButton btnTestingHelp;
		private ToolStripButton btnTestInfoHelp;
		private ToolStripButton btnCursorInfoHelp;
		private ToolStripButton btnRegToolsHelp;
		private ToolStripButton btnFileHelp;
		private ToolStripButton btnCycleSeqHelp;
		private ToolStripButton btnThermalOverlayHelp;
		private ToolStripButton btnUpdateHelp;
		private ToolStripButton btnSinglePhaseHelp;
		private ToolStripButton btnZoomHelp;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem mnuShowHelp;
		private ToolStripMenuItem mnuTransferHelp;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem mnuSetupHelp;
		private ToolStripMenuItem mnuFileHelp;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripButton btnSetupHelp;
		private ToolStripSeparator toolStripSeparator5;
		private Button btnOverlayScale;
		private ToolStripButton btnInst;
		private ToolStripMenuItem mnuInst;
		private Label label10;
		private Label label4;
		private PictureBox picStateLow;
		private PictureBox picStateHi;
		private ToolStripMenuItem mnuTools;
		private ToolStripMenuItem mnuDefectDepth;
		private ToolStripButton btnDefectDepth;
		private ToolStripSeparator sepToolsButtons;
		private ToolStripLabel lblToolsButtons;
		private ToolStripMenuItem mnuAdvSaveExp;
		private Button btnRefreshOverlay;
		private ToolStripSeparator toolStripSeparator9;
		private StatusStrip staTestInfo;
		private ToolStripStatusLabel lblFrequency;
		private ToolStripStatusLabel lblResolution;
		private ToolStripButton btnStatusHelp;
		private ToolStripStatusLabel lblVoltage;
		private ToolStripStatusLabel lblCurrent;
		private ToolStripStatusLabel lblPower;
		private ToolStripStatusLabel lblResistance;
		private ToolStripStatusLabel toolStripStatusLabel1;
		private ToolStripStatusLabel toolStripStatusLabel2;
		private Button btnAutoScale;
		private CustomToolStrip.cusToolStrip tstRegMeasTools;
		private ToolStripButton btnShowCenter;
		private ToolStripButton btnRegColorBlack;
		private ToolStripButton btnMeasure;
		private ToolStripButton btnPointer;
		internal ToolStripSeparator sepRegionShapeButtons;
		private ToolStripButton btnHotSpotLoc;
		private Label lblHotSpotLoc;
		private CheckBox chkOverlayContrast;
		private CheckBox chkOverlayPic;
		private ToolStripButton btnShowScaleLegend;
		private ToolStripSeparator toolStripSeparator10;
		private ToolStripMenuItem mnuTransferOverlayAsOverlay;
		private ToolStripMenuItem mnuExportImageTemperature;
		private ToolStripSeparator toolStripSeparator11;

	[DllImport("Kernel32.dll", EntryPoint = "QueryPerformanceCounter")]
	private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);
		
		
	[DllImport("Kernel32.dll", EntryPoint = "QueryPerformanceFrequency")]
	private static extern bool QueryPerformanceFrequency(out long lpFrequency);
		
		 
		
		
		
		const int WINDOW_WIDTH_OUTSIDE_DISPLAY = 260;
		
		
		const int WINDOW_HEIGHT_OUTSIDE_DISPLAY = 370;
		
		
		const int MAX_REGIONS = 1;
		
		
		const int VERT_SPACER = 5;
		
		
		const int HORIZ_SPACER = 5;
		
		
		const int PANEL_MIN_HEIGHT = 30;
		
		
		const int PANEL_TEST_WIDTH = 290;
		
		
		const int PANEL_TEST_HEIGHT = 110;
		
		
		const int PANEL_DATA_WIDTH = 290;
		
		
		const int PANEL_DATA_HEIGHT = 100;
		
		
		const int PANEL_RESULT_WIDTH = 145;
		
		
		const int PANEL_RESULT_HEIGHT = 110;
		
		
		const int PANEL_OVERLAY_WIDTH = 145;
		
		
		const int PANEL_OVERLAY_HEIGHT = 110;
		
		
		const int PANEL_SINGLE_WIDTH = 145;
		
		
		const int PANEL_SINGLE_HEIGHT = 100;
		
		
		const int PANEL_CYCLE_WIDTH = 145;
		
		
		const int PANEL_CYCLE_HEIGHT = 100;
		
		
		const int PANEL_CURSOR_WIDTH = 270;
		
		
		const int PANEL_CURSOR_HEIGHT = 50;
		
		
		const int PANEL_REGION_WIDTH = 270;
		
		
		const int PANEL_REGION_HEIGHT = 160;
		
		
		const int PANEL_SLIDER_WIDTH = 150;
		
		
		const int PANEL_SLIDER_HEIGHT = 480;
		
		
		const int SLIDER_MANUAL_CHANGE_TIME_MIN_MS = 1000;
		
		 
		private bool p_nudValueChangedByCode;
		
		
		private bool p_trbSeqChangedByCode;
		

		private int p_PrevElapsTimeSec;
		
		 
		private int p_SliderHiMouseDownY;
		
		
		private int p_SliderLowMouseDownY;
		
		
		private int p_CursorPixelX;
		
		
		private int p_CursorPixelY;
		
		
		private System.Drawing.Printing.PrintDocument p_PrintDoc;
		
		 
		
		
		private Point p_PanPrevious;
		
		 
		
		
		private int p_PulseCount;
		
		double p_HotSpotRefX;
		
		double p_HotSpotRefY;
		
		double p_HotSpotEdgeX;
		
		double p_HotSpotEdgeY;
		
		double p_HotSpotCenterX;
		
		double p_HotSpotCenterY;

			  [DebuggerNonUserCode()]
			protected override void Dispose(bool disposing) {
				try {
                    if (disposing && components != null) {
                        components.Dispose();
                    }
				} finally {
					base.Dispose(disposing);
				}
			}
			

	}
	#endregion
}
