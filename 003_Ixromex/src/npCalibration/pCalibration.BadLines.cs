/*
 * Repairs listed defective rows and columns of the shared image uImage.g_milProcessU16 in place by
 * replacing each one with a blend of its nearest usable neighbours. Each method walks the first
 * ten entries of its list (g_BadRow or g_BadColumn) and skips slots holding -1. For every other
 * entry it searches up to ten lines on each side for a line that lies inside the image bounds
 * uCal.g_ImageSizeX/Y and is not itself listed. With a usable neighbour on both sides, the line
 * becomes a distance-weighted average in which the nearer neighbour counts more; when one side is
 * missing, the other neighbour is copied across. Scratch one-line MIL buffers are allocated from
 * uMil.g_milSystem on each call and freed in finally, and any exception is passed to
 * pException.ProcessException.
 */
using Ixromex.npException;
using Ixromex.nuCal;
using Ixromex.nuImage;
using Ixromex.nuMil;
using Matrox.MatroxImagingLibrary;

namespace Ixromex.npCalibration
{
    static partial class pCalibration
    {
        /// <summary>
        /// Fills each listed bad row from the rows around it, using fractional weights on scratch
        /// rows. The image is changed in place, but only rows absent from g_BadRow are ever read as
        /// sources. A row fixed earlier therefore never feeds a later one, and the order of the
        /// list does not change the result. A row listed twice is simply written twice with the
        /// same values.
        /// </summary>
        public static void CorrectBadRows()
        {
            int iBadRow = 0;
            int i = 0;
            int j = 0;
            int k = 0;
            bool bFound = false;
            int iLow = 0;
            int iHigh = 0;
            int iDistanceToLow = 0;
            int iDistanceToHigh = 0;
            int iInterval = 0;
            double dH;
            double dL;
            // Scratch buffers start as M_NULL so the finally block can tell which allocations
            // succeeded before a failure and free only those.
            MIL_ID milLine = MIL.M_NULL;
            MIL_ID milLineLow = MIL.M_NULL;
            MIL_ID milLineHigh = MIL.M_NULL;

            try
            {
                // Three one-row buffers as wide as the image: milLine receives the blended result,
                // while milLineLow and milLineHigh hold copies of the two neighbour rows so they
                // can be scaled without touching the image.
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, 1, 
                                 MIL.M_FLOAT + MIL.M_32BIT, 
                                 MIL.M_IMAGE + MIL.M_PROC, ref milLine);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, 1, 
                                 MIL.M_FLOAT + MIL.M_32BIT, 
                                 MIL.M_IMAGE + MIL.M_PROC, ref milLineLow);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, 1, 
                                 MIL.M_UNSIGNED + MIL.M_16BIT, 
                                 MIL.M_IMAGE + MIL.M_PROC, ref milLineHigh);

                // Only slots 0 to 9 of g_BadRow are read here and in the neighbour checks below,
                // so the list must hold at least ten entries.
                for (i = 0; i < 10; i++)
                {
                    iBadRow = g_BadRow[i];

                    // -1 marks an unused slot, and such slots are skipped.
                    if (iBadRow != -1)
                    {
                        // Search upward
                        for (j = iBadRow - 1; j >= iBadRow - 10; j--)
                        {
                            // Reset for each candidate so that a match found for an earlier
                            // candidate does not carry over.
                            bFound = false;

                            // Upward row beyond image,
                            // set to -1 so there is no effort
                            // to create an interpolated row
                            if (j < 0)
                            {
                                // Row -1 is outside the image, so there is no row above; for bad
                                // row 0 this happens on the very first candidate.
                                iLow = -1;
                                break;
                            }
                            
                            // A candidate row is usable only if no slot of g_BadRow equals it.
                            for (k = 0; k < 10; k++)
                            {
                                // Found a match, stop searching and keep looking
                                if (g_BadRow[k] == j)
                                {
                                    // iLow is set to -1 here rather than left unchanged, so if all
                                    // ten rows above are listed the loop ends with iLow = -1 and
                                    // the lower neighbour is used. Example: with bad rows 5 and 4,
                                    // candidate 4 is rejected and 3 is accepted, so iLow = 3.
                                    iLow = -1;
                                    bFound = true;
                                    break;
                                }
                            }

                            // No match exit out with iLow = j
                            if (!bFound) 
                            { 
                                iLow = j;
                                break;
                            }
                        }

                        // Search downward
                        for (j = iBadRow + 1; j <= iBadRow + 10; j++)
                        {
                            // The same search runs downward and stops past the last image row,
                            // uCal.g_ImageSizeY - 1. The loop always tests at least one candidate,
                            // so iHigh is always overwritten and never keeps a value from the
                            // previous bad row.
                            bFound = false;

                            // Downward row beyond image,
                            // set to -1 so there is no effort
                            // to create an interpolated row
                            if (j >= uCal.g_ImageSizeY)
                            {
                                iHigh = -1;
                                break;
                            }

                            for (k = 0; k < 10; k++)
                            {
                                // Found a match, stop searching and keep looking
                                if (g_BadRow[k] == j)
                                {
                                    iHigh = -1;
                                    bFound = true;
                                    break;
                                }
                            }

                            // No match exit out with j
                            if (!bFound) 
                            { 
                                iHigh = j; 
                                break;
                            }
                        }

                        // check to see if I have both a low and a high 
                        // start making some noise if I do
                        if (iLow == -1)
                        {
                            // copy below line to this one
                            MIL.MbufCopyColor2d(uImage.g_milProcessU16, uImage.g_milProcessU16, 
                                                    MIL.M_ALL_BANDS, 0, iHigh, 
                                                    MIL.M_ALL_BANDS, 0, iBadRow,
                                                    uCal.g_ImageSizeX, 1);
                        }
                        else if (iHigh == -1)
                        {
                            // copy above line to this one
                            MIL.MbufCopyColor2d(uImage.g_milProcessU16, uImage.g_milProcessU16, 
                                                    MIL.M_ALL_BANDS, 0, iLow, 
                                                    MIL.M_ALL_BANDS, 0, iBadRow,
                                                    uCal.g_ImageSizeX, 1);
                        }
                        else
                        {
                            // Reached only when usable rows exist on both sides; when just one
                            // side was found, the branches above copy that row over the bad one
                            // unchanged. Each distance lies between 1 and 10, so iInterval ranges
                            // from 2 to 20 and is never zero.
                            iDistanceToLow = iBadRow - iLow;
                            iDistanceToHigh = iHigh - iBadRow;
                            iInterval = iDistanceToLow + iDistanceToHigh;

                            // Each neighbour is weighted by the distance to the other one, so the
                            // nearer row counts more and the weights sum to 1. Example: bad row 5
                            // with iLow 4 and iHigh 7 gives distances 1 and 2 and an interval of
                            // 3. That makes dH = 2/3 for row 4 and dL = 1/3 for row 7, so pixels
                            // 900 and 1200 blend to 600 + 400 = 1000.
                            dH = (double)iDistanceToHigh / (double)iInterval;
                            dL = (double)iDistanceToLow / (double)iInterval;

                            // Copies both neighbour rows out of the image into the scratch buffers
                            // at row 0, so the scaling below leaves the image itself untouched.
                            MIL.MbufCopyColor2d(uImage.g_milProcessU16, milLineLow, 
                                                    MIL.M_ALL_BANDS, 0, iLow, 
                                                    MIL.M_ALL_BANDS, 0, 0,
                                                    uCal.g_ImageSizeX, 1);

                            MIL.MbufCopyColor2d(uImage.g_milProcessU16, milLineHigh, 
                                                    MIL.M_ALL_BANDS, 0, iHigh, 
                                                    MIL.M_ALL_BANDS, 0, 0,
                                                    uCal.g_ImageSizeX, 1);

                            // dH scales the low (upper) row and dL the high (lower) row; this
                            // crossed pairing is what gives the nearer row the larger weight.
                            MIL.MimArith(milLineLow, dH, milLineLow, MIL.M_MULT_CONST + MIL.M_FLOAT_PROC); 
                            MIL.MimArith(milLineHigh, dL, milLineHigh, MIL.M_MULT_CONST + MIL.M_FLOAT_PROC); 

                            // The sum of the two scaled rows, clipped to the destination range by
                            // M_SATURATION, becomes the replacement row.
                            MIL.MimArith(milLineLow, milLineHigh, milLine, MIL.M_ADD + MIL.M_SATURATION); 

                            // Writes the blended row back over the bad row of the shared image.
                            MIL.MbufCopyColor2d(milLine, uImage.g_milProcessU16, 
                                                    MIL.M_ALL_BANDS, 0, 0, 
                                                    MIL.M_ALL_BANDS, 0, iBadRow,
                                                    uCal.g_ImageSizeX, 1);
                        }
                    }
                }
            }
            catch(System.Exception exc)
            {
                // Any MIL or other exception stops processing of the remaining list entries, and
                // the finally block still runs.
                pException.ProcessException(exc, true);
            }
            finally
            {
                // Each scratch buffer is freed only if its allocation set it, so a failure part
                // way through allocation never frees an M_NULL id.
                if (milLine != MIL.M_NULL)
                    MIL.MbufFree(milLine);
                if (milLineLow != MIL.M_NULL)
                    MIL.MbufFree(milLineLow);
                if (milLineHigh != MIL.M_NULL)
                    MIL.MbufFree(milLineHigh);
            }
        }

        /// <summary>
        /// Column counterpart of CorrectBadRows: it reads g_BadColumn, searches left and right
        /// within uCal.g_ImageSizeX, and moves one-pixel-wide columns of height uCal.g_ImageSizeY
        /// instead of rows. The neighbour search, the -1 fallback to a one-sided copy and the
        /// fractional weighting work the same way. As before, only unlisted columns are ever read
        /// as sources.
        /// </summary>
        public static void CorrectBadColumns()
        {
            int iBadColumn = 0;
            int i = 0;
            int j = 0;
            int k = 0;
            bool bFound = false;
            int iLow = 0;
            int iHigh = 0;
            int iDistanceToLow = 0;
            int iDistanceToHigh = 0;
            int iInterval = 0;
            double dH;
            double dL;
            MIL_ID milLine = MIL.M_NULL;
            MIL_ID milLineLow = MIL.M_NULL;
            MIL_ID milLineHigh = MIL.M_NULL;

            try
            {
                // The scratch buffers are 1 pixel wide and as tall as the image, so a whole column
                // fits at offset (0, 0).
                MIL.MbufAlloc2d(uMil.g_milSystem, 1, uCal.g_ImageSizeY, 
                                 MIL.M_FLOAT + MIL.M_32BIT, 
                                 MIL.M_IMAGE + MIL.M_PROC, ref milLine);
                MIL.MbufAlloc2d(uMil.g_milSystem, 1, uCal.g_ImageSizeY, 
                                 MIL.M_FLOAT + MIL.M_32BIT, 
                                 MIL.M_IMAGE + MIL.M_PROC, ref milLineLow);
                MIL.MbufAlloc2d(uMil.g_milSystem, 1, uCal.g_ImageSizeY, 
                                 MIL.M_UNSIGNED + MIL.M_16BIT, 
                                 MIL.M_IMAGE + MIL.M_PROC, ref milLineHigh);

                // Reads slots 0 to 9 of g_BadColumn; -1 slots are skipped below.
                for (i = 0; i < 10; i++)
                {
                    iBadColumn = g_BadColumn[i];

                    if (iBadColumn != -1)
                    {
                        // Search to the left
                        for (j = iBadColumn - 1; j >= iBadColumn - 10; j--)
                        {
                            bFound = false;

                            // Left column beyond image,
                            // set to -1 so there is no effort
                            // to create an interpolated column
                            if (j < 0)
                            {
                                // Column -1 lies left of the image, so a bad column 0 has only a
                                // right neighbour and is copied from it.
                                iLow = -1;
                                break;
                            }

                            for (k = 0; k < 10; k++)
                            {
                                // Found a match, stop searching and keep looking
                                if (g_BadColumn[k] == j)
                                {
                                    // A listed column is rejected as a source; if all ten columns
                                    // to the left are listed, iLow ends as -1.
                                    iLow = -1;
                                    bFound = true;
                                    break;
                                }
                            }

                            // No match exit out with iLow = j
                            if (!bFound) 
                            { 
                                iLow = j;
                                break;
                            }
                        }

                        // Search to the right
                        for (j = iBadColumn + 1; j <= iBadColumn + 10; j++)
                        {
                            bFound = false;

                            // Right column beyond image,
                            // set to -1 so there is no effort
                            // to create an interpolated column
                            if (j >= uCal.g_ImageSizeX)
                            {
                                // Column uCal.g_ImageSizeX lies past the right edge, so the last
                                // column is filled from the left only.
                                iHigh = -1;
                                break;
                            }

                            for (k = 0; k < 10; k++)
                            {
                                // Found a match, stop searching and keep looking
                                if (g_BadColumn[k] == j)
                                {
                                    iHigh = -1;
                                    bFound = true;
                                    break;
                                }
                            }

                            // No match exit out with j
                            if (!bFound) 
                            { 
                                iHigh = j; 
                                break;
                            }
                        }

                        // check to see if I have both a low and a high 
                        // start making some noise if I do
                        if (iLow == -1)
                        {
                            // copy to the right line to this one
                            MIL.MbufCopyColor2d(uImage.g_milProcessU16, uImage.g_milProcessU16, 
                                                    MIL.M_ALL_BANDS, iHigh, 0, 
                                                    MIL.M_ALL_BANDS, iBadColumn, 0,
                                                    1, uCal.g_ImageSizeY);
                        }
                        else if (iHigh == -1)
                        {
                            // copy to the left line to this one
                            MIL.MbufCopyColor2d(uImage.g_milProcessU16, uImage.g_milProcessU16, 
                                                    MIL.M_ALL_BANDS, iLow, 0, 
                                                    MIL.M_ALL_BANDS, iBadColumn, 0,
                                                    1, uCal.g_ImageSizeY);
                        }
                        else
                        {
                            // Both neighbours exist. Each distance is 1 to 10, so the interval is
                            // 2 to 20 and the division below cannot be by zero.
                            iDistanceToLow = iBadColumn - iLow;
                            iDistanceToHigh = iHigh - iBadColumn;
                            iInterval = iDistanceToLow + iDistanceToHigh;

                            // Example: bad column 10 with neighbours 9 and 11 gives distances 1
                            // and 1, so dH = dL = 0.5 and the column becomes the plain average of
                            // its two neighbours.
                            dH = (double)iDistanceToHigh / (double)iInterval;
                            dL = (double)iDistanceToLow / (double)iInterval;

                            // The source offsets are the x coordinates iLow and iHigh with y 0, so
                            // full-height columns are copied into the scratch buffers.
                            MIL.MbufCopyColor2d(uImage.g_milProcessU16, milLineLow, 
                                                    MIL.M_ALL_BANDS, iLow, 0, 
                                                    MIL.M_ALL_BANDS, 0, 0,
                                                    1, uCal.g_ImageSizeY);

                            MIL.MbufCopyColor2d(uImage.g_milProcessU16, milLineHigh, 
                                                    MIL.M_ALL_BANDS, iHigh, 0, 
                                                    MIL.M_ALL_BANDS, 0, 0,
                                                    1, uCal.g_ImageSizeY);

                            // Crossed weighting as in CorrectBadRows: the left column is scaled by
                            // the right distance fraction, and the right column by the left one.
                            MIL.MimArith(milLineLow, dH, milLineLow, MIL.M_MULT_CONST + MIL.M_FLOAT_PROC); 
                            MIL.MimArith(milLineHigh, dL, milLineHigh, MIL.M_MULT_CONST + MIL.M_FLOAT_PROC); 

                            MIL.MimArith(milLineLow, milLineHigh, milLine, MIL.M_ADD + MIL.M_SATURATION); 

                            // The destination offset is (iBadColumn, 0), so the blended column is
                            // written over the full height of the bad column.
                            MIL.MbufCopyColor2d(milLine, uImage.g_milProcessU16, 
                                                    MIL.M_ALL_BANDS, 0, 0, 
                                                    MIL.M_ALL_BANDS, iBadColumn, 0,
                                                    1, uCal.g_ImageSizeY);
                        }
                    }
                }
            }
            catch(System.Exception exc)
            {
                // Columns still left in the list are not processed after an exception.
                pException.ProcessException(exc, true);
            }
            finally
            {
                if (milLine != MIL.M_NULL)
                    MIL.MbufFree(milLine);
                if (milLineLow != MIL.M_NULL)
                    MIL.MbufFree(milLineLow);
                if (milLineHigh != MIL.M_NULL)
                    MIL.MbufFree(milLineHigh);
            }
        }

        /// <summary>
        /// Row repair like CorrectBadRows, but the blend uses integer arithmetic. Each neighbour
        /// row is multiplied by a whole-number distance, the two are added, and the sum is divided
        /// by the interval. All three scratch rows are 32-bit unsigned, which gives those products
        /// and sums room beyond the 16-bit range. The neighbour search and the one-sided copy
        /// fallback are the same as in CorrectBadRows.
        /// </summary>
        public static void CorrectBadRowsU16()
        {
            int iBadRow = 0;
            int i = 0;
            int j = 0;
            int k = 0;
            bool bFound = false;
            int iLow = 0;
            int iHigh = 0;
            int iDistanceToLow = 0;
            int iDistanceToHigh = 0;
            int iInterval = 0;
            MIL_ID milLine = MIL.M_NULL;
            MIL_ID milLineLow = MIL.M_NULL;
            MIL_ID milLineHigh = MIL.M_NULL;

            try
            {
                // With distances of at most 10, a 16-bit pixel value such as 65535 times 10 is
                // 655350. The sum of two such products stays far below the 32-bit limit, so for
                // 16-bit pixels the saturating add does not clip.
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, 1, 
                                 MIL.M_UNSIGNED + MIL.M_32BIT, 
                                 MIL.M_IMAGE + MIL.M_PROC, ref milLine);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, 1, 
                                 MIL.M_UNSIGNED + MIL.M_32BIT, 
                                 MIL.M_IMAGE + MIL.M_PROC, ref milLineLow);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, 1, 
                                 MIL.M_UNSIGNED + MIL.M_32BIT, 
                                 MIL.M_IMAGE + MIL.M_PROC, ref milLineHigh);

                // Same ten-slot walk of g_BadRow as in CorrectBadRows; -1 entries are skipped.
                for (i = 0; i < 10; i++)
                {
                    iBadRow = g_BadRow[i];

                    if (iBadRow != -1)
                    {
                        // Search upward
                        for (j = iBadRow - 1; j >= iBadRow - 10; j--)
                        {
                            bFound = false;

                            // Upward row beyond image,
                            // set to -1 so there is no effort
                            // to create an interpolated row
                            if (j < 0)
                            {
                                iLow = -1;
                                break;
                            }
                            
                            for (k = 0; k < 10; k++)
                            {
                                // Found a match, stop searching and keep looking
                                if (g_BadRow[k] == j)
                                {
                                    iLow = -1;
                                    bFound = true;
                                    break;
                                }
                            }

                            // No match exit out with iLow = j
                            if (!bFound) 
                            { 
                                iLow = j;
                                break;
                            }
                        }

                        // Search downward
                        for (j = iBadRow + 1; j <= iBadRow + 10; j++)
                        {
                            bFound = false;

                            // Downward row beyond image,
                            // set to -1 so there is no effort
                            // to create an interpolated row
                            if (j >= uCal.g_ImageSizeY)
                            {
                                iHigh = -1;
                                break;
                            }

                            for (k = 0; k < 10; k++)
                            {
                                // Found a match, stop searching and keep looking
                                if (g_BadRow[k] == j)
                                {
                                    iHigh = -1;
                                    bFound = true;
                                    break;
                                }
                            }

                            // No match exit out with j
                            if (!bFound) 
                            { 
                                iHigh = j; 
                                break;
                            }
                        }

                        // check to see if I have both a low and a high 
                        // start making some noise if I do
                        if (iLow == -1)
                        {
                            // copy below line to this one
                            MIL.MbufCopyColor2d(uImage.g_milProcessU16, uImage.g_milProcessU16, 
                                                    MIL.M_ALL_BANDS, 0, iHigh, 
                                                    MIL.M_ALL_BANDS, 0, iBadRow,
                                                    uCal.g_ImageSizeX, 1);
                        }
                        else if (iHigh == -1)
                        {
                            // copy above line to this one
                            MIL.MbufCopyColor2d(uImage.g_milProcessU16, uImage.g_milProcessU16, 
                                                    MIL.M_ALL_BANDS, 0, iLow, 
                                                    MIL.M_ALL_BANDS, 0, iBadRow,
                                                    uCal.g_ImageSizeX, 1);
                        }
                        else
                        {
                            // Both neighbours were found. The distances are whole numbers from 1
                            // to 10 and are used directly as weights instead of fractions.
                            iDistanceToLow = iBadRow - iLow;
                            iDistanceToHigh = iHigh - iBadRow;
                            iInterval = iDistanceToLow + iDistanceToHigh;

                            // The neighbour rows are copied into the 32-bit buffers first, so the
                            // products are formed there and not in the image's own pixel type.
                            MIL.MbufCopyColor2d(uImage.g_milProcessU16, milLineLow, 
                                                    MIL.M_ALL_BANDS, 0, iLow, 
                                                    MIL.M_ALL_BANDS, 0, 0,
                                                    uCal.g_ImageSizeX, 1);

                            MIL.MbufCopyColor2d(uImage.g_milProcessU16, milLineHigh, 
                                                    MIL.M_ALL_BANDS, 0, iHigh, 
                                                    MIL.M_ALL_BANDS, 0, 0,
                                                    uCal.g_ImageSizeX, 1);

                            // Weight each line by the distance to the other one
                            MIL.MimArith(milLineLow, iDistanceToHigh, milLineLow, MIL.M_MULT_CONST + MIL.M_SATURATION); 
                            // Example: bad row 5 with iLow 4 holding 900 and iHigh 7 holding 1200
                            // gives distances 1 and 2, so the weighted values are 900 * 2 = 1800
                            // and 1200 * 1 = 1200.
                            MIL.MimArith(milLineHigh, iDistanceToLow, milLineHigh, MIL.M_MULT_CONST + MIL.M_SATURATION); 

                            // Adds the two weighted rows; continuing the example, 1800 + 1200 =
                            // 3000.
                            MIL.MimArith(milLineLow, milLineHigh, milLine, MIL.M_ADD + MIL.M_SATURATION); 
                            // Dividing by iInterval turns the weighted sum back into an average.
                            // In the example, 3000 / 3 gives 1000, the same result the fractional
                            // version gets from weights of 2/3 and 1/3.
                            MIL.MimArith(milLine, iInterval, milLine, MIL.M_DIV_CONST + MIL.M_FLOAT_PROC);

                            // The averaged row is copied over the bad row of the shared image.
                            MIL.MbufCopyColor2d(milLine, uImage.g_milProcessU16,
                                                    MIL.M_ALL_BANDS, 0, 0, 
                                                    MIL.M_ALL_BANDS, 0, iBadRow,
                                                    uCal.g_ImageSizeX, 1);
                        }
                    }
                }
            }
            catch(System.Exception exc)
            {
                // An exception ends the loop early, and rows not yet visited stay uncorrected.
                pException.ProcessException(exc, true);
            }
            finally
            {
                // Frees whichever of the three scratch rows were allocated.
                if (milLine != MIL.M_NULL)
                    MIL.MbufFree(milLine);
                if (milLineLow != MIL.M_NULL)
                    MIL.MbufFree(milLineLow);
                if (milLineHigh != MIL.M_NULL)
                    MIL.MbufFree(milLineHigh);
            }
        }
    }
}
