/*
 * Keeps a rolling history of the three most recent temperature violations and shows them in a form
 * with one thermal and one video panel per slot. Slot 0 always holds the newest violation and slot
 * 2 the oldest. AllocateMilBuffers creates one MIL display, one image buffer, one graphics list
 * and one LUT per slot for each of thermal and video. SetupDisplays, SelectDisplayImages and
 * AssociatePaletteLUTs then bind them to each other and to the form's panels, and FreeMilBuffers
 * releases them. ProcessNewViolation limits how often violations are accepted, pushes older slots
 * down by copying buffer contents, snapshots the live thermal and video frames into slot 0,
 * rotates the per-slot sequence lists and raises the recording flag. Form updates run only while
 * g_FLoaded is set, and the window position is saved to and loaded from an INI section.
 */
namespace Ixromex.npTsViol
{

	using System;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Text;
	using System.Windows.Forms;
	using Matrox.MatroxImagingLibrary;
	using K = Matrox.MatroxImagingLibrary.MIL;

	using Ixromex.nuMil;
	using Ixromex.nvTsViol;
	using Ixromex.nuCal;
	using Ixromex.nuImage;
	using Ixromex.npUserPref;
	using Ixromex.nuUtility;
	using Ixromex.nuGraphics;
	using Ixromex.nuPalette;
	using Ixromex.nuINI;
	using Ixromex.nuSeq;
	using Ixromex.npTsAdv;
	using Ixromex.npTsSetup;
	using Ixromex.npTsUi;
	using Ixromex.nuTs;
	using Ixromex.npVidUi;
	using Ixromex.npException;

	/// <summary>
	/// Static module with no instances; every slot array below has length 3 and is indexed by
	/// violation age, 0 being the newest.
	/// </summary>
	internal static class pTsViol
	{

		//############################################################################
		//                                  Constants
		//############################################################################
		private const long REGION_COLOR = 1090519039L;

		
		//############################################################################
		//                                   Variables                            
		//############################################################################
		
		public static bool g_ShowVideo = false;
		/// <summary>
		/// Window position read by LoadINI and written by SaveINI under the "TsViol" section.
		/// </summary>
		public static int g_WindowTop = 0;
		public static int g_WindowLeft = 0;

		/// <summary>
		/// Current form instance; Showform replaces it when it is null or has been disposed.
		/// </summary>
		public static vTsViol g_Form;
		/// <summary>
		/// Gates every form access in this module: label, panel and window-handle updates are
		/// skipped while it is false.
		/// </summary>
		public static bool g_FLoaded = false;

		/// <summary>
		/// Single graphics context shared by all slots, allocated in AllocateMilBuffers and
		/// configured by SetupRegionGraphicsContext.
		/// </summary>
		public static MIL_ID g_gcGraphics = K.M_NULL;

		/// <summary>
		/// Per-slot graphics lists holding the overlay graphics that were present when each
		/// violation was captured; SetupDisplays attaches each one to its slot's display.
		/// </summary>
		public static MIL_ID[] g_GlThermal = new MIL_ID[3];
		public static MIL_ID[] g_GlVideo = new MIL_ID[3];
		/// <summary>
		/// One MIL display per slot and per channel; thermal and video displays are separate
		/// objects.
		/// </summary>
		public static MIL_ID[] g_milDisplayThermal = new MIL_ID[3];
		public static MIL_ID[] g_milDisplayVideo = new MIL_ID[3];
		/// <summary>
		/// Per-slot 16-bit thermal snapshots, sized from the calibration image size.
		/// </summary>
		public static MIL_ID[] g_milDispThermalU16 = new MIL_ID[3];
		/// <summary>
		/// Per-slot three-band 8-bit video snapshots at a fixed 1280 x 960.
		/// </summary>
		public static MIL_ID[] g_milDispVideoU8 = new MIL_ID[3];

		/// <summary>
		/// Frames-per-second value chosen through SetRecordRate and stored with each new violation
		/// in g_ViolRecordingRate[0].
		/// </summary>
		public static double g_FailRecRate = 0;
		public static int g_ViolatingPixels = 0;
		/// <summary>
		/// Set by ProcessNewViolation when a violation is accepted; while it stays true, later
		/// calls skip the snapshot shift.
		/// </summary>
		public static bool g_IsRecordingFail = false;
		/// <summary>
		/// When set, ProcessNewViolation still plays the alarm but returns before any timing check
		/// or snapshot.
		/// </summary>
		public static bool g_ViolationPaused = false;
		public static int g_ViolSelected = 0;

		/// <summary>
		/// Whether each slot holds a captured violation; Set_ViolDate shows a blank label for a
		/// slot whose flag is false.
		/// </summary>
		public static bool[] g_ViolExists = new bool[3];
		/// <summary>
		/// Per-slot copies of the fever threshold, skin offset and recording rate in effect when
		/// the violation was captured, shifted together with the images.
		/// </summary>
		public static double[] g_ViolFeverThreshold = new double[3];
		public static double[] g_ViolSkinOffset = new double[3];
		public static double[] g_ViolRecordingRate = new double[3];

		/// <summary>
		/// Per-slot lists of MIL buffer or graphics-list IDs making up a recorded sequence. The
		/// array elements start out null, and the Clear methods skip a null list.
		/// </summary>
		public static System.Collections.Generic.List<MIL_ID>[] List_milViolThermalU16 = new System.Collections.Generic.List<MIL_ID>[3];
		public static System.Collections.Generic.List<MIL_ID>[] List_milViolGlThermal = new System.Collections.Generic.List<MIL_ID>[3];
		public static System.Collections.Generic.List<MIL_ID>[] List_milViolVideoU8 = new System.Collections.Generic.List<MIL_ID>[3];
		public static System.Collections.Generic.List<MIL_ID>[] List_milViolGlVideo = new System.Collections.Generic.List<MIL_ID>[3];

		/// <summary>
		/// Per-slot flags recording whether a sequence is held; shiftViolSequences moves them down
		/// along with the lists.
		/// </summary>
		public static bool[] g_ViolSeqExists = new bool[3];

		public static DateTime[] g_ViolDate = new DateTime[3];

		/// <summary>
		/// Per-slot copies of the palette LUT, so an older violation keeps the palette it was
		/// captured with even after the live palette changes.
		/// </summary>
		public static MIL_ID[] g_milLutU8 = new MIL_ID[3];

		/// <summary>
		/// Performance-counter value at the last accepted violation. Its initial value of 0 makes
		/// the elapsed time on the first call very large, so the first violation is always past the
		/// interval.
		/// </summary>
		private static long p_PrevRecordingStartCounts = 0;
		
		//############################################################################
		//                                     Methods                              
		//############################################################################
		
		public static void Showform(Form owner_)
		{
			// When the form is not loaded, it is created, or recreated if the old instance has
			// been disposed, and shown as owned by owner_. Otherwise the existing form is restored
			// from minimized and brought to the front. This method never sets g_FLoaded itself.
			try
			{
				if (!g_FLoaded)
				{
					if (g_Form == null)
					{
						// Both checks are needed: the first handles a form that was never made,
						// the second a form that was closed and disposed, whose properties could
						// no longer be used.
						g_Form = new vTsViol();
					}
					if (g_Form.IsDisposed)
					{
						g_Form = new vTsViol();
					}

					g_Form.Show(owner_);
				}
				else
				{
					g_Form.WindowState = FormWindowState.Normal;
					g_Form.Activate();
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}	

		//-----------------------------------------------------------------------------------------------------------------------------
		public static void AllocateMilBuffers()
		{
			// Allocates every per-slot MIL resource plus the shared graphics context, all on
			// uMil.g_milSystem. This must run before SetupDisplays, SelectDisplayImages,
			// AssociatePaletteLUTs or SetupRegionGraphicsContext, because those use the IDs
			// written here through ref.
			try
			{
				MIL.MdispAlloc(uMil.g_milSystem, K.M_DEFAULT, "M_DEFAULT", 16777216L, ref g_milDisplayThermal[0]);
				MIL.MdispAlloc(uMil.g_milSystem, K.M_DEFAULT, "M_DEFAULT", 16777216L, ref g_milDisplayThermal[1]);
				MIL.MdispAlloc(uMil.g_milSystem, K.M_DEFAULT, "M_DEFAULT", 16777216L, ref g_milDisplayThermal[2]);

				MIL.MdispAlloc(uMil.g_milSystem, K.M_DEFAULT, "M_DEFAULT", 16777216L, ref g_milDisplayVideo[0]);
				MIL.MdispAlloc(uMil.g_milSystem, K.M_DEFAULT, "M_DEFAULT", 16777216L, ref g_milDisplayVideo[1]);
				MIL.MdispAlloc(uMil.g_milSystem, K.M_DEFAULT, "M_DEFAULT", 16777216L, ref g_milDisplayVideo[2]);

				// Thermal slot buffers take their size from uCal.g_ImageSizeX/Y, so the
				// calibration size must be known before allocation.
				MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, K.M_UNSIGNED + 16, 52L, ref g_milDispThermalU16[0]);
				MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, K.M_UNSIGNED + 16, 52L, ref g_milDispThermalU16[1]);
				MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, K.M_UNSIGNED + 16, 52L, ref g_milDispThermalU16[2]);
			
				// Video slot buffers have a fixed size of 1280 x 960 with three 8-bit bands; the
				// live video image copied into them in shiftViolImagesAndData is expected to
				// match.
				MIL.MbufAllocColor(uMil.g_milSystem, 3, 1280, 960, K.M_UNSIGNED + 8, 36L, ref g_milDispVideoU8[0]);
				MIL.MbufAllocColor(uMil.g_milSystem, 3, 1280, 960, K.M_UNSIGNED + 8, 36L, ref g_milDispVideoU8[1]);
				MIL.MbufAllocColor(uMil.g_milSystem, 3, 1280, 960, K.M_UNSIGNED + 8, 36L, ref g_milDispVideoU8[2]);

				MIL.MgraAlloc(uMil.g_milSystem, ref g_gcGraphics);
				MIL.MgraAllocList(uMil.g_milSystem, K.M_DEFAULT, ref g_GlThermal[0]);
				MIL.MgraAllocList(uMil.g_milSystem, K.M_DEFAULT, ref g_GlThermal[1]);
				MIL.MgraAllocList(uMil.g_milSystem, K.M_DEFAULT, ref g_GlThermal[2]);
				MIL.MgraAllocList(uMil.g_milSystem, K.M_DEFAULT, ref g_GlVideo[0]);
				MIL.MgraAllocList(uMil.g_milSystem, K.M_DEFAULT, ref g_GlVideo[1]);
				MIL.MgraAllocList(uMil.g_milSystem, K.M_DEFAULT, ref g_GlVideo[2]);

				// Each LUT has 65536 entries, one for every possible 16-bit thermal value, with
				// three 8-bit bands giving a colour for each value.
				MIL.MbufAllocColor(uMil.g_milSystem, 3, 65536, 1, K.M_UNSIGNED + 8, K.M_LUT, ref g_milLutU8[0]);
				MIL.MbufAllocColor(uMil.g_milSystem, 3, 65536, 1, K.M_UNSIGNED + 8, K.M_LUT, ref g_milLutU8[1]);
				MIL.MbufAllocColor(uMil.g_milSystem, 3, 65536, 1, K.M_UNSIGNED + 8, K.M_LUT, ref g_milLutU8[2]);
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		public static void FreeMilBuffers()
		{
			// Releases the displays, graphics, buffers and LUTs, skipping any handle that is still
			// M_NULL, for example when allocation never ran. It then frees every MIL object held
			// in the sequence lists for all three slots.
			try
			{
				if (g_milDisplayThermal[0] != K.M_NULL)
				{
					MIL.MdispFree(g_milDisplayThermal[0]);
				}
				if (g_milDisplayThermal[1] != K.M_NULL)
				{
					MIL.MdispFree(g_milDisplayThermal[1]);
				}
				if (g_milDisplayThermal[2] != K.M_NULL)
				{
					MIL.MdispFree(g_milDisplayThermal[2]);
				}
				if (g_milDisplayVideo[0] != K.M_NULL)
				{
					MIL.MdispFree(g_milDisplayVideo[0]);
				}
				if (g_milDisplayVideo[1] != K.M_NULL)
				{
					MIL.MdispFree(g_milDisplayVideo[1]);
				}
				if (g_milDisplayVideo[2] != K.M_NULL)
				{
					MIL.MdispFree(g_milDisplayVideo[2]);
				}

				if (g_gcGraphics != K.M_NULL)
				{
					MIL.MgraFree(g_gcGraphics);
				}
				if (g_GlThermal[0] != K.M_NULL)
				{
					MIL.MgraFree(g_GlThermal[0]);
				}
				if (g_GlThermal[1] != K.M_NULL)
				{
					MIL.MgraFree(g_GlThermal[1]);
				}
				if (g_GlThermal[2] != K.M_NULL)
				{
					MIL.MgraFree(g_GlThermal[2]);
				}

				if (g_GlVideo[0] != K.M_NULL)
				{
					MIL.MgraFree(g_GlVideo[0]);
				}
				if (g_GlVideo[1] != K.M_NULL)
				{
					MIL.MgraFree(g_GlVideo[1]);
				}
				if (g_GlVideo[2] != K.M_NULL)
				{
					MIL.MgraFree(g_GlVideo[2]);
				}

				if (g_milDispThermalU16[0] != K.M_NULL)
				{
					MIL.MbufFree(g_milDispThermalU16[0]);
				}
				if (g_milDispThermalU16[1] != K.M_NULL)
				{
					MIL.MbufFree(g_milDispThermalU16[1]);
				}
				if (g_milDispThermalU16[2] != K.M_NULL)
				{
					MIL.MbufFree(g_milDispThermalU16[2]);
				}

				if (g_milDispVideoU8[0] != K.M_NULL)
				{
					MIL.MbufFree(g_milDispVideoU8[0]);
				}
				if (g_milDispVideoU8[1] != K.M_NULL)
				{
					MIL.MbufFree(g_milDispVideoU8[1]);
				}
				if (g_milDispVideoU8[2] != K.M_NULL)
				{
					MIL.MbufFree(g_milDispVideoU8[2]);
				}

				if (g_milLutU8[0] != K.M_NULL)
				{
					MIL.MbufFree(g_milLutU8[0]);
				}
				if (g_milLutU8[1] != K.M_NULL)
				{
					MIL.MbufFree(g_milLutU8[1]);
				}
				if (g_milLutU8[2] != K.M_NULL)
				{
					MIL.MbufFree(g_milLutU8[2]);
				}


				// Sequence objects are freed per slot and per kind; each Clear call also empties
				// its list, so the lists can be refilled afterward.
				ClearViolSeq_Thermal(0);
				ClearViolSeq_Thermal(1);
				ClearViolSeq_Thermal(2);

				ClearViolGlSeq_Thermal(0);
				ClearViolGlSeq_Thermal(1);
				ClearViolGlSeq_Thermal(2);

				ClearViolSeq_Video(0);
				ClearViolSeq_Video(1);
				ClearViolSeq_Video(2);

				ClearViolGlSeq_Video(0);
				ClearViolGlSeq_Video(1);
				ClearViolGlSeq_Video(2);
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		public static void SetupRegionGraphicsContext()
		{
			try
			{
				// Configures the shared context g_gcGraphics: sets its colour to REGION_COLOR,
				// disables a series of numeric controls and sets one to M_TRUE. g_gcGraphics must
				// already be allocated by AllocateMilBuffers.
				MIL.MgraControl(g_gcGraphics, 256L, (MIL_INT)REGION_COLOR);
				MIL.MgraControl(g_gcGraphics, 1772L, K.M_DISABLE);
				MIL.MgraControl(g_gcGraphics, 53L, K.M_DISABLE);
				MIL.MgraControl(g_gcGraphics, 51L, K.M_DISABLE);
				MIL.MgraControl(g_gcGraphics, 52L, K.M_DISABLE);
				MIL.MgraControl(g_gcGraphics, 50L, K.M_DISABLE);
				MIL.MgraControl(g_gcGraphics, 1778L, K.M_DISABLE);
				MIL.MgraControl(g_gcGraphics, 1533L, K.M_TRUE);
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		public static void SetupRegionGraphicsLists()
		{
			int ind = 0;

			try
			{
				for (ind = 0; ind < 3; ind++)
				{

				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}


		//-----------------------------------------------------------------------------------------------------------------------------		
		public static void SelectDisplayImages()
		{
			try
			{
				// The window handles come from the form's panels, so nothing is bound until the
				// form is loaded. Each display is bound to its slot's buffer inside its own panel,
				// so copying into a buffer updates what that panel shows.
				if (g_FLoaded)
				{
					MIL.MdispSelectWindow(g_milDisplayThermal[0], g_milDispThermalU16[0], g_Form.IpanViolThermal0_Handle);
					MIL.MdispSelectWindow(g_milDisplayThermal[1], g_milDispThermalU16[1], g_Form.IpanViolThermal1_Handle);
					MIL.MdispSelectWindow(g_milDisplayThermal[2], g_milDispThermalU16[2], g_Form.IpanViolThermal2_Handle);

					MIL.MdispSelectWindow(g_milDisplayVideo[0], g_milDispVideoU8[0], g_Form.IpanViolVideo0_Handle);
					MIL.MdispSelectWindow(g_milDisplayVideo[1], g_milDispVideoU8[1], g_Form.IpanViolVideo1_Handle);
					MIL.MdispSelectWindow(g_milDisplayVideo[2], g_milDispVideoU8[2], g_Form.IpanViolVideo2_Handle);
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		public static void DisassociateDisplayImages()
		{
			// Reused for every display; each inquiry overwrites it with the image currently
			// selected on that display.
			MIL_ID milImage = K.M_NULL;

			// Unbinds each allocated display from its window, but only when the inquiry reports
			// that an image is selected; a display that was never selected is left alone.
			try
			{
				if (g_milDisplayThermal[0] != K.M_NULL)
				{
					MIL.MdispInquire(g_milDisplayThermal[0], 1103L, ref milImage);
					if ((milImage != K.M_NULL))
					{
						MIL.MdispSelectWindow(g_milDisplayThermal[0], K.M_NULL, IntPtr.Zero);
					}
				}
				if (g_milDisplayThermal[1] != K.M_NULL)
				{
					MIL.MdispInquire(g_milDisplayThermal[1], 1103L, ref milImage);
					if ((milImage != K.M_NULL))
					{
						MIL.MdispSelectWindow(g_milDisplayThermal[1], K.M_NULL, IntPtr.Zero);
					}
				}
				if (g_milDisplayThermal[2] != K.M_NULL)
				{
					MIL.MdispInquire(g_milDisplayThermal[2], 1103L, ref milImage);
					if ((milImage != K.M_NULL))
					{
						MIL.MdispSelectWindow(g_milDisplayThermal[2], K.M_NULL, IntPtr.Zero);
					}
				}

				if (g_milDisplayVideo[0] != K.M_NULL)
				{
					MIL.MdispInquire(g_milDisplayVideo[0], 1103L, ref milImage);
					if ((milImage != K.M_NULL))
					{
						MIL.MdispSelectWindow(g_milDisplayVideo[0], K.M_NULL, IntPtr.Zero);
					}
				}
				if (g_milDisplayVideo[1] != K.M_NULL)
				{
					MIL.MdispInquire(g_milDisplayVideo[1], 1103L, ref milImage);
					if ((milImage != K.M_NULL))
					{
						MIL.MdispSelectWindow(g_milDisplayVideo[1], K.M_NULL, IntPtr.Zero);
					}
				}
				if (g_milDisplayVideo[2] != K.M_NULL)
				{
					MIL.MdispInquire(g_milDisplayVideo[2], 1103L, ref milImage);
					if ((milImage != K.M_NULL))
					{
						MIL.MdispSelectWindow(g_milDisplayVideo[2], K.M_NULL, IntPtr.Zero);
					}
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		public static void SetupDisplays()
		{
			int ind = 0;

			try
			{
				// Applies the same control settings to the thermal and video displays of every
				// slot. The slot's own graphics list ID is passed through one of these controls,
				// which links that list to the display.
				for (ind = 0; ind < 3; ind++)
				{
					MIL.MdispControl(g_milDisplayThermal[ind], 10066L, (MIL_INT)1073741824);
					MIL.MdispControl(g_milDisplayThermal[ind], 10562L, (MIL_INT)g_GlThermal[ind]);
					MIL.MdispControl(g_milDisplayThermal[ind], 3155L, K.M_DISABLE);
					MIL.MdispControl(g_milDisplayThermal[ind], 3219L, K.M_DISABLE);
					MIL.MdispControl(g_milDisplayThermal[ind], 10564L, K.M_ENABLE);

					MIL.MdispControl(g_milDisplayVideo[ind], 10066L, (MIL_INT)1073741824);
					MIL.MdispControl(g_milDisplayVideo[ind], 10562L, (MIL_INT)g_GlVideo[ind]);
					MIL.MdispControl(g_milDisplayVideo[ind], 3155L, K.M_DISABLE);
					MIL.MdispControl(g_milDisplayVideo[ind], 3219L, K.M_DISABLE);
					MIL.MdispControl(g_milDisplayVideo[ind], 10564L, K.M_ENABLE);
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
	
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		public static void AssociatePaletteLUTs()
		{
			try
			{				
				// Only the thermal displays receive a palette LUT. The video displays show colour
				// buffers and are never given one here.
				MIL.MdispLut(g_milDisplayThermal[0], g_milLutU8[0]);
				MIL.MdispLut(g_milDisplayThermal[1], g_milLutU8[1]);
				MIL.MdispLut(g_milDisplayThermal[2], g_milLutU8[2]);

			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		public static void DisassociatePaletteLUTs()
		{
			try
			{
				// Returns each thermal display to the default LUT, releasing the link to
				// g_milLutU8 so those buffers are no longer in use by a display, for example
				// before they are freed.
				MIL.MdispLut(g_milDisplayThermal[0], K.M_DEFAULT);
				MIL.MdispLut(g_milDisplayThermal[1], K.M_DEFAULT);
				MIL.MdispLut(g_milDisplayThermal[2], K.M_DEFAULT);
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		public static void ProcessNewViolation()
		{
			// Entry point called when a new violation is detected. It plays the chosen alarm, then
			// accepts the violation only if capture is running, no recording is active, the module
			// is not paused and enough time has passed since the last accepted one. An accepted
			// violation is snapshotted into slot 0, the older slots move down, and recording is
			// started.
			long ticksPerSec = 0;
			long ticksAtCurrentTime = 0;
			double millisecondsSincePrevViolationStart = 0;

			try
			{
				// The sound plays unless both autoscreen and messages are enabled. It plays before
				// the pause check, so a paused module still sounds the alarm.
				if (pUserPref.g_Alarm != pUserPref.E_Alarm.none)
				{
					if (!pTsSetup.g_Autoscreen || !pTsSetup.g_Messages)
					{
						uUtility.PlayAlertSound(pUserPref.g_Alarm);
					}
				}

				if (g_ViolationPaused)
				{
					return;
				}

				QueryPerformanceFrequency(out ticksPerSec);
				QueryPerformanceCounter(out ticksAtCurrentTime);

				// Converts the tick difference to milliseconds. For example, with 10,000,000 ticks
				// per second and a difference of 25,000,000 ticks, the result is 1000 * 25,000,000
				// / 10,000,000 = 2500 ms; with g_TimeBetweenViolations set to 2, the limit is 2000
				// ms and the violation is accepted.
				millisecondsSincePrevViolationStart = (double)(1000 * (ticksAtCurrentTime - p_PrevRecordingStartCounts)) / (double)ticksPerSec;
				
				if (uImage.g_Capturing && !g_IsRecordingFail && !g_ViolationPaused && millisecondsSincePrevViolationStart >= pTsAdv.g_TimeBetweenViolations * 1000)
				{
					// Images and per-slot data must be shifted before the sequence lists, so the
					// slot order of snapshots and sequences stays in step.
					shiftViolImagesAndData();

					shiftViolSequences();

					if (pTsSetup.g_AutoSaveViolReport)
					{
						// The returned task is not awaited, so the report is saved on the thread
						// pool while this method carries on.
						autoSaveViolationReport_Task();
					}					

					// The timestamp is updated only for accepted violations, so violations
					// rejected inside the interval do not push the next acceptance time further
					// out.
					p_PrevRecordingStartCounts = ticksAtCurrentTime;
					g_IsRecordingFail = true;
					uSeq.Set_SeqButton(uSeq.E_SeqButton.record, true);
					DisplayRecordingMessage(true);
					// Resets the peak reading so the new recording tracks its own maximum.
					uTs.g_PeakMeasurement = 0;
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		private static System.Threading.Tasks.Task autoSaveViolationReport_Task()
		{
			// Runs the report save on a thread-pool thread; any exception is caught inside the
			// lambda and sent to ProcessException on that thread rather than to the caller.
			return System.Threading.Tasks.Task.Run(() => 
			{
				try
				{
					uTs.AutoSaveViolationReport();		
				}
				catch (Exception ex)
				{
					pException.ProcessException(ex, true);
				}
			});
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		private static void shiftViolImagesAndData()
		{
			// Order matters: slot 1 goes to slot 2 before slot 0 goes to slot 1. In the reverse
			// order, slot 1 would be overwritten before it was copied and the oldest violation
			// would be lost. A slot is shifted only if it held a violation, so with only slot 0
			// filled, one call leaves slots 0 and 1 filled.
			try
			{
				// Lets shift all the information down the line.
				// We are NOT reassigning MIL image and graphics objects because any sequences that have been associated with them will also
				// need to be reassigned to the new objects and this makes graphics management quite complicated.

				//********************************************
				// Shift the second last violation's information down to the last palette,display, and palings' indexes.
				//********************************************
				if (g_ViolExists[1])
				{
					MIL.MbufCopy(g_milDispThermalU16[1], g_milDispThermalU16[2]);
					// The destination list is cleared first so the slot holds only the source
					// slot's graphics instead of adding them to what it held before.
					MIL.MgraClear(K.M_DEFAULT, g_GlThermal[2]);
					MIL.MgraCopy(g_GlThermal[1], g_GlThermal[2], 131072L, 67108864, K.M_ALL, IntPtr.Zero, IntPtr.Zero, K.M_DEFAULT);
					// Video is copied only while the video form is loaded; otherwise the video
					// slots keep whatever they held before.
					if (pVidUi.g_FLoaded)
					{
						MIL.MbufCopy(g_milDispVideoU8[1], g_milDispVideoU8[2]);
						MIL.MgraClear(K.M_DEFAULT, g_GlVideo[2]);
						MIL.MgraCopy(g_GlVideo[1], g_GlVideo[2], 131072L, 67108864, K.M_ALL, IntPtr.Zero, IntPtr.Zero, K.M_DEFAULT);
					}
					
					// Copying the LUT contents and then re-applying it to the display makes the
					// display use the shifted palette.
					MIL.MbufCopy(g_milLutU8[1], g_milLutU8[2]);
					MIL.MdispLut(g_milDisplayThermal[2], g_milLutU8[2]);

					// The flag has to be set before Set_ViolDate, which stores the date and shows
					// a label only for a slot whose flag is set.
					g_ViolExists[2] = true;
					Set_ViolDate(2, g_ViolDate[1]);

					g_ViolFeverThreshold[2] = g_ViolFeverThreshold[1];
					g_ViolSkinOffset[2] = g_ViolSkinOffset[1];
					g_ViolRecordingRate[2] = g_ViolRecordingRate[1];
				}

				//********************************************
				// Shift the last violation's inforamtion down to the second last palette,display, and palings' indexes.
				//********************************************
				if (g_ViolExists[0])
				{
					MIL.MbufCopy(g_milDispThermalU16[0], g_milDispThermalU16[1]);
					MIL.MgraClear(K.M_DEFAULT, g_GlThermal[1]);
					MIL.MgraCopy(g_GlThermal[0], g_GlThermal[1], 131072L, 67108864, K.M_ALL, IntPtr.Zero, IntPtr.Zero, K.M_DEFAULT);
					if (pVidUi.g_FLoaded)
					{
						MIL.MbufCopy(g_milDispVideoU8[0], g_milDispVideoU8[1]);
						MIL.MgraClear(K.M_DEFAULT, g_GlVideo[1]);
						MIL.MgraCopy(g_GlVideo[0], g_GlVideo[1], 131072L, 67108864, K.M_ALL, IntPtr.Zero, IntPtr.Zero, K.M_DEFAULT);
					}
					
					MIL.MbufCopy(g_milLutU8[0], g_milLutU8[1]);
					MIL.MdispLut(g_milDisplayThermal[1], g_milLutU8[1]);

					g_ViolExists[1] = true;
					Set_ViolDate(1, g_ViolDate[0]);

					g_ViolFeverThreshold[1] = g_ViolFeverThreshold[0];
					g_ViolSkinOffset[1] = g_ViolSkinOffset[0];
					g_ViolRecordingRate[1] = g_ViolRecordingRate[0];
				}

				//********************************************
				// Shift the current information down to the first palette,display, and palings' indexes.
				//********************************************
				MIL.MbufCopy(uImage.g_milAbsU16, g_milDispThermalU16[0]);
				MIL.MgraClear(K.M_DEFAULT, g_GlThermal[0]);
				MIL.MgraCopy(uGraphics.g_glGraphics, g_GlThermal[0], 131072L, 67108864, K.M_ALL, IntPtr.Zero, IntPtr.Zero, K.M_DEFAULT);
				if (pVidUi.g_FLoaded)
				{
					MIL.MbufCopy(pVidUi.g_milDispImage, g_milDispVideoU8[0]);
					MIL.MgraClear(K.M_DEFAULT, g_GlVideo[0]);
					MIL.MgraCopy(pVidUi.g_glGraphics, g_GlVideo[0], 131072L, 67108864, K.M_ALL, IntPtr.Zero, IntPtr.Zero, K.M_DEFAULT);
				}
				
				MIL.MbufCopy(uPalette.g_milLutU8, g_milLutU8[0]);
				MIL.MdispLut(g_milDisplayThermal[0], g_milLutU8[0]);

				g_ViolExists[0] = true;
				// Slot 0 is stamped with the current time, and its settings come from the values
				// in effect when the violation was captured.
				Set_ViolDate(0, DateTime.Now);

				g_ViolFeverThreshold[0] = pTsUi.g_FeverThreshold;
				g_ViolSkinOffset[0] = pTsUi.g_SkinOffset;
				g_ViolRecordingRate[0] = g_FailRecRate;
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		private static void shiftViolImagesAndData_SelectDisplayImagesProblemReferenceShifting()
		{
			// Lets shift all the information down the line. 
			// Problem is we are reassigning MIL IDs. We are putting in place new MIL images and graphics which will cause some problems.
			// After pViol has been loaded everytime new image and graphics IDs are associate with a display then the associated sequences
			// also need to be associated with the new Ids. We need to make sure that these commands are run after pViol has been loaded.

			MIL_ID milDispThermalU16_TempBasedOnId0 = K.M_NULL;
			MIL_ID glThermal_TempBasedOnId0 = K.M_NULL;
			MIL_ID milVideoU8_TempBasedOnId0 = K.M_NULL;
			MIL_ID glVideo_TempBasedOnId0 = K.M_NULL;
			MIL_ID milLutU8_TempBasedOnId0 = K.M_NULL;

			try
			{
				//********************************************
				// Clear the current third violation info out
				//********************************************

				//************* Copy the old alues out into a temp place
				milDispThermalU16_TempBasedOnId0 = g_milDispThermalU16[2];
				glThermal_TempBasedOnId0 = g_GlThermal[2];
				milVideoU8_TempBasedOnId0 = g_milDispVideoU8[2];
				glVideo_TempBasedOnId0 = g_GlVideo[2];
				milLutU8_TempBasedOnId0 = g_milLutU8[2];

				//*************** Clear the values
				MIL.MbufClear(g_milDispThermalU16[2], uCal.g_16Bit0);
				MIL.MgraClear(K.M_DEFAULT, g_GlThermal[2]);

				MIL.MbufClear(g_milDispVideoU8[2], 0);
				MIL.MgraClear(K.M_DEFAULT, g_GlVideo[2]);

				MIL.MbufClear(g_milLutU8[2], 0);


				//******************************************
				// Shift the second last violation down to the third palette,display, and palings' indexes.
				//******************************************

				g_milDispThermalU16[2] = g_milDispThermalU16[1];
				g_GlThermal[2] = g_GlThermal[1];

				g_milDispVideoU8[2] = g_milDispVideoU8[1];
				g_GlVideo[2] = g_GlVideo[1];
				
				g_milLutU8[2] = g_milLutU8[1];
				MIL.MdispLut(g_milDisplayThermal[2], g_milLutU8[2]);
				

				Set_ViolDate(2, g_ViolDate[1]);
				g_ViolFeverThreshold[2] = g_ViolFeverThreshold[1];
				g_ViolSkinOffset[2] = g_ViolSkinOffset[1];
				g_ViolRecordingRate[2] = g_ViolRecordingRate[1];


				//******************************************
				// Shift the last violation down the the second position
				//******************************************

				g_milDispThermalU16[1] = g_milDispThermalU16[0];
				g_GlThermal[1] = g_GlThermal[0];

				g_milDispVideoU8[1] = g_milDispVideoU8[0];
				g_GlVideo[1] = g_GlVideo[0];

				g_milLutU8[1] = g_milLutU8[0];
				MIL.MdispLut(g_milDisplayThermal[1], g_milLutU8[1]);


				Set_ViolDate(1, g_ViolDate[0]);
				g_ViolFeverThreshold[1] = g_ViolFeverThreshold[0];
				g_ViolSkinOffset[1] = g_ViolSkinOffset[0];
				g_ViolRecordingRate[1] = g_ViolRecordingRate[0];


				//******************************************
				// Put the current values in
				//******************************************

				g_milDispThermalU16[0] = milDispThermalU16_TempBasedOnId0;
				MIL.MbufCopy(uImage.g_milAbsU16, g_milDispThermalU16[0]);
				
				g_GlThermal[0] = glThermal_TempBasedOnId0;
				MIL.MgraCopy(uGraphics.g_glGraphics, g_GlThermal[0], 131072L, 67108864, K.M_ALL, IntPtr.Zero, IntPtr.Zero, K.M_DEFAULT);
				
				g_milDispVideoU8[0] = milVideoU8_TempBasedOnId0;
				g_GlVideo[0] = glVideo_TempBasedOnId0;
				if (pVidUi.g_FLoaded)
				{
					MIL.MbufCopy(pVidUi.g_milDispImage, g_milDispVideoU8[0]);
					MIL.MgraCopy(pVidUi.g_glGraphics, g_GlVideo[0], 131072L, 67108864, K.M_ALL, IntPtr.Zero, IntPtr.Zero, K.M_DEFAULT);
				}
				
				g_milLutU8[0] = milLutU8_TempBasedOnId0;
				MIL.MbufCopy(uPalette.g_milLutU8, g_milLutU8[0]);
				MIL.MdispLut(g_milDisplayThermal[0], g_milLutU8[0]);

				Set_ViolDate(0, DateTime.Now);
				g_ViolFeverThreshold[0] = pTsUi.g_FeverThreshold;
				g_ViolSkinOffset[0] = pTsUi.g_SkinOffset;
				g_ViolRecordingRate[0] = g_FailRecRate;


				//******************************************
				// Update the violation flags
				//******************************************

				if (g_ViolExists[1])
				{
					g_ViolExists[2] = true;
				}

				if (g_ViolExists[0]) 
				{
					g_ViolExists[1] = true;
				}

				g_ViolExists[0] = true;
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		private static void shiftViolSequences()
		{
			try
			{
				// Rotates the list objects rather than copying them. The oldest slot's list is
				// emptied (its MIL objects freed) and then reused as slot 0's list, so with lists
				// A, B, C in slots 0, 1, 2 the result is C (now empty), A, B, and no new list is
				// allocated.
				System.Collections.Generic.List<MIL_ID> milViolThermalU16_TempBasedOnIndex0 = null;
				System.Collections.Generic.List<MIL_ID> milViolGlThermal_TempBasedOnIndex0 = null;
				System.Collections.Generic.List<MIL_ID> milViolVideoU8_TempBasedOnIndex0 = null;
				System.Collections.Generic.List<MIL_ID> milViolGlVideo_TempBasedOnIndex0 = null;
				
				//************* Copy the old alues out into a temp place
				milViolThermalU16_TempBasedOnIndex0 = List_milViolThermalU16[2];
				milViolGlThermal_TempBasedOnIndex0 = List_milViolGlThermal[2];
				milViolVideoU8_TempBasedOnIndex0 = List_milViolVideoU8[2];
				milViolGlVideo_TempBasedOnIndex0 = List_milViolGlVideo[2];

				//*************** Clear the values
				ClearViolSeq_Thermal(2);
				ClearViolGlSeq_Thermal(2);
				ClearViolSeq_Video(2);
				ClearViolGlSeq_Video(2);

				//******************************************
				// Shift the second last violation down to the third position
				//******************************************
				List_milViolThermalU16[2] = List_milViolThermalU16[1];
				List_milViolGlThermal[2] = List_milViolGlThermal[1];
				List_milViolVideoU8[2] = List_milViolVideoU8[1];
				List_milViolGlVideo[2] = List_milViolGlVideo[1];


				//******************************************
				// Shift the last violation down the the second position
				//******************************************
				List_milViolThermalU16[1] = List_milViolThermalU16[0];
				List_milViolGlThermal[1] = List_milViolGlThermal[0];
				List_milViolVideoU8[1] = List_milViolVideoU8[0];
				List_milViolGlVideo[1] = List_milViolGlVideo[0];

				//******************************************
				// Put the current values in
				//******************************************
				List_milViolThermalU16[0] = milViolThermalU16_TempBasedOnIndex0;
				List_milViolGlThermal[0] = milViolGlThermal_TempBasedOnIndex0;
				List_milViolVideoU8[0] = milViolVideoU8_TempBasedOnIndex0;
				List_milViolGlVideo[0] = milViolGlVideo_TempBasedOnIndex0;

				//******************************************
				// Update the violation flags
				//******************************************
				if (g_ViolSeqExists[1])
				{
					g_ViolSeqExists[2] = true;
				}
				else if (g_ViolSeqExists[0])
				{
					g_ViolSeqExists[1] = true;
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		private static void shiftViolSequences_copyLists()
		{
			try
			{
				//**********************************
				// Shift the 2nd last violation down 
				//********************************** 
				if (g_ViolSeqExists[1])
				{
					ClearViolSeq_Thermal(2);
					ClearViolGlSeq_Thermal(2);
					copyViolSeq_Thermal(1, 2);
				    copyViolGlSeq_Thermal(1, 2);

					ClearViolSeq_Video(2);
					ClearViolGlSeq_Video(2);
					copyViolSeq_Video(1, 2);
					copyViolGlSeq_Video(1, 2);

					g_ViolSeqExists[2] = true;
				}

				//**********************************
				// Shift the last violation down
				//**********************************
				if (g_ViolSeqExists[0])
				{
					ClearViolSeq_Thermal(1);
					ClearViolGlSeq_Thermal(1);
					copyViolSeq_Thermal(0, 1);
					copyViolGlSeq_Thermal(0, 1);

					ClearViolSeq_Video(1);
					ClearViolGlSeq_Video(1);
					copyViolSeq_Video(0, 1);
					copyViolGlSeq_Video(0, 1);

					g_ViolSeqExists[1] = true;

					//**********************************
					// Clear the current
					//**********************************
					ClearViolSeq_Thermal(0);
					ClearViolGlSeq_Thermal(0);

					ClearViolSeq_Video(0);
					ClearViolGlSeq_Video(0);
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		public static void ClearViolSeq_Thermal(int index_)
		{
			// For each non-null ID in the slot's thermal sequence, frees the buffer and sets its
			// entry to M_NULL, then empties the list. A null list is skipped. An index outside 0
			// to 2 throws, and the exception is passed to ProcessException.
			int c = 0;

			try
			{
				//******************************************************************
				// Clear the violation sequence
				//******************************************************************
				if ((List_milViolThermalU16[index_] != null))
				{
					for (c = 0; c < List_milViolThermalU16[index_].Count; c++)
					{
						if (List_milViolThermalU16[index_][c] != K.M_NULL)
						{
							MIL.MbufFree(List_milViolThermalU16[index_][c]);
							List_milViolThermalU16[index_][c] = K.M_NULL;
						}
					}
					List_milViolThermalU16[index_].Clear();
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		public static void ClearViolSeq_Video(int index_)
		{
			// Same pattern as ClearViolSeq_Thermal, applied to the slot's video buffers.
			int c = 0;

			try
			{
				//******************************************************************
				// Clear the violation sequence
				//******************************************************************

				if ((List_milViolVideoU8[index_] != null))
				{
					for (c = 0; c < List_milViolVideoU8[index_].Count; c++)
					{
						if (List_milViolVideoU8[index_][c] != K.M_NULL)
						{
							MIL.MbufFree(List_milViolVideoU8[index_][c]);
							List_milViolVideoU8[index_][c] = K.M_NULL;
						}
					}
					List_milViolVideoU8[index_].Clear();
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		public static void ClearViolGlSeq_Thermal(int index_)
		{
			// Same pattern applied to the slot's thermal graphics lists, which are released with
			// MgraFree rather than MbufFree.
			int c = 0;

			try
			{
				//******************************************************************
				// Clear the violation sequence
				//******************************************************************
				if ((List_milViolGlThermal[index_] != null))
				{
					for (c = 0; c < List_milViolGlThermal[index_].Count; c++)
					{
						if (List_milViolGlThermal[index_][c] != K.M_NULL)
						{
							MIL.MgraFree(List_milViolGlThermal[index_][c]);
							List_milViolGlThermal[index_][c] = K.M_NULL;
						}
					}
					List_milViolGlThermal[index_].Clear();
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		public static void ClearViolGlSeq_Video(int index_)
		{
			// Same pattern applied to the slot's video graphics lists, released with MgraFree.
			int c = 0;

			try
			{
				//******************************************************************
				// Clear the violation sequence
				//******************************************************************
				if ((List_milViolGlVideo[index_] != null))
				{
					for (c = 0; c < List_milViolGlVideo[index_].Count; c++)
					{
						if (List_milViolGlVideo[index_][c] != K.M_NULL)
						{
							MIL.MgraFree(List_milViolGlVideo[index_][c]);
							List_milViolGlVideo[index_][c] = K.M_NULL;
						}
					}
					List_milViolGlVideo[index_].Clear();
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		private static void copyViolSeq_Thermal(int fromIndex_, int toIndex_)
		{
			// Appends an independent clone of every thermal frame in the source slot to the
			// destination slot; the source list is left unchanged and still owns its own objects.
			int ind = 0;

			try
			{
				if (List_milViolThermalU16[fromIndex_].Count() > 0)
				{
					for (ind = 0; ind < List_milViolThermalU16[fromIndex_].Count(); ind++)
					{
						addToViolSeq_Thermal(List_milViolThermalU16[fromIndex_][ind], toIndex_);
					}
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		private static void addToViolSeq_Thermal(MIL_ID milImageU16_, int index_)
		{
			MIL_ID milRecord = K.M_NULL;

			try
			{
				// The clone is a separate MIL buffer, so the destination list owns it and must
				// free it through ClearViolSeq_Thermal.
				MIL.MbufClone(milImageU16_, K.M_DEFAULT, K.M_DEFAULT, K.M_DEFAULT, K.M_DEFAULT, K.M_DEFAULT, 1, ref milRecord);
				List_milViolThermalU16[index_].Add(milRecord);
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}


		//-----------------------------------------------------------------------------------------------------------------------------
		private static void copyViolSeq_Video(int fromIndex_, int toIndex_)
		{
			// Appends a clone of each video frame from the source slot to the destination slot,
			// leaving the source intact.
			int ind = 0;

			try
			{
				if (List_milViolVideoU8[fromIndex_].Count() > 0)
				{
					for (ind = 0; ind < List_milViolVideoU8[fromIndex_].Count(); ind++)
					{
						addToViolSeq_Video(List_milViolVideoU8[fromIndex_][ind], toIndex_);
					}
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		private static void addToViolSeq_Video(MIL_ID milVidU8_, int index_)
		{
			MIL_ID milRecord = K.M_NULL;

			try
			{
				// The cloned video buffer belongs to the destination list and is released by
				// ClearViolSeq_Video.
				MIL.MbufClone(milVidU8_, K.M_DEFAULT, K.M_DEFAULT, K.M_DEFAULT, K.M_DEFAULT, K.M_DEFAULT, 1, ref milRecord);
				List_milViolVideoU8[index_].Add(milRecord);
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		private static void copyViolGlSeq_Thermal(int fromIndex_, int toIndex_)
		{
			// Appends a copy of every thermal graphics list in the source slot to the destination
			// slot.
			int ind = 0;

			try
			{
				if (List_milViolGlThermal[fromIndex_].Count() > 0)
				{
					for (ind = 0; ind < List_milViolGlThermal[fromIndex_].Count(); ind++)
					{
						addToViolGlSeq_Thermal(List_milViolGlThermal[fromIndex_][ind], toIndex_);
					}
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		private static void addToViolGlSeq_Thermal(MIL_ID milGl_, int index_)
		{
			MIL_ID milRecord = K.M_NULL;

			try
			{
				// A new graphics list is allocated and the source graphics are copied into it, so
				// the two slots never share a list ID.
				MIL.MgraAllocList(uMil.g_milSystem, K.M_DEFAULT, ref milRecord);
				MIL.MgraCopy(milGl_, milRecord, 131072L, 67108864, K.M_ALL, (IntPtr)K.M_NULL, (IntPtr)K.M_NULL, K.M_DEFAULT);
				List_milViolGlThermal[index_].Add(milRecord);
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		private static void copyViolGlSeq_Video(int fromIndex_, int toIndex_)
		{
			// Appends a copy of every video graphics list in the source slot to the destination
			// slot.
			int ind = 0;

			try
			{
				if (List_milViolGlVideo[fromIndex_].Count() > 0)
				{
					for (ind = 0; ind < List_milViolGlVideo[fromIndex_].Count(); ind++)
					{
						addToViolGlSeq_Video(List_milViolGlVideo[fromIndex_][ind], toIndex_);
					}
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		private static void addToViolGlSeq_Video(MIL_ID milGl_, int index_)
		{
			MIL_ID milRecord = K.M_NULL;

			try
			{
				// As for thermal graphics, each copy is a newly allocated list owned by the
				// destination slot.
				MIL.MgraAllocList(uMil.g_milSystem, K.M_DEFAULT, ref milRecord);
				MIL.MgraCopy(milGl_, milRecord, 131072L, 67108864, K.M_ALL, (IntPtr)K.M_NULL, (IntPtr)K.M_NULL, K.M_DEFAULT);
				List_milViolGlVideo[index_].Add(milRecord);
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		public static void DisplayRecordingMessage(bool vis_)
		{
			// Shows or hides the recording notice; nothing happens when the form is not loaded.
			if (g_FLoaded)
			{
				g_Form.IlblRecordingMessage_Visible = vis_;
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		public static void SetRecordRate(pTsAdv.E_RecRateInd index_)
		{
			// Maps the selected recording-rate option to frames per second: 1, 10, 30 or 60. Any
			// other value leaves g_FailRecRate unchanged.
			switch (index_)
			{
				case pTsAdv.E_RecRateInd.fps1:
					g_FailRecRate = 1;
					break;
				case pTsAdv.E_RecRateInd.fps10:
					g_FailRecRate = 10;
					break;
				case pTsAdv.E_RecRateInd.fps30:
					g_FailRecRate = 30;
					break;
				case pTsAdv.E_RecRateInd.fps60:
					g_FailRecRate = 60;
					break;
				default:
					break;
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		public static void Set_FTsViol()
		{
			try
			{
				// Pushes the stored dates back into the three labels, for example after the form
				// has been loaded. Passing each slot its own date leaves the stored value the
				// same.
				Set_ViolDate(0, g_ViolDate[0]);
				Set_ViolDate(1, g_ViolDate[1]);
				Set_ViolDate(2, g_ViolDate[2]);
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		public static void Set_ViolDate(int index_, DateTime newDate_)
		{
			string DateString = "";

			try
			{
				// For a slot with no violation, the date is not stored and the label is blanked.
				if (!g_ViolExists[index_])
				{
					DateString = "";
				}
				else
				{
					g_ViolDate[index_] = newDate_;
					// Uses the long time pattern of the current culture, for example 14:03:27 or
					// 2:03:27 PM.
					DateString = string.Format("{0:T}", newDate_);
				}

				if (g_FLoaded)
				{
					// Indexes other than 0 to 2 update no label.
					switch (index_)
					{
						case 0:
							g_Form.IlblViolImageDate0_Text = DateString;
							break;
						case 1:
							g_Form.IlblViolImageDate1_Text = DateString;
							break;
						case 2:
							g_Form.IlblViolImageDate2_Text = DateString;
							break;
						default:
						break;
					}
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}			
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		public static void SetIni_vTsViol()
		{
			// Re-applies the current video setting, which brings the form's controls in line with
			// the stored value.
			SetIni_ShowVideo(g_ShowVideo);
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		public static void SetIni_ShowVideo(bool newShow_)
		{
			try
			{
				// The setting is stored even when the form is not loaded, so it takes effect on a
				// later call once the form exists.
				g_ShowVideo = newShow_;

				if (g_FLoaded)
				{
					g_Form.IbtnShowVideo_Checked= g_ShowVideo;

					// Thermal and video panels are shown one set at a time: turning video on hides
					// all three thermal panels and shows all three video panels.
					g_Form.IpanViolThermal0_Visible = !g_ShowVideo;
					g_Form.IpanViolThermal1_Visible = !g_ShowVideo;
					g_Form.IpanViolThermal2_Visible = !g_ShowVideo;

					g_Form.IpanViolVideo0_Visible = g_ShowVideo;
					g_Form.IpanViolVideo1_Visible = g_ShowVideo;
					g_Form.IpanViolVideo2_Visible = g_ShowVideo;
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		public static void SaveINI(string filename_)
		{
			try
			{
				// Stores the window position as text under the "TsViol" section of the given INI
				// file.
				WritePrivateProfileString("TsViol", "WindowTop", g_WindowTop.ToString(), filename_);
				WritePrivateProfileString("TsViol", "WindowLeft", g_WindowLeft.ToString(), filename_);
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		public static void LoadINI(string filename_)
		{
			StringBuilder RetVal = null;
			int StringLength = 0;

			try
			{
				// One 50-character buffer is reused for both reads. GetPrivateProfileString
				// returns the number of characters copied, which is passed on so the returned text
				// can be cut to that length.
				RetVal = new StringBuilder(50);
				// The empty default means a missing key gives a length of 0.
				StringLength = Convert.ToInt32(GetPrivateProfileString("TsViol", "WindowTop", "", RetVal, 50, filename_));
				// The value is range-checked from 0 to the primary screen height minus 100, for
				// example 980 on a 1080-pixel screen, with 0 passed as the fallback.
				g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, StringLength), "Thermoscreen Violation Images: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0);
				StringLength = Convert.ToInt32(GetPrivateProfileString("TsViol", "WindowLeft", "", RetVal, 50, filename_));
				// The same check applies to the left edge, bounded by the primary screen width
				// minus 100, for example 1820 on a 1920-pixel screen.
				g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, StringLength), "Thermoscreen Violation Images: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0);
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		//-----------------------------------------------------------------------------------------------------------------------------
		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);

		/// <summary>
		/// Win32 INI write used by SaveINI; it writes the key under the given section, creating the
		/// file or section if needed.
		/// </summary>
		[DllImport("kernel32")]
		private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

		/// <summary>
		/// High-resolution tick counter used with QueryPerformanceFrequency to time the interval
		/// between accepted violations.
		/// </summary>
		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

		/// <summary>
		/// Ticks per second of the performance counter, needed to convert tick differences into
		/// milliseconds.
		/// </summary>
		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceFrequency(out long lpFrequency);
	}
}
