/*
 * Runs frame acquisition through MIL for two cameras, a video camera and a photon emission (Pem)
 * camera. StartGrab_Pem starts MdigProcess with a hook. For each grabbed buffer, the hook copies
 * the frame into the raw grab image and hands processFrame_Pem to a task. That task scales the
 * image into the shared 16-bit process buffer and queues ProcessImage on the UI thread.
 * StopGrab_Pem stops MdigProcess on a background thread and reports the stop on the UI thread, and
 * processFrame_Vid prepares the video raw grab for display. Boolean guards for each stage drop new
 * work while earlier work is still running.
 */
using Matrox.MatroxImagingLibrary;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Ixromex.nuGenicam 
{
    internal static partial class uGenicam
    {        
        public enum E_GeniType
        {
            Usb3,
            GigE
        }      
        public enum E_FeatureStatus
        {
            error,
            noDigitizer,
            notPresent,
            notAvailable,
            notImplemented,
            notReadableNotWritable,
            readableNotWritable,
            notReadableWritable,
            readableWritable
        }    
        public enum E_EnumStatus
        {
            error,
            noDigitizer,
            notAvailable,
            notImplemented,
            notReadable,
            readable = 6
        }        
        public enum E_Color
        {
            red,
            blue,
            green            
        }

        /// <summary>
        /// Reaches the grab hook through a GCHandle user-data pointer. The hook copies each grabbed
        /// buffer into milRawImage.
        /// </summary>
        private class hookDataStruct
        {
            public MIL_ID milDigitizer;
            public MIL_ID milRawImage;
        }      
        private delegate void cameraPresentChangedDelegate_GigE();
        private delegate void cameraPresentChangedDelegate_Usb3();
        
        /// <summary>
        /// Copies the latest video raw grab into the display image. Under the Thermoscreen licence
        /// it resizes the frame to 1280x960 and redraws the violation overlay, and it applies flips
        /// through a temporary buffer. The finally block frees the temporary buffers on every exit
        /// path.
        /// </summary>
        private static void processFrame_Vid()
        {
            MIL_ID resizeBuf = MIL.M_NULL;
            MIL_ID sourceBuf = MIL.M_NULL;
            MIL_INT rawWidth = 0;
            MIL_INT rawHeight = 0;
            MIL_INT rawBandType = 0;
            MIL_INT rawBandSize = 0;
            Int64 rawBandOffset = 0;
            double xScale = 0;
            double yScale = 0;
            int yOffset = 0;            

            try
            {
                // Acts as a re-entrancy guard: a frame that arrives while the previous one is
                // still being processed is dropped, and every exit path below clears the flag.
                if (p_FrameBeingProcessed_Vid) return;
                p_FrameBeingProcessed_Vid = true;

                if (p_milRawGrab_Vid != MIL.M_NULL)
                {
                    MIL.MbufInquire(p_milRawGrab_Vid, MIL.M_SIZE_X, ref rawWidth);
                    MIL.MbufInquire(p_milRawGrab_Vid, MIL.M_SIZE_Y, ref rawHeight);
                    // M_SIZE_BAND gives the band count, which chooses between a 2D and a colour
                    // allocation below. M_TYPE gives the pixel type, which is passed on as the new
                    // buffers' depth.
                    MIL.MbufInquire(p_milRawGrab_Vid, MIL.M_SIZE_BAND, ref rawBandType);
                    MIL.MbufInquire(p_milRawGrab_Vid, MIL.M_TYPE, ref rawBandSize);
                    MIL.MbufInquire(p_milRawGrab_Vid, MIL.M_BAND_OFFSET, ref rawBandOffset);
                }
                else
                {
                    p_FrameBeingProcessed_Vid = false;
                    return;
                }
                
                //Resize image if needed
                if (npLicense.pLicense.g_Thermoscreen)
                {
                    if (rawWidth == 1280 & rawHeight == 960)
                    {   
                        //No reasizing required
                        MIL.MbufClone(p_milRawGrab_Vid, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_COPY_SRC_DATA, ref sourceBuf);
                    }
                    else
                    {
                        // The scale factors map the raw frame onto the fixed 1280x960 target. For
                        // example, 640x480 gives 2.0 and 2.0 (the equal case), while 1920x1080
                        // gives about 0.667 and 0.889.
                        xScale = (double)1280 / rawWidth;
                        yScale = (double)960 / rawHeight;

                        if (rawBandType == 1) //Monochrome
                        {
                            MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, 1280, 960, rawBandSize, MIL.M_IMAGE + MIL.M_PROC, ref sourceBuf);
                        }
                        else 
                        {
                            MIL.MbufAllocColor(nuMil.uMil.g_milSystem, rawBandType, 1280, 960, rawBandSize, MIL.M_IMAGE + MIL.M_PROC, ref sourceBuf);
                        }

                        // Equal factors mean the aspect ratio already matches. A single
                        // interpolated resize with factors of -1, which MIL treats as filling the
                        // destination, scales straight into the 1280x960 buffer.
                        if (xScale == yScale)
                        {
                            //Monochrome and color cameras with square pixels
                            MIL.MimResize(p_milRawGrab_Vid, sourceBuf, -1, -1, MIL.M_INTERPOLATE);
                        }
                        else //Color cameras with non-square pixels                            
                        {
                            // For a mismatched aspect ratio, the frame is first scaled by the X
                            // factor alone into a buffer with the raw band count and depth, keeping
                            // the aspect ratio with a width of exactly 1280 and a height of xScale *
                            // rawHeight.
                            MIL.MbufAllocColor(nuMil.uMil.g_milSystem, rawBandType, 1280, (int)(xScale * rawHeight), rawBandSize, MIL.M_IMAGE + MIL.M_PROC, ref resizeBuf);

                            // An xScale of 1 means the raw width is already 1280, so a plain band
                            // copy replaces the resize.
                            if (xScale == 1)
                            {
                                MIL.MbufCopyColor2d(p_milRawGrab_Vid, resizeBuf, MIL.M_ALL_BANDS, 0, 0, MIL.M_ALL_BANDS, 0, 0, 1280, (int)(xScale * rawHeight));
                            }
                            else
                            {
                                MIL.MimResize(p_milRawGrab_Vid, resizeBuf, -1, -1, MIL.M_INTERPOLATE);
                            }
                            
                            // If the scaled height exceeds 960, the middle 960 rows are kept. A
                            // 640x600 frame gives xScale 2 and yScale 1.6, a 1280x1200
                            // intermediate and a yOffset of (1200-960)/2 = 120, so rows 120 to
                            // 1079 are copied.
                            if (xScale > yScale)
                            {
                                yOffset = (int)((xScale * rawHeight - 960)/2);                                
                                MIL.MbufCopyColor2d(resizeBuf, sourceBuf, MIL.M_ALL_BANDS, 0, yOffset, MIL.M_ALL_BANDS, 0, 0, 1280, 960);
                            }
                            else
                            {
                                // Otherwise the scaled image is shorter than 960 rows. The target
                                // is cleared to 0 and the image is copied to the top, so 1920x1080
                                // becomes 1280x720 with rows 720 to 959 left black.
                                MIL.MbufClear(sourceBuf, 0);
                                MIL.MbufCopyColor2d(resizeBuf, sourceBuf, MIL.M_ALL_BANDS, 0, 0, MIL.M_ALL_BANDS, 0, 0, 1280, (int)(xScale * rawHeight));
                            }
                        }
                    }
                }
                else
                {
                    MIL.MbufClone(p_milRawGrab_Vid, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_COPY_SRC_DATA, ref sourceBuf);
                }

                //Flip image if required
                if (npVidSettings.pVidSettings.g_FlipHoriz)
                {
                    // The flips run in place after resizing, so they apply to the prepared image
                    // rather than to the raw grab.
                    MIL.MimFlip(sourceBuf, sourceBuf, MIL.M_FLIP_HORIZONTAL, MIL.M_DEFAULT);
                }
                if (npVidSettings.pVidSettings.g_FlipVert)
                {
                    MIL.MimFlip(sourceBuf, sourceBuf, MIL.M_FLIP_VERTICAL, MIL.M_DEFAULT);
                }

                // The capture time is stamped just before the copy into the display image, and
                // g_ImageExists_Vid is set only after that copy.
                g_DateCaptured_Vid = DateTime.Now;
                MIL.MbufCopy(sourceBuf, npVidUi.pVidUi.g_milDispImage);
                g_ImageExists_Vid = true;

                if (npLicense.pLicense.g_Thermoscreen)
                {
                    // The overlay graphics are cleared for every frame. Blobs are drawn only while
                    // a capture is running, by the automatic or the manual routine depending on
                    // g_Autoscreen.
                    MIL.MgraClear(MIL.M_DEFAULT, npVidUi.pVidUi.g_glGraphics);
                    if (nuImage.uImage.g_Capturing)
                    {
                        if (npTsSetup.pTsSetup.g_Autoscreen)
                        {
                            npVidUi.pVidUi.DrawAutoViolBlob();
                        }
                        else
                        {
                            npVidUi.pVidUi.DrawManualViolBlobs();
                        }
                    }

                    // Switching the overlay off and then on again in turn is kept as is; the order
                    // of the two calls decides the final overlay state.
                    MIL.MdispControl(npVidUi.pVidUi.g_milDisplay, MIL.M_OVERLAY_SHOW, MIL.M_DISABLE);
                    MIL.MdispControl(npVidUi.pVidUi.g_milDisplay, MIL.M_OVERLAY_SHOW, MIL.M_ENABLE);
                }
                              

                p_FrameBeingProcessed_Vid = false;
                return;
            }
            catch (Exception e)
            {
                // On any failure the frame is dropped silently, after the guard is cleared so that
                // later frames are still processed.
                p_FrameBeingProcessed_Vid = false;
                return;
            }
            finally
            {
                if (resizeBuf != MIL.M_NULL)
                {
                    MIL.MbufFree(resizeBuf);
                }
                if (sourceBuf != MIL.M_NULL)
                {
                    MIL.MbufFree(sourceBuf);
                }
            }
        }
               
        /// <summary>
        /// Fills the hook data with the current digitizer and raw grab buffer before the start
        /// check. It then starts asynchronous processing over the whole grab buffer list, passing
        /// the pointer of the user-data handle that the hook receives as hookDataPtr_.
        /// </summary>
        public static void StartGrab_Pem()
        {
            try
            {
                p_UserHookData_Pem.milDigitizer = g_milDigitizer_Pem;
                p_UserHookData_Pem.milRawImage = p_milRawGrab_Pem;

                if (IsCameraPresent_Pem() && !IsGrabbing_Pem())
                {
                    // The capturing flag and the capture type are set before the start so that
                    // frames are treated as Pem captures. If the digitizer is not grabbing
                    // afterwards, g_Capturing is reset.
                    nuImage.uImage.g_Capturing = true;
                    nuImage.uImage.g_CaptureType = nuImage.uImage.E_CaptureType.pem;

                    MIL.MdigProcess(g_milDigitizer_Pem, p_milGrabBufferList_Pem, p_milGrabBufferList_Pem.Length,
                        MIL.M_START, MIL.M_ASYNCHRONOUS, p_ProcessingFunctionPtr_Pem, GCHandle.ToIntPtr(p_hUserData_Pem));

                    if (!IsGrabbing_Pem())
                    {
                        nuImage.uImage.g_Capturing = false;
                    }
                }
            }
            catch (Exception e)
            {
                nuUtility.uUtility.ShowErrorMessage("An error occurred while starting image capture.", "\r\n\n" + e.Message, "Start Photon Emission Camera Capture", true);
            }
        }
        public static void StopGrab_Pem(bool stopCam_)
        {     
            try
            {                
                // g_Capturing is cleared right away in both cases. With stopCam_ false, the
                // digitizer itself is left running.
                nuImage.uImage.g_Capturing = false;

                if (stopCam_)
                {
                    // The stop runs on its own thread, which is started and joined from a
                    // thread-pool work item, so the caller returns without waiting for MdigProcess
                    // to stop.
                    System.Threading.Thread oStopProc = new System.Threading.Thread(new System.Threading.ThreadStart(stopProcess_Pem));
                    System.Threading.ThreadPool.QueueUserWorkItem(delegate
                    {
                        oStopProc.Start();
                        oStopProc.Join();
                    });
                }
            }
            catch (Exception e)
            {
                nuUtility.uUtility.ShowErrorMessage("An error occurred while trying to stop image acquisition.", "\r\n\n" + e.Message, "Stop Capturing Photon Emission Images", true);
            }
        }
        private static void stopProcess_Pem()
        {            
            try
            {
                // Both guards are reset before stopping, so a flag left set by an interrupted hook
                // or frame cannot block the next start.
                p_GrabBeingProcessed_Pem = false;
                p_FrameBeingProcessed_Pem = false;

                MIL.MdigProcess(g_milDigitizer_Pem, p_milGrabBufferList_Pem, p_milGrabBufferList_Pem.Length,
                            MIL.M_STOP, MIL.M_DEFAULT, p_ProcessingFunctionPtr_Pem, GCHandle.ToIntPtr(p_hUserData_Pem));

                // ProcessCapturingStopped works on the UI, so from this worker thread it is queued
                // on uMain.VUi with BeginInvoke instead of being called directly.
                if (uMain.VUi.InvokeRequired)
                {
                    uMain.VUi.BeginInvoke(new Action(() => nuImage.uImage.ProcessCapturingStopped()));
                }
                else
                {
                    nuImage.uImage.ProcessCapturingStopped();
                }
            }
            catch (Exception e)
            {
                nuUtility.uUtility.ShowErrorMessage("An error occurred while stopping image acquisition.", "\r\n\n" + e.Message, "Stop Capturing Images", true);
            }
        }       
        /// <summary>
        /// MdigProcess calls this for each grabbed buffer. It returns 0 on every path and skips the
        /// work if a previous hook call has not finished or grabbing has stopped.
        /// </summary>
        private static MIL_INT imageGrabbed_GrabThread_Pem(MIL_INT hookType_, MIL_ID hookId_, IntPtr hookDataPtr_)
        {            
            MIL_ID MilGrabBuffer = MIL.M_NULL;

            try
            {
                if (p_GrabBeingProcessed_Pem) return 0;
                p_GrabBeingProcessed_Pem = true;

                if (IsGrabbing_Pem())
                {                    
                    IntPtr ptrZero = IntPtr.Zero;
                    // A zero pointer means no user data was attached, so nothing is copied.
                    if (!ptrZero.Equals(hookDataPtr_))
                    {
                        GCHandle IncomingHandle = GCHandle.FromIntPtr(hookDataPtr_);
                        hookDataStruct UserData = IncomingHandle.Target as hookDataStruct;

                        // M_MODIFIED_BUFFER + M_BUFFER_ID returns the buffer that was just filled.
                        // It is copied out at once, so processing works on its own copy rather
                        // than on a buffer in the grab list.
                        MIL.MdigGetHookInfo(hookId_, MIL.M_MODIFIED_BUFFER + MIL.M_BUFFER_ID, ref MilGrabBuffer);
                        MIL.MbufCopy(MilGrabBuffer, UserData.milRawImage);

                        if (IsGrabbing_Pem())
                        {
                            // Processing is handed to a task without waiting, so the hook returns
                            // quickly. The task's own guard drops the frame if the previous one is
                            // still being processed.
                            System.Threading.Tasks.Task processTask = System.Threading.Tasks.Task.Run(() => processFrame_Pem());
                            p_GrabBeingProcessed_Pem = false;
                            return 0;
                        }
                    }
                }
                p_GrabBeingProcessed_Pem = false;
                return 0;
            }
            catch (Exception e)
            {
                p_GrabBeingProcessed_Pem = false;
                return 0;
            }
        }

        /// <summary>
        /// Turns the raw Pem grab into the shared 16-bit process buffer and has the UI thread run
        /// ProcessImage on it.
        /// </summary>
        private static void processFrame_Pem()
        {
            MIL_INT rawWidth = 0;
            MIL_INT rawHeight = 0;
            MIL_INT rawBandType = 0;
            MIL_INT rawBandSize = 0;
            Int64 rawBandOffset = 0;            

            try
            {
                if (p_FrameBeingProcessed_Pem) return;
                p_FrameBeingProcessed_Pem = true;

                if (p_milRawGrab_Pem != MIL.M_NULL)
                {
                    MIL.MbufInquire(p_milRawGrab_Pem, MIL.M_SIZE_X, ref rawWidth);
                    MIL.MbufInquire(p_milRawGrab_Pem, MIL.M_SIZE_Y, ref rawHeight);
                    MIL.MbufInquire(p_milRawGrab_Pem, MIL.M_SIZE_BAND, ref rawBandType);
                    MIL.MbufInquire(p_milRawGrab_Pem, MIL.M_TYPE, ref rawBandSize);
                    MIL.MbufInquire(p_milRawGrab_Pem, MIL.M_BAND_OFFSET, ref rawBandOffset);
                }
                else
                {
                    p_FrameBeingProcessed_Pem = false;
                    return;
                }

                g_DateCaptured_Pem = DateTime.Now;
                g_ImageExists_Pem = true;

                MIL.MbufCopy(p_milRawGrab_Pem, nuImage.uImage.g_milProcessBufferU16);
                // Multiplying by 16 with saturation spreads the values over the 16-bit range. A
                // value of 4095 becomes 65520, and any result that would pass 65535 is clipped to
                // 65535.
                MIL.MimArith(nuImage.uImage.g_milProcessBufferU16, 16, nuImage.uImage.g_milProcessBufferU16, MIL.M_MULT_CONST + MIL.M_SATURATION);

                // The ready flag is set only after the buffer holds the scaled frame and before
                // ProcessImage is queued.
                nuImage.uImage.g_ProcessBufferReady = true;

                if (uMain.VUi.InvokeRequired)
                {
                    // ProcessImage is queued on the UI thread with BeginInvoke, so this task
                    // clears its guard without waiting for it.
                    uMain.VUi.BeginInvoke(new Action(() => nuImage.uImage.ProcessImage(nuImage.uImage.E_CaptureType.pem, true, true, true)));
                }
                else
                {
                    nuImage.uImage.ProcessImage(nuImage.uImage.E_CaptureType.pem, true, true, true);
                }

                p_FrameBeingProcessed_Pem = false;
            }
            catch (Exception e)
            {
                p_FrameBeingProcessed_Pem = false;
            }

        }

        /// <summary>
        /// Starts or stops video capture for the capture button. Each failed precondition (system
        /// error, camera missing, or the USB3 or GigE system not allocated) unchecks the button and
        /// returns.
        /// </summary>
        public static void Set_GeniGrabbing_Vid(bool grab_)
        {
            try
            {
                if (CheckForSystemError_Vid())
                {
                    npVidUi.pVidUi.g_Form.IbtnCapture_Checked = false;
                    return;
                }
                
                if (!IsCameraPresent_Vid())
                {
                    nuUtility.uUtility.ShowExclamMessage("There is a problem with the video camera and therefore images cannot be captured.", "\r\n\nPlease try again.", "Capture Video Images", true);
                    npVidUi.pVidUi.g_Form.IbtnCapture_Checked = false;
                    return;
                }
                
                if (npVidUi.pVidUi.g_GeniType == E_GeniType.Usb3)
                {
                    if (!g_SystemAllocated_USB3)
                    {
                        nuUtility.uUtility.ShowInfoMessage("A USB3 port was not detected and therefore images cannot be captured.", "Capture Video Images");
                        npVidUi.pVidUi.g_Form.IbtnCapture_Checked = false;
                        return;
                    }
                }
                else if (npVidUi.pVidUi.g_GeniType == E_GeniType.GigE)
                {
                    if (!g_SystemAllocated_GigE)
                    {
                        nuUtility.uUtility.ShowInfoMessage("A GigE port was not detected and therefore images cannot be captured.", "Capture Video Images");
                        npVidUi.pVidUi.g_Form.IbtnCapture_Checked = false;
                        return;
                    }
                }
                
                if (grab_)
                {
                    if (IsGrabbing_Vid() == false)
                    {
                        // g_GeniIndex must point inside g_DigitizerList_Vid; any other value means
                        // no camera is selected.
                        if (npVidUi.pVidUi.g_GeniIndex > -1 && npVidUi.pVidUi.g_GeniIndex < g_DigitizerList_Vid.Length)
                        {
                            if (!IsCameraPresent_Vid())
                            {
                                nuUtility.uUtility.ShowInfoMessage("The selected camera is no longer connected to the computer.", "Capture Video Images");
                                return;
                            }
                        }
                        else
                        {
                            nuUtility.uUtility.ShowInfoMessage("A video camera has not been selected.", "Capture Video Images");
                            return;
                        }

                        startGrab_Vid();

                        // The wait multiplies g_CommandDelay by 1000 to get milliseconds, so 0.1
                        // gives 100 ms before IsGrabbing_Vid is checked.
                        nuUtility.uUtility.DelayMs((int)(1000 * npVidSettings.pVidSettings.g_CommandDelay));

                        // The button is checked only once the digitizer reports grabbing, so a
                        // failed start leaves it unchecked.
                        if (IsGrabbing_Vid()) npVidUi.pVidUi.g_Form.IbtnCapture_Checked = true;
                    }
                }
                else
                {
                    // On stop, the button is unchecked before the grab is stopped, and then the
                    // same command delay is waited.
                    npVidUi.pVidUi.g_Form.IbtnCapture_Checked = false;
                    stopGrab_Vid();
                    nuUtility.uUtility.DelayMs((int)(1000 *npVidSettings.pVidSettings.g_CommandDelay));
                }             
            }            
            catch (Exception e)
            {

            }
        }
    }     
}
