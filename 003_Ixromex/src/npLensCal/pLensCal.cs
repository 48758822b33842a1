/*
 * Corrects 16-bit images on a Matrox MIL system, one calibration per lens and range. Post-NUC
 * frames are averaged into a low-noise image, which is stored as a low or high calibration image.
 * From that pair the code derives per-pixel error slope and offset images, then applies optical,
 * offset and radial corrections and a lookup-table calibration curve to uImage.g_milProcessU16.
 * State lives in static [10, 5] arrays indexed by lens and range, and most methods act on the cell
 * chosen by uCal.g_Lens and uCal.g_Range. MIL buffers come from AllocateMilBuffers_LensCal and are
 * released by FreeMILBuffers_LensCal, settings persist through kernel32 INI calls, images persist
 * as raw .imb files, and three locks guard buffers shared with the per-frame apply methods.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using Matrox.MatroxImagingLibrary;
using Ixromex.npPerformance;
using Ixromex.npException;
using Ixromex.nuUtility;
using Ixromex.nuCal;
using Ixromex.nuMil;
using Ixromex.npLensCoef;
using Ixromex.nuImage;
using Ixromex.nuINI;

namespace Ixromex.npLensCal
{
    /// <summary>
    /// Lens Calibration Methods
    /// </summary>
    static class pLensCal
    {
        #region Constants
        /// <summary>
        /// These defaults are passed to uUtility.CheckBoolean and uUtility.CheckDouble in
        /// LoadSingleINI as the fallback argument for each key. The scene temperature defaults are
        /// 20 C for the low image and 60 C for the high image, and every enable flag defaults to
        /// off.
        /// </summary>
        private const bool QUADRANT_AVERAGING_DEFAULT = false;
        private const bool NOISE_REDUCTION_DEFAULT = false;
        private const double IMAGE_LOW_SCENE_TEMP_DEFAULT = 20.0;
        private const double IMAGE_HIGH_SCENE_TEMP_DEFAULT = 60.0;
        private const bool IMAGE_SET_DEFAULT = false;
        private const bool LENS_CALIBRATION_ENABLE_DEFAULT = false;
        private const bool OPTICAL_CORRECTION_ENABLE_DEFAULT = false;
        private const bool OFFSET_CORRECTION_ENABLE_DEFAULT = false;
        private const bool RADIAL_CORRECTION_ENABLE_DEFAULT = false;
        private const bool CALIBRATION_CURVE_ENABLE_DEFAULT = false;

        /// <summary>
        /// Side length in pixels of the square used by calcImageCenterMean.
        /// AllocateMilBuffers_LensCal places the square with a fixed offset of 25, which is half of
        /// 50, so this constant and that offset must change together to keep the square centered.
        /// LoadSingleINI also uses this value as the INI read buffer size.
        /// </summary>
        private const int CENTER_TEMP_SQUARE_LENGTH = 50;
 
        // Optical Error/Offset/Radial
        private const double DET_TEMP_DEFAULT = 28.0;
        /// <summary>
        /// The optical, offset and radial scale factors all share the SCALE_FACTOR limits, and the
        /// three fine-tune values share the FINE_TUNE limits. The same limits bound the values in
        /// LoadSingleINI and set the form's spinner range in the SetIni_ methods.
        /// </summary>
        private const double SCALE_FACTOR_MAX = 10.0;
        private const double SCALE_FACTOR_MIN = -10.0;
        private const double SCALE_FACTOR_DEFAULT = 0.0;
        private const double FINE_TUNE_MAX = 10.0;
        private const double FINE_TUNE_MIN = -10.0;
        private const double FINE_TUNE_DEFAULT  = 0.0;
        private const double DELTA_COLD_MIN = -20.0;
        private const double DELTA_COLD_MAX = 0.0;
        private const double DELTA_COLD_DEFAULT = -10.0;
        private const double DELTA_HOT_MIN = 0.0;
        private const double DELTA_HOT_MAX = 20.0;
        private const double DELTA_HOT_DEFAULT = 10.0;
        /// <summary>
        /// The radial polynomial order may be fractional from 1 to 4. CalcRadialCurve blends the
        /// two neighbouring integer powers, so the default 3 selects a pure cubic term and 3.5
        /// gives an even mix of the cubic and quartic terms.
        /// </summary>
        private const double RADIAL_POLY_ORDER_MAX = 4.0;
        private const double RADIAL_POLY_ORDER_MIN = 1.0;
        private const double RADIAL_POLY_ORDER_DEFAULT = 3.0;
        #endregion

        #region Declarations
        /// <summary>
        /// This flag is global rather than per lens and range. CalcLowNoiseImage reads it, and
        /// SaveSingleSettingsINI writes it under one key for every cell.
        /// </summary>
        public static bool g_QuadrantAverage = QUADRANT_AVERAGING_DEFAULT;
        public static bool g_NoiseReduction = NOISE_REDUCTION_DEFAULT;
        /// <summary>
        /// Every per-cell table in this class is sized [10, 5], with the lens as the first index
        /// and the range as the second. uCal.g_NumLenses must therefore not exceed 10, and no entry
        /// of uCal.g_NumRanges may exceed 5. These two arrays hold the target scene temperatures in
        /// degrees C that the form edits before an image is set.
        /// </summary>
        public static double[,] g_ImageLowSceneTempC = new double[10, 5];
        public static double[,] g_ImageHiSceneTempC = new double[10, 5];
        /// <summary>
        /// A cell's flag becomes true once SetImage stores its low image or LoadSingleINI reads a
        /// true value. The flag decides whether LoadSingleImages reads that cell's file, and
        /// whether optical error is computed and applied for the cell.
        /// </summary>
        public static bool[,] g_ImageLowSet = new bool[10, 5] { { IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT }, { IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT }, { IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT }, { IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT }, { IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT }, { IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT }, { IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT }, { IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT }, { IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT }, { IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT }, };
        public static bool[,] g_ImageHiSet = new bool[10, 5] { { IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT }, { IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT }, { IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT }, { IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT }, { IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT }, { IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT }, { IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT }, { IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT }, { IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT }, { IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT, IMAGE_SET_DEFAULT }, };
        /// <summary>
        /// These values are snapshots recorded when SetImage stores an image: the requested scene
        /// temperature and the mean detector temperature of the collected frames. The two detector
        /// values set the reference temperature tDetC in both apply paths and the count levels in
        /// CalcOpticalError.
        /// </summary>
        private static double[,] p_ImageLowSetSceneTempC = new double[10, 5];
        private static double[,] p_ImageHiSetSceneTempC = new double[10, 5];
        private static double[,] p_ImageLowSetDetTempC = new double[10, 5];
        private static double[,] p_ImageHiSetDetTempC = new double[10, 5];
        /// <summary>
        /// This is the master switch for each cell. The SetIni_ enable handlers,
        /// LoadFactoryDefaults and RestoreFactoryDefaults recompute corrections only when it is
        /// true. OpticalOffsetRadial_Apply does not read it.
        /// </summary>
        public static bool[,] g_LensCalEnable = new bool[10, 5] { { LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT }, { LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT }, { LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT }, { LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT }, { LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT }, { LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT }, { LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT }, { LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT }, { LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT }, { LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT, LENS_CALIBRATION_ENABLE_DEFAULT }, };

        // Optical Correction
        public static bool[,] g_OpticalEnable = new bool[10, 5] { { OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT }, { OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT }, { OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT }, { OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT }, { OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT }, { OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT }, { OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT }, { OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT }, { OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT }, { OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT, OPTICAL_CORRECTION_ENABLE_DEFAULT }, };
        /// <summary>
        /// These values tune the optical correction. OpticalOffsetRadial_Apply shifts the reference
        /// detector temperature by the scale factor times deltaC plus the fine tune, all in degrees
        /// C.
        /// </summary>
        private static double[,] p_OpticalScaleFactor = new double[10, 5] { { SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT }, { SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT }, { SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT }, { SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT }, { SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT }, { SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT }, { SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT }, { SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT }, { SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT }, { SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT, SCALE_FACTOR_DEFAULT }, };
        private static double[,] p_OpticalFineTune = new double[10, 5] { { FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT }, { FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT }, { FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT }, { FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT }, { FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT }, { FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT }, { FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT }, { FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT }, { FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT }, { FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT, FINE_TUNE_DEFAULT }, };

        // Offset Correction
        public static bool[,] g_OffsetEnable = new bool[10, 5] { { OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT }, { OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT }, { OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT }, { OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT }, { OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT }, { OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT }, { OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT }, { OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT }, { OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT }, { OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT, OFFSET_CORRECTION_ENABLE_DEFAULT }, };
        /// <summary>
        /// The offset correction in degrees C is the scale factor times deltaC plus the fine tune.
        /// OpticalOffsetRadial_Apply converts it to counts on each frame. Both arrays start at 0
        /// until LoadSingleINI fills them.
        /// </summary>
        private static double[,] p_OffsetScaleFactor = new double[10, 5];
        private static double[,] p_OffsetFineTune = new double[10, 5];

        // Radial Correction
        public static bool[,] g_RadialEnable = new bool[10, 5] { { RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT }, { RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT }, { RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT }, { RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT }, { RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT }, { RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT }, { RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT }, { RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT }, { RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT }, { RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT, RADIAL_CORRECTION_ENABLE_DEFAULT }, };
        /// <summary>
        /// The radial gain, scale factor times deltaC plus fine tune, scales the unit curve held in
        /// p_milLensTempCurveF32. p_RadialPolyOrder starts at 0, which matches no branch in
        /// CalcRadialCurve and gives a zero curve until LoadSingleINI or SetIni_RadialPolyOrder
        /// stores an order.
        /// </summary>
        private static double[,] p_RadialScaleFactor = new double[10, 5];
        private static double[,] p_RadialFineTune = new double[10, 5];
        private static double[,] p_RadialPolyOrder = new double[10, 5];

        /// <summary>
        /// This flag enables the lookup-table calibration curve. The polynomial order and
        /// coefficients for that curve are read from pLensCoef.
        /// </summary>
        public static bool[,] g_CalCurveEnable = new bool[10, 5] { { CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT }, { CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT }, { CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT }, { CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT }, { CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT }, { CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT }, { CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT }, { CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT }, { CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT }, { CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT, CALIBRATION_CURVE_ENABLE_DEFAULT }, };

        /// <summary>
        /// The dialog position is saved and restored through the INI file. LoadSingleINI limits it
        /// to 100 pixels short of the primary screen's height and width.
        /// </summary>
        public static int g_WindowTop = 0;
        public static int g_WindowLeft = 0;
        
        /// <summary>
        /// The single dialog instance. Every form update below is guarded by g_FLoaded rather than
        /// by a null check, so g_Form is touched only while g_FLoaded is true.
        /// </summary>
        public static Ixromex.nvLensCal.vLensCal g_Form;

        public static bool g_FLoaded = false;

        public static bool g_AddPostNucImage = false;
        /// <summary>
        /// The number of frames added to p_milLowNoiseSumU32 since the last ClearImages.
        /// CalcLowNoiseImage divides the sum and the detector temperature total by this count.
        /// </summary>
        public static int g_NumImages = 0;

        /// <summary>
        /// These are dirty flags per cell for the low image, the high image and the settings.
        /// Set_vLensCal reads the current cell's entries to restore the form's highlighting.
        /// </summary>
        private static bool[,] p_ImageLowChanged = new bool[10, 5] { { false, false, false, false, false }, { false, false, false, false, false }, { false, false, false, false, false }, { false, false, false, false, false }, { false, false, false, false, false }, { false, false, false, false, false }, { false, false, false, false, false }, { false, false, false, false, false }, { false, false, false, false, false }, { false, false, false, false, false }, };
        private static bool[,] p_ImageHiChanged = new bool[10, 5] { { false, false, false, false, false }, { false, false, false, false, false }, { false, false, false, false, false }, { false, false, false, false, false }, { false, false, false, false, false }, { false, false, false, false, false }, { false, false, false, false, false }, { false, false, false, false, false }, { false, false, false, false, false }, { false, false, false, false, false }, };
        private static bool[,] p_SettingsChanged = new bool[10, 5] { { false, false, false, false, false }, { false, false, false, false, false }, { false, false, false, false, false }, { false, false, false, false, false }, { false, false, false, false, false }, { false, false, false, false, false }, { false, false, false, false, false }, { false, false, false, false, false }, { false, false, false, false, false }, { false, false, false, false, false }, };

        // Mil IDs
        public enum E_LowHi { low_, hi_ };
        /// <summary>
        /// The sum is 32-bit unsigned so that adding 16-bit frames does not wrap quickly. Each
        /// frame adds at most 65535, so about 65537 frames fit before the sum overflows, since
        /// 4294967295 / 65535 = 65537.
        /// </summary>
        private static MIL_ID p_milLowNoiseSumU32 = MIL.M_NULL;
        /// <summary>
        /// A 65536-entry 16-bit table that maps every raw count to a calibrated count.
        /// createCalCurveLookup writes it and CalCurve_Apply reads it, both under
        /// p_LookupTable_ThreadLock.
        /// </summary>
        public static MIL_ID g_milLookupTableU16 = MIL.M_NULL;
        private static MIL_ID p_milLowNoiseU16 = MIL.M_NULL;

        /// <summary>
        /// The detector temperature accumulates alongside the frame sum. Its mean from
        /// CalcLowNoiseImage is what SetImage stores with the image.
        /// </summary>
        private static double p_DetTempCSum = 0.0;
        private static double p_DetTempCMean = 0.0;
        private static MIL_ID p_milQuadAvgU16 = MIL.M_NULL;
        /// <summary>
        /// These hold the per-cell calibration images and the derived slope and offset images.
        /// AllocateMilBuffers_LensCal allocates them only for cells within uCal.g_NumLenses and
        /// uCal.g_NumRanges, and all other cells stay M_NULL.
        /// </summary>
        private static MIL_ID[,] p_milImageLowU16 = new MIL_ID[10, 5] { { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, };
        private static MIL_ID[,] p_milImageHiU16 = new MIL_ID[10, 5] { { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, };
        /// <summary>
        /// p_milCenterSquareU8 is a 50x50 block of ones copied into the center of
        /// p_milCenterMaskU8, which is zero everywhere else. calcImageCenterMean attaches that mask
        /// as a region before running statistics with p_milStatContext and p_milStatResult.
        /// </summary>
        private static MIL_ID p_milCenterSquareU8 = MIL.M_NULL;
        private static MIL_ID p_milCenterMaskU8 = MIL.M_NULL;
        private static MIL_ID p_milStatContext = MIL.M_NULL;
        private static MIL_ID p_milStatResult = MIL.M_NULL;
        /// <summary>
        /// These are float scratch images for one frame. p_milWorkingF32 holds the frame being
        /// corrected and p_milNormTdetF32 the frame minus the reference level. p_milOpticalF32 and
        /// p_milErrorF32 hold the slope product and the total optical error.
        /// </summary>
        private static MIL_ID p_milWorkingF32 = MIL.M_NULL;
        private static MIL_ID p_milErrorF32 = MIL.M_NULL;
        private static MIL_ID p_milOpticalF32 = MIL.M_NULL;
        private static MIL_ID p_milNormTdetF32 = MIL.M_NULL;
        private static MIL_ID[,] p_milErrSlopeF32 = new MIL_ID[10, 5] { { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, };
        private static MIL_ID[,] p_milErrOffsetF32 = new MIL_ID[10, 5] { { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, { MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL, MIL.M_NULL }, };
        /// <summary>
        /// p_milLensTempCurveF32 holds the unit radial curve built by CalcRadialCurve.
        /// p_milRadialCorrectionF32 holds that curve scaled to counts by CalcRadialCorrection and
        /// added per frame.
        /// </summary>
        private static MIL_ID p_milLensTempCurveF32 = MIL.M_NULL;
        private static MIL_ID p_milLensTempWorkingF32 = MIL.M_NULL;
        private static MIL_ID p_milRadialCorrectionF32 = MIL.M_NULL;
        private static MIL_ID p_milCalCurveWorkingF32 = MIL.M_NULL;

        /// <summary>
        /// Each lock pairs a writer with a reader. p_LookupTable_ThreadLock covers the lookup-table
        /// build and its mapping, including the build that runs on a Task.Run thread.
        /// p_Optical_ThreadLock covers writing and reading the slope and offset images, and
        /// p_LensTemp_ThreadLock covers the radial correction buffer.
        /// </summary>
        private static readonly object p_LookupTable_ThreadLock = new object();
        private static readonly object p_Optical_ThreadLock = new object();
        private static readonly object p_LensTemp_ThreadLock = new object();
        #endregion

        #region External Kernel32 Access
        /// <summary>
        /// The performance counter functions are used only by CreateLookup_Task to time the table
        /// build. The profile-string functions read and write the LensCal INI file, and
        /// WritePrivateProfileString creates the file or section when it is missing.
        /// </summary>
        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);
        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);
        #endregion

        #region Public Subroutines and Functions
        /// <summary>
        /// Showform: If dialog is open, bring to front. Otherwise, show it.
        /// </summary>
        public static void Showform(Form owner_)
        {
            // g_FLoaded chooses between two paths: create and show the form, or bring an already
            // shown form forward. A disposed form is replaced because a closed WinForms form
            // cannot be shown again.
            if (!(g_FLoaded))
            {
                if (g_Form == null)
                {
                    g_Form = new Ixromex.nvLensCal.vLensCal();
                }
                else if (g_Form.IsDisposed)
                {
                    g_Form = new Ixromex.nvLensCal.vLensCal();
                }
                g_Form.Show(owner_);
            }
            else
            {
                // The window is restored from minimized before Activate so that the activated
                // window is visible.
                g_Form.WindowState = FormWindowState.Normal;
                g_Form.Activate();
            }
        }

        /// <summary>
        /// AllocateMilBuffers_LensCal: Creates LensCal buffers in the framegrabber's onboard memory.
        /// </summary>
        public static void AllocateMilBuffers_LensCal()
        {
            int index = 0;
            int range = 0;
            long x0 = 0L;
            long y0 = 0L;

            try
            {
                // Every full-frame buffer is uCal.g_ImageSizeX by g_ImageSizeY, so the image size
                // must be set before this runs, and a size change needs a free and a new
                // allocation. If an exception stops the sequence, the later IDs stay M_NULL, and
                // FreeMILBuffers_LensCal skips them.
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref p_milLowNoiseSumU32);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref p_milLowNoiseU16);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref p_milQuadAvgU16);
                MIL.MbufAlloc2d(uMil.g_milSystem, CENTER_TEMP_SQUARE_LENGTH, CENTER_TEMP_SQUARE_LENGTH, 8 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref p_milCenterSquareU8);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 8 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref p_milCenterMaskU8);
                // This statistics context and result serve only calcImageCenterMean, which reads
                // the mean from this result after each calculation.
                MIL.MimAlloc(uMil.g_milSystem, 16, MIL.M_DEFAULT, ref p_milStatContext);
                MIL.MimControl(p_milStatContext, 2509, MIL.M_ENABLE);
                MIL.MimAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, 281474976710656L, ref p_milStatResult);
                // The square is cleared to 1 and the mask to 0, so after the copy the mask is 1
                // inside the square and 0 everywhere else.
                MIL.MbufClear(p_milCenterSquareU8, 1.0);
                MIL.MbufClear(p_milCenterMaskU8, 0.0);
                // These are the top-left corner of the 50x50 square. For a 640-wide image, x0 =
                // 320 - 25 = 295, so columns 295 to 344 are covered, centered on the image middle.
                x0 = uCal.g_ImageSizeX / 2 - 25;
                y0 = uCal.g_ImageSizeY / 2 - 25;
                MIL.MbufCopyColor2d(p_milCenterSquareU8, p_milCenterMaskU8, MIL.M_ALL_BANDS, 0L, 0L, MIL.M_ALL_BANDS, x0, y0, CENTER_TEMP_SQUARE_LENGTH, CENTER_TEMP_SQUARE_LENGTH);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref p_milWorkingF32);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref p_milErrorF32);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref p_milOpticalF32);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref p_milNormTdetF32);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref p_milLensTempCurveF32);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref p_milLensTempWorkingF32);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref p_milRadialCorrectionF32);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref p_milCalCurveWorkingF32);
                // Per-cell buffers are allocated only for configured lenses and ranges.
                // FreeMILBuffers_LensCal loops over the same bounds, so uCal.g_NumLenses and
                // uCal.g_NumRanges must not change between the two calls.
                for (index = 0; index < uCal.g_NumLenses; index++)
                {
                    for (range = 0; range < uCal.g_NumRanges[index]; range++)
                    {
                        MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref p_milImageLowU16[index, range]);
                        MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref p_milImageHiU16[index, range]);
                        MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref p_milErrSlopeF32[index, range]);
                        MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref p_milErrOffsetF32[index, range]);
                    }
                }
                // The table is cleared to 0, so a CalCurve_Apply call before the first
                // createCalCurveLookup maps every pixel to 0.
                MIL.MbufAlloc1d(uMil.g_milSystem, 65536, 16 + MIL.M_UNSIGNED, MIL.M_LUT, ref g_milLookupTableU16);
                MIL.MbufClear(g_milLookupTableU16, 0.0);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// FreeMILBuffers_LensCal: Releases the MIL buffers created in AllocateMilBuffers_LensCal().
        /// </summary>
        public static void FreeMILBuffers_LensCal()
        {
            int index = 0;
            int range = 0;

            try
            {
                /* Cleanup LensCal specific buffers */
                if (p_milLowNoiseSumU32 != MIL.M_NULL) { MIL.MbufFree(p_milLowNoiseSumU32); }
                // Each ID is compared with M_NULL so that a partial allocation can still be freed.
                // IDs keep their old values after being freed, so this must run once for each
                // allocation.
                if (p_milLowNoiseU16 != MIL.M_NULL) { MIL.MbufFree(p_milLowNoiseU16); }
                if (p_milQuadAvgU16 != MIL.M_NULL) { MIL.MbufFree(p_milQuadAvgU16); }
                if (p_milCenterSquareU8 != MIL.M_NULL) { MIL.MbufFree(p_milCenterSquareU8); }
                if (p_milCenterMaskU8 != MIL.M_NULL) { MIL.MbufFree(p_milCenterMaskU8); }
                // The result is freed before its context, the reverse of the order in which they
                // were allocated.
                if (p_milStatResult != MIL.M_NULL) { MIL.MimFree(p_milStatResult); }
                if (p_milStatContext != MIL.M_NULL) { MIL.MimFree(p_milStatContext); }
                if (p_milWorkingF32 != MIL.M_NULL) { MIL.MbufFree(p_milWorkingF32); }
                if (p_milErrorF32 != MIL.M_NULL) { MIL.MbufFree(p_milErrorF32); }
                if (p_milOpticalF32 != MIL.M_NULL) { MIL.MbufFree(p_milOpticalF32); }
                if (p_milNormTdetF32 != MIL.M_NULL) { MIL.MbufFree(p_milNormTdetF32); }
                if (p_milLensTempCurveF32 != MIL.M_NULL) { MIL.MbufFree(p_milLensTempCurveF32); }
                if (p_milLensTempWorkingF32 != MIL.M_NULL) { MIL.MbufFree(p_milLensTempWorkingF32); }
                if (p_milRadialCorrectionF32 != MIL.M_NULL) { MIL.MbufFree(p_milRadialCorrectionF32); }
                if (p_milCalCurveWorkingF32 != MIL.M_NULL) { MIL.MbufFree(p_milCalCurveWorkingF32); }
                // This loop uses the same bounds as the allocation loop and depends on
                // uCal.g_NumLenses and g_NumRanges being unchanged since then.
                for (index = 0; index < uCal.g_NumLenses; index++)
                {
                    for (range = 0; range < uCal.g_NumRanges[index]; range++)
                    {
                        if (p_milImageLowU16[index, range] != MIL.M_NULL) { MIL.MbufFree(p_milImageLowU16[index, range]); }
                        if (p_milImageHiU16[index, range] != MIL.M_NULL) { MIL.MbufFree(p_milImageHiU16[index, range]); }
                        if (p_milErrSlopeF32[index, range] != MIL.M_NULL) { MIL.MbufFree(p_milErrSlopeF32[index, range]); }
                        if (p_milErrOffsetF32[index, range] != MIL.M_NULL) { MIL.MbufFree(p_milErrOffsetF32[index, range]); }
                    }
                }
                if (g_milLookupTableU16 != MIL.M_NULL) { MIL.MbufFree(g_milLookupTableU16); }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// AddPostNucImage: Adds the Post-NUC Image to the Low Noise sum image.
        /// </summary>
        public static void AddPostNucImage()
        {
            try
            {
                // The current post-NUC frame is added into the 32-bit sum in place, and
                // uCal.g_milPostNucU16 must match its size. The detector temperature is added in
                // the same call, so the later mean covers exactly the frames that were summed.
                MIL.MimArith(p_milLowNoiseSumU32, uCal.g_milPostNucU16, p_milLowNoiseSumU32, MIL.M_ADD);
                g_NumImages++;
                p_DetTempCSum = p_DetTempCSum + uCal.g_DetTempAvgC;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// CalcLowNoiseImage: Calculates the Low Noise image from the collected images. Applies quadrant averaging and noise reduction steps. Collection completes.
        /// </summary>
        public static void CalcLowNoiseImage()
        {
            try
            {
                // With no frames collected, only a message is shown. p_milLowNoiseU16 and
                // p_DetTempCMean keep their earlier values, and the divisions by zero below are
                // avoided.
                if (g_NumImages == 0)
                {
                    uUtility.ShowInfoMessage("No images have been collected.", "Calculate Low Noise Image");
                }
                else
                {
                    // The sum is divided by the frame count and written to 16 bits. For example,
                    // frames of 1000, 1001 and 1003 sum to 3004, and 3004 / 3 gives 1001.
                    MIL.MimArith(p_milLowNoiseSumU32, g_NumImages, p_milLowNoiseU16, MIL.M_DIV_CONST);
                    if (g_QuadrantAverage)
                    {
                        // calcQuadrantAvg writes its result into p_milQuadAvgU16. Copying it back
                        // lets the median step and SetImage use the averaged image.
                        calcQuadrantAvg(p_milLowNoiseU16);
                        MIL.MbufCopy(p_milQuadAvgU16, p_milLowNoiseU16);
                    }

                    if (g_NoiseReduction)
                    {
                        // A 3x3 median filter runs in place. It comes after quadrant averaging, so
                        // it smooths the already symmetric image.
                        MIL.MimRank(p_milLowNoiseU16, p_milLowNoiseU16, MIL.M_3X3_RECT, MIL.M_MEDIAN, MIL.M_GRAYSCALE);
                    }
                    // The mean detector temperature is divided by the same count as the image, so
                    // the temperature stored by SetImage matches these frames.
                    p_DetTempCMean = p_DetTempCSum / g_NumImages;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// calcQuadrantAvg: Calculates the Quadrant Averaging filter used for the low noise image.
        /// </summary>
        private static void calcQuadrantAvg(MIL_ID imageU16_)
        {
            ushort[,] array = null;
            ushort[,] arrayAvg = null;
            ushort avg = 0;
            int x0 = 0;
            int y0 = 0;

            try
            {
                // The arrays are [row, column], so Y comes first. The index order below follows
                // this layout for both reading and writing.
                array = new ushort[uCal.g_ImageSizeY, uCal.g_ImageSizeX];
                arrayAvg = new ushort[uCal.g_ImageSizeY, uCal.g_ImageSizeX];
                MIL.MbufGet(imageU16_, array);
                // Only the top-left quadrant is looped over. Each pixel and its three mirror
                // pixels across the vertical and horizontal center lines get the same mean, so the
                // result is symmetric about both axes.
                for (y0 = 0; y0 <= (uCal.g_ImageSizeY / 2 - 1); y0++)
                {
                    for (x0 = 0; x0 <= (uCal.g_ImageSizeX / 2 - 1); x0++)
                    {
                        // The four ushort values are summed as int, so even four values of 65535
                        // cannot overflow. For example, 100, 102, 98 and 101 give 401 / 4.0 =
                        // 100.25, which rounds to 100. Math.Round rounds halves to even, so 100.5
                        // also gives 100.
                        avg = (ushort)(Math.Round((array[y0, x0] + array[y0, (uCal.g_ImageSizeX - 1 - x0)] + array[(uCal.g_ImageSizeY - 1 - y0), x0] + array[(uCal.g_ImageSizeY - 1 - y0), (uCal.g_ImageSizeX - 1 - x0)]) / 4.0, 0));
                        arrayAvg[y0, x0] = avg;
                        arrayAvg[y0, (uCal.g_ImageSizeX - 1 - x0)] = avg;
                        arrayAvg[(uCal.g_ImageSizeY - 1 - y0), x0] = avg;
                        arrayAvg[(uCal.g_ImageSizeY - 1 - y0), (uCal.g_ImageSizeX - 1 - x0)] = avg;
                    }
                }
                // The result goes to p_milQuadAvgU16, not back to imageU16_, so the caller must
                // copy it back.
                MIL.MbufPut(p_milQuadAvgU16, arrayAvg);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// ClearImages: Clears the low noise images and the image count.
        /// </summary>
        public static void ClearImages()
        {
            try
            {
                // Both the sum and the average are cleared, along with the temperature totals, so
                // the next collection starts from zero. The form's image count is refreshed only
                // when the form is loaded.
                MIL.MbufClear(p_milLowNoiseSumU32, 0.0);
                MIL.MbufClear(p_milLowNoiseU16, 0.0);
                g_NumImages = 0;
                p_DetTempCSum = 0.0;
                p_DetTempCMean = 0.0;
                if (g_FLoaded) { g_Form.DisplayImageCount(); }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// LoadAllImages: Loads the Low and High images for all lenses and ranges.
        /// </summary>
        public static void LoadAllImages(string directory, bool imageChanged_)
        {
            Cursor cursorTemp = null;
            int index = 0;
            int range = 0;
            try
            {
                // The previous cursor is saved so that the finally block restores it even when an
                // error occurs.
                cursorTemp = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                uUtility.MakeSureDirectoryExists(directory);
                // Each configured cell loads on its own. LoadSingleImages catches and reports its
                // file errors itself, so one bad file does not stop the remaining cells.
                for (index = 0; index < uCal.g_NumLenses; index++)
                {
                    for (range = 0; range < uCal.g_NumRanges[index]; range++)
                    {
                        LoadSingleImages(directory, index, range, imageChanged_);
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                Cursor.Current = cursorTemp;
            }
        }

        /// <summary>
        /// LoadSingleImages: Loads the Low and High images of a single lens and range from their files.
        /// </summary>
        public static void LoadSingleImages(string directory, int lens_, int range_, bool imageChanged_)
        {
            Cursor cursorTemp = null;
            string filename = "";
            FileStream fs = null;
            BinaryReader br = null;
            Encoding enc = null;
            MIL_INT fileSizeBitS64 = MIL.M_NULL;
            MIL_INT fileInquireS64 = MIL.M_NULL;
            MIL_INT fileSizeXS64 = 0;
            MIL_INT fileSizeYS64 = 0;
            int sizeI32 = 0;
            byte[] buffer = null;

            try
            {
                cursorTemp = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                uUtility.MakeSureDirectoryExists(directory);
                // The UTF32 encoding affects only BinaryReader's character reads. The ReadBytes
                // calls below do not use it.
                enc = Encoding.UTF32;

                // Only images flagged as set are read. LoadSingleINI must therefore run first so
                // that g_ImageLowSet reflects the INI file.
                if (g_ImageLowSet[lens_, range_])
                {
                    // The expected byte count comes from the allocated buffer. For a 16-bit
                    // 640x512 buffer it is 16 / 8 * 512 * 640 = 655,360 bytes.
                    MIL.MbufInquire(p_milImageLowU16[lens_, range_], MIL.M_SIZE_BIT, ref fileSizeBitS64);
                    MIL.MbufInquire(p_milImageLowU16[lens_, range_], 1022, ref fileInquireS64);
                    MIL.MbufInquire(p_milImageLowU16[lens_, range_], MIL.M_SIZE_X, ref fileSizeXS64);
                    MIL.MbufInquire(p_milImageLowU16[lens_, range_], MIL.M_SIZE_Y, ref fileSizeYS64);
                    sizeI32 = Convert.ToInt32((long)((fileSizeBitS64 / 8) * fileSizeYS64 * fileSizeXS64));

                    // No separator is added here, so directory must end with a backslash, as
                    // LoadFactoryDefaults and RestoreFactoryDefaults pass it. SaveImage and
                    // saveLensRangeImage insert their own backslash.
                    filename = directory + "ImageLowLens" + lens_.ToString() + "Range" + range_.ToString() + ".imb";
                    try
                    {
                        if (File.Exists(filename))
                        {
                            fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.None);
                            br = new BinaryReader(fs, enc);

                            // ReadBytes returns fewer bytes at end of file instead of throwing, so
                            // the length check catches a short file. Bytes beyond the expected
                            // size are never read.
                            buffer = br.ReadBytes(sizeI32);
                            if (buffer.Length == sizeI32)
                            {
                                // The raw bytes go straight into the MIL buffer, so the file must
                                // hold pixels in the same order that MbufGet produced when it was
                                // saved.
                                MIL.MbufPut(p_milImageLowU16[lens_, range_], buffer);
                                // Set_TempImageChanged records the flag for the currently selected
                                // lens and range.
                                Set_TempImageChanged(E_LowHi.low_, imageChanged_);
                                uUtility.g_LensCalImageLoads++;
                            }
                            else
                            {
                                // On a size mismatch the buffer keeps its earlier contents. The
                                // image error counter rises, and the loaded counter does not.
                                uUtility.ShowExclamMessage("The lens calibration image file: " + filename + " is not the correct size.", "", "Load Lens Calibration Image File", true);
                                uUtility.g_LensCalImageErrors++;
                            }
                        }
                        else
                        {
                            // A missing file clears the cell's buffer to zero so that older data
                            // is not used, while g_ImageLowSet stays true.
                            MIL.MbufClear(p_milImageLowU16[lens_, range_], 0.0);
                            uUtility.ShowExclamMessage("The lens calibration image file: " + filename + " was not found.", "", "Load Lens Calibration Image File", false);
                            uUtility.g_LensCalImageErrors++;
                        }
                    }
                    catch (FileNotFoundException)
                    {
                        uUtility.ShowExclamMessage("The lens calibration image file: " + filename + " was not found.", "", "Load Lens Calibration Image File", false);
                        uUtility.g_LensCalImageErrors++;
                    }
                    catch (EndOfStreamException)
                    {
                        uUtility.ShowExclamMessage("The lens calibration image file: " + filename + " is empty.", "", "Load Lens Calibration Image File", false);
                        uUtility.g_LensCalImageErrors++;
                    }
                    catch (Exception exc)
                    {
                        uUtility.ShowExclamMessage(exc.Message, "", "Load Lens Calibration Image File", false);
                        uUtility.g_LensCalImageErrors++;
                    }
                    finally
                    {
                        // Closing here frees the file before the high-image block reuses fs and
                        // br. The outer finally disposes them again, which has no further effect
                        // on closed streams.
                        if (br != null) { br.Close(); }
                        if (fs != null) { fs.Close(); }
                    }
                }

                // The high image follows the same steps, using its own set flag, buffer and file
                // name prefix.
                if (g_ImageHiSet[lens_, range_])
                {
                    MIL.MbufInquire(p_milImageHiU16[lens_, range_], MIL.M_SIZE_BIT, ref fileSizeBitS64);
                    MIL.MbufInquire(p_milImageHiU16[lens_, range_], 1022, ref fileInquireS64);
                    MIL.MbufInquire(p_milImageHiU16[lens_, range_], MIL.M_SIZE_X, ref fileSizeXS64);
                    MIL.MbufInquire(p_milImageHiU16[lens_, range_], MIL.M_SIZE_Y, ref fileSizeYS64);
                    sizeI32 = Convert.ToInt32((long)((fileSizeBitS64 / 8) * fileSizeYS64 * fileSizeXS64));

                    filename = directory + "ImageHiLens" + lens_.ToString() + "Range" + range_.ToString() + ".imb";
                    try
                    {
                        if (File.Exists(filename))
                        {
                            fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.None);
                            br = new BinaryReader(fs, enc);

                            buffer = br.ReadBytes(sizeI32);
                            if (buffer.Length == sizeI32)
                            {
                                MIL.MbufPut(p_milImageHiU16[lens_, range_], buffer);
                                Set_TempImageChanged(E_LowHi.hi_, imageChanged_);
                                uUtility.g_LensCalImageLoads++;
                            }
                            else
                            {
                                uUtility.ShowExclamMessage("The lens calibration image file: " + filename + " is not the correct size.", "", "Load Lens Calibration Image File", true);
                                uUtility.g_LensCalImageErrors++;
                            }
                        }
                        else
                        {
                            MIL.MbufClear(p_milImageHiU16[lens_, range_], 0.0);
                            uUtility.ShowExclamMessage("The lens calibration image file: " + filename + " was not found.", "", "Load Lens Calibration Image File", false);
                            uUtility.g_LensCalImageErrors++;
                        }
                    }
                    catch (FileNotFoundException)
                    {
                        uUtility.ShowExclamMessage("The lens calibration image file: " + filename + " was not found.", "", "Load Lens Calibration Image File", false);
                        uUtility.g_LensCalImageErrors++;
                    }
                    catch (EndOfStreamException)
                    {
                        uUtility.ShowExclamMessage("The lens calibration image file: " + filename + " is empty.", "", "Load Lens Calibration Image File", false);
                        uUtility.g_LensCalImageErrors++;
                    }
                    catch (Exception exc)
                    {
                        uUtility.ShowExclamMessage(exc.Message, "", "Load Lens Calibration Image File", false);
                        uUtility.g_LensCalImageErrors++;
                    }
                    finally
                    {
                        if (br != null) { br.Close(); }
                        if (fs != null) { fs.Close(); }
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                // The cursor is restored here. Dispose after Close has no further effect on the
                // streams.
                Cursor.Current = cursorTemp;
                if (fs != null) { fs.Dispose(); }
                if (br != null) { ((IDisposable)(br)).Dispose(); }
            }
        }

        /// <summary>
        /// SetImage: Sets the Calibration Low or High image from the low noise image.
        /// </summary>
        public static bool SetImage(E_LowHi lowHi_)
        {
            Cursor cursorTemp = null;
            System.IO.FileStream fs = null;
            System.IO.BinaryWriter bw = null;

            try
            {
                cursorTemp = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // The current low-noise average is copied, not a fresh frame, so CalcLowNoiseImage
                // must run first. The stored temperatures are the requested scene temperature and
                // the detector mean from that collection.
                if (lowHi_ == E_LowHi.low_)
                {
                    MIL.MbufCopy(p_milLowNoiseU16, p_milImageLowU16[uCal.g_Lens, uCal.g_Range]);
                    SetIni_ImageLowSetSceneTemp(g_ImageLowSceneTempC[uCal.g_Lens, uCal.g_Range]);
                    SetIni_ImageLowSetDetTemp(p_DetTempCMean);
                    // Each SetIni_ call stores its value for the current cell and updates the
                    // matching form label or group when the form is loaded.
                    SetIni_ImageLowSet(true);
                }
                else
                {
                    MIL.MbufCopy(p_milLowNoiseU16, p_milImageHiU16[uCal.g_Lens, uCal.g_Range]);
                    SetIni_ImageHiSetSceneTemp(g_ImageHiSceneTempC[uCal.g_Lens, uCal.g_Range]);
                    SetIni_ImageHiSetDetTemp(p_DetTempCMean);
                    SetIni_ImageHiSet(true);
                }
                // The image is marked changed here, and only SaveImage writes it to disk.
                Set_TempImageChanged(lowHi_, true);
                // Optical error is recomputed only when both images now exist and both enables are
                // on. Setting the first image of a pair therefore skips this, and setting the
                // second triggers it.
                if (g_LensCalEnable[uCal.g_Lens, uCal.g_Range] && g_OpticalEnable[uCal.g_Lens, uCal.g_Range] && g_ImageLowSet[uCal.g_Lens, uCal.g_Range] && g_ImageHiSet[uCal.g_Lens, uCal.g_Range])
                {
                    CalcOpticalError();
                }
                return true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
                return false;
            }
            finally
            {
                Cursor.Current = cursorTemp;
                if (fs != null) { fs.Dispose(); }
                if (bw != null) { ((IDisposable)(bw)).Dispose(); }
            }
        }

        /// <summary>
        /// SaveImage: Saves the calibration image.
        /// </summary>
        public static bool SaveImage(string directory_, E_LowHi lowHi_)
        {
            Cursor cursorTemp = null;
            string filename = "";
            System.IO.FileStream fs = null;
            System.IO.BinaryWriter bw = null;
            MIL_INT fileSizeBitS64 = MIL.M_NULL;
            MIL_INT fileInquireS64 = MIL.M_NULL;
            MIL_INT fileSizeXS64 = 0;
            MIL_INT fileSizeYS64 = 0;
            byte[] buffer = null;

            try
            {
                cursorTemp = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // The size is read from p_milLowNoiseU16. It has the same dimensions and bit depth
                // as the per-cell images because all of them are allocated with the same sizes.
                MIL.MbufInquire(p_milLowNoiseU16, MIL.M_SIZE_BIT, ref fileSizeBitS64);
                MIL.MbufInquire(p_milLowNoiseU16, 1022, ref fileInquireS64);
                MIL.MbufInquire(p_milLowNoiseU16, MIL.M_SIZE_X, ref fileSizeXS64);
                MIL.MbufInquire(p_milLowNoiseU16, MIL.M_SIZE_Y, ref fileSizeYS64);
                buffer = new byte[Convert.ToInt32((long)((fileSizeBitS64 / 8) * fileSizeYS64 * fileSizeXS64))];
                // This saves the current cell's stored calibration image, not the low-noise image.
                if (lowHi_ == E_LowHi.low_)
                {
                    MIL.MbufGet(p_milImageLowU16[uCal.g_Lens, uCal.g_Range], buffer);
                }
                else
                {
                    MIL.MbufGet(p_milImageHiU16[uCal.g_Lens, uCal.g_Range], buffer);
                }
                uUtility.MakeSureDirectoryExists(directory_);
                if (lowHi_ == E_LowHi.low_)
                {
                    filename = directory_ + "\\ImageLowLens" + uCal.g_Lens.ToString() + "Range" + uCal.g_Range.ToString() + ".imb";
                }
                else
                {
                    filename = directory_ + "\\ImageHiLens" + uCal.g_Lens.ToString() + "Range" + uCal.g_Range.ToString() + ".imb";
                }
                // FileMode.Create overwrites any existing file. The file holds raw pixel bytes
                // with no header, which is the form LoadSingleImages reads.
                fs = new System.IO.FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
                bw = new System.IO.BinaryWriter(fs);
                bw.Write(buffer);
                // The explicit closes flush the data before true is returned. The Dispose calls in
                // finally then have no further effect.
                bw.Close();
                fs.Close();
                return true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
                return false;
            }
            finally
            {
                Cursor.Current = cursorTemp;
                if (fs != null) { fs.Dispose(); }
                if (bw != null) { ((IDisposable)(bw)).Dispose(); }
            }
        }

        /// <summary>
        /// saveAllImages: Saves images for all lenses and ranges.
        /// </summary>
        private static void saveAllImages(string directory)
        {
            Cursor cursorTemp = null;
            int index = 0;
            int range = 0;

            try
            {
                cursorTemp = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                uUtility.MakeSureDirectoryExists(directory);
                // Both images are written for every configured cell, whatever its set flags say. A
                // cell never set is saved with whatever its buffer holds.
                for (index = 0; index < uCal.g_NumLenses; index++)
                {
                    for (range = 0; range < uCal.g_NumRanges[index]; range++)
                    {
                        saveLensRangeImage(directory, index, range, E_LowHi.low_);
                        saveLensRangeImage(directory, index, range, E_LowHi.hi_);
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                Cursor.Current = cursorTemp;
            }
        }

        /// <summary>
        /// saveLensRangeImage: Saves the Low or High calibration image of the given lens and range.
        /// </summary>
        private static void saveLensRangeImage(string directory_, int lens_, int range_, E_LowHi lowHi_)
        {
            try
            {
                // This works on lens_ and range_ as passed rather than on the current selection,
                // and it sizes the byte array from the chosen buffer itself.
                MIL_ID image = (lowHi_ == E_LowHi.low_) ? p_milImageLowU16[lens_, range_] : p_milImageHiU16[lens_, range_];
                MIL_INT sizeBit = 0;
                MIL_INT sizeX = 0;
                MIL_INT sizeY = 0;
                MIL.MbufInquire(image, MIL.M_SIZE_BIT, ref sizeBit);
                MIL.MbufInquire(image, MIL.M_SIZE_X, ref sizeX);
                MIL.MbufInquire(image, MIL.M_SIZE_Y, ref sizeY);
                byte[] buffer = new byte[Convert.ToInt32((long)((sizeBit / 8) * sizeY * sizeX))];
                MIL.MbufGet(image, buffer);
                uUtility.MakeSureDirectoryExists(directory_);
                string filename = directory_ + "\\Image" + ((lowHi_ == E_LowHi.low_) ? "Low" : "Hi") + "Lens" + lens_.ToString() + "Range" + range_.ToString() + ".imb";
                // WriteAllBytes overwrites an existing file. Errors are reported for each file, so
                // saveAllImages goes on with the next one.
                File.WriteAllBytes(filename, buffer);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Corrects uImage.g_milProcessU16 in place through a float copy. The steps run in order:
        /// optical error removal, a constant offset, then the radial curve, each gated by the
        /// current cell's own flag. Temperatures become counts through uCal.g_16BitResolution and
        /// g_16Bit0. This method does not read g_LensCalEnable.
        /// </summary>
        public static void OpticalOffsetRadial_Apply()
        {
            double scale = 0.0;
            double tDetC = 0.0;
            double deltaC = 0.0;
            double scaleC = 0.0;
            double offset = 0.0;

            try
            {
                MIL.MbufCopy(uImage.g_milProcessU16, p_milWorkingF32);
                // The reference detector temperature is the mean of the two images' detector
                // temperatures, and deltaC is the live detector's distance from it. For example,
                // images at 27 C and 29 C give 28 C, and a live 30 C gives deltaC = 2.
                tDetC = (p_ImageLowSetDetTempC[uCal.g_Lens, uCal.g_Range] + p_ImageHiSetDetTempC[uCal.g_Lens, uCal.g_Range]) / 2.0;
                deltaC = uCal.g_DetTempAvgC - tDetC;
                if (g_OpticalEnable[uCal.g_Lens, uCal.g_Range] && g_ImageLowSet[uCal.g_Lens, uCal.g_Range] && g_ImageHiSet[uCal.g_Lens, uCal.g_Range])
                {
                    // With scale factor 0.5, fine tune 0.1 and deltaC 2, scaleC is 1.1 C. The
                    // reference level is then (28 + 1.1) * g_16BitResolution + g_16Bit0 counts.
                    scaleC = p_OpticalScaleFactor[uCal.g_Lens, uCal.g_Range] * deltaC + p_OpticalFineTune[uCal.g_Lens, uCal.g_Range];
                    scale = (tDetC + scaleC) * uCal.g_16BitResolution + uCal.g_16Bit0;
                    // Subtracting the reference level gives each pixel's count distance from it.
                    // The error is the slope times that distance plus the offset. It is computed
                    // under the optical lock so CalcOpticalError cannot replace the slope and
                    // offset between the two reads.
                    MIL.MimArith(p_milWorkingF32, scale, p_milNormTdetF32, MIL.M_SUB_CONST + MIL.M_SATURATION);
                    lock (p_Optical_ThreadLock)
                    {
                        MIL.MimArith(p_milNormTdetF32, p_milErrSlopeF32[uCal.g_Lens, uCal.g_Range], p_milOpticalF32, MIL.M_MULT);
                        MIL.MimArith(p_milOpticalF32, p_milErrOffsetF32[uCal.g_Lens, uCal.g_Range], p_milErrorF32, MIL.M_ADD);
                    }
                    // The modelled error is subtracted pixel by pixel from the float copy of the
                    // frame.
                    MIL.MimArith(p_milWorkingF32, p_milErrorF32, p_milWorkingF32, MIL.M_SUB);
                }

                if (g_OffsetEnable[uCal.g_Lens, uCal.g_Range])
                {
                    // The offset is converted by the resolution alone, without g_16Bit0, because
                    // it is a temperature difference and not an absolute level. For example,
                    // factor 1, fine tune 0.2 and deltaC 2 with resolution 100 subtract 220
                    // counts.
                    offset = (p_OffsetScaleFactor[uCal.g_Lens, uCal.g_Range] * deltaC + p_OffsetFineTune[uCal.g_Lens, uCal.g_Range]) * uCal.g_16BitResolution;
                    MIL.MimArith(p_milWorkingF32, offset, p_milWorkingF32, MIL.M_SUB_CONST + MIL.M_SATURATION);
                }

                if (g_RadialEnable[uCal.g_Lens, uCal.g_Range])
                {
                    // The radial gain is recomputed from the live deltaC on every frame before the
                    // curve is added. The add takes the same lock that CalcRadialCorrection holds
                    // while writing.
                    CalcRadialCorrection();
                    lock (p_LensTemp_ThreadLock)
                    {
                        MIL.MimArith(p_milWorkingF32, p_milRadialCorrectionF32, p_milWorkingF32, MIL.M_ADD);
                    }
                }
                // The corrected float image is written back into the buffer that the frame came
                // from.
                MIL.MbufCopy(p_milWorkingF32, uImage.g_milProcessU16);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Derives the current cell's per-pixel linear error from its low and high images.
        /// "Centered" means an image minus its mean over the center square, and Thi and Tlow are
        /// the image detector temperatures in counts. The slope is (centered high - centered low) /
        /// ((high - Thi) - (low - Tlow)), and the offset is centered low - slope * (low - Tlow).
        /// Seven float scratch buffers are allocated on each call.
        /// </summary>
        public static void CalcOpticalError()
        {
            double imageHiAvgMeanU16 = 0.0;
            double imageLowAvgMeanU16 = 0.0;
            double thiDetC = 0.0;
            double tlowDetC = 0.0;
            double thiDetU16 = 0.0;
            double tlowDetU16 = 0.0;
            MIL_ID imageHiMinusImageCenterAvgU16 = MIL.M_NULL;
            MIL_ID imageLowMinusImageCenterAvgU16 = MIL.M_NULL;
            MIL_ID imageDiffU16 = MIL.M_NULL;
            MIL_ID thiMinustlowU16 = MIL.M_NULL;
            MIL_ID tlowMintDetU16 = MIL.M_NULL;
            MIL_ID tlowMintDetxImageDiffU16 = MIL.M_NULL;
            MIL_ID errSlopeMultRadialErr = MIL.M_NULL;

            try
            {
                // Allocate local buffers
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref imageHiMinusImageCenterAvgU16);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref imageLowMinusImageCenterAvgU16);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref imageDiffU16);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref thiMinustlowU16);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref tlowMintDetU16);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref tlowMintDetxImageDiffU16);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref errSlopeMultRadialErr);
                // Remove average from hi and low image.
                imageHiAvgMeanU16 = calcImageCenterMean(p_milImageHiU16[uCal.g_Lens, uCal.g_Range]);
                imageLowAvgMeanU16 = calcImageCenterMean(p_milImageLowU16[uCal.g_Lens, uCal.g_Range]);
                MIL.MimArith(p_milImageHiU16[uCal.g_Lens, uCal.g_Range], imageHiAvgMeanU16, imageHiMinusImageCenterAvgU16, MIL.M_SUB_CONST + MIL.M_SATURATION);
                MIL.MimArith(p_milImageLowU16[uCal.g_Lens, uCal.g_Range], imageLowAvgMeanU16, imageLowMinusImageCenterAvgU16, MIL.M_SUB_CONST + MIL.M_SATURATION);
                // Difference between hi and low images at same detector temp.
                MIL.MimArith(imageHiMinusImageCenterAvgU16, imageLowMinusImageCenterAvgU16, imageDiffU16, MIL.M_SUB);
                // T[det,i]-T[det,0] t[det,i]-t[det,0]
                thiDetC = p_ImageHiSetDetTempC[uCal.g_Lens, uCal.g_Range];
                tlowDetC = p_ImageLowSetDetTempC[uCal.g_Lens, uCal.g_Range];
                thiDetU16 = thiDetC * uCal.g_16BitResolution + uCal.g_16Bit0;
                tlowDetU16 = tlowDetC * uCal.g_16BitResolution + uCal.g_16Bit0;
                MIL.MimArith(p_milImageHiU16[uCal.g_Lens, uCal.g_Range], thiDetU16, thiMinustlowU16, MIL.M_SUB_CONST + MIL.M_SATURATION);
                MIL.MimArith(p_milImageLowU16[uCal.g_Lens, uCal.g_Range], tlowDetU16, tlowMintDetU16, MIL.M_SUB_CONST + MIL.M_SATURATION);
                // This forms the per-pixel denominator (high - Thi) - (low - Tlow). In the running
                // example, high - Thi = 90 and low - Tlow = 40 give 50.
                MIL.MimArith(thiMinustlowU16, tlowMintDetU16, tlowMintDetxImageDiffU16, MIL.M_SUB);
                lock (p_Optical_ThreadLock)
                {
                    // Continuing the example, the slope is 100 / 50 = 2 and the offset is 100 - 2
                    // * 40 = 20. Both are written under the optical lock, so
                    // OpticalOffsetRadial_Apply sees either the old pair or the new pair, never a
                    // mix.
                    MIL.MimArith(imageDiffU16, tlowMintDetxImageDiffU16, p_milErrSlopeF32[uCal.g_Lens, uCal.g_Range], MIL.M_DIV);
                    MIL.MimArith(p_milErrSlopeF32[uCal.g_Lens, uCal.g_Range], tlowMintDetU16, errSlopeMultRadialErr, MIL.M_MULT);
                    MIL.MimArith(imageLowMinusImageCenterAvgU16, errSlopeMultRadialErr, p_milErrOffsetF32[uCal.g_Lens, uCal.g_Range], MIL.M_SUB);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                // Only buffers that were allocated are freed, so a failure part way through still
                // releases the earlier ones.
                if (imageHiMinusImageCenterAvgU16 != MIL.M_NULL) { MIL.MbufFree(imageHiMinusImageCenterAvgU16); }
                if (imageLowMinusImageCenterAvgU16 != MIL.M_NULL) { MIL.MbufFree(imageLowMinusImageCenterAvgU16); }
                if (imageDiffU16 != MIL.M_NULL) { MIL.MbufFree(imageDiffU16); }
                if (thiMinustlowU16 != MIL.M_NULL) { MIL.MbufFree(thiMinustlowU16); }
                if (tlowMintDetU16 != MIL.M_NULL) { MIL.MbufFree(tlowMintDetU16); }
                if (tlowMintDetxImageDiffU16 != MIL.M_NULL) { MIL.MbufFree(tlowMintDetxImageDiffU16); }
                if (errSlopeMultRadialErr != MIL.M_NULL) { MIL.MbufFree(errSlopeMultRadialErr); }
            }
        }

        /// <summary>
        /// Returns an image's mean over the center mask. It attaches p_milCenterMaskU8 as the
        /// buffer's region, runs the statistics, and then deletes the region so that later
        /// full-image operations on the same buffer cover every pixel. The mask has the full image
        /// size set in AllocateMilBuffers_LensCal. If an exception occurs, the method returns 0.
        /// </summary>
        private static double calcImageCenterMean(MIL_ID imageU16_)
        {
            double avgMean = 0.0;

            try
            {
                MIL.MbufSetRegion(imageU16_, p_milCenterMaskU8, MIL.M_DEFAULT, 1415, MIL.M_DEFAULT);
                MIL.MimStatCalculate(p_milStatContext, imageU16_, p_milStatResult, MIL.M_DEFAULT);
                MIL.MimGetResult(p_milStatResult, 343597386189L, ref avgMean);
                MIL.MbufSetRegion(imageU16_, MIL.M_NULL, MIL.M_DEFAULT, MIL.M_DELETE, MIL.M_DEFAULT);
                return avgMean;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
                return 0.0;
            }
        }

        /// <summary>
        /// Builds a unit radial curve over the whole image for the current cell's order and stores
        /// it in p_milLensTempCurveF32, and CalcRadialCorrection later scales it. For integer
        /// orders the curve is (r/R) raised to the order, where r is a pixel's distance from the
        /// image center and R is the normaliser computed below.
        /// </summary>
        public static void CalcRadialCurve()
        {
            // Create Lens Temperature Correction Curve
            float[,] lensTempCurve = null;
            int y0 = 0;
            int x0 = 0;
            double cx = 0.0;
            double cy = 0.0;
            double cx2 = 0.0;
            double cy2 = 0.0;
            double dx = 0.0;
            double dy = 0.0;
            double rm = 0.0;
            double rm2 = 0.0;
            double rm3 = 0.0;
            double rm4 = 0.0;
            double poly = 0.0;
            double polyOrder = 0.0;
            double cx2PlusCy2 = 0.0;
            double cx2PlusCy2Sqrt = 0.0;
            double cx2PlusCy2PowerOf1d5 = 0.0;
            double cx2PlusCy2PowerOf2 = 0.0;
            double k1 = 0.0;
            double k2 = 0.0;
            double k3 = 0.0;
            double k4 = 0.0;
            double k5 = 0.0;
            double k6 = 0.0;
            double k7 = 0.0;
            double k8 = 0.0;
            double k9 = 0.0;
            double k10 = 0.0;

            try
            {
                lensTempCurve = new float[uCal.g_ImageSizeY, uCal.g_ImageSizeX];
                polyOrder = p_RadialPolyOrder[uCal.g_Lens, uCal.g_Range];
                // Fractional orders blend the two neighbouring powers linearly. For example, order
                // 2.25 gives k3 = 0.25 and k2 = 0.75, so the curve is 0.75(r/R)^2 + 0.25(r/R)^3.
                // An order outside 1 to 4 matches no branch, so every weight stays 0 and the curve
                // is 0.
                if (polyOrder == 1.0) { k1 = 1.0; }
                else if (polyOrder < 2.0) { k2 = polyOrder - 1.0; k1 = 1.0 - k2; }
                else if (polyOrder == 2.0) { k2 = 1.0; }
                else if (polyOrder < 3.0) { k3 = polyOrder - 2.0; k2 = 1.0 - k3; }
                else if (polyOrder == 3.0) { k3 = 1.0; }
                else if (polyOrder < 4.0) { k4 = polyOrder - 3.0; k3 = 1.0 - k4; }
                else if (polyOrder == 4.0) { k4 = 1.0; }
                // cx and cy are the center in pixel coordinates. For a 640-wide image, cx = 320 -
                // 0.5 = 319.5, halfway between columns 319 and 320.
                cx = uCal.g_ImageSizeX / 2.0 - 0.5;
                cy = uCal.g_ImageSizeY / 2.0 - 0.5;
                // For 640 columns, cx2 = 640 - 319.5 = 320.5, half a pixel past the farthest pixel
                // center at 319.5. R = sqrt(cx2^2 + cy2^2) therefore exceeds every pixel's r, and
                // r/R stays below 1.
                cx2 = uCal.g_ImageSizeX - cx;
                cy2 = uCal.g_ImageSizeY - cy;
                cx2PlusCy2 = (cx2 * cx2) + (cy2 * cy2);
                cx2PlusCy2Sqrt = Math.Sqrt(cx2PlusCy2);
                cx2PlusCy2PowerOf1d5 = cx2PlusCy2Sqrt * cx2PlusCy2;
                cx2PlusCy2PowerOf2 = cx2PlusCy2Sqrt * cx2PlusCy2PowerOf1d5;
                k6 = 1.0 / cx2PlusCy2Sqrt;
                k8 = 1.0 / cx2PlusCy2;
                k9 = 1.0 / cx2PlusCy2PowerOf1d5;
                k10 = 1.0 / cx2PlusCy2PowerOf2;
                // k8 is read into k7 before it is overwritten, so k7 = k2/R^2. After this block,
                // k5, k7, k8 and k9 hold the weights divided by R, R^2, R^3 and R^4.
                k5 = k6 * k1;
                k7 = k8 * k2;
                k8 = k9 * k3;
                k9 = k10 * k4;
                for (y0 = 0; y0 < uCal.g_ImageSizeY; y0++)
                {
                    for (x0 = 0; x0 < uCal.g_ImageSizeX; x0++)
                    {
                        dx = x0 - cx;
                        dy = y0 - cy;
                        // r is the Euclidean distance of each pixel center from (cx, cy). Its
                        // powers are built by repeated multiplication rather than Math.Pow.
                        rm = Math.Sqrt((dx * dx) + (dy * dy));
                        rm2 = rm * rm;
                        rm3 = rm * rm2;
                        rm4 = rm * rm3;
                        poly = (k9 * rm4) + (k8 * rm3) + (k7 * rm2) + (k5 * rm);
                        lensTempCurve[y0, x0] = (float)(poly);
                    }
                }
                // The float array is [row, column], matching the Y-by-X layout that MbufPut writes
                // into the buffer.
                MIL.MbufPut(p_milLensTempCurveF32, lensTempCurve);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Scales the unit curve to counts with gain = (radial scale factor * deltaC + fine tune) *
        /// g_16BitResolution. For example, factor 0.5, fine tune 0, deltaC 2 and resolution 100
        /// give a gain of 100. At order 1, a pixel at r/R = 0.5 then gains 50 counts when
        /// OpticalOffsetRadial_Apply adds the result. CalcRadialCurve must fill the curve first.
        /// </summary>
        public static void CalcRadialCorrection()
        {
            double tDetC = 0.0;
            double deltaC = 0.0;
            double scale = 0.0;

            try
            {
                tDetC = (p_ImageLowSetDetTempC[uCal.g_Lens, uCal.g_Range] + p_ImageHiSetDetTempC[uCal.g_Lens, uCal.g_Range]) / 2.0;
                deltaC = uCal.g_DetTempAvgC - tDetC;
                scale = (p_RadialScaleFactor[uCal.g_Lens, uCal.g_Range] * deltaC + p_RadialFineTune[uCal.g_Lens, uCal.g_Range]) * uCal.g_16BitResolution;
                lock (p_LensTemp_ThreadLock)
                {
                    // The lock stops OpticalOffsetRadial_Apply from adding the correction while it
                    // is being rewritten.
                    MIL.MimArith(p_milLensTempCurveF32, scale, p_milRadialCorrectionF32, MIL.M_MULT_CONST + MIL.M_SATURATION);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Builds the lookup table on a thread-pool task and returns that task. The callers in this
        /// class do not await it, so the build finishes after they return. When pPerformance
        /// enables timing, the build time is recorded in milliseconds.
        /// </summary>
        public static Task CreateLookup_Task()
        {
            return Task.Run(() => {
                   try
                   {
                       long f = 0L;
                       // The tick difference is converted to milliseconds using the counter
                       // frequency. For example, frequency 10,000,000 and 2,500,000 ticks give
                       // 1000 * 2,500,000 / 10,000,000 = 250 ms.
                       if (pPerformance.g_FLoaded) { QueryPerformanceFrequency(out f); }
                       long t0 = 0L;
                       if (pPerformance.g_CreateLensCalLookupEnable) { QueryPerformanceCounter(out t0); }
                       createCalCurveLookup();
                       if (pPerformance.g_CreateLensCalLookupEnable)
                       {
                           long t1 = 0L;
                           QueryPerformanceCounter(out t1);
                           pPerformance.g_CreateLensCalLookup = ((1000.0 * (t1 - t0)) / f);
                       }
                   }
                   catch (Exception ex)
                   {
                       pException.ProcessException(ex, true);
                   }
               });
        }

        /// <summary>
        /// Fills a 65536-entry table. Each count is converted to degrees C through g_16Bit0 and
        /// g_16BitResolution, the current cell's pLensCoef polynomial is applied, and the result is
        /// converted back to counts. The whole build holds the table lock, so CalCurve_Apply waits
        /// instead of mapping frames with a table being replaced.
        /// </summary>
        private static void createCalCurveLookup()
        {
            ushort[] lookupTable = null;
            int xu16 = 0;
            double xd = 0.0;
            double yd = 0.0;
            double x2 = 0.0;

            try
            {
                lock (p_LookupTable_ThreadLock)
                {
                    if (pPerformance.g_LensCalLookupLockEnable) { pPerformance.g_LensCalLookupLock++; }
                    lookupTable = new ushort[65536];
                    for (xu16 = 0; xu16 <= 65535; xu16++)
                    {
                        xd = xu16;
                        // This converts a count to a temperature. With g_16Bit0 1000 and
                        // resolution 100, count 3800 maps to 28 C.
                        yd = (xd - uCal.g_16Bit0) / uCal.g_16BitResolution;
                        // Orders 1 to 5 are evaluated. Any other order leaves yd unchanged, so the
                        // table becomes the identity mapping after clamping and rounding.
                        switch (pLensCoef.g_Order[uCal.g_Lens, uCal.g_Range])
                        {
                            case 1:
                                // For order 1, coefficient1 = 1.02 and coefficient0 = -0.5 turn 28
                                // C into 1.02 * 28 - 0.5 = 28.06 C.
                                yd = pLensCoef.g_CalCurveCoef1[uCal.g_Lens, uCal.g_Range] * yd + pLensCoef.g_CalCurveCoef0[uCal.g_Lens, uCal.g_Range];
                                break;
                            case 2:
                                yd = pLensCoef.g_CalCurveCoef2[uCal.g_Lens, uCal.g_Range] * (yd * yd) + pLensCoef.g_CalCurveCoef1[uCal.g_Lens, uCal.g_Range] * yd + pLensCoef.g_CalCurveCoef0[uCal.g_Lens, uCal.g_Range];
                                break;
                            case 3:
                                // x2 caches yd squared so that higher powers become products: yd^3
                                // = x2 * yd, yd^4 = x2 * x2 and yd^5 = x2 * x2 * yd.
                                x2 = yd * yd;
                                yd = pLensCoef.g_CalCurveCoef3[uCal.g_Lens, uCal.g_Range] * x2 * yd + pLensCoef.g_CalCurveCoef2[uCal.g_Lens, uCal.g_Range] * x2 + pLensCoef.g_CalCurveCoef1[uCal.g_Lens, uCal.g_Range] * yd + pLensCoef.g_CalCurveCoef0[uCal.g_Lens, uCal.g_Range];
                                break;
                            case 4:
                                x2 = yd * yd;
                                yd = pLensCoef.g_CalCurveCoef4[uCal.g_Lens, uCal.g_Range] * x2 * x2 + pLensCoef.g_CalCurveCoef3[uCal.g_Lens, uCal.g_Range] * x2 * yd + pLensCoef.g_CalCurveCoef2[uCal.g_Lens, uCal.g_Range] * x2 + pLensCoef.g_CalCurveCoef1[uCal.g_Lens, uCal.g_Range] * yd +pLensCoef.g_CalCurveCoef0[uCal.g_Lens, uCal.g_Range];
                                break;
                            case 5:
                                x2 = yd * yd;
                                yd = pLensCoef.g_CalCurveCoef5[uCal.g_Lens, uCal.g_Range] * x2 * x2 * yd + pLensCoef.g_CalCurveCoef4[uCal.g_Lens, uCal.g_Range] * x2 * x2 + pLensCoef.g_CalCurveCoef3[uCal.g_Lens, uCal.g_Range] * x2 * yd + pLensCoef.g_CalCurveCoef2[uCal.g_Lens, uCal.g_Range] * x2 + pLensCoef.g_CalCurveCoef1[uCal.g_Lens, uCal.g_Range] * yd + pLensCoef.g_CalCurveCoef0[uCal.g_Lens, uCal.g_Range];
                                break;
                        }
                        // The temperature is converted back to counts and clamped to 0 through
                        // 65535, so Convert.ToUInt16 cannot overflow. Convert.ToUInt16 rounds
                        // halves to even, so 3805.5 becomes 3806 and 3804.5 becomes 3804.
                        yd = yd * uCal.g_16BitResolution + uCal.g_16Bit0;
                        if (yd < 0.0) { yd = 0.0; }
                        else if (yd > 65535.0) { yd = 65535.0; }
                        lookupTable[xu16] = Convert.ToUInt16(yd);
                    }
                    // The finished table is copied into the MIL table while the lock is still
                    // held.
                    MIL.MbufPut(g_milLookupTableU16, lookupTable);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Maps uImage.g_milProcessU16 through the table in place. It holds the same lock as the
        /// builder, so each frame uses either the old complete table or the new one. The
        /// pPerformance counter counts lock entries from both this method and the builder.
        /// </summary>
        public static void CalCurve_Apply()
        {
            try
            {
                lock (p_LookupTable_ThreadLock)
                {
                    if (pPerformance.g_LensCalLookupLockEnable) { pPerformance.g_LensCalLookupLock++; }
                    MIL.MimLutMap(uImage.g_milProcessU16, uImage.g_milProcessU16, g_milLookupTableU16);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// LoadFactoryDefaults: Loads the default calibration images and settings for the current lens and range.
        /// </summary>
        public static void LoadFactoryDefaults()
        {
            try
            {
                // Only the current cell is read from the factory INI and images, with messages
                // shown. Settings are marked changed because nothing is written to the user's INI
                // here.
                LoadSingleINI(uUtility.g_AppDir + "Calibration\\Lens Calibration\\LensCal.ini", uCal.g_Lens, uCal.g_Range, true);
                Set_SettingsChanged(true);
                LoadSingleImages(uUtility.g_AppDir + "Calibration\\Lens Calibration\\", uCal.g_Lens, uCal.g_Range, true);
                // The curve coefficients are read from the same factory file as the lens settings,
                // and their form grid is refreshed when that form is loaded.
                pLensCoef.LoadSingleINI(uUtility.g_AppDir + "Calibration\\Lens Calibration\\LensCal.ini", uCal.g_Lens, uCal.g_Range, true);
                pLensCoef.Set_MemoryChanged(true);
                if (pLensCoef.g_FLoaded) { pLensCoef.g_Form.CopyArrayToGrid(); }
                // SetIni_vLensCal passes false to the enable and order setters. The values are
                // also already stored, so those setters see no change and do not recompute, which
                // is why the recomputation below is explicit.
                SetIni_vLensCal();
                pLensCoef.SetIni_vLensCoef();
                // This repeats the sequence in SetIni_LensCalEnable. Optical error is computed
                // when both images exist, then the radial curve and its correction, and then the
                // curve coefficients with a background table build when they were calculated.
                if (g_LensCalEnable[uCal.g_Lens, uCal.g_Range])
                {
                    if (g_OpticalEnable[uCal.g_Lens, uCal.g_Range] && g_ImageLowSet[uCal.g_Lens, uCal.g_Range] && g_ImageHiSet[uCal.g_Lens, uCal.g_Range])
                    {
                        CalcOpticalError();
                    }
                    if (g_RadialEnable[uCal.g_Lens, uCal.g_Range])
                    {
                        CalcRadialCurve();
                        CalcRadialCorrection();
                    }
                    if (g_CalCurveEnable[uCal.g_Lens, uCal.g_Range])
                    {
                        pLensCoef.CalcCurveCoefficients();
                        if (pLensCoef.g_CoefficientsCalculated[uCal.g_Lens, uCal.g_Range])
                        {
                            // The task is not awaited, so the success message can appear before
                            // the lookup table is ready.
                            CreateLookup_Task();
                        }
                    }
                }
                uUtility.ShowInfoMessage("The factory images and settings were loaded successfuly.", "Load Factory Images and Settings");
            }        
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// RestoreFactoryDefaults: Loads the default INI file and calibration images.
        /// </summary>
        public static void RestoreFactoryDefaults()
        {
            try
            {
                // Unlike LoadFactoryDefaults, this loads every cell, with false passed for the
                // message argument, and marks the current cell's settings and loaded images as
                // unchanged. It then writes the factory state over the user's INI file and image
                // directory.
                LoadAllINI(uUtility.g_AppDir + "Calibration\\Lens Calibration\\LensCal.ini", false);
                Set_SettingsChanged(false);
                LoadAllImages(uUtility.g_AppDir + "Calibration\\Lens Calibration\\", false);
                pLensCoef.LoadAllINI(uUtility.g_AppDir + "Calibration\\Lens Calibration\\LensCal.ini", true);
                pLensCoef.Set_MemoryChanged(false);
                if (pLensCoef.g_FLoaded) { pLensCoef.g_Form.CopyArrayToGrid(); }
                SetIni_vLensCal();
                pLensCoef.SetIni_vLensCoef();
                if (g_LensCalEnable[uCal.g_Lens, uCal.g_Range])
                {
                    if (g_OpticalEnable[uCal.g_Lens, uCal.g_Range] && g_ImageLowSet[uCal.g_Lens, uCal.g_Range] && g_ImageHiSet[uCal.g_Lens, uCal.g_Range])
                    {
                        CalcOpticalError();
                    }
                    if (g_RadialEnable[uCal.g_Lens, uCal.g_Range])
                    {
                        CalcRadialCurve();
                        CalcRadialCorrection();
                    }
                    if (g_CalCurveEnable[uCal.g_Lens, uCal.g_Range])
                    {
                        pLensCoef.CalcCurveCoefficients();
                        if (pLensCoef.g_CoefficientsCalculated[uCal.g_Lens, uCal.g_Range])
                        {
                            CreateLookup_Task();
                        }
                    }
                }
                uUtility.ShowInfoMessage("The factory images and settings for all lenses and ranges were loaded successfuly.", "Restore Factory Images and Settings");
                // Saving happens after recomputation and after the first message. Images are
                // written under uUtility.g_FileDir, while they were read from uUtility.g_AppDir.
                SaveAllINI(uINI.g_LensCalIniFilename);
                saveAllImages(uUtility.g_FileDir + "Lens Calibration\\");
                pLensCoef.SaveAllINI(uINI.g_LensCalIniFilename);
                uUtility.ShowInfoMessage("The factory images and settings for all lenses and ranges were saved successfuly.", "Restore Factory Images and Settings");
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        #endregion

        #region Form Updates
        /// <summary>
        /// Set_vLensCal: Updates the highlighting on the form tabs and buttons.
        /// </summary>
        public static void Set_vLensCal()
        {
            // This re-applies the current cell's stored flags through the setters, which rewrite
            // the same values and push them to the form so the highlighting matches the selected
            // cell.
            Set_TempImageChanged(E_LowHi.low_, p_ImageLowChanged[uCal.g_Lens, uCal.g_Range]);
            Set_TempImageChanged(E_LowHi.hi_, p_ImageHiChanged[uCal.g_Lens, uCal.g_Range]);
            Set_SettingsChanged(p_SettingsChanged[uCal.g_Lens, uCal.g_Range]);
        }

        /// <summary>
        /// The flag is written for the currently selected cell, whatever cell the image belongs to.
        /// It is mirrored to the form when the form is loaded.
        /// </summary>
        public static void Set_TempImageChanged(E_LowHi lowHi_, bool changed_)
        {
            try
            {
                if (lowHi_ == E_LowHi.low_)
                {
                    p_ImageLowChanged[uCal.g_Lens, uCal.g_Range] = changed_;
                }
                else
                {
                    p_ImageHiChanged[uCal.g_Lens, uCal.g_Range] = changed_;
                }
                if (g_FLoaded)
                {
                    if (lowHi_ == E_LowHi.low_) { g_Form.TempImageChanged(E_LowHi.low_, changed_); }
                    else { g_Form.TempImageChanged(E_LowHi.hi_, changed_); }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Like Set_TempImageChanged, this writes only the currently selected cell's flag.
        /// </summary>
        public static void Set_SettingsChanged(bool changed_)
        {
            try
            {
                p_SettingsChanged[uCal.g_Lens, uCal.g_Range] = changed_;
                if (g_FLoaded) { g_Form.SettingsChanged(changed_); }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// SetIni_vLensCal: Updates the dialog upon loading an ini file.
        /// </summary>
        public static void SetIni_vLensCal()
        {
            // Pushes every stored value of the current cell through its setter so that the form
            // matches memory. The false arguments stop the enable and order setters from
            // recomputing, and because each value is written back unchanged, those setters would
            // return early anyway.
            SetIni_QuadrantAverage(g_QuadrantAverage);
            SetIni_NoiseReduction(g_NoiseReduction);

            SetIni_LensCalEnable(g_LensCalEnable[uCal.g_Lens, uCal.g_Range], false);

            SetIni_OpticalEnable(g_OpticalEnable[uCal.g_Lens, uCal.g_Range], false);
            SetIni_OpticalScaleFactor(p_OpticalScaleFactor[uCal.g_Lens, uCal.g_Range]);
            SetIni_OpticalFineTune(p_OpticalFineTune[uCal.g_Lens, uCal.g_Range]);

            SetIni_ImageLowSceneTemp(g_ImageLowSceneTempC[uCal.g_Lens, uCal.g_Range]);
            SetIni_ImageHiSceneTemp(g_ImageHiSceneTempC[uCal.g_Lens, uCal.g_Range]);
            SetIni_ImageLowSet(g_ImageLowSet[uCal.g_Lens, uCal.g_Range]);
            SetIni_ImageHiSet(g_ImageHiSet[uCal.g_Lens, uCal.g_Range]);
            SetIni_ImageLowSetSceneTemp(p_ImageLowSetSceneTempC[uCal.g_Lens, uCal.g_Range]);
            SetIni_ImageHiSetSceneTemp(p_ImageHiSetSceneTempC[uCal.g_Lens, uCal.g_Range]);
            SetIni_ImageLowSetDetTemp(p_ImageLowSetDetTempC[uCal.g_Lens, uCal.g_Range]);
            SetIni_ImageHiSetDetTemp(p_ImageHiSetDetTempC[uCal.g_Lens, uCal.g_Range]);

            SetIni_OffsetEnable(g_OffsetEnable[uCal.g_Lens, uCal.g_Range]);
            SetIni_OffsetScaleFactor(p_OffsetScaleFactor[uCal.g_Lens, uCal.g_Range]);
            SetIni_OffsetFineTune(p_OffsetFineTune[uCal.g_Lens, uCal.g_Range]);

            SetIni_CalCurveEnable(g_CalCurveEnable[uCal.g_Lens, uCal.g_Range], false);

            SetIni_RadialEnable(g_RadialEnable[uCal.g_Lens, uCal.g_Range], false);
            SetIni_RadialScaleFactor(p_RadialScaleFactor[uCal.g_Lens, uCal.g_Range]);
            SetIni_RadialFineTune(p_RadialFineTune[uCal.g_Lens, uCal.g_Range]);
            SetIni_RadialPolyOrder(p_RadialPolyOrder[uCal.g_Lens, uCal.g_Range], false);
        }

        /// <summary>
        /// This flag is global, not per cell, and the setter also sets the form's checkbox.
        /// </summary>
        public static void SetIni_QuadrantAverage(bool enable_)
        {
            try
            {
                g_QuadrantAverage = enable_;
                if (g_FLoaded) { g_Form.IchkQuadrantAverage_Checked = enable_; }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_NoiseReduction(bool enable_)
        {
            try
            {
                g_NoiseReduction = enable_;
                if (g_FLoaded) { g_Form.IchkNoiseReduction_Checked = enable_; }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_ImageLowSceneTemp(double newValC_)
        {
            try
            {
                g_ImageLowSceneTempC[uCal.g_Lens, uCal.g_Range] = newValC_;
                if (g_FLoaded)
                {
                    // The maximum is opened to decimal.MaxValue first, so the new minimum is never
                    // above the current maximum while the bounds change. Bounds are set before
                    // Value so the value is checked against the new range. Values are shown in the
                    // user's units but stored in degrees C.
                    g_Form.InudImageLowSceneTemp_Maximum = decimal.MaxValue;
                    g_Form.InudImageLowSceneTemp_Minimum = (decimal)uUtility.MetricToCurrUnits_Temp(uCal.g_CameraRangeMinC);
                    g_Form.InudImageLowSceneTemp_Maximum = (decimal)uUtility.MetricToCurrUnits_Temp(uCal.g_CameraRangeMaxC);
                    g_Form.InudImageLowSceneTemp_Value = (decimal)uUtility.MetricToCurrUnits_Temp(newValC_);
                    g_Form.IlblImageLowSceneTempDeg_Text = uUtility.g_DegreeString;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_ImageHiSceneTemp(double newValC_)
        {
            try
            {
                // This follows the same steps as SetIni_ImageLowSceneTemp, for the high image's
                // target temperature.
                g_ImageHiSceneTempC[uCal.g_Lens, uCal.g_Range] = newValC_;
                if (g_FLoaded)
                {
                    g_Form.InudImageHiSceneTemp_Maximum = decimal.MaxValue;
                    g_Form.InudImageHiSceneTemp_Minimum = (decimal)uUtility.MetricToCurrUnits_Temp(uCal.g_CameraRangeMinC);
                    g_Form.InudImageHiSceneTemp_Maximum = (decimal)uUtility.MetricToCurrUnits_Temp(uCal.g_CameraRangeMaxC);
                    g_Form.InudImageHiSceneTemp_Value = (decimal)uUtility.MetricToCurrUnits_Temp(newValC_);
                    g_Form.IlblImageHiSceneTempDeg_Text = uUtility.g_DegreeString;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// The form group that shows the low image's set temperatures is enabled only while a low
        /// image exists for the current cell.
        /// </summary>
        public static void SetIni_ImageLowSet(bool val_)
        {
            try
            {
                g_ImageLowSet[uCal.g_Lens, uCal.g_Range] = val_;
                if (g_FLoaded) { g_Form.IgrpImageLowSet_Enabled = val_; }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_ImageHiSet(bool val_)
        {
            try
            {
                g_ImageHiSet[uCal.g_Lens, uCal.g_Range] = val_;
                if (g_FLoaded) { g_Form.IgrpImageHiSet_Enabled = val_; }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_ImageLowSetSceneTemp(double newValC_)
        {
            try
            {
                p_ImageLowSetSceneTempC[uCal.g_Lens, uCal.g_Range] = newValC_;
                if (g_FLoaded)
                {
                    // The scene temperature is shown to one decimal, so a converted value of 68.04
                    // displays as 68.0.
                    g_Form.IlblImageLowSetSceneTemp_Text = String.Format("{0:0.0}", Math.Round(uUtility.MetricToCurrUnits_Temp(newValC_), 1));
                    g_Form.IlblImageLowSetSceneTempDeg_Text = uUtility.g_DegreeString;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_ImageHiSetSceneTemp(double newValC_)
        {
            try
            {
                p_ImageHiSetSceneTempC[uCal.g_Lens, uCal.g_Range] = newValC_;
                if (g_FLoaded)
                {
                    g_Form.IlblImageHiSetSceneTemp_Text = String.Format("{0:0.0}", Math.Round(uUtility.MetricToCurrUnits_Temp(newValC_), 1));
                    g_Form.IlblImageHiSetSceneTempDeg_Text = uUtility.g_DegreeString;
                }
            }
            catch (Exception exc)
            {
                pException.ProcessException(exc, true);
            }
        }

        public static void SetIni_ImageLowSetDetTemp(double newValC_)
        {
            try
            {
                p_ImageLowSetDetTempC[uCal.g_Lens, uCal.g_Range] = newValC_;
                if (g_FLoaded)
                {
                    // Detector temperatures are shown to two decimals, so 28.456 displays as
                    // 28.46.
                    g_Form.IlblImageLowSetDetTemp_Text = String.Format("{0:0.00}", Math.Round(uUtility.MetricToCurrUnits_Temp(newValC_), 2));
                    g_Form.IlblImageLowSetDetTempDeg_Text = uUtility.g_DegreeString;
                }
            }
            catch (Exception exc)
            {
                pException.ProcessException(exc, true);
            }
        }

        public static void SetIni_ImageHiSetDetTemp(double newValC_)
        {
            try
            {
                p_ImageHiSetDetTempC[uCal.g_Lens, uCal.g_Range] = newValC_;
                if (g_FLoaded)
                {
                    g_Form.IlblImageHiSetDetTemp_Text = String.Format("{0:0.00}", Math.Round(uUtility.MetricToCurrUnits_Temp(newValC_), 2));
                    g_Form.IlblImageHiSetDetTempDeg_Text = uUtility.g_DegreeString;
                }
            }
            catch (Exception exc)
            {
                pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Stores and displays the new state, and returns early when the value did not change or
        /// calcCorrections_ is false. Turning calibration on recomputes the optical error, radial
        /// correction and lookup table for the current cell. Turning it off recomputes nothing, and
        /// earlier results stay in their buffers.
        /// </summary>
        public static void SetIni_LensCalEnable(bool enable_, bool calcCorrections_ = true)
        {
            try
            {
                // The previous value is captured before it is overwritten, because the early
                // return depends on comparing the two.
                bool lensCalEnableTemp = g_LensCalEnable[uCal.g_Lens, uCal.g_Range];
                g_LensCalEnable[uCal.g_Lens, uCal.g_Range] = enable_;
                if (g_FLoaded) { g_Form.IchkEnable_Checked = enable_; }
                if (lensCalEnableTemp == enable_) { return; }
                if (!(calcCorrections_)) { return; }
                if (g_LensCalEnable[uCal.g_Lens, uCal.g_Range])
                {
                    if (g_OpticalEnable[uCal.g_Lens, uCal.g_Range] && g_ImageLowSet[uCal.g_Lens, uCal.g_Range] && g_ImageHiSet[uCal.g_Lens, uCal.g_Range])
                    {
                        CalcOpticalError();
                    }
                    if (g_RadialEnable[uCal.g_Lens, uCal.g_Range])
                    {
                        CalcRadialCurve();
                        CalcRadialCorrection();
                    }
                    if (g_CalCurveEnable[uCal.g_Lens, uCal.g_Range])
                    {
                        pLensCoef.CalcCurveCoefficients();
                        if (pLensCoef.g_CoefficientsCalculated[uCal.g_Lens, uCal.g_Range])
                        {
                            CreateLookup_Task();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// The optical error is recomputed only when the value actually changes to true, lens
        /// calibration is on and both images are set. createOptErr_ defaults to true, so a call
        /// with one argument can trigger the recomputation.
        /// </summary>
        public static void SetIni_OpticalEnable(bool enable_, bool createOptErr_ = true)
        {
            try
            {
                bool opticalEnableTemp = g_OpticalEnable[uCal.g_Lens, uCal.g_Range];
                g_OpticalEnable[uCal.g_Lens, uCal.g_Range] = enable_;
                if (g_FLoaded) { g_Form.IchkOpticalEnable_Checked = enable_; }
                if (opticalEnableTemp == enable_) { return; }
                if (!(createOptErr_)) { return; }
                if (g_LensCalEnable[uCal.g_Lens, uCal.g_Range] && g_OpticalEnable[uCal.g_Lens, uCal.g_Range] && g_ImageLowSet[uCal.g_Lens, uCal.g_Range] && g_ImageHiSet[uCal.g_Lens, uCal.g_Range])
                {
                    CalcOpticalError();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// The factor is stored and displayed with no recomputation, because
        /// OpticalOffsetRadial_Apply reads it on every frame.
        /// </summary>
        public static void SetIni_OpticalScaleFactor(double newVal_, bool createLookup_ = true)
        {
            try
            {
                p_OpticalScaleFactor[uCal.g_Lens, uCal.g_Range] = newVal_;
                if (g_FLoaded)
                {
                    g_Form.InudOpticalScaleFactor_Maximum = decimal.MaxValue;
                    g_Form.InudOpticalScaleFactor_Minimum = (decimal)SCALE_FACTOR_MIN;
                    g_Form.InudOpticalScaleFactor_Maximum = (decimal)SCALE_FACTOR_MAX;
                    g_Form.InudOpticalScaleFactor_Value = (decimal)newVal_;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_OpticalFineTune(double newVal_, bool createLookup_ = true)
        {
            try
            {
                p_OpticalFineTune[uCal.g_Lens, uCal.g_Range] = newVal_;
                if (g_FLoaded)
                {
                    g_Form.InudOpticalFineTune_Maximum = decimal.MaxValue;
                    g_Form.InudOpticalFineTune_Minimum = (decimal)FINE_TUNE_MIN;
                    g_Form.InudOpticalFineTune_Maximum = (decimal)FINE_TUNE_MAX;
                    g_Form.InudOpticalFineTune_Value = (decimal)newVal_;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// No recomputation is needed, because OpticalOffsetRadial_Apply computes the offset on
        /// each frame from the stored values.
        /// </summary>
        public static void SetIni_OffsetEnable(bool newVal_)
        {
            try
            {
                g_OffsetEnable[uCal.g_Lens, uCal.g_Range] = newVal_;
                if (g_FLoaded) { g_Form.IchkOffsetEnable_Checked = newVal_; }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// The offset scale factor takes effect on the next frame, because the offset is recomputed
        /// from it on every call of OpticalOffsetRadial_Apply.
        /// </summary>
        public static void SetIni_OffsetScaleFactor(double newVal_, bool createLookup_ = true)
        {
            try
            {
                p_OffsetScaleFactor[uCal.g_Lens, uCal.g_Range] = newVal_;
                if (g_FLoaded)
                {
                    g_Form.InudOffsetScaleFactor_Maximum = decimal.MaxValue;
                    g_Form.InudOffsetScaleFactor_Minimum = (decimal)SCALE_FACTOR_MIN;
                    g_Form.InudOffsetScaleFactor_Maximum = (decimal)SCALE_FACTOR_MAX;
                    g_Form.InudOffsetScaleFactor_Value = (decimal)newVal_;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// The offset fine tune is used the same way, added in degrees C before conversion to
        /// counts on each frame.
        /// </summary>
        public static void SetIni_OffsetFineTune(double newVal_, bool createLookup_ = true)
        {
            try
            {
                p_OffsetFineTune[uCal.g_Lens, uCal.g_Range] = newVal_;
                if (g_FLoaded)
                {
                    g_Form.InudOffsetFineTune_Maximum = decimal.MaxValue;
                    g_Form.InudOffsetFineTune_Minimum = (decimal)FINE_TUNE_MIN;
                    g_Form.InudOffsetFineTune_Maximum = (decimal)FINE_TUNE_MAX;
                    g_Form.InudOffsetFineTune_Value = (decimal)newVal_;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// On a change to true with lens calibration on, the curve is rebuilt and then scaled. The
        /// curve must come first because CalcRadialCorrection reads it.
        /// </summary>
        public static void SetIni_RadialEnable(bool newVal_, bool calcRadialCorrection_ = true)
        {
            try
            {
                bool radialEnableTemp = g_RadialEnable[uCal.g_Lens, uCal.g_Range];
                g_RadialEnable[uCal.g_Lens, uCal.g_Range] = newVal_;
                if (g_FLoaded) { g_Form.IchkRadialEnable_Checked = newVal_; }
                if (radialEnableTemp == newVal_) { return; }
                if (!(calcRadialCorrection_)) { return; }
                if (g_LensCalEnable[uCal.g_Lens, uCal.g_Range] && g_RadialEnable[uCal.g_Lens, uCal.g_Range])
                {
                    CalcRadialCurve();
                    CalcRadialCorrection();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// CalcRadialCorrection is not called here. OpticalOffsetRadial_Apply calls it on every
        /// frame while radial correction is enabled, so the new factor applies from the next frame.
        /// </summary>
        public static void SetIni_RadialScaleFactor(double newVal_, bool createLookup_ = true)
        {
            try
            {
                p_RadialScaleFactor[uCal.g_Lens, uCal.g_Range] = newVal_;
                if (g_FLoaded)
                {
                    g_Form.InudRadialScaleFactor_Maximum = decimal.MaxValue;
                    g_Form.InudRadialScaleFactor_Minimum = (decimal)SCALE_FACTOR_MIN;
                    g_Form.InudRadialScaleFactor_Maximum = (decimal)SCALE_FACTOR_MAX;
                    g_Form.InudRadialScaleFactor_Value = (decimal)newVal_;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// The radial fine tune also takes effect through the per-frame call to
        /// CalcRadialCorrection.
        /// </summary>
        public static void SetIni_RadialFineTune(double newVal_, bool createLookup_ = true)
        {
            try
            {
                p_RadialFineTune[uCal.g_Lens, uCal.g_Range] = newVal_;
                if (g_FLoaded)
                {
                    g_Form.InudRadialFineTune_Maximum = decimal.MaxValue;
                    g_Form.InudRadialFineTune_Minimum = (decimal)FINE_TUNE_MIN;
                    g_Form.InudRadialFineTune_Maximum = (decimal)FINE_TUNE_MAX;
                    g_Form.InudRadialFineTune_Value = (decimal)newVal_;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Orders are compared as exact doubles, so any new value, such as 3.0 to 3.5, rebuilds the
        /// curve in CalcRadialCurve's per-pixel loop when both enables are on.
        /// </summary>
        public static void SetIni_RadialPolyOrder(double newVal_, bool calLensTempCurveAndErr_ = true)
        {
            double polyOrderTemp = 0.0;

            try
            {
                polyOrderTemp = p_RadialPolyOrder[uCal.g_Lens, uCal.g_Range];
                p_RadialPolyOrder[uCal.g_Lens, uCal.g_Range] = newVal_;
                if (g_FLoaded)
                {
                    g_Form.InudLensTempPolyOrder_Maximum = decimal.MaxValue;
                    g_Form.InudLensTempPolyOrder_Minimum = (decimal)RADIAL_POLY_ORDER_MIN;
                    g_Form.InudLensTempPolyOrder_Maximum = (decimal)RADIAL_POLY_ORDER_MAX;
                    g_Form.InudLensTempPolyOrder_Value = (decimal)newVal_;
                }
                if (newVal_ == polyOrderTemp) { return; }
                if (!(calLensTempCurveAndErr_)) { return; }
                if (g_LensCalEnable[uCal.g_Lens, uCal.g_Range] && g_RadialEnable[uCal.g_Lens, uCal.g_Range])
                {
                    CalcRadialCurve();
                    CalcRadialCorrection();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// createLookup_ has no default here, unlike the other enable setters. The table is built
        /// only when pLensCoef reports calculated coefficients for the current cell, and turning
        /// the curve off leaves the table as it was.
        /// </summary>
        public static void SetIni_CalCurveEnable(bool newVal_, bool createLookup_)
        {
            try
            {
                bool calCurveEnableTemp = g_CalCurveEnable[uCal.g_Lens, uCal.g_Range];
                g_CalCurveEnable[uCal.g_Lens, uCal.g_Range] = newVal_;
                if (g_FLoaded) { g_Form.IchkCalCurveEnable_Checked = newVal_; }
                if (calCurveEnableTemp == newVal_) { return; }
                if (!(createLookup_)) { return; }
                if (g_LensCalEnable[uCal.g_Lens, uCal.g_Range] && g_CalCurveEnable[uCal.g_Lens, uCal.g_Range])
                {
                    pLensCoef.CalcCurveCoefficients();
                    if (pLensCoef.g_CoefficientsCalculated[uCal.g_Lens, uCal.g_Range])
                    {
                        CreateLookup_Task();
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        #endregion
        
        #region Ini Files
        /// <summary>
        /// SaveAllINI: Saves all lenses and ranges to ini file.
        /// </summary>
        public static void SaveAllINI(string filename_)
        {
            // Three groups of keys are written for each configured cell, followed by the window
            // position. Keys embed the lens and range numbers, such as ImageLowSetLens1Range2, so
            // all cells share the single LensCal section.
            int index = 0;
            int range = 0;

            try
            {
                for (index = 0; index < uCal.g_NumLenses; index++)
                {
                    for (range = 0; range < uCal.g_NumRanges[index]; range++)
                    {
                        SaveSingleImageLowINI(filename_, index, range);
                        SaveSingleImageHiINI(filename_, index, range);
                        SaveSingleSettingsINI(filename_, index, range);
                    }
                }
                WritePrivateProfileString("LensCal", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("LensCal", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// SaveSingleImageLowINI: Saves the calibration values for a single lens and range in inifile to ini file.
        /// </summary>
        public static bool SaveSingleImageLowINI(string filename_, int lens_, int range_)
        {
            try
            {
                // bool.ToString writes True or False, and double.ToString uses the current
                // culture's number format, which LoadSingleINI reads back through
                // uUtility.CheckDouble.
                WritePrivateProfileString("LensCal", "ImageLowSetLens" + lens_.ToString() + "Range" + range_.ToString(), g_ImageLowSet[lens_, range_].ToString(), filename_);
                WritePrivateProfileString("LensCal", "ImageLowSetSceneTempLens" + lens_.ToString() + "Range" + range_.ToString(), p_ImageLowSetSceneTempC[lens_, range_].ToString(), filename_);
                WritePrivateProfileString("LensCal", "ImageLowSetDetTempLens" + lens_.ToString() + "Range" + range_.ToString(), p_ImageLowSetDetTempC[lens_, range_].ToString(), filename_);
                return true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
                return false;
            }
        }

        /// <summary>
        /// SaveSingleImageHiINI: Saves the calibration values for a single lens and range in inifile to ini file.
        /// </summary>
        public static bool SaveSingleImageHiINI(string filename_, int lens_, int range_)
        {
            try
            {
                WritePrivateProfileString("LensCal", "ImageHiSetLens" + lens_.ToString() + "Range" + range_.ToString(), g_ImageHiSet[lens_, range_].ToString(), filename_);
                WritePrivateProfileString("LensCal", "ImageHiSetSceneTempLens" + lens_.ToString() + "Range" + range_.ToString(), p_ImageHiSetSceneTempC[lens_, range_].ToString(), filename_);
                WritePrivateProfileString("LensCal", "ImageHiSetDetTempLens" + lens_.ToString() + "Range" + range_.ToString(), p_ImageHiSetDetTempC[lens_, range_].ToString(), filename_);
                return true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
                return false;
            }
        }

        /// <summary>
        /// SaveSingleSettingsINI: Saves the calibration values for a single lens and range in inifile to ini file.
        /// </summary>
        public static bool SaveSingleSettingsINI(string filename_, int lens_, int range_)
        {
            try
            {
                // QuadrantAverage, NoiseReduction and the window position are global keys, so
                // SaveAllINI rewrites them with the same value for every cell.
                WritePrivateProfileString("LensCal", "QuadrantAverage", g_QuadrantAverage.ToString(), filename_);
                WritePrivateProfileString("LensCal", "NoiseReduction", g_NoiseReduction.ToString(), filename_);
                WritePrivateProfileString("LensCal", "ImageLowSceneTempLens" + lens_.ToString() + "Range" + range_.ToString(), g_ImageLowSceneTempC[lens_, range_].ToString(), filename_);
                WritePrivateProfileString("LensCal", "ImageHiSceneTempLens" + lens_.ToString() + "Range" + range_.ToString(), g_ImageHiSceneTempC[lens_, range_].ToString(), filename_);
                WritePrivateProfileString("LensCal", "LensCalEnableLens" + lens_.ToString() + "Range" + range_.ToString(), g_LensCalEnable[lens_, range_].ToString(), filename_);
                WritePrivateProfileString("LensCal", "OpticalEnableLens" + lens_.ToString() + "Range" + range_.ToString(), g_OpticalEnable[lens_, range_].ToString(), filename_);
                WritePrivateProfileString("LensCal", "OpticalScaleFactorLens" + lens_.ToString() + "Range" + range_.ToString(), p_OpticalScaleFactor[lens_, range_].ToString(), filename_);
                WritePrivateProfileString("LensCal", "OpticalFineTuneLens" + lens_.ToString() + "Range" + range_.ToString(), p_OpticalFineTune[lens_, range_].ToString(), filename_);
                WritePrivateProfileString("LensCal", "OffsetEnableLens" + lens_.ToString() + "Range" + range_.ToString(), g_OffsetEnable[lens_, range_].ToString(), filename_);
                WritePrivateProfileString("LensCal", "OffsetScaleFactorLens" + lens_.ToString() + "Range" + range_.ToString(), p_OffsetScaleFactor[lens_, range_].ToString(), filename_);
                WritePrivateProfileString("LensCal", "OffsetFineTuneLens" + lens_.ToString() + "Range" + range_.ToString(), p_OffsetFineTune[lens_, range_].ToString(), filename_);
                WritePrivateProfileString("LensCal", "RadialEnableLens" + lens_.ToString() + "Range" + range_.ToString(), g_RadialEnable[lens_, range_].ToString(), filename_);
                WritePrivateProfileString("LensCal", "RadialScaleFactorLens" + lens_.ToString() + "Range" + range_.ToString(), p_RadialScaleFactor[lens_, range_].ToString(), filename_);
                WritePrivateProfileString("LensCal", "RadialFineTuneLens" + lens_.ToString() + "Range" + range_.ToString(), p_RadialFineTune[lens_, range_].ToString(), filename_);
                WritePrivateProfileString("LensCal", "RadialPolyOrderLens" + lens_.ToString() + "Range" + range_.ToString(), p_RadialPolyOrder[lens_, range_].ToString(), filename_);
                WritePrivateProfileString("LensCal", "CalCurveEnableLens" + lens_.ToString() + "Range" + range_.ToString(), g_CalCurveEnable[lens_, range_].ToString(), filename_);
                WritePrivateProfileString("LensCal", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("LensCal", "WindowLeft", g_WindowLeft.ToString(), filename_);
                return true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
                return false;
            }
        }

        /// <summary>
        /// LoadAllINI: Loads ini parameters for all lenses and ranges.
        /// </summary>
        public static void LoadAllINI(string filename_, bool displayMsg_)
        {
            int index = 0;
            int range = 0;

            try
            {
                // The global keys are re-read for every cell as well, and the last read sets the
                // value.
                for (index = 0; index < uCal.g_NumLenses; index++)
                {
                    for (range = 0; range < uCal.g_NumRanges[index]; range++)
                    {
                        LoadSingleINI(filename_, index, range, displayMsg_);
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// LoadSingleINI: Loads the ini parameters for a single lens and range.
        /// </summary>
        public static void LoadSingleINI(string filename_, int lens_, int range_, bool displayMsg_)
        {
            StringBuilder temp = null;
            int ret = 0;

            try
            {
                // One StringBuilder is reused for every key. Its capacity and the size passed to
                // GetPrivateProfileString are both CENTER_TEMP_SQUARE_LENGTH, 50 characters, so a
                // longer value comes back cut off. ret is the number of characters copied and is
                // passed to FormatReturnedString along with the buffer.
                temp = new StringBuilder(CENTER_TEMP_SQUARE_LENGTH);
                // A missing key yields the empty default string. Each Check helper call also
                // receives the default value and limits that apply to that key.
                ret = Convert.ToInt32(GetPrivateProfileString("LensCal", "QuadrantAverage", "", temp, CENTER_TEMP_SQUARE_LENGTH, filename_));
                g_QuadrantAverage = uUtility.CheckBoolean(uINI.FormatReturnedString(temp,ret), "Lens Calibration: Create Low Noise Image Quadrant Averaging", false, displayMsg_, true);
                ret = Convert.ToInt32(GetPrivateProfileString("LensCal", "NoiseReduction", "", temp, CENTER_TEMP_SQUARE_LENGTH, filename_));
                g_NoiseReduction = uUtility.CheckBoolean(uINI.FormatReturnedString(temp,ret), "Lens Calibration: Create Low Noise Image Noise Reduction", false, displayMsg_, true);
                ret = Convert.ToInt32(GetPrivateProfileString("LensCal", "ImageLowSceneTempLens" + lens_.ToString() + "Range" + range_.ToString(), "", temp, CENTER_TEMP_SQUARE_LENGTH, filename_));
                g_ImageLowSceneTempC[lens_, range_] = uUtility.CheckDouble(uINI.FormatReturnedString(temp,ret), "Lens " + lens_.ToString() + " Range " + range_.ToString() + " Lens Calibration: Low Temperature Image Scene Temp", uCal.g_CameraRangeMinC, uCal.g_CameraRangeMaxC, IMAGE_LOW_SCENE_TEMP_DEFAULT, displayMsg_, true);
                ret = Convert.ToInt32(GetPrivateProfileString("LensCal", "ImageHiSceneTempLens" + lens_.ToString() + "Range" + range_.ToString(), "", temp, CENTER_TEMP_SQUARE_LENGTH, filename_));
                g_ImageHiSceneTempC[lens_, range_] = uUtility.CheckDouble(uINI.FormatReturnedString(temp,ret), "Lens " + lens_.ToString() + " Range " + range_.ToString() + " Lens Calibration: High Temperature Image Scene Temp", uCal.g_CameraRangeMinC, uCal.g_CameraRangeMaxC, IMAGE_HIGH_SCENE_TEMP_DEFAULT, displayMsg_, true);
                ret = Convert.ToInt32(GetPrivateProfileString("LensCal", "ImageLowSetLens" + lens_.ToString() + "Range" + range_.ToString(), "", temp, CENTER_TEMP_SQUARE_LENGTH, filename_));
                // The image-set flags pass false as the message argument instead of displayMsg_.
                g_ImageLowSet[lens_, range_] = uUtility.CheckBoolean(uINI.FormatReturnedString(temp,ret), "Lens " + lens_.ToString() + " Range " + range_.ToString() + " Lens Calibration: Low Temperature Image Set", false, false, true);
                ret = Convert.ToInt32(GetPrivateProfileString("LensCal", "ImageHiSetLens" + lens_.ToString() + "Range" + range_.ToString(), "", temp, CENTER_TEMP_SQUARE_LENGTH, filename_));
                g_ImageHiSet[lens_, range_] = uUtility.CheckBoolean(uINI.FormatReturnedString(temp,ret), "Lens " + lens_.ToString() + " Range " + range_.ToString() + " Lens Calibration: High Temperature Image Set", false, false, true);
                ret = Convert.ToInt32(GetPrivateProfileString("LensCal", "ImageLowSetSceneTempLens" + lens_.ToString() + "Range" + range_.ToString(), "", temp, CENTER_TEMP_SQUARE_LENGTH, filename_));
                p_ImageLowSetSceneTempC[lens_, range_] = uUtility.CheckDouble(uINI.FormatReturnedString(temp,ret), "Lens " + lens_.ToString() + " Range " + range_.ToString() + " Lens Calibration: Low Temperature Image Set Scene Temp", uCal.g_CameraRangeMinC, uCal.g_CameraRangeMaxC, IMAGE_LOW_SCENE_TEMP_DEFAULT, displayMsg_, true);
                ret = Convert.ToInt32(GetPrivateProfileString("LensCal", "ImageHiSetSceneTempLens" + lens_.ToString() + "Range" + range_.ToString(), "", temp, CENTER_TEMP_SQUARE_LENGTH, filename_));
                p_ImageHiSetSceneTempC[lens_, range_] = uUtility.CheckDouble(uINI.FormatReturnedString(temp,ret), "Lens " + lens_.ToString() + " Range " + range_.ToString() + " Lens Calibration: High Temperature Image Set Scene Temp", uCal.g_CameraRangeMinC, uCal.g_CameraRangeMaxC, IMAGE_HIGH_SCENE_TEMP_DEFAULT, displayMsg_, true);
                ret = Convert.ToInt32(GetPrivateProfileString("LensCal", "ImageLowSetDetTempLens" + lens_.ToString() + "Range" + range_.ToString(), "", temp, CENTER_TEMP_SQUARE_LENGTH, filename_));
                // Detector temperatures are checked against a fixed range of -40 C to 80 C with a
                // default of DET_TEMP_DEFAULT, 28 C. Scene temperatures use the camera range from
                // uCal instead.
                p_ImageLowSetDetTempC[lens_, range_] = uUtility.CheckDouble(uINI.FormatReturnedString(temp,ret), "Lens " + lens_.ToString() + " Range " + range_.ToString() + " Lens Calibration: Low Temperature Image Set Detector Temp", -40.0, 80.0, DET_TEMP_DEFAULT, displayMsg_, true);
                ret = Convert.ToInt32(GetPrivateProfileString("LensCal", "ImageHiSetDetTempLens" + lens_.ToString() + "Range" + range_.ToString(), "", temp, CENTER_TEMP_SQUARE_LENGTH, filename_));
                p_ImageHiSetDetTempC[lens_, range_] = uUtility.CheckDouble(uINI.FormatReturnedString(temp,ret), "Lens " + lens_.ToString() + " Range " + range_.ToString() + " Lens Calibration: High Temperature Image Set Detector Temp", -40.0, 80.0, DET_TEMP_DEFAULT, displayMsg_, true);
                ret = Convert.ToInt32(GetPrivateProfileString("LensCal", "LensCalEnableLens" + lens_.ToString() + "Range" + range_.ToString(), "", temp, CENTER_TEMP_SQUARE_LENGTH, filename_));
                g_LensCalEnable[lens_, range_] = uUtility.CheckBoolean(uINI.FormatReturnedString(temp,ret), "Lens " + lens_.ToString() + " Range " + range_.ToString() + " Lens Calibration: Enable", false, displayMsg_, true);
                ret = Convert.ToInt32(GetPrivateProfileString("LensCal", "OpticalEnableLens" + lens_.ToString() + "Range" + range_.ToString(), "", temp, CENTER_TEMP_SQUARE_LENGTH, filename_));
                g_OpticalEnable[lens_, range_] = uUtility.CheckBoolean(uINI.FormatReturnedString(temp,ret), "Lens " + lens_.ToString() + " Range " + range_.ToString() + " Lens Calibration: Optical Correction Enable", false, displayMsg_, true);
                ret = Convert.ToInt32(GetPrivateProfileString("LensCal", "OpticalScaleFactorLens" + lens_.ToString() + "Range" + range_.ToString(), "", temp, CENTER_TEMP_SQUARE_LENGTH, filename_));
                p_OpticalScaleFactor[lens_, range_] = uUtility.CheckDouble(uINI.FormatReturnedString(temp,ret), "Lens " + lens_.ToString() + " Range " + range_.ToString() + " Lens Calibration: Optical Scale Factor", SCALE_FACTOR_MIN, SCALE_FACTOR_MAX, SCALE_FACTOR_DEFAULT, displayMsg_, true);
                ret = Convert.ToInt32(GetPrivateProfileString("LensCal", "OpticalFineTuneLens" + lens_.ToString() + "Range" + range_.ToString(), "", temp, CENTER_TEMP_SQUARE_LENGTH, filename_));
                p_OpticalFineTune[lens_, range_] = uUtility.CheckDouble(uINI.FormatReturnedString(temp,ret), "Lens " + lens_.ToString() + " Range " + range_.ToString() + " Lens Calibration: Optical Fine-Tune", FINE_TUNE_MIN, FINE_TUNE_MAX, FINE_TUNE_DEFAULT, displayMsg_, true);
                ret = Convert.ToInt32(GetPrivateProfileString("LensCal", "OffsetEnableLens" + lens_.ToString() + "Range" + range_.ToString(), "", temp, CENTER_TEMP_SQUARE_LENGTH, filename_));
                g_OffsetEnable[lens_, range_] = uUtility.CheckBoolean(uINI.FormatReturnedString(temp,ret), "Lens " + lens_.ToString() + " Range " + range_.ToString() + " Lens Calibration: Offset Enable", false, displayMsg_, true);
                ret = Convert.ToInt32(GetPrivateProfileString("LensCal", "OffsetScaleFactorLens" + lens_.ToString() + "Range" + range_.ToString(), "", temp, CENTER_TEMP_SQUARE_LENGTH, filename_));
                p_OffsetScaleFactor[lens_, range_] = uUtility.CheckDouble(uINI.FormatReturnedString(temp,ret), "Lens " + lens_.ToString() + " Range " + range_.ToString() + " Lens Calibration: Offset Scale Factor", SCALE_FACTOR_MIN, SCALE_FACTOR_MAX, SCALE_FACTOR_DEFAULT, displayMsg_, true);
                ret = Convert.ToInt32(GetPrivateProfileString("LensCal", "OffsetFineTuneLens" + lens_.ToString() + "Range" + range_.ToString(), "", temp, CENTER_TEMP_SQUARE_LENGTH, filename_));
                p_OffsetFineTune[lens_, range_] = uUtility.CheckDouble(uINI.FormatReturnedString(temp,ret), "Lens " + lens_.ToString() + " Range " + range_.ToString() + " Lens Calibration: Offset Fine-Tune", FINE_TUNE_MIN, FINE_TUNE_MAX, FINE_TUNE_DEFAULT, displayMsg_, true);
                ret = Convert.ToInt32(GetPrivateProfileString("LensCal", "RadialEnableLens" + lens_.ToString() + "Range" + range_.ToString(), "", temp, CENTER_TEMP_SQUARE_LENGTH, filename_));
                g_RadialEnable[lens_, range_] = uUtility.CheckBoolean(uINI.FormatReturnedString(temp,ret), "Lens " + lens_.ToString() + " Range " + range_.ToString() + " Lens Calibration: Radial Correction Enable", false, displayMsg_, true);
                ret = Convert.ToInt32(GetPrivateProfileString("LensCal", "RadialScaleFactorLens" + lens_.ToString() + "Range" + range_.ToString(), "", temp, CENTER_TEMP_SQUARE_LENGTH, filename_));
                p_RadialScaleFactor[lens_, range_] = uUtility.CheckDouble(uINI.FormatReturnedString(temp,ret), "Lens " + lens_.ToString() + " Range " + range_.ToString() + " Lens Calibration: Radial Scale Factor", SCALE_FACTOR_MIN, SCALE_FACTOR_MAX, SCALE_FACTOR_DEFAULT, displayMsg_, true);
                ret = Convert.ToInt32(GetPrivateProfileString("LensCal", "RadialFineTuneLens" + lens_.ToString() + "Range" + range_.ToString(), "", temp, CENTER_TEMP_SQUARE_LENGTH, filename_));
                p_RadialFineTune[lens_, range_] = uUtility.CheckDouble(uINI.FormatReturnedString(temp,ret), "Lens " + lens_.ToString() + " Range " + range_.ToString() + " Lens Calibration: Radial Fine-Tune", FINE_TUNE_MIN, FINE_TUNE_MAX, FINE_TUNE_DEFAULT, displayMsg_, true);
                ret = Convert.ToInt32(GetPrivateProfileString("LensCal", "RadialPolyOrderLens" + lens_.ToString() + "Range" + range_.ToString(), "", temp, CENTER_TEMP_SQUARE_LENGTH, filename_));
                // The order's bounds of 1 to 4 match the branches in CalcRadialCurve.
                p_RadialPolyOrder[lens_, range_] = uUtility.CheckDouble(uINI.FormatReturnedString(temp,ret), "Lens " + lens_.ToString() + " Range " + range_.ToString() + " Lens Calibration: Radial Polynomial Order", RADIAL_POLY_ORDER_MIN, RADIAL_POLY_ORDER_MAX, RADIAL_POLY_ORDER_DEFAULT, displayMsg_, true);
                ret = Convert.ToInt32(GetPrivateProfileString("LensCal", "CalCurveEnableLens" + lens_.ToString() + "Range" + range_.ToString(), "", temp, CENTER_TEMP_SQUARE_LENGTH, filename_));
                g_CalCurveEnable[lens_, range_] = uUtility.CheckBoolean(uINI.FormatReturnedString(temp,ret), "Lens " + lens_.ToString() + " Range " + range_.ToString() + " Lens Calibration: Calibration Curve Enable", false, displayMsg_, true);
                ret = Convert.ToInt32(GetPrivateProfileString("LensCal", "WindowTop", "", temp, CENTER_TEMP_SQUARE_LENGTH, filename_));
                // The window limits come from the primary screen at load time, so on a screen 1080
                // pixels high the top may range from 0 to 980.
                g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, ret), "Lens Calibration Settings: Top", 0, (Screen.PrimaryScreen.Bounds.Height - 100), 0, displayMsg_, true);
                ret = Convert.ToInt32(GetPrivateProfileString("LensCal", "WindowLeft", "", temp, CENTER_TEMP_SQUARE_LENGTH, filename_));
                g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, ret), "Lens Calibration Settings: Left", 0, (Screen.PrimaryScreen.Bounds.Width - 100), 0, displayMsg_, true);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        #endregion
    }
}
