/*
 * Holds the Matrox imaging state for the emissivity table window: it allocates and frees the
 * display, image, look-up-table and graphics buffers, and wires an interactive graphics list to
 * the display. Regions drawn by the user are kept at the start of that list, and cross marks
 * rebuilt for each point region follow them. When a region is finished or edited, the hook
 * InteractiveModification rebuilds the cross marks and asks the form to recalculate region
 * statistics. ApplyActiveTable_Task corrects per-pixel temperatures on a worker thread, using the
 * task buffers and the all-regions mask. AllocateMilBuffers must run before any setup, drawing or
 * correction call, because they all use the identifiers it fills in. Settings live in static
 * fields, are copied to the form only while g_FLoaded is true, and are stored in the ETable
 * section of an INI file.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;

namespace Ixromex.npETable
{
    /// <summary>
    /// Static holder of all state and operations for the emissivity table window; the form reads
    /// and writes these fields directly.
    /// </summary>
    static class pETable
    {
        #region Constants

        /// <summary>
        /// Public display size constants; nothing in this class reads them.
        /// </summary>
        public const int E_TABLE_DISPLAY_WIDTH = 640;
        public const int E_TABLE_DISPLAY_HEIGHT = 480;

        /// <summary>
        /// Lower and upper bounds and the fallback value that LoadINI passes when validating the
        /// stored threshold.
        /// </summary>
        private const double E_TABLE_THRESHOLD_MIN = 0;
        private const double E_TABLE_THRESHOLD_MAX = 0.99;
        private const double E_TABLE_THRESHOLD_DEFAULT = 0.1;

        /// <summary>
        /// Fallback passed to the control temperature check in LoadINI when the stored value is
        /// rejected.
        /// </summary>
        private const double CONTROL_TEMP_DEFAULT = 50.0;

        #endregion

        #region Variables

        /// <summary>
        /// Both values are kept here even when the form is closed, and are copied to its controls
        /// by the SetIni_ methods.
        /// </summary>
        public static double g_ControlTemp = 0.0;
        public static double g_Threshold = 0.0;

        /// <summary>
        /// Expanded state of the four collapsible panels; only SaveINI and LoadINI touch them in
        /// this class.
        /// </summary>
        public static bool g_ETableActivePanelExpanded = false;
        public static bool g_ETableCreatePanelExpanded = false;
        public static bool g_ETableCursorPanelExpanded = false;
        public static bool g_ETableRegionPanelExpanded = false;

        /// <summary>
        /// Saved window position; LoadINI limits each value to the primary screen size less 100
        /// pixels.
        /// </summary>
        public static int g_WindowTop = 0;
        public static int g_WindowLeft = 0;

        /// <summary>
        /// The form is created lazily by Showform; g_FLoaded guards every access that updates its
        /// controls.
        /// </summary>
        public static nvETable.vETable g_Form = null;
        public static bool g_FLoaded = false;

        /// <summary>
        /// Interactive list shown on the display. The first g_NumRegions children are user regions,
        /// and every child after them is a generated cross line that deleteAllGraphicsExceptRegions
        /// may delete.
        /// </summary>
        public static MIL_ID g_glGraphics = MIL.M_NULL;
        public static MIL_ID g_glSingleReg = MIL.M_NULL;
        /// <summary>
        /// Count of user regions at the head of g_glGraphics. It is raised by one in
        /// InteractiveModification when a region is finished, and the rest of the class relies on
        /// it matching the list.
        /// </summary>
        public static int g_NumRegions = 0;

        /// <summary>
        /// 16-bit buffer selected into g_milDisplay; it is the only buffer ever shown in the
        /// window.
        /// </summary>
        public static MIL_ID g_milDispImageU16 = MIL.M_NULL;
        public static MIL_ID g_milDisplay = MIL.M_NULL;

        /// <summary>
        /// Graphics context used as the drawing source for cross lines and interactive creation;
        /// its colour follows g_RegColorBlack.
        /// </summary>
        private static MIL_ID p_gcGraphics = MIL.M_NULL;

        /// <summary>
        /// Which table source is active; none means no correction is applied, and
        /// Set_UseAmbientCorrect skips reprocessing in that case.
        /// </summary>
        public enum E_ActiveTable { none, single1, single2, double_, file }
        public static E_ActiveTable g_ActiveTable = E_ActiveTable.none;

        /// <summary>
        /// Existence flags and temperatures recorded for each table source and for the ambient
        /// correction; they are not read in this class.
        /// </summary>
        public static bool g_Single1Exists = false;
        public static bool g_Single2Exists = false;
        public static bool g_DoubleExists = false;
        public static bool g_OpenFileExists = false;
        public static bool g_AmbientCorrectExists = false;
        public static double g_Single1Temp = 0.0;
        public static double g_Single2Temp = 0.0;
        public static double g_DoubleTemp1 = 0.0;
        public static double g_DoubleTemp2 = 0.0;
        public static double g_AmbientCorrectTemp = 0.0;
        /// <summary>
        /// Table that the ambient buffer belongs to. applyActiveTable uses the ambient data only
        /// when this matches the active table.
        /// </summary>
        public static E_ActiveTable g_AmbientCorrectTable = E_ActiveTable.none;

        /// <summary>
        /// Full-size 16-bit table buffers, one per source; AllocateMilBuffers clears the four table
        /// buffers to 100.
        /// </summary>
        public static MIL_ID g_milSingle1U16 = MIL.M_NULL;
        public static MIL_ID g_milSingle2U16 = MIL.M_NULL;
        public static MIL_ID g_milDoubleU16 = MIL.M_NULL;
        public static MIL_ID g_milOpenFileU16 = MIL.M_NULL;
        public static MIL_ID g_milSingle1ImageU16 = MIL.M_NULL;
        public static MIL_ID g_milSingle2ImageU16 = MIL.M_NULL;
        public static MIL_ID g_milAmbientF32 = MIL.M_NULL;
        /// <summary>
        /// Task copies read by applyActiveTable: the active table as 16-bit values scaled by 1000,
        /// and the ambient term as 32-bit floats.
        /// </summary>
        public static MIL_ID g_milActiveU16_task = MIL.M_NULL;
        public static MIL_ID g_milAmbientF32_task = MIL.M_NULL;

        public static bool g_UseAmbientCorrect = false;

        public static string g_OpenFiletitle = "";

        /// <summary>
        /// Three-band 8-bit LUT with 65536 entries, one per 16-bit pixel value, plus one child
        /// buffer per colour band.
        /// </summary>
        public static MIL_ID g_milLutU8 = MIL.M_NULL;
        public static MIL_ID g_milLutRedU8 = MIL.M_NULL;
        public static MIL_ID g_milLutGreenU8 = MIL.M_NULL;
        public static MIL_ID g_milLutBlueU8 = MIL.M_NULL;

        /// <summary>
        /// Selects the dark or light colour scheme for regions in the graphics context, the list
        /// and existing graphics.
        /// </summary>
        public static bool g_RegColorBlack = false;

        public static string g_SaveDir = "";
        public static string g_OpenFilename = "";
        public static string g_OpenOldFilename = "";
        public static string g_ExportDir = "";

        /// <summary>
        /// Raised only while CancelNonIdleInteraction aborts a drawing, so a hook event fired
        /// during the abort is not counted as a new region.
        /// </summary>
        private static bool p_AddRegionCancelled = false;

        /// <summary>
        /// Kept in a static field so the delegate is not garbage collected while MIL still holds
        /// its native function pointer.
        /// </summary>
        private static MIL_GRA_HOOK_FUNCTION_PTR p_InteractiveModificationDelegate = null;

        public enum E_SelectedRegTool { pointer, point=3, line, rectangle, ellipse, polyline, polygon };

        /// <summary>
        /// 32-bit float buffer holding the temperature image; applyActiveTable reads it, corrects
        /// masked pixels and writes it back.
        /// </summary>
        public static MIL_ID g_milETabF32_task = MIL.M_NULL;

        #endregion

        #region Methods

        /// <summary>
        /// Creates a new form when none exists or the old one was disposed. Otherwise it restores
        /// the loaded form from minimized or maximized and brings it to the front.
        /// </summary>
        public static void Showform(Form owner_)
        {
            if (!g_FLoaded)
            {
                if (g_Form == null)
                    g_Form = new nvETable.vETable();
                if (g_Form.IsDisposed)
                    g_Form = new nvETable.vETable();
                g_Form.Show(owner_);
            }
            else
            {
                g_Form.WindowState = FormWindowState.Normal;
                g_Form.Activate();
            }
        }

        /// <summary>
        /// Allocates every buffer at the calibrated image size. An exception stops the remaining
        /// allocations and leaves those fields at M_NULL, which FreeMILBuffers then skips.
        /// </summary>
        public static void AllocateMilBuffers()
        {
            try
            {
                MIL.MdispAlloc(nuMil.uMil.g_milSystem, MIL.M_DEFAULT, "M_DEFAULT",
                    MIL.M_WINDOWED, ref g_milDisplay);

                // Only this buffer has M_DISP, because it is the one selected into the display
                // window.
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED,
                    MIL.M_IMAGE | MIL.M_PROC | MIL.M_DISP, ref g_milDispImageU16);

                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED,
                    MIL.M_IMAGE | MIL.M_PROC, ref g_milSingle1U16);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED,
                    MIL.M_IMAGE | MIL.M_PROC, ref g_milSingle2U16);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED,
                    MIL.M_IMAGE | MIL.M_PROC, ref g_milDoubleU16);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED,
                    MIL.M_IMAGE | MIL.M_PROC, ref g_milOpenFileU16);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED,
                    MIL.M_IMAGE | MIL.M_PROC, ref g_milSingle1ImageU16);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED,
                    MIL.M_IMAGE | MIL.M_PROC, ref g_milSingle2ImageU16);

                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT,
                    MIL.M_IMAGE | MIL.M_PROC, ref g_milAmbientF32);

                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED,
                    MIL.M_IMAGE | MIL.M_PROC, ref g_milActiveU16_task);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT,
                    MIL.M_IMAGE | MIL.M_PROC, ref g_milAmbientF32_task);

                // Fills the display image and the four table buffers with fixed values, so nothing
                // shows uninitialized data before the first table is applied.
                MIL.MbufClear(g_milDispImageU16, 1000.0);
                MIL.MbufClear(g_milSingle1U16, 100);
                MIL.MbufClear(g_milSingle2U16, 100);
                MIL.MbufClear(g_milDoubleU16, 100);
                MIL.MbufClear(g_milOpenFileU16, 100);

                MIL.MgraAlloc(nuMil.uMil.g_milSystem, ref p_gcGraphics);

                MIL.MgraAllocList(nuMil.uMil.g_milSystem, MIL.M_DEFAULT, ref g_glGraphics);
                MIL.MgraAllocList(nuMil.uMil.g_milSystem, MIL.M_DEFAULT, ref g_glSingleReg);

                // A LUT with 65536 entries covers every possible value of a 16-bit unsigned pixel;
                // each entry holds three 8-bit colour bands.
                MIL.MbufAllocColor(nuMil.uMil.g_milSystem, 3, 65536, 1, 8 + MIL.M_UNSIGNED,
                    MIL.M_LUT, ref g_milLutU8);
                // Each child buffer addresses one colour band of the LUT.
                MIL.MbufChildColor(g_milLutU8, 8, ref g_milLutRedU8);
                MIL.MbufChildColor(g_milLutU8, 16, ref g_milLutGreenU8);
                MIL.MbufChildColor(g_milLutU8, 32, ref g_milLutBlueU8);

                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT,
                    MIL.M_IMAGE | MIL.M_PROC, ref g_milETabF32_task);
            }
            catch (Exception ex_)
            {
                npException.pException.ProcessException(ex_, true);
            }
        }

        /// <summary>
        /// Each identifier is freed only when it is not M_NULL, so a partial allocation can still
        /// be released. The fields are not reset afterwards.
        /// </summary>
        public static void FreeMILBuffers()
        {
            try
            {
                if (g_milDispImageU16 != MIL.M_NULL) MIL.MbufFree(g_milDispImageU16);
                if (g_milDisplay != MIL.M_NULL) MIL.MdispFree(g_milDisplay);

                if (g_milSingle1U16 != MIL.M_NULL) MIL.MbufFree(g_milSingle1U16);
                if (g_milSingle2U16 != MIL.M_NULL) MIL.MbufFree(g_milSingle2U16);
                if (g_milDoubleU16 != MIL.M_NULL) MIL.MbufFree(g_milDoubleU16);
                if (g_milOpenFileU16 != MIL.M_NULL) MIL.MbufFree(g_milOpenFileU16);
                if (g_milSingle1ImageU16 != MIL.M_NULL) MIL.MbufFree(g_milSingle1ImageU16);
                if (g_milSingle2ImageU16 != MIL.M_NULL) MIL.MbufFree(g_milSingle2ImageU16);
                if (g_milAmbientF32 != MIL.M_NULL) MIL.MbufFree(g_milAmbientF32);
                if (g_milActiveU16_task != MIL.M_NULL) MIL.MbufFree(g_milActiveU16_task);
                if (g_milAmbientF32_task != MIL.M_NULL) MIL.MbufFree(g_milAmbientF32_task);

                if (p_gcGraphics != MIL.M_NULL) MIL.MgraFree(p_gcGraphics);

                if (g_glGraphics != MIL.M_NULL) MIL.MgraFree(g_glGraphics);
                if (g_glSingleReg != MIL.M_NULL) MIL.MgraFree(g_glSingleReg);

                // The band children are released before their parent LUT buffer.
                if (g_milLutBlueU8 != MIL.M_NULL) MIL.MbufFree(g_milLutBlueU8);
                if (g_milLutGreenU8 != MIL.M_NULL) MIL.MbufFree(g_milLutGreenU8);
                if (g_milLutRedU8 != MIL.M_NULL) MIL.MbufFree(g_milLutRedU8);
                if (g_milLutU8 != MIL.M_NULL) MIL.MbufFree(g_milLutU8);

                if (g_milETabF32_task != MIL.M_NULL) MIL.MbufFree(g_milETabF32_task);
            }
            catch (Exception ex_)
            {
                npException.pException.ProcessException(ex_, true);
            }
        }

        /// <summary>
        /// Turns editing aids (corner box mode, annotations, handles, rulers, referential, circle
        /// handles) on or off as a group on the drawing context. CreateAllGraphics turns them off
        /// while adding cross lines and back on afterwards.
        /// </summary>
        public static void SetupGraphicsContextInteraction(bool enable_)
        {
            // Local values passed to MgraControl for the on and off states.
            MIL_INT MIL_INT_ENABLE = -9997;
            MIL_INT MIL_INT_DISABLE = -9999;

            try
            {
                if (enable_)
                {
                    MIL.MgraControl(p_gcGraphics, MIL.M_BOX_MODE + MIL.M_CORNERS, MIL_INT_ENABLE);
                    MIL.MgraControl(p_gcGraphics, MIL.M_DISPLAY_ANNOTATIONS, MIL_INT_ENABLE);
                    MIL.MgraControl(p_gcGraphics, MIL.M_DISPLAY_HANDLES, MIL_INT_ENABLE);
                    MIL.MgraControl(p_gcGraphics, MIL.M_DISPLAY_RULERS, MIL_INT_ENABLE);
                    MIL.MgraControl(p_gcGraphics, MIL.M_DISPLAY_REFERENTIAL, MIL_INT_ENABLE);
                    MIL.MgraControl(p_gcGraphics, MIL.M_HANDLE_MODE + MIL.M_CIRCLE, MIL_INT_ENABLE);
                }
                else
                {
                    MIL.MgraControl(p_gcGraphics, MIL.M_BOX_MODE + MIL.M_CORNERS, MIL_INT_DISABLE);
                    MIL.MgraControl(p_gcGraphics, MIL.M_DISPLAY_ANNOTATIONS, MIL_INT_DISABLE);
                    MIL.MgraControl(p_gcGraphics, MIL.M_DISPLAY_HANDLES, MIL_INT_DISABLE);
                    MIL.MgraControl(p_gcGraphics, MIL.M_DISPLAY_RULERS, MIL_INT_DISABLE);
                    MIL.MgraControl(p_gcGraphics, MIL.M_DISPLAY_REFERENTIAL, MIL_INT_DISABLE);
                    MIL.MgraControl(p_gcGraphics, MIL.M_HANDLE_MODE + MIL.M_CIRCLE, MIL_INT_DISABLE);
                }
            }
            catch (Exception ex_)
            {
                npException.pException.ProcessException(ex_, true);
            }
        }

        /// <summary>
        /// Sets the drawing context colour, so graphics created from then on take the region
        /// colour. The dark scheme uses RGB 1,1,1 rather than 0,0,0.
        /// </summary>
        private static void setupGraphicsContextColor()
        {
            MIL_INT color = 0;

            try
            {
                if (g_RegColorBlack)
                    color = MIL.M_RGB888(1, 1, 1);
                else
                    color = MIL.M_RGB888(255, 255, 255);
                MIL.MgraControl(p_gcGraphics, MIL.M_COLOR, color);
            }
            catch (Exception ex_)
            {
                npException.pException.ProcessException(ex_, true);
            }
        }

        /// <summary>
        /// Applies list-wide interaction settings: a selection colour matching the scheme, single
        /// selection only, circle handles in the same colour, and a selection radius of 5.
        /// </summary>
        public static void SetupGraphicsList()
        {
            MIL_INT color = 0;

            try
            {
                if (g_RegColorBlack)
                    color = 0x40800000;
                else
                    color = 0x40FFFF00;
                MIL.MgraControlList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_SELECTED_COLOR, color);
                MIL.MgraControlList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_MULTIPLE_SELECTION,
                    MIL.M_DISABLE);
                MIL.MgraControlList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_HANDLE_MODE + MIL.M_CIRCLE,
                    color);
                MIL.MgraControlList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_SELECTION_RADIUS, 5);
            }
            catch (Exception ex_)
            {
                npException.pException.ProcessException(ex_, true);
            }
        }

        /// <summary>
        /// Registers InteractiveModification for every modification of g_glGraphics.
        /// M_NO_INVALIDATION is combined into the hook type.
        /// </summary>
        public static void SetupInteractiveEvents()
        {
            try
            {
                p_InteractiveModificationDelegate = new MIL_GRA_HOOK_FUNCTION_PTR(InteractiveModification);

                MIL.MgraHookFunction(g_glGraphics, MIL.M_GRAPHIC_MODIFIED + MIL.M_NO_INVALIDATION,
                    p_InteractiveModificationDelegate, IntPtr.Zero);
            }
            catch (Exception ex_)
            {
                npException.pException.ProcessException(ex_, true);
            }
        }

        /// <summary>
        /// Shows g_milDispImageU16 in the given window handle; SetupDisplay settings apply to this
        /// display.
        /// </summary>
        public static void SelectDisplayImage(IntPtr userWindowHandle_)
        {
            try
            {
                MIL.MdispSelectWindow(g_milDisplay, g_milDispImageU16, userWindowHandle_);
            }
            catch (Exception ex_)
            {
                npException.pException.ProcessException(ex_, true);
            }
        }

        /// <summary>
        /// Deselects the display from its window only if a buffer is currently selected, so calling
        /// this twice or before SelectDisplayImage does nothing.
        /// </summary>
        public static void DisassociateDisplayImage()
        {
            MIL_ID displayBuffer = MIL.M_NULL;

            try
            {
                if (g_milDisplay != MIL.M_NULL)
                {
                    MIL.MdispInquire(g_milDisplay, MIL.M_SELECTED, ref displayBuffer);
                    if (displayBuffer != MIL.M_NULL)
                        MIL.MdispSelectWindow(g_milDisplay, MIL.M_NULL, IntPtr.Zero);
                }
            }
            catch (Exception ex_)
            {
                npException.pException.ProcessException(ex_, true);
            }
        }

        /// <summary>
        /// Attaches g_glGraphics to the display and makes it interactive, which is what lets
        /// MgraInteractive and the modification hook work. Display LUT updates and redraw on resize
        /// are turned off, and graphic list updates are turned on.
        /// </summary>
        public static void SetupDisplay()
        {
            MIL_INT MIL_INT_ENABLE = -9997;
            MIL_INT MIL_INT_DISABLE = -9999;

            try
            {
                MIL.MdispControl(g_milDisplay, MIL.M_BACKGROUND_COLOR, MIL.M_COLOR_BLACK);
                MIL.MdispControl(g_milDisplay, MIL.M_ASSOCIATED_GRAPHIC_LIST_ID, g_glGraphics);
                MIL.MdispControl(g_milDisplay, MIL.M_GRAPHIC_LIST_INTERACTIVE, MIL_INT_ENABLE);
                MIL.MdispControl(g_milDisplay, MIL.M_UPDATE_LUT, MIL_INT_DISABLE);
                MIL.MdispControl(g_milDisplay, MIL.M_WINDOW_RESIZE, MIL_INT_ENABLE);
                MIL.MdispControl(g_milDisplay, MIL.M_WINDOW_RESIZE_MODE + MIL.M_REDRAW_ON_RESIZE, MIL_INT_DISABLE);
                MIL.MdispControl(g_milDisplay, MIL.M_UPDATE_GRAPHIC_LIST, MIL_INT_ENABLE);
            }
            catch (Exception ex_)
            {
                npException.pException.ProcessException(ex_, true);
            }
        }

        /// <summary>
        /// Restores the display's default LUT, dropping any palette selected earlier.
        /// </summary>
        public static void DisassociatePaletteLUT()
        {
            try
            {
                MIL.MdispLut(g_milDisplay, MIL.M_DEFAULT);
            }
            catch (Exception ex_)
            {
                npException.pException.ProcessException(ex_, true);
            }
        }

        /// <summary>
        /// Rebuilds the generated cross lines: four short lines around each point region, with a
        /// gap at the centre. List updates are paused during the rebuild so the display is not
        /// redrawn for each added line.
        /// </summary>
        public static void CreateAllGraphics()
        {
            MIL_INT MIL_INT_DISABLE = -9999;
            MIL_INT MIL_INT_ENABLE = -9997;

            double regCenterX = 0.0;
            double regCenterY = 0.0;
            MIL_INT inNumChild = 0;
            int i = 0;
            double crossLength = 0.0;
            double crossSpacing = 0.0;
            double crossCentrSta = 0.0;
            double crossCentrEnd = 0.0;
            double cs1 = 0.0;
            double ce1 = 0.0;
            double cs2 = 0.0;
            double ce2 = 0.0;
            double zoomFactorX = 0.0;
            MIL_INT interactiveState = 0;

            try
            {
                // Does nothing before the form is loaded, or while the list reports M_GRAPHIC_END,
                // so the list is not rebuilt at that point of an interaction.
                if (!g_FLoaded)
                    return;

                MIL.MgraInquireList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_INTERACTIVE_STATE, ref interactiveState);
                if (interactiveState == MIL.M_GRAPHIC_END)
                    return;

                MIL.MdispControl(g_milDisplay, MIL.M_UPDATE_GRAPHIC_LIST, MIL_INT_DISABLE);

                // Generated lines sit after the regions, so they are removed first; drawing the
                // new ones would otherwise pile up duplicates.
                deleteAllGraphicsExceptRegions();

                SetupGraphicsContextInteraction(false);

                // Arm length and gap are divided by the X zoom, so the cross keeps a constant
                // on-screen size. Only regions at indices below g_NumRegions are scanned.
                MIL.MdispInquire(g_milDisplay, MIL.M_ZOOM_FACTOR_X, ref zoomFactorX);

                for (i = 0; i < g_NumRegions; i++)
                {
                    MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT,
                        MIL.M_GRAPHIC_TYPE, ref inNumChild);

                    #region Region of Interest

                    // Only dot regions get a cross; other shapes show their own outline. All four
                    // MgraLine calls append to the end of g_glGraphics, after the regions.
                    if (inNumChild == MIL.M_GRAPHIC_TYPE_DOT)
                    {
                        MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT,
                        MIL.M_POSITION_X, ref regCenterX);
                        MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT,
                            MIL.M_POSITION_Y, ref regCenterY);

                        // Example: at zoom 2 both values are 2, so for a centre of (100,50) the
                        // arms run x 96 to 98, x 102 to 104, y 46 to 48 and y 52 to 54.
                        crossSpacing = 4.0 / zoomFactorX;
                        crossLength = 4.0 / zoomFactorX;

                        crossCentrSta = regCenterX - crossSpacing - crossLength;
                        cs1 = regCenterY;
                        crossCentrEnd = regCenterX - crossSpacing;
                        ce1 = regCenterY;
                        MIL.MgraLine(p_gcGraphics, g_glGraphics, crossCentrSta, cs1, crossCentrEnd, ce1);

                        crossCentrSta = regCenterX + crossSpacing;
                        cs2 = regCenterY;
                        crossCentrEnd = regCenterX + crossSpacing + crossLength;
                        ce2 = regCenterY;
                        MIL.MgraLine(p_gcGraphics, g_glGraphics, crossCentrSta, cs2, crossCentrEnd, ce2);

                        crossCentrSta = regCenterX;
                        cs1 = regCenterY - crossSpacing - crossLength;
                        crossCentrEnd = regCenterX;
                        ce1 = regCenterY - crossSpacing;
                        MIL.MgraLine(p_gcGraphics, g_glGraphics, crossCentrSta, cs1, crossCentrEnd, ce1);

                        crossCentrSta = regCenterX;
                        cs2 = regCenterY + crossSpacing;
                        crossCentrEnd = regCenterX;
                        ce2 = regCenterY + crossSpacing + crossLength;
                        MIL.MgraLine(p_gcGraphics, g_glGraphics, crossCentrSta, cs2, crossCentrEnd, ce2);
                    }

                    #endregion
                }

                SetupGraphicsContextInteraction(true);

                MIL.MdispControl(g_milDisplay, MIL.M_UPDATE_GRAPHIC_LIST, MIL_INT_ENABLE);
            }
            catch (Exception ex_)
            {
                npException.pException.ProcessException(ex_, true);
            }
        }

        /// <summary>
        /// Deletes every child from the last index down to g_NumRegions. Going backwards means each
        /// deletion leaves the lower indices still to be visited unchanged. Example: with 7
        /// children and 3 regions it deletes indices 6, 5, 4 and 3. With no generated lines the
        /// loop does not run.
        /// </summary>
        private static void deleteAllGraphicsExceptRegions()
        {
            MIL_INT numOfGraphics = 0;
            int i = 0;

            MIL.MgraInquireList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_NUMBER_OF_CHILDREN,
                ref numOfGraphics);
            for (i = (int)numOfGraphics - 1; i >= g_NumRegions; i--)
                MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_DELETE,
                    MIL.M_DEFAULT);
        }

        /// <summary>
        /// Recolours every existing child, region or cross line, and updates the context and list
        /// settings so later graphics match. It returns early on an empty list.
        /// </summary>
        public static void SetRegionColor()
        {
            MIL_INT numOfRegions = 0;
            int i = 0;
            MIL_INT color = 0;

            setupGraphicsContextColor();
            SetupGraphicsList();

            if (g_RegColorBlack)
                color = MIL.M_RGB888(1, 1, 1);
            else
                color = MIL.M_RGB888(255, 255, 255);
            MIL.MgraInquireList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_NUMBER_OF_CHILDREN, ref numOfRegions);
            if (numOfRegions == 0)
                return;
            for (i = 0; i < (int)numOfRegions; i++)
                MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_COLOR, color);
        }

        /// <summary>
        /// Aborts a drawing in progress, if any. The flag brackets the abort so a graphic-end event
        /// raised during it is not counted by InteractiveModification as a finished region.
        /// </summary>
        public static void CancelNonIdleInteraction()
        {
            MIL_INT state = 0;

            try
            {
                MIL.MgraInquireList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_INTERACTIVE_STATE,
                    ref state);
                if (state != MIL.M_IDLE)
                {
                    p_AddRegionCancelled = true;
                    MIL.MgraInteractive(p_gcGraphics, g_glGraphics, MIL.M_ABORT, MIL.M_DEFAULT,
                        MIL.M_DEFAULT);
                    p_AddRegionCancelled = false;
                }
            }
            catch (Exception ex_)
            {
                npException.pException.ProcessException(ex_, true);
            }
        }

        /// <summary>
        /// The six creation methods below each start one interactive drawing of the named shape on
        /// the list. The finished graphic is appended at the end of the list, and
        /// InteractiveModification moves it among the regions.
        /// </summary>
        public static void InteractivePointCreation()
        {
            try
            {
                MIL.MgraInteractive(p_gcGraphics, g_glGraphics, MIL.M_GRAPHIC_TYPE_DOT, MIL.M_DEFAULT,
                    MIL.M_DEFAULT);
            }
            catch (Exception ex_)
            {
                npException.pException.ProcessException(ex_, true);
            }
        }

        public static void InteractiveLineCreation()
        {
            try
            {
                MIL.MgraInteractive(p_gcGraphics, g_glGraphics, MIL.M_GRAPHIC_TYPE_LINE, MIL.M_DEFAULT,
                    MIL.M_DEFAULT);
            }
            catch (Exception ex_)
            {
                npException.pException.ProcessException(ex_, true);
            }
        }

        public static void InteractivePolylineCreation()
        {
            try
            {
                MIL.MgraInteractive(p_gcGraphics, g_glGraphics, MIL.M_GRAPHIC_TYPE_POLYLINE, MIL.M_DEFAULT,
                    MIL.M_DEFAULT);
            }
            catch (Exception ex_)
            {
                npException.pException.ProcessException(ex_, true);
            }
        }

        public static void InteractiveRectangleCreation()
        {
            try
            {
                MIL.MgraInteractive(p_gcGraphics, g_glGraphics, MIL.M_GRAPHIC_TYPE_RECT, MIL.M_DEFAULT,
                    MIL.M_DEFAULT);
            }
            catch (Exception ex_)
            {
                npException.pException.ProcessException(ex_, true);
            }
        }

        public static void InteractiveEllipseCreation()
        {
            try
            {
                // An arc drawn with M_SHAPE_OUTLINE is used as the ellipse tool.
                MIL.MgraInteractive(p_gcGraphics, g_glGraphics, MIL.M_GRAPHIC_TYPE_ARC, MIL.M_SHAPE_OUTLINE,
                    MIL.M_DEFAULT);
            }
            catch (Exception ex_)
            {
                npException.pException.ProcessException(ex_, true);
            }
        }

        public static void InteractivePolygonCreation()
        {
            try
            {
                MIL.MgraInteractive(p_gcGraphics, g_glGraphics, MIL.M_GRAPHIC_TYPE_POLYGON, MIL.M_DEFAULT,
                    MIL.M_DEFAULT);
            }
            catch (Exception ex_)
            {
                npException.pException.ProcessException(ex_, true);
            }
        }

        /// <summary>
        /// Hook for every change to g_glGraphics; it always returns M_NULL. A finished,
        /// non-cancelled drawing is treated as a new region. Handle moves and modified-state events
        /// in the idle, initializing or preparing states are treated as edits. Either case rebuilds
        /// the cross lines and asks the form to recalculate statistics.
        /// </summary>
        private static MIL_INT InteractiveModification(MIL_INT hookType_, MIL_ID eventId_, IntPtr UserDataPtr)
        {
            MIL_INT interactiveState = 0;
            MIL_INT interactiveType = 0;
            MIL_INT modifiedGraphicIndex = 0;

            bool newRegion = false;
            bool modifiedRegion = false;

            MIL_INT[] numEntries = new MIL_INT[1] { 0 };
            MIL_INT startIndex = 0;
            MIL_INT destIndex = 0;
            MIL_INT numGraphics = 0;

            try
            {
                MIL.MgraGetHookInfo(eventId_, MIL.M_INTERACTIVE_MODIFICATION_TYPE, ref interactiveType);
                MIL.MgraGetHookInfo(eventId_, MIL.M_INTERACTIVE_STATE, ref interactiveState);
                if (interactiveState == MIL.M_IDLE && interactiveType == MIL.M_GRAPHIC_END && !p_AddRegionCancelled)
                {
                    // The index read here is not used; the code assumes the new graphic is the
                    // last child in the list.
                    MIL.MgraGetHookInfo(eventId_, MIL.M_MODIFIED_GRAPHIC_INDEX, ref modifiedGraphicIndex);
                    // The counter is raised before the move so that g_NumRegions - 1 is the insert
                    // position just after the existing regions.
                    g_NumRegions++;
                    MIL.MgraInquireList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_NUMBER_OF_CHILDREN,
                        ref numGraphics);
                    // When cross lines follow the regions, the new graphic (last index,
                    // numGraphics - 1) is moved to insert position g_NumRegions - 1. The argument
                    // named destIndex is the graphic count 1. Example: 2 dots give 8 lines, so the
                    // new region sits at index 10 of 11. The count becomes 3, and the graphic
                    // moves to index 2.
                    if (numGraphics > g_NumRegions)
                    {
                        startIndex = g_NumRegions - 1;
                        destIndex = 1;
                        numEntries[0] = (numGraphics - 1);
                        MIL.MgraCopy(g_glGraphics, g_glGraphics, MIL.M_MOVE, MIL.M_GRAPHIC_INDEX(startIndex),
                            destIndex, numEntries, MIL.M_NULL, MIL.M_DEFAULT);
                    }

                    // After a region is finished, the form switches back to the pointer tool.
                    g_Form.SetRegionTool(E_SelectedRegTool.pointer);
                    newRegion = true;
                }
                
                if (interactiveState == MIL.M_IDLE || interactiveState == MIL.M_INITIALIZING ||
                    interactiveState == MIL.M_PREPARING)
                {
                    if (interactiveType == MIL.M_INT_HANDLE_MOVING || interactiveType == MIL.M_MODIFIED_STATE)
                    {
                        modifiedRegion = true;
                    }
                }

                if (newRegion || modifiedRegion)
                {
                    CreateAllGraphics();
                    g_Form.CalcRegionStats();
                }

                return MIL.M_NULL;
            }
            catch (Exception ex_)
            {
                npException.pException.ProcessException(ex_, true);
            }

            return MIL.M_NULL;
        }

        /// <summary>
        /// Runs the correction on a thread-pool task and returns that task. The duration in
        /// milliseconds goes to the performance module when internal timing is enabled. Example: a
        /// frequency of 10,000,000 and a counter difference of 2,500,000 give 250 ms.
        /// </summary>
        public static Task ApplyActiveTable_Task(double backgroundTempC_, E_ActiveTable activeTable_,
            bool ambCorrExists_, bool useAmbCorr_, E_ActiveTable ambCorrTable_)
        {
           return Task.Run(() =>
           {
               try
               {
                   long frequency = 0;
                   long endCount = 0;
                   // The frequency is read only when the performance module is loaded, but the
                   // counters are read whenever internal timing is enabled.
                   if (npPerformance.pPerformance.g_FLoaded)
                       QueryPerformanceFrequency(out frequency);

                   long startCount = 0;
                   if (npPerformance.pPerformance.g_EmissTableInternalEnable)
                       QueryPerformanceCounter(out startCount);

                   applyActiveTable(backgroundTempC_, activeTable_, ambCorrExists_, useAmbCorr_, ambCorrTable_);

                   if (npPerformance.pPerformance.g_EmissTableInternalEnable)
                   {
                       QueryPerformanceCounter(out endCount);
                       npPerformance.pPerformance.g_EmissTableInternal = 1000.0 * (endCount - startCount) / frequency;
                   }
               }
               catch (Exception ex_)
               {
                   npException.pException.ProcessException(ex_, true);
               }
           });
        }

        /// <summary>
        /// For each pixel inside the all-regions mask, the temperature stored in the table image is
        /// turned into a radiance-like value. That value is corrected using the active table
        /// divided by 1000 as a factor, together with either the per-pixel ambient term or a
        /// uniform background term. The result is turned back into a temperature and written as a
        /// clamped stored value. Pixels outside the mask keep their original value.
        /// </summary>
        private static void applyActiveTable(double backgroundTempC_, E_ActiveTable activeTable_,
            bool ambCorrExists_, bool useAmbCorr_, E_ActiveTable ambCorrTable_)
        {
            MIL_ID milMaskU8 = MIL.M_NULL;
            byte[,] dataMaskU8 = null;
            float[,] dataETabF32 = null;
            ushort[,] dataActiveU16 = null;
            float[,] dataAmbientF32 = null;

            double c1 = 0.0;
            double c2 = 0.0;
            double lambda = 0.0;
            double realAmb = 0.0;
            double realImg = 0.0;
            double eObj = 0.0;
            double ebbObj = 0.0;
            double backgroundTempK = 0.0;

            double Cratio = 0.0;

            // The same constant appears raised to the fifth power here and as the multiplier of
            // temperature in each exponent, in the forward and the inverse formulas.
            double integrationConst = Math.Pow(9.6, 5);

            int x = 0;
            int y = 0;

            try
            {
                // Temporary 8-bit copy of the mask, freed in the finally block even when the
                // correction fails.
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 8,
                    MIL.M_IMAGE | MIL.M_PROC, ref milMaskU8);

                c1 = 119.11E6;
                c2 = 14388;
                // Adds 273.16 to the Celsius background temperature to get the absolute value used
                // in the exponent.
                backgroundTempK = backgroundTempC_ + 273.16;

                // Arrays are indexed [y, x] to match MbufGet's row-major fill of an image that is
                // SizeX wide and SizeY tall.
                dataETabF32 = new float[nuCal.uCal.g_ImageSizeY, nuCal.uCal.g_ImageSizeX];
                MIL.MbufGet(g_milETabF32_task, dataETabF32);

                dataActiveU16 = new ushort[nuCal.uCal.g_ImageSizeY, nuCal.uCal.g_ImageSizeX];
                MIL.MbufGet(g_milActiveU16_task, dataActiveU16);

                // Ambient data is read only when correction exists, is enabled and belongs to the
                // active table. The same test inside the loop guarantees the array is loaded
                // whenever it is used.
                if (ambCorrExists_ && useAmbCorr_ && activeTable_ == ambCorrTable_)
                {
                    dataAmbientF32 = new float[nuCal.uCal.g_ImageSizeY, nuCal.uCal.g_ImageSizeX];
                    MIL.MbufGet(g_milAmbientF32_task, dataAmbientF32);
                }

                MIL.MbufCopy(nuGraphics.uGraphics.g_AllRegionsMaskU1, milMaskU8);

                dataMaskU8 = new byte[nuCal.uCal.g_ImageSizeY, nuCal.uCal.g_ImageSizeX];
                MIL.MbufGet(milMaskU8, dataMaskU8);

                // Background term computed once with the same formula used per pixel, since it
                // depends only on the background temperature.
                ebbObj = c1 / (integrationConst * (Math.Exp(c2 / (9.6 * backgroundTempK)) - 1));

                for (y = 0; y < nuCal.uCal.g_ImageSizeY; y++)
                {
                    for (x = 0; x < nuCal.uCal.g_ImageSizeX; x++)
                    {
                        if (dataMaskU8[y, x] > 0)
                        {
                            // Decodes the stored value to Celsius and then to absolute
                            // temperature. Example: with a zero offset of 1000 and a resolution of
                            // 10 per degree, 1250 decodes to 25 degrees.
                            realImg = (double)(dataETabF32[y, x] - nuCal.uCal.g_16Bit0) / (double)nuCal.uCal.g_16BitResolution
                                + 273.16;
                            lambda = c1 / (integrationConst * (Math.Exp(c2 / (9.6 * realImg)) - 1));
                            if (ambCorrExists_ && useAmbCorr_ && activeTable_ == ambCorrTable_)
                            {
                                // The active value divided by 1000 is the divisor. Example: a
                                // stored 950 gives 0.95, so the excess over the ambient term is
                                // scaled up by 1/0.95.
                                eObj = ((lambda - dataAmbientF32[y, x]) / (dataActiveU16[y, x] / 1000f) +
                                    dataAmbientF32[y, x]);
                            }
                            else
                            {
                                // Subtracts the background share (1 - factor) times ebbObj, then
                                // divides by the factor. With a stored 1000 the factor is 1, eObj
                                // equals lambda, and the temperature comes back unchanged.
                                eObj = ((lambda - (1f - (dataActiveU16[y, x] / 1000f)) * ebbObj) /
                                    (dataActiveU16[y, x] / 1000f));
                            }
                            // Inverts the forward formula: T = c2 / (9.6 * ln(c1 / (eObj * 9.6^5)
                            // + 1)), then subtracts 273.16 to return to Celsius. The logarithm
                            // needs a positive eObj.
                            if (eObj > 0)
                            {
                                Cratio = c1 / (eObj * integrationConst) + 1;
                                realAmb = (c2 / (9.6 * Math.Log(Cratio))) - 273.16;
                            }
                            else
                            {
                                // For a non-positive result, the original decoded Celsius value is
                                // kept instead.
                                realAmb = (double)(dataETabF32[y, x] - nuCal.uCal.g_16Bit0) / (double)nuCal.uCal.g_16BitResolution;
                            }

                            // Clamps to the calibrated camera range before encoding, so the stored
                            // value stays inside what the calibration can represent.
                            if (realAmb < nuCal.uCal.g_CameraRangeMinC)
                                realAmb = nuCal.uCal.g_CameraRangeMinC;
                            if (realAmb > nuCal.uCal.g_CameraRangeMaxC)
                                realAmb = nuCal.uCal.g_CameraRangeMaxC;

                            // Encodes back using the same offset and resolution; the ushort cast
                            // drops the fractional part before the value is stored in the float
                            // array.
                            dataETabF32[y, x] = (ushort)((realAmb * nuCal.uCal.g_16BitResolution) +
                                nuCal.uCal.g_16Bit0);
                        }
                    }
                }

                MIL.MbufPut(g_milETabF32_task, dataETabF32);
            }
            catch (Exception ex_)
            {
                npException.pException.ProcessException(ex_, true);
            }
            finally
            {
                if (milMaskU8 != MIL.M_NULL)
                    MIL.MbufFree(milMaskU8);
            }
        }

        /// <summary>
        /// Captures the form's display panel area, scales it into a 160 by 120 bitmap over a white
        /// fill with high-quality bicubic interpolation, and saves it under the given name. It does
        /// nothing unless the form is loaded. All three drawing objects are disposed in finally,
        /// even on failure.
        /// </summary>
        public static void CreateETableThumbnail(string filename_)
        {
            int panWidth = 0;
            int panHeight = 0;
            int panLeft = 0;
            int panTop = 0;
            System.Drawing.Bitmap formImage = null;
            System.Drawing.Bitmap thumbImage = null;
            System.Drawing.Graphics gr = null;

            try
            {
                if (!g_FLoaded)
                    return;

                panWidth = g_Form.IpanDisplay_Width;
                panHeight = g_Form.IpanDisplay_Height;
                panLeft = g_Form.IpanDisplay_Left;
                panTop = g_Form.IpanDisplay_Top;

                formImage = (System.Drawing.Bitmap)nuExport.uExport.GetFormImage(
                    nuExport.uExport.E_Form.vETable, panLeft, panTop, panWidth, panHeight);
                thumbImage = new System.Drawing.Bitmap(160, 120);
                gr = System.Drawing.Graphics.FromImage((System.Drawing.Image)thumbImage);
                gr.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                gr.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                gr.FillRectangle(System.Drawing.Brushes.White, 0, 0, 160, 120);
                gr.DrawImage((System.Drawing.Image)formImage, 0, 0, 160, 120);

                nuExport.uExport.SaveFileFormat(filename_, thumbImage);
            }
            catch (Exception ex_)
            {
                npException.pException.ProcessException(ex_, true);
            }
            finally
            {
                if (formImage != null)
                    formImage.Dispose();
                if (thumbImage != null)
                    thumbImage.Dispose();
                if (gr != null)
                    gr.Dispose();
            }
        }

        /// <summary>
        /// Stores the flag, updates the form's checkbox and, when no capture is running and a table
        /// is active, reprocesses the current image without capturing, so the change shows at once.
        /// </summary>
        public static void Set_UseAmbientCorrect(bool newUse_)
        {
            try
            {
                g_UseAmbientCorrect = newUse_;
                if (g_FLoaded)
                {
                    g_Form.IchkAmbientCorrectActive_Checked = g_UseAmbientCorrect;
                    if (!nuImage.uImage.g_Capturing && (g_ActiveTable != E_ActiveTable.none))
                        nuImage.uImage.ProcessImage(nuImage.uImage.E_CaptureType.noCapture, false, false, false);
                }
            }
            catch (Exception ex_)
            {
                npException.pException.ProcessException(ex_, true);
            }
        }

        /// <summary>
        /// Pushes both stored settings to the form's controls, for example after LoadINI or after
        /// the form opens.
        /// </summary>
        public static void SetIni_vETable()
        {
            SetIni_ControlTemp(g_ControlTemp);
            SetIni_Threshold(g_Threshold);
        }

        /// <summary>
        /// Limits the control-temperature box to the camera range shown in the current units.
        /// Raising the maximum to decimal.MaxValue first means the new minimum is never set above
        /// the old maximum.
        /// </summary>
        public static void SetIni_ControlTemp(double newControlTempC_)
        {
            try
            {
                g_ControlTemp = newControlTempC_;
                if (g_FLoaded)
                {
                    g_Form.InudControlTemp_Maximum = decimal.MaxValue;
                    g_Form.InudControlTemp_Minimum = (decimal)nuUtility.uUtility.MetricToCurrUnits_TempNoSub(
                        nuCal.uCal.g_CameraRangeMinC);
                    g_Form.InudControlTemp_Maximum = (decimal)nuUtility.uUtility.MetricToCurrUnits_TempNoSub(
                        nuCal.uCal.g_CameraRangeMaxC);
                    g_Form.InudControlTemp_Value = (decimal)nuUtility.uUtility.MetricToCurrUnits_TempNoSub(
                        g_ControlTemp);
                    g_Form.IlblDegreeControlTemp_Text = nuUtility.uUtility.g_DegreeString;
                }
            }
            catch (Exception ex_)
            {
                npException.pException.ProcessException(ex_, true);
            }
        }

        /// <summary>
        /// The threshold is shown without unit conversion, since it is a plain fraction bounded by
        /// the constants above.
        /// </summary>
        public static void SetIni_Threshold(double newThreshold_)
        {
            try
            {
                g_Threshold = newThreshold_;
                if (g_FLoaded)
                {
                    g_Form.InudThreshold_Value = (decimal)g_Threshold;
                }
            }
            catch (Exception ex_)
            {
                npException.pException.ProcessException(ex_, true);
            }
        }

        /// <summary>
        /// Writes the two settings, the four panel states and the window position as text under the
        /// ETable section; LoadINI reads the same keys back.
        /// </summary>
        public static void SaveINI(string filename_)
        {
            try
            {
                WritePrivateProfileString("ETable", "ControlTemp", g_ControlTemp.ToString(), filename_);
                WritePrivateProfileString("ETable", "Threshold", g_Threshold.ToString(), filename_);

                WritePrivateProfileString("ETable", "ETableActivePanelExpanded", g_ETableActivePanelExpanded.ToString(),
                    filename_);
                WritePrivateProfileString("ETable", "ETableCreatePanelExpanded", g_ETableCreatePanelExpanded.ToString(),
                    filename_);
                WritePrivateProfileString("ETable", "ETableCursorPanelExpanded", g_ETableCursorPanelExpanded.ToString(),
                    filename_);
                WritePrivateProfileString("ETable", "ETableRegionPanelExpanded", g_ETableRegionPanelExpanded.ToString(),
                    filename_);

                WritePrivateProfileString("ETable", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("ETable", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception ex_)
            {
                npException.pException.ProcessException(ex_, true);
            }
        }

        /// <summary>
        /// Reads each key with an empty default into a 50-character buffer. The returned character
        /// count is the length passed to FormatReturnedString. Each value is validated with its own
        /// range and fallback.
        /// </summary>
        public static void LoadINI(string filename_)
        {
            StringBuilder sb = null;
            int size = 0;

            try
            {
                sb = new StringBuilder(50);

                // The control temperature is checked against the camera range, with
                // CONTROL_TEMP_DEFAULT passed as the fallback.
                size = System.Convert.ToInt32(GetPrivateProfileString("ETable", "ControlTemp", "", sb, 50, filename_));
                g_ControlTemp = nuUtility.uUtility.CheckDouble(nuINI.uINI.FormatReturnedString(sb, size),
                    "Emissivity Tables: Control Temp", nuCal.uCal.g_CameraRangeMinC, nuCal.uCal.g_CameraRangeMaxC,
                    CONTROL_TEMP_DEFAULT, true, true);

                size = System.Convert.ToInt32(GetPrivateProfileString(
                    "ETable", "Threshold", "", sb, 50, filename_));
                g_Threshold = nuUtility.uUtility.CheckDouble(nuINI.uINI.FormatReturnedString(sb, size),
                    "Emissivity Tables: Threshold", E_TABLE_THRESHOLD_MIN, E_TABLE_THRESHOLD_MAX,
                    E_TABLE_THRESHOLD_DEFAULT, true, true);

                size = System.Convert.ToInt32(GetPrivateProfileString("ETable", "ETableActivePanelExpanded", "",
                    sb, 50, filename_));
                g_ETableActivePanelExpanded = nuUtility.uUtility.CheckBoolean(nuINI.uINI.FormatReturnedString(
                    sb, size), "Emissivity Table: Active Panel Expanded", true, true, true);

                size = System.Convert.ToInt32(GetPrivateProfileString("ETable", "ETableCreatePanelExpanded", "",
                    sb, 50, filename_));
                g_ETableCreatePanelExpanded = nuUtility.uUtility.CheckBoolean(nuINI.uINI.FormatReturnedString(
                    sb, size), "Emissivity Table: Create Panel Expanded", true, true, true);

                size = System.Convert.ToInt32(GetPrivateProfileString("ETable", "ETableCursorPanelExpanded", "",
                    sb, 50, filename_));
                g_ETableCursorPanelExpanded = nuUtility.uUtility.CheckBoolean(nuINI.uINI.FormatReturnedString(
                    sb, size), "Emissivity Table: Cursor Panel Expanded", true, true, true);

                size = System.Convert.ToInt32(GetPrivateProfileString("ETable", "ETableRegionPanelExpanded", "",
                    sb, 50, filename_));
                g_ETableRegionPanelExpanded = nuUtility.uUtility.CheckBoolean(nuINI.uINI.FormatReturnedString(
                    sb, size), "Emissivity Table: Region Panel Expanded", true, true, true);

                size = System.Convert.ToInt32(GetPrivateProfileString("ETable", "WindowTop", "",
                    sb, 50, filename_));
                // The allowed range is 0 to the primary screen height less 100; a 1080-pixel-tall
                // screen allows 0 to 980, with 0 as the fallback.
                g_WindowTop = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(sb, size),
                    "Emissivity Table: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);

                size = System.Convert.ToInt32(GetPrivateProfileString("ETable", "WindowLeft", "",
                    sb, 50, filename_));
                g_WindowLeft = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(sb, size),
                    "Emissivity Table: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
            }
            catch (Exception ex_)
            {
                npException.pException.ProcessException(ex_, true);
            }
        }

        #endregion

        #region Windows API Functions

        /// <summary>
        /// Win32 INI access; the return value is the number of characters copied into RetVal.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default,
            StringBuilder RetVal, int Size, string FilePath);

        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// High-resolution counter and its ticks-per-second rate, used only for the timing in
        /// ApplyActiveTable_Task.
        /// </summary>
        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);

        #endregion
    }
}
