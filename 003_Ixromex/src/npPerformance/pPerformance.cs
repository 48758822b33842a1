/*
 * Holds the readings shown in the performance window as public static fields, each value paired
 * with an Enable flag, plus the window position. The value fields are not assigned in this class.
 * DisplayTiming writes each enabled value into its label on g_Form, integers with no decimals and
 * doubles with three, unless g_FreezeUpdates is set. EnableAll switches every flag at once and
 * ClearInfo blanks every label. There is no static constructor, so all flags start false and
 * DisplayTiming shows nothing until they are set. LoadINI and SaveINI persist only WindowTop and
 * WindowLeft in the "Performance" section.
 */
#region Using

using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Ixromex.npException;
using Ixromex.nuINI;
using Ixromex.nuUtility;
using Ixromex.nvPerformance;

#endregion


namespace Ixromex.npPerformance
{
    /// <summary>
    /// Every field is public and static, and nothing in the class locks, so the values and flags
    /// are shared by whatever code writes them.
    /// </summary>
    static class pPerformance
    {
        #region Variables

        //Window Defaults
        public static int     g_WindowTop;
        /// <summary>
        /// Only a position is kept here, with no size fields, so the window's size is not persisted
        /// by this class.
        /// </summary>
        public static int     g_WindowLeft;

        //Local Variables
        public static bool g_FLoaded;

        //Global Variables
        public static vPerformance g_Form;
        /// <summary>
        /// While true, DisplayTiming leaves every label as it is. EnableAll and ClearInfo do not
        /// look at it.
        /// </summary>
        public static bool         g_FreezeUpdates;

        /// <summary>
        /// Each line pairs a value with the flag that lets DisplayTiming show it; the int values on
        /// these first lines are formatted with "{0:0}".
        /// </summary>
        public static int  g_ProcessThreads;         public static bool g_ProcessThreadsEnable;
        public static int  g_ProcessHandles;         public static bool g_ProcessHandlesEnable;
        public static int  g_MsmqMessages;           public static bool g_MsmqMessagesEnable;
        /// <summary>
        /// From here the values are doubles, formatted with three decimals by DisplayTiming.
        /// </summary>
        public static double  g_FreeTime;            public static bool g_FreeTimeEnable;
        public static double  g_ProcessImage;        public static bool g_ProcessImageEnable;
        public static double  g_PrepCaptured;        public static bool g_PrepCapturedEnable;
        public static double  g_PrepCapturedInternal;public static bool g_PrepCapturedInternalEnable;
        public static double  g_CalImage;            public static bool g_CalImageEnable;
        public static double  g_ApplyNuc;            public static bool g_ApplyNucEnable;
        public static double  g_ApplyBpr;            public static bool g_ApplyBprEnable;
        public static double  g_ApplyLookup;         public static bool g_ApplyLookupEnable;
        public static double  g_LensCal;             public static bool g_LensCalEnable;
        public static double  g_ApplyUniCorr;        public static bool g_ApplyUniCorrEnable;
        public static double  g_RawMinMax;           public static bool g_RawMinMaxEnable;
        public static double  g_LensSpanOffset;      public static bool g_LensSpanOffsetEnable;
        public static double  g_StrayComp;           public static bool g_StrayCompEnable;
        public static double  g_BackgroundComp;      public static bool g_BackgroundCompEnable;
        public static double  g_ImageAveraging;      public static bool g_ImageAveragingEnable;
        public static double  g_ImageMean;           public static bool g_ImageMeanEnable;
        public static double  g_AllRegionsMask;      public static bool g_AllRegionsMaskEnable;
        public static double  g_EmissTable;          public static bool g_EmissTableEnable;
        public static double  g_EmissTableInternal;  public static bool g_EmissTableInternalEnable;
        public static double  g_Smoothing;           public static bool g_SmoothingEnable;
        public static double  g_SmoothingInternal;   public static bool g_SmoothingInternalEnable;
        public static double  g_RegStats;            public static bool g_RegStatsEnable;
        /// <summary>
        /// This value has no flag of its own; it and g_RegStatsInternal1 are both gated by
        /// g_RegStatsInternalEnable on the next line.
        /// </summary>
        public static double  g_RegStatsInternal0;
        public static double  g_RegStatsInternal1;   public static bool g_RegStatsInternalEnable;
        public static double  g_TestAllRegions;      public static bool g_TestAllRegionsEnable;
        public static double  g_ProcessingRate;      public static bool g_ProcessingRateEnable;
        public static double  g_ProcessingRateInternal; public static bool g_ProcessingRateInternalEnable;
        public static double  g_ImageStability;      public static bool g_ImageStabilityEnable;
        public static double  g_ImageStabilityInternal; public static bool g_ImageStabilityInternalEnable;
        public static double  g_UpdateGraphs;        public static bool g_UpdateGraphsEnable;
        public static double  g_SpotCursor;          public static bool g_SpotCursorEnable;
        public static double  g_MergeOverlay;        public static bool g_MergeOverlayEnable;
        public static double  g_CreateGraphics;      public static bool g_CreateGraphicsEnable;
        public static double  g_DisplayImageUpdate;  public static bool g_DisplayImageUpdateEnable;
        public static double  g_DisplayGraphicsUpdate;   public static bool g_DisplayGraphicsUpdateEnable;
        public static double  g_NucInterpolation;    public static bool g_NucInterpolationEnable;
        public static double  g_CreateLookup;        public static bool g_CreateLookupEnable;
        public static double  g_CreateLensCalLookup; public static bool g_CreateLensCalLookupEnable;
        public static double  g_ShutterlessComp;     public static bool g_ShutterlessCompEnable;
        public static double  g_Histogram;           public static bool g_HistogramEnable;
        public static double  g_HistogramInternal;   public static bool g_HistogramInternalEnable;
        public static double  g_LineProfile;         public static bool g_LineProfileEnable;
        public static double  g_LineProfileInternal; public static bool g_LineProfileInternalEnable;
        public static double  g_StripChart;          public static bool g_StripChartEnable;
        /// <summary>
        /// From here the values are integers again and are shown with no decimals.
        /// </summary>
        public static int g_NucLock;                 public static bool g_NucLockEnable;
        public static int g_BprLock;                 public static bool g_BprLockEnable;
        public static int g_LookupLock;              public static bool g_LookupLockEnable;
        public static int g_LensCalLookupLock;       public static bool g_LensCalLookupLockEnable;
        public static int g_EmissLookupLock;         public static bool g_EmissLookupLockEnable;
        public static int g_TouchupLock;             public static bool g_TouchupLockEnable;
        public static int g_DeleteAllGraphicsLock;   public static bool g_DeleteAllGraphicsLockEnable;
        public static int g_UpdateDisplayImageLock;  public static bool g_UpdateDisplayImageLockEnable;
        public static int g_UpdateDisplayGraphicsLock; public static bool g_UpdateDisplayGraphicsLockEnable;
        public static int g_HistoLock;               public static bool g_HistoLockEnable;
        public static int g_LineProfLock;            public static bool g_LineProfLockEnable;
        public static int g_ShutterlessCompLock;     public static bool g_ShutterlessCompLockEnable;

        #endregion
        #region Statements

        /// <summary>
        /// Same Win32 INI reader as used for the messages window: copies at most Size characters
        /// into RetVal and returns how many were copied.
        /// </summary>
        [DllImport("kernel32")]
            static extern int GetPrivateProfileString(
                string Section, string Key, string Default,
                StringBuilder RetVal, int Size, string FilePath);
        /// <summary>
        /// Win32 INI writer; SaveINI does not check its return value.
        /// </summary>
        [DllImport("kernel32")]
            static extern int WritePrivateProfileString(
                string section, string key, string val, string filePath);

        #endregion
        #region Methods

        /// <summary>
        /// Same pattern as the messages window: create the form if there is none or it was
        /// disposed, then show it owned by owner_, or restore and activate it when g_FLoaded is
        /// set. There is no try/catch here, so an exception reaches the caller.
        /// </summary>
        public static void Showform(Form owner_)
        {
            if (g_FLoaded == false)
            {
                if (g_Form == null)
                {
                    g_Form = new vPerformance();
                }
                if (g_Form.IsDisposed)
                {
                    g_Form = new vPerformance();
                }
                g_Form.Show(owner_);
            }
            else
            {
                g_Form.WindowState = FormWindowState.Normal;
                g_Form.Activate();
            }
        }

        //***************************************************************************

        public static void DisplayTiming()
        {
            try
            {
                // Labels are written straight through g_Form's properties with no InvokeRequired
                // check, and g_Form is not null-checked. If it is null, the NullReferenceException
                // is caught below and handed to ProcessException.
                if (g_FreezeUpdates == false)
                {
                    // "{0:0}" prints an int as a plain whole number, e.g. 37 becomes "37"; the two
                    // lines after use the same format.
                    if (g_ProcessThreadsEnable == true)
                    {
                        g_Form.IlblProcessThreads_Text = string.Format("{0:0}", g_ProcessThreads);
                    }
                    if (g_ProcessHandlesEnable == true)
                    {
                        g_Form.IlblProcessHandles_Text = string.Format("{0:0}", g_ProcessHandles);
                    }
                    if (g_MsmqMessagesEnable == true)
                    {
                        g_Form.IlblMsmqMessages_Text = string.Format("{0:0}", g_MsmqMessages);
                    }
                    if (g_FreeTimeEnable == true)
                    {
                        // "{0:0.000}" rounds to three decimals in the current culture, e.g.
                        // 12.34567 becomes "12.346" and 0.5 becomes "0.500".
                        g_Form.IlblFreeTime_Text = string.Format("{0:0.000}", g_FreeTime);
                    }
                    if (g_ProcessImageEnable == true)
                    {
                        g_Form.IlblProcessImage_Text = string.Format("{0:0.000}", g_ProcessImage);
                    }                 
                    if (g_PrepCapturedEnable == true)
                    {
                        g_Form.IlblPrepCaptured_Text = string.Format("{0:0.000}", g_PrepCaptured);
                    }                 
                    if (g_PrepCapturedInternalEnable == true)
                    {
                        g_Form.IlblPrepCapturedInternal_Text = string.Format("{0:0.000}", g_PrepCapturedInternal);
                    }                 
                    if (g_CalImageEnable == true)
                    {
                        g_Form.IlblCalImage_Text = string.Format("{0:0.000}", g_CalImage);
                    }                 
                    if (g_ApplyNucEnable == true)
                    {
                        g_Form.IlblApplyNuc_Text = string.Format("{0:0.000}", g_ApplyNuc);
                    }                 
                    if (g_ApplyBprEnable == true)
                    {
                        g_Form.IlblApplyBpr_Text = string.Format("{0:0.000}", g_ApplyBpr);
                    }                 
                    if (g_ApplyLookupEnable == true)
                    {
                        g_Form.IlblApplyLookup_Text = string.Format("{0:0.000}", g_ApplyLookup);
                    }                 
                    if (g_LensCalEnable == true)
                    {
                        g_Form.IlblLensCal_Text = string.Format("{0:0.000}", g_LensCal);
                    }                 
                    if (g_ApplyUniCorrEnable == true)
                    {
                        g_Form.IlblApplyUniCorr_Text = string.Format("{0:0.000}", g_ApplyUniCorr);
                    }                 
                    if (g_RawMinMaxEnable == true)
                    {
                        g_Form.IlblRawMinMax_Text = string.Format("{0:0.000}", g_RawMinMax);
                    }                 
                    if (g_LensSpanOffsetEnable == true)
                    {
                        g_Form.IlblLensSpanOffset_Text = string.Format("{0:0.000}", g_LensSpanOffset);
                    }                 
                    if (g_StrayCompEnable == true)
                    {
                        g_Form.IlblStrayComp_Text = string.Format("{0:0.000}", g_StrayComp);
                    }                 
                    if (g_BackgroundCompEnable == true)
                    {
                        g_Form.IlblBackgroundComp_Text = string.Format("{0:0.000}", g_BackgroundComp);
                    }                 
                    if (g_ImageAveragingEnable == true)
                    {
                        g_Form.IlblImageAveraging_Text = string.Format("{0:0.000}", g_ImageAveraging);
                    }                 
                    if (g_ImageMeanEnable == true)
                    {
                        g_Form.IlblImageMean_Text = string.Format("{0:0.000}", g_ImageMean);
                    }                 
                    if (g_AllRegionsMaskEnable == true)
                    {
                        g_Form.IlblAllRegionsMask_Text = string.Format("{0:0.000}", g_AllRegionsMask);
                    }                 
                    if (g_EmissTableEnable == true)
                    {
                        g_Form.IlblEmissTable_Text = string.Format("{0:0.000}", g_EmissTable);
                    }                 
                    if (g_EmissTableInternalEnable == true)
                    {
                        g_Form.IlblEmissTableInternal_Text = string.Format("{0:0.000}", g_EmissTableInternal);
                    }                 
                    if (g_SmoothingEnable == true)
                    {
                        g_Form.IlblSmoothing_Text = string.Format("{0:0.000}", g_Smoothing);
                    }                 
                    if (g_SmoothingInternalEnable == true)
                    {
                        g_Form.IlblSmoothingInternal_Text = string.Format("{0:0.000}", g_SmoothingInternal);
                    }                 
                    if (g_RegStatsEnable == true)
                    {
                        g_Form.IlblRegStats_Text = string.Format("{0:0.000}", g_RegStats);
                    }                 
                    // Both RegStatsInternal labels test the same flag, so they are shown or left
                    // untouched together.
                    if (g_RegStatsInternalEnable == true)
                    {
                        g_Form.IlblRegStatsInternal0_Text = string.Format("{0:0.000}", g_RegStatsInternal0);
                    }                 
                    if (g_RegStatsInternalEnable == true)
                    {
                        g_Form.IlblRegStatsInternal1_Text = string.Format("{0:0.000}", g_RegStatsInternal1);
                    }                 
                    if (g_TestAllRegionsEnable == true)
                    {
                        g_Form.IlblTestAllRegions_Text = string.Format("{0:0.000}", g_TestAllRegions);
                    }                 
                    if (g_ProcessingRateEnable == true)
                    {
                        g_Form.IlblProcessingRate_Text = string.Format("{0:0.000}", g_ProcessingRate);
                    }                 
                    if (g_ProcessingRateInternalEnable == true)
                    {
                        g_Form.IlblProcessingRateInternal_Text = string.Format("{0:0.000}", g_ProcessingRateInternal);
                    }
                    // The label names use Stability while the fields use ImageStability; this is
                    // where each field is matched to its label.
                    if (g_ImageStabilityEnable == true)
                    {
                        g_Form.IlblStability_Text = string.Format("{0:0.000}", g_ImageStability);
                    }
                    if (g_ImageStabilityInternalEnable == true)
                    {
                        g_Form.IlblStabilityInternal_Text = string.Format("{0:0.000}", g_ImageStabilityInternal);
                    }
                    if (g_UpdateGraphsEnable == true)
                    {
                        g_Form.IlblUpdateGraphs_Text = string.Format("{0:0.000}", g_UpdateGraphs);
                    }                 
                    if (g_SpotCursorEnable == true)
                    {
                        g_Form.IlblSpotCursor_Text = string.Format("{0:0.000}", g_SpotCursor);
                    }                 
                    if (g_MergeOverlayEnable == true)
                    {
                        g_Form.IlblMergeOverlay_Text = string.Format("{0:0.000}", g_MergeOverlay);
                    }                      
                    if (g_CreateGraphicsEnable == true)
                    {
                        g_Form.IlblCreateGraphics_Text = string.Format("{0:0.000}", g_CreateGraphics);
                    }                 
                    if (g_DisplayImageUpdateEnable == true)
                    {
                        g_Form.IlblDisplayImageUpdate_Text = string.Format("{0:0.000}", g_DisplayImageUpdate);
                    }                 
                    if (g_DisplayGraphicsUpdateEnable == true)
                    {
                        // A label whose flag is false keeps whatever text it last had; only
                        // ClearInfo blanks labels.
                        g_Form.IlblDisplayGraphicsUpdate_Text = string.Format("{0:0.000}", g_DisplayGraphicsUpdate);
                    }                                          
                    if (g_NucInterpolationEnable == true)
                    {
                        g_Form.IlblNucInterpolation_Text = string.Format("{0:0.000}", g_NucInterpolation);
                    }                 
                    if (g_CreateLookupEnable == true)
                    {
                        g_Form.IlblCreateLookup_Text = string.Format("{0:0.000}", g_CreateLookup);
                    }                 
                    if (g_CreateLensCalLookupEnable == true)
                    {
                        g_Form.IlblCreateLensCalLookup_Text = string.Format("{0:0.000}", g_CreateLensCalLookup);
                    }                 
                    if (g_ShutterlessCompEnable == true)
                    {
                        g_Form.IlblShutterlessComp_Text = string.Format("{0:0.000}", g_ShutterlessComp);
                    }                 
                    if (g_HistogramEnable == true)
                    {
                        g_Form.IlblHistogram_Text = string.Format("{0:0.000}", g_Histogram);
                    }                 
                    if (g_HistogramInternalEnable == true)
                    {
                        g_Form.IlblHistogramInternal_Text = string.Format("{0:0.000}", g_HistogramInternal);
                    }                 
                    if (g_LineProfileEnable == true)
                    {
                        g_Form.IlblLineProfile_Text = string.Format("{0:0.000}", g_LineProfile);
                    }                 
                    if (g_LineProfileInternalEnable == true)
                    {
                        g_Form.IlblLineProfileInternal_Text = string.Format("{0:0.000}", g_LineProfileInternal);
                    }                 
                    if (g_StripChartEnable == true)
                    {
                        g_Form.IlblStripChart_Text = string.Format("{0:0.000}", g_StripChart);
                    }                
                    // From g_NucLock onward the values are ints, so the format goes back to
                    // "{0:0}".
                    if (g_NucLockEnable == true)
                    {
                        g_Form.IlblNucLock_Text = string.Format("{0:0}", g_NucLock);
                    }                 
                    if (g_BprLockEnable == true)
                    {
                        g_Form.IlblBprLock_Text = string.Format("{0:0}", g_BprLock);
                    }                 
                    if (g_LookupLockEnable == true)
                    {
                        g_Form.IlblLookupLock_Text = string.Format("{0:0}", g_LookupLock);
                    }                 
                    if (g_LensCalLookupLockEnable == true)
                    {
                        g_Form.IlblLensCalLookupLock_Text = string.Format("{0:0}", g_LensCalLookupLock);
                    }                 
                    if (g_EmissLookupLockEnable == true)
                    {
                        g_Form.IlblEmissLookupLock_Text = string.Format("{0:0}", g_EmissLookupLock);
                    }                 
                    if (g_TouchupLockEnable == true)
                    {
                        g_Form.IlblTouchupLock_Text = string.Format("{0:0}", g_TouchupLock);
                    }                 
                    if (g_UpdateDisplayImageLockEnable == true)
                    {
                        g_Form.IlblUpdateDisplayImageLock_Text = string.Format("{0:0}", g_UpdateDisplayImageLock);
                    }                 
                    if (g_UpdateDisplayGraphicsLockEnable == true)
                    {
                        g_Form.IlblUpdateDisplayGraphicsLock_Text = string.Format("{0:0}", g_UpdateDisplayGraphicsLock);
                    }                 
                    // The update order differs from the declaration order (DeleteAllGraphicsLock
                    // after UpdateDisplayGraphicsLock); each label is set independently, so order
                    // has no effect on the result.
                    if (g_DeleteAllGraphicsLockEnable == true)
                    {
                        g_Form.IlblDeleteAllGraphicsLock_Text = string.Format("{0:0}", g_DeleteAllGraphicsLock);
                    }                 
                    if (g_HistoLockEnable == true)
                    {
                        g_Form.IlblHistoLock_Text = string.Format("{0:0}", g_HistoLock);
                    }                 
                    if (g_LineProfLockEnable == true)
                    {
                        g_Form.IlblLineProfLock_Text = string.Format("{0:0}", g_LineProfLock);
                    }                    
                    if (g_ShutterlessCompLockEnable == true)
                    {
                        g_Form.IlblShutterlessCompLock_Text = string.Format("{0:0}", g_ShutterlessCompLock);
                    }                
                }
            }
            catch (Exception ex_)
            {
                // An exception partway through leaves earlier labels updated and later ones
                // unchanged until the next call.
                pException.ProcessException(ex_, true);
            }
        }

        //***************************************************************************

        public static void EnableAll(bool enable_)
        {
            try
            {
                // Sets only the flags. The values and g_FreezeUpdates are untouched, so the next
                // DisplayTiming shows whatever values are currently stored.
                g_ProcessThreadsEnable = enable_;
                g_ProcessHandlesEnable = enable_;
                g_MsmqMessagesEnable = enable_;
                g_FreeTimeEnable = enable_;
                g_ProcessImageEnable = enable_;
                g_PrepCapturedEnable = enable_;
                g_PrepCapturedInternalEnable = enable_;
                g_CalImageEnable = enable_;
                g_ApplyNucEnable = enable_;
                g_ApplyBprEnable = enable_;
                g_ApplyLookupEnable = enable_;
                g_LensCalEnable = enable_;
                g_ApplyUniCorrEnable = enable_;
                g_RawMinMaxEnable = enable_;
                g_LensSpanOffsetEnable = enable_;
                g_StrayCompEnable = enable_;
                g_BackgroundCompEnable = enable_;
                g_ImageAveragingEnable = enable_;
                g_ImageMeanEnable = enable_;
                g_AllRegionsMaskEnable = enable_;
                g_EmissTableEnable = enable_;
                g_EmissTableInternalEnable = enable_;
                g_SmoothingEnable = enable_;
                g_SmoothingInternalEnable = enable_;
                g_RegStatsEnable = enable_;
                // This one flag covers both RegStatsInternal0 and RegStatsInternal1.
                g_RegStatsInternalEnable = enable_;
                g_RegStatsInternalEnable = enable_;
                g_TestAllRegionsEnable = enable_;
                g_ProcessingRateEnable = enable_;
                g_ProcessingRateInternalEnable = enable_;
                g_ImageStabilityEnable = enable_;
                g_ImageStabilityInternalEnable = enable_;
                g_UpdateGraphsEnable = enable_;
                g_SpotCursorEnable = enable_;
                g_MergeOverlayEnable = enable_;
                g_CreateGraphicsEnable = enable_;
                g_DisplayImageUpdateEnable = enable_;
                g_DisplayGraphicsUpdateEnable = enable_;
                g_NucInterpolationEnable = enable_;
                g_CreateLookupEnable = enable_;
                g_CreateLensCalLookupEnable = enable_;
                g_ShutterlessCompEnable = enable_;
                g_HistogramEnable = enable_;
                g_HistogramInternalEnable = enable_;
                g_LineProfileEnable = enable_;
                g_LineProfileInternalEnable = enable_;
                g_StripChartEnable = enable_;
                // The flags for the integer entries follow, set the same way as the doubles above.
                g_NucLockEnable = enable_;
                g_BprLockEnable = enable_;
                g_LookupLockEnable = enable_;
                g_LensCalLookupLockEnable = enable_;
                g_EmissLookupLockEnable = enable_;
                g_TouchupLockEnable = enable_;
                g_UpdateDisplayImageLockEnable = enable_;
                g_UpdateDisplayGraphicsLockEnable = enable_;
                g_DeleteAllGraphicsLockEnable = enable_;
                g_HistoLockEnable = enable_;
                g_LineProfLockEnable = enable_;
                g_ShutterlessCompLockEnable = enable_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        //****************************************************************************

        public static void ClearInfo()
        {
            try
            {
                // Every label is blanked regardless of its flag or g_FreezeUpdates, and the field
                // values are left as they are, so the next DisplayTiming refills the enabled
                // labels. g_Form must exist; otherwise the exception goes to ProcessException.
                g_Form.IlblProcessThreads_Text = "";
                g_Form.IlblProcessHandles_Text = "";
                g_Form.IlblMsmqMessages_Text = "";
                g_Form.IlblFreeTime_Text = "";
                g_Form.IlblProcessImage_Text = "";
                g_Form.IlblPrepCaptured_Text = "";
                g_Form.IlblPrepCapturedInternal_Text = "";
                g_Form.IlblCalImage_Text = "";
                g_Form.IlblApplyNuc_Text = "";
                g_Form.IlblApplyBpr_Text = "";
                g_Form.IlblApplyLookup_Text = "";
                g_Form.IlblLensCal_Text = "";
                g_Form.IlblApplyUniCorr_Text = "";
                g_Form.IlblRawMinMax_Text = "";
                g_Form.IlblLensSpanOffset_Text = "";
                g_Form.IlblStrayComp_Text = "";
                g_Form.IlblBackgroundComp_Text = "";
                g_Form.IlblImageAveraging_Text = "";
                g_Form.IlblImageMean_Text = "";
                g_Form.IlblAllRegionsMask_Text = "";
                g_Form.IlblEmissTable_Text = "";
                g_Form.IlblEmissTableInternal_Text = "";
                g_Form.IlblSmoothing_Text = "";
                g_Form.IlblSmoothingInternal_Text = "";
                g_Form.IlblRegStats_Text = "";
                // Both RegStatsInternal labels are cleared here even though they share one flag.
                g_Form.IlblRegStatsInternal0_Text = "";
                g_Form.IlblRegStatsInternal1_Text = "";
                g_Form.IlblTestAllRegions_Text = "";
                g_Form.IlblProcessingRate_Text = "";
                g_Form.IlblProcessingRateInternal_Text = "";
                g_Form.IlblStability_Text = "";
                g_Form.IlblStabilityInternal_Text = "";
                g_Form.IlblUpdateGraphs_Text = "";
                g_Form.IlblSpotCursor_Text = "";
                g_Form.IlblMergeOverlay_Text = "";
                g_Form.IlblCreateGraphics_Text = "";
                g_Form.IlblDisplayImageUpdate_Text = "";
                g_Form.IlblDisplayGraphicsUpdate_Text = "";
                g_Form.IlblNucInterpolation_Text = "";
                g_Form.IlblCreateLookup_Text = "";
                g_Form.IlblCreateLensCalLookup_Text = "";
                g_Form.IlblShutterlessComp_Text = "";
                g_Form.IlblHistogram_Text = "";
                g_Form.IlblHistogramInternal_Text = "";
                g_Form.IlblLineProfile_Text = "";
                g_Form.IlblLineProfileInternal_Text = "";
                g_Form.IlblStripChart_Text = "";
                g_Form.IlblNucLock_Text = "";
                g_Form.IlblBprLock_Text = "";
                g_Form.IlblLookupLock_Text = "";
                g_Form.IlblLensCalLookupLock_Text = "";
                g_Form.IlblEmissLookupLock_Text = "";
                g_Form.IlblTouchupLock_Text = "";
                g_Form.IlblUpdateDisplayImageLock_Text = "";
                g_Form.IlblUpdateDisplayGraphicsLock_Text = "";
                g_Form.IlblDeleteAllGraphicsLock_Text = "";
                g_Form.IlblHistoLock_Text = "";
                g_Form.IlblLineProfLock_Text = "";
                // Last label; after ClearInfo every label listed in DisplayTiming is empty.
                g_Form.IlblShutterlessCompLock_Text = "";
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        //****************************************************************************

        public static void SetIni_vPerformance()
        {
        }

        //***************************************************************************

        public static void SaveINI(string filename_)
        {
            try
            {
                // Only the position is written, as decimal text from int.ToString, each key with
                // its own call.
                WritePrivateProfileString("Performance", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("Performance", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        //***************************************************************************

        public static void LoadINI(string filename_)
        {
            StringBuilder SB = null;
            int Ret = 0;

            try
            {
                // One 50-character buffer is reused for both reads and passed with the count
                // GetPrivateProfileString returns; a missing key gives the empty default and a
                // count of 0.
                SB = new StringBuilder(50);

                //Window Top
                Ret = Convert.ToInt32(GetPrivateProfileString("Performance", "WindowTop", "", SB, 50, filename_));
                // Top may range from 0 to primary-screen height minus 100, e.g. 0..980 on a
                // 1080-pixel-high screen. Only the primary screen's bounds are consulted.
                g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(SB, Ret), "Performance: Top",
                                                        0, (Screen.PrimaryScreen.Bounds.Height - 100), 0, false, true);
                //Window Left
                Ret = Convert.ToInt32(GetPrivateProfileString("Performance", "WindowLeft", "", SB, 50, filename_));
                // Left may range from 0 to primary-screen width minus 100, e.g. 0..1820 on a
                // 1920-pixel-wide screen, with 0 passed as the fifth argument as for top.
                g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(SB, Ret), "Performance: Left",
                                                        0, (Screen.PrimaryScreen.Bounds.Width - 100), 0, false, true);


            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        #endregion
    }
}
