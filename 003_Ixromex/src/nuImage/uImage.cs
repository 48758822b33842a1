/*
 * Runs the thermal and photon-emission image pipeline and the file commands around it, keeping
 * every working image in Matrox MIL buffers that AllocateMilBuffers creates and FreeMILBuffers
 * releases. A captured frame is copied from g_milProcessBufferU16 into g_milProcessU16 and
 * calibrated, flipped, averaged and fed to mean collection on a worker task. ProcessImage then
 * applies emissivity tables, optional reference subtraction and smoothing to build g_milFinalU16,
 * runs region statistics on two parallel tasks, refreshes forms and graphs, and copies the result
 * to the display. Settings the worker reads are first copied into the private *_task fields, and
 * g_ProcessImageBusy keeps a second ProcessImage call out while one runs. Saving, opening,
 * exporting and printing read or write g_milAbsU16, g_milRefU16 and g_milFinalU16, and the INI
 * helpers persist the averaging settings.
 */
using Matrox.MatroxImagingLibrary;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
namespace Ixromex.nuImage
{
    /// <summary>
    /// A static holder: all state lives in static fields, so every method below shares one set of
    /// MIL buffers, flags and snapshots for the whole application, and the worker tasks touch those
    /// same fields from pool threads.
    /// </summary>
    static class uImage
    {
        //imaging constants
        private const int IMAGE_AVG_MAX_IMAGES = 2 << (int)(E_ImageAveraging._128); //128
        private const bool IMAGE_AVG_ENABLE_DEFAULT = false; //disable
        private const E_ImageAveraging IMAGE_AVGERAGING_DEFAULT = E_ImageAveraging._16; //16

        /// <summary>
        /// Passed to CheckOpenedImageSizeBitsType when a file is opened; opened absolute and
        /// reference images are accepted only as unsigned 16-bit.
        /// </summary>
        public enum E_DataType
        {
            unsigned = 0,
            signed = 1,
            floatingPt = 2
        }
        /// <summary>
        /// Each value n selects 2^(n+1) frames: calcImageAverage computes its divisor as
        /// Math.Pow(2, n + 1). So _2 = 0 gives 2, _16 = 3 gives 16 and _128 = 6 gives 128. The
        /// numbers also serve as the level combo-box index and as the integer stored in the INI
        /// file, so reordering them changes both.
        /// </summary>
        public enum E_ImageAveraging
        {
            _2 = 0,
            _4 = 1,
            _8 = 2,
            _16 = 3,
            _32 = 4,
            _64 = 5,
            _128 = 6
        }
        /// <summary>
        /// With on, ProcessImage outputs the absolute frame minus the reference, plus g_16Bit0. The
        /// integer values 0 and 1 are also passed as on/off image indexes for two toolbar buttons.
        /// </summary>
        public enum E_SubtractMode
        {
            off = 0,
            on = 1
        }
        /// <summary>
        /// Selects the calibration branch in prepareCapturedImage_Task and the start/stop branch in
        /// Set_Capturing. noCapture makes ProcessImage skip the capture stage and reprocess
        /// g_milAbsU16 as it stands, which is how opened files and mode changes are redrawn.
        /// </summary>
        public enum E_CaptureType
        {
            noCapture = 0,
            thermal = 1,
            pem = 2,
        }

        /// <summary>
        /// Win32 INI access used by LoadINI and SaveINI. GetPrivateProfileString returns the count
        /// of characters copied into RetVal, which LoadINI passes on to FormatReturnedString with
        /// the buffer.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, System.Text.StringBuilder RetVal, int Size, string FilePath);

        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// High-resolution counter behind every timing here. Each duration is 1000 × (end − start)
        /// / frequency, in milliseconds: for example, 150000 counts at a 10 MHz frequency is 15 ms.
        /// </summary>
        [DllImport(@"Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        [DllImport(@"Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);

        [DllImport(@"Pdh.dll")]
        private static extern int PdhOpenQuery(string szDataSource, IntPtr dwUserData, ref IntPtr phQuery);


        //USED BY FORMS------------------------------------------------------------------------------

        public static void AllocateMilBuffers() //LIBRARY
        {
            // Allocates every working buffer on g_milSystem at g_ImageSizeX × g_ImageSizeY, so the
            // MIL system and the image size must be set before this runs and before any frame is
            // processed. Capture-path images are 16-bit unsigned. Averaging, subtraction and
            // stability buffers are 32-bit float, so a sum of up to 128 frames or a negative
            // difference is not limited to the 16-bit range.
            int i = 0;

            // If an allocation throws, the handler reports it and the buffers after it keep their
            // initial M_NULL, which FreeMILBuffers tests for before freeing.
            try
            {
                //capture & processing
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, (MIL_INT)nuCal.uCal.g_ImageSizeX, (MIL_INT)nuCal.uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref g_milProcessBufferU16);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, (MIL_INT)nuCal.uCal.g_ImageSizeX, (MIL_INT)nuCal.uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref g_milProcessU16);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, (MIL_INT)nuCal.uCal.g_ImageSizeX, (MIL_INT)nuCal.uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref g_milCaptureU16);
                // The capture image starts at 0 so nothing stale is shown before the first
                // averaged frame arrives.
                MIL.MbufClear(g_milCaptureU16, 0);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, (MIL_INT)nuCal.uCal.g_ImageSizeX, (MIL_INT)nuCal.uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref g_milAbsU16);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, (MIL_INT)nuCal.uCal.g_ImageSizeX, (MIL_INT)nuCal.uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref g_milRefU16);
                // Absolute and reference images start at g_16Bit0, the level that ExportTempArray
                // decodes as 0 degrees, rather than at raw 0.
                MIL.MbufClear(g_milAbsU16, nuCal.uCal.g_16Bit0);
                MIL.MbufClear(g_milRefU16, nuCal.uCal.g_16Bit0);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, (MIL_INT)nuCal.uCal.g_ImageSizeX, (MIL_INT)nuCal.uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref g_milFinalU16);
                MIL.MbufClear(g_milFinalU16, 0);

                //image averaging
                for (i = 0; i < IMAGE_AVG_MAX_IMAGES; i++)
                {
                    // One float slot for each image the largest window can hold. calcImageAverage
                    // writes them in turn and wraps at 128, and calcStability_Task compares two of
                    // them.
                    MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, (MIL_INT)nuCal.uCal.g_ImageSizeX, (MIL_INT)nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref p_milImageHistoryF32[i]);
                }
                // New frame converted to float, the divided average, and the running sum; together
                // these let calcImageAverage update the average without re-adding the whole window
                // each frame.
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, (MIL_INT)nuCal.uCal.g_ImageSizeX, (MIL_INT)nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref p_milNewImageF32);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, (MIL_INT)nuCal.uCal.g_ImageSizeX, (MIL_INT)nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref p_milFinalImageF32);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, (MIL_INT)nuCal.uCal.g_ImageSizeX, (MIL_INT)nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref p_milImgAvgSumF32);

                //subtraction, emissitivity, and smoothing
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, (MIL_INT)nuCal.uCal.g_ImageSizeX, (MIL_INT)nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref p_milImage1F32);
                // Image1 and Image2 carry the absolute and reference frames through the emissivity
                // steps; Image3 receives their difference in subtraction mode.
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, (MIL_INT)nuCal.uCal.g_ImageSizeX, (MIL_INT)nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref p_milImage2F32);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, (MIL_INT)nuCal.uCal.g_ImageSizeX, (MIL_INT)nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref p_milImage3F32);

                //stability
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, (MIL_INT)nuCal.uCal.g_ImageSizeX, (MIL_INT)nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref p_milStabilityImageDiffF32);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }
        /// <summary>
        /// Releases the buffers AllocateMilBuffers created, testing each ID against M_NULL so that
        /// a partial allocation can still be released. Call it only when no ProcessImage run or
        /// worker task can still use the buffers.
        /// </summary>
        public static void FreeMILBuffers() //LIBRARY
        {
            int i = 0;

            try
            {
                //capture & processing
                if (g_milCaptureU16 != MIL.M_NULL) { MIL.MbufFree(g_milCaptureU16); }
                if (g_milProcessBufferU16 != MIL.M_NULL) { MIL.MbufFree(g_milProcessBufferU16); }
                if (g_milProcessU16 != MIL.M_NULL) { MIL.MbufFree(g_milProcessU16); }
                if (g_milAbsU16 != MIL.M_NULL) { MIL.MbufFree(g_milAbsU16); }
                if (g_milRefU16 != MIL.M_NULL) { MIL.MbufFree(g_milRefU16); }
                if (g_milFinalU16 != MIL.M_NULL) { MIL.MbufFree(g_milFinalU16); }

                //image averaging
                for (i = 0; i < IMAGE_AVG_MAX_IMAGES; i++)
                {
                    if (p_milImageHistoryF32[i] != MIL.M_NULL) { MIL.MbufFree(p_milImageHistoryF32[i]); }
                }
                if (p_milNewImageF32 != MIL.M_NULL) { MIL.MbufFree(p_milNewImageF32); }
                if (p_milFinalImageF32 != MIL.M_NULL) { MIL.MbufFree(p_milFinalImageF32); }
                if (p_milImgAvgSumF32 != MIL.M_NULL) { MIL.MbufFree(p_milImgAvgSumF32); }

                //subtraction, emissitivity, and smoothing
                if (p_milImage1F32 != MIL.M_NULL) { MIL.MbufFree(p_milImage1F32); }
                if (p_milImage2F32 != MIL.M_NULL) { MIL.MbufFree(p_milImage2F32); }
                if (p_milImage3F32 != MIL.M_NULL) { MIL.MbufFree(p_milImage3F32); }

                //stability
                if (p_milStabilityImageDiffF32 != MIL.M_NULL) { MIL.MbufFree(p_milStabilityImageDiffF32); }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }
        /// <summary>
        /// Runs the front of the pipeline on a thread-pool thread, reading the *_task snapshots
        /// that ProcessImage filled just before starting it. It leaves the calibrated frame in
        /// g_milCalU16 and g_milPostFlipU16 and, unless the frame is meant for touchup, the
        /// averaged frame in g_milCaptureU16, which ProcessImage later copies into g_milAbsU16. The
        /// try block covers the whole body, so the returned task always completes normally and
        /// errors go only to the shared handler.
        /// </summary>
        private static Task prepareCapturedImage_Task(E_CaptureType captureType_)
        {
            return Task.Run(() =>
            {
                try
                {
                    // The frequency is read only when the performance form is loaded. Otherwise it
                    // stays 0, and each timing below divides by zero in double arithmetic, giving
                    // infinity or NaN rather than an exception.
                    long iCountFreq = 0;
                    long captureCounts = 0;
                    if (npPerformance.pPerformance.g_FLoaded)
                    {
                        QueryPerformanceFrequency(out iCountFreq);
                    }

                    long beforeCounts = 0;
                    // Start of the whole-task timing, compared with the counter at the end to
                    // update the rolling PrepCapturedInternal average.
                    if (npPerformance.pPerformance.g_PrepCapturedInternalEnable)
                    {
                        QueryPerformanceCounter(out beforeCounts);
                    }


                    //CALIBRATE (GAIN)
                    long beforeCounts2 = 0;
                    if (npPerformance.pPerformance.g_CalImageEnable)
                    {
                        QueryPerformanceCounter(out beforeCounts2);
                    }
                    // A thermal frame is converted using the lens, range and detector-temperature
                    // snapshot. A PEM frame gets only the optional uniformity correction before it
                    // becomes the calibrated image. ProcessImage starts this task only for capture
                    // types other than noCapture, so one of the two branches always applies.
                    if (captureType_ == E_CaptureType.thermal)
                    {
                        nuCal.uCal.CalibrateRawImage(p_Lens_task, p_Range_task, p_DetTempAvgC_task);
                    }
                    else if (captureType_ == E_CaptureType.pem)
                    {
                        if (npUniformity.pUniformity.g_CorrectEnable)
                        {
                            // The uniformity correction works in place on g_milProcessU16, which
                            // holds the raw frame copied out before this task started, so
                            // g_milProcessBufferU16 stays free for the next capture.
                            npUniformity.pUniformity.Uniformity_Apply(nuCal.uCal.g_Lens, nuCal.uCal.g_Range);
                            MIL.MbufCopy(g_milProcessU16, nuCal.uCal.g_milCalU16); //calibrated
                        }
                        else
                        {
                            MIL.MbufCopy(g_milProcessU16, nuCal.uCal.g_milCalU16); //calibrated
                        }
                    }
                    if (npPerformance.pPerformance.g_CalImageEnable)
                    {
                        QueryPerformanceCounter(out captureCounts);
                        // Calibration time alone, stored as the latest value rather than averaged.
                        npPerformance.pPerformance.g_CalImage = ((1000.0 * (captureCounts - beforeCounts2)) / iCountFreq);
                    }

                    //POST-NUC IMAGE
                    if (p_LensCalLoaded_task && p_LensCalAddImage_task)
                    {
                        // Post-NUC images are collected before FlipImages runs, so any change the
                        // flip makes is not yet in the frame they receive.
                        npLensCal.pLensCal.AddPostNucImage();
                    }

                    //FLIP
                    if (p_FlipImageEnable_task)
                    {
                        nuCal.uCal.FlipImages();
                    }

                    // Snapshot taken after the flip and before averaging, so this buffer holds the
                    // single calibrated frame, never an averaged one.
                    MIL.MbufCopy(nuCal.uCal.g_milCalU16, nuCal.uCal.g_milPostFlipU16); //stability

                    // Touchup frames skip averaging and mean collection. They then neither enter
                    // the history ring nor replace g_milCaptureU16, and ProcessImage returns for
                    // them right after this task.
                    if (!p_ImageForTouchup_task)
                    {

                        //IMAGE AVERAGING
                        long beforeCounts3 = 0;
                        if (npPerformance.pPerformance.g_ImageAveragingEnable)
                        {
                            QueryPerformanceCounter(out beforeCounts3);
                        }
                        // Called even when averaging is disabled. The same call writes the frame
                        // into the history ring that calcStability_Task reads, and it is the only
                        // step here that fills g_milCaptureU16.
                        calcImageAverage(p_ImageAvgEnable_task, p_ImageAveraging_task, p_ClearAvgImages_task);
                        if (npPerformance.pPerformance.g_ImageAveragingEnable)
                        {
                            QueryPerformanceCounter(out captureCounts);
                            npPerformance.pPerformance.g_ImageAveraging = ((1000.0 * (captureCounts - beforeCounts3)) / iCountFreq);
                        }

                        //capturedvideo
                        if (p_MeanLoaded_task && p_MeanEnable_task)
                        {
                            long beforeCounts4 = 0;
                            if (npPerformance.pPerformance.g_ImageMeanEnable)
                            {
                                QueryPerformanceCounter(out beforeCounts4);
                            }

                            // Feeds the captured-mean form with this frame, using the mean
                            // settings snapshot; the step is skipped unless that form was loaded
                            // and enabled when ProcessImage took the snapshot.
                            npMean.pMean.AddCapturedImageAndCalcMeanImage(p_MeanShowRealTime_task, p_MeanNumImages_task);

                            if (npPerformance.pPerformance.g_ImageMeanEnable)
                            {
                                QueryPerformanceCounter(out captureCounts);
                                npPerformance.pPerformance.g_ImageMean = ((1000.0 * (captureCounts - beforeCounts4)) / iCountFreq);
                            }
                        }
                    }

                    if (npPerformance.pPerformance.g_PrepCapturedInternalEnable)
                    {
                        double tempIntrn = 0;
                        QueryPerformanceCounter(out captureCounts);
                        tempIntrn = (1000.0 * (captureCounts - beforeCounts)) / iCountFreq;
                        // Samples outside 0–100 ms are dropped. Accepted ones update an average
                        // weighted by the frame rate N: new = (sample + (N − 1) × old) / N. For
                        // example, with N = 30, old 10 ms and a 40 ms sample, (40 + 29 × 10) / 30
                        // = 11 ms.
                        if (tempIntrn > 0 && tempIntrn < 100)
                        {
                            npPerformance.pPerformance.g_PrepCapturedInternal = (tempIntrn + (nuCal.uCal.g_FrameRate - 1) * npPerformance.pPerformance.g_PrepCapturedInternal) / nuCal.uCal.g_FrameRate;
                        }
                    }
                }
                catch (Exception ex)
                {
                    npException.pException.ProcessException(ex);
                }
            });
        }
        /// <summary>
        /// Computes statistics for regions firstReg_ to lastReg_ inclusive on a pool thread,
        /// passing worker slot 0 to every CalcTestStats_task call. If firstReg_ is greater than
        /// lastReg_, the loop does nothing. ProcessImage runs it beside calcTestStats_Task1 on the
        /// other half of the regions.
        /// </summary>
        private static Task calcTestStats_Task0(bool locateMax_, bool rawData_, int firstReg_, int lastReg_)
        {
            return Task.Run(() =>
            {
                int i = 0;

                try
                {
                    long iCountFreq = 0;
                    long beforeCounts = 0;
                    long afterCounts = 0;
                    if (npPerformance.pPerformance.g_FLoaded)
                    {
                        QueryPerformanceFrequency(out iCountFreq);
                    }
                    if (npPerformance.pPerformance.g_RegStatsInternalEnable)
                    {
                        QueryPerformanceCounter(out beforeCounts);
                    }

                    for (i = firstReg_; i <= lastReg_; i++)
                    {
                        npRegSettings.pRegSettings.CalcTestStats_task(i, locateMax_, rawData_, 0);
                    }

                    // Each worker records its time in its own field, g_RegStatsInternal0 here and
                    // g_RegStatsInternal1 in the twin, so the two parallel runs never write the
                    // same value.
                    if (npPerformance.pPerformance.g_RegStatsInternalEnable)
                    {
                        QueryPerformanceCounter(out afterCounts);
                        npPerformance.pPerformance.g_RegStatsInternal0 = (1000.0 * (afterCounts - beforeCounts)) / iCountFreq;
                    }
                }
                catch (Exception ex)
                {
                    npException.pException.ProcessException(ex);
                }
            });
        }
        /// <summary>
        /// Twin of calcTestStats_Task0 for the second share of the regions. It differs only in
        /// passing slot 1 and in storing its time in g_RegStatsInternal1.
        /// </summary>
        private static Task calcTestStats_Task1(bool locateMax_, bool rawData_, int firstReg_, int lastReg_)
        {
            return Task.Run(() =>
            {
                int i = 0;

                try
                {
                    long iCountFreq = 0;
                    long beforeCounts = 0;
                    long afterCounts = 0;
                    if (npPerformance.pPerformance.g_FLoaded)
                    {
                        QueryPerformanceFrequency(out iCountFreq);
                    }
                    if (npPerformance.pPerformance.g_RegStatsInternalEnable)
                    {
                        QueryPerformanceCounter(out beforeCounts);
                    }

                    for (i = firstReg_; i <= lastReg_; i++)
                    {
                        npRegSettings.pRegSettings.CalcTestStats_task(i, locateMax_, rawData_, 1);
                    }

                    if (npPerformance.pPerformance.g_RegStatsInternalEnable)
                    {
                        QueryPerformanceCounter(out afterCounts);
                        npPerformance.pPerformance.g_RegStatsInternal1 = (1000.0 * (afterCounts - beforeCounts)) / iCountFreq;
                    }
                }
                catch (Exception ex)
                {
                    npException.pException.ProcessException(ex);
                }
            });
        }
        /// <summary>
        /// Runs CalcProcessRate on a pool thread. The result is left in g_ProcessingRate_task,
        /// which ProcessImage passes to SetProcessingRate after this task has completed, so the
        /// label is set from ProcessImage's own context.
        /// </summary>
        private static Task calcProcessRate_Task(bool capturing_, bool seqPlaying_)
        {
            return Task.Run(() =>
            {
                try
                {
                    long iCountFreq = 0;
                    long beforeCounts = 0;
                    long afterCounts = 0;
                    if (npPerformance.pPerformance.g_FLoaded)
                    {
                        QueryPerformanceFrequency(out iCountFreq);
                    }
                    if (npPerformance.pPerformance.g_ProcessingRateInternalEnable)
                    {
                        QueryPerformanceCounter(out beforeCounts);
                    }

                    CalcProcessRate(capturing_, seqPlaying_);

                    if (npPerformance.pPerformance.g_ProcessingRateInternalEnable)
                    {
                        QueryPerformanceCounter(out afterCounts);
                        npPerformance.pPerformance.g_ProcessingRateInternal = (1000.0 * (afterCounts - beforeCounts)) / iCountFreq;
                    }
                }
                catch (Exception ex)
                {
                    npException.pException.ProcessException(ex);
                }
            });
        }
        /// <summary>
        /// Measures frame-to-frame change as the absolute difference between the newest history
        /// slot and the slot g_FrameRate − 1 frames earlier. It then takes the minimum of that
        /// difference inside the regions (or the whole image) and divides it by g_16BitResolution
        /// into p_Stability_task. The statistics context and result are allocated per call and
        /// freed in finally, so they are released even when a step throws.
        /// </summary>
        private static Task calcStability_Task()
        {
            return Task.Run(() =>
            {
                MIL_ID statList = MIL.M_NULL;
                MIL_ID statResult = MIL.M_NULL;
                double temp = 0;
                int histIndex = 0;

                try
                {
                    long iCountFreq = 0;
                    long beforeCounts = 0;
                    long afterCounts = 0;
                    if (npPerformance.pPerformance.g_FLoaded)
                    {
                        QueryPerformanceFrequency(out iCountFreq);
                    }
                    if (npPerformance.pPerformance.g_ImageStabilityInternalEnable)
                    {
                        QueryPerformanceCounter(out beforeCounts);
                    }

                    // p_CurrentIndex already points at the next slot to be written, so the newest
                    // frame is one behind it, wrapping from 0 to 127.
                    if (p_CurrentIndex > 0) { histIndex = p_CurrentIndex - 1; }
                    else { histIndex = IMAGE_AVG_MAX_IMAGES - 1; }
                    // The earlier slot is histIndex − (g_FrameRate − 1), wrapped into 0–127;
                    // g_FrameRate must stay within the 128-slot ring for these indexes to be
                    // valid. With g_FrameRate 30, histIndex 5 compares with 128 − (29 − 5) = 104,
                    // and histIndex 40 compares with 11. When histIndex equals g_FrameRate − 1,
                    // neither branch runs and the difference buffer keeps its earlier contents.
                    if (histIndex < nuCal.uCal.g_FrameRate - 1)
                    {
                        MIL.MimArith(p_milImageHistoryF32[histIndex], p_milImageHistoryF32[IMAGE_AVG_MAX_IMAGES - (nuCal.uCal.g_FrameRate - 1 - histIndex)], p_milStabilityImageDiffF32, (MIL_INT)(MIL.M_SUB_ABS + MIL.M_SATURATION));
                    }
                    else if (histIndex >= nuCal.uCal.g_FrameRate)
                    {
                        MIL.MimArith(p_milImageHistoryF32[histIndex], p_milImageHistoryF32[histIndex - (nuCal.uCal.g_FrameRate - 1)], p_milStabilityImageDiffF32, (MIL_INT)(MIL.M_SUB_ABS + MIL.M_SATURATION));
                    }

                    // With regions defined, the statistics are limited to g_AllRegionsMaskU1,
                    // which ProcessImage rebuilt for this frame. With none, the region is set to
                    // the full rectangle, so a mask from an earlier frame does not persist.
                    if (nuGraphics.uGraphics.g_NumRegions > 0) { MIL.MbufSetRegion(p_milStabilityImageDiffF32, nuGraphics.uGraphics.g_AllRegionsMaskU1, MIL.M_DEFAULT, (MIL_INT)(MIL.M_REGION + MIL.M_EQUAL + MIL.M_INCLUDED), MIL.M_DEFAULT); }
                    else { MIL.MbufSetRegion(p_milStabilityImageDiffF32, MIL.M_NULL, MIL.M_DEFAULT, (MIL_INT)(MIL.M_FILL_RECT + MIL.M_EQUAL + MIL.M_INCLUDED), MIL.M_DEFAULT); }
                    MIL.MimAlloc(nuMil.uMil.g_milSystem, MIL.M_STATISTICS, MIL.M_DEFAULT, ref statList);
                    MIL.MimControl(statList, (MIL_INT)MIL.M_SCALE_FACTOR, (MIL_INT)(-9997));
                    MIL.MimAllocResult(nuMil.uMil.g_milSystem, MIL.M_DEFAULT, MIL.M_STATISTICS_RESULT, ref statResult);
                    MIL.MimStatCalculate(statList, p_milStabilityImageDiffF32, statResult, MIL.M_DEFAULT);

                    // The minimum difference, divided by g_16BitResolution, becomes the stability
                    // figure, on the same count-to-degree scale that ExportTempArray uses.
                    MIL.MimGetResult(statResult, (MIL_INT)(MIL.M_MIN_VALUE + MIL.M_TYPE_SCALE), ref temp);
                    p_Stability_task = temp / nuCal.uCal.g_16BitResolution;

                    if (npPerformance.pPerformance.g_ImageStabilityInternalEnable)
                    {
                        QueryPerformanceCounter(out afterCounts);
                        npPerformance.pPerformance.g_ImageStabilityInternal = (1000.0 * (afterCounts - beforeCounts)) / iCountFreq;
                    }
                }
                catch (Exception ex)
                {
                    npException.pException.ProcessException(ex);
                }
                finally
                {
                    if (statResult != MIL.M_NULL) { MIL.MimFree(statResult); }
                    if (statList != MIL.M_NULL) { MIL.MimFree(statList); }
                }
            });
        }
        /// <summary>
        /// Processes one frame end to end and refreshes everything that depends on it. Any capture
        /// type other than noCapture first runs the capture stage: snapshot settings, calibrate on
        /// a worker, then copy the averaged frame into g_milAbsU16. noCapture reprocesses the
        /// current g_milAbsU16, as after opening a file. async_ true awaits each worker so the
        /// calling thread stays free; false blocks on Task.WaitAll. Both run the same steps in the
        /// same order. As an async void method it cannot be awaited; its exceptions go to the
        /// handler, which also clears g_ProcessImageBusy.
        /// </summary>
        public static async void ProcessImage(E_CaptureType captureType_, bool async_, bool openImageOverwrite_, bool updateStrip_) //MAJOR
        {
            bool applyETable_ = false;
            double freeTime = 0;
            long iFreeTimeCountsNew = 0;
            long iCountFreq = 0;

            try
            {
                // check conditions to prevent processing -----------------------------------------------------
                if (uMain.g_PreventProcessImageAtStartup) { return; }

                // Re-entry guard: a call arriving while an earlier one is still running or
                // awaiting returns at once, and that frame is skipped. Every exit after the flag
                // is set clears it again: the touchup/shutter return, the normal end, and the
                // catch block.
                if (g_ProcessImageBusy) { return; }
                g_ProcessImageBusy = true;


                // performance --------------------------------------------------------------------------------
                if (npPerformance.pPerformance.g_ProcessThreadsEnable)
                {
                    npPerformance.pPerformance.g_ProcessThreads = Process.GetCurrentProcess().Threads.Count;
                }
                if (npPerformance.pPerformance.g_ProcessHandlesEnable)
                {
                    npPerformance.pPerformance.g_ProcessHandles = Process.GetCurrentProcess().HandleCount;
                }
                // The frequency is read once per call, when the performance form is loaded, and
                // every timing in this run divides by it.
                if (npPerformance.pPerformance.g_FLoaded)
                {
                    QueryPerformanceFrequency(out iCountFreq);
                }

                // Free time is the gap between the end of the previous ProcessImage and the start
                // of this one. Both ends are recorded only while one of these two flags is set.
                // Gaps outside 0–100 ms, such as the first call after start-up, are dropped; the
                // rest update the same frame-rate-weighted average as PrepCapturedInternal.
                if (npPerformance.pPerformance.g_ProcessImageEnable || npPerformance.pPerformance.g_FreeTimeEnable)
                {
                    QueryPerformanceCounter(out p_ProcessImageStartCounts);
                    freeTime = 1000.0 * (p_ProcessImageStartCounts - p_ProcessImageEndCounts) / iCountFreq;
                    if (freeTime > 0 && freeTime < 100)
                    {
                        npPerformance.pPerformance.g_FreeTime = (freeTime + (nuCal.uCal.g_FrameRate - 1) * npPerformance.pPerformance.g_FreeTime) / nuCal.uCal.g_FrameRate;
                    }
                }


                // calibrate and process active process -------------------------------------------------------
                //CAPTURED TO MIL PROCESS BUFFER
                if (captureType_ != E_CaptureType.noCapture)
                {
                    // Atom cores mark the frame for touchup while the shutter controller is
                    // running its touchup process. Other cores leave g_ImageForTouchup as it is.
                    switch (nuCal.uCal.g_Core)
                    {
                        case nuCal.uCal.E_Core.Atom640:
                        case nuCal.uCal.E_Core.Atom640_75:
                        case nuCal.uCal.E_Core.Atom640_75_Sim:
                            if (npAtomSetup.pAtomSetup.g_ProcessActive == npAtomSetup.pAtomSetup.E_Process.touchup)
                            {
                                npAtomSetup.pAtomSetup.g_ImageForTouchup = true;
                            }
                            else
                            {
                                npAtomSetup.pAtomSetup.g_ImageForTouchup = false;
                            }
                            break;
                    }

                    MIL.MbufCopy(g_milProcessBufferU16, g_milProcessU16); //save original (discard erroneous appending)

                    // Cleared right after the copy. The recursion at the end of this method
                    // processes another frame only once the flag is true again, so each copy pairs
                    // with exactly one ready signal.
                    g_ProcessBufferReady = false;

                    // Snapshots of every setting the worker reads, taken on this thread before it
                    // starts. A change made by the user during processing therefore cannot reach
                    // the task half-way through a frame.
                    p_Range_task = nuCal.uCal.g_Range;
                    p_Lens_task = nuCal.uCal.g_Lens;
                    p_DetTempAvgC_task = nuCal.uCal.g_DetTempAvgC;

                    p_LensCalLoaded_task = npLensCal.pLensCal.g_FLoaded;
                    p_LensCalAddImage_task = npLensCal.pLensCal.g_AddPostNucImage;

                    p_FlipImageEnable_task = nuCal.uCal.g_FlipImageEnable;

                    p_ImageForTouchup_task = npAtomSetup.pAtomSetup.g_ImageForTouchup;

                    p_ImageAvgEnable_task = g_ImageAvgEnable;
                    p_ImageAveraging_task = g_ImageAveraging;
                    p_ClearAvgImages_task = g_ClearAvgImages;

                    p_MeanLoaded_task = npMean.pMean.g_FLoaded;
                    p_MeanEnable_task = npMean.pMean.g_MeanEnable;
                    p_MeanShowRealTime_task = npMean.pMean.g_ShowRealTime;
                    p_MeanNumImages_task = npMean.pMean.g_NumImages;


                    p_ShutterClosed_task = npAtomSetup.pAtomSetup.g_ShutterClosed;


                    long beforeCounts2 = 0;
                    if (npPerformance.pPerformance.g_PrepCapturedEnable)
                    {
                        QueryPerformanceCounter(out beforeCounts2);
                    }
                    // Awaiting yields to the caller until calibration finishes. g_ProcessImageBusy
                    // stays set meanwhile, so any ProcessImage call made in that window returns at
                    // once.
                    if (async_)
                    {
                        await prepareCapturedImage_Task(captureType_);
                    }
                    else
                    {
                        Task.WaitAll(prepareCapturedImage_Task(captureType_));
                    }

                    //COLLECT POST-NUC IMAGES
                    if (p_LensCalLoaded_task && p_LensCalAddImage_task)
                    {
                        // Uses the snapshot flags, so the count is refreshed exactly when the
                        // worker was told to add a post-NUC image.
                        npLensCal.pLensCal.g_Form.DisplayImageCount();
                    }

                    //DISPLAY NUC TEMP OFFSETS
                    if (nuCal.uCal.g_StrayCompOn)
                    {
                        if (npCalibration.pCalibration.g_FLoaded)
                        {
                            // Shows the current stray and background compensation values, to two
                            // decimals, on whichever calibration form is open.
                            npCalibration.pCalibration.g_Form.IlblStrayEnergy_Text = string.Format("{0:0.00}", nuCal.uCal.g_StrayCompOffset);
                        }
                        if (npCalL3.pCalL3.g_FLoaded)
                        {
                            npCalL3.pCalL3.g_Form.IlblStrayEnergy_Text = string.Format("{0:0.00}", nuCal.uCal.g_StrayCompOffset);
                        }
                    }
                    if (nuCal.uCal.g_BackgroundCompOn)
                    {
                        if (npCalibration.pCalibration.g_FLoaded)
                        {
                            npCalibration.pCalibration.g_Form.IlblBackgroundEnergy_Text = string.Format("{0:0.00}", nuCal.uCal.g_BackgroundCompC);
                        }
                        if (npCalL3.pCalL3.g_FLoaded)
                        {
                            npCalL3.pCalL3.g_Form.IlblBackgroundEnergy_Text = string.Format("{0:0.00}", nuCal.uCal.g_BackgroundCompC);
                        }
                    }

                    //PREPARE CAPTURED TIME
                    if (npPerformance.pPerformance.g_PrepCapturedEnable)
                    {
                        double tempPrepCap = 0;
                        QueryPerformanceCounter(out iFreeTimeCountsNew);
                        tempPrepCap = 1000.0 * (iFreeTimeCountsNew - beforeCounts2) / iCountFreq;
                        // Same 0–100 ms filter and frame-rate-weighted average as the free-time
                        // figure, here covering snapshot, worker and the form updates above.
                        if (tempPrepCap > 0 && tempPrepCap < 100)
                        {
                            npPerformance.pPerformance.g_PrepCaptured = (tempPrepCap + (nuCal.uCal.g_FrameRate - 1) * npPerformance.pPerformance.g_PrepCaptured) / nuCal.uCal.g_FrameRate;
                        }
                    }

                    //UPDATE CAPTUREDMEAN BUTTON IMAGE COUNT
                    if (p_MeanLoaded_task && p_MeanEnable_task)
                    {
                        npMean.pMean.g_Form.DisplayImageCount();
                    }

                    //RETURN IMMEDIATELY IF IMAGE IS USED FOR TOUCHUP OR SHUTTER IS CLOSED
                    if (npAtomSetup.pAtomSetup.g_ImageForTouchup || npAtomSetup.pAtomSetup.g_ShutterClosed)
                    {
                        // Touchup and closed-shutter frames stop here, after calibration but
                        // before g_milAbsU16 is overwritten and before g_ProcessID advances, so
                        // the final image, region stats and display keep the previous frame. The
                        // check reads the live flags, not the snapshot.
                        nuCal.uCal.g_Api_NewCapturedImage = false;
                        g_ProcessImageBusy = false;
                        return;
                    }

                    //SHOW RANGE EXCEEDED COLORS
                    if (npUserPref.pUserPref.g_ShowRangeExceeded)
                    {
                        nuCal.uCal.DisplayRangeExceededColor();
                    }

                    //save PreBprFixed image for ImageReview and completed tests
                    MIL.MbufCopy(g_milCaptureU16, g_milAbsU16); //capture
                }

            
                // imaging processing pipeline ----------------------------------------------------------------
                g_ProcessID++;

                //CREATE ALL REGIONS MASK ONCE PER PROCESSED IMAGE
                long beforeCounts3 = 0;
                // The union mask of all regions is rebuilt before anything else in the pipeline
                // runs, so that calcStability_Task, which limits its statistics to
                // g_AllRegionsMaskU1, sees the regions as they are for this frame.
                if (npPerformance.pPerformance.g_AllRegionsMaskEnable)
                {
                    QueryPerformanceCounter(out beforeCounts3);
                }
                nuGraphics.uGraphics.CreateAllRegionsMask();
                if (npPerformance.pPerformance.g_AllRegionsMaskEnable)
                {
                    QueryPerformanceCounter(out iFreeTimeCountsNew);
                    npPerformance.pPerformance.g_AllRegionsMask = (1000.0 * (iFreeTimeCountsNew - beforeCounts3)) / iCountFreq;
                }

                //SETUP ACTIVE EMISSIVITY TABE
                if (npETable.pETable.g_FLoaded)
                {
                    // applyETable_ ends up true only when the table form is loaded and a table is
                    // active. The chosen table is then staged into g_milActiveU16_task before
                    // either subtraction branch applies it.
                    applyETable_ = false;
                    if (npETable.pETable.g_ActiveTable != npETable.pETable.E_ActiveTable.none)
                    {
                        applyETable_ = true;
                        switch (npETable.pETable.g_ActiveTable)
                        {
                            case npETable.pETable.E_ActiveTable.single1:
                                MIL.MbufCopy(npETable.pETable.g_milSingle1U16, npETable.pETable.g_milActiveU16_task);
                                break;
                            case npETable.pETable.E_ActiveTable.single2:
                                MIL.MbufCopy(npETable.pETable.g_milSingle2U16, npETable.pETable.g_milActiveU16_task);
                                break;
                            case npETable.pETable.E_ActiveTable.double_:
                                MIL.MbufCopy(npETable.pETable.g_milDoubleU16, npETable.pETable.g_milActiveU16_task);
                                break;
                            case npETable.pETable.E_ActiveTable.file:
                                MIL.MbufCopy(npETable.pETable.g_milOpenFileU16, npETable.pETable.g_milActiveU16_task);
                                break;
                        }
                    }
                }


                //subtraction ON: process active images, show subtracted image on form
                if (g_SubMode == E_SubtractMode.on)
                {
                    // When no reference exists, the first frame processed in subtraction mode
                    // becomes the reference, so the first subtraction result is zero difference,
                    // stored as g_16Bit0.
                    if (!g_RefExists)
                    {
                        MIL.MbufCopy(g_milAbsU16, g_milRefU16);
                        g_RefExists = true;
                    }

                    // Both frames are converted to float before any correction, so the emissivity
                    // steps and the subtraction work on values not bounded by 16-bit integers.
                    MIL.MbufCopy(g_milAbsU16, p_milImage1F32);
                    MIL.MbufCopy(g_milRefU16, p_milImage2F32);
                    if (applyETable_)
                    {
                        long beforeCounts4 = 0;
                        if (npPerformance.pPerformance.g_EmissTableInternalEnable)
                        {
                            QueryPerformanceCounter(out beforeCounts4);
                        }

                        // Both frames pass through the one g_milETabF32_task buffer: each is
                        // copied in, the table task runs, and the result is copied back. The
                        // absolute and reference frames must therefore be handled one after the
                        // other, never in parallel.
                        MIL.MbufCopy(p_milImage1F32, npETable.pETable.g_milETabF32_task);
                        if (async_)
                        {
                            await npETable.pETable.ApplyActiveTable_Task(npESettings.pESettings.g_BackgroundTempC, npETable.pETable.g_ActiveTable, npETable.pETable.g_AmbientCorrectExists, npETable.pETable.g_UseAmbientCorrect, npETable.pETable.g_AmbientCorrectTable);
                        }
                        else
                        {
                            Task.WaitAll(npETable.pETable.ApplyActiveTable_Task(npESettings.pESettings.g_BackgroundTempC, npETable.pETable.g_ActiveTable, npETable.pETable.g_AmbientCorrectExists, npETable.pETable.g_UseAmbientCorrect, npETable.pETable.g_AmbientCorrectTable));
                        }
                        MIL.MbufCopy(npETable.pETable.g_milETabF32_task, p_milImage1F32);

                        MIL.MbufCopy(p_milImage2F32, npETable.pETable.g_milETabF32_task);
                        if (async_)
                        {
                            await npETable.pETable.ApplyActiveTable_Task(npESettings.pESettings.g_BackgroundTempC, npETable.pETable.g_ActiveTable, npETable.pETable.g_AmbientCorrectExists, npETable.pETable.g_UseAmbientCorrect, npETable.pETable.g_AmbientCorrectTable);
                        }
                        else
                        {
                            Task.WaitAll(npETable.pETable.ApplyActiveTable_Task(npESettings.pESettings.g_BackgroundTempC, npETable.pETable.g_ActiveTable, npETable.pETable.g_AmbientCorrectExists, npETable.pETable.g_UseAmbientCorrect, npETable.pETable.g_AmbientCorrectTable));
                        }
                        MIL.MbufCopy(npETable.pETable.g_milETabF32_task, p_milImage2F32);


                        if (npPerformance.pPerformance.g_EmissTableInternalEnable)
                        {
                            QueryPerformanceCounter(out iFreeTimeCountsNew);
                            npPerformance.pPerformance.g_EmissTableInternal = (1000.0 * (iFreeTimeCountsNew - beforeCounts4)) / iCountFreq;
                        }
                    }

                    //EMISS TABLE LOOKUP (ON)
                    long beforeCounts5 = 0;
                    if (npPerformance.pPerformance.g_EmissTableEnable)
                    {
                        QueryPerformanceCounter(out beforeCounts5);
                    }

                    // Per-region emissivity is prepared for the current region count and then
                    // applied to the absolute frame and the reference in turn, so their difference
                    // is taken between identically corrected images.
                    npRegSettings.pRegSettings.SetupForApplyRegEmiss(nuGraphics.uGraphics.g_NumRegions);
                    if (async_)
                    {
                        await npRegSettings.pRegSettings.ApplyEmissLookup_Task(nuGraphics.uGraphics.g_NumRegions, p_milImage1F32);
                        await npRegSettings.pRegSettings.ApplyEmissLookup_Task(nuGraphics.uGraphics.g_NumRegions, p_milImage2F32);
                    }
                    else
                    {
                        Task.WaitAll(npRegSettings.pRegSettings.ApplyEmissLookup_Task(nuGraphics.uGraphics.g_NumRegions, p_milImage1F32));
                        Task.WaitAll(npRegSettings.pRegSettings.ApplyEmissLookup_Task(nuGraphics.uGraphics.g_NumRegions, p_milImage2F32));
                    }

                    if (npPerformance.pPerformance.g_EmissTableEnable)
                    {
                        QueryPerformanceCounter(out iFreeTimeCountsNew);
                        npPerformance.pPerformance.g_EmissTable = (1000.0 * (iFreeTimeCountsNew - beforeCounts5)) / iCountFreq;
                    }

                    //SUBTRACT
                    MIL.MimArith(p_milImage1F32, p_milImage2F32, p_milImage3F32, (MIL_INT)(MIL.M_SUB + MIL.M_SATURATION));
                    // The difference is shifted up by g_16Bit0 so zero difference lands on the
                    // level exports read as 0 degrees. Negative differences smaller than g_16Bit0
                    // then stay above zero: an absolute frame 500 counts below the reference gives
                    // g_16Bit0 − 500.
                    MIL.MimArith(p_milImage3F32, nuCal.uCal.g_16Bit0, p_milImage3F32, (MIL_INT)MIL.M_ADD_CONST + (MIL_INT)MIL.M_SATURATION);

                    //SMOOTH IMAGE
                    if (npImageProc.pImageProc.g_NoiseReduction != npImageProc.pImageProc.E_NoiseReduction.none || npImageProc.pImageProc.g_SmoothEnable || npImageProc.pImageProc.g_FreqDenoiseEnable)
                    {
                        // Noise reduction, smoothing and frequency denoising share one pass
                        // through ApplyImageProcessing_Task on g_milSmoothU16_task. When none of
                        // them is enabled, the difference goes straight to the final image.
                        long beforeCounts6 = 0;
                        if (npPerformance.pPerformance.g_SmoothingEnable)
                        {
                            QueryPerformanceCounter(out beforeCounts6);
                        }

                        MIL.MbufCopy(p_milImage3F32, npImageProc.pImageProc.g_milSmoothU16_task);
                        if (async_)
                        {
                            await npImageProc.pImageProc.ApplyImageProcessing_Task(npImageProc.pImageProc.g_milSmoothU16_task);
                        }
                        else
                        {
                            Task.WaitAll(npImageProc.pImageProc.ApplyImageProcessing_Task(npImageProc.pImageProc.g_milSmoothU16_task));
                        }

                        if (npPerformance.pPerformance.g_SmoothingEnable)
                        {
                            QueryPerformanceCounter(out iFreeTimeCountsNew);
                            npPerformance.pPerformance.g_Smoothing = (1000.0 * (iFreeTimeCountsNew - beforeCounts6)) / iCountFreq;
                        }

                        MIL.MbufCopy(npImageProc.pImageProc.g_milSmoothU16_task, g_milFinalU16); //final image
                    }
                    else
                    {
                        MIL.MbufCopy(p_milImage3F32, g_milFinalU16); //final image
                    }
                }

                //subtraction OFF: process active images, show on form
                else if (g_SubMode == E_SubtractMode.off)
                {
                    // Without subtraction, only the absolute frame is corrected, and no g_16Bit0
                    // offset is added on this path before it becomes the final image.
                    MIL.MbufCopy(g_milAbsU16, p_milImage1F32);
                    if (applyETable_)
                    {
                        long beforeCounts7 = 0;
                        if (npPerformance.pPerformance.g_EmissTableInternalEnable)
                        {
                            QueryPerformanceCounter(out beforeCounts7);
                        }

                        // The ambient-correction image is staged only when a correction exists, is
                        // switched on and belongs to the active table. The subtraction path never
                        // stages it.
                        if (npETable.pETable.g_AmbientCorrectExists && npETable.pETable.g_UseAmbientCorrect && npETable.pETable.g_ActiveTable == npETable.pETable.g_AmbientCorrectTable)
                        {
                            MIL.MbufCopy(npETable.pETable.g_milAmbientF32, npETable.pETable.g_milAmbientF32_task);
                        }

                        MIL.MbufCopy(p_milImage1F32, npETable.pETable.g_milETabF32_task);
                        if (async_)
                        {
                            await npETable.pETable.ApplyActiveTable_Task(npESettings.pESettings.g_BackgroundTempC, npETable.pETable.g_ActiveTable, npETable.pETable.g_AmbientCorrectExists, npETable.pETable.g_UseAmbientCorrect, npETable.pETable.g_AmbientCorrectTable);
                        }
                        else
                        {
                            Task.WaitAll(npETable.pETable.ApplyActiveTable_Task(npESettings.pESettings.g_BackgroundTempC, npETable.pETable.g_ActiveTable, npETable.pETable.g_AmbientCorrectExists, npETable.pETable.g_UseAmbientCorrect, npETable.pETable.g_AmbientCorrectTable));
                        }
                        MIL.MbufCopy(npETable.pETable.g_milETabF32_task, p_milImage1F32);

                        if (npPerformance.pPerformance.g_EmissTableInternalEnable)
                        {
                            QueryPerformanceCounter(out iFreeTimeCountsNew);
                            npPerformance.pPerformance.g_EmissTableInternal = (1000.0 * (iFreeTimeCountsNew - beforeCounts7)) / iCountFreq;
                        }
                    }

                    //EMISS TABLE LOOKUP (OFF)
                    if (npLicense.pLicense.g_Thermoscreen == false)
                    {
                        // Thermoscreen licences skip the per-region emissivity lookup on this
                        // path, whereas the subtraction path applies it for every licence.
                        long beforeCounts8 = 0;
                        if (npPerformance.pPerformance.g_EmissTableEnable)
                        {
                            QueryPerformanceCounter(out beforeCounts8);
                        }
                        npRegSettings.pRegSettings.SetupForApplyRegEmiss(nuGraphics.uGraphics.g_NumRegions);
                        if (async_)
                        {
                            await npRegSettings.pRegSettings.ApplyEmissLookup_Task(nuGraphics.uGraphics.g_NumRegions, p_milImage1F32);
                        }
                        else
                        {
                            Task.WaitAll(npRegSettings.pRegSettings.ApplyEmissLookup_Task(nuGraphics.uGraphics.g_NumRegions, p_milImage1F32));
                        }

                        if (npPerformance.pPerformance.g_EmissTableEnable)
                        {
                            QueryPerformanceCounter(out iFreeTimeCountsNew);
                            npPerformance.pPerformance.g_EmissTable = (1000.0 * (iFreeTimeCountsNew - beforeCounts8)) / iCountFreq;
                        }
                    }

                    //SMOOTH IMAGE
                    if (npImageProc.pImageProc.g_NoiseReduction != npImageProc.pImageProc.E_NoiseReduction.none || npImageProc.pImageProc.g_SmoothEnable || npImageProc.pImageProc.g_FreqDenoiseEnable)
                    {
                        long beforeCounts9 = 0;
                        if (npPerformance.pPerformance.g_SmoothingEnable)
                        {
                            QueryPerformanceCounter(out beforeCounts9);
                        }

                        MIL.MbufCopy(p_milImage1F32, npImageProc.pImageProc.g_milSmoothU16_task);
                        if (async_)
                        {
                            await npImageProc.pImageProc.ApplyImageProcessing_Task(npImageProc.pImageProc.g_milSmoothU16_task);
                        }
                        else
                        {
                            Task.WaitAll(npImageProc.pImageProc.ApplyImageProcessing_Task(npImageProc.pImageProc.g_milSmoothU16_task));
                        }

                        if (npPerformance.pPerformance.g_SmoothingEnable)
                        {
                            QueryPerformanceCounter(out iFreeTimeCountsNew);
                            npPerformance.pPerformance.g_Smoothing = (1000.0 * (iFreeTimeCountsNew - beforeCounts9)) / iCountFreq;
                        }

                        MIL.MbufCopy(npImageProc.pImageProc.g_milSmoothU16_task, g_milFinalU16); //final image
                    }
                    else
                    {
                        MIL.MbufCopy(p_milImage1F32, g_milFinalU16); //final image
                    }
                }


                // region stats -------------------------------------------------------------------------------
                //ALL REGIONS DATA
                if (nuGraphics.uGraphics.g_NumRegions > 0)
                {
                    long beforeCounts10 = 0;
                    if (npPerformance.pPerformance.g_RegStatsEnable)
                    {
                        QueryPerformanceCounter(out beforeCounts10);
                    }

                    // SetupForStats runs on this thread before either worker starts. AssignStats
                    // runs after both have finished, so the workers never overlap with either
                    // call.
                    npRegSettings.pRegSettings.SetupForStats(nuGraphics.uGraphics.g_NumRegions);
                    // Regions are split between two workers: slot 0 takes the first ceil(n/2) and
                    // slot 1 the rest. For example, 7 regions run as 0–3 and 4–6, and a single
                    // region runs on slot 0 alone. Region counts above 10 match no case, so no
                    // worker runs before AssignStats.
                    switch (nuGraphics.uGraphics.g_NumRegions)
                    {
                        case 1:
                            if (async_)
                            {
                                await calcTestStats_Task0(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 0, 0);
                            }
                            else
                            {
                                Task.WaitAll(calcTestStats_Task0(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 0, 0));
                            }
                            break;
                        case 2:
                            if (async_)
                            {
                                await Task.WhenAll(calcTestStats_Task0(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 0, 0),
                                                    calcTestStats_Task1(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 1, 1));
                            }
                            else
                            {
                                Task.WaitAll(calcTestStats_Task0(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 0, 0),
                                                    calcTestStats_Task1(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 1, 1));
                            }
                            break;
                        case 3:
                            if (async_)
                            {
                                await Task.WhenAll(calcTestStats_Task0(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 0, 1),
                                                    calcTestStats_Task1(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 2, 2));
                            }
                            else
                            {
                                Task.WaitAll(calcTestStats_Task0(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 0, 1),
                                                    calcTestStats_Task1(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 2, 2));
                            }
                            break;
                        case 4:
                            if (async_)
                            {
                                await Task.WhenAll(calcTestStats_Task0(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 0, 1),
                                                    calcTestStats_Task1(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 2, 3));
                            }
                            else
                            {
                                Task.WaitAll(calcTestStats_Task0(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 0, 1),
                                                    calcTestStats_Task1(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 2, 3));
                            }
                            break;
                        case 5:
                            if (async_)
                            {
                                await Task.WhenAll(calcTestStats_Task0(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 0, 2),
                                                    calcTestStats_Task1(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 3, 4));
                            }
                            else
                            {
                                Task.WaitAll(calcTestStats_Task0(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 0, 2),
                                                    calcTestStats_Task1(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 3, 4));
                            }
                            break;
                        case 6:
                            if (async_)
                            {
                                await Task.WhenAll(calcTestStats_Task0(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 0, 2),
                                                    calcTestStats_Task1(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 3, 5));
                            }
                            else
                            {
                                Task.WaitAll(calcTestStats_Task0(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 0, 2),
                                                    calcTestStats_Task1(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 3, 5));
                            }
                            break;
                        case 7:
                            if (async_)
                            {
                                await Task.WhenAll(calcTestStats_Task0(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 0, 3),
                                                    calcTestStats_Task1(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 4, 6));
                            }
                            else
                            {
                                Task.WaitAll(calcTestStats_Task0(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 0, 3),
                                                    calcTestStats_Task1(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 4, 6));
                            }
                            break;
                        case 8:
                            if (async_)
                            {
                                await Task.WhenAll(calcTestStats_Task0(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 0, 3),
                                                    calcTestStats_Task1(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 4, 7));
                            }
                            else
                            {
                                Task.WaitAll(calcTestStats_Task0(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 0, 3),
                                                    calcTestStats_Task1(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 4, 7));
                            }
                            break;
                        case 9:
                            if (async_)
                            {
                                await Task.WhenAll(calcTestStats_Task0(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 0, 4),
                                                    calcTestStats_Task1(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 5, 8));
                            }
                            else
                            {
                                Task.WaitAll(calcTestStats_Task0(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 0, 4),
                                                    calcTestStats_Task1(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 5, 8));
                            }
                            break;
                        case 10:
                            if (async_)
                            {
                                await Task.WhenAll(calcTestStats_Task0(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 0, 4),
                                                    calcTestStats_Task1(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 5, 9));
                            }
                            else
                            {
                                Task.WaitAll(calcTestStats_Task0(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 0, 4),
                                                    calcTestStats_Task1(nuGraphics.uGraphics.g_LocateRegMax, nuCal.uCal.g_RawDataDisplayOn, 5, 9));
                            }
                            break;
                    }

                    //assign calc'ed values to reg structure
                    npRegSettings.pRegSettings.AssignStats(nuGraphics.uGraphics.g_NumRegions, nuGraphics.uGraphics.g_LocateRegMax);

                    if (npPerformance.pPerformance.g_RegStatsEnable)
                    {
                        QueryPerformanceCounter(out iFreeTimeCountsNew);
                        npPerformance.pPerformance.g_RegStats = (1000.0 * (iFreeTimeCountsNew - beforeCounts10)) / iCountFreq;
                    }
                }


                // forms and test processing ------------------------------------------------------------------
                //test all regions
                if (npLicense.pLicense.g_Thermoscreen)
                {
                    // Thermoscreen only redraws the region statistics here; other licences run
                    // TestAllRegions, timed separately.
                    uMain.VUi.DisplayAllTestStats();
                }
                else
                {
                    long beforeCounts11 = 0;
                    if (npPerformance.pPerformance.g_TestAllRegionsEnable)
                    {
                        QueryPerformanceCounter(out beforeCounts11);
                    }
                    npRegSettings.pRegSettings.TestAllRegions();
                    if (npPerformance.pPerformance.g_TestAllRegionsEnable)
                    {
                        QueryPerformanceCounter(out iFreeTimeCountsNew);
                        npPerformance.pPerformance.g_TestAllRegions = (1000.0 * (iFreeTimeCountsNew - beforeCounts11)) / iCountFreq;
                    }
                }

                //update regional info std dev
                if (npRegInfo.pRegInfo.g_FLoaded && nuGraphics.uGraphics.g_RegSelected >= 0)
                {
                    // Standard deviation is refreshed only when the region-info form is open and a
                    // region is selected, that is, when the index is 0 or above.
                    npRegInfo.pRegInfo.ReadAndDisplayStdDev();
                }

                //update noise form
                if (npNoise.pNoise.g_FLoaded)
                {
                    npNoise.pNoise.g_Form.CalcDisplayNoise();
                }

                //process ts images, after region processing so screen regions can be used
                if (npLicense.pLicense.g_Thermoscreen)
                {
                    // Face and movement detection run only on live capture. The body-core estimate
                    // and the pass/fail display also run for opened or replayed images. The manual
                    // branch always detects face blobs again.
                    nuTs.uTs.FindMaxInImage();
                    if (npTsSetup.pTsSetup.g_Autoscreen)
                    {
                        if (g_Capturing)
                        {
                            nuTs.uTs.ASDetectFaceAndMovement();
                        }
                        nuTs.uTs.DisplayBodyCoreEstimate();
                        nuTs.uTs.ASDisplayPassFail();
                    }
                    else
                    {
                        nuTs.uTs.ManDetectFaceBlobs();
                        nuTs.uTs.DisplayBodyCoreEstimate();
                        nuTs.uTs.ManDisplayPassFail();

                    }
                }

                //process tmc faillist
                if (npTmcUi.pTmcUi.g_FLoaded && !g_Capturing && npTmcUi.pTmcUi.g_Form.Ilist_MilResults_Count > 0 && (npTmcUi.pTmcUi.g_Form.ItabTmc_SelectedIndex == Convert.ToInt32(npTmcUi.pTmcUi.E_TmcUiTab.testResults)))
                {
                    // Failure-site analysis runs only on a still image, not while capturing, when
                    // the test-results tab is selected and holds at least one result.
                    npTmcUi.pTmcUi.g_Form.AnalyzeFailureSites();
                }


                // update graphs ------------------------------------------------------------------------------
                long iCountLo = 0;
                long iCountHi = 0;
                if (npPerformance.pPerformance.g_UpdateGraphsEnable)
                {
                    QueryPerformanceCounter(out iCountLo);
                }

                //update histogram
                if (npHisto.pHisto.g_FLoaded)
                {
                    npHisto.pHisto.g_Form.CalcAndGraphHistogram();
                }

                //update line
                if (npLineProf.pLineProf.g_FLoaded)
                {
                    npLineProf.pLineProf.g_Form.CalcAndGraphLineProfile();
                }

                //update strip with most recent image
                if (updateStrip_ && npStripChart.pStripChart.g_FLoaded && npStripChart.pStripChart.g_Plotting)
                {
                    // The strip chart gains a point only from live capture or sequence playback,
                    // and only when the caller passes updateStrip_. ProcessOpenedImage and
                    // Set_SubtractMode pass false, so opened images never add points.
                    if (nuSeq.uSeq.g_IsPlaying || g_Capturing)
                    {
                        npStripChart.pStripChart.g_Form.CalcAndGraphStripChart();
                    }
                }

                if (npPerformance.pPerformance.g_UpdateGraphsEnable)
                {
                    QueryPerformanceCounter(out iCountHi);
                    // One timing covers the histogram, line profile and strip chart together.
                    npPerformance.pPerformance.g_UpdateGraphs = (1000.0 * (iCountHi - iCountLo)) / iCountFreq;
                }


                // update spot cursor and overlay -------------------------------------------------------------
                long beforeCounts12 = 0;
                if (npPerformance.pPerformance.g_SpotCursorEnable)
                {
                    QueryPerformanceCounter(out beforeCounts12);
                }

                //update spot cursor pos and temp
                if (nuDisplay.uDisplay.g_SelectedTool == nuDisplay.uDisplay.E_SelectedTool.cursorTemp)
                {
                    uMain.VUi.DisplaySpotCursorValue(0, 0, false);
                }
                if (npPerformance.pPerformance.g_SpotCursorEnable)
                {
                    QueryPerformanceCounter(out iCountHi);
                    npPerformance.pPerformance.g_SpotCursor = (1000.0 * (iCountHi - beforeCounts12)) / iCountFreq;
                }

                //create overlay image: merge with original image
                if (nuDisplay.uDisplay.g_ShowOverlay)
                {
                    long beforeCounts13 = 0;
                    if (npPerformance.pPerformance.g_MergeOverlayEnable)
                    {
                        QueryPerformanceCounter(out beforeCounts13);
                    }
                    nuDisplay.uDisplay.Set_Overlay(true);
                    if (npPerformance.pPerformance.g_MergeOverlayEnable)
                    {
                        QueryPerformanceCounter(out iCountHi);
                        npPerformance.pPerformance.g_MergeOverlay = (1000.0 * (iCountHi - beforeCounts13)) / iCountFreq;
                    }
                }


                // other tasks --------------------------------------------------------------------------------
                if (openImageOverwrite_)
                {
                    // Only calls that pass openImageOverwrite_ stamp the frame with the current
                    // time and background temperature; live recursion passes true. SaveImage later
                    // writes both values into the file header. Format G is the current culture's
                    // short date with long time.
                    uMain.VUi.IstaImage_Enabled = false;
                    g_DateCaptured = DateTime.Now;
                    uMain.VUi.IlblImageDate_Text = string.Format("{0:G}", g_DateCaptured);
                    g_BkgndTempCImage = npESettings.pESettings.g_BackgroundTempC;
                    uMain.VUi.IlblImageBackgroundTemp_Text = string.Format(npUserPref.pUserPref.g_TempResString, nuUtility.uUtility.MetricToCurrUnits_TempNoSub(g_BkgndTempCImage)) + nuUtility.uUtility.g_DegreeString;
                }

                long beforeCounts15 = 0;
                if (npPerformance.pPerformance.g_ProcessingRateEnable)
                {
                    QueryPerformanceCounter(out beforeCounts15);
                }
                // The rate is computed on a worker and applied below via SetProcessingRate, after
                // the task finishes.
                if (async_)
                {
                    await calcProcessRate_Task(g_Capturing, nuSeq.uSeq.g_IsPlaying);
                }
                else
                {
                    Task.WaitAll(calcProcessRate_Task(g_Capturing, nuSeq.uSeq.g_IsPlaying));
                }
                // While neither capturing nor playing a sequence, CalcProcessRate leaves 0 here,
                // which SetProcessingRate shows as Off.
                SetProcessingRate(g_ProcessingRate_task);
                if (npPerformance.pPerformance.g_ProcessingRateEnable)
                {
                    QueryPerformanceCounter(out iFreeTimeCountsNew);
                    npPerformance.pPerformance.g_ProcessingRate = (1000.0 * (iFreeTimeCountsNew - beforeCounts15)) / iCountFreq;
                }

                //calc stability
                if (g_Capturing && npTmcUi.pTmcUi.g_FLoaded && !npTmcUi.pTmcUi.g_TestInProgress && npTmcUi.pTmcUi.g_Form.ItabTmc_SelectedIndex == Convert.ToInt32(npTmcUi.pTmcUi.E_TmcUiTab.newTest))
                {
                    // Stability is measured only during live capture, on the new-test tab of the
                    // comparison form, with no test running. It reads the history ring that live
                    // frames fill.
                    long beforeCounts16 = 0;
                    if (npPerformance.pPerformance.g_ImageStabilityEnable)
                    {
                        QueryPerformanceCounter(out beforeCounts16);
                    }
                    if (async_)
                    {
                        await calcStability_Task();
                    }
                    else
                    {
                        Task.WaitAll(calcStability_Task());
                    }
                    if (npTmcUi.pTmcUi.g_FLoaded)
                    {
                        npTmcUi.pTmcUi.g_Form.IlblImageStability_Text = string.Format("{0:0.00}", nuUtility.uUtility.MetricToCurrUnits_TempDelta(p_Stability_task)) + nuUtility.uUtility.g_DegreeString;
                    }
                    if (npPerformance.pPerformance.g_ImageStabilityEnable)
                    {
                        QueryPerformanceCounter(out iFreeTimeCountsNew);
                        npPerformance.pPerformance.g_ImageStability = (1000.0 * (iFreeTimeCountsNew - beforeCounts16)) / iCountFreq;
                    }
                }

                //process test option images
                processTests();


                // create graphics form data -----------------------------------------------------------------
                long beforeCounts17 = 0;
                if (npPerformance.pPerformance.g_CreateGraphicsEnable)
                {
                    QueryPerformanceCounter(out beforeCounts17);
                }

                // Graphics for all failure sites are rebuilt after the tests and stability steps,
                // so they show this frame's results.
                nuGraphics.uGraphics.CreateAllGraphicsUI(nuGraphics.uGraphics.E_FailSites.viewAll);

                if (npPerformance.pPerformance.g_CreateGraphicsEnable)
                {
                    QueryPerformanceCounter(out iFreeTimeCountsNew);
                    npPerformance.pPerformance.g_CreateGraphics = (1000.0 * (iFreeTimeCountsNew - beforeCounts17)) / iCountFreq;
                }


                // final display update to screen -------------------------------------------------------------
                MIL.MdispControl(nuDisplay.uDisplay.g_milDisplay, (MIL_INT)MIL.M_UPDATE, (MIL_INT)MIL.M_DISABLE);
                // The final image reaches the screen only through this copy into
                // g_milDispImageU16. The copy is made with display updating switched off, and
                // EnableImageUpdates switches it back on.
                MIL.MbufCopy(g_milFinalU16, nuDisplay.uDisplay.g_milDispImageU16);
                nuDisplay.uDisplay.EnableImageUpdates();


                // performance and timestamp ------------------------------------------------------------------
                if (npPerformance.pPerformance.g_ProcessImageEnable || npPerformance.pPerformance.g_FreeTimeEnable)
                {
                    // This end count also serves as the starting point of the next call's
                    // free-time gap.
                    QueryPerformanceCounter(out p_ProcessImageEndCounts);
                    npPerformance.pPerformance.g_ProcessImage = (1000.0 * (p_ProcessImageEndCounts - p_ProcessImageStartCounts)) / iCountFreq;
                }

                if (npPerformance.pPerformance.g_FLoaded)
                {
                    npPerformance.pPerformance.DisplayTiming();
                }

                //update auto scale each bar if capturing and enough time has passed
                if (nuPalette.uPalette.g_AutoScaleEach && g_Capturing)
                {
                    // Auto-scaling runs at most once per 1000 ms of live capture. The timer
                    // restarts only when AutoScaleEach reports success, so a failed attempt is
                    // retried on the next frame. The frequency is read again because iCountFreq is
                    // still 0 when the performance form is not loaded.
                    long iCounts = 0;
                    QueryPerformanceCounter(out iCounts);
                    QueryPerformanceFrequency(out iCountFreq);
                    double milliSeconds = 1000.0 * (iCounts - p_PalAutoScaleEach_PrevCounts) / iCountFreq;
                    if (milliSeconds >= 1000.0)
                    {
                        if (nuPalette.uPalette.AutoScaleEach() == true)
                        {
                            p_PalAutoScaleEach_PrevCounts = iCounts;
                        }
                    }
                }

                // Cleared before the recursion below; otherwise the nested call would hit the
                // guard and return immediately.
                g_ProcessImageBusy = false;

                // capture recursion --------------------------------------------------------------------------
                if (g_Capturing)
                {
                    // Live capture chains frames by recursion. If another frame became ready while
                    // this one was processed, it is processed now with async, timestamping and
                    // strip updates on. Only the listed thermal cores chain this way; L3320 does
                    // not. Application.DoEvents lets queued UI messages run between frames. The
                    // nested call is not awaited: it returns at its first await and finishes on
                    // its own.
                    if (captureType_ == E_CaptureType.thermal)
                    {
                        switch (nuCal.uCal.g_Core)
                        {
                            case nuCal.uCal.E_Core.Atto640:
                            case nuCal.uCal.E_Core.Atto1280:
                            case nuCal.uCal.E_Core.Atom640:
                            case nuCal.uCal.E_Core.Atom640_75:
                            case nuCal.uCal.E_Core.Atom640_75_Sim:
                            case nuCal.uCal.E_Core.Pico640:
                            case nuCal.uCal.E_Core.Atto320:
                                if (g_ProcessBufferReady == true)
                                {
                                    Application.DoEvents();
                                    ProcessImage(captureType_, true, true, true);
                                }
                                break;
                        }
                    }
                    else if (captureType_ == E_CaptureType.pem)
                    {
                        if (g_ProcessBufferReady == true)
                        {
                            Application.DoEvents();
                            ProcessImage(captureType_, true, true, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Clearing the guard here stops one failed frame from blocking all later
                // processing.
                npException.pException.ProcessException(ex);
                g_ProcessImageBusy = false;
            }
        }
        /// <summary>
        /// Feeds the current frame to whichever test is running. A thermal model comparison test
        /// takes precedence; otherwise a lock-in test and sequence recording can both use the
        /// frame. Every call ends by copying g_milCalU16 to g_milPrevCalU16, whether or not a test
        /// ran.
        /// </summary>
        private static void processTests() //VIEW
        {
            try
            {
                //thermal model comparison test
                if (npTmcUi.pTmcUi.g_FLoaded && npTmcUi.pTmcUi.g_TestInProgress)
                {
                    npTmcUi.pTmcUi.g_Form.ProcessTestImage();
                }
                //lit test or image seq           
                else if (npLitUi.pLitUi.g_TestInProgress || nuSeq.uSeq.g_IsRecording)
                {
                    if (npLitUi.pLitUi.g_FLoaded && npLitUi.pLitUi.g_TestInProgress)
                    {
                        npLitUi.pLitUi.g_Form.ProcessNewImage();
                    }

                    if (nuSeq.uSeq.g_IsRecording)
                    {
                        //check image sequence max
                        if (nuSeq.uSeq.List_milSeqU16.Count >= nuSeq.uSeq.g_MaxImages)
                        {

                            // Recording stops once the list holds g_MaxImages images, and the
                            // frame that finds the limit reached is not recorded.
                            nuSeq.uSeq.Set_SeqButton(nuSeq.uSeq.E_SeqButton.record, false);
                            nuUtility.uUtility.ShowInfoMessage("The maximum allowable sequence images (" + Convert.ToString(nuSeq.uSeq.g_MaxImages) + ") has been recorded.", "Image Sequence Recording Stopped");
                        }
                        //check violation recording
                        else if (npTsViol.pTsViol.g_IsRecordingFail == true && (nuSeq.uSeq.List_milSeqU16.Count >= (npTsAdv.pTsAdv.g_TimeBetweenViolations * npTsViol.pTsViol.g_FailRecRate)))
                        {
                            // Violation recording stops after g_TimeBetweenViolations ×
                            // g_FailRecRate images, for example 10 × 5 = 50, without recording the
                            // frame that reaches that count.
                            nuSeq.uSeq.Set_SeqButton(nuSeq.uSeq.E_SeqButton.record, false);
                        }
                        //else process relays and record image
                        else
                        {
                            //run pass transitioned relays if not 100% recording while lit
                            if (npRelay.pRelay.g_EnableAllRelays_Seq && npLitUi.pLitUi.g_TestInProgress == false)
                            {
                                // Sequence relays run here only when no lock-in test is in
                                // progress.
                                npRelay.pRelay.ProcessRelays(npRelay.pRelay.E_TestType.seq);
                            }

                            nuSeq.uSeq.RecordTimedImage();
                        }
                    }
                }

                //refresh calibrated image so changes in emiss table will calc properly
                MIL.MbufCopy(nuCal.uCal.g_milCalU16, nuCal.uCal.g_milPrevCalU16);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }
        /// <summary>
        /// Keeps a running sum over the last 2^(imgAvg_+1) frames in the 128-slot history ring and
        /// writes either the average or the plain calibrated frame to g_milCaptureU16. The sum is
        /// updated incrementally: the new frame is added and the frame leaving the window is
        /// subtracted, so each frame costs two arithmetic passes whatever the window size. It runs
        /// on the worker task; only this method writes p_CurrentIndex and p_NumberOfStoredImages,
        /// and calcStability_Task reads p_CurrentIndex.
        /// </summary>
        private static void calcImageAverage(bool enable_, E_ImageAveraging imgAvg_, bool clearAvgImages_)
        {
            int oldImageIndex = 0;
            int numImagesAvgOn = 0;
            int divisor = 0;

            try
            {
                //local vars for thread-safe updating
                if (clearAvgImages_)
                {
                    // Clearing restarts the window: count and index go to 0 and the sum to zero.
                    // The old history slots are left as they are, and none is subtracted until the
                    // count climbs back to the divisor. The live g_ClearAvgImages flag is reset,
                    // not the snapshot.
                    p_CurrentIndex = 0;
                    p_NumberOfStoredImages = 0;
                    g_ClearAvgImages = false;
                    MIL.MbufClear(p_milImgAvgSumF32, 0);
                }
                // For example, _16 (value 3) gives 2^4 = 16.
                divisor = Convert.ToInt32(Math.Pow(2, (int)imgAvg_ + 1));

                //update circular buffer of image averages
                //convert captured image to F32
                MIL.MbufCopy(nuCal.uCal.g_milCalU16, p_milNewImageF32);

                //add new image to sum avg
                MIL.MimArith(p_milImgAvgSumF32, p_milNewImageF32, p_milImgAvgSumF32, (MIL_INT)MIL.M_ADD);

                //if history buffers has images, or we are using all the buffers, subtract out oldest image from sum avg
                if (p_NumberOfStoredImages >= divisor)
                {
                    //compute correct index based on history len of new or old image
                    if (p_CurrentIndex - divisor >= 0)
                    {
                        // The slot leaving the window lies divisor positions behind the slot about
                        // to be written, wrapping at 128. With divisor 4 and four frames stored in
                        // slots 0–3, the next frame goes to slot 4 and slot 0 leaves. With
                        // p_CurrentIndex 1 the outgoing slot is 1 − 4 + 128 = 125.
                        oldImageIndex = Convert.ToInt32(p_CurrentIndex - divisor);
                    }
                    else
                    {
                        oldImageIndex = Convert.ToInt32(p_CurrentIndex - divisor + IMAGE_AVG_MAX_IMAGES);
                    }
                    // The subtraction happens before the copy below because, with divisor 128, the
                    // outgoing slot is the current one and would otherwise be overwritten first.
                    MIL.MimArith(p_milImgAvgSumF32, p_milImageHistoryF32[oldImageIndex], p_milImgAvgSumF32, (MIL_INT)MIL.M_SUB);
                }

                //write new image to current history
                MIL.MbufCopy(p_milNewImageF32, p_milImageHistoryF32[p_CurrentIndex]);

                //increment counter unless it's already at the max
                if (p_NumberOfStoredImages < IMAGE_AVG_MAX_IMAGES)
                {
                    // The count stops at 128, so once the ring has wrapped it is at least as large
                    // as any divisor.
                    p_NumberOfStoredImages++;
                }

                //set how many images in image averaging, if fewer images are stored use the stored count
                if (p_NumberOfStoredImages >= divisor)
                {
                    // Until the window is full, the sum is divided by the frames actually stored:
                    // with divisor 16 and 3 frames stored, the average is sum / 3.
                    numImagesAvgOn = divisor;
                }
                else
                {
                    numImagesAvgOn = p_NumberOfStoredImages;
                }

                //if image avg on, set corrected img to sum image divided by num of history
                if (enable_)
                {
                    // The float average goes into the 16-bit capture image. With averaging off,
                    // the unaveraged calibrated frame goes there instead, but the history and sum
                    // have still been updated, so switching averaging on gives a full window at
                    // once.
                    MIL.MimArith(p_milImgAvgSumF32, numImagesAvgOn, p_milFinalImageF32, (MIL_INT)MIL.M_DIV_CONST);
                    MIL.MbufCopy(p_milFinalImageF32, g_milCaptureU16);
                }
                else
                {
                    MIL.MbufCopy(nuCal.uCal.g_milCalU16, g_milCaptureU16);
                }

                //move current index
                if (p_CurrentIndex < IMAGE_AVG_MAX_IMAGES - 1)
                {
                    // The index wraps from 127 back to 0 after each write.
                    p_CurrentIndex++;
                }
                else
                {
                    p_CurrentIndex = 0;
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }
        /// <summary>
        /// Sizes the rate history to ProcessRateAveraging × FrameRate samples. For example, 2 × 30
        /// = 60 samples, about two seconds of frames. Call this again after either value changes.
        /// Without a camera (frame rate 0) one sample is kept, so a played sequence shows its rate.
        /// </summary>
        public static void ResetProcessRate()
        {
            try
            {
                g_ProcRateHistory = new double[Math.Max(1, npCamOperation.pCamOperation.g_ProcessRateAveraging * nuCal.uCal.g_FrameRate)];
                // Marks the new array as unseeded, so the next CalcProcessRate fills it with the
                // frame rate before taking samples.
                p_ProcRatePopulated = false;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }
        /// <summary>
        /// Estimates the processing rate as the mean of recent instantaneous rates, each 1000 / (ms
        /// since the previous call). g_ProcRateHistory must already exist, so ResetProcessRate has
        /// to run first. When called through calcProcessRate_Task it runs on a worker and publishes
        /// its result in g_ProcessingRate_task.
        /// </summary>
        public static void CalcProcessRate(bool capturing_, bool seqPlaying_)
        {
            long iCountFreq = 0;
            long iCounts = 0;
            double milliSeconds = 0;
            double current = 0;
            double average = 0;
            int i = 0;

            try
            {
                if (capturing_ || seqPlaying_)
                {
                    QueryPerformanceFrequency(out iCountFreq);
                    QueryPerformanceCounter(out iCounts);
                    milliSeconds = 1000.0 * (iCounts - p_LastProcRateCounts) / iCountFreq;
                    // A zero or negative interval, such as two calls within one counter tick,
                    // leaves the history and the previous result unchanged.
                    if (milliSeconds > 0)
                    {
                        //calc
                        current = 1000.0 / milliSeconds;
                        p_LastProcRateCounts = iCounts;

                        if (p_ProcRatePopulated == false)
                        {
                            //fill array with frame rate to start
                            for (i = 0; i < g_ProcRateHistory.Length; i++)
                            {
                                // The first call after a reset discards its interval, which was
                                // measured from a stale or zero p_LastProcRateCounts, and seeds
                                // every slot with the nominal frame rate instead. The index starts
                                // at the last slot, so the first real sample goes into slot 0.
                                g_ProcRateHistory[i] = nuCal.uCal.g_FrameRate;
                            }
                            p_ProcRateCurrIndex = g_ProcRateHistory.Length - 1;
                            p_ProcRatePopulated = true;
                        }
                        else
                        {
                            //update
                            p_ProcRateCurrIndex++;
                            if (p_ProcRateCurrIndex >= g_ProcRateHistory.Length)
                            {
                                p_ProcRateCurrIndex = 0;
                            }
                            // Ring write, then the mean of all slots. For example, 60 slots
                            // holding 30 plus one new sample of 20 give (59 × 30 + 20) / 60 =
                            // 29.83, shown as 29.8 after rounding away from zero to one decimal.
                            g_ProcRateHistory[p_ProcRateCurrIndex] = current;
                        }

                        // display average
                        average = 0;
                        for (i = 0; i < g_ProcRateHistory.Length; i++)
                        {
                            average += g_ProcRateHistory[i];
                        }
                        g_ProcessingRate_task = Math.Round(average / g_ProcRateHistory.Length, 1, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    //reset averaging arrays (in case of capturing again)
                    Array.Clear(g_ProcRateHistory, 0, g_ProcRateHistory.Length);
                    // Outside capture and playback the history is cleared and the rate set to 0;
                    // the next start seeds the history again.
                    p_ProcRatePopulated = false;
                    g_ProcessingRate_task = 0;
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }
        /// <summary>
        /// Asks for a .oimg target and saves through SaveImage; the command is refused while
        /// capturing or playing a sequence. processedImage_ true saves the final processed image
        /// without regions. Otherwise the absolute image is saved with regions, plus the reference
        /// when subtraction is on, which OpenImage reads back and uses to switch subtraction on.
        /// </summary>
        public static void ShowSaveImageDialog(bool processedImage_) //MAJOR
        {
            SaveFileDialog fd = new SaveFileDialog();
            string initDir = "";
            string extension = "";
            string initFilename = "";

            try
            {
                // Saving is blocked during capture or playback, when the image buffers change with
                // every frame.
                if (g_Capturing)
                {
                    nuUtility.uUtility.ShowInfoMessage("A thermal image cannot be saved while capturing images.", "Save Thermal Image");
                    return;
                }
                if (nuSeq.uSeq.g_IsPlaying)
                {
                    nuUtility.uUtility.ShowInfoMessage("A thermal image cannot be saved while playing an image sequence.", "Save Thermal Image");
                    return;
                }

                initDir = nuUtility.uUtility.g_FileDir + "Images\\";

                fd.DefaultExt = "oimg";
                fd.AddExtension = true;
                fd.CheckFileExists = false; // detrimental? true=user can't save file if file already exists (must delete first)
                fd.CheckPathExists = true;
                // The dialog starts in the folder of the last .oimg save, falling back to the
                // Images folder under g_FileDir.
                if (p_SaveDir != "")
                {
                    fd.InitialDirectory = p_SaveDir;
                }
                else
                {
                    fd.InitialDirectory = initDir;
                }
                // Creates the starting folder if needed, so the dialog can open in it.
                nuUtility.uUtility.MakeSureDirectoryExists(fd.InitialDirectory);

                // The suggested name is the capture time as yyMMdd-hhmmsstt: a 12-hour clock with
                // an AM/PM suffix, so captures twelve hours apart on the same day still get
                // distinct names.
                initFilename = string.Format("{0:yyMMdd-hhmmsstt}", g_DateCaptured);
                fd.FileName = initFilename;
                fd.OverwritePrompt = true;
                fd.RestoreDirectory = false;
                fd.Filter = "thermal image (*.oimg;*.jpg)|*.oimg;*.jpg";
                fd.FilterIndex = 1;
                fd.CreatePrompt = false;
                fd.ShowHelp = false;
                if (processedImage_)
                {
                    fd.Title = "Save Processed Thermal Image";
                }
                else
                {
                    fd.Title = "Save Thermal Image";
                }
                fd.AutoUpgradeEnabled = true; //Vista: show task buttons instead of tree view. so, tree view not visible
                fd.DereferenceLinks = true;
                fd.SupportMultiDottedExtensions = false; //detection: x.x.ext -> false=x.x_ext, true=x.x.ext
                fd.ValidateNames = true;
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    extension = Path.GetExtension(fd.FileName);
                    // Only .oimg is saved. Picking an existing .jpg thumbnail is caught
                    // separately, with a hint to choose its .oimg instead.
                    if (string.Equals(extension, ".oimg", StringComparison.OrdinalIgnoreCase) == true)
                    {
                        // The folder is remembered only after a valid .oimg choice.
                        p_SaveDir = Path.GetDirectoryName(fd.FileName);
                        if (processedImage_)
                        {
                            SaveImage(fd.FileName, g_DateCaptured, g_milFinalU16, MIL.M_NULL, false, true, true, false);
                        }
                        else
                        {
                            if (g_SubMode == E_SubtractMode.on)
                            {
                                SaveImage(fd.FileName, g_DateCaptured, g_milAbsU16, g_milRefU16, true, true, true);
                            }
                            else
                            {
                                SaveImage(fd.FileName, g_DateCaptured, g_milAbsU16, MIL.M_NULL, true, true, true);
                            }
                        }
                        uMain.VUi.IlblImageFiletitle_Text = "Image File: " + Path.GetFileName(fd.FileName);
                    }
                    else if (string.Equals(extension, ".jpg", StringComparison.OrdinalIgnoreCase) == true)
                    {
                        nuUtility.uUtility.ShowInfoMessage("Cannot save file: " + fd.FileName + "\r\nOnly files with extension .oimg can be saved.\r\n\nIf you selected a thumbnail (.jpg) to overwrite, you need to select the thermal image (.oimg) associated with the thumbnail instead.", "Save Thermal Image");
                    }
                    else
                    {
                        nuUtility.uUtility.ShowInfoMessage("Cannot save file: " + fd.FileName + "\r\nOnly files with extension .oimg can be saved.", "Save Thermal Image");
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }
        /// <summary>
        /// Writes an .oimg file in a fixed order: file header, image-group header, absolute image,
        /// optional reference, then regions, palette, notes and thermoscreen data, each present
        /// only when its header flag is 1. OpenImage reads the sections in the same order and
        /// relies on those flags, so the flags and the sections written must stay in step. Returns
        /// false without writing when the folder is missing or milAbsU16 is M_NULL; after writing
        /// it creates a .jpg thumbnail beside the file.
        /// </summary>
        public static bool SaveImage(string filename_, DateTime date_, MIL_ID milAbsU16, MIL_ID milRefU16, bool writeReg_, bool writePal_, bool writeNotes_, bool writeTS_ = false, bool autoTS_ = false)
        {
            Cursor oldCursor = null;
            string filedir = "";
            byte writeRef = 0;
            byte writeRegU8 = 0;
            byte writePalU8 = 0;
            byte writeNotesU8 = 0;
            byte writeTsU8 = 0;
            string strJpgFilename = "";

            try
            {
                oldCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // filedir also anchors the thumbnail and Visual paths built below.
                filedir = Path.GetDirectoryName(filename_);
                if (!Directory.Exists(filedir))
                {
                    return false;
                }

                if (milAbsU16 == MIL.M_NULL)
                {
                    return false;
                }
                
                // A reference is written whenever one is passed, whatever the subtraction mode.
                if (milRefU16 != MIL.M_NULL)
                {
                    writeRef = 1;
                }

                //write to file 1=yes 0=no
                writeRegU8 = 0;
                // The region and notes flags also require content: with no regions or with empty
                // notes the flag stays 0 even when requested, and the section is not written.
                if (writeReg_)
                {
                    if (nuGraphics.uGraphics.g_NumRegions > 0)
                    {
                        writeRegU8 = 1;
                    }
                }
                writePalU8 = 0;
                if (writePal_)
                {
                    writePalU8 = 1;
                }
                writeNotesU8 = 0;
                if (writeNotes_)
                {
                    if (npNotes.pNotes.g_Notes != "")
                    {
                        writeNotesU8 = 1;
                    }
                }
                writeTsU8 = 0;
                if (writeTS_)
                {
                    writeTsU8 = 1;
                }


                //NEW FILE
                nuFile.uFile.OpenFileStreamForWrite(filename_);

                //write header
                nuFile.uFile.WriteFileHeader(nuUtility.uUtility.g_FileVerMaj, nuUtility.uUtility.g_FileVerMin, nuUtility.uUtility.g_FileVerBld, nuUtility.uUtility.g_FileVerRev, date_, Convert.ToSingle(g_BkgndTempCImage), 1, writeRegU8, writePalU8, writeNotesU8, 0, 0, writeTsU8, 0, 0); //1 img group

                //write img grp header
                nuFile.uFile.WriteImageGrpHeader(Convert.ToUInt32(1), writeRef, 0f); //1 img; ref; no sub

                //write img
                nuFile.uFile.WriteMilBufferHeader(milAbsU16);
                nuFile.uFile.WriteMilBuffer(milAbsU16);

                //write ref img
                if (milRefU16 != MIL.M_NULL)
                {
                    nuFile.uFile.WriteMilBufferHeader(milRefU16);
                    nuFile.uFile.WriteMilBuffer(milRefU16);
                }

                //write reg
                if (writeRegU8 == 1)
                {
                    // The section writers take no stream argument; they run between
                    // OpenFileStreamForWrite and CloseFileStreamForWrite in the same order as
                    // their header flags.
                    nuGraphics.uGraphics.SaveReg("", false);
                }

                //write pal
                if (writePalU8 == 1)
                {
                    nuPalette.uPalette.SavePal();
                }

                //write notes
                if (writeNotesU8 == 1)
                {
                    npNotes.pNotes.SaveNotes();
                }

                //write ts version if thermoscreen license or viol csv
                if (writeTsU8 == 1)
                {
                    npTsReview.pTsReview.SaveTs(autoTS_);
                }

                nuFile.uFile.CloseFileStreamForWrite();

                //custom thumbnail - jpg
                nuExport.uExport.CreateImageThumbnail(filedir + "\\" + Path.GetFileNameWithoutExtension(filename_) + ".jpg");

                //update folder form
                if (npImageFolder.pImageFolder.g_FLoaded)
                {
                    // The image-folder form repopulates only when the file landed in the folder it
                    // shows, matched as an exact string with a trailing backslash.
                    if (filedir + "\\" == npImageFolder.pImageFolder.g_ImageFolder_Directory)
                    {
                        npImageFolder.pImageFolder.g_Form.PopulateThumbnails();
                    }
                }

                //save visual image
                if (npLicense.pLicense.g_Thermoscreen)
                {
                    if (npVidUi.pVidUi.g_FLoaded)
                    {
                        if (nuGenicam.uGenicam.g_ImageExists_Vid)
                        {
                            // Under Thermoscreen the visual-camera picture is saved as a .jpg of
                            // the same base name in a Visual subfolder; OpenImage looks for that
                            // same path when loading.
                            strJpgFilename = filedir + "\\Visual\\" + Path.GetFileNameWithoutExtension(filename_) + ".jpg";
                            nuUtility.uUtility.MakeSureDirectoryExists(filedir + "\\Visual\\");
                            npVidUi.pVidUi.g_Form.SaveFile(strJpgFilename);
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
                return false;
            }
            finally
            {
                // Restores the cursor on every path, including the early false returns, because it
                // was captured before them.
                Cursor.Current = oldCursor;
            }
        }
        /// <summary>
        /// Lets the user pick an .oimg file, or its .jpg thumbnail, and loads it with OpenImage
        /// followed by ProcessOpenedImage. The command is refused while capturing, while playing a
        /// sequence, or while IsInstrumentInUse reports true.
        /// </summary>
        public static void ShowOpenImageDialog(bool openPalData_) //MAJOR
        {
            OpenFileDialog fd = new OpenFileDialog();
            string initDir = "";
            string extension = "";
            string oimgfilename = "";

            try
            {
                if (g_Capturing)
                {
                    nuUtility.uUtility.ShowInfoMessage("A thermal image cannot be opened while capturing images.", "Open Thermal Image");
                    return;
                }
                if (nuSeq.uSeq.g_IsPlaying)
                {
                    nuUtility.uUtility.ShowInfoMessage("A thermal image cannot be opened while playing an image sequence.", "Open Thermal Image");
                    return;
                }
                if (nuUtility.uUtility.IsInstrumentInUse(true, "A thermal image cannot be opened", "Open Thermal Image", true, true, true, true, true))
                {
                    return;
                }

                initDir = nuUtility.uUtility.g_FileDir + "Images\\";

                fd.DefaultExt = "oimg";
                fd.AddExtension = true;
                fd.CheckFileExists = true;
                fd.CheckPathExists = true;
                // Reopens in the folder of the last loaded file with that file preselected;
                // otherwise the dialog starts in the Images folder.
                if (p_OpenFilename != "")
                {
                    fd.InitialDirectory = Path.GetDirectoryName(p_OpenFilename);
                    fd.FileName = p_OpenFilename;
                }
                else
                {
                    fd.InitialDirectory = initDir;
                    fd.FileName = "";
                }
                nuUtility.uUtility.MakeSureDirectoryExists(fd.InitialDirectory);
                fd.RestoreDirectory = false;
                fd.Filter = "thermal image (*.oimg;*.jpg)|*.oimg;*.jpg";
                fd.FilterIndex = 1;
                fd.Multiselect = false;
                fd.ShowReadOnly = false;
                fd.ReadOnlyChecked = false;
                fd.ShowHelp = false;
                if (openPalData_)
                {
                    fd.Title = "Open Thermal Image and Palette";
                }
                else
                {
                    fd.Title = "Open Thermal Image";
                }
                fd.AutoUpgradeEnabled = true; //Vista: show task buttons instead of tree view. so, tree view not visible
                fd.DereferenceLinks = true;
                fd.SupportMultiDottedExtensions = false; //detection: x.x.ext -> false=x.x_ext, true=x.x.ext
                fd.ValidateNames = true;
                if (nuDisplay.uDisplay.g_SelectedTool != nuDisplay.uDisplay.E_SelectedTool.pointer || nuDisplay.uDisplay.g_SelectedTool != nuDisplay.uDisplay.E_SelectedTool.cursorTemp)
                {
                    nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.pointer);
                }
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    extension = Path.GetExtension(fd.FileName);
                    if (string.Equals(extension, ".oimg", StringComparison.OrdinalIgnoreCase) == true)
                    {
                        p_OpenFilename = fd.FileName;
                        OpenImage(fd.FileName, true, openPalData_);
                        ProcessOpenedImage(fd.FileName);
                    }
                    else if (string.Equals(extension, ".jpg", StringComparison.OrdinalIgnoreCase) == true)
                    {
                        // A thumbnail maps to the .oimg with the same base name in the same
                        // folder; if that file does not exist, nothing is loaded.
                        oimgfilename = Path.GetDirectoryName(fd.FileName) + "\\" + Path.GetFileNameWithoutExtension(fd.FileName) + ".oimg";
                        if (File.Exists(oimgfilename) == true)
                        {
                            p_OpenFilename = oimgfilename;
                            OpenImage(oimgfilename, true, openPalData_);
                            ProcessOpenedImage(oimgfilename);
                        }
                        else
                        {
                            nuUtility.uUtility.ShowInfoMessage("A thermal image file (.oimg) is not associated with this thumbnail.", "Open Thermal Image");
                        }
                    }
                    else
                    {
                        nuUtility.uUtility.ShowInfoMessage("Cannot open file: " + fd.FileName + "\r\n\nOnly files with extension .oimg can be opened.", "Open Thermal Image");
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }
        /// <summary>
        /// Loads an .oimg written by SaveImage. The absolute image goes into g_milAbsU16, or with
        /// openInViolRev_ a copy goes into List_milRevThermalU16; a reference, when present, goes
        /// into g_milRefU16 and subtraction is switched to match. Regions are read when present,
        /// palette and notes only without a Thermoscreen licence, and thermoscreen data only with
        /// openInViolRev_. Temporary MIL buffers are freed and the read stream closed in finally on
        /// every path. It does not reprocess; ShowOpenImageDialog follows it with
        /// ProcessOpenedImage.
        /// </summary>
        public static bool OpenImage(string filename_, bool confirmRegChange_, bool openPal_, bool openInViolRev_ = false) //MAJOR
        {
            Cursor oldCursor = null;
            MIL_ID milAbsImageRead = MIL.M_NULL;
            MIL_ID milRefImageRead = MIL.M_NULL;
            MIL_ID milRevImageRead = MIL.M_NULL;
            E_SubtractMode subModeNew = E_SubtractMode.off;
            int i = 0;
            string pictureFilename = "";
            MIL_ID milPictureImageRead = MIL.M_NULL;

            try
            {
                if (File.Exists(filename_) == false)
                {
                    return false;
                }

                oldCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                //READ FILE
                nuFile.uFile.OpenFileStreamForRead(filename_);
                // The header and image-group header fill the uFile ...Read flags that decide which
                // sections are read below.
                nuFile.uFile.ReadFileHeader();
                // A file without an image group is rejected before any live state changes.
                if (nuFile.uFile.g_ImageGrpExistsRead == 0)
                {
                    nuFile.uFile.CloseFileStreamForRead();
                    nuUtility.uUtility.ShowExclamMessage("No thermal image data is contained in the file.", "\r\n\n" + filename_, "Open Thermal Image");
                    return false;
                }
                nuFile.uFile.ReadImageGrpHeader();
                nuFile.uFile.ReadImageHeader();
                milAbsImageRead = nuFile.uFile.ReadMilBuffer();
                // The reference is read straight after the absolute image because the two follow
                // each other in the file.
                if (nuFile.uFile.g_ImageRefExistsRead == 1)
                {
                    nuFile.uFile.ReadImageHeader();
                    milRefImageRead = nuFile.uFile.ReadMilBuffer();
                }
                if (milAbsImageRead == MIL.M_NULL)
                {
                    return false;
                }

                //CHECK BUFFER SIZES
                if (nuUtility.uUtility.CheckOpenedImageSizeBitsType(milAbsImageRead, 16, uImage.E_DataType.unsigned) == false)
                {
                    // Size, depth and type are checked against the current image format before
                    // regions, palette or pixels are applied, so a mismatched absolute image
                    // leaves everything as it was.
                    nuUtility.uUtility.ShowInfoMessage("The image is not the correct width, height, bit depth, or data type and therefore cannot be opened.", "Open Image");
                    return false;
                }

                //READ REG
                if (nuFile.uFile.g_RegGrpExistsRead == 1)
                {
                    nuGraphics.uGraphics.OpenReg("", false, confirmRegChange_);
                }

                //READ PAL
                if (!npLicense.pLicense.g_Thermoscreen)
                {
                    if (openPal_ && nuFile.uFile.g_PalExistsRead == 1)
                    {
                        nuPalette.uPalette.OpenPal();
                    }

                    //READ NOTES
                    if (nuFile.uFile.g_NotesExistsRead == 1)
                    {
                        npNotes.pNotes.OpenNotes();
                    }
                }

                //READ TS
                if (openInViolRev_ && nuFile.uFile.g_TsExistsRead == 1)
                {
                    npTsReview.pTsReview.OpenTs();
                }

                // Every section has been read by now; everything below works on buffers already in
                // memory.
                nuFile.uFile.CloseFileStreamForRead();

                //PROCESS IMAGES
                if (openInViolRev_)
                {
                    // With openInViolRev_ the image is cloned, so the temporary read buffer can
                    // still be freed in finally. Any earlier entries in the list are freed and the
                    // list is reset to hold just this one. g_milAbsU16 is left untouched on this
                    // path.
                    MIL.MbufClone(milAbsImageRead, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_COPY_SRC_DATA, ref milRevImageRead);
                    for (i = 0; i < npTsReview.pTsReview.List_milRevThermalU16.Count; i++)
                    {
                        if (npTsReview.pTsReview.List_milRevThermalU16[i] != MIL.M_NULL)
                        {
                            MIL.MbufFree(npTsReview.pTsReview.List_milRevThermalU16[i]);
                            npTsReview.pTsReview.List_milRevThermalU16[i] = MIL.M_NULL;
                        }
                    }
                    npTsReview.pTsReview.List_milRevThermalU16.Clear();
                    npTsReview.pTsReview.List_milRevThermalU16.Add(milRevImageRead);
                }
                else
                {
                    // For a normal open the pixels replace g_milAbsU16, the image the pipeline
                    // starts from.
                    MIL.MbufCopy(milAbsImageRead, g_milAbsU16);
                }
                if (!npLicense.pLicense.g_Thermoscreen)
                {
                    // The reference is validated after the absolute image, regions, palette and
                    // notes have been applied, so a rejected reference returns false with those
                    // already loaded.
                    if (nuFile.uFile.g_ImageRefExistsRead == 1)
                    {
                        //CHECK REF BUFFER SIZE
                        if (milRefImageRead == MIL.M_NULL)
                        {
                            return false;
                        }
                        if (!nuUtility.uUtility.CheckOpenedImageSizeBitsType(milRefImageRead, 16, uImage.E_DataType.unsigned))
                        {
                            nuUtility.uUtility.ShowInfoMessage("The image is not the correct width, height, bit depth, or data type and therefore cannot be opened.", "Open Image");
                            return false;
                        }
                        MIL.MbufCopy(milRefImageRead, g_milRefU16);
                        g_RefExists = true;
                    }
                    // subModeNew starts as off, so a file without a reference switches subtraction
                    // off and one with a reference switches it on. Set_SubtractMode is called only
                    // on a change, since it redoes palette ranges and reprocesses when not
                    // capturing.
                    if (nuFile.uFile.g_ImageRefExistsRead == 1)
                    {
                        subModeNew = E_SubtractMode.on;
                    }
                    if (subModeNew != g_SubMode)
                    {
                        //recalc display scale, v imp won't update on display until processImage called
                        Set_SubtractMode(subModeNew);
                    }
                }

                //LOAD PICTURE
                if (npLicense.pLicense.g_Thermoscreen)
                {
                    if (npVidUi.pVidUi.g_FLoaded)
                    {
                        // Same Visual\<name>.jpg path that SaveImage writes for Thermoscreen.
                        pictureFilename = Path.GetDirectoryName(filename_) + "\\Visual\\" + Path.GetFileNameWithoutExtension(filename_) + ".jpg";
                        if (File.Exists(pictureFilename))
                        {
                            // The picture is imported into a host buffer and copied into the video
                            // form's display buffer. A failed import returns false after the
                            // thermal image is already loaded.
                            MIL.MbufImport(pictureFilename, (MIL_INT)MIL.M_DEFAULT, (MIL_INT)MIL.M_RESTORE, MIL.M_DEFAULT_HOST, ref milPictureImageRead);
                            if (milPictureImageRead == MIL.M_NULL)
                            {
                                nuUtility.uUtility.ShowExclamMessage("The visual image associated with this thermal image could not be opened.", "\r\n\n" + pictureFilename, "Open Visual Image");
                                return false;
                            }
                            MIL.MbufCopy(milPictureImageRead, npVidUi.pVidUi.g_milDispImage);
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception is treated as a file-format problem: the user sees the format
                // message and the handler also records it.
                nuUtility.uUtility.DisplayFileFormatErrorMessage();
                npException.pException.ProcessException(ex);
                return false;
            }
            finally
            {
                Cursor.Current = oldCursor;
                // Closing again here covers the exception path; the normal path has already closed
                // the stream.
                nuFile.uFile.CloseFileStreamForRead();
                if (milAbsImageRead != MIL.M_NULL)
                {
                    MIL.MbufFree(milAbsImageRead);
                }
                if (milRefImageRead != MIL.M_NULL)
                {
                    MIL.MbufFree(milRefImageRead);
                }
                if (milPictureImageRead != MIL.M_NULL)
                {
                    MIL.MbufFree(milPictureImageRead);
                }
            }
        }
        /// <summary>
        /// Takes the background temperature and capture time from the header OpenImage just read,
        /// updates the image labels, zooms out fully, and reprocesses g_milAbsU16 synchronously
        /// with noCapture unless live capture is running. It must follow OpenImage, because the
        /// header fields in uFile belong to the last file read.
        /// </summary>
        public static void ProcessOpenedImage(string filename_)
        {
            try
            {
                g_BkgndTempCImage = nuFile.uFile.g_BackgndTempCRead;
                // FromBinary expects g_DateRead in the DateTime.ToBinary 64-bit form.
                g_DateCaptured = DateTime.FromBinary(nuFile.uFile.g_DateRead);

                // The image-info panel is enabled for opened files; live frames that overwrite the
                // image disable it again.
                uMain.VUi.IstaImage_Enabled = true;
                uMain.VUi.IlblImageFiletitle_Text = Path.GetFileName(filename_);
                uMain.VUi.IlblImageDate_Text = string.Format("{0:G}", g_DateCaptured);
                uMain.VUi.IlblImageBackgroundTemp_Text = string.Format(npUserPref.pUserPref.g_TempResString, nuUtility.uUtility.MetricToCurrUnits_TempNoSub(g_BkgndTempCImage)) + nuUtility.uUtility.g_DegreeString;
                nuDisplay.uDisplay.ZoomPanOutFull(false);

                if (g_Capturing == false)
                {
                    // Passing false for async_, openImageOverwrite_ and updateStrip_ makes the run
                    // block until done, keeps the file's date and temperature, and adds no
                    // strip-chart point.
                    ProcessImage(E_CaptureType.noCapture, false, false, false);
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }
        /// <summary>
        /// Loads a headerless .imb file, starting in the NUC calibration folder, into g_milAbsU16
        /// and reprocesses it when not capturing. Unlike .oimg, such a file carries no regions,
        /// palette, reference or date.
        /// </summary>
        public static void ShowOpenBinayImageDialog()
        {
            OpenFileDialog fd = new OpenFileDialog();
            string initOpenDir = "";

            try
            {
                if (g_Capturing)
                {
                    nuUtility.uUtility.ShowInfoMessage("A thermal image cannot be opened while capturing images.", "Open Binary Image");
                    return;
                }
                if (nuSeq.uSeq.g_IsPlaying)
                {
                    nuUtility.uUtility.ShowInfoMessage("A thermal image cannot be opened while playing an image sequence.", "Open Binary Image");
                    return;
                }

                initOpenDir = nuUtility.uUtility.g_AppDir + "Calibration\\NUC\\";

                fd.DefaultExt = "imb";
                fd.AddExtension = true;
                fd.CheckFileExists = true;
                fd.CheckPathExists = true;
                fd.InitialDirectory = initOpenDir;
                fd.FileName = "";
                nuUtility.uUtility.MakeSureDirectoryExists(fd.InitialDirectory);
                fd.RestoreDirectory = false;
                // The second filter pattern matches every file, but anything not ending in .imb is
                // refused after the dialog closes.
                fd.Filter = "binary image (*.imb;)|*.imb;*";
                fd.FilterIndex = 1;
                fd.Multiselect = false;
                fd.ShowReadOnly = false;
                fd.ReadOnlyChecked = false;
                fd.ShowHelp = false;
                fd.Title = "Open Binary Image";
                fd.AutoUpgradeEnabled = true; //Vista: show task buttons instead of tree view. so, tree view not visible
                fd.DereferenceLinks = true;
                fd.SupportMultiDottedExtensions = false; //detection: x.x.ext -> false=x.x_ext, true=x.x.ext
                fd.ValidateNames = true;
                if (nuDisplay.uDisplay.g_SelectedTool != nuDisplay.uDisplay.E_SelectedTool.pointer || nuDisplay.uDisplay.g_SelectedTool != nuDisplay.uDisplay.E_SelectedTool.cursorTemp)
                {
                    nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.pointer);
                }
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    if (string.Equals(Path.GetExtension(fd.FileName), ".imb", StringComparison.OrdinalIgnoreCase) == true)
                    {
                        OpenBinaryImage(fd.FileName); //image processed here also
                        if (g_Capturing == false)
                        {
                            ProcessImage(E_CaptureType.noCapture, false, false, false);
                        }
                    }
                    else
                    {
                        nuUtility.uUtility.ShowInfoMessage("Cannot open file: " + fd.FileName + "\r\n\nOnly files with extension .imb can be opened.", "Open Binary Image");
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }
        /// <summary>
        /// Reads 2 × width × height bytes, one unsigned 16-bit pixel each, straight into
        /// g_milAbsU16 with no header; 640 × 480, for example, reads 614,400 bytes. The UTF-32
        /// encoding given to BinaryReader affects only character reads, not ReadBytes.
        /// </summary>
        public static bool OpenBinaryImage(string filename_) //LIBRARY
        {
            Cursor oldCursor = null;
            FileStream f = null;
            BinaryReader reader = null;
            System.Text.Encoding u32Enc = null;
            int numBytesInFile = 0;
            byte[] data = null;


            try
            {
                if (File.Exists(filename_) == false)
                {
                    return false;
                }

                oldCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                u32Enc = System.Text.Encoding.UTF32;
                numBytesInFile = 2 * nuCal.uCal.g_ImageSizeX * nuCal.uCal.g_ImageSizeY;
                // FileShare.None keeps other processes from opening the file while its bytes are
                // read.
                f = new FileStream(filename_, FileMode.Open, FileAccess.Read, FileShare.None);
                reader = new BinaryReader(f, u32Enc);
                data = reader.ReadBytes(numBytesInFile);
                MIL.MbufPut(g_milAbsU16, data);

                return true;
            }
            catch (Exception ex)
            {
                nuUtility.uUtility.DisplayFileFormatErrorMessage();
                npException.pException.ProcessException(ex);
                return false;
            }
            finally
            {
                Cursor.Current = oldCursor;
                if (f != null)
                {
                    f.Dispose();
                }
                if (reader != null)
                {
                    reader.Dispose();
                }
            }
        }
        /// <summary>
        /// Exports the current image to .bmp, .jpg, .png or .tif through uExport.ExportImage; the
        /// command is refused while capturing or playing. The title mentions data only when
        /// includeData_ is set and no Thermoscreen licence is present, but ExportImage receives
        /// includeData_ unchanged either way.
        /// </summary>
        public static void ShowExportImageDialog(bool includeData_) //MAJOR
        {
            SaveFileDialog fd = new SaveFileDialog();
            string initDir = "";
            string extension = "";
            string initFilename = "";

            try
            {
                if (g_Capturing)
                {
                    nuUtility.uUtility.ShowInfoMessage("A thermal image cannot be exported while capturing images.", "Export Thermal Image");
                    return;
                }
                if (nuSeq.uSeq.g_IsPlaying)
                {
                    nuUtility.uUtility.ShowInfoMessage("A thermal image cannot be exported while playing an image sequence.", "Export Thermal Image");
                    return;
                }

                // Exports default to the Export folder under g_FileDir until a folder has been
                // used once.
                initDir = nuUtility.uUtility.g_FileDir + "Export\\";

                fd.DefaultExt = "png";
                fd.AddExtension = true;
                fd.CheckFileExists = false; // detrimental? true=user can't save file if file already exists (must delete first)
                fd.CheckPathExists = true;
                if (p_ExportDir != "")
                {
                    fd.InitialDirectory = p_ExportDir;
                }
                else
                {
                    fd.InitialDirectory = initDir;
                }
                nuUtility.uUtility.MakeSureDirectoryExists(fd.InitialDirectory);

                // The suggested name is Thermal- plus the capture time, in the same
                // yyMMdd-hhmmsstt form as saved images.
                initFilename = "Thermal-" + string.Format("{0:yyMMdd-hhmmsstt}", g_DateCaptured);
                fd.FileName = initFilename;
                fd.OverwritePrompt = true;
                fd.RestoreDirectory = false;
                fd.Filter = "image (*.bmp;*.jpg;*.png;*.tif)|*.bmp;*.jpg;*.png;*.tif";
                fd.FilterIndex = 1;
                fd.CreatePrompt = false;
                fd.ShowHelp = false;
                if (npLicense.pLicense.g_Thermoscreen == false && includeData_)
                {
                    fd.Title = "Export Thermal Image and Data";
                }
                else
                {
                    fd.Title = "Export Thermal Image";
                }
                fd.AutoUpgradeEnabled = true; //Vista: show task buttons instead of tree view. so, tree view not visible
                fd.DereferenceLinks = true;
                fd.SupportMultiDottedExtensions = false; //detection: x.x.ext -> false=x.x_ext, true=x.x.ext
                fd.ValidateNames = true;
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    extension = Path.GetExtension(fd.FileName);
                    if (string.Equals(extension, ".bmp", StringComparison.OrdinalIgnoreCase) || string.Equals(extension, ".jpg", StringComparison.OrdinalIgnoreCase) || string.Equals(extension, ".png", StringComparison.OrdinalIgnoreCase) || string.Equals(extension, ".tif", StringComparison.OrdinalIgnoreCase))
                    {
                        p_ExportDir = Path.GetDirectoryName(fd.FileName);
                        nuUtility.uUtility.DelayMs(100); //allow savedialog to close
                        nuExport.uExport.ExportImage(includeData_, fd.FileName, false);
                    }
                    else
                    {
                        nuUtility.uUtility.ShowInfoMessage("Cannot save file: " + fd.FileName + "\r\n\nOnly files with extension .bmp, .jpg, .png, or .tif can be saved.", "Export Thermal Image");
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }
        /// <summary>
        /// Asks for a .txt or .imb target, remembering the last folder used, and writes
        /// temperatures with ExportTempArray; the command is refused while capturing or playing a
        /// sequence.
        /// </summary>
        public static void ShowExportImageTemperatureDialog() //MAJOR
        {
            SaveFileDialog fd = new SaveFileDialog();
            string initDir = "";
            string extension = "";

            try
            {
                if (g_Capturing)
                {
                    nuUtility.uUtility.ShowInfoMessage("A temperature image cannot be exported while capturing images.", "Export Image Temperature");
                    return;
                }
                if (nuSeq.uSeq.g_IsPlaying)
                {
                    nuUtility.uUtility.ShowInfoMessage("A temperature image cannot be exported while playing an image sequence.", "Export Image Temperature");
                    return;
                }

                initDir = nuUtility.uUtility.g_FileDir + "Export\\Image Temperature\\";

                fd.DefaultExt = "txt";
                fd.AddExtension = true;
                fd.CheckFileExists = false; // detrimental? true=user can't save file if file already exists (must delete first)
                fd.CheckPathExists = true;
                if (p_ExportTempArrayDir != "")
                {
                    fd.InitialDirectory = p_ExportTempArrayDir;
                }
                else
                {
                    fd.InitialDirectory = initDir;
                }
                nuUtility.uUtility.MakeSureDirectoryExists(fd.InitialDirectory);

                fd.FileName = "";
                fd.OverwritePrompt = true;
                fd.RestoreDirectory = false;
                fd.Filter = "text or binary file (*.txt;*.imb)|*.txt;*.imb";
                fd.FilterIndex = 1;
                fd.CreatePrompt = false;
                fd.ShowHelp = false;
                fd.Title = "Export Image Temperature";
                fd.AutoUpgradeEnabled = true; //Vista: show task buttons instead of tree view. so, tree view not visible
                fd.DereferenceLinks = true;
                fd.SupportMultiDottedExtensions = false; //detection: x.x.ext -> false=x.x_ext, true=x.x.ext
                fd.ValidateNames = true;
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    extension = Path.GetExtension(fd.FileName);
                    if (string.Equals(extension, ".txt", StringComparison.OrdinalIgnoreCase) || string.Equals(extension, ".imb", StringComparison.OrdinalIgnoreCase))
                    {
                        p_ExportTempArrayDir = Path.GetDirectoryName(fd.FileName);
                        ExportTempArray(fd.FileName);
                    }
                    else
                    {
                        nuUtility.uUtility.ShowInfoMessage("Cannot save file: " + fd.FileName + "\r\n\nOnly files with extension .txt or .imb can be saved.", "Export Image Temperature");
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }
        /// <summary>
        /// Writes the final image as temperatures in degrees, (v - g_16Bit0) / g_16BitResolution.
        /// The .txt form is tab-separated with two decimal places, one row per line and no trailing
        /// newline; the .imb form has one float per pixel. An existing file is deleted first.
        /// </summary>
        public static bool ExportTempArray(string filename_)
        {
            Cursor oldCursor = null;
            ushort[,] data = null;
            FileStream f = null;
            TextWriter w = null;
            BinaryWriter bw = null;
            int iRow = 0;
            int iCol = 0;
            double metricTemp = 0;
            MIL_INT sizeX = (MIL_INT)0;
            MIL_INT sizeY = (MIL_INT)0;

            try
            {
                oldCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // A missing folder returns false before anything is deleted or written.
                if (Directory.Exists(Path.GetDirectoryName(filename_)) == false)
                {
                    return false;
                }
                if (File.Exists(filename_) == true)
                {
                    File.Delete(filename_);
                }

                // The size comes from g_milFinalU16 itself, and MbufGet fills the array row by
                // row, matching its [row, column] layout.
                MIL.MbufInquire(g_milFinalU16, MIL.M_SIZE_X, ref sizeX);
                MIL.MbufInquire(g_milFinalU16, MIL.M_SIZE_Y, ref sizeY);
                data = new ushort[(long)sizeY, (long)sizeX];
                MIL.MbufGet(g_milFinalU16, data);

                string imbExt = Path.GetExtension(filename_);
                if (string.Equals(imbExt, ".txt", StringComparison.OrdinalIgnoreCase) == true)
                {
                    f = new FileStream(filename_, FileMode.Create, FileAccess.Write, FileShare.None);
                    w = new StreamWriter(f);

                    // A line break is written before every row except the first, which is how the
                    // last row ends without one.
                    for (iRow = 0; iRow < (int)sizeY; iRow++)
                    {
                        if (iRow > 0)
                        {
                            w.WriteLine(); //new line
                        }
                        for (iCol = 0; iCol < (int)sizeX; iCol++)
                        {
                            // For example, a pixel 25 × g_16BitResolution counts above g_16Bit0
                            // becomes 25.00. w.Write(double) formats with the current culture, so
                            // the decimal separator follows the system settings.
                            metricTemp = unchecked((data[iRow, iCol] - nuCal.uCal.g_16Bit0) / (double)nuCal.uCal.g_16BitResolution);
                            if (iCol > 0)
                            {
                                w.Write("\t");
                            }
                            w.Write(Math.Round(metricTemp, 2));
                        }
                    }
                    w.Close();
                    f.Close();
                }
                else if (string.Equals(imbExt, ".imb", StringComparison.OrdinalIgnoreCase) == true)
                {
                    f = new FileStream(filename_, FileMode.Create, FileAccess.Write, FileShare.None);
                    bw = new BinaryWriter(f);

                    // Binary form: 4-byte floats in row order, little-endian as BinaryWriter
                    // writes them, with no header, so a reader needs the image size from
                    // elsewhere.
                    for (iRow = 0; iRow < (int)sizeY; iRow++)
                    {
                        for (iCol = 0; iCol < (int)sizeX; iCol++)
                        {
                            metricTemp = unchecked((data[iRow, iCol] - nuCal.uCal.g_16Bit0) / (double)nuCal.uCal.g_16BitResolution);
                            bw.Write(Convert.ToSingle(metricTemp));
                        }
                    }
                    bw.Close();
                    f.Close();
                }
                // Callers pass only .txt or .imb names; any other extension writes nothing and
                // still returns true.
                return true;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
                return false;
            }
            finally
            {
                Cursor.Current = oldCursor;
                // Disposing the stream and writers after Close has no further effect on the normal
                // path, and on an exception it releases whatever was left open.
                if (f != null)
                {
                    f.Dispose();
                }
                if (w != null)
                {
                    w.Dispose();
                }
                if (bw != null)
                {
                    bw.Dispose();
                }
            }
        }
        /// <summary>
        /// Same flow as the temperature export, but it writes radiant emittance through
        /// ExportEmittanceArray and remembers its own last folder.
        /// </summary>
        public static void ShowExportImageRadianceDialog() //MAJOR
        {
            SaveFileDialog fd = new SaveFileDialog();
            string initDir = "";
            string extension = "";

            try
            {
                if (g_Capturing)
                {
                    nuUtility.uUtility.ShowInfoMessage("A radiance image cannot be exported while capturing images.", "Export Image Radiance");
                    return;
                }
                if (nuSeq.uSeq.g_IsPlaying)
                {
                    nuUtility.uUtility.ShowInfoMessage("A radiance image cannot be exported while playing an image sequence.", "Export Image Temperature");
                    return;
                }

                initDir = nuUtility.uUtility.g_FileDir + "Export\\Image Radiance\\";

                fd.DefaultExt = "txt";
                fd.AddExtension = true;
                fd.CheckFileExists = false; // detrimental? true=user can't save file if file already exists (must delete first)
                fd.CheckPathExists = true;
                if (p_ExportRadianceArrayDir != "")
                {
                    fd.InitialDirectory = p_ExportRadianceArrayDir;
                }
                else
                {
                    fd.InitialDirectory = initDir;
                }
                nuUtility.uUtility.MakeSureDirectoryExists(fd.InitialDirectory);

                fd.FileName = "";
                fd.OverwritePrompt = true;
                fd.RestoreDirectory = false;
                fd.Filter = "text or binary file (*.txt;*.imb)|*.txt;*.imb";
                fd.FilterIndex = 1;
                fd.CreatePrompt = false;
                fd.ShowHelp = false;
                fd.Title = "Export Image Radiance";
                fd.AutoUpgradeEnabled = true; //Vista: show task buttons instead of tree view. so, tree view not visible
                fd.DereferenceLinks = true;
                fd.SupportMultiDottedExtensions = false; //detection: x.x.ext -> false=x.x_ext, true=x.x.ext
                fd.ValidateNames = true;
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    extension = Path.GetExtension(fd.FileName);
                    if (string.Equals(extension, ".txt", StringComparison.OrdinalIgnoreCase) || string.Equals(extension, ".imb", StringComparison.OrdinalIgnoreCase))
                    {
                        p_ExportRadianceArrayDir = Path.GetDirectoryName(fd.FileName);
                        ExportEmittanceArray(fd.FileName);
                    }
                    else
                    {
                        nuUtility.uUtility.ShowInfoMessage("Cannot save file: " + fd.FileName + "\r\n\nOnly files with extension .txt or .imb can be saved.", "Export Image Radiance");
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }
        /// <summary>
        /// Converts each final-image pixel to radiant emittance with the Stefan–Boltzmann law and
        /// writes it in the same layouts as ExportTempArray: .txt tab-separated with one decimal,
        /// or .imb with one float per pixel. It is refused in subtraction mode, where g_milFinalU16
        /// holds a difference offset by g_16Bit0 rather than a temperature.
        /// </summary>
        public static bool ExportEmittanceArray(string filename_)
        {
            Cursor oldCursor = null;
            ushort[,] data = null;
            FileStream f = null;
            TextWriter w = null;
            BinaryWriter bw = null;
            int iRow = 0;
            int iCol = 0;
            double metricTemp = 0;
            double emittance = 0;
            MIL_INT sizeX = (MIL_INT)0;
            MIL_INT sizeY = (MIL_INT)0;

            try
            {
                if (g_SubMode == E_SubtractMode.on)
                {
                    nuUtility.uUtility.ShowInfoMessage("Cannot export an image radiance file when image subtraction is activated.", "Export Image Radiance");
                    return false;
                }

                oldCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                if (Directory.Exists(Path.GetDirectoryName(filename_)) == false)
                {
                    return false;
                }
                if (File.Exists(filename_) == true)
                {
                    File.Delete(filename_);
                }

                MIL.MbufInquire(g_milFinalU16, MIL.M_SIZE_X, ref sizeX);
                MIL.MbufInquire(g_milFinalU16, MIL.M_SIZE_Y, ref sizeY);
                data = new ushort[(long)sizeY, (long)sizeX];
                MIL.MbufGet(g_milFinalU16, data);

                string imbExt = Path.GetExtension(filename_);
                if (string.Equals(imbExt, ".txt", StringComparison.OrdinalIgnoreCase) == true)
                {
                    f = new FileStream(filename_, FileMode.Create, FileAccess.Write, FileShare.None);
                    w = new StreamWriter(f);

                    for (iRow = 0; iRow < (int)sizeY; iRow++)
                    {
                        if (iRow > 0)
                        {
                            w.WriteLine(); //new line
                        }
                        for (iCol = 0; iCol < (int)sizeX; iCol++)
                        {
                            // Degrees plus 273.16 give an absolute temperature T, and emittance =
                            // 5.6704E-8 × T⁴. For example, T = 300 gives 5.6704E-8 × 8.1E9 ≈
                            // 459.3, in W/m² when T is in kelvin.
                            metricTemp = unchecked((data[iRow, iCol] - nuCal.uCal.g_16Bit0) / (double)nuCal.uCal.g_16BitResolution + 273.16);
                            emittance = 5.6704E-8 * Math.Pow(metricTemp, 4);
                            if (iCol > 0)
                            {
                                w.Write("\t");
                            }
                            // Rounded to one decimal in text; the binary form keeps full float
                            // precision.
                            w.Write(Math.Round(emittance, 1));
                        }
                    }
                    w.Close();
                    f.Close();
                }
                else if (string.Equals(imbExt, ".imb", StringComparison.OrdinalIgnoreCase) == true)
                {
                    f = new FileStream(filename_, FileMode.Create, FileAccess.Write, FileShare.None);
                    bw = new BinaryWriter(f);

                    for (iRow = 0; iRow < (int)sizeY; iRow++)
                    {
                        for (iCol = 0; iCol < (int)sizeX; iCol++)
                        {
                            metricTemp = unchecked((data[iRow, iCol] - nuCal.uCal.g_16Bit0) / (double)nuCal.uCal.g_16BitResolution + 273.16);
                            emittance = 5.6704E-8 * Math.Pow(metricTemp, 4);
                            bw.Write(Convert.ToSingle(emittance));
                        }
                    }
                    bw.Close();
                    f.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
                return false;
            }
            finally
            {
                Cursor.Current = oldCursor;
                if (f != null)
                {
                    f.Dispose();
                }
                if (w != null)
                {
                    w.Dispose();
                }
                if (bw != null)
                {
                    bw.Dispose();
                }
            }
        }
        /// <summary>
        /// Prints or previews the current image as a single page drawn by p_PrintDoc_PrintPage; the
        /// command is refused while capturing or playing. The PrintDocument is created and wired on
        /// every call, before any refusal, and disposed in finally.
        /// </summary>
        public static void ShowPrintImageDialog(bool showPrintPreview_) 
        {
            PrintDialog pd = new PrintDialog();
            PrintPreviewDialog previewDialog = new PrintPreviewDialog();
            p_PrintDoc = new System.Drawing.Printing.PrintDocument();
            p_PrintDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(p_PrintDoc_PrintPage);

            try
            {
                if (g_Capturing)
                {
                    nuUtility.uUtility.ShowInfoMessage("A thermal image cannot be printed while capturing images.", "Print Thermal Image");
                    return;
                }
                if (nuSeq.uSeq.g_IsPlaying)
                {
                    nuUtility.uUtility.ShowInfoMessage("A thermal image cannot be printed while playing an image sequence.", "Print Thermal Image");
                    return;
                }

                p_PrintDoc.DocumentName = "Print Thermal Image";
                p_PrintDoc.OriginAtMargins = true;
                pd.Document = p_PrintDoc;
                pd.AllowPrintToFile = true;
                pd.AllowSelection = false;
                pd.AllowSomePages = false;
                pd.PrintToFile = true;
                pd.ShowHelp = false;
                pd.ShowNetwork = false;
                pd.PrinterSettings.Collate = false;
                pd.PrinterSettings.Copies = 1;
                pd.PrinterSettings.Duplex = System.Drawing.Printing.Duplex.Default;
                pd.PrinterSettings.PrintRange = System.Drawing.Printing.PrintRange.AllPages;
                pd.PrinterSettings.PrintToFile = false;
                // Preview and printout both run the same PrintPage handler, so they come from the
                // same export drawing code.
                if (pd.ShowDialog() == DialogResult.OK)
                {
                    if (showPrintPreview_)
                    {
                        previewDialog.Document = p_PrintDoc;
                        previewDialog.ShowDialog();
                    }
                    else
                    {
                        p_PrintDoc.Print();
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
            finally
            {
                if (p_PrintDoc != null)
                {
                    p_PrintDoc.Dispose();
                }
            }
        }
        /// <summary>
        /// Draws the page by calling ExportImage with the event arguments and an empty file name.
        /// Data are included except under a Thermoscreen licence, and setting HasMorePages to false
        /// ends the job after this page.
        /// </summary>
        private static void p_PrintDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) //LIBRARY
        {
            try
            {
                if (npLicense.pLicense.g_Thermoscreen)
                {
                    nuExport.uExport.ExportImage(false, "", true, e);
                }
                else
                {
                    nuExport.uExport.ExportImage(true, "", true, e);
                }
                e.HasMorePages = false;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }
        /// <summary>
        /// Starts or stops live capture for the thermal core or the photon-emission camera.
        /// Unsupported requests are refused with a message first: no core, capture not licensed,
        /// bad pixels shown, sequence playing, hardware not ready, or a stop during a running test
        /// unless stopTests_ is set. It then shows a progress form, drives the core-specific start
        /// or stop path, and updates the status label. g_CaptureStartStopInProgress is set after
        /// the licence check and cleared in finally on every exit.
        /// </summary>
        public static void Set_Capturing(E_CaptureType captureType_, bool activate_, bool stopCam_, bool stopTests_) //MAJOR
        {
            npCamSetup.pCamSetup.E_Error onBoardCapErr = npCamSetup.pCamSetup.E_Error.noErr_;
            string camCamSerNumTemp = "";
            npCamSetup.pCamSetup.E_FrameRate camOpMode = npCamSetup.pCamSetup.E_FrameRate.offline_;
            bool camOpen = false;

            try
            {
                //cancel if captype can work on all cores
                if (captureType_ == E_CaptureType.thermal)
                {
                    // Licence gate for thermal capture: with no core the request aborts, and Pico
                    // and Atto cores need a licensed frame rate other than offline to start.
                    // Stopping is always allowed, and Atom and L3320 cores are not gated here.
                    switch (nuCal.uCal.g_Core)
                    {
                        case nuCal.uCal.E_Core.none_:
                            nuUtility.uUtility.ShowInfoMessage("No camera was identified and therefore images cannot be captured.", "Capture Images");
                            return;

                        //cancel if not enabled in the license
                        case nuCal.uCal.E_Core.Pico640:
                        case nuCal.uCal.E_Core.Atto320:
                        case nuCal.uCal.E_Core.Atto640:
                        case nuCal.uCal.E_Core.Atto1280:
                            if (activate_ == true && npLicense.pLicense.g_FrameRate == npCamSetup.pCamSetup.E_FrameRate.offline_)
                            {
                                nuUtility.uUtility.ShowInfoMessage("This license does not support image capture.", "Capture Images");
                                return;
                            }
                            break;
                    }
                }

                g_CaptureStartStopInProgress = true;

                if (activate_)
                {
                    // Bad-pixel display and sequence playback block a start for every capture
                    // type.
                    if (npBpr.pBpr.g_ShowUserBpr)
                    {
                        nuUtility.uUtility.ShowInfoMessage("Image capture cannot be started while bad pixels are displayed.", "Start Capturing Images");
                        return;
                    }
                    if (nuSeq.uSeq.g_IsPlaying)
                    {
                        nuUtility.uUtility.ShowInfoMessage("Image capture cannot be started while playing an image sequence.", "Start Capturing Images");
                        return;
                    }

                    if (captureType_ == E_CaptureType.thermal)
                    {
                        // Camera Link cores (L3320 and the Atom family) need the board initialised
                        // and powered before the serial link is opened. Each step is tried once,
                        // and a failure abandons the start with a message.
                        if (nuCal.uCal.g_Core == nuCal.uCal.E_Core.L3320 || nuCal.uCal.g_Core == nuCal.uCal.E_Core.Atom640 || nuCal.uCal.g_Core == nuCal.uCal.E_Core.Atom640_75 || nuCal.uCal.g_Core == nuCal.uCal.E_Core.Atom640_75_Sim)
                        {
                            if (nuCom.uCom.g_CamLinkInit == false)
                            {
                                nuCom.uCom.Set_CamLinkInit(true, false);
                                if (nuCom.uCom.g_CamLinkInit == false)
                                {
                                    nuUtility.uUtility.ShowExclamMessage("The camera link board could not be initialized.", "", "Initialize Camera Link Board");
                                    return;
                                }
                            }
                            if (nuCom.uCom.g_CamLinkPower == false)
                            {
                                nuCom.uCom.Set_CamLinkPower(true);
                                if (nuCom.uCom.g_CamLinkPower == false)
                                {
                                    nuUtility.uUtility.ShowExclamMessage("Camera link power could not be enabled.", "", "Enable Camera Link Power");
                                    return;
                                }
                            }
                        }

                        // The core serial link is opened only if it is off and not already
                        // starting or stopping; a failure returns without a further message here.
                        if (!nuCom.uCom.g_ComOn && !nuCom.uCom.g_ComStartStopInProgress)
                        {
                            nuCom.uCom.Set_CoreCom(true);
                            if (!nuCom.uCom.g_ComOn)
                            {
                                return; //status already set to com off in cal,atom,other
                            }
                        }
                    }
                    else if (captureType_ == E_CaptureType.pem)
                    {
                        // A PEM start requires, in turn: the camera present, the USB3 or GigE
                        // system allocated for its type, no grab already running, and a selected
                        // camera index inside the digitizer list. Each failure shows its own
                        // message and aborts.
                        if (!nuGenicam.uGenicam.IsCameraPresent_Pem())
                        {
                            nuUtility.uUtility.ShowExclamMessage("There is a problem with the photon emission camera and therefore images cannot be captured.", "\r\n\nPlease try again.", "Capture Photon Emission Images");
                            return;
                        }

                        if (npPemGeni.pPemGeni.g_GeniType == nuGenicam.uGenicam.E_GeniType.Usb3)
                        {
                            if (nuGenicam.uGenicam.g_SystemAllocated_USB3 == false)
                            {
                                nuUtility.uUtility.ShowInfoMessage("A USB3 port was not detected and therefore images cannot be captured.", "Capture Photon Emission Images");
                                return;
                            }
                        }
                        else if (npPemGeni.pPemGeni.g_GeniType == nuGenicam.uGenicam.E_GeniType.GigE)
                        {
                            if (nuGenicam.uGenicam.g_SystemAllocated_GigE == false)
                            {
                                nuUtility.uUtility.ShowInfoMessage("A GigE port was not detected and therefore images cannot be captured.", "Capture Photon Emission Images");
                                return;
                            }
                        }

                        if (nuGenicam.uGenicam.IsGrabbing_Pem())
                        {
                            nuUtility.uUtility.ShowInfoMessage("Photon emission images are already being captured.", "Capture Photon Emission Images");
                            return;
                        }

                        // The index must fall inside the digitizer list before the camera's
                        // presence is checked again.
                        if (npPemGeni.pPemGeni.g_GeniIndex > -1 && npPemGeni.pPemGeni.g_GeniIndex < nuGenicam.uGenicam.g_DigitizerList_Pem.Length)
                        {
                            if (nuGenicam.uGenicam.IsCameraPresent_Pem() == false)
                            {
                                nuUtility.uUtility.ShowInfoMessage("The selected camera is no longer connected to the computer.", "Capture Photon Emission Images");
                                return;
                            }
                        }
                        else
                        {
                            nuUtility.uUtility.ShowInfoMessage("A camera has not been selected.", "Capture Photon Emission Images");
                            return;
                        }
                    }
                }
                else if (!stopTests_)
                {
                    // A normal stop is refused while a lock-in or thermal model comparison test is
                    // in progress; callers passing stopTests_ true skip both checks.
                    if (npLitUi.pLitUi.g_TestInProgress)
                    {
                        nuUtility.uUtility.ShowInfoMessage("Image capturing cannot be stopped while a Lock-in Thermography test is in progress.", "Stop Capturing Images");
                        return;
                    }
                    if (npTmcUi.pTmcUi.g_TestInProgress)
                    {
                        nuUtility.uUtility.ShowInfoMessage("Image capturing cannot be stopped while a Thermal model Comparison test is in progress.", "Stop Capturing Images");
                        return;
                    }
                }

                if (activate_)
                {
                    // The progress form appears only after every refusal has been checked, and
                    // finally closes it on every exit.
                    npProgress.pProgress.ShowformInvoke("Starting Image Capture...");
                }
                else
                {
                    npProgress.pProgress.ShowformInvoke("Stopping Image Capture...");
                }

                if (activate_)
                {
                    // Counts start requests, incremented before the start path runs, whether or
                    // not that path succeeds.
                    nuCom.uCom.g_GrabCount++;
                }

                //turn on/off capturing
                if (activate_)
                {
                    //prepare to grab and start grabbing images
                    if (npStripChart.pStripChart.g_FLoaded && npStripChart.pStripChart.g_Form.IbtnPlot_Checked)
                    {
                        //allows plot to start immediately at the incoming intensity
                        npStripChart.pStripChart.g_LastPlotCounts = 0;
                    }
                    if (npHisto.pHisto.g_FLoaded && !npHisto.pHisto.g_FreezeUpdates)
                    {
                        //display cursor because it will F=fast proc
                        npHisto.pHisto.g_Form.AddRemoveCursor(false);
                    }

                    if (captureType_ == E_CaptureType.thermal)
                    {
                        switch (nuCal.uCal.g_Core)
                        {
                            // Atto640 and Atto1280 need no start action in this switch.
                            case nuCal.uCal.E_Core.Atto640:
                                break;
                            case nuCal.uCal.E_Core.Atto1280:
                                break;
                            case nuCal.uCal.E_Core.L3320:
                                // L3320 only starts the grab; Atom cores also run the shutter
                                // logic below.
                                nuMatrox.uMatrox.StartGrab();
                                break;
                            case nuCal.uCal.E_Core.Atom640:
                            case nuCal.uCal.E_Core.Atom640_75:
                            case nuCal.uCal.E_Core.Atom640_75_Sim:
                                nuMatrox.uMatrox.StartGrab();
                                // The shutter logic runs only if g_Capturing is already true once
                                // StartGrab returns. With shutter touchup on, a touchup is
                                // requested when touchups are enabled, not current and raw display
                                // is off; otherwise the shutter is just opened.
                                if (g_Capturing && npAtomSetup.pAtomSetup.g_ShutterExists)
                                {
                                    if (npAtomSetup.pAtomSetup.g_ShutterTouchup)
                                    {
                                        if (nuCal.uCal.g_TouchupEnable && !npAtomSetup.pAtomSetup.g_TouchupsCurrent && !nuCal.uCal.g_RawDataDisplayOn)
                                        {
                                            npAtomSetup.pAtomSetup.RequestProcess(npAtomSetup.pAtomSetup.E_Process.touchup);
                                        }
                                        else
                                        {
                                            npAtomSetup.pAtomSetup.RequestProcess(npAtomSetup.pAtomSetup.E_Process.openShutter);
                                        }
                                    }
                                    else
                                    {
                                        npAtomSetup.pAtomSetup.RequestProcess(npAtomSetup.pAtomSetup.E_Process.openShutter);
                                    }
                                }
                                break;

                            case nuCal.uCal.E_Core.Pico640:
                                onBoardCapErr = npCamSetup.pCamSetup.IsDeviceOpen(ref camOpen);
                                if (camOpen == false)
                                {
                                    //reestablish comm in case camera 1394 link was closed
                                    nuCom.uCom.Set_CoreCom(false);
                                    nuCom.uCom.Set_CoreCom(true);
                                }

                                // Pico640 start is a chain of checks, each running only if the one
                                // before returned noErr_. The camera serial must equal the licence
                                // serial, the camera frame rate must equal the licensed one, the
                                // calibration parameters must be set, and then capture starts. Any
                                // failure shows its own message and falls through to the status
                                // update without capturing.
                                onBoardCapErr = npCamSetup.pCamSetup.GetCamSerNum(ref camCamSerNumTemp);
                                npCamSetup.pCamSetup.g_CamCamSerNum = camCamSerNumTemp;
                                if (onBoardCapErr == npCamSetup.pCamSetup.E_Error.noErr_)
                                {
                                    if (npCamSetup.pCamSetup.g_CamCamSerNum == npLicense.pLicense.g_LicCamSerNum)
                                    {
                                        onBoardCapErr = npCamSetup.pCamSetup.GetFrameRate(true, ref camOpMode);
                                        if (onBoardCapErr == npCamSetup.pCamSetup.E_Error.noErr_)
                                        {
                                            if (npCamSetup.pCamSetup.g_FrameRate == npLicense.pLicense.g_FrameRate)
                                            {
                                                onBoardCapErr = npCamSetup.pCamSetup.SetCalParams();
                                                if (onBoardCapErr == npCamSetup.pCamSetup.E_Error.noErr_)
                                                {
                                                    onBoardCapErr = npCamSetup.pCamSetup.StartCapture();
                                                    if (onBoardCapErr != npCamSetup.pCamSetup.E_Error.noErr_)
                                                    {
                                                        nuUtility.uUtility.ShowErrorMessage("An error occurred while starting image acquisition.", "", "Start Image Capture");
                                                    }
                                                }
                                                else
                                                {
                                                    nuUtility.uUtility.ShowExclamMessage("The camera calibration parameters could not be set.", "\r\n\n" + Enum.GetName(typeof(npCamSetup.pCamSetup.E_Error), onBoardCapErr), "Set Camera Calibration Parameters");
                                                }
                                            }
                                            else
                                            {
                                                nuUtility.uUtility.ShowExclamMessage("The camera frame rate number does not match the license frame rate.", "", "Validate Frame Rate Number");
                                            }
                                        }
                                        else
                                        {
                                            nuUtility.uUtility.ShowExclamMessage("The frame rate operation mode could not be read.", "\r\n\n" + Enum.GetName(typeof(npCamSetup.pCamSetup.E_Error), onBoardCapErr), "Read Operation Mode");
                                        }
                                    }
                                    else
                                    {
                                        nuUtility.uUtility.ShowExclamMessage("The camera serial number does not match the license serial number.", "", "Validate Serial Number");
                                    }
                                }
                                else
                                {
                                    nuUtility.uUtility.ShowExclamMessage("The serial number could not be read.", "\r\n\n" + Enum.GetName(typeof(npCamSetup.pCamSetup.E_Error), onBoardCapErr), "Read Serial Number");
                                }
                                break;


                            case nuCal.uCal.E_Core.Atto320:
                                onBoardCapErr = npCamSetup.pCamSetup.IsDeviceOpen(ref camOpen);
                                if (camOpen == false)
                                {
                                    //reestablish comm in case camera 1394 link was closed
                                    nuCom.uCom.Set_CoreCom(false);
                                    nuCom.uCom.Set_CoreCom(true);
                                }

                                // Atto320 skips the serial-number and frame-rate checks and goes
                                // straight to calibration parameters and capture start.
                                onBoardCapErr = npCamSetup.pCamSetup.SetCalParams();
                                if (onBoardCapErr == npCamSetup.pCamSetup.E_Error.noErr_)
                                {
                                    onBoardCapErr = npCamSetup.pCamSetup.StartCapture();
                                    if (onBoardCapErr != npCamSetup.pCamSetup.E_Error.noErr_)
                                    {
                                        nuUtility.uUtility.ShowErrorMessage("An error occurred while starting image acquisition.", "", "Start Image Capture");
                                    }
                                }
                                else
                                {
                                    nuUtility.uUtility.ShowExclamMessage("The camera calibration parameters could not be set.", "\r\n\n" + Enum.GetName(typeof(npCamSetup.pCamSetup.E_Error), onBoardCapErr), "Set Camera Calibration Parameters");
                                }
                                break;
                        }
                    }

                    else if (captureType_ == E_CaptureType.pem)
                    {
                        nuGenicam.uGenicam.StartGrab_Pem();
                        // Blocks the calling thread for g_CommandDelay seconds after the grab
                        // command; for example, 0.5 gives 500 ms.
                        nuUtility.uUtility.DelayMs((int)(1000.0 * npPemSettings.pPemSettings.g_CommandDelay));
                    }
                }
                else //turn off capturing
                {
                    if (npHisto.pHisto.g_FLoaded)
                    {
                        npHisto.pHisto.g_Form.AddRemoveCursor(true); //don't display cursor on stop
                    }

                    if (captureType_ == E_CaptureType.thermal)
                    {
                        switch (nuCal.uCal.g_Core)
                        {
                            case nuCal.uCal.E_Core.L3320:
                                nuMatrox.uMatrox.StopGrab(stopCam_);
                                break;
                            case nuCal.uCal.E_Core.Atom640:
                            case nuCal.uCal.E_Core.Atom640_75:
                            case nuCal.uCal.E_Core.Atom640_75_Sim:
                                nuMatrox.uMatrox.StopGrab(stopCam_);
                                break;
                            // A stop error is reported, but the rest of the stop sequence still
                            // runs.
                            case nuCal.uCal.E_Core.Pico640:
                            case nuCal.uCal.E_Core.Atto320:
                                onBoardCapErr = npCamSetup.pCamSetup.StopCapture(stopCam_);
                                if (onBoardCapErr != npCamSetup.pCamSetup.E_Error.noErr_)
                                {
                                    nuUtility.uUtility.ShowErrorMessage("An error occurred while stopping image acquisition.", "", "Stop Image Capture");
                                }
                                break;
                            case nuCal.uCal.E_Core.Atto640:
                                break;
                            case nuCal.uCal.E_Core.Atto1280:
                                break;
                        }

                        // Shutter clean-up runs only while the core link is up. Setting
                        // g_ShutterClosed makes any later ProcessImage call return right after
                        // calibration, before the image or the display changes.
                        if (nuCom.uCom.g_ComOn)
                        {
                            switch (nuCal.uCal.g_Core)
                            {
                                case nuCal.uCal.E_Core.L3320:
                                    break;
                                case nuCal.uCal.E_Core.Pico640:
                                    break;
                                case nuCal.uCal.E_Core.Atto320:
                                    break;
                                case nuCal.uCal.E_Core.Atto640:
                                    break;
                                case nuCal.uCal.E_Core.Atto1280:
                                    break;
                                case nuCal.uCal.E_Core.Atom640:
                                case nuCal.uCal.E_Core.Atom640_75:
                                case nuCal.uCal.E_Core.Atom640_75_Sim:
                                    if (npAtomSetup.pAtomSetup.g_ShutterExists && npAtomSetup.pAtomSetup.g_ShutterTouchup && npAtomSetup.pAtomSetup.g_ProcessActive == npAtomSetup.pAtomSetup.E_Process.touchup)
                                    {
                                        npAtomSetup.pAtomSetup.g_ProcessActive = npAtomSetup.pAtomSetup.E_Process.none; //clear the process, but allow closeshutter below
                                    }
                                    npAtomSetup.pAtomSetup.RemoveCaptureProcesses();
                                    if (npAtomSetup.pAtomSetup.g_ShutterExists && npAtomSetup.pAtomSetup.g_ShutterTouchup)
                                    {
                                        npAtomSetup.pAtomSetup.RequestProcess(npAtomSetup.pAtomSetup.E_Process.closeShutter);
                                        npAtomSetup.pAtomSetup.g_ShutterClosed = true;
                                    }
                                    break;
                            }
                        }
                    }

                    else if (captureType_ == E_CaptureType.pem)
                    {
                        nuGenicam.uGenicam.StopGrab_Pem(stopCam_);
                        nuUtility.uUtility.DelayMs((int)(1000.0 * npPemSettings.pPemSettings.g_CommandDelay));
                    }
                }

                // Reached after both start and stop paths, including start failures that only
                // showed a message, but not after the early refusals.
                SetNonRadiometricMessage(captureType_);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
            finally
            {
                npProgress.pProgress.CloseformInvoke();
                g_CaptureStartStopInProgress = false;
            }
        }
        /// <summary>
        /// Syncs the capture button for the given type with g_Capturing. When the hidden setting is
        /// on and capture is running, it shows Non-Radiometric in the status bar: always for PEM,
        /// and for thermal only with the 5 micron or 40 micron lens. noCapture changes nothing.
        /// </summary>
        public static void SetNonRadiometricMessage(E_CaptureType captureType_)
        {
            try
            {
                if (captureType_ == E_CaptureType.thermal)
                {
                    uMain.VUi.IbtnThermalCapture_Checked = g_Capturing;
                    if (npHiddenSettings.pHiddenSettings.g_ShowNonRadiometric && g_Capturing == true)
                    {
                        // The lens name is looked up by the current lens index; any other name
                        // clears the label.
                        if (nuCal.uCal.g_LensName[nuCal.uCal.g_Lens] == "5 micron" || nuCal.uCal.g_LensName[nuCal.uCal.g_Lens] == "40 micron")
                        {
                            uMain.VUi.IlblStatusInfo_Text = "Non-Radiometric";
                        }
                        else
                        {
                            uMain.VUi.IlblStatusInfo_Text = "";
                        }
                    }
                    else
                    {
                        uMain.VUi.IlblStatusInfo_Text = "";
                    }
                }
                else if (captureType_ == E_CaptureType.pem)
                {
                    uMain.VUi.IbtnPemCapture_Checked = g_Capturing;
                    if (npHiddenSettings.pHiddenSettings.g_ShowNonRadiometric && g_Capturing == true)
                    {
                        uMain.VUi.IlblStatusInfo_Text = "Non-Radiometric";
                    }
                    else
                    {
                        uMain.VUi.IlblStatusInfo_Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }
        /// <summary>
        /// Tidies up after capture ends: it un-pauses a paused violation recording, stops any
        /// sequence recording still running, and sets the rate to 0 so the label shows Off.
        /// </summary>
        public static void ProcessCapturingStopped() //MAJOR
        {
            try
            {
                //in case we were recording a violation
                if (npTsReview.pTsReview.g_FLoaded && npTsViol.pTsViol.g_Form.IbtnPause_Checked)
                {
                    npTsViol.pTsViol.g_Form.SetPauseRecording(false);
                }

                //in case sequence is still recording (ex: recording 100% while lit and you manually stop capture)
                if (nuSeq.uSeq.g_IsRecording)
                {
                    nuSeq.uSeq.Set_SeqButton(nuSeq.uSeq.E_SeqButton.record, false);
                }

                //reset processing number
                SetProcessingRate(0);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }
        /// <summary>
        /// Stores the rate and updates the label: exactly 0 shows Off; otherwise the label shows
        /// the rate with one decimal and fps when the hidden setting allows it, and just On when it
        /// does not.
        /// </summary>
        public static void SetProcessingRate(double rate_)
        {
            try
            {
                g_ProcessingRate = rate_;
                if (g_ProcessingRate == 0)
                {
                    uMain.VUi.IlblProcessingRate_Text = "Off";
                }
                else if (npHiddenSettings.pHiddenSettings.g_ShowImageProcRate)
                {
                    uMain.VUi.IlblProcessingRate_Text = string.Format("{0:0.0}", g_ProcessingRate) + " fps";
                }
                else
                {
                    uMain.VUi.IlblProcessingRate_Text = "On";
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }
        /// <summary>
        /// Switches subtraction on or off. The toolbar button is always updated. Palette ranges,
        /// slider scale, test settings and the forced spectrum palette are redone only when the
        /// mode actually changes, followed by a synchronous reprocess when not capturing.
        /// </summary>
        public static void Set_SubtractMode(E_SubtractMode newMode_)
        {
            bool subModeChanged = false;

            try
            {
                if (g_SubMode != newMode_)
                {
                    subModeChanged = true;
                }

                if (newMode_ == E_SubtractMode.off)
                {
                    // Turning off only resets the button image; turning on also expands the
                    // subtract panel.
                    uMain.VUi.IbtnSubtractReference_Image(Convert.ToInt32(E_SubtractMode.off));
                }
                else
                {
                    uMain.VUi.ExpandSubtractPanel();
                    uMain.VUi.IbtnSubtractReference_Image(Convert.ToInt32(E_SubtractMode.on));
                }
                
                // Assigned before the palette and settings calls below, so any of them that read
                // g_SubMode see the new mode.
                g_SubMode = newMode_;
                if (subModeChanged)
                {
                    nuPalette.uPalette.SetMinMaxInputBoxRanges();
                    nuPalette.uPalette.CheckAndExpandSliderScaleRange();
                    uMain.VUi.IDrawSliderScale(nuUtility.uUtility.MetricToCurrUnits_Temp(nuPalette.uPalette.g_SliderScaleRangeMinC), nuUtility.uUtility.MetricToCurrUnits_Temp(nuPalette.uPalette.g_SliderScaleRangeMaxC));
                    nuPalette.uPalette.DrawCurrentSliderPositions();
                    nuPalette.uPalette.UpdateDefaultMaxMinLabels();

                    uMain.VUi.DisplayAllTestSettings();

                    // A change of mode always leaves the spectrum palette selected, switching to
                    // it when another palette was active.
                    if (nuPalette.uPalette.g_PalType != nuPalette.uPalette.E_PaletteType.spectrum)
                    {
                        nuPalette.uPalette.SetIni_PaletteType(nuPalette.uPalette.E_PaletteType.spectrum, false, true);
                        nuPalette.uPalette.DrawCurrentSliderPositions();
                    }

                    //also calls update on several test row panels (if pass calls update, pass edit forms won't show img until retesting)
                    nuUtility.uUtility.SetIni_All(false, false, false, false);
                
                    if (g_Capturing == false)
                    {
                        ProcessImage(E_CaptureType.noCapture, false, false, false);
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }
        /// <summary>
        /// Re-applies the current averaging settings through their setters so the toolbar matches
        /// them. The level is passed unchanged, so this never raises g_ClearAvgImages.
        /// </summary>
        public static void SetIni_UImage()
        {
            SetIni_ImageAveragingEnable(g_ImageAvgEnable);
            SetIni_ImageAveraging(g_ImageAveraging);
        }
        /// <summary>
        /// Applies the averaging on/off setting and mirrors it on the toolbar and the noise form.
        /// While a locked thermal model comparison project is open, a change is refused: the old
        /// value is kept and the lock message shown.
        /// </summary>
        public static void SetIni_ImageAveragingEnable(bool newImageAveragingEnable_)
        {
            try
            {
                if (npTmcUi.pTmcUi.g_FLoaded && npTmcUi.pTmcUi.g_Form.Ip_ProjectExists && npTmcUi.pTmcUi.g_ProjectLocked)
                {
                    if (newImageAveragingEnable_ != g_ImageAvgEnable)
                    {
                        newImageAveragingEnable_ = g_ImageAvgEnable; //no change
                        npTmcUi.pTmcUi.LockedMessage();
                    }
                }
                g_ImageAvgEnable = newImageAveragingEnable_;
                uMain.VUi.IbtnImageAvgEnable_Checked = g_ImageAvgEnable;
                if (g_ImageAvgEnable)
                {
                    // The E_SubtractMode values 1 and 0 are used as the on/off image indexes for
                    // this button.
                    uMain.VUi.IbtnImageAvgEnable_Image(Convert.ToInt32(E_SubtractMode.on));
                }
                else
                {
                    uMain.VUi.IbtnImageAvgEnable_Image(Convert.ToInt32(E_SubtractMode.off));
                }

                //update noise form display
                if (npNoise.pNoise.g_FLoaded)
                {
                    npNoise.pNoise.g_Form.IlblImageAvgOn_Visible = g_ImageAvgEnable;
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }
        /// <summary>
        /// Sets the averaging level; while a comparison project is locked, a change is refused with
        /// the lock message. A real change raises g_ClearAvgImages, so the next frame restarts the
        /// running sum for the new window size. The combo box is synced either way.
        /// </summary>
        public static void SetIni_ImageAveraging(E_ImageAveraging newAveraging_)
        {
            E_ImageAveraging curImageAveraging = E_ImageAveraging._2;

            try
            {
                curImageAveraging = g_ImageAveraging;
                if (npTmcUi.pTmcUi.g_FLoaded && npTmcUi.pTmcUi.g_Form.Ip_ProjectExists && npTmcUi.pTmcUi.g_ProjectLocked && newAveraging_ != g_ImageAveraging)
                {
                    npTmcUi.pTmcUi.LockedMessage();
                }
                else
                {
                    g_ImageAveraging = newAveraging_;
                    if (g_ImageAveraging != curImageAveraging)
                    {
                        g_ClearAvgImages = true;
                    }
                }
                // The combo index equals the enum value, so the list entries must follow the enum
                // order.
                uMain.VUi.IcboImageAvgLevel_SelectedIndex = (int)g_ImageAveraging;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        //INI FILE
        public static void SaveINI(string filename_)
        {
            try
            {
                // Stored under section Image: the enable flag as True or False, and the level as
                // its enum number, so _16 is written as 3.
                WritePrivateProfileString("Image", "ImageAveragingEnable", g_ImageAvgEnable.ToString(), filename_);
                WritePrivateProfileString("Image", "ImageAveraging", ((int)g_ImageAveraging).ToString("d"), filename_);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }
        public static void LoadINI(string filename_)
        {
            System.Text.StringBuilder tempStringB = null;
            int result = 0;

            try
            {
                // One 50-character buffer serves both keys; each read passes its returned length
                // to FormatReturnedString.
                tempStringB = new System.Text.StringBuilder(50);

                result = Convert.ToInt32(GetPrivateProfileString("Image", "ImageAveragingEnable", "", tempStringB, 50, filename_));
                g_ImageAvgEnable = nuUtility.uUtility.CheckBoolean(nuINI.uINI.FormatReturnedString(tempStringB, result), "Enable Image Averaging", false, true, true);

                result = Convert.ToInt32(GetPrivateProfileString("Image", "ImageAveraging", "", tempStringB, 50, filename_));
                // The level is range-checked between _2 and _128, the full enum span, before the
                // cast to E_ImageAveraging.
                g_ImageAveraging = (E_ImageAveraging)nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(tempStringB, result), "Image Averaging", Convert.ToInt32(E_ImageAveraging._2), Convert.ToInt32(E_ImageAveraging._128), Convert.ToInt32(E_ImageAveraging._16), true, true);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex);
            }
        }

        //VARS

        //image averaging
        public static bool g_ImageAvgEnable = IMAGE_AVG_ENABLE_DEFAULT;
        /// <summary>
        /// Starts at _2 until LoadINI runs. ProcessImage copies this value and the enable flag into
        /// the *_task snapshots for each captured frame.
        /// </summary>
        public static E_ImageAveraging g_ImageAveraging = E_ImageAveraging._2;
        /// <summary>
        /// Ring of 128 float frames. calcImageAverage writes every processed live frame into it,
        /// whether or not averaging is enabled.
        /// </summary>
        private static MIL_ID[] p_milImageHistoryF32 = new MIL_ID[IMAGE_AVG_MAX_IMAGES];
        /// <summary>
        /// Number of ring slots holding valid frames, capped at 128 and reset to 0 on a clear.
        /// </summary>
        private static int p_NumberOfStoredImages = 0;
        /// <summary>
        /// Index of the next slot to write; the newest frame sits one behind it.
        /// </summary>
        private static int p_CurrentIndex = 0;
        private static MIL_ID p_milNewImageF32 = MIL.M_NULL;
        private static MIL_ID p_milFinalImageF32 = MIL.M_NULL;
        /// <summary>
        /// Running sum of the frames in the current averaging window.
        /// </summary>
        private static MIL_ID p_milImgAvgSumF32 = MIL.M_NULL;

        //subtraction
        private static MIL_ID p_milImage1F32 = MIL.M_NULL;
        private static MIL_ID p_milImage2F32 = MIL.M_NULL;

        //emissitivity
        private static MIL_ID p_milImage3F32 = MIL.M_NULL;

        //method 1 results
        public static bool g_CaptureStartStopInProgress = false;
        /// <summary>
        /// Chooses live versus still behaviour throughout: frame recursion, strip chart, stability,
        /// and the refusals in save, open, export and print all depend on it.
        /// </summary>
        public static bool g_Capturing = false;
        public static E_CaptureType g_CaptureType = E_CaptureType.noCapture;
        public static bool g_ProcessImageBusy = false;
        /// <summary>
        /// Capture destination, copied into g_milProcessU16 at the start of each capture-stage run;
        /// g_ProcessBufferReady tells ProcessImage's recursion that a new frame is waiting here.
        /// </summary>
        public static MIL_ID g_milProcessBufferU16 = MIL.M_NULL;
        public static bool g_ProcessBufferReady = false;
        public static MIL_ID g_milProcessU16 = MIL.M_NULL;
        /// <summary>
        /// Incremented once per image that reaches the processing pipeline, including reprocessed
        /// still images; touchup and closed-shutter frames are not counted.
        /// </summary>
        public static Int64 g_ProcessID = 0;
        /// <summary>
        /// Output of the averaging step, or the calibrated frame when averaging is off; copied into
        /// g_milAbsU16 for each live frame that is processed.
        /// </summary>
        public static MIL_ID g_milCaptureU16 = MIL.M_NULL;
        /// <summary>
        /// Absolute image the pipeline starts from. It is filled from g_milCaptureU16 during
        /// capture, or by OpenImage and OpenBinaryImage for still images, and it is what an
        /// unprocessed save writes.
        /// </summary>
        public static MIL_ID g_milAbsU16 = MIL.M_NULL;
        /// <summary>
        /// Reference for subtraction, taken from the first frame processed in subtraction mode when
        /// none exists, or from a file's reference image.
        /// </summary>
        public static MIL_ID g_milRefU16 = MIL.M_NULL;
        /// <summary>
        /// Result of the pipeline; it is copied to the display and used by processed saves and by
        /// the temperature and radiance exports.
        /// </summary>
        public static MIL_ID g_milFinalU16 = MIL.M_NULL;
        public static E_SubtractMode g_SubMode = E_SubtractMode.off;
        /// <summary>
        /// While false, the next frame processed in subtraction mode becomes the reference.
        /// </summary>
        public static bool g_RefExists = false;
        public static double g_ProcessingRate = 0;

        //processing rate
        public static double[] g_ProcRateHistory = null;
        /// <summary>
        /// Position of the latest sample in g_ProcRateHistory, which ResetProcessRate sizes and
        /// CalcProcessRate fills.
        /// </summary>
        private static int p_ProcRateCurrIndex = 0;
        private static bool p_ProcRatePopulated = false;
        private static long p_LastProcRateCounts = 0;
        /// <summary>
        /// Result handed from the CalcProcessRate worker to SetProcessingRate.
        /// </summary>
        public static double g_ProcessingRate_task = 0;

        //stability
        private static MIL_ID p_milStabilityImageDiffF32 = MIL.M_NULL;
        /// <summary>
        /// Latest stability value, on the same scale as the temperature export, written by the
        /// worker and read after it completes.
        /// </summary>
        private static double p_Stability_task = 0;

        //etc
        public static bool g_ClearAvgImages = false;
        /// <summary>
        /// Counter values at the start and end of the last ProcessImage run, used both for its
        /// duration and for the free-time gap between runs.
        /// </summary>
        private static Int64 p_ProcessImageStartCounts = 0;
        private static Int64 p_ProcessImageEndCounts = 0;
        /// <summary>
        /// Counter value at the last successful auto-scale; its initial 0 lets the first check pass
        /// at once.
        /// </summary>
        private static Int64 p_PalAutoScaleEach_PrevCounts = 0;
        /// <summary>
        /// Capture time of the current image: set to now on live frames that overwrite it, or taken
        /// from an opened file's header. It supplies suggested file names and the date written by
        /// SaveImage.
        /// </summary>
        public static DateTime g_DateCaptured = new DateTime();
        public static double g_BkgndTempCImage = 0;
        /// <summary>
        /// Last folders and file chosen in the dialogs; an empty string means the dialog's default
        /// folder is used.
        /// </summary>
        private static string p_SaveDir = "";
        private static string p_OpenFilename = "";
        private static string p_ExportDir = "";
        private static string p_ExportTempArrayDir = "";
        private static string p_ExportRadianceArrayDir = "";
        /// <summary>
        /// Rebuilt by each ShowPrintImageDialog call and disposed at its end.
        /// </summary>
        private static System.Drawing.Printing.PrintDocument p_PrintDoc = null;

        //task variables so direct vars are not updated via thread
        private static int p_Range_task = 0;
        /// <summary>
        /// Values ProcessImage copies before starting prepareCapturedImage_Task; the task reads
        /// these in place of the live calibration, flip, averaging and mean settings they mirror.
        /// </summary>
        private static int p_Lens_task = 0;
        private static double p_DetTempAvgC_task = 0;
        private static bool p_LensCalLoaded_task = false;
        private static bool p_LensCalAddImage_task = false;
        private static bool p_FlipImageEnable_task = false;
        private static bool p_ImageForTouchup_task = false;
        private static bool p_ImageAvgEnable_task = false;
        private static E_ImageAveraging p_ImageAveraging_task = E_ImageAveraging._2;
        /// <summary>
        /// Snapshot of g_ClearAvgImages. When calcImageAverage honours it, it clears the live flag,
        /// not this copy.
        /// </summary>
        private static bool p_ClearAvgImages_task = false;
        private static bool p_MeanLoaded_task = false;
        private static bool p_MeanEnable_task = false;
        private static bool p_MeanShowRealTime_task = false;
        private static int p_MeanNumImages_task = 0;
        private static bool p_ShutterClosed_task = false;
    }
}
