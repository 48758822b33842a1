/*
 * Keeps the measurement settings (rectangle-dimension display, scale legend width, hot-spot search
 * radius and window position) in static fields and moves them between the "MeasSettings" section
 * of an INI file and the settings form. LoadINI reads and checks each key, SetIni_vMeasSettings
 * pushes three of the values into the form, and SaveINI writes all five back under the same key
 * names. Every setter records its value in the field before checking g_FLoaded, so the field stays
 * current whether or not the form is open.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Ixromex.npException;
using Ixromex.nvMeasSettings;

namespace Ixromex.npMeasSettings {
    static class pMeasSettings {
        public const bool SHOW_RECTANGLE_REGION_DIMENSIONS_DEFAULT = false;

        public const int SCALE_LEGEND_WIDTH_MIN = 2;
        public const int SCALE_LEGEND_WIDTH_MAX = 256;
        public const int SCALE_LEGEND_WIDTH_DEFAULT = 128;

        /// <summary>
        /// Hot-spot radius range 0..100 with default 20, used by LoadINI; the maximum also serves
        /// as the margin on the window position bounds.
        /// </summary>
        public const int HOT_SPOT_RADIUS_MIN = 0;
        public const int HOT_SPOT_RADIUS_MAX = 100;
        public const int HOT_SPOT_RADIUS_DEFAULT = 20;



        public static bool g_ShowRectDims;
        public static int g_ScaleLegendWidth;
        public static int g_HotSpotRadius;
        public static int g_WindowTop;
        public static int g_WindowLeft;

        public static vMeasSettings g_Form;
        /// <summary>
        /// Read, never set, in this class; Showform and the setters treat true as meaning g_Form is
        /// open and can be updated directly.
        /// </summary>
        public static bool g_FLoaded;

        /// <summary>
        /// WritePrivateProfileString creates the section and key as needed and replaces any
        /// existing value; its result is not checked here.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);



        // show the measurement settings form with the specified form (owner_) as its owner
        public static void Showform(Form owner_) {
            if (!g_FLoaded) {
                if (g_Form == null) {
                    g_Form = new vMeasSettings();
                }
                // Checked after the null test, so a form that was closed, and thus disposed, is
                // replaced instead of shown again.
                if (g_Form.IsDisposed == true) {
                    g_Form = new vMeasSettings();
                }
                g_Form.Show(owner_);
            }
            else {
                // if form is minimized, set to normal
                g_Form.WindowState = FormWindowState.Normal;
                // An open form is restored from minimized and brought to the front rather than a
                // second window being opened.
                g_Form.Activate();
            }
        }



        // load the settings into the form
        public static void SetIni_vMeasSettings() {
            SetIni_ShowRectDims(g_ShowRectDims);
            SetIni_ScaleLegendWidth(g_ScaleLegendWidth);
            // The window position is not applied here; only these three settings reach the form.
            SetIni_HotSpotRadius(g_HotSpotRadius);
        }

        public static void SetIni_ShowRectDims(bool newVal_) {
            try {
                g_ShowRectDims = newVal_;

                if (g_FLoaded == true) {
                    g_Form.IchkShowRectDims_Checked = g_ShowRectDims;
                }
            }
            catch (Exception ex) {
                // Any exception from updating the form is passed to pException.ProcessException
                // instead of reaching the caller, leaving the field already updated.
                pException.ProcessException(ex, true);
            }
        }



        public static void SetIni_ScaleLegendWidth(int val_) {
            try {
                g_ScaleLegendWidth = val_;

                if (g_FLoaded == true) {
                    g_Form.InudScaleLegendWidth_Maximum = decimal.MaxValue;
                    g_Form.InudScaleLegendWidth_Minimum = SCALE_LEGEND_WIDTH_MIN;
                    g_Form.InudScaleLegendWidth_Maximum = SCALE_LEGEND_WIDTH_MAX;
                    g_Form.InudScaleLegendWidth_Value = g_ScaleLegendWidth;
                }
            }
            catch (Exception ex) {
                pException.ProcessException(ex, true);
            }
        }



        public static void SetIni_HotSpotRadius(int val_) {
            try {
                g_HotSpotRadius = val_;

                if (g_FLoaded == true) {
                    // Same widening order as the legend width: raise the maximum, set the minimum
                    // to 0, narrow the maximum to 100, then assign the value.
                    g_Form.InudHotSpotRadius_Maximum = decimal.MaxValue;
                    g_Form.InudHotSpotRadius_Minimum = 0;
                    g_Form.InudHotSpotRadius_Maximum = HOT_SPOT_RADIUS_MAX;
                    g_Form.InudHotSpotRadius_Value = g_HotSpotRadius;
                }
            }
            catch (Exception ex) {
                pException.ProcessException(ex, true);
            }
        }



        static public void SaveINI(string filename_) {
            try {
                WritePrivateProfileString("MeasSettings", "ShowRectDims", g_ShowRectDims.ToString(), filename_);
                WritePrivateProfileString("MeasSettings", "ScaleLegendWidth", g_ScaleLegendWidth.ToString(), filename_);
                // HotSpotRadius is the key LoadINI reads for g_HotSpotRadius; the names must match
                // for the value to survive a save and load.
                WritePrivateProfileString("MeasSettings", "HotSpotRadius", g_HotSpotRadius.ToString(), filename_);
                WritePrivateProfileString("MeasSettings", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("MeasSettings", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception ex) {
                pException.ProcessException(ex, true);
            }
        }



        static public void LoadINI(string filename_) {
            StringBuilder sbReturn = null;
            int returnStringCount = 0;
            try {
                sbReturn = new StringBuilder(50);
                // A value longer than the 50-character buffer is cut short by
                // GetPrivateProfileString before it is checked.
                returnStringCount = Convert.ToInt32(GetPrivateProfileString("MeasSettings", "ShowRectDims", "", sbReturn, 50, filename_));
                g_ShowRectDims = nuUtility.uUtility.CheckBoolean(nuINI.uINI.FormatReturnedString(sbReturn, returnStringCount), "Measure Settings: Show Rectangle Region Dimensions", false, true, true);

                returnStringCount = Convert.ToInt32(GetPrivateProfileString("MeasSettings", "ScaleLegendWidth", "", sbReturn, 50, filename_));
                g_ScaleLegendWidth = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(sbReturn, returnStringCount), "Measure Settings: Scale Legen dWidth", SCALE_LEGEND_WIDTH_MIN, SCALE_LEGEND_WIDTH_MAX, SCALE_LEGEND_WIDTH_DEFAULT, true, true);

                returnStringCount = Convert.ToInt32(GetPrivateProfileString("MeasSettings", "HotSpotRadius", "", sbReturn, 50, filename_));
                // The radius is checked against 0..100, with 20 as the default argument.
                g_HotSpotRadius = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(sbReturn, returnStringCount), "Measure Settings: Hot Spot Search Radius", HOT_SPOT_RADIUS_MIN, HOT_SPOT_RADIUS_MAX, HOT_SPOT_RADIUS_DEFAULT, true, true);

                returnStringCount = Convert.ToInt32(GetPrivateProfileString("MeasSettings", "WindowTop", "", sbReturn, 50, filename_));
                // Top and left are bounded by the primary screen size less 100; a 1280x1024 screen
                // gives 0..924 for the top and 0..1180 for the left.
                g_WindowTop = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(sbReturn, returnStringCount), "Instrument Safety: Top", 0, Screen.PrimaryScreen.Bounds.Height - HOT_SPOT_RADIUS_MAX, 0, false, true);

                returnStringCount = Convert.ToInt32(GetPrivateProfileString("MeasSettings", "WindowLeft", "", sbReturn, 50, filename_));
                g_WindowLeft = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(sbReturn, returnStringCount), "Instrument Safety: Left", 0, Screen.PrimaryScreen.Bounds.Width - HOT_SPOT_RADIUS_MAX, 0, false, true);
            }
            catch (Exception ex) {
                pException.ProcessException(ex, true);
            }
        }
    }
}
