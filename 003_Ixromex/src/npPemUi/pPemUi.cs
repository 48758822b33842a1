/*
 * Keeps one voltage setting and a window position for a single vPemUi form, mirrors the voltage
 * into the form's spin box when the form is loaded, and stores both in the "Pem" section of an INI
 * file. Setters store the static field first and write to the form only while g_FLoaded is true.
 * LoadINI changes only the fields, so SetIni_vPemUi is what pushes a loaded voltage onto the form.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Ixromex.nuINI;
using Ixromex.npException;
using Ixromex.nuUtility;
namespace Ixromex.npPemUi
{
    internal static class pPemUi
    {
        /// <summary>
        /// Voltage range 0 to 1000000, also passed to CheckDouble in LoadINI; the default 0 is the
        /// same value that greys out the spin box.
        /// </summary>
        private const int VOLTAGE_MIN = 0;
        private const int VOLTAGE_MAX = 1000000;
        private const int VOLTAGE_DEFAULT = 0;
        public static double g_Voltage;

        public static int g_WindowTop = 0;
        public static int g_WindowLeft = 0;

        public static Ixromex.nvPemUi.vPemUi g_Form;
        public static bool g_FLoaded = false;
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);

        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Creates a new form when none exists or the last one was disposed; otherwise restores and
        /// activates the loaded one.
        /// </summary>
        public static void Showform(Form owner_)
        {
            if (!g_FLoaded) {
                if (g_Form == null) {
                    g_Form = new Ixromex.nvPemUi.vPemUi();
                }
                if (g_Form.IsDisposed) {
                    g_Form = new Ixromex.nvPemUi.vPemUi();
                }
                g_Form.Show(owner_);
            } else {
                g_Form.WindowState = FormWindowState.Normal;
                g_Form.Activate();
            }
        }

        public static void SetIni_vPemUi()
        {
            SetIni_Voltage(g_Voltage);
        }

        public static void SetIni_Voltage(double val_)
        {
            try {
                g_Voltage = val_;
                if (g_FLoaded) {
                    // Widening Maximum first lets Minimum be set without clashing with the
                    // control's previous range. A value above 1000000 or below 0 then throws in
                    // the Value setter and ends in the catch.
                    g_Form.InudVoltage_Maximum = decimal.MaxValue;
                    g_Form.InudVoltage_Minimum = Convert.ToDecimal(VOLTAGE_MIN);
                    g_Form.InudVoltage_Maximum = Convert.ToDecimal(VOLTAGE_MAX);
                    // Five decimals with a 0.00001 step, so 0.5 shows as 0.50000.
                    g_Form.InudVoltage_DecimalPlaces = 5;
                    g_Form.InudVoltage_Increment = Convert.ToDecimal(0.00001);
                    g_Form.InudVoltage_Value = Convert.ToDecimal(g_Voltage);

                    // Only an exact zero gets the dark control colour; any nonzero value, even
                    // 0.00001, shows the normal window colour.
                    if (g_Voltage == 0.0) {
                        g_Form.InudVoltage_BackColor = SystemColors.ControlDark;
                    } else {
                        g_Form.InudVoltage_BackColor = SystemColors.Window;
                    }
                }
            } catch (Exception e) {
                pException.ProcessException(e, true);
            }
        }

        public static void SaveINI(string filename_)
        {
            try {
                // The voltage is written with the current culture's double formatting.
                WritePrivateProfileString("Pem", "Voltage", g_Voltage.ToString(), filename_);

                WritePrivateProfileString("Pem", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("Pem", "WindowLeft", g_WindowLeft.ToString(), filename_);
            } catch (Exception e) {
                pException.ProcessException(e, true);
            }
        }

        public static void LoadINI(string filename_, bool loadWindowPos_)
        {
            try {
                StringBuilder objResult = new StringBuilder(50);
                int lngResult = Convert.ToInt32(GetPrivateProfileString("Pem", "Voltage", "", objResult, 50, filename_));
                g_Voltage = uUtility.CheckDouble(uINI.FormatReturnedString(objResult, lngResult), "Instrument Calculations: Voltage", VOLTAGE_MIN, VOLTAGE_MAX, VOLTAGE_DEFAULT, true, true);

                // Left may range from 0 to the screen width minus 100, for example 0 to 1820 on a
                // 1920-pixel-wide screen.
                if (loadWindowPos_) {
                    lngResult = Convert.ToInt32(GetPrivateProfileString("Pem", "WindowTop", "", objResult, 50, filename_));
                    g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(objResult, lngResult), "Instrument Calculations: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);
                    lngResult = Convert.ToInt32(GetPrivateProfileString("Pem", "WindowLeft", "", objResult, 50, filename_));
                    g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(objResult, lngResult), "Instrument Calculations: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
                }
            } catch (Exception e) {
                pException.ProcessException(e, true);
            }
        }
    }
}
