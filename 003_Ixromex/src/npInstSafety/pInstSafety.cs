/*
 * Holds the instrument safety limits as static globals, moves them between an INI file and those
 * globals, and mirrors them onto the vInstSafety window while it is open. LoadINI reads each key
 * from the InstSafety section with the kernel32 profile API and passes the text to uUtility
 * checks, together with the limits and fallbacks declared below. SaveINI writes the globals back
 * under the same key names. The SetIni_ setters are the path for changing a value: each stores it
 * in its global and, only while g_FLoaded is true, pushes range, precision and value onto the form
 * through g_Form. SetIni_vInstSafety replays every stored limit through those setters, so calling
 * it after LoadINI with the form loaded brings the controls in line with the file.
 */
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System;

using Ixromex.nuUtility;
using Ixromex.nuINI;
using Ixromex.npException;
using Ixromex.nvInstSafety;

namespace Ixromex.npInstSafety
{
	/// <summary>
	/// Static, so all state below is shared process-wide and every caller sees the same limits and
	/// the same form instance.
	/// </summary>
	internal static class pInstSafety
	{
		#region /* PRIVATE CONSTANTS */
		//=========================================================================================
		//PRIVATE CONSTANTS                                                  = Value_when_reset_if_failed
		//=========================================================================================
		private const bool SAFETY_ENABLE_DEFAULT = true;       //true

		/// <summary>
		/// Public, so readable outside the class, and expressed in amps and volts rather than in
		/// the milliamp units used by the current fields below.
		/// </summary>
		public const double SAFETY_CURRENT_MAX = 5;           //5 amp
		public const double SAFETY_VOLTAGE_MAX = 30;          //30 volt

		/// <summary>
		/// Each group of five constants holds the minimum, maximum and fallback that LoadINI passes
		/// to uUtility.CheckDouble, plus the display decimals and step; the matching SetIni_ setter
		/// repeats the same numbers as decimal literals.
		/// </summary>
		private const double SOURCE_VOLT_MAX_VOLT_MIN = 0.001;			//Limits on numeric up/down controls
		private const double SOURCE_VOLT_MAX_VOLT_MAX = 10000;
		private const double SOURCE_VOLT_MAX_VOLT_DEFAULT = 1000;       //1000 volt
		private const int SOURCE_VOLT_MAX_VOLT_DEC = 3;                 //3 decimal
		private const double SOURCE_VOLT_MAX_VOLT_INC = 0.001;          //1 milli volt

		/// <summary>
		/// Current limit while sourcing voltage, in mA: from 0.000001 mA (1 nA) up to 5 mA; with 6
		/// decimals the control shows down to 0.000001, while the 0.001 step moves it by 1 µA.
		/// </summary>
		private const double SOURCE_VOLT_MAX_CUR_LIM_MA_MIN = 0.000001;			//Limits on numeric up/down controls
		private const double SOURCE_VOLT_MAX_CUR_LIM_MA_MAX = 5;
		private const double SOURCE_VOLT_MAX_CUR_LIM_MA_DEFAULT = 5;                  //5mA, this is equl top the instrument range
		private const int SOURCE_VOLT_MAX_CUR_LIM_MA_DEC = 6;                         //6 decimal
		private const double SOURCE_VOLT_MAX_CUR_LIM_MA_INC = 0.001;                //1 uA

		/// <summary>
		/// Current ceiling while sourcing current, in mA; the 10000 mA maximum is 10 A, which is
		/// why it is kept in mA while SAFETY_CURRENT_MAX above is in amps.
		/// </summary>
		private const double SOURCE_CUR_MAX_CUR_MA_MIN = 0.000001;				//Limits on numeric up/down controls
		private const double SOURCE_CUR_MAX_CUR_MA_MAX = 10000;
		private const double SOURCE_CUR_MAX_CUR_MA_DEFAULT = 10000;                   //10000 mA
		public const int SOURCE_CUR_MAX_CUR_MA_DEC = 6;							    //6 decimal
		public const double SOURCE_CUR_MAX_CUR_MA_INC = 0.001;							//1 uA

		/// <summary>
		/// Voltage limit while sourcing current, in volts; its 30 V maximum and default equal
		/// SAFETY_VOLTAGE_MAX.
		/// </summary>
		private const double SOURCE_CUR_MAX_VOLT_LIM_MIN = 0.001;						//Limits on numeric up/down controls
		private const double SOURCE_CUR_MAX_VOLT_LIM_MAX = 30;
		private const double SOURCE_CUR_MAX_VOLT_LIM_DEFAULT = 30;                        //30 volt
		private const int SOURCE_CUR_MAX_VOLT_LIM_DEC = 3;							    //3 decimal
		private const double SOURCE_CUR_MAX_VOLT_LIM_INC = 0.001;                     //1 milli volt

		#endregion	/* PRIVATE CONSTANTS */

		#region /* GLOBAL VARIABLES */
		//=========================================================================================
		//GLOBAL VARIABLES
		//=========================================================================================
		//Instrument Variables
		public static bool g_SafetyEnable;

		/// <summary>
		/// Settings filled by LoadINI and changed through the SetIni_ setters; fields ending in _mA
		/// hold milliamps, the others volts.
		/// </summary>
		public static double g_SourceVoltMaxVolt;
		public static double g_SourceVoltMaxCurLim_mA;

		public static double g_SourceCurMaxCur_mA;
		public static double g_SourceCurMaxVoltLim;

		//Form variables
		public static int g_WindowTop;
		/// <summary>
		/// Saved window position in pixels; LoadINI fills these only when loadWindowPos_ is true,
		/// while SaveINI always writes them.
		/// </summary>
		public static int g_WindowLeft;

		/// <summary>
		/// Single shared form instance, created lazily by Showform; g_FLoaded gates each setter's
		/// writes to it, so setters leave the UI alone while it is false.
		/// </summary>
		public static vInstSafety g_Form;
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
			// modeless with owner_; otherwise restore it from minimized or maximized and bring it
			// to the front.
			if (g_FLoaded == false)
			{
				// The null check must run first, because reading IsDisposed on a null reference
				// would throw; a form that was closed is disposed and cannot be shown again, so a
				// fresh one replaces it.
				if (g_Form == null) g_Form = new vInstSafety();
				if (g_Form.IsDisposed) g_Form = new vInstSafety();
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
		public static void SetIni_vInstSafety()
		{
			// Replays the stored values through their setters so an open form shows them; window
			// position is not part of this.
			SetIni_SafetyEnable(g_SafetyEnable);

			SetIni_SourceVoltMaxVolt(g_SourceVoltMaxVolt);
			SetIni_SourceVoltMaxCurLim(g_SourceVoltMaxCurLim_mA);

			SetIni_SourceCurMaxCur(g_SourceCurMaxCur_mA);
			SetIni_SourceCurMaxVoltLim(g_SourceCurMaxVoltLim);
		}

		/// <summary>
		/// Stores the flag first, then reflects it in the checkbox only if the form is loaded, so
		/// it can be called before the form exists.
		/// </summary>
		public static void SetIni_SafetyEnable(bool newVal_)
		{
			try
			{
				g_SafetyEnable = newVal_;
				if (g_FLoaded) g_Form.IchkSafetyEnable_Checked = g_SafetyEnable;
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);	//Throws exception
			}
		}	

		/// <summary>
		/// Voltage ceiling in volts; the range literals below equal the SOURCE_VOLT_MAX_VOLT_*
		/// constants, so a value inside LoadINI's bounds also fits the control.
		/// </summary>
		public static void SetIni_SourceVoltMaxVolt(double val_)
		{
			try
			{
				g_SourceVoltMaxVolt = val_;
				if(g_FLoaded == true)
                {
					g_Form.InudSourceVoltMaxVolt_Maximum = decimal.MaxValue;		//Raise max first so the new minimum is accepted
					g_Form.InudSourceVoltMaxVolt_Minimum = 0.001m;
					g_Form.InudSourceVoltMaxVolt_Maximum = 10000m;
					g_Form.InudSourceVoltMaxVolt_DecimalPlaces = 3;
					g_Form.InudSourceVoltMaxVolt_Increment = 0.001m;
					// Assigned last, once the range, decimals and step are in place; the (decimal)
					// cast throws OverflowException for NaN or infinity, which the catch hands to
					// pException. Example: 1000.0 becomes 1000m.
					g_Form.InudSourceVoltMaxVolt_Value = (decimal)g_SourceVoltMaxVolt;
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);	//Throws exception
			}
		}

		/// <summary>
		/// Current limit in mA; the 0.000001 to 5 literals equal the SOURCE_VOLT_MAX_CUR_LIM_MA_*
		/// bounds, and the 0.001 mA step is coarser than the 6 decimals shown.
		/// </summary>
		public static void SetIni_SourceVoltMaxCurLim(double val_)
		{
			try
			{
				g_SourceVoltMaxCurLim_mA = val_;
				if(g_FLoaded == true)
                {
					g_Form.InudSourceVoltMaxCurLim_Maximum = decimal.MaxValue;		//Raise max first so the new minimum is accepted
					g_Form.InudSourceVoltMaxCurLim_Minimum = 0.000001m;
					g_Form.InudSourceVoltMaxCurLim_Maximum = 5m;
					g_Form.InudSourceVoltMaxCurLim_DecimalPlaces = 6;
					g_Form.InudSourceVoltMaxCurLim_Increment = 0.001m;
					g_Form.InudSourceVoltMaxCurLim_Value = (decimal)g_SourceVoltMaxCurLim_mA;
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);	//Throws exception
			}
		}



		/// <summary>
		/// Current ceiling in mA, 0.000001 to 10000, the same bounds LoadINI applies through the
		/// SOURCE_CUR_MAX_CUR_MA_* constants.
		/// </summary>
		public static void SetIni_SourceCurMaxCur(double val_)
		{
			try
			{
				g_SourceCurMaxCur_mA = val_;
				if(g_FLoaded == true)
                {
					g_Form.InudSourceCurMaxCur_Maximum = decimal.MaxValue;		//Raise max first so the new minimum is accepted
					g_Form.InudSourceCurMaxCur_Minimum = 0.000001m;
					g_Form.InudSourceCurMaxCur_Maximum = 10000m;
					g_Form.InudSourceCurMaxCur_DecimalPlaces = 6;
					g_Form.InudSourceCurMaxCur_Increment = 0.001m;
					g_Form.InudSourceCurMaxCur_Value = (decimal)g_SourceCurMaxCur_mA;
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);	//Throws exception
			}
		}


		public static void SetIni_SourceCurMaxVoltLim(double val_)
		{
			try
			{
				// The global is written before the form is touched, so it keeps val_ even if a
				// later form assignment throws.
				g_SourceCurMaxVoltLim = val_;
				if(g_FLoaded == true)
                {
					g_Form.InudSourceCurMaxVoltLim_Maximum = decimal.MaxValue;		//Raise max first so the new minimum is accepted
					g_Form.InudSourceCurMaxVoltLim_Minimum = 0.001m;
					g_Form.InudSourceCurMaxVoltLim_Maximum = 30m;
					g_Form.InudSourceCurMaxVoltLim_DecimalPlaces = 3;
					g_Form.InudSourceCurMaxVoltLim_Increment = 0.001m;
					g_Form.InudSourceCurMaxVoltLim_Value = (decimal)g_SourceCurMaxVoltLim;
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
			// Writes every value, including the window position, as text under the InstSafety
			// section; numbers go through ToString() with the current culture, and bools become
			// True or False.
			try
			{
				WritePrivateProfileString("InstSafety", "SafetyEnable", g_SafetyEnable.ToString(), filename_);

				WritePrivateProfileString("InstSafety", "SourceVoltMaxVolt", g_SourceVoltMaxVolt.ToString(), filename_);
				WritePrivateProfileString("InstSafety", "SourceVoltMaxCurLim", g_SourceVoltMaxCurLim_mA.ToString(), filename_);	

				WritePrivateProfileString("InstSafety", "SourceCurMaxCur", g_SourceCurMaxCur_mA.ToString(), filename_);	
				WritePrivateProfileString("InstSafety", "SourceCurMaxVoltLim", g_SourceCurMaxVoltLim.ToString(), filename_);	

				WritePrivateProfileString("InstSafety", "WindowTop", g_WindowTop.ToString(), filename_);
				WritePrivateProfileString("InstSafety", "WindowLeft", g_WindowLeft.ToString(), filename_);
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);	//Throws exception
			}

		}

		/// <summary>
		/// Reads each key into a 50-character buffer with an empty default, so a missing key gives
		/// a return count of 0; uINI.FormatReturnedString turns the buffer and count into the value
		/// that the uUtility check receives, along with the matching limits and fallback.
		/// </summary>
		public static void LoadINI(string filename_, bool loadWindowPos_)
		{
			StringBuilder Temp = null;
			int RetVal = 0;

			try
			{
				// One buffer is reused for every key: each call overwrites it and RetVal says how
				// many characters are valid; a value longer than 49 characters comes back
				// truncated.
				Temp = new StringBuilder(50);

				//Booleans
				RetVal = Convert.ToInt32(GetPrivateProfileString("InstSafety", "SafetyEnable", "", Temp, 50, filename_));
				g_SafetyEnable= uUtility.CheckBoolean(uINI.FormatReturnedString(Temp, RetVal), "Instrument: Safety Enable", SAFETY_ENABLE_DEFAULT, true, true);

				//Doubles
				RetVal = Convert.ToInt32(GetPrivateProfileString("InstSafety", "SourceVoltMaxVolt", "", Temp, 50, filename_));
				// Example: SourceVoltMaxVolt is checked against 0.001 to 10000 V, with 1000 V as
				// the fallback.
				g_SourceVoltMaxVolt = uUtility.CheckDouble(uINI.FormatReturnedString(Temp, RetVal), "Instrument Safety: Sourcing Voltage Max Voltage", SOURCE_VOLT_MAX_VOLT_MIN, SOURCE_VOLT_MAX_VOLT_MAX, SOURCE_VOLT_MAX_VOLT_DEFAULT, true, true);

				// The file holds the mA number as written, e.g. 5 for 5 mA; neither load nor save
				// converts units.
				RetVal = Convert.ToInt32(GetPrivateProfileString("InstSafety", "SourceVoltMaxCurLim", "", Temp, 50, filename_));
				g_SourceVoltMaxCurLim_mA = uUtility.CheckDouble(uINI.FormatReturnedString(Temp, RetVal), "Instrument Safety: Sourcing Voltage Max Current Limit", SOURCE_VOLT_MAX_CUR_LIM_MA_MIN, SOURCE_VOLT_MAX_CUR_LIM_MA_MAX, SOURCE_VOLT_MAX_CUR_LIM_MA_DEFAULT, true, true);

				RetVal = Convert.ToInt32(GetPrivateProfileString("InstSafety", "SourceCurMaxCur", "", Temp, 50, filename_));
				g_SourceCurMaxCur_mA = uUtility.CheckDouble(uINI.FormatReturnedString(Temp, RetVal), "Instrument Safety: Sourcing Current Max Current", SOURCE_CUR_MAX_CUR_MA_MIN, SOURCE_CUR_MAX_CUR_MA_MAX, SOURCE_CUR_MAX_CUR_MA_DEFAULT, true, true);

				RetVal = Convert.ToInt32(GetPrivateProfileString("InstSafety", "SourceCurMaxVoltLim", "", Temp, 50, filename_));
				g_SourceCurMaxVoltLim = uUtility.CheckDouble(uINI.FormatReturnedString(Temp, RetVal), "Instrument Safety: Sourcing Current Max Voltage Limit", SOURCE_CUR_MAX_VOLT_LIM_MIN, SOURCE_CUR_MAX_VOLT_LIM_MAX, SOURCE_CUR_MAX_VOLT_LIM_DEFAULT, true, true);

				// Skipped when loadWindowPos_ is false, which leaves g_WindowTop and g_WindowLeft
				// as they were.
				if(loadWindowPos_)
                {
					RetVal = Convert.ToInt32(GetPrivateProfileString("InstSafety", "WindowTop", "", Temp, 50, filename_));
					// The upper bound is the primary screen height minus 100, e.g. 0 to 980 on a
					// 1080-pixel screen, with 0 as the fallback; only the primary screen is
					// considered.
					g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(Temp, RetVal), "Instrument Safety: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);

					RetVal = Convert.ToInt32(GetPrivateProfileString("InstSafety", "WindowLeft", "", Temp, 50, filename_));
					// Same rule horizontally: 0 to 1820 on a 1920-pixel-wide primary screen.
					g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(Temp, RetVal), "Instrument Safety: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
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
