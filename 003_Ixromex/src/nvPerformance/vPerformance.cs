/*
 * Drives a tool window of on/off switches and readouts for performance measurements held in the
 * shared static state of pPerformance. Every checkbox in the layout has AutoCheck turned off, so a
 * click does not change the box by itself. Instead, each Click handler flips the matching
 * pPerformance flag and then copies the flag back into Checked, which keeps the flag as the single
 * source of truth. updateCheckboxes does the same copy for all switches at once after bulk
 * changes. Load positions the window, marks it loaded, resets the freeze flag and syncs the
 * controls; closing saves the position, switches the flags off and clears the loaded mark. Results
 * come in through write-only string properties, each of which sets one label.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Ixromex.npPerformance;
using Ixromex.nuUtility;
using Ixromex.npUserPref;
using Ixromex.npException;

namespace Ixromex.nvPerformance
{
    internal partial class vPerformance : Form
    {
        /// <summary>
        /// InitializeComponent must run first because it creates every control that the handlers
        /// and properties below touch; the title and taskbar settings after it match the values the
        /// layout already gives.
        /// </summary>
        public vPerformance()
        {
            InitializeComponent();
            this.Text = "Performance";
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// The order of these calls matters. g_FLoaded is set before initControls, which checks it
        /// before calling ClearInfo, so a normal open clears earlier readings. initVariables also
        /// runs before initControls so the freeze button shows the reset value. Any exception is
        /// handed to pException.ProcessException instead of escaping the Load event.
        /// </summary>
        private void vPerformance_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                // KeyPreview lets the form see keys before the focused checkbox does, so the
                // KeyDown and KeyPress handlers below receive them even while a switch has focus.
                this.KeyPreview = true;
                setFormSizeAndLocation();
                pPerformance.g_FLoaded = true;
                initVariables();
                populateControls();
                initControls();
            }
            catch (Exception eX)
            {
                pException.ProcessException(eX, true);
            }
        }

        /// <summary>
        /// Picks the window position. It restores the saved Top and Left when allowed and in range;
        /// otherwise it docks the window beside the slider panel of the main window. Size is not
        /// changed here despite the name.
        /// </summary>
        private void setFormSizeAndLocation()
        {
            Point ptResult = new Point();
            Point pt = new Point();

            try
            {
                // The saved spot is reused only when the preference is on and both saved
                // coordinates lie between 0 and the main window size minus this window size.
                // Example: main window 1000 high and this window 860 high allows Top 0..140, so a
                // saved Top of 150 fails and the default placement is used. A negative saved value
                // also fails.
                if (pUserPref.g_RemWindowLocAndSize && pPerformance.g_WindowTop >= 0 && pPerformance.g_WindowLeft >= 0 && pPerformance.g_WindowTop <= uMain.VUi.Height - this.Height && pPerformance.g_WindowLeft <= uMain.VUi.Width - this.Width)
                {
                    this.Top = pPerformance.g_WindowTop;
                    this.Left = pPerformance.g_WindowLeft;
                }
                else
                {
                    // Default placement is just right of the slider panel and top-aligned with it.
                    // Example: slider Left 10, Width 40 and Top 60 give (50, 60) in the main
                    // window's client coordinates. PointToScreen then turns that into the screen
                    // point that Location needs.
                    ptResult.X = uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width;
                    ptResult.Y = uMain.VUi.IpanSlider_Top;
                    pt = uMain.VUi.PointToScreen(ptResult);
                    this.Location = pt;
                }
            }
            catch (Exception eX)
            {
                // If reading the main window geometry throws, the failure is reported and the form
                // keeps whatever position it had reached so far.
                pException.ProcessException(eX, true);
            }
        }

        /// <summary>
        /// Stores the position for setFormSizeAndLocation to restore on the next open. It then
        /// calls EnableAll(false), the same call the Disable All button makes, so the enable flags
        /// are left off once the window goes away.
        /// </summary>
        private void vPerformance_FormClosing(object sender, FormClosingEventArgs e)
        {
            pPerformance.g_WindowTop = this.Top;
            pPerformance.g_WindowLeft = this.Left;
            pPerformance.EnableAll(false);
        }

        /// <summary>
        /// Runs after the close has completed and undoes the true set in Load; initControls reads
        /// this shared flag.
        /// </summary>
        private void vPerformance_FormClosed(object sender, FormClosedEventArgs e)
        {
            pPerformance.g_FLoaded = false;
        }

        /// <summary>
        /// Keys are forwarded unchanged to shared utility routines, so shortcuts handled there also
        /// work while this window is active.
        /// </summary>
        private void vPerformance_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        /// <summary>
        /// KeyPress carries the typed character rather than the key code, which is why it goes to a
        /// separate routine from KeyDown.
        /// </summary>
        private void vPerformance_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        private void populateControls()
        {
        }

        /// <summary>
        /// Freeze is reset on every load, so the window opens with live updates no matter how it
        /// was left the last time it was shown.
        /// </summary>
        private void initVariables()
        {
            try
            {
                pPerformance.g_FreezeUpdates = false;
            }
            catch (Exception eX)
            {
                pException.ProcessException(eX, true);
            }
        }

        /// <summary>
        /// Pushes state one way, from pPerformance into the controls: the freeze button and every
        /// checkbox take their values from the flags.
        /// </summary>
        private void initControls()
        {
            try
            {
                this.btnFreezeUpdates.Checked = pPerformance.g_FreezeUpdates;
                updateCheckboxes();
                // g_FLoaded was set true earlier in Load, so on a normal open this branch runs and
                // previous readings are cleared before new ones arrive.
                if (pPerformance.g_FLoaded)
                {
                    pPerformance.ClearInfo();
                }
            }
            catch (Exception eX)
            {
                pException.ProcessException(eX, true);
            }
        }

        /// <summary>
        /// The button's Checked is set from the flag after toggling so that its pressed look
        /// matches the flag. The layout leaves CheckOnClick at its default of false, so the button
        /// would not change its look by itself.
        /// </summary>
        private void btnFreezeUpdates_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_FreezeUpdates = !pPerformance.g_FreezeUpdates;
            this.btnFreezeUpdates.Checked = pPerformance.g_FreezeUpdates;
        }


        /// <summary>
        /// EnableAll changes many flags at once, and the checkboxes do not watch those flags.
        /// updateCheckboxes must therefore follow, or the boxes would show stale states.
        /// </summary>
        private void btnEnableAll_Click(object sender, System.EventArgs e)
        {
            pPerformance.EnableAll(true);
            updateCheckboxes();
        }

        /// <summary>
        /// Mirrors Enable All with false. Without the refresh that follows, the boxes would stay
        /// checked although their flags are off.
        /// </summary>
        private void btnDisableAll_Click(object sender, System.EventArgs e)
        {
            pPerformance.EnableAll(false);
            updateCheckboxes();
        }

        /// <summary>
        /// One-way copy of every enable flag into its checkbox. Setting Checked in code does not
        /// raise Click, and the handlers are wired to Click rather than CheckedChanged, so this
        /// copy never toggles a flag back.
        /// </summary>
        private void updateCheckboxes()
        {
            // Lines follow the group boxes on screen, from Process through the Thread Locks
            // column. A new switch needs a line here as well as a Click handler, or Enable All and
            // Disable All will not show its state.
            this.chkProcessThreads.Checked = pPerformance.g_ProcessThreadsEnable;
            this.chkProcessHandles.Checked = pPerformance.g_ProcessHandlesEnable;
            this.chkMsmqMessages.Checked = pPerformance.g_MsmqMessagesEnable;
            this.chkFreeTime.Checked = pPerformance.g_FreeTimeEnable;
            this.chkProcessImage.Checked = pPerformance.g_ProcessImageEnable;
            this.chkPrepCaptured.Checked = pPerformance.g_PrepCapturedEnable;
            this.chkPrepCapturedInternal.Checked = pPerformance.g_PrepCapturedInternalEnable;
            this.chkCalImage.Checked = pPerformance.g_CalImageEnable;
            this.chkApplyNuc.Checked = pPerformance.g_ApplyNucEnable;
            this.chkApplyBpr.Checked = pPerformance.g_ApplyBprEnable;
            this.chkApplyLookup.Checked = pPerformance.g_ApplyLookupEnable;
            this.chkLensCal.Checked = pPerformance.g_LensCalEnable;
            this.chkApplyUniCorr.Checked = pPerformance.g_ApplyUniCorrEnable;
            this.chkRawMinMax.Checked = pPerformance.g_RawMinMaxEnable;
            this.chkLensSpanOffset.Checked = pPerformance.g_LensSpanOffsetEnable;
            this.chkStrayComp.Checked = pPerformance.g_StrayCompEnable;
            this.chkBackgroundComp.Checked = pPerformance.g_BackgroundCompEnable;
            this.chkImageAveraging.Checked = pPerformance.g_ImageAveragingEnable;
            this.chkImageMean.Checked = pPerformance.g_ImageMeanEnable;
            this.chkAllRegionsMask.Checked = pPerformance.g_AllRegionsMaskEnable;
            this.chkEmissTable.Checked = pPerformance.g_EmissTableEnable;
            this.chkEmissTableInternal.Checked = pPerformance.g_EmissTableInternalEnable;
            this.chkSmoothing.Checked = pPerformance.g_SmoothingEnable;
            this.chkSmoothingInternal.Checked = pPerformance.g_SmoothingInternalEnable;
            this.chkRegStats.Checked = pPerformance.g_RegStatsEnable;
            this.chkRegStatsInternal.Checked = pPerformance.g_RegStatsInternalEnable;
            this.chkTestAllRegions.Checked = pPerformance.g_TestAllRegionsEnable;
            this.chkProcessingRate.Checked = pPerformance.g_ProcessingRateEnable;
            this.chkProcessingRateInternal.Checked = pPerformance.g_ProcessingRateInternalEnable;
            this.chkImageStability.Checked = pPerformance.g_ImageStabilityEnable;
            this.chkImageStabilityInternal.Checked = pPerformance.g_ImageStabilityInternalEnable;
            this.chkUpdateGraphs.Checked = pPerformance.g_UpdateGraphsEnable;
            this.chkSpotCursor.Checked = pPerformance.g_SpotCursorEnable;
            this.chkMergeOverlay.Checked = pPerformance.g_MergeOverlayEnable;
            this.chkCreateGraphics.Checked = pPerformance.g_CreateGraphicsEnable;
            this.chkDisplayImageUpdate.Checked = pPerformance.g_DisplayImageUpdateEnable;
            this.chkDisplayGraphicsUpdate.Checked = pPerformance.g_DisplayGraphicsUpdateEnable;
            this.chkNucInterpolation.Checked = pPerformance.g_NucInterpolationEnable;
            this.chkCreateLookup.Checked = pPerformance.g_CreateLookupEnable;
            this.chkCreateLensCalLookup.Checked = pPerformance.g_CreateLensCalLookupEnable;
            this.chkShutterlessComp.Checked = pPerformance.g_ShutterlessCompEnable;
            this.chkHistogram.Checked = pPerformance.g_HistogramEnable;
            this.chkHistogramInternal.Checked = pPerformance.g_HistogramInternalEnable;
            this.chkLineProfile.Checked = pPerformance.g_LineProfileEnable;
            this.chkLineProfileInternal.Checked = pPerformance.g_LineProfileInternalEnable;
            this.chkStripChart.Checked = pPerformance.g_StripChartEnable;
            this.chkNucLock.Checked = pPerformance.g_NucLockEnable;
            this.chkBprLock.Checked = pPerformance.g_BprLockEnable;
            this.chkLookupLock.Checked = pPerformance.g_LookupLockEnable;
            this.chkLensCalLookupLock.Checked = pPerformance.g_LensCalLookupLockEnable;
            this.chkEmissLookupLock.Checked = pPerformance.g_EmissLookupLockEnable;
            this.chkTouchupLock.Checked = pPerformance.g_TouchupLockEnable;
            this.chkUpdateDisplayImageLock.Checked = pPerformance.g_UpdateDisplayImageLockEnable;
            this.chkUpdateDisplayGraphicsLock.Checked = pPerformance.g_UpdateDisplayGraphicsLockEnable;
            this.chkDeleteAllGraphicsLock.Checked = pPerformance.g_DeleteAllGraphicsLockEnable;
            this.chkHistoLock.Checked = pPerformance.g_HistoLockEnable;
            this.chkLineProfLock.Checked = pPerformance.g_LineProfLockEnable;
            this.chkShutterlessCompLock.Checked = pPerformance.g_ShutterlessCompLockEnable;
        }

        /// <summary>
        /// Pattern shared by every checkbox handler below. Because AutoCheck is off, the handler
        /// inverts the flag and then copies it into the box. Example: with the flag false, a click
        /// makes the flag true and the box shows checked; a second click returns both to false.
        /// </summary>
        private void chkProcessThreads_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_ProcessThreadsEnable = !pPerformance.g_ProcessThreadsEnable;
            this.chkProcessThreads.Checked = pPerformance.g_ProcessThreadsEnable;
        }

        private void chkProcessHandles_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_ProcessHandlesEnable = !pPerformance.g_ProcessHandlesEnable;
            this.chkProcessHandles.Checked = pPerformance.g_ProcessHandlesEnable;
        }

        private void chkMsmqMessages_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_MsmqMessagesEnable = !pPerformance.g_MsmqMessagesEnable;
            this.chkMsmqMessages.Checked = pPerformance.g_MsmqMessagesEnable;
        }


        /// <summary>
        /// First switch in the Process Image group; its readout is lblFreeTime, filled through
        /// IlblFreeTime_Text.
        /// </summary>
        private void chkFreeTime_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_FreeTimeEnable = !pPerformance.g_FreeTimeEnable;
            this.chkFreeTime.Checked = pPerformance.g_FreeTimeEnable;
        }

        /// <summary>
        /// In the layout this box is captioned Internal and sits near the top of the Process Image
        /// group, beside lblProcessImage.
        /// </summary>
        private void chkProcessImage_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_ProcessImageEnable = !pPerformance.g_ProcessImageEnable;
            this.chkProcessImage.Checked = pPerformance.g_ProcessImageEnable;
        }

        private void chkPrepCaptured_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_PrepCapturedEnable = !pPerformance.g_PrepCapturedEnable;
            this.chkPrepCaptured.Checked = pPerformance.g_PrepCapturedEnable;
        }

        /// <summary>
        /// The Internal boxes sit inside the "- Task" group boxes and toggle a flag separate from
        /// the switch above their group, so the outer switch and the inner switch can be set
        /// independently.
        /// </summary>
        private void chkPrepCapturedInternal_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_PrepCapturedInternalEnable = !pPerformance.g_PrepCapturedInternalEnable;
            this.chkPrepCapturedInternal.Checked = pPerformance.g_PrepCapturedInternalEnable;
        }

        /// <summary>
        /// Cal Image heads the nested Cal Image group, whose nine switches follow. Each of them has
        /// its own flag, so toggling this one leaves their flags unchanged.
        /// </summary>
        private void chkCalImage_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_CalImageEnable = !pPerformance.g_CalImageEnable;
            this.chkCalImage.Checked = pPerformance.g_CalImageEnable;
        }

        private void chkApplyNuc_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_ApplyNucEnable = !pPerformance.g_ApplyNucEnable;
            this.chkApplyNuc.Checked = pPerformance.g_ApplyNucEnable;
        }

        private void chkApplyBpr_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_ApplyBprEnable = !pPerformance.g_ApplyBprEnable;
            this.chkApplyBpr.Checked = pPerformance.g_ApplyBprEnable;
        }

        private void chkApplyLookup_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_ApplyLookupEnable = !pPerformance.g_ApplyLookupEnable;
            this.chkApplyLookup.Checked = pPerformance.g_ApplyLookupEnable;
        }

        private void chkLensCal_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_LensCalEnable = !pPerformance.g_LensCalEnable;
            this.chkLensCal.Checked = pPerformance.g_LensCalEnable;
        }

        private void chkApplyUniCorr_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_ApplyUniCorrEnable = !pPerformance.g_ApplyUniCorrEnable;
            this.chkApplyUniCorr.Checked = pPerformance.g_ApplyUniCorrEnable;
        }

        private void chkRawMinMax_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_RawMinMaxEnable = !pPerformance.g_RawMinMaxEnable;
            this.chkRawMinMax.Checked = pPerformance.g_RawMinMaxEnable;
        }

        private void chkLensSpanOffset_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_LensSpanOffsetEnable = !pPerformance.g_LensSpanOffsetEnable;
            this.chkLensSpanOffset.Checked = pPerformance.g_LensSpanOffsetEnable;
        }

        private void chkStrayComp_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_StrayCompEnable = !pPerformance.g_StrayCompEnable;
            this.chkStrayComp.Checked = pPerformance.g_StrayCompEnable;
        }

        private void chkBackgroundComp_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_BackgroundCompEnable = !pPerformance.g_BackgroundCompEnable;
            this.chkBackgroundComp.Checked = pPerformance.g_BackgroundCompEnable;
        }


        /// <summary>
        /// Image Averaging and Image Mean sit in the Prepare Captured group below the nested Cal
        /// Image group, not inside it.
        /// </summary>
        private void chkImageAveraging_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_ImageAveragingEnable = !pPerformance.g_ImageAveragingEnable;
            this.chkImageAveraging.Checked = pPerformance.g_ImageAveragingEnable;
        }

        private void chkImageMean_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_ImageMeanEnable = !pPerformance.g_ImageMeanEnable;
            this.chkImageMean.Checked = pPerformance.g_ImageMeanEnable;
        }

        /// <summary>
        /// Back in the outer Process Image group: All Regions Mask, Emissivity Table, Smoothing,
        /// Region Stats and Test All Regions are stacked down its lower half.
        /// </summary>
        private void chkAllRegionsMask_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_AllRegionsMaskEnable = !pPerformance.g_AllRegionsMaskEnable;
            this.chkAllRegionsMask.Checked = pPerformance.g_AllRegionsMaskEnable;
        }

        private void chkEmissTable_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_EmissTableEnable = !pPerformance.g_EmissTableEnable;
            this.chkEmissTable.Checked = pPerformance.g_EmissTableEnable;
        }

        private void chkEmissTableInternal_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_EmissTableInternalEnable = !pPerformance.g_EmissTableInternalEnable;
            this.chkEmissTableInternal.Checked = pPerformance.g_EmissTableInternalEnable;
        }

        private void chkSmoothing_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_SmoothingEnable = !pPerformance.g_SmoothingEnable;
            this.chkSmoothing.Checked = pPerformance.g_SmoothingEnable;
        }

        private void chkSmoothingInternal_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_SmoothingInternalEnable = !pPerformance.g_SmoothingInternalEnable;
            this.chkSmoothingInternal.Checked = pPerformance.g_SmoothingInternalEnable;
        }

        /// <summary>
        /// Region Stats has two readouts in its task group, lblRegStatsInternal0 and
        /// lblRegStatsInternal1, but both share the single chkRegStatsInternal switch.
        /// </summary>
        private void chkRegStats_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_RegStatsEnable = !pPerformance.g_RegStatsEnable;
            this.chkRegStats.Checked = pPerformance.g_RegStatsEnable;
        }

        private void chkRegStatsInternal_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_RegStatsInternalEnable = !pPerformance.g_RegStatsInternalEnable;
            this.chkRegStatsInternal.Checked = pPerformance.g_RegStatsInternalEnable;
        }

        private void chkTestAllRegions_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_TestAllRegionsEnable = !pPerformance.g_TestAllRegionsEnable;
            this.chkTestAllRegions.Checked = pPerformance.g_TestAllRegionsEnable;
        }

        /// <summary>
        /// Processing Rate, Image Stability and the four graphics switches after them form the
        /// Process Image - Continued group in the middle column.
        /// </summary>
        private void chkProcessingRate_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_ProcessingRateEnable = !pPerformance.g_ProcessingRateEnable;
            this.chkProcessingRate.Checked = pPerformance.g_ProcessingRateEnable;
        }

        private void chkProcessingRateInternal_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_ProcessingRateInternalEnable = !pPerformance.g_ProcessingRateInternalEnable;
            this.chkProcessingRateInternal.Checked = pPerformance.g_ProcessingRateInternalEnable;
        }

        private void chkImageStability_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_ImageStabilityEnable = !pPerformance.g_ImageStabilityEnable;
            this.chkImageStability.Checked = pPerformance.g_ImageStabilityEnable;
        }

        private void chkImageStabilityInternal_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_ImageStabilityInternalEnable = !pPerformance.g_ImageStabilityInternalEnable;
            this.chkImageStabilityInternal.Checked = pPerformance.g_ImageStabilityInternalEnable;
        }

        private void chkUpdateGraphs_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_UpdateGraphsEnable = !pPerformance.g_UpdateGraphsEnable;
            this.chkUpdateGraphs.Checked = pPerformance.g_UpdateGraphsEnable;
        }

        private void chkSpotCursor_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_SpotCursorEnable = !pPerformance.g_SpotCursorEnable;
            this.chkSpotCursor.Checked = pPerformance.g_SpotCursorEnable;
        }

        private void chkMergeOverlay_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_MergeOverlayEnable = !pPerformance.g_MergeOverlayEnable;
            this.chkMergeOverlay.Checked = pPerformance.g_MergeOverlayEnable;
        }

        private void chkCreateGraphics_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_CreateGraphicsEnable = !pPerformance.g_CreateGraphicsEnable;
            this.chkCreateGraphics.Checked = pPerformance.g_CreateGraphicsEnable;
        }

        /// <summary>
        /// The two Display Updates switches sit in their own group below Process Image - Continued.
        /// </summary>
        private void chkDisplayImageUpdate_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_DisplayImageUpdateEnable = !pPerformance.g_DisplayImageUpdateEnable;
            this.chkDisplayImageUpdate.Checked = pPerformance.g_DisplayImageUpdateEnable;
        }

        private void chkDisplayGraphicsUpdate_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_DisplayGraphicsUpdateEnable = !pPerformance.g_DisplayGraphicsUpdateEnable;
            this.chkDisplayGraphicsUpdate.Checked = pPerformance.g_DisplayGraphicsUpdateEnable;
        }

        /// <summary>
        /// The four Calibration Updates switches, ending with Shutterless Comp, sit in one group
        /// with a readout beside each.
        /// </summary>
        private void chkNucInterpolation_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_NucInterpolationEnable = !pPerformance.g_NucInterpolationEnable;
            this.chkNucInterpolation.Checked = pPerformance.g_NucInterpolationEnable;
        }

        private void chkCreateLookup_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_CreateLookupEnable = !pPerformance.g_CreateLookupEnable;
            this.chkCreateLookup.Checked = pPerformance.g_CreateLookupEnable;
        }

        private void chkCreateLensCalLookup_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_CreateLensCalLookupEnable = !pPerformance.g_CreateLensCalLookupEnable;
            this.chkCreateLensCalLookup.Checked = pPerformance.g_CreateLensCalLookupEnable;
        }

        private void chkShutterlessComp_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_ShutterlessCompEnable = !pPerformance.g_ShutterlessCompEnable;
            this.chkShutterlessComp.Checked = pPerformance.g_ShutterlessCompEnable;
        }

        /// <summary>
        /// Graphing group: Histogram and Line Profile each have an Internal switch in a task box,
        /// while Strip Chart has only the outer switch.
        /// </summary>
        private void chkHistogram_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_HistogramEnable = !pPerformance.g_HistogramEnable;
            this.chkHistogram.Checked = pPerformance.g_HistogramEnable;
        }

        private void chkHistogramInternal_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_HistogramInternalEnable = !pPerformance.g_HistogramInternalEnable;
            this.chkHistogramInternal.Checked = pPerformance.g_HistogramInternalEnable;
        }

        private void chkLineProfile_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_LineProfileEnable = !pPerformance.g_LineProfileEnable;
            this.chkLineProfile.Checked = pPerformance.g_LineProfileEnable;
        }

        private void chkLineProfileInternal_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_LineProfileInternalEnable = !pPerformance.g_LineProfileInternalEnable;
            this.chkLineProfileInternal.Checked = pPerformance.g_LineProfileInternalEnable;
        }

        private void chkStripChart_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_StripChartEnable = !pPerformance.g_StripChartEnable;
            this.chkStripChart.Checked = pPerformance.g_StripChartEnable;
        }

        /// <summary>
        /// Lock switches fill the Thread Locks column. Each one flips its own lock flag and has a
        /// matching readout that is set through the lock properties at the end of the file.
        /// </summary>
        private void chkNucLock_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_NucLockEnable = !pPerformance.g_NucLockEnable;
            this.chkNucLock.Checked = pPerformance.g_NucLockEnable;
        }

        private void chkBprLock_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_BprLockEnable = !pPerformance.g_BprLockEnable;
            this.chkBprLock.Checked = pPerformance.g_BprLockEnable;
        }

        private void chkLookupLock_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_LookupLockEnable = !pPerformance.g_LookupLockEnable;
            this.chkLookupLock.Checked = pPerformance.g_LookupLockEnable;
        }

        private void chkLensCalLookupLock_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_LensCalLookupLockEnable = !pPerformance.g_LensCalLookupLockEnable;
            this.chkLensCalLookupLock.Checked = pPerformance.g_LensCalLookupLockEnable;
        }

        private void chkEmissLookupLock_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_EmissLookupLockEnable = !pPerformance.g_EmissLookupLockEnable;
            this.chkEmissLookupLock.Checked = pPerformance.g_EmissLookupLockEnable;
        }

        private void chkTouchupLock_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_TouchupLockEnable = !pPerformance.g_TouchupLockEnable;
            this.chkTouchupLock.Checked = pPerformance.g_TouchupLockEnable;
        }

        private void chkUpdateDisplayImageLock_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_UpdateDisplayImageLockEnable = !pPerformance.g_UpdateDisplayImageLockEnable;
            this.chkUpdateDisplayImageLock.Checked = pPerformance.g_UpdateDisplayImageLockEnable;
        }

        private void chkUpdateDisplayGraphicsLock_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_UpdateDisplayGraphicsLockEnable = !pPerformance.g_UpdateDisplayGraphicsLockEnable;
            this.chkUpdateDisplayGraphicsLock.Checked = pPerformance.g_UpdateDisplayGraphicsLockEnable;
        }

        private void chkDeleteAllGraphicsLock_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_DeleteAllGraphicsLockEnable = !pPerformance.g_DeleteAllGraphicsLockEnable;
            this.chkDeleteAllGraphicsLock.Checked = pPerformance.g_DeleteAllGraphicsLockEnable;
        }

        private void chkHistoLock_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_HistoLockEnable = !pPerformance.g_HistoLockEnable;
            this.chkHistoLock.Checked = pPerformance.g_HistoLockEnable;
        }

        private void chkLineProfLock_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_LineProfLockEnable = !pPerformance.g_LineProfLockEnable;
            this.chkLineProfLock.Checked = pPerformance.g_LineProfLockEnable;
        }

        private void chkShutterlessCompLock_Click(object sender, System.EventArgs e)
        {
            pPerformance.g_ShutterlessCompLockEnable = !pPerformance.g_ShutterlessCompLockEnable;
            this.chkShutterlessCompLock.Checked = pPerformance.g_ShutterlessCompLockEnable;
        }

        /// <summary>
        /// Close raises FormClosing and then FormClosed, so exiting from the menu saves the
        /// position, turns the flags off and clears the loaded mark, just like any other close.
        /// </summary>
        private void mnuExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Write-only properties form the output side of the form. Callers pass finished text, and
        /// each property shows it unchanged in one label, with no formatting and no way to read it
        /// back. Until a property is first set, its label shows the placeholder text from the
        /// layout.
        /// </summary>
        public string IlblProcessHandles_Text
        {
            set
            {
                this.lblProcessHandles.Text = value;
            }
        }

        public string IlblProcessThreads_Text
        {
            set
            {
                this.lblProcessThreads.Text = value;
            }
        }

        public string IlblMsmqMessages_Text
        {
            set
            {
                this.lblMsmqMessages.Text = value;
            }
        }

        public string IlblFreeTime_Text
        {
            set
            {
                this.lblFreeTime.Text = value;
            }
        }

        public string IlblProcessImage_Text
        {
            set
            {
                this.lblProcessImage.Text = value;
            }
        }

        public string IlblPrepCaptured_Text
        {
            set
            {
                this.lblPrepCaptured.Text = value;
            }
        }

        public string IlblPrepCapturedInternal_Text
        {
            set
            {
                this.lblPrepCapturedInternal.Text = value;
            }
        }

        public string IlblCalImage_Text
        {
            set
            {
                this.lblCalImage.Text = value;
            }
        }

        public string IlblApplyNuc_Text
        {
            set
            {
                this.lblApplyNuc.Text = value;
            }
        }

        public string IlblApplyBpr_Text
        {
            set
            {
                this.lblApplyBpr.Text = value;
            }
        }

        public string IlblApplyLookup_Text
        {
            set
            {
                this.lblApplyLookup.Text = value;
            }
        }

        public string IlblLensCal_Text
        {
            set
            {
                this.lblLensCal.Text = value;
            }
        }

        public string IlblApplyUniCorr_Text
        {
            set
            {
                this.lblApplyUniCorr.Text = value;
            }
        }

        public string IlblRawMinMax_Text
        {
            set
            {
                this.lblRawMinMax.Text = value;
            }
        }

        public string IlblLensSpanOffset_Text
        {
            set
            {
                this.lblLensSpanOffset.Text = value;
            }
        }

        public string IlblStrayComp_Text
        {
            set
            {
                this.lblStrayComp.Text = value;
            }
        }


        public string IlblBackgroundComp_Text
        {
            set
            {
                this.lblBackgroundComp.Text = value;
            }
        }

        public string IlblImageAveraging_Text
        {
            set
            {
                this.lblImageAveraging.Text = value;
            }
        }

        public string IlblImageMean_Text
        {
            set
            {
                this.lblImageMean.Text = value;
            }
        }

        public string IlblAllRegionsMask_Text
        {
            set
            {
                this.lblAllRegionsMask.Text = value;
            }
        }

        public string IlblEmissTable_Text
        {
            set
            {
                this.lblEmissTable.Text = value;
            }
        }

        public string IlblEmissTableInternal_Text
        {
            set
            {
                this.lblEmissTableInternal.Text = value;
            }
        }

        public string IlblSmoothing_Text
        {
            set
            {
                this.lblSmoothing.Text = value;
            }
        }

        public string IlblSmoothingInternal_Text
        {
            set
            {
                this.lblSmoothingInternal.Text = value;
            }
        }

        public string IlblRegStats_Text
        {
            set
            {
                this.lblRegStats.Text = value;
            }
        }

        /// <summary>
        /// The Region Stats task group has two readouts. This property fills the one at x=120, and
        /// the next fills the one further right at x=173.
        /// </summary>
        public string IlblRegStatsInternal0_Text
        {
            set
            {
                this.lblRegStatsInternal0.Text = value;
            }
        }

        public string IlblRegStatsInternal1_Text
        {
            set
            {
                this.lblRegStatsInternal1.Text = value;
            }
        }

        public string IlblTestAllRegions_Text
        {
            set
            {
                this.lblTestAllRegions.Text = value;
            }
        }

        public string IlblProcessingRate_Text
        {
            set
            {
                this.lblProcessingRate.Text = value;
            }
        }

        public string IlblProcessingRateInternal_Text
        {
            set
            {
                this.lblProcessingRateInternal.Text = value;
            }
        }

        /// <summary>
        /// Despite the shorter name, this sets lblImageStability, the Image Stability readout; the
        /// property after it sets lblImageStabilityInternal.
        /// </summary>
        public string IlblStability_Text
        {
            set
            {
                this.lblImageStability.Text = value;
            }
        }

        public string IlblStabilityInternal_Text
        {
            set
            {
                this.lblImageStabilityInternal.Text = value;
            }
        }

        public string IlblUpdateGraphs_Text
        {
            set
            {
                this.lblUpdateGraphs.Text = value;
            }
        }

        public string IlblSpotCursor_Text
        {
            set
            {
                this.lblSpotCursor.Text = value;
            }
        }

        public string IlblMergeOverlay_Text
        {
            set
            {
                this.lblMergeOverlay.Text = value;
            }
        }

        public string IlblCreateGraphics_Text
        {
            set
            {
                this.lblCreateGraphics.Text = value;
            }
        }

        public string IlblDisplayImageUpdate_Text
        {
            set
            {
                this.lblDisplayImageUpdate.Text = value;
            }
        }

        public string IlblDisplayGraphicsUpdate_Text
        {
            set
            {
                this.lblDisplayGraphicsUpdate.Text = value;
            }
        }

        public string IlblNucInterpolation_Text
        {
            set
            {
                this.lblNucInterpolation.Text = value;
            }
        }

        public string IlblCreateLookup_Text
        {
            set
            {
                this.lblCreateLookup.Text = value;
            }
        }

        public string IlblCreateLensCalLookup_Text
        {
            set
            {
                this.lblCreateLensCalLookup.Text = value;
            }
        }

        public string IlblShutterlessComp_Text
        {
            set
            {
                this.lblShutterlessComp.Text = value;
            }
        }


        public string IlblHistogram_Text
        {
            set
            {
                this.lblHistogram.Text = value;
            }
        }

        public string IlblHistogramInternal_Text
        {
            set
            {
                this.lblHistogramInternal.Text = value;
            }
        }

        public string IlblLineProfile_Text
        {
            set
            {
                this.lblLineProfile.Text = value;
            }
        }

        public string IlblLineProfileInternal_Text
        {
            set
            {
                this.lblLineProfileInternal.Text = value;
            }
        }

        public string IlblStripChart_Text
        {
            set
            {
                this.lblStripChart.Text = value;
            }
        }

        /// <summary>
        /// From here on, the readouts belong to the Thread Locks column, one for each lock switch
        /// above.
        /// </summary>
        public string IlblNucLock_Text
        {
            set
            {
                this.lblNucLock.Text = value;
            }
        }

        public string IlblBprLock_Text
        {
            set
            {
                this.lblBprLock.Text = value;
            }
        }

        public string IlblLookupLock_Text
        {
            set
            {
                this.lblLookupLock.Text = value;
            }
        }

        public string IlblLensCalLookupLock_Text
        {
            set
            {
                this.lblLensCalLookupLock.Text = value;
            }
        }

        public string IlblEmissLookupLock_Text
        {
            set
            {
                this.lblEmissLookupLock.Text = value;
            }
        }

        public string IlblTouchupLock_Text
        {
            set
            {
                this.lblTouchupLock.Text = value;
            }
        }

        public string IlblUpdateDisplayImageLock_Text
        {
            set
            {
                this.lblUpdateDisplayImageLock.Text = value;
            }
        }

        public string IlblUpdateDisplayGraphicsLock_Text
        {
            set
            {
                this.lblUpdateDisplayGraphicsLock.Text = value;
            }
        }

        public string IlblDeleteAllGraphicsLock_Text
        {
            set
            {
                this.lblDeleteAllGraphicsLock.Text = value;
            }
        }

        public string IlblHistoLock_Text
        {
            set
            {
                this.lblHistoLock.Text = value;
            }
        }

        public string IlblLineProfLock_Text
        {
            set
            {
                this.lblLineProfLock.Text = value;
            }
        }

        /// <summary>
        /// Last readout: the Shutterless Comp lock at the bottom of the Thread Locks column.
        /// </summary>
        public string IlblShutterlessCompLock_Text
        {
            set
            {
                this.lblShutterlessCompLock.Text = value;
            }
        }
    }
}
