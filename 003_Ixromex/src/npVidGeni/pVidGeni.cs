/*
 * Holds the video camera's acquisition and GenICam feature settings in static fields, pushes them
 * to the camera through nuGenicam.uGenicam, mirrors them into the settings form and stores them in
 * an INI file. LoadINI fills the g_ fields with range-checked values, SetIni_vVidGeni then runs
 * every field through its SetIni_ setter, and SaveINI writes the fields back. Each setter checks
 * for a system error, holds off the camera write while grabbing or while an automatic mode governs
 * the value, and otherwise writes the camera and keeps the value the call reports. When the camera
 * is not written it keeps a clamped copy of the requested value, and then refreshes the form if it
 * is loaded. The pixel format, video mode, width and height setters can also tear down and rebuild
 * the grab buffers and the display.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace Ixromex.npVidGeni
{
    /// <summary>
    /// Static, so every field below is process-wide state shared by the settings form, the display
    /// module and the INI code; nothing here is per-instance, and a value set by one caller is seen
    /// by all others at once.
    /// </summary>
    static class pVidGeni
    {
        #region Constants

        /// <summary>
        /// The WIDTH_ limits are used twice: LoadINI range-checks the stored Width against them,
        /// and they seed g_WidthMin and g_WidthMax, which SetIni_Width clamps against whenever the
        /// camera is not written.
        /// </summary>
        public const int WIDTH_MIN = 160;
        public const int WIDTH_MAX = 65535;
        /// <summary>
        /// Fallback LoadINI passes for a missing or rejected Width key; the HEIGHT_, OFFSET_ and
        /// other _DEFAULT constants play the same role for their own keys.
        /// </summary>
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
        /// <summary>
        /// Single fallback shared by the ReverseX and ReverseY keys in LoadINI.
        /// </summary>
        public const bool REVERSE_DEFAULT = false;

        /// <summary>
        /// Fallback for the AcqFrameRateEnabled key; the ACQ_FRAME_RATE_ limits below both
        /// range-check the AcqFrameRate key and seed g_AcqFrameRateMin and g_AcqFrameRateMax.
        /// </summary>
        public const bool ACQ_FRAME_RATE_ENABLED_DEFAULT = false;
        public const double ACQ_FRAME_RATE_MIN = 0.001;
        public const double ACQ_FRAME_RATE_MAX = 1000;
        public const double ACQ_FRAME_RATE_DEFAULT = 30;

        /// <summary>
        /// Full scale of the exposure trackbar value on the display form; SetIni_ExposureTime and
        /// SetIni_ExpCompensation both map their value onto 0..EXPOSURE_SLIDER_MAX and clamp the
        /// result to that span.
        /// </summary>
        public const int EXPOSURE_SLIDER_MAX = 1000;
        public const double EXPOSURE_TIME_MIN = 100;
        /// <summary>
        /// Besides bounding the ExposureTime key, this constant is the multiplier
        /// SetIni_ExposureTime applies to the frame period (1.0 / g_AcqFrameRate) to get the top of
        /// the slider span.
        /// </summary>
        public const double EXPOSURE_TIME_MAX = 1000000;
        public const double EXPOSURE_TIME_DEFAULT = 1000;

        public const double EXPOSURE_COMPENSATION_MIN = -1000;
        public const double EXPOSURE_COMPENSATION_MAX = 1000;
        public const double EXPOSURE_COMPENSATION_DEFAULT = 0;

        /// <summary>
        /// Balance ratios are kept on a byte scale of 0..255 in the fields, the form and the INI
        /// file; SetIni_BalanceRatio converts between this scale and the camera-side range held in
        /// g_BalanceRatioValMin and g_BalanceRatioValMax.
        /// </summary>
        public const byte BALANCE_RATIO_MIN = 0;
        public const byte BALANCE_RATIO_MAX = 255;
        public const byte BALANCE_RATIO_RED_DEFAULT = 255;
        public const byte BALANCE_RATIO_GREEN_DEFAULT = 128;
        public const byte BALANCE_RATIO_BLUE_DEFAULT = 255;

        public const double GAIN_MIN = -1000;
        public const double GAIN_MAX = 1000;
        public const double GAIN_DEFAULT = 0;

        /// <summary>
        /// Heartbeat limits are doubles, so LoadINI checks the key with CheckDouble and the form
        /// field gets them through a decimal cast.
        /// </summary>
        public const double HEARTBEAT_TIMEOUT_MIN = 500000;
        public const double HEARTBEAT_TIMEOUT_MAX = 100000000;
        public const double HEARTBEAT_TIMEOUT_DEFAULT = 5000000;

        /// <summary>
        /// The _INC_DEFAULT constant seeds g_PacketSizeInc, which SetIni_PacketSize hands to the
        /// form as the step and also tests: a step of zero or less makes the setter fall back to
        /// g_PacketSizeMin.
        /// </summary>
        public const int PACKET_SIZE_MIN = 512;
        public const int PACKET_SIZE_MAX = 100000;
        public const int PACKET_SIZE_INC_DEFAULT = 1;
        public const int PACKET_SIZE_DEFAULT = 8000;

        public const int PACKET_DELAY_MIN = 100;
        public const int PACKET_DELAY_MAX = 65535;
        public const int PACKET_DELAY_DEFAULT = 500;

        /// <summary>
        /// This minimum seeds g_DevLinkThroughLimMin for the setter's clamp; LoadINI checks the key
        /// against 0 instead, so a stored value from 0 to 219 loads as is and is raised to
        /// g_DevLinkThroughLimMin by SetIni_DevLinkThroughLim when the camera is not written.
        /// </summary>
        public const int DEVICE_LINK_THROUGH_LIM_MIN = 220;
        public const int DEVICE_LINK_THROUGH_LIM_MAX = 125000000;
        public const int DEVICE_LINK_THROUGH_LIM_INC_DEFAULT = 1;
        public const int DEVICE_LINK_THROUGH_LIM_DEFAULT = 100000000;

        #endregion
        #region Variables

        /// <summary>
        /// Current setting values, read and written by the setters and by SaveINI and LoadINI,
        /// which cover every field in this block whether or not it carries the marker. Enum-style
        /// fields are indexes into the matching uGenicam enum list; -1 means no selection, as the
        /// -1 fallbacks and the &lt;= -1 checks in the setters show.
        /// </summary>
        public static int g_PixelFormat = 0; // .ini
        public static int g_VideoMode = 0;

        public static int g_Width = 0; // .ini
        public static int g_Height = 0;
        public static int g_OffsetX = 0; // .ini
        public static int g_OffsetY = 0;
        /// <summary>
        /// Plain flags; SaveINI writes them as bool.ToString() text and LoadINI reads them back
        /// through CheckBoolean.
        /// </summary>
        public static bool g_ReverseX = false; // .ini
        public static bool g_ReverseY = false;

        public static int g_AcquisitionMode = 0; // .ini

        /// <summary>
        /// Unlike the other camera settings, this flag's setter has no grabbing check, so it can be
        /// written while capturing.
        /// </summary>
        public static bool g_AcqFrameRateEnabled = false; // .ini
        public static int g_AcqFrameRateAuto = 0; // .ini
        public static double g_AcqFrameRate = 0; // .ini

        public static int g_ExposureMode = 0; // .ini
        public static int g_ExposureAuto = 0; // .ini
        public static double g_ExposureTime = 0; // .ini

        public static int g_ExpCompensationAuto = 0; // .ini
        public static double g_ExpCompensation = 0; // .ini

        public static int g_BalanceWhiteAuto = 0; // .ini
        /// <summary>
        /// SetIni_BalanceRatio stores into these three bytes only inside its form-loaded switch, so
        /// with the form closed they keep whatever LoadINI or another caller gave them.
        /// </summary>
        public static byte g_BalanceRatioRed = 0; // .ini
        public static byte g_BalanceRatioGreen = 0; // .ini
        public static byte g_BalanceRatioBlue = 0; // .ini

        public static int g_GainAuto = 0; // .ini
        public static double g_Gain = 0; // .ini

        /// <summary>
        /// Held as a double in the same units as the HEARTBEAT_TIMEOUT_ constants and passed
        /// unchanged to SetHeartbeatTimeout_Vid.
        /// </summary>
        public static double g_HeartbeatTimeout = 0; // .ini

        public static int g_PacketSize = 0; // .ini
        public static int g_PacketDelay = 0; // .ini
        public static int g_DevLinkThroughLim = 0; // .ini

        public static int g_UserSetSelector = 0; // .ini
        public static int g_UserSetDefault = 0; // .ini

        /// <summary>
        /// Window position is only saved and loaded here; LoadINI bounds it by the primary screen's
        /// size when reading.
        /// </summary>
        public static int g_WindowTop = 0; // .ini
        public static int g_WindowLeft = 0; // .ini

        /// <summary>
        /// The settings form; Showform creates it on demand and replaces it once it has been
        /// disposed. Setters touch it only when g_FLoaded is true.
        /// </summary>
        public static nvVidGeni.vVidGeni g_Form;
        /// <summary>
        /// Not set in this class; it gates every form refresh below and makes Showform reactivate
        /// the existing window instead of showing a new one.
        /// </summary>
        public static bool g_FLoaded = false;

        /// <summary>
        /// Working bounds and steps, started from the constants and public so other code can change
        /// them; the setters read them at call time both to clamp values and to set the form's
        /// ranges.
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

        /// <summary>
        /// Frame rate bounds used by SetIni_AcqFrameRate's clamp and copied to the form as
        /// decimals.
        /// </summary>
        public static double g_AcqFrameRateMin = ACQ_FRAME_RATE_MIN;
        public static double g_AcqFrameRateMax = ACQ_FRAME_RATE_MAX;

        /// <summary>
        /// g_ExposureTimeMin is also the bottom of the exposure slider span, so changing it shifts
        /// where a given exposure time lands on the trackbar.
        /// </summary>
        public static double g_ExposureTimeMin = EXPOSURE_TIME_MIN;
        public static double g_ExposureTimeMax = EXPOSURE_TIME_MAX;

        /// <summary>
        /// These two bounds set both the clamp and the slider span in SetIni_ExpCompensation; with
        /// -1000..1000 a compensation of 0 lands in the middle of the trackbar.
        /// </summary>
        public static double g_ExpCompensationMin = EXPOSURE_COMPENSATION_MIN;
        public static double g_ExpCompensationMax = EXPOSURE_COMPENSATION_MAX;

        /// <summary>
        /// Camera-side range that the byte scale 0..255 maps onto. With the initial 0..255 the
        /// scale factor in SetIni_BalanceRatio is exactly 1, so bytes pass to the camera unchanged.
        /// </summary>
        public static double g_BalanceRatioValMin = BALANCE_RATIO_MIN;
        public static double g_BalanceRatioValMax = BALANCE_RATIO_MAX;

        public static double g_GainMin = GAIN_MIN;
        public static double g_GainMax = GAIN_MAX;

        public static double g_HeartbeatTimeoutMin = HEARTBEAT_TIMEOUT_MIN;
        public static double g_HeartbeatTimeoutMax = HEARTBEAT_TIMEOUT_MAX;

        /// <summary>
        /// Packet size bounds and step used by the clamp, the step check and the form's range.
        /// </summary>
        public static int g_PacketSizeMin = PACKET_SIZE_MIN;
        public static int g_PacketSizeMax = PACKET_SIZE_MAX;
        public static int g_PacketSizeInc = PACKET_SIZE_INC_DEFAULT;

        public static int g_PacketDelayMin = PACKET_DELAY_MIN;
        public static int g_PacketDelayMax = PACKET_DELAY_MAX;

        /// <summary>
        /// Device link throughput bounds and step; the step is tested for zero or less in the
        /// setter, which then falls back to the minimum.
        /// </summary>
        public static int g_DevLinkThroughLimMin = DEVICE_LINK_THROUGH_LIM_MIN;
        public static int g_DevLinkThroughLimMax = DEVICE_LINK_THROUGH_LIM_MAX;
        public static int g_DevLinkThroughLimInc = DEVICE_LINK_THROUGH_LIM_INC_DEFAULT;

        #endregion
        /// <summary>
        /// Shows the settings form owned by owner_, creating it if there is none or if the previous
        /// one was disposed, or brings the already loaded form back to the normal window state and
        /// activates it.
        /// </summary>
        public static void Showform(Form owner_)
        {
            // A disposed form cannot be shown again, so the null check and the IsDisposed check
            // both lead to a fresh instance before Show is called.
            try
            {
                //If the form is not loaded.
                if (g_FLoaded == false)
                {
                    //If the object doesn't exist.
                    if (g_Form == null)
                    {
                        //Create a new form.
                        g_Form = new nvVidGeni.vVidGeni();
                    }

                    //If the form is disposed.
                    if (g_Form.IsDisposed)
                    {
                        //Create a new form.
                        g_Form = new nvVidGeni.vVidGeni();
                    }

                    //Show the form.
                    g_Form.Show(owner_);
                }
                //Else the form is loaded.
                else
                {
                    //Show the form.
                    g_Form.WindowState = FormWindowState.Normal;
                    // Already loaded: restore from minimized and bring the existing window forward
                    // instead of opening a second copy.
                    g_Form.Activate();
                }
            }
            catch (Exception exc)
            {
                // Any failure, including one raised by the form's constructor, goes to the shared
                // exception handler, which every handler in this class calls with true as its
                // second argument.
                npException.pException.ProcessException(exc, true);
            }
        }

        #region SetIni_

        /// <summary>
        /// Applies every stored setting in one pass, typically after LoadINI. setCamera_ decides
        /// whether each value is written to the camera, and setupCamera_ is passed only to the four
        /// format and geometry setters, which then rebuild buffers and display. Every call passes
        /// false for the message flag, so no message boxes appear during the bulk apply.
        /// </summary>
        public static void SetIni_vVidGeni(bool setCamera_, bool setupCamera_)
        {
            //If there is a system error.
            if (nuGenicam.uGenicam.CheckForSystemError_Vid())
            {
                //Return.
                return;
            }

			// Pixel format and video mode go first because, with setupCamera_ true, their setters
			// reallocate the grab buffers and display, and later geometry values are applied on
			// top of that.
			SetIni_PixelFormat(g_PixelFormat, setCamera_, setupCamera_, false);
			SetIni_VideoMode(g_VideoMode, setCamera_, setupCamera_, false);

            // Width and height also take setupCamera_, so with it true the buffers and display are
            // rebuilt once per call, four times in this pass in all.
            SetIni_Width(g_Width, setCamera_, setupCamera_, false);
            SetIni_Height(g_Height, setCamera_, setupCamera_, false);
            // Offsets and reverse flags only take setCamera_; their setters never reallocate
            // anything.
            SetIni_OffsetX(g_OffsetX, setCamera_, false);
            SetIni_OffsetY(g_OffsetY, setCamera_, false);
            SetIni_ReverseX(g_ReverseX, setCamera_, false);
            SetIni_ReverseY(g_ReverseY, setCamera_, false);

            SetIni_AcquisitionMode(g_AcquisitionMode, setCamera_, false);

            // The enable flag and the auto selection are applied before the rate because
            // SetIni_AcqFrameRate reads g_AcqFrameRateAuto to decide whether the rate may be
            // written.
            SetIni_AcqFrameRateEnabled(g_AcqFrameRateEnabled, setCamera_, false);
            SetIni_AcqFrameRateAuto(g_AcqFrameRateAuto, setCamera_, false);
            SetIni_AcqFrameRate(g_AcqFrameRate, setCamera_, false);

            // Mode and auto selections are stored first because SetIni_ExposureTime and
            // SetIni_ExpCompensation read g_ExposureMode and g_ExposureAuto to decide whether to
            // write the camera and update the slider.
            SetIni_ExposureMode(g_ExposureMode, setCamera_, false);
            SetIni_ExposureAuto(g_ExposureAuto, setCamera_, false);
            SetIni_ExposureTime(g_ExposureTime, setCamera_, false);

            // The compensation auto selection precedes the compensation value for the same reason:
            // the value setter reads g_ExpCompensationAuto.
            SetIni_ExpCompensationAuto(g_ExpCompensationAuto, setCamera_, false);
            SetIni_ExpCompensation(g_ExpCompensation, setCamera_, false);

            // When its selection's text contains "off", SetIni_BalanceWhiteAuto already pushes the
            // three ratios with setCamera_ true, and the lines below apply them again with the
            // caller's setCamera_.
            SetIni_BalanceWhiteAuto(g_BalanceWhiteAuto, setCamera_, false);
            SetIni_BalanceRatio(nuGenicam.uGenicam.E_Color.red, g_BalanceRatioRed, setCamera_, false);
            SetIni_BalanceRatio(nuGenicam.uGenicam.E_Color.green, g_BalanceRatioGreen, setCamera_, false);
            SetIni_BalanceRatio(nuGenicam.uGenicam.E_Color.blue, g_BalanceRatioBlue, setCamera_, false);

            // Gain auto goes first because SetIni_Gain skips the camera write while g_GainAuto
            // names a "Continuous" entry.
            SetIni_GainAuto(g_GainAuto, setCamera_, false);
            SetIni_Gain(g_Gain, setCamera_, false);

            SetIni_HeartbeatTimeout(g_HeartbeatTimeout, setCamera_, false);

            // Packet size and packet delay are refused while grabbing; the throughput limit has no
            // grabbing check.
            SetIni_PacketSize(g_PacketSize, setCamera_, false);
            SetIni_PacketDelay(g_PacketDelay, setCamera_, false);
            SetIni_DevLinkThroughLim(g_DevLinkThroughLim, setCamera_, false);

            SetIni_UserSetSelector(g_UserSetSelector, setCamera_, false);
            SetIni_UserSetDefault(g_UserSetDefault, setCamera_, false);
        }

        /// <summary>
        /// Sets the pixel format index. While grabbing it keeps the stored value and can only show
        /// a message. When the camera is not written, an empty or missing enum list forces -1;
        /// otherwise valTry_ is stored. With setupCamera_ true and not grabbing, it then tears down
        /// and rebuilds the display and grab buffers for the new format.
        /// </summary>
        public static void SetIni_PixelFormat(int valTry_, bool setCamera_, bool setupCamera_, bool dispMsg_)
        {
            // Set when a grab is running; it stops both the camera write and the final branch that
            // would store valTry_, so the stored index stays as it was.
            bool tryVal = false;
            // Receives through ref whatever SetPixelFormat_Vid reports, which becomes the stored
            // index.
            int val = 0;

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        // On a system error nothing is written or stored; the form is just
                        // resynchronized with the current index before returning.
                        g_Form.IcboPixelFormat_SelectedIndex = g_PixelFormat;
                    }
                    return;
                }

                //If the display is loaded.
                if ((npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (nuGenicam.uGenicam.IsGrabbing_Vid() == true))
                {
                    if (dispMsg_ == true)
                    {
                        nuUtility.uUtility.ShowInfoMessage("The pixel format cannot be set while capturing video images.", "Set Video Camera Pixel Format");
                    }
                    // Only the display form being loaded, a camera being present and grabbing all
                    // hold together count as grabbing here; if any of them fails, this gate stays
                    // open.
                    tryVal = true;
                }

                // The camera is written only with no grab running, the display loaded, a camera
                // present and setCamera_ true; in every other case one of the fallback branches
                // below decides the stored value.
                if ((tryVal == false) && 
                    (npVidUi.pVidUi.g_FLoaded == true) && 
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (nuGenicam.uGenicam.IsGrabbing_Vid() == false) &&
                    (setCamera_ == true))
                {
                    nuGenicam.uGenicam.SetPixelFormat_Vid(valTry_, dispMsg_, ref val);
                    g_PixelFormat = val;

                }
                else if ((nuGenicam.uGenicam.g_PixelFormatEnumList_Vid == null) || 
                       (nuGenicam.uGenicam.g_PixelFormatEnumList_Vid.Length == 0))
                {
                    // No enum list or an empty one means there is nothing to index, so the stored
                    // index becomes -1 whatever was requested, even while grabbing.
                    g_PixelFormat = -1;
                }
                else if (tryVal == false)
                {
                    // valTry_ is stored without checking it against the enum list's length; a
                    // later camera write goes through SetPixelFormat_Vid, which reports the value
                    // actually kept.
                    g_PixelFormat = valTry_;
                }

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    // Refresh the form's selection from the stored index, whichever branch set it,
                    // including -1.
                    g_Form.IcboPixelFormat_SelectedIndex = g_PixelFormat;
                }

                // Rebuild only with no grab running and setupCamera_ true; pixel format can change
                // the buffer layout, so the display and buffers are recreated after the format
                // change above.
                if ((npVidUi.pVidUi.g_FLoaded == true) && 
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (nuGenicam.uGenicam.IsGrabbing_Vid() == false) && 
                    (setupCamera_ == true))
                {
                    // The display is released before the grab buffers, and the raw buffer is
                    // allocated again before the display, so the display is only set up against
                    // buffers of the new format.
                    npVidUi.pVidUi.DeallocateDisplay();

                    nuGenicam.uGenicam.DeallocateImageGrabBuffers_Vid();

                    nuGenicam.uGenicam.AllocateMilRawGrabBuffer_Vid();
                    // The grab buffer list is allocated only when a digitizer exists; without one
                    // only the raw buffer is created.
                    if (nuGenicam.uGenicam.IsDigitizerAllocated_Vid() == true)
                    {
                        nuGenicam.uGenicam.AllocMilGrabBufferList_Vid();
                    }

                    // AllocateDisplay can leave the display unloaded, so g_FLoaded is checked
                    // again before selecting the image into the panel, resizing and zooming out to
                    // full view.
                    npVidUi.pVidUi.AllocateDisplay();
                    if (npVidUi.pVidUi.g_FLoaded == true)
                    {
                        npVidUi.pVidUi.SelectMilDisplayImage(npVidUi.pVidUi.g_Form.IpanDisplay_Handle);
                        npVidUi.pVidUi.SetupMilVideoDisplay();
                        npVidUi.pVidUi.g_Form.ResizeForm();
                        npVidUi.pVidUi.g_Form.SetDisplayTool(npVidUi.pVidUi.E_SelectedTool.zoomOutFull);
                    }
					
					// Re-reads the GenICam properties after the rebuild so other values and limits
					// reflect the new format; it needs the digitizer, hence the same check.
					if (nuGenicam.uGenicam.IsDigitizerAllocated_Vid() == true)
					{
                        nuGenicam.uGenicam.GetGenicamPropertiesInvoke_Vid(false);
                    }
                }
            }
            catch (Exception exc)
            {
                // Exceptions from the camera calls or the rebuild are reported through the shared
                // handler; fields set before the failure keep their new values.
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the video mode index with the same steps as SetIni_PixelFormat: grabbing gate,
        /// camera write or enum-list fallback to -1, form refresh, and an optional rebuild of
        /// buffers and display when setupCamera_ is true and no grab is running.
        /// </summary>
        public static void SetIni_VideoMode(int valTry_, bool setCamera_, bool setupCamera_, bool dispMsg_)
        {
            bool tryVal = false;
            int val = 0;

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        g_Form.IcboVideoMode_SelectedIndex = g_VideoMode;
                    }
                    return;
                }

                //If the display is loaded.
                if ((npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) &&
                    (nuGenicam.uGenicam.IsGrabbing_Vid() == true))
                {
                    if (dispMsg_ == true)
                    {
                        nuUtility.uUtility.ShowInfoMessage("The video mode cannot be set while capturing video images.", "Set Video Camera Video Mode");
                    }
                    // While grabbing the stored mode is kept; only the message is shown when
                    // dispMsg_ is true.
                    tryVal = true;
                }

                if ((tryVal == false) &&
                    (npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) &&
                    (nuGenicam.uGenicam.IsGrabbing_Vid() == false) &&
                    (setCamera_ == true))
                {
                    // The stored mode is whatever SetVideoMode_Vid leaves in val, not necessarily
                    // valTry_.
                    nuGenicam.uGenicam.SetVideoMode_Vid(valTry_, dispMsg_, ref val);
                    g_VideoMode = val;

                }
                else if ((nuGenicam.uGenicam.g_VideoModeEnumList_Vid == null) ||
                       (nuGenicam.uGenicam.g_VideoModeEnumList_Vid.Length == 0))
                {
                    // Without an enum list the index is set to -1 even while grabbing, since this
                    // branch does not test tryVal.
                    g_VideoMode = -1;
                }
                else if (tryVal == false)
                {
                    g_VideoMode = valTry_;
                }

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    g_Form.IcboVideoMode_SelectedIndex = g_VideoMode;
                }

                // Same rebuild sequence as in SetIni_PixelFormat; a new video mode can change the
                // image layout, so buffers and display are recreated in the same order.
                if ((npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) &&
                    (nuGenicam.uGenicam.IsGrabbing_Vid() == false) &&
                    (setupCamera_ == true))
                {
                    npVidUi.pVidUi.DeallocateDisplay();

                    nuGenicam.uGenicam.DeallocateImageGrabBuffers_Vid();

                    nuGenicam.uGenicam.AllocateMilRawGrabBuffer_Vid();
                    if (nuGenicam.uGenicam.IsDigitizerAllocated_Vid() == true)
                    {
                        nuGenicam.uGenicam.AllocMilGrabBufferList_Vid();
                    }

                    npVidUi.pVidUi.AllocateDisplay();
                    if (npVidUi.pVidUi.g_FLoaded == true)
                    {
                        npVidUi.pVidUi.SelectMilDisplayImage(npVidUi.pVidUi.g_Form.IpanDisplay_Handle);
                        npVidUi.pVidUi.SetupMilVideoDisplay();
                        npVidUi.pVidUi.g_Form.ResizeForm();
                        npVidUi.pVidUi.g_Form.SetDisplayTool(npVidUi.pVidUi.E_SelectedTool.zoomOutFull);
                    }

                    if (nuGenicam.uGenicam.IsDigitizerAllocated_Vid() == true)
                    {
                        nuGenicam.uGenicam.GetGenicamPropertiesInvoke_Vid(false);
                    }
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the image width. While grabbing the camera is not written; otherwise the camera's
        /// reported width is stored. Without a camera write the request is clamped to
        /// g_WidthMin..g_WidthMax. The form's numeric field gets the bounds, step and value, and
        /// setupCamera_ triggers the buffer and display rebuild.
        /// </summary>
        public static void SetIni_Width(int valTry_, bool setCamera_, bool setupCamera_, bool dispMsg_)
        {
            bool tryVal = false;
            int val = 0;

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        g_Form.InudWidth_Value = g_Width;
                    }
                    return;
                }

                //If the display is loaded.
                if ((npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (nuGenicam.uGenicam.IsGrabbing_Vid() == true))
                {
                    if (dispMsg_ == true)
                    {
                        nuUtility.uUtility.ShowInfoMessage("The width cannot be set while capturing video images.", "Set Video Camera Width");
                    }
                    // tryVal only guards the last assignment below, so while grabbing an
                    // out-of-range request still moves g_Width to the nearer bound, while an
                    // in-range one leaves g_Width unchanged.
                    tryVal = true;
                }

                if ((tryVal == false) &&
                    (npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (nuGenicam.uGenicam.IsGrabbing_Vid() == false) &&
                    (setCamera_ == true))
                {
                    // The camera path skips the local clamp; the width stored is whatever
                    // SetWidth_Vid reports in val.
                    nuGenicam.uGenicam.SetWidth_Vid(valTry_, dispMsg_, ref val);
                    g_Width = val;
                }
                else if (valTry_ < g_WidthMin)
                {
                    // Example without a camera write: valTry_ 100 stores 160 (g_WidthMin), 70000
                    // stores 65535 (g_WidthMax), and 1280 is stored as is.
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

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    // The maximum is first widened to decimal.MaxValue so the new minimum can be
                    // applied without ever exceeding the old maximum; only then are the real
                    // maximum, step and value set.
                    g_Form.InudWidth_Maximum = decimal.MaxValue;
                    g_Form.InudWidth_Minimum = g_WidthMin;
                    g_Form.InudWidth_Maximum = g_WidthMax;
                    g_Form.InudWidth_Increment = g_WidthInc;
                    g_Form.InudWidth_Value = g_Width;
                    // Refreshes the form's label that shows the current maximum width, after the
                    // range above has been set.
                    g_Form.Set_lblWidthMax();
                }

                if ((npVidUi.pVidUi.g_FLoaded == true) && 
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (nuGenicam.uGenicam.IsGrabbing_Vid() == false) && 
                    (setupCamera_ == true))
                {
                    // Width changes the buffer size, so the same teardown and rebuild as for pixel
                    // format runs when setupCamera_ is true and no grab is running.
                    npVidUi.pVidUi.DeallocateDisplay();

                    nuGenicam.uGenicam.DeallocateImageGrabBuffers_Vid();

                    nuGenicam.uGenicam.AllocateMilRawGrabBuffer_Vid();
                    if (nuGenicam.uGenicam.IsDigitizerAllocated_Vid() == true)
                    {
                        nuGenicam.uGenicam.AllocMilGrabBufferList_Vid();
                    }

                    npVidUi.pVidUi.AllocateDisplay();
                    if (npVidUi.pVidUi.g_FLoaded == true)
                    {
                        npVidUi.pVidUi.SelectMilDisplayImage(npVidUi.pVidUi.g_Form.IpanDisplay_Handle);
                        npVidUi.pVidUi.SetupMilVideoDisplay();
                        npVidUi.pVidUi.g_Form.ResizeForm();
                        npVidUi.pVidUi.g_Form.SetDisplayTool(npVidUi.pVidUi.E_SelectedTool.zoomOutFull);
                    }

                    if (nuGenicam.uGenicam.IsDigitizerAllocated_Vid() == true)
                    {
                        nuGenicam.uGenicam.GetGenicamPropertiesInvoke_Vid(false);
                    }
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the image height with the same rules as SetIni_Width: grabbing gate, camera write
        /// or clamp to g_HeightMin..g_HeightMax, form range and value refresh, and an optional
        /// rebuild.
        /// </summary>
        public static void SetIni_Height(int valTry_, bool setCamera_, bool setupCamera_, bool dispMsg_)
        {
            bool tryVal = false;
            int val = 0;

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        g_Form.InudHeight_Value = g_Height;
                    }
                    return;
                }

                //If the display is loaded.
                if ((npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (nuGenicam.uGenicam.IsGrabbing_Vid() == true))
                {
                    if (dispMsg_ == true)
                    {
                        nuUtility.uUtility.ShowInfoMessage("The height cannot be set while capturing video images.", "Set Video Camera Height");
                    }
                    tryVal = true;
                }

                if ((tryVal == false) &&
                    (npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (nuGenicam.uGenicam.IsGrabbing_Vid() == false) &&
                    (setCamera_ == true))
                {
                    nuGenicam.uGenicam.SetHeight_Vid(valTry_, dispMsg_, ref val);
                    g_Height = val;

                }
                else if (valTry_ < g_HeightMin)
                {
                    // Example without a camera write: valTry_ 100 stores 120 (g_HeightMin), while
                    // 960 is stored unchanged.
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

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    // Same ordering as for width: widen the maximum, set the minimum, then the
                    // real maximum, step and value.
                    g_Form.InudHeight_Maximum = decimal.MaxValue;
                    g_Form.InudHeight_Minimum = g_HeightMin;
                    g_Form.InudHeight_Maximum = g_HeightMax;
                    g_Form.InudHeight_Increment = g_HeightInc;
                    g_Form.InudHeight_Value = g_Height;
                    g_Form.Set_lblHeightMax();
                }

                if ((npVidUi.pVidUi.g_FLoaded == true) && 
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (nuGenicam.uGenicam.IsGrabbing_Vid() == false) && 
                    (setupCamera_ == true))
                {
                    // A new height changes the buffer size, so buffers and display are rebuilt
                    // when setupCamera_ is true and no grab is running.
                    npVidUi.pVidUi.DeallocateDisplay();

                    nuGenicam.uGenicam.DeallocateImageGrabBuffers_Vid();

                    nuGenicam.uGenicam.AllocateMilRawGrabBuffer_Vid();
                    if (nuGenicam.uGenicam.IsDigitizerAllocated_Vid() == true)
                    {
                        nuGenicam.uGenicam.AllocMilGrabBufferList_Vid();
                    }

                    npVidUi.pVidUi.AllocateDisplay();
                    if (npVidUi.pVidUi.g_FLoaded == true)
                    {
                        npVidUi.pVidUi.SelectMilDisplayImage(npVidUi.pVidUi.g_Form.IpanDisplay_Handle);
                        npVidUi.pVidUi.SetupMilVideoDisplay();
                        npVidUi.pVidUi.g_Form.ResizeForm();
                        npVidUi.pVidUi.g_Form.SetDisplayTool(npVidUi.pVidUi.E_SelectedTool.zoomOutFull);
                    }

                    if (nuGenicam.uGenicam.IsDigitizerAllocated_Vid() == true)
                    {
                        nuGenicam.uGenicam.GetGenicamPropertiesInvoke_Vid(false);
                    }
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the horizontal offset. It follows the width setter's gate, camera write and clamp,
        /// but takes no setupCamera_ and never rebuilds buffers.
        /// </summary>
        public static void SetIni_OffsetX(int valTry_, bool setCamera_, bool dispMsg_)
        {
            bool tryVal = false;
            int val = 0;

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        g_Form.InudOffsetX_Value = g_OffsetX;
                    }
                    return;
                }

                //If the display is loaded.
                if ((npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (nuGenicam.uGenicam.IsGrabbing_Vid() == true))
                {
                    if (dispMsg_ == true)
                    {
                        nuUtility.uUtility.ShowInfoMessage("The offset x cannot be set while capturing video images.", "Set Video Camera Offset X");
                    }
                    // As in the width setter, tryVal blocks only the camera write and the final
                    // in-range branch; an out-of-range request is still clamped into the stored
                    // value.
                    tryVal = true;
                }

                if ((tryVal == false) &&
                    (npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (nuGenicam.uGenicam.IsGrabbing_Vid() == false) &&
                    (setCamera_ == true))
                {
                    nuGenicam.uGenicam.SetOffsetX_Vid(valTry_, dispMsg_, ref val);
                    g_OffsetX = val;

                }
                else if (valTry_ < g_OffsetXMin)
                {
                    // Example without a camera write: a negative request stores 0 (g_OffsetXMin).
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

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    // Widen the maximum, then apply the minimum, maximum, step and value, and
                    // update the maximum label.
                    g_Form.InudOffsetX_Maximum = decimal.MaxValue;
                    g_Form.InudOffsetX_Minimum = g_OffsetXMin;
                    g_Form.InudOffsetX_Maximum = g_OffsetXMax;
                    g_Form.InudOffsetX_Increment = g_OffsetXInc;
                    g_Form.InudOffsetX_Value = g_OffsetX;
                    g_Form.Set_lblOffsetXMax();
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the vertical offset with the same rules as SetIni_OffsetX, using the OffsetY bounds
        /// and step.
        /// </summary>
        public static void SetIni_OffsetY(int valTry_, bool setCamera_, bool dispMsg_)
        {
            bool tryVal = false;
            int val = 0;

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        g_Form.InudOffsetY_Value = g_OffsetY;
                    }
                    return;
                }

                //If the display is loaded.
                if ((npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (nuGenicam.uGenicam.IsGrabbing_Vid() == true))
                {
                    if (dispMsg_ == true)
                    {
                        nuUtility.uUtility.ShowInfoMessage("The offset y cannot be set while capturing video images.", "Set Video Camera Offset Y");
                    }
                    tryVal = true;
                }

                if ((tryVal == false) &&
                    (npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (nuGenicam.uGenicam.IsGrabbing_Vid() == false) &&
                    (setCamera_ == true))
                {
                    nuGenicam.uGenicam.SetOffsetY_Vid(valTry_, dispMsg_, ref val);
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

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    // Same range ordering as the other numeric fields.
                    g_Form.InudOffsetY_Maximum = decimal.MaxValue;
                    g_Form.InudOffsetY_Minimum = g_OffsetYMin;
                    g_Form.InudOffsetY_Maximum = g_OffsetYMax;
                    g_Form.InudOffsetY_Increment = g_OffsetYInc;
                    g_Form.InudOffsetY_Value = g_OffsetY;
                    g_Form.Set_lblOffsetYMax();
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the horizontal reverse flag. While grabbing the flag keeps its stored value;
        /// otherwise the camera's reported flag is stored, or valTry_ when the camera is not
        /// written.
        /// </summary>
        public static void SetIni_ReverseX(bool valTry_, bool setCamera_, bool dispMsg_)
        {
            bool tryVal = false;
            bool val = false;

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        g_Form.IchkReverseX_Checked = g_ReverseX;
                    }
                    return;
                }

                //If the display is loaded.
                if ((npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) &&
                    (nuGenicam.uGenicam.IsGrabbing_Vid() == true))
                {
                    if (dispMsg_ == true)
                    {
                        nuUtility.uUtility.ShowInfoMessage("Reverse X cannot be set while capturing video images.", "Set Video Camera Reverse X");
                    }
                    tryVal = true;
                }

                // This condition has no IsGrabbing_Vid check of its own; the grabbing case is
                // already excluded through tryVal.
                if ((tryVal == false) &&
                    (npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) &&
                    (setCamera_ == true))
                {
                    nuGenicam.uGenicam.SetReverseX_Vid(valTry_, dispMsg_, ref val);
                    g_ReverseX = val;
                }
                else if (tryVal == false)
                {
                    // A bool has no range to clamp, so with no camera write the requested flag is
                    // stored as is.
                    g_ReverseX = valTry_;
                }

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    g_Form.IchkReverseX_Checked = g_ReverseX;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the vertical reverse flag with the same rules as SetIni_ReverseX.
        /// </summary>
        public static void SetIni_ReverseY(bool valTry_, bool setCamera_, bool dispMsg_)
        {
            bool tryVal = false;
            bool val = false;

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        g_Form.IchkReverseY_Checked = g_ReverseY;
                    }
                    return;
                }

                //If the display is loaded.
                if ((npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) &&
                    (nuGenicam.uGenicam.IsGrabbing_Vid() == true))
                {
                    if (dispMsg_ == true)
                    {
                        nuUtility.uUtility.ShowInfoMessage("Reverse Y cannot be set while capturing video images.", "Set Video Camera Reverse Y");
                    }
                    tryVal = true;
                }

                if ((tryVal == false) &&
                    (npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) &&
                    (setCamera_ == true))
                {
                    // The stored flag is whatever SetReverseY_Vid leaves in val.
                    nuGenicam.uGenicam.SetReverseY_Vid(valTry_, dispMsg_, ref val);
                    g_ReverseY = val;
                }
                else if (tryVal == false)
                {
                    g_ReverseY = valTry_;
                }

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    g_Form.IchkReverseY_Checked = g_ReverseY;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the acquisition mode index: refused while grabbing, written to the camera when
        /// allowed, else -1 without an enum list or valTry_ with one, then mirrored into the form.
        /// </summary>
        public static void SetIni_AcquisitionMode(int valTry_, bool setCamera_, bool dispMsg_)
        {
            bool tryVal = false;
            int val = 0;

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        g_Form.IcboAcquisitionMode_SelectedIndex = g_AcquisitionMode;
                    }
                    return;
                }

                //If the display is loaded.
                if ((npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (nuGenicam.uGenicam.IsGrabbing_Vid() == true))
                {
                    if (dispMsg_ == true)
                    {
                        nuUtility.uUtility.ShowInfoMessage("The acquisition mode cannot be set while capturing video images.", "Set Video Camera Acquisition Mode");
                    }
                    tryVal = true;
                }

                if ((tryVal == false) &&
                    (npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (nuGenicam.uGenicam.IsGrabbing_Vid() == false) &&
                    (setCamera_ == true))
                {
                    nuGenicam.uGenicam.SetAcquisitionMode_Vid(valTry_, dispMsg_, ref val);
                    g_AcquisitionMode = val;

                }
                else if ((nuGenicam.uGenicam.g_AcqModeEnumList_Vid == null) || 
                       (nuGenicam.uGenicam.g_AcqModeEnumList_Vid.Length == 0))
                {
                    // An empty or missing enum list gives -1 even while grabbing, because this
                    // branch does not test tryVal.
                    g_AcquisitionMode = -1;
                }
                else if (tryVal == false)
                {
                    g_AcquisitionMode = valTry_;
                }

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    g_Form.IcboAcquisitionMode_SelectedIndex = g_AcquisitionMode;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets whether the acquisition frame rate is enabled. The stored value comes from the
        /// camera's reply through tryVal. When the camera is not written, tryVal keeps valTry_
        /// and that is what gets stored.
        /// </summary>
        public static void SetIni_AcqFrameRateEnabled(bool valTry_, bool setCamera_, bool dispMsg_)
        {
            bool tryVal = valTry_;

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        g_Form.IchkAcqFrameRateEnabled_Checked = g_AcqFrameRateEnabled;
                    }
                    return;
                }

                // No grabbing gate: the enable flag can be written while a grab is running,
                // provided the display is loaded, a camera is present and setCamera_ is true.
                if ((npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) &&
                    (setCamera_ == true))
                {
                    nuGenicam.uGenicam.SetAcqFrameRateEnabled_Vid(valTry_, dispMsg_, ref tryVal);
                }

                // Stored unconditionally after the optional camera call, so a call that leaves
                // tryVal untouched stores valTry_.
                g_AcqFrameRateEnabled = tryVal;

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    g_Form.IchkAcqFrameRateEnabled_Checked = g_AcqFrameRateEnabled;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the frame rate auto selection. There is no grabbing gate; the camera's reported
        /// index is stored when written, otherwise -1 without an enum list, or valTry_ as given.
        /// </summary>
        public static void SetIni_AcqFrameRateAuto(int valTry_, bool setCamera_, bool dispMsg_)
        {
            int val = 0;

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        g_Form.IcboAcqFrameRateAuto_SelectedIndex = g_AcqFrameRateAuto;
                    }
                    return;
                }

                if ((npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) &&
                    (setCamera_ == true))
                {
                    nuGenicam.uGenicam.SetAcqFrameRateAuto_Vid(valTry_, dispMsg_, ref val);
                    g_AcqFrameRateAuto = val;

                }
                else if ((nuGenicam.uGenicam.g_AcqFrameRateAutoEnumList_Vid == null) || 
                       (nuGenicam.uGenicam.g_AcqFrameRateAutoEnumList_Vid.Length == 0))
                {
                    // -1 here is what SetIni_AcqFrameRate later reads as "no auto selection made".
                    g_AcqFrameRateAuto = -1;
                }
                else
                {
                    g_AcqFrameRateAuto = valTry_;
                }

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    g_Form.IcboAcqFrameRateAuto_SelectedIndex = g_AcqFrameRateAuto;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the acquisition frame rate. If the camera has an AcquisitionFrameRateAuto feature
        /// and the stored selection names "Continuous", the camera is not written; a missing
        /// selection only produces a warning. The value is then either the camera's reply or
        /// valTry_ clamped to g_AcqFrameRateMin..g_AcqFrameRateMax, and the form gets three decimal
        /// places.
        /// </summary>
        public static void SetIni_AcqFrameRate(double valTry_, bool setCamera_, bool dispMsg_)
        {
            // Starts at error so nothing counts as usable until GetFeatureStatus has been called.
            nuGenicam.uGenicam.E_FeatureStatus nStatus = nuGenicam.uGenicam.E_FeatureStatus.error;

            int nSize = 0;
            bool tryVal = false;
            double val = 0;

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        g_Form.InudAcqFrameRate_Value = (decimal)g_AcqFrameRate;
                    }
                    return;
                }

                if ((npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true))
                {
                    //If AcquisitionFrameRateAuto is present and available in the camera.
                    nStatus = nuGenicam.uGenicam.GetFeatureStatus(nuGenicam.uGenicam.g_milDigitizer_Vid, "AcquisitionFrameRateAuto", false, false, false, false, false);
                    // The auto selection is consulted only when the feature status is none of 0,
                    // noDigitizer, notPresent, notAvailable or notImplemented, and the enum list
                    // exists; otherwise the rate is treated as freely settable.
                    if ((nStatus != 0) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.noDigitizer) &&
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.notPresent) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.notAvailable) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.notImplemented) && 
                        (nuGenicam.uGenicam.g_AcqFrameRateAutoEnumList_Vid != null))
                    {
                        nSize = nuGenicam.uGenicam.g_AcqFrameRateAutoEnumList_Vid.Length;
                        if (g_AcqFrameRateAuto < nSize)
                        {
                            // A stored index of -1 or less means no auto selection; the rate is
                            // still written, with only an optional warning.
                            if (g_AcqFrameRateAuto <= -1)
                            {
                                if (dispMsg_ == true)
                                {
                                    nuUtility.uUtility.ShowInfoMessage("The frame rate may not have an effect if a frame rate auto selection has not been made.", "Set Video Camera Frame Rate");
                                }
                            }
                            else if ((nSize > 0) && 
                                     (g_AcqFrameRateAuto < nSize) && 
                                     (nuGenicam.uGenicam.g_AcqFrameRateAutoEnumList_Vid[g_AcqFrameRateAuto].ToString() == "Continuous"))
                            {
                                if (dispMsg_ == true)
                                {
                                    nuUtility.uUtility.ShowInfoMessage("The frame rate has no effect while frame rate auto is set to continuous.", "Set Video Camera Frame Rate");
                                }
                                // Blocks only the camera write; the fallback branches below do not
                                // test tryVal, so the clamped request is still stored and shown.
                                tryVal = true;
                            }
                        }
                    }
                }

                // Write the camera only with no gate raised and setCamera_ true; the rate stored
                // is what SetAcqFrameRate_Vid reports.
                if ((npVidUi.pVidUi.g_FLoaded == true) && 
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (tryVal == false) &&
                    (setCamera_ == true))
                {
                    nuGenicam.uGenicam.SetAcqFrameRate_Vid(valTry_, dispMsg_, ref val);
                    g_AcqFrameRate = val;
                }
                else if (valTry_ < g_AcqFrameRateMin)
                {
                    // Example without a camera write: valTry_ 0 stores 0.001 (g_AcqFrameRateMin),
                    // valTry_ 5000 stores 1000.
                    g_AcqFrameRate = g_AcqFrameRateMin;
                }
                else if (valTry_ > g_AcqFrameRateMax)
                {
                    g_AcqFrameRate = g_AcqFrameRateMax;
                }
                else
                {
                    g_AcqFrameRate = valTry_;
                }

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    g_Form.InudAcqFrameRate_Maximum = decimal.MaxValue;
                    g_Form.InudAcqFrameRate_Minimum = (decimal)g_AcqFrameRateMin;
                    g_Form.InudAcqFrameRate_Maximum = (decimal)g_AcqFrameRateMax;
                    // Three decimal places let the form show rates down to g_AcqFrameRateMin's
                    // 0.001.
                    g_Form.InudAcqFrameRate_DecimalPlaces = 3;
                    // The casts from double to decimal throw on NaN or infinity, which the catch
                    // below then reports.
                    g_Form.InudAcqFrameRate_Value = (decimal)g_AcqFrameRate;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the exposure mode index with no grabbing gate: the camera's reported index when
        /// written, else -1 without an enum list, or valTry_.
        /// </summary>
        public static void SetIni_ExposureMode(int valTry_, bool setCamera_, bool dispMsg_)
        {
            int val = 0;

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        g_Form.IcboExposureMode_SelectedIndex = g_ExposureMode;
                    }
                    return;
                }

                if ((npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (setCamera_ == true))
                {
                    nuGenicam.uGenicam.SetExposureMode_Vid(valTry_, dispMsg_, ref val);
                    g_ExposureMode = val;

                }
                else if ((nuGenicam.uGenicam.g_ExposureModeEnumList_Vid == null) || 
                       (nuGenicam.uGenicam.g_ExposureModeEnumList_Vid.Length == 0))
                {
                    // SetIni_ExposureTime and SetIni_ExpCompensation read this -1 as "no exposure
                    // mode selected".
                    g_ExposureMode = -1;
                }
                else
                {
                    g_ExposureMode = valTry_;
                }

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    g_Form.IcboExposureMode_SelectedIndex = g_ExposureMode;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the exposure auto index the same way as the exposure mode, with no grabbing gate.
        /// </summary>
        public static void SetIni_ExposureAuto(int valTry_, bool setCamera_, bool dispMsg_)
        {
            int val = 0;

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        g_Form.IcboExposureAuto_SelectedIndex = g_ExposureAuto;
                    }
                    return;
                }

                if ((npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (setCamera_ == true))
                {
                    nuGenicam.uGenicam.SetExposureAuto_Vid(valTry_, dispMsg_, ref val);
                    g_ExposureAuto = val;

                }
                else if ((nuGenicam.uGenicam.g_ExposureAutoEnumList_Vid == null) || 
                       (nuGenicam.uGenicam.g_ExposureAutoEnumList_Vid.Length == 0))
                {
                    // -1 here makes SetIni_ExposureTime warn that the time may not take effect,
                    // instead of blocking it.
                    g_ExposureAuto = -1;
                }
                else
                {
                    g_ExposureAuto = valTry_;
                }

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    g_Form.IcboExposureAuto_SelectedIndex = g_ExposureAuto;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the exposure time. Two gates can block the camera write: ExposureMode naming "Off"
        /// and ExposureAuto naming "Continuous", each checked only if the feature is usable. The
        /// value is the camera's reply or the clamped request, and when neither gate is raised the
        /// display's exposure trackbar is moved to match.
        /// </summary>
        public static void SetIni_ExposureTime(double valTry_, bool setCamera_, bool dispMsg_)
        {
            nuGenicam.uGenicam.E_FeatureStatus nStatus = nuGenicam.uGenicam.E_FeatureStatus.error;

            int nSize = 0;
            bool tryVal1 = false;
            bool tryVal2 = false;
            double val = 0;
            double eTime = 0;
            int newVal = 0;

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        g_Form.InudExposureTime_Value = (decimal)g_ExposureTime;
                    }
                    return;
                }

                if ((npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true))
                {
                    //If ExposureMode is present and available in the camera.
                    nStatus = nuGenicam.uGenicam.GetFeatureStatus(nuGenicam.uGenicam.g_milDigitizer_Vid, "ExposureMode", false, false, false, false, false);
                    // Same feature-status filter as elsewhere: the ExposureMode selection is
                    // consulted only when the feature is usable and its enum list exists.
                    if ((nStatus != 0) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.noDigitizer) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.notPresent) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.notAvailable) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.notImplemented) && 
                        (nuGenicam.uGenicam.g_ExposureModeEnumList_Vid != null))
                    {
                        nSize = nuGenicam.uGenicam.g_ExposureModeEnumList_Vid.Length;
                        // No mode selected (-1 or less) only warns; the write still goes ahead.
                        if (g_ExposureMode <= -1)
                        {
                            if (dispMsg_ == true)
                            {
                                nuUtility.uUtility.ShowInfoMessage("Changing the exposure time may not have an effect if an exposure mode selection has not been made.", "Set Video Camera Exposure Time");
                            }
                        }
                        else if ((nSize > 0) && 
                                 (g_ExposureMode < nSize) && 
                                 (nuGenicam.uGenicam.g_ExposureModeEnumList_Vid[g_ExposureMode].ToString() == "Off"))
                        {
                            if (dispMsg_ == true)
                            {
                                nuUtility.uUtility.ShowInfoMessage("Changing the exposure time has no effect while exposure mode is set to off.", "Set Video Camera Exposure Time");
                            }
                            // tryVal1 blocks the camera write and the slider update, but the
                            // clamped request is still stored below.
                            tryVal1 = true;
                        }
                    }

                    //If ExposureAuto is present and available in the camera.
                    nStatus = nuGenicam.uGenicam.GetFeatureStatus(nuGenicam.uGenicam.g_milDigitizer_Vid, "ExposureAuto", false, false, false, false, false);
                    // ExposureAuto is checked separately, so either selection alone can block the
                    // write.
                    if ((nStatus != 0) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.noDigitizer) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.notPresent) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.notAvailable) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.notImplemented) && 
                        (nuGenicam.uGenicam.g_ExposureAutoEnumList_Vid != null))
                    {
                        nSize = nuGenicam.uGenicam.g_ExposureAutoEnumList_Vid.Length;
                        if (g_ExposureAuto <= -1)
                        {
                            if (dispMsg_ == true)
                            {
                                nuUtility.uUtility.ShowInfoMessage("Changing the exposure time may not have an effect if an exposure auto selection has not been made.", "Set Video Camera Exposure Time");
                            }
                        }
                        else if ((nSize > 0) && 
                                 (g_ExposureAuto < nSize) && 
                                 (nuGenicam.uGenicam.g_ExposureAutoEnumList_Vid[g_ExposureAuto].ToString() == "Continuous"))
                        {
                            if (dispMsg_ == true)
                            {
                                nuUtility.uUtility.ShowInfoMessage("Changing the exposure time has no effect while exposure auto is set to continuous.", "Set Video Camera Exposure Time");
                            }
                            // tryVal2 blocks the camera write and the slider update just as
                            // tryVal1 does.
                            tryVal2 = true;
                        }
                    }
                }

                // Both gates must be clear and setCamera_ true for the camera write; the stored
                // time is then what SetExposureTime_Vid reports.
                if ((npVidUi.pVidUi.g_FLoaded == true) && 
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (tryVal1 == false) && 
                    (tryVal2 == false) &&
                    (setCamera_ == true))
                {
                    nuGenicam.uGenicam.SetExposureTime_Vid(valTry_, dispMsg_, ref val);
                    g_ExposureTime = val;
                }
                else if (valTry_ < g_ExposureTimeMin)
                {
                    // Example without a camera write: valTry_ 50 stores 100 (g_ExposureTimeMin),
                    // 2000000 stores 1000000.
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

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    g_Form.InudExposureTime_Maximum = decimal.MaxValue;
                    g_Form.InudExposureTime_Minimum = (decimal)g_ExposureTimeMin;
                    g_Form.InudExposureTime_Maximum = (decimal)g_ExposureTimeMax;
                    g_Form.InudExposureTime_Value = (decimal)g_ExposureTime;
                }

                // The slider is moved only when the display form is loaded and neither gate is
                // raised; it does not depend on setCamera_.
                if ((npVidUi.pVidUi.g_FLoaded == true) && 
                    (tryVal1 == false) && 
                    (tryVal2 == false))
                {
                    // Top of the slider span: the frame period multiplied by EXPOSURE_TIME_MAX.
                    // With g_AcqFrameRate 30, eTime = (1/30) * 1000000 ≈ 33333.3.
                    eTime = (1.0 / g_AcqFrameRate) * EXPOSURE_TIME_MAX;
                    // Linear map of g_ExposureTimeMin..eTime onto 0..EXPOSURE_SLIDER_MAX. With
                    // time 1000, minimum 100 and eTime 33333.3: 900 * 1000 / 33233.3 ≈ 27.08,
                    // truncated to 27.
                    newVal = (int)((g_ExposureTime - g_ExposureTimeMin) * EXPOSURE_SLIDER_MAX / (eTime - g_ExposureTimeMin));
                    if (newVal < 0)
                    {
                        newVal = 0;
                    }
                    // Times longer than eTime map above full scale, for example 50000 at 30 frames
                    // per second, and are pinned to EXPOSURE_SLIDER_MAX.
                    if (newVal > EXPOSURE_SLIDER_MAX)
                    {
                        newVal = EXPOSURE_SLIDER_MAX;
                    }
                    // This trackbar is the same one SetIni_ExpCompensation writes, so the last
                    // setter to run decides its position.
                    npVidUi.pVidUi.g_Form.ItrbExposure_Value = newVal;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the exposure compensation auto index with no grabbing gate: the camera's reported
        /// index, else -1 without an enum list, or valTry_.
        /// </summary>
        public static void SetIni_ExpCompensationAuto(int valTry_, bool setCamera_, bool dispMsg_)
        {
            int val = 0;

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        g_Form.IcboExpCompensationAuto_SelectedIndex = g_ExpCompensationAuto;
                    }
                    return;
                }

                if ((npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (setCamera_ == true))
                {
                    nuGenicam.uGenicam.SetExpCompensationAuto_Vid(valTry_, dispMsg_, ref val);
                    g_ExpCompensationAuto = val;

                }
                else if ((nuGenicam.uGenicam.g_ExpCompensationAutoEnumList_Vid == null) || 
                       (nuGenicam.uGenicam.g_ExpCompensationAutoEnumList_Vid.Length == 0))
                {
                    // SetIni_ExpCompensation reads this -1 as "no compensation auto selection
                    // made" and only warns.
                    g_ExpCompensationAuto = -1;
                }
                else
                {
                    g_ExpCompensationAuto = valTry_;
                }

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    g_Form.IcboExpCompensationAuto_SelectedIndex = g_ExpCompensationAuto;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the exposure compensation. It reads three selections, ExposureMode, ExposureAuto
        /// and pgrExposureCompensationAuto, each only when its feature is usable, and combines them
        /// into tryVal1 to tryVal3 to decide whether to write the camera and move the shared
        /// exposure trackbar. The stored value is the camera's reply or the request clamped to
        /// g_ExpCompensationMin..g_ExpCompensationMax.
        /// </summary>
        public static void SetIni_ExpCompensation(double valTry_, bool setCamera_, bool dispMsg_)
        {
            nuGenicam.uGenicam.E_FeatureStatus nStatus = nuGenicam.uGenicam.E_FeatureStatus.error;
            int nSize = 0;
            bool tryVal1 = false;
            bool tryVal2 = false;
            bool tryVal3 = false;
            double val = 0;
            int newVal = 0;

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        g_Form.InudExpCompensation_Value = (decimal)g_ExpCompensation;
                    }
                    return;
                }

                if ((npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true))
                {
                    //If ExposureMode is present and available in the camera.
                    nStatus = nuGenicam.uGenicam.GetFeatureStatus(nuGenicam.uGenicam.g_milDigitizer_Vid, "ExposureMode", false, false, false, false, false);
                    // Unlike SetIni_ExposureTime, the mode and auto checks here show no message;
                    // they only set their flags.
                    if ((nStatus != 0) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.noDigitizer) &&
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.notPresent) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.notAvailable) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.notImplemented) && 
                        (nuGenicam.uGenicam.g_ExposureModeEnumList_Vid != null))
                    {
                        nSize = nuGenicam.uGenicam.g_ExposureModeEnumList_Vid.Length;
                        if ((nSize > 0) && 
                            (g_ExposureMode > -1) && 
                            (g_ExposureMode < nSize) && 
                            (nuGenicam.uGenicam.g_ExposureModeEnumList_Vid[g_ExposureMode].ToString() == "Off"))
                        {
                            tryVal1 = true;
                        }
                    }

                    //If ExposureAuto is present and available in the camera.
                    nStatus = nuGenicam.uGenicam.GetFeatureStatus(nuGenicam.uGenicam.g_milDigitizer_Vid, "ExposureAuto", false, false, false, false, false);
                    if ((nStatus != 0) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.noDigitizer) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.notPresent) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.notAvailable) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.notImplemented) && 
                        (nuGenicam.uGenicam.g_ExposureAutoEnumList_Vid != null))
                    {
                        nSize = nuGenicam.uGenicam.g_ExposureAutoEnumList_Vid.Length;
                        if ((nSize > 0) && 
                            (g_ExposureAuto > -1) && 
                            (g_ExposureAuto < nSize) && 
                            (nuGenicam.uGenicam.g_ExposureAutoEnumList_Vid[g_ExposureAuto].ToString() == "Continuous"))
                        {
                            tryVal2 = true;
                        }
                    }

                    //If pgrExposureCompensationAuto is present and available in the camera.
                    nStatus = nuGenicam.uGenicam.GetFeatureStatus(nuGenicam.uGenicam.g_milDigitizer_Vid, "pgrExposureCompensationAuto", false, false, false, false, false);
                    // The compensation auto selection is looked up under the feature name
                    // pgrExposureCompensationAuto, but its enum list is the generic
                    // g_ExpCompensationAutoEnumList_Vid.
                    if ((nStatus != 0) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.noDigitizer) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.notPresent) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.notAvailable) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.notImplemented) && 
                        (nuGenicam.uGenicam.g_ExpCompensationAutoEnumList_Vid != null))
                    {
                        nSize = nuGenicam.uGenicam.g_ExpCompensationAutoEnumList_Vid.Length;
                        if (g_ExpCompensationAuto < nSize)
                        {
                            // No compensation auto selection (-1 or less) only warns; a
                            // "Continuous" selection also sets tryVal3.
                            if (g_ExpCompensationAuto <= -1)
                            {
                                if (dispMsg_ == true)
                                {
                                    nuUtility.uUtility.ShowInfoMessage("Changing the exposure compensation may not have an effect if a exposure compensation auto selection has not been made.", "Set Video Camera Exposure Compensation");
                                }
                            }
                            else if ((nSize > 0) && 
                                     (g_ExpCompensationAuto < nSize) && 
                                     (nuGenicam.uGenicam.g_ExpCompensationAutoEnumList_Vid[g_ExpCompensationAuto].ToString() == "Continuous"))
                            {
                                if (dispMsg_ == true)
                                {
                                    nuUtility.uUtility.ShowInfoMessage("Changing the exposure compensation has no effect while exposure compensation auto is set to continuous.", "Set Video Camera Exposure Compensation");
                                }
                                tryVal3 = true;
                            }
                        }
                    }
                }

                if ((npVidUi.pVidUi.g_FLoaded == true) && 
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (tryVal1 == false) && 
                    (tryVal2 == true) && 
                    (tryVal3 == false) &&
                    (setCamera_ == true))
                {
                    nuGenicam.uGenicam.SetExpCompensation_Vid(valTry_, dispMsg_, ref val);
                    g_ExpCompensation = val;
                }
                else if (valTry_ < g_ExpCompensationMin)
                {
                    // Example without a camera write: valTry_ -1500 stores -1000, valTry_ 1500
                    // stores 1000, and 12.5 is stored as is.
                    g_ExpCompensation = g_ExpCompensationMin;
                }
                else if (valTry_ > g_ExpCompensationMax)
                {
                    g_ExpCompensation = g_ExpCompensationMax;
                }
                else
                {
                    g_ExpCompensation = valTry_;
                }

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    g_Form.InudExpCompensation_Maximum = decimal.MaxValue;
                    g_Form.InudExpCompensation_Minimum = (decimal)g_ExpCompensationMin;
                    g_Form.InudExpCompensation_Maximum = (decimal)g_ExpCompensationMax;
                    // One decimal place in the form, so a stored value such as 12.25 is shown with
                    // a single decimal.
                    g_Form.InudExpCompensation_DecimalPlaces = 1;
                    g_Form.InudExpCompensation_Value = (decimal)g_ExpCompensation;
                }

                if ((npVidUi.pVidUi.g_FLoaded == true) && 
                    (tryVal1 == false) && 
                    (tryVal2 == true) && 
                    (tryVal3 == false))
                {
                    // Linear map of g_ExpCompensationMin..g_ExpCompensationMax onto
                    // 0..EXPOSURE_SLIDER_MAX. With -1000..1000, a value of 0 gives 1000 * 1000 /
                    // 2000 = 500, and 250 gives 625.
                    newVal = (int)((g_ExpCompensation - g_ExpCompensationMin) * EXPOSURE_SLIDER_MAX / (g_ExpCompensationMax - g_ExpCompensationMin));
                    if (newVal < 0)
                    {
                        newVal = 0;
                    }
                    if (newVal > EXPOSURE_SLIDER_MAX)
                    {
                        newVal = EXPOSURE_SLIDER_MAX;
                    }
                    // Writes the same trackbar SetIni_ExposureTime uses, so it reflects whichever
                    // of the two setters ran last with its conditions met.
                    npVidUi.pVidUi.g_Form.ItrbExposure_Value = newVal;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the white balance auto index with no grabbing gate. After storing it, if the chosen
        /// entry's text contains "off", the three stored balance ratios are pushed to the camera
        /// again, since a manual balance applies only once auto balance is switched off.
        /// </summary>
        public static void SetIni_BalanceWhiteAuto(int valTry_, bool setCamera_, bool dispMsg_)
        {
            int val = 0;
            string str = "";

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        g_Form.IcboBalanceWhiteAuto_SelectedIndex = g_BalanceWhiteAuto;
                    }
                    return;
                }

                if ((npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (setCamera_ == true))
                {
                    nuGenicam.uGenicam.SetBalanceWhiteAuto_Vid(valTry_, dispMsg_, ref val);
                    g_BalanceWhiteAuto = val;

                }
                else if ((nuGenicam.uGenicam.g_BalanceWhiteAutoEnumList_Vid == null) || 
                       (nuGenicam.uGenicam.g_BalanceWhiteAutoEnumList_Vid.Length == 0))
                {
                    // -1 here means SetIni_BalanceRatio treats the selection as not made and only
                    // warns.
                    g_BalanceWhiteAuto = -1;
                }
                else
                {
                    g_BalanceWhiteAuto = valTry_;
                }

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    g_Form.IcboBalanceWhiteAuto_SelectedIndex = g_BalanceWhiteAuto;
                }

                // The re-push below runs only for a real selection; -1 skips it.
                if (g_BalanceWhiteAuto != -1)
                {
                    str = nuGenicam.uGenicam.g_BalanceWhiteAutoEnumList_Vid[g_BalanceWhiteAuto].ToString();
                    // string.Contains is an ordinal, case-sensitive match, hence the three
                    // spellings; an entry such as "OffOnce" also matches because only a substring
                    // is tested.
                    if (str.Contains("off") || 
                        str.Contains("Off") || 
                        str.Contains("OFF"))
                    {
                        // setCamera_ is forced true and messages off, so the ratios reach the
                        // camera even when this method was called with setCamera_ false.
                        SetIni_BalanceRatio(nuGenicam.uGenicam.E_Color.red, g_BalanceRatioRed, true, false);
                        SetIni_BalanceRatio(nuGenicam.uGenicam.E_Color.green, g_BalanceRatioGreen, true, false);
                        SetIni_BalanceRatio(nuGenicam.uGenicam.E_Color.blue, g_BalanceRatioBlue, true, false);
                    }
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets one balance ratio on the byte scale 0..255. A "Continuous" white balance auto
        /// selection blocks the camera write. The byte is scaled to the camera range for the write,
        /// and the camera's reply is scaled back and rounded; without a write the byte is kept.
        /// Field and form are updated for the chosen colour only when the form is loaded.
        /// </summary>
        public static void SetIni_BalanceRatio(nuGenicam.uGenicam.E_Color color_, byte byteTry_, bool setCamera_, bool dispMsg_)
        {
            nuGenicam.uGenicam.E_FeatureStatus nStatus = nuGenicam.uGenicam.E_FeatureStatus.error;

            int nSize = 0;
            bool tryVal = false;
            double valAsDouble = 0;
            double valTry = 0;
            double val = 0;
            byte valByte = 0;

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        // Only the red, green and blue members are handled; any other colour value
                        // leaves the form untouched.
                        switch (color_)
                        {
                            case nuGenicam.uGenicam.E_Color.red:
                                g_Form.InudBalanceRatioRed_Value = g_BalanceRatioRed;
                                break;
                            case nuGenicam.uGenicam.E_Color.green:
                                g_Form.InudBalanceRatioGreen_Value = g_BalanceRatioGreen;
                                break;
                            case nuGenicam.uGenicam.E_Color.blue:
                                g_Form.InudBalanceRatioBlue_Value = g_BalanceRatioBlue;
                                break;
                        }
                    }
                    return;
                }

                if ((npVidUi.pVidUi.g_FLoaded == true) && 
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true))
                {
                    //If BalanceWhiteAuto is present and available in the camera.
                    nStatus = nuGenicam.uGenicam.GetFeatureStatus(nuGenicam.uGenicam.g_milDigitizer_Vid, "BalanceWhiteAuto", false, false, false, false, false);
                    if ((nStatus != 0) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.noDigitizer) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.notPresent) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.notAvailable) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.notImplemented) && 
                        (nuGenicam.uGenicam.g_BalanceWhiteAutoEnumList_Vid != null))
                    {
                        nSize = nuGenicam.uGenicam.g_BalanceWhiteAutoEnumList_Vid.Length;
                        // No balance auto selection (-1 or less) only warns; "Continuous" also
                        // sets tryVal and blocks the write.
                        if (g_BalanceWhiteAuto <= -1)
                        {
                            if (dispMsg_ == true)
                            {
                                nuUtility.uUtility.ShowInfoMessage("Changing the balance ratio may not have an effect if a balance white Auto selection has not been made.", "Set Video Camera Balance Ratio");
                            }
                        }
                        else if ((nSize > 0) && 
                                 (g_BalanceWhiteAuto < nSize) && 
                                 (nuGenicam.uGenicam.g_BalanceWhiteAutoEnumList_Vid[g_BalanceWhiteAuto].ToString() == "Continuous"))
                        {
                            if (dispMsg_ == true)
                            {
                                nuUtility.uUtility.ShowInfoMessage("Changing the balance ratio has no effect while balance white Auto is set to continuous.", "Set Video Camera Balance Ratio");
                            }
                            tryVal = true;
                        }
                    }
                }

                // Camera units per byte step. With the initial 0..255 range this is exactly 1; if
                // another caller set the range to 0..4 it would be 4/255 ≈ 0.0157.
                valAsDouble = (g_BalanceRatioValMax - g_BalanceRatioValMin) / BALANCE_RATIO_MAX;
                // Byte request in camera units, for example 255 × 0.0157 ≈ 4.0 with a 0..4 range.
                valTry = (double)(byteTry_ * valAsDouble);

                if ((npVidUi.pVidUi.g_FLoaded == true) && 
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (tryVal == false) &&
                    (setCamera_ == true))
                {
                    nuGenicam.uGenicam.SetBalanceRatio_Vid(color_, valTry, dispMsg_, ref val);
                    // The reply is turned back into a byte with Math.Round, which rounds halves to
                    // even; a reply of 1.0 on a 0..4 range gives 63.75, rounded to 64.
                    valByte = (byte)Math.Round(val / valAsDouble, 0);

                }
                else if (byteTry_ < BALANCE_RATIO_MIN)
                {
                    valByte = BALANCE_RATIO_MIN;
                }
                else if (byteTry_ > BALANCE_RATIO_MAX)
                {
                    valByte = BALANCE_RATIO_MAX;
                }
                else
                {
                    // Without a camera write the requested byte is kept; the two comparisons above
                    // are on a byte and its full range 0..255.
                    valByte = byteTry_;
                }

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    // The colour switch both stores the byte in the matching g_BalanceRatio field
                    // and shows it in the matching form field.
                    switch (color_)
                    {
                        case nuGenicam.uGenicam.E_Color.red:
                            g_BalanceRatioRed = valByte;
                            g_Form.InudBalanceRatioRed_Value = g_BalanceRatioRed;
                            break;
                        case nuGenicam.uGenicam.E_Color.green:
                            g_BalanceRatioGreen = valByte;
                            g_Form.InudBalanceRatioGreen_Value = g_BalanceRatioGreen;
                            break;
                        case nuGenicam.uGenicam.E_Color.blue:
                            g_BalanceRatioBlue = valByte;
                            g_Form.InudBalanceRatioBlue_Value = g_BalanceRatioBlue;
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the gain auto index: the camera's reported index when written, else -1 without an
        /// enum list, or valTry_; there is no grabbing gate.
        /// </summary>
        public static void SetIni_GainAuto(int valTry_, bool setCamera_, bool dispMsg_)
        {
            int val = 0;

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        g_Form.IcboGainAuto_SelectedIndex = g_GainAuto;
                    }
                    return;
                }

                // Same condition as in the other auto setters, only written with the two bools
                // tested directly instead of compared with true.
                if ((npVidUi.pVidUi.g_FLoaded && 
                    nuGenicam.uGenicam.IsCameraPresent_Vid()) && 
                    (setCamera_ == true))
                {
                    nuGenicam.uGenicam.SetGainAuto_Vid(valTry_, dispMsg_, ref val);
                    g_GainAuto = val;

                }
                else if ((nuGenicam.uGenicam.g_GainAutoEnumList_Vid == null) || 
                       (nuGenicam.uGenicam.g_GainAutoEnumList_Vid.Length == 0))
                {
                    // SetIni_Gain reads this -1 as "no gain auto selection made" and only warns.
                    g_GainAuto = -1;
                }
                else
                {
                    g_GainAuto = valTry_;
                }

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    g_Form.IcboGainAuto_SelectedIndex = g_GainAuto;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the gain. A GainAuto selection naming "Continuous" blocks the camera write, a
        /// missing selection only warns, and the stored value is the camera's reply or the request
        /// clamped to g_GainMin..g_GainMax, shown in the form with one decimal.
        /// </summary>
        public static void SetIni_Gain(double valTry_, bool setCamera_, bool dispMsg_)
        {
            nuGenicam.uGenicam.E_FeatureStatus nStatus = nuGenicam.uGenicam.E_FeatureStatus.error;

            int nSize = 0;
            double val = 0;
            bool tryVal = false;

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        g_Form.InudGain_Value = (decimal)g_Gain;
                    }
                    return;
                }

                if ((npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true))
                {
                    //If GainAuto is present and available in the camera.
                    nStatus = nuGenicam.uGenicam.GetFeatureStatus(nuGenicam.uGenicam.g_milDigitizer_Vid, "GainAuto", false, false, false, false, false);
                    if ((nStatus != 0) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.noDigitizer) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.notPresent) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.notAvailable) && 
                        (nStatus != nuGenicam.uGenicam.E_FeatureStatus.notImplemented) && 
                        (nuGenicam.uGenicam.g_GainAutoEnumList_Vid != null))
                    {
                        nSize = nuGenicam.uGenicam.g_GainAutoEnumList_Vid.Length;
                        if (g_GainAuto <= -1)
                        {
                            if (dispMsg_ == true)
                            {
                                nuUtility.uUtility.ShowInfoMessage("Changing the gain may not have an effect if a gain auto selection has not been made.", "Set Video Camera Gain");
                            }
                        }
                        else if ((nSize > 0) && 
                                 (g_GainAuto < nSize) && 
                                 (nuGenicam.uGenicam.g_GainAutoEnumList_Vid[g_GainAuto].ToString() == "Continuous"))
                        {
                            if (dispMsg_ == true)
                            {
                                nuUtility.uUtility.ShowInfoMessage("Changing the gain has no effect while gain auto is set to continuous.", "Set Video Camera Gain");
                            }
                            // tryVal blocks only the camera write; the clamped request is still
                            // stored by the branches below.
                            tryVal = true;
                        }
                    }
                }

                if ((npVidUi.pVidUi.g_FLoaded == true) && 
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (tryVal == false) &&
                    (setCamera_ == true))
                {
                    nuGenicam.uGenicam.SetGain_Vid(valTry_, dispMsg_, ref val);
                    g_Gain = val;
                }
                else if (valTry_ < g_GainMin)
                {
                    // Example without a camera write: valTry_ -2000 stores -1000 (g_GainMin), 3.5
                    // is stored as is.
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

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    g_Form.InudGain_Maximum = decimal.MaxValue;
                    g_Form.InudGain_Minimum = (decimal)g_GainMin;
                    g_Form.InudGain_Maximum = (decimal)g_GainMax;
                    g_Form.InudGain_DecimalPlaces = 1;
                    g_Form.InudGain_Value = (decimal)g_Gain;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the heartbeat timeout with no grabbing gate and no automatic mode: the camera's
        /// reported value when written, otherwise the request clamped to
        /// g_HeartbeatTimeoutMin..g_HeartbeatTimeoutMax.
        /// </summary>
        public static void SetIni_HeartbeatTimeout(double valTry_, bool setCamera_, bool dispMsg_)
        {
            double val = 0;

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        g_Form.InudHeartbeatTimeout_Value = (decimal)g_HeartbeatTimeout;
                    }
                    return;
                }

                if ((npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (setCamera_ == true))
                {
                    nuGenicam.uGenicam.SetHeartbeatTimeout_Vid(valTry_, dispMsg_, ref val);
                    g_HeartbeatTimeout = val;
                }
                else if (valTry_ < g_HeartbeatTimeoutMin)
                {
                    // Example without a camera write: valTry_ 1000 stores 500000, and 200000000
                    // stores 100000000.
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

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    // Same range ordering as the other numeric fields, with the double bounds cast
                    // to decimal.
                    g_Form.InudHeartbeatTimeout_Maximum = decimal.MaxValue;
                    g_Form.InudHeartbeatTimeout_Minimum = (decimal)g_HeartbeatTimeoutMin;
                    g_Form.InudHeartbeatTimeout_Maximum = (decimal)g_HeartbeatTimeoutMax;
                    g_Form.InudHeartbeatTimeout_Value = (decimal)g_HeartbeatTimeout;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the packet size. It is refused while grabbing; when written, the setter's boolean
        /// result decides between the reported value and g_PacketSizeMin. Without a write the
        /// request is clamped, a non-positive step forces the minimum, and the form gets range,
        /// step and value.
        /// </summary>
        public static void SetIni_PacketSize(int valTry_, bool setCamera_, bool dispMsg_)
        {
            bool tryVal = false;
            int val = 0;

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        g_Form.InudPacketSize_Value = g_PacketSize;
                    }
                    return;
                }

                //If the display is loaded.
                if ((npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (nuGenicam.uGenicam.IsGrabbing_Vid() == true))
                {
                    if (dispMsg_ == true)
                    {
                        nuUtility.uUtility.ShowInfoMessage("The packet size cannot be set while capturing video images.", "Set Video Camera Packet Size");
                    }
                    tryVal = true;
                }

                if ((tryVal == false) &&
                    (npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (nuGenicam.uGenicam.IsGrabbing_Vid() == false) &&
                    (setCamera_ == true))
                {
                    // A false result from SetPacketSize_Vid discards whatever val holds and stores
                    // g_PacketSizeMin instead.
                    if (nuGenicam.uGenicam.SetPacketSize_Vid(valTry_, dispMsg_, ref val) == true)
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
                    // Example without a camera write: valTry_ 100 stores 512, 200000 stores
                    // 100000, and 8000 is stored as is when the step is positive.
                    g_PacketSize = g_PacketSizeMin;
                }
                else if (valTry_ > g_PacketSizeMax)
                {
                    g_PacketSize = g_PacketSizeMax;
                }
                else if (g_PacketSizeInc <= 0)
                {
                    // A step of zero or less is treated as unusable, so the stored size falls back
                    // to the minimum even for an in-range request.
                    g_PacketSize = g_PacketSizeMin;
                }
                else if (tryVal == false)
                {
                    g_PacketSize = valTry_;
                }

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    g_Form.InudPacketSize_Maximum = decimal.MaxValue;
                    g_Form.InudPacketSize_Minimum = g_PacketSizeMin;
                    g_Form.InudPacketSize_Maximum = g_PacketSizeMax;
                    g_Form.InudPacketSize_Increment = g_PacketSizeInc;
                    g_Form.InudPacketSize_Value = g_PacketSize;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the packet delay: refused while grabbing, written to the camera when allowed, else
        /// clamped to g_PacketDelayMin..g_PacketDelayMax.
        /// </summary>
        public static void SetIni_PacketDelay(int valTry_, bool setCamera_, bool dispMsg_)
        {
            bool tryVal = false;
            int val = 0;

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        g_Form.InudPacketDelay_Value = g_PacketDelay;
                    }
                    return;
                }

                //If the display is loaded.
                if ((npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (nuGenicam.uGenicam.IsGrabbing_Vid() == true))
                {
                    if (dispMsg_ == true)
                    {
                        nuUtility.uUtility.ShowInfoMessage("The packet delay cannot be set while capturing video images.", "Set Video Camera Packet Delay");
                    }
                    // While grabbing, an in-range request leaves g_PacketDelay unchanged, but an
                    // out-of-range one is still clamped into it.
                    tryVal = true;
                }

                if ((tryVal == false) &&
                    (npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (nuGenicam.uGenicam.IsGrabbing_Vid() == false) &&
                    (setCamera_ == true))
                {
                    nuGenicam.uGenicam.SetPacketDelay_Vid(valTry_, dispMsg_, ref val);
                    g_PacketDelay = val;

                }
                else if (valTry_ < g_PacketDelayMin)
                {
                    // Example without a camera write: valTry_ 10 stores 100, and 70000 stores
                    // 65535.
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

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    g_Form.InudPacketDelay_Maximum = decimal.MaxValue;
                    g_Form.InudPacketDelay_Minimum = g_PacketDelayMin;
                    g_Form.InudPacketDelay_Maximum = g_PacketDelayMax;
                    g_Form.InudPacketDelay_Value = g_PacketDelay;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Sets the device link throughput limit with no grabbing gate. When the camera is not
        /// written, the request is clamped to g_DevLinkThroughLimMin..g_DevLinkThroughLimMax, and a
        /// non-positive step forces the minimum.
        /// </summary>
        public static void SetIni_DevLinkThroughLim(int valTry_, bool setCamera_, bool dispMsg_)
        {
            int val = 0;

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        g_Form.InudDevLinkThroughLim_Value = g_DevLinkThroughLim;
                    }
                    return;
                }

                if ((npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (setCamera_ == true))
                {
                    nuGenicam.uGenicam.SetDevLinkThroughLim_Vid(valTry_, dispMsg_, ref val);
                    g_DevLinkThroughLim = val;

                }
                else if (valTry_ < g_DevLinkThroughLimMin)
                {
                    // Example without a camera write: a loaded value of 0 stores 220
                    // (g_DevLinkThroughLimMin).
                    g_DevLinkThroughLim = g_DevLinkThroughLimMin;
                }
                else if (valTry_ > g_DevLinkThroughLimMax)
                {
                    g_DevLinkThroughLim = g_DevLinkThroughLimMax;
                }
                else if (g_DevLinkThroughLimInc <= 0)
                {
                    // Like the packet size, a step of zero or less makes even an in-range request
                    // fall back to the minimum.
                    g_DevLinkThroughLim = g_DevLinkThroughLimMin;
                }
                else
                {
                    g_DevLinkThroughLim = valTry_;
                }

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    g_Form.InudDevLinkThroughLim_Maximum = decimal.MaxValue;
                    g_Form.InudDevLinkThroughLim_Minimum = g_DevLinkThroughLimMin;
                    g_Form.InudDevLinkThroughLim_Maximum = g_DevLinkThroughLimMax;
                    g_Form.InudDevLinkThroughLim_Increment = g_DevLinkThroughLimInc;
                    g_Form.InudDevLinkThroughLim_Value = g_DevLinkThroughLim;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Selects the active user set index: refused while grabbing, written to the camera when
        /// allowed, otherwise -1 without an enum list, or valTry_.
        /// </summary>
        public static void SetIni_UserSetSelector(int valTry_, bool setCamera_, bool dispMsg_)
        {
            bool tryVal = false;
            int val = 0;

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        g_Form.IcboUserSetSelector_SelectedIndex = g_UserSetSelector;
                    }
                    return;
                }

                if ((npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (nuGenicam.uGenicam.IsGrabbing_Vid() == true))
                {
                    if (dispMsg_ == true)
                    {
                        nuUtility.uUtility.ShowInfoMessage("The active user set cannot be selected while capturing video images.", "Select Video Camera Active User Set");
                    }
                    tryVal = true;
                }

                // No separate IsGrabbing_Vid test is needed here; the grabbing case already set
                // tryVal.
                if ((tryVal == false) &&
                    (npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) &&
                    (setCamera_ == true))
                {
                    nuGenicam.uGenicam.SetUserSetSelector_Vid(valTry_, dispMsg_, ref val);
                    g_UserSetSelector = val;
                }
                else if ((nuGenicam.uGenicam.g_UserSetSelectorEnumList_Vid == null) || 
                       (nuGenicam.uGenicam.g_UserSetSelectorEnumList_Vid.Length == 0))
                {
                    // An empty or missing enum list forces -1 even while grabbing.
                    g_UserSetSelector = -1;
                }
                else if (tryVal == false)
                {
                    g_UserSetSelector = valTry_;
                }

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    g_Form.IcboUserSetSelector_SelectedIndex = g_UserSetSelector;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Selects the default user set index with the same gate and fallbacks as
        /// SetIni_UserSetSelector.
        /// </summary>
        public static void SetIni_UserSetDefault(int valTry_, bool setCamera_, bool dispMsg_)
        {
            bool tryVal = false;
            int val = 0;

            try
            {
                //If there is a system error.
                if (nuGenicam.uGenicam.CheckForSystemError_Vid())
                {
                    //If the form is loaded.
                    if (g_FLoaded == true)
                    {
                        g_Form.IcboUserSetDefault_SelectedIndex = g_UserSetDefault;
                    }
                    return;
                }

                if ((npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) && 
                    (nuGenicam.uGenicam.IsGrabbing_Vid() == true))
                {
                    if (dispMsg_ == true)
                    {
                        nuUtility.uUtility.ShowInfoMessage("The default user set cannot be selected while capturing video images.", "Select Video Camera Default User Set");
                    }
                    tryVal = true;
                }

                if ((tryVal == false) &&
                    (npVidUi.pVidUi.g_FLoaded == true) &&
                    (nuGenicam.uGenicam.IsCameraPresent_Vid() == true) &&
                    (setCamera_ == true))
                {
                    // The stored index is what SetUserSetDefault_Vid reports in val.
                    nuGenicam.uGenicam.SetUserSetDefault_Vid(valTry_, dispMsg_, ref val);
                    g_UserSetDefault = val;

                }
                else if ((nuGenicam.uGenicam.g_UserSetDefaultEnumList_Vid == null) || 
                       (nuGenicam.uGenicam.g_UserSetDefaultEnumList_Vid.Length == 0))
                {
                    g_UserSetDefault = -1;
                }
                else if (tryVal == false)
                {
                    g_UserSetDefault = valTry_;
                }

                //If the form is loaded.
                if (g_FLoaded == true)
                {
                    g_Form.IcboUserSetDefault_SelectedIndex = g_UserSetDefault;
                }
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }
        #endregion

        /// <summary>
        /// Writes every g_ setting field and the window position as text under the VidGeni section
        /// of filename_, using the Win32 profile API; LoadINI reads the same keys back.
        /// </summary>
        public static void SaveINI(string filename_)
        {
            try
            {
                // Enum-style indexes are written as plain integers, including -1 for no selection.
                WritePrivateProfileString("VidGeni", "PixelFormat", g_PixelFormat.ToString(), filename_);
                WritePrivateProfileString("VidGeni", "VideoMode", g_VideoMode.ToString(), filename_);

                WritePrivateProfileString("VidGeni", "Width", g_Width.ToString(), filename_);
                WritePrivateProfileString("VidGeni", "Height", g_Height.ToString(), filename_);
                WritePrivateProfileString("VidGeni", "OffsetX", g_OffsetX.ToString(), filename_);
                WritePrivateProfileString("VidGeni", "OffsetY", g_OffsetY.ToString(), filename_);
                // bool.ToString() writes True or False, which LoadINI reads back through
                // CheckBoolean.
                WritePrivateProfileString("VidGeni", "ReverseX", g_ReverseX.ToString(), filename_);
                WritePrivateProfileString("VidGeni", "ReverseY", g_ReverseY.ToString(), filename_);

                WritePrivateProfileString("VidGeni", "AcquisitionMode", g_AcquisitionMode.ToString(), filename_);

                WritePrivateProfileString("VidGeni", "AcqFrameRateEnabled", g_AcqFrameRateEnabled.ToString(), filename_);
                WritePrivateProfileString("VidGeni", "AcqFrameRateAuto", g_AcqFrameRateAuto.ToString(), filename_);
                // Doubles are written with the default ToString(), so the text uses the current
                // culture's number format.
                WritePrivateProfileString("VidGeni", "AcqFrameRate", g_AcqFrameRate.ToString(), filename_);

                WritePrivateProfileString("VidGeni", "ExposureMode", g_ExposureMode.ToString(), filename_);
                WritePrivateProfileString("VidGeni", "ExposureAuto", g_ExposureAuto.ToString(), filename_);
                WritePrivateProfileString("VidGeni", "ExposureTime", g_ExposureTime.ToString(), filename_);

                WritePrivateProfileString("VidGeni", "ExpCompensationAuto", g_ExpCompensationAuto.ToString(), filename_);
                WritePrivateProfileString("VidGeni", "ExpCompensation", g_ExpCompensation.ToString(), filename_);

                WritePrivateProfileString("VidGeni", "BalanceWhiteAuto", g_BalanceWhiteAuto.ToString(), filename_);
                // The balance keys are named RedBalance, GreenBalance and BlueBalance rather than
                // after the fields; LoadINI uses the same key names.
                WritePrivateProfileString("VidGeni", "RedBalance", g_BalanceRatioRed.ToString(), filename_);
                WritePrivateProfileString("VidGeni", "GreenBalance", g_BalanceRatioGreen.ToString(), filename_);
                WritePrivateProfileString("VidGeni", "BlueBalance", g_BalanceRatioBlue.ToString(), filename_);

                WritePrivateProfileString("VidGeni", "GainAuto", g_GainAuto.ToString(), filename_);
                WritePrivateProfileString("VidGeni", "Gain", g_Gain.ToString(), filename_);

                WritePrivateProfileString("VidGeni", "HeartbeatTimeout", g_HeartbeatTimeout.ToString(), filename_);

                WritePrivateProfileString("VidGeni", "PacketSize", g_PacketSize.ToString(), filename_);
                WritePrivateProfileString("VidGeni", "PacketDelay", g_PacketDelay.ToString(), filename_);
                WritePrivateProfileString("VidGeni", "DevLinkThroughLim", g_DevLinkThroughLim.ToString(), filename_);

                WritePrivateProfileString("VidGeni", "UserSetSelector", g_UserSetSelector.ToString(), filename_);
                WritePrivateProfileString("VidGeni", "UserSetDefault", g_UserSetDefault.ToString(), filename_);

                // Writes the stored window position fields; this method does not read them from
                // the form.
                WritePrivateProfileString("VidGeni", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("VidGeni", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception exc)
            {
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Reads each setting from the VidGeni section of filename_, validates it with a nuUtility
        /// range or type check and stores the result in its g_ field. Nothing is sent to the camera
        /// or the form here; SetIni_vVidGeni applies the loaded values afterwards.
        /// </summary>
        public static void LoadINI(string filename_)
        {
            // One buffer is reused for every key; each read overwrites it, and the returned length
            // tells FormatReturnedString how much of it belongs to the current key.
            System.Text.StringBuilder returnVal = null;

            int iVal = 0;

            try
            {
                // Capacity 50 matches the size passed to every GetPrivateProfileString call, so a
                // longer value is truncated to fit.
                returnVal = new System.Text.StringBuilder(50);

                // GetPrivateProfileString returns the count of characters copied; a missing key or
                // file copies the empty default and returns 0.
                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "PixelFormat", "", returnVal, 50, filename_));
                // Enum-style indexes accept any int and fall back to -1. The arguments are the
                // text, a label for messages, the minimum, the maximum, the fallback and two
                // flags.
                g_PixelFormat = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Pixel Format", int.MinValue, int.MaxValue, -1, true, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "VideoMode", "", returnVal, 50, filename_));
                g_VideoMode = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Video Mode", int.MinValue, int.MaxValue, -1, true, true);

                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "Width", "", returnVal, 50, filename_));
                // Geometry keys are checked against the compile-time constants, not the g_ bounds
                // fields, so a width outside 160..65535 is replaced by WIDTH_DEFAULT.
                g_Width = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Width", WIDTH_MIN, WIDTH_MAX, WIDTH_DEFAULT, true, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "Height", "", returnVal, 50, filename_));
                g_Height = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Height", HEIGHT_MIN, HEIGHT_MAX, HEIGHT_DEFAULT, true, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "OffsetX", "", returnVal, 50, filename_));
                g_OffsetX = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Offset X", OFFSET_X_MIN, OFFSET_X_MAX, OFFSET_X_DEFAULT, true, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "OffsetY", "", returnVal, 50, filename_));
                g_OffsetY = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Offset Y", OFFSET_Y_MIN, OFFSET_Y_MAX, OFFSET_Y_DEFAULT, true, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "ReverseX", "", returnVal, 50, filename_));
                // Reverse flags are parsed as booleans with REVERSE_DEFAULT as the fallback.
                g_ReverseX = nuUtility.uUtility.CheckBoolean(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Reverse X", REVERSE_DEFAULT, true, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "ReverseY", "", returnVal, 50, filename_));
                g_ReverseY = nuUtility.uUtility.CheckBoolean(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Reverse Y", REVERSE_DEFAULT, true, true);

                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "AcquisitionMode", "", returnVal, 50, filename_));
                g_AcquisitionMode = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Acquisition Mode", int.MinValue, int.MaxValue, -1, true, true);

                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "AcqFrameRateEnabled", "", returnVal, 50, filename_));
                g_AcqFrameRateEnabled = nuUtility.uUtility.CheckBoolean(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Acquisition Frame Rate Enabled", ACQ_FRAME_RATE_ENABLED_DEFAULT, true, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "AcqFrameRateAuto", "", returnVal, 50, filename_));
                g_AcqFrameRateAuto = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Acquisition Frame Rate Auto", int.MinValue, int.MaxValue, -1, true, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "AcqFrameRate", "", returnVal, 50, filename_));
                // Frame rate, exposure, compensation, gain and heartbeat values go through
                // CheckDouble with their own minimum, maximum and default.
                g_AcqFrameRate = nuUtility.uUtility.CheckDouble(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Frame Rate", ACQ_FRAME_RATE_MIN, ACQ_FRAME_RATE_MAX, ACQ_FRAME_RATE_DEFAULT, true, true);

                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "ExposureMode", "", returnVal, 50, filename_));
                g_ExposureMode = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Exposure Mode", int.MinValue, int.MaxValue, -1, true, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "ExposureAuto", "", returnVal, 50, filename_));
                g_ExposureAuto = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Exposure Auto", int.MinValue, int.MaxValue, -1, true, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "ExposureTime", "", returnVal, 50, filename_));
                g_ExposureTime = nuUtility.uUtility.CheckDouble(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Exposure Time", EXPOSURE_TIME_MIN, EXPOSURE_TIME_MAX, EXPOSURE_TIME_DEFAULT, true, true);

                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "ExpCompensationAuto", "", returnVal, 50, filename_));
                g_ExpCompensationAuto = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Exposure Compensation Auto", int.MinValue, int.MaxValue, -1, true, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "ExpCompensation", "", returnVal, 50, filename_));
                g_ExpCompensation = nuUtility.uUtility.CheckDouble(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Exposure Compensation", EXPOSURE_COMPENSATION_MIN, EXPOSURE_COMPENSATION_MAX, EXPOSURE_COMPENSATION_DEFAULT, true, true);

                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "BalanceWhiteAuto", "", returnVal, 50, filename_));
                g_BalanceWhiteAuto = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Balance White Auto", int.MinValue, int.MaxValue, -1, true, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "RedBalance", "", returnVal, 50, filename_));
                // Balance bytes are checked against 0..255 with separate defaults per colour: 255
                // for red and blue, 128 for green.
                g_BalanceRatioRed = nuUtility.uUtility.CheckByteRange(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Red Balance Ratio", BALANCE_RATIO_MIN, BALANCE_RATIO_MAX, BALANCE_RATIO_RED_DEFAULT, true, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "GreenBalance", "", returnVal, 50, filename_));
                g_BalanceRatioGreen = nuUtility.uUtility.CheckByteRange(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Green Balance Ratio", BALANCE_RATIO_MIN, BALANCE_RATIO_MAX, BALANCE_RATIO_GREEN_DEFAULT, true, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "BlueBalance", "", returnVal, 50, filename_));
                g_BalanceRatioBlue = nuUtility.uUtility.CheckByteRange(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Blue Balance Ratio", BALANCE_RATIO_MIN, BALANCE_RATIO_MAX, BALANCE_RATIO_BLUE_DEFAULT, true, true);

                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "GainAuto", "", returnVal, 50, filename_));
                g_GainAuto = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Automatic Gain", int.MinValue, int.MaxValue, -1, true, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "Gain", "", returnVal, 50, filename_));
                g_Gain = nuUtility.uUtility.CheckDouble(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Gain", GAIN_MIN, GAIN_MAX, GAIN_DEFAULT, true, true);

                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "HeartbeatTimeout", "", returnVal, 50, filename_));
                g_HeartbeatTimeout = nuUtility.uUtility.CheckDouble(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Heartbeat Timeout", HEARTBEAT_TIMEOUT_MIN, HEARTBEAT_TIMEOUT_MAX, HEARTBEAT_TIMEOUT_DEFAULT, true, true);

                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "PacketSize", "", returnVal, 50, filename_));
                g_PacketSize = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Packet Size", PACKET_SIZE_MIN, PACKET_SIZE_MAX, PACKET_SIZE_DEFAULT, true, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "PacketDelay", "", returnVal, 50, filename_));
                g_PacketDelay = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Packet Delay", PACKET_DELAY_MIN, PACKET_DELAY_MAX, PACKET_DELAY_DEFAULT, true, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "DevLinkThroughLim", "", returnVal, 50, filename_));
                // This key's lower bound is 0, not DEVICE_LINK_THROUGH_LIM_MIN;
                // SetIni_DevLinkThroughLim later raises a small value when the camera is not
                // written.
                g_DevLinkThroughLim = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Device Link Throughput Limit", 0, DEVICE_LINK_THROUGH_LIM_MAX, DEVICE_LINK_THROUGH_LIM_DEFAULT, true, true);

                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "UserSetSelector", "", returnVal, 50, filename_));
                g_UserSetSelector = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: User Set Selector", int.MinValue, int.MaxValue, -1, true, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "UserSetDefault", "", returnVal, 50, filename_));
                g_UserSetDefault = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: User Set Default", int.MinValue, int.MaxValue, -1, true, true);

                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "WindowTop", "", returnVal, 50, filename_));
                // The window position is bounded by the primary screen's size less a margin, and
                // unlike the other keys it is passed false as the first of the two flags.
                g_WindowTop = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Top", 0, (Screen.PrimaryScreen.Bounds.Height - PACKET_DELAY_MIN), 0, false, true);
                iVal = Convert.ToInt32(GetPrivateProfileString("VidGeni", "WindowLeft", "", returnVal, 50, filename_));
                g_WindowLeft = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnVal, iVal), "Video GenICam Properties: Left", 0, (Screen.PrimaryScreen.Bounds.Width - PACKET_DELAY_MIN), 0, false, true);
            }
            catch (Exception exc)
            {
                // A failure on one key stops the rest of the loading; fields read before it keep
                // their new values.
                npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Win32 profile read. With no CharSet given, strings are marshaled as ANSI and the A
        /// export is bound; the int result is the number of characters copied into RetVal.
        /// </summary>
        [DllImport("kernel32")]
        static extern int GetPrivateProfileString(string Section, string Key, string Default, System.Text.StringBuilder RetVal, int Size, string FilePath);

        /// <summary>
        /// Win32 profile write; it creates the file, section or key as needed and replaces an
        /// existing value for the same key.
        /// </summary>
        [DllImport("kernel32")]
        static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

	}
}
