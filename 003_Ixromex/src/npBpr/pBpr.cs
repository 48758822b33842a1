/*
 * Keeps a user-editable bad-pixel mask in an 8-bit MIL image buffer the size of the camera image,
 * where any nonzero byte marks a pixel. It also keeps one user bad row and one bad column, stored
 * in the [UserBpr] INI section. AllocateMilBuffers must run before the mask is loaded or edited,
 * and FreeMILBuffers releases it. LoadUserBprMask fills the mask from BPR\UserBprMask.imb, first
 * creating an all-zero file if none exists; the add and remove methods then change one pixel at a
 * time. After each change the nonzero pixels are counted for the vBpr form, and
 * pCalibration.BprContext_Assign_Threadlock is called so calibration uses the new mask.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;
using Matrox.MatroxImagingLibrary;
using Ixromex.npCalibration;
using Ixromex.nuGraphics;
using Ixromex.nuCal;
using Ixromex.nuMil;
using Ixromex.nuUtility;
using Ixromex.nuINI;
using Ixromex.nvBpr;
using Ixromex.npException;

namespace Ixromex.npBpr
{
	static class pBpr
	{
		private const int BAD_ROW_DEFAULT                                = -1;   // A bad row or column of -1 means force not available or off
		private const int BAD_COLUMN_DEFAULT                             = -1;

		[DllImport("kernel32")]
		private static extern int				GetPrivateProfileString( string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath );
		[DllImport("kernel32")]
		private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceCounter(out Int64 lpPerformanceCount);
		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceFrequency(out Int64 lpFrequency);

		public static		int					g_BadRow;
		public static		int					g_BadColumn;
		public static		int					g_WindowTop;
		public static		int					g_WindowLeft;
		public static		vBpr				g_Form;
		public static		bool				g_FLoaded;
		/// <summary>
		/// Stays M_NULL until AllocateMilBuffers runs; FreeMILBuffers compares against M_NULL
		/// before freeing.
		/// </summary>
		public static		MIL_ID				g_milUserBprMaskU8;
		public static		bool				g_ShowUserBpr;
		public static		bool				g_ColorBlack;
		public static		pCalibration.E_BprAddRemove g_UserBprAddRemove;

		static pBpr()
		{
			g_BadRow                     = 0;
			g_BadColumn                  = 0;
			g_WindowTop                  = 0;
			g_WindowLeft                 = 0;
			g_FLoaded                    = false;
			g_milUserBprMaskU8           = MIL.M_NULL;
			g_ShowUserBpr				 = false;
			g_ColorBlack				 = false;
			g_UserBprAddRemove			 = pCalibration.E_BprAddRemove.noChange;
		}

		// FORMS
		public static void Showform(Form owner_)
		{
			try
			{
				// A loaded form is restored and activated. Otherwise a new vBpr replaces one that
				// is missing or disposed, and is shown with the given owner.
				if (!g_FLoaded)
				{
					if (g_Form == null)
					{
						g_Form = new vBpr();
					}
					else if (g_Form.IsDisposed)
					{
						g_Form = new vBpr();
					}
					g_Form.Show(owner_);
				}
				else
				{
					g_Form.WindowState = FormWindowState.Normal;
					g_Form.Activate();
				}
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		public static void AllocateMilBuffers()
		{
			try
			{
				// Unsigned 8-bit, one byte per pixel, sized from uCal.g_ImageSizeX and
				// g_ImageSizeY, so those must be set before this call. The attributes let the
				// buffer be processed and displayed as well as stored.
				MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 8 + MIL.M_UNSIGNED, MIL.M_IMAGE | MIL.M_PROC | MIL.M_DISP, ref g_milUserBprMaskU8);
				// Starts with no pixel marked.
				MIL.MbufClear(g_milUserBprMaskU8, 0);
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		public static void FreeMILBuffers()
		{
			try
			{
				if (g_milUserBprMaskU8 != MIL.M_NULL)
				{
					MIL.MbufFree(g_milUserBprMaskU8);
				}
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		public static void LoadUserBprMask()
		{
			Cursor tmpCursor = null;
			string strUserBprFilename = "";
			FileStream inputStream = null;
			BinaryReader inputReader = null;
			Encoding encode;
			MIL_INT milSizeBit = MIL.M_NULL;
			MIL_INT milDepth = MIL.M_NULL;
			MIL_INT milSizeX = 0;
			MIL_INT milSizeY = 0;
			int imageBufferBytes = 0;
			byte[] savedData = null;

			try
			{
				// The previous cursor is restored in the outer finally, whatever happens below.
				tmpCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;

				uUtility.MakeSureDirectoryExists(uUtility.g_FileDir + "BPR");
				strUserBprFilename = uUtility.g_FileDir + "BPR\\UserBprMask.imb";
				// A missing file is created with one zero byte per pixel, so the read below finds
				// a file. For a 1024 by 1024 image that is 1,048,576 bytes.
				if (!File.Exists(strUserBprFilename))
				{
					encode = Encoding.UTF32;
					imageBufferBytes = Convert.ToInt32(uCal.g_ImageSizeY * uCal.g_ImageSizeX);
					savedData = new byte[imageBufferBytes];
					Array.Clear(savedData, 0, savedData.Length);

					using (FileStream stream = new FileStream(strUserBprFilename, FileMode.Create, FileAccess.Write, FileShare.None))
					{
						using (BinaryWriter writer = new BinaryWriter(stream, encode))
						{
							// BinaryWriter.Write(byte[]) writes the bytes raw with no length
							// prefix, so the file holds only pixel data. The UTF32 encoding
							// applies to strings only and does not change this output.
							writer.Write(savedData);
							writer.Close();
						}
						stream.Close();
					}
					savedData = null;
				}

				if (File.Exists(strUserBprFilename))
				{
					encode = Encoding.UTF32;
					MIL.MbufInquire(g_milUserBprMaskU8, MIL.M_SIZE_BIT, ref milSizeBit);
					MIL.MbufInquire(g_milUserBprMaskU8, 1022, ref milDepth);
					MIL.MbufInquire(g_milUserBprMaskU8, MIL.M_SIZE_X, ref milSizeX);
					MIL.MbufInquire(g_milUserBprMaskU8, MIL.M_SIZE_Y, ref milSizeY);
					// Bytes to read equal bytes per pixel times width times height, taken from the
					// allocated buffer rather than from uCal. For this 8-bit mask M_SIZE_BIT is 8,
					// which gives one byte per pixel.
					imageBufferBytes = Convert.ToInt32((milSizeBit / 8) * milSizeY * milSizeX);

					// Any exception while opening, reading or applying the file is caught by the
					// empty handlers below. It never reaches pException, and the reader and stream
					// are still closed.
					try
					{
						if(File.Exists(strUserBprFilename))
						{
							inputStream = new FileStream(strUserBprFilename, FileMode.Open, FileAccess.Read, FileShare.None);
							inputReader = new BinaryReader(inputStream, encode);
							// ReadBytes returns fewer bytes than requested if the file is shorter,
							// instead of throwing.
							savedData = inputReader.ReadBytes(imageBufferBytes);
							MIL.MbufPut(g_milUserBprMaskU8, savedData);
							// Runs only after the put succeeds, so calibration is rebuilt from the
							// mask just loaded.
							pCalibration.BprContext_Assign_Threadlock();
						}
						else
						{
							MIL.MbufClear(g_milUserBprMaskU8, 0);
						}
					}
					catch (FileNotFoundException) {}
					catch (EndOfStreamException) {}
					catch (Exception) {}
					finally
					{
						if (inputReader != null) { inputReader.Close(); }
						if (inputStream != null) { inputStream.Close(); }
					}
				}
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
			finally
			{
				Cursor.Current = tmpCursor;


				if (inputStream != null)
				{
					inputStream.Dispose();
				}

				if (inputReader != null)
				{
					inputReader.Dispose();
				}
			}
		}

		public static void AddBadPixelToUserBprMask(int row_, int col_)
		{
			byte[,] milBufData = null;

			try
			{
				// The whole mask is copied out, one byte is changed, and the whole mask is written
				// back. The array is indexed [row, column] to match the buffer's height by width
				// layout. A row or column out of range throws after the get and before the put, so
				// the buffer stays unchanged and the error goes to pException.
				milBufData = new byte[uCal.g_ImageSizeY, uCal.g_ImageSizeX];
				MIL.MbufGet(g_milUserBprMaskU8, milBufData);
				// Marking a pixel that is already marked leaves the count unchanged.
				milBufData[row_, col_] = 1;
				MIL.MbufPut(g_milUserBprMaskU8, milBufData);
				// After every edit the mask is recounted, the calibration context is reassigned
				// and the bad pixels are redrawn, in that order. This keeps the displayed count,
				// the correction and the overlay in step with the mask.
				CountAndDisplayNumBadPixels(g_milUserBprMaskU8);
				pCalibration.BprContext_Assign_Threadlock();
				uGraphics.ShowBadPixels();
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		public static void RemoveBadPixelFromUserBprMask(int row_, int col_)
		{
			byte[,] milBufData = null;

			try
			{
				milBufData = new byte[uCal.g_ImageSizeY, uCal.g_ImageSizeX];
				MIL.MbufGet(g_milUserBprMaskU8, milBufData);
				// Clearing a pixel that was never marked changes no data but still runs the
				// recount and refresh.
				milBufData[row_, col_] = 0;
				MIL.MbufPut(g_milUserBprMaskU8, milBufData);
				CountAndDisplayNumBadPixels(g_milUserBprMaskU8);
				pCalibration.BprContext_Assign_Threadlock();
				uGraphics.ShowBadPixels();
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		/// <summary>
		/// Counts mask pixels whose value is greater than 0, using a MIL statistics context with a
		/// greater-than condition and a low bound of 0. Bytes of 1 and of 255 both count, so a mask
		/// with three such pixels shows 3.
		/// </summary>
		public static void CountAndDisplayNumBadPixels(MIL_ID milMaskU8_)
		{
			MIL_ID milStatContext = MIL.M_NULL;
			MIL_ID milStatResult = MIL.M_NULL;
			MIL_INT milNBadPixels = 0;

			try
			{
				MIL.MimAlloc(uMil.g_milSystem, MIL.M_STATISTICS_CONTEXT, MIL.M_DEFAULT, ref milStatContext);
				MIL.MimControl(milStatContext, MIL.M_CONDITION, MIL.M_GREATER);
				MIL.MimControl(milStatContext, MIL.M_COND_LOW, 0);
				MIL.MimControl(milStatContext, MIL.M_STAT_NUMBER, MIL.M_ENABLE);

				MIL.MimAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_STAT_RESULT, ref milStatResult);

				MIL.MimStatCalculate(milStatContext, milMaskU8_, milStatResult, MIL.M_DEFAULT);
				MIL.MimGetResult(milStatResult, MIL.M_STAT_NUMBER + MIL.M_TYPE_MIL_INT, ref milNBadPixels);

				// The count is always computed, but it is shown only while the form is loaded.
				if(g_FLoaded)
				{
					g_Form.IlblBprCount_Text = milNBadPixels.ToString();
				}
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
			finally
			{
				// The result and the context are freed on every path, including after an error.
				// Each one is freed only if its allocation got as far as setting its ID.
				if (milStatResult != MIL.M_NULL)
				{
					MIL.MimFree(milStatResult);
				}

				if (milStatContext != MIL.M_NULL)
				{
					MIL.MimFree(milStatContext);
				}
			}
		}

		public static void Set_ShowUserBpr(Boolean show_)
		{
			try
			{
				// Stored in any case and copied to the checkbox only when the form is loaded;
				// Set_UserBprAddRemove follows the same pattern.
				g_ShowUserBpr = show_;

				if (g_FLoaded)
				{
					g_Form.IchkShowUserBpr_Checked              = g_ShowUserBpr;
				}
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		public static void Set_UserBprAddRemove(pCalibration.E_BprAddRemove addRem_)
		{
			try
			{
				g_UserBprAddRemove = addRem_;

				if (g_FLoaded)
				{
					g_Form.IAddRemove = g_UserBprAddRemove;
				}
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		// SETINI
		public static void SetIni_vBpr()
		{
			// Re-applies the current bad row and column so the form's spin boxes show them.
			SetIni_BadRow(g_BadRow);
			SetIni_BadColumn(g_BadColumn);
		}

		public static void SetIni_BadRow(int row_)
		{
			// The accepted range is -1 to the image height minus 1, and anything else becomes -1.
			// With a 1024-row image, 5 stays 5 and 1024 becomes -1.
			if ((row_ >= BAD_ROW_DEFAULT) && (row_ < uCal.g_ImageSizeY))
			{
				g_BadRow = row_;
			}
			else
			{
				g_BadRow = BAD_ROW_DEFAULT;
			}

			// Also written to the last slot, MAX_BAD_ROW_COL - 1, of pCalibration.g_BadRow.
			pCalibration.g_BadRow[pCalibration.MAX_BAD_ROW_COL - 1] = row_;

			if (g_FLoaded)
			{
				// Maximum is widened first, so setting Minimum to -1 never meets a smaller old
				// Maximum. The real limit of image height minus 1 follows. Value is set last, when
				// g_BadRow already lies inside the new range.
				g_Form.InudBadRow_Maximum = decimal.MaxValue;
				g_Form.InudBadRow_Minimum = new decimal(BAD_ROW_DEFAULT);
				g_Form.InudBadRow_Maximum = new decimal(uCal.g_ImageSizeY - 1);
				g_Form.InudBadRow_Value   = new decimal(g_BadRow);
			}
		}

		public static void SetIni_BadColumn(int col_)
		{
			// Same rule as SetIni_BadRow, but using the image width; the value passed in also goes
			// to the last slot of pCalibration.g_BadColumn.
			if ((col_ >= BAD_COLUMN_DEFAULT) && (col_ < uCal.g_ImageSizeX))
			{
				g_BadColumn = col_;
			}
			else
			{
				g_BadColumn = BAD_COLUMN_DEFAULT;
			}
			pCalibration.g_BadColumn[pCalibration.MAX_BAD_ROW_COL - 1] = col_;

			if (g_FLoaded)
			{
				// Same order as for the row control: widen the maximum, set the minimum, narrow
				// the maximum, then set the value.
				g_Form.InudBadColumn_Maximum = decimal.MaxValue;
				g_Form.InudBadColumn_Minimum = new decimal(BAD_COLUMN_DEFAULT);
				g_Form.InudBadColumn_Maximum = new decimal(uCal.g_ImageSizeX - 1);
				g_Form.InudBadColumn_Value   = new decimal(g_BadColumn);
			}
		}

		// INI
		public static void SaveINI(string filename_)
		{
			try
			{
				WritePrivateProfileString("UserBpr", "BadRow",				g_BadRow.ToString(),		filename_);
				WritePrivateProfileString("UserBpr", "BadColumn",			g_BadColumn.ToString(),		filename_);
				WritePrivateProfileString("UserBpr", "WindowTop",			g_WindowTop.ToString(),		filename_);
				WritePrivateProfileString("UserBpr", "WindowLeft",			g_WindowLeft.ToString(),	filename_);
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		public static void LoadINI(string filename_)
		{
			StringBuilder temp = null;
			int tempActual = 0;

			try
			{
				// One 50-character StringBuilder is reused for every key, and the copied character
				// count is passed with it to uINI.FormatReturnedString.
				temp		= new StringBuilder(50);
			
				tempActual	 = Convert.ToInt32(GetPrivateProfileString("UserBpr", "BadRow",	"",	temp, 50, filename_));
				// The row and column read from the file must lie between -1 and the image size
				// minus 1, with -1 as the fallback. uCal's image size must therefore be known
				// before this call.
				g_BadRow	 = uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, tempActual), "User Bad Row", BAD_ROW_DEFAULT, (uCal.g_ImageSizeY - 1), BAD_ROW_DEFAULT, true, true);
				tempActual	 = Convert.ToInt32(GetPrivateProfileString("UserBpr", "BadColumn",	"",	temp, 50, filename_));
				g_BadColumn	 = uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, tempActual), "User Bad Column", BAD_COLUMN_DEFAULT, (uCal.g_ImageSizeX - 1), BAD_COLUMN_DEFAULT, true, true);

				tempActual	 = Convert.ToInt32(GetPrivateProfileString("UserBpr", "WindowTop",	"",	temp, 50, filename_));
				// Window position is limited to the primary screen's size less 100 pixels.
				g_WindowTop	 = uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, tempActual), "Bad Pixel Replacement: Top", 0, (Screen.PrimaryScreen.Bounds.Height - 100), 0, false, true);
				tempActual	 = Convert.ToInt32(GetPrivateProfileString("UserBpr", "WindowLeft",	"",	temp, 50, filename_));
				g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, tempActual), "Bad Pixel Replacement: Left", 0, (Screen.PrimaryScreen.Bounds.Width - 100), 0, false, true);
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}
	}
}
