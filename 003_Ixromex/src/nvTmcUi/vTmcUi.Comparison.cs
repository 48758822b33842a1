/*
 * Checks a recorded thermal test against a stored model and keeps the form's status labels and
 * image player in step with that result. performComparison builds high and low limit images for
 * each frame from the model's limit lists and subtracts the test's first frame from every frame.
 * It then keeps only the amount each pixel lies outside those limits and stores one result image
 * per frame in list_MilResultsF32. setModelComparisonSettings records the settings used for the
 * run, so UpdateStatusMessages can later tell when the model or the results are out of date.
 * SetTmcSequence fills the shared uSeq player from whichever tab is selected. The form owns the
 * MIL buffers in its lists and frees them in the clear helpers before refilling.
 */
using Matrox.MatroxImagingLibrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixromex.npException;
using Ixromex.npInstUi;
using Ixromex.npPosBlocks;
using Ixromex.npProgress;
using Ixromex.npRegSettings;
using Ixromex.npRelay;
using Ixromex.npTmcModel;
using Ixromex.npTmcNotes;
using Ixromex.npTmcOverheat;
using Ixromex.npTmcTime;
using Ixromex.npTmcUi;
using Ixromex.nuCal;
using Ixromex.nuGraphics;
using Ixromex.nuImage;
using Ixromex.nuMil;
using Ixromex.nuPalette;
using Ixromex.nuSeq;

namespace Ixromex.nvTmcUi
{
    //============================================================================================================================ vTmcUi Class
    partial class vTmcUi : Form
    {

        #region "Public Subroutines"


        //======================================================================================== Win Functions

        public void UpdateStatusMessages()
        {

        // modelGroupRows stays 0 when the data connection is closed, which sends the method to the
        // plain "OK" branch below.
        int modelGroupRows, expectedImageCount;
        MIL_INT userByte = 0;

            try
            {
                // this boolean is set after reloading all projects
                if (pTmcUi.g_BypassStatusUpdates) { return; }

                // The model is expected to hold one image per analysis step plus the starting
                // frame. For example, 10 Hz over a 5 s test gives 10 * 5 + 1 = 51 images.
                expectedImageCount = Convert.ToInt32(pTmcUi.g_AnalysisRateHz * pTmcTime.g_TestTimeSec + 1);

                // Without a project every status label is blanked and the fail-site label is reset
                // to its bare caption, so nothing from a previous project is left on screen.
                if (!p_ProjectExists)
                {
                    lblResultsIDStatus.Text = "";

                    lblModelStatus.Text = "";

                    lblTestResultsStatus.Text = "";
                    lblFailSiteMessage.Text = "";

                    lblTestResults.Text = "";
                    lblTestResultsFailSiteNum.Text = "Image Fail Sites:";

                    return;
                }


                //================= test results status ID

                if (lblTestResultsID.Text != p_TestID)
                {
                    // lblTestResultsID shows the ID of the test the results were computed for, and
                    // p_TestID is the test now loaded. A mismatch means the shown results belong
                    // to another test.
                    lblResultsIDStatus.Text = "This test is no longer loaded.";
                }
                else
                {
                    lblResultsIDStatus.Text = "";
                }


                //================= model status
                if (p_DataConnection.State == ConnectionState.Open)
                {
                    modelGroupRows = p_DataSet.Tables["ModelGroupFill"].Rows.Count;
                }
                else
                {
                    modelGroupRows = 0;
                }

                // Model and result staleness is judged only when the model group has rows. An
                // empty or unreadable group falls through to "OK" with no results message.
                if (modelGroupRows > 0)
                {

                    // The checks run in priority order, and only the first reason that matches is
                    // shown. A group change hides a size change, and so on down to the creation
                    // problem flag.
                    if (p_ModelGroupChanged)
                    {
                        lblModelStatus.ForeColor = Color.Firebrick;
                        lblModelStatus.Text = "The model group has changed and the model should be recreated.";
                    }
                    else if (pTmcModel.g_GroupSize != p_ModelGroupSize)
                    {
                        lblModelStatus.ForeColor = Color.Firebrick;
                        lblModelStatus.Text = "The model group size has changed and the model should be recreated.";
                    }
                    else if (pTmcModel.g_SpatialTolerance != p_ModelSpatialTolerance)
                    {
                        lblModelStatus.ForeColor = Color.Firebrick;
                        lblModelStatus.Text = "The Spatial Tolerance has changed and the model should be recreated.";

                    }
                    else if (list_MilLoLimModelF32.Count != expectedImageCount || list_MilHiLimModelF32.Count != expectedImageCount)
                    {
                        lblModelStatus.ForeColor = Color.Firebrick;
                        lblModelStatus.Text = "The number of images in the model is incorrect and the model should be recreated.";
                    }
                    else if (p_ModelCreationProblem)
                    {
                        lblModelStatus.ForeColor = Color.Firebrick;
                        lblModelStatus.Text = "The model has not been created properly and needs to be recreated.";
                    }
                    else
                    {
                        lblModelStatus.ForeColor = SystemColors.ControlText;
                        lblModelStatus.Text = "OK";
                    }


                    //================= test results status
                    if (list_MilResultsF32.Count > 0)
                    {
                        // These checks compare the current pTmcModel settings with the values
                        // snapshotted by setModelComparisonSettings when the comparison ran.
                        // Sensitivity is checked only for a small-group model and standard
                        // deviation only for a large-group one.
                        if (p_ModelGroupChanged)
                        {
                            lblTestResultsStatus.Text = "The model group has changed and the test should be recompared to the model.";
                        }
                        else if (pTmcModel.g_GroupSize != p_ModelGroupSize)
                        {
                            lblTestResultsStatus.Text = "The model group size has changed and the test should be recompared to the model.";
                        }
                        else if (p_ModelGroupSize == pTmcModel.E_GroupSize.smallGroup && pTmcModel.g_SmallGroupSensitivity != p_ComparisonSmallGroupSensitivity)
                        {
                            lblTestResultsStatus.Text = "The Small Group Sensitivity has changed and the test should be recompared to the model.";
                        }
                        else if (p_ModelGroupSize == pTmcModel.E_GroupSize.largeGroup && pTmcModel.g_LargeGroupStandardDev != p_ComparisonLargeGroupStandardDev)
                        {
                            lblTestResultsStatus.Text = "The Large Group Standard Deviation has changed and the test should be recompared to the model.";
                        }
                        else if (pTmcModel.g_SpatialTolerance != p_ModelSpatialTolerance)
                        {
                            lblTestResultsStatus.Text = "The Spatial Tolerance has changed and the test should be recompared to the model.";
                        }
                        else if (pTmcModel.g_NoiseLevel != p_ComparisonNoiseLevel)
                        {
                            lblTestResultsStatus.Text = "The Image Noise Level has changed and the test should be recompared to the model.";
                        }
                        else if (pTmcModel.g_FailSiteRadius != p_ComparisonFailSiteRadius)
                        {
                            lblTestResultsStatus.Text = "The Fail Site Radius has changed and the test should be recompared to the model.";
                        }
                        else
                        {
                            lblTestResultsStatus.Text = "";

                        }


                    }

                }
                else
                {
                    lblModelStatus.ForeColor = SystemColors.ControlText;
                    lblModelStatus.Text = "OK";
                    lblTestResultsStatus.Text = "";
                }



                // The PASS/FAIL block depends only on whether result images exist, not on the
                // model-group row count, so it is refreshed even when the model section was
                // skipped.
                if (list_MilResultsF32.Count == 0)
                {
                    lblTestResults.Text = "";
                    lblTestResultsFailSiteNum.Text = "Image Fail Sites:";
                }
                else
                {
                    // p_ComparisonPassed is set by performComparison from the accumulated particle
                    // count.
                    if (p_ComparisonPassed)
                    {
                        lblTestResults.ForeColor = Color.LightGreen;
                        lblTestResults.Text = "PASS";
                    }
                    else
                    {
                        lblTestResults.ForeColor = Color.Red;
                        lblTestResults.Text = "FAIL";
                    }


                    // With no blob result buffer allocated the fail-site count is shown as 0
                    // rather than being queried.
                    if (g_milBlobResult != MIL.M_NULL)
                    {
                        // M_NUMBER asks the blob result for the number of blobs it holds, returned
                        // as a MIL_INT into userByte.
                        MIL.MblobGetResult(g_milBlobResult, MIL.M_DEFAULT, MIL.M_NUMBER + MIL.M_TYPE_MIL_INT, ref userByte);
                    }
                    else
                    {
                        userByte = 0;
                    }

                    lblTestResultsFailSiteNum.Text = "Image Fail Sites: " + userByte;

                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }



        }



        #region "UI Events"

        // to show the requested form


        private void tabTmc_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The tab is resized before the sequence is reloaded. The current image index is
            // passed on, so the player stays on the same frame when the new sequence is long
            // enough.
            resizeSelectedTab();
            SetTmcSequence(uSeq.g_ImageIndex);

        }


        /// <summary>
        /// Reloads the shared uSeq image list from the data behind the selected tab, shows its
        /// first image in the reference buffer, and sets the slider to newSeqIndex_ clamped to the
        /// new list length.
        /// </summary>
        public void SetTmcSequence(int newSeqIndex_)
        {

            int i, selectedRow;
            bool skipCopy = false;

            try
            {
                // Every image-bearing case clears uSeq before adding images. The default case does
                // not clear it, so any previous sequence stays and is shown again.
                switch ((pTmcUi.E_TmcUiTab)tabTmc.SelectedIndex)
                {


                    case pTmcUi.E_TmcUiTab.testHistory:

                        DataGridViewScrollbarsBugFix(dgvTestHistory);

                        // erase all the user sequence images
                        uSeq.ClearList();
                        // The history tab's images are loaded only when a row is selected. The
                        // whole list_MilTestU16 is added, not a per-row sublist.
                        if (list_MilTestU16.Count > 0 && dgvTestHistory.SelectedRows.Count > 0)
                        {
                            for (i = 0; i < list_MilTestU16.Count; i++)
                            {
                                uSeq.AddImage(list_MilTestU16[i]);
                            }


                        }
                        break;
                    // Results are loaded whenever any exist, with no row selection needed. This is
                    // what lets performComparison show each new result frame as it is produced.
                    case pTmcUi.E_TmcUiTab.testResults:

                        DataGridViewScrollbarsBugFix(dgvTestResultsFaultSearch);

                        // erase all the user sequence images
                        uSeq.ClearList();
                        if (list_MilResultsF32.Count > 0)
                        {
                            for (i = 0; i < list_MilResultsF32.Count; i++)
                            {
                                uSeq.AddImage(list_MilResultsF32[i]);
                            }

                        }
                        break;
                    case pTmcUi.E_TmcUiTab.modelGroup:

                        DataGridViewScrollbarsBugFix(dgvModelGroup);

                        // erase all the user sequence images
                        uSeq.ClearList();
                        if (list_MilModelGroupU16.Count > 0 && dgvModelGroup.SelectedRows.Count > 0)
                        {

                            // list_MilModelGroupU16 holds one image sequence per grid row, so the
                            // first selected row picks which member of the model group is played.
                            selectedRow = dgvModelGroup.SelectedRows[0].Index;

                            for (i = 0; i < list_MilModelGroupU16[selectedRow].Count(); i++)
                            {
                                uSeq.AddImage(list_MilModelGroupU16[selectedRow][i]);
                            }

                        }
                        break;

                    case pTmcUi.E_TmcUiTab.faultGroup:

                        DataGridViewScrollbarsBugFix(dgvFaultGroup);

                        //erase all the user sequence images
                        uSeq.ClearList();
                        if (list_MilFaultGroupU16.Count > 0 && dgvFaultGroup.SelectedRows.Count > 0)
                        {
                            for (i = 0; i < list_MilFaultGroupU16.Count; i++)
                            {
                                uSeq.AddImage(list_MilFaultGroupU16[i]);

                            }
                        }
                        break;

                    // Returning here also skips the palette update at the end of the method.
                    case pTmcUi.E_TmcUiTab.history:

                        // don't show an image
                        return;

                    // The new-test tab keeps the reference buffer and slider as they are, but
                    // still refreshes the palette below.
                    case pTmcUi.E_TmcUiTab.newTest:

                        // don't show an image
                        skipCopy = true;

                        break;

                    default:
                        break;
                }

                if (!skipCopy)
                {
                    // copy the first image of the sequence to the reference buffer
                    if (uSeq.List_milSeqU16.Count > 0)
                    {
                        // Only the first frame is copied. Later frames are reached through
                        // uSeq.g_ImageIndex and the slider.
                        MIL.MbufCopy(uSeq.List_milSeqU16[0], uImage.g_milRefU16);

                    }
                    else
                    {

                        // With nothing to show, both the absolute and reference buffers are filled
                        // with the zero-offset value g_16Bit0. The displayed image is reprocessed
                        // only when no capture is running, which would otherwise redraw it anyway.
                        MIL.MbufClear(uImage.g_milAbsU16, uCal.g_16Bit0);
                        MIL.MbufClear(uImage.g_milRefU16, uCal.g_16Bit0);
                        if (!uImage.g_Capturing)
                        {
                            uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
                        }
                    }

                    // set the new index for the selected sequence
                    uSeq.g_ImageIndex = newSeqIndex_;

                    // ensure the new index is correct
                    if (uSeq.List_milSeqU16.Count > 0)
                    {
                        // Clamping example: an index of 60 on a 51-image list becomes 50, and an
                        // empty list gives -1, which Set_SeqSlider receives as the no-image index.
                        if (uSeq.g_ImageIndex >= uSeq.List_milSeqU16.Count)
                        {
                            uSeq.g_ImageIndex = uSeq.List_milSeqU16.Count - 1;
                        }

                    }
                    else
                    {
                        uSeq.g_ImageIndex = -1;
                    }

                    // set the sequence slider
                    uSeq.Set_SeqSlider(false, uSeq.g_ImageIndex);
                }

                // update the image palette
                uPalette.DrawCurrentSliderPositions();
                // The palette limits are redrawn after the sequence changes, because the new
                // reference image can change the displayed range.
                uPalette.UpdateDefaultMaxMinLabels();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }


        }


        public void DataGridViewScrollbarsBugFix(DataGridView dgv_)
        {
            // This fixes a bug found in Windows 10 if the left scrollbar is used it draws over the top but the cells are still viewable on the data gridview row headers

            dgv_.ScrollBars = ScrollBars.None;
            // Switching the scrollbars off and then back on makes the grid lay out its scrollbars
            // again. Setting Both alone when it is already Both would change nothing.
            dgv_.ScrollBars = ScrollBars.Both;
        }




        private void mnuTestTime_Click(object sender, EventArgs e)
        {


            pTmcTime.Showform(uMain.VUi);

        }

        /// <summary>
        /// Each toolbar button forwards to its menu handler with null sender and arguments, so
        /// those handlers must not use either parameter.
        /// </summary>
        private void btnTestTime_Click(object sender, EventArgs e)
        {
            mnuTestTime_Click(null, null);

        }


        private void mnuInst_Click(object sender, EventArgs e)
        {


            pInstUi.Showform(uMain.VUi);

        }

        private void btnInst_Click(object sender, EventArgs e)
        {
            mnuInst_Click(null, null);

        }

        private void mnuTmcRelays_Click(object sender, EventArgs e)
        {

            pRelay.Showform(pRelay.E_TestType.tmc, this);

        }

        private void btnTmcRelays_Click(object sender, EventArgs e)
        {
            mnuTmcRelays_Click(null, null);

        }

        private void mnuPosBlocks_Click(object sender, EventArgs e)
        {

            pPosBlocks.Showform(uMain.VUi);

        }

        private void btnPosBlocks_Click(object sender, EventArgs e)
        {
            mnuPosBlocks_Click(null, null);

        }

        private void mnuOverheatProtection_Click(object sender, EventArgs e)
        {

            pTmcOverheat.Showform(uMain.VUi);

        }

        private void btnOverheatProtection_Click(object sender, EventArgs e)
        {
            mnuOverheatProtection_Click(null, null);

        }

        private void mnuModelSettings_Click(object sender, EventArgs e)
        {


            pTmcModel.Showform(uMain.VUi);

        }

        private void btnModelSettings_Click(object sender, EventArgs e)
        {
            mnuModelSettings_Click(null, null);
        }


        private void mnuTestNotes_Click(object sender, EventArgs e)
        {


            pTmcNotes.Showform(uMain.VUi);

        }

        private void btnProjectNotes_Click(object sender, EventArgs e)
        {
            mnuTestNotes_Click(null, null);

        }

        private void mnuTestHistory_Click(object sender, EventArgs e)
        {
            npTmcHistory.pTmcHistory.Showform(uMain.VUi);
        }





        //========================================================================================

        private void initializeComparison()
        {

            try
            {

                // Regions are numbered from 1 here, while the result arrays are 0-based. Every
                // region starts as pass and is flagged as changed so its display is redrawn.
                for (int i = 1; i <= uGraphics.g_NumRegions; i++)
                {
                    pRegSettings.g_TestResult[i - 1] = pRegSettings.E_StatResult.pass;
                    pRegSettings.g_StatResultChanged[i - 1] = true;
                 }

                // Only an off subtract mode is switched on. Any other mode is left as it is.
                if (uImage.g_SubMode == uImage.E_SubtractMode.off)
                {
                    uImage.Set_SubtractMode(uImage.E_SubtractMode.on);
                }
                
                
                
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }

        }

        #endregion

        //========================================================================================

        private void performComparison(string id_, List<MIL_ID> list_milSeqToAnalyzeU16_, e_TestType testType_, ref bool McCancelled_)
        {

            int i;
            // milTestU16 becomes a copy of the test's first frame. Every later frame is compared
            // as a difference from it, so frame 0 itself yields a zero difference.
            MIL_ID milTestU16 = MIL.M_NULL;
            MIL_ID milTestF32 = MIL.M_NULL;
            MIL_ID milTmc500 = MIL.M_NULL;
            MIL_ID milLowLim = MIL.M_NULL;
            MIL_ID milHighLim = MIL.M_NULL;

            // The number of frames compared is the smaller of the test length and the high-limit
            // model length. A 60-frame test against a 51-image model compares 51 frames.
            int numTMcImages = 0;
            bool cancel = false;
            int comparisonResult = 0;


            try
            {

                // create the TMC image buffer
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref milTmc500);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref milTestF32);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref milLowLim);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref milHighLim);

                // if this is a stored project, make the test result tab visible
                if (pTmcUi.g_FLoaded)
                {
                    // Selecting the results tab here makes the SetTmcSequence calls in the loop
                    // play list_MilResultsF32 as it grows.
                    tabTmc.SelectedIndex = Convert.ToInt32(pTmcUi.E_TmcUiTab.testResults);
                }

                // always clear the image lists

                clearTestResultsList();

                // clone the first sequence image to an unsigned buffer
                MIL.MbufClone(list_milSeqToAnalyzeU16_[0], MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_COPY_SOURCE_DATA, ref milTestU16);

                // clear the reference buffer
                MIL.MbufClear(uImage.g_milRefU16, uCal.g_16Bit0);

                // Subtract mode is forced on for any value other than on, matching what
                // initializeComparison does for off.
                switch (uImage.g_SubMode)
                {

                    case uImage.E_SubtractMode.on:
                        break;
                    case uImage.E_SubtractMode.off:
                    default:
                        // turn subtract mode on
                        uImage.Set_SubtractMode(uImage.E_SubtractMode.on);
                        break;
                }

                // count the number of images in the sequence
                numTMcImages = list_milSeqToAnalyzeU16_.Count;

                // check if the model size is smaller
                if (list_MilHiLimModelF32.Count < list_milSeqToAnalyzeU16_.Count)
                {
                    // Only the high-limit model count is used for this minimum. The loop also
                    // indexes list_MilLoLimModelF32 by the same i.
                    numTMcImages = list_MilHiLimModelF32.Count;
                }


                // configure progress form
                pProgress.ShowformInvoke("Conducting Thermal Model Comparison", true, false, 0, numTMcImages, 0);
                // The progress message first shows the test ID and is then replaced by a per-frame
                // message inside the loop.
                pProgress.SetMessageInvoke(id_);

                //initialize variables
                clearHighAndLowLimits();


                // loop through measured images to compare to a model

                for (i = 0; i < numTMcImages; i++)
                {

                    // Each pass allocates fresh U16 limit buffers at index i and fills them from
                    // the model. It then computes frame − first frame + g_16Bit0 and keeps only
                    // the excess above the high limit plus the shortfall below the low limit,
                    // re-offset by g_16Bit0. For example, with offset O, limits O+150 and O−150,
                    // and a difference of +200: excess = 50, shortfall = min(350, 0) = 0, so the
                    // result is O+50. A pixel inside its limits comes out as exactly O. Results
                    // are clamped to 0..65535.
                    pProgress.SetValueInvoke(i);

                    // The frame number in the message is 0-based, matching the result list index.
                    pProgress.SetMessageInvoke("comparing image #" + i);

                    //add new high and low limits setup 

                    addNewHighAndLowLimitsImage();

                    // calculate the temperature differential limit of the image
                    switch (p_ModelGroupSize)
                    {

                        // Small group: delta = |(model − g_16Bit0) × 10 × (10 − sensitivity) /
                        // 100|, raised to at least noise × g_16BitResolution. For example, a model
                        // pixel 100 above the offset with sensitivity 7 gives 100 × 0.3 = 30. If
                        // the noise floor is 50, delta becomes 50. Sensitivity 10 makes the factor
                        // 0, so only the noise floor is left.
                        case pTmcModel.E_GroupSize.smallGroup:

                            //high limit

                            // subtract to find the delta
                            MIL.MimArith(list_MilHiLimModelF32[i], uCal.g_16Bit0, milTmc500, MIL.M_SUB_CONST + MIL.M_SATURATION + MIL.M_FLOAT_PROC);

                            // multiply by the sensitivity
                            MIL.MimArith(milTmc500, (10 * (10 - pTmcModel.g_SmallGroupSensitivity) / 100f), milTmc500, MIL.M_MULT_CONST + MIL.M_SATURATION + MIL.M_FLOAT_PROC);

                            // take the absolute value
                            MIL.MimArith(milTmc500, MIL.M_NULL, milTmc500, MIL.M_ABS);

                            // use the noise level as the minimum delta
                            MIL.MimArith(milTmc500, pTmcModel.g_NoiseLevel * uCal.g_16BitResolution, milTmc500, MIL.M_MAX_CONST);

                            // add this delta to the original image to make the new high limit

                            MIL.MimArith(list_MilHiLimModelF32[i], milTmc500, list_MilHiLimModelU16[i], MIL.M_ADD + MIL.M_SATURATION);



                            //low limit

                            // subtract to find the delta
                            MIL.MimArith(list_MilLoLimModelF32[i], uCal.g_16Bit0, milTmc500, MIL.M_SUB_CONST + MIL.M_SATURATION + MIL.M_FLOAT_PROC);

                            // multiply by the sensitivity
                            MIL.MimArith(milTmc500, (10 * (10 - pTmcModel.g_SmallGroupSensitivity) / 100f), milTmc500, MIL.M_MULT_CONST + MIL.M_SATURATION + MIL.M_FLOAT_PROC);

                            // take the absolute value
                            MIL.MimArith(milTmc500, MIL.M_NULL, milTmc500, MIL.M_ABS);

                            // use the noise level as the minimum delta
                            MIL.MimArith(milTmc500, pTmcModel.g_NoiseLevel * uCal.g_16BitResolution, milTmc500, MIL.M_MAX_CONST);

                            // subtract this delta from the original image to make the new low limit
                            MIL.MimArith(list_MilLoLimModelF32[i], milTmc500, list_MilLoLimModelU16[i], MIL.M_SUB + MIL.M_SATURATION);



                            break;
                        // Large group: delta = high-limit model × standard deviation, raised to
                        // the noise floor. Both limits are then built from the low-limit model
                        // image, as low + delta and low − delta. The limit buffers are 16-bit
                        // unsigned, so the saturating add and subtract clip at 65535 and 0.
                        case pTmcModel.E_GroupSize.largeGroup:
                        default:

                            //high limit

                            // multiply by the standard deviation
                            MIL.MimArith(list_MilHiLimModelF32[i], pTmcModel.g_LargeGroupStandardDev, milTmc500, MIL.M_MULT_CONST + MIL.M_SATURATION + MIL.M_FLOAT_PROC);

                            // use the noise level as the minimum delta
                            MIL.MimArith(milTmc500, pTmcModel.g_NoiseLevel * uCal.g_16BitResolution, milTmc500, MIL.M_MAX_CONST);

                            // add this delta to the original image to make the new high limit
                            MIL.MimArith(list_MilLoLimModelF32[i], milTmc500, list_MilHiLimModelU16[i], MIL.M_ADD + MIL.M_SATURATION);


                            //low limit

                            // subtract this delta from the original image to make the new low limit
                            MIL.MimArith(list_MilLoLimModelF32[i], milTmc500, list_MilLoLimModelU16[i], MIL.M_SUB + MIL.M_SATURATION);


                            break;
                    }


                    // copy the test sequence into the float buffer
                    MIL.MbufCopy(list_milSeqToAnalyzeU16_[i], milTestF32);

                    // subtract the old absolute
                    MIL.MimArith(milTestF32, milTestU16, milTmc500, MIL.M_SUB + MIL.M_SATURATION);

                    // remove negative offset
                    MIL.MimArith(milTmc500, uCal.g_16Bit0, milTmc500, MIL.M_ADD_CONST + MIL.M_SATURATION + MIL.M_FLOAT_PROC);

                    // Limits comparison
                    // find deviations higher than the model high limit
                    MIL.MimArith(milTmc500, list_MilHiLimModelU16[i], milLowLim, MIL.M_SUB + MIL.M_SATURATION);

                    // remove any negative deviations
                    MIL.MimArith(milLowLim, 0.0, milLowLim, MIL.M_MAX_CONST);


                    // find deviations lower than the model low limit
                    MIL.MimArith(milTmc500, list_MilLoLimModelU16[i], milHighLim, MIL.M_SUB + MIL.M_SATURATION);

                    // remove any positive deviations
                    MIL.MimArith(milHighLim, 0.0, milHighLim, MIL.M_MIN_CONST);

                    // combine the too high and too low buffers
                    MIL.MimArith(milLowLim, milHighLim, milTmc500, MIL.M_ADD + MIL.M_SATURATION);

                    // add the offset back in
                    MIL.MimArith(milTmc500, uCal.g_16Bit0, milTmc500, MIL.M_ADD_CONST + MIL.M_SATURATION + MIL.M_FLOAT_PROC);

                    // remove any negative values
                    MIL.MimArith(milTmc500, 0.0, milTmc500, MIL.M_MAX_CONST);

                    // limit to the 16 bit maximum
                    MIL.MimArith(milTmc500, 65535.0, milTmc500, MIL.M_MIN_CONST);

                    // check for abort command
                    if (cancel)
                        break;


                    // add the non-cleared image to the save list
                    addResultsSeqImage(milTmc500);

                    // update the main display (Sequence List dialog)
                    if (pTmcUi.g_FLoaded)
                    {
                        // Once the tab was switched to results, this reloads uSeq from
                        // list_MilResultsF32 and moves the slider to the frame just added.
                        SetTmcSequence(i);

                    }




                    // The count in List_ParticleSeverity is added after each frame, and any
                    // nonzero total makes the run a FAIL.
                    comparisonResult += List_ParticleSeverity.Count;

                    // DoEvents lets the progress form's cancel button and the display updates be
                    // processed during the loop. It also lets other UI events run before the next
                    // frame.
                    System.Windows.Forms.Application.DoEvents();

                    // check if the user has canceled
                    if (pProgress.g_OperationWasCanceled)
                    {
                        // The shared cancel flag is reset here so the next progress operation does
                        // not start out cancelled.
                        pProgress.g_OperationWasCanceled = false;
                        cancel = true;
                        break;
                    }

                } // for images

                // The pass/fail label and p_ComparisonPassed are set only when g_FLoaded is true.
                // Otherwise p_ComparisonPassed keeps its previous value.
                if (pTmcUi.g_FLoaded)
                {
                    if (comparisonResult > 0)
                    {
                        lblTestResults.ForeColor = Color.Firebrick;
                        lblTestResults.Text = "FAIL";
                        p_ComparisonPassed = false;
                    }
                    else
                    {
                        lblTestResults.ForeColor = Color.LightGreen;
                        lblTestResults.Text = "PASS";
                        p_ComparisonPassed = true;
                    }
                }


                // update the comparison limits
                setModelComparisonSettings();
                // Setting RowCount to 0 empties the fault-search grid so it no longer shows rows
                // from an earlier comparison.
                if (pTmcUi.g_FLoaded)
                {
                    dgvTestResultsFaultSearch.RowCount = 0;
                }


                // The finally block below still runs after this return, closing the progress form
                // and freeing the working buffers.
                return;
            }


            catch (Exception ex)
            {
                // After an exception the finally block still reports the cancel state and frees
                // the working buffers. Result and limit images made before the failure stay in
                // their lists.
                pException.ProcessException(ex);


            }
            finally
            {
                
                // close the progress dialog
                pProgress.CloseformInvoke();

                // save the result
                McCancelled_ = cancel;

                // Only the five local working buffers are freed. The U16 limit images and the
                // result clones belong to the form's lists and are freed by clearHighAndLowLimits
                // and clearTestResultsList.
                if (milHighLim != MIL.M_NULL)
                {
                    MIL.MbufFree(milHighLim);
                }

                if (milLowLim != MIL.M_NULL)
                {
                    MIL.MbufFree(milLowLim);
                }

                if (milTmc500 != MIL.M_NULL)
                {
                    MIL.MbufFree(milTmc500);
                }


                if (milTestF32 != MIL.M_NULL)
                {
                    MIL.MbufFree(milTestF32);

                }

                if (milTestU16 != MIL.M_NULL)
                {
                    MIL.MbufFree(milTestU16);
                }
            }



        }


        /// <summary>
        /// Snapshots the settings used by the last comparison for UpdateStatusMessages to compare
        /// against. Group size and spatial tolerance are not captured here; they are checked
        /// against p_ModelGroupSize and p_ModelSpatialTolerance instead.
        /// </summary>
        private void setModelComparisonSettings()
        {
            p_ComparisonSmallGroupSensitivity = pTmcModel.g_SmallGroupSensitivity;
            p_ComparisonLargeGroupStandardDev = pTmcModel.g_LargeGroupStandardDev;
            p_ComparisonNoiseLevel = pTmcModel.g_NoiseLevel;
            p_ComparisonFailSiteRadius = pTmcModel.g_FailSiteRadius;

        }

        private void clearTestResultsList()
        {
            int i;

            try
            {
                // Each freed entry is set to M_NULL before the list is cleared. If a free throws
                // partway through, a later call skips the buffers already freed instead of freeing
                // them again.
                for (i = 0; i < list_MilResultsF32.Count; ++i)
                {
                    if (list_MilResultsF32[i] != MIL.M_NULL)
                    {
                        MIL.MbufFree(list_MilResultsF32[i]);
                        list_MilResultsF32[i] = MIL.M_NULL;
                    }
                }
                list_MilResultsF32.Clear();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);


            }

        }


        // need to add an image to the list to be cleared due to errors
        private void addResultsSeqImage(MIL_ID milF32_)
        {
            MIL_ID milTmpF32 = MIL.M_NULL;

            try
            {
                // A clone is stored because the caller reuses its buffer for the next frame and
                // frees it when the comparison ends.
                MIL.MbufClone(milF32_, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_COPY_SOURCE_DATA, ref milTmpF32);

                list_MilResultsF32.Add(milTmpF32);

            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);


            }


        }


        // need to clear all the high and low limit values before a new comparison
        private void clearHighAndLowLimits()
        {
            int i;


            try
            {

                // Both limit lists are emptied before a run, and addNewHighAndLowLimitsImage
                // refills them one entry per frame. This keeps index i in step with the loop in
                // performComparison.
                for (i = 0; i < list_MilHiLimModelU16.Count; ++i)
                {
                    if (list_MilHiLimModelU16[i] != MIL.M_NULL)
                    {
                        MIL.MbufFree(list_MilHiLimModelU16[i]);
                        list_MilHiLimModelU16[i] = MIL.M_NULL;
                    }
                }
                list_MilHiLimModelU16.Clear();

                for (i = 0; i < list_MilLoLimModelU16.Count; ++i)
                {
                    if (list_MilLoLimModelU16[i] != MIL.M_NULL)
                    {
                        MIL.MbufFree(list_MilLoLimModelU16[i]);
                        list_MilLoLimModelU16[i] = MIL.M_NULL;
                    }
                }
                list_MilLoLimModelU16.Clear();

            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);


            }

        }


        // need to add an image to the limits list for each image in a sequence for each comparison
        private void addNewHighAndLowLimitsImage()
        {

            MIL_ID milHighTempU16 = MIL.M_NULL;
            MIL_ID milLowTempU16 = MIL.M_NULL;

            try
            {

                // The limits are stored as 16-bit unsigned images, so the saturating arithmetic
                // that writes them clips values to 0..65535.
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref milHighTempU16);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref milLowTempU16);

                // Both buffers are added only after both allocations succeed, so the high and low
                // lists stay the same length.
                list_MilHiLimModelU16.Add(milHighTempU16);
                list_MilLoLimModelU16.Add(milLowTempU16);


            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);

            }


        }


        #endregion




    } // vTmcUi class
}
