/*
 * Manages the overlay image shown in the overlay window, a three-band, 8-bit MIL buffer with a
 * graphics list of regions drawn over it. AllocateMilBuffers fills the static handles for the
 * display, the overlay, the undo, redo, rotate and nudge buffers, and the graphics context and
 * list. The setup, hook and image methods all use those handles, so they must run after it, and
 * FreeMILBuffers releases them. Every new image, whether thermal, lock-in thermal, video or from a
 * file, goes through processNewOverlay. That method caps its size, pads it to 4:3, swaps it into
 * g_milOverlayU8, then rescales regions and refreshes the displays that depend on it. Settings
 * persist to an INI file under the OverlayUI section.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;
using System.Runtime.InteropServices;
using System.Text;
using Ixromex.npMsgBox;
using Ixromex.npException;
using Ixromex.nuUtility;
using Ixromex.npOverSettings;
using Ixromex.nvOverUi;
using Ixromex.nuINI;
using Ixromex.npLitUi;
using Ixromex.nuDisplay;
using Ixromex.nuGenicam;
using Ixromex.npVidUi;
using Ixromex.nuMil;
using Ixromex.nuImage;
using Ixromex.nuPalette;
using Ixromex.npLitPhase;
using Ixromex.nuCal;

namespace Ixromex.npOverUi
{
	internal static class pOverUi
	{
		
// START:  ----------  Process Imports  ----------
		
	// gdi32
		[DllImport("gdi32.dll", EntryPoint = "BitBlt", ExactSpelling = true, CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
		private const int SRCCOPY = 0xCC0020;	// bit-block transfer

	// kernel32, ini file
		[DllImport("kernel32")] private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
		[DllImport("kernel32")] private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

// END:  ------------  Process Imports  ----------
		
		
// START:  ----------  Process Constants  ----------
		
		// Overlay image resolution:
		public const int OVERLAY_STARTUP_RESX  = 640;
		/// <summary>
		/// Size of every buffer made by AllocateMilBuffers, and also the cap used when the
		/// maximum-resolution setting is the 640x480 choice.
		/// </summary>
		public const int OVERLAY_STARTUP_RESY  = 480;
		
		/// <summary>
		/// processNewOverlay rejects any image narrower or shorter than these with a message and
		/// leaves the current overlay untouched.
		/// </summary>
		public const int OVERLAY_RESX_MIN   = 40;
		public const int OVERLAY_RESY_MIN   = 30;
		
		
	// Default file values:
		private const bool LARGE_IMAGE_SIZE_DEFAULT = false;
		
// END:  ------------  Process Constants  ----------
		
		
// START:  ----------  Process Globals  ----------
		
	// Overlay image resolution:
		public static bool g_LargeImageSize = LARGE_IMAGE_SIZE_DEFAULT;
		
	// Loaded form:
		public static int g_WindowTop  = 0;
		/// <summary>
		/// Window position written by SaveINI and read back by LoadINI, which passes a range tied
		/// to the primary screen size.
		/// </summary>
		public static int g_WindowLeft = 0;
		
		/// <summary>
		/// Showform replaces this instance with a new vOverUi whenever it is null or already
		/// disposed.
		/// </summary>
		public static vOverUi g_Form = null;
		/// <summary>
		/// Checked before most form updates here, so buffer and INI work can run while the window
		/// is closed.
		/// </summary>
		public static bool   g_FLoaded = false;
		
	// Misc globals:
		public static pOverUi.E_RotateIncrement g_RotationIncrement = pOverUi.E_RotateIncrement.oneTenth;
		/// <summary>
		/// Current rotate and nudge step sizes, held as the E_RotateIncrement and E_NudgeIncrement
		/// values defined at the end of this class.
		/// </summary>
		public static pOverUi.E_NudgeIncrement  g_NudgeIncrement    = pOverUi.E_NudgeIncrement.one;
		
		/// <summary>
		/// g_gcGraphics is the context passed to MgraInteractive, and g_glGraphics is the list that
		/// SetupOverlayDisplay attaches to the overlay display and SetupInteractiveEvents hooks.
		/// </summary>
		public static MIL_ID g_gcGraphics = MIL.M_NULL;
		public static MIL_ID g_glGraphics = MIL.M_NULL;
		/// <summary>
		/// Number of regions counted so far; InteractiveModification raises it by one per added
		/// region and EnableRegInteraction walks list indices 0 to this count minus 1.
		/// </summary>
		public static int    g_NumRegions = 0;
		/// <summary>
		/// Chooses between the two color values used in SetupGraphicsContext and SetupGraphicsList.
		/// </summary>
		public static bool   g_RegColorBlack = false;
		
	// MIL Overlay Image:
		public static MIL_ID g_milOverlayDisplay    = MIL.M_NULL;
		/// <summary>
		/// The image the overlay display shows; processNewOverlay frees and reallocates it, so its
		/// size follows the last image loaded rather than the startup 640x480.
		/// </summary>
		public static MIL_ID g_milOverlayU8         = MIL.M_NULL;
		/// <summary>
		/// Work buffers allocated at startup size with M_DISP, like the overlay itself.
		/// </summary>
		public static MIL_ID g_milOverlayToRotateU8 = MIL.M_NULL;
		public static MIL_ID g_milOverlayToNudgeU8  = MIL.M_NULL;
		/// <summary>
		/// Single-level snapshots; SetUndoOverlay and SetRedoOverlay free each one and replace it
		/// with a fresh clone of the overlay.
		/// </summary>
		public static MIL_ID g_milUndoU8            = MIL.M_NULL;
		public static MIL_ID g_milRedoU8            = MIL.M_NULL;
		
		/// <summary>
		/// Set true by processNewOverlay; until then the undo and redo setters refuse to run, and
		/// the replace-overlay methods skip their confirmation prompt.
		/// </summary>
		public static bool g_OverlayOpenedOrCreated = false;
		public static bool g_UndoOverExists         = false;
		public static bool g_RedoOverExists         = false;
		/// <summary>
		/// processNewOverlay resets this to other after any new image is loaded.
		/// </summary>
		public static pOverUi.E_Operation g_PrevOperation = pOverUi.E_Operation.other;
		
		public static string g_SaveDir     = "";
		public static string g_OpenFilename ="";
		public static string g_ExportDir    = "";
		
// END:  ------------  Process Globals  ----------



// START:  ----------  Dialog Open/Close  ----------
		public static void Showform(Form owner_)
		{
			try																																																// try
			{
				// A first call, or a call after the window was closed and disposed, creates and
				// shows a new form owned by owner_. Otherwise the existing window is restored and
				// brought to the front.
				if (g_FLoaded == false)
				{
					if (g_Form == null) { g_Form = new vOverUi(); }
					if (g_Form.IsDisposed) { g_Form = new vOverUi(); }
					g_Form.Show(owner_);
				}
				else
				{
					g_Form.WindowState = FormWindowState.Normal;		// if the form was minimized, makes it visible
					g_Form.Activate();
				}
			}																																																// try
			catch (Exception ex)																																											// catch
			{
				pException.ProcessException(ex);		// cannot have err_swMessage
			}																																																// catch
		}

// END:  ------------  Dialog Open/Close  ----------
		
		
		
// START:  ----------  Process Support  ----------
		
		public static void AllocateMilBuffers()                              
		{
			try
			{
			//	Overlay Image:
				MIL.MdispAlloc(uMil.g_milSystem, MIL.M_DEFAULT, "M_DEFAULT", MIL.M_WINDOWED, ref g_milOverlayDisplay);

				// The overlay starts at 640x480 with three 8-bit bands and M_DISP, so
				// SelectOverlayDisplayImage can bind it to a window; it is then cleared to 0.
				MIL.MbufAllocColor(uMil.g_milSystem, 3, OVERLAY_STARTUP_RESX, OVERLAY_STARTUP_RESY, 8, MIL.M_IMAGE + MIL.M_PROC + MIL.M_DISP, ref g_milOverlayU8);
				
				if (g_FLoaded) { g_Form.IlblOverlaySize_Text = OVERLAY_STARTUP_RESX.ToString() + " x " + OVERLAY_STARTUP_RESY.ToString(); }
				
				MIL.MbufClear(g_milOverlayU8, 0.0);
				
				// Undo and redo are allocated without M_DISP, unlike the overlay and the rotate
				// and nudge buffers.
				MIL.MbufAllocColor(uMil.g_milSystem, 3, OVERLAY_STARTUP_RESX, OVERLAY_STARTUP_RESY, 8,                  MIL.M_IMAGE + MIL.M_PROC, ref g_milUndoU8);
				MIL.MbufAllocColor(uMil.g_milSystem, 3, OVERLAY_STARTUP_RESX, OVERLAY_STARTUP_RESY, 8,                  MIL.M_IMAGE + MIL.M_PROC, ref g_milRedoU8);
				
				MIL.MbufAllocColor(uMil.g_milSystem, 3, OVERLAY_STARTUP_RESX, OVERLAY_STARTUP_RESY, 8, MIL.M_IMAGE + MIL.M_PROC + MIL.M_DISP, ref g_milOverlayToRotateU8);
				MIL.MbufAllocColor(uMil.g_milSystem, 3, OVERLAY_STARTUP_RESX, OVERLAY_STARTUP_RESY, 8, MIL.M_IMAGE + MIL.M_PROC + MIL.M_DISP, ref g_milOverlayToNudgeU8);
				
				
			//	Graphics
				MIL.MgraAlloc(uMil.g_milSystem, ref g_gcGraphics);
				// The list created here is the one SetupOverlayDisplay attaches to the display and
				// SetupInteractiveEvents hooks, so this method must come first.
				MIL.MgraAllocList(uMil.g_milSystem, MIL.M_DEFAULT, ref g_glGraphics);
				
				
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex);
			}
		}
		
		
		
		public static void FreeMILBuffers()                              
		{
			try
			{
				// Each handle is freed only when it is non-null, so this can run even if
				// allocation stopped partway.
				if (g_milOverlayDisplay    != MIL.M_NULL) { MIL.MdispFree(g_milOverlayDisplay); }
				
				if (g_milOverlayU8         != MIL.M_NULL) { MIL.MbufFree(g_milOverlayU8);       }
				
				if (g_milUndoU8            != MIL.M_NULL) { MIL.MbufFree(g_milUndoU8);          }
				if (g_milRedoU8            != MIL.M_NULL) { MIL.MbufFree(g_milRedoU8);          }
				
				if (g_milOverlayToRotateU8 != MIL.M_NULL) { MIL.MbufFree(g_milOverlayToRotateU8); }
				if (g_milOverlayToNudgeU8  != MIL.M_NULL) { MIL.MbufFree(g_milOverlayToNudgeU8);  }
				
				if (g_gcGraphics           != MIL.M_NULL) { MIL.MgraFree(g_gcGraphics);          }
				if (g_glGraphics           != MIL.M_NULL) { MIL.MgraFree(g_glGraphics);          }
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex);
			}
		}
		
		
		
		public static void SelectOverlayDisplayImage(IntPtr userWindowHandle_)
		{
			try																																																// try
			{
				// Binds whatever buffer g_milOverlayU8 currently holds; processNewOverlay calls
				// this again after reallocating it, because the old buffer ID no longer exists.
				MIL.MdispSelectWindow(g_milOverlayDisplay, g_milOverlayU8, userWindowHandle_);
			}																																																// try
			catch (Exception ex)																																											// catch
			{
				pException.ProcessException(ex);		// cannot have err_swMessage
			}																																																// catch
		}
		
		public static void DisassociateOverlayDisplayImage()
		{
			MIL_ID imageID = MIL.M_NULL;
			
			try																																																// try
			{
				if (g_milOverlayDisplay != MIL.M_NULL)
				{
					// The detach with M_NULL is issued only when the inquiry returns a non-null
					// image ID.
					MIL.MdispInquire(g_milOverlayDisplay, 1103, ref imageID);
					if (imageID != MIL.M_NULL) { MIL.MdispSelectWindow(g_milOverlayDisplay, MIL.M_NULL, IntPtr.Zero); }
				}
			}																																																// try
			catch (Exception ex)																																											// catch
			{
				pException.ProcessException(ex);		// cannot have err_swMessage
			}																																																// catch
		}
		
		
		
		public static void SetupOverlayDisplay()
		{
			try																																																// try
			{
				// Applies display controls by numeric ID. Attaching g_glGraphics requires
				// AllocateMilBuffers to have run first.
				MIL.MdispControl(g_milOverlayDisplay, 10066, (MIL_INT)0x40000000);
				
				// With the list attached and made interactive on the next line, its graphics are
				// drawn over the overlay and can be edited in the display.
				MIL.MdispControl(g_milOverlayDisplay, MIL.M_ASSOCIATED_GRAPHIC_LIST_ID, g_glGraphics);
				MIL.MdispControl(g_milOverlayDisplay, MIL.M_GRAPHIC_LIST_INTERACTIVE,   MIL.M_ENABLE);
				MIL.MdispControl(g_milOverlayDisplay, 3155,                             MIL.M_DISABLE);
				MIL.MdispControl(g_milOverlayDisplay, 3229,                             MIL.M_ENABLE);
				MIL.MdispControl(g_milOverlayDisplay, 3219,                             MIL.M_DISABLE);
				MIL.MdispControl(g_milOverlayDisplay, 10564,                            MIL.M_ENABLE);
			}																																																// try
			catch (Exception ex)																																											// catch
			{
				pException.ProcessException(ex);		// cannot have err_swMessage
			}																																																// catch
		}
		
		public static void SetupGraphicsContext(MIL_INT enable_)
		{
			MIL_INT regColor = 0;
			
			try																																																// try
			{
				// enable_ goes to the same six control IDs that EnableRegInteraction sets on each
				// listed graphic, so the context and the existing regions can be switched
				// together.
				MIL.MgraControl(g_gcGraphics, 1772, enable_);
				MIL.MgraControl(g_gcGraphics, 53,   enable_);
				MIL.MgraControl(g_gcGraphics, 51,   enable_);
				MIL.MgraControl(g_gcGraphics, 52,   enable_);
				MIL.MgraControl(g_gcGraphics, 50,   enable_);
				MIL.MgraControl(g_gcGraphics, 1778, enable_);
				
				// The colour is chosen from g_RegColorBlack; black mode uses RGB 1,1,1 rather than
				// 0,0,0.
				if (g_RegColorBlack == true) { regColor = (MIL_INT)MIL.M_RGB888(  1,  1,  1); }
				else                         { regColor = (MIL_INT)0x40FFFFFF; }
				
				MIL.MgraControl(g_gcGraphics, 256,  regColor);
			}																																																// try
			catch (Exception ex)																																											// catch
			{
				pException.ProcessException(ex);		// cannot have err_swMessage
			}																																																// catch
		}
		
		
		public static void SetupGraphicsList()
		{
			MIL_INT regColor = 0;
			
			try																																																// try
			{
				// The same chosen value is passed to both the 1024 and 768 list controls below.
				if (g_RegColorBlack == true) { regColor = (MIL_INT)0x40808000; }
				else                         { regColor = (MIL_INT)0x40FFFF00; }
				
				MIL.MgraControlList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, 1024, regColor);
				MIL.MgraControlList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, 1786, MIL.M_DISABLE);
				MIL.MgraControlList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, 768,  regColor);
				MIL.MgraControlList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, 1219, (MIL_INT)5);
			}																																																// try
			catch (Exception ex)																																											// catch
			{
				pException.ProcessException(ex);		// cannot have err_swMessage
			}																																																// catch
		}
		
		
		
		public static void EnableRegInteraction(MIL_INT enable_)
		{
			MIL_INT regType = 0;
			int i = 0;
			
			try																																																// try
			{
				// When g_NumRegions is 0 the loop body never runs. Indices beyond the count are
				// left unchanged.
				for (i = 0; i < g_NumRegions; i++)
				{
					MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, 1518, ref regType);
					MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, 1772, enable_);
					MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, 53,   enable_);
					// Graphics whose 1518 inquiry returns 1506 skip controls 51 and 52; all others
					// receive all six settings.
					if (regType != 1506)
					{
						MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, 51, enable_);
						MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, 52, enable_);
					}
					MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, 50,   enable_);
					MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, 1778, enable_);
				}
			}																																																// try
			catch (Exception ex)																																											// catch
			{
				pException.ProcessException(ex);		// cannot have err_swMessage
			}																																																// catch
		}
		
		
		
		public static void SetupInteractiveEvents()
		{
			try																																																// try
			{
				// The delegates are kept in static fields before being handed to native MIL code,
				// so the garbage collector cannot reclaim them while the hooks are still
				// registered.
				p_SelectionDelegate     = new MIL_GRA_HOOK_FUNCTION_PTR(Selection);
				p_InteractiveModificationDelegate = new MIL_GRA_HOOK_FUNCTION_PTR(InteractiveModification);
				
				// Selection handles hook 1526 and InteractiveModification handles hook 1528 on the
				// graphics list.
				MIL.MgraHookFunction(g_glGraphics, 1526, p_SelectionDelegate,     IntPtr.Zero);
				MIL.MgraHookFunction(g_glGraphics, 1528, p_InteractiveModificationDelegate, IntPtr.Zero);
			}																																																// try
			catch (Exception ex)																																											// catch
			{
				pException.ProcessException(ex);		// cannot have err_swMessage
			}																																																// catch
		}
		
		
		
		/// <summary>
		/// Raised only for the duration of the MgraInteractive call in CancelNonIdleInteraction;
		/// InteractiveModification checks it before counting a new region.
		/// </summary>
		private static bool p_AddRegionCancelled = false;
		/// <summary>
		/// Static references that keep the hook delegates alive for as long as the hooks are
		/// installed.
		/// </summary>
		private static MIL_GRA_HOOK_FUNCTION_PTR p_SelectionDelegate;
		private static MIL_GRA_HOOK_FUNCTION_PTR p_InteractiveModificationDelegate;
		
		public static void CancelNonIdleInteraction()
		{
			MIL_INT ctxMode = 0;
			
			try																																																// try
			{
				MIL.MgraInquireList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, 1746, ref ctxMode);
				
				// Acts only when the list's 1746 state is not 1748, the same value
				// InteractiveModification requires before it counts a region.
				if (ctxMode != 1748)
				{
					// The flag is set before MgraInteractive and cleared after it, so a
					// modification event handled while it is set does not increment g_NumRegions.
					p_AddRegionCancelled = true;
					
					MIL.MgraInteractive(g_gcGraphics, g_glGraphics, 1767, MIL.M_DEFAULT, MIL.M_DEFAULT);
					
					p_AddRegionCancelled = false;
				}
			}																																																// try
			catch (Exception ex)																																											// catch
			{
				pException.ProcessException(ex);		// cannot have err_swMessage
			}																																																// catch
		}
		
		
		private static MIL_INT Selection(MIL_INT hookType_, MIL_ID eventId_, IntPtr UserDataPtr)
		{
			MIL_INT regIndex  = 0;
			MIL_INT regType = 0;
			
			try																																																// try
			{
				// Reads the graphic index from the event, then inquires setting 217 of the graphic
				// with that label. The method returns M_NULL in all cases.
				MIL.MgraGetHookInfo(eventId_, 1758, ref regIndex);
				
				MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_LABEL(regIndex), MIL.M_DEFAULT, 217, ref regType);
			}																																																// try
			catch (Exception ex)																																											// catch
			{
				pException.ProcessException(ex);		// cannot have err_swMessage
			}																																																// catch
			
			return MIL.M_NULL;
		}
		
		
		
		private static MIL_INT InteractiveModification(MIL_INT hookType_, MIL_ID eventId_, IntPtr UserDataPtr)
		{
			MIL_INT interactState    = 0;
			MIL_INT interactModifType = 0;
			MIL_INT regIndex = 0;
			bool   setCursor        = false;
			bool   updateDisplayTool = false;
			
			MIL_INT[] modifiedReg = new MIL_INT[1];
			MIL_INT   modifiedIdx = 0;
			MIL_INT   numMvReg  = 0;
			MIL_INT   numReg    = 0;
			
			try																																																// try
			{
				MIL.MgraGetHookInfo(eventId_, 1756, ref interactModifType);
				MIL.MgraGetHookInfo(eventId_, 1746, ref interactState);
				
				// A region is counted only when the state is 1748, the modification type is 1754,
				// and no cancel from CancelNonIdleInteraction is in progress.
				if (interactState     == 1748 &&
				    interactModifType == 1754 &&
				    p_AddRegionCancelled == false)
				{
					MIL.MgraGetHookInfo(eventId_, 1758, ref regIndex);
					
					g_NumRegions = g_NumRegions + 1;
					
					MIL.MgraInquireList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, 1519, ref numReg);
					// When the list holds more graphics than counted regions, the last graphic is
					// copied to the slot just counted. Example: the count was 2 and becomes 3, and
					// the list holds 4, so the graphic at index 3 is copied to index 2 with
					// operation 65753.
					if (numReg > g_NumRegions)
					{
						modifiedIdx = g_NumRegions - 1;
						numMvReg    = 1;
						modifiedReg[0] = (numReg - 1);
						
						MIL.MgraCopy(g_glGraphics, g_glGraphics, 65753, MIL.M_GRAPHIC_INDEX(modifiedIdx), numMvReg, modifiedReg, IntPtr.Zero, MIL.M_DEFAULT);
					}
					
					// After a region is added, the form switches back to the pointer tool, and the
					// redraw below is requested.
					g_Form.SetDisplayTool(pOverUi.E_SelectedTool.pointer);
					
					updateDisplayTool = true;
				}
				
				// Modification types 1751 and 1752, in any of states 1748, 1749 or 1750, also
				// request a redraw.
				if (interactState == 1748 ||
				    interactState == 1749 ||
				    interactState == 1750)
				{
					if (interactModifType == 1751 ||
					    interactModifType == 1752)
					{
						setCursor = true;
					}
				}
				
				// CreateAllGraphics runs at most once per event, even when both conditions are
				// true.
				if (updateDisplayTool || setCursor)
				{
					g_Form.CreateAllGraphics();
				}
				
				// Returning M_NULL lets MIL carry on its own handling of the event.
				return (MIL_INT)MIL.M_NULL;																																	// let mil process everything else
			}																																																// try
			catch (Exception ex)																																											// catch
			{
				pException.ProcessException(ex);		// cannot have err_swMessage
			}																																																// catch
			return (MIL_INT)MIL.M_NULL;
		}
		
// END:  ------------  Process Support  ----------
		
		
		
// START:  ----------  MIL Buffer Functions  ----------
		
		public static void SetUndoOverlay()
		{
			try																																																// try
			{
				if (g_OverlayOpenedOrCreated == false)
				{
					uUtility.ShowInfoMessage("An overlay has not yet been opened or created.", "Set Undo Overlay");
					return;
				}
				
				// The previous snapshot is freed first, so only one undo image is kept; the clone
				// takes the overlay's current size and bands.
				if (g_milUndoU8 != MIL.M_NULL) { MIL.MbufFree(g_milUndoU8); g_milUndoU8 = MIL.M_NULL; }
				
				MIL.MbufClone(g_milOverlayU8, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, 1, ref g_milUndoU8);
				
				g_UndoOverExists = true;
				
				return;
			}																																																// try
			catch (Exception ex)																																											// catch
			{
				pException.ProcessException(ex);		// cannot have err_swMessage
			}																																																// catch
		}

		
		public static void SetRedoOverlay()
		{
			try																																																// try
			{
				if (g_OverlayOpenedOrCreated == false)
				{
					uUtility.ShowInfoMessage("An overlay has not yet been opened or created.", "Set Redo Overlay");
					return;
				}
				
				// Same replacement as the undo snapshot, but into g_milRedoU8.
				if (g_milRedoU8 != MIL.M_NULL) { MIL.MbufFree(g_milRedoU8); g_milRedoU8 = MIL.M_NULL; }
				
				MIL.MbufClone(g_milOverlayU8, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, 1, ref g_milRedoU8);
				
				g_RedoOverExists = true;
				
				return;
			}																																																// try
			catch (Exception ex)																																											// catch
			{
				pException.ProcessException(ex);		// cannot have err_swMessage
			}																																																// catch
		}
		
		
		public static void CreateThermalOverlay()
		{
			MIL_ID milThermalU8 = MIL.M_NULL;
			
			pMsgBox.E_Return ret = pMsgBox.E_Return.cancel;
			
			try																																																// try
			{
				// Confirmation is asked only when an overlay already exists. Cancel or No returns,
				// and any answer other than OK also stops before the image is built.
				if (g_OverlayOpenedOrCreated)
				{
					ret = pMsgBox.ShowformInvoke("Are you sure you want to replace the existing overlay with the thermal image?", "Set Thermal Image", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button1, false, pMsgBox.E_DoNoShowType.deleteAllReg);
					if (ret == pMsgBox.E_Return.cancel || ret == pMsgBox.E_Return.no) { return; }
				}
				else { ret = pMsgBox.E_Return.ok; }
				if (ret != pMsgBox.E_Return.ok) { return; }
				
				// The temporary colour buffer uses the calibrated image size from uCal.
				MIL.MbufAllocColor(uMil.g_milSystem, 3, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 8, MIL.M_IMAGE + MIL.M_PROC + MIL.M_DISP, ref milThermalU8);
				
				// Maps the 16-bit final image through the palette LUT into 8-bit colour, so the
				// overlay matches the palette currently in use.
				MIL.MimLutMap(uImage.g_milFinalU16, milThermalU8, uPalette.g_milLutU8);
				
				processNewOverlay(milThermalU8);
				
				// Undo and redo are both set to the new overlay, so either one restores the
				// freshly loaded image.
				SetUndoOverlay();
				SetRedoOverlay();
				
				return;
			}																																																// try
			catch (Exception ex)																																											// catch
			{
				pException.ProcessException(ex);		// cannot have err_swMessage
			}																																																// catch
			finally																																																		// finally
			{
				// The temporary buffer is freed in finally, after processNewOverlay has copied it
				// into its own buffers.
				if (milThermalU8 != MIL.M_NULL) { MIL.MbufFree(milThermalU8); }
			}																																																// finally
		}
		
		
		public static void TransferLitThermalOverlayAsOverlay()
		{
			MIL_ID milThermalU8 = MIL.M_NULL;
			
			pMsgBox.E_Return ret = pMsgBox.E_Return.cancel;
			
			try																																																// try
			{
				if (g_OverlayOpenedOrCreated)
				{
					ret = pMsgBox.ShowformInvoke("Are you sure you want to replace the existing overlay with the lock-in thermal overlay?", "Transfer Thermal Image Overlay as Overlay", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button1, false, pMsgBox.E_DoNoShowType.deleteAllReg);
					if (ret == pMsgBox.E_Return.cancel || ret == pMsgBox.E_Return.no) { return; }
				}
				else { ret = pMsgBox.E_Return.ok; }
				if (ret != pMsgBox.E_Return.ok) { return; }
				
				// Passes pLitUi's averaged thermal buffer directly; processNewOverlay copies from
				// it and does not free it.
				processNewOverlay(npLitUi.pLitUi.g_milThermAvgOverlayU8);
				
				SetUndoOverlay();
				SetRedoOverlay();
				
				return;
			}																																																// try
			catch (Exception ex)																																											// catch
			{
				pException.ProcessException(ex);		// cannot have err_swMessage
			}																																																// catch
			finally																																																		// finally
			{
				if (milThermalU8 != MIL.M_NULL) { MIL.MbufFree(milThermalU8); }
			}																																																// finally
		}
		
		
		public static void CreateVideoOverlay()
		{
			MIL_ID milVideoU8 = MIL.M_NULL;
			
			MIL_INT channelSizeX = 0;
			MIL_INT channelSizeY = 0;
			
			pMsgBox.E_Return ret = pMsgBox.E_Return.cancel;
			
			try																																																// try
			{
				// Stops with a message when no video image exists, before any prompt is shown.
				if (uGenicam.g_ImageExists_Vid == false)
				{
					uUtility.ShowInfoMessage("A video camera image has not been captured or opened.", "Get Video Camera Image");
					return;
				}
				
				if (g_OverlayOpenedOrCreated)
				{
					ret = pMsgBox.ShowformInvoke("Are you sure you want to replace the existing overlay with the video camera image?", "Get Video Camera Image", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button1, false, pMsgBox.E_DoNoShowType.deleteAllReg);
					if (ret == pMsgBox.E_Return.cancel || ret == pMsgBox.E_Return.no) { return; }
				}
				else { ret = pMsgBox.E_Return.ok; }
				if (ret != pMsgBox.E_Return.ok) { return; }
				
				// The copy is sized from the video display image, so processNewOverlay receives it
				// at its full resolution.
				MIL.MbufInquire(pVidUi.g_milDispImage, MIL.M_SIZE_X, ref channelSizeX);
				MIL.MbufInquire(pVidUi.g_milDispImage, MIL.M_SIZE_Y, ref channelSizeY);
				
				MIL.MbufAllocColor(uMil.g_milSystem, 3, channelSizeX, channelSizeY, 8, MIL.M_IMAGE + MIL.M_PROC + MIL.M_DISP, ref milVideoU8);
				
				MIL.MbufCopy(pVidUi.g_milDispImage, milVideoU8); 
				
				processNewOverlay(milVideoU8);
				
				SetUndoOverlay();
				SetRedoOverlay();
				
				return;
			}																																																// try
			catch (Exception ex)																																											// catch
			{
				pException.ProcessException(ex);		// cannot have err_swMessage
			}																																																// catch
			finally																																																		// finally
			{
				if (milVideoU8 != MIL.M_NULL) { MIL.MbufFree(milVideoU8); }
			}																																																// finally
		}
		
		
		public static void SaveOverlay(string filename_)
		{
			Cursor prevCursor = null;
			
			string ext = "";
			
			try																																																// try
			{
				prevCursor = Cursor.Current;
				// The cursor in use is saved and restored in finally, on success or on exception.
				Cursor.Current = Cursors.WaitCursor;
				
				// If the target folder does not exist, the method returns without writing anything
				// or changing the title label.
				if (Directory.Exists(Path.GetDirectoryName(filename_)) == false) { return; }
				
				ext = Path.GetExtension(filename_);
				
				// The format is chosen by extension regardless of case, so ".PNG" and ".png" both
				// export as PNG. Other extensions export nothing.
				if      (string.Equals(ext, ".jpg", StringComparison.OrdinalIgnoreCase)) { MIL.MbufExport(filename_, MIL.M_JPEG_LOSSY, g_milOverlayU8); }
				else if (string.Equals(ext, ".bmp", StringComparison.OrdinalIgnoreCase)) { MIL.MbufExport(filename_, MIL.M_BMP,        g_milOverlayU8); }
				else if (string.Equals(ext, ".png", StringComparison.OrdinalIgnoreCase)) { MIL.MbufExport(filename_, MIL.M_PNG,        g_milOverlayU8); }
				else if (string.Equals(ext, ".tif", StringComparison.OrdinalIgnoreCase)) { MIL.MbufExport(filename_, MIL.M_TIFF,       g_milOverlayU8); }
				
				// The title label shows only the file name, not its folder.
				if (g_FLoaded) { g_Form.IlblFiletitle_Text = Path.GetFileName(filename_); }
				
				return;
			}																																																// try
			catch (Exception ex)																																											// catch
			{
				pException.ProcessException(ex);
			}																																																// catch
			finally
			{
				Cursor.Current = prevCursor;
			}
		}
		
		
		public static void OpenOverlay(string filename_)
		{
			Cursor prevCursor = null;
			
			MIL_ID milOverlayU8 = MIL.M_NULL;
			
			try																																																// try
			{
				// A missing file returns silently, before the cursor is changed.
				if (File.Exists(filename_) == false) { return; }
				
				prevCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;
				
				// M_RESTORE allocates a new buffer sized from the file, so the image can be any
				// size; processNewOverlay then caps and pads it.
				MIL.MbufImport(filename_, MIL.M_DEFAULT, MIL.M_RESTORE, (MIL_ID)2130706433, ref milOverlayU8);
				// A null ID after import means the file could not be loaded; the user sees the
				// message, and the current overlay is left as it was.
				if (milOverlayU8 == MIL.M_NULL)
				{
					uUtility.ShowExclamMessage(
						"The overlay file could not be opened.",
						"\r\n" + "\n" + filename_,
						"Open Overlay File");
					return;
				}
				
				processNewOverlay(milOverlayU8);
				
				if (g_FLoaded) { g_Form.IlblFiletitle_Text = Path.GetFileName(filename_); }
				
				return;
			}																																																// try
			catch (Exception ex)																																											// catch
			{
				pException.ProcessException(ex);
			}																																																// catch
			finally
			{
				Cursor.Current = prevCursor;
				
				// The imported buffer is freed here, whether processNewOverlay succeeded, returned
				// early, or threw.
				if (milOverlayU8 != MIL.M_NULL) { MIL.MbufFree(milOverlayU8); }
			}
		}
		
		
		/// <summary>
		/// Turns any colour image into the new overlay. The image is scaled down to the configured
		/// maximum if needed, padded with gray to a 4:3 frame, and pixels matching the binarize
		/// test are set to RGB 1,1,1. It is then copied into a reallocated g_milOverlayU8, and
		/// regions, zoom and dependent overlay displays are refreshed. All temporary buffers are
		/// freed in finally.
		/// </summary>
		private static void processNewOverlay(MIL_ID milNewOverlayU8_)
		{
			MIL_ID milResizedU8 = MIL.M_NULL;
			MIL_ID milRGBU8     = MIL.M_NULL;
			MIL_ID milMaskU1    = MIL.M_NULL;
			
			Cursor prevCursor = null;
			
			MIL_INT overlaySizeX = 0;
			MIL_INT overlaySizeY = 0;
			MIL_INT sizeX = 0;
			MIL_INT sizeY = 0;
			
			double imageRatio = 0.0;
			double scaleX     = 0.0;
			double scaleY     = 0.0;
			
			int MaxResX = 0;
			int MaxResY = 0;
			
			int borderDeltaX = 0;
			int borderDeltaY = 0;
			
			try																																																// try
			{
			//	Check overlay resolution:
				MIL.MbufInquire(g_milOverlayU8,     MIL.M_SIZE_X, ref overlaySizeX);
				// The old overlay size is captured before that buffer is freed, because
				// ScaleRegion needs the ratio of the new size to the old.
				MIL.MbufInquire(g_milOverlayU8,     MIL.M_SIZE_Y, ref overlaySizeY);
				MIL.MbufInquire(milNewOverlayU8_, MIL.M_SIZE_X, ref sizeX);
				MIL.MbufInquire(milNewOverlayU8_, MIL.M_SIZE_Y, ref sizeY);
				
				// The size check runs before any allocation, so a rejected image changes nothing.
				if (sizeX < OVERLAY_RESX_MIN || sizeY < OVERLAY_RESY_MIN)
				{
					uUtility.ShowInfoMessage("Overlay images must be at least " + OVERLAY_RESX_MIN.ToString() + " pixels in width and " + OVERLAY_RESY_MIN.ToString() + " pixels in height.", "Process New Overlay Image");
					return;
				}
				
				// Sets the maximum width and height from the overlay settings; each choice is
				// already 4:3.
				switch (npOverSettings.pOverSettings.g_MaxResolution)
				{
					case pOverSettings.E_MaxResolution._640x480:
						{
							MaxResX = OVERLAY_STARTUP_RESX;
							MaxResY = OVERLAY_STARTUP_RESY;
							
							break;
						}
					case pOverSettings.E_MaxResolution._1280x960:
						{
							MaxResX = 1280;
							MaxResY = 960;
							
							break;
						}
					case pOverSettings.E_MaxResolution._2560x1920:
						{
							MaxResX = 2560;
							MaxResY = 1920;
							
							break;
						}
					case pOverSettings.E_MaxResolution._3840x2880:
						{
							MaxResX = 3840;
							MaxResY = 2880;
							
							break;
						}
					case pOverSettings.E_MaxResolution._5120x3840:
						{
							MaxResX = 5120;
							MaxResY = 3840;
							
							break;
						}
				}
				
				// Scaling uses the smaller of the two ratios, so both sides fit and the aspect
				// ratio is kept. Example: a 2000x1000 image with a 1280x960 cap gives scaleX 0.64
				// and scaleY 0.96, so the buffer is 1280 by (int)(0.64*1000), which is 640.
				if (sizeX > MaxResX || sizeY > MaxResY)
				{
					scaleX  = (double)MaxResX/(double)sizeX;
					scaleY  = (double)MaxResY/(double)sizeY;
					
					if (scaleX < scaleY)
					{
						MIL.MbufAllocColor(uMil.g_milSystem, 3, MaxResX, (MIL_INT)((int)(scaleX * (double)sizeY)), 8, MIL.M_IMAGE + MIL.M_PROC, ref milResizedU8);
						
						MIL.MimResize(milNewOverlayU8_, milResizedU8, scaleX, scaleX, 136);
					}
					else
					{
						// Example: a 400x600 image with a 640x480 cap gives scaleY 0.8, which is
						// smaller than scaleX 1.6, so the buffer is (int)(0.8*400) by 480, which
						// is 320x480.
						MIL.MbufAllocColor(uMil.g_milSystem, 3, (MIL_INT)((int)(scaleY * (double)sizeX)), MaxResY, 8, MIL.M_IMAGE + MIL.M_PROC, ref milResizedU8);
						
						MIL.MimResize(milNewOverlayU8_, milResizedU8, scaleY, scaleY, 136);
					}
				}
				else
				{
					// Images within the cap are copied unchanged; smaller images are never
					// enlarged.
					MIL.MbufAllocColor(uMil.g_milSystem, 3, sizeX, sizeY, 8, MIL.M_IMAGE + MIL.M_PROC, ref milResizedU8);
					
					MIL.MbufCopy(milNewOverlayU8_, milResizedU8);
				}
				
				// The size is read again because the resized buffer's dimensions come from
				// truncated products.
				MIL.MbufInquire(milResizedU8, MIL.M_SIZE_X, ref sizeX);
				MIL.MbufInquire(milResizedU8, MIL.M_SIZE_Y, ref sizeY);
				
				imageRatio = 3.0/4.0;
				
				// A wider-than-4:3 image gets a taller gray canvas with the image centred
				// vertically. Example: 1280x640 gives a canvas height of 1280*0.75, which is 960,
				// and a top offset of (960-640)/2, which is 160.
				if ((double)sizeX > ((double)sizeY/imageRatio))
				{
					MIL.MbufAllocColor(uMil.g_milSystem, 3, sizeX, (MIL_INT)((int)((double)sizeX * imageRatio)), 8, MIL.M_IMAGE + MIL.M_PROC, ref milRGBU8);
					MIL.MbufClear(milRGBU8, (double)MIL.M_RGB888(128, 128, 128));
					
					borderDeltaY = ((int)((double)sizeX * imageRatio - (double)sizeY))/2;
					
					MIL.MbufCopyColor2d(milResizedU8, milRGBU8, MIL.M_ALL_BANDS, 0, 0, MIL.M_ALL_BANDS, 0, borderDeltaY, sizeX, sizeY);
				}
				else if ((double)sizeY > ((double)sizeX*imageRatio))
				{
					MIL.MbufAllocColor(uMil.g_milSystem, 3, (MIL_INT)((int)((double)sizeY/imageRatio)), sizeY, 8, MIL.M_IMAGE + MIL.M_PROC, ref milRGBU8);
					MIL.MbufClear(milRGBU8, (double)MIL.M_RGB888(128, 128, 128));
					
					// A taller-than-4:3 image is centred horizontally instead. Example: 320x480
					// gives a canvas width of 480/0.75, which is 640, and a left offset of
					// (640-320)/2, which is 160.
					borderDeltaX = ((int)((double)sizeY/imageRatio - (double)sizeX))/2;
					
					MIL.MbufCopyColor2d(milResizedU8, milRGBU8, MIL.M_ALL_BANDS, 0, 0, MIL.M_ALL_BANDS, borderDeltaX, 0, sizeX, sizeY);
				}
				else
				{
					// An image that is exactly 4:3 is copied without padding.
					MIL.MbufAllocColor(uMil.g_milSystem, 3, sizeX, sizeY, 8, MIL.M_IMAGE + MIL.M_PROC, ref milRGBU8);
					MIL.MbufCopy(milResizedU8, milRGBU8);
				}
				
				
				MIL.MbufInquire(milRGBU8, MIL.M_SIZE_X, ref sizeX);
				MIL.MbufInquire(milRGBU8, MIL.M_SIZE_Y, ref sizeY);
				// A one-bit mask the size of the padded image receives the result of binarize mode
				// 83 at threshold 0.0.
				MIL.MbufAlloc2d(uMil.g_milSystem, sizeX, sizeY, 1, MIL.M_IMAGE + MIL.M_PROC, ref milMaskU1);
				
				MIL.MimBinarize(milRGBU8, milMaskU1, 83, 0.0, MIL.M_NULL);
				
				// While the mask is the buffer's region, the clear to RGB 1,1,1 is limited to the
				// masked pixels. Setting the region back to M_NULL restores whole-buffer access
				// for the copy that follows.
				MIL.MbufSetRegion(milRGBU8, milMaskU1, MIL.M_DEFAULT, 1415, MIL.M_DEFAULT);
				MIL.MbufClear(milRGBU8, (double)MIL.M_RGB888(1, 1, 1));
				MIL.MbufSetRegion(milRGBU8, MIL.M_NULL, MIL.M_DEFAULT, 3, MIL.M_DEFAULT);
				
				// Display updates stay off while the buffer the display shows is detached, freed
				// and reallocated, and are turned back on once the new buffer is selected.
				MIL.MdispControl(g_milOverlayDisplay, MIL.M_UPDATE, MIL.M_DISABLE);
				
				if (g_FLoaded) { DisassociateOverlayDisplayImage(); }
				
				if (g_milOverlayU8 != MIL.M_NULL) { MIL.MbufFree(g_milOverlayU8); g_milOverlayU8 = MIL.M_NULL; }
				
				// The new overlay is allocated with M_DISP at the padded size, so its size can
				// differ from the startup 640x480.
				MIL.MbufAllocColor(uMil.g_milSystem, 3, sizeX, sizeY, 8, MIL.M_IMAGE + MIL.M_PROC + MIL.M_DISP, ref g_milOverlayU8);
				
				MIL.MbufCopy(milRGBU8, g_milOverlayU8);

				if (g_FLoaded)
				{
					g_Form.IlblOverlaySize_Text = sizeX.ToString() + " x " + sizeY.ToString();
					// Rebinds the display to the new buffer ID in the form's panel and updates the
					// size label.
					SelectOverlayDisplayImage(g_Form.IpanDisplay_Handle);
				}
				
				MIL.MdispControl(g_milOverlayDisplay, MIL.M_UPDATE, MIL.M_ENABLE);

				if (g_FLoaded)
				{
					// Regions are scaled by new size over old size. Example: replacing a 640x480
					// overlay with a 1280x960 one scales them by 2.0 on both axes.
					g_Form.ScaleRegion(0.0, 0.0, 
					                   (double)sizeX/(double)overlaySizeX, 
					                   (double)sizeY/(double)overlaySizeY);
				}
				
				g_OverlayOpenedOrCreated = true;
				// Clears the last-operation marker, so earlier rotate or nudge state does not
				// carry over to the new image.
				g_PrevOperation = pOverUi.E_Operation.other;
				
				if (g_FLoaded) { g_Form.ZoomPanOutFull(); }
				
				// Rebuilds the scaled overlay used by uDisplay, and shows it again if overlay
				// display is on there.
				uDisplay.CreateScaledOverlay();
				if (uDisplay.g_ShowOverlay) { uDisplay.Set_Overlay(true); }
				
				// The lock-in and phase windows, when loaded, reapply their overlay-show setting
				// so they pick up the new image.
				if (npLitUi.pLitUi.g_FLoaded) { npLitUi.pLitUi.SetIni_OverlayShow(npLitUi.pLitUi.g_OverlayShow, true, true); }
				if (npLitPhase.pLitPhase.g_FLoaded) { npLitPhase.pLitPhase.SetIni_OverlayShow(npLitPhase.pLitPhase.g_OverlayShow, true, true); }
			}																																																// try
			catch (Exception ex)																																											// catch
			{
				pException.ProcessException(ex);
			}																																																// catch
			finally																																																		// finally
			{
                // Each temporary is freed only if it was allocated, which covers an early return
                // at the size check or an exception partway through.
                if (milResizedU8 != MIL.M_NULL) { MIL.MbufFree(milResizedU8); milResizedU8 = MIL.M_NULL; }
                if (milRGBU8     != MIL.M_NULL) { MIL.MbufFree(milRGBU8);     milRGBU8 = MIL.M_NULL; }
                if (milMaskU1    != MIL.M_NULL) { MIL.MbufFree(milMaskU1);    milMaskU1 = MIL.M_NULL; }
                Cursor.Current = prevCursor;
			}																																																// finally
		}
		
// END:  ------------  MIL Buffer Functions  ----------
		
		
		
// START:  ----------  INI Functions  ----------
		
		public static void SetIni_vOverUi()
		{
			// Reapplies the stored large-size flag, so the form's check marks and zoom match it
			// after the form loads.
			SetIni_LargeImageSize(g_LargeImageSize);
		}
		
		
	// Overlay: Large Image Size
		public static void SetIni_LargeImageSize(bool largeSize_)
		{
			double zoom = 0.0;
			double newZoom = 0.0;
			int wd = 0;
			
			try																																																// try
			{
				// The flag is stored even when the form is closed; the UI part below runs only
				// when it is loaded.
				g_LargeImageSize = largeSize_;
				
				if (g_FLoaded)																																														// form loaded
				{
					// The zoom and panel width are read before ResizeForm changes the panel, so
					// the view can be rescaled by the width ratio.
					MIL.MdispInquire(g_milOverlayDisplay, 6605, ref zoom);
					
					wd = g_Form.IpanDisplay_Width;
					
					g_Form.IbtnLargeImageSize_Checked = g_LargeImageSize;
					g_Form.IcmsLargeImageSize_Checked = g_LargeImageSize;
					
					g_Form.ResizeForm();
					
					// Example: at zoom 1.0, a panel going from 640 to 960 pixels wide gives a new
					// zoom of 1.5, so the same part of the image fills the larger panel.
					newZoom = ((double)g_Form.IpanDisplay_Width/wd) * zoom;
					
					g_Form.ZoomDisplay(newZoom);
					g_Form.CreateAllGraphics();
				}
			}																																																// try
			catch (Exception ex)																																											// catch
			{
				pException.ProcessException(ex);		// cannot have err_swMessage
			}																																																// catch
		}
		
		public static void SaveINI(string filename_)
		{
			try																																																// try
			{
				// bool.ToString writes "True" or "False", which LoadINI reads back through
				// CheckBoolean.
				WritePrivateProfileString("OverlayUI", "LargeImageSize", g_LargeImageSize.ToString(), filename_);
				
				WritePrivateProfileString("OverlayUI", "WindowTop",  g_WindowTop.ToString(),  filename_);
				WritePrivateProfileString("OverlayUI", "WindowLeft", g_WindowLeft.ToString(), filename_);	
			}																																																// try
			catch (Exception ex)																																											// catch
			{
				pException.ProcessException(ex);		// cannot have err_swMessage
			}																																																// catch
		}
		
		public static void LoadINI(string filename_)
		{
			StringBuilder strBuild = null;
			int stringLength = 0;
			
			try																																																// try
			{
				// One 50-character buffer is reused for every key; each read passes its returned
				// length, so leftover text from a longer earlier value is not used.
				strBuild = new StringBuilder(50);
				
			//	Overlay: Large Image Size
				stringLength = Convert.ToInt32(GetPrivateProfileString("OverlayUI", "LargeImageSize", "", strBuild, 50, filename_));
				// An empty or missing value still goes through CheckBoolean, with false passed as
				// the fallback argument.
				g_LargeImageSize = uUtility.CheckBoolean(uINI.FormatReturnedString(strBuild, stringLength), "Overlay: Image Size", false, true, true);
				
				stringLength = Convert.ToInt32(GetPrivateProfileString("OverlayUI", "WindowTop", "", strBuild, 50, filename_));
				// The range passed is 0 to the primary screen height less 100, so on a
				// 1080-pixel-high screen the top must fall within 0 to 980. The left bound uses
				// the screen width in the same way.
				g_WindowTop  = uUtility.CheckInt32Range(uINI.FormatReturnedString(strBuild, stringLength), "Overlay: Top",  0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);
				
				stringLength = Convert.ToInt32(GetPrivateProfileString("OverlayUI", "WindowLeft", "", strBuild, 50, filename_));
				g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(strBuild, stringLength), "Overlay: Left", 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
			}																																																// try
			catch (Exception ex)																																											// catch
			{
				pException.ProcessException(ex);		// cannot have err_swMessage
			}																																																// catch
		}
		
// END:  ------------  INI Functions  ----------
		
		
		
// START:  ----------  Process Types  ----------
		public enum E_Operation : int
		{
			/// <summary>
			/// Records the last edit; processNewOverlay sets it to other whenever a new image
			/// replaces the overlay.
			/// </summary>
			rotated = 0,
			nudged,
			other
		}
		
		public enum E_RotateIncrement : int
		{
			oneTenth = 0,
			one,
			ten,
		}
		
		public enum E_NudgeIncrement : int
		{
			one = 0,
			ten,
			oneHundred,
		}
		
		/// <summary>
		/// InteractiveModification switches the form to pointer once a region has been added.
		/// </summary>
		public enum E_SelectedTool : int
		{
			pointer = 0,
			point,
			line,
			polyline,
			zoomIn,
			zoomOut,
			zoomOutFull,
			pan,
		}
		
		public enum E_DisplaySize : int
		{
			small = 0,
			medium,
			large,
		}
		
// END:  ------------  Process Types  ----------

	}
}
