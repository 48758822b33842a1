/*
 * Holds settings for four fixed and four adjustable positioning blocks: whether each one exists,
 * its rotation, and its X and Y hole numbers, kept in parallel arrays indexed 0 to 3. SaveINI
 * writes every array entry to the "PositionBlock" section of an INI file under a key that ends in
 * the index, plus the window position. LoadINI reads the same keys in a loop, checks each one
 * against a range and a fallback, and restores the window position only when asked to. Showform
 * keeps a single vPosBlocks form and either shows it or brings it forward.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Ixromex.npException;
using Ixromex.nvPosBlocks;
using Ixromex.nuUtility;
using Ixromex.nuINI;

namespace Ixromex.npPosBlocks
{
    static class pPosBlocks
    {
		/* Constants */
		public enum E_BlockRotation
        {
            /// <summary>
            /// Stored in the INI file as the integer values 0 to 3, and LoadINI accepts exactly
            /// that range.
            /// </summary>
            horizUp = 0,
            horizDown = 1,
            vertLeft = 2,
			vertRight = 3
        }
		/// <summary>
		/// These are the upper bounds LoadINI allows for X and Y hole numbers, with 0 as the lower
		/// bound, so X runs from 0 to 30 and Y from 0 to 27.
		/// </summary>
		public const int HORIZ_HOLES = 30;
		public const int VERT_HOLES = 27;
		/// <summary>
		/// These are the fallbacks for missing or rejected values: a block is absent, fixed blocks
		/// use vertRight (3), adjustable blocks use vertLeft (2), and hole numbers are 8 for fixed
		/// and 16 for adjustable blocks.
		/// </summary>
		private const bool BLOCK_EXISTS_DEFAULT = false;
		private const E_BlockRotation FIXED_BLOCK_ROTATION_DEFAULT = E_BlockRotation.vertRight;
		private const E_BlockRotation ADV_BLOCK_ROTATION_DEFAULT = E_BlockRotation.vertLeft;
		private const int FIXED_XY_HOLE_NUMBER_DEFAULT = 8;
		private const int ADJ_XY_HOLE_NUMBER_DEFAULT = 16;

		/* Public variables */
		public static bool[] g_FixedBlockExists = new bool[4];
		/// <summary>
		/// Each array has four entries, and index i matches the digit at the end of its INI key;
		/// FixedBlockHoleNumX2, for example, belongs to g_FixedBlockHoleNumX[2].
		/// </summary>
		public static E_BlockRotation[] g_FixedBlockRotPos = new E_BlockRotation[4];
		public static int[] g_FixedBlockHoleNumX = new int[4];
		public static int[] g_FixedBlockHoleNumY = new int[4];
		public static bool[] g_AdjBlockExists = new bool[4];
		public static E_BlockRotation[] g_AdjBlockRotPos = new E_BlockRotation[4];
		public static int[] g_AdjBlockHoleNumX = new int[4];
		public static int[] g_AdjBlockHoleNumY = new int[4];

		/// <summary>
		/// These are saved every time but loaded only when LoadINI is called with loadWindowPos_
		/// true.
		/// </summary>
		public static int g_WindowTop = 0;
		public static int g_WindowLeft = 0;

		/* Form variables */
		public static vPosBlocks g_Form;
		public static bool g_FLoaded = false;

		public static string g_SaveDir = "";
		public static string g_OpenFilename = "";
		public static string g_OpenOldFilename = "";
		public static string g_ExportDir = "";

		/* Windows API Functions */
		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString(string Section, string Key, string Default,
			System.Text.StringBuilder RetVal, int Size, string FilePath);
		[DllImport("kernel32")]
		private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);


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
				// When the form is not marked as loaded, a new one is made if none exists or the
				// old one is disposed, and then it is shown with the given owner.
				if (!g_FLoaded)
				{
					if (g_Form == null)
					{
						g_Form = new vPosBlocks();
					}
					if(g_Form.IsDisposed)
						g_Form = new vPosBlocks();
					g_Form.Show(owner_);
				}
				else
				{
					// This branch needs g_Form to be assigned while g_FLoaded is true; it restores
					// a minimized form and activates it.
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
				// bool.ToString writes "True" or "False", which is the text LoadINI hands to
				// uUtility.CheckBoolean.
				WritePrivateProfileString("PositionBlock", "FixedBlockExists0", g_FixedBlockExists[0].ToString(), filename_);
				WritePrivateProfileString("PositionBlock", "FixedBlockExists1", g_FixedBlockExists[1].ToString(), filename_);
				WritePrivateProfileString("PositionBlock", "FixedBlockExists2", g_FixedBlockExists[2].ToString(), filename_);
				WritePrivateProfileString("PositionBlock", "FixedBlockExists3", g_FixedBlockExists[3].ToString(), filename_);

				// Rotations are cast to int before formatting, so the file holds 0 to 3 rather
				// than member names.
				WritePrivateProfileString("PositionBlock", "FixedBlockRotPos0", ((int)g_FixedBlockRotPos[0]).ToString("d"), filename_);
				WritePrivateProfileString("PositionBlock", "FixedBlockRotPos1", ((int)g_FixedBlockRotPos[1]).ToString("d"), filename_);
				WritePrivateProfileString("PositionBlock", "FixedBlockRotPos2", ((int)g_FixedBlockRotPos[2]).ToString("d"), filename_);
				WritePrivateProfileString("PositionBlock", "FixedBlockRotPos3", ((int)g_FixedBlockRotPos[3]).ToString("d"), filename_);

				WritePrivateProfileString("PositionBlock", "FixedBlockHoleNumX0", g_FixedBlockHoleNumX[0].ToString(), filename_);
				WritePrivateProfileString("PositionBlock", "FixedBlockHoleNumX1", g_FixedBlockHoleNumX[1].ToString(), filename_);
				WritePrivateProfileString("PositionBlock", "FixedBlockHoleNumX2", g_FixedBlockHoleNumX[2].ToString(), filename_);
				WritePrivateProfileString("PositionBlock", "FixedBlockHoleNumX3", g_FixedBlockHoleNumX[3].ToString(), filename_);

				WritePrivateProfileString("PositionBlock", "FixedBlockHoleNumY0", g_FixedBlockHoleNumY[0].ToString(), filename_);
				WritePrivateProfileString("PositionBlock", "FixedBlockHoleNumY1", g_FixedBlockHoleNumY[1].ToString(), filename_);
				WritePrivateProfileString("PositionBlock", "FixedBlockHoleNumY2", g_FixedBlockHoleNumY[2].ToString(), filename_);
				WritePrivateProfileString("PositionBlock", "FixedBlockHoleNumY3", g_FixedBlockHoleNumY[3].ToString(), filename_);


				// The adjustable blocks are written under the same key pattern with the prefix
				// "Adj" instead of "Fixed".
				WritePrivateProfileString("PositionBlock", "AdjBlockExists0", g_AdjBlockExists[0].ToString(), filename_);
				WritePrivateProfileString("PositionBlock", "AdjBlockExists1", g_AdjBlockExists[1].ToString(), filename_);
				WritePrivateProfileString("PositionBlock", "AdjBlockExists2", g_AdjBlockExists[2].ToString(), filename_);
				WritePrivateProfileString("PositionBlock", "AdjBlockExists3", g_AdjBlockExists[3].ToString(), filename_);

				WritePrivateProfileString("PositionBlock", "AdjBlockRotPos0", ((int)g_AdjBlockRotPos[0]).ToString("d"), filename_);
				WritePrivateProfileString("PositionBlock", "AdjBlockRotPos1", ((int)g_AdjBlockRotPos[1]).ToString("d"), filename_);
				WritePrivateProfileString("PositionBlock", "AdjBlockRotPos2", ((int)g_AdjBlockRotPos[2]).ToString("d"), filename_);
				WritePrivateProfileString("PositionBlock", "AdjBlockRotPos3", ((int)g_AdjBlockRotPos[3]).ToString("d"), filename_);

				WritePrivateProfileString("PositionBlock", "AdjBlockHoleNumX0", g_AdjBlockHoleNumX[0].ToString(), filename_);
				WritePrivateProfileString("PositionBlock", "AdjBlockHoleNumX1", g_AdjBlockHoleNumX[1].ToString(), filename_);
				WritePrivateProfileString("PositionBlock", "AdjBlockHoleNumX2", g_AdjBlockHoleNumX[2].ToString(), filename_);
				WritePrivateProfileString("PositionBlock", "AdjBlockHoleNumX3", g_AdjBlockHoleNumX[3].ToString(), filename_);

				WritePrivateProfileString("PositionBlock", "AdjBlockHoleNumY0", g_AdjBlockHoleNumY[0].ToString(), filename_);
				WritePrivateProfileString("PositionBlock", "AdjBlockHoleNumY1", g_AdjBlockHoleNumY[1].ToString(), filename_);
				WritePrivateProfileString("PositionBlock", "AdjBlockHoleNumY2", g_AdjBlockHoleNumY[2].ToString(), filename_);
				WritePrivateProfileString("PositionBlock", "AdjBlockHoleNumY3", g_AdjBlockHoleNumY[3].ToString(), filename_);

				// The window position is written even though a caller may choose not to read it
				// back.
				WritePrivateProfileString("PositionBlock", "WindowTop", g_WindowTop.ToString(), filename_);
				WritePrivateProfileString("PositionBlock", "WindowLeft", g_WindowLeft.ToString(), filename_);
			}
			catch(Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
		/// <summary>
		/// loadWindowPos_ lets a caller read the block settings from a file while keeping the
		/// current window position.
		/// </summary>
		public static void LoadINI(string filename_, bool loadWindowPos_)
		{
			int i = 0;
			System.Text.StringBuilder tempString = null;
			int nameLength = 0;

			try
			{
				tempString = new System.Text.StringBuilder(50);

				// The loop runs for i = 0, 1, 2 and 3, reading all eight keys of one fixed block
				// and one adjustable block on each pass.
				for(i = 0; i <= 3; i++)
				{
					nameLength = Convert.ToInt32(GetPrivateProfileString("PositionBlock", "FixedBlockExists" + i.ToString(), "", tempString, 50, filename_));
					// The key name is built from the index, such as "FixedBlockExists0", and false
					// is passed as the fallback.
					g_FixedBlockExists[i] = uUtility.CheckBoolean(uINI.FormatReturnedString(tempString, nameLength), 
						"Positioning Blocks: Fixed Block " + i.ToString() + " Exists", false, true, true); 

					nameLength = Convert.ToInt32(GetPrivateProfileString("PositionBlock", "FixedBlockRotPos" + i.ToString(), "", tempString, 50, filename_));
					// The range passed is 0 (horizUp) to 3 (vertRight), with vertRight as the
					// fallback, and the checked integer is cast back to E_BlockRotation.
					g_FixedBlockRotPos[i] = (E_BlockRotation)uUtility.CheckInt32Range(uINI.FormatReturnedString(tempString, nameLength),
						"Positioning Blocks: Fixed Block " + i.ToString() + " Rotation", Convert.ToInt32(E_BlockRotation.horizUp), 
						Convert.ToInt32(E_BlockRotation.vertRight), Convert.ToInt32(E_BlockRotation.vertRight), true, true);

					nameLength = Convert.ToInt32(GetPrivateProfileString("PositionBlock", "FixedBlockHoleNumX" + i.ToString(), "", tempString, 50, filename_));
					// Hole X is checked from 0 to HORIZ_HOLES (30) with fallback 8; hole Y below
					// uses 0 to VERT_HOLES (27).
					g_FixedBlockHoleNumX[i] = uUtility.CheckInt32Range(uINI.FormatReturnedString(tempString, nameLength),
						"Positioning Blocks: Fixed Block " + i.ToString() + " Hole X", 0, HORIZ_HOLES, FIXED_XY_HOLE_NUMBER_DEFAULT, true, true);

					nameLength = Convert.ToInt32(GetPrivateProfileString("PositionBlock", "FixedBlockHoleNumY" + i.ToString(), "", tempString, 50, filename_));
					g_FixedBlockHoleNumY[i] = uUtility.CheckInt32Range(uINI.FormatReturnedString(tempString, nameLength),
						"Positioning Blocks: Fixed Block " + i.ToString() + " Hole Y", 0, VERT_HOLES, FIXED_XY_HOLE_NUMBER_DEFAULT, true, true);


					nameLength = Convert.ToInt32(GetPrivateProfileString("PositionBlock", "AdjBlockExists" + i.ToString(), "", tempString, 50, filename_));
					g_AdjBlockExists[i] = uUtility.CheckBoolean(uINI.FormatReturnedString(tempString, nameLength), 
						"Positioning Blocks: Adjustable Block " + i.ToString() + " Exists", false, true, true); 

					nameLength = Convert.ToInt32(GetPrivateProfileString("PositionBlock", "AdjBlockRotPos" + i.ToString(), "", tempString, 50, filename_));
					// Same range as the fixed block, but the fallback here is vertLeft (2).
					g_AdjBlockRotPos[i] = (E_BlockRotation)uUtility.CheckInt32Range(uINI.FormatReturnedString(tempString, nameLength),
						"Positioning Blocks: Adjustable Block " + i.ToString() + " Rotation", Convert.ToInt32(E_BlockRotation.horizUp), 
						Convert.ToInt32(E_BlockRotation.vertRight), Convert.ToInt32(E_BlockRotation.vertLeft), true, true);

					nameLength = Convert.ToInt32(GetPrivateProfileString("PositionBlock", "AdjBlockHoleNumX" + i.ToString(), "", tempString, 50, filename_));
					// Adjustable hole numbers use the same bounds as fixed ones but fall back to
					// 16.
					g_AdjBlockHoleNumX[i] = uUtility.CheckInt32Range(uINI.FormatReturnedString(tempString, nameLength),
						"Positioning Blocks: Adjustable Block " + i.ToString() + " Hole X", 0, HORIZ_HOLES, ADJ_XY_HOLE_NUMBER_DEFAULT, true, true);

					nameLength = Convert.ToInt32(GetPrivateProfileString("PositionBlock", "AdjBlockHoleNumY" + i.ToString(), "", tempString, 50, filename_));
					g_AdjBlockHoleNumY[i] = uUtility.CheckInt32Range(uINI.FormatReturnedString(tempString, nameLength),
						"Positioning Blocks: Adjustable Block " + i.ToString() + " Hole Y", 0, VERT_HOLES, ADJ_XY_HOLE_NUMBER_DEFAULT, true, true);
				}

				// When this is false, g_WindowTop and g_WindowLeft keep their current values; when
				// true, each is checked against the primary screen size minus 100.
				if (loadWindowPos_)
				{
					nameLength = Convert.ToInt32(GetPrivateProfileString("PositionBlock", "WindowTop", "", tempString, 50, filename_));
					g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(tempString, nameLength),
						"Positioning Blocks: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);
					nameLength = Convert.ToInt32(GetPrivateProfileString("PositionBlock", "WindowLeft", "", tempString, 50, filename_));
					g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(tempString, nameLength),
						"Positioning Blocks: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
				}
			}
			catch(Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
	}
}
