namespace Ixromex.npTmcHistory
{
	#region Using

	using System;
    using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using System.Text;

	using Ixromex.nuImage;
	using Ixromex.nuSeq;
	using Ixromex.nuFile;
	using Ixromex.nuPalette;
	using Ixromex.nuUtility;
	using Ixromex.npException;
	using Ixromex.nuINI;
	using Ixromex.nvTmcHistory;

	#endregion  // Using

	//**************************************************************************
	// Class pTmcHistory is a collection of functions and data that is global to the
	// Analyze Model Test process.
	//**************************************************************************
	static class pTmcHistory
	{
		//**********************************************************************
		// Global Data
		//**********************************************************************
		#region

		public static int g_WindowTop = 0;			// top of window position
		/// <summary>
		/// Only the window position is stored for this window; size is not kept.
		/// </summary>
		public static int g_WindowLeft = 0;			// left of window position
		public static vTmcHistory g_Form = null;		// the views form
		public static bool g_FLoaded = false;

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
		// Purpose : Shows or activates the views m_Form, depending on whether
		//				  the views m_Form has already been created.
		//==========================================================================
		public static void Showform(Form owner_)
		{
			try
			{
				if (!g_FLoaded)
				{
					if (g_Form == null || g_Form.IsDisposed)
						g_Form = new vTmcHistory();
					g_Form.Show(owner_);
				}
				else
				{
					g_Form.WindowState = FormWindowState.Normal;
					g_Form.Activate();
				}
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}

		#region INI

		//==========================================================================
		// Function: SaveINI
		//
		// Purpose : Saves public variables to the preferences file
		//==========================================================================
		public static void SaveINI(string filename_)
		{
			// exceptions are handled internally
			try
			{
				// Both values go to the "TmcHistory" section and are read back by LoadINI.
				WritePrivateProfileString("TmcHistory", "WindowTop", g_WindowTop.ToString(), filename_);
				WritePrivateProfileString("TmcHistory", "WindowLeft", g_WindowLeft.ToString(), filename_);
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}

		//==========================================================================
		//	Function: LoadINI
		//
		/// <summary>
		/// Loads public variables from the preferences file. All parameters are
		/// verified for range limits and are set to defaults if out-of-bounds
		/// </summary>
		//==========================================================================
		public static void LoadINI(string filename_)
		{
			StringBuilder tempString = null;
			Int32 tempInt32 = 0;

			// exceptions are handled internally
			try
			{
				tempString = new StringBuilder(50);

				// WindowTop
				tempInt32 = Convert.ToInt32(GetPrivateProfileString
						("TmcHistory", "WindowTop", "", tempString, 50, filename_));
				// Top may lie between 0 and the screen height minus 100, keeping part of the
				// window on the primary screen; out of range falls back to 0.
				g_WindowTop = uUtility.CheckInt32Range(
						uINI.FormatReturnedString(tempString, tempInt32),
						"Thermal Model Comparison Test History: Top",
						0,
						Screen.PrimaryScreen.Bounds.Height - 100,
						0, false, true);

				// WindowLeft
				tempInt32 = Convert.ToInt32(GetPrivateProfileString
						("TmcHistory", "WindowLeft", "", tempString, 50, filename_));
				// Left may lie between 0 and the screen width minus 100; for example a 1920-pixel
				// screen allows 0 to 1820.
				g_WindowLeft = uUtility.CheckInt32Range(
						uINI.FormatReturnedString(tempString, tempInt32),
						"Thermal Model Comparison Test History: Left",
						0,
						Screen.PrimaryScreen.Bounds.Width - 100,
						0, false, true);
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}
		#endregion  // INI

		#endregion  // Functions
	}
}
