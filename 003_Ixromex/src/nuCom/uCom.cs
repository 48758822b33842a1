/*
 * Manages the camera connection for whichever core uCal.g_Core names. It initializes and powers a
 * camera link board, starts and stops core communication, and recovers from stalls by cycling
 * power. The button handlers Set_CamLinkInit, Set_CamLinkPower and Set_CoreCom call one another:
 * starting com first brings up board init and power, and stopping any layer first stops the layers
 * above it (capture, then com, then power). Three Windows Forms timers do the background work: one
 * polls detector temperature, detects stalled grabs and decides touchups; one keeps the system
 * awake while com is on; one runs a deferred, retried off/on power cycle. After each call, the
 * shared static flags are read again to decide whether it took effect.
 */
namespace Ixromex.nuCom
{
    using Ixromex.npAtomSetup;
    using Ixromex.npCalibration;
    using Ixromex.npCalL3;
    using Ixromex.npCamOperation;
    using Ixromex.npCamSetup;
    using Ixromex.nuCal;
    using Ixromex.npChangeLens;
    using Ixromex.npESettings;
    using System;
    using System.Collections.Generic;
    using Ixromex.npException;
    using Ixromex.nuImage;
    using Ixromex.npInstUi;
    using Ixromex.npLitUi;
    using Ixromex.npMsgBox;
    using Ixromex.npProgress;
    using System.Runtime.InteropServices;
    using Ixromex.nuSeq;
    using Ixromex.npTmcTime;
    using Ixromex.npTmcUi;
    using Ixromex.npUserPref;
    using System.Drawing;
    using Ixromex.nuMatrox;
    using Ixromex.nuMil;
    using NationalInstruments.Analysis.Math;
    using System.Linq;
    using System.Windows.Forms;
    using Ixromex.nuUtility;

    /// <summary>
    /// All state is static and shared between button handlers and timer ticks. The Forms timers
    /// tick on the UI thread, but the wait loops below call Application.DoEvents, so a tick can run
    /// in the middle of one of these handlers.
    /// </summary>
    internal static class uCom
    {
        /// <summary>
        /// Chooses the wording of the power-cycle prompt and of the final guidance. grab is what
        /// the temperature tick passes when the grab count stops advancing; serial is the initial
        /// value.
        /// </summary>
        public enum E_ErrSource
        {
            serial,
            grab
        }

        /// <summary>
        /// Flags for the Win32 SetThreadExecutionState. With CONTINUOUS the request stays in force
        /// until the next call. Passing CONTINUOUS alone clears the earlier requirements, which is
        /// how Set_CoreCom lets the system sleep again.
        /// </summary>
        public enum E_EXECUTION_STATE : long
        {
            AWAYMODE_REQUIRED = 0x40L,
            CONTINUOUS = 0x80000000L,
            DISPLAY_REQUIRED = 2L,
            SYSTEM_REQUIRED = 1L
        }

        /// <summary>
        /// Raised while the matching handler runs and cleared in its finally block. They are public
        /// so that callers can see a change is underway.
        /// </summary>
        public static bool g_CLInitInProgress;
        public static bool g_CLPowerInProgress;
        public static bool g_ComStartStopInProgress;
        /// <summary>
        /// Board and power state. This class only reads them, right after calling into the board
        /// code, to judge whether a request worked. Outside the static constructor it never assigns
        /// them.
        /// </summary>
        public static bool g_CamLinkInit;
        public static bool g_CamLinkPower;
        /// <summary>
        /// Set true only when a core-specific start sequence fully succeeds. The stop path clears
        /// it before touching any hardware, so temperature ticks during the stop return early.
        /// </summary>
        public static bool g_ComOn;
        /// <summary>
        /// Read by the temperature tick for the L3320 core to decide whether ProcessDetectorTemp
        /// runs. This class does not set or clear it outside the static constructor.
        /// </summary>
        public static bool g_NewDetTempRetrieved;
        /// <summary>
        /// On each temperature tick during capture it is compared with p_PrevGrabCount. An
        /// unchanged value means no frame arrived during one timer interval.
        /// </summary>
        public static long g_GrabCount;

        /// <summary>
        /// Capture and LIT test state recorded when a power cycle begins, so that
        /// startCommCaptureAndLitTest restarts only what was running.
        /// </summary>
        private static bool p_WasCapturing;
        private static bool p_WasLitTesting;
        /// <summary>
        /// System.Windows.Forms timers: Tick runs on the UI thread, and only once Enabled is set
        /// true.
        /// </summary>
        private static Timer p_tmrDetTemp;
        private static Timer p_tmrCyclePower;
        private static Timer p_tmrPreventSleep;
        /// <summary>
        /// Keeps requestCyclePower from starting a second cycle while one is underway. The finally
        /// block of that method resets it on every exit.
        /// </summary>
        private static bool p_PowerCyclingInProgress;
        /// <summary>
        /// The grab count seen on the last tick where frames were still arriving. It is not
        /// advanced while capture is off.
        /// </summary>
        private static long p_PrevGrabCount;
        /// <summary>
        /// Set in cyclePower_UIThread and read later by requestMessage and displayProblemMessage,
        /// which run from the power-cycle timer tick.
        /// </summary>
        private static E_ErrSource p_ErrSource;

        /// <summary>
        /// Recent FPA temperature readings, oldest at the head. It is cleared when Atom
        /// communication starts and trimmed by ProcessDetectorTemp to the averaging window.
        /// </summary>
        public static Queue<double> Que_FpaTempHistory;

        /// <summary>
        /// Runs once, before first use of the class. The timers are created disabled with the Timer
        /// default interval until the Set...Interval methods are called. Each Tick handler is
        /// attached exactly once here, so enabling a timer again never doubles its handler.
        /// </summary>
        static uCom()
        {
            g_CLInitInProgress = false;
            g_CLPowerInProgress = false;
            g_ComStartStopInProgress = false;
            g_CamLinkInit = false;
            g_CamLinkPower = false;
            g_ComOn = false;
            g_NewDetTempRetrieved = false;
            g_GrabCount = 0;

            p_WasCapturing = false;
            p_WasLitTesting = false;
            p_tmrDetTemp = new Timer();
            p_tmrCyclePower = new Timer();
            p_tmrPreventSleep = new Timer();
            p_PowerCyclingInProgress = false;
            p_PrevGrabCount = 0;
            p_ErrSource = E_ErrSource.serial;

            Que_FpaTempHistory = new Queue<double>();

            p_tmrPreventSleep.Tick += new System.EventHandler(p_tmrPreventSleep_Tick);
            p_tmrCyclePower.Tick += new System.EventHandler(p_tmrCyclePower_Tick);
            p_tmrDetTemp.Tick += new System.EventHandler(p_tmrDetTemp_Tick);
        }

        /// <summary>
        /// Called by the prevent-sleep tick to keep system and display awake, and once with
        /// CONTINUOUS alone when com stops.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern long SetThreadExecutionState(long esFlags);

        /// <summary>
        /// Performance counter pair behind every timeout in this class: elapsed ms = 1000 * (end -
        /// start) / frequency.
        /// </summary>
        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);

        //-------------------------------------------------------------------------------------
        // Camera Link Buttons
        //-------------------------------------------------------------------------------------

        public static void Set_CamLinkInit(bool init_, bool displayConfirm_)
        {
            // Initializes the camera link board (init_ true) or releases it. Release first stops
            // what depends on the board, in order: capture, core communication, then board power.
            // It gives up with a message if any of them is still on afterwards, judged by reading
            // each flag again. displayConfirm_ only affects the release prompt; the caller in this
            // class passes false.
            try
            {
                // Cleared in finally, so the flag also resets on the early returns below.
                g_CLInitInProgress = true;

                if (init_)
                {
                    // With no allocated Matrox system there is no board to initialize, so init
                    // stops here with an info message.
                    if (!uMil.g_MatroxSystemAllocated)
                    {
                        uUtility.ShowInfoMessage("A camera link board was not detected and therefore cannot be initialized.", "Initialize Camera Link Board");
                        return;
                    }
                }
                else
                {
                    if (displayConfirm_)
                    {
                        if (pMsgBox.ShowformInvoke("Are you sure you want to release the camera link board?", "Release Camera Link Board",
                            pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation, pMsgBox.E_Default.button2, false,
                            pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.cancel)
                        {
                            return;
                        }
                    }

                    if (uImage.g_Capturing)
                    {
                        // Asks capture to stop, then reads g_Capturing again. If capture is still
                        // running, the release is abandoned rather than removing the board from
                        // under an active grab.
                        uImage.Set_Capturing(uImage.g_CaptureType, false, true, true);
                        if (uImage.g_Capturing)
                        {
                            uUtility.ShowExclamMessage("Image capture could not be stopped.", "", "Stop Capturing Images", true);
                            return;
                        }
                        // This path does not wait on g_StopCaptureTimeoutSec as the power path
                        // does; it gives a fixed 100 ms pause before stopping communication.
                        uUtility.DelayMs(100);
                    }

                    if (g_ComOn)
                    {
                        // Capture is already stopped here, so Set_CoreCom(false) skips its own
                        // capture confirmation.
                        Set_CoreCom(false);
                        if (g_ComOn)
                        {
                            uUtility.ShowExclamMessage("Camera communication could not be stopped.", "", "Stop Camera Communication", true);
                            return;
                        }
                    }

                    if (g_CamLinkPower)
                    {
                        Set_CamLinkPower(false);
                        if (g_CamLinkPower)
                        {
                            uUtility.ShowExclamMessage("Camera link power could not be disabled.", "", "Disable Camera Link Power", true);
                            return;
                        }
                    }
                }

                // The progress form runs from 0 to 2 and is set to its maximum once the board call
                // returns. finally closes it on every path, including the early returns above.
                if (init_)
                {
                    pProgress.ShowformInvoke("Initializing Camera Link Board...", false, false, 0, 2, 1);
                }
                else
                {
                    pProgress.ShowformInvoke("Releasing Camera Link Board...", false, true, 0, 2, 1);
                }

                // Only the camera link cores (L3320 and the Atom variants) have a board to
                // initialize. The other cores, including the USB3 ones, skip the call, but the
                // button state below is still updated.
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.none_:
                        //do not init
                        break;
                    case uCal.E_Core.L3320:
                    case uCal.E_Core.Atom640:
                    case uCal.E_Core.Atom640_75:
                    case uCal.E_Core.Atom640_75_Sim:
                        uMatrox.InitCamLinkBoard(init_);
                        break;
                    case uCal.E_Core.Pico640:
                    case uCal.E_Core.Atto320:
                    case uCal.E_Core.Atto640:
                    case uCal.E_Core.Atto1280:
                        //do not init
                        break;
                }

                pProgress.SetValueInvoke(2);
                // The button shows the requested init_, not g_CamLinkInit.
                uMain.VUi.IbtnCamLinkInit_Checked = init_;
                return;
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
                return;
            }
            finally
            {
                pProgress.CloseformInvoke();
                g_CLInitInProgress = false;
            }
        }

        public static void Set_CamLinkPower(bool enable_)
        {
            // Enables or disables power over camera link. Enabling first initializes the board if
            // it is not already. Disabling first stops capture, behind a confirmation whose Cancel
            // drops the whole request, and then core communication, since neither can run without
            // camera power. As in the init handler, each prerequisite counts as done only if its
            // flag shows it afterwards.
            try
            {
                g_CLPowerInProgress = true;

                if (enable_)
                {
                    if (!g_CamLinkInit)
                    {
                        Set_CamLinkInit(true, false);
                        if (!g_CamLinkInit)
                        {
                            uUtility.ShowExclamMessage("The camera link board could not be initialized.", "", "Initialize Camera Link Board", true);
                            return;
                        }
                    }
                }
                else
                {
                    if (uImage.g_Capturing)
                    {
                        // This prompt also appears when the power-cycle path disables power while
                        // capture is still running.
                        if (pMsgBox.ShowformInvoke("Are you sure you want to stop capturing images?", "Disable Camera Link Power",
                            pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation, pMsgBox.E_Default.button2, false,
                            pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.cancel)
                        {
                            return;
                        }

                        uImage.Set_Capturing(uImage.g_CaptureType, false, true, true);
                        // Unlike the release path, this waits for g_Capturing to clear, pumping
                        // messages, for up to g_StopCaptureTimeoutSec before judging the result.
                        waitForCapturingToStop();
                        if (uImage.g_Capturing)
                        {
                            uUtility.ShowExclamMessage("Image capturing could not be stopped.", "", "Stop Capturing Images", true);
                            return;
                        }
                    }

                    if (g_ComOn)
                    {
                        Set_CoreCom(false);
                        if (g_ComOn)
                        {
                            uUtility.ShowExclamMessage("Camera communication could not be stopped.", "", "Stop Camera Communication", true);
                            return;
                        }
                    }
                }

                if (enable_)
                {
                    pProgress.ShowformInvoke("Enabling Power over Camera Link...", false, false, 0, 2, 1);
                }
                else
                {
                    pProgress.ShowformInvoke("Disabling Power over Camera Link...", false, false, 0, 2, 1);
                }

                switch (uCal.g_Core)
                {
                    case uCal.E_Core.none_:
                        //do not cycle power
                        break;
                    case uCal.E_Core.L3320:
                    case uCal.E_Core.Atom640:
                    case uCal.E_Core.Atom640_75:
                    case uCal.E_Core.Atom640_75_Sim:
                        uMatrox.PowerCamLink(enable_);
                        break;
                    case uCal.E_Core.Pico640:
                    case uCal.E_Core.Atto320:
                    case uCal.E_Core.Atto640:
                    case uCal.E_Core.Atto1280:
                        //do not cycle power
                        break;
                }

                pProgress.SetValueInvoke(2);
                uMain.VUi.IbtnCamLinkPower_Checked = enable_;
                return;
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
                return;
            }
            finally
            {
                pProgress.CloseformInvoke();
                g_CLPowerInProgress = false;
            }
        }

        private static void waitForCapturingToStop()
        {
            // Loops until uImage.g_Capturing is false or g_StopCaptureTimeoutSec has passed,
            // calling Application.DoEvents on each pass so the message loop keeps running.
            // Example: at 10,000,000 counts/s, 25,000,000 counts elapsed is 2,500 ms, which ends
            // the wait for a 2 s timeout (2,000 ms). A timeout returns quietly; callers check
            // g_Capturing themselves.
            long freq;
            long startCnt;
            long endCnt;

            try
            {
                QueryPerformanceFrequency(out freq);
                QueryPerformanceCounter(out startCnt);
                while (uImage.g_Capturing)
                {
                    Application.DoEvents();

                    QueryPerformanceCounter(out endCnt);
                    if (1000 * (endCnt - startCnt) / (double)freq >= 1000 * pAtomSetup.g_StopCaptureTimeoutSec)
                    {
                        break;
                    }
                }
                return;
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
                return;
            }
        }

        //-------------------------------------------------------------------------------------
        // Core Buttons
        //-------------------------------------------------------------------------------------

        public static void Set_CoreCom(bool start_)
        {
            // Starts or stops core communication for the core in uCal.g_Core. Start brings up the
            // prerequisites (board init and power for camera link cores), then runs a
            // core-specific connect sequence, and sets g_ComOn only if that fully succeeds. Stop
            // asks before stopping capture, clears g_ComOn and shuts the connection down.
            // Afterwards the button is synced to g_ComOn and the prevent-sleep timer follows it.
            // Failures show as message boxes, not return values, so callers check g_ComOn.
            bool success = false;
            long freq;
            long startCnt;
            long endCnt;
            // Result codes from the USB3 camera calls; camOpen receives the answer of
            // IsDeviceOpen.
            pCamSetup.E_Error camError = pCamSetup.E_Error.noErr_;
            bool camOpen = false;

            try
            {
                if (start_)
                {
                    //---------------------------------------------------------------------
                    // Automatically start com on
                    //---------------------------------------------------------------------

                    g_ComStartStopInProgress = true;

                    // The in-progress flag is raised only on the start path, but finally clears it
                    // on every exit. With no identified camera there is nothing to connect to.
                    if (uCal.g_Core == uCal.E_Core.none_)
                    {
                        uUtility.ShowInfoMessage("No camera was identified and therefore camera communication cannot be started.", "Start Camera Communication");
                        return;
                    }

                    // Camera link cores need the board initialized and powered before any session
                    // or serial traffic. Each step is checked again through its flag.
                    if ((uCal.g_Core == uCal.E_Core.L3320) ||
                        (uCal.g_Core == uCal.E_Core.Atom640) ||
                        (uCal.g_Core == uCal.E_Core.Atom640_75) ||
                        (uCal.g_Core == uCal.E_Core.Atom640_75_Sim))
                    {
                        if (!g_CamLinkInit)
                        {
                            Set_CamLinkInit(true, false);
                            if (!g_CamLinkInit)
                            {
                                uUtility.ShowExclamMessage("The camera link board could not be initialized.", "", "Initialize Camera Link Board", true);
                                return;
                            }
                        }

                        if (!g_CamLinkPower)
                        {
                            Set_CamLinkPower(true);
                            if (!g_CamLinkPower)
                            {
                                uUtility.ShowExclamMessage("Camera link power could not be enabled.", "", "Enable Camera Link Power", true);
                                return;
                            }
                        }
                    }
                }
                else
                {
                    //---------------------------------------------------------------------
                    // Automatically stop capturing, stop power cycling
                    //---------------------------------------------------------------------

                    if (uImage.g_Capturing)
                    {
                        // Stopping com while capturing needs consent, because capture depends on
                        // it. Cancel aborts the whole stop.
                        if (pMsgBox.ShowformInvoke("Are you sure you want to stop capturing images?", "Stop Camera Communication",
                            pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation, pMsgBox.E_Default.button2, false,
                            pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.cancel)
                        {
                            return;
                        }

                        uImage.Set_Capturing(uImage.g_CaptureType, false, true, true);
                        waitForCapturingToStop();
                        if (uImage.g_Capturing)
                        {
                            uUtility.ShowExclamMessage("Image capturing could not be stopped.", "", "Stop Capturing Images", true);
                            return;
                        }
                    }
                }

                if (start_)
                {
                    pProgress.ShowformInvoke("Starting Camera Communication...", false, false, 0, 2, 1);
                }
                else
                {
                    pProgress.ShowformInvoke("Stopping Camera Communication...", false, false, 0, 2, 1);
                }

                // The button is set to the requested state up front, then corrected to the real
                // g_ComOn after the core sequence, or in the catch block.
                uMain.VUi.IbtnCamCom_Checked = start_;

                switch (uCal.g_Core)
                {
                    case uCal.E_Core.none_:
                        //do not start com
                        break;
                    case uCal.E_Core.L3320:
                        // The L3320 shutter timer is paused for both start and stop. It is turned
                        // back on only after a successful start.
                        pCalL3.g_tmrShutter.Enabled = false;
                        break;
                    case uCal.E_Core.Atom640:
                    case uCal.E_Core.Atom640_75:
                    case uCal.E_Core.Atom640_75_Sim:
                        break;
                    case uCal.E_Core.Pico640:
                    case uCal.E_Core.Atto320:
                    case uCal.E_Core.Atto640:
                    case uCal.E_Core.Atto1280:
                        //do not modify det temp avg, avg readings, and locked states
                        break;
                }

                if (start_)
                {
                    switch (uCal.g_Core)
                    {
                        case uCal.E_Core.none_:
                            //do not start com
                            break;
                        case uCal.E_Core.L3320:
                            // L3320 start is a chain in which each step runs only if the previous
                            // one succeeded. It opens a session as a reachability check and closes
                            // it again, queries configuration, takes user power control, sets the
                            // calibration range, then runs a touchup or opens the shutter. The
                            // lookup table is rebuilt right after the range call whatever its
                            // result. The failure message appears only once the range step has
                            // been reached; earlier failures leave com off with no message.
                            success = pCalL3.g_NiVisaIS320.OpenSession();

                            if (success)
                            {
                                pCalL3.g_NiVisaIS320.CloseSession();
                                success = pCalL3.AconfigurationDataQuery(false);
                                if (success)
                                {
                                    success = pCalL3.AsetPowerUserControl(true, true, true, false);

                                    if (success)
                                    {
                                        success = pCalL3.SetCalRange(uCal.g_Range);
                                        pCalL3.CreateCalLookupTable();

                                        if (success)
                                        {
                                            // With the change-lens form loaded, neither a touchup
                                            // nor a shutter opening is done here.
                                            if (!pChangeLens.g_FLoaded)
                                            {
                                                if (uCal.g_TouchupEnable)
                                                {
                                                    // The touchup result is not taken into success, so
                                                    // success stays as the range step left it.
                                                    pCalL3.AperformTouchupCommand();
                                                }
                                                else if (success)
                                                {
                                                    success = pCalL3.AopenShutter();
                                                }
                                            }
                                        }

                                        if (success)
                                        {
                                            // On success it turns shutter polling on, marks com
                                            // on, starts detector temperature polling, and then
                                            // holds for 2 s before continuing.
                                            pCalL3.g_tmrShutter.Enabled = true;

                                            g_ComOn = true;
                                            p_tmrDetTemp.Enabled = true;

                                            uUtility.DelayMs(2000);
                                        }
                                        else
                                        {
                                            uUtility.ShowExclamMessage("Camera communication could not be started.", "", "Start Camera Communication", true);
                                        }
                                    }
                                }
                            }
                            break;
                        case uCal.E_Core.Atom640:
                        case uCal.E_Core.Atom640_75:
                        case uCal.E_Core.Atom640_75_Sim:
                            //1-retrieve available port names
                            pProgress.SetMessageInvoke("retrieving com port names...");
                            // Atom start opens the serial port, waits g_AfterOpenPortDelaySec,
                            // sends a handshake, then reads the AFE gain. A failure at any step
                            // closes the port if it is open.
                            success = pAtomSetup.OpenPort();

                            //2-open port
                            pProgress.SetMessageInvoke("opening com port...");
                            // The delay also runs when OpenPort failed.
                            uUtility.DelayMs((int)(1000 * pAtomSetup.g_AfterOpenPortDelaySec));

                            if (success)
                            {
                                //3-camera handshake
                                pProgress.SetMessageInvoke("camera handshake attempt");
                                success = pAtomSetup.RequestReadWrite(pAtomSetup.E_Command.handshake, 0);

                                //4-request afe gain
                                if (success)
                                {
                                    pProgress.SetMessageInvoke("request afe gain attemp");
                                    success = pAtomSetup.RequestReadWrite(pAtomSetup.E_Command.getAFEgain, 0);
                                }
                            }
                            else
                            {
                                // The port is closed here only when opening failed; handshake or
                                // gain failures are handled in the else branch below.
                                if (pAtomSetup.g_ComPort.IsOpen)
                                {
                                    pAtomSetup.ClosePort();
                                }
                            }

                            if (success)
                            {
                                g_ComOn = true;
                                pProgress.SetMessageInvoke("setting calibration range...");
                                // The calibration range process is queued through RequestProcess
                                // before the first temperature request.
                                pAtomSetup.RequestProcess(pAtomSetup.E_Process.setCalRange);

                                // The history is cleared so that averaging uses only readings from
                                // this session. The tick is called directly so the temperature
                                // logic runs once right away instead of one timer interval later.
                                Que_FpaTempHistory.Clear();
                                p_tmrDetTemp_Tick(null, null);
                                p_tmrDetTemp.Enabled = true;

                                pProgress.SetMessageInvoke("creating calibration lookup table...");
                                // NUC data is interpolated at the current average detector
                                // temperature, then the lookup table is created for the same lens
                                // and range.
                                pCalibration.InterpolateNuc_Task(uCal.g_Lens, uCal.g_Range, uCal.g_DetTempAvgC);
                                pCalibration.CreateLookup_Task(uCal.g_Lens, uCal.g_Range);
                            }
                            else
                            {
                                if (pAtomSetup.g_ComPort.IsOpen)
                                {
                                    pAtomSetup.ClosePort();
                                }
                                uUtility.ShowExclamMessage("Camera communication could not be started.", "", "Start Camera Communication", true);
                            }
                            break;
                        case uCal.E_Core.Pico640:
                        case uCal.E_Core.Atto320:
                            //1-connect to camera
                            pProgress.SetMessageInvoke("connecting to USB3 camera...");
                            // Connects, then initializes the sensor. Com counts as on only when
                            // both calls return noErr_ and pCamSetup.g_SensorInitialized confirms
                            // it.
                            camError = pCamSetup.ConnectToDevice();

                            //2-initialize sensor
                            if (camError == pCamSetup.E_Error.noErr_)
                            {
                                pProgress.SetMessageInvoke("initializing image sensor...");
                                camError = pCamSetup.InitSensor();
                            }

                            if ((camError == pCamSetup.E_Error.noErr_) && pCamSetup.g_SensorInitialized)
                            {
                                g_ComOn = true;

                                pProgress.SetMessageInvoke("creating calibration lookup table...");
                                pCalibration.InterpolateNuc_Task(uCal.g_Lens, uCal.g_Range, uCal.g_DetTempAvgC);
                                pCalibration.CreateLookup_Task(uCal.g_Lens, uCal.g_Range);
                            }
                            else
                            {
                                // On failure the device is closed if it reports open, or if the
                                // open-state query itself returns an error, so a partly opened
                                // device is not left behind.
                                camError = pCamSetup.IsDeviceOpen(ref camOpen);
                                if ((camError != pCamSetup.E_Error.noErr_) || camOpen)
                                {
                                    camError = pCamSetup.CloseDevice();
                                }
                                uUtility.ShowExclamMessage("Camera communication could not be started.", "", "Start Camera Communication", true);
                            }
                            break;
                        // Atto640 and Atto1280 have no start sequence here, so g_ComOn stays false
                        // and the code below treats com as off.
                        case uCal.E_Core.Atto640:
                        case uCal.E_Core.Atto1280:
                            //do not start com
                            break;
                    }
                }
                else //!start_
                {
                    // g_ComOn is cleared and the temperature timer stopped before any hardware
                    // call, so ticks that fire during the waits below return early. comWasOn keeps
                    // the previous state for the L3320 branch.
                    bool comWasOn = g_ComOn;
                    g_ComOn = false;
                    p_tmrDetTemp.Enabled = false;

                    switch (uCal.g_Core)
                    {
                        case uCal.E_Core.none_:
                            //do not stop com
                            break;
                        case uCal.E_Core.L3320:
                            if (comWasOn)
                            {
                                // For the L3320, user control for the current range is released
                                // and the shutter closed only if com had been on.
                                pCalL3.AsetUserControl(uCal.g_Range, false);
                                if (!pCalL3.AcloseShutter())
                                {
                                    uUtility.ShowExclamMessage("The camera shutter could not be closed.", "", "Close Camera Shutter", true);
                                }
                            }
                            break;
                        case uCal.E_Core.Atom640:
                        case uCal.E_Core.Atom640_75:
                        case uCal.E_Core.Atom640_75_Sim:

                            //1-close com
                            if (pAtomSetup.g_ProcessActive == pAtomSetup.E_Process.none)
                            {
                                pAtomSetup.g_ProcessActive = pAtomSetup.E_Process.none;
                            }

                            if (pAtomSetup.g_ProcessActive == pAtomSetup.E_Process.changeLens)
                            {
                                pAtomSetup.g_ProcessActive = pAtomSetup.E_Process.none;
                            }

                            if (pAtomSetup.g_ProcessActive == pAtomSetup.E_Process.setCalRange)
                            {
                                pAtomSetup.g_ProcessActive = pAtomSetup.E_Process.none;
                            }

                            // After an active none, changeLens or setCalRange marker is reset to
                            // none, all queued processes are removed and touchups are marked not
                            // current.
                            pAtomSetup.RemoveAllProcesses();
                            pAtomSetup.g_TouchupsCurrent = false;

                            //2-stop detector temp processing
                            QueryPerformanceFrequency(out freq);
                            QueryPerformanceCounter(out startCnt);
                            // Waits, pumping messages, for any serial read/write or pending
                            // request to finish, for at most g_StopComTimeoutSec, so the port is
                            // not closed in the middle of a transfer.
                            while (pAtomSetup.g_ReadWriteInProgress || pAtomSetup.g_ReadWriteRequestInProgress)
                            {
                                Application.DoEvents();

                                QueryPerformanceCounter(out endCnt);
                                if (1000 * (endCnt - startCnt) / (double)freq >= 1000 * pAtomSetup.g_StopComTimeoutSec)
                                {
                                    break;
                                }
                            }

                            //3-close port
                            if (pAtomSetup.g_ComPort.IsOpen)
                            {
                                pAtomSetup.ClosePort();
                            }

                            break;
                        case uCal.E_Core.Pico640:
                        case uCal.E_Core.Atto320:
                        case uCal.E_Core.Atto640:
                        case uCal.E_Core.Atto1280:
                            camError = pCamSetup.IsDeviceOpen(ref camOpen);
                            if ((camError != pCamSetup.E_Error.noErr_) || camOpen)
                            {
                                camError = pCamSetup.CloseDevice();
                            }
                            break;
                    }
                }

                pProgress.SetValueInvoke(2);
                uMain.VUi.IbtnCamCom_Checked = g_ComOn;

                if (g_ComOn)
                {
                    p_tmrPreventSleep.Enabled = true; //this timer calls SetThreadExecutionState
                }
                else
                {
                    p_tmrPreventSleep.Enabled = false; //begin allowing system to sleep
                    // CONTINUOUS alone clears the system, display and away-mode requirements that
                    // the prevent-sleep tick set.
                    SetThreadExecutionState((long)E_EXECUTION_STATE.CONTINUOUS);
                }

                //try to close port
                if (!g_ComOn && pAtomSetup.g_ComPort.IsOpen)
                {
                    // This covers a failed start as well as a stop. Whenever com ended up off
                    // while the serial port is still open, Atom cores close it; the other cores do
                    // not use this port.
                    switch (uCal.g_Core)
                    {
                        case uCal.E_Core.none_:
                            //do not try to close port
                            break;
                        case uCal.E_Core.L3320:
                            //do not use port
                            break;
                        case uCal.E_Core.Atom640:
                        case uCal.E_Core.Atom640_75:
                        case uCal.E_Core.Atom640_75_Sim:
                            pAtomSetup.ClosePort();
                            break;
                        case uCal.E_Core.Pico640:
                        case uCal.E_Core.Atto320:
                        case uCal.E_Core.Atto640:
                        case uCal.E_Core.Atto1280:
                            //do not use port
                            break;
                    }
                }
                return;
            }
            catch (Exception e)
            {
                // The button is synced to the real state before the exception is reported.
                uMain.VUi.IbtnCamCom_Checked = g_ComOn;
                pException.ProcessException(e, true);
                return;
            }
            finally
            {
                // Always closes the progress form and clears the in-progress flag, whichever path
                // was taken.
                pProgress.CloseformInvoke();
                g_ComStartStopInProgress = false;
            }
        }

        //-------------------------------------------------------------------------------------
        // Common
        //-------------------------------------------------------------------------------------

        public static void SetDetTempTimerInterval(int intervalMs_)
        {
            // Sets how often the temperature tick runs. This is also how long capture may go
            // without a new frame before a stall is declared, since the grab-count check runs once
            // per tick. Forms timers reject intervals below 1 ms.
            p_tmrDetTemp.Interval = intervalMs_;
            return;
        }

        /// <summary>
        /// Periodic detector temperature tick, also called directly after Atom com starts; sender
        /// and e are not used. It returns early for serial cores whose com is off or whose port is
        /// closed. It then checks for a stalled capture and finally makes the core-specific
        /// temperature request.
        /// </summary>
        private static void p_tmrDetTemp_Tick(object sender, System.EventArgs e)
        {
            long freq;
            long currCnt;

            try
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.none_:
                        break;
                    case uCal.E_Core.L3320:
                        //wait for close port
                        if (!g_ComOn)
                            return;
                        break;
                    case uCal.E_Core.Atom640:
                    case uCal.E_Core.Atom640_75:
                    case uCal.E_Core.Atom640_75_Sim:
                        //wait for close port
                        if (!g_ComOn || !pAtomSetup.g_ComPort.IsOpen)
                            return;
                        break;
                    case uCal.E_Core.Pico640:
                    case uCal.E_Core.Atto320:
                    case uCal.E_Core.Atto640:
                    case uCal.E_Core.Atto1280:
                        //common variables are set in pCamFunctions.FrameGrabbed
                        break;
                }

                //----------------------------------------------------------------------
                // Power cycle on stalled image capture
                //----------------------------------------------------------------------

                if (uImage.g_Capturing)
                {
                    // A stall is an unchanged grab count between two ticks during capture.
                    // Example: if the last tick saw 120 frames and this one still sees 120, a
                    // power cycle starts; if it sees 150, 150 becomes the new reference.
                    if (g_GrabCount == p_PrevGrabCount)
                    {
                        //images were expected but were not grabbed
                        switch (uCal.g_Core)
                        {
                            case uCal.E_Core.none_:
                                //do not cycle power
                                break;
                            case uCal.E_Core.L3320:
                                CyclePowerL3(E_ErrSource.grab);
                                break;
                            case uCal.E_Core.Atom640:
                            case uCal.E_Core.Atom640_75:
                            case uCal.E_Core.Atom640_75_Sim:
                                CyclePower(E_ErrSource.grab);
                                break;
                            case uCal.E_Core.Pico640:
                            case uCal.E_Core.Atto320:
                            case uCal.E_Core.Atto640:
                            case uCal.E_Core.Atto1280:
                                //do not cycle power
                                break;
                        }
                        // Returning here skips temperature work for this tick. The cycle itself is
                        // deferred to the power-cycle timer.
                        return;
                    }
                    p_PrevGrabCount = g_GrabCount;
                }

                //----------------------------------------------------------------------
                // Must be placed after capture processing, otherwise low sleep time may
                // prevent capture processing
                //----------------------------------------------------------------------

                switch (uCal.g_Core)
                {
                    case uCal.E_Core.L3320:
                        // The L3320 is polled with a configuration query on each tick.
                        // ProcessDetectorTemp runs only while g_NewDetTempRetrieved is set.
                        pCalL3.AconfigurationDataQuery(true);
 
                        //must be outside of handler because detector temps must always processed for cal validity correction
                        if (g_NewDetTempRetrieved)
                        {
                            ProcessDetectorTemp();
                        }
                        break;
                    case uCal.E_Core.Atom640:
                    case uCal.E_Core.Atom640_75:
                    case uCal.E_Core.Atom640_75_Sim:
                        //---------------------------------------------------------------------
                        // Check tempereature change since last touchup during capture and test,
                        // initial getTemp occurs in Set_CoreCom after update of CalRange and
                        // ol lookup table
                        //--------------------------------------------------------------------

                        QueryPerformanceFrequency(out freq);
                        QueryPerformanceCounter(out currCnt);
                        // A getTemp process is requested only once g_DetTempTouchupDelaySec has
                        // passed since g_LastTouchupCounts. Example: a 2.5 s delay gives a 2,500
                        // ms threshold. At 10,000,000 counts/s, a difference of 30,000,000 counts
                        // (3,000 ms) requests a reading and 20,000,000 (2,000 ms) does not. The
                        // threshold is cut to whole milliseconds.
                        if (1000 * (currCnt - uCal.g_LastTouchupCounts) / (double)freq >= (int)(1000 * pAtomSetup.g_DetTempTouchupDelaySec))
                        {
                            pAtomSetup.RequestProcess(pAtomSetup.E_Process.getTemp);
                        }
                        break;
                    case uCal.E_Core.Pico640:
                    case uCal.E_Core.Atto320:
                    case uCal.E_Core.Atto640:
                    case uCal.E_Core.Atto1280:
                        //do not process temps
                        break;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Processes the latest detector temperature. For Atom cores it keeps the history, average,
        /// drift slope and limit colors up to date. For every core it then updates the background
        /// temperature, interpolates the NUC again once the average has moved enough, and decides
        /// whether a touchup is due. The later steps read uCal.g_DetTempAvgC, so the Atom averaging
        /// has to run first. In this class it is called from the L3320 branch of the temperature
        /// tick.
        /// </summary>
        public static void ProcessDetectorTemp()
        {
            int i;
            int queueSize;
            double[] detTempsXs_ = null;
            double[] detTempsYs_ = null;
            double slope = 0;
            double absSlope = 0;
            double intercept = 0;
            double var = 0;
            long freq;
            long currCnt;
            double elapsedMs;

            //---------------------------------------------------------------------
            // Update det temp display
            //---------------------------------------------------------------------

            switch (uCal.g_Core)
            {
                case uCal.E_Core.none_:
                    //do not display det temp
                    break;
                // For the L3320 the average is not computed here; this branch only shows it in the
                // current units.
                case uCal.E_Core.L3320:
                    //no change required, management done in pCalL3.PollUnlockThread
                    uMain.VUi.IlblDetAvg_Text = string.Format("{0:0.0000}", uUtility.MetricToCurrUnits_TempNoSub(uCal.g_DetTempAvgC)) + uUtility.g_DegreeString;
                    break;
                case uCal.E_Core.Atom640:
                case uCal.E_Core.Atom640_75:
                case uCal.E_Core.Atom640_75_Sim:
                    // Each call adds one reading. The live label shows the Celsius value to three
                    // decimals without conversion.
                    Que_FpaTempHistory.Enqueue(pAtomSetup.g_FpaTempC);
                    uMain.VUi.IlblDetLive_Text = string.Format("{0:0.000}", pAtomSetup.g_FpaTempC);

                    // Oldest readings are dropped first until the history holds no more than
                    // g_DetAvgReadings.
                    while (Que_FpaTempHistory.Count > pCamOperation.g_DetAvgReadings)
                    {
                        Que_FpaTempHistory.Dequeue();
                    }

                    // A reading more than g_DetTempMaxChange from the current average shrinks the
                    // history to g_DetTempMaxReadings, so the average follows a step change
                    // faster. Example: average 30.0, new reading 31.0, max change 0.5 and max
                    // readings 3 keep only the newest three readings.
                    if (Math.Abs(pAtomSetup.g_FpaTempC - uCal.g_DetTempAvgC) > pAtomSetup.g_DetTempMaxChange)
                    {
                        while (Que_FpaTempHistory.Count > pAtomSetup.g_DetTempMaxReadings)
                        {
                            Que_FpaTempHistory.Dequeue();
                        }
                    }

                    if (pAtomSetup.g_DetTempAveraging)
                    {
                        // With more than two readings a linear fit gives the drift rate; with two
                        // or one readings they are simply averaged. An empty history leaves the
                        // average as it was.
                        if (Que_FpaTempHistory.Count > 2)
                        {
                            // queueSize takes the newest readings up to g_DetAvgReadings; after
                            // the trim above this is the whole history.
                            if (Que_FpaTempHistory.Count > pCamOperation.g_DetAvgReadings)
                            {
                                queueSize = pCamOperation.g_DetAvgReadings;
                            }
                            else
                            {
                                queueSize = Que_FpaTempHistory.Count;
                            }
                            detTempsXs_ = new double[queueSize];
                            detTempsYs_ = new double[queueSize];

                            for (i = 0; i < queueSize; i++)
                            {
                                // X values are reading indices 0 to n-1, so the fitted slope is in
                                // degrees per reading. ElementAt counts from the head, offset so
                                // the last n readings are used.
                                detTempsXs_[i] = i;
                                detTempsYs_[i] = Que_FpaTempHistory.ElementAt(Que_FpaTempHistory.Count - queueSize + i);
                            }

                            if (detTempsXs_ == null)
                            {
                                uUtility.ShowInfoMessage("detTempsX_", "null");
                            }
                            if (detTempsYs_ == null)
                            {
                                uUtility.ShowInfoMessage("detTempsX_", "null");
                            }
                            if (detTempsXs_ == null)
                            {
                                uUtility.ShowInfoMessage("detTempsX_", "null");
                            }

                            // y = rise/run
                            NationalInstruments.Analysis.Math.CurveFit.LinearFit(detTempsXs_, detTempsYs_, NationalInstruments.Analysis.Math.FitMethod.LeastSquares, out slope, out intercept, out var);

                            // Dividing by the reading interval turns the slope into degrees per
                            // second. Example: readings 30.00, 30.02, 30.04 fit 0.02 per reading;
                            // with a 2 s interval that is 0.01, shown as +0.01000, and the mean
                            // sets the average to 30.02. A slope of exactly zero is shown without
                            // a sign.
                            slope /= pAtomSetup.g_DetTempIntervalSec;
                            if (slope > 0)
                            {
                                uMain.VUi.IlblDetSlope_Text = ("+" + string.Format("{0:0.00000}", slope));
                            }
                            else
                            {
                                uMain.VUi.IlblDetSlope_Text = (string.Format("{0:0.00000}", slope));
                            }

                            //Detector temp stability
                            absSlope = Math.Abs(slope);
                            // Stability color on the lens box: coral above g_DetStabMod, yellow
                            // above g_DetStabHigh, green otherwise. The larger band is tested
                            // first. The color is written only when it differs from the current
                            // one.
                            if (absSlope > pCamOperation.g_DetStabMod)
                            {
                                if (uMain.VUi.IcboLens_BackColor != System.Drawing.Color.LightCoral)
                                {
                                    uMain.VUi.IcboLens_BackColor = System.Drawing.Color.LightCoral;
                                }
                            }
                            else if (absSlope > pCamOperation.g_DetStabHigh)
                            {
                                if (uMain.VUi.IcboLens_BackColor != System.Drawing.Color.Yellow)
                                {
                                    uMain.VUi.IcboLens_BackColor = System.Drawing.Color.Yellow;
                                }
                            }
                            else
                            {
                                if (uMain.VUi.IcboLens_BackColor != System.Drawing.Color.LightGreen)
                                {
                                    uMain.VUi.IcboLens_BackColor = System.Drawing.Color.LightGreen;
                                }
                            }

                            // The average is the plain mean of the same readings used for the fit.
                            uCal.g_DetTempAvgC = Statistics.Mean(detTempsYs_);

                        }
                        else if (Que_FpaTempHistory.Count == 2)
                        {
                            uCal.g_DetTempAvgC = (Que_FpaTempHistory.ElementAt(0) + Que_FpaTempHistory.ElementAt(1)) / (double)2;
                        }
                        else if (Que_FpaTempHistory.Count == 1)
                        {
                            uCal.g_DetTempAvgC = Que_FpaTempHistory.ElementAt(0);
                        }
                    }
                    else
                    {
                        // Without averaging no slope is computed, the box goes green and the
                        // average is simply the latest reading.
                        uMain.VUi.IlblDetSlope_Text = ("N/A");
                        if (uMain.VUi.IcboLens_BackColor != System.Drawing.Color.LightGreen)
                        {
                            uMain.VUi.IcboLens_BackColor = System.Drawing.Color.LightGreen;
                        }
                        uCal.g_DetTempAvgC = pAtomSetup.g_FpaTempC;
                    }

                    // Shown converted to the current units, while the limit checks below compare
                    // the Celsius value.
                    uMain.VUi.IlblDetAvg_Text = string.Format("{0:0.0000}", uUtility.MetricToCurrUnits_TempNoSub(uCal.g_DetTempAvgC)) + uUtility.g_DegreeString;

                    if (pUserPref.g_ShowDetTempExceeded)
                    {
                        // Only when the user preference is on, the average label turns coral above
                        // g_DetTempMaxC, sky blue below g_DetTempMinC, and back to the control
                        // color in between.
                        if (uCal.g_DetTempAvgC > uCal.g_DetTempMaxC)
                        {
                            if (uMain.VUi.IlblDetAvg_BackColor != System.Drawing.Color.LightCoral)
                            {
                                uMain.VUi.IlblDetAvg_BackColor = System.Drawing.Color.LightCoral;
                            }

                        }
                        else if (uCal.g_DetTempAvgC < uCal.g_DetTempMinC)
                        {
                            if (uMain.VUi.IlblDetAvg_BackColor != System.Drawing.Color.SkyBlue)
                            {
                                uMain.VUi.IlblDetAvg_BackColor = System.Drawing.Color.SkyBlue;
                            }
                        }
                        else
                        {
                            if (uMain.VUi.IlblDetAvg_BackColor != System.Drawing.SystemColors.Control)
                            {
                                uMain.VUi.IlblDetAvg_BackColor = System.Drawing.SystemColors.Control;
                            }
                        }
                    }
                    break;
                case uCal.E_Core.Pico640:
                case uCal.E_Core.Atto320:
                case uCal.E_Core.Atto640:
                case uCal.E_Core.Atto1280:
                    //no change required, management done in pCamFunctions.FrameGrabbed
                    break;
            }

            //---------------------------------------------------------------------------
            // Must be placed before PollUnlockThread, det temp must always be display
            // updated, require for dynamic pResetNucBackground
            //---------------------------------------------------------------------------

            if (pESettings.g_UseCameraTempForBackground)
            {
                // When enabled, the background temperature setting follows the detector average on
                // every call, before the NUC and touchup checks.
                pESettings.SetIni_BackgroundTemp(uCal.g_DetTempAvgC, false);
            }

            //---------------------------------------------------------------------
            //Process new detector temperatures in core code and cal
            //---------------------------------------------------------------------

            //check for NUC file temp range change
            if (Math.Round(Math.Abs(uCal.g_DetTempAvgC - uCal.g_PrevNucDetTempC), 3) >= pCamOperation.g_DetProcessChangeK)
            {
                // NUC data is derived again once the average has moved at least
                // g_DetProcessChangeK from the temperature of the last interpolation, with the
                // change rounded to three decimals. Example: 30.1234 against 30.0000 rounds to
                // 0.123, which passes a 0.1 threshold. Only the non-L3320 branch stores the new
                // reference temperature; the L3320 branch rebuilds its lookup table.
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.none_:
                        //do not nuc
                        break;
                    case uCal.E_Core.L3320:
                        pCalL3.CreateCalLookupTable();
                        break;
                    case uCal.E_Core.Atom640:
                    case uCal.E_Core.Atom640_75:
                    case uCal.E_Core.Atom640_75_Sim:
                    case uCal.E_Core.Pico640:
                    case uCal.E_Core.Atto320:
                    case uCal.E_Core.Atto640:
                    case uCal.E_Core.Atto1280:
                        pCalibration.InterpolateNuc_Task(uCal.g_Lens, uCal.g_Range, uCal.g_DetTempAvgC);
                        uCal.g_PrevNucDetTempC = uCal.g_DetTempAvgC;
                        break;
                }
            }

            //---------------------------------------------------------------------------
            // DR3: Detector temp processing shouldn't begin while FPA is being changed
            // or while shutter is closed during touchup
            //---------------------------------------------------------------------------

            if (pChangeLens.g_FLoaded) { return; }

            // Touchup checks wait g_CalPostChangeDelaySec after the detector parameters were last
            // set (g_SetDetParamsCounts). The same counter reading is used again for the touchup
            // interval below.
            QueryPerformanceFrequency(out freq);
            QueryPerformanceCounter(out currCnt);
            elapsedMs = 1000 * ((currCnt - pCamOperation.g_SetDetParamsCounts) / (double)freq);
            if (elapsedMs < 1000 * pCamOperation.g_CalPostChangeDelaySec) { return; }

            //---------------------------------------------------------------------------
            // Check detector temp change since last nuc for touchupg
            //---------------------------------------------------------------------------

            if (!uCal.g_TouchupEnable) { return; }

            // Touchups are also held off while touchups are disabled, while raw data is shown, and
            // during a TMC test until its clock reaches 300 s.
            if (uCal.g_RawDataDisplayOn) { return; }

            if (pTmcUi.g_TestInProgress && (pTmcTime.g_TestTimeSec < 300)) { return; }

            // Two touchups are never closer than g_TouchupMinIntervalSec. After that, one is due
            // when the average has drifted g_TouchupTempChangeK from the last touchup temperature,
            // or when g_TouchupMaxIntervalMinutes have passed. Example: min 30 s, max 10 min,
            // change 0.5, last touchup at 30.0. At 45 s and 30.6 a touchup is due; at 45 s and
            // 30.2 it waits until 600,000 ms.
            elapsedMs = 1000 * ((currCnt - uCal.g_LastTouchupCounts) / (double)freq);

            if (elapsedMs < 1000 * pAtomSetup.g_TouchupMinIntervalSec) { return; }

            if ((Math.Abs(uCal.g_DetTempAvgC - uCal.g_LastTouchUpTemp) >= pAtomSetup.g_TouchupTempChangeK) ||
                (elapsedMs >= 60 * 1000 * pAtomSetup.g_TouchupMaxIntervalMinutes))
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.none_:
                        //do not touchup
                        break;
                    case uCal.E_Core.L3320:
                        pCalL3.AperformTouchupCommand();
                        break;
                    case uCal.E_Core.Atom640:
                    case uCal.E_Core.Atom640_75:
                    case uCal.E_Core.Atom640_75_Sim:

                        // Atom cores touch up only when a shutter exists and is set for touchups,
                        // and only during capture; otherwise g_TouchupsCurrent is cleared. The
                        // touchup is queued through RequestProcess.
                        if (pAtomSetup.g_ShutterExists)
                        {
                            if (pAtomSetup.g_ShutterTouchup)
                            {
                                //touchup waiting is determined in pCamFunctions.FrameGrabbed
                                if (uCal.g_TouchupEnable && !uCal.g_RawDataDisplayOn && uImage.g_Capturing)
                                {
                                    pAtomSetup.RequestProcess(pAtomSetup.E_Process.touchup);
                                    pAtomSetup.g_TouchupsCurrent = true;
                                }
                                else
                                {
                                    pAtomSetup.g_TouchupsCurrent = false;
                                }
                            }
                        }
                        break;
                    case uCal.E_Core.Pico640:
                    case uCal.E_Core.Atto320:
                    case uCal.E_Core.Atto640:
                    case uCal.E_Core.Atto1280:
                        //do not touchup
                        break;
                }
            }
        }

        //-------------------------------------------------------------------------------------
        // Power cycling
        //-------------------------------------------------------------------------------------

        public static void SetCyclePowerStartInterval(int intervalMs_)
        {
            // Sets the delay between a power-cycle request and the first attempt, since
            // cyclePower_UIThread only enables the timer and the attempt runs on its first tick.
            p_tmrCyclePower.Interval = intervalMs_;
            return;
        }

        public static void SetPreventSleepInterval(int intervalMs_)
        {
            // Sets how often the keep-awake call is repeated while com is on.
            p_tmrPreventSleep.Interval = intervalMs_;
            return;
        }

        /// <summary>
        /// Runs only while com is on. Because CONTINUOUS is included, the flags stay in force
        /// between ticks until Set_CoreCom clears them.
        /// </summary>
        private static void p_tmrPreventSleep_Tick(object sender, System.EventArgs e)
        {
            try
            {
                //this set's the reset timer to zero (NA if 
                //set for "never sleep" power manage settings)
                SetThreadExecutionState((long)E_EXECUTION_STATE.AWAYMODE_REQUIRED //don't sleep & move items off screen
                    | (long)E_EXECUTION_STATE.CONTINUOUS //force effect to stay in place
                    | (long)E_EXECUTION_STATE.SYSTEM_REQUIRED //don't sleep
                    | (long)E_EXECUTION_STATE.DISPLAY_REQUIRED); //don't screen saver
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// The L3320 goes through exactly the same marshalling, prompts and retries as the other
        /// cores.
        /// </summary>
        public static void CyclePowerL3(E_ErrSource errorSrc_)
        {
            CyclePower(errorSrc_);
        }

        /// <summary>
        /// Entry point for a power cycle from any thread. Off the UI thread it posts the work with
        /// BeginInvoke and returns at once without waiting; on the UI thread it runs inline.
        /// </summary>
        public static void CyclePower(E_ErrSource errorSrc_)
        {
            try
            {
                if (uMain.VUi.InvokeRequired)
                {
                    uMain.VUi.BeginInvoke(new Action(() =>
                    {
                        cyclePower_UIThread(errorSrc_);
                    }));
                }
                else
                {
                    cyclePower_UIThread(errorSrc_);
                }
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Records why the cycle is needed and what was running, then stops tests, recording,
        /// capture and com if com is on. Last it enables the power-cycle timer, so the off/on
        /// sequence runs on a later tick rather than inside this call. The state is recorded before
        /// anything is stopped, so it shows what was running at the failure.
        /// </summary>
        private static void cyclePower_UIThread(E_ErrSource errorSrc_)
        {
            try
            {
                p_ErrSource = errorSrc_;

                p_WasCapturing = uImage.g_Capturing;
                p_WasLitTesting = pLitUi.g_TestInProgress;

                if (g_ComOn)
                {
                    stopTestsCaptureAndCom(); //to begin, stop tests, capture and com
                }

                //allow jump form communication thread so p_PowerCyclingInProgress can set true
                //as fast as possible
                p_tmrCyclePower.Enabled = true;
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Runs the cycle with retries. The timer is disabled first, so each request gives one run
        /// even though the tick blocks in delays. Each failed attempt waits
        /// g_CyclePowerNextDelaySec before the next; after g_CyclePowerAttempts failures the
        /// core-specific guidance is shown. Example: with 3 attempts that all fail the order is
        /// try, delay, try, delay, try, message. A declined prompt counts as success and ends the
        /// loop.
        /// </summary>
        private static void p_tmrCyclePower_Tick(object sender, System.EventArgs e)
        {
            bool success = false;
            int tryCount = 0;
            try
            {
                p_tmrCyclePower.Enabled = false;

                while (!success)
                {
                    success = requestCyclePower();
                    tryCount++;

                    if (!success)
                    {
                        if (tryCount >= pAtomSetup.g_CyclePowerAttempts)
                        {
                            displayProblemMessage();
                            break;
                        }
                        else
                        {
                            uUtility.DelayMs((int)(1000 * pAtomSetup.g_CyclePowerNextDelaySec));
                        }
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
                return;
            }
        }

        /// <summary>
        /// One attempt. It returns false if a cycle is already in progress. It asks the user, and a
        /// declined prompt returns true with nothing done. On consent it turns camera link power
        /// off, waits g_CyclePowerOffOnDelaySec, turns power on again, and restores com, capture
        /// and the LIT test. It returns false as soon as a flag shows a step did not take effect.
        /// </summary>
        private static bool requestCyclePower()
        {
            try
            {
                if (p_PowerCyclingInProgress) { return false; }

                if (requestMessage())
                {
                    p_PowerCyclingInProgress = true;

                    //step 3
                    Set_CamLinkPower(false);

                    // Set_CamLinkPower(false) itself stops capture and com first, asking for
                    // confirmation if capture is still running.
                    if (g_CamLinkPower)
                    {
                        return false;
                    }

                    //allow time to fully power down before powering on
                    uUtility.DelayMs(1000 * pAtomSetup.g_CyclePowerOffOnDelaySec);

                    //step 6
                    Set_CamLinkPower(true);
                    if (!g_CamLinkPower)
                    {
                        return false;
                    }

                    //step 7
                    if (!startCommCaptureAndLitTest())
                    {
                        return false;
                    }
                    else
                    {
                        p_PowerCyclingInProgress = false;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
                return false;
            }
            finally
            {
                p_PowerCyclingInProgress = false;
            }
        }

        /// <summary>
        /// Shows the retry prompt worded for the error source. Only OK returns true, so any other
        /// result means no cycle.
        /// </summary>
        private static bool requestMessage()
        {
            pMsgBox.E_Return result = pMsgBox.E_Return.cancel;

            switch (p_ErrSource)
            {
                case E_ErrSource.serial:
                    result = pMsgBox.ShowformInvoke("Camera communication has stopped due to an unknown event.\r\n\nDo you want to cycle camera link power to attempt to reestablish camera communication?",
                        "Cycle Camera Link Power", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button1, false,
                        pMsgBox.E_DoNoShowType.deleteAllReg);
                    break;
                case E_ErrSource.grab:
                    result = pMsgBox.ShowformInvoke("Image capturing has stalled due to an unknown event.\r\n\nDo you want to cycle camera link power to attempt to reestablish image capture?",
                        "Cycle Camera Link Power", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button1, false,
                        pMsgBox.E_DoNoShowType.deleteAllReg);
                    break;
            }

            if (result == pMsgBox.E_Return.ok)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shown after every retry has failed. The manual power-cycle steps differ between the
        /// L3320 (power switch or supply) and the Atom cores (camera link power button or
        /// connector). The USB3 cores get no message.
        /// </summary>
        private static void displayProblemMessage()
        {
            switch (uCal.g_Core)
            {
                case uCal.E_Core.none_:
                    //do not cycle power
                    break;
                case uCal.E_Core.L3320:
                    switch (p_ErrSource)
                    {
                        case E_ErrSource.serial:
                            uUtility.ShowExclamMessage("Communication has been interrupted between the camera and computer.",
                                "\r\n\nMake sure that the camera is powered, the camera power switch is in the ON position, and the communication cable is fully inserted into the camera and computer.\r\n\nThis problem may indicate that camera power needs to be cycled.  To cycle camera power, turn the camera power switch off, wait two seconds, and then turn the switch on.Alternatively, you can unplug the camera power supply, wait 2 seconds, and then plug it back in.",
                                "Camera Communication Interruption", true);
                            break;
                        case E_ErrSource.grab:
                            uUtility.ShowExclamMessage("Image capturing has been interrupted between the camera and computer.",
                                "\r\n\nMake sure that the camera is powered, the camera power switch is in the ON position, and the communication cable is fully inserted into the camera and computer.\r\n\nThis problem may indicate that camera power needs to be cycled.  To cycle camera power, turn the camera power switch off, wait two seconds, and then turn the switch on.Alternatively, you can unplug the camera power supply, wait 2 seconds, and then plug it back in.",
                                "Image Capture Interruption", true);
                            break;
                    }
                    break;
                case uCal.E_Core.Atom640:
                case uCal.E_Core.Atom640_75:
                case uCal.E_Core.Atom640_75_Sim:
                    switch (p_ErrSource)
                    {
                        case E_ErrSource.serial:
                            uUtility.ShowExclamMessage("Communication has been interrupted between the camera and computer.",
                                "\r\n\nMake sure that the camera link cable is fully inserted into the camera and computer.\r\n\nThis problem may indicate that camera power needs to be cycled.  To cycle camera power, unpress the camera link power button, wait two seconds, and then press the button again.  Alternatively, you can unplug the camera link connector from the back of the camera, wait two seconds, and then plug the connector back in.",
                                "Camera Communication Interruption", true);
                            break;
                        case E_ErrSource.grab:
                            uUtility.ShowExclamMessage("Image capturing has been interrupted between the camera and computer.",
                                "\r\n\nMake sure that the camera link power button is pressed and the camera link cable is fully inserted into the camera and computer.\r\n\nThis problem may indicate that camera power needs to be cycled.  To cycle camera power, unpress the camera link power button, wait two seconds, and then press the button again.  Alternatively, you can unplug the camera link connector from the back of the camera, wait two seconds, and then plug the connector back in.",
                                "Image Capture Interruption", true);
                            break;
                    }
                    break;
                case uCal.E_Core.Pico640:
                case uCal.E_Core.Atto320:
                case uCal.E_Core.Atto640:
                case uCal.E_Core.Atto1280:
                    //do not cycle power
                    break;
            }
        }

        /// <summary>
        /// Stops dependent activity from the top down (LIT test, TMC test, recording, capture)
        /// before com. Set_CoreCom(false) then normally finds capture already stopped and does not
        /// ask.
        /// </summary>
        private static void stopTestsCaptureAndCom()
        {
            try
            {
                //stop tests
                if (pLitUi.g_TestInProgress)
                {
                    // The ps_2230 series has its own end-test routine when the instrument is
                    // enabled. Both calls pass false.
                    if (pInstUi.g_EnableInst && (pInstUi.g_Series == pInstUi.E_Series.ps_2230))
                    {
                        pLitUi.g_Form.EndTest_2230(false);
                    }
                    else
                    {
                        pLitUi.g_Form.EndTest(false);
                    }
                }

                // The TMC test is ended only when its form is loaded.
                if (pTmcUi.g_FLoaded)
                {
                    if (pTmcUi.g_TestInProgress)
                    {
                        pTmcUi.g_Form.EndTest();
                    }
                }

                //stop recording
                if (uSeq.g_IsRecording)
                {
                    uSeq.Set_SeqButton(uSeq.E_SeqButton.record, false);
                }

                //stop capture
                if (uImage.g_Capturing)
                {
                    uImage.Set_Capturing(uImage.g_CaptureType, false, true, true);
                }

                //stop com
                if (g_ComOn)
                {
                    Set_CoreCom(false);
                }
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Restores what cyclePower_UIThread saw running. It starts com and gives the L3320 one
        /// extra second. If capture was running it restarts it in thermal mode, and if a LIT test
        /// was running it clicks the start button. It returns true only when every restore it tries
        /// is confirmed by its flag; a LIT form that is not loaded counts as failure. Capture
        /// restarts as thermal whatever capture type was active before.
        /// </summary>
        private static bool startCommCaptureAndLitTest()
        {
            try
            {
                //start com
                Set_CoreCom(true);

                switch (uCal.g_Core)
                {
                    case uCal.E_Core.none_:
                        //do not wait for camera to power on
                        break;
                    case uCal.E_Core.L3320:
                        uUtility.DelayMs(1000);
                        break;
                    case uCal.E_Core.Atom640:
                    case uCal.E_Core.Atom640_75:
                    case uCal.E_Core.Atom640_75_Sim:
                    case uCal.E_Core.Pico640:
                    case uCal.E_Core.Atto320:
                    case uCal.E_Core.Atto640:
                    case uCal.E_Core.Atto1280:
                        //do not wait for camera to power on
                        break;
                }

                if (g_ComOn)
                {
                    if (p_WasCapturing)
                    {
                        //start capture
                        uImage.Set_Capturing(uImage.E_CaptureType.thermal, true, true, true);
                        if (uImage.g_Capturing)
                        {
                            if (p_WasLitTesting)
                            {
                                if (pLitUi.g_FLoaded)
                                {
                                    //start tests
                                    pLitUi.g_Form.ClickStartStopTestButton();
                                    if (pLitUi.g_TestInProgress)
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return true;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
                return false;
            }
        }
    }
}
