/*
 * Keeps the noise-measurement settings and the running observation data as process-wide static
 * state, and moves the settings between an INI file, the static fields and the single vNoise form.
 * LoadINI reads each key of the "Noise" section through the Win32 profile API, range-checks it
 * with uUtility and stores it in a g_ field, and SaveINI writes the same fields back under the
 * same key names. The SetIni_ methods assign one field and, only while g_FLoaded is true, copy it
 * into the matching form control after setting that control's range; SetIni_vNoise calls them all.
 * Showform creates or reuses the form held in g_Form, and the Clear methods empty the observation
 * queues and reset the minima shown on it. Every method except SetIni_vNoise catches its own
 * exceptions and hands them to pException.ProcessException instead of rethrowing, and
 * SetIni_vNoise only calls setters that do the same.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

using Ixromex.nuUtility;
using Ixromex.nuINI;
using Ixromex.npException;
using Ixromex.nvNoise;


namespace Ixromex.npNoise
{
    /// <summary>
    /// Holds no instance state; every field is static, so all callers share one copy and the values
    /// last for the life of the process.
    /// </summary>
    static class pNoise
    {
        // Noise measurement section
        public const int POINT_REGIONS_NUM_MAX = 2;   // Each point measurement is done twice; once for 0 and once for 1.
        /// <summary>
        /// Lower bound for the standard-deviation count read from the INI file; SetIni_StdDevNum
        /// gives the form the literal 1, which equals this value.
        /// </summary>
        private const int STD_DEV_NUM_MIN = 1;
        /// <summary>
        /// Upper bound used both by LoadINI's range check and as the form control's maximum.
        /// </summary>
        private const int STD_DEV_NUM_MAX = 6;
        /// <summary>
        /// Passed to LoadINI's range check as the default argument.
        /// </summary>
        public const int STD_DEV_NUM_DEFAULT = 1;

        /// <summary>
        /// Window position, only read from and written to the INI file here; LoadINI bounds it to
        /// the primary screen.
        /// </summary>
        public static int g_WindowTop = 0;
        public static int g_WindowLeft = 0;
        /// <summary>
        /// Starts at 0, which lies below STD_DEV_NUM_MIN, so it holds a valid count only after
        /// LoadINI or SetIni_StdDevNum assigns one.
        /// </summary>
        public static int g_StdDevNum = 0;

        /// <summary>
        /// Stored in the INI file as its integer value, bits as 0 and mK as 1, so reordering or
        /// inserting members would change how existing files are read.
        /// </summary>
        public enum E_Units
        {
            bits,
            mK
        }

        private const E_Units UNITS_DEFAULT = E_Units.bits;

        /// <summary>
        /// The 0 initializer is bits, the first member.
        /// </summary>
        public static E_Units g_Units = 0;
        /// <summary>
        /// Blackbody and raw low/high pairs plus the correction ratio; LoadINI accepts any value
        /// from int.MinValue to int.MaxValue for each, and the SetIni_ methods give the form the
        /// same span with two decimal places.
        /// </summary>
        public static double g_BbLow = 0, g_BbHigh = 0, g_RawLow = 0, g_RawHigh = 0, g_RatioValue = 0;


        // Temporal Point Noise
        private const bool TEMPORAL_POINT_ENABLE_DEFAULT = false;
        /// <summary>
        /// Image count range 10..1000 checked by LoadINI and applied to the form control, with 60
        /// passed as the default.
        /// </summary>
        private const int TEMPORAL_POINT_IMAGES_MIN = 10;
        private const int TEMPORAL_POINT_IMAGES_MAX = 1000;
        public const int TEMPORAL_POINT_IMAGES_DEFAULT = 60;
        /// <summary>
        /// The count starts at 0, outside 10..1000, until LoadINI or SetIni_TemporalPointImages
        /// assigns it.
        /// </summary>
        public static bool g_TemporalPointEnable = false;
        public static int g_TemporalPointImages = 0;

        // Temporal Rectangle Noise
        private const bool TEMPORAL_RECT_ENABLE_DEFAULT = false;
        /// <summary>
        /// Same 10..1000 range and default 60 as the point settings, held as separate constants so
        /// each can change alone.
        /// </summary>
        private const int TEMPORAL_RECT_IMAGES_MIN = 10;
        private const int TEMPORAL_RECT_IMAGES_MAX = 1000;
        public const int TEMPORAL_RECT_IMAGES_DEFAULT = 60;
        public static bool g_TemporalRectEnable = false;
        public static int g_TemporalRectImages = 0;

        // Spatial Line Noise
        private const bool SPATIAL_LINE_ENABLE_DEFAULT = false;
        /// <summary>
        /// Readings count range 10..1000 with default 60 for the spatial line.
        /// </summary>
        private const int SPATIAL_LINE_READINGS_MIN = 10;
        private const int SPATIAL_LINE_READINGS_MAX = 1000;
        public const int SPATIAL_LINE_READINGS_DEFAULT = 60;
        public static bool g_SpatialLineEnable = false;
        public static int g_SpatialLineReadings = 0;

        // Spatial Column Noise
        private const bool SPATIAL_COLUMN_ENABLE_DEFAULT = false;
        /// <summary>
        /// Normalization range 1..100 with default 25; SPATIAL_COLUMN_NORM_MAX is also the margin
        /// LoadINI subtracts from the screen size when bounding the window position.
        /// </summary>
        private const int SPATIAL_COLUMN_NORM_MIN = 1;
        private const int SPATIAL_COLUMN_NORM_MAX = 100;
        public const int SPATIAL_COLUMN_NORM_DEFAULT = 25;
        public static bool g_SpatialColumnEnable = false;
        public static int g_SpatialColumnNorm = 0;

        // Spatial Rectangle Noise
        private const bool SPATIAL_RECT_ENABLE_DEFAULT = false;
        /// <summary>
        /// The spatial rectangle measurement has only an enable flag; no count or range is kept for
        /// it.
        /// </summary>
        public static bool g_SpatialRectEnable = false;

        // Temporal observation data.
        public static Queue<double> Que_TemporalPointVals0 = new Queue<double>();
        /// <summary>
        /// One queue per point region, index 0 and 1, matching POINT_REGIONS_NUM_MAX;
        /// ClearTemporalPointQueue empties both together.
        /// </summary>
        public static Queue<double> Que_TemporalPointVals1 = new Queue<double>();
        /// <summary>
        /// Per-region minimum noise and its count, indexed 0..1; ClearTemporalPointQueue resets
        /// them to 0 only while the form is loaded.
        /// </summary>
        public static double[] g_TempPointNoiseMin = new double[POINT_REGIONS_NUM_MAX];
        public static int[] g_TempPointMinCount = new int[POINT_REGIONS_NUM_MAX];

        /// <summary>
        /// Single-region counterpart of the point queues for the rectangle; ClearTemporalRectQueue
        /// empties it and resets the minimum and count below.
        /// </summary>
        public static Queue<double> Que_TemporalRectVals = new Queue<double>();
        public static double g_TempRectNoiseMin = 0;
        public static int g_TempRectMinCount = 0;

        /// <summary>
        /// Line readings queue with its own minimum and count, reset by ClearSpatialLineQueue.
        /// </summary>
        public static Queue<double> Que_SpatialLineVals = new Queue<double>();
        public static double g_SpatialLineNoiseMin = 0;
        public static int g_SpatialLineMinCount = 0;
        
        // Spatial observation data.
        public static bool[] g_PointFound;
        public static bool g_RectFound = false;
        public static bool g_LineFound = false;
        /// <summary>
        /// Like g_PointFound, declared without an array, so it is null until something assigns one
        /// and must not be indexed before that.
        /// </summary>
        public static double[] g_PointMax;
        public static double g_RectMean = 0;
        public static double g_RectStdDev = 0;
        /// <summary>
        /// Line endpoints held as doubles, all 0 until set.
        /// </summary>
        public static double g_LineStartX_ = 0;
        public static double g_LineStartY_ = 0;
        public static double g_LineEndX_ = 0;
        public static double g_LineEndY_ = 0;

        /// <summary>
        /// int.MinValue and int.MaxValue as doubles, used by LoadINI as the accepted range for the
        /// blackbody, raw and ratio values.
        /// </summary>
        private const double RATIO_MIN = int.MinValue;
        private const double RATIO_MAX = int.MaxValue;
        /// <summary>
        /// Default arguments for those checks: 20 and 30 for each low/high pair, 1 for the ratio.
        /// </summary>
        public const double RATIO_BB_LOW_DEFAULT = 20.0000;
        public const double RATIO_BB_HIGH_DEFAULT = 30.0000;
        public const double RATIO_RAW_LOW_DEFAULT = 20.0000;
        public const double RATIO_RAW_HIGH_DEFAULT = 30.0000;
        public const double RATIO_VALUE_DEFAULT = 1.0000;

        /// <summary>
        /// The one form instance; Showform replaces it when it is null or disposed.
        /// </summary>
        public static vNoise g_Form;
        /// <summary>
        /// Gates every form update in this class; while false the setters and Clear methods touch
        /// only the static fields. Nothing in this class sets it.
        /// </summary>
        public static bool g_FLoaded = false;

        /// <summary>
        /// Win32 call that copies a key's value into RetVal, up to Size characters including the
        /// terminator, and returns how many characters it copied; the Default string is returned
        /// when the key is absent.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(
          string Section,
          string Key,
          string Default,
          StringBuilder RetVal,
          int Size,
          string FilePath);


        /// <summary>
        /// Writes one key into a section, creating the file or section if needed; it returns zero
        /// on failure, which SaveINI does not check.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern int WritePrivateProfileString(
        string section, // address of section name
        string key, // address of key name
        string val, // address of string to add
        string filePath); // address of initialization filename 



        // Function to show the noise form.
        public static void Showform(Form owner_)
        {
            try
            {
                // When the form is not flagged loaded, a new or existing form is shown; otherwise
                // the one already shown is restored and brought forward.
                if (!g_FLoaded)
                {
                    // Both checks are needed: a null field means no form was ever made, and a
                    // disposed form cannot be shown again, so either case gets a fresh vNoise.
                    if (g_Form == null)   // Initial form.
                    {
                        g_Form = new vNoise();
                    }
                    if (g_Form.IsDisposed)      // Form was closed previously.
                    {
                        g_Form = new vNoise();
                    }

                    // Showing with an owner makes it an owned window, which stays above the owner
                    // and minimizes with it.
                    g_Form.Show(owner_);
                }
                else
                {
                    // Restoring before Activate makes a minimized window visible again as it takes
                    // focus.
                    g_Form.WindowState = FormWindowState.Normal;
                    g_Form.Activate();
                }
            }
            catch (Exception err)
            {
                // The error is reported and not rethrown, so the caller carries on.
                pException.ProcessException(err);
            }
        }

        // Clear queues.
        public static void ClearTemporalPointQueue()
        {
            try
            {
                // Both queues are emptied whether or not the form is loaded.
                Que_TemporalPointVals0.Clear();
                Que_TemporalPointVals1.Clear();

                // Update form.
                if (g_FLoaded)
                {
                    // The minima and counts below are reset only inside this branch, so while the
                    // form is not loaded they keep their old values even though the queues are now
                    // empty.
                    g_Form.IlblTemporalPointNoise0_Text = "";
                    g_Form.IlblTemporalPointNoise1_Text = "";

                    // Region 0 and then region 1, each with its own minimum, count and label.
                    g_TempPointNoiseMin[0] = 0;
                    g_TempPointMinCount[0] = 0;
                    g_Form.IlblTempPointNoiseMin0_Text = "";

                    g_TempPointNoiseMin[1] = 0;
                    g_TempPointMinCount[1] = 0;
                    g_Form.IlblTempPointNoiseMin1_Text = "";
                }
            }
            catch (Exception err)
            {
                pException.ProcessException(err);
            }
        }

        // Clear queues.
        public static void ClearTemporalRectQueue()
        {
            try
            {
                // Emptied regardless of g_FLoaded; the minimum and count are reset only when the
                // form is loaded.
                Que_TemporalRectVals.Clear();

                // Update form.
                if (g_FLoaded)
                {
                    g_Form.IlblTemporalRectNoise_Text = "";

                    g_TempRectNoiseMin = 0;
                    g_TempRectMinCount = 0;
                    g_Form.IlblTempRectNoiseMin_Text = "";
                }
            }
            catch (Exception err)
            {
                pException.ProcessException(err);
            }
        }

        // Clear queues.
        public static void ClearSpatialLineQueue()
        {
            try
            {
                // Emptied regardless of g_FLoaded; as with the other Clear methods, the minimum
                // and count reset only inside the branch below.
                Que_SpatialLineVals.Clear();

                // Update form.
                if (g_FLoaded)
                {
                    g_Form.IlblSpatialLineNoise_Text = "";

                    g_SpatialLineNoiseMin = 0;
                    g_SpatialLineMinCount = 0;
                    g_Form.IlblSpatialLineNoiseMin_Text = "";
                }
            }
            catch (Exception err)
            {
                pException.ProcessException(err);
            }
        }

        // Copy to form.
        public static void SetIni_vNoise()
        {
            // Noise measurement data.
            SetIni_StdDevNum(g_StdDevNum);
            // Each of these calls assigns a field its own current value, so the net effect is only
            // the form refresh, and nothing visible changes while g_FLoaded is false.
            SetIni_Units(g_Units);
            SetIni_BbLow(g_BbLow);
            SetIni_BbHigh(g_BbHigh);
            SetIni_RawLow(g_RawLow);
            SetIni_RawHigh(g_RawHigh);
            SetIni_RatioValue(g_RatioValue);

            // Temporal point noise.
            SetIni_TemporalPointEnable(g_TemporalPointEnable);
            SetIni_TemporalPointImages(g_TemporalPointImages);

            // Temporal rectangle noise.
            SetIni_TemporalRectEnable(g_TemporalRectEnable);
            SetIni_TemporalRectImages(g_TemporalRectImages);

            // Spatial line noise.
            SetIni_SpatialLineEnable(g_SpatialLineEnable);
            SetIni_SpatialLineReadings(g_SpatialLineReadings);

            // Spatial column noise.
            SetIni_SpatialColumnEnable(g_SpatialColumnEnable);
            // The window position fields have no setter and are not pushed to the form here.
            SetIni_SpatialColumnNorm(g_SpatialColumnNorm);

            // Spatial rectangle noise.
            SetIni_SpatialRectEnable(g_SpatialRectEnable);
        }

        // Standard dev.
        public static void SetIni_StdDevNum(int stdDevNum_)
        {
            try
            {
                // The field is assigned before the form update, so if the form rejects the value
                // the field still keeps it.
                g_StdDevNum = stdDevNum_;

                // Update form.
                if (g_FLoaded)
                {
                    // The maximum is first raised to decimal.MaxValue so that the minimum set next
                    // cannot exceed whatever maximum the control had, then narrowed to 6; in the
                    // other order, an old range of 0..0 would put the new minimum of 1 above the
                    // maximum.
                    g_Form.InudStdDevNum_Maximum = decimal.MaxValue;
                    g_Form.InudStdDevNum_Minimum = 1;
                    g_Form.InudStdDevNum_Maximum = STD_DEV_NUM_MAX;

                    // The value is set last so it is compared with the final 1..6 range; a
                    // g_StdDevNum still at its initial 0 lies outside that range.
                    g_Form.InudStdDevNum_Value = g_StdDevNum;
                }
            }
            catch (Exception err)
            {
                pException.ProcessException(err);
            }
        }

        // Units.
        public static void SetIni_Units(E_Units newUnits_)
        {
            try
            {
                g_Units = newUnits_;

                // Update form.
                if (g_FLoaded)
                {
                    // The form takes the enum directly, so there is no range to prepare.
                    g_Form.IUnits = g_Units;
                }
            }
            catch (Exception err)
            {
                pException.ProcessException(err);
            }
        }

        // Blackbody low
        public static void SetIni_BbLow(double newVal_)
        {
            try
            {
                g_BbLow = newVal_;

                // Update form.
                if (g_FLoaded)
                {
                    // Same widen-then-narrow order as SetIni_StdDevNum, leaving the control at
                    // int.MinValue..int.MaxValue with two decimal places and steps of 0.01.
                    g_Form.InudBbLow_Maximum = decimal.MaxValue;
                    g_Form.InudBbLow_Minimum = int.MinValue;
                    g_Form.InudBbLow_Maximum = int.MaxValue;
                    g_Form.InudBbLow_DecimalPlaces = 2;
                    g_Form.InudBbLow_Increment = (decimal)0.01;

                    // Converting a double to decimal throws OverflowException for NaN, infinities
                    // or values beyond decimal's range; that exception reaches the catch after
                    // g_BbLow has already been set.
                    g_Form.InudBbLow_Value = (decimal)g_BbLow;
                }
            }
            catch (Exception err)
            {
                pException.ProcessException(err);
            }
        }

        // Blackbody high
        public static void SetIni_BbHigh(double newVal_)
        {
            try
            {
                g_BbHigh = newVal_;

                // Update form.
                if (g_FLoaded)
                {
                    // Same range, precision and step as the blackbody low control.
                    g_Form.InudBbHigh_Maximum = decimal.MaxValue;
                    g_Form.InudBbHigh_Minimum = int.MinValue;
                    g_Form.InudBbHigh_Maximum = int.MaxValue;
                    g_Form.InudBbHigh_DecimalPlaces = 2;
                    g_Form.InudBbHigh_Increment = (decimal)0.01;

                    g_Form.InudBbHigh_Value = (decimal)g_BbHigh;
                }
            }
            catch (Exception err)
            {
                pException.ProcessException(err);
            }
        }

        // Raw low
        public static void SetIni_RawLow(double newVal_)
        {
            try
            {
                g_RawLow = newVal_;

                // Update form.
                if (g_FLoaded)
                {
                    // Same range, precision and step as the blackbody controls.
                    g_Form.InudRawLow_Maximum = decimal.MaxValue;
                    g_Form.InudRawLow_Minimum = int.MinValue;
                    g_Form.InudRawLow_Maximum = int.MaxValue;
                    g_Form.InudRawLow_DecimalPlaces = 2;
                    g_Form.InudRawLow_Increment = (decimal)0.01;

                    g_Form.InudRawLow_Value = (decimal)g_RawLow;
                }
            }
            catch (Exception err)
            {
                pException.ProcessException(err);
            }
        }

        // Raw high.
        public static void SetIni_RawHigh(double newVal_)
        {
            try
            {
                g_RawHigh = newVal_;

                // Update form.
                if (g_FLoaded)
                {
                    // Same range, precision and step as the raw low control.
                    g_Form.InudRawHigh_Maximum = decimal.MaxValue;
                    g_Form.InudRawHigh_Minimum = int.MinValue;
                    g_Form.InudRawHigh_Maximum = int.MaxValue;
                    g_Form.InudRawHigh_DecimalPlaces = 2;
                    g_Form.InudRawHigh_Increment = (decimal)0.01;

                    g_Form.InudRawHigh_Value = (decimal)g_RawHigh;
                }
            }
            catch (Exception err)
            {
                pException.ProcessException(err);
            }
        }

        // Ratio.
        public static void SetIni_RatioValue(double newVal_)
        {
            try
            {
                g_RatioValue = newVal_;

                // Update form.
                if (g_FLoaded)
                {
                    // The ratio uses the same int-sized range with two decimal places and steps of
                    // 0.01.
                    g_Form.InudRatioValue_Maximum = decimal.MaxValue;
                    g_Form.InudRatioValue_Minimum = int.MinValue;
                    g_Form.InudRatioValue_Maximum = int.MaxValue;
                    g_Form.InudRatioValue_DecimalPlaces = 2;
                    g_Form.InudRatioValue_Increment = (decimal)0.01;

                    g_Form.InudRatioValue_Value = (decimal)g_RatioValue;
                }
            }
            catch (Exception err)
            {
                pException.ProcessException(err);
            }
        }

        // Temporal point noise enable.
        public static void SetIni_TemporalPointEnable(bool newEnable_)
        {
            try
            {
                g_TemporalPointEnable = newEnable_;

                // Update form.
                if (g_FLoaded)
                {
                    // A checkbox needs no range; it simply mirrors the flag.
                    g_Form.IchkTemporalPointEnable_Checked = g_TemporalPointEnable;
                }
            }
            catch (Exception err)
            {
                pException.ProcessException(err);
            }
        }

        // Temporal point noise images.
        public static void SetIni_TemporalPointImages(int newImages_)
        {
            try
            {
                g_TemporalPointImages = newImages_;

                // Update form.
                if (g_FLoaded)
                {
                    // Widen first, then apply 10..1000 before the value, so a count loaded from
                    // the file always fits.
                    g_Form.InudTemporalPointImages_Maximum = decimal.MaxValue;
                    g_Form.InudTemporalPointImages_Minimum = TEMPORAL_POINT_IMAGES_MIN;
                    g_Form.InudTemporalPointImages_Maximum = TEMPORAL_POINT_IMAGES_MAX;

                    g_Form.InudTemporalPointImages_Value = g_TemporalPointImages;
                }
            }
            catch (Exception err)
            {
                pException.ProcessException(err);
            }
        }

        // Temporal rectangle noise enable.
        public static void SetIni_TemporalRectEnable(bool newEnable_)
        {
            try
            {
                g_TemporalRectEnable = newEnable_;

                // Update form.
                if (g_FLoaded)
                {
                    g_Form.IchkTemporalRectEnable_Checked = g_TemporalRectEnable;
                }
            }
            catch (Exception err)
            {
                pException.ProcessException(err);
            }
        }

        // Temporal rectangle noise images.
        public static void SetIni_TemporalRectImages(int newImages_)
        {
            try
            {
                g_TemporalRectImages = newImages_;

                // Update form.
                if (g_FLoaded)
                {
                    // Same 10..1000 preparation as the point image count.
                    g_Form.InudTemporalRectImages_Maximum = decimal.MaxValue;
                    g_Form.InudTemporalRectImages_Minimum = TEMPORAL_RECT_IMAGES_MIN;
                    g_Form.InudTemporalRectImages_Maximum = TEMPORAL_RECT_IMAGES_MAX;

                    g_Form.InudTemporalRectImages_Value = g_TemporalRectImages;
                }
            }
            catch (Exception err)
            {
                pException.ProcessException(err);
            }
        }

        // Spatial Line noise enable.
        public static void SetIni_SpatialLineEnable(bool newEnable_)
        {
            try
            {
                g_SpatialLineEnable = newEnable_;

                // Update form.
                if (g_FLoaded)
                {
                    g_Form.IchkSpatialLineEnable_Checked = g_SpatialLineEnable;
                }
            }
            catch (Exception err)
            {
                pException.ProcessException(err);
            }
        }

        // Spatial Line noise readings.
        public static void SetIni_SpatialLineReadings(int newVal_)
        {
            try
            {
                g_SpatialLineReadings = newVal_;

                // Update form.
                if (g_FLoaded)
                {
                    // Same widen-then-narrow steps with the readings range 10..1000.
                    g_Form.InudSpatialLineReadings_Maximum = decimal.MaxValue;
                    g_Form.InudSpatialLineReadings_Minimum = SPATIAL_LINE_READINGS_MIN;
                    g_Form.InudSpatialLineReadings_Maximum = SPATIAL_LINE_READINGS_MAX;

                    g_Form.InudSpatialLineReadings_Value = g_SpatialLineReadings;
                }
            }
            catch (Exception err)
            {
                pException.ProcessException(err);
            }
        }

        // Spatial Column noise enable.
        public static void SetIni_SpatialColumnEnable(bool newEnable_)
        {
            try
            {
                g_SpatialColumnEnable = newEnable_;

                // Update form.
                if (g_FLoaded)
                {
                    g_Form.IchkSpatialColumnEnable_Checked = g_SpatialColumnEnable;
                }
            }
            catch (Exception err)
            {
                pException.ProcessException(err);
            }
        }

        // Spatial Column normalization.
        public static void SetIni_SpatialColumnNorm(int newVal_)
        {
            try
            {
                g_SpatialColumnNorm = newVal_;

                // Update form.
                if (g_FLoaded)
                {
                    // Same widen-then-narrow steps with the normalization range 1..100.
                    g_Form.InudSpatialColumnNorm_Maximum = decimal.MaxValue;
                    g_Form.InudSpatialColumnNorm_Minimum = SPATIAL_COLUMN_NORM_MIN;
                    g_Form.InudSpatialColumnNorm_Maximum = SPATIAL_COLUMN_NORM_MAX;

                    g_Form.InudSpatialColumnNorm_Value = g_SpatialColumnNorm;
                }
            }
            catch (Exception err)
            {
                pException.ProcessException(err);
            }
        }

        // Spatial rectangle noise enable.
        public static void SetIni_SpatialRectEnable(bool newEnable_)
        {
            try
            {
                g_SpatialRectEnable = newEnable_;

                // Update form.
                if (g_FLoaded)
                {
                    g_Form.IchkSpatialRectEnable_Checked = g_SpatialRectEnable;
                }
            }
            catch (Exception err)
            {
                pException.ProcessException(err);
            }
        }

        /// <summary>
        /// Writes every setting plus the window position into the "Noise" section of filename_, one
        /// WritePrivateProfileString call per key, using the same key names LoadINI reads.
        /// </summary>
        public static void SaveINI(string filename_)
        {
            try
            {
                // Noise measurement data.
                WritePrivateProfileString("Noise", "StdDevNum",
                g_StdDevNum.ToString(), filename_);

                // The "d" format writes the enum as its integer, 0 or 1, which LoadINI
                // range-checks as an integer.
                WritePrivateProfileString("Noise", "Units",
                g_Units.ToString("d"), filename_);

                // double.ToString() formats with the current culture, so the decimal separator
                // written depends on the machine's regional settings.
                WritePrivateProfileString("Noise", "BbLow",
                g_BbLow.ToString(), filename_);

                WritePrivateProfileString("Noise", "BbHigh",
                g_BbHigh.ToString(), filename_);

                WritePrivateProfileString("Noise", "RawLow",
                g_RawLow.ToString(), filename_);

                WritePrivateProfileString("Noise", "RawHigh",
                g_RawHigh.ToString(), filename_);

                WritePrivateProfileString("Noise", "RatioValue",
                g_RatioValue.ToString(), filename_);

                // Temporal point noise.
                WritePrivateProfileString("Noise", "TemporalPointEnable",
                g_TemporalPointEnable.ToString(), filename_);

                // The enable flags above are written by bool.ToString() as "True" or "False".
                WritePrivateProfileString("Noise", "TemporalPointImages",
                g_TemporalPointImages.ToString(), filename_);

                // Temporal rectangle noise.
                WritePrivateProfileString("Noise", "TemporalRectEnable",
                g_TemporalRectEnable.ToString(), filename_);

                WritePrivateProfileString("Noise", "TemporalRectImages",
                g_TemporalRectImages.ToString(), filename_);

                // Spatial line noise.
                WritePrivateProfileString("Noise", "SpatialLineEnable",
                g_SpatialLineEnable.ToString(), filename_);

                WritePrivateProfileString("Noise", "SpatialLineReadings",
                g_SpatialLineReadings.ToString(), filename_);

                // Spatial column noise.
                WritePrivateProfileString("Noise", "SpatialColumnEnable",
                g_SpatialColumnEnable.ToString(), filename_);

                // The normalization value is stored under "SpatialColumnSidePts", and LoadINI
                // reads that same key, so renaming the key on one side alone loses the saved
                // value.
                WritePrivateProfileString("Noise", "SpatialColumnSidePts",
                g_SpatialColumnNorm.ToString(), filename_);

                // Spatial rectangle noise.
                WritePrivateProfileString("Noise", "SpatialRectEnable",
                g_SpatialRectEnable.ToString(), filename_);

                // Window position.
                WritePrivateProfileString("Noise", "WindowTop",
                g_WindowTop.ToString(), filename_);

                // Window position is saved from the static fields, not read from the form here.
                WritePrivateProfileString("Noise", "WindowLeft",
                g_WindowLeft.ToString(), filename_);

            }
            catch (Exception err)
            {
                // A failure stops the remaining writes; keys written before it stay in the file.
                pException.ProcessException(err);
            }
        }

        /// <summary>
        /// Reads every key back from the "Noise" section, range-checks each with uUtility against
        /// the constants above and stores the result in the static fields; it does not touch the
        /// form.
        /// </summary>
        public static void LoadINI(string filename_)
        {
            StringBuilder SB = null;
            int Chars = 0;
            try
            {
                // One 50-character buffer is reused for every key; GetPrivateProfileString
                // overwrites it each time and Chars records how much of it is the current value,
                // so a longer stored value is cut short.
                SB = new StringBuilder(50);

                // Noise measurement data.
                Chars = Convert.ToInt32(GetPrivateProfileString("Noise", "StdDevNum", "", SB, 50, filename_));
                // Passes the range 1..6 and 1 as the default argument.
                g_StdDevNum = uUtility.CheckInt32Range(uINI.FormatReturnedString(SB, Chars),
                    "Noise Measurement: Number of Standard Deviations", STD_DEV_NUM_MIN, STD_DEV_NUM_MAX, STD_DEV_NUM_DEFAULT, true, true);

                Chars = Convert.ToInt32(GetPrivateProfileString("Noise", "Units", "", SB, 50, filename_));
                // The enum bounds are converted to the integers 0..1 and the checked integer is
                // cast back to E_Units.
                g_Units = (E_Units)(uUtility.CheckInt32Range(uINI.FormatReturnedString(SB, Chars),
                    "Noise Measurement: Units", Convert.ToInt32(E_Units.bits), Convert.ToInt32(E_Units.mK), Convert.ToInt32(UNITS_DEFAULT), true, true));

                Chars = Convert.ToInt32(GetPrivateProfileString("Noise", "BbLow", "", SB, 50, filename_));
                // Any value from int.MinValue to int.MaxValue is in range; 20 is passed as the
                // default argument.
                g_BbLow = uUtility.CheckDouble(uINI.FormatReturnedString(SB, Chars),
                    "Noise Measurement: Blackbody Low", RATIO_MIN, RATIO_MAX, RATIO_BB_LOW_DEFAULT, true, true);

                Chars = Convert.ToInt32(GetPrivateProfileString("Noise", "BbHigh", "", SB, 50, filename_));
                g_BbHigh = uUtility.CheckDouble(uINI.FormatReturnedString(SB, Chars),
                    "Noise Measurement: Blackbody High", RATIO_MIN, RATIO_MAX, RATIO_BB_HIGH_DEFAULT, true, true);

                Chars = Convert.ToInt32(GetPrivateProfileString("Noise", "RawLow", "", SB, 50, filename_));
                g_RawLow = uUtility.CheckDouble(uINI.FormatReturnedString(SB, Chars),
                    "Noise Measurement: Raw Low", RATIO_MIN, RATIO_MAX, RATIO_RAW_LOW_DEFAULT, true, true);

                Chars = Convert.ToInt32(GetPrivateProfileString("Noise", "RawHigh", "", SB, 50, filename_));
                g_RawHigh = uUtility.CheckDouble(uINI.FormatReturnedString(SB, Chars),
                    "Noise Measurement: Raw High", RATIO_MIN, RATIO_MAX, RATIO_RAW_HIGH_DEFAULT, true, true);

                Chars = Convert.ToInt32(GetPrivateProfileString("Noise", "RatioValue", "", SB, 50, filename_));
                // Same wide range, with 1 as the default argument for the ratio.
                g_RatioValue = uUtility.CheckDouble(uINI.FormatReturnedString(SB, Chars),
                    "Correction Ratio: Value", RATIO_MIN, RATIO_MAX, RATIO_VALUE_DEFAULT, true, true);

                // Temporal Point Noise
                Chars = Convert.ToInt32(GetPrivateProfileString("Noise", "TemporalPointEnable", "", SB, 50, filename_));
                // The text checked here is what SaveINI wrote with bool.ToString().
                g_TemporalPointEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(SB, Chars),
                    "Temporal Point Noise: Enable", TEMPORAL_POINT_ENABLE_DEFAULT, true, true);

                Chars = Convert.ToInt32(GetPrivateProfileString("Noise", "TemporalPointImages", "", SB, 50, filename_));
                // Checked against 10..1000 with 60 as the default argument.
                g_TemporalPointImages = uUtility.CheckInt32Range(uINI.FormatReturnedString(SB, Chars),
                    "Temporal Point Noise: Number of Images", TEMPORAL_POINT_IMAGES_MIN, TEMPORAL_POINT_IMAGES_MAX, TEMPORAL_POINT_IMAGES_DEFAULT, true, true);

                // Temporal Rectangle Noise
                Chars = Convert.ToInt32(GetPrivateProfileString("Noise", "TemporalRectEnable", "", SB, 50, filename_));
                g_TemporalRectEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(SB, Chars),
                    "Temporal Rectangle Noise: Enable", TEMPORAL_RECT_ENABLE_DEFAULT, true, true);

                Chars = Convert.ToInt32(GetPrivateProfileString("Noise", "TemporalRectImages", "", SB, 50, filename_));
                g_TemporalRectImages = uUtility.CheckInt32Range(uINI.FormatReturnedString(SB, Chars),
                    "Temporal Rectangle Noise: Number of Images", TEMPORAL_RECT_IMAGES_MIN, TEMPORAL_RECT_IMAGES_MAX, TEMPORAL_RECT_IMAGES_DEFAULT, true, true);

                // Spatial Line Noise
                Chars = Convert.ToInt32(GetPrivateProfileString("Noise", "SpatialLineEnable", "", SB, 50, filename_));
                g_SpatialLineEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(SB, Chars),
                    "Spatial Line Noise: Enable", SPATIAL_LINE_ENABLE_DEFAULT, true, true);

                Chars = Convert.ToInt32(GetPrivateProfileString("Noise", "SpatialLineReadings", "", SB, 50, filename_));
                g_SpatialLineReadings = uUtility.CheckInt32Range(uINI.FormatReturnedString(SB, Chars),
                    "Spatial Line Noise: Readings", SPATIAL_LINE_READINGS_MIN, SPATIAL_LINE_READINGS_MAX, SPATIAL_LINE_READINGS_DEFAULT, true, true);

                // Spatial Column Noise
                Chars = Convert.ToInt32(GetPrivateProfileString("Noise", "SpatialColumnEnable", "", SB, 50, filename_));
                g_SpatialColumnEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(SB, Chars),
                    "Spatial Column Noise: Enable", SPATIAL_COLUMN_ENABLE_DEFAULT, true, true);

                Chars = Convert.ToInt32(GetPrivateProfileString("Noise", "SpatialColumnSidePts", "", SB, 50, filename_));
                // Read from the "SpatialColumnSidePts" key that SaveINI writes, checked against
                // 1..100 with default 25.
                g_SpatialColumnNorm = uUtility.CheckInt32Range(uINI.FormatReturnedString(SB, Chars),
                    "Spatial Column Noise: Normalization", SPATIAL_COLUMN_NORM_MIN, SPATIAL_COLUMN_NORM_MAX, SPATIAL_COLUMN_NORM_DEFAULT, true, true);

                // Spatial Rectangle Noise
                Chars = Convert.ToInt32(GetPrivateProfileString("Noise", "SpatialRectEnable", "", SB, 50, filename_));
                g_SpatialRectEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(SB, Chars),
                    "Spatial Rectangle Noise: Enable", SPATIAL_RECT_ENABLE_DEFAULT, true, true);

                Chars = Convert.ToInt32(GetPrivateProfileString("Noise", "WindowTop", "", SB, 50, filename_));
                // The upper bound is the primary screen height less 100, the value of
                // SPATIAL_COLUMN_NORM_MAX; a 1080-pixel screen gives 0..980. The flag after the
                // default is false here, unlike every setting above.
                g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(SB, Chars), "Noise Top",
                    0, Screen.PrimaryScreen.Bounds.Height - SPATIAL_COLUMN_NORM_MAX, 0, false, true);
                Chars = Convert.ToInt32(GetPrivateProfileString("Noise", "WindowLeft", "", SB, 50, filename_));
                // Same for the width: a 1920-pixel screen gives 0..1820.
                g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(SB, Chars), "Noise Left",
                    0, Screen.PrimaryScreen.Bounds.Width - SPATIAL_COLUMN_NORM_MAX, 0, false, true);
            }
            catch (Exception err)
            {
                // An exception ends loading; fields read before it keep their new values and the
                // rest keep their previous ones.
                pException.ProcessException(err);
            }
        }

    }
}
