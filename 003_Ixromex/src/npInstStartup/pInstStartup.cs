/*
 * Keeps the instrument startup settings, seven on/off flags and seven numeric values, as static
 * globals. It persists them in the InstStartup section of an INI file and mirrors them onto the
 * vInstStartup window while that window is loaded. LoadINI reads every key through the kernel32
 * profile API and hands the text to uUtility checks, with bounds and fallbacks written inline.
 * SaveINI writes the globals back under the same key names. Each SetIni_ setter stores its value
 * first and touches g_Form only when g_FLoaded is true, so settings can be loaded before the
 * window exists, and SetIni_vInstStartup replays all fourteen values through the setters to bring
 * an open form in line with the globals.
 */
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System;

using Ixromex.nuUtility;
using Ixromex.nuINI;
using Ixromex.npException;
using Ixromex.nvInstStartup;


namespace Ixromex.npInstStartup
{
	/// <summary>
	/// Static, so every caller shares one copy of these settings and one form reference.
	/// </summary>
	internal static class pInstStartup
	{
		#region /* PRIVATE CONSTANTS */
		//=========================================================================================
		//PRIVATE CONSTANTS                                                 = alue_when_reset_if_failed
		//=========================================================================================
		private const bool VOLTAGE_HIGH_ENABLE_DEFAULT = false;             //false
		/// <summary>
		/// All seven enable flags fall back to false; LoadINI passes each one as the default
		/// argument of uUtility.CheckBoolean.
		/// </summary>
		private const bool VOLTAGE_LOW_ENABLE_DEFAULT = false;              //false
		private const bool CURRENT_LIMIT_ENABLE_DEFAULT = false;            //false
		private const bool CURRENT_RANGE_ENABLE_DEFAULT = false;            //false
		private const bool CURRENT_ENABLE_DEFAULT = false;                  //false
		private const bool VOLTAGE_LIMIT_ENABLE_DEFAULT = false;            //false
		private const bool VOLTAGE_RANGE_ENABLE_DEFAULT = false;			//false
		#endregion	/* PRIVATE CONSTANTS */

		#region /* GLOBAL VARIABLES */
		//=========================================================================================
		//GLOBAL VARIABLES
		//=========================================================================================
		public static bool g_VoltageHighEnable;
		/// <summary>
		/// One enable flag for each numeric setting below, paired by name, e.g.
		/// g_CurrentLimitEnable with g_CurrentLimit_mA.
		/// </summary>
		public static bool g_VoltageLowEnable;
		public static bool g_CurrentLimitEnable;
		public static bool g_CurrentRangeEnable;
		public static bool g_CurrentEnable;
		public static bool g_VoltageLimitEnable;
		public static bool g_VoltageRangeEnable;

		/// <summary>
		/// Numeric startup values; fields ending in _mA hold milliamps, the rest volts. VoltageHigh
		/// and VoltageLow may be negative, down to -10000, while the limit, range and current
		/// values have small positive minimums.
		/// </summary>
		public static double g_VoltageHigh;
		public static double g_VoltageLow;
		public static double g_CurrentLimit_mA;
		public static double g_CurrentRange_mA;
		public static double g_Current_mA;
		public static double g_VoltageLimit;
		public static double g_VoltageRange;

		//	Form variables
		public static int g_WindowTop;
		/// <summary>
		/// Saved window position in pixels; LoadINI fills these only when loadWindowPos_ is true,
		/// while SaveINI always writes them.
		/// </summary>
		public static int g_WindowLeft;

		/// <summary>
		/// Single shared form instance, created lazily by Showform; each setter writes to it only
		/// while g_FLoaded is true.
		/// </summary>
		public static vInstStartup g_Form;
		public static bool g_FLoaded;
		#endregion /* GLOBAL VARIABLES */

		#region /* WINDOWS API FUNCTIONS */
		//=========================================================================================
		//WINDOWS API FUNCTIONS
		//=========================================================================================
		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString(string Section,
			string Key, string Default, StringBuilder RetVal, int Size,
			string FilePath);

		// Declare the API function call
		[DllImport("kernel32")]
		private static extern int WritePrivateProfileString(string section,
			string key, string val, string filePath);
		#endregion /* WINDOWS API FUNCTIONS */

		#region /* FORM METHODS */
		//=========================================================================================
		//FORM METHODS
		//=========================================================================================
		public static void Showform(Form owner_)
		{
			// When the form is not marked loaded, make sure a live instance exists and show it
			// modeless with owner_; otherwise restore it and bring it to the front.
			if (g_FLoaded == false)
			{
				// The null check must come first, since reading IsDisposed on null would throw; a
				// closed form is disposed and cannot be shown again, so a new one replaces it.
				if (g_Form == null) g_Form = new vInstStartup();
				if (g_Form.IsDisposed) g_Form = new vInstStartup();
				g_Form.Show(owner_);
			}
			else
			{
				// g_FLoaded is not changed here; this branch assumes g_Form is a live instance
				// whenever g_FLoaded is true.
				g_Form.WindowState = FormWindowState.Normal;
				g_Form.Activate();
			}
		}
		#endregion /* FORM METHODS */

		#region /* VARIABLE SET-INI METHODS */
		//=========================================================================================
		//VARIABLE SET-INI METHODS
		//=========================================================================================
		public static void SetIni_vInstStartup()
		{
			// Replays the flags, then the numbers, through their setters; window position is not
			// included.
			SetIni_VoltageHighEnable(g_VoltageHighEnable);
			SetIni_VoltageLowEnable(g_VoltageLowEnable);
			SetIni_CurrentLimitEnable(g_CurrentLimitEnable);
			SetIni_CurrentRangeEnable(g_CurrentRangeEnable);
			SetIni_CurrentEnable(g_CurrentEnable);
			SetIni_VoltageLimitEnable(g_VoltageLimitEnable);
			SetIni_VoltageRangeEnable(g_VoltageRangeEnable);

			SetIni_VoltageHigh(g_VoltageHigh);
			SetIni_VoltageLow(g_VoltageLow);
			SetIni_CurrentLimit(g_CurrentLimit_mA);
			SetIni_CurrentRange(g_CurrentRange_mA);
			SetIni_Current(g_Current_mA);
			SetIni_VoltageLimit(g_VoltageLimit);
			SetIni_VoltageRange(g_VoltageRange);
		}

		/// <summary>
		/// Stores the flag, then checks the box only if the form is loaded; calling it before the
		/// form exists just updates the global.
		/// </summary>
		public static void SetIni_VoltageHighEnable(bool newVal_)
		{
			try
			{
				g_VoltageHighEnable = newVal_;
				if (g_FLoaded) g_Form.IchkVoltageHighEnable_Checked = g_VoltageHighEnable;
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);	//Throws exception
			}
		}



		public static void SetIni_VoltageLowEnable(bool newVal_)
		{
			try
			{
				g_VoltageLowEnable = newVal_;
				if (g_FLoaded) g_Form.IchkVoltageLowEnable_Checked = g_VoltageLowEnable;
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);	//Throws exception
			}
		}



		/// <summary>
		/// Same pattern as the other flag setters; only the global and checkbox named in it differ.
		/// </summary>
		public static void SetIni_CurrentLimitEnable(bool newVal_)
		{
			try
			{
				g_CurrentLimitEnable = newVal_;
				if (g_FLoaded) g_Form.IchkCurrentLimitEnable_Checked = g_CurrentLimitEnable;
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);	//Throws exception
			}
		}



		public static void SetIni_CurrentRangeEnable(bool newVal_)
		{
			try
			{
				g_CurrentRangeEnable = newVal_;
				if (g_FLoaded) g_Form.IchkCurrentRangeEnable_Checked = g_CurrentRangeEnable;
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);	//Throws exception
			}
		}



		/// <summary>
		/// Pairs with g_Current_mA; like the other flag setters, it changes only the global and its
		/// checkbox.
		/// </summary>
		public static void SetIni_CurrentEnable(bool newVal_)
		{
			try
			{
				g_CurrentEnable = newVal_;
				if (g_FLoaded) g_Form.IchkCurrentEnable_Checked = g_CurrentEnable;
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);	//Throws exception
			}
		}

		public static void SetIni_VoltageLimitEnable(bool newVal_)
		{
			try
			{
				g_VoltageLimitEnable = newVal_;
				if (g_FLoaded) g_Form.IchkVoltageLimitEnable_Checked = g_VoltageLimitEnable;
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);	//Throws exception
			}
		}

		public static void SetIni_VoltageRangeEnable(bool newVal_)
		{
			try
			{
				g_VoltageRangeEnable = newVal_;
				if (g_FLoaded) g_Form.IchkVoltageRangeEnable_Checked = g_VoltageRangeEnable;
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);	//Throws exception
			}
		}


		/// <summary>
		/// Voltage in volts, -10000 to 10000 with 3 decimals and a 1 V step; these literals match
		/// the bounds LoadINI uses for VoltageHigh.
		/// </summary>
		public static void SetIni_VoltageHigh(double val_)
		{
			try
			{
				g_VoltageHigh = val_;
				if(g_FLoaded == true)
                {
					g_Form.InudVoltageHigh_Maximum = decimal.MaxValue;		//Raise max first so the new minimum is accepted
					g_Form.InudVoltageHigh_Minimum = -10000m;
					g_Form.InudVoltageHigh_Maximum = 10000m;
					g_Form.InudVoltageHigh_DecimalPlaces = 3;
					g_Form.InudVoltageHigh_Increment = 1.0m;
					// Assigned last, once the range and step are set; the (decimal) cast throws
					// OverflowException on NaN or infinity, which the catch passes to pException.
					g_Form.InudVoltageHigh_Value = (decimal)g_VoltageHigh;
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);	//Throws exception
			}
		}


		/// <summary>
		/// Checked on its own: neither this setter nor LoadINI compares it with g_VoltageHigh.
		/// </summary>
		public static void SetIni_VoltageLow(double val_)
		{
			try
			{
				g_VoltageLow = val_;
				if (g_FLoaded == true)
				{
					g_Form.InudVoltageLow_Maximum = decimal.MaxValue;		//Raise max first so the new minimum is accepted
					g_Form.InudVoltageLow_Minimum = -10000m;
					g_Form.InudVoltageLow_Maximum = 10000m;
					g_Form.InudVoltageLow_DecimalPlaces = 3;
					g_Form.InudVoltageLow_Increment = 1.0m;
					g_Form.InudVoltageLow_Value = (decimal)g_VoltageLow;
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);	//Throws exception
			}
		}


		/// <summary>
		/// Limit in mA, 0.000001 to 10000 with 6 decimals and a 0.000001 mA step, so one step is 1
		/// nA; LoadINI uses the same bounds.
		/// </summary>
		public static void SetIni_CurrentLimit(double val_)
		{
			try
			{
				g_CurrentLimit_mA = val_;
				if(g_FLoaded == true)
                {
					g_Form.InudCurrentLimit_Maximum = decimal.MaxValue;		//Raise max first so the new minimum is accepted
					g_Form.InudCurrentLimit_Minimum = 0.000001m;
					g_Form.InudCurrentLimit_Maximum = 10000m;
					g_Form.InudCurrentLimit_DecimalPlaces = 6;
					g_Form.InudCurrentLimit_Increment = 0.000001m;
					// Example: a stored 0.001 becomes 0.001m, and the control shows it as 0.001000
					// with 6 decimals.
					g_Form.InudCurrentLimit_Value = (decimal)g_CurrentLimit_mA;
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);	//Throws exception
			}
		}


		/// <summary>
		/// Same bounds and step as the current limit; the 10000 mA maximum is 10 A.
		/// </summary>
		public static void SetIni_CurrentRange(double val_)
		{
			try
			{
				g_CurrentRange_mA = val_;
				if(g_FLoaded == true)
                {
					g_Form.InudCurrentRange_Maximum = decimal.MaxValue;		//Raise max first so the new minimum is accepted
					g_Form.InudCurrentRange_Minimum = 0.000001m;
					g_Form.InudCurrentRange_Maximum = 10000m;
					g_Form.InudCurrentRange_DecimalPlaces = 6;
					g_Form.InudCurrentRange_Increment = 0.000001m;
					g_Form.InudCurrentRange_Value = (decimal)g_CurrentRange_mA;
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);	//Throws exception
			}
		}



		/// <summary>
		/// Sourcing current in mA; the bounds match LoadINI, whose fallback for it is 0.001 mA (1
		/// µA).
		/// </summary>
		public static void SetIni_Current(double val_)
		{
			try
			{
				g_Current_mA = val_;
				if(g_FLoaded == true)
                {
					g_Form.InudCurrent_Maximum = decimal.MaxValue;		//Raise max first so the new minimum is accepted
					g_Form.InudCurrent_Minimum = 0.000001m;
					g_Form.InudCurrent_Maximum = 10000m;
					g_Form.InudCurrent_DecimalPlaces = 6;
					g_Form.InudCurrent_Increment = 0.000001m;
					g_Form.InudCurrent_Value = (decimal)g_Current_mA;
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);	//Throws exception
			}
		}



		/// <summary>
		/// Volts, 0.001 to 10000, shown with 6 decimals and a 0.000001 V step although the minimum
		/// is 0.001; LoadINI uses the same bounds with 1 V as the fallback.
		/// </summary>
		public static void SetIni_VoltageLimit(double val_)
		{
			try
			{
				// The global is written before any form call, so it keeps val_ even if a later
				// form assignment throws.
				g_VoltageLimit = val_;
				if(g_FLoaded == true)
				{
					g_Form.InudVoltageLimit_Maximum = decimal.MaxValue;		//Raise max first so the new minimum is accepted
					g_Form.InudVoltageLimit_Minimum = 0.001m;
					g_Form.InudVoltageLimit_Maximum = 10000m;
					g_Form.InudVoltageLimit_DecimalPlaces = 6;
					g_Form.InudVoltageLimit_Increment = 0.000001m;
					g_Form.InudVoltageLimit_Value = (decimal)g_VoltageLimit;
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);	//Throws exception
			}
		}

		/// <summary>
		/// Same range, decimals and step as SetIni_VoltageLimit.
		/// </summary>
		public static void SetIni_VoltageRange(double val_)
		{
			try
			{
				g_VoltageRange = val_;
				if(g_FLoaded == true)
				{
					g_Form.InudVoltageRange_Maximum = decimal.MaxValue;		//Raise max first so the new minimum is accepted
					g_Form.InudVoltageRange_Minimum = 0.001m;
					g_Form.InudVoltageRange_Maximum = 10000m;
					g_Form.InudVoltageRange_DecimalPlaces = 6;
					g_Form.InudVoltageRange_Increment = 0.000001m;
					g_Form.InudVoltageRange_Value = (decimal)g_VoltageRange;
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);	//Throws exception
			}
		}

		#endregion /* VARIABLE SET-INI METHODS */

		#region /* INIFILE METHODS */
		//=========================================================================================
		//INIFILE METHODS
		//=========================================================================================
		public static void SaveINI(string filename_)
		{
			// Writes all fourteen settings and the window position under InstStartup, one API call
			// per key; numbers go through ToString() with the current culture, and bools become
			// True or False.
			try
			{
				WritePrivateProfileString("InstStartup", "VoltageHighEnable", g_VoltageHighEnable.ToString(), filename_);
				WritePrivateProfileString("InstStartup", "VoltageLowEnable", g_VoltageLowEnable.ToString(), filename_);
				WritePrivateProfileString("InstStartup", "CurrentLimitEnable", g_CurrentLimitEnable.ToString(), filename_);
				WritePrivateProfileString("InstStartup", "CurrentRangeEnable", g_CurrentRangeEnable.ToString(), filename_);
				WritePrivateProfileString("InstStartup", "CurrentEnable", g_CurrentEnable.ToString(), filename_);
				WritePrivateProfileString("InstStartup", "VoltageLimitEnable", g_VoltageLimitEnable.ToString(), filename_);
				WritePrivateProfileString("InstStartup", "VoltageRangeEnable", g_VoltageRangeEnable.ToString(), filename_);

				WritePrivateProfileString("InstStartup", "VoltageHigh", g_VoltageHigh.ToString(), filename_);
				WritePrivateProfileString("InstStartup", "VoltageLow", g_VoltageLow.ToString(), filename_);
				WritePrivateProfileString("InstStartup", "CurrentLimit", g_CurrentLimit_mA.ToString(), filename_);
				WritePrivateProfileString("InstStartup", "CurrentRange", g_CurrentRange_mA.ToString(), filename_);
				WritePrivateProfileString("InstStartup", "Current", g_Current_mA.ToString(), filename_);
				WritePrivateProfileString("InstStartup", "VoltageLimit", g_VoltageLimit.ToString(), filename_);
				WritePrivateProfileString("InstStartup", "VoltageRange", g_VoltageRange.ToString(), filename_);

				WritePrivateProfileString("InstStartup", "WindowTop", g_WindowTop.ToString(), filename_);
				WritePrivateProfileString("InstStartup", "WindowLeft", g_WindowLeft.ToString(), filename_);
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);	//Throws exception
			}
		}

		/// <summary>
		/// Reads each key with an empty default, so a missing key gives RetVal 0;
		/// uINI.FormatReturnedString turns the buffer and count into the value the uUtility check
		/// receives, along with its bounds and fallback.
		/// </summary>
		public static void LoadINI(string filename_, bool loadWindowPos_)
		{
			StringBuilder Temp = null;
			int RetVal = 0;

			try
			{
				// One 50-character buffer is reused for every key: each read overwrites it and
				// RetVal says how many characters are valid, so a value longer than 49 characters
				// comes back truncated.
				Temp = new StringBuilder(50);

				//Booleans
				RetVal = Convert.ToInt32(GetPrivateProfileString("InstStartup", "VoltageHighEnable", "", Temp, 50, filename_));
				// For each flag, uUtility.CheckBoolean receives the formatted text, a descriptive
				// label and the matching false default.
				g_VoltageHighEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(Temp, RetVal), "Instrument Startup: Sourcing Voltage High Enable", VOLTAGE_HIGH_ENABLE_DEFAULT, true, true);

				RetVal = Convert.ToInt32(GetPrivateProfileString("InstStartup", "VoltageLowEnable", "", Temp, 50, filename_));
				g_VoltageLowEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(Temp, RetVal), "Instrument Startup: Sourcing Voltage Low Enable", VOLTAGE_LOW_ENABLE_DEFAULT, true, true);

				RetVal = Convert.ToInt32(GetPrivateProfileString("InstStartup", "CurrentLimitEnable", "", Temp, 50, filename_));
				g_CurrentLimitEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(Temp, RetVal), "Instrument Startup: Current Limit Enable", CURRENT_LIMIT_ENABLE_DEFAULT, true, true);

				RetVal = Convert.ToInt32(GetPrivateProfileString("InstStartup", "CurrentRangeEnable", "", Temp, 50, filename_));
				g_CurrentRangeEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(Temp, RetVal), "Instrument Startup: Current Range Enable", CURRENT_RANGE_ENABLE_DEFAULT, true, true);

				RetVal = Convert.ToInt32(GetPrivateProfileString("InstStartup", "CurrentEnable", "", Temp, 50, filename_));
				g_CurrentEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(Temp, RetVal), "Instrument Startup: Sourcing Current High Enable", CURRENT_ENABLE_DEFAULT, true, true);

				RetVal = Convert.ToInt32(GetPrivateProfileString("InstStartup", "VoltageLimitEnable", "", Temp, 50, filename_));
				g_VoltageLimitEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(Temp, RetVal), "Instrument Startup: Voltage Limit Enable", VOLTAGE_LIMIT_ENABLE_DEFAULT, true, true);

				RetVal = Convert.ToInt32(GetPrivateProfileString("InstStartup", "VoltageRangeEnable", "", Temp, 50, filename_));
				g_VoltageRangeEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(Temp, RetVal), "Instrument Startup: Voltage Range Enable", VOLTAGE_RANGE_ENABLE_DEFAULT, true, true);

				//Doubles
				RetVal = Convert.ToInt32(GetPrivateProfileString("InstStartup", "VoltageHigh", "", Temp, 50, filename_));
				// The numeric bounds here are inline literals rather than constants: -10000 to
				// 10000 V with a fallback of 0 for both VoltageHigh and VoltageLow.
				g_VoltageHigh = uUtility.CheckDouble(uINI.FormatReturnedString(Temp, RetVal), "Instrument Startup: Sourcing Voltage High", -10000, 10000, 0, true, true);

				RetVal = Convert.ToInt32(GetPrivateProfileString("InstStartup", "VoltageLow", "", Temp, 50, filename_));
				g_VoltageLow = uUtility.CheckDouble(uINI.FormatReturnedString(Temp, RetVal), "Instrument Startup: Sourcing Voltage Low", -10000, 10000, 0, true, true);

				RetVal = Convert.ToInt32(GetPrivateProfileString("InstStartup", "CurrentLimit", "", Temp, 50, filename_));
				// The three current values take 0.000001 to 10000 mA with 0.001 mA as the
				// fallback; the same bounds appear as decimal literals in their setters.
				g_CurrentLimit_mA = uUtility.CheckDouble(uINI.FormatReturnedString(Temp, RetVal), "Instrument Startup: Current Limit", 0.000001, 10000, 0.001, true, true);

				RetVal = Convert.ToInt32(GetPrivateProfileString("InstStartup", "CurrentRange", "", Temp, 50, filename_));
				g_CurrentRange_mA = uUtility.CheckDouble(uINI.FormatReturnedString(Temp, RetVal), "Instrument Startup: Current Range", 0.000001, 10000, 0.001, true, true);

				RetVal = Convert.ToInt32(GetPrivateProfileString("InstStartup", "Current", "", Temp, 50, filename_));
				g_Current_mA = uUtility.CheckDouble(uINI.FormatReturnedString(Temp, RetVal), "Instrument Startup: Sourcing Current", 0.000001, 10000, 0.001, true, true);

				RetVal = Convert.ToInt32(GetPrivateProfileString("InstStartup", "VoltageLimit", "", Temp, 50, filename_));
				// Voltage limit and voltage range take 0.001 to 10000 V with a fallback of 1 V.
				g_VoltageLimit = uUtility.CheckDouble(uINI.FormatReturnedString(Temp, RetVal), "Instrument Startup: Voltage Limit", 0.001, 10000, 1, true, true);

				RetVal = Convert.ToInt32(GetPrivateProfileString("InstStartup", "VoltageRange", "", Temp, 50, filename_));
				g_VoltageRange = uUtility.CheckDouble(uINI.FormatReturnedString(Temp, RetVal), "Instrument Startup: Voltage Range", 0.001, 10000, 1, true, true);

				// Skipped when loadWindowPos_ is false, which leaves g_WindowTop and g_WindowLeft
				// as they were.
				if (loadWindowPos_)
				{
					RetVal = Convert.ToInt32(GetPrivateProfileString("InstStartup", "WindowTop", "", Temp, 50, filename_));
					// The upper bound is the primary screen height minus 100, e.g. 0 to 980 on a
					// 1080-pixel screen, with 0 as the fallback.
					g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(Temp, RetVal), "Instrument Startup: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);

					RetVal = Convert.ToInt32(GetPrivateProfileString("InstStartup", "WindowLeft", "", Temp, 50, filename_));
					// Same rule horizontally: 0 to 1820 on a 1920-pixel-wide primary screen; other
					// monitors are not considered.
					g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(Temp, RetVal), "Instrument Startup: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);	//Throws exception
			}
		}
		#endregion /* INIFILE METHODS */
	}
}
