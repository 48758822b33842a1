/*
 * Holds the measurement window's pixel size and screen position as shared static state, opens or
 * re-activates its single form, and stores the position in an INI file through the Windows
 * profile-string calls. Setting the pixel size copies it into the form and then rebuilds graphics
 * in the other open windows that show scale-dependent items. LoadINI reads the position back,
 * clamped to the primary screen.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;
using Ixromex.npException;
using Ixromex.nuUtility;
using Ixromex.nuINI;
using Ixromex.nuGraphics;
using Ixromex.nuImage;
using Ixromex.nvMeasure;

namespace Ixromex.npMeasure
{
    static class pMeasure
    {
        //Window Size and Position
        public static int g_WindowTop;
        public static int g_WindowLeft;

        //Measurement Variables
        public static double g_PixelSize;

        //Code Variables
        public static vMeasure g_Form;
        public static bool g_FLoaded;

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// g_FLoaded tells whether the form is already showing; if it is not, a new form is built
        /// when none exists or the last one was disposed, otherwise the existing form is restored
        /// from minimized and brought to the front.
        /// </summary>
        public static void Showform(Form owner_)
        {
                if (g_FLoaded == false)
                {
                    if (g_Form == null) { g_Form = new vMeasure(); }
                    if (g_Form.IsDisposed == true) { g_Form = new vMeasure(); }
                    g_Form.Show(owner_);
                }
                else
                {
                    g_Form.WindowState = FormWindowState.Normal;
                    g_Form.Activate();
                }
        }

        public static void SetIni_vMeasure()
        {
            SetIni_PixelSize(pMeasure.g_PixelSize); //This will trigger an update to the user interface
        }
        /// <summary>
        /// Callers use this both for user changes and after an INI load, so every UI refresh hangs
        /// off it; nothing beyond the stored value happens while the form is not loaded.
        /// </summary>
        public static void SetIni_PixelSize(double newPixelSize_)
        {
            try
            {
                //Set Variables
                g_PixelSize = newPixelSize_;

                //Call other procedures
                if (g_FLoaded == true) 
                {
                    // The upper limit is widened before the 0.1 lower limit is set and narrowed to
                    // 10000 afterwards, so the two limits never cross while they change; the value
                    // is assigned only once the final range is in place.
                    g_Form.InudPixelSize_Maximum = decimal.MaxValue;
                    g_Form.InudPixelSize_Minimum = 0.1M;
                    g_Form.InudPixelSize_Maximum = 10000;
                    g_Form.InudPixelSize_Value = (decimal)newPixelSize_;

                    // Main graphics are rebuilt only while no capture is running.
                    if (uImage.g_Capturing == false)
                    {
                        uGraphics.CreateAllGraphicsUI(uGraphics.E_FailSites.viewAll);
                    }
                    if (npLineProf.pLineProf.g_FLoaded == true)
                    {
                        npLineProf.pLineProf.g_Form.CalcAndGraphLineProfile();
                    }
                    // The lock-in window is redrawn only if it shows the scale legend or rectangle
                    // dimensions.
                    if (npLitUi.pLitUi.g_FLoaded == true && (npLitUi.pLitUi.g_ShowScaleLegend == true || (g_FLoaded == true && npMeasSettings.pMeasSettings.g_ShowRectDims == true)))
                    {
                        npLitUi.pLitUi.CreateAllGraphics();
                    }
                    // An open phase window under the same condition also leads to
                    // pLitUi.CreateAllGraphics.
                    if (npLitPhase.pLitPhase.g_FLoaded == true && (npLitUi.pLitUi.g_ShowScaleLegend == true || (g_FLoaded == true && npMeasSettings.pMeasSettings.g_ShowRectDims == true)))
                    {
                        npLitUi.pLitUi.CreateAllGraphics();
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SaveINI(string filename_)
        {
            try
            {
                //Window Size and Position
                WritePrivateProfileString("Measure", "WindowTop", pMeasure.g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("Measure", "WindowLeft", pMeasure.g_WindowLeft.ToString(), filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        public static void LoadINI(string filename_)
        {
            StringBuilder returnedString_ = null;
            int returnedStringLength_ = 0;

            try
            {
                // One 50-character buffer serves every key; the returned length marks how much of
                // it is valid for each read.
                returnedString_ = new StringBuilder(50);

                //Window Size and Position
                returnedStringLength_ = Convert.ToInt32(GetPrivateProfileString("Measure", "WindowTop", "", returnedString_, 50, filename_));
                // Top is clamped to 0 through screen height minus 100 with 0 as fallback, so on a
                // 1080-pixel-tall screen the allowed range is 0 to 980.
                pMeasure.g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnedString_, returnedStringLength_), "Measure: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);
                returnedStringLength_ = Convert.ToInt32(GetPrivateProfileString("Measure", "WindowLeft", "", returnedString_, 50, filename_));
                pMeasure.g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnedString_, returnedStringLength_), "Measure: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
    }
}
