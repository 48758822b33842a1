/*
 * Keeps the Calibration Station window's top and left positions in static fields and stores them
 * in the "CalStation" section of an INI file through the kernel32 profile-string calls. LoadINI
 * reads each key and range-checks it against the primary screen before storing it in the fields.
 * SaveINI writes whatever the fields hold at that moment. Showform keeps one shared form instance
 * and, depending on g_FLoaded, either shows a new or reused form or restores and focuses the
 * existing one.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Ixromex.nvCalStation;
using Ixromex.npException;
using Ixromex.nuINI;
using Ixromex.nuUtility;
using Ixromex.npSplash;
using Ixromex;
using System.Runtime.InteropServices;

// This class manages the persistance of the Calibration Station Form's Ui settings.

namespace Ixromex.npCalStation
{
	static class pCalStation
	{
		public static int g_WindowTop = 0;
		public static int g_WindowLeft = 0;
		/// <summary>
		/// Single shared form instance, created lazily by Showform and replaced whenever it has
		/// been disposed.
		/// </summary>
		public static Ixromex.nvCalStation.vCalStation g_Form = null;
		/// <summary>
		/// When true, Showform dereferences g_Form without a null check, so a form must already be
		/// assigned by then.
		/// </summary>
		public static bool g_FLoaded = false;

		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);
		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceFrequency(out long lpFrequency);
		
		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
		[DllImport("kernel32")]
		private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

		// Open the Ui
		public static void Showform(Form owner_)
		{
			if (!g_FLoaded)
			{
				if (g_Form == null)
				{
					g_Form = new vCalStation();
				}
				// A modeless form that has been closed is disposed and cannot be shown again, so a
				// fresh instance takes its place.
				if (g_Form.IsDisposed)
				{
					g_Form = new vCalStation();
				}
				g_Form.Show(owner_);
			}
			else
			{
				// Restoring first brings back a minimized window, which Activate alone would leave
				// minimized.
				g_Form.WindowState = FormWindowState.Normal;
				g_Form.Activate();
			}
		}

		// Attempt to set the form to the INI settings
		public static void SetIni_vCalStation()
		{
		}

		public static void SaveINI(string filename_)
		{
			try
			{
				// Write the ini file values
				WritePrivateProfileString("CalStation", "WindowTop", pCalStation.g_WindowTop.ToString(), filename_);
				// Both positions are stored as decimal text and read back as numbers by LoadINI.
				WritePrivateProfileString("CalStation", "WindowLeft", pCalStation.g_WindowLeft.ToString(), filename_);
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}
		
		public static void LoadINI(string filename_)
		{
			StringBuilder stringBuilder = null;
			int x = 0;
			
			try
			{
				// Set up the member string builder variable
				stringBuilder = new StringBuilder(50);
				
				// Read and validate the returned ini value
				x = Convert.ToInt32(GetPrivateProfileString("CalStation", "WindowTop", "", stringBuilder, 50, filename_));
				// The upper bound follows the primary screen: a 1080-pixel-high screen gives 0 to
				// 980.
				pCalStation.g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(stringBuilder, x), "Calibration Station: Top", 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);
				
				// Read and validate the returned ini value
				x = Convert.ToInt32(GetPrivateProfileString("CalStation", "WindowLeft", "", stringBuilder, 50, filename_));
				// On a 1920-pixel-wide screen the allowed range is 0 to 1820.
				pCalStation.g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(stringBuilder, x), "Calibration Station: Left", 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true); 
			}
			catch (Exception exc)
			{
				// A failure after the first read leaves g_WindowTop updated and g_WindowLeft
				// unchanged.
				pException.ProcessException(exc, true);
			}
		}
	}
}
