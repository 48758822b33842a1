namespace Ixromex.npHisto
{
	#region Using

	using System;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using System.Text;

	using Ixromex.nvHisto;
	using Ixromex.nuImage;
	using Ixromex.nuSeq;
	using Ixromex.nuFile;
	using Ixromex.nuPalette;
	using Ixromex.nuUtility;
	using Ixromex.npException;
	using Ixromex.nuINI;
	using Matrox.MatroxImagingLibrary;
	using Ixromex.nuMil;
	using Ixromex.nuCal;
	using Ixromex.nuGraphics;

	#endregion  // Using

	//**************************************************************************
	// Class pHisto is a collection of functions and data that is global to the process
	// of this application.
	//**************************************************************************
	static class pHisto
	{
		//**********************************************************************
		// Constants
		//**********************************************************************
		public const int HEIGHT_MIN = 350;
		/// <summary>
		/// Used as both the lower bound and the default when the histogram size is loaded from the
		/// INI file.
		/// </summary>
		public const int WIDTH_MIN = 450;
		const int HISTOGRAM_REGION_DEFAULT = 0;
		const uUtility.E_UpdateRate UPDATE_RATE_DEFAULT = uUtility.E_UpdateRate.max;

		//**********************************************************************
		// Global Data
		//**********************************************************************
		#region

		// public
		public static int g_Region = HISTOGRAM_REGION_DEFAULT;
		/// <summary>
		/// Starts at onePerSec, but LoadINI falls back to value 2 and UPDATE_RATE_DEFAULT is max,
		/// so the start value and the load default can differ.
		/// </summary>
		public static uUtility.E_UpdateRate g_UpdateRate = uUtility.E_UpdateRate.onePerSec;

		public static int g_WindowTop = 0;			// top of window position
		public static int g_WindowLeft = 0;			// left of window position
		public static int g_WindowHeight = 0;		// height of window
		public static int g_WindowWidth = 0;		// width of the window
		public static vHisto g_Form = null;			// the views form
		public static bool g_FLoaded = false;
		/// <summary>
		/// When true the cursor region stays shown even during capture or playback.
		/// </summary>
		public static bool g_FreezeUpdates = false;		// = true to freeze histo updates
		public static string g_ExportDir = "";		// export directory
		/// <summary>
		/// Graphics list allocated by AllocateMilBuffers and released by FreeMilBuffers.
		/// </summary>
		public static MIL_ID g_glSglReg_task = MIL.M_NULL;			// graphics list
		/// <summary>
		/// Sized from the calibration image size at allocation time, so it must be reallocated if
		/// that size changes.
		/// </summary>
		public static MIL_ID g_milDspImgU16_task = MIL.M_NULL;		// unsigned 16 bit image buffer at full speed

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
						g_Form = new vHisto();
					}
					// else m_form not created, but must have existed at some point,
					else
					{
						// if disposed,
						if (g_Form.IsDisposed)
						{
							// recreate m_form
							g_Form = new vHisto();
						}
					}
					g_Form.Show(owner_);			// Show with owner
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

		//==============================================================================
		//	Function: AllocateMilBuffers
		//
		//	Purpose	: Allocates Mil display buffers on opening histogram,
		//
		//==============================================================================
		public static void AllocateMilBuffers()
		{
			try
			{
				// Buffers are allocated on uMil.g_milSystem, which must already exist.
				MIL.MgraAllocList(uMil.g_milSystem, MIL.M_DEFAULT, ref g_glSglReg_task);

				// allocate an image buffers for 16 bit full bandwidth
				MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 16,
					MIL.M_IMAGE + MIL.M_PROC, ref g_milDspImgU16_task);
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}

		//==============================================================================
		//	Function: FreeMilBuffers
		//
		//	Purpose	: Frees the Mil display buffers of the histogram
		//
		//==============================================================================
		public static void FreeMilBuffers()
		{
			try
			{
				// Handles are freed only when set, but they are not reset to M_NULL afterwards, so
				// a second call would free them again.
				if (g_glSglReg_task != MIL.M_NULL)
				{
					MIL.MgraFree(g_glSglReg_task);
				}
				if (g_milDspImgU16_task != MIL.M_NULL)
				{
					MIL.MbufFree(g_milDspImgU16_task);
				}
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}

		//==========================================================================
		//	Function: Set_FreezeUpdates
		//
		//	Purpose	: Sets or resets the freeze updates data and control
		//
		//		freeze_ = true to freeze histogram updates
		//==========================================================================
		public static void Set_FreezeUpdates
			(
			bool freeze_
			)
		{
			bool showRegn = false;

			// exceptions are handled internally
			try
			{
				g_FreezeUpdates = freeze_;
				if (g_FLoaded)
				{
					g_Form.IbtnFreezeUpdates_Checked = g_FreezeUpdates;

					// show the region if frozen or if not capturing or not playing a sequence
					showRegn = g_FreezeUpdates || (!uImage.g_Capturing && !uSeq.g_IsPlaying);
					g_Form.AddRemoveCursor(showRegn);
				}
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}

		#region INI

		//==============================================================================
		// Function: SetIni_vHisto
		//
		// Purpose : Sets the vHisto ini values to their globals
		//==============================================================================
		public static void SetIni_vHisto()
		{
			// Pushes the current globals into the form's controls when it is loaded.
			SetIni_Region(g_Region);
			SetIni_UpdateRate(g_UpdateRate);
		}

		//==============================================================================
		// Function: SetIni_Region
		//
		// Purpose : Sets a new Histogram Region
		//
		// newReg_ =  New Histogram Region
		//==============================================================================
		public static void SetIni_Region(int newReg_)
		{
			try
			{
				g_Region = newReg_;
				if (g_FLoaded)
				{
					// The region index must be a valid item index of the combo box; LoadINI limits
					// it to 0 through 9.
					g_Form.IcboRegion_SelectedIndex = g_Region;
				}
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}

		//==============================================================================
		// Function: SetIni_UpdateRate
		//
		// Purpose : Sets a new Histogram update rate
		//
		// newRate_ =  New Histogram update rate
		//==============================================================================
		public static void SetIni_UpdateRate(uUtility.E_UpdateRate newRate_)
		{
			try
			{
				g_UpdateRate = newRate_;
				if (g_FLoaded)
				{
					// The enum's numeric value is used directly as the combo box index, so enum
					// order must match the list order.
					g_Form.IcboUpdateRate_SelectedIndex = (int)g_UpdateRate;
				}
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}

		//==============================================================================
		// Function: SaveINI
		//
		// Purpose : Saves public variables to the preferences file
		//==============================================================================
		public static void SaveINI(string filename_)
		{
			// exceptions are handled internally
			try
			{
				WritePrivateProfileString("Histogram", "Region", g_Region.ToString(), filename_);
				// The "d" format stores the enum as its number, which LoadINI parses back as an
				// integer.
				WritePrivateProfileString("Histogram", "UpdateRate", ((uUtility.E_UpdateRate)g_UpdateRate).ToString("d"), filename_);
				WritePrivateProfileString("Histogram", "WindowTop", g_WindowTop.ToString(), filename_);
				WritePrivateProfileString("Histogram", "WindowLeft", g_WindowLeft.ToString(), filename_);
				WritePrivateProfileString("Histogram", "WindowHeight", g_WindowHeight.ToString(), filename_);
				WritePrivateProfileString("Histogram", "WindowWidth", g_WindowWidth.ToString(), filename_);
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}

		//==============================================================================
		// Function: LoadINI
		//
		// Purpose : Loads public variables from the preferences file. All parameters
		// are verified for range limits and are set to defaults if out-of-bounds
		//==============================================================================
		public static void LoadINI(string filename_)
		{
			StringBuilder tempString = null;
			Int32 tempInt32 = 0;

			// exceptions are handled internally
			try
			{
				tempString = new StringBuilder(50);

				// Roi Region
				tempInt32 = Convert.ToInt32(GetPrivateProfileString
						("Histogram", "Region", "", tempString, 50, filename_));
				g_Region = uUtility.CheckInt32Range(
						uINI.FormatReturnedString(tempString, tempInt32),
						"Histogram Region",
						0, 9, HISTOGRAM_REGION_DEFAULT, true, true);

				// UpdateRate
				tempInt32 = Convert.ToInt32(GetPrivateProfileString
						("Histogram", "UpdateRate", "", tempString, 50, filename_));
				// The stored rate must be 0 through 2; anything else becomes 2.
				g_UpdateRate = (uUtility.E_UpdateRate)uUtility.CheckInt32Range(
						uINI.FormatReturnedString(tempString, tempInt32),
						"Histogram Plot Update Rate",
						0, 2, 2, true, true);

				// WindowTop
				tempInt32 = Convert.ToInt32(GetPrivateProfileString
						("Histogram", "WindowTop", "", tempString, 50, filename_));
				g_WindowTop = uUtility.CheckInt32Range(
						uINI.FormatReturnedString(tempString, tempInt32),
						"Histogram: Top",
						0,
						Screen.PrimaryScreen.Bounds.Height - 100,
						0, false, true);

				// WindowLeft
				tempInt32 = Convert.ToInt32(GetPrivateProfileString
						("Histogram", "WindowLeft", "", tempString, 50, filename_));
				g_WindowLeft = uUtility.CheckInt32Range(
						uINI.FormatReturnedString(tempString, tempInt32),
						"Histogram: Left",
						0,
						Screen.PrimaryScreen.Bounds.Width - 100,
						0, false, true);

				// WindowHeight
				tempInt32 = Convert.ToInt32(GetPrivateProfileString
						("Histogram", "WindowHeight", "", tempString, 50, filename_));
				// Height is kept between HEIGHT_MIN and the screen height minus 100; for example a
				// 1080-pixel screen allows 350 to 980.
				g_WindowHeight = uUtility.CheckInt32Range(
						uINI.FormatReturnedString(tempString, tempInt32),
						"Histogram: Height",
						HEIGHT_MIN,
						Screen.PrimaryScreen.Bounds.Height - 100,
						HEIGHT_MIN, true, true);

				// WindowWidth
				tempInt32 = Convert.ToInt32(GetPrivateProfileString
						("Histogram", "WindowWidth", "", tempString, 50, filename_));
				g_WindowWidth = uUtility.CheckInt32Range(
						uINI.FormatReturnedString(tempString, tempInt32),
						"Histogram: Width",
						WIDTH_MIN,
						Screen.PrimaryScreen.Bounds.Width - 100,
						WIDTH_MIN, true, true);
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
