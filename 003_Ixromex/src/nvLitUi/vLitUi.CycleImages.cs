using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using Microsoft.Win32;

using Matrox.MatroxImagingLibrary;

using Ixromex.npException;
using Ixromex.nuMil;
using Ixromex.nuCal;
using Ixromex.npCamOperation;
using Ixromex.npCalibration;
using Ixromex.npLitAdvSettings;
using Ixromex.npLitSetup;
using Ixromex.npLitUi;

namespace Ixromex.nvLitUi
{
    partial class vLitUi : Form
    {

        /// <summary>
        /// Compares the pre-touch frame against the running average (max, mean, std dev) and also
        /// accumulates the flipped-versus-previous differences that drive the auto limits. Returns
        /// true to reject.
        /// </summary>
        private bool checkForImageRejection()
        {
            bool vReject = false;

            MIL_ID milTempImage = MIL.M_NULL;
            MIL_ID milStatList = MIL.M_NULL;
            MIL_ID MilStatResult = MIL.M_NULL;

            double vMaxVal = 0;
            double vMeanVal = 0;
            double vStdDevVal = 0;
            double vMaxDiffVal = 0;
            double vMeanDiffVal = 0;
            double vStdDevDiffVal = 0;
            double vMaxChange = 0;
            double vMeanChange = 0;
            double vStdDevChange = 0;

            try
            {
                // Allocate our buffers
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 134217744, 52, ref milTempImage);

                // Subtract mean image from test image and put result into milTempImage
                MIL.MimArith(pLitUi.g_milMorphingAvgF32, uCal.g_milPreTouchFlipU16, milTempImage, 8193);

                // Allocate a StatList and result buffer
                MIL.MimAlloc(uMil.g_milSystem, 16, MIL.M_DEFAULT, ref milStatList);

                // Add stats to be calculated to StatList
                MIL.MimControl(milStatList, 2505, MIL.M_ENABLE);
                MIL.MimControl(milStatList, 2509, MIL.M_ENABLE);
                MIL.MimControl(milStatList, 2510, MIL.M_ENABLE);

                // Allocate a double MIL result pointer using the MimStat allocation scheme
                MIL.MimAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, 281474976710656L, ref MilStatResult);

                // Do the stat calcs
                MIL.MimStatCalculate(milStatList, milTempImage, MilStatResult, MIL.M_DEFAULT);

                // Read the results
                MIL.MimGetResult(MilStatResult, 343597386185L, ref vMaxVal);
                MIL.MimGetResult(MilStatResult, 343597386189L, ref vMeanVal);
                MIL.MimGetResult(MilStatResult, 343597386190L, ref vStdDevVal);

                // Subtract flipped image from nonflipped image and put result into milTempImage
                MIL.MimArith(uCal.g_milPreTouchFlipU16, uCal.g_milPrevCalU16, milTempImage, 8193);

                // Do the stat calcs
                MIL.MimStatCalculate(milStatList, milTempImage, MilStatResult, MIL.M_DEFAULT);

                // Read the results
                MIL.MimGetResult(MilStatResult, 343597386185L, ref vMaxDiffVal);
                MIL.MimGetResult(MilStatResult, 343597386189L, ref vMeanDiffVal);
                MIL.MimGetResult(MilStatResult, 343597386190L, ref vStdDevDiffVal);

                // Add the diffs
                pLitUi.g_MaxDiffSum = pLitUi.g_MaxDiffSum + (Math.Abs(vMaxDiffVal) / uCal.g_16BitResolution);
                pLitUi.g_MaxDiffCount = pLitUi.g_MaxDiffCount + 1;

                pLitUi.g_MeanDiffSum = pLitUi.g_MeanDiffSum + (Math.Abs(vMeanDiffVal) / uCal.g_16BitResolution);
                pLitUi.g_MeanDiffCount = pLitUi.g_MeanDiffCount + 1;

                pLitUi.g_StdDevDiffSum = pLitUi.g_StdDevDiffSum + (vStdDevDiffVal / uCal.g_16BitResolution);
                pLitUi.g_StdDevDiffCount = pLitUi.g_StdDevDiffCount + 1;

                if (pLitAdvSettings.g_RejectionAutoEnable)
                {
                    // The new limit is the running average difference, rounded up to 0.1, times
                    // the factor, plus the margin. For an average of 0.23, Ceiling(2.3) / 10 =
                    // 0.3; with factor 2 and margin 0.1 the limit is 0.7. The counts were just
                    // incremented, so the divisors are at least 1.
                    vMaxChange = (pLitAdvSettings.g_RejectionAutoFactor * Math.Ceiling(10 * pLitUi.g_MaxDiffSum / pLitUi.g_MaxDiffCount) / 10) + pLitAdvSettings.g_RejectionAutoMargin;
                    vMeanChange = (pLitAdvSettings.g_RejectionAutoFactor * Math.Ceiling(10 * pLitUi.g_MeanDiffSum / pLitUi.g_MeanDiffCount) / 10) + pLitAdvSettings.g_RejectionAutoMargin;
                    vStdDevChange = (pLitAdvSettings.g_RejectionAutoFactor * Math.Ceiling(10 * pLitUi.g_StdDevDiffSum / pLitUi.g_StdDevDiffCount) / 10) + pLitAdvSettings.g_RejectionAutoMargin;

                    // Auto limits are capped at 10; a limit set by hand is not capped here.
                    if (vMaxChange > 10)
                    {
                        vMaxChange = 10;
                    }
                    if (vMeanChange > 10)
                    {
                        vMeanChange = 10;
                    }
                    if (vStdDevChange > 10)
                    {
                        vStdDevChange = 10;
                    }

                    // Settings are written only when a value actually changed, so a steady average
                    // causes no repeated writes.
                    if (vMaxChange != pLitAdvSettings.g_RejectionMaxChange)
                    {
                        pLitAdvSettings.SetIni_RejectionMaxChange(vMaxChange);
                    }

                    if (vMeanChange != pLitAdvSettings.g_RejectionMeanChange)
                    {
                        pLitAdvSettings.SetIni_RejectionMeanChange(vMeanChange);
                    }

                    if (vStdDevChange != pLitAdvSettings.g_RejectionStdDevChange)
                    {
                        pLitAdvSettings.SetIni_RejectionStdDevChange(vStdDevChange);
                    }
                }

                // Following tests to see if the difference image mean/sigma/max are above limit
                if ((vMaxVal / uCal.g_16BitResolution) > pLitAdvSettings.g_RejectionMaxChange)
                {
                    vReject = true;
                    if (pLitAdvSettings.g_FLoaded)
                    {
                        // The colour is changed only while it is the normal window colour, so any
                        // other colour set elsewhere is left alone.
                        if (pLitAdvSettings.g_Form.InudRejectionMaxChange_BackColor == SystemColors.Window)
                        {
                            pLitAdvSettings.g_Form.InudRejectionMaxChange_BackColor = Color.Red;
                        }
                    }
                }
                else
                {
                    if (pLitAdvSettings.g_FLoaded)
                    {
                        // Only set this back to normal if it has been previously set to red
                        if (pLitAdvSettings.g_Form.InudRejectionMaxChange_BackColor == Color.Red)
                        {
                            pLitAdvSettings.g_Form.InudRejectionMaxChange_BackColor = SystemColors.Window;
                        }
                    }
                }
                if (Math.Abs(vMeanVal / uCal.g_16BitResolution) > pLitAdvSettings.g_RejectionMeanChange)
                {
                    vReject = true;
                    if (pLitAdvSettings.g_FLoaded)
                    {
                        if (pLitAdvSettings.g_Form.InudRejectionMeanChange_BackColor == SystemColors.Window)
                        {
                            pLitAdvSettings.g_Form.InudRejectionMeanChange_BackColor = Color.Red;
                        }
                    }
                }
                else
                {
                    if (pLitAdvSettings.g_FLoaded)
                    {
                        // Only set this back to normal if it has been previously set to red
                        if (pLitAdvSettings.g_Form.InudRejectionMeanChange_BackColor == Color.Red)
                        {
                            pLitAdvSettings.g_Form.InudRejectionMeanChange_BackColor = SystemColors.Window;
                        }
                    }
                }
                if ((vStdDevVal / uCal.g_16BitResolution) > pLitAdvSettings.g_RejectionStdDevChange)
                {
                    vReject = true;
                    if (pLitAdvSettings.g_FLoaded)
                    {
                        if (pLitAdvSettings.g_Form.InudRejectionStdDevChange_BackColor == SystemColors.Window)
                        {
                            pLitAdvSettings.g_Form.InudRejectionStdDevChange_BackColor = Color.Red;
                        }
                    }
                }
                else
                {
                    if (pLitAdvSettings.g_FLoaded)
                    {
                        // Only set this back to normal if it has been previously set to red
                        if (pLitAdvSettings.g_Form.InudRejectionStdDevChange_BackColor == Color.Red)
                        {
                            pLitAdvSettings.g_Form.InudRejectionStdDevChange_BackColor = SystemColors.Window;
                        }
                    }
                }

                // True means the frame should be rejected; any one of the three tests failing is
                // enough.
                return (vReject);
            }
            catch (Exception vEx)
            {
                pException.ProcessException(vEx, true);
                // return true as a safety so that we do not allow this image to be used by mistake.
                return (true);
            }
            finally
            {
                // Free the temp buffer and the MIL result buffer
                if (milTempImage != MIL.M_NULL)
                {
                    MIL.MbufFree(milTempImage);
                }
                if (MilStatResult != MIL.M_NULL)
                {
                    MIL.MimFree(MilStatResult);
                }
                if (milStatList != MIL.M_NULL)
                {
                    MIL.MimFree(milStatList);
                }
            }
        }


        /// <summary>
        /// Builds the "a minus b" half-cycle image at the chosen phase and makes it the current raw
        /// lock-in image.
        /// </summary>
        private void createAndShowSinglePhase()
        {
            int vBinIndex = 0;
            int vBinShift = 0;

            try
            {
                // Both results go through Convert.ToInt32, which rounds halves to even. With 8
                // bins the shift is 45, and an angle of -90 gives bin 2.
                vBinShift = Convert.ToInt32(360d / pLitUi.g_NumBinsInCycle);
                vBinIndex = Convert.ToInt32(-pLitUi.g_SinglePhaseAngle / vBinShift);

                // An angle that rounds to a full cycle maps back onto bin 0.
                if (vBinIndex == pLitUi.g_NumBinsInCycle)
                {
                    vBinIndex = 0;
                }

                createSingleImage(false, vBinIndex);

                // Copy the SinglePhaseF32 image buffer to the RawLockin image buffer
                MIL.MbufCopy(pLitUi.g_milSinglePhaseF32, pLitUi.g_milRawLockinF32);
                // The flag is set only after the copy succeeds; if an exception occurs it keeps
                // its previous value.
                pLitUi.g_LockinImageCreated = true;

                // Smooth and display the raw lockin image
                SmoothAndDisplayRawLockinImage(true);

                pLitUi.g_CurrentImageDisplayed = pLitUi.E_ImageType.singlePhase;
                return;
            }
            catch (Exception vEx)
            {
                pException.ProcessException(vEx, true);
            }

        }


        /// <summary>
        /// Builds the image for a single bin, scaled as a cycle image, and makes it the current raw
        /// lock-in image.
        /// </summary>
        public void CreateAndShowCycleImage(int binIndex_)
        {
            MIL_ID milCycleF32 = MIL.M_NULL;

            try
            {
                // Create an 32-bit float image that represents the hottest bin - the coldest bin
                // Note that "single image" is already set to that.  We want another copy of that image, 
                // except that we only want to scale up to a milliKelvin temperature range.  And we also
                // don't want to average 3 bins, only use the "binIndex_"
                createSingleImage(true, binIndex_);
                // The clone is a separate copy with its own data, so the milliK offset and the
                // shutterless compensation below do not touch g_milSinglePhaseF32.
                MIL.MbufClone(pLitUi.g_milSinglePhaseF32, (MIL_ID)MIL.M_DEFAULT, MIL.M_DEFAULT,
                                MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_COPY_SOURCE_DATA, ref milCycleF32);


                if (pLitSetup.g_TestResolution == pLitSetup.E_TestResolution.milliK)
                {
                    // If the value is demonstrating what the average is instead of the min, add one so 0 doesn't occur
                    MIL.MimArith(milCycleF32, uCal.g_16Bit0, milCycleF32, 1073782785L);
                }

                // The compensation is applied to the lock-in buffer after the copy, never to the
                // single-phase image.
                MIL.MbufCopy(milCycleF32, pLitUi.g_milRawLockinF32);

                if (pCamOperation.g_ShutterlessCompEnable)
                {
                    pCalibration.ShutterlessComp_SingleImage(pLitUi.g_milRawLockinF32);
                }


                pLitUi.g_LockinImageCreated = true;

                // Smooth and display the raw lockin image
                SmoothAndDisplayRawLockinImage(true);

                pLitUi.g_CurrentImageDisplayed = pLitUi.E_ImageType.cycle;
                return;
            }
            catch (Exception vEx)
            {
                pException.ProcessException(vEx, true);
                return;
            }
            finally
            {
                // Free the buffers
                if (milCycleF32 != MIL.M_NULL)
                {
                    MIL.MbufFree(milCycleF32);
                }
            }
        }

        /// <summary>
        /// calcCycImage_ true: the average of bin startBin_ only, less the per-pixel minimum in
        /// milliK mode. False: the average of the "a" half-cycle minus the average of the "b"
        /// half-cycle. The result is written into g_milSinglePhaseF32.
        /// </summary>
        private void createSingleImage(bool calcCycImage_, int startBin_)
        {
            Cursor savCursor = null;
            int p = 0;
            int numBin1 = 0;
            int binNum = 0;
            bool[] aBinInclude;
            bool[] bBinInclude;

            double[] ipSumMin;
            double minSum = 0;
            long aNumBinImages = 0;
            long bNumBinImages = 0;
            int bStartBin = 0;
            int c = 0;
            double detV = 0;

            long[] aImageSumF64;
            long[] bImageSumF64;
            int totalPixCount = 0;
            double aImageSumAvg = 0;
            double bImageSumAvg = 0;

            float[] singleImagePixData;

            try
            {
                // The wait cursor is restored in the finally block, so it is reset even if an
                // exception occurs.
                savCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // 1) Find out which bins should be included in the average
                numBin1 = pLitUi.g_NumBinsInCycle / 2;
                aBinInclude = new bool[pLitUi.g_NumBinsInCycle];
                bBinInclude = new bool[pLitUi.g_NumBinsInCycle];

                for (binNum = 0; binNum <= pLitUi.g_NumBinsInCycle - 1; binNum++)
                {
                    // Every bin is cleared first and only the chosen ones are set, so a bin can
                    // never carry a flag over from an earlier call.
                    aBinInclude[binNum] = false;
                    bBinInclude[binNum] = false;
                    if (calcCycImage_)
                    {
                        // Only mark the single bin as true
                        if (binNum == startBin_)
                        {
                            aBinInclude[binNum] = true;
                        }
                    }
                    else
                    {
                        // The "a" set is half a cycle (numBin1 bins) starting at startBin_,
                        // wrapping past the last bin. With 8 bins and startBin_ 6, p = 4 - 2 - 1 =
                        // 1, so bins 6, 7, 0 and 1 are included.
                        if ((startBin_ + numBin1) <= pLitUi.g_NumBinsInCycle)
                        {
                            if ((binNum >= startBin_) && (binNum <= startBin_ + numBin1 - 1))
                            {
                                aBinInclude[binNum] = true;
                            }
                        }
                        else
                        {
                            p = numBin1 - (pLitUi.g_NumBinsInCycle - startBin_) - 1;
                            if ((binNum >= startBin_) || (binNum <= p))
                            {
                                aBinInclude[binNum] = true;
                            }
                        }

                        // Now for the modulation image bins
                        bStartBin = Convert.ToInt32(startBin_ + pLitUi.g_NumBinsInCycle / 2d + (pLitUi.g_NumBinsInCycle / 2d - numBin1));
                        // A single subtraction is enough to wrap while startBin_ is below the bin
                        // count.
                        if (bStartBin >= pLitUi.g_NumBinsInCycle)
                        {
                            bStartBin -= pLitUi.g_NumBinsInCycle;
                        }
                        if ((bStartBin + numBin1) <= pLitUi.g_NumBinsInCycle)
                        {
                            if (binNum >= bStartBin && (binNum <= (bStartBin + numBin1 - 1)))
                            {
                                bBinInclude[binNum] = true;
                            }
                        }
                        else
                        {
                            // The wrap is handled the same way as for the "a" set above.
                            p = numBin1 - (pLitUi.g_NumBinsInCycle - bStartBin) - 1;
                            if ((binNum >= bStartBin) || (binNum <= p))
                            {
                                bBinInclude[binNum] = true;
                            }
                        }
                    }
                }

                // 2) Sum images
                totalPixCount = uCal.g_ImageSizeY * uCal.g_ImageSizeX;

                // The sums are kept as integers so that adding many frames is exact; the only
                // conversion to floating point is the final average.
                aImageSumF64 = new long[totalPixCount];  // Using "float" arrays result in loss of precision and non-sensical results
                bImageSumF64 = new long[totalPixCount];
                ipSumMin = new double[totalPixCount];

                aNumBinImages = 0;
                bNumBinImages = 0;
                // Each pixel starts at MaxValue so that the first bin average seen always becomes
                // its minimum.
                for (c = 0; c <= totalPixCount - 1; c++)
                {
                    ipSumMin[c] = double.MaxValue;
                }

                // Count the total number of images used in the "a" and "b" sums
                for (binNum = 0; binNum <= pLitUi.g_NumBinsInCycle - 1; binNum++)
                {
                    if (aBinInclude[binNum] == true)
                    {
                        aNumBinImages = aNumBinImages + pLitUi.g_NumBinImages[binNum];
                    }
                    if (bBinInclude[binNum] == true)
                    {
                        bNumBinImages = bNumBinImages + pLitUi.g_NumBinImages[binNum];
                    }
                }

                // Sum up the bins
                for (binNum = 0; binNum <= pLitUi.g_NumBinsInCycle - 1; binNum++)
                {
                    if (aBinInclude[binNum] == true)
                    {
                        for (p = 0; p <= totalPixCount - 1; p++)
                        {
                            aImageSumF64[p] = aImageSumF64[p] + pLitUi.g_BinSum[binNum][p];
                        }
                    }
                    // The "b" set is always empty for a cycle image, so its sum is skipped.
                    if (calcCycImage_ == false)
                    {
                        if (bBinInclude[binNum] == true)
                        {
                            for (p = 0; p <= totalPixCount - 1; p++)
                            {
                                bImageSumF64[p] = bImageSumF64[p] + pLitUi.g_BinSum[binNum][p];
                            }
                        }
                    }

                    // The per-pixel minimum over all bins is needed only for milliK cycle images;
                    // in every other mode ipSumMin stays at MaxValue and is never read.
                    if ((calcCycImage_ == true) && (pLitSetup.g_TestResolution == pLitSetup.E_TestResolution.milliK) && (pLitUi.g_NumBinImages[binNum] > 0))
                    {
                        // Wants range even for coldest picture
                        for (p = 0; p <= totalPixCount - 1; p++)
                        {
                            // Find the min of each pixel
                            minSum = (double)pLitUi.g_BinSum[binNum][p] / (double)pLitUi.g_NumBinImages[binNum];
                            if (minSum < ipSumMin[p])
                            {
                                ipSumMin[p] = minSum;
                            }
                        }
                    }
                }

                // Divide by the number of images to get the average
                singleImagePixData = new float[uCal.g_ImageSizeY * uCal.g_ImageSizeX];
                for (p = 0; p <= (uCal.g_ImageSizeY * uCal.g_ImageSizeX) - 1; p++)
                {
                    // For the cycling image, instead of subtracting the "bin 0" image,
                    // we need to subtract the minimum of all the images instead
                    if (calcCycImage_)
                    {
                        // This variable "detV" changed from a float type to a double type
                        // (no changes to code required because all the math is in double precision,
                        // and the variable is only assigned the first time)
                        detV = (double)aImageSumF64[p] / (double)aNumBinImages;

                        if (pLitSetup.g_TestResolution == pLitSetup.E_TestResolution.milliK)
                        {
                            // Subtracting the per-pixel minimum makes the coldest bin come out at
                            // 0 in every pixel, so the milliK range starts at zero.
                            minSum = detV - ipSumMin[p];
                        }
                        // microK
                        else
                        {
                            minSum = detV;
                        }
                    }
                    else
                    {
                        // The "a" and "b" sets are averaged separately because each can hold a
                        // different number of frames.
                        aImageSumAvg = (double)aImageSumF64[p] / (double)aNumBinImages;
                        bImageSumAvg = (double)bImageSumF64[p] / (double)bNumBinImages;
                        minSum = aImageSumAvg - bImageSumAvg;
                    }

                    // The value is narrowed to float only here, after all the arithmetic has been
                    // done in double.
                    singleImagePixData[p] = Convert.ToSingle(minSum);
                }

                // Put the pixel data into the image buffer
                MIL.MbufPut(pLitUi.g_milSinglePhaseF32, singleImagePixData);

                return;
            }
            catch (Exception vEx)
            {
                pException.ProcessException(vEx, true);
                return;
            }
            finally
            {
                Cursor.Current = savCursor;
            }
        }
    }
}
