/*
 * Filters 16-bit images in place with MIL, using a median rank filter, a Haar wavelet denoiser
 * computed here in managed code, and a normalised Gaussian convolution. AllocateMilBuffers must
 * run before any processing; it creates the scratch image, the 5x5 structuring element and the
 * kernel. FreeMILBuffers releases them and resets the handles to M_NULL, after which processing
 * returns at once. ApplyImageProcessing_Task runs the steps on a pool thread, and p_Lock keeps it
 * from overlapping a kernel rebuild or a free on the UI thread. The SetIni_ setters check a value,
 * store it, show it on vImageProc when that form is loaded, and reprocess a still image only when
 * the output would change.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;

using Ixromex.nuCal;
using Ixromex.nuINI;
using Ixromex.nuMil;
using Ixromex.nuUtility;
using Ixromex.npException;

namespace Ixromex.npImageProc
{
    /// <summary>
    /// Image processing of the displayed image: median noise reduction, wavelet (frequency)
    /// denoising and Gaussian smoothing, in that order, applied by uImage to the 16-bit image
    /// copied into g_milSmoothU16_task. Settings are kept here, shown on vImageProc and stored in
    /// the ImageProc INI section.
    /// </summary>
    static class pImageProc
    {
        #region Constants, Enums, Variables

        /// <summary>
        /// Strength scales the Gaussian sigma in createSmoothKernel; 1 gives the sharpest kernel
        /// and 5 the flattest.
        /// </summary>
        public const int SMOOTH_STRENGTH_MIN = 1;
        public const int SMOOTH_STRENGTH_MAX = 5;
        private const int SMOOTH_STRENGTH_DEFAULT = 3;
        /// <summary>
        /// Level divided by 5 multiplies the estimated noise sigma: 1 gives 0.2, 5 gives 1 and 10
        /// gives 2.
        /// </summary>
        public const int FREQ_DENOISE_LEVEL_MIN = 1;
        public const int FREQ_DENOISE_LEVEL_MAX = 10;
        private const int FREQ_DENOISE_LEVEL_DEFAULT = 5;

        // Number of wavelet decompositions of the frequency denoising.
        private const int FREQ_DENOISE_WAVELET_LEVELS = 3;

        /// <summary>
        /// Stored in the INI as its number, so the order of the values must not change.
        /// </summary>
        public enum E_NoiseReduction { none = 0, _3x3Cross, _3x3Rect, _5x5Rect };
        /// <summary>
        /// The kernel is (value * 2 + 3) pixels wide, so _3x3 is 3 and _9x9 is 9.
        /// </summary>
        public enum E_SmoothKernel { _3x3 = 0, _5x5, _7x7, _9x9 };
        /// <summary>
        /// Shrinking rule of the wavelet detail coefficients: BayesShrink threshold for a Gaussian
        /// signal model, NeighShrink over each 3x3 neighbourhood, or the least mean square
        /// (Wiener) gain of each sub-band.
        /// </summary>
        public enum E_FreqDenoiseType { gaussian = 0, neighbor, meanSquare };

        /// <summary>
        /// Each field marked .ini is written by SaveINI and checked against its range by LoadINI.
        /// </summary>
        public static E_NoiseReduction g_NoiseReduction = E_NoiseReduction.none;   // .ini
        public static bool g_SmoothEnable = false;                                // .ini
        public static E_SmoothKernel g_SmoothSize = E_SmoothKernel._3x3;          // .ini
        public static int g_SmoothStrength = SMOOTH_STRENGTH_DEFAULT;             // .ini
        public static bool g_FreqDenoiseEnable = false;                           // .ini
        public static E_FreqDenoiseType g_FreqDenoiseType = E_FreqDenoiseType.gaussian; // .ini
        public static int g_FreqDenoiseLevel = FREQ_DENOISE_LEVEL_DEFAULT;        // .ini

        public static int g_WindowTop = 0;                                        // .ini
        public static int g_WindowLeft = 0;                                       // .ini

        /// <summary>
        /// g_FLoaded tells the setters whether g_Form's controls may be updated.
        /// </summary>
        public static nvImageProc.vImageProc g_Form = null;
        public static bool g_FLoaded = false;

        /// <summary>
        /// Image processed by ApplyImageProcessing_Task, image size, 16-bit unsigned.
        /// </summary>
        public static MIL_ID g_milSmoothU16_task = MIL.M_NULL;

        /// <summary>
        /// Scratch image of image size; each MIL step writes into it and the result is copied back,
        /// and applyImageProcessing does nothing while it is M_NULL.
        /// </summary>
        private static MIL_ID p_milTempU16 = MIL.M_NULL;
        /// <summary>
        /// 5x5 all-ones structuring element for the _5x5Rect median; the 3x3 medians use MIL's
        /// built-in elements.
        /// </summary>
        private static MIL_ID p_milRank5x5U32 = MIL.M_NULL;
        /// <summary>
        /// Convolution kernel rebuilt by createSmoothKernel whenever the size or strength changes.
        /// </summary>
        private static MIL_ID p_milSmoothKernelU8 = MIL.M_NULL;

        // The task runs on a pool thread while the settings may change on the UI thread; the
        // smoothing kernel is rebuilt and used under this lock.
        private static readonly object p_Lock = new object();

        #endregion

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Keeps one window: a missing or disposed form is created and shown, and an open one is
        /// restored and activated.
        /// </summary>
        public static void Showform(Form owner_)
        {
            try
            {
                if (!g_FLoaded)
                {
                    if (g_Form == null)
                    {
                        g_Form = new nvImageProc.vImageProc();
                    }
                    else if (g_Form.IsDisposed)
                    {
                        g_Form = new nvImageProc.vImageProc();
                    }

                    g_Form.Show(owner_);
                }
                else
                {
                    g_Form.WindowState = FormWindowState.Normal;
                    g_Form.Activate();
                }
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        #region MIL buffers

        public static void AllocateMilBuffers()
        {
            uint[,] rank5x5 = new uint[5, 5];
            int row = 0;
            int col = 0;

            try
            {
                // Both images take the calibrated image size from uCal, so that size must be set
                // before this call.
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED,
                    MIL.M_IMAGE + MIL.M_PROC, ref g_milSmoothU16_task);
                // Starts the task image at zero so it holds defined pixels before its first use.
                MIL.MbufClear(g_milSmoothU16_task, 0.0);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED,
                    MIL.M_IMAGE + MIL.M_PROC, ref p_milTempU16);

                // 5x5 square structuring element of the median.
                for (row = 0; row < 5; row++)
                {
                    for (col = 0; col < 5; col++)
                    {
                        rank5x5[row, col] = 1;
                    }
                }
                // A 32-bit unsigned buffer of type M_STRUCT_ELEMENT; the 25 ones make every pixel
                // of the square count in the median.
                MIL.MbufAlloc2d(uMil.g_milSystem, 5, 5, 32 + MIL.M_UNSIGNED, MIL.M_STRUCT_ELEMENT, ref p_milRank5x5U32);
                MIL.MbufPut(p_milRank5x5U32, rank5x5);

                // Builds the kernel from the current settings, so LoadINI values loaded earlier
                // are already used here.
                createSmoothKernel();
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        public static void FreeMILBuffers()
        {
            try
            {
                // Taken so that a running task never uses a buffer being freed; resetting each
                // handle to M_NULL makes a second call do nothing.
                lock (p_Lock)
                {
                    if (g_milSmoothU16_task != MIL.M_NULL) { MIL.MbufFree(g_milSmoothU16_task); g_milSmoothU16_task = MIL.M_NULL; }
                    if (p_milTempU16 != MIL.M_NULL) { MIL.MbufFree(p_milTempU16); p_milTempU16 = MIL.M_NULL; }
                    if (p_milRank5x5U32 != MIL.M_NULL) { MIL.MbufFree(p_milRank5x5U32); p_milRank5x5U32 = MIL.M_NULL; }
                    if (p_milSmoothKernelU8 != MIL.M_NULL) { MIL.MbufFree(p_milSmoothKernelU8); p_milSmoothKernelU8 = MIL.M_NULL; }
                }
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        /// <summary>
        /// Builds the smoothing kernel for g_SmoothSize and g_SmoothStrength: a Gaussian of sigma
        /// radius * strength / 3, from a proper Gaussian (3 sigma to the edge) at strength 1 to
        /// nearly a box average at strength 5. Weights are scaled to 255 at the centre and the
        /// kernel is normalised by their sum.
        /// </summary>
        private static void createSmoothKernel()
        {
            // Size is value * 2 + 3 and radius half of one less: _7x7 (2) gives size 7 and radius
            // 3.
            int size = Convert.ToInt32(g_SmoothSize) * 2 + 3;
            int radius = (size - 1) / 2;
            // With radius 2: strength 1 gives sigma 0.667, strength 3 gives 2 and strength 5 gives
            // 3.333.
            double sigma = radius * (double)g_SmoothStrength / 3.0;
            byte[,] kernel = new byte[size, size];
            int sum = 0;
            int row = 0;
            int col = 0;

            for (row = 0; row < size; row++)
            {
                for (col = 0; col < size; col++)
                {
                    double d2 = (row - radius) * (row - radius) + (col - radius) * (col - radius);
                    // Weights are 255 * exp(-d² / 2σ²), at least 1. Example with size 5 and σ 2:
                    // centre 255, edge middle (d² 4) 155, corner (d² 8) 94. With σ 0.667 a corner
                    // would round to 0, but the minimum of 1 keeps it in the kernel.
                    kernel[row, col] = (byte)Math.Max(1, Math.Round(255.0 * Math.Exp(-d2 / (2.0 * sigma * sigma))));
                    // The integer sum is at most 81 * 255 = 20655, which fits in an int.
                    sum += kernel[row, col];
                }
            }

            // The weights are computed outside the lock; only the buffer swap is locked, so the
            // task never convolves with a freed kernel.
            lock (p_Lock)
            {
                if (p_milSmoothKernelU8 != MIL.M_NULL)
                {
                    MIL.MbufFree(p_milSmoothKernelU8);
                    p_milSmoothKernelU8 = MIL.M_NULL;
                }
                MIL.MbufAlloc2d(uMil.g_milSystem, size, size, 8 + MIL.M_UNSIGNED, MIL.M_KERNEL, ref p_milSmoothKernelU8);
                MIL.MbufPut(p_milSmoothKernelU8, kernel);
                // Mirrors the image at its borders, so edge pixels are averaged with real values
                // instead of a constant.
                MIL.MbufControl(p_milSmoothKernelU8, MIL.M_OVERSCAN, MIL.M_MIRROR);
                // MIL divides each convolution result by this factor, so the weights sum to 1 and
                // the brightness is kept.
                MIL.MbufControl(p_milSmoothKernelU8, MIL.M_NORMALIZATION_FACTOR, sum);
            }
        }

        #endregion

        #region Processing

        /// <summary>
        /// Runs the enabled processing on a pool thread, in place on milImageU16_, and returns the
        /// task so the caller can await it.
        /// </summary>
        public static Task ApplyImageProcessing_Task(MIL_ID milImageU16_)
        {
            // Exceptions are handled inside the task, so awaiting it does not throw them.
            return Task.Run(() =>
            {
                try
                {
                    applyImageProcessing(milImageU16_);
                }
                catch (Exception ex_)
                {
                    pException.ProcessException(ex_, true);
                }
            });
        }

        private static void applyImageProcessing(MIL_ID milImageU16_)
        {
            // The whole run is locked, so settings-driven kernel rebuilds and FreeMILBuffers wait
            // until the image is done.
            lock (p_Lock)
            {
                // Returns without changes before AllocateMilBuffers or after FreeMILBuffers.
                if (milImageU16_ == MIL.M_NULL || p_milTempU16 == MIL.M_NULL)
                {
                    return;
                }

                // Median noise reduction removes single bad pixels before any averaging spreads
                // them.
                switch (g_NoiseReduction)
                {
                    case E_NoiseReduction._3x3Cross:
                        // MimRank writes the median into p_milTempU16, and MbufCopy puts it back,
                        // so each step leaves its result in milImageU16_ for the next one.
                        MIL.MimRank(milImageU16_, p_milTempU16, MIL.M_3X3_CROSS, MIL.M_MEDIAN, MIL.M_GRAYSCALE);
                        MIL.MbufCopy(p_milTempU16, milImageU16_);
                        break;
                    case E_NoiseReduction._3x3Rect:
                        MIL.MimRank(milImageU16_, p_milTempU16, MIL.M_3X3_RECT, MIL.M_MEDIAN, MIL.M_GRAYSCALE);
                        MIL.MbufCopy(p_milTempU16, milImageU16_);
                        break;
                    case E_NoiseReduction._5x5Rect:
                        // Uses the custom 5x5 square from AllocateMilBuffers in place of a
                        // built-in element.
                        MIL.MimRank(milImageU16_, p_milTempU16, p_milRank5x5U32, MIL.M_MEDIAN, MIL.M_GRAYSCALE);
                        MIL.MbufCopy(p_milTempU16, milImageU16_);
                        break;
                }

                if (g_FreqDenoiseEnable)
                {
                    // Works on the median-filtered pixels, and the smoothing below then works on
                    // the denoised ones.
                    freqDenoise(milImageU16_);
                }

                // The kernel check covers the case where AllocateMilBuffers has not built a
                // kernel.
                if (g_SmoothEnable && p_milSmoothKernelU8 != MIL.M_NULL)
                {
                    MIL.MimConvolve(milImageU16_, p_milTempU16, p_milSmoothKernelU8);
                    MIL.MbufCopy(p_milTempU16, milImageU16_);
                }
            }
        }

        /// <summary>
        /// Wavelet denoising: the image is split by an orthonormal Haar transform into
        /// FREQ_DENOISE_WAVELET_LEVELS levels of detail sub-bands, the detail coefficients are
        /// shrunk by g_FreqDenoiseType and the image is built again. The noise level is estimated
        /// from the finest diagonal sub-band (median of |c| / 0.6745) and scaled by
        /// g_FreqDenoiseLevel / 5, so level 5 removes the estimated noise and 10 twice as much.
        /// </summary>
        private static void freqDenoise(MIL_ID milImageU16_)
        {
            int sizeX = uCal.g_ImageSizeX;
            int sizeY = uCal.g_ImageSizeY;
            // Both arrays have the calibrated image size, so milImageU16_ must have that size for
            // MbufGet and MbufPut to match.
            ushort[,] pixels = new ushort[sizeY, sizeX];
            double[,] data = new double[sizeY, sizeX];
            int[] levelW = new int[FREQ_DENOISE_WAVELET_LEVELS];
            int[] levelH = new int[FREQ_DENOISE_WAVELET_LEVELS];
            int levels = 0;
            int w = sizeX;
            int h = sizeY;
            double sigma = 0;
            int x = 0;
            int y = 0;

            MIL.MbufGet(milImageU16_, pixels);
            for (y = 0; y < sizeY; y++)
                for (x = 0; x < sizeX; x++)
                    data[y, x] = pixels[y, x];

            // Each level works on the even part of the previous low band; an odd last row or
            // column is left as it is.
            while (levels < FREQ_DENOISE_WAVELET_LEVELS && (w & ~1) >= 4 && (h & ~1) >= 4)
            {
                levelW[levels] = w & ~1;
                levelH[levels] = h & ~1;
                haar2d(data, levelW[levels], levelH[levels], true);
                w = levelW[levels] / 2;
                h = levelH[levels] / 2;
                levels++;
            }
            // An image too small for even one level is left unchanged.
            if (levels == 0)
            {
                return;
            }

            // The finest diagonal band is the bottom-right quarter of the first level: for 640x480
            // it is x 320..640 and y 240..480. Because the transform is orthonormal, white noise
            // keeps the same sigma in every band, so one estimate serves all levels.
            sigma = estimateNoise(data, levelW[0] / 2, levelH[0] / 2, levelW[0], levelH[0]) * g_FreqDenoiseLevel / 5.0;

            // Only the three detail quarters of each level are shrunk; the low band of the
            // coarsest level is kept unchanged.
            for (int l = 0; l < levels; l++)
            {
                int hw = levelW[l] / 2;
                int hh = levelH[l] / 2;
                shrinkBand(data, hw, 0, levelW[l], hh, sigma);                // horizontal detail
                shrinkBand(data, 0, hh, hw, levelH[l], sigma);                // vertical detail
                shrinkBand(data, hw, hh, levelW[l], levelH[l], sigma);        // diagonal detail
            }

            // The inverse runs from the coarsest level to the finest, because each level was
            // computed from the low band of the one before.
            for (int l = levels - 1; l >= 0; l--)
            {
                haar2d(data, levelW[l], levelH[l], false);
            }

            for (y = 0; y < sizeY; y++)
                for (x = 0; x < sizeX; x++)
                    pixels[y, x] = (ushort)Math.Max(0, Math.Min(65535, Math.Round(data[y, x])));
            MIL.MbufPut(milImageU16_, pixels);
        }

        /// <summary>
        /// One level of the orthonormal 2D Haar transform on the top-left w_ x h_ block (both
        /// even): forward puts the low band top-left and the details in the other quarters;
        /// inverse undoes it.
        /// </summary>
        private static void haar2d(double[,] data_, int w_, int h_, bool forward_)
        {
            // One buffer is reused for rows and columns, so it takes the longer of the two sides.
            double[] line = new double[Math.Max(w_, h_)];
            int x = 0;
            int y = 0;

            if (forward_)
            {
                // Forward transforms every row, then every column, leaving low/low top-left,
                // high-x top-right, high-y bottom-left and high/high bottom-right.
                for (y = 0; y < h_; y++) { for (x = 0; x < w_; x++) line[x] = data_[y, x]; haar1d(line, w_, true); for (x = 0; x < w_; x++) data_[y, x] = line[x]; }
                for (x = 0; x < w_; x++) { for (y = 0; y < h_; y++) line[y] = data_[y, x]; haar1d(line, h_, true); for (y = 0; y < h_; y++) data_[y, x] = line[y]; }
            }
            else
            {
                // Inverse undoes the columns first and then the rows, the reverse of the forward
                // order.
                for (x = 0; x < w_; x++) { for (y = 0; y < h_; y++) line[y] = data_[y, x]; haar1d(line, h_, false); for (y = 0; y < h_; y++) data_[y, x] = line[y]; }
                for (y = 0; y < h_; y++) { for (x = 0; x < w_; x++) line[x] = data_[y, x]; haar1d(line, w_, false); for (x = 0; x < w_; x++) data_[y, x] = line[x]; }
            }
        }

        private static void haar1d(double[] line_, int n_, bool forward_)
        {
            double[] tmp = new double[n_];
            int half = n_ / 2;
            int i = 0;

            if (forward_)
            {
                for (i = 0; i < half; i++)
                {
                    // Dividing by √2 keeps the energy: 10 and 6 give low 11.31 and high 2.83, and
                    // the inverse below turns those back into 10 and 6.
                    tmp[i] = (line_[2 * i] + line_[2 * i + 1]) / Math.Sqrt(2.0);
                    tmp[half + i] = (line_[2 * i] - line_[2 * i + 1]) / Math.Sqrt(2.0);
                }
            }
            else
            {
                for (i = 0; i < half; i++)
                {
                    tmp[2 * i] = (line_[i] + line_[half + i]) / Math.Sqrt(2.0);
                    tmp[2 * i + 1] = (line_[i] - line_[half + i]) / Math.Sqrt(2.0);
                }
            }
            // The results go to tmp first, because the output positions overlap inputs that are
            // still to be read.
            Array.Copy(tmp, line_, n_);
        }

        /// <summary>
        /// Robust noise estimate of a sub-band: median of the absolute coefficients / 0.6745.
        /// </summary>
        private static double estimateNoise(double[,] data_, int x0_, int y0_, int x1_, int y1_)
        {
            double[] values = new double[(x1_ - x0_) * (y1_ - y0_)];
            int n = 0;

            for (int y = y0_; y < y1_; y++)
                for (int x = x0_; x < x1_; x++)
                    values[n++] = Math.Abs(data_[y, x]);
            // Sorting gives the median; for an even count values[n / 2] is the upper of the two
            // middle values.
            Array.Sort(values);
            // For Gaussian noise, the median of |c| is 0.6745 sigma, so dividing by it gives
            // sigma.
            return values[n / 2] / 0.6745;
        }

        /// <summary>
        /// Shrinks the detail coefficients of the sub-band [x0_, x1_) x [y0_, y1_) for the noise
        /// level sigma_ by the rule of g_FreqDenoiseType.
        /// </summary>
        private static void shrinkBand(double[,] data_, int x0_, int y0_, int x1_, int y1_, double sigma_)
        {
            int n = (x1_ - x0_) * (y1_ - y0_);
            double noiseVar = sigma_ * sigma_;
            double sumSq = 0;
            double signalVar = 0;
            int x = 0;
            int y = 0;

            // A zero noise estimate, as on a flat image whose diagonal median is 0, leaves the
            // band unchanged.
            if (n == 0 || noiseVar <= 0)
            {
                return;
            }

            for (y = y0_; y < y1_; y++)
                for (x = x0_; x < x1_; x++)
                    sumSq += data_[y, x] * data_[y, x];
            // Mean square minus noise variance estimates the signal part, at least 0: mean square
            // 500 with sigma 10 gives 400.
            signalVar = Math.Max(sumSq / n - noiseVar, 0.0);

            switch (g_FreqDenoiseType)
            {
                case E_FreqDenoiseType.gaussian:
                {
                    // BayesShrink: soft threshold sigma^2 / sigma_signal; no signal removes the
                    // whole band.
                    double threshold = (signalVar > 0) ? noiseVar / Math.Sqrt(signalVar) : double.MaxValue;
                    for (y = y0_; y < y1_; y++)
                        for (x = x0_; x < x1_; x++)
                            data_[y, x] = Math.Sign(data_[y, x]) * Math.Max(Math.Abs(data_[y, x]) - threshold, 0.0);
                    break;
                }
                case E_FreqDenoiseType.neighbor:
                {
                    // NeighShrink: factor 1 - lambda^2 / S^2, with S^2 the energy of the 3x3
                    // neighbourhood in the band and lambda^2 = 2 sigma^2 ln(n).
                    double lambda2 = 2.0 * noiseVar * Math.Log(n);
                    // The band is copied first, so the neighbourhood sums use the original
                    // coefficients and not ones already shrunk.
                    double[,] band = new double[y1_ - y0_, x1_ - x0_];
                    for (y = y0_; y < y1_; y++)
                        for (x = x0_; x < x1_; x++)
                            band[y - y0_, x - x0_] = data_[y, x];
                    for (y = 0; y < y1_ - y0_; y++)
                    {
                        for (x = 0; x < x1_ - x0_; x++)
                        {
                            double s2 = 0;
                            // The 3x3 window is clipped at the band edges, so corner coefficients
                            // sum only 4 values.
                            for (int j = Math.Max(0, y - 1); j <= Math.Min(y1_ - y0_ - 1, y + 1); j++)
                                for (int i = Math.Max(0, x - 1); i <= Math.Min(x1_ - x0_ - 1, x + 1); i++)
                                    s2 += band[j, i] * band[j, i];
                            // If S² is at most lambda², the coefficient becomes 0; for example S²
                            // of 3390 against 1695 keeps half.
                            data_[y + y0_, x + x0_] = (s2 > 0) ? band[y, x] * Math.Max(1.0 - lambda2 / s2, 0.0) : 0.0;
                        }
                    }
                    break;
                }
                default:
                {
                    // Least mean square (Wiener) gain of the band.
                    double gain = signalVar / (signalVar + noiseVar);
                    for (y = y0_; y < y1_; y++)
                        for (x = x0_; x < x1_; x++)
                            data_[y, x] *= gain;
                    break;
                }
            }
        }

        /// <summary>
        /// A still image is processed again so a changed setting shows at once; while capturing,
        /// the next frame shows it.
        /// </summary>
        private static void reprocessImage()
        {
            if (!nuImage.uImage.g_Capturing)
            {
                // Processes the current still image again with the new settings applied.
                nuImage.uImage.ProcessImage(nuImage.uImage.E_CaptureType.noCapture, false, false, false);
            }
        }

        #endregion

        #region SetIni_

        /// <summary>
        /// Each setter gets its own current value, so nothing counts as changed: the form is only
        /// updated, with no kernel rebuild or reprocessing.
        /// </summary>
        public static void SetIni_vImageProcessing()
        {
            SetIni_NoiseReduction(g_NoiseReduction);
            SetIni_SmoothEnable(g_SmoothEnable);
            SetIni_SmoothSize(g_SmoothSize);
            SetIni_SmoothStrength(g_SmoothStrength);
            SetIni_FreqDenoiseEnable(g_FreqDenoiseEnable);
            SetIni_FreqDenoiseType(g_FreqDenoiseType);
            SetIni_FreqDenoiseLevel(g_FreqDenoiseLevel);
        }

        public static void SetIni_NoiseReduction(E_NoiseReduction newNoiseReduction_)
        {
            bool changed = false;

            try
            {
                // An enum can hold any integer, so a value outside the list falls back to none.
                if (newNoiseReduction_ < E_NoiseReduction.none || newNoiseReduction_ > E_NoiseReduction._5x5Rect)
                {
                    newNoiseReduction_ = E_NoiseReduction.none;
                }
                // The change is worked out before storing, so only a real change triggers
                // reprocessing.
                changed = (g_NoiseReduction != newNoiseReduction_);
                g_NoiseReduction = newNoiseReduction_;

                if (g_FLoaded)
                {
                    g_Form.INoiseReduction = g_NoiseReduction;
                }
                if (changed) { reprocessImage(); }
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        public static void SetIni_SmoothEnable(bool newEnable_)
        {
            bool changed = false;

            try
            {
                changed = (g_SmoothEnable != newEnable_);
                g_SmoothEnable = newEnable_;

                if (g_FLoaded)
                {
                    // The same order as the other setters: store first, then update the form, then
                    // reprocess.
                    g_Form.IchkSmoothEnable_Checked = g_SmoothEnable;
                }
                if (changed) { reprocessImage(); }
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        public static void SetIni_SmoothSize(E_SmoothKernel newSize_)
        {
            bool changed = false;

            try
            {
                if (newSize_ < E_SmoothKernel._3x3 || newSize_ > E_SmoothKernel._9x9)
                {
                    newSize_ = E_SmoothKernel._3x3;
                }
                changed = (g_SmoothSize != newSize_);
                g_SmoothSize = newSize_;

                if (g_FLoaded)
                {
                    g_Form.IcboSmoothKernelSize_SelectedIndex = (int)g_SmoothSize;
                }
                // A changed size needs a new kernel, but the image is reprocessed only if
                // smoothing is switched on.
                if (changed)
                {
                    createSmoothKernel();
                    if (g_SmoothEnable) { reprocessImage(); }
                }
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        public static void SetIni_SmoothStrength(int newStrength_)
        {
            bool changed = false;

            try
            {
                // Clamps instead of rejecting: 0 becomes 1 and 7 becomes 5.
                newStrength_ = Math.Max(SMOOTH_STRENGTH_MIN, Math.Min(SMOOTH_STRENGTH_MAX, newStrength_));
                changed = (g_SmoothStrength != newStrength_);
                g_SmoothStrength = newStrength_;

                if (g_FLoaded)
                {
                    // Minimum and maximum are set before Value, so the NumericUpDown accepts the
                    // value.
                    g_Form.InudSmoothStrength_Minimum = SMOOTH_STRENGTH_MIN;
                    g_Form.InudSmoothStrength_Maximum = SMOOTH_STRENGTH_MAX;
                    g_Form.InudSmoothStrength_Value = g_SmoothStrength;
                }
                if (changed)
                {
                    createSmoothKernel();
                    if (g_SmoothEnable) { reprocessImage(); }
                }
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        public static void SetIni_FreqDenoiseEnable(bool newEnable_)
        {
            bool changed = false;

            try
            {
                changed = (g_FreqDenoiseEnable != newEnable_);
                g_FreqDenoiseEnable = newEnable_;

                if (g_FLoaded)
                {
                    g_Form.IchkFreqDenoiseEnable_Checked = g_FreqDenoiseEnable;
                }
                if (changed) { reprocessImage(); }
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        public static void SetIni_FreqDenoiseType(E_FreqDenoiseType newType_)
        {
            bool changed = false;

            try
            {
                if (newType_ < E_FreqDenoiseType.gaussian || newType_ > E_FreqDenoiseType.meanSquare)
                {
                    newType_ = E_FreqDenoiseType.gaussian;
                }
                changed = (g_FreqDenoiseType != newType_);
                g_FreqDenoiseType = newType_;

                if (g_FLoaded)
                {
                    g_Form.IcboFreqDenoiseType_SelectedIndex = (int)g_FreqDenoiseType;
                }
                // A type change while denoising is off leaves the image as it is.
                if (changed && g_FreqDenoiseEnable) { reprocessImage(); }
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        public static void SetIni_FreqDenoiseLevel(int newLevel_)
        {
            bool changed = false;

            try
            {
                // Clamped to 1..10, for example 12 becomes 10.
                newLevel_ = Math.Max(FREQ_DENOISE_LEVEL_MIN, Math.Min(FREQ_DENOISE_LEVEL_MAX, newLevel_));
                changed = (g_FreqDenoiseLevel != newLevel_);
                g_FreqDenoiseLevel = newLevel_;

                if (g_FLoaded)
                {
                    g_Form.InudFreqDenoiseLevel_Minimum = FREQ_DENOISE_LEVEL_MIN;
                    g_Form.InudFreqDenoiseLevel_Maximum = FREQ_DENOISE_LEVEL_MAX;
                    g_Form.InudFreqDenoiseLevel_Value = g_FreqDenoiseLevel;
                }
                if (changed && g_FreqDenoiseEnable) { reprocessImage(); }
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        #endregion

        #region INI

        public static void SaveINI(string filename_)
        {
            try
            {
                // "d" writes the enums as numbers, which LoadINI checks against the range and
                // casts back.
                WritePrivateProfileString("ImageProc", "NoiseReduction", g_NoiseReduction.ToString("d"), filename_);
                WritePrivateProfileString("ImageProc", "SmoothEnable", g_SmoothEnable.ToString(), filename_);
                WritePrivateProfileString("ImageProc", "SmoothSize", g_SmoothSize.ToString("d"), filename_);
                WritePrivateProfileString("ImageProc", "SmoothStrength", g_SmoothStrength.ToString(), filename_);
                WritePrivateProfileString("ImageProc", "FreqDenoiseEnable", g_FreqDenoiseEnable.ToString(), filename_);
                WritePrivateProfileString("ImageProc", "FreqDenoiseType", g_FreqDenoiseType.ToString("d"), filename_);
                WritePrivateProfileString("ImageProc", "FreqDenoiseLevel", g_FreqDenoiseLevel.ToString(), filename_);
                WritePrivateProfileString("ImageProc", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("ImageProc", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        /// <summary>
        /// Missing or bad values fall back to no processing, a 3x3 kernel of strength 3, the
        /// Gaussian denoise rule at level 5, and a window position of 0 that keeps at least 100
        /// pixels on the primary screen. The smoothing kernel follows the loaded values.
        /// </summary>
        public static void LoadINI(string filename_)
        {
            StringBuilder temp = null;
            int strSize = 0;

            try
            {
                temp = new StringBuilder(50);

                strSize = Convert.ToInt32(GetPrivateProfileString("ImageProc", "NoiseReduction", "", temp, 50, filename_));
                // Checked against the full range of E_NoiseReduction before the cast, with none as
                // the fallback.
                g_NoiseReduction = (E_NoiseReduction)uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, strSize), "Image Processing: Noise Reduction",
                    (int)E_NoiseReduction.none, (int)E_NoiseReduction._5x5Rect, (int)E_NoiseReduction.none, true, true);
                strSize = Convert.ToInt32(GetPrivateProfileString("ImageProc", "SmoothEnable", "", temp, 50, filename_));
                g_SmoothEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(temp, strSize), "Image Processing: Smoothing", false, true, true);
                strSize = Convert.ToInt32(GetPrivateProfileString("ImageProc", "SmoothSize", "", temp, 50, filename_));
                g_SmoothSize = (E_SmoothKernel)uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, strSize), "Image Processing: Smoothing Size",
                    (int)E_SmoothKernel._3x3, (int)E_SmoothKernel._9x9, (int)E_SmoothKernel._3x3, true, true);
                strSize = Convert.ToInt32(GetPrivateProfileString("ImageProc", "SmoothStrength", "", temp, 50, filename_));
                g_SmoothStrength = uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, strSize), "Image Processing: Smoothing Strength",
                    SMOOTH_STRENGTH_MIN, SMOOTH_STRENGTH_MAX, SMOOTH_STRENGTH_DEFAULT, true, true);
                strSize = Convert.ToInt32(GetPrivateProfileString("ImageProc", "FreqDenoiseEnable", "", temp, 50, filename_));
                g_FreqDenoiseEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(temp, strSize), "Image Processing: Frequency Denoising", false, true, true);
                strSize = Convert.ToInt32(GetPrivateProfileString("ImageProc", "FreqDenoiseType", "", temp, 50, filename_));
                g_FreqDenoiseType = (E_FreqDenoiseType)uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, strSize), "Image Processing: Frequency Denoising Type",
                    (int)E_FreqDenoiseType.gaussian, (int)E_FreqDenoiseType.meanSquare, (int)E_FreqDenoiseType.gaussian, true, true);
                strSize = Convert.ToInt32(GetPrivateProfileString("ImageProc", "FreqDenoiseLevel", "", temp, 50, filename_));
                g_FreqDenoiseLevel = uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, strSize), "Image Processing: Frequency Denoising Level",
                    FREQ_DENOISE_LEVEL_MIN, FREQ_DENOISE_LEVEL_MAX, FREQ_DENOISE_LEVEL_DEFAULT, true, true);

                strSize = Convert.ToInt32(GetPrivateProfileString("ImageProc", "WindowTop", "", temp, 50, filename_));
                // The range 0..screen height - 100 keeps at least 100 pixels of the window on the
                // primary screen.
                g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, strSize), "Image Processing: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);
                strSize = Convert.ToInt32(GetPrivateProfileString("ImageProc", "WindowLeft", "", temp, 50, filename_));
                g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, strSize), "Image Processing: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);

                // Rebuilt only when buffers already exist; otherwise AllocateMilBuffers will build
                // the kernel from these loaded values.
                if (p_milSmoothKernelU8 != MIL.M_NULL)
                {
                    createSmoothKernel();
                }
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        #endregion
    }
}
