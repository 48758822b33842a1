/*
 * Keeps the photon emission camera's GenICam settings in static fields and moves them between an
 * INI file, a set of working limits and the live camera. LoadINI fills the fields from the PemGeni
 * section, and SetIni_vPemGeni then passes each field through its SetIni_ method. When
 * canSetCamera allows it, each method sends the value through the uGenicam _Pem calls and stores
 * the value the camera reports back; otherwise it clamps the request against the g_*Min and g_*Max
 * fields. SetIni_GeniType and SetIni_GeniIndex choose the camera, and allocateCamera frees and
 * rebuilds its digitizer and grab buffers. Call LoadINI before SetIni_vPemGeni, and set the type
 * before the index, because the index is clamped to the list for the current interface.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace Ixromex.npPemGeni
{
    /// <summary>
    /// Static holder for the photon emission (Pem) camera GenICam settings: the camera type and
    /// index chosen on the main window, and the image size, timing and network values. It clamps
    /// each value, pushes it to the camera when asked and saves or loads it in the PemGeni INI
    /// section. The Pem camera settings are shown on the Pem camera settings window.
    /// </summary>
    static class pPemGeni
    {
        #region Constants

        /// <summary>
        /// Fallback limits. The g_*Min, g_*Max and g_*Inc fields below start from these values and
        /// are the ones actually used for clamping; uGenicam replaces them with the camera's.
        /// </summary>
        public const int WIDTH_MIN = 160;
        public const int WIDTH_MAX = 65535;
        public const int WIDTH_DEFAULT = 1280;
        public const int WIDTH_INC_DEFAULT = 1;
        public const int HEIGHT_MIN = 120;
        public const int HEIGHT_MAX = 65535;
        public const int HEIGHT_DEFAULT = 960;
        public const int HEIGHT_INC_DEFAULT = 1;
        public const int OFFSET_X_MIN = 0;
        public const int OFFSET_X_MAX = 65535;
        public const int OFFSET_X_DEFAULT = 0;
        public const int OFFSET_X_INC_DEFAULT = 1;
        public const int OFFSET_Y_MIN = 0;
        public const int OFFSET_Y_MAX = 65535;
        public const int OFFSET_Y_DEFAULT = 0;
        public const int OFFSET_Y_INC_DEFAULT = 1;

        public const double ACQ_FRAME_RATE_MIN = 0.001;
        public const double ACQ_FRAME_RATE_MAX = 1000;
        public const double ACQ_FRAME_RATE_DEFAULT = 30;

        /// <summary>
        /// Photon emission exposures are long, so the maximum is a hundred times the video one.
        /// </summary>
        public const double EXPOSURE_TIME_MIN = 100;
        public const double EXPOSURE_TIME_MAX = 100000000;
        public const double EXPOSURE_TIME_DEFAULT = 1000;

        public const double GAIN_MIN = -1000;
        public const double GAIN_MAX = 1000;
        public const double GAIN_DEFAULT = 0;

        public const double HEARTBEAT_TIMEOUT_MIN = 500000;
        public const double HEARTBEAT_TIMEOUT_MAX = 100000000;
        public const double HEARTBEAT_TIMEOUT_DEFAULT = 5000000;

        public const int PACKET_SIZE_MIN = 512;
        public const int PACKET_SIZE_MAX = 100000;
        public const int PACKET_SIZE_DEFAULT = 8000;

        public const int PACKET_DELAY_MIN = 100;
        public const int PACKET_DELAY_MAX = 65535;
        public const int PACKET_DELAY_DEFAULT = 500;

        /// <summary>
        /// Of the settings from frame rate down, only this one has an increment constant; its
        /// working copy g_DevLinkThroughLimInc is tested in SetIni_DevLinkThroughLim.
        /// </summary>
        public const int DEVICE_LINK_THROUGH_LIM_MIN = 220;
        public const int DEVICE_LINK_THROUGH_LIM_MAX = 125000000;
        public const int DEVICE_LINK_THROUGH_LIM_INC_DEFAULT = 1;
        public const int DEVICE_LINK_THROUGH_LIM_DEFAULT = 100000000;

        /// <summary>
        /// Used both as the starting value of g_GeniType and as LoadINI's fallback when the stored
        /// type is out of range.
        /// </summary>
        private const nuGenicam.uGenicam.E_GeniType GENI_TYPE_DEFAULT = nuGenicam.uGenicam.E_GeniType.Usb3;

        #endregion
        #region Variables

        /// <summary>
        /// Fields marked .ini are written by SaveINI. The enum-backed ones hold an index into the
        /// matching uGenicam enum list read from the camera, and -1 means no selection.
        /// </summary>
        public static nuGenicam.uGenicam.E_GeniType g_GeniType = GENI_TYPE_DEFAULT; // .ini
        /// <summary>
        /// Index into uGenicam.g_DigitizerList_Pem. LoadINI accepts any integer here, and only
        /// SetIni_GeniIndex brings it into 0..Length-1, or -1 when there is no list.
        /// </summary>
        public static int g_GeniIndex = 0; // .ini

        /// <summary>
        /// This class neither saves nor loads the fields without the .ini mark, so they keep their
        /// starting 0 until other code sets them.
        /// </summary>
        public static int g_PixelFormat = 0;
        public static int g_Width = 0; // .ini
        public static int g_Height = 0; // .ini
        public static int g_OffsetX = 0; // .ini
        public static int g_OffsetY = 0; // .ini

        public static int g_AcquisitionMode = 0;
        public static double g_AcqFrameRate = 0; // .ini

        /// <summary>
        /// g_ExposureMode and g_ExposureAuto are read by SetIni_ExposureTime to find the Off and
        /// Continuous entries in the camera's enum lists.
        /// </summary>
        public static int g_ExposureMode = 0;
        public static int g_ExposureAuto = 0;
        public static double g_ExposureTime = 0; // .ini

        /// <summary>
        /// Read by SetIni_Gain to detect gain auto at Continuous.
        /// </summary>
        public static int g_GainAuto = 0;
        public static double g_Gain = 0; // .ini

        public static double g_HeartbeatTimeout = 0; // .ini

        public static int g_PacketSize = 0; // .ini
        public static int g_PacketDelay = 0; // .ini
        public static int g_DevLinkThroughLim = 0; // .ini

        /// <summary>
        /// Saved and loaded, with -1 as the load default, but SetIni_vPemGeni does not apply it to
        /// the camera.
        /// </summary>
        public static int g_UserSetSelector = 0; // .ini
        public static int g_UserSetDefault = 0;

        /// <summary>
        /// The Pem camera settings are shown on the Pem camera settings window, so its form and
        /// loaded state are the ones of pPemSettings.
        /// </summary>
        public static nvPemSettings.vPemSettings g_Form;
        /// <summary>
        /// Has no field of its own and reads pPemSettings on every access, so it always reports the
        /// current state of that window.
        /// </summary>
        public static bool g_FLoaded
        {
            get { return npPemSettings.pPemSettings.g_FLoaded; }
        }

        /// <summary>
        /// Working limits used by the SetIni_* clamps. They start at the constants and are set to
        /// the camera's limits by uGenicam.
        /// </summary>
        public static int g_WidthMin = WIDTH_MIN;
        public static int g_WidthMax = WIDTH_MAX;
        public static int g_WidthInc = WIDTH_INC_DEFAULT;
        public static int g_HeightMin = HEIGHT_MIN;
        public static int g_HeightMax = HEIGHT_MAX;
        public static int g_HeightInc = HEIGHT_INC_DEFAULT;
        public static int g_OffsetXMin = OFFSET_X_MIN;
        public static int g_OffsetXMax = OFFSET_X_MAX;
        public static int g_OffsetXInc = OFFSET_X_INC_DEFAULT;
        public static int g_OffsetYMin = OFFSET_Y_MIN;
        public static int g_OffsetYMax = OFFSET_Y_MAX;
        public static int g_OffsetYInc = OFFSET_Y_INC_DEFAULT;

        public static double g_AcqFrameRateMin = ACQ_FRAME_RATE_MIN;
        public static double g_AcqFrameRateMax = ACQ_FRAME_RATE_MAX;

        public static double g_ExposureTimeMin = EXPOSURE_TIME_MIN;
        public static double g_ExposureTimeMax = EXPOSURE_TIME_MAX;

        public static double g_GainMin = GAIN_MIN;
        public static double g_GainMax = GAIN_MAX;

        public static double g_HeartbeatTimeoutMin = HEARTBEAT_TIMEOUT_MIN;
        public static double g_HeartbeatTimeoutMax = HEARTBEAT_TIMEOUT_MAX;

        public static int g_PacketSizeMin = PACKET_SIZE_MIN;
        public static int g_PacketSizeMax = PACKET_SIZE_MAX;

        public static int g_PacketDelayMin = PACKET_DELAY_MIN;
        public static int g_PacketDelayMax = PACKET_DELAY_MAX;

        public static int g_DevLinkThroughLimMin = DEVICE_LINK_THROUGH_LIM_MIN;
        public static int g_DevLinkThroughLimMax = DEVICE_LINK_THROUGH_LIM_MAX;
        /// <summary>
        /// SetIni_DevLinkThroughLim uses this only to test for a value of zero or less, not to
        /// round to a step.
        /// </summary>
        public static int g_DevLinkThroughLimInc = DEVICE_LINK_THROUGH_LIM_INC_DEFAULT;

        #endregion
        /// <summary>
        /// Opens the Pem camera settings window, or restores and focuses it when it is open.
        /// </summary>
        public static void Showform(Form owner_)
        {
            try
            {
                npPemSettings.pPemSettings.Showform(owner_);
                // Copied after Showform returns, so g_Form refers to whichever form pPemSettings
                // holds once it has created or restored the window.
                g_Form = npPemSettings.pPemSettings.g_Form;
            }
            catch (Exception exc)
            {
                // Errors are caught here and handed to ProcessException, so they are not rethrown
                // to the owner form.
                npException.pException.ProcessException(exc, true);
            }
        }

        #region SetIni_

        /// <summary>
        /// Applies every stored value in one pass. Width and height come before the offsets, and
        /// the exposure time before the frame rate is read back, as the camera's ranges depend on
        /// them. dispMsg_ is false for the whole batch, so blocked settings are skipped silently.
        /// </summary>
        public static void SetIni_vPemGeni(bool setCamera_, bool setupCamera_)
        {
            //If there is a system error.
            if (nuGenicam.uGenicam.CheckForSystemError_Pem())
            {
                // On a system error no setter runs and every stored value stays as loaded.
                return;
            }

            // setupCamera_ reaches only width and height, because only they rebuild the grab
            // buffers. With setupCamera_ true the buffers are rebuilt once after each of the two
            // calls.
            SetIni_Width(g_Width, setCamera_, setupCamera_, false);
            SetIni_Height(g_Height, setCamera_, setupCamera_, false);
            SetIni_OffsetX(g_OffsetX, setCamera_, false);
            SetIni_OffsetY(g_OffsetY, setCamera_, false);

            // Frame rate is applied before exposure time here. The frame rate, exposure time and
            // gain setters do not check for grabbing, so they can reach the camera while it
            // captures.
            SetIni_AcqFrameRate(g_AcqFrameRate, setCamera_, false);
            SetIni_ExposureTime(g_ExposureTime, setCamera_, false);
            SetIni_Gain(g_Gain, setCamera_, false);

            SetIni_HeartbeatTimeout(g_HeartbeatTimeout, setCamera_, false);

            // Packet size and packet delay are refused while grabbing. Because dispMsg_ is false,
            // an in-range value is then kept silently, while an out-of-range one is still replaced
            // by a bound.
            SetIni_PacketSize(g_PacketSize, setCamera_, false);
            SetIni_PacketDelay(g_PacketDelay, setCamera_, false);
            SetIni_DevLinkThroughLim(g_DevLinkThroughLim, setCamera_, false);
        }

        /// <summary>
        /// Sets the GenICam interface (USB3 or GigE) of the Pem camera and shows it on the main
        /// window. With allocDealloc_ the camera is closed, the cameras of the new interface are
        /// listed again, the index is re-clamped and the camera, its grab buffers and its
        /// properties are set up again.
        /// </summary>
        public static void SetIni_GeniType(nuGenicam.uGenicam.E_GeniType type_, bool stopGrabbing_, bool allocDealloc_)
        {
            try
            {
                // Grabbing stops only when the caller asks for it.
                if (stopGrabbing_ && nuGenicam.uGenicam.IsGrabbing_Pem())
                {
                    // Grabbing is stopped before the interface changes. With stopGrabbing_ false,
                    // a running grab is left alone.
                    nuGenicam.uGenicam.StopGrab_Pem(true);
                }

                g_GeniType = type_;
                // The enum's numeric value is used directly as the combo index, so the combo's
                // item order must match the E_GeniType values.
                uMain.VUi.IcboPemType_SelectedIndex = (int)g_GeniType;

                if (g_GeniType == nuGenicam.uGenicam.E_GeniType.Usb3)
                {
                    // The missing-port message does not return, so allocateCamera still runs
                    // afterwards when allocDealloc_ is true.
                    if (nuGenicam.uGenicam.g_SystemAllocated_USB3 == false)
                    {
                        nuUtility.uUtility.ShowInfoMessage("A USB3 port was not detected.", "Allocate Photon Emission USB3 Vision System");
                    }
                }
                else if (g_GeniType == nuGenicam.uGenicam.E_GeniType.GigE)
                {
                    if (nuGenicam.uGenicam.g_SystemAllocated_GigE == false)
                    {
                        nuUtility.uUtility.ShowInfoMessage("A GigE port was not detected.", "Allocate Photon Emission GigE Vision System");
                    }
                }

                if (allocDealloc_)
                {
                    // Passes true because the existing camera list belongs to the old interface
                    // and must be read again.
                    allocateCamera(true);
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the index of the Pem camera in the camera list, clamped to the list (-1 when no
        /// list exists), and shows it on the main window. With allocDealloc_ the selected camera
        /// is opened in place of the previous one.
        /// </summary>
        public static void SetIni_GeniIndex(Int32 val_, bool allocDealloc_)
        {
            try
            {
                // Returns before grabbing is stopped, so a system error leaves any running grab
                // untouched.
                if (nuGenicam.uGenicam.CheckForSystemError_Pem())
                {
                    return;
                }

                // Unlike SetIni_GeniType, a running grab is always stopped here, even when
                // allocDealloc_ is false.
                if (nuGenicam.uGenicam.IsGrabbing_Pem())
                {
                    nuGenicam.uGenicam.StopGrab_Pem(true);
                }

                // For example, with 3 cameras, a request of 5 gives 2 and a request of -4 gives 0.
                if (nuGenicam.uGenicam.g_DigitizerList_Pem == null)
                {
                    // An empty list is not null. In that case a request of 0 or more becomes
                    // Length-1, which is -1, while a negative request becomes 0 in the branch
                    // below.
                    val_ = -1;
                }
                else if (val_ < 0)
                {
                    val_ = 0;
                }
                else if (val_ > (nuGenicam.uGenicam.g_DigitizerList_Pem.Length - 1))
                {
                    val_ = nuGenicam.uGenicam.g_DigitizerList_Pem.Length - 1;
                }

                g_GeniIndex = val_;
                // Mirrors the clamped index on the main window, so the combo shows -1 when there
                // is no list.
                uMain.VUi.IcboPemIndex_SelectedIndex = g_GeniIndex;

                if (allocDealloc_)
                {
                    // Passes false, so the camera list read for the current interface is reused.
                    allocateCamera(false);
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Frees the Pem grab buffers and camera, optionally lists the cameras again, then opens
        /// the selected camera, allocates its grab buffers and reads its GenICam properties.
        /// </summary>
        private static void allocateCamera(bool reinventory_)
        {
            // The grab buffers are freed before the digitizer, which is the reverse of the order
            // in which they are allocated below.
            nuGenicam.uGenicam.DeallocateImageGrabBuffers_Pem();
            nuGenicam.uGenicam.DeallocateDigitizer_Pem();

            if (reinventory_)
            {
                // Reads the camera list for the current interface and then refills the index
                // choices from it.
                nuGenicam.uGenicam.GetMilDigitizerList_Pem();
                nuGenicam.uGenicam.PopulateCameraIndexInvoke_Pem();
            }

            if ((nuGenicam.uGenicam.g_DigitizerList_Pem != null) && (nuGenicam.uGenicam.g_DigitizerList_Pem.Length > 0))
            {
                if (reinventory_)
                {
                    // Clamps the stored index to the new list. allocDealloc_ is false here, so
                    // SetIni_GeniIndex does not call back into allocateCamera.
                    SetIni_GeniIndex(g_GeniIndex, false);
                }
                // A digitizer is opened only for a non-empty list. With no cameras,
                // IsDigitizerAllocated_Pem decides below whether the buffer list and properties
                // are skipped.
                nuGenicam.uGenicam.AllocateDigitizer_Pem();
            }

            // The raw grab buffer is allocated whether or not a digitizer was opened; the buffer
            // list and the property read need one.
            nuGenicam.uGenicam.AllocateMilRawGrabBuffer_Pem();
            if (nuGenicam.uGenicam.IsDigitizerAllocated_Pem())
            {
                nuGenicam.uGenicam.AllocMilGrabBufferList_Pem();
                nuGenicam.uGenicam.GetGenicamPropertiesInvoke_Pem(false);
            }
        }

        /// <summary>
        /// True when a value may be sent to the Pem camera: it is present and setCamera_ is true.
        /// With checkGrab_ it must also not be grabbing; a refusal is told when dispMsg_ is true
        /// and then tryVal_ is set, so the stored value is kept.
        /// </summary>
        private static bool canSetCamera(bool setCamera_, bool checkGrab_, bool dispMsg_, string what_, string title_, ref bool tryVal_)
        {
            // The grab test applies only when a camera is present, so a missing camera is never
            // treated as grabbing here.
            if (checkGrab_ && nuGenicam.uGenicam.IsCameraPresent_Pem() && nuGenicam.uGenicam.IsGrabbing_Pem())
            {
                if (dispMsg_)
                {
                    nuUtility.uUtility.ShowInfoMessage("The " + what_ + " cannot be set while capturing photon emission images.", title_);
                }
                // tryVal_ is set whether or not the message was shown, which tells the caller to
                // keep an in-range request out of the stored value.
                tryVal_ = true;
                return false;
            }
            // With no camera present this is false even when setCamera_ is true, so every caller
            // falls back to clamping.
            return setCamera_ && nuGenicam.uGenicam.IsCameraPresent_Pem();
        }

        /// <summary>
        /// Rebuilds the Pem grab buffers after an image size change and reads the camera's
        /// properties again, when asked and the camera is present and not grabbing.
        /// </summary>
        private static void setupCamera(bool setupCamera_)
        {
            if (setupCamera_ &&
                nuGenicam.uGenicam.IsCameraPresent_Pem() &&
                !nuGenicam.uGenicam.IsGrabbing_Pem())
            {
                // Repeats the buffer part of allocateCamera without touching the digitizer, so the
                // buffers pick up the new image size.
                nuGenicam.uGenicam.DeallocateImageGrabBuffers_Pem();
                nuGenicam.uGenicam.AllocateMilRawGrabBuffer_Pem();
                if (nuGenicam.uGenicam.IsDigitizerAllocated_Pem())
                {
                    nuGenicam.uGenicam.AllocMilGrabBufferList_Pem();
                    nuGenicam.uGenicam.GetGenicamPropertiesInvoke_Pem(false);
                }
            }
        }

        /// <summary>
        /// True when the camera has the enum feature and the selected entry of its list reads
        /// entry_, for example ExposureAuto at Continuous.
        /// </summary>
        private static bool isFeatureEntry(string feature_, System.Text.StringBuilder[] list_, int index_, string entry_)
        {
            nuGenicam.uGenicam.E_FeatureStatus nStatus = nuGenicam.uGenicam.GetFeatureStatus(nuGenicam.uGenicam.g_milDigitizer_Pem, feature_, false, false, false, false, false);

            // Any of these statuses, or a missing list, means the feature cannot be in the given
            // state, and the caller then treats the value as settable.
            if ((nStatus == 0) ||
                (nStatus == nuGenicam.uGenicam.E_FeatureStatus.noDigitizer) ||
                (nStatus == nuGenicam.uGenicam.E_FeatureStatus.notPresent) ||
                (nStatus == nuGenicam.uGenicam.E_FeatureStatus.notAvailable) ||
                (nStatus == nuGenicam.uGenicam.E_FeatureStatus.notImplemented) ||
                (list_ == null))
            {
                return false;
            }
            // Compares the entry text exactly and is case-sensitive. For example, with list
            // {"Off","Timed"}, index 0 and entry "Off" the result is true, while index 2 returns
            // false instead of throwing.
            return (index_ >= 0) && (index_ < list_.Length) && (list_[index_].ToString() == entry_);
        }

        /// <summary>
        /// Sets the image width. The camera result is stored when it can be written. Otherwise the
        /// value is clamped to g_WidthMin..g_WidthMax, for example 100 becomes 160 with the
        /// default limits. The grab buffers are rebuilt when setupCamera_ is true.
        /// </summary>
        public static void SetIni_Width(int valTry_, bool setCamera_, bool setupCamera_, bool dispMsg_)
        {
            bool tryVal = false;
            int val = 0;

            try
            {
                if (nuGenicam.uGenicam.CheckForSystemError_Pem())
                {
                    return;
                }

                if (canSetCamera(setCamera_, true, dispMsg_, "width", "Set Photon Emission Camera Width", ref tryVal))
                {
                    // The stored width is the val that SetWidth_Pem reports by ref, not valTry_,
                    // so it follows what the camera took.
                    nuGenicam.uGenicam.SetWidth_Pem(valTry_, dispMsg_, ref val);
                    g_Width = val;
                }
                else if (valTry_ < g_WidthMin)
                {
                    g_Width = g_WidthMin;
                }
                else if (valTry_ > g_WidthMax)
                {
                    g_Width = g_WidthMax;
                }
                else if (tryVal == false)
                {
                    g_Width = valTry_;
                }

                // Runs even when the width was refused or clamped; setupCamera makes its own
                // presence and grabbing checks.
                setupCamera(setupCamera_);
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Same as SetIni_Width for the height, clamped to g_HeightMin..g_HeightMax.
        /// </summary>
        public static void SetIni_Height(int valTry_, bool setCamera_, bool setupCamera_, bool dispMsg_)
        {
            bool tryVal = false;
            int val = 0;

            try
            {
                if (nuGenicam.uGenicam.CheckForSystemError_Pem())
                {
                    return;
                }

                if (canSetCamera(setCamera_, true, dispMsg_, "height", "Set Photon Emission Camera Height", ref tryVal))
                {
                    // As with width, the value reported by the camera is stored in place of the
                    // request.
                    nuGenicam.uGenicam.SetHeight_Pem(valTry_, dispMsg_, ref val);
                    g_Height = val;
                }
                else if (valTry_ < g_HeightMin)
                {
                    g_Height = g_HeightMin;
                }
                else if (valTry_ > g_HeightMax)
                {
                    g_Height = g_HeightMax;
                }
                else if (tryVal == false)
                {
                    g_Height = valTry_;
                }

                // Rebuilds the grab buffers for the new height under the same conditions as for
                // width.
                setupCamera(setupCamera_);
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the horizontal offset. It is refused while capturing and clamped to
        /// g_OffsetXMin..g_OffsetXMax when not sent to the camera.
        /// </summary>
        public static void SetIni_OffsetX(int valTry_, bool setCamera_, bool dispMsg_)
        {
            bool tryVal = false;
            int val = 0;

            try
            {
                if (nuGenicam.uGenicam.CheckForSystemError_Pem())
                {
                    return;
                }

                if (canSetCamera(setCamera_, true, dispMsg_, "offset x", "Set Photon Emission Camera Offset X", ref tryVal))
                {
                    nuGenicam.uGenicam.SetOffsetX_Pem(valTry_, dispMsg_, ref val);
                    // No buffer rebuild follows an offset change, unlike width and height.
                    g_OffsetX = val;
                }
                else if (valTry_ < g_OffsetXMin)
                {
                    g_OffsetX = g_OffsetXMin;
                }
                else if (valTry_ > g_OffsetXMax)
                {
                    g_OffsetX = g_OffsetXMax;
                }
                else if (tryVal == false)
                {
                    g_OffsetX = valTry_;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Same as SetIni_OffsetX for the vertical offset, clamped to g_OffsetYMin..g_OffsetYMax,
        /// with no buffer rebuild.
        /// </summary>
        public static void SetIni_OffsetY(int valTry_, bool setCamera_, bool dispMsg_)
        {
            bool tryVal = false;
            int val = 0;

            try
            {
                if (nuGenicam.uGenicam.CheckForSystemError_Pem())
                {
                    return;
                }

                if (canSetCamera(setCamera_, true, dispMsg_, "offset y", "Set Photon Emission Camera Offset Y", ref tryVal))
                {
                    nuGenicam.uGenicam.SetOffsetY_Pem(valTry_, dispMsg_, ref val);
                    g_OffsetY = val;
                }
                else if (valTry_ < g_OffsetYMin)
                {
                    g_OffsetY = g_OffsetYMin;
                }
                else if (valTry_ > g_OffsetYMax)
                {
                    g_OffsetY = g_OffsetYMax;
                }
                else if (tryVal == false)
                {
                    g_OffsetY = valTry_;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the frame rate, clamped to g_AcqFrameRateMin..g_AcqFrameRateMax when not sent.
        /// </summary>
        public static void SetIni_AcqFrameRate(double valTry_, bool setCamera_, bool dispMsg_)
        {
            bool tryVal = false;
            double val = 0;

            try
            {
                if (nuGenicam.uGenicam.CheckForSystemError_Pem())
                {
                    return;
                }

                // checkGrab_ is false, so the frame rate is sent even while grabbing. The empty
                // texts are never shown, because no message is raised without the grab check.
                if (canSetCamera(setCamera_, false, dispMsg_, "", "", ref tryVal))
                {
                    nuGenicam.uGenicam.SetAcqFrameRate_Pem(valTry_, dispMsg_, ref val);
                    g_AcqFrameRate = val;
                }
                else if (valTry_ < g_AcqFrameRateMin)
                {
                    g_AcqFrameRate = g_AcqFrameRateMin;
                }
                else if (valTry_ > g_AcqFrameRateMax)
                {
                    g_AcqFrameRate = g_AcqFrameRateMax;
                }
                else
                {
                    // No tryVal test is needed here, because canSetCamera sets it only on a grab
                    // refusal, which this call never makes.
                    g_AcqFrameRate = valTry_;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the exposure time. It is not sent while exposure mode is Off or exposure auto is
        /// Continuous, because the camera then ignores it; the value is then only clamped and
        /// stored.
        /// </summary>
        public static void SetIni_ExposureTime(double valTry_, bool setCamera_, bool dispMsg_)
        {
            bool tryVal = false;
            double val = 0;

            try
            {
                if (nuGenicam.uGenicam.CheckForSystemError_Pem())
                {
                    return;
                }

                // The auto checks run only with a camera present; without one, the value goes
                // straight to clamping.
                if (nuGenicam.uGenicam.IsCameraPresent_Pem())
                {
                    // Exposure mode Off is checked first, so its message wins when both Off and
                    // Continuous hold.
                    if (isFeatureEntry("ExposureMode", nuGenicam.uGenicam.g_ExposureModeEnumList_Pem, g_ExposureMode, "Off"))
                    {
                        if (dispMsg_)
                        {
                            nuUtility.uUtility.ShowInfoMessage("Changing the exposure time has no effect while exposure mode is set to off.", "Set Photon Emission Camera Exposure Time");
                        }
                        tryVal = true;
                    }
                    else if (isFeatureEntry("ExposureAuto", nuGenicam.uGenicam.g_ExposureAutoEnumList_Pem, g_ExposureAuto, "Continuous"))
                    {
                        if (dispMsg_)
                        {
                            nuUtility.uUtility.ShowInfoMessage("Changing the exposure time has no effect while exposure auto is set to continuous.", "Set Photon Emission Camera Exposure Time");
                        }
                        tryVal = true;
                    }
                }

                // When tryVal is already true, canSetCamera is not called and the request is
                // clamped and stored anyway. For example, with exposure auto Continuous, a request
                // of 50 stores g_ExposureTimeMin and sends nothing.
                if ((tryVal == false) && canSetCamera(setCamera_, false, dispMsg_, "", "", ref tryVal))
                {
                    nuGenicam.uGenicam.SetExposureTime_Pem(valTry_, dispMsg_, ref val);
                    g_ExposureTime = val;
                }
                else if (valTry_ < g_ExposureTimeMin)
                {
                    g_ExposureTime = g_ExposureTimeMin;
                }
                else if (valTry_ > g_ExposureTimeMax)
                {
                    g_ExposureTime = g_ExposureTimeMax;
                }
                else
                {
                    g_ExposureTime = valTry_;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the gain. It is not sent while gain auto is Continuous, and is otherwise clamped
        /// to g_GainMin..g_GainMax when not sent.
        /// </summary>
        public static void SetIni_Gain(double valTry_, bool setCamera_, bool dispMsg_)
        {
            bool tryVal = false;
            double val = 0;

            try
            {
                if (nuGenicam.uGenicam.CheckForSystemError_Pem())
                {
                    return;
                }

                // Both conditions must hold. Without a camera, or when gain auto is not
                // Continuous, the value is sent or clamped as usual.
                if (nuGenicam.uGenicam.IsCameraPresent_Pem() &&
                    isFeatureEntry("GainAuto", nuGenicam.uGenicam.g_GainAutoEnumList_Pem, g_GainAuto, "Continuous"))
                {
                    if (dispMsg_)
                    {
                        nuUtility.uUtility.ShowInfoMessage("Changing the gain has no effect while gain auto is set to continuous.", "Set Photon Emission Camera Gain");
                    }
                    tryVal = true;
                }

                // Continuous gain auto skips the camera, but the clamped request is still stored,
                // as with exposure time.
                if ((tryVal == false) && canSetCamera(setCamera_, false, dispMsg_, "", "", ref tryVal))
                {
                    nuGenicam.uGenicam.SetGain_Pem(valTry_, dispMsg_, ref val);
                    g_Gain = val;
                }
                else if (valTry_ < g_GainMin)
                {
                    g_Gain = g_GainMin;
                }
                else if (valTry_ > g_GainMax)
                {
                    g_Gain = g_GainMax;
                }
                else
                {
                    g_Gain = valTry_;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the heartbeat timeout. It is sent even while grabbing, and otherwise clamped to
        /// g_HeartbeatTimeoutMin..g_HeartbeatTimeoutMax and stored.
        /// </summary>
        public static void SetIni_HeartbeatTimeout(double valTry_, bool setCamera_, bool dispMsg_)
        {
            bool tryVal = false;
            double val = 0;

            try
            {
                if (nuGenicam.uGenicam.CheckForSystemError_Pem())
                {
                    return;
                }

                if (canSetCamera(setCamera_, false, dispMsg_, "", "", ref tryVal))
                {
                    nuGenicam.uGenicam.SetHeartbeatTimeout_Pem(valTry_, dispMsg_, ref val);
                    g_HeartbeatTimeout = val;
                }
                else if (valTry_ < g_HeartbeatTimeoutMin)
                {
                    g_HeartbeatTimeout = g_HeartbeatTimeoutMin;
                }
                else if (valTry_ > g_HeartbeatTimeoutMax)
                {
                    g_HeartbeatTimeout = g_HeartbeatTimeoutMax;
                }
                else
                {
                    g_HeartbeatTimeout = valTry_;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the packet size. It is refused while grabbing and clamped to
        /// g_PacketSizeMin..g_PacketSizeMax when not sent.
        /// </summary>
        public static void SetIni_PacketSize(int valTry_, bool setCamera_, bool dispMsg_)
        {
            bool tryVal = false;
            int val = 0;

            try
            {
                if (nuGenicam.uGenicam.CheckForSystemError_Pem())
                {
                    return;
                }

                if (canSetCamera(setCamera_, true, dispMsg_, "packet size", "Set Photon Emission Camera Packet Size", ref tryVal))
                {
                    // When SetPacketSize_Pem reports failure, the stored size falls back to
                    // g_PacketSizeMin instead of the value reported by ref.
                    if (nuGenicam.uGenicam.SetPacketSize_Pem(valTry_, dispMsg_, ref val) == true)
                    {
                        g_PacketSize = val;
                    }
                    else
                    {
                        g_PacketSize = g_PacketSizeMin;
                    }
                }
                else if (valTry_ < g_PacketSizeMin)
                {
                    g_PacketSize = g_PacketSizeMin;
                }
                else if (valTry_ > g_PacketSizeMax)
                {
                    g_PacketSize = g_PacketSizeMax;
                }
                else if (tryVal == false)
                {
                    g_PacketSize = valTry_;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the packet delay. It is refused while grabbing and clamped to
        /// g_PacketDelayMin..g_PacketDelayMax when not sent.
        /// </summary>
        public static void SetIni_PacketDelay(int valTry_, bool setCamera_, bool dispMsg_)
        {
            bool tryVal = false;
            int val = 0;

            try
            {
                if (nuGenicam.uGenicam.CheckForSystemError_Pem())
                {
                    return;
                }

                if (canSetCamera(setCamera_, true, dispMsg_, "packet delay", "Set Photon Emission Camera Packet Delay", ref tryVal))
                {
                    nuGenicam.uGenicam.SetPacketDelay_Pem(valTry_, dispMsg_, ref val);
                    g_PacketDelay = val;
                }
                else if (valTry_ < g_PacketDelayMin)
                {
                    g_PacketDelay = g_PacketDelayMin;
                }
                else if (valTry_ > g_PacketDelayMax)
                {
                    g_PacketDelay = g_PacketDelayMax;
                }
                else if (tryVal == false)
                {
                    g_PacketDelay = valTry_;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the device link throughput limit. It is sent even while grabbing, and otherwise
        /// clamped to g_DevLinkThroughLimMin..g_DevLinkThroughLimMax.
        /// </summary>
        public static void SetIni_DevLinkThroughLim(int valTry_, bool setCamera_, bool dispMsg_)
        {
            bool tryVal = false;
            int val = 0;

            try
            {
                if (nuGenicam.uGenicam.CheckForSystemError_Pem())
                {
                    return;
                }

                if (canSetCamera(setCamera_, false, dispMsg_, "", "", ref tryVal))
                {
                    nuGenicam.uGenicam.SetDevLinkThroughLim_Pem(valTry_, dispMsg_, ref val);
                    g_DevLinkThroughLim = val;
                }
                else if (valTry_ < g_DevLinkThroughLimMin)
                {
                    g_DevLinkThroughLim = g_DevLinkThroughLimMin;
                }
                else if (valTry_ > g_DevLinkThroughLimMax)
                {
                    g_DevLinkThroughLim = g_DevLinkThroughLimMax;
                }
                else if (g_DevLinkThroughLimInc <= 0)
                {
                    g_DevLinkThroughLim = g_DevLinkThroughLimMin;
                }
                else
                {
                    g_DevLinkThroughLim = valTry_;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }
        #endregion

        /// <summary>
        /// Writes every .ini field to the PemGeni section as text; the GenICam type as its number.
        /// </summary>
        public static void SaveINI(string filename_)
        {
            try
            {
                // Each key is written as its own call, so a failure partway through leaves the
                // earlier keys already written.
                WritePrivateProfileString("PemGeni", "GeniType", g_GeniType.ToString("d"), filename_);
                WritePrivateProfileString("PemGeni", "GeniIndex", g_GeniIndex.ToString(), filename_);

                WritePrivateProfileString("PemGeni", "Width", g_Width.ToString(), filename_);
                WritePrivateProfileString("PemGeni", "Height", g_Height.ToString(), filename_);
                WritePrivateProfileString("PemGeni", "OffsetX", g_OffsetX.ToString(), filename_);
                WritePrivateProfileString("PemGeni", "OffsetY", g_OffsetY.ToString(), filename_);

                WritePrivateProfileString("PemGeni", "AcqFrameRate", g_AcqFrameRate.ToString(), filename_);
                WritePrivateProfileString("PemGeni", "ExposureTime", g_ExposureTime.ToString(), filename_);
                WritePrivateProfileString("PemGeni", "Gain", g_Gain.ToString(), filename_);

                WritePrivateProfileString("PemGeni", "HeartbeatTimeout", g_HeartbeatTimeout.ToString(), filename_);

                WritePrivateProfileString("PemGeni", "PacketSize", g_PacketSize.ToString(), filename_);
                WritePrivateProfileString("PemGeni", "PacketDelay", g_PacketDelay.ToString(), filename_);
                WritePrivateProfileString("PemGeni", "DevLinkThroughLim", g_DevLinkThroughLim.ToString(), filename_);

                // The fields that carry no .ini mark, such as the pixel format and the auto modes,
                // are not written.
                WritePrivateProfileString("PemGeni", "UserSetSelector", g_UserSetSelector.ToString(), filename_);
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Reads the PemGeni section back into the globals. Each value is range-checked, with a
        /// default for bad input. It only stores the values; SetIni_vPemGeni then applies them.
        /// </summary>
        public static void LoadINI(string filename_)
        {
            System.Text.StringBuilder returnVal = null;

            int iVal = 0;

            try
            {
                // The capacity of 50 matches the size passed to each GetPrivateProfileString call.
                // The same buffer is reused, and each read overwrites it.
                returnVal = new System.Text.StringBuilder(50);

                // GetPrivateProfileString returns the number of characters copied, 0 for a missing
                // key given the "" default. That count is passed with the buffer to
                // FormatReturnedString.
                iVal = Convert.ToInt32(GetPrivateProfileString("PemGeni", "GeniType", "", returnVal, 50, filename_));
                // The stored number is range-checked between the numeric values of Usb3 and GigE
                // before the cast back to the enum.
                g_GeniType = (nuGenicam.uGenicam.E_GeniType)nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Photon Emission Camera: GenICam Type", Convert.ToInt32(nuGenicam.uGenicam.E_GeniType.Usb3), Convert.ToInt32(nuGenicam.uGenicam.E_GeniType.GigE), Convert.ToInt32(GENI_TYPE_DEFAULT), true, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("PemGeni", "GeniIndex", "", returnVal, 50, filename_));
                // The full integer range is accepted, because SetIni_GeniIndex clamps the index to
                // the camera list.
                g_GeniIndex = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Photon Emission Camera: GenICam Index", int.MinValue, int.MaxValue, 0, true, true);

                iVal = Convert.ToInt32(GetPrivateProfileString("PemGeni", "Width", "", returnVal, 50, filename_));
                // The range here is the fixed constants, not the working g_Width limits, so a
                // loaded width can still be clamped again by SetIni_Width against the camera's
                // limits.
                g_Width = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Photon Emission GenICam Properties: Width", WIDTH_MIN, WIDTH_MAX, WIDTH_DEFAULT, true, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("PemGeni", "Height", "", returnVal, 50, filename_));
                g_Height = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Photon Emission GenICam Properties: Height", HEIGHT_MIN, HEIGHT_MAX, HEIGHT_DEFAULT, true, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("PemGeni", "OffsetX", "", returnVal, 50, filename_));
                g_OffsetX = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Photon Emission GenICam Properties: Offset X", OFFSET_X_MIN, OFFSET_X_MAX, OFFSET_X_DEFAULT, true, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("PemGeni", "OffsetY", "", returnVal, 50, filename_));
                g_OffsetY = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Photon Emission GenICam Properties: Offset Y", OFFSET_Y_MIN, OFFSET_Y_MAX, OFFSET_Y_DEFAULT, true, true);

                iVal = Convert.ToInt32(GetPrivateProfileString("PemGeni", "AcqFrameRate", "", returnVal, 50, filename_));
                // The double settings are read through CheckDouble against their constant ranges,
                // in the same pattern as the integers.
                g_AcqFrameRate = nuUtility.uUtility.CheckDouble(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Photon Emission GenICam Properties: Frame Rate", ACQ_FRAME_RATE_MIN, ACQ_FRAME_RATE_MAX, ACQ_FRAME_RATE_DEFAULT, true, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("PemGeni", "ExposureTime", "", returnVal, 50, filename_));
                g_ExposureTime = nuUtility.uUtility.CheckDouble(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Photon Emission GenICam Properties: Exposure Time", EXPOSURE_TIME_MIN, EXPOSURE_TIME_MAX, EXPOSURE_TIME_DEFAULT, true, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("PemGeni", "Gain", "", returnVal, 50, filename_));
                g_Gain = nuUtility.uUtility.CheckDouble(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Photon Emission GenICam Properties: Gain", GAIN_MIN, GAIN_MAX, GAIN_DEFAULT, true, true);

                iVal = Convert.ToInt32(GetPrivateProfileString("PemGeni", "HeartbeatTimeout", "", returnVal, 50, filename_));
                g_HeartbeatTimeout = nuUtility.uUtility.CheckDouble(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Photon Emission GenICam Properties: Heartbeat Timeout", HEARTBEAT_TIMEOUT_MIN, HEARTBEAT_TIMEOUT_MAX, HEARTBEAT_TIMEOUT_DEFAULT, true, true);

                iVal = Convert.ToInt32(GetPrivateProfileString("PemGeni", "PacketSize", "", returnVal, 50, filename_));
                g_PacketSize = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Photon Emission GenICam Properties: Packet Size", PACKET_SIZE_MIN, PACKET_SIZE_MAX, PACKET_SIZE_DEFAULT, true, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("PemGeni", "PacketDelay", "", returnVal, 50, filename_));
                g_PacketDelay = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Photon Emission GenICam Properties: Packet Delay", PACKET_DELAY_MIN, PACKET_DELAY_MAX, PACKET_DELAY_DEFAULT, true, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("PemGeni", "DevLinkThroughLim", "", returnVal, 50, filename_));
                g_DevLinkThroughLim = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Photon Emission GenICam Properties: Device Link Throughput Limit", DEVICE_LINK_THROUGH_LIM_MIN, DEVICE_LINK_THROUGH_LIM_MAX, DEVICE_LINK_THROUGH_LIM_DEFAULT, true, true);

                iVal = Convert.ToInt32(GetPrivateProfileString("PemGeni", "UserSetSelector", "", returnVal, 50, filename_));
                // Accepts any integer, and falls back to -1, the no-selection value, for bad
                // input.
                g_UserSetSelector = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Photon Emission GenICam Properties: User Set Selector", int.MinValue, int.MaxValue, -1, true, true);
            }
            catch (Exception exc)
            {
                // A failure here leaves the keys already read in place and the rest at their
                // previous values.
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// The Win32 INI reader. Without a CharSet, the strings are marshaled with the platform's
        /// default ANSI setting.
        /// </summary>
        [DllImport("kernel32")]
        static extern int GetPrivateProfileString(string Section, string Key, string Default, System.Text.StringBuilder RetVal, int Size, string FilePath);

        /// <summary>
        /// The Win32 INI writer, used by SaveINI for every key of the PemGeni section.
        /// </summary>
        [DllImport("kernel32")]
        static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

	}
}
