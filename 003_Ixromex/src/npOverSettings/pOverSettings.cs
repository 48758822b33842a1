/*
 * Holds the maximum overlay resolution and this window's position as static globals, and keeps one
 * vOverSettings form to edit them. LoadINI reads the "OverlaySettings" section of an INI file,
 * checks the resolution as an integer range and casts it to E_MaxResolution. SaveINI writes it
 * back as an integer. SetIni_MaxResolution stores a value and, while the form is loaded, selects
 * the matching combo box entry.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Ixromex.npException;
using Ixromex.nvOverSettings;
using Ixromex.nuUtility;
using Ixromex.nuINI;

namespace Ixromex.npOverSettings
{
    static class pOverSettings
    {
		/* Constants */
		public enum E_MaxResolution
        {
            /// <summary>
            /// The numeric values double as the INI value and as the combo box index, so the order
            /// of these members has to match the order of the combo items.
            /// </summary>
            _640x480 = 0,
            _1280x960 = 1,
			_2560x1920 = 2,
			_3840x2880 = 3,
			_5120x3840 = 4
        }
		private const E_MaxResolution MAX_RESOLUTION_DEFAULT = E_MaxResolution._1280x960;

		/* Public variables */
		public static E_MaxResolution g_MaxResolution = E_MaxResolution._1280x960;
		public static int g_WindowTop = 0;
		public static int g_WindowLeft = 0;

		/* Form variables */
		public static vOverSettings g_Form;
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
				// Same pattern as the other windows: create the form if none exists or it was
				// disposed and show it, or else restore and activate the one already open.
				if (!g_FLoaded)
				{
					if (g_Form == null)
					{
						g_Form = new vOverSettings();
					}
					if (g_Form.IsDisposed)
						g_Form = new vOverSettings();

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

		/**************************************************************/
		public static void SetIni_vOverSettings()
		{
			// Sends the stored resolution back through the setter so an open form shows it.
			SetIni_MaxResolution(g_MaxResolution);
		}
	

		/****************************/
		public static void SetIni_MaxResolution(E_MaxResolution newMaxRes_)
		{
			try
			{
				g_MaxResolution = newMaxRes_;
				// The enum value becomes the selected index; _2560x1920, for example, selects the
				// third entry, at index 2.
				if(g_FLoaded)
					g_Form.IcboMaxResolution_SelectedIndex = 
						(int)newMaxRes_;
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
				// The "d" format writes the enum's integer value, such as 1 for _1280x960, which
				// is what LoadINI parses.
				WritePrivateProfileString("OverlaySettings", "MaxResolution", ((int)g_MaxResolution).ToString("d"), filename_);
				WritePrivateProfileString("OverlaySettings", "WindowTop", g_WindowTop.ToString(), filename_);
				WritePrivateProfileString("OverlaySettings", "WindowLeft", g_WindowLeft.ToString(), filename_);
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

				// max resolution
				nameLength = Convert.ToInt32(GetPrivateProfileString("OverlaySettings", "MaxResolution", "", tempString, 50, filename_));
				// The range passed runs from 0 (_640x480) to 4 (_5120x3840) with fallback 1
				// (_1280x960); the checked integer is then cast to the enum.
				g_MaxResolution = (E_MaxResolution)uUtility.CheckInt32Range(uINI.FormatReturnedString(tempString, nameLength), 
					"Maximum Overlay Resolution", Convert.ToInt32(E_MaxResolution._640x480), Convert.ToInt32(E_MaxResolution._5120x3840), 
					Convert.ToInt32(E_MaxResolution._1280x960), true, true);

				// Window position
				nameLength = Convert.ToInt32(GetPrivateProfileString("OverlaySettings", "WindowTop", "", tempString, 50, filename_));
				// The window position must lie between 0 and the primary screen size minus 100,
				// with 0 as the fallback.
				g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(tempString, nameLength), 
					"Overlay Settings: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);
				nameLength = Convert.ToInt32(GetPrivateProfileString("OverlaySettings", "WindowLeft", "", tempString, 50, filename_));
				g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(tempString, nameLength),
					"Overlay Settings; Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
			}
			catch(Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
	}
}
