/*
 * Holds the four Ohm's-law quantities of the instrument calculator as static globals (voltage in
 * volts, current in milliamps, power and resistance) and keeps them in step with one vInstOhmsLaw
 * window. The SetIni_ setters store a value. When g_FLoaded is set, they also reconfigure that
 * field's numeric input, shade it when it is zero and can trigger CalculateValues. CalculateValues
 * treats any quantity above zero as given, derives the other two from exactly two givens and
 * writes the results to the window's labels. SaveINI and LoadINI persist the four values and the
 * window position in the InstOhmsLaw section of an INI file, and LoadINI range-checks each value
 * before storing it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Runtime.InteropServices;

using Ixromex.nuUtility;
using Ixromex.nvInstOhmsLaw;
using Ixromex.npException;
using Ixromex.nuINI;


namespace Ixromex.npInstOhmsLaw
{
    /// <summary>
    /// Static only, so every caller shares one set of values, one window reference and one loaded
    /// flag.
    /// </summary>
    internal static class pInstOhmsLaw
    {
        //---------PRIVATE APPROACH---------//
        //CONST
        private const int VOLTAGE_MIN = 0;      //V
        private const int VOLTAGE_MAX = 1000000;      //V
        private const int VOLTAGE_DEFAULT = 0;      //V
        private const int CURRENT_MIN = 0;      //mA
        private const int CURRENT_MAX = 10000;      //mA
        private const int CURRENT_DEFAULT = 0;      //mA
        private const int POWER_MIN = 0;      //W
        private const int POWER_MAX = 10000000;      //W
        private const int POWER_DEFAULT = 0;      //W
        private const long RESISTANCE_MIN = 0;      //ohms
        /// <summary>
        /// Resistance limits are long because 10,000,000,000 is beyond the range of int.
        /// </summary>
        private const long RESISTANCE_MAX = 10000000000;      //ohms
        private const long RESISTANCE_DEFAULT = 0;      //ohms


        //---------PUBLIC APPROACH---------//
        //------GLOBAL DATA AND DELEGATES------//
        public static double g_Voltage = 0;         //V
        /// <summary>
        /// Together with g_Voltage above, these are the inputs CalculateValues reads; any value of
        /// zero or below counts as not given, so zero is how a quantity is left for the calculator
        /// to derive.
        /// </summary>
        public static double g_Current = 0;         //mA
        public static double g_Power = 0;           //W
        public static double g_Resistance = 0;      //ohms
        /// <summary>
        /// Window position, written by SaveINI and read back by LoadINI only when it is asked to;
        /// nothing else here uses it.
        /// </summary>
        public static int g_WindowTop = 0;
        public static int g_WindowLeft = 0;
        /// <summary>
        /// The calculator window; it is null before the first Showform and may refer to a disposed
        /// form after the window has been closed.
        /// </summary>
        public static vInstOhmsLaw g_Form = null;
        /// <summary>
        /// Every method here checks this flag before touching g_Form; it is not set anywhere in
        /// this class.
        /// </summary>
        public static bool g_FLoaded = false;


        //---------IMPORT DLL---------//
        //Manipulate INI
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);


        //------COMMON OHMS LAW ACTIONS------//
        //Show Form
        public static void Showform(Form owner_)
        {
            // When the window is not loaded, a form is created if none exists or the previous one
            // was disposed, then shown owned by owner_; otherwise the existing window is restored
            // from minimized and brought to the front.
            if (!g_FLoaded)
            {
                if (null == g_Form)
                {
                    g_Form = new vInstOhmsLaw();
                }
                // A closed form is disposed and cannot be shown again, hence the second check
                // after the null check.
                if (g_Form.IsDisposed)
                {
                    g_Form = new vInstOhmsLaw();
                }
                g_Form.Show(owner_);
            }
            else
            {
                g_Form.WindowState = FormWindowState.Normal;
                g_Form.Activate();
            }
        }

        //Clear the values
        public static void ClearValues()
        {
            try
            {
                // Labels are blanked only while the window is loaded; with no window this does
                // nothing.
                if (g_FLoaded)
                {
                    g_Form.IlblVoltage_Text = "";
                    g_Form.IlblCurrent_Text = "";
                    g_Form.IlblPower_Text = "";
                    g_Form.IlblResistance_Text = "";
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //Calculate the values
        public static void CalculateValues()
        {
            // Each _nz flag becomes 1 when its quantity is above zero, so their sum is the number
            // of given values.
            int Voltage_nz = 0;
            int Current_nz = 0;
            int Power_nz = 0;
            int Resistance_nz = 0;
            double tempCurrent = 0;
            double tempPower = 0;
            double resultVoltage = 0;
            double resultCurrent = 0;
            double resultPower = 0;
            double resultResistance = 0;
            
            try
            {
                // Labels are cleared first, so an input with too many or too few givens leaves all
                // four result labels empty.
                ClearValues();

                if (g_Voltage > 0)
                {
                    Voltage_nz = 1;
                }
                if (g_Current > 0)
                {
                    Current_nz = 1;
                }
                if (g_Power > 0)
                {
                    Power_nz = 1;
                }
                if (g_Resistance > 0)
                {
                    Resistance_nz = 1;
                }

                // More than two givens is rejected with a message; fewer than two falls through
                // every branch below and shows nothing. Because each branch needs both of its
                // inputs above zero, none of the divisions below can divide by zero.
                if ((Voltage_nz + Current_nz + Power_nz + Resistance_nz) > 2)
                {
                    uUtility.ShowInfoMessage("Overconstrained: Only two parameters can be non-zero.", "Calculate Electrical Values");
                    return;
                }

                // Results are computed only when the window is loaded, since they go straight to
                // its labels.
                if (g_FLoaded)
                {
                    // tempCurrent is in amps. Power is divided by 1,000,000 into tempPower, and
                    // every derived power is multiplied back by 1,000,000, so power is read and
                    // shown in the same unit as g_Power.
                    tempCurrent = g_Current / 1000; //mA to A
                    tempPower = g_Power / 1000000; //W to MW

                    //Voltage and Current
                    if ((1 == Voltage_nz) && (1 == Current_nz))
                    {
                        //Power
                        resultPower = 1000000 * g_Voltage * tempCurrent; //W
                        g_Form.IlblPower_Text = string.Format("{0:n3}", resultPower); //display result with group separator and 3 decimal places

                        //Resistance
                        resultResistance = g_Voltage / tempCurrent; //ohms
                        g_Form.IlblResistance_Text = string.Format("{0:n3}", resultResistance); //display result with group separator and 3 decimal places
                    }

                    //Voltage and Power
                    else if ((1 == Voltage_nz) && (1 == Power_nz))
                    {
                        //Current
                        resultCurrent = 1000 * tempPower / g_Voltage; //mA
                        g_Form.IlblCurrent_Text = string.Format("{0:n5}", resultCurrent); //display result with group separator and 5 decimal places

                        //Resistance
                        resultResistance = g_Voltage * g_Voltage / tempPower; //ohms
                        g_Form.IlblResistance_Text = string.Format("{0:n3}", resultResistance); //display result with group separator and 3 decimal places
                    }

                    //Voltage and Resistance
                    else if ((1 == Voltage_nz) && (1 == Resistance_nz))
                    {
                        //Current
                        resultCurrent = 1000 * g_Voltage / g_Resistance; //mA
                        // For example, 10 V across 100 ohms gives 1000 * 10 / 100 = 100.00000 mA.
                        g_Form.IlblCurrent_Text = string.Format("{0:n5}", resultCurrent); //display result with group separator and 5 decimal places

                        //Power
                        resultPower = 1000000 * g_Voltage * g_Voltage / g_Resistance; //W
                        g_Form.IlblPower_Text = string.Format("{0:n3}", resultPower); //display result with group separator and 3 decimal places
                    }

                    //Current and Power
                    else if ((1 == Current_nz) && (1 == Power_nz))
                    {
                        //Voltage
                        resultVoltage = tempPower / tempCurrent; //V
                        g_Form.IlblVoltage_Text = string.Format("{0:n5}", resultVoltage); //display result with group separator and 5 decimal places

                        //Resistance
                        resultResistance = tempPower / (tempCurrent * tempCurrent); //ohms
                        g_Form.IlblResistance_Text = string.Format("{0:n3}", resultResistance); //display result with group separator and 3 decimal places
                    }

                    //Current and Resistance
                    else if ((1 == Current_nz) && (1 == Resistance_nz))
                    {
                        //Voltage
                        resultVoltage = tempCurrent * g_Resistance; //V
                        // For example, 100 mA through 100 ohms gives tempCurrent 0.1 and 0.1 * 100
                        // = 10.00000 V.
                        g_Form.IlblVoltage_Text = string.Format("{0:n5}", resultVoltage); //display result with group separator and 5 decimal places

                        //Power
                        resultPower = 1000000 * tempCurrent * tempCurrent * g_Resistance; //W
                        g_Form.IlblPower_Text = string.Format("{0:n3}", resultPower); //display result with group separator and 3 decimal places
                    }

                    //Power and Resistance
                    else if ((1 == Power_nz) && (1 == Resistance_nz))
                    {
                        //Voltage
                        resultVoltage = Math.Sqrt(tempPower * g_Resistance); //V
                        // Both square roots take products or quotients of two values above zero,
                        // so they always get a positive argument here.
                        g_Form.IlblVoltage_Text = string.Format("{0:n5}", resultVoltage); //display result with group separator and 5 decimal places

                        //Current
                        resultCurrent = 1000 * Math.Sqrt(tempPower / g_Resistance); //mA
                        g_Form.IlblCurrent_Text = string.Format("{0:n5}", resultCurrent); //display result with group separator and 5 decimal places
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        
        
        //Set INI for vInstOhmsLaw
        public static void SetIni_vInstOhmsLaw(bool calc_)
        {
            // Each setter is passed the value already held in its own global, so this reapplies
            // the stored values to the window; with calc_ true, CalculateValues runs after each of
            // the four calls, every time on the same four values.
            SetIni_Voltage(g_Voltage, calc_);
            SetIni_Current(g_Current, calc_);
            SetIni_Power(g_Power, calc_);
            SetIni_Resistance(g_Resistance, calc_);
        }


        //Set _Voltage
        public static void SetIni_Voltage(double val_, bool calc_)
        {
            try
            {
                // The global is updated whether or not the window is loaded, so a value set before
                // the form opens is kept for later.
                g_Voltage = val_;
                if (g_FLoaded)
                {
                    g_Form.InudVoltage_Maximum = decimal.MaxValue; //intermediate step needed
                    g_Form.InudVoltage_Minimum = 0;
                    g_Form.InudVoltage_Maximum = VOLTAGE_MAX;
                    g_Form.InudVoltage_DecimalPlaces = 5;
                    g_Form.InudVoltage_Increment = (decimal).00001;
                    // Value is assigned after the range, decimal places and increment, so it is
                    // applied against the bounds just set; any exception raised by these
                    // assignments goes to pException.ProcessException.
                    g_Form.InudVoltage_Value = (decimal)g_Voltage;
                    // A zero input is shaded with ControlDark, matching the rule in
                    // CalculateValues that zero means not given.
                    if (g_Voltage == 0)
                    {
                        g_Form.InudVoltage_BackColor = SystemColors.ControlDark;
                    }
                    else
                    {
                        g_Form.InudVoltage_BackColor = SystemColors.Window;
                    }
                    // Recalculation happens only when calc_ is true and the window is loaded.
                    if (calc_)
                    {
                        CalculateValues();
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //Set _Current
        public static void SetIni_Current(double val_, bool calc_)
        {
            try
            {
                g_Current = val_;
                if (g_FLoaded)
                {
                    g_Form.InudCurrent_Maximum = decimal.MaxValue; //intermediate step needed
                    g_Form.InudCurrent_Minimum = 0;
                    g_Form.InudCurrent_Maximum = CURRENT_MAX;
                    // Current uses five decimal places in steps of 0.00001, like voltage; power
                    // and resistance below use three places in steps of 0.001.
                    g_Form.InudCurrent_DecimalPlaces = 5;
                    g_Form.InudCurrent_Increment = (decimal).00001;
                    g_Form.InudCurrent_Value = (decimal)g_Current;
                    if (g_Current == 0)
                    {
                        g_Form.InudCurrent_BackColor = SystemColors.ControlDark;
                    }
                    else
                    {
                        g_Form.InudCurrent_BackColor = SystemColors.Window;
                    }
                    if (calc_)
                    {
                        CalculateValues();
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //Set _Power
        public static void SetIni_Power(double val_, bool calc_)
        {
            try
            {
                g_Power = val_;
                if (g_FLoaded)
                {
                    g_Form.InudPower_Maximum = decimal.MaxValue; //intermediate step needed
                    g_Form.InudPower_Minimum = 0;
                    g_Form.InudPower_Maximum = POWER_MAX;
                    g_Form.InudPower_DecimalPlaces = 3;
                    g_Form.InudPower_Increment = (decimal).001;
                    g_Form.InudPower_Value = (decimal)g_Power;
                    if (g_Power == 0)
                    {
                        g_Form.InudPower_BackColor = SystemColors.ControlDark;
                    }
                    else
                    {
                        g_Form.InudPower_BackColor = SystemColors.Window;
                    }
                    if (calc_)
                    {
                        CalculateValues();
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //Set _Resistance
        public static void SetIni_Resistance(double val_, bool calc_)
        {
            try
            {
                // Same sequence as SetIni_Voltage, with the long RESISTANCE_MAX as the upper
                // bound.
                g_Resistance = val_;
                if (g_FLoaded)
                {
                    g_Form.InudResistance_Maximum = decimal.MaxValue; //intermediate step needed
                    g_Form.InudResistance_Minimum = 0;
                    g_Form.InudResistance_Maximum = RESISTANCE_MAX;
                    g_Form.InudResistance_DecimalPlaces = 3;
                    g_Form.InudResistance_Increment = (decimal).001;
                    g_Form.InudResistance_Value = (decimal)g_Resistance;
                    if (g_Resistance == 0)
                    {
                        g_Form.InudResistance_BackColor = SystemColors.ControlDark;
                    }
                    else
                    {
                        g_Form.InudResistance_BackColor = SystemColors.Window;
                    }
                    if (calc_)
                    {
                        CalculateValues();
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }


        //------INI INTERFACE------//
        //Save INI File
        public static void SaveINI(string filename_)
        {
            try
            {
                // Values are written with ToString under section InstOhmsLaw, and LoadINI reads
                // these same keys back.
                WritePrivateProfileString("InstOhmsLaw", "Voltage", g_Voltage.ToString(), filename_);
                WritePrivateProfileString("InstOhmsLaw", "Current", g_Current.ToString(), filename_);
                WritePrivateProfileString("InstOhmsLaw", "Power", g_Power.ToString(), filename_);
                WritePrivateProfileString("InstOhmsLaw", "Resistance", g_Resistance.ToString(), filename_);
                WritePrivateProfileString("InstOhmsLaw", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("InstOhmsLaw", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }


        //Load INI File
        public static void LoadINI(string filename_, bool loadWindowPos_)
        {
            StringBuilder temp = null;
            int length = 0;

            try
            {
                // One 50-character buffer is reused for every key; GetPrivateProfileString returns
                // the number of characters copied, and FormatReturnedString receives that count
                // together with the buffer.
                temp = new StringBuilder(50);

                // A missing key yields the empty default string, which goes to CheckDouble
                // together with the range and default for that quantity.
                length = Convert.ToInt32(GetPrivateProfileString("InstOhmsLaw", "Voltage", "", temp, 50, filename_));
                g_Voltage = uUtility.CheckDouble(uINI.FormatReturnedString(temp, length), "Instrument Calculations: Voltage", VOLTAGE_MIN, VOLTAGE_MAX, VOLTAGE_DEFAULT, true, true);
                length = Convert.ToInt32(GetPrivateProfileString("InstOhmsLaw", "Current", "", temp, 50, filename_));
                g_Current = uUtility.CheckDouble(uINI.FormatReturnedString(temp, length), "Instrument Calculations: Current", CURRENT_MIN, CURRENT_MAX, CURRENT_DEFAULT, true, true);
                length = Convert.ToInt32(GetPrivateProfileString("InstOhmsLaw", "Power", "", temp, 50, filename_));
                g_Power = uUtility.CheckDouble(uINI.FormatReturnedString(temp, length), "Instrument Calculations: Power", POWER_MIN, POWER_MAX, POWER_DEFAULT, true, true);
                length = Convert.ToInt32(GetPrivateProfileString("InstOhmsLaw", "Resistance", "", temp, 50, filename_));
                g_Resistance = uUtility.CheckDouble(uINI.FormatReturnedString(temp, length), "Instrument Calculations: Resistance", RESISTANCE_MIN, RESISTANCE_MAX, RESISTANCE_DEFAULT, true, true);

                // Window position is read only when loadWindowPos_ is true; each coordinate is
                // limited to 0 up to the primary screen's height or width minus 100, with 0 as
                // default.
                if (loadWindowPos_)
                {
                    length = Convert.ToInt32(GetPrivateProfileString("InstOhmsLaw", "WindowTop", "", temp, 50, filename_));
                    g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, length), "Instrument Calculations: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);
                    length = Convert.ToInt32(GetPrivateProfileString("InstOhmsLaw", "WindowLeft", "", temp, 50, filename_));
                    g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, length), "Instrument Calculations: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
    }
}
