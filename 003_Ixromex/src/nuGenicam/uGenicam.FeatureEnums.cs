/*
 * Reads GenICam feature information from MIL digitizers and keeps it in static lists of the
 * partial uGenicam class. There is one set of lists for the Vid digitizer and a smaller set for
 * the Pem digitizer. GetFeatureStatus sorts a feature into presence, availability and read/write
 * access, and may show info messages along the way. Each per-feature getter calls it, and only for
 * a readable feature asks getFeatureEnumList to fill its list. getFeatureEnumList in turn uses
 * getEnumStatus to skip unreadable entries. The init methods reset the lists to null and write
 * fixed default limits into pVidGeni and pPemGeni, and every method routes exceptions to
 * pException.ProcessException and returns a failure value.
 */
using System;
using Matrox.MatroxImagingLibrary;
using Ixromex.nuUtility;
using Ixromex.npException;
using Ixromex.npVidGeni;
using Ixromex.npPemGeni;

namespace Ixromex.nuGenicam
{
    static partial class uGenicam
    {

        #region ===============Class Functions==============

        /// <summary>
        /// Get the status of the GenICam feature.
        /// </summary>
        /// <param name="milDigitizer_">The digitizer identifier.</param>
        /// <param name="featureName_">The feature name.</param>
        /// <param name="dispMsgNotPresent_">Set to display the message if the feature is not present in the camera file.</param>
        /// <param name="dispMsgNotAvailable_">Set to display the message if the feature is not available due to camera limitation.</param>
        /// <param name="dispMsgNotImplemented">Set to display the message if the feature is not implemented in the camera file.</param>
        /// <param name="dispMsgNotReadable">Set to display the message if the value of the feature cannot be read.</param>
        /// <param name="dispMsgNotWritable">Set to display the message if the value of the feature cannot be written.</param>
        /// <returns>An FeatureStatus enumeration value</returns>
        public static E_FeatureStatus GetFeatureStatus(MIL_ID milDigitizer_, string featureName_, 
                                                        bool dispMsgNotPresent_, bool dispMsgNotAvailable_, 
                                                        bool dispMsgNotImplemented, bool dispMsgNotReadable, bool dispMsgNotWritable)
        {
            // Both flags start false, so a feature whose access word sets neither bit ends as
            // notReadableNotWritable.
            bool bot_isReadable = false;
            bool bot_isWritable = false;
            // milNum is reused across the inquiries. First it holds the presence count. After that
            // it holds the access-flag word that the MIL macros below test.
            MIL_INT milNum = 0;  //Number of available features.
            try
            {
                // The null digitizer is checked before any MIL call, so no message is shown in
                // this case whatever the five display flags say.
                if (milDigitizer_ == MIL.M_NULL)
                    return E_FeatureStatus.noDigitizer;

                // Check if the feature is present in the camera file.
                MIL.MdigInquireFeature(milDigitizer_, 851968L, featureName_, 549755813888L, ref milNum);
                // A zero result means the name was not found in the description file. The method
                // stops here, so the availability and access inquiries never run on an absent
                // feature.
                if (milNum == 0)
                {
                    if (dispMsgNotPresent_)
                        uUtility.ShowInfoMessage("The GenICam feature " + featureName_ + " is not present in the device description file.", 
                                                 "Access Feature " + featureName_);
                    return E_FeatureStatus.notPresent;
                }
                // Check if the feature is available (can be used considering the current camera state).
                MIL.MdigInquireFeature(milDigitizer_, 458752L, featureName_, 549755813888L, ref milNum);
                // This availability test chooses between the two early exits below and the
                // read/write classification. When it passes, milNum still holds the flag word that
                // the readable and writable macros test next.
                if (!MIL.M_FEATURE_IS_AVAILABLE(milNum))
                {
                    // Check if the feature is implemented in the device description file.
                    MIL.MdigInquireFeature(milDigitizer_, 458752L, featureName_, 549755813888L, ref milNum);
                    // An implemented feature that fails the availability test is reported as
                    // notAvailable. Any other feature is reported as notImplemented. Both exits
                    // return before any read/write check, so neither displays a read or write
                    // message.
                    if (MIL.M_FEATURE_IS_IMPLEMENTED(milNum))
                    {
                        if (dispMsgNotAvailable_)
                            uUtility.ShowInfoMessage("The GenICam feature " + featureName_ + " is present but currently not available.", 
                                                     "Access Feature " + featureName_);
                        return E_FeatureStatus.notAvailable;
                    }
                    else
                    {
                        if (dispMsgNotImplemented)
                            uUtility.ShowInfoMessage("The GenICam feature " + featureName_ + " is present but not implemented in the device description file.", 
                                                     "Access Feature " + featureName_);
                        return E_FeatureStatus.notImplemented;
                    }
                }
                // Check if the feature is readable.
                if (MIL.M_FEATURE_IS_READABLE(milNum))
                    bot_isReadable = true;
                // Check if the feature is writable.
                if (MIL.M_FEATURE_IS_WRITABLE(milNum))
                    bot_isWritable = true;
                // Feature value cannot be read.
                if (!bot_isReadable)
                {
                    // These messages only inform and do not stop the method. A feature that is
                    // neither readable nor writable can show both messages in one call, and still
                    // returns a combined status.
                    if (dispMsgNotReadable)
                        uUtility.ShowInfoMessage("The GenICam feature " + featureName_ + " value cannot be read.", "Read Feature " + featureName_);                   
                }
                // Feature value cannot be written.
                if (!bot_isWritable)
                {
                    if (dispMsgNotWritable)
                        uUtility.ShowInfoMessage("The GenICam feature " + featureName_ + " value cannot be written.", "Write Feature " + featureName_);
                }

                // The two flags map one-to-one onto the four access statuses. For example,
                // readable true and writable false gives readableNotWritable, which the getters
                // below treat as success.
                if(!bot_isReadable && !bot_isWritable)
                    return E_FeatureStatus.notReadableNotWritable;
                if (bot_isReadable && !bot_isWritable)
                    return E_FeatureStatus.readableNotWritable;
                if (!bot_isReadable && bot_isWritable)
                    return E_FeatureStatus.notReadableWritable;
                if (bot_isReadable && bot_isWritable)
                    return E_FeatureStatus.readableWritable;

                return E_FeatureStatus.error;
            }
            catch (Exception exc_)
            {
                // The exception goes to the shared handler, and the method then returns error
                // instead of an access status; the getters treat error like any unreadable
                // feature.
                pException.ProcessException(exc_, true);
                return E_FeatureStatus.error;
            }
        }

        /// <summary>
        /// Get the status of the GenICam enuneration feature.
        /// </summary>
        /// <param name="milDigitizer_">The digitizer identifier.</param>
        /// <param name="featureName_">The feature name.</param>
        /// <param name="enumIndex_">The enumeration index.</param>
        /// <returns>An EnumStatus enumeration value</returns>
        private static E_EnumStatus getEnumStatus(MIL_ID milDigitizer_, string featureName_, int enumIndex_)
        {
            // milNum receives the access-flag word for one enumeration entry, which the MIL macros
            // below test.
            MIL_INT milNum = 0; //Number of available values of the enumeration types.
            try
            {
                // The null check comes first, so no MIL inquiry is made with a null identifier.
                if (milDigitizer_ == MIL.M_NULL)
                    return E_EnumStatus.noDigitizer;

                // Check if the enumeration value is available (can be used considering the current camera state).
                MIL.MdigInquireFeature(milDigitizer_, 144115188076314624L + enumIndex_, featureName_, 549755813888L, ref milNum);
                if (!MIL.M_FEATURE_IS_AVAILABLE(milNum))
                {
                    // Check if the enumeration type is implemented in the device description file.
                    MIL.MdigInquireFeature(milDigitizer_, 144115188076314624L + enumIndex_, featureName_, 549755813888L, ref milNum);
                    // Both results here are non-readable statuses, so getFeatureEnumList leaves
                    // such entries out of its list.
                    if (MIL.M_FEATURE_IS_IMPLEMENTED(milNum))
                        return E_EnumStatus.notAvailable;
                    else
                        return E_EnumStatus.notImplemented;
                }
                // Check if the enumeration value is readable.
                MIL.MdigInquireFeature(milDigitizer_, 144115188076314624L + enumIndex_, featureName_, 549755813888L, ref milNum);
                // For single entries only readability is judged; unlike GetFeatureStatus,
                // writability is not looked at.
                if (MIL.M_FEATURE_IS_READABLE(milNum))
                    return E_EnumStatus.readable;
                else
                    return E_EnumStatus.notReadable;
            }
            catch (Exception exc_)
            {
                // On an exception this returns error, which callers comparing against readable
                // count as not readable.
                pException.ProcessException(exc_, true);
                return E_EnumStatus.error;
            }
        }
        //------------------------------------------
        // Init all features list for Video.
        //------------------------------------------
        private static bool initAllFeatureEnumLists_Vid()
        {
            try
            {
                // Each Vid list is reset to null, one for each getter that
                // getAllFeatureEnumLists_Vid calls. After this, a list is non-null only once its
                // getter has filled it.
                g_PixelFormatEnumList_Vid = null;
                g_VideoModeEnumList_Vid = null;
                g_AcqModeEnumList_Vid = null;
                g_AcqFrameRateAutoEnumList_Vid = null;
                g_ExposureModeEnumList_Vid = null;
                g_ExposureAutoEnumList_Vid = null;
                g_ExpCompensationAutoEnumList_Vid = null;
                g_BalanceWhiteAutoEnumList_Vid = null;
                g_GainSelectorEnumList_Vid = null;
                g_GainAutoEnumList_Vid = null;
                g_UserSetSelectorEnumList_Vid = null;
                g_UserSetDefaultEnumList_Vid = null;

                return true;
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
                return false;
            }
        }
        /// <summary>
        /// Writes fixed Vid limits without reading the camera, so they hold until other code
        /// replaces them. The offsets get only a maximum here, while width, frame rate, exposure,
        /// compensation, balance ratio, gain, heartbeat, packet size and packet delay get both
        /// ends.
        /// </summary>
        private static bool initAllFeatureMinMaxInc_Vid()
        {
            try
            {
                // Width may range from 160 to 65535, and each offset is capped at 65535, the same
                // value as the width maximum.
                pVidGeni.g_WidthMin = 160;
                pVidGeni.g_WidthMax = 65535;
                pVidGeni.g_OffsetXMax = 65535;
                pVidGeni.g_OffsetYMax = 65535;
                // The frame-rate range spans 0.001 to 1000.0, a factor of one million between its
                // two ends.
                pVidGeni.g_AcqFrameRateMin = 0.001;
                pVidGeni.g_AcqFrameRateMax = 1000.0;
                pVidGeni.g_ExposureTimeMin = 100.0;
                pVidGeni.g_ExposureTimeMax = 1000000.0;
                // Exposure compensation and gain share the symmetric range -1000.0 to 1000.0, so
                // negative values are admitted for both.
                pVidGeni.g_ExpCompensationMin = -1000.0;
                pVidGeni.g_ExpCompensationMax = 1000.0;
                // The balance ratio range of 0 to 255 is set only for Video, because the Velvavo
                // defaults have no balance ratio.
                pVidGeni.g_BalanceRatioValMin = 0.0;
                pVidGeni.g_BalanceRatioValMax = 255.0;
                pVidGeni.g_GainMin = -1000.0;
                pVidGeni.g_GainMax = 1000.0;
                // The heartbeat range runs from 500000 to 100000000, two hundred times its
                // minimum.
                pVidGeni.g_HeartbeatTimeoutMin = 500000;
                pVidGeni.g_HeartbeatTimeoutMax = 100000000;
                pVidGeni.g_PacketSizeMin = 512;
                pVidGeni.g_PacketSizeMax = 100000;
                pVidGeni.g_PacketDelayMin = 100;
                pVidGeni.g_PacketDelayMax = 65535;
                // Min and max are both 220 with an increment of 1, so this range admits the single
                // value 220.
                pVidGeni.g_DevLinkThroughLimMin = 220;
                pVidGeni.g_DevLinkThroughLimMax = 220;
                pVidGeni.g_DevLinkThroughLimInc = 1;

                return true;
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
                return false;
            }
        }

        //------------------------------------------
        // Init all features list for Velvavo.
        //------------------------------------------
        private static bool initAllFeatureEnumLists_Pem()
        {
            try
            {
                // The Velvavo set has fewer lists than Video. It has no video mode, frame-rate
                // auto, exposure compensation or white balance lists.
                g_PixelFormatEnumList_Pem = null;
                g_AcqModeEnumList_Pem = null;
                g_ExposureModeEnumList_Pem = null;
                g_ExposureAutoEnumList_Pem = null;
                g_GainSelectorEnumList_Pem = null;
                g_GainAutoEnumList_Pem = null;
                g_UserSetSelectorEnumList_Pem = null;
                g_UserSetDefaultEnumList_Pem = null;

                return true;
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
                return false;
            }
        }
        /// <summary>
        /// Apart from the exposure maximum, every value matches the Vid defaults. The exposure
        /// compensation and balance ratio limits are not set for pPemGeni here.
        /// </summary>
        private static bool initAllFeatureMinMaxInc_Pem()
        {
            try
            {
                pPemGeni.g_WidthMin = 160;
                pPemGeni.g_WidthMax = 65535;
                pPemGeni.g_OffsetXMax = 65535;
                pPemGeni.g_OffsetYMax = 65535;
                pPemGeni.g_AcqFrameRateMin = 0.001;
                pPemGeni.g_AcqFrameRateMax = 1000.0;
                pPemGeni.g_ExposureTimeMin = 100.0;
                // The Velvavo exposure maximum is 100000000, a hundred times the Video maximum of
                // 1000000, while both share the minimum of 100.
                pPemGeni.g_ExposureTimeMax = 100000000.0;
                pPemGeni.g_GainMin = -1000.0;
                pPemGeni.g_GainMax = 1000.0;
                pPemGeni.g_HeartbeatTimeoutMin = 500000;
                pPemGeni.g_HeartbeatTimeoutMax = 100000000;
                pPemGeni.g_PacketSizeMin = 512;
                pPemGeni.g_PacketSizeMax = 100000;
                pPemGeni.g_PacketDelayMin = 100;
                pPemGeni.g_PacketDelayMax = 65535;
                // As on the Vid side, min equals max at 220, so only one throughput limit value
                // fits this range.
                pPemGeni.g_DevLinkThroughLimMin = 220;
                pPemGeni.g_DevLinkThroughLimMax = 220;
                pPemGeni.g_DevLinkThroughLimInc = 1;

                return true;
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
                return false;
            }
        }

        //-------------------------------------------
        //Check if a value exists in the feature enum list.
        //-------------------------------------------
        private static bool doesFeatureEnumExist(MIL_ID milDigitizer_, string featureName_, string entryName_, bool dispMsg_)
        {
            // NuOfEnums receives the number of entries in the enumeration. A count of zero skips
            // the loop and falls through to the not-found path.
            MIL_INT NuOfEnums = 0;
            int i = 0;
            MIL_INT valLength = 0;
            System.Text.StringBuilder valueName = null;

            try
            {
                MIL.MdigInquireFeature(milDigitizer_, 144115188075921408L, featureName_, 549755813888L, ref NuOfEnums);
                // Every entry is tested whatever its access status. This can find an entry that
                // getFeatureEnumList would leave out as unreadable.
                for (i = 0; i < NuOfEnums; i++)
                {
                    // Each name is read in two steps: first its length, then the text into a
                    // StringBuilder sized to that length.
                    MIL.MdigInquireFeature(milDigitizer_, 144120685634125824L + i, featureName_, 549755813888L, ref valLength);
                    valueName = new System.Text.StringBuilder((int)valLength);
                    MIL.MdigInquireFeature(milDigitizer_, 144115188075986944L + i, featureName_, 481036337152L, valueName);
                    // The test is string.Contains, which is ordinal and case-sensitive, and it
                    // matches substrings. An entryName_ of "Mono8" would also match an entry whose
                    // name contains "Mono8" within a longer name, and the first match returns true
                    // at once.
                    if (valueName.ToString().Contains(entryName_))
                        return true;
                }
                // Reached only when no entry matched, including when the enumeration has zero
                // entries.
                if (dispMsg_)
                    uUtility.ShowInfoMessage(featureName_ + " " + entryName_ + " is not an available enumeration value of this camera.",
                                             "Access " + featureName_ + " " + entryName_);
                return false;
            }
            catch (Exception exc_)
            {
                // After an exception this returns false, which a caller cannot tell apart from the
                // entry not being found.
                pException.ProcessException(exc_, true);
                return false;
            }
        }

        //-------------------------------------------
        //Get the list of enum values of a feature.
        //-------------------------------------------
        private static bool getFeatureEnumList(MIL_ID milDigitizer_, string featureName_, ref System.Text.StringBuilder[] enumList_)
        {
            // The list is built in two passes over the same entries. The first pass counts
            // readable entries to size the array, and the second fills it in index order, so the
            // finished array has no empty slots.
            int i = 0;
            MIL_INT NuOfEnums = 0;
            int NuOfReadableEnums = 0;
            MIL_INT valLength = 0;
            System.Text.StringBuilder valueName = null;

            try
            {
                // The ref target is cleared first. On a null digitizer, or when no entry is
                // readable, the caller's field ends as null.
                enumList_ = null;
                if (milDigitizer_ == MIL.M_NULL)
                    return false;
                // The same entry-count inquiry as in doesFeatureEnumExist sets the loop bound for
                // both passes.
                MIL.MdigInquireFeature(milDigitizer_, 144115188075921408L, featureName_, 549755813888L, ref NuOfEnums);
                for (i = 0; i < NuOfEnums; i++)
                {
                    if (getEnumStatus(milDigitizer_, featureName_, i) == E_EnumStatus.readable)
                        NuOfReadableEnums++;
                }
                // With no readable entries the array is never created, yet the method still
                // returns true, so callers must accept a null list after success.
                if (NuOfReadableEnums > 0)
                    enumList_= new System.Text.StringBuilder[NuOfReadableEnums];
                //-----
                NuOfReadableEnums = 0;
                for (i = 0; i < NuOfEnums; i++)
                {
                    // Readability is asked again here rather than stored from the first pass. The
                    // array size stays correct only while each entry's status is the same in both
                    // passes.
                    if (getEnumStatus(milDigitizer_, featureName_, i) == E_EnumStatus.readable)
                    {
                        MIL.MdigInquireFeature(milDigitizer_, 144120685634125824L + i, featureName_, 549755813888L, ref valLength);
                        valueName = new System.Text.StringBuilder((int)valLength);
                        MIL.MdigInquireFeature(milDigitizer_, 144115188075986944L + i, featureName_, 481036337152L, valueName);
                        // The StringBuilder itself is stored in the slot, and a new one is made
                        // for every readable entry, so slots never share a builder.
                        enumList_[NuOfReadableEnums] = valueName;
                        NuOfReadableEnums++;
                    }
                }
                // True means the inquiries ran without an exception, not that any readable entry
                // was found.
                return true;
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
                return false;
            }
        }
        /// Get all features enumeration values for Video.
        //        
        private static bool getAllFeatureEnumLists_Vid(bool dispMsg_)
        {
            try
            {
                // Each getter is called in turn and its result is ignored. A missing feature does
                // not stop the others, and this method returns true even if every list ends null.
                getPixelFormatEnums_Vid(dispMsg_);
                getVideoModeEnums_Vid(dispMsg_);
                getAcquisitionModeEnums_Vid(dispMsg_);
                getAcquisitionFrameRateAutoEnums_Vid(dispMsg_);
                getExposureModeEnums_Vid(dispMsg_);
                getExposureAutoEnums_Vid(dispMsg_);
                getExposureCompensationAutoEnums_Vid(dispMsg_);
                getBalanceWhiteAutoEnums_Vid(dispMsg_);
                getGainSelectorEnums_Vid(dispMsg_);
                getGainAutoEnums_Vid(dispMsg_);
                getUserSetSelectorEnums_Vid(dispMsg_);
                getUserSetDefaultEnums_Vid(dispMsg_);

                return true;
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
                return false;
            }
        }
        private static bool getPixelFormatEnums_Vid(bool dispMsg_)
        {
            // The same pattern repeats in every getter below. It asks GetFeatureStatus, fills the
            // list only for the two readable statuses, and otherwise sets the list to null and
            // returns false.
            E_FeatureStatus eureStatus = E_FeatureStatus.error;
            try
            {
                // The last flag is false, so a read-only feature never shows the not-writable
                // message. The other four messages follow dispMsg_.
                eureStatus = GetFeatureStatus(g_milDigitizer_Vid, "PixelFormat", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                switch (eureStatus)
                {
                    case E_FeatureStatus.readableNotWritable:
                    case E_FeatureStatus.readableWritable:
                        // The result of getFeatureEnumList is not checked, so this returns true
                        // even when the list ends null because no entry was readable.
                        getFeatureEnumList(g_milDigitizer_Vid, "PixelFormat", ref g_PixelFormatEnumList_Vid);
                        return true;
                    default:
                        // Every status without read access ends here: noDigitizer, notPresent,
                        // notAvailable, notImplemented, error and both not-readable combinations.
                        g_PixelFormatEnumList_Vid = null;
                        return false;
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
                return false;
            }
        }

        private static bool getVideoModeEnums_Vid(bool dispMsg_)
        {
            E_FeatureStatus eureStatus = E_FeatureStatus.error;
            try
            {
                // With dispMsg_ false, a camera lacking VideoMode is handled silently, and only
                // the null list and false result record it.
                eureStatus = GetFeatureStatus(g_milDigitizer_Vid, "VideoMode", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                switch (eureStatus)
                {
                    case E_FeatureStatus.readableNotWritable:
                    case E_FeatureStatus.readableWritable:
                        // g_VideoModeEnumList_Vid has no Pem counterpart among the lists reset in
                        // initAllFeatureEnumLists_Pem.
                        getFeatureEnumList(g_milDigitizer_Vid, "VideoMode", ref g_VideoModeEnumList_Vid);
                        return true;
                    default:
                        g_VideoModeEnumList_Vid = null;
                        return false;
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
                return false;
            }
        }

        private static bool getAcquisitionModeEnums_Vid(bool dispMsg_)
        {
            E_FeatureStatus eureStatus = E_FeatureStatus.error;
            try
            {
                eureStatus = GetFeatureStatus(g_milDigitizer_Vid, "AcquisitionMode", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                switch (eureStatus)
                {
                    case E_FeatureStatus.readableNotWritable:
                    case E_FeatureStatus.readableWritable:
                        // A writable but unreadable AcquisitionMode still falls to the default
                        // branch, since only readable statuses fill the list.
                        getFeatureEnumList(g_milDigitizer_Vid, "AcquisitionMode", ref g_AcqModeEnumList_Vid);
                        return true;
                    default:
                        g_AcqModeEnumList_Vid = null;
                        return false;
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
                return false;
            }
        }
        private static bool getAcquisitionFrameRateAutoEnums_Vid(bool dispMsg_)
        {
            E_FeatureStatus eureStatus = E_FeatureStatus.error;
            try
            {
                // AcquisitionFrameRateAuto is queried only on the Vid digitizer; the Pem sequence
                // has no matching getter.
                eureStatus = GetFeatureStatus(g_milDigitizer_Vid, "AcquisitionFrameRateAuto", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                switch (eureStatus)
                {
                    case E_FeatureStatus.readableNotWritable:
                    case E_FeatureStatus.readableWritable:
                        getFeatureEnumList(g_milDigitizer_Vid, "AcquisitionFrameRateAuto", ref g_AcqFrameRateAutoEnumList_Vid);
                        return true;
                    default:
                        g_AcqFrameRateAutoEnumList_Vid = null;
                        return false;
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
                return false;
            }
        }

        private static bool getExposureModeEnums_Vid(bool dispMsg_)
        {
            E_FeatureStatus eureStatus = E_FeatureStatus.error;
            try
            {
                eureStatus = GetFeatureStatus(g_milDigitizer_Vid, "ExposureMode", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                switch (eureStatus)
                {
                    case E_FeatureStatus.readableNotWritable:
                    case E_FeatureStatus.readableWritable:
                        // A readableWritable and a readableNotWritable feature produce the same
                        // list, because the entry names only need read access.
                        getFeatureEnumList(g_milDigitizer_Vid, "ExposureMode", ref g_ExposureModeEnumList_Vid);
                        return true;
                    default:
                        g_ExposureModeEnumList_Vid = null;
                        return false;
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
                return false;
            }
        }

        private static bool getExposureAutoEnums_Vid(bool dispMsg_)
        {
            E_FeatureStatus eureStatus = E_FeatureStatus.error;
            try
            {
                eureStatus = GetFeatureStatus(g_milDigitizer_Vid, "ExposureAuto", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                switch (eureStatus)
                {
                    case E_FeatureStatus.readableNotWritable:
                    case E_FeatureStatus.readableWritable:
                        // Which ExposureAuto entries appear depends on the per-entry readability
                        // reported by getEnumStatus at the time of the call.
                        getFeatureEnumList(g_milDigitizer_Vid, "ExposureAuto", ref g_ExposureAutoEnumList_Vid);
                        return true;
                    default:
                        g_ExposureAutoEnumList_Vid = null;
                        return false;
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
                return false;
            }
        }

        private static bool getExposureCompensationAutoEnums_Vid(bool dispMsg_)
        {
            E_FeatureStatus eureStatus = E_FeatureStatus.error;
            try
            {
                // This feature name starts with "pgr", unlike the other names here, and is passed
                // unchanged, while the list field omits that part.
                eureStatus = GetFeatureStatus(g_milDigitizer_Vid, "pgrExposureCompensationAuto", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                switch (eureStatus)
                {
                    case E_FeatureStatus.readableNotWritable:
                    case E_FeatureStatus.readableWritable:
                        getFeatureEnumList(g_milDigitizer_Vid, "pgrExposureCompensationAuto", ref g_ExpCompensationAutoEnumList_Vid);
                        return true;
                    default:
                        g_ExpCompensationAutoEnumList_Vid = null;
                        return false;
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
                return false;
            }
        }

        private static bool getBalanceWhiteAutoEnums_Vid(bool dispMsg_)
        {
            E_FeatureStatus eureStatus = E_FeatureStatus.error;
            try
            {
                eureStatus = GetFeatureStatus(g_milDigitizer_Vid, "BalanceWhiteAuto", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                switch (eureStatus)
                {
                    case E_FeatureStatus.readableNotWritable:
                    case E_FeatureStatus.readableWritable:
                        // BalanceWhiteAuto fills a Vid-only list, matching the balance ratio
                        // limits that only initAllFeatureMinMaxInc_Vid sets.
                        getFeatureEnumList(g_milDigitizer_Vid, "BalanceWhiteAuto", ref g_BalanceWhiteAutoEnumList_Vid);
                        return true;
                    default:
                        g_BalanceWhiteAutoEnumList_Vid = null;
                        return false;
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
                return false;
            }
        }

        private static bool getGainSelectorEnums_Vid(bool dispMsg_)
        {
            E_FeatureStatus eureStatus = E_FeatureStatus.error;
            try
            {
                eureStatus = GetFeatureStatus(g_milDigitizer_Vid, "GainSelector", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                switch (eureStatus)
                {
                    case E_FeatureStatus.readableNotWritable:
                    case E_FeatureStatus.readableWritable:
                        // The GainSelector list holds the readable selector entry names at call
                        // time, in the order of their entry indices.
                        getFeatureEnumList(g_milDigitizer_Vid, "GainSelector", ref g_GainSelectorEnumList_Vid);
                        return true;
                    default:
                        g_GainSelectorEnumList_Vid = null;
                        return false;
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
                return false;
            }
        }
        private static bool getGainAutoEnums_Vid(bool dispMsg_)
        {
            E_FeatureStatus eureStatus = E_FeatureStatus.error;
            try
            {
                eureStatus = GetFeatureStatus(g_milDigitizer_Vid, "GainAuto", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                switch (eureStatus)
                {
                    case E_FeatureStatus.readableNotWritable:
                    case E_FeatureStatus.readableWritable:
                        // If GainAuto is present but currently unavailable, the list becomes null
                        // and false is returned even though the feature exists in the description
                        // file.
                        getFeatureEnumList(g_milDigitizer_Vid, "GainAuto", ref g_GainAutoEnumList_Vid);
                        return true;
                    default:
                        g_GainAutoEnumList_Vid = null;
                        return false;
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
                return false;
            }
        }

        private static bool getUserSetSelectorEnums_Vid(bool dispMsg_)
        {
            E_FeatureStatus eureStatus = E_FeatureStatus.error;
            try
            {
                eureStatus = GetFeatureStatus(g_milDigitizer_Vid, "UserSetSelector", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                switch (eureStatus)
                {
                    case E_FeatureStatus.readableNotWritable:
                    case E_FeatureStatus.readableWritable:
                        // The list field is handed by ref, so getFeatureEnumList writes the static
                        // field directly, including setting it to null first.
                        getFeatureEnumList(g_milDigitizer_Vid, "UserSetSelector", ref g_UserSetSelectorEnumList_Vid);
                        return true;
                    default:
                        g_UserSetSelectorEnumList_Vid = null;
                        return false;
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
                return false;
            }
        }

        private static bool getUserSetDefaultEnums_Vid(bool dispMsg_)
        {
            E_FeatureStatus eureStatus = E_FeatureStatus.error;
            try
            {
                eureStatus = GetFeatureStatus(g_milDigitizer_Vid, "UserSetDefault", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                switch (eureStatus)
                {
                    case E_FeatureStatus.readableNotWritable:
                    case E_FeatureStatus.readableWritable:
                        // UserSetDefault is the last getter in the Vid sequence, and its list is
                        // reset in initAllFeatureEnumLists_Vid like the others.
                        getFeatureEnumList(g_milDigitizer_Vid, "UserSetDefault", ref g_UserSetDefaultEnumList_Vid);
                        return true;
                    default:
                        g_UserSetDefaultEnumList_Vid = null;
                        return false;
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
                return false;
            }
        }
        /// End getting all features enumeration values for Video.
        //---------------------------------------------------------------------------------
        /// Get all features enumeration values for Velvavo.
        //        
        private static bool getAllFeatureEnumLists_Pem(bool dispMsg_)
        {
            try
            {
                // The Velvavo lists are read in the same order as the Video lists, limited to the
                // features this camera set keeps.
                getPixelFormatEnums_Pem(dispMsg_);
                getAcquisitionModeEnums_Pem(dispMsg_);
                getExposureModeEnums_Pem(dispMsg_);
                getExposureAutoEnums_Pem(dispMsg_);                
                getGainSelectorEnums_Pem(dispMsg_);
                getGainAutoEnums_Pem(dispMsg_);
                getUserSetSelectorEnums_Pem(dispMsg_);
                getUserSetDefaultEnums_Pem(dispMsg_);

                // As on the Vid side, true comes back regardless of what the individual getters
                // returned.
                return true;
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
                return false;
            }
        }
        private static bool getPixelFormatEnums_Pem(bool dispMsg_)
        {
            E_FeatureStatus eureStatus = E_FeatureStatus.error;
            try
            {
                // This works the same way as the Video getter, but against the Velvavo digitizer
                // and its own list, so the two cameras never share a list.
                eureStatus = GetFeatureStatus(g_milDigitizer_Pem, "PixelFormat", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                switch (eureStatus)
                {
                    case E_FeatureStatus.readableNotWritable:
                    case E_FeatureStatus.readableWritable:
                        getFeatureEnumList(g_milDigitizer_Pem, "PixelFormat", ref g_PixelFormatEnumList_Pem);
                        return true;
                    default:
                        g_PixelFormatEnumList_Pem = null;
                        return false;
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
                return false;
            }
        }
        private static bool getAcquisitionModeEnums_Pem(bool dispMsg_)
        {
            E_FeatureStatus eureStatus = E_FeatureStatus.error;
            try
            {
                // If g_milDigitizer_Pem is null, GetFeatureStatus returns noDigitizer without a
                // message, and the default branch sets the Pem list to null.
                eureStatus = GetFeatureStatus(g_milDigitizer_Pem, "AcquisitionMode", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                switch (eureStatus)
                {
                    case E_FeatureStatus.readableNotWritable:
                    case E_FeatureStatus.readableWritable:
                        getFeatureEnumList(g_milDigitizer_Pem, "AcquisitionMode", ref g_AcqModeEnumList_Pem);
                        return true;
                    default:
                        g_AcqModeEnumList_Pem = null;
                        return false;
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
                return false;
            }
        }

        private static bool getExposureModeEnums_Pem(bool dispMsg_)
        {
            E_FeatureStatus eureStatus = E_FeatureStatus.error;
            try
            {
                eureStatus = GetFeatureStatus(g_milDigitizer_Pem, "ExposureMode", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                switch (eureStatus)
                {
                    case E_FeatureStatus.readableNotWritable:
                    case E_FeatureStatus.readableWritable:
                        // Entry names for the Pem ExposureMode list come from the Pem digitizer
                        // alone, so they can differ from the Vid list for the same feature name.
                        getFeatureEnumList(g_milDigitizer_Pem, "ExposureMode", ref g_ExposureModeEnumList_Pem);
                        return true;
                    default:
                        g_ExposureModeEnumList_Pem = null;
                        return false;
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
                return false;
            }
        }

        private static bool getExposureAutoEnums_Pem(bool dispMsg_)
        {
            E_FeatureStatus eureStatus = E_FeatureStatus.error;
            try
            {
                eureStatus = GetFeatureStatus(g_milDigitizer_Pem, "ExposureAuto", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                switch (eureStatus)
                {
                    case E_FeatureStatus.readableNotWritable:
                    case E_FeatureStatus.readableWritable:
                        // A failure here leaves only g_ExposureAutoEnumList_Pem null and does not
                        // affect the getters that run after it.
                        getFeatureEnumList(g_milDigitizer_Pem, "ExposureAuto", ref g_ExposureAutoEnumList_Pem);
                        return true;
                    default:
                        g_ExposureAutoEnumList_Pem = null;
                        return false;
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
                return false;
            }
        }

        private static bool getGainSelectorEnums_Pem(bool dispMsg_)
        {
            E_FeatureStatus eureStatus = E_FeatureStatus.error;
            try
            {
                eureStatus = GetFeatureStatus(g_milDigitizer_Pem, "GainSelector", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                switch (eureStatus)
                {
                    case E_FeatureStatus.readableNotWritable:
                    case E_FeatureStatus.readableWritable:
                        // The GainSelector entries listed here are the ones readable on the Pem
                        // camera at call time, in entry-index order.
                        getFeatureEnumList(g_milDigitizer_Pem, "GainSelector", ref g_GainSelectorEnumList_Pem);
                        return true;
                    default:
                        g_GainSelectorEnumList_Pem = null;
                        return false;
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
                return false;
            }
        }
        private static bool getGainAutoEnums_Pem(bool dispMsg_)
        {
            E_FeatureStatus eureStatus = E_FeatureStatus.error;
            try
            {
                eureStatus = GetFeatureStatus(g_milDigitizer_Pem, "GainAuto", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);
                switch (eureStatus)
                {
                    case E_FeatureStatus.readableNotWritable:
                    case E_FeatureStatus.readableWritable:
                        // GainAuto is read from the Pem digitizer into g_GainAutoEnumList_Pem,
                        // with the same readable-only rule as every getter before it.
                        getFeatureEnumList(g_milDigitizer_Pem, "GainAuto", ref g_GainAutoEnumList_Pem);
                        return true;
                    default:
                        g_GainAutoEnumList_Pem = null;
                        return false;
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
                return false;
            }
        }
        #endregion
    }
}
