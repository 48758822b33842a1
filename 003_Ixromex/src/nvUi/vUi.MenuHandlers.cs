using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System;

namespace Ixromex
{
    // class representing User Interface (UI)
    namespace nvUi
    {

        // main interface for user interface
        public partial class vUi:Form
        {

            /// <summary>
            /// Flips the current setting; the SetIni_ name implies the new value is also persisted.
            /// </summary>
            private void mnuLargeImageSize_Click(object sender, System.EventArgs e)
            {
                // toggle large image size
                npUi.pUi.SetIni_LargeImageSize(!npUi.pUi.g_LargeImageSize);
            }

            private void mnuShowMessages_Click(object sender, System.EventArgs e)
            {
                // show messages form
                npMessages.pMessages.Showform(uMain.VUi);
            }

            private void mnuShowMsgGeni_Click(object sender, System.EventArgs e)
            {
                // show geni messages form
                npMsgGeni.pMsgGeni.Showform(uMain.VUi);
            }

            private void mnuBpr_Click(object sender, System.EventArgs e)
            {
                // show blackbody peak radiance window
                npBpr.pBpr.Showform(uMain.VUi);
            }

            private void mnuLensCal_Click(object sender, System.EventArgs e)
            {
                // show lens calibration radiance window
                npLensCal.pLensCal.Showform(uMain.VUi);
            }

            private void mnuOpenImage_Click(object sender, System.EventArgs e)
            {
                // show open image dialog
                btnOpenImage.Checked = true;
                // The toolbar button stays checked for as long as the modal dialog is open and is
                // cleared once it returns; an exception from the dialog would leave it checked.
                nuImage.uImage.ShowOpenImageDialog(false);
                btnOpenImage.Checked = false;
            }

            /// <summary>
            /// Same dialog as Open Image with the palette flag set; unlike Open Image it does not
            /// mark the toolbar button.
            /// </summary>
            private void mnuOpenImageAndPal_Click(object sender, System.EventArgs e)
            {
                // show open image dialog and open palette
                nuImage.uImage.ShowOpenImageDialog(true);
            }

            private void mnuOpenImageFolder_Click(object sender, System.EventArgs e)
            {
                // show image folder window
                npImageFolder.pImageFolder.Showform(uMain.VUi);
            }

            private void mnuSaveImage_Click(object sender, System.EventArgs e)
            {
                // show save image dialog
                btnSaveImage.Checked = true;
                nuImage.uImage.ShowSaveImageDialog(false);
                btnSaveImage.Checked = false;
            }

            private void mnuSaveProcessedImage_Click(object sender, System.EventArgs e)
            {
                // show save image dialog with flag for saving processed image
                nuImage.uImage.ShowSaveImageDialog(true);
            }

            private void mnuExportImage_Click(object sender, System.EventArgs e)
            {
                // export image
                nuImage.uImage.ShowExportImageDialog(false);
            }

            private void mnuExportImageAndData_Click(object sender, System.EventArgs e)
            {
                // export image and data
                nuImage.uImage.ShowExportImageDialog(true);
            }

            private void mnuExportImageTemperature_Click(object sender, System.EventArgs e)
            {
                // export image raw temperature
                nuImage.uImage.ShowExportImageTemperatureDialog();
            }

            private void mnuExportImageRadiance_Click(object sender, System.EventArgs e)
            {
                // export image radiance
                nuImage.uImage.ShowExportImageRadianceDialog();
            }

            private void mnuExportScreenshot_Click(object sender, System.EventArgs e)
            {
                // export screenshot
                showExportScreenshotDialog();
            }

            /// <summary>
            /// Shows a save dialog and writes a screenshot of the main window; refuses while
            /// capturing or playing a sequence so the picture is of a still frame.
            /// </summary>
            private void showExportScreenshotDialog()
            {
                // show export screenshot dialog

                SaveFileDialog dlg = new SaveFileDialog();
                string path = "";
                string ext = "";

                try
                {

                    // exit if the images are currently being captured
                    if (nuImage.uImage.g_Capturing)
                    {
                        // Capture is checked before playback; each ends the export before any
                        // dialog appears.
                        nuUtility.uUtility.ShowInfoMessage("A screenshot cannot be exported while capturing images.", "Export Screenshot");
                        return;
                    }

                    // exit if a seqeunce is currently playing
                    if (nuSeq.uSeq.g_IsPlaying)
                    {
                        nuUtility.uUtility.ShowInfoMessage("A screenshot cannot be exported while playing an image sequence.", "Export Screenshot");
                        return;
                    }

                    // set default data directory
                    path = nuUtility.uUtility.g_FileDir + @"Export\Screenshots\";

                    // set options for save file dialog
                    dlg.DefaultExt = "bmp";
                    dlg.AddExtension = true;
                    dlg.CheckFileExists = false;
                    dlg.CheckPathExists = true;
                    // An empty remembered directory means no screenshot has been exported yet in
                    // this setting, so the default Export\Screenshots folder under the file
                    // directory is used.
                    if (npUi.pUi.g_ExportScreenshotDir != "")
                    {
                        dlg.InitialDirectory = npUi.pUi.g_ExportScreenshotDir;
                    }
                    else
                    {
                        dlg.InitialDirectory = path;
                    }

                    // Creates the starting folder, whichever one was chosen, so the dialog can
                    // open there even on first use.
                    nuUtility.uUtility.MakeSureDirectoryExists(dlg.InitialDirectory);

                    dlg.FileName = "";
                    dlg.OverwritePrompt = true;
                    // RestoreDirectory is false so the process working directory is left wherever
                    // the user browsed; only the remembered directory is stored explicitly.
                    dlg.RestoreDirectory = false;
                    dlg.Filter = "image (*.bmp;*.jpg;*.png;*.tif)|*.bmp;*.jpg;*.png;*.tif";
                    dlg.FilterIndex = 1;
                    dlg.CreatePrompt = false;
                    dlg.ShowHelp = false;
                    dlg.Title = "Export Screenshot";
                    dlg.AutoUpgradeEnabled = true;
                    dlg.DereferenceLinks = true;
                    dlg.SupportMultiDottedExtensions = false;
                    dlg.ValidateNames = true;

                    // show dialog
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {

                        // exit if file extension is invalid
                        ext = System.IO.Path.GetExtension(dlg.FileName);
                        // The filter alone does not stop a typed name with another extension, so
                        // the extension is checked here by ordinal case-insensitive comparison;
                        // ".BMP" passes, while ".jpeg" and ".tiff" are refused.
                        if (!(String.Equals(ext, ".bmp", StringComparison.OrdinalIgnoreCase)
                            || String.Equals(ext, ".jpg", StringComparison.OrdinalIgnoreCase)
                            || String.Equals(ext, ".png", StringComparison.OrdinalIgnoreCase)
                            || String.Equals(ext, ".tif", StringComparison.OrdinalIgnoreCase)
                            ))
                        {
                            // The directory is not remembered for a refused name, so the next
                            // dialog opens where the last good export went.
                            nuUtility.uUtility.ShowInfoMessage("Cannot save file: " + dlg.FileName +
                                "\r\n\nOnly files with extension .bmp, .jpg, .png, or .tif can be saved.",
                                "Export Screenshot");
                            return;
                        }

                        // save directory
                        npUi.pUi.g_ExportScreenshotDir = System.IO.Path.GetDirectoryName(dlg.FileName);

                        // refresh the form to clear any messages
                        this.Refresh();
                        // Refresh repaints the form synchronously and the short delay lets it
                        // settle, so the closed dialog or a leftover message is not caught in the
                        // screenshot.
                        nuUtility.uUtility.DelayMs(100);

                        // export screenshot
                        nuExport.uExport.ExportScreenshot(dlg.FileName);

                    }

                }
                catch (System.Exception e)
                {
                    // process unhandled exception
                    npException.pException.ProcessException(e, true);
                }
            }

            private void mnuPrintImage_Click(object sender, System.EventArgs e)
            {
                // print image
                nuImage.uImage.ShowPrintImageDialog(false);
            }

            private void mnuPrintPreviewImage_Click(object sender, System.EventArgs e)
            {
                // print image preview
                nuImage.uImage.ShowPrintImageDialog(true);
            }

            private void mnuImageProcessing_Click(object sender, System.EventArgs e)
            {
                // show image processing form
                npImageProc.pImageProc.Showform(uMain.VUi);
            }

            private void mnuOpenSequence_Click(object sender, System.EventArgs e)
            {
                // open sequence
                btnOpenSequence.Checked = true;
                nuSeq.uSeq.ShowOpenSeqDialog(false);
                btnOpenSequence.Checked = false;
            }

            private void mnuOpenSeqAndPal_Click(object sender, System.EventArgs e)
            {
                // open sequence and palette
                nuSeq.uSeq.ShowOpenSeqDialog(true);
            }

            private void mnuSaveSequence_Click(object sender, System.EventArgs e)
            {
                // save sequence
                btnSaveSequence.Checked = true;
                nuSeq.uSeq.ShowSaveSeqDialog();
                btnSaveSequence.Checked = false;
            }

            private void mnuExportSeqMovie_Click(object sender, System.EventArgs e)
            {
                // export sequence movie
                nuSeq.uSeq.ShowExportSeqMovieWindow();
            }

            private void mnuInst_Click(object sender, EventArgs e)
            {
                // show instrumentation form
                npInstUi.pInstUi.Showform(uMain.VUi);
            }

            private void mnuSeqRelays_Click(object sender, System.EventArgs e)
            {
                // show relay settings form for sequence
                npRelay.pRelay.Showform(npRelay.pRelay.E_TestType.seq, uMain.VUi);
            }

            private void mnuOpenRegions_Click(object sender, System.EventArgs e)
            {
                // open regions
                btnOpenRegions.Checked = true;
                nuGraphics.uGraphics.ShowOpenRegDialog();
                btnOpenRegions.Checked = false;
            }

            private void mnuSaveRegions_Click(object sender, System.EventArgs e)
            {
                // save regions
                btnSaveRegions.Checked = true;
                nuGraphics.uGraphics.ShowSaveRegDialog();
                btnSaveRegions.Checked = false;
            }

            private void mnuRegSettings_Click(object sender, System.EventArgs e)
            {
                // show region settings form
                npRegSettings.pRegSettings.Showform(uMain.VUi);
            }

            private void mnuRegInfo_Click(object sender, System.EventArgs e)
            {
                // show region information form
                npRegInfo.pRegInfo.Showform(uMain.VUi);
            }

            private void mnuMeasure_Click(object sender, System.EventArgs e)
            {
                // show measure form
                npMeasure.pMeasure.Showform(uMain.VUi);
            }

            private void mnuHistogram_Click(object sender, System.EventArgs e)
            {
                // show histogram form
                npHisto.pHisto.Showform(uMain.VUi);
            }

            private void mnuLineProfile_Click(object sender, System.EventArgs e)
            {
                // show line profile form
                npLineProf.pLineProf.Showform(uMain.VUi);
            }

            private void mnu3DView_Click(object sender, System.EventArgs e)
            {
                // show 3D view form
                np3D.p3D.Showform(uMain.VUi);
            }

            private void mnuStripChart_Click(object sender, System.EventArgs e)
            {
                // show strip chart form
                npStripChart.pStripChart.Showform(uMain.VUi);
            }

            private void mnuEmissSettings_Click(object sender, System.EventArgs e)
            {
                // show emissivity settings form
                npESettings.pESettings.Showform(uMain.VUi);
            }


            private void mnuEmissTables_Click(object sender, System.EventArgs e)
            {
                // show emissivity table form
                npETable.pETable.Showform(uMain.VUi);
            }

            private void mnuStage_Click(object sender, System.EventArgs e)
            {
                // show stage form
                npStageUi.pStageUi.Showform(uMain.VUi);
            }
            
            private void mnuThermalStage_Click(object sender, System.EventArgs e)
            {
                // show thermal stage form
                npThermalStage.pThermalStage.Showform(uMain.VUi);
            }

            private void mnuVideoCamera_Click(object sender, System.EventArgs e)
            {
                // show video camera form
                npVidUi.pVidUi.Showform(uMain.VUi);
            }

            private void mnuPosBlocks_Click(object sender, EventArgs e)
            {
                // show position blocks information form
                npPosBlocks.pPosBlocks.Showform(uMain.VUi);
            }

            private void mnuNotes_Click(object sender, System.EventArgs e)
            {
                // show notes
                npNotes.pNotes.Showform(uMain.VUi);
            }

            /// <summary>
            /// Lock-in Thermography and Thermal Model Comparison are mutually exclusive; each
            /// handler refuses to open while the other's loaded flag is set.
            /// </summary>
            private void mnuLit_Click(object sender, System.EventArgs e)
            {
                // show lock-in thermography form
                if (npTmcUi.pTmcUi.g_FLoaded)
                {
                    nuUtility.uUtility.ShowInfoMessage("The Lock-in Thermography window can not be " +
                        "opened while the Thermal Model Comparison window is open.", "Open Lock-in Thermography Window");
                    return;
                }
                npLitUi.pLitUi.Showform(uMain.VUi);
            }

            private void mnuTmc_Click(object sender, System.EventArgs e)
            {
                // show thermal model comparison form
                if (npLitUi.pLitUi.g_FLoaded)
                {
                    nuUtility.uUtility.ShowInfoMessage("The Thermal Model Comparison window can not be " +
                        "opened while the Lock-in Thermography window is open.", "Open Thermal Model Comparison Window");
                    return;
                }
                npTmcUi.pTmcUi.Showform(uMain.VUi);
            }

            private void mnuOverlay_Click(object sender, System.EventArgs e)
            {
                // show overlay controls form
                npOverUi.pOverUi.Showform(uMain.VUi);
            }

            private void mnuImageMean_Click(object sender, System.EventArgs e)
            {
                // show image mean form
                npMean.pMean.Showform(uMain.VUi);
            }

            private void mnuHelpContents_Click(object sender, System.EventArgs e)
            {
                // dispaly contents of windows help file
                Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.TableOfContents, null);
            }

            private void mnuHelpSearch_Click(object sender, System.EventArgs e)
            {
                // dispaly search window of windows help file
                Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Find, "");
            }

            private void mnuHelpApi_Click(object sender, System.EventArgs e)
            {
                // display application programming interface information in windows help file
                Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "api.html");
            }

            /// <summary>
            /// The About form is shown modally and reused; it is rebuilt when it has never been
            /// created or was disposed after closing.
            /// </summary>
            private void mnuAbout_Click(object sender, System.EventArgs e)
            {
                // show program information in dialog form

                // create new about form if not already created or has been disposed
                if (npAbout.pAbout.g_Form == null) npAbout.pAbout.g_Form = new nvAbout.vAbout();
                // Checked separately from null because a closed form keeps its reference but can
                // no longer be shown.
                if (npAbout.pAbout.g_Form.IsDisposed) npAbout.pAbout.g_Form = new nvAbout.vAbout();

                // show about dialog
                npAbout.pAbout.g_Form.ShowDialog(this);

            }

            private void mnuStatus_Click(object sender, System.EventArgs e)
            {
                // show status window
                npStatus.pStatus.Showform(uMain.VUi);
            }

            private void mnuDisplayVisualVideo_Click(object sender, System.EventArgs e)
            {
                // toggle display screening video
                nuTs.uTs.SetIni_ScreeningVideo(!nuTs.uTs.g_ScreeningVideo);
            }

            private void mnuDisplayViolationReview_Click(object sender, System.EventArgs e)
            {
                // toggle display of violations review
                nuTs.uTs.SetIni_ViolationReview(!nuTs.uTs.g_ViolationReview);
            }

            private void mnuScreeningHistory_Click(object sender, System.EventArgs e)
            {
                // show thermal stress screening history window
                npTsHist.pTsHist.Showform(uMain.VUi);
            }

            private void mnuShowHeightScale_Click(object sender, System.EventArgs e)
            {
                // toggle height scale
                nuTs.uTs.SetIni_ShowHeightScale(!nuTs.uTs.g_ShowHeightScale);
            }

            private void mnuScreeningSetup_Click(object sender, System.EventArgs e)
            {
                // show thermal stress setup window
                npTsSetup.pTsSetup.Showform(uMain.VUi);
            }

            private void mnuScreeningAdvSettings_Click(object sender, System.EventArgs e)
            {
                // show thermal stress advanced settings window
                npTsAdv.pTsAdv.Showform(uMain.VUi);
            }

            /// <summary>
            /// Context menu and toolbar handlers forward to the menu handlers with null sender and
            /// args, so each action has one implementation; those targets must not use their
            /// arguments.
            /// </summary>
            private void cmsOpenImage_Click(object sender, System.EventArgs e)
            {
                // change open image button
                mnuOpenImage_Click(null, null);
            }

            private void cmsSaveImge_Click(object sender, System.EventArgs e)
            {
                // change save image button
                mnuSaveImage_Click(null, null);
            }

            /// <summary>
            /// Starts thermal capture, turning camera communication on first when it is off.
            /// </summary>
            private void cmsQuickCapture_Click(object sender, System.EventArgs e)
            {
                // click quick capture button
                if (!nuImage.uImage.g_Capturing)
                {
                    if (!nuCom.uCom.g_ComOn)
                    {
                        // turn on com
                        nuCom.uCom.Set_CoreCom(true);
                    }
                    // Rechecked after the attempt because turning communication on can fail;
                    // capture starts only when communication is actually on.
                    if (nuCom.uCom.g_ComOn)
                    {
                        nuImage.uImage.Set_Capturing(nuImage.uImage.E_CaptureType.thermal, true, true, true);
                    }
                }
                else
                {
                    // show message indicating capturing is already on
                    nuUtility.uUtility.ShowInfoMessage("Images are already being captured.", "Quick Capture");
                }
            }

            private void cmsCamCom_Click(object sender, System.EventArgs e)
            {
                // change camera communication button
                btnCamCom_Click(null, null);
            }

            private void cmsThermalCapture_Click(object sender, System.EventArgs e)
            {
                // change thermal image capture button
                btnThermalCapture_Click(null, null);
            }

            private void cmsAutoScale_Click(object sender, System.EventArgs e)
            {
                // change slider auto button
                btnSliderAuto_Click(null, null);
            }

            private void cmsImageAvgEnable_Click(object sender, System.EventArgs e)
            {
                // change image averaging enable button
                btnImageAvgEnable_Click(null, null);
            }

            private void cmsPointer_Click(object sender, System.EventArgs e)
            {
                // click pointer button
                btnPointer_Click(null, null);
            }

            private void cmsLine_Click(object sender, System.EventArgs e)
            {
                // click line button
                btnLine_Click(null, null);
            }

            private void cmsRectangle_Click(object sender, System.EventArgs e)
            {
                // click rectangle button
                btnRectangle_Click(null, null);
            }

            private void cmsAutoScale2_Click(object sender, System.EventArgs e)
            {
                // click auto scale button
                btnSliderAuto_Click(null, null);
            }

            private void cmsOpenImage2_Click(object sender, System.EventArgs e)
            {
                // change open image 2 button
                mnuOpenImage_Click(null, null);
            }

            private void cmsOpenImageFolder2_Click(object sender, System.EventArgs e)
            {
                // change open image folder button
                mnuOpenImageFolder_Click(null, null);
            }

            private void cmsSaveImage2_Click(object sender, System.EventArgs e)
            {
                // change save image button
                mnuSaveImage_Click(null, null);
            }

            private void mnuNetwork_Click(object sender, System.EventArgs e)
            {
                // show network form
                npNetwork.pNetwork.Showform(uMain.VUi);
            }

            private void mnuPasswordProtection_Click(object sender, EventArgs e)
            {
                // show password change form
                npPassChange.pPassChange.Showform(uMain.VUi);
            }

            private void btnOpenImage_Click(object sender, System.EventArgs e)
            {
                // click open image
                mnuOpenImage_Click(null, null);
            }

            private void btnOpenImageFolder_Click(object sender, System.EventArgs e)
            {
                // click open image folder
                mnuOpenImageFolder_Click(null, null);
            }

            private void btnSaveImage_Click(object sender, System.EventArgs e)
            {
                // click save image
                mnuSaveImage_Click(null, null);
            }

            private void btnImageProcessing_Click(object sender, System.EventArgs e)
            {
                // click image processing
                mnuImageProcessing_Click(null, null);
            }

            private void btnImageHelp_Click(object sender, System.EventArgs e)
            {
                // capture image help
                Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "capture_image_file.html");
            }

            private void btnOpenSequence_Click(object sender, System.EventArgs e)
            {
                // click open sequence button
                mnuOpenSequence_Click(null, null);
            }

            private void btnSaveSequence_Click(object sender, System.EventArgs e)
            {
                // click save sequence button
                mnuSaveSequence_Click(null, null);
            }

            private void btnCreateSeqMovie_Click(object sender, System.EventArgs e)
            {
                // click export sequence movie button
                mnuExportSeqMovie_Click(null, null);
            }

            private void btnInst_Click(object sender, System.EventArgs e)
            {
                // click instrumentation button
                mnuInst_Click(null, null);
            }

            private void btnSeqRelays_Click(object sender, System.EventArgs e)
            {
                // click sequence relays button
                mnuSeqRelays_Click(null, null);
            }

            private void btnLineProfile_Click(object sender, System.EventArgs e)
            {
                // click line profile button
                mnuLineProfile_Click(null, null);
            }

            private void btnHistogram_Click(object sender, System.EventArgs e)
            {
                // click histogram button
                mnuHistogram_Click(null, null);
            }

            private void btn3DView_Click(object sender, System.EventArgs e)
            {
                // click 3D view button
                mnu3DView_Click(null, null);
            }

            private void btnStripChart_Click(object sender, System.EventArgs e)
            {
                // click strip chart button
                mnuStripChart_Click(null, null);
            }

            private void btnGraphsHelp_Click(object sender, System.EventArgs e)
            {
                // open help for graphs
                Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "graphs_line.html");
            }

            private void btnEmissSettings_Click(object sender, System.EventArgs e)
            {
                // click emissivity settings button
                mnuEmissSettings_Click(null, null);
            }

            private void btnEmissTables_Click(object sender, System.EventArgs e)
            {
                // click emissivity tables button
                mnuEmissTables_Click(null, null);
            }

            private void btnEmissHelp_Click(object sender, System.EventArgs e)
            {
                // open help for emissivity
                Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "emiss_settings.html");
            }

            private void btnOpenSettings_Click(object sender, System.EventArgs e)
            {
                // click open program settings button
                mnuOpenSettings_Click(null, null);
            }

            private void btnSaveSettings_Click(object sender, System.EventArgs e)
            {
                // click save program settings button
                mnuSaveSettings_Click(null, null);
            }

            private void btnProgramSetupHelp_Click(object sender, System.EventArgs e)
            {
                // open help for program settings
                Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "settings_program_settings.html");
            }

            private void btnUserPreferences_Click(object sender, System.EventArgs e)
            {
                // click user preferences button
                mnuUserPreferences_Click(null, null);
            }

            private void btnShortcuts_Click(object sender, System.EventArgs e)
            {
                // click user shortcuts button
                mnuShortcuts_Click(null, null);
            }

            private void btnLargeImageSize_Click(object sender, System.EventArgs e)
            {
                // click large image size button
                mnuLargeImageSize_Click(null, null);
            }

            private void btnShowMessages_Click(object sender, System.EventArgs e)
            {
                // click show messages button
                mnuShowMessages_Click(null, null);
            }

            private void btnShowMsgGeni_Click(object sender, System.EventArgs e)
            {
                // click show geni messages button
                mnuShowMsgGeni_Click(null, null);
            }

            private void btnHelp_Click(object sender, System.EventArgs e)
            {
                // click help contents button
                mnuHelpContents_Click(null, null);
            }

            private void btnDisplayVisualVideo_Click(object sender, System.EventArgs e)
            {
                // click screening video button
                mnuDisplayVisualVideo_Click(null, null);
            }

            private void btnShowViolationReview_Click(object sender, System.EventArgs e)
            {
                // click show violations button
                mnuDisplayViolationReview_Click(null, null);
            }

            private void btnScreeningHistory_Click(object sender, System.EventArgs e)
            {
                // click show screening history button
                mnuScreeningHistory_Click(null, null);
            }

            private void btnShowHeightScale_Click(object sender, System.EventArgs e)
            {
                // click show height scale button
                mnuShowHeightScale_Click(null, null);
            }

            private void btnScreeningSetup_Click(object sender, System.EventArgs e)
            {
                // click screening setup button
                mnuScreeningSetup_Click(null, null);
            }

            private void btnStage_Click(object sender, System.EventArgs e)
            {
                // click stage button
                mnuStage_Click(null, null);
            }

            private void btnThermalStage_Click(object sender, System.EventArgs e)
            {
                // click thermal stage control
                mnuThermalStage_Click(null, null);
            }

            private void btnPosBlocks_Click(object sender, System.EventArgs e)
            {
                // click position blocks button
                mnuPosBlocks_Click(null, null);
            }

            private void btnVideoCamera_Click(object sender, System.EventArgs e)
            {
                // click video camera button
                mnuVideoCamera_Click(null, null);
            }
            
            private void btnNotes_Click(object sender, System.EventArgs e)
            {
                // click notes button
                mnuNotes_Click(null, null);
            }

            private void btnLit_Click(object sender, System.EventArgs e)
            {
                // click lock-in thermography button
                mnuLit_Click(null, null);
            }

            private void btnTmc_Click(object sender, System.EventArgs e)
            {
                // click thermal model comparison button
                mnuTmc_Click(null, null);
            }

            private void btnOverlay_Click(object sender, System.EventArgs e)
            {
                // click overlay button
                mnuOverlay_Click(null, null);
            }

            private void btnImageMean_Click(object sender, System.EventArgs e)
            {
                // click image mean button
                mnuImageMean_Click(null, null);
            }

            private void btnZoomIn_Click(object sender, System.EventArgs e)
            {
                // click zoom in button
                nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.zoomIn);
            }

            private void btnZoomOut_Click(object sender, System.EventArgs e)
            {
                // click zoom out button
                nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.zoomOut);
            }

            private void btnZoomOutFull_Click(object sender, System.EventArgs e)
            {
                // click zoom out full button
                nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.zoomOutFull);
            }

            private void btnPan_Click(object sender, System.EventArgs e)
            {
                // click pan button
                nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.pan);
            }

            private void btnShowOverlay_Click(object sender, System.EventArgs e)
            {
                // click show overlay button
                nuDisplay.uDisplay.Set_Overlay(!nuDisplay.uDisplay.g_ShowOverlay);
            }

            private void btnThermalOverlay_Click(object sender, System.EventArgs e)
            {
                // create thermal image overlay
                npOverUi.pOverUi.CreateThermalOverlay();
            }

            /// <summary>
            /// Steps the maximum threshold slider by one step per wheel event, whatever the delta
            /// size: SmallChange with Ctrl held alone, LargeChange otherwise.
            /// </summary>
            private void trbOverlayMax_MouseWheel(object sender, MouseEventArgs e)
            {
                // event to indicate that the mouse wheel was rotated while the cursor passed over this control
                int wheelValue = 0;

                try
                {

                    // exit if no delta
                    if (e.Delta == 0) return;

                    // determine wheel value
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        wheelValue = trbOverlayMax.SmallChange;
                    }
                    else
                    {
                        wheelValue = trbOverlayMax.LargeChange;
                    }

                    // handle mouse wheel
                    if (e.Delta < 0)
                    {
                        // A step that would pass the limit is dropped instead of clamped; for
                        // example, with Minimum 0, LargeChange 5 and Value 3, scrolling down
                        // leaves the value at 3.
                        if (trbOverlayMax.Value >= trbOverlayMax.Minimum + wheelValue)
                            trbOverlayMax.Value = trbOverlayMax.Value - wheelValue; // counter clockwise rotation
                    }
                    else if (e.Delta > 0)
                    {
                        if (trbOverlayMax.Value <= trbOverlayMax.Maximum - wheelValue)
                            trbOverlayMax.Value = trbOverlayMax.Value + wheelValue; // clockwise rotation
                    }

                    ((HandledMouseEventArgs)e).Handled = true;

                }
                catch (System.Exception ex)
                {
                    // process unhandled exception
                    npException.pException.ProcessException(ex, true);
                }
            }

            /// <summary>
            /// Same stepping rules as the maximum slider, applied to the minimum threshold slider.
            /// </summary>
            private void trbOverlayMin_MouseWheel(object sender, MouseEventArgs e)
            {
                // event to indicate that the mouse wheel was rotated while the cursor passed over this control
                int wheelValue = 0;

                try
                {

                    // exit if no delta
                    if (e.Delta == 0) return;

                    // determine wheel value
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        wheelValue = trbOverlayMin.SmallChange;
                    }
                    else
                    {
                        wheelValue = trbOverlayMin.LargeChange;
                    }

                    // handle mouse wheel
                    if (e.Delta < 0)
                    {
                        // Steps that would cross a bound are skipped entirely, so the value can
                        // stop short of Minimum or Maximum.
                        if (trbOverlayMin.Value >= trbOverlayMin.Minimum + wheelValue)
                            trbOverlayMin.Value = trbOverlayMin.Value - wheelValue; // counter clockwise rotation
                    }
                    else if (e.Delta > 0)
                    {
                        if (trbOverlayMin.Value <= trbOverlayMin.Maximum - wheelValue)
                            trbOverlayMin.Value = trbOverlayMin.Value + wheelValue; // clockwise rotation
                    }

                    ((HandledMouseEventArgs)e).Handled = true;

                }
                catch (System.Exception ex)
                {
                    // process unhandled exception
                    npException.pException.ProcessException(ex, true);
                }
            }

            /// <summary>
            /// Raised by both the wheel and direct dragging; each change is passed straight to the
            /// display setting, and no check here keeps it above the minimum.
            /// </summary>
            private void trbOverlayMax_ValueChanged(object sender, System.EventArgs e)
            {
                // event to indicate that the overlay threshhold max value has changed

                try
                {
                    // set image overlay threshold max value
                    nuDisplay.uDisplay.SetIni_OverlayMax(trbOverlayMax.Value);
                }
                catch (System.Exception ex)
                {
                    // process unhandled exception
                    npException.pException.ProcessException(ex, true);
                }
            }

            /// <summary>
            /// No check here keeps the minimum at or below the maximum; any such rule is left to
            /// SetIni_OverlayMin.
            /// </summary>
            private void trbOverlayMin_ValueChanged(object sender, System.EventArgs e)
            {
                // event to indicate that the overlay threshold min value has changed

                try
                {
                    // set image overlay threshold min value
                    nuDisplay.uDisplay.SetIni_OverlayMin(trbOverlayMin.Value);
                }
                catch (System.Exception ex)
                {
                    // process unhandled exception
                    npException.pException.ProcessException(ex, true);
                }
            }

            private void btnPointer_Click(object sender, System.EventArgs e)
            {
                // click pointer button
                nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.pointer);
            }

            private void btnCursorTemp_Click(object sender, System.EventArgs e)
            {
                // click cursor temp button
                nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.cursorTemp);
            }

            private void btnRectFullScreen_Click(object sender, System.EventArgs e)
            {
                // click rect full screen button
                nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.rectFullScreen);
            }

            private void btnPoint_Click(object sender, System.EventArgs e)
            {
                // click + button
                nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.point);
            }

            private void btnLine_Click(object sender, System.EventArgs e)
            {
                // click line button
                nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.line);
            }

            private void btnRectangle_Click(object sender, System.EventArgs e)
            {
                // click rectangle button
                nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.rectangle);
            }

            private void btnEllipse_Click(object sender, System.EventArgs e)
            {
                // click ellipse button
                nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.ellipse);
            }

            private void btnPolyline_Click(object sender, System.EventArgs e)
            {
                // click polyline button
                nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.polyline);
            }

            private void btnPolygon_Click(object sender, System.EventArgs e)
            {
                // click polygon button
                nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.polygon);
            }

            /// <summary>
            /// Both checks come before the copy, so the count and the selected index are valid when
            /// CopyRegion runs; -1 means no selection.
            /// </summary>
            private void btnCopyRegion_Click(object sender, System.EventArgs e)
            {
                // click copy region button

                try
                {

                    // check for the region count, a region has not been selected
                    if (nuGraphics.uGraphics.g_NumRegions == 0)
                    {
                        nuUtility.uUtility.ShowInfoMessage("No regions exist.", "Copy Region");
                        return;
                    }
                    if (nuGraphics.uGraphics.g_RegSelected == -1)
                    {
                        nuUtility.uUtility.ShowInfoMessage("A regions has not been selected.", "Copy Region");
                        return;
                    }

                    // copy the selected region to the clipboard
                    nuGraphics.uGraphics.CopyRegion();

                    // switch to pointer tool to refresh properties toolbar
                    nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.pointer);

                }
                catch (Exception ex)
                {
                    // process unhandled exception
                    npException.pException.ProcessException(ex, true);
                }
            }

            /// <summary>
            /// Cut is copy then delete in that order, so the region is already on the clipboard
            /// before it is removed.
            /// </summary>
            private void btnCutRegion_Click(object sender, System.EventArgs e)
            {
                // click cut region button

                try
                {

                    // check for the region count, a region has not been selected
                    if (nuGraphics.uGraphics.g_NumRegions == 0)
                    {
                        nuUtility.uUtility.ShowInfoMessage("No regions exist.", "Cut Region");
                        return;
                    }
                    if (nuGraphics.uGraphics.g_RegSelected == -1)
                    {
                        nuUtility.uUtility.ShowInfoMessage("A regions has not been selected.", "Cut Region");
                        return;
                    }

                    // copy the selected region to the clipboard
                    nuGraphics.uGraphics.CopyRegion();

                    // delete the region
                    nuGraphics.uGraphics.DeleteRegion();

                    // switch to pointer tool to refresh properties toolbar
                    nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.pointer);

                }
                catch (Exception ex)
                {
                    // process unhandled exception
                    npException.pException.ProcessException(ex, true);
                }
            }

            /// <summary>
            /// Pasting needs an earlier copy or cut, and no region is added once the maximum count
            /// is reached.
            /// </summary>
            private void btnPasteRegion_Click(object sender, System.EventArgs e)
            {
                // click paste region button

                try
                {

                    // check for the copied region flag
                    if (!nuGraphics.uGraphics.g_RegHasBeenCopied)
                    {
                        nuUtility.uUtility.ShowInfoMessage("A region has not been copied or cut.", "Paste Region");
                        return;
                    }

                    // check for max regions exceeded
                    if (nuGraphics.uGraphics.CheckForMaxRegions()) return;

                    // paste region
                    nuGraphics.uGraphics.PasteRegion(false);

                    // switch to pointer tool to refresh properties toolbar
                    nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.pointer);

                }
                catch (Exception ex)
                {
                    // process unhandled exception
                    npException.pException.ProcessException(ex, true);
                }
            }

            /// <summary>
            /// Deletes only the selected region; both guards have to pass first because
            /// DeleteRegion is given no index.
            /// </summary>
            private void btnDeleteRegion_Click(object sender, System.EventArgs e)
            {
                // click delete region button

                try
                {

                    // check for the region count, a region has not been selected
                    if (nuGraphics.uGraphics.g_NumRegions == 0)
                    {
                        nuUtility.uUtility.ShowInfoMessage("No regions exist.", "Delete Region");
                        return;
                    }
                    if (nuGraphics.uGraphics.g_RegSelected == -1)
                    {
                        nuUtility.uUtility.ShowInfoMessage("A regions has not been selected.", "Delete Region");
                        return;
                    }

                    // delete the region
                    nuGraphics.uGraphics.DeleteRegion();

                    // switch to pointer tool to refresh properties toolbar
                    nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.pointer);

                }
                catch (Exception ex)
                {
                    // process unhandled exception
                    npException.pException.ProcessException(ex, true);
                }
            }

        }

    }

}
