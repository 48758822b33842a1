/*
 * Holds the user preferences in static fields, moves them to and from the "UserPref" section of an
 * INI file through the Win32 profile-string calls, and keeps an optional preferences dialog in
 * step with them. Each SetIni_ method stores one new value and applies that setting's rules or
 * side effects: the degree symbol, the number format, an image refresh, a color reset, the camera
 * link pairing rule or the project lock. It then pushes the value into the dialog when g_FLoaded
 * is set. LoadINI and SaveINI read and write the fields directly, so LoadINI does none of those
 * side effects; SetIni_vUserPreferences replays every setter with the current field values to
 * apply them. Apart from Showform, each method catches all exceptions and hands them to
 * pException.ProcessException, so callers never see a throw, and work done before a failure stays
 * done.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Ixromex.npException;
using Ixromex.npTmcUi;
using Ixromex.nuImage;
using Ixromex.nuINI;
using Ixromex.nuUtility;
using Ixromex.nvUserPref;

namespace Ixromex.npUserPref
{
    /// <summary>
    /// Static holder whose state lives in public static fields shared with the rest of the program,
    /// so there is one set of preferences per process.
    /// </summary>
    static class pUserPref
    {
        // PInvoke signature for the GetPrivateProfileString() function
        [System.Runtime.InteropServices.DllImport("kernel32")]
        private extern static int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
        
        // PInvoke signature for the WritePrivateProfileString() function
        [System.Runtime.InteropServices.DllImport("kernel32")]
        private extern static int WritePrivateProfileString(string section, string key, string val, string filePath);

        // -- Lower and upper bounds for numeric user preferences --

        public enum E_Units     { metric, english };                       // Units
        /// <summary>
        /// Bounds and default for Units as handed to CheckInt32Range in LoadINI: metric is 0 and
        /// english is 1, so a stored value is checked against 0..1 with 0 as the default.
        /// </summary>
        private const pUserPref.E_Units UNITS_MIN = pUserPref.E_Units.metric;
        private const pUserPref.E_Units UNITS_MAX = pUserPref.E_Units.english;
        private const pUserPref.E_Units UNITS_DEFAULT = pUserPref.E_Units.metric;

        /// <summary>
        /// Boolean defaults like this one are passed to CheckBoolean in LoadINI; booleans have no
        /// range constants.
        /// </summary>
        private const bool FLIP_IMAGE_HORIZONTALLY_DEFAULT = false;         // Flip image horizontally
        private const bool FLIP_IMAGE_VERTICALLY_DEFAULT = false;           // Flip image vertically

        // none, beat, chimes, critical, ding, notify, phone, question        // Alarm
        public enum E_Alarm     { none, beat, chimes, critical, ding, notify, phone, question };
        /// <summary>
        /// Alarm bounds run from none (0) to question (7), with ding (4) as the default; the same
        /// number is used as the dialog's combo index.
        /// </summary>
        private const pUserPref.E_Alarm ALARM_MIN = pUserPref.E_Alarm.none;
        private const pUserPref.E_Alarm ALARM_MAX = pUserPref.E_Alarm.question;
        private const pUserPref.E_Alarm ALARM_DEFAULT = pUserPref.E_Alarm.ding;

        public enum E_DecimalPlaces { zero, one, two };                   // Temp display resolution
        /// <summary>
        /// Decimal places range over 0..2 with two as the default, which SetIni_TempResolution
        /// turns into the format {0:0.00}.
        /// </summary>
        private const pUserPref.E_DecimalPlaces TEMPERATURE_RESOLUTION_MIN = pUserPref.E_DecimalPlaces.zero;
        private const pUserPref.E_DecimalPlaces TEMPERATURE_RESOLUTION_MAX = pUserPref.E_DecimalPlaces.two;
        private const pUserPref.E_DecimalPlaces TEMPERATURE_RESOLUTION_DEFAULT = pUserPref.E_DecimalPlaces.two;

        /// <summary>
        /// LoadINI reads these two independently; only SetIni_StartupInitCL and
        /// SetIni_StartupPowerCL enforce the rule that power at startup needs init at startup.
        /// </summary>
        private const bool STARTUP_INITIALIZE_CAMERA_LINK_DEFAULT = false;  // Initialize camera link board at startup
        private const bool STARTUP_POWER_CAMERA_LINK_DEFAULT = false;       // Camera link power at startup

        private const bool REMEMBER_WINDOW_LOCATION_SIZE_DEFAULT = true;    // Save window location and size

        // Region data update rate
        private const uUtility.E_UpdateRate REGION_DATA_UPDATE_RATE_MIN = uUtility.E_UpdateRate.onePerSec;
        /// <summary>
        /// Region data update rate is checked from onePerSec up to max and defaults to max; the
        /// numbers behind those members come from uUtility.E_UpdateRate.
        /// </summary>
        private const uUtility.E_UpdateRate REGION_DATA_UPDATE_RATE_MAX = uUtility.E_UpdateRate.max;
        private const uUtility.E_UpdateRate REGION_DATA_UPDATE_RATE_DEFAULT = uUtility.E_UpdateRate.max;
        
        private const bool UPDATE_IMAGE_IN_BACKGROUND_DEFAULT = true;       // Update image in background thread
        private const bool UPDATE_GRAPHIS_IN_BACKGROUND_DEFAULT = true;     // Update graphics in background thread
        private const bool SHOW_RANGE_EXCEEDED_DEFAULT = false;             // Show range exceeded notification
        private const bool SHOW_DETECTOR_TEMPERATURE_EXCEEDED_DEFAULT = false; // Show detector temp exceeded notification
        private const bool HIDE_MISSING_SETTINGS_MESSAGE_DEFAULT = true;    // Hide "missing settings" message
        private const bool SHOW_IMAGE_PROCESSING_RATE_DEFAULT = true;       // Show image processing rate


        //--------------------------
        // Global user pref. variables
        //--------------------------

        public static pUserPref.E_Units g_Units;                        // units
        public static bool g_FlipImage_Horiz;                           // flip image horizontally
        public static bool g_FlipImage_Vert;                            // flip image vertically
        public static pUserPref.E_Alarm g_Alarm;                        // alarm
        public static pUserPref.E_DecimalPlaces g_TempResolution;       // decimal places of temp. resolution display
        public static bool g_StartupInitCL;                             // initialize cl board at startup
        public static bool g_StartupPowerCL;                            // camera link power at startup
        public static bool g_RemWindowLocAndSize;                       // remember window size and location
        public static uUtility.E_UpdateRate g_RegDataUpdateRate;        // region data update rate
        public static bool g_UpdateImageInBackground;                   // update image in background thread
        public static bool g_UpdateGraphicsInBackground;                // update graphics in background thread
        public static bool g_ShowRangeExceeded;                         // show range exceeded notification
        public static bool g_ShowDetTempExceeded;                       // show detector temp exceeded notification
        public static bool g_HideMissingMsg;                            // hide "missing settings" message

        /// <summary>
        /// Saved window position, read by LoadINI and written by SaveINI; nothing in this class
        /// changes it otherwise.
        /// </summary>
        public static int g_WindowTop;                                  // saved window location
        public  static int g_WindowLeft;                                // saved window location

        /// <summary>
        /// Dialog instance, which may be null or disposed, so setters reach it only while g_FLoaded
        /// is true, and Showform replaces it when needed.
        /// </summary>
        public static vUserPref g_Form;                                 // form view
        /// <summary>
        /// Read in this class but not set here; it decides whether setters touch the dialog and
        /// whether Showform creates the form or just brings it forward.
        /// </summary>
        public static bool g_FLoaded;                                   // is form loaded

        /// <summary>
        /// Format string for temperature display, empty until SetIni_TempResolution runs; LoadINI
        /// does not set it.
        /// </summary>
        public static string g_TempResString = "";                      // string format for temp. res. display


        /// <summary>
        /// Shows the preferences dialog modeless with the given owner, or, when g_FLoaded says it
        /// is already up, restores it and brings it to the front.
        /// </summary>
        public static void Showform(Form owner_)
        {
            if (!g_FLoaded)
            {
                // A closed form is disposed and cannot be shown again, so both a null and a
                // disposed instance are replaced with a fresh one before Show.
                if (g_Form == null)
                    g_Form = new vUserPref();
                if (g_Form.IsDisposed)
                    g_Form = new vUserPref();
                g_Form.Show(owner_);
            }
            else
            {
                // Normal undoes a minimized or maximized state before Activate gives the window
                // focus.
                g_Form.WindowState = FormWindowState.Normal;
                g_Form.Activate();
            }
        }


        /// <summary>
        /// Replays each setter with the field's current value. Because the argument equals the
        /// field, the change checks in SetIni_Units and SetIni_TempResolution stay false, so no
        /// save or unit update runs, and the flip setters never show the lock message. What remains
        /// is the derived state: degree symbol, format string, dialog controls, color resets and an
        /// image refresh when not capturing.
        /// </summary>
        public static void SetIni_vUserPreferences(bool calledFromSetIniAll_)
        {
            // set ini values and update user pref dialog if open
            SetIni_Units(pUserPref.g_Units, calledFromSetIniAll_);
            SetIni_Alarm(pUserPref.g_Alarm);
            SetIni_TempResolution(pUserPref.g_TempResolution, calledFromSetIniAll_);
            SetIni_FlipImageVert(pUserPref.g_FlipImage_Vert);
            SetIni_FlipImageHoriz(pUserPref.g_FlipImage_Horiz);
            // Init is applied before power. If a loaded file had power True and init False,
            // SetIni_StartupInitCL shows its message and forces init to true, so the power call
            // that follows is accepted.
            SetIni_StartupInitCL(pUserPref.g_StartupInitCL);
            SetIni_StartupPowerCL(pUserPref.g_StartupPowerCL);
            SetIni_RemWindowLocAndSize(pUserPref.g_RemWindowLocAndSize);
            SetIni_RegDataUpdateRate(pUserPref.g_RegDataUpdateRate);
            SetIni_UpdateImageInBackground(pUserPref.g_UpdateImageInBackground);
            SetIni_UpdateGraphicsInBackground(pUserPref.g_UpdateGraphicsInBackground);
            SetIni_ShowRangeExceeded(pUserPref.g_ShowRangeExceeded);
            SetIni_ShowDetTempExceeded(pUserPref.g_ShowDetTempExceeded);
            SetIni_HideMissingMsg(pUserPref.g_HideMissingMsg);
        }


        //======================
        // update ini functions
        //======================

        #region include all ini functions

        public static void SetIni_Units(pUserPref.E_Units newUnits_, bool calledFromSetIniAll_)
        {
            // Set before g_Units is overwritten below; after the assignment the old value is gone
            // and the comparison would always find them equal.
            bool unitsChanged = false;

            try
            {
                // signal that resetting values is needed if units are changing
                if (pUserPref.g_Units != newUnits_)
                    unitsChanged = true;

                // assign new value
                pUserPref.g_Units = newUnits_;

                // update utility variables used for temperature degree symbols
                if (pUserPref.g_Units == E_Units.metric)
                    uUtility.g_DegreeString = "°C";
                else
                    uUtility.g_DegreeString = "°F";

                // update dlg
                if (pUserPref.g_FLoaded)
                    pUserPref.g_Form.IUnits = pUserPref.g_Units;

                // do units actions
                if (unitsChanged)
                {
                    // With false from the caller, the settings under adjustment are saved first
                    // and then the dialogs are updated for the new units; with true, only the
                    // dialog update runs.
                    if (!calledFromSetIniAll_)
                        uUtility.SetIni_All(false, false, false, true); // save settings that are currently being adjusted to ini file
                    uUtility.UpdateNonINI_UnitChange(); // update dialogs
                }
            }
            catch (Exception e)
            {
				// Exceptions are reported with ProcessException(e, true) and not rethrown; steps
				// done before the failure, such as the new g_Units value and degree symbol, remain
				// in effect.
				pException.ProcessException(e, true);
            }
        }


        /// <summary>
        /// Stores the alarm with no range check; the dialog combo index is the enum's number, so
        /// ding selects index 4.
        /// </summary>
        public static void SetIni_Alarm(pUserPref.E_Alarm newAlarm_)
        {
            try
            {
                // assign new value
                pUserPref.g_Alarm = newAlarm_;

                // update dlg
                if (pUserPref.g_FLoaded)
                    pUserPref.g_Form.IcboAlarm_SelectedIndex = (int)pUserPref.g_Alarm;
            }
            catch (Exception e)
            {
				pException.ProcessException(e, true);
            }
        }


        /// <summary>
        /// Stores the decimal places, rebuilds the format string and refreshes the dialog. When no
        /// capture is running, it reprocesses the current image whether or not the value changed,
        /// so the display takes the new format.
        /// </summary>
        public static void SetIni_TempResolution(pUserPref.E_DecimalPlaces newTempRes_, bool calledFromSetIniAll_)
        {
            // True when the resolution differs from the stored one; only then, and only when not
            // called from SetIni_All, are settings saved.
            bool unitsChanged = false;

            try
            {
                // signal that resetting values is needed if units are changing
                if (pUserPref.g_TempResolution != newTempRes_)
                    unitsChanged = true;

                // assign new value
                pUserPref.g_TempResolution = newTempRes_;

                // update string format for temp. res. display
                switch (newTempRes_)
                {
                    // Example with 23.456: {0:0} gives 23, {0:0.0} gives 23.5 and {0:0.00} gives
                    // 23.46. A value outside these three cases leaves the previous string in
                    // place.
                    case pUserPref.E_DecimalPlaces.zero:
                        pUserPref.g_TempResString = "{0:0}";
                        break;
                    case pUserPref.E_DecimalPlaces.one:
                        pUserPref.g_TempResString = "{0:0.0}";
                        break;
                    case pUserPref.E_DecimalPlaces.two:
                        pUserPref.g_TempResString = "{0:0.00}";
                        break;
                }

                // update dlg
                if (pUserPref.g_FLoaded)
                    pUserPref.g_Form.IcboDecimalPlaces_SelectedIndex = (int)pUserPref.g_TempResolution;

                // update image if not capturing
                if (!uImage.g_Capturing)
                    uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);

                // save if temp resolution changed
                if (unitsChanged && !calledFromSetIniAll_)
                    uUtility.SetIni_All(false, false, false, true); // save settings that are currently being adjusted to ini file
            }
            catch (Exception e)
            {
				pException.ProcessException(e, true);
            }
        }


        /// <summary>
        /// Refused only when the main UI is loaded, a project exists, that project is locked and
        /// the value actually changes; then the lock message shows and the field keeps its old
        /// value. The dialog checkbox is set from the field either way, which puts it back to the
        /// old value after a refusal.
        /// </summary>
        public static void SetIni_FlipImageHoriz(bool newFlipHoriz_)
        {
            try
            {
                // assign new value if not locked
                if (pTmcUi.g_FLoaded && pTmcUi.g_Form.Ip_ProjectExists && pTmcUi.g_ProjectLocked && newFlipHoriz_ != pUserPref.g_FlipImage_Horiz)
                    pTmcUi.LockedMessage();
                else
                    pUserPref.g_FlipImage_Horiz = newFlipHoriz_;

                // update dlg
                if (pUserPref.g_FLoaded)
                    pUserPref.g_Form.IchkFlipImageHoriz_Checked = pUserPref.g_FlipImage_Horiz;
            }
            catch (Exception e)
            {
				pException.ProcessException(e, true);
            }
        }


        /// <summary>
        /// Same lock rule as the horizontal flip, applied to the vertical setting.
        /// </summary>
        public static void SetIni_FlipImageVert(bool newFlipVert_)
        {
            try
            {
                // assign new value if not locked
                if (pTmcUi.g_FLoaded && pTmcUi.g_Form.Ip_ProjectExists && pTmcUi.g_ProjectLocked && newFlipVert_ != pUserPref.g_FlipImage_Vert)
                    pTmcUi.LockedMessage();
                else
                    pUserPref.g_FlipImage_Vert = newFlipVert_;

                // update dlg
                if (pUserPref.g_FLoaded)
                    pUserPref.g_Form.IchkFlipImageVert_Checked = pUserPref.g_FlipImage_Vert;
            }
            catch (Exception e)
            {
				pException.ProcessException(e, true);
            }
        }


        /// <summary>
        /// Keeps the rule that power at startup needs init at startup. Clearing init while
        /// g_StartupPowerCL is true is refused with a message and init is forced true; any other
        /// value is stored as given.
        /// </summary>
        public static void SetIni_StartupInitCL(bool newInitCL_)
        {
            try
            {
                // if power is enabled and CL init is false
                if (pUserPref.g_StartupPowerCL && !newInitCL_)
                {
                    uUtility.ShowInfoMessage(
						"Initialize Camera Link Board at Startup must be enabled when Camera Link Power at Startup is enabled.",
						"Initialize Camera Link Board at Startup");
                    // Forced to true rather than left as it was, and the dialog update below shows
                    // the box checked again.
                    pUserPref.g_StartupInitCL = true;
                }
                else
                    pUserPref.g_StartupInitCL = newInitCL_;

                // update dlg
                if (pUserPref.g_FLoaded)
                    pUserPref.g_Form.IchkStartupInitCL_Checked = pUserPref.g_StartupInitCL;
            }
            catch (Exception e)
            {
				pException.ProcessException(e, true);
            }
        }


        /// <summary>
        /// Mirror of the init rule: turning power on while g_StartupInitCL is false is refused and
        /// power is forced false, while turning power off is always accepted.
        /// </summary>
        public static void SetIni_StartupPowerCL(bool newPower_)
        {
            try
            {
                // if CL power is true and init is false
                if (newPower_ && !pUserPref.g_StartupInitCL)
                {
                    uUtility.ShowInfoMessage(
						"Camera Link Power at Startup cannot be enabled unless Initialize Camera Link Board at Startup is enabled.",
						"Enable Camera Link Power at Startup");
                    pUserPref.g_StartupPowerCL = false;
                }
                else
                    pUserPref.g_StartupPowerCL = newPower_;

                // update dlg
                if (pUserPref.g_FLoaded)
                    pUserPref.g_Form.IchkStartupPowerCL_Checked = pUserPref.g_StartupPowerCL;
            }
            catch (Exception e)
            {
				pException.ProcessException(e, true);
            }
        }


        /// <summary>
        /// Only stores the flag and mirrors it in the dialog; no window position is read or saved
        /// here.
        /// </summary>
        public static void SetIni_RemWindowLocAndSize(bool newRemWindowLocAndSize_)
        {
            try
            {
                // assign new value
                pUserPref.g_RemWindowLocAndSize = newRemWindowLocAndSize_;

                // update dlg
                if (pUserPref.g_FLoaded)
                    pUserPref.g_Form.IchkRemWindowLocAndSize_Checked = pUserPref.g_RemWindowLocAndSize;
            }
            catch (Exception e)
            {
				pException.ProcessException(e, true);
            }
        }


        /// <summary>
        /// No range check here; the enum's number is used directly as the combo index.
        /// </summary>
        public static void SetIni_RegDataUpdateRate(uUtility.E_UpdateRate newRate_)
        {
            try
            {
                // assign new value
                pUserPref.g_RegDataUpdateRate = newRate_;

                // update dlg
                if (pUserPref.g_FLoaded)
                    pUserPref.g_Form.IcboRegDataUpdateRate_SelectedIndex = (int)pUserPref.g_RegDataUpdateRate;
            }
            catch (Exception e)
            {
				pException.ProcessException(e, true);
            }
        }


        public static void SetIni_UpdateImageInBackground(bool newUpdate_)
        {
            try
            {
                // assign new value
                pUserPref.g_UpdateImageInBackground = newUpdate_;

                // update dlg
                if (pUserPref.g_FLoaded)
                    pUserPref.g_Form.IchkUpdateImageInBackground_Checked = pUserPref.g_UpdateImageInBackground;
            }
            catch (Exception e)
            {
				pException.ProcessException(e, true);
            }
        }


        public static void SetIni_UpdateGraphicsInBackground(bool newUpdate_)
        {
            try
            {
                // assign new value
                pUserPref.g_UpdateGraphicsInBackground = newUpdate_;

                // update dlg
                if (pUserPref.g_FLoaded)
                    pUserPref.g_Form.IchkUpdateGraphicsInBackground_Checked = pUserPref.g_UpdateGraphicsInBackground;
            }
            catch (Exception e)
            {
				pException.ProcessException(e, true);
            }
        }


        /// <summary>
        /// Turning the notification off resets the main view's range combo to the window color when
        /// it has any other background; turning it on leaves the color alone.
        /// </summary>
        public static void SetIni_ShowRangeExceeded(bool newShow_)
        {
            try
            {
                // assign new value
                pUserPref.g_ShowRangeExceeded = newShow_;

                // update dlg
                if (pUserPref.g_FLoaded)
                    pUserPref.g_Form.IchkShowRangeExceeded_Checked = pUserPref.g_ShowRangeExceeded;

                // if unchecked, change cboRange to window color
                if (!pUserPref.g_ShowRangeExceeded && uMain.VUi.IcboRange_BackColor != SystemColors.Window)
                    uMain.VUi.IcboRange_BackColor = SystemColors.Window;
            }
            catch (Exception e)
            {
				pException.ProcessException(e, true);
            }
        }


        /// <summary>
        /// Same pattern for the detector temperature: when off, the detector label's background
        /// goes back to the control color.
        /// </summary>
        public static void SetIni_ShowDetTempExceeded(bool newShow_)
        {
            try
            {
                // assign new value
                pUserPref.g_ShowDetTempExceeded = newShow_;

                // update dlg
                if (pUserPref.g_FLoaded)
                    pUserPref.g_Form.IchkShowDetTempExceeded_Checked = pUserPref.g_ShowDetTempExceeded;

                // if unchecked, change lblDetTemp to control color
                if (!pUserPref.g_ShowDetTempExceeded && uMain.VUi.IlblDetAvg_BackColor != SystemColors.Control)
                    uMain.VUi.IlblDetAvg_BackColor = SystemColors.Control;
            }
            catch (Exception e)
            {
				pException.ProcessException(e, true);
            }
        }


        /// <summary>
        /// Hiding is stored like the other flags; LoadINI reads this key before all others.
        /// </summary>
        public static void SetIni_HideMissingMsg(bool newHide_)
        {
            try
            {
                // assign new value
                pUserPref.g_HideMissingMsg = newHide_;

                // update dlg
                if (pUserPref.g_FLoaded)
                    pUserPref.g_Form.IchkHideMissingMsg_Checked = pUserPref.g_HideMissingMsg;
            }
            catch (Exception e)
            {
				pException.ProcessException(e, true);
            }
        }

        #endregion



        //--------------------
        // Ini functions
        //--------------------


        public static void SaveINI(string filename_)
        {
            // Writes every field to section UserPref of filename_, which WritePrivateProfileString
            // creates along with the section if missing. Enums go out as their decimal number, so
            // english Units becomes 1, and booleans as bool.ToString, that is True or False.
            try
            {
                // ToString("d") on the int gives plain decimal digits such as 0 or 1.
                WritePrivateProfileString("UserPref", "Units", ((int)pUserPref.g_Units).ToString("d"), filename_);
                WritePrivateProfileString("UserPref", "FlipImageHoriz", pUserPref.g_FlipImage_Horiz.ToString(), filename_);
                WritePrivateProfileString("UserPref", "FlipImageVert", pUserPref.g_FlipImage_Vert.ToString(), filename_);
                WritePrivateProfileString("UserPref", "Alarm", ((int)pUserPref.g_Alarm).ToString("d"), filename_);
                WritePrivateProfileString("UserPref", "TempResolution", ((int)pUserPref.g_TempResolution).ToString("d"), filename_);
                WritePrivateProfileString("UserPref", "RemWindowLocAndSize", pUserPref.g_RemWindowLocAndSize.ToString(), filename_);
                WritePrivateProfileString("UserPref", "StartupInitCL", pUserPref.g_StartupInitCL.ToString(), filename_);
                WritePrivateProfileString("UserPref", "StartupPowerCL", pUserPref.g_StartupPowerCL.ToString(), filename_);
                WritePrivateProfileString("UserPref", "RegDataUpdateRate", ((int)pUserPref.g_RegDataUpdateRate).ToString("d"), filename_);
                WritePrivateProfileString("UserPref", "UpdateImageInBackground", pUserPref.g_UpdateImageInBackground.ToString(), filename_);
                WritePrivateProfileString("UserPref", "UpdateGraphicsInBackground", pUserPref.g_UpdateGraphicsInBackground.ToString(), filename_);
                WritePrivateProfileString("UserPref", "ShowRangeExceeded", pUserPref.g_ShowRangeExceeded.ToString(), filename_);
                WritePrivateProfileString("UserPref", "ShowDetTempExceeded", pUserPref.g_ShowDetTempExceeded.ToString(), filename_);
                WritePrivateProfileString("UserPref", "HideMissingMsg", pUserPref.g_HideMissingMsg.ToString(), filename_);
                // Window position is written from the fields as they stand; this class never
                // updates them, so whatever the caller last stored there is saved.
                WritePrivateProfileString("UserPref", "WindowTop", pUserPref.g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("UserPref", "WindowLeft", pUserPref.g_WindowLeft.ToString(), filename_);
            }
            catch (Exception e)
            {
				// A failure part way leaves the keys written before it in the file and the rest
				// unchanged.
				pException.ProcessException(e, true);
            }
        }


        /// <summary>
        /// Reads each key into its field through the matching Check helper, with a display name,
        /// the default and, for numbers, the allowed range. Fields are assigned directly, so the
        /// dialog, degree symbol and format string are not updated here.
        /// </summary>
        public static void LoadINI(string filename_)
        {
            StringBuilder sb = null;
            int nChars = 0;

            try
            {
                // One 50-character buffer is reused for every key; GetPrivateProfileString
                // overwrites it on each call and returns the number of characters copied, without
                // the terminator, and longer values are cut to fit.
                sb = new StringBuilder(50);

                // get raw strings
                nChars = Convert.ToInt32(GetPrivateProfileString("UserPref", "HideMissingMsg", "", sb, 50, filename_));
                // HideMissingMsg is read first, so g_HideMissingMsg already holds the file's value
                // when the later keys are checked.
                pUserPref.g_HideMissingMsg = uUtility.CheckBoolean(uINI.FormatReturnedString(sb, nChars), "Hide Missing Settings Message", HIDE_MISSING_SETTINGS_MESSAGE_DEFAULT, true, true);

                nChars = Convert.ToInt32(GetPrivateProfileString("UserPref", "Units", "", sb, 50, filename_));
                // Min, max and default are passed as ints, 0, 1 and 0 for Units, and the checked
                // result is cast back to the enum.
                pUserPref.g_Units = (E_Units)uUtility.CheckInt32Range(uINI.FormatReturnedString(sb, nChars), "Units", Convert.ToInt32(UNITS_MIN), Convert.ToInt32(UNITS_MAX), Convert.ToInt32(UNITS_DEFAULT), true, true);

                nChars = Convert.ToInt32(GetPrivateProfileString("UserPref", "FlipImageHoriz", "", sb, 50, filename_));
                pUserPref.g_FlipImage_Horiz = uUtility.CheckBoolean(uINI.FormatReturnedString(sb, nChars), "Flip Image Horizontally", FLIP_IMAGE_HORIZONTALLY_DEFAULT, true, true);

                nChars = Convert.ToInt32(GetPrivateProfileString("UserPref", "FlipImageVert", "", sb, 50, filename_));
                pUserPref.g_FlipImage_Vert = uUtility.CheckBoolean(uINI.FormatReturnedString(sb, nChars), "Flip Image Vertically", FLIP_IMAGE_VERTICALLY_DEFAULT, true, true);

                nChars = Convert.ToInt32(GetPrivateProfileString("UserPref", "Alarm", "", sb, 50, filename_));
                // Alarm is checked against 0..7 with 4 as the default.
                pUserPref.g_Alarm = (E_Alarm)uUtility.CheckInt32Range(uINI.FormatReturnedString(sb, nChars), "Alarm", Convert.ToInt32(ALARM_MIN), Convert.ToInt32(ALARM_MAX), Convert.ToInt32(ALARM_DEFAULT), true, true);

                nChars = Convert.ToInt32(GetPrivateProfileString("UserPref", "TempResolution", "", sb, 50, filename_));
                pUserPref.g_TempResolution = (E_DecimalPlaces)uUtility.CheckInt32Range(uINI.FormatReturnedString(sb, nChars), "Temp Resolution", Convert.ToInt32(TEMPERATURE_RESOLUTION_MIN), Convert.ToInt32(TEMPERATURE_RESOLUTION_MAX), Convert.ToInt32(TEMPERATURE_RESOLUTION_DEFAULT), true, true);

                nChars = Convert.ToInt32(GetPrivateProfileString("UserPref", "StartupInitCL", "", sb, 50, filename_));
                // Init and power are loaded independently, so a file with power True and init
                // False is taken as it is.
                pUserPref.g_StartupInitCL = uUtility.CheckBoolean(uINI.FormatReturnedString(sb, nChars), "Initialize Camera Link Board at Startup", STARTUP_INITIALIZE_CAMERA_LINK_DEFAULT, true, true);

                nChars = Convert.ToInt32(GetPrivateProfileString("UserPref", "StartupPowerCL", "", sb, 50, filename_));
                pUserPref.g_StartupPowerCL = uUtility.CheckBoolean(uINI.FormatReturnedString(sb, nChars), "Camera Link Power at Startup", STARTUP_POWER_CAMERA_LINK_DEFAULT, true, true);

                nChars = Convert.ToInt32(GetPrivateProfileString("UserPref", "RemWindowLocAndSize", "", sb, 50, filename_));
                pUserPref.g_RemWindowLocAndSize = uUtility.CheckBoolean(uINI.FormatReturnedString(sb, nChars), "Remember Window Location and Size", REMEMBER_WINDOW_LOCATION_SIZE_DEFAULT, true, true);

                nChars = Convert.ToInt32(GetPrivateProfileString("UserPref", "RegDataUpdateRate", "", sb, 50, filename_));
                pUserPref.g_RegDataUpdateRate = (uUtility.E_UpdateRate)uUtility.CheckInt32Range(uINI.FormatReturnedString(sb, nChars), "Region Data Update Rate", Convert.ToInt32(REGION_DATA_UPDATE_RATE_MIN), Convert.ToInt32(REGION_DATA_UPDATE_RATE_MAX), Convert.ToInt32(REGION_DATA_UPDATE_RATE_DEFAULT), true, true);

                nChars = Convert.ToInt32(GetPrivateProfileString("UserPref", "UpdateImageInBackground", "", sb, 50, filename_));
                pUserPref.g_UpdateImageInBackground = uUtility.CheckBoolean(uINI.FormatReturnedString(sb, nChars), "Update Image in Background Thread", UPDATE_IMAGE_IN_BACKGROUND_DEFAULT, true, true);

                nChars = Convert.ToInt32(GetPrivateProfileString("UserPref", "UpdateGraphicsInBackground", "", sb, 50, filename_));
                pUserPref.g_UpdateGraphicsInBackground = uUtility.CheckBoolean(uINI.FormatReturnedString(sb, nChars), "Update Graphics in Background Thread", UPDATE_GRAPHIS_IN_BACKGROUND_DEFAULT, true, true);

                nChars = Convert.ToInt32(GetPrivateProfileString("UserPref", "ShowRangeExceeded", "", sb, 50, filename_));
                pUserPref.g_ShowRangeExceeded = uUtility.CheckBoolean(uINI.FormatReturnedString(sb, nChars), "Show Range Exceeded Notification", SHOW_RANGE_EXCEEDED_DEFAULT, true, true);

                nChars = Convert.ToInt32(GetPrivateProfileString("UserPref", "ShowDetTempExceeded", "", sb, 50, filename_));
                pUserPref.g_ShowDetTempExceeded = uUtility.CheckBoolean(uINI.FormatReturnedString(sb, nChars), "Show Detector Temperature Exceeded Notification", SHOW_DETECTOR_TEMPERATURE_EXCEEDED_DEFAULT, true, true);

                nChars = Convert.ToInt32(GetPrivateProfileString("UserPref", "WindowTop", "", sb, 50, filename_));
                // Window top is checked from 0 to the primary screen height minus 100, default 0;
                // a 1080-pixel-high screen gives 0..980. The fifth argument is false here, unlike
                // the preference keys.
                pUserPref.g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(sb, nChars), "User Preferences: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);

                nChars = Convert.ToInt32(GetPrivateProfileString("UserPref", "WindowLeft", "", sb, 50, filename_));
                // Left is checked the same way against the width; a 1920-pixel-wide screen gives
                // 0..1820.
                pUserPref.g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(sb, nChars), "User Preferences: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
            }
            catch (Exception e)
            {
				// A failure part way leaves earlier keys loaded and later fields at their previous
				// values.
				pException.ProcessException(e, true);
            }
        }
    }
}
