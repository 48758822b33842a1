/*
 * Holds the shared state and per-frame routines of thermal screening. It uses MIL to measure the
 * 16-bit image uImage.g_milFinalU16 and turns raw counts into temperatures as (raw - g_16Bit0) /
 * g_16BitResolution. In manual mode FindMaxInImage feeds g_ImageMax and g_MaxAverage, and
 * DisplayBodyCoreEstimate and ManDisplayPassFail then judge them. In automatic mode
 * ASDetectFaceAndMovement builds the face mask g_milTopOfFaceMaskU1 and, through findMaxInBlob,
 * g_BlobMax and g_BlobMaxAverage, which ASDisplayPassFail and ASPerformAutoScreen judge.
 * DisplayBodyCoreEstimate also counts violating pixels and the run of violating frames that both
 * pass/fail paths read. AllocateMilBuffers and CalcPixelsPerLength must run before detection,
 * because detection uses the masks and the pixels-per-length scale they set up; other routines
 * export a violation report, estimate the skin offset and keep three display options in an INI
 * file.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;
using Ixromex.nuCal;
using Ixromex.nuExport;
using Ixromex.nuGraphics;
using Ixromex.nuImage;
using Ixromex.nuINI;
using Ixromex.nuMil;
using Ixromex.nuUtility;
using Ixromex.npException;
using Ixromex.npTsAdv;
using Ixromex.npTsHist;
using Ixromex.npTsReview;
using Ixromex.npTsSetup;
using Ixromex.npTsSkin;
using Ixromex.npTsUi;
using Ixromex.npTsViol;
using Ixromex.npVidUi;

#endregion

namespace Ixromex.nuTs
{
    /// <summary>
    /// Static holder for screening state shared with the forms. Every field is static, so values
    /// carry over from one frame to the next until a routine resets them.
    /// </summary>
    internal static class uTs
    {
        #region CONSTANTS

        /// <summary>
        /// Upper temperature limit of a valid reading. A mean or max above it counts as out of
        /// range, so no person is judged and the core estimate label reports the range as exceeded.
        /// </summary>
        private const double TEMP_RANGE_MAX = 42;
        /// <summary>
        /// Only sets the starting value of g_TempRangeMin.
        /// </summary>
        private const double TEMP_RANGE_MIN = 17;
        public const int MAX_REGIONS = 5;
        /// <summary>
        /// Clamp range for every body core estimate written to the previous-measurement label and
        /// to the history. For example, a max of 41.2 plus a skin offset of 1.5 gives 42.7, which
        /// is stored as 42.
        /// </summary>
        public const int MEASURE_MAX = 42;
        public const int MEASURE_MIN = 30;
        /// <summary>
        /// Upper temperature bound of the binarize range in both blob detectors. It is converted to
        /// raw counts the same way as the person-detect temperature, so every pixel between the two
        /// temperatures becomes foreground.
        /// </summary>
        private const int HOTTEST_OBJECT = 150;
        private const int MARKED_ARRAY_VALUE = 9999;
        /// <summary>
        /// Fallback passed to CheckBoolean when LoadINI reads the ViolationReview key.
        /// </summary>
        private const bool VIOLATION_REVIEW_DISPLAY_DEFAULT = true;
        private const bool HEIGHT_SCALE_DISPLAY_DEFAULT = false;
        private const bool SCREENING_VIDEO_DISPLAY_DEFAULT = true;

        #endregion

        #region INDICATOR LIGHTS

        public const double SKIN_MAX = 42;

        /// <summary>
        /// Result of the last automatic test. ASPerformAutoScreen sets it and UpdateIndicatorLights
        /// maps pass and fail to the LEDs; in automatic mode noResult leaves the pass and fail LEDs
        /// untouched.
        /// </summary>
        public enum e_TestResult
        {
            noResult,
            pass,
            fail
        }

        /// <summary>
        /// Highest max temperature seen in a confirmed fail since it was last reset. A frame
        /// updates it, and the stored peak image, only when its max is strictly higher;
        /// DisplayBodyCoreEstimate sets it back to 0 whenever no person is present.
        /// </summary>
        public static double g_PeakMeasurement;
        /// <summary>
        /// Lowest scene mean of the previous 30-second window with no person present.
        /// DisplayBodyCoreEstimate writes it and compares it with the next window's low to judge
        /// whether the empty scene is steady.
        /// </summary>
        public static double g_AmbientTemp;

        #endregion

        #region MANUAL SCREENING

        /// <summary>
        /// Eye temperature read off the linear scale between g_EyeTempLow and g_EyeTempHigh for the
        /// current low scene mean, computed in DisplayBodyCoreEstimate.
        /// </summary>
        public static double g_EyeTempFromGraph;
        /// <summary>
        /// Number of consecutive manual frames whose max stayed within g_MeasurementStability of
        /// the running average. It restarts at 1 on a jump and is capped at 1000.
        /// </summary>
        public static int g_ConsecStableReadings;
        /// <summary>
        /// g_ImageMax and g_ImageMean are the converted max and mean inside the region mask for the
        /// current manual frame. g_MaxAverage is the running average of g_ImageMax that
        /// FindMaxInImage keeps.
        /// </summary>
        public static double g_MaxAverage, g_ImageMax, g_ImageMean, g_SkinOffsetAverage, g_SkinOffsetThermometer;
        /// <summary>
        /// Starts at TEMP_RANGE_MAX.
        /// </summary>
        public static double g_TempRangeMax = TEMP_RANGE_MAX;
        public static double g_TempRangeMin = TEMP_RANGE_MIN;
        /// <summary>
        /// Set by ManDetectFaceBlobs. It is also false when the detector returns early, and then
        /// g_ManualBlobRect and g_ManualBlobMax keep the arrays of an earlier call.
        /// </summary>
        public static bool g_ManualBlobsDetected;
        /// <summary>
        /// Bounding boxes of the manual blobs, after merging when g_MergeIntersectingBoxes is on.
        /// </summary>
        public static Rectangle[] g_ManualBlobRect;
        /// <summary>
        /// Converted max temperature inside each box of g_ManualBlobRect, at the same index.
        /// </summary>
        public static double[] g_ManualBlobMax;
        /// <summary>
        /// Index into g_ManualBlobRect of the hottest box. It stays 0 when no box is hotter than 0.
        /// </summary>
        public static int g_ManualMaxTempBlobIndex;

        #endregion

        #region AUTOMATED SCREENING

        /// <summary>
        /// Difference between the skin offset implied by the latest trimmed average and
        /// p_EstimatedSkinOffset, taken before the offset is clamped to g_SkinOffsetDeviation.
        /// </summary>
        public static double g_DeviationActual;
        /// <summary>
        /// Oldest timestamp among the readings that the latest full sample in calcSkinOffset
        /// spanned.
        /// </summary>
        public static DateTime g_OldestDate = DateTime.MinValue;
        /// <summary>
        /// True when that sample was young enough for g_DiscardReadingsAfter and so was used to
        /// derive an offset.
        /// </summary>
        public static bool g_WithinDateAllowance;
        /// <summary>
        /// Face box size in length units: the pixel width and height divided by p_PixelsPerLength.
        /// </summary>
        public static double g_FaceWidthActual, g_FaceHeightActual;
        /// <summary>
        /// g_ImageMovementActual is the rounded movement average for the frame.
        /// g_ImageMovementActualMax is the highest of the last g_MovementAveraging such values.
        /// </summary>
        public static int g_ImageMovementActual, g_ImageMovementActualMax;
        /// <summary>
        /// Per-frame outcome flags of ASDetectFaceAndMovement and ASPerformAutoScreen. Each
        /// detection call first clears the face flags and sets g_MovementDetected, so any early
        /// return leaves the face judged not ready.
        /// </summary>
        public static bool g_PersonDetected, g_FaceBlobDetected, g_FaceWidthCorrect, g_FaceHeightCorrect, g_IsBlobOnBorder, g_MovementDetected;
        public static e_TestResult g_TestResult = e_TestResult.noResult;
        /// <summary>
        /// Trimmed mean of the last g_SampleSize blob averages, computed in calcSkinOffset.
        /// </summary>
        public static double g_AvgSkinTempC;
        /// <summary>
        /// Number of filled slots in the reading ring, capped at MAX_SAMPLES.
        /// </summary>
        public static int g_NumberMeasurements;
        /// <summary>
        /// Last core estimate written by an automatic test, clamped to MEASURE_MIN..MEASURE_MAX.
        /// </summary>
        public static double g_BodyCoreEstimate;
        /// <summary>
        /// 37 minus the eye temperature from the graph. calcSkinOffset lets a new skin offset move
        /// at most g_SkinOffsetDeviation away from this value.
        /// </summary>
        private static double p_EstimatedSkinOffset;
        /// <summary>
        /// Automatic-mode counterpart of g_ConsecStableReadings, kept by findMaxInBlob on
        /// g_BlobMax.
        /// </summary>
        public static int g_ConsecStableReadingsAS;
        /// <summary>
        /// Converted max inside the face mask for the current frame; the next field is its running
        /// average. The face detector sets both to 0 whenever it finds no blob.
        /// </summary>
        public static double g_BlobMax;
        public static double g_BlobMaxAverage;

        #endregion

        #region COMMON FACE DETECTION

        /// <summary>
        /// 1-bit mask holding only the chosen face blob, rebuilt by each successful
        /// ASDetectFaceAndMovement call. In automatic mode findMaxInBlob and
        /// DisplayBodyCoreEstimate use it as the measuring region.
        /// </summary>
        public static MIL_ID g_milTopOfFaceMaskU1 = MIL.M_NULL;
        /// <summary>
        /// Copy of the final 16-bit image, taken whenever g_PeakMeasurement rises.
        /// </summary>
        private static MIL_ID p_milPeakImageU16 = MIL.M_NULL;
        /// <summary>
        /// Bounding box of the chosen face blob, in pixel coordinates.
        /// </summary>
        public static double g_FaceBlobLeft, g_FaceBlobRight, g_FaceBlobTop, g_FaceBlobBot;
        /// <summary>
        /// Display options that are mirrored in menu check marks and saved by SaveINI.
        /// </summary>
        public static bool g_ViolationReview;
        public static bool g_ShowHeightScale;
        public static bool g_ScreeningVideo;

        #endregion

        #region Non-DD Person Detect

        /// <summary>
        /// Number of consecutive violating frames that arrived less than one second apart, capped
        /// at MAX_SAMPLES. Both pass/fail routines require it to reach g_ConsecutiveImages.
        /// </summary>
        private static int p_ConsecFails;
        /// <summary>
        /// Performance-counter value of the last frame with enough violating pixels.
        /// </summary>
        private static long p_PrevImageFailCounts;
        /// <summary>
        /// Lowest g_ImageMean in the current 30-second window. The start value of 100 lies above
        /// any expected mean, so the first reading replaces it.
        /// </summary>
        private static double p_LowMean;
        /// <summary>
        /// Performance-counter value at which the current 30-second window began.
        /// </summary>
        private static long p_PersonDetectCalcCounts;
        /// <summary>
        /// Person-detect temperature derived in the last accepted window; 0 until a window is
        /// accepted.
        /// </summary>
        private static double p_NewPersonDetTemp;
        /// <summary>
        /// Set once the 30-second window has been started for the first time.
        /// </summary>
        private static bool p_VarsInitialized;
        /// <summary>
        /// Performance-counter value of the last confirmed fail, or of the first clear check when
        /// no fail has happened yet. It drives the clearing of the previous-measurement label.
        /// </summary>
        private static long p_PrevConfirmedFailCounts;

        #endregion

        #region Changed Image

        /// <summary>
        /// Pixels per unit of length at the screening distance, computed by CalcPixelsPerLength. It
        /// turns face limits into pixels and pixel sizes into lengths.
        /// </summary>
        private static double p_PixelsPerLength;
        /// <summary>
        /// Face mask of the previous frame, compared with the new mask by XOR to measure movement.
        /// </summary>
        private static MIL_ID p_milPrevTopOfFaceMaskU1 = MIL.M_NULL;
        /// <summary>
        /// False until a first face mask has been stored, so the first frame measures no movement.
        /// </summary>
        private static bool p_PrevImageSet;
        /// <summary>
        /// Ring of recent rounded movement readings. Only indexes below g_MovementAveraging are
        /// used, so that setting must not exceed the ring's 10 slots.
        /// </summary>
        private static readonly int[] p_PrevReadings = new int[10];
        /// <summary>
        /// Slot in p_PrevReadings that the next movement reading goes into.
        /// </summary>
        private static int p_CurrentReading;
        /// <summary>
        /// Exponential average of changed face pixels, as a percentage of the face box.
        /// </summary>
        private static double p_Movement;

        #endregion

        #region Autoscreen

        /// <summary>
        /// Consecutive frames in which face size, stillness and temperature range were all met.
        /// Above 60 it is set back to g_ConsecutiveImages.
        /// </summary>
        private static int p_ConsecutiveImagesFulfilledCriteria;
        /// <summary>
        /// Performance-counter stamps of the last stand-still message and, on the next line, of the
        /// last acted-on test result. They pace message and test repeats.
        /// </summary>
        private static long p_PrevPersonMessageCounts;
        private static long p_PrevTestMessageCounts;
        /// <summary>
        /// p_PersonReset marks a newly arrived person who has not yet been tested.
        /// p_PlayPersonResetMessage asks for the stand-still message to play at once instead of
        /// waiting for the repeat interval.
        /// </summary>
        private static bool p_PersonReset, p_PlayPersonResetMessage;
        /// <summary>
        /// Consecutive frames with g_BlobMaxAverage at or above the person-detect temperature,
        /// capped at MAX_SAMPLES. Ten such frames are needed to declare a person.
        /// </summary>
        private static int p_PersonDetectedFrames;
        /// <summary>
        /// Selects which voice file playMessage builds.
        /// </summary>
        private enum e_Message
        {
            standStill,
            proceed,
            waitHere
        }

        #region Reference Temperature

        /// <summary>
        /// Ring slot that the next calcSkinOffset reading is written to.
        /// </summary>
        private static int p_CurrentReadingIndex;
        /// <summary>
        /// Size of the reading ring and the cap for several counters.
        /// </summary>
        private const int MAX_SAMPLES = 100;
        /// <summary>
        /// Ring of g_BlobMaxAverage values stored at each person's first test, with their times in
        /// the next array. Trimming works on the copy, so the ring itself stays intact.
        /// </summary>
        private static readonly double[] p_TestMeasurements = new double[MAX_SAMPLES];
        private static readonly DateTime[] p_TestMeasurementDate = new DateTime[MAX_SAMPLES];
        private static readonly double[] p_TestMeasurementsCopy = new double[MAX_SAMPLES];

        #endregion

        #endregion

        #region Calculations

        /// <summary>
        /// INI file access from kernel32, used by LoadINI and SaveINI.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);

        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// High-resolution counter. Elapsed milliseconds are computed throughout as 1000 × count
        /// difference / frequency, so at a frequency of 10,000,000 a difference of 5,000,000 counts
        /// is 500 ms.
        /// </summary>
        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);

        #region MIL

        #region MIL BUFFER ALLOCATION/FREE

        /// <summary>
        /// Allocates the two 1-bit face masks and the 16-bit peak image at the image size from
        /// uCal. It must run after that size is known and before any detection call; FreeMilBuffers
        /// releases the buffers. A failed allocation is passed to pException, and handles not yet
        /// allocated stay M_NULL.
        /// </summary>
        public static void AllocateMilBuffers()
        {
            try
            {
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 1, MIL.M_IMAGE + MIL.M_PROC, ref g_milTopOfFaceMaskU1);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 1, MIL.M_IMAGE + MIL.M_PROC, ref p_milPrevTopOfFaceMaskU1);
                // The peak buffer uses the same size and 16-bit depth as the final image that
                // MbufCopy copies into it.
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 16, MIL.M_IMAGE + MIL.M_PROC, ref p_milPeakImageU16);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Creates the thermal and video sequence lists, plain and Gl, for indexes 0 to 2. A list
        /// is only created where it is null, so a repeated call keeps existing lists and the
        /// buffers they hold.
        /// </summary>
        public static void AllocateMilViolSeqBuffers()
        {
            try
            {
                if (pTsViol.List_milViolThermalU16[0] == null)
                    pTsViol.List_milViolThermalU16[0] = new List<MIL_ID>();
                if (pTsViol.List_milViolThermalU16[1] == null)
                    pTsViol.List_milViolThermalU16[1] = new List<MIL_ID>();
                if (pTsViol.List_milViolThermalU16[2] == null)
                    pTsViol.List_milViolThermalU16[2] = new List<MIL_ID>();

                if (pTsViol.List_milViolVideoU8[0] == null)
                    pTsViol.List_milViolVideoU8[0] = new List<MIL_ID>();
                if (pTsViol.List_milViolVideoU8[1] == null)
                    pTsViol.List_milViolVideoU8[1] = new List<MIL_ID>();
                if (pTsViol.List_milViolVideoU8[2] == null)
                    pTsViol.List_milViolVideoU8[2] = new List<MIL_ID>();

                if (pTsViol.List_milViolGlThermal[0] == null)
                    pTsViol.List_milViolGlThermal[0] = new List<MIL_ID>();
                if (pTsViol.List_milViolGlThermal[1] == null)
                    pTsViol.List_milViolGlThermal[1] = new List<MIL_ID>();
                if (pTsViol.List_milViolGlThermal[2] == null)
                    pTsViol.List_milViolGlThermal[2] = new List<MIL_ID>();

                if (pTsViol.List_milViolGlVideo[0] == null)
                    pTsViol.List_milViolGlVideo[0] = new List<MIL_ID>();
                if (pTsViol.List_milViolGlVideo[1] == null)
                    pTsViol.List_milViolGlVideo[1] = new List<MIL_ID>();
                if (pTsViol.List_milViolGlVideo[2] == null)
                    pTsViol.List_milViolGlVideo[2] = new List<MIL_ID>();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Frees the face masks and the peak image when allocated, then empties every violation
        /// sequence through pTsViol.
        /// </summary>
        public static void FreeMilBuffers()
        {
            try
            {
                if (g_milTopOfFaceMaskU1 != MIL.M_NULL)
                    MIL.MbufFree(g_milTopOfFaceMaskU1);
                if (p_milPrevTopOfFaceMaskU1 != MIL.M_NULL)
                    MIL.MbufFree(p_milPrevTopOfFaceMaskU1);
                if (p_milPeakImageU16 != MIL.M_NULL)
                    MIL.MbufFree(p_milPeakImageU16);

                // Indexes 0 to 2 match the lists created in AllocateMilViolSeqBuffers.
                pTsViol.ClearViolSeq_Thermal(0);
                pTsViol.ClearViolSeq_Thermal(1);
                pTsViol.ClearViolSeq_Thermal(2);

                pTsViol.ClearViolGlSeq_Thermal(0);
                pTsViol.ClearViolGlSeq_Thermal(1);
                pTsViol.ClearViolGlSeq_Thermal(2);

                pTsViol.ClearViolSeq_Video(0);
                pTsViol.ClearViolSeq_Video(1);
                pTsViol.ClearViolSeq_Video(2);

                pTsViol.ClearViolGlSeq_Video(0);
                pTsViol.ClearViolGlSeq_Video(1);
                pTsViol.ClearViolGlSeq_Video(2);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        #endregion

        #region ANALYZE IMAGE

        /// <summary>
        ///     Calculates for all Live Screening Modes
        /// </summary>
        public static void CalcPixelsPerLength()
        {
            double dNumber = 0;

            try
            {
                // Field width in length units is 2 × distance × tan(HFOV / 2), with degrees turned
                // into radians by 3.1416 / 180 and the result rounded. For a distance of 200 and a
                // 45-degree HFOV this is 2 × 200 × 0.4142 ≈ 166, and a 320-pixel image then gives
                // about 1.93 pixels per unit.
                dNumber = Math.Round(2*pTsSetup.g_ScreeningDistance*Math.Tan(pTsAdv.g_ThermalLensHFOV*3.1416/180.0/2.0));

                // The division is done in double, so a rounded width of 0 yields infinity rather
                // than an exception.
                p_PixelsPerLength = uCal.g_ImageSizeX/dNumber;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        ///     Calculates Max and Mean in a Region within an Image for Manual Screening Mode
        /// </summary>
        public static void FindMaxInImage()
        {
            MIL_ID milStat = MIL.M_NULL;
            MIL_ID milStatResult = MIL.M_NULL;

            double dMaxConv = 0;
            double dMeanConv = 0;

            try
            {
                // Limiting the image to g_AllRegionsMaskU1 makes the statistics cover only the
                // drawn screening regions. The region is deleted right after the calculation,
                // because it would otherwise stay on the shared final image for every later
                // operation.
                MIL.MbufSetRegion(uImage.g_milFinalU16, uGraphics.g_AllRegionsMaskU1, MIL.M_DEFAULT, MIL.M_RASTERIZE, MIL.M_DEFAULT);

                // The statistics context and result are allocated on every call and released in
                // finally, even when a MIL call throws.
                MIL.MimAlloc(uMil.g_milSystem, MIL.M_STATISTICS_CONTEXT, MIL.M_DEFAULT, ref milStat);
                MIL.MimControl(milStat, MIL.M_STAT_MAX, MIL.M_ENABLE);
                MIL.MimControl(milStat, MIL.M_STAT_MEAN, MIL.M_ENABLE);
                MIL.MimAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_STATISTICS_RESULT, ref milStatResult);
                MIL.MimStatCalculate(milStat, uImage.g_milFinalU16, milStatResult, MIL.M_DEFAULT);

                MIL.MimGetResult(milStatResult, MIL.M_STAT_MAX + MIL.M_TYPE_DOUBLE, ref dMaxConv);
                MIL.MimGetResult(milStatResult, MIL.M_STAT_MEAN + MIL.M_TYPE_DOUBLE, ref dMeanConv);

                MIL.MbufSetRegion(uImage.g_milFinalU16, MIL.M_NULL, MIL.M_DEFAULT, MIL.M_DELETE, MIL.M_DEFAULT);

                // Converts raw counts to temperature. For example, with g_16Bit0 at 1000 and 100
                // counts per degree, a raw max of 4550 gives 35.5.
                g_ImageMax = (dMaxConv - uCal.g_16Bit0)/uCal.g_16BitResolution;
                g_ImageMean = (dMeanConv - uCal.g_16Bit0)/uCal.g_16BitResolution;

                // A max that jumps by more than g_MeasurementStability restarts the average at the
                // new value and the stable count at 1. Otherwise the value is blended in: with an
                // averaging of 4, an average of 35.0 and a new max of 35.4, the average becomes
                // (35.4 + 3 × 35.0) / 4 = 35.1 and the count grows by one.
                if (Math.Abs(g_ImageMax - g_MaxAverage) > pTsAdv.g_MeasurementStability)
                {
                    g_MaxAverage = g_ImageMax;
                    g_ConsecStableReadings = 1;
                }
                else
                {
                    g_MaxAverage = (g_ImageMax + (pTsAdv.g_MeasurementAveraging - 1)*g_MaxAverage)/pTsAdv.g_MeasurementAveraging;
                    g_ConsecStableReadings++;
                    // Capping at 1000 keeps the counter bounded while it still passes any
                    // consecutive-images check up to that size.
                    if (g_ConsecStableReadings >= 1000)
                    {
                        g_ConsecStableReadings = 1000;
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                if (milStatResult != MIL.M_NULL)
                    MIL.MimFree(milStatResult);
                if (milStat != MIL.M_NULL)
                    MIL.MimFree(milStat);
            }
        }

        /// <summary>
        ///     Sets Body Core Temperature Estimate in a Region within an Image for Manual Screening Mode
        /// </summary>
        public static void DisplayBodyCoreEstimate()
        {
            MIL_ID milStat = MIL.M_NULL;
            MIL_ID milStatResult = MIL.M_NULL;

            double dVP = 0;
            long lFrequency = 0;
            long lNow = 0;
            double dElapsed = 0;
            double dFps = 0;
            double dCalcLow = 0;
            double dCalcHigh = 0;
            double dMax = 0;
            double dMean = 0;
            double dOffset = 0;

            try
            {
                // One timestamp serves both elapsed-time checks below.
                QueryPerformanceCounter(out lNow);

                // Lowest raw value of a violating pixel: the fever threshold minus the skin
                // offset, converted to counts, plus 1 so that only strictly hotter pixels count.
                // With a threshold of 38, an offset of 2, g_16Bit0 at 1000 and 100 counts per
                // degree, this is 1000 + 3600 + 1 = 4601.
                dCalcLow = uCal.g_16Bit0 + (pTsUi.g_FeverThreshold - pTsUi.g_SkinOffset)*uCal.g_16BitResolution + 1;
                // Top of the 16-bit range, so every pixel above the low bound is counted.
                dCalcHigh = 65535;

                // Automatic mode judges the face mask using the blob values; manual mode judges
                // the screening regions using the image values. Both feed the same person test
                // below.
                if (pTsSetup.g_Autoscreen)
                {
                    dMax = g_BlobMax;
                    dMean = g_BlobMaxAverage;

                    MIL.MbufSetRegion(uImage.g_milFinalU16, g_milTopOfFaceMaskU1, MIL.M_DEFAULT, MIL.M_RASTERIZE, MIL.M_DEFAULT);
                }
                else
                {
                    dMax = g_ImageMax;
                    dMean = g_MaxAverage;

                    MIL.MbufSetRegion(uImage.g_milFinalU16, uGraphics.g_AllRegionsMaskU1, MIL.M_DEFAULT, MIL.M_RASTERIZE, MIL.M_DEFAULT);
                }

                MIL.MimAlloc(uMil.g_milSystem, MIL.M_STATISTICS_CONTEXT, MIL.M_DEFAULT, ref milStat);
                // Only the count of pixels inside [dCalcLow, dCalcHigh] is enabled, and that count
                // becomes the number of violating pixels stored in pTsViol.
                MIL.MimControl(milStat, MIL.M_STAT_NUMBER, MIL.M_ENABLE);
                MIL.MimControl(milStat, MIL.M_CONDITION, MIL.M_IN_RANGE);
                MIL.MimControl(milStat, MIL.M_COND_LOW, dCalcLow);
                MIL.MimControl(milStat, MIL.M_COND_HIGH, dCalcHigh);
                MIL.MimAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_STATISTICS_RESULT, ref milStatResult);
                MIL.MimStatCalculate(milStat, uImage.g_milFinalU16, milStatResult, MIL.M_DEFAULT);

                MIL.MimGetResult(milStatResult, MIL.M_STAT_NUMBER + MIL.M_TYPE_DOUBLE, ref dVP);
                pTsViol.g_ViolatingPixels = Convert.ToInt32(dVP);

                // Removes the region again so that later processing of the final image is not
                // limited to it.
                MIL.MbufSetRegion(uImage.g_milFinalU16, MIL.M_NULL, MIL.M_DEFAULT, MIL.M_DELETE, MIL.M_DEFAULT);

                //PERSON DETECTED IF
                if (dMean >= pTsSetup.g_PersonDetectTemp && dMean <= TEMP_RANGE_MAX && dMax <= TEMP_RANGE_MAX)
                {
                    //if pixels to violate is met, violate next frame
                    if (pTsViol.g_ViolatingPixels >= pTsAdv.g_PixelsToViol)
                    {
                        // Elapsed time since the previous violating frame. The stamp moves on
                        // every violating frame, so the run grows only while such frames arrive
                        // less than one second apart. It drops to 0 after a longer gap or after a
                        // frame below g_PixelsToViol.
                        QueryPerformanceFrequency(out lFrequency);
                        dElapsed = 1000.0*(lNow - p_PrevImageFailCounts)/lFrequency;
                        p_PrevImageFailCounts = lNow;

                        //violate if image happens within 1 second
                        if (dElapsed < 1000)
                        {
                            if (p_ConsecFails < MAX_SAMPLES)
                            {
                                p_ConsecFails++;
                            }
                        }
                        else
                        {
                            p_ConsecFails = 0;
                        }
                    }
                    else
                    {
                        p_ConsecFails = 0;
                    }

                    // Updates the core estimate label for a present person. In manual mode the
                    // testing LED is driven here as well.
                    Set_CoreEstimate(true);

                    if (!pTsSetup.g_Autoscreen && pTsUi.g_FLoaded)
                    {
                        pTsUi.g_Form.IledTesting_Value = true;
                    }
                }
                else
                {
                    // No person: the label shows either HOT or nothing, and every measurement and
                    // fail counter is cleared so that a returning person starts afresh.
                    Set_CoreEstimate(false);

                    if (!pTsSetup.g_Autoscreen && pTsUi.g_FLoaded)
                    {
                        pTsUi.g_Form.IledTesting_Value = false;
                    }

                    g_PeakMeasurement = 0;
                    pTsViol.g_ViolatingPixels = 0;
                    g_ConsecStableReadings = 0;
                    g_ConsecStableReadingsAS = 0;
                    p_ConsecFails = 0;

                    //SKIN OFFSET CALCULATIONS
                    if (g_ImageMean != 0)
                    {
                        // The 30-second window and its low start on the first frame without a
                        // person.
                        if (!p_VarsInitialized)
                        {
                            p_LowMean = 100;
                            QueryPerformanceCounter(out p_PersonDetectCalcCounts);
                            p_VarsInitialized = true;
                        }

                        if (g_ImageMean < p_LowMean)
                        {
                            p_LowMean = g_ImageMean;
                        }

                        // Age of the current window, in milliseconds.
                        QueryPerformanceFrequency(out lFrequency);
                        dElapsed = 1000.0*(lNow - p_PersonDetectCalcCounts)/lFrequency;

                        //EVERY 30 SECONDS OR SERVICE INITIAL RUN
                        if (dElapsed == 0 || dElapsed >= 30000)
                        {
                            // A new person-detect temperature is derived only when this window's
                            // low is within 1 degree of the previous window's low, that is, when
                            // the empty scene has been steady over two windows. Either way the low
                            // becomes the new ambient value and a new window starts.
                            if (Math.Abs(g_AmbientTemp - p_LowMean) < 1)
                            {
                                // Eye temperature lies on a line from g_EyeTempLow that rises by
                                // (high - low) / 37 per degree of low mean. With low 30, high 37
                                // and a low mean of 22 this is 30 + 22 × 7/37 ≈ 34.16, which gives
                                // a skin offset estimate of 2.84 and, with a face-detect offset of
                                // 2, a candidate of 32.16.
                                dFps = (pTsAdv.g_EyeTempHigh - pTsAdv.g_EyeTempLow)/37.0;
                                g_EyeTempFromGraph = p_LowMean*dFps + pTsAdv.g_EyeTempLow;
                                dOffset = g_EyeTempFromGraph - pTsAdv.g_FaceDetectOffset;
                                p_EstimatedSkinOffset = 37 - g_EyeTempFromGraph;

                                // Candidates outside 26..36 are dropped, and p_NewPersonDetTemp
                                // keeps its previous value.
                                if (dOffset >= 26 && dOffset <= 36)
                                {
                                    p_NewPersonDetTemp = dOffset;
                                }
                            }

                            g_AmbientTemp = p_LowMean;
                            p_LowMean = 100;
                            QueryPerformanceCounter(out p_PersonDetectCalcCounts);
                        }

                        // The setup value is rewritten only when automatic person detection is on,
                        // a candidate exists and it differs from the current value.
                        if (pTsSetup.g_AutoPersonDetect && p_NewPersonDetTemp > 0 && pTsSetup.g_PersonDetectTemp != p_NewPersonDetTemp)
                        {
                            pTsSetup.SetIni_PersonDetectTemp(p_NewPersonDetTemp);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                if (milStatResult != MIL.M_NULL)
                    MIL.MimFree(milStatResult);
                if (milStat != MIL.M_NULL)
                    MIL.MimFree(milStat);
            }
        }

        #endregion

        #region AUTOSCREEN

        /// <summary>
        ///     Updates the Thermometer LED Indicator.
        /// </summary>
        /// <param name="forceFailLED_">Set true to force the fail LED to update.</param>
        /// <param name="failLEDvalue_">Enter the setting for the fail LED.</param>
        public static void UpdateIndicatorLights(bool forceFailLED_, bool failLEDvalue_ = false)
        {
            try
            {
                // Does nothing while the UI form is not loaded.
                if (pTsUi.g_FLoaded)
                {
                    // The forced path sets only the fail LED and returns, leaving the testing and
                    // pass LEDs as they were. With the default second argument it switches the
                    // fail LED off.
                    if (forceFailLED_)
                    {
                        pTsUi.g_Form.IledFail_Value = failLEDvalue_;
                        return;
                    }

                    if (g_PersonDetected)
                    {
                        pTsUi.g_Form.IledTesting_Value = true;

                        // In automatic mode noResult keeps the pass and fail LEDs from the last
                        // test lit until the person leaves. In manual mode both LEDs are switched
                        // off.
                        switch (g_TestResult)
                        {
                            case e_TestResult.pass:
                                pTsUi.g_Form.IledPass_Value = true;
                                pTsUi.g_Form.IledFail_Value = false;
                                break;
                            case e_TestResult.fail:
                                pTsUi.g_Form.IledPass_Value = false;
                                pTsUi.g_Form.IledFail_Value = true;
                                break;
                            case e_TestResult.noResult:
                                if (!pTsSetup.g_Autoscreen)
                                {
                                    pTsUi.g_Form.IledPass_Value = false;
                                    pTsUi.g_Form.IledFail_Value = false;
                                }
                                break;
                        }
                    }
                    else
                    {
                        // Without a person, all three LEDs go off.
                        pTsUi.g_Form.IledTesting_Value = false;
                        pTsUi.g_Form.IledPass_Value = false;
                        pTsUi.g_Form.IledFail_Value = false;
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        #endregion

        #region SCREENING FUNCTIONS

        #region REPORT

        public static void AutoSaveViolationReport()
        {
            string sFilenameSub = "";
            string sFilenameDate = "";
            string sFilename = "";

            try
            {
                // The report goes to Export\Violations\<yyyy MM>\<dd>\ under g_FileDir, with each
                // folder level created in turn. The file is named after the first violation's time
                // in the form yyMMdd-hhmmsstt, which uses a 12-hour clock with an AM/PM
                // designator.
                sFilename = uUtility.g_FileDir + "Export\\Violations\\";
                uUtility.MakeSureDirectoryExists(sFilename);

                sFilenameSub = pTsViol.g_ViolDate[0].ToString("yyyy MM") + "\\";
                sFilenameDate = pTsViol.g_ViolDate[0].ToString("dd") + "\\";

                uUtility.MakeSureDirectoryExists(sFilename + sFilenameSub);
                uUtility.MakeSureDirectoryExists(sFilename + sFilenameSub + sFilenameDate);
                exportReport(sFilename + sFilenameSub + sFilenameDate + "AutoViolation-" + string.Format("{0:yyMMdd-hhmmsstt}", pTsViol.g_ViolDate[0]) + ".png",
                             pTsViol.g_ViolDate[0]);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Shows the wait cursor while the report is built and restores the earlier cursor in
        /// finally, also on failure.
        /// </summary>
        private static void exportReport(string filename_, DateTime date_)
        {
            Cursor cursOld = null;

            try
            {
                cursOld = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                createAndExportReport(filename_, date_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                Cursor.Current = cursOld;
            }
        }

        /// <summary>
        /// Draws a white bitmap holding a header, a block of setting values and the captured
        /// display panels, then saves it through uExport. Returns true once saved and false when
        /// any step throws.
        /// </summary>
        public static bool createAndExportReport(string filename_, DateTime date_)
        {
            Font drawFont = new Font("Microsoft Sans Serif", (float) 12);
            SolidBrush drawBrush = new SolidBrush(Color.Black);
            RectangleF drawRectF = new RectangleF();
            Graphics gfx = null;
            Bitmap bitmap = null;
            int iH = 0;
            int iW = 0;
            Bitmap formImage = null;
            int iLeft = 0;
            int iTop = 0;
            int iWidth = 0;
            int iHeight = 0;

            try
            {
                // Width fits the wider panel plus a 10-pixel margin. Height is 120 for header and
                // text plus the panel heights and gaps, so panels of 640 × 480 and 320 × 240 give
                // a 650 × 860 bitmap.
                if (pVidUi.g_FLoaded)
                {
                    if (pVidUi.g_Form.IpanDisplay_Width > uMain.VUi.IpanDisplay_Width)
                    {
                        iW = pVidUi.g_Form.IpanDisplay_Width + 10;
                    }
                    else
                    {
                        iW = uMain.VUi.IpanDisplay_Width + 10;
                    }

                    iH = 120 + pVidUi.g_Form.IpanDisplay_Height + uMain.VUi.IpanDisplay_Height + 20;
                }
                else
                {
                    // Only the main VUi panel is drawn when pVidUi is not loaded.
                    iW = uMain.VUi.IpanDisplay_Width + 10;
                    iH = 120 + uMain.VUi.IpanDisplay_Height + 15;
                }

                bitmap = new Bitmap(iW, iH, PixelFormat.Format32bppArgb);
                gfx = Graphics.FromImage(bitmap);
                gfx.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                gfx.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                gfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                gfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                gfx.Clear(Color.White);
                drawRectF.X = 5;
                drawRectF.Y = 5;
                drawRectF.Width = iW - 10;
                drawRectF.Height = 20;

                //HEADER
                gfx.DrawString("Welbezo Thermoscreen Violation", drawFont, drawBrush, drawRectF);
                // The header font is disposed before the smaller body font replaces it, so finally
                // only has the last font to dispose.
                if (drawFont != null)drawFont.Dispose();
                drawFont = new Font("Microsoft Sans Serif", (float) 8.25);

                //TIME FEVER THRESH
                drawRectF.X = 5;
                drawRectF.Y = 45;
                // The d and T formats follow the current culture's short date and long time
                // patterns.
                gfx.DrawString(@"Date: " + $"{date_:d}" + @" " + $"{date_:T}", drawFont, drawBrush, drawRectF);
                drawRectF.X = 5;
                drawRectF.Y = 65;
                // Temperatures are kept in metric and converted to the user's units for display.
                // The offset uses the delta conversion because it is a difference, not an absolute
                // temperature.
                gfx.DrawString(@"Fever Threshold: " + $"{uUtility.MetricToCurrUnits_Temp(pTsUi.g_FeverThreshold):0.00}", drawFont, drawBrush,
                               drawRectF);
                drawRectF.X = 5;
                drawRectF.Y = 85;
                gfx.DrawString(@"Skin Offset: " + $"{uUtility.MetricToCurrUnits_TempDelta(pTsUi.g_SkinOffset):0.00}", drawFont, drawBrush, drawRectF);
                drawRectF.X = 5;
                drawRectF.Y = 105;
                gfx.DrawString(@"Person Detection Temperature: " + $"{uUtility.MetricToCurrUnits_Temp(pTsSetup.g_PersonDetectTemp):0.00}",
                               drawFont, drawBrush, drawRectF);

                //THERMAL IMAGE

                if (pVidUi.g_FLoaded)
                {
                    iLeft = pVidUi.g_Form.IpanDisplay_Left;
                    iTop = pVidUi.g_Form.IpanDisplay_Top;
                    iWidth = pVidUi.g_Form.IpanDisplay_Width;
                    iHeight = pVidUi.g_Form.IpanDisplay_Height;

                    // The pVidUi panel is captured from its form position and drawn at y = 130,
                    // below the text.
                    formImage = uExport.GetFormImage(uExport.E_Form.vVidCam, iLeft, iTop, iWidth, iHeight);

                    drawRectF.X = 5;
                    drawRectF.Y = 130;
                    drawRectF.Width = pVidUi.g_Form.IpanDisplay_Width;
                    drawRectF.Height = pVidUi.g_Form.IpanDisplay_Height;
                    gfx.DrawImage(formImage, drawRectF);
                }

                //VIDEO IMAGE
                iLeft = uMain.VUi.IpanDisplay_Left;
                iTop = uMain.VUi.IpanDisplay_Top;
                iWidth = uMain.VUi.IpanDisplay_Width;
                iHeight = uMain.VUi.IpanDisplay_Height;

                formImage = uExport.GetFormImage(uExport.E_Form.vUi, iLeft, iTop, iWidth, iHeight);

                drawRectF.X = 5;
                if (pVidUi.g_FLoaded)
                {
                    // The main panel is placed 5 pixels below the pVidUi panel, or at y = 130 when
                    // that panel is absent.
                    drawRectF.Y = 130 + pVidUi.g_Form.IpanDisplay_Height + 5;
                }
                else
                {
                    drawRectF.Y = 130;
                }
                drawRectF.Width = uMain.VUi.IpanDisplay_Width;
                drawRectF.Height = uMain.VUi.IpanDisplay_Height;
                gfx.DrawImage(formImage, drawRectF);

                uExport.SaveFileFormat(filename_, bitmap);

                return true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                // All GDI objects are disposed here, whether or not the save succeeded.
                if (formImage != null)
                    formImage.Dispose();
                if (bitmap != null)
                    bitmap.Dispose();
                if (gfx != null)
                    gfx.Dispose();
                if (drawBrush != null)
                    drawBrush.Dispose();
                if (drawFont != null)
                    drawFont.Dispose();
            }
            return false;
        }

        #endregion

        #region MANUAL

        /// <summary>
        ///     Tries to find blobs in Manual Screening Mode.
        /// </summary>
        public static void ManDetectFaceBlobs()
        {
            MIL_ID milBinarize = MIL.M_NULL;
            MIL_ID milMaskAnd = MIL.M_NULL;
            MIL_ID milMaskOpened = MIL.M_NULL;
            MIL_ID milBlobRectangle = MIL.M_NULL;
            double dCalcLow = 0;
            double dCalcHigh = 0;
            MIL_ID milBlob = MIL.M_NULL;
            MIL_ID milBlobResult = MIL.M_NULL;
            MIL_INT iNbResult = 0;
            MIL_INT[] fbBlobFeret = null;
            int x = 0;
            double dLeft = 0;
            double dRight = 0;
            double dTop = 0;
            double dBot = 0;
            MIL_ID milGraphics1 = MIL.M_NULL;
            MIL_ID milStatResult = MIL.M_NULL;
            MIL_ID milStat = MIL.M_NULL;
            double dMaxConv = 0;
            double dMaxMax = 0;
            int y = 0;
            bool[] bMerged = null;
            Rectangle[] blobRects = null;
            Rectangle[] mergedRects = null;
            int iMergedCount = 0;
            int iMergedIndex = 0;
            int iLeft = 0;
            int iRight = 0;
            int iTop = 0;
            int iBot = 0;
            int iLeft2 = 0;
            int iRight2 = 0;
            int iTop2 = 0;
            int iBot2 = 0;
            int iPixels = 0;

            try
            {
                // Cleared first so that any early exit reports no blobs.
                g_ManualBlobsDetected = false;

                //ALLOCATIONS
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 1 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref milBinarize);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 1 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC,
                                ref milMaskAnd);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 1 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC,
                                ref milMaskOpened);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 1 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC,
                                ref milBlobRectangle);

                // Raw range from the person-detect temperature up to HOTTEST_OBJECT. With g_16Bit0
                // at 1000, 100 counts per degree and a detect temperature of 30, pixels from 4000
                // to 16000 become foreground.
                dCalcLow = pTsSetup.g_PersonDetectTemp*uCal.g_16BitResolution + uCal.g_16Bit0;
                dCalcHigh = HOTTEST_OBJECT*uCal.g_16BitResolution + uCal.g_16Bit0;

                // Binarizes, keeps only pixels inside the screening regions, then opens once to
                // drop specks and thin links before labelling.
                MIL.MimBinarize(uImage.g_milFinalU16, milBinarize, MIL.M_FIXED + MIL.M_IN_RANGE, dCalcLow, dCalcHigh);
                MIL.MimArith(uGraphics.g_AllRegionsMaskU1, milBinarize, milMaskAnd, MIL.M_AND + MIL.M_SATURATION);
                MIL.MbufCopy(milMaskAnd, milMaskOpened);
                MIL.MimOpen(milMaskOpened, milMaskOpened, 1, MIL.M_BINARY);
                // The blob features include bounding boxes, which the steps below read for each
                // label.
                MIL.MblobAlloc(uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_DEFAULT, ref milBlob);
                MIL.MblobControl(milBlob, MIL.M_BLOB_IDENTIFICATION_MODE, MIL.M_LABELED);
                MIL.MblobControl(milBlob, MIL.M_FOREGROUND_VALUE, MIL.M_DEFAULT);
                MIL.MblobControl(milBlob, MIL.M_PERIMETER, MIL.M_DEFAULT);
                MIL.MblobControl(milBlob, MIL.M_GRAYSCALE, MIL.M_BINARY);
                MIL.MblobControl(milBlob, MIL.M_CONNECTIVITY, MAX_SAMPLES);
                MIL.MblobControl(milBlob, MIL.M_BOX, MIL.M_DEFAULT);
                MIL.MblobControl(milBlob, MIL.M_ANTIALIASING_MODE, 2);
                MIL.MblobControl(milBlob, MIL.M_BOX_CLIP_MODE, 2);
                MIL.MblobControl(milBlob, MIL.M_INCLUDE_HOLES, MIL.M_DEFAULT);
                MIL.MblobControl(milBlob, MIL.M_FERETS, MIL.M_DEFAULT);
                MIL.MblobControl(milBlob, MIL.M_BOX_ORIENTATION, MIL.M_ENABLE);
                MIL.MblobAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_DEFAULT, ref milBlobResult);
                MIL.MblobControl(milBlobResult, MIL.M_BOX_CLIP_MODE, MIL.M_BINARY);
                MIL.MblobControl(milBlobResult, MIL.M_TRIM_BOX_TO_PARENT, MIL.M_DEFAULT);
                MIL.MblobCalculate(milBlob, milMaskOpened, MIL.M_NULL, milBlobResult);
                MIL.MblobGetResult(milBlobResult, MIL.M_DEFAULT, MIL.M_NUMBER + MIL.M_TYPE_MIL_INT, ref iNbResult);

                // The face area minimum is in square length units, so it is scaled by pixels per
                // length squared. At 1.93 pixels per unit and a minimum of 100 this is 372 pixels,
                // and blobs at or below that size are excluded.
                if (iNbResult > 0)
                {
                    iPixels = (int) (p_PixelsPerLength*p_PixelsPerLength*pTsAdv.g_FaceAreaMin);
                    MIL.MblobSelect(milBlobResult, MIL.M_EXCLUDE, MIL.M_AREA, MIL.M_LESS_OR_EQUAL, iPixels, MIL.M_NULL);
                    MIL.MblobGetResult(milBlobResult, MIL.M_DEFAULT, MIL.M_NUMBER + MIL.M_TYPE_MIL_INT, ref iNbResult);
                }

                if (iNbResult > 0)
                {
                    g_ManualBlobsDetected = true;
                }
                else
                {
                    return;
                }

                // Label values of the remaining blobs, used to query each blob's box.
                fbBlobFeret = new MIL_INT[iNbResult];
                MIL.MblobGetResult(milBlobResult, MIL.M_DEFAULT, MIL.M_LABEL_VALUE + MIL.M_TYPE_MIL_INT, fbBlobFeret);

                blobRects = new Rectangle[iNbResult];

                // Width and height are max minus min, so each Rectangle's Right and Bottom equal
                // the blob's max coordinates.
                for (x = 0; x < iNbResult; x++)
                {
                    MIL.MblobGetResult(milBlobResult, fbBlobFeret[x], MIL.M_BOX_X_MIN, ref dLeft);
                    MIL.MblobGetResult(milBlobResult, fbBlobFeret[x], MIL.M_BOX_X_MAX, ref dRight);
                    MIL.MblobGetResult(milBlobResult, fbBlobFeret[x], MIL.M_BOX_Y_MIN, ref dTop);
                    MIL.MblobGetResult(milBlobResult, fbBlobFeret[x], MIL.M_BOX_Y_MAX, ref dBot);
                    blobRects[x] = new Rectangle((int) dLeft, (int) dTop, (int) (dRight - dLeft), (int) (dBot - dTop));
                }

                //MERGE INTERSECTING BOXES
                if (pTsSetup.g_MergeIntersectingBoxes)
                {
                    // Each unmerged box x absorbs every other unmerged box that has a corner
                    // inside it, growing as it goes, so later tests use the larger box. Absorbed
                    // boxes are flagged and skipped. Two boxes that cross like a plus sign, with
                    // no corner of either inside the other, stay separate.
                    bMerged = null;
                    bMerged = new bool[iNbResult];

                    for (x = 0; x < iNbResult; x++)
                    {
                        if (bMerged[x])
                            continue;

                        iLeft = blobRects[x].Left;
                        iRight = blobRects[x].Right;
                        iTop = blobRects[x].Top;
                        iBot = blobRects[x].Bottom;

                        for (y = 0; y < iNbResult; y++)
                        {
                            if (bMerged[y])
                                continue;

                            iLeft2 = blobRects[y].Left;
                            iRight2 = blobRects[y].Right;
                            iTop2 = blobRects[y].Top;
                            iBot2 = blobRects[y].Bottom;

                            if (y == x)
                                continue;

                            // Tests the four corners of box y against box x with inclusive bounds,
                            // so boxes that only share an edge are merged too.
                            if ((iLeft2 >= iLeft && iLeft2 <= iRight && iTop2 >= iTop && iTop2 <= iBot) ||
                                (iLeft2 >= iLeft && iLeft2 <= iRight && iBot2 >= iTop && iBot2 <= iBot) ||
                                (iRight2 >= iLeft && iRight2 <= iRight && iTop2 >= iTop && iTop2 <= iBot) ||
                                (iRight2 >= iLeft && iRight2 <= iRight && iBot2 >= iTop && iBot2 <= iBot))
                            {
                                if (iLeft2 < iLeft)
                                    iLeft = iLeft2;
                                if (iRight2 > iRight)
                                    iRight = iRight2;
                                if (iTop2 < iTop)
                                    iTop = iTop2;
                                if (iBot2 > iBot)
                                    iBot = iBot2;

                                blobRects[x].X = iLeft;
                                blobRects[x].Width = iRight - iLeft;
                                blobRects[x].Y = iTop;
                                blobRects[x].Height = iBot - iTop;
                                bMerged[y] = true;
                            }
                        }
                    }

                    // The boxes that were not absorbed, in their original order, become
                    // g_ManualBlobRect.
                    iMergedCount = 0;
                    for (x = 0; x < iNbResult; x++)
                    {
                        if (bMerged[x])
                        {
                            iMergedCount++;
                        }
                    }

                    mergedRects = null;
                    mergedRects = new Rectangle[(int) iNbResult - iMergedCount];
                    iMergedIndex = 0;
                    for (x = 0; x < iNbResult; x++)
                    {
                        if (!bMerged[x])
                        {
                            mergedRects[iMergedIndex] = blobRects[x];
                            iMergedIndex++;
                        }
                    }

                    g_ManualBlobRect = null;
                    g_ManualBlobRect = mergedRects;
                }
                else
                {
                    g_ManualBlobRect = null;
                    g_ManualBlobRect = blobRects;
                }

                //Find max in each blob

                g_ManualBlobMax = null;
                // For each box, a filled 1-bit rectangle is drawn into a cleared scratch buffer
                // and used as the region on the final image, so the max covers the whole box
                // rather than only the blob pixels. The hottest box index is kept, starting from
                // index 0 with a threshold of 0.
                g_ManualBlobMax = new double[g_ManualBlobRect.Length];
                MIL.MgraAlloc(uMil.g_milSystem, ref milGraphics1);
                MIL.MgraControl(milGraphics1, MIL.M_COLOR, 1);
                MIL.MimAlloc(uMil.g_milSystem, MIL.M_STATISTICS_CONTEXT, MIL.M_DEFAULT, ref milStat);
                MIL.MimControl(milStat, MIL.M_STAT_MAX, MIL.M_ENABLE);
                MIL.MimAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_STATISTICS_RESULT, ref milStatResult);
                dMaxMax = 0;
                g_ManualMaxTempBlobIndex = 0;

                for (x = 0; x < g_ManualBlobRect.Length; x++)
                {
                    MIL.MbufClear(milBlobRectangle, 0);
                    MIL.MgraRectFill(milGraphics1, milBlobRectangle, g_ManualBlobRect[x].Left, g_ManualBlobRect[x].Top, g_ManualBlobRect[x].Right,
                                     g_ManualBlobRect[x].Bottom);
                    MIL.MbufSetRegion(uImage.g_milFinalU16, milBlobRectangle, MIL.M_DEFAULT, MIL.M_RASTERIZE, MIL.M_DEFAULT);
                    MIL.MimStatCalculate(milStat, uImage.g_milFinalU16, milStatResult, MIL.M_DEFAULT);
                    MIL.MimGetResult(milStatResult, MIL.M_STAT_MAX + MIL.M_TYPE_DOUBLE, ref dMaxConv);
                    MIL.MbufSetRegion(uImage.g_milFinalU16, MIL.M_NULL, MIL.M_DEFAULT, MIL.M_DELETE, MIL.M_DEFAULT);

                    g_ManualBlobMax[x] = (dMaxConv - uCal.g_16Bit0)/uCal.g_16BitResolution;

                    if (g_ManualBlobMax[x] > dMaxMax)
                    {
                        dMaxMax = g_ManualBlobMax[x];
                        g_ManualMaxTempBlobIndex = x;
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                if (milBinarize != MIL.M_NULL)
                    MIL.MbufFree(milBinarize);
                if (milMaskAnd != MIL.M_NULL)
                    MIL.MbufFree(milMaskAnd);
                if (milMaskOpened != MIL.M_NULL)
                    MIL.MbufFree(milMaskOpened);
                if (milBlobRectangle != MIL.M_NULL)
                    MIL.MbufFree(milBlobRectangle);
                if (milBlobResult != MIL.M_NULL)
                    MIL.MblobFree(milBlobResult);
                if (milBlob != MIL.M_NULL)
                    MIL.MblobFree(milBlob);
                if (milStatResult != MIL.M_NULL)
                    MIL.MimFree(milStatResult);
                if (milStat != MIL.M_NULL)
                    MIL.MimFree(milStat);
                if (milGraphics1 != MIL.M_NULL)
                    MIL.MgraFree(milGraphics1);
            }
        }

        /// <summary>
        ///     Updates the Thermometer LED Indicator Light in Manual Screening Mode.
        /// </summary>
        public static void ManDisplayPassFail()
        {
            long lFrequency = 0;
            long lNow = 0;
            double dMax = 0;
            double dMean = 0;
            double dTempC = 0;
            int iCount = 0;
            bool bFail = false;

            try
            {
                // This first timestamp only seeds the clear timer; the counter is read again
                // before the timeout check.
                QueryPerformanceCounter(out lNow);
                dMax = g_ImageMax;
                dMean = g_MaxAverage;
                iCount = g_ConsecStableReadings;

                //FAIL DETECTION
                if (dMean >= pTsSetup.g_PersonDetectTemp && dMean <= TEMP_RANGE_MAX && dMax <= TEMP_RANGE_MAX && pTsViol.g_ViolatingPixels >= pTsAdv.g_PixelsToViol)
                {
                    // When uImage.g_Capturing is false, a single violating frame is enough to
                    // fail. While capturing, both the stable-reading count and the run of
                    // violating frames must reach g_ConsecutiveImages. Each confirmed fail sets
                    // the fail LED and hands a new violation to pTsViol.
                    if (!uImage.g_Capturing)
                    {
                        bFail = true;
                        UpdateIndicatorLights(true, true);
                        pTsViol.ProcessNewViolation();
                    }
                    else
                    {
                        if (iCount >= pTsAdv.g_ConsecutiveImages && p_ConsecFails >= pTsAdv.g_ConsecutiveImages)
                        {
                            bFail = true;
                            UpdateIndicatorLights(true, true);
                            pTsViol.ProcessNewViolation();
                        }
                    }
                }

                if (!bFail)
                {
                    // A zero stamp means no fail has been recorded yet, so the clear timer starts
                    // now.
                    if (p_PrevConfirmedFailCounts == 0)
                    {
                        p_PrevConfirmedFailCounts = lNow;
                    }

                    QueryPerformanceCounter(out lNow);
                    QueryPerformanceFrequency(out lFrequency);

                    // Once g_ClearPreviousViolTime seconds have passed since the last confirmed
                    // fail, the previous-measurement label is cleared. It is cleared again on
                    // every later frame that has no fail.
                    if (1000.0*(lNow - p_PrevConfirmedFailCounts)/lFrequency > pTsAdv.g_ClearPreviousViolTime*1000)
                    {
                        Set_PreviousMeasurement(true);
                    }

                    // Switches the fail LED off through the forced path.
                    UpdateIndicatorLights(true);
                }

                if (uImage.g_Capturing && pTsAdv.g_FLoaded)
                {
                    pTsAdv.g_Form.UpdateScreeningParameters();
                }

                // Only a fail hotter than the peak so far updates the red previous-measurement
                // label. A max of 36.5 with an offset of 2.0 shows 38.5, clamped to
                // MEASURE_MIN..MEASURE_MAX.
                if (bFail && dMax > g_PeakMeasurement)
                {
                    g_PeakMeasurement = dMax;
                    dTempC = dMax + pTsUi.g_SkinOffset;
                    if (dTempC > MEASURE_MAX) dTempC = MEASURE_MAX; else if (dTempC < MEASURE_MIN) dTempC = MEASURE_MIN;
                    Set_PreviousMeasurement(false, dTempC, false);

                    // The fail time restarts the clear timer.
                    QueryPerformanceCounter(out p_PrevConfirmedFailCounts);

                    // Keeps this frame as the peak image, which needs the buffer from
                    // AllocateMilBuffers.
                    MIL.MbufCopy(uImage.g_milFinalU16, p_milPeakImageU16);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        #endregion

        #region AUTOMATIC

        /// <summary>
        ///     Tries to find face blobs in Automatic Screening Mode.
        /// </summary>
        public static void ASDetectFaceAndMovement()
        {
            MIL_ID milBinarize = MIL.M_NULL;
            MIL_ID milMaskAnd = MIL.M_NULL;
            MIL_ID milMaskOpened = MIL.M_NULL;
            MIL_ID milBlobRectangle = MIL.M_NULL;
            MIL_ID milFaceCandidate = MIL.M_NULL;
            double dCalcLow = 0;
            double dCalcHigh = 0;
            MIL_ID milBlob = MIL.M_NULL;
            MIL_ID milBlobResult = MIL.M_NULL;
            MIL_INT iNbResult = 0;
            MIL_ID milLabeled = MIL.M_NULL;
            MIL_INT[] fbBlobFeret = null;
            int x = 0;
            double dStartX = 0;
            double dEndX = 0;
            double dStartY = 0;
            double dEndY = 0;
            double dTopMost = 0;
            int iTopMostIndex = 0;
            MIL_ID milGraphics1 = MIL.M_NULL;
            double dFaceAreaActual = 0;
            MIL_ID milChanged = MIL.M_NULL;
            MIL_INT iStatCount = 0;
            MIL_ID milStatResultWh = MIL.M_NULL;
            MIL_ID milStatWh = MIL.M_NULL;

            try
            {
                // Every call starts with no face found and movement assumed, so any early exit
                // leaves the person not ready for a test.
                g_FaceBlobDetected = false;
                g_FaceWidthCorrect = false;
                g_FaceHeightCorrect = false;
                g_MovementDetected = true;

                //ALLOCATIONS
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 1 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref milBinarize);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 1 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC,
                                ref milMaskAnd);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 1 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC,
                                ref milMaskOpened);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 1 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC,
                                ref milBlobRectangle);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 1 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC,
                                ref milFaceCandidate);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 8 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC,
                                ref milLabeled);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 1 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC,
                                ref milChanged);

                // Same foreground range, region masking and opening as the manual detector.
                dCalcLow = pTsSetup.g_PersonDetectTemp*uCal.g_16BitResolution + uCal.g_16Bit0;
                dCalcHigh = HOTTEST_OBJECT*uCal.g_16BitResolution + uCal.g_16Bit0;

                MIL.MimBinarize(uImage.g_milFinalU16, milBinarize, MIL.M_FIXED + MIL.M_IN_RANGE, dCalcLow, dCalcHigh);
                MIL.MimArith(uGraphics.g_AllRegionsMaskU1, milBinarize, milMaskAnd, MIL.M_AND + MIL.M_SATURATION);
                MIL.MbufCopy(milMaskAnd, milMaskOpened);
                MIL.MimOpen(milMaskOpened, milMaskOpened, 1, MIL.M_BINARY);
                MIL.MblobAlloc(uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_DEFAULT, ref milBlob);
                MIL.MblobControl(milBlob, MIL.M_BLOB_IDENTIFICATION_MODE, MIL.M_LABELED);
                MIL.MblobControl(milBlob, MIL.M_FOREGROUND_VALUE, MIL.M_DEFAULT);
                MIL.MblobControl(milBlob, MIL.M_PERIMETER, MIL.M_DEFAULT);
                MIL.MblobControl(milBlob, MIL.M_GRAYSCALE, MIL.M_BINARY);
                MIL.MblobControl(milBlob, MIL.M_CONNECTIVITY, MAX_SAMPLES);
                MIL.MblobControl(milBlob, MIL.M_BOX, MIL.M_DEFAULT);
                MIL.MblobControl(milBlob, MIL.M_ANTIALIASING_MODE, 2);
                MIL.MblobControl(milBlob, MIL.M_BOX_CLIP_MODE, 2);
                MIL.MblobControl(milBlob, MIL.M_INCLUDE_HOLES, MIL.M_DEFAULT);
                MIL.MblobControl(milBlob, MIL.M_FERETS, MIL.M_DEFAULT);
                MIL.MblobControl(milBlob, MIL.M_BOX_ORIENTATION, MIL.M_ENABLE);
                MIL.MblobAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_DEFAULT, ref milBlobResult);
                MIL.MblobControl(milBlobResult, MIL.M_BOX_CLIP_MODE, MIL.M_BINARY);
                MIL.MblobControl(milBlobResult, MIL.M_TRIM_BOX_TO_PARENT, MIL.M_DEFAULT);
                MIL.MblobCalculate(milBlob, milMaskOpened, MIL.M_NULL, milBlobResult);

                // A null result handle or an empty result sets the blob temperatures to 0, which
                // ASPerformAutoScreen reads as no person. The face mask and the previous mask keep
                // their last contents.
                if (milBlobResult == MIL.M_NULL)
                {
                    g_BlobMax = 0;
                    g_BlobMaxAverage = 0;
                    return;
                }

                MIL.MblobGetResult(milBlobResult, MIL.M_DEFAULT, MIL.M_NUMBER + MIL.M_TYPE_MIL_INT, ref iNbResult);

                if (iNbResult == 0)
                {
                    g_BlobMax = 0;
                    g_BlobMaxAverage = 0;
                    return;
                }

                fbBlobFeret = new MIL_INT[iNbResult];
                MIL.MblobGetResult(milBlobResult, MIL.M_DEFAULT, MIL.M_LABEL_VALUE + MIL.M_TYPE_MIL_INT, fbBlobFeret);

                //FIND TOPMOST BLOB
                dTopMost = 10000;
                // The topmost blob is the one with the smallest top edge. The start value of 10000
                // lies beyond any image row, and on a tie the earlier label wins.
                for (x = 0; x < iNbResult; x++)
                {
                    MIL.MblobGetResult(milBlobResult, fbBlobFeret[x], MIL.M_BOX_Y_MIN, ref dStartY);
                    if (dStartY < dTopMost)
                    {
                        dTopMost = dStartY;
                        iTopMostIndex = x;
                    }
                }

                if (dTopMost >= 10000)
                {
                    g_BlobMax = 0;
                    g_BlobMaxAverage = 0;
                    return;
                }

                // Box of the topmost blob, which can include shoulders or a body joined to the
                // head.
                MIL.MblobGetResult(milBlobResult, fbBlobFeret[iTopMostIndex], MIL.M_BOX_X_MAX, ref dEndX);
                MIL.MblobGetResult(milBlobResult, fbBlobFeret[iTopMostIndex], MIL.M_BOX_X_MIN, ref dStartX);
                MIL.MblobGetResult(milBlobResult, fbBlobFeret[iTopMostIndex], MIL.M_BOX_Y_MAX, ref dEndY);
                MIL.MblobGetResult(milBlobResult, fbBlobFeret[iTopMostIndex], MIL.M_BOX_Y_MIN, ref dStartY);

                //CLIP HEIGHT TO MAXIMUM FACE HEIGHT
                if (dEndY - dStartY > pTsAdv.g_FaceHeightMax*p_PixelsPerLength)
                {
                    dEndY = dStartY + pTsAdv.g_FaceHeightMax*p_PixelsPerLength;
                }

                // The clipped box is filled into a mask and ANDed with the opened foreground to
                // give the face candidate. Pixels of other blobs that lie inside the box are kept
                // as well.
                MIL.MgraAlloc(uMil.g_milSystem, ref milGraphics1);
                MIL.MgraControl(milGraphics1, MIL.M_COLOR, 1);
                MIL.MbufClear(milBlobRectangle, 0);
                MIL.MgraRectFill(milGraphics1, milBlobRectangle, dStartX, dStartY, dEndX, dEndY);
                MIL.MimArith(milMaskOpened, milBlobRectangle, milFaceCandidate, MIL.M_AND + MIL.M_SATURATION);

                // A fresh result is computed on the candidate only, so the topmost blob is chosen
                // again among the pieces left inside the box.
                if (milBlobResult != MIL.M_NULL)
                    MIL.MblobFree(milBlobResult);
                MIL.MblobAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_DEFAULT, ref milBlobResult);
                MIL.MblobControl(milBlobResult, MIL.M_GRAYSCALE, MIL.M_BINARY);
                MIL.MblobControl(milBlobResult, MIL.M_CONNECTIVITY, MAX_SAMPLES);
                MIL.MblobCalculate(milBlob, milFaceCandidate, MIL.M_NULL, milBlobResult);

                if (milBlobResult == MIL.M_NULL)
                {
                    g_BlobMax = 0;
                    g_BlobMaxAverage = 0;
                    return;
                }

                MIL.MblobGetResult(milBlobResult, MIL.M_DEFAULT, MIL.M_NUMBER + MIL.M_TYPE_MIL_INT, ref iNbResult);

                if (iNbResult == 0)
                {
                    g_BlobMax = 0;
                    g_BlobMaxAverage = 0;
                    return;
                }

                fbBlobFeret = null;
                fbBlobFeret = new MIL_INT[iNbResult];
                MIL.MblobGetResult(milBlobResult, MIL.M_DEFAULT, MIL.M_LABEL_VALUE + MIL.M_TYPE_MIL_INT, fbBlobFeret);

                //FIND TOPMOST BLOB
                dTopMost = 10000;
                for (x = 0; x < iNbResult; x++)
                {
                    MIL.MblobGetResult(milBlobResult, fbBlobFeret[x], MIL.M_BOX_Y_MIN, ref dStartY);
                    if (dStartY < dTopMost)
                    {
                        dTopMost = dStartY;
                        iTopMostIndex = x;
                    }
                }

                if (dTopMost >= 10000)
                {
                    g_BlobMax = 0;
                    g_BlobMaxAverage = 0;
                    return;
                }

                // From here on a face counts as found, and the box from this second pass becomes
                // the stored face box.
                g_FaceBlobDetected = true;
                MIL.MblobGetResult(milBlobResult, fbBlobFeret[iTopMostIndex], MIL.M_BOX_X_MAX, ref dEndX);
                MIL.MblobGetResult(milBlobResult, fbBlobFeret[iTopMostIndex], MIL.M_BOX_X_MIN, ref dStartX);
                MIL.MblobGetResult(milBlobResult, fbBlobFeret[iTopMostIndex], MIL.M_BOX_Y_MAX, ref dEndY);
                MIL.MblobGetResult(milBlobResult, fbBlobFeret[iTopMostIndex], MIL.M_BOX_Y_MIN, ref dStartY);

                g_FaceBlobRight = dEndX;
                g_FaceBlobLeft = dStartX;
                g_FaceBlobTop = dStartY;
                g_FaceBlobBot = dEndY;

                //CLEAR MASKS AND BIT OUT ALL ON MASK;
                MIL.MblobSelect(milBlobResult, MIL.M_DELETE, MIL.M_LABEL_VALUE, MIL.M_NOT_EQUAL, fbBlobFeret[iTopMostIndex], MIL.M_NULL);
                MIL.MblobLabel(milBlobResult, milLabeled, MIL.M_CLEAR);
                MIL.MimArith(milLabeled, 1, g_milTopOfFaceMaskU1, MIL.M_DIV_CONST + MIL.M_SATURATION);

                // Sizes in length units: a 60-pixel-wide box at 1.93 pixels per unit is about 31.1
                // wide.
                g_FaceWidthActual = (g_FaceBlobRight - g_FaceBlobLeft)/p_PixelsPerLength;
                g_FaceHeightActual = (g_FaceBlobBot - g_FaceBlobTop)/p_PixelsPerLength;

                //CHECK IF BOUNDING BOX TOUCHES =IMAGE BORDER,MASK BORDER
                g_IsBlobOnBorder = isBlobOnRegionOrImageBorder();

                // A blob touching the image or region border keeps both size flags false. Only a
                // minimum height is checked, because the candidate was already cut to
                // g_FaceHeightMax.
                if (!g_IsBlobOnBorder)
                {
                    if (g_FaceWidthActual >= pTsAdv.g_FaceWidthMin && g_FaceWidthActual <= pTsAdv.g_FaceWidthMax)
                    {
                        g_FaceWidthCorrect = true;
                    }

                    if (g_FaceHeightActual >= pTsAdv.g_FaceHeightMin)
                    {
                        g_FaceHeightCorrect = true;
                    }
                }

                dFaceAreaActual = g_FaceWidthActual*g_FaceHeightActual;

                //CHECK FOR MOVEMENT
                if (p_PrevImageSet)
                {
                    // Pixels set in exactly one of the current and previous face masks are counted
                    // as changed.
                    MIL.MimArith(g_milTopOfFaceMaskU1, p_milPrevTopOfFaceMaskU1, milChanged, MIL.M_XOR + MIL.M_SATURATION);
                    MIL.MimAlloc(uMil.g_milSystem, MIL.M_STATISTICS_CONTEXT, MIL.M_DEFAULT, ref milStatWh);
                    MIL.MimControl(milStatWh, MIL.M_CONDITION, MIL.M_EQUAL);
                    MIL.MimControl(milStatWh, MIL.M_COND_LOW, 1);
                    MIL.MimControl(milStatWh, MIL.M_STAT_NUMBER, MIL.M_ENABLE);
                    MIL.MimAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_STATISTICS_RESULT, ref milStatResultWh);
                    MIL.MimStatCalculate(milStatWh, milChanged, milStatResultWh, MIL.M_DEFAULT);
                    MIL.MimGetResult(milStatResultWh, MIL.M_STAT_NUMBER + MIL.M_TYPE_MIL_INT, ref iStatCount);

                    // A zero width or height would make the percentage divide by zero, so movement
                    // is set back to 0 instead.
                    if (dFaceAreaActual > 0)
                    {
                        // Movement is an exponential average over g_MovementAveraging frames of
                        // changed pixels as a percentage of the face box. dFaceAreaActual is
                        // width × height in length units, so it is turned back into pixels. For
                        // example, with an averaging of 5, a previous value of 10 and a new value
                        // of 20, the result is 0.8 × 10 + 0.2 × 20 = 12.
                        p_Movement = (1 - (1.0/pTsAdv.g_MovementAveraging))*p_Movement + (1.0/pTsAdv.g_MovementAveraging)*(100*((double) iStatCount/(dFaceAreaActual*p_PixelsPerLength*p_PixelsPerLength)));
                    }
                    else
                    {
                        p_Movement = 0;
                    }

                    // Rounded to a whole percentage.
                    g_ImageMovementActual = Convert.ToInt32(Math.Round(p_Movement, 0));

                    //MOVEMENT = MAX IN PREV X READINGS
                    p_PrevReadings[p_CurrentReading] = g_ImageMovementActual;
                    // The ring max covers slots 0 to g_MovementAveraging - 1, and slots not yet
                    // written still hold 0. For readings 3, 7 and 2 the max is 7.
                    g_ImageMovementActualMax = 0;

                    for (x = 0; x < pTsAdv.g_MovementAveraging; x++)
                    {
                        if (p_PrevReadings[x] > g_ImageMovementActualMax)
                        {
                            g_ImageMovementActualMax = p_PrevReadings[x];
                        }
                    }

                    // The write slot wraps back to 0 after g_MovementAveraging - 1.
                    if (p_CurrentReading < pTsAdv.g_MovementAveraging - 1)
                    {
                        p_CurrentReading++;
                    }
                    else
                    {
                        p_CurrentReading = 0;
                    }
                }
                else
                {
                    // On the first frame there is no earlier mask to compare against, so the
                    // movement readings keep their previous values.
                    p_PrevImageSet = true;
                }

                // Stored after the comparison so that the next frame compares against this one. An
                // early return leaves the older mask in place.
                MIL.MbufCopy(g_milTopOfFaceMaskU1, p_milPrevTopOfFaceMaskU1);

                // Stillness is judged on this frame's rounded reading, not on the ring max.
                if (g_ImageMovementActual <= pTsAdv.g_MaxMovement)
                {
                    g_MovementDetected = false;
                }

                // Measures inside the new face mask and updates the blob temperatures and the
                // stable count.
                findMaxInBlob();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                if (milBinarize != MIL.M_NULL)
                    MIL.MbufFree(milBinarize);
                if (milMaskAnd != MIL.M_NULL)
                    MIL.MbufFree(milMaskAnd);
                if (milMaskOpened != MIL.M_NULL)
                    MIL.MbufFree(milMaskOpened);
                if (milBlobRectangle != MIL.M_NULL)
                    MIL.MbufFree(milBlobRectangle);
                if (milFaceCandidate != MIL.M_NULL)
                    MIL.MbufFree(milFaceCandidate);
                if (milBlobResult != MIL.M_NULL)
                    MIL.MblobFree(milBlobResult);
                if (milBlob != MIL.M_NULL)
                    MIL.MblobFree(milBlob);
                if (milLabeled != MIL.M_NULL)
                    MIL.MbufFree(milLabeled);
                if (milChanged != MIL.M_NULL)
                    MIL.MbufFree(milChanged);
                if (milStatResultWh != MIL.M_NULL)
                    MIL.MimFree(milStatResultWh);
                if (milStatWh != MIL.M_NULL)
                    MIL.MimFree(milStatWh);
                if (milGraphics1 != MIL.M_NULL)
                    MIL.MgraFree(milGraphics1);
            }
        }

        /// <summary>
        /// Runs the same sequence of steps as ASDetectFaceAndMovement and reads and writes the same
        /// static masks, movement ring, face box and flags. Calling both on one frame would
        /// therefore compare the face mask with itself on the second call.
        /// </summary>
        public static void ASDetectFaceAndMovement_backup()
        {
            MIL_ID milBinarize = MIL.M_NULL;
            MIL_ID milMaskAnd = MIL.M_NULL;
            MIL_ID milMaskOpened = MIL.M_NULL;
            MIL_ID milBlobRectangle = MIL.M_NULL;
            MIL_ID milFaceCandidate = MIL.M_NULL;
            double dCalcLow = 0;
            double dCalcHigh = 0;
            MIL_ID milBlob = MIL.M_NULL;
            MIL_ID milBlobResult = MIL.M_NULL;
            MIL_INT iNbResult = 0;
            MIL_ID milLabeled = MIL.M_NULL;
            MIL_INT[] fbBlobFeret = null;
            int x = 0;
            double dStartX = 0;
            double dEndX = 0;
            double dStartY = 0;
            double dEndY = 0;
            double dTopMost = 0;
            int iTopMostIndex = 0;
            MIL_ID milGraphics1 = MIL.M_NULL;
            double dFaceAreaActual = 0;
            MIL_ID milChanged = MIL.M_NULL;
            MIL_INT iStatCount = 0;
            MIL_ID milStatResultWh = MIL.M_NULL;
            MIL_ID milStatWh = MIL.M_NULL;

            try
            {
                g_FaceBlobDetected = false;
                g_FaceWidthCorrect = false;
                g_FaceHeightCorrect = false;
                g_MovementDetected = true;

                //ALLOCATIONS
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 1 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref milBinarize);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 1 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC,
                                ref milMaskAnd);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 1 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC,
                                ref milMaskOpened);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 1 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC,
                                ref milBlobRectangle);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 1 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC,
                                ref milFaceCandidate);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 8 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC,
                                ref milLabeled);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 1 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC,
                                ref milChanged);

                dCalcLow = pTsSetup.g_PersonDetectTemp*uCal.g_16BitResolution + uCal.g_16Bit0;
                dCalcHigh = HOTTEST_OBJECT*uCal.g_16BitResolution + uCal.g_16Bit0;

                MIL.MimBinarize(uImage.g_milFinalU16, milBinarize, MIL.M_FIXED + MIL.M_IN_RANGE, dCalcLow, dCalcHigh);
                MIL.MimArith(uGraphics.g_AllRegionsMaskU1, milBinarize, milMaskAnd, MIL.M_AND + MIL.M_SATURATION);
                MIL.MbufCopy(milMaskAnd, milMaskOpened);
                MIL.MimOpen(milMaskOpened, milMaskOpened, 1, MIL.M_BINARY);
                MIL.MblobAlloc(uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_DEFAULT, ref milBlob);
                MIL.MblobControl(milBlob, MIL.M_BLOB_IDENTIFICATION_MODE, MIL.M_LABELED);
                MIL.MblobControl(milBlob, MIL.M_FOREGROUND_VALUE, MIL.M_DEFAULT);
                MIL.MblobControl(milBlob, MIL.M_PERIMETER, MIL.M_DEFAULT);
                MIL.MblobControl(milBlob, MIL.M_GRAYSCALE, MIL.M_BINARY);
                MIL.MblobControl(milBlob, MIL.M_CONNECTIVITY, MAX_SAMPLES);
                MIL.MblobControl(milBlob, MIL.M_BOX, MIL.M_DEFAULT);
                MIL.MblobControl(milBlob, MIL.M_ANTIALIASING_MODE, 2);
                MIL.MblobControl(milBlob, MIL.M_BOX_CLIP_MODE, 2);
                MIL.MblobControl(milBlob, MIL.M_INCLUDE_HOLES, MIL.M_DEFAULT);
                MIL.MblobControl(milBlob, MIL.M_FERETS, MIL.M_DEFAULT);
                MIL.MblobControl(milBlob, MIL.M_BOX_ORIENTATION, MIL.M_ENABLE);
                MIL.MblobAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_DEFAULT, ref milBlobResult);
                MIL.MblobControl(milBlobResult, MIL.M_BOX_CLIP_MODE, MIL.M_BINARY);
                MIL.MblobControl(milBlobResult, MIL.M_TRIM_BOX_TO_PARENT, MIL.M_DEFAULT);
                MIL.MblobCalculate(milBlob, milMaskOpened, MIL.M_NULL, milBlobResult);

                // Same null and empty-result exits as in the main detector, each setting the blob
                // temperatures to 0.
                if (milBlobResult == MIL.M_NULL)
                {
                    g_BlobMax = 0;
                    g_BlobMaxAverage = 0;
                    return;
                }

                MIL.MblobGetResult(milBlobResult, MIL.M_DEFAULT, MIL.M_NUMBER + MIL.M_TYPE_MIL_INT, ref iNbResult);

                if (iNbResult == 0)
                {
                    g_BlobMax = 0;
                    g_BlobMaxAverage = 0;
                    return;
                }

                fbBlobFeret = new MIL_INT[iNbResult];
                MIL.MblobGetResult(milBlobResult, MIL.M_DEFAULT, MIL.M_LABEL_VALUE + MIL.M_TYPE_MIL_INT, fbBlobFeret);

                //FIND TOPMOST BLOB
                dTopMost = 10000;
                for (x = 0; x < iNbResult; x++)
                {
                    MIL.MblobGetResult(milBlobResult, fbBlobFeret[x], MIL.M_BOX_Y_MIN, ref dStartY);
                    if (dStartY < dTopMost)
                    {
                        dTopMost = dStartY;
                        iTopMostIndex = x;
                    }
                }

                if (dTopMost >= 10000)
                {
                    g_BlobMax = 0;
                    g_BlobMaxAverage = 0;
                    return;
                }

                MIL.MblobGetResult(milBlobResult, fbBlobFeret[iTopMostIndex], MIL.M_BOX_X_MAX, ref dEndX);
                MIL.MblobGetResult(milBlobResult, fbBlobFeret[iTopMostIndex], MIL.M_BOX_X_MIN, ref dStartX);
                MIL.MblobGetResult(milBlobResult, fbBlobFeret[iTopMostIndex], MIL.M_BOX_Y_MAX, ref dEndY);
                MIL.MblobGetResult(milBlobResult, fbBlobFeret[iTopMostIndex], MIL.M_BOX_Y_MIN, ref dStartY);

                //CLIP HEIGHT TO MAXIMUM FACE HEIGHT
                if (dEndY - dStartY > pTsAdv.g_FaceHeightMax*p_PixelsPerLength)
                {
                    dEndY = dStartY + pTsAdv.g_FaceHeightMax*p_PixelsPerLength;
                }

                MIL.MgraAlloc(uMil.g_milSystem, ref milGraphics1);
                MIL.MgraControl(milGraphics1, MIL.M_COLOR, 1);
                MIL.MbufClear(milBlobRectangle, 0);
                MIL.MgraRectFill(milGraphics1, milBlobRectangle, dStartX, dStartY, dEndX, dEndY);
                MIL.MimArith(milMaskOpened, milBlobRectangle, milFaceCandidate, MIL.M_AND + MIL.M_SATURATION);

                if (milBlobResult != MIL.M_NULL)
                    MIL.MblobFree(milBlobResult);
                MIL.MblobAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_DEFAULT, ref milBlobResult);
                MIL.MblobControl(milBlobResult, MIL.M_GRAYSCALE, MIL.M_BINARY);
                MIL.MblobControl(milBlobResult, MIL.M_CONNECTIVITY, MAX_SAMPLES);
                MIL.MblobCalculate(milBlob, milFaceCandidate, MIL.M_NULL, milBlobResult);

                if (milBlobResult == MIL.M_NULL)
                {
                    g_BlobMax = 0;
                    g_BlobMaxAverage = 0;
                    return;
                }

                MIL.MblobGetResult(milBlobResult, MIL.M_DEFAULT, MIL.M_NUMBER + MIL.M_TYPE_MIL_INT, ref iNbResult);

                if (iNbResult == 0)
                {
                    g_BlobMax = 0;
                    g_BlobMaxAverage = 0;
                    return;
                }

                fbBlobFeret = null;
                fbBlobFeret = new MIL_INT[iNbResult];
                MIL.MblobGetResult(milBlobResult, MIL.M_DEFAULT, MIL.M_LABEL_VALUE + MIL.M_TYPE_MIL_INT, fbBlobFeret);

                //FIND TOPMOST BLOB
                dTopMost = 10000;
                for (x = 0; x < iNbResult; x++)
                {
                    MIL.MblobGetResult(milBlobResult, fbBlobFeret[x], MIL.M_BOX_Y_MIN, ref dStartY);
                    if (dStartY < dTopMost)
                    {
                        dTopMost = dStartY;
                        iTopMostIndex = x;
                    }
                }

                if (dTopMost >= 10000)
                {
                    g_BlobMax = 0;
                    g_BlobMaxAverage = 0;
                    return;
                }

                g_FaceBlobDetected = true;
                MIL.MblobGetResult(milBlobResult, fbBlobFeret[iTopMostIndex], MIL.M_BOX_X_MAX, ref dEndX);
                MIL.MblobGetResult(milBlobResult, fbBlobFeret[iTopMostIndex], MIL.M_BOX_X_MIN, ref dStartX);
                MIL.MblobGetResult(milBlobResult, fbBlobFeret[iTopMostIndex], MIL.M_BOX_Y_MAX, ref dEndY);
                MIL.MblobGetResult(milBlobResult, fbBlobFeret[iTopMostIndex], MIL.M_BOX_Y_MIN, ref dStartY);

                g_FaceBlobRight = dEndX;
                g_FaceBlobLeft = dStartX;
                g_FaceBlobTop = dStartY;
                g_FaceBlobBot = dEndY;

                //CLEAR MASKS AND BIT OUT ALL ON MASK;
                MIL.MblobSelect(milBlobResult, MIL.M_DELETE, MIL.M_LABEL_VALUE, MIL.M_NOT_EQUAL, fbBlobFeret[iTopMostIndex], MIL.M_NULL);
                MIL.MblobLabel(milBlobResult, milLabeled, MIL.M_CLEAR);
                MIL.MimArith(milLabeled, 1, g_milTopOfFaceMaskU1, MIL.M_DIV_CONST + MIL.M_SATURATION);

                g_FaceWidthActual = (g_FaceBlobRight - g_FaceBlobLeft)/p_PixelsPerLength;
                g_FaceHeightActual = (g_FaceBlobBot - g_FaceBlobTop)/p_PixelsPerLength;

                //CHECK IF BOUNDING BOX TOUCHES =IMAGE BORDER,MASK BORDER
                g_IsBlobOnBorder = isBlobOnRegionOrImageBorder();

                if (!g_IsBlobOnBorder)
                {
                    if (g_FaceWidthActual >= pTsAdv.g_FaceWidthMin && g_FaceWidthActual <= pTsAdv.g_FaceWidthMax)
                    {
                        g_FaceWidthCorrect = true;
                    }

                    if (g_FaceHeightActual >= pTsAdv.g_FaceHeightMin)
                    {
                        g_FaceHeightCorrect = true;
                    }
                }

                // Face area in square length units, later scaled back to pixels for the movement
                // percentage.
                dFaceAreaActual = g_FaceWidthActual*g_FaceHeightActual;

                //CHECK FOR MOVEMENT
                if (p_PrevImageSet)
                {
                    MIL.MimArith(g_milTopOfFaceMaskU1, p_milPrevTopOfFaceMaskU1, milChanged, MIL.M_XOR + MIL.M_SATURATION);
                    MIL.MimAlloc(uMil.g_milSystem, MIL.M_STATISTICS_CONTEXT, MIL.M_DEFAULT, ref milStatWh);
                    MIL.MimControl(milStatWh, MIL.M_CONDITION, MIL.M_EQUAL);
                    MIL.MimControl(milStatWh, MIL.M_COND_LOW, 1);
                    MIL.MimControl(milStatWh, MIL.M_STAT_NUMBER, MIL.M_ENABLE);
                    MIL.MimAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_STATISTICS_RESULT, ref milStatResultWh);
                    MIL.MimStatCalculate(milStatWh, milChanged, milStatResultWh, MIL.M_DEFAULT);
                    MIL.MimGetResult(milStatResultWh, MIL.M_STAT_NUMBER + MIL.M_TYPE_MIL_INT, ref iStatCount);

                    if (dFaceAreaActual > 0)
                    {
                        p_Movement = (1 - (1.0/pTsAdv.g_MovementAveraging))*p_Movement + (1.0/pTsAdv.g_MovementAveraging)*(100*((double) iStatCount/(dFaceAreaActual*p_PixelsPerLength*p_PixelsPerLength)));
                    }
                    else
                    {
                        p_Movement = 0;
                    }

                    g_ImageMovementActual = Convert.ToInt32(Math.Round(p_Movement, 0));

                    //MOVEMENT = MAX IN PREV X READINGS
                    p_PrevReadings[p_CurrentReading] = g_ImageMovementActual;
                    g_ImageMovementActualMax = 0;

                    for (x = 0; x < pTsAdv.g_MovementAveraging; x++)
                    {
                        if (p_PrevReadings[x] > g_ImageMovementActualMax)
                        {
                            g_ImageMovementActualMax = p_PrevReadings[x];
                        }
                    }

                    if (p_CurrentReading < pTsAdv.g_MovementAveraging - 1)
                    {
                        p_CurrentReading++;
                    }
                    else
                    {
                        p_CurrentReading = 0;
                    }
                }
                else
                {
                    p_PrevImageSet = true;
                }

                // Keeps the face mask for the next frame's comparison, as in the main detector.
                MIL.MbufCopy(g_milTopOfFaceMaskU1, p_milPrevTopOfFaceMaskU1);

                if (g_ImageMovementActual <= pTsAdv.g_MaxMovement)
                {
                    g_MovementDetected = false;
                }

                findMaxInBlob();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                if (milBinarize != MIL.M_NULL)
                    MIL.MbufFree(milBinarize);
                if (milMaskAnd != MIL.M_NULL)
                    MIL.MbufFree(milMaskAnd);
                if (milMaskOpened != MIL.M_NULL)
                    MIL.MbufFree(milMaskOpened);
                if (milBlobRectangle != MIL.M_NULL)
                    MIL.MbufFree(milBlobRectangle);
                if (milFaceCandidate != MIL.M_NULL)
                    MIL.MbufFree(milFaceCandidate);
                if (milBlobResult != MIL.M_NULL)
                    MIL.MblobFree(milBlobResult);
                if (milBlob != MIL.M_NULL)
                    MIL.MblobFree(milBlob);
                if (milLabeled != MIL.M_NULL)
                    MIL.MbufFree(milLabeled);
                if (milChanged != MIL.M_NULL)
                    MIL.MbufFree(milChanged);
                if (milStatResultWh != MIL.M_NULL)
                    MIL.MimFree(milStatResultWh);
                if (milStatWh != MIL.M_NULL)
                    MIL.MimFree(milStatWh);
                if (milGraphics1 != MIL.M_NULL)
                    MIL.MgraFree(milGraphics1);
            }
        }

        /// <summary>
        ///     Updates the Thermometer LED Indicator Light in Automatic Screening Mode.
        /// </summary>
        public static void ASDisplayPassFail()
        {
            double dMax = 0;
            double dOut = 0;
            int iCount = 0;
            bool bFail = false;

            try
            {
                // Uses the blob values from the last face detection.
                dMax = g_BlobMax;
                dOut = g_BlobMaxAverage;
                iCount = g_ConsecStableReadingsAS;

                //PERSON DETECTED IF
                if (dOut >= pTsSetup.g_PersonDetectTemp && dOut <= TEMP_RANGE_MAX && dMax <= TEMP_RANGE_MAX &&
                    pTsViol.g_ViolatingPixels >= pTsAdv.g_PixelsToViol && uImage.g_Capturing &&
                    iCount >= pTsAdv.g_ConsecutiveImages && p_ConsecFails >= pTsAdv.g_ConsecutiveImages)
                {
                    // A fail here needs an average within person range, enough violating pixels,
                    // capturing on, and both the stable count and the violating-frame run at
                    // g_ConsecutiveImages. It only feeds the peak tracking below;
                    // ASPerformAutoScreen makes its own pass/fail decision.
                    bFail = true;
                }

                // The test logic runs only while capturing.
                if (uImage.g_Capturing)
                {
                    ASPerformAutoScreen();
                }

                // A hotter fail records the peak and its image and restarts the clear timer,
                // without touching any label.
                if (bFail && dMax > g_PeakMeasurement)
                {
                    g_PeakMeasurement = dMax;
                    QueryPerformanceCounter(out p_PrevConfirmedFailCounts);
                    MIL.MbufCopy(uImage.g_milFinalU16, p_milPeakImageU16);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        ///     For Automatic Screens
        /// </summary>
        public static void ASPerformAutoScreen()
        {
            long dFrequency;
            long dCounts;
            double dSecsSinceLastMessage;
            DateTime dNow;

            try
            {
                //PERSON DETECT
                if (g_BlobMaxAverage >= pTsSetup.g_PersonDetectTemp)
                {
                    // Ten consecutive frames at or above the person-detect temperature are needed.
                    // The frame that reaches ten while no person was present marks a new person to
                    // be tested and asks for the stand-still message at once.
                    if (p_PersonDetectedFrames < MAX_SAMPLES)
                    {
                        p_PersonDetectedFrames++;
                    }

                    if (p_PersonDetectedFrames >= 10)
                    {
                        if (!g_PersonDetected)
                        {
                            p_PersonReset = true;
                            p_PlayPersonResetMessage = true;
                        }

                        g_PersonDetected = true;
                    }
                }
                else
                {
                    // One frame below the temperature ends the person: the result is reset and the
                    // criteria run is cleared.
                    p_PersonDetectedFrames = 0;
                    g_PersonDetected = false;
                    g_TestResult = e_TestResult.noResult;
                    p_ConsecutiveImagesFulfilledCriteria = 0;
                }

                if (!g_PersonDetected)
                {
                    UpdateIndicatorLights(false);
                }
                else
                {
                    //INITIAL MESSAGE OR RE-READ AND/OR WAIT                                            
                    if (!g_PersonDetected)
                    {
                        p_PlayPersonResetMessage = true;
                    }

                    g_PersonDetected = true;

                    // Until the new person has been tested, a badly sized or moving face triggers
                    // the stand-still message, at once the first time and then every
                    // g_PersonMessageRepeat seconds. The request for an immediate message is
                    // cleared only when messages are enabled.
                    if (p_PersonReset)
                    {
                        if (!g_FaceWidthCorrect || !g_FaceHeightCorrect || g_MovementDetected)
                        {
                            QueryPerformanceFrequency(out dFrequency);
                            QueryPerformanceCounter(out dCounts);
                            // Despite its name, the value is in milliseconds, to match the seconds
                            // × 1000 comparison.
                            dSecsSinceLastMessage = 1000.0*(dCounts - p_PrevPersonMessageCounts)/dFrequency;

                            if (p_PlayPersonResetMessage || dSecsSinceLastMessage > pTsAdv.g_PersonMessageRepeat*1000)
                            {
                                QueryPerformanceCounter(out p_PrevPersonMessageCounts);

                                if (pTsSetup.g_Messages)
                                {
                                    playMessage(e_Message.standStill);
                                    p_PlayPersonResetMessage = false;
                                }
                            }
                        }
                    }

                    // A frame meets the criteria when the face size is correct, the face is still
                    // and both blob values are within range. Any other frame resets the run.
                    if (g_FaceWidthCorrect && g_FaceHeightCorrect && !g_MovementDetected && g_BlobMaxAverage <= TEMP_RANGE_MAX &&
                        g_BlobMax <= TEMP_RANGE_MAX)
                    {
                        p_ConsecutiveImagesFulfilledCriteria++;

                        // Past 60, the run is pulled back to g_ConsecutiveImages, which keeps it
                        // bounded while it still passes the check below.
                        if (p_ConsecutiveImagesFulfilledCriteria > 60)
                        {
                            p_ConsecutiveImagesFulfilledCriteria = pTsAdv.g_ConsecutiveImages;
                        }

                        //HAS STABLE CANDIDATE
                        //HAS REQUIRED CHANGED IMAGES
                        if (g_ConsecStableReadingsAS >= pTsAdv.g_ConsecutiveImages && p_ConsecutiveImagesFulfilledCriteria >= pTsAdv.g_ConsecutiveImages)
                        {
                            // Once there are enough stable readings and criteria frames, the
                            // result is pass, or fail when the violating-pixel count reaches
                            // g_PixelsToViol.
                            g_TestResult = e_TestResult.pass;

                            if (pTsViol.g_ViolatingPixels >= pTsAdv.g_PixelsToViol)
                            {
                                g_TestResult = e_TestResult.fail;
                            }

                            QueryPerformanceFrequency(out dFrequency);
                            QueryPerformanceCounter(out dCounts);
                            dSecsSinceLastMessage = 1000.0*(dCounts - p_PrevTestMessageCounts)/dFrequency;

                            // The result is acted on once per new person. When no person reset is
                            // required, it is acted on again every g_TestRepeat seconds while the
                            // person stays.
                            if (p_PersonReset || (!pTsSetup.g_RequirePersonReset && dSecsSinceLastMessage > pTsAdv.g_TestRepeat*1000))
                            {
                                QueryPerformanceCounter(out p_PrevTestMessageCounts);

                                if (g_TestResult == e_TestResult.pass)
                                {
                                    // A pass shows the average plus skin offset, capped at the
                                    // fever threshold and then clamped to
                                    // MEASURE_MIN..MEASURE_MAX. An average of 35.2 with an offset
                                    // of 1.5 and a threshold of 37.5 gives 36.7.
                                    if (g_BlobMaxAverage + pTsUi.g_SkinOffset <= pTsUi.g_FeverThreshold)
                                    {
                                        g_BodyCoreEstimate = g_BlobMaxAverage + pTsUi.g_SkinOffset;
                                    }
                                    else
                                    {
                                        g_BodyCoreEstimate = pTsUi.g_FeverThreshold;
                                    }

                                    if (g_BodyCoreEstimate > MEASURE_MAX) g_BodyCoreEstimate = MEASURE_MAX; else if (g_BodyCoreEstimate < MEASURE_MIN) g_BodyCoreEstimate = MEASURE_MIN;
                                    dNow = DateTime.Now;

                                    // History entries go to one file per month, ScreeningHistory
                                    // <yyyy MM>.imb, under g_FileDir.
                                    pTsHist.SaveHistoryFileEntry(uUtility.g_FileDir + @"Screening History\ScreeningHistory " +
                                                                 $"{dNow:yyyy MM}" + @".imb");

                                    Set_PreviousMeasurement(false, g_BodyCoreEstimate);

                                    if (pTsSetup.g_Messages)
                                    {
                                        playMessage(e_Message.proceed);
                                    }

                                    // Only a person's first test adds a reading to the skin-offset
                                    // ring, so repeat tests of the same person do not give it more
                                    // weight.
                                    if (p_PersonReset)
                                    {
                                        calcSkinOffset();
                                    }

                                    p_PersonReset = false;
                                }
                                else if (g_TestResult == e_TestResult.fail)
                                {
                                    UpdateIndicatorLights(false);
                                    // A fail uses the blob max rather than the average, clamped in
                                    // the same way, and is shown in red.
                                    g_BodyCoreEstimate = g_BlobMax + pTsUi.g_SkinOffset;

                                    if (g_BodyCoreEstimate > MEASURE_MAX)
                                    {
                                        g_BodyCoreEstimate = MEASURE_MAX;
                                    }
                                    else if (g_BodyCoreEstimate < MEASURE_MIN)
                                    {
                                        g_BodyCoreEstimate = MEASURE_MIN;
                                    }

                                    dNow = DateTime.Now;

                                    pTsHist.SaveHistoryFileEntry(uUtility.g_FileDir + @"Screening History\ScreeningHistory " +
                                                                 $"{dNow:yyyy MM}" + @".imb");

                                    Set_PreviousMeasurement(false, g_BodyCoreEstimate, false);
                                    pTsViol.ProcessNewViolation();

                                    if (pTsSetup.g_Messages)
                                    {
                                        playMessage(e_Message.waitHere);
                                    }

                                    if (p_PersonReset)
                                    {
                                        // Fail readings enter the skin-offset ring only when
                                        // g_UseViolations is set.
                                        if (pTsSetup.g_UseViolations)
                                        {
                                            calcSkinOffset();
                                        }
                                    }

                                    p_PersonReset = false;
                                }
                            }
                        }
                        else
                        {
                            // The criteria are met but not yet for enough frames, so there is no
                            // result.
                            g_TestResult = e_TestResult.noResult;
                        }
                    }
                    else
                    {
                        p_ConsecutiveImagesFulfilledCriteria = 0;
                    }
                }

                // The LEDs follow g_PersonDetected and g_TestResult on every call.
                UpdateIndicatorLights(false);

                if (pTsAdv.g_FLoaded)
                {
                    pTsAdv.g_Form.UpdateScreeningParameters();
                    pTsAdv.g_Form.UpdateAutoScreenParameters();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        ///     Calculates Max and Mean in a Region within an Image for Automatic Screening Mode
        /// </summary>
        private static void findMaxInBlob()
        {
            MIL_ID milStat = MIL.M_NULL;
            MIL_ID milStatResult = MIL.M_NULL;
            double dMaxConv = 0;

            try
            {
                // Same measurement and averaging as FindMaxInImage, but inside the face mask and
                // written to the blob fields. With an averaging of 5, an average of 34.0 and a new
                // max of 34.5 within the stability limit, the average becomes (34.5 + 4 × 34.0) /
                // 5 = 34.1.
                MIL.MbufSetRegion(uImage.g_milFinalU16, g_milTopOfFaceMaskU1, MIL.M_DEFAULT, MIL.M_RASTERIZE, MIL.M_DEFAULT);

                MIL.MimAlloc(uMil.g_milSystem, MIL.M_STATISTICS_CONTEXT, MIL.M_DEFAULT, ref milStat);
                MIL.MimControl(milStat, MIL.M_STAT_MAX, MIL.M_ENABLE);
                MIL.MimAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_STATISTICS_RESULT, ref milStatResult);
                MIL.MimStatCalculate(milStat, uImage.g_milFinalU16, milStatResult, MIL.M_DEFAULT);

                MIL.MimGetResult(milStatResult, MIL.M_STAT_MAX + MIL.M_TYPE_DOUBLE, ref dMaxConv);

                MIL.MbufSetRegion(uImage.g_milFinalU16, MIL.M_NULL, MIL.M_DEFAULT, MIL.M_DELETE, MIL.M_DEFAULT);

                g_BlobMax = (dMaxConv - uCal.g_16Bit0)/uCal.g_16BitResolution;

                if (Math.Abs(g_BlobMax - g_BlobMaxAverage) > pTsAdv.g_MeasurementStability)
                {
                    g_BlobMaxAverage = g_BlobMax;
                    g_ConsecStableReadingsAS = 1;
                }
                else
                {
                    g_BlobMaxAverage = (g_BlobMax + (pTsAdv.g_MeasurementAveraging - 1)*g_BlobMaxAverage)/pTsAdv.g_MeasurementAveraging;
                    g_ConsecStableReadingsAS++;
                    // Same cap of 1000 as in manual mode.
                    if (g_ConsecStableReadingsAS >= 1000)
                    {
                        g_ConsecStableReadingsAS = 1000;
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                if (milStatResult != MIL.M_NULL)
                    MIL.MimFree(milStatResult);
                if (milStat != MIL.M_NULL)
                    MIL.MimFree(milStat);
            }
        }

        /// <summary>
        ///     Calculate if the Detected Blob is on the Region Border.
        /// </summary>
        private static bool isBlobOnRegionOrImageBorder()
        {
            MIL_ID milGraphics1 = MIL.M_NULL;
            MIL_ID milBlobRectangle = MIL.M_NULL;
            MIL_ID milStat = MIL.M_NULL;
            MIL_ID milStatResult = MIL.M_NULL;
            double dResult = 0;

            try
            {
                // Allocated before the early returns so that finally frees it on every path.
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 1 + MIL.M_UNSIGNED,
                                MIL.M_IMAGE + MIL.M_PROC, ref milBlobRectangle);

                //EARLY OUT OF FULL ON ANY INDIVIDUAL EDGE
                if (g_FaceBlobLeft <= 0)
                    return true;
                // A box touching column 0 or row 0, or reaching the image width or height, counts
                // as on the border.
                if (g_FaceBlobRight >= uCal.g_ImageSizeX)
                    return true;
                if (g_FaceBlobTop <= 0)
                    return true;
                if (g_FaceBlobBot >= uCal.g_ImageSizeY)
                    return true;

                // When regions are drawn, the box grown by one pixel on each side is used as the
                // region on the region mask. A minimum of 0 means some pixel next to the face lies
                // outside every region, so the face is cut by a region edge.
                if (uGraphics.g_NumRegions > 0)
                {
                    MIL.MgraAlloc(uMil.g_milSystem, ref milGraphics1);
                    MIL.MgraControl(milGraphics1, MIL.M_COLOR, 1);

                    //BOUNCE OF ONE FROM BLOB DETECTION VALUES
                    MIL.MbufClear(milBlobRectangle, 0);
                    MIL.MgraRectFill(milGraphics1, milBlobRectangle, g_FaceBlobLeft - 1, g_FaceBlobTop - 1, g_FaceBlobRight + 1, g_FaceBlobBot + 1);
                    MIL.MbufSetRegion(uGraphics.g_AllRegionsMaskU1, milBlobRectangle, MIL.M_DEFAULT, MIL.M_RASTERIZE, MIL.M_DEFAULT);

                    MIL.MimAlloc(uMil.g_milSystem, MIL.M_STATISTICS_CONTEXT, MIL.M_DEFAULT, ref milStat);
                    MIL.MimControl(milStat, MIL.M_STAT_MIN, MIL.M_ENABLE);
                    MIL.MimAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_STATISTICS_RESULT,
                                       ref milStatResult);

                    MIL.MimStatCalculate(milStat, uGraphics.g_AllRegionsMaskU1, milStatResult, MIL.M_DEFAULT);

                    MIL.MimGetResult(milStatResult, MIL.M_STAT_MIN + MIL.M_TYPE_DOUBLE, ref dResult);

                    MIL.MbufSetRegion(uGraphics.g_AllRegionsMaskU1, MIL.M_NULL, MIL.M_DEFAULT, MIL.M_DELETE, MIL.M_DEFAULT);

                    if (dResult == 0)
                    {
                        return true;
                    }
                }
                // With no regions, or with the grown box fully inside them, the blob is not on a
                // border.
                return false;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
                // A failed check reports the blob as on the border, so the size flags stay false
                // for that frame.
                return true;
            }
            finally
            {
                if (milBlobRectangle != MIL.M_NULL)
                    MIL.MbufFree(milBlobRectangle);
                if (milStatResult != MIL.M_NULL)
                    MIL.MimFree(milStatResult);
                if (milStat != MIL.M_NULL)
                    MIL.MimFree(milStat);
                if (milGraphics1 != MIL.M_NULL)
                    MIL.MgraFree(milGraphics1);
            }
        }

        /// <summary>
        ///     Calculates the SkinOffset in Automatic Screening Mode
        /// </summary>
        private static void calcSkinOffset()
        {
            DateTime dOldest = DateTime.MinValue;
            int x = 0, y = 0, z = 0, iHighIndex = 0, iLowIndex = 0;
            bool bFirst;
            int iOffsetReadings = 0;
            double dTotalRemaining = 0;
            double dNext;
            TimeSpan ts;

            try
            {
                // The count stops at MAX_SAMPLES (100) while the ring keeps wrapping. This
                // means it counts how many slots hold real readings, not the total readings ever
                // taken.
                if (g_NumberMeasurements < MAX_SAMPLES)
                {
                    g_NumberMeasurements++;
                }

                // The new reading goes into the current slot. The slot index only advances at the
                // end, so the window below starts from this newest reading.
                p_TestMeasurements[p_CurrentReadingIndex] = g_BlobMaxAverage;
                p_TestMeasurementDate[p_CurrentReadingIndex] = DateTime.Now;

                // A result is only computed once g_NumberMeasurements reaches g_SampleSize. The
                // counter stops at 100, the largest sample size.
                if (g_NumberMeasurements >= pTsSetup.g_SampleSize)
                {
                    // Walks back over the last g_SampleSize slots, newest first, wrapping by
                    // adding MAX_SAMPLES. With the slot at 3, the step x = 5 reads slot 98.
                    dOldest = DateTime.Now;

                    for (x = 0; x <= pTsSetup.g_SampleSize - 1; x++)
                    {
                        if (x <= p_CurrentReadingIndex)
                        {
                            y = p_CurrentReadingIndex - x;
                        }
                        else
                        {
                            y = MAX_SAMPLES + p_CurrentReadingIndex - x;
                        }

                        if (p_TestMeasurementDate[y] < dOldest)
                        {
                            dOldest = p_TestMeasurementDate[y];
                        }
                    }

                    g_OldestDate = dOldest;

                    // Allowed age in seconds for each discard setting. The never setting is
                    // handled in the test below.
                    switch (pTsAdv.g_DiscardReadingsAfter)
                    {
                        case pTsAdv.E_DiscardReadingsAfter._15min:
                            x = 900;
                            break;
                        case pTsAdv.E_DiscardReadingsAfter._30min:
                            x = 1800;
                            break;
                        case pTsAdv.E_DiscardReadingsAfter._1hr:
                            x = 3600;
                            break;
                        case pTsAdv.E_DiscardReadingsAfter._2hr:
                            x = 7200;
                            break;
                        case pTsAdv.E_DiscardReadingsAfter._3hr:
                            x = 10800;
                            break;
                        case pTsAdv.E_DiscardReadingsAfter._4hr:
                            x = 14400;
                            break;
                        case pTsAdv.E_DiscardReadingsAfter._5hr:
                            x = 18000;
                            break;
                        case pTsAdv.E_DiscardReadingsAfter._6hr:
                            x = 21600;
                            break;
                        case pTsAdv.E_DiscardReadingsAfter._7hr:
                            x = 25200;
                            break;
                        case pTsAdv.E_DiscardReadingsAfter._8hr:
                            x = 28800;
                            break;
                    }
                    // Age of the oldest reading in the window.
                    ts = DateTime.Now - dOldest;

                    if (pTsAdv.g_DiscardReadingsAfter == pTsAdv.E_DiscardReadingsAfter.never || ts.TotalSeconds < x)
                    {
                        // Trimming marks values with 9999 in the copy, which keeps the ring itself
                        // intact for later calls.
                        Array.Copy(p_TestMeasurements, p_TestMeasurementsCopy, MAX_SAMPLES);
                        g_WithinDateAllowance = true;

                        // About a fifth of the sample is trimmed, split between the highest and
                        // lowest readings. With a sample size of 20, iOffsetReadings is 4 and the
                        // loop runs for x = 2 and 4, each pass marking one highest and one lowest
                        // reading and leaving 16. With a sample size of 12, 0.2 × 12 = 2.4 rounds
                        // to 2, so one pass runs.
                        iOffsetReadings = Convert.ToInt32(0.2*pTsSetup.g_SampleSize);

                        for (x = 2; x <= iOffsetReadings; x += 2)
                        {
                            // Both searches start from the newest unmarked reading in the window.
                            bFirst = false;
                            for (y = 0; y <= pTsSetup.g_SampleSize - 1; y++)
                            {
                                if (y <= p_CurrentReadingIndex)
                                {
                                    z = p_CurrentReadingIndex - y;
                                }
                                else
                                {
                                    z = MAX_SAMPLES + p_CurrentReadingIndex - y;
                                }

                                if (!bFirst && p_TestMeasurementsCopy[z] != 9999)
                                {
                                    iHighIndex = z;
                                    iLowIndex = z;
                                    bFirst = true;
                                    break;
                                }
                            }

                            for (y = 0; y <= pTsSetup.g_SampleSize - 1; y++)
                            {
                                if (y <= p_CurrentReadingIndex)
                                {
                                    z = p_CurrentReadingIndex - y;
                                }
                                else
                                {
                                    z = MAX_SAMPLES + p_CurrentReadingIndex - y;
                                }

                                // Strict comparisons keep the newest of equal values.
                                if (p_TestMeasurementsCopy[z] != 9999 && p_TestMeasurementsCopy[z] > p_TestMeasurementsCopy[iHighIndex])
                                {
                                    iHighIndex = z;
                                }
                            }
                            p_TestMeasurementsCopy[iHighIndex] = 9999;

                            for (y = 0; y <= pTsSetup.g_SampleSize - 1; y++)
                            {
                                if (y <= p_CurrentReadingIndex)
                                {
                                    z = p_CurrentReadingIndex - y;
                                }
                                else
                                {
                                    z = MAX_SAMPLES + p_CurrentReadingIndex - y;
                                }

                                if (p_TestMeasurementsCopy[z] != 9999 && p_TestMeasurementsCopy[z] < p_TestMeasurementsCopy[iLowIndex])
                                {
                                    iLowIndex = z;
                                }
                            }
                            p_TestMeasurementsCopy[iLowIndex] = 9999;
                        }

                        // Sum of the readings left unmarked in the window.
                        for (y = 0; y <= pTsSetup.g_SampleSize - 1; y++)
                        {
                            if (y <= p_CurrentReadingIndex)
                            {
                                z = p_CurrentReadingIndex - y;
                            }
                            else
                            {
                                z = MAX_SAMPLES + p_CurrentReadingIndex - y;
                            }

                            if (p_TestMeasurementsCopy[z] != 9999)
                            {
                                dTotalRemaining += p_TestMeasurementsCopy[z];
                            }
                        }

                        // The divisor counts the readings the trimming removed, two per pass, so
                        // an odd iOffsetReadings removes one fewer. With the example above, the
                        // sum of the 16 kept readings is divided by 20 - 4 = 16.
                        g_AvgSkinTempC = dTotalRemaining/(pTsSetup.g_SampleSize - iOffsetReadings/2*2);

                        if (pTsSetup.g_AutoSkinOffset)
                        {
                            // The new offset is 37 minus the trimmed average, held within
                            // g_SkinOffsetDeviation of p_EstimatedSkinOffset. With an average of
                            // 34.5 the raw offset is 2.5; against an estimate of 2.84 and a
                            // deviation of 0.2 it is raised to 2.64.
                            dNext = 37 - g_AvgSkinTempC;

                            g_DeviationActual = dNext - p_EstimatedSkinOffset;
                            if (g_DeviationActual > pTsAdv.g_SkinOffsetDeviation)
                            {
                                dNext = p_EstimatedSkinOffset + pTsAdv.g_SkinOffsetDeviation;
                            }
                            else if (g_DeviationActual < -pTsAdv.g_SkinOffsetDeviation)
                            {
                                dNext = p_EstimatedSkinOffset - pTsAdv.g_SkinOffsetDeviation;
                            }

                            pTsUi.SetIni_SkinOffset(dNext, false);
                        }
                    }
                    else
                    {
                        // A sample older than the allowance leaves the skin offset unchanged.
                        g_WithinDateAllowance = false;
                    }
                }

                // Advances the ring slot, wrapping to 0 after MAX_SAMPLES - 1.
                if (p_CurrentReadingIndex < MAX_SAMPLES - 1)
                {
                    p_CurrentReadingIndex++;
                }
                else
                {
                    p_CurrentReadingIndex = 0;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        ///     Plays One of Three Messages in Automatic Screening Mode
        /// </summary>
        /// <param name="message_">Specify One of Three Message to Play.</param>
        private static void playMessage(e_Message message_)
        {
            int ipuSND_APPLICATION = 0;
            string sMessageName = "";

            try
            {
                // Each message sets a base name under Sounds and a flag value that is passed
                // unchanged to sndPlaySound1.
                switch (message_)
                {
                    case e_Message.standStill:
                        ipuSND_APPLICATION = 0x00000013;
                        sMessageName = @"Sounds\Stand Still";
                        break;
                    case e_Message.proceed:
                        ipuSND_APPLICATION = 0x00000003;
                        sMessageName = @"Sounds\Proceed";
                        break;
                    case e_Message.waitHere:
                        ipuSND_APPLICATION = 0x00000003;
                        sMessageName = @"Sounds\Wait Here";
                        break;
                }

                // Only the three listed languages add a suffix and the .wav extension.
                switch (pTsSetup.g_MessageLanguage)
                {
                    case pTsSetup.E_MessageLanguage.custom:
                        sMessageName += @" Custom.wav";
                        break;
                    case pTsSetup.E_MessageLanguage.englishUS:
                        sMessageName += @" EUS.wav";
                        break;
                    case pTsSetup.E_MessageLanguage.spanishLatinAmerica:
                        sMessageName += @" SLA.wav";
                        break;
                }

                uUtility.sndPlaySound1(sMessageName, ipuSND_APPLICATION);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        ///     Sets the BCR Label Text/Color
        /// </summary>
        public static void Set_CoreEstimate(bool personDetected_)
        {
            double dMax;
            double dMean;
            double dTemp;

            try
            {
                // Nothing is shown while the UI form is not loaded.
                if (!pTsUi.g_FLoaded)
                    return;

                // The source values follow the mode, matching those used in
                // DisplayBodyCoreEstimate.
                if (pTsSetup.g_Autoscreen)
                {
                    dMax = g_BlobMax;
                    dMean = g_BlobMaxAverage;
                }
                else
                {
                    dMax = g_ImageMax;
                    dMean = g_MaxAverage;
                }

                if (personDetected_)
                {
                    // With a person present, a mean plus skin offset above TEMP_RANGE_MAX is shown
                    // as ">" and the limit with no decimals, in red, with a range-exceeded status.
                    // A mean of 41 with an offset of 2.5 gives 43.5, shown as >42 in metric units.
                    dTemp = dMean + pTsUi.g_SkinOffset;
                    if (dTemp > TEMP_RANGE_MAX)
                    {
                        dTemp = TEMP_RANGE_MAX;
                        // Colour properties are assigned only when they differ from the current
                        // colour.
                        if (pTsUi.g_Form.IlblCoreEstimate_ForeColor != Color.Red)
                        {
                            pTsUi.g_Form.IlblCoreEstimate_ForeColor = Color.Red;
                        }

                        pTsUi.g_Form.IlblCoreEstimate_Text = @">" +
                                                             $"{Math.Round(uUtility.MetricToCurrUnits_Temp(dTemp), 1):0}" +
                                                             @" " + uUtility.g_DegreeString + @" ";
                        pTsUi.g_Form.IlblStatus_Text = "MEASUREMENT RANGE EXCEEDED";
                    }
                    else
                    {
                        // Within range, the estimate is shown with one decimal, red above the
                        // fever threshold and lime at or below it.
                        if (dTemp > pTsUi.g_FeverThreshold)
                        {
                            if (pTsUi.g_Form.IlblCoreEstimate_ForeColor != Color.Red)
                            {
                                pTsUi.g_Form.IlblCoreEstimate_ForeColor = Color.Red;
                            }
                        }
                        else
                        {
                            if (pTsUi.g_Form.IlblCoreEstimate_ForeColor != Color.Lime)
                            {
                                pTsUi.g_Form.IlblCoreEstimate_ForeColor = Color.Lime;
                            }
                        }
                        pTsUi.g_Form.IlblCoreEstimate_Text = $"{Math.Round(uUtility.MetricToCurrUnits_Temp(dTemp), 1):0.0}" +
                                                             @" " + uUtility.g_DegreeString + @" ";
                        // The status text changes only when no face blob was found; otherwise it
                        // keeps what other code wrote.
                        if (!g_FaceBlobDetected)
                        {
                            pTsUi.g_Form.IlblStatus_Text = "MEASURING...";
                        }
                    }
                }
                else
                {
                    // Without a person, readings above TEMP_RANGE_MAX show HOT; otherwise the
                    // label is emptied.
                    if (dMax > TEMP_RANGE_MAX || dMean > TEMP_RANGE_MAX)
                    {
                        if (pTsUi.g_Form.IlblCoreEstimate_ForeColor != Color.White)
                        {
                            pTsUi.g_Form.IlblCoreEstimate_ForeColor = Color.White;
                        }
                        pTsUi.g_Form.IlblCoreEstimate_Text = "HOT   ";
                        pTsUi.g_Form.IlblStatus_Text = "MEASUREMENT RANGE EXCEEDED";
                    }
                    else
                    {
                        pTsUi.g_Form.IlblCoreEstimate_Text = "";
                        pTsUi.g_Form.IlblStatus_Text = "FACE NOT DETECTED";
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        ///     Updates Previous Measurement Label control.
        /// </summary>
        /// <param name="clear_">True to clear the control.</param>
        /// <param name="coreEstimate_">Core Estimate used in updating the label. </param>
        public static void Set_PreviousMeasurement(bool clear_, double coreEstimate_ = 0, bool pass_ = true)
        {
            try
            {
                if (!pTsUi.g_FLoaded)
                    return;

                // Clearing empties the text and leaves the colour as it was.
                if (clear_)
                {
                    pTsUi.g_Form.IlblPreviousMeasurement_Text = "";
                    return;
                }

                // Lime for a pass and red for a fail. pass_ defaults to true, so callers must pass
                // false for a fail.
                if (pass_)
                {
                    pTsUi.g_Form.IlblPreviousMeasurement_ForeColor = Color.Lime;
                }
                else
                {
                    pTsUi.g_Form.IlblPreviousMeasurement_ForeColor = Color.Red;
                }
                //temp needs to be in metric to start with
                pTsUi.g_Form.IlblPreviousMeasurement_Text = $"{Math.Round(uUtility.MetricToCurrUnits_Temp(coreEstimate_), 1):0.0}" + @" " +
                                                            uUtility.g_DegreeString + @" ";
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        ///     Sets the Thermometer Value, Miniumum and Maximum.
        /// </summary>
        /// <param name="newThermometer_">The Thermometer Value.</param>
        public static void Set_Thermometer(double newThermometer_)
        {
            decimal iUpperLimit;
            decimal iLowLimit;
            decimal iU;
            decimal iL;
            decimal iValue;
            bool bUp = false;
            bool bLow = false;

            try
            {
                //BE CAREFUL OF SETTING SKIN OFFSET IN THIS EVENT ON SLIDE CHANGE
                g_SkinOffsetThermometer = newThermometer_;

                if (pTsSkin.g_FLoaded)
                {
                    iUpperLimit = pTsSkin.g_Form.InudThermometer_Maximum;
                    iLowLimit = pTsSkin.g_Form.InudThermometer_Minimum;

                    // The fixed bounds of 36 and 38, and the value itself, are converted to the
                    // display units.
                    iU = Convert.ToDecimal(uUtility.MetricToCurrUnits_TempNoSub(38));
                    iL = Convert.ToDecimal(uUtility.MetricToCurrUnits_TempNoSub(36));
                    iValue = Convert.ToDecimal(uUtility.MetricToCurrUnits_TempNoSub(newThermometer_));

                    // The limits are first only widened, the value is set while they are at their
                    // widest, and only then are they narrowed to exactly the converted 36..38, so
                    // the value is never set outside the limits in force at that moment. For
                    // example, a current maximum of 40 stays until the value is in, then becomes
                    // the converted 38.
                    if (iU > iUpperLimit)
                    {
                        pTsSkin.g_Form.InudThermometer_Maximum = iU;
                        bUp = true;
                    }

                    if (iL < iLowLimit)
                    {
                        pTsSkin.g_Form.InudThermometer_Minimum = iL;
                        bLow = true;
                    }

                    pTsSkin.g_Form.InudThermometer_Value = iValue;

                    if (!bUp)
                    {
                        pTsSkin.g_Form.InudThermometer_Maximum = iU;
                    }

                    if (!bLow)
                    {
                        pTsSkin.g_Form.InudThermometer_Minimum = iL;
                    }
                    pTsSkin.g_Form.IlblDegreeThermometer_Text = uUtility.g_DegreeString;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        #endregion
        #endregion
        #endregion
        #endregion

        /// <summary>
        ///     Sets the Initialization file keys for this class.
        /// </summary>
        public static void SetIni_uTs()
        {
            // Reapplies the three current options, showing or hiding forms and updating the check
            // marks to match.
            SetIni_ViolationReview(g_ViolationReview);
            SetIni_ShowHeightScale(g_ShowHeightScale);
            SetIni_ScreeningVideo(g_ScreeningVideo);
        }

        /// <summary>
        ///     Shows or Hides the Violation Review Window.
        /// </summary>
        /// <param name="newShow_">True to show the form.</param>
        public static void SetIni_ViolationReview(bool newShow_)
        {
            try
            {
                // The option and its menu check mark are set before the forms are shown or closed.
                g_ViolationReview = newShow_;
                uMain.VUi.ImnuShowViolationReview_Checked = newShow_;

                if (newShow_)
                {
                    pTsReview.Showform(uMain.VUi);
                    pTsViol.Showform(uMain.VUi);
                }
                else
                {
                    // The pTsViol form is closed only when the pTsReview form was loaded.
                    if (pTsReview.g_FLoaded)
                    {
                        pTsReview.g_Form.Close();
                        if (pTsViol.g_FLoaded)
                        {
                            pTsViol.g_Form.Close();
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
        ///     Shows or Hides the Height Scale.
        /// </summary>
        /// <param name="newShowHeightScale_">True to show the scale.</param>
        public static void SetIni_ShowHeightScale(bool newShowHeightScale_)
        {
            try
            {
                g_ShowHeightScale = newShowHeightScale_;
                uMain.VUi.ImnuShowHeightScale_Checked = newShowHeightScale_;
                // All UI graphics are rebuilt so that the scale appears or disappears.
                uGraphics.CreateAllGraphicsUI(uGraphics.E_FailSites.viewNone);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        ///     Shows or Hides the Screening Video Form.
        /// </summary>
        /// <param name="newShow_">True to show the form.</param>
        public static void SetIni_ScreeningVideo(bool newShow_)
        {
            try
            {
                // The option and its menu check mark are set before the form is shown or closed.
                g_ScreeningVideo = newShow_;
                uMain.VUi.ImnuShowScreeningVideo_Checked = newShow_;

                if (newShow_)
                {
                    pVidUi.Showform(uMain.VUi);
                }
                else
                {
                    if (pVidUi.g_FLoaded)
                    {
                        pVidUi.g_Form.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        ///     Writes the key-value pair in this class to the Initialization file.
        /// </summary>
        /// <param name="filename_">Specify the Initialization Filename.</param>
        public static void SaveINI(string filename_)
        {
            try
            {
                // Values go to section Ts as bool.ToString output, True or False.
                WritePrivateProfileString("Ts", "ViolationReview", g_ViolationReview.ToString(), filename_);
                WritePrivateProfileString("Ts", "ShowHeightScale", g_ShowHeightScale.ToString(), filename_);
                WritePrivateProfileString("Ts", "ScreeningVideo", g_ScreeningVideo.ToString(), filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        ///     Loads the values of the key-value pairs for this class from an Initialization file.
        /// </summary>
        /// <param name="filename_">Specify the Initialization Filename.</param>
        public static void LoadINI(string filename_)
        {
            StringBuilder sReturnedString = null;
            int iLength = 0;

            try
            {
                // One 50-character buffer is reused for all three keys, and each read passes its
                // returned length to FormatReturnedString. CheckBoolean receives the fallback for
                // each key; LoadINI only stores the values and leaves showing the forms to
                // SetIni_uTs.
                sReturnedString = new StringBuilder(50);

                iLength = Convert.ToInt32(GetPrivateProfileString("Ts", "ViolationReview", "", sReturnedString, 50, filename_));
                g_ViolationReview = uUtility.CheckBoolean(uINI.FormatReturnedString(sReturnedString, iLength), "Thermoscreen: Display Violation Window", VIOLATION_REVIEW_DISPLAY_DEFAULT, true, true);

                iLength = Convert.ToInt32(GetPrivateProfileString("Ts", "ShowHeightScale", "", sReturnedString, 50, filename_));
                g_ShowHeightScale = uUtility.CheckBoolean(uINI.FormatReturnedString(sReturnedString, iLength), "Thermoscreen: Show Height Scale", false, true, true);

                iLength = Convert.ToInt32(GetPrivateProfileString("Ts", "ScreeningVideo", "", sReturnedString, 50, filename_));
                g_ScreeningVideo = uUtility.CheckBoolean(uINI.FormatReturnedString(sReturnedString, iLength), "Thermoscreen: Show Screening Video", true, true, true);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
    }
}
