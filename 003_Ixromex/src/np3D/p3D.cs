namespace Ixromex.np3D
{
	#region Using

	using System;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using System.Text;

	using Ixromex.nv3D;
	using Ixromex.nuImage;
	using Ixromex.nuSeq;
	using Ixromex.nuFile;
	using Ixromex.nuPalette;
	using Ixromex.nuUtility;
	using Ixromex.npException;
	using Ixromex.nuINI;
	using Ixromex.nuMil;
	using Ixromex.nuCal;

	#endregion  // Using

	//**************************************************************************
	// Class p3D is a collection of functions and data that is global to the process
	// of this application.
	//**************************************************************************
	static class p3D
	{
		//**********************************************************************
		// Constants
		//**********************************************************************
		public const int HEIGHT_MIN = 380;
		public const int WIDTH_MIN = 540;

		//**********************************************************************
		// Global Data
		//**********************************************************************
		#region

		public static int g_WindowTop = 0;			// top of window position
		public static int g_WindowLeft = 0;			// left of window position
		public static int g_WindowHeight = 0;		// height of window
		public static int g_WindowWidth = 0;		// width of the window
		public static v3D g_Form = null;			// the views form
		public static bool g_FLoaded = false;
		public static string g_ExportDir = "";	// export directory

		#endregion  // Global Data

		//**********************************************************************
		// Kernel32.dll declares
		//**********************************************************************

		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString
			( string Section,
			string Key,   
			string Default,   
			StringBuilder RetVal,   
			int Size, 
			string FilePath
			);

		[DllImport("kernel32")]
		private static extern int WritePrivateProfileString
			(string section, 
			string key,   
			string val,   
			string filePath);

		#region Functions

		//==========================================================================
		// Function: Showform
		//
		// Purpose : Shows or activates the collections m_Form, depending on whether
		//				  the collections m_Form has already been created.
		//
		//==========================================================================
		public static void Showform
			(
			Form owner_
			)
		{
			try
			{
				// if m_Form does not exist,
				if (!g_FLoaded)
				{
					// if m_Form has never been created,
					if (g_Form == null)
					{
						// A form that was never shown before, or was disposed, is replaced; a live
						// but unloaded form is reused and shown again.
						g_Form = new v3D();
					}
					// else m_form not created, but must have existed at some point,
					else
					{
						// if disposed,
						if (g_Form.IsDisposed)
						{
							// recreate m_form
							g_Form = new v3D();
						}
					}
					// Need to title in first, or draw doesn't work
					g_Form.Show(owner_);			// Show with owner
					// Drawing happens only after Show, since the form must be shown before drawing
					// works.
					uPalette.Draw3DPalette();
					g_Form.Draw3DImage();
				}
				// else m_Form exists,
				else
				{
					// give the m_Form focus
					g_Form.WindowState = FormWindowState.Normal;
					// Restoring to Normal first lets Activate bring back a minimized window.
					g_Form.Activate();
				}
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}

		#region Ini functions

		//==========================================================================
		//	Function: SaveINI
		//
		//	Returns	: Nothing
		//==========================================================================
		public static void SaveINI
			(
			string filename_
			)
		{
			// exceptions are handled internally
			try
			{
				// Each value is written under the "3DView" section; LoadINI reads the same keys
				// back.
				WritePrivateProfileString("3DView", "WindowTop", g_WindowTop.ToString(), filename_);
				WritePrivateProfileString("3DView", "WindowLeft", g_WindowLeft.ToString(), filename_);
				WritePrivateProfileString("3DView", "WindowHeight", g_WindowHeight.ToString(), filename_);
				WritePrivateProfileString("3DView", "WindowWidth", g_WindowWidth.ToString(), filename_);
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}

		//==========================================================================
		//	Function: LoadINI
		//
		//==========================================================================
		public static void LoadINI
			(
			string filename_
			)
		{
			StringBuilder tempString = null;
			Int32 tempInt32 = 0;

			// exceptions are handled internally
			try
			{
				tempString = new StringBuilder(50);

				// WindowTop
				tempInt32 = Convert.ToInt32(GetPrivateProfileString
						("3DView", "WindowTop", "", tempString, 50, filename_));
				// Top may lie between 0 and the screen height minus 100; out of range falls back
				// to 0.
				g_WindowTop = uUtility.CheckInt32Range(
						uINI.FormatReturnedString(tempString, tempInt32),
						"3D View: Top",
						0,
						Screen.PrimaryScreen.Bounds.Height - 100,
						0, false, true);

				// WindowLeft
				tempInt32 = Convert.ToInt32(GetPrivateProfileString
						("3DView", "WindowLeft", "", tempString, 50, filename_));
				g_WindowLeft = uUtility.CheckInt32Range(
						uINI.FormatReturnedString(tempString, tempInt32),
						"3D View: Left",
						0,
						Screen.PrimaryScreen.Bounds.Width - 100,
						0, false, true);

				// WindowHeight
				tempInt32 = Convert.ToInt32(GetPrivateProfileString
						("3DView", "WindowHeight", "", tempString, 50, filename_));
				// Height may reach the full screen height, with HEIGHT_MIN as both lower bound and
				// default.
				g_WindowHeight = uUtility.CheckInt32Range(
						uINI.FormatReturnedString(tempString, tempInt32),
						"3D View: Height",
						HEIGHT_MIN,
						Screen.PrimaryScreen.Bounds.Height,
						HEIGHT_MIN, true, true);

				// WindowWidth
				tempInt32 = Convert.ToInt32(GetPrivateProfileString
						("3DView", "WindowWidth", "", tempString, 50, filename_));
				g_WindowWidth = uUtility.CheckInt32Range(
						uINI.FormatReturnedString(tempString, tempInt32),
						"3D View: Width",
						WIDTH_MIN,
						Screen.PrimaryScreen.Bounds.Width,
						WIDTH_MIN, true, true);
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}
		#endregion  // Ini functions
		#endregion  // Functions
	}
}
