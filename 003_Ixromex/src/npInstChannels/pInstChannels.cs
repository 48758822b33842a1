/*
 * Holds the settings and live readings for up to three power-supply output channels in static
 * arrays indexed 0 to 2, mirrors them onto a single vInstChannels form, and stores them in the
 * "InstChannels" section of an INI file. Every Set_ and SetIni_ method first stores its value in a
 * static field and writes to the form only while g_FLoaded is true. Values can therefore be set
 * while the window is closed and pushed later by Set_vInstChannels or SetIni_vInstChannels.
 * LoadINI fills the fields from the file without touching the form, and SaveINI writes them back.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Ixromex.nuINI;
using Ixromex.npException;
using Ixromex.npInstUi;
using Ixromex.nuUtility;
namespace Ixromex.npInstChannels
{
    internal static class pInstChannels
    {
        public enum E_ChanCommand
        {
            setup,
            outputOff,
            outputOn,
            voltageLevel,
            voltage0,
            readMeas
        }

        public enum E_Channels
        {
            ch0,
            ch1,
            ch2,
            enabled,
            enabledNotCycled,
            enabledCycled
        }

        public enum E_ChanOutputLevel
        {
            voltage0,
            voltageLevel
        }

        public const int MAX_NUM_CHANNELS = 3;      // channels of the 2230 series (g_ChanEnable, g_ChanCycle)
        /// <summary>
        /// The *_DEFAULT constants are only used as the fallback argument to the uUtility checks in
        /// LoadINI. The field initializers below do not use them, so g_LockinTestEndBiasOff starts
        /// false even though its INI default is true.
        /// </summary>
        private const bool CHAN_ENABLE_DEFAULT = false;
        private const bool CHAN_CYCLE_DEFAULT = false;
        /// <summary>
        /// Voltage range 0 to 100 with 3 decimals and a 0.001 step, so 1.0 shows as 1.000 and one
        /// click up gives 1.001; LoadINI checks against the same bounds.
        /// </summary>
        private const double CHAN_VOLT_MIN = 0.0;
        private const double CHAN_VOLT_MAX = 100.0;
        private const double CHAN_VOLT_DEFAULT = 1.0;
        private const int CHAN_VOLT_DEC = 3;
        private const double CHAN_VOLT_INC = 0.001;
        /// <summary>
        /// Current limit in milliamps, 1 to 100, whole numbers only because it has 0 decimals and a
        /// step of 1.
        /// </summary>
        private const double CHAN_CUR_LIM_MA_MIN = 1.0;
        private const double CHAN_CUR_LIM_MA_MAX = 100.0;
        private const double CHAN_CUR_LIM_MA_DEFAULT = 1.0;
        private const int CHAN_CUR_LIM_MA_DEC = 0;
        private const double CHAN_CUR_LIM_MA_INC = 1.0;
        /// <summary>
        /// Lock-in start bias delay, 0 to 100 with one decimal and a 0.1 step; this code does not
        /// state the unit.
        /// </summary>
        private const double LOCKIN_TEST_START_BIAS_DELAY_MIN = 0.0;
        private const double LOCKIN_TEST_START_BIAS_DELAY_MAX = 100.0;
        private const double LOCKIN_TEST_START_BIAS_DELAY_DEFAULT = 0.0;
        private const int LOCKIN_TEST_START_BIAS_DELAY_DEC = 1;
        private const double LOCKIN_TEST_START_BIAS_DELAY_INC = 0.1;
        private const bool LOCKIN_TEST_END_BIAS_OFF_DEFAULT = true;
        /// <summary>
        /// Per-channel settings, each array of length 3 and indexed by channel number 0 to 2;
        /// SetIni_ setters and LoadINI write them and SaveINI persists them.
        /// </summary>
        public static bool[] g_ChanEnable = new bool[3];
        public static bool[] g_ChanCycle = new bool[3];
        public static double[] g_ChanVolt = new double[3];
        public static double[] g_ChanCurLim_mA = new double[3];
        public static double g_LockinTestStartBiasDelay = 0.0;
        public static bool g_LockinTestEndBiasOff = false;
        /// <summary>
        /// Window position; LoadINI reads it only when loadWindowPos_ is true, but SaveINI always
        /// writes it.
        /// </summary>
        public static int g_WindowTop = 0;
        public static int g_WindowLeft = 0;
        /// <summary>
        /// The one form instance shared by every method here; it is null until Showform first runs,
        /// and it can be disposed after the window closes.
        /// </summary>
        public static Ixromex.nvInstChannels.vInstChannels g_Form;
        /// <summary>
        /// Gate for every form write in this class; while it is false, setters change only the
        /// static fields. Nothing in this class sets it.
        /// </summary>
        public static bool g_FLoaded = false;
        /// <summary>
        /// Drives the visibility of the setup-required label. On the 2230 series the channel
        /// SetIni_ setters raise it, and this class never clears it.
        /// </summary>
        public static bool g_SetupRequired = false;
        /// <summary>
        /// Further per-channel state arrays of length 3, indexed the same way as g_ChanEnable; this
        /// class only declares them.
        /// </summary>
        public static pInstChannels.E_ChanOutputLevel[] g_OutputLevel = new pInstChannels.E_ChanOutputLevel[3];
        public static Ixromex.npInstUi.pInstUi.E_OutputState[] g_OutputState = new Ixromex.npInstUi.pInstUi.E_OutputState[3];
        public static bool[] g_OutputTestInProgress = new bool[3];
        /// <summary>
        /// Last reading strings per channel, cached so that Set_vInstChannels can repaint the
        /// labels when the form opens again; they start as null.
        /// </summary>
        public static string[] g_CurrentText = new string[3];
        public static string[] g_VoltageText = new string[3];
        public static string[] g_PowerText = new string[3];
        public static string[] g_ResistanceText = new string[3];
        /// <summary>
        /// Win32 profile-string functions used for INI access; GetPrivateProfileString returns the
        /// number of characters copied into RetVal, not counting the terminating null.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);

        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Creates the form if none exists or the old one was disposed, then shows it modeless with
        /// owner_ as its owner. If the form is already loaded, it is restored to normal size and
        /// brought to the front instead, so no second copy opens.
        /// </summary>
        public static void Showform(Form owner_)
        {
            if (!g_FLoaded) {
                // The null check must come before the IsDisposed test, which would throw on a null
                // reference.
                if (g_Form == null) {
                    g_Form = new Ixromex.nvInstChannels.vInstChannels();
                }
                if (g_Form.IsDisposed) {
                    g_Form = new Ixromex.nvInstChannels.vInstChannels();
                }
                g_Form.Show(owner_);
            } else {
                g_Form.WindowState = FormWindowState.Normal;
                g_Form.Activate();
            }
        }

        /// <summary>
        /// Pushes the cached setup flag and all twelve reading strings onto the form. When
        /// g_FLoaded is false, each call only reassigns the same cached value.
        /// </summary>
        public static void Set_vInstChannels()
        {
            Set_SetupRequired(g_SetupRequired);

            Set_CurrentText(0, g_CurrentText[0]);
            Set_CurrentText(1, g_CurrentText[1]);
            Set_CurrentText(2, g_CurrentText[2]);
            Set_VoltageText(0, g_VoltageText[0]);
            Set_VoltageText(1, g_VoltageText[1]);
            Set_VoltageText(2, g_VoltageText[2]);
            Set_PowerText(0, g_PowerText[0]);
            Set_PowerText(1, g_PowerText[1]);
            Set_PowerText(2, g_PowerText[2]);
            Set_ResistanceText(0, g_ResistanceText[0]);
            Set_ResistanceText(1, g_ResistanceText[1]);
            Set_ResistanceText(2, g_ResistanceText[2]);
        }

        /// <summary>
        /// Stores the flag and, when the form is loaded, shows or hides the setup-required label to
        /// match.
        /// </summary>
        public static void Set_SetupRequired(bool required_)
        {
            g_SetupRequired = required_;
            if (g_FLoaded) {
                g_Form.IlblSetupRequired_Visible = g_SetupRequired;
            }
        }

        /// <summary>
        /// Caches the reading for channel chan_ and copies it to that channel's label. A chan_
        /// outside 0 to 2 throws at the array write, and the catch hands that to
        /// pException.ProcessException, so neither the cache nor the form changes.
        /// </summary>
        public static void Set_CurrentText(int chan_, string str_)
        {
            try {
                g_CurrentText[chan_] = str_;
                if (g_FLoaded) {
                    switch (chan_) {
                        case 0:
                            g_Form.IlblReadCurrent0_Text = g_CurrentText[chan_];
                            break;
                        case 1:
                            g_Form.IlblReadCurrent1_Text = g_CurrentText[chan_];
                            break;
                        case 2:
                            g_Form.IlblReadCurrent2_Text = g_CurrentText[chan_];
                            break;
                    }
                }
            } catch (Exception e) {
                pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Same cache-then-label flow as Set_CurrentText, targeting the voltage reading labels.
        /// </summary>
        public static void Set_VoltageText(int chan_, string str_)
        {
            try {
                g_VoltageText[chan_] = str_;
                if (g_FLoaded) {
                    switch (chan_) {
                        case 0:
                            g_Form.IlblReadVoltage0_Text = g_VoltageText[chan_];
                            break;
                        case 1:
                            g_Form.IlblReadVoltage1_Text = g_VoltageText[chan_];
                            break;
                        case 2:
                            g_Form.IlblReadVoltage2_Text = g_VoltageText[chan_];
                            break;
                    }
                }
            } catch (Exception e) {
                pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// The power and resistance labels are named Calc rather than Read, but this method only
        /// copies the given string; nothing is calculated here.
        /// </summary>
        public static void Set_PowerText(int chan_, string str_)
        {
            try {
                g_PowerText[chan_] = str_;
                if (g_FLoaded) {
                    switch (chan_) {
                        case 0:
                            g_Form.IlblCalcPower0_Text = g_PowerText[chan_];
                            break;
                        case 1:
                            g_Form.IlblCalcPower1_Text = g_PowerText[chan_];
                            break;
                        case 2:
                            g_Form.IlblCalcPower2_Text = g_PowerText[chan_];
                            break;
                    }
                }
            } catch (Exception e) {
                pException.ProcessException(e, true);
            }
        }

        public static void Set_ResistanceText(int chan_, string str_)
        {
            try {
                g_ResistanceText[chan_] = str_;
                if (g_FLoaded) {
                    switch (chan_) {
                        case 0:
                            g_Form.IlblCalcResistance0_Text = g_ResistanceText[chan_];
                            break;
                        case 1:
                            g_Form.IlblCalcResistance1_Text = g_ResistanceText[chan_];
                            break;
                        case 2:
                            g_Form.IlblCalcResistance2_Text = g_ResistanceText[chan_];
                            break;
                    }
                }
            } catch (Exception e) {
                pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Re-applying every value runs the setters. On 2230 this also raises the setup-required
        /// flag.
        /// </summary>
        public static void SetIni_vInstChannels()
        {
            SetIni_ChanEnable(0, g_ChanEnable[0]);
            SetIni_ChanEnable(1, g_ChanEnable[1]);
            SetIni_ChanEnable(2, g_ChanEnable[2]);
            SetIni_ChanCycle(0, g_ChanCycle[0]);
            SetIni_ChanCycle(1, g_ChanCycle[1]);
            SetIni_ChanCycle(2, g_ChanCycle[2]);
            SetIni_ChanVolt(0, g_ChanVolt[0]);
            SetIni_ChanVolt(1, g_ChanVolt[1]);
            SetIni_ChanVolt(2, g_ChanVolt[2]);
            SetIni_ChanCurLim(0, g_ChanCurLim_mA[0]);
            SetIni_ChanCurLim(1, g_ChanCurLim_mA[1]);
            SetIni_ChanCurLim(2, g_ChanCurLim_mA[2]);
            SetIni_LockinTestStartBiasDelay(g_LockinTestStartBiasDelay);
            SetIni_LockinTestEndBiasOff(g_LockinTestEndBiasOff);
        }

        /// <summary>
        /// Stores the enable flag for chan_ and checks the matching box on the form. The field is
        /// written before the series check and the form update, so an exception from the form still
        /// leaves the new value stored.
        /// </summary>
        public static void SetIni_ChanEnable(int chan_, bool newVal_)
        {
            try {
                g_ChanEnable[chan_] = newVal_;
                // On the 2230 series, any change to a channel setting needs a new setup, so the
                // flag is raised even if the value did not change.
                if (pInstUi.g_Series == pInstUi.E_Series.ps_2230) {
                    Set_SetupRequired(true);
                }
                if (g_FLoaded) {
                    switch (chan_) {
                        case 0:
                            g_Form.IchkChanEnable0_Checked = g_ChanEnable[chan_];
                            break;
                        case 1:
                            g_Form.IchkChanEnable1_Checked = g_ChanEnable[chan_];
                            break;
                        case 2:
                            g_Form.IchkChanEnable2_Checked = g_ChanEnable[chan_];
                            break;
                    }
                }
            } catch (Exception e) {
                pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Same flow as SetIni_ChanEnable for the cycle flag, including raising g_SetupRequired on
        /// the 2230 series even when the value is unchanged.
        /// </summary>
        public static void SetIni_ChanCycle(int chan_, bool newVal_)
        {
            try {
                g_ChanCycle[chan_] = newVal_;
                if (pInstUi.g_Series == pInstUi.E_Series.ps_2230) {
                    Set_SetupRequired(true);
                }
                if (g_FLoaded) {
                    switch (chan_) {
                        case 0:
                            g_Form.IchkChanCycle0_Checked = g_ChanCycle[chan_];
                            break;
                        case 1:
                            g_Form.IchkChanCycle1_Checked = g_ChanCycle[chan_];
                            break;
                        case 2:
                            g_Form.IchkChanCycle2_Checked = g_ChanCycle[chan_];
                            break;
                    }
                }
            } catch (Exception e) {
                pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Stores the channel voltage and, when the form is loaded, sets that channel's spin box
        /// range, decimals and step before its value.
        /// </summary>
        public static void SetIni_ChanVolt(int chan_, double val_)
        {
            try {
                g_ChanVolt[chan_] = val_;
                if (pInstUi.g_Series == pInstUi.E_Series.ps_2230) {
                    Set_SetupRequired(true);
                }
                if (g_FLoaded) {
                    switch (chan_) {
                        case 0:
                            // Maximum is first widened to decimal.MaxValue so the Minimum
                            // assignment cannot clash with whatever range the control had before,
                            // and then narrowed to the real limit. NumericUpDown.Value throws
                            // ArgumentOutOfRangeException outside Minimum to Maximum, so a stored
                            // 150.0 ends in the catch block while g_ChanVolt keeps 150.0.
                            g_Form.InudChanVolt0_Maximum = decimal.MaxValue;
                            g_Form.InudChanVolt0_Minimum = Convert.ToDecimal(CHAN_VOLT_MIN);
                            g_Form.InudChanVolt0_Maximum = Convert.ToDecimal(CHAN_VOLT_MAX);
                            g_Form.InudChanVolt0_DecimalPlaces = CHAN_VOLT_DEC;
                            g_Form.InudChanVolt0_Increment = Convert.ToDecimal(CHAN_VOLT_INC);
                            g_Form.InudChanVolt0_Value = Convert.ToDecimal(g_ChanVolt[chan_]);
                            break;
                        case 1:
                            g_Form.InudChanVolt1_Maximum = decimal.MaxValue;
                            g_Form.InudChanVolt1_Minimum = Convert.ToDecimal(CHAN_VOLT_MIN);
                            g_Form.InudChanVolt1_Maximum = Convert.ToDecimal(CHAN_VOLT_MAX);
                            g_Form.InudChanVolt1_DecimalPlaces = CHAN_VOLT_DEC;
                            g_Form.InudChanVolt1_Increment = Convert.ToDecimal(CHAN_VOLT_INC);
                            g_Form.InudChanVolt1_Value = Convert.ToDecimal(g_ChanVolt[chan_]);
                            break;
                        case 2:
                            g_Form.InudChanVolt2_Maximum = decimal.MaxValue;
                            g_Form.InudChanVolt2_Minimum = Convert.ToDecimal(CHAN_VOLT_MIN);
                            g_Form.InudChanVolt2_Maximum = Convert.ToDecimal(CHAN_VOLT_MAX);
                            g_Form.InudChanVolt2_DecimalPlaces = CHAN_VOLT_DEC;
                            g_Form.InudChanVolt2_Increment = Convert.ToDecimal(CHAN_VOLT_INC);
                            g_Form.InudChanVolt2_Value = Convert.ToDecimal(g_ChanVolt[chan_]);
                            break;
                    }
                }
            } catch (Exception e) {
                pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Same pattern as SetIni_ChanVolt but in milliamps, 1 to 100 in whole steps; a stored 0 is
        /// below Minimum, so the Value assignment throws into the catch.
        /// </summary>
        public static void SetIni_ChanCurLim(int chan_, double val_)
        {
            try {
                g_ChanCurLim_mA[chan_] = val_;
                if (pInstUi.g_Series == pInstUi.E_Series.ps_2230) {
                    Set_SetupRequired(true);
                }
                if (g_FLoaded) {
                    switch (chan_) {
                        case 0:
                            g_Form.InudChanCurLim0_Maximum = decimal.MaxValue;
                            g_Form.InudChanCurLim0_Minimum = Convert.ToDecimal(CHAN_CUR_LIM_MA_MIN);
                            g_Form.InudChanCurLim0_Maximum = Convert.ToDecimal(CHAN_CUR_LIM_MA_MAX);
                            g_Form.InudChanCurLim0_DecimalPlaces = CHAN_CUR_LIM_MA_DEC;
                            g_Form.InudChanCurLim0_Increment = Convert.ToDecimal(CHAN_CUR_LIM_MA_INC);
                            g_Form.InudChanCurLim0_Value = Convert.ToDecimal(g_ChanCurLim_mA[chan_]);
                            break;
                        case 1:
                            g_Form.InudChanCurLim1_Maximum = decimal.MaxValue;
                            g_Form.InudChanCurLim1_Minimum = Convert.ToDecimal(CHAN_CUR_LIM_MA_MIN);
                            g_Form.InudChanCurLim1_Maximum = Convert.ToDecimal(CHAN_CUR_LIM_MA_MAX);
                            g_Form.InudChanCurLim1_DecimalPlaces = CHAN_CUR_LIM_MA_DEC;
                            g_Form.InudChanCurLim1_Increment = Convert.ToDecimal(CHAN_CUR_LIM_MA_INC);
                            g_Form.InudChanCurLim1_Value = Convert.ToDecimal(g_ChanCurLim_mA[chan_]);
                            break;
                        case 2:
                            g_Form.InudChanCurLim2_Maximum = decimal.MaxValue;
                            g_Form.InudChanCurLim2_Minimum = Convert.ToDecimal(CHAN_CUR_LIM_MA_MIN);
                            g_Form.InudChanCurLim2_Maximum = Convert.ToDecimal(CHAN_CUR_LIM_MA_MAX);
                            g_Form.InudChanCurLim2_DecimalPlaces = CHAN_CUR_LIM_MA_DEC;
                            g_Form.InudChanCurLim2_Increment = Convert.ToDecimal(CHAN_CUR_LIM_MA_INC);
                            g_Form.InudChanCurLim2_Value = Convert.ToDecimal(g_ChanCurLim_mA[chan_]);
                            break;
                    }
                }
            } catch (Exception e) {
                pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Has no series check, so this setting never raises g_SetupRequired. Its spin box runs
        /// from 0 to 100 with one decimal.
        /// </summary>
        public static void SetIni_LockinTestStartBiasDelay(double val_)
        {
            try {
                g_LockinTestStartBiasDelay = val_;
                if (g_FLoaded) {
                    g_Form.InudLockinTestStartBiasDelay_Maximum = decimal.MaxValue;
                    g_Form.InudLockinTestStartBiasDelay_Minimum = Convert.ToDecimal(LOCKIN_TEST_START_BIAS_DELAY_MIN);
                    g_Form.InudLockinTestStartBiasDelay_Maximum = Convert.ToDecimal(LOCKIN_TEST_START_BIAS_DELAY_MAX);
                    g_Form.InudLockinTestStartBiasDelay_DecimalPlaces = LOCKIN_TEST_START_BIAS_DELAY_DEC;
                    g_Form.InudLockinTestStartBiasDelay_Increment = Convert.ToDecimal(LOCKIN_TEST_START_BIAS_DELAY_INC);
                    g_Form.InudLockinTestStartBiasDelay_Value = Convert.ToDecimal(g_LockinTestStartBiasDelay);
                }
            } catch (Exception e) {
                pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Like the delay setter, this leaves g_SetupRequired unchanged on every series.
        /// </summary>
        public static void SetIni_LockinTestEndBiasOff(bool newVal_)
        {
            try {
                g_LockinTestEndBiasOff = newVal_;
                if (g_FLoaded) {
                    g_Form.IchkLockinTestEndBiasOff_Checked = g_LockinTestEndBiasOff;
                }
            } catch (Exception e) {
                pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Writes every setting and the window position to the "InstChannels" section of filename_,
        /// one key per value with channel suffixes 0 to 2. bool.ToString gives "True" or "False",
        /// and doubles use the current culture's ToString, so a decimal-comma culture writes 1.5 as
        /// "1,5".
        /// </summary>
        public static void SaveINI(string filename_)
        {
            try {
                WritePrivateProfileString("InstChannels", "ChanEnable0", g_ChanEnable[0].ToString(), filename_);
                WritePrivateProfileString("InstChannels", "ChanEnable1", g_ChanEnable[1].ToString(), filename_);
                WritePrivateProfileString("InstChannels", "ChanEnable2", g_ChanEnable[2].ToString(), filename_);

                WritePrivateProfileString("InstChannels", "ChanCycle0", g_ChanCycle[0].ToString(), filename_);
                WritePrivateProfileString("InstChannels", "ChanCycle1", g_ChanCycle[1].ToString(), filename_);
                WritePrivateProfileString("InstChannels", "ChanCycle2", g_ChanCycle[2].ToString(), filename_);

                WritePrivateProfileString("InstChannels", "ChanVolt0", g_ChanVolt[0].ToString(), filename_);
                WritePrivateProfileString("InstChannels", "ChanVolt1", g_ChanVolt[1].ToString(), filename_);
                WritePrivateProfileString("InstChannels", "ChanVolt2", g_ChanVolt[2].ToString(), filename_);

                WritePrivateProfileString("InstChannels", "ChanCurLim0", g_ChanCurLim_mA[0].ToString(), filename_);
                WritePrivateProfileString("InstChannels", "ChanCurLim1", g_ChanCurLim_mA[1].ToString(), filename_);
                WritePrivateProfileString("InstChannels", "ChanCurLim2", g_ChanCurLim_mA[2].ToString(), filename_);

                WritePrivateProfileString("InstChannels", "LockinTestStartBiasDelay", g_LockinTestStartBiasDelay.ToString(), filename_);
                WritePrivateProfileString("InstChannels", "LockinTestEndBiasOff", g_LockinTestEndBiasOff.ToString(), filename_);

                // The window position is saved even if the next LoadINI call is made with
                // loadWindowPos_ false and skips it.
                WritePrivateProfileString("InstChannels", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("InstChannels", "WindowLeft", g_WindowLeft.ToString(), filename_);
            } catch (Exception e) {
                pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Reads each key into a shared buffer and passes the text and its returned length to
        /// uINI.FormatReturnedString. The result then goes through a uUtility check with the same
        /// MIN, MAX and DEFAULT constants the spin boxes use. Only the static fields change here;
        /// the form reflects the loaded values only after SetIni_vInstChannels runs.
        /// </summary>
        public static void LoadINI(string filename_, bool loadWindowPos_)
        {
            try {
                // One 50-character buffer is reused for every key. Each call overwrites it, and
                // the returned length tells how many characters belong to the current key; with
                // Size 50, longer values come back cut to 49 characters.
                StringBuilder objResult = new StringBuilder(50);
                // The default "" means a missing key or file yields length 0. Keys use suffixes 0
                // to 2, while the check messages number the channels 1 to 3.
                int lngResult = Convert.ToInt32(GetPrivateProfileString("InstChannels", "ChanEnable0", "", objResult, 50, filename_));
                g_ChanEnable[0] = uUtility.CheckBoolean(uINI.FormatReturnedString(objResult, lngResult), "Instrument Channels: Channel 1 Enable", CHAN_ENABLE_DEFAULT, true, true);
                lngResult = Convert.ToInt32(GetPrivateProfileString("InstChannels", "ChanEnable1", "", objResult, 50, filename_));
                g_ChanEnable[1] = uUtility.CheckBoolean(uINI.FormatReturnedString(objResult, lngResult), "Instrument Channels: Channel 2 Enable", CHAN_ENABLE_DEFAULT, true, true);
                lngResult = Convert.ToInt32(GetPrivateProfileString("InstChannels", "ChanEnable2", "", objResult, 50, filename_));
                g_ChanEnable[2] = uUtility.CheckBoolean(uINI.FormatReturnedString(objResult, lngResult), "Instrument Channels: Channel 3 Enable", CHAN_ENABLE_DEFAULT, true, true);

                lngResult = Convert.ToInt32(GetPrivateProfileString("InstChannels", "ChanCycle0", "", objResult, 50, filename_));
                g_ChanCycle[0] = uUtility.CheckBoolean(uINI.FormatReturnedString(objResult, lngResult), "Instrument Channels: Channel 1 Cycle", CHAN_CYCLE_DEFAULT, true, true);
                lngResult = Convert.ToInt32(GetPrivateProfileString("InstChannels", "ChanCycle1", "", objResult, 50, filename_));
                g_ChanCycle[1] = uUtility.CheckBoolean(uINI.FormatReturnedString(objResult, lngResult), "Instrument Channels: Channel 2 Cycle", CHAN_CYCLE_DEFAULT, true, true);
                lngResult = Convert.ToInt32(GetPrivateProfileString("InstChannels", "ChanCycle2", "", objResult, 50, filename_));
                g_ChanCycle[2] = uUtility.CheckBoolean(uINI.FormatReturnedString(objResult, lngResult), "Instrument Channels: Channel 3 Cycle", CHAN_CYCLE_DEFAULT, true, true);

                lngResult = Convert.ToInt32(GetPrivateProfileString("InstChannels", "ChanVolt0", "", objResult, 50, filename_));
                g_ChanVolt[0] = uUtility.CheckDouble(uINI.FormatReturnedString(objResult, lngResult), "Instrument Channels: Channel 1 Voltage", CHAN_VOLT_MIN, CHAN_VOLT_MAX, CHAN_VOLT_DEFAULT, true, true);
                lngResult = Convert.ToInt32(GetPrivateProfileString("InstChannels", "ChanVolt1", "", objResult, 50, filename_));
                g_ChanVolt[1] = uUtility.CheckDouble(uINI.FormatReturnedString(objResult, lngResult), "Instrument Channels: Channel 2 Voltage", CHAN_VOLT_MIN, CHAN_VOLT_MAX, CHAN_VOLT_DEFAULT, true, true);
                lngResult = Convert.ToInt32(GetPrivateProfileString("InstChannels", "ChanVolt2", "", objResult, 50, filename_));
                g_ChanVolt[2] = uUtility.CheckDouble(uINI.FormatReturnedString(objResult, lngResult), "Instrument Channels: Channel 3 Voltage", CHAN_VOLT_MIN, CHAN_VOLT_MAX, CHAN_VOLT_DEFAULT, true, true);

                lngResult = Convert.ToInt32(GetPrivateProfileString("InstChannels", "ChanCurLim0", "", objResult, 50, filename_));
                g_ChanCurLim_mA[0] = uUtility.CheckDouble(uINI.FormatReturnedString(objResult, lngResult), "Instrument Channels: Channel 1 Current Limit", CHAN_CUR_LIM_MA_MIN, CHAN_CUR_LIM_MA_MAX, CHAN_CUR_LIM_MA_DEFAULT, true, true);
                lngResult = Convert.ToInt32(GetPrivateProfileString("InstChannels", "ChanCurLim1", "", objResult, 50, filename_));
                g_ChanCurLim_mA[1] = uUtility.CheckDouble(uINI.FormatReturnedString(objResult, lngResult), "Instrument Channels: Channel 2 Current Limit", CHAN_CUR_LIM_MA_MIN, CHAN_CUR_LIM_MA_MAX, CHAN_CUR_LIM_MA_DEFAULT, true, true);
                lngResult = Convert.ToInt32(GetPrivateProfileString("InstChannels", "ChanCurLim2", "", objResult, 50, filename_));
                g_ChanCurLim_mA[2] = uUtility.CheckDouble(uINI.FormatReturnedString(objResult, lngResult), "Instrument Channels: Channel 3 Current Limit", CHAN_CUR_LIM_MA_MIN, CHAN_CUR_LIM_MA_MAX, CHAN_CUR_LIM_MA_DEFAULT, true, true);

                lngResult = Convert.ToInt32(GetPrivateProfileString("InstChannels", "LockinTestStartBiasDelay", "", objResult, 50, filename_));
                g_LockinTestStartBiasDelay = uUtility.CheckDouble(uINI.FormatReturnedString(objResult, lngResult), "Instrument Channels: Lock-in Test Start Bias Delay", LOCKIN_TEST_START_BIAS_DELAY_MIN, LOCKIN_TEST_START_BIAS_DELAY_MAX, LOCKIN_TEST_START_BIAS_DELAY_DEFAULT, true, true);
                lngResult = Convert.ToInt32(GetPrivateProfileString("InstChannels", "LockinTestEndBiasOff", "", objResult, 50, filename_));
                g_LockinTestEndBiasOff = uUtility.CheckBoolean(uINI.FormatReturnedString(objResult, lngResult), "Instrument Channels: Lock-in Test End Bias Off", LOCKIN_TEST_END_BIAS_OFF_DEFAULT, true, true);

                // The window position is loaded only on request. Top may range from 0 to the
                // primary screen height minus 100, so a 1080-pixel-high screen allows 0 to 980.
                if (loadWindowPos_) {
                    lngResult = Convert.ToInt32(GetPrivateProfileString("InstChannels", "WindowTop", "", objResult, 50, filename_));
                    g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(objResult, lngResult), "Instrument Safety: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);
                    lngResult = Convert.ToInt32(GetPrivateProfileString("InstChannels", "WindowLeft", "", objResult, 50, filename_));
                    g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(objResult, lngResult), "Instrument Safety: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
                }
            } catch (Exception e) {
                pException.ProcessException(e, true);
            }
        }
    }
}
