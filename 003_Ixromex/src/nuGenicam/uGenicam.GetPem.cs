/*
 * Reads GenICam camera features from two MIL digitizers, g_milDigitizer_Vid and
 * g_milDigitizer_Pem, and returns each one as a number. If a feature is not readable or a read
 * throws, the getter falls back to a fixed default. Each getter checks the feature with
 * GetFeatureStatus before reading it as a double, a long or text. Enumeration features come back
 * as the index of the device's current text within a shared enum-list array, or -1. Stream-related
 * getters first set the stream channel selector to "0", and the balance-ratio getter first points
 * the balance ratio selector at a color, so these reads also change selector state on the device.
 * getAllFeatureValues_Pem runs the Pem getters in turn and stores their results in
 * npPemGeni.pPemGeni fields, and three setters write boolean, double or long values through
 * MIL.MdigControlFeature.
 */
namespace Ixromex.nuGenicam
{
    using System;
    using Matrox.MatroxImagingLibrary;

    internal static partial class uGenicam
    {
        /// <summary>
        /// Returns pgrExposureCompensation of the Vid digitizer as a double. It returns 0.0 when
        /// the status is neither readableWritable nor readableNotWritable, or when anything throws,
        /// so a caller cannot tell a real 0.0 from the fallback.
        /// </summary>
        private static double getExpCompensation_Vid(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            try
            {
                // The caller's dispMsg_ goes to all four flag arguments and the last argument is
                // false; every GetFeatureStatus call in this file uses the same pattern.
                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Vid, "pgrExposureCompensation", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                // Only the two readable states pass this check. A write-only feature or an error
                // status returns the fallback without the value ever being read.
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return 0.0;

                // The 0 passed as the third argument equals the fallback used on the other exit
                // paths, so every failure route through this method gives 0.0.
                double dValue = getFeatureValDouble(uGenicam.g_milDigitizer_Vid, "pgrExposureCompensation", 0);
                return dValue;
            }
            catch (Exception tExp)
            {
                // An exception from the status check or the read ends here, and the method still
                // returns a value instead of passing the exception on to the caller.
                npException.pException.ProcessException(tExp, true);
                return 0.0;
            }
        }
        /// <summary>
        /// Returns the position of the Vid BalanceWhiteAuto value inside
        /// g_BalanceWhiteAutoEnumList_Vid, so callers hold an index rather than text. A result of
        /// -1 covers four cases: an unreadable feature, a missing or empty list, a device value
        /// that is not in the list, or an exception.
        /// </summary>
        private static int getBalanceWhiteAuto_Vid(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            int rtnInt_ = 0;
            int nEnumListLength = 0;
            string valText = "";
            int i = 0;
            string enumListText = "";
            try
            {
                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Vid, "BalanceWhiteAuto", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return -1;
                // The enum list must already be filled before this is called. A null or empty list
                // returns -1 before the device value is read, so the text read is skipped
                // entirely.
                if (uGenicam.g_BalanceWhiteAutoEnumList_Vid == null) return -1;
                if (uGenicam.g_BalanceWhiteAutoEnumList_Vid.Length == 0) return -1;

                // The current value comes back as text and is compared with each list entry's
                // ToString() result, so the list entries may be of any type whose ToString gives
                // the device text.
                valText = getFeatureValText(uGenicam.g_milDigitizer_Vid, "BalanceWhiteAuto");
                nEnumListLength = uGenicam.g_BalanceWhiteAutoEnumList_Vid.Length;
                // Reset from 0 to -1 so that a device value missing from the list returns -1
                // rather than pointing at the first entry by mistake.
                rtnInt_ = -1;
                for (i = 0; i < nEnumListLength; i++)
                {
                    enumListText = uGenicam.g_BalanceWhiteAutoEnumList_Vid[i].ToString();
                    // String == is an ordinal, case-sensitive compare, and the first matching
                    // entry wins. For example, with a list of Off, Once, Continuous and a device
                    // value of Continuous, the loop stops at i = 2 and returns 2. A value of
                    // continuous would return -1.
                    if (valText == enumListText) { rtnInt_ = i; break; }
                }

                return rtnInt_;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return -1;
            }
        }
        /// <summary>
        /// Reads BalanceRatio of the Vid digitizer for one color channel. It first points
        /// BalanceRatioSelector at that color and leaves the selector on that color when it
        /// returns.
        /// </summary>
        private static double getBalanceRatio_Vid(E_Color color_, bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            double dflt_ = 0.0;
            try
            {
                // The fallback depends on color_: red and blue use 255 and green uses 128. Any
                // other E_Color value leaves dflt_ at 0.0. Every exit of the method that cannot
                // read the ratio returns this dflt_, including the catch block.
                switch (color_)
                {
                    case E_Color.red: dflt_ = 255; break;
                    case E_Color.green: dflt_ = 128; break;
                    case E_Color.blue: dflt_ = 255; break;
                }

                // This checks the selector's status, not the ratio's. The ratio itself is checked
                // separately once the selector has been set.
                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Vid, "BalanceRatioSelector", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return dflt_;

                // Together with the check above, only readableWritable gets past this point, so
                // the selector is known to be both readable and writable before it is set.
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.notReadableWritable)) return dflt_;

                // This must run before the BalanceRatio status and value are read, because the
                // ratio read follows whichever color the selector currently holds. If the set
                // fails, the method returns dflt_ instead of reading the ratio of another color.
                if (SetBalRatioSelector_Vid(color_, dispMsg_) == false) return dflt_;

                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Vid, "BalanceRatio", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                // The ratio must be readable to continue, so a readableNotWritable ratio still
                // passes. Its default is passed into the read below as well.
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return dflt_;

                double dValue = getFeatureValDouble(uGenicam.g_milDigitizer_Vid, "BalanceRatio", dflt_);
                return dValue;
            }
            catch (Exception tExp)
            {
                // An exception thrown by SetBalRatioSelector_Vid or by either read lands here. The
                // method then returns the color default chosen at the top, so red still yields 255
                // and green 128.
                npException.pException.ProcessException(tExp, true);
                return dflt_;
            }
        }
        /// <summary>
        /// Returns the index of the Vid GainAuto text within g_GainAutoEnumList_Vid, using the same
        /// lookup as the BalanceWhiteAuto getter. It returns -1 when the feature is unreadable, the
        /// list is null or empty, there is no match, or something throws.
        /// </summary>
        private static int getGainAuto_Vid(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            int rtnInt_ = 0;
            int nEnumListLength = 0;
            string valText = "";
            int i = 0;
            string enumListText = "";
            try
            {
                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Vid, "GainAuto", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return -1;
                // The list is filled outside this method. Without it there is nothing to match
                // against, so the method returns -1 before reading the device.
                if (uGenicam.g_GainAutoEnumList_Vid == null) return -1;
                if (uGenicam.g_GainAutoEnumList_Vid.Length == 0) return -1;

                valText = getFeatureValText(uGenicam.g_milDigitizer_Vid, "GainAuto");
                nEnumListLength = uGenicam.g_GainAutoEnumList_Vid.Length;
                // Starts at -1 so that an unmatched device value is not reported as index 0.
                rtnInt_ = -1;
                for (i = 0; i < nEnumListLength; i++)
                {
                    enumListText = uGenicam.g_GainAutoEnumList_Vid[i].ToString();
                    // Ordinal, case-sensitive match that stops at the first equal entry. If the
                    // list held the same text twice, the lower index would be returned.
                    if (valText == enumListText) { rtnInt_ = i; break; }
                }

                return rtnInt_;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return -1;
            }
        }
        /// <summary>
        /// Returns Gain of the Vid digitizer as a double. The fallback is 0.0, which equals the
        /// read default, so an unreadable gain looks the same as a gain of zero.
        /// </summary>
        private static double getGain_Vid(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            try
            {
                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Vid, "Gain", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return 0.0;

                double dValue = getFeatureValDouble(uGenicam.g_milDigitizer_Vid, "Gain", 0);
                return dValue;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return 0.0;
            }
        }
        /// <summary>
        /// Reads DeviceLinkHeartbeatTimeout of the Vid digitizer. It returns 5000000 on every
        /// failure path: a failed selector write, an unreadable status, or an exception.
        /// </summary>
        private static double getHeartbeatTimeout_Vid(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            try
            {
                // The stream channel selector is written to "0" before the feature is touched, so
                // this getter changes device state. If that write fails, the feature is never read
                // and the fallback is returned.
                if (setStreamChannelSelector_Vid("0", dispMsg_) == false) return 5000000;

                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Vid, "DeviceLinkHeartbeatTimeout", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return 5000000;

                // This feature is read as a double, while the other link values in this file are
                // read as long. The same 5000000 default goes into the read.
                double dValue = getFeatureValDouble(uGenicam.g_milDigitizer_Vid, "DeviceLinkHeartbeatTimeout", 5000000);
                return dValue;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return 5000000;
            }
        }
        /// <summary>
        /// Reads GevSCPSPacketSize of the Vid digitizer as a long and narrows it to int. The
        /// fallback is 8000 on every failure path.
        /// </summary>
        private static int getPacketSize_Vid(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            try
            {
                // Channel 0 is selected first so that the packet-size read targets that stream
                // channel. A failed selector write skips the read and returns 8000.
                if (setStreamChannelSelector_Vid("0", dispMsg_) == false) return 8000;

                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Vid, "GevSCPSPacketSize", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return 8000;

                long lValue = getFeatureValLong(uGenicam.g_milDigitizer_Vid, "GevSCPSPacketSize", 8000);
                // The cast to int leaves values inside the int range unchanged, such as the 8000
                // default.
                return (int)lValue;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return 8000;
            }
        }
        /// <summary>
        /// Reads GevSCPD of the Vid digitizer as a long narrowed to int, with a fallback of 500 on
        /// every failure path.
        /// </summary>
        private static int getPacketDelay_Vid(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            try
            {
                // Each stream getter sets the selector itself instead of relying on an earlier
                // call, so any one of them can be called on its own.
                if (setStreamChannelSelector_Vid("0", dispMsg_) == false) return 500;

                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Vid, "GevSCPD", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return 500;

                long lValue = getFeatureValLong(uGenicam.g_milDigitizer_Vid, "GevSCPD", 500);
                return (int)lValue;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return 500;
            }
        }
        /// <summary>
        /// Reads DeviceLinkThroughputLimit of the Vid digitizer as a long narrowed to int. The
        /// fallback of 100000000 fits within the int maximum of 2147483647.
        /// </summary>
        private static int getDevLinkThroughLim_Vid(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            try
            {
                // The same channel-0 selection as the other stream getters. If it fails, the
                // method returns 100000000 without reading.
                if (setStreamChannelSelector_Vid("0", dispMsg_) == false) return 100000000;

                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Vid, "DeviceLinkThroughputLimit", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return 100000000;

                long lValue = getFeatureValLong(uGenicam.g_milDigitizer_Vid, "DeviceLinkThroughputLimit", 100000000);
                // The long read is narrowed to int here. Values up to 2147483647 come through
                // unchanged.
                return (int)lValue;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return 100000000;
            }
        }
        /// <summary>
        /// Returns the index of the Vid UserSetSelector text within g_UserSetSelectorEnumList_Vid,
        /// or -1 for an unreadable feature, a missing or empty list, no match, or an exception.
        /// </summary>
        private static int getUserSetSelector_Vid(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            int rtnInt_ = 0;
            int nEnumListLength = 0;
            string valText = "";
            int i = 0;
            string enumListText = "";
            try
            {
                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Vid, "UserSetSelector", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return -1;
                // A null or empty list means there is nothing to match against, so the method
                // returns -1 before reading the device.
                if (uGenicam.g_UserSetSelectorEnumList_Vid == null) return -1;
                if (uGenicam.g_UserSetSelectorEnumList_Vid.Length == 0) return -1;

                valText = getFeatureValText(uGenicam.g_milDigitizer_Vid, "UserSetSelector");
                nEnumListLength = uGenicam.g_UserSetSelectorEnumList_Vid.Length;
                rtnInt_ = -1;
                for (i = 0; i < nEnumListLength; i++)
                {
                    enumListText = uGenicam.g_UserSetSelectorEnumList_Vid[i].ToString();
                    // The first entry whose ToString() equals the device text exactly, case
                    // included, decides the index.
                    if (valText == enumListText) { rtnInt_ = i; break; }
                }

                return rtnInt_;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return -1;
            }
        }
        /// <summary>
        /// Returns the index of the Vid UserSetDefault text within g_UserSetDefaultEnumList_Vid, or
        /// -1 on any failure, in the same way as the UserSetSelector getter.
        /// </summary>
        private static int getUserSetDefault_Vid(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            int rtnInt_ = 0;
            int nEnumListLength = 0;
            string valText = "";
            int i = 0;
            string enumListText = "";
            try
            {
                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Vid, "UserSetDefault", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return -1;
                // Lists are checked for null and then for zero length, so an allocated but empty
                // array also returns -1.
                if (uGenicam.g_UserSetDefaultEnumList_Vid == null) return -1;
                if (uGenicam.g_UserSetDefaultEnumList_Vid.Length == 0) return -1;

                valText = getFeatureValText(uGenicam.g_milDigitizer_Vid, "UserSetDefault");
                nEnumListLength = uGenicam.g_UserSetDefaultEnumList_Vid.Length;
                rtnInt_ = -1;
                for (i = 0; i < nEnumListLength; i++)
                {
                    enumListText = uGenicam.g_UserSetDefaultEnumList_Vid[i].ToString();
                    // An exact ordinal match is required. A device value with different case or
                    // extra spaces returns -1.
                    if (valText == enumListText) { rtnInt_ = i; break; }
                }

                return rtnInt_;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return -1;
            }
        }

        /// <summary>
        /// Fills the npPemGeni.pPemGeni fields from the Pem digitizer, passing false as dispMsg_ to
        /// each getter. Each getter returns its own default when a read fails.
        /// </summary>
        private static bool getAllFeatureValues_Pem()
        {
            try
            {
                // The Pem getters catch their own exceptions and return defaults, so one failed
                // read still leaves its field set to that default, and the method goes on to
                // return true. False comes only from an exception raised outside the getters.
                npPemGeni.pPemGeni.g_PixelFormat = getPixelFormat_Pem(false);
                npPemGeni.pPemGeni.g_Width = getWidth_Pem(false);
                npPemGeni.pPemGeni.g_Height = getHeight_Pem(false);
                npPemGeni.pPemGeni.g_OffsetX = getOffsetX_Pem(false);
                npPemGeni.pPemGeni.g_OffsetY = getOffsetY_Pem(false);
                npPemGeni.pPemGeni.g_AcquisitionMode = getAcquisitionMode_Pem(false);
                npPemGeni.pPemGeni.g_AcqFrameRate = getAcqFrameRate_Pem(false);
                npPemGeni.pPemGeni.g_ExposureMode = getExposureMode_Pem(false);
                npPemGeni.pPemGeni.g_ExposureAuto = getExposureAuto_Pem(false);
                npPemGeni.pPemGeni.g_ExposureTime = getExposureTime_Pem(false);
                // GainAuto, like the PixelFormat, AcquisitionMode, ExposureMode and ExposureAuto
                // fields above, is stored as an index into its Pem enum list, where -1 means the
                // value was not read or not found.
                npPemGeni.pPemGeni.g_GainAuto = getGainAuto_Pem(false);
                npPemGeni.pPemGeni.g_Gain = getGain_Pem(false);
                // From here to the throughput limit, each getter writes the Pem stream channel
                // selector to "0" as a side effect before reading.
                npPemGeni.pPemGeni.g_HeartbeatTimeout = getHeartbeatTimeout_Pem(false);
                npPemGeni.pPemGeni.g_PacketSize = getPacketSize_Pem(false);
                npPemGeni.pPemGeni.g_PacketDelay = getPacketDelay_Pem(false);
                npPemGeni.pPemGeni.g_DevLinkThroughLim = getDevLinkThroughLim_Pem(false);
                // The two user-set fields are also stored as list indexes, so -1 in either field
                // signals a failed or unmatched read.
                npPemGeni.pPemGeni.g_UserSetSelector = getUserSetSelector_Pem(false);
                npPemGeni.pPemGeni.g_UserSetDefault = getUserSetDefault_Pem(false);
                return true;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return false;
            }
        }
        /// <summary>
        /// Returns the index of the Pem PixelFormat text within g_PixelFormatEnumList_Pem, or -1
        /// for an unreadable feature, a missing or empty list, no match, or an exception.
        /// </summary>
        private static int getPixelFormat_Pem(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            int rtnInt_ = 0;
            int nEnumListLength = 0;
            string valText = "";
            int i = 0;
            string enumListText = "";
            try
            {
                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Pem, "PixelFormat", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return -1;
                // The list is filled elsewhere. Without it, the method returns -1 before reading
                // the device.
                if (uGenicam.g_PixelFormatEnumList_Pem == null) return -1;
                if (uGenicam.g_PixelFormatEnumList_Pem.Length == 0) return -1;

                valText = getFeatureValText(uGenicam.g_milDigitizer_Pem, "PixelFormat");
                nEnumListLength = uGenicam.g_PixelFormatEnumList_Pem.Length;
                rtnInt_ = -1;
                for (i = 0; i < nEnumListLength; i++)
                {
                    enumListText = uGenicam.g_PixelFormatEnumList_Pem[i].ToString();
                    // The loop stops at the first exact ordinal match. For example, a device value
                    // equal to the third entry's text returns 2.
                    if (valText == enumListText) { rtnInt_ = i; break; }
                }

                return rtnInt_;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return -1;
            }
        }
        /// <summary>
        /// Reads Width of the Pem digitizer as a long narrowed to int, with a fallback of 1280 on
        /// every failure path.
        /// </summary>
        private static int getWidth_Pem(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            try
            {
                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Pem, "Width", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return 1280;

                long lValue = getFeatureValLong(uGenicam.g_milDigitizer_Pem, "Width", 1280);
                return (int)lValue;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return 1280;
            }
        }
        /// <summary>
        /// Reads Height of the Pem digitizer, falling back to 960. With the Width fallback, an
        /// unreadable camera reports a 1280 by 960 image.
        /// </summary>
        private static int getHeight_Pem(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            try
            {
                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Pem, "Height", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return 960;

                long lValue = getFeatureValLong(uGenicam.g_milDigitizer_Pem, "Height", 960);
                return (int)lValue;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return 960;
            }
        }
        /// <summary>
        /// Reads OffsetX of the Pem digitizer, falling back to 0. An unreadable offset therefore
        /// cannot be told from a real zero offset.
        /// </summary>
        private static int getOffsetX_Pem(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            try
            {
                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Pem, "OffsetX", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return 0;

                long lValue = getFeatureValLong(uGenicam.g_milDigitizer_Pem, "OffsetX", 0);
                return (int)lValue;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return 0;
            }
        }
        /// <summary>
        /// Reads OffsetY of the Pem digitizer with the same 0 fallback and the same ambiguity as
        /// OffsetX.
        /// </summary>
        private static int getOffsetY_Pem(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            try
            {
                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Pem, "OffsetY", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return 0;

                long lValue = getFeatureValLong(uGenicam.g_milDigitizer_Pem, "OffsetY", 0);
                return (int)lValue;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return 0;
            }
        }
        /// <summary>
        /// Returns the index of the Pem AcquisitionMode text within g_AcqModeEnumList_Pem, or -1 on
        /// any failure or when there is no match.
        /// </summary>
        private static int getAcquisitionMode_Pem(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            int rtnInt_ = 0;
            int nEnumListLength = 0;
            string valText = "";
            int i = 0;
            string enumListText = "";
            try
            {
                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Pem, "AcquisitionMode", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return -1;
                // Both the null check and the empty check return -1 before the device value is
                // read.
                if (uGenicam.g_AcqModeEnumList_Pem == null) return -1;
                if (uGenicam.g_AcqModeEnumList_Pem.Length == 0) return -1;

                valText = getFeatureValText(uGenicam.g_milDigitizer_Pem, "AcquisitionMode");
                nEnumListLength = uGenicam.g_AcqModeEnumList_Pem.Length;
                rtnInt_ = -1;
                for (i = 0; i < nEnumListLength; i++)
                {
                    enumListText = uGenicam.g_AcqModeEnumList_Pem[i].ToString();
                    // An exact, case-sensitive match against each entry's ToString(); the lowest
                    // matching index wins.
                    if (valText == enumListText) { rtnInt_ = i; break; }
                }

                return rtnInt_;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return -1;
            }
        }
        /// <summary>
        /// Reads AcquisitionFrameRate of the Pem digitizer as a double, falling back to 30.0 when
        /// the feature is unreadable or a read throws.
        /// </summary>
        private static double getAcqFrameRate_Pem(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            try
            {
                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Pem, "AcquisitionFrameRate", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return 30.0;

                double dValue = getFeatureValDouble(uGenicam.g_milDigitizer_Pem, "AcquisitionFrameRate", 30.0);
                return dValue;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return 30.0;
            }
        }
        /// <summary>
        /// Returns the index of the Pem ExposureMode text within g_ExposureModeEnumList_Pem, or -1
        /// on any failure or when there is no match.
        /// </summary>
        private static int getExposureMode_Pem(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            int rtnInt_ = 0;
            int nEnumListLength = 0;
            string valText = "";
            int i = 0;
            string enumListText = "";
            try
            {
                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Pem, "ExposureMode", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return -1;
                if (uGenicam.g_ExposureModeEnumList_Pem == null) return -1;
                if (uGenicam.g_ExposureModeEnumList_Pem.Length == 0) return -1;

                valText = getFeatureValText(uGenicam.g_milDigitizer_Pem, "ExposureMode");
                nEnumListLength = uGenicam.g_ExposureModeEnumList_Pem.Length;
                rtnInt_ = -1;
                for (i = 0; i < nEnumListLength; i++)
                {
                    enumListText = uGenicam.g_ExposureModeEnumList_Pem[i].ToString();
                    // The index comes from the position in the list, not from any numeric value on
                    // the device, so reordering the list changes what callers receive.
                    if (valText == enumListText) { rtnInt_ = i; break; }
                }

                return rtnInt_;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return -1;
            }
        }
        /// <summary>
        /// Returns the index of the Pem ExposureAuto text within g_ExposureAutoEnumList_Pem, or -1
        /// on any failure or when there is no match.
        /// </summary>
        private static int getExposureAuto_Pem(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            int rtnInt_ = 0;
            int nEnumListLength = 0;
            string valText = "";
            int i = 0;
            string enumListText = "";
            try
            {
                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Pem, "ExposureAuto", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return -1;
                // A null or zero-length list returns -1 before the device is read.
                if (uGenicam.g_ExposureAutoEnumList_Pem == null) return -1;
                if (uGenicam.g_ExposureAutoEnumList_Pem.Length == 0) return -1;

                valText = getFeatureValText(uGenicam.g_milDigitizer_Pem, "ExposureAuto");
                nEnumListLength = uGenicam.g_ExposureAutoEnumList_Pem.Length;
                rtnInt_ = -1;
                for (i = 0; i < nEnumListLength; i++)
                {
                    enumListText = uGenicam.g_ExposureAutoEnumList_Pem[i].ToString();
                    if (valText == enumListText) { rtnInt_ = i; break; }
                }

                return rtnInt_;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return -1;
            }
        }
        /// <summary>
        /// Reads ExposureTime of the Pem digitizer as a double, falling back to 1000.0 on every
        /// failure path.
        /// </summary>
        private static double getExposureTime_Pem(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            try
            {
                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Pem, "ExposureTime", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return 1000.0;

                double dValue = getFeatureValDouble(uGenicam.g_milDigitizer_Pem, "ExposureTime", 1000.0);
                return dValue;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return 1000.0;
            }
        }
        /// <summary>
        /// Looks the value up in g_GainAutoEnumList_Pem rather than the Vid list, so an index
        /// returned here is only meaningful against the Pem list.
        /// </summary>
        private static int getGainAuto_Pem(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            int rtnInt_ = 0;
            int nEnumListLength = 0;
            string valText = "";
            int i = 0;
            string enumListText = "";
            try
            {
                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Pem, "GainAuto", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return -1;
                if (uGenicam.g_GainAutoEnumList_Pem == null) return -1;
                if (uGenicam.g_GainAutoEnumList_Pem.Length == 0) return -1;

                valText = getFeatureValText(uGenicam.g_milDigitizer_Pem, "GainAuto");
                nEnumListLength = uGenicam.g_GainAutoEnumList_Pem.Length;
                rtnInt_ = -1;
                for (i = 0; i < nEnumListLength; i++)
                {
                    enumListText = uGenicam.g_GainAutoEnumList_Pem[i].ToString();
                    // The first exact ordinal match ends the loop; an unmatched device value
                    // leaves the result at -1.
                    if (valText == enumListText) { rtnInt_ = i; break; }
                }

                return rtnInt_;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return -1;
            }
        }
        /// <summary>
        /// Reads Gain of the Pem digitizer as a double, falling back to 0.0, which also equals the
        /// read default.
        /// </summary>
        private static double getGain_Pem(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            try
            {
                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Pem, "Gain", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return 0.0;

                double dValue = getFeatureValDouble(uGenicam.g_milDigitizer_Pem, "Gain", 0);
                return dValue;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return 0.0;
            }
        }
        /// <summary>
        /// Reads DeviceLinkHeartbeatTimeout of the Pem digitizer, selecting channel 0 through
        /// setStreamChannelSelector_Pem first. It returns 5000000 on every failure path.
        /// </summary>
        private static double getHeartbeatTimeout_Pem(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            try
            {
                // A failed selector write returns the fallback without reading the feature, just
                // as in the Vid version.
                if (setStreamChannelSelector_Pem("0", dispMsg_) == false) return 5000000;

                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Pem, "DeviceLinkHeartbeatTimeout", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return 5000000;

                double dValue = getFeatureValDouble(uGenicam.g_milDigitizer_Pem, "DeviceLinkHeartbeatTimeout", 5000000);
                return dValue;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return 5000000;
            }
        }
        /// <summary>
        /// Reads GevSCPSPacketSize of the Pem digitizer as a long narrowed to int, falling back to
        /// 8000.
        /// </summary>
        private static int getPacketSize_Pem(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            try
            {
                // Selecting channel 0 first makes the read target that stream channel.
                if (setStreamChannelSelector_Pem("0", dispMsg_) == false) return 8000;

                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Pem, "GevSCPSPacketSize", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return 8000;

                long lValue = getFeatureValLong(uGenicam.g_milDigitizer_Pem, "GevSCPSPacketSize", 8000);
                return (int)lValue;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return 8000;
            }
        }
        /// <summary>
        /// Reads GevSCPD of the Pem digitizer as a long narrowed to int, falling back to 500.
        /// </summary>
        private static int getPacketDelay_Pem(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            try
            {
                if (setStreamChannelSelector_Pem("0", dispMsg_) == false) return 500;

                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Pem, "GevSCPD", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return 500;

                long lValue = getFeatureValLong(uGenicam.g_milDigitizer_Pem, "GevSCPD", 500);
                return (int)lValue;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return 500;
            }
        }
        /// <summary>
        /// Reads DeviceLinkThroughputLimit of the Pem digitizer, falling back to 100000000. That
        /// default fits within the int range.
        /// </summary>
        private static int getDevLinkThroughLim_Pem(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            try
            {
                if (setStreamChannelSelector_Pem("0", dispMsg_) == false) return 100000000;

                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Pem, "DeviceLinkThroughputLimit", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return 100000000;

                long lValue = getFeatureValLong(uGenicam.g_milDigitizer_Pem, "DeviceLinkThroughputLimit", 100000000);
                return (int)lValue;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return 100000000;
            }
        }
        /// <summary>
        /// Returns the index of the Pem UserSetSelector text within g_UserSetSelectorEnumList_Pem,
        /// or -1 on any failure or when there is no match.
        /// </summary>
        private static int getUserSetSelector_Pem(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            int rtnInt_ = 0;
            int nEnumListLength = 0;
            string valText = "";
            int i = 0;
            string enumListText = "";
            try
            {
                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Pem, "UserSetSelector", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return -1;
                if (uGenicam.g_UserSetSelectorEnumList_Pem == null) return -1;
                if (uGenicam.g_UserSetSelectorEnumList_Pem.Length == 0) return -1;

                valText = getFeatureValText(uGenicam.g_milDigitizer_Pem, "UserSetSelector");
                nEnumListLength = uGenicam.g_UserSetSelectorEnumList_Pem.Length;
                rtnInt_ = -1;
                for (i = 0; i < nEnumListLength; i++)
                {
                    enumListText = uGenicam.g_UserSetSelectorEnumList_Pem[i].ToString();
                    if (valText == enumListText) { rtnInt_ = i; break; }
                }

                return rtnInt_;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return -1;
            }
        }
        /// <summary>
        /// Returns the index of the Pem UserSetDefault text within g_UserSetDefaultEnumList_Pem, or
        /// -1 on any failure or when there is no match.
        /// </summary>
        private static int getUserSetDefault_Pem(bool dispMsg_)
        {
            uGenicam.E_FeatureStatus featureStatus = uGenicam.E_FeatureStatus.error;
            int rtnInt_ = 0;
            int nEnumListLength = 0;
            string valText = "";
            int i = 0;
            string enumListText = "";
            try
            {
                featureStatus = GetFeatureStatus(uGenicam.g_milDigitizer_Pem, "UserSetDefault", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                if ((featureStatus != uGenicam.E_FeatureStatus.readableWritable) && (featureStatus != uGenicam.E_FeatureStatus.readableNotWritable)) return -1;
                if (uGenicam.g_UserSetDefaultEnumList_Pem == null) return -1;
                if (uGenicam.g_UserSetDefaultEnumList_Pem.Length == 0) return -1;

                valText = getFeatureValText(uGenicam.g_milDigitizer_Pem, "UserSetDefault");
                nEnumListLength = uGenicam.g_UserSetDefaultEnumList_Pem.Length;
                rtnInt_ = -1;
                for (i = 0; i < nEnumListLength; i++)
                {
                    enumListText = uGenicam.g_UserSetDefaultEnumList_Pem[i].ToString();
                    // An exact ordinal match is required, and the first equal entry decides the
                    // index.
                    if (valText == enumListText) { rtnInt_ = i; break; }
                }

                return rtnInt_;
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
                return -1;
            }
        }

        /// <summary>
        /// Writes a boolean feature value. If the digitizer is M_NULL, the write is skipped with no
        /// error and no message, so a caller cannot tell a skipped write from a done one.
        /// </summary>
        private static void setFeatureValueBoolean(MIL_ID milDigitizer_, string featureName_, bool value_)
        {
            try
            {
                // value_ is passed by ref as the MdigControlFeature overload requires. The three
                // setters use the same second argument and differ only in the fourth argument and
                // in the type of value_.
                if (milDigitizer_ != MIL.M_NULL)
                    MIL.MdigControlFeature(milDigitizer_, 16384000L, featureName_, 16777216L, ref value_);
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
            }
        }
        /// <summary>
        /// Writes a double feature value under the same M_NULL rule. It returns nothing, so a
        /// failed write only reaches the exception handler.
        /// </summary>
        private static void setFeatureValueDouble(MIL_ID milDigitizer_, string featureName_, double value_)
        {
            try
            {
                // A null digitizer skips the call entirely, so no exception is raised for it.
                if (milDigitizer_ != MIL.M_NULL)
                    MIL.MdigControlFeature(milDigitizer_, 16384000L, featureName_, 343597383680L, ref value_);
            }
            catch (Exception tExp)
            {
                npException.pException.ProcessException(tExp, true);
            }
        }
        /// <summary>
        /// Writes a long feature value under the same M_NULL rule and exception handling as the
        /// other two setters.
        /// </summary>
        private static void setFeatureValueLong(MIL_ID milDigitizer_, string featureName_, long value_)
        {
            try
            {
                if (milDigitizer_ != MIL.M_NULL)
                    MIL.MdigControlFeature(milDigitizer_, 16384000L, featureName_, 549755813888L, ref value_);
            }
            catch (Exception tExp)
            {
                // An exception thrown by MdigControlFeature ends here, and the caller continues as
                // if the write had been made.
                npException.pException.ProcessException(tExp, true);
            }
        }
    }
}
