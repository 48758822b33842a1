/*
 * Keeps one windowed MIL video display, with its display buffer, its 16-bit-indexed LUT and a
 * graphics context and list, as shared static state, and draws the thermal overlays onto that
 * list. AllocateMilGraphics must run before any drawing. AllocateDisplay sizes the display buffer
 * from the video digitizer when one exists, allocates the display and LUT, binds them to the
 * form's panel and fills a grayscale LUT. DeallocateDisplay undoes this in the reverse order.
 * DrawManualViolBlobs, DrawAutoViolBlob and drawRegions map blob and region coordinates into
 * display coordinates, optionally shifting and scaling them to line up the thermal overlay with
 * the video lens. The camera type and index setters stop grabbing and rebuild the digitizer, grab
 * buffers and display in a fixed order, and the settings go to and from the "VidUi" section of an
 * INI file.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Ixromex.npUserPref;
using Ixromex.npLicense;
using Ixromex.npException;
using Ixromex.npVidSettings; 
using Ixromex.npTsUi;
using Ixromex.npTsSetup;
using Ixromex.npTsAdv;
using Matrox.MatroxImagingLibrary;
using Ixromex.nuGenicam;
using Genicam = Ixromex.nuGenicam.uGenicam;
using Ixromex.nuMil;
using Ixromex.nuCal;
using Ixromex.nuINI;
using Ixromex.nuTs;
using Ixromex.nuGraphics;
using Ixromex.nuUtility;
using Ixromex.nvVidUi;
using System.Runtime.InteropServices;
using Ixromex.nuImage;

namespace Ixromex.npVidUi
{
    /// <summary>
    /// Static holder for every handle and setting the video form uses, so each member reads and
    /// writes the same process-wide state. Callers must keep the allocate and free calls paired and
    /// in order, because nothing here counts references.
    /// </summary>
    static class pVidUi
    {
        /// <summary>
        /// Tool values passed to the form's SetDisplayTool. The rebuild paths in this class select
        /// only zoomOutFull, after a new display is bound, so that the new image fits the panel.
        /// </summary>
        public enum E_SelectedTool
        {
            pointer,
            zoomIn,
            zoomOut,
            zoomOutFull,
            pan
        }

        /// <summary>
        /// Reference frame for overlay drawing. Half of each constant (640, 480) is the centre used
        /// by the alignment math and by the centre marker. Together they also size the colour
        /// display buffer when no digitizer exists and the Thermoscreen license flag is set.
        /// </summary>
        public const int DISPLAY_WIDTH  = 1280;
        public const int DISPLAY_HEIGHT = 960;

        /// <summary>
        /// Text offsets are this many screen pixels divided by the display zoom factor, so that
        /// they stay constant on screen. For example, at zoom 0.5 the offset is 12 / 0.5 = 24
        /// buffer pixels.
        /// </summary>
        private const double FONT_PIXELS = 12; // SXGA

        /// <summary>
        /// Initial value of g_GeniType, used until LoadINI or SetIni_GeniType replaces it.
        /// </summary>
        private const Ixromex.nuGenicam.uGenicam.E_GeniType GENI_TYPE_DEFAULT = Genicam.E_GeniType.Usb3;
        /// <summary>
        /// Initial value of g_LargeImageSize; LoadINI also passes it to CheckBoolean when reading
        /// the LargeImageSize key.
        /// </summary>
        private const bool LARGE_IMAGE_SIZE_DEFAULT = false;

        // Constant for number of decimal places for rounding
        const int ROUNDING_DECIMAL_PLACES = 7;

        /// <summary>
        /// Selected camera interface. SetIni_GeniType and LoadINI write it, and SaveINI stores it
        /// as its numeric value.
        /// </summary>
        public static Genicam.E_GeniType g_GeniType = GENI_TYPE_DEFAULT;

        /// <summary>
        /// Selected camera in the digitizer list. SetIni_GeniIndex clamps it to the list bounds, or
        /// sets it to -1 when there is no list. LoadINI accepts any Int32 for it.
        /// </summary>
        public static int g_GeniIndex = 0;

        /// <summary>
        /// Mirrors the two large-image check controls on the form. SetIni_LargeImageSize keeps the
        /// flag and the controls in step.
        /// </summary>
        public static bool g_LargeImageSize = LARGE_IMAGE_SIZE_DEFAULT;

        /// <summary>
        /// Window top in pixels.
        /// </summary>
        public static int g_WindowTop = 0;

        /// <summary>
        /// Window left in pixels.
        /// </summary>
        public static int g_WindowLeft = 0;

        /// <summary>
        /// Window height in pixels.
        /// </summary>
        public static int g_WindowHeight = 0;

        /// <summary>
        /// Window width in pixels.
        /// </summary>
        public static int g_WindowWidth = 0;

        /// <summary>
        /// The main form of this module.
        /// </summary>
        public static vVidUi g_Form;

        /// <summary>
        /// The form of this module is loaded.
        /// </summary>
        public static bool g_FLoaded = false;

        // MIL display.
        public static MIL_ID g_milDisplay = MIL.M_NULL;

        // MIL display image buffer (invisible).
        public static MIL_ID g_milDispImage = MIL.M_NULL;

        // MIL video graphics list.
        public static MIL_ID g_glGraphics = MIL.M_NULL;

        // MIL LUT buffer.
        private static MIL_ID p_milLutU8 = MIL.M_NULL;
        /// <summary>
        /// Red, green and blue child buffers of p_milLutU8. createGrayscalePalette fills each one
        /// through its host address, and all three share the parent's data, which is then handed to
        /// the display.
        /// </summary>
        private static MIL_ID p_milLutRedU8 = MIL.M_NULL;
        private static MIL_ID p_milLutGreenU8 = MIL.M_NULL;
        private static MIL_ID p_milLutBlueU8 = MIL.M_NULL;

        // MIL video graphics context.
        private static MIL_ID p_gcGraphics = MIL.M_NULL;

        /// <summary>
        /// Image save directory
        /// </summary>
        public static string g_SaveDir = "";

        /// <summary>
        /// Image export directory
        /// </summary>
        public static string g_ExportDir = "";


        /// <summary>
        /// Win32 INI reader. It copies at most Size characters into RetVal and returns the number
        /// copied, and LoadINI passes that count on to uINI.FormatReturnedString.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(
            string Section,
            string Key,
            string Default,
            StringBuilder RetVal,
            int Size,
            string FilePath);

        /// <summary>
        /// Win32 INI writer, used by SaveINI with the value already turned into a string.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(
            string section,
            string key,
            string val,
            string filePath);

        //***************************************************************************
        // Subroutine: Showform()
        // 
        // Description: Show the form of this module.
        //***************************************************************************
        public static void Showform(Form owner_)
        {
            // Creates the form on the first show, or again after it was closed (a closed form is
            // disposed). Once g_FLoaded is set it only restores and focuses the existing window.
            // This method never sets g_FLoaded itself.
            try
            {
                if (g_FLoaded == false)
                {
                    if (g_Form == null)
                    {
                        g_Form = new vVidUi();
                    }

                    // A form that was closed cannot be shown again, so a fresh instance takes its
                    // place.
                    if (g_Form.IsDisposed)
                    {
                        g_Form = new vVidUi();
                    }

                    g_Form.Show(owner_);
                }
                else
                {
                    // Un-minimizes the window before activating it so that the activated window is
                    // visible.
                    g_Form.WindowState = FormWindowState.Normal;
                    g_Form.Activate();
                }
            }
            catch (Exception ex)
            {
                // Every method here passes exceptions to pException.ProcessException with the same
                // flag instead of letting them reach the caller. A failed MIL call therefore
                // leaves the static handles in whatever state the method had reached.
                pException.ProcessException(ex, true);
            }
        }

        //***************************************************************************
        // Subroutine: AllocateMilGraphics()
        // 
        // Description: Allocate the main video graphics context and list.
        //***************************************************************************
        public static void AllocateMilGraphics()
        {
            try
            {
              // Both objects are allocated on uMil.g_milSystem, so that system must already exist.
              // The list must exist before SetupMilVideoDisplay associates it with the display and
              // before any Draw method adds graphics to it.
              MIL.MgraAlloc(uMil.g_milSystem, ref p_gcGraphics);

              MIL.MgraAllocList(uMil.g_milSystem, MIL.M_DEFAULT, ref g_glGraphics);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //***************************************************************************
        // Subroutine: FreeMilGraphics()
        // 
        // Description: Free the main video graphics context and list.
        //***************************************************************************
        public static void FreeMilGraphics()
        {
            try
            {
                // Each handle is reset to M_NULL after it is freed, so calling this again, or
                // before any allocation, does nothing.
                if (p_gcGraphics != MIL.M_NULL)
                {
                    MIL.MgraFree(p_gcGraphics);

                    p_gcGraphics = MIL.M_NULL;
                }

                if (g_glGraphics != MIL.M_NULL)
                {
                    MIL.MgraFree(g_glGraphics);

                    g_glGraphics = MIL.M_NULL;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //***************************************************************************
        // Subroutine: SetupMilGraphicsContextInteraction()
        // 
        // Description: Disables interaction settings of the graphics context.
        //***************************************************************************
        public static void SetupMilGraphicsContextInteraction()
        {
            try
            {
                // Sets six raw numeric control types on the shared context p_gcGraphics to
                // M_DISABLE. Only the context changes; the graphics list is left as it is.
                MIL.MgraControl(p_gcGraphics, 1772, MIL.M_DISABLE);
                MIL.MgraControl(p_gcGraphics, 53, MIL.M_DISABLE);
                MIL.MgraControl(p_gcGraphics, 51, MIL.M_DISABLE);
                MIL.MgraControl(p_gcGraphics, 52, MIL.M_DISABLE);
                MIL.MgraControl(p_gcGraphics, 50, MIL.M_DISABLE);
                MIL.MgraControl(p_gcGraphics, 1778, MIL.M_DISABLE);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //***************************************************************************
        // Subroutine: SetupMilGraphicsContext()
        // 
        // Description: Setups MIL graphics context.  Setup when showing graphics 
        //              because MdispControl can overwrite bufferless context with 
        //              current video display information.  A bufferless graphics
        //              list appears to require consistent context for both drawing
        //              and removal.
        //***************************************************************************
        public static void SetupMilGraphicsContext()
        {
            MIL_INT drawColor;

            try
            {
                // Resets the shared context to white, the default small font and a transparent
                // text background. The Draw methods change the colour and background mode on the
                // same context, so these values last only until the next draw.
                drawColor = MIL.M_RGB888(255, 255, 255);

                // Set specified color.
                MIL.MgraControl(p_gcGraphics, MIL.M_COLOR, drawColor);

                // Select the MIL font.
                MIL.MgraFont(p_gcGraphics, MIL.M_FONT_DEFAULT_SMALL);

                // Transparent text background.
                MIL.MgraControl(p_gcGraphics, MIL.M_BACKGROUND_MODE, MIL.M_TRANSPARENT);

                MIL.MgraControl(p_gcGraphics, 71, (MIL_INT)2048);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //***************************************************************************
        // Subroutine: SetupMilGraphicsList()
        // 
        // Description: Setups MIL graphics list.  Setup when showing graphics because
        //              MdispControl can overwrite bufferless context with current
        //              video display information.  A bufferless graphics list appears
        //              to require consistent context for both drawing and removal.
        //***************************************************************************
        public static void SetupMilGraphicsList()
        {
            MIL_INT drawColor = 0;

            try
            {
                drawColor = MIL.M_RGB888(255, 255, 255);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }


        //***************************************************************************
        // Subroutine: createGrayscalePalette()
        // 
        // Description: Creates grayscale palette.
        //
        // startIndex_ = 0-65535
        // endIndex_ = 0-65535
        //***************************************************************************
        private static void createGrayscalePalette(ushort startIndex_, ushort endIndex_)
        {
            // Fills a 65536-entry LUT so that any 16-bit pixel value has an entry. Entries below
            // startIndex_ get 1, entries from startIndex_ to endIndex_ rise linearly from 1 toward
            // 255, and entries above endIndex_ get 255. Because invalidColor and endColor are both
            // 255, all three channels get identical values, which gives pure gray. The method
            // needs AllocateMilDisplay to have allocated the LUT and the display first.
            unsafe
            {
                MIL_INT milRedPtr = (MIL_INT)MIL.M_NULL;
                MIL_INT milGreenPtr = (MIL_INT)MIL.M_NULL;
                MIL_INT milBluePtr = (MIL_INT)MIL.M_NULL;

                int i = 0;
                double scale = 0;
                byte startColor = 0;
                byte endColor = 255;
                byte invalidColor = 255;
                double scaleLength = 0;

                try
                {
                    // Clear RGB LUT.
                    MIL.MbufControl(p_milLutRedU8, MIL.M_LUT_UPDATE, MIL.M_DEFAULT);
                    MIL.MbufControl(p_milLutGreenU8, MIL.M_LUT_UPDATE, MIL.M_DEFAULT);
                    MIL.MbufControl(p_milLutBlueU8, MIL.M_LUT_UPDATE, MIL.M_DEFAULT);

                    // Gets the start pointers of the buffer for each color component.
                    MIL.MbufInquire(p_milLutRedU8, MIL.M_HOST_ADDRESS, ref milRedPtr);
                    MIL.MbufInquire(p_milLutGreenU8, MIL.M_HOST_ADDRESS, ref milGreenPtr);
                    MIL.MbufInquire(p_milLutBlueU8, MIL.M_HOST_ADDRESS, ref milBluePtr);

                    // Sets the lowest output level to 1, so no LUT entry written below is ever 0.
                    startColor = 1;
                    endColor = 255;

                    // Makes sure the pointers are not NULL and calculate the LUT.
                    if ((milRedPtr != (MIL_INT)MIL.M_NULL) && (milGreenPtr != (MIL_INT)MIL.M_NULL) && (milBluePtr != (MIL_INT)MIL.M_NULL))
                    {
                        // The host pointers are written directly up to index 65535. This relies on
                        // the 65536-wide LUT that AllocateMilDisplay allocates. If any pointer
                        // comes back null, the whole fill is skipped, but the transfer still runs.
                        byte* pLutRed = (byte*)(void*)(IntPtr)milRedPtr;
                        byte* pLutGreen = (byte*)(void*)(IntPtr)milGreenPtr;
                        byte* pLutBlue = (byte*)(void*)(IntPtr)milBluePtr;

                        // Map the colors
                        for (i = 0; i < startIndex_; i++)
                        {
                            pLutRed[i] = startColor;
                            pLutGreen[i] = startColor;
                            pLutBlue[i] = startColor;
                        }

                        // Example: with startIndex_ 0 and endIndex_ 4095 (12-bit), scaleLength is
                        // 4096. Entry 2048 gets 2048 * 254 / 4096 + 1 = 128, and entry 4095 gets
                        // about 254.9, which Convert.ToByte rounds to 255. Because scale is always
                        // below scaleLength, the result stays under 256.
                        scaleLength = endIndex_ - startIndex_ + 1;

                        // i is an int, not a ushort, so the i <= endIndex_ test ends properly even
                        // when endIndex_ is 65535.
                        for (i = startIndex_; i <= endIndex_; i++)
                        {
                            scale = i - startIndex_;

                            pLutRed[i] = Convert.ToByte(scale * (invalidColor - startColor) / scaleLength + startColor);
                            pLutGreen[i] = Convert.ToByte(scale * (invalidColor - startColor) / scaleLength + startColor);
                            pLutBlue[i] = Convert.ToByte(scale * (endColor - startColor) / scaleLength + startColor);
                        }

                        // When endIndex_ is 65535 the loop starts at 65536 and writes nothing.
                        for (i = endIndex_ + 1; i <= 65535; i++)
                        {
                            pLutRed[i] = invalidColor;
                            pLutGreen[i] = invalidColor;
                            pLutBlue[i] = endColor;
                        }
                    }

                    // Transfer the LUT buffer to the display LUT.
                    MIL.MbufControl(p_milLutRedU8, MIL.M_LUT_TRANSFER, MIL.M_DEFAULT);
                    MIL.MbufControl(p_milLutGreenU8, MIL.M_LUT_TRANSFER, MIL.M_DEFAULT);
                    MIL.MbufControl(p_milLutBlueU8, MIL.M_LUT_TRANSFER, MIL.M_DEFAULT);
                    // The code waits for all three channel transfers to finish before MdispLut
                    // hands the parent LUT to the display, so the display never picks up a partly
                    // transferred table.
                    MIL.MbufControl(p_milLutRedU8, MIL.M_LUT_TRANSFER_COMPLETE_WAIT, MIL.M_DEFAULT);
                    MIL.MbufControl(p_milLutGreenU8, MIL.M_LUT_TRANSFER_COMPLETE_WAIT, MIL.M_DEFAULT);
                    MIL.MbufControl(p_milLutBlueU8, MIL.M_LUT_TRANSFER_COMPLETE_WAIT, MIL.M_DEFAULT);

                    // Update the display LUT.
                    MIL.MdispLut(g_milDisplay, p_milLutU8);
                }
                catch (Exception ex)
                {
                    pException.ProcessException(ex, true);
                }
            }
        }

        //***************************************************************************
        // Subroutine: AllocateMilDisplay()
        // 
        // Description: Allocates MIL display and LUT.
        //***************************************************************************
        public static void AllocateMilDisplay()
        {
            // Allocates a windowed display, then a 3-band, 65536-by-1, 8-bit LUT buffer and its
            // three band children. The display must exist before createGrayscalePalette applies
            // the LUT to it.
            try
            {
                // Allocate the display.
                MIL.MdispAlloc(uMil.g_milSystem, MIL.M_DEFAULT, "M_DEFAULT", MIL.M_WINDOWED, ref g_milDisplay);

                // Allocate the 8-bit LUT buffer.
                MIL.MbufAllocColor(uMil.g_milSystem, 3, 65536, 1, MIL.M_UNSIGNED + 8, MIL.M_LUT, ref p_milLutU8);

                // Assign child red, green, and blue LUTs.
                MIL.MbufChildColor(p_milLutU8, MIL.M_RED, ref p_milLutRedU8);
                MIL.MbufChildColor(p_milLutU8, MIL.M_GREEN, ref p_milLutGreenU8);
                MIL.MbufChildColor(p_milLutU8, MIL.M_BLUE, ref p_milLutBlueU8);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //***************************************************************************
        // Subroutine: FreeMilDisplay()
        // 
        // Description: Frees MIL display.
        //***************************************************************************
        public static void FreeMilDisplay()
        {
            try
            {
                // Frees the display before its LUT, and frees the three child LUT buffers before
                // their parent.
                if (g_milDisplay != MIL.M_NULL)
                {
                    MIL.MdispFree(g_milDisplay);
                    g_milDisplay = MIL.M_NULL;
                }
                if (p_milLutBlueU8 != MIL.M_NULL)
                {
                    MIL.MbufFree(p_milLutBlueU8);
                }
                if (p_milLutGreenU8 != MIL.M_NULL)
                {
                    MIL.MbufFree(p_milLutGreenU8);
                }
                if (p_milLutRedU8 != MIL.M_NULL)
                {
                    MIL.MbufFree(p_milLutRedU8);
                }
                if (p_milLutU8 != MIL.M_NULL)
                {
                    MIL.MbufFree(p_milLutU8);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //***************************************************************************
        // Subroutine: AllocateMilDispBuffers()
        // 
        // Description: Allocate the image buffer for the display.
        //***************************************************************************
        public static void AllocateMilDispBuffers()
        {
            // When a video digitizer exists, the display buffer copies its size, data type and
            // band count. Then grabbed frames and the display image have the same layout.
            MIL_INT imageBands = 0;
            MIL_INT imageSizeX = 0, imageSizeY = 0;
            MIL_INT imageType = 0;
            long imagePitch = 0;

            try
            {
                if (uGenicam.g_milDigitizer_Vid != MIL.M_NULL)
                {
                    imageSizeX = MIL.MdigInquire(uGenicam.g_milDigitizer_Vid, MIL.M_SIZE_X, MIL.M_NULL);
                    imageSizeY = MIL.MdigInquire(uGenicam.g_milDigitizer_Vid, MIL.M_SIZE_Y, MIL.M_NULL);
                    MIL.MdigInquire(uGenicam.g_milDigitizer_Vid, MIL.M_TYPE, ref imageType);
                    MIL.MdigInquire(uGenicam.g_milDigitizer_Vid, MIL.M_SIZE_BAND, ref imageBands);
                    MIL.MdigInquire(uGenicam.g_milDigitizer_Vid, MIL.M_PITCH, ref imagePitch);

                    // A one-band digitizer gets a 2D mono buffer. Any other band count gets a
                    // colour buffer with that many bands.
                    if (imageBands == 1)
                    {
                        MIL.MbufAlloc2d(uMil.g_milSystem, imageSizeX, imageSizeY, imageType, (MIL.M_IMAGE + MIL.M_DISP), ref g_milDispImage);
                    }
                    else
                    {
                        MIL.MbufAllocColor(uMil.g_milSystem, imageBands, imageSizeX, imageSizeY, imageType, MIL.M_IMAGE + MIL.M_DISP, ref g_milDispImage);
                    }

                    // Clear the display image buffer.
                    MIL.MbufClear(g_milDispImage, 0x00);
                }
                else
                {
                    // Without a digitizer the buffer is always 3-band 8-bit. Its size is 1280x960
                    // when the Thermoscreen license flag is set, and the calibration image size
                    // otherwise.
                    if (pLicense.g_Thermoscreen)
                    {
                        MIL.MbufAllocColor(uMil.g_milSystem, 3, DISPLAY_WIDTH, DISPLAY_HEIGHT, 8 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_DISP, ref g_milDispImage);
                    }
                    else
                    {
                        MIL.MbufAllocColor(uMil.g_milSystem, 3, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 8 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_DISP, ref g_milDispImage);
                    }

                    // Clear the display image buffer.
                    MIL.MbufClear(g_milDispImage, 0x00);                              
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //***************************************************************************
        // Subroutine: FreeMilDispBuffers()
        // 
        // Description: Free the display image buffer.
        //***************************************************************************
        public static void FreeMilDispBuffers()
        {
            try
            {
                // The handle is reset to M_NULL so that a repeated free does nothing, and so that
                // SetIni_LargeImageSize can tell that no display image exists.
                if (g_milDispImage != MIL.M_NULL)
                {
                    MIL.MbufFree(g_milDispImage);
                    g_milDispImage = MIL.M_NULL;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //***************************************************************************
        // Subroutine: SelectMilDisplayImage()
        // 
        // Description: Selects a buffer to display.
        //***************************************************************************
        public static void SelectMilDisplayImage(IntPtr userWindowHandle_)
        {
            // Binds g_milDispImage to the given window handle through g_milDisplay. Both handles
            // must already be allocated; AllocateDisplay and the camera setters call this only
            // after allocating them.
            try
            {
                // Set the image at the time from the grabbed images.
                MIL.MdispSelectWindow(g_milDisplay, g_milDispImage, userWindowHandle_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //***************************************************************************
        // Subroutine: DisassociateMilVideoDisplayImage()
        // 
        // Description: Remove video image from its display.
        //***************************************************************************
        public static void DisassociateMilVideoDisplayImage()
        {
            // Deselects the display's image without freeing anything. DeallocateDisplay calls it
            // first, so that the buffer and the display are no longer bound when they are freed.
            MIL_ID imageID = MIL.M_NULL;

            try
            {
                if (g_milDisplay != MIL.M_NULL)
                {
                    // Inquire the associated buffer.
                    MIL.MdispInquire(g_milDisplay, MIL.M_IMAGE, ref imageID);

                    // The deselect runs only when an image is actually selected, which makes this
                    // method safe to call repeatedly.
                    if (imageID != MIL.M_NULL)
                    {
                        // Remove image from its display.
                        MIL.MdispSelectWindow(g_milDisplay, MIL.M_NULL, IntPtr.Zero);
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //***************************************************************************
        // Subroutine: SetupMilVideoDisplay()
        // 
        // Description: Setup video display.
        //***************************************************************************
        public static void SetupMilVideoDisplay()
        {
            // Sets up the display after an image is selected; every caller here calls it right
            // after SelectMilDisplayImage. Associating g_glGraphics makes the graphics drawn by
            // the Draw methods appear over the image without writing into the image buffer.
            try
            {
                // Associate the graphic list to the display for annotations and overlays
                MIL.MdispControl(g_milDisplay, MIL.M_SCALE_DISPLAY, (MIL_INT)0x40000000);
                MIL.MdispControl(g_milDisplay, MIL.M_ASSOCIATED_GRAPHIC_LIST_ID, g_glGraphics);
                MIL.MdispControl(g_milDisplay, MIL.M_TEXT_DRAWING_MODE, MIL.M_DISABLE);
                MIL.MdispControl(g_milDisplay, MIL.M_CENTER_DISPLAY, MIL.M_DISABLE);
                MIL.MdispControl(g_milDisplay, MIL.M_VIEW_MODE, MIL.M_DISABLE);
                MIL.MdispControl(g_milDisplay, MIL.M_OVERLAY_OPAQUE, MIL.M_DISABLE);
                MIL.MdispControl(g_milDisplay, 10564, MIL.M_DISABLE);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //***************************************************************************
        // Subroutine: DrawManualViolBlobs()
        // 
        // Description: Draws the area of the display and the maximum temperature using
        //              the manual measurement. The coordinates are the ones of the
        //              original image. They will be corrected to match the display
        //              image. The color used is:
        //
        //               - Yellow    the blob has the maximum temperature and is above
        //                           the fever threshold
        //               - Orange    the measurement is above the fever threshold
        //               - Cyan      the measurement is below the fever threshold
        //***************************************************************************
        public static void DrawManualViolBlobs()
        {
            // Draws one rectangle and a temperature label for each manual blob into g_glGraphics.
            // Then it draws the regions and, if enabled, the centre marker. Nothing here clears
            // the list, so the graphics are added to whatever it already holds.
            double dispZoomPercent = 0;
            double scaleXgraph = 0;
            double blobColor = 0;
            double textTop = 0;
            int i = 0;
            double cameraHFOVradians_pb = 0;
            double cameraHFOVdistance_pb = 0;
            double horizPixelScale_pb = 0;
            double thermalHFOVdistance_pb = 0;
            double thermalFOVAlign_pb = 0;
            double horizAdjust_pb = 0;
            double leftUpdate_pb = 0;
            double topUpdate_pb = 0;
            double rightUpdate_pb = 0;
            double bottomUpdate_pb = 0;

            try
            {
                // Blobs are drawn only when manual blobs were detected. The regions and the centre
                // marker below are drawn in either case.
                if (uTs.g_ManualBlobsDetected)
                {
                    // Set black text background to display.
                    if (pTsUi.g_VidTextBackground)
                    {
                        // The background mode and colour affect only the text drawn later, not the
                        // rectangle outlines.
                        MIL.MgraControl(p_gcGraphics, MIL.M_BACKGROUND_MODE, MIL.M_OPAQUE);
                        MIL.MgraControl(p_gcGraphics, MIL.M_BACKGROUND_COLOR, MIL.M_COLOR_BLACK);
                    }
                    else
                    {
                        MIL.MgraControl(p_gcGraphics, MIL.M_BACKGROUND_MODE, MIL.M_TRANSPARENT);
                    }

                    // Blob coordinates are doubled to reach display coordinates; for example, a
                    // blob left edge of 150 becomes 300.
                    scaleXgraph = 2; // SXGA

                    // Generate scale factor.
                    MIL.MdispInquire(g_milDisplay, MIL.M_ZOOM_FACTOR_X, ref dispZoomPercent);

                    // The alignment factors are computed once here and then applied to every blob
                    // inside the loop.
                    if (pTsAdv.g_VideoGraphicsCorrection)
                    {
                        // Video lens half-angle in radians, then the full width the lens covers at
                        // the screening distance: 2 * tan(half-angle) * distance. Example: a
                        // 60-degree HFOV at distance 100 gives 2 * tan(30 deg) * 100 = 115.47.
                        cameraHFOVradians_pb = (pTsAdv.g_VideoLensHFOV / 2) * Math.PI / 180; // convert to radians
                        cameraHFOVdistance_pb = 2 * Math.Tan(cameraHFOVradians_pb) * pTsSetup.g_ScreeningDistance; // distance from edge to edge
                        // Horizontal shift in display pixels: DISPLAY_WIDTH times 8 divided by the
                        // video width. With the 115.47 from the example, that is 1280 * 8 / 115.47
                        // = 88.7 pixels.
                        horizPixelScale_pb = DISPLAY_WIDTH * (8 / cameraHFOVdistance_pb);

                        // Convert shift to opposite sign when flipping image.
                        if (pUserPref.g_FlipImage_Horiz)
                        {
                            // With a mirrored image the shift must go the other way, so the sign
                            // is flipped.
                            horizPixelScale_pb = -horizPixelScale_pb;
                        }

                        cameraHFOVradians_pb = (pTsAdv.g_ThermalLensHFOV / 2) * Math.PI / 180; // convert to radians
                        thermalHFOVdistance_pb = 2 * Math.Tan(cameraHFOVradians_pb) * pTsSetup.g_ScreeningDistance; // distance from edge to edge
                        // Ratio of video width to thermal width at the same distance. Example: a
                        // 56-degree thermal HFOV gives 2 * tan(28 deg) * 100 = 106.34, and 115.47
                        // / 106.34 = 1.086. A ratio of 1 leaves the coordinates unchanged.
                        thermalFOVAlign_pb = cameraHFOVdistance_pb / thermalHFOVdistance_pb;
                    }

                    // Display the blobs and its temperature.
                    for (i = 0; i < uTs.g_ManualBlobRect.Length; i++)
                    {
                        // The stored maximum excludes the skin offset, so the threshold is lowered
                        // by the offset before comparing. Example: threshold 38 and offset 1.5
                        // draw blobs whose maximum is above 36.5. When g_PersonDetectBoxes is set,
                        // every blob is drawn.
                        if (uTs.g_ManualBlobMax[i] > (pTsUi.g_FeverThreshold - pTsUi.g_SkinOffset) || pTsSetup.g_PersonDetectBoxes) // When searching for people, display all boxes.
                        {
                            // Choose the color of the blob.
                            if (uTs.g_ManualBlobMax[i] > (pTsUi.g_FeverThreshold - pTsUi.g_SkinOffset))
                            {
                                // Only the blob at g_ManualMaxTempBlobIndex turns yellow; any
                                // other blob above the threshold is orange.
                                if (i == uTs.g_ManualMaxTempBlobIndex)
                                {
                                    blobColor = MIL.M_RGB888(255, 255, 0); // yellow
                                }
                                else
                                {
                                    blobColor = MIL.M_RGB888(255, 128, 0); // orange
                                }
                            }
                            else
                            {
                                // Cyan appears only when person-detect boxes force a
                                // below-threshold blob to be drawn.
                                blobColor = MIL.M_RGB888(0, 255, 255); // cyan
                            }

                            // Draw the blob.
                            MIL.MgraControl(p_gcGraphics, MIL.M_COLOR, blobColor);

                            // Display to the scale.
                            leftUpdate_pb = scaleXgraph * uTs.g_ManualBlobRect[i].Left;
                            // Scales all four edges; the vertical edges use the same factor of 2
                            // as the horizontal ones.
                            topUpdate_pb = scaleXgraph * uTs.g_ManualBlobRect[i].Top;
                            rightUpdate_pb = scaleXgraph * uTs.g_ManualBlobRect[i].Right;
                            bottomUpdate_pb = scaleXgraph * uTs.g_ManualBlobRect[i].Bottom;

                            // Alignment first adds the lens shift to the horizontal edges. Then it
                            // moves every edge toward or away from the display centre and adds the
                            // user's graphics offsets.
                            if (pTsAdv.g_VideoGraphicsCorrection)
                            {
                                // Align thermal overlay.
                                leftUpdate_pb = leftUpdate_pb + horizPixelScale_pb;
                                rightUpdate_pb = rightUpdate_pb + horizPixelScale_pb;
                                // Each edge becomes centre + (edge - centre) * (2 - ratio).
                                // Example: left 300 + 88.7 = 388.7, with ratio 1.086, becomes
                                // 388.7 + (640 - 388.7) * 0.086 = 410.3 before the offset.
                                horizAdjust_pb = (DISPLAY_WIDTH / 2 - leftUpdate_pb) * (thermalFOVAlign_pb - 1);
                                // The horizontal user offset is added here, while the vertical
                                // user offset below is subtracted.
                                leftUpdate_pb = leftUpdate_pb + horizAdjust_pb + pVidSettings.g_GraphicsHorizOffset;
                                horizAdjust_pb = (DISPLAY_WIDTH / 2 - rightUpdate_pb) * (thermalFOVAlign_pb - 1);
                                rightUpdate_pb = rightUpdate_pb + horizAdjust_pb + pVidSettings.g_GraphicsHorizOffset;
                                horizAdjust_pb = (DISPLAY_HEIGHT / 2 - topUpdate_pb) * (thermalFOVAlign_pb - 1);
                                // Vertical edges are scaled about y = 480 using the same
                                // horizontal-FOV ratio.
                                topUpdate_pb = topUpdate_pb + horizAdjust_pb - pVidSettings.g_GraphicsVertOffset;
                                horizAdjust_pb = (DISPLAY_HEIGHT / 2 - bottomUpdate_pb) * (thermalFOVAlign_pb - 1);
                                bottomUpdate_pb = bottomUpdate_pb + horizAdjust_pb - pVidSettings.g_GraphicsVertOffset;
                            }

                            // Draw the blob in the display image.
                            MIL.MgraRect(p_gcGraphics, g_glGraphics, leftUpdate_pb, topUpdate_pb, rightUpdate_pb, bottomUpdate_pb);

                            // Display the number with the temperature of the blob.
                            textTop = topUpdate_pb - (FONT_PIXELS / dispZoomPercent); // make the increments proportional to the font

                            // If the blob is near the edge of the display, move the temperature text inside the blob.
                            if (textTop < (FONT_PIXELS / dispZoomPercent))
                            {
                                // The label normally sits one font height above the box. If that
                                // would fall within one font height of the top, it moves 24 / zoom
                                // below the box top instead. Example: at zoom 1, top 5 gives 5 -
                                // 12 = -7 < 12, so the label goes to 29.
                                textTop = topUpdate_pb + (24 / dispZoomPercent);
                            }

                            // The label adds the skin offset back to the blob maximum, converts it
                            // to the user's temperature units, and formats it with
                            // g_TempResString.
                            MIL.MgraText(p_gcGraphics, g_glGraphics, leftUpdate_pb, textTop, string.Format(pUserPref.g_TempResString, uUtility.MetricToCurrUnits_TempNoSub(uTs.g_ManualBlobMax[i] + pTsUi.g_SkinOffset)));
                        }
                    }
                }

                // Draw the regions.
                drawRegions();

                // Display CR region.
                if (pTsAdv.g_VideoCenterRegion)
                {
                    // Draws an 8x8 square from (636,476) to (644,484) in whatever colour the
                    // context was last given. That may be the last blob colour or the region
                    // colour.
                    MIL.MgraRect(p_gcGraphics, g_glGraphics, DISPLAY_WIDTH / 2 - 4, DISPLAY_HEIGHT / 2 - 4, DISPLAY_WIDTH / 2 + 4, DISPLAY_HEIGHT / 2 + 4);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //***************************************************************************
        // Subroutine: DrawAutoViolBlob()
        // 
        // Description: Draws the area of the display and the maximum temperature using
        //              the automatic measurement. The coordinates are the ones of the
        //              original image. They will be corrected to match the display
        //              image. The color used is:
        //
        //               - Yellow    the measurement is above the fever threshold
        //               - White     the measurement is below the fever threshold
        //               - Red       the blob has exceeded the temperature measurement
        //                           range
        //               - Green     the face is on a border
        //               - Blue      the blob temperature is below the detection threshold
        //               - Magenta   the face width or height is not correct for measurement
        //               - Cyan      change in face position too great for measurement
        //               - Gray      blob temperature is not stable
        //***************************************************************************
        public static void DrawAutoViolBlob()
        {
            // Draws the single automatic face blob as four corner brackets, with a label made of
            // the averaged temperature and a status message. The checks decide the colour in a
            // fixed order, and the first one that matches wins. After that it draws the regions
            // and, if enabled, the centre marker, adding to g_glGraphics without clearing it.
            double dispZoomPercent = 0;
            double scaleXgraph = 0;
            double blobColor = 0;
            string blobError = "";
            double tempMaxY = 0;
            double cameraHFOVradians_pb = 0;
            double cameraHFOVdistance_pb = 0;
            double horizPixelScale_pb = 0;
            double thermalHFOVdistance_pb = 0;
            double thermalFOVAlign_pb = 0;
            double leftUpdate_pb = 0;
            double topUpdate_pb = 0;
            double rightUpdate_pb = 0;
            double bottomUpdate_pb = 0;
            double horizAdjust_pb = 0;
            double cornerLengthX = 0;
            double cornerLengthY = 0;

            // The text background is set before the capture check, so it also applies to the
            // region labels drawn later.
            try
            {
                // Set black text background to display.
                if (pTsUi.g_VidTextBackground)
                {
                    MIL.MgraControl(p_gcGraphics, MIL.M_BACKGROUND_MODE, MIL.M_OPAQUE);
                    MIL.MgraControl(p_gcGraphics, MIL.M_BACKGROUND_COLOR, MIL.M_COLOR_BLACK);
                }
                else
                {
                    MIL.MgraControl(p_gcGraphics, MIL.M_BACKGROUND_MODE, MIL.M_TRANSPARENT);
                }

                // Same factor of 2 from blob to display coordinates that DrawManualViolBlobs uses.
                scaleXgraph = 2; // SXGA

                // Generate scale factor.
                MIL.MdispInquire(g_milDisplay, MIL.M_ZOOM_FACTOR_X, ref dispZoomPercent);

                // Draw the blob only if there is good data.
                if (uImage.g_Capturing && uTs.g_FaceBlobDetected) // if capturing
                {
                    // Same FOV alignment factors as in DrawManualViolBlobs: a lens shift in
                    // pixels, negated for a flipped image, and a video-to-thermal width ratio.
                    if (pTsAdv.g_VideoGraphicsCorrection)
                    {
                        cameraHFOVradians_pb = (pTsAdv.g_VideoLensHFOV / 2) * Math.PI / 180; // convert to radians
                        cameraHFOVdistance_pb = 2 * Math.Tan(cameraHFOVradians_pb) * pTsSetup.g_ScreeningDistance; // distance from edge to edge
                        horizPixelScale_pb = DISPLAY_WIDTH * (8 / cameraHFOVdistance_pb);

                        // Convert shift to opposite sign when flipping image.
                        if (pUserPref.g_FlipImage_Horiz)
                        {
                            horizPixelScale_pb = -horizPixelScale_pb;
                        }

                        cameraHFOVradians_pb = (pTsAdv.g_ThermalLensHFOV / 2) * Math.PI / 180; // convert to radians
                        thermalHFOVdistance_pb = 2 * Math.Tan(cameraHFOVradians_pb) * pTsSetup.g_ScreeningDistance; // distance from edge to edge
                        thermalFOVAlign_pb = cameraHFOVdistance_pb / thermalHFOVdistance_pb;
                    }

                    // A blob whose average or single maximum is above the fixed limit 42 reports a
                    // range error, and this check overrides every other status.
                    if (uTs.g_BlobMaxAverage > 42 || uTs.g_BlobMax > 42) // out of measurable range
                    {                          
                        blobColor = MIL.M_RGB888(255, 0, 0); // red
                        blobError = "MEASUREMENT RANGE EXCEEDED";
                    }
                    else if (uTs.g_IsBlobOnBorder) // is on border
                    {
                        // A face on the border is reported before any temperature or geometry
                        // checks.
                        blobColor = MIL.M_RGB888(0, 255, 0); // green
                        blobError = "FACE IS ON BORDER";
                    }
                    else if (uTs.g_BlobMaxAverage < pTsSetup.g_PersonDetectTemp || uTs.g_BlobMax < pTsSetup.g_PersonDetectTemp) // below detect temp
                    {
                        // Both the average and the maximum must reach the person-detection
                        // temperature, or the blob is reported as blue.
                        blobColor = MIL.M_RGB888(0, 128, 255); // blue
                        blobError = "TEMPERATURE BELOW PERSON DETECTION TEMPERATURE";
                    }
                    else if (uTs.g_FaceWidthCorrect == false) // face width incorrect
                    {
                        // Magenta is shared by the width and height failures, and only the message
                        // tells them apart.
                        blobColor = MIL.M_RGB888(255, 128, 255); // magenta

                        // A width failure counts as too wide only when the actual width exceeds
                        // the maximum; every other width failure is reported as below the minimum.
                        if (uTs.g_FaceWidthActual > pTsAdv.g_FaceWidthMax)
                        {
                            blobError = "FACE WIDTH ABOVE MAXIMUM";
                        }
                        else
                        {
                            blobError = "FACE WIDTH BELOW MINIMUM";
                        }
                    }
                    else if (uTs.g_FaceHeightCorrect == false) // face height incorrect
                    {
                        // A height failure is always reported as below the minimum.
                        blobColor = MIL.M_RGB888(255, 128, 255); // magenta
                        blobError = "FACE HEIGHT BELOW MINIMUM";
                    }
                    else if (uTs.g_MovementDetected) // move detected
                    {
                        // Movement is checked only after the geometry checks pass.
                        blobColor = MIL.M_RGB888(0, 255, 255); // cyan
                        blobError = "EXCESSIVE FACE MOVEMENT";
                    }
                    else if (uTs.g_ConsecStableReadings < pTsAdv.g_ConsecutiveImages) // not stable
                    {
                        // Gray stays until the count of consecutive stable readings reaches
                        // g_ConsecutiveImages.
                        blobColor = MIL.M_RGB888(128, 128, 128); // gray
                        blobError = "TEMPERATURE NOT STABLE";
                    }
                    else
                    {
                        // All checks passed. Like the manual path, this compares the average
                        // against the threshold minus the skin offset: yellow above it, white
                        // otherwise.
                        if (uTs.g_BlobMaxAverage > (pTsUi.g_FeverThreshold - pTsUi.g_SkinOffset))
                        {
                            blobColor = MIL.M_RGB888(255, 255, 0); // yellow
                        }
                        else
                        {
                            blobColor = MIL.M_COLOR_WHITE;
                        }

                        // Every colour in the valid branch carries the same status text.
                        blobError = "MEASURING...";
                    }
                    
                    // Draw the blob.
                    MIL.MgraControl(p_gcGraphics, MIL.M_COLOR, blobColor);

                    // Corner line lengths proportional to the zoom.
                    MIL.MdispInquire(g_milDisplay, MIL.M_ZOOM_FACTOR_X, ref dispZoomPercent);

                    // Bracket arms are 8 screen pixels long, converted to buffer units: 8 at zoom
                    // 1, or 16 at zoom 0.5.
                    cornerLengthX = 8 / dispZoomPercent;
                    cornerLengthY = 8 / dispZoomPercent;

                    // Shorten the corner lines for small blobs.
                    if (uTs.g_FaceBlobRight - uTs.g_FaceBlobLeft < 2 * cornerLengthX)
                    {
                        // The test uses the unscaled blob width, but the new arm length uses the
                        // scaled width. Example: left 100 and right 106 give 6 < 16, so the arm
                        // becomes 2 * 6 / 2 = 6, and the two arms meet in the middle of the
                        // 12-pixel scaled edge.
                        cornerLengthX = scaleXgraph * (uTs.g_FaceBlobRight - uTs.g_FaceBlobLeft) / 2;
                    }

                    if (uTs.g_FaceBlobBot - uTs.g_FaceBlobTop < 2 * cornerLengthY)
                    {
                        // Same shortening for the vertical arms, based on the blob height.
                        cornerLengthY = scaleXgraph * (uTs.g_FaceBlobBot - uTs.g_FaceBlobTop) / 2;
                    }

                    // Display to the scale.
                    leftUpdate_pb = scaleXgraph * uTs.g_FaceBlobLeft;
                    // The edges are scaled the same way as the manual blobs, before the optional
                    // alignment.
                    topUpdate_pb = scaleXgraph * uTs.g_FaceBlobTop;
                    rightUpdate_pb = scaleXgraph * uTs.g_FaceBlobRight;
                    bottomUpdate_pb = scaleXgraph * uTs.g_FaceBlobBot;

                    // Same alignment as in DrawManualViolBlobs: shift the horizontal edges, scale
                    // the distance from the centre by (2 - ratio), and apply the user offsets.
                    if (pTsAdv.g_VideoGraphicsCorrection)
                    {
                        // Align thermal overlay.
                        leftUpdate_pb = leftUpdate_pb + horizPixelScale_pb;
                        rightUpdate_pb = rightUpdate_pb + horizPixelScale_pb;
                        // Each edge is adjusted separately, so a box near the edge of the frame
                        // grows or shrinks as well as moving.
                        horizAdjust_pb = (DISPLAY_WIDTH / 2 - leftUpdate_pb) * (thermalFOVAlign_pb - 1);
                        leftUpdate_pb = leftUpdate_pb + horizAdjust_pb + pVidSettings.g_GraphicsHorizOffset;
                        horizAdjust_pb = (DISPLAY_WIDTH / 2 - rightUpdate_pb) * (thermalFOVAlign_pb - 1);
                        rightUpdate_pb = rightUpdate_pb + horizAdjust_pb + pVidSettings.g_GraphicsHorizOffset;
                        horizAdjust_pb = (DISPLAY_HEIGHT / 2 - topUpdate_pb) * (thermalFOVAlign_pb - 1);
                        topUpdate_pb = topUpdate_pb + horizAdjust_pb - pVidSettings.g_GraphicsVertOffset;
                        horizAdjust_pb = (DISPLAY_HEIGHT / 2 - bottomUpdate_pb) * (thermalFOVAlign_pb - 1);
                        bottomUpdate_pb = bottomUpdate_pb + horizAdjust_pb - pVidSettings.g_GraphicsVertOffset;
                    }

                    // Corner lines.
                    MIL.MgraLine(p_gcGraphics, g_glGraphics, leftUpdate_pb, topUpdate_pb, leftUpdate_pb + cornerLengthX, topUpdate_pb);
                    // Each corner gets two lines, one horizontal and one vertical, going inward
                    // from the corner point; eight lines in total.
                    MIL.MgraLine(p_gcGraphics, g_glGraphics, leftUpdate_pb, topUpdate_pb, leftUpdate_pb, topUpdate_pb + cornerLengthY);
                    MIL.MgraLine(p_gcGraphics, g_glGraphics, rightUpdate_pb - cornerLengthX, topUpdate_pb, rightUpdate_pb, topUpdate_pb);
                    MIL.MgraLine(p_gcGraphics, g_glGraphics, rightUpdate_pb, topUpdate_pb, rightUpdate_pb, topUpdate_pb + cornerLengthY);
                    MIL.MgraLine(p_gcGraphics, g_glGraphics, leftUpdate_pb, bottomUpdate_pb, leftUpdate_pb + cornerLengthX, bottomUpdate_pb);
                    MIL.MgraLine(p_gcGraphics, g_glGraphics, leftUpdate_pb, bottomUpdate_pb - cornerLengthY, leftUpdate_pb, bottomUpdate_pb);
                    MIL.MgraLine(p_gcGraphics, g_glGraphics, rightUpdate_pb - cornerLengthX, bottomUpdate_pb, rightUpdate_pb, bottomUpdate_pb);
                    MIL.MgraLine(p_gcGraphics, g_glGraphics, rightUpdate_pb, bottomUpdate_pb - cornerLengthY, rightUpdate_pb, bottomUpdate_pb);

                    // Display to the scale.
                    tempMaxY = topUpdate_pb - (FONT_PIXELS / dispZoomPercent); // make the increments proportional to the font

                    // If the blob is near the top of the display, move the temperature text inside the blob.
                    if (tempMaxY < (FONT_PIXELS / dispZoomPercent))
                    {
                        // When the label would sit within one font height of the top, it moves 24
                        // / zoom below the bottom edge of the box.
                        tempMaxY = bottomUpdate_pb + (24 / dispZoomPercent);
                    }
                    
                    // The label shows the average plus the skin offset in the current units, then
                    // ": " and the status message.
                    MIL.MgraText(p_gcGraphics, g_glGraphics, leftUpdate_pb, tempMaxY, string.Format(pUserPref.g_TempResString, uUtility.MetricToCurrUnits_TempNoSub(uTs.g_BlobMaxAverage + pTsUi.g_SkinOffset)) + ": " + blobError);
                }

                // Draw the regions.
                drawRegions();

                // Display CR region.
                if (pTsAdv.g_VideoCenterRegion)
                {
                    // Centre marker, the same 8x8 square as in the manual path, in the context's
                    // current colour.
                    MIL.MgraRect(p_gcGraphics, g_glGraphics, DISPLAY_WIDTH / 2 - 4, DISPLAY_HEIGHT / 2 - 4, DISPLAY_WIDTH / 2 + 4, DISPLAY_HEIGHT / 2 + 4);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }       

        //***************************************************************************
        // Subroutine: drawRegions()
        // 
        // Description: Draws the regions.
        //***************************************************************************
        private static void drawRegions()
        {
            // Copies each region from uGraphics.g_glGraphics into this module's g_glGraphics in
            // display coordinates, followed by a 1-based number label. Only rectangles and
            // quadrangles are drawn as shapes. Each label is clamped so that it stays inside the
            // displayed area.
            double dispZoomPercent = 0;
            double scaleXgraph = 0;
            MIL_INT vfmType = 0;

            // Rectangle.
            double rectangleWidth = 0;
            double rectangleHeight = 0;
            double rectangleLeft = 0;
            double rectangleTop = 0;

            // Zero-wrapped polygon.
            MIL_INT numberOfPoints = 0;
            double[] pointsArrayX = null;
            double[] pointsArrayY = null;

            // Text.
            double textLeft = 0;
            double textTop = 0;

            double cameraHFOVradians_pb = 0;
            double cameraHFOVdistance_pb = 0;
            double horizPixelScale_pb = 0;
            double thermalHFOVdistance_pb = 0;
            double thermalFOVAlign_pb = 0;
            double horizAdjust_pb = 0;

            double textValueMax = 0;
            double xDrawMin = 0;
            double xDrawMax = 0;
            double yDrawMin = 0;
            double yDrawMax = 0;

            try
            {
                // With no regions the method returns before changing the context colour, so later
                // drawing keeps the colour the caller had set.
                if (uGraphics.g_NumRegions == 0)
                {
                    return;
                }

                // Region coordinates use the same factor of 2 as the blobs.
                scaleXgraph = 2; // SXGA

                // Generate scale factor.
                MIL.MdispInquire(g_milDisplay, MIL.M_ZOOM_FACTOR_X, ref dispZoomPercent);

                // Same FOV alignment factors as the Draw methods, computed once for all regions.
                if (pTsAdv.g_VideoGraphicsCorrection)
                {
                    cameraHFOVradians_pb = (pTsAdv.g_VideoLensHFOV / 2) * Math.PI / 180; // convert to radians
                    cameraHFOVdistance_pb = 2 * Math.Tan(cameraHFOVradians_pb) * pTsSetup.g_ScreeningDistance; // distance from edge to edge
                    horizPixelScale_pb = DISPLAY_WIDTH * (8 / cameraHFOVdistance_pb);

                    // Convert shift to opposite sign when flipping image.
                    if (pUserPref.g_FlipImage_Horiz)
                    {
                        horizPixelScale_pb = -horizPixelScale_pb;
                    }

                    cameraHFOVradians_pb = (pTsAdv.g_ThermalLensHFOV / 2) * Math.PI / 180; // convert to radians
                    thermalHFOVdistance_pb = 2 * Math.Tan(cameraHFOVradians_pb) * pTsSetup.g_ScreeningDistance; // distance from edge to edge
                    thermalFOVAlign_pb = cameraHFOVdistance_pb / thermalHFOVdistance_pb;
                }

                // Set color to display.
                if (uGraphics.g_RegColorBlack)
                {
                    // The black region option draws with RGB(1,1,1); the other option draws with
                    // white.
                    MIL.MgraControl(p_gcGraphics, MIL.M_COLOR, MIL.M_RGB888(1, 1, 1));
                }
                else
                {
                    MIL.MgraControl(p_gcGraphics, MIL.M_COLOR, MIL.M_COLOR_WHITE);
                }


                // Draw the regions.
                for (int i = 0; i < uGraphics.g_NumRegions; i++)
                {
                    // Graphics 0 to g_NumRegions-1 of the uGraphics list are read by index, and
                    // the graphic type decides which branch reads them.
                    MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_GRAPHIC_TYPE, ref vfmType);

                    // Rectangle.
                    if (vfmType == MIL.M_RECTANGLE)
                    {
                        // A rectangle's position is read as its centre, and the width and height
                        // are read separately.
                        MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_POSITION_X, ref rectangleLeft);
                        MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_POSITION_Y, ref rectangleTop);

                        MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_RECTANGLE_HEIGHT, ref rectangleHeight);
                        MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_RECTANGLE_WIDTH, ref rectangleWidth);

                        // The label anchor is the rectangle's top-left corner, still unscaled; the
                        // code below scales and aligns it.
                        textLeft = rectangleLeft - rectangleWidth / 2;
                        textTop = rectangleTop - rectangleHeight / 2;

                        // The edges come from the centre: with centre x 100 and width 40 they run
                        // from 80 to 120, and become 160 to 240 after scaling.
                        xDrawMin = scaleXgraph * (rectangleLeft - rectangleWidth / 2);
                        yDrawMin = scaleXgraph * (rectangleTop - rectangleHeight / 2);
                        xDrawMax = scaleXgraph * (rectangleLeft + rectangleWidth / 2);
                        yDrawMax = scaleXgraph * (rectangleTop + rectangleHeight / 2);

                        // Same alignment as for the blobs, applied to the two corners.
                        if (pTsAdv.g_VideoGraphicsCorrection)
                        {
                            // Align thermal overlay.
                            xDrawMin = xDrawMin + horizPixelScale_pb;
                            xDrawMax = xDrawMax + horizPixelScale_pb;
                            horizAdjust_pb = (DISPLAY_WIDTH / 2 - xDrawMin) * (thermalFOVAlign_pb - 1);
                            xDrawMin = xDrawMin + horizAdjust_pb + pVidSettings.g_GraphicsHorizOffset;
                            horizAdjust_pb = (DISPLAY_WIDTH / 2 - xDrawMax) * (thermalFOVAlign_pb - 1);
                            xDrawMax = xDrawMax + horizAdjust_pb + pVidSettings.g_GraphicsHorizOffset;
                            horizAdjust_pb = (DISPLAY_HEIGHT / 2 - yDrawMin) * (thermalFOVAlign_pb - 1);
                            yDrawMin = yDrawMin + horizAdjust_pb - pVidSettings.g_GraphicsVertOffset;
                            horizAdjust_pb = (DISPLAY_HEIGHT / 2 - yDrawMax) * (thermalFOVAlign_pb - 1);
                            yDrawMax = yDrawMax + horizAdjust_pb - pVidSettings.g_GraphicsVertOffset;
                        }

                        // The corners are drawn as a rectangle into this module's list, not into
                        // uGraphics.g_glGraphics.
                        MIL.MgraRect(p_gcGraphics, g_glGraphics, xDrawMin, yDrawMin, xDrawMax, yDrawMax);
                    }
                    else if (vfmType == MIL.M_QUADRANGLE)
                    {
                        // The point count sets the array sizes; each point is read by its vertex
                        // index.
                        MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_NUMBER_OF_POINTS, ref numberOfPoints);

                        pointsArrayX = null;
                        pointsArrayY = null;

                        // New arrays are made for each quadrangle, since the point count can
                        // differ between regions.
                        pointsArrayX = new double[numberOfPoints];
                        pointsArrayY = new double[numberOfPoints];

                        for (int z = 0; z < numberOfPoints; z++)
                        {
                            MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(i), z, MIL.M_POSITION_X, ref pointsArrayX[z]);
                            MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(i), z, MIL.M_POSITION_Y, ref pointsArrayY[z]);

                            if (z == 0)
                            {
                                textLeft = pointsArrayX[z];
                                textTop = pointsArrayY[z];
                            }
                            else
                            {
                                // The label goes at the leftmost vertex; when two vertices share
                                // the leftmost x, the upper one wins.
                                if ((pointsArrayX[z] < textLeft) || ((pointsArrayX[z] == textLeft) && (pointsArrayY[z] < textTop)))
                                {
                                    // use leftmost point for text location
                                    textLeft = pointsArrayX[z];
                                    textTop = pointsArrayY[z];
                                }
                            }

                            // Each point is scaled after the label test, so the label anchor stays
                            // unscaled until the shared step below.
                            pointsArrayX[z] = scaleXgraph * pointsArrayX[z];
                            pointsArrayY[z] = scaleXgraph * pointsArrayY[z];

                            if (pTsAdv.g_VideoGraphicsCorrection)
                            {
                                // Align thermal overlay.
                                pointsArrayX[z] = pointsArrayX[z] + horizPixelScale_pb;
                                // Only the x coordinate gets the lens shift; both coordinates are
                                // then scaled about the centre and offset.
                                horizAdjust_pb = (DISPLAY_WIDTH / 2 - pointsArrayX[z]) * (thermalFOVAlign_pb - 1);
                                pointsArrayX[z] = pointsArrayX[z] + horizAdjust_pb + pVidSettings.g_GraphicsHorizOffset;
                                horizAdjust_pb = (DISPLAY_HEIGHT / 2 - pointsArrayY[z]) * (thermalFOVAlign_pb - 1);
                                pointsArrayY[z] = pointsArrayY[z] + horizAdjust_pb - pVidSettings.g_GraphicsVertOffset;
                            }
                        }

                        // M_POLYGON closes the shape back to the first point.
                        MIL.MgraLines(p_gcGraphics, g_glGraphics, numberOfPoints, pointsArrayX, pointsArrayY, MIL.M_NULL, MIL.M_NULL, MIL.M_POLYGON);
                    }

                    // Display region number.
                    // Scale.
                    textTop = scaleXgraph * textTop;
                    // The label anchor is scaled and aligned exactly like the shapes, so the
                    // number follows its region.
                    textLeft = scaleXgraph * textLeft;

                    if (pTsAdv.g_VideoGraphicsCorrection)
                    {
                        // Align thermal overlay.
                        textLeft = textLeft + horizPixelScale_pb;
                        horizAdjust_pb = (DISPLAY_WIDTH / 2 - textLeft) * (thermalFOVAlign_pb - 1);
                        textLeft = textLeft + horizAdjust_pb + pVidSettings.g_GraphicsHorizOffset;
                        horizAdjust_pb = (DISPLAY_HEIGHT / 2 - textTop) * (thermalFOVAlign_pb - 1);
                        textTop = textTop + horizAdjust_pb - pVidSettings.g_GraphicsVertOffset;
                    }

                    // Check bounds.
                    textValueMax = 0;

                    // The label is clamped to x >= 0 and x <= (1280 - 60) / zoom, leaving room for
                    // five font widths. At zoom 1 that caps x at 1220.
                    if (textLeft < textValueMax)
                    {
                        textLeft = textValueMax;
                    }

                    textValueMax = (DISPLAY_WIDTH - FONT_PIXELS * 5) / dispZoomPercent;

                    if (textLeft > textValueMax)
                    {
                        textLeft = textValueMax;
                    }

                    // Top is clamped between 12 / zoom and 960 / zoom, so a label for a region at
                    // the very top is pushed down by one font height.
                    textValueMax = FONT_PIXELS / dispZoomPercent;

                    if (textTop < textValueMax)
                    {
                        textTop = textValueMax;
                    }

                    textValueMax = DISPLAY_HEIGHT / dispZoomPercent;

                    if (textTop > textValueMax)
                    {
                        textTop = textValueMax;
                    }

                    // Regions are numbered from 1 in list order.
                    MIL.MgraText(p_gcGraphics, g_glGraphics, textLeft, textTop, (i + 1).ToString());
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //***************************************************************************
        // Subroutine: DeallocateDisplay()
        // 
        // Description: Frees Mil display and buffers.
        //***************************************************************************
        public static void DeallocateDisplay()
        {
            // Deselecting comes first, so neither the buffer nor the display is freed while still
            // bound. The graphics context and list are left allocated.
            DisassociateMilVideoDisplayImage();
            FreeMilDispBuffers();
            FreeMilDisplay();
        }

        //***************************************************************************
        // Subroutine: AllocateDisplay()
        // 
        // Description: Allocates Mil display and buffers.
        //***************************************************************************
        public static void AllocateDisplay()
        {
            // Rebuilds the display after DeallocateDisplay. The buffer must be allocated before
            // the display, because it is sized from the digitizer, and both must exist before they
            // are bound to the panel and before the LUT is filled.
            MIL_INT imageBands = 0;
            MIL_INT imageType = 0;
            MIL_INT imageBitsPerPixel = 0;
            ushort endPaletteIndexU16 = 0;

            try
            {
                // AllocateMilDispBuffers reads the current digitizer, so any digitizer change must
                // happen before this call.
                AllocateMilDispBuffers();
                AllocateMilDisplay();

                // Binding to the panel needs the form's window handle, so it happens only once the
                // form is loaded.
                if (pVidUi.g_FLoaded)
                {
                    SelectMilDisplayImage(g_Form.IpanDisplay_Handle); // Select a grabbed buffer to display from the panel
                    SetupMilVideoDisplay(); // Setup video display with the graphics list
                }

                // Create the palette.
                if (uGenicam.g_milDigitizer_Vid != MIL.M_NULL)
                {
                    // Inquire bands, data type and bit depth of this digitizer.
                    MIL.MdigInquire(uGenicam.g_milDigitizer_Vid, MIL.M_SIZE_BAND, ref imageBands);
                    // Band count, data type and bit depth decide whether the grayscale LUT or the
                    // default LUT is used.
                    MIL.MdigInquire(uGenicam.g_milDigitizer_Vid, MIL.M_TYPE, ref imageType);
                    MIL.MdigInquire(uGenicam.g_milDigitizer_Vid, MIL.M_SIZE_BIT, ref imageBitsPerPixel);

                    // Allocate grayscale LUTs.
                    if (imageBands == 1)
                    {
                        // Only single-band unsigned 8-bit or 16-bit video gets the custom gray
                        // LUT; every other format, or the case without a digitizer, resets the
                        // display to the default LUT.
                        if ((imageType == 8 + MIL.M_UNSIGNED) || (imageType == 16 + MIL.M_UNSIGNED))
                        {
                            // The top index is 2^bits - 1: 255 for 8 bits, 4095 for 12 bits, 65535
                            // for 16 bits.
                            endPaletteIndexU16 = (ushort)(Math.Pow(2, imageBitsPerPixel) - 1);
                            createGrayscalePalette(0, endPaletteIndexU16);
                        }
                        else
                        {
                            // Reset LUT to look-up table.
                            MIL.MdispLut(g_milDisplay, MIL.M_DEFAULT);
                        }
                    }
                    else
                    {
                        // Reset LUT to look-up table.
                        MIL.MdispLut(g_milDisplay, MIL.M_DEFAULT);
                    }
                }
                else
                {
                    // Reset LUT to look-up table.
                    MIL.MdispLut(g_milDisplay, MIL.M_DEFAULT);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //***************************************************************************
        // Subroutine: SetIni_vVidUi()
        // 
        // Description: Set parameters in form Vid Camera UI controls.
        //
        // resize_ = true if form resize is required.
        //***************************************************************************
        public static void SetIni_vVidUi(bool resize_)
        {
            // Reapplies the stored type, index and image-size flag to the form without stopping
            // grabbing, reallocating the digitizer or resizing for the index. resize_ only matters
            // when allocDealloc_ is true, so it has no effect on this call.
            SetIni_GeniType(pVidUi.g_GeniType, false, false, resize_);
            SetIni_GeniIndex(pVidUi.g_GeniIndex, false);
            SetIni_LargeImageSize(g_LargeImageSize);
        }

        //***************************************************************************
        // Subroutine: SetIni_GeniType()
        // 
        // Description: Sets video camera GenICam type.
        //
        // type_ = Camera type.
        // stopGrabbing_ = true to stop grabbing.
        // allocDealloc_ = true to allocate or deallocate digitizer.
        // resize_ = true to resize form, if form property is set.
        //***************************************************************************
        public static void SetIni_GeniType(Genicam.E_GeniType type_, bool stopGrabbing_, bool allocDealloc_, bool resize_)
        {
            // When allocDealloc_ is true, this rebuilds the whole video chain for a new camera
            // interface: display, grab buffers, digitizer, inventory, combo boxes, then the
            // reverse allocation. With it false, only the global and the combo box change.
            try
            {
                // The method gives up at once on a system error, leaving g_GeniType unchanged.
                if (uGenicam.CheckForSystemError_Vid())
                {
                    // Occurred system error.
                    return;
                }

                // Check grabbing state.
                if (g_FLoaded)
                {
                    // Grabbing stops only if the form is loaded, grabbing is active and the caller
                    // asked for it.
                    if (uGenicam.IsGrabbing_Vid())
                    {
                        if (stopGrabbing_)
                        {
                            // Stop grabbing process.
                            uGenicam.Set_GeniGrabbing_Vid(false);
                        }
                    }
                }

                // Set GenICam camera type to global variable.
                g_GeniType = type_;

                // The combo box index is the enum's numeric value, so the combo items must follow
                // the enum order.
                if (g_FLoaded)
                {
                    g_Form.IcboGeniType_SelectedIndex = (int)g_GeniType;
                }

                // A missing interface only shows a message; the type is still stored and the
                // rebuild still runs.
                if (g_GeniType == Genicam.E_GeniType.Usb3)
                {
                    if (Genicam.g_SystemAllocated_USB3 == false)
                    {
                        uUtility.ShowInfoMessage("A USB3 port was not detected.", "Allocate Video USB3 Vision System");
                    }
                }
                else if (g_GeniType == Genicam.E_GeniType.GigE)
                {
                    if (Genicam.g_SystemAllocated_GigE == false)
                    {
                        uUtility.ShowInfoMessage("A GigE port was not detected.", "Allocate Video GigE Vision System");
                    }
                }

                if (allocDealloc_)
                {
                    // The display is released first, because it is bound to a buffer shaped by the
                    // digitizer that is about to be freed.
                    DeallocateDisplay();

                    // Free images buffer.
                    uGenicam.DeallocateImageGrabBuffers_Vid();

                    // Deallocate camera.
                    uGenicam.DeallocateDigitizer_Vid();

                    // Reinventory.
                    uGenicam.GetMilDigitizerList_Vid();

                    // Update the camera combo boxes.
                    uGenicam.PopulateCameraIndexInvoke_Vid();

                    // Calling SetIni_GeniIndex here, without reallocation, clamps the stored index
                    // to the new digitizer list before AllocateDigitizer_Vid uses it.
                    if ((uGenicam.g_DigitizerList_Vid != null) && (uGenicam.g_DigitizerList_Vid.Length > 0))
                    {
                        SetIni_GeniIndex(pVidUi.g_GeniIndex, false);

                        // Allocate camera.
                        uGenicam.AllocateDigitizer_Vid();
                    }

                    // Allocate grab buffers.
                    uGenicam.AllocateMilRawGrabBuffer_Vid();

                    // The grab buffer list is built only if a digitizer was actually allocated;
                    // the raw grab buffer above is allocated in either case.
                    if (uGenicam.IsDigitizerAllocated_Vid())
                    {
                        uGenicam.AllocMilGrabBufferList_Vid();
                    }

                    // The display is allocated after the digitizer so that its buffer and LUT
                    // match the new camera format.
                    AllocateDisplay();

                    if (pVidUi.g_FLoaded)
                    {
                        SelectMilDisplayImage(g_Form.IpanDisplay_Handle); // Select a grabbed buffer to display from the panel
                        SetupMilVideoDisplay(); // Setup video display with the graphics list

                        // The form is resized only when the caller asked for it, unlike
                        // SetIni_GeniIndex, which always resizes.
                        if (resize_)
                        {
                            // Resize the form to the selected image resolution.
                            g_Form.ResizeForm();
                        }

                        g_Form.SetDisplayTool(E_SelectedTool.zoomOutFull);
                    }

                    // Camera properties are fetched only when a digitizer exists.
                    if (uGenicam.IsDigitizerAllocated_Vid())
                    {
                        uGenicam.GetGenicamPropertiesInvoke_Vid(false);
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }


        //***************************************************************************
        // Subroutine: SetIni_GeniIndex()
        // 
        // Description: Sets Vid Camera Genicam index.
        //
        // val_ = Integer for specified index.
        // allocDealloc_ = true to allocate or deallocate digitizer.
        //***************************************************************************
        public static void SetIni_GeniIndex(Int32 val_, bool allocDealloc_)
        {
            // Sets the selected camera, clamped to the digitizer list, and can rebuild the
            // digitizer and display the same way SetIni_GeniType does, but without taking a new
            // inventory.
            try
            {
                if (uGenicam.CheckForSystemError_Vid())
                {
                    // Occurred system error.
                    return;
                }

                 // Check grabbing state.
                if (g_FLoaded)
                {
                    // Unlike SetIni_GeniType, grabbing is always stopped here when the form is
                    // loaded.
                    if (uGenicam.IsGrabbing_Vid())
                    {
                        // Stop grabbing process.
                        uGenicam.Set_GeniGrabbing_Vid(false);
                    }
                }

                // Clamping: a null list gives -1, a negative value gives 0, and a value past the
                // end gives the last index. Example: with two cameras, 5 becomes 1. With an empty
                // list, 0 becomes -1, but a negative value becomes 0.
                if (uGenicam.g_DigitizerList_Vid == null)
                {
                    val_ = -1;
                }
                else if (val_ < 0)
                {
                    // Set camera index to first one.
                    val_ = 0;
                }
                else if (val_ > (uGenicam.g_DigitizerList_Vid.Length - 1))
                {
                    // Set camera index to last one.
                    val_ = uGenicam.g_DigitizerList_Vid.Length - 1;
                }
               
                // Set camera index to global variable.
                g_GeniIndex = val_;

                // Set a new selected genicam index to combo box.
                if (g_FLoaded)
                {
                    // Set a new selected genicam index to combo box.
                    g_Form.IcboGeniIndex_SelectedIndex = g_GeniIndex;
                }

                if (allocDealloc_)
                {
                    DeallocateDisplay();

                    // Free images buffer.
                    uGenicam.DeallocateImageGrabBuffers_Vid();

                    // Deallocate camera.
                    uGenicam.DeallocateDigitizer_Vid();

                    // A digitizer is allocated only when the list has at least one entry.
                    if ((uGenicam.g_DigitizerList_Vid != null) && (uGenicam.g_DigitizerList_Vid.Length > 0))
                    {
                        // Allocate camera.
                        uGenicam.AllocateDigitizer_Vid();
                    }

                    // Allocate grab buffer.
                    uGenicam.AllocateMilRawGrabBuffer_Vid();

                    if (uGenicam.IsDigitizerAllocated_Vid())
                    {
                        uGenicam.AllocMilGrabBufferList_Vid();
                    }

                    // As in SetIni_GeniType, the display is rebuilt after the digitizer so that it
                    // takes the new camera's size and format.
                    AllocateDisplay();

                    if (pVidUi.g_FLoaded)
                    {
                        SelectMilDisplayImage(g_Form.IpanDisplay_Handle); // Select a grabbed buffer to display from the panel
                        SetupMilVideoDisplay(); // Setup video display with the graphics list

                        // Resize the form to the selected image resolution.
                        g_Form.ResizeForm();

                        g_Form.SetDisplayTool(E_SelectedTool.zoomOutFull);
                    }

                    if (uGenicam.IsDigitizerAllocated_Vid())
                    {
                        uGenicam.GetGenicamPropertiesInvoke_Vid(false);
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //***************************************************************************
        // Subroutine: SetIni_LargeImageSize()
        // 
        // Description: Sets large image size state.
        //
        // largeSize_ = true for large image size.
        //***************************************************************************
        public static void SetIni_LargeImageSize(bool largeSize_)
        {
            // Switches the large-image flag and resizes the form, keeping the image scaled in
            // proportion to the panel's new width.
            double zoomPercentBeg = 0;
            double zoomPercentEnd = 0;
            int width = 0;

            try
            {
                // The flag is stored even when the form is not loaded; the form controls update
                // only when it is.
                g_LargeImageSize = largeSize_;

                // The zoom and panel width are read before the resize, because the new zoom is
                // computed from their ratio.
                if (g_FLoaded)
                {
                    // Get zoom percentage.
                    MIL.MdispInquire(g_milDisplay, MIL.M_ZOOM_FACTOR_X, ref zoomPercentBeg);

                    // Get as before width.
                    width = g_Form.IpanDisplay_Width;

                    // Set checked state of two controls.
                    g_Form.IbtnLargeImageSize_Checked = g_LargeImageSize;
                    g_Form.IcmsLargeImageSize_Checked = g_LargeImageSize;

                    // The width is compared after ResizeForm, which changes the panel.
                    g_Form.ResizeForm();

                    // Get zoom percentage of after width.
                    zoomPercentEnd = g_Form.IpanDisplay_Width / (double)width * zoomPercentBeg;

                    // Example: a panel that grows from 640 to 1280 at zoom 0.5 moves to zoom 1.0,
                    // so the image fills the same share of the panel.
                    g_Form.ZoomDisplay(zoomPercentEnd);

                    // A message appears when no display image is allocated.
                    if (g_milDispImage == MIL.M_NULL)
                    {
                        uUtility.ShowInfoMessage("The video display is resized to the selected video camera image resolution." + "\r\n\n", "Resize Video Display");
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        #region >>> for retrieving from / saving to .ini file

        //***************************************************************************
        // Subroutine: LoadINIFixed_VidUi()
        // 
        // Description: Loads fixed data from configuration file.
        //
        // filename_ = full path name and file name of configuration file
        //***************************************************************************
        public static bool LoadINIFixed_VidUi(string filename_)
        {
            StringBuilder builder = null;

            try
            {
                builder = new StringBuilder(50);

                return true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);

                return false;
            }
        }


        //***************************************************************************
        // Subroutine: SaveINI()
        // 
        // Description: Saves parameters to configuration tab of the given file.
        //
        // filename_ = full path name and file name of configuration file
        //***************************************************************************
        public static void SaveINI(string filename_)
        {
            // Writes the six values to the "VidUi" section of filename_, one key per field.
            try
            {
                // VidUi.
                WritePrivateProfileString("VidUi", "GeniType", g_GeniType.ToString("d"), filename_);
                // "d" writes the enum and the index as decimal numbers, which is the form LoadINI
                // reads back.
                WritePrivateProfileString("VidUi", "GeniIndex", g_GeniIndex.ToString("d"), filename_);
                // A bool turns into "True" or "False" here.
                WritePrivateProfileString("VidUi", "LargeImageSize", g_LargeImageSize.ToString(), filename_);

                // Form window.
                WritePrivateProfileString("VidUi", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("VidUi", "WindowLeft", g_WindowLeft.ToString(), filename_);
                WritePrivateProfileString("VidUi", "WindowHeight", g_WindowHeight.ToString(), filename_);
                WritePrivateProfileString("VidUi", "WindowWidth", g_WindowWidth.ToString(), filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }


        //***************************************************************************
        // Subroutine: LoadINI()
        // 
        // Description: Loads parameters from configuration tab of the given file.
        //
        // filename_ = full path name and file name of configuration file
        //***************************************************************************
        public static void LoadINI(string filename_)
        {
            // retrieve from disk
            StringBuilder builder = null;
            int charsReturned = 0;

            try
            {
                // One 50-character buffer is reused for every key. A missing key returns the empty
                // default, and the returned character count tells FormatReturnedString how much of
                // the buffer is valid.
                builder = new StringBuilder(50);
 
                // Vid ui.
                charsReturned = Convert.ToInt32(GetPrivateProfileString("VidUi", "GeniType", "", builder, 50, filename_));
                // The type is accepted only between the numeric values of Usb3 and GigE before it
                // is cast back to the enum.
                g_GeniType = (Genicam.E_GeniType)uUtility.CheckInt32Range(uINI.FormatReturnedString(builder, charsReturned),
                    "Video Camera: GenICam Type", Convert.ToInt32(Genicam.E_GeniType.Usb3), Convert.ToInt32(Genicam.E_GeniType.GigE), 0, true, true);

                charsReturned = Convert.ToInt32(GetPrivateProfileString("VidUi", "GeniIndex", "", builder, 50, filename_));
                // The index is accepted over the whole Int32 range here; it is clamped to the
                // actual camera list only when SetIni_GeniIndex runs.
                g_GeniIndex = uUtility.CheckInt32Range(uINI.FormatReturnedString(builder, charsReturned),
                    "Video Camera: GenICam Camera Index", Int32.MinValue, Int32.MaxValue, -1, true, true);

                charsReturned = Convert.ToInt32(GetPrivateProfileString("VidUi", "LargeImageSize", "", builder, 50, filename_));
                // The text is checked as a boolean under the label "Video Camera: Large Image
                // Size".
                g_LargeImageSize = uUtility.CheckBoolean(uINI.FormatReturnedString(builder, charsReturned),
                    "Video Camera: Large Image Size", LARGE_IMAGE_SIZE_DEFAULT, true, true);

                // Form window.
                charsReturned = Convert.ToInt32(GetPrivateProfileString("VidUi", "WindowTop", "", builder, 50, filename_));
                // Top and left are limited to the primary screen size minus 100, so part of the
                // window stays on the primary screen.
                g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(builder, charsReturned),
                    "Video Camera: Top", 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);
                charsReturned = Convert.ToInt32(GetPrivateProfileString("VidUi", "WindowLeft", "", builder, 50, filename_));
                g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(builder, charsReturned),
                    "Video Camera: Left", 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
                charsReturned = Convert.ToInt32(GetPrivateProfileString("VidUi", "WindowHeight", "", builder, 50, filename_));
                // Height and width are limited to the full primary screen size. These values are
                // only stored here; nothing in this class applies them to the form.
                g_WindowHeight = uUtility.CheckInt32Range(uINI.FormatReturnedString(builder, charsReturned),
                    "Video Camera: Height", 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height, 0, true, true);
                charsReturned = Convert.ToInt32(GetPrivateProfileString("VidUi", "WindowWidth", "", builder, 50, filename_));
                g_WindowWidth = uUtility.CheckInt32Range(uINI.FormatReturnedString(builder, charsReturned),
                    "Video Camera: Width", 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, 0, true, true);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        #endregion
    }
}
