/*
 * Keeps the camera-operation settings in public static fields and moves them between an INI file,
 * those fields and an optional vCamOperation form. Each setting has a default and MIN/MAX bounds.
 * LoadINI reads each key of the CamOpSettings section through the kernel32 profile API and
 * range-checks it into its g_ field, and SaveINI writes the same keys back. Each SetIni_ method
 * stores one value and, only while g_FLoaded is true, pushes the control range, step, decimal
 * places and value into g_Form. SetIni_vCamOperation replays every stored value through those
 * setters, so calling it after LoadINI brings an open form in line with the file.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Ixromex.npException;
using Ixromex.nuCal;
using Ixromex.nuImage;
using Ixromex.nuINI;
using Ixromex.nuUtility;
using Ixromex.nvCamOperation;
using Matrox.MatroxImagingLibrary;

namespace Ixromex.npCamOperation
{
  /// <summary>
  /// Static, so the whole process shares one set of setting values and one g_Form reference;
  /// nothing here takes a lock, and every method reads and writes these fields directly.
  /// </summary>
  internal static class pCamOperation
  {
    #region INI file settings

    // -----------------------------------------------------------------------------------------
    //  Temperature averaging in setting NUC parameters.
    // -----------------------------------------------------------------------------------------
    public enum E_Display
    {
      /// <summary>
      /// First member, so its underlying value is 0 and g_Display, which has no initializer, starts
      /// as showImage until Set_Display assigns something else.
      /// </summary>
      showImage,
      showColChange,
      showNoise
    }

    /// <summary>
    /// Lower bound for DetAvgReadings in both LoadINI and the form's spinner. LoadINI also passes
    /// this 60 as the fallback for the atom25, atom50, nucleus and quark cores, while neutrino,
    /// neon, mPhase and mTau2 fall back to DET_AVG_READINGS_DEFAULT instead.
    /// </summary>
    private static int    DET_AVG_READINGS_MIN = 60;
    public  const int     DET_AVG_READINGS_MAX = 5000;
    /// <summary>
    /// Startup value of g_DetAvgReadings before any file is read, and the LoadINI fallback for the
    /// second core group; 900 lies inside the 60 to 5000 range.
    /// </summary>
    public  const int     DET_AVG_READINGS_DEFAULT = 900;
    public  const int     DET_AVG_READINGS_ATOM640_DEFAULT = 60;
    /// <summary>
    /// Max change runs from 0.1 to 1.0 with default 0.2. SetIni_DetAvgMaxChange shows one decimal
    /// and steps by 0.1, so every bound and the default lie on that 0.1 grid (the default is two
    /// steps).
    /// </summary>
    private static double  DET_AVG_MAX_CHANGE_MIN = 0.1;
    public  const double  DET_AVG_MAX_CHANGE_MAX = 1.0;
    public  const double  DET_AVG_MAX_CHANGE_DEFAULT = 0.2;

    /// <summary>
    /// Process interval is a whole number from 60 to 1000, default 120; the spinner uses zero
    /// decimal places and a step of 1.
    /// </summary>
    private static int     DET_PROCESS_INTERVAL_MIN = 60;
    private static int     DET_PROCESS_INTERVAL_MAX = 1000;
    public  const int      DET_PROCESS_INTERVAL_DEFAULT = 120;
    /// <summary>
    /// Change factor spans 0.001 to 1.0 with default 0.01. SetIni_DetProcessChange uses three
    /// decimals and a 0.001 step, so the minimum is exactly one step and the default is ten steps.
    /// </summary>
    private static double  DET_PROCESS_CHANGE_MIN = 0.001;
    private static double  DET_PROCESS_CHANGE_MAX = 1.0;
    public  const double   DET_PROCESS_CHANGE_DEFAULT = 0.01;

    // -----------------------------------------------------------------------------------------
    //  Detector temperature stability levels.
    // -----------------------------------------------------------------------------------------
    private static double  DET_STABILITY_HIGH_MIN = 0.0001;
    /// <summary>
    /// High and moderate stability levels share the 0.0001 to 1.0 range. Their spinners use four
    /// decimals and a 0.0001 step, so the default 0.001 is 10 steps and 0.0025 is 25 steps.
    /// </summary>
    private static double  DET_STABILITY_HIGH_MAX = 1.0;
    public  const double   DET_STABILITY_HIGH_DEFAULT = 0.001;
    private static double  DET_STABILITY_MOD_MIN = 0.0001;
    private static double  DET_STABILITY_MOD_MAX = 1.0;
    public  const double   DET_STABILITY_MOD_DEFAULT = 0.0025;
    
    // -----------------------------------------------------------------------------------------
    //  Calibration temperature slope settings.
    // -----------------------------------------------------------------------------------------
    private static int CAL_DET_SLOPE_READINGS_MIN = 10;
    /// <summary>
    /// Calibration slope readings: 10 to 1000, default 100, whole numbers only in the form.
    /// </summary>
    public  const int  CAL_DET_SLOPE_READINGS_MAX = 1000;
    public  const int  CAL_DET_SLOPE_READINGS_DEFAULT = 100;
    /// <summary>
    /// Slope limit runs from 0.00001 to 1.0 with default 0.00002. The spinner shows five decimals
    /// with a 0.00001 step, so the minimum is one step and the default two.
    /// </summary>
    private static double CAL_DET_SLOPE_LIMIT_MIN = 0.00001;
    private static double CAL_DET_SLOPE_LIMIT_MAX = 1.0;
    public  const double  CAL_DET_SLOPE_LIMIT_DEFAULT = 0.00002;
    /// <summary>
    /// The in-range count may be 0, while the readings count above cannot drop below 10; both top
    /// out at 1000 and default to 100.
    /// </summary>
    private static int CAL_DET_SLOPE_IN_RANGE_MIN = 0;
    public  const int  CAL_DET_SLOPE_IN_RANGE_MAX = 1000;
    public  const int  CAL_DET_SLOPE_IN_RANGE_DEFAULT = 100;

    // -----------------------------------------------------------------------------------------
    //  Calibration region slope settings.
    // -----------------------------------------------------------------------------------------
    private static int REG_SLOPE_READINGS_MIN = 10;
    /// <summary>
    /// Same numbers as the calibration detector slope group above, kept in separate constants so
    /// that changing one group leaves the other's bounds and defaults as they are.
    /// </summary>
    public  const int REG_SLOPE_READINGS_MAX = 1000;
    public  const int REG_SLOPE_READINGS_DEFAULT = 100;
    private static double REG_SLOPE_LIMIT_MIN = 0.00001;
    private static double REG_SLOPE_LIMIT_MAX = 1.0;
    public  const double  REG_SLOPE_LIMIT_DEFAULT = 0.00002;
    private static int REG_SLOPE_IN_RANGE_MIN = 0;
    public  const int REG_SLOPE_IN_RANGE_MAX = 1000;
    public  const int REG_SLOPE_IN_RANGE_DEFAULT = 100;
    
    /// <summary>
    /// Bayonet readings to average: at least 2, at most 100, default 10.
    /// </summary>
    private static int BAYO_TEMPS_TO_AVERAGE_MIN = 2;
    public  const int  BAYO_TEMPS_TO_AVERAGE_MAX = 100;
    public  const int  BAYO_TEMPS_TO_AVERAGE_DEFAULT = 10;
    
    // -----------------------------------------------------------------------------------------
    //  Calibration post change delay.  Allow time for change in detector temperature due to a
    //  change in the shutter state to update the detector temperature average before
    //  processing an image.  Having this time can decrease the size of the reset in the
    //  detector temperature average due to the change in temperature induced by the shutter.
    // -----------------------------------------------------------------------------------------
    private static double  CAL_POST_CHANGE_DELAY_MIN = 0.0;
    /// <summary>
    /// Post change delay is in seconds, 0 to 5, default 1. The spinner uses one decimal and a 0.1
    /// step, so 1.0 is ten steps above the 0 minimum, and 0 itself is allowed.
    /// </summary>
    private static double  CAL_POST_CHANGE_DELAY_MAX = 5.0;
    public  const double   CAL_POST_CHANGE_DELAY_DEFAULT = 1.0;
    
    // -----------------------------------------------------------------------------------------
    //  Number of images used when calulating the process rate.  The default is 2 unless
    //  defined differently in the INI file.
    // -----------------------------------------------------------------------------------------
    private static int PROCESS_RATE_AVERAGING_MIN = 1;
    /// <summary>
    /// Averaging count 1 to 10, default 2. Its setter leaves DecimalPlaces and Increment as the
    /// form has them, setting only range and value.
    /// </summary>
    private static int PROCESS_RATE_AVERAGING_MAX = 10;
    public  const int  PROCESS_RATE_AVERAGING_DEFAULT = 2;
    
    // -----------------------------------------------------------------------------------------
    //  Shutterless noise compensation settings.  
    // -----------------------------------------------------------------------------------------
    public  const bool SHUTTERLESS_COMP_ENABLE_DEFAULT = true;
    /// <summary>
    /// Shutterless frequency runs from 60 to 1000; the default 60 equals the minimum, so the
    /// starting value is the lowest one the range allows.
    /// </summary>
    private static int SHUTTERLESS_FREQUENCY_MIN = 60;
    private static int SHUTTERLESS_FREQUENCY_MAX = 1000;
    public  const int  SHUTTERLESS_FREQUENCY_DEFAULT = 60; 
    
    /// <summary>
    /// Column compensation group. LoadINI bounds ColMaxDev, ColMaxCorrect and ColEdgeDev all by
    /// COLUMN_DEVIATION_MIN and COLUMN_DEVIATION_MAX (0.1 to 50.0); only their defaults differ.
    /// </summary>
    public  const bool COLUMN_COMP_ENABLE_DEFAULT = true;
    private static int COLUMN_DETECTION_SIDE_POINTS_MIN = 1;
    private static int COLUMN_DETECTION_SIDE_POINTS_MAX = 10;
    public  const int  COLUMN_DETECTION_SIDE_POINTS_DEFAULT = 5;
    private static int COLUMN_MIN_ROWS_MIN = 1;
    private static int COLUMN_MIN_ROWS_MAX = 100;
    public  const int  COLUMN_MIN_ROWS_DEFAULT = 10;
    private static double COLUMN_DEVIATION_MIN = 0.1;
    private static double COLUMN_DEVIATION_MAX = 50.0;
    /// <summary>
    /// Defaults for column maximum deviation (6.0) and, on the next line, column edge deviation
    /// (8.0), both inside the shared 0.1 to 50.0 range.
    /// </summary>
    public  const double  COLUMN_MAX_DEVIATION_DEFAULT = 6.0;
    public  const double  COLUMN_EDGE_DEVIATION_DEFAULT = 8.0;
    private static double COLUMN_MAX_CORRECTION_MIN = 0.1;
    private static double COLUMN_MAX_CORRECTION_MAX = 50.0;
    public  const double  COLUMN_MAX_CORRECTION_DEFAULT = 6.0;
    private static int COLUMN_EDGE_COLUMNS_MIN = 0;
    private static int COLUMN_EDGE_COLUMNS_MAX = 100;
    /// <summary>
    /// Besides being the ColEdgeCols default, this 50 is the upper bound given to the ColMaxDev,
    /// ColMaxCorrect, ColEdgeDev, OutMaxDev, OutRange, OutMaxCorrect, PixMaxDev and PixMaxCorrect
    /// spinners, so editing it moves all of those maxima too.
    /// </summary>
    public  const int  COLUMN_EDGE_COLUMNS_DEFAULT = 50;
    private static int COLUMN_NORMALIZE_SIDE_POINTS_MIN = 1;
    private static int COLUMN_NORMALIZE_SIDE_POINTS_MAX = 100;
    /// <summary>
    /// Normalize side points: 1 to 100, default 25.
    /// </summary>
    public  const int  COLUMN_NORMALIZE_SIDE_POINTS_DEFAULT = 25;
    private static double COLUMN_UPDATE_INCREMENT_MIN = 0.1;
    private static double COLUMN_UPDATE_INCREMENT_MAX = 10.0;
    /// <summary>
    /// Column update increment: 0.1 to 10.0, default 1.0, which is ten of the spinner's 0.1 steps.
    /// </summary>
    public  const double  COLUMN_UPDATE_INCREMENT_DEFAULT = 1.0;
    
    /// <summary>
    /// Outlier group: detection side points 1 to 10 with default 1; deviation, range and correction
    /// each 0.1 to 50.0 with default 6.0; update increment 0.1 to 10.0 with default 1.0.
    /// </summary>
    public  const bool OUTLIER_COMP_ENABLE_DEFAULT = true;
    private static int OUTLIER_DETECTION_SIDE_POINTS_MIN = 1;
    private static int OUTLIER_DETECTION_SIDE_POINTS_MAX = 10;
    public  const int  OUTLIER_DETECTION_SIDE_POINTS_DEFAULT = 1;
    private static double OUTLIER_MAX_DEVIATION_MIN = 0.1;
    private static double OUTLIER_MAX_DEVIATION_MAX = 50.0;
    public  const double  OUTLIER_MAX_DEVIATION_DEFAULT = 6.0;
    private static double OUTLIER_RANGE_MIN = 0.1;
    private static double OUTLIER_RANGE_MAX = 50.0;
    public  const double  OUTLIER_RANGE_DEFAULT = 6.0;
    private static double OUTLIER_MAX_CORRECTION_MIN = 0.1;
    private static double OUTLIER_MAX_CORRECTION_MAX = 50.0;
    public  const double  OUTLIER_MAX_CORRECTION_DEFAULT = 6.0;
    private static double OUTLIER_UPDATE_INCREMENT_MIN = 0.1;
    private static double OUTLIER_UPDATE_INCREMENT_MAX = 10.0;
    public  const double  OUTLIER_UPDATE_INCREMENT_DEFAULT = 1.0;
    
    public  const bool PIXEL_COMP_ENABLE_DEFAULT = true;
    /// <summary>
    /// Unlike the column and outlier groups, the pixel side-point bounds are public constants;
    /// LoadINI and SetIni_PixDetSidePts both use them for the same 1 to 10 range.
    /// </summary>
    public  const int  PIXEL_DETECTION_SIDE_POINTS_MIN = 1;
    public  const int  PIXEL_DETECTION_SIDE_POINTS_MAX = 10;
    public  const int  PIXEL_DETECTION_SIDE_POINTS_DEFAULT = 1;
    private static double PIXEL_MAX_DEVIATION_MIN = 0.1;
    private static double PIXEL_MAX_DEVIATION_MAX = 50.0;
    public  const double  PIXEL_MAX_DEVIATION_DEFAULT = 6.0;
    private static double PIXEL_MAX_CORRECTION_MIN = 0.1;
    private static double PIXEL_MAX_CORRECTION_MAX = 50.0;
    public  const double  PIXEL_MAX_CORRECTION_DEFAULT = 6.0;
    private static double PIXEL_UPDATE_INCREMENT_MIN = 0.1;
    private static double PIXEL_UPDATE_INCREMENT_MAX = 10.0;
    public  const double  PIXEL_UPDATE_INCREMENT_DEFAULT = 1.0;

    /// <summary>
    /// Live setting values, each initialised from its default so it is usable before any INI file
    /// is read. LoadINI overwrites them all, the SetIni_ methods replace them one at a time, and
    /// SaveINI writes them out. They are public, so any code can read or assign them directly,
    /// bypassing the form update.
    /// </summary>
    public static int g_DetAvgReadings = DET_AVG_READINGS_DEFAULT;
    public static double g_DetAvgMaxChange = DET_AVG_MAX_CHANGE_DEFAULT;
    public static int g_DetProcessInterval = DET_PROCESS_INTERVAL_DEFAULT;
    public static double g_DetProcessChangeK = DET_PROCESS_CHANGE_DEFAULT;
    public static double g_DetStabHigh = DET_STABILITY_HIGH_DEFAULT;
    public static double g_DetStabMod = DET_STABILITY_MOD_DEFAULT;
    public static int g_CalDetSlopeReadings = CAL_DET_SLOPE_READINGS_DEFAULT;
    public static double g_CalDetSlopeLimit = CAL_DET_SLOPE_LIMIT_DEFAULT;
    public static int g_CalDetSlopeInRange = CAL_DET_SLOPE_IN_RANGE_DEFAULT;
    public static int g_RegSlopeReadings = REG_SLOPE_READINGS_DEFAULT;
    public static double g_RegSlopeLimit = REG_SLOPE_LIMIT_DEFAULT;
    public static int g_RegSlopeInRange = REG_SLOPE_IN_RANGE_DEFAULT;
    public static int g_BayoTempsToAverage = BAYO_TEMPS_TO_AVERAGE_DEFAULT;
    public static double g_CalPostChangeDelaySec = CAL_POST_CHANGE_DELAY_DEFAULT;
    public static int g_ProcessRateAveraging = PROCESS_RATE_AVERAGING_DEFAULT;
    public static bool g_ShutterlessCompEnable = SHUTTERLESS_COMP_ENABLE_DEFAULT;
    public static int g_ShutterlessFreq = SHUTTERLESS_FREQUENCY_DEFAULT;
    public static bool g_ColCompEnable = COLUMN_COMP_ENABLE_DEFAULT;
    public static int g_ColDetSidePts = COLUMN_DETECTION_SIDE_POINTS_DEFAULT;
    public static int g_ColMinRows = COLUMN_MIN_ROWS_DEFAULT;
    public static double g_ColMaxDev = COLUMN_MAX_DEVIATION_DEFAULT;
    public static double g_ColMaxCorrect = COLUMN_MAX_CORRECTION_DEFAULT;
    public static double g_ColEdgeDev = COLUMN_EDGE_DEVIATION_DEFAULT;
    public static int g_ColEdgeCols = COLUMN_EDGE_COLUMNS_DEFAULT;
    public static int g_ColNormSidePts = COLUMN_NORMALIZE_SIDE_POINTS_DEFAULT;
    public static double g_ColUpdateInc = COLUMN_UPDATE_INCREMENT_DEFAULT;
    public static bool g_OutCompEnable = OUTLIER_COMP_ENABLE_DEFAULT;
    public static int g_OutDetSidePts = OUTLIER_DETECTION_SIDE_POINTS_DEFAULT;
    public static double g_OutMaxDev = OUTLIER_MAX_DEVIATION_DEFAULT;
    public static double g_OutRange = OUTLIER_RANGE_DEFAULT;
    public static double g_OutMaxCorrect = OUTLIER_MAX_CORRECTION_DEFAULT;
    public static double g_OutUpdateInc = OUTLIER_UPDATE_INCREMENT_DEFAULT;
    public static bool g_PixCompEnable = PIXEL_COMP_ENABLE_DEFAULT;
    public static int g_PixDetSidePts = PIXEL_DETECTION_SIDE_POINTS_DEFAULT;
    public static double g_PixMaxDev = PIXEL_MAX_DEVIATION_DEFAULT;
    public static double g_PixMaxCorrect = PIXEL_MAX_CORRECTION_DEFAULT;
    public static double g_PixUpdateInc = PIXEL_UPDATE_INCREMENT_DEFAULT;
    /// <summary>
    /// Window position is saved and loaded under WindowTop and WindowLeft; within this class
    /// nothing applies it to g_Form.
    /// </summary>
    public static int g_WindowTop = 0;
    public static int g_WindowLeft = 0;
    /// <summary>
    /// The single form instance: null until the first Showform call, created there, and replaced
    /// there when it has been disposed.
    /// </summary>
    public static vCamOperation g_Form = null;
    /// <summary>
    /// Gates every write to g_Form: the setters and Set_Display touch the form only while this is
    /// true. It is read but never assigned in this class.
    /// </summary>
    public static bool g_FLoaded = false;
    /// <summary>
    /// Current display mode; it keeps its value while no form is open and is pushed to the form by
    /// Set_Display.
    /// </summary>
    public static E_Display g_Display;
    public static long g_SetDetParamsCounts = 0;
    public static bool g_CalShowStability = true;

    /// <summary>
    /// Reads one key from an INI section into RetVal, copying at most Size - 1 characters and
    /// returning how many were copied; when the key is absent the Default string is copied instead.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("kernel32", SetLastError = false)]
    private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);

    /// <summary>
    /// Writes key=val into the given section of the INI file; SaveINI calls it once per setting
    /// with the same section name.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("kernel32", SetLastError = false)]
    private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);
    #endregion

    /// <summary>
    /// Opens the settings form modelessly over owner_ when g_FLoaded is false, creating a new
    /// vCamOperation first if none exists or the old one was disposed. When g_FLoaded is true it
    /// only restores and activates the existing form, so calls made while it is loaded never create
    /// or show another instance.
    /// </summary>
    public static void Showform(Form owner_)
    {
      // This flag picks between opening and re-showing; the method itself never changes it.
      if (g_FLoaded == false)
      {
        // -------------------------------------------------------------------------------------
        //  Destroy the form if it was accidentally left open.  When that happens the form is
        //  still active although out of view.  If the INI files are reloaded the third time
        //  results in an exception that Controls cannot be added to a disposed object.  So
        //  destroy the form to eliminate the exception.
        // -------------------------------------------------------------------------------------
        if (g_Form == null) { g_Form = new vCamOperation(); }
        // Runs after the null test because reading IsDisposed on a null g_Form would throw a
        // NullReferenceException.
        if (g_Form.IsDisposed) { g_Form = new vCamOperation(); }
        // Show with an owner returns immediately and ties the form to owner_, so it stays above
        // that window rather than blocking it.
        g_Form.Show(owner_);
      }
      else
      {
        // Set to Normal before Activate so a minimized or maximized form comes back at its normal
        // size when it is brought to the front.
        g_Form.WindowState = FormWindowState.Normal;
        g_Form.Activate();
      }
    }

    /// <summary>
    /// Reapplies the stored display mode; with the form loaded this pushes g_Display into IDisplay,
    /// otherwise it only assigns g_Display to itself.
    /// </summary>
    public static void Set_vCamOperation()
    {
      Set_Display(g_Display);
    }

    /// <summary>
    /// Stores the mode even when no form is open, so the choice is kept and reaches the form on a
    /// later Set_Display or Set_vCamOperation call.
    /// </summary>
    public static void Set_Display(E_Display display_)
    {
      try
      {
        g_Display = display_;
        // Any exception from the form's IDisplay setter is passed to pException.ProcessException,
        // with g_Display already holding the new mode.
        if (g_FLoaded) { g_Form.IDisplay = g_Display; }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }


    /// <summary>
    /// Passes each current g_ value back through its own setter, region by region. With the form
    /// loaded this fills every control's range, format and value from the fields; without it each
    /// field is just reassigned to itself, except that SetIni_ProcessRateAveraging still calls
    /// uImage.ResetProcessRate. Display mode and window position are not part of this replay.
    /// </summary>
    public static void SetIni_vCamOperation()
    {
      SetIni_DetAvgReadings  (g_DetAvgReadings);
      SetIni_DetAvgMaxChange (g_DetAvgMaxChange);
      SetIni_DetProcessInterval(g_DetProcessInterval);
      SetIni_DetProcessChange(g_DetProcessChangeK);
      SetIni_DetStabHigh     (g_DetStabHigh);
      SetIni_DetStabMod      (g_DetStabMod);
      SetIni_CalDetSlopeReadings(g_CalDetSlopeReadings);
      SetIni_CalDetSlopeLimit   (g_CalDetSlopeLimit);
      SetIni_CalDetSlopeInRange (g_CalDetSlopeInRange);
      SetIni_RegSlopeReadings(g_RegSlopeReadings);
      SetIni_RegSlopeLimit   (g_RegSlopeLimit);
      SetIni_RegSlopeInRange (g_RegSlopeInRange);
      SetIni_BayoTempsToAverage(g_BayoTempsToAverage);
      SetIni_CalPostChangeDelay(g_CalPostChangeDelaySec);
      SetIni_ProcessRateAveraging (g_ProcessRateAveraging);
      SetIni_ShutterlessCompEnable(g_ShutterlessCompEnable);
      SetIni_ShutterlessFreq      (g_ShutterlessFreq);
      SetIni_ColCompEnable(g_ColCompEnable);
      SetIni_ColDetSidePts(g_ColDetSidePts);
      SetIni_ColMinRows(g_ColMinRows);
      SetIni_ColMaxDev(g_ColMaxDev);
      SetIni_ColMaxCorrect(g_ColMaxCorrect);
      SetIni_ColEdgeDev(g_ColEdgeDev);
      SetIni_ColEdgeCols(g_ColEdgeCols);
      SetIni_ColNormSidePts(g_ColNormSidePts);
      SetIni_ColUpdateInc(g_ColUpdateInc);
      SetIni_OutCompEnable(g_OutCompEnable);
      SetIni_OutDetSidePts(g_OutDetSidePts);
      SetIni_OutMaxDev(g_OutMaxDev);
      SetIni_OutRange(g_OutRange);
      SetIni_OutMaxCorrect(g_OutMaxCorrect);
      SetIni_OutUpdateInc(g_OutUpdateInc);
      SetIni_PixCompEnable(g_PixCompEnable);
      SetIni_PixDetSidePts(g_PixDetSidePts);
      SetIni_PixMaxDev(g_PixMaxDev);
      SetIni_PixMaxCorrect(g_PixMaxCorrect);
      SetIni_PixUpdateInc(g_PixUpdateInc);
    }

    #region Temperature averaging

    /// <summary>
    /// Stores the readings count, then, if the form is open, sets the spinner's range, format and
    /// value. The field is assigned before any form access, so it keeps the new value even if a
    /// form update throws and is reported. This method does not clamp: the field takes whatever is
    /// passed, and only the control carries the 60 to 5000 range.
    /// </summary>
    public static void SetIni_DetAvgReadings(int newReadings_)
    {
      try
      {
        g_DetAvgReadings = newReadings_;
        if (g_FLoaded)
        {
          // Raising the maximum to Decimal.MaxValue first means the new minimum can never exceed
          // the current maximum when it is assigned, whatever range the control held before. The
          // real maximum follows, and the value is set last, once the final range is in place.
          // Every numeric setter below repeats this order.
          g_Form.InudDetAvgReadings_Maximum = Decimal.MaxValue;
          g_Form.InudDetAvgReadings_Minimum = DET_AVG_READINGS_MIN;
          g_Form.InudDetAvgReadings_Maximum = DET_AVG_READINGS_MAX;
          // Zero decimal places and a step of 1 make this control whole-number only, matching the
          // int field.
          g_Form.InudDetAvgReadings_DecimalPlaces = 0;
          g_Form.InudDetAvgReadings_Increment = 1;
          // An int converts implicitly to Decimal, so no cast is needed here, unlike the double
          // settings.
          g_Form.InudDetAvgReadings_Value = g_DetAvgReadings;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    
    /// <summary>
    /// Same pattern for a double: bounds, step and value are cast to Decimal. With one decimal
    /// place the default 0.2 shows as 0.2, one tick of 0.1 above the minimum.
    /// </summary>
    public static void SetIni_DetAvgMaxChange(double newVal_)
    {
      try
      {
        g_DetAvgMaxChange = newVal_;
        if (g_FLoaded)
        {
          g_Form.InudDetAvgMaxChange_Maximum = Decimal.MaxValue;
          g_Form.InudDetAvgMaxChange_Minimum = (Decimal)DET_AVG_MAX_CHANGE_MIN;
          g_Form.InudDetAvgMaxChange_Maximum = (Decimal)DET_AVG_MAX_CHANGE_MAX;
          g_Form.InudDetAvgMaxChange_DecimalPlaces = 1;
          g_Form.InudDetAvgMaxChange_Increment = (Decimal)0.1;
          g_Form.InudDetAvgMaxChange_Value = (Decimal)g_DetAvgMaxChange;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }

    // -----------------------------------------------------------------------------------------
    // sets values in GUI
    // -----------------------------------------------------------------------------------------
    public static void SetIni_DetProcessInterval(int newVal_)
    {
      try
      {
        // Interval is stored as given; with the form open the spinner gets the 60 to 1000 range in
        // whole steps.
        g_DetProcessInterval = newVal_;
        if (g_FLoaded)
        {
          g_Form.InudDetProcessInterval_Maximum = Decimal.MaxValue;
          g_Form.InudDetProcessInterval_Minimum = DET_PROCESS_INTERVAL_MIN;
          g_Form.InudDetProcessInterval_Maximum = DET_PROCESS_INTERVAL_MAX;
          g_Form.InudDetProcessInterval_DecimalPlaces = 0;
          g_Form.InudDetProcessInterval_Increment = 1;
          g_Form.InudDetProcessInterval_Value = g_DetProcessInterval;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }

    // -----------------------------------------------------------------------------------------
    // sets values in GUI
    // -----------------------------------------------------------------------------------------
    public static void SetIni_DetProcessChange(double newChangeK_)
    {
      try
      {
        // Three decimals and a 0.001 step line up with the 0.001 minimum, so the default 0.01 is
        // reached in ten clicks from the bottom of the range.
        g_DetProcessChangeK = newChangeK_;
        if (g_FLoaded)
        {
          g_Form.InudDetProcessChange_Maximum = Decimal.MaxValue;
          g_Form.InudDetProcessChange_Minimum = (Decimal)DET_PROCESS_CHANGE_MIN;
          g_Form.InudDetProcessChange_Maximum = (Decimal)DET_PROCESS_CHANGE_MAX;
          g_Form.InudDetProcessChange_DecimalPlaces = 3;
          g_Form.InudDetProcessChange_Increment = (Decimal)0.001;
          g_Form.InudDetProcessChange_Value = (Decimal)g_DetProcessChangeK;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    #endregion

    #region Detector temperature stability

    // -----------------------------------------------------------------------------------------
    // sets values in GUI
    // -----------------------------------------------------------------------------------------
    public static void SetIni_DetStabHigh(double newValue_)
    {
      try
      {
        // Four decimals with a 0.0001 step; the default 0.001 is ten steps, and the upper bound
        // 1.0 is ten thousand.
        g_DetStabHigh = newValue_;
        if (g_FLoaded)
        {
          g_Form.InudDetStabHigh_Maximum = Decimal.MaxValue;
          g_Form.InudDetStabHigh_Minimum = (Decimal)DET_STABILITY_HIGH_MIN;
          g_Form.InudDetStabHigh_Maximum = (Decimal)DET_STABILITY_HIGH_MAX;
          g_Form.InudDetStabHigh_DecimalPlaces = 4;
          g_Form.InudDetStabHigh_Increment = (Decimal)0.0001;
          g_Form.InudDetStabHigh_Value = (Decimal)g_DetStabHigh;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    
    public static void SetIni_DetStabMod(double newValue_)
    {
      try
      {
        // Same range and format as SetIni_DetStabHigh. Nothing here orders the moderate level
        // against the high one, so each is set independently.
        g_DetStabMod = newValue_;
        if (g_FLoaded)
        {
          g_Form.InudDetStabMod_Maximum = Decimal.MaxValue;
          g_Form.InudDetStabMod_Minimum = (Decimal)DET_STABILITY_MOD_MIN;
          g_Form.InudDetStabMod_Maximum = (Decimal)DET_STABILITY_MOD_MAX;
          g_Form.InudDetStabMod_DecimalPlaces = 4;
          g_Form.InudDetStabMod_Increment = (Decimal)0.0001;
          g_Form.InudDetStabMod_Value = (Decimal)g_DetStabMod;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    #endregion

    #region Calibration temperature slope

    // -----------------------------------------------------------------------------------------
    // sets values in GUI
    // -----------------------------------------------------------------------------------------
    public static void SetIni_CalDetSlopeReadings(int newReadings_)
    {
      try
      {
        // Whole-number spinner from 10 to 1000 for the calibration slope readings count.
        g_CalDetSlopeReadings = newReadings_;
        if (g_FLoaded)
        {
          g_Form.InudCalDetSlopeReadings_Maximum = Decimal.MaxValue;
          g_Form.InudCalDetSlopeReadings_Minimum = CAL_DET_SLOPE_READINGS_MIN;
          g_Form.InudCalDetSlopeReadings_Maximum = CAL_DET_SLOPE_READINGS_MAX;
          g_Form.InudCalDetSlopeReadings_DecimalPlaces = 0;
          g_Form.InudCalDetSlopeReadings_Increment = (Decimal)1;
          g_Form.InudCalDetSlopeReadings_Value = g_CalDetSlopeReadings;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    
    public static void SetIni_CalDetSlopeLimit(double newValue_)
    {
      try
      {
        // Five decimals with a 0.00001 step, so 0.00002 shows as two steps above the 0.00001
        // minimum and 1.0 is the top of the range.
        g_CalDetSlopeLimit = newValue_;
        if (g_FLoaded)
        {
          g_Form.InudCalDetSlopeLimit_Maximum = Decimal.MaxValue;
          g_Form.InudCalDetSlopeLimit_Minimum = (Decimal)CAL_DET_SLOPE_LIMIT_MIN;
          g_Form.InudCalDetSlopeLimit_Maximum = (Decimal)CAL_DET_SLOPE_LIMIT_MAX;
          g_Form.InudCalDetSlopeLimit_DecimalPlaces = 5;
          g_Form.InudCalDetSlopeLimit_Increment = (Decimal)0.00001;
          g_Form.InudCalDetSlopeLimit_Value = (Decimal)g_CalDetSlopeLimit;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    
    public static void SetIni_CalDetSlopeInRange(int newValue_)
    {
      try
      {
        // Lower bound 0 lets this count be set to zero, while the readings count above cannot go
        // below 10.
        g_CalDetSlopeInRange = newValue_;
        if (g_FLoaded)
        {
          g_Form.InudCalDetSlopeInRange_Maximum = Decimal.MaxValue;
          g_Form.InudCalDetSlopeInRange_Minimum = CAL_DET_SLOPE_IN_RANGE_MIN;
          g_Form.InudCalDetSlopeInRange_Maximum = CAL_DET_SLOPE_IN_RANGE_MAX;
          g_Form.InudCalDetSlopeInRange_DecimalPlaces = 0;
          g_Form.InudCalDetSlopeInRange_Increment = (Decimal)1;
          g_Form.InudCalDetSlopeInRange_Value = g_CalDetSlopeInRange;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    #endregion

    #region Region temperature slope

    // -----------------------------------------------------------------------------------------
    // sets values in GUI
    // -----------------------------------------------------------------------------------------
    public static void SetIni_RegSlopeReadings(int newReadings_)
    {
      try
      {
        // Mirrors SetIni_CalDetSlopeReadings but writes g_RegSlopeReadings and the region
        // controls, with the same 10 to 1000 range.
        g_RegSlopeReadings = newReadings_;
        if (g_FLoaded)
        {
          g_Form.InudRegSlopeReadings_Maximum = Decimal.MaxValue;
          g_Form.InudRegSlopeReadings_Minimum = REG_SLOPE_READINGS_MIN;
          g_Form.InudRegSlopeReadings_Maximum = REG_SLOPE_READINGS_MAX;
          g_Form.InudRegSlopeReadings_DecimalPlaces = 0;
          g_Form.InudRegSlopeReadings_Increment = (Decimal)1;
          g_Form.InudRegSlopeReadings_Value = g_RegSlopeReadings;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    
    public static void SetIni_RegSlopeLimit(double newValue_)
    {
      try
      {
        // Mirrors SetIni_CalDetSlopeLimit: 0.00001 to 1.0, five decimals, default 0.00002.
        g_RegSlopeLimit = newValue_;
        if (g_FLoaded)
        {
          g_Form.InudRegSlopeLimit_Maximum = Decimal.MaxValue;
          g_Form.InudRegSlopeLimit_Minimum = (Decimal)REG_SLOPE_LIMIT_MIN;
          g_Form.InudRegSlopeLimit_Maximum = (Decimal)REG_SLOPE_LIMIT_MAX;
          g_Form.InudRegSlopeLimit_DecimalPlaces = 5;
          g_Form.InudRegSlopeLimit_Increment = (Decimal)0.00001;
          g_Form.InudRegSlopeLimit_Value = (Decimal)g_RegSlopeLimit;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }

    public static void SetIni_RegSlopeInRange(int newValue_)
    {
      try
      {
        // Mirrors SetIni_CalDetSlopeInRange: whole numbers from 0 to 1000.
        g_RegSlopeInRange = newValue_;
        if (g_FLoaded)
        {
          g_Form.InudRegSlopeInRange_Maximum = Decimal.MaxValue;
          g_Form.InudRegSlopeInRange_Minimum = REG_SLOPE_IN_RANGE_MIN;
          g_Form.InudRegSlopeInRange_Maximum = REG_SLOPE_IN_RANGE_MAX;
          g_Form.InudRegSlopeInRange_DecimalPlaces = 0;
          g_Form.InudRegSlopeInRange_Increment = (Decimal)1;
          g_Form.InudRegSlopeInRange_Value = g_RegSlopeInRange;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    #endregion

    #region Bayonet temperature

    // -----------------------------------------------------------------------------------------
    // sets values in GUI
    // -----------------------------------------------------------------------------------------
    public static void SetIni_BayoTempsToAverage(int newReadings_)
    {
      try
      {
        // Whole-number range 2 to 100 for the bayonet readings to average.
        g_BayoTempsToAverage = newReadings_;
        if (g_FLoaded)
        {
          g_Form.InudBayoTempsToAverage_Maximum = Decimal.MaxValue;
          g_Form.InudBayoTempsToAverage_Minimum = BAYO_TEMPS_TO_AVERAGE_MIN;
          g_Form.InudBayoTempsToAverage_Maximum = BAYO_TEMPS_TO_AVERAGE_MAX;
          g_Form.InudBayoTempsToAverage_DecimalPlaces = 0;
          g_Form.InudBayoTempsToAverage_Increment = (Decimal)1;
          g_Form.InudBayoTempsToAverage_Value = g_BayoTempsToAverage;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    
    #endregion
    
    #region Calibration timing

    // -----------------------------------------------------------------------------------------
    // sets values in GUI
    // -----------------------------------------------------------------------------------------
    public static void SetIni_CalPostChangeDelay(double newDelaySec_)
    {
      try
      {
        // Delay in seconds, 0 to 5 in 0.1 steps; a value of 0 is accepted.
        g_CalPostChangeDelaySec = newDelaySec_;
        if (g_FLoaded)
        {
          g_Form.InudCalPostChangeDelay_Maximum = Decimal.MaxValue;
          g_Form.InudCalPostChangeDelay_Minimum = (Decimal)CAL_POST_CHANGE_DELAY_MIN;
          g_Form.InudCalPostChangeDelay_Maximum = (Decimal)CAL_POST_CHANGE_DELAY_MAX;
          g_Form.InudCalPostChangeDelay_DecimalPlaces = 1;
          g_Form.InudCalPostChangeDelay_Increment = (Decimal)0.1;
          g_Form.InudCalPostChangeDelay_Value = (Decimal)g_CalPostChangeDelaySec;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    #endregion

    #region Image process rate

    // -----------------------------------------------------------------------------------------
    // sets values in GUI
    // -----------------------------------------------------------------------------------------
    public static void SetIni_ProcessRateAveraging(int newVal_)
    {
      try
      {
        // Unlike the other numeric setters, this one sets no DecimalPlaces or Increment, and it
        // calls uImage.ResetProcessRate after storing the value.
        g_ProcessRateAveraging = newVal_;
        if (g_FLoaded)
        {
          g_Form.InudProcessRateAveraging_Maximum = Decimal.MaxValue;
          g_Form.InudProcessRateAveraging_Minimum = PROCESS_RATE_AVERAGING_MIN;
          g_Form.InudProcessRateAveraging_Maximum = PROCESS_RATE_AVERAGING_MAX;
          g_Form.InudProcessRateAveraging_Value = g_ProcessRateAveraging;
        }
        // Runs on every call, form open or not, including the replay from SetIni_vCamOperation, so
        // replaying settings into the form also resets the process rate.
        uImage.ResetProcessRate();
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    
    #endregion
    
    #region Shutterless noise compensation
    
    // -----------------------------------------------------------------------------------------
    // sets values in GUI
    // -----------------------------------------------------------------------------------------
    public static void SetIni_ShutterlessCompEnable(bool newEnable_)
    {
      try
      {
        // Boolean settings drive only a checkbox, so there is no range to set before assigning the
        // state.
        g_ShutterlessCompEnable = newEnable_;
        if (g_FLoaded)
        {
          g_Form.IchkShutterlessCompEnable_Checked = g_ShutterlessCompEnable;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    
    public static void SetIni_ShutterlessFreq(int images_)
    {
      try
      {
        // Range 60 to 1000; because the default equals the minimum, the spinner starts at its
        // lowest position.
        g_ShutterlessFreq = images_;
        if (g_FLoaded)
        {
          g_Form.InudShutterlessFreq_Maximum = Decimal.MaxValue;
          g_Form.InudShutterlessFreq_Minimum = SHUTTERLESS_FREQUENCY_MIN;
          g_Form.InudShutterlessFreq_Maximum = SHUTTERLESS_FREQUENCY_MAX;
          g_Form.InudShutterlessFreq_Value = g_ShutterlessFreq;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }


    #region Column correction

    public static void SetIni_ColCompEnable(bool newEnable_)
    {
      try
      {
        // Stores the column compensation switch and mirrors it into the checkbox while the form is
        // loaded.
        g_ColCompEnable = newEnable_;
        if (g_FLoaded)
        {
          g_Form.IchkColCompEnable_Checked = g_ColCompEnable;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    
    public static void SetIni_ColDetSidePts(int sidePts_)
    {
      try
      {
        // Whole numbers from 1 to 10, default 5.
        g_ColDetSidePts = sidePts_;
        if (g_FLoaded)
        {
          g_Form.InudColDetSidePts_Maximum = Decimal.MaxValue;
          g_Form.InudColDetSidePts_Minimum = COLUMN_DETECTION_SIDE_POINTS_MIN;
          g_Form.InudColDetSidePts_Maximum = COLUMN_DETECTION_SIDE_POINTS_MAX;
          g_Form.InudColDetSidePts_Value = g_ColDetSidePts;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    
    public static void SetIni_ColMinRows(int percent_)
    {
      try
      {
        // Whole numbers from 1 to 100, default 10; the value is stored as given.
        g_ColMinRows = percent_;
        if (g_FLoaded)
        {
          g_Form.InudColMinRows_Maximum = Decimal.MaxValue;
          g_Form.InudColMinRows_Minimum = COLUMN_MIN_ROWS_MIN;
          g_Form.InudColMinRows_Maximum = COLUMN_MIN_ROWS_MAX;
          g_Form.InudColMinRows_Value = g_ColMinRows;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    
    public static void SetIni_ColMaxDev(double dev_)
    {
      try
      {
        // Spinner minimum is COLUMN_DEVIATION_MIN (0.1) and its maximum
        // COLUMN_EDGE_COLUMNS_DEFAULT (50). LoadINI checks the same setting against
        // COLUMN_DEVIATION_MIN and COLUMN_DEVIATION_MAX, which gives the same 0.1 to 50 span while
        // both constants stay at 50.
        g_ColMaxDev = dev_;
        if (g_FLoaded)
        {
          g_Form.InudColMaxDev_Maximum = Decimal.MaxValue;
          g_Form.InudColMaxDev_Minimum = (Decimal)COLUMN_DEVIATION_MIN;
          g_Form.InudColMaxDev_Maximum = (Decimal)COLUMN_EDGE_COLUMNS_DEFAULT;
          g_Form.InudColMaxDev_DecimalPlaces = 1;
          g_Form.InudColMaxDev_Increment = (Decimal)0.1;
          g_Form.InudColMaxDev_Value = (Decimal)g_ColMaxDev;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    
    public static void SetIni_ColMaxCorrect(double correction_)
    {
      try
      {
        // Uses the deviation bounds, 0.1 to 50, with one decimal and a 0.1 step; the default 6.0
        // is 59 steps above the minimum.
        g_ColMaxCorrect = correction_;
        if (g_FLoaded)
        {
          g_Form.InudColMaxCorrect_Maximum = Decimal.MaxValue;
          g_Form.InudColMaxCorrect_Minimum = (Decimal)COLUMN_DEVIATION_MIN;
          g_Form.InudColMaxCorrect_Maximum = (Decimal)COLUMN_EDGE_COLUMNS_DEFAULT;
          g_Form.InudColMaxCorrect_DecimalPlaces = 1;
          g_Form.InudColMaxCorrect_Increment = (Decimal)0.1;
          g_Form.InudColMaxCorrect_Value = (Decimal)g_ColMaxCorrect;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    
    public static void SetIni_ColEdgeDev(double dev_)
    {
      try
      {
        // Same 0.1 to 50 range and format; its default of 8.0 is above the 6.0 defaults of
        // ColMaxDev and ColMaxCorrect.
        g_ColEdgeDev = dev_;
        if (g_FLoaded)
        {
          g_Form.InudColEdgeDev_Maximum = Decimal.MaxValue;
          g_Form.InudColEdgeDev_Minimum = (Decimal)COLUMN_DEVIATION_MIN;
          g_Form.InudColEdgeDev_Maximum = (Decimal)COLUMN_EDGE_COLUMNS_DEFAULT;
          g_Form.InudColEdgeDev_DecimalPlaces = 1;
          g_Form.InudColEdgeDev_Increment = (Decimal)0.1;
          g_Form.InudColEdgeDev_Value = (Decimal)g_ColEdgeDev;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    
    public static void SetIni_ColEdgeCols(int percent_)
    {
      try
      {
        // Whole numbers from 0 to 100; the default 50 is also the number used as the deviation
        // spinners' maximum.
        g_ColEdgeCols = percent_;
        if (g_FLoaded)
        {
          g_Form.InudColEdgeCols_Maximum = Decimal.MaxValue;
          g_Form.InudColEdgeCols_Minimum = COLUMN_EDGE_COLUMNS_MIN;
          g_Form.InudColEdgeCols_Maximum = COLUMN_EDGE_COLUMNS_MAX;
          g_Form.InudColEdgeCols_Value = g_ColEdgeCols;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    
    public static void SetIni_ColNormSidePts(int newPts_)
    {
      try
      {
        // Whole numbers from 1 to 100, default 25.
        g_ColNormSidePts = newPts_;
        if (g_FLoaded)
        {
          g_Form.InudColNormSidePts_Maximum = Decimal.MaxValue;
          g_Form.InudColNormSidePts_Minimum = COLUMN_NORMALIZE_SIDE_POINTS_MIN;
          g_Form.InudColNormSidePts_Maximum = COLUMN_NORMALIZE_SIDE_POINTS_MAX;
          g_Form.InudColNormSidePts_Value = g_ColNormSidePts;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }

    public static void SetIni_ColUpdateInc(double increment_)
    {
      try
      {
        // 0.1 to 10.0 in 0.1 steps; the default 1.0 is nine steps above the minimum.
        g_ColUpdateInc = increment_;
        if (g_FLoaded)
        {
          g_Form.InudColUpdateInc_Maximum = Decimal.MaxValue;
          g_Form.InudColUpdateInc_Minimum = (Decimal)COLUMN_UPDATE_INCREMENT_MIN;
          g_Form.InudColUpdateInc_Maximum = (Decimal)COLUMN_UPDATE_INCREMENT_MAX;
          g_Form.InudColUpdateInc_DecimalPlaces = 1;
          g_Form.InudColUpdateInc_Increment = (Decimal)0.1;
          g_Form.InudColUpdateInc_Value = (Decimal)g_ColUpdateInc;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    #endregion

    #region Outlier correction
    public static void SetIni_OutCompEnable(bool newEnable_)
    {
      try
      {
        // Stores the outlier compensation switch and mirrors it into the checkbox while the form
        // is loaded.
        g_OutCompEnable = newEnable_;
        if (g_FLoaded)
        {
          g_Form.IchkOutCompEnable_Checked = g_OutCompEnable;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    
    public static void SetIni_OutDetSidePts(int sidePts_)
    {
      try
      {
        // Whole numbers from 1 to 10; the default 1 is also the minimum.
        g_OutDetSidePts = sidePts_;
        if (g_FLoaded)
        {
          g_Form.InudOutDetSidePts_Maximum = Decimal.MaxValue;
          g_Form.InudOutDetSidePts_Minimum = OUTLIER_DETECTION_SIDE_POINTS_MIN;
          g_Form.InudOutDetSidePts_Maximum = OUTLIER_DETECTION_SIDE_POINTS_MAX;
          g_Form.InudOutDetSidePts_Value = g_OutDetSidePts;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    
    public static void SetIni_OutMaxDev(double deviation_)
    {
      try
      {
        // Spinner maximum comes from COLUMN_EDGE_COLUMNS_DEFAULT (50), the same number as
        // OUTLIER_MAX_DEVIATION_MAX that LoadINI uses, so both give 0.1 to 50.
        g_OutMaxDev = deviation_;
        if (g_FLoaded)
        {
          g_Form.InudOutMaxDev_Maximum = Decimal.MaxValue;
          g_Form.InudOutMaxDev_Minimum = (Decimal)OUTLIER_MAX_DEVIATION_MIN;
          g_Form.InudOutMaxDev_Maximum = (Decimal)COLUMN_EDGE_COLUMNS_DEFAULT;
          g_Form.InudOutMaxDev_DecimalPlaces = 1;
          g_Form.InudOutMaxDev_Increment = (Decimal)0.1;
          g_Form.InudOutMaxDev_Value = (Decimal)g_OutMaxDev;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    
    public static void SetIni_OutRange(double range_)
    {
      try
      {
        // Range 0.1 to 50 with one decimal; the upper bound again comes from
        // COLUMN_EDGE_COLUMNS_DEFAULT.
        g_OutRange = range_;
        if (g_FLoaded)
        {
          g_Form.InudOutRange_Maximum = Decimal.MaxValue;
          g_Form.InudOutRange_Minimum = (Decimal)OUTLIER_RANGE_MIN;
          g_Form.InudOutRange_Maximum = (Decimal)COLUMN_EDGE_COLUMNS_DEFAULT;
          g_Form.InudOutRange_DecimalPlaces = 1;
          g_Form.InudOutRange_Increment = (Decimal)0.1;
          g_Form.InudOutRange_Value = (Decimal)g_OutRange;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    
    public static void SetIni_OutMaxCorrect(double correction_)
    {
      try
      {
        // Same 0.1 to 50 range and 0.1 step as the outlier deviation, default 6.0.
        g_OutMaxCorrect = correction_;
        if (g_FLoaded)
        {
          g_Form.InudOutMaxCorrect_Maximum = Decimal.MaxValue;
          g_Form.InudOutMaxCorrect_Minimum = (Decimal)OUTLIER_MAX_CORRECTION_MIN;
          g_Form.InudOutMaxCorrect_Maximum = (Decimal)COLUMN_EDGE_COLUMNS_DEFAULT;
          g_Form.InudOutMaxCorrect_DecimalPlaces = 1;
          g_Form.InudOutMaxCorrect_Increment = (Decimal)0.1;
          g_Form.InudOutMaxCorrect_Value = (Decimal)g_OutMaxCorrect;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    
    public static void SetIni_OutUpdateInc(double increment_)
    {
      try
      {
        // 0.1 to 10.0 in 0.1 steps, taken from the outlier update increment constants.
        g_OutUpdateInc = increment_;
        if (g_FLoaded)
        {
          g_Form.InudOutUpdateInc_Maximum = Decimal.MaxValue;
          g_Form.InudOutUpdateInc_Minimum = (Decimal)OUTLIER_UPDATE_INCREMENT_MIN;
          g_Form.InudOutUpdateInc_Maximum = (Decimal)OUTLIER_UPDATE_INCREMENT_MAX;
          g_Form.InudOutUpdateInc_DecimalPlaces = 1;
          g_Form.InudOutUpdateInc_Increment = (Decimal)0.1;
          g_Form.InudOutUpdateInc_Value = (Decimal)g_OutUpdateInc;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    #endregion

    #region Pixel correction

    public static void SetIni_PixCompEnable(bool newEnable_)
    {
      try
      {
        // Stores the pixel compensation switch and mirrors it into the checkbox while the form is
        // loaded.
        g_PixCompEnable = newEnable_;
        if (g_FLoaded)
        {
          g_Form.IchkPixCompEnable_Checked = g_PixCompEnable;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    
    public static void SetIni_PixDetSidePts(int sidePts_)
    {
      try
      {
        // Whole numbers from 1 to 10 using the public pixel side-point constants.
        g_PixDetSidePts = sidePts_;
        if (g_FLoaded)
        {
          g_Form.InudPixDetSidePts_Maximum = Decimal.MaxValue;
          g_Form.InudPixDetSidePts_Minimum = PIXEL_DETECTION_SIDE_POINTS_MIN;
          g_Form.InudPixDetSidePts_Maximum = PIXEL_DETECTION_SIDE_POINTS_MAX;
          g_Form.InudPixDetSidePts_Value = g_PixDetSidePts;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    
    public static void SetIni_PixMaxDev(double deviation_)
    {
      try
      {
        // 0.1 to 50 with one decimal; the upper bound is taken from COLUMN_EDGE_COLUMNS_DEFAULT.
        g_PixMaxDev = deviation_;
        if (g_FLoaded)
        {
          g_Form.InudPixMaxDev_Maximum = Decimal.MaxValue;
          g_Form.InudPixMaxDev_Minimum = (Decimal)PIXEL_MAX_DEVIATION_MIN;
          g_Form.InudPixMaxDev_Maximum = (Decimal)COLUMN_EDGE_COLUMNS_DEFAULT;
          g_Form.InudPixMaxDev_DecimalPlaces = 1;
          g_Form.InudPixMaxDev_Increment = (Decimal)0.1;
          g_Form.InudPixMaxDev_Value = (Decimal)g_PixMaxDev;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    
    public static void SetIni_PixMaxCorrect(double correction_)
    {
      try
      {
        // Same 0.1 to 50 range and format as the pixel deviation, default 6.0.
        g_PixMaxCorrect = correction_;
        if (g_FLoaded)
        {
          g_Form.InudPixMaxCorrect_Maximum = Decimal.MaxValue;
          g_Form.InudPixMaxCorrect_Minimum = (Decimal)PIXEL_MAX_CORRECTION_MIN;
          g_Form.InudPixMaxCorrect_Maximum = (Decimal)COLUMN_EDGE_COLUMNS_DEFAULT;
          g_Form.InudPixMaxCorrect_DecimalPlaces = 1;
          g_Form.InudPixMaxCorrect_Increment = (Decimal)0.1;
          g_Form.InudPixMaxCorrect_Value = (Decimal)g_PixMaxCorrect;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    
    public static void SetIni_PixUpdateInc(double increment_)
    {
      try
      {
        // 0.1 to 10.0 in 0.1 steps, default 1.0.
        g_PixUpdateInc = increment_;
        if (g_FLoaded)
        {
          g_Form.InudPixUpdateInc_Maximum = Decimal.MaxValue;
          g_Form.InudPixUpdateInc_Minimum = (Decimal)PIXEL_UPDATE_INCREMENT_MIN;
          g_Form.InudPixUpdateInc_Maximum = (Decimal)PIXEL_UPDATE_INCREMENT_MAX;
          g_Form.InudPixUpdateInc_DecimalPlaces = 1;
          g_Form.InudPixUpdateInc_Increment = (Decimal)0.1;
          g_Form.InudPixUpdateInc_Value = (Decimal)g_PixUpdateInc;
        }
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    #endregion
    #endregion

    /// <summary>
    /// Writes every setting, plus the window position, as text under section CamOpSettings with the
    /// same key names LoadINI reads. Each value is formatted by string concatenation, which calls
    /// its ToString: booleans become True or False, and doubles follow the current culture, so with
    /// a period separator 0.2 is written as 0.2 and 0.00002 as 2E-05.
    /// </summary>
    public static void SaveINI(string filename_)
    {
      try
      {
        // The empty-string prefix turns each number or boolean into the string the API expects.
        WritePrivateProfileString("CamOpSettings", "DetAvgReadings",        "" + g_DetAvgReadings,         filename_);
        WritePrivateProfileString("CamOpSettings", "DetAvgMaxChange",       "" + g_DetAvgMaxChange,        filename_);
        WritePrivateProfileString("CamOpSettings", "DetProcessInterval",    "" + g_DetProcessInterval,     filename_);
        WritePrivateProfileString("CamOpSettings", "DetProcessChange",      "" + g_DetProcessChangeK,      filename_);
        WritePrivateProfileString("CamOpSettings", "DetStabHigh",           "" + g_DetStabHigh,            filename_);
        WritePrivateProfileString("CamOpSettings", "DetStabMod",            "" + g_DetStabMod,             filename_);
        WritePrivateProfileString("CamOpSettings", "CalDetSlopeReadings",   "" + g_CalDetSlopeReadings,    filename_);
        WritePrivateProfileString("CamOpSettings", "CalDetSlopeLimit",      "" + g_CalDetSlopeLimit,       filename_);
        WritePrivateProfileString("CamOpSettings", "CalDetSlopeInRange",    "" + g_CalDetSlopeInRange,     filename_);
        WritePrivateProfileString("CamOpSettings", "RegSlopeReadings",      "" + g_RegSlopeReadings,       filename_);
        WritePrivateProfileString("CamOpSettings", "RegSlopeLimit",         "" + g_RegSlopeLimit,          filename_);
        WritePrivateProfileString("CamOpSettings", "RegSlopeInRange",       "" + g_RegSlopeInRange,        filename_);
        WritePrivateProfileString("CamOpSettings", "BayoTempsToAverage",    "" + g_BayoTempsToAverage,     filename_);
        // Key is CalPostChangeDelay, without the Sec of the field name; LoadINI reads the same
        // key.
        WritePrivateProfileString("CamOpSettings", "CalPostChangeDelay",    "" + g_CalPostChangeDelaySec,  filename_);
        WritePrivateProfileString("CamOpSettings", "ProcessRateAveraging",  "" + g_ProcessRateAveraging,   filename_);
        // Booleans are written as True or False, and LoadINI reads them back through
        // uUtility.CheckBoolean.
        WritePrivateProfileString("CamOpSettings", "ShutterlessCompEnable", "" + g_ShutterlessCompEnable,  filename_);
        WritePrivateProfileString("CamOpSettings", "ShutterlessFreq",       "" + g_ShutterlessFreq,        filename_);
        WritePrivateProfileString("CamOpSettings", "ColCompEnable",         "" + g_ColCompEnable,          filename_);
        WritePrivateProfileString("CamOpSettings", "ColDetSidePts",         "" + g_ColDetSidePts,          filename_);
        WritePrivateProfileString("CamOpSettings", "ColMinRows",            "" + g_ColMinRows,             filename_);
        WritePrivateProfileString("CamOpSettings", "ColMaxDev",             "" + g_ColMaxDev,              filename_);
        WritePrivateProfileString("CamOpSettings", "ColMaxCorrect",         "" + g_ColMaxCorrect,          filename_);
        WritePrivateProfileString("CamOpSettings", "ColEdgeDev",            "" + g_ColEdgeDev,             filename_);
        WritePrivateProfileString("CamOpSettings", "ColEdgeCols",           "" + g_ColEdgeCols,            filename_);
        WritePrivateProfileString("CamOpSettings", "ColNormSidePts",        "" + g_ColNormSidePts,         filename_);
        WritePrivateProfileString("CamOpSettings", "ColUpdateInc",          "" + g_ColUpdateInc,           filename_);
        WritePrivateProfileString("CamOpSettings", "OutCompEnable",         "" + g_OutCompEnable,          filename_);
        WritePrivateProfileString("CamOpSettings", "OutDetSidePts",         "" + g_OutDetSidePts,          filename_);
        WritePrivateProfileString("CamOpSettings", "OutMaxDev",             "" + g_OutMaxDev,              filename_);
        WritePrivateProfileString("CamOpSettings", "OutRange",              "" + g_OutRange,               filename_);
        WritePrivateProfileString("CamOpSettings", "OutMaxCorrect",         "" + g_OutMaxCorrect,          filename_);
        WritePrivateProfileString("CamOpSettings", "OutUpdateInc",          "" + g_OutUpdateInc,           filename_);
        WritePrivateProfileString("CamOpSettings", "PixCompEnable",         "" + g_PixCompEnable,          filename_);
        WritePrivateProfileString("CamOpSettings", "PixDetSidePts",         "" + g_PixDetSidePts,          filename_);
        WritePrivateProfileString("CamOpSettings", "PixMaxDev",             "" + g_PixMaxDev,              filename_);
        WritePrivateProfileString("CamOpSettings", "PixMaxCorrect",         "" + g_PixMaxCorrect,          filename_);
        WritePrivateProfileString("CamOpSettings", "PixUpdateInc",          "" + g_PixUpdateInc,           filename_);
        // Window position is saved from g_WindowTop and g_WindowLeft as they stand; this class
        // sets them only in LoadINI.
        WritePrivateProfileString("CamOpSettings", "WindowTop",             "" + g_WindowTop,              filename_);
        WritePrivateProfileString("CamOpSettings", "WindowLeft",            "" + g_WindowLeft,             filename_);
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
    
    /// <summary>
    /// Reads each key of CamOpSettings into one reused StringBuilder and passes the text and the
    /// returned character count through uINI.FormatReturnedString to a uUtility check with that
    /// key's min, max and default. A missing key yields zero characters because the API default is
    /// empty. The form is not updated here; SetIni_vCamOperation does that afterwards.
    /// </summary>
    public static void LoadINI(string filename_)
    {
      StringBuilder strBuild = null;
      int chars = 0;

      try
      {
        // Capacity 50 matches the Size of 50 passed to every read, so at most 49 characters of any
        // value come back.
        strBuild = new StringBuilder(50);
        // Detector temperature averaging.
        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "DetAvgReadings", "", strBuild, 50, filename_));
        // The fallback for DetAvgReadings depends on the core type in uCal.g_Core. A core not
        // listed in either group matches no case, so g_DetAvgReadings keeps its previous value and
        // the text just read is not used.
        switch (uCal.g_Core)
        {
          case uCal.E_Core.atom25:
          case uCal.E_Core.atom50:
          case uCal.E_Core.nucleus:
          case uCal.E_Core.quark:
            // Fallback here is DET_AVG_READINGS_MIN, 60, rather than the 900 default used for the
            // second group; the range is 60 to 5000 in both.
            g_DetAvgReadings = uUtility.CheckInt32Range(uINI.FormatReturnedString(strBuild, chars),
                                                        "Detector Temperature Averaging: Readings",
                                                        DET_AVG_READINGS_MIN, DET_AVG_READINGS_MAX,
                                                        DET_AVG_READINGS_MIN, true, true);
            break;
          case uCal.E_Core.neutrino:
          case uCal.E_Core.neon:
          case uCal.E_Core.mPhase:
          case uCal.E_Core.mTau2:
            // Fallback is DET_AVG_READINGS_DEFAULT, 900, with the same 60 to 5000 range.
            g_DetAvgReadings = uUtility.CheckInt32Range(uINI.FormatReturnedString(strBuild, chars),
                                                        "Detector Temperature Averaging: Readings",
                                                        DET_AVG_READINGS_MIN, DET_AVG_READINGS_MAX,
                                                        DET_AVG_READINGS_DEFAULT, true, true);
            break;
        }

        // The builder is reused for every key; chars from the same call tells the formatter how
        // much of it belongs to this key.
        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "DetAvgMaxChange", "", strBuild, 50, filename_));
        g_DetAvgMaxChange = uUtility.CheckDouble(uINI.FormatReturnedString(strBuild, chars),
                                                 "NUC Detector Temperature Averaging: Max Change",
                                                 DET_AVG_MAX_CHANGE_MIN, DET_AVG_MAX_CHANGE_MAX,
                                                 DET_AVG_MAX_CHANGE_DEFAULT, true, true);

        // Detector temperature processing.
        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "DetProcessInterval", "", strBuild, 50, filename_));
        // Interval is checked against 60 to 1000 with 120 as fallback.
        g_DetProcessInterval = uUtility.CheckInt32Range(uINI.FormatReturnedString(strBuild, chars),
                                                  "NUC Detector Temperature Processing: Interval",
                                                  DET_PROCESS_INTERVAL_MIN, DET_PROCESS_INTERVAL_MAX, DET_PROCESS_INTERVAL_DEFAULT, true, true);

        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "DetProcessChange", "", strBuild, 50, filename_));
        // Change factor is checked as a double against 0.001 to 1.0 with 0.01 as fallback.
        g_DetProcessChangeK = uUtility.CheckDouble(uINI.FormatReturnedString(strBuild, chars),
                                                 "NUC Detector Temperature Processing: Change",
                                                 DET_PROCESS_CHANGE_MIN, DET_PROCESS_CHANGE_MAX, DET_PROCESS_CHANGE_DEFAULT, true, true);

        // Detector temperature stability levels.
        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "DetStabHigh", "", strBuild, 50, filename_));
        // Both stability levels use 0.0001 to 1.0; their fallbacks are 0.001 and, below, 0.0025.
        g_DetStabHigh = uUtility.CheckDouble(uINI.FormatReturnedString(strBuild, chars),
                                                 "Detector Stability: High",
                                                 DET_STABILITY_HIGH_MIN, DET_STABILITY_HIGH_MAX, DET_STABILITY_HIGH_DEFAULT, true, true);
                                                 
        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "DetStabMod", "", strBuild, 50, filename_));
        g_DetStabMod = uUtility.CheckDouble(uINI.FormatReturnedString(strBuild, chars),
                                                 "Detector Stability: Moderate",
                                                 DET_STABILITY_MOD_MIN, DET_STABILITY_MOD_MAX, DET_STABILITY_MOD_DEFAULT, true, true);
                                                 
        // Calibration temperature slope.
        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "CalDetSlopeReadings", "", strBuild, 50, filename_));
        // Calibration slope readings, limit and in-range count are read in that order with the
        // bounds from the constants at the top.
        g_CalDetSlopeReadings = uUtility.CheckInt32Range(uINI.FormatReturnedString(strBuild, chars),
                                                  "Calibration Detector Temperature Slope: Readings",
                                                  CAL_DET_SLOPE_READINGS_MIN, CAL_DET_SLOPE_READINGS_MAX, CAL_DET_SLOPE_READINGS_DEFAULT, true, true);

        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "CalDetSlopeLimit", "", strBuild, 50, filename_));
        g_CalDetSlopeLimit = uUtility.CheckDouble(uINI.FormatReturnedString(strBuild, chars),
                                                 "Calibration Detector Temperature Slope: Limit",
                                                 CAL_DET_SLOPE_LIMIT_MIN, CAL_DET_SLOPE_LIMIT_MAX, CAL_DET_SLOPE_LIMIT_DEFAULT, true, true);

        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "CalDetSlopeInRange", "", strBuild, 50, filename_));
        g_CalDetSlopeInRange = uUtility.CheckInt32Range(uINI.FormatReturnedString(strBuild, chars),
                                                  "Calibration Detector Temperature Slope: In Range",
                                                  CAL_DET_SLOPE_IN_RANGE_MIN, CAL_DET_SLOPE_IN_RANGE_MAX, CAL_DET_SLOPE_IN_RANGE_DEFAULT, true, true);

        // Calibration region slope.
        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "RegSlopeReadings", "", strBuild, 50, filename_));
        // Region slope settings use the same numbers as the calibration slope but their own
        // constants and keys.
        g_RegSlopeReadings = uUtility.CheckInt32Range(uINI.FormatReturnedString(strBuild, chars),
                                                  "Region Temperature Slope: Readings",
                                                  REG_SLOPE_READINGS_MIN, REG_SLOPE_READINGS_MAX, REG_SLOPE_READINGS_DEFAULT, true, true);

        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "RegSlopeLimit", "", strBuild, 50, filename_));
        g_RegSlopeLimit = uUtility.CheckDouble(uINI.FormatReturnedString(strBuild, chars),
                                                 "Region Temperature Slope: Limit",
                                                 REG_SLOPE_LIMIT_MIN, REG_SLOPE_LIMIT_MAX, REG_SLOPE_LIMIT_DEFAULT, true, true);

        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "RegSlopeInRange", "", strBuild, 50, filename_));
        g_RegSlopeInRange = uUtility.CheckInt32Range(uINI.FormatReturnedString(strBuild, chars),
                                                  "Region Temperature Slope: In Range",
                                                  REG_SLOPE_IN_RANGE_MIN, REG_SLOPE_IN_RANGE_MAX, REG_SLOPE_IN_RANGE_DEFAULT, true, true);

        // Bayonet temperature.
        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "BayoTempsToAverage", "", strBuild, 50, filename_));
        // Bayonet readings are checked against 2 to 100 with 10 as fallback.
        g_BayoTempsToAverage = uUtility.CheckInt32Range(uINI.FormatReturnedString(strBuild, chars),
                                                  "Bayonet Temperature: Readings to Average",
                                                  BAYO_TEMPS_TO_AVERAGE_MIN, BAYO_TEMPS_TO_AVERAGE_MAX, BAYO_TEMPS_TO_AVERAGE_DEFAULT, true, true);

        // Calibration timing.
        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "CalPostChangeDelay", "", strBuild, 50, filename_));
        // Delay is checked as a double from 0 to 5 seconds, fallback 1.
        g_CalPostChangeDelaySec = uUtility.CheckDouble(uINI.FormatReturnedString(strBuild, chars),
                                                 "Calibration: Post Change Delay",
                                                 CAL_POST_CHANGE_DELAY_MIN, CAL_POST_CHANGE_DELAY_MAX, CAL_POST_CHANGE_DELAY_DEFAULT, true, true);

        // Image process rate.
        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "ProcessRateAveraging", "", strBuild, 50, filename_));
        g_ProcessRateAveraging = uUtility.CheckInt32Range(uINI.FormatReturnedString(strBuild, chars),
                                                  "Calibration: Image Process Rate Averaging",
                                                  PROCESS_RATE_AVERAGING_MIN, PROCESS_RATE_AVERAGING_MAX, PROCESS_RATE_AVERAGING_DEFAULT, true, true);
        // Runs directly after the new averaging count is stored, the same order
        // SetIni_ProcessRateAveraging uses.
        uImage.ResetProcessRate();
        
        // Shutterless noise compensation.
        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "ShutterlessCompEnable", "", strBuild, 50, filename_));
        // Booleans go through CheckBoolean, which takes a default but no range.
        g_ShutterlessCompEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(strBuild, chars),
                                                  "Shutterless Compensation: Enable", SHUTTERLESS_COMP_ENABLE_DEFAULT, true, true);

        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "ShutterlessFreq", "", strBuild, 50, filename_));
        // Frequency is checked against 60 to 1000; the fallback 60 is also the minimum.
        g_ShutterlessFreq = uUtility.CheckInt32Range(uINI.FormatReturnedString(strBuild, chars),
                                                  "Shutterless Compensation: Compensation Frequency",
                                                  SHUTTERLESS_FREQUENCY_MIN, SHUTTERLESS_FREQUENCY_MAX, SHUTTERLESS_FREQUENCY_DEFAULT, true, true);

        // Column noise correction.
        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "ColCompEnable", "", strBuild, 50, filename_));
        g_ColCompEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(strBuild, chars),
                                                  "Shutterless Compensation: Column Noise Enable",
                                                  COLUMN_COMP_ENABLE_DEFAULT, true, true);

        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "ColDetSidePts", "", strBuild, 50, filename_));
        // Column side points 1 to 10, fallback 5; minimum rows follow with 1 to 100, fallback 10.
        g_ColDetSidePts = uUtility.CheckInt32Range(uINI.FormatReturnedString(strBuild, chars),
                                                  "Shutterless Compensation: Column Detection Side Points",
                                                  COLUMN_DETECTION_SIDE_POINTS_MIN, COLUMN_DETECTION_SIDE_POINTS_MAX, COLUMN_DETECTION_SIDE_POINTS_DEFAULT, true, true);

        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "ColMinRows", "", strBuild, 50, filename_));
        g_ColMinRows = uUtility.CheckInt32Range(uINI.FormatReturnedString(strBuild, chars),
                                                  "Shutterless Compensation: Column Minimum Rows",
                                                  COLUMN_MIN_ROWS_MIN, COLUMN_MIN_ROWS_MAX, COLUMN_MIN_ROWS_DEFAULT, true, true);

        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "ColMaxDev", "", strBuild, 50, filename_));
        // Column deviation, correction and edge deviation all use COLUMN_DEVIATION_MIN and
        // COLUMN_DEVIATION_MAX, 0.1 to 50.0, differing only in their fallbacks of 6.0, 6.0 and
        // 8.0.
        g_ColMaxDev = uUtility.CheckDouble(uINI.FormatReturnedString(strBuild, chars),
                                                 "Shutterless Noise Compensation: Column Maximum Deviation (NETD Mulitple)",
                                                 COLUMN_DEVIATION_MIN, COLUMN_DEVIATION_MAX, COLUMN_MAX_DEVIATION_DEFAULT, true, true);

        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "ColMaxCorrect", "", strBuild, 50, filename_));
        g_ColMaxCorrect = uUtility.CheckDouble(uINI.FormatReturnedString(strBuild, chars),
                                                 "Shutterless Noise Compensation: Column Maximum Correction (NETD Mulitple)",
                                                 COLUMN_DEVIATION_MIN, COLUMN_DEVIATION_MAX, COLUMN_MAX_CORRECTION_DEFAULT, true, true);

        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "ColEdgeDev", "", strBuild, 50, filename_));
        g_ColEdgeDev = uUtility.CheckDouble(uINI.FormatReturnedString(strBuild, chars),
                                                 "Shutterless Noise Compensation: Column Edge Deviation (NETD Mulitple)",
                                                 COLUMN_DEVIATION_MIN, COLUMN_DEVIATION_MAX, COLUMN_EDGE_DEVIATION_DEFAULT, true, true);

        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "ColEdgeCols", "", strBuild, 50, filename_));
        // Edge columns 0 to 100, fallback 50; the normalize side points and update increment
        // follow with their own ranges.
        g_ColEdgeCols = uUtility.CheckInt32Range(uINI.FormatReturnedString(strBuild, chars),
                                                  "Shutterless Compensation: Column Edge Columns",
                                                  COLUMN_EDGE_COLUMNS_MIN, COLUMN_EDGE_COLUMNS_MAX, COLUMN_EDGE_COLUMNS_DEFAULT, true, true);

        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "ColNormSidePts", "", strBuild, 50, filename_));
        g_ColNormSidePts = uUtility.CheckInt32Range(uINI.FormatReturnedString(strBuild, chars),
                                                  "Shutterless Compensation: Column Normalize Side Points",
                                                  COLUMN_NORMALIZE_SIDE_POINTS_MIN, COLUMN_NORMALIZE_SIDE_POINTS_MAX, COLUMN_NORMALIZE_SIDE_POINTS_DEFAULT, true, true);

        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "ColUpdateInc", "", strBuild, 50, filename_));
        g_ColUpdateInc = uUtility.CheckDouble(uINI.FormatReturnedString(strBuild, chars),
                                                 "Shutterless Compensation: Column Update Increment",
                                                 COLUMN_UPDATE_INCREMENT_MIN, COLUMN_UPDATE_INCREMENT_MAX, COLUMN_UPDATE_INCREMENT_DEFAULT, true, true);

        // Outlier noise correction.
        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "OutCompEnable", "", strBuild, 50, filename_));
        g_OutCompEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(strBuild, chars),
                                                  "Shutterless Compensation: Outlier Noise Enable",
                                                  OUTLIER_COMP_ENABLE_DEFAULT, true, true);

        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "OutDetSidePts", "", strBuild, 50, filename_));
        // Outlier settings are read in the same order as the outlier constants are declared, each
        // with its own MIN, MAX and DEFAULT.
        g_OutDetSidePts = uUtility.CheckInt32Range(uINI.FormatReturnedString(strBuild, chars),
                                                  "Shutterless Compensation: Outlier Detection Side Points",
                                                  OUTLIER_DETECTION_SIDE_POINTS_MIN, OUTLIER_DETECTION_SIDE_POINTS_MAX, OUTLIER_DETECTION_SIDE_POINTS_DEFAULT, true, true);

        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "OutMaxDev", "", strBuild, 50, filename_));
        g_OutMaxDev = uUtility.CheckDouble(uINI.FormatReturnedString(strBuild, chars),
                                                 "Shutterless Noise Compensation: Outlier Noise Maximum Deviation (NETD Mulitple)",
                                                 OUTLIER_MAX_DEVIATION_MIN, OUTLIER_MAX_DEVIATION_MAX, OUTLIER_MAX_DEVIATION_DEFAULT, true, true);

        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "OutRange", "", strBuild, 50, filename_));
        g_OutRange = uUtility.CheckDouble(uINI.FormatReturnedString(strBuild, chars),
                                                 "Shutterless Noise Compensation: Outlier Range (NETD Mulitple)",
                                                 OUTLIER_RANGE_MIN, OUTLIER_RANGE_MAX, OUTLIER_RANGE_DEFAULT, true, true);

        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "OutMaxCorrect", "", strBuild, 50, filename_));
        g_OutMaxCorrect = uUtility.CheckDouble(uINI.FormatReturnedString(strBuild, chars),
                                                 "Shutterless Noise Compensation: Outlier Maximum Correction (NETD Mulitple)",
                                                 OUTLIER_MAX_CORRECTION_MIN, OUTLIER_MAX_CORRECTION_MAX, OUTLIER_MAX_CORRECTION_DEFAULT, true, true);

        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "OutUpdateInc", "", strBuild, 50, filename_));
        g_OutUpdateInc = uUtility.CheckDouble(uINI.FormatReturnedString(strBuild, chars),
                                                 "Shutterless Compensation: Outlier Update Increment",
                                                 OUTLIER_UPDATE_INCREMENT_MIN, OUTLIER_UPDATE_INCREMENT_MAX, OUTLIER_UPDATE_INCREMENT_DEFAULT, true, true);

        // Pixel noise correction.
        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "PixCompEnable", "", strBuild, 50, filename_));
        g_PixCompEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(strBuild, chars),
                                                  "Shutterless Compensation: Pixel Noise Enable",
                                                  PIXEL_COMP_ENABLE_DEFAULT, true, true);

        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "PixDetSidePts", "", strBuild, 50, filename_));
        // Pixel side points use the public constants, 1 to 10 with fallback 1.
        g_PixDetSidePts = uUtility.CheckInt32Range(uINI.FormatReturnedString(strBuild, chars),
                                                  "Shutterless Compensation: Pixel Detection Side Points",
                                                  PIXEL_DETECTION_SIDE_POINTS_MIN, PIXEL_DETECTION_SIDE_POINTS_MAX, PIXEL_DETECTION_SIDE_POINTS_DEFAULT, true, true);

        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "PixMaxDev", "", strBuild, 50, filename_));
        g_PixMaxDev = uUtility.CheckDouble(uINI.FormatReturnedString(strBuild, chars),
                                                 "Shutterless Noise Compensation: Pixel Noise Maximum Deviation (NETD Mulitple)",
                                                 PIXEL_MAX_DEVIATION_MIN, PIXEL_MAX_DEVIATION_MAX, PIXEL_MAX_DEVIATION_DEFAULT, true, true);

        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "PixMaxCorrect", "", strBuild, 50, filename_));
        g_PixMaxCorrect = uUtility.CheckDouble(uINI.FormatReturnedString(strBuild, chars),
                                                 "Shutterless Noise Compensation: Pixel Maximum Correction (NETD Mulitple)",
                                                 PIXEL_MAX_CORRECTION_MIN, PIXEL_MAX_CORRECTION_MAX, PIXEL_MAX_CORRECTION_DEFAULT, true, true);

        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "PixUpdateInc", "", strBuild, 50, filename_));
        g_PixUpdateInc = uUtility.CheckDouble(uINI.FormatReturnedString(strBuild, chars),
                                                 "Shutterless Compensation: Pixel Update Increment",
                                                 PIXEL_UPDATE_INCREMENT_MIN, PIXEL_UPDATE_INCREMENT_MAX, PIXEL_UPDATE_INCREMENT_DEFAULT, true, true);
        
        // Window position is the one setting whose range comes from the screen at load time: top
        // runs from 0 to the primary screen height minus 100, e.g. 0 to 980 on a 1080-pixel-high
        // screen, with 0 as fallback. The first flag is false here, unlike every other check.
        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "WindowTop", "", strBuild, 50, filename_));
        g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(strBuild, chars),
                                                 "System Settings: Top",
                                                 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);

        // Left is bounded the same way by the primary screen width: on a 1920-pixel-wide screen
        // the range is 0 to 1820, fallback 0.
        chars = Convert.ToInt32(GetPrivateProfileString("CamOpSettings", "WindowLeft", "", strBuild, 50, filename_));
        g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(strBuild, chars),
                                                 "System Settings: Left",
                                                 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
      }
      catch (Exception e) { pException.ProcessException(e, true); }
    }
  }
}
