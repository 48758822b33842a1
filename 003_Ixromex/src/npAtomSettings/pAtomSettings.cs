/*
 * Holds the serial port and uniform shutter touchup settings in static globals, reads and writes
 * them under the [AtomSettings] INI section, and mirrors them onto the vAtomSettings form. LoadINI
 * fills the globals from the file with range checks. SetIni_vAtomSettings then passes those
 * globals through each setter, which validates them and updates the form's controls. Every setter
 * checks g_FLoaded before it touches g_Form, so it can run before the form exists; however, the
 * port and baud setters change nothing until the form is loaded. Exceptions are passed to
 * pException.ProcessException instead of reaching the caller.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;
using Ixromex.npAtomSetup;
using Ixromex.nvAtomSettings;
using Ixromex.npCalibration;
using Ixromex.nuGraphics;
using Ixromex.nuUtility;
using Ixromex.nuINI;
using Ixromex.npException;

namespace Ixromex.npAtomSettings
{
	static class pAtomSettings
	{
		private const E_SerPortBaud		SERIAL_PORT_BAUD_RATE_DEFAULT        = E_SerPortBaud.baud_115200;
		private const Boolean           UNIFORM_SHUTTER_TOUCHUPS_DEFAULT     = true;
		private const int               UNIFORM_SHUTTER_TOUCHUP_LEVEL_MAX    = 200;
		private const int               UNIFORM_SHUTTER_TOUCHUP_LEVEL_MIN    = -200;
		private const int               UNIFORM_SHUTTER_TOUCHUP_LEVEL_DEFAULT= 40;

		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceCounter(out Int64 lpPerformanceCount);
		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceFrequency(out Int64 lpFrequency);

		[DllImport("kernel32")]
		private static extern int			GetPrivateProfileString( string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath );
		[DllImport("kernel32")]
		private static extern int           WritePrivateProfileString(string section, string key, string val, string filePath);

		/// <summary>
		/// Members are numbered 0 to 6 in this order. That number is both the value saved in the
		/// INI file and the index of the baud combo box item, so the combo's items must be in the
		/// same order.
		/// </summary>
		public enum E_SerPortBaud {baud_4800 = 0, baud_9600, baud_19200, baud_38400, baud_57600, baud_115200, baud_230400 };

		public static		String			g_ComPortName;
		public static		E_SerPortBaud	g_SerPortBaudEnum;
		public static		bool			g_UniformShutterTouchups;
		public static		int				g_UniformShutterTouchupLevel;
		public static		int				g_WindowTop;
		public static		int				g_WindowLeft;

		public static		vAtomSettings	g_Form;
		public static		bool			g_FLoaded;
	
		/// <summary>
		/// Starting values before any INI file is read; LoadINI overwrites all six settings.
		/// </summary>
		static pAtomSettings()
		{
			g_ComPortName				= "";
			g_SerPortBaudEnum			= E_SerPortBaud.baud_4800;
			g_UniformShutterTouchups	= false;
			g_UniformShutterTouchupLevel= 0;
			g_WindowTop					= 0;
			g_WindowLeft				= 0;
			g_FLoaded					= false;
		}

		// FORMS
		public static void Showform(Form owner_)
		{
			// A form that is already loaded is restored and brought forward instead of being
			// opened again. Otherwise a new form is made if none exists or the last one was
			// disposed. g_FLoaded is not changed here.
			if (!g_FLoaded)
			{
				if (g_Form == null)
					g_Form = new vAtomSettings();
				else if (g_Form.IsDisposed)
					g_Form = new vAtomSettings();
				g_Form.Show(owner_);
			}
			else
			{
				g_Form.WindowState = FormWindowState.Normal;
				g_Form.Activate();
			}
		}

		/// <summary>
		/// Re-applies the current globals through the setters, so the form shows them and the
		/// touchup offset is recomputed; window position is not applied.
		/// </summary>
		public static void SetIni_vAtomSettings()
		{
			SetIni_ComPortName(g_ComPortName);
			SetIni_BaudRate(g_SerPortBaudEnum);
			SetIni_UniformShutterTouchups(g_UniformShutterTouchups);
			SetIni_UniformShutterTouchupLevel(g_UniformShutterTouchupLevel);
		}

		public static void SetIni_ComPortName(string newName_)
		{
			try
			{
				if (g_FLoaded)
				{
					// A name that uUtility.IsStringInComPortNameList does not find becomes an
					// empty string. An empty name clears the combo selection (index -1) instead of
					// picking an item.
					if (uUtility.IsStringInComPortNameList(newName_))
						g_ComPortName = newName_;
					else
						g_ComPortName = "";
					
					if (g_FLoaded)
					{
						if ((g_ComPortName == "") || (g_ComPortName == string.Empty))
							g_Form.IcboComPort_SelectedIndex  = -1;
						else
							g_Form.IcboComPort_SelectedIndex  = g_Form.Get_cboComPort_FindStringExact(g_ComPortName);
					}
				}
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		public static void SetIni_BaudRate(E_SerPortBaud newBaudEnum_)
		{
			try
			{
				if (g_FLoaded)
				{
					// Catches an integer cast to the enum outside 0..6; for example,
					// (E_SerPortBaud)9 falls back to baud_4800, which is combo index 0.
					if ((newBaudEnum_ >= E_SerPortBaud.baud_4800) && (newBaudEnum_ <= E_SerPortBaud.baud_230400))
						g_SerPortBaudEnum = newBaudEnum_;
					else
						g_SerPortBaudEnum = E_SerPortBaud.baud_4800;
						
					g_Form.IcboBaudRate_SelectedIndex = (int)g_SerPortBaudEnum;
				}
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		public static void SetIni_UniformShutterTouchups(Boolean newEnable_)
		{
			try
			{
				// Stored even when the form is not loaded, unlike the port and baud settings.
				g_UniformShutterTouchups = newEnable_;
				if (g_FLoaded)
					g_Form.IchkUniformShutterTouchups_Checked = g_UniformShutterTouchups;
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		public static void SetIni_UniformShutterTouchupLevel(int newLevel_)
		{
			try
			{
				// No range check is done here; LoadINI limits the value to -200..200 only when it
				// comes from the file.
				g_UniformShutterTouchupLevel = newLevel_;
				if (g_FLoaded)
				{
					g_Form.ItrbUniformShutterTouchupLevel_Value = g_UniformShutterTouchupLevel;
					// For a level of 40 the label reads "Uniform Shutter Touchup Level: 40%".
					g_Form.IlblUniformShutterTouchupLevel_Text  = "Uniform Shutter Touchup Level: " + g_UniformShutterTouchupLevel.ToString() + "%";
				}

				// Runs on every call, whether or not the form is loaded, so the touchup offset
				// follows the level.
				pAtomSetup.CalcTouchupOffset();
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		// INI
		public static void SaveINI(string filename_)
		{
			try
			{
				WritePrivateProfileString("AtomSettings", "ComPortName",				g_ComPortName,											filename_);
				// The baud is saved as its enum index, for example 5 for baud_115200, not as a bit
				// rate; LoadINI reads it back as an index.
				WritePrivateProfileString("AtomSettings", "BaudRate",					Convert.ToInt32(g_SerPortBaudEnum).ToString(),			filename_);
				WritePrivateProfileString("AtomSettings", "UniformShutterTouchups",		g_UniformShutterTouchups.ToString(),					filename_);
				WritePrivateProfileString("AtomSettings", "UniformShutterTouchupLevel", g_UniformShutterTouchupLevel.ToString(),				filename_);
				WritePrivateProfileString("AtomSettings", "WindowTop",					g_WindowTop.ToString(),									filename_);
				WritePrivateProfileString("AtomSettings", "WindowLeft",					g_WindowLeft.ToString(),								filename_);
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}

	
		}

		public static void LoadINI(string filename_)
		{
			StringBuilder temp = null;
			int tempActual = 0;

			try
			{
				// One 50-character buffer is reused for every key. GetPrivateProfileString returns
				// the number of characters it copied, and that count is passed with the buffer to
				// uINI.FormatReturnedString. A missing key yields the empty default.
				temp = new StringBuilder(50);

				tempActual					 = Convert.ToInt32(GetPrivateProfileString("AtomSettings", "ComPortName",				"",	temp, 50, filename_));
				g_ComPortName				 = uUtility.CheckString(temp.ToString(), "Atom Parameters: Com Port",uUtility.E_StringType.letNumUnderDashSpace, 0, 255, "COM1", true);

				tempActual					 = Convert.ToInt32(GetPrivateProfileString("AtomSettings", "BaudRate",					"",	temp, 50, filename_));
				// The bounds 0 and 6 cover the seven enum members; the 5 given corresponds to
				// baud_115200.
				g_SerPortBaudEnum			 = (E_SerPortBaud)uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, tempActual), "Camera Communication: Com Port Baud Rate", 0, 6, 5, true, true);

				tempActual					 = Convert.ToInt32(GetPrivateProfileString("AtomSettings", "UniformShutterTouchups",	"",	temp, 50, filename_));
				g_UniformShutterTouchups	 = uUtility.CheckBoolean(uINI.FormatReturnedString(temp, tempActual), "Touchup Calibration: Enable Uniform Shutter Touchups", true, true, true);

				tempActual					 = Convert.ToInt32(GetPrivateProfileString("AtomSettings", "UniformShutterTouchupLevel","",	temp, 50, filename_));
				g_UniformShutterTouchupLevel = uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, tempActual), "Touchup Calibration: Uniform Shutter Touchup Level", UNIFORM_SHUTTER_TOUCHUP_LEVEL_MIN, UNIFORM_SHUTTER_TOUCHUP_LEVEL_MAX, UNIFORM_SHUTTER_TOUCHUP_LEVEL_DEFAULT, true, true);

				tempActual					 = Convert.ToInt32(GetPrivateProfileString("AtomSettings", "WindowTop",					"",	temp, 50, filename_));
				// Top must lie between 0 and the primary screen's height less 100, for example 0
				// to 980 on a screen 1080 pixels high; Left uses the width in the same way.
				g_WindowTop					 = uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, tempActual), "Camera Communication Settings: Top", 0, (Screen.PrimaryScreen.Bounds.Height - 100), 0, false, true);
				tempActual					 = Convert.ToInt32(GetPrivateProfileString("AtomSettings", "WindowLeft",					"",	temp, 50, filename_));
				g_WindowLeft				 = uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, tempActual), "Camera Communication Settings: Left", 0, (Screen.PrimaryScreen.Bounds.Width - 100), 0, false, true);
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}
	}


}
