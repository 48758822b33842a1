/*
 * Declares the state of a Windows Forms window that is split across partial class files. It holds
 * named references to the window's menus, toolbar buttons, five tab pages, grids and input
 * controls. It also holds the values the rest of the class shares while a test runs: OleDb
 * adapters for three tables, ID-check and overwrite flags, comparison settings, and one resize
 * flag per tab. Elapsed test time comes from the Windows high-resolution performance counter,
 * which is declared here through P/Invoke. The Dispose override frees the component container
 * first and then the base form.
 */
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;


namespace Ixromex.nvTmcUi {
	internal partial class vTmcUi : System.Windows.Forms.Form
	{
		
		
		#region - Constants -
		
		// maximum number of BLOBs the IP Library can return
		private const int MAX_NUM_BLOBS = 100;
		
		// minimum dimensions of form
		private const int HEIGHT_MIN = 700;
		/// <summary>
		/// The width and height floors differ (689 against 700), so each dimension must be checked
		/// against its own constant.
		/// </summary>
		private const int WIDTH_MIN = 689;
		
		// space between edge of form and controls
		private const int SPACER = 5;
		
		#endregion
		
		
		#region - Controls -
		
		/// <summary>
		/// Holds components that need disposal together with the form; it may be null, and Dispose
		/// checks for that before using it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuSaveProjectSettings;
		private System.Windows.Forms.ToolStripMenuItem mnuCreateProject;
		private System.Windows.Forms.ToolStripMenuItem mnuCloseProject;
		private System.Windows.Forms.ToolStripSeparator sepExit;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private System.Windows.Forms.ToolStripMenuItem mnuSetup;
		private System.Windows.Forms.ToolStripMenuItem mnuPosBlocks;
		private System.Windows.Forms.ToolStripMenuItem mnuTmcRelays;
		private System.Windows.Forms.ToolStripMenuItem mnuTestTime;
		/// <summary>
		/// There are five TabPage fields (tpgNewTest, tpgTestHistory, tpgTestResults,
		/// tpgModelGroup, tpgFaultGroup), and each has a p_Resize…Tab flag with a matching name
		/// further down.
		/// </summary>
		private System.Windows.Forms.TabControl tabTmc;
		private System.Windows.Forms.TabPage tpgTestHistory;
		/// <summary>
		/// One of two status strips; the other, staModel, carries lblModelStatus, while this one
		/// carries the file title labels.
		/// </summary>
		private System.Windows.Forms.StatusStrip staFile;
		private System.Windows.Forms.ToolStripStatusLabel lblFileTitleLabel;
		private System.Windows.Forms.ToolStripStatusLabel lblTmcFileTitle;
		private System.Windows.Forms.TabPage tpgNewTest;
		private System.Windows.Forms.Label Label4;
		private System.Windows.Forms.Label Label2;
		private System.Windows.Forms.TextBox txtTestHistoryNotes;
		private System.Windows.Forms.Label lblTestHistoryDateLabel;
		private System.Windows.Forms.GroupBox grpNewTestRun;
		private System.Windows.Forms.Label lblTimeRemaining;
		private System.Windows.Forms.Label lblImageStability;
		private System.Windows.Forms.GroupBox grpNewTestInfo;
		private System.Windows.Forms.Label Label3;
		private System.Windows.Forms.TextBox txtNewTestNotes;
		private System.Windows.Forms.Label lblNewTestIDLabel;
		private System.Windows.Forms.TextBox txtNewTestID;
		private System.Windows.Forms.GroupBox grpTestHistoryLoaded;
		private System.Windows.Forms.Button btnTestHistoryAddToFault;
		private System.Windows.Forms.Button btnTestHistoryAddToModel;
		private System.Windows.Forms.Button btnTestHistoryCompare;
		private System.Windows.Forms.Button btnTestHistorySave;
		private System.Windows.Forms.TextBox txtTestHistoryID;
		private System.Windows.Forms.TextBox txtTestHistorySearchIDField;
		private System.Windows.Forms.Button btnTextHistorySearchID;
		private System.Windows.Forms.Button btnTestHistoryDeleteTest;
		private System.Windows.Forms.DateTimePicker dtpTestHistoryDateFrom;
		private System.Windows.Forms.Button btnTestHistorySearchDates;
		private System.Windows.Forms.ToolStripMenuItem mnuSaveProjectOverlay;
		private System.Windows.Forms.ToolStripSeparator sepLockMc;
		private System.Windows.Forms.ToolStripSeparator sepCloseMc;
		private System.Windows.Forms.Button btnTestHistoryLoad;
		private System.Windows.Forms.GroupBox grpTestHistoryActions;
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mnuLockProject;
		private System.Windows.Forms.ToolStripSeparator sepSaveSettings;
		private System.Windows.Forms.Label Label8;
		private System.Windows.Forms.Label Label7;
		private System.Windows.Forms.Button btnTestHistorySearchNotes;
		private System.Windows.Forms.DataGridView dgvTestHistory;
		private System.Windows.Forms.Button btnTestHistoryResizeGrid;
		private System.Windows.Forms.Button btnTestHistoryShowAll;
		private System.Windows.Forms.TextBox txtTestHistorySearchNotesField;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.DateTimePicker dtpTestHistoryDateTo;
		private System.Windows.Forms.Label lblTestHistoryNumTests;
		private System.Windows.Forms.Label Label15;
		/// <summary>
		/// The option to check an ID before testing, the chkIDChecked box and the
		/// p_IDHasBeenChecked field are independent variables, so code that changes one must update
		/// the others itself.
		/// </summary>
		private System.Windows.Forms.CheckBox chkCheckIDBeforeTest;
		private System.Windows.Forms.Button btnCheckID;
		private System.Windows.Forms.ToolStripMenuItem mnuModelSettings;
		private System.Windows.Forms.GroupBox grpNewTestOptions;
		private System.Windows.Forms.CheckBox chkEraseIDAndNotes;
		private System.Windows.Forms.CheckBox chkRestorePalDefaults;
		private System.Windows.Forms.ToolStripMenuItem mnuOverheatProtection;
		private System.Windows.Forms.ToolStripMenuItem mnuSaveProjectRegions;
		private System.Windows.Forms.CheckBox chkIDChecked;
		private System.Windows.Forms.TabPage tpgTestResults;
		private System.Windows.Forms.TabPage tpgModelGroup;
		private System.Windows.Forms.Button btnModelGroupCreateModel;
		private System.Windows.Forms.Button btnModelGroupRemove;
		private System.Windows.Forms.Button btnTestResultsSearchFaultGroup;
		private System.Windows.Forms.Label lblTestResultsID;
		private System.Windows.Forms.Label Label1;
		private System.Windows.Forms.Button btnModelGroupSearchID;
		private System.Windows.Forms.TextBox txtModelGroupSearchIDField;
		private System.Windows.Forms.Button btnModelGroupSearchNotes;
		private System.Windows.Forms.Label lblTestResults;
		private System.Windows.Forms.Button btnTestResultsShowAllFailSites;
		private System.Windows.Forms.Button btnTestResultsPrevFailSite;
		private System.Windows.Forms.Button btnTestResultsNextFailSite;
		private System.Windows.Forms.Label lblTestResultsFailSiteNum;
		private System.Windows.Forms.GroupBox grpTestResultsFailSites;
		private System.Windows.Forms.Label lblResultsIDStatus;
		private System.Windows.Forms.Button btnModelGroupCompareAll;
		private System.Windows.Forms.Button btnModelGroupCompare;
		private System.Windows.Forms.Label lblTestResultsStatus;
		private System.Windows.Forms.DataGridView dgvModelGroup;
		private System.Windows.Forms.DataGridView dgvTestResultsFaultSearch;
		private System.Windows.Forms.Button btnModelGroupResizeGrid;
		private System.Windows.Forms.TextBox txtModelGroupSearchNotesField;
		private System.Windows.Forms.Button btnModelGroupShowAll;
		private System.Windows.Forms.Button btnTestResultsResizeGrid;
		private System.Windows.Forms.Label Label11;
		/// <summary>
		/// Changes to this value made from code are meant to be flagged with
		/// p_nudValueChangedByCode so its handler can ignore them.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudTestResultsFailSitesDisplayed;
		private System.Windows.Forms.Label Label12;
		private System.Windows.Forms.Label lblModelGroupNumTests;
		private System.Windows.Forms.Label Label13;
		private System.Windows.Forms.TextBox txtTestResultsNotes;
		private System.Windows.Forms.TabPage tpgFaultGroup;
		private System.Windows.Forms.Button btnFaultGroupRemove;
		private System.Windows.Forms.Button btnFaultGroupSearchNotes;
		private System.Windows.Forms.TextBox txtFaultGroupSearchIDField;
		private System.Windows.Forms.Button btnFaultGroupSearchID;
		private System.Windows.Forms.DataGridView dgvFaultGroup;
		private System.Windows.Forms.Button btnFaultGroupResizeGrid;
		private System.Windows.Forms.TextBox txtFaultGroupSearchNotesField;
		private System.Windows.Forms.Button btnFaultGroupShowAll;
		private System.Windows.Forms.Label lblFaultGroupNumTests;
		private System.Windows.Forms.Label Label14;
		/// <summary>
		/// Typed as the custom strip class rather than the stock MenuStrip, so whatever constructs
		/// it must create that type; tstTools follows the same pattern.
		/// </summary>
		private CustomMenuStrip.cusMenuStrip mstMc;
		private System.Windows.Forms.ImageList imlOnOffLarge;
		private System.Windows.Forms.Button btnTestStatus;
		private System.Windows.Forms.ToolStripMenuItem mnuOpenProject;
		private System.Windows.Forms.ToolStripMenuItem mnuSaveProjectAs;
		private System.Windows.Forms.ToolStripMenuItem mnuSaveProjectNotes;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpOverview;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpWindow;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpLockableSettings;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpNewProject;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpDevicePosition;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpPositionCamera;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpPowerControl;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpLockProject;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpRegions;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpModelAdd;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpModelCreate;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpTesting;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpFailSites;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpFaultSearch;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpTabs;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpTabsNewTest;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpTabsTestHistory;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpTabsTestResults;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpTabsModelGroup;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpTabsFaultGroup;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private CustomToolStrip.cusToolStrip tstTools;
		/// <summary>
		/// Most ToolStripButton fields share a name stem with a menu item, for example
		/// btnLockProject and mnuLockProject. They are separate objects, so enabling, hiding or
		/// relabelling one leaves the other unchanged.
		/// </summary>
		private System.Windows.Forms.ToolStripButton btnOpenProject;
		private System.Windows.Forms.ToolStripLabel toolStripLabel10;
		private System.Windows.Forms.ToolStripButton btnCreateProject;
		private System.Windows.Forms.ToolStripSeparator sepSetupButtons;
		private System.Windows.Forms.ToolStripLabel toolStripLabel9;
		private System.Windows.Forms.ToolStripButton btnTestTime;
		private System.Windows.Forms.ToolStripButton btnTmcRelays;
		private System.Windows.Forms.ToolStripButton btnModelSettings;
		private System.Windows.Forms.ToolStripButton btnLockProject;
		private System.Windows.Forms.ImageList imlLock;
		private System.Windows.Forms.ToolStripButton btnCloseProject;
		private System.Windows.Forms.ToolStripButton btnOverheatProtection;
		private System.Windows.Forms.ToolStripButton btnPosBlocks;
		private System.Windows.Forms.ToolStripButton btnProjectNotes;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.StatusStrip staModel;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		private System.Windows.Forms.ToolStripStatusLabel lblModelStatus;
		private System.Windows.Forms.GroupBox grpTestHistorySearch;
		private System.Windows.Forms.GroupBox grpTestResultsLoaded;
		private System.Windows.Forms.GroupBox grpModelGroupSearch;
		private System.Windows.Forms.GroupBox grpFaultGroupSearch;
		private System.Windows.Forms.Label lblFailSiteMessage;
		private System.Windows.Forms.CheckBox chkTestResultsInvertColor;
		private System.Windows.Forms.ToolStripButton btnFileHelp;
		private System.Windows.Forms.ToolStripMenuItem mnuFileHelp;
		private System.Windows.Forms.ToolStripMenuItem mnuSetupHelp;
		private System.Windows.Forms.ToolStripButton btnSetupHelp;
		private System.Windows.Forms.ToolStripMenuItem mnuTestNotes;
		private System.Windows.Forms.ToolStripMenuItem mnuTestHistory;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.Button btnTabHelp;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpProjectFile;
		private System.Windows.Forms.ToolStripButton btnInst;
		private System.Windows.Forms.ToolStripMenuItem mnuInst;
		
		#endregion
		
		
		#region - Member Variables -
		
		// for the imaging library
		public MIL_INT[] g_LabelArray = new MIL_INT[MAX_NUM_BLOBS];
		
		// data provider for the OleDB connection strings
		public string p_DataProvider;
		
		// data source for the OleDB connection strings
		public string p_DataSource;
		
		// data adapters for each database table
		public OleDbDataAdapter p_AdapterTestHistory;
		/// <summary>
		/// Each adapter is a separate object with its own commands; filling or updating one table
		/// touches neither of the other two adapters.
		/// </summary>
		public OleDbDataAdapter p_AdapterModelGroup;
		public OleDbDataAdapter p_AdapterFaultGroup;
		
		// indicates whether value was changed directly by user or
		// set in source code 
		private bool p_nudValueChangedByCode;
		private bool p_txtTextChangedByCode;
		/// <summary>
		/// Once one of these flags is set around a programmatic change, it must be cleared
		/// afterwards, or the next real user change would be ignored as well.
		/// </summary>
		private bool p_dgvSelectionChangedByCode;
		
		
		private bool p_PreventSetSequence;
		/// <summary>
		/// Like every bool field here it starts false, so any code that runs before a project is
		/// opened or created sees no project.
		/// </summary>
		private bool p_ProjectExists;
		
		// to calculate amount of time remaining for a test
		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);
		/// <summary>
		/// The frequency is counts per second and does not change while the system runs. Dividing a
		/// counter difference by it gives seconds: 25,000,000 counts at 10,000,000 per second is
		/// 2.5 s, or 2,500 ms after multiplying by 1000. Both imported functions return false on
		/// failure.
		/// </summary>
		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceFrequency(out long lpFrequency);
		/// <summary>
		/// The frequency has to be stored before any elapsed time is derived, because a zero
		/// divisor would produce infinity or NaN in double arithmetic.
		/// </summary>
		private long p_TestCountFreq;
		/// <summary>
		/// This is a raw counter reading, not a time; it only has meaning when subtracted from a
		/// later QueryPerformanceCounter value.
		/// </summary>
		private long p_TestStartCounts;
		private bool p_ComparisonPassed;
		/// <summary>
		/// This is held in milliseconds as a double, so it keeps fractions of a millisecond and can
		/// go below zero once the test time has passed.
		/// </summary>
		private double p_TestTimeLeftMs;
		
		// to indicate image stability
		private long p_PrevAnalCounts;
		private int p_PrevSec;
		
		private bool p_TestSaved;
		private string p_TestID;
		private string p_TestNotes;
		/// <summary>
		/// p_TestOverwrite and p_OverwriteTest are two distinct fields, so setting one has no
		/// effect on the other.
		/// </summary>
		private bool p_TestOverwrite;
		private bool p_InvalidIDChars;
		/// <summary>
		/// There is one presence flag per table name used by the adapters (test history, model
		/// group, fault group). A single ID can be present in several tables at once.
		/// </summary>
		private bool p_IDInTestHistory;
		private bool p_IDInModelGroup;
		private bool p_IDInFaultGroup;
		private bool p_IDHasBeenChecked;
		private bool p_OverwriteTest;
		
		// number of tests to compare a device to in model group
		private Ixromex.npTmcModel.pTmcModel.E_GroupSize p_ModelGroupSize;
		private double p_ModelSpatialTolerance;
		private int p_ImageProcessBusyChecks;
		
		/// <summary>
		/// Small and large groups keep separate settings (an int sensitivity against an int
		/// standard-deviation value), so changing one leaves the other unchanged.
		/// </summary>
		private int p_ComparisonSmallGroupSensitivity;
		private int p_ComparisonLargeGroupStandardDev;
		/// <summary>
		/// Unlike its integer neighbours, the noise level is a double, so fractional values survive
		/// here.
		/// </summary>
		private double p_ComparisonNoiseLevel;
		private int p_ComparisonFailSiteRadius;
		
		// indicates that the number of tests in the Model Group
		// has changed and that a new model should be created
		private bool p_ModelGroupChanged;
		/// <summary>
		/// This is kept apart from p_ModelGroupChanged, so a group can be marked unchanged while a
		/// creation problem is still recorded.
		/// </summary>
		private bool p_ModelCreationProblem;
		
		/// <summary>
		/// This is a reference-type field with no initializer, so it is null until assigned.
		/// </summary>
		private string p_FaultGroupID;
		
		/// <summary>
		/// The tab-specific flags below let each tab record separately whether its layout still
		/// needs updating.
		/// </summary>
		private bool p_Resizing;
		private bool p_ResizeNewTestTab;
		private bool p_ResizeTestHistoryTab;
		private bool p_ResizeTestResultsTab;
		private bool p_ResizeModelGroupTab;
		private bool p_ResizeFaultGroupTab;

		#endregion
		
		
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				// Managed components are disposed only on the explicit path, when disposing is
				// true. On the finalizer path they may already have been finalized, and a null
				// container means there is nothing to release.
				if (disposing && components != null) {
					components.Dispose();
				}
			}
			finally {
				// Placing this in finally ensures the base form still releases its window handle
				// and resources even if disposing a component throws.
				base.Dispose(disposing);
			}
		}
	}
}
