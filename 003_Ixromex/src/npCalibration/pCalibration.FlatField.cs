/*
 * Builds flat-field correction data in two strands: per-column offsets taken from a delta image,
 * and per-pixel output noise taken from an input noise image. The column strand averages the
 * in-range pixels of each column and keeps the best-supported column means in the shared
 * p_ArrActColDeltaF32 and p_ArrActPixInRangeU16 arrays. It then turns column deltas into a running
 * sum, removes a local straight-line fit from that sum, moves the shared p_ArrActColNoiseF32
 * toward the result by a bounded step, and can stretch a column vector into a full-height image.
 * The pixel strand builds a 0/1 mask and a clamped noise image from two rank-filtered copies of
 * the input, then moves the shared p_milActOutNoiseF32 toward that image only where the mask is
 * set. Every method loops over nuCal.uCal.g_ImageSizeX and g_ImageSizeY, so the arrays and buffers
 * passed in must be at least that size, and each method hands any exception to ProcessException
 * rather than throwing it.
 */
namespace Ixromex.npCalibration
{
    using Matrox.MatroxImagingLibrary;

    using System;

    internal static partial class pCalibration
    {
        #region setup flat field

        #region flat field column delta

        /// <summary>
        /// Calculate column delta means from the delta image - Change in arrPixInRangeCountU16_, arrColInRangeU16_, arrColDeltaF32_
        /// </summary>
        static void colDeltaMeanCalc(MIL_ID milDeltaF32_, ref double imageNoiseMk_, MIL_ID milNeighborSpreadAbsF32_,
                                     ref ushort[] arrPixInRangeCountU16_, ref ushort[] arrColInRangeU16_, ref float[] arrColDeltaF32_)
        {
            // allocate temporary working memory
            float[,] arrArithResultsF32 = null;
            float[,] arrStandardDevF32 = null;

            // All four limits below are multiples of cutOffS, so one noise value scales every
            // threshold used in the column pass.
            double cutOffS = 0; // noise threshold
            double cutOffR = 0; // pixel limit for inner columns
            double colMaxCorrectS = 0; // column mean limit
            double boundMargS = 0; // pixel limit for edge columns

            int curCol = 0;
            int curRow = 0;

            bool okResult = false;
            double tmpSum = 0;
            double tmpMean = 0;
            int inCount = 0;

            // Share of a column's rows that passed the pixel test, in percent, compared with
            // g_ColMinRows.
            double tmpPctRowsInRange = 0;

            try
            {
                // allocate temporary working memory
                arrArithResultsF32 = new float[nuCal.uCal.g_ImageSizeY, nuCal.uCal.g_ImageSizeX];
                // Both arrays are indexed [row, column] and sized g_ImageSizeY by g_ImageSizeX,
                // which is the layout MbufGet fills, so both source buffers must have exactly
                // these dimensions.
                arrStandardDevF32 = new float[nuCal.uCal.g_ImageSizeY, nuCal.uCal.g_ImageSizeX];

                // copy input images into local arrays
                MIL.MbufGet(milDeltaF32_, arrArithResultsF32);
                // The neighbour-spread image gives each pixel's local variation; a pixel whose
                // spread is too large is left out of its column mean even when its delta is small.
                MIL.MbufGet(milNeighborSpreadAbsF32_, arrStandardDevF32);

                // ---
                // Column Thermal Background Correction

                cutOffS = (imageNoiseMk_ * nuCal.uCal.g_16BitResolution) / 1000;
                // With imageNoiseMk_ of 50 and g_16BitResolution of 20, cutOffS is 50 * 20 / 1000
                // = 1.0, and a g_ColMaxDev of 3 then gives an inner-column limit of 3.0.
                cutOffR = npCamOperation.pCamOperation.g_ColMaxDev * cutOffS;
                colMaxCorrectS = npCamOperation.pCamOperation.g_ColMaxCorrect * cutOffS;
                boundMargS = npCamOperation.pCamOperation.g_ColEdgeDev * cutOffS;

                // for all columns
                for (curCol = 0; curCol < nuCal.uCal.g_ImageSizeX; curCol += 1)
                {
                    // The sum and count are reset for each column so that every column mean uses
                    // only its own rows.
                    tmpSum = 0;
                    inCount = 0;

                    // for all rows
                    for (curRow = 0; curRow < nuCal.uCal.g_ImageSizeY; curRow += 1)
                    {
                        // tmpMean first holds the single pixel's delta, and is later reused to
                        // hold the column mean.
                        tmpMean = arrArithResultsF32[curRow, curCol];

                        // find edge pixels
                        if ((curCol < npCamOperation.pCamOperation.g_ColEdgeCols) || (curCol >= (nuCal.uCal.g_ImageSizeX - npCamOperation.pCamOperation.g_ColEdgeCols)))
                        {
                            // The first and last g_ColEdgeCols columns are judged against
                            // boundMargS instead of cutOffR; a pixel passes only when its spread
                            // is at most the limit and its delta lies within plus or minus the
                            // limit.
                            if (arrStandardDevF32[curRow, curCol] > boundMargS || tmpMean < -boundMargS || tmpMean > boundMargS)
                            {
                                okResult = false;
                            }
                            else
                            {
                                okResult = true;     // Not Edge Noise 
                            }
                        }
                        else
                        {
                            // Inner columns use cutOffR. With cutOffR 3.0, a delta of -2.5 with
                            // spread 1.0 passes, while a delta of 3.5 or a spread of 4.0 fails.
                            if (arrStandardDevF32[curRow, curCol] > cutOffR || tmpMean < -cutOffR || tmpMean > cutOffR)
                            {
                                okResult = false;
                            }
                            else
                            {
                                okResult = true;      // Normal Row Conditions
                            }
                        }

                        if (okResult)    // Resulting condition good
                        {
                            // Only passing pixels add to the sum and count, so the column mean
                            // leaves out every rejected row.
                            tmpSum += tmpMean;
                            inCount += 1;
                        }
                    }

                    // The count is stored as ushort, so it holds per-column counts of up to 65535
                    // rows.
                    arrPixInRangeCountU16_[curCol] = (ushort)inCount;

                    // For 480 rows with 360 passing, the percentage is 75.0; with g_ColMinRows at
                    // 80, that column is rejected below even if its mean is small.
                    tmpPctRowsInRange = (100.0 * inCount) / nuCal.uCal.g_ImageSizeY;

                    // A column with no passing pixels is flagged 0 with delta 0, which also avoids
                    // dividing by a zero count.
                    if (inCount > 0)
                    {
                        tmpMean = tmpSum / inCount;

                        // The column is rejected when its mean is beyond plus or minus
                        // colMaxCorrectS or too few of its rows passed; rejected columns get flag
                        // 0 and delta 0, not a partial value.
                        if (tmpMean < -colMaxCorrectS || tmpMean > colMaxCorrectS || tmpPctRowsInRange < npCamOperation.pCamOperation.g_ColMinRows)
                        {
                            arrColInRangeU16_[curCol] = 0;
                            arrColDeltaF32_[curCol] = 0;
                        }
                        else
                        {
                            // Flag 1 marks the column as accepted; colDeltaMeanSingleAssign and
                            // colDeltaMeanActAssign check for exactly this value.
                            arrColInRangeU16_[curCol] = 1;
                            arrColDeltaF32_[curCol] = (float)tmpMean;
                        }
                    }
                    else
                    {
                        // No pixel passed, so there is no mean to test.
                        arrColInRangeU16_[curCol] = 0;
                        arrColDeltaF32_[curCol] = 0;
                    }
                }
            }
            catch (Exception expThrown)
            {
                // On an exception the output arrays can be left partly written, with only the
                // columns before the failure updated.
                npException.pException.ProcessException(expThrown, true);
            }
        }

        /// <summary>
        /// Clear the deltas of columns that are not in range - Change in arrColDeltaF32_
        /// </summary>
        static void colDeltaMeanSingleAssign(ref ushort[] arrColInRangeU16_, ref float[] arrColDeltaF32_)
        {
            int count = 0;

            try
            {
                // The flag and delta arrays must hold at least g_ImageSizeX entries.
                for (count = 0; count < nuCal.uCal.g_ImageSizeX; count += 1)
                {
                    // ignore columns that could not be corrected
                    if (arrColInRangeU16_[count] != 1)
                    {
                        // Any flag other than exactly 1 clears the delta, so only accepted columns
                        // keep a non-zero value.
                        arrColDeltaF32_[count] = 0;
                    }
                }
            }
            catch (Exception expThrown)
            {
                npException.pException.ProcessException(expThrown, true);
            }
        }

        /// <summary>
        /// Process and accept act results - Change in p_ArrActColDeltaF32, p_ArrActPixInRangeU16
        /// </summary>
        static void colDeltaMeanActAssign(ref ushort[] arrPixInRangeCountU16_,
                                               ref ushort[] arrColInRangeU16_, ref float[] arrColDeltaF32_)
        {
            int count = 0;

            try
            {

                // A column overwrites the shared values only when it is accepted and backed by at
                // least as many in-range pixels as the stored result. Ties replace the stored
                // value, so on equal counts the later call wins. The shared arrays keep their
                // values between calls, because nothing here resets them.
                for (count = 0; count < nuCal.uCal.g_ImageSizeX; count += 1)
                {
                    // accept average columns with more values than previous
                    if ((arrColInRangeU16_[count] == 1) &&
                         (arrPixInRangeCountU16_[count] >= p_ArrActPixInRangeU16[count]))
                    {
                        // Delta and pixel count are updated together, so the stored count always
                        // belongs to the stored delta.
                        p_ArrActColDeltaF32[count] = arrColDeltaF32_[count];
                        p_ArrActPixInRangeU16[count] = arrPixInRangeCountU16_[count];
                    }
                }
            }
            catch (Exception expThrown)
            {
                npException.pException.ProcessException(expThrown, true);
            }
        }

        /// <summary>
        /// Display column delta means - Change in p_milDispColDeltaMeanS16
        /// </summary>
        static void colDeltaMeanDisplay(ref float[] arrColDeltaF32_)
        {
            // The one-row signed 16-bit buffer is allocated on every call, even when the display
            // mode turns out not to need it, and the finally block frees it.
            MIL_ID milTmpS16 = MIL.M_NULL;
            short[] arrTmpS16 = null;
            int count = 0;

            try
            {
                // allocate image buffer
                MIL.MbufAlloc1d(nuMil.uMil.g_milSystem,
                                nuCal.uCal.g_ImageSizeX,
                                MIL.M_SIGNED + 16,
                                MIL.M_IMAGE + MIL.M_PROC,
                                ref milTmpS16);

                // check configuration
                if (npCamOperation.pCamOperation.g_Display==npCamOperation.pCamOperation.E_Display.showColChange)
                {
                    // allocate temp buffer
                    arrTmpS16 = new short[nuCal.uCal.g_ImageSizeX];

                    for (count = 0; count < nuCal.uCal.g_ImageSizeX; count += 1)
                    {
                        // Rounding is away from zero, so 2.5 becomes 3 and -2.5 becomes -3, with
                        // no bias toward even values.
                        arrTmpS16[count] = (short)Math.Round(arrColDeltaF32_[count], 0, MidpointRounding.AwayFromZero);
                    }

                    // copy from temp to mil image
                    MIL.MbufPut(milTmpS16, arrTmpS16);
                    // resize image vertically in output image
                    MIL.MimResize(milTmpS16,
                                    p_milDispColDeltaMeanS16,
                                    1,
                                    nuCal.uCal.g_ImageSizeY,
                                    MIL.M_NEAREST_NEIGHBOR);
                }
            }
            catch (Exception expThrown)
            {
                npException.pException.ProcessException(expThrown, true);
            }
            finally
            {
                // The handle stays M_NULL if allocation failed, so only a buffer that was actually
                // allocated is freed.
                if (milTmpS16 != MIL.M_NULL)
                {
                    MIL.MbufFree(milTmpS16);
                }
            }
        }

        #endregion

        #region column normalization

        /// <summary>
        /// Change in arrColRunSumF32_
        /// </summary>
        static void colRunSumApply(ref float[] arrColDeltaF32_, ref float[] arrColRunSumF32_)
        {

            // The running total is kept in double and cast to float only when stored, so rounding
            // error does not build up in float across the row.
            int count = 0;
            double tmpColDeltaMean = 0;
            double tmpColDeltaRunSum = 0;

            try
            {
                // Writes the cumulative sum of the column deltas: deltas [1, -2, 3] give [1, -1,
                // 2]. The output array must hold at least g_ImageSizeX entries.
                for (count = 0; count < nuCal.uCal.g_ImageSizeX; count += 1)
                {
                    tmpColDeltaMean = arrColDeltaF32_[count];
                    tmpColDeltaRunSum = tmpColDeltaRunSum + tmpColDeltaMean;
                    arrColRunSumF32_[count] = (float)tmpColDeltaRunSum;
                }
            }
            catch (Exception expThrown)
            {
                npException.pException.ProcessException(expThrown, true);
            }
        }

        /// <summary>
        /// Create arrColNoiseNormF32_ from arrColRunSumF32_.
        /// </summary>
        static void colRunSumNormalize(ref float[] arrColRunSumF32_,
                                            ref float[] arrColNoiseNormF32_)
        {

            // Each output column is the running sum minus the value of a least-squares line fitted
            // over a window centred on that column, which strips slow trends and keeps local
            // variation.
            int sidePtsTot = 0;
            int innerSidePts = 0;
            int innerSidePtsTot = 0;
            int innerCount = 0;
            int pos = 0;

            try
            {   // This function subtracts a linear fit over the points on each side of the center from the
                // data stored in arrColRunSumF32_ and stores the results in arrColNoiseNormF32_.

                sidePtsTot = npCamOperation.pCamOperation.g_ColNormSidePts;

                // Do column normalization
                // for first side part of column

                double[] xV = null;
                // With sidePtsTot written as N, columns 1..N-1 use shrinking windows at the start,
                // columns N..X-N-1 use the full 2N+1 window, and columns X-N..X-2 use shrinking
                // windows at the end; columns 0 and X-1 are taken from the fits at columns 1 and
                // X-2. Full coverage therefore needs N of at least 2 and X of at least 2N+1.
                double[] yV = null;

                // Starting
                for (pos = 1; pos < sidePtsTot; pos += 1)
                {
                    // Near the left edge the half-width equals pos, so the window always starts at
                    // column 0: pos 2 uses columns 0..4.
                    innerSidePts = pos;
                    innerSidePtsTot = innerSidePts * 2 + 1;

                    // Create array for liner Fit
                    xV = new double[innerSidePtsTot];
                    yV = new double[innerSidePtsTot];

                    for (innerCount = 0; innerCount < innerSidePtsTot; innerCount++)
                    {
                        xV[innerCount] = innerCount;
                        yV[innerCount] = arrColRunSumF32_[pos - innerSidePts + innerCount];
                    }

                    // LinearFit returns the fitted line's value at each window position, and the
                    // code indexes the result by position within the window.
                    double[] tmp = NationalInstruments.Analysis.Math.CurveFit.LinearFit(xV, yV, NationalInstruments.Analysis.Math.FitMethod.LeastSquare);

                    // Index innerSidePts is the window centre, which is column pos itself.
                    arrColNoiseNormF32_[pos] = (float)(arrColRunSumF32_[pos] - tmp[innerSidePts]);

                    if (pos == 1)
                    {
                        // For pos 1 the window is columns 0..2, so fitted index 0 lies on column
                        // 0, and column 0 is filled from that same fit.
                        arrColNoiseNormF32_[0] = (float)(arrColRunSumF32_[0] - tmp[innerSidePts - 1]);

                    }
                }

                // Ending
                for (pos = (nuCal.uCal.g_ImageSizeX - sidePtsTot); pos < (nuCal.uCal.g_ImageSizeX - 1); pos += 1)
                {
                    // At the right edge the half-width is the distance to the last column: with X
                    // 10 and pos 8, innerSidePts is 1 and the window is columns 7..9.
                    innerSidePts = nuCal.uCal.g_ImageSizeX - pos - 1;
                    innerSidePtsTot = innerSidePts * 2 + 1;

                    // Create array for liner Fit
                    xV = new double[innerSidePtsTot];
                    yV = new double[innerSidePtsTot];

                    for (innerCount = 0; innerCount < innerSidePtsTot; innerCount++)
                    {
                        // Create array for liner Fit
                        xV[innerCount] = innerCount;
                        yV[innerCount] = arrColRunSumF32_[pos - innerSidePts + innerCount];
                    }

                    double[] tmp = NationalInstruments.Analysis.Math.CurveFit.LinearFit(xV, yV, NationalInstruments.Analysis.Math.FitMethod.LeastSquare);

                    arrColNoiseNormF32_[pos] = (float)(arrColRunSumF32_[pos] - tmp[innerSidePts]);

                    // At pos X-2, fitted index innerSidePts+1 lies on the last column, so column
                    // X-1 is filled from that fit.
                    if (pos == nuCal.uCal.g_ImageSizeX - 2)
                    {
                        arrColNoiseNormF32_[nuCal.uCal.g_ImageSizeX - 1] = (float)(arrColRunSumF32_[nuCal.uCal.g_ImageSizeX - 1] - tmp[innerSidePts + 1]);
                    }
                }

                // -- middle
                innerSidePts = sidePtsTot;
                // The middle windows all have the same width, so the x values are built once and
                // only yV is refilled for each column.
                innerSidePtsTot = innerSidePts * 2 + 1;

                // Create array for liner Fit
                xV = new double[innerSidePtsTot];
                yV = new double[innerSidePtsTot];

                // x values
                for (innerCount = 0; innerCount < innerSidePtsTot; innerCount++)
                {
                    xV[innerCount] = innerCount;
                }

                // middle
                for (pos = innerSidePts; pos < nuCal.uCal.g_ImageSizeX - innerSidePts; pos += 1)
                {
                    for (innerCount = 0; innerCount < innerSidePtsTot; innerCount++)
                    {
                        // With N 3 and pos 5, the window is columns 2..8.
                        yV[innerCount] = arrColRunSumF32_[pos - innerSidePts + innerCount];
                    }

                    double[] tmp = NationalInstruments.Analysis.Math.CurveFit.LinearFit(xV, yV, NationalInstruments.Analysis.Math.FitMethod.LeastSquare);

                    // Subtracting the fit at the centre leaves how far the running sum at this
                    // column sits from its local straight-line trend.
                    arrColNoiseNormF32_[pos] = (float)(arrColRunSumF32_[pos] - tmp[innerSidePts]);
                }
            }
            catch (Exception expThrown)
            {
                // On an exception, columns not yet reached keep whatever arrColNoiseNormF32_ held
                // before the call.
                npException.pException.ProcessException(expThrown, true);
            }
        }

        /// <summary>
        /// Change in p_ArrActColNoiseF32, arrColNoiseIncF32_
        /// </summary>
        static void colNoiseIncrement(ref float[] arrColNoiseNormF32_,
                                       ref float[] arrColNoiseIncF32_)
        {

            int count = 0;
            double tmpActColNoise = 0;
            double tmpColNoiseNorm = 0;
            double tmpColNoiseDelta = 0;
            double tmpColNoiseIncrement = 0;

            try
            {
                for (count = 0; count < nuCal.uCal.g_ImageSizeX; count += 1)
                {
                    // p_ArrActColNoiseF32 keeps its value between calls and is moved toward the
                    // new normalized value by at most g_ColUpdateInc per call.
                    tmpActColNoise = p_ArrActColNoiseF32[count];
                    tmpColNoiseNorm = arrColNoiseNormF32_[count];
                    tmpColNoiseDelta = tmpColNoiseNorm - tmpActColNoise;

                    // g_ColUpdateInc is the largest allowed step per column per call, in either
                    // direction.
                    tmpColNoiseIncrement = npCamOperation.pCamOperation.g_ColUpdateInc;

                    // apply range
                    if (tmpColNoiseDelta < -tmpColNoiseIncrement)
                    {
                        // The step is clamped to plus or minus the increment. With current value
                        // 10, target 14 and increment 1, the step is 1 and the result is 11; with
                        // target 9.5 the step of -0.5 is within range and the result is 9.5.
                        tmpColNoiseDelta = -tmpColNoiseIncrement;
                    }
                    else if (tmpColNoiseDelta > tmpColNoiseIncrement)
                    {
                        tmpColNoiseDelta = tmpColNoiseIncrement;
                    }

                    // The shared array is updated in place, so repeated calls converge on a steady
                    // target one bounded step at a time.
                    p_ArrActColNoiseF32[count] = (float)(tmpActColNoise + tmpColNoiseDelta);
                    // The caller's array receives a copy of the updated values, not the unclamped
                    // target.
                    arrColNoiseIncF32_[count] = p_ArrActColNoiseF32[count];
                }
            }
            catch (Exception expThrown)
            {
                npException.pException.ProcessException(expThrown, true);
            }
        }

        /// <summary>
        /// Fill column noise image milColNoiseF32_ from the correction in arrColNoiseNormF32_.
        /// </summary>
        static void colNoiseImageCalc(ref float[] arrColNoiseNormF32_,
                                           MIL_ID milColNoiseF32_)
        {
            // A one-row float buffer is filled with the column values and then stretched down to
            // full image height, so every row of milColNoiseF32_ repeats the same column pattern.
            MIL_ID milTmpF32 = MIL.M_NULL;
            float[] arrTmp = null;
            int count; // loop counter

            try
            {
                // allocate image buffer
                MIL.MbufAlloc1d(nuMil.uMil.g_milSystem,
                                nuCal.uCal.g_ImageSizeX,
                                MIL.M_FLOAT + 32,
                                MIL.M_IMAGE + MIL.M_PROC,
                                ref milTmpF32);

                // allocate temp buffer
                arrTmp = new float[nuCal.uCal.g_ImageSizeX];

                // copy from norm to temp
                for (count = 0; count < nuCal.uCal.g_ImageSizeX; count += 1)
                {
                    // Values are copied into a separate array before MbufPut, which leaves the
                    // caller's array untouched.
                    arrTmp[count] = arrColNoiseNormF32_[count];
                }

                // copy from temp to mil image
                MIL.MbufPut(milTmpF32, arrTmp);

                // resize
                MIL.MimResize(milTmpF32,
                              milColNoiseF32_,
                              1,
                              nuCal.uCal.g_ImageSizeY,
                              MIL.M_NEAREST_NEIGHBOR);
            }
            catch (Exception expThrown)
            {
                npException.pException.ProcessException(expThrown, true);
            }
            finally
            {
                if (milTmpF32 != MIL.M_NULL)
                {
                    MIL.MbufFree(milTmpF32);
                }
            }
        }

        #endregion

        #region output noise

        /// <summary>
        /// Create persistent reject pixel mask from noise image and detect rejected pixel as noise.
        /// </summary>
        static void outNoiseCreateMaskAndDetect(MIL_ID milInputF32_, ref double imageNoiseMk_,
                                                     MIL_ID milOutMaskU8_, MIL_ID milOutNoiseF32_)
        {
            // dim local variables
            MIL_ID milKernelU8 = MIL.M_NULL;

            // blur for min and max detections
            MIL_ID milInputBlurMinF32 = MIL.M_NULL;
            // Two rank-filtered copies of the input, named min and max, serve as local references
            // that each pixel is compared against.
            MIL_ID milInputBlurMaxF32 = MIL.M_NULL;

            // stats for min and max detetions
            MIL_ID milInputStatMinF32 = MIL.M_NULL;
            MIL_ID milInputStatMaxF32 = MIL.M_NULL;

            // masks for spread, min and max detections
            MIL_ID milMaskSpreadU8 = MIL.M_NULL;
            MIL_ID milMaskMinU8 = MIL.M_NULL;
            MIL_ID milMaskMaxU8 = MIL.M_NULL;

            // combined masks for dark and bright areas
            MIL_ID milMaskDarkU8 = MIL.M_NULL;
            MIL_ID milMaskBrightU8 = MIL.M_NULL;

            // storage for mil iteration
            int[,] arrTmpU8 = null;

            // constants
            int kernelSize = 0;
            // kernelSize is the half-width, so a g_OutDetSidePts of 2 gives a 5 by 5 kernel.
            int kernelTotSize = 0;
            int innerRow = 0;
            int innerCol = 0;

            MIL_INT blurMinSize = 0;
            MIL_INT blurMaxSize = 0;

            double noiseTemp = 0;
            double noiseMax = 0;

            double rejThresMax = 0;
            double rejThresMid = 0;

            try
            {
                // --
                // persistent masking

                // create secondary kernel
                kernelSize = npCamOperation.pCamOperation.g_OutDetSidePts;
                kernelTotSize = kernelSize * 2 + 1;
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem,
                                kernelTotSize,
                                kernelTotSize,
                                MIL.M_UNSIGNED + 32,
                                0x08000000L,
                                ref milKernelU8);

                // allocate blurred (mean) and stats images
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem,
                                nuCal.uCal.g_ImageSizeX,
                                nuCal.uCal.g_ImageSizeY,
                                MIL.M_FLOAT + 32,
                                MIL.M_IMAGE + MIL.M_PROC,
                                ref milInputBlurMinF32);
                // Every working image has full image size and 32-bit float depth, which lets the
                // later differences hold signed values.
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem,
                                nuCal.uCal.g_ImageSizeX,
                                nuCal.uCal.g_ImageSizeY,
                                MIL.M_FLOAT + 32,
                                MIL.M_IMAGE + MIL.M_PROC,
                                ref milInputBlurMaxF32);

                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem,
                                nuCal.uCal.g_ImageSizeX,
                                nuCal.uCal.g_ImageSizeY,
                                MIL.M_FLOAT + 32,
                                MIL.M_IMAGE + MIL.M_PROC,
                                ref milInputStatMaxF32);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem,
                                nuCal.uCal.g_ImageSizeX,
                                nuCal.uCal.g_ImageSizeY,
                                MIL.M_FLOAT + 32,
                                MIL.M_IMAGE + MIL.M_PROC,
                                ref milInputStatMinF32);

                // allocate mask images 
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem,
                                nuCal.uCal.g_ImageSizeX,
                                nuCal.uCal.g_ImageSizeY,
                                MIL.M_UNSIGNED + 8,
                                MIL.M_IMAGE + MIL.M_PROC,
                                ref milMaskSpreadU8);
                // The mask images are unsigned 8-bit and are clamped to 0 or 1 further down.
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem,
                                nuCal.uCal.g_ImageSizeX,
                                nuCal.uCal.g_ImageSizeY,
                                MIL.M_UNSIGNED + 8,
                                MIL.M_IMAGE + MIL.M_PROC,
                                ref milMaskMinU8);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem,
                                nuCal.uCal.g_ImageSizeX,
                                nuCal.uCal.g_ImageSizeY,
                                MIL.M_UNSIGNED + 8,
                                MIL.M_IMAGE + MIL.M_PROC,
                                ref milMaskMaxU8);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem,
                                nuCal.uCal.g_ImageSizeX,
                                nuCal.uCal.g_ImageSizeY,
                                MIL.M_UNSIGNED + 8,
                                MIL.M_IMAGE + MIL.M_PROC,
                                ref milMaskDarkU8);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem,
                                nuCal.uCal.g_ImageSizeX,
                                nuCal.uCal.g_ImageSizeY,
                                MIL.M_UNSIGNED + 8,
                                MIL.M_IMAGE + MIL.M_PROC,
                                ref milMaskBrightU8);

                // define mil kernel variables
                arrTmpU8 = new int[kernelTotSize, kernelTotSize];

                // create kernel where all valus are in kernel
                for (innerRow = 0; innerRow < kernelTotSize; innerRow += 1)
                {
                    for (innerCol = 0; innerCol < kernelTotSize; innerCol += 1)
                    {
                        // Every kernel element starts at 1; the centre element is then set to a
                        // different value before the array is copied into the kernel buffer. The
                        // int array matches the buffer's 32-bit unsigned depth.
                        arrTmpU8[innerRow, innerCol] = 1;
                    }
                }

                // enable center loactaion
                arrTmpU8[kernelSize, kernelSize] = 32768;

                // copy temp to mil
                MIL.MbufPut(milKernelU8, arrTmpU8);

                // customize kernel layout
                MIL.MbufControl(milKernelU8, 53, (MIL_INT)0x01000061);
                MIL.MbufControl(milKernelU8, 8192, (MIL_INT)(-9997));
                MIL.MbufControl(milKernelU8, 122, (MIL_INT)0x00400000);
                MIL.MbufControl(milKernelU8, 1046, (MIL_INT)21);

                // allocate
                blurMinSize = 100;
                blurMaxSize = 1;

                // rank filtered images
                MIL.MimRank(milInputF32_,
                            milInputBlurMinF32,
                            milKernelU8,
                            blurMinSize,
                            512);
                // Both rank images use the same kernel and the same final argument, so the only
                // difference between them is the rank value passed in.
                MIL.MimRank(milInputF32_,
                            milInputBlurMaxF32,
                            milKernelU8,
                            blurMaxSize,
                            512);

                // stats     
                MIL.MimArith(milInputBlurMinF32,
                             milInputBlurMaxF32,
                             milInputStatMaxF32,
                             MIL.M_SUB + MIL.M_SATURATION);
                // milInputStatMinF32 receives the absolute difference between the two rank images,
                // which is the local spread measure used for the spread mask.
                MIL.MimArith(milInputStatMaxF32,
                             MIL.M_NULL,
                             milInputStatMinF32,
                             MIL.M_ABS);

                // masks     
                noiseTemp = imageNoiseMk_ * nuCal.uCal.g_16BitResolution / 1000;
                // noiseTemp uses the same noise-to-level formula as the column pass, so
                // imageNoiseMk_ of 50 with g_16BitResolution of 20 gives 1.0; g_OutMaxDev of 4
                // then sets noiseMax to 4.0.
                noiseMax = npCamOperation.pCamOperation.g_OutMaxDev * noiseTemp;

                MIL.MimArith(milInputStatMinF32,
                             noiseMax,
                             milMaskSpreadU8,
                             0x8008);
                // Clamping to at most 1 turns any non-zero mask value into 1, so the mask holds
                // only 0 or 1.
                MIL.MimArith(milMaskSpreadU8,
                             1,
                             milMaskSpreadU8,
                             MIL.M_MIN_CONST);

                // Search for limits
                rejThresMax = npCamOperation.pCamOperation.g_OutRange * noiseTemp;

                // The min mask marks pixels whose excess over the min-rank image falls between 1
                // and rejThresMax. The floor at 1 keeps the high limit from dropping below the low
                // limit of 1, which would leave the range empty.
                if (rejThresMax < 1)
                {
                    rejThresMax = 1;
                }

                // Make Difference Images
                MIL.MimArith(milInputF32_,
                             milInputBlurMinF32,
                             milInputStatMaxF32,
                             MIL.M_SUB + MIL.M_SATURATION);

                // areas in the rejection range
                MIL.MimBinarize(milInputStatMaxF32,        // Source
                                milMaskMinU8,              // Destination
                                MIL.M_IN_RANGE,            // Condition
                                1,                         // Low limit
                                rejThresMax);              // High limit

                // Mirror of the min test: the max mask marks pixels lying 1 to rejThresMax below
                // the max-rank image.
                MIL.MimArith(milInputBlurMaxF32,
                             milInputF32_,
                             milInputStatMaxF32,
                             MIL.M_SUB + MIL.M_SATURATION);

                MIL.MimBinarize(milInputStatMaxF32,        // Source
                                milMaskMaxU8,              // Destination
                                MIL.M_IN_RANGE,            // Condition
                                1,                         // Low limit
                                rejThresMax);              // High limit

                // limit to one
                MIL.MimArith(milMaskMinU8,
                             1,
                             milMaskMinU8,
                             MIL.M_MIN_CONST);
                // Binarize output is clamped to 0 or 1 here, as it is for the spread mask.
                MIL.MimArith(milMaskMaxU8,
                             1,
                             milMaskMaxU8,
                             MIL.M_MIN_CONST);

                // combine dark
                MIL.MimArith(milMaskSpreadU8,
                             milMaskMinU8,
                             milMaskDarkU8,
                             0x08000017);
                // The dark mask is built from the spread mask and the min mask, then clamped to 0
                // or 1.
                MIL.MimArith(milMaskDarkU8,
                             1,
                             milMaskDarkU8,
                             MIL.M_MIN_CONST);

                // combine bright
                MIL.MimArith(milMaskSpreadU8,
                             milMaskMaxU8,
                             milMaskBrightU8,
                             0x08000017);
                // The bright mask is built in the same way from the spread mask and the max mask.
                MIL.MimArith(milMaskBrightU8,
                             1,
                             milMaskBrightU8,
                             MIL.M_MIN_CONST);

                // combine
                MIL.MimArith(milMaskDarkU8,
                             milMaskBrightU8,
                             milOutMaskU8_,
                             0x08000016);
                // The final output mask is built from the dark and bright masks and clamped to 0
                // or 1; outNoiseIncrement multiplies its update by this mask, so the 0/1 range
                // matters there.
                MIL.MimArith(milOutMaskU8_,
                             1,
                             milOutMaskU8_,
                             MIL.M_MIN_CONST);

                // --
                // drill down on remaining values to eliminate local spots
                MIL.MimArith(milInputF32_,
                             milInputBlurMinF32,
                             milInputStatMaxF32,
                             MIL.M_SUB + MIL.M_SATURATION);

                // Search for limits
                rejThresMid = npCamOperation.pCamOperation.g_OutMaxCorrect * noiseTemp;

                // The input minus the min-rank image is clamped into plus or minus rejThresMid:
                // with g_OutMaxCorrect 2 and noiseTemp 1.5 the limit is 3, so 5 becomes 3 and -4
                // becomes -3.
                MIL.MimArith(milInputStatMaxF32,
                             rejThresMid,
                             milInputStatMaxF32,
                             MIL.M_MIN_CONST);
                // The lower clamp completes the symmetric range.
                MIL.MimArith(milInputStatMaxF32,
                             -rejThresMid,
                             milInputStatMaxF32,
                             MIL.M_MAX_CONST);

                // Make dark center corrections
                MIL.MbufSetRegion(milInputStatMaxF32,
                                  milMaskDarkU8,
                                  MIL.M_DEFAULT,
                                  1415,
                                  MIL.M_DEFAULT);
                // This copy is made while the dark mask is attached to the difference buffer as
                // its region.
                MIL.MbufCopy(milInputStatMaxF32, milOutNoiseF32_);
                // The region is reset with M_NULL before the same buffer is reused for the bright
                // difference.
                MIL.MbufSetRegion(milInputStatMaxF32,
                                  MIL.M_NULL,
                                  MIL.M_DEFAULT,
                                  3,
                                  MIL.M_DEFAULT);

                // Make difference images
                MIL.MimArith(milInputF32_,
                             milInputBlurMaxF32,
                             milInputStatMaxF32,
                             MIL.M_SUB + MIL.M_SATURATION);

                // Search for limits
                rejThresMid = npCamOperation.pCamOperation.g_OutMaxCorrect * noiseTemp;

                // The bright pass uses the input minus the max-rank image and the same plus or
                // minus rejThresMid limits.
                MIL.MimArith(milInputStatMaxF32,
                             rejThresMid,
                             milInputStatMaxF32,
                             MIL.M_MIN_CONST);
                MIL.MimArith(milInputStatMaxF32,
                             -rejThresMid,
                             milInputStatMaxF32,
                             MIL.M_MAX_CONST);

                // Make bright area correction
                MIL.MbufSetRegion(milInputStatMaxF32,
                                  milMaskBrightU8,
                                  MIL.M_DEFAULT,
                                  1415,
                                  MIL.M_DEFAULT);
                // The bright copy writes into the same output buffer after the dark copy, so the
                // order of the two passes decides what ends up in milOutNoiseF32_.
                MIL.MbufCopy(milInputStatMaxF32,
                             milOutNoiseF32_);
                MIL.MbufSetRegion(milInputStatMaxF32,
                                  MIL.M_NULL,
                                  MIL.M_DEFAULT,
                                  3,
                                  MIL.M_DEFAULT);
            }
            catch (Exception expThrown)
            {
                npException.pException.ProcessException(expThrown, true);
            }
            finally
            {
                // Every handle starts at M_NULL, so after a failure part-way through allocation
                // only the buffers that were actually created are freed.
                if (milKernelU8 != MIL.M_NULL) MIL.MbufFree(milKernelU8);

                // free temp working memmory
                if (milInputBlurMinF32 != MIL.M_NULL) MIL.MbufFree(milInputBlurMinF32);
                if (milInputBlurMaxF32 != MIL.M_NULL) MIL.MbufFree(milInputBlurMaxF32);
                if (milInputStatMaxF32 != MIL.M_NULL) MIL.MbufFree(milInputStatMaxF32);
                if (milInputStatMinF32 != MIL.M_NULL) MIL.MbufFree(milInputStatMinF32);

                if (milMaskSpreadU8 != MIL.M_NULL) MIL.MbufFree(milMaskSpreadU8);
                if (milMaskMinU8 != MIL.M_NULL) MIL.MbufFree(milMaskMinU8);
                if (milMaskMaxU8 != MIL.M_NULL) MIL.MbufFree(milMaskMaxU8);
                if (milMaskDarkU8 != MIL.M_NULL) MIL.MbufFree(milMaskDarkU8);
                if (milMaskBrightU8 != MIL.M_NULL) MIL.MbufFree(milMaskBrightU8);
            }
        }

        /// <summary>
        /// Incrememt output noise - Change in p_milActOutNoiseF32
        /// </summary>
        static void outNoiseIncrement(MIL_ID milOutNoiseF32_, MIL_ID milOutMaskU8_)
        {
            MIL_ID milTmpF32 = MIL.M_NULL;

            // Moves the shared p_milActOutNoiseF32 toward milOutNoiseF32_ by at most
            // g_OutUpdateInc per pixel, then copies the result back into milOutNoiseF32_, so that
            // argument is both the target and the output.
            double outUpdateLimit = 0;

            try
            {
                // allocate work image
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem,
                                nuCal.uCal.g_ImageSizeX,
                                nuCal.uCal.g_ImageSizeY,
                                MIL.M_FLOAT + 32,
                                MIL.M_IMAGE + MIL.M_PROC,
                                ref milTmpF32);

                // make delta buffer
                MIL.MimArith(milOutNoiseF32_, p_milActOutNoiseF32, milTmpF32, MIL.M_SUB + MIL.M_SATURATION);

                // apply slew
                outUpdateLimit = npCamOperation.pCamOperation.g_OutUpdateInc;
                // The per-pixel difference is clamped to plus or minus g_OutUpdateInc: with a
                // current value of 5, a target of 9 and a limit of 2, the step is 2 and the new
                // value is 7.
                MIL.MimArith(milTmpF32,
                             outUpdateLimit,
                             milTmpF32,
                             MIL.M_MIN_CONST);
                // After this lower clamp the step is multiplied by the mask, so pixels with mask 0
                // keep their current value; this relies on the mask holding only 0 or 1, as
                // outNoiseCreateMaskAndDetect produces.
                MIL.MimArith(milTmpF32,
                             -outUpdateLimit,
                             milTmpF32,
                             MIL.M_MAX_CONST);

                // apply mask
                MIL.MimArith(milTmpF32,
                             milOutMaskU8_,
                             milTmpF32,
                             MIL.M_MULT + MIL.M_SATURATION);

                // all delta
                MIL.MimArith(p_milActOutNoiseF32,
                             milTmpF32,
                             p_milActOutNoiseF32,
                             MIL.M_ADD + MIL.M_SATURATION);

                // update calibration
                MIL.MbufCopy(p_milActOutNoiseF32, milOutNoiseF32_);
            }
            catch (Exception expThrown)
            {
                npException.pException.ProcessException(expThrown, true);
            }
            finally
            {
                // The work image is freed even when an arithmetic call throws, because the handle
                // is only non-null once allocation has succeeded.
                if (milTmpF32 != MIL.M_NULL)
                {
                    MIL.MbufFree(milTmpF32);
                }
            }
        }

        #endregion

        #endregion
    }
}
