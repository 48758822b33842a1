/*
 * Runs three parts of the thermal model comparison test. ProcessTestImage paces recording with the
 * high-resolution counter. On each call it records a new image once the analysis period has
 * passed, ends the test at the image cap, and runs overheating detection early in the test.
 * AnalyzeFailureSites turns the final image into a fail-site mask, labels its blobs, and stores
 * two scores per blob using the limit models at the current sequence index. requestNeedComparison
 * checks that the model lists exist and match the expected image count, asking the user when the
 * model is out of date.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ixromex.nuMil;
using CustomPanel;
using CustomMenuStrip;
using CustomToolStrip;
using Matrox.MatroxImagingLibrary;
using Ixromex.npTmcOverheat;
using System.Security.Cryptography;

namespace Ixromex.nvTmcUi
{
  partial class vTmcUi
  {
    /// <summary>
    /// Reads the counter once per call and uses that reading for both elapsed times, so both are
    /// measured against the same instant.
    /// </summary>
    public void ProcessTestImage()
    {
      long counter_frequency_Counts_per_Sec = 0;
      long counter_counts_Current = 0;
      double test_time_elapsed_ms = 0.0;
      double analyze_time_elapsed_ms = 0.0;
      double analyze_period_ms = 0.0;
      int RoundAnalysisRateHz = 0;

      try
      {
        // Query frequency of CPU high-resolution timer
        QueryPerformanceFrequency(out counter_frequency_Counts_per_Sec);

        // Get current value of high-resolution timer
        QueryPerformanceCounter(out counter_counts_Current);
        // Time since the last recorded image, from the field p_PrevAnalCounts. At 10,000,000
        // counts per second, a difference of 250,000 counts gives 25 ms.
        analyze_time_elapsed_ms = (1000.0 * (counter_counts_Current - p_PrevAnalCounts) / (double)counter_frequency_Counts_per_Sec);

        // Only the table match uses the rounded rate; a rate of 9.6 matches the 10 Hz rows. The
        // fallback at the end divides by the unrounded rate.
        RoundAnalysisRateHz = (int)Math.Round(npTmcUi.pTmcUi.g_AnalysisRateHz, 0);
        if (RoundAnalysisRateHz == nuCal.uCal.g_FrameRate)
        {
          // With a zero period the comparison below always passes, so every call while a test runs
          // records an image.
          analyze_period_ms = 0.0;
        }
        else if (RoundAnalysisRateHz == 30 && nuCal.uCal.g_FrameRate == 60)
        {
          // Each tabled period is at or below the nominal 1000/rate. Here it is 25 ms against 33.3
          // ms; only the 1 Hz at 8 fps row equals its nominal value.
          analyze_period_ms = 25.0;
        }
        else if (RoundAnalysisRateHz == 10 && nuCal.uCal.g_FrameRate == 60)
        {
          analyze_period_ms = 92.0;
        }
        else if (RoundAnalysisRateHz == 10 && nuCal.uCal.g_FrameRate == 30)
        {
          analyze_period_ms = 83.0;
        }
        else if (RoundAnalysisRateHz == 4 && nuCal.uCal.g_FrameRate == 8)
        {
          analyze_period_ms = 200.0;
        }
        else if (RoundAnalysisRateHz == 2 && nuCal.uCal.g_FrameRate == 8)
        {
          analyze_period_ms = 466.66;
        }
        else if (RoundAnalysisRateHz == 1 && nuCal.uCal.g_FrameRate == 60)
        {
          analyze_period_ms = 992.0;
        }
        else if (RoundAnalysisRateHz == 1 && nuCal.uCal.g_FrameRate == 30)
        {
          analyze_period_ms = 983.0;
        }
        else if (RoundAnalysisRateHz == 1 && nuCal.uCal.g_FrameRate == 8)
        {
          analyze_period_ms = 1000.0;
        }
        else
        {
          // Used for pairs not in the table; for example, 5 Hz gives 200 ms.
          analyze_period_ms = (1000.0 / npTmcUi.pTmcUi.g_AnalysisRateHz);
        }

        // Relays are processed on every call, whether or not a test is running, whenever
        // instrumentation is off and the relays are enabled.
        if (npInstUi.pInstUi.g_EnableInst == false && npRelay.pRelay.g_EnableAllRelays_Tmc == true)
        {
          npRelay.pRelay.ProcessRelays(npRelay.pRelay.E_TestType.tmc);
        }

        // Called on every call, before the in-progress flag is read.
        checkTestTimeRemaining();

        if (npTmcUi.pTmcUi.g_TestInProgress == true)
        {
          // Wait for approapriate analysis time interval to elapse
          if (analyze_time_elapsed_ms >= analyze_period_ms)
          {
            // Get new reference time for analysis
            QueryPerformanceCounter(out p_PrevAnalCounts);

            // When the cap is reached, the test ends and the early return skips the overheating
            // check below.
            if (list_MilTestU16.Count < nuSeq.uSeq.g_MaxImages)
            {
              recordTmcTestImage(nuImage.uImage.g_milAbsU16);
            }
            else
            {
              EndTest();

              nuUtility.uUtility.ShowInfoMessage("The maximum allowable sequence images (" +
                Convert.ToString(nuSeq.uSeq.g_MaxImages) + ") has been recorded.", "Image Sequence Recording Stopped");
              return;
            }
          }

          // Get amount of time that has passed since start of test
          test_time_elapsed_ms = (1000.0 * (counter_counts_Current - p_TestStartCounts) / (double)counter_frequency_Counts_per_Sec);

          // g_OverheatTestTime is in seconds, so it is multiplied by 1000 to compare with the
          // millisecond elapsed time. Detection runs only within that opening window of the test.
          if (npTmcOverheat.pTmcOverheat.g_OverheatEnabled == true && test_time_elapsed_ms <= (npTmcOverheat.pTmcOverheat.g_OverheatTestTime * 1000))
          {
            detectOverheating();
          }
        }
      }
      catch (Exception exc)
      {
        npException.pException.ProcessException(exc, true);
      }
    }


    /// <summary>
    /// Builds one float image of the test's ratio to the limit band multiplied by temperature, and
    /// another of plain temperature. For each fail-site blob it keeps the larger-magnitude of two
    /// statistics from each image. The results go into List_ParticleSeverity and
    /// List_ParticleDiffFromLimitsC, in the order of g_LabelArray.
    /// </summary>
    public void AnalyzeFailureSites()
    {
      // Every handle starts as M_NULL, so the finally block frees only those that were actually
      // allocated before any failure.
      Cursor current_cursor = null;
      MIL_ID milBuffAbsU16 = MIL.M_NULL;
      MIL_ID milBuffAbsU1 = MIL.M_NULL;
      MIL_ID milBuffSaveU1 = MIL.M_NULL;
      MIL_ID milBuffAllocU1 = MIL.M_NULL;
      int y = 0;
      MIL_ID milBuffersizemask = MIL.M_NULL;
      uint[,] mask = null;
      int size = 0;
      int i = 0;
      MIL_ID result = MIL.M_NULL;
      MIL_INT blobCount = (MIL_INT)0;
      MIL_ID milMaskAllGt = MIL.M_NULL;
      MIL_ID milHiClipped = MIL.M_NULL;
      MIL_ID milLoClipped = MIL.M_NULL;
      MIL_ID milStatContainer = MIL.M_NULL;
      MIL_ID milLoAbsU16 = MIL.M_NULL;
      MIL_ID milLoClippedNotHiClipped = MIL.M_NULL;
      MIL_ID milHiClippedNotLoClipped = MIL.M_NULL;
      MIL_ID milHiAndLoClipped = MIL.M_NULL;
      MIL_ID milColorImage = MIL.M_NULL;
      MIL_ID milStatList = MIL.M_NULL;
      double stat_hi_left = 0.0;
      double stat_lo_left = 0.0;
      double stat_hi_right = 0.0;
      double stat_lo_right = 0.0;

      try
      {
        current_cursor = Cursor.Current;
        // The wait cursor stays on until the finally block restores the saved one, even when an
        // exception occurs.
        Cursor.Current = Cursors.WaitCursor;

        // Allocate image buffers
        MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 16 + MIL.M_SIGNED,
          MIL.M_IMAGE + MIL.M_PROC, ref milBuffAbsU16);

        MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 1, MIL.M_IMAGE + MIL.M_PROC,
          ref milBuffAbsU1);

        MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 1, MIL.M_IMAGE + MIL.M_PROC,
          ref milBuffSaveU1);

        MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 1,
          MIL.M_IMAGE + MIL.M_PROC, ref milBuffAllocU1);

        MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 32,
          MIL.M_IMAGE + MIL.M_PROC, ref milMaskAllGt);

        MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 16,
          MIL.M_IMAGE + MIL.M_PROC, ref milLoClipped);

        MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 32 + MIL.M_SIGNED,
          MIL.M_IMAGE + MIL.M_PROC, ref milLoAbsU16);

        MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT,
          MIL.M_IMAGE + MIL.M_PROC, ref milHiClipped);

        MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT,
          MIL.M_IMAGE + MIL.M_PROC, ref milLoClippedNotHiClipped);

        MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT,
          MIL.M_IMAGE + MIL.M_PROC, ref milHiClippedNotLoClipped);

        MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT,
          MIL.M_IMAGE + MIL.M_PROC, ref milHiAndLoClipped);

        MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT,
          MIL.M_IMAGE + MIL.M_PROC, ref milColorImage);


        // Subtracts the zero-degree count, saturating, into a signed 16-bit buffer before
        // thresholding.
        MIL.MimArith(nuImage.uImage.g_milFinalU16, nuCal.uCal.g_16Bit0, milBuffAbsU16, MIL.M_SUB_CONST + MIL.M_SATURATION);
        MIL.MimBinarize(milBuffAbsU16, milBuffAbsU1, 84L, 0.0, MIL.M_NULL);
        // Multiplying two one-bit images keeps a pixel only where both are 1. The mask therefore
        // holds just the thresholded pixels inside the regions.
        MIL.MimArith(nuGraphics.uGraphics.g_AllRegionsMaskU1, milBuffAbsU1, milBuffSaveU1, MIL.M_MULT + MIL.M_SATURATION);



        ///****************
        ///* Erode Image **
        ///****************
        // Set radius of structuring element for blob removal according to controller's setting
        size = (2 * npTmcModel.pTmcModel.g_FailSiteRadius) + 1;

        // The structuring element is a size by size square. A fail-site radius of 3 gives a 7x7
        // element.
        MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, size, size, 32, 134217728L, ref milBuffersizemask);
        mask = new uint[size, size];

        // There is no initializer here; i relies on its declaration value of 0. i is reused later
        // as the blob loop index.
        for (; i < size; i++)
        {
          for (y = 0; y < size; y++)
          {
            // Every cell is set to 1, so the element is a full square.
            mask[i, y] = 1;
          }
        }

        MIL.MbufPut(milBuffersizemask, mask);
        MIL.MbufControl(milBuffersizemask, 53L, (MIL_INT)16777312);
        MIL.MbufControl(milBuffersizemask, 54L, MIL.M_DEFAULT);
        // The last two settings pass the fail-site radius, which is the half-width of the square.
        MIL.MbufControl(milBuffersizemask, 55L, npTmcModel.pTmcModel.g_FailSiteRadius);
        MIL.MbufControl(milBuffersizemask, 56L, npTmcModel.pTmcModel.g_FailSiteRadius);

        // Works in place on the masked image, so the blob analysis below sees the processed mask.
        MIL.MimMorphic(milBuffSaveU1, milBuffSaveU1, milBuffersizemask, 1L, (MIL_INT)(1), 4096L);



        ///********
        ///* Blob *
        ///********
        MIL.MblobAlloc(nuMil.uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_DEFAULT, ref result);
        MIL.MblobControl(result, 2960L, (MIL_INT)2);
        MIL.MblobControl(result, 2486L, MIL.M_DEFAULT);
        MIL.MblobControl(result, 4L, MIL.M_DEFAULT);
        MIL.MblobControl(result, 15L, (MIL_INT)4096);
        // Caps blob results at MAX_NUM_BLOBS, which is why the count check below uses >=.
        MIL.MblobControl(result, 18L, MAX_NUM_BLOBS);
        MIL.MblobControl(result, 70L, MIL.M_ENABLE);
        MIL.MblobControl(result, 14L, MIL.M_DEFAULT);
        MIL.MblobControl(result, 33554432L, (MIL_INT)2);
        MIL.MblobControl(result, 2472L, (MIL_INT)2);
        MIL.MblobControl(result, 2077L, MIL.M_DEFAULT);
        MIL.MblobControl(result, 256L, MIL.M_DEFAULT);
        MIL.MblobControl(result, 257L, MIL.M_ENABLE);

        // g_milBlobResult is class state shared with other members. It is freed and reallocated
        // here so results from an earlier call never mix with this one. It is not freed in this
        // method's finally block.
        FreeMilBlobResultBuffer();
        AllocateMilBlobResult();
        MIL.MblobControl(g_milBlobResult, 20L, (MIL_INT)4096);
        MIL.MblobControl(g_milBlobResult, 1300L, MIL.M_DEFAULT);

        MIL.MblobCalculate(result, milBuffSaveU1, MIL.M_NULL, g_milBlobResult);

        MIL.MblobGetResult(g_milBlobResult, MIL.M_DEFAULT, 549755814897L, ref blobCount);

        // A count equal to MAX_NUM_BLOBS is treated as exceeded, because the cap means more blobs
        // may have been cut off.
        if (blobCount >= MAX_NUM_BLOBS)
        {
          lblFailSiteMessage.Text = "The number of fail sites has exceeded the maximum. Only the first " + MAX_NUM_BLOBS.ToString() +
            " fail sites can be displayed.  Adjust Thermal Model Comparison settings in the Model Settings window to reduce the number of fail sites.";
        }
        else
        {
          lblFailSiteMessage.Text = "";
        }

        // Get the label value of each blob
        if (blobCount > 0)
        {
          g_LabelArray = null;
          // Resized to the current blob count on each call. The labels let the loop below draw one
          // blob at a time.
          g_LabelArray = new MIL_INT[(long)blobCount];
          MIL.MblobGetResult(g_milBlobResult, MIL.M_DEFAULT, 549755813889L, g_LabelArray);
        }

        // Cleared before the blob check, so with zero blobs both lists end empty.
        List_ParticleSeverity.Clear();
        List_ParticleDiffFromLimitsC.Clear();

        // All limit work uses the models at nuSeq.uSeq.g_ImageIndex, so that index must be within
        // the model lists.
        if (blobCount > 0)
        {
          // Midpoint of the high and low limit models
          MIL.MimArith(list_MilHiLimModelU16[nuSeq.uSeq.g_ImageIndex], list_MilLoLimModelU16[nuSeq.uSeq.g_ImageIndex], milMaskAllGt, MIL.M_ADD + MIL.M_SATURATION);
          // The 32-bit buffer holds the sum of two 16-bit limits without clipping. For example, a
          // high limit of 3200 and a low limit of 3000 give a midpoint of 3100.
          MIL.MimArith(milMaskAllGt, 2.0, milMaskAllGt, MIL.M_DIV_CONST + MIL.M_FLOAT_PROC);

          // Half of the limit band
          MIL.MimArith(milMaskAllGt, list_MilHiLimModelU16[nuSeq.uSeq.g_ImageIndex], milLoClipped, MIL.M_SUB_ABS + MIL.M_SATURATION);

          // These three steps reduce each pixel to -1, 0 or +1: its sign relative to the
          // zero-degree count. The signed 32-bit buffer can hold -1.
          MIL.MimArith(nuImage.uImage.g_milFinalU16, nuCal.uCal.g_16Bit0 + 1, milLoAbsU16, MIL.M_MIN_CONST);
          MIL.MimArith(milLoAbsU16, nuCal.uCal.g_16Bit0 - 1, milLoAbsU16, MIL.M_MAX_CONST);
          MIL.MimArith(milLoAbsU16, nuCal.uCal.g_16Bit0, milLoAbsU16, MIL.M_SUB_CONST + MIL.M_SATURATION);

          MIL.MimArith(milLoClipped, milLoAbsU16, milLoClipped, MIL.M_MULT + MIL.M_SATURATION);
          // For a pixel above the zero count the sign is +1. The midpoint 3100 plus 100 gives
          // 3200, the high limit, stored in a float buffer.
          MIL.MimArith(milMaskAllGt, milLoClipped, milHiClipped, MIL.M_ADD + MIL.M_SATURATION);

          ///*****************
          ///* Stats calc ***
          ///*****************

          // Convert the limit to degrees C
          MIL.MimArith(milHiClipped, nuCal.uCal.g_16Bit0, milHiClipped, MIL.M_SUB_CONST + MIL.M_SATURATION + MIL.M_FLOAT_PROC);
          MIL.MimArith(milHiClipped, nuCal.uCal.g_16BitResolution, milHiClipped, MIL.M_DIV_CONST + MIL.M_FLOAT_PROC);
          // The absolute value plus 0.1 keeps every divisor at least 0.1, so the division below
          // never divides by zero. If the zero count is 3000 and the resolution is 16, the 3200
          // limit becomes 12.5 + 0.1 = 12.6.
          MIL.MimArith(milHiClipped, MIL.M_NULL, milHiClipped, MIL.M_ABS);
          MIL.MimArith(milHiClipped, 0.10000000149011612, milHiClipped, MIL.M_ADD_CONST + MIL.M_SATURATION + MIL.M_FLOAT_PROC);

          MIL.MbufCopy(nuImage.uImage.g_milFinalU16, milLoClippedNotHiClipped);                                        // Copy image A to temp A
          MIL.MimArith(milLoClippedNotHiClipped, nuCal.uCal.g_16Bit0, milLoClippedNotHiClipped, MIL.M_SUB_CONST + MIL.M_SATURATION + MIL.M_FLOAT_PROC);          // ( original value - counts for 0 .C )
          MIL.MimArith(milLoClippedNotHiClipped, nuCal.uCal.g_16BitResolution, milLoClippedNotHiClipped, MIL.M_DIV_CONST + MIL.M_FLOAT_PROC);          // ( original value - counts for 0 .C ) / 16

          // Each pixel's temperature divided by its limit temperature. An image value of 10
          // degrees against 12.6 gives about 0.79.
          MIL.MimArith(milLoClippedNotHiClipped, milHiClipped, milHiClippedNotLoClipped, MIL.M_DIV);
          MIL.MimArith(milHiClippedNotLoClipped, MIL.M_NULL, milHiClippedNotLoClipped, MIL.M_ABS);

          // A second degree-converted copy. Besides being a factor below, it is also the image
          // measured for List_ParticleDiffFromLimitsC.
          MIL.MbufCopy(nuImage.uImage.g_milFinalU16, milHiAndLoClipped);                                          // Copy image A to temp A
          MIL.MimArith(milHiAndLoClipped, nuCal.uCal.g_16Bit0, milHiAndLoClipped, MIL.M_SUB_CONST + MIL.M_SATURATION + MIL.M_FLOAT_PROC);               // ( original value - counts for 0 .C )
          MIL.MimArith(milHiAndLoClipped, nuCal.uCal.g_16BitResolution, milHiAndLoClipped, MIL.M_DIV_CONST + MIL.M_FLOAT_PROC);               // ( original value - counts for 0 .C ) / 16

          // The ratio times the temperature, so 0.79 × 10 gives about 7.9 for the severity
          // statistics.
          MIL.MimArith(milHiClippedNotLoClipped, milHiAndLoClipped, milColorImage, MIL.M_MULT + MIL.M_SATURATION);



          // One statistics context and one result container serve every blob in the loop, and both
          // are freed in the finally block.
          MIL.MimAlloc(nuMil.uMil.g_milSystem, 16L, MIL.M_DEFAULT, ref milStatList);
          MIL.MimControl(milStatList, 2503L, MIL.M_ENABLE);
          MIL.MimControl(milStatList, 2502L, MIL.M_ENABLE);

          MIL.MimAllocResult(nuMil.uMil.g_milSystem, MIL.M_DEFAULT, 281474976710656L, ref milStatContainer);

          // Determine particle severity
          for (i = 0; i < blobCount; i++)
          {
            // The buffer is cleared first so only blob i's pixels are set. The region then limits
            // the statistics to that single blob.
            MIL.MbufClear(milBuffAllocU1, 0.0);
            MIL.MblobDraw(MIL.M_DEFAULT, g_milBlobResult, milBuffAllocU1, 1024L, MIL.M_BLOB_LABEL(g_LabelArray[i]), MIL.M_DEFAULT);

            MIL.MbufSetRegion(milColorImage, milBuffAllocU1, MIL.M_DEFAULT, 1415L, MIL.M_DEFAULT);
            MIL.MimStatCalculate(milStatList, milColorImage, milStatContainer, MIL.M_DEFAULT);
            MIL.MimGetResult(milStatContainer, 343597386183L, ref stat_hi_left);
            MIL.MimGetResult(milStatContainer, 343597386182L, ref stat_lo_left);

            // Keeps whichever statistic has the larger magnitude, with its sign. For example, 2.5
            // and −3.1 store −3.1; on a tie the first is kept.
            if (Math.Abs(stat_hi_left) >= Math.Abs(stat_lo_left))
            {
              List_ParticleSeverity.Add(stat_hi_left);
            }
            else
            {
              List_ParticleSeverity.Add(stat_lo_left);
            }

            // The same region and the same two statistics, this time over the temperature image.
            MIL.MbufSetRegion(milHiAndLoClipped, milBuffAllocU1, MIL.M_DEFAULT, 1415L, MIL.M_DEFAULT);
            MIL.MimStatCalculate(milStatList, milHiAndLoClipped, milStatContainer, MIL.M_DEFAULT);
            MIL.MimGetResult(milStatContainer, 343597386183L, ref stat_hi_right);
            MIL.MimGetResult(milStatContainer, 343597386182L, ref stat_lo_right);

            if (Math.Abs(stat_hi_right) >= Math.Abs(stat_lo_right))
            {
              List_ParticleDiffFromLimitsC.Add(stat_hi_right);
            }
            else
            {
              List_ParticleDiffFromLimitsC.Add(stat_lo_right);
            }
          }
        }

        // The on-screen count is updated only when g_FLoaded is set; the lists above are filled
        // either way.
        if (npTmcUi.pTmcUi.g_FLoaded == true)
        {
          lblTestResultsFailSiteNum.Text = "Image Fail Sites: " + blobCount.ToString();
        }

        return;
      }
      catch (Exception exc)
      {
        npException.pException.ProcessException(exc, true);
        return;
      }
      finally
      {
        // Runs on both normal and exception exits, so the cursor and all local MIL objects are
        // released every time.
        Cursor.Current = current_cursor;
        ///*************
        ///* Free Data *
        ///*************
        if (milBuffAbsU16 != MIL.M_NULL)
          MIL.MbufFree(milBuffAbsU16);
        if (milBuffAbsU1 != MIL.M_NULL)
          MIL.MbufFree(milBuffAbsU1);
        if (milBuffSaveU1 != MIL.M_NULL)
          MIL.MbufFree(milBuffSaveU1);
        if (result != MIL.M_NULL)
          MIL.MblobFree(result);
        if (milBuffAllocU1 != MIL.M_NULL)
          MIL.MbufFree(milBuffAllocU1);
        if (milLoClipped != MIL.M_NULL)
          MIL.MbufFree(milLoClipped);
        if (milMaskAllGt != MIL.M_NULL)
          MIL.MbufFree(milMaskAllGt);
        if (milHiClipped != MIL.M_NULL)
          MIL.MbufFree(milHiClipped);
        if (milLoClippedNotHiClipped != MIL.M_NULL)
          MIL.MbufFree(milLoClippedNotHiClipped);
        if (milHiClippedNotLoClipped != MIL.M_NULL)
          MIL.MbufFree(milHiClippedNotLoClipped);
        if (milHiAndLoClipped != MIL.M_NULL)
          MIL.MbufFree(milHiAndLoClipped);
        if (milColorImage != MIL.M_NULL)
          MIL.MbufFree(milColorImage);
        if (milLoAbsU16 != MIL.M_NULL)
          MIL.MbufFree(milLoAbsU16);
        if (milBuffersizemask != MIL.M_NULL)
          MIL.MbufFree(milBuffersizemask);
        if (milStatList != MIL.M_NULL)
          MIL.MimFree(milStatList);
        if (milStatContainer != MIL.M_NULL)
          MIL.MimFree(milStatContainer);
      }
    }


    /// <summary>
    /// Returns true only when a comparison can proceed. The checks run in a fixed order and show a
    /// message at the first one that fails. Outdated-model cases ask the user and return true only
    /// if the dialog returns 0.
    /// </summary>
    bool requestNeedComparison(e_TestType testType_)
    {
      int tempNumSeqImages = 0;

      try
      {
        // Expected image count is the analysis rate times the test time, plus one for the first
        // image. For example, 10 Hz over 30 s gives 301. Convert.ToInt32 rounds to nearest, so 2.5
        // Hz over 3 s gives 8 + 1 = 9.
        tempNumSeqImages = Convert.ToInt32(npTmcUi.pTmcUi.g_AnalysisRateHz * npTmcTime.pTmcTime.g_TestTimeSec) + 1;

        if (list_MilModelGroupU16.Count == 0)
        {
          nuUtility.uUtility.ShowInfoMessage("Cannot compare the loaded test to the model because no tests have been added to the model group.",
            "Thermal Model Comparison Test Problem");
          return false;
        }
        else if (list_MilLoLimModelF32.Count == 0 || list_MilHiLimModelF32.Count == 0)
        {
          nuUtility.uUtility.ShowInfoMessage("Cannot test the loaded test because the model has not been created.",
            "Thermal Model Comparison Test Problem");
          return false;
        }
        else if (list_MilLoLimModelF32.Count != tempNumSeqImages || list_MilHiLimModelF32.Count != tempNumSeqImages)
        {
          nuUtility.uUtility.ShowInfoMessage("The number of images in the model is incorrect and the model needs to be recreated.",
            "Model Problem");
          return false;
        }
        else if (p_ModelCreationProblem == true)
        {
          nuUtility.uUtility.ShowInfoMessage("Cannot compare the loaded test to the model because a model has not been created properly.",
            "Thermal Model Comparison Test Problem");
          return false;
        }
        else
        {
          if (testType_ == e_TestType.testHistory)
          {
            // Only test-history comparisons also require the loaded test's image count to equal
            // each limit list.
            if (list_MilTestU16.Count != list_MilLoLimModelF32.Count || list_MilTestU16.Count != list_MilHiLimModelF32.Count)
            {
              nuUtility.uUtility.ShowInfoMessage("Cannot compare the loaded test to the model because the number of images in " +
                "the loaded test is different from the number of images in the model group.", "Thermal Model Comparison Test Problem");
              return false;
            }
          }

          if (p_ModelGroupChanged == true)
          {
            if (npMsgBox.pMsgBox.ShowformInvoke("The model group has changed but the model has not been updated.\r\n" +
              "\nClick OK to run the test anyway.", "Thermal Model Comparison Test Issue",
              npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.exclamation, npMsgBox.pMsgBox.E_Default.button1,
              false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) == 0)
            {
              return true;
            }
          }

          else if (npTmcModel.pTmcModel.g_GroupSize != p_ModelGroupSize || npTmcModel.pTmcModel.g_SpatialTolerance !=
            p_ModelSpatialTolerance)
          {
            if (npMsgBox.pMsgBox.ShowformInvoke("The model creation settings have changed and the model has not been updated.\r\n" +
              "\nClick OK to run the test anyway.", "Thermal Model Comparison Test Issue", npMsgBox.pMsgBox.E_Buttons.okCancel,
              npMsgBox.pMsgBox.E_AlertType.exclamation, npMsgBox.pMsgBox.E_Default.button1, false,
              npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) == 0)
            {
              return true;
            }
          }
          else
          {
            return true;
          }
        }

        // Reached when the user declines either prompt.
        return false;
      }
      catch (Exception exc)
      {
        npException.pException.ProcessException(exc, true);
        return false;
      }
    }
  }
}
