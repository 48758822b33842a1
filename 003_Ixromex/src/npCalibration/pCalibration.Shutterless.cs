/*
 * Builds a 16-bit calibration lookup table from per-segment polynomial coefficients and maps the
 * process image through it. It also runs shutterless offset compensation on calibrated frames.
 * ShutterlessCompCalc sums each incoming 16-bit calibrated frame into a 32-bit buffer, and after
 * g_ShutterlessFreq frames it turns the sum into a float average and hands it to a background
 * task. That task, like ShutterlessComp_SingleImage, runs shutterlessCompCalc_Thread_NoThread,
 * which passes a working copy of the image through optional column, out and pixel noise stages and
 * adds their three noise images into one total. The live path installs that total unless a reset
 * is pending, while the single-image path subtracts it from its input. The lookup table is written
 * and read only under p_Lookup_ThreadLock, so mapping never sees a half-built table.
 */
using System;
using System.Windows.Forms;

using Matrox.MatroxImagingLibrary;
using System.Threading.Tasks;

namespace Ixromex.npCalibration
{
    static partial class pCalibration
    {
        #region MIL values
        // Arithmetic operations
        const long M_ADD32 = 8192L;
        const long M_SUB32 = 8193L;
        const long M_ABS32 = 12L;
        const long M_DIV_CONST_RND = 1073774849L;

        // Rank
        const long M_RANK_GRAYSCALE = 512L;

        // Structuring element
        const long M_STRUCT_ELEMENT_ATTR = 134217728L;
        const int M_ELEMENT_ON = 1;
        const int M_DONT_CARE = 32768;
        const long M_CN_RANK_LUTSIZE = 53L;
        const long M_CN_RANK_LUTSIZE_VALUE = 16777313L;
        const long M_CN_SCALE = 8192L;
        const long M_CN_SCALE_VALUE = -9997L;
        const long M_CN_OFFSET = 122L;
        const long M_CN_OFFSET_VALUE = 4194304L;
        const long M_CN_RANK_MAX = 1046L;
        const long M_CN_RANK_MAX_VALUE = 21L;
        #endregion

        #region Lookup
        /// <summary>
        /// Runs lookup_Create on the thread pool and returns the task at once. Exceptions inside
        /// the body go to ProcessException, so they do not fault the returned task. When
        /// g_CreateLookupEnable is set, the elapsed time of the build is stored in milliseconds.
        /// </summary>
        public static Task CreateLookup_Task(int lens_, int range_)
        {
            return Task.Run(() =>
            {
                try
                {
                    // Performance
                    long freq = 0, counterStart = 0, counterEnd = 0;
                    // The counter frequency is read only when the performance module is loaded,
                    // while the start and end stamps depend on the separate enable flag. The
                    // elapsed time is 1000 * ticks / frequency.
                    if (npPerformance.pPerformance.g_FLoaded)
                        QueryPerformanceFrequency(out freq);
                    if (npPerformance.pPerformance.g_CreateLookupEnable)
                        QueryPerformanceCounter(out counterStart);

                    lookup_Create(lens_, range_);

                    // Performance
                    if (npPerformance.pPerformance.g_CreateLookupEnable)
                    {
                        QueryPerformanceCounter(out counterEnd);
                        // Example: with a frequency of 10,000,000 ticks per second and 250,000
                        // ticks between stamps, g_CreateLookup becomes 1000 * 250,000 / 10,000,000
                        // = 25 ms.
                        npPerformance.pPerformance.g_CreateLookup = 1000.0 * (counterEnd - counterStart) / freq;
                    }
                }
                catch (Exception exception) { npException.pException.ProcessException(exception, true); }
            });
        }

        /// <summary>
        /// For every possible raw 16-bit value, converts to the calibrated unit C, picks the
        /// coefficient segment for that C, and evaluates a polynomial of up to fourth degree. It
        /// then converts the result back to raw units, clamps and rounds it, and writes the whole
        /// table into g_milCalLookupTableU16. lens_ and range_ select the coefficient set and must
        /// be valid indexes into p_NumLookups, p_LookupMaxC and p_LookupCoeff.
        /// </summary>
        private static void lookup_Create(int lens_, int range_)
        {
            int i, id = 0;
            ushort[] arr;
            int pix;
            double calC;
            double offset, tempDouble, offset2 = 0;
            bool FCached = false;

            try
            {
                // The same lock is taken by Lookup_Apply, so the image is never mapped while the
                // table buffer is being replaced. g_LookupLock only counts acquisitions, and only
                // when g_LookupLockEnable is set.
                lock (p_Lookup_ThreadLock)
                {
                    // Thread lock
                    if (npPerformance.pPerformance.g_LookupLockEnable) npPerformance.pPerformance.g_LookupLock++;

                    // One entry for each value 0 through 65535, so a raw pixel value is used
                    // directly as the index.
                    arr = new ushort[UInt16.MaxValue + 1];

                    for (pix = 0; pix <= UInt16.MaxValue; pix++)
                    {
                        // Example: with g_16Bit0 = 1000 and g_16BitResolution = 100, pix = 1500
                        // gives calC = (1500 - 1000) / 100 = 5.0.
                        calC = (double)(pix - nuCal.uCal.g_16Bit0) / nuCal.uCal.g_16BitResolution;

                        // Get pointer to coefficent lookup table
                        for (i = 0; i < p_NumLookups[lens_, range_]; i++)
                        {
                            // The segments are checked in order, and the first one whose upper
                            // limit p_LookupMaxC is at least calC wins. The last segment is taken
                            // for any calC above every limit, so a segment is always chosen when
                            // p_NumLookups is at least one. The search starts again from 0 for
                            // each pixel.
                            if (i == p_NumLookups[lens_, range_] - 1 || (calC <= p_LookupMaxC[lens_, range_, i]))
                            {
                                if (i > id) FCached = false;
                                id = i;
                                break;
                            }
                        }

                        // Evaluates offset2 = c0 + c1*C + c2*C^2 + c3*C^3 + c4*C^4, with offset
                        // holding C^2. The cubic and quartic terms are only added when their
                        // coefficients are non-zero.
                        if (!FCached)
                        {
                            offset = calC * calC;
                            offset2 = 0;
                            if (p_LookupCoeff[lens_, range_, id, 4] != 0)
                                offset2 = p_LookupCoeff[lens_, range_, id, 4] * offset * offset;
                            if (p_LookupCoeff[lens_, range_, id, 3] != 0)
                                offset2 = offset2 + p_LookupCoeff[lens_, range_, id, 3] * offset * calC;
                            offset2 = offset2 + p_LookupCoeff[lens_, range_, id, 2] * offset + p_LookupCoeff[lens_, range_, id, 1] * calC + p_LookupCoeff[lens_, range_, id, 0];
                        } // End FCached

                        // Converts back to raw units with the same zero point and resolution.
                        // Example: c0 = 1 and c1 = 1 with C = 5 gives offset2 = 6, so tempDouble =
                        // 6 * 100 + 1000 = 1600.
                        tempDouble = offset2 * nuCal.uCal.g_16BitResolution + nuCal.uCal.g_16Bit0;

                        // Clamping to 0 through 65535 keeps Convert.ToUInt16 from throwing
                        // OverflowException. That call rounds to the nearest integer, with ties
                        // going to the even value.
                        if (tempDouble < 0)
                            tempDouble = 0;
                        else if (tempDouble > UInt16.MaxValue)
                            tempDouble = UInt16.MaxValue;

                        arr[pix] = Convert.ToUInt16(tempDouble);
                    }

                    // Update
                    MIL.MbufPut(g_milCalLookupTableU16, arr);
                }
            }
            catch (Exception ex) { npException.pException.ProcessException(ex, true); }
        }

        /// <summary>
        /// Remaps g_milProcessU16 in place through the current calibration table. It holds the
        /// lookup lock so the table cannot change during the mapping.
        /// </summary>
        public static void Lookup_Apply()
        {
            try
            {
                lock (p_Lookup_ThreadLock)
                {
                    // Thread lock
                    if (npPerformance.pPerformance.g_LookupLockEnable) npPerformance.pPerformance.g_LookupLock++;

                    MIL.MimLutMap(nuImage.uImage.g_milProcessU16, nuImage.uImage.g_milProcessU16, g_milCalLookupTableU16);
                }
            }
            catch (Exception ex) { npException.pException.ProcessException(ex, true); }
        }
        #endregion

        #region Shutter less offset compensation
        /// <summary>
        /// Called once per calibrated frame. A pending reset first clears the frame sum, the frame
        /// count and all persistent column, out and pixel noise state. The frame is then added to
        /// the 32-bit sum. Once g_ShutterlessFreq frames have been summed, their rounded average is
        /// handed to the background compensation, and this method returns without waiting for it.
        /// </summary>
        public static void ShutterlessCompCalc()
        {
            try
            {
                // Process offset
                if (g_ShutterlessReset)
                {
                    // Clearing the sum and count here means the next average contains only frames
                    // taken after the reset. g_ShutterlessReset is cleared only after every
                    // persistent buffer has been zeroed.
                    MIL.MbufClear(p_milCalSumU32, 0);
                    p_ShutterlessCompImageCount = 0;

                    // Column
                    Array.Clear(p_ArrActColDeltaF32, 0, p_ArrActColDeltaF32.Length);
                    Array.Clear(p_ArrActPixInRangeU16, 0, p_ArrActPixInRangeU16.Length);
                    Array.Clear(p_ArrActColNoiseF32, 0, p_ArrActColNoiseF32.Length);
                    MIL.MbufClear(p_milActOutNoiseF32, 0);
                    MIL.MbufClear(p_milActPixNoiseF32, 0);

                    g_ShutterlessReset = false;
                }

                // Accumulate image
                MIL.MimArith(p_milCalSumU32, nuCal.uCal.g_milCalU16, p_milCalSumU32, M_ADD32);
                // The count is the divisor for the average, so it must match the number of frames
                // added into p_milCalSumU32.
                p_ShutterlessCompImageCount++;

                // Compute offset
                if (p_ShutterlessCompImageCount >= npCamOperation.pCamOperation.g_ShutterlessFreq)
                {
                    // Example: with g_ShutterlessFreq = 8, eight frames are summed and divided by
                    // 8 with rounding into p_milCalSumAvgF32. The sum and count are then zeroed so
                    // the next block starts empty before the background work begins.
                    MIL.MimArith(p_milCalSumU32, p_ShutterlessCompImageCount, p_milCalSumAvgF32, M_DIV_CONST_RND);
                    MIL.MbufClear(p_milCalSumU32, 0);
                    p_ShutterlessCompImageCount = 0;

                    // Compute shutter less correction, asynchronous
                    shutterlessCompCalc_Async(p_milCalSumAvgF32);
                }
            }
            catch (Exception ex) { npException.pException.ProcessException(ex, true); }
        }

        /// <summary>
        /// Compensates one float image in place without touching the live calibration state. It
        /// computes the total noise with singleImage_ set, which skips the out and pixel increments
        /// and the active column assignment, and subtracts that noise from the input. The temporary
        /// noise buffer is freed in finally whether or not the computation succeeds.
        /// </summary>
        public static void ShutterlessComp_SingleImage(MIL_ID milInputF32_)  // cannot add image to calibration, cannot use global display buffers because of ProcessImage
        {
            MIL_ID milTotNoiseF32 = MIL.M_NULL;
            double imageNoiseMk = 0;

            try
            {
                // Allocate buffer
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, MIL.M_FLOAT + 32, MIL.M_IMAGE | MIL.M_PROC, ref milTotNoiseF32);
                MIL.MbufClear(milTotNoiseF32, 0);

                // Passing true keeps the persistent out and pixel noise buffers unchanged, and the
                // column stage uses only this image's deltas.
                shutterlessCompCalc_Thread_NoThread(milInputF32_, true, ref imageNoiseMk, milTotNoiseF32);
                // The subtraction writes back into the caller's buffer, so the caller's input is
                // replaced by the corrected image.
                MIL.MimArith(milInputF32_, milTotNoiseF32, milInputF32_, M_SUB32);
                    
            }
            catch (Exception ex) { npException.pException.ProcessException(ex, true); }
            finally
            {
                // Release buffer
                if (milTotNoiseF32 != MIL.M_NULL) MIL.MbufFree(milTotNoiseF32);
            }
        }

        // Responsible for shutterless compensation, asynchronous task.
        static async void shutterlessCompCalc_Async(MIL_ID milInputF32_)
        {
            try
            {
                // Awaiting inside this async void method lets exceptions from the task be caught
                // here. Otherwise they would escape to the thread that called ShutterlessCompCalc.
                await shutterlessCompCalc_Task(milInputF32_);
            }
            catch (Exception ex) { npException.pException.ProcessException(ex, true); }
        }
        
        /// <summary>
        /// Runs the live compensation on the thread pool. The optional timing uses the same tick
        /// formula as CreateLookup_Task and stores the result in g_ShutterlessComp.
        /// </summary>
        static Task shutterlessCompCalc_Task(MIL_ID milInputF32_)
        {
            return Task.Run(() =>
            {
                try
                {
                    // Performance
                    long freq = 0, counterStart = 0, counterEnd = 0;
                    if (npPerformance.pPerformance.g_FLoaded)
                        QueryPerformanceFrequency(out freq);
                    if (npPerformance.pPerformance.g_ShutterlessCompEnable)
                        QueryPerformanceCounter(out counterStart);

                    shutterlessCompCalc_Thread(milInputF32_);

                    // Performance
                    if (npPerformance.pPerformance.g_ShutterlessCompEnable)
                    {
                        QueryPerformanceCounter(out counterEnd);
                        npPerformance.pPerformance.g_ShutterlessComp = 1000.0 * (counterEnd - counterStart) / freq;
                    }
                }
                catch (Exception ex) { npException.pException.ProcessException(ex, true); }
            });
        }

        /// <summary>
        /// The live path computes the total noise from an averaged frame and updates the persistent
        /// noise state along the way. The total is installed through
        /// Shutterless_AssignNoise_Threadlock only if no reset was requested meanwhile, so a result
        /// built from pre-reset data is dropped. The noise figure in mK is then shown on the camera
        /// operation form.
        /// </summary>
        static void shutterlessCompCalc_Thread(MIL_ID milInputF32_)
        {
            MIL_ID milTotNoiseF32 = MIL.M_NULL;
            double imageNoiseMk = 0;

            try
            {
                // Allocate buffer
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, MIL.M_FLOAT + 32, MIL.M_IMAGE | MIL.M_PROC, ref milTotNoiseF32);

                // Clear buffer
                MIL.MbufClear(milTotNoiseF32, 0);

                // Passing false lets the column, out and pixel stages update their persistent
                // accumulations.
                shutterlessCompCalc_Thread_NoThread(milInputF32_, false, ref imageNoiseMk, milTotNoiseF32);

                // Assign, after reset is done
                if (!g_ShutterlessReset) Shutterless_AssignNoise_Threadlock(milTotNoiseF32);

                // Display average light units
                if (npCamOperation.pCamOperation.g_FLoaded)
                {
                    // This code runs on a pool thread, so the label is normally updated through
                    // BeginInvoke, which posts the change without waiting. The value is shown with
                    // one decimal, for example 17.7.
                    if (npCamOperation.pCamOperation.g_Form.InvokeRequired)
                        npCamOperation.pCamOperation.g_Form.BeginInvoke(new Action(() => { npCamOperation.pCamOperation.g_Form.IlblImageNoise_Text = string.Format("{0:0.0}", imageNoiseMk); }));
                    else
                        npCamOperation.pCamOperation.g_Form.IlblImageNoise_Text = string.Format("{0:0.0}", imageNoiseMk);
                }
            }
            catch (Exception ex) { npException.pException.ProcessException(ex, true); }
            finally
            {
                // Release buffer
                if (milTotNoiseF32 != MIL.M_NULL) MIL.MbufFree(milTotNoiseF32);
            }
        }

        /// <summary>
        /// Allocates its working buffers and computes imageNoiseMk_ from the lens sensitivity, the
        /// camera core and the frame rate. It copies the input, then runs whichever column, out and
        /// pixel stages are enabled. Each earlier stage's noise is subtracted from the working
        /// image only when a later stage is enabled to use it. The caller's milTotNoiseF32_
        /// receives column plus out plus pixel noise, and every local buffer is freed in finally.
        /// </summary>
        static void shutterlessCompCalc_Thread_NoThread(MIL_ID milInputF32_, bool singleImage_, ref double imageNoiseMk_, MIL_ID milTotNoiseF32_)
        {
            MIL_ID milColNbrSpreadAbsF32 = MIL.M_NULL, milActColDeltaF32 = MIL.M_NULL, milActColNoiseF32 = MIL.M_NULL;
            MIL_ID milActPixNoiseU8 = MIL.M_NULL, milActOutNoiseU8 = MIL.M_NULL, milActPixNoiseF32 = MIL.M_NULL, milActOutNoiseF32 = MIL.M_NULL;
            MIL_ID milActImageF32 = MIL.M_NULL;
            ushort[] arrActPixU16 = null, arrActPixInRangeU16 = null;
            float[] arrColDeltaF32 = null, arrColDeltaRunSumF32 = null, arrColNoiseSinglImgF32 = null, arrColNoiseActCumF32 = null;

            try
            {
                // Allocate buffers
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, MIL.M_FLOAT + 32, MIL.M_IMAGE | MIL.M_PROC, ref milColNbrSpreadAbsF32);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, MIL.M_FLOAT + 32, MIL.M_IMAGE | MIL.M_PROC, ref milActColDeltaF32);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, MIL.M_FLOAT + 32, MIL.M_IMAGE | MIL.M_PROC, ref milActColNoiseF32);

                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, MIL.M_UNSIGNED + 8, MIL.M_IMAGE | MIL.M_PROC, ref milActPixNoiseU8);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, MIL.M_UNSIGNED + 8, MIL.M_IMAGE | MIL.M_PROC, ref milActOutNoiseU8);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, MIL.M_FLOAT + 32, MIL.M_IMAGE | MIL.M_PROC, ref milActPixNoiseF32);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, MIL.M_FLOAT + 32, MIL.M_IMAGE | MIL.M_PROC, ref milActOutNoiseF32);

                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, MIL.M_FLOAT + 32, MIL.M_IMAGE | MIL.M_PROC, ref milActImageF32);

                // Clear
                MIL.MbufClear(milActPixNoiseF32, 0);
                // The three noise buffers that feed the total are zeroed first, so a disabled
                // stage adds nothing to milTotNoiseF32_.
                MIL.MbufClear(milActOutNoiseF32, 0);
                MIL.MbufClear(milActColDeltaF32, 0);

                // These arrays hold one value per image column.
                arrActPixU16 = new ushort[nuCal.uCal.g_ImageSizeX];
                arrActPixInRangeU16 = new ushort[nuCal.uCal.g_ImageSizeX];
                arrColDeltaF32 = new float[nuCal.uCal.g_ImageSizeX];
                arrColDeltaRunSumF32 = new float[nuCal.uCal.g_ImageSizeX];
                arrColNoiseSinglImgF32 = new float[nuCal.uCal.g_ImageSizeX];
                arrColNoiseActCumF32 = new float[nuCal.uCal.g_ImageSizeX];

                // Set noise in mK
                imageNoiseMk_ = 1000.0 * nuCal.uCal.g_LensSensitivity[nuCal.uCal.g_Lens];
                // The threshold starts as 1000 times the lens sensitivity and is then divided by a
                // core and frame-rate factor. Example: a sensitivity of 0.05 gives 50 mK, which
                // becomes about 17.7 on Atom640_75.
                if (nuCal.uCal.g_Core == nuCal.uCal.E_Core.Atom640_75 || nuCal.uCal.g_Core == nuCal.uCal.E_Core.Atom640_75_Sim)
                    imageNoiseMk_ /= 2.83;
                else if (nuCal.uCal.g_Core == nuCal.uCal.E_Core.Pico640)
                {
                    // On Pico640, Hz60 and any frame rate not listed keep the undivided value,
                    // since the switch has no default case.
                    switch (npCamSetup.pCamSetup.g_FrameRate)
                    {
                        case npCamSetup.pCamSetup.E_FrameRate.Hz60: break;
                        case npCamSetup.pCamSetup.E_FrameRate.Hz857_: imageNoiseMk_ /= 2.65; break;
                        case npCamSetup.pCamSetup.E_FrameRate.Hz9_: imageNoiseMk_ /= 2.45; break;
                        case npCamSetup.pCamSetup.E_FrameRate.Hz30_: imageNoiseMk_ /= 1.41; break;
                    }
                }
                
                // Copy input image
                MIL.MbufCopy(milInputF32_, milActImageF32);

                // Column noise
                if (npCamOperation.pCamOperation.g_ColCompEnable)
                {
                    // Calc neighbor spread
                    colNeighborSpreadAbsCalc(milActImageF32, milColNbrSpreadAbsF32);

                    // Calc delta right
                    colDeltaRightCalc(milActImageF32, milActColNoiseF32);

                    // Update active cumulative column delta, apply sensitivy threshold to ADU
                    colDeltaMeanCalc(milActColNoiseF32, ref imageNoiseMk_, milColNbrSpreadAbsF32, ref arrActPixU16, ref arrActPixInRangeU16, ref arrColDeltaF32);

                    // Single image (assign Delta cum, import delta cum), Act (assign Delta cum over, import delta cum)
                    if (singleImage_)
                    {
                        // For a single image, only this image's column deltas are used; they are
                        // displayed and turned into the running sum.
                        colDeltaMeanSingleAssign(ref arrActPixInRangeU16, ref arrColDeltaF32);

                        // Display - important for single image noise subtraction
                        colDeltaMeanDisplay(ref arrColDeltaF32);
                        
                        // Import delta cum single img to live noise buffer
                        colRunSumApply(ref arrColDeltaF32, ref arrColDeltaRunSumF32);
                    }
                    else
                    {
                        // The active path folds this frame's deltas into p_ArrActColDeltaF32. That
                        // class-level array persists between frames until a reset clears it, and
                        // it is what is displayed and summed.
                        colDeltaMeanActAssign(ref arrActPixU16, ref arrActPixInRangeU16, ref arrColDeltaF32);

                        // Display - important for single image noise subtraction
                        colDeltaMeanDisplay(ref p_ArrActColDeltaF32);

                        // Import delta cum act to live noise buffer
                        colRunSumApply(ref p_ArrActColDeltaF32, ref arrColDeltaRunSumF32);
                    }

                    // Normalize - store current column noise value
                    colRunSumNormalize(ref arrColDeltaRunSumF32, ref arrColNoiseSinglImgF32);

                    // Col Noise - running sums
                    if (singleImage_)
                    {
                        // Single image, store column noise run sums in float buffer
                        colNoiseImageCalc(ref arrColNoiseSinglImgF32, milActColDeltaF32);
                    }
                    else // Active
                    {
                        // In the active path, the normalized column values pass through
                        // colNoiseIncrement into arrColNoiseActCumF32. That array, not the
                        // single-image one, becomes the column noise image.
                        colNoiseIncrement(ref arrColNoiseSinglImgF32, ref arrColNoiseActCumF32);

                        // Store column noise run sums in float buffer
                        colNoiseImageCalc(ref arrColNoiseActCumF32, milActColDeltaF32);
                    }

                    // Apply column noise
                    if (npCamOperation.pCamOperation.g_OutCompEnable || npCamOperation.pCamOperation.g_PixCompEnable)
                        MIL.MimArith(milActImageF32, milActColDeltaF32, milActImageF32, M_SUB32);
                }

                // Out noise
                if (npCamOperation.pCamOperation.g_OutCompEnable)
                {
                    // Process out noise update
                    outNoiseCreateMaskAndDetect(milActImageF32, ref imageNoiseMk_, milActOutNoiseU8, milActOutNoiseF32);
                    // Only the live path adds to the persistent out noise. A single image uses the
                    // freshly detected values only.
                    if (!singleImage_) outNoiseIncrement(milActOutNoiseF32, milActOutNoiseU8);

                    // Apply out noise
                    if (npCamOperation.pCamOperation.g_PixCompEnable)
                        MIL.MimArith(milActImageF32, milActOutNoiseF32, milActImageF32, M_SUB32);
                }

                // Pix noise
                if (npCamOperation.pCamOperation.g_PixCompEnable)
                {
                    // The pixel mask is built from the image after the column and out noise
                    // subtractions that apply, and detection then uses that mask.
                    pixNoiseMaskCreate(milActImageF32, ref imageNoiseMk_, milActPixNoiseU8);
                    pixNoiseDetect(milActImageF32, ref imageNoiseMk_, milActPixNoiseU8, milActPixNoiseF32);
                    if (!singleImage_) pixNoiseIncrement(milActPixNoiseF32, milActPixNoiseU8);
                }

                // Total noise
                MIL.MimArith(milActColDeltaF32, milActOutNoiseF32, milTotNoiseF32_, M_ADD32);
                // The three noise images are summed in two steps. A stage that did not run
                // contributes the zeros it was cleared to.
                MIL.MimArith(milTotNoiseF32_, milActPixNoiseF32, milTotNoiseF32_, M_ADD32);
            }
            catch (Exception ex) { npException.pException.ProcessException(ex, true); }
            finally
            {
                // Release buffers
                if (milColNbrSpreadAbsF32 != MIL.M_NULL) MIL.MbufFree(milColNbrSpreadAbsF32);
                // Each handle is freed only if its allocation happened, so a failure partway
                // through releases just the buffers that exist.
                if (milActColDeltaF32 != MIL.M_NULL) MIL.MbufFree(milActColDeltaF32);
                if (milActColNoiseF32 != MIL.M_NULL) MIL.MbufFree(milActColNoiseF32);
                if (milActPixNoiseU8 != MIL.M_NULL) MIL.MbufFree(milActPixNoiseU8);
                if (milActOutNoiseU8 != MIL.M_NULL) MIL.MbufFree(milActOutNoiseU8);
                if (milActPixNoiseF32 != MIL.M_NULL) MIL.MbufFree(milActPixNoiseF32);
                if (milActOutNoiseF32 != MIL.M_NULL) MIL.MbufFree(milActOutNoiseF32);
                if (milActImageF32 != MIL.M_NULL) MIL.MbufFree(milActImageF32);
            }
        }
        
        /// <summary>
        /// Produces a per-pixel absolute spread along each row. A structuring element covering one
        /// horizontal line is built, two grayscale rank filters with ranks 100 and 1 are run over
        /// it, and their difference is stored as an absolute value in milNeighborSpreadAbsF32_.
        /// </summary>
        static void colNeighborSpreadAbsCalc(MIL_ID milInputF32_, MIL_ID milNeighborSpreadAbsF32_)
        {
            MIL_ID milColNbrSpreadU8 = MIL.M_NULL, milNeighborSpreadF32 = MIL.M_NULL, milNeighborSpreadU8 = MIL.M_NULL;
            MIL_ID milColNbrSpreadF32 = MIL.M_NULL;
            int sizeC, x, y;
            int[,] arr = null;
            int rankSizeU32, rankThresholdU32;

            try
            {
                // Allocate buffers
                sizeC = 2 * (npCamOperation.pCamOperation.g_ColDetSidePts + 1) + 1;
                // sizeC is always odd. Example: g_ColDetSidePts = 3 gives 2 * 4 + 1 = 9, a 9 by 9
                // element.
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, sizeC, sizeC, MIL.M_SIGNED + 32, M_STRUCT_ELEMENT_ATTR, ref milColNbrSpreadU8);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, MIL.M_FLOAT + 32, MIL.M_IMAGE | MIL.M_PROC, ref milNeighborSpreadF32);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, MIL.M_FLOAT + 32, MIL.M_IMAGE | MIL.M_PROC, ref milNeighborSpreadU8);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, MIL.M_FLOAT + 32, MIL.M_IMAGE | MIL.M_PROC, ref milColNbrSpreadF32);

                // Horizontal structuring element
                arr = new int[sizeC, sizeC];
                // Only the middle row is active, at every column except the last. All other cells
                // are marked don't care. With sizeC = 9, row 4 has columns 0 through 7 on.
                for (y = 0; y < sizeC; y++)
                    for (x = 0; x < sizeC; x++)
                        if (y == sizeC / 2 && x < sizeC - 1)
                            arr[y, x] = M_ELEMENT_ON;
                        else
                            arr[y, x] = M_DONT_CARE;

                // Update
                MIL.MbufPut(milColNbrSpreadU8, arr);


                // Rank structuring elements
                MIL.MbufControl(milColNbrSpreadU8, M_CN_RANK_LUTSIZE, M_CN_RANK_LUTSIZE_VALUE);
                MIL.MbufControl(milColNbrSpreadU8, M_CN_SCALE, M_CN_SCALE_VALUE);
                MIL.MbufControl(milColNbrSpreadU8, M_CN_OFFSET, M_CN_OFFSET_VALUE);
                MIL.MbufControl(milColNbrSpreadU8, M_CN_RANK_MAX, M_CN_RANK_MAX_VALUE);
                rankThresholdU32 = 100;
                rankSizeU32 = 1;

                // Both rank passes use the same element and the control values set above. The
                // result of the rank 1 pass is then subtracted from the result of the rank 100
                // pass.
                MIL.MimRank(milInputF32_, milNeighborSpreadF32, milColNbrSpreadU8, rankThresholdU32, M_RANK_GRAYSCALE);
                MIL.MimRank(milInputF32_, milNeighborSpreadU8, milColNbrSpreadU8, rankSizeU32, M_RANK_GRAYSCALE);
                MIL.MimArith(milNeighborSpreadF32, milNeighborSpreadU8, milColNbrSpreadF32, M_SUB32);
                // Taking the absolute value makes the spread non-negative whichever rank result is
                // larger.
                MIL.MimArith(milColNbrSpreadF32, MIL.M_NULL, milNeighborSpreadAbsF32_, M_ABS32);

            }
            catch (Exception ex) { npException.pException.ProcessException(ex, true); }
            finally
            {
                // Release buffers
                if (milColNbrSpreadU8 != MIL.M_NULL) MIL.MbufFree(milColNbrSpreadU8);
                if (milNeighborSpreadF32 != MIL.M_NULL) MIL.MbufFree(milNeighborSpreadF32);
                if (milNeighborSpreadU8 != MIL.M_NULL) MIL.MbufFree(milNeighborSpreadU8);
                if (milColNbrSpreadF32 != MIL.M_NULL) MIL.MbufFree(milColNbrSpreadF32);
            }
        }

        /// <summary>
        /// Writes into milDeltaF32_ each pixel minus its left neighbour. It builds a copy of the
        /// input shifted one column right, with column 0 copied onto itself, and subtracts that
        /// copy from the input.
        /// </summary>
        static void colDeltaRightCalc(MIL_ID milInputF32_, MIL_ID milDeltaF32_)
        {
            MIL_ID pImage = MIL.M_NULL;

            try
            {
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, MIL.M_FLOAT + 32, MIL.M_IMAGE | MIL.M_PROC, ref pImage);

                // Move input right
                MIL.MbufCopyColor2d(milInputF32_, pImage, MIL.M_ALL_BANDS, 0, 0, MIL.M_ALL_BANDS, 1, 0, nuCal.uCal.g_ImageSizeX - 1, nuCal.uCal.g_ImageSizeY);
                
                // Keep first column
                MIL.MbufCopyColor2d(milInputF32_, pImage, MIL.M_ALL_BANDS, 0, 0, MIL.M_ALL_BANDS, 0, 0, 1, nuCal.uCal.g_ImageSizeY);

                // Example: a row of 10, 12, 15 becomes 10, 10, 12 after the shift, giving deltas
                // 0, 2, 3. The first column is always 0.
                MIL.MimArith(milInputF32_, pImage, milDeltaF32_, M_SUB32);
            }
            catch (Exception ex) { npException.pException.ProcessException(ex, true); }
            finally
            {
                    // Release buffers
                    if (pImage != MIL.M_NULL) MIL.MbufFree(pImage);
            }
        }
        #endregion
    }
}
