/*
 * Holds the overlay line length, overlay pixel size, thermal pixel size and this window's position
 * as static globals, and keeps a single instance of the vOverManual form that shows them. LoadINI
 * reads the values from the "OverlayManual" section of an INI file through the Win32 profile API
 * and checks each one against a range and a fallback. SaveINI writes the same keys back. The
 * SetIni_ setters store a new value and copy it into the form's numeric controls only while
 * g_FLoaded is true. Showform either creates and shows the form or brings the existing one
 * forward.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Ixromex.npException;
using Ixromex.nuINI;
using Ixromex.nuUtility;
using Ixromex.nvOverManual;

namespace Ixromex.npOverManual
{
    static class pOverManual
    {
		/* Constants */
		private const double LINE_LENGTH_MIN = 0.001;
		/// <summary>
		/// LoadINI passes these bounds and fallback to uUtility.CheckDouble for the line length,
		/// and SetIni_OverlayLineLength gives the form's control the same 0.001 to 100000 range.
		/// </summary>
		private const double LINE_LENGTH_MAX = 100000;
		private const double LINE_LENGTH_DEFAULT = 1000;

		/// <summary>
		/// The overlay pixel size and the thermal pixel size share these bounds and this fallback,
		/// and their form controls are limited to the same 0.001 to 1000 range.
		/// </summary>
		private const double PIXEL_SIZE_MIN = 0.001;
		private const double PIXEL_SIZE_MAX = 1000;
		private const double PIXEL_SIZE_DEFAULT = 10;

		/* Public variables */
		public static double g_OverlayLineLength;
		public static double g_OverlayPixelSize;
		public static double g_ThermalPixelSize;
		/// <summary>
		/// These are saved and loaded with the other keys; on load each is checked against the
		/// primary screen size, with 0 as the fallback.
		/// </summary>
		public static int g_WindowTop = 0;
		public static int g_WindowLeft = 0;

		/* Form variables */
		public static vOverManual g_Form;
		/// <summary>
		/// Showform and every SetIni_ setter read this flag to decide whether g_Form can be used;
		/// nothing in this class sets it.
		/// </summary>
		public static bool g_FLoaded = false;

		/* Windows API Functions */
		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString(string Section, string Key, string Default,
			System.Text.StringBuilder RetVal, int Size, string FilePath);
		[DllImport("kernel32")]
		private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

		// COnSTRUCTOR
		static pOverManual()
		{
		}


		/******************************/
		/****** Public Functions ******/
		/******************************/

		/**************************************************************/
		/* This function shows the form with the OWNER passed */
		/**************************************************************/
		public static void Showform(Form owner_)
        {
			try
			{
				// When the form is not marked as loaded, a form is shown; otherwise the one
				// already open is reused.
				if (!g_FLoaded)
				{
					if (g_Form == null)
					{
						g_Form = new vOverManual();
					}
					// A closed form keeps its reference but is disposed and can't be shown again,
					// so a new instance replaces it.
					if(g_Form.IsDisposed)
						g_Form = new vOverManual();

					g_Form.Show(owner_);
				}
				else
				{
					// Restores the form if it was minimized and brings it to the front; this
					// branch needs g_Form to be assigned while g_FLoaded is true.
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
		public static void SetIni_vOverManual()
		{
			// Pushes the current globals through the setters so that an open form shows them; each
			// setter catches its own errors, so a failure in one does not stop the next.
			SetIni_OverlayLineLength(g_OverlayLineLength);
			SetIni_OverlayPixelSize(g_OverlayPixelSize);
			SetIni_ThermalPixelSize(g_ThermalPixelSize);
		}

		/*************************/
		public static void SetIni_ThermalPixelSize(double newPixelSize_)
		{
			try
			{
				g_ThermalPixelSize = newPixelSize_;

				if(g_FLoaded)
				{
					// The first value is decimal.MaxValue (all three 32-bit parts set, scale 0)
					// and the second is 0.001 (1 with scale 3); the maximum is widened before the
					// minimum is set and only then narrowed to 1000, so the minimum never sits
					// above the maximum.
					g_Form.InudThermalPixelSize_Maximum = new decimal(-1, -1, -1, false, (byte)0);
					g_Form.InudThermalPixelSize_Minimum = new decimal(1, 0, 0, false, (byte)3);
					g_Form.InudThermalPixelSize_Maximum = new decimal(1000);

					// The value is set after the limits; casting a NaN or very large double to
					// decimal throws, and that goes to the catch below.
					g_Form.InudThermalPixelSize_Value = (decimal)g_ThermalPixelSize;
				}
			}
			catch(Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		/******************************/
		public static void SetIni_OverlayPixelSize(double newPixelSize_)
		{
			try
			{
				g_OverlayPixelSize = newPixelSize_;

				if(g_FLoaded)
				{
					g_Form.InudOverlayPixelSize_Maximum = new decimal(-1, -1, -1, false, (byte)0);
					g_Form.InudOverlayPixelSize_Minimum = new decimal(1, 0, 0, false, (byte)3);
					g_Form.InudOverlayPixelSize_Maximum = new decimal(1000);

					g_Form.InudOverlayPixelSize_Value = (decimal)g_OverlayPixelSize;
				}
			}
			catch(Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
	
		/******************************/
		public static void SetIni_OverlayLineLength(double newLineLength_)
		{
			try
			{
				g_OverlayLineLength = newLineLength_;

				if(g_FLoaded)
				{
					g_Form.InudOverlayLineLength_Maximum = new decimal(-1, -1, -1, false, (byte)0);
					g_Form.InudOverlayLineLength_Minimum = new decimal(1, 0, 0, false, (byte)3);
					g_Form.InudOverlayLineLength_Maximum = new decimal(100000);

					g_Form.InudOverlayLineLength_Value = (decimal)g_OverlayLineLength;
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
				// double.ToString uses the current culture's number format, so the decimal
				// separator written depends on the machine's settings.
				WritePrivateProfileString("OverlayManual", "OverlayLineLength", g_OverlayLineLength.ToString(), filename_);
				WritePrivateProfileString("OverlayManual", "OverlayPixelSize", g_OverlayPixelSize.ToString(), filename_);
				WritePrivateProfileString("OverlayManual", "ThermalPixelSize", g_ThermalPixelSize.ToString(), filename_);
				WritePrivateProfileString("OverlayManual", "WindowTop", g_WindowTop.ToString(), filename_);
				WritePrivateProfileString("OverlayManual", "WindowLeft", g_WindowLeft.ToString(), filename_);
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
				// One 50-character buffer is reused for every key; GetPrivateProfileString returns
				// the count of characters copied, and a longer value is cut to fit.
				tempString = new System.Text.StringBuilder(50);

				// overlay Line Length
				nameLength = Convert.ToInt32(GetPrivateProfileString("OverlayManual", "OverlayLineLength", "", tempString, 50, filename_));
				// A missing key yields an empty string because the default passed is ""; the text,
				// a label for messages, the range 0.001 to 100000 and the fallback 1000 go to
				// uUtility.CheckDouble, whose result is stored.
				g_OverlayLineLength = uUtility.CheckDouble(uINI.FormatReturnedString(tempString, nameLength), "Overlay Manual Alignment: Overlay Line Length", 
					LINE_LENGTH_MIN, LINE_LENGTH_MAX, LINE_LENGTH_DEFAULT, true, true);

				// Overlay Pixel Size
				nameLength = Convert.ToInt32(GetPrivateProfileString("OverlayManual", "OverlayPixelSize", "", tempString, 50, filename_));
				g_OverlayPixelSize = uUtility.CheckDouble(uINI.FormatReturnedString(tempString, nameLength), "Overlay Manual Alignment: Overlay Pixel Size", 
					PIXEL_SIZE_MIN, PIXEL_SIZE_MAX, PIXEL_SIZE_DEFAULT, true, true);

				// THermal pixel size
				nameLength = Convert.ToInt32(GetPrivateProfileString("OverlayManual", "ThermalPixelSize", "", tempString, 50, filename_));
				g_ThermalPixelSize = uUtility.CheckDouble(uINI.FormatReturnedString(tempString, nameLength), "Overlay Manual Alignment: Thermal Image Pixel Size", 
					PIXEL_SIZE_MIN, PIXEL_SIZE_MAX, PIXEL_SIZE_DEFAULT, true, true);

				// Window position
				nameLength = Convert.ToInt32(GetPrivateProfileString("OverlayManual", "WindowTop", "", tempString, 50, filename_));
				// The top edge is limited to 0 through the primary screen height minus 100; on a
				// screen 1080 pixels high that is 0 to 980, with 0 as the fallback.
				g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(tempString, nameLength), 
					"Overlay Manual Alignment: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);
				nameLength = Convert.ToInt32(GetPrivateProfileString("OverlayManual", "WindowLeft", "", tempString, 50, filename_));
				g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(tempString, nameLength),
					"Overlay Manual Alignment: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
			}
			catch(Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
	}
}
