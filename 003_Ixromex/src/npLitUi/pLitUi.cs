using Ixromex.nvLitUi;
using Matrox.MatroxImagingLibrary;
using Ixromex.nuMil;
using Ixromex.npException;
using Ixromex.npProgress;
using Ixromex.nuINI;
using Ixromex.nuUtility;
using Ixromex.nuCal;
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Ixromex.nuPalette;
using Ixromex.npMeasure;
using Ixromex.npMeasSettings;
using System.Drawing;
using Ixromex.npLitPhase;
using Ixromex.npLitOverlayPal;
using Ixromex.npLitAdvSettings;

namespace Ixromex.npLitUi
{
    /// <summary>
    /// There is a single copy of every field, and the form, the phase-window module and the
    /// settings modules all read and write them directly; no instance is ever created.
    /// </summary>
    static class pLitUi
    {
        /********** Parameter Defines **********/

        public const double MIN_DELTA = 0.01;
        /// <summary>
        /// OVERLAY_RANGE_MIN and OVERLAY_RANGE_MAX bound the overlay range percentage that LoadINI
        /// accepts. OVERLAY_RANGE_MAX is also the margin subtracted from the screen size when the
        /// saved window position is checked. OVERLAY_RANGE_DEFAULT is also the character capacity
        /// and size passed to every INI read.
        /// </summary>
        private const int OVERLAY_RANGE_MIN = 0;
        private const int OVERLAY_RANGE_MAX = 100;
        private const int OVERLAY_RANGE_DEFAULT = 50;
        /// <summary>
        /// These defaults are passed as the fallback argument to the uUtility check calls in the
        /// INI loaders.
        /// </summary>
        private const bool SHOW_IMAGE_CENTER_DEFAULT = false;
        private const bool SHOW_SENTRIS_LABEL_DEFAULT = false;
        private const bool LARGE_IMAGE_SIZE_DEFAULT = false;
        private const bool AUTO_SCALE_TO_REGION_DEFAULT = false;
        private const bool AUTO_SCALE_EACH_DEFAULT = false;
        private const E_UpdateImage IMAGE_TO_UPDATE_DEFAULT = E_UpdateImage.single;
        private const bool UPDATE_PHASE_IMAGE_DEFAULT = false;
        private const E_RegionTransfer REGION_TRANSFER_DEFAULT = E_RegionTransfer.main;
        private const bool OVERLAY_SHOW_DEFAULT = false;
        private const bool OVERLAY_PICTURE_DEFAULT = false;
        private const bool OVERLAY_CONTRAST_ENHANCEMENT_DEFAULT = false;


        /********** Public Variables **********/

        public static bool g_ShowSentrisLabel = false;
        public static bool g_LargeImageSize = false;
        public static bool g_AutoScaleEach = false;
        public static bool g_AutoScaleToRegion = false;
        /// <summary>
        /// Current palette slider limits on the 16-bit temperature scale. AssignSliderMaxMinValues
        /// stores them rounded to two decimals, and drawSliderPositions maps them to LUT indices as
        /// value × g_16BitResolution + g_16Bit0.
        /// </summary>
        public static double g_SliderMinK = 0;
        public static double g_SliderMaxK = 0;
        /// <summary>
        /// Default slider limits, shown in the form's default labels by UpdateDefaultMaxMinLabels
        /// and SetIni_SliderSetDefaults and saved to the INI file.
        /// </summary>
        public static double g_DefaultSliderMinK = 0;
        public static double g_DefaultSliderMaxK = 0;
        public static E_UpdateImage g_ImageToUpdate = E_UpdateImage.single;
        public static bool g_UpdatePhase = false;
        /// <summary>
        /// Phase angle in degrees. LoadINI accepts −360 to 0, and SetIni_SinglePhaseAngle scales it
        /// by g_NumBinsInCycle / 360 to get the trackbar position.
        /// </summary>
        public static double g_SinglePhaseAngle = 0;
        public static bool g_OverlayShow = false;
        public static bool g_OverlayContrast = false;
        public static bool g_OverlayPic = false;
        /// <summary>
        /// Overlay range as a percentage, 0 to 100 when loaded from the INI file; it is shown on
        /// the form as "Range: N%".
        /// </summary>
        public static int g_OverlayRange = 0;
        /// <summary>
        /// When true, regions and text are drawn in RGB (1,1,1) and selection uses (0,128,128);
        /// when false they use white and cyan.
        /// </summary>
        public static bool g_RegColorBlack = false;
        public static bool g_ShowScaleLegend = false;
        public static bool g_ShowCenter = false;
        public static E_RegionTransfer g_RegionTransfer = E_RegionTransfer.main;
        /// <summary>
        /// Window position read from the INI file only when LoadINI is asked to, and written back
        /// by SaveINI.
        /// </summary>
        public static int g_WindowTop = 0;
        public static int g_WindowLeft = 0;
        /// <summary>
        /// Expanded state of each collapsible form panel. These are persisted by SaveINI and
        /// default to true in LoadINI.
        /// </summary>
        public static bool g_TestPanelExpanded = false;
        public static bool g_DataPanelExpanded = false;
        public static bool g_ResultPanelExpanded = false;
        public static bool g_OverlayPanelExpanded = false;
        public static bool g_SinglePanelExpanded = false;
        public static bool g_CyclePanelExpanded = false;
        public static bool g_CursorPanelExpanded = false;
        public static bool g_RegionPanelExpanded = false;
        public static bool g_SliderPanelExpanded = false;
        /// <summary>
        /// Graphics list associated with the display. Indices 0 to g_NumRegions − 1 are user
        /// regions; every later index is an annotation that CreateAllGraphics deletes and redraws.
        /// </summary>
        public static MIL_ID g_glGraphics = MIL.M_NULL;
        public static MIL_ID g_glSingleReg = MIL.M_NULL;
        /// <summary>
        /// Incremented for each interactively completed graphic in InteractiveModification, and set
        /// to 1 by CreateLineRegion and CreateRectangleRegion. It must match the number of region
        /// graphics at the front of g_glGraphics, because the deletion and annotation loops use it
        /// as the boundary.
        /// </summary>
        public static int g_NumRegions = 0;
        /// <summary>
        /// Display size in screen pixels, set by SetIni_LargeImageSize to 640×480 for small images
        /// and 1280×960 or 960×720 for large ones.
        /// </summary>
        public static int g_DisplayWidth = 0;
        public static int g_DisplayHeight = 0;
        public static E_SelectedTool g_SelectedTool = E_SelectedTool.pointer;
        /// <summary>
        /// The window, created on demand by Showform. It is only touched when g_FLoaded is true.
        /// </summary>
        public static vLitUi g_Form = null;
        /// <summary>
        /// Guards every form access in this class. It is never assigned in this class, so the form
        /// must raise and clear it.
        /// </summary>
        public static bool g_FLoaded = false;
        /// <summary>
        /// Visible span of the slider scale. ZoomInSliderRange, ZoomOutSliderRange and
        /// CheckAndExpandSliderScaleRange set it, and limitToSliderRange clamps slider values into
        /// it.
        /// </summary>
        public static double g_SliderScaleRangeMaxK = 0;
        public static double g_SliderScaleRangeMinK = 0;
        /// <summary>
        /// Per bin, the total number of images folded into the cumulative statistics results. It is
        /// sized to uCal.g_FrameRate in ArraySizeInit and summed by CreateThermalAvgImage to get
        /// the averaging divisor.
        /// </summary>
        public static int[] g_NumBinImages = null;
        /// <summary>
        /// Host copy of each bin's per-pixel running sum: one array of g_ImageSizeX × g_ImageSizeY
        /// 64-bit values per bin. InitArrays creates it and TransferResultBinsToBinSumArrays fills
        /// it.
        /// </summary>
        public static long[][] g_BinSum = null;
        /// <summary>
        /// Number of bins in use. Loops over the bin arrays stop here, while allocation covers
        /// uCal.g_FrameRate slots, so this value must not exceed the frame rate.
        /// </summary>
        public static int g_NumBinsInCycle = 0;
        public static int g_NumImagesInBinPerCycle = 0;
        /// <summary>
        /// While true, CreateThermalAvgImage skips contrast equalization and SetIni_OverlayRange
        /// does not rebuild the overlay.
        /// </summary>
        public static bool g_TestInProgress = false;
        public static bool g_AnyDataInMemory = false;
        /// <summary>
        /// Counters reset by SetupForNewTest. The overlay setters rebuild nothing until
        /// g_DataCyclesCompleted is above 0.
        /// </summary>
        public static int g_InitCyclesCompleted = 0;
        public static int g_DataCyclesCompleted = 0;
        /// <summary>
        /// True once every bin in use holds at least one image. CheckIfBinsFilled stops rescanning
        /// after that, and overlay creation waits for it.
        /// </summary>
        public static bool g_ImageInEachBin = false;
        /// <summary>
        /// The 16-bit image shown in the display window. Auto-scaling measures its minimum and
        /// maximum, and SetupForNewTest clears it to g_16Bit0, the 16-bit value for zero on the
        /// scale.
        /// </summary>
        public static MIL_ID g_milDispImageU16 = MIL.M_NULL;
        public static MIL_ID g_milDisplay = MIL.M_NULL;
        /// <summary>
        /// Staleness flags. InitArrays, clearTotArrays and TransferResultBinsToBinSumArrays raise
        /// the image flag; CreateThermalAvgImage and CreateThermalAvgImageOverlay lower their flags
        /// once they succeed.
        /// </summary>
        public static bool g_ThermAvgImageNeedsUpdated = false;
        public static bool g_ThermAvgOverlayNeedsUpdated = false;
        /// <summary>
        /// Averaged image built by CreateThermalAvgImage, in the same 16-bit scale as the display
        /// image, and the source for the overlay LUT mapping.
        /// </summary>
        public static MIL_ID g_milThermAvgU16 = MIL.M_NULL;
        /// <summary>
        /// Three-band color result of mapping g_milThermAvgU16 through the overlay LUT.
        /// </summary>
        public static MIL_ID g_milThermAvgOverlayU8 = MIL.M_NULL;
        /// <summary>
        /// The display's own overlay buffer, fetched by GetOverlayBuffer. FreeMilBuffers does not
        /// free it.
        /// </summary>
        public static MIL_ID g_milOverlayU8 = MIL.M_NULL;
        public static bool g_LockinImageCreated = false;
        public static bool g_LockinImageOpened = false;
        /// <summary>
        /// Which image type is shown. It starts at singlePhase.
        /// </summary>
        public static E_ImageType g_CurrentImageDisplayed = E_ImageType.singlePhase;
        public static MIL_ID g_milRawLockinF32 = MIL.M_NULL;
        public static string g_TestFileTitle = "";
        public static DateTime g_TestFileDate = new DateTime();
        public static MIL_ID g_milMorphingAvgF32 = MIL.M_NULL;
        /// <summary>
        /// Running sums and counts for three image-change measures. SetupForNewTest seeds each pair
        /// so that the starting average equals (threshold − g_RejectionAutoMargin) /
        /// g_RejectionAutoFactor.
        /// </summary>
        public static double g_MeanDiffSum = 0;
        public static double g_MaxDiffSum = 0;
        public static double g_StdDevDiffSum = 0;
        public static int g_MeanDiffCount = 0;
        public static int g_MaxDiffCount = 0;
        public static int g_StdDevDiffCount = 0;
        public static long g_SessionStartCounts = 0;
        public static int g_SessionsCompletedTimeSec = 0;
        public static int g_AcceptedImages = 0;
        public static int g_RejectedImages = 0;
        public static MIL_ID g_milSinglePhaseF32 = MIL.M_NULL;
        public static double g_ImageNoiseMK = 0;
        /// <summary>
        /// Position reached in the current cycle. SetupForCycleStart sets these two from the bins
        /// per cycle and the images per bin.
        /// </summary>
        public static int g_CurrentBin = 0;
        public static int g_ImagesAddedToCurrCycBin = 0;
        /// <summary>
        /// Images added to each bin during the current cycle. TransferCycleBinsToResultBins adds
        /// them to g_NumBinImages, and ClearCycleBinSumData zeroes them.
        /// </summary>
        public static int[] g_NumInCycleBin = null;
        /// <summary>
        /// Per-bin 32-bit unsigned sum of the current cycle's images. It is fed into the cumulative
        /// statistics context and then cleared for the next cycle.
        /// </summary>
        public static MIL_ID[] g_milCycleBinSumU32 = null;
        /// <summary>
        /// Cumulative statistics context with M_STAT_SUM enabled. AllocateMilBuffers fixes its
        /// source size to the image size.
        /// </summary>
        public static MIL_ID g_milStatContextF64 = MIL.M_NULL;
        /// <summary>
        /// One cumulative result per bin, holding the per-pixel sum over every cycle transferred
        /// since the last reset.
        /// </summary>
        public static MIL_ID[] g_milStatResultF64 = null;
        /// <summary>
        /// True after TransferCycleBinsToResultBins. Allocation and ResetStatResultBuffers make it
        /// false, and the overlay setters copy sums out only while it is true.
        /// </summary>
        public static bool g_ResultsAvailable = false;
        /// <summary>
        /// Both raised by SetupForNewTest.
        /// </summary>
        public static bool g_NewLitNucsAvailable = false;
        public static bool g_SetLitNucs = false;
        public static int g_PrevElapsedCyclesWhenUpdated = 0;
        public static int g_PrevElapsedCyclesWhenSaved = 0;
        /// <summary>
        /// A 65536×1 three-band LUT with one entry per 16-bit pixel value, rewritten by
        /// createOverlayGrayscalePalette through its band children.
        /// </summary>
        public static MIL_ID g_milThermAvgOverlayLutU8 = MIL.M_NULL;
        public static bool g_FirstPulseInCycle = false;
        public static string g_SaveDir = "";
        public static string g_OpenFilename = "";
        public static string g_OpenOldFilename = "";
        public static string g_SaveImageDir = "";
        public static string g_OpenImageFilename = "";
        public static string g_OpenImageOldFilename = "";
        public static string g_ExportDir = "";
        public static string g_CurrentText = "";
        public static string g_VoltageText = "";
        public static string g_PowerText = "";
        public static string g_ResistanceText = "";
        /// <summary>
        /// CreateAllGraphics labels rectangle sizes only while these three flags are all true or
        /// all false.
        /// </summary>
        public static bool g_HotSpotRefSet = false;
        public static bool g_HotSpotEdgeSet = false;
        public static bool g_HotSpotCenterSet = false;
        



        /********** Private Variables **********/

        //GRAPHIC
        private static MIL_ID p_gcGraphics = MIL.M_NULL;
        /// <summary>
        /// Raised only while CancelNonIdleInteraction cancels an interaction, so
        /// InteractiveModification does not count a region from that cancel.
        /// </summary>
        private static bool p_AddRegionCancelled = false;
        /// <summary>
        /// The hook delegate is held in a static field so the garbage collector cannot reclaim it
        /// while native MIL code still holds the callback pointer.
        /// </summary>
        private static MIL_GRA_HOOK_FUNCTION_PTR p_InteractiveModificationDelegate = null;
        /// <summary>
        /// Display LUT and its three band children. createIsothermPalette writes it and selects it
        /// into the display.
        /// </summary>
        private static MIL_ID p_milLutU8 = MIL.M_NULL;
        private static MIL_ID p_milLutRedU8 = MIL.M_NULL;
        private static MIL_ID p_milLutGreenU8 = MIL.M_NULL;
        private static MIL_ID p_milLutBlueU8 = MIL.M_NULL;
        /// <summary>
        /// Band children of g_milThermAvgOverlayLutU8, written one channel at a time through host
        /// pointers.
        /// </summary>
        private static MIL_ID p_milThermAvgOverlayLutRedU8 = MIL.M_NULL;
        private static MIL_ID p_milThermAvgOverlayLutGreenU8 = MIL.M_NULL;
        private static MIL_ID p_milThermAvgOverlayLutBlueU8 = MIL.M_NULL;



        /********** Private Methods - DLL Imports **********/

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(
            string Section,
            string Key,
            string Default,
            StringBuilder RetVal,
            int Size,
            string FilePath);

        /// <summary>
        /// Writes one key=value string into a section of an INI file; the return value is not
        /// checked anywhere in this class.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(
            string section,
            string key,
            string val,
            string filePath);

        //TIMECODE
        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(
            out long lpPerformanceCount);

        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(
            out long lpFrequency);



        /********** Setup Methods **********/

        public static void Showform(Form owner_)
        {
            const string MY_NAME = "npLitUi.pLitUi.Showform(Form owner_)";

            try
            {
                // When the form is not loaded, a new instance is made if none exists or the
                // previous one was disposed, because a disposed form cannot be shown again.
                // Otherwise the live window is restored from minimized and brought forward.
                if (g_FLoaded == false)
                {
                    if (g_Form == null)
                    {
                        g_Form = new vLitUi();
                    }
                    else if (g_Form.IsDisposed == true)
                    {
                        g_Form = new vLitUi();
                    }

                    // Showing with an owner keeps the window above the owner form and minimizes it
                    // along with the owner.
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

        public static void AllocateMilBuffers()
        {
            // Allocates every long-lived MIL object. ArraySizeInit must run first, because the
            // per-bin loop writes into g_milCycleBinSumU32 and g_milStatResultF64 by index.
            // uMil.g_milSystem and the uCal image size and frame rate must already be set, since
            // every buffer is sized from them.
            const string MY_NAME = "npLitUi.pLitUi.AllocateMilBuffers()";
            int i = 0;

            try
            {
                //display
                MIL.MdispAlloc(uMil.g_milSystem, MIL.M_DEFAULT, "M_DEFAULT", MIL.M_WINDOWED, ref g_milDisplay);

                //image buffers
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_DISP + MIL.M_PROC, ref g_milThermAvgU16);
                // Three-band 8-bit color buffer. CreateThermalAvgImageOverlay copies its mapped
                // result into it.
                MIL.MbufAllocColor(uMil.g_milSystem, 3, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 8 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_DISP + MIL.M_PROC, ref g_milThermAvgOverlayU8);
                // The display image needs M_DISP so that SelectDisplayImage can show it in a
                // window.
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_DISP + MIL.M_PROC, ref g_milDispImageU16);

                // These float buffers carry processing results only, so they have no M_DISP
                // attribute. SetupForNewTest clears them to 0.
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref g_milRawLockinF32);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref g_milMorphingAvgF32);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref g_milSinglePhaseF32);


                // A cumulative context makes each MimStatCalculate call add into its result
                // instead of replacing it. The source size is set here because results are
                // preprocessed before any image is seen.
                MIL.MimAlloc(uMil.g_milSystem, MIL.M_STATISTICS_CUMULATIVE_CONTEXT, MIL.M_DEFAULT, ref g_milStatContextF64);
                MIL.MimControl(g_milStatContextF64, MIL.M_SOURCE_SIZE_X, uCal.g_ImageSizeX);
                MIL.MimControl(g_milStatContextF64, MIL.M_SOURCE_SIZE_Y, uCal.g_ImageSizeY);
                MIL.MimControl(g_milStatContextF64, MIL.M_STAT_SUM, MIL.M_ENABLE);

                // Results exist but contain no data yet, so overlay setters must not copy sums
                // from them.
                g_ResultsAvailable = false;

                // One 32-bit sum buffer and one statistics result per possible bin, up to
                // uCal.g_FrameRate. Each result is preprocessed with no source image
                // (M_PREPROCESS) so it starts empty and is ready to accumulate.
                for (i = 0; i < uCal.g_FrameRate; i++)
                {
                    MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref g_milCycleBinSumU32[i]);
                    MIL.MimAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_STATISTICS_RESULT, ref g_milStatResultF64[i]);
                    MIL.MimStatCalculate(g_milStatContextF64, MIL.M_NULL, g_milStatResultF64[i], MIL.M_PREPROCESS);
                }

                //graphics
                MIL.MgraAlloc(uMil.g_milSystem, ref p_gcGraphics);
                // p_gcGraphics is the drawing context whose current settings each graphic added to
                // g_glGraphics takes on. g_glGraphics is the list the display shows and the user
                // edits.
                MIL.MgraAllocList(uMil.g_milSystem, MIL.M_DEFAULT, ref g_glGraphics);
                MIL.MgraAllocList(uMil.g_milSystem, MIL.M_DEFAULT, ref g_glSingleReg);

                //overlay LUTs
                MIL.MbufAllocColor(uMil.g_milSystem, 3, 65536, 1, 8 + MIL.M_UNSIGNED, MIL.M_LUT, ref p_milLutU8);
                // Band children give separate single-band views of the 65536-entry LUT, so
                // createIsothermPalette can write each channel through its own host pointer. The
                // length of 65536 covers every 16-bit pixel value.
                MIL.MbufChildColor(p_milLutU8, MIL.M_RED, ref p_milLutRedU8);
                MIL.MbufChildColor(p_milLutU8, MIL.M_GREEN, ref p_milLutGreenU8);
                MIL.MbufChildColor(p_milLutU8, MIL.M_BLUE, ref p_milLutBlueU8);

                //thermal average overlay LUT
                MIL.MbufAllocColor(uMil.g_milSystem, 3, 65536, 1, 8 + MIL.M_UNSIGNED, MIL.M_LUT, ref g_milThermAvgOverlayLutU8);
                // The overlay LUT gets the same band-child layout, used by
                // createOverlayGrayscalePalette.
                MIL.MbufChildColor(g_milThermAvgOverlayLutU8, MIL.M_RED, ref p_milThermAvgOverlayLutRedU8);
                MIL.MbufChildColor(g_milThermAvgOverlayLutU8, MIL.M_GREEN, ref p_milThermAvgOverlayLutGreenU8);
                MIL.MbufChildColor(g_milThermAvgOverlayLutU8, MIL.M_BLUE, ref p_milThermAvgOverlayLutBlueU8);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void FreeMilBuffers()
        {
            // Releases what AllocateMilBuffers created, skipping handles still at M_NULL. The
            // per-bin loop reads the ArraySizeInit arrays up to uCal.g_FrameRate, so those arrays
            // and the frame rate must be unchanged since allocation. Handles keep their freed
            // values afterward, so call this once per allocation.
            const string MY_NAME = "npLitUi.pLitUi.FreeMilBuffers()";
            int i = 0;

            try
            {
                //display
                if (g_milDispImageU16 != MIL.M_NULL) { MIL.MbufFree(g_milDispImageU16); }
                // The display image is freed just above, before the display itself.
                if (g_milDisplay != MIL.M_NULL) { MIL.MdispFree(g_milDisplay); }

                //image buffers
                if (g_milThermAvgU16 != MIL.M_NULL) { MIL.MbufFree(g_milThermAvgU16); }
                if (g_milThermAvgOverlayU8 != MIL.M_NULL) { MIL.MbufFree(g_milThermAvgOverlayU8); }

                if (g_milRawLockinF32 != MIL.M_NULL) { MIL.MbufFree(g_milRawLockinF32); }
                if (g_milMorphingAvgF32 != MIL.M_NULL) { MIL.MbufFree(g_milMorphingAvgF32); }
                if (g_milSinglePhaseF32 != MIL.M_NULL) { MIL.MbufFree(g_milSinglePhaseF32); }

                if (g_milStatContextF64 != MIL.M_NULL) { MIL.MimFree(g_milStatContextF64); }
                for (i = 0; i < uCal.g_FrameRate; i++)
                {
                    if (g_milCycleBinSumU32[i] != MIL.M_NULL) { MIL.MbufFree(g_milCycleBinSumU32[i]); }
                    if (g_milStatResultF64[i] != MIL.M_NULL) { MIL.MimFree(g_milStatResultF64[i]); }
                }

                //graphics
                if (p_gcGraphics != MIL.M_NULL) { MIL.MgraFree(p_gcGraphics); }
                if (g_glGraphics != MIL.M_NULL) { MIL.MgraFree(g_glGraphics); }
                if (g_glSingleReg != MIL.M_NULL) { MIL.MgraFree(g_glSingleReg); }

                //overlay LUTs
                if (p_milLutBlueU8 != MIL.M_NULL) { MIL.MbufFree(p_milLutBlueU8); }
                if (p_milLutGreenU8 != MIL.M_NULL) { MIL.MbufFree(p_milLutGreenU8); }
                if (p_milLutRedU8 != MIL.M_NULL) { MIL.MbufFree(p_milLutRedU8); }
                // The parent LUT is freed after its three band children, because MIL requires
                // child buffers to be released before their parent.
                if (p_milLutU8 != MIL.M_NULL) { MIL.MbufFree(p_milLutU8); }

                //thermal average overlay LUT
                if (p_milThermAvgOverlayLutBlueU8 != MIL.M_NULL) { MIL.MbufFree(p_milThermAvgOverlayLutBlueU8); }
                if (p_milThermAvgOverlayLutGreenU8 != MIL.M_NULL) { MIL.MbufFree(p_milThermAvgOverlayLutGreenU8); }
                if (p_milThermAvgOverlayLutRedU8 != MIL.M_NULL) { MIL.MbufFree(p_milThermAvgOverlayLutRedU8); }
                // The same child-before-parent order applies to the overlay LUT.
                if (g_milThermAvgOverlayLutU8 != MIL.M_NULL) { MIL.MbufFree(g_milThermAvgOverlayLutU8); }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void ResetStatResultBuffers()
        {
            // Discards the cumulative per-bin statistics by freeing and reallocating each result,
            // then preprocessing it against the shared context with no source so it again starts
            // from an empty sum. The context is kept. g_ResultsAvailable stays false until
            // TransferCycleBinsToResultBins runs again.
            const string MY_NAME = "npLitUi.pLitUi.ResetStatResultBuffers()";
            int i = 0;

            try
            {
                g_ResultsAvailable = false;
                for (i = 0; i < uCal.g_FrameRate; i++)
                {
                    // Setting the slot to M_NULL right after freeing means the slot never holds a
                    // freed id between the free and the reallocation.
                    if (g_milStatResultF64[i] != MIL.M_NULL) { MIL.MimFree(g_milStatResultF64[i]); g_milStatResultF64[i] = MIL.M_NULL; }
                    MIL.MimAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_STATISTICS_RESULT, ref g_milStatResultF64[i]);
                    MIL.MimStatCalculate(g_milStatContextF64, MIL.M_NULL, g_milStatResultF64[i], MIL.M_PREPROCESS);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetupGraphicsContextInteraction(MIL_INT enable_)
        {
            // Sets six interaction options of the drawing context to the same enable_ value
            // (M_ENABLE or M_DISABLE). Graphics drawn while these are disabled carry that state,
            // which CreateAllGraphics relies on when it draws its fixed annotation lines and text.
            const string MY_NAME = "npLitUi.pLitUi.SetupGraphicsContextInteraction(MIL_INT enable_)";

            try
            {
                //enable-disable interaction
                MIL.MgraControl(p_gcGraphics, MIL.M_INPUT_UNITS, enable_);
                MIL.MgraControl(p_gcGraphics, MIL.M_BOX_MODE, enable_);
                MIL.MgraControl(p_gcGraphics, MIL.M_BOX_COLOR, enable_);
                MIL.MgraControl(p_gcGraphics, MIL.M_BOX_PEN_SIZE, enable_);
                MIL.MgraControl(p_gcGraphics, MIL.M_EDITABLE, enable_);
                MIL.MgraControl(p_gcGraphics, MIL.M_EDITABLE_PART, enable_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetupGraphicsContext()
        {
            // Sets the drawing color, small default font, transparent text background,
            // bottom-aligned text and the world top-left coordinate system on p_gcGraphics. These
            // affect graphics drawn afterward; SetRegionColor recolors the ones already in the
            // list.
            const string MY_NAME = "npLitUi.pLitUi.SetupGraphicsContext()";
            MIL_INT regColor = 0;

            try
            {
                // Black regions use (1,1,1) rather than pure black. This keeps them distinct from
                // M_COLOR_BLACK, which SetupDisplay makes the display's transparent color.
                if (g_RegColorBlack == true) { regColor = MIL.M_RGB888(1, 1, 1); }
                else { regColor = MIL.M_COLOR_WHITE; }

                MIL.MgraControl(p_gcGraphics, MIL.M_COLOR, regColor);
                MIL.MgraFont(p_gcGraphics, MIL.M_FONT_DEFAULT_SMALL);
                MIL.MgraControl(p_gcGraphics, MIL.M_BACKGROUND_MODE, MIL.M_TRANSPARENT);
                MIL.MgraControl(p_gcGraphics, MIL.M_TEXT_ALIGN_VERTICAL, MIL.M_BOTTOM);
                MIL.MgraControl(p_gcGraphics, MIL.M_COORDINATE_SYSTEM, MIL.M_WORLD_TOP_LEFT);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetupGraphicsList()
        {
            // Sets the selection and edit highlight colors from the region-color setting, allows
            // only one graphic to be selected at a time, and accepts a click within a radius of 5
            // as a selection.
            const string MY_NAME = "npLitUi.pLitUi.SetupGraphicsList()";
            MIL_INT regColor = 0;

            try
            {
                // The dark highlight goes with black regions and cyan goes with white, so a
                // selected region differs from unselected ones.
                if (g_RegColorBlack == true) { regColor = MIL.M_RGB888(0, 128, 128); }
                else { regColor = MIL.M_COLOR_CYAN; }

                MIL.MgraControlList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_SELECTED_COLOR, regColor);
                MIL.MgraControlList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_MULTIPLE_SELECTION, MIL.M_DISABLE);
                MIL.MgraControlList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_EDITION_COLOR, regColor);
                MIL.MgraControlList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_SELECTION_RADIUS, 5);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void EnableRegInteraction(MIL_INT enable_)
        {
            // Acts on graphic index 0 alone, leaving any other regions untouched. Nothing happens
            // when g_NumRegions is 0.
            const string MY_NAME = "npLitUi.pLitUi.EnableRegInteraction(MIL_INT enable_)";
            MIL_INT grafType = 0L;

            try
            {
                if (g_NumRegions > 0)
                {
                    MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, MIL.M_GRAPHIC_TYPE, ref grafType);
                    MIL.MdispControl(g_milDisplay, MIL.M_REGION_AUTO_CHANGE, MIL.M_DISABLE); //must be after check for M_GRAPHIC_TYPE
                    MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, MIL.M_INPUT_UNITS, enable_);
                    MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, MIL.M_BOX_MODE, enable_);
                    // A dot has no bounding box color or pen size, so those two options are set
                    // only for other graphic types.
                    if (grafType != MIL.M_GRAPHIC_TYPE_DOT)
                    {
                        MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, MIL.M_BOX_COLOR, enable_);
                        MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, MIL.M_BOX_PEN_SIZE, enable_);
                    }
                    MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, MIL.M_EDITABLE, enable_);
                    MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, MIL.M_EDITABLE_PART, enable_);
                    MIL.MdispControl(g_milDisplay, MIL.M_REGION_AUTO_CHANGE, MIL.M_ENABLE);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetupInteractiveEvents()
        {
            const string MY_NAME = "npLitUi.pLitUi.SetupInteractiveEvents()";

            try
            {
                // SetupInteractiveEvents should run once after AllocateMilBuffers, because
                // g_glGraphics must exist before a hook can be attached to it.
                p_InteractiveModificationDelegate = new MIL_GRA_HOOK_FUNCTION_PTR(InteractiveModification);
                // The hook fires at M_GRAPHIC_LIST_FINAL and passes no user data (IntPtr.Zero).
                MIL.MgraHookFunction(g_glGraphics, MIL.M_GRAPHIC_LIST_FINAL, p_InteractiveModificationDelegate, IntPtr.Zero);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SelectDisplayImage(IntPtr userWindowHandle_)
        {
            // Binds g_milDispImageU16 to the given window handle, so AllocateMilBuffers must have
            // run first. The buffer stays shown until DisassociateDisplayImage.
            const string MY_NAME = "npLitUi.pLitUi.SelectDisplayImage(IntPtr userWindowHandle_)";

            try
            {
                MIL.MdispSelectWindow(g_milDisplay, g_milDispImageU16, (MIL_WINDOW_HANDLE)userWindowHandle_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void DisassociateDisplayImage()
        {
            const string MY_NAME = "npLitUi.pLitUi.DisassociateDisplayImage()";
            MIL_ID displayId = MIL.M_NULL;

            try
            {
                if (g_milDisplay != MIL.M_NULL)
                {
                    // M_SELECTED reports the buffer currently selected. Deselecting only when one
                    // is present avoids a call with nothing to release; passing M_NULL and a zero
                    // handle detaches both the image and the window.
                    MIL.MdispInquire(g_milDisplay, MIL.M_SELECTED, ref displayId);
                    if (displayId != MIL.M_NULL)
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

        public static void SetupDisplay()
        {
            // Configures the display once. It enables the overlay with black as the transparent
            // color and clears it to that color. It attaches g_glGraphics as the interactive
            // graphics list and turns off the display's own mouse use, so drawing and editing come
            // through the list. It centers the image without scaling it to fit the window.
            const string MY_NAME = "npLitUi.pLitUi.SetupDisplay()";

            try
            {
                MIL.MdispControl(g_milDisplay, MIL.M_BACKGROUND_COLOR, MIL.M_COLOR_BLACK);
                MIL.MdispControl(g_milDisplay, MIL.M_OVERLAY, MIL.M_ENABLE);
                MIL.MdispControl(g_milDisplay, MIL.M_TRANSPARENT_COLOR, MIL.M_COLOR_BLACK);
                MIL.MdispControl(g_milDisplay, MIL.M_OVERLAY_CLEAR, MIL.M_TRANSPARENT_COLOR);
                MIL.MdispControl(g_milDisplay, MIL.M_OVERLAY_SHOW, MIL.M_ENABLE);
                // Associating the list is what makes its regions and annotations draw over the
                // image and receive interaction.
                MIL.MdispControl(g_milDisplay, MIL.M_ASSOCIATED_GRAPHIC_LIST_ID, g_glGraphics);
                MIL.MdispControl(g_milDisplay, MIL.M_GRAPHIC_LIST_INTERACTIVE, MIL.M_ENABLE);
                MIL.MdispControl(g_milDisplay, MIL.M_MOUSE_USE, MIL.M_DISABLE);
                MIL.MdispControl(g_milDisplay, MIL.M_CENTER_DISPLAY, MIL.M_ENABLE);
                MIL.MdispControl(g_milDisplay, MIL.M_SCALE_DISPLAY, MIL.M_DISABLE);
                MIL.MdispControl(g_milDisplay, MIL.M_REGION_AUTO_CHANGE, MIL.M_ENABLE);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void GetOverlayBuffer()
        {
            // Run after SetupDisplay has enabled the overlay, so the display has an overlay buffer
            // to report.
            const string MY_NAME = "npLitUi.pLitUi.GetOverlayBuffer()";

            try
            {
                MIL.MdispInquire(g_milDisplay, MIL.M_OVERLAY_ID, ref g_milOverlayU8);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void DisassociatePaletteLUT() //only on exit
        {
            const string MY_NAME = "npLitUi.pLitUi.DisassociatePaletteLUT()";

            try
            {
                // M_DEFAULT removes the isotherm LUT that createIsothermPalette selected, so the
                // display no longer refers to p_milLutU8.
                MIL.MdispLut(g_milDisplay, MIL.M_DEFAULT);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void CreateLineRegion(double startX_, double startY_, double endX_, double endY_)
        {
            // Draws through p_gcGraphics into g_glGraphics, so the line takes the context's
            // current color and interaction settings.
            const string MY_NAME = "npLitUi.pLitUi.CreateLineRegion(double startX_, double startY_, double endX_, double endY_)";

            try
            {
                MIL.MgraLine(p_gcGraphics, g_glGraphics, startX_, startY_, endX_, endY_);

                // g_NumRegions is set to 1 rather than incremented, so the count is correct only
                // when the list held no regions beforehand.
                g_NumRegions = 1;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void CreateRectangleRegion(double centerX_, double centerY_, double width_, double height_, double angleDeg_)
        {
            const string MY_NAME = "npLitUi.pLitUi.CreateRectangleRegion(double centerX_, double centerY_, double width_, double height_, double angleDeg_)";

            try
            {
                // M_CENTER_AND_DIMENSION makes the first two values the center and the next two
                // the full width and height; angleDeg_ rotates the box about that center.
                // g_NumRegions becomes 1 in the same way as for a line.
                MIL.MgraRectAngle(p_gcGraphics, g_glGraphics, centerX_, centerY_, width_, height_, angleDeg_, MIL.M_CENTER_AND_DIMENSION);

                g_NumRegions = 1;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Rebuilds every annotation that follows the regions in g_glGraphics: crosshair ticks
        /// around dot regions, dimension labels on rectangles, the scale legend and the center
        /// lines. Sizes are divided by the display zoom factor so they stay constant on screen, so
        /// the rebuild must run again whenever zoom or scroll changes. Called from
        /// InteractiveModification and the legend and center setters.
        /// </summary>
        public static void CreateAllGraphics()
        {
            MIL_INT operationState = (MIL_INT)0;
            int i = 0;
            MIL_INT graphicType = 0L;
            double midX = 0;
            double midY = 0;
            double angleDeg = (double)0;
            double angleRad = 0;
            double cosTheta = 0;
            double sinTheta = 0;
            double verTextPosX = 0;
            double verTextPosY = 0;
            double horTextPosX = 0;
            double horTextPosY = 0;
            double rectHeight = 0;
            double rectWidth = 0;
            double heightPix = 0;
            double widthPix = 0;
            string heightText = "";
            string widthText = "";
            double startPosX = 0;
            double startPosY = 0;
            double endPosX = 0;
            double endPosY = 0;
            double gapX = (double)0;
            double gapY = (double)0;
            double xFactor = 0;
            double scrollPosX = 0;
            double scrollPosY = 0;

            const string MY_NAME = "npLitUi.pLitUi.CreateAllGraphics()";

            try
            {
                // Nothing is drawn before the form is loaded, because the display is not set up
                // yet.
                if (g_FLoaded == false) { return; }

                // While the user is releasing a graphic the list is mid-operation, so the rebuild
                // is skipped. InteractiveModification calls back here once the release completes
                // and the list is idle.
                MIL.MgraInquireList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_OPERATION_STATE, ref operationState);
                if (operationState == MIL.M_GRAPHIC_RELEASE)
                {
                    return;
                }

                // Automatic region change stays off for the whole rebuild and is switched back on
                // at the end.
                MIL.MdispControl(g_milDisplay, MIL.M_REGION_AUTO_CHANGE, MIL.M_DISABLE);

                // Everything at index g_NumRegions and above is annotation, so it is removed
                // before being redrawn.
                deleteAllGraphicsExceptRegions();

                // Annotations are drawn with interaction disabled so they cannot be selected or
                // moved. The context is re-enabled at the end so that regions drawn later are
                // editable.
                SetupGraphicsContextInteraction(MIL.M_DISABLE);
                // The X zoom factor is used for both axes. The scroll position gives the visible
                // top-left corner in image coordinates, which the legend uses as its anchor.
                MIL.MdispInquire(g_milDisplay, MIL.M_ZOOM_FACTOR_X, ref xFactor);
                MIL.MdispInquire(g_milDisplay, MIL.M_SCROLL_POS_X, ref scrollPosX);
                MIL.MdispInquire(g_milDisplay, MIL.M_SCROLL_POS_Y, ref scrollPosY);

                for (i = 0; i < g_NumRegions; i++)
                {
                    MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_GRAPHIC_TYPE, ref graphicType);
                    // Four ticks surround each dot, leaving a gap of 4/zoom image pixels from the
                    // center and each another 4/zoom long, so on screen both the gap and the tick
                    // are 4 display pixels. At zoom 2 the gap is 2, the left tick runs from midX −
                    // 4 to midX − 2 and the right from midX + 2 to midX + 4.
                    if (graphicType == MIL.M_GRAPHIC_TYPE_DOT)
                    {
                        MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_POSITION_X, ref midX);
                        MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_POSITION_Y, ref midY);

                        gapX = 4 / xFactor;
                        gapY = 4 / xFactor;
                        startPosX = midX - gapX - gapY;
                        startPosY = midY;
                        endPosX = midX - gapX;
                        endPosY = midY;
                        MIL.MgraLine(p_gcGraphics, g_glGraphics, startPosX, startPosY, endPosX, endPosY);
                        startPosX = midX + gapX;
                        startPosY = midY;
                        endPosX = midX + gapX + gapY;
                        endPosY = midY;
                        MIL.MgraLine(p_gcGraphics, g_glGraphics, startPosX, startPosY, endPosX, endPosY);
                        startPosX = midX;
                        startPosY = midY - gapX - gapY;
                        endPosX = midX;
                        endPosY = midY - gapX;
                        MIL.MgraLine(p_gcGraphics, g_glGraphics, startPosX, startPosY, endPosX, endPosY);
                        startPosX = midX;
                        startPosY = midY + gapX;
                        endPosX = midX;
                        endPosY = midY + gapX + gapY;
                        MIL.MgraLine(p_gcGraphics, g_glGraphics, startPosX, startPosY, endPosX, endPosY);
                    }
                    else if (graphicType == MIL.M_GRAPHIC_TYPE_RECT)
                    {
                        //only when hot spot markers are all set or all cleared
                        if ((g_HotSpotRefSet == true && g_HotSpotEdgeSet == true && g_HotSpotCenterSet == true) ||
                            (g_HotSpotRefSet == false && g_HotSpotEdgeSet == false && g_HotSpotCenterSet == false))
                        {
                            // Labels appear only when the measurement window is loaded and its
                            // show-dimensions option is on. Each length is the box size in pixels
                            // times pMeasure.g_PixelSize.
                            if (pMeasure.g_FLoaded == true && pMeasSettings.g_ShowRectDims == true)
                            {
                                MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_POSITION_X, ref midX);
                                MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_POSITION_Y, ref midY);

                                MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_BOX_SIZE_X, ref rectWidth);
                                MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_BOX_SIZE_Y, ref rectHeight);

                                MIL.MgraInquireList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_BOX_ANGLE, ref angleDeg);

                                // Multiplying by π/180 converts the box angle from degrees to
                                // radians for Sin and Cos.
                                angleRad = 0.017453292519943296 * angleDeg;
                                cosTheta = System.Math.Cos(angleRad);
                                sinTheta = System.Math.Sin(angleRad);
                                // At angle 0 the height label sits at (midX, midY − rectWidth/2)
                                // and the width label at (midX + rectHeight/2, midY); other angles
                                // rotate those offsets with the box.
                                verTextPosX = (midX - rectWidth / 2 * sinTheta);
                                verTextPosY = (midY - rectWidth / 2 * cosTheta);
                                horTextPosX = (midX + rectHeight / 2 * cosTheta);
                                horTextPosY = (midY - rectHeight / 2 * sinTheta);

                                // Example: pixel size 2.5 and box height 40 give 100, shown with
                                // one decimal as "100.0 um".
                                heightPix = pMeasure.g_PixelSize * rectHeight;
                                heightText = string.Format("{0:0.0}",heightPix) + " um";
                                widthPix = pMeasure.g_PixelSize * rectWidth;
                                widthText = string.Format("{0:0.0}",widthPix) + " um";

                                MIL.MgraText(p_gcGraphics, g_glGraphics, verTextPosX, verTextPosY, heightText);
                                MIL.MgraText(p_gcGraphics, g_glGraphics, horTextPosX, horTextPosY, widthText);
                            }
                        }
                    }
                }

                //scale legend
                if (g_ShowScaleLegend == true)
                {
                    // The legend anchor sits 1/32 of the image width and 1/16 of the height in
                    // from the visible top-left, divided by zoom. A 640×480 image at zoom 2,
                    // scrolled to (100, 50), is anchored at (110, 65).
                    horTextPosX = scrollPosX + (0.03125 * uCal.g_ImageSizeX) / xFactor;
                    horTextPosY = scrollPosY + (0.0625 * uCal.g_ImageSizeY) / xFactor;

                    // The bar is g_ScaleLegendWidth display pixels long, which is
                    // g_ScaleLegendWidth / zoom image pixels. Each end gets a tick 10 display
                    // pixels tall.
                    endPosX = horTextPosX + pMeasSettings.g_ScaleLegendWidth / xFactor;
                    endPosY = horTextPosY;

                    MIL.MgraLine(p_gcGraphics, g_glGraphics, horTextPosX, horTextPosY, endPosX, endPosY);

                    MIL.MgraLine(p_gcGraphics, g_glGraphics,
                        horTextPosX, horTextPosY,
                        horTextPosX, endPosY + (10d / xFactor));
                    MIL.MgraLine(p_gcGraphics, g_glGraphics,
                        endPosX, horTextPosY,
                        endPosX, endPosY + (10d / xFactor));

                    // The label converts the bar's image-pixel length to micrometres. Width 100,
                    // zoom 2 and pixel size 5 give 100 × 5 / 2 = 250, shown as "250.0 um".
                    widthText = string.Format("{0:0.0}", (pMeasSettings.g_ScaleLegendWidth * pMeasure.g_PixelSize / xFactor)) + " um";

                    MIL.MgraText(p_gcGraphics, g_glGraphics, horTextPosX, horTextPosY, widthText);
                }

                //center lines
                if (g_ShowCenter == true)
                {
                    // The lines cross at the image center and span the whole image. For 640×480
                    // that is a horizontal line at y = 240 from x 0 to 639 and a vertical line at
                    // x = 320 from y 0 to 479.
                    midX = uCal.g_ImageSizeX / 2;
                    midY = uCal.g_ImageSizeY / 2;

                    MIL.MgraLine(p_gcGraphics, g_glGraphics, 0, midY, (uCal.g_ImageSizeX - 1), midY);
                    MIL.MgraLine(p_gcGraphics, g_glGraphics, midX, 0, midX, (uCal.g_ImageSizeY - 1));
                }

                // Interaction and automatic region change are restored only on the normal path,
                // after all annotations are in place.
                SetupGraphicsContextInteraction(MIL.M_ENABLE);
                MIL.MdispControl(g_milDisplay, MIL.M_REGION_AUTO_CHANGE, MIL.M_ENABLE);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Removes every graphic whose index is at or above g_NumRegions. Deleting from the last
        /// index down keeps the indices still to be visited unchanged, since a deletion shifts only
        /// the graphics after it. With 5 graphics and 2 regions, it deletes indices 4, 3 and 2.
        /// </summary>
        private static void deleteAllGraphicsExceptRegions()
        {
            MIL_INT numGraphics = 0L;//don't pass variable with different type
            int i = 0;

            try
            {
                MIL.MgraInquireList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_NUMBER_OF_GRAPHICS, ref numGraphics);
                for (i = (int)(numGraphics - 1); i >= g_NumRegions; i--)
                {
                    MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_DELETE, MIL.M_DEFAULT);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Reapplies the region color to the context and list settings, then recolors every graphic
        /// already in the list, annotations included, because context settings affect only graphics
        /// drawn later. There is no try block here, so an exception from a MIL call reaches the
        /// caller.
        /// </summary>
        public static void SetRegionColor()
        {
            const string MY_NAME = "npLitUi.pLitUi.SetRegionColor()";
            
            MIL_INT numGraphics = 0L;
            int i = 0;
            MIL_INT regColor = 0L;

            SetupGraphicsContext();
            SetupGraphicsList();

            if (g_RegColorBlack == true) { regColor = MIL.M_RGB888(1, 1, 1); }
            else { regColor = MIL.M_COLOR_WHITE; }

            // An empty list needs no recoloring; the context and list settings are still updated
            // for future graphics.
            MIL.MgraInquireList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_NUMBER_OF_GRAPHICS, ref numGraphics);
            if (numGraphics == 0) { return; }

            for (i = 0; i < (int)numGraphics; i++)
            {
                MIL.MgraControlList(g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_COLOR, regColor);
            }
        }

        public static void TransferCycleBinsToResultBins()
        {
            // Folds one finished cycle into the running totals. Each bin's cycle sum buffer is
            // added into its cumulative statistics result, and the bin's cycle image count is
            // added to g_NumBinImages; for example, 4 new images on top of 12 earlier ones give
            // 16. The cycle buffers and counts are zeroed only by ClearCycleBinSumData.
            const string MY_NAME = "npLitUi.pLitUi.TransferCycleBinsToResultBins()";
            int maxBin = 0;
            int i = 0;

            try
            {
                maxBin = g_NumBinsInCycle - 1;

                for (i = 0; i < g_NumBinsInCycle; i++)
                {
                    if (i <= maxBin)
                    {
                        // Because the context is cumulative, this call adds the cycle sum to the
                        // result instead of replacing the earlier cycles.
                        MIL.MimStatCalculate(g_milStatContextF64, g_milCycleBinSumU32[i], g_milStatResultF64[i], MIL.M_DEFAULT);
                        g_NumBinImages[i] = g_NumBinImages[i] + g_NumInCycleBin[i];
                    }
                }

                // From here on, overlay setters may copy sums out of the results.
                g_ResultsAvailable = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void TransferResultBinsToBinSumArrays()
        {
            // Copies each used bin's cumulative per-pixel sum out of its statistics result as
            // 64-bit integers into g_BinSum, covering the full image. InitArrays must already have
            // created arrays of g_ImageSizeX × g_ImageSizeY entries.
            const string MY_NAME = "npLitUi.pLitUi.TransferResultBinsToBinSumArrays()";
            int i = 0;
            int maxBin = 0;

            try
            {
                maxBin = g_NumBinsInCycle - 1;
                for (i = 0; i <= maxBin; i++)
                {
                    // Reading as MIL_INT64 means sums of many 16-bit images fit without overflow,
                    // which 32-bit storage could not guarantee over long tests.
                    MIL.MimGetResult2d(g_milStatResultF64[i], 0, 0, uCal.g_ImageSizeX, uCal.g_ImageSizeY, MIL.M_STAT_SUM + MIL.M_TYPE_MIL_INT64, MIL.M_DEFAULT, g_BinSum[i]);
                }

                // The average image is now stale and must be recomputed from the new sums.
                g_ThermAvgImageNeedsUpdated = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void CheckIfBinsFilled(bool dispayMessage_ = false)
        {
            // Once every bin has an image the flag stays true and further calls skip the scan;
            // SetupForNewTest clears it. With dispayMessage_ true, the user is told when more
            // images are needed.
            if (g_ImageInEachBin == false)
            {
                checkIfImageInEachBin();
                if (dispayMessage_ == true && g_ImageInEachBin == false)
                {
                    uUtility.ShowInfoMessage("More test images must be captured before a Lock-in Thermography image can be calculated and displayed.", "Lock-in Thermography Test Image Display");
                }
            }
        }

        private static void checkIfImageInEachBin()
        {
            // Counts the bins in use that hold at least one image, sets g_ImageInEachBin from that
            // count, and updates the form's fill bar and percentage label when the form is loaded.
            const string MY_NAME = "npLitUi.pLitUi.checkIfImageInEachBin()";
            int binsWithImage = 0;
            int j = 0;

            try
            {
                binsWithImage = 0;
                for (j = 0; j < g_NumBinsInCycle; j++)
                {
                    if (g_NumBinImages[j] > 0) { binsWithImage++; }
                }

                if (binsWithImage == g_NumBinsInCycle) { g_ImageInEachBin = true; }
                else { g_ImageInEachBin = false; }

                if (g_FLoaded)
                {
                    g_Form.IproFilledBins_Maximum = g_NumBinsInCycle;
                    g_Form.IproFilledBins_Minimum = 0;
                    // Example: 6 of 8 bins filled leaves the flag false, shows "Cycle: 75%" and
                    // sets the bar to 6 of 8.
                    g_Form.IlblFilledBins_Text = "Cycle: " + string.Format("{0:0}", (100d * ((double)binsWithImage / (double)g_NumBinsInCycle))) + "%";
                    g_Form.IproFilledBins_Value = binsWithImage;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Builds the thermal average image. For each pixel it takes the sum over all bins in
        /// g_BinSum divided by the total image count, clamps it to 0–65535 and writes it to a float
        /// buffer. It applies the shutterless correction when that is enabled and converts the
        /// result into g_milThermAvgU16. When contrast enhancement is on and no test is running, it
        /// also equalizes the image adaptively. g_BinSum must already be filled by
        /// TransferResultBinsToBinSumArrays, and the count is positive once every bin holds an
        /// image.
        /// </summary>
        public static void CreateThermalAvgImage()
        {
            const string MY_NAME = "npLitUi.pLitUi.CreateThermalAvgImage()";

            MIL_ID sumImageF32 = MIL.M_NULL;
            MIL_ID histEqualizeContext = MIL.M_NULL;
            MIL_ID equalizedU16 = MIL.M_NULL;
            float[] sampleF32 = null;
            Cursor oldCursor = null;
            int i = 0;
            int j = 0;
            long[] sumArray = null;//not threaded for speed
            int numImages = 0;
            double result = 0;

            try
            {
                // The wait cursor is restored to the saved one in the finally block, even on
                // failure.
                oldCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, MIL.M_FLOAT + 32, MIL.M_IMAGE + MIL.M_PROC + MIL.M_DISP, ref sumImageF32);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, MIL.M_UNSIGNED + 16, MIL.M_IMAGE + MIL.M_PROC, ref equalizedU16);

                // The divisor is the total number of images over all bins, since every bin's sums
                // are added together below.
                for (i = 0; i < g_NumBinsInCycle; i++)
                {
                    numImages = numImages + g_NumBinImages[i];
                }

                // Host arrays cover the full image in row-major order, matching g_BinSum and the
                // layout MbufPut fills from.
                sumArray = new long[(uCal.g_ImageSizeY * uCal.g_ImageSizeX)];
                sampleF32 = new float[uCal.g_ImageSizeY * uCal.g_ImageSizeX];

                // Summing in 64-bit keeps bins holding many 16-bit images from overflowing.
                for (i = 0; i < g_NumBinsInCycle; i++)
                {
                    for (j = 0; j < uCal.g_ImageSizeY * uCal.g_ImageSizeX; j++)
                    {
                        sumArray[j] = sumArray[j] + g_BinSum[i][j];
                    }
                }

                // Example: three bins whose sums at a pixel are 300, 330 and 270, with 10 images
                // each, give 900 / 30 = 30. Values outside 0–65535 are clamped so the 16-bit
                // conversion below stays in range.
                for (j = 0; j < uCal.g_ImageSizeY * uCal.g_ImageSizeX; j++)
                {
                    result = ((double)(sumArray[j])) / ((double)numImages);
                    if (result > 65535)
                    {
                        result = 65535;
                    }
                    else if (result < 0)
                    {
                        result = 0;
                    }
                    sampleF32[j] = (float)result;
                }
                MIL.MbufPut(sumImageF32, sampleF32);

                // The correction works on the float buffer, before the conversion to 16 bits.
                if (Ixromex.npCamOperation.pCamOperation.g_ShutterlessCompEnable == true)//Experimental
                {
                    Ixromex.npCalibration.pCalibration.ShutterlessComp_SingleImage(sumImageF32);
                }
                // Copying from float into the 16-bit buffer converts each pixel; the clamp above
                // keeps every value representable.
                MIL.MbufCopy(sumImageF32, g_milThermAvgU16);

                // Equalization uses the advanced settings' tile count per axis and clip limit, and
                // is skipped while a test is running.
                if (g_OverlayContrast == true && g_TestInProgress == false)
                {
                    MIL.MimAlloc(uMil.g_milSystem, MIL.M_HISTOGRAM_EQUALIZE_ADAPTIVE_CONTEXT, MIL.M_DEFAULT, ref histEqualizeContext);
                    MIL.MimControl(histEqualizeContext, MIL.M_TILES_X, npLitAdvSettings.pLitAdvSettings.g_OverlaySectors);
                    MIL.MimControl(histEqualizeContext, MIL.M_TILES_Y, npLitAdvSettings.pLitAdvSettings.g_OverlaySectors);
                    MIL.MimControl(histEqualizeContext, MIL.M_CLIP_LIMIT, npLitAdvSettings.pLitAdvSettings.g_OverlayLimit);
                    MIL.MimControl(histEqualizeContext, MIL.M_TOTAL_RANGE, MIL.M_DEFAULT);
                    MIL.MimControl(histEqualizeContext, MIL.M_USE_SIMD, MIL.M_DEFAULT);
                    MIL.MimHistogramEqualizeAdaptive(histEqualizeContext, g_milThermAvgU16, equalizedU16, MIL.M_DEFAULT);
                    // The result is copied back so that g_milThermAvgU16 holds the enhanced image
                    // for the overlay mapping.
                    MIL.MbufCopy(equalizedU16, g_milThermAvgU16);
                }

                g_ThermAvgImageNeedsUpdated = false;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                // Closes any progress window, restores the cursor and frees the temporary buffers
                // whether or not the work succeeded. After a failure, g_ThermAvgImageNeedsUpdated
                // stays true.
                pProgress.CloseformInvoke();
                Cursor.Current = oldCursor;
                if (sumImageF32 != MIL.M_NULL) { MIL.MbufFree(sumImageF32); }
                if (histEqualizeContext != MIL.M_NULL) { MIL.MimFree(histEqualizeContext); }
                if (equalizedU16 != MIL.M_NULL) { MIL.MbufFree(equalizedU16); }
            }
        }

        /// <summary>
        /// Maps g_milThermAvgU16 through a grayscale LUT built from the overlay palette's slider
        /// limits and copies the result into the three-band g_milThermAvgOverlayU8. With
        /// autoScale_, pLitOverlayPal.AutoScale recomputes those limits first.
        /// CreateThermalAvgImage should run before this so the 16-bit source is current.
        /// </summary>
        public static void CreateThermalAvgImageOverlay(bool autoScale_, bool createOverlay_)
        {
            const string MY_NAME = "npLitUi.pLitUi.CreateThermalAvgImageOverlay()";

            MIL_ID overlayDataU8 = MIL.M_NULL;
            MIL_ID maskU8 = MIL.M_NULL;
            double startIndex = 0.0;
            double endIndex = 0.0;

            try
            {
                MIL.MbufAllocColor(uMil.g_milSystem, 3L, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 8L + MIL.M_UNSIGNED, MIL.M_PROC + MIL.M_IMAGE + MIL.M_DISP, ref overlayDataU8);
                // A one-bit buffer is enough for the mask, which only marks pixels in or out.
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 1L + MIL.M_UNSIGNED, MIL.M_PROC + MIL.M_IMAGE, ref maskU8);

                if (autoScale_ == true)
                {
                    pLitOverlayPal.AutoScale(createOverlay_);
                }

                // Slider values become LUT indices as value × g_16BitResolution + g_16Bit0. With a
                // resolution of 100 and an offset of 30000, a slider at 2.5 gives index 30250.
                // Convert.ToUInt16 throws when the result falls outside 0–65535, and the catch
                // handles it.
                startIndex = System.Convert.ToUInt16((pLitOverlayPal.g_SliderMinK * uCal.g_16BitResolution) + uCal.g_16Bit0);
                endIndex = System.Convert.ToUInt16((pLitOverlayPal.g_SliderMaxK * uCal.g_16BitResolution) + uCal.g_16Bit0);
                createOverlayGrayscalePalette((ushort)startIndex, (ushort)endIndex);

                // Each 16-bit pixel takes its three band values from the 65536-entry LUT at the
                // index equal to its value.
                MIL.MimLutMap(g_milThermAvgU16, overlayDataU8, g_milThermAvgOverlayLutU8);

                // The mask selects pixels equal to 0. A later clear to (1,1,1) covers that
                // mask region, then the region is removed so later operations affect the whole
                // buffer.
                MIL.MimBinarize(overlayDataU8, maskU8, MIL.M_EQUAL, 0, MIL.M_NULL);
                MIL.MbufSetRegion(overlayDataU8, maskU8, MIL.M_DEFAULT, MIL.M_RASTERIZE, MIL.M_DEFAULT);
                MIL.MbufClear(overlayDataU8, MIL.M_RGB888(1, 1, 1));
                MIL.MbufSetRegion(overlayDataU8, MIL.M_NULL, MIL.M_DEFAULT, MIL.M_DELETE, MIL.M_DEFAULT);

                // The full image is copied into the persistent buffer so the temporary one can be
                // freed in finally.
                MIL.MbufCopyColor2d(overlayDataU8, g_milThermAvgOverlayU8, MIL.M_ALL_BANDS, 0, 0, MIL.M_ALL_BANDS, 0, 0, uCal.g_ImageSizeX, uCal.g_ImageSizeY);

                // Cleared only on success, so a failed mapping leaves the overlay marked stale.
                g_ThermAvgOverlayNeedsUpdated = false;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                // Temporary buffers are freed on every path, including when an exception was
                // handled.
                if (overlayDataU8 != MIL.M_NULL) { MIL.MbufFree(overlayDataU8); }
                if (maskU8 != MIL.M_NULL) { MIL.MbufFree(maskU8); }
            }
        }

        /// <summary>
        /// Fills the overlay LUT in place through host pointers. Entries below startIndex_ get 1,
        /// entries from startIndex_ to endIndex_ ramp linearly from 1 toward 255 in all three
        /// bands, and entries above endIndex_ get 255. With start 1000 and end 1999, diff is 1000;
        /// entry 1500 gives 500 × 254 / 1000 + 1 = 128, and entry 1999 gives 254.746, which rounds
        /// to 255. When endIndex_ is below startIndex_, the ramp is skipped.
        /// </summary>
        private static unsafe void createOverlayGrayscalePalette(ushort startIndex_, ushort endIndex_)
        {
            const string MY_NAME = "npLitUi.pLitUi.createOverlayGrayscalePalette(ushort startIndex_, ushort endIndex_)";
            MIL_INT addrRedLutU8 = (int)MIL.M_NULL;
            MIL_INT addrGreenLutU8 = (int)MIL.M_NULL;
            MIL_INT addrBlueLutU8 = (int)MIL.M_NULL;
            byte* redLut = null;
            byte* greenLut = null;
            byte* blueLut = null;
            int i = 0;
            double j = 0;
            byte startVal = 1;
            byte endBlueVal = 255;
            byte endVal = 255;
            double diff = 0;

            try
            {
                // The buffers are locked before their host addresses are read, so they stay in
                // place while they are written through raw pointers.
                MIL.MbufControl(p_milThermAvgOverlayLutRedU8, MIL.M_LOCK, MIL.M_DEFAULT);
                MIL.MbufControl(p_milThermAvgOverlayLutGreenU8, MIL.M_LOCK, MIL.M_DEFAULT);
                MIL.MbufControl(p_milThermAvgOverlayLutBlueU8, MIL.M_LOCK, MIL.M_DEFAULT);
                MIL.MbufInquire(p_milThermAvgOverlayLutRedU8, MIL.M_HOST_ADDRESS, ref addrRedLutU8);
                MIL.MbufInquire(p_milThermAvgOverlayLutGreenU8, MIL.M_HOST_ADDRESS, ref addrGreenLutU8);
                MIL.MbufInquire(p_milThermAvgOverlayLutBlueU8, MIL.M_HOST_ADDRESS, ref addrBlueLutU8);

                // Entries are written only when all three band addresses are non-zero; otherwise
                // the LUT keeps its previous contents.
                if (addrRedLutU8 != 0 && addrGreenLutU8 != 0 && addrBlueLutU8 != 0)
                {
                    redLut = (byte*)((IntPtr)addrRedLutU8).ToPointer();
                    greenLut = (byte*)((IntPtr)addrGreenLutU8).ToPointer();
                    blueLut = (byte*)((IntPtr)addrBlueLutU8).ToPointer();

                    //fill in at the low end
                    for (i = 0; i < startIndex_; i++)
                    {
                        redLut[i] = startVal;
                        greenLut[i] = startVal;
                        blueLut[i] = startVal;
                    }

                    //then interpolate and fill to end
                    diff = endIndex_ - startIndex_ + 1;
                    // j is the offset into the ramp and diff counts both ends, so the last entry
                    // is just under the top value before rounding.
                    for (i = startIndex_; i <= endIndex_; i++)
                    {
                        j = (i - startIndex_);
                        redLut[i] = System.Convert.ToByte(j * (endVal - startVal) / diff + startVal);
                        greenLut[i] = System.Convert.ToByte(j * (endVal - startVal) / diff + startVal);
                        blueLut[i] = System.Convert.ToByte(j * (endBlueVal - startVal) / diff + startVal);
                    }

                    //fill in max at higher end
                    for (i = endIndex_ + 1; i <= 65535; i++)
                    {
                        redLut[i] = endVal;
                        greenLut[i] = endVal;
                        blueLut[i] = endBlueVal;
                    }
                }

                // Each band is marked modified before unlocking, so MIL uses the host writes in
                // later operations such as MimLutMap.
                MIL.MbufControl(p_milThermAvgOverlayLutRedU8, MIL.M_MODIFIED, MIL.M_DEFAULT);
                MIL.MbufControl(p_milThermAvgOverlayLutGreenU8, MIL.M_MODIFIED, MIL.M_DEFAULT);
                MIL.MbufControl(p_milThermAvgOverlayLutBlueU8, MIL.M_MODIFIED, MIL.M_DEFAULT);
                MIL.MbufControl(p_milThermAvgOverlayLutRedU8, MIL.M_UNLOCK, MIL.M_DEFAULT);
                MIL.MbufControl(p_milThermAvgOverlayLutGreenU8, MIL.M_UNLOCK, MIL.M_DEFAULT);
                MIL.MbufControl(p_milThermAvgOverlayLutBlueU8, MIL.M_UNLOCK, MIL.M_DEFAULT);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }




        /********** Other Shared Methods **********/

        public static void CancelNonIdleInteraction()
        {
            // If the user is partway through drawing or editing, that interaction is cancelled.
            // The flag is raised around the cancel so that InteractiveModification, which checks
            // it, does not count a region from hook events raised during the cancel.
            const string MY_NAME = "npLitUi.CancelNonIdleInteraction()";
            MIL_INT operationState = (MIL_INT)0L;

            try
            {
                MIL.MgraInquireList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_OPERATION_STATE, ref operationState);
                // An idle list needs no cancel, so nothing changes in that case.
                if (operationState != MIL.M_USER_ACTION_IDLE)
                {
                    p_AddRegionCancelled = true;
                    MIL.MgraInteractive(p_gcGraphics, g_glGraphics, MIL.M_CANCEL, MIL.M_DEFAULT, MIL.M_DEFAULT);
                    p_AddRegionCancelled = false;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void InteractivePointCreation()
        {
            const string MY_NAME = "npLitUi.InteractivePointCreation()";

            try
            {
                // Starts an interactive dot drawn into g_glGraphics with the context's current
                // settings. InteractiveModification counts it as a region when the user releases
                // it.
                MIL.MgraInteractive(p_gcGraphics, g_glGraphics, MIL.M_GRAPHIC_TYPE_DOT, MIL.M_DEFAULT, MIL.M_DEFAULT);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void InteractiveLineCreation()
        {
            const string MY_NAME = "npLitUi.InteractiveLineCreation()";

            try
            {
                // Starts an interactive line; it becomes a region in the same way as a dot.
                MIL.MgraInteractive(p_gcGraphics, g_glGraphics, MIL.M_GRAPHIC_TYPE_LINE, MIL.M_DEFAULT, MIL.M_DEFAULT);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void InteractivePolylineCreation()
        {
            const string MY_NAME = "npLitUi.InteractivePolylineCreation()";

            try
            {
                // Starts an interactive polyline; it is counted as a region on release.
                MIL.MgraInteractive(p_gcGraphics, g_glGraphics, MIL.M_GRAPHIC_TYPE_POLYLINE, MIL.M_DEFAULT, MIL.M_DEFAULT);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void InteractiveRectangleCreation()
        {
            const string MY_NAME = "npLitUi.InteractiveRectangleCreation()";

            try
            {
                // Starts an interactive rectangle. Rectangles are the only regions that
                // CreateAllGraphics labels with dimensions.
                MIL.MgraInteractive(p_gcGraphics, g_glGraphics, MIL.M_GRAPHIC_TYPE_RECT, MIL.M_DEFAULT, MIL.M_DEFAULT);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void InteractiveEllipseCreation()
        {
            const string MY_NAME = "npLitUi.InteractiveEllipseCreation()";

            try
            {
                // M_GRAPHIC_TYPE_ARC with M_FILLED requests a filled ellipse.
                MIL.MgraInteractive(p_gcGraphics, g_glGraphics, MIL.M_GRAPHIC_TYPE_ARC, MIL.M_FILLED, MIL.M_DEFAULT);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void InteractivePolygonCreation()
        {
            const string MY_NAME = "npLitUi.InteractivePolygonCreation()";

            try
            {
                // Starts an interactive polygon; it is counted as a region on release.
                MIL.MgraInteractive(p_gcGraphics, g_glGraphics, MIL.M_GRAPHIC_TYPE_POLYGON, MIL.M_DEFAULT, MIL.M_DEFAULT);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Hook callback on g_glGraphics, registered by SetupInteractiveEvents. A finished
        /// interactive draw (idle state, release action, no cancel in progress) counts as a new
        /// region. A child or undo restore counts as an edit. In either case the annotations are
        /// rebuilt and the form recomputes region statistics. Both return paths give M_NULL.
        /// </summary>
        private static MIL_INT InteractiveModification(MIL_INT hookType_, MIL_ID eventId_, IntPtr UserDataPtr)
        {
            const string MY_NAME = "npLitUi.pLitUi.InteractiveModification(MIL_INT hookType_, MIL_ID eventId_, IntPtr UserDataPtr)";
            MIL_INT opState = 0L;
            MIL_INT userAction = 0L;
            MIL_INT graphicIndex = (MIL_INT)(0);
            bool interModified = false;
            bool regModified = false;
            MIL_INT[] destIndexTable = { 0 };
            MIL_INT start = 0;
            MIL_INT end = 0;
            MIL_INT gListChildren = 0;

            try
            {
                // The event reports the action that changed the list and the list's operation
                // state afterward; both are read before deciding.
                MIL.MgraGetHookInfo(eventId_, MIL.M_MODIFIED_OPERATION, ref userAction);
                MIL.MgraGetHookInfo(eventId_, MIL.M_OPERATION_STATE, ref opState);
                // Idle after a release means a drawing just finished. p_AddRegionCancelled filters
                // out the events raised while CancelNonIdleInteraction is running.
                if (opState == MIL.M_USER_ACTION_IDLE && userAction == MIL.M_GRAPHIC_RELEASE && !p_AddRegionCancelled)
                {
                    MIL.MgraGetHookInfo(eventId_, MIL.M_GRAPHIC_INDEX_MODIFIED, ref graphicIndex);
                    g_NumRegions = g_NumRegions + 1;
                    MIL.MgraInquireList(g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_NUMBER_OF_GRAPHICS, ref gListChildren);
                    // The annotation loops treat indices below g_NumRegions as regions. When the
                    // list already holds annotations, it is reordered with a move-list copy
                    // between index g_NumRegions − 1 and the last index.
                    if (gListChildren > g_NumRegions)
                    {
                        start = g_NumRegions - 1;
                        end = 1;
                        destIndexTable[0] = gListChildren - 1;
                        MIL.MgraCopy(g_glGraphics, g_glGraphics, MIL.M_GRAPHIC_INDEX_MOVE_LIST | MIL.M_GRAPHIC_REORDERING,
                            MIL.M_GRAPHIC_INDEX(start), end, destIndexTable, IntPtr.Zero, MIL.M_DEFAULT);
                    }
                    // After each new region the drawing tool goes back to the pointer.
                    g_Form.SetDisplayTool(E_SelectedTool.pointer);
                    regModified = true;
                }
                // Restores count as edits only while the list is idle, cancelling or validated;
                // other states are ignored.
                if (opState == MIL.M_USER_ACTION_IDLE || opState == MIL.M_USER_ACTION_CANCELING || opState == MIL.M_USER_ACTION_VALIDATED)
                {
                    if (userAction == MIL.M_CHILD_RESTORE || userAction == MIL.M_UNDO_RESTORE)
                    {
                        interModified = true;
                    }
                }

                // Region statistics depend on the region geometry, so they are recalculated
                // together with the annotations.
                if (regModified || interModified)
                {
                    CreateAllGraphics();
                    g_Form.CalcRegionStats();
                }

                return MIL.M_NULL;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }

            return MIL.M_NULL;
        }

        /// <summary>
        /// Creates the per-bin arrays with one slot per frame of uCal.g_FrameRate, all handles and
        /// counts starting at zero. It must run before AllocateMilBuffers, which fills the handle
        /// arrays by index.
        /// </summary>
        public static void ArraySizeInit()
        {
            g_NumBinImages = new int[uCal.g_FrameRate];
            g_NumInCycleBin = new int[uCal.g_FrameRate];
            g_milCycleBinSumU32 = new MIL_ID[uCal.g_FrameRate];
            g_milStatResultF64 = new MIL_ID[uCal.g_FrameRate];
        }

        /// <summary>
        /// Gives each bin a zeroed 64-bit host array for its per-pixel sum, one entry per image
        /// pixel. A later frame-rate or image-size change needs another call.
        /// </summary>
        public static void InitArrays()
        {
            const string MY_NAME = "npLitUi.pLitUi.InitArrays()";
            int i = 0;

            try
            {
                // The outer array has one slot per possible bin, matching the size used by
                // ArraySizeInit.
                g_BinSum = new long[uCal.g_FrameRate][];

                for (i = 0; i < uCal.g_FrameRate; i++)
                {
                    g_BinSum[i] = new long[(uCal.g_ImageSizeY * uCal.g_ImageSizeX)];
                }

                g_ThermAvgImageNeedsUpdated = true;//on opening the program              
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetupForNewTest()
        {
            // Returns all accumulated state to empty for a new test: statistics results, cycle
            // sums and host totals, the bin flag, the processed and displayed images in this
            // window and the phase window, counters, overlays and the file title. The buffers from
            // AllocateMilBuffers and the arrays from ArraySizeInit and InitArrays must already
            // exist.
            const string MY_NAME = "npLitUi.pLitUi.SetupForNewTest()";

            try
            {
                // Results are reset first so that no cumulative sum from the previous test
                // survives into the next transfer.
                ResetStatResultBuffers();
                ClearCycleBinSumData();
                clearTotArrays();
                g_ImageInEachBin = false;

                MIL.MbufClear(g_milRawLockinF32, 0);
                MIL.MbufClear(Ixromex.npLitPhase.pLitPhase.g_milRawPhaseF32, 0);
                MIL.MbufClear(g_milSinglePhaseF32, 0);
                // The display image is cleared to g_16Bit0, the 16-bit value for zero on the
                // scale, rather than to 0.
                MIL.MbufClear(g_milDispImageU16, (double)uCal.g_16Bit0);
                g_LockinImageCreated = false;
                g_LockinImageOpened = false;

                // The phase window's image and flags are reset here too, so both windows start
                // empty together.
                MIL.MbufClear(pLitPhase.g_milDispImageU16, 0);
                pLitPhase.g_PhaseImageCreated = false;
                pLitPhase.g_PhaseImageOpened = false;

                g_InitCyclesCompleted = 0;
                g_DataCyclesCompleted = 0;
                g_AcceptedImages = 0;
                g_RejectedImages = 0;
                g_SessionsCompletedTimeSec = 0;
                g_ImageNoiseMK = 0;

                // Both displays' overlays are cleared so that no merge overlay from the previous
                // test remains on screen.
                MIL.MdispControl(g_milDisplay, MIL.M_OVERLAY_CLEAR, MIL.M_DEFAULT);
                MIL.MdispControl(pLitPhase.g_milDisplay, MIL.M_OVERLAY_CLEAR, MIL.M_DEFAULT);

                // Each sum is seeded as if g_FrameRate earlier samples had the value (change −
                // margin) / factor. For example, change 10, margin 2, factor 4 and frame rate 30
                // give a sum of 60 and a count of 30, for an average of 2.
                g_MeanDiffSum = (uCal.g_FrameRate * ((npLitAdvSettings.pLitAdvSettings.g_RejectionMeanChange - npLitAdvSettings.pLitAdvSettings.g_RejectionAutoMargin) / npLitAdvSettings.pLitAdvSettings.g_RejectionAutoFactor));
                g_MeanDiffCount = uCal.g_FrameRate;
                g_MaxDiffSum = (uCal.g_FrameRate * ((npLitAdvSettings.pLitAdvSettings.g_RejectionMaxChange - npLitAdvSettings.pLitAdvSettings.g_RejectionAutoMargin) / npLitAdvSettings.pLitAdvSettings.g_RejectionAutoFactor));
                g_MaxDiffCount = uCal.g_FrameRate;
                g_StdDevDiffSum = (uCal.g_FrameRate * ((npLitAdvSettings.pLitAdvSettings.g_RejectionStdDevChange - npLitAdvSettings.pLitAdvSettings.g_RejectionAutoMargin) / npLitAdvSettings.pLitAdvSettings.g_RejectionAutoFactor));
                g_StdDevDiffCount = uCal.g_FrameRate;

                // Form fields and statistics are refreshed only when the windows are loaded.
                if (g_FLoaded)
                {
                    g_Form.UpdateTestDataFields();
                    g_Form.DisplayCycleTimeFields();
                    g_Form.CalcRegionStats();
                }

                if (npLitPhase.pLitPhase.g_FLoaded)
                {
                    npLitPhase.pLitPhase.g_Form.CalcRegionStats();
                }

                g_AnyDataInMemory = false;

                // Both flags are raised for the new test.
                g_NewLitNucsAvailable = true;
                g_SetLitNucs = true;

                if (g_FLoaded)
                {
                    // The date was just reset to the default DateTime, so the empty-label branch
                    // below is the one taken here.
                    g_TestFileTitle = "";
                    g_TestFileDate = new DateTime();
                    g_Form.IlblTestFileTitle_Text = g_TestFileTitle;

                    if (g_TestFileDate == new DateTime())
                    {
                        g_Form.IlblTestFileDate_Text = "";
                    }
                    else
                    {
                        g_Form.IlblTestFileDate_Text = string.Format("{0:G}",g_TestFileDate);
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void ClearCycleBinSumData()
        {
            // Zeroes every cycle sum buffer and count across all uCal.g_FrameRate slots, not just
            // the bins in use, ready for the next cycle's images.
            const string MY_NAME = "npLitUi.pLitUi.ClearCycleBinSumData()";
            int i = 0;

            try
            {
                for (i = 0; i < uCal.g_FrameRate; i++)
                {
                    MIL.MbufClear(g_milCycleBinSumU32[i], (double)0);
                    g_NumInCycleBin[i] = 0;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private static void clearTotArrays()
        {
            // Zeroes the accumulated host totals and per-bin image counts, marks the average image
            // stale and resets the form's fill indicator to 0%.
            const string MY_NAME = "npLitUi.pLitUi.clearTotArrays()";
            int i = 0;

            try
            {
                for (i = 0; i < uCal.g_FrameRate; i++)
                {
                    g_NumBinImages[i] = 0;

                    // Array.Clear from the lower bound over the full length zeroes the whole
                    // per-pixel array.
                    Array.Clear(g_BinSum[i], g_BinSum[i].GetLowerBound(0), g_BinSum[i].Length);
                }

                g_ThermAvgImageNeedsUpdated = true;

                if (g_FLoaded)
                {
                    g_Form.IlblFilledBins_Text = "Cycle: 0%";
                    g_Form.IproFilledBins_Value = 0;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetupForCycleStart()
        {
            // Sets the bin position at the start of a cycle. With 8 bins and 1 image per bin, the
            // current bin becomes 6 with 0 images added. With 8 bins and 3 images per bin, it
            // becomes 7 with 1 added. Values of 0 or less leave both fields unchanged.
            const string MY_NAME = "npLitUi.pLitUi.SetupForCycleStart()";

            try
            {
                if (g_NumImagesInBinPerCycle == 1)
                {
                    g_CurrentBin = g_NumBinsInCycle - 2;
                    g_ImagesAddedToCurrCycBin = 0;
                }
                else if (g_NumImagesInBinPerCycle >= 2)
                {
                    g_CurrentBin = g_NumBinsInCycle - 1;
                    g_ImagesAddedToCurrCycBin = g_NumImagesInBinPerCycle - 2;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetMaxMinInputBoxRanges()
        {
            // Both numeric boxes accept the full 16-bit scale, from g_16BitMinTempC to
            // g_16BitMaxTempC; nothing changes while the form is not loaded.
            const string MY_NAME = "npLitUi.pLitUi.SetMaxMinInputBoxRanges()";

            try
            {
                if (g_FLoaded == false) { return; }

                g_Form.InudSliderMin_Maximum = System.Convert.ToDecimal(uCal.g_16BitMaxTempC);
                g_Form.InudSliderMin_Minimum = System.Convert.ToDecimal(uCal.g_16BitMinTempC);
                g_Form.InudSliderMax_Maximum = System.Convert.ToDecimal(uCal.g_16BitMaxTempC);
                g_Form.InudSliderMax_Minimum = System.Convert.ToDecimal(uCal.g_16BitMinTempC);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static bool CheckAndExpandSliderScaleRange()
        {
            // Widens the scale range, never narrows it, so that both slider values fit, and
            // returns true when either end moved so the caller can redraw the scale. A range of 0
            // to 10 with sliders at −2 and 8 becomes −2 to 10 and returns true. It returns false
            // after an exception.
            const string MY_NAME = "npLitUi.pLitUi.CheckAndExpandSliderScaleRange()";
            bool changedMax = false;
            bool changedMin = false;

            try
            {
                if (g_SliderMaxK > g_SliderScaleRangeMaxK)
                {
                    g_SliderScaleRangeMaxK = g_SliderMaxK;
                    changedMax = true;
                }

                if (g_SliderMinK < g_SliderScaleRangeMinK)
                {
                    g_SliderScaleRangeMinK = g_SliderMinK;
                    changedMin = true;
                }

                return changedMax || changedMin;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }

            return false;
        }

        public static void DrawCurrentSliderPositions()
        {
            const string MY_NAME = "npLitUi.pLitUi.DrawCurrentSliderPositions()";

            drawSliderPositions(g_SliderMinK, g_SliderMaxK);
        }

        private static void drawSliderPositions(double sliderMinK_, double sliderMaxK_)
        {
            // Pushes the slider values to the form (sliders, numeric boxes and palette scale),
            // then rebuilds the display LUT for that range and redraws the palette wedge. When the
            // form is not loaded it returns early, so the display LUT is not rebuilt either.
            const string MY_NAME = "npLitUi.pLitUi.drawSliderPositions(double sliderMinK_, double sliderMaxK_)";
            ushort flatVal = 0;

            try
            {
                if (g_FLoaded == false) { return; }

                g_Form.IMoveSliderHiValue(sliderMaxK_);
                g_Form.IMoveSliderLowValue(sliderMinK_);

                g_Form.InudSliderMax_Value = System.Convert.ToDecimal(sliderMaxK_);
                g_Form.InudSliderMin_Value = System.Convert.ToDecimal(sliderMinK_);
                g_Form.IDrawPaletteScale(sliderMinK_, sliderMaxK_);

                // Convert.ToUInt16 rounds to the nearest whole index and throws outside 0–65535.
                // That is caught after the form controls have already been updated.
                ushort temp16_0 = System.Convert.ToUInt16((sliderMinK_ * uCal.g_16BitResolution) + uCal.g_16Bit0);
                flatVal = System.Convert.ToUInt16((sliderMaxK_ * uCal.g_16BitResolution) + uCal.g_16Bit0);

                // The LUT is built from the 16-bit indices, while the wedge is drawn from the
                // slider values held in the fields.
                createIsothermPalette(temp16_0, flatVal);
                DrawIsothermPalette();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void CheckAndAssignSliderMinMaxValues(double sliderMinK_, double sliderMaxK_, uPalette.E_Slider activeSlider_, bool limitToSliderRange_)
        {
            // Clamps a requested pair to the full range and, optionally, to the visible scale
            // range as well, then stores both rounded. activeSlider_ decides which value gives way
            // when the two are closer than MIN_DELTA.
            const string MY_NAME = "npLitUi.pLitUi.CheckAndAssignSliderMinMaxValues(double sliderMinK_, double sliderMaxK_, E_Slider activeSlider_, bool limitToSliderRange_)";
            double newSliderMax = 0;
            double newSliderMin = 0;

            try
            {
                newSliderMax = sliderMaxK_;
                newSliderMin = sliderMinK_;

                // The full-range clamp runs first, so the scale-range clamp only narrows values
                // already inside the 16-bit span.
                LimitToFullRange(ref newSliderMin, ref newSliderMax, activeSlider_);
                if (limitToSliderRange_ == true)
                {
                    limitToSliderRange(ref newSliderMin, ref newSliderMax, activeSlider_);
                }
                AssignSliderMaxMinValues(newSliderMin, newSliderMax);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void LimitToFullRange(ref double min_, ref double max_, uPalette.E_Slider activeSlider_)
        {
            // Clamps both values into the 16-bit temperature span and keeps max at least MIN_DELTA
            // above min. With a span of −20 to 120, a request of 50 and 50 while dragging max
            // gives max = 50.01. A request of min 125 and max 130 clamps both to 120, and since
            // max sits at the top, min becomes 119.99.
            const string MY_NAME = "npLitUi.pLitUi.LimitToFullRange(ref double min_, ref double max_, E_Slider activeSlider_)";
            double max = 0; //16Bit max
            double min = 0; //16Bit min

            try
            {
                max = uCal.g_16BitMaxTempC;
                min = uCal.g_16BitMinTempC;

                if (max_ > max) { max_ = max; }
                else if (max_ < min) { max_ = min; }

                if (min_ > max) { min_ = max; }
                else if (min_ < min) { min_ = min; }

                // Ends pinned at a limit take precedence over the active slider, so the adjusted
                // value always moves away from that limit and the pair stays in range.
                if (max_ <= min_ + MIN_DELTA)
                {
                    if (max_ == max) { min_ = max_ - MIN_DELTA; }
                    else if (min_ == min) { max_ = min_ + MIN_DELTA; }
                    else if (activeSlider_ == uPalette.E_Slider.max) { max_ = min_ + MIN_DELTA; }
                    else { min_ = max_ - MIN_DELTA; }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private static void limitToSliderRange(ref double sliderMin_, ref double sliderMax_, uPalette.E_Slider activeSlider_)
        {
            // Same clamping and separation as LimitToFullRange, but against g_SliderScaleRangeMinK
            // and g_SliderScaleRangeMaxK, the visible scale span, instead of the full 16-bit
            // range.
            const string MY_NAME = "npLitUi.pLitUi.limitToSliderRange(ref double sliderMin_, ref double sliderMax_, E_Slider activeSlider_)";
            
            try
            {
                if (sliderMax_ > g_SliderScaleRangeMaxK) { sliderMax_ = g_SliderScaleRangeMaxK; }
                else if (sliderMax_ < g_SliderScaleRangeMinK) { sliderMax_ = g_SliderScaleRangeMinK; }

                if (sliderMin_ > g_SliderScaleRangeMaxK) { sliderMin_ = g_SliderScaleRangeMaxK; }
                else if (sliderMin_ < g_SliderScaleRangeMinK) { sliderMin_ = g_SliderScaleRangeMinK; }

                if (sliderMax_ <= sliderMin_ + MIN_DELTA)
                {
                    if (sliderMax_ == g_SliderScaleRangeMaxK) { sliderMin_ = sliderMax_ - MIN_DELTA; }
                    else if (sliderMin_ == g_SliderScaleRangeMinK) { sliderMax_ = sliderMin_ + MIN_DELTA; }
                    else if (activeSlider_ == uPalette.E_Slider.max) { sliderMax_ = sliderMin_ + MIN_DELTA; }
                    else { sliderMin_ = sliderMax_ - MIN_DELTA; }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void AssignSliderMaxMinValues(double sliderMinK_, double sliderMaxK_)
        {
            // Rounds to two decimals, matching the MIN_DELTA of 0.01, so a gap set by the limit
            // functions survives rounding; 20.004 and 20.014 become 20.00 and 20.01.
            const string MY_NAME = "npLitUi.pLitUi.AssignSliderMaxMinValues(double sliderMinK_, double sliderMaxK_)";
            
            try
            {
                g_SliderMaxK = Math.Round(sliderMaxK_, 2);
                g_SliderMinK = Math.Round(sliderMinK_, 2);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void ZoomInSliderRange()
        {
            // Sets the scale span to the slider pair padded on each side by a quarter of their
            // spread, rounded to one decimal and at least 0.4, then clamped to the full range. The
            // slider values themselves are not changed.
            const string MY_NAME = "npLitUi.pLitUi.ZoomInSliderRange()";
            double max = 0;
            double min = 0;
            double diff = 0;

            try
            {
                max = g_SliderMaxK;
                min = g_SliderMinK;

                // Example: sliders at 20 and 30 give a pad of 2.5 and a scale of 17.5 to 32.5.
                // Sliders at 20 and 21 give 0.25, rounded to 0.2 and raised to 0.4, for a scale of
                // 19.6 to 21.4.
                diff = Math.Abs((max - min) / 4);
                diff = Math.Round(diff, 1);
                if (diff < 0.4) { diff = 0.4; }

                max = max + diff;
                min = min - diff;
                LimitToFullRange(ref min, ref max, uPalette.E_Slider.max);


                // Only the scale span changes; the caller redraws the scale and the sliders.
                g_SliderScaleRangeMaxK = max;
                g_SliderScaleRangeMinK = min;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void ZoomOutSliderRange()
        {
            // Resets the scale span to the whole 16-bit temperature range.
            const string MY_NAME = "npLitUi.pLitUi.ZoomOutSliderRange()";

            try
            {
                g_SliderScaleRangeMaxK = uCal.g_16BitMaxTempC;
                g_SliderScaleRangeMinK = uCal.g_16BitMinTempC;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void AutoScale()
        {
            // The order is fixed: compute new slider values, center the scale span on them, draw
            // the scale, then draw the sliders, which also rebuilds the display LUT and the wedge.
            const string MY_NAME = "npLitUi.pLitUi.AutoScale()";

            try
            {
                if (g_FLoaded == false) { return; }

                // The slider values are set first, because ZoomInSliderRange reads them.
                calcAutoScaleSliderMaxMinValues();

                ZoomInSliderRange();


                g_Form.IDrawSliderScale(g_SliderScaleRangeMinK, g_SliderScaleRangeMaxK);

                DrawCurrentSliderPositions();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private static void calcAutoScaleSliderMaxMinValues()
        {
            // Measures the minimum and maximum of the displayed 16-bit image. When region scaling
            // is on and a region exists, it measures only inside the graphics list's filled
            // shapes. It converts both to scale units, pads each side by a tenth of the span (at
            // least 0.1), clamps them, and stores them as slider values. The temporary context and
            // result are freed in finally.
            const string MY_NAME = "npLitUi.pLitUi.calcAutoScaleSliderMaxMinValues()";
            MIL_ID statResult = MIL.M_NULL;
            MIL_ID statContext = MIL.M_NULL;
            double max = 0;
            double min = 0;
            double maxK = 0;
            double minK = 0;
            double sidePad = 0;

            try
            {
                // A plain (non-cumulative) context with only max and min enabled is enough for one
                // measurement.
                MIL.MimAlloc(uMil.g_milSystem, MIL.M_STATISTICS_CONTEXT, MIL.M_DEFAULT, ref statContext);
                MIL.MimControl(statContext, MIL.M_STAT_MAX, MIL.M_ENABLE);
                MIL.MimControl(statContext, MIL.M_STAT_MIN, MIL.M_ENABLE);
                MIL.MimAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_STATISTICS_RESULT, ref statResult);

                if (g_AutoScaleToRegion == true && g_NumRegions > 0)
                {
                    // The region is rasterized from g_glGraphics with filling, so the statistics
                    // cover the inside of shapes. It is deleted right after so later operations on
                    // the buffer see the whole image.
                    MIL.MbufSetRegion(g_milDispImageU16, g_glGraphics, MIL.M_DEFAULT, MIL.M_RASTERIZE + MIL.M_FILL_REGION, MIL.M_DEFAULT);
                    MIL.MimStatCalculate(statContext, g_milDispImageU16, statResult, MIL.M_DEFAULT);
                    MIL.MbufSetRegion(g_milDispImageU16, MIL.M_NULL, MIL.M_DEFAULT, MIL.M_DELETE, MIL.M_DEFAULT);
                }
                else
                {
                    MIL.MimStatCalculate(statContext, g_milDispImageU16, statResult, MIL.M_DEFAULT);
                }
                MIL.MimGetResult(statResult, MIL.M_STAT_MAX + MIL.M_TYPE_MIL_DOUBLE, ref max);
                MIL.MimGetResult(statResult, MIL.M_STAT_MIN + MIL.M_TYPE_MIL_DOUBLE, ref min);

                // The 16-bit values are converted back to scale units as (value − g_16Bit0) /
                // g_16BitResolution. With a resolution of 100 and an offset of 30000, values 30100
                // and 30600 become 1.0 and 6.0.
                maxK = (max - uCal.g_16Bit0) / uCal.g_16BitResolution;
                minK = (min - uCal.g_16Bit0) / uCal.g_16BitResolution;

                // A span of 5.0 gives a pad of 0.5, so the sliders become 0.5 and 6.5. The 0.1
                // floor keeps a flat image from producing equal limits.
                sidePad = (maxK - minK) / 10;
                if (sidePad < 0.1) { sidePad = 0.1; }

        
                maxK = maxK + sidePad;
                minK = minK - sidePad;

                LimitToFullRange(ref minK, ref maxK, uPalette.E_Slider.max);
                AssignSliderMaxMinValues(minK, maxK);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                //free buffers  
                if (statResult != MIL.M_NULL) { MIL.MimFree(statResult); }
                if (statContext != MIL.M_NULL) { MIL.MimFree(statContext); }
            }
        }

        /// <summary>
        /// Shows the default slider values with two decimals; nothing happens before the form
        /// loads.
        /// </summary>
        public static void UpdateDefaultMaxMinLabels()
        {
            if (g_FLoaded == false) { return; }

            g_Form.IlblSliderMaxDefault_Text = string.Format("{0:0.00}", g_DefaultSliderMaxK);
            g_Form.IlblSliderMinDefault_Text = string.Format("{0:0.00}", g_DefaultSliderMinK);
        }

        /// <summary>
        /// Draws the palette wedge from the slider limits. It builds three 65536-entry color tables
        /// split at the index where the scale crosses 0, ramps six segments below the split and
        /// seven above, then paints one horizontal line per picture row with the highest index at
        /// the top. The layout follows createIsothermPalette, but positions run evenly from the
        /// minimum to the maximum slider value and the lowest level is 1.
        /// </summary>
        public static void DrawIsothermPalette()
        {
            const string MY_NAME = "npLitUi.pLitUi.DrawIsothermPalette()";
            int i = 0;
            int j = 0;
            double flatVal = 0;
            ushort greenVal = 0;
            Pen segGuide = null;
            short R = 0;
            short G = 0;
            short B = 0;
            Bitmap colorWedge = null;
            byte[] myLvls1 = null;
            byte[] myLvls2 = null;
            byte[] myLvls3 = null;
            byte myMin = 0;
            byte myA = 0;
            byte myB = 0;
            byte myMax = 0;
            byte myFlat = 0;
            double max = 0;
            double min = 0;
            double interval = 0;
            double flatInt = 0;
            int segs = 0;
            double junk = 0;
            int segIndex = 0;
            double segRem = 0;

            try
            {
                if (g_FLoaded == false) { return; }

                // Each table has one byte per position, 0 to 65535, for red, green and blue in
                // that order.
                myLvls1 = new byte[65535 + 1];
                myLvls2 = new byte[65535 + 1];
                myLvls3 = new byte[65535 + 1];
                myMin = (byte)1;
                myA = (byte)128;
                myB = (byte)255;
                myMax = (byte)160;
                myFlat = (byte)160;

                max = g_SliderMaxK;
                min = g_SliderMinK;
                flatInt = 0;
                // Example: limits of −1 and 3 give an interval of 4/65535, and flatVal = round(1 /
                // interval) = round(16383.75) = 16384, so about a quarter of the wedge lies below
                // 0. Limits both above 0 give a negative value, which is clamped to 0; limits both
                // below 0 give a value above 65535, which is clamped to 65535.
                interval = (max - min) / 65535;
                flatVal = Math.Round((flatInt - min) / interval, 0);
                if (flatVal < 0) { flatVal = 0; }
                else if (flatVal > 65535) { flatVal = 65535; }

                // With the split at 0 there is nothing below it, so the six-segment ramp is
                // skipped.
                if (flatVal > 0)
                {
                    segs = 6;
                    // Below the split there are six segments of (flatVal + 1) / 6 entries each,
                    // about 2730.8 for a split at 16384.
                    junk = (flatVal + 1) / segs;
                    for (i = 0; i < flatVal; i++)
                    {
                        // Rounding the quotient to five decimals before Floor stops floating-point
                        // error, such as 2.9999999, from dropping an entry into the previous
                        // segment.
                        segIndex = (int)Math.Floor(Math.Round(i / junk, 5, MidpointRounding.AwayFromZero));
                        segRem = i - (segIndex * junk);
                        switch (segIndex)
                        {
                            case 0:
                                myLvls1[i] = System.Convert.ToByte((segRem * (myA - 10) / junk) + 10);
                                myLvls2[i] = myMin;
                                myLvls3[i] = System.Convert.ToByte((segRem * (myB - 20) / junk) + 20);
                                break;
                            case 1:
                                myLvls1[i] = System.Convert.ToByte((segRem * (myMin - myA) / junk) + myA);
                                myLvls2[i] = myMin;
                                myLvls3[i] = System.Convert.ToByte((segRem * (myMax - myB) / junk) + myB);
                                break;
                            case 2:
                                myLvls1[i] = myMin;
                                myLvls2[i] = myMin;
                                myLvls3[i] = System.Convert.ToByte((segRem * (myB - myMax) / junk) + myMax);
                                break;
                            case 3:
                                myLvls1[i] = myMin;
                                myLvls2[i] = System.Convert.ToByte((segRem * (myMax - myMin) / junk) + myMin);
                                myLvls3[i] = System.Convert.ToByte((segRem * (myMax - myB) / junk) + myB);
                                break;
                            case 4:
                                myLvls1[i] = myMin;
                                myLvls2[i] = System.Convert.ToByte((segRem * (myB - myMax) / junk) + myMax);
                                myLvls3[i] = System.Convert.ToByte((segRem * (myB - myMax) / junk) + myMax);
                                break;
                            case 5:
                                myLvls1[i] = System.Convert.ToByte((segRem * (myFlat - myMin) / junk) + myMin);
                                myLvls2[i] = System.Convert.ToByte((segRem * (myFlat - myB) / junk) + myB);
                                myLvls3[i] = System.Convert.ToByte((segRem * (myFlat - myB) / junk) + myB);
                                break;
                        }
                    }
                }

                // The split entry gets equal channels of 160.
                myLvls1[(int)flatVal] = myFlat;
                myLvls2[(int)flatVal] = myFlat;
                myLvls3[(int)flatVal] = myFlat;

                // Above the split there are seven segments of (65535 − flatVal + 1) / 7 entries
                // each, 49152 / 7 ≈ 7021.7 for a split at 16384. This is skipped when the split is
                // the last entry.
                if (flatVal < 65535)
                {
                    segs = 7;
                    junk = (65535 - flatVal + 1) / segs;
                    for (i = (int)flatVal + 1; i <= 65535; i++)
                    {
                        segIndex = (int)Math.Floor(Math.Round((i - (flatVal + 1)) / junk, 5, MidpointRounding.AwayFromZero));
                        segRem = i - (flatVal + 1) - (segIndex * junk);
                        switch (segIndex)
                        {
                            case 0:
                                myLvls1[i] = System.Convert.ToByte((segRem * (myMin - myFlat) / junk) + myFlat);
                                myLvls2[i] = System.Convert.ToByte((segRem * (myMax - myFlat) / junk) + myFlat);
                                myLvls3[i] = System.Convert.ToByte((segRem * (myMin - myFlat) / junk) + myFlat);
                                break;
                            case 1:
                                myLvls1[i] = myMin;
                                myLvls2[i] = System.Convert.ToByte((segRem * (myB - myMax) / junk) + myMax);
                                myLvls3[i] = myMin;
                                break;
                            case 2:
                                myLvls1[i] = System.Convert.ToByte((segRem * (myB - myMin) / junk) + myMin);
                                myLvls2[i] = System.Convert.ToByte((segRem * (myB - myB) / junk) + myB);
                                myLvls3[i] = myMin;
                                break;
                            case 3:
                                myLvls1[i] = System.Convert.ToByte((segRem * (myB - myB) / junk) + myB);
                                myLvls2[i] = System.Convert.ToByte((segRem * (myA - myB) / junk) + myB);
                                myLvls3[i] = myMin;
                                break;
                            case 4:
                                myLvls1[i] = System.Convert.ToByte((segRem * (myMax - myB) / junk) + myB);
                                myLvls2[i] = System.Convert.ToByte((segRem * (myMin - myA) / junk) + myA);
                                myLvls3[i] = myMin;
                                break;
                            case 5:
                                myLvls1[i] = System.Convert.ToByte((segRem * (myB - myMax) / junk) + myMax);
                                myLvls2[i] = myMin;
                                myLvls3[i] = System.Convert.ToByte((segRem * (myA - myMin) / junk) + myMin);
                                break;
                            case 6:
                                myLvls1[i] = System.Convert.ToByte((segRem * (myB - myB) / junk) + myB);
                                myLvls2[i] = System.Convert.ToByte((segRem * (myB - myMin) / junk) + myMin);
                                myLvls3[i] = System.Convert.ToByte((segRem * (myB - myA) / junk) + myA);
                                break;
                        }
                    }
                }

                // The wedge bitmap matches the picture box size, and each row is drawn as a line
                // across the full width.
                j = g_Form.IpicPalette_Height;

                segGuide = new Pen(Color.White);
                segGuide.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                segGuide.Width = (float)1;
                colorWedge = new Bitmap(g_Form.IpicPalette_Width, j);

                using (Graphics g = Graphics.FromImage(colorWedge))
                {
                    for (i = 0; i <= j; i++)
                    {
                        // Row i reads entry 65535 − i × 65535 / height, so row 0 shows the top of
                        // the scale. For a 256-pixel-tall picture, row 128 gives 32767.5, which
                        // Convert rounds to 32768, reading entry 32767.
                        greenVal = Convert.ToUInt16(i / (j / 65535.0));
                        R = myLvls1[65535 - greenVal];
                        G = myLvls2[65535 - greenVal];
                        B = myLvls3[65535 - greenVal];
                        segGuide.Color = Color.FromArgb(R, G, B);
                        g.DrawLine(segGuide, 0, i, g_Form.IpicPalette_Width, i);
                    }
                }
                // Assigning a new bitmap replaces the picture.
                g_Form.IpicPalette_Image = colorWedge;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                // Only the Pen is disposed here; the bitmap now belongs to the picture box.
                if (segGuide != null) { segGuide.Dispose(); }
            }
        }

        /// <summary>
        /// Fills the display LUT p_milLutU8 for the 16-bit range from startIndex_ to endIndex_ and
        /// selects it into the display. The split index i is the 16-bit value for 0, clamped into
        /// that range and into 0–65535, and gets equal channels of 160. Entries below startIndex_
        /// get a fixed color, the entries up to i ramp through six segments, the entries above i
        /// through seven, and every entry above endIndex_ gets 255 in all channels.
        /// </summary>
        private static unsafe void createIsothermPalette(ushort startIndex_, ushort endIndex_)
        {
            const string MY_NAME = "npLitUi.pLitUi.createIsothermPalette(ushort startIndex_, ushort endIndex_)";

            MIL_INT addrRedLutU8 = (int)MIL.M_NULL;
            MIL_INT addrGreenLutU8 = (int)MIL.M_NULL;
            MIL_INT addrBlueLutU8 = (int)MIL.M_NULL;
            byte* redLut = null;
            byte* greenLut = null;
            byte* blueLut = null;

            byte startVal = 0;
            byte r1 = 0;
            byte g1 = 0;
            byte b1 = 0;
            byte r2 = 0;
            byte g2 = 0;
            byte b2 = 0;

            int i = 0;
            int j = 0;
            double segments = 0;
            int segmentIndex = 0;
            double segmentRemainder = 0;
            double interval = 0;

            try
            {
                // A start that is not below the end returns before anything is locked, leaving the
                // LUT and the display unchanged.
                if (startIndex_ >= endIndex_) { return; }

                // The bands are locked before their host addresses are read, so they stay in place
                // during the raw pointer writes.
                MIL.MbufControl(p_milLutRedU8, MIL.M_LOCK, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, MIL.M_LOCK, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, MIL.M_LOCK, MIL.M_DEFAULT);
                MIL.MbufInquire(p_milLutRedU8, MIL.M_HOST_ADDRESS, ref addrRedLutU8);
                MIL.MbufInquire(p_milLutGreenU8, MIL.M_HOST_ADDRESS, ref addrGreenLutU8);
                MIL.MbufInquire(p_milLutBlueU8, MIL.M_HOST_ADDRESS, ref addrBlueLutU8);

                //index of 0K limited to the palette range
                i = System.Convert.ToInt32((0 * uCal.g_16BitResolution) + uCal.g_16Bit0);  //0 is 0K
                // Example: start 20000, end 40000 and g_16Bit0 of 30000 give i = 30000. A g_16Bit0
                // of 50000 is pulled down to 40000, which leaves no upper ramp.
                if (startIndex_ > i) { i = startIndex_; }
                else if (endIndex_ < i) { i = endIndex_; }

                // This second clamp keeps i a valid index into the 65536 entries, whatever
                // g_16Bit0 holds.
                if (i < 0) { i = 0; }
                else if (i > 65535) { i = 65535; }

                startVal = 0;
                r1 = 128;
                g1 = 255;
                b1 = 160;
                r2 = 160;
                g2 = 160;
                b2 = 160;

                // Entries are written only when all three band addresses are non-zero. The
                // modified flags, unlock and display selection below run either way.
                if (addrRedLutU8 != 0 && addrGreenLutU8 != 0 && addrBlueLutU8 != 0)
                {
                    redLut = (byte*)((IntPtr)addrRedLutU8).ToPointer();
                    greenLut = (byte*)((IntPtr)addrGreenLutU8).ToPointer();
                    blueLut = (byte*)((IntPtr)addrBlueLutU8).ToPointer();

                    //fill in first colors
                    if (i > 0)
                    {
                        // When the split is above startIndex_, the lowest entries get the fixed
                        // start color and the six-segment ramp follows. When it coincides with
                        // startIndex_, everything below takes the split color of 160.
                        if (startIndex_ < i)
                        {
                            for (j = 0; j < startIndex_; j++)
                            {
                                redLut[j] = 10;
                                greenLut[j] = startVal;
                                blueLut[j] = 20;
                            }

                            //fill to flat
                            segments = 6.0;
                            // Example: start 20000 and split 30000 give 10001 / 6 ≈ 1666.8 entries
                            // per segment.
                            interval = (i - startIndex_ + 1) / segments;
                            for (j = startIndex_; j < i; j++)
                            {
                                // The five-decimal round before Floor keeps floating-point error
                                // from pushing a boundary entry into the previous segment.
                                segmentIndex = (int)(Math.Floor(Math.Round((j - startIndex_) / interval, 5, MidpointRounding.AwayFromZero)));
                                segmentRemainder = j - startIndex_ - (segmentIndex * interval);
                                switch (segmentIndex)
                                {
                                    case 0:
                                        redLut[j] = System.Convert.ToByte(segmentRemainder * (r1 - 10) / interval + 10);
                                        greenLut[j] = startVal;
                                        blueLut[j] = System.Convert.ToByte(segmentRemainder * (g1 - 20) / interval + 20);
                                        break;
                                    case 1:
                                        redLut[j] = System.Convert.ToByte(segmentRemainder * (startVal - r1) / interval + r1);
                                        greenLut[j] = startVal;
                                        blueLut[j] = System.Convert.ToByte(segmentRemainder * (b1 - g1) / interval + g1);
                                        break;
                                    case 2:
                                        redLut[j] = startVal;
                                        greenLut[j] = startVal;
                                        blueLut[j] = System.Convert.ToByte(segmentRemainder * (g1 - b1) / interval + b1);
                                        break;
                                    case 3:
                                        redLut[j] = startVal;
                                        greenLut[j] = System.Convert.ToByte(segmentRemainder * (b1 - startVal) / interval + startVal);
                                        blueLut[j] = System.Convert.ToByte(segmentRemainder * (b1 - g1) / interval + g1);
                                        break;
                                    case 4:
                                        redLut[j] = startVal;
                                        greenLut[j] = System.Convert.ToByte(segmentRemainder * (g1 - b1) / interval + b1);
                                        blueLut[j] = System.Convert.ToByte(segmentRemainder * (g1 - b1) / interval + b1);
                                        break;
                                    case 5:
                                        redLut[j] = System.Convert.ToByte(segmentRemainder * (r2 - startVal) / interval + startVal);
                                        greenLut[j] = System.Convert.ToByte(segmentRemainder * (g2 - g1) / interval + g1);
                                        blueLut[j] = System.Convert.ToByte(segmentRemainder * (b2 - g1) / interval + g1);
                                        break;
                                }
                            }
                        }
                        else
                        {
                            for (j = 0; j < i; j++)
                            {
                                redLut[j] = r2;
                                greenLut[j] = g2;
                                blueLut[j] = b2;
                            }
                        }
                    }

                    // The split entry is written after the lower part, so it ends with equal
                    // channels of 160.
                    redLut[i] = r2;
                    greenLut[i] = g2;
                    blueLut[i] = b2;


                    //fill in last colors
                    if (i < 65535)
                    {
                        // With endIndex_ above the split, the seven-segment ramp is laid from i +
                        // 1 onward, with segments (endIndex_ − i + 1) / 7 entries long. Entries
                        // beyond endIndex_ are overwritten by the max fill below.
                        if (endIndex_ > i)
                        {
                            segments = 7.0;
                            interval = (endIndex_ - i + 1) / segments;
                            for (j = i + 1; j <= 65535; j++)
                            {
                                segmentIndex = (int)(Math.Floor(Math.Round((j - (i + 1)) / interval, 5, MidpointRounding.AwayFromZero)));
                                segmentRemainder = j - (i + 1) - (segmentIndex * interval);
                                switch (segmentIndex)
                                {
                                    case 0:
                                        redLut[j] = System.Convert.ToByte(segmentRemainder * (startVal - r2) / interval + r2);
                                        greenLut[j] = System.Convert.ToByte(segmentRemainder * (b1 - g2) / interval + g2);
                                        blueLut[j] = System.Convert.ToByte(segmentRemainder * (startVal - b2) / interval + b2);
                                        break;
                                    case 1:
                                        redLut[j] = startVal;
                                        greenLut[j] = System.Convert.ToByte(segmentRemainder * (g1 - b1) / interval + b1);
                                        blueLut[j] = startVal;
                                        break;
                                    case 2:
                                        redLut[j] = System.Convert.ToByte(segmentRemainder * (g1 - startVal) / interval + startVal);
                                        greenLut[j] = System.Convert.ToByte(segmentRemainder * (g1 - g1) / interval + g1);
                                        blueLut[j] = startVal;
                                        break;
                                    case 3:
                                        redLut[j] = System.Convert.ToByte(segmentRemainder * (g1 - g1) / interval + g1);
                                        greenLut[j] = System.Convert.ToByte(segmentRemainder * (r1 - g1) / interval + g1);
                                        blueLut[j] = startVal;
                                        break;
                                    case 4:
                                        redLut[j] = System.Convert.ToByte(segmentRemainder * (b1 - g1) / interval + g1);
                                        greenLut[j] = System.Convert.ToByte(segmentRemainder * (startVal - r1) / interval + r1);
                                        blueLut[j] = startVal;
                                        break;
                                    case 5:
                                        redLut[j] = System.Convert.ToByte(segmentRemainder * (g1 - b1) / interval + b1);
                                        greenLut[j] = startVal;
                                        blueLut[j] = System.Convert.ToByte(segmentRemainder * (r1 - startVal) / interval + startVal);
                                        break;
                                    case 6:
                                        redLut[j] = System.Convert.ToByte(segmentRemainder * (g1 - g1) / interval + g1);
                                        greenLut[j] = System.Convert.ToByte(segmentRemainder * (g1 - startVal) / interval + startVal);
                                        blueLut[j] = System.Convert.ToByte(segmentRemainder * (g1 - r1) / interval + r1);
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // With the split at endIndex_ there is no upper ramp, and every entry
                            // above it gets 160.
                            for (j = i + 1; j <= 65535; j++)
                            {
                                redLut[j] = g2;
                                greenLut[j] = g2;
                                blueLut[j] = g2;
                            }
                        }
                    }

                    //fill in max color
                    if (endIndex_ > i)
                    {
                        // Entries above endIndex_ take 255 in every channel when an upper ramp
                        // exists, or 160 when the split sits at endIndex_.
                        for (j = endIndex_ + 1; j <= 65535; j++)
                        {
                            redLut[j] = g1;
                            greenLut[j] = g1;
                            blueLut[j] = g1;
                        }
                    }
                    else
                    {
                        for (j = endIndex_ + 1; j <= 65535; j++)
                        {
                            redLut[j] = g2;
                            greenLut[j] = g2;
                            blueLut[j] = g2;
                        }
                    }
                }

                // Marking each band modified before unlocking makes MIL use the new host values.
                MIL.MbufControl(p_milLutRedU8, MIL.M_MODIFIED, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, MIL.M_MODIFIED, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, MIL.M_MODIFIED, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutRedU8, MIL.M_UNLOCK, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, MIL.M_UNLOCK, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, MIL.M_UNLOCK, MIL.M_DEFAULT);
                // Selecting the LUT into the display makes the shown 16-bit image use these
                // colors; DisassociatePaletteLUT reverts this.
                MIL.MdispLut(g_milDisplay, p_milLutU8);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Reapplies the cached electrical readings to the form labels. Each setter stores its text
        /// even while the form is not loaded, so the readings survive the form being closed.
        /// </summary>
        public static void Set_vLitUi()
        {
            Set_Current(g_CurrentText);
            Set_Voltage(g_VoltageText);
            Set_Power(g_PowerText);
            Set_Resistance(g_ResistanceText);
        }

        public static void Set_Current(string current_)
        {
            const string MY_NAME = "npLitUi.pLitUi.Set_Current(string current_)";

            try
            {
                // The text is cached before the form check so that Set_vLitUi can restore it
                // later.
                g_CurrentText = current_;

                if (g_FLoaded)
                {
                    g_Form.IlblCurrent_Text = g_CurrentText;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void Set_Voltage(string voltage_)
        {
            const string MY_NAME = "npLitUi.pLitUi.Set_Voltage(string voltage_)";

            try
            {
                g_VoltageText = voltage_;

                if (g_FLoaded)
                {
                    g_Form.IlblVoltage_Text = g_VoltageText;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void Set_Power(string power_)
        {
            const string MY_NAME = "npLitUi.pLitUi.Set_Power(string power_)";

            try
            {
                g_PowerText = power_;

                if (g_FLoaded)
                {
                    g_Form.IlblPower_Text = g_PowerText;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void Set_Resistance(string resistance_)
        {
            const string MY_NAME = "npLitUi.pLitUi.Set_Resistance(string resistance_)";

            try
            {
                g_ResistanceText = resistance_;

                if (g_FLoaded)
                {
                    g_Form.IlblResistance_Text = g_ResistanceText;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        
        /// <summary>
        /// Pushes every current setting through its setter so the form controls match the fields.
        /// createGraphics_ controls whether the legend, center lines and slider drawing are redone.
        /// </summary>
        public static void SetIni_vLitUi(bool createGraphics_)
        {
            SetIni_LargeImageSize(g_LargeImageSize);
            SetIni_AutoScaleEach(g_AutoScaleEach);
            SetIni_ScalePalToRegion(g_AutoScaleToRegion);
            SetIni_UpdateImage(g_ImageToUpdate);
            SetIni_UpdatePhase(g_UpdatePhase);
            SetIni_SinglePhaseAngle(g_SinglePhaseAngle);
            SetIni_RegColorBlack(g_RegColorBlack);
            SetIni_ShowScaleLegend(g_ShowScaleLegend, createGraphics_);
            SetIni_ShowCenter(g_ShowCenter, createGraphics_);
            SetIni_RegionTransfer(g_RegionTransfer);
            SetIni_PalMinMax(g_SliderMinK, g_SliderMaxK, uPalette.E_Slider.max, createGraphics_);
            SetIni_SliderSetDefaults(g_DefaultSliderMinK, g_DefaultSliderMaxK);
            // The overlay setters get createOverlay false, so no overlay is rebuilt. When the form
            // is loaded, SetIni_OverlayShow and SetIni_OverlayPic then clear the display overlay.
            SetIni_OverlayShow(g_OverlayShow, false, false);
            SetIni_OverlayContrast(g_OverlayContrast, false);
            SetIni_OverlayPic(g_OverlayPic, false);
            SetIni_OverlayRange(g_OverlayRange, false);
        }

        public static void SetIni_LargeImageSize(bool large_)
        {
            // Stores the large-image flag and picks the display size from the camera core type and
            // screen height. When the size actually changes on a loaded form, it resizes the form
            // and rescales the zoom by the ratio of the new width to the old.
            const string MY_NAME = "npLitUi.pLitUi.SetIni_LargeImageSize(bool large_)";
            double zoomInit = 0;
            double newZoom = 0;
            int prevDispSize = 0;
            int newDispSize = 0;

            try
            {
                // Zoom is read only when both the display and the MIL application exist; otherwise
                // 1 is used.
                if (g_milDisplay != MIL.M_NULL && uMil.g_milApplication != MIL.M_NULL)
                {
                    MIL.MdispInquire(g_milDisplay, MIL.M_ZOOM_FACTOR_X, ref zoomInit);
                }
                else
                {
                    zoomInit = 1;
                }

                g_LargeImageSize = large_;
                // Before any size is set, 640 serves as the previous width.
                if (g_DisplayWidth > 0) { prevDispSize = g_DisplayWidth; }
                else { prevDispSize = 640; }

                if (g_LargeImageSize == true)
                {
                    // For a core type not listed in this switch, the display size keeps its
                    // previous values.
                    switch (uCal.g_Core)
                    {
                        case uCal.E_Core.L3320:
                            if (Screen.PrimaryScreen.WorkingArea.Height >= 1080)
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
                        case uCal.E_Core.Atom640:
                        case uCal.E_Core.Atom640_75:
                        case uCal.E_Core.Atom640_75_Sim:
                            g_DisplayWidth = 1280;
                            g_DisplayHeight = 960;
                            break;
                        case uCal.E_Core.Pico640:
                        case uCal.E_Core.Atto320:
                        case uCal.E_Core.Atto640:
                        case uCal.E_Core.Atto1280:
                            g_DisplayWidth = 1280;
                            g_DisplayHeight = 960;
                            break;
                    }
                }
                else
                {
                    g_DisplayWidth = 640;
                    g_DisplayHeight = 480;
                }
                newDispSize = g_DisplayWidth;

                // Nothing is resized when the form is not loaded or the width did not change.
                if (g_FLoaded && g_DisplayWidth != prevDispSize)
                {
                    g_Form.ResizeForm(true);
                    // Example: going from 640 to 1280 at zoom 1 gives 2, and from 1280 to 640 at
                    // zoom 4 gives 2. The floor is 2 for large images and 1 for small ones.
                    newZoom = (newDispSize / (double)prevDispSize * zoomInit);
                    
                    if (g_LargeImageSize == true)
                    {
                        if (newZoom < 2) { newZoom = 2; }
                    }
                    else
                    {
                        if (newZoom < 1) { newZoom = 1; }
                    }

                    g_Form.ZoomDisplay(newZoom);
                    g_Form.ImnuLargeImageSize_Checked = g_LargeImageSize;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_AutoScaleEach(bool newScale_)
        {
            const string MY_NAME = "npLitUi.pLitUi.SetIni_AutoScaleEach(bool newScale_)";

            try
            {
                g_AutoScaleEach = newScale_;

                if (g_FLoaded)
                {
                    g_Form.IchkAutoScaleEach_Checked = newScale_;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_ScalePalToRegion(bool newScale_)
        {
            const string MY_NAME = "npLitUi.pLitUi.SetIni_ScalePalToRegion(bool newScale_)";

            try
            {
                g_AutoScaleToRegion = newScale_;

                if (g_FLoaded)
                {
                    g_Form.IchkScalePalToRegion_Checked = newScale_;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_UpdateImage(E_UpdateImage newUpdateImage_)
        {
            const string MY_NAME = "npLitUi.pLitUi.SetIni_UpdateImage(E_UpdateImage newUpdateImage_)";

            try
            {
                g_ImageToUpdate = newUpdateImage_;

                if (g_FLoaded)
                {
                    g_Form.IUpdateImage = g_ImageToUpdate;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_UpdatePhase(bool newUpdatePhase_)
        {
            const string MY_NAME = "npLitUi.pLitUi.SetIni_UpdatePhase(bool newUpdatePhase_)";

            try
            {
                g_UpdatePhase = newUpdatePhase_;

                if (g_FLoaded)
                {
                    g_Form.IchkUpdatePhase_Checked = g_UpdatePhase;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_SinglePhaseAngle(double newPhaseAngle_)
        {
            const string MY_NAME = "npLitUi.pLitUi.SetIni_SinglePhaseAngle(double newPhaseAngle_)";
            
            try
            {
                g_SinglePhaseAngle = newPhaseAngle_;

                if (g_FLoaded)
                {
                    // The trackbar works in bins: −90° with 36 bins gives −9. Convert.ToInt32
                    // rounds to the nearest integer.
                    g_Form.ItrbSinglePhaseAngle_Value = Convert.ToInt32(g_SinglePhaseAngle * (g_NumBinsInCycle / 360.0));
                    // The label shows at most one decimal, so −90 appears as "Phase Angle: -90°".
                    g_Form.IlblSinglePhaseAngle_Text = "Phase Angle: " + string.Format("{0:0.#}",g_SinglePhaseAngle) + System.Convert.ToString('°');
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_RegColorBlack(bool newVal_)
        {
            const string MY_NAME = "npLitUi.pLitUi.SetIni_RegColorBlack(bool newVal_)";

            try
            {
                g_RegColorBlack = newVal_;

                if (g_FLoaded)
                {
                    g_Form.IbtnRegColorBlack_Checked = g_RegColorBlack;
                    // Recoloring also refreshes the context and list settings, so new graphics
                    // match the existing ones.
                    SetRegionColor();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_ShowScaleLegend(bool newVal_, bool createGraphics_)
        {
            const string MY_NAME = "npLitUi.pLitUi.SetIni_ShowScaleLegend(bool newVal_)";

            try
            {
                g_ShowScaleLegend = newVal_;

                if (g_FLoaded)
                {
                    g_Form.IbtnShowScaleLegend_Checked = g_ShowScaleLegend;

                    // Annotations are rebuilt only on request, which lets SetIni_vLitUi apply
                    // several settings before one redraw.
                    if (createGraphics_ == true)
                    {
                        CreateAllGraphics();
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_ShowCenter(bool newVal_, bool createGraphics_)
        {
            const string MY_NAME = "npLitUi.pLitUi.SetIni_ShowCenter(bool newVal_)";

            try
            {
                g_ShowCenter = newVal_;

                if (g_FLoaded)
                {
                    g_Form.IbtnShowCenter_Checked = g_ShowCenter;

                    if (createGraphics_ == true)
                    {
                        CreateAllGraphics();
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_RegionTransfer(E_RegionTransfer newRegionTransfer_)
        {
            const string MY_NAME = "npLitUi.pLitUi.SetIni_RegionTransfer(E_RegionTransfer newRegionTransfer_)";

            try
            {
                g_RegionTransfer = newRegionTransfer_;

                if (g_FLoaded)
                {
                    // The two radio buttons mirror the enum: exactly one is checked for each
                    // value.
                    g_Form.IradTransferMain_Checked = g_RegionTransfer == E_RegionTransfer.main;
                    g_Form.IradTransferPhase_Checked = g_RegionTransfer == E_RegionTransfer.other;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_PalMinMax(double sliderMinK_, double sliderMaxK_, uPalette.E_Slider activeSlider_, bool createGraphics_)
        {
            // The pair is not limited to the scale range (false), so a loaded value outside it
            // widens the scale through CheckAndExpandSliderScaleRange instead of being clipped.
            CheckAndAssignSliderMinMaxValues(sliderMinK_, sliderMaxK_, activeSlider_, false);
            if (createGraphics_ == true)
            {
                // The scale is redrawn only when it actually widened; the sliders are redrawn
                // whenever createGraphics_ is true.
                if (CheckAndExpandSliderScaleRange() == true)
                {
                    if (g_FLoaded)
                    {
                        g_Form.IDrawSliderScale(g_SliderScaleRangeMinK, g_SliderScaleRangeMaxK);
                    }
                }

                DrawCurrentSliderPositions();
            }
        }

        public static void SetIni_SliderSetDefaults(double palMin_, double palMax_)
        {
            const string MY_NAME = "npLitUi.pLitUi.SetIni_SetDefaults(double palMin_, double palMax_)";

            try
            {
                // Stores the defaults as given, without range checks; the labels show two
                // decimals.
                g_DefaultSliderMinK = palMin_;
                g_DefaultSliderMaxK = palMax_;

                if (g_FLoaded)
                {
                    g_Form.IlblSliderMinDefault_Text = string.Format("{0:0.00}", g_DefaultSliderMinK);
                    g_Form.IlblSliderMaxDefault_Text = string.Format("{0:0.00}", g_DefaultSliderMaxK);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_OverlayShow(bool newShow_, bool createOverlay, bool forceCreate_)
        {
            const string MY_NAME = "npLitUi.pLitUi.SetIni_OverlayShow(bool newShow_)";
            bool prevShow = false;

            try
            {
                // The previous value is kept so that an unchanged setting does not trigger a
                // rebuild unless forceCreate_ is true.
                prevShow = g_OverlayShow;
                g_OverlayShow = newShow_;

                if (g_FLoaded)
                {
                    g_Form.IchkOverlayShow_Checked = g_OverlayShow;

                    // The overlay is rebuilt only when creation is requested, showing is on, and
                    // the value changed or a rebuild is forced.
                    if (createOverlay == true && g_OverlayShow == true && (prevShow != g_OverlayShow || forceCreate_ == true))
                    {
                        if (g_DataCyclesCompleted > 0)//is for first cycle not created
                        {
                            // The latest cumulative sums are pulled into g_BinSum first so the
                            // overlay uses current data, and the bin fill is rechecked; the
                            // overlay is built only once every bin holds an image.
                            if (g_ResultsAvailable)
                            {
                                TransferResultBinsToBinSumArrays();
                            }
                            CheckIfBinsFilled(false);

                            if (g_ImageInEachBin == true)
                            {
                                g_Form.CreateLitMergeOverlay(npLitOverlayPal.pLitOverlayPal.g_AutoScaleEach);
                            }
                        }
                    }
                    else
                    {
                        // Reached when creation was not requested, showing is off, or nothing
                        // changed without force. The display overlay is cleared, so calling with
                        // createOverlay false removes an overlay already on screen.
                        MIL.MdispControl(g_milDisplay, MIL.M_OVERLAY_CLEAR, MIL.M_DEFAULT);
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_OverlayContrast(bool newVal_, bool createOverlay)
        {
            const string MY_NAME = "npLitUi.pLitUi.SetIni_OverlayContrast(bool newVal_, bool createOverlay)";
            bool prevVal = false;

            try
            {
                // The phase window's checkbox is kept in step with this one.
                prevVal = g_OverlayContrast;
                g_OverlayContrast = newVal_;

                if (g_FLoaded)
                {
                    g_Form.IchkOverlayContrast_Checked = g_OverlayContrast;

                    if (npLitPhase.pLitPhase.g_FLoaded)
                    {
                        npLitPhase.pLitPhase.g_Form.IchkOverlayContrast_Checked = g_OverlayContrast;
                    }

                    // The overlay is rebuilt only on an actual change with data present, and the
                    // phase window's merge overlay is rebuilt too when that window is loaded.
                    // There is no clearing branch, so an existing overlay stays when nothing is
                    // rebuilt.
                    if (createOverlay == true && g_OverlayShow == true && prevVal != g_OverlayContrast && g_DataCyclesCompleted > 0)
                    {
                        if (g_ResultsAvailable)
                        {
                            TransferResultBinsToBinSumArrays();
                        }
                        CheckIfBinsFilled(false);

                        if (g_ImageInEachBin == true)
                        {
                            g_Form.CreateLitMergeOverlay(npLitOverlayPal.pLitOverlayPal.g_AutoScaleEach);
                            if (Ixromex.npLitPhase.pLitPhase.g_FLoaded == true)
                            {
                                Ixromex.npLitPhase.pLitPhase.g_Form.CreatePhaseMergeOverlay(npLitOverlayPal.pLitOverlayPal.g_AutoScaleEach);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_OverlayPic(bool newPic_, bool createOverlay)
        {
            const string MY_NAME = "npLitUi.pLitUi.SetIni_OverlayPic(bool newPic_, bool createOverlay)";
            bool prevPic = false;

            try
            {
                // The same check-and-rebuild pattern as the contrast setter, with the phase
                // window's checkbox kept in step.
                prevPic = g_OverlayPic;
                g_OverlayPic = newPic_;

                if (g_FLoaded)
                {
                    g_Form.IchkOverlayPic_Checked = g_OverlayPic;

                    if (npLitPhase.pLitPhase.g_FLoaded)
                    {
                        npLitPhase.pLitPhase.g_Form.IchkOverlayPic_Checked = g_OverlayPic;
                    }

                    // Unlike the contrast setter, the else branch below clears the overlay
                    // whenever no rebuild is requested or the value is unchanged.
                    if (createOverlay == true && g_OverlayShow == true && prevPic != g_OverlayPic)
                    {
                        if (g_DataCyclesCompleted > 0)//is for first cycle not created
                        {
                            if (g_ResultsAvailable)
                            {
                                TransferResultBinsToBinSumArrays();
                            }
                            CheckIfBinsFilled(false);

                            if (g_ImageInEachBin == true)
                            {
                                g_Form.CreateLitMergeOverlay(npLitOverlayPal.pLitOverlayPal.g_AutoScaleEach);
                                if (npLitPhase.pLitPhase.g_FLoaded == true)
                                {
                                    npLitPhase.pLitPhase.g_Form.CreatePhaseMergeOverlay(npLitOverlayPal.pLitOverlayPal.g_AutoScaleEach);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Clears the overlay, as in SetIni_OverlayShow.
                        MIL.MdispControl(g_milDisplay, MIL.M_OVERLAY_CLEAR, MIL.M_DEFAULT);
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_OverlayRange(int newRange_, bool createOverlay)
        {
            const string MY_NAME = "npLitUi.pLitUi.SetIni_OverlayRange(int newRange_, bool createOverlay)";

            try
            {
                g_OverlayRange = newRange_;

                if (g_FLoaded)
                {
                    // A range change rebuilds the overlay only when every bin is filled and no
                    // test is running, and passes false for auto scale.
                    if (createOverlay == true && g_OverlayShow == true && g_ImageInEachBin == true && g_TestInProgress == false)
                    {
                        g_Form.CreateLitMergeOverlay(false);
                    }

                    // The trackbar and label are updated whether or not the overlay was rebuilt.
                    g_Form.ItrbOverlayRange_Value = g_OverlayRange;
                    g_Form.IlblOverlayRange_Text = "Range: " + System.Convert.ToString(g_OverlayRange) + "%";  
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static bool LoadINIFixed_LitUi(string filename_)
        {
            // Reads the fixed misc section. It returns true when the read completes and false only
            // if an exception was handled.
            const string MY_NAME = "npLitUi.pLitUi.LoadINIFixed_LitUi(string filename_)";
            StringBuilder stringBuilder = null;
            int bytes = 0;

            try
            {
                //misc
                stringBuilder = new StringBuilder(OVERLAY_RANGE_DEFAULT);
                // GetPrivateProfileString returns the number of characters copied, which is passed
                // with the buffer to uINI.FormatReturnedString. OVERLAY_RANGE_DEFAULT, which is
                // 50, serves as both the buffer capacity and the size given to the call.
                bytes = Convert.ToInt32(GetPrivateProfileString("Fixed_Misc", "ShowSentrisLabel", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                g_ShowSentrisLabel = uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in Thermography: Show Sentris Label", SHOW_SENTRIS_LABEL_DEFAULT, true, true);

                return true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);

                return false;
            }
        }
        
        public static void SaveINI(string filename_)
        {
            // Writes every persisted setting as text under the section LitUI. Booleans are written
            // as True or False, and enums as their integer values. The fixed misc flag read by
            // LoadINIFixed_LitUi is not written here.
            const string MY_NAME = "npLitUi.pLitUi.SaveINI(string filename_)";

            try
            {
                WritePrivateProfileString("LitUI", "LargeImageSize", g_LargeImageSize.ToString(), filename_);
                WritePrivateProfileString("LitUI", "AutoScaleEach", g_AutoScaleEach.ToString(), filename_);
                WritePrivateProfileString("LitUI", "AutoScaleToRegion", g_AutoScaleToRegion.ToString(), filename_);
                WritePrivateProfileString("LitUI", "SliderMin", g_SliderMinK.ToString(), filename_);
                WritePrivateProfileString("LitUI", "SliderMax", g_SliderMaxK.ToString(), filename_);
                WritePrivateProfileString("LitUI", "DefaultSliderMin", g_DefaultSliderMinK.ToString(), filename_);
                WritePrivateProfileString("LitUI", "DefaultSliderMax", g_DefaultSliderMaxK.ToString(), filename_);
                // Enums are saved as plain integers because LoadINI reads them back with
                // CheckInt32Range and casts the result.
                WritePrivateProfileString("LitUI", "ImageToUpdate", ((int)g_ImageToUpdate).ToString("d"), filename_);
                WritePrivateProfileString("LitUI", "UpdatePhase", g_UpdatePhase.ToString(), filename_);
                WritePrivateProfileString("LitUI", "SinglePhaseAngle", g_SinglePhaseAngle.ToString(), filename_);
                WritePrivateProfileString("LitUI", "RegColorBlack", g_RegColorBlack.ToString(), filename_);
                WritePrivateProfileString("LitUI", "ShowScaleLegend", g_ShowScaleLegend.ToString(), filename_);
                WritePrivateProfileString("LitUI", "ShowCenter", g_ShowCenter.ToString(), filename_);
                WritePrivateProfileString("LitUI", "RegionTransfer", ((int)g_RegionTransfer).ToString("d"), filename_);
                WritePrivateProfileString("LitUI", "TestPanelExpanded", g_TestPanelExpanded.ToString(), filename_);
                // g_DataPanelExpanded is stored under the key InfoPanelExpanded, which LoadINI
                // reads back into the same field.
                WritePrivateProfileString("LitUI", "InfoPanelExpanded", g_DataPanelExpanded.ToString(), filename_);
                WritePrivateProfileString("LitUI", "ResultPanelExpanded", g_ResultPanelExpanded.ToString(), filename_);
                WritePrivateProfileString("LitUI", "OverlayPanelExpanded", g_OverlayPanelExpanded.ToString(), filename_);
                WritePrivateProfileString("LitUI", "SinglePanelExpanded", g_SinglePanelExpanded.ToString(), filename_);
                WritePrivateProfileString("LitUI", "CyclePanelExpanded", g_CyclePanelExpanded.ToString(), filename_);
                WritePrivateProfileString("LitUI", "CursorPanelExpanded", g_CursorPanelExpanded.ToString(), filename_);
                WritePrivateProfileString("LitUI", "RegionPanelExpanded", g_RegionPanelExpanded.ToString(), filename_);
                WritePrivateProfileString("LitUI", "SliderPanelExpanded", g_SliderPanelExpanded.ToString(), filename_);
                WritePrivateProfileString("LitUI", "OverlayShow", g_OverlayShow.ToString(), filename_);
                WritePrivateProfileString("LitUI", "OverlayContrast", g_OverlayContrast.ToString(), filename_);
                WritePrivateProfileString("LitUI", "OverlayPicture", g_OverlayPic.ToString(), filename_);
                WritePrivateProfileString("LitUI", "OverlayRange", g_OverlayRange.ToString(), filename_);
                WritePrivateProfileString("LitUI", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("LitUI", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void LoadINI(string filename_, bool loadWindowPos_)
        {
            // Reads each LitUI key into the fields without touching the form; SetIni_vLitUi is the
            // method here that pushes them to the form. Every value passes through a uUtility
            // check with a range or a default. The window position is read only when
            // loadWindowPos_ is true.
            const string MY_NAME = "npLitUi.pLitUi.LoadINI(string filename_)";
            StringBuilder stringBuilder = null;
            int bytes = 0;

            try
            {
                // One 50-character buffer is reused for every key, and each call's returned count
                // is passed with it to FormatReturnedString.
                stringBuilder = new StringBuilder(OVERLAY_RANGE_DEFAULT);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "LargeImageSize", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                g_LargeImageSize = uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Large Image Size", LARGE_IMAGE_SIZE_DEFAULT, true, true);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "AutoScaleToRegion", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                g_AutoScaleToRegion = uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Auto Scale Palette to Region", AUTO_SCALE_TO_REGION_DEFAULT, true, true);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "AutoScaleEach", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                g_AutoScaleEach = uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Auto Scale Palette for Each Image", AUTO_SCALE_EACH_DEFAULT, true, true);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "SliderMin", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                // Slider values are checked against the full 16-bit temperature span, defaulting
                // to its minimum for the low slider and its maximum for the high one.
                g_SliderMinK = uUtility.CheckDouble(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Lockin Palette Minimum", uCal.g_16BitMinTempC, uCal.g_16BitMaxTempC, uCal.g_16BitMinTempC, true, true);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "SliderMax", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                g_SliderMaxK = uUtility.CheckDouble(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Lockin Palette Maximum", uCal.g_16BitMinTempC, uCal.g_16BitMaxTempC, uCal.g_16BitMaxTempC, true, true);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "DefaultSliderMin", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                g_DefaultSliderMinK = uUtility.CheckDouble(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Default Lockin Palette Minimum", uCal.g_16BitMinTempC, uCal.g_16BitMaxTempC, uCal.g_16BitMinTempC, true, true);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "DefaultSliderMax", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                g_DefaultSliderMaxK = uUtility.CheckDouble(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Default Lockin Palette Maximum", uCal.g_16BitMinTempC, uCal.g_16BitMaxTempC, uCal.g_16BitMaxTempC, true, true);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "ImageToUpdate", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                // The enum is range-checked as an integer from single to amplitude before the
                // cast, defaulting to single.
                g_ImageToUpdate = (E_UpdateImage)uUtility.CheckInt32Range(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Lockin Update Image", Convert.ToInt32(E_UpdateImage.single), Convert.ToInt32(E_UpdateImage.amplitude), Convert.ToInt32(E_UpdateImage.single), true, true);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "UpdatePhase", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                g_UpdatePhase = uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Update Phase Image", UPDATE_PHASE_IMAGE_DEFAULT, true, true);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "SinglePhaseAngle", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                // The phase angle is limited to −360 through 0, with 0 as the default.
                g_SinglePhaseAngle = uUtility.CheckDouble(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Single Phase Angle", -360.0, 0, 0, true, true);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "RegColorBlack", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                g_RegColorBlack = uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Region Color Black", false, true, true);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "ShowScaleLegend", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                g_ShowScaleLegend = uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Show Scale Legend", false, true, true);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "ShowCenter", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                g_ShowCenter = uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Show Image Center", SHOW_IMAGE_CENTER_DEFAULT, true, true);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "RegionTransfer", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                g_RegionTransfer = (E_RegionTransfer)uUtility.CheckInt32Range(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Region Transfer", Convert.ToInt32(E_RegionTransfer.main), Convert.ToInt32(E_RegionTransfer.other), Convert.ToInt32(E_RegionTransfer.main), true, true);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "TestPanelExpanded", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                // The panel states default to expanded (true) when missing or invalid.
                g_TestPanelExpanded = uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Test Panel Expanded", true, true, true);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "InfoPanelExpanded", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                g_DataPanelExpanded = uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Info Panel Expanded", true, true, true);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "ResultPanelExpanded", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                g_ResultPanelExpanded = uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Result Panel Expanded", true, true, true);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "OverlayPanelExpanded", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                g_OverlayPanelExpanded = uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Overlay Panel Expanded", true, true, true);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "SinglePanelExpanded", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                g_SinglePanelExpanded = uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Single Panel Expanded", true, true, true);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "CyclePanelExpanded", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                g_CyclePanelExpanded = uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Cycle Panel Expanded", true, true, true);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "CursorPanelExpanded", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                g_CursorPanelExpanded = uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Cursor Panel Expanded", true, true, true);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "RegionPanelExpanded", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                g_RegionPanelExpanded = uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Region Panel Expanded", true, true, true);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "SliderPanelExpanded", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                g_SliderPanelExpanded = uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Palette Panel Expanded", true, true, true);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "OverlayShow", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                g_OverlayShow = uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Show Overlay", OVERLAY_SHOW_DEFAULT, true, true);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "OverlayContrast", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                g_OverlayContrast = uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Overlay Contrast Enhancement", OVERLAY_CONTRAST_ENHANCEMENT_DEFAULT, true, true);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "OverlayPicture", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                g_OverlayPic = uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Overlay Picture", OVERLAY_PICTURE_DEFAULT, true, true);

                bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "OverlayRange", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                // The overlay range is limited to 0–100, defaulting to 50.
                g_OverlayRange = uUtility.CheckInt32Range(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Overlay Range", OVERLAY_RANGE_MIN, OVERLAY_RANGE_MAX, OVERLAY_RANGE_DEFAULT, true, true);

                // The window position is optional, so callers can load settings without moving the
                // window.
                if (loadWindowPos_ == true)
                {
                    bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "WindowTop", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                    // The window position must lie between 0 and the primary screen size minus
                    // OVERLAY_RANGE_MAX (100) pixels. On a screen 1080 pixels tall, the top can be
                    // 0 to 980.
                    g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Top", 0, Screen.PrimaryScreen.Bounds.Height - OVERLAY_RANGE_MAX, 0, false, true);

                    bytes = Convert.ToInt32(GetPrivateProfileString("LitUI", "WindowLeft", "", stringBuilder, OVERLAY_RANGE_DEFAULT, filename_));
                    g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(stringBuilder, bytes), "Lock-in: Left", 0, Screen.PrimaryScreen.Bounds.Width - OVERLAY_RANGE_MAX, 0, false, true);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }



        /********** Enums **********/

        public enum E_CreateAmpPhase : int
        {
            amplitude = 0,
            phase = 1,
            both = 2,
        }

        public enum E_ImageType : int
        {
            /// <summary>
            /// g_CurrentImageDisplayed starts at singlePhase.
            /// </summary>
            singlePhase = 0,
            amplitude = 1,
            cycle = 2,
        }

        public enum E_LitWindow : int
        {
            lit = 0,
            phase = 1,
        }

        public enum E_Output : int
        {
            outputOff = 0,
            outputHi = 1,
            outputLow = 2,
        }

        public enum E_RegionTransfer : int
        {
            /// <summary>
            /// SetIni_RegionTransfer checks the main or the phase radio button from this value;
            /// LoadINI accepts only 0 or 1.
            /// </summary>
            main = 0,
            other = 1,
        }

        public enum E_SelectedTool : int
        {
            /// <summary>
            /// InteractiveModification switches the form back to pointer after each new region.
            /// </summary>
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
            hotSpotLoc = 11,
        }

        public enum E_UpdateImage : int
        {
            /// <summary>
            /// LoadINI accepts values from single to amplitude and defaults to single.
            /// </summary>
            single = 0,
            amplitude = 1,
        }
    }
}
