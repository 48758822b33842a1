/*
 * Holds the overheat-protection settings of the thermal model comparison as static state. LoadINI
 * and SaveINI move them between these globals and the TmcOverheat section of an INI file through
 * the Win32 profile-string calls. SetIni_vTmcOverheat pushes the current globals through the three
 * setters. Each setter stores its value and, only while g_FLoaded is true, copies it to the
 * vTmcOverheat form controls. Each method except SetIni_vTmcOverheat catches its own exceptions
 * and passes them to pException.ProcessException.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Ixromex.npException;
using Ixromex.nuINI;
using Ixromex.nuUtility;
using Ixromex.nuCal;
using Ixromex.nvTmcOverheat;

namespace Ixromex.npTmcOverheat
{
    static class pTmcOverheat
    {
        private const bool OVERHEAT_PROTECTION_ENABLE_DEFAULT = false;

        /// <summary>
        /// The threshold limits are in degrees Celsius of temperature rise. LoadINI enforces them,
        /// and SetIni_OverheatThreshold converts them to display units for the spin box.
        /// </summary>
        private const int OVERHEAT_THRESHOLD_MIN = 1;
        private const int OVERHEAT_THRESHOLD_MAX = 100;
        private const int OVERHEAT_THRESHOLD_DEFAULT = 25;

        /// <summary>
        /// LoadINI enforces these test time limits, and SetIni_OverheatTestTime uses only the
        /// maximum.
        /// </summary>
        private const int OVERHEAT_TEST_TIME_MIN = 1;
        private const int OVERHEAT_TEST_TIME_MAX = 60;
        private const int OVERHEAT_TEST_TIME_DEFAULT = 5;

        public static Boolean g_OverheatEnabled;
        /// <summary>
        /// The threshold is kept in Celsius. The setter converts it only for display, and SaveINI
        /// and LoadINI store it unconverted.
        /// </summary>
        public static Double g_OverheatThreshold;
        public static int g_OverheatTestTime;

        /// <summary>
        /// In this class only LoadINI assigns the window position, and SaveINI writes it back.
        /// </summary>
        public static int g_WindowTop;
        public static int g_WindowLeft;

        public static vTmcOverheat g_Form;
        /// <summary>
        /// This class only reads this flag. It uses it to choose between creating and reactivating
        /// the form and to guard each UI update, so the setters work with no form open.
        /// </summary>
        public static bool g_FLoaded;

        /// <summary>
        /// GetPrivateProfileString copies the value, or Default when the key is missing, into
        /// RetVal up to Size characters and returns the count copied.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString (string section, string key, string val, string filePath);

        //------------------------------------------------------------------------------
        // Show vTmcOverheat.
        //------------------------------------------------------------------------------

        public static void Showform(System.Windows.Forms.Form owner_)
        {
            try
            {
                // When the form is not loaded, a new one is built if none exists or the old one
                // was disposed, because a disposed form cannot be shown again.
                if (!g_FLoaded)
                {
                    if (g_Form == null)
                    {
                        g_Form = new vTmcOverheat();
                    }
                    else if (g_Form.IsDisposed)
                    {
                        g_Form = new vTmcOverheat();
                    }

                    g_Form.Show(owner_);
                }
                else
                {
                    // A form that is already loaded is restored from minimized and brought to the
                    // front instead of opening a second copy.
                    g_Form.WindowState = FormWindowState.Normal;
                    g_Form.Activate();
                }
            }
            catch (Exception ex)
            {
                // Failures while creating or showing the form are reported through
                // ProcessException and not rethrown here.
                pException.ProcessException(ex, true);
            }
        }

        //------------------------------------------------------------------------------
        // Set global variables on overheat.
        //------------------------------------------------------------------------------

        public static void SetIni_vTmcOverheat()
        {
            // Re-applying the stored globals through the setters refreshes the form controls from
            // the current state without changing it.
            SetIni_OverheatProtectionEnabled(g_OverheatEnabled);
            SetIni_OverheatThreshold(g_OverheatThreshold);
            SetIni_OverheatTestTime(g_OverheatTestTime);
        }

        //----------------------------------------------------------------------
        // Set up the UI and system based on passed-in and INI values.
        //----------------------------------------------------------------------
         
        public static void SetIni_OverheatProtectionEnabled(Boolean newEnabled_)
        {
            try
            {
                g_OverheatEnabled = newEnabled_; // This is assigned to by the callers (INI, PP) (CLS sets during Hooked)

                // Update the UI.
                if (g_FLoaded)
                {
                    g_Form.IchkOverheatEnabled_Checked = g_OverheatEnabled;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //----------------------------------------------------------------------
        // Set up the UI and system based on passed-in and INI values.
        //----------------------------------------------------------------------

        public static void SetIni_OverheatThreshold(Double newThresholdC_)
        {
            try
            {
                g_OverheatThreshold = newThresholdC_;

                // Update the UI.
                if (g_FLoaded)
                {
                    // Temperature dealt with internally Celsius, displayed Celsius or Fahrenheit.
                    g_Form.InudTempIncrease_Maximum = Decimal.MaxValue;
                    // Minimum, maximum and value all pass through the same conversion, so the
                    // control's range and value stay in one display unit. Maximum is first raised
                    // to Decimal.MaxValue so the new Minimum never lands above an old Maximum, and
                    // Value is set last, after the range is final.
                    g_Form.InudTempIncrease_Minimum = (Decimal)uUtility.MetricToCurrUnits_TempDelta(OVERHEAT_THRESHOLD_MIN);
                    g_Form.InudTempIncrease_Maximum = (Decimal)uUtility.MetricToCurrUnits_TempDelta(OVERHEAT_THRESHOLD_MAX);
                    g_Form.InudTempIncrease_Value   = (Decimal)uUtility.MetricToCurrUnits_TempDelta(g_OverheatThreshold);
                    // The degree label is updated together with the values so it names the unit
                    // just used.
                    g_Form.IlblDegreeTempInc_Text = uUtility.g_DegreeString;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        
        //----------------------------------------------------------------------
        // Set up the UI and system based on passed-in and INI values.
        //----------------------------------------------------------------------

        public static void SetIni_OverheatTestTime(int newTestTime_)
        {
            try
            {
                g_OverheatTestTime = newTestTime_;

                // Update the UI.
                if (g_FLoaded)
                {
                    g_Form.InudTestTime_Maximum = Decimal.MaxValue; // Set high so that Value can be set.
                    // The minimum is the literal 1, the same value as OVERHEAT_TEST_TIME_MIN, and
                    // test time gets no unit conversion.
                    g_Form.InudTestTime_Minimum = 1;
                    g_Form.InudTestTime_Maximum = OVERHEAT_TEST_TIME_MAX;
                    g_Form.InudTestTime_Value = g_OverheatTestTime;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //------------------------------------------------------------------------------
        // Save form variables to passed-in INI
        //------------------------------------------------------------------------------

        public static void SaveINI(String filename_)
        {
            try
            {
                // The Boolean is written as True or False. LoadINI reads these same five keys back
                // from the TmcOverheat section.
                WritePrivateProfileString("TmcOverheat", "OverheatEnabled", g_OverheatEnabled.ToString(), filename_);
                // The threshold is written with the current culture's number format and read back
                // with the same format, so fractional values survive a save and load.
                WritePrivateProfileString("TmcOverheat", "OverheatThreshold", g_OverheatThreshold.ToString(), filename_);
                WritePrivateProfileString("TmcOverheat", "OverheatTestTime", g_OverheatTestTime.ToString(), filename_);
                WritePrivateProfileString("TmcOverheat", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("TmcOverheat", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //------------------------------------------------------------------------------
        // Load form variables from passed-in INI.
        //------------------------------------------------------------------------------

        public static void LoadINI(String filename_)
        {
            StringBuilder outstring = null;
            int numChars = 0;

            try
            {
                // One 50-character buffer is reused for every key, and the code does not clear it
                // between reads. numChars from each call tells FormatReturnedString how much of
                // the buffer belongs to the latest value.
                outstring = new StringBuilder(50);

                numChars = Convert.ToInt32(GetPrivateProfileString("TmcOverheat", "OverheatEnabled", "", outstring, 50, filename_));
                // A missing key reaches CheckBoolean as empty text, because the default passed to
                // GetPrivateProfileString is empty.
                g_OverheatEnabled = uUtility.CheckBoolean(uINI.FormatReturnedString(outstring, numChars), "Thermal Model Comparison Overheat Protection Enabled", false, true, true);

                numChars = Convert.ToInt32(GetPrivateProfileString("TmcOverheat", "OverheatThreshold", "", outstring, 50, filename_));
                // Read as degrees Celsius, from 1 to 100, with a default of 25.
                var thresholdText = uINI.FormatReturnedString(outstring, numChars);
                Double thresholdC;
                // A fractional threshold within range is taken as parsed, so 12.5 is kept.
                // Anything else, such as 150 or text that does not parse, is handed to
                // CheckInt32Range with the same limits and default, and its integer result is
                // stored as a Double.
                if (Double.TryParse(thresholdText, out thresholdC) && thresholdC >= OVERHEAT_THRESHOLD_MIN && thresholdC <= OVERHEAT_THRESHOLD_MAX)
                    g_OverheatThreshold = thresholdC;
                else
                    g_OverheatThreshold = uUtility.CheckInt32Range(thresholdText, "Thermal Model Comparison: Overheat Protection Threshold", OVERHEAT_THRESHOLD_MIN, OVERHEAT_THRESHOLD_MAX, OVERHEAT_THRESHOLD_DEFAULT, true, true);

                numChars = Convert.ToInt32(GetPrivateProfileString("TmcOverheat", "OverheatTestTime", "", outstring, 50, filename_));
                g_OverheatTestTime = uUtility.CheckInt32Range(uINI.FormatReturnedString(outstring, numChars), "Thermal Model Comparison Overheat Protection Test Time", OVERHEAT_TEST_TIME_MIN, OVERHEAT_TEST_TIME_MAX, OVERHEAT_TEST_TIME_DEFAULT, true, true);

                numChars = Convert.ToInt32(GetPrivateProfileString ("TmcOverheat", "WindowTop", "", outstring, 50, filename_ ));
                // The upper bound is the primary screen height less OVERHEAT_THRESHOLD_MAX, which
                // is 100 pixels. A 1080-pixel screen therefore allows a top from 0 to 980.
                g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(outstring, numChars), "Thermal Model Comparison Overheat Protection: Top", 0, (Int32) (Screen.PrimaryScreen.Bounds.Height - OVERHEAT_THRESHOLD_MAX), 0, false, true);

                numChars = Convert.ToInt32(GetPrivateProfileString ("TmcOverheat", "WindowLeft", "", outstring, 50, filename_ ));
                // The same rule applies across the width, so a 1920-pixel screen allows a left
                // from 0 to 1820.
                g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(outstring, numChars), "Thermal Model Comparison Overheat Protection: Left", 0, (Int32) (Screen.PrimaryScreen.Bounds.Width - OVERHEAT_THRESHOLD_MAX), 0, false, true);
            }
            catch (Exception ex)
            {
                // An exception stops the remaining reads, so the keys after the failing one keep
                // their earlier values.
                pException.ProcessException(ex, true);
            }
        }
    }
}
