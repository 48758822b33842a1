namespace Ixromex.nvLitPhase
{
	partial class vLitPhase : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList imlExpandCollapse;
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Label label13;
		internal System.Windows.Forms.Label label16;
		internal System.Windows.Forms.Label label17;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuExportPhase;
		private System.Windows.Forms.ToolStripMenuItem mnuPrintPhase;
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private System.Windows.Forms.PictureBox picPalette;
		private System.Windows.Forms.Label lblTempMeanDeg;
		private System.Windows.Forms.Label lblTempMinDeg;
		private System.Windows.Forms.Label lblTempMaxDeg;
		private System.Windows.Forms.Label lblCursorTempDeg;
		private System.Windows.Forms.Label Label11;
		private System.Windows.Forms.NumericUpDown nudPhaseOffset;
		private System.Windows.Forms.CheckBox chkNoiseReductionEnable;
		private System.Windows.Forms.Label Label2;
		private System.Windows.Forms.NumericUpDown nudNoiseThreshold;
		private System.Windows.Forms.Label Label3;
		private System.Windows.Forms.ComboBox cboNoiseThreshInc;
		private System.Windows.Forms.Label Label15;
		private System.Windows.Forms.CheckBox chkOffsetEnable;
		private CustomPanel.cusPanel panCursor;
		private System.Windows.Forms.Label lblCursorPosition;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label lblCursorVal;
		private CustomPanel.cusPanel panSlider;
		private System.Windows.Forms.Button btnSliderAuto;
		private System.Windows.Forms.Button btnSliderFineAdjust;
		private System.Windows.Forms.Button btnSliderCourseAdjust;
		private System.Windows.Forms.Label lblSliderMaxDefault;
		private System.Windows.Forms.Button btnRestoreSliderDefaults;
		private System.Windows.Forms.NumericUpDown nudSliderMax;
		private System.Windows.Forms.Label lblSliderMinDefault;
		private System.Windows.Forms.Button btnSetSliderDefaults;
		private System.Windows.Forms.NumericUpDown nudSliderMin;
		private CustomPanel.cusPanel panRegion;
		private System.Windows.Forms.RadioButton radTransferLockin;
		private System.Windows.Forms.RadioButton radTransferMain;
		private System.Windows.Forms.Button btnSendRegion;
		private System.Windows.Forms.Button btnGetRegion;
		private System.Windows.Forms.Label lblMaxVal;
		private System.Windows.Forms.Label lblMeanVal;
		private System.Windows.Forms.Label lblMinVal;
		private CustomPanel.cusPanel panNoise;
		private CustomPanel.cusPanel panOffset;
		private CustomMenuStrip.cusMenuStrip mstLitPhase;
		private System.Windows.Forms.Panel panDisplay;
		private System.Windows.Forms.ToolStripButton btnPointer;
		internal System.Windows.Forms.ToolStripSeparator sepRegionPoint;
		private System.Windows.Forms.ToolStripButton btnPoint;
		private System.Windows.Forms.ToolStripButton btnLine;
		private System.Windows.Forms.ToolStripButton btnRectangle;
		private System.Windows.Forms.ToolStripButton btnEllipse;
		private System.Windows.Forms.ToolStripButton btnPolyline;
		private System.Windows.Forms.ToolStripButton btnPolygon;
		private System.Windows.Forms.ToolStripButton btnDeleteRegion;
		private System.Windows.Forms.PictureBox picPaletteScale;
		private System.Windows.Forms.PictureBox picSliderHi;
		private System.Windows.Forms.PictureBox picSliderLow;
		private System.Windows.Forms.PictureBox picSliderScale;
		private CustomToolStrip.cusToolStrip tstRegionTools;
		private System.Windows.Forms.ToolStripMenuItem mnuPrintPreview;
		private System.Windows.Forms.ToolStripSeparator sepDeleteRegion;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		private CustomToolStrip.cusToolStrip tstOffsetPanel;
		private System.Windows.Forms.ToolStripLabel toolStripLabel15;
		private System.Windows.Forms.ToolStripButton btnOffsetExpandCollapse;
		private CustomToolStrip.cusToolStrip tstNoisePanel;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripButton btnNoiseExpandCollapse;
		private CustomToolStrip.cusToolStrip tstCursorPanel;
		private System.Windows.Forms.ToolStripLabel toolStripLabel2;
		private System.Windows.Forms.ToolStripButton btnCursorExpandCollapse;
		private CustomToolStrip.cusToolStrip tstRegPanel;
		private System.Windows.Forms.ToolStripLabel toolStripLabel3;
		private System.Windows.Forms.ToolStripButton btnRegExpandCollapse;
		private CustomToolStrip.cusToolStrip tstSliderPanel;
		private System.Windows.Forms.ToolStripLabel toolStripLabel19;
		private System.Windows.Forms.ToolStripButton btnSliderExpandCollapse;
		private System.Windows.Forms.Button btnZeroNoiseReduction;
		private CustomPanel.cusPanel panOverlay;
		private CustomToolStrip.cusToolStrip tstOverlayPanel;
		private System.Windows.Forms.ToolStripLabel toolStripLabel7;
		private System.Windows.Forms.ToolStripButton btnOverlayExpandCollapse;
		private System.Windows.Forms.CheckBox chkOverlayShow;
		private System.Windows.Forms.Button btnRefreshOverlay;
		private CustomToolStrip.cusToolStrip tstTools;
		private System.Windows.Forms.ToolStripLabel toolStripLabel9;
		private System.Windows.Forms.ToolStripButton btnLargeImageSize;
		private System.Windows.Forms.ToolStripSeparator sepZoomButtons;
		private System.Windows.Forms.ToolStripLabel toolStripLabel8;
		private System.Windows.Forms.ToolStripButton btnZoomIn;
		private System.Windows.Forms.ToolStripButton btnZoomOut;
		private System.Windows.Forms.ToolStripButton btnZoomOutFull;
		private System.Windows.Forms.ToolStripLabel lblZoomLevel;
		private System.Windows.Forms.ToolStripButton btnPan;
		private System.Windows.Forms.ToolStripMenuItem mnuSetup;
		private System.Windows.Forms.ToolStripMenuItem mnuLargeImageSize;
		private System.Windows.Forms.ContextMenuStrip cmsForm;
		private System.Windows.Forms.ToolStripMenuItem cmsAutoScale;
		private System.Windows.Forms.CheckBox chkScalePalToRegion;
		private System.Windows.Forms.CheckBox chkAutoScaleEach;
		private System.Windows.Forms.Button btnUpdatePhaseOffset;
		private System.Windows.Forms.Button btnUpdateNoiseThreshold;
		private System.Windows.Forms.ToolStripButton btnZoomHelp;
		private System.Windows.Forms.ToolStripMenuItem mnuFileHelp;
		private System.Windows.Forms.ToolStripButton btnSetupHelp;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mnuSetupHelp;
		private System.Windows.Forms.ToolStripButton btnCursorInfoHelp;
		private System.Windows.Forms.ToolStripButton btnRegToolsHelp;
		private System.Windows.Forms.ToolStripButton btnThermalOverlayHelp;
		private System.Windows.Forms.ToolStripButton btnPhaseOffsetHelp;
		private System.Windows.Forms.ToolStripButton btnNoiseReductionHelp;
		private System.Windows.Forms.ToolStripButton btnPaletteHelp;
		private System.Windows.Forms.TrackBar trbOverlayMax;
		private System.Windows.Forms.TrackBar trbOverlayMin;
		private System.Windows.Forms.Label lblOverlayMax;
		private System.Windows.Forms.Label lblOverlayMin;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnOverlayScale;
		private System.Windows.Forms.Button btnAutoScale;
		private System.Windows.Forms.CheckBox chkOverlayContrast;
		private System.Windows.Forms.CheckBox chkOverlayPic;
		private CustomToolStrip.cusToolStrip cusToolStrip1;
		private System.Windows.Forms.ToolStripButton btnRegColorBlack;
		private System.Windows.Forms.ToolStripButton btnShowScaleLegend;
		private System.Windows.Forms.ToolStripButton btnShowCenter;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripButton btnMeasure;

		private const int WINDOW_WIDTH_OUTSIDE_DISPLAY = 260;
		private const int WINDOW_HEIGHT_OUTSIDE_DISPLAY = 300;
		private const int MAX_REGIONS = 1;
		private const int VERT_SPACER = 5;
		private const int HORIZ_SPACER = 5;
		private const int PANEL_MIN_HEIGHT = 30;
		private const int PANEL_OFFSET_WIDTH = 235;
		private const int PANEL_OFFSET_HEIGHT = 65;
		private const int PANEL_NOISE_WIDTH = 235;
		private const int PANEL_NOISE_HEIGHT = 125;
		private const int PANEL_OVERLAY_WIDTH = 270;
		private const int PANEL_OVERLAY_HEIGHT = 196;
		private const int PANEL_CURSOR_WIDTH = 270;
		private const int PANEL_CURSOR_HEIGHT = 55;
		private const int PANEL_REGION_WIDTH = 350;
		private const int PANEL_REGION_HEIGHT = 135;
		private const int PANEL_SLIDER_WIDTH = 150;
		private const int PANEL_SLIDER_HEIGHT = 480;

		private bool p_nudValueChangedByCode;
		private int p_SliderHiMouseDownY;
		private int p_SliderLowMouseDownY;
		private int p_CursorPixelX;
		private int p_CursorPixelY;
		private System.Drawing.Point p_PanPrevious;
		private System.Drawing.Printing.PrintDocument p_PrintDoc;
		
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			}
			finally {
				base.Dispose(disposing);
			}
		}
	}
}
