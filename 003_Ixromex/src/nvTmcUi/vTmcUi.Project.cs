using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;
using Ixromex.nuCal;
using Ixromex.nuDisplay;
using Ixromex.npException;
using Ixromex.nuGraphics;
using Ixromex.nuImage;
using Ixromex.npMsgBox;
using Ixromex.npOverUi;
using Ixromex.npPosBlocks;
using Ixromex.npProgress;
using Ixromex.npRelay;
using Ixromex.nuSeq;
using Ixromex.npShortcuts;
using Ixromex.npTmcModel;
using Ixromex.npTmcNotes;
using Ixromex.npTmcOverheat;
using Ixromex.npTmcTime;
using Ixromex.npTmcUi;
using Ixromex.npUserPref;
using Ixromex.nuUtility;

namespace Ixromex.nvTmcUi
{
    partial class vTmcUi : Form
    {

        /// <summary>
        /// Saving is refused without an open project, during a test or while a sequence plays, in
        /// that order, and each refusal shows its own message. Only after all three checks pass is
        /// the user asked to confirm.
        /// </summary>
        private void mnuSaveProjectSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (!p_ProjectExists)
                {
                    uUtility.ShowInfoMessage("A project has not been created or opened.", "Save Thermal Model Comparison Project Settings");
                    return;
                }
                if (pTmcUi.g_TestInProgress)
                {
                    uUtility.ShowInfoMessage("Project settings cannot be saved while a test is in progress.", "Save Thermal Model Comparison Project Settings");
                    return;
                }
                if (uSeq.g_IsPlaying)
                {
                    uUtility.ShowInfoMessage("Project settings cannot be saved while playing an image sequence.", "Save Thermal Model Comparison Project Settings");
                    return;
                }
                // Only an OK answer saves. Cancel leaves the project file and folder as they were
                // on disk.
                if (pMsgBox.ShowformInvoke("Are you sure you want to save changes to the current Project?", "Save Thermal Model Comparison Project Settings", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button1, false, pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                {
                    // The settings go into the project file itself. p_ProjectFileDir is the folder
                    // beside it that takes the file name without its extension.
                    saveProjectSettings(p_ProjectFileDir, p_ProjectFilename);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Every settings section writes into the same file, filename_. An exception in one section
        /// skips the sections after it, so those keep whatever the file held before. Regions, notes
        /// and the overlay are not written here.
        /// </summary>
        private void saveProjectSettings(string directory_, string filename_)
        {
            try
            {
                // The folder is created even though only filename_ is written here, because
                // regions, notes, the overlay and the Test History files live in it.
                uUtility.MakeSureDirectoryExists(directory_);
                pTmcUi.SaveINI(filename_);
                pTmcTime.SaveINI(filename_);
                pTmcModel.SaveINI(filename_);
                pTmcModel.SaveINI_PasswordProtect(filename_);
                pTmcOverheat.SaveINI(filename_);
                pRelay.SaveINI_Tmc(filename_);
                pPosBlocks.SaveINI(filename_);
                pUserPref.SaveINI(filename_);
                pShortcuts.SaveINI(filename_);
                uImage.SaveINI(filename_);
                uCal.SaveINI_CameraSettings(filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// The button shows as checked while the open dialog is up. The dialog catches its own
        /// exceptions, so the button is always unchecked again afterwards.
        /// </summary>
        private void mnuOpenProject_Click(object sender, EventArgs e)
        {
            btnOpenProject.Checked = true;
            showOpenProjectDialog();
            btnOpenProject.Checked = false;
        }

        /// <summary>
        /// The button runs the menu path with a null sender and null arguments, so the menu handler
        /// must not read either.
        /// </summary>
        private void btnOpenProject_Click(object sender, EventArgs e)
        {
            mnuOpenProject_Click(null, null);
        }

        /// <summary>
        /// Opening is allowed only when no project is open, no sequence is playing and no
        /// instrument is in use. Any open project must be closed first.
        /// </summary>
        private void showOpenProjectDialog()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            string initialDir;
            try
            {
                if (p_ProjectExists)
                {
                    uUtility.ShowInfoMessage("To open a project, the current project must first be closed.", "Open Thermal Model Comparison Project");
                    return;
                }
                if (uSeq.g_IsPlaying)
                {
                    uUtility.ShowInfoMessage("A project cannot be opened while playing an image sequence.", "Open Thermal Model Comparison Project");
                    return;
                }

                // When an instrument is in use the open stops here, and this method shows no
                // message of its own.
                if (uUtility.IsInstrumentInUse(true, "A project cannot be opened", "Open Thermal Model Comparison Project", true, true, true, true, true))
                {
                    return;
                }
                initialDir = uUtility.g_FileDir + "Thermal Model Comparison\\";

                // set up the open file dialog box
                openFileDialog1.DefaultExt = "otmc";
                openFileDialog1.AddExtension = true;
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.CheckPathExists = true;
                // An empty name means nothing has been opened through this dialog yet. Otherwise
                // the dialog starts at the last opened file and its folder.
                if (pTmcUi.g_OpenFilename != "")
                {
                    openFileDialog1.InitialDirectory = Path.GetDirectoryName(pTmcUi.g_OpenFilename);
                    openFileDialog1.FileName = pTmcUi.g_OpenFilename;
                }
                else
                {
                    openFileDialog1.InitialDirectory = initialDir;
                    openFileDialog1.FileName = "";
                }
                // The start folder is created if it is missing, so the first open lands in the
                // project folder instead of a folder that does not exist.
                uUtility.MakeSureDirectoryExists(openFileDialog1.InitialDirectory);

                openFileDialog1.RestoreDirectory = false;
                openFileDialog1.Filter = "thermal model comparison project (*.otmc)|*.otmc";
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.Multiselect = false;
                openFileDialog1.ShowReadOnly = false;
                openFileDialog1.ReadOnlyChecked = false;
                openFileDialog1.ShowHelp = false;
                openFileDialog1.Title = "Open thermal model comparison Project";
                openFileDialog1.AutoUpgradeEnabled = true;
                openFileDialog1.DereferenceLinks = true;
                openFileDialog1.SupportMultiDottedExtensions = false;
                openFileDialog1.ValidateNames = true;

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The extension is checked again because a name typed into the dialog can
                    // carry any extension. The check ignores case, so ".OTMC" is accepted.
                    if (string.Equals(Path.GetExtension(openFileDialog1.FileName), ".otmc", StringComparison.OrdinalIgnoreCase))
                    {
                        // The file is remembered before OpenProject runs, so the next dialog
                        // starts at it even when the open fails partway.
                        pTmcUi.g_OpenFilename = openFileDialog1.FileName;
                        OpenProject(openFileDialog1.FileName);
                    }
                    else
                    {
                        uUtility.ShowInfoMessage("Cannot open file: " + openFileDialog1.FileName + "\r\n\n" + "Only files with extension .otmc can be opened.", "Open Thermal Model Comparison Project");
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Loads a project in this order: settings from the project file, the database from the
        /// project folder, the test history, the regions, notes and overlay, then the model and
        /// fault groups. p_ProjectExists is set only after all of these, so the early returns leave
        /// it false.
        /// </summary>
        public void OpenProject(string filename_)
        {          
            Cursor cursorParent = null;
            string directoryAndFile = "";

            try
            {
                if (!File.Exists(filename_))
                {
                    uUtility.ShowExclamMessage("The project file: " + filename_ + " could not be opened because it does not exist.", "", "Open Thermal Thermal Model Comparison Project", true);
                    return;
                }

                // The previous cursor is saved before the wait cursor is shown, and the finally
                // block puts it back on every path after this point.
                cursorParent = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Status updates stay suppressed until the load reaches its end, because the
                // settings and lists are half replaced until then.
                pTmcUi.g_BypassStatusUpdates = true;

                // For example, C:\P\Proj.otmc gives C:\P\Proj, the folder that holds the database,
                // regions, notes, overlay and Test History.
                directoryAndFile = Path.GetDirectoryName(filename_) + "\\" + Path.GetFileNameWithoutExtension(filename_);
                p_ProjectFileDir = directoryAndFile;
                p_ProjectFilename = filename_;
                lblTmcFileTitle.Text = Path.GetFileName(filename_);

                if (File.Exists(filename_))
                {
                    pUserPref.LoadINI(filename_);
                    pShortcuts.LoadINI(filename_);
                    // The lock state is loaded before the other pTmcUi settings.
                    pTmcUi.LoadINI_Lock(filename_);
                    pTmcUi.LoadINI(filename_, false);
                    pTmcTime.LoadINI(filename_, false);
                    pTmcModel.LoadINI(filename_, false);
                    pTmcModel.LoadINI_PasswordProtect(filename_);
                    pTmcOverheat.LoadINI(filename_);
                    pRelay.LoadINI_Tmc(filename_, false);
                    pPosBlocks.LoadINI(filename_, false);
                    uImage.LoadINI(filename_);
                    uCal.LoadINI_CameraSettings(filename_);
                    uUtility.SetIni_All(true, true, true, true);
                }

                // A database failure stops the open before any test, region or group is loaded and
                // before the project counts as open.
                if (!openDataBase(directoryAndFile))
                {
                    uUtility.ShowExclamMessage("The database associated with this Project could not be opened.", "\r\n\n" + directoryAndFile, "Open Thermal Model Comparison Project", true);
                    return;
                }

                //fill data grid with all project tests
                populateTestHistoryDataGrid();

                //open regions / notes /overlay files
                uGraphics.OpenReg(directoryAndFile + "\\regions.orgn", true, false);
                pTmcNotes.OpenNotes(directoryAndFile + "\\notes.onts");
                pOverUi.OpenOverlay(directoryAndFile + "\\overlay.png");
                // Undo and redo points are set only when an overlay was actually opened or
                // created, so a project without overlay.png leaves them alone.
                if (pOverUi.g_OverlayOpenedOrCreated)
                {
                    pOverUi.SetUndoOverlay();
                    pOverUi.SetRedoOverlay();
                }
                if (pOverUi.g_FLoaded)
                {
                    pOverUi.g_Form.ZoomPanOutFull();
                    pOverUi.g_Form.IlblFiletitle_Text = "overlay.png";
                }

                //fill data gride with model groups
                populateModelGroupDataGrid();

                //open tests in model group, add to list_milmodelgroupu16
                openAllModelGroupTestsAndAdd();

                // The first model group row is selected only when the group table has rows.
                // Rows[0] would throw on an empty grid.
                if ((p_DataSet.Tables["ModelGroupFill"].Rows.Count > 0) && pTmcUi.g_FLoaded)
                {
                    dgvModelGroup.Rows[0].Selected = true;
                }

                //fill datagridview with fault groups
                populateFaultGroupDataGrid();

                //set this here because when the form is loading the functions will fire
                uSeq.g_CurrentRateHz = pTmcUi.g_AnalysisRateHz;

                //zoom pan out both main images
                uDisplay.ZoomPanOutFull(false);

                // The project is marked open before the slider is set and the model prompt
                // appears, so everything from here on sees an open project.
                p_ProjectExists = true;

                // The slider maximum is the last frame index. For example, 30 frames give 29, and
                // an empty sequence gives -1.
                uSeq.Set_SeqSlider(false, uSeq.List_milSeqU16.Count - 1);

                //offer to create the model
                if (list_MilModelGroupU16.Count > 0)
                {
                    // The prompt appears only when model group tests were loaded. Answering No
                    // leaves the model uncreated.
                    if (pMsgBox.ShowformInvoke("Do you want to create the model now?", "Open Thermal Model Comparison Project", pMsgBox.E_Buttons.yesNo, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button1, false, pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.yes)
                    {
                        createModel(false);
                    }
                }

                // Status updates are switched back on before the refresh, so the refresh shows the
                // newly loaded project.
                pTmcUi.g_BypassStatusUpdates = false;
                if (pTmcUi.g_FLoaded)
                {
                    UpdateStatusMessages();
                }
                return;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
                return;
            }
            finally
            {
                Cursor.Current = cursorParent;
            }
        }

        /// <summary>
        /// Locking sets the lock flag and then writes the lock, all settings sections, the regions,
        /// the notes and, if present, the overlay. EndTest writes tests to disk only while the
        /// project is locked.
        /// </summary>
        private void mnuLockProject_Click(object sender, EventArgs e)
        {
            string directoryAndFile = "";
            try
            {
                if (!p_ProjectExists)
                {
                    uUtility.ShowInfoMessage("A project has not been created or opened.", "Lock Thermal Model Comparison Project");
                    return;
                }
                if (pTmcUi.g_ProjectLocked)
                {
                    uUtility.ShowInfoMessage("The project is already locked.", "Lock Thermal Model Comparison Project");
                    return;
                }
                if (pTmcUi.g_TestInProgress)
                {
                    uUtility.ShowInfoMessage("The project cannot be locked while a test is in progress.", "Lock Thermal Model Comparison Project");
                    return;
                }
                if (uSeq.g_IsPlaying)
                {
                    uUtility.ShowInfoMessage("The project cannot be locked while playing an image sequence.", "Lock Thermal Model Comparison Project");
                    return;
                }
                // The second button is the default, so pressing Enter cancels the lock.
                if (pMsgBox.ShowformInvoke("Are you sure you want to lock the current thermal model comparison project?\r\n\nNote: After locking the thermal model comparison project, you will not be permitted to make changes to thermal model comparison lockable settings.", "Lock Thermal Model Comparison Project", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation, pMsgBox.E_Default.button2, false, pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                {
                    // make sure changes are saved
                    pTmcUi.SetIni_LockProject(true);
                    // The lock flag is set just before it is written, so the saved file records
                    // the project as locked.
                    pTmcUi.SaveINI_Lock(p_ProjectFilename);
                    pTmcUi.SaveINI(p_ProjectFilename);
                    pTmcTime.SaveINI(p_ProjectFilename);
                    pTmcModel.SaveINI(p_ProjectFilename);
                    pTmcModel.SaveINI_PasswordProtect(p_ProjectFilename);
                    pTmcOverheat.SaveINI(p_ProjectFilename);
                    pRelay.SaveINI_Tmc(p_ProjectFilename);
                    pPosBlocks.SaveINI(p_ProjectFilename);
                    pUserPref.SaveINI(p_ProjectFilename);
                    pShortcuts.SaveINI(p_ProjectFilename);
                    uImage.SaveINI(p_ProjectFilename);
                    uCal.SaveINI_CameraSettings(p_ProjectFilename);

                    directoryAndFile = Path.GetDirectoryName(p_ProjectFilename) + "\\" + Path.GetFileNameWithoutExtension(p_ProjectFilename);
                    uGraphics.SaveReg(directoryAndFile + "\\regions.orgn", true);
                    pTmcNotes.SaveNotes(directoryAndFile + "\\notes.onts");
                    // The overlay is written only when one was opened or created, so locking never
                    // produces an empty overlay.png.
                    if (pOverUi.g_OverlayOpenedOrCreated)
                    {
                        pOverUi.SaveOverlay(directoryAndFile + "\\overlay.png");
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// The button reuses the menu path with null arguments.
        /// </summary>
        private void btnLockProject_Click(object sender, EventArgs e)
        {
            mnuLockProject_Click(null, null);
        }

        private void mnuSaveProjectAs_Click(object sender, EventArgs e)
        {
            showSaveProjectAsDialog();
        }

        /// <summary>
        /// Save As is refused without an open project, during a test or while a sequence plays. An
        /// existing file name is refused, never overwritten.
        /// </summary>
        private void showSaveProjectAsDialog()
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            string defaultDir;

            try
            {
                if (!p_ProjectExists)
                {
                    uUtility.ShowInfoMessage("A project has not been created or opened.", "Save Thermal Model Comparison Project As...");
                    return;
                }

                if (pTmcUi.g_TestInProgress)
                {
                    uUtility.ShowInfoMessage("The project cannot be saved while a test is in progress.", "Save Thermal Model Comparison Project As...");
                    return;
                }

                if (uSeq.g_IsPlaying)
                {
                    uUtility.ShowInfoMessage("A project cannot be saved while playing an image sequence.", "Save Thermal Model Comparison Project As...");
                    return;
                }

                defaultDir = uUtility.g_FileDir + "Thermal Model Comparison\\";

                // set up the save file dialog box
                saveFileDialog1.DefaultExt = "otmc";
                saveFileDialog1.AddExtension = true;
                saveFileDialog1.CheckFileExists = false;
                saveFileDialog1.CheckPathExists = true;
                // The folder of the last successful Save As is preferred over the default folder.
                if (pTmcUi.g_SaveDir != "")
                {
                    saveFileDialog1.InitialDirectory = pTmcUi.g_SaveDir;
                }
                else
                {
                    saveFileDialog1.InitialDirectory = defaultDir;
                }
                uUtility.MakeSureDirectoryExists(saveFileDialog1.InitialDirectory);
                saveFileDialog1.FileName = "";
                // No overwrite prompt is shown because an existing file is refused below.
                saveFileDialog1.OverwritePrompt = false;
                saveFileDialog1.RestoreDirectory = false;
                saveFileDialog1.Filter = "thermal model comparison project (*.otmc)|*.otmc";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.CreatePrompt = false;
                saveFileDialog1.ShowHelp = false;
                saveFileDialog1.Title = "Save thermal model comparison Project";
                saveFileDialog1.AutoUpgradeEnabled = true;
                saveFileDialog1.DereferenceLinks = true;
                saveFileDialog1.SupportMultiDottedExtensions = false;
                saveFileDialog1.ValidateNames = true;

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (string.Equals(Path.GetExtension(saveFileDialog1.FileName), ".otmc", StringComparison.OrdinalIgnoreCase))
                    {
                        if (File.Exists(saveFileDialog1.FileName))
                        {
                            uUtility.ShowInfoMessage("The new project file already exists.\r\n\nPlease try another project name.", "Save Thermal Model Comparison Project As...");
                        }
                        else
                        {
                            // The folder is remembered once saveProjectAs has been called, even if
                            // saveProjectAs returned early.
                            saveProjectAs(saveFileDialog1.FileName);
                            pTmcUi.g_SaveDir = Path.GetDirectoryName(saveFileDialog1.FileName);
                        }
                    }
                    else
                    {
                        uUtility.ShowInfoMessage("Cannot save file: " + saveFileDialog1.FileName + "\r\n" + "Only files with extension .otmc can be saved.", "Save Thermal Model Comparison Project As...");
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Copies the current project folder to the new folder, writes the regions, notes and
        /// overlay there again, then switches the open project to filename_ and writes all settings
        /// into it. For example, C:\P\Old.otmc with folder C:\P\Old saved as C:\Q\New.otmc copies
        /// C:\P\Old to C:\Q\New. The original project file is never written here.
        /// </summary>
        private void saveProjectAs(string filename_)
        {
            string currentDir = "";
            string newDir = "";

            try
            {
                currentDir = Path.GetDirectoryName(p_ProjectFilename) + "\\" + Path.GetFileNameWithoutExtension(p_ProjectFilename);
                newDir = Path.GetDirectoryName(filename_) + "\\" + Path.GetFileNameWithoutExtension(filename_);

                if (!Directory.Exists(currentDir))
                {
                    uUtility.ShowExclamMessage("The currently open project directory does not exist or could not be found: ", "\r\n\n" + currentDir, "Save Thermal Model Comparison Project As...", true);
                    return;
                }
                // The copy must go into a new folder. A folder that already exists is refused so
                // no other project's files get mixed in.
                if (Directory.Exists(newDir))
                {
                    uUtility.ShowExclamMessage("The new project directory already exists. Please try another project name.", "\r\n\n" + newDir, "Save Thermal Model Comparison Project As...", true);
                    return;
                }

                //NOTE: if test closed when copying, it can fail and show error message
                //      however the copy will still work and succeed
                pProgress.ShowformInvoke("Copying Test File and Folders", false, false, 0, 1, 1);
                // A failed copy stops before the open project is switched, so later saves still go
                // to the original project.
                if (!uUtility.CopyDirectory(currentDir, newDir, true))
                {
                    uUtility.ShowExclamMessage("A problem occurred while copying a directory.", "\r\n\nOld Dir: " + currentDir + "\r\nNew Dir: " + newDir, "Save Thermal Model Comparison Project As...", true);
                    return;
                }

                // save the reg and notes again 
                //because using copy command will cause new last write time
                string newDirAndProject = Path.GetDirectoryName(filename_) + "\\" + Path.GetFileNameWithoutExtension(filename_);
                uGraphics.SaveReg(newDirAndProject + "\\regions.orgn", true);
                pTmcNotes.SaveNotes(newDirAndProject + "\\notes.onts");
                // Here the overlay is saved without checking g_OverlayOpenedOrCreated, unlike the
                // lock path.
                pOverUi.SaveOverlay(newDirAndProject + "\\overlay.png");

                // The file is checked again because time has passed since the dialog check. If
                // this returns, the copied folder stays in place and the open project still points
                // to the old file.
                if (File.Exists(filename_))
                {
                    uUtility.ShowExclamMessage("The new project file already exists.  Please try another project name.", "\r\n\n" + filename_, "Save Thermal Model Comparison Project As...", true);
                    return;
                }

                // change the project file and folder so new save changes are NOT saved into 
                // the original project file 
                p_ProjectFilename = filename_;
                // The project folder is set again from the new name. For example, C:\Q\New.otmc
                // gives C:\Q\New.
                p_ProjectFileDir = Path.GetDirectoryName(filename_) + "\\" + Path.GetFileNameWithoutExtension(filename_);
                lblTmcFileTitle.Text = Path.GetFileName(p_ProjectFilename);

                // save changes because lockable controls also need to be set to saveas file
                saveProjectSettings(p_ProjectFileDir, p_ProjectFilename);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// With regions present, the regions file is written. With no regions and a file on disk,
        /// the user is offered deletion of that file. Only a running test blocks this, while
        /// playing a sequence does not.
        /// </summary>
        private void mnuSaveProjectRegions_Click(object sender, EventArgs e)
        {
            string directoryAndFile = "";
            try
            {
                if (!p_ProjectExists)
                {
                    uUtility.ShowInfoMessage("A project has not been created or opened.", "Save Thermal Model Comparison Project Regions");
                    return;
                }

                if (pTmcUi.g_TestInProgress)
                {
                    uUtility.ShowInfoMessage("Project regions cannot be saved while a test is in progress.", "Save Thermal Model Comparison Project Regions");
                    return;
                }

                directoryAndFile = Path.GetDirectoryName(p_ProjectFilename) + "\\" + Path.GetFileNameWithoutExtension(p_ProjectFilename);

                if (uGraphics.g_NumRegions > 0)
                {
                    if (pMsgBox.ShowformInvoke("Are you sure you want to save the current regions to the current thermal model comparison Project?", "Save Thermal Model Comparison Project Regions", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button1, false, pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                    {
                        uGraphics.SaveReg(directoryAndFile + "\\regions.orgn", true);
                    }
                }
                else if (File.Exists(directoryAndFile + "\\regions.orgn"))
                {
                    if (pMsgBox.ShowformInvoke("No regions exist on the main image.  Are you sure you want to delete the project regions file?", "Save Thermal Model Comparison Project Regions", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button1, false, pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                    {
                        try
                        {
                            // A failed delete is reported and the handler carries on, leaving the
                            // file in place.
                            File.Delete(directoryAndFile + "\\regions.orgn");
                        }
                        catch (Exception)
                        {
                            uUtility.ShowExclamMessage(directoryAndFile + "\\regions.orgn" + " could not be deleted.", "", "Save Thermal Model Comparison Project Regions", true);
                        }
                    }
                }
                else
                {
                    uUtility.ShowInfoMessage("No regions exist on the main image.", "Save Thermal Model Comparison Project Regions");
                }

            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Works like the regions save. Notes text that is not empty counts as notes, even if it
        /// holds only spaces.
        /// </summary>
        private void mnuSaveProjectNotes_Click(object sender, EventArgs e)
        {
            string directoryAndFile = "";
            try
            {
                if (!p_ProjectExists)
                {
                    uUtility.ShowInfoMessage("A project has not been created or opened.", "Save Thermal Model Comparison Project Notes");
                    return;
                }

                if (pTmcUi.g_TestInProgress)
                {
                    uUtility.ShowInfoMessage("Project notes cannot be saved while a test is in progress.", "Save Thermal Model Comparison Project Notes");
                    return;
                }

                directoryAndFile = Path.GetDirectoryName(p_ProjectFilename) + "\\" + Path.GetFileNameWithoutExtension(p_ProjectFilename);

                if (pTmcUi.g_Form.g_ProjectNotes != "")
                {
                    if (pMsgBox.ShowformInvoke("Are you sure you want to save the current project notes?", "Save Thermal Model Comparison Project Notes", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button1, false, pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                    {
                        pTmcNotes.SaveNotes(directoryAndFile + "\\notes.onts");
                    }
                }
                else if (File.Exists(directoryAndFile + "\\notes.onts"))
                {
                    if (pMsgBox.ShowformInvoke("No notes have been entered in the project notes window.  Are you sure you want to delete the project notes file?", "Save Thermal Model Comparison Project Notes", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button1, false, pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                    {
                        try
                        {
                            // A failed delete is reported and the file stays.
                            File.Delete(directoryAndFile + "\\notes.onts");
                        }
                        catch (Exception)
                        {
                            uUtility.ShowExclamMessage(directoryAndFile + "\\notes.onts" + " could not be deleted.", "", "Save Thermal Model Comparison Project Notes", true);
                        }
                    }
                }
                else
                {
                    uUtility.ShowInfoMessage("No notes have been entered in the project notes window.", "Save Thermal Model Comparison Project Notes");
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Works like the regions save, but neither a running test nor playback blocks it.
        /// </summary>
        private void mnuSaveProjectOverlay_Click(object sender, EventArgs e)
        {
            string directoryAndFile = "";
            try
            {
                if (!p_ProjectExists)
                {
                    uUtility.ShowInfoMessage("A project has not been created or opened.", "Save Thermal Model Comparison Project Overlay");
                    return;
                }

                directoryAndFile = Path.GetDirectoryName(p_ProjectFilename) + "\\" + Path.GetFileNameWithoutExtension(p_ProjectFilename);

                if (pOverUi.g_OverlayOpenedOrCreated)
                {
                    if (pMsgBox.ShowformInvoke("Are you sure you want to save the current overlay picture to the project?", "Save Thermal Model Comparison Project Overlay", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button1, false, pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                    {
                        pOverUi.SaveOverlay(directoryAndFile + "\\overlay.png");
                    }
                }
                else if (File.Exists(directoryAndFile + "\\overlay.png"))
                {
                    if (pMsgBox.ShowformInvoke("No overlay picture has been opened or created. Are you sure you want to delete the project overlay picture file?", "Save Thermal Model Comparison Project Overlay", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button1, false, pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                    {
                        try
                        {
                            File.Delete(directoryAndFile + "\\overlay.png");
                        }
                        catch (Exception)
                        {
                            uUtility.ShowExclamMessage(directoryAndFile + "\\overlay.png" + " could not be deleted.", "", "Save Thermal Model Comparison Project Overlay", true);
                        }
                    }
                }
                else
                {
                    uUtility.ShowInfoMessage("No overlay picture has been opened or created.", "Save Thermal Model Comparison Project Overlay Picture");
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each help item opens one topic page of the shared help file.
        /// </summary>
        private void mnuHelpOverview_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc.html");
        }

        private void mnuHelpWindow_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_ui.html");
        }

        private void mnuHelpTabsNewTest_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_new_test.html");
        }

        private void mnuHelpTabsTestHistory_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_test_history.html");
        }

        private void mnuHelpTabsTestResults_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_test_results.html");
        }

        private void mnuHelpTabsModelGroup_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_model_group.html");
        }

        private void mnuHelpTabsFaultGroup_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_fault_group.html");
        }

        private void mnuHelpProjectFile_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_project_file.html");
        }

        private void mnuHelpLockableSettings_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_lockable_settings.html");
        }

        private void mnuHelpNewProject_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_new_project.html");
        }

        private void mnuHelpDevicePosition_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_device_position.html");
        }
    }
}
