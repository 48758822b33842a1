/*
 * Manages the shared Matrox MIL GenICam systems (USB3 Vision and GigE Vision) used by a video
 * camera and a photon emission camera, along with the video camera's digitizer. AllocateMilSystem
 * tries the requested vision system and falls back to a host system, so the shared system IDs may
 * hold a host system; later code checks the system type before hooking events or counting cameras.
 * System hooks on camera-presence changes marshal to the video form's thread. When a camera is
 * lost they stop its grab or capture and post a timestamped message. GetMilDigitizerList_Vid must
 * fill g_DigitizerList_Vid before populateCameraIndex_Invoked_Vid or AllocMilDigitizer_Vid run,
 * because both read that list rather than querying MIL themselves. Which system each step uses is
 * taken from pVidUi.g_GeniType or pPemGeni.g_GeniType.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;

using Matrox.MatroxImagingLibrary;

using Ixromex.nuImage;
using Ixromex.nuMil;
using Ixromex.nuUtility;
using Ixromex.npException;
using Ixromex.npLicense;
using Ixromex.npMsgGeni;
using Ixromex.npPemGeni;
using Ixromex.npPemUi;
using Ixromex.npVidGeni;
using Ixromex.npVidUi;

namespace Ixromex.nuGenicam
{
    static partial class uGenicam
    {
        // --------------------------------------------
        // USB3 Vision system allocated successfully...
        // --------------------------------------------
        public static bool g_SystemAllocated_USB3 = false;
        // --------------------------------------------
        // GigE Vision system allocated successfully...
        // --------------------------------------------
        public static bool g_SystemAllocated_GigE = false;
        // --------------------------------------------------
        // MIL USB3 Vision system allocated to host computer.
        // --------------------------------------------------
        public static MIL_ID g_milSystem_Usb3 = MIL.M_NULL;
        // -------------------------------------------------
        // MIL GigE Vision system allocated to host computer.
        // -------------------------------------------------
        public static MIL_ID g_milSystem_GigE = MIL.M_NULL;


        // -------------------------------------
        // Video camera digitizer allocated...
        // -------------------------------------
        public static MIL_ID g_milDigitizer_Vid = MIL.M_NULL;
        // ---------------------------
        // Camera index list...
        // ---------------------------
        public static string[] g_DigitizerList_Vid = null;
        // ---------------
        // Captured time.
        // ---------------
        public static DateTime g_DateCaptured_Vid;
        // ------------
        // Image exists
        // ------------
        public static bool g_ImageExists_Vid = false;
        // ---------------------
        // BalanceWhiteAuto lists
        // ---------------------
        public static System.Text.StringBuilder[] g_BalanceWhiteAutoEnumList_Vid = null;
        // ------------------
        // GainSelector lists
        // ------------------
        public static System.Text.StringBuilder[] g_GainSelectorEnumList_Vid = null;
        // -------------
        // GainAuto lists
        // -------------
        public static System.Text.StringBuilder[] g_GainAutoEnumList_Vid = null;
        // -------------------
        // PixelFormat lists
        // -------------------
        public static System.Text.StringBuilder[] g_PixelFormatEnumList_Vid = null;
        // -------------------
        // VideoMode lists
        // -------------------
        public static System.Text.StringBuilder[] g_VideoModeEnumList_Vid = null;
        // ----------------
        // AcqMode lists
        // ----------------
        public static System.Text.StringBuilder[] g_AcqModeEnumList_Vid = null;
        // -------------------------
        // AcqFrameRateAuto lists
        // -------------------------
        public static System.Text.StringBuilder[] g_AcqFrameRateAutoEnumList_Vid = null;
        // ---------------------------
        // ExposureMode lists
        // ---------------------------
        public static System.Text.StringBuilder[] g_ExposureModeEnumList_Vid = null;
        // -------------------------
        // ExposureAuto lists
        // -------------------------
        public static System.Text.StringBuilder[] g_ExposureAutoEnumList_Vid = null;
        // ----------------------------------
        // ExpCompensationAuto lists
        // ----------------------------------
        public static System.Text.StringBuilder[] g_ExpCompensationAutoEnumList_Vid = null;
        // --------------------
        // UserSetSelector lists
        // --------------------
        public static System.Text.StringBuilder[] g_UserSetSelectorEnumList_Vid = null;
        // ---------------------
        // UserSetDefault lists
        // ---------------------
        public static System.Text.StringBuilder[] g_UserSetDefaultEnumList_Vid = null;
        // ------------------------------------


        // --------------------------------------
        // Photon emission camera digitizer allocated...
        // --------------------------------------
        public static MIL_ID g_milDigitizer_Pem = MIL.M_NULL;
        // ---------------------------
        // Camera index list...
        // ---------------------------
        public static string[] g_DigitizerList_Pem = null;
        // ---------------
        // Captured time.
        // ---------------
        public static DateTime g_DateCaptured_Pem;
        // ------------
        // Image exists
        // ------------
        public static bool g_ImageExists_Pem = false;
        // ------------------
        // GainSelector lists
        // ------------------
        public static System.Text.StringBuilder[] g_GainSelectorEnumList_Pem = null;
        // -------------
        // GainAuto lists
        // -------------
        public static System.Text.StringBuilder[] g_GainAutoEnumList_Pem = null;
        // -------------------
        // PixelFormat lists
        // -------------------
        public static System.Text.StringBuilder[] g_PixelFormatEnumList_Pem = null;
        // ----------------
        // AcqMode lists
        // ----------------
        public static System.Text.StringBuilder[] g_AcqModeEnumList_Pem = null;
        // ---------------------------
        // ExposureMode lists
        // ---------------------------
        public static System.Text.StringBuilder[] g_ExposureModeEnumList_Pem = null;
        // -------------------------
        // ExposureAuto lists
        // -------------------------
        public static System.Text.StringBuilder[] g_ExposureAutoEnumList_Pem = null;
        // --------------------
        // UserSetSelector lists
        // --------------------
        public static System.Text.StringBuilder[] g_UserSetSelectorEnumList_Pem = null;
        // ---------------------
        // UserSetDefault lists
        // ---------------------
        public static System.Text.StringBuilder[] g_UserSetDefaultEnumList_Pem = null;
        // ------------------------------------






        // -----------------------------------------------
        // MIL USB3 Vision system camera present delegate.
        // -----------------------------------------------
        private static MIL_SYS_HOOK_FUNCTION_PTR p_CameraPresentDelegateSys_Usb3 = null;
        // ----------------------------------------------
        // MIL GigE Vision system camera present delegate.
        // ----------------------------------------------
        private static MIL_SYS_HOOK_FUNCTION_PTR p_CameraPresentDelegateSys_GigE = null;
        // ------------------------------------
        // Grab channel.
        private static MIL_ID p_milRawGrab_Vid = MIL.M_NULL;
        // ------------------------------------
        // List of grab buffers
        private static MIL_ID[] p_milGrabBufferList_Vid = null;
        // ------------------------------------------------
        // Number of processed frames
        private static MIL_INT p_ProcessFrameCount_Vid = 0;
        // ------------------------------------------------
        // User data structure.
        private static hookDataStruct p_UserHookData_Vid = new hookDataStruct();
        // --------------------------
        // GrabBeingProcessed flag...
        // --------------------------
        private static bool p_GrabBeingProcessed_Vid = false;
        // ------------------------------
        // FrameBeingProcessed flag...
        // ------------------------------
        private static bool p_FrameBeingProcessed_Vid = false;
        // -------------------------
        // Handle to user data object
        // -------------------------
        private static GCHandle p_hUserData_Vid;
        // ---------------------------
        // Processing function pointer
        // ---------------------------
        private static MIL_DIG_HOOK_FUNCTION_PTR p_ProcessingFunctionPtr_Vid =
            new MIL_DIG_HOOK_FUNCTION_PTR(imageGrabbed_GrabThread_Vid);






        /// <summary>
        /// Grab channel ID for the photon emission camera, the counterpart of p_milRawGrab_Vid;
        /// M_NULL means none allocated.
        /// </summary>
        private static MIL_ID p_milRawGrab_Pem = MIL.M_NULL;
        /// <summary>
        /// Grab buffer IDs for the photon emission camera; null until buffers are allocated.
        /// </summary>
        private static MIL_ID[] p_milGrabBufferList_Pem = null;
        /// <summary>
        /// Count of photon emission frames handled by the grab hook.
        /// </summary>
        private static MIL_INT p_ProcessFrameCount_Pem = 0;
        /// <summary>
        /// Hook data for the photon emission grab callback, kept as a static field so it outlives
        /// any single call.
        /// </summary>
        private static hookDataStruct p_UserHookData_Pem = new hookDataStruct();
        /// <summary>
        /// Set while a photon emission grab is in progress, mirroring p_GrabBeingProcessed_Vid.
        /// </summary>
        private static bool p_GrabBeingProcessed_Pem = false;
        /// <summary>
        /// Set while a single photon emission frame is being handled, mirroring
        /// p_FrameBeingProcessed_Vid.
        /// </summary>
        private static bool p_FrameBeingProcessed_Pem = false;
        // -------------------------
        // Handle to user data object
        // -------------------------
        private static GCHandle p_hUserData_Pem;
        // ---------------------------
        // Processing function pointer
        // ---------------------------
        private static MIL_DIG_HOOK_FUNCTION_PTR p_ProcessingFunctionPtr_Pem =
            new MIL_DIG_HOOK_FUNCTION_PTR(imageGrabbed_GrabThread_Pem);



        /// <summary>
        /// Value compared with Exception.HResult after MdigAlloc throws; a match is read as "camera
        /// already in use", and other failures are handled differently by each caller.
        /// </summary>
        private const long CAMERA_BUSY_HRESULT = -2146233088L;


        // ---------------------------------
        /// <summary>
        /// Allocate MIL system. 
        /// </summary>
        // ---------------------------------
        public static void AllocateMilSystem(
            E_GeniType geniType_, ref MIL_ID milSystem_)
        {
            // The outer try sends anything the inner handlers let through to
            // pException.ProcessException, so this method never throws to its caller.
            try
            {
                // -----------------------------
                // Set MIL Host system allocation
                // -----------------------------
                try
                {
                    // Only Usb3 and GigE choose a vision driver. Any other geniType_ leaves
                    // milSystem_ untouched, so a caller that passed M_NULL falls straight through
                    // to the host-system fallback below.
                    switch (geniType_)
                    {
                        // ------------------
                        case E_GeniType.Usb3:
                            // ------------------
                            try
                            {
                                // -------------------------
                                uMil.g_IgnoreMilSysAllocErrors = true;

                                // Search for a USB camera and allocate using it as the system
                                MIL.MsysAlloc(MIL.M_DEFAULT,
                                    "M_SYSTEM_USB3_VISION", MIL.M_DEFAULT, MIL.M_DEFAULT,
                                    ref milSystem_);

                                // The flag is set only after MsysAlloc returns without throwing,
                                // so the flag and a non-null milSystem_ agree for a real USB3
                                // system.
                                g_SystemAllocated_USB3 = true;

                            }
                            catch (Exception V2)
                            {
                                // -----------------
                                uUtility.ShowErrorMessage(
                                    "A USB3 Vision system could not be allocated.",
                                    "Make sure the Matrox USB3 Vision drivers are installed properly.",
                                    "Allocate Matrox USB3 Vision System");
                                // -----------------
                            }
                            finally
                            {
                                // The finally block clears the ignore flag on both the success and
                                // the exception path, so the relaxed error handling covers only
                                // this one MsysAlloc call.
                                uMil.g_IgnoreMilSysAllocErrors = false;
                            }

                            // A USB3 failure has already been reported, and milSystem_ stays as
                            // passed in; if that was M_NULL, the host fallback below runs.
                            break;
                        // --------------------
                        // --------------------

                        // ------------------
                        case E_GeniType.GigE:
                            // -----------------
                            try
                            {
                                // -------------------------
                                uMil.g_IgnoreMilSysAllocErrors = true;

                                // Search for a GigE camera and allocate using it as the system
                                MIL.MsysAlloc(MIL.M_DEFAULT,
                                    "M_SYSTEM_GIGE_VISION", MIL.M_DEFAULT, MIL.M_DEFAULT,
                                    ref milSystem_);

                                // Set only when the GigE allocation succeeds;
                                // g_SystemAllocated_GigE is what populateCameraIndex_Invoked_Vid
                                // checks before listing GigE cameras.
                                g_SystemAllocated_GigE = true;

                            }
                            catch (Exception V2)
                            {
                                // A GigE failure is reported only when the photon emission licence
                                // is on and that camera is configured for GigE. In every other
                                // case the failure is silent and the host fallback may still take
                                // over.
                                if (pLicense.g_Pem &&
                                    pPemGeni.g_GeniType == E_GeniType.GigE)
                                {
                                    // -----------------
                                    uUtility.ShowErrorMessage(
                                        "A GigE Vision system could not be allocated.",
                                        "Make sure the Matrox GigE Vision drivers are installed properly.",
                                        "Allocate Matrox GigE Vision System");
                                    // -----------------
                                }
                            }
                            finally
                            {
                                // As in the USB3 case, the ignore flag is cleared on every path
                                // out of the allocation.
                                uMil.g_IgnoreMilSysAllocErrors = false;
                            }

                            // After the break, control reaches the M_NULL check below, which
                            // decides whether a host system is needed.
                            break;
                            // ------------
                            // ------------
                    }
                }
                catch (Exception)
                {
                    // Both cases catch their own exceptions, so this handler covers only errors
                    // raised outside those inner try blocks. It resets the flag for the requested
                    // type so the flag cannot claim a system that was not obtained.
                    if (geniType_ == E_GeniType.Usb3)
                    {
                        // Marks USB3 as unavailable so that populateCameraIndex_Invoked_Vid clears
                        // the camera combo instead of listing.
                        g_SystemAllocated_USB3 = false;
                    }
                    else if (geniType_ == E_GeniType.GigE)
                    {
                        // Marks GigE as unavailable, with the same effect for GigE listing.
                        g_SystemAllocated_GigE = false;
                    }
                }
                // ------------------
                // ------------------


                // ------------------
                // Set Host system...
                // ------------------
                if (milSystem_ == MIL.M_NULL)
                {
                    // -----------------
                    try
                    {
                        // Fallback: when no vision system was obtained, milSystem_ receives a host
                        // system instead. This is why getSystemType is checked later, and why a
                        // host-type system yields zero cameras in GetMilDigitizerList_Vid.
                        MIL.MsysAlloc(MIL.M_DEFAULT, "M_SYSTEM_HOST",
                            MIL.M_DEFAULT, MIL.M_DEFAULT, ref milSystem_);
                    }
                    catch (Exception V2)
                    {
                        // The raw MIL message is shown first, then logged through the shared
                        // exception processor, then followed by installation guidance.
                        uUtility.ShowInfoMessage(V2.Message, "allocate uGenicam M_SYSTEM_HOST");
                        // Routes the exception to the shared exception processor in addition to
                        // the message boxes.
                        pException.ProcessException(V2);

                        // The second argument starts with a blank line, so the guidance appears
                        // below the title text in the dialog.
                        uUtility.ShowErrorMessage(
                            "There was a problem setting the Host system.",
                            "\r\n\n" +
                            "Please make sure the Matrox image processing software is installed properly.",
                            "Set MIL Host System");
                    }
                    // -----------------
                    // -----------------
                }
                // ------------------
                // ------------------
            }
            catch (Exception V2)
            {
                // Catch-all for the whole allocation sequence; the caller gets no indication other
                // than milSystem_ possibly still being M_NULL.
                pException.ProcessException(V2);
            }
        }
        // -----------------------------
        // -----------------------------



        // ---------------------------------
        /// <summary>
        /// Free MIL system.
        /// </summary>
        // ---------------------------------
        public static void FreeMilSystem(ref MIL_ID milSystem_)
        {
            // Frees the system only when one is held, then writes M_NULL back through the ref
            // parameter, so calling this twice in a row is harmless.
            try
            {
                // -----------------
                if (milSystem_ != MIL.M_NULL)
                {
                    // --------------------------
                    MIL.MsysFree(milSystem_);
                    // --------------------------
                    milSystem_ = MIL.M_NULL;
                }
                // -----------------
            }
            catch (Exception V2)
            {
                // If MsysFree throws, the reset above is skipped and milSystem_ keeps its old ID.
                pException.ProcessException(V2);
            }
        }
        // -----------------------------
        // -----------------------------



        // ---------------------------------------------
        /// <summary>
        /// Get the type of Mil system.
        /// </summary>
        // ---------------------------------------------
        private static MIL_INT getSystemType(MIL_ID milSystem_)
        {
            // Starts at 0 so a failed inquiry returns a value that callers compare against
            // specific MIL system-type constants.
            MIL_INT RetValue = 0;

            // M_SYSTEM_TYPE tells a real USB3 or GigE Vision system apart from the host system
            // that AllocateMilSystem may have used as a fallback.
            try
            {
                // ----------------------------
                RetValue = MIL.MsysInquire(
                    milSystem_,
                    MIL.M_SYSTEM_TYPE,
                    MIL.M_NULL);
                // ----------------------------

                return RetValue;
            }
            catch (Exception V2)
            {
                // The error is shown to the user, and the 0 below lets callers continue without a
                // type match.
                uUtility.ShowErrorMessage(
                    "An error occurred while reading the system type.", "",
                    "Inquire System Type");

                // With 0 returned, the hook methods skip hooking; GetMilDigitizerList_Vid goes on
                // to count digitizers unless 0 equals the host-type constant.
                return 0;
            }
        }
        // ------------------------
        // ------------------------


        // -----------------------------------------
        /// <summary>
        /// Get the number of digitizers on the system.
        /// </summary>
        // -----------------------------------------
        public static MIL_INT GetNumMilDigitizers(MIL_ID milSystem_)
        {
            // Defaults to 0 so a failed inquiry reads as "no cameras connected".
            MIL_INT RetValue = 0;

            // M_DIGITIZER_NUM gives the number of digitizer devices the system exposes;
            // GetMilDigitizerList_Vid uses it as the upper bound of its probe loop.
            try
            {
                // ----------------------------
                RetValue = MIL.MsysInquire(
                    milSystem_,
                    MIL.M_DIGITIZER_NUM,
                    MIL.M_NULL);
                // ----------------------------
            }
            catch (Exception V2)
            {
                // The message is shown, and 0 is still returned below, so callers treat the
                // failure the same as having no cameras.
                uUtility.ShowErrorMessage(
                    "An error occurred while counting the number of cameras connected to the computer.", "",
                    "Count Connected Cameras");
            }

            // Reached on both the success and the failure path.
            return RetValue;
        }
        // -------------------------
        // -------------------------



        // -----------------------------------------
        // -----------------------------------------
        public static bool CheckForSystemError_Vid()
        {
            // The count filled in here is never read; the inquiry serves only as a probe of
            // whether the video camera's system still responds.
            MIL_INT DigitizerNum = 0;
            // ----------------------------------
            try
            {
                // Picks the system from the video camera's configured type. If the type is neither
                // Usb3 nor GigE, no probe runs and the method reports no error.
                if (pVidUi.g_GeniType == E_GeniType.Usb3)
                {
                    // Throws when the USB3 system has stopped responding, which sends control to
                    // the catch below.
                    MIL.MsysInquire(g_milSystem_Usb3,
                        MIL.M_DIGITIZER_NUM, ref DigitizerNum);
                }
                else if (pVidUi.g_GeniType == E_GeniType.GigE)
                {
                    // Same probe on the GigE system.
                    MIL.MsysInquire(g_milSystem_GigE,
                        MIL.M_DIGITIZER_NUM, ref DigitizerNum);
                }

                // False means the probe did not throw, so no system error is reported.
                return false;
            }
            catch (Exception V2)
            {
                // Shows the recovery advice before returning.
                displaySystemErrorMsg_Vid();

                // True tells the caller the video camera system is in an error state.
                return true;
            }
        }
        // -------------
        // -------------

        // ---------------------------------------
        // ---------------------------------------
        public static void displaySystemErrorMsg_Vid()
        {
            // The same dialog is reused by AllocMilDigitizer_Vid when the camera is busy.
            uUtility.ShowExclamMessage(
                "An error occurred while checking the video camera system.\r\n\n",
                "1) Disable Windows sleep mode as this problem may be triggered when waking from sleep mode.\r\n" +
                "2) Camera power may need to be cycled to reestablish camera communication.\r\n" +
                "3) Ixromex may need to be shut down and restarted to reestablish camera communication.",
                "Check Video Camera System Error Status");
        }

        // -----------------------------------------
        // -----------------------------------------
        public static bool CheckForSystemError_Pem()
        {
            // Photon emission counterpart of CheckForSystemError_Vid; the count is discarded here
            // as well.
            MIL_INT DigitizerNum = 0;
            // ----------------------------------
            try
            {
                // The system is chosen by the photon emission camera's own type, which can differ
                // from the video camera's.
                if (pPemGeni.g_GeniType == E_GeniType.Usb3)
                {
                    // A throw here means the USB3 system no longer answers, and control goes to
                    // the catch below.
                    MIL.MsysInquire(g_milSystem_Usb3,
                        MIL.M_DIGITIZER_NUM, ref DigitizerNum);
                }
                else if (pPemGeni.g_GeniType == E_GeniType.GigE)
                {
                    // Same probe on the GigE system.
                    MIL.MsysInquire(g_milSystem_GigE,
                        MIL.M_DIGITIZER_NUM, ref DigitizerNum);
                }

                // No exception, so no error is reported.
                return false;
            }
            catch (Exception V2)
            {
                // Shows the photon emission recovery advice.
                displaySystemErrorMsg_Pem();

                // True signals an error to the caller.
                return true;
            }
        }
        // -------------
        // -------------

        // ---------------------------------------
        // ---------------------------------------
        public static void displaySystemErrorMsg_Pem()
        {
            // Same three recovery steps as the video message, titled for the photon emission
            // camera.
            uUtility.ShowExclamMessage(
                "An error occurred while checking the photon emission camera system.\r\n\n",
                "1) Disable Windows sleep mode as this problem may be triggered when waking from sleep mode.\r\n" +
                "2) Camera power may need to be cycled to reestablish camera communication.\r\n" +
                "3) Ixromex may need to be shut down and restarted to reestablish camera communication.",
                "Check Photon Emission Camera System Error Status");
        }



        // ---------------------------------
        /// <summary>
        /// Hook to system events.
        /// </summary>
        // ---------------------------------
        public static void HookSystemEvents_Usb3()
        {
            // Holds the inquired system type; it stays 0 if getSystemType fails.
            MIL_INT SystemType = 0;
            // ---------------------
            try
            {
                // g_milSystem_Usb3 may actually be the host fallback, so its type is checked
                // before hooking.
                SystemType = getSystemType(g_milSystem_Usb3);

                // Hooks only a genuine USB3 Vision system; the host system has no camera-presence
                // event to hook.
                if (SystemType == MIL.M_SYSTEM_USB3_VISION_TYPE)
                {
                    // -----------------------------
                    p_CameraPresentDelegateSys_Usb3 =
                            // ------------------
                            new MIL_SYS_HOOK_FUNCTION_PTR(cameraPresentChangedSys_Usb3);
                    // ------------------

                    // ---------------
                    MIL.MsysHookFunction(
                            g_milSystem_Usb3,
                            MIL.M_SYSTEM_CAMERA_PRESENCE_CHANGE,
                            p_CameraPresentDelegateSys_Usb3,
                            MIL.M_NULL);
                    // ---------------
                }
            }
            catch (Exception V2)
            {
                // Any hooking failure is only logged, so camera-loss detection is then absent for
                // USB3.
                pException.ProcessException(V2);
            }
        }
        // -------------------------
        // -------------------------




        // ---------------------------------
        /// <summary>
        /// Unhook to system events.
        /// </summary>
        // ---------------------------------
        public static void UnhookSystemEvents_Usb3()
        {
            // Unhooking passes the same delegate instance that was registered, which the static
            // field keeps available.
            try
            {
                // The null check skips unhooking when HookSystemEvents_Usb3 never hooked, for
                // example on a host system. Clearing the field afterwards makes repeated calls
                // no-ops.
                if (p_CameraPresentDelegateSys_Usb3 != null)
                {
                    // -------------------------
                    MIL.MsysHookFunction(
                        g_milSystem_Usb3,
                        MIL.M_SYSTEM_CAMERA_PRESENCE_CHANGE + MIL.M_UNHOOK,
                        p_CameraPresentDelegateSys_Usb3,
                        MIL.M_NULL);
                    // ---------------

                    // ---------------
                    p_CameraPresentDelegateSys_Usb3 = null;
                    // ---------------
                }
            }
            catch (Exception V2)
            {
                // If the unhook throws, the field is not cleared, so a later call will try again.
                pException.ProcessException(V2);
            }
        }
        // -------------------------
        // -------------------------



        // ---------------------------------------
        /// <summary>
        /// Function triggered on a system event. 
        /// </summary>
        /// <param name="hookType_">Triggering hook type.</param>
        /// <param name="eventId_">Triggering MIL ID.</param>
        /// <param name="UserDataPtr">Triggering user data ptr.</param>
        /// <returns>Success.</returns>
        // ---------------------------------------
        private static MIL_INT cameraPresentChangedSys_Usb3(
            MIL_INT hookType_, MIL_ID eventId_, IntPtr UserDataPtr)
        {
            // MIL invokes this from its own thread. The static delegate field keeps the managed
            // delegate alive for as long as native code holds the function pointer.
            try
            {
                // When the video form is not loaded, the event is dropped completely. This
                // includes the photon emission check, because cameraPresentChanged_Usb3 handles
                // both cameras.
                if (pVidUi.g_FLoaded)
                {
                    // Invoke runs the handler on the form's UI thread and blocks this MIL thread
                    // until the handler returns.
                    if (pVidUi.g_Form.InvokeRequired)
                        pVidUi.g_Form.Invoke(
                            new cameraPresentChangedDelegate_Usb3(
                                cameraPresentChanged_Usb3));
                    else
                        cameraPresentChanged_Usb3();
                }

                // MIL hook functions return an MIL_INT; M_NULL is returned on every path.
                return MIL.M_NULL;
            }
            catch (Exception V2)
            {
                // Exceptions are logged and not passed back into MIL.
                pException.ProcessException(V2);
            }
            // Reached only after an exception has been handled.
            return MIL.M_NULL;
        }



        // ---------------------------------
        /// <summary>
        /// Watch for camera presence change event. 
        /// </summary>
        // ---------------------------------
        private static void cameraPresentChanged_Usb3()
        {
            // Both cameras can share the USB3 system, so each one is checked separately on the
            // same event. A presence change can be an arrival as well as a loss, and only a loss
            // leads to any action.
            try
            {
                // --------------------
                if (pVidUi.g_GeniType == E_GeniType.Usb3)
                {
                    // Acts only when the video camera is reported absent; a camera arriving
                    // produces no message here.
                    if (!IsCameraPresent_Vid())
                    {
                        // The grab is stopped before the message is posted, so no grab is left
                        // running on a camera that has gone.
                        if (IsGrabbing_Vid())
                            Set_GeniGrabbing_Vid(false);


                        // The time uses a 24-hour HH:mm:ss format, for example "Video camera
                        // connection lost 14:05:09".
                        pMsgGeni.AddMessageInvoke("Video camera connection lost " + DateTime.Now.ToString("HH:mm:ss"));
                    }
                }

                // --------------------
                if (pPemGeni.g_GeniType == E_GeniType.Usb3)
                {
                    // Independent of the video check, so a single USB3 event can report both
                    // cameras lost.
                    if (!IsCameraPresent_Pem())
                    {
                        // The photon emission camera is stopped with StopGrab_Pem(true); the GigE
                        // path instead ends the capture through uImage.
                        if (IsGrabbing_Pem())
                            StopGrab_Pem(true);


                        // Same timestamp format as the video message.
                        pMsgGeni.AddMessageInvoke("Photon emission camera connection lost " + DateTime.Now.ToString("HH:mm:ss"));
                    }
                }
            }
            catch (Exception V2)
            {
            }
        }
        // -------------------------
        // -------------------------
        // -------------------------




        // ---------------------------------
        /// <summary>
        /// Hook to system events.
        /// </summary>
        // ---------------------------------
        public static void HookSystemEvents_GigE()
        {
            // Holds the GigE system's type; it stays 0 when the inquiry fails.
            MIL_INT SystemType = 0;
            // ---------------------
            try
            {
                // g_milSystem_GigE may be the host fallback, so its type is checked first.
                SystemType = getSystemType(g_milSystem_GigE);

                // Hooks only a real GigE Vision system.
                if (SystemType == MIL.M_SYSTEM_GIGE_VISION_TYPE)
                {
                    // -----------------------------
                    p_CameraPresentDelegateSys_GigE =
                            // ------------------
                            new MIL_SYS_HOOK_FUNCTION_PTR(cameraPresentChangedSys_GigE);
                    // ------------------

                    // ---------------
                    MIL.MsysHookFunction(
                            g_milSystem_GigE,
                            MIL.M_SYSTEM_CAMERA_PRESENCE_CHANGE,
                            p_CameraPresentDelegateSys_GigE,
                            MIL.M_NULL);
                    // ---------------
                }
            }
            catch (Exception V2)
            {
                // A hooking failure is only logged, leaving GigE camera-loss detection inactive.
                pException.ProcessException(V2);
            }
        }
        // -------------------------
        // -------------------------




        // ---------------------------------
        /// <summary>
        /// Unhook to system events.
        /// </summary>
        // ---------------------------------
        public static void UnhookSystemEvents_GigE()
        {
            // Mirrors UnhookSystemEvents_Usb3, passing the registered delegate instance back to
            // MIL.
            try
            {
                // Skips unhooking when nothing was hooked; clearing the field afterwards makes
                // repeated calls no-ops.
                if (p_CameraPresentDelegateSys_GigE != null)
                {
                    // -------------------------
                    MIL.MsysHookFunction(
                        g_milSystem_GigE,
                        MIL.M_SYSTEM_CAMERA_PRESENCE_CHANGE + MIL.M_UNHOOK,
                        p_CameraPresentDelegateSys_GigE,
                        MIL.M_NULL);
                    // ---------------

                    // ---------------
                    p_CameraPresentDelegateSys_GigE = null;
                    // ---------------
                }
            }
            catch (Exception V2)
            {
                // On an exception the field stays set, so a later call retries the unhook.
                pException.ProcessException(V2);
            }
        }
        // -------------------------
        // -------------------------



        // ---------------------------------------
        /// <summary>
        /// Function triggered on a system event. 
        /// </summary>
        /// <param name="hookType_">Triggering hook type.</param>
        /// <param name="eventId_">Triggering MIL ID.</param>
        /// <param name="UserDataPtr">Triggering user data ptr.</param>
        /// <returns>Success.</returns>
        // ---------------------------------------
        private static MIL_INT cameraPresentChangedSys_GigE(
            MIL_INT hookType_, MIL_ID eventId_, IntPtr UserDataPtr)
        {
            // Runs on a MIL thread; the static delegate field keeps this callback reachable while
            // it is hooked.
            try
            {
                // Events are ignored while the video form is not loaded, for both cameras.
                if (pVidUi.g_FLoaded)
                {
                    // Invoke marshals synchronously to the video form's UI thread.
                    if (pVidUi.g_Form.InvokeRequired)
                        pVidUi.g_Form.Invoke(
                            new cameraPresentChangedDelegate_GigE(
                                cameraPresentChanged_GigE));
                    else
                        cameraPresentChanged_GigE();
                }

                // M_NULL is returned to MIL on every path.
                return MIL.M_NULL;
            }
            catch (Exception V2)
            {
                // Exceptions are logged so they do not propagate into MIL.
                pException.ProcessException(V2);
            }
            // Reached only after an exception.
            return MIL.M_NULL;
        }



        // ---------------------------------
        /// <summary>
        /// Watch for camera presence change event. 
        /// </summary>
        // ---------------------------------
        private static void cameraPresentChanged_GigE()
        {
            // Handles both cameras for the GigE system, each gated on its own configured type.
            try
            {
                // --------------------
                if (pVidUi.g_GeniType == E_GeniType.GigE)
                {
                    // Acts only when the video camera has gone; a camera reappearing needs no
                    // handling here.
                    if (!IsCameraPresent_Vid())
                    {
                        // Stops the video grab before reporting the loss.
                        if (IsGrabbing_Vid())
                            Set_GeniGrabbing_Vid(false);


                        // Timestamped with HH:mm:ss, for example "Video camera connection lost
                        // 09:41:30".
                        pMsgGeni.AddMessageInvoke("Video camera connection lost " + DateTime.Now.ToString("HH:mm:ss"));
                    }
                }

                // --------------------
                if (pPemGeni.g_GeniType == E_GeniType.GigE)
                {
                    // Checked separately from the video camera, so one event can report both
                    // cameras lost.
                    if (!IsCameraPresent_Pem())
                    {
                        // For GigE, the photon emission loss is handled by ending an active photon
                        // emission capture through uImage.Set_Capturing. Nothing is stopped when
                        // no such capture is running.
                        if (uImage.g_Capturing &&
                            uImage.g_CaptureType == uImage.E_CaptureType.pem)
                            uImage.Set_Capturing(uImage.E_CaptureType.pem, false, true, true);


                        // The message is posted whether or not a capture was ended.
                        pMsgGeni.AddMessageInvoke("Photon emission camera connection lost " + DateTime.Now.ToString("HH:mm:ss"));
                    }
                }
            }
            catch (Exception V2)
            {
            }
        }
        // -------------------------
        // -------------------------
        // -------------------------


        // --------------------------------------------------
        /// <summary>
        /// Get list of Mil digitizer devices.
        /// </summary>
        // --------------------------------------------------
        public static MIL_INT GetMilDigitizerList_Vid()
        {
            // Stays M_NULL when the video type is neither Usb3 nor GigE.
            MIL_ID V_milSystem = MIL.M_NULL;
            // Compared against the host type to detect the fallback system.
            MIL_INT SystemType = 0;
            // Upper bound of the probe loop and the method's return value.
            MIL_INT NumDigitizers = 0;
            // ---------------------------
            MIL_ID milDigitizer = MIL.M_NULL;
            // Receives the string size MIL reports for the digitizer DLL name; the name buffer
            // below is sized from it.
            MIL_INT BufSize = 0;
            // Holds the name read for the current index.
            StringBuilder stringBuilder = null;
            // Loop index; it is also the MIL device number passed to MdigAlloc.
            int N;
            // Reset for each index so one busy camera does not mark later ones busy.
            bool En_Busy = false;
            // ---------------------------
            try
            {
                // --------------------------------
                if (pVidUi.g_GeniType == E_GeniType.Usb3)
                {
                    // The video camera uses the shared USB3 system.
                    V_milSystem = g_milSystem_Usb3;
                }
                else if (pVidUi.g_GeniType == E_GeniType.GigE)
                {
                    // The video camera uses the shared GigE system.
                    V_milSystem = g_milSystem_GigE;
                }

                // --------------------------------
                SystemType = getSystemType(V_milSystem);
                // A host-type system means the vision allocation fell back, so no cameras can be
                // listed.
                if (SystemType == MIL.M_SYSTEM_HOST_TYPE)
                {
                    // Forces the empty-list path below.
                    NumDigitizers = 0;
                }
                else
                {
                    // On an inquiry failure this also yields 0, after a message has been shown.
                    NumDigitizers = GetNumMilDigitizers(V_milSystem);
                }

                // ---------------------
                if (NumDigitizers == 0)
                {
                    // A null list tells populateCameraIndex_Invoked_Vid that no cameras are
                    // connected.
                    g_DigitizerList_Vid = null;

                    // Returns 0 without probing any device.
                    return NumDigitizers;
                }

                // ---------------------
                // ---------------------
                g_DigitizerList_Vid = new string[(long)NumDigitizers];

                // ------------------------
                for (N = 0; N < NumDigitizers; N++)
                {
                    // ------------------------
                    try
                    {
                        // Each device is probed by allocating it briefly. On success, its DLL-name
                        // string size is read first, a buffer of that size is created, and then
                        // the name is read into it.
                        En_Busy = false;
                        // ------------------
                        MIL.MdigAlloc(V_milSystem, (MIL_INT)N,
                            "M_DEFAULT", MIL.M_DEFAULT, ref milDigitizer);
                    }
                    catch (Exception V2)
                    {
                        // Only the busy HResult marks the device as busy; other allocation
                        // failures leave En_Busy false.
                        if (V2.HResult == CAMERA_BUSY_HRESULT)
                            En_Busy = true;
                    }


                    // ---------------------
                    if (En_Busy)
                    {
                        // A placeholder keeps entry N aligned with device number N, so a combo
                        // index still maps to the right deviceNum_ in AllocMilDigitizer_Vid. For
                        // example, with devices 0 and 1 where 0 is busy, the list is ["Camera in
                        // use", name of device 1].
                        g_DigitizerList_Vid[N] = "Camera in use";
                    }
                    else
                    { 
                        // ---------------------
                        MIL.MdigInquire(milDigitizer, MIL.M_DIGITIZER_DLL_NAME + MIL.M_STRING_SIZE, ref BufSize);
                        // ---------------------
                        stringBuilder = new StringBuilder((int)BufSize);
                        // ---------------------
                        MIL.MdigInquire(milDigitizer, MIL.M_DIGITIZER_DLL_NAME, stringBuilder);

                        // --------------------------
                        MIL.MdigFree(milDigitizer);
                        // The probe digitizer is freed straight after reading its name, so listing
                        // does not keep any camera allocated, and resetting to M_NULL prepares for
                        // the next index.
                        milDigitizer = MIL.M_NULL;
                        // --------------------------

                        // --------------------------
                        g_DigitizerList_Vid[N] = stringBuilder.ToString();
                    }
                }
                // --------------------------

                return NumDigitizers;
            }
            catch (Exception V2)
            {
                // Any exception stops the loop; entries already written stay in
                // g_DigitizerList_Vid.
                uUtility.ShowErrorMessage(
                    "An error occurred while listing the video cameras connected to the computer.", "",
                    "List Connected Video Cameras");
            }

            // Reached only after an error; 0 is returned even if some entries were filled.
            return 0;
        }
        // -------------------------
        // -------------------------


        // ---------------------------------------------------
        /// <summary>
        /// Populate camera index invoke...
        /// </summary>
        // ---------------------------------------------------
        public static void PopulateCameraIndexInvoke_Vid()
        {
            // The caller can be on any thread; the actual work always runs on the video form's
            // thread.
            try
            {
                // Nothing happens when the video form is not loaded.
                if (pVidUi.g_FLoaded)
                {
                    // Invoke blocks until the population on the UI thread completes.
                    if (pVidUi.g_Form.InvokeRequired)
                        pVidUi.g_Form.Invoke(new Action(() =>
                            populateCameraIndex_Invoked_Vid()
                        ));
                    else
                        populateCameraIndex_Invoked_Vid();
                }
            }
            catch (Exception V2)
            {
                // Shows a failure of the marshalling itself, with the exception message on a new
                // paragraph.
                uUtility.ShowErrorMessage(
                    "An error occured while listing the video cameras.",
                    "\r\n\n" + V2.Message,
                    "List Connected Video Cameras");
            }
        }
        // -------------------------
        // -------------------------


        // ---------------------------------------------------
        /// <summary>
        /// Populate camera index...
        /// </summary>
        // ---------------------------------------------------
        private static void populateCameraIndex_Invoked_Vid()
        {
            // Reads only the cached g_DigitizerList_Vid and does not rebuild it, so
            // GetMilDigitizerList_Vid must run first for the list to be current.
            try
            {
                // When the system for the selected type was never allocated, the combo is cleared
                // silently. A type that is neither Usb3 nor GigE passes this check.
                if ((pVidUi.g_GeniType == E_GeniType.Usb3 &&
                    !g_SystemAllocated_USB3) ||
                    (pVidUi.g_GeniType == E_GeniType.GigE &&
                    !g_SystemAllocated_GigE))
                {
                    // The combo is cleared so no stale entries remain from a previous listing.
                    if (pVidUi.g_FLoaded)
                        pVidUi.g_Form.ClearGeniIndexCombo();

                    // No message is shown for a missing system.
                    return;
                }

                // --------------------------------
                if (IsGrabbing_Vid())
                {
                    // Listing is refused while grabbing, and the combo keeps its current entries.
                    uUtility.ShowInfoMessage(
                        "Connected cameras cannot be listed while capturing video images.",
                        "List Connected Video Cameras");

                    // Leaves the list and the combo unchanged.
                    return;
                }

                // --------------------------------
                if (g_DigitizerList_Vid == null ||
                    g_DigitizerList_Vid.Length == 0)
                {
                    // A null or empty list, for example after a host-system fallback, clears the
                    // combo before the user is told.
                    if (pVidUi.g_FLoaded)
                        pVidUi.g_Form.ClearGeniIndexCombo();

                    // ---------------------
                    if (pVidUi.g_GeniType == E_GeniType.Usb3)
                    {
                        // Message specific to USB3 Vision.
                        uUtility.ShowInfoMessage(
                            "No video USB3 Vision cameras are currently connected to this computer.",
                            "List Connected Video Cameras");
                    }
                    else if (pVidUi.g_GeniType == E_GeniType.GigE)
                    {
                        // Message specific to GigE Vision.
                        uUtility.ShowInfoMessage(
                            "No video GigE Vision cameras are currently connected to this computer.",
                            "List Connected Video Cameras");
                    }


                    // No combo population when there are no cameras.
                    return;
                }

                // --------------------------
                if (pVidUi.g_FLoaded)
                    pVidUi.g_Form.PopulateCameraIndexCombo();
            }
            catch (Exception V2)
            {
                uUtility.ShowErrorMessage(
                    "An error occured while listing the video cameras.",
                    "\r\n\n" + V2.Message,
                    "List Connected Video Cameras");
            }
        }
        // -------------------------
        // -------------------------



        // ---------------------------------
        /// <summary> 
        /// Allocate the MIL digitizer
        /// </summary> 
        // ---------------------------------
        public static bool AllocMilDigitizer_Vid(int deviceNum_)
        {
            // Stays M_NULL if the video type is neither Usb3 nor GigE.
            MIL_ID V_milSystem = MIL.M_NULL;
            // ------------------------
            MIL_INT NumDigitizers = 0;
            // -------------------------------
            // Count the number of digitizers
            // -------------------------------
            try
            {
                // The bounds come from the cached list, so GetMilDigitizerList_Vid must have run.
                // A null list throws here and is caught below, showing the error message instead.
                NumDigitizers = g_DigitizerList_Vid.Length;
                // -----------------
                if (NumDigitizers == 0 ||
                    deviceNum_ >= NumDigitizers)
                {
                    // Reached for an empty list or an index past the end; for example, with 2
                    // entries, deviceNum_ 2 is rejected and 1 is accepted.
                    uUtility.ShowInfoMessage(
                        "The video camera could not be found.",
                        "Initialize Video Camera");


                    // Nothing has been allocated yet, so there is nothing to free.
                    return false;
                }
            }
            catch (Exception V2)
            {
                // The exception message is appended on a new paragraph for the user.
                uUtility.ShowErrorMessage(
                    "An error occurred while reading the number of video camera digitizers.",
                    "\r\n\n" + V2.Message,
                    "Initialize Video Camera");


                // Returns before any allocation is attempted.
                return false;
            }
            // -------------------------------
            // -------------------------------



            // --------------------------------
            try
            {
                // The system is chosen by the video camera's configured type.
                if (pVidUi.g_GeniType == E_GeniType.Usb3)
                {
                    // Uses the shared USB3 system.
                    V_milSystem = g_milSystem_Usb3;
                }
                else if (pVidUi.g_GeniType == E_GeniType.GigE)
                {
                    // Uses the shared GigE system.
                    V_milSystem = g_milSystem_GigE;
                }

                // --------------------------------
                try
                {
                    // The digitizer is allocated directly into the shared g_milDigitizer_Vid,
                    // which IsDigitizerAllocated_Vid and FreeMilDigitizer_Vid read.
                    MIL.MdigAlloc(V_milSystem, (MIL_INT)deviceNum_,
                        "M_DEFAULT", MIL.M_DEFAULT,
                        ref g_milDigitizer_Vid);
                }
                catch (Exception V2)
                {
                    // Only the busy HResult ends the method here; other allocation exceptions are
                    // caught and control continues to the setup step below.
                    if (V2.HResult == CAMERA_BUSY_HRESULT)
                    {
                        // Shows the same recovery advice as a system error.
                        displaySystemErrorMsg_Vid();


                        // Reports failure to initialise the video camera.
                        return false;
                    }
                }
                // -----------------
            }
            catch (Exception V2)
            {
                // Handles errors from the system selection and allocation block as a whole.
                uUtility.ShowErrorMessage(
                    "An error occurred while allocating the video camera digitizer.",
                    "\r\n\n" + V2.Message,
                    "Initialize Video Camera");

                // Releases the digitizer ID, and the next line clears it, so
                // IsDigitizerAllocated_Vid reports false afterwards.
                MIL.MdigFree(g_milDigitizer_Vid);
                // Resets the shared ID to the "not allocated" sentinel.
                g_milDigitizer_Vid = MIL.M_NULL;

                // Reports failure to the caller.
                return false;
            }
            // -----------------
            // -----------------


            // ------------------------
            try
            {
                // ------------------------
                // Set trigger mode normal
                // ------------------
                MIL.MdigControl(g_milDigitizer_Vid, MIL.M_GRAB_TRIGGER_SOURCE,
                    MIL.M_GRAB_TRIGGER_LINESTART);
                // ------------------

                // ------------------
                // Set default grab mode
                MIL.MdigControl(g_milDigitizer_Vid, MIL.M_GRAB_MODE, MIL.M_DEFAULT);
                // ------------------

                // ------------------------
                return true;
                // ------------------------
            }
            catch (Exception V2)
            {
                // Shown when setting the line-start trigger source or the default grab mode fails.
                // The digitizer remains allocated until FreeMilDigitizer_Vid is called.
                uUtility.ShowErrorMessage(
                    "An error occurred while setting up the video camera digitizer.",
                    "\r\n\n" + V2.Message,
                    "Initialize Video Camera");

                // Returns false even though a digitizer ID is held.
                return false;
            }
            // ------------------------
            // ------------------------
        }
        // -----------------------
        // -----------------------


        #region Camera Status
        // -----------------------------
        // Get the current camera status
        // -----------------------------


        // -----------------------------
        /// <summary> 
        /// Test whether the digitizer has been allocated 
        /// </summary> 
        // -----------------------------
        public static bool IsDigitizerAllocated_Vid()
        // -----------------------------
        {
            // M_NULL is the only "not allocated" marker; FreeMilDigitizer_Vid and the allocation
            // failure path both restore it.
            if (g_milDigitizer_Vid != MIL.M_NULL)
                return true;
            else
                return false;
        }
        // -----------------------
        // -----------------------
        #endregion
        // --------------


        // ----------------------------
        /// <summary>
        /// Free the MIL digitizer
        /// </summary>
        // ----------------------------
        public static void FreeMilDigitizer_Vid()
        {
            // Calling this without an allocated digitizer does nothing.
            if (g_milDigitizer_Vid != MIL.M_NULL)
            {
                // Exceptions from freeing are swallowed, so this method never throws.
                try
                {
                    // If MdigFree throws, the ID and both flags keep their current values.
                    MIL.MdigFree(g_milDigitizer_Vid);
                    // Cleared so IsDigitizerAllocated_Vid reports false afterwards.
                    g_milDigitizer_Vid = MIL.M_NULL;
                    // ---------------------
                    p_GrabBeingProcessed_Vid = false;
                    // Both processing flags are cleared along with the digitizer, so the next grab
                    // does not start with either flag set.
                    p_FrameBeingProcessed_Vid = false;
                    // ---------------------
                }
                catch (Exception)
                {
                }
            }
        }
        // -------------------------
        // -------------------------
    }
}
