using System;
using System.Text;
using Matrox;
using Matrox.MatroxImagingLibrary;

namespace Ixromex
{
    namespace npCalibration
    {
        internal static partial class pCalibration
        {
            /// <summary>
            /// Attempts to detect faulty pixels that have large gradient e.g. blind or overexposed pixels and creates a mask that can be applied.
            /// 
            /// Using Masks in MIL
            /// https://www.matrox.com/imaging/media/support/help/interactive/MIL-X._MIL-Lite./Basics/Manual/mtx64657.htm
            /// </summary>
            /// <param name="milInputF32_">Original 32-bit floating point calibration image</param>
            /// <param name="imageNoiseMk_">Image noise in National Instruments units</param>
            /// <param name="milPixMaskU8_">Mask for Pixel Fail Detect</param>
            private static void pixNoiseMaskCreate(MIL_ID milInputF32_, ref double imageNoiseMk_, MIL_ID milPixMaskU8_)
            {
                // Every buffer ID starts at M_NULL so the finally block frees only the buffers
                // that were actually allocated, even when an allocation part-way through throws.
                MIL_ID milKnlS16 = MIL.M_NULL;
                MIL_ID milGaussS32A = MIL.M_NULL;                   // Gaussian blurred image
                MIL_ID milGaussS32B = MIL.M_NULL;                   // Gaussian blurred image
                MIL_ID milGaussDiff = MIL.M_NULL;                   // Difference between the two gaussian blured images
                MIL_ID milGaussDev = MIL.M_NULL;                    // Absolute value and thresholded

                int[,] kernel;
                int knlSize;                                        // Size of kernel
                int rankSize;                                       // Small filter
                double pixNoiseMk;                                  // Image noise in 16 bit units
                double noiseCorrectK;                               // Multiplier for pixel correction

                try
                {
                    // Create Kernel size
                    knlSize = npCamOperation.pCamOperation.g_PixDetSidePts * 2 + 1;
                    // The structuring element is square with an odd side, 2 × g_PixDetSidePts + 1,
                    // so it always has a centre element. For example, 2 side points give a 5 x 5
                    // element.
                    MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, knlSize, knlSize, 32 + MIL.M_UNSIGNED, MIL.M_STRUCT_ELEMENT, ref milKnlS16);
                    MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref milGaussS32A);
                    MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref milGaussS32B);   // Make sure Gauss image is always 32 bit or will distort data
                    MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref milGaussDiff);
                    MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref milGaussDev);

                    // 1st degree gaussian
                    kernel = new int[knlSize, knlSize];
                    for (int row = 0; row < knlSize; row++)
                    {
                        for (int col = 0; col < knlSize; col++)
                        {
                            kernel[row, col] = 1;
                        }
                    }
                    // Every cell is set to 1 so the whole neighbourhood takes part in both rank
                    // operations below.
                    MIL.MbufPut(milKnlS16, kernel);
                    // Kernel processing options
                    MIL.MbufControl(milKnlS16, 53, 16777313);
                    MIL.MbufControl(milKnlS16, 8192, -9997);
                    MIL.MbufControl(milKnlS16, 122, 4194304);
                    MIL.MbufControl(milKnlS16, 1046, 21);
                    // The rank runs from 1 to the element count. With a 5 x 5 element, rank 25
                    // selects the last of the 25 sorted values and rank 1 selects the first.
                    rankSize = knlSize * knlSize;                                                       // Use the full element (odd number)
                    MIL.MimRank(milInputF32_, milGaussS32A, milKnlS16, rankSize, 512);

                    // 0th degree gaussian
                    rankSize = 1;                                                                       // Use centre element
                    // This uses the same element and the same input as the first rank, so the two
                    // images differ only in which rank is taken. Their difference is therefore a
                    // per-pixel spread over one identical neighbourhood.
                    MIL.MimRank(milInputF32_, milGaussS32B, milKnlS16, rankSize, 512);

                    // Combine the two images
                    MIL.MimArith(milGaussS32A, milGaussS32B, milGaussDiff, 8193);

                    // Threshold the DoG
                    MIL.MimArith(milGaussDiff, MIL.M_NULL, milGaussDev, 12);
                    // v6.23.0 I need a way of finding potential noise pixels. I can use the old noise deviation information to determine this.
                    pixNoiseMk = imageNoiseMk_ * nuCal.uCal.g_16BitResolution / 1000;                      // The old image noise net to convert from mK to 16 bit units
                    // The threshold scales with both the measured image noise and the deviation
                    // multiplier. For example, noise of 50 mK with a resolution of 20 gives 50 *
                    // 20 / 1000 = 1.0 unit, and a multiplier of 3 gives 3.0.
                    noiseCorrectK = npCamOperation.pCamOperation.g_PixMaxDev * pixNoiseMk;
                    // The threshold result is written straight into the caller's mask buffer, so
                    // the mask is overwritten, not merged with earlier content.
                    MIL.MimArith(milGaussDev, noiseCorrectK, milPixMaskU8_, 32776);
                    MIL.MimArith(milPixMaskU8_, 1, milPixMaskU8_, 33587200);
                }
                catch (Exception e)
                {
                    // The exception is handled here and not rethrown, so the caller carries on and
                    // the mask may be only partly written.
                    npException.pException.ProcessException(e, true);
                }
                finally
                {
                    if (milKnlS16 != MIL.M_NULL) MIL.MbufFree(milKnlS16);
                    if (milGaussS32A != MIL.M_NULL) MIL.MbufFree(milGaussS32A);
                    if (milGaussS32B != MIL.M_NULL) MIL.MbufFree(milGaussS32B);
                    if (milGaussDiff != MIL.M_NULL) MIL.MbufFree(milGaussDiff);
                    if (milGaussDev != MIL.M_NULL) MIL.MbufFree(milGaussDev);
                }
            }
            // Version 2
            // http://stackoverflow.com/questions/37097877/how-is-device-specific-noise-removed-using-structure-tensors

            /// <summary>
            /// Detects noisey pixels using a Laplacian and tries to calculate an adaptive threshold that is a multiple of pixel noise error.
            /// This information is then used to automatcally disregard faulty pixels in the image.
            /// </summary>
            /// <param name="milInputF32_">Original 32-bit floating point calibration image</param>
            /// <param name="imageNoiseMk_">Image noise in National Instruments units</param>
            /// <param name="milPixMaskU8_">8 bit mask for Pixel Fail Detect</param>
            /// <param name="milPixNoiseF32_">Calculate pixel noise</param>
            private static void pixNoiseDetect(MIL_ID milInputF32_, ref double imageNoiseMk_, MIL_ID milPixMaskU8_, MIL_ID milPixNoiseF32_)
            {
                MIL_ID milKnlS16 = MIL.M_NULL;
                MIL_ID milLaplace8 = MIL.M_NULL;                     // Laplacian image single axis
                MIL_ID milLaplace4 = MIL.M_NULL;                     // Laplacian image single axis
                MIL_ID milLaplace2 = MIL.M_NULL;                     // Laplacian image single axis
                MIL_ID milLaplace1 = MIL.M_NULL;                     // Laplacian image single axis
                MIL_ID milLaplaceF32 = MIL.M_NULL;                   // Laplacian image combined
                MIL_ID milTempF32 = MIL.M_NULL;                      // Temporary buffer

                byte[,] kernel;
                int knlStart = 0;                                   // Starting element in 2D kernel
                int knlSize = 0;                                    // Size of kernel
                double imageNoiseNi = 0;                            // Noise in National Instruments units
                double noiseCorrectK = 0;                           // Multiplier for pixel correction

                try
                {
                    // Create Kernel size
                    knlStart = npCamOperation.pCamOperation.g_PixDetSidePts;
                    // knlStart is the index of the centre row and column. For example, 2 side
                    // points give knlStart = 2 in a 5 x 5 kernel.
                    knlSize = knlStart * 2 + 1;

                    // The input image cannot be 16-bit 9MIL_FLOAT) otherwise there will be no change for small clusters. 
                    MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, knlSize, knlSize, 8, MIL.M_KERNEL, ref milKnlS16);
                    MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref milLaplace8);
                    MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref milLaplace4);
                    MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref milLaplace2);
                    MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref milLaplace1);
                    MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref milLaplaceF32);
                    MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref milTempF32);

                    // Horizontal Kernel
                    kernel = new byte[knlSize, knlSize];
                    for (int row = 0; row < knlSize; row++)
                    {
                        for (int col = 0; col < knlSize; col++)
                        {
                            if (row == knlStart)
                            {
                                kernel[row, col] = 1;
                            }
                            else
                            {
                                kernel[row, col] = 0;
                            }
                        }
                    }
                    // Kernel processing options
                    MIL.MbufControl(milKnlS16, 53, 16777313);
                    MIL.MbufControl(milKnlS16, 8192, -9997);
                    MIL.MbufControl(milKnlS16, 122, 4194304);
                    MIL.MbufControl(milKnlS16, 1046, 21);
                    // The processing options are set before the first put. Later directions only
                    // put new values, so the options carry over unchanged.
                    MIL.MbufControl(milKnlS16, 52, knlSize);
                    MIL.MbufPut(milKnlS16, kernel);
                    // Each direction convolves the original input, not a previous direction's
                    // result, so the four passes do not depend on each other.
                    MIL.MimConvolve(milInputF32_, milLaplace8, milKnlS16);

                    // Vertical Kernel
                    for (int row = 0; row < knlSize; row++)
                    {
                        for (int col = 0; col < knlSize; col++)
                        {
                            if (col == knlStart)
                            {
                                kernel[row, col] = 1;
                            }
                            else
                            {
                                kernel[row, col] = 0;
                            }
                        }
                    }
                    MIL.MbufPut(milKnlS16, kernel);
                    MIL.MimConvolve(milInputF32_, milLaplace4, milKnlS16);

                    // Left Diagonal Kernel
                    for (int row = 0; row < knlSize; row++)
                    {
                        for (int col = 0; col < knlSize; col++)
                        {
                            if (col + row == knlStart * 2)
                            {
                                kernel[row, col] = 1;
                            }
                            else
                            {
                                kernel[row, col] = 0;
                            }
                        }
                    }
                    MIL.MbufPut(milKnlS16, kernel);
                    MIL.MimConvolve(milInputF32_, milLaplace2, milKnlS16);

                    // Right Diagonal Kernel
                    for (int row = 0; row < knlSize; row++)
                    {
                        for (int col = 0; col < knlSize; col++)
                        {
                            if (col == row)
                            {
                                kernel[row, col] = 1;
                            }
                            else
                            {
                                kernel[row, col] = 0;
                            }
                        }
                    }
                    MIL.MbufPut(milKnlS16, kernel);
                    MIL.MimConvolve(milInputF32_, milLaplace1, milKnlS16);

                    // Combine all four directions together
                    MIL.MimArith(milInputF32_, milLaplace8, milLaplaceF32, 8193);
                    MIL.MimArith(milInputF32_, milLaplace4, milTempF32, 8193);
                    MIL.MimArith(milLaplaceF32, milTempF32, milLaplaceF32, 2162688);
                    MIL.MimArith(milInputF32_, milLaplace2, milTempF32, 8193);
                    MIL.MimArith(milLaplaceF32, milTempF32, milLaplaceF32, 2162688);
                    MIL.MimArith(milInputF32_, milLaplace1, milTempF32, 8193);
                    MIL.MimArith(milLaplaceF32, milTempF32, milLaplaceF32, 2162688);

                    // v6.23.0 I need a way of finding potential noise pixels. I can use the old noise deviation information to determine this.
                    imageNoiseNi = imageNoiseMk_ * nuCal.uCal.g_16BitResolution / 1000;                     // The old image noise net to convert from mK to 16 bit units
                    // The limit is built the same way as in pixNoiseMaskCreate but uses
                    // g_PixMaxCorrect instead of g_PixMaxDev. For example, 1.0 unit of noise with
                    // a multiplier of 4 gives 4.0.
                    noiseCorrectK = npCamOperation.pCamOperation.g_PixMaxCorrect * imageNoiseNi;

                    // The same limit is applied with a positive and then a negative sign, so
                    // deviations in both directions are treated symmetrically.
                    MIL.MimArith(milLaplaceF32, noiseCorrectK, milLaplaceF32, 33587200);
                    MIL.MimArith(milLaplaceF32, -noiseCorrectK, milLaplaceF32, 67141632);

                    // Apply the pixel mask as region, copy the result and reset the region
                    MIL.MbufSetRegion(milLaplaceF32, milPixMaskU8_, MIL.M_DEFAULT, 1415, MIL.M_DEFAULT);
                    MIL.MbufCopy(milLaplaceF32, milPixNoiseF32_);                                          // Copy the located faulty pixels to milPixNoiseF32_ for Fail Detect Testing
                    // The region is cleared again so later operations on milLaplaceF32 see the
                    // whole image.
                    MIL.MbufSetRegion(milLaplaceF32, MIL.M_NULL, MIL.M_DEFAULT, 3, MIL.M_DEFAULT);
                }
                catch (Exception e)
                {
                    // The exception is not rethrown. If it happens after the region is set, the
                    // region reset above is skipped.
                    npException.pException.ProcessException(e, true);
                }
                finally
                {
                    if (milKnlS16 != MIL.M_NULL) MIL.MbufFree(milKnlS16);
                    if (milLaplace8 != MIL.M_NULL) MIL.MbufFree(milLaplace8);
                    if (milLaplace4 != MIL.M_NULL) MIL.MbufFree(milLaplace4);
                    if (milLaplace2 != MIL.M_NULL) MIL.MbufFree(milLaplace2);
                    if (milLaplace1 != MIL.M_NULL) MIL.MbufFree(milLaplace1);
                    if (milLaplaceF32 != MIL.M_NULL) MIL.MbufFree(milLaplaceF32);
                    if (milTempF32 != MIL.M_NULL) MIL.MbufFree(milTempF32);
                }
            }
            /// <summary>
            /// Updates the actual pixel noise image with the newly calculated pixel noise, using the pixel mask.
            /// </summary>
            /// <param name="milPixNoiseF32_">Calculated Pixel noise</param>
            /// <param name="milPixMaskU8_">8 bit mask for Pixel Fail Detect</param>
            private static void pixNoiseIncrement(MIL_ID milPixNoiseF32_, MIL_ID milPixMaskU8_)
            {
                MIL_ID milTempF32 = MIL.M_NULL;                      // Temporary buffer
                // This is a fixed step from g_PixUpdateInc, not derived from image content.
                double updateIncrement = 0;                         // Amount to update the 'bad' pixels by to show that they have not been updated.


                try
                {
                    MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref milTempF32);

                    // Scale and increment the calibration 'actual' noise image
                    MIL.MimArith(milPixNoiseF32_, p_milActPixNoiseF32, milTempF32, 8193);       // 1: Combine the 'current' noise image (milPixNoiseF32_) with the 'actual' noise (p_milActPixNoiseF32).
                    updateIncrement = npCamOperation.pCamOperation.g_PixUpdateInc;              // 2: Increment the new noise to indicate non-update of bad pixels.
                    // The increment is applied with both signs, matching the symmetric limit used
                    // in pixNoiseDetect.
                    MIL.MimArith(milTempF32, updateIncrement, milTempF32, 33587200);
                    MIL.MimArith(milTempF32, -updateIncrement, milTempF32, 67141632);
                    // The mask is applied before the final combination, so only pixels selected by
                    // the mask change p_milActPixNoiseF32.
                    MIL.MimArith(milTempF32, milPixMaskU8_, milTempF32, 8448);                  // 3: Apply the mask
                    // p_milActPixNoiseF32 is updated in place, so repeated calls build on each
                    // other.
                    MIL.MimArith(p_milActPixNoiseF32, milTempF32, p_milActPixNoiseF32, 8192);
                    // After this copy the caller's buffer and p_milActPixNoiseF32 hold the same
                    // image.
                    MIL.MbufCopy(p_milActPixNoiseF32, milPixNoiseF32_);          // Copy the 'actual noise' buffer p_milActPixNoiseF32 back to milPixNoiseF32_
                }
                catch (Exception e)
                {
                    npException.pException.ProcessException(e, true);
                }
                finally
                {
                    if (milTempF32 != MIL.M_NULL) MIL.MbufFree(milTempF32);
                }
            }

            /// <summary>
            /// Assign Noise Image with ThreadLock protection
            /// </summary>
            /// <param name="milTotNoiseF32_">Noise image to assign</param>
            private static void Shutterless_AssignNoise_Threadlock(MIL_ID milTotNoiseF32_)
            {
                try
                {
                    // Assign and apply take the same lock object, so the noise image cannot be
                    // replaced while it is being combined into g_milCalU16.
                    lock (p_ShutterlessComp_ThreadLock)
                    {
                        // The counter is incremented inside the lock, so increments from assign
                        // and apply cannot interleave. It counts only while
                        // g_ShutterlessCompLockEnable is set.
                        if (npPerformance.pPerformance.g_ShutterlessCompLockEnable)
                        {
                            npPerformance.pPerformance.g_ShutterlessCompLock++;
                        }
                        // 1: Copy output of EWDA in correct range and format to destination buffer ready to be applied if fail detect requires
                        MIL.MbufCopy(milTotNoiseF32_, p_milActShutterlessNoiseS16);
                    }
                }
                catch (Exception e)
                {
                    // The exception is not rethrown. If the copy fails, the previous noise image
                    // stays in place for the next apply.
                    npException.pException.ProcessException(e, true);
                }
            }

            /// <summary>
            /// Apply Noise Image with ThreadLock protection
            /// </summary>
            public static void Shutterless_ApplyNoise_Threadlock()
            {
                try
                {
                    lock (p_ShutterlessComp_ThreadLock)
                    {
                        if (npPerformance.pPerformance.g_ShutterlessCompLockEnable)
                        {
                            npPerformance.pPerformance.g_ShutterlessCompLock++;
                        }

                        // 1: Combine the milActShutterlessNoiseS16 signed 16-bit noise estimate image with calibration that has no offset corrections
                        if (npCamOperation.pCamOperation.g_Display == npCamOperation.pCamOperation.E_Display.showImage)
                        {
                            MIL.MimArith(nuCal.uCal.g_milCalU16, p_milActShutterlessNoiseS16, nuCal.uCal.g_milCalU16, 8193);
                        }
                        else if (npCamOperation.pCamOperation.g_Display == npCamOperation.pCamOperation.E_Display.showColChange)
                        {
                            // The constant 10000 is passed with the same operation as in the
                            // showNoise branch, so both display modes use the same scaling.
                            MIL.MimArith(p_milDispColDeltaMeanS16, 10000, nuCal.uCal.g_milCalU16, 40960);
                        }
                        else if (npCamOperation.pCamOperation.g_Display == npCamOperation.pCamOperation.E_Display.showNoise)
                        {
                            MIL.MimArith(p_milActShutterlessNoiseS16, 10000, nuCal.uCal.g_milCalU16, 40960);
                        }
                    }
                }
                catch (Exception e)
                {
                    npException.pException.ProcessException(e, true);
                }
            }

            /// ------------------------------------
            /// Function to show or hide the bad pixel mask
            ///
            /// <param name="show_">Show faulty pixels on camera image</param>
            /// HISTORY:
            /// v6.8.0ß First beta release implemented.
            /// v6.22.4 Moved to Calibration from AlgoCalc
            /// ------------------------------------
            public static void Set_ShowBpr(bool show_)
            {
                try
                {
                    // The flag is stored even when the form is not loaded, so the setting takes
                    // effect once the form exists.
                    g_ShowBpr = show_;
                    // Form controls are touched only after the form is loaded.
                    if (g_FLoaded) g_Form.IchkShowBprMask_Checked = g_ShowBpr;
                }
                catch (Exception e)
                {
                    npException.pException.ProcessException(e, true);
                }
            }

            /// ------------------------------------
            /// Function to allow the Initialization module to set the INI values
            ///
            /// HISTORY:
            /// v6.32.0 - First release.
            /// ------------------------------------
            public static void SetIni_vCalibration()
            {
                // Each current value is passed back through its setter so the form controls
                // reflect the stored settings. The setters only update controls once the form is
                // loaded.
                SetIni_BprMeanDev(g_BprMeanDevK);
                SetIni_BprLeftColumns(g_BprLeftColumns);
                SetIni_BprLeftColMeanDev(g_BprLeftColMeanDevK);
                SetIni_BprRankFilterSize(g_BprRankFilterSize);
                SetIni_BprConvFilterSize(g_BprConvFilterSize);
            }

            /// ------------------------------------
            /// Function to set the bad pixel mean deviation
            ///
            /// <param name="newDevK_">How many standard deviation below/above average to count a pixel as bad</param>
            /// HISTORY:
            /// v6.22.4 Moved to Calibration from AlgoCalc
            /// ------------------------------------
            public static void SetIni_BprMeanDev(double newDevK_)
            {
                try
                {
                    g_BprMeanDevK = newDevK_;

                    if (g_FLoaded)
                    {
                        // The maximum is raised first so that setting the minimum can never fall
                        // above a leftover smaller maximum. The real range is applied after that.
                        g_Form.InudBprMeanDev_Maximum = decimal.MaxValue;               // Remove all limits
                        g_Form.InudBprMeanDev_Minimum = 0.01M;
                        g_Form.InudBprMeanDev_Maximum = 100;
                        g_Form.InudBprMeanDev_DecimalPlaces = 2;
                        g_Form.InudBprMeanDev_Increment = 0.01M;
                        // The value is set last, after the range is in place. A value outside 0.01
                        // to 100 makes NumericUpDown throw, which ends up in the catch below with
                        // the stored value already changed.
                        g_Form.InudBprMeanDev_Value = (decimal)g_BprMeanDevK;
                    }
                }
                catch (Exception e)
                {
                    npException.pException.ProcessException(e, true);
                }
            }

            /// ------------------------------------
            /// Function to set the bad pixel columns to exclude from bad pixel analysis
            ///
            /// <param name="num_">Number of left columns to disregard</param>
            /// HISTORY:
            /// v6.32.0 Created the bad columns parameter, due to failures i.e. white CIS pixels, on the left.
            /// ------------------------------------
            public static void SetIni_BprLeftColumns(int num_)
            {
                try
                {
                    g_BprLeftColumns = num_;

                    if (g_FLoaded)
                    {
                        // The same order is used here: limits are widened, then narrowed to 0 to
                        // 10, then the value is set.
                        g_Form.InudBprLeftColumns_Maximum = decimal.MaxValue;               // Remove all limits
                        g_Form.InudBprLeftColumns_Minimum = 0;
                        g_Form.InudBprLeftColumns_Maximum = 10;
                        g_Form.InudBprLeftColumns_DecimalPlaces = 0;
                        g_Form.InudBprLeftColumns_Increment = 1;
                        // Only counts from 0 to 10 fit this control. LoadINI enforces the same
                        // range.
                        g_Form.InudBprLeftColumns_Value = g_BprLeftColumns;
                    }
                }
                catch (Exception e)
                {
                    npException.pException.ProcessException(e, true);
                }
            }

            /// ------------------------------------
            /// Function to set the bad pixel mean deviation for left columns
            ///
            /// <param name="newDevK_">How many standard deviation below/above average to count a pixel as bad</param>
            /// HISTORY:
            /// v6.32.0 Created the bad columns parameter, due to failures i.e. white CIS pixels, on the left.
            /// v6.32.1 Made this more sensitive because lenses bleed.
            /// ------------------------------------
            public static void SetIni_BprLeftColMeanDev(double newDevK_)
            {
                try
                {
                    g_BprLeftColMeanDevK = newDevK_;

                    if (g_FLoaded)
                    {
                        // This uses the same 0.01 to 100 range as BprMeanDev, and LoadINI checks
                        // the same limits.
                        g_Form.InudBprLeftColMeanDev_Maximum = decimal.MaxValue;               // Remove all limits
                        g_Form.InudBprLeftColMeanDev_Minimum = 0.01M;
                        g_Form.InudBprLeftColMeanDev_Maximum = 100;
                        g_Form.InudBprLeftColMeanDev_DecimalPlaces = 2;
                        g_Form.InudBprLeftColMeanDev_Increment = 0.01M;
                        g_Form.InudBprLeftColMeanDev_Value = (decimal)g_BprLeftColMeanDevK;
                    }
                }
                catch (Exception e)
                {
                    npException.pException.ProcessException(e, true);
                }
            }
            /// ------------------------------------
            /// Function to set the Bad Pixel Reduction Median Filter size
            ///
            /// <param name="newSize_">BPR rank filter size</param>
            /// HISTORY:
            /// v6.25.0 C# implementation.
            /// v6.32.7 Changed to be just make them odd (3x3 - 29x29)
            /// ------------------------------------
            public static void SetIni_BprRankFilterSize(E_BprAreaFilter newSize_)
            {
                try
                {
                    g_BprRankFilterSize = newSize_;

                    // The combo index is the enum's integer value, so the enum order must match
                    // the order of the combo items.
                    if (g_FLoaded) g_Form.IcboBprRankFilterSize_SelectedIndex = Convert.ToInt32(newSize_);
                }
                catch (Exception e)
                {
                    npException.pException.ProcessException(e, true);
                }
            }

            /// ------------------------------------
            /// Function to set the Bad Pixel Reduction Convolve Filter size
            ///
            /// <param name="newSize_">Size of newly found filter</param>
            /// HISTORY:
            /// v6.25.0 C# implementation.
            /// v6.32.7 Changed to be just make them odd (3x3 - 29x29)
            /// ------------------------------------
            public static void SetIni_BprConvFilterSize(E_BprAreaFilter newSize_)
            {
                try
                {
                    g_BprConvFilterSize = newSize_;

                    // The same index-equals-enum-value rule applies to the convolve filter combo.
                    if (g_FLoaded) g_Form.IcboBprConvFilterSize_SelectedIndex = Convert.ToInt32(newSize_);
                }
                catch (Exception e)
                {
                    npException.pException.ProcessException(e, true);
                }
            }

            /// ------------------------------------
            /// Save results to INI
            ///
            /// <param name="filename_">Filename of INI file</param>
            ///
            /// HISTORY:
            /// v6.8.0 Created file to add range and type to cine play.
            /// v6.9.3 Subroutine to set the Calibration window positions
            /// v6.32.0 Bug fix for not saving BprLeftColumns into INI files.
            /// ------------------------------------
            public static void SaveINI(string filename_)
            {
                try
                {
                    // Key names must match those read in LoadINI, or saved values will not load
                    // back.
                    WritePrivateProfileString("Calibration", "BprMeanDev", g_BprMeanDevK.ToString(), filename_);
                    // v6.32.0 Created the bad columns parameter, due to failures i.e. white CIS pixels, on the left.
                    WritePrivateProfileString("Calibration", "BprLeftColumns", g_BprLeftColumns.ToString(), filename_);
                    // v6.32.1 Created the bad columns parameter, due to failures i.e. white CIS pixels, on the left., mean percentile
                    WritePrivateProfileString("Calibration", "BprLeftColMeanDev", g_BprLeftColMeanDevK.ToString(), filename_);

                    // Filter sizes are stored as the enum's integer value. LoadINI checks that
                    // integer against the values of _3x3 and _29x29.
                    WritePrivateProfileString("Calibration", "BprRankFilterSize", Convert.ToInt32(g_BprRankFilterSize).ToString("d"), filename_);
                    WritePrivateProfileString("Calibration", "BprConvFilterSize", Convert.ToInt32(g_BprConvFilterSize).ToString("d"), filename_);

                    // Window positions are saved as they stand. LoadINI limits them to the primary
                    // screen.
                    WritePrivateProfileString("Calibration", "WindowTop", g_WindowTop.ToString(), filename_);
                    WritePrivateProfileString("Calibration", "WindowLeft", g_WindowLeft.ToString(), filename_);
                }
                catch (Exception e)
                {
                    npException.pException.ProcessException(e, true);
                }
            }

            /// ------------------------------------
            /// Load values from INI
            ///
            /// <param name="filename_">Filename of INI file</param>
            ///
            /// HISTORY:
            /// v6.8.0 Created file to add range and type to cine play.
            /// v6.9.3 Subroutine to set the Calibration window positions
            /// v6.17.8 html NodeJS version
            /// v6.22.9 Removed cal_shutterless.ini and put the same parameters in the standard pitot INI
            /// v6.32.0 Increased the range of the change of the bad pixel mean deviation 
            /// v6.32.0 Bug fix for not reading BprLeftColumns from INI files.
            /// ------------------------------------
            public static void LoadINI(string filename_)
            {
                StringBuilder strb = null;
                int strbLength = 0;

                try
                {
                    // A single 50-character buffer is reused for every key. Each read overwrites
                    // it, and strbLength tells the formatter how much of it is current.
                    strb = new StringBuilder(50);
                    // An empty default is passed, so a missing key reads as an empty string and
                    // the check call decides the fallback.
                    strbLength = Convert.ToInt32(GetPrivateProfileString("Calibration", "BprMeanDev", "", strb, 50, filename_));
                    g_BprMeanDevK = nuUtility.uUtility.CheckDouble(nuINI.uINI.FormatReturnedString(strb, strbLength),
                        "User Bad Pixel Replacement: Mean Deviation", 0.01, 100, 1, true, true);               // v6.22.2 Allow this to be changed in InitUser.

                    // v6.32.0 Created the bad columns parameter, due to failures i.e. white CIS pixels, on the left.
                    strbLength = Convert.ToInt32(GetPrivateProfileString("Calibration", "BprLeftColumns", "", strb, 50, filename_));
                    // The left-column range 0 to 10 matches the range on the form control.
                    g_BprLeftColumns = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(strb, strbLength),
                        "User Bad Pixel Replacement: Left Columns to Disregard", 0, 10, 0, true, true);               // v6.22.2 Allow this to be changed in InitUser. v.6.32.0 Increased from Max 2 to Max 10

                    strbLength = Convert.ToInt32(GetPrivateProfileString("Calibration", "BprLeftColMeanDev", "", strb, 50, filename_));
                    g_BprLeftColMeanDevK = nuUtility.uUtility.CheckDouble(nuINI.uINI.FormatReturnedString(strb, strbLength),
                        "User Bad Pixel Replacement: Left Columns Mean Deviation", 0.01, 100, 1, true, true);               // v6.22.2 Allow this to be changed in InitUser.

                    // The read value is range-checked as an integer before the cast, so only
                    // values between the integer values of _3x3 and _29x29 reach the enum.
                    strbLength = Convert.ToInt32(GetPrivateProfileString("Calibration", "BprRankFilterSize", "", strb, 50, filename_));
                    // v6.32.7 Changed MIL filter sizes to be just make them odd (3x3 - 29x29)
                    g_BprRankFilterSize = (E_BprAreaFilter)nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(strb, strbLength),
                        "Bad Pixel Replacement: Median Filter Size",
                        Convert.ToInt32(E_BprAreaFilter._3x3), Convert.ToInt32(E_BprAreaFilter._29x29), 6, true, true);

                    strbLength = Convert.ToInt32(GetPrivateProfileString("Calibration", "BprConvFilterSize", "", strb, 50, filename_));
                    // v6.32.7 Changed MIL filter sizes to be just make them odd (3x3 - 29x29)
                    g_BprConvFilterSize = (E_BprAreaFilter)nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(strb, strbLength),
                        "Bad Pixel Replacement: Averaging Filter Size",
                        Convert.ToInt32(E_BprAreaFilter._3x3), Convert.ToInt32(E_BprAreaFilter._29x29), BPR_CONV_FILTER_SIZE_DEFAULT, true, true);

                    strbLength = Convert.ToInt32(GetPrivateProfileString("Calibration", "WindowTop", "", strb, 50, filename_));
                    // The upper limit follows the current primary screen height. For example, a
                    // height of 1080 allows a top position of 0 to 980.
                    g_WindowTop = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(strb, strbLength),
                        "Atom Calibration: Top", 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);
                    strbLength = Convert.ToInt32(GetPrivateProfileString("Calibration", "WindowLeft", "", strb, 50, filename_));
                    // The left position uses the screen width in the same way. For example, a
                    // width of 1920 allows 0 to 1820.
                    g_WindowLeft = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(strb, strbLength),
                        "Atom Calibration: Left", 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
                }
                catch (Exception e)
                {
                    // The exception is not rethrown, so settings read before the failure keep
                    // their new values and the rest keep their previous ones.
                    npException.pException.ProcessException(e, true);
                }
            }
        }
    }
}
