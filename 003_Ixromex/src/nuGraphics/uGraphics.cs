using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;
using Ixromex.npBpr;
using Ixromex.nuCal;
using Ixromex.npCalibration;
using Ixromex.nuDisplay;
using Ixromex.nuFile;
using Ixromex.nuImage;
using Ixromex.npLicense;
using Ixromex.npLineProf;
using Ixromex.npMeasSettings;
using Ixromex.npMeasure;
using Ixromex.nuMil;
using Ixromex.npMsgBox;
using Ixromex.npPerformance;
using Ixromex.npRegSettings;
using Ixromex.npUserPref;
using Ixromex.nuUtility;
using Ixromex.npException;
using Ixromex.npRegInfo;
using Ixromex.npESettings;
using Ixromex.npTmcUi;
using Ixromex.npTsAdv;
using Ixromex.npTsSetup;
using Ixromex.npTsUi;
using Ixromex.nuTs;
using static Ixromex.nuDisplay.uDisplay;
using static Ixromex.nuImage.uImage;
using System.Runtime.InteropServices;
using Ixromex.nuINI;

namespace Ixromex.nuGraphics
{
	static class uGraphics
	{
		public const int MAX_REGIONS = 10;							// Maximum number of regions that can be drawn.
		const int MAX_REGIONS_TS = 5;
		public const int GL_REGION_ID_NONE = -1;					// g_RegSelected when no region is selected
		const double FONT_PIXELS = 12d;								// Pixel offset (in y direction) for font text below a shape
		public const double REG_TEXT_WIDTH = 60d;					// Text width in pixels of the region text displayed on the UI
		const double FAIL_SITE_TEXT_WIDTH = 150d;					// Text width in pixels of the fail site text displayed on the UI

		public struct S_Point		// Point (x, y) structure
		{
			public double _X;		// X coordinate
			public double _Y;		// Y coordinate
		}
		public enum E_RegShape		// Types of user regions
		{
			point,					// Enumeration number 0 when used in comboBox (changed for release 7.77 - previously it was point = 1)
			line,					// Enumeration number 1
			rectangle,				// Enumeration number 2
			ellipse,				// Enumeration number 3
			polyline,				// Enumeration number 4
			polygon					// Enumeration number 5
		}
		public enum E_FailSites
        {
			viewNone,
			viewAll,
			viewCurrent,
			viewPrev,
			viewNext
        }
		public static bool g_RegColorBlack = false;					// Reg color # 1: true => FalseColor, false => Black
		public static bool g_ShowScaleLegend = false;				// Show scale legend #3: true => SHOW, false => HIDE
		public static bool g_ShowCenter = false;					// Show center portion of image #6: true => SHOW, false => HIDE

		public static bool g_ShowRegStats = false;					// Show region statistics #24: true = display and print, false = hide
		public static bool g_LocateRegMax = false;					// Locate maximum temperature within a region #28: true = enable, false = disable

		public static MIL_ID g_gcGraphics = MIL.M_NULL;				// Contains the graphics settings (global access)
		public static MIL_ID g_glGraphics = MIL.M_NULL;				// List for current frame (user regions)
		public static MIL_ID g_glExtra = MIL.M_NULL;				// Graphics associated with band image
		public static MIL_ID g_glExtraCopy = MIL.M_NULL;			// Band image Graphics associated with copy
		public static MIL_ID g_glOpenReg = MIL.M_NULL;				// Read regions from file into this graphics list
		public static MIL_ID g_glSingleReg = MIL.M_NULL;			// Hold a single region loaded from a region file
		public static MIL_ID g_glRegions = MIL.M_NULL;				// Hold the arc shaped regions that are displayed
		public static MIL_ID g_AllRegionsMaskU1 = MIL.M_NULL;       // For the EVENT/REGION command

		public static System.Windows.Forms.Timer g_tmrMoveReg = new System.Windows.Forms.Timer();

		public static int g_NumRegions = 0;							// Number of regions that have been drawn
		public static int g_RegSelected = 0;						// Region graphic that is currently selected
		public static int[] g_RegPixelArea = new int[MAX_REGIONS];	// Area of each region in pixels
		public static S_Point[] g_RegMaxLocation = new S_Point[11];	// Locations of the max temp in each region
		public static bool g_RegHasBeenCopied = false;				// true: at least one region has been copied into copy/paste list, false: nothing has been copied

		static MIL_GRA_HOOK_FUNCTION_PTR p_GraphicSelectedDelegate = null;
		static MIL_GRA_HOOK_FUNCTION_PTR p_GraphicInteractivelyModifiedDelegate = null;
		static bool p_UpdatingGraphicsList = false;						// Flag that indicates the display graphics list is being updated.
		static bool p_AddRegionCancelled = false;						// true: user pressed escape key during before a region was finished being drawn
		static MIL_ID p_glRegCopyPaste = MIL.M_NULL;					// Used for copy and paste regions
		static int p_MoveRegDirection = 0;                              // 0=up, 1=down, 2=left, 3=right
		static bool p_IgnoreEvent = false;								// true: code is selecting or deselecting a graphic; ignore any hook events
		static int p_SeverityCollectionIndex = 0;

		static readonly object p_UpdateGraphics_ThreadLock = new object();
		static readonly object p_DeleteAllGraphics_ThreadLock = new object();

		#region Non-Reentrant File .ini access
		//--------------------------------------------------------------------------------------------------
		// Non-reentrant code to access a file. Use variables declared here.
		//--------------------------------------------------------------------------------------------------
		[DllImport("kernel32")]
		static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
		[DllImport("kernel32")]
		static extern int WritePrivateProfileString(string section, string key, string val, string filePath);
		static string p_SaveRegDir = "";								// Last used save directory
		static string p_OpenRegFilename = "";							// Last used open filename
		#endregion

		#region High precision timer
		//--------------------------------------------------------------------------------------------------
		/// <summary>
		/// Retrieves the current value of the performance counter, which is a high resolution (<1us) time
		/// stamp that can be used for time-interval measurements.
		/// </summary>
		/// <param name="lpPerformanceCount">A pointer to a variable that receives the current performance-
		/// counter value, in counts. If the installed hardware does not support a high-resolution perfor-
		/// mance counter, this parameter can be zero.</param>
		[DllImport("Kernel32.dll")]
		static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

		/// <summary>
		/// Retrieves the frequency of the performance counter. The frequency of the performance counter is
		/// fixed at system boot and is consistent across all processors. Therefore, the frequency need only
		/// be queried upon application initialization, and the result can be cached.
		/// </summary>
		/// <param name="lpFrequency">A pointer to a variable that receives the current performance-counter
		/// frequency, in counts per second. If the installed hardware does not support a high-resolution
		/// performance counter, this parameter can be zero.</param>
		[DllImport("Kernel32.dll")]
		static extern bool QueryPerformanceFrequency(out long lpFrequency);
		#endregion

		static uGraphics()
		{
			// Handlers are attached once, in the static constructor, so the move timer never fires
			// twice per tick.
			g_tmrMoveReg.Tick += g_tmrMoveReg_Tick;
		}

		static void g_tmrMoveReg_Tick(Object sender, System.EventArgs e)
		{
			int dX_ = 0;
			int dY_ = 0;
			try
			{
				// Check to see if someone stopped pressing the button
				if (!uMain.VUi.IbtnMoveRegionUp_Pressed && !uMain.VUi.IbtnMoveRegionDown_Pressed && !uMain.VUi.IbtnMoveRegionLeft_Pressed && !uMain.VUi.IbtnMoveRegionRight_Pressed)
				{
					g_tmrMoveReg.Enabled = false;
					return;
				}
				// User is still holding down a button - continue to move region
				if (g_tmrMoveReg.Interval == 1) g_tmrMoveReg.Interval = 500;
				else if (g_tmrMoveReg.Interval == 500) g_tmrMoveReg.Interval = 50;
				// 0=up, 1=down, 2=left, 3=right
				switch (p_MoveRegDirection)
				{
					case 0:
						dX_ = 0;
						dY_ = -1;
						break;
					case 1:
						dX_ = 0;
						dY_ = 1;
						break;
					case 2:
						dX_ = -1;
						dY_ = 0;
						break;
					case 3:
						dX_ = 1;
						dY_ = 0;
						break;
				}
				// Each tick moves the selected region by one image pixel.
				RepositionRegion(dX_, dY_);
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//***** Mil Buffer Management *****

		public static void AllocateMilBuffers()
		{
			try
			{
				// Allocate the display buffers
				MIL.MgraAlloc(uMil.g_milSystem, ref g_gcGraphics);
				MIL.MgraAllocList(uMil.g_milSystem, MIL.M_DEFAULT, ref g_glGraphics);
				MIL.MgraAllocList(uMil.g_milSystem, MIL.M_DEFAULT, ref g_glExtra);
				MIL.MgraAllocList(uMil.g_milSystem, MIL.M_DEFAULT, ref g_glExtraCopy);
				MIL.MgraAllocList(uMil.g_milSystem, MIL.M_DEFAULT, ref p_glRegCopyPaste);
				MIL.MgraAllocList(uMil.g_milSystem, MIL.M_DEFAULT, ref g_glSingleReg);
				MIL.MgraAllocList(uMil.g_milSystem, MIL.M_DEFAULT, ref g_glOpenReg);
				MIL.MgraAllocList(uMil.g_milSystem, MIL.M_DEFAULT, ref g_glRegions);

				// Allocate region mask buffer for EVENT/REGION command
				MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 1 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref g_AllRegionsMaskU1);
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		public static void FreeMilBuffers()
		{
			try
			{
				// Deallocate the display buffers for graphics
				if (g_gcGraphics != MIL.M_NULL) MIL.MgraFree(g_gcGraphics);
				if (g_glGraphics != MIL.M_NULL) MIL.MgraFree(g_glGraphics);
				if (g_glExtra != MIL.M_NULL) MIL.MgraFree(g_glExtra);
				if (g_glExtraCopy != MIL.M_NULL) MIL.MgraFree(g_glExtraCopy);
				if (p_glRegCopyPaste != MIL.M_NULL) MIL.MgraFree(p_glRegCopyPaste);
				if (g_glSingleReg != MIL.M_NULL) MIL.MgraFree(g_glSingleReg);
				if (g_glOpenReg != MIL.M_NULL) MIL.MgraFree(g_glOpenReg);
				if (g_glOpenReg != MIL.M_NULL) MIL.MgraFree(g_glRegions);
				if (g_AllRegionsMaskU1 != MIL.M_NULL) MIL.MbufFree(g_AllRegionsMaskU1);
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//***** Mil Graphics Management *****

		public static void SetupGraphicsContextText()
		{
			try
			{
				MIL.MgraFont(g_gcGraphics, MIL.M_FONT_DEFAULT_SMALL);
				MIL.MgraControl(g_gcGraphics, MIL.M_BACKGROUND_MODE, MIL.M_TRANSPARENT);		// Draw text with a transparent background
				MIL.MgraControl(g_gcGraphics, 58L, (MIL_INT)256);
				MIL.MgraControl(g_gcGraphics, 71L, (MIL_INT)2048);
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		public static void SetupGraphicsContextRegColor()
		{
			MIL_INT regColor;
			try
			{
				if (g_RegColorBlack)
				{
					regColor = MIL.M_RGB888(1, 1, 1);		// Black
				}
				else
				{
					regColor = MIL.M_COLOR_WHITE;			// White
				}
				MIL.MgraControl(g_gcGraphics, MIL.M_COLOR, regColor);
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		static void setupGraphicsContextInteraction(MIL_INT enable_)
		{
			try
			{
				MIL.MgraControl(g_gcGraphics, MIL.M_DRAG_MODE, enable_);				// Enable graphics interaction. (NOTE: need to disable fro calibration user interface).
				MIL.MgraControl(g_gcGraphics, MIL.M_INTERACTIVE_DELETE, enable_);		// Set graphics interactive capability (NOTE: need to disable fro calibration user interface).
				MIL.MgraControl(g_gcGraphics, MIL.M_INTERACTIVE_MOVE, enable_);			// Enable graphics interaction. (NOTE: need to disable fro calibration user interface).
				MIL.MgraControl(g_gcGraphics, MIL.M_INTERACTIVE_RESIZE, enable_);		// Set graphics interactive capability (NOTE: need to disable fro calibration user interface).
				MIL.MgraControl(g_gcGraphics, MIL.M_INTERACTIVE_SELECT, enable_);		// Enable graphics interaction. (NOTE: need to disable fro calibration user interface).
				MIL.MgraControl(g_gcGraphics, MIL.M_INTERACTIVE_LABELED_MODIFY, enable_);	// Set graphics interactive capability (NOTE: need to disable fro calibration user interface).
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//***** Region Control Functions *****

		public static void SetupGraphicsLists()
		{
			MIL_INT regColor = 0;
			try
			{
				// Updates are suspended while list-wide settings change, then re-enabled once at
				// the end.
				MIL.MdispControl(g_milDisplay, MIL.M_UPDATE_GRAPHIC_LIST, MIL.M_DISABLE);					// Disable automatically updating of the graphics list

				if (g_RegColorBlack) regColor = MIL.M_COLOR_DARK_CYAN;		// Dark cyan
				else regColor = MIL.M_COLOR_CYAN;							// Cyan

				// Graphic colors and line settings of the region list
				MIL.MgraControlList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, 1024L, regColor);
				MIL.MgraControlList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, 1786L, MIL.M_DISABLE);
				MIL.MgraControlList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, 768L, regColor);
				MIL.MgraControlList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, 1219L, (MIL_INT)5);

				// Graphic colors and line settings of the list used for opening region files
				MIL.MgraControlList(g_glOpenReg, MIL.M_LIST, MIL.M_DEFAULT, 1024L, regColor);
				MIL.MgraControlList(g_glOpenReg, MIL.M_LIST, MIL.M_DEFAULT, 1786L, MIL.M_DISABLE);
				MIL.MgraControlList(g_glOpenReg, MIL.M_LIST, MIL.M_DEFAULT, 768L, regColor);
				MIL.MgraControlList(g_glOpenReg, MIL.M_LIST, MIL.M_DEFAULT, 1219L, (MIL_INT)5);

				EnableGraphicsListUpdates();
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		public static void EnableRegInteraction(MIL_INT enable_, int numRegions_)
		{
			MIL_INT type_ = 0;
			int i = 0;
			try
			{
				for (i = 0; i < numRegions_; i++)
				{
					// Get the type of shape
					MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_GRAPHIC_TYPE, ref type_);

					// Each region's settings change with display updates suspended, and updates
					// resume after each region.
					MIL.MdispControl(g_milDisplay, MIL.M_UPDATE_GRAPHIC_LIST, MIL.M_DISABLE);				// Disable automatically updating of the graphics list
					MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_DRAG_MODE, enable_);                      // Enable graphics interaction
					MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_INTERACTIVE_DELETE, enable_);            // Set graphics interactive capability
					if (type_ != MIL.M_GRAPHIC_TYPE_DOT)
					{
						MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_INTERACTIVE_MOVE, enable_);			// Enable graphics interaction
						MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_INTERACTIVE_RESIZE, enable_);		// Set graphics interactive capability
					}
					MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_INTERACTIVE_SELECT, enable_);		// Enable graphics interaction
					MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_INTERACTIVE_LABELED_MODIFY, enable_);	// Set graphics interactive capability

					// Under Thermoscreen, resizing is always disabled whatever enable_ is.
					if (npLicense.pLicense.g_Thermoscreen) MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_INTERACTIVE_RESIZE, MIL.M_DISABLE);

					EnableGraphicsListUpdates();
				}
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		public static void SetupInteractiveEvents()
		{
			try
			{
				// Setup event when selected state or modification state for any region is changed
				p_GraphicSelectedDelegate = graphicSelected;
				MIL.MgraHookFunction(g_glGraphics, MIL.M_GRAPHIC_SELECTION_MODIFIED, p_GraphicSelectedDelegate, IntPtr.Zero);
				p_GraphicInteractivelyModifiedDelegate = graphicInteractivelyModified;
				MIL.MgraHookFunction(g_glGraphics, MIL.M_INTERACTIVE_GRAPHIC_STATE_MODIFIED, p_GraphicInteractivelyModifiedDelegate, IntPtr.Zero);
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		public static void CancelNonIdleInteraction()
		{
			MIL_INT currGraphicsState = 0;
			try
			{
				MIL.MgraInquireList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_INTERACTIVE_MODE, ref currGraphicsState);
				if (currGraphicsState != MIL.M_INTERACTIVE_MODE_IDLE)
				{
					// The flag stays set only while the cancel runs. That way graphicInteractMod
					// does not treat the band ending as a newly created region.
					p_AddRegionCancelled = true;
					MIL.MgraInteractive(g_gcGraphics, g_glGraphics, MIL.M_CANCEL, MIL.M_DEFAULT, MIL.M_DEFAULT);
					p_AddRegionCancelled = false;
				}
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		public static void InteractivePointCreation()
		{
			try
			{
				MIL.MgraInteractive(g_gcGraphics, g_glGraphics, MIL.M_GRAPHIC_TYPE_DOT, MIL.M_DEFAULT, MIL.M_DEFAULT);
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		public static void InteractiveLineCreation()
		{
			try
			{
				MIL.MgraInteractive(g_gcGraphics, g_glGraphics, MIL.M_GRAPHIC_TYPE_LINE, MIL.M_DEFAULT, MIL.M_DEFAULT);
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		public static void InteractivePolylineCreation()
		{
			try
			{
				MIL.MgraInteractive(g_gcGraphics, g_glGraphics, MIL.M_GRAPHIC_TYPE_POLYLINE, MIL.M_DEFAULT, MIL.M_DEFAULT);
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		public static void InteractiveRectangleCreation()
		{
			try
			{
				MIL.MgraInteractive(g_gcGraphics, g_glGraphics, MIL.M_GRAPHIC_TYPE_RECT, MIL.M_DEFAULT, MIL.M_DEFAULT);
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		public static void InteractiveEllipseCreation()
		{
			try
			{
				MIL.MgraInteractive(g_gcGraphics, g_glGraphics, MIL.M_GRAPHIC_TYPE_ARC, MIL.M_ARC, MIL.M_DEFAULT);
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		public static void InteractivePolygonCreation()
		{
			try
			{
				MIL.MgraInteractive(g_gcGraphics, g_glGraphics, MIL.M_GRAPHIC_TYPE_POLYGON, MIL.M_DEFAULT, MIL.M_DEFAULT);
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		static MIL_INT graphicSelected(MIL_INT hookType_, MIL_ID eventId_, IntPtr UserDataPtr)
		{
			MIL_INT graphicsLabel_ = 0;
			MIL_INT gType_ = 0;
			// Selection changes made by code set p_IgnoreEvent, so the hook does not call
			// SelectRegion again and recurse.
			if (p_IgnoreEvent) return MIL.M_NULL;

			MIL.MgraGetHookInfo(eventId_, MIL.M_MODIFIED_INFO, ref graphicsLabel_);
			MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_LABEL(graphicsLabel_), MIL.M_DEFAULT, MIL.M_INDEX_VALUE, ref gType_);

			// If huge region was selected, do nothing
			if (graphicsLabel_ == MIL.M_GRAPHIC_LIST_INDEX_HUGE) { }
			// If event list was selected, clear region selection
			else if (graphicsLabel_ == MIL.M_GRAPHIC_LIST_INDEX_EVT) SelectRegion(-1, false);
			// User graphics list was selected
			else if (gType_ < g_NumRegions)
			{
				// Select region
				SelectRegion(Convert.ToInt32((long)gType_), false);
			}
			return MIL.M_NULL;
		}

		static MIL_INT graphicInteractivelyModified(MIL_INT hookType_, MIL_ID eventId_, IntPtr UserDataPtr)
		{
			if (!p_IgnoreEvent) graphicInteractMod(hookType_, eventId_, UserDataPtr);
			return MIL.M_NULL;
		}

		static async void graphicInteractMod(MIL_INT hookType_, MIL_ID eventId_, IntPtr UserDataPtr)
		{
			MIL_INT currGraphicsState_ = 0;
			MIL_INT prevGraphicsState_ = 0;
			MIL_INT graphicsLabel_ = 0;
			bool newRegAdded = false;
			bool regionDragged_ = false;

			MIL_INT[] operatorArray = { 0 };
			MIL_INT sourceIndex_ = 0;
			MIL_INT numberOfRegions_ = 0;
			MIL_INT numGraphics_ = 0;
			MIL_INT newRegSelected_ = 0;

			try
			{
				MIL.MgraGetHookInfo(eventId_, MIL.M_PREVIOUS_STATE, ref prevGraphicsState_);
				MIL.MgraGetHookInfo(eventId_, MIL.M_INTERACTIVE_MODE, ref currGraphicsState_);

				//-----
				// Created a new graphic
				//-----
				if ((prevGraphicsState_ == MIL.M_INTERACTIVE_MODE_BAND) && (!p_AddRegionCancelled))
				{
					// Get the graphic label
					MIL.MgraGetHookInfo(eventId_, MIL.M_MODIFIED_INFO, ref graphicsLabel_);

					// Move newly created region to the end of the region list
					g_NumRegions++;
					// Get the number of graphics in the list
					MIL.MgraInquireList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_NUMBER_OF_GRAPHICS, ref numGraphics_);
					// MIL appends a new graphic after everything in the list, including the
					// temporary label, statistic and marker graphics. Regions must fill indices
					// 0..g_NumRegions-1, so the new one is moved from the last index to
					// g_NumRegions-1. Example: 3 regions plus 5 UI graphics gives the new graphic
					// index 8; numGraphics_ 9 > g_NumRegions 4, so index 8 moves to index 3.
					if (numGraphics_ > g_NumRegions)
					{
						sourceIndex_ = g_NumRegions - 1;
						numberOfRegions_ = 1;
						operatorArray[0] = numGraphics_ - 1;
						MIL.MgraCopy(g_glGraphics, g_glGraphics, MIL.M_MOVE + MIL.M_INDEX_VALUE, MIL.M_GRAPHIC_INDEX(sourceIndex_), numberOfRegions_, operatorArray, IntPtr.Zero, MIL.M_DEFAULT);
					}

					// Restore the display tool
					if (npLicense.pLicense.g_Thermoscreen) Set_DisplayTool(E_SelectedTool.pointer);
					else Set_DisplayTool(g_SelectedTool);

					// Assign the defaults 
					pRegSettings.AssignDefaultSettings(g_NumRegions - 1);

					// Make sure make sure statistics are updated
					pRegSettings.g_StatResultChanged[g_NumRegions - 1] = true;

					// Update the calibration emissivity lookup
					await pRegSettings.CalcAssignEmissLookup_Task(g_NumRegions - 1, pRegSettings.g_Emissivity[g_NumRegions - 1], pESettings.g_BackgroundTempC);

					newRegAdded = true;

					MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(g_NumRegions - 1), MIL.M_DEFAULT, MIL.M_GRAPHIC_SELECTED, ref newRegSelected_);

					if (newRegSelected_ == MIL.M_TRUE) SelectRegion(g_NumRegions - 1, true);
				}

				//-----
				// Moved or resized a graphic
				//-----
				if (currGraphicsState_ == MIL.M_INTERACTIVE_MODE_IDLE || currGraphicsState_ == MIL.M_MODIFIED || currGraphicsState_ == MIL.M_MODIFIED_BUBBLE_CONSTRAINED)
				{
					if (prevGraphicsState_ == MIL.M_MOVE_GRAPHIC || prevGraphicsState_ == MIL.M_RESIZE_GRAPHIC) regionDragged_ = true;
				}

				//-----
				// Update statistics
				//-----
				if (newRegAdded || regionDragged_)
				{
					if (newRegAdded || regionDragged_)
					{
						if (pRegSettings.g_FLoaded) pRegSettings.SetIni_vRegionSettings();		// update ini file.
						uMain.VUi.DisplayAllTestSettings();
					}

					if (!g_Capturing) uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);		// This will cause the statistics to be updated later
				}

				//-----
				// Update Quantified info, if shown
				//-----
				if (pRegInfo.g_FLoaded && g_RegSelected >= 0)
				{
					pRegInfo.ReadAndDisplayShapeInfo();
				}
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//*****
		//  Region management
		//*****

		public static void CreateAllRegionsMask()
		{
			MIL_INT[] operatorArray = null;
			MIL_INT numberOfRegions = 0;
			int i = 0;

			try
			{
				// Erase buffer where all regions will be stored
				MIL.MgraClear(MIL.M_DEFAULT, g_glRegions);
				if (g_NumRegions > 0)
				{
					operatorArray = new MIL_INT[g_NumRegions];
					for (i = 0; i < g_NumRegions; i++) operatorArray[i] = (MIL_INT)i;
					numberOfRegions = (MIL_INT)g_NumRegions;

					// Copy all regions to buffer - overwrite old display
					MIL.MgraCopy(g_glGraphics, g_glRegions, MIL.M_COPY + MIL.M_INDEX_VALUE, MIL.M_GRAPHIC_INDEX(0), numberOfRegions, operatorArray, IntPtr.Zero, MIL.M_DEFAULT);

					MIL.MbufClear(g_AllRegionsMaskU1, 0);
					// The mask starts at 0. With the region set, the clear to 1 writes only pixels
					// inside the regions, and deleting the region restores full-buffer access. The
					// result is 1 inside any region and 0 elsewhere.
					MIL.MbufSetRegion(g_AllRegionsMaskU1, g_glRegions, MIL.M_DEFAULT, 525703L, MIL.M_DEFAULT);	// Set the buffer region from all region graphics
					MIL.MbufClear(g_AllRegionsMaskU1, 1);
					MIL.MbufSetRegion(g_AllRegionsMaskU1, MIL.M_NULL, MIL.M_DEFAULT, MIL.M_DELETE, MIL.M_DEFAULT);	// Remove the buffer region
				}
				else
				{
					// With no regions, every pixel of the mask is 1.
					MIL.MbufClear(g_AllRegionsMaskU1, 1);
				}
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		static void deselectAllRegionGraphics()
		{
			try
			{
				p_IgnoreEvent = true;
				MIL.MgraControlList(g_glGraphics, MIL.M_ALL, MIL.M_DEFAULT, MIL.M_GRAPHIC_SELECTED, MIL.M_FALSE);
				p_IgnoreEvent = false;
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		public static void SelectRegion(int reg_, bool selectGraphic_)
		{
			try
			{
				g_RegSelected = reg_;

				// Clears any earlier graphic selection first, so at most one region appears
				// selected.
				if (selectGraphic_) deselectAllRegionGraphics();

				if (g_RegSelected >= 0)
				{
					if (selectGraphic_)
					{
						p_IgnoreEvent = true;
						MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(g_RegSelected), MIL.M_DEFAULT, MIL.M_GRAPHIC_SELECTED, MIL.M_TRUE);
						p_IgnoreEvent = false;
					}
					uMain.VUi.IdgvDataGrid_Row_Select(reg_);

					if (pRegInfo.g_FLoaded)
					{
						pRegInfo.ClearInfo();
						pRegInfo.ReadAndDisplayType();
						pRegInfo.ReadAndDisplayShapeInfo();
						pRegInfo.ReadAndDisplayStdDev();
					}
				}
				else
				{
					uMain.VUi.IdgvDataGrid_ClearSelection();
					if (pRegInfo.g_FLoaded) pRegInfo.ClearInfo();
				}

				if (pRegSettings.g_FLoaded) pRegSettings.SetIni_vRegionSettings();
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
			finally
			{
				// p_IgnoreEvent is always reset here, even if a MIL call throws.
				p_IgnoreEvent = false;
			}
		}

		public static void CopyRegion()
		{
			MIL_INT[] operatorArray = new MIL_INT[1];
			MIL_INT numberOfRegions_ = 0;
			try
			{
				pRegSettings.CopyRegionSettings();

				// Erase buffer where all regions will be stored
				MIL.MgraClear(MIL.M_DEFAULT, p_glRegCopyPaste);

				// Copy region into memory
				numberOfRegions_ = 1;
				operatorArray[0] = (MIL_INT)g_RegSelected;
				MIL.MgraCopy(g_glGraphics, p_glRegCopyPaste, MIL.M_COPY + MIL.M_INDEX_VALUE, MIL.M_GRAPHIC_INDEX(0), numberOfRegions_, operatorArray, IntPtr.Zero, MIL.M_DEFAULT);
				g_RegHasBeenCopied = true;
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		public static void PasteRegion(bool useDefaultSettings_)
		{
			MIL_INT[] operatorArray = new MIL_INT[1];
			MIL_INT numberOfRegions_ = 0;
			MIL_INT sourceIndex_ = 0;
			MIL_INT numGraphics_ = 0;

			try
			{
				deselectAllRegionGraphics();

				numberOfRegions_ = 1;
				operatorArray[0] = 0;
				// The copy buffer itself is shifted, so repeated pastes of one copy cascade. Each
				// paste lands 5 px right and down from the previous one.
				MoveCopiedRegion(5, 5);

				// Paste copied region back into display
				MIL.MgraInquireList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_NUMBER_OF_GRAPHICS, ref numGraphics_);
				sourceIndex_ = (MIL_INT)g_NumRegions;
				// The pasted region goes to index g_NumRegions, directly after the existing
				// regions and before any UI graphics. When the list holds only regions, index 0 is
				// passed as the destination.
				if ((MIL_INT)g_NumRegions == numGraphics_) MIL.MgraCopy(p_glRegCopyPaste, g_glGraphics, MIL.M_COPY + MIL.M_INDEX_VALUE, MIL.M_GRAPHIC_INDEX(0), numberOfRegions_, operatorArray, IntPtr.Zero, MIL.M_DEFAULT);
				else MIL.MgraCopy(p_glRegCopyPaste, g_glGraphics, MIL.M_COPY + MIL.M_INDEX_VALUE, MIL.M_GRAPHIC_INDEX(sourceIndex_), numberOfRegions_, operatorArray, IntPtr.Zero, MIL.M_DEFAULT);
				// The count is incremented after the copy so that g_NumRegions-1 below addresses
				// the pasted region.
				g_NumRegions++;

				// Save copy-paste region settings
				if (useDefaultSettings_) pRegSettings.AssignDefaultSettings(Convert.ToInt32(g_NumRegions - 1));
				else pRegSettings.AssignCopiedSettings(Convert.ToInt32(g_NumRegions - 1));

				// Make sure statistics are updated
				pRegSettings.g_StatResultChanged[g_NumRegions - 1] = true;

				// Update the calibration emissivity lookup
				pRegSettings.CalcAssignEmissLookup(g_NumRegions - 1, pRegSettings.g_Emissivity[g_NumRegions - 1], pESettings.g_BackgroundTempC);

				if (pRegSettings.g_FLoaded) pRegSettings.SetIni_vRegionSettings();		// update ini file.
				uMain.VUi.DisplayAllTestSettings();

				if (!g_Capturing) uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);		// This will cause the statistics to be updated later
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		static void MoveCopiedRegion(int dX_, int dY_)
		{
			double CX_ = 0D;
			double CY_ = 0D;
			try
			{
				MIL.MgraInquireList(p_glRegCopyPaste, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, MIL.M_POSITION_X, ref CX_);
				MIL.MgraInquireList(p_glRegCopyPaste, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, MIL.M_POSITION_Y, ref CY_);
				MIL.MgraControlList(p_glRegCopyPaste, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, MIL.M_POSITION_X, CX_ + (double)dX_);
				MIL.MgraControlList(p_glRegCopyPaste, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, MIL.M_POSITION_Y, CY_ + (double)dY_);
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		public static void DeleteRegion()
		{
			try
			{
				uMain.VUi.ClearAllTextRows();
				uMain.VUi.ClearAllRowBackgroundColors();

				p_IgnoreEvent = true;
				MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(g_RegSelected), MIL.M_DEFAULT, MIL.M_DELETE, MIL.M_DEFAULT);
				// The count drops before the settings are shifted. EmissLookup_Remove receives the
				// new count.
				g_NumRegions--;
				p_IgnoreEvent = false;

				// Remove settings for selected region
				pRegSettings.EmissLookup_Remove(g_NumRegions, g_RegSelected);
				pRegSettings.ShiftSettingsAfterDelete(g_RegSelected);

				uMain.VUi.DisplayAllTestSettings();
				uMain.VUi.ColorAllTestResults();

				// Deleting the last region selects the one before it. Deleting the only region
				// selects -1, which means none. Otherwise the same index now holds the next
				// region.
				if (g_RegSelected == g_NumRegions) SelectRegion(g_RegSelected - 1, true);		// assign to the first one
				else SelectRegion(g_RegSelected, true);											// re-assign to same one based on shifting of the graphic list.

				if (!g_Capturing) uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		public static void DeleteAllRegions(bool procImg_)
		{
			try
			{
				if (pBpr.g_ShowUserBpr) pBpr.Set_ShowUserBpr(false);

				uMain.VUi.ClearAllRowBackgroundColors();
				uMain.VUi.ClearAllTextRows();

				MIL.MgraClear(MIL.M_DEFAULT, g_glGraphics);
				g_NumRegions = 0;
				// -1 clears the grid selection and the info panel.
				SelectRegion(-1, true);

				if (procImg_)
				{
					if (!g_Capturing) uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
				}

				uMain.VUi.DisplayAllTestSettings();
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		public static void MoveRegion(int direction_)
		{
			try
			{
				// MoveRegion only arms the timer. The tick does the moving and stops when no
				// direction button is held.
				p_MoveRegDirection = direction_;
				g_tmrMoveReg.Interval = 1;
				g_tmrMoveReg.Enabled = true;
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//--------------------------------------------------------------------------------------------------
		// Description: Changes the x, y position of the selected region by dX_, dY_.
		//--------------------------------------------------------------------------------------------------
		public static void RepositionRegion(int dX_, int dY_)
		{
			double CX_ = 0;
			double CY_ = 0;
			try
			{
				MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(g_RegSelected), MIL.M_DEFAULT, MIL.M_POSITION_X, ref CX_);
				MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(g_RegSelected), MIL.M_DEFAULT, MIL.M_POSITION_Y, ref CY_);
				MIL.MdispControl(g_milDisplay, MIL.M_UPDATE_GRAPHIC_LIST, MIL.M_DISABLE);
				MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(g_RegSelected), MIL.M_DEFAULT, MIL.M_POSITION_X, CX_ + dX_);
				MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(g_RegSelected), MIL.M_DEFAULT, MIL.M_POSITION_Y, CY_ + dY_);
				EnableGraphicsListUpdates();
				if (!g_Capturing) uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);

				if (pRegInfo.g_FLoaded && g_RegSelected >= 0)
				{
					pRegInfo.ReadAndDisplayShapeInfo();
				}
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		public static void ShiftRegionPosition(bool up_)
		{
			MIL_INT[] operatorArray = new MIL_INT[1];
			MIL_INT sourceIndex_ = 0;
			MIL_INT numberOfRegions_ = 0;
			MIL_INT numGraphics_ = 0;
			int moveToRegSelected = 0;

			try
			{
				if (up_)
				{
					sourceIndex_ = (MIL_INT)(g_RegSelected - 1);
					moveToRegSelected = g_RegSelected - 1;
				}
				else
				{
					// The destination is an insert position. Example: moving region 2 down uses
					// destination 4, so it lands after the old region 3 and becomes index 3.
					// Moving up uses destination 1, so it lands before region 1.
					sourceIndex_ = (MIL_INT)(g_RegSelected + 2);
					moveToRegSelected = g_RegSelected + 1;
				}
				numberOfRegions_ = 1;
				operatorArray[0] = (MIL_INT)g_RegSelected;
				MIL.MgraInquireList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_NUMBER_OF_GRAPHICS, ref numGraphics_);
				if (sourceIndex_ == numGraphics_) MIL.MgraCopy(g_glGraphics, g_glGraphics, MIL.M_MOVE + MIL.M_INDEX_VALUE, MIL.M_GRAPHIC_INDEX(0), numberOfRegions_, operatorArray, IntPtr.Zero, MIL.M_DEFAULT);
				else MIL.MgraCopy(g_glGraphics, g_glGraphics, MIL.M_MOVE + MIL.M_INDEX_VALUE, MIL.M_GRAPHIC_INDEX(sourceIndex_), numberOfRegions_, operatorArray, IntPtr.Zero, MIL.M_DEFAULT);

				// Move settings to match region graphics re-orering
				pRegSettings.ReorderSettingsAfterShift(up_);

				// Update Region Settings and clear before and after table row colors
				uMain.VUi.DisplayAllTestSettings();
				uMain.VUi.ClearRowBackgroundColors(g_RegSelected);
				uMain.VUi.ColorTestResult(g_RegSelected);

				SelectRegion(moveToRegSelected, true);
				uMain.VUi.ClearRowBackgroundColors(g_RegSelected);
				uMain.VUi.ColorTestResult(g_RegSelected);

				if (!g_Capturing) uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		public static bool CheckForMaxRegions()
		{
			int maxNumRegions_ = 0;
			try
			{
				if (pLicense.g_Thermoscreen) maxNumRegions_ = MAX_REGIONS_TS;
				else maxNumRegions_ = MAX_REGIONS;

				// Only an exact match blocks creation. Callers must check before every add so the
				// count never passes the limit (5 for Thermoscreen, 10 otherwise).
				if (g_NumRegions == maxNumRegions_)
				{
					uUtility.ShowInfoMessage("A maximum of " + maxNumRegions_.ToString() + " regions can be created.", "Create Region");
					return true;
				}
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
			return false;
		}

		public static void CreateFullRect()
		{
			double CX_ = 0;
			double CY_ = 0;
			double Angle_ = 0;

			MIL_INT numGraphics_ = 0;
			MIL_INT sourceIndex_ = 0;
			MIL_INT numberOfRegions_ = 0;
			MIL_INT[] operatorArray = new MIL_INT[1];

			try
			{
				CX_ = uCal.g_ImageSizeX / 2.0;
				CY_ = uCal.g_ImageSizeY / 2.0;
				Angle_ = 0D;

				MIL.MgraRectAngle(g_gcGraphics, g_glGraphics, CX_, CY_, (double)uCal.g_ImageSizeX, (double)uCal.g_ImageSizeY, Angle_, MIL.M_CENTER_AND_DIMENSION);

				// Move new region to top of the list
				g_NumRegions++;
				MIL.MgraInquireList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_NUMBER_OF_GRAPHICS, ref numGraphics_);
				if (numGraphics_ > g_NumRegions)
				{
					sourceIndex_ = g_NumRegions - 1;
					numberOfRegions_ = 1;
					operatorArray[0] = numGraphics_ - 1;
					MIL.MgraCopy(g_glGraphics, g_glGraphics, MIL.M_MOVE + MIL.M_INDEX_VALUE, MIL.M_GRAPHIC_INDEX(sourceIndex_), numberOfRegions_, operatorArray, IntPtr.Zero, MIL.M_DEFAULT);
				}

				// Assign the defaults 
				pRegSettings.AssignDefaultSettings(Convert.ToInt32(g_NumRegions - 1));

				// Make sure make sure statistics are updated
				pRegSettings.g_StatResultChanged[g_NumRegions - 1] = true;

				// Update the calibration emissivity lookup
				pRegSettings.CalcAssignEmissLookup(g_NumRegions - 1, pRegSettings.g_Emissivity[g_NumRegions - 1], pESettings.g_BackgroundTempC);

				if (pRegSettings.g_FLoaded) pRegSettings.SetIni_vRegionSettings();
				uMain.VUi.DisplayAllTestSettings();

				if (!g_Capturing) uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);		// This will cause the statistics to be updated later	
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}


		public static void CreateRegion(byte shape_, int par1_, int par2_, int par3_, int par4_)
		{
			MIL_INT numGraphics_ = 0;
			MIL_INT[] operatorArray = new MIL_INT[1];
			MIL_INT sourceIndex_ = 0;
			MIL_INT numberOfRegions_ = 0;

			try
			{
				switch (shape_)
				{
					// These shape codes start at 1 (point=1 … ellipse=4). E_RegShape starts at
					// point=0, so the two numberings must not be mixed. Codes other than 1–4 draw
					// nothing but still increment g_NumRegions.
					case 1:		// point
						MIL.MgraDot(g_gcGraphics, g_glGraphics, par1_, par2_);
						break;
					case 2:		// line
						MIL.MgraLine(g_gcGraphics, g_glGraphics, par1_, par2_, par3_, par4_);
						break;
					case 3:		// rectangle
						MIL.MgraRectAngle(g_gcGraphics, g_glGraphics, par1_, par2_, par3_, par4_, 0, MIL.M_CENTER_AND_DIMENSION);
						break;
					case 4:		// ellipse
						// par3_ and par4_ are full width and height, halved to radii with integer
						// division. Example: a width of 11 gives a radius of 5.
						MIL.MgraArcAngle(g_gcGraphics, g_glGraphics, par1_, par2_, par3_ / 2, par4_ / 2, 0, 360, 0, MIL.M_ELLIPTICAL);
						break;
				}
				// Move new region to top of the list
				g_NumRegions++;
				MIL.MgraInquireList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_NUMBER_OF_GRAPHICS, ref numGraphics_);
				if (numGraphics_ > g_NumRegions)
				{
					sourceIndex_ = g_NumRegions - 1;
					numberOfRegions_ = 1;
					operatorArray[0] = numGraphics_ - 1;
					MIL.MgraCopy(g_glGraphics, g_glGraphics, MIL.M_MOVE + MIL.M_INDEX_VALUE, MIL.M_GRAPHIC_INDEX(sourceIndex_), numberOfRegions_, operatorArray, IntPtr.Zero, MIL.M_DEFAULT);
				}

				// Assign the defaults 
				pRegSettings.AssignDefaultSettings(Convert.ToInt32(g_NumRegions - 1));

				// Make sure make sure statistics are updated
				pRegSettings.g_StatResultChanged[g_NumRegions - 1] = true;

				// Update the calibration emissivity lookup
				pRegSettings.CalcAssignEmissLookup(g_NumRegions - 1, pRegSettings.g_Emissivity[g_NumRegions - 1], pESettings.g_BackgroundTempC);

				if (pRegSettings.g_FLoaded) pRegSettings.SetIni_vRegionSettings();
				uMain.VUi.DisplayAllTestSettings();

				if (!g_Capturing) uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);		// This will cause the statistics to be updated later
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//------------------------------------------------------------------------------------------------------------
		// Updates the display graphics either in a background task or synchronously, depending on the user
		// preference. Only one update of the display graphics runs at a time.
		//------------------------------------------------------------------------------------------------------------
		public static void EnableGraphicsListUpdates()
		{
			MIL_INT interactMode_ = 0;
			try
			{
				MIL.MgraInquireList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_INTERACTIVE_MODE, ref interactMode_);
				// Does nothing while a region is being banded (drawn interactively). Display
				// updates stay as they are until the drawing finishes.
				if (interactMode_ == MIL.M_INTERACTIVE_MODE_BAND) return;

				if (pUserPref.g_UpdateGraphicsInBackground) enableGraphicsListUpdates_Task();
				else enableGraphicsListUpdates_NoTask();
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		static Task enableGraphicsListUpdates_Task()
		{
			return Task.Run(() =>
			{
				try
				{
					long ticksPerSecond = 0;
					long ticksEnd = 0;
					// ticksPerSecond stays 0 unless pPerformance.g_FLoaded. The elapsed time is
					// only meaningful when that form is loaded.
					if (pPerformance.g_FLoaded) QueryPerformanceFrequency(out ticksPerSecond);
					long ticksBegin = 0;
					if (npPerformance.pPerformance.g_DisplayGraphicsUpdateEnable) QueryPerformanceCounter(out ticksBegin);

					// The flag is tested and set outside the lock. A caller that arrives while an
					// update is running skips its own update instead of waiting.
					if (!p_UpdatingGraphicsList)
					{
						p_UpdatingGraphicsList = true;
						lock (p_UpdateGraphics_ThreadLock)
						{
							if (pPerformance.g_UpdateDisplayGraphicsLockEnable) pPerformance.g_UpdateDisplayGraphicsLock++;
							MIL.MdispControl(uDisplay.g_milDisplay, MIL.M_UPDATE_GRAPHIC_LIST, MIL.M_ENABLE);
						}
						p_UpdatingGraphicsList = false;
					}

					if (npPerformance.pPerformance.g_DisplayGraphicsUpdateEnable)
					{
						QueryPerformanceCounter(out ticksEnd);
						// Converts counter ticks to milliseconds. Example: 6000 ticks at 3,000,000
						// ticks/s gives 1000*6000/3000000 = 2 ms.
						npPerformance.pPerformance.g_DisplayGraphicsUpdate = (1000D * ((double)ticksEnd - ticksBegin)) / ticksPerSecond;
					}
				}
				catch (System.Exception ex)
				{
					pException.ProcessException(ex, true);
					p_UpdatingGraphicsList = false;
				}
			});
		}

		static void enableGraphicsListUpdates_NoTask()
		{
			try
			{
				long ticksPerSecond = 0;
				long ticksEnd = 0;
				if (pPerformance.g_FLoaded) QueryPerformanceFrequency(out ticksPerSecond);
				long ticksBegin = 0;
				if (npPerformance.pPerformance.g_DisplayGraphicsUpdateEnable) QueryPerformanceCounter(out ticksBegin);

				if (!p_UpdatingGraphicsList)
				{
					p_UpdatingGraphicsList = true;
					lock (p_UpdateGraphics_ThreadLock)
					{
						if (pPerformance.g_UpdateDisplayGraphicsLockEnable) pPerformance.g_UpdateDisplayGraphicsLock++;
						MIL.MdispControl(uDisplay.g_milDisplay, MIL.M_UPDATE_GRAPHIC_LIST, MIL.M_ENABLE);
					}
					p_UpdatingGraphicsList = false;
				}

				if (npPerformance.pPerformance.g_DisplayGraphicsUpdateEnable)
				{
					QueryPerformanceCounter(out ticksEnd);
					npPerformance.pPerformance.g_DisplayGraphicsUpdate = (1000D * ((double)ticksEnd - ticksBegin)) / ticksPerSecond;
				}
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
				p_UpdatingGraphicsList = false;
			}
		}


		public static void CreateAllGraphicsUI(E_FailSites failSitesToView_)
		{
			MIL_INT numGraphics_ = 0;
			int i = 0;
			double x = 0;
			double y = 0;
			double leftX = 0;
			double topY = 0;
			MIL_INT shape_ = 0;
			MIL_INT numRegions_ = 0;
			MIL_INT k = 0;
			double x1 = 0;
			double y1 = 0;
			double x2 = 0;
			double y2 = 0;
			double heightUm = 0;
			double widthUm = 0;
			double rectWidth = 0;
			double rectHeight = 0;
			double rectAngle = 0;
			string numberString = "";
			string heightString = "";
			string widthString = "";
			double arcX = 0;
			double arcY = 0;
			int getCursorIdx1 = 0;
			int getCursorIdx2 = 0;
			int getCursorListSize = 0;
			double lineX1 = 0;
			double lineY1 = 0;
			double lineX2 = 0;
			double lineY2 = 0;
			double getCursorX1 = 0;
			double getCursorY1 = 0;
			double getCursorX2 = 0;
			double getCursorY2 = 0;
			bool lineProfileRegion = false;

			double sizeX_ = 0;
			double sizeY_ = 0;
			double zoomFactor = 0;
			double topLeftDispX = 0;
			double topLeftDispY = 0;
			double textWidth = 0;
			double yTemp = 0;
			double yFar = 0;
			double xRight = 0;
			try
			{
				// Returns while bad pixels are shown, so the bad-pixel overlay is not replaced.
				if (pCalibration.g_ShowBpr || pBpr.g_ShowUserBpr) return;

				MIL.MgraInquireList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_INTERACTIVE_MODE, ref numGraphics_);
				// Returns while a region is being banded, so the graphic being drawn is left
				// alone.
				if (numGraphics_ == MIL.M_INTERACTIVE_MODE_BAND) return;			// don't try creating UI if edit the band.

				//Add temporary graphics for UI **************************
				SetupGraphicsContextRegColor();
				MIL.MdispInquire(uDisplay.g_milDisplay, MIL.M_ZOOM_FACTOR_Y, ref zoomFactor); // assumes that M_ZOOM_FACTOR_Y = M_ZOOM_FACTOR_X, which is likely
				MIL.MdispInquire(uDisplay.g_milDisplay, MIL.M_VIEW_OFFSET_X, ref topLeftDispX);
				MIL.MdispInquire(uDisplay.g_milDisplay, MIL.M_VIEW_OFFSET_Y, ref topLeftDispY);

				MIL.MgraClear(MIL.M_DEFAULT, g_glExtra);
				// The context's interactive settings apply to graphics drawn with it. Disabling
				// them here makes the labels, crosses and markers non-selectable. They are
				// re-enabled at the end so that regions drawn later stay interactive.
				setupGraphicsContextInteraction(MIL.M_DISABLE);
				//-------------------------------------------------------
				// Create Region Label
				//-------------------------------------------------------
				for (i = 0; i < g_NumRegions; i++)
				{
					MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_GRAPHIC_TYPE, ref shape_);
					if (shape_ == MIL.M_GRAPHIC_TYPE_DOT)
					{
						MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_POSITION_X, ref x);	// Get Pixel X
						MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_POSITION_Y, ref y);	// Get Pixel Y
						leftX = x;
						topY = y;

						// draw cross at point
						x1 = 4 / zoomFactor;
						y1 = 4 / zoomFactor;

						x2 = x - x1 - y1;
						y2 = y;

						MIL.MgraLine(g_gcGraphics, g_glExtra, x2, y2, x - x1, y);

						x2 = x + x1;
						y2 = y;

						MIL.MgraLine(g_gcGraphics, g_glExtra, x2, y2, x + x1 + y1, y);

						x2 = x;
						y2 = y - x1 - y1;

						MIL.MgraLine(g_gcGraphics, g_glExtra, x2, y2, x, y - x1);

						x2 = x;
						y2 = y + x1;

						MIL.MgraLine(g_gcGraphics, g_glExtra, x2, y2, x, y + x1 + y1);
					}
					else if (shape_ == MIL.M_GRAPHIC_TYPE_RECT)
					{
						MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_POSITION_X, ref x);	// Get Pixel X
						MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_POSITION_Y, ref y);	// Get Pixel Y
						MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_RECTANGLE_HEIGHT, ref rectHeight);	// Get height
						MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_RECTANGLE_WIDTH, ref rectWidth);		// Get width
						MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_ANGLE, ref rectAngle);				// Get angle, anglular rotation counter-clockwise from east
						leftX = x - rectWidth / 2;
						topY = y - rectHeight / 2;

						if (pMeasure.g_FLoaded && npMeasSettings.pMeasSettings.g_ShowRectDims)
						{
							// Get the location we should draw string text at (lower left of rectangle rotated angle degrees)
							double angRads = 0.017453292519943295 * rectAngle;
							x1 = x - (rectHeight / 2) * Math.Sin(angRads);
							y1 = y - (rectHeight / 2) * Math.Cos(angRads);
							x2 = x + (rectWidth / 2) * Math.Cos(angRads);
							y2 = y - (rectWidth / 2) * Math.Sin(angRads);

							// Convert to a string
							widthUm = pMeasure.g_PixelSize * rectWidth;
							widthString = widthUm.ToString("0.0") + " um";
							heightUm = pMeasure.g_PixelSize * rectHeight;
							heightString = heightUm.ToString("0.0") + " um";

							// Display rectangle side lengths
							MIL.MgraText(g_gcGraphics, g_glExtra, x1, y1, widthString);
							MIL.MgraText(g_gcGraphics, g_glExtra, x2, y2, heightString);
						}

					}
					else if (shape_ == MIL.M_GRAPHIC_TYPE_ARC)
					{
						MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_POSITION_X, ref x);		// Get Pixel X
						MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_POSITION_Y, ref y);		// Get Pixel Y
						MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_RADIUS_X, ref arcX);	// Get radius of x-axes for ellipse
						MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_RADIUS_Y, ref arcY);	// Get radius of y-axes for ellipse
						leftX = x - arcX;
						topY = y - arcY;
					}
					else
					{
						MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, 1525L, ref numRegions_);		// Get the number of vertices
						lineProfileRegion = shape_ == MIL.M_GRAPHIC_TYPE_LINE && pLineProf.g_FLoaded && i == pLineProf.g_Region;
						for (k = 0; k < numRegions_; k++)
						{
							MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), k, MIL.M_POSITION_X, ref x);	// Get Pixel X
							MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), k, MIL.M_POSITION_Y, ref y);	// Get Pixel Y
							if (k == 0)
							{
								x1 = x;
								y1 = y;
							}
							else
							{
								// The label anchor is the leftmost vertex; ties go to the smaller
								// y (the upper one).
								if (x < x1 || (x == x1 && y < y1))
								{
									x1 = x;
									y1 = y;
								}
							}

							leftX = x1;
							topY = y1;
							if (lineProfileRegion)
							{
								if (k == 0)
								{
									lineX1 = x;
									lineY1 = y;
								}
								else if (k == 1)
								{
									lineX2 = x;
									lineY2 = y;
								}
							}
						}

						if (lineProfileRegion)
						{
							pLineProf.g_Form.GetCursorIndexes(ref getCursorIdx1, ref getCursorIdx2, ref getCursorListSize);

							// Position of the first cursor along the line
							double t_ = (double)getCursorIdx1 / (getCursorListSize - 1);
							getCursorX1 = lineX1 + t_ * (lineX2 - lineX1);
							getCursorY1 = lineY1 + t_ * (lineY2 - lineY1);

							// Position of the second cursor along the line
							t_ = (double)getCursorIdx2 / (getCursorListSize - 1);
							getCursorX2 = lineX1 + t_ * (lineX2 - lineX1);
							getCursorY2 = lineY1 + t_ * (lineY2 - lineY1);

							MIL.MgraArc(g_gcGraphics, g_glExtra, getCursorX1, getCursorY1, 2 / zoomFactor, 2 / zoomFactor, 0, 360);
							MIL.MgraArc(g_gcGraphics, g_glExtra, getCursorX2, getCursorY2, 2 / zoomFactor, 2 / zoomFactor, 0, 360);
						}
					}

					//	Create a text label for each region************
					if (g_ShowRegStats)		// Make sure there is space for region statistics.
					{
						// Reserves rows above the shape for the statistics lines: 1 row (max) for
						// a point, 3 rows (max, min, mean) for other shapes.
						if (shape_ == MIL.M_GRAPHIC_TYPE_DOT) textWidth = FONT_PIXELS;
						else textWidth = 3 * FONT_PIXELS;
					}
					else textWidth = 0;

					// Display-pixel offsets are divided by zoom because the graphics are in image
					// coordinates.
					topY -= textWidth / zoomFactor;

					// Prevent text from going off left of display
					xRight = topLeftDispX;
					if (leftX < xRight) leftX = xRight;

					// Prevent text from going off right of display
					xRight = (g_DisplayWidth - REG_TEXT_WIDTH) / zoomFactor + topLeftDispX;
					if (leftX > xRight) leftX = xRight;

					// Prevent text from going off top of display
					yTemp = FONT_PIXELS / zoomFactor + topLeftDispY;
					if (topY < yTemp) topY = yTemp;
					
					// Prevent text from going off bottom of display
					yFar = ((double)g_DisplayHeight - textWidth) / zoomFactor + topLeftDispY;
					if (topY > yFar) topY = yFar;

					MIL.MgraText(g_gcGraphics, g_glExtra, leftX, topY, (i + 1).ToString() + " " + pRegSettings.g_Name[i]);

					// with Stats
					if (g_ShowRegStats)
					{
						if (shape_ == MIL.M_GRAPHIC_TYPE_DOT)
						{
							// In subtract mode the values are differences, so the delta conversion
							// is used instead of the absolute temperature conversion.
							if (uImage.g_SubMode == uImage.E_SubtractMode.on) MIL.MgraText(g_gcGraphics, g_glExtra, leftX, topY + (FONT_PIXELS / zoomFactor), string.Format(pUserPref.g_TempResString, uUtility.MetricToCurrUnits_TempDelta(pRegSettings.g_MaxC[i])));
							else MIL.MgraText(g_gcGraphics, g_glExtra, leftX, topY + (FONT_PIXELS / zoomFactor), string.Format(pUserPref.g_TempResString, uUtility.MetricToCurrUnits_Temp(pRegSettings.g_MaxC[i])));
						}
						else			// non-point graphic.
						{
							if (uImage.g_SubMode == uImage.E_SubtractMode.on)
							{
								MIL.MgraText(g_gcGraphics, g_glExtra, leftX, topY + FONT_PIXELS / zoomFactor, string.Format(pUserPref.g_TempResString, uUtility.MetricToCurrUnits_TempDelta(pRegSettings.g_MaxC[i])));
								MIL.MgraText(g_gcGraphics, g_glExtra, leftX, topY + (FONT_PIXELS * 2) / zoomFactor, string.Format(pUserPref.g_TempResString, uUtility.MetricToCurrUnits_TempDelta(pRegSettings.g_MinC[i])));
								MIL.MgraText(g_gcGraphics, g_glExtra, leftX, topY + (FONT_PIXELS * 3) / zoomFactor, string.Format(pUserPref.g_TempResString, uUtility.MetricToCurrUnits_TempDelta(pRegSettings.g_MeanC[i])));
							}
							else
							{
								MIL.MgraText(g_gcGraphics, g_glExtra, leftX, topY + FONT_PIXELS / zoomFactor, string.Format(pUserPref.g_TempResString, uUtility.MetricToCurrUnits_Temp(pRegSettings.g_MaxC[i])));
								MIL.MgraText(g_gcGraphics, g_glExtra, leftX, topY + (FONT_PIXELS * 2) / zoomFactor, string.Format(pUserPref.g_TempResString, uUtility.MetricToCurrUnits_Temp(pRegSettings.g_MinC[i])));
								MIL.MgraText(g_gcGraphics, g_glExtra, leftX, topY + (FONT_PIXELS * 3) / zoomFactor, string.Format(pUserPref.g_TempResString, uUtility.MetricToCurrUnits_Temp(pRegSettings.g_MeanC[i])));
							}
						}
					}
					//Display temperature cursor when locate region max is enabled
					if (g_LocateRegMax)
					{
						// The max-temperature cross uses whole image pixels (4/zoom rounded), with
						// the same gap and arm length as the point cross.
						x1 = Convert.ToInt32(4 / zoomFactor);
						y1 = Convert.ToInt32(4 / zoomFactor);

						x2 = g_RegMaxLocation[i]._X - x1 - y1;
						y2 = g_RegMaxLocation[i]._Y;

						MIL.MgraLine(g_gcGraphics, g_glExtra, x2, y2, g_RegMaxLocation[i]._X - x1, g_RegMaxLocation[i]._Y);

						x2 = g_RegMaxLocation[i]._X + x1;
						y2 = g_RegMaxLocation[i]._Y;

						MIL.MgraLine(g_gcGraphics, g_glExtra, x2, y2, g_RegMaxLocation[i]._X + x1 + y1, g_RegMaxLocation[i]._Y);

						x2 = g_RegMaxLocation[i]._X;
						y2 = g_RegMaxLocation[i]._Y - x1 - y1;

						MIL.MgraLine(g_gcGraphics, g_glExtra, x2, y2, g_RegMaxLocation[i]._X, g_RegMaxLocation[i]._Y - x1);

						x2 = g_RegMaxLocation[i]._X;
						y2 = g_RegMaxLocation[i]._Y + x1;

						MIL.MgraLine(g_gcGraphics, g_glExtra, x2, y2, g_RegMaxLocation[i]._X, g_RegMaxLocation[i]._Y + x1 + y1);
					}
				}

				//******************************************************
				// Create Temperature Scale Legend
				//******************************************************

				if (g_ShowScaleLegend)
				{
					// The legend is placed 1/32 of the image width and 1/16 of the image height
					// from the view's top-left corner.
					x1 = topLeftDispX + 0.03125 * uCal.g_ImageSizeX / zoomFactor; // Hardcoded to assume all zooms are exponential of 2
					y1 = topLeftDispY + 0.0625 * uCal.g_ImageSizeY / zoomFactor;
					x2 = x1 + npMeasSettings.pMeasSettings.g_ScaleLegendWidth / zoomFactor;
					y2 = y1;

					MIL.MgraLine(g_gcGraphics, g_glExtra, x1, y1, x2, y2);
					MIL.MgraLine(g_gcGraphics, g_glExtra, x1, y1, x1, y2 + 10 / zoomFactor);
					MIL.MgraLine(g_gcGraphics, g_glExtra, x2, y1, x2, y2 + 10 / zoomFactor);

					// The label is the legend's on-screen width in image pixels times g_PixelSize.
					// Example: width 100, zoom 2, pixel size 3 gives 150.0 um.
					numberString = (npMeasSettings.pMeasSettings.g_ScaleLegendWidth * pMeasure.g_PixelSize / zoomFactor).ToString("0.0") + " um";
					MIL.MgraText(g_gcGraphics, g_glExtra, x1, y1, numberString);
				}
				//--------------------------------------
				// Create Center Lines
				//--------------------------------------
				if (g_ShowCenter)
				{
					sizeX_ = uCal.g_ImageSizeX / 2;
					sizeY_ = uCal.g_ImageSizeY / 2;

					x1 = 0;
					y1 = sizeY_;
					x2 = uCal.g_ImageSizeX - 1;
					y2 = sizeY_;
					MIL.MgraLine(g_gcGraphics, g_glExtra, x1, y1, x2, y2);

					x1 = sizeX_;
					y1 = 0;
					x2 = sizeX_;
					y2 = uCal.g_ImageSizeY - 1;
					MIL.MgraLine(g_gcGraphics, g_glExtra, x1, y1, x2, y2);
				}
				//--------------------------------------
				// Create fail site information
				//--------------------------------------
				if (pTmcUi.g_FLoaded && !g_Capturing && pTmcUi.g_Form.Ilist_MilResults_Count > 0 && pTmcUi.g_Form.ItabTmc_SelectedIndex == Convert.ToInt32(pTmcUi.E_TmcUiTab.testResults))
				{
					if (pTmcUi.g_Form.g_milBlobResult != MIL.M_NULL && failSitesToView_ != E_FailSites.viewNone)
					{
						addMcFailSiteInfo(failSitesToView_);
					}
				}
				//--------------------------------------
				// Create height scale for Thermoscreen
				//--------------------------------------
				if (pLicense.g_Thermoscreen && uTs.g_ShowHeightScale) drawHeightScale();

				//--------------------------------------
				// Create params for Thermoscreen
				//--------------------------------------
				if (pLicense.g_Thermoscreen)
				{
					if (pTsSetup.g_Autoscreen)
					{
						if (g_Capturing && uTs.g_FaceBlobDetected) addAutoScreenGraphics();
					}
					else
					{
						if (uTs.g_ManualBlobsDetected) addManualScreenGraphics();
					}
				}
				//********************************************

				MIL.MdispControl(g_milDisplay, MIL.M_UPDATE_GRAPHIC_LIST, MIL.M_DISABLE);					// Disable automatically updating of the graphics list

				// Remove temporary graphics for UI
				deleteAllGraphicsExceptRegions();

				// The temporary graphics are appended after the regions. This keeps the
				// regions-first ordering that deleteAllGraphicsExceptRegions depends on.
				MIL.MgraCopy(g_glExtra, g_glGraphics, MIL.M_COPY + MIL.M_INDEX_VALUE, MIL.M_GRAPHIC_INDEX(0), MIL.M_ALL, IntPtr.Zero, IntPtr.Zero, MIL.M_DEFAULT);

				EnableGraphicsListUpdates();
				setupGraphicsContextInteraction(MIL.M_ENABLE);
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		static void deleteAllGraphicsExceptRegions()
		{
			MIL_INT numberOfGraphics = 0;
			int label_ = 0;

			try
			{
				lock (p_DeleteAllGraphics_ThreadLock)
				{
					if (pPerformance.g_DeleteAllGraphicsLockEnable) pPerformance.g_DeleteAllGraphicsLock++;
					MIL.MgraInquireList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_NUMBER_OF_GRAPHICS, ref numberOfGraphics);
					// Deletes from the end down to g_NumRegions. Indices 0..g_NumRegions-1 always
					// hold the user regions, and going backwards keeps the indices still to be
					// visited valid.
					for (label_ = (int)numberOfGraphics - 1; label_ >= g_NumRegions; label_--) MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(label_), MIL.M_DEFAULT, MIL.M_DELETE, MIL.M_DEFAULT);
				}
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		static void addMcFailSiteInfo(E_FailSites failSitesToView_)
		{
			int failParticle = 0;
			double gcX = 0D;
			double gcY = 0D;
			double left = 0D;
			double top = 0D;
			double right = 0D;
			double bottom = 0D;
			string fmtString = "";
			string tempLimitText = "";

			List<bool> displayedFailSite = new List<bool>();
			double maxSeverity = 0D;
			List<int> displayedFailSiteIndexes = new List<int>();
			int maxSeverityIndex = 0;
			int severityIdx = 0;
			int severityCnt = 0;
			int failSitesDisplayed = 0;
			MIL_INT failSiteCnt = 0;
			double fSIdisplayX = 0D;
			double fSIdisplayY = 0D;
			double zoomFactor = 0D;
			double textLimit = 0D;

			try
			{
				MIL.MdispInquire(uDisplay.g_milDisplay, MIL.M_ZOOM_FACTOR_Y, ref zoomFactor);
				MIL.MdispInquire(uDisplay.g_milDisplay, MIL.M_VIEW_OFFSET_X, ref fSIdisplayX);
				MIL.MdispInquire(uDisplay.g_milDisplay, MIL.M_VIEW_OFFSET_Y, ref fSIdisplayY);
				// Get number of blobs found
				MIL.MblobGetResult(pTmcUi.g_Form.g_milBlobResult, MIL.M_DEFAULT, 549755814897L, ref failSiteCnt);
				// With no blobs, nothing is drawn and the severity index is left unchanged.
				if ((failSiteCnt == 0)) return;

				// One flag per blob marks whether it has already been ranked.
				for (failParticle = 0; failParticle < failSiteCnt; failParticle++) displayedFailSite.Add(false);

				// Determine what order to print in based on severity
				if (failSiteCnt > pTmcUi.g_FailSitesDisplayed) failSitesDisplayed = pTmcUi.g_FailSitesDisplayed;
				else failSitesDisplayed = Convert.ToInt32((long)failSiteCnt);
				// Partial selection sort: each pass picks the unranked blob with the largest
				// absolute severity. Ties go to the later index. The result lists at most
				// g_FailSitesDisplayed blobs, worst first.
				for (severityCnt = 0; severityCnt <= failSitesDisplayed - 1; severityCnt++)
				{
					maxSeverity = 0;

					for (failParticle = 0; failParticle < failSiteCnt; failParticle++)
					{
						// If number of failed areas is greater than 255 the detected fail sites will not be displayed on the image
						if (failParticle >= 255) break;

						if (!displayedFailSite[failParticle] && Math.Abs(pTmcUi.g_Form.List_ParticleSeverity[failParticle]) >= Math.Abs(maxSeverity))
						{
							maxSeverity = pTmcUi.g_Form.List_ParticleSeverity[failParticle];
							maxSeverityIndex = failParticle;
						}
					}

					displayedFailSite[maxSeverityIndex] = true;
					displayedFailSiteIndexes.Add(maxSeverityIndex);
				}

				switch (failSitesToView_)
				{
					case E_FailSites.viewAll:
						// -1 means show every ranked site. Prev and next step through them one at
						// a time.
						p_SeverityCollectionIndex = -1;
						break;
					case E_FailSites.viewPrev:
						// Wraps around. Stepping back from 0 with 4 ranked sites gives 3, and
						// stepping forward from 3 gives 0.
						p_SeverityCollectionIndex--;
						if (p_SeverityCollectionIndex < 0) p_SeverityCollectionIndex = displayedFailSiteIndexes.Count - 1;
						break;
					case E_FailSites.viewNext:
						p_SeverityCollectionIndex++;
						if (p_SeverityCollectionIndex >= displayedFailSiteIndexes.Count) p_SeverityCollectionIndex = 0;
						break;
					case E_FailSites.viewNone:
						break;
				}

				// Print in order the worst failures
				if (!pTmcUi.g_InvertFailSiteColor)
				{
					MIL.MgraControl(g_gcGraphics, MIL.M_COLOR, MIL.M_COLOR_WHITE);
				}
				else
				{
					MIL.MgraControl(g_gcGraphics, MIL.M_COLOR, MIL.M_RGB888(1, 1, 1));
				}
				for (severityIdx = 0; severityIdx < displayedFailSiteIndexes.Count; severityIdx++)
				{
					// The label number is the severity rank, so it matches the order the operator
					// steps through.
					if (p_SeverityCollectionIndex == -1 || severityIdx == p_SeverityCollectionIndex)
                    {
						int index_ = (int)displayedFailSiteIndexes[severityIdx];

						MIL.MblobGetResult(pTmcUi.g_Form.g_milBlobResult, MIL.M_BLOB_LABEL(pTmcUi.g_Form.g_LabelArray[index_]), MIL.M_BOX_X_MIN, ref left);
						MIL.MblobGetResult(pTmcUi.g_Form.g_milBlobResult, MIL.M_BLOB_LABEL(pTmcUi.g_Form.g_LabelArray[index_]), MIL.M_BOX_Y_MIN, ref top);
						MIL.MblobGetResult(pTmcUi.g_Form.g_milBlobResult, MIL.M_BLOB_LABEL(pTmcUi.g_Form.g_LabelArray[index_]), MIL.M_BOX_X_MAX, ref right);
						MIL.MblobGetResult(pTmcUi.g_Form.g_milBlobResult, MIL.M_BLOB_LABEL(pTmcUi.g_Form.g_LabelArray[index_]), MIL.M_BOX_Y_MAX, ref bottom);

						MIL.MgraRect(g_gcGraphics, g_glExtra, left, top, right, bottom);

						gcX = left;
						gcY = top;

						// Prevent text from going off left of display
						if (gcX < fSIdisplayX) gcX = fSIdisplayX;

						// Prevent text from going off right of display
						textLimit = (g_DisplayWidth - FAIL_SITE_TEXT_WIDTH) / zoomFactor + fSIdisplayX;
						// Keeps a FAIL_SITE_TEXT_WIDTH-pixel label inside the right edge of the
						// view.
						if (gcX > textLimit) gcX = textLimit;

						// Prevent text from going off top of display
						textLimit = FONT_PIXELS / zoomFactor + fSIdisplayY;
						if (gcY < textLimit) gcY = textLimit;

						// Prevent text from going off bottom of display
						textLimit = (double)g_DisplayHeight / zoomFactor + fSIdisplayY;
						if (gcY > textLimit) gcY = textLimit;

						fmtString = Math.Abs(pTmcUi.g_Form.List_ParticleSeverity[index_]).ToString("0.0");
						if (pUserPref.g_Units == pUserPref.E_Units.metric) tempLimitText = "C";
						else tempLimitText = "F";
						tempLimitText = uUtility.MetricToCurrUnits_TempDelta(pTmcUi.g_Form.List_ParticleDiffFromLimitsC[index_]).ToString("0.0") + tempLimitText;
						MIL.MgraText(g_gcGraphics, g_glExtra, gcX, gcY, (severityIdx + 1).ToString() + " (" + fmtString + ") " + tempLimitText);
					}

				}
				// Restores the region color after the fail-site color change, so later drawing
				// uses the region color.
				SetupGraphicsContextRegColor();
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		static void addManualScreenGraphics()
		{
			double color = 0D;
			double txtTop = 0D;
			int i = 0;
			double zoomFactor = 0D;

			try
			{
				MIL.MdispInquire(uDisplay.g_milDisplay, MIL.M_ZOOM_FACTOR_Y, ref zoomFactor);
				for (i = 0; i < uTs.g_ManualBlobRect.Length; i++)
				{
					// Blobs are compared against the fever threshold minus the skin offset. The
					// displayed value adds the offset back. Yellow marks the hottest fever blob,
					// orange other fever blobs, and cyan non-fever blobs shown only for person
					// detection.
					if (uTs.g_ManualBlobMax[i] > pTsUi.g_FeverThreshold - pTsUi.g_SkinOffset || pTsSetup.g_PersonDetectBoxes)
					{
						if (uTs.g_ManualBlobMax[i] > pTsUi.g_FeverThreshold - pTsUi.g_SkinOffset)
						{
							if (i == uTs.g_ManualMaxTempBlobIndex)
							{
								color = MIL.M_COLOR_YELLOW;
							} 
							else color = MIL.M_RGB888(255, 128, 00);
						} 
						else color = MIL.M_COLOR_CYAN;

						MIL.MgraControl(g_gcGraphics, MIL.M_COLOR, color);

						MIL.MgraRect(g_gcGraphics, g_glExtra, uTs.g_ManualBlobRect[i].Left, uTs.g_ManualBlobRect[i].Top, uTs.g_ManualBlobRect[i].Right, uTs.g_ManualBlobRect[i].Bottom);
						txtTop = uTs.g_ManualBlobRect[i].Top;
						if (txtTop < FONT_PIXELS / zoomFactor) txtTop = FONT_PIXELS / zoomFactor;
						MIL.MgraText(g_gcGraphics, g_glExtra, (double)uTs.g_ManualBlobRect[i].Left, txtTop, string.Format(pUserPref.g_TempResString, uUtility.MetricToCurrUnits_TempNoSub(uTs.g_ManualBlobMax[i] + pTsUi.g_SkinOffset)));
						SetupGraphicsContextRegColor();
					}
				}
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		static void addAutoScreenGraphics()
		{
			double color = 0;
			double txtTop = 0;
			string result_ = "";
			double zoomFactor = 0D;

			try
			{
				// The checks run in priority order, and only the first matching condition is
				// reported. The 42 limit is compared in the same units as g_BlobMax.
				if (uTs.g_BlobMaxAverage > 42 || uTs.g_BlobMax > 42)
				{
					color = MIL.M_RGB888(255, 0, 0);
					result_ = "MEASUREMENT RANGE EXCEEDED";
				}
				else if (uTs.g_IsBlobOnBorder)
				{
					color = MIL.M_RGB888(0, 255, 0);
					result_ = "FACE IS ON BORDER";
				}
				else if (uTs.g_BlobMaxAverage < pTsSetup.g_PersonDetectTemp || uTs.g_BlobMax < pTsSetup.g_PersonDetectTemp)
				{
					color = MIL.M_RGB888(0, 128, 255);
					result_ = "TEMPERATURE BELOW PERSON DETECTION TEMPERATURE";
				}
				else if (!uTs.g_FaceWidthCorrect)
				{
					color = MIL.M_RGB888(255, 128, 255);
					if (uTs.g_FaceWidthActual > pTsAdv.g_FaceWidthMax) result_ = "FACE WIDTH ABOVE MAXIMUM";
					else result_ = "FACE WIDTH BELOW MINIMUM";
				}
				else if (!uTs.g_FaceHeightCorrect)
				{
					color = MIL.M_RGB888(255, 128, 255);
					result_ = "FACE HEIGHT BELOW MINIMUM";
				}
				else if (uTs.g_MovementDetected)
				{
					color = MIL.M_COLOR_CYAN;
					result_ = "EXCESSIVE FACE MOVEMENT";
				}
				else if (uTs.g_ConsecStableReadings < pTsAdv.g_ConsecutiveImages)
				{
					color = MIL.M_COLOR_GRAY;
					result_ = "TEMPERATURE NOT STABLE";
				}
				else
				{
					if (uTs.g_BlobMaxAverage > pTsUi.g_FeverThreshold - pTsUi.g_SkinOffset) color = MIL.M_COLOR_YELLOW;
					else color = MIL.M_RGB888(255, 255, 255);
					result_ = "MEASURING...";
				}

				MIL.MgraControl(g_gcGraphics, MIL.M_COLOR, color);

				MIL.MdispInquire(uDisplay.g_milDisplay, MIL.M_ZOOM_FACTOR_Y, ref zoomFactor);
				if (pLicense.g_Thermoscreen)
				{
					pTsUi.g_Form.IlblStatus_Text = result_;
				}

				// Side lengths of corners
				// at least half the side length but no greater than 8 pixels
				double blobWidthTemp_ = 8.0 / zoomFactor;
				double blobHeightTemp_ = 8.0 / zoomFactor;

				// Check if we're drawing over edges
				if (uTs.g_FaceBlobRight - uTs.g_FaceBlobLeft < 2.0 * blobWidthTemp_)
				{
					blobWidthTemp_ = (uTs.g_FaceBlobRight - uTs.g_FaceBlobLeft) / 2.0;
				}

				if (uTs.g_FaceBlobBot - uTs.g_FaceBlobTop < 2.0 * blobHeightTemp_)
				{
					blobHeightTemp_ = (uTs.g_FaceBlobBot - uTs.g_FaceBlobTop) / 2.0;
				}

				// Draw corners
				MIL.MgraLine(g_gcGraphics, g_glExtra, uTs.g_FaceBlobLeft, uTs.g_FaceBlobTop, uTs.g_FaceBlobLeft + blobWidthTemp_, uTs.g_FaceBlobTop);
				MIL.MgraLine(g_gcGraphics, g_glExtra, uTs.g_FaceBlobLeft, uTs.g_FaceBlobTop, uTs.g_FaceBlobLeft, uTs.g_FaceBlobTop + blobHeightTemp_);
				MIL.MgraLine(g_gcGraphics, g_glExtra, uTs.g_FaceBlobRight - blobWidthTemp_, uTs.g_FaceBlobTop, uTs.g_FaceBlobRight, uTs.g_FaceBlobTop);
				MIL.MgraLine(g_gcGraphics, g_glExtra, uTs.g_FaceBlobRight, uTs.g_FaceBlobTop, uTs.g_FaceBlobRight, uTs.g_FaceBlobTop + blobHeightTemp_);
				MIL.MgraLine(g_gcGraphics, g_glExtra, uTs.g_FaceBlobLeft, uTs.g_FaceBlobBot, uTs.g_FaceBlobLeft + blobWidthTemp_, uTs.g_FaceBlobBot);
				MIL.MgraLine(g_gcGraphics, g_glExtra, uTs.g_FaceBlobLeft, uTs.g_FaceBlobBot - blobHeightTemp_, uTs.g_FaceBlobLeft, uTs.g_FaceBlobBot);
				MIL.MgraLine(g_gcGraphics, g_glExtra, uTs.g_FaceBlobRight - blobWidthTemp_, uTs.g_FaceBlobBot, uTs.g_FaceBlobRight, uTs.g_FaceBlobBot);
				MIL.MgraLine(g_gcGraphics, g_glExtra, uTs.g_FaceBlobRight, uTs.g_FaceBlobBot - blobHeightTemp_, uTs.g_FaceBlobRight, uTs.g_FaceBlobBot);

				// Draw text message
				txtTop = uTs.g_FaceBlobTop - FONT_PIXELS / zoomFactor;
				// When there is no room above the face box, the text goes 24 display pixels below
				// it instead.
				if (txtTop < FONT_PIXELS / zoomFactor) txtTop = uTs.g_FaceBlobBot + 24 / zoomFactor;
				MIL.MgraText(g_gcGraphics, g_glExtra, uTs.g_FaceBlobLeft, txtTop, string.Format(pUserPref.g_TempResString, uUtility.MetricToCurrUnits_TempNoSub(uTs.g_BlobMaxAverage + pTsUi.g_SkinOffset)) + ": " + result_);
				SetupGraphicsContextRegColor();
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//***********************************************************
		// Show the location of the bad pixels
		//***********************************************************

		public static void ShowBadPixels()
		{
			int y = 0;
			int x = 0;
			int dispX = 0;
			int dispY = 0;
			byte[,] badPixMask_ = null;
			double boxSize = 0;
			MIL_INT milColor;

			try
			{
				setupGraphicsContextInteraction(MIL.M_DISABLE);
				badPixMask_ = new byte[uCal.g_ImageSizeY, uCal.g_ImageSizeX];
				if (pBpr.g_ShowUserBpr)
				{
					// User bad pixels take priority over factory ones when both could be shown.
					MIL.MbufGet(pBpr.g_milUserBprMaskU8, badPixMask_);
					if (pBpr.g_ColorBlack) milColor = MIL.M_RGB888(1, 1, 1);
					else milColor = MIL.M_COLOR_WHITE;

					MIL.MgraControl(g_gcGraphics, MIL.M_COLOR, milColor);
				}
				else
				{
					MIL.MbufGet(pCalibration.g_milFactoryBprMaskU8, badPixMask_);

					if (pCalibration.g_ColorBlack) milColor = MIL.M_RGB888(1, 1, 1);
					else milColor = MIL.M_COLOR_WHITE;

					MIL.MgraControl(g_gcGraphics, MIL.M_COLOR, milColor);
				}

				boxSize = 0.5;

				pCalibration.g_CancelShowBpr = false;
				MIL.MgraClear(MIL.M_DEFAULT, g_glExtra);
				for (y = 0; y < uCal.g_ImageSizeY; y++)
				{
					for (x = 0; x < uCal.g_ImageSizeX; x++)
					{
						// Only mask value 1 marks a bad pixel.
						if (badPixMask_[y, x] == 1)
						{
							dispX = x;
							dispY = y;
							// Mirrors coordinates to match the flipped display. The raw data view
							// is not flipped. Example: x 0 on a 320-wide image maps to 319.
							if (!uCal.g_RawDataDisplayOn)
							{
								if (pUserPref.g_FlipImage_Horiz) dispX = uCal.g_ImageSizeX - 1 - x;
								if (pUserPref.g_FlipImage_Vert) dispY = uCal.g_ImageSizeY - 1 - y;
							}
							// A 1-pixel box centred on the pixel.
							MIL.MgraRect(g_gcGraphics, g_glExtra, dispX - boxSize, dispY - boxSize, dispX + boxSize, dispY + boxSize);
						}
					}
					// Processes UI messages once per row so a cancel can set g_CancelShowBpr while
					// the loop runs.
					Application.DoEvents();
					if (pCalibration.g_CancelShowBpr) break; 
				}

				MIL.MdispControl(g_milDisplay, MIL.M_UPDATE_GRAPHIC_LIST, MIL.M_DISABLE);
				deleteAllGraphicsExceptRegions();
				MIL.MgraCopy(g_glExtra, g_glGraphics, MIL.M_COPY + MIL.M_INDEX_VALUE, MIL.M_GRAPHIC_INDEX(0), MIL.M_ALL, IntPtr.Zero, IntPtr.Zero, MIL.M_DEFAULT);
				EnableGraphicsListUpdates();

				setupGraphicsContextInteraction(MIL.M_ENABLE);
				SetupGraphicsContextRegColor();
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//Set All Regions Colors Maintaining Interaction
		public static void SetAllRegionsColor()
		{
			int numGraphics = 0;
			MIL_INT regColor = 0;

			// Does nothing when there are no regions, and skips the display update.
			if (g_NumRegions == 0) return;

			SetupGraphicsContextRegColor();
			MIL.MdispControl(g_milDisplay, MIL.M_UPDATE_GRAPHIC_LIST, MIL.M_DISABLE);					// Disable automatically updating of the graphics list

			if (g_RegColorBlack) regColor = MIL.M_RGB888(1, 1, 1);		// Black
			else regColor = MIL.M_COLOR_WHITE;							// White

			for (numGraphics = 0; numGraphics < g_NumRegions; numGraphics++) MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(numGraphics), MIL.M_DEFAULT, MIL.M_COLOR, regColor);
			EnableGraphicsListUpdates();
		}

		static void drawHeightScale()
		{
			int displayHeight;
			int cmHeight = 0;
			int cmHeightToPrint = 0;
			int inTotal = 0;
			int prevHeightPrinted = 0;
			int prevCMHeightPrinted = 0;
			int heightPrinted_ = 0;
			double zoomFactor = 0D;

			try
			{
				// Used to convert pixel locations to height locations
				// start 5 pixels from top and end 5 pixels from the bottom (min position we wish to analyze)
				MIL.MdispInquire(uDisplay.g_milDisplay, MIL.M_ZOOM_FACTOR_Y, ref zoomFactor);
				MIL.MgraControl(g_gcGraphics, MIL.M_COLOR, MIL.M_COLOR_WHITE);
				// The scale is drawn down the image's vertical centre line, 5 pixels in from the
				// top and bottom.
				MIL.MgraLine(g_gcGraphics, g_glExtra, uCal.g_ImageSizeX / 2, 5, uCal.g_ImageSizeX / 2, uCal.g_ImageSizeY - 5);

				// Length of the dashes
				int plusOffset = 3;
				int height = calcMinHeight(); // This is the lower measurement limit

				int highHeight = pTsSetup.g_ScreeningHeightMax;
				// Height covered per image row. Example: max 200 cm, min 150 cm, 240 rows gives
				// about 0.208 cm per row.
				double cmPerPixel = (double)(highHeight - height) / (double)uCal.g_ImageSizeY;

				for (int pixHeight = 5; pixHeight < uCal.g_ImageSizeY - 5; pixHeight++)
				{
					displayHeight = Convert.ToInt32(highHeight - (cmPerPixel * pixHeight));
					
					if (pUserPref.g_Units == pUserPref.E_Units.metric)
					{
						// The tick is drawn half a unit lower than the row it was computed for.
						// Example: at 0.208 cm per row, half a cm is about 2 rows.
						heightPrinted_ = Convert.ToInt32(pixHeight + Math.Round(1 / cmPerPixel / 2));
						// A short tick every 5 cm and a long labelled tick every 10 cm. Several
						// rows round to the same height, so the last printed value is tracked to
						// avoid repeated ticks.
						if (heightPrinted_ <= uCal.g_ImageSizeY - 1 - 5 && displayHeight % 5 == 0)
						{
							if (displayHeight % 10 == 0)
							{
								if (displayHeight != prevCMHeightPrinted)
								{
									MIL.MgraLine(g_gcGraphics, g_glExtra, uCal.g_ImageSizeX / 2, heightPrinted_, uCal.g_ImageSizeX / 2 + plusOffset * 2, heightPrinted_);
									prevCMHeightPrinted = displayHeight;
									MIL.MgraText(g_gcGraphics, g_glExtra, (double)(uCal.g_ImageSizeX / 2 + plusOffset * 2 + 5), heightPrinted_ + 6 / zoomFactor, createHeightString(displayHeight));
								}
							}
							else if (displayHeight != cmHeightToPrint)
							{
								MIL.MgraLine(g_gcGraphics, g_glExtra, uCal.g_ImageSizeX / 2, heightPrinted_, uCal.g_ImageSizeX / 2 + plusOffset, heightPrinted_);
								cmHeightToPrint = displayHeight;
							}
						}
					} 
					else // inches
					{
						inTotal = Convert.ToInt32(Math.Round(displayHeight / 2.54));
						heightPrinted_ = Convert.ToInt32(pixHeight + Math.Round(2.54 / cmPerPixel / 2));

						// Same tick logic in inches: a short tick every 3 in and a long labelled
						// tick every 6 in.
						if (heightPrinted_ <= uCal.g_ImageSizeY - 1 - 5 && inTotal % 3 == 0)
						{
							if (inTotal % 6 == 0)
							{
								if (inTotal != prevHeightPrinted)
								{
									MIL.MgraLine(g_gcGraphics, g_glExtra, uCal.g_ImageSizeX / 2, heightPrinted_, uCal.g_ImageSizeX / 2 + plusOffset * 2, heightPrinted_);
									prevHeightPrinted = inTotal;
									MIL.MgraText(g_gcGraphics, g_glExtra, (double)(uCal.g_ImageSizeX / 2 + plusOffset * 2 + 5), heightPrinted_ + 6 / zoomFactor, createHeightString(displayHeight));
								}
							}
							else if (inTotal != cmHeight)
							{
								MIL.MgraLine(g_gcGraphics, g_glExtra, uCal.g_ImageSizeX / 2, heightPrinted_, uCal.g_ImageSizeX / 2 + plusOffset, heightPrinted_);
								cmHeight = inTotal;
							}
						}
					}
				}
				SetupGraphicsContextRegColor();
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		static int calcMinHeight()
		{
			try
			{
				// The lowest height is the maximum minus 1.5 × distance × tan(HFOV/2), with the
				// field of view in degrees. Example: max 200, distance 100, HFOV 45° gives 200 -
				// round(150 × 0.414) = 138.
				return Convert.ToInt32(pTsSetup.g_ScreeningHeightMax - Math.Round(1.5 * pTsSetup.g_ScreeningDistance * Math.Tan((pTsAdv.g_ThermalLensHFOV * 0.017453333333333335D) / 2)));
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
			return 0;
		}

		static string createHeightString(int centimeters_)
		{
			string returnStr = "";
			int feet = 0;
			int inches = 0;
			int inTotal = 0;
			string feetInt_ = "";
			string inInt_ = "";

			try
			{
				if (pUserPref.g_Units == pUserPref.E_Units.metric)
				{
					returnStr = centimeters_.ToString();
				}
				else // inches
				{
					// Example: 180 cm → 70.87 → 71 in, giving 5 ft and 11 in ("   5'  11\"" after
					// padding).
					inTotal = Convert.ToInt32(Math.Round(centimeters_ / 2.54));
					inches = inTotal % 12;
					feet = Convert.ToInt32((inTotal - inches) / 12d);

					// Pad single digit values with extra spaces
					inInt_ = " ";
					feetInt_ = " ";
					// Single-digit values get three spaces instead of one, so labels line up.
					if (inches < 10) inInt_ = "   ";
					if (feet < 10) feetInt_ = "   ";

					returnStr = feetInt_ + feet.ToString() + "'" + inInt_ + inches.ToString() + "\"";
				}
				return returnStr;
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
			return "";
		}

		#region Save/Open Region Settings and Graphics
		//***********************************************************
		// Save
		//***********************************************************
		public static void ShowSaveRegDialog()
		{
			// The dialog is created on every call, so only p_SaveRegDir carries over between
			// saves.
			SaveFileDialog saveRegDialog = new SaveFileDialog();
			string initDir_ = "";

			try
			{
				if (g_NumRegions == 0)
				{
					uUtility.ShowInfoMessage("No regions have been drawn or opened.", "Save Regions");
					return;
				}

				initDir_ = uUtility.g_FileDir + "Regions\\";

				// Set up the dialog box
				saveRegDialog.DefaultExt = "orgn";
				saveRegDialog.AddExtension = true;
				saveRegDialog.CheckFileExists = false;
				saveRegDialog.CheckPathExists = true;

				// Reuses the last save directory for this session. Otherwise it starts in the
				// Regions folder under g_FileDir.
				if (p_SaveRegDir != "") saveRegDialog.InitialDirectory = p_SaveRegDir;
				else saveRegDialog.InitialDirectory = initDir_;
				uUtility.MakeSureDirectoryExists(saveRegDialog.InitialDirectory);

				saveRegDialog.FileName = "";
				saveRegDialog.OverwritePrompt = true;
				saveRegDialog.RestoreDirectory = false;
				saveRegDialog.Filter = "regions (*.orgn)|*.orgn";
				saveRegDialog.FilterIndex = 1;
				saveRegDialog.CreatePrompt = false;
				saveRegDialog.ShowHelp = false;
				saveRegDialog.Title = "Save Regions";
				saveRegDialog.AutoUpgradeEnabled = true;
				saveRegDialog.DereferenceLinks = true;
				saveRegDialog.SupportMultiDottedExtensions = false;
				saveRegDialog.ValidateNames = true;

				// Save region
				if (saveRegDialog.ShowDialog() == DialogResult.OK)
				{
					// Only .orgn names are saved, compared case-insensitively, even if the user
					// typed another extension.
					if (Path.GetExtension(saveRegDialog.FileName).Equals(".orgn", StringComparison.OrdinalIgnoreCase))
					{
						p_SaveRegDir = Path.GetDirectoryName(saveRegDialog.FileName);
						SaveReg(saveRegDialog.FileName, true);
					}
					else
					{
						uUtility.ShowInfoMessage("Cannot save file: " + saveRegDialog.FileName + "\r\n" + "Only files with extension .orgn can be saved.", "Save Regions");
					}
				}
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//--------------------------------------------------------------------------------------------------
		// Description: Saves the graphical regions and associated settings from memory to a file.
		//--------------------------------------------------------------------------------------------------
		public static bool SaveReg(string filename_, bool openUpFile_)
		{
			Cursor savedCursor_ = null;
			MIL_INT i = 0;
			MIL_INT type = 0;
			byte shape = 0;
			
			try
			{
				// When openUpFile_ is false, the caller owns the open stream. Regions are appended
				// to it and it is not closed.
				if (openUpFile_ && !Directory.Exists(Path.GetDirectoryName(filename_))) return false;

				// Returns false when there are no regions, so no empty region group is written.
				if (g_NumRegions == 0) return false;

				savedCursor_ = System.Windows.Forms.Cursor.Current;
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

				//************************************************************
				// Open the file and write the ID header and settings header
				//************************************************************
				if (openUpFile_)
				{
					uFile.OpenFileStreamForWrite(filename_);
					uFile.WriteFileHeader(
						uUtility.g_FileVerMaj,						// file version major
						uUtility.g_FileVerMin,						// file version minor
						uUtility.g_FileVerBld,						// file version build number
						uUtility.g_FileVerRev,						// file version revision number
						DateTime.Now,								// time stamp
						Convert.ToSingle(g_BkgndTempCImage),		// image background temperature
						0,
						1,											// region group exists
						0,
						0,
						0,
						0,
						0,
						0,
						0);
				}

				//**********************************************************
				// Write the Region Group header
				//**********************************************************
				uFile.WriteRegGrpHeader((uint)g_NumRegions);

				//**********************************************************
				// Write the Region header and graphic data
				//**********************************************************
				for (i = 0; i < g_NumRegions; i++)
				{
					// Determine the region type enumeration
					MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_GRAPHIC_TYPE, ref type);
					// The stored shape byte uses E_RegShape, starting at point=0.
					if (type == MIL.M_GRAPHIC_TYPE_DOT) shape = (byte)E_RegShape.point;
					else if (type == MIL.M_GRAPHIC_TYPE_LINE) shape = (byte)E_RegShape.line;
					else if (type == MIL.M_GRAPHIC_TYPE_RECT) shape = (byte)E_RegShape.rectangle;
					else if (type == MIL.M_GRAPHIC_TYPE_ARC) shape = (byte)E_RegShape.ellipse;
					else if (type == MIL.M_GRAPHIC_TYPE_POLYLINE) shape = (byte)E_RegShape.polyline;
					else if (type == MIL.M_GRAPHIC_TYPE_POLYGON) shape = (byte)E_RegShape.polygon;

					// Write the header
					uFile.WriteRegHeader(
						shape,														// region shape (1 byte)
						(byte)(int)pRegSettings.g_TestStat[(long)i],				// statistic (1 byte)
						Convert.ToSingle(pRegSettings.g_HighLimAbsC[(long)i]),		// absolute high limit in Celsius (4 bytes)
						Convert.ToSingle(pRegSettings.g_LowLimAbsC[(long)i]),		// absolute low limit in Celsius (4 bytes)
						Convert.ToSingle(pRegSettings.g_HighLimSubC[(long)i]),		// subtract high limit in Celsius (4 bytes)
						Convert.ToSingle(pRegSettings.g_LowLimSubC[(long)i]),		// subtract low limit in Celsius (4 bytes)
						Convert.ToSingle(pRegSettings.g_Emissivity[(long)i]),		// Emissivity
						pRegSettings.g_Name[(long)i]);								// Region name

					// Either way, write the graphic to the file
					uFile.WriteReg(g_glGraphics, i, pRegSettings.g_Name[(long)i]);
				}
				if (openUpFile_) uFile.CloseFileStreamForWrite();
				return true;
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
				return false;
			}
			finally
			{
				// Restores the cursor on every exit path, including an exception.
				System.Windows.Forms.Cursor.Current = savedCursor_;
			}
		}

		//***********************************************************
		// Open
		//***********************************************************
		public static void ShowOpenRegDialog()
		{
			OpenFileDialog openRegDialog = new OpenFileDialog();
			string initDir_ = "";
			
			try
			{
				initDir_ = uUtility.g_FileDir + "Regions\\";

				// Setup dialog box
				openRegDialog.DefaultExt = "orgn";
				openRegDialog.AddExtension = true;
				openRegDialog.CheckFileExists = true;
				openRegDialog.CheckPathExists = true;
				if (p_OpenRegFilename != "")
				{
					openRegDialog.InitialDirectory = Path.GetDirectoryName(p_OpenRegFilename);
					openRegDialog.FileName = p_OpenRegFilename;
				}
				else
				{
					openRegDialog.InitialDirectory = initDir_;
					openRegDialog.FileName = "";
				}
				uUtility.MakeSureDirectoryExists(openRegDialog.InitialDirectory);

				openRegDialog.RestoreDirectory = false;
				openRegDialog.Filter = "regions (*.orgn)|*.orgn";
				openRegDialog.FilterIndex = 1;
				openRegDialog.Multiselect = false;
				openRegDialog.ShowReadOnly = false;
				openRegDialog.ReadOnlyChecked = false;
				openRegDialog.ShowHelp = false;
				openRegDialog.Title = "Open Regions";
				openRegDialog.AutoUpgradeEnabled = true;
				openRegDialog.DereferenceLinks = true;
				openRegDialog.SupportMultiDottedExtensions = false;
				openRegDialog.ValidateNames = true;

				// Open the dialog and get the file name
				if (g_SelectedTool != E_SelectedTool.pointer || g_SelectedTool != E_SelectedTool.cursorTemp) Set_DisplayTool(E_SelectedTool.pointer);
				if (openRegDialog.ShowDialog() == DialogResult.OK)
				{
					// The last opened file is remembered only when it is accepted.
					if (Path.GetExtension(openRegDialog.FileName).Equals(".orgn", StringComparison.OrdinalIgnoreCase))
					{
						p_OpenRegFilename = openRegDialog.FileName;
						OpenReg(openRegDialog.FileName, true, true);
					}
					else
					{
						uUtility.ShowInfoMessage("Cannot open file: " + openRegDialog.FileName + "\r\n\n" + "Only files with extension .orgn can be opened.", "Open Regions");
					}
				}
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//--------------------------------------------------------------------------------------------------
		// Description: This function opens the graphical regions and associated settings from a file to
		//				memory.
		//				openUpFile_ = true  => open the file, close the file
		//				openUpFile_ = false => don't open the file, don't close it.
		//				confirmChange = true => Display message box to ask user whether they want to clear
		//										 current regions + open the file.
		//				confirmChange = false => open the file. don't ask
		//	Return: True if the regions were read; False otherwise.
		//--------------------------------------------------------------------------------------------------
		public static bool OpenReg(string filename_, bool openUpFile_, bool confirmChange_)
		{
			Cursor savedCursor_ = null;
			int i = 0;
			MIL_INT numGraphics_ = 0;

			try
			{
				// A missing file is checked only when this call opens the file itself.
				if (openUpFile_ && !File.Exists(filename_)) return false;

				savedCursor_ = System.Windows.Forms.Cursor.Current;
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				// Declining returns false before anything is cleared or read.
				if (confirmChange_ && g_NumRegions > 0 && npMsgBox.pMsgBox.ShowformInvoke("Do you want to clear the existing regions and load the regions from the file?", "Open Regions", npMsgBox.pMsgBox.E_Buttons.yesNo, npMsgBox.pMsgBox.E_AlertType.exclamation, npMsgBox.pMsgBox.E_Default.button1, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) != npMsgBox.pMsgBox.E_Return.yes)
				{
					return false; // answer is No - don't clear libray
				}
				//*******************************
				// Read the header information
				//*******************************
				MIL.MgraClear(MIL.M_DEFAULT, g_glOpenReg);
				if (openUpFile_)
				{
					uFile.OpenFileStreamForRead(filename_);
					uFile.ReadFileHeader();
				}
				// g_RegGrpExistsRead comes from the file header. When openUpFile_ is false, the
				// caller must already have read the header.
				if (uFile.g_RegGrpExistsRead == 0) // no region data
				{
					if (openUpFile_) uFile.CloseFileStreamForRead();
					uUtility.ShowExclamMessage("No region data iscontained in the file.", "\r\n\n" + filename_, "Open Regions", true);
					return false;
				}
				uFile.ReadRegGrpHeader();

				//*******************************************
				// Read the data of each region
				//*******************************************
				for (i = 0; i < (Int64)uFile.g_RegNumRegionsRead; i++)
				{
					uFile.ReadRegHeader();
					// Settings are written by region index while the graphics build up in
					// g_glOpenReg. Both follow file order.
					pRegSettings.g_TestStat[i] = (pRegSettings.E_Stat)uFile.g_RegStatRead;
					pRegSettings.g_HighLimAbsC[i] = uFile.g_RegHighLimCRead;
					pRegSettings.g_LowLimAbsC[i] = uFile.g_RegLowLimCRead;
					pRegSettings.g_HighLimSubC[i] = uFile.g_RegHiLimSubCRead;
					pRegSettings.g_LowLimSubC[i] = uFile.g_RegLoLimSubCRead;
					pRegSettings.g_Emissivity[i] = uFile.g_RegEmissRead;
					uFile.ReadReg();
                    // The region name bytes are decoded as UTF-32.
                    pRegSettings.g_Name[i] = Encoding.UTF32.GetString(uFile.g_RegNameRead);
				}
				if (openUpFile_) uFile.CloseFileStreamForRead();
				return true;
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
				return false;
			}
			finally
			{
				// This block runs on every exit, including errors and early returns. The current
				// regions are replaced only when g_glOpenReg holds graphics.
				System.Windows.Forms.Cursor.Current = savedCursor_;

				// Make sure regions were read in
				MIL.MgraInquireList(g_glOpenReg, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_NUMBER_OF_GRAPHICS, ref numGraphics_);
				if (numGraphics_ > 0)
				{
					// Delete the current graphics in program memory
					DeleteAllRegions(false);

					// Move the regions from file memory to program memory
					MIL.MgraCopy(g_glOpenReg, g_glGraphics, MIL.M_MOVE, MIL.M_GRAPHIC_INDEX(0), MIL.M_ALL, IntPtr.Zero, IntPtr.Zero, MIL.M_DEFAULT);
					// The region count comes from the graphics actually read, not from the header.
					g_NumRegions = (int)numGraphics_;

					pRegSettings.SetAllResultChangedToTrue();

					uMain.VUi.DisplayAllTestSettings();
					// No region is selected after loading.
					SelectRegion(-1, true);

					// Update the calibration emissivity lookup
					for (i = 0; i < numGraphics_; i++) pRegSettings.CalcAssignEmissLookup(i, pRegSettings.g_Emissivity[i], pESettings.g_BackgroundTempC);

					if (!g_Capturing) uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
				}
			}
		}

		// ******************************************************************************
		// Description: Opens the default user region file.
		// ******************************************************************************
		public static void OpenStartupRegion()
		{
			string regFilename_ = "";

			try
			{
				// Loads silently, without a confirmation prompt. If the file is absent, nothing
				// happens.
				regFilename_ = uUtility.g_FileDir + "Regions\\" + "\\startup.orgn";
				if (File.Exists(regFilename_)) OpenReg(regFilename_, true, false);
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
		#endregion

		//***** Initialization File Access *****
		//Call this once to set all the settings
		public static void SetIni_UGraphics(bool createGraphics_)
		{
			// Each setter reapplies its value, updates its button and redraws when createGraphics_
			// is true.
			SetIni_RegColorBlack(g_RegColorBlack, createGraphics_);
			SetIni_ShowScaleLegend(g_ShowScaleLegend, createGraphics_);
			SetIni_ShowCenter(g_ShowCenter, createGraphics_);
			SetIni_ShowRegStats(g_ShowRegStats, createGraphics_);
			SetIni_LocateRegMax(g_LocateRegMax, createGraphics_);
		}

		//This function is called by the SetIni_UGraphics(), or can be called manually
		public static void SetIni_RegColorBlack(bool newVal_, bool createGraphics_)
		{
			try
			{
				g_RegColorBlack = newVal_;
				uMain.VUi.IbtnRegColorBlack_Checked = g_RegColorBlack;
				SetAllRegionsColor();
				// Reapplies the list colors, which depend on g_RegColorBlack.
				SetupGraphicsLists();
				if (createGraphics_) CreateAllGraphicsUI(E_FailSites.viewAll);
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//This function is called by the SetIni_UGraphics(), or can be called manually
		public static void SetIni_ShowScaleLegend(bool newVal_, bool createGraphics_)
		{
			try
			{
				g_ShowScaleLegend = newVal_;
				uMain.VUi.IbtnShowScaleLegend_Checked = g_ShowScaleLegend;
				if (createGraphics_) CreateAllGraphicsUI(E_FailSites.viewAll);
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//This function is called by the SetIni_UGraphics(), or can be called manually
		public static void SetIni_ShowCenter(bool newVal_, bool createGraphics_)
		{
			try
			{
				g_ShowCenter = newVal_;
				uMain.VUi.IbtnShowCenter_Checked = g_ShowCenter;
	
				if (createGraphics_) CreateAllGraphicsUI(E_FailSites.viewAll);
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//This function is called by the SetIni_UGraphics(), or can be called manually
		public static void SetIni_ShowRegStats(bool newVal_, bool createGraphics_)
		{
			try
			{
				g_ShowRegStats = newVal_;
				uMain.VUi.IbtnShowRegStats_Checked = g_ShowRegStats;
				
				if (createGraphics_) CreateAllGraphicsUI(E_FailSites.viewAll);
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//This function is called by the SetIni_UGraphics(), or can be called manually
		public static void SetIni_LocateRegMax(bool newVal_, bool createGraphics_)
		{
			try
			{
				g_LocateRegMax = newVal_;
				uMain.VUi.IbtnLocateRegMax_Checked = g_LocateRegMax;
				// Statistics are recalculated so that g_RegMaxLocation is current before the
				// crosses are drawn.
				if (g_LocateRegMax) pRegSettings.CalcAllTestStats();
				if (createGraphics_) CreateAllGraphicsUI(E_FailSites.viewAll);
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		public static void SaveINI(string filename_)
		{
			try
			{
				// Values are written as "True"/"False" in the [Graphics] section.
				WritePrivateProfileString("Graphics", "RegColorBlack", g_RegColorBlack.ToString(), filename_);
				WritePrivateProfileString("Graphics", "ShowScaleLegend", g_ShowScaleLegend.ToString(), filename_);
				WritePrivateProfileString("Graphics", "ShowCenter", g_ShowCenter.ToString(), filename_);
				WritePrivateProfileString("Graphics", "ShowRegStats", g_ShowRegStats.ToString(), filename_);
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		public static void LoadINI(string filename_)
		{
			StringBuilder sb = null;
			int chars = 0;

			try
			{
				// One 50-character buffer is reused for every key. chars tells
				// FormatReturnedString how much of it is valid for the current key.
				sb = new StringBuilder(50);
				chars = Convert.ToInt32(GetPrivateProfileString("Graphics", "RegColorBlack", "", sb, 50, filename_));
				// A missing or invalid key falls back to false, the default passed to
				// CheckBoolean.
				g_RegColorBlack = uUtility.CheckBoolean(uINI.FormatReturnedString(sb, chars), "Region Color Black", false, true, true);

				chars = Convert.ToInt32(GetPrivateProfileString("Graphics", "ShowScaleLegend", "", sb, 50, filename_));
				g_ShowScaleLegend = uUtility.CheckBoolean(uINI.FormatReturnedString(sb, chars), "Show Scale Legend", false, true, true);

				chars = Convert.ToInt32(GetPrivateProfileString("Graphics", "ShowCenter", "", sb, 50, filename_));
				g_ShowCenter = uUtility.CheckBoolean(uINI.FormatReturnedString(sb, chars), "Show Image Center", false, true, true);

				chars = Convert.ToInt32(GetPrivateProfileString("Graphics", "ShowRegStats", "", sb, 50, filename_));
				g_ShowRegStats = uUtility.CheckBoolean(uINI.FormatReturnedString(sb, chars), "Show Region Statistics", false, true, true);
			}
			catch (System.Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
	}
}
