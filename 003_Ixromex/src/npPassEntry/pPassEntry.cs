using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ixromex.nuINI;
using Ixromex.nuUtility;

namespace Ixromex.npPassEntry
{
	/* This stand-alone code module is used to provide easy access to the password entry from anywhere within the
	 * application by simply importing this module and issuing a "Showform" command:
	 * import Ixromex.npPassEntry;
	 * pPassEntry.Showform(m_Form);
	 * where: m_Form is a Form representing the callers Owner.
	 */
	internal static class pPassEntry
	{
	    #region DLLs
	    /// <summary>
	    /// The Win32 profile functions read and write INI sections directly, without any extra
	    /// parser.
	    /// </summary>
	    [DllImport("kernel32")]
		private static extern int GetPrivateProfileString(String Section, String Key, String Default, StringBuilder RetVal, int Size, String FilePath);
		[DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
		private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);
		#endregion

		#region Variables
		public static Int32 g_WindowTop;
		public static Int32 g_WindowLeft;
		public static Ixromex.nvPassEntry.vPassEntry g_Form;
		public static bool g_FLoaded;
		/// <summary>
		/// These globals are shared by every caller, so whatever any screen stores last is the
		/// value seen.
		/// </summary>
		public static bool g_PasswordEntered;
		#endregion

		#region Showform
		/////////////////////////////////////////////////////////////////////////
		//  This routine shows this screen after testing the global flags.
		public static void Showform(Form owner_)
		{
			try
			{
				if (g_FLoaded == false)
                {
                    if (g_Form == null)
                    {
                        g_Form = new Ixromex.nvPassEntry.vPassEntry();
                    }
                    if (g_Form.IsDisposed == true)
                    {
                        // A closed form is disposed and cannot be reopened, so a fresh instance
                        // replaces it.
                        g_Form = new Ixromex.nvPassEntry.vPassEntry();
                    }

					// The owner keeps the modal dialog above the calling form.
					g_Form.ShowDialog(owner_);
				}
				else
				{
					g_Form.WindowState = FormWindowState.Normal;
					g_Form.Activate();
				}
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
            }
		}
		#endregion

		#region Initialize INI
		/////////////////////////////////////////////////////////////////////////
		//  This routine will save the window position to an INI file.
		public static void SaveINI(String filename_)
		{
			try
			{
				// Each value is written as a decimal string under the section "PassEntry".
				WritePrivateProfileString("PassEntry", "WindowTop", g_WindowTop.ToString(), filename_);
				WritePrivateProfileString("PassEntry", "WindowLeft", g_WindowLeft.ToString(), filename_);
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		/////////////////////////////////////////////////////////////////////////
		//  This routine will open the INI file to get the last window position
		//  used during the program.
		public static void LoadINI(String filename_)
		{
			StringBuilder Value = null;
			Int32 Length = 0;

			try
			{
				// The buffer holds 50 characters, and the same size is passed to the API so longer
				// values are truncated.
				Value = new StringBuilder(50);
				// An empty default makes a missing key return length zero, which is passed on for
				// range checking.
				Length = Convert.ToInt32(GetPrivateProfileString("PassEntry", "WindowTop", "", Value, 50, filename_));
				// The upper limit keeps the window at least 100 pixels inside the primary screen.
				// For example, a 1080-pixel-high screen allows a top value from 0 to 980.
				g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(Value, Length), "Password Entry: Top", 0,
					Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);
				// The StringBuilder is reused, so Length is what marks the valid characters of the
				// new value.
				Length = Convert.ToInt32(GetPrivateProfileString("PassEntry", "WindowLeft", "", Value, 50, filename_));
				g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(Value, Length), "Password Entry: Left", 0,
					Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}
		#endregion
	}
}
