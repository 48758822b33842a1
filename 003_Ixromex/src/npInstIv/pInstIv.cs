/*
 * Holds the IV curve window's settings and shared state: step count, step delay, window position
 * and size, the plotted point lists and the single form instance. LoadINI reads the "IvCurve"
 * section of an INI file through the kernel32 profile functions and range-checks each value, and
 * SaveINI writes the same keys back from the static fields. The SetIni methods store a value and
 * push it to the form's controls only when g_FLoaded is true. Showform opens the form on demand or
 * brings the existing one forward. Each public method hands exceptions to
 * pException.ProcessException instead of letting them propagate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;
using Ixromex;
using Ixromex.npInstUi;
using Ixromex.nuUtility;
using Ixromex.nuINI;
using Ixromex.npException;
using Ixromex.nvInstIv;

namespace Ixromex.npInstIv
{
    static class pInstIv
    {
        //
        //defaults for .INI File
        //
        public const int HEIGHT_MIN = 400;
        public const int WIDTH_MIN = 600;

        const int VOLT_STEPS_MIN = 1;
        const int VOLT_STEPS_MAX = 1000;
        const int VOLT_STEPS_DEFAULT = 100;

        const int STEP_DELAY_MS_MIN = 0;
        const int STEP_DELAY_MS_MAX = 1000;
        const int STEP_DELAY_MS_DEFAULT = 0;

        /// <summary>
        /// Starts at 0 until LoadINI or SetIni_VoltSteps assigns it, and SetIni_VoltSteps divides
        /// the voltage span by it.
        /// </summary>
        public static int g_VoltSteps = 0;
        public static int g_StepDelay = 0; //ms
        public static int g_WindowTop = 0;
        public static int g_WindowLeft = 0;
        public static int g_WindowHeight = 0;
        public static int g_WindowWidth = 0;

        /// <summary>
        /// The one form instance that Showform reuses; the SetIni methods reach it only through the
        /// g_FLoaded check.
        /// </summary>
        public static vInstIv g_Form = null;
        /// <summary>
        /// Decides whether Showform opens the form or restores it, and whether the SetIni methods
        /// touch g_Form; nothing in this class sets it.
        /// </summary>
        public static bool g_FLoaded = false;
        /// <summary>
        /// Point lists shared with other code; this class only creates them.
        /// </summary>
        public static List<double> List_XPts = new List<double>();
        public static List<double> List_YPts = new List<double>();
        public static bool g_Plotting = false;

        public static string g_FilenameLabel = "";
        public static string g_SaveDir = "";
        public static string g_OpenFilename = "";
        public static string g_ExportDir = "";
        public static string g_ExportDataDir = "";

        [DllImport("kernel32")]
        static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);

        [DllImport("kernel32")]
        static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        //
        //external function access
        //

        public static void Showform(Form owner_)
        {
            try
            {
                // When the form is not loaded, a null or disposed instance is replaced before
                // Show, since a closed form cannot be shown again.
                if (!g_FLoaded)
                {
                    if (g_Form == null)
                    {
                        g_Form = new vInstIv();
                    }
                    if (g_Form.IsDisposed)
                    {
                        g_Form = new vInstIv();
                    }
                    g_Form.Show(owner_);
                }
                else
                {
                    // Already loaded: un-minimize and focus the open window rather than create a
                    // second one.
                    g_Form.WindowState = FormWindowState.Normal;
                    g_Form.Activate();
                }
            }
            catch (System.Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Reapplies the current fields through the setters so the form's controls match them, for
        /// example after LoadINI has filled the fields.
        /// </summary>
        public static void SetIni_vIvCurve()
        {
            SetIni_VoltSteps(g_VoltSteps);
            SetIni_StepDelay(g_StepDelay);
        }

        public static void SetIni_VoltSteps(int voltSteps_)
        {
            double voltStepsize = 0;
            try
            {
                g_VoltSteps = voltSteps_;
                if (g_FLoaded)
                {
                    // Raising the maximum first lets the minimum be set without going above the
                    // current maximum. The value is assigned only after the final bounds of 1 to
                    // VOLT_STEPS_MAX are in place.
                    g_Form.InudVoltSteps_Maximum = decimal.MaxValue;
                    g_Form.InudVoltSteps_Minimum = 1;
                    g_Form.InudVoltSteps_Maximum = VOLT_STEPS_MAX;
                    g_Form.InudVoltSteps_Value = g_VoltSteps;
                    // Step size is the voltage span split into g_VoltSteps parts. For example,
                    // high 1.5 and low 0.5 with 200 steps gives 0.005, which is shown as "5.000
                    // mV" after scaling by 1000.
                    voltStepsize = (pInstUi.g_VoltageHigh - pInstUi.g_VoltageLow) / g_VoltSteps;
                    g_Form.IlblStepSizeLabel_Text = string.Format("{0:0.000}", 1000 * voltStepsize) + " mV";
                }
            }
            catch (System.Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_StepDelay(int stepDelay_)
        {
            try
            {
                g_StepDelay = stepDelay_;
                if (g_FLoaded)
                {
                    // Same bound-widening order as the volt steps, here for a 0 to 1000 ms range.
                    g_Form.InudStepDelay_Maximum = decimal.MaxValue;
                    g_Form.InudStepDelay_Minimum = 0;
                    g_Form.InudStepDelay_Maximum = STEP_DELAY_MS_MAX;
                    g_Form.InudStepDelay_Value = g_StepDelay;
                }
            }
            catch (System.Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Writes all six keys from the current fields whether or not the window position was
        /// loaded; the API return values are not checked.
        /// </summary>
        public static void SaveINI(string filename_)
        {
            try
            {
                WritePrivateProfileString("IvCurve", "VoltSteps", g_VoltSteps.ToString(), filename_);
                WritePrivateProfileString("IvCurve", "StepDelay", g_StepDelay.ToString(), filename_);
                WritePrivateProfileString("IvCurve", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("IvCurve", "WindowLeft", g_WindowLeft.ToString(), filename_);
                WritePrivateProfileString("IvCurve", "WindowHeight", g_WindowHeight.ToString(), filename_);
                WritePrivateProfileString("IvCurve", "WindowWidth", g_WindowWidth.ToString(), filename_);
            }
            catch (System.Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void LoadINI(string filename_, bool loadWindowPos_)
        {
            StringBuilder temp = null;
            int returnBytes = 0;
            try
            {
                // One 50-character buffer is reused for every key. A missing key returns the empty
                // default with a count of 0, and that count is passed with the buffer to
                // FormatReturnedString.
                temp = new StringBuilder(50);
                returnBytes = Convert.ToInt32
                    (GetPrivateProfileString("IvCurve", "VoltSteps", "", temp, 50, filename_));
                // Checked against VOLT_STEPS_MIN and VOLT_STEPS_MAX, with VOLT_STEPS_DEFAULT
                // passed as the fallback value.
                g_VoltSteps = uUtility.CheckInt32Range
                    (uINI.FormatReturnedString(temp, returnBytes), "IV Curve: Volt Steps",
                     VOLT_STEPS_MIN, VOLT_STEPS_MAX, VOLT_STEPS_DEFAULT, true, true);
                returnBytes = Convert.ToInt32
                    (GetPrivateProfileString("IvCurve", "StepDelay", "", temp, 50, filename_));
                g_StepDelay = uUtility.CheckInt32Range
                    (uINI.FormatReturnedString(temp, returnBytes), "IV Curve: Step Delay",
                     STEP_DELAY_MS_MIN, STEP_DELAY_MS_MAX, STEP_DELAY_MS_DEFAULT, true, true);
                // When the window position is not requested, the four window fields keep their
                // current values.
                if (loadWindowPos_)
                {
                    returnBytes = Convert.ToInt32
                        (GetPrivateProfileString("IvCurve", "WindowTop", "", temp, 50, filename_));
                    // The upper bound is the screen height minus VOLT_STEPS_DEFAULT (100), so a
                    // 1080-pixel-high primary screen allows a top of 0 to 980.
                    g_WindowTop = uUtility.CheckInt32Range
                        (uINI.FormatReturnedString(temp, returnBytes), "IV Curve: Top",
                         0, Screen.PrimaryScreen.Bounds.Height - VOLT_STEPS_DEFAULT, 0, false, true);
                    returnBytes = Convert.ToInt32
                        (GetPrivateProfileString("IvCurve", "WindowLeft", "", temp, 50, filename_));
                    g_WindowLeft = uUtility.CheckInt32Range
                        (uINI.FormatReturnedString(temp, returnBytes), "IV Curve: Left",
                         0, Screen.PrimaryScreen.Bounds.Width - VOLT_STEPS_DEFAULT, 0, false, true);
                    returnBytes = Convert.ToInt32
                        (GetPrivateProfileString("IvCurve", "WindowHeight", "", temp, 50, filename_));
                    // Height runs from HEIGHT_MIN (400) up to the full primary screen height, with
                    // HEIGHT_MIN passed as the fallback; width is treated the same way with
                    // WIDTH_MIN.
                    g_WindowHeight = uUtility.CheckInt32Range
                        (uINI.FormatReturnedString(temp, returnBytes), "IV Curve: Height",
                         HEIGHT_MIN, Screen.PrimaryScreen.Bounds.Height, HEIGHT_MIN, true, true);
                    returnBytes = Convert.ToInt32
                        (GetPrivateProfileString("IvCurve", "WindowWidth", "", temp, 50, filename_));
                    g_WindowWidth = uUtility.CheckInt32Range
                        (uINI.FormatReturnedString(temp, returnBytes), "IV Curve: Width",
                         WIDTH_MIN, Screen.PrimaryScreen.Bounds.Width, WIDTH_MIN, true, true);
                }
            }
            catch (System.Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
    }
}
