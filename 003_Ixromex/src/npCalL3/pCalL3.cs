/*
 * Drives an L3 camera through a VISA session and turns its raw signed 16-bit counts into
 * calibrated values through a 65536-entry MIL lookup table. LoadINIFixed_CalL3 reads the per-lens
 * cubic calibration coefficients, calibration temperatures, bad-pixel list and image-correction
 * flags into static arrays. CreateCalLookupTable inverts the chosen fits into the lookup table for
 * the current lens, mode and detector temperature. Each camera command is split between a public
 * A-prefixed wrapper, which shows the wait cursor, reports failure and cycles camera power, and a
 * private method, which builds a checksummed frame, exchanges it and checks the reply.
 * configurationDataQuery writes detector temperature, scene transfer cycles and gain index back
 * into shared state that the table builder, image correction and the one-shot shutter timer read.
 */
namespace Ixromex.npCalL3;

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using Matrox.MatroxImagingLibrary;
using Ixromex.nuCal;
using Ixromex.nuCom;
using Ixromex.nuFile;
using Ixromex.nuImage;
using Ixromex.nuINI;
using Ixromex.nuMatrox;
using Ixromex.nuMil;
using Ixromex.nuUtility;
using Ixromex.nvCalL3;
using Ixromex.npChangeLens;
using Ixromex.npESettings;
using Ixromex.npException;

internal static class pCalL3 {
    /// <summary>
    /// Width of every [lens, column] calibration array. CreateCalLookupTable always interpolates
    /// between two of the columns 0 to 4 of p_CalTemp and the matching coefficient columns.
    /// </summary>
    private const int CAL_DET_TEMPS = 5;		                    //  The number of temperatures a lens was calibrated at.
    /// <summary>
    /// Sizes p_EIIntTimeCoeff. LoadINIFixed_CalL3 reads EIIntTimeCoeff0 to EIIntTimeCoeff3, and
    /// configurationDataQuery evaluates them as a cubic in integration time divided by 1000.
    /// </summary>
    private const int MAX_INT_TIME_COEFFS = 4;	                    //  Highest coefficient index in EI-mode integration time coefficent array.
    /// <summary>
    /// Assigned to a Windows Forms timer Interval, which is in milliseconds, so the shutter tick
    /// fires 8000 ms after the timer is enabled.
    /// </summary>
    private const int SHUTTER_INTERVAL = 8000;	                    //  Ticks determining when to close the camera shutter.

    //  Global collection of properties and methods.
    public static vCalL3? g_Form = null;            // Allocated when form is loaded.
    /// <summary>
    /// Showform, createByteString and configurationDataQueryUI test this flag. While it is false,
    /// no form text is written and the send and receive byte strings stay empty.
    /// </summary>
    public static Boolean g_FLoaded = false;

    //  Ini file constants.
    private const int LENS_REFERENCE_DEFAULT = 0;
    /// <summary>
    /// Fallback passed for both the per-lens LensImageCorr keys and the global ImageCorrection key
    /// in LoadINIFixed_CalL3.
    /// </summary>
    private const bool IMAGE_CORRECTION_ENABLED_DEFAULT = false;
    /// <summary>
    /// Range 0 to 5 with default 3 is passed when SceneTransferCyclesNorm is read from the INI
    /// file.
    /// </summary>
    private const int SCENE_TRANSFER_CYCLES_NORM_MIN = 0;
    private const int SCENE_TRANSFER_CYCLES_NORM_MAX = 5;
    private const int SCENE_TRANSFER_CYCLES_NORM_DEFAULT = 3;
    /// <summary>
    /// Range 0 to 5 with default 1 is passed when SceneTransferCyclesEI is read from the INI file.
    /// </summary>
    private const int SCENE_TRANSFER_CYCLES_EI_MIN = 0;
    private const int SCENE_TRANSFER_CYCLES_EI_MAX = 5;
    private const int SCENE_TRANSFER_CYCLES_EI_DEFAULT = 1;
    /// <summary>
    /// Range −40 to 100 with default 20 is passed for every L{lens}CalTemp{column} key.
    /// </summary>
    private const double CALIBRATION_TEMP_MIN = -40.0;
    private const double CALIBRATION_TEMP_MAX = 100.0;
    private const double CALIBRATION_TEMP_DEFAULT = 20.0;
    /// <summary>
    /// Default values for the three per-lens switch temperatures: the norm curve switch (40), the
    /// EI mode switch (100) and the EI curve switch (140).
    /// </summary>
    private const double NORM_CURVE_SWITCH_TEMP_DEFAULT = 40.0;
    private const double EI_MODE_SWITCH_TEMP_DEFAULT = 100.0;
    private const double EI_CURVE_SWITCH_TEMP_DEFAULT = 140.0;
    /// <summary>
    /// Caps p_BadPixelNumber and sizes the four bad-pixel arrays. setUserControl also writes this
    /// constant into byte 18 of its frame.
    /// </summary>
    private const int NUMBER_BAD_PIXELS_MAX = 100;
    private const int NUMBER_BAD_PIXELS_DEFAULT = 0;
    /// <summary>
    /// Range 0 to 5000 ms with default 0 for p_TouchupDelayMs.
    /// </summary>
    private const int TOUCHUP_DELAY_MS_MIN = 0;
    private const int TOUCHUP_DELAY_MS_MAX = 5000;
    private const int TOUCHUP_DELAY_MS_DEFAULT = 0;

    //  Other vars.
    public static bool g_ImageCorrectionOn = false;
    /// <summary>
    /// The value of g_CurrentSceneTransferCycles that marks norm mode. The table builder, image
    /// correction and shutter tick compare against this before they compare against the EI value.
    /// </summary>
    public static int g_SceneTransferCyclesNorm = 0;
    /// <summary>
    /// Scene transfer cycles value that marks EI mode. Because every comparison tests the norm
    /// value first, equal norm and EI INI values always take the norm branch.
    /// </summary>
    private static int p_SceneTransferCyclesEI = 0;

    /// <summary>
    /// Calibration temperatures indexed [lens, column]. The 10 rows limit lens indices to 0 to 9.
    /// CreateCalLookupTable places the background temperature between two of these columns.
    /// </summary>
    private static double[,] p_CalTemp = new double[10, CAL_DET_TEMPS];
    /// <summary>
    /// Per-lens flag read from L{lens}IgnoreFourthCalTemp. When it is set and neither of the first
    /// two column rules applies, the table interpolates columns 2 and 4 and never uses column 3.
    /// </summary>
    private static bool[] p_IgnoreFourthCalTemp = new bool[10];

    /// <summary>
    /// Temperature of temperature curve fit switchover.
    /// </summary>
    private static double[] p_NormCurveSwitchTemp = new double[10];

    /// <summary>
    /// Temperature below temperature curve fit switchover.
    /// </summary>
    private static double[,] p_NormCoeff3 = new double[10, CAL_DET_TEMPS];

    /// <summary>
    /// Together with p_NormCoeff3, these give the cubic c3·x³ + c2·x² + c1·x + c0 for each [lens,
    /// column]. Counts at or below the norm curve switch temperature, converted to counts, use this
    /// set.
    /// </summary>
    private static double[,] p_NormCoeff2 = new double[10, CAL_DET_TEMPS];
    private static double[,] p_NormCoeff1 = new double[10, CAL_DET_TEMPS];
    private static double[,] p_NormCoeff0 = new double[10, CAL_DET_TEMPS];

    /// <summary>
    /// Temperature at or above temperature curve fit switchover.
    /// </summary>
    private static double[,] p_NormHighCoeff3 = new double[10, CAL_DET_TEMPS];

    /// <summary>
    /// High-side norm cubic, used for counts above the norm curve switch temperature converted to
    /// counts.
    /// </summary>
    private static double[,] p_NormHighCoeff2 = new double[10, CAL_DET_TEMPS];
    private static double[,] p_NormHighCoeff1 = new double[10, CAL_DET_TEMPS];
    private static double[,] p_NormHighCoeff0 = new double[10, CAL_DET_TEMPS];

    /// <summary>
    /// Temperature where camera switches to EI mode.
    /// </summary>
    public static double[] g_EIModeSwitchTemp = new double[10];

    /// <summary>
    /// Temperature of EI-mode temperature curve fit switchover.
    /// </summary>
    private static double[] p_EICurveSwitchTemp = new double[10];

    /// <summary>
    /// Temperature at or below EI-mode temperature curve fit switchover.
    /// </summary>
    private static double[,] p_EICoeff3 = new double[10, CAL_DET_TEMPS];

    /// <summary>
    /// EI-mode cubic for counts at or below p_EICurveSwitchTemp converted to counts, indexed [lens,
    /// column] like the norm sets.
    /// </summary>
    private static double[,] p_EICoeff2 = new double[10, CAL_DET_TEMPS];
    private static double[,] p_EICoeff1 = new double[10, CAL_DET_TEMPS];
    private static double[,] p_EICoeff0 = new double[10, CAL_DET_TEMPS];

    /// <summary>
    /// Temperature above EI-mode temperature curve fit switchover.
    /// </summary>
    private static double[,] p_EIHighCoeff3 = new double[10, CAL_DET_TEMPS];

    /// <summary>
    /// EI-mode cubic for counts above p_EICurveSwitchTemp converted to counts.
    /// </summary>
    private static double[,] p_EIHighCoeff2 = new double[10, CAL_DET_TEMPS];
    private static double[,] p_EIHighCoeff1 = new double[10, CAL_DET_TEMPS];
    private static double[,] p_EIHighCoeff0 = new double[10, CAL_DET_TEMPS];

    /// <summary>
    /// Per-lens correction images, allocated only for lenses with g_LensImageCorrOn set.
    /// Correction1 and CorrectionEI1 act as per-pixel offsets in ApplyImageCorrection. The 2 images
    /// and the four Temps images feed the slope computation.
    /// </summary>
    private static MIL_ID[] p_milImageCorrection1 = new MIL_ID[10];
    private static MIL_ID[] p_milImageCorrection2 = new MIL_ID[10];
    private static MIL_ID[] p_milImageCorrectionEI1 = new MIL_ID[10];
    private static MIL_ID[] p_milImageCorrectionEI2 = new MIL_ID[10];
    private static MIL_ID[] p_milImageCorrection1Temps = new MIL_ID[10];
    private static MIL_ID[] p_milImageCorrection2Temps = new MIL_ID[10];
    private static MIL_ID[] p_milImageCorrectionEI1Temps = new MIL_ID[10];
    private static MIL_ID[] p_milImageCorrectionEI2Temps = new MIL_ID[10];
    /// <summary>
    /// Slope images hold per-pixel quotients, so they are 32-bit float rather than 16-bit.
    /// CreateImageCorrectionErrorCoeffs fills them.
    /// </summary>
    private static MIL_ID[] p_milImageCorrectionSlope = new MIL_ID[10];
    private static MIL_ID[] p_milImageCorrectionEISlope = new MIL_ID[10];

    /// <summary>
    /// Coefficients of the EI-mode integration time to detector temperature fit.
    /// </summary>
    private static double[] p_EIIntTimeCoeff = new double[MAX_INT_TIME_COEFFS];

    /// <summary>
    /// Number of valid leading entries in the four parallel bad-pixel arrays. LoadINIFixed_CalL3
    /// reads only this many, and ApplyBadPixelReplacement walks only this many.
    /// </summary>
    private static int p_BadPixelNumber = 0;
    private static int[] p_BadPixelX = new int[NUMBER_BAD_PIXELS_MAX];
    private static int[] p_BadPixelY = new int[NUMBER_BAD_PIXELS_MAX];
    /// <summary>
    /// Offsets relative to the bad pixel, not absolute positions. For example, X = 10 with SubX =
    /// −1 copies column 9 into column 10.
    /// </summary>
    private static int[] p_BadPixelSubX = new int[NUMBER_BAD_PIXELS_MAX];
    private static int[] p_BadPixelSubY = new int[NUMBER_BAD_PIXELS_MAX];
    /// <summary>
    /// Pause in ms during which performTouchupCommand sets frame skipping, applied only while an
    /// image capture is running.
    /// </summary>
    private static int p_TouchupDelayMs = 0;

    /// <summary>
    /// When false for the current lens, CreateCalLookupTable takes the coefficient row named by
    /// p_LensReference for that lens. It then reshapes the result with the lens's own p_Lens curve
    /// coefficients.
    /// </summary>
    private static bool[] p_LensCalExists = new bool[10];
    private static int[] p_LensReference = new int[10];
    /// <summary>
    /// Cubic in lens temperature, multiplied by the detector temperature's offset from
    /// p_LensCurveDetTemp and subtracted in the non-calibrated-lens branch of the table build.
    /// </summary>
    private static double[] p_LensDetTempCoeff3 = new double[10];
    private static double[] p_LensDetTempCoeff2 = new double[10];
    private static double[] p_LensDetTempCoeff1 = new double[10];
    private static double[] p_LensDetTempCoeff0 = new double[10];
    /// <summary>
    /// Per-lens gate for allocating, loading, sloping and freeing the correction images, read from
    /// LensImageCorr{lens}.
    /// </summary>
    public static bool[] g_LensImageCorrOn = new bool[10];
    /// <summary>
    /// Detector temperature at which the lens curve applies. The table build subtracts it from the
    /// background temperature to scale the detector-temperature cubic.
    /// </summary>
    private static double[] p_LensCurveDetTemp = new double[10];
    /// <summary>
    /// After the detector-temperature step, a corrected temperature at or below this value uses the
    /// Low coefficients, and one above it uses the Hi coefficients.
    /// </summary>
    private static double[] p_LensCurveSwitchTemp = new double[10];
    private static double[] p_LensLowCoeff3 = new double[10];
    private static double[] p_LensLowCoeff2 = new double[10];
    private static double[] p_LensLowCoeff1 = new double[10];
    private static double[] p_LensLowCoeff0 = new double[10];
    private static double[] p_LensHiCoeff3 = new double[10];
    private static double[] p_LensHiCoeff2 = new double[10];
    private static double[] p_LensHiCoeff1 = new double[10];
    private static double[] p_LensHiCoeff0 = new double[10];

    /// <summary>
    /// Form position kept in the L3Calibration INI section. LoadINI bounds each value to 0 through
    /// the primary screen size minus 100.
    /// </summary>
    public static int g_WindowTop = 0;
    public static int g_WindowLeft = 0;

    /// <summary>
    /// Creates and shows the calibration form owned by owner_ when g_FLoaded is false. Otherwise it
    /// restores the existing form to normal size and activates it. This method does not change
    /// g_FLoaded.
    /// </summary>
    public static void Showform(Form owner_) {
        try {
            // The null test runs before the IsDisposed test because reading IsDisposed on a null
            // reference would throw.
            if (g_FLoaded == false) {
                //  Allocate the form if it doesn't exist.
                if (g_Form == null) { g_Form = new vCalL3(); }

                //  If the form has been disposed, reallocate it.
                if (g_Form.IsDisposed) { g_Form = new vCalL3(); }

                // Show with an owner keeps the form modeless and lets it stay above its owner.
                g_Form.Show(owner_);
            } else {
                // Restoring first un-minimizes the form so that Activate brings a visible window
                // forward.
                g_Form.WindowState = FormWindowState.Normal;
                g_Form.Activate();
            }
        } catch (Exception e) {
            pException.ProcessException(e, true);
        }
    }

    /// <summary>
    /// Stays null until InstantiateNiVisa succeeds. Every private command method calls OpenSession,
    /// SendAndReceive and CloseSession on it.
    /// </summary>
    public static clsNiVisaIS320? g_NiVisaIS320 = null;
    /// <summary>
    /// Text of the last frame sent and the last reply received, overwritten by each command.
    /// configurationDataQueryUI shows them when the form is loaded.
    /// </summary>
    public static string g_SendString = "";
    public static string g_ReceiveString = "";
    public static short[]? g_GrabImageArrayS16 = null;
    /// <summary>
    /// Grab buffers of image size, created by AllocateMilBuffers and freed by FreeMILBuffers only
    /// when not M_NULL.
    /// </summary>
    public static MIL_ID g_milGrabS16 = MIL.M_NULL;
    public static MIL_ID g_milGrabU16 = MIL.M_NULL;
    /// <summary>
    /// Works as a one-shot timer: the tick handler disables it before doing any work.
    /// </summary>
    public static System.Windows.Forms.Timer g_tmrShutter = new System.Windows.Forms.Timer();

    /// <summary>
    /// Any exception from the constructor shows the driver message. g_NiVisaIS320 then keeps
    /// whatever value it had before the call.
    /// </summary>
    public static void InstantiateNiVisa() {
        try {
            g_NiVisaIS320 = new clsNiVisaIS320();
        } catch {
            uUtility.ShowExclamMessage("The National Instruments NI VISA drivers are not installed.",
                                       "",
                                       "Instantiate NI VISA",
                                       true);
        }
    }

    /// <summary>
    /// One unsigned 16-bit output for each of the 65536 possible input values. It reads zero after
    /// allocation until CreateCalLookupTable writes it.
    /// </summary>
    public static MIL_ID g_milCalLookupTableL3 = MIL.M_NULL;

    public static bool g_BprEnable = false;
    /// <summary>
    /// Updated from each configuration query reply. Comparing it with g_SceneTransferCyclesNorm and
    /// p_SceneTransferCyclesEI selects the norm or EI path everywhere in this class.
    /// </summary>
    public static int g_CurrentSceneTransferCycles = 0;
    /// <summary>
    /// These flags override range_ in setUserControl and setUserParameters. The EI flag is tested
    /// second, so it wins when both are set.
    /// </summary>
    public static bool g_ForceNormMode = false;
    public static bool g_ForceEIMode = false;
    /// <summary>
    /// Gain index from the last configuration query. Norm mode interpolates columns 0 and 1 only
    /// while this is 3 or less.
    /// </summary>
    private static int p_GainCoeffIndex = 0;
    /// <summary>
    /// Unsigned scratch image shared by both temperature-difference steps in
    /// CreateImageCorrectionErrorCoeffs. It is allocated in AllocateMilBuffers, so that call must
    /// come first.
    /// </summary>
    private static MIL_ID p_milTempDiffImageU16 = MIL.M_NULL;

    //  Temp vars for Set User Parameters command.
    private static byte[] p_SetUserParamData = new byte[312];

    //  Variables used by CalL3.
    private static int p_IntegrationTimeRead;
    /// <summary>
    /// With p_IntegrationTimeRead, these hold the last decoded fields of the 62-byte configuration
    /// reply. configurationDataQueryUI formats them onto the form.
    /// </summary>
    private static int p_SumPixelsRead;
    private static int p_GuideSumRead;
    private static int p_CrosshairsTempRead;
    private static int p_ControlLoopActualRead;
    private static int p_ControlLoopSetpointRead;
    private static int p_NLC2ActualRead;
    private static int p_NLC2SetpointRead;
    private static double p_SubstrateRead;
    private static int p_GuideTransferCyclesRead;
    private static int p_SceneTransferCyclesRead;
    private static int p_GainCoeffIndexRead;

    /// <summary>
    /// GetPrivateProfileString returns the number of characters copied into RetVal. Each INI read
    /// passes that count with the buffer to uINI.FormatReturnedString.
    /// </summary>
    [DllImport("kernel32")]
    private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);

    [DllImport("kernel32")]
    private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

    /// <summary>
    /// performTouchupCommand stores this counter into uCal.g_LastTouchupCounts to time-stamp the
    /// last touchup.
    /// </summary>
    [DllImport("Kernel32.dll")]
    private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

    [DllImport("Kernel32.dll")]
    private static extern bool QueryPerformanceFrequency(out long lpFrequency);

    /// <summary>
    /// Static constructors run before the class is first used. This one wires the tick handler and
    /// the 8000 ms interval but leaves the timer disabled.
    /// </summary>
    static pCalL3() {
        g_tmrShutter.Tick += new EventHandler(g_tmrShutter_Tick);
        g_tmrShutter.Interval = SHUTTER_INTERVAL;
    }

    /// <summary>
    /// On each shutter tick, either re-initializes the camera because the scene transfer cycles
    /// changed, or performs touchup and rebuilds the lookup table.
    /// </summary>
    private static void g_tmrShutter_Tick(object sender, EventArgs e) {
        try {
            // Disabling first makes each enabling produce a single pass through this handler.
            g_tmrShutter.Enabled = false;

            //  Reinitialize camera to the latest scene transfer cycles if it has changed since we last closed the shutter.
            //  Norm mode only.
            if (uCal.g_Range == 0 && g_CurrentSceneTransferCycles != g_SceneTransferCyclesNorm && !pChangeLens.g_FLoaded) {
                // Reached only in range 0 when the camera's last reported cycles differ from the
                // INI norm value and the change-lens form is closed. Auto touchup goes off and the
                // shutter closes, then the code waits 2000 ms.
                AsetUserControl(uCal.g_Range, false);   //  Turn off auto touchup.
                AcloseShutter();
                uUtility.DelayMs(2000);

                // Communication and change-lens state are checked again after the delay. If either
                // changed, the shutter stays closed and auto touchup stays off.
                if (uCom.g_ComOn && !pChangeLens.g_FLoaded) { AsetUserControl(uCal.g_Range, true); AopenShutter(); }  //  Turn on auto touchup.
            } else {
                // In every other case touchup runs only if it is enabled and the change-lens form
                // is closed. The table rebuild below runs even while that form is open.
                if (!pChangeLens.g_FLoaded) {
                    if (uCal.g_TouchupEnable) { AperformTouchupCommand(); }
                }
                // CreateCalLookupTable returns false and leaves the table unchanged while raw data
                // display is on.
                CreateCalLookupTable();
            }
        } catch (Exception ex) { pException.ProcessException(ex, true); }
    }

    /// <summary>
    /// Buffer sizes come from uCal at call time. This must run before CreateCalLookupTable writes
    /// the table and before CreateImageCorrectionErrorCoeffs uses the scratch image.
    /// </summary>
    public static void AllocateMilBuffers() {
        MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, (MIL.M_SIGNED + MIL.M_16BIT), MIL.M_IMAGE + MIL.M_GRAB + MIL.M_PROC, ref g_milGrabS16);
        MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, MIL.M_UNSIGNED + MIL.M_16BIT, MIL.M_IMAGE + MIL.M_GRAB + MIL.M_PROC, ref g_milGrabU16);
        MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, MIL.M_UNSIGNED + MIL.M_16BIT, MIL.M_IMAGE + MIL.M_PROC, ref p_milTempDiffImageU16);
        // 65536 entries, so every unsigned 16-bit pixel value has its own table slot.
        MIL.MbufAlloc1d(uMil.g_milSystem, 65536, (MIL.M_UNSIGNED + MIL.M_16BIT), MIL.M_LUT, ref g_milCalLookupTableL3);
        // Clearing makes the table map every input to 0 until the first successful
        // CreateCalLookupTable.
        MIL.MbufClear(g_milCalLookupTableL3, 0.0);
    }

    /// <summary>
    /// Needs g_LensImageCorrOn from LoadINIFixed_CalL3. It must run before LoadImageCorrectionFiles
    /// copies into these buffers. Lenses with the flag off keep M_NULL handles.
    /// </summary>
    public static void AllocateMilBuffersImageCorrection() {
        int i = 0;

        try {
            for (i = 0; i < uCal.g_NumLenses; i++) {
                if (g_LensImageCorrOn[i]) {
                    MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, (MIL.M_SIGNED + MIL.M_16BIT), MIL.M_IMAGE + MIL.M_PROC, ref p_milImageCorrection1[i]);
                    MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, (MIL.M_SIGNED + MIL.M_16BIT), MIL.M_IMAGE + MIL.M_PROC, ref p_milImageCorrection2[i]);
                    MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, (MIL.M_SIGNED + MIL.M_16BIT), MIL.M_IMAGE + MIL.M_PROC, ref p_milImageCorrectionEI1[i]);
                    MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, (MIL.M_SIGNED + MIL.M_16BIT), MIL.M_IMAGE + MIL.M_PROC, ref p_milImageCorrectionEI2[i]);
                    MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, (MIL.M_SIGNED + MIL.M_16BIT), MIL.M_IMAGE + MIL.M_PROC, ref p_milImageCorrection1Temps[i]);
                    MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, (MIL.M_SIGNED + MIL.M_16BIT), MIL.M_IMAGE + MIL.M_PROC, ref p_milImageCorrection2Temps[i]);
                    MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, (MIL.M_SIGNED + MIL.M_16BIT), MIL.M_IMAGE + MIL.M_PROC, ref p_milImageCorrectionEI1Temps[i]);
                    MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, (MIL.M_SIGNED + MIL.M_16BIT), MIL.M_IMAGE + MIL.M_PROC, ref p_milImageCorrectionEI2Temps[i]);
                    // Float buffers hold the per-pixel quotients written by the MimArith divide in
                    // CreateImageCorrectionErrorCoeffs.
                    MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, (MIL.M_FLOAT + 32), MIL.M_IMAGE + MIL.M_PROC, ref p_milImageCorrectionSlope[i]);
                    MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, (MIL.M_FLOAT + 32), MIL.M_IMAGE + MIL.M_PROC, ref p_milImageCorrectionEISlope[i]);
                    // Zeroing means a lens whose correction file fails to load contributes a zero
                    // offset and a zero slope.
                    MIL.MbufClear(p_milImageCorrection1[i], 0.0);
                    MIL.MbufClear(p_milImageCorrection2[i], 0.0);
                    MIL.MbufClear(p_milImageCorrectionEI1[i], 0.0);
                    MIL.MbufClear(p_milImageCorrectionEI2[i], 0.0);
                    MIL.MbufClear(p_milImageCorrection1Temps[i], 0.0);
                    MIL.MbufClear(p_milImageCorrection2Temps[i], 0.0);
                    MIL.MbufClear(p_milImageCorrectionEI1Temps[i], 0.0);
                    MIL.MbufClear(p_milImageCorrectionEI2Temps[i], 0.0);
                    MIL.MbufClear(p_milImageCorrectionSlope[i], 0.0);
                    MIL.MbufClear(p_milImageCorrectionEISlope[i], 0.0);
                }
            }
        } catch (Exception e) { pException.ProcessException(e, true); }
    }

    /// <summary>
    /// Frees each of the four shared buffers whose handle is not M_NULL.
    /// </summary>
    public static void FreeMILBuffers() {
        if (g_milGrabS16 != MIL.M_NULL) { MIL.MbufFree(g_milGrabS16); }
        if (g_milGrabU16 != MIL.M_NULL) { MIL.MbufFree(g_milGrabU16); }
        if (p_milTempDiffImageU16 != MIL.M_NULL) { MIL.MbufFree(p_milTempDiffImageU16); }
        if (g_milCalLookupTableL3 != MIL.M_NULL) { MIL.MbufFree(g_milCalLookupTableL3); }
    }

    /// <summary>
    /// Walks lens indices below g_NumLenses. The M_NULL checks skip buffers of lenses that were
    /// never allocated.
    /// </summary>
    public static void FreeMILBuffersImageCorrection() {
        int i = 0;

        try {
            for (i = 0; i < uCal.g_NumLenses; i++) {
                if (p_milImageCorrectionSlope[i] != MIL.M_NULL) { MIL.MbufFree(p_milImageCorrectionSlope[i]); }
                if (p_milImageCorrectionEISlope[i] != MIL.M_NULL) { MIL.MbufFree(p_milImageCorrectionEISlope[i]); }
                if (p_milImageCorrection1[i] != MIL.M_NULL) { MIL.MbufFree(p_milImageCorrection1[i]); }
                if (p_milImageCorrection2[i] != MIL.M_NULL) { MIL.MbufFree(p_milImageCorrection2[i]); }
                if (p_milImageCorrectionEI1[i] != MIL.M_NULL) { MIL.MbufFree(p_milImageCorrectionEI1[i]); }
                if (p_milImageCorrectionEI2[i] != MIL.M_NULL) { MIL.MbufFree(p_milImageCorrectionEI2[i]); }
                if (p_milImageCorrection1Temps[i] != MIL.M_NULL) { MIL.MbufFree(p_milImageCorrection1Temps[i]); }
                if (p_milImageCorrection2Temps[i] != MIL.M_NULL) { MIL.MbufFree(p_milImageCorrection2Temps[i]); }
                if (p_milImageCorrectionEI1Temps[i] != MIL.M_NULL) { MIL.MbufFree(p_milImageCorrectionEI1Temps[i]); }
                if (p_milImageCorrectionEI2Temps[i] != MIL.M_NULL) { MIL.MbufFree(p_milImageCorrectionEI2Temps[i]); }
            }
        } catch (Exception e) { pException.ProcessException(e, true); }
    }

    /// <summary>
    /// Generate the lookup tables used to calibrate raw counts to measured temperature.
    /// </summary>
    public static bool CreateCalLookupTable() {
        short[] shortValcal = new short[65536];		//	array filled with calibrated integers. May be nagative.
        ushort[] calTbl = new ushort[65536];		//	array filled with calibrated unsigned integers.
        double interpFrac = 0;						//	Fraction of distance between col0 and col1 defined to be the percent distance between the actual detector
        //	temperature and the two calibration temperatures.
        int xMin = 0;								//	x-value at start of table, off low end.
        int xMax = 0;								//	x-value at end of table, off high end.
        int negIndexMin = 0;						//	Lowest table index filled from negative y-values.
        int negIndexMax = 0;						//	Highest table index filled from negative y-values.
        int posIndexMin = 0;						//	Lowest table index filled from positive y-values.
        int posIndexMax = 0;						//	Highest table index filled from positive y-values.
        int colNum0 = 0;							//	Column number for cal at low temp.
        int colNum1 = 0;							//	Column number for cal at high temp.
        double x = 0;								//	x-value (knownCountsRawValue).
        int lens = 0;
        double yCol0 = 0;							//	y-value (Temperature) from the low temp cal coefficients.
        double yCol1 = 0;							//	y-value (Temperature) from the high temp cal coefficients.
        double y = 0;								//	Calculated y-value (knownTemperature).
        int intValy = 0;							//	y-value after Convert to integer.
        int decomposed = 0;							//	Table index of the y-value; negative values wrap to the upper half.
        bool[] zerozero = new bool[65536];			//	Flags table entries that were filled directly.
        double lensX = 0;							//	Temperature of the counts value.
        double detTempDiff = 0;						//	Detector temperature difference from the lens curve detector temperature.
        double y0 = 0;								//	Temperature corrected for the detector temperature.
        double y1 = 0;								//	Temperature corrected by the lens curve fit.
        double lensCounts = 0;						//	Lens corrected temperature in counts.
        double BckgndTemp = 0;
        int popKnownTemp;

        // With raw data display on, the method returns before touching the MIL table.
        if (uCal.g_RawDataDisplayOn) { return false; }

        try {
            // Sentinels start at the far ends of each half (negative half 32768 to 65535, positive
            // half 0 to 32767) so the first hit narrows them. If a half gets no hits, the fill
            // loops copy zeros across that whole half.
            negIndexMin = 65535;
            negIndexMax = 32768;
            posIndexMin = 32767;
            posIndexMax = 0;

            //  Set reference camera if this lens doesn't have calibration data.  
            if (p_LensCalExists[uCal.g_Lens]) { lens = uCal.g_Lens; } else { lens = p_LensReference[uCal.g_Lens]; }

            //  Select the two calibration temperature columns to interpolate between.
            BckgndTemp = uCal.g_DetTempAvgC;
            // Column rules in order: norm mode with gain index up to 3 uses columns 0 and 1; EI
            // mode at or below column 2's temperature uses 0 and 2; the ignore flag gives 2 and 4;
            // up to column 3's temperature gives 2 and 3; otherwise 3 and 4.
            if (g_CurrentSceneTransferCycles == g_SceneTransferCyclesNorm && p_GainCoeffIndex <= 3) {
                colNum1 = 1;
                colNum0 = 0;
            } else if (g_CurrentSceneTransferCycles == p_SceneTransferCyclesEI && BckgndTemp <= p_CalTemp[lens, 2]) {
                colNum1 = 2;
                colNum0 = 0;
            } else if (p_IgnoreFourthCalTemp[lens]) {
                colNum1 = 4;
                colNum0 = 2;
            } else if (BckgndTemp <= p_CalTemp[lens, 3]) {
                colNum1 = 3;
                colNum0 = 2;
            } else {
                colNum1 = 4;
                colNum0 = 3;
            }
            // Worked example: with column temperatures 20 and 40 and a background of 25, the
            // fraction is (40 − 25) / (40 − 20) = 0.75. y later becomes yCol1 − 0.75·(yCol1 −
            // yCol0), nearer the 20-degree fit. A background outside the pair extrapolates.
            interpFrac = (p_CalTemp[lens, colNum1] - BckgndTemp) / (p_CalTemp[lens, colNum1] - p_CalTemp[lens, colNum0]);

            //  Calculate counts value for the minimum camera range temp.
            xMin = uCal.g_CameraRangeMinC * uCal.g_16BitResolution + -18000;

            //  Calculate counts value for norm/EI mode switchover temp.
            if (g_CurrentSceneTransferCycles == g_SceneTransferCyclesNorm) {
                // Norm mode ends the table at this lens row's EI mode switch temperature in
                // counts. EI mode runs to the camera range maximum. If the cycles match neither
                // value, xMax stays 0.
                xMax = Convert.ToInt32(g_EIModeSwitchTemp[lens] * uCal.g_16BitResolution + -18000.0);
            } else if (g_CurrentSceneTransferCycles == p_SceneTransferCyclesEI) {
                //  Calculate EI-mode counts value for the maximum camera range temp.
                xMax = uCal.g_CameraRangeMaxC * uCal.g_16BitResolution + -18000;
            }

            // xMin is the camera range minimum in counts, using counts = temperature ×
            // g_16BitResolution − 18000. For example, with a resolution of 100 and −20, xMin =
            // −2000 − 18000 = −20000. Clamping keeps both ends inside the signed 16-bit range
            // stored later.
            if (xMin < -32768) {
                xMin = -32768;
            }

            if (xMax > 32767) {
                xMax = 32767;
            }

            // Visits every signed count from xMin to xMax, evaluates the chosen fits at that
            // count, and records the count under the fitted value.
            for (popKnownTemp = xMin; popKnownTemp <= xMax; popKnownTemp++) {
                // x is the count divided by the resolution with the −18000 offset left in, which
                // is the form the calibration cubics are evaluated on.
                x = (double)popKnownTemp / uCal.g_16BitResolution;

                //  Temp camera (lens) calibration.
                if (g_CurrentSceneTransferCycles == g_SceneTransferCyclesNorm) {
                    //  This is norm-mode.
                    if (popKnownTemp <= p_NormCurveSwitchTemp[lens] * uCal.g_16BitResolution + -18000) {
                        // The switch temperature is compared in counts, so a count at or below the
                        // converted switch value uses the low set for both columns.
                        yCol1 = (p_NormCoeff3[lens, colNum1] * x * x * x) + (p_NormCoeff2[lens, colNum1] * x * x) + (p_NormCoeff1[lens, colNum1] * x) + (p_NormCoeff0[lens, colNum1]);
                        yCol0 = (p_NormCoeff3[lens, colNum0] * x * x * x) + (p_NormCoeff2[lens, colNum0] * x * x) + (p_NormCoeff1[lens, colNum0] * x) + (p_NormCoeff0[lens, colNum0]);
                    } else {
                        yCol1 = (p_NormHighCoeff3[lens, colNum1] * x * x * x) + (p_NormHighCoeff2[lens, colNum1] * x * x) + (p_NormHighCoeff1[lens, colNum1] * x) + (p_NormHighCoeff0[lens, colNum1]);
                        yCol0 = (p_NormHighCoeff3[lens, colNum0] * x * x * x) + (p_NormHighCoeff2[lens, colNum0] * x * x) + (p_NormHighCoeff1[lens, colNum0] * x) + (p_NormHighCoeff0[lens, colNum0]);
                    }
                } else if (g_CurrentSceneTransferCycles == p_SceneTransferCyclesEI) {
                    //  This is EI mode.
                    if (popKnownTemp <= p_EICurveSwitchTemp[lens] * uCal.g_16BitResolution + -18000) {
                        // EI mode uses the same threshold rule with p_EICurveSwitchTemp: at or
                        // below uses the EICoeff set, above uses the EIHigh set.
                        yCol1 = (p_EICoeff3[lens, colNum1] * x * x * x) + (p_EICoeff2[lens, colNum1] * x * x) + (p_EICoeff1[lens, colNum1] * x) + (p_EICoeff0[lens, colNum1]);
                        yCol0 = (p_EICoeff3[lens, colNum0] * x * x * x) + (p_EICoeff2[lens, colNum0] * x * x) + (p_EICoeff1[lens, colNum0] * x) + (p_EICoeff0[lens, colNum0]);
                    } else {
                        yCol1 = (p_EIHighCoeff3[lens, colNum1] * x * x * x) + (p_EIHighCoeff2[lens, colNum1] * x * x) + (p_EIHighCoeff1[lens, colNum1] * x) + (p_EIHighCoeff0[lens, colNum1]);
                        yCol0 = (p_EIHighCoeff3[lens, colNum0] * x * x * x) + (p_EIHighCoeff2[lens, colNum0] * x * x) + (p_EIHighCoeff1[lens, colNum0] * x) + (p_EIHighCoeff0[lens, colNum0]);
                    }
                }

                //  Set standard temp values between two cals for a given background temp.
                y = yCol1 - (yCol1 - yCol0) * interpFrac;

                //  Cap y value within 16 bit range.
                if (y > 32767.0) { y = 32767.0; }
                if (y < -32768.0) { y = -32768.0; }
                // The clamped y is cast to short, which truncates toward zero (−12.7 becomes −12).
                // It becomes the table index, not the stored value.
                intValy = (short)y;   //  So integer values outside 16 bits cap at 16 bits.

                // Negative fitted values go to the upper half: −1 maps to 65535 and −32768 maps to
                // 32768. The index therefore equals y's 16-bit two's-complement pattern. Each half
                // tracks its own lowest and highest hit for the fill loops.
                if (intValy < 0) {
                    decomposed = 65536 + intValy;
                    if (decomposed < negIndexMin) { negIndexMin = decomposed; }
                    if (decomposed > negIndexMax) { negIndexMax = decomposed; }
                } else {
                    decomposed = intValy;
                    if (decomposed < posIndexMin) { posIndexMin = decomposed; }
                    if (decomposed > posIndexMax) { posIndexMax = decomposed; }
                }

                // This test uses uCal.g_Lens itself, not the reference-substituted row, so a lens
                // without its own data always gets the lens-curve branch.
                if (p_LensCalExists[uCal.g_Lens]) {
                    // The entry at the fitted value holds the count that produced it, so the table
                    // inverts the fit. When several counts land on one index, the last and largest
                    // count wins.
                    shortValcal[decomposed] = (short)popKnownTemp;
                } else {
                    // Reverses counts = temperature × resolution − 18000 to get back a temperature
                    // for this count.
                    lensX = (popKnownTemp - -18000) / (double)uCal.g_16BitResolution;

                    //  Temp lens curve fit about best ref.
                    detTempDiff = BckgndTemp - p_LensCurveDetTemp[uCal.g_Lens];
                    // Removes the detector-temperature effect: detTempDiff times the cubic in
                    // lensX is subtracted. A zero difference leaves y0 equal to lensX.
                    y0 = lensX - detTempDiff * ((p_LensDetTempCoeff3[uCal.g_Lens] * lensX * lensX * lensX) + (p_LensDetTempCoeff2[uCal.g_Lens] * lensX * lensX) + (p_LensDetTempCoeff1[uCal.g_Lens] * lensX) + (p_LensDetTempCoeff0[uCal.g_Lens]));
                    // The Low and Hi sets add a cubic in y0 to y0 itself, chosen by comparing y0
                    // with this lens's curve switch temperature.
                    if (y0 <= p_LensCurveSwitchTemp[uCal.g_Lens]) {
                        //  Temp curve fit about lens background temp.
                        y1 = y0 + (p_LensLowCoeff3[uCal.g_Lens] * y0 * y0 * y0) + (p_LensLowCoeff2[uCal.g_Lens] * y0 * y0) + (p_LensLowCoeff1[uCal.g_Lens] * y0) + (p_LensLowCoeff0[uCal.g_Lens]);
                    } else {
                        //  Temp curve fit.
                        y1 = y0 + (p_LensHiCoeff3[uCal.g_Lens] * y0 * y0 * y0) + (p_LensHiCoeff2[uCal.g_Lens] * y0 * y0) + (p_LensHiCoeff1[uCal.g_Lens] * y0) + (p_LensHiCoeff0[uCal.g_Lens]);
                    }

                    // Converts back to counts and clamps to the signed 16-bit range before
                    // storing.
                    lensCounts = y1 * uCal.g_16BitResolution + -18000.0;
                    if (lensCounts < -32768.0) { lensCounts = -32768.0; }
                    if (lensCounts > 32767.0) { lensCounts = 32767.0; }

                    shortValcal[decomposed] = (short)lensCounts;    //  Now stored as a 16-bit calibrated value.
                }
                // Marks direct hits so that the gap fills below leave them untouched.
                zerozero[decomposed] = true;
            }

            //  Fill the negative half of the table.
            for (popKnownTemp = 32768; popKnownTemp < negIndexMin; popKnownTemp++) {
                // Negative-half indices below the lowest hit copy that hit's value. Indices above
                // the highest hit copy the highest hit's value in the next loop.
                shortValcal[popKnownTemp] = shortValcal[negIndexMin];
            }

            for (popKnownTemp = negIndexMax + 1; popKnownTemp <= 65535; popKnownTemp++) {
                shortValcal[popKnownTemp] = shortValcal[negIndexMax];
            }

            // Gaps between hits copy the previous entry, in ascending order, so a gap takes the
            // nearest lower hit. For example, hits at 40000 and 40003 give 40001 and 40002 the
            // value stored at 40000.
            for (popKnownTemp = negIndexMin + 1; popKnownTemp < negIndexMax; popKnownTemp++) {
                if (zerozero[popKnownTemp] == false) {
                    shortValcal[popKnownTemp] = shortValcal[popKnownTemp - 1];
                }
            }

            //  Fill the positive half of the table.
            for (popKnownTemp = 0; popKnownTemp < posIndexMin; popKnownTemp++) {
                // The positive half is clamped and filled the same way on its own, so no value is
                // carried across the 32767/32768 boundary.
                shortValcal[popKnownTemp] = shortValcal[posIndexMin];
            }

            for (popKnownTemp = posIndexMax + 1; popKnownTemp <= 32767; popKnownTemp++) {
                shortValcal[popKnownTemp] = shortValcal[posIndexMax];
            }

            for (popKnownTemp = posIndexMin + 1; popKnownTemp < posIndexMax; popKnownTemp++) {
                if (zerozero[popKnownTemp] == false) {
                    shortValcal[popKnownTemp] = shortValcal[popKnownTemp - 1];
                }
            }

            //  Convert to 0-65535  range and put into lookuptable.
            double value = 0.0;

            // Input u reads shortValcal[(u − 32768) mod 65536], so calTbl[0] takes the entry for
            // −32768 and calTbl[32768] the entry for 0. Adding g_16Bit0 + 18000 moves a stored
            // count of −18000, which is 0 degrees on the signed scale, to g_16Bit0.
            for (popKnownTemp = 0; popKnownTemp <= 32767; popKnownTemp++) {
                value = shortValcal[popKnownTemp + 32768] + ((uCal.g_16Bit0) - (-18000));
                calTbl[popKnownTemp] = (ushort)value;
            }

            // Upper unsigned inputs 32768 to 65535 read the non-negative entries 0 to 32767 with
            // the same offset applied.
            for (popKnownTemp = 32768; popKnownTemp <= 65535; popKnownTemp++) {
                value = shortValcal[popKnownTemp - 32768] + ((uCal.g_16Bit0) - (-18000));
                calTbl[popKnownTemp] = (ushort)value;
            }

            // The MIL table is written in one call at the end, so an exception earlier in the
            // build leaves the previous table in place.
            MIL.MbufPut1d(g_milCalLookupTableL3, 0, 65536, calTbl);

            return true;
        } catch (Exception ex) {
            pException.ProcessException(ex, true);

            return false;
        }
    }

    /// <summary>
    /// Replace the listed bad pixels with the values of their substitution pixels.
    /// </summary>
    public static unsafe void ApplyBadPixelReplacement() {
        int i = 0;
        int subX = 0;
        int subY = 0;
        MIL_INT ptrU16 = (MIL_INT)MIL.M_NULL;
        MIL_INT pitch = (MIL_INT)MIL.M_NULL;
        Int16 val = 0;

        try {
            if (p_BadPixelNumber > 0) {
                // The buffer is locked so the host pointer can be written directly.
                MIL.MbufControl(uCal.g_milCalU16, MIL.M_LOCK, MIL.M_DEFAULT);
                // The host address and pitch let the loop index pixels as 16-bit elements, at
                // offset x + y × pitch.
                MIL.MbufInquire(uCal.g_milCalU16, MIL.M_HOST_ADDRESS, ref ptrU16);
                MIL.MbufInquire(uCal.g_milCalU16, MIL.M_PITCH, ref pitch);

                // If MIL gives no host address, no replacement is made.
                if (ptrU16 != (MIL_INT)MIL.M_NULL) {
                    Int16* pixPtrU16 = (Int16*)(void*)(IntPtr)ptrU16;

                    // Entries are applied in list order. If a substitute pixel was itself an
                    // earlier bad pixel, it supplies its already replaced value.
                    for (i = 0; i < p_BadPixelNumber; i++) {
                        subX = p_BadPixelX[i] + p_BadPixelSubX[i];
                        subY = p_BadPixelY[i] + p_BadPixelSubY[i];

                        // Both the bad pixel and its substitute must lie inside the image. An
                        // entry that fails this test is skipped without any message.
                        if (p_BadPixelX[i] >= 0 && p_BadPixelX[i] <= uCal.g_ImageSizeX - 1 && p_BadPixelY[i] >= 0 && p_BadPixelY[i] <= uCal.g_ImageSizeY - 1 &&
                            subX >= 0 && subX <= uCal.g_ImageSizeX - 1 && subY >= 0 && subY <= uCal.g_ImageSizeY - 1) {
                            // With a pitch of 320, substitute (9,5) is read from element 9 + 5 ×
                            // 320 = 1609 and written to the bad pixel's own offset.
                            val = *(pixPtrU16 + (subX + (subY * (long)pitch)));

                            *(pixPtrU16 + (p_BadPixelX[i] + (p_BadPixelY[i] * (long)pitch))) = val;
                        }
                    }

                    // Marking the buffer modified tells MIL that host code changed it.
                    MIL.MbufControl(uCal.g_milCalU16, MIL.M_MODIFIED, MIL.M_DEFAULT);
                    MIL.MbufControl(uCal.g_milCalU16, MIL.M_UNLOCK, MIL.M_DEFAULT);
                }
            }
        } catch (Exception e) { pException.ProcessException(e, true); }
    }

    /// <summary>
    /// For each lens with image correction on, loads eight correction images from Calibration\Image
    /// Correction\Lens{lens}. Each image is copied into the preallocated buffer and its temporary
    /// buffer is freed. A failed load leaves the cleared buffer as it was.
    /// </summary>
    public static void LoadImageCorrectionFiles() {
        int i = 0;
        MIL_ID milDummyImage = MIL.M_NULL;

        try {
            for (i = 0; i < uCal.g_NumLenses; i++) {
                if (g_LensImageCorrOn[i]) {
                    // Example path for lens 0: application folder + Calibration\Image
                    // Correction\Lens0\Image Correction1 320.ocon. openConvImageCorrFile then
                    // looks in that folder's ConvertedFiles subfolder.
                    milDummyImage = openConvImageCorrFile(uUtility.g_AppDir + @"Calibration\Image Correction\Lens" + i.ToString() + @"\Image Correction1 320.ocon");
                    // The copy into the preallocated buffer comes before the free, so the
                    // caller-owned temporary image is released after each file.
                    if (milDummyImage != MIL.M_NULL) { MIL.MbufCopy(milDummyImage, p_milImageCorrection1[i]); if (milDummyImage != MIL.M_NULL) { MIL.MbufFree(milDummyImage); milDummyImage = MIL.M_NULL; } }

                    milDummyImage = openConvImageCorrFile(uUtility.g_AppDir + @"Calibration\Image Correction\Lens" + i.ToString() + @"\Image Correction2 320.ocon");
                    if (milDummyImage != MIL.M_NULL) { MIL.MbufCopy(milDummyImage, p_milImageCorrection2[i]); if (milDummyImage != MIL.M_NULL) { MIL.MbufFree(milDummyImage); milDummyImage = MIL.M_NULL; } }

                    milDummyImage = openConvImageCorrFile(uUtility.g_AppDir + @"Calibration\Image Correction\Lens" + i.ToString() + @"\Image CorrectionEI1 320.ocon");
                    if (milDummyImage != MIL.M_NULL) { MIL.MbufCopy(milDummyImage, p_milImageCorrectionEI1[i]); if (milDummyImage != MIL.M_NULL) { MIL.MbufFree(milDummyImage); milDummyImage = MIL.M_NULL; } }

                    milDummyImage = openConvImageCorrFile(uUtility.g_AppDir + @"Calibration\Image Correction\Lens" + i.ToString() + @"\Image CorrectionEI2 320.ocon");
                    if (milDummyImage != MIL.M_NULL) { MIL.MbufCopy(milDummyImage, p_milImageCorrectionEI2[i]); if (milDummyImage != MIL.M_NULL) { MIL.MbufFree(milDummyImage); milDummyImage = MIL.M_NULL; } }

                    milDummyImage = openConvImageCorrFile(uUtility.g_AppDir + @"Calibration\Image Correction\Lens" + i.ToString() + @"\Image Correction1 320 Temps.ocon");
                    if (milDummyImage != MIL.M_NULL) { MIL.MbufCopy(milDummyImage, p_milImageCorrection1Temps[i]); if (milDummyImage != MIL.M_NULL) { MIL.MbufFree(milDummyImage); milDummyImage = MIL.M_NULL; } }

                    milDummyImage = openConvImageCorrFile(uUtility.g_AppDir + @"Calibration\Image Correction\Lens" + i.ToString() + @"\Image Correction2 320 Temps.ocon");
                    if (milDummyImage != MIL.M_NULL) { MIL.MbufCopy(milDummyImage, p_milImageCorrection2Temps[i]); if (milDummyImage != MIL.M_NULL) { MIL.MbufFree(milDummyImage); milDummyImage = MIL.M_NULL; } }

                    milDummyImage = openConvImageCorrFile(uUtility.g_AppDir + @"Calibration\Image Correction\Lens" + i.ToString() + @"\Image CorrectionEI1 320 Temps.ocon");
                    if (milDummyImage != MIL.M_NULL) { MIL.MbufCopy(milDummyImage, p_milImageCorrectionEI1Temps[i]); if (milDummyImage != MIL.M_NULL) { MIL.MbufFree(milDummyImage); milDummyImage = MIL.M_NULL; } }

                    milDummyImage = openConvImageCorrFile(uUtility.g_AppDir + @"Calibration\Image Correction\Lens" + i.ToString() + @"\Image CorrectionEI2 320 Temps.ocon");
                    if (milDummyImage != MIL.M_NULL) { MIL.MbufCopy(milDummyImage, p_milImageCorrectionEI2Temps[i]); if (milDummyImage != MIL.M_NULL) { MIL.MbufFree(milDummyImage); milDummyImage = MIL.M_NULL; } }
                }
            }
        } catch (Exception e) { pException.ProcessException(e, true); }
    }

    /// <summary>
    /// Reads a converted correction image from a ConvertedFiles subfolder beside filename_, always
    /// with extension .ocon. Returns the image, which the caller must free, or M_NULL.
    /// </summary>
    private static MIL_ID openConvImageCorrFile(string filename_) {
        MIL_ID milImage = MIL.M_NULL;
        string fileName = "";

        try {
            // Example: ...\Lens0\Image CorrectionEI1 320.ocon becomes
            // ...\Lens0\ConvertedFiles\Image CorrectionEI1 320.ocon.
            string dirname = Path.GetDirectoryName(filename_);
            fileName = Path.GetFileNameWithoutExtension(filename_);

            // If the stream cannot be opened, the method shows a conversion message and returns
            // M_NULL. That message can appear once per missing file.
            if (uFile.OpenFileStreamForRead(dirname + @"\ConvertedFiles\" + fileName + ".ocon")) {
                milImage = uFile.ReadConvertedImageCorrectionFile();
            } else {
                uUtility.ShowInfoMessage("This png image file has not yet been converted.\r\n" +
                                          "Please use the Welbezo PNG Converter application to convert older png files to a format that can be opened with the current Ixromex software version.",
                                          "Open Image (png)");
                return MIL.M_NULL;
            }

            // The stream is closed before the image is checked, so the checks below do not hold
            // the file open.
            uFile.CloseFileStreamForRead();

            if (milImage == MIL.M_NULL) { return MIL.M_NULL; }

            // Only a 16-bit signed image that passes the size and type check is returned to the
            // caller.
            if (!uUtility.CheckOpenedImageSizeBitsType(milImage, 16, uImage.E_DataType.signed)) {
                uUtility.ShowInfoMessage("The image is not the correct width, height, bit depth, or data type and therefore cannot be opened.",
                                          "Open Image (png)");
                return MIL.M_NULL;
            }
            return milImage;
        } catch (Exception e) {
            pException.ProcessException(e, true);
            return MIL.M_NULL;
        }
    }

    /// <summary>
    /// Per pixel, slope = (Correction2 − Correction1) / (Correction2Temps − Correction1Temps). For
    /// example, 300 and 100 over temperatures 1200 and 1000 give 200 / 200 = 1.0. It must run after
    /// the buffers are allocated and the files are loaded.
    /// </summary>
    public static void CreateImageCorrectionErrorCoeffs() {
        int i = 0;

        try {
            for (i = 0; i < uCal.g_NumLenses; i++) {
                if (g_LensImageCorrOn[i]) {
                    // Writes the saturated difference straight into the float slope buffer. The
                    // division below then happens in place.
                    MIL.MimArith(p_milImageCorrection2[i], p_milImageCorrection1[i], p_milImageCorrectionSlope[i], MIL.M_SUB + MIL.M_SATURATION);
                    // The temperature difference goes into the unsigned scratch image with
                    // saturation, so a negative difference becomes 0.
                    MIL.MimArith(p_milImageCorrection2Temps[i], p_milImageCorrection1Temps[i], p_milTempDiffImageU16, MIL.M_SUB + MIL.M_SATURATION);
                    MIL.MimArith(p_milImageCorrectionSlope[i], p_milTempDiffImageU16, p_milImageCorrectionSlope[i], MIL.M_DIV);
                    // The EI slope repeats the same three steps and reuses the same scratch image.
                    MIL.MimArith(p_milImageCorrectionEI2[i], p_milImageCorrectionEI1[i], p_milImageCorrectionEISlope[i], MIL.M_SUB + MIL.M_SATURATION);
                    MIL.MimArith(p_milImageCorrectionEI2Temps[i], p_milImageCorrectionEI1Temps[i], p_milTempDiffImageU16, MIL.M_SUB + MIL.M_SATURATION);
                    MIL.MimArith(p_milImageCorrectionEISlope[i], p_milTempDiffImageU16, p_milImageCorrectionEISlope[i], MIL.M_DIV);
                }
            }
        } catch (Exception e) { pException.ProcessException(e, true); }
    }

    /// <summary>
    /// Applies the per-pixel correction to the calibrated image: cal −= slope × (cal −
    /// detectorCount) + offset. For example, pixel 30000 with detector count 28000 differs by 2000;
    /// with slope 0.01 and offset 5 the correction is 25, leaving 29975.
    /// </summary>
    public static void ApplyImageCorrection() {
        MIL_ID milImage1 = MIL.M_NULL;
        MIL_ID milImage2 = MIL.M_NULL;

        try {
            // The temporary images are allocated and freed on every call.
            MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, MIL.M_UNSIGNED + MIL.M_16BIT, MIL.M_IMAGE + MIL.M_PROC, ref milImage1);
            MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, MIL.M_UNSIGNED + MIL.M_16BIT, MIL.M_IMAGE + MIL.M_PROC, ref milImage2);
            // The detector count uses temperature × resolution + g_16Bit0, the same unsigned scale
            // as the lookup table output. Saturation turns pixels below it into 0.
            MIL.MimArith(uCal.g_milCalU16, (uCal.g_DetTempAvgC * uCal.g_16BitResolution + uCal.g_16Bit0), milImage2, MIL.M_SUB_CONST + MIL.M_SATURATION);
            // Any cycles value other than the norm value selects the EI slope and offset.
            if (g_CurrentSceneTransferCycles == g_SceneTransferCyclesNorm) {
                MIL.MimArith(p_milImageCorrectionSlope[uCal.g_Lens], milImage2, milImage1, MIL.M_MULT + MIL.M_SATURATION);
                MIL.MimArith(milImage1, p_milImageCorrection1[uCal.g_Lens], milImage1, MIL.M_ADD + MIL.M_SATURATION);
            } else {
                MIL.MimArith(p_milImageCorrectionEISlope[uCal.g_Lens], milImage2, milImage1, MIL.M_MULT + MIL.M_SATURATION);
                MIL.MimArith(milImage1, p_milImageCorrectionEI1[uCal.g_Lens], milImage1, MIL.M_ADD + MIL.M_SATURATION);
            }
            // Each step saturates into unsigned 16 bits, so negative intermediate results become
            // 0.
            MIL.MimArith(uCal.g_milCalU16, milImage1, uCal.g_milCalU16, MIL.M_SUB + MIL.M_SATURATION);
        } catch (Exception e) {
            pException.ProcessException(e, true);
        } finally {
            // The finally block frees both temporary images even when a MIL call throws.
            if (milImage1 != MIL.M_NULL) { MIL.MbufFree(milImage1); }
            if (milImage2 != MIL.M_NULL) { MIL.MbufFree(milImage2); }
        }
    }

    /// <summary>
    /// Send the configuration data query command to the L3 camera.
    /// </summary>
    /// <param name="processDetTemp_">
    /// Set to true if normal operation.  Set to false if invoked from UI and it should not go into main app.
    /// </param>
    /// <returns></returns>
    public static bool AconfigurationDataQuery(Boolean processDetTemp_) {
        // configurationDataQuery catches its own exceptions and returns false, so this catch
        // covers only wrapper work. When a reply check failed, power has already been cycled once
        // inside that method before the cycle here.
        try {
            if (!configurationDataQuery(processDetTemp_)) {
                //  Error dialog
                uUtility.ShowExclamMessage("configurationDataQuery call failed.",
                                           "",
                                           "AconfigurationDataQuery",
                                           true);
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }

            return true;
        } catch (Exception ex) {
            pException.ProcessException(ex, true);

            uCom.CyclePowerL3(uCom.E_ErrSource.serial);

            return false;
        }
    }

    /// <summary>
    /// Sends the configuration query and decodes the 62-byte reply into the p_ Read fields. With
    /// processDetTemp_ set, it also derives uCal.g_DetTempAvgC. It then updates the current cycles
    /// and gain index and queues the form update.
    /// </summary>
    private static bool configurationDataQuery(Boolean processDetTemp_) {
        bool sendReceived = false;
        byte[]? sendArray = null;
        byte[]? receiveArray = null;
        int checkSum = 0;
        int checkSumLSB = 0;
        int checkSumMSB = 0;
        double x = 0.0;

        try {
            // Cleared first, so any failed query leaves the new-temperature flag false.
            uCom.g_NewDetTempRetrieved = false;

            // Six-byte request: header words at bytes 0 to 3, checksum at 4 and 5. The words are 2
            // and 1, so the checksum is −3, stored as bytes 253 and 255.
            sendArray = new byte[6];
            sendArray[0] = 2;
            sendArray[1] = 0;
            sendArray[2] = 1;
            sendArray[3] = 0;
            checkSum = calcCheckSum(ref sendArray, 2);
            sendArray[4] = (byte)(checkSum & 0xff);
            sendArray[5] = Convert.ToByte((checkSum & 0xff00) / 256);
            // The request text is recorded before the session opens, so it is shown even when the
            // exchange fails.
            g_SendString = createByteString(ref sendArray, sendArray.Length - 1);

            // If the session cannot open, the method returns false without cycling power. The
            // wrapper does the power cycle.
            if (g_NiVisaIS320.OpenSession()) {
                sendReceived = true;
            } else {
                return false;
            }

            // Asks for a 62-byte reply. The session is closed right after the exchange and before
            // any parsing.
            g_NiVisaIS320.SendAndReceive(ref sendArray, out receiveArray, 62);

            g_NiVisaIS320.CloseSession();

            g_ReceiveString = createByteString(ref receiveArray, receiveArray.Length - 1);

            // Every reply must echo start byte 2 at index 0 and the command code at index 2, and
            // carry 0 at index 4. Each failure cycles power and returns false.
            if (receiveArray[0] != 2) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[2] != 1) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[4] != 0) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }

            // Sums the words at bytes 0 to 59 and compares the result with bytes 60 and 61.
            checkSum = calcCheckSum(ref receiveArray, 58);
            checkSumLSB = checkSum & 0xff;
            checkSumMSB = Convert.ToInt32((checkSum & 0xff00) / 256);
            if (checkSumLSB != receiveArray[60] || checkSumMSB != receiveArray[61]) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            
            // Bytes 6 and 7 form the high word and bytes 8 and 9 the low word, with no sign
            // handling. For example, bytes 1, 0, 16, 0 give 65536 + 16 = 65552.
            p_IntegrationTimeRead = Convert.ToInt32(receiveArray[6] * 65536) + (receiveArray[7] * 16777216) + receiveArray[8] + receiveArray[9] * 256;
            // getLongVal reads the same byte order. Its sign comes from bit 7 of the second byte,
            // here byte 11.
            p_SumPixelsRead = getLongVal(receiveArray[10], receiveArray[11], receiveArray[12], receiveArray[13]);
            p_GuideSumRead = getLongVal(receiveArray[14], receiveArray[15], receiveArray[16], receiveArray[17]);
            p_CrosshairsTempRead = getIntegerVal(receiveArray[22], receiveArray[23]);
            p_ControlLoopActualRead = getIntegerVal(receiveArray[24], receiveArray[25]);
            p_ControlLoopSetpointRead = getIntegerVal(receiveArray[26], receiveArray[27]);
            p_NLC2ActualRead = getIntegerVal(receiveArray[28], receiveArray[29]);
            p_NLC2SetpointRead = getIntegerVal(receiveArray[30], receiveArray[31]);
            // A signed raw value of 2500 (bytes 196, 9) gives 2500 / 50 = 50.0.
            p_SubstrateRead = getIntegerVal(receiveArray[34], receiveArray[35]) / 50.0;

            // The EI test here sees the cycles from the previous query, because
            // g_CurrentSceneTransferCycles is only updated further down.
            if (processDetTemp_) {
                if (g_CurrentSceneTransferCycles == p_SceneTransferCyclesEI) {
                    // Integration time is divided by 1000 and fed to the cubic with coefficients 3
                    // down to 0.
                    x = (double)p_IntegrationTimeRead / 1000.0;
                    uCal.g_DetTempAvgC = (p_EIIntTimeCoeff[3] * x * x * x) + (p_EIIntTimeCoeff[2] * x * x) + (p_EIIntTimeCoeff[1] * x) + (p_EIIntTimeCoeff[0]);
                } else {
                    uCal.g_DetTempAvgC = p_SubstrateRead;   //  Norm
                }

                uCom.g_NewDetTempRetrieved = true;

                // When the option is on, the detector temperature also becomes the background
                // temperature. configurationDataQueryUI persists it.
                if (pESettings.g_UseCameraTempForBackground) { pESettings.g_BackgroundTempC = uCal.g_DetTempAvgC; }
            }

            p_GuideTransferCyclesRead = getIntegerVal(receiveArray[38], receiveArray[39]);
            p_SceneTransferCyclesRead = getIntegerVal(receiveArray[40], receiveArray[41]);
            // The cycles and gain index update even when processDetTemp_ is false, which changes
            // the branches of the next lookup-table build.
            g_CurrentSceneTransferCycles = p_SceneTransferCyclesRead;
            p_GainCoeffIndexRead = getIntegerVal(receiveArray[42], receiveArray[43]);
            p_GainCoeffIndex = p_GainCoeffIndexRead;

            // Form updates are marshalled to the UI thread with BeginInvoke when called from
            // another thread, so they run after this method returns.
            if (uMain.VUi.InvokeRequired) { uMain.VUi.BeginInvoke(new Action(() => { configurationDataQueryUI(true); })); } else { configurationDataQueryUI(true); }

            return true;
        } catch (Exception ex) {
            if (sendReceived) { g_NiVisaIS320.CloseSession(); }

            uCom.CyclePowerL3(uCom.E_ErrSource.serial);
            pException.ProcessException(ex, true);

            return false;
        }
    }

    /// <summary>
    /// Runs on the UI thread. It shows the last exchange and decoded values when the form is
    /// loaded, and persists the background temperature whether or not the form is loaded.
    /// </summary>
    private static void configurationDataQueryUI(Boolean processDetTemp_) {
        try {
            if (g_FLoaded) {
                //  Send/receive bytes output on L3 analysis tab page.
                g_Form.ItxtSend_Text = g_SendString;
                g_Form.ItxtReceive_Text = g_ReceiveString;
            }

            // Runs outside both form checks, so the background temperature is saved to the INI
            // file even with the form closed.
            if (pESettings.g_UseCameraTempForBackground) { pESettings.SetIni_BackgroundTemp(pESettings.g_BackgroundTempC, false); }

            if (g_FLoaded) {
                //  Non-camera calibration UI elements.
                g_Form.ItxtIntegrationTime_Text = string.Format("{0:#,###,###}", p_IntegrationTimeRead);
                g_Form.IlblSumPixels_Text = string.Format("{0:#,###,###,###}", p_SumPixelsRead);
                g_Form.IlblGuideSum_Text = string.Format("{0:#,###,###,###}", p_GuideSumRead);
                g_Form.IlblCrosshairsTemp_Text = string.Format("{0:0}", p_CrosshairsTempRead);
                g_Form.IlblControlLoopActual_Text = string.Format("{0:##,###}", p_ControlLoopActualRead);
                g_Form.IlblControlLoopSetpoint_Text = string.Format("{0:##,###}", p_ControlLoopSetpointRead);
                g_Form.IlblNLC2Actual_Text = string.Format("{0:#,###,###}", p_NLC2ActualRead);
                g_Form.IlblNLC2Setpoint_Text = string.Format("{0:#,###,###}", p_NLC2SetpointRead);
                g_Form.ItxtSubstrate_Text = string.Format("{0:0.00}", p_SubstrateRead);
                g_Form.IlblGuideTransferCycles_Text = p_GuideTransferCyclesRead.ToString();
                g_Form.IlblSceneTransferCycles_Text = p_SceneTransferCyclesRead.ToString();
                g_Form.IlblGainCoeffIndex_Text = p_GainCoeffIndexRead.ToString();
            }
        } catch (Exception e) { pException.ProcessException(e, true); }
    }

    /// <summary>
    /// Send the set user control command to the L3 camera.
    /// </summary>
    /// <param name="range_">
    /// Camera measurement range (0=low range, 1=high range).
    /// </param>
    /// <param name="enableAutoTouchup_">
    /// Enable automatic touchup function.
    /// </param>
    /// <returns></returns>
    public static bool AsetUserControl(int range_, Boolean enableAutoTouchup_) {
        // The previous cursor is captured before the wait cursor is set and restored in finally,
        // whatever the command returns.
        Cursor currentCursor = null;

        try {
            currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            if (!setUserControl(range_, enableAutoTouchup_)) {
                //  Error dialog
                uUtility.ShowExclamMessage("AsetUserControl call failed.",
                                           "",
                                           "AsetUserControl",
                                           true);

                uCom.CyclePowerL3(uCom.E_ErrSource.serial);

                return false;
            }

            return true;
        } catch (Exception ex) {
            pException.ProcessException(ex, true);

            uCom.CyclePowerL3(uCom.E_ErrSource.serial);

            return false;
        } finally {
            Cursor.Current = currentCursor;
        }
    }

    /// <summary>
    /// Builds the 38-byte set-user-control frame (command 140) carrying the range mode in byte 30
    /// and the auto-touchup flag in byte 32. The checksum covers bytes 0 to 35.
    /// </summary>
    private static bool setUserControl(int range_, Boolean enableAutoTouchup_) {
        bool sendReceived = false;
        byte[]? sendArray = null;
        byte[]? receiveArray = null;
        int checkSum = 0;
        int checkSumLSB = 0;
        int checkSumMSB = 0;
        byte val = 0;

        try {
            sendArray = new byte[38];
            sendArray[0] = 2;
            sendArray[1] = 0;
            sendArray[2] = 140;
            sendArray[3] = 0;
            sendArray[4] = 0;
            sendArray[5] = 0;
            sendArray[6] = 0;
            sendArray[7] = 0;
            sendArray[8] = 0;
            sendArray[9] = 0;
            sendArray[10] = 32;
            sendArray[11] = 0;
            sendArray[12] = 32;
            sendArray[13] = 0;
            sendArray[14] = 32;
            sendArray[15] = 0;
            sendArray[16] = 0;
            sendArray[17] = 0;
            // Byte 18 carries the NUMBER_BAD_PIXELS_MAX constant, 100.
            sendArray[18] = NUMBER_BAD_PIXELS_MAX;
            sendArray[19] = 0;
            sendArray[20] = 0;
            sendArray[21] = 0;
            sendArray[22] = 0;
            sendArray[23] = 0;
            sendArray[24] = 0;
            sendArray[25] = 0;
            sendArray[26] = 0;
            sendArray[27] = 0;
            sendArray[28] = 0;
            sendArray[29] = 0;

            // range_ 0 gives mode byte 0 and any other value gives 1. The force flags then
            // override it, with EI checked last.
            if (range_ == 0) { val = 0; } else { val = 1; }
            if (g_ForceNormMode) { val = 0; }
            if (g_ForceEIMode) { val = 1; }

            sendArray[30] = val;
            sendArray[31] = 0;
            // Auto touchup is sent as a little-endian word: 1 when enabled, 0 when not.
            if (enableAutoTouchup_) { sendArray[32] = 1; } else { sendArray[32] = 0; }
            sendArray[33] = 0;
            sendArray[34] = 1;
            sendArray[35] = 0;
            checkSum = calcCheckSum(ref sendArray, 34);
            sendArray[36] = (byte)(checkSum & 0xff);
            sendArray[37] = Convert.ToByte((checkSum & 0xff00) / 256);

            g_SendString = createByteString(ref sendArray, sendArray.Length - 1);

            if (g_NiVisaIS320.OpenSession()) {
                sendReceived = true;
            } else {
                return false;
            }

            // Expects an 8-byte reply. Its checksum covers bytes 0 to 5 and sits in bytes 6 and 7.
            g_NiVisaIS320.SendAndReceive(ref sendArray, out receiveArray, 8);

            g_NiVisaIS320.CloseSession();

            g_ReceiveString = createByteString(ref receiveArray, receiveArray.Length - 1);

            if (receiveArray[0] != 2) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[2] != 140) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[4] != 0) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }

            checkSum = calcCheckSum(ref receiveArray, 4);
            checkSumLSB = checkSum & 0xff;
            checkSumMSB = Convert.ToInt32((checkSum & 0xff00) / 256);
            if (checkSumLSB != receiveArray[6] || checkSumMSB != receiveArray[7]) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }

            return true;
        } catch (Exception ex) {
            if (sendReceived) { g_NiVisaIS320.CloseSession(); }

            uCom.CyclePowerL3(uCom.E_ErrSource.serial);
            pException.ProcessException(ex, true);

            return false;
        }
    }

    /// <summary>
    /// Request the settings of all User Set Control commands.  Called by UI.
    /// </summary>
    /// <returns></returns>
    public static bool AgetUserControl() {
        // Restores the previous cursor in finally. On failure it shows a message and cycles power
        // after the private method.
        Cursor currentCursor = null;

        try {
            currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            if (!getUserControl()) {
                //  Error dialog
                uUtility.ShowExclamMessage("AgetUserControl call failed.",
                                           "",
                                           "AgetUserControl",
                                           true);

                uCom.CyclePowerL3(uCom.E_ErrSource.serial);

                return false;
            }

            return true;
        } catch (Exception ex) {
            pException.ProcessException(ex, true);

            uCom.CyclePowerL3(uCom.E_ErrSource.serial);

            return false;
        } finally {
            Cursor.Current = currentCursor;
        }
    }

    /// <summary>
    /// Retrieve the Set User Control settings from the L3 camera.
    /// </summary>
    /// <returns></returns>
    private static bool getUserControl() {
        // Sends command 116 with byte 3 set to 4 and expects a 40-byte reply whose byte 3 also
        // reads 4. The reply checksum covers bytes 0 to 37 and sits in bytes 38 and 39.
        bool sendReceived = false;
        byte[]? sendArray = null;
        byte[]? receiveArray = null;
        int checkSum = 0;
        int checkSumLSB = 0;
        int checkSumMSB = 0;

        try {
            sendArray = new byte[6];
            sendArray[0] = 2;
            sendArray[1] = 0;
            sendArray[2] = 116;
            sendArray[3] = Convert.ToByte(4);
            checkSum = calcCheckSum(ref sendArray, 2);
            sendArray[4] = (byte)(checkSum & 0xff);
            sendArray[5] = Convert.ToByte((checkSum & 0xff00) / 256);
            g_SendString = createByteString(ref sendArray, sendArray.Length - 1);

            if (g_NiVisaIS320.OpenSession()) {
                sendReceived = true;
            } else {
                return false;
            }

            g_NiVisaIS320.SendAndReceive(ref sendArray, out receiveArray, 40);

            g_NiVisaIS320.CloseSession();

            g_ReceiveString = createByteString(ref receiveArray, receiveArray.Length - 1);

            if (receiveArray[0] != 2) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[2] != 116) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[3] != 4) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[4] != 0) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }

            checkSum = calcCheckSum(ref receiveArray, 36);
            checkSumLSB = checkSum & 0xff;
            checkSumMSB = Convert.ToInt32((checkSum & 0xff00) / 256);
            if (checkSumLSB != receiveArray[38] || checkSumMSB != receiveArray[39]) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }

            return true;
        } catch (Exception ex) {
            if (sendReceived) { g_NiVisaIS320.CloseSession(); }

            uCom.CyclePowerL3(uCom.E_ErrSource.serial);
            pException.ProcessException(ex, true);

            return false;
        }
    }

    /// <summary>
    /// Send the set calrange command to the camera.
    /// </summary>
    /// <param name="range_">
    /// Camera measurement range (0=low range, 1=high range).
    /// </param>
    /// <returns></returns>
    public static bool SetCalRange(int range_) {
        // Sets the camera range in three steps: user control with auto touchup on, reading the
        // user parameters, then writing them back with the new range values.
        Boolean rangeSet = false;

        try {
            // A range_ other than 0 or 1 matches no case, leaves rangeSet false and ends in the
            // failure message.
            switch (range_) {
                case 0:
                    //  Set low range.
                    rangeSet = AsetUserControl(0, true);    //  Always set auto touchup before setting the calrange, which also forces touchup.
                    // The read must come before the write because setUserParameters sends bytes 6
                    // to 309 of p_SetUserParamData, which getUserParameters fills.
                    if (rangeSet) { rangeSet = AgetUserParameters(); }
                    if (rangeSet) { AsetUserParameters(0); }
                    // rangeSet holds only the results of AsetUserControl and AgetUserParameters,
                    // and uCal.g_Range follows it.
                    if (rangeSet) { uCal.g_Range = 0; }
                    break;
                case 1:
                    //  Set high range.
                    rangeSet = AsetUserControl(1, true);    //  Always set auto touchup before setting the calrange, which also forces touchup.
                    if (rangeSet) { rangeSet = AgetUserParameters(); }
                    if (rangeSet) { AsetUserParameters(1); }
                    if (rangeSet) { uCal.g_Range = 1; }
                    break;
            }

            if (!rangeSet) {
                uUtility.ShowExclamMessage("The calibration range could not be set in the camera.",
                                           "Please try again.",
                                           "Set Calibration Range",
                                           true);
                return false;
            }

            return true;
        } catch (Exception ex) {
            pException.ProcessException(ex, true);
            return false;
        }
    }

    /// <summary>
    /// Send the user parameter request command to the L3 camera.
    /// </summary>
    /// <returns></returns>
    public static bool AgetUserParameters() {
        // Wrapper for the parameter read. On failure it shows a message, cycles power and restores
        // the cursor.
        Cursor currentCursor = null;

        try {
            currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            if (!getUserParameters()) {
                //  Error dialog
                uUtility.ShowExclamMessage("AgetUserParameters call failed.",
                                           "",
                                           "AgetUserParameters",
                                           true);

                uCom.CyclePowerL3(uCom.E_ErrSource.serial);

                return false;
            }

            return true;
        } catch (Exception ex) {
            pException.ProcessException(ex, true);

            uCom.CyclePowerL3(uCom.E_ErrSource.serial);

            return false;
        } finally {
            Cursor.Current = currentCursor;
        }
    }

    /// <summary>
    /// Requests the user parameter block (command 104, bytes 3 and 4 set to 4 and 1) and expects a
    /// 314-byte reply. The reply must have 0 at bytes 4 and 6. Its checksum covers bytes 0 to 311.
    /// </summary>
    private static bool getUserParameters() {
        bool sendReceived = false;
        byte[] sendArray = null;
        byte[] receiveArray = null;
        int checkSum = 0;
        int checkSumLSB = 0;
        int checkSumMSB = 0;
        int i = 0;

        try {
            sendArray = new byte[8];
            sendArray[0] = 2;
            sendArray[1] = 0;
            sendArray[2] = 104;
            sendArray[3] = Convert.ToByte(4);
            sendArray[4] = 1;
            sendArray[5] = 0;
            checkSum = calcCheckSum(ref sendArray, 4);
            sendArray[6] = (byte)(checkSum & 0xff);
            sendArray[7] = Convert.ToByte((checkSum & 0xff00) / 256);
            g_SendString = createByteString(ref sendArray, sendArray.Length - 1);

            if (g_NiVisaIS320.OpenSession()) {
                sendReceived = true;
            } else {
                return false;
            }

            g_NiVisaIS320.SendAndReceive(ref sendArray, out receiveArray, 314);

            g_NiVisaIS320.CloseSession();

            g_ReceiveString = createByteString(ref receiveArray, receiveArray.Length - 1);

            if (receiveArray[0] != 2) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[2] != 104) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[3] != 4) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[4] != 0) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[6] != 0) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }

            checkSum = calcCheckSum(ref receiveArray, 310);
            checkSumLSB = checkSum & 0xff;
            checkSumMSB = Convert.ToInt32((checkSum & 0xff00) / 256);
            if (checkSumLSB != receiveArray[312] || checkSumMSB != receiveArray[313]) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }

            // Shifts the block by two bytes: reply byte 8 goes to byte 6 and reply byte 311 to
            // byte 309. This leaves bytes 0 to 5 and 310 to 311 for setUserParameters to fill.
            for (i = 6; i < 310; i++) {
                p_SetUserParamData[i] = receiveArray[i + 2];
            }

            return true;
        } catch (Exception ex) {
            if (sendReceived) { g_NiVisaIS320.CloseSession(); }

            uCom.CyclePowerL3(uCom.E_ErrSource.serial);
            pException.ProcessException(ex, true);

            return false;
        }
    }

    /// <summary>
    /// Send the set user parameters command to the L3 camera.
    /// </summary>
    /// <param name="range_">
    /// Camera measurement range (0=low range, 1=high range).
    /// </param>
    /// <returns></returns>
    public static bool AsetUserParameters(int range_) {
        // Wrapper for the parameter write. It depends on a prior AgetUserParameters having filled
        // the shared block.
        Cursor currentCursor = null;

        try {
            currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            if (!setUserParameters(range_)) {
                //  Error dialog
                uUtility.ShowExclamMessage("AsetUserParameters call failed.",
                                           "",
                                           "AsetUserParameters",
                                           true);

                uCom.CyclePowerL3(uCom.E_ErrSource.serial);

                return false;
            }

            return true;
        } catch (Exception ex) {
            pException.ProcessException(ex, true);

            uCom.CyclePowerL3(uCom.E_ErrSource.serial);

            return false;
        } finally {
            Cursor.Current = currentCursor;
        }
    }

    /// <summary>
    /// Writes the 312-byte set-user-parameters frame (command 128) from p_SetUserParamData. It
    /// overwrites only the header, two range words and the checksum, so the rest is whatever the
    /// last parameter read left, or zeros.
    /// </summary>
    private static bool setUserParameters(int range_) {
        bool sendReceived = false;
        byte[] ?receiveArray = null;
        int checkSum = 0;
        int checkSumLSB = 0;
        int checkSumMSB = 0;
        int val1 = 0;
        int val2 = 0;

        try {
            p_SetUserParamData[0] = 2;
            p_SetUserParamData[1] = 0;
            p_SetUserParamData[2] = 128;
            p_SetUserParamData[3] = 0;
            p_SetUserParamData[4] = 1;
            p_SetUserParamData[5] = 0;
            // Each range has a pair of values. The force flags replace the pair afterwards, and
            // the EI pair wins if both flags are set.
            if (range_ == 0) {
                //  Low range.
                val1 = 27000;       //  270C
                val2 = 0;
            } else {
                //  High range.
                val1 = -32768;      //  -100.00 C
                val2 = 2222;        //  70.00 C
            }

            if (g_ForceNormMode) {
                val1 = 27000;   //  270C
                val2 = 0;
            }

            if (g_ForceEIMode) {
                val1 = -32768;  //  -100.00 C
                val2 = 2222;    //  70.00C
            }

            // Stored as little-endian two's complement: −32768 gives 0 and 128, 27000 gives 120
            // and 105, and 2222 gives 174 and 8.
            p_SetUserParamData[228] = (byte)(val1 & 0xff);
            p_SetUserParamData[229] = Convert.ToByte(((val1 & 0xffff) - (val1 & 0xff)) / 256);
            p_SetUserParamData[266] = (byte)(val2 & 0xff);
            p_SetUserParamData[267] = Convert.ToByte(((val2 & 0xffff) - (val2 & 0xff)) / 256);

            // End index 308 sums the words at bytes 0 to 309, just before the checksum bytes.
            checkSum = calcCheckSum(ref p_SetUserParamData, 308);
            p_SetUserParamData[310] = (byte)(checkSum & 0xff);
            p_SetUserParamData[311] = Convert.ToByte((checkSum & 0xff00) / 256);
            g_SendString = createByteString(ref p_SetUserParamData, (int)((p_SetUserParamData.Length) - 1));

            if (g_NiVisaIS320.OpenSession()) {
                sendReceived = true;
            } else {
                return false;
            }

            // Sends the shared array itself. The 10-byte reply must have 0 at bytes 4 and 6, and
            // its checksum covers bytes 0 to 7.
            g_NiVisaIS320.SendAndReceive(ref p_SetUserParamData, out receiveArray, 10);

            g_NiVisaIS320.CloseSession();

            g_ReceiveString = createByteString(ref receiveArray, receiveArray.Length - 1);

            if (receiveArray[0] != 2) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[2] != 128) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[4] != 0) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[6] != 0) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }

            checkSum = calcCheckSum(ref receiveArray, 6);
            checkSumLSB = checkSum & 0xff;
            checkSumMSB = Convert.ToInt32((checkSum & 0xff00) / 256);
            if (checkSumLSB != receiveArray[8] || checkSumMSB != receiveArray[9]) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }

            return true;
        } catch (Exception ex) {
            if (sendReceived) { g_NiVisaIS320.CloseSession(); }

            uCom.CyclePowerL3(uCom.E_ErrSource.serial);
            pException.ProcessException(ex, true);

            return false;
        }
    }

    /// <summary>
    /// Send the set power user control command to the L3 camera.
    /// </summary>
    /// <param name="badPixelReplaceEnable_">
    /// Specify whether bad pixel replacement is to be performed.
    /// </param>
    /// <param name="nucEnable_">
    /// Specify whether NUC is to be enabled.
    /// </param>
    /// <param name="touchupCorrectEnable_">
    /// Specify whether touchup correction is to be enabled.
    /// </param>
    /// <param name="rawDataEnable_">
    /// Specify whether raw, uncorrected data is to enabled.
    /// </param>
    /// <returns></returns>
    public static bool AsetPowerUserControl(bool badPixelReplaceEnable_,
                                            bool nucEnable_,
                                            bool touchupCorrectEnable_,
                                            bool rawDataEnable_) {
        // Wrapper around setPowerUserControl that passes the four flags through unchanged.
        Cursor currentCursor = null;

        try {
            currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            if (!setPowerUserControl(badPixelReplaceEnable_, nucEnable_, touchupCorrectEnable_, rawDataEnable_)) {
                //  Error dialog
                uUtility.ShowExclamMessage("AsetPowerUserControl call failed.",
                                           "",
                                           "AsetPowerUserControl",
                                           true);

                uCom.CyclePowerL3(uCom.E_ErrSource.serial);

                return false;
            }

            return true;
        } catch (Exception ex) {
            pException.ProcessException(ex, true);

            uCom.CyclePowerL3(uCom.E_ErrSource.serial);

            return false;
        } finally {
            Cursor.Current = currentCursor;
        }
    }

    /// <summary>
    /// Builds the 28-byte frame for command 141 as little-endian words. Enabling bad-pixel
    /// replacement sends 4, otherwise 0; enabling NUC or touchup sends 0, otherwise 3; enabling raw
    /// data sends 0, otherwise 2. Bytes 12, 14 and 18 are fixed at 1.
    /// </summary>
    private static bool setPowerUserControl(bool badPixelReplaceEnable_,
                                            bool nucEnable_,
                                            bool touchupCorrectEnable_,
                                            bool rawDataEnable_) {
        bool sendReceived = false;
        byte[]? sendArray = null;
        byte[]? receiveArray = null;
        int checkSum = 0;
        int checkSumLSB = 0;
        int checkSumMSB = 0;

        try {
            sendArray = new byte[28];
            sendArray[0] = 2;
            sendArray[1] = 0;
            sendArray[2] = 141;
            sendArray[3] = 0;

            if (badPixelReplaceEnable_) { sendArray[4] = 4; } else { sendArray[4] = 0; }
            sendArray[5] = 0;

            if (nucEnable_) { sendArray[6] = 0; } else { sendArray[6] = 3; }
            sendArray[7] = 0;

            if (touchupCorrectEnable_) { sendArray[8] = 0; } else { sendArray[8] = 3; }
            sendArray[9] = 0;

            sendArray[10] = 0;
            sendArray[11] = 0;

            sendArray[12] = 1;
            sendArray[13] = 0;

            sendArray[14] = 1;
            sendArray[15] = 0;

            sendArray[16] = 0;
            sendArray[17] = 0;

            sendArray[18] = 1;
            sendArray[19] = 0;

            if (rawDataEnable_) { sendArray[20] = 0; } else { sendArray[20] = 2; }
            sendArray[21] = 0;

            sendArray[22] = 0;
            sendArray[23] = 0;

            sendArray[24] = 0;
            sendArray[25] = 0;

            // End index 24 covers bytes 0 to 25. The checksum lands in bytes 26 and 27.
            checkSum = calcCheckSum(ref sendArray, 24);
            sendArray[26] = (byte)(checkSum & 0xff);
            sendArray[27] = Convert.ToByte((checkSum & 0xff00) / 256);
            g_SendString = createByteString(ref sendArray, sendArray.Length - 1);

            if (g_NiVisaIS320.OpenSession()) {
                sendReceived = true;
            } else {
                return false;
            }

            g_NiVisaIS320.SendAndReceive(ref sendArray, out receiveArray, 8);

            g_NiVisaIS320.CloseSession();

            g_ReceiveString = createByteString(ref receiveArray, receiveArray.Length - 1);

            if (receiveArray[0] != 2) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[2] != 141) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[4] != 0) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }

            checkSum = calcCheckSum(ref receiveArray, 4);
            checkSumLSB = checkSum & 0xff;
            checkSumMSB = Convert.ToInt32((checkSum & 0xff00) / 256);
            if (checkSumLSB != receiveArray[6] || checkSumMSB != receiveArray[7]) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }

            return true;
        } catch (Exception ex) {
            if (sendReceived) { g_NiVisaIS320.CloseSession(); }

            uCom.CyclePowerL3(uCom.E_ErrSource.serial);
            pException.ProcessException(ex, true);

            return false;
        }
    }

    /// <summary>
    /// Get the settings of all power user control commands.
    /// </summary>
    /// <returns></returns>
    public static bool AgetPowerUserControl() {
        // Wrapper for the power-user-control read. It restores the cursor and cycles power on
        // failure.
        Cursor currentCursor = null;

        try {
            currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            if (!getPowerUserControl()) {
                //  Error dialog
                uUtility.ShowExclamMessage("AgetPowerUserControl call failed.",
                                           "",
                                           "AgetPowerUserControl",
                                           true);

                uCom.CyclePowerL3(uCom.E_ErrSource.serial);

                return false;
            }

            return true;
        } catch (Exception ex) {
            pException.ProcessException(ex, true);

            uCom.CyclePowerL3(uCom.E_ErrSource.serial);

            return false;
        } finally {
            Cursor.Current = currentCursor;
        }
    }

    /// <summary>
    /// Sends command 117 with byte 3 set to 4 and expects a 30-byte reply echoing 4 at byte 3. The
    /// reply checksum covers bytes 0 to 27.
    /// </summary>
    private static bool getPowerUserControl() {
        bool sendReceived = false;
        byte[] sendArray = null;
        byte[] receiveArray = null;
        int checkSum = 0;
        int checkSumLSB = 0;
        int checkSumMSB = 0;

        try {
            sendArray = new byte[6];
            sendArray[0] = 2;
            sendArray[1] = 0;
            sendArray[2] = 117;
            sendArray[3] = Convert.ToByte(4);
            checkSum = calcCheckSum(ref sendArray, 2);
            sendArray[4] = (byte)(checkSum & 0xff);
            sendArray[5] = Convert.ToByte((checkSum & 0xff00) / 256);
            g_SendString = createByteString(ref sendArray, sendArray.Length - 1);

            if (g_NiVisaIS320.OpenSession()) {
                sendReceived = true;
            } else {
                return false;
            }

            g_NiVisaIS320.SendAndReceive(ref sendArray, out receiveArray, 30);

            g_NiVisaIS320.CloseSession();

            g_ReceiveString = createByteString(ref receiveArray, receiveArray.Length - 1);

            if (receiveArray[0] != 2) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[2] != 117) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[3] != 4) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[4] != 0) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }

            checkSum = calcCheckSum(ref receiveArray, 26);
            checkSumLSB = checkSum & 0xff;
            checkSumMSB = Convert.ToInt32((checkSum & 0xff00) / 256);
            if (checkSumLSB != receiveArray[28] || checkSumMSB != receiveArray[29]) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }

            return true;
        } catch (Exception ex) {
            if (sendReceived) { g_NiVisaIS320.CloseSession(); }

            uCom.CyclePowerL3(uCom.E_ErrSource.serial);
            pException.ProcessException(ex, true);

            return false;
        }
    }

    /// <summary>
    /// Send the perform touchup command to the L3 camera.
    /// </summary>
    /// <returns></returns>
    public static bool AperformTouchupCommand() {
        // Called by the shutter tick when touchup is enabled, as well as directly.
        Cursor currentCursor = null;

        try {
            currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            if (!performTouchupCommand()) {
                //  Error dialog
                uUtility.ShowExclamMessage("AperformTouchupCommand call failed.",
                                           "",
                                           "AperformTouchupCommand",
                                           true);

                uCom.CyclePowerL3(uCom.E_ErrSource.serial);

                return false;
            }

            return true;
        } catch (Exception ex) {
            pException.ProcessException(ex, true);

            uCom.CyclePowerL3(uCom.E_ErrSource.serial);

            return false;
        } finally {
            Cursor.Current = currentCursor;
        }
    }

    /// <summary>
    /// Sends command 30 and records the detector temperature and performance counter of the
    /// touchup. While capturing, it skips frames for the configured delay.
    /// </summary>
    private static bool performTouchupCommand() {
        bool sendReceived = false;
        byte[] ?sendArray = null;
        byte[] ?receiveArray = null;
        int checkSum = 0;
        int checkSumLSB = 0;
        int checkSumMSB = 0;

        try {
            sendArray = new byte[6];
            sendArray[0] = 2;
            sendArray[1] = 0;
            sendArray[2] = 30;
            sendArray[3] = 0;
            checkSum = calcCheckSum(ref sendArray, 2);
            sendArray[4] = (byte)(checkSum & 0xff);
            sendArray[5] = Convert.ToByte((checkSum & 0xff00) / 256);
            g_SendString = createByteString(ref sendArray, sendArray.Length - 1);

            if (g_NiVisaIS320.OpenSession()) {
                sendReceived = true;
            } else {
                return false;
            }

            g_NiVisaIS320.SendAndReceive(ref sendArray, out receiveArray, 8);

            g_NiVisaIS320.CloseSession();

            // The stamp is taken right after the exchange and before the reply checks, so a
            // rejected reply still updates the last touchup temperature and time.
            uCal.g_LastTouchUpTemp = uCal.g_DetTempAvgC;
            QueryPerformanceCounter(out uCal.g_LastTouchupCounts);

            g_ReceiveString = createByteString(ref receiveArray, receiveArray.Length - 1);

            if (receiveArray[0] != 2) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[2] != 30) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[4] != 0) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }

            checkSum = calcCheckSum(ref receiveArray, 4);
            checkSumLSB = checkSum & 0xff;
            checkSumMSB = Convert.ToInt32((checkSum & 0xff00) / 256);
            if (checkSumLSB != receiveArray[6] || checkSumMSB != receiveArray[7]) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }

            // During capture, frames are skipped for p_TouchupDelayMs (0 to 5000 ms) and then
            // resumed.
            if (uImage.g_Capturing) {
                uMatrox.g_SkipImage = true;
                uUtility.DelayMs(p_TouchupDelayMs);
                uMatrox.g_SkipImage = false;
            }

            return true;
        } catch (Exception ex) {
            // Clearing the flag here means an exception during the delay cannot leave frames being
            // skipped.
            uMatrox.g_SkipImage = false;
            if (sendReceived) { g_NiVisaIS320.CloseSession(); }

            uCom.CyclePowerL3(uCom.E_ErrSource.serial);
            pException.ProcessException(ex, true);

            return false;
        }
    }

    /// <summary>
    /// Does nothing while communication is off. On failure it shows its own message after the one
    /// AcloseShutter shows.
    /// </summary>
    public static void CloseShutterRequest() {
        try {
            if (uCom.g_ComOn) { 
                if (!AcloseShutter()) {
                    //  Error dialog
                    uUtility.ShowExclamMessage("The camera shutter could not be closed.",
                                               "",
                                               "Close Camera Shutter",
                                               true);
                }
            }
        } catch (Exception ex) { pException.ProcessException(ex, true); }
    }

    /// <summary>
    /// Send the close shutter command to the L3 camera.
    /// </summary>
    /// <returns></returns>
    public static bool AcloseShutter() {
        // Wrapper for command 110. The shutter tick calls it after turning auto touchup off.
        Cursor currentCursor = null;

        try {
            currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            if (!closeShutter()) {
                //  Error dialog
                uUtility.ShowExclamMessage("AcloseShutter call failed.",
                                           "",
                                           "AcloseShutter",
                                           true);

                uCom.CyclePowerL3(uCom.E_ErrSource.serial);

                return false;
            }

            return true;
        } catch (Exception ex) {
            pException.ProcessException(ex, true);

            uCom.CyclePowerL3(uCom.E_ErrSource.serial);

            return false;
        } finally {
            Cursor.Current = currentCursor;
        }
    }

    /// <summary>
    /// Six-byte frame with command 110 and an 8-byte reply. It follows the same header, echo,
    /// status and checksum checks as the other commands.
    /// </summary>
    private static bool closeShutter() {
        bool sendReceived = false;
        byte[] ?sendArray = null;
        byte[] ?receiveArray = null;
        int checkSum = 0;
        int checkSumLSB = 0;
        int checkSumMSB = 0;

        try {
            sendArray = new byte[6];
            sendArray[0] = 2;
            sendArray[1] = 0;
            sendArray[2] = 110;
            sendArray[3] = 0;
            checkSum = calcCheckSum(ref sendArray, 2);
            sendArray[4] = (byte)(checkSum & 0xff);
            sendArray[5] = Convert.ToByte((checkSum & 0xff00) / 256);
            g_SendString = createByteString(ref sendArray, sendArray.Length - 1);

            if (g_NiVisaIS320.OpenSession()) {
                sendReceived = true;
            } else {
                return false;
            }

            g_NiVisaIS320.SendAndReceive(ref sendArray, out receiveArray, 8);

            g_NiVisaIS320.CloseSession();

            g_ReceiveString = createByteString(ref receiveArray, receiveArray.Length - 1);

            if (receiveArray[0] != 2) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[2] != 110) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[4] != 0) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }

            checkSum = calcCheckSum(ref receiveArray, 4);
            checkSumLSB = checkSum & 0xff;
            checkSumMSB = Convert.ToInt32((checkSum & 0xff00) / 256);
            if (checkSumLSB != receiveArray[6] || checkSumMSB != receiveArray[7]) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }

            return true;
        } catch (Exception ex) {
            if (sendReceived) { g_NiVisaIS320.CloseSession(); }

            uCom.CyclePowerL3(uCom.E_ErrSource.serial);
            pException.ProcessException(ex, true);

            return false;
        }
    }

    /// <summary>
    /// Send the open shutter command to the L3 camera.
    /// </summary>
    /// <returns></returns>
    public static bool AopenShutter() {
        // Wrapper for command 112. The shutter tick calls it only while communication is on and
        // the change-lens form is closed.
        Cursor currentCursor = null;

        try {
            currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            if (!openShutter()) {
                //  Error dialog
                uUtility.ShowExclamMessage("AopenShutter call failed.",
                                           "",
                                           "AopenShutter",
                                           true);

                uCom.CyclePowerL3(uCom.E_ErrSource.serial);

                return false;
            }

            return true;
        } catch (Exception ex) {
            pException.ProcessException(ex, true);

            uCom.CyclePowerL3(uCom.E_ErrSource.serial);

            return false;
        } finally {
            Cursor.Current = currentCursor;
        }
    }

    /// <summary>
    /// Six-byte frame with command 112 and an 8-byte reply whose checksum covers bytes 0 to 5.
    /// </summary>
    private static bool openShutter() {
        bool sendReceived = false;
        byte[] ?sendArray = null;
        byte[] ?receiveArray = null;
        int checkSum = 0;
        int checkSumLSB = 0;
        int checkSumMSB = 0;

        try {
            sendArray = new byte[6];
            sendArray[0] = 2;
            sendArray[1] = 0;
            sendArray[2] = 112;
            sendArray[3] = 0;
            checkSum = calcCheckSum(ref sendArray, 2);
            sendArray[4] = (byte)(checkSum & 0xff);
            sendArray[5] = Convert.ToByte((checkSum & 0xff00) / 256);
            g_SendString = createByteString(ref sendArray, sendArray.Length - 1);

            if (g_NiVisaIS320.OpenSession()) {
                sendReceived = true;
            } else {
                return false;
            }

            g_NiVisaIS320.SendAndReceive(ref sendArray, out receiveArray, 8);

            g_NiVisaIS320.CloseSession();

            g_ReceiveString = createByteString(ref receiveArray, receiveArray.Length - 1);

            if (receiveArray[0] != 2) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[2] != 112) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[4] != 0) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }

            checkSum = calcCheckSum(ref receiveArray, 4);
            checkSumLSB = checkSum & 0xff;
            checkSumMSB = Convert.ToInt32((checkSum & 0xff00) / 256);
            if (checkSumLSB != receiveArray[6] || checkSumMSB != receiveArray[7]) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }

            return true;
        } catch (Exception ex) {
            if (sendReceived) { g_NiVisaIS320.CloseSession(); }

            uCom.CyclePowerL3(uCom.E_ErrSource.serial);
            pException.ProcessException(ex, true);

            return false;
        }
    }

    /// <summary>
    /// Send the enable auto touchup command to the L3 camera.
    /// </summary>
    /// <returns></returns>
    public static bool AenableAutoTouchup() {
        // Wrapper for the auto-touchup enable frame.
        Cursor currentCursor = null;

        try {
            currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            if (!enableAutoTouchup()) {
                //  Error dialog
                uUtility.ShowExclamMessage("AenableAutoTouchup call failed.",
                                           "",
                                           "AenableAutoTouchup",
                                           true);

                uCom.CyclePowerL3(uCom.E_ErrSource.serial);

                return false;
            }

            return true;
        } catch (Exception ex) {
            pException.ProcessException(ex, true);

            uCom.CyclePowerL3(uCom.E_ErrSource.serial);

            return false;
        } finally {
            Cursor.Current = currentCursor;
        }
    }

    /// <summary>
    /// Sends command 116 with byte 3 set to 0 and expects an 8-byte reply. Unlike getUserControl,
    /// it does not check reply byte 3.
    /// </summary>
    private static bool enableAutoTouchup() {
        bool sendReceived = false;
        byte[] sendArray = null;
        byte[] receiveArray = null;
        int checkSum = 0;
        int checkSumLSB = 0;
        int checkSumMSB = 0;

        try {
            sendArray = new byte[6];
            sendArray[0] = 2;
            sendArray[1] = 0;
            sendArray[2] = 116;
            sendArray[3] = 0;
            checkSum = calcCheckSum(ref sendArray, 2);
            sendArray[4] = (byte)(checkSum & 0xff);
            sendArray[5] = Convert.ToByte((checkSum & 0xff00) / 256);
            g_SendString = createByteString(ref sendArray, sendArray.Length - 1);

            if (g_NiVisaIS320.OpenSession()) {
                sendReceived = true;
            } else {
                return false;
            }

            g_NiVisaIS320.SendAndReceive(ref sendArray, out receiveArray, 8);

            g_NiVisaIS320.CloseSession();

            g_ReceiveString = createByteString(ref receiveArray, receiveArray.Length - 1);

            if (receiveArray[0] != 2) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[2] != 116) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[4] != 0) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }

            checkSum = calcCheckSum(ref receiveArray, 4);
            checkSumLSB = checkSum & 0xff;
            checkSumMSB = Convert.ToInt32((checkSum & 0xff00) / 256);
            if (checkSumLSB != receiveArray[6] || checkSumMSB != receiveArray[7]) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }

            return true;
        } catch (Exception ex) {
            if (sendReceived) { g_NiVisaIS320.CloseSession(); }

            uCom.CyclePowerL3(uCom.E_ErrSource.serial);
            pException.ProcessException(ex, true);

            return false;
        }
    }

    /// <summary>
    /// Send the disable auto touchup command to the L3 camera.
    /// </summary>
    /// <returns></returns>
    public static bool AdisableAutoTouchup() {
        // Wrapper for the auto-touchup disable frame.
        Cursor currentCursor = null;

        try {
            currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            if (!disableAutoTouchup()) {
                //  Error dialog
                uUtility.ShowExclamMessage("AdisableAutoTouchup call failed.",
                                           "",
                                           "AdisableAutoTouchup",
                                           true);

                uCom.CyclePowerL3(uCom.E_ErrSource.serial);

                return false;
            }

            return true;
        } catch (Exception ex) {
            pException.ProcessException(ex, true);

            uCom.CyclePowerL3(uCom.E_ErrSource.serial);

            return false;
        } finally {
            Cursor.Current = currentCursor;
        }
    }

    /// <summary>
    /// Sends command 92 with byte 3 set to 4, expects an 8-byte reply and also requires reply byte
    /// 3 to echo 4.
    /// </summary>
    private static bool disableAutoTouchup() {
        bool sendReceived = false;
        byte[] sendArray = null;
        byte[] receiveArray = null;
        int checkSum = 0;
        int checkSumLSB = 0;
        int checkSumMSB = 0;

        try {
            sendArray = new byte[6];
            sendArray[0] = 2;
            sendArray[1] = 0;
            sendArray[2] = 92;
            sendArray[3] = Convert.ToByte(4);
            checkSum = calcCheckSum(ref sendArray, 2);
            sendArray[4] = (byte)(checkSum & 0xff);
            sendArray[5] = Convert.ToByte((checkSum & 0xff00) / 256);
            g_SendString = createByteString(ref sendArray, sendArray.Length - 1);

            if (g_NiVisaIS320.OpenSession()) {
                sendReceived = true;
            } else {
                return false;
            }

            g_NiVisaIS320.SendAndReceive(ref sendArray, out receiveArray, 8);

            g_NiVisaIS320.CloseSession();

            g_ReceiveString = createByteString(ref receiveArray, receiveArray.Length - 1);

            if (receiveArray[0] != 2) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[2] != 92) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[3] != 4) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[4] != 0) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }

            checkSum = calcCheckSum(ref receiveArray, 4);
            checkSumLSB = checkSum & 0xff;
            checkSumMSB = Convert.ToInt32((checkSum & 0xff00) / 256);
            if (checkSumLSB != receiveArray[6] || checkSumMSB != receiveArray[7]) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }

            return true;
        } catch (Exception ex) {
            if (sendReceived) { g_NiVisaIS320.CloseSession(); }

            uCom.CyclePowerL3(uCom.E_ErrSource.serial);
            pException.ProcessException(ex, true);

            return false;
        }
    }

    /// <summary>
    /// Send the configure integration loop command to the L3 camera.
    /// </summary>
    /// <returns></returns>
    public static bool AconfigureIntegrationLoop() {
        // Wrapper for the integration loop configuration frame.
        Cursor currentCursor = null;

        try {
            currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            if (!configureIntegrationLoop()) {
                //  Error dialog
                uUtility.ShowExclamMessage("AconfigureIntegrationLoop call failed.",
                                           "",
                                           "AconfigureIntegrationLoop",
                                           true);

                uCom.CyclePowerL3(uCom.E_ErrSource.serial);

                return false;
            }

            return true;
        } catch (Exception ex) {
            pException.ProcessException(ex, true);

            uCom.CyclePowerL3(uCom.E_ErrSource.serial);

            return false;
        } finally {
            Cursor.Current = currentCursor;
        }
    }

    /// <summary>
    /// Sends a fixed 26-byte frame for command 2. From byte 10 it carries the words 2, 2, 0, 3, 0,
    /// 4, 4, and the checksum covers bytes 0 to 23.
    /// </summary>
    private static bool configureIntegrationLoop() {
        bool sendReceived = false;
        byte[] sendArray = null;
        byte[] receiveArray = null;
        int checkSum = 0;
        int checkSumLSB = 0;
        int checkSumMSB = 0;

        try {
            sendArray = new byte[26];
            sendArray[0] = 2;
            sendArray[1] = 0;
            sendArray[2] = 2;
            sendArray[3] = 0;
            sendArray[4] = 0;
            sendArray[5] = 0;
            sendArray[6] = 0;
            sendArray[7] = 0;
            sendArray[8] = 0;
            sendArray[9] = 0;
            sendArray[10] = 2;
            sendArray[11] = 0;
            sendArray[12] = 2;
            sendArray[13] = 0;
            sendArray[14] = 0;
            sendArray[15] = 0;
            sendArray[16] = 3;
            sendArray[17] = 0;
            sendArray[18] = 0;
            sendArray[19] = 0;
            sendArray[20] = 4;
            sendArray[21] = 0;
            sendArray[22] = 4;
            sendArray[23] = 0;

            checkSum = calcCheckSum(ref sendArray, 22);
            sendArray[24] = (byte)(checkSum & 0xff);
            sendArray[25] = Convert.ToByte((checkSum & 0xff00) / 256);
            g_SendString = createByteString(ref sendArray, sendArray.Length - 1);

            if (g_NiVisaIS320.OpenSession()) {
                sendReceived = true;
            } else {
                return false;
            }

            g_NiVisaIS320.SendAndReceive(ref sendArray, out receiveArray, 8);

            g_NiVisaIS320.CloseSession();

            g_ReceiveString = createByteString(ref receiveArray, receiveArray.Length - 1);

            if (receiveArray[0] != 2) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[2] != 2) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }
            if (receiveArray[4] != 0) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }

            checkSum = calcCheckSum(ref receiveArray, 4);
            checkSumLSB = checkSum & 0xff;
            checkSumMSB = Convert.ToInt32((checkSum & 0xff00) / 256);
            if (checkSumLSB != receiveArray[6] || checkSumMSB != receiveArray[7]) {
                // Error dialog
                uCom.CyclePowerL3(uCom.E_ErrSource.serial);
                return false;
            }

            return true;
        } catch (Exception ex) {
            if (sendReceived) { g_NiVisaIS320.CloseSession(); }

            uCom.CyclePowerL3(uCom.E_ErrSource.serial);
            pException.ProcessException(ex, true);

            return false;
        }
    }

    /// <summary>
    /// Calculate checksum for send or receive array.
    /// </summary>
    /// <param name="byteArray_">
    /// Send/receive array to be checksummed.
    /// </param>
    /// <param name="endIndex_">
    /// Ending element in array preceeding checksum byte pair (e.g., 4 byte array has two nonchecksum elements then a two byte checksum ending at index = 3). 
    /// </param>
    /// <returns></returns>
    private static int calcCheckSum(ref byte[] byteArray_, int endIndex_) {
        // Subtracts each little-endian word at bytes i and i + 1, for even i up to endIndex_, from
        // 0. Callers store the low two bytes, so all words plus the checksum sum to 0 modulo
        // 65536. For example, words 2 and 1 give −3, stored as bytes 253 and 255.
        int checkSum = 0;
        int i = 0;

        try {
            // An index past the array throws. The catch then reports the error and returns 0.
            for (i = 0; i <= endIndex_; i += 2) { checkSum = checkSum - (byteArray_[i] + 256 * byteArray_[i + 1]); }

            return checkSum;
        } catch (Exception e) { pException.ProcessException(e, true); return 0; }
    }

    /// <summary>
    /// Create string from last send or receive array.
    /// </summary>
    /// <param name="byteArray_"></param>
    /// <param name="endIndex_"></param>
    /// <returns></returns>
    private static string createByteString(ref byte[] byteArray_, int endIndex_) {
        // With the form loaded, lists each byte as "index value" followed by CRLF, for example "0
        // 2\r\n1 0\r\n". Otherwise it returns an empty string. Callers pass Length − 1 so every
        // byte is listed.
        int i = 0;
        string bString = "";

        try {
            if (g_FLoaded) {
                for (i = 0; i <= endIndex_; i++) { bString = bString + i.ToString() + " " + Convert.ToString(byteArray_[i]) +"\r\n"; }
            }

            return bString;
        } catch (Exception e) { pException.ProcessException(e, true); return ""; }
    }

    /// <summary>
    /// Calulate a signed integer from LSB and MSB of the return packets.  The MSB holds the sign in its MSB.
    /// </summary>
    /// <param name="lsb_"></param>
    /// <param name="msb_"></param>
    /// <returns></returns>
    private static int getIntegerVal(byte lsb_, byte msb_) {
        // Sign-magnitude decode: bit 7 of msb_ is the sign and the other 15 bits are the
        // magnitude. For example, lsb 16 and msb 129 give −(16 + 256) = −272.
        int sign = 0;

        try {
            if ((msb_ & 128) == 128) { sign = -1; } else { sign = 1; }
            return sign * (lsb_ + ((msb_ & 127) * 256));
        } catch (Exception e) { pException.ProcessException(e, true); return 0; }
    }

    /// <summary>
    /// Calulate a signed long from MSW and LSW of the return packets.  The MSW holds the sign in its MSB.
    /// </summary>
    /// <param name="msw_lsb"></param>
    /// <param name="msw_msb"></param>
    /// <param name="lsw_lsb"></param>
    /// <param name="lsw_msb"></param>
    /// <returns></returns>
    private static int getLongVal(byte msw_lsb, byte msw_msb, byte lsw_lsb, byte lsw_msb) {
        // The high word comes first: value = msw_lsb × 65536 + (msw_msb & 127) × 16777216 +
        // lsw_lsb + lsw_msb × 256, and bit 7 of msw_msb is the sign. For example, bytes 1, 128,
        // 16, 0 give −65552.
        int sign = 0;

        try {
            if ((msw_msb & 128) == 128) { sign = -1; } else { sign = 1; }
            return sign * ((msw_lsb * 65536) + ((msw_msb & 127) * 16777216) + lsw_lsb + (lsw_msb * 256));
        } catch (Exception e) { pException.ProcessException(e, true); return 0; }
    }

    /// <summary>
    /// Extract the LSB from a signed Int32.
    /// </summary>
    /// <param name="val_"></param>
    /// <returns></returns>
    private static byte calcLSBOfInteger(int val_) {
        // Low byte of the magnitude. The sign travels only in calcMSBOfInteger, so −300 and 300
        // both give 44.
        try {
            return Convert.ToByte(Math.Abs(val_) & (0xff));
        } catch (Exception e) { pException.ProcessException(e, true); return 0; }
    }

    /// <summary>
    /// Extract the MSB and sign from a signed Int32.
    /// </summary>
    /// <param name="val_"></param>
    /// <returns></returns>
    private static byte calcMSBOfInteger(int val_) {
        // Bits 8 to 15 of the magnitude, with bit 7 set for negative values. For −300 it gives
        // 129, and getIntegerVal(44, 129) decodes back to −300. Magnitudes above 32767 lose bit 15
        // into the sign position.
        byte msb = 0;

        try {
            msb = Convert.ToByte((Math.Abs(val_) & (0xff00)) / 256);
            if (val_ < 0) { msb = Convert.ToByte(msb | (0x80)); }
            return msb;
        } catch (Exception e) { pException.ProcessException(e, true); return 0; }
    }

    /// <summary>
    /// Extract MSW LSB from signed Int32.
    /// </summary>
    /// <param name="val_"></param>
    /// <returns></returns>
    private static byte calcMSWLSBOfLong(int val_) {
        // Bits 16 to 23 of the magnitude, the first byte in getLongVal's order.
        try {
            return Convert.ToByte((Math.Abs(val_) & (0xff0000)) / 65536);
        } catch (Exception e) { pException.ProcessException(e, true); return 0; }
    }

    /// <summary>
    /// Extract MSW MSB from signed Int32.
    /// </summary>
    /// <param name="val_"></param>
    /// <returns></returns>
    private static byte calcMSWMSBOfLong(int val_) {
        // Bits 24 to 31 of the magnitude, with bit 7 set for negative values. Math.Abs throws
        // OverflowException for int.MinValue, and the catch then leads to a return of 0.
        byte msb = 0;

        try {
            msb = Convert.ToByte((Math.Abs(val_) & (0xff000000)) / 16777216);
            if (val_ < 0) { msb = Convert.ToByte(msb | (0x80)); }
            return msb;
        } catch (Exception e) { pException.ProcessException(e, true); }

        // Reached only after the catch above.
        return 0;
    }

    /// <summary>
    /// Extract LSW LSB from signed Int32.
    /// </summary>
    /// <param name="val_"></param>
    /// <returns></returns>
    private static byte calcLSWLSBOfLong(int val_) {
        // Bits 0 to 7 of the magnitude, the third byte in getLongVal's order.
        try {
            return Convert.ToByte(Math.Abs(val_) & (0xff));
        } catch (Exception e) { pException.ProcessException(e, true); return 0; }
    }

    /// <summary>
    /// Extract LSW MSB from signed Int32.
    /// </summary>
    /// <param name="val_"></param>
    /// <returns></returns>
    private static byte calcLSWMSBOfLong(int val_) {
        // Bits 8 to 15 of the magnitude, the fourth byte in getLongVal's order.
        try {
            return Convert.ToByte((Math.Abs(val_) & (0xff00)) / 256);
        } catch (Exception e) { pException.ProcessException(e, true); return 0; }
    }

    /// <summary>
    /// Writes only the form position to the L3Calibration section of filename_.
    /// </summary>
    public static void SaveINI(String filename_) {
        try {
            WritePrivateProfileString("L3Calibration", "WindowTop", g_WindowTop.ToString(), filename_);
            WritePrivateProfileString("L3Calibration", "WindowLeft", g_WindowLeft.ToString(), filename_);
        } catch (Exception e) { pException.ProcessException(e, true); }
    }

    public static void LoadINI(String filename_) {
        StringBuilder RetVal = null;
        int tempLen = 0;

        try {
            RetVal = new StringBuilder(50);

            tempLen = Convert.ToInt32(GetPrivateProfileString("L3Calibration", "WindowTop", "", RetVal, 50, filename_));
            // The top position is bounded to 0 through the primary screen height minus 100, with 0
            // as fallback. Left uses the screen width the same way.
            g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, tempLen), "L3: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);

            tempLen = Convert.ToInt32(GetPrivateProfileString("L3Calibration", "WindowLeft", "", RetVal, 50, filename_));
            g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, tempLen), "L3: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
        } catch (Exception e) { pException.ProcessException(e, true); }
    }

    /// <summary>
    /// Reads every fixed L3 calibration value from filename_ into the static arrays. Returns true
    /// once every key has been read. An exception returns false and leaves the arrays partly
    /// updated.
    /// </summary>
    public static bool LoadINIFixed_CalL3(String filename_) {
        int i = 0;
        int j = 0;
        int p = 0;
        StringBuilder RetVal = null;
        int tempLen = 0;

        try {
            RetVal = new StringBuilder(50);

            // One pass per lens below g_NumLenses. Per-lens arrays hold 10 entries, so lens
            // indices run 0 to 9.
            for (i = 0; i < uCal.g_NumLenses; i++) {
                tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Lenses", "LensCal" + i.ToString(), "", RetVal, 50, filename_));
                p_LensCalExists[i] = uUtility.CheckBoolean(uINI.FormatReturnedString(RetVal, tempLen), "Lens " + i.ToString() + " Calibration Curves", true, true, false);
                tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Lenses", "LensReference" + i.ToString(), "", RetVal, 50, filename_));
                // Range 0 to 10 with default 0 is passed for the reference lens index.
                p_LensReference[i] = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, tempLen), "Lens " + i.ToString() + " Calibration Reference Lens", 0, 10, 0, true, false);
                tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Lenses", "Lens" + i.ToString() + "DetTempCoeff3", "", RetVal, 50, filename_));
                p_LensDetTempCoeff3[i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens " + i.ToString() + " Detector Temperature Coefficient 3", double.MinValue, double.MaxValue, 0, true, false);
                tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Lenses", "Lens" + i.ToString() + "DetTempCoeff2", "", RetVal, 50, filename_));
                p_LensDetTempCoeff2[i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens " + i.ToString() + " Detector Temperature Coefficient 2", double.MinValue, double.MaxValue, 0, true, false);
                tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Lenses", "Lens" + i.ToString() + "DetTempCoeff1", "", RetVal, 50, filename_));
                p_LensDetTempCoeff1[i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens " + i.ToString() + " Detector Temperature Coefficient 1", double.MinValue, double.MaxValue, 0, true, false);
                tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Lenses", "Lens" + i.ToString() + "DetTempCoeff0", "", RetVal, 50, filename_));
                p_LensDetTempCoeff0[i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens " + i.ToString() + " Detector Temperature Coefficient 0", double.MinValue, double.MaxValue, 0, true, false);
                tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Lenses", "Lens" + i.ToString() + "CurveDetTemp", "", RetVal, 50, filename_));
                // The curve detector temperature is bounded by uCal.g_16BitMinTempC and 100 with
                // default 25. The curve switch temperature is bounded by the 16-bit temperature
                // limits with default 80.
                p_LensCurveDetTemp[i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens " + i.ToString() + " Curve Detector Temperature", uCal.g_16BitMinTempC, 100, 25, true, false);
                tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Lenses", "Lens" + i.ToString() + "CurveSwitchTemp", "", RetVal, 50, filename_));
                p_LensCurveSwitchTemp[i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens " + i.ToString() + " Curve Switch Temperature", uCal.g_16BitMinTempC, uCal.g_16BitMaxTempC, 80, true, false);
                tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Lenses", "Lens" + i.ToString() + "LowCoeff3", "", RetVal, 50, filename_));
                p_LensLowCoeff3[i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens " + i.ToString() + " Low Calibration Coefficient 3", double.MinValue, double.MaxValue, 0, true, false);
                tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Lenses", "Lens" + i.ToString() + "LowCoeff2", "", RetVal, 50, filename_));
                p_LensLowCoeff2[i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens " + i.ToString() + " Low Calibration Coefficient 2", double.MinValue, double.MaxValue, 0, true, false);
                tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Lenses", "Lens" + i.ToString() + "LowCoeff1", "", RetVal, 50, filename_));
                p_LensLowCoeff1[i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens " + i.ToString() + " Low Calibration Coefficient 1", double.MinValue, double.MaxValue, 0, true, false);
                tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Lenses", "Lens" + i.ToString() + "LowCoeff0", "", RetVal, 50, filename_));
                p_LensLowCoeff0[i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens " + i.ToString() + " Low Calibration Coefficient 0", double.MinValue, double.MaxValue, 0, true, false);
                tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Lenses", "Lens" + i.ToString() + "HiCoeff3", "", RetVal, 50, filename_));
                p_LensHiCoeff3[i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens " + i.ToString() + " Hi Calibration Coefficient 3", double.MinValue, double.MaxValue, 0, true, false);
                tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Lenses", "Lens" + i.ToString() + "HiCoeff2", "", RetVal, 50, filename_));
                p_LensHiCoeff2[i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens " + i.ToString() + " Hi Calibration Coefficient 2", double.MinValue, double.MaxValue, 0, true, false);
                tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Lenses", "Lens" + i.ToString() + "HiCoeff1", "", RetVal, 50, filename_));
                p_LensHiCoeff1[i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens " + i.ToString() + " Hi Calibration Coefficient 1", double.MinValue, double.MaxValue, 0, true, false);
                tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Lenses", "Lens" + i.ToString() + "HiCoeff0", "", RetVal, 50, filename_));
                p_LensHiCoeff0[i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens " + i.ToString() + " Hi Calibration Coefficient 0", double.MinValue, double.MaxValue, 0, true, false);

                tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Lenses", "LensImageCorr" + i.ToString(), "", RetVal, 50, filename_));
                g_LensImageCorrOn[i] = uUtility.CheckBoolean(uINI.FormatReturnedString(RetVal, tempLen), "Lens " + i.ToString() + " Image Correction", IMAGE_CORRECTION_ENABLED_DEFAULT, true, false);
            }

            tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "ImageCorrection", "", RetVal, 50, filename_));
            g_ImageCorrectionOn = uUtility.CheckBoolean(uINI.FormatReturnedString(RetVal, tempLen), "Image Correction: Enable", IMAGE_CORRECTION_ENABLED_DEFAULT, true, false);
            tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "SceneTransferCyclesNorm", "", RetVal, 50, filename_));
            g_SceneTransferCyclesNorm = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, tempLen), "Scene Transfer Cycles Norm", SCENE_TRANSFER_CYCLES_NORM_MIN, SCENE_TRANSFER_CYCLES_NORM_MAX, SCENE_TRANSFER_CYCLES_NORM_DEFAULT, true, false);
            tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "SceneTransferCyclesEI", "", RetVal, 50, filename_));
            p_SceneTransferCyclesEI = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, tempLen), "Scene Transfer Cycles EI", SCENE_TRANSFER_CYCLES_EI_MIN, SCENE_TRANSFER_CYCLES_EI_MAX, SCENE_TRANSFER_CYCLES_EI_DEFAULT, true, false);

            // p runs from 0 to 3, giving keys EIIntTimeCoeff0 to EIIntTimeCoeff3.
            for (p = 0; p <= MAX_INT_TIME_COEFFS - 1; p++) {
                tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "EIIntTimeCoeff" + p.ToString(), "", RetVal, 50, filename_));
                p_EIIntTimeCoeff[p] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "EI Integration Time Coeff " + p.ToString(), double.MinValue, double.MaxValue, 0, true, false);
            }

            // Outer index is the lens and inner index is the column. For example, lens 1 column 2
            // reads key L1CalTemp2.
            for (j = 0; j < uCal.g_NumLenses; j++) {
                for (i = 0; i < CAL_DET_TEMPS; i++) {
                    tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "L" + j.ToString() + "CalTemp" + i.ToString(), "", RetVal, 50, filename_));
                    p_CalTemp[j, i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens" + j.ToString() + " Calibration Temp " + i.ToString(), CALIBRATION_TEMP_MIN, CALIBRATION_TEMP_MAX, CALIBRATION_TEMP_DEFAULT, true, false);
                }
                tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "L" + j.ToString() + "IgnoreFourthCalTemp", "", RetVal, 50, filename_));
                p_IgnoreFourthCalTemp[j] = uUtility.CheckBoolean(uINI.FormatReturnedString(RetVal, tempLen), "Lens" + j.ToString() + " Ignore Fourth Calibration Temp", false, true, false);

                tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "L" + j.ToString() + "NormCurveSwitchTemp", "", RetVal, 50, filename_));
                p_NormCurveSwitchTemp[j] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens" + j.ToString() + " Norm Curve Switch Temp", uCal.g_16BitMinTempC, uCal.g_16BitMaxTempC, NORM_CURVE_SWITCH_TEMP_DEFAULT, true, false);

                for (i = 0; i < CAL_DET_TEMPS; i++) {
                    // Keys combine lens, set, column and power. For example, lens 1, column 2,
                    // cubic term gives L1Norm2Coeff3, and its high-side partner is
                    // L1NormHigh2Coeff3.
                    tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "L" + j.ToString() + "Norm" + i.ToString() + "Coeff" + 3.ToString(), "", RetVal, 50, filename_));
                    p_NormCoeff3[j, i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens" + j.ToString() + " Norm" + i.ToString() + "Coeff" + 3.ToString(), double.MinValue, double.MaxValue, 0, true, false);
                    tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "L" + j.ToString() + "Norm" + i.ToString() + "Coeff" + 2.ToString(), "", RetVal, 50, filename_));
                    p_NormCoeff2[j, i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens" + j.ToString() + " Norm" + i.ToString() + "Coeff" + 2.ToString(), double.MinValue, double.MaxValue, 0, true, false);
                    tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "L" + j.ToString() + "Norm" + i.ToString() + "Coeff" + 1.ToString(), "", RetVal, 50, filename_));
                    p_NormCoeff1[j, i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens" + j.ToString() + " Norm" + i.ToString() + "Coeff" + 1.ToString(), double.MinValue, double.MaxValue, 0, true, false);
                    tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "L" + j.ToString() + "Norm" + i.ToString() + "Coeff" + 0.ToString(), "", RetVal, 50, filename_));
                    p_NormCoeff0[j, i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens" + j.ToString() + " Norm" + i.ToString() + "Coeff" + 0.ToString(), double.MinValue, double.MaxValue, 0, true, false);
                    tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "L" + j.ToString() + "NormHigh" + i.ToString() + "Coeff" + 3.ToString(), "", RetVal, 50, filename_));
                    p_NormHighCoeff3[j, i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens" + j.ToString() + " Norm High" + i.ToString() + "Coeff" + 3.ToString(), double.MinValue, double.MaxValue, 0, true, false);
                    tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "L" + j.ToString() + "NormHigh" + i.ToString() + "Coeff" + 2.ToString(), "", RetVal, 50, filename_));
                    p_NormHighCoeff2[j, i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens" + j.ToString() + " Norm High" + i.ToString() + "Coeff" + 2.ToString(), double.MinValue, double.MaxValue, 0, true, false);
                    tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "L" + j.ToString() + "NormHigh" + i.ToString() + "Coeff" + 1.ToString(), "", RetVal, 50, filename_));
                    p_NormHighCoeff1[j, i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens" + j.ToString() + " Norm High" + i.ToString() + "Coeff" + 1.ToString(), double.MinValue, double.MaxValue, 0, true, false);
                    tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "L" + j.ToString() + "NormHigh" + i.ToString() + "Coeff" + 0.ToString(), "", RetVal, 50, filename_));
                    p_NormHighCoeff0[j, i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "L" + j.ToString() + "Norm High" + i.ToString() + "Coeff" + 0.ToString(), double.MinValue, double.MaxValue, 0, true, false);
                }

                // Range is the 16-bit temperature limits, with defaults 100 for the EI mode switch
                // and 140 for the EI curve switch.
                tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "L" + j.ToString() + "EIModeSwitchTemp", "", RetVal, 50, filename_));
                g_EIModeSwitchTemp[j] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens" + j.ToString() + " EI Mode Switch Temp", uCal.g_16BitMinTempC, uCal.g_16BitMaxTempC, EI_MODE_SWITCH_TEMP_DEFAULT, true, false);
                tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "L" + j.ToString() + "EICurveSwitchTemp", "", RetVal, 50, filename_));
                p_EICurveSwitchTemp[j] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens" + j.ToString() + " EI Curve Switch Temp " + j.ToString(), uCal.g_16BitMinTempC, uCal.g_16BitMaxTempC, EI_CURVE_SWITCH_TEMP_DEFAULT, true, false);

                for (i = 0; i < CAL_DET_TEMPS; i++) {
                    tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "L" + j.ToString() + "EI" + i.ToString() + "Coeff" + 3.ToString(), "", RetVal, 50, filename_));
                    p_EICoeff3[j, i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens" + j.ToString() + " EI" + i.ToString() + "Coeff" + 3.ToString(), double.MinValue, double.MaxValue, 0, true, false);
                    tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "L" + j.ToString() + "EI" + i.ToString() + "Coeff" + 2.ToString(), "", RetVal, 50, filename_));
                    p_EICoeff2[j, i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens" + j.ToString() + " EI" + i.ToString() + "Coeff" + 2.ToString(), double.MinValue, double.MaxValue, 0, true, false);
                    tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "L" + j.ToString() + "EI" + i.ToString() + "Coeff" + 1.ToString(), "", RetVal, 50, filename_));
                    p_EICoeff1[j, i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens" + j.ToString() + " EI" + i.ToString() + "Coeff" + 1.ToString(), double.MinValue, double.MaxValue, 0, true, false);
                    tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "L" + j.ToString() + "EI" + i.ToString() + "Coeff" + 0.ToString(), "", RetVal, 50, filename_));
                    p_EICoeff0[j, i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens" + j.ToString() + " EI" + i.ToString() + "Coeff" + 0.ToString(), double.MinValue, double.MaxValue, 0, true, false);
                    tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "L" + j.ToString() + "EIHigh" + i.ToString() + "Coeff" + 3.ToString(), "", RetVal, 50, filename_));
                    p_EIHighCoeff3[j, i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens" + j.ToString() + " EIHigh" + i.ToString() + "Coeff" + 3.ToString(), double.MinValue, double.MaxValue, 0, true, false);
                    tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "L" + j.ToString() + "EIHigh" + i.ToString() + "Coeff" + 2.ToString(), "", RetVal, 50, filename_));
                    p_EIHighCoeff2[j, i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens" + j.ToString() + " EIHigh" + i.ToString() + "Coeff" + 2.ToString(), double.MinValue, double.MaxValue, 0, true, false);
                    tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "L" + j.ToString() + "EIHigh" + i.ToString() + "Coeff" + 1.ToString(), "", RetVal, 50, filename_));
                    p_EIHighCoeff1[j, i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens" + j.ToString() + " EIHigh" + i.ToString() + "Coeff" + 1.ToString(), double.MinValue, double.MaxValue, 0, true, false);
                    tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "L" + j.ToString() + "EIHigh" + i.ToString() + "Coeff" + 0.ToString(), "", RetVal, 50, filename_));
                    p_EIHighCoeff0[j, i] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, tempLen), "Lens" + j.ToString() + " EIHigh" + i.ToString() + "Coeff" + 0.ToString(), double.MinValue, double.MaxValue, 0, true, false);
                }
            }

            tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "BadPixelNumber", "", RetVal, 50, filename_));
            // Count from 0 to 100. Only that many entries are read. Entries beyond the count keep
            // their old values but are never visited by ApplyBadPixelReplacement.
            p_BadPixelNumber = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, tempLen), "Bad Pixel Number", 0, NUMBER_BAD_PIXELS_MAX, NUMBER_BAD_PIXELS_DEFAULT, true, true);

            if (p_BadPixelNumber > 0) {
                for (i = 0; i < p_BadPixelNumber; i++) {
                    tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "BadPixelX" + i.ToString(), "", RetVal, 50, filename_));
                    p_BadPixelX[i] = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, tempLen), "Bad Pixel X" + i.ToString(), 0, uCal.g_ImageSizeX - 1, 0, true, false);
                    tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "BadPixelY" + i.ToString(), "", RetVal, 50, filename_));
                    p_BadPixelY[i] = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, tempLen), "Bad Pixel Y" + i.ToString(), 0, uCal.g_ImageSizeY - 1, 0, true, false);
                    tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "BadPixelSubX" + i.ToString(), "", RetVal, 50, filename_));
                    // Substitution offsets may range over ±(image size − 1).
                    // ApplyBadPixelReplacement still rejects any bad pixel plus offset that falls
                    // outside the image.
                    p_BadPixelSubX[i] = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, tempLen), "Bad Pixel Substitutuion X" + i.ToString(), Convert.ToInt32(-(uCal.g_ImageSizeX - 1)), uCal.g_ImageSizeX - 1, 0, true, false);
                    tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "BadPixelSubY" + i.ToString(), "", RetVal, 50, filename_));
                    p_BadPixelSubY[i] = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, tempLen), "Bad Pixel Substitutuion Y" + i.ToString(), -(uCal.g_ImageSizeY - 1), uCal.g_ImageSizeY - 1, 0, true, false);
                }
            }

            tempLen = Convert.ToInt32(GetPrivateProfileString("Fixed_L3Calibration", "TouchupDelay", "", RetVal, 50, filename_));
            // Touchup delay from 0 to 5000 ms, default 0, used by performTouchupCommand during
            // capture.
            p_TouchupDelayMs = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, tempLen), "Touchup Delay", TOUCHUP_DELAY_MS_MIN, TOUCHUP_DELAY_MS_MAX, TOUCHUP_DELAY_MS_DEFAULT, true, false);

            return true;
        } catch (Exception e) { pException.ProcessException(e, true); return false; }
    }
}
