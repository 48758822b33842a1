/*
 * Handles the lock-in thermography window's File menu and related commands: saving and opening
 * .olit tests, exporting the window image or its temperature array, printing, and opening the
 * setup, instrument, relay and advanced-settings forms. Each dialog method first checks its guard
 * conditions, such as accepted images or an existing image and no instrument in use. It then sets
 * up a standard file or print dialog that starts in a folder remembered in pLitUi, and checks the
 * extension again before passing the path to a worker method. Saving writes module settings into a
 * .oset file in a folder named after the test, then streams headers and data through uFile.
 * Opening reads them in the same order and rebuilds the displayed images. Errors in the dialog and
 * worker methods go to pException.ProcessException instead of propagating.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using Ixromex.nuUtility;
using Ixromex.npLitUi;
using Ixromex.npInstUi;
using Ixromex.npInstSettings;
using Ixromex.npInstIv;
using Ixromex.npRelay;
using Ixromex.npLitSetup;
using Ixromex.npLitAdvSettings;
using Ixromex.npLitPhase;
using Ixromex.npLitAdvSaveExp;
using Ixromex.npLitOverlayPal;
using Matrox.MatroxImagingLibrary;
using Ixromex.nuCal;
using Ixromex.nuFile;
using Ixromex.nuMil;
using Ixromex.nuExport;
using Ixromex.nuImage;
using Ixromex.nuINI;
using Ixromex.npProgress;
using System.IO;
using Ixromex.npException; 

//------------------------------------//
namespace Ixromex.nvLitUi {
    //---vLitUi-------------------------------------------------------------------

    internal partial class vLitUi : System.Windows.Forms.Form
    {
        //--Save Test------------
        private void showSaveTestDialog()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            string defaultDir = "";
            string ext = "";
            string filename = "";

            try {
                // IsInstrumentInUse is given the message and title to present. A true result
                // abandons the save before any dialog appears.
                if (uUtility.IsInstrumentInUse(true, "A Lock -in Thermography test cannot be saved", "Save Lock -in Thermography Test", true, true, true, true, true)) {
                    return;
                }

                // A test is saved only when g_ImageInEachBin is set. Otherwise the user is told
                // why and nothing is written.
                if (!pLitUi.g_ImageInEachBin) {
                    uUtility.ShowInfoMessage("A Lock-in Thermography test cannot be saved because an inadequate number of test images have been accepted.", "Save Lock-in Thermography Test");
                    return;
                }

                defaultDir = uUtility.g_FileDir + "LIT\\";

                dlg.DefaultExt = "olit";
                dlg.AddExtension = true;
                dlg.CheckFileExists = false;
                dlg.CheckPathExists = true;

                // The LIT subfolder of g_FileDir is the fallback, used only until a save has set
                // pLitUi.g_SaveDir.
                if (pLitUi.g_SaveDir != "") {
                    dlg.InitialDirectory = pLitUi.g_SaveDir;
                } else {
                    dlg.InitialDirectory = defaultDir;
                }

                // The starting folder is created if it is absent, so the dialog can open in it on
                // first use.
                uUtility.MakeSureDirectoryExists(dlg.InitialDirectory);

                dlg.FileName = "";
                dlg.OverwritePrompt = true;
                dlg.RestoreDirectory = false;
                dlg.Filter = "lock-in test (*.olit)|*.olit";
                dlg.FilterIndex = 1;
                dlg.CreatePrompt = false;
                dlg.ShowHelp = false;
                dlg.Title = "Save Lock-in Test";
                dlg.AutoUpgradeEnabled = true;
                dlg.DereferenceLinks = true;
                dlg.SupportMultiDottedExtensions = false;
                dlg.ValidateNames = true;

                if (dlg.ShowDialog() == DialogResult.OK) {
                    ext = Path.GetExtension(dlg.FileName);

                    // The extension is compared case-insensitively, so .OLIT is accepted and kept
                    // with the user's casing in the stored title. A name typed with any other
                    // extension is refused with a message.
                    if (string.Equals(ext, ".olit", StringComparison.OrdinalIgnoreCase)) {
                        // The chosen folder is remembered, so the next save dialog starts there.
                        pLitUi.g_SaveDir = Path.GetDirectoryName(dlg.FileName);
                        // Only the base name is trimmed. For a chosen name " run1 .olit" the title
                        // becomes "run1" and the stored file title becomes "run1.olit".
                        string title = Path.GetFileNameWithoutExtension(dlg.FileName).Trim();

                        // The date is fixed before saveTest runs, so the header written there and
                        // the label set below carry the same timestamp.
                        pLitUi.g_TestFileDate = DateTime.Now;
                        pLitUi.g_TestFileTitle = title + ext;

                        // The path is rebuilt from the remembered folder and the trimmed title
                        // instead of being taken from the dialog, so spaces around the name never
                        // reach the file name.
                        filename = pLitUi.g_SaveDir + "\\" + pLitUi.g_TestFileTitle;
                        saveTest(filename);

                        lblTestFileTitle.Text = pLitUi.g_TestFileTitle;
                        // The G format gives the current culture's short date with long time.
                        lblTestFileDate.Text = string.Format("{0:G}", pLitUi.g_TestFileDate);
                    } else {
                        uUtility.ShowInfoMessage("Cannot save file: " + dlg.FileName + "\r\n\nOnly files with extension .olit can be saved.", "Save Lock-in Thermography Test");
                    }
                }
            } catch (Exception exc) {
                pException.ProcessException(exc, true);
            }
        }


        /// <summary>
        /// Writes a test in two parts: a settings file in a folder beside the test, then the .olit
        /// data stream. It returns false when the target folder is missing or anything throws
        /// (after reporting it), and true once the stream is closed. The wait cursor is shown
        /// throughout. The finally block restores it and calls pProgress.CloseformInvoke on every
        /// exit path.
        /// </summary>
        private bool saveTest(string filename_)
        {
            Cursor oldCursor = null;
            string dir = "";

            try {
                oldCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                dir = Path.GetDirectoryName(filename_);

                // When the parent folder is gone, nothing is created and the method just returns
                // false.
                if (!Directory.Exists(dir)) {
                    return false;
                }

                // An existing test file is removed first, so the new stream starts from an empty
                // file.
                if (File.Exists(filename_)) {
                    File.Delete(filename_);
                }

                //Settings are saved in a folder of the same name beside the test file.
                string settingsDir = dir + "\\" + Path.GetFileNameWithoutExtension(filename_);
                // For D:\LIT\run1.olit the folder is D:\LIT\run1. It is created if needed and then
                // has its files deleted, so nothing left from an earlier save under the same name
                // survives.
                uUtility.MakeSureDirectoryExists(settingsDir);
                uUtility.DeleteAllFilesInDirectory(settingsDir);

                // This gives D:\LIT\run1\run1.oset, the same path openTest rebuilds when loading.
                string settingsFile = settingsDir + "\\" + Path.GetFileNameWithoutExtension(filename_) + ".oset";

                // Each module's SaveINI writes its own settings into this one shared file.
                pLitUi.SaveINI(settingsFile);
                pInstUi.SaveINI(settingsFile);
                pInstSettings.SaveINI(settingsFile);
                pInstIv.SaveINI(settingsFile);
                pRelay.SaveINI_Lit(settingsFile);
                pLitAdvSettings.SaveINI(settingsFile);
                pLitSetup.SaveINI(settingsFile);
                pLitPhase.SaveINI(settingsFile);
                pLitOverlayPal.SaveINI(settingsFile);

                // The data stream is opened only after the settings are written, so a failure from
                // here on leaves the .oset in place with no .olit file.
                uFile.OpenFileStreamForWrite(filename_);
                // The header carries the uUtility file version fields, the test date, the
                // background temperature converted to float, and a fixed run of numeric arguments.
                // openTest reads it back with ReadFileHeader and checks g_LitExistsRead before
                // reading any lock-in data.
                uFile.WriteFileHeader(uUtility.g_FileVerMaj, uUtility.g_FileVerMin, uUtility.g_FileVerBld, uUtility.g_FileVerRev, pLitUi.g_TestFileDate, Convert.ToSingle(uImage.g_BkgndTempCImage), 1, 0, 0, 0, 0, 1, 0, 0, 0);
                // The lock-in header goes before the lock-in data, the same order openTest reads
                // them in.
                uFile.WriteLitHeader();
                uFile.WriteLit();
                uFile.CloseFileStreamForWrite();

                return true;
            } catch (Exception exc) {
                pException.ProcessException(exc, true);
                return false;
            } finally {
                pProgress.CloseformInvoke();
                Cursor.Current = oldCursor;
            }
        }

        //--Open Test------------
        private void mnuOpenTest_Click(object sender, System.EventArgs e)
        {
            // The toolbar button stays checked while the modal dialog is open and is released once
            // the dialog method returns.
            btnOpenTest.Checked = true;
            showOpenTestDialog();
            btnOpenTest.Checked = false;
        }


        private void btnOpenTest_Click(object sender, System.EventArgs e)
        {
            // The toolbar button reuses the menu handler, so both paths share the checked-state
            // handling.
            mnuOpenTest_Click(null, null);
        }


        /// <summary>
        /// Prompts for an .olit file, loads it, then refreshes the title and date labels. If a test
        /// was opened before, the dialog starts in that file's folder with the file preselected.
        /// Otherwise it starts in the LIT subfolder of g_FileDir.
        /// </summary>
        private void showOpenTestDialog()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            string defaultDir = "";

            try {
                if (uUtility.IsInstrumentInUse(true, "A Lock-in Thermography test cannot be opened", "Select Instrument", true, true, true, true, true)) {
                    return;
                }

                defaultDir = uUtility.g_FileDir + "LIT\\";

                dlg.DefaultExt = "olit";
                dlg.AddExtension = true;
                // CheckFileExists makes the dialog itself reject names of files that do not exist.
                dlg.CheckFileExists = true;
                dlg.CheckPathExists = true;

                if (pLitUi.g_OpenFilename != "") {
                    dlg.InitialDirectory = Path.GetDirectoryName(pLitUi.g_OpenFilename);
                    dlg.FileName = pLitUi.g_OpenFilename;
                } else {
                    dlg.InitialDirectory = defaultDir;
                    dlg.FileName = "";
                }

                uUtility.MakeSureDirectoryExists(dlg.InitialDirectory);

                dlg.RestoreDirectory = false;
                dlg.Filter = "lock-in test (*.olit)|*.olit";
                dlg.FilterIndex = 1;
                dlg.Multiselect = false;
                dlg.ShowReadOnly = false;
                dlg.ReadOnlyChecked = false;
                dlg.ShowHelp = false;
                dlg.Title = "Open Lock-in Test";
                dlg.AutoUpgradeEnabled = true;
                dlg.DereferenceLinks = true;
                dlg.SupportMultiDottedExtensions = false;
                dlg.ValidateNames = true;

                if (dlg.ShowDialog() == DialogResult.OK) {
                    // The extension check is case-insensitive. The path is stored before loading,
                    // so the next open dialog returns to this file.
                    if (string.Equals(Path.GetExtension(dlg.FileName), ".olit", StringComparison.OrdinalIgnoreCase)) {
                        pLitUi.g_OpenFilename = dlg.FileName;
                        openTest(dlg.FileName);

                        // The date comes from uFile.g_DateRead, which the header read inside
                        // openTest sets, and is decoded with DateTime.FromBinary.
                        pLitUi.g_TestFileDate = DateTime.FromBinary(uFile.g_DateRead);
                        lblTestFileDate.Text = string.Format("{0:G}", pLitUi.g_TestFileDate);

                        // The title keeps the full file name with its extension, the same form a
                        // save stores.
                        pLitUi.g_TestFileTitle = Path.GetFileName(dlg.FileName);
                        lblTestFileTitle.Text = pLitUi.g_TestFileTitle;
                    } else {
                        uUtility.ShowInfoMessage("Cannot open file: " + dlg.FileName + "\r\n\nOnly files with extension .olit can be opened.", "Open Lock-in Thermography Test");
                    }
                }
            } catch (Exception exc) {
                pException.ProcessException(exc, true);
            }
        }


        /// <summary>
        /// Loads a test in a fixed order. It resets the LIT state, reads the file header and
        /// lock-in data, and loads module settings from the sibling .oset when it exists. It then
        /// rebuilds the bin sums and displayed images and reinitialises the controls. A missing
        /// file returns at once. When the header reports no lock-in data, the stream is closed and
        /// a warning shown, with no settings loaded.
        /// </summary>
        private void openTest(string filename_)
        {
            Cursor oldCursor = null;
            string settingsFile = "";

            try {
                if (!File.Exists(filename_)) {
                    return;
                }

                oldCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Earlier test state is cleared before anything is read, so data from the file is
                // not mixed with a previous test.
                pLitUi.SetupForNewTest();

                uFile.OpenFileStreamForRead(filename_);
                uFile.ReadFileHeader();

                // A zero g_LitExistsRead means the header reports no lock-in section. Reading
                // stops here and the stream is closed before the warning.
                if (uFile.g_LitExistsRead == 0) {
                    uFile.CloseFileStreamForRead();
                    uUtility.ShowExclamMessage("No Lock-in Thermography test data is contained in the file.", "\r\n\n" + filename_, "Open Lock-in Thermography Test", true);
                    return;
                }

                uFile.ReadLitHeader();
                uFile.ReadLit();
                uFile.CloseFileStreamForRead();

                // For D:\LIT\run1.olit this resolves to D:\LIT\run1\run1.oset, the layout saveTest
                // creates. Without that file the test opens with the current settings.
                settingsFile = Path.GetDirectoryName(filename_) + "\\" + Path.GetFileNameWithoutExtension(filename_) + "\\" + Path.GetFileNameWithoutExtension(filename_) + ".oset";

                if (File.Exists(settingsFile)) {
                    // The currentOnly replacement mode is set before the loaders run, so every one
                    // of them reads under it.
                    uINI.g_INIParameterReplacement = uINI.E_INIReplacement.currentOnly;

                    pLitUi.LoadINI(settingsFile, false);
                    pInstUi.LoadINI(settingsFile, false, false);
                    pInstSettings.LoadINI(settingsFile, false);
                    pInstIv.LoadINI(settingsFile, false);
                    pRelay.LoadINI_Lit(settingsFile, false);
                    pLitAdvSettings.LoadINI(settingsFile, false);
                    pLitSetup.LoadINI(settingsFile, false);
                    pLitPhase.LoadINI(settingsFile, false);

                    // After loading, the SetIni and Set methods push the loaded values into the
                    // LIT, setup, advanced-settings, phase and advanced save/export forms, in this
                    // order.
                    pLitUi.SetIni_vLitUi(false);
                    pLitUi.Set_vLitUi();
                    pLitSetup.SetIni_vLitSetup();
                    pLitAdvSettings.SetIni_vLitAdvSettings();
                    pLitPhase.SetIni_vLitPhase(false);
                    pLitAdvSaveExp.SetIni_vLitAdvSaveExp();
                    pLitAdvSaveExp.Set_vLitAdvSaveExp();
                }

                // Saved result bins are copied into the bin-sum arrays only when the file carried
                // results, and before the bins are checked for filling.
                if (pLitUi.g_ResultsAvailable) {
                    pLitUi.TransferResultBinsToBinSumArrays();
                }

                // CheckIfBinsFilled runs before g_ImageInEachBin is read below, so whether images
                // are rebuilt depends on the data just loaded.
                pLitUi.CheckIfBinsFilled(true);

                if (pLitUi.g_ImageInEachBin) {
                    // g_ImageToUpdate decides which image is rebuilt. With single, the
                    // single-phase image is built, plus phase when phase updating is on or the
                    // phase form is loaded. With amplitude, the same test chooses between both
                    // images and amplitude alone. Any other value builds no image here.
                    if (pLitUi.g_ImageToUpdate == pLitUi.E_UpdateImage.single) {
                        createAndShowSinglePhase();

                        if (pLitUi.g_UpdatePhase || pLitPhase.g_FLoaded) {
                            CreateAndShowAmpPhase(pLitUi.E_CreateAmpPhase.phase);
                        }
                    } else if (pLitUi.g_ImageToUpdate == pLitUi.E_UpdateImage.amplitude) {
                        if (pLitUi.g_UpdatePhase || pLitPhase.g_FLoaded) {
                            CreateAndShowAmpPhase(pLitUi.E_CreateAmpPhase.both);
                        } else {
                            CreateAndShowAmpPhase(pLitUi.E_CreateAmpPhase.amplitude);
                        }
                    }

                    // Autoscale and the overlays are applied only inside the filled-bins branch,
                    // after an image has been rebuilt.
                    if (pLitUi.g_AutoScaleEach) {
                        pLitUi.AutoScale();
                    }

                    if (pLitUi.g_OverlayShow) {
                        CreateLitMergeOverlay(pLitOverlayPal.g_AutoScaleEach);
                    }

                    // The phase overlay also needs the phase form loaded, because it is drawn
                    // through pLitPhase.g_Form.
                    if (pLitPhase.g_FLoaded && pLitPhase.g_OverlayShow) {
                        pLitPhase.g_Form.CreatePhaseMergeOverlay(pLitOverlayPal.g_AutoScaleEach);
                    }
                }

                // Controls are reinitialised even when the bins were not filled. The flags below
                // mark that data is in memory and force the thermal average image and its overlay
                // to be refreshed.
                initControls();

                pLitUi.g_AnyDataInMemory = true;
                pLitUi.g_ThermAvgImageNeedsUpdated = true;
                pLitUi.g_ThermAvgOverlayNeedsUpdated = true;
            } catch (Exception exc) {
                pException.ProcessException(exc, true);
            } finally {
                Cursor.Current = oldCursor;
            }
        }


        /// <summary>
        /// Captures the display panel's area of the window through uExport.GetFormImage and writes
        /// a scaled copy to filename_. The target bitmap is PANEL_REGION_HEIGHT wide and 120 high,
        /// and the capture is stretched to fill it whatever its own proportions.
        /// </summary>
        private void createLockinImageThumbnail(string filename_)
        {
            int width = 0;
            int height = 0;
            int left = 0;
            int top = 0;
            Bitmap formImage = null;
            Bitmap thumbnail = null;
            Graphics g = null;

            try {
                width = panDisplay.Width;
                height = panDisplay.Height;
                left = panDisplay.Left;
                top = panDisplay.Top;

                formImage = uExport.GetFormImage(uExport.E_Form.vLitUi, left, top, width, height);

                thumbnail = new Bitmap(PANEL_REGION_HEIGHT, 120);
                g = Graphics.FromImage(thumbnail);
                g.CompositingMode = CompositingMode.SourceOver;
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;

                // The white fill comes first, so any transparent part of the capture ends up white
                // after SourceOver drawing.
                g.FillRectangle(Brushes.White, 0, 0, PANEL_REGION_HEIGHT, 120);
                g.DrawImage(formImage, 0, 0, PANEL_REGION_HEIGHT, 120);

                uExport.SaveFileFormat(filename_, thumbnail);
            } catch (Exception exc) {
                pException.ProcessException(exc, true);
            } finally {
                // The captured image, the thumbnail and the Graphics are released on every path,
                // including after an exception.
                if (formImage != null) { formImage.Dispose(); }
                if (thumbnail != null) { thumbnail.Dispose(); }
                if (g != null) { g.Dispose(); }
            }
        }

        //--Export-------------
        private void mnuExportWindow_Click(object sender, System.EventArgs e)
        {
            showExportWindowDialog();
        }


        /// <summary>
        /// Requires a created or opened lock-in image and no instrument in use. It then asks for an
        /// image file name, starting in pLitUi.g_ExportDir, or in the Export subfolder of g_FileDir
        /// when that is empty.
        /// </summary>
        private void showExportWindowDialog()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            string defaultDir = "";
            string ext = "";

            try {
                if (!pLitUi.g_LockinImageCreated && !pLitUi.g_LockinImageOpened) {
                    uUtility.ShowInfoMessage("A Lock-in Thermography image has not been created or opened.", "Export Lock-in Thermography Window");
                    return;
                }

                if (uUtility.IsInstrumentInUse(true, "The Lock-in Thermography window cannot be exported when and instrument is in use.", "Export Lock-in Thermography Window", true, true, true, true, true)) {
                    return;
                }

                defaultDir = uUtility.g_FileDir + "Export\\";

                dlg.DefaultExt = "bmp";
                dlg.AddExtension = true;
                dlg.CheckFileExists = false;
                dlg.CheckPathExists = true;

                if (pLitUi.g_ExportDir != "") {
                    dlg.InitialDirectory = pLitUi.g_ExportDir;
                } else {
                    dlg.InitialDirectory = defaultDir;
                }

                uUtility.MakeSureDirectoryExists(dlg.InitialDirectory);

                dlg.FileName = "";
                dlg.OverwritePrompt = true;
                dlg.RestoreDirectory = false;
                dlg.Filter = "image (*.bmp;*.jpg;*.png;*.tif)|*.bmp;*.jpg;*.png;*.tif";
                dlg.FilterIndex = 1;
                dlg.CreatePrompt = false;
                dlg.ShowHelp = false;
                dlg.Title = "Export Lock-in Thermography Window";
                dlg.AutoUpgradeEnabled = true;
                dlg.DereferenceLinks = true;
                dlg.SupportMultiDottedExtensions = false;
                dlg.ValidateNames = true;

                if (dlg.ShowDialog() == DialogResult.OK) {
                    ext = Path.GetExtension(dlg.FileName);

                    // The accepted types are checked again after the dialog, because a typed name
                    // can carry any extension.
                    if (string.Equals(ext, ".bmp", StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(ext, ".jpg", StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(ext, ".png", StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(ext, ".tif", StringComparison.OrdinalIgnoreCase)) {
                        // The export folder is shared with the temperature export, so either
                        // dialog opens where the other last saved.
                        pLitUi.g_ExportDir = Path.GetDirectoryName(dlg.FileName);
                        exportWindow(dlg.FileName);
                    } else {
                        uUtility.ShowInfoMessage("Cannot save file: " + dlg.FileName + "\r\n\nOnly files with extension .bmp, .jpg, .png, and .tif can be saved.", "Export Lock-in Thermography Window");
                    }
                }
            } catch (Exception exc) {
                pException.ProcessException(exc, true);
            }
        }


        /// <summary>
        /// Renders the window contents to the file through uExport.ExportFormContents. The false
        /// flag and null page arguments select file output, while p_PrintDoc_PrintPage calls the
        /// same routine with true and the page event arguments.
        /// </summary>
        private void exportWindow(string filename_)
        {
            Cursor oldCursor = null;

            try {
                oldCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                uExport.ExportFormContents(filename_, uExport.E_Form.vLitUi, this, false, null);
            } catch (Exception exc) {
                pException.ProcessException(exc, true);
            } finally {
                Cursor.Current = oldCursor;
            }
        }


        private void mnuExportImageTemperature_Click(object sender, System.EventArgs e)
        {
            showExportImageTemperatureDialog();
        }


        /// <summary>
        /// Uses the same guards and folder choice as the window export. It offers only .txt and
        /// .imb, and passes an accepted name to exportTempArray.
        /// </summary>
        private void showExportImageTemperatureDialog()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            string defaultDir = "";
            string ext = "";

            try {
                if (!pLitUi.g_LockinImageCreated && !pLitUi.g_LockinImageOpened) {
                    uUtility.ShowInfoMessage("A Lock-in Thermography image has not been created or opened.", "Export Lock-in Thermography Image Temperature");
                    return;
                }

                if (uUtility.IsInstrumentInUse(true, "The Lock-in Thermography image temperature cannot be exported when an instrument is in use.", "Export Lock-in Thermography Image Temperature", true, true, true, true, true)) {
                    return;
                }

                defaultDir = uUtility.g_FileDir + "Export\\";

                dlg.DefaultExt = "txt";
                dlg.AddExtension = true;
                dlg.CheckFileExists = false;
                dlg.CheckPathExists = true;

                if (pLitUi.g_ExportDir != "") {
                    dlg.InitialDirectory = pLitUi.g_ExportDir;
                } else {
                    dlg.InitialDirectory = defaultDir;
                }

                uUtility.MakeSureDirectoryExists(dlg.InitialDirectory);

                dlg.FileName = "";
                dlg.OverwritePrompt = true;
                dlg.RestoreDirectory = false;
                dlg.Filter = "image (*.txt;*.imb)|*.txt;*.imb";
                dlg.FilterIndex = 1;
                dlg.CreatePrompt = false;
                dlg.ShowHelp = false;
                dlg.Title = "Export Lock-in Thermography Image Temperature";
                dlg.AutoUpgradeEnabled = true;
                dlg.DereferenceLinks = true;
                dlg.SupportMultiDottedExtensions = false;
                dlg.ValidateNames = true;

                if (dlg.ShowDialog() == DialogResult.OK) {
                    ext = Path.GetExtension(dlg.FileName);

                    // .txt writes tab-separated temperatures. .imb writes them as binary 32-bit floats.
                    if (string.Equals(ext, ".txt", StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(ext, ".imb", StringComparison.OrdinalIgnoreCase)) {
                        pLitUi.g_ExportDir = Path.GetDirectoryName(dlg.FileName);
                        exportTempArray(dlg.FileName);
                    } else {
                        uUtility.ShowInfoMessage("Cannot save file: " + dlg.FileName + "\r\n\nOnly files with extension .txt, and .imb can be saved.", "Export Lock-in Thermography Image Temperature");
                    }
                }
            } catch (Exception exc) {
                pException.ProcessException(exc, true);
            }
        }


        /// <summary>
        /// Converts the 16-bit display buffer pLitUi.g_milDispImageU16 into temperatures and writes
        /// them as text or raw floats, depending on the extension. It returns false when the folder
        /// is missing or after a reported exception, and true otherwise. That includes an extension
        /// matching neither branch, which writes nothing.
        /// </summary>
        private bool exportTempArray(string filename_)
        {
            Cursor oldCursor = null;
            ushort[,] imageBuf = null;
            FileStream fs = null;
            TextWriter tw = null;
            BinaryWriter bw = null;
            int row = 0;
            int col = 0;
            double temp = 0d;
            MIL_INT sizeX = 0;
            MIL_INT sizeY = 0;
            string ext = "";

            try {
                oldCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                if (!Directory.Exists(Path.GetDirectoryName(filename_))) {
                    return false;
                }

                if (File.Exists(filename_)) {
                    File.Delete(filename_);
                }

                // The buffer dimensions are queried from MIL, so the array matches the image. It
                // is allocated rows by columns, so imageBuf[row, col] indexes Y first, then X.
                MIL.MbufInquire(pLitUi.g_milDispImageU16, MIL.M_SIZE_X, ref sizeX);
                MIL.MbufInquire(pLitUi.g_milDispImageU16, MIL.M_SIZE_Y, ref sizeY);

                imageBuf = new ushort[(long)sizeY, (long)sizeX];
                // MbufGet copies the whole buffer into the managed array before any output file is
                // opened.
                MIL.MbufGet(pLitUi.g_milDispImageU16, imageBuf);

                ext = Path.GetExtension(filename_);

                if (string.Equals(ext, ".txt", StringComparison.OrdinalIgnoreCase)) {
                    //Tab separated temperatures, one image row per line.
                    fs = new FileStream(filename_, FileMode.Create, FileAccess.Write, FileShare.None);
                    tw = new StreamWriter(fs);

                    for (row = 0; row < (long)sizeY; row++) {
                        // Line breaks go between rows and tabs between values, so the text has no
                        // trailing newline or tab.
                        if (row > 0) {
                            tw.WriteLine();
                        }

                        for (col = 0; col < (long)sizeX; col++) {
                            // Each raw count has g_16Bit0 subtracted and is divided by
                            // g_16BitResolution. A count of 30000 with g_16Bit0 at 10000 and
                            // g_16BitResolution at 100 gives 200.
                            temp = (double)(imageBuf[row, col] - uCal.g_16Bit0) / (double)uCal.g_16BitResolution;

                            if (col > 0) {
                                tw.Write("\t");
                            }

                            // Math.Round to two digits rounds halves to even. The value is
                            // formatted with the current culture, so the decimal separator follows
                            // system settings.
                            tw.Write(Math.Round(temp, 2));
                        }
                    }

                    tw.Close();
                    fs.Close();
                } else if (string.Equals(ext, ".imb", StringComparison.OrdinalIgnoreCase)) {
                    fs = new FileStream(filename_, FileMode.Create, FileAccess.Write, FileShare.None);
                    bw = new BinaryWriter(fs);

                    // The .imb output is row-major 32-bit little-endian floats with no header or
                    // sizes. A 640 by 480 image gives 307200 values, or 1228800 bytes, so a reader
                    // needs the dimensions from elsewhere.
                    for (row = 0; row < (long)sizeY; row++) {
                        for (col = 0; col < (long)sizeX; col++) {
                            temp = (double)(imageBuf[row, col] - uCal.g_16Bit0) / (double)uCal.g_16BitResolution;
                            bw.Write(Convert.ToSingle(temp));
                        }
                    }

                    bw.Close();
                    fs.Close();
                }

                return true;
            } catch (Exception exc) {
                pException.ProcessException(exc, true);
                return false;
            } finally {
                Cursor.Current = oldCursor;

                if (fs != null) { fs.Dispose(); }
                if (tw != null) { tw.Dispose(); }
                if (bw != null) { bw.Dispose(); }
            }
        }


        private void mnuAdvSaveExp_Click(object sender, System.EventArgs e)
        {
            pLitAdvSaveExp.Showform(uMain.VUi);
        }

        //--Print--------------
        private void mnuPrint_Click(object sender, System.EventArgs e)
        {
            showPrintDialog(false);
        }


        private void mnuPrintPreview_Click(object sender, System.EventArgs e)
        {
            showPrintDialog(true);
        }


        /// <summary>
        /// Creates a fresh PrintDocument in p_PrintDoc with the page handler attached, checks for a
        /// created or opened image and that no instrument is in use, then shows the printer dialog.
        /// After OK the document goes either to the preview dialog or straight to the printer. It
        /// is disposed in finally on every path, including the early returns.
        /// </summary>
        private void showPrintDialog(bool showPrintPreview_)
        {
            PrintDialog dlg = new PrintDialog();
            PrintPreviewDialog previewDlg = new PrintPreviewDialog();

            p_PrintDoc = new PrintDocument();
            p_PrintDoc.PrintPage += new PrintPageEventHandler(p_PrintDoc_PrintPage);

            try {
                if (!pLitUi.g_LockinImageCreated && !pLitUi.g_LockinImageOpened) {
                    uUtility.ShowInfoMessage("A Lock-in Thermography image has not been created or opened.", "Print Lock-in Thermography Window");
                    return;
                }

                if (uUtility.IsInstrumentInUse(true, "The Lock-in Thermography window cannot be printed", "Print Lock-in Thermography Window", true, true, true, true, true)) {
                    return;
                }

                p_PrintDoc.DocumentName = "Print Lock-in Thermography Window";
                // OriginAtMargins puts the page graphics origin at the margins, so the export
                // routine draws relative to the printable area.
                p_PrintDoc.OriginAtMargins = true;

                dlg.Document = p_PrintDoc;
                dlg.AllowPrintToFile = true;
                dlg.AllowSelection = false;
                dlg.AllowSomePages = false;
                dlg.PrintToFile = false;
                dlg.ShowHelp = false;
                dlg.ShowNetwork = false;

                // The printer settings are reset to one uncollated copy of all pages each time the
                // dialog opens.
                dlg.PrinterSettings.Collate = false;
                dlg.PrinterSettings.Copies = 1;
                dlg.PrinterSettings.Duplex = Duplex.Default;
                dlg.PrinterSettings.PrintRange = PrintRange.AllPages;
                dlg.PrinterSettings.PrintToFile = false;

                if (dlg.ShowDialog() == DialogResult.OK) {
                    // Preview also goes through the printer dialog first, so the chosen printer
                    // applies to the preview.
                    if (showPrintPreview_) {
                        previewDlg.Document = p_PrintDoc;
                        previewDlg.ShowDialog();
                    } else {
                        p_PrintDoc.Print();
                    }
                }
            } catch (Exception exc) {
                pException.ProcessException(exc, true);
            } finally {
                if (p_PrintDoc != null) { p_PrintDoc.Dispose(); }
            }
        }


        private void p_PrintDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            try {
                uExport.ExportFormContents("", uExport.E_Form.vLitUi, this, true, e);
                // The whole window is drawn on one page, so no further pages are requested.
                e.HasMorePages = false;
            } catch (Exception exc) {
                pException.ProcessException(exc, true);
            }
        }

        //--Exit---------------
        private void mnuExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        //--Test Setup-----------
        private void mnuTestSetup_Click(object sender, System.EventArgs e)
        {
            pLitSetup.Showform(uMain.VUi);
        }


        private void btnTestSetup_Click(object sender, System.EventArgs e)
        {
            // Each toolbar button below forwards to its menu handler with null arguments, so both
            // paths open the same form.
            mnuTestSetup_Click(null, null);
        }

        //--Inst-----------------
        private void btnInst_Click(object sender, System.EventArgs e)
        {
            mnuInst_Click(null, null);
        }


        private void mnuInst_Click(object sender, System.EventArgs e)
        {
            pInstUi.Showform(uMain.VUi);
        }

        //--Advanced Settings----------
        private void mnuAdvancedSettings_Click(object sender, System.EventArgs e)
        {
            pLitAdvSettings.Showform(uMain.VUi);
        }


        private void btnAdvancedSettings_Click(object sender, System.EventArgs e)
        {
            mnuAdvancedSettings_Click(null, null);
        }

        //--Lockin Relays---------
        private void mnuLockinRelays_Click(object sender, System.EventArgs e)
        {
            // The relay form opens for E_TestType.lit, the same lock-in side whose relay settings
            // saveTest writes with SaveINI_Lit.
            pRelay.Showform(pRelay.E_TestType.lit, uMain.VUi);
        }


        private void btnLockinRelays_Click(object sender, System.EventArgs e)
        {
            mnuLockinRelays_Click(null, null);
        }

        #region methods for Show_____ menu items in vLit


        private void mnuShowAmplitude_Click(object sender, System.EventArgs e)
        {
            ShowAmplitude();
        }


        #endregion methods for Show_____ menu items in vLit

    }//vLitUi
}//Ixromex.nvLitUi
