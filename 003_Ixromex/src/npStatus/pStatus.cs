/*
 * Holds the Status window's top and left positions in static fields and saves them to, or loads
 * them from, the "Status" section of an INI file. LoadINI range-checks each value against the
 * primary screen size before storing it. Showform shows one shared vStatus instance and creates a
 * new one when none exists or the old one has been disposed. If g_FLoaded is set, it instead
 * restores and activates that instance.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Ixromex.nvStatus;
using Ixromex.npException;
using Ixromex.nuINI;
using Ixromex.nuUtility;
using Ixromex.npSplash;
using Ixromex;
using Ixromex.npCalStation;
using System.Runtime.InteropServices;

namespace Ixromex.npStatus
{
	static class pStatus
	{
		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
		[DllImport("kernel32")]
		private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

		public static int g_WindowTop = 0;
		public static int g_WindowLeft = 0;
		public static Ixromex.nvStatus.vStatus g_Form = null;
		/// <summary>
		/// Chooses Showform's branch; when true, g_Form is used without a null or disposed check.
		/// </summary>
		public static bool g_FLoaded = false;

		// Attempt to set the form to the INI settings
		public static void SetIni_vStatus()
		{
		}

		public static void SaveINI(string filename_)
		{
			try
			{
				// Write the ini file values
				WritePrivateProfileString("Status", "WindowTop", pStatus.g_WindowTop.ToString(), filename_);
				// Keys that are not yet present in the file are added under the "Status" section.
				WritePrivateProfileString("Status", "WindowLeft", pStatus.g_WindowLeft.ToString(), filename_);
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
				x = Convert.ToInt32(GetPrivateProfileString("Status", "WindowTop", "", stringBuilder, 50, filename_));
				// Allowed range is 0 to screen height minus 100, for example 0 to 668 on a
				// 768-pixel-high screen.
				pStatus.g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(stringBuilder, x), "Status: Top", 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);

				// Read and validate the returned ini value
				x = Convert.ToInt32(GetPrivateProfileString("Status", "WindowLeft", "", stringBuilder, 50, filename_));
				// Same check against the screen width, for example 0 to 1180 on a 1280-pixel-wide
				// screen.
				pStatus.g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(stringBuilder, x), "Status: Left", 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true); 
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		public static void Showform(Form owner_)
		{
			if (!g_FLoaded)
			{
				if (g_Form == null)
				{
					g_Form = new vStatus();
				}
				if (g_Form.IsDisposed)
				{
					// A closed form is disposed and cannot be reopened, so it is replaced.
					g_Form = new vStatus();
				}
				g_Form.Show(owner_);
			}
			else
			{
				g_Form.WindowState = FormWindowState.Normal;
				g_Form.Activate();
			}
		}
	}
}
