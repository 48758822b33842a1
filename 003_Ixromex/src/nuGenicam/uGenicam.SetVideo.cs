/*
 * Pushes requested settings to the video camera's GenICam features through the MIL digitizer in
 * g_milDigitizer_Vid, adjusting each request to what the camera accepts before writing it. Each
 * public setter first asks GetFeatureStatus about the feature. If the feature is not usable, the
 * setter puts a fallback into the ref valSet_ and returns. Otherwise it clamps the request and
 * writes it through a setFeatureValue* helper; the request is either an index into a cached enum
 * list or a number bounded by limits stored in pVidGeni. The value actually applied comes back
 * through valSet_, so callers can resync their controls with it. Geometry and exposure setters
 * re-read the stored limits of a linked feature after writing, and exceptions in a setter end in
 * uUtility.ShowErrorMessage instead of reaching the caller.
 */
using System;
using System.Text;
using Matrox.MatroxImagingLibrary;
using Ixromex.nuUtility;
using Ixromex.npVidGeni;
using Ixromex.npException;


namespace Ixromex.nuGenicam
{
    internal static partial class uGenicam
    {
        /// <summary>
        /// Writes a string value to the named feature. When the digitizer id is M_NULL the call is
        /// skipped silently, so nothing is written and no error is raised. Exceptions from the MIL
        /// call go to pException.ProcessException here rather than to the caller's catch block.
        /// </summary>
        private static void setFeatureValueText(MIL_ID milDigitizer_, string featureName_, string value_)
        {
            try
            {
                // Guards against a digitizer that was never allocated or has already been freed;
                // without it the MIL call would receive a null id.
                if (milDigitizer_ != MIL.M_NULL)
                {
                    MIL.MdigControlFeature(milDigitizer_, 16384000, featureName_, 481036337152, value_);
                }
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        private static void setFeatureValueMaxDouble(MIL_ID milDigitizer_, string featureName_)
        {
            double val = 0;

            try
            {
                if (milDigitizer_ != MIL.M_NULL)
                {
                    MIL.MdigControlFeature(milDigitizer_, 16646144, featureName_, 343597383680, ref val);
                }
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        /// <summary>
        /// Selects a pixel format by position in g_PixelFormatEnumList_Vid and returns the index
        /// actually used in valSet_, or -1 if the feature cannot be set or the list is empty. For
        /// example, with a three-entry list, a request of 7 becomes index 2 and a request of -4
        /// becomes index 0.
        /// </summary>
        public static void SetPixelFormat_Vid(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus featureStatus = E_FeatureStatus.error;
            string val = "";

            try
            {
                // The same dispMsg_ flag is passed to every message parameter except the fourth,
                // which is always false, so a quiet call stays quiet apart from the catch block's
                // error box.
                featureStatus = GetFeatureStatus(g_milDigitizer_Vid, "PixelFormat", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                // Only the two statuses named here let the write go ahead; every other status,
                // including the initial error value, ends the call with the fallback.
                if (featureStatus != E_FeatureStatus.notReadableWritable && featureStatus != E_FeatureStatus.readableWritable)
                {
                    valSet_ = -1;
                    return;
                }

                // Checked before indexing, because an empty or null list would make the clamp
                // produce index -1 or throw.
                if (g_PixelFormatEnumList_Vid == null || g_PixelFormatEnumList_Vid.Length == 0)
                {
                    valSet_ = -1;
                    return;
                }

                // Clamps the index into [0, Length-1]. Out-of-range requests therefore pick the
                // nearest end of the list instead of failing.
                if (valTry_ < 0)
                {
                    valSet_ = 0;
                }
                else if (valTry_ >= g_PixelFormatEnumList_Vid.Length)
                {
                    valSet_ = g_PixelFormatEnumList_Vid.Length - 1;
                }
                else
                {
                    valSet_ = valTry_;
                }

                val = g_PixelFormatEnumList_Vid[valSet_].ToString();
                // The space-stripped text of the cached entry is what gets written, so an entry
                // listed as "Mono 8" would be sent as "Mono8".
                val = val.Replace(" ", "");

                setFeatureValueText(g_milDigitizer_Vid, "PixelFormat", val);
            }
            catch
            {
                uUtility.ShowErrorMessage("An error occurred while setting the pixel format.", "", "Set Video Camera Pixel Format", true);
            }
        }

        /// <summary>
        /// Same index-clamping pattern as SetPixelFormat_Vid, applied to g_VideoModeEnumList_Vid.
        /// valSet_ is -1 when the feature is unavailable or the list is empty.
        /// </summary>
        public static void SetVideoMode_Vid(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus featureStatus = E_FeatureStatus.error;
            string val = "";

            try
            {
                featureStatus = GetFeatureStatus(g_milDigitizer_Vid, "VideoMode", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (featureStatus != E_FeatureStatus.notReadableWritable && featureStatus != E_FeatureStatus.readableWritable)
                {
                    valSet_ = -1;
                    return;
                }

                if (g_VideoModeEnumList_Vid == null || g_VideoModeEnumList_Vid.Length == 0)
                {
                    valSet_ = -1;
                    return;
                }

                if (valTry_ < 0)
                {
                    valSet_ = 0;
                }
                else if (valTry_ >= g_VideoModeEnumList_Vid.Length)
                {
                    valSet_ = g_VideoModeEnumList_Vid.Length - 1;
                }
                else
                {
                    valSet_ = valTry_;
                }

                val = g_VideoModeEnumList_Vid[valSet_].ToString();

                // Prefixes "Mode" only when the text does not already contain it anywhere. An
                // entry "0" is sent as "Mode0", while "Mode0" is sent unchanged.
                if (!val.ToString().Contains("Mode"))
                {
                    val = "Mode" + val;
                }

                setFeatureValueText(g_milDigitizer_Vid, "VideoMode", val);
            }
            catch
            {
                uUtility.ShowErrorMessage("An error occurred while setting the video Mode.", "", "Set Video Camera Video Mode", true);
            }
        }

        /// <summary>
        /// Sets the image width, snapping the request to the camera's minimum, maximum and
        /// increment. The applied width is returned in valSet_, and 1280 is reported without any
        /// write when the feature is not usable.
        /// </summary>
        public static void SetWidth_Vid(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus featureStatus = E_FeatureStatus.error;
            int remainder = 0;

            try
            {
                featureStatus = GetFeatureStatus(g_milDigitizer_Vid, "Width", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (featureStatus != E_FeatureStatus.notReadableWritable && featureStatus != E_FeatureStatus.readableWritable)
                {
                    valSet_ = 1280;
                    return;
                }

                // Refreshes pVidGeni.g_WidthMin/Max/Inc from the camera before clamping, so the
                // bounds reflect the current offset rather than stale values.
                getWidthMinMaxInc_Vid(false);

                // Computed before the range checks, but it is only used when the request lies
                // within [min, max], so it is never negative where it matters. An increment of
                // zero makes this modulo throw, which ends in the catch block.
                remainder = (valTry_ - pVidGeni.g_WidthMin) % pVidGeni.g_WidthInc;

                if (valTry_ < pVidGeni.g_WidthMin)
                {
                    valSet_ = pVidGeni.g_WidthMin;
                }
                else if (valTry_ > pVidGeni.g_WidthMax)
                {
                    valSet_ = pVidGeni.g_WidthMax;
                }
                else if (remainder != 0)
                {
                    // Rounds down to the nearest step counted from the minimum. For example, with
                    // min 16, increment 8 and request 1285, (1285-16)%8 = 5, so 1280 is written.
                    // Requests above max take max as it stands, even if max is not on a step.
                    valSet_ = valTry_ - remainder;
                }
                else
                {
                    valSet_ = valTry_;
                }

                // valSet_ already holds the clamped value at this point, so the caller sees it
                // even if this write fails.
                setFeatureValueLong(g_milDigitizer_Vid, "Width", valSet_);
                // Re-reads the OffsetX limits after the width changes, so the stored offset range
                // matches the new width before any later SetOffsetX_Vid clamps against it.
                getOffsetXMinMaxInc_Vid(false);
            }
            catch
            {
                uUtility.ShowErrorMessage("An error occurred while setting the width.", "", "Set Video Camera Width", true);
            }
        }

        /// <summary>
        /// Height counterpart of SetWidth_Vid. It uses the same min/max/step snapping against
        /// pVidGeni.g_Height* and reports 960 without writing when the feature is not usable.
        /// </summary>
        public static void SetHeight_Vid(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus featureStatus = E_FeatureStatus.error;
            int remainder = 0;

            try
            {
                featureStatus = GetFeatureStatus(g_milDigitizer_Vid, "Height", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (featureStatus != E_FeatureStatus.notReadableWritable && featureStatus != E_FeatureStatus.readableWritable)
                {
                    valSet_ = 960;
                    return;
                }

                getHeightMinMaxInc_Vid(false);

                // Steps are counted from g_HeightMin. For example, with min 2, increment 2 and
                // request 961, the remainder is 1 and 960 is applied.
                remainder = (valTry_ - pVidGeni.g_HeightMin) % pVidGeni.g_HeightInc;

                if (valTry_ < pVidGeni.g_HeightMin)
                {
                    valSet_ = pVidGeni.g_HeightMin;
                }
                else if (valTry_ > pVidGeni.g_HeightMax)
                {
                    valSet_ = pVidGeni.g_HeightMax;
                }
                else if (remainder != 0)
                {
                    valSet_ = valTry_ - remainder;
                }
                else
                {
                    valSet_ = valTry_;
                }

                setFeatureValueLong(g_milDigitizer_Vid, "Height", valSet_);
                // Re-reads the OffsetY limits, because the stored vertical offset range is taken
                // after the height write.
                getOffsetYMinMaxInc_Vid(false);
            }
            catch
            {
                uUtility.ShowErrorMessage("An error occurred while setting the height.", "", "Set Video Camera Height", true);
            }
        }

        /// <summary>
        /// Sets the horizontal offset with the same snapping as the size setters, using the
        /// pVidGeni.g_OffsetX* limits. It reports 0 without writing when the feature is not usable.
        /// </summary>
        public static void SetOffsetX_Vid(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus featureStatus = E_FeatureStatus.error;
            int remainder = 0;

            try
            {
                featureStatus = GetFeatureStatus(g_milDigitizer_Vid, "OffsetX", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (featureStatus != E_FeatureStatus.notReadableWritable && featureStatus != E_FeatureStatus.readableWritable)
                {
                    valSet_ = 0;
                    return;
                }

                // Fetches fresh offset limits first, since they may have changed after a width
                // write.
                getOffsetXMinMaxInc_Vid(false);

                remainder = (valTry_ - pVidGeni.g_OffsetXMin) % pVidGeni.g_OffsetXInc;

                if (valTry_ < pVidGeni.g_OffsetXMin)
                {
                    valSet_ = pVidGeni.g_OffsetXMin;
                }
                else if (valTry_ > pVidGeni.g_OffsetXMax)
                {
                    valSet_ = pVidGeni.g_OffsetXMax;
                }
                else if (remainder != 0)
                {
                    // For example, with min 0, increment 4 and request 10, the remainder is 2 and
                    // 8 is applied.
                    valSet_ = valTry_ - remainder;
                }
                else
                {
                    valSet_ = valTry_;
                }

                setFeatureValueLong(g_milDigitizer_Vid, "OffsetX", valSet_);
                // After the offset moves, the width limits are re-read so a following SetWidth_Vid
                // clamps against the range that now applies.
                getWidthMinMaxInc_Vid(false);
            }
            catch
            {
                uUtility.ShowErrorMessage("An error occurred while setting the offset x.", "", "Set Video Camera Offset X", true);
            }
        }

        /// <summary>
        /// Vertical counterpart of SetOffsetX_Vid. It snaps against pVidGeni.g_OffsetY*, reports 0
        /// when the feature is not usable, and re-reads the height limits afterwards.
        /// </summary>
        public static void SetOffsetY_Vid(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus featureStatus = E_FeatureStatus.error;
            int remainder = 0;

            try
            {
                featureStatus = GetFeatureStatus(g_milDigitizer_Vid, "OffsetY", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (featureStatus != E_FeatureStatus.notReadableWritable && featureStatus != E_FeatureStatus.readableWritable)
                {
                    valSet_ = 0;
                    return;
                }

                getOffsetYMinMaxInc_Vid(false);

                remainder = (valTry_ - pVidGeni.g_OffsetYMin) % pVidGeni.g_OffsetYInc;

                if (valTry_ < pVidGeni.g_OffsetYMin)
                {
                    valSet_ = pVidGeni.g_OffsetYMin;
                }
                else if (valTry_ > pVidGeni.g_OffsetYMax)
                {
                    valSet_ = pVidGeni.g_OffsetYMax;
                }
                else if (remainder != 0)
                {
                    valSet_ = valTry_ - remainder;
                }
                else
                {
                    valSet_ = valTry_;
                }

                setFeatureValueLong(g_milDigitizer_Vid, "OffsetY", valSet_);
                getHeightMinMaxInc_Vid(false);
            }
            catch
            {
                uUtility.ShowErrorMessage("An error occurred while setting the offset y.", "", "Set Video Camera Offset Y", true);
            }
        }

        /// <summary>
        /// Writes the requested horizontal flip unchanged whenever the feature is usable. Otherwise
        /// it reports false and writes nothing.
        /// </summary>
        public static void SetReverseX_Vid(bool valTry_, bool dispMsg_, ref bool valSet_)
        {
            E_FeatureStatus featureStatus = E_FeatureStatus.error;

            try
            {
                featureStatus = GetFeatureStatus(g_milDigitizer_Vid, "ReverseX", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (featureStatus != E_FeatureStatus.notReadableWritable && featureStatus != E_FeatureStatus.readableWritable)
                {
                    valSet_ = false;
                    return;
                }

                // A boolean needs no clamping, so the request is echoed back as the applied value.
                valSet_ = valTry_;

                setFeatureValueBoolean(g_milDigitizer_Vid, "ReverseX", valSet_);
            }
            catch
            {
                uUtility.ShowErrorMessage("An error occurred while setting reverse x.", "", "Set Video Camera Reverse X", true);
            }
        }

        /// <summary>
        /// Vertical flip counterpart of SetReverseX_Vid, with the same false fallback.
        /// </summary>
        public static void SetReverseY_Vid(bool valTry_, bool dispMsg_, ref bool valSet_)
        {
            E_FeatureStatus featureStatus = E_FeatureStatus.error;

            try
            {
                featureStatus = GetFeatureStatus(g_milDigitizer_Vid, "ReverseY", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (featureStatus != E_FeatureStatus.notReadableWritable && featureStatus != E_FeatureStatus.readableWritable)
                {
                    valSet_ = false;
                    return;
                }

                valSet_ = valTry_;

                setFeatureValueBoolean(g_milDigitizer_Vid, "ReverseY", valSet_);
            }
            catch
            {
                uUtility.ShowErrorMessage("An error occurred while setting reverse y.", "", "Set Video Camera Reverse Y", true);
            }
        }

        /// <summary>
        /// Index-clamped choice from g_AcqModeEnumList_Vid. The entry's ToString() text is written
        /// as is, with no trimming or prefixing, and valSet_ is -1 when nothing can be set.
        /// </summary>
        public static void SetAcquisitionMode_Vid(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus featureStatus = E_FeatureStatus.error;
            string val = "";

            try
            {
                featureStatus = GetFeatureStatus(g_milDigitizer_Vid, "AcquisitionMode", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (featureStatus != E_FeatureStatus.notReadableWritable && featureStatus != E_FeatureStatus.readableWritable)
                {
                    valSet_ = -1;
                    return;
                }

                if (g_AcqModeEnumList_Vid == null || g_AcqModeEnumList_Vid.Length == 0)
                {
                    valSet_ = -1;
                    return;
                }

                if (valTry_ < 0)
                {
                    valSet_ = 0;
                }
                else if (valTry_ >= g_AcqModeEnumList_Vid.Length)
                {
                    valSet_ = g_AcqModeEnumList_Vid.Length - 1;
                }
                else
                {
                    valSet_ = valTry_;
                }

                val = g_AcqModeEnumList_Vid[valSet_].ToString();

                setFeatureValueText(g_milDigitizer_Vid, "AcquisitionMode", val);
            }
            catch
            {
                uUtility.ShowErrorMessage("An error occurred while setting the acquisition mode.", "", "Set Video Camera Acquisition Mode", true);
            }
        }

        /// <summary>
        /// Passes the requested on/off state straight to the feature when it is usable, reporting
        /// false otherwise.
        /// </summary>
        public static void SetAcqFrameRateEnabled_Vid(bool valTry_, bool dispMsg_, ref bool valSet_)
        {
            E_FeatureStatus featureStatus = E_FeatureStatus.error;

            try
            {
                featureStatus = GetFeatureStatus(g_milDigitizer_Vid, "AcquisitionFrameRateEnabled", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (featureStatus != E_FeatureStatus.notReadableWritable && featureStatus != E_FeatureStatus.readableWritable)
                {
                    valSet_ = false;
                    return;
                }

                valSet_ = valTry_;

                setFeatureValueBoolean(g_milDigitizer_Vid, "AcquisitionFrameRateEnabled", valSet_);
            }
            catch
            {
                uUtility.ShowErrorMessage("An error occurred while setting acquisition frame rate enabled.", "", "Set Video Camera Acquisition Frame Rate Enabled", true);
            }
        }

        /// <summary>
        /// Index-clamped choice from g_AcqFrameRateAutoEnumList_Vid, following the same -1 / 0 /
        /// Length-1 rules as the other enum setters.
        /// </summary>
        public static void SetAcqFrameRateAuto_Vid(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus featureStatus = E_FeatureStatus.error;
            string val = "";

            try
            {
                featureStatus = GetFeatureStatus(g_milDigitizer_Vid, "AcquisitionFrameRateAuto", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (featureStatus != E_FeatureStatus.notReadableWritable && featureStatus != E_FeatureStatus.readableWritable)
                {
                    valSet_ = -1;
                    return;
                }

                if (g_AcqFrameRateAutoEnumList_Vid == null || g_AcqFrameRateAutoEnumList_Vid.Length == 0)
                {
                    valSet_ = -1;
                    return;
                }

                if (valTry_ < 0)
                {
                    valSet_ = 0;
                }
                else if (valTry_ >= g_AcqFrameRateAutoEnumList_Vid.Length)
                {
                    valSet_ = g_AcqFrameRateAutoEnumList_Vid.Length - 1;
                }
                else
                {
                    valSet_ = valTry_;
                }

                val = g_AcqFrameRateAutoEnumList_Vid[valSet_].ToString();

                setFeatureValueText(g_milDigitizer_Vid, "AcquisitionFrameRateAuto", val);
            }
            catch
            {
                uUtility.ShowErrorMessage("An error occurred while setting acquisition frame rate auto.", "", "Set Video Camera Acquisition Frame Rate Auto", true);
            }
        }

        /// <summary>
        /// Sets the frame rate, clamped to the camera's current limits with no step rounding. It
        /// reports 30 without writing when the feature is not usable.
        /// </summary>
        public static void SetAcqFrameRate_Vid(double valTry_, bool dispMsg_, ref double valSet_)
        {
            E_FeatureStatus featureStatus = E_FeatureStatus.error;

            try
            {
                featureStatus = GetFeatureStatus(g_milDigitizer_Vid, "AcquisitionFrameRate", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (featureStatus != E_FeatureStatus.notReadableWritable && featureStatus != E_FeatureStatus.readableWritable)
                {
                    valSet_ = 30;
                    return;
                }

                // Reloads pVidGeni.g_AcqFrameRateMin/Max just before clamping, so the range
                // reflects settings such as exposure time that were applied earlier.
                GetAcqFrameRateMinMax_Vid(false);

                if (valTry_ < pVidGeni.g_AcqFrameRateMin)
                {
                    valSet_ = pVidGeni.g_AcqFrameRateMin;
                }
                else if (valTry_ > pVidGeni.g_AcqFrameRateMax)
                {
                    valSet_ = pVidGeni.g_AcqFrameRateMax;
                }
                else
                {
                    valSet_ = valTry_;
                }

                setFeatureValueDouble(g_milDigitizer_Vid, "AcquisitionFrameRate", valSet_);
            }
            catch
            {
                uUtility.ShowErrorMessage("An error occurred while setting the frame rate.", "", "Set Video Camera Frame Rate", true);
            }
        }

        /// <summary>
        /// Index-clamped choice from g_ExposureModeEnumList_Vid. Out-of-range indexes snap to the
        /// first or last entry, and -1 means nothing was written.
        /// </summary>
        public static void SetExposureMode_Vid(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus featureStatus = E_FeatureStatus.error;
            string val = "";

            try
            {
                featureStatus = GetFeatureStatus(g_milDigitizer_Vid, "ExposureMode", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (featureStatus != E_FeatureStatus.notReadableWritable && featureStatus != E_FeatureStatus.readableWritable)
                {
                    valSet_ = -1;
                    return;
                }

                if (g_ExposureModeEnumList_Vid == null || g_ExposureModeEnumList_Vid.Length == 0)
                {
                    valSet_ = -1;
                    return;
                }

                if (valTry_ < 0)
                {
                    valSet_ = 0;
                }
                else if (valTry_ >= g_ExposureModeEnumList_Vid.Length)
                {
                    valSet_ = g_ExposureModeEnumList_Vid.Length - 1;
                }
                else
                {
                    valSet_ = valTry_;
                }

                val = g_ExposureModeEnumList_Vid[valSet_].ToString();

                setFeatureValueText(g_milDigitizer_Vid, "ExposureMode", val);
            }
            catch
            {
                uUtility.ShowErrorMessage("An error occurred while setting the exposure mode.", "", "Set Video Camera Exposure Mode", true);
            }
        }

        /// <summary>
        /// Index-clamped choice from g_ExposureAutoEnumList_Vid, written as the entry's ToString()
        /// text.
        /// </summary>
        public static void SetExposureAuto_Vid(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus featureStatus = E_FeatureStatus.error;
            string val = "";

            try
            {
                featureStatus = GetFeatureStatus(g_milDigitizer_Vid, "ExposureAuto", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (featureStatus != E_FeatureStatus.notReadableWritable && featureStatus != E_FeatureStatus.readableWritable)
                {
                    valSet_ = -1;
                    return;
                }

                if (g_ExposureAutoEnumList_Vid == null || g_ExposureAutoEnumList_Vid.Length == 0)
                {
                    valSet_ = -1;
                    return;
                }

                if (valTry_ < 0)
                {
                    valSet_ = 0;
                }
                else if (valTry_ >= g_ExposureAutoEnumList_Vid.Length)
                {
                    valSet_ = g_ExposureAutoEnumList_Vid.Length - 1;
                }
                else
                {
                    valSet_ = valTry_;
                }

                val = g_ExposureAutoEnumList_Vid[valSet_].ToString();

                setFeatureValueText(g_milDigitizer_Vid, "ExposureAuto", val);
            }
            catch
            {
                uUtility.ShowErrorMessage("An error occurred while setting the exposure auto.", "", "Set Video Camera Exposure Auto", true);
            }
        }

        /// <summary>
        /// Sets the exposure time, clamped to the stored exposure limits. It reports 1000 without
        /// writing when the feature is not usable.
        /// </summary>
        public static void SetExposureTime_Vid(double valTry_, bool dispMsg_, ref double valSet_)
        {
            E_FeatureStatus featureStatus = E_FeatureStatus.error;

            try
            {
                featureStatus = GetFeatureStatus(g_milDigitizer_Vid, "ExposureTime", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (featureStatus != E_FeatureStatus.notReadableWritable && featureStatus != E_FeatureStatus.readableWritable)
                {
                    valSet_ = 1000;
                    return;
                }

                // Clamps against pVidGeni.g_ExposureTimeMin/Max as they currently stand; this
                // method does not reload them first.
                if (valTry_ < pVidGeni.g_ExposureTimeMin)
                {
                    valSet_ = pVidGeni.g_ExposureTimeMin;
                }
                else if (valTry_ > pVidGeni.g_ExposureTimeMax)
                {
                    valSet_ = pVidGeni.g_ExposureTimeMax;
                }
                else
                {
                    valSet_ = valTry_;
                }

                setFeatureValueDouble(g_milDigitizer_Vid, "ExposureTime", valSet_);
                // Re-reads the frame-rate limits after the exposure change, so anything reading
                // the stored frame-rate range next sees values taken after this write.
                GetAcqFrameRateMinMax_Vid(false);
            }
            catch
            {
                uUtility.ShowErrorMessage("An error occurred while setting the exposure time.", "", "Set Video Camera Exposure Time", true);
            }
        }

        /// <summary>
        /// Index-clamped choice from g_ExpCompensationAutoEnumList_Vid, written to the feature
        /// "pgrExposureCompensationAuto".
        /// </summary>
        public static void SetExpCompensationAuto_Vid(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus featureStatus = E_FeatureStatus.error;
            string val = "";

            try
            {
                featureStatus = GetFeatureStatus(g_milDigitizer_Vid, "pgrExposureCompensationAuto", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (featureStatus != E_FeatureStatus.notReadableWritable && featureStatus != E_FeatureStatus.readableWritable)
                {
                    valSet_ = -1;
                    return;
                }

                if (g_ExpCompensationAutoEnumList_Vid == null || g_ExpCompensationAutoEnumList_Vid.Length == 0)
                {
                    valSet_ = -1;
                    return;
                }

                if (valTry_ < 0)
                {
                    valSet_ = 0;
                }
                else if (valTry_ >= g_ExpCompensationAutoEnumList_Vid.Length)
                {
                    valSet_ = g_ExpCompensationAutoEnumList_Vid.Length - 1;
                }
                else
                {
                    valSet_ = valTry_;
                }

                val = g_ExpCompensationAutoEnumList_Vid[valSet_].ToString();

                setFeatureValueText(g_milDigitizer_Vid, "pgrExposureCompensationAuto", val);
            }
            catch
            {
                uUtility.ShowErrorMessage("An error occurred while setting the exposure compensation auto.", "", "Set Video Camera Exposure Compensation Auto", true);
            }
        }

        /// <summary>
        /// Clamps the request to the stored compensation limits and writes it to
        /// "pgrExposureCompensation". It reports 0 without writing when the feature is not usable.
        /// </summary>
        public static void SetExpCompensation_Vid(double valTry_, bool dispMsg_, ref double valSet_)
        {
            E_FeatureStatus featureStatus = E_FeatureStatus.error;

            try
            {
                featureStatus = GetFeatureStatus(g_milDigitizer_Vid, "pgrExposureCompensation", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (featureStatus != E_FeatureStatus.notReadableWritable && featureStatus != E_FeatureStatus.readableWritable)
                {
                    valSet_ = 0;
                    return;
                }

                if (valTry_ < pVidGeni.g_ExpCompensationMin)
                {
                    valSet_ = pVidGeni.g_ExpCompensationMin;
                }
                else if (valTry_ > pVidGeni.g_ExpCompensationMax)
                {
                    valSet_ = pVidGeni.g_ExpCompensationMax;
                }
                else
                {
                    valSet_ = valTry_;
                }

                setFeatureValueDouble(g_milDigitizer_Vid, "pgrExposureCompensation", valSet_);
            }
            catch
            {
                uUtility.ShowErrorMessage("An error occurred while setting the exposure compensation.", "", "Set Video Camera Exposure Compensation", true);
            }
        }

        /// <summary>
        /// Index-clamped choice from g_BalanceWhiteAutoEnumList_Vid. valSet_ is -1 when the feature
        /// cannot be set or the list is empty.
        /// </summary>
        public static void SetBalanceWhiteAuto_Vid(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus featureStatus = E_FeatureStatus.error;
            string val = "";

            try
            {
                featureStatus = GetFeatureStatus(g_milDigitizer_Vid, "BalanceWhiteAuto", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (featureStatus != E_FeatureStatus.notReadableWritable && featureStatus != E_FeatureStatus.readableWritable)
                {
                    valSet_ = -1;
                    return;
                }

                if (g_BalanceWhiteAutoEnumList_Vid == null || g_BalanceWhiteAutoEnumList_Vid.Length == 0)
                {
                    valSet_ = -1;
                    return;
                }

                if (valTry_ < 0)
                {
                    valSet_ = 0;
                }
                else if (valTry_ >= g_BalanceWhiteAutoEnumList_Vid.Length)
                {
                    valSet_ = g_BalanceWhiteAutoEnumList_Vid.Length - 1;
                }
                else
                {
                    valSet_ = valTry_;
                }

                val = g_BalanceWhiteAutoEnumList_Vid[valSet_].ToString();

                setFeatureValueText(g_milDigitizer_Vid, "BalanceWhiteAuto", val);
            }
            catch
            {
                uUtility.ShowErrorMessage("An error occurred while setting the auto white balance.", "", "Set Video Camera Auto White Balance", true);
            }
        }

        /// <summary>
        /// Sets one color channel's balance ratio. The channel must be selected through
        /// BalanceRatioSelector before BalanceRatio is checked and written, because the ratio
        /// applies to whichever channel is selected. On any early exit valSet_ gets the channel's
        /// fallback instead of the request.
        /// </summary>
        public static void SetBalanceRatio_Vid(E_Color color_, double valTry_, bool dispMsg_, ref double valSet_)
        {
            E_FeatureStatus featureStatus = E_FeatureStatus.error;
            double defaultValue = 0;

            try
            {
                // Picks the per-channel fallback: red and blue report 255 and green reports 128.
                // Any other color leaves it at 0.
                switch (color_)
                {
                    case E_Color.red:
                        defaultValue = 255;
                        break;
                    case E_Color.green:
                        defaultValue = 128;
                        break;
                    case E_Color.blue:
                        defaultValue = 255;
                        break;
                }

                // The selector is checked first; without a usable selector there is no way to
                // address a single channel.
                featureStatus = GetFeatureStatus(g_milDigitizer_Vid, "BalanceRatioSelector", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (featureStatus != E_FeatureStatus.notReadableWritable && featureStatus != E_FeatureStatus.readableWritable)
                {
                    valSet_ = defaultValue;
                    return;
                }

                // SetBalRatioSelector_Vid checks this status again and also rejects a color name
                // the camera's enum lacks; a false result stops the write so the ratio never lands
                // on the wrong channel.
                if (!SetBalRatioSelector_Vid(color_, dispMsg_))
                {
                    valSet_ = defaultValue;
                    return;
                }

                // BalanceRatio's own status is checked only after the selector has been set, so
                // the check is made with the requested channel selected.
                featureStatus = GetFeatureStatus(g_milDigitizer_Vid, "BalanceRatio", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (featureStatus != E_FeatureStatus.notReadableWritable && featureStatus != E_FeatureStatus.readableWritable)
                {
                    valSet_ = defaultValue;
                    return;
                }

                // Bounded by pVidGeni.g_BalanceRatioValMin/Max without step rounding. The same
                // limits apply to every channel.
                if (valTry_ < pVidGeni.g_BalanceRatioValMin)
                {
                    valSet_ = pVidGeni.g_BalanceRatioValMin;
                }
                else if (valTry_ > pVidGeni.g_BalanceRatioValMax)
                {
                    valSet_ = pVidGeni.g_BalanceRatioValMax;
                }
                else
                {
                    valSet_ = valTry_;
                }

                setFeatureValueDouble(g_milDigitizer_Vid, "BalanceRatio", valSet_);
            }
            catch
            {
                uUtility.ShowErrorMessage("An error occurred while setting the balance ratio.", "", "Set Video Camera Balance Ratio", true);
            }
        }

        /// <summary>
        /// Selects the red, green or blue balance channel by writing "Red", "Green" or "Blue" to
        /// BalanceRatioSelector. It returns true only after that write is issued, and false when
        /// the feature is not usable, the name is not in the camera's enum, or an exception occurs.
        /// </summary>
        public static bool SetBalRatioSelector_Vid(E_Color color_, bool dispMsg_)
        {
            E_FeatureStatus featureStatus = E_FeatureStatus.error;
            string val = "";

            try
            {
                featureStatus = GetFeatureStatus(g_milDigitizer_Vid, "BalanceRatioSelector", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (featureStatus != E_FeatureStatus.notReadableWritable && featureStatus != E_FeatureStatus.readableWritable)
                {
                    return false;
                }

                switch (color_)
                {
                    case E_Color.red:
                        val = "Red";
                        break;
                    case E_Color.green:
                        val = "Green";
                        break;
                    case E_Color.blue:
                        val = "Blue";
                        break;
                }

                // Confirms the camera's enum lists this name before writing, so the selector never
                // receives a value the camera does not offer.
                if (!doesFeatureEnumExist(g_milDigitizer_Vid, "BalanceRatioSelector", val, dispMsg_))
                {
                    return false;
                }

                setFeatureValueText(g_milDigitizer_Vid, "BalanceRatioSelector", val);

                return true;
            }
            catch
            {
                uUtility.ShowErrorMessage("An error occurred while setting the balance ratio selector.", "", "Set Video Camera Balance Ratio Selector", true);
                return false;
            }
        }

        /// <summary>
        /// Looks for a GainSelector entry whose text is "AnalogAll" or "All" and selects it. It
        /// returns false only when the feature is not usable or an exception occurs. A null or
        /// empty list, or no matching entry, still returns true without writing.
        /// </summary>
        private static bool setGainSelectorToAll_Vid(bool dispMsg_)
        {
            E_FeatureStatus featureStatus = E_FeatureStatus.error;
            int gainSelectorAllIndex = 0;
            int gainSelectorIndex = 0;
            MIL_INT size = 0;
            StringBuilder tmpValue = null;
            int valSet = 0;
            string val = "";

            try
            {
                // Unlike the other setters, the first message flag is fixed to true here, while
                // the remaining ones follow dispMsg_.
                featureStatus = GetFeatureStatus(g_milDigitizer_Vid, "GainSelector", true, dispMsg_, dispMsg_, false, dispMsg_);

                if (featureStatus != E_FeatureStatus.notReadableWritable && featureStatus != E_FeatureStatus.readableWritable)
                {
                    return false;
                }

                if (g_GainSelectorEnumList_Vid != null)
                {
                    // The cached list's length sets how many entries are queried from the camera.
                    gainSelectorAllIndex = g_GainSelectorEnumList_Vid.Length;

                    if (gainSelectorAllIndex > 0)
                    {
                        // -1 marks that no match has been found yet; it stays -1 when no entry's
                        // text matches.
                        valSet = -1;

                        for (gainSelectorIndex = 0; gainSelectorIndex < gainSelectorAllIndex; gainSelectorIndex++)
                        {
                            // Each pass adds the loop index to both inquiry constants. The first
                            // call fills size, which sets the capacity of the StringBuilder that
                            // the second call writes the entry text into.
                            MIL.MdigInquireFeature(g_milDigitizer_Vid, 144120685634125824 + gainSelectorIndex, "GainSelector", 549755813888, ref size);
                            tmpValue = new StringBuilder((int)size);
                            MIL.MdigInquireFeature(g_milDigitizer_Vid, 144115188075986944 + gainSelectorIndex, "GainSelector", 481036337152, tmpValue);

                            // Only these two exact spellings count as a match, and the first
                            // matching index wins because the loop breaks.
                            if (tmpValue.ToString() == "AnalogAll" || tmpValue.ToString() == "All")
                            {
                                valSet = gainSelectorIndex;
                                break;
                            }
                        }

                        if (valSet != -1)
                        {
                            if (valSet >= g_GainSelectorEnumList_Vid.Length)
                            {
                                valSet = g_GainSelectorEnumList_Vid.Length - 1;
                            }

                            // The text written comes from the cached list at the matched index,
                            // not from the string just read. The cached list must therefore be in
                            // the same order as the camera's entries.
                            val = g_GainSelectorEnumList_Vid[valSet].ToString();

                            setFeatureValueText(g_milDigitizer_Vid, "GainSelector", val);
                        }
                    }
                }

                // Reached both after a successful write and when no match was found, so true does
                // not by itself mean the selector changed.
                return true;
            }
            catch
            {
                uUtility.ShowErrorMessage("An error occurred while setting gain selector.", "", "Set Video Camera Gain Selector", true);
                return false;
            }
        }
    }
}
