/*
 * Manages the fault-group and model-group side of the thermal comparison form: loading stored test
 * sequences into lists of MIL image buffers, freeing limit buffers, stepping through detected fail
 * sites, and adding, removing, selecting, searching and resizing fault-group tests. Most handlers
 * follow the same pattern: read the row count of a table in p_DataSet, run a fixed chain of
 * precondition checks that each show an info box and return, then hand off to a worker such as
 * searchFaultGroup, uGraphics.CreateAllGraphicsUI or openFaultGroupTestAndAdd. Image lists hold
 * MIL buffer IDs, so whoever clears them must free the buffers first. Flags such as
 * p_nudValueChangedByCode, p_dgvSelectionChangedByCode and p_txtTextChangedByCode let code change
 * controls without their event handlers reacting.
 */
using Matrox.MatroxImagingLibrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Ixromex.npException;
using Ixromex.npMessages;
using Ixromex.npMsgBox;
using Ixromex.npProgress;
using Ixromex.npTmcTime;
using Ixromex.npTmcUi;
using Ixromex.nuGraphics;
using Ixromex.nuImage;
using Ixromex.nuSeq;
using Ixromex.nuUtility;

namespace Ixromex.nvTmcUi
{
    internal partial class vTmcUi : Form
    {
        /// <summary>
        /// Releases every MIL buffer held in the high and low limit model lists and then empties
        /// both lists, so later code can rebuild them from scratch.
        /// </summary>
        private void clearModelLimits()
        {
            Int32 i;
            try
            {
                // hi limits
                for (i = 0; i < list_MilHiLimModelF32.Count; i++)
                {
                    // M_NULL entries are skipped, so a slot already released, or never allocated,
                    // is not passed to MbufFree.
                    if (list_MilHiLimModelF32[i] != MIL.M_NULL)
                    {
                        MIL.MbufFree(list_MilHiLimModelF32[i]);
                        // Setting the slot to M_NULL right after freeing means that if an
                        // exception stops the loop partway, a second call will not free the same
                        // buffer again.
                        list_MilHiLimModelF32[i] = MIL.M_NULL;
                    }
                }
                // Clear runs only after every buffer in this list is freed; clearing first would
                // lose the IDs and leak the buffers.
                list_MilHiLimModelF32.Clear();
                // lo limits
                for (i = 0; i < list_MilLoLimModelF32.Count; i++)
                {
                    if (list_MilLoLimModelF32[i] != MIL.M_NULL)
                    {
                        MIL.MbufFree(list_MilLoLimModelF32[i]);
                        list_MilLoLimModelF32[i] = MIL.M_NULL;
                    }
                }
                list_MilLoLimModelF32.Clear();
            }
            catch (Exception ex)
            {
                // An exception here leaves both lists in whatever partial state the loops reached;
                // entries already released are M_NULL.
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Loads every test listed in the ModelGroupFill table into list_MilModelGroupU16 and
        /// list_ModelGroupID, with a progress form the user can cancel. Returns true only if the
        /// loop finishes; an empty table, a cancel or an exception returns false.
        /// </summary>
        private bool openAllModelGroupTestsAndAdd()
        {
            Int32 i;
            String FileKey = "", FilePath;
            try
            {
                // Both model group lists are emptied first, so this call replaces the group rather
                // than adding to it.
                clearModelGroupLists();
                Int32 TestCount = p_DataSet.Tables["ModelGroupFill"].Rows.Count;
                if (TestCount == 0)
                {
                    // The finally block still runs on this early return, so CloseformInvoke is
                    // called and the count check there finds the lists empty.
                    return false;
                }
                pProgress.ShowformInvoke("Opening Model Group...", false, false, 0, TestCount, 0);
                if (pTmcUi.g_FLoaded)
                    dgvModelGroup.ClearSelection();
                for (i = 0; i < TestCount; i++)
                {
                    FileKey = p_DataSet.Tables["ModelGroupFill"].Rows[i]["ID"].ToString();
                    pProgress.SetMessageInvoke(FileKey);
                    // For example, ID "T12" gives "<project dir>\Test History\T12.oseq".
                    FilePath = p_ProjectFileDir + @"\Test History\" + FileKey + ".oseq";
                    // A file that is missing or holds no images is skipped without advancing the
                    // progress bar, and the loop moves to the next row.
                    if (openModelGroupAndAdd(FilePath))
                    {
                        pProgress.SetValueInvoke(i);
                        pProgress.SetMessageInvoke("opening model group test #" + i.ToString());
                        // DoEvents pumps the message queue so a click on the progress form's
                        // cancel button can set g_OperationWasCanceled before the check below.
                        Application.DoEvents();
                        if (pProgress.g_OperationWasCanceled)
                        {
                            // The cancel flag is reset before returning so the next progress
                            // operation does not start already cancelled.
                            pProgress.g_OperationWasCanceled = false;
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
                return false;
            }
            finally
            {
                // Runs on success, cancel, empty table and exception alike: the progress form is
                // closed and, if any group was loaded, including a partial one after a cancel, the
                // UI is refreshed.
                pProgress.CloseformInvoke();
                if (list_MilModelGroupU16.Count > 0)
                {
                    // Marks the model group as changed so dependent code knows the group was
                    // reloaded.
                    p_ModelGroupChanged = true;
                    if (pTmcUi.g_FLoaded)
                        UpdateStatusMessages();
                    if (pTmcUi.g_FLoaded)
                        dgvModelGroup.FirstDisplayedScrollingRowIndex = 0;
                    // Only when the model group tab is showing is the current frame re-rendered,
                    // and subtract mode is forced on if it is off.
                    if ((pTmcUi.g_FLoaded) && (tabTmc.SelectedIndex == Convert.ToInt32(pTmcUi.E_TmcUiTab.modelGroup)))
                    {
                        SetTmcSequence(uSeq.g_ImageIndex);
                        if (uImage.g_SubMode != uImage.E_SubtractMode.on)
                            uImage.Set_SubtractMode(uImage.E_SubtractMode.on);
                    }
                }
            }
        }
        /// <summary>
        /// Opens one .oseq file and, if it yields any images, appends its image list and its ID to
        /// the two model group lists. Returns false for a missing file, an empty sequence or an
        /// exception.
        /// </summary>
        private bool openModelGroupAndAdd(String filename_)
        {
            String ModelImageID;
            List<MIL_ID> TempList;
            try
            {
                if (!File.Exists(filename_))
                {
                    // A missing file is reported through the message list rather than a dialog, so
                    // a batch load can keep going without user input.
                    pMessages.AddMessageInvoke("The model group test file: " + filename_ + " does not exist.");
                    return false;
                }
                TempList = new List<MIL_ID>();
                // OpenSeq fills TempList by reference; the four false flags are passed as they
                // stand.
                uSeq.OpenSeq(filename_, ref TempList, false, false, false, false);
                if (TempList.Count == 0)
                {
                    // An empty sequence is not added, which keeps the image list and ID list the
                    // same length.
                    return false;
                }
                // list_MilModelGroupU16 and list_ModelGroupID are parallel: the image list at
                // index n belongs to the ID at index n, so both are appended together here.
                list_MilModelGroupU16.Add(TempList);
                // For "...\Test History\T12.oseq" this gives "T12", the same key used to build the
                // path.
                ModelImageID = Path.GetFileNameWithoutExtension(Path.GetFileName(filename_));
                list_ModelGroupID.Add(ModelImageID);
                return true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
                return false;
            }
        }
        /// <summary>
        /// Draws every detected fail site at once, but only when a project is open, at least two
        /// blobs exist and the user has not limited the display to one site.
        /// </summary>
        private void btnTestResultsShowAllFailSites_Click(object sender, EventArgs e)
        {
            MIL_INT NumberOfBlobs = 0;
            try
            {
                // The blob count is read before the project check; with no blob result it stays 0.
                if (g_milBlobResult != MIL.M_NULL)
                {
                    MIL.MblobGetResult(g_milBlobResult, MIL.M_DEFAULT, 549755814897L, ref NumberOfBlobs);
                }
                else
                {
                    NumberOfBlobs = 0;
                }
                if (!p_ProjectExists)
                {
                    uUtility.ShowInfoMessage("A project has not been created or opened.", "Show All Fail Site");
                    return;
                }
                if (NumberOfBlobs == 0)
                {
                    uUtility.ShowInfoMessage("No fail sites have been detected.", "Show All Fail Site");
                    return;
                }
                // A single site needs no show-all view, so it is reported instead of drawn.
                if (NumberOfBlobs == 1)
                {
                    uUtility.ShowInfoMessage("Only one fail site has been detected.", "Show All Fail Site");
                    return;
                }
                // With, for example, 3 blobs and g_FailSitesDisplayed set to 2, all four checks
                // pass and viewAll is drawn.
                if (pTmcUi.g_FailSitesDisplayed == 1)
                {
                    uUtility.ShowInfoMessage("You have selected to show only one fail site.", "Show All Fail Site");
                    return;
                }
                uGraphics.CreateAllGraphicsUI(uGraphics.E_FailSites.viewAll);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Steps the fail-sites-displayed control by exactly one Increment per wheel event in
        /// either direction, and only when the step stays inside Minimum and Maximum.
        /// </summary>
        private void nudFailSitesDisplayed_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    // With Minimum 1, Increment 1 and Value 1, the test is 1 >= 2 and the value
                    // stays at 1; with Value 5 it drops to 4.
                    if (nudTestResultsFailSitesDisplayed.Value >= nudTestResultsFailSitesDisplayed.Minimum + nudTestResultsFailSitesDisplayed.Increment)
                        nudTestResultsFailSitesDisplayed.Value = nudTestResultsFailSitesDisplayed.Value - nudTestResultsFailSitesDisplayed.Increment;
                }
                else if (e.Delta > 0)
                {
                    // Upward the value moves only while it is at least one Increment below
                    // Maximum, so it never steps past it.
                    if (nudTestResultsFailSitesDisplayed.Value <= nudTestResultsFailSitesDisplayed.Maximum - nudTestResultsFailSitesDisplayed.Increment)
                        nudTestResultsFailSitesDisplayed.Value = nudTestResultsFailSitesDisplayed.Value + nudTestResultsFailSitesDisplayed.Increment;
                }
                ((System.Windows.Forms.HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                // The cast above throws if the event args are not HandledMouseEventArgs; that
                // lands here and the value change made above stands.
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Saves the new fail-sites-displayed count to the settings, unless the change was made by
        /// code.
        /// </summary>
        private void nudTestResultsFailSitesDisplayed_ValueChanged(object sender, EventArgs e)
        {
            // p_nudValueChangedByCode is set when code loads the value into the control, so that
            // load does not write the same value back.
            if (p_nudValueChangedByCode)
                return;
            pTmcUi.SetIni_FailSitesDisplayed(Convert.ToInt32(nudTestResultsFailSitesDisplayed.Value));
        }
        /// <summary>
        /// Steps back to the previous fail site, using the same checks and order as the show-all
        /// and next handlers.
        /// </summary>
        private void btnTestResultsPrevFailSite_Click(object sender, EventArgs e)
        {
            MIL_INT NumberOfBlobs = 0;
            try
            {
                if (g_milBlobResult != MIL.M_NULL)
                {
                    MIL.MblobGetResult(g_milBlobResult, MIL.M_DEFAULT, 549755814897L, ref NumberOfBlobs);
                }
                else
                {
                    NumberOfBlobs = 0;
                }
                if (!p_ProjectExists)
                {
                    uUtility.ShowInfoMessage("A project has not been created or opened.", "Show Previous Fail Site");
                    return;
                }
                if (NumberOfBlobs == 0)
                {
                    uUtility.ShowInfoMessage("No fail sites have been detected.", "Show Previous Fail Site");
                    return;
                }
                if (NumberOfBlobs == 1)
                {
                    uUtility.ShowInfoMessage("Only one fail site has been detected.", "Show Previous Fail Site");
                    return;
                }
                if (pTmcUi.g_FailSitesDisplayed == 1)
                {
                    uUtility.ShowInfoMessage("You have selected to show only one fail site.", "Show Previous Fail Site");
                    return;
                }
                // viewPrev asks the graphics layer to move its current fail site back by one and
                // redraw.
                uGraphics.CreateAllGraphicsUI(uGraphics.E_FailSites.viewPrev);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Steps forward to the next fail site; only the mode passed to CreateAllGraphicsUI and the
        /// dialog titles differ from the previous-site handler.
        /// </summary>
        private void btnTestResultsNextFailSite_Click(object sender, EventArgs e)
        {
            MIL_INT NumberOfBlobs = 0;
            try
            {
                if (g_milBlobResult != MIL.M_NULL)
                {
                    MIL.MblobGetResult(g_milBlobResult, MIL.M_DEFAULT, 549755814897L, ref NumberOfBlobs);
                }
                else
                {
                    NumberOfBlobs = 0;
                }
                if (!p_ProjectExists)
                {
                    uUtility.ShowInfoMessage("A project has not been created or opened.", "Show Next Fail Site");
                    return;
                }
                if (NumberOfBlobs == 0)
                {
                    uUtility.ShowInfoMessage("No fail sites have been detected.", "Show Next Fail Site");
                    return;
                }
                if (NumberOfBlobs == 1)
                {
                    uUtility.ShowInfoMessage("Only one fail site has been detected.", "Show Next Fail Site");
                    return;
                }
                if (pTmcUi.g_FailSitesDisplayed == 1)
                {
                    uUtility.ShowInfoMessage("You have selected to show only one fail site.", "Show Next Fail Site");
                    return;
                }
                // viewNext asks the graphics layer to move its current fail site on by one and
                // redraw.
                uGraphics.CreateAllGraphicsUI(uGraphics.E_FailSites.viewNext);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Toggles the fail-site colour inversion and redraws the current fail site when there is
        /// something to draw.
        /// </summary>
        private void chkTestResultsInvertColor_Click(object sender, EventArgs e)
        {
            MIL_INT NumberOfBlobs = 0;
            try
            {
                // The global flag flips before any check, so the setting changes even when a
                // missing project or zero blobs stops the redraw.
                pTmcUi.g_InvertFailSiteColor = !pTmcUi.g_InvertFailSiteColor;
                if (g_milBlobResult != MIL.M_NULL)
                {
                    MIL.MblobGetResult(g_milBlobResult, MIL.M_DEFAULT, 549755814897L, ref NumberOfBlobs);
                }
                else
                {
                    NumberOfBlobs = 0;
                }
                if (!p_ProjectExists)
                    return;
                // No dialogs here: with no project or no blobs the toggle is kept quietly and
                // nothing is drawn.
                if (NumberOfBlobs == 0)
                    return;
                // The check box is synced to the flag only on the redraw path.
                chkTestResultsInvertColor.Checked = pTmcUi.g_InvertFailSiteColor;
                uGraphics.CreateAllGraphicsUI(uGraphics.E_FailSites.viewCurrent);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Runs a fault group search after checking that a project is open, fault group rows exist,
        /// a comparison result exists and no sequence is playing.
        /// </summary>
        private void btnTestResultsSearchFaultGroup_Click(object sender, EventArgs e)
        {
            Int32 ModelGroupCount = 0;
            try
            {
                // With the connection closed the count stays 0, so the user sees "No fault group
                // tests exist" even if the table has rows.
                if (p_DataConnection.State == ConnectionState.Open)
                    ModelGroupCount = p_DataSet.Tables["FaultGroupFill"].Rows.Count;
                if (!p_ProjectExists)
                {
                    uUtility.ShowInfoMessage("A project has not been created or opened.", "Search Fault Group");
                    return;
                }
                if (ModelGroupCount == 0)
                {
                    uUtility.ShowInfoMessage("No fault group tests exist.", "Search Fault Group");
                    return;
                }
                // An empty list_MilResultsF32 means no comparison has been run, and the search
                // needs those results.
                if (list_MilResultsF32.Count == 0)
                {
                    uUtility.ShowInfoMessage("A thermal model comparison has not been performed.", "Search Fault Group");
                    return;
                }
                if (uSeq.g_IsPlaying)
                {
                    uUtility.ShowInfoMessage("A fault group search cannot be performed while playing an image sequence.", "Search Fault Group");
                    return;
                }
                searchFaultGroup();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Fits the search results grid's columns and rows to their contents once a project is
        /// open, results exist and playback is stopped.
        /// </summary>
        private void btnTestResultsResizeGrid_Click(object sender, EventArgs e)
        {
            try
            {
                if (!p_ProjectExists)
                {
                    uUtility.ShowInfoMessage("A project has not been created or opened.", "Resize Fault Group Search Results Table");
                    return;
                }
                if (list_MilResultsF32.Count == 0)
                {
                    uUtility.ShowInfoMessage("No fault group search results exist.", "Resize Fault Group Search Results Table");
                    return;
                }
                if (uSeq.g_IsPlaying)
                {
                    uUtility.ShowInfoMessage("The fault group search results table cannot be resized while playing an image sequence.", "Resize Fault Group Search Results Table");
                    return;
                }
                dgvTestResultsFaultSearch.AutoResizeColumns();
                dgvTestResultsFaultSearch.AutoResizeRows();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Adds the currently loaded, saved test to the fault group after the user confirms.
        /// </summary>
        private void btnTestHistoryAddToFault_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (list_MilTestU16.Count == 0)
                {
                    uUtility.ShowInfoMessage("A test has not been created or opened.", "Add To Fault Group");
                    return;
                }
                if (!p_TestSaved)
                {
                    uUtility.ShowInfoMessage("A test can be added to the fault group only if it has been previously saved.", "Add To Fault Group");
                    return;
                }
                // The test must have rate times duration plus one frames; for example 30 Hz over
                // 10 s needs 301 images, and 300 or 302 is rejected.
                if (list_MilTestU16.Count != uSeq.g_CurrentRateHz * pTmcTime.g_TestTimeSec + 1d)
                {
                    uUtility.ShowInfoMessage("Test ID = \"" + p_TestID + "\" cannot be added to the fault group.\r\n\nThe number of test images is not equal to the number of images in the fault group tests.", "Invalid Test Sequence Size");
                    return;
                }
                // An ID already marked in the fault group is refused, so each test appears in it
                // once.
                if (doesIDExistInFaultGroup(p_TestID))
                {
                    uUtility.ShowInfoMessage("Test ID = \"" + p_TestID + "\" has already been added to the fault group.", "Fault Group ID Conflict");
                    return;
                }
                // A return of 0 is taken as the first button, OK; the dialog's default focus is on
                // that button.
                if (pMsgBox.ShowformInvoke("Test ID = \"" + p_TestID + "\" will be added to the fault group." +
                    "\r\n\nAre you sure you want to continue?", "Add Fault Group Test",
                    pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question,
                    pMsgBox.E_Default.button1, false,
                    pMsgBox.E_DoNoShowType.deleteAllReg) == 0)
                {
                    // Order matters: the database mark comes first, then the grid is refilled from
                    // it, and only then are the loaded images copied into the in-memory fault
                    // group list.
                    markTestAsFaultGroup(p_TestID);
                    populateFaultGroupDataGrid();
                    addLoadedTestToFaultGroupList();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Replaces the in-memory fault group with copies of the currently loaded test's images and
        /// records its ID in p_FaultGroupID.
        /// </summary>
        private void addLoadedTestToFaultGroupList()
        {
            Int32 FaultGroupCount;
            try
            {
                FaultGroupCount = p_DataSet.Tables["FaultGroupFill"].Rows.Count;
                // The old fault group list is cleared before copying, so the list holds only the
                // newly added test.
                clearFaultGroupList();
                p_FaultGroupID = p_TestID;
                // Each image is cloned rather than referenced, so the fault group keeps its own
                // buffers apart from list_MilTestU16.
                foreach (MIL_ID milImageU16 in list_MilTestU16)
                {
                    addNewImageToFaultGroupList(milImageU16);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Clones one MIL image buffer and appends the new buffer ID to list_MilFaultGroupU16.
        /// </summary>
        private void addNewImageToFaultGroupList(MIL_ID milImageU16_)
        {
            MIL_ID milImageU16 = MIL.M_NULL;
            try
            {
                // The clone is written into milImageU16 by reference; the M_DEFAULT values and the
                // 1L argument are passed to MbufClone as they stand.
                MIL.MbufClone(milImageU16_, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT,
                   1L, ref milImageU16);
                list_MilFaultGroupU16.Add(milImageU16);
            }
            catch (Exception ex)
            {
                // On an exception nothing is appended, so the list can end up shorter than the
                // source sequence.
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Removes the selected fault group test after precondition checks and a confirmation whose
        /// default button is the second one, Cancel, unlike the add handler.
        /// </summary>
        private void btnFaultGroupRemove_Click(object sender, System.EventArgs e)
        {
            string SelectionID = "";
            Int32 FaultGroupCount = 0;
            try
            {
                if (p_DataConnection.State == ConnectionState.Open)
                    FaultGroupCount = p_DataSet.Tables["FaultGroupFill"].Rows.Count;
                if (!p_ProjectExists)
                {
                    uUtility.ShowInfoMessage("A project has not been created or opened.", "Remove Selected Fault Group Test");
                    return;
                }
                if (FaultGroupCount == 0)
                {
                    uUtility.ShowInfoMessage("No fault group tests exist.", "Remove Selected Fault Group Test");
                    return;
                }
                if (dgvFaultGroup.SelectedRows.Count == 0)
                {
                    uUtility.ShowInfoMessage("A fault group test has not been selected.", "Remove Selected Fault Group Test");
                    return;
                }
                if (uSeq.g_IsPlaying)
                {
                    uUtility.ShowInfoMessage("A fault group test cannot be removed while playing an image sequence.", "Remove Selected Fault Group Test");
                    return;
                }
                // Only the first selected row is used, and its first cell is taken as the test ID.
                SelectionID = dgvFaultGroup.SelectedRows[0].Cells[0].Value.ToString();
                if (pMsgBox.ShowformInvoke("Test ID = \"" + SelectionID + "\" will be removed from the fault group."
                    + "\r\n\nAre you sure you want to continue?", "Remove Selected Fault Group Test",
                    pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question,
                    pMsgBox.E_Default.button2, false,
                    pMsgBox.E_DoNoShowType.deleteAllReg) == 0)
                {
                    removeSelectedTestFromFaultGroup();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Unmarks the selected test in the database, refreshes the grid and re-renders, then
        /// clears the in-memory fault group list.
        /// </summary>
        private void removeSelectedTestFromFaultGroup()
        {
            string SelectionID;
            try
            {
                if (pTmcUi.g_FLoaded)
                {
                    if (dgvFaultGroup.SelectedRows.Count == 0) //test removed from table by dataset
                        return;
                    // The ID is re-read here because the grid may have changed since the
                    // confirmation dialog.
                    SelectionID = dgvFaultGroup.SelectedRows[0].Cells[0].Value.ToString();
                    unmarkTestAsFaultGroup(SelectionID);
                    populateFaultGroupDataGrid();
                    // After the grid is refilled, it is scrolled so the newly selected row is
                    // visible.
                    uMain.VUi.ScrollDataGridViewToShowSelectedRow(dgvFaultGroup);
                    SetTmcSequence(uSeq.g_ImageIndex);
                }
                // Runs even when the form is not loaded, so the in-memory images are always
                // dropped after a removal request.
                clearFaultGroupList();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Fits the fault group grid to its contents when a project is open, fault group rows
        /// exist, the binding source is non-empty and playback is stopped.
        /// </summary>
        private void btnFaultGroupResizeGrid_Click(object sender, EventArgs e)
        {
            Int32 ModelGroupCount = 0;
            try
            {
                if (p_DataConnection.State == ConnectionState.Open)
                    ModelGroupCount = p_DataSet.Tables["FaultGroupFill"].Rows.Count;
                if (!p_ProjectExists)
                {
                    uUtility.ShowInfoMessage("A project has not been created or opened.", "Resize Fault Group Table");
                    return;
                }
                if (ModelGroupCount == 0)
                {
                    uUtility.ShowInfoMessage("No fault group tests exist.", "Resize Fault Group Table");
                    return;
                }
                // The table can hold rows while the binding source shows none, for example after a
                // filter; both counts must be non-zero.
                if (p_BindingSourceFaultGroup.Count == 0)
                {
                    uUtility.ShowInfoMessage("No fault group test exist.", "Resize Fault Group Table");
                    return;
                }
                if (uSeq.g_IsPlaying)
                {
                    uUtility.ShowInfoMessage("The fault group table cannot be resized while playing an image sequence.", "Resize Fault Group Table");
                    return;
                }
                dgvFaultGroup.AutoResizeColumns();
                dgvFaultGroup.AutoResizeRows();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Loads the fault group test picked in the grid into list_MilFaultGroupU16 and re-renders
        /// the current frame.
        /// </summary>
        private void dgvFaultGroup_SelectionChanged(object sender, EventArgs e)
        {
            String SelectionID, FilePath;
            Int32 FaultGroupCount = 0;
            try
            {
                // Selection changes made by code, such as during grid refills, are ignored so they
                // do not trigger a file load.
                if (p_dgvSelectionChangedByCode)
                    return;
                if (p_DataConnection.State == ConnectionState.Open)
                    FaultGroupCount = p_DataSet.Tables["FaultGroupFill"].Rows.Count;
                else
                    return;
                if (FaultGroupCount == 0)
                {
                    uUtility.ShowInfoMessage("No fault group tests exist.", "Select Fault Group Test");
                    return;
                }
                if (uSeq.g_IsPlaying)
                {
                    uUtility.ShowInfoMessage("A fault group test cannot be selected while playing an image sequence.", "Select Fault Group Test");
                    return;
                }
                // The previous fault group images are cleared before the new file is opened, so
                // only one test is held at a time.
                clearFaultGroupList();
                if (dgvFaultGroup.SelectedRows.Count > 0)
                {
                    SelectionID = dgvFaultGroup.SelectedRows[0].Cells[0].Value.ToString();
                    FilePath = p_ProjectFileDir + @"\Test History\" + SelectionID + ".oseq";
                    // The second argument is true only when no progress form exists.
                    if (pProgress.g_Form == null)
                        openFaultGroupTestAndAdd(FilePath, true);
                    else
                        openFaultGroupTestAndAdd(FilePath, false);
                    // p_PreventSetSequence lets a caller load the test without re-rendering the
                    // frame.
                    if (!p_PreventSetSequence)
                        SetTmcSequence(uSeq.g_ImageIndex);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Clears any search filter on the fault group via showAllFaultGroupTests once a project
        /// and fault group rows exist.
        /// </summary>
        private void btnFaultGroupShowAll_Click(object sender, EventArgs e)
        {
            Int32 FaultGroupCount = 0;
            try
            {
                if (p_DataConnection.State == ConnectionState.Open)
                    FaultGroupCount = p_DataSet.Tables["FaultGroupFill"].Rows.Count;
                if (!p_ProjectExists)
                {
                    uUtility.ShowInfoMessage("A project has not been created or opened.", "Show All Fault Group Tests");
                    return;
                }
                if (FaultGroupCount == 0)
                {
                    uUtility.ShowInfoMessage("No fault group tests exist.", "Show All Fault Group Tests");
                    return;
                }
                showAllFaultGroupTests();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Filters the fault group by the text in the ID search field after checking the project,
        /// row count, non-empty text and playback.
        /// </summary>
        private void btnFaultGroupSearchID_Click(object sender, EventArgs e)
        {
            Int32 FaultGroupCount = 0;
            try
            {
                if (p_DataConnection.State == ConnectionState.Open)
                    FaultGroupCount = p_DataSet.Tables["FaultGroupFill"].Rows.Count;
                if (!p_ProjectExists)
                {
                    uUtility.ShowInfoMessage("A project has not been created or opened.", "Search Fault Group by ID");
                    return;
                }
                if (FaultGroupCount == 0)
                {
                    uUtility.ShowInfoMessage("No fault group tests exist.", "Search Fault Group by ID");
                    return;
                }
                if (txtFaultGroupSearchIDField.Text == "")
                {
                    uUtility.ShowInfoMessage("No search ID has been entered.", "Search Fault Group by ID");
                    return;
                }
                if (uSeq.g_IsPlaying)
                {
                    uUtility.ShowInfoMessage("The fault group cannot be searched while playing an image sequence.", "Search Fault Group by ID");
                    return;
                }
                filterFaultGroupByID(txtFaultGroupSearchIDField.Text);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Filters the fault group by the text in the notes search field, with the same checks as
        /// the ID search.
        /// </summary>
        private void btnFaultGroupSearchNotes_Click(object sender, EventArgs e)
        {
            Int32 FaultGroupCount = 0;
            try
            {
                if (p_DataConnection.State == ConnectionState.Open)
                    FaultGroupCount = p_DataSet.Tables["FaultGroupFill"].Rows.Count;
                if (!p_ProjectExists)
                {
                    uUtility.ShowInfoMessage("A project has not been created or opened.", "Search Fault Group by Notes");
                    return;
                }
                if (FaultGroupCount == 0)
                {
                    uUtility.ShowInfoMessage("No fault group tests exist.", "Search Fault Group by Notes");
                    return;
                }
                if (txtFaultGroupSearchNotesField.Text == "")
                {
                    uUtility.ShowInfoMessage("No search notes have been entered.", "Search Fault Group by Notes");
                    return;
                }
                if (uSeq.g_IsPlaying)
                {
                    uUtility.ShowInfoMessage("The fault group cannot be searched while playing an image sequence.", "Search Fault Group by Notes");
                    return;
                }
                filterFaultGroupByNotes(txtFaultGroupSearchNotesField.Text);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Checks, as the user types a search ID, that there is something to search, and blanks the
        /// field if there is not.
        /// </summary>
        private void txtFaultGroupSearchIDField_TextChanged(object sender, EventArgs e)
        {
            Int32 FaultGroupCount = 0;
            try
            {
                if (p_txtTextChangedByCode)
                    return;
                // An empty field skips the checks, so clearing the box never raises a dialog.
                if (txtFaultGroupSearchIDField.Text != "")
                {
                    if (p_DataConnection.State == ConnectionState.Open)
                        FaultGroupCount = p_DataSet.Tables["FaultGroupFill"].Rows.Count;
                    if (!p_ProjectExists)
                    {
                        uUtility.ShowInfoMessage("A project has not been created or opened.", "Enter Fault Group Search ID");
                        // The field is blanked through the ItxtFaultGroupSearchIDField_Text
                        // property rather than the control's Text.
                        ItxtFaultGroupSearchIDField_Text = "";
                        return;
                    }
                    if (FaultGroupCount == 0)
                    {
                        uUtility.ShowInfoMessage("No fault group tests exist.", "Enter Fault Group Search ID");
                        ItxtFaultGroupSearchIDField_Text = "";
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Applies the same typing-time checks as the ID field to the notes search field, blanking
        /// it through its own property.
        /// </summary>
        private void txtFaultGroupSearchNotesField_TextChanged(object sender, EventArgs e)
        {
            Int32 FaultGroupCount = 0;
            try
            {
                if (p_txtTextChangedByCode)
                    return;
                // An empty notes field skips the checks, as with the ID field.
                if (txtFaultGroupSearchNotesField.Text != "")
                {
                    if (p_DataConnection.State == ConnectionState.Open)
                        FaultGroupCount = p_DataSet.Tables["FaultGroupFill"].Rows.Count;
                    if (!p_ProjectExists)
                    {
                        uUtility.ShowInfoMessage("A project has not been created or opened.", "Enter Fault Group Search Notes");
                        ItxtFaultGroupSearchNotesField_Text = "";
                        return;
                    }
                    if (FaultGroupCount == 0)
                    {
                        uUtility.ShowInfoMessage("No fault group tests exist.", "Enter Fault Group Search Notes");
                        ItxtFaultGroupSearchNotesField_Text = "";
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
    }
}
