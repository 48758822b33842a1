/*
 * Runs the start and stop control of a lock-in thermography test and the per-frame work that feeds
 * a running test, as part of the vLitUi form. The start/stop handler either ends a running test
 * and deals with the instrument outputs according to settings, or checks capture, instrument,
 * relay and pulse-timing preconditions in turn, returning with a message at the first that fails,
 * before calling the start routine for the instrument series in use. While a test runs,
 * ProcessNewImage is called once per captured frame: it updates a weighted running average,
 * decides whether the frame is rejected, adds accepted frames to the sum of the current cycle bin
 * and steps through the bins. On each completed cycle it hands full bins to the result bins and
 * counts the cycle. All test state lives in fields reached through the module classes (pLitUi,
 * pInstUi, pInstChannels, pRelay and others), which other parts of the program share.
 */
using System;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;
using System.Data.OleDb;
using System.Linq;
using System.Threading;
using Ixromex.npMsgBox;
using Ixromex.npLitSetup;
using Ixromex.npProgress;
using Ixromex.nuUtility;
using Ixromex.npInstSettings;
using Ixromex.nuMil;
using Ixromex.nuCal;
using Ixromex.npInstUi;
using Ixromex.npVidUi;
using Ixromex.nuImage;
using Ixromex.npLitAdvSettings;
using Ixromex.npLitUi;
using Ixromex.npRelay;
using Ixromex.nuGenicam;

namespace Ixromex.nvLitUi
    {
    partial class vLitUi
        {

        //*****************************************************************************
        private void btnTestStatus_Click(object sender, EventArgs e)
            {
            // Toggles a lock-in test. With no test running, it first deals with leftover output
            // tests and then runs the start checks. With a test running, it ends the test instead.
            // The locals hold the relay scan flag and index, the pulse-mode frequency check and
            // the high-resolution counter readings used by the bias delay wait.
            bool anyEnabled_ = false;
            int i_ = 0;
            double cycleFreq_ = 0;
            double cycleFreqLimit_ = 0;
            long freq_ = 0;
            long start_ = 0;
            long current_ = 0;
            double elaps_ = 0;

            // Any exception goes to ProcessException. The finally block closes the progress form
            // on every exit, including each early return in the start checks and a canceled bias
            // delay.
            try
                {
                // This block runs only on the start path with the instrument enabled. It runs
                // before any start check, so it still takes effect when a later check refuses the
                // start.
                if (!npLitUi.pLitUi.g_TestInProgress
                    && npInstUi.pInstUi.g_EnableInst)
                    {
                    // The 2230 series has three channels, ch0 to ch2, each with its own cycle and
                    // output-test flags. Other series use the single output state kept in pInstUi.
                    if (npInstUi.pInstUi.g_Series == npInstUi.pInstUi.E_Series.ps_2230)
                        {
                        // Only channels that are both set to cycle and in an output test are
                        // handled here. Channels that are not cycled keep their output test as it
                        // is.
                        if ((npInstChannels.pInstChannels.g_ChanCycle[(int)npInstChannels.pInstChannels.E_Channels.ch0] && npInstChannels.pInstChannels.g_OutputTestInProgress[(int)npInstChannels.pInstChannels.E_Channels.ch0])
                            || (npInstChannels.pInstChannels.g_ChanCycle[(int)npInstChannels.pInstChannels.E_Channels.ch1] && npInstChannels.pInstChannels.g_OutputTestInProgress[(int)npInstChannels.pInstChannels.E_Channels.ch1])
                            || (npInstChannels.pInstChannels.g_ChanCycle[(int)npInstChannels.pInstChannels.E_Channels.ch2] && npInstChannels.pInstChannels.g_OutputTestInProgress[(int)npInstChannels.pInstChannels.E_Channels.ch2]))
                            {
                            // Each channel is tested on its own, so only the channels that meet
                            // the condition get the OutputTestClicked call. The outer OR only
                            // skips all three tests when no channel qualifies.
                            if (npInstChannels.pInstChannels.g_ChanCycle[(int)npInstChannels.pInstChannels.E_Channels.ch0] && npInstChannels.pInstChannels.g_OutputTestInProgress[(int)npInstChannels.pInstChannels.E_Channels.ch0])
                                {
                                npInstChannels.pInstChannels.g_Form.OutputTestClicked(false, npInstChannels.pInstChannels.E_Channels.ch0);
                                }
                            if (npInstChannels.pInstChannels.g_ChanCycle[(int)npInstChannels.pInstChannels.E_Channels.ch1] && npInstChannels.pInstChannels.g_OutputTestInProgress[(int)npInstChannels.pInstChannels.E_Channels.ch1])
                                {
                                npInstChannels.pInstChannels.g_Form.OutputTestClicked(false, npInstChannels.pInstChannels.E_Channels.ch1);
                                }
                            if (npInstChannels.pInstChannels.g_ChanCycle[(int)npInstChannels.pInstChannels.E_Channels.ch2] && npInstChannels.pInstChannels.g_OutputTestInProgress[(int)npInstChannels.pInstChannels.E_Channels.ch2])
                                {
                                npInstChannels.pInstChannels.g_Form.OutputTestClicked(false, npInstChannels.pInstChannels.E_Channels.ch2);
                                }
                            }
                        }
                    else
                        {
                        // The single output is handled only while an output test is running and
                        // the instrument window is loaded, because the call goes through
                        // pInstUi.g_Form.
                        if (npInstUi.pInstUi.g_OutputTestInProgress
                            && npInstUi.pInstUi.g_FLoaded)
                            {
                            // For voltage sourcing, the call passes the level the output is at
                            // (voltageHi or voltageLow), and only when the output state is
                            // stateOn. For current sourcing, it always passes current0.
                            if (npInstUi.pInstUi.g_Sourcing == npInstUi.pInstUi.E_Sourcing.voltage)
                                {
                                if (npInstUi.pInstUi.g_OutputState == npInstUi.pInstUi.E_OutputState.stateOn)
                                    {
                                    // An output level other than voltageHi or voltageLow matches
                                    // no case, and no call is made.
                                    switch (npInstUi.pInstUi.g_OutputLevel)
                                        {
                                        case npInstUi.pInstUi.E_OutputLevel.voltageHi:
                                            npInstUi.pInstUi.g_Form.OutputTestClicked(false, npInstUi.pInstUi.E_OutputLevel.voltageHi);
                                            break;
                                        case npInstUi.pInstUi.E_OutputLevel.voltageLow:
                                            npInstUi.pInstUi.g_Form.OutputTestClicked(false, npInstUi.pInstUi.E_OutputLevel.voltageLow);
                                            break;
                                        }
                                    }
                                }
                            else
                                {
                                npInstUi.pInstUi.g_Form.OutputTestClicked(false, npInstUi.pInstUi.E_OutputLevel.current0);
                                }
                            }
                        }
                    }

                // Stop path. The test is ended first with EndTest_2230 or EndTest, depending on
                // the series, and the outputs are handled afterwards. With the instrument
                // disabled, as in relay testing, only EndTest runs.
                if (npLitUi.pLitUi.g_TestInProgress)
                    {
                    if (npInstUi.pInstUi.g_EnableInst)
                        {
                        if (npInstUi.pInstUi.g_Series == npInstUi.pInstUi.E_Series.ps_2230)
                            {
                            // EndTest_2230 is called with false, the same argument the other end
                            // calls in this handler use.
                            EndTest_2230(false);

                            // g_LockinTestEndBiasOff decides what happens to non-cycled channels
                            // whose output test is still running after the test. When it is set,
                            // those channels get the OutputTestClicked call. Otherwise they are
                            // left running, and the timed-readings timer is enabled again.
                            if (npInstChannels.pInstChannels.g_LockinTestEndBiasOff)
                                {
                                if (npInstChannels.pInstChannels.g_OutputTestInProgress[(int)npInstChannels.pInstChannels.E_Channels.ch0]
                                    || npInstChannels.pInstChannels.g_OutputTestInProgress[(int)npInstChannels.pInstChannels.E_Channels.ch1]
                                    || npInstChannels.pInstChannels.g_OutputTestInProgress[(int)npInstChannels.pInstChannels.E_Channels.ch2])
                                    {
                                    if (!npInstChannels.pInstChannels.g_ChanCycle[(int)npInstChannels.pInstChannels.E_Channels.ch0]
                                        && npInstChannels.pInstChannels.g_OutputTestInProgress[(int)npInstChannels.pInstChannels.E_Channels.ch0])
                                        {
                                        npInstChannels.pInstChannels.g_Form.OutputTestClicked(false, npInstChannels.pInstChannels.E_Channels.ch0);
                                        }
                                    if (!npInstChannels.pInstChannels.g_ChanCycle[(int)npInstChannels.pInstChannels.E_Channels.ch1]
                                        && npInstChannels.pInstChannels.g_OutputTestInProgress[(int)npInstChannels.pInstChannels.E_Channels.ch1])
                                        {
                                        npInstChannels.pInstChannels.g_Form.OutputTestClicked(false, npInstChannels.pInstChannels.E_Channels.ch1);
                                        }
                                    if (!npInstChannels.pInstChannels.g_ChanCycle[(int)npInstChannels.pInstChannels.E_Channels.ch2]
                                        && npInstChannels.pInstChannels.g_OutputTestInProgress[(int)npInstChannels.pInstChannels.E_Channels.ch2])
                                        {
                                        npInstChannels.pInstChannels.g_Form.OutputTestClicked(false, npInstChannels.pInstChannels.E_Channels.ch2);
                                        }
                                    }
                                }
                            else
                                {
                                // The timer is enabled only if at least one channel is not cycled
                                // and still has its output test in progress. If every running
                                // output test belongs to a cycled channel, the timer is left as it
                                // is.
                                if ((!npInstChannels.pInstChannels.g_ChanCycle[(int)npInstChannels.pInstChannels.E_Channels.ch0]
                                        && npInstChannels.pInstChannels.g_OutputTestInProgress[(int)npInstChannels.pInstChannels.E_Channels.ch0])
                                    || (!npInstChannels.pInstChannels.g_ChanCycle[(int)npInstChannels.pInstChannels.E_Channels.ch1]
                                        && npInstChannels.pInstChannels.g_OutputTestInProgress[(int)npInstChannels.pInstChannels.E_Channels.ch1])
                                    || (!npInstChannels.pInstChannels.g_ChanCycle[(int)npInstChannels.pInstChannels.E_Channels.ch2]
                                        && npInstChannels.pInstChannels.g_OutputTestInProgress[(int)npInstChannels.pInstChannels.E_Channels.ch2]))
                                    {
                                    npInstUi.pInstUi.g_tmrTimedReadings.Enabled = true;
                                    }
                                }
                            }
                        else
                            {
                            // EndTest runs before the output call. The output test then gets the
                            // zero level that matches the sourcing mode: voltage0 for voltage,
                            // current0 otherwise.
                            EndTest(false);

                            if (npInstUi.pInstUi.g_OutputTestInProgress
                                && npInstUi.pInstUi.g_FLoaded)
                                {
                                if (npInstUi.pInstUi.g_Sourcing == npInstUi.pInstUi.E_Sourcing.voltage)
                                    {
                                    npInstUi.pInstUi.g_Form.OutputTestClicked(false, npInstUi.pInstUi.E_OutputLevel.voltage0);
                                    }
                                else
                                    {
                                    npInstUi.pInstUi.g_Form.OutputTestClicked(false, npInstUi.pInstUi.E_OutputLevel.current0);
                                    }
                                }
                            }
                        }
                    else
                        {
                        EndTest(false);
                        }
                    }

                else
                    {
                    // Start path. From here each check that fails shows its own message and
                    // returns without calling any start routine. When IsInstrumentInUse returns
                    // true, the handler returns without a message of its own.
                    if (uUtility.IsInstrumentInUse(true, "A test cannot be started", "Start Lock-in Thermography Test", false, false, true, true, true))
                        {
                        return;
                        }

                    // Images must already be capturing. The video check below may stop video
                    // grabbing, but it never starts image capture.
                    if (!uImage.g_Capturing)
                        {
                        uUtility.ShowInfoMessage("You must be capturing images in order start a test.", "Start Lock-in Thermography Test");
                        return;
                        }

                    // When the video window is loaded and grabbing, the g_StopCapture setting
                    // decides the outcome. If it is set, video grabbing is stopped and the start
                    // continues. If not, the start is refused.
                    if (npVidUi.pVidUi.g_FLoaded && uGenicam.IsGrabbing_Vid())
                        {
                        if (npVidSettings.pVidSettings.g_StopCapture)
                            {
                            uGenicam.Set_GeniGrabbing_Vid(false);
                            }
                        else
                            {
                            uUtility.ShowInfoMessage("You must stop capturing video images in order to start a test.", "Start Lock-in Thermography Test");
                            return;
                            }
                        }

                    // At least one of instrument or relays must be enabled. The instrument checks
                    // below apply whenever the instrument is enabled; the relay checks apply only
                    // when it is not.
                    if (!npInstUi.pInstUi.g_EnableInst
                        && !npRelay.pRelay.g_EnableAllRelays_Lit)
                        {
                        uUtility.ShowInfoMessage("The instrument or relays must be enabled in order to start a test.", "Start Lock-in Thermography Test");
                        return;
                        }

                    // The instrument must meet four conditions, tested in this order: its window
                    // is loaded, its session is open, no reopen is pending and no setup is
                    // pending.
                    if (npInstUi.pInstUi.g_EnableInst)
                        {
                        if (!npInstUi.pInstUi.g_FLoaded)
                            {
                            uUtility.ShowInfoMessage("The instrument is enabled and the instrument window must be open in order to start a  test.", "Start Lock-in Thermography Test");
                            return;
                            }

                        if (!npInstUi.pInstUi.g_SessionOpen)
                            {
                            uUtility.ShowInfoMessage("The instrument is enabled and must be initialized to start a test.", "Start Lock-in Thermography Test");
                            return;
                            }

                        if (npInstUi.pInstUi.g_OpenRequired)
                            {
                            uUtility.ShowInfoMessage("The instrument has changed and a connection to the instrument must be opened to start a test.", "Start Lock-in Thermography Test");
                            return;
                            }

                        // The pending-setup flag comes from pInstChannels for the 2230 series and
                        // from pInstUi for other series. The message is the same for both.
                        if (npInstUi.pInstUi.g_Series == npInstUi.pInstUi.E_Series.ps_2230)
                            {
                            if (npInstChannels.pInstChannels.g_SetupRequired)
                                {
                                uUtility.ShowInfoMessage("Instrument settings have changed and the Setup Instrument button must first be clicked.", "Start Lock-in Thermography Test");
                                return;
                                }
                            }
                        else
                            {
                            if (npInstUi.pInstUi.g_SetupRequired)
                                {
                                uUtility.ShowInfoMessage("Instrument settings have changed and the Setup Instrument button must first be clicked.", "Start Lock-in Thermography Test");
                                return;
                                }
                            }

                        // The interlock is read only when the setting asks for it and the
                        // instrument supports it. The flags tested below are read straight after
                        // the readInterlock command is sent.
                        if (npInstSettings.pInstSettings.g_InterlockCheck
                            && npInstUi.pInstUi.g_InterlockSupported)
                            {
                            npInstUi.pInstUi.SendInstCommand(npInstUi.pInstUi.E_Command.readInterlock, false, 0);
                            // A failed read refuses the start. A successful read refuses it when
                            // g_InterlockTripped is false.
                            if (npInstUi.pInstUi.g_InterlockReadSuccess)
                                {
                                if (!npInstUi.pInstUi.g_InterlockTripped)
                                    {
                                    uUtility.ShowInfoMessage("The interlock is open, please shut the enclosure doors and try again.", "Start Lock-in Thermography Test");
                                    return;
                                    }
                                }

                            else
                                {
                                uUtility.ShowInfoMessage("The interlock state could not be read from the instrument.", "Start Lock-in Thermography Test");
                                return;
                                }
                            }

                        if (npInstUi.pInstUi.g_Series == npInstUi.pInstUi.E_Series.ps_2230)
                            {
                            // For the 2230 series, at least one channel must be both enabled and
                            // cycled. This condition is true only when each of ch0, ch1 and ch2
                            // lacks one of the two flags.
                            if ((!npInstChannels.pInstChannels.g_ChanEnable[(int)npInstChannels.pInstChannels.E_Channels.ch0]
                                    || !npInstChannels.pInstChannels.g_ChanCycle[(int)npInstChannels.pInstChannels.E_Channels.ch0])
                                && (!npInstChannels.pInstChannels.g_ChanEnable[(int)npInstChannels.pInstChannels.E_Channels.ch1]
                                    || !npInstChannels.pInstChannels.g_ChanCycle[(int)npInstChannels.pInstChannels.E_Channels.ch1])
                                && (!npInstChannels.pInstChannels.g_ChanEnable[(int)npInstChannels.pInstChannels.E_Channels.ch2]
                                    || !npInstChannels.pInstChannels.g_ChanCycle[(int)npInstChannels.pInstChannels.E_Channels.ch2]))
                                {
                                uUtility.ShowInfoMessage("At least one channel must be enabled and cycled in order to start a test.", "Start Lock-in Thermography Test");
                                return;
                                }
                            }
                        }
                    else
                        {
                        //were actually testing relays
                        if (npRelay.pRelay.g_EnableAllRelays_Lit)
                            {
                            //make sure at least one relay is selected
                            for (i_ = 0; i_ < 8; i_++)
                                {
                                // Scans a fixed eight entries of g_EnableRelay_Lit. One selected
                                // relay is enough, and anyEnabled_ is only ever set to true.
                                if (npRelay.pRelay.g_EnableRelay_Lit[i_])
                                    {
                                    anyEnabled_ = true;
                                    }
                                }
                            if (!anyEnabled_)
                                {
                                uUtility.ShowInfoMessage("At least one relay must be selected in order to start a test.", "Start Lock-in Thermography Test");
                                return;
                                }

                            // If the relay device is not initialized, the user can choose OK to
                            // initialize it. The device is then checked once more. Any return
                            // other than OK ends the handler without a further message.
                            if (!npRelay.pRelay.IsDeviceInitialized(npRelay.pRelay.E_TestType.lit))
                                {
                                //message box ok/cancel 
                                if (npMsgBox.pMsgBox.ShowformInvoke("The relay device has not been initialized. \r\n\nMake sure the relay device is securely connected " +
                                        "to the computer and then click OK to initialize the selected relay device", "Start Lock-in Thermography Test",
                                        npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.exclamation, npMsgBox.pMsgBox.E_Default.button1,
                                        false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) == npMsgBox.pMsgBox.E_Return.ok)
                                    {
                                    npRelay.pRelay.InitializeSelectedDevice(npRelay.pRelay.E_TestType.lit);

                                    // A second failed check after the initialize attempt refuses
                                    // the start. No further retry is made.
                                    if (!npRelay.pRelay.IsDeviceInitialized(npRelay.pRelay.E_TestType.lit))
                                        {
                                        uUtility.ShowInfoMessage("The relay device could not be initialized.", "Start Lock-in Thermography Test");
                                        return;
                                        }
                                    }
                                else
                                    {
                                    return;
                                    }
                                }
                            }
                        }

                    // In pulse mode, the cycle frequency must not exceed the limit from
                    // CalcPulseMaxFreq. For example, a cycle time of 0.5 s gives 2 Hz; a frame
                    // rate of 60 with 12 bins gives 5 Hz. With a 4 Hz limit, the first passes and
                    // the second is refused.
                    if (npLitSetup.pLitSetup.g_PowerMode == npLitSetup.pLitSetup.E_PowerMode.pulse)
                        {
                        if (npLitSetup.pLitSetup.g_CycleFrequency == npLitSetup.pLitSetup.E_CycleFreq.cycleTime)
                            {
                            cycleFreq_ = 1 / npLitSetup.pLitSetup.g_CycleTimeSec;
                            }
                        else
                            {
                            // The casts make this a floating-point division, so 25 frames per
                            // second over 4 bins gives 6.25 Hz, not 6.
                            cycleFreq_ = (double)(uCal.g_FrameRate) / (double)npLitUi.pLitUi.g_NumBinsInCycle;
                            }
                        cycleFreqLimit_ = npLitSetup.pLitSetup.CalcPulseMaxFreq();

                        if (cycleFreq_ > cycleFreqLimit_)
                            {
                            uUtility.ShowInfoMessage("This combination of pulse length and number of pulses will requre testing at a lower cycle frequency or longer cycle time.",
                                "Start Lock-in Thermography Test");
                            return;
                            }
                        }

                    // This combination is refused whether or not the instrument is enabled,
                    // because the check sits outside the instrument branch.
                    if (npInstSettings.pInstSettings.g_TurnOutputOff
                        && npInstSettings.pInstSettings.g_OutputOffMode == npInstSettings.pInstSettings.E_OutputOffMode.highImp)
                        {
                        uUtility.ShowInfoMessage("Checking Turn Output Off at 0V and setting Output Off to High Impedance will result in excessive wear to the instrument output relay.",
                            "Start Lock-in Thermography Test");
                        return;
                        }


                    // The start routine depends on the setup. With the instrument enabled, the
                    // 2230 series uses startTest_2230 and other series use startTest. With the
                    // instrument disabled (relays only), startTest is used.
                    if (npInstUi.pInstUi.g_EnableInst)
                        {
                        if (!npInstUi.pInstUi.g_FLoaded)
                            {
                            uUtility.ShowInfoMessage("The Instrument Control window must be open to activate instrument outputs.", "Start Lock-in Thermography Test");
                            return;
                            }

                        // The 2230 start also needs its channel settings window to be loaded,
                        // since channel output tests go through pInstChannels.g_Form.
                        if (npInstUi.pInstUi.g_Series == npInstUi.pInstUi.E_Series.ps_2230)
                            {
                            if (!npInstChannels.pInstChannels.g_FLoaded)
                                {
                                uUtility.ShowInfoMessage("The Instrument Series 2230 Settings window must be open to activate instrument outputs.", "Start Lock-in Thermography Test");
                                return;
                                }

                            // Enabled, non-cycled channels whose output test is not running get
                            // the same OutputTestClicked call used on the stop path, and then the
                            // bias delay follows. If no channel qualifies, startTest_2230 is
                            // called at once, with no delay.
                            if ((npInstChannels.pInstChannels.g_ChanEnable[(int)npInstChannels.pInstChannels.E_Channels.ch0] && !npInstChannels.pInstChannels.g_ChanCycle[(int)npInstChannels.pInstChannels.E_Channels.ch0] && !npInstChannels.pInstChannels.g_OutputTestInProgress[(int)npInstChannels.pInstChannels.E_Channels.ch0]) ||
                                (npInstChannels.pInstChannels.g_ChanEnable[(int)npInstChannels.pInstChannels.E_Channels.ch1] && !npInstChannels.pInstChannels.g_ChanCycle[(int)npInstChannels.pInstChannels.E_Channels.ch1] && !npInstChannels.pInstChannels.g_OutputTestInProgress[(int)npInstChannels.pInstChannels.E_Channels.ch1]) ||
                                (npInstChannels.pInstChannels.g_ChanEnable[(int)npInstChannels.pInstChannels.E_Channels.ch2] && !npInstChannels.pInstChannels.g_ChanCycle[(int)npInstChannels.pInstChannels.E_Channels.ch2] && !npInstChannels.pInstChannels.g_OutputTestInProgress[(int)npInstChannels.pInstChannels.E_Channels.ch2]))
                                {
                                if (npInstChannels.pInstChannels.g_FLoaded)
                                    {
                                    if (npInstChannels.pInstChannels.g_ChanEnable[(int)npInstChannels.pInstChannels.E_Channels.ch0] && !npInstChannels.pInstChannels.g_ChanCycle[(int)npInstChannels.pInstChannels.E_Channels.ch0] && !npInstChannels.pInstChannels.g_OutputTestInProgress[(int)npInstChannels.pInstChannels.E_Channels.ch0])
                                        {
                                        npInstChannels.pInstChannels.g_Form.OutputTestClicked(false, npInstChannels.pInstChannels.E_Channels.ch0);
                                        }
                                    if (npInstChannels.pInstChannels.g_ChanEnable[(int)npInstChannels.pInstChannels.E_Channels.ch1] && !npInstChannels.pInstChannels.g_ChanCycle[(int)npInstChannels.pInstChannels.E_Channels.ch1] && !npInstChannels.pInstChannels.g_OutputTestInProgress[(int)npInstChannels.pInstChannels.E_Channels.ch1])
                                        {
                                        npInstChannels.pInstChannels.g_Form.OutputTestClicked(false, npInstChannels.pInstChannels.E_Channels.ch1);
                                        }
                                    if (npInstChannels.pInstChannels.g_ChanEnable[(int)npInstChannels.pInstChannels.E_Channels.ch2] && !npInstChannels.pInstChannels.g_ChanCycle[(int)npInstChannels.pInstChannels.E_Channels.ch2] && !npInstChannels.pInstChannels.g_OutputTestInProgress[(int)npInstChannels.pInstChannels.E_Channels.ch2])
                                        {
                                        npInstChannels.pInstChannels.g_Form.OutputTestClicked(false, npInstChannels.pInstChannels.E_Channels.ch2);
                                        }
                                    }

                                // Bias delay. The loop busy-waits on the high-resolution counter
                                // while Application.DoEvents keeps the form responsive, so the
                                // progress form's cancel can be seen.
                                QueryPerformanceFrequency(out freq_);
                                QueryPerformanceCounter(out start_);
                                // The progress maximum is ten times the delay, so progress counts
                                // tenths of a second. For a 2.5 s delay the maximum is 25; after
                                // 1.23 s the value is 12 and the message reads "Delay: 1.2
                                // seconds".
                                npProgress.pProgress.ShowformInvoke("Lock-in Test Bias Delay", true, false, 0, (int)(10 * npInstChannels.pInstChannels.g_LockinTestStartBiasDelay), 0);
                                npProgress.pProgress.SetValueInvoke(0);
                                npProgress.pProgress.SetMessageInvoke("Delay: " + @"0.0" + " seconds");
                                do
                                    {
                                    Application.DoEvents();
                                    // On cancel, the flag is reset so the next use of the progress
                                    // form starts clear, and the handler returns without starting
                                    // the test. Channels that got the OutputTestClicked call above
                                    // are left as they are.
                                    if (npProgress.pProgress.g_OperationWasCanceled)
                                        {
                                        npProgress.pProgress.g_OperationWasCanceled = false;
                                        return;
                                        }
                                    QueryPerformanceCounter(out current_);
                                    // The counter difference divided by the counter frequency
                                    // gives the elapsed seconds as a double.
                                    elaps_ = (double)(current_ - start_) / (double)freq_;
                                    npProgress.pProgress.SetValueInvoke((int)(10 * elaps_));
                                    npProgress.pProgress.SetMessageInvoke("Delay: " + elaps_.ToString(@"0.0") + " seconds");
                                    } while (elaps_ < npInstChannels.pInstChannels.g_LockinTestStartBiasDelay);
                                // The form is closed here before the test starts. The finally
                                // block closes it again on exit.
                                npProgress.pProgress.CloseformInvoke();
                                }
                            startTest_2230();
                            }
                        else
                            {
                            startTest();
                            }
                        }
                    else
                        {
                        startTest();
                        }
                    }
                }
            catch (Exception ex)
                {
                npException.pException.ProcessException(ex, true);
                }
            finally
                {
                //close the progress form invoke
                npProgress.pProgress.CloseformInvoke();
                }
            }


        //*****************************************************************************
        public void ClickStartStopTestButton()
            {
            // Passes null sender and event arguments, which the handler does not use. Code outside
            // the form can call this to get the same start/stop toggle as clicking the button.
            btnTestStatus_Click(null, null);
            return;
            }



        //*****************************************************************************
        private void btnIOInterface_Click(object sender, EventArgs e)
            {
            // Opens the relay interface for the lock-in test type, passing this form.
            npRelay.pRelay.Showform(npRelay.pRelay.E_TestType.lit, this);
            }



        //*****************************************************************************
        public void ProcessNewImage()
            {
            // Handles one captured frame of a running test. The order of steps matters: relay
            // output for the "Begin" timings, touchup rejection, the running average,
            // initialize-cycle rejection, optional image rejection, counters, the bin sum, relay
            // output for the "End" timings, then bin advance and cycle completion.
            bool rejectImage = false;
            bool rejectInitializeCycle = false;
            bool cycleBinCompleted = false;
            int bin = 0;
            bool everyBinIsFilled = false;
            long freq_ = 0;
            long current_ = 0;
            int elapsTime_ = 0;


            try
                {
                // Counted before any rejection decision, so rejected frames still move the bin
                // sequence forward and bins stay aligned with frame timing.
                npLitUi.pLitUi.g_ImagesAddedToCurrCycBin++;



                // processCycleOutput runs before the frame is handled for the prevBegin and
                // lastBegin timings, and after the bin update for prevEnd and lastEnd. For any
                // other g_RelayTiming value, this method does not call it.
                if (npLitAdvSettings.pLitAdvSettings.g_RelayTiming == npLitAdvSettings.pLitAdvSettings.E_RelayTiming.prevBegin
                    || npLitAdvSettings.pLitAdvSettings.g_RelayTiming == npLitAdvSettings.pLitAdvSettings.E_RelayTiming.lastBegin)
                    {
                    processCycleOutput();
                    }

                //detect if an image is touchup out of bounds
                rejectImage = checkForTouchupRejection();

                //update the morphing average
                updateMorphingAvg();
                // Set after updateMorphingAvg has run, so only the first frame takes the copy
                // branch there and later frames are blended in. The image rejection check further
                // down runs after the average already includes this frame.
                npLitUi.pLitUi.g_AnyDataInMemory = true;

                //detect if initialize cycle rejection is enabled and image is out of bounds
                if (checkForInitializeCycleRejection())
                    {
                    rejectImage = true;
                    rejectInitializeCycle = true;
                    }

                //check the new image for rejection
                if (npLitAdvSettings.pLitAdvSettings.g_RejectionEnable)
                    {
                    // When rejection is enabled, this result is combined with the earlier touchup
                    // and initialize-cycle results.
                    rejectImage = checkForImageRejection() || rejectImage;
                    }

                //update accepted/rejected counters
                displayAcceptedRejectedImages(rejectImage);

                //update cycle bin
                if (!rejectImage)
                    {
                    // An accepted frame is added in place to the current bin's 32-bit sum, which
                    // is both a source and the destination of MimArith.
                    MIL.MimArith(npLitUi.pLitUi.g_milCycleBinSumU32[npLitUi.pLitUi.g_CurrentBin], uCal.g_milPreTouchFlipU16, npLitUi.pLitUi.g_milCycleBinSumU32[npLitUi.pLitUi.g_CurrentBin], MIL.M_ADD);
                    // This per-bin count includes accepted frames only. It is compared with
                    // g_NumImagesInBinPerCycle when the cycle completes.
                    npLitUi.pLitUi.g_NumInCycleBin[npLitUi.pLitUi.g_CurrentBin]++;
                    }

                if (npLitAdvSettings.pLitAdvSettings.g_RelayTiming == npLitAdvSettings.pLitAdvSettings.E_RelayTiming.prevEnd
                    || npLitAdvSettings.pLitAdvSettings.g_RelayTiming == npLitAdvSettings.pLitAdvSettings.E_RelayTiming.lastEnd)
                    {
                    processCycleOutput();
                    }

                // With 3 bins and 2 frames per bin, frames 1–2 go to bin 0, frames 3–4 to bin 1
                // and frames 5–6 to bin 2. On frame 6, g_CurrentBin wraps to 0 and
                // cycleBinCompleted is set. The counter is reset on every advance, so the equality
                // test is reached once per bin.
                if (npLitUi.pLitUi.g_ImagesAddedToCurrCycBin == npLitUi.pLitUi.g_NumImagesInBinPerCycle)
                    {
                    if (npLitUi.pLitUi.g_CurrentBin == npLitUi.pLitUi.g_NumBinsInCycle - 1)
                        {
                        //roll bin back around
                        npLitUi.pLitUi.g_CurrentBin = 0;

                        //bin completed flag
                        cycleBinCompleted = true;
                        }

                    else
                        {
                        //advance to the next bin
                        npLitUi.pLitUi.g_CurrentBin++;
                        }

                    //reset the bin added counter
                    npLitUi.pLitUi.g_ImagesAddedToCurrCycBin = 0;
                    }

                if (cycleBinCompleted)
                    {
                    everyBinIsFilled = true;

                    //check everybin if enough images were added to it
                    for (bin = 0; bin < npLitUi.pLitUi.g_NumBinsInCycle; bin++)
                        {
                        // A bin counts as full only with exactly g_NumImagesInBinPerCycle accepted
                        // frames. A single rejected frame anywhere in the cycle therefore keeps
                        // the cycle's bins from being transferred.
                        if (npLitUi.pLitUi.g_NumInCycleBin[bin] != npLitUi.pLitUi.g_NumImagesInBinPerCycle)
                            {
                            everyBinIsFilled = false;
                            }
                        }

                    if (everyBinIsFilled)
                        {
                        npLitUi.pLitUi.CheckIfBinsFilled(false);
                        }

                    if (everyBinIsFilled)
                        {
                        // CheckIfBinsFilled(false) runs first, and both calls are made only when
                        // every bin is full.
                        npLitUi.pLitUi.TransferCycleBinsToResultBins();
                        }

                    // Runs on every completed cycle, after the transfer when there is one, whether
                    // or not the cycle was kept.
                    npLitUi.pLitUi.ClearCycleBinSumData();

                    // A cycle that is neither full nor flagged as initialize is discarded without
                    // being counted.
                    if (everyBinIsFilled || rejectInitializeCycle)
                        {
                        // Only the last frame's initialize-cycle flag decides whether the cycle
                        // counts as an initialize cycle or a data cycle. An initialize cycle's
                        // frames are rejected, so it counts without its bins being filled.
                        if (rejectInitializeCycle)
                            {
                            npLitUi.pLitUi.g_InitCyclesCompleted++;
                            }
                        else if (everyBinIsFilled)
                            {
                            npLitUi.pLitUi.g_DataCyclesCompleted++;
                            }

                        // The counters are updated even when the form is closed; only the labels
                        // wait for g_FLoaded.
                        if(npLitUi.pLitUi.g_FLoaded)
                            {
                            lblInitializeCycles.Text = npLitUi.pLitUi.g_InitCyclesCompleted.ToString();
                            lblCyclesCompleted.Text = npLitUi.pLitUi.g_DataCyclesCompleted.ToString();
                            }
                        }
                    }

                //calculate elapsed time
                QueryPerformanceFrequency(out freq_);
                QueryPerformanceCounter(out current_);
                // Elapsed seconds are the seconds stored from earlier sessions plus the seconds
                // since g_SessionStartCounts, truncated to whole seconds. With 120 s stored and
                // 45.7 s into this session, the value is 165.
                elapsTime_ = npLitUi.pLitUi.g_SessionsCompletedTimeSec + (int)(((double)current_ -
                    (double)npLitUi.pLitUi.g_SessionStartCounts) / (double)freq_);

                //check if the elapsed time was updated
                if (elapsTime_ != p_PrevElapsTimeSec)
                    {
                    //update the elapsed time
                    updateTestTimeElapsed(elapsTime_);
                    }
                // Storing the previous value means updateTestTimeElapsed runs only when the
                // whole-second value changes, not on every frame. checkEndOfTest is called only on
                // frames that complete a cycle, and not while only initialize cycles have
                // completed.
                p_PrevElapsTimeSec = elapsTime_;


                //check test for end check configuration
                if (cycleBinCompleted && npLitUi.pLitUi.g_DataCyclesCompleted > 0)
                    {
                    //check for end of test check configuration
                    checkEndOfTest(elapsTime_);
                    }
                }
            catch (Exception ex)
                {
                npException.pException.ProcessException(ex, true);
                }

            }


        //*****************************************************************************
        private void updateMorphingAvg()
            {
            // Updates g_milMorphingAvgF32 from the current frame. Each call allocates two
            // temporary 32-bit float buffers the size of the image and frees them in finally. Both
            // handles start at M_NULL, so only buffers that were actually allocated are freed,
            // including after an exception.
            MIL_ID milMaxImage_ = MIL.M_NULL;
            MIL_ID milMorphImage_ = MIL.M_NULL;

            try
                {
                //allocate 32 bit float morphing avg
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, (long)MIL.M_FLOAT + 32, 20L, ref milMaxImage_);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, (long)MIL.M_FLOAT + 32, 20L, ref milMorphImage_);


                //process the first image, the cycle average
                if (!npLitUi.pLitUi.g_AnyDataInMemory)
                    {
                    // For the first frame of data, the average is set by copying the 16-bit frame
                    // into the float buffer.
                    MIL.MbufCopy(uCal.g_milPreTouchFlipU16, npLitUi.pLitUi.g_milMorphingAvgF32);
                    }

                //all other data thereafter
                else
                    {
                    // For later frames, the previous average goes into milMaxImage_ with factor
                    // weight/100, and the frame goes into milMorphImage_ with factor (100 −
                    // weight)/100. With g_RejectionHistoryWeight at 80, the factors are 0.8 and
                    // 0.2; the float cast keeps them from becoming integer quotients.
                    MIL.MimArith(npLitUi.pLitUi.g_milMorphingAvgF32, (float)npLitAdvSettings.pLitAdvSettings.g_RejectionHistoryWeight / 100,
                        milMaxImage_, 1073783040L);
                    MIL.MimArith(uCal.g_milPreTouchFlipU16, (float)(100 - npLitAdvSettings.pLitAdvSettings.g_RejectionHistoryWeight) / 100,
                        milMorphImage_, 1073783040L);
                    // The two temporary results are combined back into g_milMorphingAvgF32, which
                    // then carries over to the next frame.
                    MIL.MimArith(milMaxImage_, milMorphImage_, npLitUi.pLitUi.g_milMorphingAvgF32, 8192L);
                    }
                }
            catch (Exception ex)
                {
                npException.pException.ProcessException(ex, true);
                }
            finally
                {
                if (milMaxImage_ != MIL.M_NULL)
                    {
                    MIL.MbufFree(milMaxImage_);
                    }

                if (milMorphImage_ != MIL.M_NULL)
                    {
                    MIL.MbufFree(milMorphImage_);
                    }
                }

            }


        //****************************************************************************
        private void displayAcceptedRejectedImages(bool imageRejected_)
            {
            // Counts each frame as accepted or rejected, and refreshes the labels while the form
            // is loaded. The counters advance even when the form is closed.
            double dI_ = 0;

            try
                {
                if (!imageRejected_)
                    {
                    npLitUi.pLitUi.g_AcceptedImages++;

                    if (npLitUi.pLitUi.g_FLoaded)
                        {
                        lblAccepted.Text = npLitUi.pLitUi.g_AcceptedImages.ToString();

                        if (npLitUi.pLitUi.g_AcceptedImages > 0)
                            {
                            // The theoretical noise is 2000 × lens sensitivity / √N, where N is
                            // the number of accepted frames. With a sensitivity of 0.01 and 100
                            // accepted frames, this is 20 / 10, shown as "2.000".
                            dI_ = (double)2000 * uCal.g_LensSensitivity[uCal.g_Lens];
                            dI_ = dI_ / Math.Sqrt((double)npLitUi.pLitUi.g_AcceptedImages);
                            }
                        else
                            {
                            dI_ = (double)2000 * uCal.g_LensSensitivity[uCal.g_Lens];
                            }
                        lblNoiseTheory.Text = string.Format("{0:0.000}", dI_);
                        }
                    }
                else
                    {
                    // Rejected frames only update the rejected count. The noise label is left at
                    // its last value.
                    npLitUi.pLitUi.g_RejectedImages++;

                    if (npLitUi.pLitUi.g_FLoaded)
                        {
                        lblRejected.Text = npLitUi.pLitUi.g_RejectedImages.ToString();
                        }
                    }
                }
            catch (Exception ex)
                {
                npException.pException.ProcessException(ex, true);
                }
            }


        }
    }
