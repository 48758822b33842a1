/*
 * Loads the high and low blackbody reference images used for non-uniformity correction, derives a
 * per-pixel linear error from them, blends that error to the current detector temperature, and
 * removes it from each processed frame. LoadNucImages fills the 16-bit high and low buffers for
 * every lens, range and detector-temperature slot from files. CreateNucErrorCoeffs reads those
 * buffers, so it must run after them, and turns each pair into stored slope and offset buffers.
 * InterpolateNuc_Task runs on a thread-pool thread and writes a blend of two stored sets into the
 * shared current slope and offset buffers. Nuc_Apply_Threadlock reads those buffers to correct a
 * frame, and both paths take p_Nuc_ThreadLock so an update and a correction do not overlap. During
 * a test a separate frozen copy is used, refreshed only when g_NewLitNucsAvailable and
 * g_SetLitNucs are both set.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;

using Ixromex.npException;
using Ixromex.npLitUi;
using Ixromex.npPerformance;

using Ixromex.nuCal;
using Ixromex.nuImage;
using Ixromex.nuMil;
using Ixromex.nuUtility;

namespace Ixromex.npCalibration
{
    //  ================================================================================
    internal static partial class pCalibration    //  Internal to Ixromex
    {





        //  --------------------------------------------------------------------------------
        public static void LoadNucImages()
        {
            // Walks every lens, range and detector-temperature slot, allocates a high and a low
            // 16-bit buffer for each, and fills them from files under the application's
            // Calibration\NUC folder. A problem with one file is shown in a message and counted,
            // and the loop moves on to the next file. An exception outside the per-file try ends
            // the whole pass.
            Cursor cursorPrevious = null;
            int lens = 0;
            int range = 0;
            int detTemp = 0;
            string filenameCompleteNameExt = "";
            FileStream fileStream = null;
            BinaryReader binaryReader = null;
            Encoding unicodeEncodingLittleEndian = null;
            MIL_INT milMonoA = (MIL_INT)MIL.M_NULL;
            MIL_INT milTypeA = (MIL_INT)MIL.M_NULL;
            MIL_INT milSizeBandA = (MIL_INT)0;
            MIL_INT milSizeYA = (MIL_INT)0;
            int numImageBytes = 0;
            byte[] imageBytes = null;
            int lensNum = 0;

            try
            {
                // The previous cursor is saved so the outer finally can restore it whether loading
                // succeeds or not.
                cursorPrevious = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                // Both counters are reset so they describe only this pass; each file attempted
                // adds one to either the load count or the error count.
                uUtility.g_NucImageLoads = 0;
                uUtility.g_NucImageErrors = 0;

                for (lens = 0; lens < uCal.g_NumLenses; lens++)
                {
                    // The buffer slot comes from the loop index, but the folder number comes from
                    // g_UseLens. For example, slot 0 with g_UseLens[0] = 2 is read from the Lens2
                    // folder.
                    lensNum = g_UseLens[lens];
                    for (range = 0; range < uCal.g_NumRanges[lens]; range++)
                    {
                        // The encoding given to BinaryReader only matters for character reads.
                        // ReadBytes below returns raw bytes, so the file content is never decoded.
                        unicodeEncodingLittleEndian = Encoding.UTF32;
                        // The number of detector-temperature slots differs per lens and range, and
                        // the same index addresses the third dimension of every NUC buffer array.
                        for (detTemp = 0; detTemp < g_NucNumDetTemps[lens,range]; detTemp++)
                        {
                            //  HI BB temp
                            MIL.MbufAlloc2d(uMil.g_milSystem,
                                                uCal.g_ImageSizeX,
                                                uCal.g_ImageSizeY,
                                                16 + MIL.M_UNSIGNED,
                                                MIL.M_IMAGE + MIL.M_PROC,
                                                ref p_milNucHiBbU16[lens, range, detTemp]);
                            // The size is read back from the allocated buffer, not recomputed, so
                            // the expected file length follows the buffer MIL actually created.
                            MIL.MbufInquire(p_milNucHiBbU16[lens, range, detTemp], MIL.M_SIZE_BIT, ref milMonoA);
                            MIL.MbufInquire(p_milNucHiBbU16[lens, range, detTemp], 1022L, ref milTypeA);
                            MIL.MbufInquire(p_milNucHiBbU16[lens, range, detTemp], MIL.M_SIZE_X, ref milSizeBandA);
                            MIL.MbufInquire(p_milNucHiBbU16[lens, range, detTemp], MIL.M_SIZE_Y, ref milSizeYA);
                            // Expected length is bytes per pixel times width times height; a
                            // 16-bit 640 by 480 buffer gives 16/8 * 640 * 480 = 614400 bytes. This
                            // line is outside the per-file try, so an Int32 overflow ends the
                            // whole pass.
                            numImageBytes = Convert.ToInt32(((Int64)(milMonoA/8 * milSizeBandA * milSizeYA)));

                            // g_AppDir must end with a path separator because the literal starts
                            // with Calibration. With lensNum 2, range 1 and detTemp 0 the path
                            // ends in Calibration\NUC\Lens2\Range1\DetTemp0\NucHiBBtemp.imb.
                            filenameCompleteNameExt = uUtility.g_AppDir + "Calibration\\NUC\\Lens" + lensNum.ToString() +
                                                                "\\Range" + range.ToString() +
                                                                "\\DetTemp" + detTemp.ToString() +
                                                                "\\NucHiBBtemp.imb";
                            try
                            {
                                // A missing file is detected here rather than through an
                                // exception, so that case can zero the buffer. The
                                // FileNotFoundException catch below covers a file that disappears
                                // between this check and the open.
                                if (File.Exists(filenameCompleteNameExt))
                                {
                                    // FileShare.None opens the file exclusively, so a file held
                                    // open elsewhere fails here and is reported by the general
                                    // catch with the system message.
                                    fileStream = new FileStream(filenameCompleteNameExt, 
                                                                FileMode.Open, 
                                                                FileAccess.Read, 
                                                                FileShare.None);
                                    binaryReader = new BinaryReader(fileStream, unicodeEncodingLittleEndian);
                                    // ReadBytes returns a shorter array, rather than throwing,
                                    // when the file ends early, which is why the length is
                                    // compared next. A longer file passes the check, and its extra
                                    // bytes are not read.
                                    imageBytes = binaryReader.ReadBytes(numImageBytes);
                                    // Only an exact-length read is copied into the MIL buffer. A
                                    // short file leaves the new buffer unfilled and counts as an
                                    // error.
                                    if (imageBytes.Length == numImageBytes)
                                    {
                                        // The bytes are taken as raw pixel data from offset zero,
                                        // so the file must hold 16-bit pixels only, with no
                                        // header.
                                        MIL.MbufPut(p_milNucHiBbU16[lens,range,detTemp], imageBytes);
                                        uUtility.g_NucImageLoads++;
                                    }
                                    else
                                    {
                                        uUtility.ShowExclamMessage("The non-uniformity correction file: " + filenameCompleteNameExt + " is not the correct size.",
                                                                    "",
                                                                    "Load Non-Uniformity Correction File",
                                                                    true);
                                        uUtility.g_NucImageErrors++;
                                    }
                                }
                                else
                                {
                                    // Zeroing gives the slot defined content for
                                    // CreateNucErrorCoeffs when its file is absent.
                                    MIL.MbufClear(p_milNucHiBbU16[lens,range,detTemp], 0.0);
                                    uUtility.ShowExclamMessage("The file: " + filenameCompleteNameExt + " was not found.",
                                                                "",
                                                                "Load Non-Uniformity Correction File",
                                                                true);
                                    uUtility.g_NucImageErrors++;
                                }
                            }
                            catch (FileNotFoundException)
                            {
                                uUtility.ShowExclamMessage("The file: " + filenameCompleteNameExt + " was not found.",
                                                            "",
                                                            "Load Non-Uniformity Correction File",
                                                            true);
                                uUtility.g_NucImageErrors++;
                            }
                            catch (EndOfStreamException)
                            {
                                uUtility.ShowExclamMessage("The file: " + filenameCompleteNameExt + " is empty.",
                                                            "",
                                                            "Load Non-Uniformity Correction File",
                                                            true);
                                uUtility.g_NucImageErrors++;
                            }
                            catch (Exception e)
                            {
                                uUtility.ShowExclamMessage(e.Message,
                                                            "",
                                                            "Load Non-Uniformity Correction File",
                                                            true);
                                uUtility.g_NucImageErrors++;
                            }
                            finally
                            {
                                // Reader and stream are closed after each file, so the exclusive
                                // open is released before the next file is opened.
                                if (binaryReader != null)
                                {
                                    binaryReader.Close();
                                }
                                if (fileStream != null)
                                {
                                    fileStream.Close();
                                }
                            }


                            //  LOW BB temp
                            MIL.MbufAlloc2d(uMil.g_milSystem,
                                                uCal.g_ImageSizeX,
                                                uCal.g_ImageSizeY,
                                                16 + MIL.M_UNSIGNED,
                                                MIL.M_IMAGE + MIL.M_PROC,
                                                ref p_milNucLowBbU16[lens,range,detTemp]);
                            // The byte count is taken from the high buffer of the same slot. Both
                            // buffers were allocated with the same width, height and 16-bit depth,
                            // so the count matches the low buffer.
                            MIL.MbufInquire(p_milNucHiBbU16[lens, range, detTemp], MIL.M_SIZE_BIT, ref milMonoA);
                            MIL.MbufInquire(p_milNucHiBbU16[lens, range, detTemp], 1022L, ref milTypeA);
                            MIL.MbufInquire(p_milNucHiBbU16[lens, range, detTemp], MIL.M_SIZE_X, ref milSizeBandA);
                            MIL.MbufInquire(p_milNucHiBbU16[lens, range, detTemp], MIL.M_SIZE_Y, ref milSizeYA);
                            numImageBytes = Convert.ToInt32(((Int64)(milMonoA/8 * milSizeBandA * milSizeYA)));

                            // Same folder as the high image; only the file name differs.
                            filenameCompleteNameExt = uUtility.g_AppDir + "Calibration\\NUC\\Lens" + lensNum.ToString() +
                                                                "\\Range" + range.ToString() +
                                                                "\\DetTemp" + detTemp.ToString() +
                                                                "\\NucLowBBtemp.imb";
                            try
                            {
                                if (File.Exists(filenameCompleteNameExt))
                                {
                                    fileStream = new FileStream(filenameCompleteNameExt, 
                                                                FileMode.Open, 
                                                                FileAccess.Read, 
                                                                FileShare.None);
                                    binaryReader = new BinaryReader(fileStream, unicodeEncodingLittleEndian);
                                    imageBytes = binaryReader.ReadBytes(numImageBytes);
                                    // Same exact-length rule as the high image: a mismatch counts
                                    // an error and leaves the low buffer unfilled.
                                    if (imageBytes.Length == numImageBytes)
                                    {
                                        MIL.MbufPut(p_milNucLowBbU16[lens,range,detTemp], imageBytes);
                                        uUtility.g_NucImageLoads++;
                                    }
                                    else
                                    {
                                        uUtility.ShowExclamMessage("The non-uniformity correction file: " + filenameCompleteNameExt + " is not the correct size.",
                                                                    "",
                                                                    "Load Non-Uniformity Correction File",
                                                                    true);
                                        uUtility.g_NucImageErrors++;
                                    }
                                }
                                else
                                {
                                    // As with the high image, a missing low file leaves zeros in
                                    // the buffer.
                                    MIL.MbufClear(p_milNucLowBbU16[lens,range,detTemp], 0.0);
                                    uUtility.ShowExclamMessage("The file: " + filenameCompleteNameExt + " was not found.",
                                                                "",
                                                                "Load Non-Uniformity Correction File",
                                                                true);
                                    uUtility.g_NucImageErrors++;
                                }
                            }
                            catch (FileNotFoundException)
                            {
                                uUtility.ShowExclamMessage("The file: " + filenameCompleteNameExt + " was not found.",
                                                            "",
                                                            "Load Non-Uniformity Correction File",
                                                            true);
                                uUtility.g_NucImageErrors++;
                            }
                            catch (EndOfStreamException)
                            {
                                uUtility.ShowExclamMessage("The file: " + filenameCompleteNameExt + " is empty.",
                                                            "",
                                                            "Load Non-Uniformity Correction File",
                                                            true);
                                uUtility.g_NucImageErrors++;
                            }
                            catch (Exception e)
                            {
                                uUtility.ShowExclamMessage(e.Message,
                                                            "",
                                                            "Load Non-Uniformity Correction File",
                                                            true);
                                uUtility.g_NucImageErrors++;
                            }
                            finally
                            {
                                if (binaryReader != null)
                                {
                                    binaryReader.Close();
                                }
                                if (fileStream != null)
                                {
                                    fileStream.Close();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from allocation, inquiry or the size conversion stops all remaining
                // slots; slots not yet reached keep whatever they held before.
                pException.ProcessException(ex, true);
            }
            finally
            {
                // The wait cursor is restored whether the pass finished or stopped on an
                // exception.
                Cursor.Current = cursorPrevious;
                if (fileStream != null)
                {
                    fileStream.Dispose();
                }
                if (binaryReader != null)
                {
                    ((IDisposable)binaryReader).Dispose();
                }
            }

            return;
        }

        //  --------------------------------------------------------------------------------
        public static void CreateNucErrorCoeffs()
        {
            // Turns each high and low image pair into a per-pixel slope and offset, so a later
            // correction costs one multiply and one add per pixel. For a raw pixel x the error is
            // slope*x + offset. The line is built so subtracting it maps the high image to the
            // expected high count and the low image to the expected low count. It writes into
            // p_milNucErrSlopeF32 and p_milNucErrOffsetF32, which are not allocated here and must
            // already exist.
            MIL_ID milTempU16 = MIL.M_NULL;
            MIL_ID milTemp2U16 = MIL.M_NULL;
            MIL_ID milTemp3F32 = MIL.M_NULL;
            MIL_ID milTemp4F32 = MIL.M_NULL;
            MIL_ID milTemp5F32 = MIL.M_NULL;
            int lens = 0;
            int range = 0;
            int detTemp = 0;
            float loBB = 0;
            float hiBB = 0;

            //  To avoid division for each pixel and the associated divide-by-zero faults,
            //  we calculate these coefficients that are the same size as the image buffer.

            try
            {
                // All five scratch buffers are 32-bit float, even where a name says U16, so
                // differences and the quotient keep fractions. They are reused for every slot and
                // freed once in finally.
                MIL.MbufAlloc2d(uMil.g_milSystem,
                                uCal.g_ImageSizeX,
                                uCal.g_ImageSizeY,
                                32 + MIL.M_FLOAT,
                                MIL.M_IMAGE + MIL.M_PROC,
                                ref milTempU16);
                MIL.MbufAlloc2d(uMil.g_milSystem,
                                uCal.g_ImageSizeX,
                                uCal.g_ImageSizeY,
                                32 + MIL.M_FLOAT,
                                MIL.M_IMAGE + MIL.M_PROC,
                                ref milTemp2U16);
                MIL.MbufAlloc2d(uMil.g_milSystem,
                                uCal.g_ImageSizeX,
                                uCal.g_ImageSizeY,
                                32 + MIL.M_FLOAT,
                                MIL.M_IMAGE + MIL.M_PROC,
                                ref milTemp3F32);
                MIL.MbufAlloc2d(uMil.g_milSystem,
                                uCal.g_ImageSizeX,
                                uCal.g_ImageSizeY,
                                32 + MIL.M_FLOAT,
                                MIL.M_IMAGE + MIL.M_PROC,
                                ref milTemp4F32);
                MIL.MbufAlloc2d(uMil.g_milSystem,
                                uCal.g_ImageSizeX,
                                uCal.g_ImageSizeY,
                                32 + MIL.M_FLOAT,
                                MIL.M_IMAGE + MIL.M_PROC,
                                ref milTemp5F32);


                for (lens = 0; lens < uCal.g_NumLenses; lens++)
                {
                    for (range = 0; range < uCal.g_NumRanges[lens]; range++)
                    {
                        for (detTemp = 0; detTemp < g_NucNumDetTemps[lens,range]; detTemp++)
                        {
                            // The expected count for a blackbody temperature is that temperature
                            // times the resolution for this lens and range, plus g_16Bit0. For
                            // example, a resolution of 100 and a g_16Bit0 of 10000 turn 20.0 into
                            // 12000.
                            loBB = (float)(p_NucLowBBtemp[lens,range,detTemp] * uCal.g_16BitResNuc[lens,range] + uCal.g_16Bit0);
                            hiBB = (float)(p_NucHiBBtemp[lens,range,detTemp] * uCal.g_16BitResNuc[lens,range] + uCal.g_16Bit0);
                            // Per-pixel error at the high point: the measured high image minus the
                            // expected high count.
                            MIL.MimArith(p_milNucHiBbU16[lens,range,detTemp], hiBB, milTempU16, MIL.M_SUB_CONST + MIL.M_SATURATION);
                            // Per-pixel error at the low point, computed the same way.
                            MIL.MimArith(p_milNucLowBbU16[lens,range,detTemp], loBB, milTemp2U16, MIL.M_SUB_CONST + MIL.M_SATURATION);
                            // How much the error changes between the low point and the high point.
                            MIL.MimArith(milTempU16, milTemp2U16, milTemp3F32, MIL.M_SUB + MIL.M_SATURATION);      //  HiBBimage16one - LowBBimage16one = imageTemp3F32
                            // Span of measured counts between the two images, used as the
                            // denominator of the slope. A pixel that reads the same in both images
                            // makes this span zero.
                            MIL.MimArith(p_milNucHiBbU16[lens,range,detTemp], p_milNucLowBbU16[lens,range,detTemp], milTemp4F32, MIL.M_SUB + MIL.M_SATURATION);
                            // Slope is change in error over change in measured count. Example:
                            // hiBB 30000, loBB 10000, high pixel 31000, low pixel 10500 give
                            // errors 1000 and 500, a span of 20500, and a slope of about 0.02439.
                            MIL.MimArith(milTemp3F32, milTemp4F32, p_milNucErrSlopeF32[lens,range,detTemp], MIL.M_DIV);
                            MIL.MimArith(p_milNucErrSlopeF32[lens,range,detTemp], p_milNucHiBbU16[lens,range,detTemp], milTemp5F32, MIL.M_MULT + MIL.M_SATURATION);
                            // Offset is the high error minus slope times the high pixel, so the
                            // line passes through the high point. Continuing the example: 1000 -
                            // 0.02439*31000 ≈ 243.9. At 10500 the error is 256.1 + 243.9 = 500,
                            // the low error, so both points are corrected exactly.
                            MIL.MimArith(milTempU16, milTemp5F32, p_milNucErrOffsetF32[lens,range,detTemp], MIL.M_SUB + MIL.M_SATURATION);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception skips all remaining slots; finally still frees the scratch buffers.
                pException.ProcessException(ex, true);
            }
            finally
            {
                // Each scratch buffer is freed only if its allocation assigned an ID, so a failure
                // part way through allocation frees just what was created.
                if (milTempU16 != MIL.M_NULL)
                {
                    MIL.MbufFree(milTempU16);
                }
                if (milTemp2U16 != MIL.M_NULL)
                {
                    MIL.MbufFree(milTemp2U16);
                }
                if (milTemp3F32 != MIL.M_NULL)
                {
                    MIL.MbufFree(milTemp3F32);
                }
                if (milTemp4F32 != MIL.M_NULL)
                {
                    MIL.MbufFree(milTemp4F32);
                }
                if (milTemp5F32 != MIL.M_NULL)
                {
                    MIL.MbufFree(milTemp5F32);
                }
            }

            return;
        }








        //  --------------------------------------------------------------------------------
        //  If the mask is to be interpolated, do it in a background thread and return to the caller (not to impose extra delay).
        //  Show the mask that is requested as just created so the video doesn't jump to noise.
        //  Once the mask is interpolated, it will be used with the next frame (perhaps slightly delayed as
        //      one display of noise/bad image).

        //  Use a lock to prevent image corruption from thread overlap between
        //  assigning a nuc mask and applying a nuc mask.
        public static Task InterpolateNuc_Task(int lens_, int range_, double detTempC_)
        {
            // The work runs on a thread-pool thread and the method returns at once; the caller may
            // await the returned task or ignore it. Exceptions inside are reported through
            // ProcessException within the task.
            return Task.Run(() =>
            {
                try
                {
                    Int64 frequency = 0;
                    Int64 microsecondsEnd = 0;

                    // Frequency is read only when g_FLoaded is set, and the start count only when
                    // interpolation profiling is enabled.
                    if (pPerformance.g_FLoaded)
                    {
                        QueryPerformanceFrequency(out frequency);
                    }

                    Int64 start = 0;
                    if (pPerformance.g_NucInterpolationEnable)
                    {
                        QueryPerformanceCounter(out start);
                    }

                    // This call waits for p_Nuc_ThreadLock, so it can block while a frame is being
                    // corrected.
                    nucMask_Assign_Threadlock(lens_, range_, detTempC_);

                    //  Performance profiler
                    if (pPerformance.g_NucInterpolationEnable)
                    {
                        QueryPerformanceCounter(out microsecondsEnd);
                        // Elapsed milliseconds are 1000 times the tick difference over ticks per
                        // second. For example, 25000 ticks at 10,000,000 per second is 2.5 ms. The
                        // figure includes time spent waiting for the lock.
                        pPerformance.g_NucInterpolation = (1000.0 * (microsecondsEnd - start) / frequency);
                    }
                }
                catch (Exception ex)
                {
                    pException.ProcessException(ex, true);
                }

                return;
            });
        }

        //  --------------------------------------------------------------------------------
        private static void nucMask_Assign_Threadlock(int lens_, int range_, double detTempC_)
        {
            try
            {
                // Nuc_Apply_Threadlock locks the same object, so the current slope and offset
                // buffers are not rewritten while it is using them.
                lock (p_Nuc_ThreadLock)
                {
                    if (pPerformance.g_NucLockEnable)
                    {
                        // The shared counter is increased on both the assign path and the apply
                        // path whenever lock profiling is enabled.
                        pPerformance.g_NucLock++;
                    }

                    createNucInterpolatedErrorCoeffs_T(lens_, range_, detTempC_);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }

            return;
        }

        //  --------------------------------------------------------------------------------
        private static void createNucInterpolatedErrorCoeffs_T(int lens_, int range_, double detTempC_)
        {
            // Fills the current coefficients p_milNucErrorSlopeF32 and p_milNucErrorOffsetF32 for
            // the given lens, range and detector temperature. It either copies one stored set or
            // blends the two stored sets that bracket the temperature. It is called under
            // p_Nuc_ThreadLock.
            MIL_ID milTemp1F32 = MIL.M_NULL;
            MIL_ID milTemp2F32 = MIL.M_NULL;
            int interpLow = 0;
            int interpHi = 0;
            double interpRatio = 0;

            try
            {
                MIL.MbufAlloc2d(uMil.g_milSystem,
                                uCal.g_ImageSizeX,
                                uCal.g_ImageSizeY,
                                32 + MIL.M_FLOAT,
                                MIL.M_IMAGE + MIL.M_PROC,
                                ref milTemp1F32);
                MIL.MbufAlloc2d(uMil.g_milSystem,
                                uCal.g_ImageSizeX,
                                uCal.g_ImageSizeY,
                                32 + MIL.M_FLOAT,
                                MIL.M_IMAGE + MIL.M_PROC,
                                ref milTemp2F32);

                // In single-temperature mode nothing is blended. The early return still runs
                // finally, so the scratch buffers are freed, but g_NewLitNucsAvailable is not set
                // on this path.
                if (g_SingleDetTempNuc)
                {
                    //  Error slopes and offsets are calculated at save detector corrections.
                    MIL.MbufCopy(p_milNucErrSlopeF32[lens_,range_,g_SingleNucDetTemp], p_milNucErrorSlopeF32);
                    MIL.MbufCopy(p_milNucErrOffsetF32[lens_,range_,g_SingleNucDetTemp], p_milNucErrorOffsetF32);
                    return;
                }

                //  Decide which two det temps to interpolate from.
                switch (g_NucNumDetTemps[lens_,range_])     //  2 to 5 are the only ones valid.
                {
                    case 1:
                        interpLow = 0;                                  //  This won't happen
                        interpHi = 0;                                   //  This won't happen
                        break;

                    case 2:
                        interpLow = 0;
                        interpHi = 1;
                        break;

                    case 3:
                        // Bracket choice assumes p_NucDetTemp rises with the index for each lens
                        // and range. A temperature at or below the second entry uses the first
                        // pair.
                        if (detTempC_ <= p_NucDetTemp[lens_,range_,1])
                        {
                            interpLow = 0;
                            interpHi = 1;
                        }
                        else
                        {
                            interpLow = 1;
                            interpHi = 2;
                        }
                        break;

                    case 4:
                        if (detTempC_ <= p_NucDetTemp[lens_,range_,1])
                        {
                            interpLow = 0;
                            interpHi = 1;
                        }
                        else if (detTempC_ <= p_NucDetTemp[lens_,range_,2])
                        {
                            interpLow = 1;
                            interpHi = 2;
                        }
                        else
                        {
                            interpLow = 2;
                            interpHi = 3;
                        }
                        break;

                    case 5:
                        if (detTempC_ <= p_NucDetTemp[lens_,range_,1])
                        {
                            interpLow = 0;
                            interpHi = 1;
                        }
                        else if (detTempC_ <= p_NucDetTemp[lens_,range_,2])
                        {
                            interpLow = 1;
                            interpHi = 2;
                        }
                        else if (detTempC_ <= p_NucDetTemp[lens_,range_,3])
                        {
                            interpLow = 2;
                            interpHi = 3;
                        }
                        else
                        {
                            // Above the last boundary the top pair is used; below the first entry
                            // the bottom pair is used. The ratio then falls outside 0 to 1 and the
                            // blend extrapolates.
                            interpLow = 3;
                            interpHi = 4;
                        }
                        break;
                }

                //  This interpRatio is not 16-bit -- it is an actual ratio with 1.0 = Hi and 0.0 = Low.
                interpRatio = (detTempC_ - p_NucDetTemp[lens_,range_,interpLow]) / 
                              (p_NucDetTemp[lens_,range_,interpHi] - p_NucDetTemp[lens_,range_,interpLow]);

                //  Interpolate the undithinized slopes.
                MIL.MimArith(p_milNucErrSlopeF32[lens_,range_,interpHi], interpRatio, milTemp1F32, MIL.M_MULT_CONST + MIL.M_SATURATION);
                // The ratio weights the high set and one minus the ratio weights the low set. For
                // a bracket of 20 and 30, a temperature of 26 gives 0.6*high + 0.4*low, and 35
                // gives 1.5 and -0.5.
                MIL.MimArith(p_milNucErrSlopeF32[lens_,range_,interpLow], 1.0 - interpRatio, milTemp2F32, MIL.M_MULT_CONST + MIL.M_SATURATION);
                // The sum of the two weighted buffers overwrites the current slope buffer
                // directly.
                MIL.MimArith(milTemp1F32, milTemp2F32, p_milNucErrorSlopeF32, MIL.M_ADD + MIL.M_SATURATION);

                //  Interpolate the undithinized offsets.
                MIL.MimArith(p_milNucErrOffsetF32[lens_,range_,interpHi], interpRatio, milTemp1F32, MIL.M_MULT_CONST + MIL.M_SATURATION);
                // Offsets use the same ratio, so the slope and offset come from one consistent
                // blend.
                MIL.MimArith(p_milNucErrOffsetF32[lens_,range_,interpLow], 1.0 - interpRatio, milTemp2F32, MIL.M_MULT_CONST + MIL.M_SATURATION);
                MIL.MimArith(milTemp1F32, milTemp2F32, p_milNucErrorOffsetF32, MIL.M_ADD + MIL.M_SATURATION);

                // Signals Nuc_Apply_Threadlock that a fresh blend exists, which it may copy into
                // the test coefficients.
                pLitUi.g_NewLitNucsAvailable = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                // The scratch buffers are freed on every exit, including the single-temperature
                // return.
                if (milTemp1F32 != MIL.M_NULL)
                {
                    MIL.MbufFree(milTemp1F32);
                }
                if (milTemp2F32 != MIL.M_NULL)
                {
                    MIL.MbufFree(milTemp2F32);
                }
            }

            return;
        }


        //  --------------------------------------------------------------------------------
        //  Apply the current error masks that are precalculated and have been already interpolated
        //  to the desired detector temperature.
        public static void Nuc_Apply_Threadlock(int lens_, int range_)
        {
            // Corrects the frame in g_milProcessU16 in place. Each pixel x becomes x - (slope*x +
            // offset), using the current coefficients, or the frozen test copies while a test
            // runs.
            try
            {
                lock (p_Nuc_ThreadLock)
                {
                    if (pPerformance.g_NucLockEnable)
                    {
                        pPerformance.g_NucLock++;
                    }

                    // The 16-bit frame is copied into float so the error can be fractional before
                    // the result is written back.
                    MIL.MbufCopy(uImage.g_milProcessU16, p_milProcessF32);

                    // During a test the frozen test copies are used, so an interpolation that
                    // finishes mid-test does not change the correction until a copy is requested.
                    if (pLitUi.g_TestInProgress)
                    {
                        // A snapshot is taken only when a new blend exists and g_SetLitNucs asks
                        // for one. Both flags are then cleared, so the same blend is not taken
                        // twice and the next request waits for another interpolation.
                        if ((pLitUi.g_NewLitNucsAvailable) && (pLitUi.g_SetLitNucs))
                        {
                            MIL.MbufCopy(p_milNucErrorSlopeF32, p_milLitNucErrorSlopeF32);
                            MIL.MbufCopy(p_milNucErrorOffsetF32, p_milLitNucErrorOffsetF32);
                            pLitUi.g_NewLitNucsAvailable = false;
                            pLitUi.g_SetLitNucs = false;
                        }

                        // Per-pixel error is x times slope plus offset, built in two steps through
                        // p_milTemporaryF32.
                        MIL.MimArith(p_milProcessF32, p_milLitNucErrorSlopeF32, p_milTemporaryF32, MIL.M_MULT + MIL.M_SATURATION);
                        MIL.MimArith(p_milTemporaryF32, p_milLitNucErrorOffsetF32, p_milErrorF32, MIL.M_ADD + MIL.M_SATURATION);
                    }
                    else
                    {
                        // Outside a test the current coefficients are read directly, so each
                        // finished interpolation takes effect on the next frame.
                        MIL.MimArith(p_milProcessF32, p_milNucErrorSlopeF32, p_milTemporaryF32, MIL.M_MULT + MIL.M_SATURATION);
                        MIL.MimArith(p_milTemporaryF32, p_milNucErrorOffsetF32, p_milErrorF32, MIL.M_ADD + MIL.M_SATURATION);
                    }

                    // Subtracting the error corrects the pixel. In the earlier example a pixel
                    // reading 31000 has error 1000 and becomes 30000, the expected high count.
                    MIL.MimArith(p_milProcessF32, p_milErrorF32, p_milProcessF32, MIL.M_SUB + MIL.M_SATURATION);
                    // The float result is copied back into the 16-bit buffer, so later steps see
                    // the corrected frame.
                    MIL.MbufCopy(p_milProcessF32, uImage.g_milProcessU16);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }

            return;
        }
    }
}
