/*
 * Ends a recorded thermal model comparison test and runs the Test History tab: saving, comparing,
 * renaming, annotating, searching, loading and deleting stored tests. EndTest switches off the
 * power outputs or relays and stops capture. If the project is locked, it saves list_MilTestU16 as
 * an .oseq file under the project's Test History folder and records it in the database. It then
 * starts p_tmrComparison, whose Tick waits until image processing is idle before running the
 * comparison. The handlers share the loaded test's images in list_MilTestU16 and its p_TestID,
 * p_TestNotes and p_TestSaved values, and most of them count rows in the "TestHistoryFill" table
 * of p_DataSet. Edits to a test's ID or notes are accepted only after p_TestSaved has been set,
 * either by a locked save in EndTest or by openTest.
 */
#region

using System;
using System.Data;

using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using CustomMenuStrip;

using FTD3XX_NET;

using Matrox.MatroxImagingLibrary;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using Ixromex.nuCal;
using Ixromex.nuFile;
using Ixromex.nuImage;
using Ixromex.nuSeq;
using Ixromex.nuUtility;

#endregion

namespace Ixromex.nvTmcUi
{
    internal partial class vTmcUi : System.Windows.Forms.Form
    {
        #region Other

        /// <summary>
        /// Shuts down a running test in a fixed order: outputs, progress form, capture, record
        /// button, save, then comparison. The state flags at the end are set only if nothing before
        /// them throws. Any exception is passed to ProcessException, and the finally block closes
        /// the progress form again, so the form is closed on both paths.
        /// </summary>
        public void EndTest()
        {
            var value = "";
            var text = "";
            string str = null;
            try
            {
                // Comparison folder under the global file directory; below it is only passed to
                // MakeSureDirectoryExists so that the folder is present.
                str = Ixromex.nuUtility.uUtility.g_FileDir + "Thermal Model Comparison\\";

                // 1. Non-control
                // Disable and reset instruments
                if (npInstUi.pInstUi.g_EnableInst)
                {
                    // The timed-readings timer is stopped before any command is sent, so no
                    // further timed reading is triggered while the outputs are being turned off.
                    npInstUi.pInstUi.g_tmrTimedReadings.Enabled = false;

                    // The 2230 series is driven per channel: output off, then zero volts, applied
                    // to the enabledNotCycled channels. The other series get output off, then a
                    // zero command that matches the sourcing mode. If sourcing is neither voltage
                    // nor current, only output off is sent.
                    if (npInstUi.pInstUi.g_Series == npInstUi.pInstUi.E_Series.ps_2230)
                    {
                        npInstUi.pInstUi.SendInstCommand_2230(npInstChannels.pInstChannels.E_ChanCommand.outputOff,
                                                              npInstChannels.pInstChannels.E_Channels.enabledNotCycled);
                        npInstUi.pInstUi.SendInstCommand_2230(npInstChannels.pInstChannels.E_ChanCommand.voltage0,
                                                              npInstChannels.pInstChannels.E_Channels.enabledNotCycled);
                    }
                    else
                    {
                        npInstUi.pInstUi.SendInstCommand(npInstUi.pInstUi.E_Command.outputOff, false, 0d);

                        if (npInstUi.pInstUi.g_Sourcing == npInstUi.pInstUi.E_Sourcing.voltage)
                        {
                            npInstUi.pInstUi.SendInstCommand(npInstUi.pInstUi.E_Command.voltage0, false, 0d);
                        }
                        else if (npInstUi.pInstUi.g_Sourcing == npInstUi.pInstUi.E_Sourcing.current)
                        {
                            npInstUi.pInstUi.SendInstCommand(npInstUi.pInstUi.E_Command.current0, false, 0d);
                        }
                    }
                }
                else if (npRelay.pRelay.g_EnableAllRelays_Tmc)
                {
                    // Relays are written only when instrument control is disabled and TMC relays
                    // are enabled; all TMC relays are written with both flags false.
                    npRelay.pRelay.WriteAllRelays(npRelay.pRelay.E_TestType.tmc, false, false);
                }

                // 2. and 3. Close progress form
                npProgress.pProgress.CloseformInvoke();

                // 4. Capture/stop
                uImage.Set_Capturing(uImage.g_CaptureType, false, true, true);

                // 5. Update controls
                uSeq.Set_SeqButton(uSeq.E_SeqButton.record, false);

                // The project's data folder is the project file's path without its extension; for
                // example, X\Pump.ext gives X\Pump. Test History lives inside that folder.
                var projectPath = Path.GetDirectoryName(p_ProjectFilename) + "\\" +
                                  Path.GetFileNameWithoutExtension(p_ProjectFilename);

                // The three directories are ensured before the save, parent before child, so
                // SaveSeq always has a folder to write into.
                Ixromex.nuUtility.uUtility.MakeSureDirectoryExists(str);
                Ixromex.nuUtility.uUtility.MakeSureDirectoryExists(projectPath);
                Ixromex.nuUtility.uUtility.MakeSureDirectoryExists(projectPath + "\\Test History");

                // 6. and 7. Save test
                if (npTmcUi.pTmcUi.g_FLoaded)
                {
                    // The file is named from the trimmed new-test ID box, so " T7 " becomes
                    // T7.oseq. When g_FLoaded is false the boxes are not read, and the fixed name
                    // warning.oseq is used instead.
                    value = txtNewTestID.Text.Trim() + ".oseq";
                }
                else
                {
                    value = "warning.oseq";
                }

                // Full sequence path; the same folder and ID pattern is what
                // btnTestHistorySave_Click renames and openTest reopens.
                text = projectPath + "\\Test History\\" + value;

                // make sure p_TestID and p_TestNotes are set even if project isn't locked
                // (since they'll be used for processing)
                p_TestDate = System.DateTime.Now;
                if (npTmcUi.pTmcUi.g_FLoaded)
                {
                    p_TestNotes = txtNewTestNotes.Text.Trim();
                    p_TestID = txtNewTestID.Text.Trim();
                }

                // Nothing is written to disk or the database unless the project is locked; the
                // else branch tells the user and clears p_TestSaved, which later blocks ID and
                // notes edits.
                if (npTmcUi.pTmcUi.g_ProjectLocked)
                {
                    npProgress.pProgress.CloseformInvoke();
                    // The captured frames in list_MilTestU16 are written together with the test
                    // date and the current sequence rate.
                    uSeq.SaveSeq(text, list_MilTestU16, MIL.M_NULL, p_TestDate, uSeq.g_CurrentRateHz, false, false,
                                     false, false, false);

                    if (npTmcUi.pTmcUi.g_FLoaded)
                    {
                        // The history and results panels are refreshed from the values just
                        // stored, so they show the test that was saved.
                        lblTestHistoryDateLabel.Text = "Test Date/Time: " + p_TestDate;
                        ItxtTestHistoryID_Text = p_TestID;
                        lblTestResultsID.Text = p_TestID;
                        txtTestResultsNotes.Text = p_TestNotes;
                        if (npTmcUi.pTmcUi.g_FLoaded)
                        {
                            UpdateStatusMessages();
                        }

                        ItxtTestHistoryNotes_Text = p_TestNotes;
                    }

                    //  delete old record before saving new db entry
                    if (p_TestOverwrite)
                    {
                        // With overwrite set, the earlier database record for this ID is removed
                        // first, so the new record added next takes its place.
                        deleteTestFromDatabase(p_TestID);
                    }

                    //    database edits
                    addNewTestToDatabase();

                    // Marks the loaded test as persisted; the ID and notes edit handlers and
                    // btnTestHistorySave_Click refuse to act until this is true.
                    p_TestSaved = true;

                    // The new-test ID and notes boxes are cleared for the next test only when the
                    // erase option is on and the form is loaded.
                    if (npTmcUi.pTmcUi.g_EraseIDAndNotes && npTmcUi.pTmcUi.g_FLoaded)
                    {
                        ItxtNewTestID_Text = "";
                        ItxtNewTestNotes_Text = "";
                    }
                }
                else
                {
                    uUtility.ShowInfoMessage(
                        "The loaded test will not be saved because the thermal model comparison project is not locked.",
                        "Thermal Model Comparison Setup Not Locked");
                    p_TestSaved = false;
                }

                // 8. Compare images
                if (requestNeedComparison(e_TestType.testHistory))
                {
                    // Starts the comparison on p_tmrComparison instead of running it here, so it
                    // can wait until image processing is no longer busy.
                    npProgress.pProgress.CloseformInvoke();
                    
                    if (uImage.g_ProcessImageBusy)
                    {
                        // A single DoEvents lets pending UI messages run once; any further waiting
                        // is done by the timer ticks.
                        Application.DoEvents();
                    }

                    // Resets the busy counter that the tick handler uses to give up after 10 busy
                    // ticks.
                    p_ImageProcessBusyChecks = 0;
                    p_tmrComparison.Enabled = true;
                }

                // Processing rate is set to zero because no test is running any more.
                uImage.SetProcessingRate(0);

                if (npTmcUi.pTmcUi.g_FLoaded)
                {
                    // Image 0 of the large on/off list is shown on the status button to mark the
                    // test as stopped.
                    btnTestStatus.Image = imlOnOffLarge.Images[0];
                }

                // Cleared near the end, so an exception in any earlier step leaves the test still
                // marked as in progress.
                npTmcUi.pTmcUi.g_TestInProgress = false;

                if (npTmcUi.pTmcUi.g_FLoaded)
                {
                    UpdateStatusMessages();
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
            finally
            {
                // Runs on success and on exception, so the progress form is closed even if a step
                // above fails.
                npProgress.pProgress.CloseformInvoke();
            }
        }

        /// <summary>
        /// Polls until image processing is idle, then runs the test-history comparison once. Each
        /// busy tick adds one to p_ImageProcessBusyChecks. On the tenth busy tick (counter 1
        /// through 10) the timer is stopped and a message is posted. If processing becomes idle
        /// before then, the comparison runs. The waiting time in seconds depends on the timer's
        /// interval.
        /// </summary>
        private void p_tmrComparison_Tick(System.Object sender, EventArgs e)
        {
            var bReturn = false;

            try
            {
                if (uImage.g_ProcessImageBusy)
                {
                    p_ImageProcessBusyChecks = p_ImageProcessBusyChecks + 1;
                    if (p_ImageProcessBusyChecks >= 10)
                    {
                        p_tmrComparison.Enabled = false;
                        npMessages.pMessages.AddMessageInvoke(
                            "The thermal model comparison could not be performed because an image was still being processed.");
                    }

                    // Returns with the timer still enabled, so the check is repeated on the next
                    // tick unless the limit was just reached.
                    return;
                }

                // The timer is disabled before the comparison starts, so this tick is the only one
                // that runs it.
                p_tmrComparison.Enabled = false;

                // Compares the loaded test's frames under p_TestID, using the same test type that
                // EndTest passed to requestNeedComparison.
                performComparison(p_TestID, list_MilTestU16, e_TestType.testHistory, ref bReturn);

                if (npTmcUi.pTmcUi.g_FLoaded)
                {
                    UpdateStatusMessages();
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Runs a comparison of the loaded test on demand, synchronously, instead of through the
        /// timer used by EndTest. It requires an open project, at least one loaded frame and no
        /// capture in progress.
        /// </summary>
        private void btnTestHistoryCompare_Click(Object sender, EventArgs e)
        {
            try
            {
                if (!p_ProjectExists)
                {
                    uUtility.ShowInfoMessage("A project has not been created or opened.", "Compare Test To Model");
                    return;
                }

                if (list_MilTestU16.Count == 0)
                {
                    uUtility.ShowInfoMessage("A test has not been created or opened.", "Compare Test To Model");
                    return;
                }

                if (uImage.g_Capturing)
                {
                    uUtility.ShowInfoMessage("A thermal model comparison cannot be performed while capturing images.",
                                             "Compare Test To Model");
                    return;
                }

                if (requestNeedComparison(e_TestType.testHistory))
                {
                    // The comparison state is initialised and the results panel is reset before
                    // performComparison, so old status text is not left beside the new results.
                    initializeComparison();

                    lblTestResultsID.Text = p_TestID;
                    txtTestResultsNotes.Text = p_TestNotes;

                    if (npTmcUi.pTmcUi.g_FLoaded)
                    {
                        UpdateStatusMessages();
                    }

                    lblResultsIDStatus.Text = "";
                    lblTestResultsStatus.Text = "";

                    bool bReturn = false;
                    performComparison(p_TestID, list_MilTestU16, e_TestType.testHistory, ref bReturn);
                    if (npTmcUi.pTmcUi.g_FLoaded)
                    {
                        UpdateStatusMessages();
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Guards manual edits of the loaded test's ID. Changes made by code are ignored through
        /// p_txtTextChangedByCode. Non-empty text typed while no test is loaded, or while the test
        /// is unsaved, is rejected and the box is emptied. Emptying the box is never rejected,
        /// because empty text skips the checks, so a TextChanged raised by the reset does not
        /// repeat the message.
        /// </summary>
        private void txtTestHistoryID_TextChanged(System.Object sender, EventArgs e)
        {
            try
            {
                if (p_txtTextChangedByCode)
                {
                    return;
                }

                if (txtTestHistoryID.Text != "")
                {
                    if (list_MilTestU16.Count == 0)
                    {
                        uUtility.ShowInfoMessage("A test has not been created or opened.", "Change Test ID");
                        ItxtTestHistoryID_Text = "";
                        return;
                    }

                    if (!p_TestSaved)
                    {
                        uUtility.ShowInfoMessage("Changes can only be made to a test that has been previously saved.",
                                                 "Change Test ID");
                        ItxtTestHistoryID_Text = "";
                        return;
                    }
                }

                if (npTmcUi.pTmcUi.g_FLoaded)
                {
                    UpdateStatusMessages();
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Applies the same guard as the ID handler to the notes box, but does not update the
        /// status messages.
        /// </summary>
        private void txtTestHistoryNotes_TextChanged(System.Object sender, EventArgs e)
        {
            try
            {
                if (p_txtTextChangedByCode)
                {
                    return;
                }

                // Empty text passes without checks, so resetting the box to "" below cannot
                // trigger the message again.
                if (txtTestHistoryNotes.Text != "")
                {
                    if (list_MilTestU16.Count == 0)
                    {
                        uUtility.ShowInfoMessage("A test has not been created or opened.", "Change Test Notes");
                        ItxtTestHistoryNotes_Text = "";
                        return;
                    }

                    if (!p_TestSaved)
                    {
                        uUtility.ShowInfoMessage(
                            "Changes can only be made to a test that has been previously saved.", "Change Test Notes");
                        ItxtTestHistoryNotes_Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// When focus leaves the loaded-test group, offers to save ID or notes edits. It does
        /// nothing without a project, loaded frames or a saved test.
        /// </summary>
        private void grpTestHistoryLoaded_Leave(System.Object sender, EventArgs e)
        {
            try
            {
                if (!p_ProjectExists)
                {
                    return;
                }
                if (list_MilTestU16.Count == 0)
                {
                    return;
                }
                if (!p_TestSaved)
                {
                    return;
                }

                // Exact match with the stored values means nothing was edited.
                if (txtTestHistoryID.Text == p_TestID && txtTestHistoryNotes.Text == p_TestNotes)
                {
                    return;
                }

                // Compares trimmed text, so edits that only add leading or trailing spaces fall
                // through with no prompt. For example, a box holding "T7 " with p_TestID "T7"
                // passes the exact check above but matches here.
                if (txtTestHistoryNotes.Text.Trim() != p_TestNotes || txtTestHistoryID.Text.Trim() != p_TestID)
                {
                    // ShowformInvoke returning 0 is taken as OK, so the save handler runs with
                    // null arguments; any other result restores the boxes to the stored ID and
                    // notes.
                    if ((int)npMsgBox.pMsgBox.ShowformInvoke("The current test ID and/or notes have been changed.\r\n\nDo you want to save these changes?", "Current Test",
                                      npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.question,
                                      npMsgBox.pMsgBox.E_Default.button1, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) == 0)
                    {
                        btnTestHistorySave_Click(null, null);
                    }
                    else
                    {
                        ItxtTestHistoryID_Text = p_TestID;
                        ItxtTestHistoryNotes_Text = p_TestNotes;
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Applies edited ID and notes to the database, the in-memory group lists, the grids and
        /// the files on disk. p_TestID keeps the old ID until the very end, because the file paths
        /// below are built from it.
        /// </summary>
        private void btnTestHistorySave_Click(System.Object sender, EventArgs e)
        {
            var projectPath = "";
            var idChanged = 0;
            var bIDChanged = false;
            var notesChanged = false;
            var newTestID = "";
            var newTestNotes = "";

            try
            {
                if (!p_ProjectExists)
                {
                    uUtility.ShowInfoMessage("A project has not been created or opened.", "Save Test Changes");
                    return;
                }
                if (list_MilTestU16.Count == 0)
                {
                    uUtility.ShowInfoMessage("A test has not been created or opened.", "Save Test Changes");
                    return;
                }
                if (!p_TestSaved)
                {
                    uUtility.ShowInfoMessage("Changes can only be made to a test that has been previously saved.",
                                             "Save Test Changes");
                    return;
                }
                // Compares untrimmed text. An edit that only adds surrounding spaces gets past
                // this check, then trims to the stored values, so neither flag is set and the
                // method returns without a message.
                if (txtTestHistoryID.Text == p_TestID && txtTestHistoryNotes.Text == p_TestNotes)
                {
                    uUtility.ShowInfoMessage("No changes have been made to the test ID or notes.", "Save Test Changes");
                    return;
                }

                projectPath = Path.GetDirectoryName(p_ProjectFilename) + "\\" +
                              Path.GetFileNameWithoutExtension(p_ProjectFilename);

                newTestID = txtTestHistoryID.Text.Trim();
                newTestNotes = txtTestHistoryNotes.Text.Trim();

                if (newTestID != p_TestID)
                {
                    bIDChanged = true;
                }

                if (newTestNotes != p_TestNotes)
                {
                    notesChanged = true;
                }

                if (bIDChanged)
                {
                    // If changeTestID returns false the method stops before any list, grid or file
                    // is touched, so memory and disk keep the old ID.
                    if (!changeTestID(p_TestID, newTestID))
                    {
                        return;
                    }

                    // Every occurrence of the old ID in list_ModelGroupID is renamed, not just the
                    // first one, keeping the model group consistent with the database.
                    for (idChanged = 0; idChanged <= list_ModelGroupID.Count - 1; idChanged++)
                    {
                        if ((list_ModelGroupID[idChanged] == p_TestID))
                        {
                            list_ModelGroupID[idChanged] = newTestID;
                        }
                    }

                    if (p_FaultGroupID == p_TestID)
                    {
                        p_FaultGroupID = newTestID;
                    }
                }

                if (notesChanged)
                {
                    // Any ID rename has already been applied by this point, so the new ID is used
                    // as the key; when only the notes changed, newTestID equals p_TestID.
                    changeTestNotes(newTestID, newTestNotes);
                    p_TestNotes = newTestNotes;
                }

                // The non-short-circuit OR makes no difference here; the grids are refilled once
                // whenever either value changed.
                if (bIDChanged | notesChanged)
                {
                    populateModelGroupDataGrid();
                    populateFaultGroupDataGrid();
                }

                if (bIDChanged)
                {
                    // Renaming follows the Test History file pattern ID.oseq. A file already at
                    // the target name is deleted first, because File.Move throws when the
                    // destination exists.
                    if (File.Exists(projectPath + "\\Test History\\" + p_TestID + ".oseq"))
                    {
                        if (File.Exists(projectPath + "\\Test History\\" + newTestID + ".oseq"))
                        {
                            try
                            {
                                File.Delete(projectPath + "\\Test History\\" + newTestID + ".oseq");
                            }
                            catch (Exception)
                            {
                                // A failed delete is reported, but the move below is still
                                // attempted.
                                uUtility.ShowExclamMessage(projectPath + "\\Test History\\" + newTestID + ".oseq could not be deleted.", "",
                                                           "Change Test ID", true);
                            }
                        }

                        try
                        {
                            File.Move(projectPath + "\\Test History\\" + p_TestID + ".oseq",
                                      projectPath + "\\Test History\\" + newTestID + ".oseq");
                        }
                        catch (Exception)
                        {
                            // A failed move is only reported; the database has already been
                            // updated, and the method carries on to the .jpg file.
                            uUtility.ShowExclamMessage(projectPath + "\\Test History\\" + p_TestID + ".oseq could not be moved to " +
                                                       projectPath + "\\Test History\\" + newTestID + ".oseq", "", "Change Test ID", true);
                        }
                    }
                    else
                    {
                        uUtility.ShowExclamMessage(projectPath + "\\Test History\\" + p_TestID + ".oseq does not exist.", "",
                                                   "Change Test ID", true);
                    }

                    // The .jpg file that shares the test ID gets the same delete-then-move
                    // handling as the sequence file, and a missing file is only reported.
                    if (File.Exists(projectPath + "\\Test History\\" + p_TestID + ".jpg"))
                    {
                        if (File.Exists(projectPath + "\\Test History\\" + newTestID + ".jpg"))
                        {
                            try
                            {
                                File.Delete(projectPath + "\\Test History\\" + newTestID + ".jpg");
                            }
                            catch (Exception)
                            {
                                uUtility.ShowExclamMessage(projectPath + "\\Test History\\" + newTestID + ".jpg could not be deleted.", "",
                                                           "Change Test ID", true);
                            }
                        }

                        try
                        {
                            File.Move(projectPath + "\\Test History\\" + p_TestID + ".jpg",
                                      projectPath + "\\Test History\\" + newTestID + ".jpg");
                        }
                        catch (Exception)
                        {
                            uUtility.ShowExclamMessage(
                                projectPath + "\\Test History\\" + p_TestID + ".jpg could not be moved to " + projectPath +
                                "\\Test History\\" + newTestID + ".jpg", "", "Change Test ID", true);
                        }
                    }
                    else
                    {
                        uUtility.ShowExclamMessage(projectPath + "\\Test History\\" + p_TestID + ".jpg does not exist.", "",
                                                   "Change Test ID", true);
                    }

                    // Updated only after both files are handled, because the paths above need the
                    // old ID; the results panel then shows the new ID and notes.
                    p_TestID = newTestID;
                    lblTestResultsID.Text = newTestID;
                    txtTestResultsNotes.Text = newTestNotes;

                    if (npTmcUi.pTmcUi.g_FLoaded)
                    {
                        UpdateStatusMessages();
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Rejects typing in the ID search box when there is no project, or when the test history
        /// table has no rows. A closed connection leaves iRows at 0, which is reported as "No tests
        /// exist."
        /// </summary>
        private void txtTestHistorySearchIDField_TextChanged(System.Object sender, EventArgs e)
        {
            var iRows = 0;

            try
            {
                if (p_txtTextChangedByCode)
                {
                    return;
                }

                // Empty text skips the checks, so resetting the box to "" does not trigger the
                // message again.
                if (txtTestHistorySearchIDField.Text != "")
                {
                    if (p_DataConnection.State == ConnectionState.Open)
                    {
                        iRows = p_DataSet.Tables["TestHistoryFill"].Rows.Count;
                    }

                    if (!p_ProjectExists)
                    {
                        uUtility.ShowInfoMessage("A project has not been created or opened.", "Enter Test Search ID");
                        ItxtTestHistorySearchIDField_Text = "";
                        return;
                    }
                    else if (iRows == 0)
                    {
                        uUtility.ShowInfoMessage("No tests exist.", "Enter Test Search ID");
                        ItxtTestHistorySearchIDField_Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Same guard as the ID search box, applied to the notes search box.
        /// </summary>
        private void txtTestHistorySearchNotesField_TextChanged(System.Object sender, EventArgs e)
        {
            var iRows = 0;

            try
            {
                if (p_txtTextChangedByCode)
                {
                    return;
                }

                if (txtTestHistorySearchNotesField.Text != "")
                {
                    if (p_DataConnection.State == ConnectionState.Open)
                    {
                        iRows = p_DataSet.Tables["TestHistoryFill"].Rows.Count;
                    }

                    if (!p_ProjectExists)
                    {
                        uUtility.ShowInfoMessage("A project has not been created or opened.", "Enter Test Search ID");
                        ItxtTestHistorySearchNotesField_Text = "";
                        return;
                    }
                    else if (iRows == 0)
                    {
                        uUtility.ShowInfoMessage("No tests exist.", "Enter Test Search ID");
                        ItxtTestHistorySearchNotesField_Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Fits the history grid's columns and rows to their content. It refuses when there is no
        /// project, when there are no rows, or while a sequence is playing.
        /// </summary>
        private void btnTestHistoryResizeGrid_Click(System.Object sender, EventArgs e)
        {
            var iRows = 0;

            try
            {
                if (p_DataConnection.State == ConnectionState.Open)
                {
                    iRows = p_DataSet.Tables["TestHistoryFill"].Rows.Count;
                }

                if (!p_ProjectExists)
                {
                    uUtility.ShowInfoMessage("A project has not been created or opened.", "Resize Test History Table");
                    return;
                }

                // Row count from the underlying table; a closed connection leaves it at 0.
                if (iRows == 0)
                {
                    uUtility.ShowInfoMessage("No tests exist.", "Resize Test History Table");
                    return;
                }

                // The binding source can be empty under an active filter even when the table has
                // rows, so both are checked.
                if (p_BindingSourceTestHistory.Count == 0)
                {
                    uUtility.ShowInfoMessage("No tests exist.", "Resize Test History Table");
                    return;
                }

                if (uSeq.g_IsPlaying)
                {
                    uUtility.ShowInfoMessage(
                        "The test history table cannot be resized while playing an image sequence.",
                        "Resize Test History Table");
                    return;
                }

                dgvTestHistory.AutoResizeColumns();
                dgvTestHistory.AutoResizeRows();
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        private void btnTestHistoryLoad_Click(System.Object sender, EventArgs e)
        {
            openTest();
        }

        /// <summary>
        /// Loads the test selected in the history grid and makes it the current test. Cell 0 of the
        /// row gives the ID, cell 1 the date and cell 2 the notes. The frames are read from the
        /// project's Test History folder, then copied into the playback list, and the first frame
        /// becomes the subtraction reference. g_BypassStatusUpdates is set to true while loading
        /// and set back to false once loading finishes or finds no images.
        /// </summary>
        private void openTest()
        {
            var sMILTestDir = "";
            var text = "";
            var testID = "";
            var num = 0;
            var iRows = 0;

            try
            {
                if (p_DataConnection.State == ConnectionState.Open)
                {
                    iRows = p_DataSet.Tables["TestHistoryFill"].Rows.Count;
                }

                if (!p_ProjectExists)
                {
                    uUtility.ShowInfoMessage("A project has not been created or opened.", "Load Selected Test");
                    return;
                }
                if (iRows == 0)
                {
                    uUtility.ShowInfoMessage("No tests exist.", "Load Selected Test");
                    return;
                }
                if (dgvTestHistory.SelectedRows.Count == 0)
                {
                    uUtility.ShowInfoMessage("A test has not been selected.", "Load Selected Test");
                    return;
                }
                if (uSeq.g_IsPlaying)
                {
                    uUtility.ShowInfoMessage("A test cannot be loaded while playing an image sequence.", "Load Selected Test");
                    return;
                }

                // The ID from the first selected row forms the file name; for example, T7 gives
                // Test History\T7.oseq inside the project folder.
                testID = dgvTestHistory.SelectedRows[0].Cells[0].Value.ToString();
                sMILTestDir = testID + ".oseq";

                text = Path.GetDirectoryName(p_ProjectFilename) + "\\" + Path.GetFileNameWithoutExtension(p_ProjectFilename) +
                            "\\Test History\\" + sMILTestDir;

                npTmcUi.pTmcUi.g_BypassStatusUpdates = true;

                // The current list is cleared before OpenSeq fills list_MilTestU16 with the file's
                // frames.
                clearTestList();
                uSeq.OpenSeq(text, ref list_MilTestU16, true, false, false, false);
                // Playback uses the rate stored in the file, which OpenSeq leaves in
                // g_ImageSeqRateRead.
                uSeq.g_CurrentRateHz = uFile.g_ImageSeqRateRead;

                // An empty file leaves no current test; status updates are re-enabled before
                // returning.
                if (list_MilTestU16.Count == 0)
                {
                    uUtility.ShowExclamMessage("There were no images in the test sequence file.", "\r\n\n" + text, "Open Test Sequence", true);
                    npTmcUi.pTmcUi.g_BypassStatusUpdates = false;
                    return;
                }

                // The date label and the notes box are filled from database lookups by ID.
                lblTestHistoryDateLabel.Text = "Test Date/time: " + getTestDate(testID, true);
                ItxtTestHistoryNotes_Text = Convert.ToString(getTestNotes(testID, true));

                // make shallow copies (they share the same mil buffer identifier)
                uSeq.ClearList();
                for (num = 0; num <= list_MilTestU16.Count - 1; num++)
                {
                    uSeq.AddImage(list_MilTestU16[num]);
                }

                // Subtract mode is switched on only when it is off, so a mode that is already on
                // is not set again.
                if (uImage.g_SubMode != uImage.E_SubtractMode.on)
                {
                    // setting submode to on takes care of current image
                    uImage.Set_SubtractMode(uImage.E_SubtractMode.on); // set submode to on
                }

                if (list_MilTestU16.Count > 0)
                {
                    // The first frame of the sequence is copied into the reference buffer used for
                    // subtraction.
                    MIL.MbufCopy(uSeq.List_milSeqU16[0], uImage.g_milRefU16);
                }
                else
                {
                    MIL.MbufClear(uImage.g_milRefU16, uCal.g_16Bit0); // so we at least don't get a crash
                }

                // The slider's upper end is the last frame index; 50 frames give 49.
                uSeq.Set_SeqSlider(false, uSeq.List_milSeqU16.Count - 1);

                // A test loaded from history counts as saved, so its ID and notes can be edited
                // afterwards.
                p_TestSaved = true;
                p_TestID = testID.Trim();
                ItxtTestHistoryID_Text = testID.Trim();
                // The date is parsed from the grid text with the current culture; text that cannot
                // be parsed throws and is handled by the catch below.
                p_TestDate = DateTime.Parse(dgvTestHistory.SelectedRows[0].Cells[1].Value.ToString());
                p_TestNotes = dgvTestHistory.SelectedRows[0].Cells[2].Value.ToString().Trim();

                npTmcUi.pTmcUi.g_BypassStatusUpdates = false;

                if (npTmcUi.pTmcUi.g_FLoaded)
                {
                    UpdateStatusMessages();
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        private void btnTestHistoryShowAll_Click(System.Object sender, EventArgs e)
        {
            showAllTestHistory();
        }

        /// <summary>
        /// Filters the history by date range. Only the date part of each picker is passed, so the
        /// times of day are dropped.
        /// </summary>
        private void btnTestHistorySearchDates_Click(System.Object sender, EventArgs e)
        {
            var iRows = 0;

            try
            {
                if (p_DataConnection.State == ConnectionState.Open)
                {
                    iRows = p_DataSet.Tables["TestHistoryFill"].Rows.Count;
                }

                if (!p_ProjectExists)
                {
                    uUtility.ShowInfoMessage("A project has not been created or opened.", "Search Tests by Date");
                    return;
                }

                if (iRows == 0)
                {
                    uUtility.ShowInfoMessage("No tests exist.", "Search Tests by Date");
                    return;
                }

                if (uSeq.g_IsPlaying)
                {
                    uUtility.ShowInfoMessage(
                        "The tests cannot be searched while playing an image sequence.", "Search Tests by Date");
                    return;
                }

                // Both dates come from the pickers' Date property, so each bound is midnight of
                // its chosen day; how the range is applied is up to filterTestHistoryByDate.
                filterTestHistoryByDate(dtpTestHistoryDateFrom.Value.Date, dtpTestHistoryDateTo.Value.Date);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Filters the history by the search ID box. It needs a project, existing rows and
        /// non-empty search text, and refuses while a sequence is playing.
        /// </summary>
        private void btnTextHistorySearchID_Click(System.Object sender, EventArgs e)
        {
            var iRows = 0;

            try
            {
                if (p_DataConnection.State == ConnectionState.Open)
                {
                    iRows = p_DataSet.Tables["TestHistoryFill"].Rows.Count;
                }

                if (!p_ProjectExists)
                {
                    uUtility.ShowInfoMessage("A project has not been created or opened.", "Search Tests by ID");
                    return;
                }
                if (iRows == 0)
                {
                    uUtility.ShowInfoMessage("No tests exist.", "Search Tests by ID");
                    return;
                }
                if (txtTestHistorySearchIDField.Text == "")
                {
                    uUtility.ShowInfoMessage("No search ID has been entered.", "Search Tests by ID");
                    return;
                }
                if (uSeq.g_IsPlaying)
                {
                    uUtility.ShowInfoMessage("The tests cannot be searched while playing an image sequence.", "Search Tests by ID");
                    return;
                }

                // The search text is passed untrimmed.
                filterTestHistoryByID(txtTestHistorySearchIDField.Text);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Filters the history by the search notes box, with the same guards as the ID search.
        /// </summary>
        private void btnTestHistorySearchNotes_Click(System.Object sender, EventArgs e)
        {
            var iRows = 0;

            try
            {
                if (p_DataConnection.State == ConnectionState.Open)
                {
                    iRows = p_DataSet.Tables["TestHistoryFill"].Rows.Count;
                }

                if (!p_ProjectExists)
                {
                    uUtility.ShowInfoMessage("A project has not been created or opened.", "Search Tests by Notes");
                    return;
                }
                if (iRows == 0)
                {
                    uUtility.ShowInfoMessage("No tests exist.", "Search Tests by Notes");
                    return;
                }
                if (txtTestHistorySearchNotesField.Text == "")
                {
                    uUtility.ShowInfoMessage("No search notes have been entered.", "Search Tests by Notes");
                    return;
                }
                if (uSeq.g_IsPlaying)
                {
                    uUtility.ShowInfoMessage(
                        "The tests cannot be searched while playing an image sequence.", "Search Tests by Notes");
                    return;
                }

                filterTestHistoryByNotes(txtTestHistorySearchNotesField.Text);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Runs after each data binding completes, so the ModelGroup and FaultGroup columns are
        /// hidden again every time the grid is refilled.
        /// </summary>
        private void dgvTestHistory_DataBindingComplete(System.Object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTestHistory.Columns["ModelGroup"].Visible = false;
            dgvTestHistory.Columns["FaultGroup"].Visible = false;
        }

        /// <summary>
        /// Selecting a row loads nothing; it only warns when the table is empty or a sequence is
        /// playing. Code-driven selection changes are ignored, and a closed connection returns
        /// without a message.
        /// </summary>
        private void dgvTestHistory_SelectionChanged(System.Object sender, EventArgs e)
        {
            var iRows = 0;

            try
            {
                if (p_dgvSelectionChangedByCode)
                {
                    return;
                }
                if (p_DataConnection.State == ConnectionState.Open)
                {
                    iRows = p_DataSet.Tables["TestHistoryFill"].Rows.Count;
                }
                else
                {
                    return;
                }

                if (iRows == 0)
                {
                    uUtility.ShowInfoMessage("No tests exist.", "Select Test");
                    return;
                }
                if (uSeq.g_IsPlaying)
                {
                    uUtility.ShowInfoMessage("A test cannot be selected while playing an image sequence.", "Select Test");
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Permanently deletes the selected test from the database and from disk. Tests still used
        /// in the model group or the fault group cannot be deleted.
        /// </summary>
        private void btnTestHistoryDeleteTest_Click(System.Object sender, EventArgs e)
        {
            var str = "";
            var iRows = 0;

            try
            {
                if (p_DataConnection.State == ConnectionState.Open)
                {
                    iRows = p_DataSet.Tables["TestHistoryFill"].Rows.Count;
                }

                if (!p_ProjectExists)
                {
                    uUtility.ShowInfoMessage("A project has not been created or opened.", "Delete Selected Test");
                    return;
                }
                if (iRows == 0)
                {
                    uUtility.ShowInfoMessage("No tests exist.", "Delete Selected Test");
                    return;
                }
                if (dgvTestHistory.SelectedRows.Count == 0)
                {
                    uUtility.ShowInfoMessage("A test has not been selected.", "Delete Selected Test");
                    return;
                }
                if (uSeq.g_IsPlaying)
                {
                    uUtility.ShowInfoMessage("A test cannot be deleted while playing an image sequence.", "Delete Selected Test");
                    return;
                }

                str = dgvTestHistory.SelectedRows[0].Cells[0].Value.ToString();

                if (doesIDExistInModelGroup(str))
                {
                    uUtility.ShowInfoMessage("Test ID = \"" + str + "\" cannot be deleted because it has been added to the model group.",
                                             "Delete Test");
                    return;
                }

                if (doesIDExistInFaultGroup(str))
                {
                    uUtility.ShowInfoMessage("Test ID = \"" + str + "\" cannot be deleted because it has been added to the fault group.",
                                             "Delete Test");
                    return;
                }

                // The confirmation defaults to its second button; only a result of 0 goes ahead,
                // removing the database record before the files.
                if ((int)npMsgBox.pMsgBox.ShowformInvoke("Test ID = \"" + str + "\" will be permanently deleted from hard disk and cannot be recovered.\r\n\nAre you sure you want to continue?",
                                  "Delete Test", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.exclamation,
                                  npMsgBox.pMsgBox.E_Default.button2, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) == 0)
                {
                    deleteTestFromDatabase(str);
                    deleteTestFiles(str);

                    // clear table if str was loaded table
                    if (str == p_TestID)
                    {
                        // If the deleted test is the loaded one, its ID, frames, ID and notes
                        // boxes and date label are cleared, so nothing still refers to the deleted
                        // files.
                        p_TestID = "";
                        clearTestList();
                        ItxtTestHistoryID_Text = "";
                        ItxtTestHistoryNotes_Text = "";
                        lblTestHistoryDateLabel.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        #endregion
    }
}
