/*
 * Sets up and tears down the thermal model comparison window: its startup, layout, closing and MIL
 * blob-result buffer. The constructor hooks the comparison timer and a mouse-wheel handler.
 * vTmcUi_Load restores or defaults the window geometry, marks the window as loaded in the shared
 * pTmcUi state, clears the controls, reads the analysis rate and configures the grids, then runs a
 * first layout through vTmcUi_Resize. Resizing lays out the tab control, marks all five laid-out
 * tabs as needing layout, and lays out only the selected one. Closing first closes the related
 * windows and saves the geometry, then may cancel. FormClosed clears the loaded flags and frees
 * the MIL buffers.
 */
using Ixromex.nuUtility;
using Ixromex.nuSeq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Threading;

using NationalInstruments.Analysis;
using NationalInstruments.Analysis.Math;
using FTD3XX_NET;
using NationalInstruments.Visa;

using Ixromex.npLicense;
using Ixromex.npException;
using Ixromex.npPosBlocks;
using Ixromex.npRelay;
using Ixromex.npInstUi;
using Ixromex.npUserPref;
using Matrox.MatroxImagingLibrary;
using Ixromex.nuImage;
using Ixromex.npMsgBox;
using Ixromex.nuMil;
using Ixromex.nuCal;
using Ixromex.npTmcModel;
using Ixromex.npTmcNotes;
using Ixromex.npTmcOverheat;
using Ixromex.npTmcTime;
using Ixromex.npTmcUi;


namespace Ixromex.nvTmcUi
{
    internal partial class vTmcUi : System.Windows.Forms.Form
    {
        #region Fields

            public string g_ProjectNotes = "";

            /// <summary>
            /// MIL identifier of the blob result buffer; M_NULL means nothing is allocated.
            /// AllocateMilBlobResult fills it through a ref argument, and FreeMilBlobResultBuffer
            /// releases it and puts M_NULL back.
            /// </summary>
            public MIL_ID g_milBlobResult = MIL.M_NULL;

            public List<double> List_ParticleSeverity = new List<double>();
            public List<double> List_ParticleDiffFromLimitsC = new List<double>();

            /// <summary>
            /// Created without a connection string; nothing in this part of the class opens it.
            /// </summary>
            public OleDbConnection p_DataConnection = new OleDbConnection();
            public DataSet p_DataSet = new DataSet();
            /// <summary>
            /// Binding sources named for the test history, model group and fault group grids. Those
            /// three grids auto-generate their columns, so whatever these sources expose decides
            /// the columns shown.
            /// </summary>
            public BindingSource p_BindingSourceTestHistory = new BindingSource();
            public BindingSource p_BindingSourceModelGroup = new BindingSource();
            public BindingSource p_BindingSourceFaultGroup = new BindingSource();

        #endregion

        #region Fields Private

            /// <summary>
            /// Full path of the open project; the close prompt in vTmcUi_FormClosing shows only its
            /// file-name part.
            /// </summary>
            private string p_ProjectFilename = "";
            private string p_ProjectFileDir = "";

            private List<MIL_ID> list_MilResultsF32 = new List<MIL_ID>();

            private DateTime p_TestDate = DateTime.MinValue;

            private List<string> list_ModelGroupID = new List<string>();

            private List<List<MIL_ID>> list_MilModelGroupU16 = new List<List<MIL_ID>>();
            private List<MIL_ID> list_MilHiLimModelF32 = new List<MIL_ID>();
            private List<MIL_ID> list_MilLoLimModelF32 = new List<MIL_ID>();

            /// <summary>
            /// WinForms timer, so Tick runs on the UI thread. The constructor sets its handler and
            /// interval but does not start it.
            /// </summary>
            private System.Windows.Forms.Timer p_tmrComparison = new System.Windows.Forms.Timer();
            private List<MIL_ID> list_MilHiLimModelU16 = new List<MIL_ID>();
            private List<MIL_ID> list_MilLoLimModelU16 = new List<MIL_ID>();

            private List<MIL_ID> list_MilFaultGroupU16 = new List<MIL_ID>();

        #endregion

        #region Constructor/Destructor

            /// <summary>
            /// Builds the designer controls first, because the handlers wired below refer to
            /// controls that InitializeComponent creates.
            /// </summary>
            public vTmcUi()
            {
                InitializeComponent();

                this.Text = "Thermal Model Comparison";
                this.ShowInTaskbar = false;

                // Wheel turns on the fail-sites up-down control are sent to a dedicated handler in
                // addition to the control's own wheel handling.
                nudTestResultsFailSitesDisplayed.MouseWheel += nudFailSitesDisplayed_MouseWheel;
                p_tmrComparison.Tick += p_tmrComparison_Tick;
                // Timer intervals are in milliseconds, so the tick period equals the value of
                // MAX_NUM_BLOBS.
                p_tmrComparison.Interval = MAX_NUM_BLOBS;  // Arbitrary number
                }
            ~vTmcUi()
            {
                }

        #endregion

        #region Subroutines - Allocate Blob Buffer

            /// <summary>
            /// Allocates one blob result on the shared system uMil.g_milSystem, which must already
            /// exist. g_milBlobResult holds only one identifier, so FreeMilBlobResultBuffer must
            /// run before this is called again, or the earlier identifier is no longer held.
            /// </summary>
            public void AllocateMilBlobResult()
            {
                try
                {
                    // Allocate blob result
                    // Source: Matrox Imaging Library User Guide (MIL)

                    MIL.MblobAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_DEFAULT, ref g_milBlobResult);
                    }
                catch (Exception e)
                {
                    // Errors go to the shared handler instead of propagating to the caller; every
                    // routine in this file follows the same pattern.
                    pException.ProcessException(e, true);
                    }
                }
            /// <summary>
            /// Frees the blob result if one is held. Setting the field back to M_NULL makes a
            /// second call do nothing, so it can run from FormClosed and from any other caller
            /// without a double free.
            /// </summary>
            public void FreeMilBlobResultBuffer()
            {
                try
                {
                    if (g_milBlobResult != MIL.M_NULL)
                    {
                        MIL.MblobFree(g_milBlobResult);
                        g_milBlobResult = MIL.M_NULL;
                        }
                    }
                catch (Exception e)
                {
                    pException.ProcessException(e, true);
                    }
                }


        #endregion

        #region Subroutines - Form Routines

            /// <summary>
            /// When the window gains focus after loading, the TMC sequence is re-synchronised to
            /// the image index currently held by uSeq.
            /// </summary>
            void vTmcUi_Enter(object sender, EventArgs e)
            {
                if (pTmcUi.g_FLoaded)
                {
                    SetTmcSequence(uSeq.g_ImageIndex);
                    }
                }
            /// <summary>
            /// The order matters. Geometry is set first. g_FLoaded is set before initControls so
            /// that initControls runs UpdateStatusMessages. The grids are configured before the
            /// first layout pass.
            /// </summary>
            private void vTmcUi_Load(object sender, EventArgs e)
            {
                try
                {
                    // With KeyPreview on, the form's KeyDown and KeyPress handlers see keys before
                    // the focused control, and they pass the keys to uUtility.
                    this.KeyPreview = true;  // To get keypress events

                    setFormSizeAndLocation();

                    // Must be true before initControls, whose final status update runs only when
                    // this flag is set.
                    pTmcUi.g_FLoaded = true;
                    // Shows the matching toolbar button in the main window as pressed while this
                    // window is open.
                    uMain.VUi.IbtnTmc_Checked = true;

                    SetupTopMenubarVisibility();

                    initControls();
                    initVariables();
                    setupDataControls();

                    // Synchronize MenuStrip and ToolStrip with the User Preferences INI and the current Usage Mode
                    pTmcUi.SetIni_vTmcUi();

                    // The handler ignores its arguments, so passing nulls simply forces one full
                    // layout pass now that the controls have their initial contents.
                    vTmcUi_Resize(null, null);  // Resize the tabbed panels
                    }
                catch (Exception ex)
                {
                    pException.ProcessException(ex, true);
                    }
                }
            /// <summary>
            /// Uses the saved size and position only when remembering is enabled and the values are
            /// plausible. Otherwise it places a minimum-size window at the upper-right corner of
            /// the main window's slider panel.
            /// </summary>
            private void setFormSizeAndLocation()
            {
                try
                {
                    Point lTopRight;
                    Point lPointOnform;

                    // If remember window locations and size, check the windows width and height; otherwise, set minimum width and height
                    if (pUserPref.g_RemWindowLocAndSize && (pTmcUi.g_WindowHeight >= HEIGHT_MIN) && (pTmcUi.g_WindowWidth >= WIDTH_MIN))
                    {
                        // The saved size is kept only when both saved dimensions reach the
                        // minimums. If either one is too small, both revert to the minimums.
                        this.Height = pTmcUi.g_WindowHeight;
                        this.Width = pTmcUi.g_WindowWidth;
                        }
                    else
                    {
                        this.Height = HEIGHT_MIN;
                        this.Width = WIDTH_MIN;
                        }
                    // If remember window locations and size, check the windows top and left corners; otherwise, start from the slider window
                    if (pUserPref.g_RemWindowLocAndSize && (pTmcUi.g_WindowTop >= 0) && (pTmcUi.g_WindowLeft >= 0)
                        && (pTmcUi.g_WindowTop <= uMain.VUi.Height - this.Height) && (pTmcUi.g_WindowLeft <= uMain.VUi.Width - this.Width))
                    {
                        // The saved position is accepted only when the window would fit inside the
                        // main window's size from that point. For example, with a main window 1000
                        // high and this window 600 high, a saved Top of 400 is kept and 401 falls
                        // back. The check uses this.Height, so the size must be set first, as
                        // above.
                        this.Top = pTmcUi.g_WindowTop;
                        this.Left = pTmcUi.g_WindowLeft;
                        }
                    else
                    {
                        // Set the upper-right pointer to the point of the top slider
                        lTopRight = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
                        // PointToScreen converts a point relative coordinate to the point in terms of the entire screen
                        lPointOnform = uMain.VUi.PointToScreen(lTopRight);
                        // Start the window at the same point on the screen as the upper-right corner of the slider
                        this.Location = lPointOnform;
                        // In the fallback the size is also reset to the minimums, so a remembered
                        // size survives only together with a remembered position.
                        this.Height = HEIGHT_MIN;
                        this.Width = WIDTH_MIN;
                        }

                    }
                catch (Exception e)
                {
                    pException.ProcessException(e, true);
                    }
                }
            /// <summary>
            /// Related windows are closed and the geometry is recorded before either cancel check.
            /// Those steps therefore happen even when the close is then refused because a test is
            /// running or the user cancels the project close.
            /// </summary>
            private void vTmcUi_FormClosing(object sender, FormClosingEventArgs e)
            {
                if(pTmcModel.g_FLoaded)  {pTmcModel.g_Form.Close();}
                if (pTmcNotes.g_FLoaded) { pTmcNotes.g_Form.Close(); }
                if (pTmcOverheat.g_FLoaded) { pTmcOverheat.g_Form.Close(); }
                if (pTmcTime.g_FLoaded) { pTmcTime.g_Form.Close(); }
                if (pRelay.g_FLoadedTmc) { pRelay.g_FormTmc.Close(); }
                if (pPosBlocks.g_FLoaded) { pPosBlocks.g_Form.Close(); }

                // Remember the window location and size
                pTmcUi.g_WindowTop = this.Top;
                pTmcUi.g_WindowLeft = this.Left;
                pTmcUi.g_WindowHeight = this.Height;
                pTmcUi.g_WindowWidth = this.Width;

                // While a test runs, closing is refused outright and the user is told to stop the
                // test first.
                if (pTmcUi.g_TestInProgress)
                {
                    uUtility.ShowInfoMessage("A thermal model comparison test is currently in progress. You must first stop the test before the " +
                                             "Thermal Model Comparison window can be closed.", "Close Thermal Model Comparison Window");
                    e.Cancel = true;
                    return;
                    }

                // With a project open, the user must confirm. Choosing OK closes the project
                // before the window closes; any other answer cancels the window close.
                if (p_ProjectExists == true)
                {
                    if (pMsgBox.ShowformInvoke("Are you sure you want to close the thermal model comparison project \"" + Path.GetFileName(p_ProjectFilename) + "\"?", "Close Thermal Model Comparison Project",
                                                pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false,
                        pMsgBox.E_DoNoShowType.deleteAllReg) == 0)
                    {
                        // "OK" was clicked
                        closeProject();
                        }
                    else
                    {
                        e.Cancel = true;
                        return;
                        }
                    }

                }
            /// <summary>
            /// Runs only after FormClosing let the close go ahead. Clears the loaded flags,
            /// releases the blob result and the limit buffers, and closes any related windows still
            /// open.
            /// </summary>
            private void vTmcUi_FormClosed(object sender, FormClosedEventArgs e)
            {
                pTmcUi.g_FLoaded = false;
                uMain.VUi.IbtnTmc_Checked = false;

                FreeMilBlobResultBuffer();
                clearHighAndLowLimits();

                if(pTmcTime.g_FLoaded) { pTmcTime.g_Form.Close();}
                if(pPosBlocks.g_FLoaded) { pPosBlocks.g_Form.Close();}
                if(pTmcOverheat.g_FLoaded) {  pTmcOverheat.g_Form.Close();}
                if(pTmcModel.g_FLoaded) { pTmcModel.g_Form.Close();}
                if(pTmcNotes.g_FLoaded) { pTmcNotes.g_Form.Close();}
                }
            /// <summary>
            /// Setting Height or Width below raises Resize again; p_Resizing turns those nested
            /// calls into no-ops. The finally block clears the flag even when layout throws, so
            /// later resizes are not blocked.
            /// </summary>
            private void vTmcUi_Resize(object sender, EventArgs e)
            {
                try
                {
                    if (p_Resizing == true)
                    {
                        return;
                        }

                    p_Resizing = true;

                    // Set minimum height
                    if (this.Height < HEIGHT_MIN)
                    {
                        this.Height = HEIGHT_MIN;
                        }
                    // Set minimum width
                    if (this.Width < WIDTH_MIN)
                    {
                        this.Width = WIDTH_MIN;
                        }

                    // The tab control fills the client area with 5-pixel margins. Its height is
                    // what remains after the menu, tool strip and both status strips, less 10. For
                    // example, client height 700 with bars 24, 25, 22 and 22 gives 597.
                    tabTmc.Left = this.ClientRectangle.Left + 5;
                    tabTmc.Width = this.ClientRectangle.Width - 10;
                    tabTmc.Top = this.tstTools.Top + this.tstTools.Height + 5;
                    tabTmc.Height = this.ClientRectangle.Height - this.mstMc.Height - this.tstTools.Height
                                               - this.staModel.Height - this.staFile.Height - 10;

                    // Keeps the help button flush with the tab control's right edge, just above
                    // the tab area.
                    btnTabHelp.Left = tabTmc.Left + tabTmc.Width - btnTabHelp.Width;
                    btnTabHelp.Top = tabTmc.Top - 3;

                    // Every tab is marked as needing layout, but only the selected one is laid out
                    // now. The others keep their flag until resizeSelectedTab runs with them
                    // selected.
                    p_ResizeNewTestTab = true;
                    p_ResizeTestHistoryTab = true;
                    p_ResizeTestResultsTab = true;
                    p_ResizeModelGroupTab = true;
                    p_ResizeFaultGroupTab = true;

                    resizeSelectedTab();

                    }
                catch (Exception lException)
                {
                    pException.ProcessException(lException, true);
                    }
                finally
                {
                    p_Resizing = false;
                    }
                }
            /// <summary>
            /// Processes pending window messages whenever the New Test page's client size changes.
            /// </summary>
            private void tpgNewTest_ClientSizeChanged(object sender, EventArgs e)
            {
                System.Windows.Forms.Application.DoEvents();
                }
            private void vTmcUi_KeyDown(object sender, KeyEventArgs e)
            {
                uUtility.KeyIsDown(e);
                }
            private void vTmcUi_KeyPress(object sender, KeyPressEventArgs e)
            {
                uUtility.KeyIsPress(e);
                }
            /// <summary>
            /// Maps the selected tab index onto the tab enumeration. An index with no matching
            /// case, such as -1 when no tab is selected, does nothing. The history tab has no
            /// layout routine.
            /// </summary>
            private void resizeSelectedTab()
            {
                try
                {
                    switch ((pTmcUi.E_TmcUiTab)tabTmc.SelectedIndex)
                    {
                        case pTmcUi.E_TmcUiTab.newTest:
                            {
                                resizeNewTestTab();
                                break;
                                }
                        case pTmcUi.E_TmcUiTab.testHistory:
                            {
                                resizeTestHistoryTab();
                                break;
                                }
                        case pTmcUi.E_TmcUiTab.testResults:
                            {
                                resizeTestResultsTab();
                                break;
                                }
                        case pTmcUi.E_TmcUiTab.modelGroup:
                            {
                                resizeModelGroupTab();
                                break;
                                }
                        case pTmcUi.E_TmcUiTab.faultGroup:
                            {
                                resizeFaultGroupTab();
                                break;
                                }
                        case pTmcUi.E_TmcUiTab.history:
                            {
                                break;
                                }
                        }
                    }
                catch (Exception e)
                {
                    pException.ProcessException(e, true);
                    }
                }
            /// <summary>
            /// Stacks the three New Test groups down the left side with 5-pixel gaps. Clearing the
            /// flag at the end means repeat calls do nothing until the next window resize.
            /// </summary>
            private void resizeNewTestTab()
            {
                try
                {
                    // Resize test group if needed
                    if (p_ResizeNewTestTab == false)
                    {
                        return;
                        }

                    grpNewTestInfo.Top = 5;
                    grpNewTestOptions.Top = grpNewTestInfo.Top + grpNewTestInfo.Height + 5;
                    grpNewTestRun.Top = grpNewTestOptions.Top + grpNewTestOptions.Height + 5;

                    grpNewTestInfo.Left = 5;
                    grpNewTestOptions.Left = 5;
                    grpNewTestRun.Left = 5;

                    p_ResizeNewTestTab = false;
                    }
                catch (Exception e)
                {
                    pException.ProcessException(e, true);
                    }
                }
            /// <summary>
            /// The layout runs top to bottom: loaded and action groups, then a row of buttons, then
            /// the grid, then the search group below the grid. Each Top is derived from the control
            /// placed before it.
            /// </summary>
            private void resizeTestHistoryTab()
            {
                try
                {
                    // Resize test group if needed
                    if (p_ResizeTestHistoryTab == false)
                    {
                        return;
                        }

                    grpTestHistoryLoaded.Top = 5;
                    grpTestHistoryActions.Top = 5;
                    btnTestHistoryLoad.Top = grpTestHistoryLoaded.Top + grpTestHistoryLoaded.Height + 5;
                    btnTestHistoryResizeGrid.Top = btnTestHistoryLoad.Top;
                    btnTestHistoryDeleteTest.Top = btnTestHistoryLoad.Top;

                    dgvTestHistory.Top = btnTestHistoryDeleteTest.Top + btnTestHistoryDeleteTest.Height + 5;
                    // The grid takes the page height left after the loaded group, the button row
                    // and the search group, less 25 for gaps. For example, a page 500 high with
                    // heights 60, 23 and 80 gives a grid of 337.
                    dgvTestHistory.Height = tpgTestHistory.Height 
                                            - grpTestHistoryLoaded.Height 
                                            - btnTestHistoryLoad.Height 
                                            - grpTestHistorySearch.Height
                                            - 25;

                    grpTestHistorySearch.Top = dgvTestHistory.Top + dgvTestHistory.Height + 5;

                    grpTestHistorySearch.Left = 5;
                    grpTestHistoryLoaded.Left = 5;
                    // Right-aligns the action group with the search group's right edge. This
                    // depends on the search group's Left being set on the line above.
                    grpTestHistoryActions.Left = grpTestHistorySearch.Left + grpTestHistorySearch.Width - grpTestHistoryActions.Width;
                    btnTestHistoryLoad.Left = 5;
                    btnTestHistoryResizeGrid.Left = btnTestHistoryLoad.Left + btnTestHistoryLoad.Width + 5;
                    // Right-aligns the delete button with the action group, using the Left just
                    // computed for that group, so these two lines must stay in this order.
                    btnTestHistoryDeleteTest.Left = grpTestHistoryActions.Left + grpTestHistoryActions.Width - btnTestHistoryDeleteTest.Width;
                    dgvTestHistory.Left = 5;

                    dgvTestHistory.Width = tpgTestHistory.Width - 10;

                    p_ResizeTestHistoryTab = false;
                    }
                catch (Exception e)
                {
                    pException.ProcessException(e, true);
                    }
                }
            /// <summary>
            /// Places the loaded group and the fail-sites group side by side at the top, a button
            /// row under the fail-sites group, and the fault-search grid filling the rest.
            /// </summary>
            private void resizeTestResultsTab()
            {
                try
                {
                    // Resize test group if needed
                    if (p_ResizeTestResultsTab == false)
                    {
                        return;
                        }

                    grpTestResultsLoaded.Top = 5;
                    grpTestResultsFailSites.Top = 5;

                    btnTestResultsSearchFaultGroup.Top = grpTestResultsFailSites.Top + grpTestResultsFailSites.Height + 5;
                    btnTestResultsResizeGrid.Top = btnTestResultsSearchFaultGroup.Top;

                    dgvTestResultsFaultSearch.Top = btnTestResultsSearchFaultGroup.Top + btnTestResultsSearchFaultGroup.Height + 5;
                    // For example, a page 450 high with a loaded group 90 high and a button 23
                    // high gives a grid of 317. The fail-sites group's height is not subtracted,
                    // so the layout assumes it is no taller than the loaded group.
                    dgvTestResultsFaultSearch.Height = tpgTestResults.Height 
                                                       - grpTestResultsLoaded.Height 
                                                       - btnTestResultsSearchFaultGroup.Height - 20;

                    grpTestResultsLoaded.Left = 5;
                    grpTestResultsFailSites.Left = grpTestResultsLoaded.Left + grpTestResultsLoaded.Width + 5;

                    btnTestResultsSearchFaultGroup.Left = 5;
                    // The resize-grid button lines up with the right edge of the fail-sites group,
                    // which is positioned on the line above.
                    btnTestResultsResizeGrid.Left = grpTestResultsFailSites.Left + grpTestResultsFailSites.Width - btnTestResultsResizeGrid.Width;

                    dgvTestResultsFaultSearch.Left = 5;
                    dgvTestResultsFaultSearch.Width = tpgTestResults.Width - 10;
    
                    p_ResizeTestResultsTab = false;
                    }
                catch (Exception e)
                {
                    pException.ProcessException(e, true);
                    }
                }
            /// <summary>
            /// Puts one row of buttons at the top, the model grid in the middle and the search
            /// group at the bottom. The 20-pixel gaps split the buttons into create, compare and
            /// grid-resize clusters.
            /// </summary>
            private void resizeModelGroupTab()
            {
                try
                {
                    // Resize test group if needed
                    if (p_ResizeModelGroupTab == false)
                    {
                        return;
                        }

                    btnModelGroupCreateModel.Top = 5;
                    btnModelGroupCompare.Top = 5;
                    btnModelGroupCompareAll.Top = 5;
                    btnModelGroupResizeGrid.Top = 5;
                    btnModelGroupRemove.Top = 5;

                    dgvModelGroup.Top = btnModelGroupCreateModel.Top + btnModelGroupCreateModel.Height + 5;
                    // For example, a page 500 high, buttons 23 high and a search group 80 high
                    // leave a grid of 377.
                    dgvModelGroup.Height = tpgModelGroup.Height - btnModelGroupCreateModel.Height - grpModelGroupSearch.Height - 20;

                    grpModelGroupSearch.Top = dgvModelGroup.Top + dgvModelGroup.Height + 5;

                    grpModelGroupSearch.Left = 5;
                    btnModelGroupCreateModel.Left = 5;
                    btnModelGroupCompare.Left = btnModelGroupCreateModel.Left + btnModelGroupCreateModel.Width + 20;
                    btnModelGroupCompareAll.Left = btnModelGroupCompare.Left + btnModelGroupCompare.Width + 5;
                    btnModelGroupResizeGrid.Left = btnModelGroupCompareAll.Left + btnModelGroupCompareAll.Width + 20;
                    // The remove button is right-aligned with the search group, so moving or
                    // widening that group moves the button too.
                    btnModelGroupRemove.Left = grpModelGroupSearch.Left + grpModelGroupSearch.Width - btnModelGroupRemove.Width;
                    dgvModelGroup.Left = 5;

                    dgvModelGroup.Width = tpgModelGroup.Width - 10;


                    p_ResizeModelGroupTab = false;
                    }
                catch (Exception e)
                {
                    pException.ProcessException(e, true);
                    }
                }
            /// <summary>
            /// Uses the same pattern as the model group tab, with only the grid-resize and remove
            /// buttons in the top row.
            /// </summary>
            private void resizeFaultGroupTab()
            {
                try
                {
                    // Resize test group if needed
                    if (p_ResizeFaultGroupTab == false)
                    {
                        return;
                        }

                    btnFaultGroupResizeGrid.Top = 5;
                    btnFaultGroupRemove.Top = 5;

                    dgvFaultGroup.Top = btnFaultGroupResizeGrid.Top + btnFaultGroupResizeGrid.Height + 5;
                    dgvFaultGroup.Height = tpgFaultGroup.Height - btnFaultGroupResizeGrid.Height - grpFaultGroupSearch.Height - 20;

                    grpFaultGroupSearch.Top = dgvFaultGroup.Top + dgvFaultGroup.Height + 5;

                    grpFaultGroupSearch.Left = 5;
                    btnFaultGroupResizeGrid.Left = 5;
                    btnFaultGroupRemove.Left = grpFaultGroupSearch.Left + grpFaultGroupSearch.Width - btnFaultGroupRemove.Width;
                    dgvFaultGroup.Left = 5;

                    dgvFaultGroup.Width = tpgFaultGroup.Width - 10;

                    p_ResizeFaultGroupTab = false;
                    }
                catch (Exception e)
                {
                    pException.ProcessException(e, true);
                    }
                }

            /// <summary>
            /// Shows or hides the instrument and relay commands in step on both the menu and the
            /// tool strip, according to the license flags.
            /// </summary>
            public void SetupTopMenubarVisibility()
            {
                try
                {
                    mnuInst.Visible = pLicense.g_Instrument;
                    btnInst.Visible = pLicense.g_Instrument;

                    mnuTmcRelays.Visible = pLicense.g_Relays;
                    btnTmcRelays.Visible = pLicense.g_Relays;
                    }
                catch (Exception e)
                {
                    pException.ProcessException(e, true);
                    }
                }

            /// <summary>
            /// g_BypassStatusUpdates is raised while every text field is cleared and lowered
            /// afterwards. UpdateStatusMessages then runs once at the end, and only if g_FLoaded is
            /// set, which vTmcUi_Load does before calling this.
            /// </summary>
            private void initControls()
            {
                try
                {
                    pTmcUi.g_BypassStatusUpdates = true;

                    lblTmcFileTitle.Text = "";

                    // Index 1 of imlLock is the unlocked picture, so the image list's order must
                    // be kept.
                    btnLockProject.Image = this.imlLock.Images[1];  // Start with unlocked image

                    IbtnInst_Checked = pInstUi.g_FLoaded;  // In case it was loaded when selecting this form

                    ItxtNewTestID_Text = "";
                    ItxtNewTestNotes_Text = "";

                    // Blob Status
                    lblImageStability.Text = "";
                    // Time Remaining
                    lblTimeRemaining.Text = "";

                    // Test History
                    ItxtTestHistoryID_Text = "";
                    ItxtTestHistoryNotes_Text = "";
                    lblTestHistoryDateLabel.Text = "";
                    lblTestHistoryNumTests.Text = "";

                    // The search date range starts as today only, from and to alike.
                    dtpTestHistoryDateFrom.Value = DateTime.Today;
                    dtpTestHistoryDateTo.Value = DateTime.Today;
                    ItxtTestHistorySearchIDField_Text = "";
                    ItxtTestHistorySearchNotesField_Text = "";

                    lblTestResultsID.Text = "";
                    txtTestResultsNotes.Text = "";
                    lblTestResultsFailSiteNum.Text = "Image Fail Sites:";
                    lblResultsIDStatus.Text = "";
                    lblTestResultsStatus.Text = "";

                    lblModelGroupNumTests.Text = "";
                    ItxtModelGroupSearchIDField_Text = "";
                    ItxtModelGroupSearchNotesField_Text = "";

                    lblFaultGroupNumTests.Text = "";
                    ItxtFaultGroupSearchIDField_Text = "";
                    ItxtFaultGroupSearchNotesField_Text = "";

                    pTmcUi.g_BypassStatusUpdates = false;
                    if (pTmcUi.g_FLoaded == true)  // Need so that bypass status updates can be turned off
                    {
                        UpdateStatusMessages();
                        }

                    // The invert-color check box starts from the shared preference held in pTmcUi.
                    chkTestResultsInvertColor.Checked = pTmcUi.g_InvertFailSiteColor;
                    }
                catch (Exception e)
                {
                    pException.ProcessException(e, true);
                    }
                }
            /// <summary>
            /// Turns the stored analysis-rate index from pTmcTime into a rate in hertz and stores
            /// it in shared state. It relies on g_AnalysisRateIndex already being set.
            /// </summary>
            private void initVariables()
            {
                pTmcUi.g_AnalysisRateHz = pTmcUi.GetAnalysisRate(pTmcTime.g_AnalysisRateIndex);
                }

            private void setupDataControls()
            {
                try
                {
                    dtpTestHistoryDateFrom.Format = DateTimePickerFormat.Short;

                    dgvTestHistory.BorderStyle = BorderStyle.FixedSingle;
                    dgvTestHistory.ReadOnly = true;
                    dgvTestHistory.EditMode = DataGridViewEditMode.EditProgrammatically;
                    dgvTestHistory.ScrollBars = ScrollBars.Both;
                    dgvTestHistory.AllowUserToResizeColumns = true;
                    dgvTestHistory.AllowUserToResizeRows = true;
                    dgvTestHistory.AllowUserToAddRows = false;
                    dgvTestHistory.AllowUserToDeleteRows = false;
                    dgvTestHistory.AllowUserToOrderColumns = false;
                    dgvTestHistory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    dgvTestHistory.ColumnHeadersVisible = true;
                    dgvTestHistory.RowHeadersVisible = false;
                    dgvTestHistory.BorderStyle = BorderStyle.None;
                    dgvTestHistory.MultiSelect = false;
                    dgvTestHistory.AutoGenerateColumns = true;
                    dgvTestHistory.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                    dgvTestHistory.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

                    dgvModelGroup.BorderStyle = BorderStyle.FixedSingle;
                    dgvModelGroup.ReadOnly = true;
                    dgvModelGroup.EditMode = DataGridViewEditMode.EditProgrammatically;
                    dgvModelGroup.ScrollBars = ScrollBars.Both;
                    dgvModelGroup.AllowUserToResizeColumns = true;
                    dgvModelGroup.AllowUserToResizeRows = true;
                    dgvModelGroup.AllowUserToAddRows = false;
                    dgvModelGroup.AllowUserToDeleteRows = false;
                    dgvModelGroup.AllowUserToOrderColumns = false;
                    dgvModelGroup.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    dgvModelGroup.ColumnHeadersVisible = true;
                    dgvModelGroup.RowHeadersVisible = false;
                    dgvModelGroup.BorderStyle = BorderStyle.None;
                    dgvModelGroup.MultiSelect = false;
                    dgvModelGroup.AutoGenerateColumns = true;
                    dgvModelGroup.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                    dgvModelGroup.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

                    dgvFaultGroup.BorderStyle = BorderStyle.FixedSingle;
                    dgvFaultGroup.ReadOnly = true;
                    dgvFaultGroup.EditMode = DataGridViewEditMode.EditProgrammatically;
                    dgvFaultGroup.ScrollBars = ScrollBars.Both;
                    dgvFaultGroup.AllowUserToResizeColumns = true;
                    dgvFaultGroup.AllowUserToResizeRows = true;
                    dgvFaultGroup.AllowUserToAddRows = false;
                    dgvFaultGroup.AllowUserToDeleteRows = false;
                    dgvFaultGroup.AllowUserToOrderColumns = false;
                    dgvFaultGroup.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    dgvFaultGroup.ColumnHeadersVisible = true;
                    dgvFaultGroup.RowHeadersVisible = false;
                    dgvFaultGroup.BorderStyle = BorderStyle.None;
                    dgvFaultGroup.MultiSelect = false;
                    dgvFaultGroup.AutoGenerateColumns = true;
                    dgvFaultGroup.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                    dgvFaultGroup.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

                    dgvTestResultsFaultSearch.BorderStyle = BorderStyle.FixedSingle;
                    dgvTestResultsFaultSearch.ReadOnly = true;
                    dgvTestResultsFaultSearch.EditMode = DataGridViewEditMode.EditProgrammatically;
                    dgvTestResultsFaultSearch.ScrollBars = ScrollBars.Both;
                    dgvTestResultsFaultSearch.AllowUserToResizeColumns = true;
                    dgvTestResultsFaultSearch.AllowUserToResizeRows = true;
                    dgvTestResultsFaultSearch.AllowUserToAddRows = false;
                    dgvTestResultsFaultSearch.AllowUserToDeleteRows = false;
                    dgvTestResultsFaultSearch.AllowUserToOrderColumns = false;
                    dgvTestResultsFaultSearch.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    dgvTestResultsFaultSearch.ColumnHeadersVisible = true;
                    dgvTestResultsFaultSearch.RowHeadersVisible = false;
                    dgvTestResultsFaultSearch.BorderStyle = BorderStyle.None;
                    dgvTestResultsFaultSearch.MultiSelect = false;
                    dgvTestResultsFaultSearch.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                    dgvTestResultsFaultSearch.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

                    // Create columns that will be used when the data is loaded (data is loaded only when a column header is clicked)
                    dgvTestResultsFaultSearch.Columns.Clear();
                    dgvTestResultsFaultSearch.Columns.Add("colFaultGroupSearchID", "ID");
                    dgvTestResultsFaultSearch.Columns.Add("colFaultGroupSearchSimilarity", "Similarity");
                    dgvTestResultsFaultSearch.Columns.Add("colFaultGroupSearchDate", "TestDate");
                    dgvTestResultsFaultSearch.Columns.Add("colFaultGroupSearchNotes", "Notes");

                    // Columns are addressed by the order they were added (ID, Similarity,
                    // TestDate, Notes), so reordering the Add calls above changes which column
                    // gets each style.
                    dgvTestResultsFaultSearch.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvTestResultsFaultSearch.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvTestResultsFaultSearch.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    // The "G" format applies only when a cell holds a DateTime; text values in
                    // this column are shown unchanged.
                    dgvTestResultsFaultSearch.Columns[2].DefaultCellStyle.Format = "G";  // Show date and time in the general format
                    dgvTestResultsFaultSearch.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    // Notes fills whatever width the other columns leave. The auto-resize calls
                    // below size the other columns to their current contents, which at this point
                    // are only the headers.
                    dgvTestResultsFaultSearch.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                    dgvTestResultsFaultSearch.AutoResizeColumns();
                    dgvTestResultsFaultSearch.AutoResizeRows();
                    }
                catch (Exception e)
                {
                    pException.ProcessException(e, true);
                    }
                }

        #endregion
        }
    }
