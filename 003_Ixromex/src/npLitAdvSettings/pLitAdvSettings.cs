/*
 * Holds the lock-in advanced settings as static fields, reads and writes them in the "LitAdv"
 * section of an INI file, mirrors them into the settings form, and uses some of them to filter
 * 16-bit images. LoadINI reads each key into a shared buffer, range-checks it and stores it in a
 * g_ field, and SaveINI writes the same fields back as text. Each SetIni_ method sets one field
 * and copies it into g_Form only while g_FLoaded is true, and SetIni_vLitAdvSettings runs them all
 * in a fixed order to bring the form in step with the fields. DenoiseAndSmoothImage reads the
 * noise and smoothing fields on each call to apply a median filter and a normalized Gaussian
 * convolution in place. Every method except SetIni_vLitAdvSettings catches its exceptions and
 * passes them to pException.ProcessException.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

using Matrox.MatroxImagingLibrary;

using Ixromex.nvLitAdvSettings;
using Ixromex.nuINI;
using Ixromex.nuMil;
using Ixromex.nuUtility;
using Ixromex.npException;
using Ixromex.npLitPhase;
using Ixromex.npLitUi;


namespace Ixromex.npLitAdvSettings
{
    /// <summary>
    /// Static holder with no instance state, so every caller shares the same g_ fields and the
    /// single g_Form window.
    /// </summary>
    static class pLitAdvSettings
    {
        /// <summary>
        /// Initialize-cycle bounds used both by LoadINI when checking the file value and by
        /// SetIni_InitCycles for the form range.
        /// </summary>
        const int INITIALIZE_CYCLES_MIN = 0;
        const int INITIALIZE_CYCLES_MAX = 100;
        public const int INIT_CYCLES_DEFAULT = 0;

        /// <summary>
        /// Touchup delay is accepted from 0 to 10; LoadINI passes TOUCHUP_DELAY_DEFAULT (2) to its
        /// range check.
        /// </summary>
        const int TOUCHUP_DELAY_MAX = 10;
        const int TOUCHUP_DELAY_MIN = 0;
        public const int TOUCHUP_DELAY_DEFAULT = 2;

        public const bool REJECTION_ENABLE_DEFAULT = true;
        /// <summary>
        /// History weight is kept between 50 and 99 on load and in the form; the default 98 sits
        /// near the top of that range.
        /// </summary>
        const int REJECTION_HISTORY_WEIGHT_MAX = 99;
        const int REJECTION_HISTORY_WEIGHT_MIN = 50;
        public const int REJECTION_HISTORY_WEIGHT_DEFAULT = 98;
        /// <summary>
        /// Shared upper bound for the mean, max and standard-deviation change settings; their
        /// setters use the literals 0 and 10, equal to REJECTION_CHANGE_MIN and
        /// REJECTION_CHANGE_MAX, for the form range.
        /// </summary>
        public const double REJECTION_CHANGE_MAX = 10;
        const double REJECTION_CHANGE_MIN = 0;
        public const double REJECTION_MEAN_DIFF_FROM_AVG_DEFAULT = .2;
        public const double REJECTION_MAX_DIFF_FROM_AVG_DEFAULT = .4;
        public const double REJECTION_STD_DEV_DIFF_FROM_AVG_DEFAULT = .2;
        public const bool REJECTION_AUTO_DEFAULT = true;
        /// <summary>
        /// Auto factor range is 1 to 5 with default 1.2; SetIni_RejectionAutoFactor uses this
        /// maximum and a literal minimum of 1.
        /// </summary>
        const double REJECTION_AUTO_FACTOR_MAX = 5;
        const double REJECTION_AUTO_FACTOR_MIN = 1;
        public const double REJECTION_AUTO_FACTOR_DEFAULT = 1.2;

        /// <summary>
        /// Auto margin range is 0 to 5 with default 0.1, applied both when loading and to the form
        /// range.
        /// </summary>
        const double REJECTION_AUTO_MARGIN_MAX = 5;
        const double REJECTION_AUTO_MARGIN_MIN = 0;
        public const double REJECTION_AUTO_MARGIN_DEFAULT = .1;

        //noise reduction
        public enum E_NoiseReduction
        {
            /// <summary>
            /// These integer values are what SaveINI writes and what LoadINI range-checks (0..3),
            /// so renumbering or reordering members changes how saved files are read.
            /// DenoiseAndSmoothImage maps 1..3 onto MIL median neighborhoods and applies no filter
            /// for none.
            /// </summary>
            none = 0,
            _3x3Cross = 1,
            _3x3Rect = 2,
            _5x5Rect = 3
        }
        public const E_NoiseReduction NOISE_REDUCTION_DEFAULT = E_NoiseReduction._3x3Cross;

        //smoothing
        public const bool SMOOTH_ENABLE_DEFAULT = true;
        public enum E_SmoothKernel
        {
            /// <summary>
            /// A member value n yields a kernel side of 2n+3 in DenoiseAndSmoothImage, so _3x3 (0)
            /// builds a 3x3 kernel and _15x15 (6) a 15x15 one; the same value is used as the
            /// combo-box index in SetIni_SmoothKernelSize.
            /// </summary>
            _3x3 = 0,
            _5x5 = 1,
            _7x7 = 2,
            _9x9 = 3,
            _11x11 = 4,
            _13x13 = 5,
            _15x15 = 6
        }
        public const E_SmoothKernel SMOOTH_SIZE_DEFAULT = E_SmoothKernel._5x5;
        /// <summary>
        /// Smoothing strength is the Gaussian sigma used to build the kernel; LoadINI keeps it
        /// between 1 and 5, which holds the divisor 2·sigma² at 2 or more.
        /// </summary>
        const int SMOOTH_STRENGTH_MIN = 1;
        const int SMOOTH_STRENGTH_MAX = 5;
        public const int SMOOTH_STRENGTH_DEFAULT = 2;

        const bool NOISE_ENABLE_DEFAULT = true;
        const int NOISE_SIZE_MIN = 2;
        const int NOISE_SIZE_MAX = 10;
        const int NOISE_SIZE_DEFAULT = 2;

        //relay timing
        public enum E_RelayTiming
        {
            /// <summary>
            /// Stored in the INI as 0..3 and used as the relay timing combo-box index; LoadINI
            /// falls back to prevEnd (1).
            /// </summary>
            prevBegin = 0,
            prevEnd = 1,
            lastBegin = 2,
            lastEnd = 3
        }
        public const E_RelayTiming RELAY_TIMING_DEFAULT = E_RelayTiming.prevEnd;

        /// <summary>
        /// Overlay sector count range 2..50 (default 40) and limit range 0.1..5 (default 1), used
        /// by LoadINI and by the overlay setters for the form range.
        /// </summary>
        const int OVERLAY_SECTORS_MAX = 50;
        const int OVERLAY_SECTORS_MIN = 2;
        const int OVERLAY_SECTORS_DEFAULT = 40;
        const double OVERLAY_LIMIT_MAX = 5;
        const double OVERLAY_LIMIT_MIN = .1;
        const double OVERLAY_LIMIT_DEFAULT = 1;

        /// <summary>
        /// The g_ fields start at zero or false, not at the DEFAULT constants; LoadINI replaces
        /// them with checked file values or defaults, and the SetIni_ methods change them
        /// afterward.
        /// </summary>
        public static int g_InitCycles = 0;
        public static int g_TouchupDelay = 0;
        public static bool g_RejectionEnable = false;
        public static int g_RejectionHistoryWeight = 0;
        public static double g_RejectionMeanChange = 0;
        public static double g_RejectionMaxChange = 0;
        public static double g_RejectionStdDevChange = 0;
        public static bool g_RejectionAutoEnable = false;
        public static double g_RejectionAutoFactor = 0;
        public static double g_RejectionAutoMargin = 0;

        /// <summary>
        /// Read by DenoiseAndSmoothImage on each call, so a change made through a setter applies to
        /// the next image filtered.
        /// </summary>
        public static E_NoiseReduction g_NoiseReduction = E_NoiseReduction._3x3Cross;
        public static bool g_SmoothEnable = false;
        public static E_SmoothKernel g_SmoothSize = E_SmoothKernel._3x3;
        public static int g_SmoothStrength = 0;

        public static E_RelayTiming g_RelayTiming = E_RelayTiming.prevBegin;

        public static int g_OverlaySectors = 0;
        public static double g_OverlayLimit = 0;

        /// <summary>
        /// Window position, written by SaveINI on every save but read back by LoadINI only when
        /// loadWindowPos_ is true.
        /// </summary>
        public static int g_WindowTop = 0;
        public static int g_WindowLeft = 0;

        /// <summary>
        /// Single settings window instance; the setters write to it only while g_FLoaded is true.
        /// </summary>
        public static vLitAdvSettings g_Form = null;
        public static bool g_FLoaded = false;
        /// <summary>
        /// Raised by SetIni_vLitAdvSettings only for the span of the four noise and smoothing
        /// setters and lowered right after them.
        /// </summary>
        public static bool g_BypassNoiseReductionAndSmoothing = false;

        //https://msdn.microsoft.com/en-us/library/windows/desktop/ms644904(v=vs.85).aspx
        [DllImport("Kernel32.dll")]
        static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        //https://msdn.microsoft.com/en-us/library/windows/desktop/ms644905(v=vs.85).aspx
        [DllImport("Kernel32.dll")]
        static extern bool QueryPerformanceFrequency(out long lpFrequency);

        //https://msdn.microsoft.com/en-us/library/windows/desktop/ms724353(v=vs.85).aspx
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);

        //https://msdn.microsoft.com/en-us/library/windows/desktop/ms725501(v=vs.85).aspx
        [DllImport("kernel32")]
        static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Opens the settings window or brings the open one forward. When g_FLoaded is false, a new
        /// form is made if g_Form is null or disposed and then shown with owner_ as its owner; when
        /// it is true, the existing form is restored and activated, so no second instance is
        /// created.
        /// </summary>
        public static void Showform(System.Windows.Forms.Form owner_)
        {
            try
            {
                if (!g_FLoaded)
                {
                    if (g_Form == null)
                    {
                        g_Form = new vLitAdvSettings();
                    }
                    // A closed form can still be referenced by g_Form but be disposed, and a
                    // disposed form cannot be shown again, so it is replaced first.
                    if (g_Form.IsDisposed)
                    {
                        g_Form = new vLitAdvSettings();
                    }
                    g_Form.Show(owner_);
                }
                else
                {
                    // Restoring to Normal first makes a minimized window visible before Activate
                    // brings it to the front.
                    g_Form.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    g_Form.Activate();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Filters a 16-bit MIL image in place: first a median rank filter chosen by
        /// g_NoiseReduction, then, if g_SmoothEnable is true, a convolution with a Gaussian kernel
        /// rebuilt on every call from g_SmoothSize and g_SmoothStrength. The image is both source
        /// and destination, so the caller's pixels are overwritten; the kernel buffer belongs to
        /// this call and is freed in finally.
        /// </summary>
        public static void DenoiseAndSmoothImage(MIL_ID milImageU16_)
        {
            int i = 0, j = 0;
            MIL_ID milSmoothKernel = MIL.M_NULL;
            int iMask ;
            float[,] fKernel = null;
            double newVal;
            int halfxy;
            MIL_INT normFactor = (MIL_INT)0;
            double gaussOperand = 0, denOperand = 0, denom = 0, dSum;

            try
            {
                //noise filter, if enabled
                if (g_NoiseReduction != E_NoiseReduction.none || g_NoiseReduction != E_NoiseReduction.none)
                {
                    // With none no case matches and the image is left unchanged; otherwise each
                    // pixel becomes the median of its 3x3 cross, 3x3 square or 5x5 square
                    // neighborhood.
                    switch (g_NoiseReduction)
                    {
                        case E_NoiseReduction._3x3Cross:
                            MIL.MimRank(milImageU16_, milImageU16_, MIL.M_3X3_CROSS, MIL.M_MEDIAN, MIL.M_GRAYSCALE);
                            break;
                        case E_NoiseReduction._3x3Rect:
                            MIL.MimRank(milImageU16_, milImageU16_, MIL.M_3X3_RECT, MIL.M_MEDIAN, MIL.M_GRAYSCALE);
                            break;
                        case E_NoiseReduction._5x5Rect:
                            MIL.MimRank(milImageU16_, milImageU16_, MIL.M_5X5_RECT, MIL.M_MEDIAN, MIL.M_GRAYSCALE);
                            break;
                    }
                }

                //smoothing filter
                if (g_SmoothEnable)
                {
                    // Kernel side is (n+1)*2+1 for enum value n: _3x3 (0) gives 3, _5x5 (1) gives
                    // 5, _15x15 (6) gives 15. The result is odd for any n, so there is always a
                    // single center cell.
                    iMask = ((Convert.ToInt32((int)g_SmoothSize) + 1) * 2) + 1;
                    // milSmoothKernel starts as M_NULL, so the finally block frees it only once
                    // this allocation of an iMask by iMask 32-bit float kernel has set it.
                    MIL.MbufAlloc2d(uMil.g_milSystem, (MIL_INT)iMask, (MIL_INT)iMask, 32 + MIL.M_FLOAT, MIL.M_KERNEL, ref milSmoothKernel);
                    fKernel = new float[iMask, iMask];
                    // halfxy is the center index used as the origin for distances, for example 2
                    // in a 5x5 kernel.
                    halfxy = Convert.ToInt32((iMask - 1) / 2);

                    dSum = 0;
                    for (i = 0; i < iMask; i++)
                    {
                        for (j = 0; j < iMask; j++)
                        {
                            // Each cell gets the 2D Gaussian exp(-d²/(2σ²))/(2πσ²), where d² is
                            // the squared distance from the center and σ is g_SmoothStrength. With
                            // σ = 2 a 5x5 corner has d² = 8 and denom = 8, so it gets exp(-1),
                            // about 0.37 of the center weight.
                            gaussOperand = (1 / (2 * Math.PI * Math.Pow(g_SmoothStrength, 2)));
                            denOperand = Math.Pow((halfxy - j), 2) + Math.Pow((halfxy - i), 2);
                            denom = (2 * Math.Pow(g_SmoothStrength, 2));
                            newVal = gaussOperand * Math.Exp(-(denOperand / denom));
                            fKernel[i, j] = Convert.ToSingle(newVal);
                            // dSum collects the raw weights so they can be rescaled to total 1 in
                            // the next loop.
                            dSum += newVal;
                        }
                    }

                    // Dividing by dSum makes the weights sum to exactly 1 and cancels the 1/(2πσ²)
                    // factor, so overall brightness is kept. Without it the truncated sum differs
                    // from 1: for σ = 1 and a 3x3 kernel the raw weights add up to about
                    // 4.898/(2π), roughly 0.78, which would darken the image.
                    for (i = 0; i < iMask; i++)
                    {
                        for (j = 0; j < iMask; j++)
                        {
                            fKernel[i, j] = Convert.ToSingle(fKernel[i, j] / dSum);
                        }
                    }

                    //print to kernel
                    MIL.MbufPut(milSmoothKernel, fKernel);
                    // The weights already sum to 1, so the normalization factor is 1 and they are
                    // applied unscaled. Mirror overscan supplies border neighbors by reflecting
                    // the image, and saturation clips results to the destination range instead of
                    // letting them wrap.
                    normFactor = 1;
                    MIL.MbufControl(milSmoothKernel, MIL.M_NORMALIZATION_FACTOR, normFactor);
                    MIL.MbufControl(milSmoothKernel, MIL.M_OVERSCAN, MIL.M_MIRROR);
                    MIL.MbufControl(milSmoothKernel, MIL.M_SATURATION, MIL.M_ENABLE);

                    // Convolution runs after the median step, so smoothing acts on the already
                    // denoised pixels.
                    MIL.MimConvolve(milImageU16_, milImageU16_, milSmoothKernel);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                // Freeing in finally releases the per-call kernel even when a MIL call above
                // throws.
                if (milSmoothKernel != MIL.M_NULL)
                {
                    MIL.MbufFree(milSmoothKernel);
                }
            }
        }

        /// <summary>
        /// Pushes every g_ field through its setter so an open form shows the current values, for
        /// example after LoadINI has filled the fields. There is no try/catch here; each setter
        /// handles its own exceptions.
        /// </summary>
        public static void SetIni_vLitAdvSettings()
        {
            SetIni_InitCycles(g_InitCycles);
            SetIni_TouchupDelay(g_TouchupDelay);
            SetIni_RejectionEnable(g_RejectionEnable);
            SetIni_RejectionHistoryWeight(g_RejectionHistoryWeight);
            SetIni_RejectionMeanChange(g_RejectionMeanChange);
            SetIni_RejectionMaxChange(g_RejectionMaxChange);
            SetIni_RejectionStdDevChange(g_RejectionStdDevChange);
            SetIni_RejectionAutoEnable(g_RejectionAutoEnable);
            SetIni_RejectionAutoFactor(g_RejectionAutoFactor);
            SetIni_RejectionAutoMargin(g_RejectionAutoMargin);

            // The bypass flag is raised only around the noise and smoothing setters and lowered
            // before relay timing is set.
            g_BypassNoiseReductionAndSmoothing = true;
            SetIni_NoiseReduction(g_NoiseReduction);
            SetIni_SmoothEnable(g_SmoothEnable);
            SetIni_SmoothKernelSize(g_SmoothSize);
            SetIni_SmoothStrength(g_SmoothStrength);
            g_BypassNoiseReductionAndSmoothing = false;

            SetIni_RelayTiming(g_RelayTiming);
            // Passing false for createOverlay updates the fields and form ranges without
            // rebuilding any overlay.
            SetIni_OverlaySectors(g_OverlaySectors, false);
            SetIni_OverlayLimit(g_OverlayLimit, false);
        }

        /// <summary>
        /// Like each SetIni_ setter, this writes the field first and then updates the form only
        /// while g_FLoaded is true, so it can be called before the window exists. No range check is
        /// made here; file values are checked in LoadINI.
        /// </summary>
        public static void SetIni_NoiseReduction(E_NoiseReduction newNoiseRed_)
        {
            try
            {
                g_NoiseReduction = newNoiseRed_;
                if (g_FLoaded)
                    g_Form.INoiseReduction = newNoiseRed_;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_SmoothEnable(bool newEnable_)
        {
            try
            {
                g_SmoothEnable = newEnable_;
                if (g_FLoaded)
                    g_Form.IchkSmoothEnable_Checked = newEnable_;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// The enum value is used directly as the combo-box index, so index n selects the entry for
        /// a kernel side of 2n+3 only if the form lists sizes in enum order.
        /// </summary>
        public static void SetIni_SmoothKernelSize(E_SmoothKernel newKernelSizeIndex_)
        {
            try
            {
                g_SmoothSize = newKernelSizeIndex_;
                if (g_FLoaded)
                    g_Form.IcboSmoothKernelSize_SelectedIndex = Convert.ToInt32(newKernelSizeIndex_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Sets the sigma used by DenoiseAndSmoothImage when it next builds the Gaussian kernel,
        /// and updates the strength control when the form is loaded.
        /// </summary>
        public static void SetIni_SmoothStrength(int newStrength_)
        {
            try
            {
                g_SmoothStrength = newStrength_;
                if (g_FLoaded)
                {
                    // The range is set in a fixed order: maximum widened to decimal.MaxValue, then
                    // the minimum, then the real maximum, then the value. That way the minimum is
                    // never set against a smaller old maximum and the value is assigned only after
                    // its final range is in place.
                    g_Form.InudSmoothStrength_Maximum = decimal.MaxValue;
                    g_Form.InudSmoothStrength_Minimum = 1;
                    g_Form.InudSmoothStrength_Maximum = SMOOTH_STRENGTH_MAX;
                    g_Form.InudSmoothStrength_Value = newStrength_;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Stores the initialize cycle count; the form range is 0..INITIALIZE_CYCLES_MAX (100), set
        /// in the same order as in SetIni_SmoothStrength.
        /// </summary>
        public static void SetIni_InitCycles(int newInitCycles_)
        {
            try
            {
                g_InitCycles = newInitCycles_;
                if (g_FLoaded)
                {
                    g_Form.InudInitializeCycles_Maximum = decimal.MaxValue;
                    g_Form.InudInitializeCycles_Minimum = 0;
                    g_Form.InudInitializeCycles_Maximum = INITIALIZE_CYCLES_MAX;
                    g_Form.InudInitializeCycles_Value = newInitCycles_;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Stores the touchup delay; the form range is 0..TOUCHUP_DELAY_MAX (10).
        /// </summary>
        public static void SetIni_TouchupDelay(int newTouchupDelay_)
        {
            try
            {
                g_TouchupDelay = newTouchupDelay_;
                if (g_FLoaded)
                {
                    g_Form.InudTouchupDelay_Maximum = decimal.MaxValue;
                    g_Form.InudTouchupDelay_Minimum = 0;
                    g_Form.InudTouchupDelay_Maximum = TOUCHUP_DELAY_MAX;
                    g_Form.InudTouchupDelay_Value = newTouchupDelay_;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Sets the rejection enable flag, then copies the field just written to the form checkbox.
        /// </summary>
        public static void SetIni_RejectionEnable(bool newEnable_)
        {
            try
            {
                g_RejectionEnable = newEnable_;
                if (g_FLoaded)
                    g_Form.IchkRejectionEnable_Checked = g_RejectionEnable;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Stores the history weight; the form range 50..99 comes from the REJECTION_HISTORY_WEIGHT
        /// constants.
        /// </summary>
        public static void SetIni_RejectionHistoryWeight(int newWeight_)
        {
            try
            {
                g_RejectionHistoryWeight = newWeight_;
                if (g_FLoaded)
                {
                    g_Form.InudRejectionHistoryWeight_Maximum = decimal.MaxValue;
                    g_Form.InudRejectionHistoryWeight_Minimum = REJECTION_HISTORY_WEIGHT_MIN;
                    g_Form.InudRejectionHistoryWeight_Maximum = REJECTION_HISTORY_WEIGHT_MAX;
                    g_Form.InudRejectionHistoryWeight_Value = newWeight_;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// The form range 0..10 is written as literals equal to the REJECTION_CHANGE bounds, and
        /// the double is cast to decimal for the control.
        /// </summary>
        public static void SetIni_RejectionMeanChange(double newMeanDiff_)
        {
            try
            {
                g_RejectionMeanChange = newMeanDiff_;
                if (g_FLoaded)
                {
                    g_Form.InudRejectionMeanChange_Maximum = decimal.MaxValue;
                    g_Form.InudRejectionMeanChange_Minimum = 0;
                    g_Form.InudRejectionMeanChange_Maximum = 10;
                    g_Form.InudRejectionMeanChange_Value = (decimal)newMeanDiff_;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Same 0..10 range and decimal cast as SetIni_RejectionMeanChange.
        /// </summary>
        public static void SetIni_RejectionMaxChange(double newMaxDiff_)
        {
            try
            {
                g_RejectionMaxChange = newMaxDiff_;
                if (g_FLoaded)
                {
                    g_Form.InudRejectionMaxChange_Maximum = decimal.MaxValue;
                    g_Form.InudRejectionMaxChange_Minimum = 0;
                    g_Form.InudRejectionMaxChange_Maximum = 10;
                    g_Form.InudRejectionMaxChange_Value = (decimal)newMaxDiff_;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Same 0..10 range and decimal cast as the other two change setters.
        /// </summary>
        public static void SetIni_RejectionStdDevChange(double newStdDev_)
        {
            try
            {
                g_RejectionStdDevChange = newStdDev_;
                if (g_FLoaded)
                {
                    g_Form.InudRejectionStdDevChange_Maximum = decimal.MaxValue;
                    g_Form.InudRejectionStdDevChange_Minimum = 0;
                    g_Form.InudRejectionStdDevChange_Maximum = 10;
                    g_Form.InudRejectionStdDevChange_Value = (decimal)newStdDev_;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Sets the auto-rejection flag, then copies the field to the form checkbox.
        /// </summary>
        public static void SetIni_RejectionAutoEnable(bool newAuto_)
        {
            try
            {
                g_RejectionAutoEnable = newAuto_;
                if (g_FLoaded)
                    g_Form.IchkRejectionAutoEnable_Checked = g_RejectionAutoEnable;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Form range 1..5; the minimum is a literal equal to REJECTION_AUTO_FACTOR_MIN.
        /// </summary>
        public static void SetIni_RejectionAutoFactor(double newFactor_)
        {
            try
            {
                g_RejectionAutoFactor = newFactor_;
                if (g_FLoaded)
                {
                    g_Form.InudRejectionAutoFactor_Maximum = decimal.MaxValue;
                    g_Form.InudRejectionAutoFactor_Minimum = 1;
                    g_Form.InudRejectionAutoFactor_Maximum = (decimal)REJECTION_AUTO_FACTOR_MAX;
                    g_Form.InudRejectionAutoFactor_Value = (decimal)newFactor_;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Form range 0..5; the maximum comes from REJECTION_AUTO_MARGIN_MAX.
        /// </summary>
        public static void SetIni_RejectionAutoMargin(double newMargin_)
        {
            try
            {
                g_RejectionAutoMargin = newMargin_;
                if (g_FLoaded)
                {
                    g_Form.InudRejectionAutoMargin_Maximum = decimal.MaxValue;
                    g_Form.InudRejectionAutoMargin_Minimum = 0;
                    g_Form.InudRejectionAutoMargin_Maximum = (decimal)REJECTION_AUTO_MARGIN_MAX;
                    g_Form.InudRejectionAutoMargin_Value = (decimal)newMargin_;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// The enum value is used directly as the relay timing combo-box index.
        /// </summary>
        public static void SetIni_RelayTiming(E_RelayTiming newTimingIndex_)
        {
            try
            {
                g_RelayTiming = newTimingIndex_;
                if (g_FLoaded)
                    g_Form.IcboRelayTiming_SelectedIndex = Convert.ToInt32(newTimingIndex_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Sets the overlay sector count and the form range 2..50. When createOverlay is true,
        /// pLitUi.g_ImageInEachBin is true and pLitUi.g_OverlayPic is false, it also flags the
        /// thermal average image for update if either window shows its overlay, and rebuilds the
        /// overlay in each window that is loaded and showing one.
        /// </summary>
        public static void SetIni_OverlaySectors(int newVal_, bool createOverlay)
        {
            int oldVal = 0;
            try
            {
                g_OverlaySectors = newVal_;
                if (g_FLoaded)
                {
                    g_Form.InudOverlaySectors_Maximum = decimal.MaxValue;
                    g_Form.InudOverlaySectors_Minimum = OVERLAY_SECTORS_MIN;
                    g_Form.InudOverlaySectors_Maximum = OVERLAY_SECTORS_MAX;
                    g_Form.InudOverlaySectors_Value = g_OverlaySectors;
                }
                if (createOverlay && pLitUi.g_ImageInEachBin && !pLitUi.g_OverlayPic && (oldVal != g_OverlaySectors))
                {
                    // The update flag is set when either window shows an overlay, and it is set
                    // before CreateLitMergeOverlay or CreatePhaseMergeOverlay is called.
                    if ((pLitUi.g_FLoaded && pLitUi.g_OverlayShow) || (pLitPhase.g_FLoaded && pLitPhase.g_OverlayShow))
                        pLitUi.g_ThermAvgImageNeedsUpdated = true;

                    if (pLitUi.g_FLoaded && pLitUi.g_OverlayShow)
                        pLitUi.g_Form.CreateLitMergeOverlay(false);
                    if (pLitPhase.g_FLoaded && pLitPhase.g_OverlayShow)
                        pLitPhase.g_Form.CreatePhaseMergeOverlay(false);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Same flow as SetIni_OverlaySectors for the overlay limit; the form minimum 0.1 is a
        /// literal equal to OVERLAY_LIMIT_MIN, and the double goes through Convert.ToDecimal.
        /// </summary>
        public static void SetIni_OverlayLimit(double newVal_, bool createOverlay)
        {
            double oldVal = 0;
            try
            {
                g_OverlayLimit = newVal_;
                if (g_FLoaded)
                {
                    g_Form.InudOverlayLimit_Maximum = decimal.MaxValue;
                    g_Form.InudOverlayLimit_Minimum = Convert.ToDecimal(.1);
                    g_Form.InudOverlayLimit_Maximum = Convert.ToDecimal(OVERLAY_LIMIT_MAX);
                    g_Form.InudOverlayLimit_Value = Convert.ToDecimal(g_OverlayLimit);
                }
                if (createOverlay && pLitUi.g_ImageInEachBin && !pLitUi.g_OverlayPic && (oldVal != g_OverlayLimit))
                {
                    if ((pLitUi.g_FLoaded && pLitUi.g_OverlayShow) || (pLitPhase.g_FLoaded && pLitPhase.g_OverlayShow))
                        pLitUi.g_ThermAvgImageNeedsUpdated = true;

                    if (pLitUi.g_FLoaded && pLitUi.g_OverlayShow)
                        pLitUi.g_Form.CreateLitMergeOverlay(false);
                    if (pLitPhase.g_FLoaded && pLitPhase.g_OverlayShow)
                        pLitPhase.g_Form.CreatePhaseMergeOverlay(false);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Writes every setting, window position included, as text under the LitAdv section of
        /// filename_. WritePrivateProfileString creates missing keys and replaces existing ones.
        /// </summary>
        public static void SaveINI(string filename_)
        {
            try
            {
                WritePrivateProfileString("LitAdv", "InitCycles", g_InitCycles.ToString(), filename_);
                WritePrivateProfileString("LitAdv", "TouchupDelay", g_TouchupDelay.ToString(), filename_);
                // Booleans are written with bool.ToString, as True or False, and read back through
                // uUtility.CheckBoolean.
                WritePrivateProfileString("LitAdv", "RejectionEnable", g_RejectionEnable.ToString(), filename_);
                WritePrivateProfileString("LitAdv", "RejectionHistoryWeight", g_RejectionHistoryWeight.ToString(), filename_);
                // Doubles are written with double.ToString, which uses the current culture's
                // number format.
                WritePrivateProfileString("LitAdv", "RejectionMeanChange", g_RejectionMeanChange.ToString(), filename_);
                WritePrivateProfileString("LitAdv", "RejectionMaxChange", g_RejectionMaxChange.ToString(), filename_);
                WritePrivateProfileString("LitAdv", "RejectionStdDevChange", g_RejectionStdDevChange.ToString(), filename_);
                WritePrivateProfileString("LitAdv", "RejectionAutoEnable", g_RejectionAutoEnable.ToString(), filename_);
                WritePrivateProfileString("LitAdv", "RejectionAutoFactor", g_RejectionAutoFactor.ToString(), filename_);
                WritePrivateProfileString("LitAdv", "RejectionAutoMargin", g_RejectionAutoMargin.ToString(), filename_);

                // Enums are saved as their integer values with the d format so that LoadINI can
                // range-check them as integers; for example, _3x3Cross is saved as 1.
                WritePrivateProfileString("LitAdv", "NoiseReduction", ((int)g_NoiseReduction).ToString("d"), filename_);
                WritePrivateProfileString("LitAdv", "SmoothEnable", g_SmoothEnable.ToString(), filename_);
                WritePrivateProfileString("LitAdv", "SmoothSize", ((int)g_SmoothSize).ToString("d"), filename_);
                WritePrivateProfileString("LitAdv", "SmoothStrength", g_SmoothStrength.ToString(), filename_);

                WritePrivateProfileString("LitAdv", "RelayTiming", ((int)g_RelayTiming).ToString("d"), filename_);

                WritePrivateProfileString("LitAdv", "OverlaySectors", g_OverlaySectors.ToString(), filename_);
                WritePrivateProfileString("LitAdv", "OverlayLimit", g_OverlayLimit.ToString(), filename_);

                // Window position is saved on every call, even though LoadINI reads it back only
                // on request.
                WritePrivateProfileString("LitAdv", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("LitAdv", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Reads each LitAdv key from filename_ into its field, checking it with a uUtility helper
        /// against the MIN/MAX constants and passing the DEFAULT constant as the last argument. It
        /// does not call the setters, so an open form is not updated here; SetIni_vLitAdvSettings
        /// does that.
        /// </summary>
        public static void LoadINI(string filename_, bool loadWindowPos_)
        {
            StringBuilder szVal = null;
            int returnCode = 0;
            try
            {
                // One 50-character buffer is reused for every key. GetPrivateProfileString
                // overwrites it and returns the number of characters copied, and that count goes
                // with the buffer to uINI.FormatReturnedString. A missing key yields the empty
                // default with a count of 0.
                szVal = new StringBuilder(50);

                returnCode = Convert.ToInt32(GetPrivateProfileString("LitAdv", "InitCycles", "", szVal, 50, filename_));
                // Initialize Cycles passes the literal 0 as the last argument, which equals
                // INIT_CYCLES_DEFAULT.
                g_InitCycles = uUtility.CheckInt32Range(uINI.FormatReturnedString(szVal, returnCode),
                    "Lock-in Advanced Settings: Initialize Cycles", INITIALIZE_CYCLES_MIN, INITIALIZE_CYCLES_MAX, 0);
                returnCode = Convert.ToInt32(GetPrivateProfileString("LitAdv", "TouchupDelay", "", szVal, 50, filename_));
                g_TouchupDelay = uUtility.CheckInt32Range(uINI.FormatReturnedString(szVal, returnCode),
                    "Lock-in Advanced Settings: Touchup Delay", TOUCHUP_DELAY_MIN, TOUCHUP_DELAY_MAX, TOUCHUP_DELAY_DEFAULT);
                returnCode = Convert.ToInt32(GetPrivateProfileString("LitAdv", "RejectionEnable", "", szVal, 50, filename_));
                g_RejectionEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(szVal, returnCode),
                    "Lock-in Advanced Settings: Image Rejection Enable", REJECTION_ENABLE_DEFAULT, true);
                returnCode = Convert.ToInt32(GetPrivateProfileString("LitAdv", "RejectionHistoryWeight", "", szVal, 50, filename_));
                g_RejectionHistoryWeight = uUtility.CheckInt32Range(uINI.FormatReturnedString(szVal, returnCode),
                    "Lock-in Advanced Settings: Image Rejection History Weight", REJECTION_HISTORY_WEIGHT_MIN, 
                    REJECTION_HISTORY_WEIGHT_MAX, REJECTION_HISTORY_WEIGHT_DEFAULT);
                returnCode = Convert.ToInt32(GetPrivateProfileString("LitAdv", "RejectionMeanChange", "", szVal, 50, filename_));
                g_RejectionMeanChange = uUtility.CheckDouble(uINI.FormatReturnedString(szVal, returnCode),
                    "Lock-in Advanced Settings: Image Rejection Mean Change from Average", REJECTION_CHANGE_MIN, 
                    REJECTION_CHANGE_MAX, REJECTION_MEAN_DIFF_FROM_AVG_DEFAULT);
                returnCode = Convert.ToInt32(GetPrivateProfileString("LitAdv", "RejectionMaxChange", "", szVal, 50, filename_));
                g_RejectionMaxChange = uUtility.CheckDouble(uINI.FormatReturnedString(szVal, returnCode),
                    "Lock-in Advanced Settings: Image Rejection Max Change from Average", REJECTION_CHANGE_MIN, 
                    REJECTION_CHANGE_MAX, REJECTION_MAX_DIFF_FROM_AVG_DEFAULT);
                returnCode = Convert.ToInt32(GetPrivateProfileString("LitAdv", "RejectionStdDevChange", "", szVal, 50, filename_));
                g_RejectionStdDevChange = uUtility.CheckDouble(uINI.FormatReturnedString(szVal, returnCode),
                    "Lock-in Advanced Settings: Image Rejection Standard Deviation Change from Average", 
                    REJECTION_CHANGE_MIN, REJECTION_CHANGE_MAX, REJECTION_STD_DEV_DIFF_FROM_AVG_DEFAULT);
                returnCode = Convert.ToInt32(GetPrivateProfileString("LitAdv", "RejectionAutoEnable", "", szVal, 50, filename_));
                g_RejectionAutoEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(szVal, returnCode),
                    "Lock-in Advanced Settings: Image Rejection Auto Settings", REJECTION_AUTO_DEFAULT, true);
                returnCode = Convert.ToInt32(GetPrivateProfileString("LitAdv", "RejectionAutoFactor", "", szVal, 50, filename_));
                g_RejectionAutoFactor = uUtility.CheckDouble(uINI.FormatReturnedString(szVal, returnCode),
                    "Lock-in Advanced Settings: Image Rejection Safety Factor", REJECTION_AUTO_FACTOR_MIN, 
                    REJECTION_AUTO_FACTOR_MAX, REJECTION_AUTO_FACTOR_DEFAULT);
                returnCode = Convert.ToInt32(GetPrivateProfileString("LitAdv", "RejectionAutoMargin", "", szVal, 50, filename_));
                g_RejectionAutoMargin = uUtility.CheckDouble(uINI.FormatReturnedString(szVal, returnCode),
                    "Lock-in Image Rejection: Safety Margin", REJECTION_AUTO_MARGIN_MIN, REJECTION_AUTO_MARGIN_MAX, 
                    REJECTION_AUTO_MARGIN_DEFAULT);

                //noise
                returnCode = Convert.ToInt32(GetPrivateProfileString("LitAdv", "NoiseReduction", "", szVal, 50, filename_));
                // Enum keys are range-checked as integers from the first to the last member, here
                // 0..3 with _3x3Cross (1) as the last argument, and are then cast back to the
                // enum.
                g_NoiseReduction = (E_NoiseReduction)uUtility.CheckInt32Range(uINI.FormatReturnedString(szVal, returnCode),
                    "Lock-in Advanced Settings: Noise Reduction",
                    Convert.ToInt32(E_NoiseReduction.none), Convert.ToInt32(E_NoiseReduction._5x5Rect), Convert.ToInt32(E_NoiseReduction._3x3Cross));

                //smoothing
                returnCode = Convert.ToInt32(GetPrivateProfileString("LitAdv", "SmoothEnable", "", szVal, 50, filename_));
                g_SmoothEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(szVal, returnCode),
                    "Lock-in Advanced Settings: Smoothing Enable", SMOOTH_ENABLE_DEFAULT, true);
                returnCode = Convert.ToInt32(GetPrivateProfileString("LitAdv", "SmoothSize", "", szVal, 50, filename_));
                // Smoothing size spans _3x3 (0) to _15x15 (6), with SMOOTH_SIZE_DEFAULT (_5x5, 1)
                // as the last argument.
                g_SmoothSize = (E_SmoothKernel)uUtility.CheckInt32Range(uINI.FormatReturnedString(szVal, returnCode),
                    "Lock-in Advanced Settings: Smoothing Kernel Size",
                    Convert.ToInt32(E_SmoothKernel._3x3), Convert.ToInt32(E_SmoothKernel._15x15), Convert.ToInt32(SMOOTH_SIZE_DEFAULT));
                returnCode = Convert.ToInt32(GetPrivateProfileString("LitAdv", "SmoothStrength", "", szVal, 50, filename_));
                // Strength is kept at 1..5 with default 2, the range that keeps the Gaussian
                // divisor in DenoiseAndSmoothImage nonzero.
                g_SmoothStrength = uUtility.CheckInt32Range(uINI.FormatReturnedString(szVal, returnCode), "Lock-in Advanced Settings: Smoothing Strength", SMOOTH_STRENGTH_MIN, SMOOTH_STRENGTH_MAX, SMOOTH_STRENGTH_DEFAULT);

                //relay timing
                returnCode = Convert.ToInt32(GetPrivateProfileString("LitAdv", "RelayTiming", "", szVal, 50, filename_));
                // Relay timing spans prevBegin (0) to lastEnd (3), with prevEnd (1) as the last
                // argument.
                g_RelayTiming = (E_RelayTiming)uUtility.CheckInt32Range(uINI.FormatReturnedString(szVal, returnCode),
                    "Lock-in Advanced Settings:  Relay Timing", Convert.ToInt32(E_RelayTiming.prevBegin), Convert.ToInt32(E_RelayTiming.lastEnd), Convert.ToInt32(E_RelayTiming.prevEnd));

                //overlay
                returnCode = Convert.ToInt32(GetPrivateProfileString("LitAdv", "OverlaySectors", "", szVal, 50, filename_));
                // Overlay sectors are checked against 2..50 with 40 as the last argument.
                g_OverlaySectors = uUtility.CheckInt32Range(uINI.FormatReturnedString(szVal, returnCode),
                    "Lock-in Advanced Settings: Overlay Contrast Enhancement Sectors", 
                    OVERLAY_SECTORS_MIN, OVERLAY_SECTORS_MAX, OVERLAY_SECTORS_DEFAULT);
                returnCode = Convert.ToInt32(GetPrivateProfileString("LitAdv", "OverlayLimit", "", szVal, 50, filename_));
                // Overlay limit is checked against 0.1..5 with 1 as the last argument.
                g_OverlayLimit = uUtility.CheckDouble(uINI.FormatReturnedString(szVal, returnCode),
                    "Lock-in Advanced Settings: Overlay Contrast Enhancement Limit",
                    OVERLAY_LIMIT_MIN, OVERLAY_LIMIT_MAX, OVERLAY_LIMIT_DEFAULT);

                // Window position is read only when loadWindowPos_ is true and is bounded by the
                // primary screen size minus INITIALIZE_CYCLES_MAX (100). On a 1920x1080 screen the
                // top is checked against 0..980 and the left against 0..1820. These two calls pass
                // an extra false argument that the other checks do not.
                if (loadWindowPos_)
                {
                    returnCode = Convert.ToInt32(GetPrivateProfileString("LitAdv", "WindowTop", "", szVal, 50, filename_));
                    g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(szVal, returnCode),
                        "Lock-in Advanced Settings: Top", 0, (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - INITIALIZE_CYCLES_MAX), 0, false);
                    returnCode = Convert.ToInt32(GetPrivateProfileString("LitAdv", "WindowLeft", "", szVal, 50, filename_));
                    g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(szVal, returnCode),
                        "Lock-in Advanced Settings: Left", 0, (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - INITIALIZE_CYCLES_MAX), 0, false);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
    }
}
