using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Ixromex.npException;
using Ixromex.nuCal;
using Ixromex.nuINI;
using Ixromex.nuUtility;
using Ixromex.npTmcUi;
using Ixromex.nvTmcTime;

using System.Drawing;

namespace Ixromex.npTmcTime
{
    static class pTmcTime
    {
        /// <summary>
        /// The declaration order is load-bearing. Each member's numeric value is the number
        /// written to the INI, and LoadINI accepts only 0 to 5. The combo box lists the members
        /// from the end, so a core with fewer rate items starts at a later member.
        /// Reordering or inserting members changes what saved files mean.
        /// </summary>
        public enum E_AnalRateInd
        {
            fps60_8,
            fps30_4,
            fps10_2,
            fps1,
            fpm10,
            fpm1
        } ;
        private const int TEST_TIME_SECONDS_MIN = 0;
        /// <summary>
        /// 89999 seconds is 24 h 59 m 59 s, the most the hours/minutes/seconds fields show with a
        /// two-digit hour.
        /// </summary>
        private const int TEST_TIME_SECONDS_MAX = 89999;
        /// <summary>
        /// Used when the INI value is missing or out of range.
        /// </summary>
        private const int TEST_TIME_SECONDS_DEFAULT = 30;

        /// <summary>
        /// fps1 is index 3. It is also the rate forced on cores that cannot run at 60 Hz.
        /// </summary>
        private const pTmcTime.E_AnalRateInd ANALYSIS_RATE_INDEX_DEFAULT = pTmcTime.E_AnalRateInd.fps1;
        public static E_AnalRateInd g_AnalysisRateIndex;

        public static int g_TestTimeSec;

        public static int g_WindowTop;
        public static int g_WindowLeft;

        public static vTmcTime g_Form;
        /// <summary>
        /// Tells whether g_Form is currently open. Every UI write below is guarded by it, so
        /// settings can be applied before the window exists.
        /// </summary>
        public static bool g_FLoaded;

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        //------------------------------------------------------------------------------
        // Show vTmcTime.
        //------------------------------------------------------------------------------

        public static void Showform(System.Windows.Forms.Form owner_)
        {
            // Shows the window if it is not open, or restores and focuses the open one, so only
            // one instance exists at a time.
            try
            {
                if (!g_FLoaded)
                {
                    // A closed form is disposed and cannot be shown again, so a new one is built
                    // both when none exists and after disposal.
                    if (g_Form == null)
                    {
                        g_Form = new vTmcTime();
                    }
                    else if (g_Form.IsDisposed)
                    {
                        g_Form = new vTmcTime();
                    }

                    g_Form.Show(owner_);
                }
                else
                {
                    // Un-minimizes before Activate, since activating a minimized window leaves it
                    // minimized.
                    g_Form.WindowState = FormWindowState.Normal;
                    g_Form.Activate();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //------------------------------------------------------------------------------
        // Set global variables on time.
        //------------------------------------------------------------------------------

        public static void SetIni_vTmcTime()
        {
            // Rate comes before time. Each setter recalculates the image count, and the final
            // count depends on both values.
            SetIni_AnalysisRateIndex(g_AnalysisRateIndex);
            SetIni_TestTime(g_TestTimeSec);
        }

        //------------------------------------------------------------------------------
        // Set analysis rate per INI, based on recommended INI value or user
        // selection (generally manual UI). Validate input and update UI appropriately.
        //------------------------------------------------------------------------------

        public static void SetIni_AnalysisRateIndex(pTmcTime.E_AnalRateInd newIndex_)
        {
            // Order matters here: first the lock check, then the core limit, then the global, then
            // the derived Hz, then the UI and the image count. The count reads
            // pTmcUi.g_AnalysisRateHz, so that must be refreshed first.
            try
            {
                // Recalculate test images (by calling updateMcNumImagesLabel())
                // when the project is locked and the user tries to change any
                // variable that changes the number of test images.
                if (pTmcUi.g_FLoaded && 
                    pTmcUi.g_Form.Ip_ProjectExists && 
                    pTmcUi.g_ProjectLocked &&
                    newIndex_ != g_AnalysisRateIndex)
                {
                    // Can't change. Restore previous value, UI, and numImages. Show MsgBox.
                    newIndex_ = g_AnalysisRateIndex;
                    // The lock only blocks an actual change. Re-applying the current value, for
                    // example on INI load, passes silently.
                    pTmcUi.LockedMessage();
                }

                // On this core, 60 Hz is replaced by 1 Hz after the lock check. A locked project
                // holding 60 Hz would still be changed here.
                if (uCal.g_Core == uCal.E_Core.type_2d_8p2)
                {
                    if (newIndex_ == E_AnalRateInd.fps60_8)
                    {
                        // 60 Hz not a selectable option for this core. Shift to 1 Hz.
                        uUtility.ShowInfoMessage("The analysis rate rate cannot be set higher than the maximum frame rate of the camera.",
                                                  "Set Analysis Rate");
                        newIndex_ = E_AnalRateInd.fps1;
                    }
                }

                g_AnalysisRateIndex = newIndex_; // Set global.

                if (pTmcUi.g_FLoaded)
                {
                    // g_AnalysisRateHz is only refreshed while the main form is loaded. Otherwise
                    // the image count below uses whatever rate was last stored there.
                    pTmcUi.g_AnalysisRateHz = pTmcUi.GetAnalysisRate(g_AnalysisRateIndex);
                }

                // Update the UI.
                if (g_FLoaded)
                {
                    // The form maps the enum value to the combo box item position.
                    g_Form.IcboMcRecordRate_SelectedIndex = (int)g_AnalysisRateIndex;
                }

                // Called even if nothing changed, so the label and its colour always match the
                // current rate and time.
                updateMcNumImagesLabel();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_TestTime(int newSeconds_)
        {
            int h;
            int m;
            int s;

            // Same rule as the rate setter: the lock blocks only a real change, and the previous
            // value is kept.
            try
            {
                // Recalculate test images (by calling updateMcNumImagesLabel() here)
                // when the project is locked and the user tries to change any
                // variable that changes the number of test images.
                if (pTmcUi.g_FLoaded &&
                    pTmcUi.g_Form.Ip_ProjectExists && 
                    pTmcUi.g_ProjectLocked &&
                    newSeconds_ != g_TestTimeSec)
                {
                    // Can't change. Restore previous value, UI, and numImages. Show MsgBox.
                    newSeconds_ = g_TestTimeSec;
                    pTmcUi.LockedMessage();
                }

                // No range check is made here. Bounds come from the INI loader and the form
                // controls.
                g_TestTimeSec = newSeconds_; // This is assigned to by the callers (RB, NUD, INI, PP).

                // Update the UI.
                if (g_FLoaded)
                {
                    // Splits seconds into h/m/s. Example: 3725 gives s = 5, m = (3720 % 3600) / 60
                    // = 2, and h = (3725 - 120 - 5) / 3600 = 1. Integer division makes the Convert
                    // calls no-ops.
                    s = g_TestTimeSec % 60;
                    m = Convert.ToInt32((g_TestTimeSec - s) % 3600 / 60);
                    h = Convert.ToInt32(((g_TestTimeSec - (m*60) - s) / 3600));

                    g_Form.InudHours_Value = h;
                    g_Form.InudMinutes_Value = m;
                    g_Form.InudSeconds_Value = s;
                }

                // Already guarded inside by g_FLoaded, so this is a no-op when the form is closed.
                updateMcNumImagesLabel(); // Always update, even if form is not loaded.

                if (pTmcUi.g_FLoaded)
                {
                    // Keeps the main window's remaining-time display in step with a new test
                    // length.
                    pTmcUi.g_Form.DisplayTimeLeft(g_TestTimeSec);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Image count = analysis rate in Hz times test seconds. Example: 1 Hz × 30 s = 30 images.
        /// The label turns red for counts above 100 or equal to 0. Nothing is done if the form is
        /// closed.
        /// </summary>
        private static void updateMcNumImagesLabel()
        {
            if (g_FLoaded)
            {
                if (pTmcUi.g_AnalysisRateHz * g_TestTimeSec > 100 || pTmcUi.g_AnalysisRateHz * g_TestTimeSec == 0)
                {
                    g_Form.IlblMcImages_ForeColor = Color.Red;
                }
                else
                {
                    g_Form.IlblMcImages_ForeColor = SystemColors.ControlText;
                }

                // The "#,0" format groups thousands, so 1 Hz × 3600 s shows "3,600".
                g_Form.IlblMcImages_Text = "Test Images = " + String.Format("{0:#,0}", (pTmcUi.g_AnalysisRateHz * g_TestTimeSec));
            }
        }

        //------------------------------------------------------------------------------
        // Save form variables to passed-in INI
        //------------------------------------------------------------------------------

        public static void SaveINI(String filename_)
        {
            try
            {
                WritePrivateProfileString("TmcTime", "TestTime", g_TestTimeSec.ToString(), filename_);
                // The "d" format writes the numeric value, not the member name, to match the range
                // check in LoadINI.
                WritePrivateProfileString("TmcTime", "AnalysisRateIndex", ((E_AnalRateInd)g_AnalysisRateIndex).ToString("d"), filename_);
                WritePrivateProfileString("TmcTime", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("TmcTime", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //------------------------------------------------------------------------------
        // Load form variables from passed-in INI.
        //------------------------------------------------------------------------------

        public static void LoadINI(String filename_, Boolean loadWindowPos_)
        {
            StringBuilder outstring = null;
            int numChars = 0;

            try
            {
                // One 50-character buffer is reused for every key. numChars says how much of it
                // belongs to the current read.
                outstring = new StringBuilder(50);

                numChars = Convert.ToInt32(GetPrivateProfileString("TmcTime", "TestTime", "", outstring, 50, filename_));
                // An empty default is passed, so a missing key reaches CheckInt32Range as an empty
                // value and is replaced by the default.
                g_TestTimeSec = uUtility.CheckInt32Range(uINI.FormatReturnedString(outstring, numChars), "Thermal Model Comparison: Test Time", TEST_TIME_SECONDS_MIN, TEST_TIME_SECONDS_MAX, TEST_TIME_SECONDS_DEFAULT, true, true);

                numChars = Convert.ToInt32(GetPrivateProfileString("TmcTime", "AnalysisRateIndex", "", outstring, 50, filename_));
                // Bounds 0 to 5 are the enum's first and last indexes. They must change if members
                // are added.
                g_AnalysisRateIndex = (E_AnalRateInd)uUtility.CheckInt32Range(uINI.FormatReturnedString(outstring, numChars), "Thermal Model Comparison: Analysis Rate", 0, 5, (Int32)ANALYSIS_RATE_INDEX_DEFAULT, true, true);

                // The window position is restored only when asked. The test settings are always
                // loaded.
                if (loadWindowPos_)
                {
                    numChars = Convert.ToInt32(GetPrivateProfileString ("TmcTime", "WindowTop", "", outstring, 50, filename_ ));
                    // The 100-pixel margin keeps at least part of the window on the primary
                    // screen. The default is 0.
                    g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(outstring, numChars), "Thermal Model Comparison Test Time: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);

                    numChars = Convert.ToInt32(GetPrivateProfileString ("TmcTime", "WindowLeft", "", outstring, 50, filename_ ));
                    g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(outstring, numChars), "Thermal Model Comparison Test Time: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
    }
}
