/*
 * Keeps the per-region test settings and the statistics measured inside each drawn region, and
 * turns them into pass or fail results, region outline colours and a per-region emissivity lookup
 * table. Region settings sit in parallel static arrays indexed by region, with one extra slot for
 * copy and paste, while a separate default set is loaded from and saved to an INI file and edited
 * when no region is selected. For each image, SetupForApplyRegEmiss and ApplyEmissLookup_Task
 * remap pixels inside regions whose emissivity is below 1, SetupForStats and CalcTestStats_task
 * measure each region on one of two buffer sets, AssignStats publishes the numbers, and
 * TestAllRegions judges them. CalcAllTestStats does the same measuring in one synchronous pass
 * over the final image. Every access to the emissivity lookup tables after allocation goes through
 * one lock.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using Matrox.MatroxImagingLibrary;
using Ixromex.npException;
using Ixromex.nuGraphics;
using Ixromex.nvRegSettings;
using Ixromex.nuMil;
using Ixromex.nuImage;
using Ixromex.nuCal;
using Ixromex.nuUtility;
using Ixromex.nuINI;
using Ixromex.npPerformance;
using Ixromex.npLicense;
using Ixromex.npESettings;

namespace Ixromex.npRegSettings
{
    /// <summary>
    /// Static state and helpers for region settings; all members are static, so a single settings
    /// set exists for the whole program and callers must keep region indices within
    /// uGraphics.MAX_REGIONS.
    /// </summary>
    static class pRegSettings
    {
        #region DEFAULT SETTINGS
        // String length
        const int NAME_LENGTH_MIN = 0;
        /// <summary>
        /// Upper bound on the default name length that LoadINI passes to uUtility.CheckString; the
        /// lower bound there is the literal 0.
        /// </summary>
        const int NAME_LENGTH_MAX = 12;

        // Strings
        const string NAME_DEFAULT = "";

        // Enumerations
        const E_Stat TEST_STAT_DEFAULT = E_Stat.none;
        /// <summary>
        /// The integer order of E_Stat matters: LoadINI accepts only the range none through
        /// maxAndMin, saveINI writes the numeric value, and SetIni_TestStat uses the integer as the
        /// form's combo box index.
        /// </summary>
        public enum E_Stat { none, max, min, mean, maxAndMin };
        /// <summary>
        /// Outcome of one region test; highAndLowLimits is produced only by the maxAndMin test,
        /// when the max is above the high limit and the min is below the low limit at once.
        /// </summary>
        public enum E_StatResult { none, pass, highLimit, lowLimit, highAndLowLimits };

        // Doubles
        const double EMISSIVITY_MIN = 0.01D;
        /// <summary>
        /// LoadINI limits the default emissivity to this range and falls back to
        /// EMISSIVITY_DEFAULT; a value of 1 means no emissivity correction is applied to that
        /// region.
        /// </summary>
        const double EMISSIVITY_MAX = 1.0D;
        const double EMISSIVITY_DEFAULT = 1.0D;
        #endregion



        // Initial declarations

        static public string g_DefName = NAME_DEFAULT;
        /// <summary>
        /// Default settings used for new regions by AssignDefaultSettings and edited by the SetIni_
        /// methods while no region is selected; LoadINI fills them from the INI file and saveINI
        /// writes them back.
        /// </summary>
        static public E_Stat g_DefTestStat = TEST_STAT_DEFAULT;
        static public double g_DefHighLimAbs = 0.0D;
        static public double g_DefLowLimAbs = 0.0D;
        static public double g_DefHighLimSub = 0.0D;
        static public double g_DefLowLimSub = 0.0D;
        static public double g_DefEmissivity = 0.0D;

        /// <summary>
        /// Form position read and written in the INI file; LoadINI keeps each value between 0 and
        /// the primary screen size minus 100 pixels.
        /// </summary>
        static public int g_WindowTop = 0;
        static public int g_WindowLeft = 0;

        // WINdows api declarations
        [DllImport("kernel32")]
        static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
        [DllImport("kernel32")]
        static extern int WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("Kernel32.dll")]
        static extern bool QueryPerformanceCounter(out long lpPerformanceCount);
        [DllImport("Kernel32.dll")]
        static extern bool QueryPerformanceFrequency(out long lpFrequency);

        // Form
        static public vRegSettings g_Form = null;
        /// <summary>
        /// Tells Showform and the SetIni_ methods whether the form is up; it is not changed in this
        /// class, and the SetIni_ methods write to g_Form only while it is true.
        /// </summary>
        static public bool g_FLoaded = false;

        // Region Settings - holds specific settings for each region
        static public string[] g_Name = new string[uGraphics.MAX_REGIONS + 1];                      // default + max
        /// <summary>
        /// These settings arrays, with g_Name above, have one slot per region plus a last slot at
        /// index uGraphics.MAX_REGIONS that CopyRegionSettings fills and AssignCopiedSettings
        /// reads.
        /// </summary>
        static public E_Stat[] g_TestStat = new E_Stat[uGraphics.MAX_REGIONS + 1];                  // default + max
        static public double[] g_HighLimAbsC = new double[uGraphics.MAX_REGIONS + 1];               // default + max
        static public double[] g_LowLimAbsC = new double[uGraphics.MAX_REGIONS + 1];                // default + max
        static public double[] g_HighLimSubC = new double[uGraphics.MAX_REGIONS + 1];               // default + max
        static public double[] g_LowLimSubC = new double[uGraphics.MAX_REGIONS + 1];                // default + max
        static public double[] g_Emissivity = new double[uGraphics.MAX_REGIONS + 1];                // default + max

        // Region Statistics - holds statistics and test results for each region
        static public double[] g_MaxC = new double[uGraphics.MAX_REGIONS];
        /// <summary>
        /// Latest statistics per region in display units, with g_MaxC above, written either by
        /// CalcAllTestStats or by AssignStats and read by the Test methods.
        /// </summary>
        static public double[] g_MinC = new double[uGraphics.MAX_REGIONS];
        static public double[] g_MeanC = new double[uGraphics.MAX_REGIONS];
        static public double[] g_StdDevC = new double[uGraphics.MAX_REGIONS];

        /// <summary>
        /// Last result per region; the Test methods overwrite it only when the new result differs,
        /// and colorRegion picks the outline colour from it.
        /// </summary>
        static public E_StatResult[] g_TestResult = new E_StatResult[uGraphics.MAX_REGIONS];
        /// <summary>
        /// Set when a region's result or settings changed; TestAllRegions recolours only flagged
        /// regions and then clears the flag, so a region left unflagged keeps its old colours.
        /// </summary>
        static public bool[] g_StatResultChanged = new bool[uGraphics.MAX_REGIONS];

        // Emissivity lookups - converts user input data into manufacturer specified data based on emissivity
        static MIL_ID[] p_milEmissLookupU16 = null;
        /// <summary>
        /// Guards p_milEmissLookupU16 in every accessor after allocation, so a lookup cannot be
        /// rewritten, swapped or shifted while emissLookup_Apply is mapping pixels through it.
        /// </summary>
        static readonly object p_EmissLookup_ThreadLock = new object();

        // Task declarations
        static double[] p_Emiss_task = null;
        /// <summary>
        /// Working buffers for the background tasks: the MIL objects with two entries are indexed
        /// by taskIndex_, so two task calls with different indices never share a buffer, context or
        /// result, while the per-region arrays are indexed by region so tasks working on different
        /// regions write different slots.
        /// </summary>
        static MIL_ID[] p_milStatContext_task = null;
        static MIL_ID[] p_milStatResult_task = null;
        static MIL_ID[] p_milEventResult_task = null;
        static MIL_ID[] p_GlSngReg_task = null;
        static MIL_ID[] p_milDspImgU16_task = null;
        static double[] p_StatMaxC_task = null;
        static double[] p_StatMinC_task = null;
        static double[] p_StatMeanC_task = null;
        static double[] p_StatStdDevC_task = null;
        static int[] p_StatNumPix_task = null;
        static uGraphics.S_Point[] p_MaxLocation_task = null;



        /// <summary>
        /// Shows the settings form when g_FLoaded is false, creating a new form first if none
        /// exists or the old one was disposed; otherwise restores the existing form from minimized
        /// and brings it forward.
        /// </summary>
        static public void Showform(Form owner_)
        {
            if (g_FLoaded == false)
            {
                if (g_Form == null) g_Form = new vRegSettings();
                if (g_Form.IsDisposed == true) g_Form = new vRegSettings();
                g_Form.Show(owner_);
            }
            else
            {
                g_Form.WindowState = FormWindowState.Normal;
                g_Form.Activate();
            }
        }

        /// <summary>
        /// Allocates the per-region lookup tables and graphic lists, the two task buffer sets and
        /// the task output arrays; it must run before any task, setup or lookup method here, since
        /// those index these arrays directly. An exception part way leaves later arrays null, which
        /// FreeMilBuffers tolerates.
        /// </summary>
        static public void AllocateMilBuffers()
        {
            int i = 0;

            try
            {

                // Emissivity Lookup
                p_milEmissLookupU16 = new MIL_ID[uGraphics.MAX_REGIONS];
                for (i = 0; i < uGraphics.MAX_REGIONS; i++)
                {
                    // One 16-bit LUT per region with 65536 entries, one for every possible 16-bit
                    // pixel value.
                    MIL.MbufAlloc1d(uMil.g_milSystem, 65536, 16, MIL.M_LUT, ref p_milEmissLookupU16[i]);
                }

                // GL Single Region
                p_GlSngReg_task = new MIL_ID[uGraphics.MAX_REGIONS];
                for (i = 0; i < uGraphics.MAX_REGIONS; i++)
                {
                    MIL.MgraAllocList(uMil.g_milSystem, MIL.M_DEFAULT, ref p_GlSngReg_task[i]);
                }

                // Display image
                p_milDspImgU16_task = new MIL_ID[2];
                // Two full-size unsigned 16-bit copies of the image, one per taskIndex_, so two
                // statistics tasks can set different regions on their own buffer.
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref p_milDspImgU16_task[0]);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref p_milDspImgU16_task[1]);

                // Statistics 
                p_milStatContext_task = new MIL_ID[2];
                // Each context enables max, min, mean, standard deviation and pixel number,
                // matching the results read back in CalcTestStats_task.
                MIL.MimAlloc(uMil.g_milSystem, MIL.M_STATISTICS_CONTEXT, MIL.M_DEFAULT, ref p_milStatContext_task[0]);
                MIL.MimControl(p_milStatContext_task[0], MIL.M_STAT_MAX, MIL.M_ENABLE);
                MIL.MimControl(p_milStatContext_task[0], MIL.M_STAT_MIN, MIL.M_ENABLE);
                MIL.MimControl(p_milStatContext_task[0], MIL.M_STAT_MEAN, MIL.M_ENABLE);
                MIL.MimControl(p_milStatContext_task[0], MIL.M_STAT_STANDARD_DEVIATION, MIL.M_ENABLE);
                MIL.MimControl(p_milStatContext_task[0], MIL.M_STAT_NUMBER, MIL.M_ENABLE);
                MIL.MimAlloc(uMil.g_milSystem, MIL.M_STATISTICS_CONTEXT, MIL.M_DEFAULT, ref p_milStatContext_task[1]);
                MIL.MimControl(p_milStatContext_task[1], MIL.M_STAT_MAX, MIL.M_ENABLE);
                MIL.MimControl(p_milStatContext_task[1], MIL.M_STAT_MIN, MIL.M_ENABLE);
                MIL.MimControl(p_milStatContext_task[1], MIL.M_STAT_MEAN, MIL.M_ENABLE);
                MIL.MimControl(p_milStatContext_task[1], MIL.M_STAT_STANDARD_DEVIATION, MIL.M_ENABLE);
                MIL.MimControl(p_milStatContext_task[1], MIL.M_STAT_NUMBER, MIL.M_ENABLE);

                // Image Statistic Results
                p_milStatResult_task = new MIL_ID[2];
                MIL.MimAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_STAT_LIST, ref p_milStatResult_task[0]);
                MIL.MimAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_STAT_LIST, ref p_milStatResult_task[1]);

                // Image Event Statistic Results
                p_milEventResult_task = new MIL_ID[2];
                // Event results are allocated for one entry, so the hot spot search keeps a single
                // position even when several pixels share the maximum value.
                MIL.MimAllocResult(uMil.g_milSystem, 1, MIL.M_EVENT_LIST, ref p_milEventResult_task[0]);
                MIL.MimAllocResult(uMil.g_milSystem, 1, MIL.M_EVENT_LIST, ref p_milEventResult_task[1]);

                // Task statistics
                p_Emiss_task = new double[uGraphics.MAX_REGIONS];

                // Task outputs per region, filled by CalcTestStats_task and copied to the public
                // arrays by AssignStats.
                p_StatMaxC_task = new double[uGraphics.MAX_REGIONS];
                p_StatMinC_task = new double[uGraphics.MAX_REGIONS];
                p_StatMeanC_task = new double[uGraphics.MAX_REGIONS];
                p_StatStdDevC_task = new double[uGraphics.MAX_REGIONS];
                p_StatNumPix_task = new int[uGraphics.MAX_REGIONS];
                p_MaxLocation_task = new uGraphics.S_Point[uGraphics.MAX_REGIONS];
            }
            catch (Exception ex)
            {
                // Errors here are passed to pException.ProcessException instead of being rethrown,
                // as in every method of this class.
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Releases the MIL objects made by AllocateMilBuffers; each array is checked for null and
        /// each id for M_NULL, so it can run after an allocation that stopped part way.
        /// </summary>
        static public void FreeMilBuffers()
        {
            int i = 0;

            try
            {
                if (p_milEmissLookupU16 != null)
                {
                    for (i = 0; i < uGraphics.MAX_REGIONS; i++)
                    {
                        if (p_milEmissLookupU16[i] != MIL.M_NULL) MIL.MbufFree(p_milEmissLookupU16[i]);
                    }
                }

                if (p_GlSngReg_task != null)
                {
                    for (i = 0; i < uGraphics.MAX_REGIONS; i++)
                    {
                        if (p_GlSngReg_task[i] != MIL.M_NULL) MIL.MgraFree(p_GlSngReg_task[i]);
                    }
                }

                if (p_milDspImgU16_task != null)
                {
                    if (p_milDspImgU16_task[0] != MIL.M_NULL) MIL.MbufFree(p_milDspImgU16_task[0]);
                    if (p_milDspImgU16_task[1] != MIL.M_NULL) MIL.MbufFree(p_milDspImgU16_task[1]);
                }

                if (p_milStatResult_task != null)
                {
                    if (p_milStatResult_task[0] != MIL.M_NULL) MIL.MimFree(p_milStatResult_task[0]);
                    if (p_milStatResult_task[1] != MIL.M_NULL) MIL.MimFree(p_milStatResult_task[1]);
                }

                if (p_milStatContext_task != null)
                {
                    if (p_milStatContext_task[0] != MIL.M_NULL) MIL.MimFree(p_milStatContext_task[0]);
                    if (p_milStatContext_task[1] != MIL.M_NULL) MIL.MimFree(p_milStatContext_task[1]);
                }

                if (p_milEventResult_task != null)
                {
                    if (p_milEventResult_task[0] != MIL.M_NULL) MIL.MimFree(p_milEventResult_task[0]);
                    if (p_milEventResult_task[1] != MIL.M_NULL) MIL.MimFree(p_milEventResult_task[1]);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }



        /// <summary>
        /// Copies the default set into region reg_; reg_ is not range checked, and the emissivity
        /// lookup for that region is not rebuilt here.
        /// </summary>
        static public void AssignDefaultSettings(int reg_)
        {
            try
            {
                g_Name[reg_] = g_DefName;
                g_TestStat[reg_] = g_DefTestStat;
                g_HighLimAbsC[reg_] = g_DefHighLimAbs;
                g_LowLimAbsC[reg_] = g_DefLowLimAbs;
                g_HighLimSubC[reg_] = g_DefHighLimSub;
                g_LowLimSubC[reg_] = g_DefLowLimSub;
                g_Emissivity[reg_] = g_DefEmissivity;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Pushes a changed setting of the selected region to the display; it does nothing when no
        /// region is selected, so edits to the defaults never reach this point. Only an emissivity
        /// change passes processEmiss_ true, since rebuilding a 65536-entry lookup is the slow
        /// step.
        /// </summary>
        static private void applyNewRegionSettings(bool processEmiss_)
        {
            try
            {
                if (uGraphics.g_RegSelected > uGraphics.GL_REGION_ID_NONE)
                {
                    // process emissivity lookup? It is time intensive, avoid if possible
                    if (processEmiss_)
                    {
                        // Calculate and assign emissivity lookup for this particular region  
                        CalcAssignEmissLookup(uGraphics.g_RegSelected, g_Emissivity[uGraphics.g_RegSelected], pESettings.g_BackgroundTempC);
                    }
                    // Flagging the region makes the next TestAllRegions recolour it even if its
                    // result stays the same.
                    g_StatResultChanged[uGraphics.g_RegSelected] = true;
                    uMain.VUi.ClearTextRow(uGraphics.g_RegSelected);
                    uMain.VUi.ClearRowBackgroundColors(uGraphics.g_RegSelected);
                    uMain.VUi.DisplayTestSettings(uGraphics.g_RegSelected);
                    // Reprocessing with no capture recomputes and redraws results for the current
                    // image; while capturing, nothing is reprocessed here.
                    if (!uImage.g_Capturing) uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false); //to clear and display results
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Rebuilds the lookup of every region from its own emissivity and the current background
        /// temperature, then clears and redraws all rows; the lookups are built one after another
        /// on the calling thread.
        /// </summary>
        static public void ApplyNewSettingsToAllRegions()
        {
            int i = 0;

            try
            {
                // Process emissivity lookup
                for (i = 0; i < uGraphics.g_NumRegions; i++)
                {
                    CalcAssignEmissLookup(i, g_Emissivity[i], pESettings.g_BackgroundTempC);
                }
                uMain.VUi.ClearAllTextRows();
                uMain.VUi.ClearAllRowBackgroundColors();
                // Flags must be set before the next TestAllRegions so every region's outline and
                // result colour are refreshed after the rows were cleared.
                SetAllResultChangedToTrue();
                uMain.VUi.DisplayAllTestSettings();
                if (!uImage.g_Capturing) uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false); //to clear and display results
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Pastes the settings held in slot uGraphics.MAX_REGIONS into reg_. The emissivity lookup is
        /// not rebuilt here, so the caller must recalculate it for reg_.
        /// </summary>
        static public void AssignCopiedSettings(int reg_)
        {
            try
            {
                g_Name[reg_] = g_Name[uGraphics.MAX_REGIONS];                              // index 10 is holder for copy
                g_TestStat[reg_] = g_TestStat[uGraphics.MAX_REGIONS];                      // index 10 is holder for copy
                g_HighLimAbsC[reg_] = g_HighLimAbsC[uGraphics.MAX_REGIONS];                // index 10 is holder for copy
                g_LowLimAbsC[reg_] = g_LowLimAbsC[uGraphics.MAX_REGIONS];                  // index 10 is holder for copy
                g_HighLimSubC[reg_] = g_HighLimSubC[uGraphics.MAX_REGIONS];                // index 10 is holder for copy
                g_LowLimSubC[reg_] = g_LowLimSubC[uGraphics.MAX_REGIONS];                  // index 10 is holder for copy
                g_Emissivity[reg_] = g_Emissivity[uGraphics.MAX_REGIONS];                  // index 10 is holder for copy
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Stores the selected region's settings in the spare slot; the arrays are sized
        /// uGraphics.MAX_REGIONS + 1 for this. A selected index of GL_REGION_ID_NONE is not checked
        /// here.
        /// </summary>
        static public void CopyRegionSettings()
        {
            g_Name[uGraphics.MAX_REGIONS] = g_Name[uGraphics.g_RegSelected];                              // index 10 is holder for copy
            g_TestStat[uGraphics.MAX_REGIONS] = g_TestStat[uGraphics.g_RegSelected];                      // index 10 is holder for copy
            g_HighLimAbsC[uGraphics.MAX_REGIONS] = g_HighLimAbsC[uGraphics.g_RegSelected];                // index 10 is holder for copy
            g_LowLimAbsC[uGraphics.MAX_REGIONS] = g_LowLimAbsC[uGraphics.g_RegSelected];                  // index 10 is holder for copy
            g_HighLimSubC[uGraphics.MAX_REGIONS] = g_HighLimSubC[uGraphics.g_RegSelected];                // index 10 is holder for copy
            g_LowLimSubC[uGraphics.MAX_REGIONS] = g_LowLimSubC[uGraphics.g_RegSelected];                  // index 10 is holder for copy
            g_Emissivity[uGraphics.MAX_REGIONS] = g_Emissivity[uGraphics.g_RegSelected];                  // index 10 is holder for copy
        }

        /// <summary>
        /// Swaps every setting of the selected region with its neighbour, the region above when up_
        /// is true (index minus 1) and below otherwise (index plus 1), and then swaps their lookup
        /// tables the same way. The caller must make sure the neighbour exists: moving region 0 up
        /// or the last region down indexes outside the region range.
        /// </summary>
        static public void ReorderSettingsAfterShift(bool up_)
        {
            string tempName = "";
            E_Stat tempTestStat = E_Stat.none;
            double tempHighLimAbsC = 0;
            double tempLowLimAbsC = 0;
            double tempHighLimSubC = 0;
            double tempLowLimSubC = 0;
            double tempEmissivity = 0;
            int reg2 = 0;

            try
            {
                if (up_)
                {
                    // Example: with region 2 selected and up_ true, reg2 is 1, so settings of 2
                    // and 1 trade places.
                    reg2 = uGraphics.g_RegSelected - 1;
                }
                else
                {
                    reg2 = uGraphics.g_RegSelected + 1;
                }
                // store value to be bumped up or down in giant temp variable
                tempName = g_Name[uGraphics.g_RegSelected];
                // The selected region's values are held in locals first, since the next step
                // overwrites them with the neighbour's.
                tempTestStat = g_TestStat[uGraphics.g_RegSelected];
                tempHighLimAbsC = g_HighLimAbsC[uGraphics.g_RegSelected];
                tempLowLimAbsC = g_LowLimAbsC[uGraphics.g_RegSelected];
                tempHighLimSubC = g_HighLimSubC[uGraphics.g_RegSelected];
                tempLowLimSubC = g_LowLimSubC[uGraphics.g_RegSelected];
                tempEmissivity = g_Emissivity[uGraphics.g_RegSelected];
                // bump region above or below down or up into region previously selected for shift
                g_Name[uGraphics.g_RegSelected] = g_Name[reg2];
                g_TestStat[uGraphics.g_RegSelected] = g_TestStat[reg2];
                g_HighLimAbsC[uGraphics.g_RegSelected] = g_HighLimAbsC[reg2];
                g_LowLimAbsC[uGraphics.g_RegSelected] = g_LowLimAbsC[reg2];
                g_HighLimSubC[uGraphics.g_RegSelected] = g_HighLimSubC[reg2];
                g_LowLimSubC[uGraphics.g_RegSelected] = g_LowLimSubC[reg2];
                g_Emissivity[uGraphics.g_RegSelected] = g_Emissivity[reg2];
                // bump temp variable from registered selected into other region
                g_Name[reg2] = tempName;
                g_TestStat[reg2] = tempTestStat;
                g_HighLimAbsC[reg2] = tempHighLimAbsC;
                g_LowLimAbsC[reg2] = tempLowLimAbsC;
                g_HighLimSubC[reg2] = tempHighLimSubC;
                g_LowLimSubC[reg2] = tempLowLimSubC;
                g_Emissivity[reg2] = tempEmissivity;

                // emissLookup_SwapLow swaps with index minus 1 and emissLookup_SwapHigh with index
                // plus 1, matching reg2, so each region keeps the lookup that belongs to its
                // emissivity.
                if (up_)
                {
                    emissLookup_SwapLow(uGraphics.g_RegSelected);
                }
                else
                {
                    emissLookup_SwapHigh(uGraphics.g_RegSelected);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Moves each setting from i + 1 into i starting at the deleted index. Slot
        /// uGraphics.MAX_REGIONS is the copy holder, so the loop relies on g_NumRegions never reaching
        /// past it.
        /// </summary>
        static public void ShiftSettingsAfterDelete(int deletedRegion_)
        {
            int i = 0;

            try
            {
                // Example: with g_NumRegions 3 and region 1 deleted, slot 2 moves to 1 and slot 3
                // moves to 2; entries past the last real region are copied along as well.
                for (i = deletedRegion_; i < uGraphics.g_NumRegions; i++)
                {
                    g_Name[i] = g_Name[i + 1];
                    g_TestStat[i] = g_TestStat[i + 1];
                    g_HighLimAbsC[i] = g_HighLimAbsC[i + 1];
                    g_LowLimAbsC[i] = g_LowLimAbsC[i + 1];
                    g_HighLimSubC[i] = g_HighLimSubC[i + 1];
                    g_LowLimSubC[i] = g_LowLimSubC[i + 1];
                    g_Emissivity[i] = g_Emissivity[i + 1];
                }
            }
            catch (Exception exception)
            {
                pException.ProcessException(exception, true);
            }
        }

        /// <summary>
        /// Prepares the emissivity pass for the first numRegions_ regions: it snapshots each
        /// emissivity into p_Emiss_task and rebuilds the single-region graphic list only where
        /// emissivity is below 1. It must run before ApplyEmissLookup_Task, which reads only these
        /// snapshots and lists.
        /// </summary>
        static public void SetupForApplyRegEmiss(int numRegions_)
        {
            int i;

            MIL_INT[] intarray = new MIL_INT[1];
            MIL_INT flag = MIL.M_DEFAULT;

            try
            {
                for (i = 0; i < numRegions_; i++)
                {
                    // The snapshot lets the task work from the values at setup time, even if a
                    // setting is edited while it runs.
                    p_Emiss_task[i] = g_Emissivity[i];
                    // Regions with emissivity 1 or more keep whatever graphic list they held
                    // before; emissLookup_Apply skips them, so those lists are not read in this
                    // pass.
                    if (g_Emissivity[i] < 1)
                    {
                        MIL.MgraClear(MIL.M_DEFAULT, p_GlSngReg_task[i]);
                        flag = MIL.M_CLIPPED;
                        intarray[0] = i;
                        // Copies the graphic whose index is i from the main graphics list into
                        // this region's own list, giving MbufSetRegion a mask for that region
                        // alone; the list is cleared first so no older shape remains.
                        MIL.MgraCopy(uGraphics.g_glGraphics, p_GlSngReg_task[i], MIL.M_COPY + MIL.M_INDEX_VALUE, MIL.M_REGION, flag, intarray, MIL.M_NULL, MIL.M_DEFAULT);
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Runs CalcAssignEmissLookup on a pool thread; the returned task finishes after the lookup
        /// is stored, and errors are handled inside instead of faulting the task.
        /// </summary>
        static public Task CalcAssignEmissLookup_Task(int reg_, double emiss_, double backgroundTempC)
        {
            return Task.Run(() =>
            {
                try
                {
                    CalcAssignEmissLookup(reg_, emiss_, backgroundTempC);
                }
                catch (Exception ex)
                {
                    pException.ProcessException(ex, true);
                }

                return;
            });
        }

        /// <summary>
        /// Runs emissLookup_Apply on a pool thread over milImageF32_, which is changed in place;
        /// errors are reported through pException and do not fault the returned task.
        /// </summary>
        static public Task ApplyEmissLookup_Task(int numRegions_, MIL_ID milImageF32_)
        {
            return Task.Run(() =>
                {
                    // apply emissivity lookups
                    try
                    {
                        emissLookup_Apply(numRegions_, milImageF32_);
                    }
                    catch (Exception ex)
                    {
                        pException.ProcessException(ex, true);
                    }

                    return;
                });
        }

        /// <summary>
        /// Copies milLookupU16_ into the stored lookup of regIndex_ under the lock; numRegions_ is
        /// not read, and the caller keeps ownership of milLookupU16_.
        /// </summary>
        static public void EmissLookup_Assign(int numRegions_, int regIndex_, MIL_ID milLookupU16_)
        {
            try
            {
                // The counter counts lock entries only while performance monitoring is enabled; it
                // is updated inside the lock.
                lock (p_EmissLookup_ThreadLock)
                {
                    // performance monitoring ##############
                    if (pPerformance.g_EmissLookupLockEnable)
                    {
                        pPerformance.g_EmissLookupLock++;
                    }
                    //#######################################

                    MIL.MbufCopy(milLookupU16_, p_milEmissLookupU16[regIndex_]);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Closes the gap after deleting lookup regIndex_ by copying each later lookup down one
        /// place. Example: numRegions_ 4 and regIndex_ 1 copy 2 into 1 and 3 into 2; slot 3 keeps
        /// its old contents, so numRegions_ must be the count before the delete.
        /// </summary>
        static public void EmissLookup_Remove(int numRegions_, int regIndex_)
        {
            int i = 0;

            try
            {
                lock (p_EmissLookup_ThreadLock)
                {
                    // performance monitoring ##############
                    if (pPerformance.g_EmissLookupLockEnable)
                    {
                        pPerformance.g_EmissLookupLock++;
                    }
                    //#######################################

                    for (i = regIndex_; i < numRegions_ - 1; i++) MIL.MbufCopy(p_milEmissLookupU16[i + 1], p_milEmissLookupU16[i]);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Exchanges the lookups of regIndex_ and regIndex_ minus 1 under the lock; regIndex_ must
        /// be at least 1.
        /// </summary>
        static private void emissLookup_SwapLow(int regIndex_)
        {
            MIL_ID milTemp = MIL.M_NULL;

            try
            {
                lock (p_EmissLookup_ThreadLock)
                {
                    // performance monitoring ##############
                    if (pPerformance.g_EmissLookupLockEnable)
                    {
                        pPerformance.g_EmissLookupLock++;
                    }
                    //#######################################

                    MIL.MbufAlloc1d(uMil.g_milSystem, 65536, 16, MIL.M_LUT, ref milTemp);
                    // A temporary LUT holds the lower entry while it is overwritten, giving a
                    // three-copy swap.
                    MIL.MbufCopy(p_milEmissLookupU16[regIndex_ - 1], milTemp);
                    MIL.MbufCopy(p_milEmissLookupU16[regIndex_], p_milEmissLookupU16[regIndex_ - 1]);
                    MIL.MbufCopy(milTemp, p_milEmissLookupU16[regIndex_]);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                // The temporary LUT is freed here even when a copy throws, so no MIL buffer is
                // left behind.
                if (milTemp != MIL.M_NULL) MIL.MbufFree(milTemp);
            }
        }

        /// <summary>
        /// Mirror of emissLookup_SwapLow for regIndex_ + 1; regIndex_ + 1 must still be below
        /// uGraphics.MAX_REGIONS.
        /// </summary>
        static private void emissLookup_SwapHigh(int regIndex_)
        {
            // Same three-copy swap as emissLookup_SwapLow, with its own temporary buffer that
            // finally releases.
            MIL_ID milTemp = MIL.M_NULL;

            try
            {
                lock (p_EmissLookup_ThreadLock)
                {
                    // performance monitoring ##############
                    if (pPerformance.g_EmissLookupLockEnable)
                    {
                        pPerformance.g_EmissLookupLock++;
                    }
                    //#######################################

                    MIL.MbufAlloc1d(uMil.g_milSystem, 65536, 16, MIL.M_LUT, ref milTemp);
                    MIL.MbufCopy(p_milEmissLookupU16[regIndex_ + 1], milTemp);
                    MIL.MbufCopy(p_milEmissLookupU16[regIndex_], p_milEmissLookupU16[regIndex_ + 1]);
                    MIL.MbufCopy(milTemp, p_milEmissLookupU16[regIndex_]);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                if (milTemp != MIL.M_NULL) MIL.MbufFree(milTemp);
            }
        }

        /// <summary>
        /// Maps pixels inside each region with emissivity below 1 through that region's lookup, in
        /// place on milImageF32_, using the snapshots and region lists set by
        /// SetupForApplyRegEmiss.
        /// </summary>
        static private void emissLookup_Apply(int numRegions_, MIL_ID milImageF32_)
        {
            int i = 0;

            try
            {
                // The lock is held for the whole pass over all regions, so assigning or swapping
                // lookups waits until every region has been mapped.
                lock (p_EmissLookup_ThreadLock)
                {
                    // performance monitoring ##############
                    if (pPerformance.g_EmissLookupLockEnable)
                    {
                        pPerformance.g_EmissLookupLock++;
                    }
                    //#######################################

                    // region emissivity lookup
                    for (i = 0; i < numRegions_; i++)
                    {
                        // Uses the snapshot rather than g_Emissivity, so the choice of regions
                        // matches the graphic lists built at setup time.
                        if (p_Emiss_task[i] < 1)
                        {
                            // The region mask limits MimLutMap to pixels of region i; the next
                            // call clears the mask so the following region and later users see the
                            // full image.
                            MIL.MbufSetRegion(milImageF32_, p_GlSngReg_task[i], MIL.M_DEFAULT, MIL.M_ALL_BANDS, MIL.M_DEFAULT);
                            MIL.MimLutMap(milImageF32_, milImageF32_, p_milEmissLookupU16[i]);
                            MIL.MbufSetRegion(milImageF32_, MIL.M_NULL, MIL.M_DEFAULT, MIL.M_BAND0 + MIL.M_BAND1, MIL.M_DEFAULT);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Builds the 65536-entry lookup for one region and stores it through EmissLookup_Assign.
        /// For each raw value the code converts to Kelvin, computes object radiance in the form of
        /// Planck's law with 9.6 in the wavelength place, subtracts the part reflected from the
        /// background weighted by 1 minus emissivity, inverts the same formula and converts back to
        /// a raw value.
        /// </summary>
        static public void CalcAssignEmissLookup(int reg_, double emiss_, double backgroundTempC)
        {
            int i = 0;
            double c1 = 0;
            double c2 = 0;
            double bbObj = 0;
            double bbTrans = 0;
            double bbComb = 0;
            double lamdaToN = 0;
            // The array starts all zero; when emiss_ is 1 or more it is stored unchanged, and
            // emissLookup_Apply never maps through such a region.
            ushort[] emissLookupU16 = new ushort[65536];
            double rawObjDN = 0;
            MIL_ID milEmissLookupTempS16_ = MIL.M_NULL;

            try
            {
                // The fifth power term of the radiance formula is constant across the loop, so it
                // is computed once.
                lamdaToN = Math.Pow(9.6, 5);

                if (emiss_ < 1)
                {
                    // blackbody curve

                    c1 = 1.1911E+8;
                    c2 = 14388;

                    for (i = 0; i <= 65535; i++)
                    {
                        // Example with g_16Bit0 at 10000 and g_16BitResolution at 100: raw 12000
                        // gives 20 degrees, plus 273.16 gives 293.16 Kelvin.
                        bbComb = (double)(i - uCal.g_16Bit0) / uCal.g_16BitResolution + 273.16;                      // fake raw->final_display(deg C) conversion

                        // calc black body radiation
                        bbObj = c1 / (lamdaToN * (Math.Exp(c2 / (9.6 * bbComb)) - 1));

                        // calc b.b rad from surroundings (background temp)
                        bbTrans = (1 - emiss_) * c1 / (lamdaToN * (Math.Exp(c2 / (9.6 * (pESettings.g_BackgroundTempC + 273.16))) - 1));

                        // calc what temp camera should see
                        if (bbObj > bbTrans)
                        {

                            // Inverts the radiance formula on the background-corrected radiance
                            // divided by emissivity; dividing by emiss_ raises the result, so a
                            // surface with emissivity below 1 maps to a higher temperature than
                            // the raw value alone gives.
                            bbComb = c2 / (9.6 * Math.Log(emiss_ * c1 / ((bbObj - bbTrans) * lamdaToN) + 1)) - 273.16;
                        }
                        else
                        {
                            // When the background part is at least the whole measured radiance the
                            // logarithm would not be defined, so the result is set to minus
                            // 273.16, which the clamp below turns into 0 whenever the converted
                            // value is negative.
                            bbComb = -273.16;
                        }

                        rawObjDN = bbComb * uCal.g_16BitResolution + uCal.g_16Bit0;                      // fake deg C->raw conversion

                        // limit check
                        if (rawObjDN > 65535)
                        {
                            // Clamping keeps the value inside the 16-bit range before the cast, so
                            // very hot results store 65535 and very cold ones 0.
                            rawObjDN = 65535;
                        }
                        else if (rawObjDN < 0)
                        {
                            rawObjDN = 0;
                        }

                        // The cast drops any fraction, so 12345.9 is stored as 12345.
                        emissLookupU16[i] = (ushort)rawObjDN;
                    }
                }

                // Apply lookup U16 to MIL
                MIL.MbufAlloc1d(uMil.g_milSystem, 65536, 16, MIL.M_LUT, ref milEmissLookupTempS16_);
                // The temporary LUT is filled from the array and handed to EmissLookup_Assign,
                // which copies it under the lock; the lock is never held while the 65536 values
                // are computed.
                MIL.MbufClear(milEmissLookupTempS16_, 0);
                MIL.MbufPut(milEmissLookupTempS16_, emissLookupU16);
                EmissLookup_Assign(uGraphics.g_NumRegions, reg_, milEmissLookupTempS16_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                // The temporary LUT is owned here and freed in every case, including after an
                // exception.
                if (milEmissLookupTempS16_ != MIL.M_NULL) MIL.MbufFree(milEmissLookupTempS16_);
            }
        }

        /// <summary>
        /// Prepares for the statistics tasks: it rebuilds each region's single-region graphic list
        /// and copies the final image into both task buffers. It must run before any
        /// CalcTestStats_task call, and it rewrites the same lists that SetupForApplyRegEmiss
        /// builds.
        /// </summary>
        static public void SetupForStats(int numRegions_)
        {
            int i;

            MIL_INT[] intarray = new MIL_INT[1];
            MIL_INT flag = MIL.M_DEFAULT;

            try
            {
                // Define locations for statistics 
                for (i = 0; i < numRegions_; i++)
                {
                    // Every region's list is rebuilt here, not only those with emissivity below 1,
                    // since statistics are measured for all regions.
                    MIL.MgraClear(MIL.M_DEFAULT, p_GlSngReg_task[i]);
                    flag = MIL.M_CLIPPED;
                    intarray[0] = i;
                    MIL.MgraCopy(uGraphics.g_glGraphics, p_GlSngReg_task[i], MIL.M_COPY + MIL.M_INDEX_VALUE, MIL.M_REGION, flag, intarray, MIL.M_NULL, MIL.M_DEFAULT);
                }

                // Copy buffer to display buffers
                MIL.MbufCopy(uImage.g_milFinalU16, p_milDspImgU16_task[0]);
                // Both task buffers get the same final image, so results do not depend on which
                // taskIndex_ a region is measured with, and the tasks never set a region on the
                // shared final image.
                MIL.MbufCopy(uImage.g_milFinalU16, p_milDspImgU16_task[1]);
            }
            catch (Exception exception)
            {
                pException.ProcessException(exception, true);
            }
        }

        /// <summary>
        /// Measures one region on the buffer set chosen by taskIndex_ (0 or 1) and stores the
        /// results in the per-region task arrays. Two calls may run at once only with different
        /// taskIndex_ values and different regions; AssignStats later publishes the results.
        /// </summary>
        static public void CalcTestStats_task(int reg_, bool locateMax_, bool rawData_, int taskIndex_)
        {
            double statMaxU16 = 0;
            double statMinU16 = 0;
            double statMeanU16 = 0;
            double statStdDevU16 = 0;
            MIL_INT statNumPix = 0;
            MIL_INT[] maxX = new MIL_INT[1];
            MIL_INT[] maxY = new MIL_INT[1];

            // Setting the region mask first limits both the statistics and the hot spot search to
            // the pixels of region reg_.
            try
            {
                //set buffer region
                MIL.MbufSetRegion(p_milDspImgU16_task[taskIndex_], p_GlSngReg_task[reg_], MIL.M_DEFAULT, MIL.M_ALL_BANDS, MIL.M_DEFAULT);

                // Perform statistics
                MIL.MimStatCalculate(p_milStatContext_task[taskIndex_], p_milDspImgU16_task[taskIndex_], p_milStatResult_task[taskIndex_], MIL.M_DEFAULT);

                // Get statistics
                MIL.MimGetResult(p_milStatResult_task[taskIndex_], MIL.M_MAX, ref statMaxU16);
                MIL.MimGetResult(p_milStatResult_task[taskIndex_], MIL.M_MIN, ref statMinU16);
                MIL.MimGetResult(p_milStatResult_task[taskIndex_], MIL.M_MEAN, ref statMeanU16);
                MIL.MimGetResult(p_milStatResult_task[taskIndex_], MIL.M_STANDARD_DEVIATION, ref statStdDevU16);
                MIL.MimGetResult(p_milStatResult_task[taskIndex_], MIL.M_SUM_PIXELS, ref statNumPix);

                // Locate hot spot
                if (locateMax_)
                {
                    // Searches the masked buffer for pixels equal to the measured max and keeps
                    // the position of the stored entry as the region's hot spot.
                    MIL.MimLocateEvent(p_milDspImgU16_task[taskIndex_], p_milEventResult_task[taskIndex_], MIL.M_MAX_VALUE, statMaxU16, MIL.M_NULL);
                    MIL.MimGetResult(p_milEventResult_task[taskIndex_], MIL.M_POSITION_X, maxX);
                    MIL.MimGetResult(p_milEventResult_task[taskIndex_], MIL.M_POSITION_Y, maxY);
                    p_MaxLocation_task[reg_]._X = maxX[0];
                    p_MaxLocation_task[reg_]._Y = maxY[0];
                }

                //reset buffer region
                MIL.MbufSetRegion(p_milDspImgU16_task[taskIndex_], MIL.M_NULL, MIL.M_DEFAULT, MIL.M_BAND0 + MIL.M_BAND1, MIL.M_DEFAULT);

                // covert values
                p_StatNumPix_task[reg_] = Convert.ToInt32(statNumPix);

                // An empty region, for example one clipped fully outside the image, reports 0 for
                // every statistic instead of values from an empty measurement.
                if (p_StatNumPix_task[reg_] == 0)
                {
                    p_StatMaxC_task[reg_] = 0;
                    p_StatMinC_task[reg_] = 0;
                    p_StatMeanC_task[reg_] = 0;
                    p_StatStdDevC_task[reg_] = 0;
                }
                else if (rawData_)
                {
                    // Raw mode scales without subtracting the offset. Example with
                    // g_16BitResolution at 100: a max of 12550 gives 125.5.
                    p_StatMaxC_task[reg_] = statMaxU16 / uCal.g_16BitResolution;
                    p_StatMinC_task[reg_] = statMinU16 / uCal.g_16BitResolution;
                    p_StatMeanC_task[reg_] = statMeanU16 / uCal.g_16BitResolution;
                    p_StatStdDevC_task[reg_] = statStdDevU16 / uCal.g_16BitResolution;
                }
                else
                {
                    // Degree mode subtracts g_16Bit0 before scaling, for example (12550 - 10000) /
                    // 100 = 25.5; the standard deviation is a spread, so it is only scaled.
                    p_StatMaxC_task[reg_] = (statMaxU16 - uCal.g_16Bit0) / uCal.g_16BitResolution;                      // fake raw->final_display(deg C) conversion
                    p_StatMinC_task[reg_] = (statMinU16 - uCal.g_16Bit0) / uCal.g_16BitResolution;                      // fake raw->final_display(deg C) conversion
                    p_StatMeanC_task[reg_] = (statMeanU16 - uCal.g_16Bit0) / uCal.g_16BitResolution;                      // fake raw->final_display(deg C) conversion
                    p_StatStdDevC_task[reg_] = statStdDevU16 / uCal.g_16BitResolution;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Copies task results for the first numRegions_ regions into the public statistics and
        /// region pixel area; it must run after every CalcTestStats_task for those regions has
        /// finished, and hot spot positions are copied only when locateMax_ is true.
        /// </summary>
        static public void AssignStats(int numRegions_, bool locateMax_)
        {
            int i = 0;

            try
            {
                for (i = 0; i < numRegions_; i++)
                {
                    g_MaxC[i] = p_StatMaxC_task[i];
                    g_MinC[i] = p_StatMinC_task[i];
                    g_MeanC[i] = p_StatMeanC_task[i];
                    g_StdDevC[i] = p_StatStdDevC_task[i];
                    uGraphics.g_RegPixelArea[i] = p_StatNumPix_task[i];
                    if (locateMax_)
                    {
                        uGraphics.g_RegMaxLocation[i]._X = p_MaxLocation_task[i]._X;
                        uGraphics.g_RegMaxLocation[i]._Y = p_MaxLocation_task[i]._Y;
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Synchronous form of the statistics pass: it measures every region directly on the final
        /// image, using one shared graphic list and MIL objects made for this call, and writes the
        /// public statistics at once. Raw mode and hot spot location are read from uCal and
        /// uGraphics instead of being passed in.
        /// </summary>
        static public void CalcAllTestStats()
        {
            MIL_INT[] intarray = new MIL_INT[1];
            MIL_INT flag = MIL.M_DEFAULT;

            MIL_ID mStatContext = MIL.M_NULL;
            MIL_ID mStatResult = MIL.M_NULL;
            MIL_ID mEventResult = MIL.M_NULL;
            double statMaxU16 = 0;
            double statMinU16 = 0;
            double statMeanU16 = 0;
            double statStdDevU16 = 0;
            MIL_INT statNumPix = 0;
            int i = 0;
            MIL_INT[] maxX = new MIL_INT[1];
            MIL_INT[] maxY = new MIL_INT[1];

            try
            {
                // The MIL objects are allocated only when regions exist; with no regions the loop
                // below does not run and finally has nothing to free.
                if (uGraphics.g_NumRegions > 0)
                {
                    // Create result object for statistics
                    MIL.MimAllocResult(uMil.g_milSystem, 1, MIL.M_EVENT_LIST, ref mEventResult);

                    // Allocate a statistics context.
                    MIL.MimAlloc(uMil.g_milSystem, MIL.M_STATISTICS_CONTEXT, MIL.M_DEFAULT, ref mStatContext);
                    MIL.MimControl(mStatContext, MIL.M_STAT_MAX, MIL.M_ENABLE);
                    MIL.MimControl(mStatContext, MIL.M_STAT_MIN, MIL.M_ENABLE);
                    MIL.MimControl(mStatContext, MIL.M_STAT_MEAN, MIL.M_ENABLE);
                    MIL.MimControl(mStatContext, MIL.M_STAT_STANDARD_DEVIATION, MIL.M_ENABLE);
                    MIL.MimControl(mStatContext, MIL.M_STAT_NUMBER, MIL.M_ENABLE);

                    // Allocate a result buffer.
                    MIL.MimAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_STAT_LIST, ref mStatResult);
                }

                // Each pass rebuilds the shared single-region list for region i and sets it as the
                // mask on the final image; the mask is cleared at the end of each pass, so the
                // image is left unmasked afterwards.
                for (i = 0; i < uGraphics.g_NumRegions; i++)
                {
                    // Define locations for statistics 
                    MIL.MgraClear(MIL.M_DEFAULT, uGraphics.g_glSingleReg);
                    flag = MIL.M_CLIPPED;
                    intarray[0] = i;
                    MIL.MgraCopy(uGraphics.g_glGraphics, uGraphics.g_glSingleReg, MIL.M_COPY + MIL.M_INDEX_VALUE, MIL.M_REGION, flag, intarray, MIL.M_NULL, MIL.M_DEFAULT);

                    //set buffer region
                    MIL.MbufSetRegion(uImage.g_milFinalU16, uGraphics.g_glSingleReg, MIL.M_DEFAULT, MIL.M_ALL_BANDS, MIL.M_DEFAULT);

                    // Perform statistics
                    MIL.MimStatCalculate(mStatContext, uImage.g_milFinalU16, mStatResult, MIL.M_DEFAULT);

                    // Get statistics
                    MIL.MimGetResult(mStatResult, MIL.M_MAX, ref statMaxU16);
                    MIL.MimGetResult(mStatResult, MIL.M_MIN, ref statMinU16);
                    MIL.MimGetResult(mStatResult, MIL.M_MEAN, ref statMeanU16);
                    MIL.MimGetResult(mStatResult, MIL.M_STANDARD_DEVIATION, ref statStdDevU16);
                    MIL.MimGetResult(mStatResult, MIL.M_SUM_PIXELS, ref statNumPix);

                    // Locate hot spot
                    if (uGraphics.g_LocateRegMax)
                    {
                        MIL.MimLocateEvent(uImage.g_milFinalU16, mEventResult, MIL.M_MAX_VALUE, statMaxU16, MIL.M_NULL);
                        MIL.MimGetResult(mEventResult, MIL.M_POSITION_X, maxX);
                        MIL.MimGetResult(mEventResult, MIL.M_POSITION_Y, maxY);
                        uGraphics.g_RegMaxLocation[i]._X = maxX[0];
                        uGraphics.g_RegMaxLocation[i]._Y = maxY[0];
                    }

                    //reset buffer region
                    MIL.MbufSetRegion(uImage.g_milFinalU16, MIL.M_NULL, MIL.M_DEFAULT, MIL.M_BAND0 + MIL.M_BAND1, MIL.M_DEFAULT);

                    // covert values
                    uGraphics.g_RegPixelArea[i] = Convert.ToInt32(statNumPix);

                    // Same rules as the task version: an empty region gives 0 for all values, raw
                    // mode only scales, degree mode subtracts the offset from max, min and mean.
                    if (uGraphics.g_RegPixelArea[i] == 0)
                    {
                        g_MaxC[i] = 0;
                        g_MinC[i] = 0;
                        g_MeanC[i] = 0;
                        g_StdDevC[i] = 0;
                    }
                    else if (uCal.g_RawDataDisplayOn)
                    {
                        g_MaxC[i] = statMaxU16 / uCal.g_16BitResolution;
                        g_MinC[i] = statMinU16 / uCal.g_16BitResolution;
                        g_MeanC[i] = statMeanU16 / uCal.g_16BitResolution;
                        g_StdDevC[i] = statStdDevU16 / uCal.g_16BitResolution;
                    }
                    else
                    {
                        g_MaxC[i] = (statMaxU16 - uCal.g_16Bit0) / uCal.g_16BitResolution;                      // fake raw->final_display(deg C) conversion
                        g_MinC[i] = (statMinU16 - uCal.g_16Bit0) / uCal.g_16BitResolution;                      // fake raw->final_display(deg C) conversion
                        g_MeanC[i] = (statMeanU16 - uCal.g_16Bit0) / uCal.g_16BitResolution;                      // fake raw->final_display(deg C) conversion
                        g_StdDevC[i] = statStdDevU16 / uCal.g_16BitResolution;
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                // The three MIL objects belong to this call and are freed even after an exception.
                if (mStatResult != MIL.M_NULL) MIL.MimFree(mStatResult);
                if (mStatContext != MIL.M_NULL) MIL.MimFree(mStatContext);
                if (mEventResult != MIL.M_NULL) MIL.MimFree(mEventResult);
            }
        }

        /// <summary>
        /// Evaluates every region against its limits and redraws only the regions whose result or
        /// settings changed, then refreshes all statistics text. It relies on g_MaxC, g_MinC and
        /// g_MeanC being current for this image.
        /// </summary>
        static public void TestAllRegions()
        {
            int i = 0;

            try
            {
                for (i = 0; i < uGraphics.g_NumRegions; i++)
                {
                    // Calculate if result is pass, high limit or low limit
                    calcResult(i);

                    // display test result and color region only if result changed
                    if (g_StatResultChanged[i])
                    {
                        // Result colour and outline are updated together and the flag is cleared,
                        // so an unchanged region is skipped on the next call.
                        uMain.VUi.ColorTestResult(i);
                        colorRegion(i);
                        g_StatResultChanged[i] = false;
                    }
                }
                // The statistics text is refreshed for every region on every call, unlike the
                // colours.
                uMain.VUi.DisplayAllTestStats();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Recolours the outline of every region from its stored result, without checking the
        /// change flags.
        /// </summary>
        static private void colorAllOutlines()
        {
            int i = 0;

            try
            {
                for (i = 0; i < uGraphics.g_NumRegions; i++)
                {
                    colorRegion(i);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Sets the outline colour of one graphic in the main list, selected by its index: green,
        /// or for no test black or white by user choice, red for any failed limit and green for a
        /// pass.
        /// </summary>
        static private void colorRegion(int regIndex_)
        {
            MIL_INT colorOutline = MIL.M_DEFAULT;

            try
            {
                // When the license flag g_Thermoscreen is set, the outline is green whatever the
                // test result.
                if (pLicense.g_Thermoscreen)
                {
                    MIL.MgraControlList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(regIndex_), MIL.M_DEFAULT, MIL.M_COLOR, MIL.M_COLOR_GREEN);
                }
                else if (g_TestResult[regIndex_] == E_StatResult.none)
                {
                    // With no test, the outline follows g_RegColorBlack, using the RGB value 1,1,1
                    // for black and white otherwise.
                    if (uGraphics.g_RegColorBlack) colorOutline = MIL.M_RGB888(1, 1, 1);
                    else colorOutline = MIL.M_COLOR_WHITE;
                    MIL.MgraControlList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(regIndex_), MIL.M_DEFAULT, MIL.M_COLOR, colorOutline);
                }
                else if (g_TestResult[regIndex_] != E_StatResult.pass)
                {
                    // Every result other than none and pass, including highAndLowLimits, is drawn
                    // in red.
                    MIL.MgraControlList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(regIndex_), MIL.M_DEFAULT, MIL.M_COLOR, MIL.M_COLOR_RED);
                }
                else MIL.MgraControlList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(regIndex_), MIL.M_DEFAULT, MIL.M_COLOR, MIL.M_COLOR_GREEN);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Flags every current region so the next TestAllRegions redraws all results and outlines.
        /// </summary>
        static public void SetAllResultChangedToTrue()
        {
            int i = 0;

            try
            {
                for (i = 0; i < uGraphics.g_NumRegions; i++)
                {
                    g_StatResultChanged[i] = true;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Dispatches to the test that matches the region's chosen statistic; a value outside the
        /// five enum members matches no case and leaves the stored result unchanged.
        /// </summary>
        static private void calcResult(int region_)
        {
            switch (g_TestStat[region_])
            {
                case E_Stat.none:           // don't test anything, always pass
                    TestNone(region_);
                    break;
                case E_Stat.max:            // test max vs high/low limit
                    TestMaxStat(region_);
                    break;
                case E_Stat.min:            // test min vs high/low limit
                    TestMinStat(region_);
                    break;
                case E_Stat.mean:           // test mean vs high/low limit
                    TestMeanStat(region_);
                    break;
                case E_Stat.maxAndMin:      // test max vs high limit and min vs low limit
                    TestMaxMinStat(region_);
                    break;
            }

        }

        /// <summary>
        /// Stores none as the result; a region that already has none is not flagged, so no redraw
        /// follows.
        /// </summary>
        static private void TestNone(int region_)
        {
            E_StatResult testResult = E_StatResult.none;

            testResult = E_StatResult.none;

            // save test result only if changed
            if (testResult != g_TestResult[region_])
            {
                g_StatResultChanged[region_] = true;
                g_TestResult[region_] = testResult;
            }
        }

        /// <summary>
        /// Tests the max against the limit pair chosen by the subtraction mode. The high limit is
        /// checked first, so if the limits were ever crossed a max above the high limit reports
        /// highLimit even when it is also below the low limit.
        /// </summary>
        static private void TestMaxStat(int region_)
        {
            E_StatResult testResult = E_StatResult.none;
            double highLimit = 0, lowLimit = 0;

            // Limits - low and high depend if subtraction is enabled
            if (uImage.g_SubMode == uImage.E_SubtractMode.on)
            {
                highLimit = g_HighLimSubC[region_];
                lowLimit = g_LowLimSubC[region_];
            }
            else
            {
                highLimit = g_HighLimAbsC[region_];
                lowLimit = g_LowLimAbsC[region_];
            }

            // Limits are exclusive: a max equal to either limit passes. Example: limits 20 and 40,
            // max 40 passes and max 40.1 gives highLimit.
            if (g_MaxC[region_] > highLimit) testResult = E_StatResult.highLimit;
            else if (g_MaxC[region_] < lowLimit) testResult = E_StatResult.lowLimit;
            else testResult = E_StatResult.pass;

            // save test result only if changed
            if (testResult != g_TestResult[region_])
            {
                g_StatResultChanged[region_] = true;
                g_TestResult[region_] = testResult;
            }
        }

        /// <summary>
        /// Tests the min against the limit pair chosen by the subtraction mode; unlike TestMaxStat
        /// the low limit is checked first.
        /// </summary>
        static private void TestMinStat(int region_)
        {
            E_StatResult testResult = E_StatResult.none;
            double highLimit = 0, lowLimit = 0;

            // Limits - low and high depend if subtraction is enabled
            if (uImage.g_SubMode == uImage.E_SubtractMode.on)
            {
                highLimit = g_HighLimSubC[region_];
                lowLimit = g_LowLimSubC[region_];
            }
            else
            {
                highLimit = g_HighLimAbsC[region_];
                lowLimit = g_LowLimAbsC[region_];
            }

            // A min equal to a limit passes. Example: limits 20 and 40, min 19.9 gives lowLimit
            // and min 20 passes.
            if (g_MinC[region_] < lowLimit) testResult = E_StatResult.lowLimit;
            else if (g_MinC[region_] > highLimit) testResult = E_StatResult.highLimit;
            else testResult = E_StatResult.pass;

            // save test result only if changed
            if (testResult != g_TestResult[region_])
            {
                g_StatResultChanged[region_] = true;
                g_TestResult[region_] = testResult;
            }
        }

        /// <summary>
        /// Tests the mean the same way as TestMaxStat tests the max, checking the high limit first.
        /// </summary>
        static private void TestMeanStat(int region_)
        {
            E_StatResult testResult = E_StatResult.none;
            double highLimit = 0, lowLimit = 0;

            // Limits - low and high depend if subtraction is enabled
            if (uImage.g_SubMode == uImage.E_SubtractMode.on)
            {
                highLimit = g_HighLimSubC[region_];
                lowLimit = g_LowLimSubC[region_];
            }
            else
            {
                highLimit = g_HighLimAbsC[region_];
                lowLimit = g_LowLimAbsC[region_];
            }

            if (g_MeanC[region_] > highLimit) testResult = E_StatResult.highLimit;
            else if (g_MeanC[region_] < lowLimit) testResult = E_StatResult.lowLimit;
            else testResult = E_StatResult.pass;

            // save test result only if changed
            if (testResult != g_TestResult[region_])
            {
                g_StatResultChanged[region_] = true;
                g_TestResult[region_] = testResult;
            }
        }

        /// <summary>
        /// Tests max against the high limit and min against the low limit independently, so both
        /// failures can be reported at once.
        /// </summary>
        static private void TestMaxMinStat(int region_)
        {
            E_StatResult tempHiLimTestResult = E_StatResult.none;
            E_StatResult tempLoLimTestResult = E_StatResult.none;
            E_StatResult testResult = E_StatResult.none;
            double highLimit = 0, lowLimit = 0;

            // Limits - low and high depend if subtraction is enabled
            if (uImage.g_SubMode == uImage.E_SubtractMode.on)
            {
                highLimit = g_HighLimSubC[region_];
                lowLimit = g_LowLimSubC[region_];
            }
            else
            {
                highLimit = g_HighLimAbsC[region_];
                lowLimit = g_LowLimAbsC[region_];
            }

            // Calc max result
            if (g_MaxC[region_] > highLimit) tempHiLimTestResult = E_StatResult.highLimit;
            if (g_MinC[region_] < lowLimit) tempLoLimTestResult = E_StatResult.lowLimit;

            // Example: limits 20 and 40 with max 45 and min 15 give highAndLowLimits; max 45 with
            // min 25 gives highLimit; max 35 with min 25 passes.
            if (tempHiLimTestResult == E_StatResult.highLimit && tempLoLimTestResult == E_StatResult.lowLimit) testResult = E_StatResult.highAndLowLimits;
            else if (tempHiLimTestResult == E_StatResult.highLimit) testResult = E_StatResult.highLimit;
            else if (tempLoLimTestResult == E_StatResult.lowLimit) testResult = E_StatResult.lowLimit;
            else testResult = E_StatResult.pass;

            // save test result only if changed
            if (testResult != g_TestResult[region_])
            {
                g_StatResultChanged[region_] = true;
                g_TestResult[region_] = testResult;
            }
        }

        /// <summary>
        /// Loads the form with the selected region's settings, or with the defaults when no region
        /// is selected; each setter is called with processChange_ false, so nothing is reprocessed
        /// or redrawn.
        /// </summary>
        static public void SetIni_vRegionSettings()
        {
            try
            {
                // display and setup regions as per user prefs
                if (uGraphics.g_RegSelected > uGraphics.GL_REGION_ID_NONE)
                {
                    // Each setter writes the value back into the same slot it was read from, so
                    // this call only refreshes the form, apart from the clamping of a high limit
                    // below its low limit or a low limit above its high limit.
                    SetIni_Name(g_Name[uGraphics.g_RegSelected], false);
                    SetIni_Emissivity(g_Emissivity[uGraphics.g_RegSelected], false);
                    SetIni_TestStat(g_TestStat[uGraphics.g_RegSelected], false);
                    SetIni_HighLimitAbs(g_HighLimAbsC[uGraphics.g_RegSelected], false);
                    SetIni_LowLimitAbs(g_LowLimAbsC[uGraphics.g_RegSelected], false);
                    SetIni_HighLimitSub(g_HighLimSubC[uGraphics.g_RegSelected], false);
                    SetIni_LowLimitSub(g_LowLimSubC[uGraphics.g_RegSelected], false);
                }
                else
                {
                    SetIni_Name(g_DefName, false);
                    SetIni_Emissivity(g_DefEmissivity, false);
                    SetIni_TestStat(g_DefTestStat, false);
                    SetIni_HighLimitAbs(g_DefHighLimAbs, false);
                    SetIni_LowLimitAbs(g_DefLowLimAbs, false);
                    SetIni_HighLimitSub(g_DefHighLimSub, false);
                    SetIni_LowLimitSub(g_DefLowLimSub, false);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Stores a name for the selected region or, with no selection, as the default name, and
        /// mirrors it on the form when loaded. No length check is made here; LoadINI checks only
        /// the default name read from file.
        /// </summary>
        static public void SetIni_Name(string newName_, bool processChange_)
        {
            try
            {
                if (uGraphics.g_RegSelected > uGraphics.GL_REGION_ID_NONE)
                {
                    g_Name[uGraphics.g_RegSelected] = newName_;
                }
                else
                {
                    g_DefName = newName_;
                }
                // The region label shows a 1-based number, so region index 0 appears as 1, and
                // shows Default when no region is selected.
                if (g_FLoaded)
                {
                    g_Form.ItxtName_Text = newName_;
                    if (uGraphics.g_RegSelected > uGraphics.GL_REGION_ID_NONE)
                    {
                        g_Form.IlblRegionSelected_Text = (uGraphics.g_RegSelected + 1).ToString();
                    }
                    else
                    {
                        g_Form.IlblRegionSelected_Text = "Default";
                    }
                }
                // With processChange_ true the row is redrawn without rebuilding the emissivity
                // lookup.
                if (processChange_)
                {
                    applyNewRegionSettings(false);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Stores an emissivity for the selected region or as the default; no range check is made
        /// here, and with processChange_ true the region's lookup is rebuilt.
        /// </summary>
        static public void SetIni_Emissivity(double newEmissivity_, bool processChange_)
        {
            try
            {
                if (uGraphics.g_RegSelected > uGraphics.GL_REGION_ID_NONE)
                {
                    g_Emissivity[uGraphics.g_RegSelected] = newEmissivity_;
                }
                else
                {
                    g_DefEmissivity = newEmissivity_;
                }
                if (g_FLoaded)
                {
                    // The form value is set in decimal, so the double is converted; a value
                    // outside the control's range is not caught here other than by the method's
                    // handler.
                    g_Form.InudEmissivity_Value = (decimal)newEmissivity_;
                }
                if (processChange_)
                {
                    // Only this setter asks applyNewRegionSettings to rebuild the lookup, since
                    // only emissivity changes it.
                    applyNewRegionSettings(true);     //processEmiss == true
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Stores the test statistic for the selected region or as the default; the form's combo
        /// box index is the enum's integer, so combo items must follow the E_Stat order.
        /// </summary>
        static public void SetIni_TestStat(E_Stat newTestStat_, bool processChange_)
        {
            try
            {
                if (uGraphics.g_RegSelected > uGraphics.GL_REGION_ID_NONE)
                {
                    g_TestStat[uGraphics.g_RegSelected] = newTestStat_;
                }
                else
                {
                    g_DefTestStat = newTestStat_;
                }
                if (g_FLoaded)
                {
                    g_Form.IcboTestStat_SelectedIndex = Convert.ToInt32(newTestStat_);
                }
                if (processChange_)
                {
                    applyNewRegionSettings(false);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Stores the absolute high limit in degrees C, never letting it drop below the matching
        /// low limit, then updates the form range and value in current display units.
        /// </summary>
        static public void SetIni_HighLimitAbs(double newHighLimitAbsC_, bool processChange_)
        {
            try
            {
                if (uGraphics.g_RegSelected > uGraphics.GL_REGION_ID_NONE)
                {
                    // Example: with a low limit of 30, a new high limit of 25 is stored as 30, so
                    // high stays at or above low.
                    if (newHighLimitAbsC_ < g_LowLimAbsC[uGraphics.g_RegSelected])
                    {
                        g_HighLimAbsC[uGraphics.g_RegSelected] = g_LowLimAbsC[uGraphics.g_RegSelected];
                    }
                    else
                    {
                        g_HighLimAbsC[uGraphics.g_RegSelected] = newHighLimitAbsC_;
                    }
                }
                else
                {
                    if (newHighLimitAbsC_ < g_DefLowLimAbs)
                    {
                        g_DefHighLimAbs = g_DefLowLimAbs;
                    }
                    else
                    {
                        g_DefHighLimAbs = newHighLimitAbsC_;
                    }
                }
                if (g_FLoaded)
                {
                    // The maximum is lifted to Decimal.MaxValue before the minimum is set, so the
                    // minimum is never assigned while an older, lower maximum is still in place;
                    // the real maximum follows.
                    g_Form.InudHighLimitAbs_Maximum = Decimal.MaxValue;
                    g_Form.InudHighLimitAbs_Minimum = (decimal)uUtility.MetricToCurrUnits_TempNoSub(uCal.g_CameraRangeMinC);
                    g_Form.InudHighLimitAbs_Maximum = (decimal)uUtility.MetricToCurrUnits_TempNoSub(uCal.g_CameraRangeMaxC);
                    if (uGraphics.g_RegSelected > uGraphics.GL_REGION_ID_NONE)
                    {
                        g_Form.InudHighLimitAbs_Value = (decimal)uUtility.MetricToCurrUnits_TempNoSub(g_HighLimAbsC[uGraphics.g_RegSelected]);
                    }
                    else
                    {
                        g_Form.InudHighLimitAbs_Value = (decimal)uUtility.MetricToCurrUnits_TempNoSub(g_DefHighLimAbs);
                    }
                    g_Form.IlblDegreeLimHi_Text = uUtility.g_DegreeString;
                }
                if (processChange_)
                {
                    applyNewRegionSettings(false);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Stores the absolute low limit, never letting it rise above the matching high limit;
        /// otherwise the same steps as SetIni_HighLimitAbs.
        /// </summary>
        static public void SetIni_LowLimitAbs(double newLowLimitAbsC_, bool processChange_)
        {
            try
            {
                if (uGraphics.g_RegSelected > uGraphics.GL_REGION_ID_NONE)
                {
                    // Example: with a high limit of 40, a new low limit of 45 is stored as 40.
                    if (newLowLimitAbsC_ > g_HighLimAbsC[uGraphics.g_RegSelected])
                    {
                        g_LowLimAbsC[uGraphics.g_RegSelected] = g_HighLimAbsC[uGraphics.g_RegSelected];
                    }
                    else
                    {
                        g_LowLimAbsC[uGraphics.g_RegSelected] = newLowLimitAbsC_;
                    }
                }
                else
                {
                    if (newLowLimitAbsC_ > g_DefHighLimAbs)
                    {
                        g_DefLowLimAbs = g_DefHighLimAbs;
                    }
                    else
                    {
                        g_DefLowLimAbs = newLowLimitAbsC_;
                    }
                }
                if (g_FLoaded)
                {
                    g_Form.InudLowLimitAbs_Maximum = Decimal.MaxValue;
                    g_Form.InudLowLimitAbs_Minimum = (decimal)uUtility.MetricToCurrUnits_TempNoSub(uCal.g_CameraRangeMinC);
                    g_Form.InudLowLimitAbs_Maximum = (decimal)uUtility.MetricToCurrUnits_TempNoSub(uCal.g_CameraRangeMaxC);
                    if (uGraphics.g_RegSelected > uGraphics.GL_REGION_ID_NONE)
                    {
                        g_Form.InudLowLimitAbs_Value = (decimal)uUtility.MetricToCurrUnits_TempNoSub(g_LowLimAbsC[uGraphics.g_RegSelected]);
                    }
                    else
                    {
                        g_Form.InudLowLimitAbs_Value = (decimal)uUtility.MetricToCurrUnits_TempNoSub(g_DefLowLimAbs);
                    }
                    g_Form.IlblDegreeLimLo_Text = uUtility.g_DegreeString;
                }
                if (processChange_)
                {
                    applyNewRegionSettings(false);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Stores the high limit used in subtraction mode, never below the matching low limit, and
        /// shows it with the delta conversion.
        /// </summary>
        static public void SetIni_HighLimitSub(double newHighLimitSubC_, bool processChange_)
        {
            try
            {
                if (uGraphics.g_RegSelected > uGraphics.GL_REGION_ID_NONE)
                {
                    if (newHighLimitSubC_ < g_LowLimSubC[uGraphics.g_RegSelected])
                    {
                        g_HighLimSubC[uGraphics.g_RegSelected] = g_LowLimSubC[uGraphics.g_RegSelected];
                    }
                    else
                    {
                        g_HighLimSubC[uGraphics.g_RegSelected] = newHighLimitSubC_;
                    }
                }
                else
                {
                    if (newHighLimitSubC_ < g_DefLowLimSub)
                    {
                        g_DefHighLimSub = g_DefLowLimSub;
                    }
                    else
                    {
                        g_DefHighLimSub = newHighLimitSubC_;
                    }
                }
                if (g_FLoaded)
                {
                    g_Form.InudHighLimitSub_Maximum = Decimal.MaxValue;
                    // Subtraction limits are temperature differences, so they use the delta
                    // conversion and the 16-bit temperature range instead of the camera range.
                    g_Form.InudHighLimitSub_Minimum = (decimal)uUtility.MetricToCurrUnits_TempDelta(uCal.g_16BitMinTempC);
                    g_Form.InudHighLimitSub_Maximum = (decimal)uUtility.MetricToCurrUnits_TempDelta(uCal.g_16BitMaxTempC);
                    if (uGraphics.g_RegSelected > uGraphics.GL_REGION_ID_NONE)
                    {
                        g_Form.InudHighLimitSub_Value = (decimal)uUtility.MetricToCurrUnits_TempDelta(g_HighLimSubC[uGraphics.g_RegSelected]);
                    }
                    else
                    {
                        g_Form.InudHighLimitSub_Value = (decimal)uUtility.MetricToCurrUnits_TempDelta(g_DefHighLimSub);
                    }
                    g_Form.IlblDegreeLimHiSub_Text = uUtility.g_DegreeString;
                }
                if (processChange_)
                {
                    applyNewRegionSettings(false);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Stores the low limit used in subtraction mode, never above the matching high limit;
        /// otherwise the same steps as SetIni_HighLimitSub.
        /// </summary>
        static public void SetIni_LowLimitSub(double newLowLimitSubC_, bool processChange_)
        {
            try
            {
                if (uGraphics.g_RegSelected > uGraphics.GL_REGION_ID_NONE)
                {
                    if (newLowLimitSubC_ > g_HighLimSubC[uGraphics.g_RegSelected])
                    {
                        g_LowLimSubC[uGraphics.g_RegSelected] = g_HighLimSubC[uGraphics.g_RegSelected];
                    }
                    else
                    {
                        g_LowLimSubC[uGraphics.g_RegSelected] = newLowLimitSubC_;
                    }
                }
                else
                {
                    if (newLowLimitSubC_ > g_DefHighLimSub)
                    {
                        g_DefLowLimSub = g_DefHighLimSub;
                    }
                    else
                    {
                        g_DefLowLimSub = newLowLimitSubC_;
                    }
                }
                if (g_FLoaded)
                {
                    g_Form.InudLowLimitSub_Maximum = Decimal.MaxValue;
                    g_Form.InudLowLimitSub_Minimum = (decimal)uUtility.MetricToCurrUnits_TempDelta(uCal.g_16BitMinTempC);
                    g_Form.InudLowLimitSub_Maximum = (decimal)uUtility.MetricToCurrUnits_TempDelta(uCal.g_16BitMaxTempC);
                    if (uGraphics.g_RegSelected > uGraphics.GL_REGION_ID_NONE)
                    {
                        g_Form.InudLowLimitSub_Value = (decimal)uUtility.MetricToCurrUnits_TempDelta(g_LowLimSubC[uGraphics.g_RegSelected]);
                    }
                    else
                    {
                        g_Form.InudLowLimitSub_Value = (decimal)uUtility.MetricToCurrUnits_TempDelta(g_DefLowLimSub);
                    }
                    g_Form.IlblDegreeLimLoSub_Text = uUtility.g_DegreeString;
                }
                if (processChange_)
                {
                    applyNewRegionSettings(false);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        #region INI FILE

        // Save and Load

        static public void saveINI(string filename_)
        {
            try
            {
                // Only the default set and the form position are written, all under the
                // RegionSettings section; per-region settings are not saved by this method.
                WritePrivateProfileString("RegionSettings", "Name", g_DefName, filename_);
                // The d format writes the enum as its number, which LoadINI reads back as an
                // integer and range checks.
                WritePrivateProfileString("RegionSettings", "TestStat", g_DefTestStat.ToString("d"), filename_);
                WritePrivateProfileString("RegionSettings", "HighLimAbs", g_DefHighLimAbs.ToString(), filename_);
                WritePrivateProfileString("RegionSettings", "LowLimAbs", g_DefLowLimAbs.ToString(), filename_);
                WritePrivateProfileString("RegionSettings", "HighLimSub", g_DefHighLimSub.ToString(), filename_);
                WritePrivateProfileString("RegionSettings", "LowLimSub", g_DefLowLimSub.ToString(), filename_);
                WritePrivateProfileString("RegionSettings", "Emissivity", g_DefEmissivity.ToString(), filename_);

                WritePrivateProfileString("RegionSettings", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("RegionSettings", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Reads the default set and form position from the RegionSettings section, passing each
        /// value through a uUtility check with a range and a fallback, so a missing or bad entry
        /// yields a usable value. Per-region settings are not loaded here.
        /// </summary>
        static public void LoadINI(string filename_)
        {
            StringBuilder stringReturned1 = null;
            int charsReturned1 = 0;

            try
            {
                // One buffer of 50 characters is reused for every key, and the same size is passed
                // to GetPrivateProfileString, so longer values are cut short.
                stringReturned1 = new StringBuilder(50);

                // Region Settings 
                charsReturned1 = Convert.ToInt32(GetPrivateProfileString("RegionSettings", "Name", NAME_DEFAULT, stringReturned1, 50, filename_));
                // The name may use letters, digits, underscore, dash and space, with 0 to
                // NAME_LENGTH_MAX characters; anything else falls back to NAME_DEFAULT.
                g_DefName = uUtility.CheckString(stringReturned1.ToString(), "Name", uUtility.E_StringType.letNumUnderDashSpace, 0, NAME_LENGTH_MAX, NAME_DEFAULT, true);

                charsReturned1 = Convert.ToInt32(GetPrivateProfileString("RegionSettings", "TestStat", "", stringReturned1, 50, filename_));
                // Accepted range runs from none to maxAndMin.
                g_DefTestStat = (E_Stat)uUtility.CheckInt32Range(uINI.FormatReturnedString(stringReturned1, charsReturned1), "Region Settings: Test Stat", (int)E_Stat.none, (int)E_Stat.maxAndMin, (int)TEST_STAT_DEFAULT, true, true);

                charsReturned1 = Convert.ToInt32(GetPrivateProfileString("RegionSettings", "HighLimAbs", "", stringReturned1, 50, filename_));
                // A missing or bad high limit falls back to the camera maximum and a bad low limit
                // to the camera minimum, so fallbacks give the widest window; the two are not
                // checked against each other here.
                g_DefHighLimAbs = uUtility.CheckDouble(uINI.FormatReturnedString(stringReturned1, charsReturned1), "Region Settings: High Limit", uCal.g_CameraRangeMinC, uCal.g_CameraRangeMaxC, uCal.g_CameraRangeMaxC, true, true);

                charsReturned1 = Convert.ToInt32(GetPrivateProfileString("RegionSettings", "LowLimAbs", "", stringReturned1, 50, filename_));
                g_DefLowLimAbs = uUtility.CheckDouble(uINI.FormatReturnedString(stringReturned1, charsReturned1), "Region Settings: Low Limit", uCal.g_CameraRangeMinC, uCal.g_CameraRangeMaxC, uCal.g_CameraRangeMinC, true, true);

                charsReturned1 = Convert.ToInt32(GetPrivateProfileString("RegionSettings", "HighLimSub", "", stringReturned1, 50, filename_));
                // Subtraction limits use the 16-bit temperature range, with the same widest-window
                // fallbacks as the absolute limits.
                g_DefHighLimSub = uUtility.CheckDouble(uINI.FormatReturnedString(stringReturned1, charsReturned1), "Region Settings: Image Subtraction High Limit", uCal.g_16BitMinTempC, uCal.g_16BitMaxTempC, uCal.g_16BitMaxTempC, true, true);

                charsReturned1 = Convert.ToInt32(GetPrivateProfileString("RegionSettings", "LowLimSub", "", stringReturned1, 50, filename_));
                g_DefLowLimSub = uUtility.CheckDouble(uINI.FormatReturnedString(stringReturned1, charsReturned1), "Region Settings: Image Subtraction Low Limit", uCal.g_16BitMinTempC, uCal.g_16BitMaxTempC, uCal.g_16BitMinTempC, true, true);

                charsReturned1 = Convert.ToInt32(GetPrivateProfileString("RegionSettings", "Emissivity", "", stringReturned1, 50, filename_));
                // Emissivity is limited to 0.01 through 1.0 with 1.0 as fallback, so a file
                // without it gives no emissivity correction.
                g_DefEmissivity = uUtility.CheckDouble(uINI.FormatReturnedString(stringReturned1, charsReturned1), "Region Settings: Emissivity", EMISSIVITY_MIN, EMISSIVITY_MAX, EMISSIVITY_DEFAULT, true, true);

                charsReturned1 = Convert.ToInt32(GetPrivateProfileString("RegionSettings", "WindowTop", "", stringReturned1, 50, filename_));
                // The position is limited by the primary screen size minus 100 pixels, keeping the
                // form's corner on that screen, with 0 as fallback.
                g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(stringReturned1, charsReturned1), "Region Settings: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);

                charsReturned1 = Convert.ToInt32(GetPrivateProfileString("RegionSettings", "WindowLeft", "", stringReturned1, 50, filename_));
                g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(stringReturned1, charsReturned1), "Region Settings: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        #endregion
    }
}
