using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Ixromex.nuCal;
using Ixromex.nuCom;
using Ixromex.nuINI;
using Ixromex.nuUtility;
using Ixromex.npException;
using Ixromex.npRegSettings;

namespace Ixromex.npESettings
{
    /// <summary>
    /// Emissivity settings: the background (reflected) temperature used by the emissivity
    /// corrections, and whether it follows the camera temperature. The values are kept in metric
    /// units and shown on vESettings in the current units.
    /// </summary>
    static class pESettings
    {
        #region Constants

        public const double BACKGROUND_TEMP_MIN = -100.0;
        public const double BACKGROUND_TEMP_MAX = 2000.0;
        private const double BACKGROUND_TEMP_DEFAULT = 25.0;
        private const bool USE_CAMERA_TEMP_DEFAULT = false;

        #endregion

        #region Variables

        public static double g_BackgroundTempC = BACKGROUND_TEMP_DEFAULT;                  // .ini
        public static bool g_UseCameraTempForBackground = USE_CAMERA_TEMP_DEFAULT;         // .ini

        public static int g_WindowTop = 0;                                                 // .ini
        public static int g_WindowLeft = 0;                                                // .ini

        public static nvESettings.vESettings g_Form = null;
        public static bool g_FLoaded = false;

        #endregion

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// One form instance is used: a missing or disposed form is created again, an open one is
        /// restored and brought to the front.
        /// </summary>
        public static void Showform(Form owner_)
        {
            try
            {
                if (!g_FLoaded)
                {
                    if (g_Form == null)
                    {
                        g_Form = new nvESettings.vESettings();
                    }
                    else if (g_Form.IsDisposed)
                    {
                        g_Form = new nvESettings.vESettings();
                    }

                    g_Form.Show(owner_);
                }
                else
                {
                    g_Form.WindowState = FormWindowState.Normal;
                    g_Form.Activate();
                }
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        #region SetIni_

        /// <summary>
        /// Shows the stored values on the form. Nothing is recalculated, the values are unchanged.
        /// </summary>
        public static void SetIni_vESettings()
        {
            SetIni_BackgroundTemp(g_BackgroundTempC, false);
            SetIni_UseCameraTempForBackground(g_UseCameraTempForBackground);
        }

        /// <summary>
        /// Sets the background temperature in degrees Celsius, held to BACKGROUND_TEMP_MIN to
        /// BACKGROUND_TEMP_MAX. With applyToRegions_ the emissivity lookups of all regions are
        /// built again for the new temperature and a still image is processed again. The
        /// frequent updates that follow the camera temperature pass false, because rebuilding the
        /// lookups is slow.
        /// </summary>
        public static void SetIni_BackgroundTemp(double tempC_, bool applyToRegions_ = true)
        {
            try
            {
                if (tempC_ < BACKGROUND_TEMP_MIN)
                {
                    g_BackgroundTempC = BACKGROUND_TEMP_MIN;
                }
                else if (tempC_ > BACKGROUND_TEMP_MAX)
                {
                    g_BackgroundTempC = BACKGROUND_TEMP_MAX;
                }
                else
                {
                    g_BackgroundTempC = tempC_;
                }

                if (g_FLoaded)
                {
                    // Widen, set the range in the current units, then set the value, so the
                    // NumericUpDown never holds a value outside its range.
                    g_Form.InudBackgroundTemp_Maximum = decimal.MaxValue;
                    g_Form.InudBackgroundTemp_Minimum = (decimal)uUtility.MetricToCurrUnits_Temp(BACKGROUND_TEMP_MIN);
                    g_Form.InudBackgroundTemp_Maximum = (decimal)uUtility.MetricToCurrUnits_Temp(BACKGROUND_TEMP_MAX);
                    g_Form.InudBackgroundTemp_Value = (decimal)Math.Round(uUtility.MetricToCurrUnits_Temp(g_BackgroundTempC), 2);
                    g_Form.IlblDegreeBackgroundTemp_Text = uUtility.g_DegreeString;
                }

                if (applyToRegions_)
                {
                    pRegSettings.ApplyNewSettingsToAllRegions();
                }
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        /// <summary>
        /// Chooses whether the background temperature follows the camera (detector) temperature.
        /// When it is switched on while the camera communicates, the current camera temperature is
        /// taken at once; later readings update it through uCom.
        /// </summary>
        public static void SetIni_UseCameraTempForBackground(bool newUse_)
        {
            bool switchedOn = false;

            try
            {
                switchedOn = newUse_ && !g_UseCameraTempForBackground;
                g_UseCameraTempForBackground = newUse_;

                if (g_FLoaded)
                {
                    g_Form.IchkUseCameraTemp_Checked = g_UseCameraTempForBackground;
                }

                if (switchedOn && uCom.g_ComOn)
                {
                    SetIni_BackgroundTemp(uCal.g_DetTempAvgC, true);
                }
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        #endregion

        #region INI

        public static void SaveINI(string filename_)
        {
            try
            {
                WritePrivateProfileString("ESettings", "BackgroundTemp", g_BackgroundTempC.ToString(), filename_);
                WritePrivateProfileString("ESettings", "UseCameraTemp", g_UseCameraTempForBackground.ToString(), filename_);
                WritePrivateProfileString("ESettings", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("ESettings", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        /// <summary>
        /// Missing or bad values fall back to 25 degrees Celsius, not following the camera, and a
        /// window position of 0 that keeps at least 100 pixels on the primary screen.
        /// </summary>
        public static void LoadINI(string filename_)
        {
            StringBuilder temp = null;
            int strSize = 0;

            try
            {
                temp = new StringBuilder(50);

                strSize = Convert.ToInt32(GetPrivateProfileString("ESettings", "BackgroundTemp", "", temp, 50, filename_));
                g_BackgroundTempC = uUtility.CheckDouble(uINI.FormatReturnedString(temp, strSize), "Emissivity Settings: Background Temperature", BACKGROUND_TEMP_MIN, BACKGROUND_TEMP_MAX, BACKGROUND_TEMP_DEFAULT, true, true);
                strSize = Convert.ToInt32(GetPrivateProfileString("ESettings", "UseCameraTemp", "", temp, 50, filename_));
                g_UseCameraTempForBackground = uUtility.CheckBoolean(uINI.FormatReturnedString(temp, strSize), "Emissivity Settings: Use Camera Temperature", USE_CAMERA_TEMP_DEFAULT, true, true);

                strSize = Convert.ToInt32(GetPrivateProfileString("ESettings", "WindowTop", "", temp, 50, filename_));
                g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, strSize), "Emissivity Settings: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);
                strSize = Convert.ToInt32(GetPrivateProfileString("ESettings", "WindowLeft", "", temp, 50, filename_));
                g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, strSize), "Emissivity Settings: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        #endregion
    }
}
