/*
 * Holds a password string and this window's position as static globals, and keeps one vPassChange
 * form. LoadINI reads the "Password" section of an INI file and checks the password as a
 * letters-and-digits string of 0 to 8 characters. SaveINI writes the stored string back as it is.
 * Showform reuses the open form or creates a new one.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Ixromex.npException;
using Ixromex.nuINI;
using Ixromex.nuUtility;
using Ixromex.nvPassChange;

namespace Ixromex.npPassChange
{
    static class pPassChange
    {
		/* Constants */
		private const int PASSWORD_LENGTH_MIN = 0;
		/// <summary>
		/// The length bounds and empty default are passed to uUtility.CheckString when loading; an
		/// empty password is within the range.
		/// </summary>
		private const int PASSWORD_LENGTH_MAX = 8;
		private const string PASSWORD_DEFAULT = "";

		/* Public variables */
		public static string g_Password = "";

		/// <summary>
		/// These are saved and loaded with the password; on load each is checked against the
		/// primary screen size.
		/// </summary>
		public static int g_WindowTop = 0;
		public static int g_WindowLeft = 0;

		/* Form variables */
		public static vPassChange g_Form;
		public static bool g_FLoaded = false;

		/* Windows API Functions */
		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString(string Section, string Key, string Default,
			System.Text.StringBuilder RetVal, int Size, string FilePath);
		[DllImport("kernel32")]
		private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);


		/**************************************************************/
		/* This function shows the form with the OWNER passed */
		/**************************************************************/
		public static void Showform(Form owner_)
        {
			try
			{
				if (!g_FLoaded)
				{
					if (g_Form == null)
					{
						g_Form = new vPassChange();
					}
					if (g_Form.IsDisposed)
						g_Form = new vPassChange();

					g_Form.Show(owner_);
				}
				else
				{
					g_Form.WindowState = FormWindowState.Normal;
					g_Form.Activate();
				}
			}
			catch(Exception ex)
			{
				pException.ProcessException(ex, true);
			}
        }

		/*****************/
		/*** INI file ***/
		/***************/
		public static void SaveINI(string filename_)
		{
			try
			{
				// The password string is written as it is held, under the same section and key
				// that LoadINI reads.
				WritePrivateProfileString("Password", "Password", g_Password, filename_);
				WritePrivateProfileString("Password", "WindowTop", g_WindowTop.ToString(), filename_);
				WritePrivateProfileString("Password", "WindowLeft", g_WindowLeft.ToString(), filename_);
			}
			catch(Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
		public static void LoadINI(string filename_)
		{
			System.Text.StringBuilder tempString = null;
			int nameLength = 0;

			try
			{
				tempString = new System.Text.StringBuilder(50);

				nameLength = Convert.ToInt32(GetPrivateProfileString("Password", "Password", "", tempString, 50, filename_));
				// Unlike the other keys, the password passes the buffer's full text straight to
				// CheckString rather than going through uINI.FormatReturnedString.
				g_Password = uUtility.CheckString(tempString.ToString(), "Password", uUtility.E_StringType.letNum, 
					PASSWORD_LENGTH_MIN, PASSWORD_LENGTH_MAX, PASSWORD_DEFAULT, true);

				/* Window position */
				nameLength = Convert.ToInt32(GetPrivateProfileString("Password", "WindowTop", "", tempString, 50, filename_));
				// The top edge is checked to lie between 0 and the primary screen height minus
				// 100, with 0 as the fallback.
				g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(tempString, nameLength),
					"Password: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);
				nameLength = Convert.ToInt32(GetPrivateProfileString("Password", "WindowLeft", "", tempString, 50, filename_));
				g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(tempString, nameLength),
					"Password; Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
			}
			catch(Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
	}
}
