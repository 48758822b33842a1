/*
 * Holds the calibration settings and working image buffers of the camera pipeline, and turns each
 * raw 16-bit frame into a calibrated one. LoadINIFixed_Cal reads the core model, image size and
 * temperature scaling. LoadINIFixed_Lenses reads per-lens range tables bounded by that scaling.
 * LoadINI_CameraSettings then picks a lens and range checked against those tables, so the three
 * must run in that order, with AllocateMilBuffers after the size is known. Per frame,
 * CalibrateRawImage corrects uImage.g_milProcessU16, copies it into g_milCalU16 and adds
 * compensations and touchup, and FlipImages then orients it. SetIni_Lens and SetIni_Range rebuild
 * whatever a lens or range change depends on.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using Matrox.MatroxImagingLibrary;

using Ixromex.nuMatrox;
using Ixromex.nuCom;
using Ixromex.nuImage;
using Ixromex.nuINI;
using Ixromex.nuMil;
using Ixromex.nuUtility;
using Ixromex.npAtomSetup;
using Ixromex.npBpr;
using Ixromex.npCalibration;
using Ixromex.npCalL3;
using Ixromex.npCamOperation;
using Ixromex.npCamSetup;
using Ixromex.npChangeLens;
using Ixromex.npException;
using Ixromex.npLensCal;
using Ixromex.npLensCoef;
using Ixromex.npLensCorrect;
using Ixromex.npLitUi;
using Ixromex.npMeasure;
using Ixromex.npPerformance;
using Ixromex.npTmcUi;
using Ixromex.npUniformity;
using Ixromex.npUserPref;


namespace Ixromex.nuCal
{
    static class uCal
	{
		#region CONSTANTS

		/// <summary>
		/// Length bounds and default for the camera serial number read by LoadINIFixed_Cal. The
		/// maximum also caps lens name length in LoadINIFixed_Lenses.
		/// </summary>
		private const int CAM_SER_NUM_LENGTH_MIN = 0;
		private const int CAM_SER_NUM_LENGTH_MAX = 20;
		private const string CAM_SER_NUM_DEFAULT = "";

        // Arbitrary "Magic Number"
        public const int    BYPASS_LICENSE_READ = 1000;

        // Calibration Values
        public const int    _16BIT_0_L3 = -18000;
		/// <summary>
		/// Sizes of the per-lens arrays and of the range dimension of the lens-by-range tables. The
		/// INI counts are checked against 1..MAX_LENSES and 1..MAX_NUM_RANGES, so loop indices stay
		/// inside them.
		/// </summary>
		public const int	MAX_LENSES = 10;
		public const int	MAX_NUM_RANGES = 5;
		/// <summary>
		/// Accepted range, in degrees C, for the DetTempMin and DetTempMax keys. The two defaults
		/// are what LoadINIFixed_Cal passes as each key's default argument.
		/// </summary>
		public const int	DET_TEMP_MIN = -40;
		public const int	DET_TEMP_MAX = 80;
		private const int	DET_TEMP_MIN_DEFAULT = 15;
		private const int	DET_TEMP_MAX_DEFAULT = 40;
		private const int	LENS_DEFAULT = (int)0;
		private const int	RANGE_DEFAULT = (int)0;
		private const bool	TOUCHUP_ENABLE_DEFAULT = true;
		private const bool	TOUCHUP_USE_SHUTTER_DEFAULT = true;
		private const bool	COL_NOISE_ENABLE_DEFAULT = false;
        private const E_Core CORE_DEFAULT = E_Core.none_;

        // Temperature Conversion Values
		private const int	_16_BIT_0_DEFAULT = 10000;
		/// <summary>
		/// Bounds for counts per degree C, used both for the global 16BitResolution and for each
		/// lens range's NUC resolution.
		/// </summary>
		private const int	_16_BIT_RESOLUTION_MIN = 10;
		private const int	_16_BIT_RESOLUTION_MAX = 1000;
		private const int	_16_BIT_RESOLUTION_DEFAULT = 100;
		/// <summary>
		/// Bounds in degrees C for the 16-bit minimum and maximum temperatures. Those loaded values
		/// then bound the camera range and every lens range's minimum and maximum temperature.
		/// </summary>
		private const int	_16_BIT_TEMP_C_MIN = -1000;
		private const int	_16_BIT_TEMP_C_MAX = 5000;
		private const int	_16_BIT_MAX_TEMP_C_DEFAULT = 550;
		private const int	_16_BIT_MIN_TEMP_C_DEFAULT = -100;

		// Image Compensation Values
		private const bool LENS_SPAN_OFFSET_ENABLE_DEFAULT = false;
		private const bool STRAY_COMPENSATION_DEFAULT = false;
		private const bool BACKGROUND_COMPENSATION_DEFAULT = false;
		/// <summary>
		/// Bounds and defaults for the stray and background compensation lines. Gain is the slope,
		/// and offset is the reference temperature subtracted before the slope is applied in
		/// addStrayCompensation and addBackgroundCompensation.
		/// </summary>
		private const double STRAY_GAIN_MIN = (double)-1.0;
		private const double STRAY_GAIN_MAX = (double)+1.0;
		private const double STRAY_GAIN_DEFAULT = (double)-0.025;
		private const double STRAY_OFFSET_MIN = (double)0.0;
		private const double STRAY_OFFSET_MAX = (double)100.0;
		private const double STRAY_OFFSET_DEFAULT = (double)22.5;
		private const double BACKGROUND_GAIN_MIN = (double)-1.0;
		private const double BACKGROUND_GAIN_MAX = (double)+1.0;
		private const double BACKGROUND_GAIN_DEFAULT = (double)-0.07;
		private const double BACKGROUND_OFFSET_MIN = (double)0.0;
		private const double BACKGROUND_OFFSET_MAX = (double)100.0;
		private const double BACKGROUND_OFFSET_DEFAULT = (double)22.5;

		#endregion

		#region VARIABLES

		// INI Fixed Cal Variables

        public static int g_BypassLicenseRead = 0;

		/// <summary>
		/// Camera serial number from the CamSerNum key, checked as letNumUnderDashSpace with at
		/// most CAM_SER_NUM_LENGTH_MAX characters.
		/// </summary>
		public static string g_IniCamSerNum = CAM_SER_NUM_DEFAULT;

		/// <summary>
		/// Selects the branch that every core switch in this class takes. It starts as Atom640 and
		/// is replaced by LoadINIFixed_Cal, which passes none_ as the default for the Core key.
		/// </summary>
		public static E_Core g_Core = E_Core.Atom640;

		/// <summary>
		/// Count that stands for 0 degrees C on the 16-bit image scale: a temperature T maps to
		/// g_16Bit0 + T * g_16BitResolution. With 10000 and 100, a pixel of 12500 reads as 25
		/// degrees C.
		/// </summary>
		public static int g_16Bit0 = 0;

		/// <summary>
		/// Counts per degree C. It also scales lens offsets and compensation values from degrees to
		/// counts before they are added to g_milCalU16.
		/// </summary>
		public static int g_16BitResolution = 0;

		public static int g_16BitMaxTempC = 0;

		public static int g_16BitMinTempC = 0;

		/// <summary>
		/// Camera range limits in degrees C, bounded on load by g_16BitMinTempC and g_16BitMaxTempC
		/// and defaulting to them.
		/// </summary>
		public static int g_CameraRangeMaxC = 0;

		public static int g_CameraRangeMinC = 0;

		/// <summary>
		/// Detector temperature limits in degrees C, held to DET_TEMP_MIN..DET_TEMP_MAX on load.
		/// </summary>
		public static int g_DetTempMinC = 0;

		public static int g_DetTempMaxC = 0;

		/// <summary>
		/// Switches read from Fixed_Cal. CalibrateRawImage applies lens span/offset, stray
		/// compensation and background compensation only when the matching flag is set.
		/// </summary>
		public static bool g_LensSpanOffsetEnable = LENS_SPAN_OFFSET_ENABLE_DEFAULT;

		public static bool g_StrayCompOn = STRAY_COMPENSATION_DEFAULT;

		public static bool g_BackgroundCompOn = BACKGROUND_COMPENSATION_DEFAULT;

		/// <summary>
		/// Gain and offset pairs of the two compensation lines, loaded from Fixed_Cal within the
		/// STRAY_ and BACKGROUND_ bounds.
		/// </summary>
		public static double g_StrayCompGain = (double)0.0;

		public static double g_StrayCompOffset = (double)0.0;

		public static double g_BackgroundCompGain = (double)0.0;

		public static double g_BackgroundCompOffset = (double)0.0;

		/// <summary>
		/// Number of lenses loaded, 1..MAX_LENSES. Only indices below it are filled in the per-lens
		/// arrays.
		/// </summary>
		public static int g_NumLenses = 0;

		/// <summary>
		/// Per-lens tables indexed by lens number, filled by LoadINIFixed_Lenses.
		/// </summary>
		public static string[] g_LensName = new string[MAX_LENSES];

		public static int[] g_NumRanges = new int[MAX_LENSES];

		/// <summary>
		/// Lens-by-range tables. Only ranges below g_NumRanges[lens] are loaded for each lens.
		/// </summary>
		public static int[,] g_16BitResNuc = new int[MAX_LENSES, MAX_NUM_RANGES];

		public static int[,] g_MinTempC = new int[MAX_LENSES, MAX_NUM_RANGES];

		public static int[,] g_MaxTempC = new int[MAX_LENSES, MAX_NUM_RANGES];

		/// <summary>
		/// Per-lens resolution, which becomes the measurement pixel size on a lens change, plus
		/// offset in degrees C, span multiplier and sensitivity.
		/// </summary>
		public static double[] g_LensResolution = new double[MAX_LENSES];

		public static double[] g_LensOffset = new double[MAX_LENSES];

		public static double[] g_LensSpan = new double[MAX_LENSES];

		public static double[] g_LensSensitivity = new double[MAX_LENSES];

		// INI Camera Settings Variables

		public static int g_Lens = LENS_DEFAULT;

		/// <summary>
		/// Selected lens and range indices. They index the lens-by-range tables,
		/// LoadINI_CameraSettings resets either to 0 if it exceeds the loaded tables, and
		/// SetIni_Lens/SetIni_Range change them at run time.
		/// </summary>
		public static int g_Range = RANGE_DEFAULT;

		/// <summary>
		/// Touchup switch, restored from [CameraSettings] and changed through SetIni_TouchupEnable.
		/// </summary>
		public static bool g_TouchupEnable = false;

		// Non-INI Variables

		public static int g_FrameRate = 0;

		/// <summary>
		/// Image size and frame rate, set from the core model in LoadINIFixed_Cal.
		/// AllocateMilBuffers and every temporary buffer in this class use this size.
		/// </summary>
		public static int g_ImageSizeX = 0;

		public static int g_ImageSizeY = 0;

		public static bool g_FlipImageEnable = false;

		/// <summary>
		/// Last compensation values in degrees C, computed by addStrayCompensation and
		/// addBackgroundCompensation on each frame where they run.
		/// </summary>
		public static double g_StrayCompC = (double)0.0;

		public static double g_BackgroundCompC = (double)0.0;

		public static bool g_Api_NewCapturedImage = false;

		/// <summary>
		/// Calibrated output frame. CalibrateRawImage fills it from uImage.g_milProcessU16, and
		/// FlipImages flips it in place.
		/// </summary>
		public static MIL_ID g_milCalU16 = MIL.M_NULL;

		/// <summary>
		/// Copy of g_milCalU16 taken after compensation and before touchup. While a test runs,
		/// FlipImages writes an oriented copy of it into g_milPreTouchFlipU16.
		/// </summary>
		public static MIL_ID g_milPreTouchupU16 = MIL.M_NULL;

		public static MIL_ID g_milPreTouchFlipU16= MIL.M_NULL;

		public static MIL_ID g_milPostFlipU16 = MIL.M_NULL;

		public static MIL_ID g_milPrevCalU16 = MIL.M_NULL;

		/// <summary>
		/// Copy of the process buffer taken right after NUC, before lens, bad pixel and lookup
		/// corrections.
		/// </summary>
		public static MIL_ID g_milPostNucU16 = MIL.M_NULL;

		/// <summary>
		/// Detector temperature average passed to NUC interpolation on touchup and on range
		/// changes.
		/// </summary>
		public static double g_DetTempAvgC = (double)0.0;

		public static double g_PrevNucDetTempC = 0.0;

		public static double g_LastTouchUpTemp = 0.0;

		public static long g_LastTouchupCounts = 0;

        public static bool g_RawDataDisplayOn = false;

		public static bool g_LensCalEnable = false;

		#endregion

		#region MODULE VARIABLES

		/// <summary>
		/// 8-bit mask of image size. It is rewritten from the user bad pixel mask on each raw
		/// min/max calculation and used there as the statistics region.
		/// </summary>
		public static MIL_ID p_milBprInverseMaskU8 = MIL.M_NULL;

		/// <summary>
		/// Output Image Minimum Temperature Calculated from Last Calibrated Image.
		/// </summary>
		private static double p_RawImageMin = (double)0.0;

		/// <summary>
		/// Output Image Maximum Temperature Calculated from Last Calibrated Image.
		/// </summary>
		private static double p_RawImageMax = (double)0.0;

		/// <summary>
		/// Windows Forms timer, so Tick runs on the UI thread. It acts as a one-shot delay that
		/// requests one further touchup after a range change.
		/// </summary>
		private static Timer p_tmrTouchupRepeat = new Timer();		

		#endregion

		#region WIN32 FUNCTIONS

		/// <summary>
		/// Win32 INI access. GetPrivateProfileString returns the number of characters copied into
		/// RetVal, which the loaders pass on with the buffer to uINI.FormatReturnedString.
		/// </summary>
		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString(
				string Section,
				string Key,
				string Default,
				StringBuilder RetVal,
				int Size,
				string FilePath);

		[DllImport("kernel32")]
		private static extern int WritePrivateProfileString(
				string section,
				string key,
				string val,
				string filePath);

		/// <summary>
		/// High-resolution counter used to time pipeline stages in milliseconds as (count1 -
		/// count0) * 1000 / frequency.
		/// </summary>
		[DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

		[DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);

		#endregion

		#region CONSTRUCTOR

		/// <summary>
		/// Hooks the repeat timer once, when the class is first used, so starting a repeat only
		/// needs the timer enabled.
		/// </summary>
		static uCal()
        {
			p_tmrTouchupRepeat.Tick += new EventHandler(p_tmrTouchupRepeat_Tick);
		}

		#endregion

		#region METHODS

		/// <summary>
		/// Needs g_ImageSizeX/Y from LoadINIFixed_Cal first. It allocates six 16-bit unsigned
		/// buffers and one 8-bit mask of identical size on uMil.g_milSystem, because the copies and
		/// arithmetic between them rely on matching sizes.
		/// </summary>
		public static void AllocateMilBuffers()
		{
			// BUFFERS: g_milCalSrcU16/g_milCalDstU16 MUST BE THE SAME SIZE FOR MimArith!!!
			MIL.MbufAlloc2d(uMil.g_milSystem, g_ImageSizeX, g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref g_milCalU16);
			MIL.MbufAlloc2d(uMil.g_milSystem, g_ImageSizeX, g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref g_milPreTouchupU16);
			MIL.MbufAlloc2d(uMil.g_milSystem, g_ImageSizeX, g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref g_milPreTouchFlipU16);
			MIL.MbufAlloc2d(uMil.g_milSystem, g_ImageSizeX, g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref g_milPostNucU16);
			MIL.MbufAlloc2d(uMil.g_milSystem, g_ImageSizeX, g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref g_milPostFlipU16);
			MIL.MbufAlloc2d(uMil.g_milSystem, g_ImageSizeX, g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref g_milPrevCalU16);
			// The mask is 8-bit because calcRawImageMinMax uses it as a region for statistics
			// rather than as pixel data.
			MIL.MbufAlloc2d(uMil.g_milSystem, g_ImageSizeX, g_ImageSizeY, 8 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref p_milBprInverseMaskU8);
		}

		/// <summary>
		/// Frees each of the seven buffers whose ID is not M_NULL.
		/// </summary>
		public static void FreeMILBuffers()
		{
			// g_milCalU16
			if (g_milCalU16 != MIL.M_NULL)
			{
				MIL.MbufFree(g_milCalU16);
			}

			// g_milPreTouchupU16
			if (g_milPreTouchupU16 != MIL.M_NULL)
			{
				MIL.MbufFree(g_milPreTouchupU16);
			}

			// g_milPreTouchFlipU16
			if (g_milPreTouchFlipU16 != MIL.M_NULL)
			{
				MIL.MbufFree(g_milPreTouchFlipU16);
			}

			// g_milPostNucU16
			if (g_milPostNucU16 != MIL.M_NULL)
			{
				MIL.MbufFree(g_milPostNucU16);
			}

			// g_milPostFlipU16
			if (g_milPostFlipU16 != MIL.M_NULL)
			{
				MIL.MbufFree(g_milPostFlipU16);
			}

			// g_milPrevCalU16
			if (g_milPrevCalU16 != MIL.M_NULL)
			{
				MIL.MbufFree(g_milPrevCalU16);
			}

			// p_milBprInverseMaskU8
			if (p_milBprInverseMaskU8 != MIL.M_NULL)
			{
				MIL.MbufFree(p_milBprInverseMaskU8);
			}			
		}

		/// <summary>
		/// Windows Forms Timer.Interval is in milliseconds and rejects values below 1; the argument
		/// is assigned unchanged.
		/// </summary>
		public static void SetTouchupRepeatTimerInterval(int intervalSec_)
		{
			p_tmrTouchupRepeat.Interval = intervalSec_;
		}

		/// <summary>
		/// Disabling the timer before requesting makes each Enable in SetIni_Range yield one
		/// touchup request. Errors are handed to pException instead of escaping the event.
		/// </summary>
		private static void p_tmrTouchupRepeat_Tick(object sender, System.EventArgs e)
		{
			try
			{
				p_tmrTouchupRepeat.Enabled = false;
				pAtomSetup.RequestProcess(pAtomSetup.E_Process.touchup);
			}
			catch (System.Exception eI_)
			{
				pException.ProcessException(eI_, true);
			}
		}

		/// <summary>
		/// Restarts calibration for the current core. L3320 rebuilds its lookup table and sends a
		/// touchup command. Atom cores reinterpolate NUC at g_DetTempAvgC, then either request a
		/// shutter touchup or flag a shutterless reset. Pico and Atto cores only flag the
		/// shutterless reset. none_ and any other core do nothing.
		/// </summary>
		public static void PerformTouchup()
		{
			switch (g_Core)
			{
				case E_Core.L3320:
				{
					pCalL3.CreateCalLookupTable();
					// The touchup command is skipped while the pChangeLens form is loaded.
					if (!pChangeLens.g_FLoaded) {pCalL3.AperformTouchupCommand();}
				}
				break;

				case E_Core.Atom640:
				case E_Core.Atom640_75:
				case E_Core.Atom640_75_Sim:
				{
					pCalibration.InterpolateNuc_Task(g_Lens, g_Range, g_DetTempAvgC);
					// A shutter touchup is requested only when touchup is on, raw data display is
					// off and images are being captured. Without shutter touchup, shutterless
					// compensation is reset instead if it is enabled.
					if (pAtomSetup.g_ShutterExists && pAtomSetup.g_ShutterTouchup)
					{
						if (g_TouchupEnable && !g_RawDataDisplayOn && uImage.g_Capturing)
						{
							pAtomSetup.RequestProcess(pAtomSetup.E_Process.touchup);
						}
					}
					else if (pCamOperation.g_ShutterlessCompEnable)
					{
						pCalibration.g_ShutterlessReset = true;
					}
				}
				break;

                case E_Core.Pico640:
                case E_Core.Atto320:
                case E_Core.Atto640:
                case E_Core.Atto1280:
					if (pCamOperation.g_ShutterlessCompEnable)
					{
						pCalibration.g_ShutterlessReset = true;
					}
					break;
			}
		}

		/// <summary>
		/// Load Raw Data to g_milCalU16.
		/// Calculate Minimum and Maximum Temperature.
        /// Apply NUC Correction.
        /// Apply Optical Errors and Radial Corrections.
        /// Apply Bad Pixel Replacement.
        /// Apply Look-Up Table.
        /// Apply Uniformity Correction.
        /// Apply Span and Offset (Lasers Off).
        /// Copy g_milProcessU16 to g_milCalU16.
        /// Add Compensation Values.
        /// Touchup (Shutter Mode or Shutterless Mode).
        /// </summary>
		public static void CalibrateRawImage(int lens_, int range_, double detTempC_)
		{
            // Turns the raw frame in uImage.g_milProcessU16 into g_milCalU16. Core-specific steps
            // work on the process buffer, uniformity correction follows for any core, then the
            // result is copied and span/offset, lens correction, stray and background compensation
            // and touchup act on g_milCalU16. touchupShutterless is set by the touchup switch and
            // acted on after it. An exception is reported and ends the frame at the step it
            // reached.
            bool touchupShutterless = false;

			try
			{
				long frequency = 0;
				long count0 = 0;
				long count1 = 0;

				// Get the Computer Clock Frequency.
				if (pPerformance.g_FLoaded)
				{
					// The frequency is read only when the performance form is loaded; every stage
					// timing below divides by it.
					QueryPerformanceFrequency(out frequency);
				}

				// Raw display copies the unprocessed frame and returns, skipping every correction
				// and the pre-touchup snapshot, so g_milPreTouchupU16 keeps its previous frame.
				if (g_RawDataDisplayOn)
				{
					MIL.MbufCopy(uImage.g_milProcessU16, g_milCalU16);
					return;
				}

				switch (g_Core)
				{
					// L3320 frames get only the min/max check and the camera lookup table, mapped
					// in place. The table comes from pCalL3.CreateCalLookupTable, which touchup
					// and range changes rebuild.
					case E_Core.L3320:
						if (pUserPref.g_ShowRangeExceeded)
						{
							calcRawImageMinMax();
						}

						MIL.MimLutMap(uImage.g_milProcessU16, uImage.g_milProcessU16, pCalL3.g_milCalLookupTableL3);
						break;

					case E_Core.Atom640:
					case E_Core.Atom640_75:
					case E_Core.Atom640_75_Sim:
					case E_Core.Pico640:
					case E_Core.Atto320:
					case E_Core.Atto640:
					case E_Core.Atto1280:
					{
						// Get g_RawMax and Min
						count0 = 0;
						// Each timed stage follows one pattern: read the counter before, read it
						// into count1 after, and store milliseconds in pPerformance. The stage
						// itself runs whether or not its timing is enabled.
						if (pPerformance.g_RawMinMaxEnable)
						{
							QueryPerformanceCounter(out count0);
						}

						// Min/max is taken from the process buffer as it stands here, before NUC
						// and the later corrections.
						if (pUserPref.g_ShowRangeExceeded)
						{
							calcRawImageMinMax();
						}

						if (pPerformance.g_RawMinMaxEnable)
						{
							QueryPerformanceCounter(out count1);
							pPerformance.g_RawMinMax = ((double)(count1 - count0) * 1000) / frequency;
						}

						// NUC Correction.
                        if (pCalibration.g_NucEnable)
						{
							long count2 = 0;

							if (pPerformance.g_ApplyNucEnable)
							{
								QueryPerformanceCounter(out count2);
							}

							// NUC uses the global g_Lens and g_Range, not the lens_ and range_
							// arguments.
							pCalibration.Nuc_Apply_Threadlock(g_Lens, g_Range);

							if (pPerformance.g_ApplyNucEnable)
							{
								QueryPerformanceCounter(out count1);
								pPerformance.g_ApplyNuc = ((double)(count1 - count2) * 1000) / frequency;
							}
						}

                        // Save Image Snapshot After NUC.
						MIL.MbufCopy(uImage.g_milProcessU16, g_milPostNucU16);

                        // Apply Optical Errors and Radial Correction.
						if (g_LensCalEnable && pLensCal.g_LensCalEnable[g_Lens, g_Range] &&
							(pLensCal.g_OpticalEnable[g_Lens, g_Range] || pLensCal.g_OffsetEnable[g_Lens, g_Range] || pLensCal.g_RadialEnable[g_Lens, g_Range]))
						{
							long count2 = 0;

							if (pPerformance.g_LensCalEnable)
							{
								QueryPerformanceCounter(out count2);
							}

							// Runs only when lens calibration is on globally and for this lens and
							// range, and at least one of optical, offset or radial correction is
							// enabled for it.
							pLensCal.OpticalOffsetRadial_Apply();

							if (pPerformance.g_LensCalEnable)
							{
								QueryPerformanceCounter(out count1);
								pPerformance.g_LensCal = ((double)(count1 - count2) * 1000) / frequency;
							}
						}

						// Apply Bad Row and Bad Column Corrections
						if (pCalibration.g_BadRowColEnable)
						{
							// Rows are corrected before columns, and both before bad pixel
							// replacement.
							pCalibration.CorrectBadRows();
							pCalibration.CorrectBadColumns();
						}

						// Apply Bad Pixel Replacement.
						long count4 = 0;
						if (pPerformance.g_ApplyBprEnable)
						{
							QueryPerformanceCounter(out count4);
						}

                        if (pCalibration.g_BprEnable)
                        {
                            // Bad pixel replacement runs after the row and column fixes and before
                            // the lookup table.
                            pCalibration.Bpr_ApplyLookup_Threadlock();
                        }

						if (pPerformance.g_ApplyBprEnable)
						{
							QueryPerformanceCounter(out count1);
							pPerformance.g_ApplyBpr = ((double)(count1 - count4) * 1000) / frequency;
						}

                        // Apply Look-Up Table.
                        if (pCalibration.g_LookupEnable)
						{
							long count3 = 0;

							if (pPerformance.g_ApplyLookupEnable)
							{
								QueryPerformanceCounter(out count3);
							}

							pCalibration.Lookup_Apply();

							if (pPerformance.g_ApplyLookupEnable)
							{
								QueryPerformanceCounter(out count1);
								pPerformance.g_ApplyLookup = ((double)(count1 - count3) * 1000) / frequency;
							}
						}

						// Apply Calibration Curve Coefficients.
						if (g_LensCalEnable && pLensCal.g_LensCalEnable[g_Lens, g_Range] && pLensCal.g_CalCurveEnable[g_Lens, g_Range])
						{
							// The calibration curve runs after the lookup table. It needs the
							// global lens calibration flag, the flag for this lens and range, and
							// the curve flag.
							pLensCal.CalCurve_Apply();
						}
					}
					break;
				}

				// Apply Uniformity Correction.
				if (pUniformity.g_CorrectEnable)
				{
					long count2 = 0;

					if (pPerformance.g_ApplyUniCorrEnable)
					{
						QueryPerformanceCounter(out count2);
					}

					// Uniformity runs for every core, L3320 included, with the global lens and
					// range.
					pUniformity.Uniformity_Apply(g_Lens, g_Range);

					if (pPerformance.g_ApplyUniCorrEnable)
					{
						QueryPerformanceCounter(out count1);
						pPerformance.g_ApplyUniCorr = ((double)(count1 - count2) * 1000) / frequency;
					}
				}

				// The compensation steps below act on g_milCalU16.
				MIL.MbufCopy(uImage.g_milProcessU16, g_milCalU16);

				// Add Lens Span and Offset Compensation Values.
				if (g_LensSpanOffsetEnable)
				{
					long count2 = 0;

					if (pPerformance.g_LensSpanOffsetEnable)
					{
						QueryPerformanceCounter(out count2);
					}

					// Span 1.0 with offset 0.0 would leave pixels unchanged, so the buffer
					// allocation and arithmetic are skipped. This test indexes by lens_ rather
					// than g_Lens.
					if ((g_LensSpan[lens_] != 1.0) || (g_LensOffset[lens_] != 0.0))
					{
						applyLensSpanAndOffset(lens_);
					}

					if (pPerformance.g_LensSpanOffsetEnable)
					{
						QueryPerformanceCounter(out count1);
						pPerformance.g_LensSpanOffset = ((double)(count1 - count2) * 1000) / frequency;
					}
				}

				// Apply Lens Correction.
				if (pLensCorrect.g_CorrectEnable)
				{
					pLensCorrect.ApplyCorrection();
				}

				// Add Stray Compensation.
				count0 = 0;

				if (pPerformance.g_StrayCompEnable)
				{
					QueryPerformanceCounter(out count0);
				}

				if (g_StrayCompOn)
				{
					// Stray compensation depends only on the detector temperature passed in, not
					// on the image content.
					addStrayCompensation(detTempC_);
				}

				if (pPerformance.g_StrayCompEnable)
				{
					QueryPerformanceCounter(out count1);
					pPerformance.g_StrayComp = ((double)(count1 - count0) * 1000) / frequency;
				}

				// Add Background Compensation.
				count0 = 0;

				if (pPerformance.g_BackgroundCompEnable)
				{
					QueryPerformanceCounter(out count0);
				}

				if (g_BackgroundCompOn)
				{
					// Background compensation uses the mean of g_milCalU16 after stray
					// compensation, so swapping the two steps would change the result.
					addBackgroundCompensation();
				}

				if (pPerformance.g_BackgroundCompEnable)
				{
					QueryPerformanceCounter(out count1);
					pPerformance.g_BackgroundComp = ((double)(count1 - count0) * 1000) / frequency;
				}

				// Save Image Snapshot Before Touchup.
				MIL.MbufCopy(g_milCalU16, g_milPreTouchupU16);

				// Perform Touchup.
				switch (g_Core)
				{
					case E_Core.L3320:
						// L3320 image correction needs both the flag for lens_ and the global
						// flag. Its bad pixel replacement happens here, after the compensations.
						if (pCalL3.g_LensImageCorrOn[lens_] && pCalL3.g_ImageCorrectionOn)
						{
							pCalL3.ApplyImageCorrection();
						}
						if (pCalL3.g_BprEnable)
						{
							pCalL3.ApplyBadPixelReplacement();
						}
						break;

					case E_Core.Atom640:
					case E_Core.Atom640_75:
					case E_Core.Atom640_75_Sim:
						// With touchup on and a shutter used for touchup, AddTouchupImage or
						// TouchupOffset_Apply runs, as pAtomSetup.g_ImageForTouchup selects.
						// Otherwise shutterless noise is handled below if shutterless compensation
						// is enabled.
						if (g_TouchupEnable)
						{
							if (pAtomSetup.g_ShutterExists && pAtomSetup.g_ShutterTouchup)
							{
								if (pAtomSetup.g_ImageForTouchup)
								{
									pAtomSetup.AddTouchupImage();
								}
								else
								{
									pAtomSetup.TouchupOffset_Apply();
								}
							}
							else if (pCamOperation.g_ShutterlessCompEnable)
							{
                                touchupShutterless = true;
							}
						}
						break;

                    case E_Core.Pico640:
                    case E_Core.Atto320:
                    case E_Core.Atto640:
                    case E_Core.Atto1280:
						if (g_TouchupEnable && pCamOperation.g_ShutterlessCompEnable)
						{
							touchupShutterless = true;
						}
						break;
				}

				// Calculate Shutterless Noise.
				if (touchupShutterless)
				{
					// Shutterless noise is computed and applied only when pixel or column
					// compensation is enabled; otherwise the flag has no effect.
					if (pCamOperation.g_PixCompEnable || pCamOperation.g_ColCompEnable)
					{
						pCalibration.ShutterlessCompCalc();
						pCalibration.Shutterless_ApplyNoise_Threadlock();
					}
				}
			}
			catch (System.Exception eI_)
			{
				pException.ProcessException(eI_, true);
			}
		}

		/// <summary>
		/// Flips g_milCalU16 in place by the user's horizontal and vertical choices, so it must
		/// follow CalibrateRawImage for the same frame.
		/// </summary>
		public static void FlipImages()
		{
			try
			{
				// Flip Image if Enabled.
				if (pUserPref.g_FlipImage_Horiz)
				{
					MIL.MimFlip(g_milCalU16, g_milCalU16, MIL.M_FLIP_HORIZONTAL, MIL.M_DEFAULT);
				}
				if (pUserPref.g_FlipImage_Vert)
				{
					MIL.MimFlip(g_milCalU16, g_milCalU16, MIL.M_FLIP_VERTICAL, MIL.M_DEFAULT);
				}

				// Save Image Snapshot Before Touchup.
				if (pLitUi.g_TestInProgress)
				{
					// During a test, the pre-touchup snapshot gets the same orientation as the
					// output, in g_milPreTouchFlipU16. Both flips together amount to a 180-degree
					// turn. With no flip it is a plain copy, so the buffer is refreshed on every
					// call.
					if (pUserPref.g_FlipImage_Horiz && pUserPref.g_FlipImage_Vert)
					{
						MIL.MimFlip(g_milPreTouchupU16, g_milPreTouchFlipU16, MIL.M_FLIP_HORIZONTAL, MIL.M_DEFAULT);
						MIL.MimFlip(g_milPreTouchFlipU16, g_milPreTouchFlipU16, MIL.M_FLIP_VERTICAL, MIL.M_DEFAULT);
					}
					else if (pUserPref.g_FlipImage_Horiz)
					{
						MIL.MimFlip(g_milPreTouchupU16, g_milPreTouchFlipU16, MIL.M_FLIP_HORIZONTAL, MIL.M_DEFAULT);
					}
					else if (pUserPref.g_FlipImage_Vert)
					{
						MIL.MimFlip(g_milPreTouchupU16, g_milPreTouchFlipU16, MIL.M_FLIP_VERTICAL, MIL.M_DEFAULT);
					}
					else
					{
						MIL.MbufCopy(g_milPreTouchupU16, g_milPreTouchFlipU16);
					}
				}
			}
			catch (System.Exception eI_)
			{
				pException.ProcessException(eI_, true);
			}
		}

		/// <summary>
		/// Determines the minimum and maximum temperature of the raw data. The data is the average raw data
		/// corrected for NUC, Optical, Radial, and Bad Pixel Replacement. Bad Pixel Replacements are excluded
		/// from min/max determination.
		/// </summary>
		/// <returns>
		/// Raw min and max temperatures written to p_RawImageMin and p_RawImageMax.
		/// </returns>
		private static bool calcRawImageMinMax()
		{
			// Both MIL objects start as M_NULL, so the finally block frees only what was allocated
			// before any failure.
			MIL_ID milBlobContext = MIL.M_NULL;
			MIL_ID milResult = MIL.M_NULL;

			try
			{
				// Create inverse BPR maps for min/max calculation.
				MIL.MimArith(pBpr.g_milUserBprMaskU8, (double)0, p_milBprInverseMaskU8, 32771L);

				// Allocate a statistics context.
				MIL.MimAlloc(uMil.g_milSystem, MIL.M_STATISTICS_CONTEXT, MIL.M_DEFAULT, ref milBlobContext);

				// Enable the calculation of the minima and maxima statistic.
				MIL.MimControl(milBlobContext, MIL.M_STAT_MIN, MIL.M_ENABLE);
				MIL.MimControl(milBlobContext, MIL.M_STAT_MAX, MIL.M_ENABLE);

				// Allocate statistics result buffer.
				MIL.MimAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_STATISTICS_RESULT, ref milResult);

				// Read minima and maxima.
				switch (g_Core)
				{
					// L3320 statistics cover the whole image. The other cores restrict them to the
					// inverse mask region, then delete the region so later operations on the
					// process buffer see the full image again.
					case E_Core.L3320:
						MIL.MimStatCalculate(milBlobContext, uImage.g_milProcessU16, milResult, MIL.M_DEFAULT);
						break;

					case E_Core.Atom640:
					case E_Core.Atom640_75:
					case E_Core.Atom640_75_Sim:
					case E_Core.Pico640:
					case E_Core.Atto320:
					case E_Core.Atto640:
					case E_Core.Atto1280:
						MIL.MbufSetRegion(uImage.g_milProcessU16,
							p_milBprInverseMaskU8,		// Mask source buffer.
							MIL.M_DEFAULT,
							1415L,
							MIL.M_DEFAULT);

						MIL.MimStatCalculate(milBlobContext, uImage.g_milProcessU16, milResult, MIL.M_DEFAULT);

						MIL.MbufSetRegion(uImage.g_milProcessU16,
							MIL.M_NULL, 
							MIL.M_DEFAULT,
							MIL.M_DELETE,
							MIL.M_DEFAULT);
						break;
				}

				// The results are written only on success. After an exception, the earlier min/max
				// stay and false is returned. CalibrateRawImage ignores the return value.
				MIL.MimGetResult(milResult, MIL.M_MIN_VALUE, ref p_RawImageMin);
				MIL.MimGetResult(milResult, MIL.M_MAX_VALUE, ref p_RawImageMax);

				// Normal Exit.
				return true;
			}
			catch (System.Exception eI_)
			{
				pException.ProcessException(eI_, true);
			}
			finally
			{
				if (milResult != MIL.M_NULL)
				{
					MIL.MimFree(milResult);
				}

				if (milBlobContext != MIL.M_NULL)
				{
					MIL.MimFree(milBlobContext);
				}
			}

			// Exception Exit.
			return false;
		}

		/// <summary>
		/// Picks the color scheme for the range box by core; none_ leaves the color alone. The
		/// outcome reflects the last calcRawImageMinMax, which runs only while g_ShowRangeExceeded
		/// is on.
		/// </summary>
		public static void DisplayRangeExceededColor()
		{
			switch (g_Core)
			{
				case E_Core.L3320:
					displayRangeExceededColor_L3();
					break;

				case E_Core.Atom640:
				case E_Core.Atom640_75:
				case E_Core.Atom640_75_Sim:
				case E_Core.Pico640:
				case E_Core.Atto320:
				case E_Core.Atto640:
				case E_Core.Atto1280:
					displayRangeExceededColor_Atom();
					break;
			}
		}
		
		private static void displayRangeExceededColor_L3()
		{
			try
			{
				int sceneModeSwitchTemp = Convert.ToInt32(pCalL3.g_EIModeSwitchTemp[g_Lens]);

				// Colors are shown only while scene transfer cycles are at the normal setting;
				// otherwise the box returns to the window color.
				if (pCalL3.g_CurrentSceneTransferCycles == pCalL3.g_SceneTransferCyclesNorm)
				{
					// A minimum at or below -32768 means the low limit is reached, and a maximum
					// at or above 32767 means the high limit is. Plum marks both, SkyBlue low
					// only, LightCoral high only. Each color is assigned only when it differs from
					// the current one.
					if ((p_RawImageMin <= -32768.0) && (p_RawImageMax >= 32767.0))
					{
						if (uMain.VUi.IcboRange_BackColor != Color.Plum)
						{
							uMain.VUi.IcboRange_BackColor = Color.Plum;
						}
					}
					else if (p_RawImageMin <= -32768.0)
					{
						if (uMain.VUi.IcboRange_BackColor != Color.SkyBlue)
						{
							uMain.VUi.IcboRange_BackColor = Color.SkyBlue;
						}
					}
					else if (p_RawImageMax >= 32767.0)
					{
						if (uMain.VUi.IcboRange_BackColor != Color.LightCoral)
						{
							uMain.VUi.IcboRange_BackColor = Color.LightCoral;
						}
					}
					else
					{
						if (uMain.VUi.IcboRange_BackColor != SystemColors.Window)
						{
							uMain.VUi.IcboRange_BackColor = SystemColors.Window;
						}
					}
				}
				else
				{
					if (uMain.VUi.IcboRange_BackColor != SystemColors.Window)
					{
						uMain.VUi.IcboRange_BackColor = SystemColors.Window;
					}
				}
			}
			catch (System.Exception eI_)
			{
				pException.ProcessException(eI_, true);
			}
		}

        private static void displayRangeExceededColor_Atom()
        {
            try
            {
				// Same scheme with limits 0 and 16383. For example, min 120 with max 16383 turns
				// the box LightCoral.
				if ((p_RawImageMin <= 0.0) && (p_RawImageMax >= 16383.0))
				{
                    if (uMain.VUi.IcboRange_BackColor != Color.Plum)
					{
                        uMain.VUi.IcboRange_BackColor = Color.Plum;
					}
				}
				else if (p_RawImageMin <= 0.0)
				{
                    if (uMain.VUi.IcboRange_BackColor != Color.SkyBlue)
					{
                        uMain.VUi.IcboRange_BackColor = Color.SkyBlue;
					}
				}
				else if (p_RawImageMax >= 16383.0)
				{
                    if (uMain.VUi.IcboRange_BackColor != Color.LightCoral)
					{
                        uMain.VUi.IcboRange_BackColor = Color.LightCoral;
					}
				}
				else
				{
                    if (uMain.VUi.IcboRange_BackColor != SystemColors.Window)
					{
                        uMain.VUi.IcboRange_BackColor = SystemColors.Window;
					}
				}
            }
			catch (System.Exception eI_)
			{
				pException.ProcessException(eI_, true);
			}
        }

		private static void applyLensSpanAndOffset(int lensInstalled_)
		{
			// Computes out = (in - g_16Bit0) * span + offset * g_16BitResolution + g_16Bit0 in a
			// 32-bit float buffer, so values below g_16Bit0 can go negative; the final write into
			// 16-bit g_milCalU16 saturates. With g_16Bit0 10000, resolution 100, span 1.02 and
			// offset 0.5, a pixel of 12500 becomes 2500, then 2550, then 2600 and finally 12600.
			MIL_ID milTempU16 = MIL.M_NULL;

			try
			{
				// Allocate memory buffer.
				// MUST BE SAME SIZE AS g_milCalU16.
				MIL.MbufAlloc2d(uMil.g_milSystem, g_ImageSizeX, g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref milTempU16);

				// Get span for installed lens.
				double span = g_LensSpan[lensInstalled_];

				// Get offset for installed lens in terms of A/D resolution.
				// This results in an offset in degrees C.
				double offset = g_LensOffset[lensInstalled_] * g_16BitResolution;

				// Save g_milCalU16 to milTempU16.
				MIL.MbufCopy(g_milCalU16, milTempU16);

				// Subtract g_16Bit0 milTempU16.
				MIL.MimArith(milTempU16, g_16Bit0, milTempU16, MIL.M_SUB_CONST + MIL.M_SATURATION);

				// Multiply milTempU16 by lens span.
				MIL.MimArith(milTempU16, span, milTempU16, MIL.M_MULT_CONST + MIL.M_SATURATION);

				// Add lens offset to milTempU16.
				MIL.MimArith(milTempU16, offset, milTempU16, MIL.M_ADD_CONST + MIL.M_SATURATION);

				// Add g_16Bit0 to milTempU16.
				MIL.MimArith(milTempU16, g_16Bit0, g_milCalU16, MIL.M_ADD_CONST + MIL.M_SATURATION);

				// The temporary buffer is freed in finally on both the normal and the exception
				// exit.
				return;
			}
			catch (System.Exception eI_)
			{
				pException.ProcessException(eI_, true);
			}
			finally
			{
				if (milTempU16 != MIL.M_NULL)
				{
					MIL.MbufFree(milTempU16);
				}
			}
		}

		private static void addStrayCompensation(double detTempC_)
		{
			MIL_ID milTemp = MIL.M_NULL;
			// Compensation is gain * ((detTempC_ - 3) - offset) degrees C, turned into counts and
			// added to every pixel with saturation. With gain -0.025, offset 22.5 and detTempC_
			// 33.5: 30.5 - 22.5 = 8, times -0.025 is -0.2 C, times 100 is -20 counts.
			// Convert.ToInt32 rounds to the nearest integer, halves to even.
			int milGain = 0;

			try
			{
				// g_StrayComp.Gain is slope (m) in linear equation y = m*(det_temp_C - g_StrayComp.Offset).
				// Tests show slope to be -0.025, but was way off because of belief that
				// measured image temperature was proportional to detector temperature instead of camera
				// remote temperature. The camera is cooler. Data suggests that z temp
				// should be subtracted from -3 degree offsets.

				// Allocate temporary buffer.
				MIL.MbufAlloc2d(uMil.g_milSystem, g_ImageSizeX, g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref milTemp);

				// Calculate the Stray Compensation in degrees C.
				g_StrayCompC = g_StrayCompGain * ((detTempC_ - 3.0) - g_StrayCompOffset);

				// Convert Stray Compensation to 16-bit resolution.
				milGain = Convert.ToInt32(g_StrayCompC * g_16BitResolution);

                // Save g_milCalSrcU16 to milTemp.
                MIL.MbufCopy(g_milCalU16, milTemp);

				// Add Stray Compensation to milTemp and save in g_milCalDstU16.
				MIL.MimArith(milTemp, milGain, g_milCalU16, MIL.M_ADD_CONST + MIL.M_SATURATION);

				return;
			}
			catch (System.Exception eI_)
			{
				pException.ProcessException(eI_, true);
			}
			finally
			{
				if (milTemp != MIL.M_NULL)
				{
					MIL.MbufFree(milTemp);
				}
			}
		}

		private static void addBackgroundCompensation()
		{
			MIL_ID milTemp = MIL.M_NULL;
			MIL_ID milStatContext = MIL.M_NULL;
			MIL_ID milStatResult = MIL.M_NULL;
			double mean = 0.0;
			double meanC = 0.0;

			try
			{
                // Compensation is gain * (meanC - offset) degrees C, where meanC is the image mean
                // converted from counts. With g_16Bit0 10000, resolution 100 and a mean of 13250,
                // meanC is 32.5; minus 22.5 gives 10, and times -0.07 gives -0.7 C. About -70
                // counts are then added to every pixel with saturation.
                int gain;

				// g_BackgroundComp.Gain is slope (m) in linear equation y = m*(mean - g_BackgroundComp.Offset).
				// Tests show slope to be -0.07, but this gives only one data point.

				// Determine mean raw value of the image.
				// Allocate temporary buffer.
				MIL.MbufAlloc2d(uMil.g_milSystem, g_ImageSizeX, g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref milTemp);

				// Create statistics context.
				MIL.MimAlloc(uMil.g_milSystem, MIL.M_STATISTICS_CONTEXT, MIL.M_DEFAULT, ref milStatContext);

				// Enable the calculation of the mean statistic.
				MIL.MimControl(milStatContext, MIL.M_STAT_MEAN, MIL.M_ENABLE);

				// Allocate statistics result buffer.
				MIL.MimAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_STATISTICS_RESULT, ref milStatResult);

				// Calculate statistics.
				MIL.MimStatCalculate(milStatContext, g_milCalU16, milStatResult, MIL.M_DEFAULT);

				// Get mean value.
				MIL.MimGetResult(milStatResult, MIL.M_MEAN, ref mean);

				// Convert mean value to degrees C.
				meanC = (mean - g_16Bit0) / g_16BitResolution;

				// Calculate Background Compensation in degrees C.
				g_BackgroundCompC = g_BackgroundCompGain * (meanC - g_BackgroundCompOffset);

				// Converte Background Compensation to 16-Bit resolution.
				gain = Convert.ToInt32(g_BackgroundCompC * g_16BitResolution);

                // Save g_milCalSrcU16 to milTemp.
                MIL.MbufCopy(g_milCalU16, milTemp);

				// Add Background Compensation to milTemp and save in g_milCalDstU16.
				MIL.MimArith(milTemp, gain, g_milCalU16, MIL.M_ADD_CONST + MIL.M_SATURATION);

				return;
			}
			catch (System.Exception eI_)
			{
				pException.ProcessException(eI_, true);
			}
			finally
			{
				if (milTemp != MIL.M_NULL)
				{
					MIL.MbufFree(milTemp);
				}

				if (milStatResult != MIL.M_NULL)
				{
					MIL.MimFree(milStatResult);
				}

				if (milStatContext != MIL.M_NULL)
				{
					MIL.MimFree(milStatContext);
				}
			}
		}

		/********************************* Set INI ***********************************/

		/// <summary>
		/// Set Ini_Lens_ and Ini_Range_ based on serial number and previous settings.
		/// </summary>
		public static void SetIni_UCal(bool forceLensChange_)
		{
			// Reapplies the current settings. A lens change or forceLensChange_ already makes
			// SetIni_Lens call SetIni_Range(g_Range, true), so this last call, with an unchanged
			// range and false, only reselects the UI item.
			SetIni_TouchupEnable(g_TouchupEnable);
			SetIni_Lens(g_Lens, forceLensChange_);
			SetIni_Range(g_Range, false);
		}

		/// <summary>
		/// Sets the flag and mirrors it on the main UI button, image 1 for on and 0 for off, and on
		/// the calibration form when that form is loaded.
		/// </summary>
		public static void SetIni_TouchupEnable(bool enable_)
		{
			try
			{
				g_TouchupEnable = enable_;

				uMain.VUi.IbtnTouchupEnable_Checked = enable_;
				if (enable_) {uMain.VUi.IbtnTouchupEnable_Image(1);}
				else {uMain.VUi.IbtnTouchupEnable_Image(0);}

				if (pCalibration.g_FLoaded) {pCalibration.g_Form.IchkTouchupEnable_Checked = enable_;}
			}
			catch (System.Exception eI_)
			{
				pException.ProcessException(eI_, true);
			}
		}

		/// <summary>
		/// Applies a lens choice, refusing it while the project is locked. Only a real change or
		/// forceLensChange_ clamps the range, rebuilds the range list, forces SetIni_Range and
		/// updates the pixel size from g_LensResolution.
		/// </summary>
		public static void SetIni_Lens(int lens_, bool forceLensChange_)
		{
			int lensPrevious = 0;

			try
			{
				// Lock the Selection if True.
				if (pTmcUi.g_FLoaded && pTmcUi.g_Form.Ip_ProjectExists && pTmcUi.g_ProjectLocked && (lens_ != g_Lens))
				{
					// Restoring the combo box index undoes the user's selection while g_Lens stays
					// unchanged.
					pTmcUi.LockedMessage();
					uMain.VUi.IcboLens_SelectedIndex = g_Lens;
					return;
				}

				// Save Previous Lens To Allow Lens Change Evaluation Against Selected Lens.
				lensPrevious = g_Lens;
				// g_Lens changes before the range check, so g_NumRanges is read for the new lens.
				g_Lens = lens_;

				// Change Lens Selection on Main UI.
				uMain.VUi.IcboLens_SelectedIndex = g_Lens;

				if ((lens_ != lensPrevious) || forceLensChange_)
				{
					// If New Lens has Fewer Ranges than Old Lens Then Switch to Its Last Range.
					if (g_Range > (g_NumRanges[g_Lens] - 1))
					{
						// Example: range 3 is selected and the new lens has 2 ranges, so g_Range
						// becomes 1.
						g_Range = g_NumRanges[g_Lens] - 1;
					}

					// Create a New ComboBox Item List of Ranges for Main UI.
					uMain.VUi.CreateRangeNames(true);

					// Set Range
					SetIni_Range(g_Range, true);

                    // Save Pixel Size for Calculations
                    pMeasure.SetIni_PixelSize(g_LensResolution[g_Lens]);
                }

			}
			catch (System.Exception eI_)
			{
				pException.ProcessException(eI_, true);
			}
		}

		/// <summary>
		/// Applies a range choice with the same lock check as SetIni_Lens. A real change or
		/// forceRangeChange_ reprograms the camera core when communication is on. For any system it
		/// then recomputes lens calibration, lens coefficients and uniformity for the new lens and
		/// range.
		/// </summary>
		public static void SetIni_Range(int newRange_, bool forceRangeChange_)
		{
			int rangePrevious = 0;

			try
			{
				// Lock the Selection if True.
				if (pTmcUi.g_FLoaded && pTmcUi.g_Form.Ip_ProjectExists && pTmcUi.g_ProjectLocked && (newRange_ != g_Range))
				{
					pTmcUi.LockedMessage();
					uMain.VUi.IcboRange_SelectedIndex = g_Range;
					return;
				}

				// Save Previous Range To Allow Calibration Initialization if New Lens, Exposure, and Gain.
				rangePrevious = g_Range;
				g_Range = newRange_;

				// Change Range Selection on Main UI.
				uMain.VUi.IcboRange_SelectedIndex = g_Range;

				// If a New Range or New Lens..
				if ((newRange_ != rangePrevious) || forceRangeChange_)
				{
					// If the Camera is Communicating, Set New Exposure, Gain, and Frame Rate.
					if (uCom.g_ComOn)
					{
						// Without communication the core is not reprogrammed, but the lens
						// calibration work below still runs.
						switch (g_Core)
						{
							case E_Core.L3320:
								// The L3320 lookup table is rebuilt even when SetCalRange reports
								// failure. Touchup, the shutter timer and the skip window follow
								// only on success.
								bool rangeSet = pCalL3.SetCalRange(g_Range);
								pCalL3.CreateCalLookupTable();
								if (rangeSet)
								{
									if (uImage.g_Capturing && g_TouchupEnable && (!pChangeLens.g_FLoaded)) {pCalL3.AperformTouchupCommand();}
									pCalL3.g_tmrShutter.Enabled = true;

									// Skip an Image Aquisition so Initial Gain and Exposure Settings
									// Don't Modify Temperature Calculations.
									uMatrox.g_SkipImage = true;
									// g_SkipImage stays true across the 2000 ms delay, so frames
									// acquired while the new gain and exposure settle are flagged.
									uUtility.DelayMs(2000);
									uMatrox.g_SkipImage = false;
								}
								break;

							case E_Core.Atom640:
							case E_Core.Atom640_75:
							case E_Core.Atom640_75_Sim:
								// SET CAMERA CORE PARAMETERS
								pAtomSetup.RequestProcess(pAtomSetup.E_Process.setCalRange);

								// NUC AND ONE-POINT
								pCalibration.InterpolateNuc_Task(g_Lens, g_Range, g_DetTempAvgC);
								// NUC is interpolated at the current detector average before the
								// lookup for the new lens and range is created.
								pCalibration.CreateLookup_Task(g_Lens, g_Range);

								if (pAtomSetup.g_ShutterExists && pAtomSetup.g_ShutterTouchup)
								{
									if (g_TouchupEnable && !g_RawDataDisplayOn && uImage.g_Capturing)
									{
										// The touchup queue buffers are freed before the new
										// request. The repeat timer then triggers one more touchup
										// request, one interval later, through its Tick handler.
										pAtomSetup.FreeMILBuffersTouchupQueue();
										pAtomSetup.RequestProcess(pAtomSetup.E_Process.touchup);
										p_tmrTouchupRepeat.Enabled = true;
									}
								}
								else if (pCamOperation.g_ShutterlessCompEnable)
								{
									pCalibration.g_ShutterlessReset = true;
								}
								break;

							case E_Core.Pico640:
							case E_Core.Atto320:
							case E_Core.Atto640:
							case E_Core.Atto1280:
								// SET CAMERA CORE PARAMETERS
								if (pCamSetup.SetCalParams() == pCamSetup.E_Error.frameRate_)
								{
									// When SetCalParams reports a frame rate error while
									// capturing, capture is reset through uImage.Set_Capturing
									// with the current capture type.
									if (uImage.g_Capturing)
									{
										uImage.Set_Capturing(uImage.g_CaptureType, false, true, true);
									}
								}

								// NUC AND ONE-POINT
								pCalibration.InterpolateNuc_Task(g_Lens, g_Range, g_DetTempAvgC);
								pCalibration.CreateLookup_Task(g_Lens, g_Range);
								if (pCamOperation.g_ShutterlessCompEnable)
								{
									pCalibration.g_ShutterlessReset = true;
								}
								break;

							default:
								break;
						}
					}

					// For All Systems Even Non-Communicating.
					// Set Lens and Range Dependent Variables.
					pLensCal.SetIni_vLensCal();
					pLensCoef.SetIni_vLensCoef();

					if (pLensCoef.g_FLoaded) {pLensCoef.g_Form.CopyArrayToGrid();}
					if (pLensCal.g_LensCalEnable[g_Lens, g_Range])
					{
						// Optical error needs both the low and the high reference image set. The
						// radial curve is computed before the correction that uses it.
						if (pLensCal.g_OpticalEnable[g_Lens, g_Range] && pLensCal.g_ImageLowSet[g_Lens, g_Range] && pLensCal.g_ImageHiSet[g_Lens, g_Range])
						{
							pLensCal.CalcOpticalError();
						}

						if (pLensCal.g_RadialEnable[g_Lens, g_Range])
						{
							pLensCal.CalcRadialCurve();
							pLensCal.CalcRadialCorrection();
						}

						if (pLensCal.g_CalCurveEnable[g_Lens, g_Range])
						{
							pLensCoef.CalcCurveCoefficients();
							// The lens calibration lookup is created only when coefficients were
							// actually computed for this lens and range.
							if (pLensCoef.g_CoefficientsCalculated[g_Lens, g_Range])
							{
								// Calibration temperatures found in pLensCoef.g_CalDetectorTemp[] will be overwritten.
								pLensCal.CreateLookup_Task();
							}
						}
					}

					// These run after the recalculations above, and uniformity coefficients are
					// rebuilt last.
					pLensCal.Set_vLensCal();
					pLensCoef.Set_vLensCoef();
					pUniformity.SetIni_vUniformity();
					pUniformity.CreateErrorCoeffs();
				}

			}
			catch (System.Exception eI_)
			{
				pException.ProcessException(eI_, true);
			}
		}

		/// <summary>
		/// Load the Fixed_Cal INI file. If file doesn't exist the method
		/// creates a new file and loads the new file.
		/// </summary>
		public static bool LoadINIFixed_Cal(string filename_)
		{
			// Every key is read into one 50-character buffer, and count, the number of characters
			// returned, goes with it to uINI.FormatReturnedString. Each Check helper receives a
			// range and a default for its key.
			StringBuilder resultString = null;
			int count = 0;

			try
			{
				// Initialize Local Variables.
				resultString	= new StringBuilder(50);

				// [Fixed_Cal]

				count = Convert.ToInt32(GetPrivateProfileString("Fixed_Cal", "Static", "", resultString, 50, filename_));
                // Any Int32 is accepted for Static, with 0 as the default.
                g_BypassLicenseRead = uUtility.CheckInt32Range(uINI.FormatReturnedString(resultString, count), "", Int32.MinValue, Int32.MaxValue, 0, false, false);

				count = Convert.ToInt32(GetPrivateProfileString("Fixed_Cal", "CamSerNum", "", resultString, 50, filename_));
				g_IniCamSerNum	= uUtility.CheckString(resultString.ToString(), "Camera Serial Number",
					uUtility.E_StringType.letNumUnderDashSpace, CAM_SER_NUM_LENGTH_MIN, CAM_SER_NUM_LENGTH_MAX, CAM_SER_NUM_DEFAULT, true);

				count = Convert.ToInt32(GetPrivateProfileString("Fixed_Cal", "Core", "", resultString, 50, filename_));
				// Core is checked against the numeric span L3320..Atto1280 with none_ as default.
				// The switch below then sets frame rate and image size: for example, Core=7 gives
				// Atto1280 at 1280x960 and 60, and Core=2 gives 640x480 at 8.
				g_Core = (E_Core)uUtility.CheckInt32Range(uINI.FormatReturnedString(resultString, count), "Core Model",
					Convert.ToInt32(E_Core.L3320), Convert.ToInt32(E_Core.Atto1280), Convert.ToInt32(E_Core.none_), true, false);

				switch (g_Core)
				{
					case E_Core.none_:
						g_FrameRate = 60;
						g_ImageSizeX = 640;
						g_ImageSizeY = 480;
						break;

					case E_Core.L3320:
						// Only L3320 calls pCalL3.InstantiateNiVisa during loading.
						pCalL3.InstantiateNiVisa();
						g_FrameRate = 30;
						g_ImageSizeX = 320;
						g_ImageSizeY = 240;
						break;

					case E_Core.Atom640:
					case E_Core.Atom640_75:
					case E_Core.Atom640_75_Sim:
						if (g_Core == E_Core.Atom640) {g_FrameRate = 60;}
						else if ((g_Core == E_Core.Atom640_75) || (g_Core == E_Core.Atom640_75_Sim)) {g_FrameRate = 8;}
						g_ImageSizeX = 640;
						g_ImageSizeY = 480;
						break;

					case E_Core.Pico640:
						g_FrameRate = 60;
						g_ImageSizeX = 640;
						g_ImageSizeY = 480;
						break;

					case E_Core.Atto320:
						g_FrameRate = 60;
						g_ImageSizeX = 320;
						g_ImageSizeY = 240;
						break;

					case E_Core.Atto640:
						g_FrameRate = 60;
						g_ImageSizeX = 640;
						g_ImageSizeY = 480;
						break;

					case E_Core.Atto1280:
						g_FrameRate = 60;
						g_ImageSizeX = 1280;
						g_ImageSizeY = 960;
						break;
				}

				// 16Bit0 and 16BitResolution define the count scale used by every conversion in
				// this class. Resolution is held to 10..1000, so it is not zero once loaded.
				count = Convert.ToInt32(GetPrivateProfileString("Fixed_Cal", "16Bit0", "", resultString, 50, filename_));
				g_16Bit0 = uUtility.CheckInt32Range(uINI.FormatReturnedString(resultString, count), "16 Bit 0",
					0, 65535, _16_BIT_0_DEFAULT, true, true);

				count = Convert.ToInt32(GetPrivateProfileString("Fixed_Cal", "16BitResolution", "", resultString, 50, filename_));
				g_16BitResolution = uUtility.CheckInt32Range(uINI.FormatReturnedString(resultString, count), "16 Bit Resolution",
					_16_BIT_RESOLUTION_MIN, _16_BIT_RESOLUTION_MAX, _16_BIT_RESOLUTION_DEFAULT, true, true);

				// The minimum and maximum must be read before CameraRangeMax/Min and before
				// LoadINIFixed_Lenses, because both use them as bounds and defaults.
				count = Convert.ToInt32(GetPrivateProfileString("Fixed_Cal", "16BitMaxTempC", "", resultString, 50, filename_));
				g_16BitMaxTempC = uUtility.CheckInt32Range(uINI.FormatReturnedString(resultString, count), "16 Bit Max Temp C",
					_16_BIT_TEMP_C_MIN, _16_BIT_TEMP_C_MAX, _16_BIT_MAX_TEMP_C_DEFAULT, true, true);

				count = Convert.ToInt32(GetPrivateProfileString("Fixed_Cal", "16BitMinTempC", "", resultString, 50, filename_));
				g_16BitMinTempC = uUtility.CheckInt32Range(uINI.FormatReturnedString(resultString, count), "16 Bit Min Temp C",
					_16_BIT_TEMP_C_MIN, _16_BIT_TEMP_C_MAX, _16_BIT_MIN_TEMP_C_DEFAULT, true, true);

				count = Convert.ToInt32(GetPrivateProfileString("Fixed_Cal", "CameraRangeMax", "", resultString, 50, filename_));
				// Camera range max defaults to the 16-bit maximum and camera range min to the
				// 16-bit minimum.
				g_CameraRangeMaxC = uUtility.CheckInt32Range(uINI.FormatReturnedString(resultString, count), "Camera Range Max",
					g_16BitMinTempC, g_16BitMaxTempC, g_16BitMaxTempC, true, false);

				count = Convert.ToInt32(GetPrivateProfileString("Fixed_Cal", "CameraRangeMin", "", resultString, 50, filename_));
				g_CameraRangeMinC = uUtility.CheckInt32Range(uINI.FormatReturnedString(resultString, count), "Camera Range Min",
					g_16BitMinTempC, g_16BitMaxTempC, g_16BitMinTempC, true, false);

				count = Convert.ToInt32(GetPrivateProfileString("Fixed_Cal", "DetTempMin", "", resultString, 50, filename_));
				g_DetTempMinC = uUtility.CheckInt32Range(uINI.FormatReturnedString(resultString, count), "Detector Temperature Min",
					DET_TEMP_MIN, DET_TEMP_MAX, DET_TEMP_MIN_DEFAULT, true, false);

				count = Convert.ToInt32(GetPrivateProfileString("Fixed_Cal", "DetTempMax", "", resultString, 50, filename_));
				g_DetTempMaxC = uUtility.CheckInt32Range(uINI.FormatReturnedString(resultString, count), "Detector Temperature Max",
					DET_TEMP_MIN, DET_TEMP_MAX, DET_TEMP_MAX_DEFAULT, true, false);

				count = Convert.ToInt32(GetPrivateProfileString("Fixed_Cal", "LensSpanOffset", "", resultString, 50, filename_));
				// The compensation flags default to off. The gains and offsets below are read
				// whether or not the flags are on.
				g_LensSpanOffsetEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(resultString, count), "Lens Span and Offset Compensation",
					false, true, false);

				count = Convert.ToInt32(GetPrivateProfileString("Fixed_Cal", "StrayCompensation", "", resultString, 50, filename_));
				g_StrayCompOn = uUtility.CheckBoolean(uINI.FormatReturnedString(resultString, count), "Stray Compensation",
					false, true, false);

				count = Convert.ToInt32(GetPrivateProfileString("Fixed_Cal", "BackgroundCompensation", "", resultString, 50, filename_));
				g_BackgroundCompOn = uUtility.CheckBoolean(uINI.FormatReturnedString(resultString, count), "Background Compensation",
					false, true, false);

				count = Convert.ToInt32(GetPrivateProfileString("Fixed_Cal", "StrayGain", "", resultString, 50, filename_));
				g_StrayCompGain = uUtility.CheckDouble(uINI.FormatReturnedString(resultString, count), "Stray Gain",
					STRAY_GAIN_MIN, STRAY_GAIN_MAX, STRAY_GAIN_DEFAULT, true, false);

				count = Convert.ToInt32(GetPrivateProfileString("Fixed_Cal", "StrayOffset", "", resultString, 50, filename_));
				g_StrayCompOffset = uUtility.CheckDouble(uINI.FormatReturnedString(resultString, count), "Stray Offset",
					STRAY_OFFSET_MIN, STRAY_OFFSET_MAX, STRAY_OFFSET_DEFAULT, true, false);

				count = Convert.ToInt32(GetPrivateProfileString("Fixed_Cal", "BackgroundGain", "", resultString, 50, filename_));
				g_BackgroundCompGain = uUtility.CheckDouble(uINI.FormatReturnedString(resultString, count), "Background Gain",
					BACKGROUND_GAIN_MIN, BACKGROUND_GAIN_MAX, BACKGROUND_GAIN_DEFAULT, true, false);

				count = Convert.ToInt32(GetPrivateProfileString("Fixed_Cal", "BackgroundOffset", "", resultString, 50, filename_));
				g_BackgroundCompOffset = uUtility.CheckDouble(uINI.FormatReturnedString(resultString, count), "Background Offset",
					BACKGROUND_OFFSET_MIN, BACKGROUND_OFFSET_MAX, BACKGROUND_OFFSET_DEFAULT, true, false);

				// Normal Exit.
				return true;
			}
			catch (System.Exception eI_)
			{
				pException.ProcessException(eI_, true);
				return false;
			}
		}

		/// <summary>
		/// Reads the lens table: the lens count, then for each lens its name, its range count and
		/// per-range NUC resolution and temperature limits, then its resolution, sensitivity,
		/// offset and span. It needs g_16BitMinTempC and g_16BitMaxTempC from LoadINIFixed_Cal.
		/// </summary>
		public static bool LoadINIFixed_Lenses(string filename_)
		{
			StringBuilder resultString = null;
			int index = 0;
			int count = 0;
			int rangeNum = 0;

			try
			{
				// Initialize Local Variables.
				resultString	= new StringBuilder(50);

				// [Fixed_Lenses]

				count = Convert.ToInt32(GetPrivateProfileString("Fixed_Lenses", "NumberOfLenses", "", resultString, 50, filename_));
				// The count is held to 1..MAX_LENSES, so the per-lens arrays are not indexed past
				// their end.
				g_NumLenses = uUtility.CheckInt32Range(uINI.FormatReturnedString(resultString, count), "Number of Lenses",
					1, MAX_LENSES, 1, true, false);

				for (index = 0; index < g_NumLenses; index++)
				{
					count = Convert.ToInt32(GetPrivateProfileString("Fixed_Lenses", "NameLens" + index.ToString(), "", resultString, 50, filename_));
					// Lens names also allow periods, need 1 to CAM_SER_NUM_LENGTH_MAX characters
					// and default to Lens plus the index, e.g. Lens0.
					g_LensName[index] = uUtility.CheckString(resultString.ToString(), "Lens Name" + index.ToString(),
						uUtility.E_StringType.letNumUnderDashSpacePeriod,
						1, CAM_SER_NUM_LENGTH_MAX, "Lens" + index.ToString(), false);

					count = Convert.ToInt32(GetPrivateProfileString("Fixed_Lenses", "NumRangesLens" + index.ToString(), "", resultString, 50, filename_));
					g_NumRanges[index] = uUtility.CheckInt32Range(uINI.FormatReturnedString(resultString, count), "Number of Measurement Ranges " +
						" Lens " + index.ToString(), 1, MAX_NUM_RANGES, 1, true, false);

					// Keys combine the lens and range indices, e.g. MinTempLens1Range0 for lens 1,
					// range 0.
					for (rangeNum = 0; rangeNum < g_NumRanges[index]; rangeNum++)
					{
						count = Convert.ToInt32(GetPrivateProfileString("Fixed_Lenses", "16BitResNucLens" + index.ToString() + "Range" + rangeNum.ToString(),
							"", resultString, 50, filename_));
						g_16BitResNuc[index, rangeNum] = uUtility.CheckInt32Range(uINI.FormatReturnedString(resultString, count), "Lens" + index.ToString() + 
							" Range" + rangeNum.ToString() + " 16 Bit NUC Resolution",
							_16_BIT_RESOLUTION_MIN, _16_BIT_RESOLUTION_MAX, _16_BIT_RESOLUTION_DEFAULT, true, true);

						count = Convert.ToInt32(GetPrivateProfileString("Fixed_Lenses", "MinTempLens" + index.ToString() + "Range" + rangeNum.ToString(),
							"", resultString, 50, filename_));
						// Per-range minimum and maximum temperatures must lie inside the 16-bit
						// temperature limits and default to those limits.
						g_MinTempC[index, rangeNum] = uUtility.CheckInt32Range(uINI.FormatReturnedString(resultString, count), "Lens" + index.ToString() + 
							" Range" + rangeNum.ToString() + " Min Temperature",
							g_16BitMinTempC, g_16BitMaxTempC, g_16BitMinTempC, true, true);

						count = Convert.ToInt32(GetPrivateProfileString("Fixed_Lenses", "MaxTempLens" + index.ToString() + "Range" + rangeNum.ToString(),
							"", resultString, 50, filename_));
						g_MaxTempC[index, rangeNum] = uUtility.CheckInt32Range(uINI.FormatReturnedString(resultString, count), "Lens" + index.ToString() + 
							" Range" + rangeNum.ToString() + " Max Temperature",
							g_16BitMinTempC, g_16BitMaxTempC, g_16BitMaxTempC, true, true);
					}

					count = Convert.ToInt32(GetPrivateProfileString("Fixed_Lenses", "ResolutionLens" + index.ToString(), "", resultString, 50, filename_));
					// Resolution accepts any double, with default 0.0. SetIni_Lens later passes it
					// on as the measurement pixel size.
					g_LensResolution[index] = uUtility.CheckDouble(uINI.FormatReturnedString(resultString, count), "Lens " + index.ToString() + " Resolution",
						double.MinValue, double.MaxValue, 0.0, true, true);

					count = Convert.ToInt32(GetPrivateProfileString("Fixed_Lenses", "SensitivityLens" + index.ToString(), "", resultString, 50, filename_));
					g_LensSensitivity[index] = uUtility.CheckDouble(uINI.FormatReturnedString(resultString, count), "Lens " + index.ToString() + " Sensitivity",
						(double)0.0, (double)1.0, (double)0.0, true, true);

					count = Convert.ToInt32(GetPrivateProfileString("Fixed_Lenses", "OffsetLens" + index.ToString(), "", resultString, 50, filename_));
					// Offset is in degrees C (-100..100, default 0) and span is a multiplier
					// (0..10, default 1). A lens left at both defaults is skipped by the
					// span/offset step in CalibrateRawImage.
					g_LensOffset[index] = uUtility.CheckDouble(uINI.FormatReturnedString(resultString, count), "Lens " + index.ToString() + " Offset",
						(double)-100.0, (double)100.0, (double)0.0, true, true);

					count = Convert.ToInt32(GetPrivateProfileString("Fixed_Lenses", "SpanLens" + index.ToString(), "", resultString, 50, filename_));
					g_LensSpan[index] = uUtility.CheckDouble(uINI.FormatReturnedString(resultString, count), "Lens " + index.ToString() + " Span",
						(double)0.0, (double)10.0, (double)1.0, true, true);
				}

				// Normal Return.
				return true;
			}
			catch (System.Exception eI_)
			{
				pException.ProcessException(eI_, true);
				return false;
			}
		}

		/********************************* Save INI ***********************************/

		public static void SaveINI_CameraSettings(string filename_)
		{
			// Writes the current lens, range and touchup flag to [CameraSettings]. bool.ToString
			// writes True or False.
			try
			{
				WritePrivateProfileString("CameraSettings", "Lens", g_Lens.ToString(), filename_);
				WritePrivateProfileString("CameraSettings", "Range", g_Range.ToString(), filename_);
				WritePrivateProfileString("CameraSettings", "TouchupEnable", g_TouchupEnable.ToString(), filename_);
			}
			catch (System.Exception eI_)
			{
				pException.ProcessException(eI_, true);
			}
		}

		/********************************* Load INI ***********************************/
		public static void LoadINI_CameraSettings(string filename_)
		{
			// Must run after LoadINIFixed_Lenses, because the lens is clamped against g_NumLenses
			// and the range against that lens's g_NumRanges.
			StringBuilder resultString = null;
			int count = 0;

			try
			{
				// Initialize Local Variables.
				resultString	= new StringBuilder(50);

				// [CameraSettings]

				count = Convert.ToInt32(GetPrivateProfileString("CameraSettings", "Lens", "", resultString, 50, filename_));
				g_Lens = uUtility.CheckInt32Range(uINI.FormatReturnedString(resultString, count), "Camera Lens",
					0, MAX_LENSES - 1, LENS_DEFAULT, true, true);
				// Example: Lens=4 with only 3 lenses loaded resets the lens to 0, and the range is
				// then checked against lens 0.
				if (g_Lens >= g_NumLenses) {g_Lens = 0;}

				count = Convert.ToInt32(GetPrivateProfileString("CameraSettings", "Range", "", resultString, 50, filename_));
				g_Range = uUtility.CheckInt32Range(uINI.FormatReturnedString(resultString, count), "Calibration Range",
					0, MAX_NUM_RANGES - 1, RANGE_DEFAULT, true, true);
				if (g_Range >= g_NumRanges[g_Lens]) {g_Range = 0;}

				count = Convert.ToInt32(GetPrivateProfileString("CameraSettings", "TouchupEnable", "", resultString, 50, filename_));
				// Touchup passes TOUCHUP_ENABLE_DEFAULT, true, as its default.
				g_TouchupEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(resultString, count), "Camera Touchup Calibration: Enable",
					TOUCHUP_ENABLE_DEFAULT, true, true);
			}
			catch (System.Exception eI_)
			{
				pException.ProcessException(eI_, true);
			}
		}

		#endregion

        #region Class E_Core

        public enum E_Core
        {
            /// <summary>
            /// none_ is -1, so it lies outside the span LoadINIFixed_Cal accepts and marks an
            /// unconfigured core. LoadINIFixed_Cal gives it 640x480 at 60, and the per-frame
            /// switches have no case for it.
            /// </summary>
            none_ = -1,
            L3320 = 0,
            Atom640 = 1,
            Atom640_75 = 2,
            Atom640_75_Sim = 3,
            Pico640 = 4,
            Atto320 = 5,
            Atto640 = 6,
            Atto1280 = 7,
            // Cores that callers name but LoadINIFixed_Cal never selects (it accepts only
            // L3320..Atto1280), so their branches do not run.
            ixromex, atom25, atom50, nucleus, quark, neutrino, neon, mPhase, mTau2,
            AlphaPlus, Compressor, Cooler, Arcadia, Cobalt, Ronin, Generic, Frio,
            BLACKFLY_0_3MP, BLACKFLY_1_3MP, BLACKFLY_1_2MP, BLACKFLY_2_5MP, BLACKFLY_2_5MP_H,
            BLACKFLY_5_0MP, GENICAM_CAM, FLIR_TAU, _32080_13750, _32080_13700, _32040_13295,
            _32040_13290, type_2d_8p2
        }

        #endregion
    }
}
