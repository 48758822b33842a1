namespace Ixromex.npNotes
{
	#region Using

	using System;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using System.Text;

	using Ixromex.nvNotes;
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
	// Class pNotes is a collection of functions and data that is global to the process
	// of this application.
	//**************************************************************************
	static class pNotes
	{
		//**********************************************************************
		// Constants
		//**********************************************************************
		public const int HEIGHT_MIN = 180;
		public const int WIDTH_MIN = 350;

		//**********************************************************************
		// Global Data
		//**********************************************************************
		#region

		public static int g_WindowTop = 0;			// top of window position
		public static int g_WindowLeft = 0;			// left of window position
		public static int g_WindowHeight = 0;		// height of window
		public static int g_WindowWidth = 0;		// width of the window
		/// <summary>
		/// A disposed form is only replaced when Showform runs while g_FLoaded is false, so this
		/// reference can outlive its window.
		/// </summary>
		public static vNotes g_Form = null;			// the views form
		/// <summary>
		/// Read by Showform, OpenNotes and the INI-free setters to decide between creating,
		/// focusing or skipping the form; this file never sets it.
		/// </summary>
		public static bool g_FLoaded = false;
		/// <summary>
		/// Holds the text SaveNotes writes to the loaded file; OpenNotes replaces it with the
		/// UTF-32 text read back.
		/// </summary>
		public static string g_Notes = "";			// notes to be written to file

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
		//
		//==========================================================================
		public static void Showform
			(
			Form owner_
			)
		{
			// Any failure here goes to ProcessException instead of the caller, so a failed show
			// leaves g_Form as last assigned.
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
						g_Form = new vNotes();
					}
					// else m_form not created, but must have existed at some point,
					else
					{
						// if disposed,
						if (g_Form.IsDisposed)
						{
							// recreate m_form
							g_Form = new vNotes();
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

		//==========================================================================
		// Function: SaveNotes
		//
		// Purpose : Saves notes to the image or sequence file that is open and loaded.
		//
		// Returns	: Returns true for success and false for failure
		//==========================================================================
		public static bool SaveNotes()
		{
			// Kept outside the try so the finally block can restore it even if the wait cursor was
			// never set.
			Cursor TempCursor = null;
			// exceptions are handled internally
			try
			{
				TempCursor     = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;

				// The header is written before the notes themselves, matching the order OpenNotes
				// reads them in.
				uFile.WriteNotesHeader(g_Notes);
				uFile.WriteNotes(g_Notes);

				return true;
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
				return false;
			}
			finally
			{
				// Restores the previous cursor on success and on failure alike.
				Cursor.Current  = TempCursor;
			}
		}

		//==========================================================================
		// Function: OpenNotes
		//
		// Purpose : Opens notes from the image or sequence file that is open and loaded.
		//
		// Returns	: Returns true for success and false for failure
		//==========================================================================
		public static bool OpenNotes()
		{
			Cursor TempCursor = null;
			// exceptions are handled internally
			try
			{
				TempCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;

				// Stops early when the loaded file holds no notes, after telling the user.
				if (uFile.g_NotesExistsRead == 0)
				{
					uUtility.ShowExclamMessage(
						"There are no notes contained in the file.",
						"",
						"Open Notes",
						true);
					return false;
				}

                uFile.ReadNotesHeader();
				// A header with zero length means there is nothing to read, so this returns false
				// without any message.
				if (uFile.g_NotesLenRead == 0)
				{
					return false;
				}

				uFile.ReadNotes();
				// Notes are decoded as UTF-32, so the bytes must have been stored in that
				// encoding.
				g_Notes = Encoding.UTF32.GetString(uFile.g_NotesRead);

				// show the form with some notes
				if (g_Notes != "")
				{
					// Empty notes do not open the window, but an already loaded window still
					// receives the empty text below.
					Showform(uMain.VUi);
				}

				// if form loaded, show the notes
				if (g_FLoaded)
				{
					g_Form.ItxtNotes_Text = g_Notes;
				}

				return true;
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
				return false;
			}
			finally
			{
				Cursor.Current  = TempCursor;
			}
		}

		#region INI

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
				// Each value is written under the "Notes" section; LoadINI reads the same keys
				// back.
				WritePrivateProfileString("Notes", "WindowTop", g_WindowTop.ToString(), filename_);
				WritePrivateProfileString("Notes", "WindowLeft", g_WindowLeft.ToString(), filename_);
				WritePrivateProfileString("Notes", "WindowHeight", g_WindowHeight.ToString(), filename_);
				WritePrivateProfileString("Notes", "WindowWidth", g_WindowWidth.ToString(), filename_);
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

				// WindowTop
				tempInt32 = Convert.ToInt32(GetPrivateProfileString
						("Notes", "WindowTop", "", tempString, 50, filename_));
				// Top may lie between 0 and the screen height minus 100, keeping at least 100
				// pixels of the window on the primary screen; out of range falls back to 0.
				g_WindowTop = uUtility.CheckInt32Range(
						uINI.FormatReturnedString(tempString, tempInt32),
						"Image/Sequence Notes: Top",
						0,
						Screen.PrimaryScreen.Bounds.Height - 100,
						0, false, true);

				// WindowLeft
				tempInt32 = Convert.ToInt32(GetPrivateProfileString
						("Notes", "WindowLeft", "", tempString, 50, filename_));
				g_WindowLeft = uUtility.CheckInt32Range(
						uINI.FormatReturnedString(tempString, tempInt32),
						"Image/Sequence Notes: Left",
						0,
						Screen.PrimaryScreen.Bounds.Width - 100,
						0, false, true);

				// WindowHeight
				tempInt32 = Convert.ToInt32(GetPrivateProfileString
						("Notes", "WindowHeight", "", tempString, 50, filename_));
				// Height and width here range from 0 to the full screen size, with 0 as default,
				// unlike the other windows which use their minimums.
				g_WindowHeight = uUtility.CheckInt32Range(
						uINI.FormatReturnedString(tempString, tempInt32),
						"Image/Sequence Notes: Height",
						0,
						Screen.PrimaryScreen.Bounds.Height,
						0, true, true);

				// WindowWidth
				tempInt32 = Convert.ToInt32(GetPrivateProfileString
						("Notes", "WindowWidth", "", tempString, 50, filename_));
				g_WindowWidth = uUtility.CheckInt32Range(
						uINI.FormatReturnedString(tempString, tempInt32),
						"Image/Sequence Notes: Width",
						0,
						Screen.PrimaryScreen.Bounds.Width,
						0, true, true);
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
