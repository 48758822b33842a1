/*
 * Manages the Matrox MIL objects behind two GenICam camera paths: a video path (_Vid) and a photon
 * emission path (_Pem). Each path uses the USB3 or GigE system picked by its own g_GeniType. For
 * emission cameras, it probes every digitizer index to build g_DigitizerList_Pem, shows that list
 * on the UI thread, and later allocates the digitizer at the chosen index, so the list must exist
 * before allocation. Raw grab buffers, grab buffer lists and GCHandles for hook data are held in
 * shared static fields, and each free method resets its field to M_NULL. Errors are caught and
 * reported through pException or message boxes instead of being thrown.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ixromex.nuGenicam;
using Ixromex.nuUtility;
using Ixromex.npVidUi;
using Ixromex.npVidGeni;
using Ixromex.npVidSettings;
using Ixromex.nuCal;
using Ixromex.npLicense;
using Ixromex.npPemGeni;
using Ixromex.npPemSettings;
using System.Collections.Generic;
using Ixromex.npException;
using Matrox.MatroxImagingLibrary;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;

namespace Ixromex.nuGenicam
{
    static partial class uGenicam
    {
        #region UTILITY FUNCTIONS
        #region GENERAL
        /// <summary>
        /// Returns true only when the video digitizer is allocated and the inquiry into CamPresent
        /// yields 1. Any exception, including one from the inquiry, gives false with no report.
        /// </summary>
        public static bool IsCameraPresent_Vid()
        {
            MIL_INT CamPresent = 0;

            try
            {
                if (g_milDigitizer_Vid == MIL.M_NULL) { return false; }

                // The ref overload writes the inquired value into CamPresent; a value other than 1
                // counts as absent.
                MIL.MdigInquire(g_milDigitizer_Vid, 5315, ref CamPresent);
                if (CamPresent == 1) { return true; }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reports whether the video digitizer is currently grabbing. The result is false when no
        /// digitizer is allocated or when the inquiry fails.
        /// </summary>
        public static bool IsGrabbing_Vid()
        {
            MIL_INT GrabActive = 0;

            try
            {
                if (g_milDigitizer_Vid == MIL.M_NULL) { return false; }

                // Passing M_NULL as the user variable makes MdigInquire return the value directly,
                // so GrabActive is compared with 1.
                GrabActive = MIL.MdigInquire(g_milDigitizer_Vid, 5337, MIL.M_NULL); //Returns either TRUE or FALSE.
                if (GrabActive == 1) { return true; }

                return false;
            }
            catch (Exception e)
            {
                // A camera-busy HRESULT is expected here and stays silent; any other error goes to
                // pException.ProcessException before false is returned.
                if (e.HResult != CAMERA_BUSY_HRESULT) { pException.ProcessException(e, true); }

                return false;
            }
        }
        #endregion

        #region EMISSION
        /// <summary>
        /// Builds g_DigitizerList_Pem with one description string per digitizer index on the
        /// emission system and returns the digitizer count. Each digitizer is allocated only long
        /// enough to read its description and then freed, so none stays held. For example, with 2
        /// digitizers where index 1 is busy, the list becomes [description of 0, "Camera busy"] and
        /// 2 is returned. On an outer failure, an error message is shown and 0 is returned.
        /// </summary>
        public static MIL_INT GetMilDigitizerList_Pem()
        {
            MIL_ID milSystem = MIL.M_NULL;
            MIL_INT numDigitizers = 0;
            MIL_ID milDigitizer = MIL.M_NULL;
            MIL_INT desDataSize = 0;
            StringBuilder desData = null;
            int i = 0;
            bool cameraBusy = false;

            try
            {
                // milSystem stays M_NULL for any type other than Usb3 or GigE.
                if (pPemGeni.g_GeniType == E_GeniType.Usb3) { milSystem = g_milSystem_Usb3; }
                else if (pPemGeni.g_GeniType == E_GeniType.GigE) { milSystem = g_milSystem_GigE; }

                numDigitizers = GetNumMilDigitizers(milSystem);
                // Zero digitizers leaves the list null rather than empty;
                // populateCameraIndex_Invoked_Pem treats both the same way.
                if (numDigitizers == 0) { g_DigitizerList_Pem = null; return numDigitizers; }

                g_DigitizerList_Pem = new string[numDigitizers];

                for (i = 0; i < numDigitizers; i++)
                {
                    try
                    {
                        // The flag is reset for every index so that a busy result from an earlier
                        // index does not carry over.
                        cameraBusy = false;
                        MIL.MdigAlloc(milSystem, i, "M_DEFAULT", MIL.M_DEFAULT, ref milDigitizer);
                    }
                    catch (Exception e)
                    {
                        // Only the busy HRESULT is recognised here; other allocation errors fall
                        // through to the inquiries below.
                        if (e.HResult == CAMERA_BUSY_HRESULT) { cameraBusy = true; }
                    }

                    // A busy digitizer was never allocated, so nothing is freed before moving to
                    // the next index.
                    if (cameraBusy)
                    {
                        g_DigitizerList_Pem[i] = "Camera busy";
                        continue;
                    }

                    // The first inquiry fills desDataSize, which then becomes the capacity of the
                    // StringBuilder that the second inquiry writes its string into.
                    MIL.MdigInquire(milDigitizer, 5497558146591, ref desDataSize);
                    desData = new StringBuilder((int)desDataSize);
                    MIL.MdigInquire(milDigitizer, 7711, desData);
                    MIL.MdigFree(milDigitizer);
                    // Resetting the local handle keeps a freed ID from being reused on the next
                    // iteration.
                    milDigitizer = MIL.M_NULL;

                    g_DigitizerList_Pem[i] = desData.ToString();
                }

                return numDigitizers;
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while listing the photon emission cameras connected to the computer.", "", "List Connected Photon Emission Cameras",
                    true);
            }

            return 0;
        }

        /// <summary>
        /// Fills the emission camera index combo on the UI thread. Control.Invoke runs the work
        /// synchronously, so a background caller blocks until the combo is updated.
        /// </summary>
        public static void PopulateCameraIndexInvoke_Pem()
        {
            try
            {
                if (uMain.VUi.InvokeRequired)
                {
                    uMain.VUi.Invoke((Action)(() => { populateCameraIndex_Invoked_Pem(); })); //Creates a method and invokes it in the main thread.
                }
                else
                {
                    populateCameraIndex_Invoked_Pem();
                }
            }
            catch (Exception e)
            {
                uUtility.ShowErrorMessage("An error occured while listing the photon emission cameras.", "\r\n\n" + e.Message,
                    "List Connected Photon Emission Cameras", true);
            }
        }

        /// <summary>
        /// Shows the cached g_DigitizerList_Pem in the combo without probing again, so
        /// GetMilDigitizerList_Pem must run first for the list to be current. The checks run in
        /// order: the system is not allocated (clear the combo silently), a grab is active (show a
        /// message and leave the combo unchanged), the list is empty (clear the combo and show a
        /// message), and otherwise populate.
        /// </summary>
        private static void populateCameraIndex_Invoked_Pem()
        {
            try
            {
                // The allocation flag checked is the one for the selected interface type; for any
                // other type, neither side of the test is true.
                if ((pPemGeni.g_GeniType == E_GeniType.Usb3 && !g_SystemAllocated_USB3) || (pPemGeni.g_GeniType == E_GeniType.GigE && !g_SystemAllocated_GigE))
                {
                    uMain.VUi.ClearGeniIndexCombo();
                    return;
                }

                if (IsGrabbing_Pem())
                {
                    uUtility.ShowInfoMessage("Connected cameras cannot be listed while capturing photon emission images.", "List Connected Photon Emission Cameras");
                    return;
                }

                // Null and zero-length lists are handled alike, since GetMilDigitizerList_Pem sets
                // null when it finds no digitizers.
                if (g_DigitizerList_Pem == null || g_DigitizerList_Pem.Length == 0)
                {
                    uMain.VUi.ClearGeniIndexCombo();

                    if (pPemGeni.g_GeniType == E_GeniType.Usb3)
                    {
                        uUtility.ShowInfoMessage("No photon emission USB3 Vision cameras are currently connected to this computer.",
                            "List Connected Photon Emission Cameras");
                    }
                    else if (pPemGeni.g_GeniType == E_GeniType.GigE)
                    {
                        uUtility.ShowInfoMessage("No photon emission GigE cameras are currently connected to this computer.",
                            "List Connected Photon Emission Cameras");
                    }

                    return;
                }

                uMain.VUi.PopulateGeniIndexCombo(); //In VUi...
            }
            catch (Exception e)
            {
                uUtility.ShowErrorMessage("An error occured while listing the photon emission cameras.", "\r\n\n" + e.Message,
                    "List Connected Photon Emission Cameras", true);
            }
        }

        /// <summary>
        /// Allocates the emission digitizer at index deviceNum_, which is a position in
        /// g_DigitizerList_Pem, so the list must already be built. It then applies two digitizer
        /// controls. The result is true only when allocation and both controls succeed.
        /// </summary>
        public static bool AllocMilDigitizer_Pem(int deviceNum_)
        {
            MIL_ID milSystem = MIL.M_NULL;
            MIL_INT numDigitizers = 0;

            try
            {
                // If the list is null, reading Length throws; the catch below reports the error
                // and returns false.
                numDigitizers = g_DigitizerList_Pem.Length;

                // For example, with 3 listed digitizers, deviceNum_ values 0 to 2 pass and 3 is
                // rejected here with an info message.
                if (numDigitizers == 0 || deviceNum_ >= numDigitizers)
                {
                    uUtility.ShowInfoMessage("The photon emission camera could not be found.", "Initialize Photon Emission Camera");
                    return false;
                }
            }
            catch (Exception e)
            {
                uUtility.ShowErrorMessage("An error occurred while reading the number of photon emission camera digitizers.", "\r\n\n" + e.Message,
                    "Initialize Photon Emission Camera", true);
                return false;
            }

            try
            {
                if (pPemGeni.g_GeniType == E_GeniType.Usb3) { milSystem = g_milSystem_Usb3; }
                else if (pPemGeni.g_GeniType == E_GeniType.GigE) { milSystem = g_milSystem_GigE; }

                try
                {
                    MIL.MdigAlloc(milSystem, deviceNum_, "M_DEFAULT", MIL.M_DEFAULT, ref g_milDigitizer_Pem);
                }
                catch (Exception e)
                {
                    // A busy camera gets its own message through displaySystemErrorMsg_Pem instead
                    // of the generic error message.
                    if (e.HResult == CAMERA_BUSY_HRESULT)
                    {
                        displaySystemErrorMsg_Pem();
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                uUtility.ShowErrorMessage("An error occurred while allocating the photon emission camera digitizer.", "\r\n\n" + e.Message,
                    "Initialize Photon Emission Camera", true);
                // Any partial allocation is freed and the shared handle is reset, so
                // IsDigitizerAllocated_Pem reports false afterwards.
                MIL.MdigFree(g_milDigitizer_Pem);
                g_milDigitizer_Pem = MIL.M_NULL;
                return false;
            }

            try
            {
                // Two controls are applied in turn: one with an integer value and one with a
                // floating value. If either call fails, it is reported and false is returned.
                MIL.MdigControl(g_milDigitizer_Pem, 4016, (MIL_INT)2);
                MIL.MdigControl(g_milDigitizer_Pem, 4127, 20000.0);
                return true;
            }
            catch (Exception e)
            {
                uUtility.ShowErrorMessage("An error occurred while setting up the photon emission camera digitizer.", "\r\n\n" + e.Message,
                    "Initialize Photon Emission Camera", true);
                return false;
            }
        }

        /// <summary>
        /// Checks only that the handle is set; it does not check that a camera answers.
        /// IsCameraPresent_Pem does that.
        /// </summary>
        public static bool IsDigitizerAllocated_Pem()
        {
            if (g_milDigitizer_Pem != MIL.M_NULL) { return true; }

            return false;
        }

        /// <summary>
        /// Frees the emission digitizer if one is held. It also clears the two processing flags so
        /// that a later allocation does not start with stale flags. The flags are cleared only when
        /// MdigFree succeeds; errors are swallowed.
        /// </summary>
        public static void FreeMilDigitizer_Pem()
        {
            if (g_milDigitizer_Pem != MIL.M_NULL)
            {
                try
                {
                    MIL.MdigFree(g_milDigitizer_Pem);
                    g_milDigitizer_Pem = MIL.M_NULL;
                    p_GrabBeingProcessed_Pem = false; p_FrameBeingProcessed_Pem = false;
                }
                catch (Exception) { } //Do not display error.
            }
        }

        /// <summary>
        /// Same logic as IsCameraPresent_Vid, applied to the emission digitizer.
        /// </summary>
        public static bool IsCameraPresent_Pem()
        {
            MIL_INT CamPresent = 0;

            try
            {
                if (g_milDigitizer_Pem == MIL.M_NULL) { return false; }

                MIL.MdigInquire(g_milDigitizer_Pem, 5315, ref CamPresent);
                if (CamPresent == 1) { return true; }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same logic as IsGrabbing_Vid, applied to the emission digitizer, including the silent
        /// busy case.
        /// </summary>
        public static bool IsGrabbing_Pem()
        {
            MIL_INT GrabActive = 0;

            try
            {
                if (g_milDigitizer_Pem == MIL.M_NULL) { return false; }

                GrabActive = MIL.MdigInquire(g_milDigitizer_Pem, 5337, MIL.M_NULL); //Returns either TRUE or FALSE.
                if (GrabActive == 1) { return true; }

                return false;
            }
            catch (Exception e)
            {
                if (e.HResult != CAMERA_BUSY_HRESULT) { pException.ProcessException(e, true); }

                return false;
            }
        }
        #endregion

        #region VIDEO
        /// <summary>
        /// Allocates p_milRawGrab_Vid and clears it to zero. If a digitizer is allocated, the
        /// buffer matches its live size, band count, data type and the format value inquired into
        /// rawFormat. Otherwise it uses a 3-band 8-bit unsigned buffer: 1280x960 when
        /// pLicense.g_Thermoscreen is set, or the uCal.g_ImageSizeX by g_ImageSizeY size in other
        /// cases.
        /// </summary>
        public static void AllocateMilRawGrabBuffer_Vid()
        {
            MIL_ID milAllocator = MIL.M_NULL;
            MIL_INT rawSizeX = 0;
            MIL_INT rawSizeY = 0;
            MIL_INT rawBands = 0;
            MIL_INT rawType = 0;
            long rawFormat = 0;

            try
            {
                if (pVidUi.g_GeniType == E_GeniType.Usb3) { milAllocator = g_milSystem_Usb3; }
                else if (pVidUi.g_GeniType == E_GeniType.GigE) { milAllocator = g_milSystem_GigE; }

                if (g_milDigitizer_Vid != MIL.M_NULL) // Camera remains on, inquire current setup
                {
                    rawSizeX = MIL.MdigInquire(g_milDigitizer_Vid, MIL.M_SIZE_X, MIL.M_NULL);
                    rawSizeY = MIL.MdigInquire(g_milDigitizer_Vid, MIL.M_SIZE_Y, MIL.M_NULL);
                    MIL.MdigInquire(g_milDigitizer_Vid, MIL.M_SIZE_BAND, ref rawBands);
                    MIL.MdigInquire(g_milDigitizer_Vid, MIL.M_TYPE, ref rawType);
                    MIL.MdigInquire(g_milDigitizer_Vid, 6706, ref rawFormat);

                    // One band takes a 2D buffer; any other band count takes a colour buffer with
                    // rawFormat added to the attributes. For example, rawBands 3 gives
                    // MbufAllocColor with M_IMAGE + M_PROC + M_GRAB + rawFormat.
                    if (rawBands == 1) // Mono
                    {
                        MIL.MbufAlloc2d(milAllocator, rawSizeX, rawSizeY, rawType, MIL.M_IMAGE + MIL.M_PROC + MIL.M_GRAB, ref p_milRawGrab_Vid);
                    }
                    else // Color
                    {
                        MIL.MbufAllocColor(milAllocator, rawBands, rawSizeX, rawSizeY, rawType,
                            MIL.M_IMAGE + MIL.M_PROC + MIL.M_GRAB + rawFormat, ref p_milRawGrab_Vid);
                    }

                    // Clearing to 0.0 means the buffer holds all-zero pixels until the first grab
                    // lands in it.
                    MIL.MbufClear(p_milRawGrab_Vid, 0.0);
                }
                else if (pLicense.g_Thermoscreen)
                {
                    MIL.MbufAllocColor(milAllocator, 3, 1280, 960, 8 + MIL.M_UNSIGNED,
                        MIL.M_IMAGE + MIL.M_PROC + MIL.M_GRAB, ref p_milRawGrab_Vid);

                    MIL.MbufClear(p_milRawGrab_Vid, 0.0);
                }
                else
                {
                    MIL.MbufAllocColor(milAllocator, 3, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 8 + MIL.M_UNSIGNED,
                        MIL.M_IMAGE + MIL.M_PROC + MIL.M_GRAB, ref p_milRawGrab_Vid);

                    MIL.MbufClear(p_milRawGrab_Vid, 0.0);
                }
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
        }
        /// <summary>
        /// Frees the video raw grab buffer and resets the field, so calling this again does
        /// nothing.
        /// </summary>
        public static void FreeMilImageBuffers_Vid()
        {
            try
            {
                if (p_milRawGrab_Vid != MIL.M_NULL) { MIL.MbufFree(p_milRawGrab_Vid); p_milRawGrab_Vid = MIL.M_NULL; }
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// GCHandle.Alloc with the default type keeps p_UserHookData_Vid from being collected while
        /// the handle exists; FreeUserDataHandle_Vid releases it.
        /// </summary>
        public static void AllocUserDataHandle_Vid()
        {
            try
            {
                p_hUserData_Vid = GCHandle.Alloc(p_UserHookData_Vid);
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
        }
        public static void FreeUserDataHandle_Vid()
        {
            try
            {
                // The IsAllocated check keeps a second call from throwing, because freeing an
                // unallocated GCHandle raises InvalidOperationException.
                if (p_hUserData_Vid.IsAllocated) { p_hUserData_Vid.Free(); }
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Creates pVidSettings.g_NumBuffers grab buffers that all share the geometry read once
        /// from the video digitizer. The digitizer must be allocated before this is called. For
        /// example, if g_NumBuffers is 4 and the digitizer reports 1 band, four 2D buffers are
        /// allocated and cleared.
        /// </summary>
        public static void AllocMilGrabBufferList_Vid()
        {
            MIL_ID milAllocator = MIL.M_NULL;
            int i = 0;
            MIL_INT rawSizeX = 0;
            MIL_INT rawSizeY = 0;
            MIL_INT rawBands = 0;
            MIL_INT rawType = 0;
            long rawFormat = 0;

            try
            {
                if (pVidUi.g_GeniType == E_GeniType.Usb3) { milAllocator = g_milSystem_Usb3; }
                else if (pVidUi.g_GeniType == E_GeniType.GigE) { milAllocator = g_milSystem_GigE; }

                // A new array replaces any previous one, so FreeMilGrabBuffers_Vid needs to run
                // first for the old IDs to be freed.
                p_milGrabBufferList_Vid = new MIL_ID[pVidSettings.g_NumBuffers];

                rawSizeX = MIL.MdigInquire(g_milDigitizer_Vid, MIL.M_SIZE_X, MIL.M_NULL);
                rawSizeY = MIL.MdigInquire(g_milDigitizer_Vid, MIL.M_SIZE_Y, MIL.M_NULL);
                MIL.MdigInquire(g_milDigitizer_Vid, MIL.M_SIZE_BAND, ref rawBands);
                MIL.MdigInquire(g_milDigitizer_Vid, MIL.M_TYPE, ref rawType);
                MIL.MdigInquire(g_milDigitizer_Vid, 6706, ref rawFormat);

                for (i = 0; i < pVidSettings.g_NumBuffers; i++)
                {
                    if (rawBands == 1) //Mono...
                    {
                        MIL.MbufAlloc2d(milAllocator, rawSizeX, rawSizeY, rawType,
                            MIL.M_IMAGE + MIL.M_PROC + MIL.M_GRAB,
                            ref p_milGrabBufferList_Vid[i]);
                    }
                    else //Color...
                    {
                        MIL.MbufAllocColor(milAllocator, rawBands, rawSizeX, rawSizeY, rawType,
                            MIL.M_IMAGE + MIL.M_PROC + MIL.M_GRAB + rawFormat, ref p_milGrabBufferList_Vid[i]);
                    }

                    MIL.MbufClear(p_milGrabBufferList_Vid[i], 0.0);
                }
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
        }
        /// <summary>
        /// Frees each non-null ID and resets it to M_NULL, which makes repeated calls harmless. The
        /// array itself is kept. If MbufFree throws, the remaining entries stay allocated and the
        /// error is reported.
        /// </summary>
        public static void FreeMilGrabBuffers_Vid()
        {
            try
            {
                if (p_milGrabBufferList_Vid == null) { return; }

                for (int i = 0; i < p_milGrabBufferList_Vid.Length; i++)
                {
                    if (p_milGrabBufferList_Vid[i] != MIL.M_NULL)
                    {
                        MIL.MbufFree(p_milGrabBufferList_Vid[i]);
                        p_milGrabBufferList_Vid[i] = MIL.M_NULL;
                    }
                }
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
        }
        #endregion

        #region EMISSION BUFFERS
        /// <summary>
        /// Same logic as AllocateMilRawGrabBuffer_Vid for p_milRawGrab_Pem, but with no
        /// Thermoscreen case. Without a digitizer, the buffer always takes the 3-band
        /// uCal.g_ImageSizeX by g_ImageSizeY size.
        /// </summary>
        public static void AllocateMilRawGrabBuffer_Pem()
        {
            MIL_ID milAllocator = MIL.M_NULL;
            MIL_INT rawSizeX = 0;
            MIL_INT rawSizeY = 0;
            MIL_INT rawBands = 0;
            MIL_INT rawType = 0;
            long rawFormat = 0;

            try
            {
                if (pPemGeni.g_GeniType == E_GeniType.Usb3) { milAllocator = g_milSystem_Usb3; }
                else if (pPemGeni.g_GeniType == E_GeniType.GigE) { milAllocator = g_milSystem_GigE; }

                if (g_milDigitizer_Pem != MIL.M_NULL) // Camera remains on, inquire current setup
                {
                    rawSizeX = MIL.MdigInquire(g_milDigitizer_Pem, MIL.M_SIZE_X, MIL.M_NULL);
                    rawSizeY = MIL.MdigInquire(g_milDigitizer_Pem, MIL.M_SIZE_Y, MIL.M_NULL);
                    MIL.MdigInquire(g_milDigitizer_Pem, MIL.M_SIZE_BAND, ref rawBands);
                    MIL.MdigInquire(g_milDigitizer_Pem, MIL.M_TYPE, ref rawType);
                    MIL.MdigInquire(g_milDigitizer_Pem, 6706, ref rawFormat);

                    if (rawBands == 1) // Mono
                    {
                        MIL.MbufAlloc2d(milAllocator, rawSizeX, rawSizeY, rawType, MIL.M_IMAGE + MIL.M_PROC + MIL.M_GRAB, ref p_milRawGrab_Pem);
                    }
                    else // Color
                    {
                        MIL.MbufAllocColor(milAllocator, rawBands, rawSizeX, rawSizeY, rawType,
                            MIL.M_IMAGE + MIL.M_PROC + MIL.M_GRAB + rawFormat, ref p_milRawGrab_Pem);
                    }

                    MIL.MbufClear(p_milRawGrab_Pem, 0.0);
                }
                else
                {
                    MIL.MbufAllocColor(milAllocator, 3, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 8 + MIL.M_UNSIGNED,
                        MIL.M_IMAGE + MIL.M_PROC + MIL.M_GRAB, ref p_milRawGrab_Pem);

                    MIL.MbufClear(p_milRawGrab_Pem, 0.0);
                }
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
        }
        /// <summary>
        /// Frees the emission raw grab buffer and resets the field, so calling this again does
        /// nothing.
        /// </summary>
        public static void FreeMilImageBuffers_Pem()
        {
            try
            {
                if (p_milRawGrab_Pem != MIL.M_NULL) { MIL.MbufFree(p_milRawGrab_Pem); p_milRawGrab_Pem = MIL.M_NULL; }
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Pins p_UserHookData_Pem against collection in the same way as the video handle, until
        /// FreeUserDataHandle_Pem runs.
        /// </summary>
        public static void AllocUserDataHandle_Pem()
        {
            try
            {
                p_hUserData_Pem = GCHandle.Alloc(p_UserHookData_Pem);
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
        }
        public static void FreeUserDataHandle_Pem()
        {
            try
            {
                // The IsAllocated check keeps a repeated free from throwing.
                if (p_hUserData_Pem.IsAllocated) { p_hUserData_Pem.Free(); }
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Creates the emission grab buffer list from the emission digitizer's live geometry. The
        /// list's length comes from pVidSettings.g_NumBuffers, the same count the video list uses.
        /// </summary>
        public static void AllocMilGrabBufferList_Pem()
        {
            MIL_ID milAllocator = MIL.M_NULL;
            int i = 0;
            MIL_INT rawSizeX = 0;
            MIL_INT rawSizeY = 0;
            MIL_INT rawBands = 0;
            MIL_INT rawType = 0;
            long rawFormat = 0;

            try
            {
                if (pPemGeni.g_GeniType == E_GeniType.Usb3) { milAllocator = g_milSystem_Usb3; }
                else if (pPemGeni.g_GeniType == E_GeniType.GigE) { milAllocator = g_milSystem_GigE; }

                // A new array replaces any previous one, so FreeMilGrabBuffers_Pem needs to run
                // first for the old IDs to be freed.
                p_milGrabBufferList_Pem = new MIL_ID[pVidSettings.g_NumBuffers];

                rawSizeX = MIL.MdigInquire(g_milDigitizer_Pem, MIL.M_SIZE_X, MIL.M_NULL);
                rawSizeY = MIL.MdigInquire(g_milDigitizer_Pem, MIL.M_SIZE_Y, MIL.M_NULL);
                MIL.MdigInquire(g_milDigitizer_Pem, MIL.M_SIZE_BAND, ref rawBands);
                MIL.MdigInquire(g_milDigitizer_Pem, MIL.M_TYPE, ref rawType);
                MIL.MdigInquire(g_milDigitizer_Pem, 6706, ref rawFormat);

                for (i = 0; i < pVidSettings.g_NumBuffers; i++)
                {
                    if (rawBands == 1) //Mono...
                    {
                        MIL.MbufAlloc2d(milAllocator, rawSizeX, rawSizeY, rawType,
                            MIL.M_IMAGE + MIL.M_PROC + MIL.M_GRAB,
                            ref p_milGrabBufferList_Pem[i]);
                    }
                    else //Color...
                    {
                        MIL.MbufAllocColor(milAllocator, rawBands, rawSizeX, rawSizeY, rawType,
                            MIL.M_IMAGE + MIL.M_PROC + MIL.M_GRAB + rawFormat, ref p_milGrabBufferList_Pem[i]);
                    }

                    MIL.MbufClear(p_milGrabBufferList_Pem[i], 0.0);
                }
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
        }
        /// <summary>
        /// Frees and resets each non-null emission grab buffer ID and keeps the array, so repeated
        /// calls are harmless.
        /// </summary>
        public static void FreeMilGrabBuffers_Pem()
        {
            try
            {
                if (p_milGrabBufferList_Pem == null) { return; }

                for (int i = 0; i < p_milGrabBufferList_Pem.Length; i++)
                {
                    if (p_milGrabBufferList_Pem[i] != MIL.M_NULL)
                    {
                        MIL.MbufFree(p_milGrabBufferList_Pem[i]);
                        p_milGrabBufferList_Pem[i] = MIL.M_NULL;
                    }
                }
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
        }
        #endregion
        #endregion

        #region SEQUENTIAL METHODS
        /// <summary>
        /// Frees the grab buffer list first and the single raw grab buffer second; both steps do
        /// nothing when already freed.
        /// </summary>
        public static void DeallocateImageGrabBuffers_Vid()
        {
            FreeMilGrabBuffers_Vid();
            FreeMilImageBuffers_Vid();
        }
        /// <summary>
        /// Releases the hook data handle before freeing the digitizer, which is the reverse of the
        /// order AllocateDigitizer_Vid uses.
        /// </summary>
        public static void DeallocateDigitizer_Vid()
        {
            FreeUserDataHandle_Vid();
            FreeMilDigitizer_Vid();
        }
        public static void AllocateDigitizer_Vid()
        {
            // The user data handle is allocated only when the digitizer allocation at
            // pVidUi.g_GeniIndex reports success.
            if (AllocMilDigitizer_Vid(pVidUi.g_GeniIndex))
            {
                AllocUserDataHandle_Vid();
            }
        }
        /// <summary>
        /// Loads the video camera's GenICam feature data on the UI thread. It skips all work when
        /// CheckForSystemError_Vid returns true. Every exception, including one raised inside the
        /// invoked work, is swallowed silently.
        /// </summary>
        public static void GetGenicamPropertiesInvoke_Vid(bool setupCamera_)
        {
            try
            {
                if (CheckForSystemError_Vid()) { return; }

                if (uMain.VUi.InvokeRequired)
                {
                    uMain.VUi.Invoke((Action)(() => { getGenicamProperties_Invoked_Vid(setupCamera_); })); //Creates a method and invokes it in the main thread.
                }
                else
                {
                    getGenicamProperties_Invoked_Vid(setupCamera_);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Reads the feature enum lists and the min/max/increment data from the camera when one is
        /// present, and resets them otherwise. The combo controls are filled only after that, so
        /// they reflect the current lists. Feature values are read only from a present camera.
        /// SetIni_vVidGeni runs in both cases, with setupCamera_ passed through.
        /// </summary>
        private static void getGenicamProperties_Invoked_Vid(bool setupCamera_)
        {
            try
            {
                if (IsCameraPresent_Vid())
                {
                    getAllFeatureEnumLists_Vid(false);
                    getAllFeatureMinMaxInc_Vid();
                }
                else
                {
                    initAllFeatureEnumLists_Vid();
                    initAllFeatureMinMaxInc_Vid();
                }

                // The combos are filled only when pVidGeni reports its form as loaded.
                if (pVidGeni.g_FLoaded) { pVidGeni.g_Form.PopulateGeniComboControls(); }

                // Presence is inquired again here instead of reusing the earlier result.
                if (IsCameraPresent_Vid())
                {
                    getAllFeatureValues_Vid();
                }

                pVidGeni.SetIni_vVidGeni(false, setupCamera_);
            }
            catch (Exception) { }
        }
        #endregion

        #region PARALLEL METHODS
        /// <summary>
        /// Same order as the video version: free the grab buffer list, then the raw grab buffer.
        /// </summary>
        public static void DeallocateImageGrabBuffers_Pem()
        {
            FreeMilGrabBuffers_Pem();
            FreeMilImageBuffers_Pem();
        }
        /// <summary>
        /// Releases the emission hook data handle, then the emission digitizer, which also clears
        /// its processing flags.
        /// </summary>
        public static void DeallocateDigitizer_Pem()
        {
            FreeUserDataHandle_Pem();
            FreeMilDigitizer_Pem();
        }
        public static void AllocateDigitizer_Pem()
        {
            // The handle is allocated only after the digitizer at pPemGeni.g_GeniIndex is
            // allocated and configured successfully. A false result, such as a busy camera or an
            // out-of-range index, leaves both unallocated.
            if (AllocMilDigitizer_Pem(pPemGeni.g_GeniIndex))
            {
                AllocUserDataHandle_Pem();
            }
        }
        /// <summary>
        /// Same logic as GetGenicamPropertiesInvoke_Vid for the emission camera, gated by
        /// CheckForSystemError_Pem.
        /// </summary>
        public static void GetGenicamPropertiesInvoke_Pem(bool setupCamera_)
        {
            try
            {
                if (CheckForSystemError_Pem()) { return; }

                if (uMain.VUi.InvokeRequired)
                {
                    uMain.VUi.Invoke((Action)(() => { getGenicamProperties_Invoked_Pem(setupCamera_); })); //Creates a method and invokes it in the main thread.
                }
                else
                {
                    getGenicamProperties_Invoked_Pem(setupCamera_);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Same sequence as the video version: lists, then combos, then values, then
        /// SetIni_vPemGeni, all against the emission digitizer and form.
        /// </summary>
        private static void getGenicamProperties_Invoked_Pem(bool setupCamera_)
        {
            try
            {
                if (IsCameraPresent_Pem())
                {
                    getAllFeatureEnumLists_Pem(false);
                    getAllFeatureMinMaxInc_Pem();
                }
                else
                {
                    initAllFeatureEnumLists_Pem();
                    initAllFeatureMinMaxInc_Pem();
                }

                if (pPemGeni.g_FLoaded) { pPemGeni.g_Form.PopulateGeniComboControls(); }

                if (IsCameraPresent_Pem())
                {
                    getAllFeatureValues_Pem();
                }

                pPemGeni.SetIni_vPemGeni(false, setupCamera_);
            }
            catch (Exception) { }
        }
        #endregion
    }
}
