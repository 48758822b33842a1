/*
 * Drives a camera link frame grabber through MIL: it opens a digitizer from a DCF file chosen by
 * detector core and board type, switches power over the link, and runs asynchronous grabbing into
 * a ring of ten 16-bit buffers. The expected order is AllocateMilBuffers and
 * InitCamLinkBoard(true), then StartGrab, then StopGrab, and finally InitCamLinkBoard(false) and
 * FreeMILBuffers to release. While grabbing, MIL calls imageGrabbed_GrabThread on its own thread
 * as buffers are filled; that hook copies the frame into one shared raw buffer under p_RawLock and
 * queues checkToProcessNewImage onto the UI thread. That method drops frames that fall inside
 * shutter or parameter-change settling windows, applies per-core corrections, and hands the frame,
 * or an eight-frame sum for the simulated core, to uImage.ProcessImage. Capture state is shared
 * with uImage and uCom through their global flags.
 */
using System;
using Matrox.MatroxImagingLibrary;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using Ixromex.nuUtility;
using Ixromex.npProgress;
using System.Threading;
using Ixromex.nuCom;
using Ixromex.npAtomSetup;
using Ixromex.nuCal;
using Ixromex.npException;
using Ixromex.nuMil;
using Ixromex.nuImage;

namespace Ixromex.nuMatrox
{
    static class uMatrox
    {
        #region Delcarations
        /// <summary>
        /// Length of the buffer ring passed to MdigProcess; the grab buffer array, the allocation
        /// loop, the free loop and both start and stop calls all use this one value, so they stay
        /// in step.
        /// </summary>
        const int BUFFERING_SIZE = 10; 
        /// <summary>
        /// When true, the hook still copies each frame into the raw buffer but queues no
        /// processing, so the raw buffer keeps updating while nothing new reaches uImage.
        /// </summary>
        public static bool g_SkipImage = false;
        /// <summary>
        /// Holds the latest grabbed frame; the grab-thread hook writes it and
        /// checkToProcessNewImage corrects and reads it in place, both while holding p_RawLock.
        /// </summary>
        static MIL_ID p_milRawGrabU16 = MIL.M_NULL;
        /// <summary>
        /// Serializes access to p_milRawGrabU16 between MIL's grab thread and the UI thread that
        /// processes frames.
        /// </summary>
        static readonly object p_RawLock = new object();
        static MIL_ID p_milSim7_5HzAvgSumU32 = MIL.M_NULL; //32-bit unsigned integer summation buffer for the frame averaging simulation
        /// <summary>
        /// Number of frames added to the summation buffer since it was last cleared; it is reset to
        /// 0 as soon as it reaches 8.
        /// </summary>
        static int p_AvgCount = 0;
        static MIL_ID p_milRawLut = MIL.M_NULL;
        static MIL_ID p_milDigitizer = MIL.M_NULL;
        /// <summary>
        /// Ring of grab buffers that MdigProcess fills in turn; entries are M_NULL until
        /// allocGrabBuffers runs and again after freeGrabBuffers.
        /// </summary>
        static MIL_ID[] p_milGrabBufferListU16 = new MIL_ID[BUFFERING_SIZE];
        static MIL_INT p_ProcessFrameCount = 0;
        /// <summary>
        /// Passed to the hook through p_hUserData; StartGrab fills its fields after the handle
        /// already exists, which works because the handle refers to this same object.
        /// </summary>
        static hookDataStruct p_UserHookData = new hookDataStruct();
        /// <summary>
        /// Converted to an IntPtr for MdigProcess and turned back into the object inside the hook;
        /// it must be allocated before StartGrab and freed only after grabbing stops.
        /// </summary>
        static GCHandle p_hUserData = new GCHandle();
        /// <summary>
        /// Keeping the delegate in a static field keeps it reachable by the garbage collector while
        /// native MIL code holds the function pointer, and start and stop pass this same pointer.
        /// </summary>
        static MIL_DIG_HOOK_FUNCTION_PTR p_ProcessingFunctionPtr = imageGrabbed_GrabThread;
        /// <summary>
        /// A reference type, so the object the hook reaches through GCHandle.Target is the one
        /// whose fields StartGrab assigned.
        /// </summary>
        class hookDataStruct
        {
            public MIL_ID milDigitizer;
            public MIL_ID milRawImage16;
        }
       #endregion


        #region Public Functions
        // ***************************************************************
        // Name: AllocateMilBuffers
        // Purpose: Allocate the raw grab buffer and the averaging summation buffer.
        // Arguments: None.
        // Return: None.
        // ***************************************************************
        public static void AllocateMilBuffers()
        {
            // General thermal image grabbing u16 buffer
            MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED, 28, ref p_milRawGrabU16);
            //32-bit unsigned integer buffer for summing grabbed frames before averaging
            MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_UNSIGNED, 20, ref p_milSim7_5HzAvgSumU32);
            // Zeroes the sum so the first frame added in the averaging path starts from nothing.
            MIL.MbufClear(p_milSim7_5HzAvgSumU32, 0);
        }

        // ***********************************************************
        // Name: FreeMILBuffers
        // Purpose: Release all matrox buffer resources.
        // Arguments: None.
        // Return: None.
        // ***********************************************************
        public static void FreeMILBuffers()
        {
            // Each buffer is freed only when its ID is not M_NULL, so calling this before
            // AllocateMilBuffers frees nothing.
            if (p_milRawGrabU16 != MIL.M_NULL)
                MIL.MbufFree(p_milRawGrabU16);
            if (p_milSim7_5HzAvgSumU32 != MIL.M_NULL)
                MIL.MbufFree(p_milSim7_5HzAvgSumU32);
        }
        // ***************************************************************
        // Name: AllocDigitizerBuffer
        // Purpose: Allocate camera link digitizer data buffer.
        // Arguments: None.
        // Return: bool:
        // 	true - Success.
        // 	false - Fail.
        // ***************************************************************
        static bool allocDigitizerBuffer()
        {
            MIL_INT milBoardType = 0;
            string configFormatDcfFilename = "";
            string configFormatDcfFullPath = "";

            // A zero result from this system inquiry is taken as no camera link board, and the
            // method returns false before any DCF file is chosen.
            if (MIL.MsysInquire(uMil.g_milSystem, 2004, MIL.M_NULL) == 0)
            {
                uUtility.ShowExclamMessage(
                    "A camera link board was not detected.",
                    "",
                    "Allocate Camera Link Digitizer",
                    true
                );
                return false;
            }
            // The DCF file sets the digitizer's grab format; a path is set only for the listed
            // cores, and for the 640x480 cores only when the board type matches one of the two
            // checked values.
            switch (uCal.g_Core)
            {
                case uCal.E_Core.L3320: //320 x 240
                    configFormatDcfFilename = "Radient-320x240-16.dcf";
                    configFormatDcfFullPath = uUtility.g_AppDir + @"\Config\" + configFormatDcfFilename;
                    break;
                case uCal.E_Core.Atom640:
                case uCal.E_Core.Atom640_75:
                case uCal.E_Core.Pico640: //640 x 480
                    milBoardType = MIL.MsysInquire(uMil.g_milSystem, 2014, MIL.M_NULL);
                    // Only the low byte of the board-type inquiry is compared, and it picks
                    // between the two 640x480 DCF files.
                    if ((milBoardType & 255) == 120)
                    {
                        configFormatDcfFilename = "Solios-640x480-14.dcf";
                        configFormatDcfFullPath = uUtility.g_AppDir + @"\Config\" + configFormatDcfFilename;
                    }
                    else if ((milBoardType & 255) == 10)
                    {
                        configFormatDcfFilename = "Radient-640x480-16.dcf";
                        configFormatDcfFullPath = uUtility.g_AppDir + @"\Config\" + configFormatDcfFilename;
                    }
                    break;
                default:
                    break;
            }
            //allocate the digitizer from the config file
            if (File.Exists(configFormatDcfFullPath))
            {
                try
                {
                    MIL.MdigAlloc(uMil.g_milSystem, MIL.M_DEFAULT, configFormatDcfFullPath, MIL.M_DEFAULT, ref p_milDigitizer);
                }
                catch (Exception ex)
                {
                    uUtility.ShowErrorMessage(
                        "An error occurred while allocating the camera link digitizer: " + configFormatDcfFilename + ".",
                        "\r\n\n" + ex.Message,
                        "Allocate Camera Link Digitizer",
                        true
                    );
                    // After a failed allocation the handle is reset to M_NULL, so
                    // freeDigitizerBuffer and stopProcess later see no digitizer.
                    MIL.MdigFree(p_milDigitizer);
                    p_milDigitizer = MIL.M_NULL;
                    return false;
                }
            }
            else
            {
                uUtility.ShowErrorMessage(
                    "The camera link digitizer configuration format file: " + configFormatDcfFilename + " was not found.",
                    "",
                    "Allocate Camera Link Digitizer",
                    true
                );
                return false;
            }


            //Set the digitizer fixed grab settings
            try
            {
                // Fixed controls applied once the digitizer exists; the last two receive the
                // calibrated image width and height, and control 2560 is the same one PowerCamLink
                // writes and reads back. Any exception here makes the whole allocation report
                // false.
                MIL.MdigControl(p_milDigitizer, 4775, MIL.M_DEFAULT);
                MIL.MdigControl(p_milDigitizer, 4230, MIL.M_DEFAULT);
                MIL.MdigControl(p_milDigitizer, 4231, MIL.M_DEFAULT);
                MIL.MdigControl(p_milDigitizer, 4016, 2);
                MIL.MdigControl(p_milDigitizer, 4127, MIL.M_DEFAULT);
                MIL.MdigControl(p_milDigitizer, 2560, 0);
                MIL.MdigControl(p_milDigitizer, 5351, MIL.M_DEFAULT);
                MIL.MdigControl(p_milDigitizer, 5364, MIL.M_DEFAULT);
                MIL.MdigControl(p_milDigitizer, 4024, 0);
                MIL.MdigControl(p_milDigitizer, 4025, 0);
                MIL.MdigControl(p_milDigitizer, 4022, uCal.g_ImageSizeX);
                MIL.MdigControl(p_milDigitizer, 4023, uCal.g_ImageSizeY);
                return true;
            }
            catch (Exception ex)
            {
                uUtility.ShowErrorMessage(
                    "An error occurred while allocating the camera link digitizer.",
                    "\r\n\n" + ex.Message,
                    "Allocate Camera Link Digitizer",
                    true
                );
                return false;
            }
        }

        /// <summary>
        /// Swallows errors and resets the handle, so it can be called repeatedly, including when no
        /// digitizer was ever allocated.
        /// </summary>
        static void freeDigitizerBuffer()
        {
            try
            {
                if (p_milDigitizer != MIL.M_NULL)
                {
                    MIL.MdigFree(p_milDigitizer);
                    p_milDigitizer = MIL.M_NULL;
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Creates a normal handle to p_UserHookData so the object can travel to native code as an
        /// IntPtr and be recovered in the hook.
        /// </summary>
        static void allocUserDataHandle()
        {
            try
            {
                p_hUserData = GCHandle.Alloc(p_UserHookData);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// The IsAllocated check lets this run when no handle exists or a second time without
        /// error.
        /// </summary>
        static void freeUserDataHandle()
        {
            try
            {
                if (p_hUserData.IsAllocated)
                    p_hUserData.Free();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Buffer sizes come from the digitizer rather than from uCal, so every ring buffer matches
        /// what the digitizer delivers; each is cleared with a fixed value so its contents are
        /// defined before the first grab.
        /// </summary>
        static void allocGrabBuffers()
        {
            int iBufferNum;
            MIL_INT milDigSizeX = 0;
            MIL_INT milDigSizeY = 0;
            try
            {
                milDigSizeX = MIL.MdigInquire(p_milDigitizer,
                    MIL.M_SIZE_X, MIL.M_NULL);
                milDigSizeY = MIL.MdigInquire(p_milDigitizer,
                    MIL.M_SIZE_Y, MIL.M_NULL);
                for (iBufferNum = 0; iBufferNum < BUFFERING_SIZE; iBufferNum++)
                {
                    MIL.MbufAlloc2d(uMil.g_milSystem, milDigSizeX, milDigSizeY,
                        16 + MIL.M_UNSIGNED, 28, ref p_milGrabBufferListU16[iBufferNum]
                    );
                    MIL.MbufClear(p_milGrabBufferListU16[iBufferNum], 255);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Each entry is set back to M_NULL after freeing, so a second call skips it.
        /// </summary>
        static void freeGrabBuffers()
        {
            try
            {
                for (int i = 0; i < BUFFERING_SIZE; i++)
                {
                    if (p_milGrabBufferListU16[i] != MIL.M_NULL)
                    {
                        MIL.MbufFree(p_milGrabBufferListU16[i]);
                        p_milGrabBufferListU16[i] = MIL.M_NULL;
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // ********************************************************************
        // Name: InitCamLinkBoard
        // Purpose: Allocate digitizer data buffer, and grab buffers.
        // Arguments: bool:
        // True - Grab initialization.
        // False - Board release.
        // Return: bool:
        // True - Success.
        // False - Failure.
        // ********************************************************************
        public static bool InitCamLinkBoard(bool activate_)
        {
            try
            {
                // Activation order matters: the digitizer comes first because allocGrabBuffers
                // reads its sizes, then the user-data handle and grab buffers; uCom.g_CamLinkInit
                // records whether the digitizer opened.
                if (activate_)
                {
                    uCom.g_CamLinkInit = allocDigitizerBuffer();
                    if (uCom.g_CamLinkInit)
                    {
                        allocUserDataHandle();
                        allocGrabBuffers();
                        return true;
                    }
                    else
                    {
                        // On failure all three free routines run; each checks what actually
                        // exists, so freeing parts that were never created is harmless.
                        freeDigitizerBuffer();
                        freeUserDataHandle();
                        freeGrabBuffers();
                        uUtility.ShowExclamMessage(
                            "The camera link board could not be initialized.",
                            "\r\n\nIf this problem continues, make sure that the board is seated completely in the computer.",
                            "Initialize Camera Link Board",
                            true
                        );
                        return false;
                    }
                }
                else
                {
                    // Release frees the same three resources and clears g_CamLinkInit; stopProcess
                    // uses the digitizer, the handle and the grab buffers, so release belongs
                    // after grabbing has stopped.
                    freeDigitizerBuffer();
                    freeUserDataHandle();
                    freeGrabBuffers();
                    uCom.g_CamLinkInit = false;
                    return true;
                }
            }
            catch (Exception ex)
            {
                // The message text depends on whether this was an init or a release, and the
                // exception is also passed to pException before returning false.
                if (activate_)
                {
                    uUtility.ShowErrorMessage(
                        "An error occurred while initializing the camera link board.",
                        "\r\n\n" + ex.Message,
                        "Initialize Camera Link Board",
                        true
                    );
                }
                else
                {
                    uUtility.ShowErrorMessage(
                        "An error occurred while releasing the camera link board.",
                        "\r\n\n" + ex.Message,
                        "Release Camera Link Board",
                        true
                    );
                }
                pException.ProcessException(ex, true);
                return false;
            }
        }

        // ********************************************************************
        // Name: PowerCamLink
        // Purpose: Enable or disable power over camera link.
        // Arguments: 
        // true - Enable power.
        // false - Disable power.
        // Return: bool
        // ********************************************************************
        public static bool PowerCamLink(bool enable_)
        {
            MIL_INT powerStatus_desired = 0;
            MIL_INT powerStatus_actual = 0;
            try
            {
                if (enable_)
                    powerStatus_desired = MIL.M_ON;
                else
                    powerStatus_desired = MIL.M_OFF;

                // Writes the requested power state and then reads it back; the readback, not the
                // request, decides g_CamLinkPower and the return value.
                MIL.MdigControl(p_milDigitizer, 2560, powerStatus_desired);
                powerStatus_actual = MIL.MdigInquire(p_milDigitizer, 2560, MIL.M_NULL);

                // The power-on delay runs only when enabling and comes after the readback; for
                // example a g_PowerOnDelaySec of 2.5 gives a 2500 ms wait before returning.
                if (enable_)
                    uUtility.DelayMs((int)(1000 * pAtomSetup.g_PowerOnDelaySec));

                if (powerStatus_actual == MIL.M_ON)
                    uCom.g_CamLinkPower = true;
                else
                    uCom.g_CamLinkPower = false;

                // Example: enabling with a readback of M_OFF sets g_CamLinkPower to false, shows
                // the enable error and returns false.
                if (powerStatus_actual != powerStatus_desired)
                {
                    if (powerStatus_desired == MIL.M_ON)
                        uUtility.ShowErrorMessage(
                            "Power over camera link could not be enabled.",
                            "",
                            "Enable PoCL",
                            true
                        );
                    else
                        uUtility.ShowErrorMessage(
                            "Power over camera link could not be disabled.",
                            "",
                            "Disable PoCL",
                            true
                        );

                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                if (enable_)
                    uUtility.ShowErrorMessage(
                        "An error occurred while enabling power over camera link.",
                        "\r\n\n" + ex.Message,
                        "Enable PoCL",
                        true
                    );
                else
                    uUtility.ShowErrorMessage(
                        "An error occurred while disabling power over camera link.",
                        "\r\n\n" + ex.Message,
                        "Disable PoCL",
                        true
                    );
                return false;
            }
        }

        // ***********************************************************************
        // Name: CycleCameraPower
        // Purpose: Switch power over camera link off, wait, then switch it back on.
        // Arguments: None.
        // Return: None.
        // ***********************************************************************
        public static void CycleCameraPower()
        {
            try
            {
                // If switching off fails, power is left as it is and the on step is skipped.
                if (!PowerCamLink(false))
                    return;
                // Off time in milliseconds; a g_CyclePowerOffOnDelaySec of 3 waits 3000 ms before
                // power is switched back on.
                uUtility.DelayMs(1000 * pAtomSetup.g_CyclePowerOffOnDelaySec);
                PowerCamLink(true); ;
            }
            catch (Exception ex)
            {
                uUtility.ShowErrorMessage(
                    "An error occurred while cycling camera link power.",
                    "\r\n\n" + ex.Message,
                    "Cycle Camera Link Power",
                    true
                );
            }
        }
        // ********************************************************************
        // Name: StartGrab
        // Purpose: Grab frames from camera. 
        // Arguments: None.
        // Return: Null.
        // ********************************************************************
        public static void StartGrab()
        {
            // Asks uImage to reset its averaged images so the new grab run does not mix with
            // frames from an earlier one.
            uImage.g_ClearAvgImages = true;
            try
            {
                // Hook data is filled before MdigProcess starts, because the hook can run as soon
                // as the first ring buffer is filled.
                p_UserHookData.milDigitizer = p_milDigitizer;
                p_UserHookData.milRawImage16 = p_milRawGrabU16;
                pProgress.SetMessageInvoke("starting digitizer asynchronous grabbing...");
                // Set before starting so the hook's g_Capturing check accepts the first frames.
                uImage.g_Capturing = true;
                uImage.g_CaptureType = uImage.E_CaptureType.thermal;
                // Needs InitCamLinkBoard(true) and AllocateMilBuffers to have run first, since it
                // uses the digitizer, the ring, the user-data handle and the raw buffer they
                // create.
                MIL.MdigProcess(
                    p_milDigitizer,
                    p_milGrabBufferListU16,
                    BUFFERING_SIZE,
                    MIL.M_START,
                    MIL.M_DEFAULT,
                    p_ProcessingFunctionPtr,
                    GCHandle.ToIntPtr(p_hUserData)
                );
            }
            catch (Exception ex)
            {
                // On failure the capture state is reset through uImage so the capturing flag set
                // above does not stay true.
                uImage.Set_Capturing(uImage.E_CaptureType.thermal, false, false, true);
                uUtility.ShowErrorMessage(
                    "An error occurred while starting image acquisition.",
                    "\r\n\n" + ex.Message,
                    "Start Capturing Images",
                    true
                );
            }
        }

        // ********************************************************************
        // Name: StopGrab
        // Purpose: Stop the active grab process.
        // Arguments: bool:
        // true - Stop camera.
        // false - Don't stop camera.
        // Return: None.
        // ********************************************************************
        public static void StopGrab(bool stopCam_)
        {
            try
            {
                // Cleared first so the hook stops copying and queuing frames at once, even when
                // stopCam_ is false and the digitizer keeps grabbing.
                uImage.g_Capturing = false;
                if (stopCam_)
                {
                    // The stop runs on its own thread, started and joined from a thread-pool work
                    // item, so StopGrab returns without waiting for MdigProcess with M_STOP.
                    Thread waitGrabThread = new Thread(stopProcess);
                    ThreadPool.QueueUserWorkItem(
                        (object qco) =>
                        {
                            waitGrabThread.Start();
                            waitGrabThread.Join();
                        }
                );
                }
            }
            catch (Exception ex)
            {
                uUtility.ShowErrorMessage(
                    "An error occurred while trying to stop image acquisition.",
                    "\r\n\n" + ex.Message,
                    "Stop Capturing Thermal Images",
                    true
                );
            }
        }

        static void stopProcess()
        {
            try
            {
                // With no digitizer allocated nothing is stopped and ProcessCapturingStopped is
                // not called.
                if (p_milDigitizer != MIL.M_NULL)
                {
                    pProgress.SetMessageInvoke("stopping digitizer asynchronous grabbing...");
                    MIL.MdigProcess(
                        p_milDigitizer,
                        p_milGrabBufferListU16,
                        BUFFERING_SIZE,
                        MIL.M_STOP,
                        MIL.M_DEFAULT,
                        p_ProcessingFunctionPtr,
                        GCHandle.ToIntPtr(p_hUserData)
                        );

                    // This runs on a worker thread, so the completion handler is marshalled onto
                    // the UI thread with BeginInvoke when needed.
                    if (uMain.VUi.InvokeRequired)
                        uMain.VUi.BeginInvoke(new Action(() => uImage.ProcessCapturingStopped()));
                    else
                        uImage.ProcessCapturingStopped();
                }
            }
            catch (Exception ex)
            {
                uUtility.ShowErrorMessage(
                    "An error occurred while stopping image acquisition.",
                    "\r\n\n" + ex.Message,
                    "Stop Capturing Images",
                    true
                );
            }
        }
        #endregion
        #region Private Functions

        // ********************************************************************
        // Name: imageGrabbed_GrabThread
        // Purpose: Hook handler function for digitizer acquisition (grab) thread.
        // Arguments: MIL_INT HookType: Event type that originated the hook.
        // MIL_ID HookId: Event identifier that originated the hook.
        // void * HookDataPtr: Pointer to the user hook data (in this case a
        // handle to the hook data object).
        // Return: MIL_INT.
        // ********************************************************************
        static MIL_INT imageGrabbed_GrabThread(MIL_INT hookType_, MIL_ID hookId_, IntPtr hookDataPtr_)
        {
            MIL_ID rawImage = MIL.M_NULL;
            try
            {
                // Runs on MIL's grab thread; the counter rises on every hook call, including calls
                // made while g_Capturing is false.
                uCom.g_GrabCount++;
                if (uImage.g_Capturing)
                {
                    //'Raw global buffer processor
                    IntPtr ptre = IntPtr.Zero; //null
                    // A zero user-data pointer means there is no hook data to reach, so the frame
                    // is skipped.
                    if (!ptre.Equals(hookDataPtr_))
                    {
                        GCHandle hUserData = GCHandle.FromIntPtr(hookDataPtr_);
                        hookDataStruct userHookDataRef = hUserData.Target as hookDataStruct;
                        // Gets the ID of the ring buffer that was just filled, which is the source
                        // for the copy below.
                        MIL.MdigGetHookInfo(hookId_, MIL.M_MODIFIED_BUFFER + MIL.M_BUFFER_ID, ref rawImage);
                        // The copy happens under the lock so checkToProcessNewImage never reads or
                        // corrects a half-copied frame.
                        lock (p_RawLock)
                            MIL.MbufCopy(rawImage, userHookDataRef.milRawImage16);
                        // g_Capturing is checked again because StopGrab can clear it while the
                        // copy is running.
                        if (uImage.g_Capturing && !g_SkipImage)
                        {
                            // BeginInvoke queues the work without waiting, so the hook returns
                            // quickly; the queued call processes whatever frame is in the raw
                            // buffer when it runs, so a newer frame can replace this one first.
                            if (uMain.VUi.InvokeRequired)
                                uMain.VUi.BeginInvoke(new Action(() => checkToProcessNewImage()));
                            else
                                checkToProcessNewImage();
                        }
                    }
                }
                // Exceptions are swallowed and 0 is returned so no managed exception reaches the
                // native caller.
                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        static void checkToProcessNewImage()
        {
            long frequency = 0;
            long currCounts = 0; ;
            try
            {
                // Elapsed milliseconds are 1000 times the tick difference divided by ticks per
                // second; with a frequency of 10,000,000 and a difference of 2,500,000 that is 250
                // ms, so a 300 ms closing duration drops the frame. The detector-parameter window
                // compares against a delay given in seconds, scaled by 1000 to match.
                QueryPerformanceFrequency(out frequency);
                QueryPerformanceCounter(out currCounts);
                //skip images while the shutter is closing or opening
                if (1000d * (currCounts - pAtomSetup.g_ShutterCloseGrabCounts) / frequency < pAtomSetup.g_ShutterClosingDurationMs)
                    return;
                else if (1000d * (currCounts - pAtomSetup.g_ShutterOpenGrabCounts) / frequency < pAtomSetup.g_ShutterOpeningDurationMs)
                    return;

                //ignore grab if recently changed detector parameters
                if (1000d * (currCounts - npCamOperation.pCamOperation.g_SetDetParamsCounts) / frequency < 1000d * npCamOperation.pCamOperation.g_CalPostChangeDelaySec)
                    return;

                // The lock covers both the in-place correction and the copy out, so the hook
                // cannot overwrite the raw buffer partway through.
                lock (p_RawLock)
                {
                //adjust raw data for specific camera-link digitizers
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.L3320:
                        // For L3320 the constant 32768 is applied to every pixel in place, then
                        // the two flips together turn the image by 180 degrees; every other core
                        // is left as grabbed.
                        MIL.MimArith(p_milRawGrabU16, 32768, p_milRawGrabU16, 32768);
                        MIL.MimFlip(p_milRawGrabU16, p_milRawGrabU16, MIL.M_HORIZONTAL, MIL.M_DEFAULT);
                        MIL.MimFlip(p_milRawGrabU16, p_milRawGrabU16, MIL.M_VERTICAL, MIL.M_DEFAULT);
                        break;
                    default:
                        break;
                }


                //process the image
                switch (uCal.g_Core)
                {
                    // The listed cores pass each accepted frame straight into the shared process
                    // buffer and set g_ProcessBufferReady before ProcessImage; cores named in
                    // neither case are not processed.
                    case uCal.E_Core.L3320:
                    case uCal.E_Core.Atom640:
                    case uCal.E_Core.Atom640_75:
                    case uCal.E_Core.Pico640:
                    case uCal.E_Core.Atto320:
                    case uCal.E_Core.Atto640:
                    case uCal.E_Core.Atto1280:
                        MIL.MbufCopy(p_milRawGrabU16, uImage.g_milProcessBufferU16);
                        uImage.g_ProcessBufferReady = true;
                        uImage.ProcessImage(
                            uImage.E_CaptureType.thermal,
                            true,
                            true,
                            true
                        );
                        break;
                    case uCal.E_Core.Atom640_75_Sim:
                        // Adds the 16-bit frame into the 32-bit sum; eight frames of 10,000 total
                        // 80,000, which is more than a 16-bit buffer can hold but fits in 32 bits.
                        MIL.MimArith(p_milSim7_5HzAvgSumU32, p_milRawGrabU16, p_milSim7_5HzAvgSumU32, 8192);
                        p_AvgCount++;
                        if (p_AvgCount >= 8) //returns average over 8 frames (equivalent to 30Hz/8=3.75Hz
                        {
                            // Once eight accepted frames are summed, the sum is processed with the
                            // constant 8 and copied into the 16-bit process buffer, then cleared
                            // and the counter reset so the next group starts from zero; frames
                            // dropped by the timing checks are never counted.
                            MIL.MimArith(p_milSim7_5HzAvgSumU32, 8, p_milSim7_5HzAvgSumU32, 1073774849);
                            MIL.MbufCopy(p_milSim7_5HzAvgSumU32, uImage.g_milProcessBufferU16);
                            MIL.MbufClear(p_milSim7_5HzAvgSumU32, 0);
                            p_AvgCount = 0;
                            uImage.g_ProcessBufferReady = true;
                            uImage.ProcessImage(
                                uImage.E_CaptureType.thermal,
                                true,
                                true,
                                true
                            );
                        }
                        break;
                }
                }

            }
            catch (Exception ex)
            {
                // The exception is reported through pException and this frame is not processed.
                pException.ProcessException(ex, true);
            }

        }

        // *********************************************************************
        // Name: LoadINIFixed_AutoPowerReset
        // Purpose: Auto power/user reset setting; no setting is written.
        // Arguments: String filename.
        // Return: Boolean.
        // *********************************************************************
        public static bool LoadINIFixed_AutoPowerReset(string filename_)
        {
            try
            {
                StringBuilder sBuilder = new StringBuilder(50);
                return true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
                return false;
            }
        }


        #endregion
        #region Uneccesary DLL Functions
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);

        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Tick counter read by checkToProcessNewImage to time the shutter and parameter-change
        /// windows.
        /// </summary>
        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        /// <summary>
        /// Ticks per second, used to turn tick differences into milliseconds.
        /// </summary>
        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);
        #endregion
    }
}
