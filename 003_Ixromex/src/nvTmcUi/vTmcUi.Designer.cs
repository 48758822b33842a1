namespace Ixromex.nvTmcUi
{
	partial class vTmcUi : System.Windows.Forms.Form
	{


        //NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vTmcUi));
            mstMc = new CustomMenuStrip.cusMenuStrip();
            mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            mnuOpenProject = new System.Windows.Forms.ToolStripMenuItem();
            mnuCreateProject = new System.Windows.Forms.ToolStripMenuItem();
            sepCloseMc = new System.Windows.Forms.ToolStripSeparator();
            mnuCloseProject = new System.Windows.Forms.ToolStripMenuItem();
            sepLockMc = new System.Windows.Forms.ToolStripSeparator();
            mnuLockProject = new System.Windows.Forms.ToolStripMenuItem();
            sepSaveSettings = new System.Windows.Forms.ToolStripSeparator();
            mnuSaveProjectAs = new System.Windows.Forms.ToolStripMenuItem();
            mnuSaveProjectSettings = new System.Windows.Forms.ToolStripMenuItem();
            mnuSaveProjectRegions = new System.Windows.Forms.ToolStripMenuItem();
            mnuSaveProjectNotes = new System.Windows.Forms.ToolStripMenuItem();
            mnuSaveProjectOverlay = new System.Windows.Forms.ToolStripMenuItem();
            sepExit = new System.Windows.Forms.ToolStripSeparator();
            mnuFileHelp = new System.Windows.Forms.ToolStripMenuItem();
            mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            mnuSetup = new System.Windows.Forms.ToolStripMenuItem();
            mnuTestTime = new System.Windows.Forms.ToolStripMenuItem();
            mnuInst = new System.Windows.Forms.ToolStripMenuItem();
            mnuTmcRelays = new System.Windows.Forms.ToolStripMenuItem();
            mnuPosBlocks = new System.Windows.Forms.ToolStripMenuItem();
            mnuOverheatProtection = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            mnuModelSettings = new System.Windows.Forms.ToolStripMenuItem();
            mnuTestNotes = new System.Windows.Forms.ToolStripMenuItem();
            mnuTestHistory = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            mnuSetupHelp = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelpOverview = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelpWindow = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelpTabs = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelpTabsNewTest = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelpTabsTestHistory = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelpTabsTestResults = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelpTabsModelGroup = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelpTabsFaultGroup = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelpProjectFile = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelpLockableSettings = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            mnuHelpNewProject = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelpDevicePosition = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelpPositionCamera = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelpPowerControl = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelpLockProject = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelpRegions = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelpModelAdd = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelpModelCreate = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelpTesting = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelpFailSites = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelpFaultSearch = new System.Windows.Forms.ToolStripMenuItem();
            tabTmc = new System.Windows.Forms.TabControl();
            tpgNewTest = new System.Windows.Forms.TabPage();
            grpNewTestOptions = new System.Windows.Forms.GroupBox();
            chkRestorePalDefaults = new System.Windows.Forms.CheckBox();
            chkEraseIDAndNotes = new System.Windows.Forms.CheckBox();
            chkCheckIDBeforeTest = new System.Windows.Forms.CheckBox();
            grpNewTestInfo = new System.Windows.Forms.GroupBox();
            Label3 = new System.Windows.Forms.Label();
            txtNewTestNotes = new System.Windows.Forms.TextBox();
            lblNewTestIDLabel = new System.Windows.Forms.Label();
            txtNewTestID = new System.Windows.Forms.TextBox();
            grpNewTestRun = new System.Windows.Forms.GroupBox();
            btnTestStatus = new System.Windows.Forms.Button();
            chkIDChecked = new System.Windows.Forms.CheckBox();
            btnCheckID = new System.Windows.Forms.Button();
            Label8 = new System.Windows.Forms.Label();
            Label7 = new System.Windows.Forms.Label();
            lblTimeRemaining = new System.Windows.Forms.Label();
            lblImageStability = new System.Windows.Forms.Label();
            tpgTestHistory = new System.Windows.Forms.TabPage();
            grpTestHistorySearch = new System.Windows.Forms.GroupBox();
            btnTestHistoryShowAll = new System.Windows.Forms.Button();
            lblTo = new System.Windows.Forms.Label();
            lblTestHistoryNumTests = new System.Windows.Forms.Label();
            dtpTestHistoryDateTo = new System.Windows.Forms.DateTimePicker();
            Label15 = new System.Windows.Forms.Label();
            txtTestHistorySearchNotesField = new System.Windows.Forms.TextBox();
            btnTextHistorySearchID = new System.Windows.Forms.Button();
            txtTestHistorySearchIDField = new System.Windows.Forms.TextBox();
            btnTestHistorySearchNotes = new System.Windows.Forms.Button();
            btnTestHistorySearchDates = new System.Windows.Forms.Button();
            dtpTestHistoryDateFrom = new System.Windows.Forms.DateTimePicker();
            btnTestHistoryResizeGrid = new System.Windows.Forms.Button();
            dgvTestHistory = new System.Windows.Forms.DataGridView();
            btnTestHistoryLoad = new System.Windows.Forms.Button();
            btnTestHistoryDeleteTest = new System.Windows.Forms.Button();
            grpTestHistoryActions = new System.Windows.Forms.GroupBox();
            btnTestHistoryCompare = new System.Windows.Forms.Button();
            btnTestHistoryAddToFault = new System.Windows.Forms.Button();
            btnTestHistoryAddToModel = new System.Windows.Forms.Button();
            grpTestHistoryLoaded = new System.Windows.Forms.GroupBox();
            txtTestHistoryID = new System.Windows.Forms.TextBox();
            btnTestHistorySave = new System.Windows.Forms.Button();
            txtTestHistoryNotes = new System.Windows.Forms.TextBox();
            Label4 = new System.Windows.Forms.Label();
            lblTestHistoryDateLabel = new System.Windows.Forms.Label();
            Label2 = new System.Windows.Forms.Label();
            tpgTestResults = new System.Windows.Forms.TabPage();
            grpTestResultsLoaded = new System.Windows.Forms.GroupBox();
            Label13 = new System.Windows.Forms.Label();
            Label1 = new System.Windows.Forms.Label();
            txtTestResultsNotes = new System.Windows.Forms.TextBox();
            lblTestResultsID = new System.Windows.Forms.Label();
            lblResultsIDStatus = new System.Windows.Forms.Label();
            btnTestResultsResizeGrid = new System.Windows.Forms.Button();
            dgvTestResultsFaultSearch = new System.Windows.Forms.DataGridView();
            grpTestResultsFailSites = new System.Windows.Forms.GroupBox();
            chkTestResultsInvertColor = new System.Windows.Forms.CheckBox();
            lblFailSiteMessage = new System.Windows.Forms.Label();
            Label11 = new System.Windows.Forms.Label();
            nudTestResultsFailSitesDisplayed = new System.Windows.Forms.NumericUpDown();
            lblTestResultsStatus = new System.Windows.Forms.Label();
            lblTestResults = new System.Windows.Forms.Label();
            lblTestResultsFailSiteNum = new System.Windows.Forms.Label();
            btnTestResultsPrevFailSite = new System.Windows.Forms.Button();
            btnTestResultsNextFailSite = new System.Windows.Forms.Button();
            btnTestResultsShowAllFailSites = new System.Windows.Forms.Button();
            btnTestResultsSearchFaultGroup = new System.Windows.Forms.Button();
            tpgModelGroup = new System.Windows.Forms.TabPage();
            grpModelGroupSearch = new System.Windows.Forms.GroupBox();
            lblModelGroupNumTests = new System.Windows.Forms.Label();
            Label12 = new System.Windows.Forms.Label();
            btnModelGroupSearchID = new System.Windows.Forms.Button();
            btnModelGroupShowAll = new System.Windows.Forms.Button();
            txtModelGroupSearchIDField = new System.Windows.Forms.TextBox();
            txtModelGroupSearchNotesField = new System.Windows.Forms.TextBox();
            btnModelGroupSearchNotes = new System.Windows.Forms.Button();
            btnModelGroupResizeGrid = new System.Windows.Forms.Button();
            dgvModelGroup = new System.Windows.Forms.DataGridView();
            btnModelGroupCompare = new System.Windows.Forms.Button();
            btnModelGroupCompareAll = new System.Windows.Forms.Button();
            btnModelGroupCreateModel = new System.Windows.Forms.Button();
            btnModelGroupRemove = new System.Windows.Forms.Button();
            tpgFaultGroup = new System.Windows.Forms.TabPage();
            grpFaultGroupSearch = new System.Windows.Forms.GroupBox();
            lblFaultGroupNumTests = new System.Windows.Forms.Label();
            Label14 = new System.Windows.Forms.Label();
            btnFaultGroupSearchID = new System.Windows.Forms.Button();
            btnFaultGroupShowAll = new System.Windows.Forms.Button();
            txtFaultGroupSearchIDField = new System.Windows.Forms.TextBox();
            txtFaultGroupSearchNotesField = new System.Windows.Forms.TextBox();
            btnFaultGroupSearchNotes = new System.Windows.Forms.Button();
            btnFaultGroupResizeGrid = new System.Windows.Forms.Button();
            dgvFaultGroup = new System.Windows.Forms.DataGridView();
            btnFaultGroupRemove = new System.Windows.Forms.Button();
            staFile = new System.Windows.Forms.StatusStrip();
            lblFileTitleLabel = new System.Windows.Forms.ToolStripStatusLabel();
            lblTmcFileTitle = new System.Windows.Forms.ToolStripStatusLabel();
            imlOnOffLarge = new System.Windows.Forms.ImageList(components);
            tstTools = new CustomToolStrip.cusToolStrip();
            toolStripLabel10 = new System.Windows.Forms.ToolStripLabel();
            btnFileHelp = new System.Windows.Forms.ToolStripButton();
            btnOpenProject = new System.Windows.Forms.ToolStripButton();
            btnCreateProject = new System.Windows.Forms.ToolStripButton();
            btnCloseProject = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            btnLockProject = new System.Windows.Forms.ToolStripButton();
            sepSetupButtons = new System.Windows.Forms.ToolStripSeparator();
            toolStripLabel9 = new System.Windows.Forms.ToolStripLabel();
            btnSetupHelp = new System.Windows.Forms.ToolStripButton();
            btnTestTime = new System.Windows.Forms.ToolStripButton();
            btnInst = new System.Windows.Forms.ToolStripButton();
            btnTmcRelays = new System.Windows.Forms.ToolStripButton();
            btnPosBlocks = new System.Windows.Forms.ToolStripButton();
            btnOverheatProtection = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            btnModelSettings = new System.Windows.Forms.ToolStripButton();
            btnProjectNotes = new System.Windows.Forms.ToolStripButton();
            imlLock = new System.Windows.Forms.ImageList(components);
            staModel = new System.Windows.Forms.StatusStrip();
            toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            lblModelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            btnTabHelp = new System.Windows.Forms.Button();
            mstMc.SuspendLayout();
            tabTmc.SuspendLayout();
            tpgNewTest.SuspendLayout();
            grpNewTestOptions.SuspendLayout();
            grpNewTestInfo.SuspendLayout();
            grpNewTestRun.SuspendLayout();
            tpgTestHistory.SuspendLayout();
            grpTestHistorySearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvTestHistory).BeginInit();
            grpTestHistoryActions.SuspendLayout();
            grpTestHistoryLoaded.SuspendLayout();
            tpgTestResults.SuspendLayout();
            grpTestResultsLoaded.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvTestResultsFaultSearch).BeginInit();
            grpTestResultsFailSites.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudTestResultsFailSitesDisplayed).BeginInit();
            tpgModelGroup.SuspendLayout();
            grpModelGroupSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvModelGroup).BeginInit();
            tpgFaultGroup.SuspendLayout();
            grpFaultGroupSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvFaultGroup).BeginInit();
            staFile.SuspendLayout();
            tstTools.SuspendLayout();
            staModel.SuspendLayout();
            SuspendLayout();
            // 
            // mstMc
            // 
            mstMc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuFile, mnuSetup, mnuHelp });
            mstMc.Location = new System.Drawing.Point(0, 0);
            mstMc.Name = "mstMc";
            mstMc.Size = new System.Drawing.Size(796, 24);
            mstMc.TabIndex = 0;
            mstMc.Text = "MenuStrip1";
            // 
            // mnuFile
            // 
            mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuOpenProject, mnuCreateProject, sepCloseMc, mnuCloseProject, sepLockMc, mnuLockProject, sepSaveSettings, mnuSaveProjectAs, mnuSaveProjectSettings, mnuSaveProjectRegions, mnuSaveProjectNotes, mnuSaveProjectOverlay, sepExit, mnuFileHelp, mnuExit });
            mnuFile.Name = "mnuFile";
            mnuFile.Size = new System.Drawing.Size(37, 20);
            mnuFile.Text = "&File";
            // 
            // mnuOpenProject
            // 
            mnuOpenProject.Name = "mnuOpenProject";
            mnuOpenProject.Size = new System.Drawing.Size(183, 22);
            mnuOpenProject.Text = "&Open Project (otmc)";
            mnuOpenProject.Click += new System.EventHandler(mnuOpenProject_Click);
            // 
            // mnuCreateProject
            // 
            mnuCreateProject.Name = "mnuCreateProject";
            mnuCreateProject.Size = new System.Drawing.Size(183, 22);
            mnuCreateProject.Text = "&Create Project";
            mnuCreateProject.Click += new System.EventHandler(mnuCreateProject_Click);
            // 
            // sepCloseMc
            // 
            sepCloseMc.Name = "sepCloseMc";
            sepCloseMc.Size = new System.Drawing.Size(180, 6);
            // 
            // mnuCloseProject
            // 
            mnuCloseProject.Name = "mnuCloseProject";
            mnuCloseProject.Size = new System.Drawing.Size(183, 22);
            mnuCloseProject.Text = "C&lose Project";
            mnuCloseProject.Click += new System.EventHandler(mnuCloseProject_Click);
            // 
            // sepLockMc
            // 
            sepLockMc.Name = "sepLockMc";
            sepLockMc.Size = new System.Drawing.Size(180, 6);
            // 
            // mnuLockProject
            // 
            mnuLockProject.Name = "mnuLockProject";
            mnuLockProject.Size = new System.Drawing.Size(183, 22);
            mnuLockProject.Text = "Loc&k Project";
            mnuLockProject.Click += new System.EventHandler(mnuLockProject_Click);
            // 
            // sepSaveSettings
            // 
            sepSaveSettings.Name = "sepSaveSettings";
            sepSaveSettings.Size = new System.Drawing.Size(180, 6);
            // 
            // mnuSaveProjectAs
            // 
            mnuSaveProjectAs.Name = "mnuSaveProjectAs";
            mnuSaveProjectAs.Size = new System.Drawing.Size(183, 22);
            mnuSaveProjectAs.Text = "Save Project &As...";
            mnuSaveProjectAs.Click += new System.EventHandler(mnuSaveProjectAs_Click);
            // 
            // mnuSaveProjectSettings
            // 
            mnuSaveProjectSettings.Name = "mnuSaveProjectSettings";
            mnuSaveProjectSettings.Size = new System.Drawing.Size(183, 22);
            mnuSaveProjectSettings.Text = "Save Project &Settings";
            mnuSaveProjectSettings.Click += new System.EventHandler(mnuSaveProjectSettings_Click);
            // 
            // mnuSaveProjectRegions
            // 
            mnuSaveProjectRegions.Name = "mnuSaveProjectRegions";
            mnuSaveProjectRegions.Size = new System.Drawing.Size(183, 22);
            mnuSaveProjectRegions.Text = "Save Project &Regions";
            mnuSaveProjectRegions.Click += new System.EventHandler(mnuSaveProjectRegions_Click);
            // 
            // mnuSaveProjectNotes
            // 
            mnuSaveProjectNotes.Name = "mnuSaveProjectNotes";
            mnuSaveProjectNotes.Size = new System.Drawing.Size(183, 22);
            mnuSaveProjectNotes.Text = "Save Project &Notes";
            mnuSaveProjectNotes.Click += new System.EventHandler(mnuSaveProjectNotes_Click);
            // 
            // mnuSaveProjectOverlay
            // 
            mnuSaveProjectOverlay.Name = "mnuSaveProjectOverlay";
            mnuSaveProjectOverlay.Size = new System.Drawing.Size(183, 22);
            mnuSaveProjectOverlay.Text = "Save Project O&verlay";
            mnuSaveProjectOverlay.Click += new System.EventHandler(mnuSaveProjectOverlay_Click);
            // 
            // sepExit
            // 
            sepExit.Name = "sepExit";
            sepExit.Size = new System.Drawing.Size(180, 6);
            // 
            // mnuFileHelp
            // 
            mnuFileHelp.Image = (System.Drawing.Image)resources.GetObject("mnuFileHelp.Image");
            mnuFileHelp.Name = "mnuFileHelp";
            mnuFileHelp.Size = new System.Drawing.Size(183, 22);
            mnuFileHelp.Text = "&Help";
            mnuFileHelp.Click += new System.EventHandler(mnuFileHelp_Click);
            // 
            // mnuExit
            // 
            mnuExit.Name = "mnuExit";
            mnuExit.Size = new System.Drawing.Size(183, 22);
            mnuExit.Text = "E&xit";
            mnuExit.Click += new System.EventHandler(mnuExit_Click);
            // 
            // mnuSetup
            // 
            mnuSetup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuTestTime, mnuInst, mnuTmcRelays, mnuPosBlocks, mnuOverheatProtection, ToolStripSeparator1, mnuModelSettings, mnuTestNotes, mnuTestHistory, toolStripSeparator5, mnuSetupHelp });
            mnuSetup.Name = "mnuSetup";
            mnuSetup.Size = new System.Drawing.Size(49, 20);
            mnuSetup.Text = "&Setup";
            // 
            // mnuTestTime
            // 
            mnuTestTime.Name = "mnuTestTime";
            mnuTestTime.Size = new System.Drawing.Size(180, 22);
            mnuTestTime.Text = "&Test Time";
            mnuTestTime.Click += new System.EventHandler(mnuTestTime_Click);
            // 
            // mnuInst
            // 
            mnuInst.Name = "mnuInst";
            mnuInst.Size = new System.Drawing.Size(180, 22);
            mnuInst.Text = "&Instrument Control";
            mnuInst.Click += new System.EventHandler(mnuInst_Click);
            // 
            // mnuTmcRelays
            // 
            mnuTmcRelays.Name = "mnuTmcRelays";
            mnuTmcRelays.Size = new System.Drawing.Size(180, 22);
            mnuTmcRelays.Text = "&Relay Setup";
            mnuTmcRelays.Click += new System.EventHandler(mnuTmcRelays_Click);
            // 
            // mnuPosBlocks
            // 
            mnuPosBlocks.Name = "mnuPosBlocks";
            mnuPosBlocks.Size = new System.Drawing.Size(180, 22);
            mnuPosBlocks.Text = "&Positioning Blocks";
            mnuPosBlocks.Click += new System.EventHandler(mnuPosBlocks_Click);
            // 
            // mnuOverheatProtection
            // 
            mnuOverheatProtection.Name = "mnuOverheatProtection";
            mnuOverheatProtection.Size = new System.Drawing.Size(180, 22);
            mnuOverheatProtection.Text = "&Overheat Protection";
            mnuOverheatProtection.Click += new System.EventHandler(mnuOverheatProtection_Click);
            // 
            // ToolStripSeparator1
            // 
            ToolStripSeparator1.Name = "ToolStripSeparator1";
            ToolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // mnuModelSettings
            // 
            mnuModelSettings.Name = "mnuModelSettings";
            mnuModelSettings.Size = new System.Drawing.Size(180, 22);
            mnuModelSettings.Text = "&Model Settings";
            mnuModelSettings.Click += new System.EventHandler(mnuModelSettings_Click);
            // 
            // mnuTestNotes
            // 
            mnuTestNotes.Name = "mnuTestNotes";
            mnuTestNotes.Size = new System.Drawing.Size(180, 22);
            mnuTestNotes.Text = "Project &Notes";
            mnuTestNotes.Click += new System.EventHandler(mnuTestNotes_Click);
            // 
            // mnuTestHistory
            // 
            mnuTestHistory.Name = "mnuTestHistory";
            mnuTestHistory.Size = new System.Drawing.Size(180, 22);
            mnuTestHistory.Text = "Test Hi&story";
            mnuTestHistory.Click += new System.EventHandler(mnuTestHistory_Click);
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new System.Drawing.Size(177, 6);
            // 
            // mnuSetupHelp
            // 
            mnuSetupHelp.Image = (System.Drawing.Image)resources.GetObject("mnuSetupHelp.Image");
            mnuSetupHelp.Name = "mnuSetupHelp";
            mnuSetupHelp.Size = new System.Drawing.Size(180, 22);
            mnuSetupHelp.Text = "&Help";
            mnuSetupHelp.Click += new System.EventHandler(mnuSetupHelp_Click);
            // 
            // mnuHelp
            // 
            mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuHelpOverview, mnuHelpWindow, mnuHelpTabs, toolStripSeparator4, toolStripMenuItem1, toolStripMenuItem2, toolStripMenuItem3 });
            mnuHelp.Name = "mnuHelp";
            mnuHelp.Size = new System.Drawing.Size(44, 20);
            mnuHelp.Text = "&Help";
            // 
            // mnuHelpOverview
            // 
            mnuHelpOverview.Name = "mnuHelpOverview";
            mnuHelpOverview.Size = new System.Drawing.Size(180, 22);
            mnuHelpOverview.Text = "&Overview";
            mnuHelpOverview.Click += new System.EventHandler(mnuHelpOverview_Click);
            // 
            // mnuHelpWindow
            // 
            mnuHelpWindow.Name = "mnuHelpWindow";
            mnuHelpWindow.Size = new System.Drawing.Size(180, 22);
            mnuHelpWindow.Text = "&Window";
            mnuHelpWindow.Click += new System.EventHandler(mnuHelpWindow_Click);
            // 
            // mnuHelpTabs
            // 
            mnuHelpTabs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuHelpTabsNewTest, mnuHelpTabsTestHistory, mnuHelpTabsTestResults, mnuHelpTabsModelGroup, mnuHelpTabsFaultGroup });
            mnuHelpTabs.Name = "mnuHelpTabs";
            mnuHelpTabs.Size = new System.Drawing.Size(180, 22);
            mnuHelpTabs.Text = "&Tabs";
            // 
            // mnuHelpTabsNewTest
            // 
            mnuHelpTabsNewTest.Name = "mnuHelpTabsNewTest";
            mnuHelpTabsNewTest.Size = new System.Drawing.Size(144, 22);
            mnuHelpTabsNewTest.Text = "&New Test";
            mnuHelpTabsNewTest.Click += new System.EventHandler(mnuHelpTabsNewTest_Click);
            // 
            // mnuHelpTabsTestHistory
            // 
            mnuHelpTabsTestHistory.Name = "mnuHelpTabsTestHistory";
            mnuHelpTabsTestHistory.Size = new System.Drawing.Size(144, 22);
            mnuHelpTabsTestHistory.Text = "Test &History";
            mnuHelpTabsTestHistory.Click += new System.EventHandler(mnuHelpTabsTestHistory_Click);
            // 
            // mnuHelpTabsTestResults
            // 
            mnuHelpTabsTestResults.Name = "mnuHelpTabsTestResults";
            mnuHelpTabsTestResults.Size = new System.Drawing.Size(144, 22);
            mnuHelpTabsTestResults.Text = "Test &Results";
            mnuHelpTabsTestResults.Click += new System.EventHandler(mnuHelpTabsTestResults_Click);
            // 
            // mnuHelpTabsModelGroup
            // 
            mnuHelpTabsModelGroup.Name = "mnuHelpTabsModelGroup";
            mnuHelpTabsModelGroup.Size = new System.Drawing.Size(144, 22);
            mnuHelpTabsModelGroup.Text = "&Model Group";
            mnuHelpTabsModelGroup.Click += new System.EventHandler(mnuHelpTabsModelGroup_Click);
            // 
            // mnuHelpTabsFaultGroup
            // 
            mnuHelpTabsFaultGroup.Name = "mnuHelpTabsFaultGroup";
            mnuHelpTabsFaultGroup.Size = new System.Drawing.Size(144, 22);
            mnuHelpTabsFaultGroup.Text = "&Fault Group";
            mnuHelpTabsFaultGroup.Click += new System.EventHandler(mnuHelpTabsFaultGroup_Click);
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuHelpProjectFile, mnuHelpLockableSettings, toolStripSeparator3, mnuHelpNewProject, mnuHelpDevicePosition, mnuHelpPositionCamera, mnuHelpPowerControl, mnuHelpLockProject, mnuHelpRegions });
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            toolStripMenuItem1.Text = "&Project Setup";
            // 
            // mnuHelpProjectFile
            // 
            mnuHelpProjectFile.Name = "mnuHelpProjectFile";
            mnuHelpProjectFile.Size = new System.Drawing.Size(188, 22);
            mnuHelpProjectFile.Text = "Project &File";
            mnuHelpProjectFile.Click += new System.EventHandler(mnuHelpProjectFile_Click);
            // 
            // mnuHelpLockableSettings
            // 
            mnuHelpLockableSettings.Name = "mnuHelpLockableSettings";
            mnuHelpLockableSettings.Size = new System.Drawing.Size(188, 22);
            mnuHelpLockableSettings.Text = "&Lockable Settings";
            mnuHelpLockableSettings.Click += new System.EventHandler(mnuHelpLockableSettings_Click);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(185, 6);
            // 
            // mnuHelpNewProject
            // 
            mnuHelpNewProject.Name = "mnuHelpNewProject";
            mnuHelpNewProject.Size = new System.Drawing.Size(188, 22);
            mnuHelpNewProject.Text = "&Start a New Project";
            mnuHelpNewProject.Click += new System.EventHandler(mnuHelpNewProject_Click);
            // 
            // mnuHelpDevicePosition
            // 
            mnuHelpDevicePosition.Name = "mnuHelpDevicePosition";
            mnuHelpDevicePosition.Size = new System.Drawing.Size(188, 22);
            mnuHelpDevicePosition.Text = "&Device Position";
            mnuHelpDevicePosition.Click += new System.EventHandler(mnuHelpDevicePosition_Click);
            // 
            // mnuHelpPositionCamera
            // 
            mnuHelpPositionCamera.Name = "mnuHelpPositionCamera";
            mnuHelpPositionCamera.Size = new System.Drawing.Size(188, 22);
            mnuHelpPositionCamera.Text = "&Camera Position";
            mnuHelpPositionCamera.Click += new System.EventHandler(mnuHelpCameraPosition_Click);
            // 
            // mnuHelpPowerControl
            // 
            mnuHelpPowerControl.Name = "mnuHelpPowerControl";
            mnuHelpPowerControl.Size = new System.Drawing.Size(188, 22);
            mnuHelpPowerControl.Text = "Device Po&wer Control";
            mnuHelpPowerControl.Click += new System.EventHandler(mnuHelpPowerControl_Click);
            // 
            // mnuHelpLockProject
            // 
            mnuHelpLockProject.Name = "mnuHelpLockProject";
            mnuHelpLockProject.Size = new System.Drawing.Size(188, 22);
            mnuHelpLockProject.Text = "Loc&k the Project";
            mnuHelpLockProject.Click += new System.EventHandler(mnuHelpLockProject_Click);
            // 
            // mnuHelpRegions
            // 
            mnuHelpRegions.Name = "mnuHelpRegions";
            mnuHelpRegions.Size = new System.Drawing.Size(188, 22);
            mnuHelpRegions.Text = "Test &Regions";
            mnuHelpRegions.Click += new System.EventHandler(mnuHelpRegions_Click);
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuHelpModelAdd, mnuHelpModelCreate });
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            toolStripMenuItem2.Text = "&Model Setup";
            // 
            // mnuHelpModelAdd
            // 
            mnuHelpModelAdd.Name = "mnuHelpModelAdd";
            mnuHelpModelAdd.Size = new System.Drawing.Size(197, 22);
            mnuHelpModelAdd.Text = "&Add Model Group Tests";
            mnuHelpModelAdd.Click += new System.EventHandler(mnuHelpModelAdd_Click);
            // 
            // mnuHelpModelCreate
            // 
            mnuHelpModelCreate.Name = "mnuHelpModelCreate";
            mnuHelpModelCreate.Size = new System.Drawing.Size(197, 22);
            mnuHelpModelCreate.Text = "&Create the Model";
            mnuHelpModelCreate.Click += new System.EventHandler(mnuHelpModelCreate_Click);
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuHelpTesting, mnuHelpFailSites, mnuHelpFaultSearch });
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new System.Drawing.Size(180, 22);
            toolStripMenuItem3.Text = "T&esting";
            // 
            // mnuHelpTesting
            // 
            mnuHelpTesting.Name = "mnuHelpTesting";
            mnuHelpTesting.Size = new System.Drawing.Size(174, 22);
            mnuHelpTesting.Text = "&Conduct a Test";
            mnuHelpTesting.Click += new System.EventHandler(mnuHelpTesting_Click);
            // 
            // mnuHelpFailSites
            // 
            mnuHelpFailSites.Name = "mnuHelpFailSites";
            mnuHelpFailSites.Size = new System.Drawing.Size(174, 22);
            mnuHelpFailSites.Text = "&Locate Fail Sites";
            mnuHelpFailSites.Click += new System.EventHandler(mnuHelpFailSites_Click);
            // 
            // mnuHelpFaultSearch
            // 
            mnuHelpFaultSearch.Name = "mnuHelpFaultSearch";
            mnuHelpFaultSearch.Size = new System.Drawing.Size(174, 22);
            mnuHelpFaultSearch.Text = "&Fault Group Search";
            mnuHelpFaultSearch.Click += new System.EventHandler(mnuHelpFaultSearch_Click);
            // 
            // tabTmc
            // 
            tabTmc.Controls.Add(tpgNewTest);
            tabTmc.Controls.Add(tpgTestHistory);
            tabTmc.Controls.Add(tpgTestResults);
            tabTmc.Controls.Add(tpgModelGroup);
            tabTmc.Controls.Add(tpgFaultGroup);
            tabTmc.Location = new System.Drawing.Point(12, 59);
            tabTmc.Name = "tabTmc";
            tabTmc.SelectedIndex = 0;
            tabTmc.Size = new System.Drawing.Size(684, 646);
            tabTmc.TabIndex = 2;
            tabTmc.SelectedIndexChanged += new System.EventHandler(tabTmc_SelectedIndexChanged);
            // 
            // tpgNewTest
            // 
            tpgNewTest.BackColor = System.Drawing.Color.Transparent;
            tpgNewTest.Controls.Add(grpNewTestOptions);
            tpgNewTest.Controls.Add(grpNewTestInfo);
            tpgNewTest.Controls.Add(grpNewTestRun);
            tpgNewTest.Location = new System.Drawing.Point(4, 22);
            tpgNewTest.Name = "tpgNewTest";
            tpgNewTest.Size = new System.Drawing.Size(676, 620);
            tpgNewTest.TabIndex = 4;
            tpgNewTest.Text = "New Test";
            tpgNewTest.UseVisualStyleBackColor = true;
            tpgNewTest.ClientSizeChanged += new System.EventHandler(tpgNewTest_ClientSizeChanged);
            // 
            // grpNewTestOptions
            // 
            grpNewTestOptions.Controls.Add(chkRestorePalDefaults);
            grpNewTestOptions.Controls.Add(chkEraseIDAndNotes);
            grpNewTestOptions.Controls.Add(chkCheckIDBeforeTest);
            grpNewTestOptions.Location = new System.Drawing.Point(15, 176);
            grpNewTestOptions.Name = "grpNewTestOptions";
            grpNewTestOptions.Size = new System.Drawing.Size(329, 92);
            grpNewTestOptions.TabIndex = 1;
            grpNewTestOptions.TabStop = false;
            grpNewTestOptions.Text = "Test Options";
            // 
            // chkRestorePalDefaults
            // 
            chkRestorePalDefaults.AutoCheck = false;
            chkRestorePalDefaults.AutoSize = true;
            chkRestorePalDefaults.Location = new System.Drawing.Point(15, 42);
            chkRestorePalDefaults.Name = "chkRestorePalDefaults";
            chkRestorePalDefaults.Size = new System.Drawing.Size(226, 17);
            chkRestorePalDefaults.TabIndex = 3;
            chkRestorePalDefaults.Text = "Restore Color Palette Defaults Before Test";
            chkRestorePalDefaults.UseVisualStyleBackColor = true;
            chkRestorePalDefaults.Click += new System.EventHandler(chkRestorePalDefaults_Click);
            // 
            // chkEraseIDAndNotes
            // 
            chkEraseIDAndNotes.AutoCheck = false;
            chkEraseIDAndNotes.AutoSize = true;
            chkEraseIDAndNotes.Location = new System.Drawing.Point(15, 65);
            chkEraseIDAndNotes.Name = "chkEraseIDAndNotes";
            chkEraseIDAndNotes.Size = new System.Drawing.Size(168, 17);
            chkEraseIDAndNotes.TabIndex = 2;
            chkEraseIDAndNotes.Text = "Erase ID and Notes After Test";
            chkEraseIDAndNotes.UseVisualStyleBackColor = true;
            chkEraseIDAndNotes.Click += new System.EventHandler(chkEraseIDAndNotes_Click);
            // 
            // chkCheckIDBeforeTest
            // 
            chkCheckIDBeforeTest.AutoCheck = false;
            chkCheckIDBeforeTest.AutoSize = true;
            chkCheckIDBeforeTest.Location = new System.Drawing.Point(15, 19);
            chkCheckIDBeforeTest.Name = "chkCheckIDBeforeTest";
            chkCheckIDBeforeTest.Size = new System.Drawing.Size(129, 17);
            chkCheckIDBeforeTest.TabIndex = 1;
            chkCheckIDBeforeTest.Text = "Check ID Before Test";
            chkCheckIDBeforeTest.UseVisualStyleBackColor = true;
            chkCheckIDBeforeTest.Click += new System.EventHandler(chkCheckIDBeforeTest_Click);
            // 
            // grpNewTestInfo
            // 
            grpNewTestInfo.Controls.Add(Label3);
            grpNewTestInfo.Controls.Add(txtNewTestNotes);
            grpNewTestInfo.Controls.Add(lblNewTestIDLabel);
            grpNewTestInfo.Controls.Add(txtNewTestID);
            grpNewTestInfo.Location = new System.Drawing.Point(15, 25);
            grpNewTestInfo.Name = "grpNewTestInfo";
            grpNewTestInfo.Size = new System.Drawing.Size(329, 140);
            grpNewTestInfo.TabIndex = 0;
            grpNewTestInfo.TabStop = false;
            grpNewTestInfo.Text = "New Test Information";
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new System.Drawing.Point(17, 66);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(35, 13);
            Label3.TabIndex = 2;
            Label3.Text = "Notes";
            // 
            // txtNewTestNotes
            // 
            txtNewTestNotes.Location = new System.Drawing.Point(15, 82);
            txtNewTestNotes.Multiline = true;
            txtNewTestNotes.Name = "txtNewTestNotes";
            txtNewTestNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtNewTestNotes.Size = new System.Drawing.Size(300, 46);
            txtNewTestNotes.TabIndex = 3;
            txtNewTestNotes.Text = "hello\r\nhello\r\nhello\r\nhello\r\nhello";
            txtNewTestNotes.TextChanged += new System.EventHandler(txtNewTestNotes_TextChanged);
            // 
            // lblNewTestIDLabel
            // 
            lblNewTestIDLabel.AutoSize = true;
            lblNewTestIDLabel.Location = new System.Drawing.Point(17, 22);
            lblNewTestIDLabel.Name = "lblNewTestIDLabel";
            lblNewTestIDLabel.Size = new System.Drawing.Size(18, 13);
            lblNewTestIDLabel.TabIndex = 0;
            lblNewTestIDLabel.Text = "ID";
            // 
            // txtNewTestID
            // 
            txtNewTestID.Location = new System.Drawing.Point(15, 38);
            txtNewTestID.MaxLength = MAX_NUM_BLOBS;
            txtNewTestID.Name = "txtNewTestID";
            txtNewTestID.ShortcutsEnabled = false;
            txtNewTestID.Size = new System.Drawing.Size(300, 20);
            txtNewTestID.TabIndex = 1;
            txtNewTestID.Text = "tas-34234B";
            txtNewTestID.TextChanged += new System.EventHandler(txtNewTestID_TextChanged);
            // 
            // grpNewTestRun
            // 
            grpNewTestRun.Controls.Add(btnTestStatus);
            grpNewTestRun.Controls.Add(chkIDChecked);
            grpNewTestRun.Controls.Add(btnCheckID);
            grpNewTestRun.Controls.Add(Label8);
            grpNewTestRun.Controls.Add(Label7);
            grpNewTestRun.Controls.Add(lblTimeRemaining);
            grpNewTestRun.Controls.Add(lblImageStability);
            grpNewTestRun.Location = new System.Drawing.Point(16, 279);
            grpNewTestRun.Name = "grpNewTestRun";
            grpNewTestRun.Size = new System.Drawing.Size(329, 125);
            grpNewTestRun.TabIndex = 2;
            grpNewTestRun.TabStop = false;
            grpNewTestRun.Text = "Run Test";
            // 
            // btnTestStatus
            // 
            btnTestStatus.Image = (System.Drawing.Image)resources.GetObject("btnTestStatus.Image");
            btnTestStatus.Location = new System.Drawing.Point(16, 64);
            btnTestStatus.Name = "btnTestStatus";
            btnTestStatus.Size = new System.Drawing.Size(64, 48);
            btnTestStatus.TabIndex = 140;
            btnTestStatus.UseVisualStyleBackColor = true;
            btnTestStatus.Click += new System.EventHandler(btnTestStatus_Click);
            // 
            // chkIDChecked
            // 
            chkIDChecked.AutoCheck = false;
            chkIDChecked.AutoSize = true;
            chkIDChecked.BackColor = System.Drawing.Color.Transparent;
            chkIDChecked.Enabled = false;
            chkIDChecked.ForeColor = System.Drawing.SystemColors.ControlText;
            chkIDChecked.Location = new System.Drawing.Point(92, 30);
            chkIDChecked.Name = "chkIDChecked";
            chkIDChecked.Size = new System.Drawing.Size(15, 14);
            chkIDChecked.TabIndex = 5;
            chkIDChecked.UseVisualStyleBackColor = false;
            // 
            // btnCheckID
            // 
            btnCheckID.Location = new System.Drawing.Point(16, 25);
            btnCheckID.Name = "btnCheckID";
            btnCheckID.Size = new System.Drawing.Size(70, 23);
            btnCheckID.TabIndex = 0;
            btnCheckID.Text = "Check ID";
            btnCheckID.UseVisualStyleBackColor = true;
            btnCheckID.Click += new System.EventHandler(btnCheckID_Click);
            // 
            // Label8
            // 
            Label8.AutoSize = true;
            Label8.Location = new System.Drawing.Point(107, 91);
            Label8.Name = "Label8";
            Label8.Size = new System.Drawing.Size(86, 13);
            Label8.TabIndex = 3;
            Label8.Text = "Time Remaining:";
            Label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label7
            // 
            Label7.AutoSize = true;
            Label7.Location = new System.Drawing.Point(115, 73);
            Label7.Name = "Label7";
            Label7.Size = new System.Drawing.Size(78, 13);
            Label7.TabIndex = 1;
            Label7.Text = "Image Stability:";
            Label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTimeRemaining
            // 
            lblTimeRemaining.AutoSize = true;
            lblTimeRemaining.Location = new System.Drawing.Point(199, 91);
            lblTimeRemaining.Name = "lblTimeRemaining";
            lblTimeRemaining.Size = new System.Drawing.Size(45, 13);
            lblTimeRemaining.TabIndex = 4;
            lblTimeRemaining.Text = "960 sec";
            lblTimeRemaining.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblImageStability
            // 
            lblImageStability.AutoSize = true;
            lblImageStability.Location = new System.Drawing.Point(199, 73);
            lblImageStability.Name = "lblImageStability";
            lblImageStability.Size = new System.Drawing.Size(42, 13);
            lblImageStability.TabIndex = 2;
            lblImageStability.Text = "0.04 °C";
            // 
            // tpgTestHistory
            // 
            tpgTestHistory.BackColor = System.Drawing.Color.Transparent;
            tpgTestHistory.Controls.Add(grpTestHistorySearch);
            tpgTestHistory.Controls.Add(btnTestHistoryResizeGrid);
            tpgTestHistory.Controls.Add(dgvTestHistory);
            tpgTestHistory.Controls.Add(btnTestHistoryLoad);
            tpgTestHistory.Controls.Add(btnTestHistoryDeleteTest);
            tpgTestHistory.Controls.Add(grpTestHistoryActions);
            tpgTestHistory.Controls.Add(grpTestHistoryLoaded);
            tpgTestHistory.Location = new System.Drawing.Point(4, 22);
            tpgTestHistory.Name = "tpgTestHistory";
            tpgTestHistory.Padding = new System.Windows.Forms.Padding(3);
            tpgTestHistory.Size = new System.Drawing.Size(676, 620);
            tpgTestHistory.TabIndex = 0;
            tpgTestHistory.Text = "Test History";
            tpgTestHistory.UseVisualStyleBackColor = true;
            // 
            // grpTestHistorySearch
            // 
            grpTestHistorySearch.Controls.Add(btnTestHistoryShowAll);
            grpTestHistorySearch.Controls.Add(lblTo);
            grpTestHistorySearch.Controls.Add(lblTestHistoryNumTests);
            grpTestHistorySearch.Controls.Add(dtpTestHistoryDateTo);
            grpTestHistorySearch.Controls.Add(Label15);
            grpTestHistorySearch.Controls.Add(txtTestHistorySearchNotesField);
            grpTestHistorySearch.Controls.Add(btnTextHistorySearchID);
            grpTestHistorySearch.Controls.Add(txtTestHistorySearchIDField);
            grpTestHistorySearch.Controls.Add(btnTestHistorySearchNotes);
            grpTestHistorySearch.Controls.Add(btnTestHistorySearchDates);
            grpTestHistorySearch.Controls.Add(dtpTestHistoryDateFrom);
            grpTestHistorySearch.Location = new System.Drawing.Point(15, 512);
            grpTestHistorySearch.Name = "grpTestHistorySearch";
            grpTestHistorySearch.Size = new System.Drawing.Size(645, 82);
            grpTestHistorySearch.TabIndex = 5;
            grpTestHistorySearch.TabStop = false;
            grpTestHistorySearch.Text = "Search Test History";
            // 
            // btnTestHistoryShowAll
            // 
            btnTestHistoryShowAll.Location = new System.Drawing.Point(11, 19);
            btnTestHistoryShowAll.Name = "btnTestHistoryShowAll";
            btnTestHistoryShowAll.Size = new System.Drawing.Size(120, 23);
            btnTestHistoryShowAll.TabIndex = 0;
            btnTestHistoryShowAll.Text = "Show All Tests";
            btnTestHistoryShowAll.UseVisualStyleBackColor = true;
            btnTestHistoryShowAll.Click += new System.EventHandler(btnTestHistoryShowAll_Click);
            // 
            // lblTo
            // 
            lblTo.Location = new System.Drawing.Point(113, 55);
            lblTo.Name = "lblTo";
            lblTo.Size = new System.Drawing.Size(20, 13);
            lblTo.TabIndex = 11;
            lblTo.Text = "to";
            lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTestHistoryNumTests
            // 
            lblTestHistoryNumTests.AutoSize = true;
            lblTestHistoryNumTests.Location = new System.Drawing.Point(263, 24);
            lblTestHistoryNumTests.Name = "lblTestHistoryNumTests";
            lblTestHistoryNumTests.Size = new System.Drawing.Size(19, 13);
            lblTestHistoryNumTests.TabIndex = 8;
            lblTestHistoryNumTests.Text = "30";
            lblTestHistoryNumTests.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpTestHistoryDateTo
            // 
            dtpTestHistoryDateTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpTestHistoryDateTo.Location = new System.Drawing.Point(138, 52);
            dtpTestHistoryDateTo.Name = "dtpTestHistoryDateTo";
            dtpTestHistoryDateTo.Size = new System.Drawing.Size(MAX_NUM_BLOBS, 20);
            dtpTestHistoryDateTo.TabIndex = 2;
            dtpTestHistoryDateTo.Value = new System.DateTime(2013, 10, 11, 10, 5, 0, 0);
            // 
            // Label15
            // 
            Label15.AutoSize = true;
            Label15.Location = new System.Drawing.Point(142, 24);
            Label15.Name = "Label15";
            Label15.Size = new System.Drawing.Size(115, 13);
            Label15.TabIndex = 7;
            Label15.Text = "Total Number of Tests:";
            // 
            // txtTestHistorySearchNotesField
            // 
            txtTestHistorySearchNotesField.Location = new System.Drawing.Point(377, 52);
            txtTestHistorySearchNotesField.MaxLength = MAX_NUM_BLOBS;
            txtTestHistorySearchNotesField.Name = "txtTestHistorySearchNotesField";
            txtTestHistorySearchNotesField.Size = new System.Drawing.Size(160, 20);
            txtTestHistorySearchNotesField.TabIndex = 5;
            txtTestHistorySearchNotesField.Text = "ASDFGHJKLQWERTYUIOPZXCVBNM";
            txtTestHistorySearchNotesField.TextChanged += new System.EventHandler(txtTestHistorySearchNotesField_TextChanged);
            // 
            // btnTextHistorySearchID
            // 
            btnTextHistorySearchID.Location = new System.Drawing.Point(543, 19);
            btnTextHistorySearchID.Name = "btnTextHistorySearchID";
            btnTextHistorySearchID.Size = new System.Drawing.Size(91, 23);
            btnTextHistorySearchID.TabIndex = 6;
            btnTextHistorySearchID.Text = "Search ID";
            btnTextHistorySearchID.UseVisualStyleBackColor = true;
            btnTextHistorySearchID.Click += new System.EventHandler(btnTextHistorySearchID_Click);
            // 
            // txtTestHistorySearchIDField
            // 
            txtTestHistorySearchIDField.Location = new System.Drawing.Point(377, 21);
            txtTestHistorySearchIDField.MaxLength = MAX_NUM_BLOBS;
            txtTestHistorySearchIDField.Name = "txtTestHistorySearchIDField";
            txtTestHistorySearchIDField.Size = new System.Drawing.Size(160, 20);
            txtTestHistorySearchIDField.TabIndex = 4;
            txtTestHistorySearchIDField.Text = "ASDFGHJKLQWERTYUIOPZXCVBNM";
            txtTestHistorySearchIDField.TextChanged += new System.EventHandler(txtTestHistorySearchIDField_TextChanged);
            // 
            // btnTestHistorySearchNotes
            // 
            btnTestHistorySearchNotes.Location = new System.Drawing.Point(543, 50);
            btnTestHistorySearchNotes.Name = "btnTestHistorySearchNotes";
            btnTestHistorySearchNotes.Size = new System.Drawing.Size(91, 23);
            btnTestHistorySearchNotes.TabIndex = 7;
            btnTestHistorySearchNotes.Text = "Search Notes";
            btnTestHistorySearchNotes.UseVisualStyleBackColor = true;
            btnTestHistorySearchNotes.Click += new System.EventHandler(btnTestHistorySearchNotes_Click);
            // 
            // btnTestHistorySearchDates
            // 
            btnTestHistorySearchDates.Location = new System.Drawing.Point(244, 50);
            btnTestHistorySearchDates.Name = "btnTestHistorySearchDates";
            btnTestHistorySearchDates.Size = new System.Drawing.Size(80, 23);
            btnTestHistorySearchDates.TabIndex = 3;
            btnTestHistorySearchDates.Text = "Search Dates";
            btnTestHistorySearchDates.UseVisualStyleBackColor = true;
            btnTestHistorySearchDates.Click += new System.EventHandler(btnTestHistorySearchDates_Click);
            // 
            // dtpTestHistoryDateFrom
            // 
            dtpTestHistoryDateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpTestHistoryDateFrom.Location = new System.Drawing.Point(11, 52);
            dtpTestHistoryDateFrom.Name = "dtpTestHistoryDateFrom";
            dtpTestHistoryDateFrom.Size = new System.Drawing.Size(MAX_NUM_BLOBS, 20);
            dtpTestHistoryDateFrom.TabIndex = 1;
            dtpTestHistoryDateFrom.Value = new System.DateTime(2013, 10, 11, 10, 5, 0, 0);
            // 
            // btnTestHistoryResizeGrid
            // 
            btnTestHistoryResizeGrid.Location = new System.Drawing.Point(166, 177);
            btnTestHistoryResizeGrid.Name = "btnTestHistoryResizeGrid";
            btnTestHistoryResizeGrid.Size = new System.Drawing.Size(80, 23);
            btnTestHistoryResizeGrid.TabIndex = 3;
            btnTestHistoryResizeGrid.Text = "Resize Table";
            btnTestHistoryResizeGrid.UseVisualStyleBackColor = true;
            btnTestHistoryResizeGrid.Click += new System.EventHandler(btnTestHistoryResizeGrid_Click);
            // 
            // dgvTestHistory
            // 
            dgvTestHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvTestHistory.Location = new System.Drawing.Point(15, 206);
            dgvTestHistory.Name = "dgvTestHistory";
            dgvTestHistory.Size = new System.Drawing.Size(640, 300);
            dgvTestHistory.TabIndex = 5;
            dgvTestHistory.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(dgvTestHistory_DataBindingComplete);
            dgvTestHistory.SelectionChanged += new System.EventHandler(dgvTestHistory_SelectionChanged);
            // 
            // btnTestHistoryLoad
            // 
            btnTestHistoryLoad.Location = new System.Drawing.Point(15, 177);
            btnTestHistoryLoad.Name = "btnTestHistoryLoad";
            btnTestHistoryLoad.Size = new System.Drawing.Size(140, 23);
            btnTestHistoryLoad.TabIndex = 2;
            btnTestHistoryLoad.Text = "Load Selected Test";
            btnTestHistoryLoad.UseVisualStyleBackColor = true;
            btnTestHistoryLoad.Click += new System.EventHandler(btnTestHistoryLoad_Click);
            // 
            // btnTestHistoryDeleteTest
            // 
            btnTestHistoryDeleteTest.ForeColor = System.Drawing.SystemColors.ControlText;
            btnTestHistoryDeleteTest.Location = new System.Drawing.Point(525, 177);
            btnTestHistoryDeleteTest.Name = "btnTestHistoryDeleteTest";
            btnTestHistoryDeleteTest.Size = new System.Drawing.Size(130, 23);
            btnTestHistoryDeleteTest.TabIndex = 4;
            btnTestHistoryDeleteTest.Text = "Delete Selected Test";
            btnTestHistoryDeleteTest.UseVisualStyleBackColor = true;
            btnTestHistoryDeleteTest.Click += new System.EventHandler(btnTestHistoryDeleteTest_Click);
            // 
            // grpTestHistoryActions
            // 
            grpTestHistoryActions.Controls.Add(btnTestHistoryCompare);
            grpTestHistoryActions.Controls.Add(btnTestHistoryAddToFault);
            grpTestHistoryActions.Controls.Add(btnTestHistoryAddToModel);
            grpTestHistoryActions.Location = new System.Drawing.Point(495, 25);
            grpTestHistoryActions.Name = "grpTestHistoryActions";
            grpTestHistoryActions.Size = new System.Drawing.Size(160, 141);
            grpTestHistoryActions.TabIndex = 1;
            grpTestHistoryActions.TabStop = false;
            grpTestHistoryActions.Text = "Loaded Test Actions";
            // 
            // btnTestHistoryCompare
            // 
            btnTestHistoryCompare.Location = new System.Drawing.Point(11, 22);
            btnTestHistoryCompare.Name = "btnTestHistoryCompare";
            btnTestHistoryCompare.Size = new System.Drawing.Size(140, 23);
            btnTestHistoryCompare.TabIndex = 0;
            btnTestHistoryCompare.Text = "Compare to Model";
            btnTestHistoryCompare.UseVisualStyleBackColor = true;
            btnTestHistoryCompare.Click += new System.EventHandler(btnTestHistoryCompare_Click);
            // 
            // btnTestHistoryAddToFault
            // 
            btnTestHistoryAddToFault.Location = new System.Drawing.Point(11, 105);
            btnTestHistoryAddToFault.Name = "btnTestHistoryAddToFault";
            btnTestHistoryAddToFault.Size = new System.Drawing.Size(140, 23);
            btnTestHistoryAddToFault.TabIndex = 2;
            btnTestHistoryAddToFault.Text = "Add to Fault Group";
            btnTestHistoryAddToFault.UseVisualStyleBackColor = true;
            btnTestHistoryAddToFault.Click += new System.EventHandler(btnTestHistoryAddToFault_Click);
            // 
            // btnTestHistoryAddToModel
            // 
            btnTestHistoryAddToModel.Location = new System.Drawing.Point(11, 76);
            btnTestHistoryAddToModel.Name = "btnTestHistoryAddToModel";
            btnTestHistoryAddToModel.Size = new System.Drawing.Size(140, 23);
            btnTestHistoryAddToModel.TabIndex = 1;
            btnTestHistoryAddToModel.Text = "Add to Model Group";
            btnTestHistoryAddToModel.UseVisualStyleBackColor = true;
            btnTestHistoryAddToModel.Click += new System.EventHandler(btnTestHistoryAddToModel_Click);
            // 
            // grpTestHistoryLoaded
            // 
            grpTestHistoryLoaded.BackColor = System.Drawing.Color.Transparent;
            grpTestHistoryLoaded.Controls.Add(txtTestHistoryID);
            grpTestHistoryLoaded.Controls.Add(btnTestHistorySave);
            grpTestHistoryLoaded.Controls.Add(txtTestHistoryNotes);
            grpTestHistoryLoaded.Controls.Add(Label4);
            grpTestHistoryLoaded.Controls.Add(lblTestHistoryDateLabel);
            grpTestHistoryLoaded.Controls.Add(Label2);
            grpTestHistoryLoaded.Location = new System.Drawing.Point(15, 25);
            grpTestHistoryLoaded.Name = "grpTestHistoryLoaded";
            grpTestHistoryLoaded.Size = new System.Drawing.Size(440, 141);
            grpTestHistoryLoaded.TabIndex = 0;
            grpTestHistoryLoaded.TabStop = false;
            grpTestHistoryLoaded.Text = "Loaded Test";
            grpTestHistoryLoaded.Leave += new System.EventHandler(grpTestHistoryLoaded_Leave);
            // 
            // txtTestHistoryID
            // 
            txtTestHistoryID.Location = new System.Drawing.Point(15, 38);
            txtTestHistoryID.MaxLength = MAX_NUM_BLOBS;
            txtTestHistoryID.Name = "txtTestHistoryID";
            txtTestHistoryID.Size = new System.Drawing.Size(300, 20);
            txtTestHistoryID.TabIndex = 2;
            txtTestHistoryID.Text = "tas-34234B";
            txtTestHistoryID.TextChanged += new System.EventHandler(txtTestHistoryID_TextChanged);
            // 
            // btnTestHistorySave
            // 
            btnTestHistorySave.Location = new System.Drawing.Point(326, 105);
            btnTestHistorySave.Name = "btnTestHistorySave";
            btnTestHistorySave.Size = new System.Drawing.Size(MAX_NUM_BLOBS, 23);
            btnTestHistorySave.TabIndex = 5;
            btnTestHistorySave.Text = "Save Changes";
            btnTestHistorySave.UseVisualStyleBackColor = true;
            btnTestHistorySave.Click += new System.EventHandler(btnTestHistorySave_Click);
            // 
            // txtTestHistoryNotes
            // 
            txtTestHistoryNotes.Location = new System.Drawing.Point(15, 82);
            txtTestHistoryNotes.Multiline = true;
            txtTestHistoryNotes.Name = "txtTestHistoryNotes";
            txtTestHistoryNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtTestHistoryNotes.Size = new System.Drawing.Size(300, 46);
            txtTestHistoryNotes.TabIndex = 4;
            txtTestHistoryNotes.Text = "hello\r\nhello\r\nhello\r\nhello\r\nhello";
            txtTestHistoryNotes.TextChanged += new System.EventHandler(txtTestHistoryNotes_TextChanged);
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new System.Drawing.Point(17, 22);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(18, 13);
            Label4.TabIndex = 0;
            Label4.Text = "ID";
            // 
            // lblTestHistoryDateLabel
            // 
            lblTestHistoryDateLabel.Location = new System.Drawing.Point(41, 22);
            lblTestHistoryDateLabel.Name = "lblTestHistoryDateLabel";
            lblTestHistoryDateLabel.Size = new System.Drawing.Size(274, 13);
            lblTestHistoryDateLabel.TabIndex = 1;
            lblTestHistoryDateLabel.Text = "Test Date/Time: ";
            lblTestHistoryDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new System.Drawing.Point(17, 66);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(35, 13);
            Label2.TabIndex = 3;
            Label2.Text = "Notes";
            // 
            // tpgTestResults
            // 
            tpgTestResults.BackColor = System.Drawing.Color.Transparent;
            tpgTestResults.Controls.Add(grpTestResultsLoaded);
            tpgTestResults.Controls.Add(btnTestResultsResizeGrid);
            tpgTestResults.Controls.Add(dgvTestResultsFaultSearch);
            tpgTestResults.Controls.Add(grpTestResultsFailSites);
            tpgTestResults.Controls.Add(btnTestResultsSearchFaultGroup);
            tpgTestResults.Location = new System.Drawing.Point(4, 22);
            tpgTestResults.Name = "tpgTestResults";
            tpgTestResults.Padding = new System.Windows.Forms.Padding(3);
            tpgTestResults.Size = new System.Drawing.Size(676, 620);
            tpgTestResults.TabIndex = 1;
            tpgTestResults.Text = "Test Results";
            tpgTestResults.UseVisualStyleBackColor = true;
            // 
            // grpTestResultsLoaded
            // 
            grpTestResultsLoaded.Controls.Add(Label13);
            grpTestResultsLoaded.Controls.Add(Label1);
            grpTestResultsLoaded.Controls.Add(txtTestResultsNotes);
            grpTestResultsLoaded.Controls.Add(lblTestResultsID);
            grpTestResultsLoaded.Controls.Add(lblResultsIDStatus);
            grpTestResultsLoaded.Location = new System.Drawing.Point(6, 16);
            grpTestResultsLoaded.Name = "grpTestResultsLoaded";
            grpTestResultsLoaded.Size = new System.Drawing.Size(320, 163);
            grpTestResultsLoaded.TabIndex = 7;
            grpTestResultsLoaded.TabStop = false;
            grpTestResultsLoaded.Text = "Loaded Test";
            // 
            // Label13
            // 
            Label13.AutoSize = true;
            Label13.Location = new System.Drawing.Point(11, 78);
            Label13.Name = "Label13";
            Label13.Size = new System.Drawing.Size(35, 13);
            Label13.TabIndex = 7;
            Label13.Text = "Notes";
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(11, 21);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(18, 13);
            Label1.TabIndex = 0;
            Label1.Text = "ID";
            // 
            // txtTestResultsNotes
            // 
            txtTestResultsNotes.Location = new System.Drawing.Point(10, 94);
            txtTestResultsNotes.Multiline = true;
            txtTestResultsNotes.Name = "txtTestResultsNotes";
            txtTestResultsNotes.ReadOnly = true;
            txtTestResultsNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtTestResultsNotes.Size = new System.Drawing.Size(300, 46);
            txtTestResultsNotes.TabIndex = 8;
            txtTestResultsNotes.Text = "hello\r\nhello\r\nhello\r\nhello\r\nhello";
            // 
            // lblTestResultsID
            // 
            lblTestResultsID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblTestResultsID.Location = new System.Drawing.Point(9, 34);
            lblTestResultsID.Name = "lblTestResultsID";
            lblTestResultsID.Size = new System.Drawing.Size(300, 17);
            lblTestResultsID.TabIndex = 1;
            lblTestResultsID.Text = "hello";
            // 
            // lblResultsIDStatus
            // 
            lblResultsIDStatus.AutoSize = true;
            lblResultsIDStatus.ForeColor = System.Drawing.Color.Firebrick;
            lblResultsIDStatus.Location = new System.Drawing.Point(7, 52);
            lblResultsIDStatus.Name = "lblResultsIDStatus";
            lblResultsIDStatus.Size = new System.Drawing.Size(142, 13);
            lblResultsIDStatus.TabIndex = 2;
            lblResultsIDStatus.Text = "This test is no longer loaded.";
            lblResultsIDStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnTestResultsResizeGrid
            // 
            btnTestResultsResizeGrid.Location = new System.Drawing.Point(575, 185);
            btnTestResultsResizeGrid.Name = "btnTestResultsResizeGrid";
            btnTestResultsResizeGrid.Size = new System.Drawing.Size(80, 23);
            btnTestResultsResizeGrid.TabIndex = 5;
            btnTestResultsResizeGrid.Text = "Resize Table";
            btnTestResultsResizeGrid.UseVisualStyleBackColor = true;
            btnTestResultsResizeGrid.Click += new System.EventHandler(btnTestResultsResizeGrid_Click);
            // 
            // dgvTestResultsFaultSearch
            // 
            dgvTestResultsFaultSearch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvTestResultsFaultSearch.Location = new System.Drawing.Point(12, 214);
            dgvTestResultsFaultSearch.Name = "dgvTestResultsFaultSearch";
            dgvTestResultsFaultSearch.Size = new System.Drawing.Size(640, 400);
            dgvTestResultsFaultSearch.TabIndex = 6;
            // 
            // grpTestResultsFailSites
            // 
            grpTestResultsFailSites.Controls.Add(chkTestResultsInvertColor);
            grpTestResultsFailSites.Controls.Add(lblFailSiteMessage);
            grpTestResultsFailSites.Controls.Add(Label11);
            grpTestResultsFailSites.Controls.Add(nudTestResultsFailSitesDisplayed);
            grpTestResultsFailSites.Controls.Add(lblTestResultsStatus);
            grpTestResultsFailSites.Controls.Add(lblTestResults);
            grpTestResultsFailSites.Controls.Add(lblTestResultsFailSiteNum);
            grpTestResultsFailSites.Controls.Add(btnTestResultsPrevFailSite);
            grpTestResultsFailSites.Controls.Add(btnTestResultsNextFailSite);
            grpTestResultsFailSites.Controls.Add(btnTestResultsShowAllFailSites);
            grpTestResultsFailSites.Location = new System.Drawing.Point(331, 16);
            grpTestResultsFailSites.Name = "grpTestResultsFailSites";
            grpTestResultsFailSites.Size = new System.Drawing.Size(320, 163);
            grpTestResultsFailSites.TabIndex = 3;
            grpTestResultsFailSites.TabStop = false;
            grpTestResultsFailSites.Text = "Test Results";
            // 
            // chkTestResultsInvertColor
            // 
            chkTestResultsInvertColor.AutoCheck = false;
            chkTestResultsInvertColor.AutoSize = true;
            chkTestResultsInvertColor.Location = new System.Drawing.Point(222, 84);
            chkTestResultsInvertColor.Name = "chkTestResultsInvertColor";
            chkTestResultsInvertColor.Size = new System.Drawing.Size(80, 17);
            chkTestResultsInvertColor.TabIndex = 9;
            chkTestResultsInvertColor.Text = "Invert Color";
            chkTestResultsInvertColor.UseVisualStyleBackColor = true;
            chkTestResultsInvertColor.Click += new System.EventHandler(chkTestResultsInvertColor_Click);
            // 
            // lblFailSiteMessage
            // 
            lblFailSiteMessage.ForeColor = System.Drawing.Color.Firebrick;
            lblFailSiteMessage.Location = new System.Drawing.Point(10, 107);
            lblFailSiteMessage.Name = "lblFailSiteMessage";
            lblFailSiteMessage.Size = new System.Drawing.Size(304, 53);
            lblFailSiteMessage.TabIndex = 8;
            lblFailSiteMessage.Text = "The number of fail sites has exceeded the maximum. Only the first 100 fail sites can be displayed. Adjust Model Comparison settings in the Model Settings window to reduce the number of fail sites.";
            // 
            // Label11
            // 
            Label11.AutoSize = true;
            Label11.Location = new System.Drawing.Point(143, 67);
            Label11.Name = "Label11";
            Label11.Size = new System.Drawing.Size(80, 13);
            Label11.TabIndex = 6;
            Label11.Text = "Number Shown";
            // 
            // nudTestResultsFailSitesDisplayed
            // 
            nudTestResultsFailSitesDisplayed.Location = new System.Drawing.Point(146, 83);
            nudTestResultsFailSitesDisplayed.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            nudTestResultsFailSitesDisplayed.Name = "nudTestResultsFailSitesDisplayed";
            nudTestResultsFailSitesDisplayed.Size = new System.Drawing.Size(40, 20);
            nudTestResultsFailSitesDisplayed.TabIndex = 7;
            nudTestResultsFailSitesDisplayed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nudTestResultsFailSitesDisplayed.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            nudTestResultsFailSitesDisplayed.Value = new decimal(new int[] { 8, 0, 0, 0 });
            nudTestResultsFailSitesDisplayed.ValueChanged += new System.EventHandler(nudTestResultsFailSitesDisplayed_ValueChanged);
            // 
            // lblTestResultsStatus
            // 
            lblTestResultsStatus.ForeColor = System.Drawing.Color.Firebrick;
            lblTestResultsStatus.Location = new System.Drawing.Point(80, 21);
            lblTestResultsStatus.Name = "lblTestResultsStatus";
            lblTestResultsStatus.Size = new System.Drawing.Size(234, 42);
            lblTestResultsStatus.TabIndex = 1;
            lblTestResultsStatus.Text = "The model settings have changed and the test should be recompared to the model.";
            // 
            // lblTestResults
            // 
            lblTestResults.BackColor = System.Drawing.Color.Black;
            lblTestResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTestResults.ForeColor = System.Drawing.Color.Red;
            lblTestResults.Location = new System.Drawing.Point(14, 21);
            lblTestResults.Name = "lblTestResults";
            lblTestResults.Size = new System.Drawing.Size(60, 20);
            lblTestResults.TabIndex = 0;
            lblTestResults.Text = "FAIL";
            lblTestResults.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTestResultsFailSiteNum
            // 
            lblTestResultsFailSiteNum.AutoSize = true;
            lblTestResultsFailSiteNum.Location = new System.Drawing.Point(10, 65);
            lblTestResultsFailSiteNum.Name = "lblTestResultsFailSiteNum";
            lblTestResultsFailSiteNum.Size = new System.Drawing.Size(99, 13);
            lblTestResultsFailSiteNum.TabIndex = 2;
            lblTestResultsFailSiteNum.Text = "Image Fail Sites: 13";
            // 
            // btnTestResultsPrevFailSite
            // 
            btnTestResultsPrevFailSite.Location = new System.Drawing.Point(13, 81);
            btnTestResultsPrevFailSite.Name = "btnTestResultsPrevFailSite";
            btnTestResultsPrevFailSite.Size = new System.Drawing.Size(25, 23);
            btnTestResultsPrevFailSite.TabIndex = 4;
            btnTestResultsPrevFailSite.Text = "<";
            btnTestResultsPrevFailSite.UseVisualStyleBackColor = true;
            btnTestResultsPrevFailSite.Click += new System.EventHandler(btnTestResultsPrevFailSite_Click);
            // 
            // btnTestResultsNextFailSite
            // 
            btnTestResultsNextFailSite.Location = new System.Drawing.Point(44, 81);
            btnTestResultsNextFailSite.Name = "btnTestResultsNextFailSite";
            btnTestResultsNextFailSite.Size = new System.Drawing.Size(25, 23);
            btnTestResultsNextFailSite.TabIndex = 3;
            btnTestResultsNextFailSite.Text = ">";
            btnTestResultsNextFailSite.UseVisualStyleBackColor = true;
            btnTestResultsNextFailSite.Click += new System.EventHandler(btnTestResultsNextFailSite_Click);
            // 
            // btnTestResultsShowAllFailSites
            // 
            btnTestResultsShowAllFailSites.Location = new System.Drawing.Point(75, 81);
            btnTestResultsShowAllFailSites.Name = "btnTestResultsShowAllFailSites";
            btnTestResultsShowAllFailSites.Size = new System.Drawing.Size(60, 23);
            btnTestResultsShowAllFailSites.TabIndex = 5;
            btnTestResultsShowAllFailSites.Text = "Show All";
            btnTestResultsShowAllFailSites.UseVisualStyleBackColor = true;
            btnTestResultsShowAllFailSites.Click += new System.EventHandler(btnTestResultsShowAllFailSites_Click);
            // 
            // btnTestResultsSearchFaultGroup
            // 
            btnTestResultsSearchFaultGroup.Location = new System.Drawing.Point(12, 185);
            btnTestResultsSearchFaultGroup.Name = "btnTestResultsSearchFaultGroup";
            btnTestResultsSearchFaultGroup.Size = new System.Drawing.Size(140, 23);
            btnTestResultsSearchFaultGroup.TabIndex = 4;
            btnTestResultsSearchFaultGroup.Text = "Search Fault Group";
            btnTestResultsSearchFaultGroup.UseVisualStyleBackColor = true;
            btnTestResultsSearchFaultGroup.Click += new System.EventHandler(btnTestResultsSearchFaultGroup_Click);
            // 
            // tpgModelGroup
            // 
            tpgModelGroup.BackColor = System.Drawing.Color.Transparent;
            tpgModelGroup.Controls.Add(grpModelGroupSearch);
            tpgModelGroup.Controls.Add(btnModelGroupResizeGrid);
            tpgModelGroup.Controls.Add(dgvModelGroup);
            tpgModelGroup.Controls.Add(btnModelGroupCompare);
            tpgModelGroup.Controls.Add(btnModelGroupCompareAll);
            tpgModelGroup.Controls.Add(btnModelGroupCreateModel);
            tpgModelGroup.Controls.Add(btnModelGroupRemove);
            tpgModelGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            tpgModelGroup.Location = new System.Drawing.Point(4, 22);
            tpgModelGroup.Name = "tpgModelGroup";
            tpgModelGroup.Padding = new System.Windows.Forms.Padding(3);
            tpgModelGroup.Size = new System.Drawing.Size(676, 620);
            tpgModelGroup.TabIndex = 2;
            tpgModelGroup.Text = "Model Group";
            tpgModelGroup.UseVisualStyleBackColor = true;
            // 
            // grpModelGroupSearch
            // 
            grpModelGroupSearch.Controls.Add(lblModelGroupNumTests);
            grpModelGroupSearch.Controls.Add(Label12);
            grpModelGroupSearch.Controls.Add(btnModelGroupSearchID);
            grpModelGroupSearch.Controls.Add(btnModelGroupShowAll);
            grpModelGroupSearch.Controls.Add(txtModelGroupSearchIDField);
            grpModelGroupSearch.Controls.Add(txtModelGroupSearchNotesField);
            grpModelGroupSearch.Controls.Add(btnModelGroupSearchNotes);
            grpModelGroupSearch.Location = new System.Drawing.Point(15, 530);
            grpModelGroupSearch.Name = "grpModelGroupSearch";
            grpModelGroupSearch.Size = new System.Drawing.Size(645, 75);
            grpModelGroupSearch.TabIndex = 7;
            grpModelGroupSearch.TabStop = false;
            grpModelGroupSearch.Text = "Search Model Group";
            // 
            // lblModelGroupNumTests
            // 
            lblModelGroupNumTests.AutoSize = true;
            lblModelGroupNumTests.Location = new System.Drawing.Point(196, 21);
            lblModelGroupNumTests.Name = "lblModelGroupNumTests";
            lblModelGroupNumTests.Size = new System.Drawing.Size(19, 13);
            lblModelGroupNumTests.TabIndex = 7;
            lblModelGroupNumTests.Text = "30";
            lblModelGroupNumTests.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label12
            // 
            Label12.AutoSize = true;
            Label12.Location = new System.Drawing.Point(11, 21);
            Label12.Name = "Label12";
            Label12.Size = new System.Drawing.Size(179, 13);
            Label12.TabIndex = 6;
            Label12.Text = "Total Number of Model Group Tests:";
            // 
            // btnModelGroupSearchID
            // 
            btnModelGroupSearchID.Location = new System.Drawing.Point(317, 42);
            btnModelGroupSearchID.Name = "btnModelGroupSearchID";
            btnModelGroupSearchID.Size = new System.Drawing.Size(70, 23);
            btnModelGroupSearchID.TabIndex = 10;
            btnModelGroupSearchID.Text = "Search ID";
            btnModelGroupSearchID.UseVisualStyleBackColor = true;
            btnModelGroupSearchID.Click += new System.EventHandler(btnModelGroupSearchID_Click);
            // 
            // btnModelGroupShowAll
            // 
            btnModelGroupShowAll.Location = new System.Drawing.Point(11, 42);
            btnModelGroupShowAll.Name = "btnModelGroupShowAll";
            btnModelGroupShowAll.Size = new System.Drawing.Size(MAX_NUM_BLOBS, 23);
            btnModelGroupShowAll.TabIndex = 8;
            btnModelGroupShowAll.Text = "Show All Tests";
            btnModelGroupShowAll.UseVisualStyleBackColor = true;
            btnModelGroupShowAll.Click += new System.EventHandler(btnModelGroupShowAll_Click);
            // 
            // txtModelGroupSearchIDField
            // 
            txtModelGroupSearchIDField.Location = new System.Drawing.Point(161, 44);
            txtModelGroupSearchIDField.MaxLength = MAX_NUM_BLOBS;
            txtModelGroupSearchIDField.Name = "txtModelGroupSearchIDField";
            txtModelGroupSearchIDField.Size = new System.Drawing.Size(150, 20);
            txtModelGroupSearchIDField.TabIndex = 9;
            txtModelGroupSearchIDField.Text = "ASDFGHJKLQWERTYUIOPZXCVBNM";
            txtModelGroupSearchIDField.TextChanged += new System.EventHandler(txtModelGroupSearchIDField_TextChanged);
            // 
            // txtModelGroupSearchNotesField
            // 
            txtModelGroupSearchNotesField.Location = new System.Drawing.Point(398, 44);
            txtModelGroupSearchNotesField.MaxLength = MAX_NUM_BLOBS;
            txtModelGroupSearchNotesField.Name = "txtModelGroupSearchNotesField";
            txtModelGroupSearchNotesField.Size = new System.Drawing.Size(150, 20);
            txtModelGroupSearchNotesField.TabIndex = 11;
            txtModelGroupSearchNotesField.Text = "ASDFGHJKLQWERTYUIOPZXCVBNM";
            txtModelGroupSearchNotesField.TextChanged += new System.EventHandler(txtModelGroupSearchNotesField_TextChanged);
            // 
            // btnModelGroupSearchNotes
            // 
            btnModelGroupSearchNotes.Location = new System.Drawing.Point(554, 42);
            btnModelGroupSearchNotes.Name = "btnModelGroupSearchNotes";
            btnModelGroupSearchNotes.Size = new System.Drawing.Size(80, 23);
            btnModelGroupSearchNotes.TabIndex = 12;
            btnModelGroupSearchNotes.Text = "Search Notes";
            btnModelGroupSearchNotes.UseVisualStyleBackColor = true;
            btnModelGroupSearchNotes.Click += new System.EventHandler(btnModelGroupSearchNotes_Click);
            // 
            // btnModelGroupResizeGrid
            // 
            btnModelGroupResizeGrid.Location = new System.Drawing.Point(353, 25);
            btnModelGroupResizeGrid.Name = "btnModelGroupResizeGrid";
            btnModelGroupResizeGrid.Size = new System.Drawing.Size(MAX_NUM_BLOBS, 23);
            btnModelGroupResizeGrid.TabIndex = 3;
            btnModelGroupResizeGrid.Text = "Resize Table";
            btnModelGroupResizeGrid.UseVisualStyleBackColor = true;
            btnModelGroupResizeGrid.Click += new System.EventHandler(btnModelGroupResizeGrid_Click);
            // 
            // dgvModelGroup
            // 
            dgvModelGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvModelGroup.Location = new System.Drawing.Point(15, 54);
            dgvModelGroup.Name = "dgvModelGroup";
            dgvModelGroup.Size = new System.Drawing.Size(640, 470);
            dgvModelGroup.TabIndex = 5;
            dgvModelGroup.SelectionChanged += new System.EventHandler(dgvModelGroup_SelectionChanged);
            // 
            // btnModelGroupCompare
            // 
            btnModelGroupCompare.ForeColor = System.Drawing.SystemColors.ControlText;
            btnModelGroupCompare.Location = new System.Drawing.Point(121, 25);
            btnModelGroupCompare.Name = "btnModelGroupCompare";
            btnModelGroupCompare.Size = new System.Drawing.Size(120, 23);
            btnModelGroupCompare.TabIndex = 1;
            btnModelGroupCompare.Text = "Compare to Model";
            btnModelGroupCompare.UseVisualStyleBackColor = true;
            btnModelGroupCompare.Click += new System.EventHandler(btnModelGroupCompare_Click);
            // 
            // btnModelGroupCompareAll
            // 
            btnModelGroupCompareAll.ForeColor = System.Drawing.SystemColors.ControlText;
            btnModelGroupCompareAll.Location = new System.Drawing.Point(247, 25);
            btnModelGroupCompareAll.Name = "btnModelGroupCompareAll";
            btnModelGroupCompareAll.Size = new System.Drawing.Size(MAX_NUM_BLOBS, 23);
            btnModelGroupCompareAll.TabIndex = 2;
            btnModelGroupCompareAll.Text = "Compare All";
            btnModelGroupCompareAll.UseVisualStyleBackColor = true;
            btnModelGroupCompareAll.Click += new System.EventHandler(btnModelGroupCompareAll_Click);
            // 
            // btnModelGroupCreateModel
            // 
            btnModelGroupCreateModel.ForeColor = System.Drawing.SystemColors.ControlText;
            btnModelGroupCreateModel.Location = new System.Drawing.Point(15, 25);
            btnModelGroupCreateModel.Name = "btnModelGroupCreateModel";
            btnModelGroupCreateModel.Size = new System.Drawing.Size(MAX_NUM_BLOBS, 23);
            btnModelGroupCreateModel.TabIndex = 0;
            btnModelGroupCreateModel.Text = "Create Model";
            btnModelGroupCreateModel.UseVisualStyleBackColor = true;
            btnModelGroupCreateModel.Click += new System.EventHandler(btnModelGroupCreateModel_Click);
            // 
            // btnModelGroupRemove
            // 
            btnModelGroupRemove.ForeColor = System.Drawing.SystemColors.ControlText;
            btnModelGroupRemove.Location = new System.Drawing.Point(515, 25);
            btnModelGroupRemove.Name = "btnModelGroupRemove";
            btnModelGroupRemove.Size = new System.Drawing.Size(140, 23);
            btnModelGroupRemove.TabIndex = 4;
            btnModelGroupRemove.Text = "Remove Selected Test";
            btnModelGroupRemove.UseVisualStyleBackColor = true;
            btnModelGroupRemove.Click += new System.EventHandler(btnModelGroupRemove_Click);
            // 
            // tpgFaultGroup
            // 
            tpgFaultGroup.BackColor = System.Drawing.Color.Transparent;
            tpgFaultGroup.Controls.Add(grpFaultGroupSearch);
            tpgFaultGroup.Controls.Add(btnFaultGroupResizeGrid);
            tpgFaultGroup.Controls.Add(dgvFaultGroup);
            tpgFaultGroup.Controls.Add(btnFaultGroupRemove);
            tpgFaultGroup.Location = new System.Drawing.Point(4, 22);
            tpgFaultGroup.Name = "tpgFaultGroup";
            tpgFaultGroup.Padding = new System.Windows.Forms.Padding(3);
            tpgFaultGroup.Size = new System.Drawing.Size(676, 620);
            tpgFaultGroup.TabIndex = 3;
            tpgFaultGroup.Text = "Fault Group";
            tpgFaultGroup.UseVisualStyleBackColor = true;
            // 
            // grpFaultGroupSearch
            // 
            grpFaultGroupSearch.Controls.Add(lblFaultGroupNumTests);
            grpFaultGroupSearch.Controls.Add(Label14);
            grpFaultGroupSearch.Controls.Add(btnFaultGroupSearchID);
            grpFaultGroupSearch.Controls.Add(btnFaultGroupShowAll);
            grpFaultGroupSearch.Controls.Add(txtFaultGroupSearchIDField);
            grpFaultGroupSearch.Controls.Add(txtFaultGroupSearchNotesField);
            grpFaultGroupSearch.Controls.Add(btnFaultGroupSearchNotes);
            grpFaultGroupSearch.Location = new System.Drawing.Point(16, 530);
            grpFaultGroupSearch.Name = "grpFaultGroupSearch";
            grpFaultGroupSearch.Size = new System.Drawing.Size(645, 75);
            grpFaultGroupSearch.TabIndex = 9;
            grpFaultGroupSearch.TabStop = false;
            grpFaultGroupSearch.Text = "Search Fault Group";
            // 
            // lblFaultGroupNumTests
            // 
            lblFaultGroupNumTests.AutoSize = true;
            lblFaultGroupNumTests.Location = new System.Drawing.Point(190, 21);
            lblFaultGroupNumTests.Name = "lblFaultGroupNumTests";
            lblFaultGroupNumTests.Size = new System.Drawing.Size(19, 13);
            lblFaultGroupNumTests.TabIndex = 4;
            lblFaultGroupNumTests.Text = "30";
            lblFaultGroupNumTests.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label14
            // 
            Label14.AutoSize = true;
            Label14.Location = new System.Drawing.Point(11, 21);
            Label14.Name = "Label14";
            Label14.Size = new System.Drawing.Size(173, 13);
            Label14.TabIndex = 3;
            Label14.Text = "Total Number of Fault Group Tests:";
            // 
            // btnFaultGroupSearchID
            // 
            btnFaultGroupSearchID.Location = new System.Drawing.Point(313, 42);
            btnFaultGroupSearchID.Name = "btnFaultGroupSearchID";
            btnFaultGroupSearchID.Size = new System.Drawing.Size(70, 23);
            btnFaultGroupSearchID.TabIndex = 7;
            btnFaultGroupSearchID.Text = "Search ID";
            btnFaultGroupSearchID.UseVisualStyleBackColor = true;
            btnFaultGroupSearchID.Click += new System.EventHandler(btnFaultGroupSearchID_Click);
            // 
            // btnFaultGroupShowAll
            // 
            btnFaultGroupShowAll.Location = new System.Drawing.Point(11, 42);
            btnFaultGroupShowAll.Name = "btnFaultGroupShowAll";
            btnFaultGroupShowAll.Size = new System.Drawing.Size(MAX_NUM_BLOBS, 23);
            btnFaultGroupShowAll.TabIndex = 5;
            btnFaultGroupShowAll.Text = "Show All Tests";
            btnFaultGroupShowAll.UseVisualStyleBackColor = true;
            btnFaultGroupShowAll.Click += new System.EventHandler(btnFaultGroupShowAll_Click);
            // 
            // txtFaultGroupSearchIDField
            // 
            txtFaultGroupSearchIDField.Location = new System.Drawing.Point(157, 44);
            txtFaultGroupSearchIDField.MaxLength = MAX_NUM_BLOBS;
            txtFaultGroupSearchIDField.Name = "txtFaultGroupSearchIDField";
            txtFaultGroupSearchIDField.Size = new System.Drawing.Size(150, 20);
            txtFaultGroupSearchIDField.TabIndex = 6;
            txtFaultGroupSearchIDField.Text = "ASDFGHJKLQWERTYUIOPZXCVBNM";
            txtFaultGroupSearchIDField.TextChanged += new System.EventHandler(txtFaultGroupSearchIDField_TextChanged);
            // 
            // txtFaultGroupSearchNotesField
            // 
            txtFaultGroupSearchNotesField.Location = new System.Drawing.Point(398, 44);
            txtFaultGroupSearchNotesField.MaxLength = MAX_NUM_BLOBS;
            txtFaultGroupSearchNotesField.Name = "txtFaultGroupSearchNotesField";
            txtFaultGroupSearchNotesField.Size = new System.Drawing.Size(150, 20);
            txtFaultGroupSearchNotesField.TabIndex = 8;
            txtFaultGroupSearchNotesField.Text = "ASDFGHJKLQWERTYUIOPZXCVBNM";
            txtFaultGroupSearchNotesField.TextChanged += new System.EventHandler(txtFaultGroupSearchNotesField_TextChanged);
            // 
            // btnFaultGroupSearchNotes
            // 
            btnFaultGroupSearchNotes.Location = new System.Drawing.Point(554, 42);
            btnFaultGroupSearchNotes.Name = "btnFaultGroupSearchNotes";
            btnFaultGroupSearchNotes.Size = new System.Drawing.Size(80, 23);
            btnFaultGroupSearchNotes.TabIndex = 9;
            btnFaultGroupSearchNotes.Text = "Search Notes";
            btnFaultGroupSearchNotes.UseVisualStyleBackColor = true;
            btnFaultGroupSearchNotes.Click += new System.EventHandler(btnFaultGroupSearchNotes_Click);
            // 
            // btnFaultGroupResizeGrid
            // 
            btnFaultGroupResizeGrid.Location = new System.Drawing.Point(16, 25);
            btnFaultGroupResizeGrid.Name = "btnFaultGroupResizeGrid";
            btnFaultGroupResizeGrid.Size = new System.Drawing.Size(80, 23);
            btnFaultGroupResizeGrid.TabIndex = 0;
            btnFaultGroupResizeGrid.Text = "Resize Table";
            btnFaultGroupResizeGrid.UseVisualStyleBackColor = true;
            btnFaultGroupResizeGrid.Click += new System.EventHandler(btnFaultGroupResizeGrid_Click);
            // 
            // dgvFaultGroup
            // 
            dgvFaultGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvFaultGroup.Location = new System.Drawing.Point(15, 54);
            dgvFaultGroup.Name = "dgvFaultGroup";
            dgvFaultGroup.Size = new System.Drawing.Size(640, 470);
            dgvFaultGroup.TabIndex = 2;
            dgvFaultGroup.SelectionChanged += new System.EventHandler(dgvFaultGroup_SelectionChanged);
            // 
            // btnFaultGroupRemove
            // 
            btnFaultGroupRemove.ForeColor = System.Drawing.SystemColors.ControlText;
            btnFaultGroupRemove.Location = new System.Drawing.Point(515, 25);
            btnFaultGroupRemove.Name = "btnFaultGroupRemove";
            btnFaultGroupRemove.Size = new System.Drawing.Size(140, 23);
            btnFaultGroupRemove.TabIndex = 1;
            btnFaultGroupRemove.Text = "Remove Selected Test";
            btnFaultGroupRemove.UseVisualStyleBackColor = true;
            btnFaultGroupRemove.Click += new System.EventHandler(btnFaultGroupRemove_Click);
            // 
            // staFile
            // 
            staFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { lblFileTitleLabel, lblTmcFileTitle });
            staFile.Location = new System.Drawing.Point(0, 772);
            staFile.Name = "staFile";
            staFile.Size = new System.Drawing.Size(796, 22);
            staFile.SizingGrip = false;
            staFile.TabIndex = 3;
            staFile.Text = "StatusStrip1";
            // 
            // lblFileTitleLabel
            // 
            lblFileTitleLabel.AutoSize = false;
            lblFileTitleLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblFileTitleLabel.Name = "lblFileTitleLabel";
            lblFileTitleLabel.Size = new System.Drawing.Size(MAX_NUM_BLOBS, 17);
            lblFileTitleLabel.Text = "Project File:";
            lblFileTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTmcFileTitle
            // 
            lblTmcFileTitle.Name = "lblTmcFileTitle";
            lblTmcFileTitle.Size = new System.Drawing.Size(67, 17);
            lblTmcFileTitle.Text = "filetitle.tmc";
            // 
            // imlOnOffLarge
            // 
            imlOnOffLarge.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imlOnOffLarge.ImageStream");
            imlOnOffLarge.TransparentColor = System.Drawing.Color.Transparent;
            imlOnOffLarge.Images.SetKeyName(0, "off-large.jpg");
            imlOnOffLarge.Images.SetKeyName(1, "on-large.jpg");
            // 
            // tstTools
            // 
            tstTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            tstTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripLabel10, btnFileHelp, btnOpenProject, btnCreateProject, btnCloseProject, toolStripSeparator7, btnLockProject, sepSetupButtons, toolStripLabel9, btnSetupHelp, btnTestTime, btnInst, btnTmcRelays, btnPosBlocks, btnOverheatProtection, toolStripSeparator6, btnModelSettings, btnProjectNotes });
            tstTools.Location = new System.Drawing.Point(0, 24);
            tstTools.Name = "tstTools";
            tstTools.Size = new System.Drawing.Size(796, 25);
            tstTools.TabIndex = 1;
            tstTools.Text = "ToolStrip1";
            // 
            // toolStripLabel10
            // 
            toolStripLabel10.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            toolStripLabel10.Name = "toolStripLabel10";
            toolStripLabel10.Size = new System.Drawing.Size(44, 22);
            toolStripLabel10.Text = "Project";
            // 
            // btnFileHelp
            // 
            btnFileHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btnFileHelp.Image = (System.Drawing.Image)resources.GetObject("btnFileHelp.Image");
            btnFileHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            btnFileHelp.ImageTransparentColor = System.Drawing.Color.White;
            btnFileHelp.Name = "btnFileHelp";
            btnFileHelp.Size = new System.Drawing.Size(23, 22);
            btnFileHelp.ToolTipText = "file help";
            btnFileHelp.Click += new System.EventHandler(btnFileHelp_Click);
            // 
            // btnOpenProject
            // 
            btnOpenProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btnOpenProject.Image = (System.Drawing.Image)resources.GetObject("btnOpenProject.Image");
            btnOpenProject.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            btnOpenProject.ImageTransparentColor = System.Drawing.Color.White;
            btnOpenProject.Name = "btnOpenProject";
            btnOpenProject.Size = new System.Drawing.Size(23, 22);
            btnOpenProject.ToolTipText = "open project";
            btnOpenProject.Click += new System.EventHandler(btnOpenProject_Click);
            // 
            // btnCreateProject
            // 
            btnCreateProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btnCreateProject.Image = (System.Drawing.Image)resources.GetObject("btnCreateProject.Image");
            btnCreateProject.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            btnCreateProject.ImageTransparentColor = System.Drawing.Color.White;
            btnCreateProject.Name = "btnCreateProject";
            btnCreateProject.Size = new System.Drawing.Size(23, 22);
            btnCreateProject.Text = "ToolStripButton2";
            btnCreateProject.ToolTipText = "create project";
            btnCreateProject.Click += new System.EventHandler(btnCreateProject_Click);
            // 
            // btnCloseProject
            // 
            btnCloseProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btnCloseProject.Image = (System.Drawing.Image)resources.GetObject("btnCloseProject.Image");
            btnCloseProject.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            btnCloseProject.ImageTransparentColor = System.Drawing.Color.White;
            btnCloseProject.Name = "btnCloseProject";
            btnCloseProject.Size = new System.Drawing.Size(23, 22);
            btnCloseProject.ToolTipText = "close project";
            btnCloseProject.Click += new System.EventHandler(btnCloseProject_Click);
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // btnLockProject
            // 
            btnLockProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btnLockProject.Image = (System.Drawing.Image)resources.GetObject("btnLockProject.Image");
            btnLockProject.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            btnLockProject.ImageTransparentColor = System.Drawing.Color.White;
            btnLockProject.Name = "btnLockProject";
            btnLockProject.Size = new System.Drawing.Size(23, 22);
            btnLockProject.ToolTipText = "lock project";
            btnLockProject.Click += new System.EventHandler(btnLockProject_Click);
            // 
            // sepSetupButtons
            // 
            sepSetupButtons.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            sepSetupButtons.Name = "sepSetupButtons";
            sepSetupButtons.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel9
            // 
            toolStripLabel9.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            toolStripLabel9.Name = "toolStripLabel9";
            toolStripLabel9.Size = new System.Drawing.Size(37, 22);
            toolStripLabel9.Text = "Setup";
            // 
            // btnSetupHelp
            // 
            btnSetupHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btnSetupHelp.Image = (System.Drawing.Image)resources.GetObject("btnSetupHelp.Image");
            btnSetupHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            btnSetupHelp.ImageTransparentColor = System.Drawing.Color.White;
            btnSetupHelp.Name = "btnSetupHelp";
            btnSetupHelp.Size = new System.Drawing.Size(23, 22);
            btnSetupHelp.ToolTipText = "setup help";
            btnSetupHelp.Click += new System.EventHandler(btnSetupHelp_Click);
            // 
            // btnTestTime
            // 
            btnTestTime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btnTestTime.Image = (System.Drawing.Image)resources.GetObject("btnTestTime.Image");
            btnTestTime.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            btnTestTime.ImageTransparentColor = System.Drawing.Color.White;
            btnTestTime.Name = "btnTestTime";
            btnTestTime.Size = new System.Drawing.Size(23, 22);
            btnTestTime.ToolTipText = "test time";
            btnTestTime.Click += new System.EventHandler(btnTestTime_Click);
            // 
            // btnInst
            // 
            btnInst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btnInst.Image = (System.Drawing.Image)resources.GetObject("btnInst.Image");
            btnInst.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            btnInst.ImageTransparentColor = System.Drawing.Color.White;
            btnInst.Name = "btnInst";
            btnInst.Size = new System.Drawing.Size(23, 22);
            btnInst.ToolTipText = "instrument control";
            btnInst.Click += new System.EventHandler(btnInst_Click);
            // 
            // btnTmcRelays
            // 
            btnTmcRelays.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btnTmcRelays.Image = (System.Drawing.Image)resources.GetObject("btnTmcRelays.Image");
            btnTmcRelays.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            btnTmcRelays.ImageTransparentColor = System.Drawing.Color.White;
            btnTmcRelays.Name = "btnTmcRelays";
            btnTmcRelays.Size = new System.Drawing.Size(23, 22);
            btnTmcRelays.ToolTipText = "relay setup";
            btnTmcRelays.Click += new System.EventHandler(btnTmcRelays_Click);
            // 
            // btnPosBlocks
            // 
            btnPosBlocks.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btnPosBlocks.Image = (System.Drawing.Image)resources.GetObject("btnPosBlocks.Image");
            btnPosBlocks.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            btnPosBlocks.ImageTransparentColor = System.Drawing.Color.White;
            btnPosBlocks.Name = "btnPosBlocks";
            btnPosBlocks.Size = new System.Drawing.Size(23, 22);
            btnPosBlocks.ToolTipText = "positioning blocks";
            btnPosBlocks.Click += new System.EventHandler(btnPosBlocks_Click);
            // 
            // btnOverheatProtection
            // 
            btnOverheatProtection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btnOverheatProtection.Image = (System.Drawing.Image)resources.GetObject("btnOverheatProtection.Image");
            btnOverheatProtection.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            btnOverheatProtection.ImageTransparentColor = System.Drawing.Color.White;
            btnOverheatProtection.Name = "btnOverheatProtection";
            btnOverheatProtection.Size = new System.Drawing.Size(23, 22);
            btnOverheatProtection.ToolTipText = "overheat protection";
            btnOverheatProtection.Click += new System.EventHandler(btnOverheatProtection_Click);
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // btnModelSettings
            // 
            btnModelSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btnModelSettings.Image = (System.Drawing.Image)resources.GetObject("btnModelSettings.Image");
            btnModelSettings.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            btnModelSettings.ImageTransparentColor = System.Drawing.Color.White;
            btnModelSettings.Name = "btnModelSettings";
            btnModelSettings.Size = new System.Drawing.Size(23, 22);
            btnModelSettings.ToolTipText = "model settings";
            btnModelSettings.Click += new System.EventHandler(btnModelSettings_Click);
            // 
            // btnProjectNotes
            // 
            btnProjectNotes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btnProjectNotes.Image = (System.Drawing.Image)resources.GetObject("btnProjectNotes.Image");
            btnProjectNotes.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            btnProjectNotes.ImageTransparentColor = System.Drawing.Color.White;
            btnProjectNotes.Name = "btnProjectNotes";
            btnProjectNotes.Size = new System.Drawing.Size(23, 22);
            btnProjectNotes.ToolTipText = "project notes";
            btnProjectNotes.Click += new System.EventHandler(btnProjectNotes_Click);
            // 
            // imlLock
            // 
            imlLock.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imlLock.ImageStream");
            imlLock.TransparentColor = System.Drawing.Color.Transparent;
            imlLock.Images.SetKeyName(0, "lock.ico");
            imlLock.Images.SetKeyName(1, "unlock.ico");
            // 
            // staModel
            // 
            staModel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripStatusLabel3, lblModelStatus });
            staModel.Location = new System.Drawing.Point(0, 750);
            staModel.Name = "staModel";
            staModel.Size = new System.Drawing.Size(796, 22);
            staModel.SizingGrip = false;
            staModel.TabIndex = 6;
            staModel.Text = "StatusStrip1";
            // 
            // toolStripStatusLabel3
            // 
            toolStripStatusLabel3.AutoSize = false;
            toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            toolStripStatusLabel3.Size = new System.Drawing.Size(MAX_NUM_BLOBS, 17);
            toolStripStatusLabel3.Text = "Model:";
            toolStripStatusLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblModelStatus
            // 
            lblModelStatus.Name = "lblModelStatus";
            lblModelStatus.Size = new System.Drawing.Size(23, 17);
            lblModelStatus.Text = "OK";
            // 
            // btnTabHelp
            // 
            btnTabHelp.FlatAppearance.BorderSize = 0;
            btnTabHelp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Silver;
            btnTabHelp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            btnTabHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnTabHelp.Image = (System.Drawing.Image)resources.GetObject("btnTabHelp.Image");
            btnTabHelp.Location = new System.Drawing.Point(702, 52);
            btnTabHelp.Name = "btnTabHelp";
            btnTabHelp.Size = new System.Drawing.Size(23, 23);
            btnTabHelp.TabIndex = 25;
            btnTabHelp.UseVisualStyleBackColor = true;
            btnTabHelp.Click += new System.EventHandler(btnTabHelp_Click);
            // 
            // vTmcUi
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(796, 794);
            Controls.Add(btnTabHelp);
            Controls.Add(staModel);
            Controls.Add(tstTools);
            Controls.Add(staFile);
            Controls.Add(tabTmc);
            Controls.Add(mstMc);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            KeyPreview = true;
            MainMenuStrip = mstMc;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "vTmcUi";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "Thermal Model Comparison";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(vTmcUi_FormClosing);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(vTmcUi_FormClosed);
            Load += new System.EventHandler(vTmcUi_Load);
            Enter += new System.EventHandler(vTmcUi_Enter);
            KeyDown += new System.Windows.Forms.KeyEventHandler(vTmcUi_KeyDown);
            KeyPress += new System.Windows.Forms.KeyPressEventHandler(vTmcUi_KeyPress);
            Resize += new System.EventHandler(vTmcUi_Resize);
            mstMc.ResumeLayout(false);
            mstMc.PerformLayout();
            tabTmc.ResumeLayout(false);
            tpgNewTest.ResumeLayout(false);
            grpNewTestOptions.ResumeLayout(false);
            grpNewTestOptions.PerformLayout();
            grpNewTestInfo.ResumeLayout(false);
            grpNewTestInfo.PerformLayout();
            grpNewTestRun.ResumeLayout(false);
            grpNewTestRun.PerformLayout();
            tpgTestHistory.ResumeLayout(false);
            grpTestHistorySearch.ResumeLayout(false);
            grpTestHistorySearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvTestHistory).EndInit();
            grpTestHistoryActions.ResumeLayout(false);
            grpTestHistoryLoaded.ResumeLayout(false);
            grpTestHistoryLoaded.PerformLayout();
            tpgTestResults.ResumeLayout(false);
            grpTestResultsLoaded.ResumeLayout(false);
            grpTestResultsLoaded.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvTestResultsFaultSearch).EndInit();
            grpTestResultsFailSites.ResumeLayout(false);
            grpTestResultsFailSites.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudTestResultsFailSitesDisplayed).EndInit();
            tpgModelGroup.ResumeLayout(false);
            grpModelGroupSearch.ResumeLayout(false);
            grpModelGroupSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvModelGroup).EndInit();
            tpgFaultGroup.ResumeLayout(false);
            grpFaultGroupSearch.ResumeLayout(false);
            grpFaultGroupSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvFaultGroup).EndInit();
            staFile.ResumeLayout(false);
            staFile.PerformLayout();
            tstTools.ResumeLayout(false);
            tstTools.PerformLayout();
            staModel.ResumeLayout(false);
            staModel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

		}
	}
}
