/*
 * Keeps the instrument settings as static fields, reads them from an INI file and writes them
 * back, and mirrors them into one settings window. LoadINI fills the g_ fields through the
 * kernel32 profile calls, checking each value against a range or a boolean and falling back to a
 * default. SetIni_vInstSettings then pushes every field through its setter. Each setter stores the
 * value, most also flag that the instrument needs setup again, and the setter copies the value
 * into the form controls only while g_FLoaded is true. SaveINI writes the current fields back out,
 * and Showform creates or reuses the single g_Form instance.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;

namespace Ixromex.npInstSettings
{
	//========================================================================================
	// Static Class: pInstSettings
	//================================= 
	// Description:
	// This program stores the various user entered instrument settings, such as the
	// output terminals, breakdown protection, output off mode and measurement options.
	//====================================
	// Public Functions:
	// Showform
	// SetIni_vInstSettings
	//========================================================================================
	internal static class pInstSettings
	{
		#region Program Defines for the Defaults

		//---Default Values---
		private const E_Terminals TERMINALS_DEFAULT = E_Terminals.front;
		/// <summary>
		/// Fallback values that LoadINI passes to the boolean and range checks when a key is
		/// missing or fails the check.
		/// </summary>
		private const bool KEY_PRESS_SOUND_DEFAULT = true;
		private const bool EVENT_ERROR_SOUND_DEFAULT = true;
		private const E_BreakProt BREAKDOWN_PROTECTION_DEFAULT = E_BreakProt.auto;
		private const E_OutputOffMode OUTPUT_OFF_MODE_DEFAULT = E_OutputOffMode.normal;
		private const bool HIGH_CAPACITANCE_DEFAULT = false;
		private const int RANGE_FACTOR_MAX = 1000;
		private const int RANGE_FACTOR_MIN = 1;
		private const int RANGE_FACTOR_DEFAULT = 10;
		/// <summary>
		/// These bounds are used twice: as min, max and default in LoadINI, and as the spin-box
		/// limits in SetIni_DisplayDigits, so the file check and the UI allow the same 3..6 range.
		/// </summary>
		private const int DISPLAY_DIGITS_MAX = 6;
		private const int DISPLAY_DIGITS_MIN = 3;
		private const int DISPLAY_DIGITS_DEFAULT = 5;
		/// <summary>
		/// NPLC bounds, shared in the same way by LoadINI's CheckDouble call and the limits
		/// SetIni_NPLC puts on the spin box.
		/// </summary>
		private const double NPLC_MAX = 10.0;
		private const double NPLC_MIN = 0.01;
		private const double NPLC_DEFAULT = 0.1;
		private const bool AUTO_ZERO_DEFAULT = false;
		private const bool RESET_DEFAULTS_DEFAULT = true;
		private const bool TURN_OUTPUT_OFF_DEFAULT = false;
		private const bool INTERLOCK_ENABLE_DEFAULT = false;
		private const bool INTERLOCK_CHECK_DEFAULT = false;

		#endregion

		#region Typedefs

		/// <summary>
		/// The INI file stores this enum as its integer (front = 0, rear = 1), so reordering
		/// members changes what existing files mean.
		/// </summary>
		public enum E_Terminals
		{
			front, // Selects the front panel output terminals
			rear   // Selects the rear panel output terminals
		}

		/// <summary>
		/// The integer value is both the stored INI value (highImp = 0 .. guard = 3) and the combo
		/// box SelectedIndex in SetIni_OutputOffMode, so member order must match the combo list
		/// order.
		/// </summary>
		public enum E_OutputOffMode
		{
			highImp, // High impedance output resistance
			normal,  // 100 Ohms output resistance
			zero,    // Zero output
			guard    // Ouput is driven to guard potential
		}

		/// <summary>
		/// Stored as auto = 0, off = 1, on = 2; LoadINI accepts 0..2 and uses auto when the value
		/// is out of range.
		/// </summary>
		public enum E_BreakProt
		{
			auto,    // The Breakdown Protection is enabled when the current sourced by the electrometer exceeds 1mA
			off,     // Disable the breakdown protection
			on       // Breakdown protection is enabled when the current sourced by the electrometer exceeds 10μA
		}

		#endregion

		#region Events

		//Global Strings/Variables
		public static pInstSettings.E_Terminals g_Terminals = TERMINALS_DEFAULT;
		/// <summary>
		/// Apart from g_Terminals, these start at false or 0 rather than at the defaults;
		/// g_DisplayDigits and g_NPLC start below their minimums until LoadINI or a setter assigns
		/// them.
		/// </summary>
		public static bool g_KeyPressSound = false;
		public static bool g_EventErrorSound = false;
		public static pInstSettings.E_BreakProt g_BreakdownProtection = pInstSettings.E_BreakProt.auto;
		public static pInstSettings.E_OutputOffMode g_OutputOffMode = pInstSettings.E_OutputOffMode.normal;
		public static bool g_HighCapacitance = false;
		public static int g_DisplayDigits = 0;
		public static double g_NPLC = 0;
		public static bool g_AutoZero = false;
		public static bool g_ResetDefaults = false;
		public static bool g_TurnOutputOff = false;
		public static bool g_InterlockCheck = false;
		/// <summary>
		/// Window position, saved under the separate "InstSettings" section and read back only when
		/// LoadINI is asked to.
		/// </summary>
		public static int g_WindowTop = 0;
		public static int g_WindowLeft = 0;

		/// <summary>
		/// The single settings window instance; every setter touches it only while g_FLoaded is
		/// true, so g_Form must be non-null and undisposed whenever that flag is set.
		/// </summary>
		public static nvInstSettings.vInstSettings g_Form = null;
		public static bool g_FLoaded = false;


		//========================================================================================
		// Public Function: Showform
		//================================= 
		// Description:
		// Checks to see if the form is already loaded, then brings up the instrument 
		// settings window.
		//
		// Parameters:
		// owner_	-- Form object, specifying the parent
		//
		//========================================================================================
		public static void Showform(Form owner_)
		{
			// When the form is not flagged as loaded, a new instance is created if there is none
			// or the old one was disposed; a WinForms form shown modelessly is disposed when
			// closed, so a closed window is replaced rather than reshown.
			if (!g_FLoaded)
			{
				if (g_Form == null)
				{
					g_Form = new nvInstSettings.vInstSettings();
				}
				if (g_Form.IsDisposed)
				{
					g_Form = new nvInstSettings.vInstSettings();
				}
				// Show with an owner keeps the window modeless but tied to the parent form.
				g_Form.Show(owner_);
			}
			else
			{
				// Already loaded: restore it from minimized or maximized and bring it to the front
				// instead of opening a second copy.
				g_Form.WindowState = FormWindowState.Normal;
				g_Form.Activate();
			}
		}


		//This function puts all of the values read from the ini file into the textboxes
		public static void SetIni_vInstSettings()
		{

			// Re-applies every stored value through its setter so the form controls match the
			// fields; this also marks setup required, because ten of the twelve setters do.
			SetIni_Terminals(g_Terminals);
			SetIni_KeyPressSound(g_KeyPressSound);
			SetIni_EventErrorSound(g_EventErrorSound);
			SetIni_BreakdownProtection(g_BreakdownProtection);
			SetIni_OutputOffMode(g_OutputOffMode);
			SetIni_HighCapacitance(g_HighCapacitance);
			SetIni_DisplayDigits(g_DisplayDigits);
			SetIni_NPLC(g_NPLC);
			SetIni_AutoZero(g_AutoZero);
			SetIni_ResetDefaults(g_ResetDefaults);
			SetIni_TurnOutputOff(g_TurnOutputOff);
			SetIni_InterlockCheck(g_InterlockCheck);

		}

		public static void SetIni_Terminals(pInstSettings.E_Terminals newTerminals_)
		{
			try
			{
				// The field is updated before the form, so the stored value changes even if the
				// form update throws.
				g_Terminals = newTerminals_;
				// Flags the instrument as needing setup again, even when the new value equals the
				// old one.
				npInstUi.pInstUi.Set_SetupRequired(true);

				if (g_FLoaded)
				{
					// One enum value drives two radio buttons; exactly one ends up checked for a
					// valid value.
					g_Form.IradFront_Checked = g_Terminals == E_Terminals.front;
					g_Form.IradRear_Checked = g_Terminals == E_Terminals.rear;
				}
			}
			catch (Exception ex)
			{
				// Errors are handed to the common handler instead of propagating, so a caller such
				// as SetIni_vInstSettings carries on with the remaining settings.
				npException.pException.ProcessException(ex, true);
			}
		}

		//Enables key press sound
		public static void SetIni_KeyPressSound(bool newEnable_)
		{
			try
			{
				g_KeyPressSound = newEnable_;
				npInstUi.pInstUi.Set_SetupRequired(true);
				if (g_FLoaded)
				{
					g_Form.IchkKeyPressSound_Checked = g_KeyPressSound;
				}
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		//Enables error/event sound
		public static void SetIni_EventErrorSound(bool newEnable_)
		{
			try
			{
				g_EventErrorSound = newEnable_;
				npInstUi.pInstUi.Set_SetupRequired(true);
				if (g_FLoaded)
				{
					g_Form.IchkEventErrorSound_Checked = g_EventErrorSound;
				}
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		//New value of breakdown protection
		public static void SetIni_BreakdownProtection(pInstSettings.E_BreakProt newVal_)
		{
			try
			{
				g_BreakdownProtection = newVal_;
				npInstUi.pInstUi.Set_SetupRequired(true);
				if (g_FLoaded)
				{
					// Three radio buttons from one value; for E_BreakProt.off only the Off button
					// is checked.
					g_Form.IradBreakProtAuto_Checked = g_BreakdownProtection == E_BreakProt.auto;
					g_Form.IradBreakProtOff_Checked = g_BreakdownProtection == E_BreakProt.off;
					g_Form.IradBreakProtOn_Checked = g_BreakdownProtection == E_BreakProt.on;
				}
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		//New value for output off mode
		public static void SetIni_OutputOffMode(pInstSettings.E_OutputOffMode mode_)
		{
			try
			{
				g_OutputOffMode = mode_;
				npInstUi.pInstUi.Set_SetupRequired(true);
				if (g_FLoaded)
				{
					// Casts the enum straight to a combo index, e.g. E_OutputOffMode.zero selects
					// item 2.
					g_Form.IcboOutputOffMode_SelectedIndex = (int)g_OutputOffMode;
				}
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		//New value for high capacitance mode
		public static void SetIni_HighCapacitance(bool newHiCap_)
		{
			try
			{
				g_HighCapacitance = newHiCap_;
				npInstUi.pInstUi.Set_SetupRequired(true);
				if (g_FLoaded)
				{
					g_Form.IchkHighCapacitance_Checked = g_HighCapacitance;
				}
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		//New value for number of measurement digits
		public static void SetIni_DisplayDigits(int digits_)
		{
			try
			{
				g_DisplayDigits = digits_;
				npInstUi.pInstUi.Set_SetupRequired(true);
				if (g_FLoaded)
				{
					// The maximum is first widened to decimal.MaxValue so the new minimum can be
					// set without conflicting with whatever limits the control held; then the real
					// maximum and finally the value are set.
					g_Form.InudDisplayDigits_Maximum = decimal.MaxValue;
					g_Form.InudDisplayDigits_Minimum = DISPLAY_DIGITS_MIN;
					g_Form.InudDisplayDigits_Maximum = DISPLAY_DIGITS_MAX;
					g_Form.InudDisplayDigits_Value = g_DisplayDigits;
				}
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		//New value for Number of Power Line Cycles
		public static void SetIni_NPLC(double val_)
		{
			try
			{
				g_NPLC = val_;
				npInstUi.pInstUi.Set_SetupRequired(true);
				if (g_FLoaded)
				{

					// Same widen-then-narrow order as for display digits, giving a range of
					// 0.01..10.
					g_Form.InudNPLC_Maximum = decimal.MaxValue;
					g_Form.InudNPLC_Minimum = (decimal)NPLC_MIN;
					g_Form.InudNPLC_Maximum = (decimal)NPLC_MAX;
					// Two decimal places and a 0.01 step match NPLC_MIN, so the smallest allowed
					// value shows as 0.01 and each click moves by that amount.
					g_Form.InudNPLC_DecimalPlaces = 2;
					g_Form.InudNPLC_Increment = (decimal)0.01;
					// The double is converted to decimal for the control; 0.1 becomes 0.1m.
					g_Form.InudNPLC_Value = (decimal)g_NPLC;
				}
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		//New value whether the instrument performs auto-zero calibration
		public static void SetIni_AutoZero(bool newAutoZero_)
		{
			try
			{
				g_AutoZero = newAutoZero_;
				npInstUi.pInstUi.Set_SetupRequired(true);
				if (g_FLoaded)
				{
					g_Form.IchkAutoZero_Checked = g_AutoZero;
				}
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		//New value of resetting defaults
		public static void SetIni_ResetDefaults(bool newReset_)
		{
			try
			{
				g_ResetDefaults = newReset_;
				npInstUi.pInstUi.Set_SetupRequired(true);
				if (g_FLoaded)
				{
					g_Form.IchkResetDefaults_Checked = g_ResetDefaults;
				}
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		//New value of using the Turn Output Off function
		public static void SetIni_TurnOutputOff(bool newVal_)
		{
			try
			{
				g_TurnOutputOff = newVal_;
				// This setter and SetIni_InterlockCheck do not call Set_SetupRequired, so changing
				// either leaves the setup flag as it was.
				if (g_FLoaded)
				{
					g_Form.IchkTurnOutputOff_Checked = g_TurnOutputOff;
				}
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		public static void SetIni_InterlockCheck(bool newVal_)
		{
			try
			{
				g_InterlockCheck = newVal_;
				if (g_FLoaded)
				{
					g_Form.IchkInterlockCheck_Checked = g_InterlockCheck;
				}
			}
			catch(Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		//WriteINI
		//This function writes the INI file for this software. All variables should be
		//up to date when this function is called.
		//Added Window positions 24/10/2016
		public static void SaveINI(string filename_)
		{
			try
			{
				// Enums are written as their integers and booleans as "True"/"False" from
				// bool.ToString, which are the forms LoadINI reads back.
				WritePrivateProfileString("Inst", "Terminals", ((int)g_Terminals).ToString(), filename_);
				WritePrivateProfileString("Inst", "KeyPressSound", g_KeyPressSound.ToString(), filename_);
				WritePrivateProfileString("Inst", "EventErrorSound", g_EventErrorSound.ToString(), filename_);
				WritePrivateProfileString("Inst", "BreakdownProtection", ((int)g_BreakdownProtection).ToString(), filename_);
				WritePrivateProfileString("Inst", "OutputOff", ((int)g_OutputOffMode).ToString(), filename_);
				WritePrivateProfileString("Inst", "HighCapacitance", g_HighCapacitance.ToString(), filename_);
				WritePrivateProfileString("Inst", "DisplayDigits", g_DisplayDigits.ToString(), filename_);
				WritePrivateProfileString("Inst", "NPLC", g_NPLC.ToString(), filename_);
				WritePrivateProfileString("Inst", "AutoZero", g_AutoZero.ToString(), filename_);
				WritePrivateProfileString("Inst", "ResetDefaults", g_ResetDefaults.ToString(), filename_);
				WritePrivateProfileString("Inst", "TurnOutputOff", g_TurnOutputOff.ToString(), filename_);
				WritePrivateProfileString("Inst", "InterlockCheck", g_InterlockCheck.ToString(), filename_);
				// Window position goes under its own section, separate from the "Inst" settings.
				WritePrivateProfileString("InstSettings", "WindowTop", g_WindowTop.ToString(), filename_);
				WritePrivateProfileString("InstSettings", "WindowLeft", g_WindowLeft.ToString(), filename_);

			}
			catch (Exception ex)
			{
				// An exception stops the remaining writes, so the file can hold a mix of new and
				// old values.
				npException.pException.ProcessException(ex, true);
			}
		}

		//ReadINI
		//This function reads the INI file and re-establishes all the variables
		public static void LoadINI(string filename_, bool loadWindowPos_)
		{
			// One 50-character buffer is reused for every key; GetPrivateProfileString returns how
			// many characters it copied, and FormatReturnedString is given that count so it can
			// take just the text for this key.
			StringBuilder resultBuilder = null;
			int nChars = 0;

			try
			{
				resultBuilder = new StringBuilder(50);

				//Load Terminals
				nChars = Convert.ToInt32(GetPrivateProfileString("Inst", "Terminals", "", resultBuilder, 50, filename_));
				// Missing keys use the empty default "", so the check gets an empty string and
				// falls back, here to front; valid values are 0..1.
				g_Terminals = (E_Terminals)nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(resultBuilder, nChars), "Instrument: Output Terminals", Convert.ToInt32(E_Terminals.front), Convert.ToInt32(E_Terminals.rear), Convert.ToInt32(E_Terminals.front), true, true);

				//Load KeyPressSound
				nChars = Convert.ToInt32(GetPrivateProfileString("Inst", "KeyPressSound", "", resultBuilder, 50, filename_));
				// A missing or unrecognised entry gives KEY_PRESS_SOUND_DEFAULT (true).
				g_KeyPressSound = nuUtility.uUtility.CheckBoolean(nuINI.uINI.FormatReturnedString(resultBuilder, nChars), "Instrument: Key Press Sound", KEY_PRESS_SOUND_DEFAULT, true, true);

				//Load EventErrorSound
				nChars = Convert.ToInt32(GetPrivateProfileString("Inst", "EventErrorSound", "", resultBuilder, 50, filename_));
				g_EventErrorSound = nuUtility.uUtility.CheckBoolean(nuINI.uINI.FormatReturnedString(resultBuilder, nChars), "Instrument: Event/Error Sound", EVENT_ERROR_SOUND_DEFAULT, true, true);
				
				//Load BreakdownProtection
				nChars = Convert.ToInt32(GetPrivateProfileString("Inst", "BreakdownProtection", "", resultBuilder, 50, filename_));
				// Accepts 0..2 (auto..on), defaulting to auto.
				g_BreakdownProtection = (E_BreakProt)nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(resultBuilder, nChars), "Instrument: Breakdown Protection", Convert.ToInt32(E_BreakProt.auto), Convert.ToInt32(E_BreakProt.on), Convert.ToInt32(E_BreakProt.auto), true, true);

				//Load OutputOff
				nChars = Convert.ToInt32(GetPrivateProfileString("Inst", "OutputOff", "", resultBuilder, 50, filename_));
				// Accepts 0..3 (highImp..guard) and defaults to normal (1), matching
				// OUTPUT_OFF_MODE_DEFAULT.
				g_OutputOffMode = (E_OutputOffMode)nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(resultBuilder, nChars), "Insrument: Output Off State", Convert.ToInt32(E_OutputOffMode.highImp), Convert.ToInt32(E_OutputOffMode.guard), Convert.ToInt32(E_OutputOffMode.normal), true, true);

				//Load HighCapacitance
				nChars = Convert.ToInt32(GetPrivateProfileString("Inst", "HighCapacitance", "", resultBuilder, 50, filename_));
				g_HighCapacitance = nuUtility.uUtility.CheckBoolean(nuINI.uINI.FormatReturnedString(resultBuilder, nChars), "Instrument: High Capacitance", HIGH_CAPACITANCE_DEFAULT, true, true);

				//Load DisplayDigits
				nChars = Convert.ToInt32(GetPrivateProfileString("Inst", "DisplayDigits", "", resultBuilder, 50, filename_));
				// Accepts 3..6, defaulting to 5.
				g_DisplayDigits = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(resultBuilder, nChars), "Instrument: Display Digits", DISPLAY_DIGITS_MIN, DISPLAY_DIGITS_MAX, DISPLAY_DIGITS_DEFAULT, true, true);

				//Load NPLC
				nChars = Convert.ToInt32(GetPrivateProfileString("Inst", "NPLC", "", resultBuilder, 50, filename_));
				// Accepts 0.01..10.0, defaulting to 0.1.
				g_NPLC = nuUtility.uUtility.CheckDouble(nuINI.uINI.FormatReturnedString(resultBuilder, nChars), "Instrument: Number Power Line Cycles", NPLC_MIN, NPLC_MAX, NPLC_DEFAULT, true, true);

				//Load AutoZero
				nChars = Convert.ToInt32(GetPrivateProfileString("Inst", "AutoZero", "", resultBuilder, 50, filename_));
				g_AutoZero = nuUtility.uUtility.CheckBoolean(nuINI.uINI.FormatReturnedString(resultBuilder, nChars), "Instrument: Auto Zero", AUTO_ZERO_DEFAULT, true, true);

				//Load ResetDefaults
				nChars = Convert.ToInt32(GetPrivateProfileString("Inst", "ResetDefaults", "", resultBuilder, 50, filename_));
				// Defaults to true, unlike the other boolean options.
				g_ResetDefaults = nuUtility.uUtility.CheckBoolean(nuINI.uINI.FormatReturnedString(resultBuilder, nChars), "Instrument: Reset Defaults", RESET_DEFAULTS_DEFAULT, true, true);

				//Load TurnOutputOff
				nChars = Convert.ToInt32(GetPrivateProfileString("Inst", "TurnOutputOff", "", resultBuilder, 50, filename_));
				g_TurnOutputOff = nuUtility.uUtility.CheckBoolean(nuINI.uINI.FormatReturnedString(resultBuilder, nChars), "Instrument: Turn Output Off at 0V", TURN_OUTPUT_OFF_DEFAULT, true, true);

				//Load InterlockCheck
				nChars = Convert.ToInt32(GetPrivateProfileString("Inst", "InterlockCheck", "", resultBuilder, 50, filename_));
				g_InterlockCheck = nuUtility.uUtility.CheckBoolean(nuINI.uINI.FormatReturnedString(resultBuilder, nChars), "Instrument: Interlock Check", INTERLOCK_CHECK_DEFAULT, true, true);

				// Position bounds come from the primary screen; on a 1920x1080 screen Top may be
				// 0..980 and Left 0..1820, keeping at least 100 pixels of the window on screen,
				// with 0 as the fallback.
				if (loadWindowPos_)
				{
					//Window Position; Top
					nChars = Convert.ToInt32(GetPrivateProfileString("InstSettings", "WindowTop", "", resultBuilder, 50, filename_));
					g_WindowTop = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(resultBuilder, nChars), "Instrument Control: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);

					//Window Position; Left
					nChars = Convert.ToInt32(GetPrivateProfileString("InstSettings", "WindowLeft", "", resultBuilder, 50, filename_));
					g_WindowLeft = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(resultBuilder, nChars), "Instrument Control: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
				}
			}
			catch (Exception ex)
			{
				// Any exception ends loading at that key: fields already read keep their new
				// values and the rest keep their previous ones.
				npException.pException.ProcessException(ex, true);
			}
		}

		#endregion

		#region DLL Imports

		//Functions used to read and write the .ini file
		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
		/// <summary>
		/// Kernel32 INI routines: GetPrivateProfileString copies at most Size characters, including
		/// the terminating null, into RetVal and returns the number of characters copied.
		/// </summary>
		[DllImport("kernel32")]
		private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

		#endregion
	}
}
