/*
 * Reads camera feature values and their ranges from two Matrox MIL digitizer handles, one filling
 * the pPemGeni globals and one filling the pVidGeni globals. Each PEM routine checks whether a
 * feature is readable through GetFeatureStatus. It then stores either the device's min and max
 * (plus the increment for the throughput limit) or a fixed fallback range, and passes the current
 * stored value to the matching SetIni method. Four low-level helpers wrap MdigInquireFeature and
 * fall back to a default on a null handle or exception. getAllFeatureValues_Vid runs the VID
 * getters in sequence; enumeration getters return a list position or -1.
 */
using System;
using System.Text;
using Ixromex.npException;
using Ixromex.npVidGeni;
using Ixromex.npPemGeni;
using Matrox.MatroxImagingLibrary;


namespace Ixromex.nuGenicam
{

    static partial class uGenicam
    {

        //---------------------------------------------------------------------------------------
        // PEM Section
        //---------------------------------------------------------------------------------------

        public static bool GetAcqFrameRateMinMax_Pem(bool dispMsg_ = false)
        {
            // GetFeatureStatus overwrites this before it is read; if that call throws, the catch
            // returns false and no range is stored.
            E_FeatureStatus eFeatureStatus = E_FeatureStatus.error;

            try
            {
                // dispMsg_ fills all five flag positions of GetFeatureStatus here, whereas the VID
                // getters pass false in the last one regardless of dispMsg_.
                eFeatureStatus = GetFeatureStatus(g_milDigitizer_Pem, "AcquisitionFrameRate", dispMsg_, dispMsg_, dispMsg_, dispMsg_, dispMsg_);

                // Reading the range only needs read access, so both readable states take the
                // device branch and any other status takes the fallback branch.
                if (eFeatureStatus == E_FeatureStatus.readableNotWritable || eFeatureStatus == E_FeatureStatus.readableWritable)
                {
                    // The device-reported range replaces whatever range pPemGeni held, so calling
                    // this again after a device change picks up the new limits.
                    pPemGeni.g_AcqFrameRateMin = getFeatureMinDouble(g_milDigitizer_Pem, "AcquisitionFrameRate");
                    pPemGeni.g_AcqFrameRateMax = getFeatureMaxDouble(g_milDigitizer_Pem, "AcquisitionFrameRate");
                }
                else // Inquire not supported.
                {
                    // Both branches assign min and max, so after a normal return pPemGeni always
                    // holds a range for the frame rate, either from the device or these constants.
                    pPemGeni.g_AcqFrameRateMin = 0.001;
                    pPemGeni.g_AcqFrameRateMax = 1000;
                }

                // Init the ini file:
                pPemGeni.SetIni_AcqFrameRate(pPemGeni.g_AcqFrameRate, false, false);

                // True is returned whether the device range or the fallback range was used; false
                // comes only from the catch.
                return true;
            }
            catch (Exception except)
            {
                // On failure pPemGeni may be partly updated, for example min stored but max not if
                // the second read threw, and the caller only sees false.
                pException.ProcessException(except, true);
                return false;
            }

        }

        /// <summary>
        /// Same steps as the frame-rate routine, applied to ExposureTime on the PEM handle, with
        /// 100.0 to 100000000 as the fallback range and the current g_ExposureTime passed on to
        /// SetIni_ExposureTime.
        /// </summary>
        private static bool getExposureTimeMinMax_Pem(bool dispMsg_ = false)
        {
            E_FeatureStatus eFeatureStatus = E_FeatureStatus.error;

            try
            {
                eFeatureStatus = GetFeatureStatus(g_milDigitizer_Pem, "ExposureTime", dispMsg_, dispMsg_, dispMsg_, dispMsg_, dispMsg_);

                // The check accepts readableNotWritable as well, so a read-only exposure time
                // still has its real range stored.
                if (eFeatureStatus == E_FeatureStatus.readableNotWritable || eFeatureStatus == E_FeatureStatus.readableWritable)
                {
                    pPemGeni.g_ExposureTimeMin = getFeatureMinDouble(g_milDigitizer_Pem, "ExposureTime");
                    pPemGeni.g_ExposureTimeMax = getFeatureMaxDouble(g_milDigitizer_Pem, "ExposureTime");
                }
                else // Inquire not supported.
                {
                    pPemGeni.g_ExposureTimeMin = 100.0;
                    pPemGeni.g_ExposureTimeMax = 100000000;
                }

                // Init the ini file:
                pPemGeni.SetIni_ExposureTime(pPemGeni.g_ExposureTime, false, false);

                return true;
            }
            catch (Exception except)
            {
                pException.ProcessException(except, true);
                return false;
            }
        }

        /// <summary>
        /// Same steps for the Gain feature; its fallback range runs from -1000.0 to 1000.0, so it
        /// is symmetric around zero and a negative stored gain stays inside it.
        /// </summary>
        private static bool getGainMinMax_Pem(bool dispMsg_ = false)
        {
            E_FeatureStatus eFeatureStatus = E_FeatureStatus.error;

            try
            {
                // The feature name string must match the one used in the min and max reads below,
                // otherwise the status and the range would describe different features.
                eFeatureStatus = GetFeatureStatus(g_milDigitizer_Pem, "Gain", dispMsg_, dispMsg_, dispMsg_, dispMsg_, dispMsg_);

                if (eFeatureStatus == E_FeatureStatus.readableNotWritable || eFeatureStatus == E_FeatureStatus.readableWritable)
                {
                    pPemGeni.g_GainMin = getFeatureMinDouble(g_milDigitizer_Pem, "Gain");
                    pPemGeni.g_GainMax = getFeatureMaxDouble(g_milDigitizer_Pem, "Gain");
                }
                else // Inquire not supported.
                {
                    pPemGeni.g_GainMin = -1000.0;
                    pPemGeni.g_GainMax = 1000.0;
                }

                // Init the ini file:
                pPemGeni.SetIni_Gain(pPemGeni.g_Gain, false, false);

                return true;
            }
            catch (Exception except)
            {
                pException.ProcessException(except, true);
                return false;
            }
        }

        /// <summary>
        /// Same steps for DeviceLinkHeartbeatTimeout; the fallback minimum of 500000.0 is far from
        /// zero, so with an unreadable feature any stored timeout below that lies outside the
        /// range.
        /// </summary>
        private static bool getHeartbeatTimeoutMinMax_Pem(bool dispMsg_ = false)
        {
            E_FeatureStatus eFeatureStatus = E_FeatureStatus.error;

            try
            {
                eFeatureStatus = GetFeatureStatus(g_milDigitizer_Pem, "DeviceLinkHeartbeatTimeout", dispMsg_, dispMsg_, dispMsg_, dispMsg_, dispMsg_);

                if (eFeatureStatus == E_FeatureStatus.readableNotWritable || eFeatureStatus == E_FeatureStatus.readableWritable)
                {
                    pPemGeni.g_HeartbeatTimeoutMin = getFeatureMinDouble(g_milDigitizer_Pem, "DeviceLinkHeartbeatTimeout");
                    pPemGeni.g_HeartbeatTimeoutMax = getFeatureMaxDouble(g_milDigitizer_Pem, "DeviceLinkHeartbeatTimeout");
                }
                else // Inquire not supported.
                {
                    pPemGeni.g_HeartbeatTimeoutMin = 500000.0;
                    pPemGeni.g_HeartbeatTimeoutMax = 100000000;
                }

                // Init the ini file:
                pPemGeni.SetIni_HeartbeatTimeout(pPemGeni.g_HeartbeatTimeout, false, false);

                return true;
            }
            catch (Exception except)
            {
                pException.ProcessException(except, true);
                return false;
            }
        }

        /// <summary>
        /// Same steps for GevSCPSPacketSize, an integer feature, so the long helpers are used and
        /// each result is cast to int for the pPemGeni fields.
        /// </summary>
        private static bool getPacketSizeMinMax_Pem(bool dispMsg_ = false)
        {
            E_FeatureStatus eFeatureStatus = E_FeatureStatus.error;

            try
            {
                eFeatureStatus = GetFeatureStatus(g_milDigitizer_Pem, "GevSCPSPacketSize", dispMsg_, dispMsg_, dispMsg_, dispMsg_, dispMsg_);

                if (eFeatureStatus == E_FeatureStatus.readableNotWritable || eFeatureStatus == E_FeatureStatus.readableWritable)
                {
                    pPemGeni.g_PacketSizeMin = (int)getFeatureMinLong(g_milDigitizer_Pem, "GevSCPSPacketSize");
                    pPemGeni.g_PacketSizeMax = (int)getFeatureMaxLong(g_milDigitizer_Pem, "GevSCPSPacketSize");
                }
                else // Inquire not supported.
                {
                    // Fallback packet-size range 512 to 100000, used only when the status is not
                    // one of the two readable states.
                    pPemGeni.g_PacketSizeMin = 512;
                    pPemGeni.g_PacketSizeMax = 100000;
                }

                // Init the ini file:
                pPemGeni.SetIni_PacketSize(pPemGeni.g_PacketSize, false, false);
                
                return true;
            }
            catch (Exception except)
            {
                pException.ProcessException(except, true);
                return false;
            }
        }

        /// <summary>
        /// Same steps for GevSCPD, except that the maximum is read into a long first and limited to
        /// the Int32 range before it is stored as an int.
        /// </summary>
        private static bool getPacketDelayMinMax_Pem(bool dispMsg_ = false)
        {
            E_FeatureStatus eFeatureStatus = E_FeatureStatus.error;
            // Holds the raw 64-bit maximum between the read and the clamp.
            long longTemp = 0;

            try
            {
                eFeatureStatus = GetFeatureStatus(g_milDigitizer_Pem, "GevSCPD", dispMsg_, dispMsg_, dispMsg_, dispMsg_, dispMsg_);

                if (eFeatureStatus == E_FeatureStatus.readableNotWritable || eFeatureStatus == E_FeatureStatus.readableWritable)
                {
                    // Only the maximum goes through the clamp; the minimum is cast to int
                    // directly.
                    pPemGeni.g_PacketDelayMin = (int)getFeatureMinLong(g_milDigitizer_Pem, "GevSCPD");

                    // Clamp the Int64 maximum to the Int32 range:
                    longTemp = getFeatureMaxLong(g_milDigitizer_Pem, "GevSCPD");
                    // Example: a device maximum of 4294967295 is lowered to 2147483647 before the
                    // cast, while a maximum of 65535 passes unchanged.
                    if (longTemp > Int32.MaxValue) { longTemp = Int32.MaxValue; }
                    pPemGeni.g_PacketDelayMax = (int)longTemp;
                }
                else // Inquire not supported.
                {
                    // Fallback delay range 100 to 65535, used when GevSCPD cannot be read.
                    pPemGeni.g_PacketDelayMin = 100;
                    pPemGeni.g_PacketDelayMax = 65535;
                }

                // Init the ini file:
                pPemGeni.SetIni_PacketDelay(pPemGeni.g_PacketDelay, false, false);


                return true;
            }
            catch (Exception except)
            {
                pException.ProcessException(except, true);
                return false;
            }
        }

        /// <summary>
        /// Same steps for DeviceLinkThroughputLimit, but three values are read: min, max and the
        /// increment, the step between allowed values.
        /// </summary>
        private static bool getDevLinkThroughLimMinMaxInc_Pem(bool dispMsg_ = false)
        {
            E_FeatureStatus eFeatureStatus = E_FeatureStatus.error;

            try
            {
                eFeatureStatus = GetFeatureStatus(g_milDigitizer_Pem, "DeviceLinkThroughputLimit", dispMsg_, dispMsg_, dispMsg_, dispMsg_, dispMsg_);

                if (eFeatureStatus == E_FeatureStatus.readableNotWritable || eFeatureStatus == E_FeatureStatus.readableWritable)
                {
                    pPemGeni.g_DevLinkThroughLimMin = (int)getFeatureMinLong(g_milDigitizer_Pem, "DeviceLinkThroughputLimit");
                    pPemGeni.g_DevLinkThroughLimMax = (int)getFeatureMaxLong(g_milDigitizer_Pem, "DeviceLinkThroughputLimit");
                    // The increment comes from a third helper on the same feature, so all three
                    // values describe one readable feature at the time of the call.
                    pPemGeni.g_DevLinkThroughLimInc = (int)getFeatureIncLong(g_milDigitizer_Pem, "DeviceLinkThroughputLimit");
                }
                else // Inquire not supported.
                {
                    // Fallback range 220 to 125000000 with increment 1, so any integer in that
                    // span counts as allowed when the device cannot report its own.
                    pPemGeni.g_DevLinkThroughLimMin = 220;
                    pPemGeni.g_DevLinkThroughLimMax = 125000000;
                    pPemGeni.g_DevLinkThroughLimInc = 1;
                }

                // Init the ini file:
                pPemGeni.SetIni_DevLinkThroughLim(pPemGeni.g_DevLinkThroughLim, false, false);

                return true;
            }
            catch (Exception except)
            {
                pException.ProcessException(except, true);
                return false;
            }
        }


        //---------------------------------------------------------------------------------------
        // Low Level Macros:
        //---------------------------------------------------------------------------------------

        private static bool getFeatureValueBoolean(MIL_ID milDigitizer_, string featureName_, bool defVal_)
        {
            // Reads a boolean feature. A null digitizer returns defVal_ without calling MIL, and
            // an exception is reported through pException and also returns defVal_.
            bool boolVal = false;

            try
            {
                // Lets the getters run before a digitizer has been allocated; the caller then gets
                // its default instead of an exception.
                if (milDigitizer_ == MIL.M_NULL) { return defVal_; }

                // The value comes back through the ref argument and is returned as the result.
                MIL.MdigInquireFeature(milDigitizer_, 16384000L, featureName_, 16777216L, ref boolVal);

                return boolVal;
            }
            catch (Exception except)
            {
                pException.ProcessException(except, true);
                return defVal_;
            }
        }

        /// <summary>
        /// Double counterpart of the boolean helper, requesting M_TYPE_DOUBLE; the same null-handle
        /// and exception rules return defVal_.
        /// </summary>
        private static double getFeatureValDouble(MIL_ID milDigitizer_, string featureName_, double defVal_)
        {
            double dblVal = 0;

            try
            {
                if (milDigitizer_ == MIL.M_NULL) { return defVal_; }

                MIL.MdigInquireFeature(milDigitizer_, 16384000L, featureName_, MIL.M_TYPE_DOUBLE, ref dblVal);

                return dblVal;
            }
            catch (Exception except)
            {
                pException.ProcessException(except, true);
                return defVal_;
            }
        }

        /// <summary>
        /// Requests M_TYPE_INT64 so the full 64-bit value comes back; callers that store an int
        /// cast the result themselves.
        /// </summary>
        private static long getFeatureValLong(MIL_ID milDigitizer_, string featureName_, long defVal_)
        {
            long longVal = 0;

            try
            {
                if (milDigitizer_ == MIL.M_NULL) { return defVal_; }

                MIL.MdigInquireFeature(milDigitizer_, 16384000L, featureName_, MIL.M_TYPE_INT64, ref longVal);

                return longVal;
            }
            catch (Exception except)
            {
                pException.ProcessException(except, true);
                return defVal_;
            }
        }

        /// <summary>
        /// Text counterpart with no default parameter. It returns an empty string on a null handle
        /// or exception, and otherwise returns the text MdigInquireFeature writes into the
        /// StringBuilder.
        /// </summary>
        private static string getFeatureValText(MIL_ID milDigitizer_, string featureName_)
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                if (milDigitizer_ == MIL.M_NULL) { return ""; }

                MIL.MdigInquireFeature(milDigitizer_, 16384000L, featureName_, MIL.M_TYPE_STRING, sb);

                return sb.ToString();
            }
            catch (Exception except)
            {
                pException.ProcessException(except, true);
                return "";
            }

        }

        //---------------------------------------------------------------------------------------
        // VID Section
        //---------------------------------------------------------------------------------------

        private static bool getAllFeatureValues_Vid()
        {
            // Refreshes every pVidGeni field from the VID digitizer in a fixed order. The getters
            // defined below catch their own exceptions and return defaults, so one unreadable
            // feature does not stop the rest.
            double blueCalc = 0;

            try
            {
                // Enumeration features store a position in their cached list, or -1; numeric and
                // boolean features store the device value or a fixed default.
                pVidGeni.g_PixelFormat = getPixelFormat_Vid();
                pVidGeni.g_VideoMode = getVideoMode_Vid();
                pVidGeni.g_Width = getWidth_Vid();
                pVidGeni.g_Height = getHeight_Vid();

                // Offsets and flips are read after width and height but each is an independent
                // read, so a failed one leaves its own default without affecting the others.
                pVidGeni.g_OffsetX = getOffsetX_Vid();
                pVidGeni.g_OffsetY = getOffsetY_Vid();
                pVidGeni.g_ReverseX = getReverseX_Vid();
                pVidGeni.g_ReverseY = getReverseY_Vid();

                // Frame-rate values follow the acquisition mode; each stored value is the raw
                // device reading, not checked against the PEM ranges.
                pVidGeni.g_AcquisitionMode = getAcquisitionMode_Vid();
                pVidGeni.g_AcqFrameRateEnabled = getAcqFrameRateEnabled_Vid();
                pVidGeni.g_AcqFrameRateAuto = getAcqFrameRateAuto_Vid();
                pVidGeni.g_AcqFrameRate = getAcqFrameRate_Vid();

                // Exposure settings are read as a group; unreadable enumeration settings store -1
                // and an unreadable exposure time stores 1000.
                pVidGeni.g_ExposureMode = getExposureMode_Vid();
                pVidGeni.g_ExposureAuto = getExposureAuto_Vid();
                pVidGeni.g_ExposureTime = getExposureTime_Vid();
                pVidGeni.g_ExpCompensationAuto = getExpCompensationAuto_Vid();
                pVidGeni.g_ExpCompensation = getExpCompensation_Vid(false);

                // The balance-ratio scale uses pVidGeni.g_BalanceRatioValMin and ValMax as they
                // stand after this call. Example: min 0 and max 4 give a scale of 4/255 ≈
                // 0.015686, and a red ratio of 1.0 divided by it gives 63.75, stored as 64.
                pVidGeni.g_BalanceWhiteAuto = getBalanceWhiteAuto_Vid(false);
                // Calc conversion scale from glabal min max:
                blueCalc = (pVidGeni.g_BalanceRatioValMax - pVidGeni.g_BalanceRatioValMin) / 255;

                // Convert Balance Ratio values back to Int8 using new scale and rounding:
                pVidGeni.g_BalanceRatioRed = (byte)Math.Round((getBalanceRatio_Vid(E_Color.red, false) / blueCalc), 0);
                // Math.Round with no rounding mode sends an exact .5 to the even neighbour, so
                // 63.5 becomes 64 and 64.5 also becomes 64.
                pVidGeni.g_BalanceRatioGreen = (byte)Math.Round((getBalanceRatio_Vid(E_Color.green, false) / blueCalc), 0);
                pVidGeni.g_BalanceRatioBlue = (byte)Math.Round((getBalanceRatio_Vid(E_Color.blue, false) / blueCalc), 0);

                // The remaining getters are called with false for dispMsg_, so this refresh runs
                // without status messages.
                pVidGeni.g_GainAuto = getGainAuto_Vid(false);
                pVidGeni.g_Gain = getGain_Vid(false);
                pVidGeni.g_HeartbeatTimeout = getHeartbeatTimeout_Vid(false);
                pVidGeni.g_PacketSize = getPacketSize_Vid(false);
                pVidGeni.g_PacketDelay = getPacketDelay_Vid(false);
                pVidGeni.g_DevLinkThroughLim = getDevLinkThroughLim_Vid(false);
                
                // User-set selection and default are read last, after all image and transport
                // settings.
                pVidGeni.g_UserSetSelector = getUserSetSelector_Vid(false);
                pVidGeni.g_UserSetDefault = getUserSetDefault_Vid(false);

                // True only means no exception reached this method; individual fields may still
                // hold defaults such as -1, 1280 or 960.
                return true;
            }
            catch (Exception except)
            {

                // Fields assigned before the failing statement keep their new values, and later
                // fields keep their previous ones.
                pException.ProcessException(except, true);
                return false;

            }
        }

        /// <summary>
        /// Returns the position of the device's current PixelFormat text in
        /// g_PixelFormatEnumList_Vid. The match uses each entry's ToString with exact,
        /// case-sensitive equality. Example: entries A, B, C with current value B give 1.
        /// </summary>
        private static int getPixelFormat_Vid(bool dispMsg_ = false)
        {
            E_FeatureStatus eFeatureStatus = E_FeatureStatus.error;
            int FirstIndex = 0;
            int Index = 0;
            string sbVal = "";
            int i;
            string sbTemp = "";

            try
            {
                // Here the last status flag is fixed to false, so only the first four follow
                // dispMsg_.
                eFeatureStatus = GetFeatureStatus(g_milDigitizer_Vid, "PixelFormat", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);

                // Return if FeatureStatus error:
                if (eFeatureStatus != E_FeatureStatus.readableWritable & eFeatureStatus != E_FeatureStatus.readableNotWritable)
                {
                    // The non-short-circuit & evaluates both comparisons; with plain enum compares
                    // this gives the same result as &&.
                    return -1;
                }

                // An absent or empty list returns -1 before the device text is read, and the null
                // check must come first to avoid reading Length on null.
                if (g_PixelFormatEnumList_Vid == null || g_PixelFormatEnumList_Vid.Length == 0) { return -1; }

                sbVal = getFeatureValText(g_milDigitizer_Vid, "PixelFormat");

                // Index holds the list length used as the loop bound, not a position.
                Index = g_PixelFormatEnumList_Vid.Length;
                // Stays -1 if no entry matches, so a value missing from the cached list is
                // reported the same way as an unreadable feature.
                FirstIndex = -1;

                for (i = 0; i < Index; i++)
                {
                    sbTemp = g_PixelFormatEnumList_Vid[i].ToString();
                    // The first match wins; with duplicate entries the lower position is returned.
                    if (sbVal == sbTemp)
                    {
                        FirstIndex = i;
                        break;
                    }
                }

                return FirstIndex;
            }
            catch (Exception except)
            {
                pException.ProcessException(except, true);
                return -1;
            }
        }

        /// <summary>
        /// Same lookup for VideoMode against g_VideoModeEnumList_Vid, returning the matching
        /// position or -1 for an unreadable feature, an empty list or no match.
        /// </summary>
        private static int getVideoMode_Vid(bool dispMsg_ = false)
        {
            E_FeatureStatus eFeatureStatus = E_FeatureStatus.error;
            int FirstIndex = 0;
            int Index = 0;
            string sbVal = "";
            int i;
            string sbTemp = "";

            try
            {
                // Get the validity:
                eFeatureStatus = GetFeatureStatus(g_milDigitizer_Vid, "VideoMode", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);

                // Return if FeatureStatus error:
                if (eFeatureStatus != E_FeatureStatus.readableWritable & eFeatureStatus != E_FeatureStatus.readableNotWritable)
                {
                    return -1;
                }

                // The cached list is expected to be filled elsewhere before this runs; while it is
                // null or empty every call returns -1.
                if (g_VideoModeEnumList_Vid == null || g_VideoModeEnumList_Vid.Length == 0) { return -1; }

                // Get the value:
                sbVal = getFeatureValText(g_milDigitizer_Vid, "VideoMode");

                // Get the length of the enumeration list:
                Index = g_VideoModeEnumList_Vid.Length;
                FirstIndex = -1;

                // Loop for all enumeration entries and compare string
                for (i = 0; i < Index; i++)
                {
                    sbTemp = g_VideoModeEnumList_Vid[i].ToString();

                    if (sbVal == sbTemp)
                    {
                        FirstIndex = i;
                        break;
                    }
                }

                return FirstIndex;
            }
            catch (Exception except)
            {
                pException.ProcessException(except, true);
                return -1;
            }
        }

        /// <summary>
        /// Width as int, with 1280 returned in three cases: unreadable status, null handle (through
        /// the helper default) and exception.
        /// </summary>
        private static int getWidth_Vid(bool dispMsg_ = false)
        {
            E_FeatureStatus eFeatureStatus = E_FeatureStatus.error;

            try
            {
                // Get the validity:
                eFeatureStatus = GetFeatureStatus(g_milDigitizer_Vid, "Width", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);

                // Return if FeatureStatus error:
                if (eFeatureStatus != E_FeatureStatus.readableWritable & eFeatureStatus != E_FeatureStatus.readableNotWritable)
                {
                    return 1280;
                }

                // The long value is cast to int; 1280 is passed as the helper default so a null
                // handle gives the same result as an unreadable feature.
                return (int)getFeatureValLong(g_milDigitizer_Vid, "Width", 1280);
            }
            catch (Exception except)
            {
                pException.ProcessException(except, true);
                return 1280;
            }
        }

        /// <summary>
        /// Height counterpart of the width getter, with 960 as the default in the same three cases.
        /// </summary>
        private static int getHeight_Vid(bool dispMsg_ = false)
        {
            E_FeatureStatus eFeatureStatus = E_FeatureStatus.error;

            try
            {
                eFeatureStatus = GetFeatureStatus(g_milDigitizer_Vid, "Height", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);

                // Return if FeatureStatus error:
                if (eFeatureStatus != E_FeatureStatus.readableWritable & eFeatureStatus != E_FeatureStatus.readableNotWritable)
                {
                    return 960;
                }

                return (int)getFeatureValLong(g_milDigitizer_Vid, "Height", 960);
            }
            catch (Exception except)
            {
                pException.ProcessException(except, true);
                return 960;
            }

        }

        /// <summary>
        /// Horizontal offset with 0 as the default, so an unreadable offset leaves the region at
        /// the sensor origin.
        /// </summary>
        private static int getOffsetX_Vid(bool dispMsg_ = false)
        {
            E_FeatureStatus eFeatureStatus = E_FeatureStatus.error;

            try
            {
                eFeatureStatus = GetFeatureStatus(g_milDigitizer_Vid, "OffsetX", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);

                // Return if FeatureStatus error:
                if (eFeatureStatus != E_FeatureStatus.readableWritable & eFeatureStatus != E_FeatureStatus.readableNotWritable)
                {
                    return 0;
                }

                return (int)getFeatureValLong(g_milDigitizer_Vid, "OffsetX", 0);
            }
            catch (Exception except)
            {
                pException.ProcessException(except, true);
                return 0;
            }
        }

        /// <summary>
        /// Vertical offset counterpart, also defaulting to 0 on an unreadable status, null handle
        /// or exception.
        /// </summary>
        private static int getOffsetY_Vid(bool dispMsg_ = false)
        {
            E_FeatureStatus eFeatureStatus = E_FeatureStatus.error;

            try
            {
                eFeatureStatus = GetFeatureStatus(g_milDigitizer_Vid, "OffsetY", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);

                // Return if FeatureStatus error:
                if (eFeatureStatus != E_FeatureStatus.readableWritable & eFeatureStatus != E_FeatureStatus.readableNotWritable)
                {
                    return 0;
                }

                return (int)getFeatureValLong(g_milDigitizer_Vid, "OffsetY", 0);
            }
            catch (Exception except)
            {
                pException.ProcessException(except, true);
                return 0;
            }

        }

        /// <summary>
        /// ReverseX as a boolean, false when the feature cannot be read, so an unreadable flip
        /// reads as no flip.
        /// </summary>
        private static bool getReverseX_Vid(bool dispMsg_ = false)
        {
            E_FeatureStatus eFeatureStatus = E_FeatureStatus.error;

            try
            {
                // Get the validity:
                eFeatureStatus = GetFeatureStatus(g_milDigitizer_Vid, "ReverseX", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);

                // Return if FeatureStatus error:
                if (eFeatureStatus != E_FeatureStatus.readableWritable & eFeatureStatus != E_FeatureStatus.readableNotWritable)
                {
                    return false;
                }

                return getFeatureValueBoolean(g_milDigitizer_Vid, "ReverseX", false);
            }
            catch (Exception except)
            {
                pException.ProcessException(except, true);
                return false;
            }

        }

        /// <summary>
        /// ReverseY counterpart with the same false default in all failure cases.
        /// </summary>
        private static bool getReverseY_Vid(bool dispMsg_ = false)
        {
            E_FeatureStatus eFeatureStatus = E_FeatureStatus.error;

            try
            {
                // Get the validity:
                eFeatureStatus = GetFeatureStatus(g_milDigitizer_Vid, "ReverseY", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);

                // Return if FeatureStatus error:
                if (eFeatureStatus != E_FeatureStatus.readableWritable & eFeatureStatus != E_FeatureStatus.readableNotWritable)
                {
                    return false;
                }

                return getFeatureValueBoolean(g_milDigitizer_Vid, "ReverseY", false);
            }
            catch (Exception except)
            {
                pException.ProcessException(except, true);
                return false;
            }
        }

        /// <summary>
        /// Same text-to-position lookup for AcquisitionMode against g_AcqModeEnumList_Vid.
        /// </summary>
        private static int getAcquisitionMode_Vid(bool dispMsg_ = false)
        {
            E_FeatureStatus eFeatureStatus = E_FeatureStatus.error;
            int FirstIndex = 0;
            int Index = 0;
            string sbVal = "";
            int i;
            string sbTemp = "";

            try
            {
                eFeatureStatus = GetFeatureStatus(g_milDigitizer_Vid, "AcquisitionMode", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);

                // Return if FeatureStatus error:
                if (eFeatureStatus != E_FeatureStatus.readableWritable & eFeatureStatus != E_FeatureStatus.readableNotWritable)
                {
                    return -1;
                }

                if (g_AcqModeEnumList_Vid == null || g_AcqModeEnumList_Vid.Length == 0) { return -1; }

                sbVal = getFeatureValText(g_milDigitizer_Vid, "AcquisitionMode");

                Index = g_AcqModeEnumList_Vid.Length;
                FirstIndex = -1;

                for (i = 0; i < Index; i++)
                {
                    sbTemp = g_AcqModeEnumList_Vid[i].ToString();
                    if (sbVal == sbTemp)
                    {
                        FirstIndex = i;
                        break;
                    }
                }

                return FirstIndex;
            }
            catch (Exception except)
            {
                pException.ProcessException(except, true);
                return -1;
            }

        }

        /// <summary>
        /// Boolean read of AcquisitionFrameRateEnabled; false on an unreadable status, null handle
        /// or exception.
        /// </summary>
        private static bool getAcqFrameRateEnabled_Vid(bool dispMsg_ = false)
        {
            E_FeatureStatus eFeatureStatus = E_FeatureStatus.error;

            try
            {
                eFeatureStatus = GetFeatureStatus(g_milDigitizer_Vid, "AcquisitionFrameRateEnabled", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);

                // Return if FeatureStatus error:
                if (eFeatureStatus != E_FeatureStatus.readableWritable & eFeatureStatus != E_FeatureStatus.readableNotWritable)
                {
                    return false;
                }

                return getFeatureValueBoolean(g_milDigitizer_Vid, "AcquisitionFrameRateEnabled", false);
            }
            catch (Exception except)
            {
                pException.ProcessException(except, true);
                return false;
            }

        }

        /// <summary>
        /// Same text-to-position lookup for AcquisitionFrameRateAuto against
        /// g_AcqFrameRateAutoEnumList_Vid.
        /// </summary>
        private static int getAcqFrameRateAuto_Vid(bool dispMsg_ = false)
        {
            E_FeatureStatus eFeatureStatus = E_FeatureStatus.error;
            int FirstIndex = 0;
            int Index = 0;
            string sbVal = "";
            int i;
            string sbTemp = "";

            try
            {
                eFeatureStatus = GetFeatureStatus(g_milDigitizer_Vid, "AcquisitionFrameRateAuto", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);

                // Return if FeatureStatus error:
                if (eFeatureStatus != E_FeatureStatus.readableWritable & eFeatureStatus != E_FeatureStatus.readableNotWritable)
                {
                    return -1;
                }

                if (g_AcqFrameRateAutoEnumList_Vid == null || g_AcqFrameRateAutoEnumList_Vid.Length == 0) { return -1; }

                sbVal = getFeatureValText(g_milDigitizer_Vid, "AcquisitionFrameRateAuto");

                Index = g_AcqFrameRateAutoEnumList_Vid.Length;
                FirstIndex = -1;

                for (i = 0; i < Index; i++)
                {
                    sbTemp = g_AcqFrameRateAutoEnumList_Vid[i].ToString();
                    if (sbVal == sbTemp)
                    {
                        FirstIndex = i;
                        break;
                    }
                }

                return FirstIndex;
            }
            catch (Exception except)
            {
                pException.ProcessException(except, true);
                return -1;
            }

        }

        /// <summary>
        /// Frame rate as a double, with 30 as the default for an unreadable status, null handle or
        /// exception.
        /// </summary>
        private static double getAcqFrameRate_Vid(bool dispMsg_ = false)
        {
            E_FeatureStatus eFeatureStatus = E_FeatureStatus.error;

            try
            {
                // Get the validity:
                eFeatureStatus = GetFeatureStatus(g_milDigitizer_Vid, "AcquisitionFrameRate", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);

                // Return if FeatureStatus error:
                if (eFeatureStatus != E_FeatureStatus.readableWritable & eFeatureStatus != E_FeatureStatus.readableNotWritable)
                {
                    return 30;
                }

                return getFeatureValDouble(g_milDigitizer_Vid, "AcquisitionFrameRate", 30);
            }
            catch (Exception except)
            {
                pException.ProcessException(except, true);
                return 30;
            }

        }

        /// <summary>
        /// Same text-to-position lookup for ExposureMode against g_ExposureModeEnumList_Vid.
        /// </summary>
        private static int getExposureMode_Vid(bool dispMsg_ = false)
        {
            E_FeatureStatus eFeatureStatus = E_FeatureStatus.error;
            int FirstIndex = 0;
            int Index = 0;
            string sbVal = "";
            int i;
            string sbTemp = "";

            try
            {
                eFeatureStatus = GetFeatureStatus(g_milDigitizer_Vid, "ExposureMode", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);

                // Return if FeatureStatus error:
                if (eFeatureStatus != E_FeatureStatus.readableWritable & eFeatureStatus != E_FeatureStatus.readableNotWritable)
                {
                    return -1;
                }

                if (g_ExposureModeEnumList_Vid == null || g_ExposureModeEnumList_Vid.Length == 0) { return -1; }

                sbVal = getFeatureValText(g_milDigitizer_Vid, "ExposureMode");

                Index = g_ExposureModeEnumList_Vid.Length;
                FirstIndex = -1;

                for (i = 0; i < Index; i++)
                {
                    sbTemp = g_ExposureModeEnumList_Vid[i].ToString();
                    if (sbVal == sbTemp)
                    {
                        FirstIndex = i;
                        break;
                    }
                }

                return FirstIndex;
            }
            catch (Exception except)
            {
                pException.ProcessException(except, true);
                return -1;
            }

        }

        /// <summary>
        /// Same text-to-position lookup for ExposureAuto against g_ExposureAutoEnumList_Vid.
        /// </summary>
        private static int getExposureAuto_Vid(bool dispMsg_ = false)
        {
            E_FeatureStatus eFeatureStatus = E_FeatureStatus.error;
            int FirstIndex = 0;
            int Index = 0;
            string sbVal = "";
            int i;
            string sbTemp = "";

            try
            {
                eFeatureStatus = GetFeatureStatus(g_milDigitizer_Vid, "ExposureAuto", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);

                // Return if FeatureStatus error:
                if (eFeatureStatus != E_FeatureStatus.readableWritable & eFeatureStatus != E_FeatureStatus.readableNotWritable)
                {
                    return -1;
                }

                if (g_ExposureAutoEnumList_Vid == null || g_ExposureAutoEnumList_Vid.Length == 0) { return -1; }

                sbVal = getFeatureValText(g_milDigitizer_Vid, "ExposureAuto");

                Index = g_ExposureAutoEnumList_Vid.Length;
                FirstIndex = -1;

                for (i = 0; i < Index; i++)
                {
                    sbTemp = g_ExposureAutoEnumList_Vid[i].ToString();
                    if (sbVal == sbTemp)
                    {
                        FirstIndex = i;
                        break;
                    }
                }

                return FirstIndex;
            }
            catch (Exception except)
            {
                pException.ProcessException(except, true);
                return -1;
            }

        }

        /// <summary>
        /// Exposure time as a double with 1000 as the default in all three failure cases; this
        /// value is not checked against the PEM exposure range.
        /// </summary>
        private static double getExposureTime_Vid(bool dispMsg_ = false)
        {
            E_FeatureStatus eFeatureStatus = E_FeatureStatus.error;

            try
            {
                // Get the validity:
                eFeatureStatus = GetFeatureStatus(g_milDigitizer_Vid, "ExposureTime", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);

                // Return if FeatureStatus error:
                if (eFeatureStatus != E_FeatureStatus.readableWritable & eFeatureStatus != E_FeatureStatus.readableNotWritable)
                {
                    return 1000;
                }

                return getFeatureValDouble(g_milDigitizer_Vid, "ExposureTime", 1000);
            }
            catch (Exception except)
            {
                pException.ProcessException(except, true);
                return 1000;
            }

        }

        /// <summary>
        /// Same text-to-position lookup against g_ExpCompensationAutoEnumList_Vid, using the
        /// feature name pgrExposureCompensationAuto for both the status check and the text read.
        /// </summary>
        private static int getExpCompensationAuto_Vid(bool dispMsg_ = false)
        {
            E_FeatureStatus eFeatureStatus = E_FeatureStatus.error;
            int FirstIndex = 0;
            int Index = 0;
            string sbVal = "";
            int i;
            string sbTemp = "";

            try
            {
                eFeatureStatus = GetFeatureStatus(g_milDigitizer_Vid, "pgrExposureCompensationAuto", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);

                // Return if FeatureStatus error:
                if (eFeatureStatus != E_FeatureStatus.readableWritable & eFeatureStatus != E_FeatureStatus.readableNotWritable)
                {
                    return -1;
                }

                if (g_ExpCompensationAutoEnumList_Vid == null || g_ExpCompensationAutoEnumList_Vid.Length == 0) { return -1; }

                // The feature name here must match the one in the status check, otherwise the
                // status would describe a different feature than the value.
                sbVal = getFeatureValText(g_milDigitizer_Vid, "pgrExposureCompensationAuto");

                Index = g_ExpCompensationAutoEnumList_Vid.Length;
                FirstIndex = -1;

                for (i = 0; i < Index; i++)
                {
                    sbTemp = g_ExpCompensationAutoEnumList_Vid[i].ToString();
                    if (sbVal == sbTemp)
                    {
                        FirstIndex = i;
                        break;
                    }
                }

                return FirstIndex;
            }
            catch (Exception except)
            {
                pException.ProcessException(except, true);
                return -1;
            }

        }


    }

}
