/*
 * Keeps the junction estimation settings in static fields, moves them to and from the "Junction"
 * section of an INI file with the Win32 profile-string calls, and opens the window that edits
 * them. LoadINI fills the fields, SetIni_vJunction copies them into the form while g_FLoaded is
 * true, and SaveINI writes them back, so the fields are the one copy that the file, the form and
 * other code share. Setters store their value first and touch the form only when it is loaded, so
 * they can run before the form exists.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Ixromex.npException;
using Ixromex.nvJunction;


// Note: This Class is almost an exact duplicate of npMeasSettings 


namespace Ixromex.npJunction {
    static class pJunction {
        public const bool SHOW_RECTANGLE_REGION_DIMENSIONS_DEFAULT = false;

        public const int SCALE_LEGEND_WIDTH_MIN = 2;
        public const int SCALE_LEGEND_WIDTH_MAX = 256;
        public const int SCALE_LEGEND_WIDTH_DEFAULT = 128;

        /// <summary>
        /// Only HOT_SPOT_RADIUS_MAX is read in this class, as the margin taken off the screen size
        /// when bounding the window position.
        /// </summary>
        public const int HOT_SPOT_RADIUS_MIN = 0;
        public const int HOT_SPOT_RADIUS_MAX = 100;
        public const int HOT_SPOT_RADIUS_DEFAULT = 20;



        public static bool g_ShowRectDims;
        public static int g_ScaleLegendWidth;
        public static int g_HotSpotRadius;
        public static int g_WindowTop;
        public static int g_WindowLeft;

        /// <summary>
        /// One form instance is reused; nothing in this class sets g_FLoaded, it is only read to
        /// choose between updating the form, bringing it forward or creating it.
        /// </summary>
        public static vJunction g_Form;
        public static bool g_FLoaded;

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);



        // show the junction estimation form with the specified form (owner_) as its owner
        public static void Showform(Form owner_) {
            // A new form is built if none exists or the last one was disposed; the null test comes
            // first since reading IsDisposed on null would throw.
            if (!g_FLoaded) {
                if (g_Form == null) {
                    g_Form = new vJunction();
                }
                if (g_Form.IsDisposed == true) {
                    g_Form = new vJunction();
                }
                g_Form.Show(owner_);
            }
            else {
                // if form is minimized, set to normal
                g_Form.WindowState = FormWindowState.Normal;
                g_Form.Activate();
            }
        }



        // load the settings into the form
        public static void SetIni_vJunction() {
            SetIni_ShowRectDims(g_ShowRectDims);
            SetIni_ScaleLegendWidth(g_ScaleLegendWidth);
        }

        public static void SetIni_ShowRectDims(bool newVal_) {
            try {
                g_ShowRectDims = newVal_;

                if (g_FLoaded == true) {
                    g_Form.IchkShowRectDims_Checked = g_ShowRectDims;
                }
            }
            catch (Exception ex) {
                pException.ProcessException(ex, true);
            }
        }



        public static void SetIni_ScaleLegendWidth(int val_) {
            try {
                g_ScaleLegendWidth = val_;

                if (g_FLoaded == true) {
                    // Maximum is widened to decimal.MaxValue before the minimum is set, so the new
                    // minimum cannot clash with an older, smaller maximum; the value is assigned
                    // last, once the 2..256 range is in place.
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



        static public void SaveINI(string filename_) {
            try {
                WritePrivateProfileString("Junction", "ShowRectDims", g_ShowRectDims.ToString(), filename_);
                WritePrivateProfileString("Junction", "ScaleLegendWidth", g_ScaleLegendWidth.ToString(), filename_);
                WritePrivateProfileString("Junction", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("Junction", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception ex) {
                pException.ProcessException(ex, true);
            }
        }



        static public void LoadINI(string filename_) {
            // One 50-character buffer is reused for every key; GetPrivateProfileString returns the
            // count of characters it copied, 0 for a missing key since the default is empty, and
            // that count goes with the buffer to FormatReturnedString.
            StringBuilder sbReturn = null;
            int returnStringCount = 0;
            try {
                sbReturn = new StringBuilder(50);
                returnStringCount = Convert.ToInt32(GetPrivateProfileString("Junction", "ShowRectDims", "", sbReturn, 50, filename_));
                g_ShowRectDims = nuUtility.uUtility.CheckBoolean(nuINI.uINI.FormatReturnedString(sbReturn, returnStringCount), "Junction Estimation: Show Rectangle Region Dimensions", false, true, true);

                returnStringCount = Convert.ToInt32(GetPrivateProfileString("Junction", "ScaleLegendWidth", "", sbReturn, 50, filename_));
                g_ScaleLegendWidth = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(sbReturn, returnStringCount), "Junction Estimation: Scale Legen dWidth", SCALE_LEGEND_WIDTH_MIN, SCALE_LEGEND_WIDTH_MAX, SCALE_LEGEND_WIDTH_DEFAULT, true, true);

                returnStringCount = Convert.ToInt32(GetPrivateProfileString("Junction", "WindowTop", "", sbReturn, 50, filename_));
                // The top is bounded by the primary screen height less HOT_SPOT_RADIUS_MAX, so a
                // 1080-pixel-high screen allows 0..980.
                g_WindowTop = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(sbReturn, returnStringCount), "Instrument Safety: Top", 0, Screen.PrimaryScreen.Bounds.Height - HOT_SPOT_RADIUS_MAX, 0, false, true);

                returnStringCount = Convert.ToInt32(GetPrivateProfileString("Junction", "WindowLeft", "", sbReturn, 50, filename_));
                // Likewise the left edge against the width: a screen 1920 pixels wide allows
                // 0..1820.
                g_WindowLeft = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(sbReturn, returnStringCount), "Instrument Safety: Left", 0, Screen.PrimaryScreen.Bounds.Width - HOT_SPOT_RADIUS_MAX, 0, false, true);
            }
            catch (Exception ex) {
                pException.ProcessException(ex, true);
            }
        }
    }
}
