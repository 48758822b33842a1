/*
 * Drives a MIL display that shows a 16-bit image buffer in a window, and adds zoom, pan, a colour
 * overlay and tool selection on top of it. AllocateMilBuffers must run first, because every other
 * method works on the static MIL handles it fills. Zoom and pan methods read the current zoom and
 * offsets back from the display, change them, and end by calling EnableImageUpdates, which may run
 * on a background task under a lock. The overlay is rebuilt by thresholding the final image
 * between two percentage limits. Those limits are loaded from and saved to an INI file, and
 * setters keep the maximum above the minimum.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using FTD3XX_NET;
using Matrox.MatroxImagingLibrary;
using Ixromex.nuCal;
using Ixromex.nuGraphics;
using Ixromex.nuImage;
using Ixromex.nuINI;
using Ixromex.nuMil;
using Ixromex.nuSeq;
using Ixromex.nuUtility;
using Ixromex.npBpr;
using Ixromex.npCalibration;
using Ixromex.npException;
using Ixromex.npMeasure;
using Ixromex.npMessages;
using Ixromex.npOverUi;
using Ixromex.npPerformance;
using Ixromex.npUserPref;
using static Ixromex.uMain;
namespace Ixromex.nuDisplay
{
    static class uDisplay //Display routines.
    {
        /// <summary>
        /// Percentage bounds for the overlay limits. SetIni_OverlayMax and SetIni_OverlayMin use
        /// them to keep max above min. LoadINI passes them, with the two defaults, to the range
        /// check on values read from the INI file.
        /// </summary>
        private const int OVERLAY_LEVEL_MAX = 100;
        private const int OVERLAY_LEVEL_MIN = 0;
        private const int OVERLAY_MAX_DEFAULT = 80;
        private const int OVERLAY_MIN_DEFAULT = 20;

        /// <summary>
        /// Win32 INI-file functions, used only by LoadINI and SaveINI under the "Display" section.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);
        /// <summary>
        /// High-resolution counter and frequency, used only to time the display update in
        /// enableImageUpdates_NoTask when the performance options are on.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "QueryPerformanceCounter")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);
        [DllImport("Kernel32.dll", EntryPoint = "QueryPerformanceFrequency")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);

        /// <summary>
        /// Tool chosen by the user. Set_DisplayTool switches on it to set buttons and cursors,
        /// DisplayClicked acts only for pointer and zoomIn, and PanMouseDown edits bad pixels only
        /// while pointer is selected.
        /// </summary>
        public enum E_SelectedTool : int
        {
            pointer = 0,
            cursorTemp = 1,
            rectFullScreen = 2,
            point = 3,
            line = 4,
            rectangle = 5,
            ellipse = 6,
            polyline = 7,
            polygon = 8,
            zoomIn = 9,
            zoomOut = 10,
            zoomOutFull = 11,
            pan = 12,
        }

        /// <summary>
        /// Overlay limits as percentages of the final image's min-to-max range. CreateMergedOverlay
        /// divides them by 100, so 20 means 20% of the way from min to max.
        /// </summary>
        public static int g_OverlayMax = 0;
        public static int g_OverlayMin = 0;
        /// <summary>
        /// MIL handles shared by every method here. They start as M_NULL so FreeMilBuffers can skip
        /// any that were never allocated.
        /// </summary>
        public static MIL_ID g_milDisplay = MIL.M_NULL;
        public static MIL_ID g_milDispImageU16 = MIL.M_NULL;
        public static MIL_ID g_milOverlayScaledU8 = MIL.M_NULL;
        public static MIL_ID g_milOverlayMergedU8 = MIL.M_NULL;
        public static MIL_ID g_milOverlayU8 = MIL.M_NULL;
        public static bool g_ShowOverlay = false;
        /// <summary>
        /// Size of the window area in display pixels. The full-fit zoom is width divided by image
        /// width, and the pan limits use both values.
        /// </summary>
        public static int g_DisplayWidth = 0;
        public static int g_DisplayHeight = 0;
        public static E_SelectedTool g_SelectedTool = E_SelectedTool.pointer;
        /// <summary>
        /// Last mouse position in display pixels. PanMouseDown sets it and each PanMouseMove
        /// replaces it, so every move pans by the distance since the previous event.
        /// </summary>
        private static Point p_PanPrevious = default(Point);
        private static bool p_UpdatingDisplay = false;
        /// <summary>
        /// Shared by foreground and background update calls, so only one display update runs at a
        /// time.
        /// </summary>
        private static readonly object p_UpdateDisplay_ThreadLock = new object();

        /// <summary>
        /// Allocates the display and its buffers once. The display image matches the calibrated
        /// image size at 16 bits and is cleared to zero. Exceptions are passed to
        /// pException.ProcessException instead of being thrown, so a failed allocation leaves the
        /// handle at M_NULL.
        /// </summary>
        public static void AllocateMilBuffers()
        {
            try
            {
                MIL.MdispAlloc(uMil.g_milSystem, (MIL_INT)268435456, "M_DEFAULT", 16777216L, ref g_milDisplay);
                MIL.MbufAlloc2d(uMil.g_milSystem, (MIL_INT)uCal.g_ImageSizeX, (MIL_INT)uCal.g_ImageSizeY, (MIL_INT)16, 52L, ref g_milDispImageU16);
                MIL.MbufClear(g_milDispImageU16, 0.0);
                // Both overlay work buffers have a fixed size of 3 bands, 640 by 480, 8 bits,
                // whatever size the image has.
                MIL.MbufAllocColor(uMil.g_milSystem, (MIL_INT)3, (MIL_INT)640, (MIL_INT)480, (MIL_INT)8, 52L, ref g_milOverlayScaledU8);
                MIL.MbufClear(g_milOverlayScaledU8, 0.0);
                MIL.MbufAllocColor(uMil.g_milSystem, (MIL_INT)3, (MIL_INT)640, (MIL_INT)480, (MIL_INT)8, 52L, ref g_milOverlayMergedU8);
                MIL.MbufClear(g_milOverlayMergedU8, 0.0);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Frees the buffers before the display itself, and frees each handle only if it is not
        /// M_NULL. The handles are not set back to M_NULL afterwards.
        /// </summary>
        public static void FreeMilBuffers()
        {
            try
            {
                if (g_milOverlayScaledU8 != MIL.M_NULL)
                {
                    MIL.MbufFree(g_milOverlayScaledU8);
                }
                if (g_milOverlayMergedU8 != MIL.M_NULL)
                {
                    MIL.MbufFree(g_milOverlayMergedU8);
                }
                if (g_milDispImageU16 != MIL.M_NULL)
                {
                    MIL.MbufFree(g_milDispImageU16);
                }
                if (g_milDisplay != MIL.M_NULL)
                {
                    MIL.MdispFree(g_milDisplay);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// A user preference chooses the path. With background updates on, the call starts a task
        /// and returns at once, and nothing here waits for it. Otherwise the update runs on the
        /// calling thread before returning.
        /// </summary>
        public static void EnableImageUpdates()
        {
            try
            {
                if (pUserPref.g_UpdateImageInBackground)
                {
                    enableImageUpdates_Task();
                }
                else
                {
                    enableImageUpdates_NoTask();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// The returned task is not awaited by EnableImageUpdates. Any exception inside it is
        /// handled by the catch in enableImageUpdates_NoTask.
        /// </summary>
        private static Task enableImageUpdates_Task()
        {
            return Task.Run(() => enableImageUpdates_NoTask());
        }

        private static void enableImageUpdates_NoTask()
        {
            try
            {
                long frequency = 0;
                long startCount = 0;
                long endCount = 0;

                // The frequency is read only when the performance window is loaded. The
                // elapsed-time formula below divides by it.
                if (pPerformance.g_FLoaded)
                {
                    QueryPerformanceFrequency(out frequency);
                }
                if (pPerformance.g_DisplayImageUpdateEnable)
                {
                    QueryPerformanceCounter(out startCount);
                }

                // A call that arrives while another update is in progress waits for it. The lock
                // serialises the calls and guards the flag.
                lock (p_UpdateDisplay_ThreadLock)
                {
                    p_UpdatingDisplay = true;
                    {
                        if (pPerformance.g_UpdateDisplayImageLockEnable)
                        {
                            pPerformance.g_UpdateDisplayImageLock++;
                        }
                        MIL.MdispControl(g_milDisplay, 3199L, (MIL_INT)(-9997));
                    }
                    p_UpdatingDisplay = false;
                }

                if (pPerformance.g_DisplayImageUpdateEnable)
                {
                    QueryPerformanceCounter(out endCount);
                    // Converts counter ticks to milliseconds. For example, 30,000 ticks at a
                    // frequency of 10,000,000 gives 3.0 ms.
                    pPerformance.g_DisplayImageUpdate = 1000.0 * (endCount - startCount) / frequency;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
                // An exception inside the lock skips the normal reset, so the flag is cleared
                // here.
                p_UpdatingDisplay = false;
            }
        }

        /// <summary>
        /// Binds the display image buffer to the caller's window handle. It needs g_milDisplay and
        /// g_milDispImageU16 from AllocateMilBuffers.
        /// </summary>
        public static void SelectDisplayImage(IntPtr userWindowHandle_)
        {
            try
            {
                MIL.MdispSelectWindow(g_milDisplay, g_milDispImageU16, (MIL_WINDOW_HANDLE)userWindowHandle_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Detaches the display from its window, but only when the display exists and currently has
        /// an image selected. Calling it twice, or before allocation, does nothing.
        /// </summary>
        public static void DisassociateDisplayImage()
        {
            MIL_ID selectedImage = MIL.M_NULL;
            try
            {
                if (g_milDisplay != MIL.M_NULL)
                {
                    MIL.MdispInquire(g_milDisplay, 1103L, ref selectedImage);
                    if (selectedImage != MIL.M_NULL)
                    {
                        MIL.MdispSelectWindow(g_milDisplay, MIL.M_NULL, MIL_WINDOW_HANDLE.Zero);
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Applies a fixed sequence of display controls to g_milDisplay, so it must run after
        /// AllocateMilBuffers. One control code here is the same one Set_Overlay sends with another
        /// value when the overlay is turned off.
        /// </summary>
        public static void SetupDisplay()
        {
            try
            {
                MIL.MdispControl(g_milDisplay, 10066L, (MIL_INT)1073741824);
                MIL.MdispControl(g_milDisplay, 128L, (MIL_INT)(-9997));
                MIL.MdispControl(g_milDisplay, 16777312L, (MIL_INT)1073741824);
                MIL.MdispControl(g_milDisplay, 10006L, (MIL_INT)16777312);
                MIL.MdispControl(g_milDisplay, 3023L, (MIL_INT)(-9997));
                MIL.MdispControl(g_milDisplay, 3199L, (MIL_INT)(-9997));
                // Passes uGraphics.g_glGraphics as a control value, so that handle must exist
                // before this call.
                MIL.MdispControl(g_milDisplay, 10562L, (MIL_INT)uGraphics.g_glGraphics);
                MIL.MdispControl(g_milDisplay, 10564L, (MIL_INT)(-9997));
                MIL.MdispControl(g_milDisplay, 10567L, (MIL_INT)(-9997));
                MIL.MdispControl(g_milDisplay, 3155L, (MIL_INT)(-9999));
                MIL.MdispControl(g_milDisplay, 3229L, (MIL_INT)(-9997));
                MIL.MdispControl(g_milDisplay, 3219L, (MIL_INT)(-9999));
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Stores the display's own overlay buffer in g_milOverlayU8. Set_Overlay copies the merged
        /// overlay into it, so this must run before the overlay is turned on.
        /// </summary>
        public static void GetOverlayBuffer()
        {
            try
            {
                MIL.MdispInquire(g_milDisplay, 1106L, ref g_milOverlayU8);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Makes one MdispLut call on the display with a fixed constant. Nothing else in this class
        /// touches the LUT.
        /// </summary>
        public static void DisassociatePaletteLUT()
        {
            try
            {
                MIL.MdispLut(g_milDisplay, (MIL_ID)268435456);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Resizes the overlay from pOverUi, a separate field from this class's g_milOverlayU8,
        /// into the 640 by 480 scaled buffer. The scale is image size divided by overlay size on
        /// each axis.
        /// </summary>
        public static void CreateScaledOverlay()
        {
            MIL_INT overlaySizeX = (MIL_INT)0;
            MIL_INT overlaySizeY = (MIL_INT)0;
            double scaleX = 0;
            double scaleY = 0;
            try
            {
                MIL.MbufInquire(pOverUi.g_milOverlayU8, 1536L, ref overlaySizeX);
                MIL.MbufInquire(pOverUi.g_milOverlayU8, 1537L, ref overlaySizeY);
                // For example, a 1280-wide image and a 640-wide overlay give scaleX 2.0. An
                // overlay of size 0 would divide by zero here.
                scaleX = uCal.g_ImageSizeX / (double)overlaySizeX;
                scaleY = uCal.g_ImageSizeY / (double)overlaySizeY;
                MIL.MimResize(pOverUi.g_milOverlayU8, g_milOverlayScaledU8, scaleX, scaleY, 64L);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Builds the overlay shown on screen from the scaled overlay and a mask of final-image
        /// pixels that fall between the two percentage limits. The mask and colour buffers are
        /// sized to the image and exist only for this call. The result ends up in
        /// g_milOverlayMergedU8.
        /// </summary>
        public static void CreateMergedOverlay()
        {
            MIL_ID maskImage = MIL.M_NULL;
            MIL_ID colorImage = MIL.M_NULL;
            MIL_ID statContext = MIL.M_NULL;
            MIL_ID statResult = MIL.M_NULL;
            double minValue = 0;
            double maxValue = 0;
            double range = 0;
            double lowThreshold = 0;
            double highThreshold = 0;
            try
            {
                MIL.MbufAlloc2d(uMil.g_milSystem, (MIL_INT)uCal.g_ImageSizeX, (MIL_INT)uCal.g_ImageSizeY, (MIL_INT)1, 20L, ref maskImage);
                MIL.MbufAllocColor(uMil.g_milSystem, (MIL_INT)3, (MIL_INT)uCal.g_ImageSizeX, (MIL_INT)uCal.g_ImageSizeY, (MIL_INT)8, 20L, ref colorImage);

                MIL.MimAlloc(uMil.g_milSystem, 16L, 268435456L, ref statContext);
                MIL.MimControl(statContext, 2503L, (MIL_INT)(-9997));
                MIL.MimControl(statContext, 2502L, (MIL_INT)(-9997));
                MIL.MimAllocResult(uMil.g_milSystem, (MIL_INT)268435456, 281474976710656L, ref statResult);
                // The minimum and maximum of uImage.g_milFinalU16 are measured on every call, so
                // the thresholds follow the current image, not fixed counts.
                MIL.MimStatCalculate(statContext, uImage.g_milFinalU16, statResult, 268435456L);
                MIL.MimGetResult(statResult, 343597386182L, ref minValue);
                MIL.MimGetResult(statResult, 343597386183L, ref maxValue);

                // For example, min 1000 and max 5000 give range 4000. With limits 20 and 80, that
                // gives a low threshold of 1800 and a high threshold of 4200. A flat image gives
                // range 0, so both thresholds equal the minimum.
                range = maxValue - minValue;
                lowThreshold = minValue + range * (g_OverlayMin / 100.0);
                highThreshold = minValue + range * (g_OverlayMax / 100.0);

                // The mask comes from the final image, not the display image, so its size must
                // match the image-sized mask buffer.
                MIL.MimBinarize(uImage.g_milFinalU16, maskImage, 81L, lowThreshold, highThreshold);
                MIL.MbufCopy(g_milOverlayScaledU8, colorImage);
                // The clear sits between attaching the mask as the colour buffer's region and
                // resetting the region with M_NULL, so it runs while the mask region is set. The
                // copy into the merged buffer happens only after the region is reset.
                MIL.MbufSetRegion(colorImage, maskImage, 268435456L, 1415L, 268435456.0);
                MIL.MbufClear(colorImage, 1073741824.0);
                MIL.MbufSetRegion(colorImage, MIL.M_NULL, 268435456L, 3L, 268435456.0);
                MIL.MbufCopy(colorImage, g_milOverlayMergedU8);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                // Each temporary is freed only if its allocation set a handle, so a failure
                // partway through frees just the ones that exist.
                if (maskImage != MIL.M_NULL)
                {
                    MIL.MbufFree(maskImage);
                }
                if (colorImage != MIL.M_NULL)
                {
                    MIL.MbufFree(colorImage);
                }
                if (statResult != MIL.M_NULL)
                {
                    MIL.MimFree(statResult);
                }
                if (statContext != MIL.M_NULL)
                {
                    MIL.MimFree(statContext);
                }
            }
        }

        /// <summary>
        /// Only two tools react to a click. The pointer refreshes the measurement form's click
        /// fields, and only when that form is loaded and at least one region exists. Zoom-in
        /// doubles the zoom at the clicked point. Every other tool ignores clicks here.
        /// </summary>
        public static void DisplayClicked(E_SelectedTool tool_, double displayX_, double displayY_)
        {
            try
            {
                if (tool_ == E_SelectedTool.pointer)
                {
                    if (pMeasure.g_FLoaded && uGraphics.g_NumRegions > 0)
                    {
                        pMeasure.g_Form.SetClickFields();
                    }
                }
                else if (tool_ == E_SelectedTool.zoomIn)
                {
                    ClickToZoomIn(displayX_, displayY_);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Doubles the zoom while keeping the image point under the click at the same place on
        /// screen. It finds that image point with the old zoom and offset, then solves for the
        /// offset that puts it back under the click at the new zoom.
        /// </summary>
        public static void ClickToZoomIn(double displayClickX_, double displayClickY_)
        {
            double currentZoom = 0;
            double newZoom = 0;
            double offsetX = 0;
            double offsetY = 0;
            try
            {
                // The click position is shifted by these fixed amounts before any of the math
                // below uses it.
                displayClickX_ += 13;
                displayClickY_ += 15;

                MIL.MdispInquire(g_milDisplay, 6605L, ref currentZoom);
                newZoom = 2 * currentZoom;
                MIL.MdispInquire(g_milDisplay, 6603L, ref offsetX);
                MIL.MdispInquire(g_milDisplay, 6604L, ref offsetY);

                // For example, zoom 1, offset 0 and a shifted click x of 113 give image x 113. At
                // zoom 2 the new offset is 113 - 113/2 = 56.5, and PanDisplay then clamps it.
                double imageX = displayClickX_ / currentZoom + offsetX;
                double imageY = displayClickY_ / currentZoom + offsetY;
                double newOffsetX = imageX - displayClickX_ / newZoom;
                double newOffsetY = imageY - displayClickY_ / newZoom;

                // Sends the same control code EnableImageUpdates sends, with a different value.
                // The finally block always calls EnableImageUpdates afterwards, even if a step in
                // between fails.
                MIL.MdispControl(g_milDisplay, 3199L, (MIL_INT)(-9999));
                // The zoom must be set before PanDisplay, because PanDisplay reads the zoom back
                // from the display to work out its pan limits.
                ZoomDisplay(newZoom);
                PanDisplay(newOffsetX, newOffsetY);
                uGraphics.CreateAllGraphicsUI(uGraphics.E_FailSites.viewAll);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                EnableImageUpdates();
            }
        }

        /// <summary>
        /// Halves the zoom and keeps the image point at the window centre in place. It uses the
        /// same old-zoom-to-new-zoom offset solve as ClickToZoomIn, with the centre taking the
        /// place of the click.
        /// </summary>
        public static void ClickToZoomOut()
        {
            double currentZoom = 0;
            double newZoom = 0;
            double offsetX = 0;
            double offsetY = 0;
            try
            {
                MIL.MdispInquire(g_milDisplay, 6605L, ref currentZoom);
                newZoom = currentZoom / 2;
                MIL.MdispInquire(g_milDisplay, 6603L, ref offsetX);
                MIL.MdispInquire(g_milDisplay, 6604L, ref offsetY);

                // g_DisplayWidth / 2 is integer division, so a width of 641 gives 320. For
                // example, width 640, zoom 2 and offset 100 give centre 260. At zoom 1 the new
                // offset is -60, which PanDisplay raises to 0.
                double centerX = g_DisplayWidth / 2 / currentZoom + offsetX;
                double centerY = g_DisplayHeight / 2 / currentZoom + offsetY;
                double newOffsetX = centerX - g_DisplayWidth / 2 / newZoom;
                double newOffsetY = centerY - g_DisplayHeight / 2 / newZoom;

                MIL.MdispControl(g_milDisplay, 3199L, (MIL_INT)(-9999));
                ZoomDisplay(newZoom);
                PanDisplay(newOffsetX, newOffsetY);
                uGraphics.CreateAllGraphicsUI(uGraphics.E_FailSites.viewAll);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                EnableImageUpdates();
            }
        }

        /// <summary>
        /// Fits the image width to the window and pans to the top-left corner. A false argument
        /// skips rebuilding the region graphics. The image-update call in finally still runs either
        /// way.
        /// </summary>
        public static void ZoomPanOutFull(bool createGraphics_)
        {
            try
            {
                // For example, a 640-pixel display and a 1280-pixel image give zoom 0.5. Height is
                // not used, so a tall image may not fit vertically.
                double fullZoom = (double)g_DisplayWidth / (double)uCal.g_ImageSizeX;
                MIL.MdispControl(g_milDisplay, 3199L, (MIL_INT)(-9999));
                ZoomDisplay(fullZoom);
                PanDisplay(0, 0);
                if (createGraphics_)
                {
                    uGraphics.CreateAllGraphicsUI(uGraphics.E_FailSites.viewAll);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                EnableImageUpdates();
            }
        }

        /// <summary>
        /// Sets the same zoom factor on both axes and updates the zoom label. The label keeps its
        /// normal colour only at the exact full-fit zoom and is highlighted at any other zoom.
        /// </summary>
        public static void ZoomDisplay(double zoomLevel_)
        {
            double fullZoom = 0;
            try
            {
                fullZoom = (double)g_DisplayWidth / (double)uCal.g_ImageSizeX;
                MIL.MdispZoom(g_milDisplay, zoomLevel_, zoomLevel_);

                // This is an exact floating-point comparison. Doubling and halving are exact in
                // binary floating point, so zooming in and then out returns to a ratio of exactly
                // 1.
                if (zoomLevel_ / fullZoom == 1)
                {
                    VUi.IlblZoomLevel_ForeColor = SystemColors.ControlText;
                }
                else
                {
                    VUi.IlblZoomLevel_ForeColor = SystemColors.MenuHighlight;
                }
                // Shows at most three decimals, so 0.5 becomes "0.5x" and 0.33333 becomes
                // "0.333x".
                VUi.IlblZoomLevel_Text = string.Format("{0:0.###}", zoomLevel_) + "x";
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Clamps the requested offset so the view stays within the image, then pans. The limits
        /// come from the display image size and the zoom read back from the display, so the caller
        /// must set the zoom first.
        /// </summary>
        public static void PanDisplay(double newOffsetX_, double newOffsetY_)
        {
            MIL_INT imageSizeX = (MIL_INT)0;
            MIL_INT imageSizeY = (MIL_INT)0;
            double maxOffsetX = 0;
            double maxOffsetY = 0;
            double zoom = 0;
            try
            {
                if (newOffsetX_ < 0)
                {
                    newOffsetX_ = 0;
                }
                if (newOffsetY_ < 0)
                {
                    newOffsetY_ = 0;
                }

                MIL.MbufInquire(g_milDispImageU16, 1536L, ref imageSizeX);
                MIL.MbufInquire(g_milDispImageU16, 1537L, ref imageSizeY);
                MIL.MdispInquire(g_milDisplay, 6605L, ref zoom);

                // For example, a 1280-pixel image, a 640-pixel display and zoom 1 give a maximum
                // offset of 640. When the image at this zoom is narrower than the display, the
                // maximum is negative, and because the upper clamp runs after the lower one, the
                // negative value is the one used.
                maxOffsetX = (double)imageSizeX - g_DisplayWidth / zoom;
                maxOffsetY = (double)imageSizeY - g_DisplayHeight / zoom;

                if (newOffsetX_ > maxOffsetX)
                {
                    newOffsetX_ = maxOffsetX;
                }
                if (newOffsetY_ > maxOffsetY)
                {
                    newOffsetY_ = maxOffsetY;
                }

                MIL.MdispPan(g_milDisplay, newOffsetX_, newOffsetY_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Converts the mouse-down point to an image pixel and records it as the start of a pan.
        /// When a bad-pixel edit mode is active and the pointer tool is selected, it also adds or
        /// removes that pixel. p_PanPrevious is updated for every tool.
        /// </summary>
        public static void PanMouseDown(Point displayPt_)
        {
            int displayX = displayPt_.X;
            int displayY = displayPt_.Y;
            double zoom = 0;
            double offsetX = 0;
            double offsetY = 0;
            int imageX = 0;
            int imageY = 0;
            try
            {
                MIL.MdispInquire(g_milDisplay, 6605L, ref zoom);
                MIL.MdispInquire(g_milDisplay, 6603L, ref offsetX);
                MIL.MdispInquire(g_milDisplay, 6604L, ref offsetY);

                // Rounding down picks the pixel whose area holds the click: zoom 4, offset 0,
                // display x 10 gives 2.5, so pixel 2.
                imageX = (int)Math.Floor(displayX / zoom + offsetX);
                imageY = (int)Math.Floor(displayY / zoom + offsetY);

                // With raw data display off, the pixel is mirrored to match the flipped view. For
                // example, a width of 640 and imageX 10 give 629.
                if (!uCal.g_RawDataDisplayOn)
                {
                    if (pUserPref.g_FlipImage_Horiz)
                    {
                        imageX = uCal.g_ImageSizeX - 1 - imageX;
                    }
                    if (pUserPref.g_FlipImage_Vert)
                    {
                        imageY = uCal.g_ImageSizeY - 1 - imageY;
                    }
                }

                // No bad-pixel edits happen while capturing or while a sequence plays. The user
                // map takes priority: the factory map is checked only when the user map is not
                // shown.
                if (!uImage.g_Capturing && !uSeq.g_IsPlaying)
                {
                    if (pBpr.g_ShowUserBpr)
                    {
                        // User-map edits change one pixel per click, because the mode is reset to
                        // noChange right after the edit.
                        if (pBpr.g_UserBprAddRemove == pCalibration.E_BprAddRemove.add)
                        {
                            if (g_SelectedTool == E_SelectedTool.pointer)
                            {
                                // The mask functions take the row first and the column second, so
                                // Y is passed before X.
                                pBpr.AddBadPixelToUserBprMask(imageY, imageX);
                                pBpr.Set_UserBprAddRemove(pCalibration.E_BprAddRemove.noChange);
                            }
                            else
                            {
                                uUtility.ShowInfoMessage("The pointer must be selected in order to add a bad pixel.", "Add Bad Pixel");
                            }
                        }
                        else if (pBpr.g_UserBprAddRemove == pCalibration.E_BprAddRemove.remove)
                        {
                            if (g_SelectedTool == E_SelectedTool.pointer)
                            {
                                pBpr.RemoveBadPixelFromUserBprMask(imageY, imageX);
                                pBpr.Set_UserBprAddRemove(pCalibration.E_BprAddRemove.noChange);
                            }
                            else
                            {
                                uUtility.ShowInfoMessage("The pointer must be selected in order to remove a bad pixel.", "Remove Bad Pixel");
                            }
                        }
                    }
                    else if (pCalibration.g_ShowBpr)
                    {
                        // Unlike the user map, factory edits keep the add or remove mode after
                        // each click and show no message when another tool is selected.
                        if (pCalibration.g_BprAddRemove == pCalibration.E_BprAddRemove.add)
                        {
                            if (g_SelectedTool == E_SelectedTool.pointer)
                            {
                                pCalibration.AddBadPixelToFactoryBprMask(imageY, imageX);
                            }
                        }
                        else if (pCalibration.g_BprAddRemove == pCalibration.E_BprAddRemove.remove && g_SelectedTool == E_SelectedTool.pointer)
                        {
                            pCalibration.RemoveBadPixelFromFactoryBprMask(imageY, imageX);
                        }
                    }
                }

                // Stored last, after any edit, so the next PanMouseMove measures its move from
                // this point.
                p_PanPrevious = displayPt_;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Drags the view with the mouse. The move in display pixels is divided by the zoom to get
        /// image pixels, and that amount is subtracted from the offset so the image follows the
        /// cursor.
        /// </summary>
        public static void PanMouseMove(Point displayPt_)
        {
            double zoom = 0;
            double offsetX = 0;
            double offsetY = 0;
            try
            {
                MIL.MdispInquire(g_milDisplay, 6605L, ref zoom);
                MIL.MdispInquire(g_milDisplay, 6603L, ref offsetX);
                MIL.MdispInquire(g_milDisplay, 6604L, ref offsetY);

                double deltaX = displayPt_.X - p_PanPrevious.X;
                double deltaY = displayPt_.Y - p_PanPrevious.Y;
                // For example, at zoom 2 a 20-pixel drag to the right moves the offset 10 image
                // pixels to the left.
                double imageDeltaX = deltaX / zoom;
                double imageDeltaY = deltaY / zoom;

                PanDisplay(offsetX - imageDeltaX, offsetY - imageDeltaY);
                // Updated after each pan, so deltas are step by step and do not build up from the
                // mouse-down point.
                p_PanPrevious = displayPt_;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Switches the active tool. Each case clears every tool button, cancels any graphic
        /// interaction in progress, then checks one button, sets the cursor and sets region
        /// interaction. Zoom-out, full zoom-out and full-screen rectangle act at once and return to
        /// the pointer.
        /// </summary>
        public static void Set_DisplayTool(E_SelectedTool newTool_)
        {
            try
            {
                switch (newTool_)
                {
                    case E_SelectedTool.pointer:
                        UncheckAllCheckableButtons();
                        uGraphics.CancelNonIdleInteraction();
                        g_SelectedTool = E_SelectedTool.pointer;
                        VUi.IbtnPointer_Checked = true;
                        VUi.IpanDisplay_Cursor = Cursors.Default;
                        uGraphics.EnableRegInteraction((MIL_INT)(-9997), uGraphics.g_NumRegions);
                        break;

                    case E_SelectedTool.cursorTemp:
                        UncheckAllCheckableButtons();
                        uGraphics.CancelNonIdleInteraction();
                        g_SelectedTool = E_SelectedTool.cursorTemp;
                        VUi.IbtnCursorTemp_Checked = true;
                        VUi.IlblSpotMeasurement_Visible = true;
                        VUi.IpanDisplay_Cursor = Cursors.Default;
                        uGraphics.EnableRegInteraction((MIL_INT)(-9997), uGraphics.g_NumRegions);
                        break;

                    case E_SelectedTool.rectFullScreen:
                        // The drawing tools do nothing when CheckForMaxRegions returns true, so
                        // the previous tool, buttons and cursor all stay as they were.
                        if (!uGraphics.CheckForMaxRegions())
                        {
                            UncheckAllCheckableButtons();
                            uGraphics.CancelNonIdleInteraction();
                            uGraphics.CreateFullRect();
                            g_SelectedTool = E_SelectedTool.pointer;
                            VUi.IbtnPointer_Checked = true;
                            VUi.IpanDisplay_Cursor = Cursors.Default;
                            uGraphics.EnableRegInteraction((MIL_INT)(-9997), uGraphics.g_NumRegions);
                        }
                        break;

                    case E_SelectedTool.point:
                        if (!uGraphics.CheckForMaxRegions())
                        {
                            UncheckAllCheckableButtons();
                            uGraphics.CancelNonIdleInteraction();
                            uGraphics.InteractivePointCreation();
                            g_SelectedTool = E_SelectedTool.point;
                            VUi.IbtnPoint_Checked = true;
                            VUi.IpanDisplay_Cursor = Cursors.Default;
                            uGraphics.EnableRegInteraction((MIL_INT)(-9997), uGraphics.g_NumRegions);
                        }
                        break;

                    case E_SelectedTool.line:
                        if (!uGraphics.CheckForMaxRegions())
                        {
                            UncheckAllCheckableButtons();
                            uGraphics.CancelNonIdleInteraction();
                            uGraphics.InteractiveLineCreation();
                            g_SelectedTool = E_SelectedTool.line;
                            VUi.IbtnLine_Checked = true;
                            VUi.IpanDisplay_Cursor = Cursors.Default;
                            uGraphics.EnableRegInteraction((MIL_INT)(-9997), uGraphics.g_NumRegions);
                        }
                        break;

                    case E_SelectedTool.rectangle:
                        if (!uGraphics.CheckForMaxRegions())
                        {
                            UncheckAllCheckableButtons();
                            uGraphics.CancelNonIdleInteraction();
                            uGraphics.InteractiveRectangleCreation();
                            g_SelectedTool = E_SelectedTool.rectangle;
                            VUi.IbtnRectangle_Checked = true;
                            VUi.IpanDisplay_Cursor = Cursors.Default;
                            uGraphics.EnableRegInteraction((MIL_INT)(-9997), uGraphics.g_NumRegions);
                        }
                        break;

                    case E_SelectedTool.ellipse:
                        if (!uGraphics.CheckForMaxRegions())
                        {
                            UncheckAllCheckableButtons();
                            uGraphics.CancelNonIdleInteraction();
                            uGraphics.InteractiveEllipseCreation();
                            g_SelectedTool = E_SelectedTool.ellipse;
                            VUi.IbtnEllipse_Checked = true;
                            VUi.IpanDisplay_Cursor = Cursors.Default;
                            uGraphics.EnableRegInteraction((MIL_INT)(-9997), uGraphics.g_NumRegions);
                        }
                        break;

                    case E_SelectedTool.polyline:
                        if (!uGraphics.CheckForMaxRegions())
                        {
                            UncheckAllCheckableButtons();
                            uGraphics.CancelNonIdleInteraction();
                            uGraphics.InteractivePolylineCreation();
                            g_SelectedTool = E_SelectedTool.polyline;
                            VUi.IbtnPolyline_Checked = true;
                            VUi.IpanDisplay_Cursor = Cursors.Default;
                            uGraphics.EnableRegInteraction((MIL_INT)(-9997), uGraphics.g_NumRegions);
                        }
                        break;

                    case E_SelectedTool.polygon:
                        if (!uGraphics.CheckForMaxRegions())
                        {
                            UncheckAllCheckableButtons();
                            uGraphics.CancelNonIdleInteraction();
                            uGraphics.InteractivePolygonCreation();
                            g_SelectedTool = E_SelectedTool.polygon;
                            VUi.IbtnPolygon_Checked = true;
                            VUi.IpanDisplay_Cursor = Cursors.Default;
                            uGraphics.EnableRegInteraction((MIL_INT)(-9997), uGraphics.g_NumRegions);
                        }
                        break;

                    case E_SelectedTool.zoomIn:
                        UncheckAllCheckableButtons();
                        uGraphics.CancelNonIdleInteraction();
                        g_SelectedTool = E_SelectedTool.zoomIn;
                        VUi.IbtnZoomIn_Checked = true;
                        // The cursor is loaded from a file under the application folder each time
                        // this tool is chosen. A missing file throws and is handled by the catch.
                        VUi.IpanDisplay_Cursor = new Cursor(Application.StartupPath + "\\Cursors\\magnify-glass.cur");
                        // Zoom-in and pan pass a different value to EnableRegInteraction from
                        // every other case, so regions react differently while these tools are
                        // active.
                        uGraphics.EnableRegInteraction((MIL_INT)(-9999), uGraphics.g_NumRegions);
                        break;

                    case E_SelectedTool.zoomOut:
                        UncheckAllCheckableButtons();
                        uGraphics.CancelNonIdleInteraction();
                        // Zooms out once, right away, then falls back to the pointer; zoomOut is
                        // never kept as the selected tool.
                        ClickToZoomOut();
                        g_SelectedTool = E_SelectedTool.pointer;
                        VUi.IbtnPointer_Checked = true;
                        VUi.IpanDisplay_Cursor = Cursors.Default;
                        uGraphics.EnableRegInteraction((MIL_INT)(-9997), uGraphics.g_NumRegions);
                        break;

                    case E_SelectedTool.zoomOutFull:
                        UncheckAllCheckableButtons();
                        uGraphics.CancelNonIdleInteraction();
                        ZoomPanOutFull(true);
                        g_SelectedTool = E_SelectedTool.pointer;
                        VUi.IbtnPointer_Checked = true;
                        VUi.IpanDisplay_Cursor = Cursors.Default;
                        uGraphics.EnableRegInteraction((MIL_INT)(-9997), uGraphics.g_NumRegions);
                        break;

                    case E_SelectedTool.pan:
                        UncheckAllCheckableButtons();
                        uGraphics.CancelNonIdleInteraction();
                        g_SelectedTool = E_SelectedTool.pan;
                        VUi.IbtnPan_Checked = true;
                        VUi.IpanDisplay_Cursor = new Cursor(Application.StartupPath + "\\Cursors\\open-hand.cur");
                        uGraphics.EnableRegInteraction((MIL_INT)(-9999), uGraphics.g_NumRegions);
                        break;
                }

                // Runs for every tool except cursorTemp, including the drawing cases that stopped
                // because the region limit was reached.
                if (newTool_ != E_SelectedTool.cursorTemp)
                {
                    VUi.IlblSpotMeasurement_Visible = false;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Clears each of the ten buttons that Set_DisplayTool can check, so exactly one is checked
        /// after a switch.
        /// </summary>
        public static void UncheckAllCheckableButtons()
        {
            VUi.IbtnZoomIn_Checked = false;
            VUi.IbtnPan_Checked = false;
            VUi.IbtnPointer_Checked = false;
            VUi.IbtnCursorTemp_Checked = false;
            VUi.IbtnPoint_Checked = false;
            VUi.IbtnLine_Checked = false;
            VUi.IbtnRectangle_Checked = false;
            VUi.IbtnEllipse_Checked = false;
            VUi.IbtnPolyline_Checked = false;
            VUi.IbtnPolygon_Checked = false;
        }

        /// <summary>
        /// Stores the flag and updates the button image. Turning the overlay on rebuilds the merged
        /// overlay from the current final image. Turning it off sends a display control instead of
        /// clearing any buffer.
        /// </summary>
        public static void Set_Overlay(bool newVal_)
        {
            try
            {
                g_ShowOverlay = newVal_;
                if (g_ShowOverlay)
                {
                    VUi.IbtnShowOverlay_Image(1);
                }
                else
                {
                    VUi.IbtnShowOverlay_Image(0);
                }

                if (g_ShowOverlay)
                {
                    CreateMergedOverlay();
                    // Copies into the display's overlay buffer, so GetOverlayBuffer must have set
                    // g_milOverlayU8 before this runs.
                    MIL.MbufCopy(g_milOverlayMergedU8, g_milOverlayU8);
                }
                else
                {
                    // Uses the same control code that SetupDisplay sets, with a different value.
                    MIL.MdispControl(g_milDisplay, 10006L, (MIL_INT)268435456);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Pushes the loaded limits through the setters so the trackbars, labels and max-above-min
        /// rule are applied. With max set first, loaded values of max 20 and min 80 end as max 81
        /// and min 80.
        /// </summary>
        public static void SetIni_uDisplay()
        {
            SetIni_OverlayMax(g_OverlayMax);
            SetIni_OverlayMin(g_OverlayMin);
        }

        /// <summary>
        /// Keeps the maximum strictly above the minimum by raising a too-low value to min + 1. If
        /// the minimum is already 100, the minimum is lowered to 99 first so the maximum can be
        /// 100.
        /// </summary>
        public static void SetIni_OverlayMax(int newVal_)
        {
            try
            {
                // For example, min 30 and a requested 25 give max 31. A request of 31 or more is
                // kept as it is.
                if (newVal_ <= g_OverlayMin)
                {
                    if (g_OverlayMin == OVERLAY_LEVEL_MAX)
                    {
                        g_OverlayMin = OVERLAY_LEVEL_MAX - 1;
                    }
                    newVal_ = g_OverlayMin + 1;
                }
                g_OverlayMax = newVal_;
                VUi.ItrbOverlayMax_Value = g_OverlayMax;
                VUi.IlblOverlayMax_Text = Convert.ToString(g_OverlayMax) + "%";
                // The overlay is rebuilt only while it is shown, so the new limit takes effect
                // immediately.
                if (g_ShowOverlay)
                {
                    Set_Overlay(true);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Mirror of SetIni_OverlayMax: keeps the minimum strictly below the maximum by lowering a
        /// too-high value to max - 1. If the maximum is 0, it is raised to 1 first so the minimum
        /// can be 0.
        /// </summary>
        public static void SetIni_OverlayMin(int newVal_)
        {
            try
            {
                // For example, max 70 and a requested 75 give min 69.
                if (newVal_ >= g_OverlayMax)
                {
                    if (g_OverlayMax == OVERLAY_LEVEL_MIN)
                    {
                        g_OverlayMax = OVERLAY_LEVEL_MIN + 1;
                    }
                    newVal_ = g_OverlayMax - 1;
                }
                g_OverlayMin = newVal_;
                VUi.ItrbOverlayMin_Value = g_OverlayMin;
                VUi.IlblOverlayMin_Text = Convert.ToString(g_OverlayMin) + "%";
                if (g_ShowOverlay)
                {
                    Set_Overlay(true);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Writes both limits as text under the "Display" section. The Win32 return values are not
        /// checked, so a failed write is not reported.
        /// </summary>
        public static void SaveINI(string filename_)
        {
            try
            {
                WritePrivateProfileString("Display", "OverlayMax", g_OverlayMax.ToString(), filename_);
                WritePrivateProfileString("Display", "OverlayMin", g_OverlayMin.ToString(), filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Reads both limits from the "Display" section into a 50-character buffer. Each value is
        /// checked separately against 0 to 100 with its own default. The two are not checked
        /// against each other and the UI is not updated until SetIni_uDisplay runs.
        /// </summary>
        public static void LoadINI(string filename_)
        {
            StringBuilder buffer = null;
            int length = 0;
            try
            {
                buffer = new StringBuilder(50);

                // An empty default is passed, so a missing key comes back as zero length, and the
                // range check then has to handle it.
                length = GetPrivateProfileString("Display", "OverlayMax", "", buffer, 50, filename_);
                g_OverlayMax = uUtility.CheckInt32Range(uINI.FormatReturnedString(buffer, length), "Display: Overlay Max", OVERLAY_LEVEL_MIN, OVERLAY_LEVEL_MAX, OVERLAY_MAX_DEFAULT, true, true);

                length = GetPrivateProfileString("Display", "OverlayMin", "", buffer, 50, filename_);
                // The same buffer is reused. The length returned by this call is what the text is
                // formatted with, not the buffer's earlier contents.
                g_OverlayMin = uUtility.CheckInt32Range(uINI.FormatReturnedString(buffer, length), "Display: Overlay Min", OVERLAY_LEVEL_MIN, OVERLAY_LEVEL_MAX, OVERLAY_MIN_DEFAULT, true, true);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
    }
}
