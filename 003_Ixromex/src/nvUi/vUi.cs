/*
 * Declares the program's main window as a partial Windows Forms form. It holds layout constants,
 * private state for the form's event handlers, the fields for every designer-created control, and
 * the constructor. Construction runs in a fixed order. Field initializers first create the three
 * clsScale objects. Then InitializeComponent creates and assigns the control fields. Only after
 * that are mouse-wheel handlers attached to the form, the sequence trackbar, the two overlay
 * trackbars and the two slider NumericUpDown boxes. The p_ flags and counters are private members
 * of a partial class, so any declaration of vUi can read and change them, and they keep their
 * values for the life of the form.
 */
using System.Linq;
using System.Windows.Forms;

using System.Runtime.InteropServices; // Needed to call Win32 function


using NationalInstruments.UI; // dll plotting in table shows up in toolbox in VS15
using NationalInstruments.UI.WindowsForms; // dll plotting in table shows up in toolbox in VS15
using System.Drawing.Printing;
using System.Resources;
using CustomMenuStrip;
using Matrox.MatroxImagingLibrary;
using FTD3XX_NET;

using System.IO.Ports;
using MccDaq;


using NationalInstruments.Visa;


namespace Ixromex.nvUi
{
    public partial class vUi : Form
    {
        /// <summary>
        /// Spacing constants. As const int values they are copied into every use at compile time,
        /// so none can be changed at run time, and a new value takes effect only after a rebuild.
        /// </summary>
        private const int VERT_SPACER = 5;
        /// <summary>
        /// Holds the same value as VERT_SPACER (5) but is a separate constant, so the horizontal
        /// gap can be changed without touching any vertical spacing that uses the other one.
        /// </summary>
        private const int HORIZ_SPACER = 5;
        /// <summary>
        /// Twice the spacer value (10 against 5), and independent of both spacers, so changing
        /// either spacer leaves this gap as it is.
        /// </summary>
        private const int SHORTCUT_BAR_SPACE = 10;
        /// <summary>
        /// Column count of 9, so a loop bounded by it runs over indices 0 to 8; the _TS count below
        /// is four fewer, and the two are not interchangeable.
        /// </summary>
        private const int DATA_GRID_COLUMNS = 9;
        /// <summary>
        /// Column count of 5 for the TS layout. A loop bounded by it covers indices 0 to 4, so
        /// reading columns 5 to 8 of a 9-column grid needs DATA_GRID_COLUMNS instead.
        /// </summary>
        private const int DATA_GRID_COLUMNS_TS = 5;

        /// <summary>
        /// Narrow width. PANEL_LARGE_WIDTH is 565 more (715 - 150), and PANEL_TS_REGION_WIDTH (320)
        /// lies between the two.
        /// </summary>
        private const int PANEL_SMALL_WIDTH = 150;
        /// <summary>
        /// Wide width, a bit under five times the narrow one (715 / 150 is about 4.8).
        /// </summary>
        private const int PANEL_LARGE_WIDTH = 715;
        /// <summary>
        /// Smallest height constant. Each other PANEL_..._HEIGHT here (63, 145, 155, 174, 200, 285,
        /// 480) is larger, so this value works as a floor below all of them.
        /// </summary>
        private const int PANEL_MIN_HEIGHT = 30;
        /// <summary>
        /// Largest of the height constants at 480. Any layout sized to it needs more room than
        /// every other height in this list.
        /// </summary>
        private const int PANEL_SLIDER_HEIGHT = 480;
        /// <summary>
        /// Second smallest height (63), only 33 more than PANEL_MIN_HEIGHT.
        /// </summary>
        private const int PANEL_ZOOM_HEIGHT = 63;
        /// <summary>
        /// Height 200, between the TS region height (174) and the region height (285).
        /// </summary>
        private const int PANEL_OVERLAY_HEIGHT = 200;
        /// <summary>
        /// Height 145, 10 less than PANEL_SUBTRACT_HEIGHT (155); the two are close but separate, so
        /// changing one leaves the other alone.
        /// </summary>
        private const int PANEL_SEQUENCE_HEIGHT = 145;
        /// <summary>
        /// Height 285, the second largest after PANEL_SLIDER_HEIGHT.
        /// </summary>
        private const int PANEL_REGION_HEIGHT = 285;
        /// <summary>
        /// Height 155, kept apart from the sequence height (145) just above it.
        /// </summary>
        private const int PANEL_SUBTRACT_HEIGHT = 155;
        /// <summary>
        /// TS region height 174. It is paired with its own width below rather than with the small
        /// or large widths.
        /// </summary>
        private const int PANEL_TS_REGION_HEIGHT = 174;
        /// <summary>
        /// Width 320, 170 more than PANEL_SMALL_WIDTH and 395 less than PANEL_LARGE_WIDTH.
        /// </summary>
        private const int PANEL_TS_REGION_WIDTH = 320;

        // used to avoid feedback loop from nudValueChanged when caused by code
        private bool p_nudValueChangedByCode = false;

        // used to avoid feedback loop from cboXXX_SelectedIndexChanged when caused by code
        private bool p_cboIndexChangedByCode = false;

        // used to avoid feedback loop from trbSeq_ValueChanged when caused by code
        private bool p_trbSeqChangedByCode = false;

        // flag allows background processing threads to exit loop when program
        // closing instead of running to completion (and getting error messages)
        private bool p_ProgramEnded = false;

        // variables used to show/erase image as sliders are changed using online image
        private int p_PrevX = 0;
        /// <summary>
        /// Y half of the remembered point. Like p_PrevX it starts at 0, so it holds no stored
        /// position when the form is created.
        /// </summary>
        private int p_PrevY = 0;
        /// <summary>
        /// Kept apart from p_SliderLowMouseDownY, so storing a press position for the high slider
        /// never overwrites the low slider's, and the reverse.
        /// </summary>
        private int p_SliderHiMouseDownY = 0;
        /// <summary>
        /// Starts at 0 like the high-slider value, so the two are equal until code stores a
        /// position in either.
        /// </summary>
        private int p_SliderLowMouseDownY = 0;

        // allocates scale classes
        private Ixromex.nclsScale.clsScale p_PaletteScale = new Ixromex.nclsScale.clsScale();
        /// <summary>
        /// Field initializers run before the constructor body, so all three scale objects exist
        /// before InitializeComponent runs and before any event handler can reach them.
        /// </summary>
        private Ixromex.nclsScale.clsScale p_SliderScale = new Ixromex.nclsScale.clsScale();
        /// <summary>
        /// Third, independent instance. Each field refers to its own object, so settings made
        /// through one of the three fields do not show up through the other two.
        /// </summary>
        private Ixromex.nclsScale.clsScale p_MeasureScale = new Ixromex.nclsScale.clsScale();

        // points to latest data point in rtbRegionData grid that has been filled
        private int p_RegDataUpdatePts = 0;

        // this will be incremented when regions added/updated; # of points to use in average calcs
        private int p_RegDataUpdateIndex = 0;

        // form controls
        internal System.Windows.Forms.ToolStripSeparator sepRegPointButton;
        /// <summary>
        /// Standard designer container field; it stays null unless InitializeComponent assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// An ImageList draws every image at its own ImageSize, so images of different sizes need
        /// separate lists, such as imlOnOff and imlOnOffLarge further down.
        /// </summary>
        private System.Windows.Forms.ImageList imlExpandCollapse;
        private System.Windows.Forms.ToolStripLabel lblAveragingButtons;
        private System.Windows.Forms.ToolStripMenuItem mnuRegions;
        private System.Windows.Forms.ToolStripSeparator sepRegSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuEmiss;
        private System.Windows.Forms.ToolStripMenuItem mnuSequence;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveSequence;
        private System.Windows.Forms.ToolStripSeparator sepInst;
        private System.Windows.Forms.ToolStripMenuItem mnuSeqRelays;
        private System.Windows.Forms.ToolStripMenuItem mnuImage;
        private System.Windows.Forms.ToolStripSeparator sepSeqSave;
        private System.Windows.Forms.ToolStripMenuItem mnuExportSeqMovie;
        private System.Windows.Forms.ToolStripSeparator sepImageSave;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenImageFolder;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveProcessedImage;
        private System.Windows.Forms.ToolStripSeparator sepImageExport;
        private System.Windows.Forms.ToolStripMenuItem mnuExportImageAndData;
        private System.Windows.Forms.ToolStripSeparator sepImagePrint;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintImage;
        private System.Windows.Forms.ToolStripMenuItem mnuExportScreenshot;
        private System.Windows.Forms.ToolStripMenuItem mnuTesting;
        private System.Windows.Forms.ToolStripMenuItem mnuLit;
        private System.Windows.Forms.ToolStripMenuItem mnuMc;
        private System.Windows.Forms.ToolStripSeparator sepImageProcessing;
        private System.Windows.Forms.ToolStripLabel lblImageButtons;
        private System.Windows.Forms.Label lblOverlayMax;
        private System.Windows.Forms.ToolStripLabel lblLensButtons;
        private System.Windows.Forms.ToolStripLabel lblRangeButtons;
        /// <summary>
        /// One of three status strips, along with staImage and staSeq. Each has its own set of
        /// labels, so text set on one strip's label does not show on the others.
        /// </summary>
        private System.Windows.Forms.StatusStrip staMain;
        private System.Windows.Forms.ToolStripStatusLabel lblProcRateLabel;
        private System.Windows.Forms.ToolStripLabel lblTouchupButtons;
        private System.Windows.Forms.ToolStripSeparator sepTouchupButtons;
        private System.Windows.Forms.ToolStripSeparator sepAveragingButtons;
        private System.Windows.Forms.ToolStripButton btnTouchupEnable;
        private System.Windows.Forms.ToolStripButton btnCamCom;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveImage;
        private System.Windows.Forms.ToolStripMenuItem mnuExportImage;
        private System.Windows.Forms.ToolStripMenuItem mnuExportImageTemperature;
        private System.Windows.Forms.ToolStripMenuItem mnuExportImageRadiance;
        /// <summary>
        /// Declared as CustomMenuStrip.cusMenuStrip rather than the stock MenuStrip, so its
        /// behaviour follows that type; the menu items below are plain ToolStripMenuItem objects.
        /// </summary>
        private CustomMenuStrip.cusMenuStrip mstMainMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuGraphs;
        private System.Windows.Forms.ToolStripMenuItem mnuLineProfile;
        private System.Windows.Forms.ToolStripMenuItem mnuHistogram;
        private System.Windows.Forms.ToolStripMenuItem mnuStripChart;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuTestSetup;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpContents;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpSearch;
        private System.Windows.Forms.ToolStripSeparator sepHelpAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveRegions;
        private System.Windows.Forms.ToolStripMenuItem mnuRegSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuEmissSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuEmissTables;
        private System.Windows.Forms.ToolStripMenuItem mnuImageProcessing;
        private System.Windows.Forms.ToolStripButton btnPoint;
        private System.Windows.Forms.ToolStripButton btnLine;
        private System.Windows.Forms.ToolStripButton btnPolyline;
        private System.Windows.Forms.ToolStripButton btnRectangle;
        private System.Windows.Forms.ToolStripButton btnEllipse;
        private System.Windows.Forms.ToolStripButton btnPolygon;
        private System.Windows.Forms.ToolStripSeparator sepRegMoveButtons;
        private System.Windows.Forms.ToolStripButton btnCopyRegion;
        private System.Windows.Forms.ToolStripButton btnCutRegion;
        private System.Windows.Forms.ToolStripButton btnPasteRegion;
        private System.Windows.Forms.ToolStripButton btnDeleteRegion;
        private System.Windows.Forms.ToolStripButton btnDeleteAllRegions;
        private System.Windows.Forms.PictureBox picPalette;
        private System.Windows.Forms.Label lblCursorTemp;
        private System.Windows.Forms.ToolStripSeparator sepRegCutButton;
        private System.Windows.Forms.ToolStripButton btnMoveRegUp;
        private System.Windows.Forms.ToolStripButton btnMoveRegDown;
        private System.Windows.Forms.ToolStripButton btnMoveRegRight;
        private System.Windows.Forms.ToolStripButton btnMoveRegLeft;
        private System.Windows.Forms.ToolStripSeparator sepRegDeleteButton;
        private System.Windows.Forms.ToolStripButton btnZoomIn;
        private System.Windows.Forms.ToolStripButton btnZoomOut;
        private System.Windows.Forms.ToolStripButton btnPan;
        private System.Windows.Forms.ToolStripButton btnPointer;
        private System.Windows.Forms.ToolStripButton btnShiftRegionUp;
        private System.Windows.Forms.ToolStripButton btnShiftRegionDown;
        private System.Windows.Forms.ToolStripSeparator sepRegShiftButtons;
        /// <summary>
        /// DataGridView whose column count must match whatever its rows are filled with. Writing to
        /// a cell index at or past Columns.Count throws ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvDataGrid;
        private System.Windows.Forms.ToolStripButton btnCursorTemp;
        private System.Windows.Forms.ToolStripButton btnGray;
        private System.Windows.Forms.ToolStripButton btnTemperature;
        private System.Windows.Forms.ToolStripButton btnSpectrum;
        private System.Windows.Forms.Button btnSliderAuto;
        private System.Windows.Forms.Button btnSliderCourseAdjust;
        private System.Windows.Forms.Button btnSliderFineAdjust;
        /// <summary>
        /// Setting Value from code raises ValueChanged just as a user edit does, so the
        /// p_nudValueChangedByCode flag lets a handler tell the two apart. Assigning a Value
        /// outside Minimum..Maximum throws ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudSliderMax;
        /// <summary>
        /// Same rules as nudSliderMax. Because each box has its own Minimum and Maximum, code that
        /// moves both must keep each new value inside its own box's range, or the assignment
        /// throws.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudSliderMin;
        private System.Windows.Forms.ToolStripButton btnSeqRecord;
        private System.Windows.Forms.ToolStripButton btnSeqStart;
        private System.Windows.Forms.ToolStripButton btnSeqReverseOne;
        private System.Windows.Forms.ToolStripButton btnSeqReverse;
        private System.Windows.Forms.ToolStripButton btnSeqStop;
        private System.Windows.Forms.ToolStripButton btnSeqForward;
        private System.Windows.Forms.ToolStripButton btnSeqForwardOne;
        private System.Windows.Forms.ToolStripButton btnSeqEnd;
        private System.Windows.Forms.ToolStripButton btnSeqContinuousPlay;
        private System.Windows.Forms.ToolStripSeparator sepSeqCropButtons;
        private System.Windows.Forms.ToolStripButton btnSeqCropLeft;
        private System.Windows.Forms.ToolStripButton btnSeqCropRight;
        private System.Windows.Forms.ToolStripButton btnSeqReduce;
        /// <summary>
        /// Changing SelectedIndex from code raises SelectedIndexChanged just like a user pick,
        /// which is why p_cboIndexChangedByCode exists. An index of -1 clears the selection, and an
        /// index at or past Items.Count throws ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox cboSeqRecordRate;
        /// <summary>
        /// Same SelectedIndex rules as cboSeqRecordRate. The two combos share the single
        /// p_cboIndexChangedByCode flag, so setting it for one also covers a change event from the
        /// other while it is set.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox cboSeqPlaySpeed;
        private System.Windows.Forms.Label lblSeqIndex;
        private System.Windows.Forms.ToolStripLabel lblZoomLevel;
        private System.Windows.Forms.Label lblSeqRecordRate;
        private System.Windows.Forms.Label lblSeqRecordCount;
        private System.Windows.Forms.ToolStripSeparator sepSeqPlayButtons;
        private System.Windows.Forms.ToolStripButton btnPerformTouchup;
        private System.Windows.Forms.Button btnSetSliderDefaults;
        private System.Windows.Forms.Label lblSliderMinDefault;
        private System.Windows.Forms.Label lblSliderMaxDefault;
        private System.Windows.Forms.Button btnRestoreSliderDefaults;
        private System.Windows.Forms.ToolStripButton btnZoomOutFull;
        /// <summary>
        /// Overlay maximum trackbar. As with every TrackBar, setting Value from code outside
        /// Minimum..Maximum throws ArgumentOutOfRangeException, and an in-range change raises
        /// ValueChanged.
        /// </summary>
        private System.Windows.Forms.TrackBar trbOverlayMax;
        private System.Windows.Forms.ToolStripButton btnSeqRemoveAll;
        private System.Windows.Forms.ToolStripButton btnSeqRemoveImage;
        private System.Windows.Forms.ToolStripSeparator sepSeqRemoveButtons;
        private System.Windows.Forms.ToolStripButton btnSeqAppend;
        private System.Windows.Forms.CheckBox chkMoveTogether;
        private System.Windows.Forms.Button btnThermalOverlay;
        /// <summary>
        /// Panels of type CustomPanel.cusPanel. The PANEL_ constants above are plain ints, and
        /// nothing in the constants ties one to a particular panel.
        /// </summary>
        private CustomPanel.cusPanel panSlider;
        private CustomPanel.cusPanel panZoom;
        private CustomPanel.cusPanel panOverlay;
        private CustomPanel.cusPanel panSequence;
        private CustomPanel.cusPanel panRegion;
        private CustomPanel.cusPanel panSubtract;
        private System.Windows.Forms.Button btnZeroReference;
        private System.Windows.Forms.Button btnSetReference;
        /// <summary>
        /// Lens and range selectors are ToolStripComboBox items too, so the SelectedIndex rules
        /// noted for cboSeqRecordRate apply to them as well.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox cboLens;
        private System.Windows.Forms.ToolStripComboBox cboRange;
        private System.Windows.Forms.ToolStripButton btnImageAvgEnable;
        /// <summary>
        /// Averaging level selector; programmatic changes to it raise the same SelectedIndexChanged
        /// event as a user's choice.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox cboImageAvgLevel;
        private System.Windows.Forms.ToolStripButton btnOpenImage;
        private System.Windows.Forms.ToolStripButton btnSaveImage;
        private System.Windows.Forms.ToolStripButton btnImageProcessing;
        private System.Windows.Forms.ToolStripButton btnOpenImageFolder;
        private System.Windows.Forms.ToolStripButton btnRectFullScreen;
        private System.Windows.Forms.ToolStripStatusLabel lblProcessingRate;
        private System.Windows.Forms.ToolStripStatusLabel lblDetAvg;
        private System.Windows.Forms.ToolStripSeparator sepLensButtons;
        private System.Windows.Forms.Panel panDisplay;
        private System.Windows.Forms.ToolStripButton btnThermalCapture;
        /// <summary>
        /// Declared internal, not private, so code anywhere in the assembly can write to this
        /// status label, not only this form.
        /// </summary>
        internal System.Windows.Forms.ToolStripStatusLabel lblDebug0;
        /// <summary>
        /// Small on/off image list; imlOnOffLarge is a separate list, so the two can hold different
        /// image sizes.
        /// </summary>
        private System.Windows.Forms.ImageList imlOnOff;
        private System.Windows.Forms.ImageList imlRecord;
        private System.Windows.Forms.PictureBox picPaletteScale;
        private System.Windows.Forms.PictureBox picSliderScale;
        private System.Windows.Forms.PictureBox picSliderHi;
        private System.Windows.Forms.PictureBox picSliderLow;
        private System.Windows.Forms.Button btnShowOverlay;
        private System.Windows.Forms.ImageList imlOnOffLarge;
        private System.Windows.Forms.Button btnSubtractReference;
        /// <summary>
        /// Sequence trackbar. Its ValueChanged fires for code changes too, which
        /// p_trbSeqChangedByCode guards. Its mouse-wheel handler is attached in the constructor.
        /// </summary>
        private System.Windows.Forms.TrackBar trbSeq;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenImageAndPal;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenSeqAndPal;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenRegions;
        /// <summary>
        /// Tool strips of type CustomToolStrip.cusToolStrip. The buttons and labels placed on them
        /// are stock ToolStrip items declared in this list.
        /// </summary>
        private CustomToolStrip.cusToolStrip tstRegionTools;
        private CustomToolStrip.cusToolStrip tstZoom;
        private CustomToolStrip.cusToolStrip tstPalette;
        private CustomToolStrip.cusToolStrip tstSequenceTools;
        private CustomToolStrip.cusToolStrip tstTop;
        private CustomToolStrip.cusToolStrip tstShortcuts;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintPreviewImage;
        private System.Windows.Forms.ToolStripSeparator sepSeqExport;
        private System.Windows.Forms.ToolStripMenuItem mnuStage;
        private System.Windows.Forms.ToolStripMenuItem mnuThermalStage;
        private System.Windows.Forms.ToolStripSeparator sepNotes;
        private System.Windows.Forms.ToolStripMenuItem mnuVideoCamera;
        private System.Windows.Forms.ToolStripMenuItem mnuPosBlocks;
        private System.Windows.Forms.ToolStripSeparator sepGraphButtons;
        private System.Windows.Forms.ToolStripLabel lblGraphButtons;
        private System.Windows.Forms.ToolStripButton btnLineProfile;
        private System.Windows.Forms.ToolStripButton btnHistogram;
        private System.Windows.Forms.ToolStripButton btnStripChart;
        private System.Windows.Forms.ToolStripSeparator sepEmissButtons;
        private System.Windows.Forms.ToolStripLabel lblEmissButtons;
        private System.Windows.Forms.ToolStripButton btnEmissSettings;
        private System.Windows.Forms.ToolStripButton btnEmissTables;
        private System.Windows.Forms.ToolStripSeparator sepImageButtons;
        private System.Windows.Forms.ToolStripMenuItem mnuSetup;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenSettings;
        private System.Windows.Forms.ToolStripSeparator sepUserPref;
        private System.Windows.Forms.ToolStripMenuItem mnuUserPreferences;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveSettings;
        private System.Windows.Forms.ToolStripLabel lblSetupButtons;
        private System.Windows.Forms.ToolStripButton btnUserPreferences;
        private System.Windows.Forms.ToolStripMenuItem mnuTestTools;
        private System.Windows.Forms.ToolStripMenuItem mnuOverlay;
        private System.Windows.Forms.ToolStripMenuItem mnuImageMean;
        private System.Windows.Forms.Label lblMainImage;
        private CustomToolStrip.cusToolStrip tstRegPanel;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        private System.Windows.Forms.ToolStripButton btnRegionHelp;
        private System.Windows.Forms.ToolStripButton btnRegExpandCollapse;
        private CustomToolStrip.cusToolStrip tstSeqPanel;
        private System.Windows.Forms.ToolStripLabel toolStripLabel15;
        private System.Windows.Forms.ToolStripButton btnSequenceHelp;
        private System.Windows.Forms.ToolStripButton btnSeqExpandCollapse;
        private CustomToolStrip.cusToolStrip tstPicPanel;
        private System.Windows.Forms.ToolStripLabel toolStripLabel16;
        private System.Windows.Forms.ToolStripButton btnOverlayHelp;
        private System.Windows.Forms.ToolStripButton btnPicExpandCollapse;
        private CustomToolStrip.cusToolStrip tstZoomPanel;
        private System.Windows.Forms.ToolStripLabel toolStripLabel17;
        private System.Windows.Forms.ToolStripButton btnZoomHelp;
        private System.Windows.Forms.ToolStripButton btnZoomExpandCollapse;
        private CustomToolStrip.cusToolStrip tstSubtractPanel;
        private System.Windows.Forms.ToolStripLabel toolStripLabel18;
        private System.Windows.Forms.ToolStripButton btnSubtractHelp;
        private System.Windows.Forms.ToolStripButton btnSubExpandCollapse;
        private CustomToolStrip.cusToolStrip tstSliderPanel;
        private System.Windows.Forms.ToolStripLabel toolStripLabel19;
        private System.Windows.Forms.ToolStripButton btnPaletteHelp;
        private System.Windows.Forms.ToolStripButton btnSliderExpandCollapse;
        private System.Windows.Forms.ToolStripButton btnCameraHelp;
        private System.Windows.Forms.ToolStripLabel lblThermalButtons;
        private System.Windows.Forms.ToolStripButton btnEmissHelp;
        private System.Windows.Forms.ToolStripButton btnImageHelp;
        private System.Windows.Forms.ToolStripButton btnProgramSetupHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpApi;
        private System.Windows.Forms.ToolStripSeparator sepHelpSDK;
        /// <summary>
        /// Image status strip; its labels come in label and value pairs, for example
        /// lblImageFiletitle and lblImageDate.
        /// </summary>
        private System.Windows.Forms.StatusStrip staImage;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel lblImageFiletitle;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel6;
        private System.Windows.Forms.ToolStripStatusLabel lblImageDate;
        private System.Windows.Forms.ToolStripStatusLabel lblImageBackgroundTempLabel;
        private System.Windows.Forms.ToolStripStatusLabel lblImageBackgroundTemp;
        /// <summary>
        /// Sequence status strip, parallel to staImage with its own file-title, date and
        /// background-temperature labels.
        /// </summary>
        private System.Windows.Forms.StatusStrip staSeq;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripStatusLabel lblSeqFiletitle;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel8;
        private System.Windows.Forms.ToolStripStatusLabel lblSeqDate;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel10;
        private System.Windows.Forms.ToolStripStatusLabel lblSeqBackgroundTemp;
        private System.Windows.Forms.ToolStripButton btnAtomSettings;
        private System.Windows.Forms.ToolStripStatusLabel lblBayoLive;
        private System.Windows.Forms.ToolStripButton btnCamLinkPower;
        private System.Windows.Forms.ToolStripSeparator sepRangeButtons;
        private System.Windows.Forms.ToolStripSeparator sepShowMessages;
        private System.Windows.Forms.ToolStripMenuItem mnuLargeImageSize;
        private System.Windows.Forms.ToolStripMenuItem mnuNotes;
        private System.Windows.Forms.ToolStripButton btnOpenSettings;
        private System.Windows.Forms.ToolStripButton btnSaveSettings;
        private System.Windows.Forms.ToolStripButton btnLargeImageSize;
        private System.Windows.Forms.ToolStripSeparator sepTestSetupButtons;
        private System.Windows.Forms.ToolStripLabel lblTestSetupButtons;
        private System.Windows.Forms.ToolStripButton btnStage;
        private System.Windows.Forms.ToolStripButton btnPosBlocks;
        private System.Windows.Forms.ToolStripButton btnThermalStage;
        private System.Windows.Forms.ToolStripButton btnVideoCamera;
        private System.Windows.Forms.ToolStripButton btnNotes;
        private System.Windows.Forms.ToolStripSeparator sepTestingButtons;
        private System.Windows.Forms.ToolStripLabel lblTestingButtons;
        private System.Windows.Forms.ToolStripButton btnLit;
        private System.Windows.Forms.ToolStripButton btnTmc;
        private System.Windows.Forms.ToolStripSeparator sepTestToolsButton;
        private System.Windows.Forms.ToolStripLabel lblTestToolsButtons;
        private System.Windows.Forms.ToolStripButton btnOverlay;
        private System.Windows.Forms.ToolStripButton btnImageMean;
        private System.Windows.Forms.ToolStripSeparator sepHelpButtons;
        private System.Windows.Forms.ToolStripButton btnHelp;
        private System.Windows.Forms.ToolStripButton btnOpenRegions;
        private System.Windows.Forms.ToolStripButton btnSaveRegions;
        private System.Windows.Forms.ToolStripSeparator sepRegPointerButton;
        private System.Windows.Forms.ToolStripButton btnOpenSequence;
        private System.Windows.Forms.ToolStripButton btnSaveSequence;
        private System.Windows.Forms.ToolStripButton btnCreateSeqMovie;
        private System.Windows.Forms.ToolStripButton btnSeqRelays;
        private System.Windows.Forms.ToolStripSeparator sepSeqRecButtons;
        private System.Windows.Forms.ToolStripMenuItem mnuRegInfo;
        private System.Windows.Forms.CheckBox chkScaleToRegion;
        /// <summary>
        /// Form context menu. Its items, such as cmsOpenImage and cmsPointer, appear on right-click
        /// only when the strip is assigned to a control's ContextMenuStrip property.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmsForm;
        private System.Windows.Forms.ToolStripMenuItem cmsOpenImage;
        private System.Windows.Forms.ToolStripMenuItem cmsSaveImge;
        private System.Windows.Forms.ToolStripMenuItem cmsThermalCapture;
        private System.Windows.Forms.ToolStripMenuItem cmsImageAvgEnable;
        private System.Windows.Forms.ToolStripMenuItem cmsAutoScale;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton btnCamLinkInit;
        private System.Windows.Forms.ToolStripSeparator sepCamCom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem cmsLine;
        private System.Windows.Forms.ToolStripMenuItem cmsRectangle;
        private System.Windows.Forms.ToolStripMenuItem mnuShowMessages;
        private System.Windows.Forms.ToolStripButton btnShowMessages;
        private System.Windows.Forms.ToolStripLabel lblSeqRecButtons;
        private System.Windows.Forms.ToolStripLabel lblSeqPlayButtons;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem cmsPointer;
        private System.Windows.Forms.ToolStripMenuItem mnuBpr;
        private System.Windows.Forms.ToolStripButton btnGraphsHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuFeverScreening;
        private System.Windows.Forms.ToolStripMenuItem mnuScreeningSetup;
        private System.Windows.Forms.ToolStripMenuItem mnuScreeningAdvSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuScreeningHistory;
        private System.Windows.Forms.ToolStripSeparator sepHeightScale;
        private System.Windows.Forms.ToolStripMenuItem mnuDisplayViolationReview;
        private System.Windows.Forms.ToolStripMenuItem mnuShowHeightScale;
        private System.Windows.Forms.ToolStripSeparator sepScreeningButtons;
        private System.Windows.Forms.ToolStripLabel lblFeverScreeningButtons;
        private System.Windows.Forms.ToolStripButton btnScreeningHistory;
        private System.Windows.Forms.ToolStripButton btnScreeningSetup;
        private System.Windows.Forms.ToolStripButton btnShowViolationReview;
        private System.Windows.Forms.ToolStripButton btnShowHeightScale;
        private System.Windows.Forms.ToolStripButton btnDisplayVisualVideo;
        private System.Windows.Forms.ToolStripMenuItem mnuDisplayVisualVideo;
        private System.Windows.Forms.ToolStripMenuItem mnuViolations;
        private System.Windows.Forms.ToolStripMenuItem mnuExportViolation;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintViolation;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintPreviewViolation;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenSequence;
        private System.Windows.Forms.ToolStripSeparator sepViolationPrint;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenImage;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenViolation;
        private System.Windows.Forms.ToolStripMenuItem mnuExportVisual;
        private System.Windows.Forms.ToolStripSeparator sepFileExit;
        private System.Windows.Forms.ToolStripMenuItem mnuExportThermal;
        private System.Windows.Forms.ToolStripSeparator sepFilePrint;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintThermal;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintVisual;
        private System.Windows.Forms.ToolStripSeparator sepInstButton;
        private System.Windows.Forms.ToolStripMenuItem mnuMeasure;
        /// <summary>
        /// Internal like lblDebug0, so other types in the assembly can set its text directly.
        /// </summary>
        internal System.Windows.Forms.ToolStripStatusLabel lblDebug1;
        private System.Windows.Forms.ToolStripButton btnUnifCorrectSetup;
        private System.Windows.Forms.ToolStripSeparator sepUniformityButtons;
        private System.Windows.Forms.ToolStripLabel lblUniformityButtons;
        private System.Windows.Forms.ToolStripButton btnUnifCorrectEnable;
        private System.Windows.Forms.ToolStripMenuItem mnuShowMsgGeni;
        private System.Windows.Forms.ToolStripSeparator sepBpr;
        private System.Windows.Forms.ToolStripButton btnShowMsgGeni;
        private System.Windows.Forms.ToolStripMenuItem mnuLensCal;
        /// <summary>
        /// Internal debug label, one of four (lblDebug0 to lblDebug3), each set independently.
        /// </summary>
        internal System.Windows.Forms.ToolStripStatusLabel lblDebug2;
        private System.Windows.Forms.ToolStripButton btnInst;
        private System.Windows.Forms.ToolStripStatusLabel lblDetSlope;
        private System.Windows.Forms.ToolStripStatusLabel lblDetLive;
        /// <summary>
        /// Last of the four internal debug labels.
        /// </summary>
        internal System.Windows.Forms.ToolStripStatusLabel lblDebug3;
        private CustomToolStrip.cusToolStrip tstRegAdvTools;
        private System.Windows.Forms.ToolStripButton btnMeasure;
        private System.Windows.Forms.ToolStripButton btnShowCenter;
        private System.Windows.Forms.ToolStripButton btnRegColorBlack;
        private System.Windows.Forms.ToolStripButton btnLocateRegMax;
        private System.Windows.Forms.ToolStripButton btnShowRegStats;
        private System.Windows.Forms.ToolStripSeparator sepRegMaxButton;
        private System.Windows.Forms.ToolStripButton btnRegSettings;
        private System.Windows.Forms.ToolStripButton btnRegInfo;
        /// <summary>
        /// Internal separator, so code outside this form in the same assembly can show or hide it.
        /// </summary>
        internal System.Windows.Forms.ToolStripSeparator sepShowScaleLegendButton;
        private System.Windows.Forms.ToolStripSeparator sepMeasure;
        private System.Windows.Forms.ToolStripMenuItem mnuInst;
        private System.Windows.Forms.ToolStripMenuItem mnuShortcuts;
        private System.Windows.Forms.ToolStripButton btnShortcuts;
        private System.Windows.Forms.ToolStripButton btnShowScaleLegend;
        private System.Windows.Forms.ToolStripSeparator sepRegSettingsButton;
        private System.Windows.Forms.Label lblOverlayMin;
        /// <summary>
        /// Overlay minimum trackbar. It is separate from trbOverlayMax, so nothing in the controls
        /// themselves stops the minimum from being set above the maximum.
        /// </summary>
        private System.Windows.Forms.TrackBar trbOverlayMin;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// A CheckBox raises CheckedChanged when Checked is set from code as well as by a click.
        /// </summary>
        private System.Windows.Forms.CheckBox chkAutoScaleEach;
        private System.Windows.Forms.ToolStripStatusLabel lblBayoAvg;
        private System.Windows.Forms.ToolStripStatusLabel lblBayoDetDelta;
        private System.Windows.Forms.ToolStripStatusLabel lblCalDetSlope;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel lblCalDetSlopeLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel11;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel12;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel7;
        private System.Windows.Forms.ToolStripStatusLabel lblCalDetCountLabel;
        private System.Windows.Forms.ToolStripStatusLabel lblCalDetCount;
        private System.Windows.Forms.ToolStripStatusLabel lblRegSlopeLabel;
        private System.Windows.Forms.ToolStripStatusLabel lblRegSlope;
        private System.Windows.Forms.ToolStripStatusLabel lblRegCountLabel;
        private System.Windows.Forms.ToolStripStatusLabel lblRegCount;
        private System.Windows.Forms.ToolStripSeparator sepPemButtons;
        private System.Windows.Forms.ToolStripLabel lblPemButtons;
        /// <summary>
        /// Another ToolStripComboBox; the SelectedIndex range and event rules noted for
        /// cboSeqRecordRate apply here.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox cboPemType;
        private System.Windows.Forms.ToolStripButton btnPemList;
        /// <summary>
        /// Index selector paired by name with cboPemType. They are separate controls, so changing
        /// one does not update the other by itself.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox cboPemIndex;
        private System.Windows.Forms.ToolStripButton btnPemSettings;
        private System.Windows.Forms.ToolStripButton btnPemCapture;
        private System.Windows.Forms.ToolStripStatusLabel lblStatusInfo;
        private System.Windows.Forms.ToolStripSeparator sepSaveStartupSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveStartupSettings;
        private System.Windows.Forms.ToolStripStatusLabel lblLicSerNumLabel;
        private System.Windows.Forms.ToolStripStatusLabel lblLicSerNum;
        /// <summary>
        /// Last control field; like all the control fields above, it stays null until
        /// InitializeComponent assigns it.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuStatus;

        /// <summary>
        /// The only constructor here. It takes no arguments, so the starting state comes only from
        /// the field initializers above and from InitializeComponent.
        /// </summary>
        public vUi()
        {
            // Must run first: the control fields are null until this call assigns them, so
            // subscribing to trbSeq or the other controls beforehand would throw
            // NullReferenceException.
            InitializeComponent();

            // Here one must hook up the mouse wheel events, there is no designer support for it.
            // Hooking the event on the form works fine for all controls
            this.MouseWheel += new MouseEventHandler(PanDisplay_MouseWheel);

            // Here we have to hook up live mouse wheel events which are not supported by the designer
            trbSeq.MouseWheel += new MouseEventHandler(trbSeq_MouseWheel);

            // Adds a wheel handler for the overlay maximum trackbar. The += adds to any existing
            // subscribers, so running this line twice would make the handler run twice per wheel
            // notch.
            trbOverlayMax.MouseWheel += new MouseEventHandler(trbOverlayMax_MouseWheel);

            // Same hookup for the overlay minimum trackbar. Each trackbar gets its own handler, so
            // wheel input on one does not go through the other's code.
            trbOverlayMin.MouseWheel += new MouseEventHandler(trbOverlayMin_MouseWheel);

            // Wheel handler for the minimum slider box. Subscribing adds a handler but does not by
            // itself turn off the control's built-in wheel scrolling.
            nudSliderMin.MouseWheel += new MouseEventHandler(nudSliderMin_MouseWheel);
            // Matching hookup for the maximum box. It comes after InitializeComponent for the same
            // null-reference reason as the lines above.
            nudSliderMax.MouseWheel += new MouseEventHandler(nudSliderMax_MouseWheel);
        } // END public vUi()
    } // END partial class vUi
}// end namespace Ixromex.nvUi
