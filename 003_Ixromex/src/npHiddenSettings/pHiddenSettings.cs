/*
 * Keeps the hidden settings as static fields, reads and writes them in the "HiddenSettings"
 * section of an INI file through the Windows profile-string API, and opens the settings form.
 * LoadINI fills the fields directly, checking each value against a default or a range, and does
 * not update the form or any other part of the program. Each SetIni_ method assigns its field,
 * copies it onto the form when g_FLoaded is set, and then passes the change on to image
 * processing, the main UI or the sleep timer. SaveINI writes the same six fields back under the
 * same keys.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;
using Ixromex.nuUtility;
using Ixromex.npException;
using Ixromex.npLitUi;
using Ixromex.nuImage;
using Ixromex.nuCom;
using Ixromex.nuINI;
using Ixromex.nvHiddenSettings;



namespace Ixromex.npHiddenSettings
{
    internal static class pHiddenSettings
    {
        private const Boolean SHOW_IMAGE_PROC_RATE_DEFAULT = true;
        private const Boolean SHOW_NON_RADIOMETRIC_DEFAULT = true;
        private const Boolean SHOW_DEFECT_DEPTH_DEFAULT = true;

        /// <summary>
        /// LoadINI uses these bounds to check the stored interval, and SetIni_PreventSleepInterval
        /// uses the maximum for the form's numeric up-down.
        /// </summary>
        private const Int32 PREVENT_SLEEP_INTERVAL_MIN = 1;
        private const Int32 PREVENT_SLEEP_INTERVAL_MAX = 60;
        public const Int32 PREVENT_SLEEP_INTERVAL_DEFAULT = 5;


        public static Boolean g_ShowImageProcRate;
        public static Boolean g_ShowNonRadiometric;
        public static Boolean g_ShowDefectDepth;

        /// <summary>
        /// Stored in minutes and converted to milliseconds only when handed to uCom, so the default
        /// of 5 becomes 300000.
        /// </summary>
        public static Int32 g_PreventSleepIntervalMinutes;

        /// <summary>
        /// The window position is only loaded, range-checked and saved here; this class does not
        /// apply it to the form.
        /// </summary>
        public static Int32 g_WindowTop;
        public static Int32 g_WindowLeft;

        public static vHiddenSettings g_Form;
        /// <summary>
        /// Every form write in the setters is guarded by this flag rather than by a null check on
        /// g_Form.
        /// </summary>
        public static Boolean g_FLoaded;



        [DllImport("Kernel32.dll", CharSet = CharSet.Ansi, SetLastError = false)]
        static extern Boolean QueryPerformanceCounter(out Int64 lpPerformanceCount);
        [DllImport("Kernel32.dll", CharSet = CharSet.Ansi, SetLastError = false)]
        static extern Boolean QueryPerformanceFrequency(out Int64 lpFrequency);



        /// <summary>
        /// Returns the number of characters copied into RetVal, not counting the terminating null,
        /// and LoadINI uses that count to read the value.
        /// </summary>
        [DllImport("kernel32")]
        static extern int GetPrivateProfileString(
            string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);



        [DllImport("kernel32")]
        static extern int WritePrivateProfileString(
            string section, string key, string val, string filePath);



        static pHiddenSettings()
        {
        }



        //
        // Summary:
        //     This should try to find the form and open it.
        //
        public static void Showform(Form owner_)
        {
            // When the form is not loaded, an existing instance is reused if it can be; when it is
            // loaded, it is restored and brought to the front instead of being shown again.
            if (g_FLoaded == false)
            {
                if (g_Form == null)
                {
                    g_Form = new vHiddenSettings();
                }
                else
                {
                    // A modeless form is disposed once it is closed, and calling Show on a
                    // disposed form throws, so a fresh instance replaces it.
                    if (g_Form.IsDisposed == true)
                    {
                        g_Form = new vHiddenSettings();
                    }
                }

                g_Form.Show(owner_);
            }
            else
            {
                // This branch relies on g_Form already being non-null whenever g_FLoaded is true.
                g_Form.WindowState = FormWindowState.Normal;
                g_Form.Activate();
            }
        }



        public static void SetIni_vHiddenSettings()
        {
            // Each argument equals the field it replaces, so the change-triggered updates in the
            // three Boolean setters do not run here; only the form mirroring and the sleep
            // interval take effect.
            SetIni_ShowImageProcRate(g_ShowImageProcRate);
            SetIni_ShowNonRadiometric(g_ShowNonRadiometric);
            SetIni_ShowDefectDepth(g_ShowDefectDepth);
            SetIni_PreventSleepInterval(g_PreventSleepIntervalMinutes);
        }



        public static void SetIni_ShowImageProcRate(Boolean newShow_)
        {
            Boolean prevShow = false;

            try
            {
                prevShow = g_ShowImageProcRate;
                g_ShowImageProcRate = newShow_;

                if (g_FLoaded)
                {
                    g_Form.IchkShowImageProcessingRate_Checked = g_ShowImageProcRate;
                }

                // Only a real change triggers the refresh, so setting true over true does nothing
                // more than mirror the form.
                if (g_ShowImageProcRate != prevShow)
                {
                    // Re-applies the current processing rate unchanged, so uImage reruns its own
                    // handling with the new flag.
                    uImage.SetProcessingRate(uImage.g_ProcessingRate);
                }
            }
            catch (Exception ex)
            {
                // If the form write throws, the field has already been changed and the refresh
                // below it is skipped.
                pException.ProcessException(ex, true);
            }
        }



        public static void SetIni_ShowNonRadiometric(Boolean newShow_)
        {
            Boolean prevShow = false;

            try
            {
                prevShow = g_ShowNonRadiometric;
                g_ShowNonRadiometric = newShow_;

                if (g_FLoaded)
                {
                    g_Form.IchkShowNonRadiometric_Checked = g_ShowNonRadiometric;
                }

                if (g_ShowNonRadiometric != prevShow)
                {
                    // Re-applies the current capture type, so uImage reruns its non-radiometric
                    // handling with the new flag.
                    uImage.SetNonRadiometricMessage(uImage.g_CaptureType);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }



        public static void SetIni_ShowDefectDepth(Boolean newShow_)
        {
            Boolean prevShow = false;

            try
            {
                prevShow = g_ShowDefectDepth;
                g_ShowDefectDepth = newShow_;

                if (g_FLoaded)
                {
                    g_Form.IchkShowDefectDepth_Checked = g_ShowDefectDepth;
                }

                if (g_ShowDefectDepth != prevShow)
                {
                    // The main UI form is refreshed only while it is loaded.
                    if (pLitUi.g_FLoaded)
                    {
                        pLitUi.g_Form.SetupTopMenubarAndButtonVisibility();
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }



        public static void SetIni_PreventSleepInterval(Int32 newMinutes_)
        {
            try
            {
                // Unlike the Boolean setters, the interval is passed to uCom on every call, even
                // when it has not changed.
                g_PreventSleepIntervalMinutes = newMinutes_;
                uCom.SetPreventSleepInterval(60000 * g_PreventSleepIntervalMinutes);

                if (g_FLoaded)
                {
                    //
                    // Avoid Num Up/Down errors.
                    // Set the Max to a huge number.
                    // Min and Max.
                    // Dec Places.
                    // Change by 1.
                    //
                    g_Form.InudPreventSleepInterval_Maximum = Decimal.MaxValue;
                    // The minimum of 1 matches PREVENT_SLEEP_INTERVAL_MIN, and the real maximum is
                    // restored only after the minimum is in place.
                    g_Form.InudPreventSleepInterval_Minimum = 1;
                    g_Form.InudPreventSleepInterval_Maximum = PREVENT_SLEEP_INTERVAL_MAX;
                    g_Form.InudPreventSleepInterval_DecimalPlaces = 0;
                    g_Form.InudPreventSleepInterval_Increment = 1;
                    // The value is assigned last, so it is set against the final 1 to 60 bounds
                    // and zero decimal places.
                    g_Form.InudPreventSleepInterval_Value = g_PreventSleepIntervalMinutes;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }



        public static void SaveINI(String filename_)
        {
            try
            {
                //
                // Section INI will be in first <>.
                // Key is the left of equal sign for read.
                // Val is what for the key is for read, right of equal sign.
                //
                WritePrivateProfileString("HiddenSettings", "ShowImageProcRate", g_ShowImageProcRate.ToString(), filename_);
                // Bool.ToString writes "True" or "False", which LoadINI reads back through
                // CheckBoolean.
                WritePrivateProfileString("HiddenSettings", "ShowNonRadiometric", g_ShowNonRadiometric.ToString(), filename_);
                WritePrivateProfileString("HiddenSettings", "ShowDefectDepth", g_ShowDefectDepth.ToString(), filename_);
                WritePrivateProfileString("HiddenSettings", "PreventSleepInterval", g_PreventSleepIntervalMinutes.ToString(), filename_);
                // The position is written from the fields as they stand; if nothing has updated
                // them, the values that were loaded are written back unchanged.
                WritePrivateProfileString("HiddenSettings", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("HiddenSettings", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }



        public static void LoadINI(String filename_)
        {
            StringBuilder s = null;
            Int32 i = 0;


            try
            {
                // This one 50-character buffer is reused for every key, so the count i, not the
                // buffer's full contents, marks where each value ends.
                s = new StringBuilder(50);


                //
                // Section INI will be in first <>.
                // Key is the left of equal sign for read.
                // Val is what for the key is for read, right of equal sign.
                // StringBuilder 50 is the size of the string read in.
                //
                 i = Convert.ToInt32(GetPrivateProfileString("HiddenSettings", "ShowImageProcRate", "", s, 50, filename_));
                // The empty default means a missing key gives i = 0, and the checker is then given
                // an empty string along with the default true.
                g_ShowImageProcRate = uUtility.CheckBoolean(uINI.FormatReturnedString(s, i), "Show Image Processing Rate", SHOW_IMAGE_PROC_RATE_DEFAULT, true, true);


                i = Convert.ToInt32(GetPrivateProfileString("HiddenSettings", "ShowNonRadiometric", "", s, 50, filename_));
                g_ShowNonRadiometric = uUtility.CheckBoolean(uINI.FormatReturnedString(s, i), "Show Non-Radiometric Message", SHOW_NON_RADIOMETRIC_DEFAULT, true, true);


                i = Convert.ToInt32(GetPrivateProfileString("HiddenSettings", "ShowDefectDepth", "", s, 50, filename_));
                g_ShowDefectDepth = uUtility.CheckBoolean(uINI.FormatReturnedString(s, i), "Show Lock-in Defect Depth Window", SHOW_DEFECT_DEPTH_DEFAULT, true, true);


                i = Convert.ToInt32(GetPrivateProfileString("HiddenSettings", "PreventSleepInterval", "", s, 50, filename_));
                // A stored value is accepted only within 1 to 60; otherwise the checker gets the
                // default of 5 to use.
                g_PreventSleepIntervalMinutes = uUtility.CheckInt32Range(uINI.FormatReturnedString(s, i), "Windows Power Saving: Prevent Sleep Interval", PREVENT_SLEEP_INTERVAL_MIN, PREVENT_SLEEP_INTERVAL_MAX, PREVENT_SLEEP_INTERVAL_DEFAULT, true, true);


                i = Convert.ToInt32(GetPrivateProfileString("HiddenSettings", "WindowTop", "", s, 50, filename_));
                // The upper bound depends on the primary screen, for example 1080 − 100 = 980 on a
                // 1080-pixel-high display, and the fourth argument is false here, unlike the
                // settings above.
                g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(s, i), "Hidden Settings: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);


                i = Convert.ToInt32(GetPrivateProfileString("HiddenSettings", "WindowLeft", "", s, 50, filename_));
                // This is checked the same way as the top position but against the screen width,
                // so a 1920-pixel-wide screen allows 0 to 1820.
                g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(s, i), "Hidden Settings: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
            }
            catch (Exception ex)
            {
                // Any failure skips the keys that come after it, so those fields keep whatever
                // values they had before.
                pException.ProcessException(ex, true);
            }
        }
    }
}
