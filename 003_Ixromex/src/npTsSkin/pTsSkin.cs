/*
 * Holds the state of the Thermoscreen skin-offset measurement: paired arrays of clinical
 * thermometer and Thermoscreen readings plus the window position. Showform creates or reactivates
 * the single form, and SaveINI and LoadINI move the readings for rows 0 through 4 and the window
 * position to and from the TsSkin section of an INI file through kernel32.
 */
using System;
using System.Windows.Forms;
using Ixromex.nuUtility;
using Ixromex.npException;
using Ixromex.nvTsSkin;
using System.Runtime.InteropServices; //DllImport
using System.Text; //StringBuilder
using Ixromex.nuINI;
using Ixromex.npUserPref;
using System.Drawing;
using Ixromex.nuCal;
using Ixromex.nuDisplay;
using Ixromex.nuMil;
using Ixromex.npTsReview;
using Ixromex.nuTs;
using Ixromex.npUi;
using Ixromex.nuCom;
using Ixromex.npTsHist;

namespace Ixromex.npTsSkin
{
    //Contains all non-user-interface methods for Thermoscreen Skin Offset Measure
    static class pTsSkin
    {
        #region Private Constants

        /// <summary>
        /// Range and default used when loading clinical thermometer readings from the INI file.
        /// </summary>
        public const int CLIN_THERM_MAX = 38;
        public const int CLIN_THERM_MIN = 36;
        public const int CLIN_THERM_DEFAULT = 37;
        /// <summary>
        /// Range and default used when loading Thermoscreen readings from the INI file.
        /// </summary>
        private const int MEASURE_MAX = 42; //for ThermoScreen measurement
        private const int MEASURE_MIN = 0; //for ThermoScreen measurement
        private const int MEASURE_DEFAULT = 0; //for ThermoScreen measurement

        #endregion

        #region Public Fields

        /// <summary>
        /// Paired by index: row n of each array holds the two readings taken together; only indices
        /// 0 to 4 are saved and loaded.
        /// </summary>
        public static double[] g_ThermoscreenReading = new double[6];
        public static double[] g_ThermometerReading = new double[6];
        public static int g_WindowTop = 0;
        public static int g_WindowLeft = 0;

        public static nvTsSkin.vTsSkin g_Form = null;
        public static bool g_FLoaded = false;

        #endregion

        #region Public Methods and Functions

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);

        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Creates the form on first use or after disposal, otherwise restores and activates the
        /// open one.
        /// </summary>
        public static void Showform(Form owner_)
        {
            try
            {
                if (!g_FLoaded)
                { //if the form is not open
                    if (g_Form == null)
                    { //only the first time it opens
                        g_Form = new nvTsSkin.vTsSkin();
                    }
                    if (g_Form.IsDisposed)
                    { //just in case the user closed it somehow
                        g_Form = new nvTsSkin.vTsSkin();
                    }
                    g_Form.Show(owner_);
                }
                else
                {
                    g_Form.WindowState = FormWindowState.Normal;
                    g_Form.Activate();
                }
            }
            catch (Exception e)
            {
                pException.ProcessException(e);
            }
        }

        /// <summary>
        /// Each reading is stored under its name plus the row index, such as ThermometerReading3
        /// for row 3.
        /// </summary>
        public static void SaveINI(string filename_)
        {
            int i = 0;

            try
            {
                for (i = 0; i <= 4; i++)
                {
                    WritePrivateProfileString("TsSkin", "ThermometerReading" + i.ToString(), g_ThermometerReading[i].ToString(), filename_);
                    WritePrivateProfileString("TsSkin", "ThermoscreenReading" + i.ToString(), g_ThermoscreenReading[i].ToString(), filename_);
                    WritePrivateProfileString("TsSkin", "WindowTop", g_WindowTop.ToString(), filename_);
                    WritePrivateProfileString("TsSkin", "WindowLeft", g_WindowLeft.ToString(), filename_);
                }
            }
            catch (Exception e)
            {
                pException.ProcessException(e);
            }
        }

        /// <summary>
        /// Loads rows 0 through 4; each value is checked against its range, with the clinical
        /// default 37 or the measurement default 0 passed in.
        /// </summary>
        public static void LoadINI(string filename_)
        {
            StringBuilder RetVal = null;
            int section_length = 0;
            int row = 0;

            try
            {
                // One 50-character buffer serves every key; the length returned by each call marks
                // how much of it is current.
                RetVal = new StringBuilder(50);

                for (row = 0; row <= 4; row++)
                {
                    section_length = Convert.ToInt32(GetPrivateProfileString("TsSkin", "ThermometerReading" + row.ToString(), "", RetVal, 50, filename_));
                    g_ThermometerReading[row] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, section_length), "Thermoscreen: Skin Offset Thermometer Reading " + row.ToString(), CLIN_THERM_MIN, CLIN_THERM_MAX, CLIN_THERM_DEFAULT, true, true);
                    section_length = Convert.ToInt32(GetPrivateProfileString("TsSkin", "ThermoscreenReading" + row.ToString(), "", RetVal, 50, filename_));
                    g_ThermoscreenReading[row] = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, section_length), "Thermoscreen: Skin Offset Thermoscreen Reading " + row.ToString(), MEASURE_MIN, MEASURE_MAX, MEASURE_DEFAULT, true, true);
                }

                // Window position is checked against the primary screen size less 100 pixels, with
                // 0 passed as fallback.
                section_length = Convert.ToInt32(GetPrivateProfileString("TsSkin", "WindowTop", "", RetVal, 50, filename_));
                g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, section_length), "Thermoscreen Measure Skin Offset: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);
                section_length = Convert.ToInt32(GetPrivateProfileString("TsSkin", "WindowLeft", "", RetVal, 50, filename_));
                g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, section_length), "Thermoscreen Measure Skin Offset: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
            }
            catch (Exception e)
            {
                pException.ProcessException(e);
            }
        }
        #endregion

    }
}
