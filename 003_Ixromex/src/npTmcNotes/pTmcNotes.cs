namespace Ixromex.npTmcNotes
{
	#region Using

	using System;
	using System.IO;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using System.Text;

	using Ixromex.nvTmcNotes;
	using Ixromex.nuImage;
	using Ixromex.nuSeq;
	using Ixromex.nuFile;
	using Ixromex.nuPalette;
	using Ixromex.nuUtility;
	using Ixromex.npException;
	using Ixromex.nuINI;
    using System.Drawing;
	using Ixromex.npTmcUi;

	#endregion  // Using

	//**************************************************************************
	// Class pTmcNotes is a collection of functions and data that is global to the
	// Test Model Corresponence process.
	//**************************************************************************
	static class pTmcNotes
	{
		//**********************************************************************
		// Constants
		//**********************************************************************
		public const int HEIGHT_MIN = 160;
		public const int WIDTH_MIN = 350;

		//**********************************************************************
		// Global Data
		//**********************************************************************
		#region

		public static int g_WindowTop = 0;			// top of window position
		/// <summary>
		/// Window position and size are restored from the "TmcNotes" INI section.
		/// </summary>
		public static int g_WindowLeft = 0;			// left of window position
		public static int g_WindowHeight = 0;		// height of window
		public static int g_WindowWidth = 0;		// width of the window
		public static vTmcNotes g_Form = null;		// the views form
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
						g_Form = new vTmcNotes();
					}
					// else m_form not created, but must have existed at some point,
					else
					{
						// if disposed,
						if (g_Form.IsDisposed)
						{
							// recreate m_form
							g_Form = new vTmcNotes();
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
		// Purpose : Saves notes to the model comparison file
		//
		// Returns	: Returns true for success and false for failure
		//==========================================================================
		public static bool SaveNotes(string filename_)
		{
			Cursor TempCursor = null;

			// exceptions are handled internally
			try
			{
				// if directory is bad,
				if (!Directory.Exists(Path.GetDirectoryName(filename_)))
				{
					// Nothing is written unless the target directory exists, the project window is
					// loaded and its notes are not empty; each case returns false without a
					// message.
					return false;
				}

				if (!pTmcUi.g_FLoaded)
				{
					return false;
				}

				if (pTmcUi.g_Form.g_ProjectNotes == "")
				{
					return false;
				}

				// The wait cursor is set only after the checks, so the early returns restore a
				// null cursor in the finally block.
				TempCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;

				uFile.OpenFileStreamForWrite(filename_);
				// A file header is written first so the file has the same layout OpenNotes reads
				// with ReadFileHeader.
				uFile.WriteFileHeader(
						uUtility.g_FileVerMaj,
						uUtility.g_FileVerMin,
						uUtility.g_FileVerBld,
						uUtility.g_FileVerRev,
						DateTime.Now,
						Convert.ToSingle(uImage.g_BkgndTempCImage),
						0,
						0,
						0,
                        1,
						0,																// headerless
						0,																// no filter
						0,																// no image overlay
						0,																// no serial number
						0);

				// write the notes
				uFile.WriteNotesHeader(pTmcUi.g_Form.g_ProjectNotes);
				// Notes follow their header and the stream is closed only on success; an exception
				// skips the close.
				uFile.WriteNotes(pTmcUi.g_Form.g_ProjectNotes);
				uFile.CloseFileStreamForWrite();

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

		//==========================================================================
		// Function: OpenNotes
		//
		// Purpose : Opens notes from the model comparison file
		//
		// Returns	: Returns true for success and false for failure
		//==========================================================================
		public static bool OpenNotes(string filename_)
		{
			Cursor TempCursor = null;

			// exceptions are handled internally
			try
			{
				// if file does not exist
				if (!File.Exists(filename_))
				{
					return false;
				}

				// Notes are loaded into the project window, so it must be loaded before the file
				// is opened.
				if (!pTmcUi.g_FLoaded)
				{
					return false;
				}

				TempCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;

				uFile.OpenFileStreamForRead(filename_);
				uFile.ReadFileHeader();

				// Each early return closes the read stream itself, since no finally block does.
				if (uFile.g_NotesExistsRead == 0)
				{
					uUtility.ShowExclamMessage(
						"There are no notes contained in th file.",
						"\r\n\n" + filename_,
						"Open Model Comparison Notes",
						true);

					uFile.CloseFileStreamForRead();
					return false;
				}

                uFile.ReadNotesHeader();
				if (uFile.g_NotesLenRead == 0)
				{
					uFile.CloseFileStreamForRead();
					return false;
				}

				uFile.ReadNotes();
				uFile.CloseFileStreamForRead();

				// Notes are decoded as UTF-32 and stored in the project window even when this
				// notes window is not loaded.
				pTmcUi.g_Form.g_ProjectNotes = Encoding.UTF32.GetString(uFile.g_NotesRead);

				// if form loaded, show the notes
				if (g_FLoaded)
				{
					g_Form.ItxtMcNotes_Text = pTmcUi.g_Form.g_ProjectNotes;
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
				// Each value is written under the "TmcNotes" section; LoadINI reads the same keys
				// back.
				WritePrivateProfileString("TmcNotes", "WindowTop", g_WindowTop.ToString(), filename_);
				WritePrivateProfileString("TmcNotes", "WindowLeft", g_WindowLeft.ToString(), filename_);
				WritePrivateProfileString("TmcNotes", "WindowHeight", g_WindowHeight.ToString(), filename_);
				WritePrivateProfileString("TmcNotes", "WindowWidth", g_WindowWidth.ToString(), filename_);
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
						("TmcNotes", "WindowTop", "", tempString, 50, filename_));
				// Top may lie between 0 and the screen height minus 100; out of range falls back
				// to 0.
				g_WindowTop = uUtility.CheckInt32Range(
						uINI.FormatReturnedString(tempString, tempInt32),
						"Thermal Model Comparison Notes: Top",
						0,
						Screen.PrimaryScreen.Bounds.Height - 100,
						0, false, true);

				// WindowLeft
				tempInt32 = Convert.ToInt32(GetPrivateProfileString
						("TmcNotes", "WindowLeft", "", tempString, 50, filename_));
				g_WindowLeft = uUtility.CheckInt32Range(
						uINI.FormatReturnedString(tempString, tempInt32),
						"Thermal Model Comparison Notes: Left",
						0,
						Screen.PrimaryScreen.Bounds.Width - 100,
						0, false, true);

				// WindowHeight
				tempInt32 = Convert.ToInt32(GetPrivateProfileString
						("TmcNotes", "WindowHeight", "", tempString, 50, filename_));
				// Height may reach the full screen height, with HEIGHT_MIN as both lower bound and
				// default.
				g_WindowHeight = uUtility.CheckInt32Range(
						uINI.FormatReturnedString(tempString, tempInt32),
						"Thermal Model Comparison Notes: Height",
						HEIGHT_MIN,
						Screen.PrimaryScreen.Bounds.Height,
						HEIGHT_MIN, true, true);

				// WindowWidth
				tempInt32 = Convert.ToInt32(GetPrivateProfileString
						("TmcNotes", "WindowWidth", "", tempString, 50, filename_));
				g_WindowWidth = uUtility.CheckInt32Range(
						uINI.FormatReturnedString(tempString, tempInt32),
						"Thermal Model Comparison Notes: Width",
						WIDTH_MIN,
						Screen.PrimaryScreen.Bounds.Width,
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
