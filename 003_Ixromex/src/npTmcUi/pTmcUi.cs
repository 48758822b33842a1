/*
 * Keeps the thermal model comparison window's settings and state in static globals, and keeps them
 * in step with the form and with INI files. LoadINI and LoadINI_Lock read values through the Win32
 * profile API and check each one against a default or range. SaveINI and SaveINI_Lock write the
 * values back, under section "TmcUI" for UI settings and "Tmc" for the lock flag. The SetIni_
 * setters change one global and push it to the form only when g_FLoaded is set, so they can run
 * before the form exists. Showform creates or reactivates the single form instance, and
 * GetAnalysisRate turns a rate choice and the current core into a rate per second.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;

using Ixromex.nuUtility;
using Ixromex.npException;

using Ixromex.nuINI;
using Ixromex.nuCal;
using Ixromex.nuImage;
using Ixromex.nvTmcUi;
using Ixromex.npTmcTime;

namespace Ixromex.npTmcUi
{
  internal static class pTmcUi
  {
    #region Defines
    /// <summary>
    /// Besides its own use, this value is the margin taken off the screen width and height when
    /// LoadINI bounds the saved window top and left.
    /// </summary>
    public const int MAX_TEST_IMAGES = 100;
    public const int MAX_MODEL_GROUP_TESTS = 30;

    private const bool CHECK_ID_BEFORE_TEST_DEFAULT = true;
    private const bool ERASE_ID_AND_NOTES_DEFAULT = true;
    private const bool RESTORE_PALETTE_DEFAULTS_DEFAULT = true;

    private const int FAIL_SITES_DISPLAYED_MIN = 1;
    private const int FAIL_SITES_DISPLAYED_MAX = 20;
    private const int FAIL_SITES_DISPLAYED_DEFAULT = 5;
    #endregion

    #region Enums
    public enum E_TmcUiTab { newTest, testHistory, testResults, modelGroup, faultGroup, history };
    #endregion

    #region Global Variables
    /// <summary>
    /// Written by SetIni_LockProject and LoadINI_Lock, and saved by SaveINI_Lock under section
    /// "Tmc" rather than "TmcUI".
    /// </summary>
    public static bool g_ProjectLocked = false;

    public static bool g_CheckIDBeforeTest = false;
    public static bool g_EraseIDAndNotes = false;
    public static bool g_RestorePalDefaults = false;
    /// <summary>
    /// Stays 0 until LoadINI or SetIni_FailSitesDisplayed sets it; LoadINI keeps it in 1..20 and
    /// falls back to 5.
    /// </summary>
    public static int g_FailSitesDisplayed = 0;

    /// <summary>
    /// These four are saved by SaveINI every time, but LoadINI fills them only when its
    /// loadWindowPos_ argument is true.
    /// </summary>
    public static int g_WindowTop = 0;
    public static int g_WindowLeft = 0;
    public static int g_WindowHeight = 0;
    public static int g_WindowWidth = 0;

    // Objects

    public static vTmcUi g_Form = null;
    /// <summary>
    /// Guards every form update in the SetIni_ setters and decides whether Showform creates the
    /// form or brings it forward.
    /// </summary>
    public static bool g_FLoaded = false;

    // Flags
    public static bool g_BypassStatusUpdates = false;

    public static bool g_TestInProgress = false;

    // Variables

    public static double g_AnalysisRateHz = 0.0;

    public static bool g_InvertFailSiteColor = false;
    public static string g_CreateDir = "";
    public static string g_SaveDir = "";
    public static string g_OpenFilename = "";
    public static string g_ConvertFilenameOld = "";
    #endregion

    #region Show Form
    /// <summary>
    /// When g_FLoaded is false, a new form is built if none exists or the old one was disposed,
    /// then shown with the given owner. When it is true, the existing form is restored from
    /// minimized and activated, so there is never a second copy.
    /// </summary>
    public static void Showform(Form owner_)
    {
      if (!g_FLoaded)
      {
        if (g_Form == null)
          g_Form = new vTmcUi();
        
        if (g_Form.IsDisposed)
          g_Form = new vTmcUi();

        g_Form.Show(owner_);
      }
      else
      {
        // Make sure it isn't minimized - if not already open restore
        g_Form.WindowState = FormWindowState.Normal;

        // Set focus on comparison
        g_Form.Activate();
      }
    }
    #endregion

    #region Rate Routines
    /// <summary>
    /// The result depends on both the chosen index and uCal.g_Core. For example, fps30_4 gives 4.0
    /// on Atom640_75 and 30.0 on Atom640, and fps60_8 gives 30.0 on L3320. A core that no inner
    /// case lists leaves the result at 0.0. The last three indexes ignore the core.
    /// </summary>
    public static double GetAnalysisRate(pTmcTime.E_AnalRateInd index_)
    {
      double analRate = 0.0;

      switch (index_)
      {
        case pTmcTime.E_AnalRateInd.fps60_8:
          switch (uCal.g_Core)
          {
            case uCal.E_Core.L3320:
              analRate = 30.0;
              break;

            case uCal.E_Core.Atom640:
            case uCal.E_Core.Pico640:
            case uCal.E_Core.Atto320:
            case uCal.E_Core.Atto640:
            case uCal.E_Core.Atto1280:
              analRate = 60.0;
              break;

            case uCal.E_Core.Atom640_75:
            case uCal.E_Core.Atom640_75_Sim:
              analRate = 8.0;
              break;
          }

          break;

        case pTmcTime.E_AnalRateInd.fps30_4:
          switch (uCal.g_Core)
          {
            case uCal.E_Core.L3320:
              analRate = 30.0;
              break;

            case uCal.E_Core.Atom640:
            case uCal.E_Core.Pico640:
            case uCal.E_Core.Atto320:
            case uCal.E_Core.Atto640:
            case uCal.E_Core.Atto1280:
              analRate = 30.0;
              break;

            case uCal.E_Core.Atom640_75:
            case uCal.E_Core.Atom640_75_Sim:
              analRate = 4.0;
              break;
          }

          break;

        case pTmcTime.E_AnalRateInd.fps10_2:
          switch (uCal.g_Core)
          {
            case uCal.E_Core.L3320:
              analRate = 10.0;
              break;

            case uCal.E_Core.Atom640:
            case uCal.E_Core.Pico640:
            case uCal.E_Core.Atto320:
            case uCal.E_Core.Atto640:
            case uCal.E_Core.Atto1280:
              analRate = 10.0;
              break;

            case uCal.E_Core.Atom640_75:
            case uCal.E_Core.Atom640_75_Sim:
              analRate = 2.0;
              break;
          }

          break;

        case pTmcTime.E_AnalRateInd.fps1:
          analRate = 1.0;
          break;

        case pTmcTime.E_AnalRateInd.fpm10:
          // One frame every 6 seconds.
          analRate = 1.0 / 6.0;      // = 0.166666
          break;

        case pTmcTime.E_AnalRateInd.fpm1:
          // One frame every 60 seconds.
          analRate = 1.0 / 60.0;      // = 0.0166666
          break;
      }

      return (analRate);
    }
    #endregion

    #region Shared Routines
    public static void LockedMessage()
    {
      uUtility.ShowInfoMessage("This action is prohibited because a thermal model comparison project is currently open and locked.", "Locked Thermal Model Comparison Test File");
    }
    #endregion

    #region Paramater INI File Functions
    /// <summary>
    /// Replays the five current globals through their setters so the form controls and the
    /// processed image match the stored values. Window position is not part of this.
    /// </summary>
    public static void SetIni_vTmcUi()
    {
      // Project locked
      SetIni_LockProject(g_ProjectLocked);

      // Fail sites displayed
      SetIni_FailSitesDisplayed(g_FailSitesDisplayed);

      // Check ID before test
      SetIni_CheckIDBeforeTest(g_CheckIDBeforeTest);

      // Erase ID and notes after test
      SetIni_EraseIDAndNotes(g_EraseIDAndNotes);

      // Restore color palette after test
      SetIni_RestorePalDefaults(g_RestorePalDefaults);
    }


    /// <summary>
    /// Unlike the other setters there is no try/catch here, so an exception from the form calls
    /// reaches the caller.
    /// </summary>
    public static void SetIni_LockProject(bool newLockTest_)
    {
      g_ProjectLocked = newLockTest_;

      #region Update User Interface
      if (g_FLoaded)
      {
        // Image index 0 marks the locked state and 1 the unlocked state.
        if (newLockTest_)
          g_Form.IpicMcLock_Image(0);
        else
          g_Form.IpicMcLock_Image(1);
      }

      // Update update status and test control
      if (g_FLoaded)
        g_Form.UpdateStatusMessages();
      #endregion
    }

    /// <summary>
    /// The value is stored as given, with no range check. The 1..20 limit comes only from LoadINI
    /// and from the form control's range.
    /// </summary>
    public static void SetIni_FailSitesDisplayed(int newFailSitesDisplayed_)
    {
      try
      {
        g_FailSitesDisplayed = newFailSitesDisplayed_;

        #region Update image control
        // Reprocesses the current image without a capture so it reflects the new count, but skips
        // this while a capture is running.
        if (!uImage.g_Capturing)
          uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
        #endregion

        #region Update user interface
        if (g_FLoaded)
        {
          // Note: This prevents errors with settings
          g_Form.InudTestResultsFailSitesDisplayed_Maximum = decimal.MaxValue;
          g_Form.InudTestResultsFailSitesDisplayed_Minimum = 1;
          g_Form.InudTestResultsFailSitesDisplayed_Maximum = (decimal) FAIL_SITES_DISPLAYED_MAX;

          g_Form.InudTestResultsFailSitesDisplayed_Value = g_FailSitesDisplayed;
        }
        #endregion
      }
      catch (Exception ex)
      {
        pException.ProcessException(ex, true);
      }
    }

    /// <summary>
    /// Stores the flag and mirrors it in the form's check box when the form is loaded; any error
    /// goes to ProcessException.
    /// </summary>
    public static void SetIni_CheckIDBeforeTest(bool newCheckID_)
    {
      try
      {
        g_CheckIDBeforeTest = newCheckID_;

        #region Update user interface
        if (g_FLoaded)
          g_Form.IchkCheckIDBeforeTest_Checked = newCheckID_;
        #endregion
      }
      catch (Exception ex)
      {
        pException.ProcessException(ex, true);
      }
    }

    public static void SetIni_EraseIDAndNotes(bool newErase_)
    {
      try
      {
        g_EraseIDAndNotes = newErase_;

        #region Update user interface
        if (g_FLoaded)
          g_Form.IchkEraseIDAndNotes_Checked = newErase_;
        #endregion
      }
      catch (Exception ex)
      {
        pException.ProcessException(ex, true);
      }
      
    }

    public static void SetIni_RestorePalDefaults(bool newRestore_)
    {
      try
      {
        g_RestorePalDefaults = newRestore_;

        #region Update user interface
        if (g_FLoaded)
          g_Form.IchkRestorePalDefaults_Checked = newRestore_;
        #endregion
      }
      catch (Exception ex)
      {
        pException.ProcessException(ex, true);
      }
    }

    /// <summary>
    /// Win32 profile functions. The read returns the number of characters copied into RetVal, and
    /// the given default is used when the key is missing.
    /// </summary>
    [DllImport("kernel32")]
    private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
    [DllImport("kernel32")]
    private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

    /// <summary>
    /// Booleans are written as "True" or "False" through bool.ToString. The API's return value is
    /// not checked, so a write that fails does not raise here.
    /// </summary>
    public static void SaveINI(string filename_)
    {
      try
      {
        WritePrivateProfileString("TmcUI", "CheckIDBeforeTest", g_CheckIDBeforeTest.ToString(), filename_);
        WritePrivateProfileString("TmcUI", "EraseIDAndNotes", g_EraseIDAndNotes.ToString(), filename_);
        WritePrivateProfileString("TmcUI", "RestorePalDefaults", g_RestorePalDefaults.ToString(), filename_);
        WritePrivateProfileString("TmcUI", "FailSitesDisplayed", g_FailSitesDisplayed.ToString(), filename_);

        #region Window Position
        WritePrivateProfileString("TmcUI", "WindowTop", g_WindowTop.ToString(), filename_);
        WritePrivateProfileString("TmcUI", "WindowLeft", g_WindowLeft.ToString(), filename_);
        WritePrivateProfileString("TmcUI", "WindowHeight", g_WindowHeight.ToString(), filename_);
        WritePrivateProfileString("TmcUI", "WindowWidth", g_WindowWidth.ToString(), filename_);
        #endregion
      }
      catch (Exception ex)
      {
        pException.ProcessException(ex, true);
      }
    }

    /// <summary>
    /// One 50-character buffer is reused for every key. The returned count is passed to
    /// uINI.FormatReturnedString to cut the text to what was read, and a missing key returns "" and
    /// then goes through the check with its default.
    /// </summary>
    public static void LoadINI(string filename_, bool loadWindowPos_)
    {
      StringBuilder retval = null;
      int numChar = 0;

      try
      {
        #region Get
        retval = new StringBuilder(50);

        numChar = Convert.ToInt32(GetPrivateProfileString("TmcUI", "CheckIDBeforeTest", "", retval, 50, filename_));
        g_CheckIDBeforeTest = uUtility.CheckBoolean(uINI.FormatReturnedString(retval, numChar), "Thermal Model Comparison: Check ID Before Test", CHECK_ID_BEFORE_TEST_DEFAULT, true, true);

        numChar = Convert.ToInt32(GetPrivateProfileString("TmcUI", "EraseIDAndNotes", "", retval, 50, filename_));
        g_EraseIDAndNotes = uUtility.CheckBoolean(uINI.FormatReturnedString(retval, numChar), "Thermal Model Comparison: Erase ID and Notes After Test", ERASE_ID_AND_NOTES_DEFAULT, true, true);

        numChar = Convert.ToInt32(GetPrivateProfileString("TmcUI", "RestorePalDefaults", "", retval, 50, filename_));
        g_RestorePalDefaults = uUtility.CheckBoolean(uINI.FormatReturnedString(retval, numChar), "Thermal Model Comparison: Restore Color Palette Defaults Before Test", RESTORE_PALETTE_DEFAULTS_DEFAULT, true, true);

        numChar = Convert.ToInt32(GetPrivateProfileString("TmcUI", "FailSitesDisplayed", "", retval, 50, filename_));
        // Bounded to 1..20 with 5 as the fallback, so a stored 0 or 25 becomes a checked value
        // instead of going to the control.
        g_FailSitesDisplayed = uUtility.CheckInt32Range(uINI.FormatReturnedString(retval, numChar), "Thermal Model Comparison: Fail Sites Displayed", FAIL_SITES_DISPLAYED_MIN, FAIL_SITES_DISPLAYED_MAX, FAIL_SITES_DISPLAYED_DEFAULT, true, true);

        #region Window Position
        // The window position is read only when asked for, so callers can load settings without
        // moving the window.
        if (loadWindowPos_)
        {
          numChar = Convert.ToInt32(GetPrivateProfileString("TmcUI", "WindowTop", "", retval, 50, filename_));
          // On a screen 1080 pixels high, the top is kept in 0..980, so a saved 2000 is replaced
          // by the fallback 0.
          g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(retval, numChar), "Thermal Model Comparison: Top", 0, (Screen.PrimaryScreen.Bounds.Height - MAX_TEST_IMAGES), 0, false, true);

          numChar = Convert.ToInt32(GetPrivateProfileString("TmcUI", "WindowLeft", "", retval, 50, filename_));
          g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(retval, numChar), "Thermal Model Comparison: Left", 0, (Screen.PrimaryScreen.Bounds.Width - MAX_TEST_IMAGES), 0, false, true);

          numChar = Convert.ToInt32(GetPrivateProfileString("TmcUI", "WindowHeight", "", retval, 50, filename_));
          // Height is bounded by the full primary screen height, with no margin taken off.
          g_WindowHeight = uUtility.CheckInt32Range(uINI.FormatReturnedString(retval, numChar), "Thermal Model Comparison: Height", 0, Screen.PrimaryScreen.Bounds.Height, 0, true, true);

          numChar = Convert.ToInt32(GetPrivateProfileString("TmcUI", "WindowWidth", "", retval, 50, filename_));
          g_WindowWidth = uUtility.CheckInt32Range(uINI.FormatReturnedString(retval, numChar), "Thermal Model Comparison: Width", 0, Screen.PrimaryScreen.Bounds.Width, 0, true, true);
        }
        #endregion
        #endregion
      }
      catch (Exception ex)
      {
        pException.ProcessException(ex, true);
      }
    }

    #region Lock Project
    /// <summary>
    /// The lock flag sits in its own "Tmc" section and is saved apart from SaveINI, so a settings
    /// save does not touch it.
    /// </summary>
    public static void SaveINI_Lock(string filename_)
    {
      try
      {
        WritePrivateProfileString("Tmc", "Locked", g_ProjectLocked.ToString(), filename_);
      }
      catch (Exception ex)
      {
        pException.ProcessException(ex, true);
      }
    }

    /// <summary>
    /// Only g_ProjectLocked is set here; the lock image and status messages change only when
    /// SetIni_LockProject is called. A missing key falls back to unlocked.
    /// </summary>
    public static void LoadINI_Lock(string filename_)
    {
      StringBuilder retval = null;
      int numChar = 0;

      try
      {
        #region Get
        retval = new StringBuilder(50);

        numChar = Convert.ToInt32(GetPrivateProfileString("Tmc", "Locked", "", retval, 50, filename_));
        g_ProjectLocked = uUtility.CheckBoolean(uINI.FormatReturnedString(retval, numChar), "Thermal Model Comparison: Locked", false, true, true);
        #endregion
      }
      catch (Exception ex)
      {
        pException.ProcessException(ex, true);
      }
    }
    #endregion
    #endregion
  }
}
