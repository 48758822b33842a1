/*
 * Runs the lock-in thermography form's collapsible side panels, its live test readouts, and the
 * start and end of each test. Hovering over a panel or its tool-strip item opens the panel for a
 * while. Before it opens, confirmCollapsedPanels closes any other panel that was only opened by
 * hovering. An expand button pins a panel open and records that in a pLitUi flag. startTest or
 * startTest_2230 switches on the instrument or the relays, begins the cycle sequence and stores a
 * performance-counter reading in pLitUi.g_SessionStartCounts. EndTest or EndTest_2230 later uses
 * that reading to add the session's seconds to the elapsed total before switching outputs off.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Matrox.MatroxImagingLibrary;
using System.Data.OleDb;
using Microsoft.Win32;
using Ixromex.nuCal;
using Ixromex.nuUtility;
using Ixromex.npInstUi;
using Ixromex.npInstSettings;
using Ixromex.npInstChannels;
using Ixromex.npLitSetup;
using Ixromex.npException;
using Ixromex.npLitUi;
using Ixromex.npMsgBox;
using Ixromex.npRelay;

namespace Ixromex.nvLitUi
{
    internal partial class vLitUi : System.Windows.Forms.Form
    {
        #region -- Private Form Panel Methods and Variables ------------------------------------------------

        #region -- Private Overlay Panel Methods
        /// <summary>
        /// Closes the overlay panel only if it stands at its expanded height of 110 and its button
        /// shows image 1, which marks a panel that is not pinned open. This method has no matching
        /// hover handler here and is reached through confirmCollapsedPanels.
        /// </summary>
        private void panOverlay_MouseLeave(object sender, System.EventArgs e)
        {
            //if overlay mode has been implemented
            if (panOverlay.Height == 110 & btnOverlayExpandCollapse.ImageIndex == 1)
            {
                panOverlay.Height = PANEL_MIN_HEIGHT;
                // The cycle panel is repositioned here because the overlay's height has just
                // changed.
                positionCyclePanel();
            }
        }


        /// <summary>
        /// Toggles the pin. Image 1 means not pinned, so a click opens the panel to 110, switches
        /// to image 0 and sets g_OverlayPanelExpanded. Any other index closes the panel and clears
        /// the flag.
        /// </summary>
        private void btnOverlayExpandCollapse_Click(object sender, System.EventArgs e)
        {
            if (btnOverlayExpandCollapse.ImageIndex == 1)
            {
                panOverlay.Height = 110;
                btnOverlayExpandCollapse.ImageIndex = 0;
                pLitUi.g_OverlayPanelExpanded = true;
            }
            else
            {
                panOverlay.Height = PANEL_MIN_HEIGHT;
                btnOverlayExpandCollapse.ImageIndex = 1;
                pLitUi.g_OverlayPanelExpanded = false;
            }
            // Both panels are repositioned after either branch because the overlay height changed
            // either way.
            positionSinglePanel();
            positionCyclePanel();
        }
        #endregion

        #region -- Private Single Phase Panel Methods --
        /// <summary>
        /// Sends a hover on the tool-strip item to the panel's own hover handler. Null arguments
        /// are enough because that handler never reads them.
        /// </summary>
        private void tstSinglePhasePanel_MouseHover(System.Object sender, System.EventArgs e)
        {
            panSinglePhase_MouseHover(null, null);
        }


        /// <summary>
        /// Opens the panel to 100 only when it is at minimum height and not pinned (image 1). If
        /// the panel is already open or pinned, nothing happens.
        /// </summary>
        private void panSinglePhase_MouseHover(object sender, System.EventArgs e)
        {
            if (panSinglePhase.Height == PANEL_MIN_HEIGHT & btnSingleExpandCollapse.ImageIndex == 1)
            {
                //has not been activated yet
                panSinglePhase.Height = 100;
                // Passing singlePhase closes every other panel that is hover-open and leaves this
                // one as it is.
                confirmCollapsedPanels(e_Panel.singlePhase);
            }
        }


        private void panSinglePhase_MouseLeave(object sender, System.EventArgs e)
        {
            // Closes the panel only when it is exactly at the hover height of 100 and not pinned.
            // A pinned panel (image 0) stays open when the mouse leaves.
            if (panSinglePhase.Height == 100 & btnSingleExpandCollapse.ImageIndex == 1)
            {
                //has not been activated yet
                panSinglePhase.Height = PANEL_MIN_HEIGHT;
            }
        }


        /// <summary>
        /// Pins or unpins the panel and records the state in g_SinglePanelExpanded, which hovering
        /// never sets. If the panel is hover-open (height 100, image 1), a click keeps the height
        /// and only pins it.
        /// </summary>
        private void btnSingleExpandCollapse_Click(object sender, EventArgs e)
        {
            if (btnSingleExpandCollapse.ImageIndex == 1)
            {
                panSinglePhase.Height = 100;
                btnSingleExpandCollapse.ImageIndex = 0;
                pLitUi.g_SinglePanelExpanded = true;
            }
            else
            {
                panSinglePhase.Height = PANEL_MIN_HEIGHT;
                btnSingleExpandCollapse.ImageIndex = 1;
                pLitUi.g_SinglePanelExpanded = false;
            }
        }
        #endregion

        #region -- Private Cycle Sequence Panel Methods --
        private void tstCycleSequencePanel_MouseHover(System.Object sender, System.EventArgs e)
        {
            panCycleSequence_MouseHover(null, null);
        }


        /// <summary>
        /// Works like the single-phase hover. It opens to 100 only from minimum height while
        /// unpinned, then closes the other hover-open panels.
        /// </summary>
        private void panCycleSequence_MouseHover(object sender, System.EventArgs e)
        {
            if (panCycleSequence.Height == PANEL_MIN_HEIGHT & btnCycleExpandCollapse.ImageIndex == 1)
            {
                //has not been activated yet
                panCycleSequence.Height = 100;
                confirmCollapsedPanels(e_Panel.cycle);
            }
        }


        private void panCycleSequence_MouseLeave(object sender, System.EventArgs e)
        {
            // The panel closes only at height 100 while unpinned, so a pinned cycle panel survives
            // the mouse leaving.
            if (panCycleSequence.Height == 100 & btnCycleExpandCollapse.ImageIndex == 1)
            {
                //has not been activated yet
                panCycleSequence.Height = PANEL_MIN_HEIGHT;
            }
        }


        /// <summary>
        /// Toggles the pin between heights 100 and PANEL_MIN_HEIGHT and mirrors the result in
        /// g_CyclePanelExpanded.
        /// </summary>
        private void btnCycleExpandCollapse_Click(object sender, EventArgs e)
        {
            if (btnCycleExpandCollapse.ImageIndex == 1)
            {
                panCycleSequence.Height = 100;
                btnCycleExpandCollapse.ImageIndex = 0;
                pLitUi.g_CyclePanelExpanded = true;
            }
            else
            {
                panCycleSequence.Height = PANEL_MIN_HEIGHT;
                btnCycleExpandCollapse.ImageIndex = 1;
                pLitUi.g_CyclePanelExpanded = false;
            }
        }
        #endregion

        #region -- Private Cursor Panel Methods --
        private void tstCursorPanel_MouseHover(System.Object sender, System.EventArgs e)
        {
            panCursor_MouseHover(null, null);
        }


        /// <summary>
        /// Opens to PANEL_CURSOR_HEIGHT only from minimum height while unpinned. The region panel
        /// is repositioned before the other panels are closed.
        /// </summary>
        private void panCursor_MouseHover(object sender, System.EventArgs e)
        {
            if (panCursor.Height == PANEL_MIN_HEIGHT & btnCursorExpandCollapse.ImageIndex == 1)
            {
                //has not been activated yet
                panCursor.Height = PANEL_CURSOR_HEIGHT;
                // positionRegionPanel is called every time the cursor panel's height changes,
                // whether by hover, leave or click.
                positionRegionPanel();
                confirmCollapsedPanels(e_Panel.cursor);
            }
        }


        private void panCursor_MouseLeave(object sender, System.EventArgs e)
        {
            // Closes the panel only while it sits at PANEL_CURSOR_HEIGHT and is unpinned, then
            // repositions the region panel for the shorter height.
            if (panCursor.Height == PANEL_CURSOR_HEIGHT & btnCursorExpandCollapse.ImageIndex == 1)
            {
                //has not been activated yet
                panCursor.Height = PANEL_MIN_HEIGHT;
                positionRegionPanel();
            }
        }


        /// <summary>
        /// Toggles the pin and sets g_CursorPanelExpanded. After either branch it repositions the
        /// region panel because the height changed.
        /// </summary>
        private void btnCursorExpandCollapse_Click(object sender, System.EventArgs e)
        {
            if (btnCursorExpandCollapse.ImageIndex == 1)
            {
                panCursor.Height = PANEL_CURSOR_HEIGHT;
                btnCursorExpandCollapse.ImageIndex = 0;
                pLitUi.g_CursorPanelExpanded = true;
            }
            else
            {
                panCursor.Height = PANEL_MIN_HEIGHT;
                btnCursorExpandCollapse.ImageIndex = 1;
                pLitUi.g_CursorPanelExpanded = false;
            }
            positionRegionPanel();
        }
        #endregion

        #region -- Private Region Panel Methods --
        private void tstRegionPanel_MouseHover(System.Object sender, System.EventArgs e)
        {
            panRegion_MouseHover(null, null);
        }

        private void panRegion_MouseHover(object sender, System.EventArgs e)
        {
            // Opens to PANEL_REGION_HEIGHT only from minimum height while unpinned, then closes
            // the other hover-open panels.
            if (panRegion.Height == PANEL_MIN_HEIGHT & btnRegExpandCollapse.ImageIndex == 1)
            {
                //has not been activated yet
                panRegion.Height = PANEL_REGION_HEIGHT;
                confirmCollapsedPanels(e_Panel.region);
            }
        }

        private void panRegion_MouseLeave(object sender, System.EventArgs e)
        {
            // The check compares against PANEL_REGION_HEIGHT, not 100, so it must match the height
            // used on hover and click.
            if (panRegion.Height == PANEL_REGION_HEIGHT & btnRegExpandCollapse.ImageIndex == 1)
            {
                //has not been activated yet
                panRegion.Height = PANEL_MIN_HEIGHT;
            }
        }

        /// <summary>
        /// Toggles the pin between PANEL_REGION_HEIGHT and PANEL_MIN_HEIGHT and records the state
        /// in g_RegionPanelExpanded.
        /// </summary>
        private void btnRegExpandCollapse_Click(object sender, System.EventArgs e)
        {
            if (btnRegExpandCollapse.ImageIndex == 1)
            {
                panRegion.Height = PANEL_REGION_HEIGHT;
                btnRegExpandCollapse.ImageIndex = 0;
                pLitUi.g_RegionPanelExpanded = true;
            }
            else
            {
                panRegion.Height = PANEL_MIN_HEIGHT;
                btnRegExpandCollapse.ImageIndex = 1;
                pLitUi.g_RegionPanelExpanded = false;
            }
        }
        #endregion

        #region -- Private Slider Panel Methods --
        private void tstSliderPanel_MouseHover(System.Object sender, System.EventArgs e)
        {
            panSlider_MouseHover(null, null);
        }

        /// <summary>
        /// Opens to PANEL_SLIDER_HEIGHT only from minimum height while unpinned.
        /// </summary>
        private void panSlider_MouseHover(object sender, System.EventArgs e)
        {
            if (panSlider.Height == PANEL_MIN_HEIGHT & btnSliderExpandCollapse.ImageIndex == 1)
            {
                //has not been activated yet
                panSlider.Height = PANEL_SLIDER_HEIGHT;
                // The slider panel is identified as e_Panel.palette, so the palette check in
                // confirmCollapsedPanels is the one that spares it.
                confirmCollapsedPanels(e_Panel.palette);
            }
        }

        private void panSlider_MouseLeave(object sender, System.EventArgs e)
        {
            // Closes the panel only at PANEL_SLIDER_HEIGHT while unpinned. A pinned slider panel
            // stays open.
            if (panSlider.Height == PANEL_SLIDER_HEIGHT & btnSliderExpandCollapse.ImageIndex == 1)
            {
                //has not been activated yet
                panSlider.Height = PANEL_MIN_HEIGHT;
            }
        }


        /// <summary>
        /// Toggles the pin and records it in g_SliderPanelExpanded.
        /// </summary>
        private void btnSliderExpandCollapse_Click(object sender, System.EventArgs e)
        {
            if (btnSliderExpandCollapse.ImageIndex == 1)
            {
                panSlider.Height = PANEL_SLIDER_HEIGHT;
                btnSliderExpandCollapse.ImageIndex = 0;
                pLitUi.g_SliderPanelExpanded = true;
            }
            else
            {
                panSlider.Height = PANEL_MIN_HEIGHT;
                btnSliderExpandCollapse.ImageIndex = 1;
                pLitUi.g_SliderPanelExpanded = false;
            }
        }
        #endregion

        #region -- Private Confirm Collapsed Panel Methods --
        private void vLit_MouseEnter(object sender, System.EventArgs e)
        {
            // e_Panel.none matches none of the checks in confirmCollapsedPanels, so entering the
            // form calls every panel's leave handler.
            confirmCollapsedPanels(e_Panel.none);
        }


        /// <summary>
        /// Calls the leave handler of every panel except the one passed in, including panTest,
        /// panTestInfo and panUpdate. Each leave handler closes its panel only if it is hover-open
        /// and unpinned, so pinned panels are never closed from here. For example, passing cursor
        /// closes a hover-open region panel but keeps the cursor panel open.
        /// </summary>
        private void confirmCollapsedPanels(e_Panel currPanel_)
        {
            if (currPanel_ != e_Panel.test)
            {
                panTest_MouseLeave(null, null);
            }

            if (currPanel_ != e_Panel.data)
            {
                panTestInfo_MouseLeave(null, null);
            }

            if (currPanel_ != e_Panel.result)
            {
                panUpdate_MouseLeave(null, null);
            }

            if (currPanel_ != e_Panel.overlay)
            {
                panOverlay_MouseLeave(null, null);
            }

            if (currPanel_ != e_Panel.singlePhase)
            {
                panSinglePhase_MouseLeave(null, null);
            }

            if (currPanel_ != e_Panel.cycle)
            {
                panCycleSequence_MouseLeave(null, null);
            }

            if (currPanel_ != e_Panel.cursor)
            {
                panCursor_MouseLeave(null, null);
            }

            if (currPanel_ != e_Panel.region)
            {
                panRegion_MouseLeave(null, null);
            }

            if (currPanel_ != e_Panel.palette)
            {
                panSlider_MouseLeave(null, null);
            }
        }

        #endregion

        #endregion

        #region -- Private Section Methods ------------------------------------------------

        #region -- Public Update/Display Methods ------------------------------------------------
        /// <summary>
        /// Refreshes the completed-cycle count and the elapsed-time label. The time comes from
        /// g_SessionsCompletedTimeSec, which EndTest increases, so the clock only moves when a
        /// session ends.
        /// </summary>
        public void DisplayCycleTimeFields()
        {
            try
            {
                lblCyclesCompleted.Text = pLitUi.g_DataCyclesCompleted.ToString();
                updateTestTimeElapsed(pLitUi.g_SessionsCompletedTimeSec);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Splits a total in seconds into hours, minutes and seconds. For 3725: second = 5, minute
        /// = (3720 % 3600) / 60 = 2, hour = (3725 - 120 - 5) / 3600.0 = 1, so the label shows
        /// 01:02:05.
        /// </summary>
        private void updateTestTimeElapsed(int timeSec_)
        {
            int hour = 0;
            int minute = 0;
            int second = 0;

            try
            {
                second = timeSec_ % 60;
                minute = Convert.ToInt32((timeSec_ - second) % 3600 / 60);
                // The numerator is timeSec_ minus its remainder modulo 3600, so the division
                // yields a whole number. Above 99 hours the "00" format simply prints more digits.
                hour = Convert.ToInt32((timeSec_ - minute * 60 - second) / 3600.0);
                lblTimeElapsed.Text = string.Format("{0:00}", hour) + ":" + string.Format("{0:00}", minute) + ":" + string.Format("{0:00}", second);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }


        /// <summary>
        /// Shows the cycle frequency and sets up the two playback trackbars from g_NumBinsInCycle.
        /// A frequency value with no matching case leaves the label's previous text in place.
        /// </summary>
        public void DisplayForCycleFrequency()
        {
            try
            {
                // display the test cycle frequency
                switch (pLitSetup.g_CycleFrequency)
                {
                    case pLitSetup.E_CycleFreq.Hz1:
                        lblFrequency.Text = "1 Hz";
                        break;
                    case pLitSetup.E_CycleFreq.Hz1_25:
                        lblFrequency.Text = "1.25 Hz";
                        break;
                    case pLitSetup.E_CycleFreq.Hz1_5:
                        lblFrequency.Text = "1.5 Hz";
                        break;
                    case pLitSetup.E_CycleFreq.Hz1_875:
                        lblFrequency.Text = "1.875 Hz";
                        break;
                    case pLitSetup.E_CycleFreq.Hz2_5:
                        lblFrequency.Text = "2.5 Hz";
                        break;
                    case pLitSetup.E_CycleFreq.Hz3:
                        lblFrequency.Text = "3 Hz";
                        break;
                    case pLitSetup.E_CycleFreq.Hz3_75:
                        lblFrequency.Text = "3.75 Hz";
                        break;
                    case pLitSetup.E_CycleFreq.Hz5:
                        lblFrequency.Text = "5 Hz";
                        break;
                    case pLitSetup.E_CycleFreq.Hz7_5:
                        lblFrequency.Text = "7.5 Hz";
                        break;
                    case pLitSetup.E_CycleFreq.Hz15:
                        lblFrequency.Text = "15 Hz";
                        break;
                    case pLitSetup.E_CycleFreq.cycleTime:
                        // The custom cycle-time mode shows the period in seconds instead of a
                        // frequency, for example "cyc/4 sec" when g_CycleTimeSec is 4.
                        lblFrequency.Text = "cyc/" + pLitSetup.g_CycleTimeSec.ToString() + " sec";
                        break;
                }

                // set the trackbar bounds and ticks that slides through the images after a test
                // single phase trackbar      
                trbSinglePhaseAngle.Minimum = -pLitUi.g_NumBinsInCycle;
                // The single-phase bar runs from minus the bin count up to 0 and starts at 0. With
                // 24 bins the range is -24 to 0.
                trbSinglePhaseAngle.Maximum = 0;
                trbSinglePhaseAngle.Value = 0;
                // Tick spacing scales with the bin count. 60 or more bins give every 4th tick, 30
                // to 59 give every 2nd, and fewer give every tick. For example, 40 bins give a
                // spacing of 2.
                if (pLitUi.g_NumBinsInCycle >= 60)
                {
                    trbSinglePhaseAngle.TickFrequency = 4;
                }
                else if (pLitUi.g_NumBinsInCycle >= 30)
                {
                    trbSinglePhaseAngle.TickFrequency = 2;
                }
                else
                {
                    trbSinglePhaseAngle.TickFrequency = 1;
                }

                // cycle image trackbar
                trbCycleImage.Minimum = 1;
                // The cycle-image bar is 1-based, running from 1 to the bin count, which matches
                // the "Image #: 1 of N" caption set below.
                trbCycleImage.Maximum = pLitUi.g_NumBinsInCycle;
                trbCycleImage.Value = 1;
                if (pLitUi.g_NumBinsInCycle >= 60)
                {
                    trbCycleImage.TickFrequency = 4;
                }
                else if (pLitUi.g_NumBinsInCycle >= 30)
                {
                    trbCycleImage.TickFrequency = 2;
                }
                else
                {
                    trbCycleImage.TickFrequency = 1;
                }
                // The caption is reset to image 1 to match the Value just set on the trackbar.
                lblLockinSeqImage.Text = "Image #: " + 1.ToString() + " of " + pLitUi.g_NumBinsInCycle.ToString();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }


        /// <summary>
        /// Refreshes the live counters and both noise readouts while a test runs.
        /// </summary>
        public void UpdateTestDataFields()
        {
            // updates the test data fields in real-time, noise is calculated and updated after each accepted image
            try
            {
                double noiseTheoryMk = 0d;

                lblInitializeCycles.Text = pLitUi.g_InitCyclesCompleted.ToString();
                lblAccepted.Text = pLitUi.g_AcceptedImages.ToString();
                if (pLitUi.g_AcceptedImages > 0)
                {
                    // The theoretical noise falls with the square root of the number of accepted
                    // images. With a lens sensitivity of 0.01 and 100 accepted images, 2000 * 0.01
                    // / 10 = 2.000.
                    noiseTheoryMk = 2000d * uCal.g_LensSensitivity[uCal.g_Lens] / Math.Sqrt((double)pLitUi.g_AcceptedImages);
                }
                else
                {
                    // With no accepted images the square-root division is skipped, since
                    // Math.Sqrt(0) would make it infinite. The unscaled single-image value is
                    // shown instead.
                    noiseTheoryMk = 2000d * uCal.g_LensSensitivity[uCal.g_Lens];
                }
                lblNoiseTheory.Text = string.Format("{0:0.000}", noiseTheoryMk);
                lblRejected.Text = pLitUi.g_RejectedImages.ToString();
                // The measured noise is read as it stands from g_ImageNoiseMK and is only
                // formatted here to three decimals.
                lblNoiseReal.Text = string.Format("{0:0.000}", pLitUi.g_ImageNoiseMK);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        #endregion

        #region -- Private Start/End Test Methods --
        /// <summary>
        /// Hides the overlay and marks the test as in progress before talking to hardware. It then
        /// powers the source: the instrument if g_EnableInst is set, otherwise the relays if they
        /// are enabled, otherwise nothing. It then calls pLitUi.SetupForCycleStart and stores a
        /// performance-counter reading in g_SessionStartCounts, which EndTest later subtracts.
        /// </summary>
        private void startTest()
        {
            pInstUi.E_CmdReturn iResult = pInstUi.E_CmdReturn.success;

            try
            {
                // hide the overlay
                if (pLitUi.g_OverlayShow)
                {
                    pLitUi.SetIni_OverlayShow(false, false, false);
                }

                if (pLitUi.g_FLoaded)
                {
                    // The status button image changes only when g_FLoaded is true. The in-progress
                    // flag is set either way.
                    btnTestStatus.Image = imlOnOffLarge.Images[1];
                }
                pLitUi.g_TestInProgress = true;

                //turn instrument on
                if (pInstUi.g_EnableInst)
                {
                    // A pulse script is loaded first only for the two SMU series listed, using the
                    // TSP protocol, in pulse power mode. If loading fails, the test start is
                    // abandoned.
                    if ((pInstUi.g_Series == pInstUi.E_Series.smu_2400_graph | pInstUi.g_Series == pInstUi.E_Series.smu_2600))
                    {
                        if (pInstUi.g_Protocol == pInstUi.E_Protocol.tsp & pLitSetup.g_PowerMode == pLitSetup.E_PowerMode.pulse)
                        {
                            iResult = pInstUi.LoadScriptPulse();
                            if (iResult != pInstUi.E_CmdReturn.success)
                            {
                                return;
                            }
                        }
                    }

                    // set output off
                    // for the 2420, turn output on at the starting pulse - this will ensure that the VoltageHighEntered is set correctly for this protocol
                    // disregard the g_TurnOutputOff in this case
                    if (pInstSettings.g_TurnOutputOff & pInstUi.g_VoltageLow == 0)
                    {
                        // This branch runs when output is to be turned off between pulses and the
                        // low voltage is 0. It sends the high-voltage or current command rather
                        // than outputOn. If sourcing is neither voltage nor current, no command is
                        // sent and iResult keeps its earlier success value, so the start carries
                        // on.
                        if (pInstUi.g_Sourcing == pInstUi.E_Sourcing.voltage)
                        {
                            iResult = pInstUi.SendInstCommand(pInstUi.E_Command.voltageHi);
                        }
                        else if (pInstUi.g_Sourcing == pInstUi.E_Sourcing.current)
                        {
                            iResult = pInstUi.SendInstCommand(pInstUi.E_Command.current);
                        }
                        if (iResult != pInstUi.E_CmdReturn.success)
                        {
                            pLitUi.g_TestInProgress = false;
                            return;
                        }
                    }
                    else
                    {
                        // In every other case the output is simply switched on. On failure the
                        // in-progress flag is cleared and no cycle sequence is started.
                        iResult = pInstUi.SendInstCommand(pInstUi.E_Command.outputOn);
                        if (iResult != pInstUi.E_CmdReturn.success)
                        {
                            pLitUi.g_TestInProgress = false;
                            return;
                        }
                    }
                }
                else if (pRelay.g_EnableAllRelays_Lit)
                {
                    //turn on all enabled relays
                    pRelay.g_ShowWriteRelayErrMsg = true;
                    // Relays are used only when the instrument is disabled. g_ShowWriteRelayErrMsg
                    // is set first so that a failed write can report itself. A false return clears
                    // the in-progress flag and aborts the start.
                    if (!(pRelay.WriteAllRelays(pRelay.E_TestType.lit, false, true)))
                    {
                        pLitUi.g_TestInProgress = false;
                        return;
                    }
                }

                //start the cycle sequence
                pLitUi.SetupForCycleStart();

                //start timer
                QueryPerformanceCounter(out pLitUi.g_SessionStartCounts);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }


        /// <summary>
        /// The variant for the three-channel 2230 instrument. It has no relay branch and no
        /// low-voltage test, and only channels that are both enabled and cycled receive commands.
        /// </summary>
        private void startTest_2230()
        {
            bool inst_2230_Enabled = false;

            try
            {
                // hide the overlay
                if (pLitUi.g_OverlayShow)
                {
                    pLitUi.SetIni_OverlayShow(false, false, false);
                }

                if (pLitUi.g_FLoaded)
                {
                    btnTestStatus.Image = imlOnOffLarge.Images[1];
                }
                pLitUi.g_TestInProgress = true;
                // Non-short-circuit operators are used, so all three channels are evaluated. The
                // result is true when the instrument is enabled and at least one of channels 0 to
                // 2 is both enabled and cycled. For example, channel 1 enabled but not cycled,
                // with channel 2 enabled and cycled, still gives true.
                inst_2230_Enabled = pInstUi.g_EnableInst & (pInstChannels.g_ChanEnable[0] & pInstChannels.g_ChanCycle[0] | pInstChannels.g_ChanEnable[1] & pInstChannels.g_ChanCycle[1] | pInstChannels.g_ChanEnable[2] & pInstChannels.g_ChanCycle[2]);
                if (inst_2230_Enabled)
                {
                    // set output off
                    if (pInstSettings.g_TurnOutputOff)
                    {
                        // With g_TurnOutputOff set, the start sends a voltage-level command to the
                        // enabled and cycled channels instead of switching their outputs on.
                        if (pInstUi.SendInstCommand_2230(pInstChannels.E_ChanCommand.voltageLevel, pInstChannels.E_Channels.enabledCycled) != pInstUi.E_CmdReturn.success)
                        {
                            pLitUi.g_TestInProgress = false;
                            return;
                        }
                    }
                    else
                    {
                        // Otherwise the outputs of those channels are switched on. Either failure
                        // clears the in-progress flag and skips the cycle start.
                        if (pInstUi.SendInstCommand_2230(pInstChannels.E_ChanCommand.outputOn, pInstChannels.E_Channels.enabledCycled) != pInstUi.E_CmdReturn.success)
                        {
                            pLitUi.g_TestInProgress = false;
                            return;
                        }
                    }
                }

                //start the cycle sequence
                pLitUi.SetupForCycleStart();

                //start timer
                QueryPerformanceCounter(out pLitUi.g_SessionStartCounts);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }


        /// <summary>
        /// Ends a session begun by startTest. It adds the elapsed time, stops the pulse timers in
        /// pulse mode, turns the source off, clears the in-progress flag and refreshes the images.
        /// When relayInstError_ is true, no command is sent to the instrument or the relays, but
        /// the rest still runs.
        /// </summary>
        public void EndTest(bool relayInstError_ = false)
        {
            long performanceFrequency = 0L;
            long currCount_ = 0L;

            try
            {
                if (pLitUi.g_FLoaded)
                {
                    btnTestStatus.Image = imlOnOffLarge.Images[0];
                }
                QueryPerformanceFrequency(out performanceFrequency);
                QueryPerformanceCounter(out currCount_);
                // The counter difference divided by the counter frequency gives seconds, and the
                // int cast truncates. A 12.9 s session adds 12, so fractions are dropped on every
                // session.
                pLitUi.g_SessionsCompletedTimeSec += (int)((currCount_ - pLitUi.g_SessionStartCounts) / (double)performanceFrequency);

                // stop the output pulse timers
                if (pLitSetup.g_PowerMode == pLitSetup.E_PowerMode.pulse)
                {
                    stopPulseTimerOn();
                    stopPulseTimerOff();
                }

                // set the instrument or relay to zero and off
                if (pInstUi.g_EnableInst)
                {
                    if (relayInstError_ == false)
                    {
                        // The on-screen output state is set to off only if the outputOff command
                        // succeeds. The zeroing command below is sent regardless of that result.
                        if (pInstUi.SendInstCommand(pInstUi.E_Command.outputOff) == pInstUi.E_CmdReturn.success)
                        {
                            if (pLitUi.g_FLoaded)
                            {
                                displayHighLowState(pLitUi.E_Output.outputOff);
                            }
                        }
                        // The source is zeroed according to the sourcing mode. Any other mode
                        // sends no zeroing command.
                        if (pInstUi.g_Sourcing == pInstUi.E_Sourcing.voltage)
                        {
                            pInstUi.SendInstCommand(pInstUi.E_Command.voltage0);
                        }
                        else if (pInstUi.g_Sourcing == pInstUi.E_Sourcing.current)
                        {
                            pInstUi.SendInstCommand(pInstUi.E_Command.current0);
                        }
                    }
                }
                else if (pRelay.g_EnableAllRelays_Lit)
                {
                    if (relayInstError_ == false)
                    {
                        // The relays are written off without checking the result, and the display
                        // is set to off unconditionally.
                        pRelay.WriteAllRelays(pRelay.E_TestType.lit, false, false);
                        if (pLitUi.g_FLoaded)
                        {
                            displayHighLowState(pLitUi.E_Output.outputOff);
                        }
                    }
                }

                // The in-progress flag is cleared before updateLitImages runs, including when the
                // instrument is disabled and no relays are enabled.
                pLitUi.g_TestInProgress = false;
                updateLitImages();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }


        /// <summary>
        /// The 2230 version of EndTest. It applies the same channel test as startTest_2230, and it
        /// always zeroes voltage, never current, on the enabled and cycled channels.
        /// </summary>
        public void EndTest_2230(bool relayInstError_ = false)
        {
            long performanceFrequency = 0L;
            long currCount_ = 0L;
            bool inst_2230_Enabled = false;

            try
            {
                if (pLitUi.g_FLoaded)
                {
                    btnTestStatus.Image = imlOnOffLarge.Images[0];
                }
                QueryPerformanceFrequency(out performanceFrequency);
                QueryPerformanceCounter(out currCount_);
                // Uses the same truncating seconds calculation as EndTest, based on the counter
                // reading stored when the session started.
                pLitUi.g_SessionsCompletedTimeSec += (int)((currCount_ - pLitUi.g_SessionStartCounts) / (double)performanceFrequency);

                // stop the output pulse timers
                if (pLitSetup.g_PowerMode == pLitSetup.E_PowerMode.pulse)
                {
                    stopPulseTimerOn();
                    stopPulseTimerOff();
                }

                // set the instrument to zero and off
                inst_2230_Enabled = pInstUi.g_EnableInst & (pInstChannels.g_ChanEnable[0] & pInstChannels.g_ChanCycle[0] | pInstChannels.g_ChanEnable[1] & pInstChannels.g_ChanCycle[1] | pInstChannels.g_ChanEnable[2] & pInstChannels.g_ChanCycle[2]);
                // Commands are skipped when no channel qualifies or when the caller reports an
                // instrument error. The elapsed-time update and the image refresh still happen.
                if (inst_2230_Enabled & relayInstError_ == false)
                {
                    if (pInstUi.SendInstCommand_2230(pInstChannels.E_ChanCommand.outputOff, pInstChannels.E_Channels.enabledCycled) == pInstUi.E_CmdReturn.success)
                    {
                        if (pLitUi.g_FLoaded)
                        {
                            displayHighLowState(pLitUi.E_Output.outputOff);
                        }
                    }
                    pInstUi.SendInstCommand_2230(pInstChannels.E_ChanCommand.voltage0, pInstChannels.E_Channels.enabledCycled);
                }

                pLitUi.g_TestInProgress = false;
                updateLitImages();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        #endregion

        #region -- Methods Called from Lit Button Panel --
        /// <summary>
        /// Discards in-memory test data through pLitUi.SetupForNewTest. The no-data check comes
        /// first, so a running test with no data reports "no data" rather than "in progress".
        /// </summary>
        public void ClearTestData(bool confirmClear_)
        {
            try
            {
                // check if there is test data in memory, this is the only button that the user can acknowledge without any test data in memory
                if (!(pLitUi.g_AnyDataInMemory))
                {
                    uUtility.ShowInfoMessage("There is no test data in memory.", "Clear Lock-in Thermography Test Data");
                    return;
                }

                // check if test is in progress
                if (pLitUi.g_TestInProgress)
                {
                    uUtility.ShowInfoMessage("The test data cannot be cleared while a test is in progress.", "Clear Lock-in Thermography Test Data");
                    return;
                }

                // With confirmation requested, the user gets OK/Cancel with the second button as
                // default, and data is cleared only on OK. Without it, data is cleared at once.
                if (confirmClear_)
                {
                    // ask user to confirm whether they want to discard all mem data
                    if (pMsgBox.ShowformInvoke("There is Lock-in Thermography test data in memory.\r\n\nAre you sure you want to clear the data from this test?", "Clear Lock-in Thermography Test Data",
                        pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false, pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                    {
                        pLitUi.SetupForNewTest();
                    }
                }
                else
                {
                    // clear all in-memory data
                    pLitUi.SetupForNewTest();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }


        /// <summary>
        /// The button always asks for confirmation before clearing.
        /// </summary>
        private void btnClearTestData_Click(object sender, EventArgs e)
        {
            // clear the memory
            ClearTestData(true);
        }
        #endregion

        #endregion
    }
}
