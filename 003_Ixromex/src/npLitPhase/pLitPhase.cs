/*
 * Drives a phase-image view on the Matrox Imaging Library (MIL). It allocates a display, a 16-bit
 * display image, a 32-bit float raw phase image, a graphics context, two graphics lists and a
 * three-band 65536-entry colour LUT, then keeps the form, the LUT and the region graphics in step
 * with static settings. A display pixel value v reads as v × PHASE_SLOPE + PHASE_MIN degrees, so
 * palette limits in degrees become LUT index spans, and rebuilding the LUT recolours the image.
 * The graphics list holds the user's regions first (g_NumRegions of them) and redrawn decorations
 * after them, and the MIL hook keeps that count and order. Settings load from and save to the
 * LitPhase INI section, and each SetIni_ setter stores a value and, once the form is loaded,
 * pushes it to the form.
 */
using Matrox.MatroxImagingLibrary;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Text;

namespace Ixromex.npLitPhase
{
    /// <summary>
    /// All state lives in static fields, so there is one phase view per process and every method
    /// reads and writes the same shared fields. Many methods return early or skip their form
    /// updates while g_FLoaded is false, and nothing in this class sets that flag.
    /// </summary>
    static class pLitPhase
    {
        //************************************************************************************
        #region Constants // ****************************************************************
        //************************************************************************************

        private const bool LARGE_IMAGE_SIZE_DEFAULT = false;

        /// <summary>
        /// Defaults for the two auto-scale checkboxes; LoadINI and the SetIni_ setters overwrite
        /// the fields that start from them.
        /// </summary>
        private const bool AUTO_SCALE_TO_REGION_DEFAULT = false;
        private const bool AUTO_SCALE_EACH_DEFAULT = false;

        private const bool OFFSET_ENABLE_DEFAULT = false;

        private const bool NOISE_REDUCTION_ENABLE_DEFAULT = false;

        /// <summary>
        /// Display size in small mode. SetIni_LargeImageSize uses these for the small size and
        /// treats PHASE_DISPLAY_WIDTH as the old width when no display width has been set yet.
        /// </summary>
        public const int PHASE_DISPLAY_WIDTH = 640;
        public const int PHASE_DISPLAY_HEIGHT = 480;

        /// <summary>
        /// Degree range of the phase scale, -360 to 0. A display pixel value v reads as v ×
        /// PHASE_SLOPE + PHASE_MIN degrees, so v = 0 is -360°, v = 18000 is -180° and v = 36000 is
        /// 0°. In the other direction the LUT index for d degrees is (d - PHASE_MIN) / PHASE_SLOPE.
        /// </summary>
        public const int PHASE_MAX = 0;
        public const int PHASE_MIN = -360;
        public const double PHASE_SLOPE = 0.01;
        public const int PHASE_OFFSET = -360;
        /// <summary>
        /// Range written into the phase offset numeric box by SetIni_PhaseOffset and passed to the
        /// check of the loaded Offset value.
        /// </summary>
        private const int PHASE_OFFSET_MIN = -180;
        private const int PHASE_OFFSET_MAX = 180;
        private const int PHASE_OFFSET_DEFAULT = 0;

        /// <summary>
        /// Range for the noise threshold box and its loaded value. PHASE_NOISE_THRESHOLD_MAX (10)
        /// is also the divisor for the margin that calcAutoScaleSliderMaxMinValues adds around the
        /// auto-scaled span.
        /// </summary>
        private const double PHASE_NOISE_THRESHOLD_MIN = 0;
        private const double PHASE_NOISE_THRESHOLD_MAX = 10;
        private const double PHASE_NOISE_THRESHOLD_DEFAULT = 1;

        private const bool OVERLAY_SHOW_DEFAULT = false;
        private const bool OVERLAY_PICTURE_DEFAULT = false;
        /// <summary>
        /// Overlay max starts at 0, the top of the scale, and overlay min starts at PHASE_MIN.
        /// </summary>
        private const int OVERLAY_MAX_DEFAULT = 0;
        private const int OVERLAY_MIN_DEFAULT = PHASE_MIN;

        /// <summary>
        /// Smallest gap, in degrees, that limitToFullRange and limitToSliderRange keep between the
        /// palette max and min. It equals PHASE_SLOPE, one LUT index.
        /// </summary>
        public const double MIN_DELTA = 0.01;
        #endregion
        //************************************************************************************
        #region Enums // *******************************************************************
        //************************************************************************************


        public enum E_RegionTransfer : int                 // The index of the tab will refer to these specific images
        {
            main = 0, // Main
            other = 1 // LockIn/Both
        };

        /// <summary>
        /// Tool choices handed to g_Form.SetDisplayTool. InteractiveModification switches back to
        /// pointer each time a new region is completed.
        /// </summary>
        public enum E_SelectedTool : int
        {
            pointer = 0,
            point = 1,
            line = 2,
            rectangle = 3,
            ellipse = 4,
            polyline = 5,
            polygon = 6,
            zoomIn = 7,
            zoomOut = 8,
            zoomOutFull = 9,
            pan = 10,
        };

        /// <summary>
        /// The integer value doubles as the combo box SelectedIndex. In
        /// SetIni_PhaseNoiseThreshIncrement it picks the numeric step 0.001, 0.01, 0.1 or 1.
        /// SaveINI writes it as its number and LoadINI reads it back within thousandth..one.
        /// </summary>
        public enum e_PhaseThreshInc : int
        {
            thousandth = 0,
            hundredth = 1,
            tenth = 2,
            one = 3,
        };
        #endregion
        //************************************************************************************
        #region Variables // ***************************************************************
        //************************************************************************************

        // INI Parameters
        public static bool g_LargeImageSize = LARGE_IMAGE_SIZE_DEFAULT;
        public static bool g_AutoScaleEach = AUTO_SCALE_EACH_DEFAULT;
        public static bool g_AutoScaleToRegion = AUTO_SCALE_TO_REGION_DEFAULT;

        /// <summary>
        /// Current palette limits in degrees. They are set through AssignSliderMaxMinValues, which
        /// rounds to two decimals, except when LoadINI assigns them directly. drawSliderPositions
        /// turns them into a LUT index span.
        /// </summary>
        public static double g_SliderMinDeg = 0;
        public static double g_SliderMaxDeg = 0;
        /// <summary>
        /// Stored defaults that are only shown as labels here. Nothing in this class moves the
        /// sliders to them.
        /// </summary>
        public static double g_DefaultSliderMinDeg = 0;
        public static double g_DefaultSliderMaxDeg = 0;

        public static bool g_OffsetEnable = OFFSET_ENABLE_DEFAULT;
        /// <summary>
        /// Offset in whole degrees; SetIni_PhaseOffset pushes it to a numeric box bounded by
        /// PHASE_OFFSET_MIN..PHASE_OFFSET_MAX.
        /// </summary>
        public static int g_PhaseOffset = PHASE_OFFSET_DEFAULT;

        public static bool g_NoiseReductionEnable = NOISE_REDUCTION_ENABLE_DEFAULT;
        /// <summary>
        /// Starts at PHASE_NOISE_THRESHOLD_MIN. calcAutoScaleSliderMaxMinValues only asks whether
        /// it is above zero, not how large it is.
        /// </summary>
        public static double g_NoiseThreshold = PHASE_NOISE_THRESHOLD_MIN;
        public static e_PhaseThreshInc g_NoiseThreshIncrement = e_PhaseThreshInc.thousandth;

        public static bool g_OverlayShow = OVERLAY_SHOW_DEFAULT;
        public static int g_OverlayMax = OVERLAY_MAX_DEFAULT;
        public static int g_OverlayMin = 0;
        /// <summary>
        /// Picks near-black (1,1,1) or white for drawn graphics, and teal versus cyan for the
        /// selection and edit colours of the list.
        /// </summary>
        public static bool g_RegColorBlack = false;
        public static bool g_ShowScaleLegend = false;
        public static bool g_ShowCenter = false;
        /// <summary>
        /// Chooses between the main and other radio buttons on the form; it is persisted as its
        /// integer value.
        /// </summary>
        public static E_RegionTransfer g_RegionTransfer = E_RegionTransfer.main;

        /// <summary>
        /// Panel expansion states, persisted by SaveINI and LoadINI; nothing else in this class
        /// reads them.
        /// </summary>
        public static bool g_OffsetPanelExpanded = false;
        public static bool g_NoisePanelExpanded = false;
        public static bool g_OverlayPanelExpanded = false;
        public static bool g_CursorPanelExpanded = false;
        public static bool g_RegionPanelExpanded = false;
        public static bool g_SliderPanelExpanded = false;

        /// <summary>
        /// Window position, saved always but loaded only when LoadINI is asked to, and checked
        /// against the primary screen size.
        /// </summary>
        public static int g_WindowTop = 0;
        public static int g_WindowLeft = 0;

        // Other Variables
        public static nvLitPhase.vLitPhase g_Form = null;

        /// <summary>
        /// Guards access to the form. While it is false, Showform creates and shows the form, and
        /// many methods skip their form work.
        /// </summary>
        public static bool g_FLoaded = false;

        /// <summary>
        /// Graphics list shown on the display. Its first g_NumRegions entries are user regions.
        /// Entries after them are decorations (dot crosshairs, scale legend, centre lines) that
        /// deleteAllGraphicsExceptRegions removes and CreateAllGraphics redraws.
        /// </summary>
        public static MIL_ID g_glGraphics = MIL.M_NULL;

        /// <summary>
        /// Second graphics list, allocated and freed together with the others.
        /// </summary>
        public static MIL_ID g_glSingleReg = MIL.M_NULL;

        /// <summary>
        /// Maintained by InteractiveModification: incremented when a drawn graphic is completed and
        /// decremented, never below zero, when one is deleted.
        /// </summary>
        public static int g_NumRegions = 0;

        /// <summary>
        /// Display size chosen by SetIni_LargeImageSize; zero until it first runs.
        /// </summary>
        public static int g_DisplayWidth = 0;
        public static int g_DisplayHeight = 0;

        public static E_SelectedTool g_SelectedTool = E_SelectedTool.pointer;

        /// <summary>
        /// Overlay buffer of the display, filled in by GetOverlayBuffer.
        /// </summary>
        public static MIL_ID g_milOverlayU8 = MIL.M_NULL;

        /// <summary>
        /// Unsigned 16-bit image shown on the display. Its pixel values index the 65536-entry LUT
        /// and feed the auto-scale statistics.
        /// </summary>
        public static MIL_ID g_milDispImageU16 = MIL.M_NULL;
        public static MIL_ID g_milDisplay = MIL.M_NULL;
        public static MIL_ID g_milRawPhaseF32 = MIL.M_NULL; // Phase Analysis: Raw Phase

        // Modulation range
        public static double g_SliderScaleRangeMaxDeg = 0;
        /// <summary>
        /// Limits of the slider scale itself, as opposed to the palette limits.
        /// CheckAndExpandSliderScaleRange only widens them, ZoomInSliderRange and
        /// ZoomOutSliderRange set them directly, and limitToSliderRange clamps values into them.
        /// </summary>
        public static double g_SliderScaleRangeMinDeg = 0;

        public static bool g_PhaseImageCreated = false;
        public static bool g_PhaseImageOpened = false;
        /// <summary>
        /// Raised only inside SetIni_vLitPhase, around the offset and noise setters, and lowered
        /// again right after them.
        /// </summary>
        public static bool g_BypassPhaseCreation = false;

        /// <summary>
        /// Three-band LUT with one 8-bit entry per possible 16-bit pixel value. The red, green and
        /// blue children are single-band views that createSpectrumPalette writes through their host
        /// addresses.
        /// </summary>
        public static MIL_ID g_milLutU8 = MIL.M_NULL;
        public static MIL_ID g_milLutRedU8 = MIL.M_NULL;
        public static MIL_ID g_milLutGreenU8 = MIL.M_NULL;
        public static MIL_ID g_milLutBlueU8 = MIL.M_NULL;

        public static string g_SaveDir = "";
        public static string g_OpenFilename = "";
        public static string g_OpenOldFilename = "";
        public static string g_ExportDir = "";

        /// <summary>
        /// Private graphics context used for every drawing call and every interactive call against
        /// g_glGraphics. Its colour follows g_RegColorBlack.
        /// </summary>
        private static MIL_ID p_gcGraphics = MIL.M_NULL;

        /// <summary>
        /// True only during the M_CANCEL call in CancelNonIdleInteraction, so that
        /// InteractiveModification doesn't count a cancelled drawing as a new region.
        /// </summary>
        private static bool p_AddRegionCancelled = false;

        /// <summary>
        /// Win32 INI reader used by LoadINI. It returns the number of characters copied into
        /// RetVal, and 0 with the empty default when a key is missing.
        /// </summary>
        [DllImport("kernel32")]
        static extern int GetPrivateProfileString(string Section,
                 string Key, string Default, StringBuilder RetVal,
                 int Size, string FilePath);

        /// <summary>
        /// Win32 INI writer used by SaveINI to write each key of the LitPhase section.
        /// </summary>
        [DllImport("kernel32")]
        static extern int WritePrivateProfileString(string section,
          string key, string val, string filePath);

        /// <summary>
        /// Kept in a static field so the delegate handed to MIL stays referenced and isn't
        /// collected by the garbage collector while MIL can still call it.
        /// </summary>
        private static MIL_GRA_HOOK_FUNCTION_PTR p_InteractiveModificationDelegate = null;
        #endregion
        //************************************************************************************
        #region Form Procedures // **********************************************************
        //************************************************************************************

        public static void Showform(System.Windows.Forms.Form owner_)
        {
            try
            {
                // When the form isn't loaded, the existing instance is reused unless it is missing
                // or disposed, and it is then shown owned by owner_. When it is loaded, it is
                // restored from minimised and activated instead of a second one being opened.
                if (!g_FLoaded)
                {
                    if (g_Form == null)
                    {
                        g_Form = new nvLitPhase.vLitPhase();
                    }
                    else
                    {
                        if (g_Form.IsDisposed)
                        {
                            g_Form = new nvLitPhase.vLitPhase();
                        }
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
                // Every try block in this class hands exceptions to ProcessException and returns
                // normally. A failing call therefore leaves the remaining steps of that method
                // undone instead of stopping the caller.
                npException.pException.ProcessException(ex);
            }
        }
        #endregion
        //************************************************************************************
        #region MIL Buffer Procedures // ****************************************************
        //************************************************************************************

        public static void AllocateMilBuffers()
        {
            // Allocation order is display, 16-bit display image (processing and display), 32-bit
            // float raw phase image, graphics context, two graphics lists, then the LUT and its
            // three band children. Image sizes come from uCal.g_ImageSizeX and g_ImageSizeY, so
            // those must be set first, and the later MIL calls in this class use these handles.
            try
            {
                // Allocate Display
                MIL.MdispAlloc(Ixromex.nuMil.uMil.g_milSystem, MIL.M_DEFAULT, "M_DEFAULT", MIL.M_WINDOWED, ref g_milDisplay);
                // Allocate Disp U16 image
                MIL.MbufAlloc2d(Ixromex.nuMil.uMil.g_milSystem, Ixromex.nuCal.uCal.g_ImageSizeX, Ixromex.nuCal.uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC + MIL.M_DISP, ref g_milDispImageU16);
                // Allocate Raw Phase F32 Image
                MIL.MbufAlloc2d(Ixromex.nuMil.uMil.g_milSystem, Ixromex.nuCal.uCal.g_ImageSizeX, Ixromex.nuCal.uCal.g_ImageSizeY, 32L + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref g_milRawPhaseF32);

                MIL.MgraAlloc(Ixromex.nuMil.uMil.g_milSystem, ref p_gcGraphics);
                MIL.MgraAllocList(Ixromex.nuMil.uMil.g_milSystem, MIL.M_DEFAULT, ref g_glGraphics);
                MIL.MgraAllocList(Ixromex.nuMil.uMil.g_milSystem, MIL.M_DEFAULT, ref g_glSingleReg);

                // 3 bands × 65536 entries × 1 row of 8-bit values, one colour per possible 16-bit
                // pixel value. The children give separate handles to the red, green and blue
                // bands.
                MIL.MbufAllocColor(Ixromex.nuMil.uMil.g_milSystem, 3, 65536, 1, 8 + MIL.M_UNSIGNED, MIL.M_LUT, ref g_milLutU8);
                MIL.MbufChildColor(g_milLutU8, MIL.M_RED, ref g_milLutRedU8);
                MIL.MbufChildColor(g_milLutU8, MIL.M_GREEN, ref g_milLutGreenU8);
                MIL.MbufChildColor(g_milLutU8, MIL.M_BLUE, ref g_milLutBlueU8);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void FreeMilBuffers()
        {
            try
            {
                // Each handle is freed only if it was allocated. The LUT band children are freed
                // before their parent g_milLutU8.
                if (g_milDispImageU16 != MIL.M_NULL)
                {
                    MIL.MbufFree(g_milDispImageU16);
                }

                if (g_milDisplay != MIL.M_NULL)
                {
                    MIL.MdispFree(g_milDisplay);
                }

                if (g_milRawPhaseF32 != MIL.M_NULL)
                {
                    MIL.MbufFree(g_milRawPhaseF32);
                }

                if (p_gcGraphics != MIL.M_NULL)
                {
                    MIL.MgraFree(p_gcGraphics);
                }

                if (g_glGraphics != MIL.M_NULL)
                {
                    MIL.MgraFree(g_glGraphics);
                }

                if (g_glSingleReg != MIL.M_NULL)
                {
                    MIL.MgraFree(g_glSingleReg);
                }

                if (g_milLutBlueU8 != MIL.M_NULL)
                {
                    MIL.MbufFree(g_milLutBlueU8);
                }

                if (g_milLutGreenU8 != MIL.M_NULL)
                {
                    MIL.MbufFree(g_milLutGreenU8);
                }

                if (g_milLutRedU8 != MIL.M_NULL)
                {
                    MIL.MbufFree(g_milLutRedU8);
                }

                if (g_milLutU8 != MIL.M_NULL)
                {
                    MIL.MbufFree(g_milLutU8);
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }
        #endregion
        //************************************************************************************
        #region Mil Graphics Control Procedures // ******************************************
        //************************************************************************************

        public static void SetupGraphicsContextInteraction(MIL_INT enable_)
        {
            try
            {

                // Applies the same enable_ value to every interactive capability of the context.
                // CreateAllGraphics turns these off before drawing decorations and back on
                // afterwards, so decorations are drawn with them off and later interactive drawing
                // runs with them on.
                MIL.MgraControl(p_gcGraphics, MIL.M_INTERACTIVE_DELETE, enable_);
                MIL.MgraControl(p_gcGraphics, MIL.M_INTERACTIVE_MOVE, enable_);
                MIL.MgraControl(p_gcGraphics, MIL.M_INTERACTIVE_STRETCH, enable_);
                MIL.MgraControl(p_gcGraphics, MIL.M_INTERACTIVE_ROTATE, enable_);
                MIL.MgraControl(p_gcGraphics, MIL.M_INTERACTIVE_LEVEL, enable_);
                MIL.MgraControl(p_gcGraphics, MIL.M_INTERACTIVE_SIZE_AND_ORIENT, enable_);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }

            return;
        }

        private static void SetupGraphicsContextColor()
        {
            MIL_INT gra_color;

            try
            {
                // Black mode uses (1,1,1) rather than zero. SetupDisplay makes M_COLOR_BLACK the
                // transparent colour of the display overlay.
                if (g_RegColorBlack)
                {
                    gra_color = (MIL_INT)MIL.M_RGB888(1, 1, 1);
                }
                else
                {
                    gra_color = MIL.M_COLOR_WHITE;
                }
                MIL.MgraControl(p_gcGraphics, MIL.M_COLOR, gra_color);

                // Small default font, transparent text background and left alignment, as used for
                // the scale legend label.
                MIL.MgraFont(p_gcGraphics, MIL.M_FONT_DEFAULT_SMALL);

                MIL.MgraControl(p_gcGraphics, MIL.M_BACKGROUND_MODE, MIL.M_TRANSPARENT);
                MIL.MgraControl(p_gcGraphics, MIL.M_TEXT_ALIGN_HORIZONTAL, MIL.M_LEFT);
                MIL.MgraControl(p_gcGraphics, MIL.M_INPUT_UNITS, MIL.M_DISPLAY);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }

            return;
        }

        public static void SetupGraphicsList()
        {
            MIL_INT gra_color;

            try
            {
                // Selected and edited graphics are drawn teal (0,128,128) in black mode and cyan
                // (0,255,255) otherwise, with multiple selection turned off and a selection radius
                // of 5.
                if (g_RegColorBlack)
                {
                    gra_color = (MIL_INT)MIL.M_RGB888(0, 128, 128);
                }
                else
                {
                    gra_color = (MIL_INT)MIL.M_RGB888(0, 255, 255);
                }

                MIL.MgraControlList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_SELECTED_COLOR, gra_color);
                MIL.MgraControlList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_MULTIPLE_SELECTION, MIL.M_DISABLE);
                MIL.MgraControlList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_EDITION_COLOR, gra_color);

                MIL.MgraControlList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_SELECTION_RADIUS, 5);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }

            return;
        }

        public static void EnableRegInteraction(MIL_INT enable_)
        {
            MIL_INT regType = 0;
            try
            {
                // Acts only on the graphic at index 0, the first region, and does nothing when
                // there are no regions. List interactivity is switched off while the flags change
                // and switched back on at the end, whether enable_ enables or disables.
                if (g_NumRegions > 0)
                {

                    MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, MIL.M_GRAPHIC_TYPE, ref regType);

                    MIL.MdispControl(g_milDisplay, MIL.M_GRAPHIC_LIST_INTERACTIVE, MIL.M_DISABLE);

                    MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, MIL.M_INTERACTIVE_DELETE, enable_);
                    MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, MIL.M_INTERACTIVE_MOVE, enable_);
                    // A dot has no extent, so stretch and rotate are left untouched for dot
                    // regions.
                    if (regType != MIL.M_GRAPHIC_TYPE_DOT)
                    {
                        MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, MIL.M_INTERACTIVE_STRETCH, enable_);
                        MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, MIL.M_INTERACTIVE_ROTATE, enable_);
                    }
                    MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, MIL.M_INTERACTIVE_LEVEL, enable_);
                    MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, MIL.M_INTERACTIVE_SIZE_AND_ORIENT, enable_);

                    MIL.MdispControl(g_milDisplay, MIL.M_GRAPHIC_LIST_INTERACTIVE, MIL.M_ENABLE);
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }

            return;
        }
        #endregion
        //************************************************************************************
        #region Delegate Procedures //*******************************************************
        //************************************************************************************

        public static void SetupInteractiveEvents()
        {
            try
            {
                /* hook up interactive modifications */
                p_InteractiveModificationDelegate = new MIL_GRA_HOOK_FUNCTION_PTR(InteractiveModification);
                // Depends on AllocateMilBuffers having created g_glGraphics. From then on,
                // interactive changes to the list call InteractiveModification.
                MIL.MgraHookFunction(g_glGraphics, MIL.M_INTERACTIVE_MODIFY, p_InteractiveModificationDelegate, IntPtr.Zero);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }
        #endregion
        //************************************************************************************
        #region Display Control Procedures //************************************************
        //************************************************************************************

        public static void SelectDisplayImage(IntPtr userWindowHandle_)
        {
            try
            {
                // Shows g_milDispImageU16 in the given window. Its pixels are coloured through the
                // LUT that createSpectrumPalette last selected, or the default one after
                // DisassociatePaletteLUT.
                MIL.MdispSelectWindow(g_milDisplay, g_milDispImageU16, userWindowHandle_);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
            return;
        }

        public static void DisassociateDisplayImage()
        {
            MIL_ID dispImage = MIL.M_NULL;

            try
            {
                if (g_milDisplay != MIL.M_NULL)
                {
                    // Asks which image is selected and deselects only when there is one. The whole
                    // step is skipped when the display was never allocated.
                    MIL.MdispInquire(g_milDisplay, MIL.M_SELECTED, ref dispImage);
                    // Check if Mil display is already associated with selected image
                    if (dispImage != MIL.M_NULL)
                    {
                        MIL.MdispSelectWindow(g_milDisplay, MIL.M_NULL, IntPtr.Zero);
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void SetupDisplay()
        {
            try
            {
                // The overlay is enabled with black as its transparent colour and then cleared to
                // transparent, so it starts invisible over the image. g_glGraphics is then
                // attached and kept updated, display scaling is turned off, the mouse is enabled
                // and the keyboard disabled.
                MIL.MdispControl(g_milDisplay, MIL.M_BACKGROUND_COLOR, MIL.M_COLOR_BLACK);
                MIL.MdispControl(g_milDisplay, MIL.M_OVERLAY, MIL.M_ENABLE);
                MIL.MdispControl(g_milDisplay, MIL.M_TRANSPARENT_COLOR, MIL.M_COLOR_BLACK);
                MIL.MdispControl(g_milDisplay, MIL.M_OVERLAY_CLEAR, MIL.M_TRANSPARENT_COLOR);
                MIL.MdispControl(g_milDisplay, MIL.M_OVERLAY_SHOW, MIL.M_ENABLE);
                /* associate the graphic list */
                MIL.MdispControl(g_milDisplay, MIL.M_ASSOCIATED_GRAPHIC_LIST_ID, g_glGraphics);
                MIL.MdispControl(g_milDisplay, MIL.M_UPDATE_GRAPHIC_LIST, MIL.M_ENABLE);
                MIL.MdispControl(g_milDisplay, MIL.M_SCALE_DISPLAY, MIL.M_DISABLE);
                MIL.MdispControl(g_milDisplay, MIL.M_MOUSE_USE, MIL.M_ENABLE);
                MIL.MdispControl(g_milDisplay, MIL.M_KEYBOARD_USE, MIL.M_DISABLE);
                MIL.MdispControl(g_milDisplay, MIL.M_GRAPHIC_LIST_INTERACTIVE, MIL.M_ENABLE);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }

            return;
        }

        public static void GetOverlayBuffer()
        {
            try
            {
                // Fetches the overlay buffer of the display; SetupDisplay is where that overlay is
                // enabled.
                MIL.MdispInquire(g_milDisplay, MIL.M_OVERLAY_ID, ref g_milOverlayU8);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void DisassociatePaletteLUT()
        {
            try
            {
                // Puts the display back on its default LUT; the next createSpectrumPalette call
                // selects g_milLutU8 again.
                MIL.MdispLut(g_milDisplay, MIL.M_DEFAULT);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
            return;
        }

        public static void CreateAllGraphics()
        {
            MIL_INT itr_state_ = 0;
            int index = 0;
            MIL_INT regType = 0;
            double centerX = 0.0;
            double centerY = 0.0;
            double LineOffset = 0.0;
            double LineLength = 0.0;
            double lineStartX = 0.0;
            double lineStartY = 0.0;
            double lineEndX = 0.0;
            double lineEndY = 0.0;
            double dispOffsetX = 0.0;
            double dispOffsetY = 0.0;
            double dispZoom = 0.0;
            double scaleLegLeft = 0.0;
            double scaleLegTop = 0.0;
            double scaleLegRight = 0.0;
            double scaleLegBottom = 0.0;
            MIL_INT gra_color = 0;
            string textLine;

            try
            {
                // Does nothing before the form is loaded, and nothing while a graphic is being
                // modified (M_INTERACTIVE_MODIFY_DURING), so decorations aren't rebuilt during a
                // drag.
                if (!g_FLoaded)
                {
                    return;
                }

                MIL.MgraInquireList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_INTERACTIVE_STATE, ref itr_state_);
                if (itr_state_ == MIL.M_INTERACTIVE_MODIFY_DURING)
                {
                    /* Don't update specific scale range or center graphics, but update general display */
                    return;
                }

                // List interactivity and context interaction are both turned off while decorations
                // are removed and redrawn, and both are turned back on at the end.
                MIL.MdispControl(g_milDisplay, MIL.M_GRAPHIC_LIST_INTERACTIVE, MIL.M_DISABLE);

                // Removes everything after the regions, so each call replaces the previous
                // decorations instead of stacking new ones on top.
                deleteAllGraphicsExceptRegions();
                SetupGraphicsContextInteraction(MIL.M_DISABLE);
                if (g_RegColorBlack)
                {
                    gra_color = (MIL_INT)MIL.M_RGB888(1, 1, 1); // black
                }
                else
                {
                    gra_color = MIL.M_COLOR_WHITE; // white
                }
                MIL.MgraControl(p_gcGraphics, MIL.M_COLOR, gra_color);

                // Zoom and pan are read once and used to size the crosshairs and place the legend
                // in image coordinates.
                MIL.MdispInquire(g_milDisplay, MIL.M_ZOOM_FACTOR_X, ref dispZoom);
                MIL.MdispInquire(g_milDisplay, MIL.M_PAN_X, ref dispOffsetX);
                MIL.MdispInquire(g_milDisplay, MIL.M_PAN_Y, ref dispOffsetY);

                // Only the regions are scanned, and only dot regions get a crosshair; other region
                // types show their own shape.
                for (index = 0; index < g_NumRegions; index++)
                {
                    MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(index), MIL.M_DEFAULT, MIL.M_GRAPHIC_TYPE, ref regType);
                    if (regType == MIL.M_GRAPHIC_TYPE_DOT)
                    {
                        MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(index), MIL.M_DEFAULT, MIL.M_POSITION_X, ref centerX);
                        MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(index), MIL.M_DEFAULT, MIL.M_POSITION_Y, ref centerY);

                        /* points are completely within the region */
                        LineOffset = (double)4 / dispZoom;
                        LineLength = (double)4 / dispZoom;

                        // Four arms surround the dot, each starting LineOffset from the centre and
                        // LineLength long. Dividing 4 by the zoom keeps both at 4 display pixels
                        // at any zoom. At zoom 2 with the dot at x = 100, the left arm runs from x
                        // = 96 to 98 and the right arm from 102 to 104.
                        lineStartX = centerX - LineOffset - LineLength;
                        lineStartY = centerY;
                        lineEndX = centerX - LineOffset;
                        lineEndY = centerY;
                        MIL.MgraLine(p_gcGraphics, g_glGraphics, lineStartX, lineStartY, lineEndX, lineEndY);

                        lineStartX = centerX + LineOffset;
                        lineStartY = centerY;
                        lineEndX = centerX + LineOffset + LineLength;
                        lineEndY = centerY;
                        MIL.MgraLine(p_gcGraphics, g_glGraphics, lineStartX, lineStartY, lineEndX, lineEndY);

                        lineStartX = centerX;
                        lineStartY = centerY - LineOffset - LineLength;
                        lineEndX = centerX;
                        lineEndY = centerY - LineOffset;
                        MIL.MgraLine(p_gcGraphics, g_glGraphics, lineStartX, lineStartY, lineEndX, lineEndY);

                        lineStartX = centerX;
                        lineStartY = centerY + LineOffset;
                        lineEndX = centerX;
                        lineEndY = centerY + LineOffset + LineLength;
                        MIL.MgraLine(p_gcGraphics, g_glGraphics, lineStartX, lineStartY, lineEndX, lineEndY);
                    }
                }

                /* draw text on top */
                if (g_ShowScaleLegend)
                {
                    // The legend anchor sits 1/32 of the image width and 1/16 of the image height
                    // in from the pan position, with both divided by the zoom. The bar is
                    // g_ScaleLegendWidth / zoom image pixels long, so it spans g_ScaleLegendWidth
                    // display pixels at any zoom.
                    scaleLegLeft = dispOffsetX + ((double)1 / (double)32) * Ixromex.nuCal.uCal.g_ImageSizeX / dispZoom;
                    scaleLegTop = dispOffsetY + ((double)1 / (double)16) * Ixromex.nuCal.uCal.g_ImageSizeY / dispZoom;
                    scaleLegRight = scaleLegLeft + (double)npMeasSettings.pMeasSettings.g_ScaleLegendWidth / dispZoom;
                    scaleLegBottom = scaleLegTop;

                    MIL.MgraLine(p_gcGraphics, g_glGraphics, scaleLegLeft, scaleLegTop, scaleLegRight, scaleLegBottom);
                    // Two ticks, each 10 display pixels long, hang down from the ends of the bar.
                    MIL.MgraLine(p_gcGraphics, g_glGraphics, scaleLegLeft, scaleLegTop, scaleLegLeft, scaleLegBottom + (double)10 / dispZoom);
                    MIL.MgraLine(p_gcGraphics, g_glGraphics, scaleLegRight, scaleLegTop, scaleLegRight, scaleLegBottom + (double)10 / dispZoom);

                    // The label is g_ScaleLegendWidth × g_PixelSize / zoom with one decimal. A
                    // width of 100 at pixel size 0.5 and zoom 2 reads "25.0 um".
                    textLine = String.Format("{0:0.0}", (npMeasSettings.pMeasSettings.g_ScaleLegendWidth * npMeasure.pMeasure.g_PixelSize / dispZoom)) + " um";
                    MIL.MgraText(p_gcGraphics, g_glGraphics, scaleLegLeft, scaleLegTop, textLine);
                }

                if (g_ShowCenter)
                {
                    // The centre cross runs edge to edge across the whole image, independent of
                    // zoom and pan.
                    centerX = Ixromex.nuCal.uCal.g_ImageSizeX / 2;
                    centerY = Ixromex.nuCal.uCal.g_ImageSizeY / 2;
                    lineStartX = 0;
                    lineStartY = centerY;
                    lineEndX = Ixromex.nuCal.uCal.g_ImageSizeX - 1;
                    lineEndY = centerY;
                    MIL.MgraLine(p_gcGraphics, g_glGraphics, lineStartX, lineStartY, lineEndX, lineEndY);

                    lineStartX = centerX;
                    lineStartY = 0;
                    lineEndX = centerX;
                    lineEndY = Ixromex.nuCal.uCal.g_ImageSizeY - 1;
                    MIL.MgraLine(p_gcGraphics, g_glGraphics, lineStartX, lineStartY, lineEndX, lineEndY);
                }

                // Both interaction switches turned off above are restored here, after all
                // decorations are in the list.
                SetupGraphicsContextInteraction(MIL.M_ENABLE);
                MIL.MdispControl(g_milDisplay, MIL.M_GRAPHIC_LIST_INTERACTIVE, MIL.M_ENABLE);

            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        private static void deleteAllGraphicsExceptRegions()
        {
            MIL_INT numGraphics = 0;
            int index = 0;

            MIL.MgraInquireList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_NUMBER_OF_GRAPHICS, ref numGraphics);

            // Walks from the last index down to g_NumRegions, so a deletion never shifts the
            // indices still to be visited. With 2 regions and 7 graphics it deletes indices 6, 5,
            // 4, 3 and 2, and keeps 0 and 1.
            for (index = (int)numGraphics - 1; index >= g_NumRegions; index--)
            {
                MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(index), MIL.M_DEFAULT, MIL.M_DELETE, MIL.M_DEFAULT);
            }
        }

        public static void SetRegionColor()
        {
            MIL_INT numGraphics = 0;
            int index = 0;
            MIL_INT gra_color = 0;

            // Refreshes the context colour and list colours first, then recolours every graphic in
            // the list, decorations included, to near-black or white. An empty list returns after
            // the first two steps.
            SetupGraphicsContextColor();
            SetupGraphicsList();

            if (g_RegColorBlack)
            {
                gra_color = (MIL_INT)MIL.M_RGB888(1, 1, 1); // black
            }
            else
            {
                gra_color = MIL.M_COLOR_WHITE; // white
            }

            MIL.MgraInquireList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_NUMBER_OF_GRAPHICS, ref numGraphics);

            if (numGraphics == 0)
            {
                return;
            }

            for (index = 0; index < numGraphics; index++)
            {
                MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(index), MIL.M_DEFAULT, MIL.M_COLOR, gra_color);
            }
        }

        public static void CancelNonIdleInteraction()
        {
            MIL_INT itr_state = 0;

            try
            {
                /* Cancel interactions that aren't idle */
                MIL.MgraInquireList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_INTERACTIVE_STATE, ref itr_state);
                // Only a non-idle list, with a drawing or edit under way, is cancelled. The flag
                // brackets the M_CANCEL call so that the hook event it fires skips region
                // counting.
                if (itr_state != MIL.M_INTERACTIVE_IDLE)
                {
                    p_AddRegionCancelled = true;
                    MIL.MgraInteractive(p_gcGraphics, g_glGraphics, MIL.M_CANCEL, MIL.M_DEFAULT, MIL.M_DEFAULT);
                    p_AddRegionCancelled = false;
                    // Stats recalculated in hook function
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void InteractivePointCreation()
        {
            try
            {
                // Starts an interactive dot drawing into g_glGraphics. When it completes, the hook
                // counts it as a region, moves it into the region block and resets the tool to
                // pointer.
                MIL.MgraInteractive(p_gcGraphics, g_glGraphics, MIL.M_GRAPHIC_TYPE_DOT, MIL.M_DEFAULT, MIL.M_DEFAULT);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void InteractiveLineCreation()
        {
            try
            {
                // Same flow as the dot tool, for a line region.
                MIL.MgraInteractive(p_gcGraphics, g_glGraphics, MIL.M_GRAPHIC_TYPE_LINE, MIL.M_DEFAULT, MIL.M_DEFAULT);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void InteractivePolylineCreation()
        {
            try
            {
                // Same flow as the dot tool, for a polyline region.
                MIL.MgraInteractive(p_gcGraphics, g_glGraphics, MIL.M_GRAPHIC_TYPE_POLYLINE, MIL.M_DEFAULT, MIL.M_DEFAULT);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void InteractiveRectangleCreation()
        {
            try
            {
                // Same flow as the dot tool, for a rectangle region.
                MIL.MgraInteractive(p_gcGraphics, g_glGraphics, MIL.M_GRAPHIC_TYPE_RECT, MIL.M_DEFAULT, MIL.M_DEFAULT);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void InteractiveEllipseCreation()
        {
            try
            {
                // Ellipse drawing limited to axis-aligned arcs.
                MIL.MgraInteractive(p_gcGraphics, g_glGraphics, MIL.M_GRAPHIC_TYPE_ARC, MIL.M_AXIS_ALIGNED_ELLIPSE, MIL.M_DEFAULT);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void InteractivePolygonCreation()
        {
            try
            {
                // Same flow as the dot tool, for a polygon region.
                MIL.MgraInteractive(p_gcGraphics, g_glGraphics, MIL.M_GRAPHIC_TYPE_POLYGON, MIL.M_DEFAULT, MIL.M_DEFAULT);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// MIL hook for g_glGraphics. A finished new graphic shows up as an idle state on an
        /// M_INTERACTIVE_MODIFY_DURING event outside a cancel. A deletion shows up as
        /// M_DELETED_COMPLETE or M_DELETED_DURING while idle, dragging or pasting. Either case
        /// calls CreateAllGraphics and has the form recompute region statistics, and the hook
        /// returns M_NULL on every path.
        /// </summary>
        private static MIL_INT InteractiveModification(MIL_INT hookType_, MIL_ID eventId_, IntPtr UserDataPtr)
        {
            MIL_INT itr_state_ = 0;
            MIL_INT hook_type_ = 0;
            MIL_INT regType = 0;
            bool regCreated = false;
            bool regDeleted = false;
            MIL_INT[] userData = new MIL_INT[1] { 0 };
            MIL_INT rangeStart = 0;
            MIL_INT rangeEnd = 0;
            MIL_INT numNonCargo = 0;

            try
            {

                MIL.MgraGetHookInfo(eventId_, MIL.M_HOOK_TYPE, ref hook_type_);
                MIL.MgraGetHookInfo(eventId_, MIL.M_INTERACTIVE_STATE, ref itr_state_);

                if (itr_state_ == MIL.M_INTERACTIVE_IDLE && hook_type_ == MIL.M_INTERACTIVE_MODIFY_DURING && !p_AddRegionCancelled)
                {
                    MIL.MgraGetHookInfo(eventId_, MIL.M_INTERACTIVE_SELECTED_INDEX, ref regType);

                    g_NumRegions++;

                    MIL.MgraInquireList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_NUMBER_OF_GRAPHICS, ref numNonCargo);
                    // A new graphic lands at the end of the list, after any decorations. MgraCopy
                    // with M_MOVE takes the last graphic (index numNonCargo - 1) and inserts it at
                    // index g_NumRegions - 1, keeping all regions ahead of the decorations.
                    // Example: 2 regions plus 3 decoration lines and a new rectangle at index 5.
                    // The count becomes 3, and since 6 > 3, index 5 moves to index 2.
                    if (numNonCargo > g_NumRegions)
                    {
                        rangeStart = g_NumRegions - 1;
                        rangeEnd = 1;
                        userData[0] = numNonCargo - 1;
                        MIL.MgraCopy(g_glGraphics, g_glGraphics, MIL.M_MOVE, MIL.M_GRAPHIC_INDEX(rangeStart), rangeEnd, userData, IntPtr.Zero, MIL.M_DEFAULT);
                    }

                    // Drops back to the pointer tool so the next click doesn't start another
                    // drawing.
                    g_Form.SetDisplayTool(E_SelectedTool.pointer);
                    regCreated = true;
                }

                if ((itr_state_ == MIL.M_INTERACTIVE_IDLE) || (itr_state_ == MIL.M_INTERACTIVE_DRAG) || (itr_state_ == MIL.M_INTERACTIVE_PASTE))
                {
                    if ((hook_type_ == MIL.M_DELETED_COMPLETE) || (hook_type_ == MIL.M_DELETED_DURING))
                    {
                        // Guards the count against going below zero.
                        if (g_NumRegions > 0)
                        {
                            g_NumRegions--;
                        }
                        regDeleted = true;
                    }
                }

                if (regCreated | regDeleted)
                {
                    CreateAllGraphics();
                    g_Form.CalcRegionStats();
                }

                return MIL.M_NULL;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }

            return MIL.M_NULL;
        }
        #endregion
        //************************************************************************************
        #region Slider Procedures // ********************************************************
        //************************************************************************************

        public static void SetMaxMinInputBoxRanges()
        {
            try
            {
                if (!g_FLoaded)
                {
                    return;
                }
                // Both numeric boxes accept PHASE_MIN..0, which is -360..0.
                g_Form.InudSliderMin_Maximum = (decimal)0;
                g_Form.InudSliderMin_Minimum = (decimal)PHASE_MIN;
                g_Form.InudSliderMax_Maximum = (decimal)0;
                g_Form.InudSliderMax_Minimum = (decimal)PHASE_MIN;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        // If modulation range is larger than palette max and min, expand
        public static bool CheckAndExpandSliderScaleRange() // returns variable if expanded or not
        {
            bool MaxExpanded = false;
            bool MinExpanded = false;

            try
            {
                // Only widens the scale, never narrows it: a palette max above the scale max
                // raises the scale max, and a palette min below the scale min lowers it. With a
                // scale of -200..-100 and a palette of -250..-150, the scale becomes -250..-100
                // and true tells callers to redraw it. An exception returns false.
                if (g_SliderMaxDeg > g_SliderScaleRangeMaxDeg)
                {
                    g_SliderScaleRangeMaxDeg = g_SliderMaxDeg;
                    MaxExpanded = true;
                }
                if (g_SliderMinDeg < g_SliderScaleRangeMinDeg)
                {
                    g_SliderScaleRangeMinDeg = g_SliderMinDeg;
                    MinExpanded = true;
                }
                return (MaxExpanded | MinExpanded);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }

            return false;
        }

        public static void DrawCurrentSliderPositions()
        {
            drawSliderPositions(g_SliderMinDeg, g_SliderMaxDeg);
        }

        private static void drawSliderPositions(double sliderMinDeg_, double sliderMaxDeg_)
        {
            ushort endIndex_ = 0;

            try
            {
                if (!g_FLoaded)
                {
                    return;
                }

                // Pushes the limits to both slider thumbs and both numeric boxes, and redraws the
                // palette scale. It then rebuilds the LUT for the matching index span and repaints
                // the palette strip.
                g_Form.IMoveSliderHiValue(sliderMaxDeg_);
                g_Form.IMoveSliderLowValue(sliderMinDeg_);
                g_Form.InudSliderMax_Value = (decimal)sliderMaxDeg_;
                g_Form.InudSliderMin_Value = (decimal)sliderMinDeg_;

                g_Form.IDrawPaletteScale(sliderMinDeg_, sliderMaxDeg_);

                // Degrees become LUT indices as (d - PHASE_MIN) / PHASE_SLOPE, rounded by
                // Convert.ToUInt16, so -180° gives 18000 and 0° gives 36000. A result outside
                // 0..65535 throws OverflowException, and then the LUT isn't rebuilt.
                ushort startIndex_ = Convert.ToUInt16((sliderMinDeg_ - PHASE_MIN) / PHASE_SLOPE);
                endIndex_ = Convert.ToUInt16((sliderMaxDeg_ - PHASE_MIN) / PHASE_SLOPE);
                createSpectrumPalette(startIndex_, endIndex_);

                drawSpectrumPalette();
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void CheckAndAssignSliderMinMaxValues(double sliderMinDeg_, double sliderMaxDeg_, nuPalette.uPalette.E_Slider activeSlider_, bool limitToSliderRange_)
        {
            double sMax_, sMin_;

            try
            {
                sMax_ = sliderMaxDeg_;
                sMin_ = sliderMinDeg_;

                // Clamps the values to the full -360..0 first, then optionally into the current
                // slider scale, then stores them rounded. activeSlider_ decides which end gives
                // way when the two end up closer than MIN_DELTA.
                limitToFullRange(ref sMin_, ref sMax_, activeSlider_);
                if (limitToSliderRange_)
                {
                    limitToSliderRange(ref sMin_, ref sMax_, activeSlider_);
                }

                AssignSliderMaxMinValues(sMin_, sMax_);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        private static void limitToFullRange(ref double min_, ref double max_, nuPalette.uPalette.E_Slider activeSlider_)
        {
            double maxScale_, minScale_;

            try
            {
                maxScale_ = PHASE_MAX;
                minScale_ = PHASE_MIN;

                // Each limit is clamped on its own into PHASE_MIN..PHASE_MAX, so a max of 15
                // becomes 0 and a min of -400 becomes -360.
                if (max_ > maxScale_)
                {
                    max_ = maxScale_;
                }
                else if (max_ < minScale_)
                {
                    max_ = minScale_;
                }

                if (min_ > maxScale_)
                {
                    min_ = maxScale_;
                }
                else if (min_ < minScale_)
                {
                    min_ = minScale_;
                }

                // When the limits are no more than MIN_DELTA apart, or crossed, one of them is
                // moved to sit exactly MIN_DELTA from the other. At the top bound the min moves
                // down, at the bottom bound the max moves up, and otherwise the active slider's
                // end moves. Max 0 and min 0 give min -0.01. Min -100 and max -100.005 with the
                // max slider active give max -99.99.
                if (max_ <= min_ + MIN_DELTA)
                {
                    if (max_ == maxScale_)
                    {
                        min_ = max_ - MIN_DELTA;
                    }
                    else if (min_ == minScale_)
                    {
                        max_ = min_ + MIN_DELTA;
                    }
                    else
                    {
                        if (activeSlider_ == nuPalette.uPalette.E_Slider.max)
                        {
                            max_ = min_ + MIN_DELTA;
                        }
                        else
                        {
                            min_ = max_ - MIN_DELTA;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        private static void limitToSliderRange(ref double sliderMin_, ref double sliderMax_, nuPalette.uPalette.E_Slider activeSlider_)
        {
            try
            {
                // Applies the same rules as limitToFullRange against
                // g_SliderScaleRangeMinDeg..g_SliderScaleRangeMaxDeg, so a limit can't leave the
                // scale the sliders currently show.
                if (sliderMax_ > g_SliderScaleRangeMaxDeg)
                {
                    sliderMax_ = g_SliderScaleRangeMaxDeg;
                }
                else if (sliderMax_ < g_SliderScaleRangeMinDeg)
                {
                    sliderMax_ = g_SliderScaleRangeMinDeg;
                }

                if (sliderMin_ > g_SliderScaleRangeMaxDeg)
                {
                    sliderMin_ = g_SliderScaleRangeMaxDeg;
                }
                else if (sliderMin_ < g_SliderScaleRangeMinDeg)
                {
                    sliderMin_ = g_SliderScaleRangeMinDeg;
                }

                if (sliderMax_ <= sliderMin_ + MIN_DELTA)
                {
                    if (sliderMax_ == g_SliderScaleRangeMaxDeg)
                    {
                        sliderMin_ = sliderMax_ - MIN_DELTA;
                    }
                    else if (sliderMin_ == g_SliderScaleRangeMinDeg)
                    {
                        sliderMax_ = sliderMin_ + MIN_DELTA;
                    }
                    else
                    {
                        if (activeSlider_ == nuPalette.uPalette.E_Slider.max)
                        {
                            sliderMax_ = sliderMin_ + MIN_DELTA;
                        }
                        else
                        {
                            sliderMin_ = sliderMax_ - MIN_DELTA;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void AssignSliderMaxMinValues(double sliderMinDeg_, double sliderMaxDeg_)
        {
            try
            {
                // Rounding to two decimals matches PHASE_SLOPE, so each stored limit maps to one
                // LUT index. -123.456 is stored as -123.46, which is index 23654.
                g_SliderMaxDeg = Math.Round((double)sliderMaxDeg_, 2);
                g_SliderMinDeg = Math.Round((double)sliderMinDeg_, 2);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void ZoomInSliderRange()
        {
            double sliderMax_ = 0;
            double sliderMin_ = 0;
            double intervalOffset_ = 0;

            try
            {
                sliderMax_ = g_SliderMaxDeg;
                sliderMin_ = g_SliderMinDeg;

                // new range = 50% of the old range
                intervalOffset_ = Math.Abs((sliderMax_ - sliderMin_) / 4);
                // The margin is a quarter of the palette span, rounded to one decimal and at least
                // 0.4, and it is added on each side to form the slider scale. Palette -200..-100
                // has span 100 and margin 25, giving scale -225..-75. Palette -100.5..-100 has
                // margin 0.125, rounded to 0.1 and raised to 0.4, giving scale -100.9..-99.6.
                intervalOffset_ = Math.Round((double)intervalOffset_, 1);
                if (intervalOffset_ < 0.4)
                {
                    intervalOffset_ = 0.4;
                }

                sliderMax_ = sliderMax_ + intervalOffset_;
                sliderMin_ = sliderMin_ - intervalOffset_;

                // The widened scale is clamped into -360..0 by the full-range rules, with the max
                // end giving way if the two collide.
                limitToFullRange(ref sliderMin_, ref sliderMax_, nuPalette.uPalette.E_Slider.max);

                g_SliderScaleRangeMaxDeg = sliderMax_;
                g_SliderScaleRangeMinDeg = sliderMin_;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void ZoomOutSliderRange()
        {
            try
            {
                // Resets the scale to the full -360..0 without touching the palette limits.
                g_SliderScaleRangeMaxDeg = PHASE_MAX;
                g_SliderScaleRangeMinDeg = PHASE_MIN;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void AutoScale()
        {
            try
            {
                if (!g_FLoaded)
                {
                    return;
                }

                // Order matters here. The palette limits come from image statistics first,
                // ZoomInSliderRange then fits the scale around those new limits, and only then are
                // the scale and the slider positions drawn, with the LUT and palette strip.
                calcAutoScaleSliderMaxMinValues();

                ZoomInSliderRange();

                g_Form.IDrawSliderScale(g_SliderScaleRangeMinDeg, g_SliderScaleRangeMaxDeg);

                DrawCurrentSliderPositions();
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        private static void calcAutoScaleSliderMaxMinValues()
        {
            MIL_ID milMask = MIL.M_NULL;
            MIL_ID milStatResult1 = MIL.M_NULL;
            double temp_max = 0;  // this value is not in degrees yet
            double temp_min = 0;  // "
            double temp_double1 = 0;

            double temp_max_deg = 0;  // this value is in degrees
            double temp_min_deg = 0;
            double temp_deltaToChange = 0;
            MIL_ID milMask2 = MIL.M_NULL;

            try
            {
                // The statistics context computes only max and min. The context, the result buffer
                // and the optional 1-bit mask are all released in finally, including after the
                // return at the end of the try.
                MIL.MimAlloc(Ixromex.nuMil.uMil.g_milSystem, MIL.M_STATISTICS_CONTEXT, MIL.M_DEFAULT, ref milMask);
                MIL.MimControl(milMask, MIL.M_STAT_MAX, MIL.M_ENABLE);
                MIL.MimControl(milMask, MIL.M_STAT_MIN, MIL.M_ENABLE);

                MIL.MimAllocResult(Ixromex.nuMil.uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_STATISTICS_RESULT, ref milStatResult1);

                /* Scale Palette to Region */
                if (g_AutoScaleToRegion && g_NumRegions > 0)
                {
                    // With region scaling on and at least one region, the whole graphics list is
                    // rasterised with fill as the image's region, so the statistics cover only
                    // those pixels. The region is deleted right after, so later processing sees
                    // the full image.
                    MIL.MbufSetRegion(g_milDispImageU16, g_glGraphics, MIL.M_DEFAULT, MIL.M_RASTERIZE + MIL.M_FILL_REGION, MIL.M_DEFAULT);

                    /* calculation */
                    MIL.MimStatCalculate(milMask, g_milDispImageU16, milStatResult1, MIL.M_DEFAULT);

                    MIL.MbufSetRegion(g_milDispImageU16, MIL.M_NULL, MIL.M_DEFAULT, MIL.M_DELETE, MIL.M_DEFAULT);
                }
                else
                {
                    MIL.MimStatCalculate(milMask, g_milDispImageU16, milStatResult1, MIL.M_DEFAULT);
                }

                /* auto scale slider min and max */
                MIL.MimGetResult(milStatResult1, MIL.M_STAT_MAX + MIL.M_TYPE_MIL_DOUBLE, ref temp_double1);
                MIL.MimGetResult(milStatResult1, MIL.M_STAT_MIN + MIL.M_TYPE_MIL_DOUBLE, ref temp_min);
                temp_max = temp_double1;
                // Pixel statistics become degrees as v × PHASE_SLOPE + PHASE_MIN, so a min of
                // 18000 and a max of 27000 give -180° and -90°.
                temp_max_deg = temp_max * PHASE_SLOPE + PHASE_MIN;  // this creates the temps in degree values
                temp_min_deg = temp_min * PHASE_SLOPE + PHASE_MIN;

                if (g_NoiseReductionEnable && g_NoiseThreshold > 0)
                {
                    // The second pass runs only when an extreme sits exactly at PHASE_MIN, meaning
                    // some pixel value is 0. A 1-bit mask of pixels greater than 0 becomes the
                    // region, so zero-valued pixels drop out of the second max and min. This pass
                    // uses only that mask, not the graphics regions.
                    if ((temp_min_deg == PHASE_MIN) || (temp_max_deg == PHASE_MIN))
                    {
                        // Create a bit image in binary for noise threshold otherwise this step is pointless
                        MIL.MbufAlloc2d(Ixromex.nuMil.uMil.g_milSystem, Ixromex.nuCal.uCal.g_ImageSizeX, Ixromex.nuCal.uCal.g_ImageSizeY, 1 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref milMask2);
                        MIL.MimBinarize(g_milDispImageU16, milMask2, MIL.M_FIXED + MIL.M_GREATER, 0, 0);
                        MIL.MbufSetRegion(g_milDispImageU16, milMask2, MIL.M_DEFAULT, MIL.M_RASTERIZE, MIL.M_DEFAULT);

                        MIL.MimStatCalculate(milMask, g_milDispImageU16, milStatResult1, MIL.M_DEFAULT);
                        MIL.MbufSetRegion(g_milDispImageU16, MIL.M_NULL, MIL.M_DEFAULT, MIL.M_DELETE, MIL.M_DEFAULT);

                        /* auto scale slider min and max */
                        MIL.MimGetResult(milStatResult1, MIL.M_STAT_MAX + MIL.M_TYPE_MIL_DOUBLE, ref temp_double1);
                        MIL.MimGetResult(milStatResult1, MIL.M_STAT_MIN + MIL.M_TYPE_MIL_DOUBLE, ref temp_min);
                        temp_max = temp_double1;
                        temp_max_deg = temp_max * PHASE_SLOPE + PHASE_MIN;  // this creates the temps in degree values
                        temp_min_deg = temp_min * PHASE_SLOPE + PHASE_MIN;
                    }
                }

                // Adds a margin of one tenth of the span on each side, with a minimum of 0.1°. A
                // span of -180..-90 gets a margin of 9 and becomes -189..-81. A flat image at -50°
                // gets a margin of 0.1 and becomes -50.1..-49.9.
                temp_deltaToChange = (temp_max_deg - temp_min_deg) / PHASE_NOISE_THRESHOLD_MAX;

                if (temp_deltaToChange < 0.1)
                {
                    temp_deltaToChange = 0.1;
                }

                temp_max_deg = temp_max_deg + temp_deltaToChange;
                temp_min_deg = temp_min_deg - temp_deltaToChange;

                // The padded limits are clamped into -360..0 with the max end giving way, then
                // rounded and stored as the palette limits.
                limitToFullRange(ref temp_min_deg, ref temp_max_deg, nuPalette.uPalette.E_Slider.max);
                AssignSliderMaxMinValues(temp_min_deg, temp_max_deg);

                return;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
            finally
            {
                if (milStatResult1 != MIL.M_NULL)
                {
                    MIL.MimFree(milStatResult1);
                }

                /* free the mask buffer */
                if (milMask != MIL.M_NULL)
                {
                    MIL.MimFree(milMask);
                }

                if (milMask2 != MIL.M_NULL)
                {
                    MIL.MbufFree(milMask2);
                }
            }
        }

        public static void UpdateDefaultMaxMinLabels()
        {
            if (!g_FLoaded)
            {
                return;
            }

            // Shows the stored defaults with two decimals, the same format
            // SetIni_SliderSetDefaults uses.
            g_Form.IlblSliderMaxDefault_Text = String.Format("{0:0.00}", g_DefaultSliderMaxDeg);
            g_Form.IlblSliderMinDefault_Text = String.Format("{0:0.00}", g_DefaultSliderMinDeg);
        }

        private static void drawSpectrumPalette()
        {
            int i = 0;
            int iHeight = 0;
            int iWidth = 0;
            ushort FP_i = 0;
            Pen oPen = null;

            short iRed = 0;
            short iGreen = 0;
            short iBlue = 0;

            Bitmap newImage = null;

            byte[] arrRed = null;
            byte[] arrGreen = null;
            byte[] arrBlue = null;

            int iStep = 0;

            int i_8_32 = 0;
            double i_Rem_8_32 = 0;

            byte b1 = 0;
            byte b128 = 0;
            byte b255 = 0;
            byte b160 = 0;

            double factor = 0;

            try
            {
                if (!g_FLoaded)
                {
                    return;
                }

                // Builds the full fixed colour ramp over indices 0..65535 in managed arrays,
                // independent of the slider limits, then paints it as a vertical strip for the
                // form's palette picture box.
                arrRed = new byte[65536];
                arrGreen = new byte[65536];
                arrBlue = new byte[65536];

                iStep = 12;
                b1 = 1;
                b128 = 128;
                b255 = 255;
                b160 = 160;

                // The 65536 entries split into 12 equal segments of factor = 5461.33 entries each.
                // The segment is floor(i / factor), with the quotient first rounded to 5 decimals,
                // and i_Rem_8_32 is the position inside that segment. Index 10923 gives 2.00006,
                // so segment 2 with remainder 0.33.
                factor = (double)65536 / iStep;

                for (i = 0; i <= 65535; i++)
                {
                    i_8_32 = Convert.ToInt32(Math.Floor(Math.Round(i / factor, 5, MidpointRounding.AwayFromZero)));
                    i_Rem_8_32 = (double)i - i_8_32 * factor;

                    // Each case interpolates linearly from its start colour to its end colour, and
                    // each segment starts at the colour the previous one ends with. The ramp
                    // starts at (10,1,20), passes through (128,1,255), (1,1,160), (1,160,160),
                    // (1,255,255), (1,160,1), (255,255,1) and (160,1,1), and ends at
                    // (255,255,255).
                    switch (i_8_32)
                    {
                        case 0:
                            arrRed[i] = Convert.ToByte(i_Rem_8_32 * (b128 - 10) / factor + 10);
                            arrGreen[i] = b1;
                            arrBlue[i] = Convert.ToByte(i_Rem_8_32 * (b255 - 20) / factor + 20);
                            break;

                        case 1:
                            arrRed[i] = Convert.ToByte(i_Rem_8_32 * (b1 - b128) / factor + b128);
                            arrGreen[i] = b1;
                            arrBlue[i] = Convert.ToByte(i_Rem_8_32 * (b160 - b255) / factor + b255);
                            break;

                        case 2:
                            arrRed[i] = b1;
                            arrGreen[i] = b1;
                            arrBlue[i] = Convert.ToByte(i_Rem_8_32 * (b255 - b160) / factor + b160);
                            break;

                        case 3:
                            arrRed[i] = b1;
                            arrGreen[i] = Convert.ToByte(i_Rem_8_32 * (b160 - b1) / factor + b1);
                            arrBlue[i] = Convert.ToByte(i_Rem_8_32 * (b160 - b255) / factor + b255);
                            break;

                        case 4:
                            arrRed[i] = b1;
                            arrGreen[i] = Convert.ToByte(i_Rem_8_32 * (b255 - b160) / factor + b160);
                            arrBlue[i] = Convert.ToByte(i_Rem_8_32 * (b255 - b160) / factor + b160);
                            break;

                        case 5:
                            arrRed[i] = b1;
                            arrGreen[i] = Convert.ToByte(i_Rem_8_32 * (b160 - b255) / factor + b255);
                            arrBlue[i] = Convert.ToByte(i_Rem_8_32 * (b1 - b255) / factor + b255);
                            break;

                        case 6:
                            arrRed[i] = b1;
                            arrGreen[i] = Convert.ToByte(i_Rem_8_32 * (b255 - b160) / factor + b160);
                            arrBlue[i] = b1;
                            break;

                        case 7:
                            arrRed[i] = Convert.ToByte(i_Rem_8_32 * (b255 - b1) / factor + b1);
                            arrGreen[i] = Convert.ToByte(i_Rem_8_32 * (b255 - b255) / factor + b255);
                            arrBlue[i] = b1;
                            break;

                        case 8:
                            arrRed[i] = Convert.ToByte(i_Rem_8_32 * (b255 - b255) / factor + b255);
                            arrGreen[i] = Convert.ToByte(i_Rem_8_32 * (b128 - b255) / factor + b255);
                            arrBlue[i] = b1;
                            break;

                        case 9:
                            arrRed[i] = Convert.ToByte(i_Rem_8_32 * (b160 - b255) / factor + b255);
                            arrGreen[i] = Convert.ToByte(i_Rem_8_32 * (b1 - b128) / factor + b128);
                            arrBlue[i] = b1;
                            break;

                        case 10:
                            arrRed[i] = Convert.ToByte(i_Rem_8_32 * (b255 - b160) / factor + b160);
                            arrGreen[i] = b1;
                            arrBlue[i] = Convert.ToByte(i_Rem_8_32 * (b128 - b1) / factor + b1);
                            break;

                        case 11:
                            arrRed[i] = Convert.ToByte(i_Rem_8_32 * (b255 - b255) / factor + b255);
                            arrGreen[i] = Convert.ToByte(i_Rem_8_32 * (b255 - b1) / factor + b1);
                            arrBlue[i] = Convert.ToByte(i_Rem_8_32 * (b255 - b128) / factor + b128);
                            break;

                    }

                }

                // Row i of the strip samples index 65535 - i × 65535 / height, so the top row
                // shows entry 65535 and the bottom row entry 0. With a height of 300, row 150 maps
                // to index 32767.
                iHeight = g_Form.IpicPalette_Height;
                iWidth = g_Form.IpicPalette_Width;
                oPen = new Pen(Color.White);
                oPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                oPen.Width = (float)(1);

                newImage = new Bitmap(iWidth, iHeight);
                using (Graphics gFinalPal = Graphics.FromImage(newImage))
                {
                    // Make it a vertical
                    for (i = 0; i <= iHeight; i++)
                    {
                        FP_i = Convert.ToUInt16((double)i / ((double)iHeight / (double)65535));
                        iRed = (short)arrRed[(int)65535 - FP_i];
                        iGreen = (short)arrGreen[(int)65535 - FP_i];
                        iBlue = (short)arrBlue[(int)65535 - FP_i];

                        oPen.Color = Color.FromArgb((int)iRed, (int)iGreen, (int)iBlue);
                        gFinalPal.DrawLine(oPen, 0, i, iWidth, i);
                    }
                }

                // The new bitmap becomes the picture box image. The Pen is disposed in finally and
                // the Graphics by its using block.
                g_Form.IpicPalette_Image = newImage;
                return;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
            finally
            {
                if (oPen != null)
                {
                    oPen.Dispose();
                }
            }
            return;
        }

        //*********************************************************************************
        //********** Create Palette with variable length
        private static unsafe void createSpectrumPalette(ushort startIndex_, ushort endIndex_)
        {
            MIL_INT rfep = MIL.M_NULL;
            MIL_INT gfep = MIL.M_NULL;
            MIL_INT bfep = MIL.M_NULL;

            int i;
            int step;

            byte* redPtr;
            byte* greenPtr;
            byte* bluePtr;

            int i_8_32;
            double i_Rem_8_32;

            byte b1;
            byte b128;
            byte b255;
            byte b160;

            double factor;

            try
            {
                // Locks the three band buffers and writes their entries directly through host
                // pointers. Entries are written only when all three addresses are non-null, but
                // the modified, unlock and LUT select steps run either way.
                MIL.MbufControl(g_milLutRedU8, MIL.M_LOCK, MIL.M_DEFAULT);
                MIL.MbufControl(g_milLutGreenU8, MIL.M_LOCK, MIL.M_DEFAULT);
                MIL.MbufControl(g_milLutBlueU8, MIL.M_LOCK, MIL.M_DEFAULT);

                MIL.MbufInquire(g_milLutRedU8, MIL.M_HOST_ADDRESS, ref rfep);
                MIL.MbufInquire(g_milLutGreenU8, MIL.M_HOST_ADDRESS, ref gfep);
                MIL.MbufInquire(g_milLutBlueU8, MIL.M_HOST_ADDRESS, ref bfep);

                step = 12;
                b1 = 1;
                b128 = 128;
                b255 = 255;
                b160 = 160;

                if ((rfep != MIL.M_NULL) && (gfep != MIL.M_NULL) && (bfep != MIL.M_NULL))
                {
                    redPtr = (byte*)(void*)(IntPtr)rfep;
                    greenPtr = (byte*)(void*)(IntPtr)gfep;
                    bluePtr = (byte*)(void*)(IntPtr)bfep;

                    // Anything less than the minumum is black
                    for (i = 0; i < startIndex_; i++)
                    {
                        *(redPtr + i) = b1;
                        *(greenPtr + i) = b1;
                        *(bluePtr + i) = b1;
                    }

                    // Uses the same 12-segment ramp as drawSpectrumPalette, squeezed into
                    // startIndex_..endIndex_, with factor = entry count / 12. For 18000..36000
                    // there are 18001 entries and factor is 1500.08. Index 18000 gets (10,1,20),
                    // and index 19500, 1500 entries into segment 0, gets red 128 and blue 255.
                    // Since (end - start) / factor stays below 12, the segment never passes 11.
                    factor = (double)(endIndex_ - startIndex_ + 1) / (double)step;

                    for (i = startIndex_; i <= endIndex_; i++)
                    {
                        i_8_32 = Convert.ToInt32(Math.Floor(Math.Round((i - startIndex_) / factor, 5, MidpointRounding.AwayFromZero)));
                        i_Rem_8_32 = (double)i - startIndex_ - i_8_32 * factor;

                        switch (i_8_32)
                        {
                            case 0:
                                *(redPtr + i) = Convert.ToByte(i_Rem_8_32 * (b128 - 10) / factor + 10);
                                *(greenPtr + i) = b1;
                                *(bluePtr + i) = Convert.ToByte(i_Rem_8_32 * (b255 - 20) / factor + 20);
                                break;

                            case 1:
                                *(redPtr + i) = Convert.ToByte(i_Rem_8_32 * (b1 - b128) / factor + b128);
                                *(greenPtr + i) = b1;
                                *(bluePtr + i) = Convert.ToByte(i_Rem_8_32 * (b160 - b255) / factor + b255);
                                break;

                            case 2:
                                *(redPtr + i) = b1;
                                *(greenPtr + i) = b1;
                                *(bluePtr + i) = Convert.ToByte(i_Rem_8_32 * (b255 - b160) / factor + b160);
                                break;

                            case 3:
                                *(redPtr + i) = b1;
                                *(greenPtr + i) = Convert.ToByte(i_Rem_8_32 * (b160 - b1) / factor + b1);
                                *(bluePtr + i) = Convert.ToByte(i_Rem_8_32 * (b160 - b255) / factor + b255);
                                break;

                            case 4:
                                *(redPtr + i) = b1;
                                *(greenPtr + i) = Convert.ToByte(i_Rem_8_32 * (b255 - b160) / factor + b160);
                                *(bluePtr + i) = Convert.ToByte(i_Rem_8_32 * (b255 - b160) / factor + b160);
                                break;

                            case 5:
                                *(redPtr + i) = b1;
                                *(greenPtr + i) = Convert.ToByte(i_Rem_8_32 * (b160 - b255) / factor + b255);
                                *(bluePtr + i) = Convert.ToByte(i_Rem_8_32 * (b1 - b255) / factor + b255);
                                break;

                            case 6:
                                *(redPtr + i) = b1;
                                *(greenPtr + i) = Convert.ToByte(i_Rem_8_32 * (b255 - b160) / factor + b160);
                                *(bluePtr + i) = b1;
                                break;

                            case 7:
                                *(redPtr + i) = Convert.ToByte(i_Rem_8_32 * (b255 - b1) / factor + b1);
                                *(greenPtr + i) = Convert.ToByte(i_Rem_8_32 * (b255 - b255) / factor + b255);
                                *(bluePtr + i) = b1;
                                break;

                            case 8:
                                *(redPtr + i) = Convert.ToByte(i_Rem_8_32 * (b255 - b255) / factor + b255);
                                *(greenPtr + i) = Convert.ToByte(i_Rem_8_32 * (b128 - b255) / factor + b255);
                                *(bluePtr + i) = b1;
                                break;

                            case 9:
                                *(redPtr + i) = Convert.ToByte(i_Rem_8_32 * (b160 - b255) / factor + b255);
                                *(greenPtr + i) = Convert.ToByte(i_Rem_8_32 * (b1 - b128) / factor + b128);
                                *(bluePtr + i) = b1;
                                break;

                            case 10:
                                *(redPtr + i) = Convert.ToByte(i_Rem_8_32 * (b255 - b160) / factor + b160);
                                *(greenPtr + i) = b1;
                                *(bluePtr + i) = Convert.ToByte(i_Rem_8_32 * (b128 - b1) / factor + b1);
                                break;

                            case 11:
                                *(redPtr + i) = Convert.ToByte(i_Rem_8_32 * (b255 - b255) / factor + b255);
                                *(greenPtr + i) = Convert.ToByte(i_Rem_8_32 * (b255 - b1) / factor + b1);
                                *(bluePtr + i) = Convert.ToByte(i_Rem_8_32 * (b255 - b128) / factor + b128);
                                break;

                        }

                    }

                    // Anything more than the maximum is white
                    for (i = endIndex_ + 1; i <= 65535; i++)
                    {
                        *(redPtr + i) = b255;
                        *(greenPtr + i) = b255;
                        *(bluePtr + i) = b255;
                    }
                }

                // M_MODIFIED marks the buffers as changed through their host addresses. MdispLut
                // then applies the whole LUT, so the display image recolours with the new limits.
                MIL.MbufControl(g_milLutRedU8, MIL.M_MODIFIED, MIL.M_DEFAULT);
                MIL.MbufControl(g_milLutGreenU8, MIL.M_MODIFIED, MIL.M_DEFAULT);
                MIL.MbufControl(g_milLutBlueU8, MIL.M_MODIFIED, MIL.M_DEFAULT);

                MIL.MbufControl(g_milLutRedU8, MIL.M_UNLOCK, MIL.M_DEFAULT);
                MIL.MbufControl(g_milLutGreenU8, MIL.M_UNLOCK, MIL.M_DEFAULT);
                MIL.MbufControl(g_milLutBlueU8, MIL.M_UNLOCK, MIL.M_DEFAULT);

                MIL.MdispLut(g_milDisplay, g_milLutU8);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }
        #endregion
        //************************************************************************************
        #region INI Procedures // ***********************************************************
        //************************************************************************************

        public static void SetIni_vLitPhase(bool createGraphics_)
        {
            // Pushes the stored fields through their setters in a fixed order. Slider limits go
            // through SetIni_PalMaxMin, so they are clamped to -360..0 and rounded. The overlay
            // setter is called with createOverlay false, so it only syncs the checkbox and clears
            // the overlay.
            SetIni_LargeImageSize(g_LargeImageSize);

            SetIni_AutoScaleEach(g_AutoScaleEach);
            SetIni_ScalePalToRegion(g_AutoScaleToRegion);

            // The flag is true only while the offset and noise setters push their values into the
            // form.
            g_BypassPhaseCreation = true;

            SetIni_PhaseOffsetEnable(g_OffsetEnable);
            SetIni_PhaseOffset(g_PhaseOffset);
            SetIni_PhaseNoiseReductionEnable(g_NoiseReductionEnable);
            SetIni_PhaseNoiseThreshold(g_NoiseThreshold);
            SetIni_PhaseNoiseThreshIncrement(g_NoiseThreshIncrement);

            g_BypassPhaseCreation = false;

            SetIni_RegColorBlack(g_RegColorBlack);
            SetIni_ShowScaleLegend(g_ShowScaleLegend, createGraphics_);
            SetIni_ShowCenter(g_ShowCenter, createGraphics_);

            SetIni_PhaseRegionTransfer(g_RegionTransfer);

            SetIni_PalMaxMin(g_SliderMinDeg, g_SliderMaxDeg, nuPalette.uPalette.E_Slider.max, createGraphics_);
            SetIni_SliderSetDefaults(g_DefaultSliderMinDeg, g_DefaultSliderMaxDeg);

            // OverlayMax is applied before OverlayMin, and each setter checks its value against
            // the other's current value.
            SetIni_OverlayShow(g_OverlayShow, false, false);
            SetIni_OverlayMax(g_OverlayMax);
            SetIni_OverlayMin(g_OverlayMin);
        }

        public static void SetIni_LargeImageSize(bool large_)
        {
            double oldZoom_ = 0.0;
            double newZoom_ = 0.0;
            int oldWidth_ = 0;
            int newWidth_ = 0;

            try
            {
                // The current zoom is read only when the display and the MIL application exist;
                // otherwise a zoom of 1 is assumed.
                if ((g_milDisplay != MIL.M_NULL) && (Ixromex.nuMil.uMil.g_milApplication != MIL.M_NULL))
                {
                    MIL.MdispInquire(g_milDisplay, MIL.M_ZOOM_FACTOR_X, ref oldZoom_);
                }
                else
                {
                    oldZoom_ = 1;
                }

                g_LargeImageSize = large_;

                // The old width is the current display width, or 640 before any size has been set.
                if (g_DisplayWidth > 0)
                {
                    oldWidth_ = g_DisplayWidth;
                }
                else
                {
                    oldWidth_ = PHASE_DISPLAY_WIDTH;
                }

                if (g_LargeImageSize)
                {
                    // AlphaPlus gets 1280×960 only when the primary screen's working area is at
                    // least 1080 high, and 960×720 otherwise. The other listed cores get 1280×960,
                    // and a core that isn't listed leaves the size as it was.
                    switch (Ixromex.nuCal.uCal.g_Core)
                    {
                        case Ixromex.nuCal.uCal.E_Core.AlphaPlus:
                            if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height >= 1080)
                            {
                                g_DisplayWidth = 1280;
                                g_DisplayHeight = 960;
                            }
                            else
                            {
                                g_DisplayWidth = 960;
                                g_DisplayHeight = 720;
                            }
                            break;

                        case Ixromex.nuCal.uCal.E_Core.Compressor:
                        case Ixromex.nuCal.uCal.E_Core.Cooler:
                        case Ixromex.nuCal.uCal.E_Core.Arcadia:
                        case Ixromex.nuCal.uCal.E_Core.Cobalt:
                        case Ixromex.nuCal.uCal.E_Core.Ronin:
                        case Ixromex.nuCal.uCal.E_Core.Generic:
                        case Ixromex.nuCal.uCal.E_Core.Frio:
                            g_DisplayWidth = 1280;
                            g_DisplayHeight = 960;
                            break;
                    }
                }
                else
                {
                    g_DisplayWidth = PHASE_DISPLAY_WIDTH;
                    g_DisplayHeight = PHASE_DISPLAY_HEIGHT;
                }

                newWidth_ = g_DisplayWidth;

                // Only an actual width change with the form loaded resizes the form and rescales
                // the zoom by the width ratio. Going from 640 to 1280 at zoom 1.5 gives zoom 3,
                // and going from 1280 to 640 at zoom 3 gives 1.5. Large mode keeps the zoom at
                // least 2 and small mode at least 1.
                if (g_FLoaded && g_DisplayWidth != oldWidth_)
                {
                    g_Form.ResizeForm(true);

                    newZoom_ = ((double)newWidth_ / (double)oldWidth_) * oldZoom_;

                    if (g_LargeImageSize)
                    {
                        if (newZoom_ < 2)
                        {
                            newZoom_ = 2;
                        }
                    }
                    else
                    {
                        if (newZoom_ < 1)
                        {
                            newZoom_ = 1;
                        }
                    }

                    g_Form.ZoomDisplay(newZoom_);

                    g_Form.ImnuLargeImageSize_Checked = g_LargeImageSize;
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }

        }

        public static void SetIni_AutoScaleEach(bool newScale_)
        {
            try
            {
                // Stores the flag and mirrors it on the form's checkbox once loaded; no rescaling
                // happens here.
                g_AutoScaleEach = newScale_;
                if (g_FLoaded)
                {
                    g_Form.IchkAutoScaleEach_Checked = newScale_;
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void SetIni_ScalePalToRegion(bool newScale_)
        {
            try
            {
                // Same store-then-mirror pattern for scaling the palette to the regions;
                // calcAutoScaleSliderMaxMinValues reads this flag.
                g_AutoScaleToRegion = newScale_;

                if (g_FLoaded)
                {
                    g_Form.IchkScalePalToRegion_Checked = newScale_;
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void SetIni_PhaseOffsetEnable(bool newPhaseOffsetEnable_)
        {
            try
            {
                g_OffsetEnable = newPhaseOffsetEnable_;

                if (g_FLoaded)
                {
                    g_Form.IchkOffsetEnable_Checked = g_OffsetEnable;
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void SetIni_PhaseOffset(int newPhaseOffset_)
        {
            try
            {
                g_PhaseOffset = newPhaseOffset_;
                if (g_FLoaded)
                {
                    // The maximum is raised to decimal.MaxValue first, so the new minimum never
                    // exceeds the current maximum while the range is reset. The real maximum is
                    // then set and the value written. A value outside that range makes
                    // NumericUpDown throw, which ends in ProcessException.
                    g_Form.InudPhaseOffset_Maximum = decimal.MaxValue;
                    g_Form.InudPhaseOffset_Minimum = PHASE_OFFSET_MIN;
                    g_Form.InudPhaseOffset_Maximum = PHASE_OFFSET_MAX;

                    g_Form.InudPhaseOffset_Value = (decimal)g_PhaseOffset;
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void SetIni_PhaseNoiseReductionEnable(bool newPhaseNoiseReductionEnable_)
        {
            try
            {
                g_NoiseReductionEnable = newPhaseNoiseReductionEnable_;
                if (g_FLoaded)
                {
                    g_Form.IchkNoiseReductionEnable_Checked = g_NoiseReductionEnable;
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void SetIni_PhaseNoiseThreshold(double newPhaseNoiseThreshold_)
        {
            try
            {
                g_NoiseThreshold = newPhaseNoiseThreshold_;
                if (g_FLoaded)
                {
                    // Same range-reset pattern for the noise threshold box, 0..10, before the
                    // value is written.
                    g_Form.InudNoiseThreshold_Maximum = decimal.MaxValue;
                    g_Form.InudNoiseThreshold_Minimum = (decimal)PHASE_NOISE_THRESHOLD_MIN;
                    g_Form.InudNoiseThreshold_Maximum = (decimal)PHASE_NOISE_THRESHOLD_MAX;

                    g_Form.InudNoiseThreshold_Value = (decimal)g_NoiseThreshold;

                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void SetIni_PhaseNoiseThreshIncrement(e_PhaseThreshInc newPhaseNoiseThreshInc_)
        {
            try
            {
                g_NoiseThreshIncrement = newPhaseNoiseThreshInc_;

                if (g_FLoaded)
                {
                    // The combo index is the enum's integer value, and the switch maps it to the
                    // numeric box's increment. A value outside the four cases leaves the increment
                    // unchanged.
                    g_Form.IcboNoiseThreshInc_SelectedIndex = (int)g_NoiseThreshIncrement;

                    switch (g_NoiseThreshIncrement)
                    {
                        case e_PhaseThreshInc.thousandth:
                            g_Form.InudNoiseThreshold_Increment = (decimal)0.001;
                            break;
                        case e_PhaseThreshInc.hundredth:
                            g_Form.InudNoiseThreshold_Increment = (decimal)0.01;
                            break;
                        case e_PhaseThreshInc.tenth:
                            g_Form.InudNoiseThreshold_Increment = (decimal)0.1;
                            break;
                        case e_PhaseThreshInc.one:
                            g_Form.InudNoiseThreshold_Increment = (decimal)1;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void SetIni_RegColorBlack(bool newVal_)
        {
            try
            {
                g_RegColorBlack = newVal_;
                if (g_FLoaded)
                {
                    // Recolours the context, the list colours and every graphic through
                    // SetRegionColor.
                    g_Form.IbtnRegColorBlack_Checked = g_RegColorBlack;
                    SetRegionColor();
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void SetIni_ShowScaleLegend(bool newVal_, bool createGraphics_)
        {
            try
            {
                g_ShowScaleLegend = newVal_;
                if (g_FLoaded)
                {
                    g_Form.IbtnShowScaleLegend_Checked = g_ShowScaleLegend;
                    // createGraphics_ decides whether the decorations are redrawn now;
                    // SetIni_vLitPhase passes its own flag through.
                    if (createGraphics_)
                    {
                        CreateAllGraphics();
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void SetIni_ShowCenter(bool newVal_, bool createGraphics_)
        {
            try
            {
                g_ShowCenter = newVal_;
                if (g_FLoaded)
                {
                    g_Form.IbtnShowCenter_Checked = g_ShowCenter;
                    if (createGraphics_)
                    {
                        CreateAllGraphics();
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void SetIni_PhaseRegionTransfer(E_RegionTransfer newPhaseRegionTransfer_)
        {
            try
            {
                g_RegionTransfer = newPhaseRegionTransfer_;
                if (g_FLoaded)
                {
                    // Exactly one of the two radio buttons ends up checked, matching the stored
                    // enum value.
                    g_Form.IradTransferMain_Checked = (g_RegionTransfer == E_RegionTransfer.main);
                    g_Form.IradTransferLockin_Checked = (g_RegionTransfer == E_RegionTransfer.other);
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void SetIni_PalMaxMin(double sliderMinDeg_, double sliderMaxDeg_, nuPalette.uPalette.E_Slider activeSlider_, bool createGraphics_)
        {
            // Limits are clamped to -360..0 only, not to the current slider scale. When
            // createGraphics_ is set, the scale is widened to contain them and redrawn if it
            // changed, and then the sliders, LUT and palette strip are redrawn.
            CheckAndAssignSliderMinMaxValues(sliderMinDeg_, sliderMaxDeg_, activeSlider_, false);
            if (createGraphics_)
            {
                if (CheckAndExpandSliderScaleRange())
                {
                    if (g_FLoaded)
                    {
                        g_Form.IDrawSliderScale(g_SliderScaleRangeMinDeg, g_SliderScaleRangeMaxDeg);
                    }
                }
                DrawCurrentSliderPositions();
            }
        }

        public static void SetIni_SliderSetDefaults(double palMin_, double palMax_)
        {
            try
            {
                // The defaults are stored as given, without clamping, and shown as two-decimal
                // labels.
                g_DefaultSliderMinDeg = palMin_;
                g_DefaultSliderMaxDeg = palMax_;

                if (g_FLoaded)
                {
                    g_Form.IlblSliderMinDefault_Text = String.Format("{0:0.00}", g_DefaultSliderMinDeg);
                    g_Form.IlblSliderMaxDefault_Text = String.Format("{0:0.00}", g_DefaultSliderMaxDeg);
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void SetIni_OverlayShow(bool newShow_, bool createOverlay, bool forceCreate_)
        {
            bool oldShow_ = false;

            try
            {
                oldShow_ = g_OverlayShow;

                g_OverlayShow = newShow_;

                if (g_FLoaded)
                {
                    g_Form.IchkOverlayShow_Checked = g_OverlayShow;

                    // The merged overlay is built only when createOverlay is set, the overlay is
                    // on, and it has just been switched on or forceCreate_ is set. It also needs
                    // at least one completed data cycle and, after the bins are refreshed, an
                    // image in each bin. Every other path through this test clears the overlay,
                    // including switching it off.
                    if (createOverlay && g_OverlayShow && ((oldShow_ != g_OverlayShow) || forceCreate_))
                    {
                        if (Ixromex.npLitUi.pLitUi.g_DataCyclesCompleted > 0)
                        {
                            if (Ixromex.npLitUi.pLitUi.g_ResultsAvailable)
                            {
                                // Result bins are moved into the summing arrays only when results
                                // are waiting, and the bins are then checked before the overlay is
                                // drawn.
                                Ixromex.npLitUi.pLitUi.TransferResultBinsToBinSumArrays();
                            }

                            Ixromex.npLitUi.pLitUi.CheckIfBinsFilled(false);

                            if (Ixromex.npLitUi.pLitUi.g_ImageInEachBin)
                            {
                                g_Form.CreatePhaseMergeOverlay(Ixromex.npLitOverlayPal.pLitOverlayPal.g_AutoScaleEach);
                            }
                        }
                    }
                    else
                    {
                        MIL.MdispControl(g_milDisplay, MIL.M_OVERLAY_CLEAR, MIL.M_DEFAULT);
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void SetIni_OverlayMax(int newMax_)
        {
            try
            {
                // Keeps the overlay max at least 1 above the min. If newMax_ is no higher than the
                // min, the max becomes min + 1, and when the min already sits at PHASE_MAX (0) the
                // min first drops to -1 so the max can be 0. A min of -100 and newMax_ of -150
                // give a max of -99.
                if (newMax_ <= g_OverlayMin)
                {
                    if (g_OverlayMin == PHASE_MAX)
                    {
                        g_OverlayMin--;
                    }
                    newMax_ = g_OverlayMin + 1;
                }

                g_OverlayMax = newMax_;

                if (g_FLoaded)
                {
                    g_Form.ItrbOverlayMax_Value = g_OverlayMax;
                    g_Form.IlblOverlayMax_Text = (Convert.ToString(g_OverlayMax) + "°");

                    // Redraws the overlay after the change only when it is shown, every bin has an
                    // image and no test is running.
                    if (g_OverlayShow && Ixromex.npLitUi.pLitUi.g_ImageInEachBin && !Ixromex.npLitUi.pLitUi.g_TestInProgress)
                    {
                        g_Form.CreatePhaseMergeOverlay(Ixromex.npLitOverlayPal.pLitOverlayPal.g_AutoScaleEach);
                    }

                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void SetIni_OverlayMin(int newMin_)
        {
            try
            {
                // Mirror of SetIni_OverlayMax: the min stays at least 1 below the max. A max of
                // -360 and newMin_ of -360 give a max of -359 and a min of -360.
                if (newMin_ >= g_OverlayMax)
                {
                    if (g_OverlayMax == PHASE_MIN)
                    {
                        g_OverlayMax++;
                    }
                    newMin_ = g_OverlayMax - 1;
                }

                g_OverlayMin = newMin_;

                if (g_FLoaded)
                {
                    g_Form.ItrbOverlayMin_Value = g_OverlayMin;
                    g_Form.IlblOverlayMin_Text = (Convert.ToString(g_OverlayMin) + "°");

                    if (g_OverlayShow && Ixromex.npLitUi.pLitUi.g_ImageInEachBin && !Ixromex.npLitUi.pLitUi.g_TestInProgress)
                    {
                        g_Form.CreatePhaseMergeOverlay(Ixromex.npLitOverlayPal.pLitOverlayPal.g_AutoScaleEach);
                    }

                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void SaveINI(string filename_)
        {
            try
            {
                // Writes every setting to the LitPhase section as text. Booleans are written as
                // True or False, numbers with the current culture's ToString, and enums as their
                // numbers through "d". LoadINI reads the same keys back.
                WritePrivateProfileString("LitPhase", "LargeImageSize", g_LargeImageSize.ToString(), filename_);
                WritePrivateProfileString("LitPhase", "AutoScaleEach", g_AutoScaleEach.ToString(), filename_);
                WritePrivateProfileString("LitPhase", "AutoScaleToRegion", g_AutoScaleToRegion.ToString(), filename_);

                WritePrivateProfileString("LitPhase", "SliderMin", g_SliderMinDeg.ToString(), filename_);
                WritePrivateProfileString("LitPhase", "SliderMax", g_SliderMaxDeg.ToString(), filename_);
                WritePrivateProfileString("LitPhase", "DefaultSliderMin", g_DefaultSliderMinDeg.ToString(), filename_);
                WritePrivateProfileString("LitPhase", "DefaultSliderMax", g_DefaultSliderMaxDeg.ToString(), filename_);

                WritePrivateProfileString("LitPhase", "OffsetEnable", g_OffsetEnable.ToString(), filename_);
                WritePrivateProfileString("LitPhase", "Offset", g_PhaseOffset.ToString(), filename_);

                WritePrivateProfileString("LitPhase", "NoiseReductionEnable", g_NoiseReductionEnable.ToString(), filename_);
                WritePrivateProfileString("LitPhase", "NoiseThreshold", g_NoiseThreshold.ToString(), filename_);
                WritePrivateProfileString("LitPhase", "NoiseThreshIncrement", ((e_PhaseThreshInc)g_NoiseThreshIncrement).ToString("d"), filename_);

                WritePrivateProfileString("LitPhase", "RegColorBlack", g_RegColorBlack.ToString(), filename_);
                WritePrivateProfileString("LitPhase", "ShowScaleLegend", g_ShowScaleLegend.ToString(), filename_);
                WritePrivateProfileString("LitPhase", "ShowCenter", g_ShowCenter.ToString(), filename_);
                WritePrivateProfileString("LitPhase", "RegionTransfer", g_RegionTransfer.ToString("d"), filename_);

                WritePrivateProfileString("LitPhase", "OffsetPanelExpanded", g_OffsetPanelExpanded.ToString(), filename_);
                WritePrivateProfileString("LitPhase", "NoisePanelExpanded", g_NoisePanelExpanded.ToString(), filename_);
                WritePrivateProfileString("LitPhase", "OverlayPanelExpanded", g_OverlayPanelExpanded.ToString(), filename_);
                WritePrivateProfileString("LitPhase", "CursorPanelExpanded", g_CursorPanelExpanded.ToString(), filename_);
                WritePrivateProfileString("LitPhase", "RegionPanelExpanded", g_RegionPanelExpanded.ToString(), filename_);
                WritePrivateProfileString("LitPhase", "SliderPanelExpanded", g_SliderPanelExpanded.ToString(), filename_);



                WritePrivateProfileString("LitPhase", "OverlayShow", g_OverlayShow.ToString(), filename_);
                WritePrivateProfileString("LitPhase", "OverlayMax", g_OverlayMax.ToString(), filename_);
                WritePrivateProfileString("LitPhase", "OverlayMin", g_OverlayMin.ToString(), filename_);

                // Window Locations
                WritePrivateProfileString("LitPhase", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("LitPhase", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        public static void LoadINI(string filename_, bool loadWindowPos_)
        {
            StringBuilder returnedString = null;
            int stringLength = 0;

            try
            {
                // One 50-character buffer is reused for every key, and the length returned by
                // GetPrivateProfileString goes with it to FormatReturnedString. Each value then
                // goes through a uUtility check with a descriptive label, and numeric checks get
                // constant bounds from this class, such as PHASE_MIN..PHASE_MAX. The results only
                // fill fields; SetIni_vLitPhase pushes them to the form.
                returnedString = new StringBuilder(50);

                stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "LargeImageSize", "", returnedString, 50, filename_));
                g_LargeImageSize = Ixromex.nuUtility.uUtility.CheckBoolean(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image: Large Image Size", false, true, true);

                stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "AutoScaleToRegion", "", returnedString, 50, filename_));
                g_AutoScaleToRegion = Ixromex.nuUtility.uUtility.CheckBoolean(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image: Auto Scale Palette to Region", false, true, true);

                stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "AutoScaleEach", "", returnedString, 50, filename_));
                g_AutoScaleEach = Ixromex.nuUtility.uUtility.CheckBoolean(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image: Auto Scale Palette for Each Image", false, true, true);

                stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "SliderMin", "", returnedString, 50, filename_));
                g_SliderMinDeg = Ixromex.nuUtility.uUtility.CheckDouble(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image: Palette Minimum", PHASE_MIN, PHASE_MAX, PHASE_MIN, true, true);

                stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "SliderMax", "", returnedString, 50, filename_));
                g_SliderMaxDeg = Ixromex.nuUtility.uUtility.CheckDouble(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image: Palette Maximum", PHASE_MIN, PHASE_MAX, PHASE_MAX, true, true);

                stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "DefaultSliderMin", "", returnedString, 50, filename_));
                g_DefaultSliderMinDeg = Ixromex.nuUtility.uUtility.CheckDouble(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image: Default Palette Minimum", PHASE_MIN, PHASE_MAX, PHASE_MIN, true, true);

                stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "DefaultSliderMax", "", returnedString, 50, filename_));
                g_DefaultSliderMaxDeg = Ixromex.nuUtility.uUtility.CheckDouble(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image: Default Palette Maximum", PHASE_MIN, PHASE_MAX, PHASE_MAX, true, true);

                stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "OffsetEnable", "", returnedString, 50, filename_));
                g_OffsetEnable = Ixromex.nuUtility.uUtility.CheckBoolean(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image: Enable Phase Offset", false, true, true);

                stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "Offset", "", returnedString, 50, filename_));
                g_PhaseOffset = Ixromex.nuUtility.uUtility.CheckInt32Range(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image: Phase Offset", PHASE_OFFSET_MIN, PHASE_OFFSET_MAX, PHASE_OFFSET_DEFAULT, true, true);

                stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "NoiseReductionEnable", "", returnedString, 50, filename_));
                g_NoiseReductionEnable = Ixromex.nuUtility.uUtility.CheckBoolean(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image:: Enable Noise Reduction", false, true, true);

                stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "NoiseThreshold", "", returnedString, 50, filename_));
                g_NoiseThreshold = Ixromex.nuUtility.uUtility.CheckDouble(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image: Noise Threshold", PHASE_NOISE_THRESHOLD_MIN, PHASE_NOISE_THRESHOLD_MAX, PHASE_NOISE_THRESHOLD_DEFAULT, true, true);

                stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "NoiseThreshIncrement", "", returnedString, 50, filename_));
                // The increment is read as an integer between thousandth (0) and one (3) and cast
                // to the enum.
                g_NoiseThreshIncrement = (e_PhaseThreshInc)Ixromex.nuUtility.uUtility.CheckInt32Range(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image: Noise Threshold Increment", (int)e_PhaseThreshInc.thousandth, (int)e_PhaseThreshInc.one, (int)e_PhaseThreshInc.tenth, true, true);

                stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "RegColorBlack", "", returnedString, 50, filename_));
                g_RegColorBlack = Ixromex.nuUtility.uUtility.CheckBoolean(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image: Region Color Black", false, true, true);

                stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "ShowScaleLegend", "", returnedString, 50, filename_));
                g_ShowScaleLegend = Ixromex.nuUtility.uUtility.CheckBoolean(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image: Show Scale Legend", false, true, true);

                stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "ShowCenter", "", returnedString, 50, filename_));
                g_ShowCenter = Ixromex.nuUtility.uUtility.CheckBoolean(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image: Show Image Center", false, true, true);

                stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "RegionTransfer", "", returnedString, 50, filename_));
                // Region transfer is read as an integer between main (0) and other (1) and cast to
                // the enum.
                g_RegionTransfer = (E_RegionTransfer)Ixromex.nuUtility.uUtility.CheckInt32Range(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image: Region Transfer", (int)E_RegionTransfer.main, (int)E_RegionTransfer.other, (int)E_RegionTransfer.main, true, true);

                stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "OffsetPanelExpanded", "", returnedString, 50, filename_));
                // The panel-expanded reads pass true in the same argument where the other boolean
                // reads pass false.
                g_OffsetPanelExpanded = Ixromex.nuUtility.uUtility.CheckBoolean(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image: Offset Panel Expanded", true, true, true);

                stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "NoisePanelExpanded", "", returnedString, 50, filename_));
                g_NoisePanelExpanded = Ixromex.nuUtility.uUtility.CheckBoolean(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image: Noise Panel Expanded", true, true, true);

                stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "OverlayPanelExpanded", "", returnedString, 50, filename_));
                g_OverlayPanelExpanded = Ixromex.nuUtility.uUtility.CheckBoolean(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image: Overlay Panel Expanded", true, true, true);

                stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "CursorPanelExpanded", "", returnedString, 50, filename_));
                g_CursorPanelExpanded = Ixromex.nuUtility.uUtility.CheckBoolean(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image: Cursor Panel Expanded", true, true, true);

                stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "RegionPanelExpanded", "", returnedString, 50, filename_));
                g_RegionPanelExpanded = Ixromex.nuUtility.uUtility.CheckBoolean(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image: Region Panel Expanded", true, true, true);

                stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "SliderPanelExpanded", "", returnedString, 50, filename_));
                g_SliderPanelExpanded = Ixromex.nuUtility.uUtility.CheckBoolean(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image: Palette Panel Expanded", true, true, true);

                stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "OverlayShow", "", returnedString, 50, filename_));
                g_OverlayShow = Ixromex.nuUtility.uUtility.CheckBoolean(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image: Show Overlay", false, true, true);

                stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "OverlayMax", "", returnedString, 50, filename_));
                // Overlay limits are read as integers bounded by PHASE_MIN and PHASE_MAX. LoadINI
                // doesn't check them against each other; the SetIni_Overlay setters do that when
                // applied.
                g_OverlayMax = Ixromex.nuUtility.uUtility.CheckInt32Range(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image: Overlay Max", PHASE_MIN, PHASE_MAX, PHASE_MAX, true, true);

                stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "OverlayMin", "", returnedString, 50, filename_));
                g_OverlayMin = Ixromex.nuUtility.uUtility.CheckInt32Range(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image: Overlay Min", PHASE_MIN, PHASE_MAX, PHASE_MIN, true, true);

                // The window position is read only on request, with each coordinate checked
                // between 0 and the primary screen's size minus 100.
                if (loadWindowPos_)
                {
                    stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "WindowTop", "", returnedString, 50, filename_));
                    g_WindowTop = Ixromex.nuUtility.uUtility.CheckInt32Range(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image: Top", 0, (Screen.PrimaryScreen.Bounds.Height - 100), 0, false, true);

                    stringLength = Convert.ToInt32(GetPrivateProfileString("LitPhase", "WindowLeft", "", returnedString, 50, filename_));
                    g_WindowLeft = Ixromex.nuUtility.uUtility.CheckInt32Range(Ixromex.nuINI.uINI.FormatReturnedString(returnedString, stringLength), "Phase Image: Left", 0, (Screen.PrimaryScreen.Bounds.Width - 100), 0, false, true);
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }
        #endregion
    }
}
